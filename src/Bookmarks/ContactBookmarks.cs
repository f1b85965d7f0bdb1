/*
 * Resolves contact bookmarks: name parts, phones, e-mail, a derived greeting, and nested resident
 * and mailing address bookmarks. An instance is built from a Contact or from a contact Guid. With
 * a Guid, the contact is fetched through CoreCommon.Instance.GetById on the first read of Contact,
 * and SetContact then creates both address bookmark objects. The address properties are filled
 * only by SetContact, so they stay null until Contact has been read. GetField reads Contact first,
 * which means a path such as "ResidentAddress:Suburb" loads the contact before the base class asks
 * GetBookmarkProperty for the nested object.
 */
using System;

namespace Talmevik.Core.Dal.Bookmarks
{
    public abstract class ContactBookmarks : BookmarkBase
    {
        protected Guid? _contactGUID = null;
        protected Contact _contact = null;

        

        public Contact Contact
        {
            get
            {
                // If the lookup returns null, _contact stays null and the fetch runs again on
                // every later read.
                if (_contact == null && _contactGUID.HasValue)
                {
                    SetContact(CoreCommon.Instance.GetById<Contact>(_contactGUID));
                }
                return _contact;
            }
        }

        private void SetContact(Contact ct)
        {
            // A null contact leaves the contact and both address properties unset.
            if (ct != null)
            {
                _contact = ct;
                // Address bookmarks wrap the contact's address objects directly, and no null check
                // is made here.
                ResidentAddress = new AddressBookMarks(ct.ResidentAddress);
                MailingAddress = new AddressBookMarks(ct.MailingAddress);
            }
        }

        [Bookmark("ResidentAddress", "ResidentAddress")]
        public AddressBookMarks ResidentAddress { get; private set; }

        [Bookmark("MailingAddress", "MailingAddress")]
        public AddressBookMarks MailingAddress { get; private set; }

        public ContactBookmarks(Guid contactGUID)
        {
            _contactGUID = contactGUID;
        }

        /// <summary>
        /// Built from a null contact, _contactGUID is also null, so Contact stays null and every
        /// GetField call returns null.
        /// </summary>
        public ContactBookmarks(Contact contact)
        {
            SetContact(contact);
        }

        

        [Bookmark("Surname", "Surname")]
        public string SurName
        {
            get { return this["Surname"]; }
        }

        [Bookmark("First Name", "First Name")]
        public string FirstName
        {
            get { return this["First Name"]; }
        }

        [Bookmark("Title", "Title")]
        public string Title
        {
            get { return this["Title"]; }
        }

        [Bookmark("Full Name", "Full Name")]
        public string FullName
        {
            get { return this["Full Name"]; }
        }

        [Bookmark("HomePhone", "HomePhone")]
        public string HomePhone
        {
            get { return this["HomePhone"]; }
        }

        [Bookmark("WorkPhone", "WorkPhone")]
        public string WorkPhone
        {
            get { return this["WorkPhone"]; }
        }

        [Bookmark("Mobile", "Mobile")]
        public string Mobile
        {
            get { return this["Mobile"]; }
        }

        [Bookmark("E-mail", "E-mail")]
        public string Email
        {
            get { return this["E-mail"]; }
        }

        [Bookmark("Greeting", "Greeting")]
        public string Greeting
        {
            get { return this["Greeting"]; }
        }

        public override string GetField(string name)
        {
            // Reading Contact here also triggers the lazy load for Guid-built instances.
            if (this.Contact == null)
            {
                return null;
            }
            string value = null;
            // Matching ignores case, so "Full Name" and "full name" give the same field. The keys
            // keep their spaces and hyphens exactly.
            switch (name.ToLower())
            {
                case "first name":
                    value = this.Contact.FirstName;
                    break;
                case "surname":
                    value = this.Contact.SurName;
                    break;
                case "title":
                    value = this.Contact.Title;
                    break;
                case "full name":
                    value = this.Contact.FullName;
                    break;
                case "homephone":
                    value = this.Contact.HomePhone;
                    break;
                case "workphone":
                    value = this.Contact.WorkPhone;
                    break;
                case "mobile":
                    value = this.Contact.Mobile;
                    break;
                case "e-mail" :
                    value = this.Contact.Email;
                    break;
                case "greeting":
                    // Greeting falls back in order. It uses PreferredName if that has any
                    // non-whitespace character, then KnownAs if it is non-empty (untrimmed, so
                    // spaces count), then Title and SurName joined by a space, and finally
                    // "Sir/Madam". For example, Title "Dr" and SurName "Lee" give "Dr Lee", while
                    // a null Title gives " Lee".
                    value = (this.Contact.PreferredName != null && this.Contact.PreferredName.Trim() != "") ? this.Contact.PreferredName : ((this.Contact.KnownAs != null && this.Contact.KnownAs != "") ? this.Contact.KnownAs : ((this.Contact.SurName != null && this.Contact.SurName != "") ? string.Format("{0} {1}", this.Contact.Title, this.Contact.SurName) : "Sir/Madam"));
                    break;
                default:
                    // Unknown names go to the base class, which resolves separator paths through
                    // GetBookmarkProperty below.
                    value = base.GetField(name);
                    break;

            }
            return value;
        }

        public override BookmarkBase GetBookmarkProperty(string name)
        {
            BookmarkBase bookmarkField = null;
            // Case-insensitive; any other prefix returns null, and the base GetField then returns
            // null.
            switch (name.ToLower())
            {
                case "residentaddress":
                    bookmarkField = ResidentAddress;
                break;
                case "mailingaddress":
                bookmarkField = MailingAddress;
                break;
            }
            return bookmarkField;
        }
    }
}
