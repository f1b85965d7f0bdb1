/*
 * Holds the staff search values a UI form fills in. It starts with StaffType set to All, the text
 * fields empty, GroupId and the dates null, and Archived false. It raises no change events.
 */
using System;

namespace Talmevik.Core.Dal
{
    /// <summary>
    /// This dataclass used to data binding with UI
    /// </summary>
    public class StaffSearchCriteria
    {
        public eStaffType StaffType { get; set; }
        public string SurName { get; set; }
        public string FirstName { get; set; }
        public string Provider { get; set; }
        /// <summary>
        /// Nullable so a search can leave the group unset; the constructor starts it null.
        /// </summary>
        public int? GroupId { get; set; }
        public string Speciality { get; set; }
        public string IHI { get; set; }
        public DateTime? CreatedFrom { get; set; }
        public DateTime? CreatedTo { get; set; }
        public bool? Archived { get; set; }

        public StaffSearchCriteria()
        {
            this.StaffType = eStaffType.All;
            this.SurName = string.Empty;
            this.FirstName = string.Empty;
            this.Provider = string.Empty;
            this.GroupId = null;
            this.Speciality = string.Empty;
            this.IHI = string.Empty;
            this.CreatedFrom = null;
            this.CreatedTo = null;
            this.Archived = false;
        }
    }
}
