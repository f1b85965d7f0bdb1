/*
 * Serves report templates from one shared instance of this context, which is created on first
 * access. Its constructor runs a query over CustomizeReports so the templates are loaded into the
 * context. CustomizeReportList and GetById look only at reminder templates. GetByType and
 * GetDefaultByType instead compare type names without regard to case. ReLoadData re-reads the
 * templates so that stored values replace the tracked ones.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Talmevik.EFExtension;
using Talmevik.Core.Dal.Controllers;
using System.Data.Entity.Core.Objects;

namespace Talmevik.Core.Dal
{
    public class CustomizeReportManager : CommonContext
    {
        private static CustomizeReportManager _instance;
        public static CustomizeReportManager Instance
        {
            get
            {
                // Lazily created on the first read of Instance, and every later caller shares the
                // same context and its tracked templates.
                if (_instance == null)
                {
                    _instance = new CustomizeReportManager();
                }
                return _instance;
            }
        }

        private CustomizeReportManager()
        {
            // The result is discarded; enumerating the set is what runs the query and loads the
            // templates into the context.
            CustomizeReports.ToList();
        }


        public List<CustomizeReport> CustomizeReportList
        {
            get
            {
                // Builds an Entity SQL predicate from the Reminder enum name and re-runs the query
                // on each read, so results reflect the current store.
                return CustomizeReports.Where("it.TemplateType = '" + TemplateType.Reminder.ToString() + "'").ToList();
            }
        }

        public CustomizeReport GetById(Guid rptId)
        {
            CustomizeReport result = null;

            // Guid.Empty returns null without running a query; any other id is searched among
            // reminder templates only.
            if (rptId != Guid.Empty)
            {
                result = CustomizeReportList.FirstOrDefault(t => t.GUID == rptId);
            }

            return result;
        }
        public List<CustomizeReport> GetByType(TemplateType type)
        {
            List<CustomizeReport> result = null;
            // Both sides are upper-cased, so "reminder" and "Reminder" match the same enum value.
            var lst = this.GetObjectList<CustomizeReport>().Where(rpt => rpt.TemplateType.ToUpper() == type.ToString().ToUpper());
            // No matches give null rather than an empty list; callers such as GetDefaultByType
            // check for null.
            if (lst.Count() > 0)
            {
                result = lst.ToList();
            }
            return result;
        }

        public void ReLoadData()
        {
            ObjectSet<CustomizeReport> objSet = CustomizeReports;
            // OverwriteChanges makes values read from the store replace the property values of
            // templates already tracked, including unsaved edits.
            objSet.MergeOption = MergeOption.OverwriteChanges;
            objSet.ToList();
        }
        //
        // Summary:
        //     Get the only one default report template of specific type
        //
        // Parameters:
        //   type:
        //     A given TemplateType
        //
        // Returns:
        //     The default report template, If there is NO default report template, then
        //     return NULL
        public CustomizeReport GetDefaultByType(TemplateType type)
        {
            CustomizeReport result = null;
            // Get all report template of this type
            List<CustomizeReport> lst = GetByType(type);
            if (lst != null
                 && lst.Count > 0)
            {
                // filter the report template which whether is default or not
                result = lst.FirstOrDefault(r => r.DefaultUse == true);
            }

            return result;
        }
    }

}
