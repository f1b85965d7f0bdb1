/*
 * Defines the Entity Framework entity for a schedule row: scalar columns with change-tracked
 * setters, relationship properties to its details, its sub-schedules, its parent schedule and a
 * staff member, plus the ISchedule and ITimeSlot logic built on them. Schedules form a tree
 * through ParentGUID and the SubSchedules/Parent relationship, and each one owns a set of
 * per-weekday detail rows in Details. Validation, adding and removing details, and the weekday
 * lookups all read and change that Details collection, so they reflect whatever the relationship
 * currently holds. The time-slot members compare FromDate and ToDate as whole dates. A missing
 * ToDate is treated as an end at DateTime.MaxValue.
 */
namespace Talmevik.Core.Dal {
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using AppointmentCore;
    
    
    /// <summary>
    /// There are no comments for Talmevik.Core.Model.AppointmentSchedule in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="AppointmentSchedule")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class AppointmentSchedule : EntityObject, AppointmentCore.ISchedule, AppointmentCore.ITimeSlot {
        #region Factory Method
        
        /// <summary>
        /// Create a new AppointmentSchedule object.
        /// </summary>
        /// <param name="scheduleGUID">Initial value of the ScheduleGUID property.</param>
        /// <param name="scheduleType">Initial value of the ScheduleType property.</param>
        /// <param name="fromDate">Initial value of the FromDate property.</param>
        /// <param name="createdDate">Initial value of the CreatedDate property.</param>
        public static AppointmentSchedule CreateAppointmentSchedule(global::System.Guid scheduleGUID, byte scheduleType, global::System.DateTime fromDate, global::System.DateTime createdDate) {
            AppointmentSchedule appointmentSchedule = new AppointmentSchedule();
            appointmentSchedule.ScheduleGUID = scheduleGUID;
            appointmentSchedule.ScheduleType = scheduleType;
            appointmentSchedule.FromDate = fromDate;
            // The constructor has already stamped CreatedDate with the current time, and this
            // assignment replaces it with the caller's value. Every nullable column and every
            // relationship stays unset.
            appointmentSchedule.CreatedDate = createdDate;
            return appointmentSchedule;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// There are no comments for ScheduleGUID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ScheduleGUID {
            get {
                return _ScheduleGUID;
            }
            set {
                // This is the only setter that skips the change notifications when the value is
                // unchanged. Every other property reports a change on each assignment, even when
                // the value is the same.
                if (_ScheduleGUID != value) {
                    ReportPropertyChanging("ScheduleGUID");
                    _ScheduleGUID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ScheduleGUID");
                }
            }
        }
        private global::System.Guid _ScheduleGUID;
    
        /// <summary>
        /// There are no comments for ScheduleType in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte ScheduleType {
            get {
                return _ScheduleType;
            }
            set {
                // The Changing and Changed calls surround the assignment so the change tracker can
                // record the old value before it is replaced.
                ReportPropertyChanging("ScheduleType");
                _ScheduleType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ScheduleType");
            }
        }
        private byte _ScheduleType;
    
        /// <summary>
        /// There are no comments for DoctorGUID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> DoctorGUID {
            get {
                return _DoctorGUID;
            }
            set {
                ReportPropertyChanging("DoctorGUID");
                _DoctorGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DoctorGUID");
            }
        }
        private Nullable<global::System.Guid> _DoctorGUID;
    
        /// <summary>
        /// There are no comments for FromDate in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime FromDate {
            get {
                return _FromDate;
            }
            set {
                ReportPropertyChanging("FromDate");
                _FromDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FromDate");
            }
        }
        private global::System.DateTime _FromDate;
    
        /// <summary>
        /// There are no comments for ToDate in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ToDate {
            get {
                return _ToDate;
            }
            set {
                ReportPropertyChanging("ToDate");
                _ToDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ToDate");
            }
        }
        /// <summary>
        /// Null means the schedule has no end. End then reports DateTime.MaxValue, and Validate's
        /// FromDate &gt; ToDate test is false, so it passes.
        /// </summary>
        private Nullable<global::System.DateTime> _ToDate;
    
        /// <summary>
        /// There are no comments for ParentGUID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> ParentGUID {
            get {
                return _ParentGUID;
            }
            set {
                ReportPropertyChanging("ParentGUID");
                _ParentGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ParentGUID");
            }
        }
        /// <summary>
        /// IsMainSchedule reads only this scalar, not the Parent relationship. AddSubSchedule
        /// writes it before linking a child.
        /// </summary>
        private Nullable<global::System.Guid> _ParentGUID;
    
        /// <summary>
        /// There are no comments for Note in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Note {
            get {
                return _Note;
            }
            set {
                ReportPropertyChanging("Note");
                // The second argument marks the column as nullable, so null is stored as is and
                // not rejected.
                _Note = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Note");
            }
        }
        private string _Note;
    
        /// <summary>
        /// There are no comments for CreatedDate in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime CreatedDate {
            get {
                return _CreatedDate;
            }
            set {
                ReportPropertyChanging("CreatedDate");
                _CreatedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedDate");
            }
        }
        private global::System.DateTime _CreatedDate;
    
        /// <summary>
        /// There are no comments for UpdatedDate in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UpdatedDate {
            get {
                return _UpdatedDate;
            }
            set {
                ReportPropertyChanging("UpdatedDate");
                _UpdatedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedDate");
            }
        }
        private Nullable<global::System.DateTime> _UpdatedDate;
    
        /// <summary>
        /// There are no comments for DeletedDate in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DeletedDate {
            get {
                return _DeletedDate;
            }
            set {
                ReportPropertyChanging("DeletedDate");
                _DeletedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DeletedDate");
            }
        }
        /// <summary>
        /// A value here hides the schedule from its parent's SubScheduleList. The row stays in
        /// SubSchedules.
        /// </summary>
        private Nullable<global::System.DateTime> _DeletedDate;
    
        /// <summary>
        /// There are no comments for CreatedGUID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> CreatedGUID {
            get {
                return _CreatedGUID;
            }
            set {
                ReportPropertyChanging("CreatedGUID");
                _CreatedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedGUID");
            }
        }
        private Nullable<global::System.Guid> _CreatedGUID;
    
        /// <summary>
        /// There are no comments for UpdatedGUID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> UpdatedGUID {
            get {
                return _UpdatedGUID;
            }
            set {
                ReportPropertyChanging("UpdatedGUID");
                _UpdatedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedGUID");
            }
        }
        private Nullable<global::System.Guid> _UpdatedGUID;
    
        /// <summary>
        /// There are no comments for DeletedGUID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> DeletedGUID {
            get {
                return _DeletedGUID;
            }
            set {
                ReportPropertyChanging("DeletedGUID");
                _DeletedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DeletedGUID");
            }
        }
        private Nullable<global::System.Guid> _DeletedGUID;
        #endregion

        #region Navigation Properties
        /// <summary>
        /// There are no comments for AppointmentScheduleDetail in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Talmevik.Core.Model", "AppointmentScheduleAppointmentScheduleDetail", "AppointmentScheduleDetail")]
        public EntityCollection<AppointmentScheduleDetail> Details
        {
            get
            {
                // The collection belongs to the relationship manager. Adding or removing through
                // it changes the tracked relationship, and ValidateAbsentDetail,
                // ValidateWorkingDetail and GetScheduleByDayOfWeek all read it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AppointmentScheduleDetail>("Talmevik.Core.Model.AppointmentScheduleAppointmentScheduleDetail", "AppointmentScheduleDetail");
            }
            set
            {
                // A null value is ignored, so the existing collection can never be cleared by
                // setting it to null.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AppointmentScheduleDetail>("Talmevik.Core.Model.AppointmentScheduleAppointmentScheduleDetail", "AppointmentScheduleDetail", value);
                }
            }
        }
    
        /// <summary>
        /// There are no comments for AppointmentSchedule in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Talmevik.Core.Model", "AppointmentScheduleAppointmentSchedule", "SubSchedule")]
        public EntityCollection<AppointmentSchedule> SubSchedules
        {
            get
            {
                // This is the raw relationship, so it still includes sub-schedules whose
                // DeletedDate is set.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AppointmentSchedule>("Talmevik.Core.Model.AppointmentScheduleAppointmentSchedule", "SubSchedule");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AppointmentSchedule>("Talmevik.Core.Model.AppointmentScheduleAppointmentSchedule", "SubSchedule", value);
                }
            }
        }
    
        /// <summary>
        /// There are no comments for AppointmentSchedule in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Talmevik.Core.Model", "AppointmentScheduleAppointmentSchedule", "AppointmentSchedule")]
        public AppointmentSchedule Parent
        {
            get
            {
                // This resolves through the same self-relationship as SubSchedules, from the
                // child's side. It is kept apart from the ParentGUID scalar.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AppointmentSchedule>("Talmevik.Core.Model.AppointmentScheduleAppointmentSchedule", "AppointmentSchedule").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AppointmentSchedule>("Talmevik.Core.Model.AppointmentScheduleAppointmentSchedule", "AppointmentSchedule").Value = value;
            }
        }
    
        /// <summary>
        /// There are no comments for AppointmentSchedule in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<AppointmentSchedule> ParentReference
        {
            get
            {
                // The EntityReference lets callers work with the parent link itself, for example
                // to load it or inspect it, instead of only the related object.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AppointmentSchedule>("Talmevik.Core.Model.AppointmentScheduleAppointmentSchedule", "AppointmentSchedule");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<AppointmentSchedule>("Talmevik.Core.Model.AppointmentScheduleAppointmentSchedule", "AppointmentSchedule", value);
                }
            }
        }
    
        /// <summary>
        /// There are no comments for Staff in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Talmevik.Core.Model", "StaffAppointmentSchedule", "Staff")]
        public Staff Doctor
        {
            get
            {
                // This follows the staff relationship. DoctorGUID is a separate scalar that this
                // getter does not read.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Staff>("Talmevik.Core.Model.StaffAppointmentSchedule", "Staff").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Staff>("Talmevik.Core.Model.StaffAppointmentSchedule", "Staff").Value = value;
            }
        }
    
        /// <summary>
        /// There are no comments for Staff in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Staff> DoctorReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Staff>("Talmevik.Core.Model.StaffAppointmentSchedule", "Staff");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Staff>("Talmevik.Core.Model.StaffAppointmentSchedule", "Staff", value);
                }
            }
        }
        #endregion

        #region ISchedule Members
        public AppointmentSchedule()
        {
            // Every new instance, including one built by the factory, starts with the current
            // local time as CreatedDate.
            CreatedDate = DateTime.Now;
        }
        
        public List<ISchedule> ScheduleDetailList
        {
            get
            {
                // No deletion filter is applied here, unlike SubScheduleList. Details that do not
                // implement ISchedule are dropped by OfType.
                return Details.OfType<ISchedule>().ToList();
            }
        }

        public List<ISchedule> SubScheduleList
        {
            get
            {
                // Soft-deleted sub-schedules (those with DeletedDate set) are left out. The result
                // is a new list, so adding to it does not change SubSchedules.
                return SubSchedules.Where(s => !s.DeletedDate.HasValue).OfType<ISchedule>().ToList();
            }
        }

        public eScheduleType eScheduleType
        {
            get
            {
                // The byte is cast without a range check, so a stored value outside the enum
                // passes through as an unnamed enum value.
                return (eScheduleType)ScheduleType;
            }
        }

        public bool IsMainSchedule
        {
            get
            {
                // True whenever no parent key is stored, even if the Parent relationship is
                // loaded.
                return ParentGUID == null;
            }
        }

        public void Validate()
        {
            #region Validate Main Schedule
            // Any exception thrown in this block is rethrown as a plain Exception whose message is
            // prefixed with the schedule kind. The original exception type and stack trace are not
            // kept.
            try
            {
                // With ToDate null the lifted comparison is false, so open-ended schedules pass
                // this check.
                if (FromDate > ToDate)
                {
                    throw new Exception("FromDate can not be greater than ToDate.");
                }

                // Every type other than Absent goes through the working checks, and it is also
                // labelled "working" in the message.
                if (eScheduleType == eScheduleType.Absent)
                {
                    ValidateAbsentDetail();
                }
                else
                {
                    ValidateWorkingDetail();
                }
            }
            catch (Exception ex)
            {
                // For example, an absent overlap on Monday becomes "Schedule absent. Found
                // conflict absent time on Monday."
                throw new Exception(string.Format("Schedule {0}. ", eScheduleType == eScheduleType.Absent ? "absent" : "working") + ex.Message);
            }
            #endregion
        }

        private void ValidateAbsentDetail()
        {
            // Each detail is compared against every detail, itself included. A detail always
            // matches itself, so a count above one means at least one other detail overlaps it.
            foreach (AppointmentScheduleDetail det in Details)
            {
                int detFrom = det.FromTime.ToMinuteInDay();
                // Overnight spans count the day change in minutes: from 22:00 to 02:00 the next
                // day gives detFrom 1320 and detTo 120 + 1 * 1440 = 1560.
                int detTo = det.ToTime.ToMinuteInDay() + (det.ToTime.Date - det.FromTime.Date).Days * 24 * 60;

                // Bounds are inclusive, so touching spans count as a conflict. For example,
                // 09:00–10:00 gives 540..600, and a second 10:00–11:00 detail has iFrom 600, which
                // lies within 540..600, so both are reported. Only details with the same DayOfWeek
                // byte are compared.
                var list = Details.Select(d => new
                                                   {
                                                       d,
                                                       iFrom = d.FromTime.ToMinuteInDay(),
                                                   })
                                 .Select(a => new
                                                  {
                                                      a.d,
                                                      a.iFrom,
                                                      iTo = a.d.ToTime.ToMinuteInDay() + (a.d.ToTime.Date - a.d.FromTime.Date).Days * 24 * 60,
                                                  })
                                 .Where(a => a.d.DayOfWeek == det.DayOfWeek &&
                                             ((a.iFrom >= detFrom && a.iFrom <= detTo)
                                               || (a.iTo >= detFrom && a.iTo <= detTo)
                                               || (detFrom >= a.iFrom && detFrom <= a.iTo)))
                                 .Select(a => a.d);

                // The first conflicting weekday found stops validation. Later conflicts are not
                // reported.
                if (list.Count() > 1)
                {
                    throw new Exception(string.Format("Found conflict absent time on {0}.", ((DayOfWeek)det.DayOfWeek).ToString()));
                }
            }
        }

        private void ValidateWorkingDetail()
        {
            // A detail is flagged when its start in minutes is not before its end after the day
            // offset is added. Equal times are flagged too: 08:00 to 08:00 on the same date gives
            // 480 >= 480.
            var list = Details.Select(det => new
                                                 {
                                                     det,
                                                     iFrom = det.FromTime.ToMinuteInDay(),
                                                 })
                              .Select(a => new
                                               {
                                                   a.det,
                                                   a.iFrom,
                                                   iTo = a.det.ToTime.ToMinuteInDay() + (a.det.ToTime.Date - a.det.FromTime.Date).Days * 24 * 60,
                                               })
                              .Where(a => a.iFrom >= a.iTo)
                              .Select(a => a.det);

            // The query is deferred, so it runs once here and again in the loop below.
            if (list.ToList().Count > 0)
            {
                string errMsg = string.Format("Schedule details on ");

                // Weekday numbers map to DayOfWeek names (0 is Sunday). For example, bad Monday
                // and Friday details give "Schedule details on Monday,Friday. From time can not be
                // greater than To time."
                foreach (AppointmentScheduleDetail det in list)
                {
                    errMsg += ((DayOfWeek)det.DayOfWeek).ToString() + ",";
                }

                // This drops the trailing comma added after the last day name. The list is
                // non-empty here, so at least one comma exists.
                errMsg = errMsg.Substring(0, errMsg.Length - 1);
                errMsg += ". From time can not be greater than To time.";

                throw new Exception(errMsg);
            }
        }

        public void AddSubSchedule(ISchedule subSchedule)
        {
            // Implementations other than AppointmentSchedule are ignored silently, with no error.
            if (subSchedule is AppointmentSchedule)
            {
                AppointmentSchedule s = subSchedule as AppointmentSchedule;

                // The child's key is set to this schedule's key before it is linked, so
                // IsMainSchedule turns false for it.
                if (s.ParentGUID != ScheduleGUID)
                {
                    s.ParentGUID = ScheduleGUID;
                }

                // Adding to the relationship collection also sets the child's Parent side of the
                // same relationship.
                SubSchedules.Add(s);
            }
        }

        public void RemoveSubSchedule(ISchedule subSchedule)
        {
            // Only an instance already in SubSchedules is removed. Anything else is a no-op.
            // ParentGUID on the removed child is not cleared here.
            if (SubSchedules.Contains(subSchedule))
            {
                if (subSchedule is AppointmentSchedule)
                {
                    SubSchedules.Remove(subSchedule as AppointmentSchedule);
                }
            }
        }

        public void AddScheduleDetails(DayOfWeek dayOfWeek, DateTime fromTime, DateTime toTime, byte interval)
        {
            // Only working schedules are limited to one detail per weekday. Absent schedules may
            // hold several per day, and ValidateAbsentDetail checks those for overlap later.
            if (eScheduleType == eScheduleType.Working)
            {
                if (GetScheduleByDayOfWeek(dayOfWeek) != null)
                {
                    throw new Exception(string.Format("Schedule details for {0} is already exist", dayOfWeek.ToString()));
                }
            }

            // No check is made that fromTime is before toTime. Validate reports that case later
            // for working schedules.
            AppointmentScheduleDetail det = new AppointmentScheduleDetail();

            det.DayOfWeek = Convert.ToByte(dayOfWeek);
            det.FromTime = fromTime;
            det.ToTime = toTime;
            det.AppointmentInterval = interval;
            // The detail is linked through its own Schedule relationship and not through
            // Details.Add.
            det.Schedule = this;
        }

        public AppointmentScheduleDetail NewScheduleDetail()
        {
            // For working schedules this fills the first weekday that has no detail yet, in enum
            // order from Sunday to Saturday, with today 08:00–16:00 and a 15-minute interval.
            if (eScheduleType == eScheduleType.Working)
            {
                // If all seven days already have a detail, the loop ends without returning and the
                // method throws below.
                foreach (var dayOfWeek in Enum.GetValues(typeof(DayOfWeek)))
                {
                    if (GetScheduleByDayOfWeek((DayOfWeek)dayOfWeek) == null)
                    {
                        AppointmentScheduleDetail det = new AppointmentScheduleDetail();

                        det.DayOfWeek = Convert.ToByte(dayOfWeek);
                        DateTime tmpTime = DateTime.Now.Date;
                        det.FromTime = tmpTime.AddHours(8);
                        det.ToTime = tmpTime.AddHours(16);
                        det.AppointmentInterval = 15;
                        Details.Add(det);

                        return det;
                    }
                }
            }
            else
            {
                // Absent schedules always get a new Monday 08:00–09:00 detail with no duplicate
                // check. AppointmentInterval is left unset.
                AppointmentScheduleDetail det = new AppointmentScheduleDetail();

                det.DayOfWeek = Convert.ToByte(DayOfWeek.Monday);
                DateTime tmpTime = DateTime.Now.Date;
                det.FromTime = tmpTime.AddHours(8);
                det.ToTime = tmpTime.AddHours(9);
                Details.Add(det);

                return det;
            }
            // Only reached when a working schedule already covers every weekday.
            throw new Exception("Error when add new schedule details");
        }

        public AppointmentScheduleDetail GetScheduleByDayOfWeek(DayOfWeek dayOfWeek)
        {
            AppointmentScheduleDetail res = null;

            // The enum is converted to its numeric value, 0 for Sunday through 6 for Saturday, to
            // match the stored byte.
            List<AppointmentScheduleDetail> lst = Details.Where(d => d.DayOfWeek == Convert.ToByte(dayOfWeek)).ToList();

            if (lst.Count > 0)
            {
                // If there are several matches, which only absent schedules allow, the first in
                // collection order is returned. Null is returned when there are none.
                res = lst[0];
            }

            return res;
        }

        public void DeleteScheduleDetail(DayOfWeek dayOfWeek)
        {
            // Only the first detail for the day is removed. Other absent details on the same
            // weekday stay.
            AppointmentScheduleDetail det = GetScheduleByDayOfWeek(dayOfWeek);

            if (det != null)
            {
                Details.Remove(det);
            }
        } 
        #endregion

        #region ITimeSlot Members

        public DateTime Start
        {
            get
            {
                return this.FromDate;
            }
            set
            {
                this.FromDate = value;
            }
        }

        public DateTime End
        {
            get
            {
                // An open-ended schedule reports DateTime.MaxValue, so Contain and Intersect treat
                // it as reaching indefinitely far.
                return ToDate == null ? DateTime.MaxValue : ToDate.Value;
            }
            set
            {
                // Setting End always stores a value, so after any set ToDate is no longer null.
                this.ToDate = value;
            }
        }

        public int Duration
        {
            get
            {
                // The result is whole days, truncated. For example, 1st 08:00 to 3rd 07:00 is 1
                // day 23 hours, which gives 1. An open-ended schedule yields the day count up to
                // DateTime.MaxValue.
                return (End - Start).Days;
            }
        }

        public bool Contain(ITimeSlot slot)
        {
            // Times of day are dropped, so containment is judged by calendar dates only, with both
            // ends inclusive.
            DateTime start = this.Start.Date;
            DateTime end = this.End.Date;

            DateTime slotStart = slot.Start.Date;
            DateTime slotEnd = slot.End.Date;

            return start <= slotStart && end >= slotEnd;
        }

        public bool Intersect(ITimeSlot slot)
        {
            //first check contain both side
            if (this.Contain(slot) || slot.Contain(this))
            {
                // If either slot contains the other, even with the same dates, they are treated as
                // intersecting.
                return true;
            }

            DateTime start = this.Start.Date;
            DateTime end = this.End.Date;

            DateTime slotStart = slot.Start.Date;
            DateTime slotEnd = slot.End.Date;

            // Strict comparisons mean slots that share only a boundary date do not intersect. For
            // example, days 1–5 and 5–9 give 5 > 5 false in the first test and 1 > 5 false in the
            // second, so the result is false.
            return (start < slotStart && end > slotStart) || (start > slotStart && start < slotEnd);
        }
        #endregion
    }
}
