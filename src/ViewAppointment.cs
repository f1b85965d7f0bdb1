/*
 * Represents one row of the ViewAppointment entity type as an Entity Framework EntityObject that
 * also works as an ITimeSlot. Each mapped property stores its value in its own backing field
 * through StructuralObject.SetValidValue, between a ReportPropertyChanging and a
 * ReportPropertyChanged call, so the base class can track edits. CreateViewAppointment fills the
 * non-nullable columns, and the rest stay at their defaults until they are set. Start and End
 * expose StartTime and EndTime as read-only slot bounds. Duration, Contain and Intersect build on
 * those bounds to compare slots on a day-relative minute scale, while Patient and Date derive
 * display values from the stored fields.
 */
using AppointmentCore;
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Talmevik.Core.Dal
{
    /// <summary>
    /// Serializable and DataContract let the entity be serialized, and IsReference = true makes the
    /// data contract serializer keep object identity and shared references. EdmEntityType binds the
    /// class to the ViewAppointment type in the named model namespace.
    /// </summary>
    [Serializable]
    [EdmEntityType(NamespaceName = "GUIDPracnetCoreModel", Name = "ViewAppointment")]
    [DataContract(IsReference = true)]
    public class ViewAppointment : EntityObject, ITimeSlot
    {
        /// <summary>
        /// Backing fields for the mapped properties. Change them only through the properties so
        /// that change notifications are raised. Nullable fields and strings start as null, while
        /// the Guid, DateTime and byte fields start at their zero defaults until assigned.
        /// </summary>
        private Guid _AppointmentGUID;
        private Nullable<Guid> _DoctorGUID;
        private Nullable<Guid> _PatientGUID;
        private DateTime _CreatedDate;
        private Nullable<Guid> _CreatedGUID;
        private Nullable<DateTime> _UpdatedDate;
        private Nullable<Guid> _UpdatedGUID;
        private Nullable<Guid> _DeletedGUID;
        private Nullable<DateTime> _DeletedDate;
        private string _SMSReply;
        private DateTime _StartTime;
        private DateTime _EndTime;
        private Nullable<int> _AppTypeID;
        private string _Note;
        private byte _Status;
        private Nullable<bool> _NewPatient;
        private byte _NotificationStatus;
        private byte _ApptCategory;
        private string _ReminderKeys;
        private string _FirstName;
        private string _SurName;
        private string _FileNum;
        private Nullable<DateTime> _Dob;
        private string _Mobile;
        private string _Email;
        private Nullable<bool> _NoEmail;
        private Nullable<bool> _NoSMS;
        private string _ProviderName;
        private string _HomePhone;
        private string _WorkPhone;
        private string _Address1;
        private string _Address2;
        private string _Suburb;
        private string _Postcode;
        private string _AppTypeName;

        /// <summary>
        /// Empty constructor, so every field keeps its default here. CreateViewAppointment uses it
        /// with an object initializer.
        /// </summary>
        public ViewAppointment()
        {
        }

        /// <summary>
        /// Sets every column whose EdmScalarProperty says IsNullable = false, since those have no
        /// null to fall back on. Nullable columns are left null for the caller to fill. Each
        /// assignment goes through its setter, so change notifications fire in the order listed.
        /// </summary>
        public static ViewAppointment CreateViewAppointment(Guid appointmentGUID, DateTime createdDate, DateTime startTime, DateTime endTime, byte status, byte notificationStatus, byte apptCategory)
        {
            return new ViewAppointment
            {
                AppointmentGUID = appointmentGUID,
                CreatedDate = createdDate,
                StartTime = startTime,
                EndTime = endTime,
                Status = status,
                NotificationStatus = notificationStatus,
                ApptCategory = apptCategory
            };
        }

        /// <summary>
        /// Entity key of the type. It is the only property here marked EntityKeyProperty = true.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public Guid AppointmentGUID
        {
            get { return _AppointmentGUID; }
            set
            {
                // Assigning the Guid already held does nothing, so no change is reported for the
                // key. Only a different value goes through the notify-and-store sequence.
                if (_AppointmentGUID != value)
                {
                    // Changing is reported before the field is written and Changed after it, so
                    // the base class sees the old value first and then the new one.
                    ReportPropertyChanging("AppointmentGUID");
                    _AppointmentGUID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("AppointmentGUID");
                }
            }
        }

        /// <summary>
        /// Both the doctor and the patient links are nullable, so a row may carry neither.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<Guid> DoctorGUID
        {
            get { return _DoctorGUID; }
            set
            {
                // Unlike the key setter, this setter has no equality check. Changing and changed
                // are reported on every assignment, even when the same value is assigned again,
                // and every other non-key setter here follows the same pattern.
                ReportPropertyChanging("DoctorGUID");
                _DoctorGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DoctorGUID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<Guid> PatientGUID
        {
            get { return _PatientGUID; }
            set
            {
                ReportPropertyChanging("PatientGUID");
                _PatientGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PatientGUID");
            }
        }

        /// <summary>
        /// Mapped as non-nullable, which is why the factory requires a value for it.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public DateTime CreatedDate
        {
            get { return _CreatedDate; }
            set
            {
                ReportPropertyChanging("CreatedDate");
                _CreatedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedDate");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<Guid> CreatedGUID
        {
            get { return _CreatedGUID; }
            set
            {
                ReportPropertyChanging("CreatedGUID");
                _CreatedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedGUID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<DateTime> UpdatedDate
        {
            get { return _UpdatedDate; }
            set
            {
                ReportPropertyChanging("UpdatedDate");
                _UpdatedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedDate");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<Guid> UpdatedGUID
        {
            get { return _UpdatedGUID; }
            set
            {
                ReportPropertyChanging("UpdatedGUID");
                _UpdatedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedGUID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<Guid> DeletedGUID
        {
            get { return _DeletedGUID; }
            set
            {
                ReportPropertyChanging("DeletedGUID");
                _DeletedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DeletedGUID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<DateTime> DeletedDate
        {
            get { return _DeletedDate; }
            set
            {
                ReportPropertyChanging("DeletedDate");
                _DeletedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DeletedDate");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string SMSReply
        {
            get { return _SMSReply; }
            set
            {
                ReportPropertyChanging("SMSReply");
                // The true argument marks the string as nullable, so a null value is stored as
                // null instead of being rejected. Every string property in this class passes true.
                _SMSReply = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SMSReply");
            }
        }

        /// <summary>
        /// StartTime is the stored value behind Start, Date, Duration and the slot comparisons.
        /// Assigning it is how the start changes, because Start's setter throws.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public DateTime StartTime
        {
            get { return _StartTime; }
            set
            {
                ReportPropertyChanging("StartTime");
                _StartTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StartTime");
            }
        }

        /// <summary>
        /// EndTime is the stored value behind End. Like StartTime, it is non-nullable and required
        /// by the factory.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public DateTime EndTime
        {
            get { return _EndTime; }
            set
            {
                ReportPropertyChanging("EndTime");
                _EndTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EndTime");
            }
        }

        /// <summary>
        /// AppTypeID and AppTypeName are stored independently, and this class never derives one
        /// from the other.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> AppTypeID
        {
            get { return _AppTypeID; }
            set
            {
                ReportPropertyChanging("AppTypeID");
                _AppTypeID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AppTypeID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string Note
        {
            get { return _Note; }
            set
            {
                ReportPropertyChanging("Note");
                _Note = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Note");
            }
        }

        /// <summary>
        /// Status, NotificationStatus and ApptCategory are non-nullable bytes, so each always holds
        /// a number, 0 when never set. The factory takes all three.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public byte Status
        {
            get { return _Status; }
            set
            {
                ReportPropertyChanging("Status");
                _Status = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Status");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<bool> NewPatient
        {
            get { return _NewPatient; }
            set
            {
                ReportPropertyChanging("NewPatient");
                _NewPatient = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NewPatient");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public byte NotificationStatus
        {
            get { return _NotificationStatus; }
            set
            {
                ReportPropertyChanging("NotificationStatus");
                _NotificationStatus = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NotificationStatus");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public byte ApptCategory
        {
            get { return _ApptCategory; }
            set
            {
                ReportPropertyChanging("ApptCategory");
                _ApptCategory = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ApptCategory");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ReminderKeys
        {
            get { return _ReminderKeys; }
            set
            {
                ReportPropertyChanging("ReminderKeys");
                _ReminderKeys = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ReminderKeys");
            }
        }

        /// <summary>
        /// FirstName and SurName are combined by the Patient property further down.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string FirstName
        {
            get { return _FirstName; }
            set
            {
                ReportPropertyChanging("FirstName");
                _FirstName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FirstName");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string SurName
        {
            get { return _SurName; }
            set
            {
                ReportPropertyChanging("SurName");
                _SurName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SurName");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string FileNum
        {
            get { return _FileNum; }
            set
            {
                ReportPropertyChanging("FileNum");
                _FileNum = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FileNum");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<DateTime> Dob
        {
            get { return _Dob; }
            set
            {
                ReportPropertyChanging("Dob");
                _Dob = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Dob");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string Mobile
        {
            get { return _Mobile; }
            set
            {
                ReportPropertyChanging("Mobile");
                _Mobile = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Mobile");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string Email
        {
            get { return _Email; }
            set
            {
                ReportPropertyChanging("Email");
                _Email = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Email");
            }
        }

        /// <summary>
        /// A nullable bool has three states, so null here is distinct from false. Readers must
        /// decide how to treat a missing value.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<bool> NoEmail
        {
            get { return _NoEmail; }
            set
            {
                ReportPropertyChanging("NoEmail");
                _NoEmail = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NoEmail");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<bool> NoSMS
        {
            get { return _NoSMS; }
            set
            {
                ReportPropertyChanging("NoSMS");
                _NoSMS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NoSMS");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ProviderName
        {
            get { return _ProviderName; }
            set
            {
                ReportPropertyChanging("ProviderName");
                _ProviderName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ProviderName");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string HomePhone
        {
            get { return _HomePhone; }
            set
            {
                ReportPropertyChanging("HomePhone");
                _HomePhone = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("HomePhone");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string WorkPhone
        {
            get { return _WorkPhone; }
            set
            {
                ReportPropertyChanging("WorkPhone");
                _WorkPhone = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WorkPhone");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string Address1
        {
            get { return _Address1; }
            set
            {
                ReportPropertyChanging("Address1");
                _Address1 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Address1");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string Address2
        {
            get { return _Address2; }
            set
            {
                ReportPropertyChanging("Address2");
                _Address2 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Address2");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string Suburb
        {
            get { return _Suburb; }
            set
            {
                ReportPropertyChanging("Suburb");
                _Suburb = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Suburb");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string Postcode
        {
            get { return _Postcode; }
            set
            {
                ReportPropertyChanging("Postcode");
                _Postcode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Postcode");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string AppTypeName
        {
            get { return _AppTypeName; }
            set
            {
                ReportPropertyChanging("AppTypeName");
                _AppTypeName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AppTypeName");
            }
        }

        /// <summary>
        /// Day-date of an appointment, alias of <see cref="StartTime"/> property
        /// </summary>
        public DateTime Date { get { return StartTime.Date; } }

        /// <summary>
        /// Text that representing patient name, ex: Surname, Firstname
        /// </summary>
        public string Patient
        {
            // Builds the display name in surname-first order from the two stored name fields.
            get
            {
                // With a null or empty first name, only the surname is returned, and that surname
                // may itself be null or empty.
                if (string.IsNullOrEmpty(FirstName)) return SurName;
                // For example, SurName "A" with FirstName "B" gives "A, B". A null SurName with
                // FirstName "B" gives ", B", because string.Format writes null as empty text.
                return string.Format("{0}, {1}", SurName, FirstName);
            }
        }

        /// <summary>
        /// ITimeSlot start bound, a read-only view of StartTime.
        /// </summary>
        public DateTime Start
        {
            get
            {
                return StartTime;
            }

            set
            {
                // Setting through the ITimeSlot member is refused. Assign StartTime instead, which
                // also raises the entity change notifications.
                throw new NotSupportedException();
            }
        }

        public DateTime End
        {
            get
            {
                return EndTime;
            }

            set
            {
                // Refused for the same reason as Start. Assign EndTime instead.
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Length of the slot in whole minutes.
        /// </summary>
        public int Duration
        {
            get
            {
                // Full DateTime values are subtracted, so a slot that crosses midnight is measured
                // correctly. The int cast truncates toward zero, so 09:00 to 09:45:30 gives 45.5
                // minutes, reported as 45. An End before Start gives a negative result.
                return (int)(End - Start).TotalMinutes;
            }
        }

        /// <summary>
        /// Checking if time slot contain other time slot
        /// </summary>
        /// <param name="slot"></param>
        /// <returns></returns>
        public bool Contain(ITimeSlot slot)
        {
            // Each slot is reduced to a start value and an end value on one scale. The end's
            // ToMinuteInDay result gets 1440 added for each calendar day between the slot's own
            // start and end dates, so an end on a later day stays above the start. For example, an
            // end value of 60 one day after the start becomes 60 + 1440 = 1500.
            var startMinute = this.Start.ToMinuteInDay();
            var endMinute = this.End.ToMinuteInDay();
            var diffDay = (this.End.Date - this.Start.Date).Days;
            endMinute += diffDay * (24 * 60);
            // The same reduction is applied to the other slot. Only each slot's own date gap is
            // used, and the two slots' start dates are never compared, so slots on different days
            // are measured as if they began on the same day.
            var startMinute2 = slot.Start.ToMinuteInDay();
            var endMinute2 = slot.End.ToMinuteInDay();
            diffDay = (slot.End.Date - slot.Start.Date).Days;
            endMinute2 += diffDay * (24 * 60);
            // Both bounds are inclusive. A slot contains itself, and a slot sharing one edge still
            // counts as contained if its other edge lies within.
            return startMinute <= startMinute2 && endMinute >= endMinute2;
        }

        /// <summary>
        /// Reports whether two slots overlap by a positive length. Slots that only touch at one
        /// edge do not intersect.
        /// </summary>
        public bool Intersect(ITimeSlot slot)
        {
            // Containment in either direction returns true early. This also covers equal starts,
            // which the strict comparisons below skip. slot.Contain runs the other slot's own
            // implementation.
            if (this.Contain(slot) || slot.Contain(this)) return true;
            // Recomputes the same start and end values as Contain, for both slots.
            var startMinute = this.Start.ToMinuteInDay();
            var endMinute = this.End.ToMinuteInDay();
            var diffDay = (this.End.Date - this.Start.Date).Days;
            endMinute += diffDay * (24 * 60);
            var startMinute2 = slot.Start.ToMinuteInDay();
            var endMinute2 = slot.End.ToMinuteInDay();
            diffDay = (slot.End.Date - slot.Start.Date).Days;
            endMinute2 += diffDay * (24 * 60);

            // The left branch covers this slot starting first and ending after the other starts.
            // The right branch covers the other slot starting first, with this one starting before
            // it ends. For example, 540–600 against 570–660 takes the left branch and returns
            // true. 540–600 against 600–660 fails both branches, because 600 > 600 is false.
            return (startMinute < startMinute2 && endMinute > startMinute2 ||
                startMinute > startMinute2 && startMinute < endMinute2);
        }
    }
}
