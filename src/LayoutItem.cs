/*
 * Models a tree of menu and layout entries that XmlSerializer can save and load. ParentLayout,
 * FullPath and IsOldVersion are not serialized. After loading, UpdateParentLayout must run on the
 * root before FullPath or Search give the right results. Migrate carries Order and Visible from a
 * saved old tree into a new default tree, then renumbers the sibling order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Talmevik.Core.Dal
{
    public class LayoutItem
    {
        public string Key { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; }
        public bool Common { get; set; }
        public int Order { get; set; }

        /// <summary>
        /// Search skips items where this is false.
        /// </summary>
        public bool AllowShowHide { get; set; } // Component cannot show hide
        
        public LayoutItemType Type { get; set; }

        public List<LayoutItem> SubLayoutItems { get; set; }

        [XmlIgnore]
        public LayoutItem ParentLayout { get; set; }

        /// <summary>
        /// Get Full path to display in grid view
        /// </summary>
        [XmlIgnore]
        public string FullPath
        {
            get
            {
                string path= Caption;
                LayoutItem parent = ParentLayout;
                while (parent != null)
                {
                    path = string.Format("{0} >> {1}", parent.Caption, path);
                    parent = parent.ParentLayout;
                }
                return path;
            }

        }

        /// <summary>
        /// Set by Migrate on items matched in the old tree. Ordering uses it to break ties, and it
        /// is not saved.
        /// </summary>
        [XmlIgnore]
        public bool IsOldVersion { get; set; }
        /// <summary>
        /// When false, Migrate keeps this item's own default Order or Visible instead of the saved
        /// value.
        /// </summary>
        public bool IsOverrideOrder { get; set; }
        public bool IsOverrideVisible { get; set; }

        public LayoutItem()
        {
            Visible = false;
            Order = 0;
            AllowShowHide = true;
            Type = LayoutItemType.Menu;
            this.SubLayoutItems = new List<LayoutItem>();
            IsOldVersion = false;

            IsOverrideOrder = true;
            IsOverrideVisible = true;
        }

        /// <summary>
        /// Matches children by Key and Common at each level, then recurses into each match. It
        /// returns early, without sorting or renumbering, when either side has no children.
        /// Unmatched new children keep their default Order.
        /// </summary>
        public void Migrate(LayoutItem oldLayout)
        {
            if (this.SubLayoutItems == null || this.SubLayoutItems.Any() == false) return;
            if (oldLayout.SubLayoutItems == null || oldLayout.SubLayoutItems.Any() == false) return;
            foreach (LayoutItem subLayout in this.SubLayoutItems)
            {
                // If the old list holds duplicates for the same Key and Common, only the first one
                // is used.
                LayoutItem oldSubLayout = oldLayout.SubLayoutItems.FirstOrDefault(x => x.Key == subLayout.Key && x.Common == subLayout.Common);
                if (oldSubLayout != null)
                {

                    if (subLayout.IsOverrideOrder)
                        subLayout.Order = oldSubLayout.Order;
                    if (subLayout.IsOverrideVisible)
                        subLayout.Visible = oldSubLayout.Visible;
                    subLayout.IsOldVersion = true;
                    subLayout.Migrate(oldSubLayout);
                }
            }
            // Sort the old layout sub items first, then sort the new sub items after them.
            SubLayoutItems = SubLayoutItems.OrderBy(x => x.Order).ThenBy(x => x.IsOldVersion ? 0 : 1).ToList();
            // Renumbers from zero in sorted order. For example, old orders 0 and 1 plus a new item
            // with default order 1 sort as old 0, old 1, new 1, and become 0, 1 and 2.
            int order = 0;
            foreach (LayoutItem subLayout in SubLayoutItems)
                subLayout.Order = order++;
        }

        /// <summary>
        /// Adds, in depth-first order, each item whose caption contains the text
        /// case-insensitively, that allows show and hide, and that has a parent, so the root is
        /// never added. If an item's Caption is null, the exception is caught inside that item's
        /// own call. Its subtree is skipped, but its siblings are still searched and earlier
        /// results remain.
        /// </summary>
        public void Search(string textSearch, List<LayoutItem> results)
        {
            try
            {
                if (this.AllowShowHide == true && this.Caption.ToLower().Contains(textSearch.ToLower()) && this.ParentLayout != null)
                {
                    results.Add(this);
                }

                if (this.SubLayoutItems != null && this.SubLayoutItems.Count > 0)
                {
                    foreach (LayoutItem subLayout in this.SubLayoutItems)
                    {
                        subLayout.Search(textSearch, results);
                    }
                }
            }
            catch (Exception)
            {
            }
            
        }

        /// <summary>
        /// Sets each child's parent to this item, level by level, and restores the links that XML
        /// loading leaves null.
        /// </summary>
        public void UpdateParentLayout()
        {
            if (this.SubLayoutItems != null && this.SubLayoutItems.Count > 0)
            {
                foreach (LayoutItem subLayout in this.SubLayoutItems)
                {
                    subLayout.ParentLayout = this;
                    subLayout.UpdateParentLayout();
                }
            }
        }

        /// <summary>
        /// Returns true when there are no sub items, because Any on an empty list is false.
        /// </summary>
        public bool IsHideAllSubItem()
        {
            // We don't really need recursion here since we want to know if all sub items are hidden or not
            return !this.SubLayoutItems.Any(x => x.Visible == true);
        }

        public LayoutItem GetSubItem(string key)
        {
            // SingleOrDefault throws if two children share the key, even when their Common values
            // differ.
            return this.SubLayoutItems.SingleOrDefault(x => x.Key == key);
        }

        public void Add(LayoutItem item)
        {
            this.SubLayoutItems.Add(item);
        }

        public List<LayoutItem> GetVisibledSubItems()
        {
            return this.SubLayoutItems.Where(x => x.Visible).ToList();
        }

        /// <summary>
        /// Sorts every level by Order only. OrderBy is stable, so tied items keep their current
        /// order, and the Order values are not renumbered.
        /// </summary>
        public void SortOrder()
        {
            this.SubLayoutItems = this.SubLayoutItems.OrderBy(o => o.Order).ToList();
            foreach (LayoutItem subLayout in this.SubLayoutItems)
            {
                if (subLayout.SubLayoutItems != null && subLayout.SubLayoutItems.Count > 0)
                {
                    subLayout.SortOrder();
                }
            }
        }
    }
}
