#pragma warning disable 1591

namespace Talmevik.Core.Dal
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="TMessage")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class TMessage : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject, IMessage
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new TMessage object.
        /// </summary>
        /// <param name="mESSAGESTATUS">Initial value of the MESSAGESTATUS property.</param>
        /// <param name="pRIORITY">Initial value of the PRIORITY property.</param>
        /// <param name="uSERGUID">Initial value of the USERGUID property.</param>
        /// <param name="fROMGUID">Initial value of the FROMGUID property.</param>
        /// <param name="mESSAGEDATE">Initial value of the MESSAGEDATE property.</param>
        /// <param name="rECORDGUID">Initial value of the RECORDGUID property.</param>
        public static TMessage CreateTMessage(int mESSAGESTATUS, int pRIORITY, global::System.Guid uSERGUID, global::System.Guid fROMGUID, global::System.DateTime mESSAGEDATE, global::System.Guid rECORDGUID)
        {
            TMessage tMessage = new TMessage();
            tMessage.MESSAGESTATUS = mESSAGESTATUS;
            tMessage.PRIORITY = pRIORITY;
            tMessage.USERGUID = uSERGUID;
            tMessage.FROMGUID = fROMGUID;
            tMessage.MESSAGEDATE = mESSAGEDATE;
            tMessage.RECORDGUID = rECORDGUID;
            return tMessage;
        }
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> MESSAGEGUID
        {
            get
            {
                return _MESSAGEGUID;
            }
            set
            {
                OnMESSAGEGUIDChanging(value);
                ReportPropertyChanging("MESSAGEGUID");
                _MESSAGEGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESSAGEGUID");
                OnMESSAGEGUIDChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _MESSAGEGUID;
        partial void OnMESSAGEGUIDChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnMESSAGEGUIDChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int MESSAGESTATUS
        {
            get
            {
                return _MESSAGESTATUS;
            }
            set
            {
                OnMESSAGESTATUSChanging(value);
                ReportPropertyChanging("MESSAGESTATUS");
                _MESSAGESTATUS = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESSAGESTATUS");
                OnMESSAGESTATUSChanged();
            }
        }
        private int _MESSAGESTATUS;
        partial void OnMESSAGESTATUSChanging(int value);
        partial void OnMESSAGESTATUSChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int PRIORITY
        {
            get
            {
                return _PRIORITY;
            }
            set
            {
                OnPRIORITYChanging(value);
                ReportPropertyChanging("PRIORITY");
                _PRIORITY = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PRIORITY");
                OnPRIORITYChanged();
            }
        }
        private int _PRIORITY;
        partial void OnPRIORITYChanging(int value);
        partial void OnPRIORITYChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid USERGUID
        {
            get
            {
                return _USERGUID;
            }
            set
            {
                OnUSERGUIDChanging(value);
                ReportPropertyChanging("USERGUID");
                _USERGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("USERGUID");
                OnUSERGUIDChanged();
            }
        }
        private global::System.Guid _USERGUID;
        partial void OnUSERGUIDChanging(global::System.Guid value);
        partial void OnUSERGUIDChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid FROMGUID
        {
            get
            {
                return _FROMGUID;
            }
            set
            {
                OnFROMGUIDChanging(value);
                ReportPropertyChanging("FROMGUID");
                _FROMGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FROMGUID");
                OnFROMGUIDChanged();
            }
        }
        private global::System.Guid _FROMGUID;
        partial void OnFROMGUIDChanging(global::System.Guid value);
        partial void OnFROMGUIDChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime MESSAGEDATE
        {
            get
            {
                return _MESSAGEDATE;
            }
            set
            {
                OnMESSAGEDATEChanging(value);
                ReportPropertyChanging("MESSAGEDATE");
                _MESSAGEDATE = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MESSAGEDATE");
                OnMESSAGEDATEChanged();
            }
        }
        private global::System.DateTime _MESSAGEDATE;
        partial void OnMESSAGEDATEChanging(global::System.DateTime value);
        partial void OnMESSAGEDATEChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SUBJECT
        {
            get
            {
                return _SUBJECT;
            }
            set
            {
                OnSUBJECTChanging(value);
                ReportPropertyChanging("SUBJECT");
                _SUBJECT = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SUBJECT");
                OnSUBJECTChanged();
            }
        }
        private string _SUBJECT;
        partial void OnSUBJECTChanging(string value);
        partial void OnSUBJECTChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MESSAGE
        {
            get
            {
                return _MESSAGE;
            }
            set
            {
                OnMESSAGEChanging(value);
                ReportPropertyChanging("MESSAGE");
                _MESSAGE = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MESSAGE");
                OnMESSAGEChanged();
            }
        }
        private string _MESSAGE;
        partial void OnMESSAGEChanging(string value);
        partial void OnMESSAGEChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                OnCreatedDateChanging(value);
                ReportPropertyChanging("CreatedDate");
                _CreatedDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedDate");
                OnCreatedDateChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _CreatedDate;
        partial void OnCreatedDateChanging(global::System.Nullable<global::System.DateTime> value);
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
                return _UpdatedDate;
            }
            set
            {
                OnUpdatedDateChanging(value);
                ReportPropertyChanging("UpdatedDate");
                _UpdatedDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedDate");
                OnUpdatedDateChanged();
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
                return _DeletedDate;
            }
            set
            {
                OnDeletedDateChanging(value);
                ReportPropertyChanging("DeletedDate");
                _DeletedDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DeletedDate");
                OnDeletedDateChanged();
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
        public global::System.Nullable<global::System.Guid> PatientGUID
        {
            get
            {
                return _PatientGUID;
            }
            set
            {
                OnPatientGUIDChanging(value);
                ReportPropertyChanging("PatientGUID");
                _PatientGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PatientGUID");
                OnPatientGUIDChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _PatientGUID;
        partial void OnPatientGUIDChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnPatientGUIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> CreatedGUID
        {
            get
            {
                return _CreatedGUID;
            }
            set
            {
                OnCreatedGUIDChanging(value);
                ReportPropertyChanging("CreatedGUID");
                _CreatedGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedGUID");
                OnCreatedGUIDChanged();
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
                return _UpdatedGUID;
            }
            set
            {
                OnUpdatedGUIDChanging(value);
                ReportPropertyChanging("UpdatedGUID");
                _UpdatedGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedGUID");
                OnUpdatedGUIDChanged();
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
                return _DeletedGUID;
            }
            set
            {
                OnDeletedGUIDChanging(value);
                ReportPropertyChanging("DeletedGUID");
                _DeletedGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DeletedGUID");
                OnDeletedGUIDChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _DeletedGUID;
        partial void OnDeletedGUIDChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnDeletedGUIDChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid RECORDGUID
        {
            get
            {
                return _RECORDGUID;
            }
            set
            {
                if (_RECORDGUID != value)
                {
                    OnRECORDGUIDChanging(value);
                    ReportPropertyChanging("RECORDGUID");
                    _RECORDGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("RECORDGUID");
                    OnRECORDGUIDChanged();
                }
            }
        }
        private global::System.Guid _RECORDGUID;
        partial void OnRECORDGUIDChanging(global::System.Guid value);
        partial void OnRECORDGUIDChanged();

        #endregion

    
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Talmevik.Core.Model", "PatientTMessage", "Patient")]
        public Patient Patient
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Patient>("Talmevik.Core.Model.PatientTMessage", "Patient").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Patient>("Talmevik.Core.Model.PatientTMessage", "Patient").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Patient> PatientReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Patient>("Talmevik.Core.Model.PatientTMessage", "Patient");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Patient>("Talmevik.Core.Model.PatientTMessage", "Patient", value);
                }
            }
        }

        #endregion

        public string SENTTO
        {
            get { return ""; }
        }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="UserDefinedField")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class UserDefinedField : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new UserDefinedField object.
        /// </summary>
        /// <param name="fieldName">Initial value of the FieldName property.</param>
        /// <param name="fieldGUID">Initial value of the FieldGUID property.</param>
        public static UserDefinedField CreateUserDefinedField(global::System.String fieldName, global::System.Guid fieldGUID)
        {
            UserDefinedField userDefinedField = new UserDefinedField();
            userDefinedField.FieldName = fieldName;
            userDefinedField.FieldGUID = fieldGUID;
            return userDefinedField;
        }
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FieldName
        {
            get
            {
                return _FieldName;
            }
            set
            {
                OnFieldNameChanging(value);
                ReportPropertyChanging("FieldName");
                _FieldName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("FieldName");
                OnFieldNameChanged();
            }
        }
        private global::System.String _FieldName;
        partial void OnFieldNameChanging(global::System.String value);
        partial void OnFieldNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FieldValue
        {
            get
            {
                return _FieldValue;
            }
            set
            {
                OnFieldValueChanging(value);
                ReportPropertyChanging("FieldValue");
                _FieldValue = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FieldValue");
                OnFieldValueChanged();
            }
        }
        private global::System.String _FieldValue;
        partial void OnFieldValueChanging(global::System.String value);
        partial void OnFieldValueChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Note
        {
            get
            {
                return _Note;
            }
            set
            {
                OnNoteChanging(value);
                ReportPropertyChanging("Note");
                _Note = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Note");
                OnNoteChanged();
            }
        }
        private global::System.String _Note;
        partial void OnNoteChanging(global::System.String value);
        partial void OnNoteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> DeletedDate
        {
            get
            {
                return _DeletedDate;
            }
            set
            {
                OnDeletedDateChanging(value);
                ReportPropertyChanging("DeletedDate");
                _DeletedDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DeletedDate");
                OnDeletedDateChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _DeletedDate;
        partial void OnDeletedDateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnDeletedDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid FieldGUID
        {
            get
            {
                return _FieldGUID;
            }
            set
            {
                if (_FieldGUID != value)
                {
                    OnFieldGUIDChanging(value);
                    ReportPropertyChanging("FieldGUID");
                    _FieldGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("FieldGUID");
                    OnFieldGUIDChanged();
                }
            }
        }
        private global::System.Guid _FieldGUID;
        partial void OnFieldGUIDChanging(global::System.Guid value);
        partial void OnFieldGUIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> DeletedGUID
        {
            get
            {
                return _DeletedGUID;
            }
            set
            {
                OnDeletedGUIDChanging(value);
                ReportPropertyChanging("DeletedGUID");
                _DeletedGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DeletedGUID");
                OnDeletedGUIDChanged();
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
        public global::System.Nullable<global::System.Guid> ContactGUID
        {
            get
            {
                return _ContactGUID;
            }
            set
            {
                OnContactGUIDChanging(value);
                ReportPropertyChanging("ContactGUID");
                _ContactGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ContactGUID");
                OnContactGUIDChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _ContactGUID;
        partial void OnContactGUIDChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnContactGUIDChanged();

        #endregion

    
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Talmevik.Core.Model", "PatientBaseUserDefinedField", "PatientBase")]
        public PatientBase Patient
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PatientBase>("Talmevik.Core.Model.PatientBaseUserDefinedField", "PatientBase").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PatientBase>("Talmevik.Core.Model.PatientBaseUserDefinedField", "PatientBase").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<PatientBase> PatientReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PatientBase>("Talmevik.Core.Model.PatientBaseUserDefinedField", "PatientBase");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PatientBase>("Talmevik.Core.Model.PatientBaseUserDefinedField", "PatientBase", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="Visit")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class Visit : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Visit object.
        /// </summary>
        /// <param name="timeArrived">Initial value of the TimeArrived property.</param>
        /// <param name="patientGUID">Initial value of the PatientGUID property.</param>
        /// <param name="visitGUID">Initial value of the VisitGUID property.</param>
        /// <param name="createdDate">Initial value of the CreatedDate property.</param>
        public static Visit CreateVisit(global::System.DateTime timeArrived, global::System.Guid patientGUID, global::System.Guid visitGUID, global::System.DateTime createdDate)
        {
            Visit visit = new Visit();
            visit.TimeArrived = timeArrived;
            visit.PatientGUID = patientGUID;
            visit.VisitGUID = visitGUID;
            visit.CreatedDate = createdDate;
            return visit;
        }
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> ConsultStart
        {
            get
            {
                return _ConsultStart;
            }
            set
            {
                OnConsultStartChanging(value);
                ReportPropertyChanging("ConsultStart");
                _ConsultStart = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConsultStart");
                OnConsultStartChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _ConsultStart;
        partial void OnConsultStartChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnConsultStartChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> ConsultEnd
        {
            get
            {
                return _ConsultEnd;
            }
            set
            {
                OnConsultEndChanging(value);
                ReportPropertyChanging("ConsultEnd");
                _ConsultEnd = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConsultEnd");
                OnConsultEndChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _ConsultEnd;
        partial void OnConsultEndChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnConsultEndChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime TimeArrived
        {
            get
            {
                return _TimeArrived;
            }
            set
            {
                OnTimeArrivedChanging(value);
                ReportPropertyChanging("TimeArrived");
                _TimeArrived = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TimeArrived");
                OnTimeArrivedChanged();
            }
        }
        private global::System.DateTime _TimeArrived;
        partial void OnTimeArrivedChanging(global::System.DateTime value);
        partial void OnTimeArrivedChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> TimeLeft
        {
            get
            {
                return _TimeLeft;
            }
            set
            {
                OnTimeLeftChanging(value);
                ReportPropertyChanging("TimeLeft");
                _TimeLeft = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TimeLeft");
                OnTimeLeftChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _TimeLeft;
        partial void OnTimeLeftChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnTimeLeftChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Note
        {
            get
            {
                return _Note;
            }
            set
            {
                OnNoteChanging(value);
                ReportPropertyChanging("Note");
                _Note = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Note");
                OnNoteChanged();
            }
        }
        private global::System.String _Note;
        partial void OnNoteChanging(global::System.String value);
        partial void OnNoteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> Flag
        {
            get
            {
                return _Flag;
            }
            set
            {
                OnFlagChanging(value);
                ReportPropertyChanging("Flag");
                _Flag = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Flag");
                OnFlagChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _Flag;
        partial void OnFlagChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnFlagChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> ApptTime
        {
            get
            {
                return _ApptTime;
            }
            set
            {
                OnApptTimeChanging(value);
                ReportPropertyChanging("ApptTime");
                _ApptTime = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ApptTime");
                OnApptTimeChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _ApptTime;
        partial void OnApptTimeChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnApptTimeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> OwedTotal
        {
            get
            {
                return _OwedTotal;
            }
            set
            {
                OnOwedTotalChanging(value);
                ReportPropertyChanging("OwedTotal");
                _OwedTotal = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OwedTotal");
                OnOwedTotalChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _OwedTotal;
        partial void OnOwedTotalChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnOwedTotalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> PrevousConsultDate
        {
            get
            {
                return _PrevousConsultDate;
            }
            set
            {
                OnPrevousConsultDateChanging(value);
                ReportPropertyChanging("PrevousConsultDate");
                _PrevousConsultDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PrevousConsultDate");
                OnPrevousConsultDateChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _PrevousConsultDate;
        partial void OnPrevousConsultDateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnPrevousConsultDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Reason
        {
            get
            {
                return _Reason;
            }
            set
            {
                OnReasonChanging(value);
                ReportPropertyChanging("Reason");
                _Reason = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Reason");
                OnReasonChanged();
            }
        }
        private global::System.String _Reason;
        partial void OnReasonChanging(global::System.String value);
        partial void OnReasonChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Warning
        {
            get
            {
                return _Warning;
            }
            set
            {
                OnWarningChanging(value);
                ReportPropertyChanging("Warning");
                _Warning = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Warning");
                OnWarningChanged();
            }
        }
        private global::System.String _Warning;
        partial void OnWarningChanging(global::System.String value);
        partial void OnWarningChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> Owed
        {
            get
            {
                return _Owed;
            }
            set
            {
                OnOwedChanging(value);
                ReportPropertyChanging("Owed");
                _Owed = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Owed");
                OnOwedChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _Owed;
        partial void OnOwedChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnOwedChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String PatientType
        {
            get
            {
                return _PatientType;
            }
            set
            {
                OnPatientTypeChanging(value);
                ReportPropertyChanging("PatientType");
                _PatientType = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PatientType");
                OnPatientTypeChanged();
            }
        }
        private global::System.String _PatientType;
        partial void OnPatientTypeChanging(global::System.String value);
        partial void OnPatientTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> AppointmentGUID
        {
            get
            {
                return _AppointmentGUID;
            }
            set
            {
                OnAppointmentGUIDChanging(value);
                ReportPropertyChanging("AppointmentGUID");
                _AppointmentGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AppointmentGUID");
                OnAppointmentGUIDChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _AppointmentGUID;
        partial void OnAppointmentGUIDChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnAppointmentGUIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid PatientGUID
        {
            get
            {
                return _PatientGUID;
            }
            set
            {
                OnPatientGUIDChanging(value);
                ReportPropertyChanging("PatientGUID");
                _PatientGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PatientGUID");
                OnPatientGUIDChanged();
            }
        }
        private global::System.Guid _PatientGUID;
        partial void OnPatientGUIDChanging(global::System.Guid value);
        partial void OnPatientGUIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid VisitGUID
        {
            get
            {
                return _VisitGUID;
            }
            set
            {
                if (_VisitGUID != value)
                {
                    OnVisitGUIDChanging(value);
                    ReportPropertyChanging("VisitGUID");
                    _VisitGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("VisitGUID");
                    OnVisitGUIDChanged();
                }
            }
        }
        private global::System.Guid _VisitGUID;
        partial void OnVisitGUIDChanging(global::System.Guid value);
        partial void OnVisitGUIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _CreatedDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedDate");
                OnCreatedDateChanged();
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
                return _UpdatedDate;
            }
            set
            {
                OnUpdatedDateChanging(value);
                ReportPropertyChanging("UpdatedDate");
                _UpdatedDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedDate");
                OnUpdatedDateChanged();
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
                return _DeletedDate;
            }
            set
            {
                OnDeletedDateChanging(value);
                ReportPropertyChanging("DeletedDate");
                _DeletedDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DeletedDate");
                OnDeletedDateChanged();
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
                return _CreatedGUID;
            }
            set
            {
                OnCreatedGUIDChanging(value);
                ReportPropertyChanging("CreatedGUID");
                _CreatedGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedGUID");
                OnCreatedGUIDChanged();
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
                return _UpdatedGUID;
            }
            set
            {
                OnUpdatedGUIDChanging(value);
                ReportPropertyChanging("UpdatedGUID");
                _UpdatedGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedGUID");
                OnUpdatedGUIDChanged();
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
                return _DeletedGUID;
            }
            set
            {
                OnDeletedGUIDChanging(value);
                ReportPropertyChanging("DeletedGUID");
                _DeletedGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DeletedGUID");
                OnDeletedGUIDChanged();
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
        public global::System.Nullable<global::System.Guid> ProviderGUID
        {
            get
            {
                return _ProviderGUID;
            }
            set
            {
                OnProviderGUIDChanging(value);
                ReportPropertyChanging("ProviderGUID");
                _ProviderGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProviderGUID");
                OnProviderGUIDChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _ProviderGUID;
        partial void OnProviderGUIDChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnProviderGUIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> BusinessAddressGUID
        {
            get
            {
                return _BusinessAddressGUID;
            }
            set
            {
                OnBusinessAddressGUIDChanging(value);
                ReportPropertyChanging("BusinessAddressGUID");
                _BusinessAddressGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BusinessAddressGUID");
                OnBusinessAddressGUIDChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _BusinessAddressGUID;
        partial void OnBusinessAddressGUIDChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnBusinessAddressGUIDChanged();

        #endregion

    }
}
