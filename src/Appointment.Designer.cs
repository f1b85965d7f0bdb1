namespace Talmevik.Core.Dal
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="Appointment")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class Appointment : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Appointment object.
        /// </summary>
        /// <param name="appointmentID">Initial value of the AppointmentID property.</param>
        /// <param name="appointmentGUID">Initial value of the AppointmentGUID property.</param>
        /// <param name="doctorGUID">Initial value of the DoctorGUID property.</param>
        /// <param name="startTime">Initial value of the StartTime property.</param>
        /// <param name="endTime">Initial value of the EndTime property.</param>
        /// <param name="status">Initial value of the Status property.</param>
        /// <param name="notificationStatus">Initial value of the NotificationStatus property.</param>
        /// <param name="apptCategory">Initial value of the ApptCategory property.</param>
        /// <param name="isEditting">Initial value of the IsEditting property.</param>
        /// <param name="businessGUID">Initial value of the BusinessGUID property.</param>
        /// <param name="createdDate">Initial value of the CreatedDate property.</param>
        public static Appointment CreateAppointment(int appointmentID, global::System.Guid appointmentGUID, global::System.Guid doctorGUID, global::System.DateTime startTime, global::System.DateTime endTime, byte status, byte notificationStatus, byte apptCategory, bool isEditting, global::System.Guid businessGUID, global::System.DateTime createdDate)
        {
            Appointment appointment = new Appointment();
            appointment.AppointmentID = appointmentID;
            appointment.AppointmentGUID = appointmentGUID;
            appointment.DoctorGUID = doctorGUID;
            appointment.StartTime = startTime;
            appointment.EndTime = endTime;
            appointment.Status = status;
            appointment.NotificationStatus = notificationStatus;
            appointment.ApptCategory = apptCategory;
            appointment.IsEditting = isEditting;
            appointment.BusinessGUID = businessGUID;
            appointment.CreatedDate = createdDate;
            return appointment;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int AppointmentID
        {
            get
            {
                return this._AppointmentID;
            }
            set
            {
                this.OnAppointmentIDChanging(value);
                this.ReportPropertyChanging("AppointmentID");
                this._AppointmentID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AppointmentID");
                this.OnAppointmentIDChanged();
            }
        }
        private int _AppointmentID;
        partial void OnAppointmentIDChanging(int value);
        partial void OnAppointmentIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid AppointmentGUID
        {
            get
            {
                return this._AppointmentGUID;
            }
            set
            {
                if (this._AppointmentGUID != value)
                {
                    this.OnAppointmentGUIDChanging(value);
                    this.ReportPropertyChanging("AppointmentGUID");
                    this._AppointmentGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("AppointmentGUID");
                    this.OnAppointmentGUIDChanged();
                }
            }
        }
        private global::System.Guid _AppointmentGUID;
        partial void OnAppointmentGUIDChanging(global::System.Guid value);
        partial void OnAppointmentGUIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid DoctorGUID
        {
            get
            {
                return this._DoctorGUID;
            }
            set
            {
                this.OnDoctorGUIDChanging(value);
                this.ReportPropertyChanging("DoctorGUID");
                this._DoctorGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DoctorGUID");
                this.OnDoctorGUIDChanged();
            }
        }
        private global::System.Guid _DoctorGUID;
        partial void OnDoctorGUIDChanging(global::System.Guid value);
        partial void OnDoctorGUIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> PatientGUID
        {
            get
            {
                return this._PatientGUID;
            }
            set
            {
                this.OnPatientGUIDChanging(value);
                this.ReportPropertyChanging("PatientGUID");
                this._PatientGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PatientGUID");
                this.OnPatientGUIDChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _PatientGUID;
        partial void OnPatientGUIDChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnPatientGUIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime StartTime
        {
            get
            {
                return this._StartTime;
            }
            set
            {
                this.OnStartTimeChanging(value);
                this.ReportPropertyChanging("StartTime");
                this._StartTime = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("StartTime");
                this.OnStartTimeChanged();
            }
        }
        private global::System.DateTime _StartTime;
        partial void OnStartTimeChanging(global::System.DateTime value);
        partial void OnStartTimeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime EndTime
        {
            get
            {
                return this._EndTime;
            }
            set
            {
                this.OnEndTimeChanging(value);
                this.ReportPropertyChanging("EndTime");
                this._EndTime = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EndTime");
                this.OnEndTimeChanged();
            }
        }
        private global::System.DateTime _EndTime;
        partial void OnEndTimeChanging(global::System.DateTime value);
        partial void OnEndTimeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> AppTypeID
        {
            get
            {
                return this._AppTypeID;
            }
            set
            {
                this.OnAppTypeIDChanging(value);
                this.ReportPropertyChanging("AppTypeID");
                this._AppTypeID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AppTypeID");
                this.OnAppTypeIDChanged();
            }
        }
        private global::System.Nullable<int> _AppTypeID;
        partial void OnAppTypeIDChanging(global::System.Nullable<int> value);
        partial void OnAppTypeIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Note
        {
            get
            {
                return this._Note;
            }
            set
            {
                this.OnNoteChanging(value);
                this.ReportPropertyChanging("Note");
                this._Note = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Note");
                this.OnNoteChanged();
            }
        }
        private global::System.String _Note;
        partial void OnNoteChanging(global::System.String value);
        partial void OnNoteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte Status
        {
            get
            {
                return this._Status;
            }
            set
            {
                this.OnStatusChanging(value);
                this.ReportPropertyChanging("Status");
                this._Status = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Status");
                this.OnStatusChanged();
            }
        }
        private byte _Status;
        partial void OnStatusChanging(byte value);
        partial void OnStatusChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<bool> NewPatient
        {
            get
            {
                return this._NewPatient;
            }
            set
            {
                this.OnNewPatientChanging(value);
                this.ReportPropertyChanging("NewPatient");
                this._NewPatient = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NewPatient");
                this.OnNewPatientChanged();
            }
        }
        private global::System.Nullable<bool> _NewPatient;
        partial void OnNewPatientChanging(global::System.Nullable<bool> value);
        partial void OnNewPatientChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte NotificationStatus
        {
            get
            {
                return this._NotificationStatus;
            }
            set
            {
                this.OnNotificationStatusChanging(value);
                this.ReportPropertyChanging("NotificationStatus");
                this._NotificationStatus = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NotificationStatus");
                this.OnNotificationStatusChanged();
            }
        }
        private byte _NotificationStatus;
        partial void OnNotificationStatusChanging(byte value);
        partial void OnNotificationStatusChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte ApptCategory
        {
            get
            {
                return this._ApptCategory;
            }
            set
            {
                this.OnApptCategoryChanging(value);
                this.ReportPropertyChanging("ApptCategory");
                this._ApptCategory = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ApptCategory");
                this.OnApptCategoryChanged();
            }
        }
        private byte _ApptCategory;
        partial void OnApptCategoryChanging(byte value);
        partial void OnApptCategoryChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> RecurrenceGUID
        {
            get
            {
                return this._RecurrenceGUID;
            }
            set
            {
                this.OnRecurrenceGUIDChanging(value);
                this.ReportPropertyChanging("RecurrenceGUID");
                this._RecurrenceGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RecurrenceGUID");
                this.OnRecurrenceGUIDChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _RecurrenceGUID;
        partial void OnRecurrenceGUIDChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnRecurrenceGUIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsEditting
        {
            get
            {
                return this._IsEditting;
            }
            set
            {
                this.OnIsEdittingChanging(value);
                this.ReportPropertyChanging("IsEditting");
                this._IsEditting = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsEditting");
                this.OnIsEdittingChanged();
            }
        }
        private bool _IsEditting;
        partial void OnIsEdittingChanging(bool value);
        partial void OnIsEdittingChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Update_Originator
        {
            get
            {
                return this._Update_Originator;
            }
            set
            {
                this.OnUpdate_OriginatorChanging(value);
                this.ReportPropertyChanging("Update_Originator");
                this._Update_Originator = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Update_Originator");
                this.OnUpdate_OriginatorChanged();
            }
        }
        private global::System.String _Update_Originator;
        partial void OnUpdate_OriginatorChanging(global::System.String value);
        partial void OnUpdate_OriginatorChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ReminderKeys
        {
            get
            {
                return this._ReminderKeys;
            }
            set
            {
                this.OnReminderKeysChanging(value);
                this.ReportPropertyChanging("ReminderKeys");
                this._ReminderKeys = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ReminderKeys");
                this.OnReminderKeysChanged();
            }
        }
        private global::System.String _ReminderKeys;
        partial void OnReminderKeysChanging(global::System.String value);
        partial void OnReminderKeysChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid BusinessGUID
        {
            get
            {
                return this._BusinessGUID;
            }
            set
            {
                this.OnBusinessGUIDChanging(value);
                this.ReportPropertyChanging("BusinessGUID");
                this._BusinessGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BusinessGUID");
                this.OnBusinessGUIDChanged();
            }
        }
        private global::System.Guid _BusinessGUID;
        partial void OnBusinessGUIDChanging(global::System.Guid value);
        partial void OnBusinessGUIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime CreatedDate
        {
            get
            {
                return this._CreatedDate;
            }
            set
            {
                this.OnCreatedDateChanging(value);
                this.ReportPropertyChanging("CreatedDate");
                this._CreatedDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreatedDate");
                this.OnCreatedDateChanged();
            }
        }
        private global::System.DateTime _CreatedDate;
        partial void OnCreatedDateChanging(global::System.DateTime value);
        partial void OnCreatedDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UpdatedDate
        {
            get
            {
                return this._UpdatedDate;
            }
            set
            {
                this.OnUpdatedDateChanging(value);
                this.ReportPropertyChanging("UpdatedDate");
                this._UpdatedDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UpdatedDate");
                this.OnUpdatedDateChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _UpdatedDate;
        partial void OnUpdatedDateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnUpdatedDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> DeletedDate
        {
            get
            {
                return this._DeletedDate;
            }
            set
            {
                this.OnDeletedDateChanging(value);
                this.ReportPropertyChanging("DeletedDate");
                this._DeletedDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DeletedDate");
                this.OnDeletedDateChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _DeletedDate;
        partial void OnDeletedDateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnDeletedDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> CreatedGUID
        {
            get
            {
                return this._CreatedGUID;
            }
            set
            {
                this.OnCreatedGUIDChanging(value);
                this.ReportPropertyChanging("CreatedGUID");
                this._CreatedGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreatedGUID");
                this.OnCreatedGUIDChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _CreatedGUID;
        partial void OnCreatedGUIDChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnCreatedGUIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> UpdatedGUID
        {
            get
            {
                return this._UpdatedGUID;
            }
            set
            {
                this.OnUpdatedGUIDChanging(value);
                this.ReportPropertyChanging("UpdatedGUID");
                this._UpdatedGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UpdatedGUID");
                this.OnUpdatedGUIDChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _UpdatedGUID;
        partial void OnUpdatedGUIDChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnUpdatedGUIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> DeletedGUID
        {
            get
            {
                return this._DeletedGUID;
            }
            set
            {
                this.OnDeletedGUIDChanging(value);
                this.ReportPropertyChanging("DeletedGUID");
                this._DeletedGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DeletedGUID");
                this.OnDeletedGUIDChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _DeletedGUID;
        partial void OnDeletedGUIDChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnDeletedGUIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SMSReply
        {
            get
            {
                return this._SMSReply;
            }
            set
            {
                this.OnSMSReplyChanging(value);
                this.ReportPropertyChanging("SMSReply");
                this._SMSReply = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SMSReply");
                this.OnSMSReplyChanged();
            }
        }
        private global::System.String _SMSReply;
        partial void OnSMSReplyChanging(global::System.String value);
        partial void OnSMSReplyChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> SMSGUIDReferenceTracking
        {
            get
            {
                return this._SMSGUIDReferenceTracking;
            }
            set
            {
                this.OnSMSGUIDReferenceTrackingChanging(value);
                this.ReportPropertyChanging("SMSGUIDReferenceTracking");
                this._SMSGUIDReferenceTracking = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SMSGUIDReferenceTracking");
                this.OnSMSGUIDReferenceTrackingChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _SMSGUIDReferenceTracking;
        partial void OnSMSGUIDReferenceTrackingChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnSMSGUIDReferenceTrackingChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Talmevik.Core.Model", "QuickPatientInfoViewAppointment", "QuickPatientInfoView")]
        public QuickPatientInfoView Patient
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<QuickPatientInfoView>("Talmevik.Core.Model.QuickPatientInfoViewAppointment", "QuickPatientInfoView").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<QuickPatientInfoView>("Talmevik.Core.Model.QuickPatientInfoViewAppointment", "QuickPatientInfoView").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<QuickPatientInfoView> PatientReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<QuickPatientInfoView>("Talmevik.Core.Model.QuickPatientInfoViewAppointment", "QuickPatientInfoView");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<QuickPatientInfoView>("Talmevik.Core.Model.QuickPatientInfoViewAppointment", "QuickPatientInfoView", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Talmevik.Core.Model", "StaffAppointment", "Staff")]
        public Staff Doctor
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Staff>("Talmevik.Core.Model.StaffAppointment", "Staff").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Staff>("Talmevik.Core.Model.StaffAppointment", "Staff").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Staff> DoctorReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Staff>("Talmevik.Core.Model.StaffAppointment", "Staff");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Staff>("Talmevik.Core.Model.StaffAppointment", "Staff", value);
                }
            }
        }

        #endregion

    }

    #endregion
}
