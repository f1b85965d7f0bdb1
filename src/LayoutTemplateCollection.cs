/*
 * Keeps the list of layout templates, tracks which one is the default and upgrades a stored
 * collection whose version lags LastedVersion. Migrate reads this collection and writes into the
 * defaults passed in: it copies the default choice by name, migrates each same-named template into
 * the default one, then calls UpdateParentLayout on them. The version check reads only the first
 * template, and ApplyTemplateToLastedVersion sets every template's Version to match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Talmevik.Common.Ultility;

namespace Talmevik.Core.Dal
{
    public class LayoutTemplateCollection
    {
        public static int LastedVersion = 13;
        public List<LayoutTemplate> Templates { get; set; }

        public LayoutTemplateCollection()
        {
            Templates = new List<LayoutTemplate>();
        }

        public void ApplyTemplateToLastedVersion()
        {
            foreach (LayoutTemplate template in Templates)
            {
                template.Version = LayoutTemplateCollection.LastedVersion;
            }
        }

        public LayoutTemplate GetDefaultTemplate()
        {
            // SingleOrDefault throws InvalidOperationException if more than one template is
            // flagged as default.
            return Templates.SingleOrDefault(t => t.IsDefault);
        }

        public LayoutTemplate GetResetDefaultTemplate(LayoutType type)
        {
            string templateName = string.Empty;
            switch (type)
            {
                case LayoutType.GP:
                    templateName="General Practitioner";
                    break;
                case LayoutType.Specialist:
                    templateName = "Specialist";
                    break;
                case LayoutType.AlliedHealths:
                    templateName = "Allied Healths";
                    break;
            }
            // A type outside the three cases leaves the name empty, so only a template with an
            // empty Name and that type can match; FirstOrDefault returns the first of any
            // duplicates.
            return Templates.Where(x => x.Name==templateName && x.Type==type).FirstOrDefault();
        }

        public void Add(LayoutTemplate template)
        {
            Templates.Add(template);
        }

        public void Delete(LayoutTemplate template)
        {
            Templates.Remove(template);
        }
        public void SetDefaultTemplate(string name)
        {
            // Clears every flag first, so a name that matches no template leaves the collection
            // with no default; only the first matching template is set.
            foreach (LayoutTemplate template in Templates)
                template.IsDefault = false;
            foreach (LayoutTemplate template in Templates)
                if (name == template.Name)
                {
                    template.IsDefault = true;
                    return;
                }
        }

        public LayoutTemplate GetTemplate(string name)
        {
            // Exact, case-sensitive match that throws on duplicate names; unlike
            // CheckExistTemplateName, "Specialist" and " specialist" are different names here.
            return Templates.SingleOrDefault(t=>t.Name==name);
        }

        public void SortByOrder()
        {
            foreach (LayoutTemplate template in Templates)
            {
                if (template.Layouts != null && template.Layouts.Count > 0)
                {
                    template.SortByOrder();
                }

            }
        }

        public bool CheckExistTemplateName(string name)
        {
            // Trims and lowercases both sides, so " Specialist " counts as an existing
            // "specialist".
            return Templates.Any(x=>x.Name.ToLower().Trim()==name.Trim().ToLower());
        }

        public void UpdateParentLayout()
        {
            foreach (LayoutTemplate template in Templates)
            {
                template.UpdateParentLayout();
            }
        }

        public void Migrate(LayoutTemplateCollection defaultLayoutCollection)
        {
            if (!Templates.Any())
                return;
            // Only the first template's Version is compared; the other templates' versions are not
            // read.
            if (Templates[0].Version == LastedVersion)
                return;
            var userDefTemplate = this.GetDefaultTemplate();
            if (userDefTemplate != null)
                defaultLayoutCollection.SetDefaultTemplate(userDefTemplate.Name);
            foreach (LayoutTemplate template in defaultLayoutCollection.Templates)
            {
                LayoutTemplate userTemplate = this.GetTemplate(template.Name);
                // A default template with no same-named user template keeps its defaults.
                if (userTemplate != null)
                    template.Migrate(userTemplate);
            }
            defaultLayoutCollection.UpdateParentLayout();
        }

        public bool IsLastedVersion
        {
            get
            {
                // Throws ArgumentOutOfRangeException when Templates is empty, a case Migrate
                // checks before it reads the version.
                return Templates[0].Version == LastedVersion;
            }
        }

    }
}
