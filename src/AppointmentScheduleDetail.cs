/*
 * Maps a schedule-detail row to an Entity Framework entity and lets it act as a time block on an
 * owner's planner through IAppointment, ITimeSlot and ILocation. Each mapped setter reports the
 * change to the context's change tracker. The FromTime, ToTime and DayOfWeek setters run a check
 * first, but only while the entity is attached. Start and End are views over FromTime and ToTime,
 * so Duration, the overlap tests and SuiteToOwner all read and write through those checked
 * setters. The Owner setter moves the detail between owners, and SuiteToOwner snaps it to that
 * owner's slot length and working hours. AppointmentType and BusinessName are cached lazily and
 * cleared when AppTypeID, AppointmentInterval or ProviderGUID change.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using AppointmentCore;
using System.Drawing;
using Talmevik.Core.Dal.DTO;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
namespace Talmevik.Core.Dal
{
    /// <summary>
    /// There are no comments for Talmevik.Core.Model.AppointmentScheduleDetail in the schema.
    /// </summary>
    [global::System.Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="AppointmentScheduleDetail")]
    public class AppointmentScheduleDetail : EntityObject, IAppointment, ICloneable, ITimeSlot, ILocation
    {
        #region Primitive Properties
        
        /// <summary>
        /// There are no comments for ScheduleDetailGUID in the schema.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid ScheduleDetailGUID
        {
            get
            {
                return _ScheduleDetailGUID;
            }
            set
            {
                // Assigning the same key again skips both reports, so the change tracker sees no
                // edit. A new value is reported before and after the field is written.
                if (_ScheduleDetailGUID != value)
                {
                    ReportPropertyChanging("ScheduleDetailGUID");
                    _ScheduleDetailGUID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ScheduleDetailGUID");
                }
            }
        }
        private global::System.Guid _ScheduleDetailGUID;
    
        /// <summary>
        /// There are no comments for ScheduleGUID in the schema.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid ScheduleGUID
        {
            get
            {
                return _ScheduleGUID;
            }
            set
            {
                // Unlike the key, this setter has no equality check, so every assignment is
                // reported even when the value is unchanged.
                ReportPropertyChanging("ScheduleGUID");
                _ScheduleGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ScheduleGUID");
            }
        }
        private global::System.Guid _ScheduleGUID;
    
        /// <summary>
        /// There are no comments for FromTime in the schema.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime FromTime
        {
            get
            {
                return _FromTime;
            }
            set
            {
                // The check runs before ReportPropertyChanging, so a rejected value throws before
                // either the tracker or the field is touched.
                OnFromTimeChanging(value);
                ReportPropertyChanging("FromTime");
                _FromTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FromTime");
            }
        }
        private global::System.DateTime _FromTime;
        /// <summary>
        /// Rejects a start whose minute of the day is not before the current end's. Example: with
        /// ToTime at 10:00 (minute 600), setting 10:00 gives 600 &gt;= 600 and throws, while 09:59
        /// (599) passes. Only the minute of the day is compared, not the date.
        /// </summary>
        private void OnFromTimeChanging(global::System.DateTime value)
        {
            // A newly constructed entity is Detached, so the factory method and object
            // initializers can set FromTime before ToTime without tripping this check.
            if (this.EntityState == EntityState.Detached)
                return;

            var newMinute = value.ToMinuteInDay();
            // The end is read with the true flag of ToMinuteInDay, matching how OnToTimeChanging
            // and AppEndMinute measure an end.
            var currentMinnute = this.ToTime.ToMinuteInDay(true);

            if (newMinute >= currentMinnute)
                throw new Exception("FromTime can not be greater than or equal ToTime");
        }
        
        /// <summary>
        /// There are no comments for ToTime in the schema.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime ToTime
        {
            get
            {
                return _ToTime;
            }
            set
            {
                // This follows the same order as FromTime: the check can throw before anything is
                // reported or stored.
                OnToTimeChanging(value);
                ReportPropertyChanging("ToTime");
                _ToTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ToTime");
            }
        }
        private global::System.DateTime _ToTime;
        /// <summary>
        /// Mirrors OnFromTimeChanging: the new end must come after the current start's minute of
        /// the day. Example: with FromTime at 09:00 (540), an end of 09:00 is rejected and 09:15
        /// (555) is accepted. Each setter checks against the other's stored value, so moving a
        /// block must keep start before end at every step.
        /// </summary>
        private void OnToTimeChanging(global::System.DateTime value)
        {
            if (this.EntityState == EntityState.Detached)
                return;

            var newMinute = value.ToMinuteInDay(true);
            var currentMinnute = this.FromTime.ToMinuteInDay();

            if (newMinute <= currentMinnute)
                throw new Exception("FromTime can not be greater than or equal ToTime");
        }
        
        /// <summary>
        /// There are no comments for DayOfWeek in the schema.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Byte DayOfWeek
        {
            get
            {
                return _DayOfWeek;
            }
            set
            {
                // The check runs before ReportPropertyChanging, as with the time setters.
                OnDayOfWeekChanging(value);
                ReportPropertyChanging("DayOfWeek");
                _DayOfWeek = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DayOfWeek");
            }
        }
        private global::System.Byte _DayOfWeek;
        /// <summary>
        /// Validation is skipped for detached entities and for details whose Schedule has
        /// eScheduleType.Appointment. Only other attached details reach the conversion in the try
        /// block, and any exception there is rethrown as "Invalid value".
        /// </summary>
        private void OnDayOfWeekChanging(global::System.Byte value)
        {
            if (EntityState == EntityState.Detached)
                return;

            // Schedule is read through the relationship manager, and a detail with no related
            // schedule falls through to the conversion.
            if (this.Schedule != null && this.Schedule.eScheduleType == eScheduleType.Appointment)
                return;

            try
            {
                var day = (global::System.DayOfWeek)value;
            }
            catch
            {
                throw new Exception("Invalid value");
            }
        }
        
        /// <summary>
        /// There are no comments for AppointmentInterval in the schema.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Byte> AppointmentInterval
        {
            get
            {
                return _AppointmentInterval;
            }
            set
            {
                ReportPropertyChanging("AppointmentInterval");
                _AppointmentInterval = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AppointmentInterval");
                // This runs after the change is reported and clears the cached BusinessName, whose
                // text includes this interval.
                OnAppointmentIntervalChanged();
            }
        }
        private Nullable<global::System.Byte> _AppointmentInterval;
        private void OnAppointmentIntervalChanged()
        {
            ResetInfo();
        }
        
        /// <summary>
        /// There are no comments for Note in the schema.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Note
        {
            get
            {
                return _Note;
            }
            set
            {
                ReportPropertyChanging("Note");
                // The true argument marks Note as nullable, so null is stored as is.
                _Note = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Note");
            }
        }
        private global::System.String _Note;
        
        /// <summary>
        /// There are no comments for NumOfAppointments in the schema.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Byte NumOfAppointments
        {
            get
            {
                return _NumOfAppointments;
            }
            set
            {
                ReportPropertyChanging("NumOfAppointments");
                _NumOfAppointments = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NumOfAppointments");
            }
        }
        private global::System.Byte _NumOfAppointments;
        
        /// <summary>
        /// There are no comments for ShowNumOfAppointments in the schema.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean ShowNumOfAppointments
        {
            get
            {
                return _ShowNumOfAppointments;
            }
            set
            {
                ReportPropertyChanging("ShowNumOfAppointments");
                _ShowNumOfAppointments = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ShowNumOfAppointments");
            }
        }
        private global::System.Boolean _ShowNumOfAppointments;
        
        /// <summary>
        /// There are no comments for BusinessGUID in the schema.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid BusinessGUID
        {
            get
            {
                return _BusinessGUID;
            }
            set
            {
                ReportPropertyChanging("BusinessGUID");
                _BusinessGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BusinessGUID");
            }
        }
        private global::System.Guid _BusinessGUID;
        
        /// <summary>
        /// There are no comments for AppTypeID in the schema.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> AppTypeID
        {
            get
            {
                return _AppTypeID;
            }
            set
            {
                ReportPropertyChanging("AppTypeID");
                _AppTypeID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AppTypeID");
                // Clearing _appType makes the next AppointmentType read look up the new ID.
                OnAppTypeIDChanged();
            }
        }
        private Nullable<global::System.Int32> _AppTypeID;
        private void OnAppTypeIDChanged()
        {
            this._appType = null;
        }
        
        /// <summary>
        /// There are no comments for CreatedDate in the schema.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                ReportPropertyChanging("CreatedDate");
                _CreatedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedDate");
            }
        }
        private global::System.DateTime _CreatedDate;
        
        /// <summary>
        /// There are no comments for UpdatedDate in the schema.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UpdatedDate
        {
            get
            {
                return _UpdatedDate;
            }
            set
            {
                ReportPropertyChanging("UpdatedDate");
                _UpdatedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedDate");
            }
        }
        private Nullable<global::System.DateTime> _UpdatedDate;
        
        /// <summary>
        /// There are no comments for DeletedDate in the schema.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> DeletedDate
        {
            get
            {
                return _DeletedDate;
            }
            set
            {
                ReportPropertyChanging("DeletedDate");
                _DeletedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DeletedDate");
            }
        }
        private Nullable<global::System.DateTime> _DeletedDate;
        
        /// <summary>
        /// There are no comments for CreatedGUID in the schema.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Guid> CreatedGUID
        {
            get
            {
                return _CreatedGUID;
            }
            set
            {
                ReportPropertyChanging("CreatedGUID");
                _CreatedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedGUID");
            }
        }
        private Nullable<global::System.Guid> _CreatedGUID;
        
        /// <summary>
        /// There are no comments for UpdatedGUID in the schema.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Guid> UpdatedGUID
        {
            get
            {
                return _UpdatedGUID;
            }
            set
            {
                ReportPropertyChanging("UpdatedGUID");
                _UpdatedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedGUID");
            }
        }
        private Nullable<global::System.Guid> _UpdatedGUID;
        
        /// <summary>
        /// There are no comments for DeletedGUID in the schema.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Guid> DeletedGUID
        {
            get
            {
                return _DeletedGUID;
            }
            set
            {
                ReportPropertyChanging("DeletedGUID");
                _DeletedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DeletedGUID");
            }
        }
        private Nullable<global::System.Guid> _DeletedGUID;
        
        /// <summary>
        /// There are no comments for ProviderGUID in the schema.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Guid> ProviderGUID
        {
            get
            {
                return _ProviderGUID;
            }
            set
            {
                ReportPropertyChanging("ProviderGUID");
                _ProviderGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProviderGUID");
                // BusinessName is found by ProviderGUID, so its cache is dropped here.
                OnProviderGUIDChanged();
            }
        }
        private Nullable<global::System.Guid> _ProviderGUID;
        private void OnProviderGUIDChanged()
        {
            this.ResetInfo();
        }
        
        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// There are no comments for Schedule in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("Talmevik.Core.Model", "AppointmentScheduleAppointmentScheduleDetail", "AppointmentSchedule")]
        public AppointmentSchedule Schedule
        {
            get
            {
                // Reads the related AppointmentSchedule through the relationship manager. The
                // value is null when no schedule is related or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AppointmentSchedule>("Talmevik.Core.Model.AppointmentScheduleAppointmentScheduleDetail", "AppointmentSchedule").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AppointmentSchedule>("Talmevik.Core.Model.AppointmentScheduleAppointmentScheduleDetail", "AppointmentSchedule").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for AppointmentSchedule in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<AppointmentSchedule> ScheduleReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AppointmentSchedule>("Talmevik.Core.Model.AppointmentScheduleAppointmentScheduleDetail", "AppointmentSchedule");
            }
            set
            {
                // A null reference is ignored rather than clearing the relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<AppointmentSchedule>("Talmevik.Core.Model.AppointmentScheduleAppointmentScheduleDetail", "AppointmentSchedule", value);
                }
            }
        }

        #endregion

        #region Factory Method
        
        /// <summary>
        /// Create a new AppointmentScheduleDetail object.
        /// </summary>
        /// <param name="scheduleDetailGUID">Initial value of the ScheduleDetailGUID property.</param>
        /// <param name="scheduleGUID">Initial value of the ScheduleGUID property.</param>
        /// <param name="fromTime">Initial value of the FromTime property.</param>
        /// <param name="toTime">Initial value of the ToTime property.</param>
        /// <param name="dayOfWeek">Initial value of the DayOfWeek property.</param>
        /// <param name="numOfAppointments">Initial value of the NumOfAppointments property.</param>
        /// <param name="showNumOfAppointments">Initial value of the ShowNumOfAppointments property.</param>
        /// <param name="businessGUID">Initial value of the BusinessGUID property.</param>
        /// <param name="createdDate">Initial value of the CreatedDate property.</param>
        public static AppointmentScheduleDetail CreateAppointmentScheduleDetail(global::System.Guid scheduleDetailGUID, global::System.Guid scheduleGUID, global::System.DateTime fromTime, global::System.DateTime toTime, global::System.Byte dayOfWeek, global::System.Byte numOfAppointments, global::System.Boolean showNumOfAppointments, global::System.Guid businessGUID, global::System.DateTime createdDate)
        {
            // The new object is Detached, so the FromTime, ToTime and DayOfWeek checks return
            // early and the arguments are stored without cross-validation.
            AppointmentScheduleDetail appointmentScheduleDetail = new AppointmentScheduleDetail();
            appointmentScheduleDetail.ScheduleDetailGUID = scheduleDetailGUID;
            appointmentScheduleDetail.ScheduleGUID = scheduleGUID;
            appointmentScheduleDetail.FromTime = fromTime;
            appointmentScheduleDetail.ToTime = toTime;
            appointmentScheduleDetail.DayOfWeek = dayOfWeek;
            appointmentScheduleDetail.NumOfAppointments = numOfAppointments;
            appointmentScheduleDetail.ShowNumOfAppointments = showNumOfAppointments;
            appointmentScheduleDetail.BusinessGUID = businessGUID;
            appointmentScheduleDetail.CreatedDate = createdDate;
            return appointmentScheduleDetail;
        }

        #endregion

        #region IAppointment Implement

        /// <summary>
        /// Holds the layout rectangle exposed through the Rectangle property. It starts as
        /// Rectangle.Empty.
        /// </summary>
        Rectangle _rect = Rectangle.Empty;

        /// <summary>
        /// Start and End pass straight to FromTime and ToTime, so writes through them run the same
        /// attached-state checks.
        /// </summary>
        public DateTime Start
        {
            get { return this.FromTime; }
            set { this.FromTime = value; }
        }

        public DateTime End
        {
            get { return this.ToTime; }
            set { this.ToTime = value; }
        }

        public int Duration
        {
            // Minutes from start to end, with each day of difference adding 1440. Example:
            // 23:00 to 01:00 the next day gives 60 + 1440 - 1380 = 120.
            get { return ((this.End.ToMinuteInDay() + (this.End.Date - this.Start.Date).Days * 24 * 60) - this.Start.ToMinuteInDay()); }
        }

        /// <summary>
        /// Both spans are measured in minutes from the start of their own start day, so a span
        /// crossing midnight runs past 1440. Edges count as contained. Example: this span is 22:00
        /// to 02:00 the next day (1320 to 1560), and a slot of 23:00 to 01:00 the next day is 1380
        /// to 1500, so the slot is contained. The calendar dates of the two starts are not
        /// compared.
        /// </summary>
        public bool Contain(ITimeSlot slot)
        {
            int fromTime = this.Start.ToMinuteInDay();
            int toTime = this.End.ToMinuteInDay();
            // Adds 1440 minutes per day crossed, month ends included.
            toTime += (this.End.Date - this.Start.Date).Days * 24 * 60;

            int filterFromTime = slot.Start.ToMinuteInDay();
            int filterToTime = slot.End.ToMinuteInDay();
            filterToTime += (slot.End.Date - slot.Start.Date).Days * 24 * 60;

            return ((fromTime <= filterFromTime) && (toTime >= filterToTime));
        }

        /// <summary>
        /// Containment in either direction counts first; otherwise the spans intersect when one
        /// starts strictly inside the other. Example: 09:00–10:00 (540–600) and 09:30–11:00
        /// (570–660) intersect through 540 &lt; 570 and 600 &gt; 570. By contrast, 09:00–10:00 and
        /// 10:00–11:00 only touch: 600 &gt; 600 fails, and so does 540 &gt; 600.
        /// </summary>
        public bool Intersect(ITimeSlot slot)
        {
            if (this.Contain(slot) || slot.Contain(this))
                return true;

            int fromTime = this.Start.ToMinuteInDay();
            int toTime = this.End.ToMinuteInDay();
            toTime += (this.End.Date - this.Start.Date).Days * 24 * 60;

            int filterFromTime = slot.Start.ToMinuteInDay();
            int filterToTime = slot.End.ToMinuteInDay();
            filterToTime += (slot.End.Date - slot.Start.Date).Days * 24 * 60;

            return ((fromTime < filterFromTime && toTime > filterFromTime) ||
                         (fromTime > filterFromTime && fromTime < filterToTime));
        }

        public Guid AppointmentGUID
        {
            get
            {
                // The appointment identity is the detail's own key.
                return this.ScheduleDetailGUID;
            }

            set
            {
                throw new NotImplementedException();
            }
        }

        public int Slots
        {
            get
            {
                throw new NotImplementedException();
            }

            set
            {
                throw new NotImplementedException();
            }
        }

        public byte ApptCategory
        {
            get
            {
                // Every detail reports category 0.
                return 0;
            }

            set
            {
                throw new NotImplementedException();
            }
        }

        public Guid DoctorGUID
        {
            // This reads through Owner, so Owner must be set first.
            get { return this.Owner.OwnerGUID; }
        }

        public bool Deleted
        {
            get
            {
                return false;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public int AppStartMinute
        {
            get
            {
                // Gives the minute of the day of Start; the date is not included.
                return this.Start.ToMinuteInDay();
            }
        }

        public int AppEndMinute
        {
            get
            {
                // Uses the true flag of ToMinuteInDay, as OnToTimeChanging does for an end.
                return this.End.ToMinuteInDay(true);
            }
        }

        /// <summary>
        /// These are the fallbacks used when the detail has no AppointmentType.
        /// </summary>
        private static Color DefaulBackColor = Color.White;
        private static Color DefaultForeColor = Color.Black;

        /// <summary>
        /// Color.FromArgb(int) unpacks the type's stored 32-bit ARGB value. Without an appointment
        /// type, Color1 and Color2 are white and TextColor is black.
        /// </summary>
        public Color Color1
        {
            get
            {
                Color color = DefaulBackColor;
                if (this.AppointmentType != null)
                {
                    color = Color.FromArgb(this.AppointmentType.BackColor1);
                }

                return color;
            }
        }

        public Color Color2
        {
            get
            {
                Color color = DefaulBackColor;
                if (this.AppointmentType != null)
                {
                    color = Color.FromArgb(this.AppointmentType.BackColor2);
                }

                return color;
            }
        }

        public Color TextColor
        {
            get
            {
                Color color = DefaultForeColor;
                if (this.AppointmentType != null)
                {
                    color = Color.FromArgb(this.AppointmentType.ForeColor);
                }

                return color;
            }
        }

        public Rectangle Rectangle
        {
            get
            {
                return _rect;
            }
            set
            {
                _rect = value;
            }
        }

        IOwner _owner;
        /// <summary>
        /// Keeps owner membership in step: the old owner's RemoveApp runs before the new owner's
        /// InsertApp. Assigning the same instance returns early, so InsertApp is not repeated. A
        /// null value throws InvalidOperationException.
        /// </summary>
        public IOwner Owner
        {
            get
            {
                return _owner;
            }
            set
            {
                if (object.ReferenceEquals(_owner, value))
                    return;

                if (!(_owner is null))
                {
                    _owner.RemoveApp(this);
                }

                if (!(value is null))
                {
                    _owner = value;
                    _owner.InsertApp(this);
                }
                else
                {
                    throw new InvalidOperationException("Owner can not be null");
                }
            }
        }

        /// <summary>
        /// Chinh lai appointment cho dep, tranh truong hop noi silde
        /// </summary>
        public void SuiteToOwner()
        {
            // Without an owner there is no slot length or working day to snap to, so nothing
            // changes.
            if (this.Owner is null)
                return;

            bool valid = true;

            // The slot length comes from the owner for the start date, and zero or less leaves the
            // times unchanged. A block is valid when both start and end fall on a multiple of the
            // slot, with the end counted past midnight. Example: with 15 minutes, 09:00–09:45 is
            // valid, but 09:07–09:52 is not, since 547 % 15 = 7.
            int duration = (int)Owner.AppointmentDuration(this.Start.Date);
            if (duration > 0)
                valid = ((Start.ToMinuteInDay() % duration == 0) && ((End.ToMinuteInDay() + (End.Date - Start.Date).Days * 24 * 60) % duration == 0));

            // Example with 15-minute slots and an 08:00–17:00 day: 09:07–09:52 becomes
            // 09:00–09:45.
            if (!valid && duration > 0)
            {
                // Work start and work end are both taken for the start date, even when the detail
                // ends on a later day.
                var plannerStartTime = this.Owner.GetWorkStart(this.Start.Date);
                var plannerEndTime = this.Owner.GetWorkEnd(this.Start.Date);

                // Rounds the start down to the previous slot boundary, so 09:07 becomes 09:00. A
                // result before work start is raised to the work start. A result after work end
                // makes the detail the last slot of the day, and the method returns.
                var fromTime = Start.AddMinutes(-Start.ToMinuteInDay() % duration);
                if (fromTime.ToMinuteInDay() < plannerStartTime.ToMinuteInDay())
                {
                    fromTime = plannerStartTime;
                }
                else if (fromTime > plannerEndTime)
                {
                    Start = plannerEndTime.AddMinutes(-duration);
                    End = plannerEndTime;
                    return;
                }

                // Rounds the end down in the same way, so 09:52 becomes 09:45. An end beyond the
                // work end, counting days past the start date, is clamped to the work end.
                var toTime = End.AddMinutes(-((End.ToMinuteInDay() + ((End.Date - Start.Date).Days * 24 * 60)) % duration));
                if (toTime.ToMinuteInDay() + (toTime.Date - fromTime.Date).Days * 24 * 60 > plannerEndTime.ToMinuteInDay() + (plannerEndTime.Date - plannerStartTime.Date).Days * 24 * 60)
                {
                    toTime = plannerEndTime;
                }
                else if (toTime < plannerStartTime)
                {
                    // An end before work starts becomes the first slot of the day. End is
                    // assigned first, since the new start lies at or after the old end.
                    End = plannerStartTime.AddMinutes(duration);
                    Start = plannerStartTime;
                    return;
                }

                // Handles rounding that collapses the span: 09:07–09:12 rounds to 09:00 at both
                // ends. The end is then pushed one slot later, to 09:15, if that still fits before
                // work end. Otherwise the detail becomes the last slot, ending at work end.
                if (fromTime.ToMinuteInDay() >= toTime.ToMinuteInDay() + (toTime.Date - fromTime.Date).Days * 24 * 60)
                {
                    if (fromTime.AddMinutes(duration).ToMinuteInDay() <= plannerEndTime.ToMinuteInDay() + (plannerEndTime.Date - plannerStartTime.Date).Days * 24 * 60)
                    {
                        toTime = fromTime.AddMinutes(duration);
                    }
                    else
                    {
                        fromTime = plannerEndTime.AddMinutes(-duration);
                        toTime = plannerEndTime;
                    }
                }

                // Once the entity is attached, each setter checks against the other's current
                // value, so a start that reaches the old end waits until End has moved.
                if (fromTime >= End)
                    End = toTime;
                Start = fromTime;
                End = toTime;
            }
        }

        /// <summary>
        /// Snapshot of FromTime and ToTime taken when a resize begins.
        /// </summary>
        DateTime _tempStartTime, _tempEndTime;
        bool _Resizing;
        /// <summary>
        /// StartResize records the current times and raises the flag read by IsResizing; EndResize
        /// only clears the flag.
        /// </summary>
        public void StartResize()
        {
            _tempStartTime = this.FromTime;
            _tempEndTime = this.ToTime;
            _Resizing = true;
        }

        public void EndResize()
        {
            _Resizing = false;
        }

        public bool IsResizing
        {
            get
            {
                return _Resizing;
            }
        }

        public bool IsARecurrenceNote()
        {
            return false;
        }

        /// <summary>
        /// Cache for AppointmentType, cleared by OnAppTypeIDChanged.
        /// </summary>
        AppointmentType _appType;
        public AppointmentType AppointmentType
        {
            get
            {
                // Looks the type up through CoreCommon.Instance and keeps it until AppTypeID
                // changes. With no AppTypeID the result is null, and a null lookup is tried again
                // on the next read.
                if (_appType is null && this.AppTypeID.HasValue)
                {
                    _appType = CoreCommon.Instance.GetAppointmentType(this.AppTypeID.Value);
                }
                return _appType;
            }
        }

        /// <summary>
        /// Returns the same object as AppointmentType, exposed through the IAppointmentType
        /// interface.
        /// </summary>
        public IAppointmentType AppType
        {
            get
            {
                return this.AppointmentType;
            }
        }

        #endregion

        #region ICloneable Members

        public object Clone()
        {
            // Copies FromTime, ToTime, DayOfWeek, Note and the Schedule link into a new detached
            // entity, so the time checks do not run. The key, owner, type, provider and audit
            // fields stay at their defaults.
            return new AppointmentScheduleDetail()
            {
                FromTime = this.FromTime,
                ToTime = this.ToTime,
                DayOfWeek = this.DayOfWeek,
                Note = this.Note,
                Schedule = this.Schedule
            };
        }

        #endregion

        public void Refesh()
        {
          
        }

        /// <summary>
        /// Clears only the BusinessName cache; the next read rebuilds it.
        /// </summary>
        private void ResetInfo()
        {
            this._businessName = null;
        }

        string _businessName;
        /// <summary>
        /// Built once and cached from the provider whose Id equals ProviderGUID: its Branch, a new
        /// line, then "Duration" with AppointmentInterval, which is empty when null. Example:
        /// branch "North" and interval 15 give "North", a new line, "Duration 15". When no provider
        /// matches, an empty string is cached, so the lookup is not repeated until ResetInfo.
        /// </summary>
        public string BusinessName
        {
            get
            {
                if (this._businessName is null)
                {
                    var bizGUID = this.BusinessGUID;
                    ProviderDto proi = ProviderDto.Providers.Where(p => p.Id == this.ProviderGUID).FirstOrDefault();

                    if (proi != null)
                    {
                        this._businessName = string.Format("{0}{1}Duration {2}", proi.Branch, Environment.NewLine, this.AppointmentInterval);
                    }
                    else
                    {
                        this._businessName = string.Empty;
                    }
                }
                return this._businessName;
            }
        }
    
    }
}
