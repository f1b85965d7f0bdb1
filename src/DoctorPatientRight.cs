/*
 * Defines an Entity Framework entity (EntityObject) keyed by Guid that links a PatientBase to a
 * Staff record, with nullable doctor, patient and user ids and created, updated and deleted audit
 * stamps. Every mapped setter wraps its write in ReportPropertyChanging and ReportPropertyChanged,
 * so the change tracker and any bound UI see the edit. PatientBase and Staff are resolved through
 * the RelationshipManager by relationship name and role name. The unmapped members at the end
 * adapt the entity to ILinkingUserPatient and ILinkingAuditable. Some of them forward to mapped
 * properties, some hold in-memory values, and some compute a fresh value on each read.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Talmevik.Common.Utility;
using Talmevik.LinkingMedinetAdapterContracts.DataContracts;

namespace Talmevik.Core.Dal
{
    /// <summary>
    /// NamespaceName and Name must match the entity type in the conceptual model that Entity
    /// Framework maps to this class. IsReference=true makes the DataContract serializer keep object
    /// identity, so entities that refer to each other serialize without endless recursion.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="DoctorPatientRight")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class DoctorPatientRight : EntityObject, ILinkingUserPatient, ILinkingAuditable
    {
        /// <summary>
        /// Sets only the key, through the Guid setter. Every nullable column stays null until it is
        /// assigned.
        /// </summary>
        public static DoctorPatientRight CreateDoctorPatientRight(global::System.Guid guid)
        {
            return new DoctorPatientRight() { Guid = guid };
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid Guid
        {
            get
            {
                return _Guid;
            }
            set
            {
                // Only the key setter compares before reporting. Assigning the value it already
                // holds raises no notifications, while every other setter here reports on each
                // assignment, equal or not.
                if (_Guid != value)
                {
                    ReportPropertyChanging("Guid");
                    // For Guid and the nullable Guid and DateTime overloads, SetValidValue passes
                    // the value through as is, so null is stored as null.
                    _Guid = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Guid");
                }
            }
        }
        private global::System.Guid _Guid;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> DoctorGuid
        {
            get
            {
                return _DoctorGuid;
            }
            set
            {
                // There is no equality check, so writing the same DoctorGuid again still raises
                // both notifications.
                ReportPropertyChanging("DoctorGuid");
                _DoctorGuid = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DoctorGuid");
            }
        }
        private Nullable<global::System.Guid> _DoctorGuid;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> PatientGuid
        {
            get
            {
                return _PatientGuid;
            }
            set
            {
                ReportPropertyChanging("PatientGuid");
                _PatientGuid = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PatientGuid");
            }
        }
        private Nullable<global::System.Guid> _PatientGuid;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> UserGuid
        {
            get
            {
                return _UserGuid;
            }
            set
            {
                ReportPropertyChanging("UserGuid");
                _UserGuid = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserGuid");
            }
        }
        private Nullable<global::System.Guid> _UserGuid;
    
        /// <summary>
        /// These audit columns are separate from the ILinkingAuditable members below.
        /// RecordCreatedDate and RecordCreatedGUID never read or write CreatedDate or CreatedGUID.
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
                _CreatedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedDate");
            }
        }
        private Nullable<global::System.DateTime> _CreatedDate;
    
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
    
        /// <summary>
        /// Also exposed as LinkedUserPatientGUID below, so a write through either name lands in
        /// this field and is reported under this name.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> PracnetUserPatientGuid
        {
            get
            {
                return _PracnetUserPatientGuid;
            }
            set
            {
                ReportPropertyChanging("PracnetUserPatientGuid");
                _PracnetUserPatientGuid = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PracnetUserPatientGuid");
            }
        }
        private Nullable<global::System.Guid> _PracnetUserPatientGuid;

        /// <summary>
        /// XmlIgnore and SoapIgnore keep the XML and SOAP serializers off the related patient.
        /// DataMember keeps it in DataContract graphs.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Talmevik.Core.Model", "PatientBaseDoctorPatientRight", "PatientBase")]
        public PatientBase PatientBase
        {
            get
            {
                // The relationship name must be namespace-qualified, and the role must match the
                // attribute above, or the RelationshipManager lookup throws.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PatientBase>("Talmevik.Core.Model.PatientBaseDoctorPatientRight", "PatientBase").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PatientBase>("Talmevik.Core.Model.PatientBaseDoctorPatientRight", "PatientBase").Value = value;
            }
        }
        /// <summary>
        /// Returns the EntityReference itself, so callers can use Load or EntityKey without going
        /// through Value.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<PatientBase> PatientBaseReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PatientBase>("Talmevik.Core.Model.PatientBaseDoctorPatientRight", "PatientBase");
            }
            set
            {
                // A null assignment is dropped. A non-null reference is passed to
                // InitializeRelatedReference, which binds it to this entity's
                // PatientBaseDoctorPatientRight relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PatientBase>("Talmevik.Core.Model.PatientBaseDoctorPatientRight", "PatientBase", value);
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as PatientBase, keyed by the StaffDoctorPatientRight
        /// relationship and the Staff role. Setting it to null clears the link on a tracked entity.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Talmevik.Core.Model", "StaffDoctorPatientRight", "Staff")]
        public Staff Staff
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Staff>("Talmevik.Core.Model.StaffDoctorPatientRight", "Staff").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Staff>("Talmevik.Core.Model.StaffDoctorPatientRight", "Staff").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Staff> StaffReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Staff>("Talmevik.Core.Model.StaffDoctorPatientRight", "Staff");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Staff>("Talmevik.Core.Model.StaffDoctorPatientRight", "Staff", value);
                }
            }
        }

        //Do not put any of these properties into EntityMapping
        #region Custom Property
        
        public string FullName { get { return PatientBase.FullName; } }
        
        /// <summary>
        /// Like FullName above, Dob and Address dereference PatientBase directly, so the related
        /// patient must be present. Without it they throw NullReferenceException rather than return
        /// null.
        /// </summary>
        public DateTime? Dob { get { return PatientBase.Dob; } }
        
        public string Address { get { return PatientBase.GetAddressString(); } }
        
        /// <summary>
        /// Has no EDM attributes and raises no change notifications, so Entity Framework never
        /// saves it.
        /// </summary>
        public string LinkCode { get; set;}

        #region ILinkingUserPatient
        [Browsable(false)]
        public Guid GUID { get { return Guid; } set { Guid = value; } }
        public Guid? LinkedUserGUID { get; set; }
        public Guid? LinkedPatientGUID { get; set; }
        /// <summary>
        /// Forwards both ways to PracnetUserPatientGuid, so unlike LinkedUserGUID and
        /// LinkedPatientGUID this value is stored.
        /// </summary>
        public Guid? LinkedUserPatientGUID { get { return PracnetUserPatientGuid; } set { PracnetUserPatientGuid = value; } }
        /// <summary>
        /// The setters of UserGUIDForLink and PatientGUIDForLink discard their value. Reads always
        /// return UserGuid or PatientGuid, so those mapped properties are the only way to change
        /// them.
        /// </summary>
        public Guid? UserGUIDForLink { get { return UserGuid; } set { } }
        public Guid? PatientGUIDForLink { get { return PatientGuid; } set { } }
        #endregion

        #region ILinkingAuditable
        /// <summary>
        /// Calls GlobalInfo.GetUserGuid() on every read and ignores assignments, so it does not
        /// reflect the stored CreatedGUID.
        /// </summary>
        public Guid RecordCreatedGUID { get { return GlobalInfo.GetUserGuid(); } set { } }
        /// <summary>
        /// LinkedCreatedGUID, LinkedUpdatedGUID and LinkedDeletedGUID are in-memory
        /// auto-properties, apart from the CreatedGUID, UpdatedGUID and DeletedGUID columns.
        /// </summary>
        public Guid? LinkedCreatedGUID { get; set; }
        /// <summary>
        /// Returns local DateTime.Now at each read, so two reads differ, and assignments are
        /// discarded.
        /// </summary>
        public DateTime RecordCreatedDate { get { return DateTime.Now; } set { } }
        public Guid? LinkedUpdatedGUID { get; set; }
        public Guid? LinkedDeletedGUID { get; set; }
        #endregion

        #endregion
    }
}
