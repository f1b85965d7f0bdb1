/*
 * Loads, filters and creates recall records for patients within one tracked context. The
 * ReminderFilter in _reminderFilter is shared state. ApplyFilter reads it whenever LoadAllData or
 * GetObjectList<RecallObj> (and so RecallList) runs, so set Filter before those calls. LoadAllData
 * detaches tracked recalls and patients and applies the filter. For users in the "Limited
 * Patients" role it keeps only patients linked to the current staff member, then loads the
 * referenced patients into the context. The NewRecall overloads and NewRecallFromOutside add a
 * recall and attach an existing patient. When a location matches the provider number, they copy
 * its default letterhead, then save.
 */
using System;
using System.Linq;
using System.Data.Entity.Core.Objects;
using System.Data;
using System.Data.Entity;
using Talmevik.EFExtension;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects.DataClasses;
using Talmevik.Core.Dal.Controllers;
using Talmevik.Common;
using Talmevik.Common.SMSNet;

namespace Talmevik.Core.Dal
{
    public class RecallController : CoreContext
    {
        /// <summary>
        /// May be set to null through Filter; ApplyFilter then returns queries unfiltered. The
        /// constructor starts with a fresh ReminderFilter.
        /// </summary>
        private ReminderFilter _reminderFilter;

        public RecallController()
            : base()
        {
            _reminderFilter = new ReminderFilter();
        }
        public ReminderFilter Filter
        {
            get
            {
                return _reminderFilter;
            }
            set
            {
                _reminderFilter = value;
            }
        }

        public void LoadAllData()
        {
            //Note auto load once to context change auto all the time so load each time reminder should to be correct. 
            Reset();
            IQueryable<RecallObj> qry = RecallObjs.AsQueryable();
            qry = ApplyFilter(qry) as ObjectQuery<RecallObj>;
            // Checks the role of the principal on the current thread. The join keeps recalls whose
            // patient has a DoctorPatientRights row for the signed-in staff member's contact GUID.
            if (System.Threading.Thread.CurrentPrincipal.IsInRole("Limited Patients"))
            {
                qry = (from r in qry
                       join dpr in DoctorPatientRights on r.PatientGUID equals dpr.PatientGuid
                       where dpr.DoctorGuid == GlobalInfo.Staff.ContactGUID
                       select r) as ObjectQuery<RecallObj>;
            }
            // Newest recalls first, by CreatedDate.
            List<RecallObj> lst = qry.OrderByDescending(r => r.CreatedDate).ToList();
            // Brings the patients referenced by these recalls into the context, after Reset
            // detached them.
            LoadPatients(lst);

            // Marks every tracked entity in the context as unchanged, not only the recalls just
            // loaded.
            AcceptAllChanges();
        }

        public List<RecallObj> GetRecallsByPatient(Guid PatientID, bool LoadCompletedRecall = false)
        {
            // Recalls with Completed null or false are included. For example, with
            // LoadCompletedRecall false a recall with Completed true is dropped; with true every
            // recall of the patient is returned.
            List<RecallObj> lst = RecallObjs.AsQueryable().Where(r => (r.PatientGUID == PatientID) && ((r.Completed == null || r.Completed == false || LoadCompletedRecall == true))).OrderByDescending(r => r.CreatedDate).ToList();

            LoadPatients(lst);
            return lst;
        }


        /// <summary>
        /// Detaches every tracked RecallObj and Patient in any state, so pending additions, edits
        /// and deletions of those entities leave the context unsaved. The entries are copied with
        /// ToList before the loop because detaching changes the state manager being enumerated.
        /// </summary>
        private void Reset()
        {
            //Remove the old reminder
            foreach (ObjectStateEntry entry in this.ObjectStateManager.GetObjectStateEntries(EntityState.Unchanged
                 | EntityState.Added
                 | EntityState.Deleted
                 | EntityState.Modified).Where(o => o.Entity is RecallObj || o.Entity is Patient).ToList())
            {
                Detach(entry.Entity);
            }
        }

        private void LoadPatients(List<RecallObj> recallList)
        {
            // Reads each patient key from the reference's EntityKey, so the Patient itself need
            // not be loaded. Recalls with no key are skipped, and duplicates are removed.
            var patIds = recallList.Where(r => r.PatientReference != null && r.PatientReference.EntityKey != null).Select(r => (Guid)r.PatientReference.EntityKey.EntityKeyValues[0].Value).Distinct().ToList();

            ObjectQuery<Patient> qryPat = Contacts.OfType<Patient>().Where(cont => patIds.Contains(cont.ContactGUID)) as ObjectQuery<Patient>;
            // The query runs so that the matching patients become tracked by the context, where
            // recalls' Patient references can resolve to them.
            List<Patient> lstPat = qryPat.ToList();
        }


        private void SaveRecalls()
        {
            try
            {
                List<RecallObj> addedRecallList = ObjectStateManager.GetObjectStateEntries(EntityState.Added).Where(entity => entity.Entity is RecallObj).Select(entity => entity.Entity as RecallObj).ToList();

            }
            catch (Exception ex)
            {
                throw new Exception("Error occur when process save Appointment data", ex);
            }
        }



        public List<TResult> GetObjectList<TResult>() where TResult : EntityObject
        {

            if (typeof(TResult) == typeof(RecallObj))
            {
                // Only recalls with a Patient are kept, and then the current filter is applied.
                // Every other entity type is returned by MyEFExtension without filtering.
                IQueryable<RecallObj> q = MyEFExtension.GetObjectList<RecallObj>(this).Where(r => (r.Patient != null)).AsQueryable();
                q = ApplyFilter(q);
                return q.OfType<TResult>().ToList();
            }
            else
            {
                return MyEFExtension.GetObjectList<TResult>(this);
            }

        }

        /// <summary>
        /// Criteria are chosen in priority order. ReminderID alone wins. Next is OldPatientID with
        /// the Deleted, PatReturned and Completed flags. Next is PatientID with Deleted and
        /// PatReturned only. Otherwise the search fields below apply. Each step narrows the query
        /// with another Where.
        /// </summary>
        private IQueryable<RecallObj> ApplyFilter(IQueryable<RecallObj> query)
        {
            if (_reminderFilter == null)
                return query;

            if (_reminderFilter.ReminderID.HasValue)
            {
                query = query.Where(r => r.RecallGUID == _reminderFilter.ReminderID.Value);
            }
            else if (_reminderFilter.OldPatientID.HasValue)
            {
                query = query.Where(r => r.Patient.OldID == _reminderFilter.OldPatientID.Value);
                if (_reminderFilter.Deleted != null)
                {
                    // Reads as (DateDeleted != null) == Deleted: Deleted true keeps deleted
                    // recalls and false keeps undeleted ones. The PatReturned checks follow the
                    // same pattern with DateReturned.
                    query = query.Where(r => r.DateDeleted != null == _reminderFilter.Deleted);
                }
                if (_reminderFilter.PatReturned != null)
                {
                    query = query.Where(r => r.DateReturned != null == _reminderFilter.PatReturned);
                }
                if (_reminderFilter.Completed != null)
                {
                    query = query.Where(r => r.Completed == _reminderFilter.Completed);
                }
            }
            else if (_reminderFilter.PatientID.HasValue)
            {
                query = query.Where(r => r.Patient.ContactGUID == _reminderFilter.PatientID.Value);
                if (_reminderFilter.Deleted != null)
                {
                    query = query.Where(r => r.DateDeleted != null == _reminderFilter.Deleted);
                }
                if (_reminderFilter.PatReturned != null)
                {
                    query = query.Where(r => r.DateReturned != null == _reminderFilter.PatReturned);
                }
            }
            else
            {
                // Name and file-number filters are case-insensitive substring matches. For
                // example, "an" matches the surname "Hansen".
                if (_reminderFilter.FirstName != string.Empty)
                {
                    query = query.Where(r => r.Patient.FirstName.ToLower().Contains(_reminderFilter.FirstName.ToLower()));
                }

                if (_reminderFilter.SurName != string.Empty)
                {
                    query = query.Where(r => r.Patient.SurName.ToLower().Contains(_reminderFilter.SurName.ToLower()));
                }

                if (_reminderFilter.FileNum != string.Empty)
                {
                    query = query.Where(r => r.Patient.FileNum.ToLower().Contains(_reminderFilter.FileNum.ToLower()));
                }

                if (!string.IsNullOrWhiteSpace(_reminderFilter.Provider))
                {
                    query = query.Where(r => r.ProviderNum != null && r.ProviderNum.ToLower().Contains(_reminderFilter.Provider.ToLower()));
                }

                if (_reminderFilter.DueFrom != null)
                {
                    DateTime dtF = _reminderFilter.DueFrom.Value.Date;
                    if (_reminderFilter.DueTo != null)
                    {
                        // The end bound covers the whole DueTo day. For example, DueFrom 3 Mar
                        // 10:00 and DueTo 5 Mar give 3 Mar 00:00 to 5 Mar 23:59:59.999. A recall
                        // matches when any of its three recall dates falls inside that range.
                        DateTime dtT = (_reminderFilter.DueTo.Value.Date).AddDays(1).AddMilliseconds(-1);
                        query = query.Where(r => (
                            (r.RecallDate1 >= dtF && r.RecallDate1 <= dtT)
                            || (r.RecallDate_2 >= dtF && r.RecallDate_2 <= dtT)
                            || (r.RecallDate_3 >= dtF && r.RecallDate_3 <= dtT)));
                    }
                    else
                    {
                        query = query.Where(r => ((r.RecallDate1 >= dtF)
                                || (r.RecallDate_2 >= dtF)
                                || (r.RecallDate_3 >= dtF)));
                    }
                }
                // With only DueTo set, a recall matches when any of its recall dates is on or
                // before the end of that day.
                if (_reminderFilter.DueTo != null && _reminderFilter.DueFrom == null)
                {
                    DateTime dtT = (_reminderFilter.DueTo.Value.Date).AddDays(1).AddMilliseconds(-1);
                    query = query.Where(r => ((r.RecallDate1 <= dtT)
                                || (r.RecallDate_2 <= dtT)
                                || (r.RecallDate_3 <= dtT)));
                }

                if (!string.IsNullOrEmpty(_reminderFilter.Reason))
                {
                    // A comma marks a list, and the recall's Result must appear inside the
                    // upper-cased list text. For example, Reason "CLEAN,XRAY" keeps Results "XRAY"
                    // and "CLEAN". Without a comma, Reason must appear inside Result. TrimEnd with
                    // an empty array trims trailing whitespace.
                    if (_reminderFilter.Reason.Contains(","))
                    {
                        query = query.Where(r => r.Result != null && _reminderFilter.Reason.ToUpper().Contains(r.Result.TrimEnd(new char[] { }).ToUpper()));
                    }
                    else
                    {
                        query = query.Where(r => r.Result != null && r.Result.TrimEnd(new char[] { }).ToUpper().Contains(_reminderFilter.Reason.TrimEnd(new char[] { }).ToUpper()));
                    }
                }
                if (_reminderFilter.Deleted != null)
                {
                    query = query.Where(r => r.DateDeleted != null == _reminderFilter.Deleted);
                }
                if (_reminderFilter.PatReturned != null)
                {
                    query = query.Where(r => r.DateReturned != null == _reminderFilter.PatReturned);
                }
                if (_reminderFilter.Completed != null)
                {
                    query = query.Where(r => r.Completed == _reminderFilter.Completed);
                }
                if (_reminderFilter.ReturnFrom != null)
                {
                    // Both return bounds use the date at midnight. A return at 14:00 on the
                    // ReturnTo day is later than that bound and is not kept.
                    var dt = _reminderFilter.ReturnFrom.Value.Date;
                    query = query.Where(r => r.DateReturned >= dt);
                }
                if (_reminderFilter.ReturnTo != null)
                {
                    var dt = _reminderFilter.ReturnTo.Value.Date;
                    query = query.Where(r => r.DateReturned <= dt);
                }
            }

            return query;
        }

        public ReminderReason GetByName(string reasonName)
        {

            // Returns the first of CoreCommon's reasons whose name matches exactly, or null when none does.
            List<ReminderReason> lst = CoreCommon.Instance.ReminderReasonBinding.Where(r => r.Reason == reasonName).ToList();
            ReminderReason result = null;
            if (lst.Count > 0)
            {
                result = lst[0];
            }
            return result;
        }

        public List<RecallObj> RecallList
        {
            get
            {
                // Re-runs the filtered query on every read, so changes to Filter take effect on
                // the next access.
                return this.GetObjectList<RecallObj>();
            }
        }

        /// <summary>
        /// Adds the recall, links it to the patient and saves it. A patient ID that does not exist
        /// throws, and the new recall is removed from the context without being saved.
        /// </summary>
        public RecallObj NewRecall(Guid patID, string providerNum, DateTime recallDate1,DateTime? apptDate)
        {
            RecallObj rec = new RecallObj();
            // The recall is added before the patient lookup, which is why the failure branch
            // detaches it before throwing.
            this.AddToRecallObjs(rec);

            rec.CreatedDate = DateTime.Now;
            rec.RecallDate1 = recallDate1;
            rec.ApptDate = apptDate;
            IQueryable<Patient> qryPat = Contacts.OfType<Patient>().Where(p => p.ContactGUID == patID);
            if (qryPat.Count() > 0)
            {
                rec.Patient = qryPat.ToList().First();
            }
            else
            {
                this.Detach(rec);
                throw new Exception("PatientID is not exist");
            }
            // A null or empty provider number leaves ProviderNum and LetterHeadGUID unset. When no
            // location matches, the number is still stored without a letterhead.
            if (providerNum != null && providerNum != string.Empty)
            {
                rec.ProviderNum = providerNum;
                Location loc = CoreCommon.Instance.GetLocationByProviderNum(providerNum);
                if (loc != null)
                {
                    rec.LetterHeadGUID = loc.DefaultLetterHeadGUID;
                }
            }
            // SaveChanges persists every pending change in this context, not only the new recall.
            this.SaveChanges();
            return rec;
        }

        public RecallObj NewRecall(Guid patID, string providerNum, DateTime recallDate1, string Reason, DateTime? apptDate)
        {
            RecallObj rec = new RecallObj();
            this.AddToRecallObjs(rec);

            rec.CreatedDate = DateTime.Now;
            rec.RecallDate1 = recallDate1;
            rec.ApptDate = apptDate;
            // Same steps as the overload above, except the reason text is stored in Result.
            rec.Result = Reason;
            IQueryable<Patient> qryPat = Contacts.OfType<Patient>().Where(p => p.ContactGUID == patID);
            if (qryPat.Count() > 0)
            {
                rec.Patient = qryPat.ToList().First();
            }
            else
            {
                this.Detach(rec);
                throw new Exception("PatientID is not exist");
            }
            if (providerNum != null && providerNum != string.Empty)
            {
                rec.ProviderNum = providerNum;
                Location loc = CoreCommon.Instance.GetLocationByProviderNum(providerNum);
                if (loc != null)
                {
                    rec.LetterHeadGUID = loc.DefaultLetterHeadGUID;
                }
            }
            this.SaveChanges();
            return rec;
        }

        public RecallObj NewRecallFromOutside(int OldPatID, string providerNum, DateTime recallDate1, DateTime? apptDate)
        {
            try
            {
                RecallObj rec = new RecallObj();
                this.AddToRecallObjs(rec);

                rec.CreatedDate = DateTime.Now;
                rec.RecallDate1 = recallDate1;
                if (apptDate != null)
                {
                    rec.ApptDate = apptDate;
                }
                // The patient is found by the integer OldID rather than by ContactGUID. When
                // several share it, the first returned is linked.
                IQueryable<Patient> qryPat = Contacts.OfType<Patient>().Where(p => p.OldID == OldPatID);
                if (qryPat.Count() > 0)
                {
                    rec.Patient = qryPat.ToList().First();
                }
                else
                {
                    this.Detach(rec);
                    throw new Exception("PatientID is not exist");
                }
                if (providerNum != null && providerNum != string.Empty)
                {
                    rec.ProviderNum = providerNum;
                    Location loc = CoreCommon.Instance.GetLocationByProviderNum(providerNum);
                    if (loc != null)
                    {
                        rec.LetterHeadGUID = loc.DefaultLetterHeadGUID;
                    }
                }
                this.SaveChanges();
                return rec;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }



    }
}
