/*
 * Defines the Entity Framework entity for the SMSMessage type of PracCoreModel, keyed by SMSGUID
 * rather than by ID. Every mapped property setter runs the same steps in order. First comes a
 * partial Changing hook, then ReportPropertyChanging, then validation through
 * StructuralObject.SetValidValue, then ReportPropertyChanged, and last a partial Changed hook.
 * This lets an ObjectContext's change tracker record the old value and mark the new one as
 * modified. CreateSMSMessage builds an instance with every non-nullable column filled, and the
 * nullable columns stay null until callers assign them. The only shared state is the private
 * backing fields, which the public properties expose one to one.
 */
namespace Talmevik.Core.Dal
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using Talmevik.Common;

    /// <summary>
    /// سیستم پیامک
    ///پیامک
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName = "PracCoreModel", Name = "SMSMessage")]
    public partial class SMSMessage : EntityObject, ISMSMessage
    {
        #region Factory Method

        /// <summary>
        /// Create a new SMSMessage object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="direction">Initial value of the Direction property.</param>
        /// <param name="phone">Initial value of the Phone property.</param>
        /// <param name="createdDate">Initial value of the CreatedDate property.</param>
        /// <param name="sMSGUID">Initial value of the SMSGUID property.</param>
        /// <param name="success">Initial value of the Success property.</param>
        /// <param name="timestamp">Initial value of the Timestamp property.</param>
        public static SMSMessage CreateSMSMessage(int id, byte direction, string phone, global::System.DateTime createdDate, global::System.Guid sMSGUID, bool success, global::System.DateTime timestamp)
        {
            // The factory assigns through the property setters, not the fields, so each value is
            // validated and reported. Passing a null phone throws a ConstraintException here,
            // because Phone is declared non-nullable.
            SMSMessage sMSMessage = new SMSMessage();
            sMSMessage.ID = id;
            sMSMessage.Direction = direction;
            sMSMessage.Phone = phone;
            sMSMessage.CreatedDate = createdDate;
            sMSMessage.SMSGUID = sMSGUID;
            sMSMessage.Success = success;
            sMSMessage.Timestamp = timestamp;
            return sMSMessage;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// ID is a required integer but not the entity key. Identity in the change tracker and in
        /// key-based lookups comes from SMSGUID, so changing ID is an ordinary column update.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The Changing hook runs while the field still holds the old value, so an
                // implementation can inspect the incoming value or reject it by throwing. If the
                // hook is not implemented, the call is removed and has no effect.
                OnIDChanging(value);
                // ReportPropertyChanging must come before the write so the tracker can capture the
                // original value. ReportPropertyChanged after the write marks the property
                // modified and raises PropertyChanged.
                ReportPropertyChanging("ID");
                // For an int, SetValidValue returns its argument unchanged, so any int is stored,
                // including zero and negative values.
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        private int _ID;
        partial void OnIDChanging(int value);
        partial void OnIDChanged();

        /// <summary>
        /// ReplyTo is a nullable integer with no relationship declared in this class. Any integer
        /// or null is accepted without a lookup.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<int> ReplyTo
        {
            get
            {
                return _ReplyTo;
            }
            set
            {
                OnReplyToChanging(value);
                ReportPropertyChanging("ReplyTo");
                _ReplyTo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ReplyTo");
                OnReplyToChanged();
            }
        }
        private Nullable<int> _ReplyTo;
        partial void OnReplyToChanging(Nullable<int> value);
        partial void OnReplyToChanged();

        /// <summary>
        /// Direction is stored as a byte, so only 0 to 255 can be assigned without a cast. This
        /// class gives no meaning to particular values.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public byte Direction
        {
            get
            {
                return _Direction;
            }
            set
            {
                OnDirectionChanging(value);
                ReportPropertyChanging("Direction");
                _Direction = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Direction");
                OnDirectionChanged();
            }
        }
        private byte _Direction;
        partial void OnDirectionChanging(byte value);
        partial void OnDirectionChanged();

        /// <summary>
        /// Phone is a required string, and the false argument makes SetValidValue throw on null. At
        /// that point OnPhoneChanging and ReportPropertyChanging have already run, but the field
        /// keeps its old value. An empty string is accepted.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public string Phone
        {
            get
            {
                return _Phone;
            }
            set
            {
                OnPhoneChanging(value);
                ReportPropertyChanging("Phone");
                _Phone = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Phone");
                OnPhoneChanged();
            }
        }
        private string _Phone;
        partial void OnPhoneChanging(string value);
        partial void OnPhoneChanged();

        /// <summary>
        /// The true argument allows null, so a message row may carry no text. Empty strings are
        /// stored as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string Message
        {
            get
            {
                return _Message;
            }
            set
            {
                OnMessageChanging(value);
                ReportPropertyChanging("Message");
                _Message = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Message");
                OnMessageChanged();
            }
        }
        private string _Message;
        partial void OnMessageChanging(string value);
        partial void OnMessageChanged();

        /// <summary>
        /// ObjectGUID and ObjectType are separate nullable columns. Neither setter checks the
        /// other, so either one can be set alone.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> ObjectGUID
        {
            get
            {
                return _ObjectGUID;
            }
            set
            {
                OnObjectGUIDChanging(value);
                ReportPropertyChanging("ObjectGUID");
                _ObjectGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ObjectGUID");
                OnObjectGUIDChanged();
            }
        }
        private Nullable<global::System.Guid> _ObjectGUID;
        partial void OnObjectGUIDChanging(Nullable<global::System.Guid> value);
        partial void OnObjectGUIDChanged();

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
        /// Unlike CreatedDate, CreatedGUID is nullable and is not a factory parameter. A message
        /// built by CreateSMSMessage therefore has no creator Guid until one is assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> CreatedGUID
        {
            get
            {
                return _CreatedGUID;
            }
            set
            {
                OnCreatedGUIDChanging(value);
                ReportPropertyChanging("CreatedGUID");
                _CreatedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedGUID");
                OnCreatedGUIDChanged();
            }
        }
        private Nullable<global::System.Guid> _CreatedGUID;
        partial void OnCreatedGUIDChanging(Nullable<global::System.Guid> value);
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
        /// SMSGUID is the entity key. Entity Framework refuses to modify the key of a tracked,
        /// non-added entity through ReportPropertyChanging, so the equality guard below matters.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Guid SMSGUID
        {
            get
            {
                return _SMSGUID;
            }
            set
            {
                // For example, assigning the Guid the field already holds skips both hooks and
                // both change reports, so no event fires and nothing is marked modified. Any
                // different Guid goes through the full sequence.
                if (_SMSGUID != value)
                {
                    OnSMSGUIDChanging(value);
                    ReportPropertyChanging("SMSGUID");
                    _SMSGUID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SMSGUID");
                    OnSMSGUIDChanged();
                }
            }
        }
        private global::System.Guid _SMSGUID;
        partial void OnSMSGUIDChanging(global::System.Guid value);
        partial void OnSMSGUIDChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string ObjectType
        {
            get
            {
                return _ObjectType;
            }
            set
            {
                OnObjectTypeChanging(value);
                ReportPropertyChanging("ObjectType");
                _ObjectType = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ObjectType");
                OnObjectTypeChanged();
            }
        }
        private string _ObjectType;
        partial void OnObjectTypeChanging(string value);
        partial void OnObjectTypeChanged();

        /// <summary>
        /// Success is a required bool supplied by the factory. An object made with the
        /// parameterless constructor starts with false.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public bool Success
        {
            get
            {
                return _Success;
            }
            set
            {
                OnSuccessChanging(value);
                ReportPropertyChanging("Success");
                _Success = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Success");
                OnSuccessChanged();
            }
        }
        private bool _Success;
        partial void OnSuccessChanging(bool value);
        partial void OnSuccessChanged();

        /// <summary>
        /// Timestamp is a required DateTime separate from CreatedDate. The factory takes both from
        /// independent arguments, and nothing here keeps them in step. An object that never had it
        /// assigned holds DateTime.MinValue.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.DateTime Timestamp
        {
            get
            {
                return _Timestamp;
            }
            set
            {
                OnTimestampChanging(value);
                ReportPropertyChanging("Timestamp");
                _Timestamp = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Timestamp");
                OnTimestampChanged();
            }
        }
        private global::System.DateTime _Timestamp;
        partial void OnTimestampChanging(global::System.DateTime value);
        partial void OnTimestampChanged();

        #endregion
    }
}
