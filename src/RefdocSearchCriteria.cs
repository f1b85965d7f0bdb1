/*
 * Holds the referring doctor search values a UI form fills in. The text fields start as empty
 * strings. GroupId and the created-date range start null, so no value is chosen. Archived starts
 * false. The class does not implement INotifyPropertyChanged, so bound controls get no change
 * events from it.
 */
using System;

namespace Talmevik.Core.Dal
{
    /// <summary>
    /// This dataclass used to data binding with UI
    /// </summary>
    public class RefdocSearchCriteria
    {
        public string SurName { get; set; }
        public string FirstName { get; set; }
        public string Provider { get; set; }
        /// <summary>
        /// Nullable so no group can be chosen; DoctorGroup defines ids one to five.
        /// </summary>
        public int? GroupId { get; set; }
        public string Speciality { get; set; }
        public string IHI { get; set; }
        public string Note { get; set; }
        public string Address1 { get; set; }
        public string Suburb { get; set; }
        public string Postcode { get; set; }
        public string State { get; set; }
        public DateTime? CreatedFrom { get; set; }
        public DateTime? CreatedTo { get; set; }
        /// <summary>
        /// Nullable, so it can be left unset, but the constructor starts it at false rather than
        /// null.
        /// </summary>
        public bool? Archived { get; set; }

        public RefdocSearchCriteria()
        {
            this.SurName = string.Empty;
            this.FirstName = string.Empty;
            this.Provider = string.Empty;
            this.GroupId = null;
            this.Speciality = string.Empty;
            this.IHI = string.Empty;
            this.Note = string.Empty;
            this.Address1 = string.Empty;
            this.Suburb = string.Empty;
            this.Postcode = string.Empty;
            this.State = string.Empty;
            this.CreatedFrom = null;
            this.CreatedTo = null;
            this.Archived = false;
        }
    }
}
