/*
 * Supplies provider bookmarks for a Staff contact on top of ContactBookmarks. The provider number
 * comes from the staff's DefaultProvider, alongside qualifications and the Staff's ToString text
 * as the name. Other names go to the base GetField, and when the contact is not a Staff every
 * lookup returns null.
 */
using System;
using System.Reflection;
using Talmevik.Common;

namespace Talmevik.Core.Dal.Bookmarks
{
    public class ProviderBookmarks : ContactBookmarks
    {
        private Staff _staff;

        public ProviderBookmarks(Staff staff)
            : base(staff)
        {
            _staff = staff;            
        }
        public ProviderBookmarks(Guid staffGUID)
            : base(staffGUID)
        {
            
        }

        public Staff Staff
        {
            get
            {
                // Cast from the base Contact on first access and cached; a failed cast is retried
                // on each access.
                if (_staff == null)
                {
                    _staff = this.Contact as Staff;
                }
                return _staff;
            }
        }

        [BookmarkAttribute("Provider Number", "Provider Number")]
        public string ProviderNumber { get { return this["Provider Number"]; } }

        [BookmarkAttribute("Qualifications", "Qualifications")]
        public string Qualifications { get { return this["Qualifications"]; } }

        [BookmarkAttribute("Name", "Name")]
        public string Name { get { return this["Name"]; } }
       

        public override string GetField(string name)
        {
            if (this.Staff == null)
            {
                return null;
            }
            string value = null;

            // Case-insensitive match; a null name throws.
            switch (name.ToLower())
            {
                case "provider number":
                    value = this.Staff.DefaultProvider;
                    break;
                case "qualifications":
                    value = this.Staff.Qualifications;
                    break;
                case "name":
                    value = this.Staff.ToString();
                    break;
                default:
                    value = base.GetField(name);
                    break;
            }
            return value;
        }
    }

}
