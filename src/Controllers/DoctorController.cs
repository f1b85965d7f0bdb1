/*
 * Contact controllers for referring doctors, staff and doctors. Each one narrows CTX lookups to
 * its own contact type, creates that type for new contacts and adds its own values to free text
 * when saving. StaffController also hooks the save of CTX to delete Location rows that have no
 * staff and to stamp and log new or changed ones. It also offers bulk merges that replace listed
 * free-text values in a separate CoreContext. DoctorController, built on StaffController, can
 * change a doctor's staff type and check whether identity details differ from the saved row. It
 * also keeps three per-doctor counters, each of which reads, advances and saves in a short-lived
 * CoreContext.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Linq;
using Talmevik.EFExtension;

namespace Talmevik.Core.Dal.Controllers
{
    /// <summary>
    /// Contact controller limited to RefDoctor rows: lookups filter CTX.Contacts to that type, new
    /// contacts are RefDoctor objects, and the doctor's specialty is added to free text on save.
    /// </summary>
    public class RefDoctorController : ContactController
    {
        public RefDoctorController(Guid? contactId = null)
            : base(contactId)
        { }

        /// <summary>
        /// Returns the first RefDoctor whose HI.IHINumber equals hiNumber, or null when none
        /// matches; other contact types with the same number are never returned.
        /// </summary>
        public virtual Contact GetContactByHI(string hiNumber)
        {
            return CTX.Contacts.OfType<RefDoctor>().Where(c => c.HI.IHINumber == hiNumber).FirstOrDefault();
        }

        /// <summary>
        /// Returns null when the GUID belongs to no RefDoctor, even if it belongs to another
        /// contact type.
        /// </summary>
        protected override Contact GetExist(Guid contactId)
        {
            return CTX.Contacts.OfType<RefDoctor>().Where(c => c.ContactGUID == contactId).FirstOrDefault();
        }

        protected override Contact CreateNewContact()
        {
            return new RefDoctor();
        }

        protected override void SaveFreeText()
        {
            base.SaveFreeText();

            // The cast relies on _contact holding a RefDoctor; a null or empty specialty is not
            // recorded.
            RefDoctor refDoctor = _contact as RefDoctor;
            if(!string.IsNullOrEmpty(refDoctor.Specialist))
                FreeTextController.Instance.AddFreeText(eFreeTextCode.SPECIALIST, refDoctor.Specialist);
        }
    }
    
    /// <summary>
    /// Contact controller for Staff rows; DoctorController derives from it, so these save hooks and
    /// free-text rules also run for doctors.
    /// </summary>
    public class StaffController : ContactController
    {
        public StaffController(Guid? contactId = null)
            : base(contactId)
        { }

        protected override Contact GetExist(Guid contactId)
        {
            return CTX.Contacts.OfType<Staff>().Where(c => c.ContactGUID == contactId).FirstOrDefault();
        }

        protected override Contact CreateNewContact()
        {
            return new Staff();
        }

        /// <summary>
        /// Runs the base handler first, then prunes and stamps every Location tracked in CTX, not
        /// only those belonging to this contact.
        /// </summary>
        protected override void OnSavingChanges(object sender, EventArgs e)
        {
            base.OnSavingChanges(sender, e);
            // The log entry uses the thread principal's name, while the row stamps below use
            // GlobalInfo.UserInfo.UserID.
            var userId = System.Threading.Thread.CurrentPrincipal.Identity.Name;
            var dbLogger = Talmevik.DbLogger.Logger.Instance;
            string dbName = "Medinet", tableName = "Location";

            // Delete Orphan locations
            var orphanLocations = CTX.GetObjectList<Location>().Where(loc => loc.Staff == null).ToList();
            // Orphans are deleted before the stamping pass; a deleted row is no longer Added or
            // Modified, so it is neither stamped nor logged.
            foreach (var loc in orphanLocations)
            {
                CTX.DeleteObject(loc);
            }

            // Update location stamps
            var locations = CTX.GetObjectList<Location>().Where(loc => loc.EntityState == EntityState.Added || loc.EntityState == EntityState.Modified).ToList();
            foreach (var loc in locations)
            {
                // New rows get Created stamps and an Insert log entry, and modified rows get
                // Updated stamps and an Update entry, each keyed by the location GUID.
                if (loc.EntityState == EntityState.Added)
                {
                    loc.CreatedDate = DateTime.Now;
                    loc.CreatedGUID = GlobalInfo.UserInfo.UserID;
                    dbLogger.WriteDBLog(dbName, userId, Talmevik.DbLogger.DBAction.Insert, loc.ToString(), tableName, loc.LocationGUID.ToString());
                }
                else
                {
                    loc.UpdatedDate = DateTime.Now;
                    loc.UpdatedGUID = GlobalInfo.UserInfo.UserID;
                    dbLogger.WriteDBLog(dbName, userId, Talmevik.DbLogger.DBAction.Update, loc.ToString(), tableName, loc.LocationGUID.ToString());
                }
            }
        }
        
        /// <summary>
        /// Doctors file their specialty under DOC_SPECIALIST and other staff under SPECIALIST, the
        /// same codes UpdateDoctors and UpdateRefDoctors merge on.
        /// </summary>
        protected override void SaveFreeText()
        {
            base.SaveFreeText();

            var staffContact = _contact as Staff;

            if (!string.IsNullOrEmpty(staffContact.Qualifications))
                FreeTextController.Instance.AddFreeText(eFreeTextCode.QUALIFICATION, staffContact.Qualifications);

            if (!string.IsNullOrEmpty(staffContact.Specialist))
            {
                if (_contact is Doctor)
                    FreeTextController.Instance.AddFreeText(eFreeTextCode.DOC_SPECIALIST, staffContact.Specialist);
                else
                    FreeTextController.Instance.AddFreeText(eFreeTextCode.SPECIALIST, staffContact.Specialist);
            }
        }

        /// <summary>
        /// Each RefDoctor whose Specialist exactly matches an entry in listFreeTextMerge gets
        /// freeTextKeep; for example, keeping "Cardiology" with merge list ["Cardio"] turns
        /// "Cardio" into "Cardiology". Only SPECIALIST changes anything, other codes still save and
        /// return true, and any exception gives false.
        /// </summary>
        public bool UpdateRefDoctors(eFreeTextCode freeTextCode, string freeTextKeep, IList<string> listFreeTextMerge)
        {
            try
            {
                // Works in its own CoreContext, separate from CTX, so pending edits in this
                // controller are not saved with it.
                CoreContext talmevikService = new CoreContext();

                List<RefDoctor> refDocList = talmevikService.Contacts.OfType<RefDoctor>().ToList();
                if (refDocList != null && refDocList.Count > 0)
                {
                    foreach (var refDoc in refDocList)
                    {
                        switch (freeTextCode)
                        {
                            case eFreeTextCode.SPECIALIST:
                                if (listFreeTextMerge.Contains(refDoc.Specialist))
                                    refDoc.Specialist = freeTextKeep;
                                break;
                        }
                    }

                    // Saved only when at least one RefDoctor exists; an empty result still returns
                    // true.
                    talmevikService.SaveChanges();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Same merge for every Staff row, doctors included, on QUALIFICATION, TITLE or
        /// DOC_SPECIALIST; DOC_SPECIALIST is applied to all staff, not only doctors.
        /// </summary>
        public bool UpdateDoctors(eFreeTextCode freeTextCode, string freeTextKeep, IList<string> listFreeTextMerge)
        {
            try
            {
                CoreContext talmevikService = new CoreContext();
                List<Staff> staffList = talmevikService.Contacts.OfType<Staff>().ToList();
                if (staffList != null && staffList.Count > 0)
                {
                    foreach (var staff in staffList)
                    {
                        switch (freeTextCode)
                        {
                            case eFreeTextCode.QUALIFICATION:
                                if (listFreeTextMerge.Contains(staff.Qualifications))
                                    staff.Qualifications = freeTextKeep;
                                break;
                            case eFreeTextCode.TITLE:
                                if (listFreeTextMerge.Contains(staff.Title))
                                    staff.Title = freeTextKeep;
                                break;
                            case eFreeTextCode.DOC_SPECIALIST:
                                if (listFreeTextMerge.Contains(staff.Specialist))
                                    staff.Specialist = freeTextKeep;
                                break;
                        }
                    }

                    talmevikService.SaveChanges();
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Doctor Controller.
    /// </summary>
    public class DoctorController : StaffController
    {
        public DoctorController(Guid? contactId = null)
            : base(contactId)
        { }
        /// <summary>
        /// Convert doctor to staff.
        /// </summary>
        /// <param name="doctorID">doctor id</param>
        /// <param name="StaffType">staff type</param>
        public void ConvertDoctorStaff(Guid doctorID, int StaffType)
        {
            // Returns silently when the GUID is not a Doctor, so the staff type is never written
            // for other contacts.
            var doctor = CTX.Contacts.OfType<Doctor>().Where(d => d.ContactGUID == doctorID).FirstOrDefault();

            //Error happens if null
            if (doctor == null)
                return;

            // Updates the StaffType column directly in the store; ExecuteStoreCommand sends {0}
            // and {1} as parameters, and the doctor object tracked in CTX is not refreshed by it.
            string sql = "Update [dbo].[TDocStaffs] set [StaffType]= {0} Where [ContactGUID] = {1}";
            CTX.ExecuteStoreCommand(sql, StaffType, doctorID);

            // The linking adapter is told about the change only when the P2k link is off, the link
            // file processor is on and adapter linking is on; the linked GUID it gives is saved.
            if (!GlobalInfo.IsLinkToP2k && GlobalInfo.EnableLinkFileProcessor && GlobalInfo.IsNewLinkingByAdapter)
            {
                CoreLinkingAdapter.ConvertPracnetDoctorToStaff(doctor, StaffType);
                CTX.SaveChanges();
            }
        }

        protected override Contact GetExist(Guid contactId)
        {
            return CTX.Contacts.OfType<Doctor>().Where(c => c.ContactGUID == contactId).FirstOrDefault();
        }

        /// <summary>
        /// Returns true when the saved row of the current contact differs in surname, first name,
        /// HPI-I or provider type code, that is when no row matches all five, and false when no
        /// contact is loaded. The comparison is against the database, not against unsaved edits on
        /// _contact.
        /// </summary>
        public bool CheckChangeIHI(string hpii, string surname, string firstname , string providerTypeCode)
        {
            if (_contact != null)
                return CTX.Contacts.OfType<Doctor>().Where(
                    c => c.ContactGUID == _contact.ContactGUID
                    && c.SurName == surname 
                    && c.FirstName == firstname 
                    && c.HI.IHINumber == hpii
                    && c.HI.ProviderTypeCode == providerTypeCode
                    ).FirstOrDefault() == null;
            return false;
        }

        protected override Contact CreateNewContact()
        {
            // New doctors start with an AppointmentInterval of 15.
            return new Doctor { AppointmentInterval = 15 };
        }

        /// <summary>
        /// Reads, advances and saves the doctor's ScriptNo in its own context and returns the new
        /// value as text. A null count is first set to 1, so the first number issued is "2", and a
        /// stored 7 yields "8". Returns an empty string when the doctor is not found.
        /// </summary>
        public static string GetScriptNo(Guid docGuid)
        {
            string scriptNo = "";
            using (var context = new CoreContext())
            {
                var doc = context.Contacts.OfType<Doctor>().Where(c => c.ContactGUID == docGuid).FirstOrDefault();

                if (doc != null)
                {
                    if (!doc.ScriptNo.HasValue)
                        doc.ScriptNo = 1;

                    doc.ScriptNo = doc.ScriptNo + 1;
                    scriptNo = doc.ScriptNo.ToString();
                    context.SaveChanges();
                }
            }
            return scriptNo;
        }

        /// <summary>
        /// Issues the stored AuthNo followed by a check digit, then advances AuthNo. For example,
        /// AuthNo 123 has digit sum 6 and 6 % 9 = 6, so 1236 is returned and 124 is stored. A null
        /// AuthNo starts at 1, giving 11, and 0 is returned when the doctor is not found.
        /// </summary>
        public static int GetAuthority(Guid docGuid)
        {
            var authno = 0;

            using (var context = new CoreContext())
            {
                var doc = context.Contacts.OfType<Doctor>().Where(c => c.ContactGUID == docGuid).FirstOrDefault();

                if (doc != null)
                {
                    if (!doc.AuthNo.HasValue)
                        doc.AuthNo = 1;

                    int weight = 0;

                    string no = doc.AuthNo.ToString();
                    for (int i = 0; i < no.Length; i++)
                    {
                        weight += Convert.ToInt32(no.Substring(i, 1));
                    }

                    var mask = weight % 9;

                    authno = doc.AuthNo.Value * 10 + mask;
                    doc.AuthNo = doc.AuthNo + 1;
                    context.SaveChanges();
                }
            }

            return authno;
        }

        /// <summary>
        /// Returns the stored SAWCNo plus one, with null counting as 0, so the first number is 1.
        /// With isPreview the number is only returned and not saved, so a later call gives the same
        /// value; 0 means the doctor was not found.
        /// </summary>
        public static int GetSAWCNo(Guid docGuid, bool isPreview)
        {
            var sAWCNo = 0;

            using (var context = new CoreContext())
            {
                var doc = context.Contacts.OfType<Doctor>().Where(c => c.ContactGUID == docGuid).FirstOrDefault();

                if (doc != null)
                {                    
                    sAWCNo = (doc.SAWCNo ?? 0) + 1;

                    if (!isPreview)
                    {                        
                        doc.SAWCNo = sAWCNo;
                        context.SaveChanges();
                    }
                }
            }

            return sAWCNo;
        }
    }
}
