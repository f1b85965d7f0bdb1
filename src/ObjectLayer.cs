/*
 * Entity Framework object-layer classes that map entity types of the Talmevik.Core.Model
 * conceptual model onto CLR objects that an ObjectContext can track. Every scalar property setter
 * follows the same pattern. It reports the pending change, stores the value through
 * StructuralObject.SetValidValue, then reports the completed change, so the state manager and any
 * property-changed listeners see the old value and then the new one. Navigation properties keep no
 * fields of their own. They read and write through the entity's RelationshipManager, using the
 * relationship and role names from the model. The static Create methods return a fresh instance
 * that is not attached to any context, with only the values passed in set.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Talmevik.Core.Dal
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="PatientBase")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [KnownType(typeof(Patient))]
    [KnownType(typeof(Organisation))]
    public abstract class PatientBase : Contact
    {
        #region Primitive Properties
        
        /// <summary>
        /// Like every scalar property in this class, the value lives in a private backing field,
        /// and the attributes tell Entity Framework which model property it maps to.
        /// IsNullable=true means a null value is accepted and stored.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string HearFrom
        {
            get
            {
                return _HearFrom;
            }
            set
            {
                // ReportPropertyChanging has to run before the field is written, so that an
                // attached entity's change tracker can capture the original value. If it ran after
                // the assignment, the new value would be recorded as the original one.
                ReportPropertyChanging("HearFrom");
                // Passing true as the second argument lets a null string through. With false,
                // SetValidValue would throw a ConstraintException for null instead of storing it.
                _HearFrom = StructuralObject.SetValidValue(value, true);
                // Completes the changing/changed pair. The pair is raised even when the new value
                // equals the old one, because this setter, like the other scalar setters in
                // PatientBase, does no equality check.
                ReportPropertyChanged("HearFrom");
            }
        }
        private string _HearFrom;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Message
        {
            get
            {
                return _Message;
            }
            set
            {
                ReportPropertyChanging("Message");
                // Same report, store, report sequence as HearFrom. A null message is accepted
                // because isNullable is passed as true.
                _Message = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Message");
            }
        }
        private string _Message;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> OldID
        {
            get
            {
                return _OldID;
            }
            set
            {
                ReportPropertyChanging("OldID");
                // For a Nullable<int>, the single-argument SetValidValue overload is used. It has
                // no null check, so null is stored as it is.
                _OldID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OldID");
            }
        }
        private global::System.Nullable<global::System.Int32> _OldID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> PayerGUID
        {
            get
            {
                return _PayerGUID;
            }
            set
            {
                ReportPropertyChanging("PayerGUID");
                // A nullable Guid, so null is allowed and kept unchanged. This scalar value is
                // held in its own field, separate from the Payer navigation property further down.
                _PayerGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PayerGUID");
            }
        }
        private global::System.Nullable<global::System.Guid> _PayerGUID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> NextOfKinGUID
        {
            get
            {
                return _NextOfKinGUID;
            }
            set
            {
                ReportPropertyChanging("NextOfKinGUID");
                // Same nullable-Guid handling as PayerGUID. Null passes straight through
                // SetValidValue.
                _NextOfKinGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NextOfKinGUID");
            }
        }
        private global::System.Nullable<global::System.Guid> _NextOfKinGUID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FileNum
        {
            get
            {
                return _FileNum;
            }
            set
            {
                ReportPropertyChanging("FileNum");
                // FileNum and MinorFileNum are plain nullable strings. Assigning null or an empty
                // string both pass SetValidValue unchanged.
                _FileNum = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FileNum");
            }
        }
        private string _FileNum;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MinorFileNum
        {
            get
            {
                return _MinorFileNum;
            }
            set
            {
                ReportPropertyChanging("MinorFileNum");
                _MinorFileNum = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MinorFileNum");
            }
        }
        private string _MinorFileNum;
    
        /// <summary>
        /// IsNullable=false: unlike the string and Nullable properties above, this model property
        /// must always hold a value, and the bool type itself guarantees one.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool SendAddressInd
        {
            get
            {
                return _SendAddressInd;
            }
            set
            {
                ReportPropertyChanging("SendAddressInd");
                // For a non-nullable bool every value is valid. A new instance starts at false,
                // because nothing in this class initialises the field.
                _SendAddressInd = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SendAddressInd");
            }
        }
        private bool _SendAddressInd;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool MedicarePlus
        {
            get
            {
                return _MedicarePlus;
            }
            set
            {
                ReportPropertyChanging("MedicarePlus");
                // Same as SendAddressInd: a required bool that defaults to false on a new object
                // until a caller assigns it.
                _MedicarePlus = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MedicarePlus");
            }
        }
        private bool _MedicarePlus;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string CultureBackground
        {
            get
            {
                return _CultureBackground;
            }
            set
            {
                ReportPropertyChanging("CultureBackground");
                _CultureBackground = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CultureBackground");
            }
        }
        private string _CultureBackground;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> AccountTypeID
        {
            get
            {
                return _AccountTypeID;
            }
            set
            {
                ReportPropertyChanging("AccountTypeID");
                // Nullable int, so clearing the account type is done by assigning null rather than
                // any sentinel number.
                _AccountTypeID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AccountTypeID");
            }
        }
        private global::System.Nullable<global::System.Int32> _AccountTypeID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ResidentialAddressType
        {
            get
            {
                return _ResidentialAddressType;
            }
            set
            {
                ReportPropertyChanging("ResidentialAddressType");
                _ResidentialAddressType = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ResidentialAddressType");
            }
        }
        private string _ResidentialAddressType;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ScheduleID
        {
            get
            {
                return _ScheduleID;
            }
            set
            {
                ReportPropertyChanging("ScheduleID");
                _ScheduleID = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ScheduleID");
            }
        }
        private string _ScheduleID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Text1
        {
            get
            {
                return _Text1;
            }
            set
            {
                ReportPropertyChanging("Text1");
                // Text1, Text2 and Text3 share one pattern: nullable strings with the same
                // change-notification sequence and no length or content checks in this code.
                _Text1 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Text1");
            }
        }
        private string _Text1;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Text2
        {
            get
            {
                return _Text2;
            }
            set
            {
                ReportPropertyChanging("Text2");
                _Text2 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Text2");
            }
        }
        private string _Text2;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Text3
        {
            get
            {
                return _Text3;
            }
            set
            {
                ReportPropertyChanging("Text3");
                _Text3 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Text3");
            }
        }
        private string _Text3;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ExportId
        {
            get
            {
                return _ExportId;
            }
            set
            {
                ReportPropertyChanging("ExportId");
                // ExportId is another nullable int. Null is stored as is, and the change is
                // reported even if the value is the same.
                _ExportId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExportId");
            }
        }
        private global::System.Nullable<global::System.Int32> _ExportId;

        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// XmlIgnore and SoapIgnore keep this collection out of XML and SOAP serialization.
        /// DataMember keeps it in DataContract serialization, where IsReference=true on the class
        /// preserves shared references and cycles between related entities.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Talmevik.Core.Model", "PatientBaseUserDefinedField", "UserDefinedField")]
        public EntityCollection<global::Talmevik.Core.Dal.UserDefinedField> UserDefinedFields
        {
            get
            {
                // Returns the related end that the RelationshipManager keeps for the
                // PatientBaseUserDefinedField relationship and its UserDefinedField role. Adding
                // to or removing from this collection changes the relationship tracked for this
                // entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Talmevik.Core.Dal.UserDefinedField>("Talmevik.Core.Model.PatientBaseUserDefinedField", "UserDefinedField");
            }
            set
            {
                // A null assignment is ignored. Only a non-null collection, such as one built by
                // DataContract deserialization, is handed to InitializeRelatedCollection to become
                // this entity's related end.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Talmevik.Core.Dal.UserDefinedField>("Talmevik.Core.Model.PatientBaseUserDefinedField", "UserDefinedField", value);
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Talmevik.Core.Model", "ContactPatientBase_Payer", "Contact")]
        public global::Talmevik.Core.Dal.Contact Payer
        {
            get
            {
                // Reads Value from the EntityReference for the ContactPatientBase_Payer
                // relationship and its Contact role. Null means no payer is related or, when lazy
                // loading is off, that the payer has not been loaded yet.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Talmevik.Core.Dal.Contact>("Talmevik.Core.Model.ContactPatientBase_Payer", "Contact").Value;
            }
            // Assigning a Contact replaces whatever payer was related before. Assigning null
            // removes the relationship.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Talmevik.Core.Dal.Contact>("Talmevik.Core.Model.ContactPatientBase_Payer", "Contact").Value = value;
            }
        }
        
        /// <summary>
        /// Exposes the EntityReference itself, so callers can use Load or check IsLoaded on it.
        /// Browsable(false) hides it from designer property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<global::Talmevik.Core.Dal.Contact> PayerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Talmevik.Core.Dal.Contact>("Talmevik.Core.Model.ContactPatientBase_Payer", "Contact");
            }
            set
            {
                // Null is ignored here, as in the collection setter, so an existing reference is
                // left in place. A non-null reference is initialised as this entity's related end.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Talmevik.Core.Dal.Contact>("Talmevik.Core.Model.ContactPatientBase_Payer", "Contact", value);
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Talmevik.Core.Model", "ContactPatientBase_NextOfKin", "Contact")]
        public global::Talmevik.Core.Dal.Contact NextOfKin
        {
            get
            {
                // Works the same way as Payer, but through the ContactPatientBase_NextOfKin
                // relationship. Both use the Contact role name, so only the relationship name
                // tells the two links apart.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Talmevik.Core.Dal.Contact>("Talmevik.Core.Model.ContactPatientBase_NextOfKin", "Contact").Value;
            }
            // Setting null clears the next-of-kin link. Setting a Contact replaces any previous
            // one.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Talmevik.Core.Dal.Contact>("Talmevik.Core.Model.ContactPatientBase_NextOfKin", "Contact").Value = value;
            }
        }
        
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<global::Talmevik.Core.Dal.Contact> NextOfKinReference
        {
            get
            {
                // Gives direct access to the next-of-kin EntityReference for explicit loading, in
                // the same way as PayerReference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Talmevik.Core.Dal.Contact>("Talmevik.Core.Model.ContactPatientBase_NextOfKin", "Contact");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Talmevik.Core.Dal.Contact>("Talmevik.Core.Model.ContactPatientBase_NextOfKin", "Contact", value);
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Talmevik.Core.Model", "PatientBaseDoctorPatientRight", "DoctorPatientRight")]
        public EntityCollection<global::Talmevik.Core.Dal.DoctorPatientRight> DoctorPatientRights
        {
            get
            {
                // Returns the related end for the PatientBaseDoctorPatientRight relationship.
                // Changes made to this collection become relationship changes on this entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Talmevik.Core.Dal.DoctorPatientRight>("Talmevik.Core.Model.PatientBaseDoctorPatientRight", "DoctorPatientRight");
            }
            set
            {
                // A null assignment is skipped, so deserialization can supply a collection but a
                // caller cannot clear the relationship by assigning null.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Talmevik.Core.Dal.DoctorPatientRight>("Talmevik.Core.Model.PatientBaseDoctorPatientRight", "DoctorPatientRight", value);
                }
            }
        }

        #endregion
    }

    #endregion
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="PCEHRCore")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class PCEHRCore : FileInfoCore
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new PCEHRCore object.
        /// </summary>
        /// <param name="fILESGUID">Initial value of the FILESGUID property.</param>
        /// <param name="medinetLetter">Initial value of the MedinetLetter property.</param>
        public static PCEHRCore CreatePCEHRCore(global::System.Guid fILESGUID, global::System.Boolean medinetLetter)
        {
            // Only the two values passed in are set. Every other property keeps its default, and
            // the object is not attached to any context until a caller adds it to one.
            PCEHRCore pCEHRCore = new PCEHRCore();
            pCEHRCore.FILESGUID = fILESGUID;
            pCEHRCore.MedinetLetter = medinetLetter;
            return pCEHRCore;
        }

        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="PhotoCore")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class PhotoCore : FileInfoCore
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new PhotoCore object.
        /// </summary>
        /// <param name="fILESGUID">Initial value of the FILESGUID property.</param>
        /// <param name="medinetLetter">Initial value of the MedinetLetter property.</param>
        public static PhotoCore CreatePhotoCore(global::System.Guid fILESGUID, global::System.Boolean medinetLetter)
        {
            // Same as CreatePCEHRCore. In the shown code, the two classes differ only in the
            // entity type name they map to in the model.
            PhotoCore photoCore = new PhotoCore();
            photoCore.FILESGUID = fILESGUID;
            photoCore.MedinetLetter = medinetLetter;
            return photoCore;
        }

        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="PPMonitorNotification")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class PPMonitorNotification : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new PPMonitorNotification object.
        /// </summary>
        /// <param name="gUID">Initial value of the GUID property.</param>
        /// <param name="notificationID">Initial value of the NotificationID property.</param>
        public static PPMonitorNotification CreatePPMonitorNotification(global::System.Guid gUID, global::System.Int64 notificationID)
        {
            // Both arguments are required values, matching IsNullable=false on the GUID and
            // NotificationID properties below.
            PPMonitorNotification pPMonitorNotification = new PPMonitorNotification();
            pPMonitorNotification.GUID = gUID;
            pPMonitorNotification.NotificationID = notificationID;
            return pPMonitorNotification;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// EntityKeyProperty=true marks GUID as the entity key, so it identifies the object in the
        /// state manager.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid GUID
        {
            get
            {
                return _GUID;
            }
            set
            {
                // Entity Framework does not allow a key property of a tracked, already persisted
                // entity to be reported as changing. Skipping the report when the value is the
                // same lets a same-value assignment, such as from deserialization, go through.
                if (_GUID != value)
                {
                    ReportPropertyChanging("GUID");
                    _GUID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("GUID");
                }
            }
        }
        private global::System.Guid _GUID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 NotificationID
        {
            get
            {
                return _NotificationID;
            }
            set
            {
                // Unlike the key, NotificationID has no equality check, so assigning the current
                // value still raises the changing/changed pair.
                ReportPropertyChanging("NotificationID");
                _NotificationID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NotificationID");
            }
        }
        private global::System.Int64 _NotificationID;

        #endregion
    
    }

    #endregion

}
