/*
 * Keeps one Entity Framework object context and one Contact entity for the controller's lifetime.
 * The constructor either loads an existing contact with its OtherInfo by GUID or creates a new
 * contact and attaches it. Save checks the name, attaches detached entities and fills creation
 * stamps. It then commits, records free text and pushes the contact to a linking path chosen by
 * GlobalInfo flags, committing again when that path writes back ids. Before each commit, a
 * SavingChanges handler deletes addresses that have no contact.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
using System.Data;
using log4net;
using Talmevik.Common;
using Talmevik.EFExtension;

namespace Talmevik.Core.Dal.Controllers
{
    public class ContactController
    {
        #region Properties

        /// <summary>
        /// The entity being edited; it is null when GetExist finds no match, and Save then does
        /// nothing.
        /// </summary>
        protected Contact _contact;
        public Contact Contact
        {
            get
            {
                return _contact;
            }
        }

        protected CoreEntities _ctx;
        public CoreEntities CTX
        {
            // Each access checks the connection, reopening a broken one and opening a closed one;
            // any exception is swallowed so the context is still returned, and after
            // DisposeDBContext this returns null.
            get
            {
                if (_ctx != null)
                {
                    #region Verify the connection, open if state is broken and close and reopen it if connection is closed
                    try
                    {
                        if (_ctx.Connection.State == ConnectionState.Broken)
                        {
                            _ctx.Connection.Close();
                            _ctx.Connection.Open();
                        }
                        else if (_ctx.Connection.State == ConnectionState.Closed)
                        {
                            _ctx.Connection.Open();
                        }
                    }
                    catch { }
                    #endregion
                }
                return _ctx;
            }
        }

        /// <summary>
        /// Closes an open connection, disposes the context and clears the field, so a second call
        /// does nothing.
        /// </summary>
        public void DisposeDBContext()
        {
            if (_ctx != null)
            {
                if (_ctx.Connection.State != ConnectionState.Closed)
                {
                    _ctx.Connection.Close();
                }

                _ctx.Dispose();
                _ctx = null;
            }
        }
        #endregion

        public ContactController(System.Guid? contactId = null)
        {
            _ctx = new CoreContext();
            // Reading CTX here already runs the connection check, so the connection is opened
            // before the options are set.
            this.CTX.ContextOptions.LazyLoadingEnabled = true;
            // Every SaveChanges on this context, including the later commits inside Save, runs the
            // orphan-address cleanup.
            this.CTX.SavingChanges += new EventHandler(OnSavingChanges);
            if (contactId.HasValue)
            {
                // FirstOrDefault leaves _contact null when no contact has this GUID.
                _contact = GetExist(contactId.Value);
            }
            else
            {
                // Overrides may return a derived type such as Doctor or Patient, and Save's type
                // checks then choose the matching linking call.
                _contact = this.CreateNewContact();
                // A new contact starts with a freshly generated ContactGUID, and it is
                // added to the context straight away so Save sees it as Added.
                _contact.ContactGUID = Guid.NewGuid();
                // Save attaches OtherInfo through AddToContactExes only if it is still detached.
                _contact.OtherInfo = new ContactEx();
                this.CTX.AddToContacts(_contact);
            }
        }

        protected virtual void OnSavingChanges(object sender, EventArgs e)
        {
            // Addresses tracked by the context whose Contact reference is null are deleted in the
            // same commit instead of being saved without an owner.
            List<ContactAddress> tmpAddress = CTX.GetObjectList<ContactAddress>().Where(ca => ca.Contact == null).ToList();
            foreach (var a in tmpAddress)
            {
                CTX.DeleteObject(a);
            }
        }

        protected virtual Contact GetExist(Guid contactId)
        {
            // Include loads the OtherInfo row eagerly; if several contacts share the GUID, only
            // the first is returned.
            return CTX.Contacts.Include("OtherInfo").OfType<Contact>().Where(c => c.ContactGUID == contactId).FirstOrDefault();
        }

        protected virtual Contact GetContactByHI(string hiNumber)
        {
            // Matches through the HI navigation's IHINumber and returns null when nothing matches.
            return CTX.Contacts.Include("OtherInfo").OfType<Contact>().Where(c => c.HI.IHINumber == hiNumber).FirstOrDefault();
        }

        public virtual Contact GetIHINumberExist(string ihiNumber)
        {
            Contact result = null;
            if (_contact != null)
            {
                // Excluding the current contact's own GUID keeps an edited contact from matching
                // its own number; with no current contact, any match is returned.
                result = CTX.Contacts.Include("OtherInfo").OfType<Contact>().Where(c => c.ContactGUID != this._contact.ContactGUID && c.HI.IHINumber == ihiNumber).FirstOrDefault();
            }
            else
            {
                result = CTX.Contacts.Include("OtherInfo").OfType<Contact>().Where(c => c.HI.IHINumber == ihiNumber).FirstOrDefault();
            }

            return result;
        }

        protected virtual Contact CreateNewContact()
        {
            return new Contact();
        }

        /// <summary>
        /// Runs after the commit and records only non-empty Title and Occupation values.
        /// </summary>
        protected virtual void SaveFreeText()
        {
            if (!string.IsNullOrEmpty(_contact.Title))
            {
                FreeTextController.Instance.AddFreeText(eFreeTextCode.TITLE, _contact.Title);
            }

            if (!string.IsNullOrEmpty(_contact.Occupation))
            {
                FreeTextController.Instance.AddFreeText(eFreeTextCode.OCCUPATION, _contact.Occupation);
            }
        }

        /// <summary>
        /// Implement save in based class. Do not use this function in child class
        /// </summary>
        public void Save()
        {
            if (this._contact == null)
            {
                return;
            }

            // Deleted contacts skip the check; otherwise FirstName "" with SurName null throws,
            // while SurName "Smith" alone passes.
            if (!_contact.DeletedDate.HasValue && string.IsNullOrEmpty(this._contact.FirstName) & string.IsNullOrEmpty(this._contact.SurName))
            {
                throw new InvalidOperationException("Invalid name.");
            }

            // Captured before SaveChanges because a committed Added entity becomes Unchanged, and
            // the linking calls below need to know whether this was an insert.
            bool isEntityInserted = _contact.EntityState == EntityState.Added;
            if (_contact.EntityState == EntityState.Detached)
            {
                this.CTX.AddToContacts(_contact);
            }

            if (_contact.OtherInfo != null && _contact.OtherInfo.EntityState == EntityState.Detached)
            {
                this.CTX.AddToContactExes(_contact.OtherInfo);
            }

            // Stamps are set only when missing, so later saves keep the original local creation
            // time and creator.
            if (!_contact.CreatedDate.HasValue)
            {
                _contact.CreatedDate = DateTime.Now;
            }

            if (!_contact.CreatedGUID.HasValue)
            {
                _contact.CreatedGUID = GlobalInfo.GetUserGuid();
            }

            // This commit runs OnSavingChanges first.
            this.CTX.SaveChanges();
            SaveFreeText();

            // The linking paths exclude each other: when IsLinkToP2k is set, the file processor
            // flag is not consulted.
            if (GlobalInfo.IsLinkToP2k)
            {
                int haddasHappened = 0;

                if (_contact is Doctor || _contact is Staff)
                {
                    Doctor d = _contact as Doctor;
                    if (d != null)
                    {
                        // On an insert, a positive return value is stored as OldID; zero or less
                        // leaves OldID unchanged.
                        haddasHappened = P2KUpdate.UpdateDoctor(d, isEntityInserted);
                        if (isEntityInserted && haddasHappened > 0)
                        {
                            d.OldID = haddasHappened;
                        }
                    }
                }
                else if (_contact is Patient || _contact is Organisation)
                {
                    Patient pat = _contact as Patient;
                    if (pat != null)
                    {
                        haddasHappened = P2KUpdate.UpdatePatient(pat, isEntityInserted);
                        if (isEntityInserted && haddasHappened > 0)
                        {
                            pat.OldID = haddasHappened;
                        }
                    }
                }
                else if (_contact is RefDoctor)
                {
                    RefDoctor r = _contact as RefDoctor;
                    if (r != null)
                    {
                        haddasHappened = P2KUpdate.UpdateRefDoctor(r, isEntityInserted);
                        if (isEntityInserted && haddasHappened > 0)
                        {
                            r.OldID = haddasHappened;
                        }
                    }
                }

                // Commits again only to store a new OldID; for example, inserting a patient for
                // which UpdatePatient returns 57 sets OldID to 57 and saves, while an update
                // triggers no second commit.
                if (isEntityInserted && haddasHappened > 0)
                {
                    CTX.SaveChanges();
                }
            }
            else if (GlobalInfo.EnableLinkFileProcessor)
            {
                RefDoctor refDoc = this._contact as RefDoctor;
                Doctor docEx = this._contact as Doctor;
                Patient pat = this._contact as Patient;
                Staff staffEx = this._contact as Staff;

                if (GlobalInfo.IsNewLinkingByAdapter)
                {
                    // Types are tested in the order RefDoctor, Patient, then Doctor or Staff, so
                    // only one adapter call is made.
                    if (refDoc != null)
                    {
                        CoreLinkingAdapter.UpdatePracnetReferralDoctor(refDoc, isEntityInserted);
                    }
                    else if (pat != null)
                    {
                        CoreLinkingAdapter.UpdateLinkingPracnetPatient(pat, null, null, null, isEntityInserted, null);
                    }
                    else if (docEx != null || staffEx != null)
                    {
                        CoreLinkingAdapter.UpdatePracnetDoctorStaff(staffEx, isEntityInserted);
                    }

                    // Saves the linked GUIDs that the adapter gave.
                    CTX.SaveChanges();
                }
                else
                {
                    // Without the adapter, only patients are exported, through the file processor.
                    if (pat != null)
                    {
                        CoreLinkingFileProcessor.ExportPatientInfoToTransferDotOut(pat, isEntityInserted, null);
                    }
                }
            }
        }
    }
}
