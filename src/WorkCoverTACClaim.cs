/*
 * Entity Framework entity for a claim record keyed by ClaimListGUID. It holds the claim number,
 * injury date, flags, fee scale, linked party identifiers and audit stamps as scalar properties.
 * Every setter brackets its write with change reports, so the object context can track original
 * and current values. The patient and three contact roles are reached through the relationship
 * manager, each by relationship name and by the role name "Patient" or "Contact" on the far end.
 * Each navigation property reads or replaces the related object, and its Reference twin exposes
 * the EntityReference itself for loading or attaching. CreateWorkCoverTACClaim fills the one
 * non-nullable value.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Talmevik.Core.Dal
{
    /// <summary>
    /// EdmEntityTypeAttribute ties the class to the conceptual model type of the same name.
    /// IsReference = true lets the data contract serializer preserve shared objects and cycles
    /// reached through the navigation properties.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "Talmevik.Core.Model", Name = "WorkCoverTACClaim")]
    [DataContract(IsReference = true), Serializable()]
    public class WorkCoverTACClaim : EntityObject
    {
        /// <summary>
        /// Fills only the key. Every other scalar starts null and every relationship starts empty
        /// until set.
        /// </summary>
        public static WorkCoverTACClaim CreateWorkCoverTACClaim(global::System.Guid claimListGUID)
        {
            WorkCoverTACClaim workCoverTACClaim = new WorkCoverTACClaim();
            workCoverTACClaim.ClaimListGUID = claimListGUID;
            return workCoverTACClaim;
        }

        /// <summary>
        /// Backing field for the claim number, which is free text and may be null.
        /// </summary>
        private string _ClaimNum;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string ClaimNum
        {
            get
            {
                return _ClaimNum;
            }
            set
            {
                // Changing must be reported before the field write and Changed after it. That way
                // the context keeps the old value as the original and flags the property as
                // modified; if either call is dropped or the order is swapped, the change can be
                // missed on save.
                ReportPropertyChanging("ClaimNum");
                // Passing true lets null through, matching IsNullable = true on the mapping
                // attribute.
                _ClaimNum = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ClaimNum");
            }
        }
        /// <summary>
        /// Date of injury, or null when none is stored.
        /// </summary>
        private Nullable<global::System.DateTime> _DateOfInjury;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DateOfInjury
        {
            get
            {
                return _DateOfInjury;
            }
            set
            {
                ReportPropertyChanging("DateOfInjury");
                // For nullable value types, SetValidValue takes no nullability flag and passes
                // null through unchanged.
                _DateOfInjury = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DateOfInjury");
            }
        }
        /// <summary>
        /// Active is three-state: true, false or null.
        /// </summary>
        private Nullable<global::System.Boolean> _Active;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> Active
        {
            get
            {
                return _Active;
            }
            set
            {
                ReportPropertyChanging("Active");
                _Active = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Active");
            }
        }
        /// <summary>
        /// DefaultUse is also three-state. Nothing in this class compares it against other claims.
        /// </summary>
        private Nullable<global::System.Boolean> _DefaultUse;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> DefaultUse
        {
            get
            {
                return _DefaultUse;
            }
            set
            {
                ReportPropertyChanging("DefaultUse");
                _DefaultUse = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DefaultUse");
            }
        }
        /// <summary>
        /// Free-text note that may be null.
        /// </summary>
        private string _Note;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string Note
        {
            get
            {
                return _Note;
            }
            set
            {
                ReportPropertyChanging("Note");
                _Note = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Note");
            }
        }
        private string _FeeScaleCode;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string FeeScaleCode
        {
            get
            {
                return _FeeScaleCode;
            }
            set
            {
                ReportPropertyChanging("FeeScaleCode");
                _FeeScaleCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FeeScaleCode");
            }
        }
        /// <summary>
        /// FeeScaleCode and FeeScaleID are stored separately, and nothing in this class keeps them
        /// in step.
        /// </summary>
        private Nullable<int> _FeeScaleID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<int> FeeScaleID
        {
            get
            {
                return _FeeScaleID;
            }
            set
            {
                ReportPropertyChanging("FeeScaleID");
                _FeeScaleID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FeeScaleID");
            }
        }
        /// <summary>
        /// Entity key and the only non-nullable scalar. Its mapping has IsNullable = false, unlike
        /// every other property here.
        /// </summary>
        private global::System.Guid _ClaimListGUID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Guid ClaimListGUID
        {
            get
            {
                return _ClaimListGUID;
            }
            set
            {
                // Assigning the key's current value raises no change events, so only a real key
                // change reaches the tracker.
                if (_ClaimListGUID != value)
                {
                    ReportPropertyChanging("ClaimListGUID");
                    _ClaimListGUID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ClaimListGUID");
                }
            }
        }
        /// <summary>
        /// ContactGUID, PayerGUID, EmployerGUID and CaseManagerGUID are plain scalar identifiers.
        /// This class does not copy them to or from the navigation properties further down, so
        /// setting one leaves the matching navigation unchanged.
        /// </summary>
        private Nullable<global::System.Guid> _ContactGUID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> ContactGUID
        {
            get
            {
                return _ContactGUID;
            }
            set
            {
                ReportPropertyChanging("ContactGUID");
                _ContactGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ContactGUID");
            }
        }
        private Nullable<global::System.Guid> _PayerGUID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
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
                _PayerGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PayerGUID");
            }
        }
        private Nullable<global::System.Guid> _EmployerGUID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> EmployerGUID
        {
            get
            {
                return _EmployerGUID;
            }
            set
            {
                ReportPropertyChanging("EmployerGUID");
                _EmployerGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EmployerGUID");
            }
        }
        private Nullable<global::System.Guid> _CaseManagerGUID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> CaseManagerGUID
        {
            get
            {
                return _CaseManagerGUID;
            }
            set
            {
                ReportPropertyChanging("CaseManagerGUID");
                _CaseManagerGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CaseManagerGUID");
            }
        }
        /// <summary>
        /// Audit stamps, paired with the GUID fields that follow them. Nothing in this class sets
        /// either kind; callers must fill them.
        /// </summary>
        private Nullable<global::System.DateTime> _CreatedDate;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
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
        private Nullable<global::System.DateTime> _UpdatedDate;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("UpdatedDate");
                _UpdatedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedDate");
            }
        }
        /// <summary>
        /// Setting DeletedDate only stores a value; it does not remove the entity from the context.
        /// </summary>
        private Nullable<global::System.DateTime> _DeletedDate;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("DeletedDate");
                _DeletedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DeletedDate");
            }
        }
        private Nullable<global::System.Guid> _CreatedGUID;
        /// <summary>
        /// No Metadata Documentation available.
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
                ReportPropertyChanging("CreatedGUID");
                _CreatedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedGUID");
            }
        }
        private Nullable<global::System.Guid> _UpdatedGUID;
        /// <summary>
        /// No Metadata Documentation available.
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
                ReportPropertyChanging("UpdatedGUID");
                _UpdatedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedGUID");
            }
        }
        private Nullable<global::System.Guid> _DeletedGUID;
        /// <summary>
        /// No Metadata Documentation available.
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
                ReportPropertyChanging("DeletedGUID");
                _DeletedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DeletedGUID");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Talmevik.Core.Model", "PatientWorkCoverTACClaim", "Patient")]
        public Patient Patient
        {
            // Reads the patient through relationship PatientWorkCoverTACClaim. Value is null when
            // no patient is related or the reference has not been loaded. XmlIgnore and SoapIgnore
            // keep this navigation out of XML and SOAP output, while DataMember keeps it in data
            // contract serialization.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Patient>("Talmevik.Core.Model.PatientWorkCoverTACClaim", "Patient").Value;
            }
            // Assigning a patient re-points the relationship, and assigning null removes it. On an
            // attached entity, the context records either change.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Patient>("Talmevik.Core.Model.PatientWorkCoverTACClaim", "Patient").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Patient> PatientReference
        {
            get
            {
                // Returns the EntityReference itself, so callers can call Load, test IsLoaded, or
                // read the related EntityKey without fetching the patient.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Patient>("Talmevik.Core.Model.PatientWorkCoverTACClaim", "Patient");
            }
            set
            {
                // A null value is ignored, so clearing the relationship must go through Patient. A
                // non-null value, such as one rebuilt by deserialization, is wired into this
                // entity's relationship manager.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Patient>("Talmevik.Core.Model.PatientWorkCoverTACClaim", "Patient", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Talmevik.Core.Model", "ContactWorkCoverTACClaim", "Contact")]
        public Contact PayerContact
        {
            // Reads the payer through relationship ContactWorkCoverTACClaim. All three Contact
            // navigations use the role name "Contact", so only the relationship name tells them
            // apart, and it must match the model.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Talmevik.Core.Model.ContactWorkCoverTACClaim", "Contact").Value;
            }
            // Replaces or clears the payer relationship. PayerGUID is left as it is.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Talmevik.Core.Model.ContactWorkCoverTACClaim", "Contact").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Contact> PayerContactReference
        {
            get
            {
                // EntityReference for the payer, so callers can load it or inspect its key without
                // fetching the contact.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Talmevik.Core.Model.ContactWorkCoverTACClaim", "Contact");
            }
            set
            {
                // Null is ignored here too, so the payer can only be cleared through PayerContact.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contact>("Talmevik.Core.Model.ContactWorkCoverTACClaim", "Contact", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Talmevik.Core.Model", "ContactEmployeeWorkCoverTACClaim", "Contact")]
        public Contact Employee
        {
            // Reads the employee through relationship ContactEmployeeWorkCoverTACClaim, which is
            // separate from the payer relationship even though both point at Contact.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Talmevik.Core.Model.ContactEmployeeWorkCoverTACClaim", "Contact").Value;
            }
            // Replaces or clears the employee relationship only; no scalar identifier in this
            // class changes with it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Talmevik.Core.Model.ContactEmployeeWorkCoverTACClaim", "Contact").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Contact> EmployeeReference
        {
            get
            {
                // EntityReference for the employee relationship, for loading or key inspection.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Talmevik.Core.Model.ContactEmployeeWorkCoverTACClaim", "Contact");
            }
            set
            {
                // Null is ignored; a non-null reference is attached under the employee
                // relationship name.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contact>("Talmevik.Core.Model.ContactEmployeeWorkCoverTACClaim", "Contact", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Talmevik.Core.Model", "ContactWorkCoverTACClaim1", "Contact")]
        public Contact CaseManager
        {
            // Reads the case manager through relationship ContactWorkCoverTACClaim1. The trailing
            // 1 is the only thing that separates it from the payer relationship, so the two
            // strings must not be swapped.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Talmevik.Core.Model.ContactWorkCoverTACClaim1", "Contact").Value;
            }
            // Replaces or clears the case manager relationship. CaseManagerGUID is left as it is.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Talmevik.Core.Model.ContactWorkCoverTACClaim1", "Contact").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Contact> CaseManagerReference
        {
            get
            {
                // EntityReference for the case manager relationship. Browsable(false) hides this
                // and the other Reference twins from designer property lists.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Talmevik.Core.Model.ContactWorkCoverTACClaim1", "Contact");
            }
            set
            {
                // Null is ignored; a non-null reference is attached under the case manager
                // relationship name.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contact>("Talmevik.Core.Model.ContactWorkCoverTACClaim1", "Contact", value);
                }
            }
        }

    }
}
