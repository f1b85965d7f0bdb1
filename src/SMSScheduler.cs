/*
 * Defines the Entity Framework entity SMSScheduler of PracCoreModel, keyed by MessageId. Each row
 * holds a mobile number and message text, optional patient and doctor references, schedule and
 * sent times, retry bookkeeping, and created, updated and deleted audit columns. Every mapped
 * setter follows one sequence: partial Changing hook, ReportPropertyChanging,
 * StructuralObject.SetValidValue, ReportPropertyChanged, then partial Changed hook. The object's
 * change tracker therefore sees each assignment with its original value. CreateSMSScheduler fills
 * the six non-nullable columns, while ScheduleDate, SentDate, LastTryDate, LastError and the
 * Updated and Deleted pairs start as null. Nothing in this class advances RetryCount, LastTryDate,
 * LastError or SentDate by itself, so callers must set them and then save through their context.
 */
namespace Talmevik.Core.Dal
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName = "PracCoreModel", Name = "SMSScheduler")]
    public partial class SMSScheduler : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new SMSScheduler object.
        /// </summary>
        /// <param name="messageId">Initial value of the MessageId property.</param>
        /// <param name="mobile">Initial value of the Mobile property.</param>
        /// <param name="message">Initial value of the Message property.</param>
        /// <param name="createdGUID">Initial value of the CreatedGUID property.</param>
        /// <param name="createdDate">Initial value of the CreatedDate property.</param>
        /// <param name="retryCount">Initial value of the RetryCount property.</param>
        public static SMSScheduler CreateSMSScheduler(global::System.Guid messageId, global::System.String mobile, global::System.String message, global::System.Guid createdGUID, global::System.DateTime createdDate, global::System.Int32 retryCount)
        {
            // Mobile and Message are required strings, so a null for either makes SetValidValue
            // throw a ConstraintException during the factory call. The Guid, DateTime and int
            // arguments are stored exactly as passed, and retryCount is not range-checked.
            SMSScheduler sMSScheduler = new SMSScheduler();
            sMSScheduler.MessageId = messageId;
            sMSScheduler.Mobile = mobile;
            sMSScheduler.Message = message;
            sMSScheduler.CreatedGUID = createdGUID;
            sMSScheduler.CreatedDate = createdDate;
            sMSScheduler.RetryCount = retryCount;
            return sMSScheduler;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// MessageId is the entity key, and only its setter carries an equality guard. Entity
        /// Framework rejects key changes on a tracked, non-added entity, so re-assigning the same
        /// value must not be reported as a change.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Guid MessageId
        {
            get
            {
                return _MessageId;
            }
            set
            {
                // For example, if _MessageId already equals value, neither hook runs and no
                // PropertyChanging or PropertyChanged event fires. Any different Guid is validated
                // and reported in full.
                if (_MessageId != value)
                {
                    OnMessageIdChanging(value);
                    ReportPropertyChanging("MessageId");
                    _MessageId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MessageId");
                    OnMessageIdChanged();
                }
            }
        }
        private global::System.Guid _MessageId;
        /// <summary>
        /// These are partial hooks. If no implementation is declared, the calls in the setter are
        /// removed and have no effect.
        /// </summary>
        partial void OnMessageIdChanging(global::System.Guid value);
        partial void OnMessageIdChanged();

        /// <summary>
        /// Mobile is a required string with no format check: any non-null string is accepted,
        /// including an empty one or one with spaces.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.String Mobile
        {
            get
            {
                return _Mobile;
            }
            set
            {
                OnMobileChanging(value);
                ReportPropertyChanging("Mobile");
                // The false argument marks the column non-nullable, so assigning null throws here.
                // By then OnMobileChanging and ReportPropertyChanging have already run, and the
                // field keeps its previous value.
                _Mobile = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Mobile");
                OnMobileChanged();
            }
        }
        private global::System.String _Mobile;
        partial void OnMobileChanging(global::System.String value);
        partial void OnMobileChanged();

        /// <summary>
        /// Message is required here, unlike SMSMessage.Message, which allows null. A scheduler row
        /// must always have message text, though an empty string passes.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.String Message
        {
            get
            {
                return _Message;
            }
            set
            {
                OnMessageChanging(value);
                ReportPropertyChanging("Message");
                _Message = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Message");
                OnMessageChanged();
            }
        }
        private global::System.String _Message;
        partial void OnMessageChanging(global::System.String value);
        partial void OnMessageChanged();

        /// <summary>
        /// PatientGUID is nullable. A row may carry no patient reference, and no lookup checks that
        /// a given Guid exists.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> PatientGUID
        {
            get
            {
                return _PatientGUID;
            }
            set
            {
                OnPatientGUIDChanging(value);
                ReportPropertyChanging("PatientGUID");
                _PatientGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PatientGUID");
                OnPatientGUIDChanged();
            }
        }
        private Nullable<global::System.Guid> _PatientGUID;
        partial void OnPatientGUIDChanging(Nullable<global::System.Guid> value);
        partial void OnPatientGUIDChanged();

        /// <summary>
        /// PatientName is stored as its own column beside PatientGUID, not derived from it. The two
        /// can disagree if only one is changed. The true argument allows null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String PatientName
        {
            get
            {
                return _PatientName;
            }
            set
            {
                OnPatientNameChanging(value);
                ReportPropertyChanging("PatientName");
                _PatientName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PatientName");
                OnPatientNameChanged();
            }
        }
        private global::System.String _PatientName;
        partial void OnPatientNameChanging(global::System.String value);
        partial void OnPatientNameChanged();

        /// <summary>
        /// DoctorGUID is nullable, and this class attaches no relationship or lookup to it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> DoctorGUID
        {
            get
            {
                return _DoctorGUID;
            }
            set
            {
                OnDoctorGUIDChanging(value);
                ReportPropertyChanging("DoctorGUID");
                _DoctorGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DoctorGUID");
                OnDoctorGUIDChanged();
            }
        }
        private Nullable<global::System.Guid> _DoctorGUID;
        partial void OnDoctorGUIDChanging(Nullable<global::System.Guid> value);
        partial void OnDoctorGUIDChanged();

        /// <summary>
        /// ScheduleDate is null when no time is set. This class does not compare it with
        /// CreatedDate or SentDate, so any order of the three dates is accepted.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ScheduleDate
        {
            get
            {
                return _ScheduleDate;
            }
            set
            {
                OnScheduleDateChanging(value);
                ReportPropertyChanging("ScheduleDate");
                _ScheduleDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ScheduleDate");
                OnScheduleDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _ScheduleDate;
        partial void OnScheduleDateChanging(Nullable<global::System.DateTime> value);
        partial void OnScheduleDateChanged();

        /// <summary>
        /// SentDate starts as null from the factory, and nothing in this class assigns it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> SentDate
        {
            get
            {
                return _SentDate;
            }
            set
            {
                OnSentDateChanging(value);
                ReportPropertyChanging("SentDate");
                _SentDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SentDate");
                OnSentDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _SentDate;
        partial void OnSentDateChanging(Nullable<global::System.DateTime> value);
        partial void OnSentDateChanged();

        /// <summary>
        /// CreatedGUID is required, while UpdatedGUID and DeletedGUID are nullable. A row always
        /// names its creator, and the update and delete pairs stay null until assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Guid CreatedGUID
        {
            get
            {
                return _CreatedGUID;
            }
            set
            {
                OnCreatedGUIDChanging(value);
                ReportPropertyChanging("CreatedGUID");
                // For a Guid, SetValidValue returns the value unchanged, so any Guid is stored
                // without checks.
                _CreatedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedGUID");
                OnCreatedGUIDChanged();
            }
        }
        private global::System.Guid _CreatedGUID;
        partial void OnCreatedGUIDChanging(global::System.Guid value);
        partial void OnCreatedGUIDChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.DateTime CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                OnCreatedDateChanging(value);
                ReportPropertyChanging("CreatedDate");
                _CreatedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedDate");
                OnCreatedDateChanged();
            }
        }
        private global::System.DateTime _CreatedDate;
        partial void OnCreatedDateChanging(global::System.DateTime value);
        partial void OnCreatedDateChanged();

        /// <summary>
        /// UpdatedGUID and UpdatedDate are independent nullable columns. Setting one does not set
        /// the other or refresh UpdatedDate automatically.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> UpdatedGUID
        {
            get
            {
                return _UpdatedGUID;
            }
            set
            {
                OnUpdatedGUIDChanging(value);
                ReportPropertyChanging("UpdatedGUID");
                _UpdatedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedGUID");
                OnUpdatedGUIDChanged();
            }
        }
        private Nullable<global::System.Guid> _UpdatedGUID;
        partial void OnUpdatedGUIDChanging(Nullable<global::System.Guid> value);
        partial void OnUpdatedGUIDChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UpdatedDate
        {
            get
            {
                return _UpdatedDate;
            }
            set
            {
                OnUpdatedDateChanging(value);
                ReportPropertyChanging("UpdatedDate");
                _UpdatedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedDate");
                OnUpdatedDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _UpdatedDate;
        partial void OnUpdatedDateChanging(Nullable<global::System.DateTime> value);
        partial void OnUpdatedDateChanged();

        /// <summary>
        /// Assigning DeletedGUID or DeletedDate only records values in the row. It does not delete
        /// the entity from the context or detach it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> DeletedGUID
        {
            get
            {
                return _DeletedGUID;
            }
            set
            {
                OnDeletedGUIDChanging(value);
                ReportPropertyChanging("DeletedGUID");
                _DeletedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DeletedGUID");
                OnDeletedGUIDChanged();
            }
        }
        private Nullable<global::System.Guid> _DeletedGUID;
        partial void OnDeletedGUIDChanging(Nullable<global::System.Guid> value);
        partial void OnDeletedGUIDChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DeletedDate
        {
            get
            {
                return _DeletedDate;
            }
            set
            {
                OnDeletedDateChanging(value);
                ReportPropertyChanging("DeletedDate");
                _DeletedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DeletedDate");
                OnDeletedDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _DeletedDate;
        partial void OnDeletedDateChanging(Nullable<global::System.DateTime> value);
        partial void OnDeletedDateChanged();

        /// <summary>
        /// RetryCount is a required int that starts at whatever the factory received. SetValidValue
        /// passes ints through, so no bound is enforced here. An unchecked increment past
        /// int.MaxValue would wrap to int.MinValue.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 RetryCount
        {
            get
            {
                return _RetryCount;
            }
            set
            {
                OnRetryCountChanging(value);
                ReportPropertyChanging("RetryCount");
                _RetryCount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RetryCount");
                OnRetryCountChanged();
            }
        }
        private global::System.Int32 _RetryCount;
        partial void OnRetryCountChanging(global::System.Int32 value);
        partial void OnRetryCountChanged();

        /// <summary>
        /// LastTryDate is nullable and set independently of RetryCount. Nothing here advances one
        /// when the other changes.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> LastTryDate
        {
            get
            {
                return _LastTryDate;
            }
            set
            {
                OnLastTryDateChanging(value);
                ReportPropertyChanging("LastTryDate");
                _LastTryDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastTryDate");
                OnLastTryDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _LastTryDate;
        partial void OnLastTryDateChanging(Nullable<global::System.DateTime> value);
        partial void OnLastTryDateChanged();

        /// <summary>
        /// LastError is nullable text, and the setter enforces no length. Any limit comes only from
        /// the database column, which rejects an over-long value when changes are saved.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String LastError
        {
            get
            {
                return _LastError;
            }
            set
            {
                OnLastErrorChanging(value);
                ReportPropertyChanging("LastError");
                // The true argument allows null, so LastError can be cleared by assigning null.
                _LastError = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LastError");
                OnLastErrorChanged();
            }
        }
        private global::System.String _LastError;
        partial void OnLastErrorChanging(global::System.String value);
        partial void OnLastErrorChanged();

        #endregion

    }
}
