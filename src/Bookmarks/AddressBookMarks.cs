/*
 * Exposes the fields of one Address as named bookmark values. Each property reads through the base
 * indexer, which calls the GetField override here. That override matches the name
 * case-insensitively and reads the wrapped Address, taking FullAddress from the address's
 * ToStringFormat rather than a stored field.
 */
using System;

namespace Talmevik.Core.Dal.Bookmarks
{
    public class AddressBookMarks : BookmarkBase
    {
        Address _address;


        /// <summary>
        /// The address is stored without a null check, so a null address fails only when a matching
        /// field is read.
        /// </summary>
        public AddressBookMarks(Address addr)
        {
            _address = addr;
        }

        [Bookmark("Address1", "Address1")]
        public string Address1
        {
            get { return this["Address1"]; }
        }

        [Bookmark("Address2", "Address2")]
        public string Address2
        {
            get { return this["Address2"]; }
        }

        [Bookmark("Suburb", "Suburb")]
        public string Suburb
        {
            get { return this["Suburb"]; }
        }

        [Bookmark("Postcode", "Postcode")]
        public string Postcode
        {
            get { return this["Postcode"]; }
        }

        [Bookmark("State", "State")]
        public string State
        {
            get { return this["State"]; }
        }

        [Bookmark("FullAddress", "FullAddress")]
        public string FullAddress
        {
            get { return this["FullAddress"]; }
        }
        
        /// <summary>
        /// Names are lowercased first, so "POSTCODE" and "Postcode" reach the same case. An
        /// unmatched name returns null, and so does a separator path, because this override never
        /// calls the base version. A null name throws at ToLower.
        /// </summary>
        public override string GetField(string name)
        {
            string value = null;
            switch (name.ToLower())
            {
                case "address1":
                    value = _address.Address1;
                    break;
                case "address2":
                    value = _address.Address2;
                    break;
                case "postcode":
                    value = _address.Postcode;
                    break;
                case "suburb":
                    value = _address.Suburb;
                    break;
                case "state":
                    value = _address.State;
                    break;
                case "fulladdress":
                    value = _address.ToStringFormat();
                    break;
            }
            return value;
        }
    }
}
