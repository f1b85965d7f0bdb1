/*
 * Supplies letter bookmark values for a RefDoctor contact on top of ContactBookmarks. Provider
 * Number and Name are answered from the RefDoctor, and any other name falls through to the base
 * class. The RefDoctor is either handed in, or, when the object is built from a GUID, taken from
 * the base Contact on first use.
 */
using System;
using System.Reflection;
using Talmevik.Common;

namespace Talmevik.Core.Dal.Bookmarks
{
    public class AddresseeBookmarks : ContactBookmarks
    {
        private RefDoctor _refDoc;

        public AddresseeBookmarks(RefDoctor staff)
            : base(staff)
        {
            _refDoc = staff;
        }
        public AddresseeBookmarks(Guid staffGUID)
            : base(staffGUID)
        {

        }

        /// <summary>
        /// Casts the base Contact on first access and caches the result; it stays null, and is
        /// retried, while the contact is not a RefDoctor.
        /// </summary>
        public RefDoctor RefDoc
        {
            get
            {
                if (_refDoc == null)
                {
                    _refDoc = this.Contact as RefDoctor;
                }
                return _refDoc;
            }
        }


        [BookmarkAttribute("Provider Number", "Provider Number")]
        public string ProviderNumber { get { return this["Provider Number"]; } }


        [BookmarkAttribute("Name", "Name")]
        public string Name { get { return this["Name"]; } }

        public override string GetField(string name)
        {
            // Without a RefDoctor every name gives null, including names the base class would
            // answer.
            if (this.RefDoc == null)
            {
                return null;
            }

            string value = null;
            // Matching is case-insensitive, so "PROVIDER NUMBER" hits the first case; name must
            // not be null.
            switch (name.ToLower())
            {
                case "provider number":
                    value = this.RefDoc.ProviderNum;
                    break;
                case "name":
                    value = this.RefDoc.ToString();
                    break;
                default:
                    value = base.GetField(name);
                    break;
            }
            return value;
        }
    }

}
