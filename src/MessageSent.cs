/*
 * Holds one sent message as an Entity Framework EntityObject mapped to the MessageSent type of the
 * Talmevik.Core.Model conceptual model. Every mapped setter wraps its field write between
 * ReportPropertyChanging and ReportPropertyChanged, so the object context's change tracker sees
 * the edit, and StructuralObject.SetValidValue checks the value on the way in. The Patient link is
 * kept in no field: both navigation properties reach one EntityReference through the
 * RelationshipManager. CreateMessageSent fills the five non-nullable columns. Two extra GUIDs and
 * the IMessage view sit outside the mapping.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Talmevik.Core.Dal
{
    /// <summary>
    /// Serializable and DataContract let both binary and data contract serializers copy instances.
    /// IsReference makes the data contract serializer write each object once and refer to it by id
    /// afterwards, so graphs that share or cycle through entities can still be serialized.
    /// </summary>
    [System.Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="MessageSent")]
    public class MessageSent : EntityObject, IMessage
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new MessageSent object.
        /// </summary>
        /// <param name="mESSAGEGUID">Initial value of MESSAGEGUID.</param>
        /// <param name="pRIORITY">Initial value of PRIORITY.</param>
        /// <param name="uSERGUID">Initial value of USERGUID.</param>
        /// <param name="mESSAGESTATUS">Initial value of MESSAGESTATUS.</param>
        /// <param name="mESSAGEDATE">Initial value of MESSAGEDATE.</param>
        public static MessageSent CreateMessageSent(global::System.Guid mESSAGEGUID, global::System.Int32 pRIORITY, global::System.Guid uSERGUID, global::System.Int32 mESSAGESTATUS, global::System.DateTime mESSAGEDATE)
        {
            // Only the properties mapped with IsNullable=false are set here. SENTTO, SUBJECT,
            // MESSAGE and the nullable dates and GUIDs stay null until assigned, and FROMGUID and
            // RECORDGUID stay Guid.Empty.
            MessageSent messagesent = new MessageSent();
            messagesent.MESSAGEGUID = mESSAGEGUID;
            messagesent.PRIORITY = pRIORITY;
            messagesent.USERGUID = uSERGUID;
            messagesent.MESSAGESTATUS = mESSAGESTATUS;
            messagesent.MESSAGEDATE = mESSAGEDATE;
            return messagesent;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property MESSAGEGUID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid MESSAGEGUID
        {
            get
            {
                return _MESSAGEGUID;
            }
            set
            {
                // MESSAGEGUID is the entity key, and it is the only setter that compares first.
                // Assigning the value it already holds reports nothing, while every other setter
                // reports a change even when the new value equals the old.
                if (_MESSAGEGUID != value)
                {
                    // Changing must come before the write and Changed after it, because the
                    // tracker records the original value between the two calls. Writing the
                    // backing field directly would leave the edit unrecorded.
                    ReportPropertyChanging("MESSAGEGUID");
                    _MESSAGEGUID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MESSAGEGUID");
                }
            }
        }
        /// <summary>
        /// Written only through the setter above, so each change to the key goes through the
        /// tracker notifications.
        /// </summary>
        private global::System.Guid _MESSAGEGUID;
    
        /// <summary>
        /// There are no comments for Property PRIORITY in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 PRIORITY
        {
            get
            {
                return _PRIORITY;
            }
            set
            {
                ReportPropertyChanging("PRIORITY");
                _PRIORITY = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PRIORITY");
            }
        }
        private global::System.Int32 _PRIORITY;
    
        /// <summary>
        /// There are no comments for Property USERGUID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid USERGUID
        {
            get
            {
                return _USERGUID;
            }
            set
            {
                ReportPropertyChanging("USERGUID");
                _USERGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("USERGUID");
            }
        }
        private global::System.Guid _USERGUID;
    
        /// <summary>
        /// There are no comments for Property MESSAGESTATUS in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 MESSAGESTATUS
        {
            get
            {
                return _MESSAGESTATUS;
            }
            set
            {
                ReportPropertyChanging("MESSAGESTATUS");
                _MESSAGESTATUS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESSAGESTATUS");
            }
        }
        private global::System.Int32 _MESSAGESTATUS;
    
        /// <summary>
        /// There are no comments for Property MESSAGEDATE in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime MESSAGEDATE
        {
            get
            {
                return _MESSAGEDATE;
            }
            set
            {
                ReportPropertyChanging("MESSAGEDATE");
                _MESSAGEDATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESSAGEDATE");
            }
        }
        private global::System.DateTime _MESSAGEDATE;
    
        /// <summary>
        /// There are no comments for Property SENTTO in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SENTTO
        {
            get
            {
                return _SENTTO;
            }
            set
            {
                ReportPropertyChanging("SENTTO");
                // The true argument marks the string as nullable, so null is stored. With false,
                // SetValidValue would throw on a null string, which would not fit these
                // IsNullable=true columns.
                _SENTTO = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SENTTO");
            }
        }
        private global::System.String _SENTTO;
    
        /// <summary>
        /// There are no comments for Property SUBJECT in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SUBJECT
        {
            get
            {
                return _SUBJECT;
            }
            set
            {
                ReportPropertyChanging("SUBJECT");
                _SUBJECT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SUBJECT");
            }
        }
        private global::System.String _SUBJECT;
    
        /// <summary>
        /// There are no comments for Property MESSAGE in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MESSAGE
        {
            get
            {
                return _MESSAGE;
            }
            set
            {
                ReportPropertyChanging("MESSAGE");
                _MESSAGE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MESSAGE");
            }
        }
        private global::System.String _MESSAGE;
    
        /// <summary>
        /// There are no comments for Property CreatedDate in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                ReportPropertyChanging("CreatedDate");
                // The Nullable overload of SetValidValue accepts null, so the date can be cleared
                // as well as set.
                _CreatedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedDate");
            }
        }
        private Nullable<global::System.DateTime> _CreatedDate;
    
        /// <summary>
        /// There are no comments for Property UpdatedDate in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
        /// There are no comments for Property DeletedDate in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
        /// There are no comments for Property PatientGUID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> PatientGUID
        {
            get
            {
                return _PatientGUID;
            }
            set
            {
                ReportPropertyChanging("PatientGUID");
                // A plain scalar column. Nothing in this class copies it to or from the Patient
                // navigation reference below.
                _PatientGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PatientGUID");
            }
        }
        private Nullable<global::System.Guid> _PatientGUID;
    
        /// <summary>
        /// There are no comments for Property CreatedGUID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
        /// There are no comments for Property UpdatedGUID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
        /// There are no comments for Property DeletedGUID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// There are no comments for Patient in the schema.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Talmevik.Core.Model", "PatientMessageSent", "Patient")]
        public Patient Patient
        {
            get
            {
                // Resolves the PatientMessageSent relationship in the Patient role. Value is null
                // when no patient is related or the reference has not been loaded yet.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Patient>("Talmevik.Core.Model.PatientMessageSent", "Patient").Value;
            }
            // Assigning Value replaces the single related Patient, and assigning null removes the
            // link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Patient>("Talmevik.Core.Model.PatientMessageSent", "Patient").Value = value;
            }
        }

        /// <summary>
        /// Exposes the EntityReference itself, so callers can Load it, check IsLoaded or set its
        /// EntityKey without fetching the Patient. Browsable(false) hides it from designer property
        /// grids.
        /// </summary>
        [Browsable(false)]
        [DataMemberAttribute()]
        public EntityReference<Patient> PatientReference
        {
            get
            {
                // Returns the same reference that the Patient property reads and writes, so a
                // change made through either one is seen by both.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Patient>("Talmevik.Core.Model.PatientMessageSent", "Patient");
            }
            set
            {
                // Null is ignored, which leaves the existing reference in place. Any other value
                // is handed to InitializeRelatedReference for this relationship and role.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Patient>("Talmevik.Core.Model.PatientMessageSent", "Patient", value);
                }
            }
        }

        #endregion
        /// <summary>
        /// FROMGUID and RECORDGUID carry no EDM or DataMember attributes. Entity Framework
        /// therefore neither maps nor tracks them, and the data contract serializer leaves them
        /// out. A reloaded or deserialized entity has them at Guid.Empty.
        /// </summary>
        public Guid FROMGUID { get; set; }

        public Guid RECORDGUID { get; set; }

        /// <summary>
        /// Explicit implementation: code holding an IMessage sees the key as Guid?, while
        /// MessageSent's own public key stays non-nullable.
        /// </summary>
        Guid? IMessage.MESSAGEGUID
        {
            // This getter always has a value, because the key is a non-nullable Guid. An unset key
            // comes back as Guid.Empty, not null.
            get { return MESSAGEGUID; }
        }
    }
}
