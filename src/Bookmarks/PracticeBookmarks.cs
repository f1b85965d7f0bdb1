/*
 * Supplies practice bookmarks (name, street address, fax, phone, suburb, state and postcode) from
 * the business address of GlobalInfo.CurrentProvider. The address is captured once in the
 * constructor, so an existing instance does not see later provider changes. When there was no
 * provider, every lookup, including the base fallback, returns null.
 */
using System;
using System.Linq;
using System.Reflection;

namespace Talmevik.Core.Dal.Bookmarks
{
    public class PracticeBookmarks : BookmarkBase
    {
        private BusinessAddress _business;

        public PracticeBookmarks()
        {

            if (GlobalInfo.CurrentProvider != null)
            {
                _business = GlobalInfo.CurrentProvider.BusinessAddress;
            }
        }

        [BookmarkAttribute("Name", "Name")]
        public string Name { get { return this["Name"]; } }


        [BookmarkAttribute("Address", "Address")]
        public string Address { get { return this["Address"]; } }

        [BookmarkAttribute("Fax", "Fax")]
        public string Fax { get { return this["Fax"]; } }

        [BookmarkAttribute("Phone", "Phone")]
        public string Phone { get { return this["Phone"]; } }

        [BookmarkAttribute("Suburb", "Suburb")]
        public string Suburb { get { return this["Suburb"]; } }

        [BookmarkAttribute("State", "State")]
        public string State { get { return this["State"]; } }

        [BookmarkAttribute("Postcode", "Postcode")]
        public string Postcode { get { return this["Postcode"]; } }      

        public override string GetField(string name)
        {
            if (_business == null)
            {
                return null;
            }

            string value = null;

            switch (name.ToLower())
            {
                case "name":
                    value = _business.BusinessName;
                    break;
                case "address":
                    value = _business.StreetAddress;
                    break;
                case "fax":
                    // A null fax gives an empty string. A value already containing "fax" in any
                    // case is kept; otherwise "Fax: " is prefixed, e.g. "1234" becomes "Fax: 1234"
                    // while "FAX 1234" is unchanged.
                    value = _business.FAX != null ? _business.FAX.ToLower().Contains("fax") ? _business.FAX : "Fax: " + _business.FAX : "";
                    break;
                case "phone":
                    // Same rule with the word "phone", e.g. "1234" becomes "Phone: 1234".
                    value = _business.WorkPhone != null ? _business.WorkPhone.ToLower().Contains("phone") ? _business.WorkPhone : "Phone: " + _business.WorkPhone : "";
                    break;
                case "suburb":
                    value = _business.Suburb;
                    break;
                case "state":
                    value = _business.State;
                    break;
                case "postcode":
                    value = _business.Postcode;
                    break;
                default:
                    value = base.GetField(name);
                    break;
            }
            return value;
        }
    }

}
