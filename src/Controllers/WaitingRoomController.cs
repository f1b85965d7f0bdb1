/*
 * Holds the filter state and result list for a waiting-room view and runs the queries that fill
 * it. Setters raise PropertyChanged so a bound UI follows changes; some raise it only when the
 * value differs, others on every set. LoadData builds an Entity Framework ObjectQuery from each
 * filter that is set and loads the matching rows, untracked, into BindingList. AddVisit and
 * PatientLeaving write visits through their own CoreContext, and Reload refreshes one listed row
 * from the database. Reset restores the defaults: status Waiting, the current date and every other
 * filter cleared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Data.Entity.SqlServer;

namespace Talmevik.Core.Dal.Controllers
{
    public class WaitingRoomController : INotifyPropertyChanged
    {
        private WaitRoomBusiViewCore _selected;
        private Guid? _businessAddressGUID;
        private Guid? _providerGUID;
        private eWaitRoomStatus _status;
        private BindingList<WaitRoomBusiViewCore> _bindingList;
        private DateTime? _date;
        private string _patientSurName;
        private string _patientFirstName;
        DateTime? _arriveStart;
        DateTime? _arriveEnd;
        DateTime? _appStart;
        DateTime? _appEnd;

        private string _warning;
        private string _note;
        private string _fileNum;

        /// <summary>
        /// Selected's setter also raises HasSelected, so bindings on this flag update with the
        /// selection.
        /// </summary>
        public bool HasSelected
        {
            get { return _selected != null; }
        }



        public WaitRoomBusiViewCore Selected
        {
            get { return _selected; }
            set
            {
                // Assigning the value already held raises no notification.
                if (_selected != value)
                {
                    _selected = value;
                    Notify("Selected");
                    Notify("HasSelected");
                }
            }
        }

        public Guid? BusinessAddressGUID
        {
            get { return _businessAddressGUID; }
            set
            {
                if (_businessAddressGUID != value)
                {
                    _businessAddressGUID = value;
                    Notify("BusinessAddressGUID");
                }
            }
        }

        public Guid? ProviderGUID
        {
            get { return _providerGUID; }
            set
            {
                if (_providerGUID != value)
                {
                    _providerGUID = value;
                    Notify("ProviderGUID");
                }
            }
        }

        /// <summary>
        /// Providers and Locations are plain properties with no notification. LoadData uses them as
        /// membership filters, and null or empty means no filter.
        /// </summary>
        public List<Guid> Providers { get; set; }
        public List<Guid> Locations { get; set; }

        public eWaitRoomStatus Status
        {
            get { return _status; }
            // Unlike Date or Selected, this setter notifies even when the value is unchanged.
            set
            {
                _status = value;
                Notify("Status");
            }
        }

        #region Nested type: eWaitRoomStatus

        public enum eWaitRoomStatus
        {
            /// <summary>
            /// All adds no status condition in LoadData.
            /// </summary>
            All,
            Waiting,
            Consulting,
            Left
        }

        #endregion

        /// <summary>
        /// Created on first use and then kept. LoadData clears and refills this same instance, so a
        /// view bound to it keeps its source.
        /// </summary>
        public BindingList<WaitRoomBusiViewCore> BindingList
        {
            get
            {
                if (_bindingList == null)
                {
                    _bindingList = new BindingList<WaitRoomBusiViewCore>();
                }
                return _bindingList;
            }
        }

        public DateTime? Date
        {
            get { return _date; }
            set
            {
                if (_date != value)
                {
                    _date = value;
                    Notify("Date");
                }
            }
        }


        public string PatientSurName
        {
            get { return _patientSurName; }
            set
            {
                if (_patientSurName != value)
                {
                    _patientSurName = value;
                    Notify("PatientSurName");
                }
            }
        }


        public string PatientFirstName
        {
            get { return _patientFirstName; }
            set
            {
                _patientFirstName = value;
                Notify("PatientFirstName");
            }
        }

        public DateTime? ArriveStart
        {
            get { return _arriveStart; }
            set
            {
                _arriveStart = value;
                Notify("ArriveStart");
            }
        }

        public DateTime? ArriveEnd
        {
            get { return _arriveEnd; }
            set
            {
                _arriveEnd = value;
                Notify("ArriveEnd");
            }
        }

        public DateTime? AppStart
        {
            get { return _appStart; }
            set
            {
                _appStart = value;
                Notify("AppStart");
            }
        }

        public DateTime? AppEnd
        {
            get { return _appEnd; }
            set
            {
                _appEnd = value;
                Notify("AppEnd");
            }
        }

        public string Warning
        {
            get { return _warning;}
            set
            {
                _warning = value;
                Notify("Warning");
            }
        }

        public string Note
        {
            get { return _note; }
            set
            {
                _note = value;
                Notify("Note");
            }
        }

        public string FileNum
        {
            get { return _fileNum; }
            set
            {
                _fileNum = value;
                Notify("FileNum");
            }
        }

        /// <summary>
        /// The list order differs from the enum order, with Consulting before Waiting.
        /// </summary>
        public static List<KeyValuePair<eWaitRoomStatus, string>> GetStatusList()
        {
            return new List<KeyValuePair<eWaitRoomStatus, string>>{
                    new KeyValuePair<eWaitRoomStatus, string>(eWaitRoomStatus.All, "All"),
                    new KeyValuePair<eWaitRoomStatus, string>(eWaitRoomStatus.Consulting, "Consulting"),
                    new KeyValuePair<eWaitRoomStatus, string>(eWaitRoomStatus.Waiting, "Waiting"),
                    new KeyValuePair<eWaitRoomStatus, string>(eWaitRoomStatus.Left, "Left")};
        }


        public WaitingRoomController()
        {
            // Handlers cannot be attached yet, so the notifications Reset raises here reach no
            // one.
            Reset();
        }

        public void Reset()
        {
            Status = eWaitRoomStatus.Waiting;
            // The time part is kept, but LoadData compares only the calendar day, so it has no
            // effect on the filter.
            Date = DateTime.Now;
            Providers = null;
            Locations = null;
            ProviderGUID = null;
            BusinessAddressGUID = null;
            PatientFirstName = null;
            PatientSurName = null;
            ArriveStart = null;
            ArriveEnd = null;
            AppStart = null;
            AppEnd = null;
            FileNum = null;
            Warning = null;
            Note = null;
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        /// <summary>
        /// Public, so callers can raise a change notification for any property name.
        /// </summary>
        public void Notify(string prop)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }

        /// <summary>
        /// Saves at once in its own context. CreatedDate and TimeArrived each read the clock
        /// separately, so they can differ slightly.
        /// </summary>
        public void AddVisit(Guid patientGUID, Guid? providerGUID, string reason)
        {
            using (CoreContext cc = new CoreContext())
            {
                Visit visit = new Visit();
                visit.CreatedDate = DateTime.Now;
                visit.PatientGUID = patientGUID;
                visit.ProviderGUID = providerGUID;
                visit.Reason = reason;
                visit.TimeArrived = DateTime.Now;

                cc.AddToVisits(visit);
                cc.SaveChanges();
            }
        }

        public void LoadData()
        {
            // The selection is cleared before the list, so it never points at a removed row.
            Selected = null;
            BindingList.Clear();
            using (CommonContext context1 = new CommonContext())
            {
                // Each Where result is cast back to ObjectQuery so MergeOption can be set on the
                // final query.
                var query = context1.WaitRoomBusiViewCores as ObjectQuery<WaitRoomBusiViewCore>;

                if (_date.HasValue)
                {
                    // DateDiff runs in SQL and counts day boundaries, so 0 means the same calendar
                    // day; for example, a row created at 08:00 matches a filter date at 17:30 on
                    // that day.
                    query = query.Where(wr => SqlFunctions.DateDiff("Day", wr.CreatedDate, _date.Value) == 0) as ObjectQuery<WaitRoomBusiViewCore>;
                }

                // Guid.Empty is treated the same as no provider filter. The location filter below
                // does the same.
                if (_providerGUID.HasValue && _providerGUID.Value != System.Guid.Empty)
                {
                    query = query.Where(wr => wr.ProviderGUID == _providerGUID.Value) as ObjectQuery<WaitRoomBusiViewCore>;
                }

                if (_businessAddressGUID.HasValue && _businessAddressGUID.Value != System.Guid.Empty)
                {
                    query = query.Where(wr => wr.BusinessAddressGUID == _businessAddressGUID.Value) as ObjectQuery<WaitRoomBusiViewCore>;
                }

                if (Providers != null && Providers.Count > 0)
                {
                    // This stacks with the single-provider filter above, and a row must pass both.
                    // Rows with a null or empty provider are dropped.
                    query = query.Where(wr => wr.ProviderGUID != null && wr.ProviderGUID != System.Guid.Empty && Providers.Contains(wr.ProviderGUID.Value)) as ObjectQuery<WaitRoomBusiViewCore>;
                }

                if (Locations != null && Locations.Count > 0)
                {
                    query = query.Where(wr => wr.BusinessAddressGUID != null && Locations.Contains(wr.BusinessAddressGUID.Value)) as ObjectQuery<WaitRoomBusiViewCore>;
                }

                // All has no case here, so it leaves the status unfiltered.
                switch (_status)
                {
                    case eWaitRoomStatus.Waiting:
                        // Waiting means no consult start and not left; Consulting means started,
                        // not ended and not left. A row whose consult has ended but has no
                        // TimeLeft matches none of the three cases and shows only under All.
                        query = query.Where(wr => (wr.ConsultStart == null) && (wr.TimeLeft == null)) as ObjectQuery<WaitRoomBusiViewCore>;
                        break;
                    case eWaitRoomStatus.Consulting:
                        query = query.Where(wr => (wr.ConsultStart != null && wr.ConsultEnd == null) && (wr.TimeLeft == null)) as ObjectQuery<WaitRoomBusiViewCore>;
                        break;
                    case eWaitRoomStatus.Left:
                        query = query.Where(wr => wr.TimeLeft != null) as ObjectQuery<WaitRoomBusiViewCore>;
                        break;
                }

                if (!string.IsNullOrEmpty(PatientSurName))
                {
                    // The surname, first-name, warning and note filters are prefix matches. The
                    // file number filter further down matches any substring.
                    query = query.Where(wr => wr.SurName != null && wr.SurName.StartsWith(_patientSurName)) as ObjectQuery<WaitRoomBusiViewCore>;
                }

                if (!string.IsNullOrEmpty(PatientFirstName))
                {
                    query = query.Where(wr => wr.FirstName != null && wr.FirstName.StartsWith(PatientFirstName)) as ObjectQuery<WaitRoomBusiViewCore>;
                }

                if (!string.IsNullOrEmpty(FileNum))
                {
                    query = query.Where(wr => wr.FileNum !=null && wr.FileNum.Contains(FileNum)) as ObjectQuery<WaitRoomBusiViewCore>;
                }

                if (! string.IsNullOrEmpty(Warning))
                {
                    query = query.Where(wr => wr.Warning != null && wr.Warning.StartsWith(Warning)) as ObjectQuery<WaitRoomBusiViewCore>;
                }

                if (!string.IsNullOrEmpty(Note))
                {
                    query = query.Where(wr => wr.Note != null && wr.Note.StartsWith(Note)) as ObjectQuery<WaitRoomBusiViewCore>;
                }

                if (ArriveStart != null)
                {
                    // Only hour and minute are compared, with both ends inclusive. With
                    // ArriveStart 09:30, arrivals at 09:30, 09:45 and 10:05 pass, while 09:29 and
                    // 08:50 fail. A range that crosses midnight, such as 22:00 to 02:00, matches
                    // nothing, because each end is applied separately.
                    query = query.Where(wr => (wr.TimeArrived.Hour == ArriveStart.Value.Hour && wr.TimeArrived.Minute >= ArriveStart.Value.Minute) || wr.TimeArrived.Hour > ArriveStart.Value.Hour) as ObjectQuery<WaitRoomBusiViewCore>;
                }


                if (ArriveEnd != null)
                {
                    query = query.Where(wr => (wr.TimeArrived.Hour == ArriveEnd.Value.Hour && wr.TimeArrived.Minute <= ArriveEnd.Value.Minute) || wr.TimeArrived.Hour < ArriveEnd.Value.Hour) as ObjectQuery<WaitRoomBusiViewCore>;
                }

                if (AppStart != null)
                {
                    // Rows without an appointment time are dropped whenever either appointment
                    // bound is set.
                    query = query.Where(wr =>
                        wr.ApptTime != null && ((wr.ApptTime.Value.Hour == AppStart.Value.Hour && wr.ApptTime.Value.Minute >= AppStart.Value.Minute) ||
                        wr.ApptTime.Value.Hour > AppStart.Value.Hour)) as ObjectQuery<WaitRoomBusiViewCore>;
                }


                if (AppEnd != null)
                {
                    query = query.Where(wr =>
                        wr.ApptTime != null && ((wr.ApptTime.Value.Hour == AppEnd.Value.Hour && wr.ApptTime.Value.Minute <= AppEnd.Value.Minute) ||
                        wr.ApptTime.Value.Hour < AppEnd.Value.Hour)) as ObjectQuery<WaitRoomBusiViewCore>;
                }

                // The rows are not tracked by this context, which is disposed after the loop. This
                // lets Reload attach a row to a fresh context.
                query.MergeOption = MergeOption.NoTracking;
                // ToList runs the query once while the context is still open.
                foreach (WaitRoomBusiViewCore vs in query.ToList())
                {
                    BindingList.Add(vs);
                }
            }
        }

        public void Reload(WaitRoomBusiViewCore vs)
        {
            using (CommonContext context1 = new CommonContext())
            {
                // Attaches the given row to a new context, then overwrites its properties with the
                // database values. The instance already in BindingList is therefore updated in
                // place.
                context1.AttachTo("WaitRoomBusiViewCores", vs);
                context1.Refresh(System.Data.Entity.Core.Objects.RefreshMode.StoreWins, vs);
            }
        }

        public List<KeyValuePair<Guid?, string>> GetBusinessAddresses()
        {
            List<KeyValuePair<Guid?, string>> list = new List<KeyValuePair<Guid?, string>>();
            // The null "All" entry maps to a null BusinessAddressGUID, which LoadData treats as no
            // location filter.
            list.Add(new KeyValuePair<Guid?, string>(null, "All"));
            foreach (BusinessAddress ba in CoreCommon.Instance.BusinessAddressList)
            {
                // Labels take the form "BusinessName-Branch".
                list.Add(new KeyValuePair<Guid?, string>(ba.GUID, string.Format("{0}-{1}", ba.BusinessName, ba.Branch)));
            }
            return list;
        }

        public void PatientLeaving(WaitRoomBusiViewCore wr)
        {
            using (CoreContext cc = new CoreContext())
            {
                // A stub with only the key is attached, and TimeLeft is set after attaching. As a
                // result, only that column is marked modified and saved, and the visit's other
                // columns are not overwritten. Rows already listed keep their old values until
                // Reload or LoadData.
                Visit v = new Visit { VisitGUID = wr.VisitGUID };
                cc.AttachTo("Visits", v);
                v.TimeLeft = DateTime.Now;
                cc.SaveChanges();
            }
        }
    }
}
