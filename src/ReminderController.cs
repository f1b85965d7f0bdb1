/*
 * Manages reminder records: it loads, filters, creates, updates and bulk-renames Reminder
 * entities, and stamps audit data whenever they are saved. Every query that honours the search
 * goes through ApplyFilter, which reads the ReminderFilter held in the Filter property, so a
 * caller sets Filter before calling LoadAllData, GetObjectList or ReminderList. Each creation
 * method adds a new Reminder to the context, links a patient found by GUID or old ID, copies
 * location data from the provider number and then saves. Every save raises SavingChanges, whose
 * handler stamps user and date fields, calls P2KUpdate.UpdateReminder and writes a database log
 * entry for each added or modified reminder.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Threading;
using System;
using System.Windows.Forms;
using Talmevik.DbLogger;
using Talmevik.Core.Dal.Controllers;
using Talmevik.EFExtension;

namespace Talmevik.Core.Dal
{
    public class ReminderController : CoreContext
    {
        /// <summary>
        /// Starts as an empty filter rather than null; ApplyFilter skips all filtering only when
        /// Filter is explicitly set to null.
        /// </summary>
        private ReminderFilter _reminderFilter;

        public ReminderController() : base()
        {
            _reminderFilter = new ReminderFilter();

            // Subscribing here makes the audit handler run on every save through this instance,
            // including the private SaveChanges overload and UpdateReason.
            SavingChanges += new EventHandler(ReminderController_SavingChanges);
        }
        private void ReminderController_SavingChanges(object sender, EventArgs e)
        {
            var username = Thread.CurrentPrincipal.Identity.Name;
            var logger = Logger.Instance;
            var module = "Medinet";
            var objType = "Reminder";

            // Entries holding other entity types become null through the 'as' cast and are dropped
            // by the Where. ToList materialises the entries first, so state changes made inside
            // the loop do not alter the sequence being walked.
            foreach (Reminder ReminderToSave in
                ObjectStateManager.GetObjectStateEntries(EntityState.Added | EntityState.Modified).Select(entity => entity.Entity as Reminder)
                .ToList().Where(r => r != null))
            {
                // Only Added and Modified entries were requested, so the else branch handles
                // Modified ones. CreatedDate is not set here; the NewReminder methods set it.
                if (ReminderToSave.EntityState == EntityState.Added)
                {
                    // Without user info the creator stamp is skipped and CreatedGUID keeps
                    // whatever value it already had.
                    if (GlobalInfo.UserInfo != null)
                    {
                        ReminderToSave.CreatedGUID = GlobalInfo.UserInfo.UserID;
                    }
                    // The second argument is true for inserts and false for updates.
                    P2KUpdate.UpdateReminder(ReminderToSave, true);
                    logger.WriteDBLog(module, username, DBAction.Insert, ReminderToSave.ToString(), objType, ReminderToSave.ReminderGUID.ToString());
                }
                else
                {
                    if (GlobalInfo.UserInfo != null)
                    {
                        ReminderToSave.UpdatedGUID = GlobalInfo.UserInfo.UserID;
                    }
                    // Uses local time, matching the CreatedDate set by the NewReminder methods.
                    ReminderToSave.UpdatedDate = DateTime.Now;
                    P2KUpdate.UpdateReminder(ReminderToSave, false);
                    logger.WriteDBLog(module, username, DBAction.Update, ReminderToSave.ToString(), objType, ReminderToSave.ReminderGUID.ToString());
                }
            }
        }

        /// <summary>
        /// A new filter affects only queries built after the assignment; lists already loaded are
        /// not refreshed.
        /// </summary>
        public ReminderFilter Filter
        {
            set { _reminderFilter = value; }
            get { return _reminderFilter; }
        }

        public void LoadAllData()
        {
            IQueryable<Reminder> query = Reminders.AsQueryable();
            query = ApplyFilter(query) as ObjectQuery<Reminder>;

            List<Reminder> listReminders;

            // For users in the "Limited Patients" role, only reminders whose patient has a
            // DoctorPatientRights row for the current staff contact are kept. The join yields one
            // row per matching rights row, so two rights rows for the same doctor and patient
            // would return the reminder twice.
            if (Thread.CurrentPrincipal.IsInRole("Limited Patients"))
            {
                query =
                    (from r in query
                     join dpr in DoctorPatientRights on r.PatientGUID equals dpr.PatientGuid
                     where dpr.DoctorGuid == GlobalInfo.Staff.ContactGUID
                     select r) as ObjectQuery<Reminder>;
            }

            // Newest reminders come first.
            listReminders =
                query.OrderByDescending(r => r.CreatedDate)
                    .ToList();
            // Patients are loaded into the same context so each reminder's Patient navigation
            // resolves without a separate query per reminder.
            LoadPatients(listReminders);

            // Marks every tracked entry Unchanged, so edits pending in this context before the
            // load are no longer saved by a later SaveChanges.
            AcceptAllChanges();
        }

        /// <summary>
        /// Detaches every tracked Reminder and Patient, whatever their state, so later queries load
        /// them again from the database.
        /// </summary>
        private void Reset()
        {
            foreach (var e in ObjectStateManager.GetObjectStateEntries(
                            EntityState.Unchanged |
                            EntityState.Added |
                            EntityState.Deleted |
                            EntityState.Modified)
                            .Where(o => o.Entity is Reminder || o.Entity is Patient))
            {
                Detach(e.Entity);
            }
        }

        private void LoadPatients(List<Reminder> reminderList)
        {
            // Reads the patient key from the reference's EntityKey, so the Patient object itself
            // need not be loaded. The first key value is cast to Guid. Example: three reminders
            // for two patients yield two IDs.
            var patIds = reminderList.Where(r => r.PatientReference != null && r.PatientReference.EntityKey != null)
                                     .Select(r => (Guid)r.PatientReference.EntityKey.EntityKeyValues[0].Value).Distinct().ToList();

            // The returned list is discarded; the query runs only so the patients are tracked by
            // the context and linked to their reminders.
            Contacts.OfType<Patient>().Where(cont => patIds.Contains(cont.ContactGUID)).ToList();

        }

        private void SaveReminders()
        {
            try
            {
                var insertedReminder = ObjectStateManager.GetObjectStateEntries(EntityState.Added)
                    .Select(entity => entity.Entity as Reminder).ToList();
            }
            catch (Exception ex)
            {
                // The original error is kept as the InnerException.
                throw new Exception("Error occur when process save Appointment data", ex);
            }
        }

        /// <summary>
        /// Only reminders get the patient check and the Filter; any other entity type is returned
        /// unfiltered.
        /// </summary>
        public List<TResult> GetObjectList<TResult>() where TResult : EntityObject
        {
            if (typeof(TResult) == typeof(Reminder))
            {
                // Reminders with a null Patient are removed before filtering.
                var query = MyEFExtension.GetObjectList<Reminder>(this).Where(r => r.Patient != null).AsQueryable();
                query = ApplyFilter(query);
                return query.OfType<TResult>().ToList();
            }
            return MyEFExtension.GetObjectList<TResult>(this);
        }

        /// <summary>
        /// Branches are checked in this order: ReminderID, OldPatientID, PatientID, then the
        /// general search. Only one branch applies, so a set ReminderID makes every other filter
        /// field irrelevant.
        /// </summary>
        private IQueryable<Reminder> ApplyFilter(IQueryable<Reminder> query)
        {
            if (_reminderFilter == null)
            {
                return query;
            }

            if (_reminderFilter.ReminderID != null)
            {
                query = query.Where(r => r.ReminderGUID == _reminderFilter.ReminderID.Value);
            }
            else if (_reminderFilter.OldPatientID != null)
            {
                // In both patient branches, Deleted and PatReturned are the only other filter
                // fields applied.
                query = query.Where(r => r.Patient.OldID == _reminderFilter.OldPatientID.Value);
                if (_reminderFilter.Deleted != null)
                {
                    // Deleted true keeps reminders that have a DateDeleted; false keeps only those
                    // without one.
                    query = query.Where(r => r.DateDeleted.HasValue == _reminderFilter.Deleted);
                }
                if (_reminderFilter.PatReturned != null)
                {
                    query = query.Where(r => r.DateReturned.HasValue == _reminderFilter.PatReturned);
                }
            }
            else if (_reminderFilter.PatientID != null)
            {
                query = query.Where(r => r.Patient.ContactGUID == _reminderFilter.PatientID.Value);
                if (_reminderFilter.Deleted != null)
                {
                    query = query.Where(r => r.DateDeleted.HasValue == _reminderFilter.Deleted);
                }

                if (_reminderFilter.PatReturned != null)
                {
                    query = query.Where(r => r.DateReturned.HasValue == _reminderFilter.PatReturned);
                }
            }
            else
            {
                // The general search always excludes reminders whose patient has a DeletedDate.
                query = query.Where(r => r.Patient.DeletedDate == null);

                if (!string.IsNullOrWhiteSpace(_reminderFilter.FirstName))
                {
                    // Case-insensitive substring match, so "ann" matches both "Ann" and "Joanne".
                    query = query.Where(r => r.Patient.FirstName.ToLower().Contains(_reminderFilter.FirstName.ToLower()));
                }
                if (!string.IsNullOrWhiteSpace(_reminderFilter.SurName))
                {
                    query = query.Where(r => r.Patient.SurName.ToLower().Contains(_reminderFilter.SurName.ToLower()));
                }
                if (!string.IsNullOrWhiteSpace(_reminderFilter.FileNum))
                {
                    query = query.Where(r => r.Patient.FileNum.ToLower().Contains(_reminderFilter.FileNum.ToLower()));
                }
                if (_reminderFilter.ProviderIDs != null)
                {
                    // Matched against LocationGUID, so reminders with no location are excluded
                    // whenever ProviderIDs is set. An empty list matches nothing.
                    query = query.Where(r => r.LocationGUID.HasValue && _reminderFilter.ProviderIDs.Contains(r.LocationGUID.Value));
                }
                if (_reminderFilter.DueFrom != null)
                {
                    // The time of day is dropped, so reminders due at any time on the DueFrom day
                    // are included.
                    var fromDate = _reminderFilter.DueFrom.Value.Date;
                    query = query.Where(r => r.RevisitDate >= fromDate);
                }
                if (_reminderFilter.DueTo != null)
                {
                    // Moving to midnight of the following day and using a strict less-than makes
                    // the whole DueTo day inclusive. For example, a DueTo of any day at 15:30
                    // still admits a reminder due at 23:00 that day.
                    var toDate = _reminderFilter.DueTo.Value.Date.AddDays(1);
                    query = query.Where(r => r.RevisitDate < toDate);
                }
                if (!string.IsNullOrEmpty(_reminderFilter.Reason))
                {
                    // A comma means the filter is a list, and the test is reversed: a reminder
                    // passes when its upper-cased reason is a substring of the whole filter text.
                    // With "Check,Clean", reasons "check" and "CLEAN" pass, and so does "eck".
                    if (_reminderFilter.Reason.Contains(","))
                    {
                        query =
                            query.Where(
                                r => r.Reason != null && _reminderFilter.Reason.ToUpper().Contains(r.Reason.TrimEnd(new char[] {}).ToUpper()));
                    }
                    else
                    {
                        // Without a comma, the reminder's reason must contain the filter text,
                        // ignoring case and trailing whitespace.
                        query =
                            query.Where(
                                r =>
                                (r.Reason != null &&
                                 r.Reason.ToUpper().TrimEnd(new char[] {}).Contains(
                                     _reminderFilter.Reason.ToUpper().TrimEnd(new char[] {}))));
                    }
                }
                if (_reminderFilter.Deleted != null)
                {
                    query = query.Where(r => r.DateDeleted.HasValue == _reminderFilter.Deleted);
                }

                if (_reminderFilter.PatReturned != null)
                {
                    query = query.Where(r => r.DateReturned.HasValue == _reminderFilter.PatReturned);
                }

                // Only an explicit false excludes archived patients; any other value leaves them
                // in.
                if (_reminderFilter.InactivePatient == false)
                {
                    query = query.Where(r => r.Patient.DateArchived == null);

                }
                // Likewise, only an explicit false excludes deceased patients.
                if (_reminderFilter.DeseasePatient == false)
                {
                    query = query.Where(r => r.Patient.DateDeceased == null);

                }
                // True keeps reminders that have a DateContacted; false keeps only those without
                // one.
                if (_reminderFilter.Contacted != null)
                {
                    query = query.Where(r => r.DateContacted.HasValue == _reminderFilter.Contacted);
                }
                // Applied together with ProviderIDs when both are set, so a reminder must satisfy
                // both.
                if (_reminderFilter.LocationGUID != null)
                {
                    query = query.Where(r => r.LocationGUID == _reminderFilter.LocationGUID.Value);
                }
            }
            return query;
        }

        /// <summary>
        /// A blank name returns null. Otherwise the trimmed name is compared case-insensitively
        /// with the non-blank reasons in CoreCommon.Instance.ReminderReasonBinding, and the first
        /// match is returned, or null if none match.
        /// </summary>
        public ReminderReason GetByName(string reasonName)
        {
            ReminderReason reminderReason = null;
            if (!String.IsNullOrWhiteSpace(reasonName))
            {
                var lstReminderReason =
                    CoreCommon.Instance.ReminderReasonBinding.Where(
                        r => r.Reason != null && r.Reason.Trim() != "" && r.Reason.Trim().ToUpper() == reasonName.Trim().ToUpper()).ToList();
                if (lstReminderReason.Count > 0)
                    reminderReason = lstReminderReason[0];
            }
            return reminderReason;
        }

        public List<Reminder> ReminderList
        {
            // Each read runs a new filtered query, so two reads can return different lists.
            get { return this.GetObjectList<Reminder>(); }
        }

        /// <summary>
        /// Saves immediately and throws when patID matches no patient.
        /// </summary>
        public Reminder NewReminder(Guid? patID, string providerNum, DateTime revisitDate1, DateTime? apptDate)
        {
            var reminder = new Reminder();
            // The reminder is added to the context before the patient lookup. If the lookup
            // throws, the reminder is detached from this context first.
            AddToReminders(reminder);
            reminder.CreatedDate = DateTime.Now;
            reminder.RevisitDate = revisitDate1;
            reminder.ApptDate = apptDate;

            var p = Contacts.OfType<Patient>().Where(patient => patient.ContactGUID == patID);

            // Count and ToList each run their own query against the database.
            if (p.Count() > 0)
            {
                reminder.Patient = p.ToList().First();
            }
            else
            {
                Detach(reminder);
                throw new Exception("PatientID is not exist");
            }

            // A null or empty provider number leaves the provider and location fields unset. An
            // unknown provider number is still stored, but the letterhead and location stay unset.
            if (providerNum != null && providerNum != String.Empty)
            {
                reminder.ProviderNum = providerNum;

                var loc = CoreCommon.Instance.GetLocationByProviderNum(providerNum);
                if (loc != null)
                {
                    reminder.LetterHeadGUID = loc.DefaultLetterHeadGUID;
                    reminder.LocationGUID = loc.LocationGUID;

                }
            }

            // The save raises the audit handler, which sets CreatedGUID and calls P2KUpdate for
            // the new reminder.
            SaveChanges(reminder);

            return reminder;
        }

        /// <summary>
        /// The argument is ignored; everything pending in the context is saved, not only this
        /// reminder.
        /// </summary>
        private int SaveChanges(Reminder rem)
        {
            return base.SaveChanges();
        }

        public Reminder NewReminder(Guid? patID, string providerNum, DateTime revisitDate1, string reason)
        {
            // When the reason is non-blank and the user cancels the duplicate prompt, no reminder
            // is created and null is returned. A blank reason skips the check.
            if(!String.IsNullOrWhiteSpace(reason))
                if (!CheckExistReminder(patID, reason))
                    return null;
            var reminder = new Reminder();
            AddToReminders(reminder);
            reminder.CreatedDate = DateTime.Now;
            reminder.RevisitDate = revisitDate1;
            reminder.Reason = reason;

            var p = Contacts.OfType<Patient>().Where(patient => patient.ContactGUID == patID);

            if (p.Count() > 0)
            {
                reminder.Patient = p.ToList().First();
            }
            else
            {
                Detach(reminder);
                throw new Exception("PatientID is not exist");
            }

            if (providerNum != null && providerNum != String.Empty)
            {
                reminder.ProviderNum = providerNum;

                var loc = CoreCommon.Instance.GetLocationByProviderNum(providerNum);
                if (loc != null)
                {
                    reminder.LetterHeadGUID = loc.DefaultLetterHeadGUID;
                    reminder.LocationGUID = loc.LocationGUID;

                }
            }

            // Archive dates set by CheckExistReminder are on entities tracked by this context, so
            // they are saved in the same call as the new reminder.
            SaveChanges(reminder);

            return reminder;
        }

        /// <summary>
        /// Open reminders are those for the same patient and trimmed, case-insensitive reason with
        /// no DateDeleted and no Completed value. When any exist, a modal dialog blocks until the
        /// user answers: Yes archives them, No keeps them, and Cancel is the only answer that
        /// returns false.
        /// </summary>
        private bool CheckExistReminder(Guid? patID, string reason)
        {
            var result = true;
            if (reason != null)
            {
                var eReminders =
                    Reminders.Where(
                        r =>
                        r.PatientGUID == patID && r.Reason != null && r.Reason.Trim().ToUpper() == reason.Trim().ToUpper() &&
                        r.DateDeleted == null && r.Completed == null).ToList();
                if (eReminders.Count > 0)
                {
                    var dialogResult = MessageBox.Show("This patient has existing reminder(s) for the same reason. \nClick 'Yes' to create new and archive the existing reminder.\nClick 'No' to create another new reminder without archiving.", "Warning", MessageBoxButtons.YesNoCancel);
                    if (dialogResult == DialogResult.Yes)
                    {
                        foreach (var eReminder in eReminders)
                        {
                            // archive
                            eReminder.DateDeleted = DateTime.Now;
                            // As in the save handler, the deleter stamp is skipped when there is
                            // no user info.
                            if (GlobalInfo.UserInfo != null)
                            {
                                eReminder.DeletedGUID = GlobalInfo.UserInfo.UserID;
                            }
                        }
                    }
                    else if (dialogResult == DialogResult.Cancel)
                    {
                        result = false;
                    }
                }


            }

            return result;
        }

        /// <summary>
        /// An unknown reminderID does nothing. ProviderNum is always overwritten, so a null or
        /// empty value clears it, while the letterhead and location keep their old values.
        /// </summary>
        public void UpdateReminder(Guid reminderID, Guid patID,string providerNum, DateTime revisitDate1, string reason)
        {
            var rems = Reminders.Where(r => r.ReminderGUID == reminderID);
            if (rems.Count() > 0)
            {
                var r = rems.ToList().First();
                if (r != null)
                {
                    r.RevisitDate = revisitDate1;
                    r.Reason = reason;
                    r.ProviderNum = providerNum;

                    if (providerNum != null && providerNum != String.Empty)
                    {

                        var loc = CoreCommon.Instance.GetLocationByProviderNum(providerNum);
                        if (loc != null)
                        {
                            r.LetterHeadGUID = loc.DefaultLetterHeadGUID;
                            r.LocationGUID = loc.LocationGUID;
                        }
                    }

                }
                // The save handler stamps UpdatedGUID and UpdatedDate on the changed reminder.
                SaveChanges(r);
            }
        }

        public Reminder LoadReminder(Guid patID, string reason)
        {
            Reminder reminder = null;
            // The reason is compared as given, without the trimming and upper-casing used by
            // CheckExistReminder. When several reminders match, no ordering is applied, so which
            // one is returned is not fixed.
            var rems = Reminders.Where(r => r.Patient.ContactGUID == patID && r.Reason == reason);
            if (rems.Count() > 0)
            {
                reminder = rems.ToList().First();
            }
            return reminder;
        }

        public List<Reminder> GetRemindersForPatient(Guid patientID)
        {
            try
            {
                // The Filter is not applied here; all of the patient's reminders are returned,
                // including deleted ones.
                return Reminders.Where(
                                     r =>
                                     (r.Patient.ContactGUID == patientID)).ToList();
            }
            catch (Exception ex)
            {
                // Any failure yields an empty list, so callers cannot tell a failed query from a
                // patient with no reminders.
                return new List<Reminder>();
            }
        }






        /// <summary>
        /// Same flow as NewReminder, but the patient is found by the integer OldID instead of the
        /// contact GUID.
        /// </summary>
        public Reminder NewReminderCallOutside(int OldPatID, string providerNum, DateTime revisitDate1, DateTime? apptDate)
        {
            try
            {
                var reminder = new Reminder();
                AddToReminders(reminder);
                reminder.CreatedDate = DateTime.Now;
                reminder.RevisitDate = revisitDate1;
                if (apptDate != null)
                {
                    reminder.ApptDate = apptDate;
                }

                // When several patients share an OldID, the first one returned is used.
                var p = Contacts.OfType<Patient>().Where(patient => patient.OldID == OldPatID);

                if (p.Count() > 0)
                {
                    reminder.Patient = p.ToList().First();
                }
                else
                {
                    Detach(reminder);
                    throw new Exception("PatientID is not exist");
                }

                if (providerNum != null && providerNum != String.Empty)
                {
                    reminder.ProviderNum = providerNum;

                    var loc = CoreCommon.Instance.GetLocationByProviderNum(providerNum);
                    if (loc != null)
                    {
                        reminder.LetterHeadGUID = loc.DefaultLetterHeadGUID;
                        reminder.LocationGUID = loc.LocationGUID;
                    }
                }
                base.SaveChanges();
                return reminder;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads every reminder into memory and replaces any reason found in listTextMerge with
        /// textKeep. The match is exact and case-sensitive, so with textKeep "Recall" and a merge
        /// list of "recall" and "Re-call", a reason of "RECALL" is left unchanged.
        /// </summary>
        public bool UpdateReason(string textKeep, IList<string> listTextMerge)
        {
            try
            {

                List<Reminder> listReminder = Reminders.OfType<Reminder>().ToList();
                if (listReminder == null || listReminder.Count <= 0)
                {
                    // An empty table counts as success.
                    return true;
                }
                foreach (Reminder item in listReminder)
                {
                    if (listTextMerge.Contains(item.Reason))
                    {
                        item.Reason = textKeep;
                    }
                }
                // Each renamed reminder is Modified, so the audit handler gives each one an
                // UpdatedDate, a P2KUpdate call and a log entry.
                SaveChanges();


                return true;
            }
            catch (Exception ex)
            {
                // Any failure, including a failed save, is reported only as false; the exception
                // is not passed on.
                return false;
            }
        }
    }

}
