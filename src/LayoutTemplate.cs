/*
 * Models a named layout template as a tree of LayoutItem nodes, with top-level items in Layouts
 * and children in each item's SubLayoutItems. IsVisible walks that tree itself, while Migrate,
 * UpdateParentLayout, Search and SortByOrder hand each top-level item to its own LayoutItem
 * method. Clone copies the template through an XML string round trip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talmevik.Common.Ultility;

namespace Talmevik.Core.Dal
{
    public class LayoutTemplate
    {
        public string Name { get; set; }
        public bool IsDefault { get; set; }
        public LayoutType Type { get; set; }
        public int Version { get; set; }
        public int ViewMode { get; set; }
        public List<LayoutItem> Layouts { get; set; }

        public LayoutTemplate()
        {
            Layouts = new List<LayoutItem>();
        }

        /// <summary>
        /// Looks the key up in this template's Layouts; a key that is never found counts as visible.
        /// </summary>
        public bool IsVisible(string Key, bool common)
        {           
                bool result = true;
                // Only items whose Common equals the argument are checked, at this level and at
                // every nested level, so the subtree below an item with the other Common value is
                // never searched.
                foreach (LayoutItem temp1 in Layouts.Where(t => t.Common == common).ToList())
                {
                    if (temp1.Key == Key)
                    {
                        result = temp1.Visible;
                        break;
                    }
                    IsVisible(Key, temp1, ref result, common);
                }
                return result;
        }
        /// <summary>
        /// Recursive helper for IsVisible: it leaves result unchanged when the key is absent from
        /// this subtree, which keeps the caller's default of true.
        /// </summary>
        public void IsVisible(string Key, LayoutItem Layout, ref bool result, bool common)
        {          
            foreach (LayoutItem temp in Layout.SubLayoutItems.Where(l => l.Common == common).ToList())
            {
                if (temp.Key == Key)
                {
                    result = temp.Visible;
                    break;
                }
                IsVisible(Key, temp, ref result, common);
            }
        }
        public void Migrate(LayoutTemplate oldTemplate)
        {
            foreach (LayoutItem layout in this.Layouts)
            {
                // Matches only among the old template's top-level items, by both Key and Common;
                // an item with no match is left as it is.
                var findLayout=oldTemplate.Layouts.FirstOrDefault(x=>x.Key==layout.Key && x.Common==layout.Common);
                if(findLayout!=null)
                {
                    layout.Migrate(findLayout);
                }
            }
        }
        public void UpdateParentLayout()
        {
            foreach (LayoutItem subLayout in this.Layouts)
            {
                    subLayout.UpdateParentLayout();
            }
        }

        public List<LayoutItem> Search(string textSearch)
        {
            List<LayoutItem> result = new List<LayoutItem>(); 
            foreach (LayoutItem layout in Layouts)
            {
                layout.Search(textSearch, result);
            }
            return result;
        }

        public LayoutItem GetLayoutItem(string key, LayoutItemType type)
        {
            // Looks only at top-level items; SingleOrDefault throws InvalidOperationException if
            // two of them share the key and type.
            return Layouts.SingleOrDefault(x=>x.Type==type && x.Key==key);
        }


        public void Add(LayoutItem item)
        {
            Layouts.Add(item);
        }

        public void SortByOrder()
        {
            // Replaces the list with a new sorted one; OrderBy is stable, so items with equal
            // Order keep their relative position.
            Layouts = Layouts.OrderBy(o => o.Order).ToList();          
            foreach (LayoutItem item in Layouts) 
            {
                if (item.SubLayoutItems!=null && item.SubLayoutItems.Count > 0) 
                {
                    item.SortOrder();
                }
            }
        }

        public LayoutTemplate Clone()
        {
            return XmlSerializeUtil.DeserializeFromString<LayoutTemplate>(XmlSerializeUtil.SerializeToString(this));
        }
    }
}
