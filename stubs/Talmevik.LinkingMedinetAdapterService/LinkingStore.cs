// Stands in for the far side of Talmevik.LinkingMedinetAdapterService: the linked practice system
// (Pracnet), which can't be had here. One in-memory store holds its records by kind and key; a record
// kept again under the same key replaces the earlier one.
using System;
using System.Collections.Generic;
using System.Linq;
using Talmevik.LinkingMedinetAdapterContracts.DataContracts;

namespace Talmevik.LinkingMedinetAdapterService
{
    public static class LinkingStore
    {
        private static readonly Dictionary<string, Dictionary<object, object>> _kinds = new Dictionary<string, Dictionary<object, object>>();

        public static void Keep(string kind, object key, object record)
        {
            lock (_kinds)
            {
                Dictionary<object, object> records;
                if (!_kinds.TryGetValue(kind, out records))
                {
                    _kinds[kind] = records = new Dictionary<object, object>();
                }
                records[key] = record;
            }
        }

        public static IList<T> Records<T>(string kind)
        {
            lock (_kinds)
            {
                Dictionary<object, object> records;
                return _kinds.TryGetValue(kind, out records) ? records.Values.Cast<T>().ToList() : new List<T>();
            }
        }
    }

    /// <summary>
    /// A waiting-room row of the linked system (kind "WaitingRoom", key ServiceGuid), seen by the
    /// doctor whose contact GUID it carries.
    /// </summary>
    public class LinkingWaitingRoomView : ILinkingWaitingRoomView
    {
        public Guid? DoctorContactGuid { get; set; }
        public Guid ServiceGuid { get; set; }
        public int? Flag { get; set; }
        public DateTime? ApptTime { get; set; }
        public DateTime? ConsultStart { get; set; }
        public DateTime? ConsultEnd { get; set; }
        public DateTime? PrevousConsultDate { get; set; }
        public string Reason { get; set; }
        public string Surname { get; set; }
        public string Firstname { get; set; }
        public string FileNum { get; set; }
        public string MinorFileNum { get; set; }
        public string Warning { get; set; }
        public DateTime? DOB { get; set; }
        public int? InvoiceNum { get; set; }
        public int? UR_NO { get; set; }
        public string DoctorName { get; set; }
        public string ScheduleName { get; set; }
        public DateTime? TimeArrived { get; set; }
        public string WRUser { get; set; }
        public string ApptTable { get; set; }
        public bool? MedicalRemoved { get; set; }
        public string BusinessName { get; set; }
        public Guid? MedinetPatientGUID { get; set; }
    }

    /// <summary>
    /// A Medicare item of the linked system (kind "MedicareItem", key ItemNum).
    /// </summary>
    public class LinkingMedicareItemView : ILinkingMedicareItemView
    {
        public string ItemNum { get; set; }
        public string Description { get; set; }
    }
}
