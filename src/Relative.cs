/*
 * Defines the Entity Framework entity linking a patient to a relative. It has change-tracked
 * scalar columns, navigation to a Patient and a Contact, and members for the linking and audit
 * interfaces. Mapped setters call a partial Changing hook, ReportPropertyChanging,
 * StructuralObject.SetValidValue, ReportPropertyChanged and a partial Changed hook, in that order.
 * The audit members are not stored. RecordCreatedGUID and RecordCreatedDate are computed on each
 * read and ignore writes, while the remaining audit and linking values live only in unmapped
 * auto-properties. Address is derived from the related Contact.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Data.Entity.Core.EntityClient;
using System.ComponentModel.DataAnnotations;
using Talmevik.LinkingMedinetAdapterContracts.DataContracts;

namespace Talmevik.Core.Dal
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "Talmevik.Core.Model", Name = "Relative")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public partial class Relative : EntityObject, ILinkingPatientRelationship, ILinkingAuditable
    {
        #region Factory Method

        /// <summary>
        /// Create a new Relative object.
        /// </summary>
        /// <param name="gUID">Initial value of the GUID property.</param>
        public static Relative CreateRelative(global::System.Guid gUID)
        {
            // Only the key is set; the other columns stay null. Assignment goes through the GUID
            // setter, so its change notifications fire.
            Relative relative = new Relative();
            relative.GUID = gUID;
            return relative;
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String RelativeType
        {
            get
            {
                return _RelativeType;
            }
            set
            {
                // The Changing hook and ReportPropertyChanging run before the store so the old
                // value is still in place for tracking; the other mapped setters below follow the
                // same order.
                OnRelativeTypeChanging(value);
                ReportPropertyChanging("RelativeType");
                // The true argument marks the string as nullable, so null is accepted, matching
                // IsNullable=true on the attribute.
                _RelativeType = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RelativeType");
                OnRelativeTypeChanged();
            }
        }
        private global::System.String _RelativeType;
        partial void OnRelativeTypeChanging(global::System.String value);
        partial void OnRelativeTypeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Guid GUID
        {
            get
            {
                return _GUID;
            }
            set
            {
                // This is the entity key. Assigning the value already held does nothing, and only
                // a different value raises the hooks and notifications.
                if (_GUID != value)
                {
                    OnGUIDChanging(value);
                    ReportPropertyChanging("GUID");
                    _GUID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("GUID");
                    OnGUIDChanged();
                }
            }
        }
        private global::System.Guid _GUID;
        partial void OnGUIDChanging(global::System.Guid value);
        partial void OnGUIDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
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
                // PatientGUID is a plain column; this setter does not touch the Patient navigation
                // property.
                _PatientGUID = StructuralObject.SetValidValue(value);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> RelativeGUID
        {
            get
            {
                return _RelativeGUID;
            }
            set
            {
                OnRelativeGUIDChanging(value);
                ReportPropertyChanging("RelativeGUID");
                _RelativeGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RelativeGUID");
                OnRelativeGUIDChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _RelativeGUID;
        partial void OnRelativeGUIDChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnRelativeGUIDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> PracnetPatientRelationshipGuid
        {
            get
            {
                return _PracnetPatientRelationshipGuid;
            }
            set
            {
                OnPracnetPatientRelationshipGuidChanging(value);
                ReportPropertyChanging("PracnetPatientRelationshipGuid");
                // This column is also exposed as LinkedPatientRelationshipGUID, so writes through
                // either name are tracked the same way.
                _PracnetPatientRelationshipGuid = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PracnetPatientRelationshipGuid");
                OnPracnetPatientRelationshipGuidChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _PracnetPatientRelationshipGuid;
        partial void OnPracnetPatientRelationshipGuidChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnPracnetPatientRelationshipGuidChanged();

        #endregion


        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Talmevik.Core.Model", "PatientRelative", "Patient")]
        public Patient Patient
        {
            get
            {
                // The getter reads Value from the EntityReference of the PatientRelative
                // association; it is null when no related Patient is present in the reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Patient>("Talmevik.Core.Model.PatientRelative", "Patient").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Patient>("Talmevik.Core.Model.PatientRelative", "Patient").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Patient>("Talmevik.Core.Model.PatientRelative", "Patient");
            }
            set
            {
                // A null assignment is ignored, leaving the current reference in place. Only a
                // non-null reference is attached through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Patient>("Talmevik.Core.Model.PatientRelative", "Patient", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Talmevik.Core.Model", "ContactRelative", "Contact")]
        public Contact Contact
        {
            get
            {
                // The getter reads Value from the EntityReference of the ContactRelative
                // association; Address below depends on this returning null when no Contact is
                // present.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Talmevik.Core.Model.ContactRelative", "Contact").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Talmevik.Core.Model.ContactRelative", "Contact").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Contact> ContactReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Talmevik.Core.Model.ContactRelative", "Contact");
            }
            set
            {
                // As with PatientReference, a null assignment leaves the existing reference in
                // place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contact>("Talmevik.Core.Model.ContactRelative", "Contact", value);
                }
            }
        }

        #endregion

        #region Auditable Members

        public Guid RecordCreatedGUID
        {
            get
            {
                // Each read returns whatever GlobalInfo.GetUserGuid gives at that moment. The
                // empty setter drops any assigned value, so callers cannot record a different
                // creator here.
                return GlobalInfo.GetUserGuid();
            }
            set
            {
                //the setter will not used
            }
        }

        public Guid? LinkedCreatedGUID
        {
            get;
            set;
        }

        public DateTime RecordCreatedDate
        {
            get
            {
                // Each read returns the current time, so no two reads are guaranteed to match.
                // Assignments are discarded.
                return DateTime.Now;
            }
            set
            {
                //the setter will not used
            }
        }

        /// <summary>
        /// These audit members are unmapped auto-properties, unlike the mapped columns of the same
        /// names in ReferralDetail. Their values live only on this instance and start null.
        /// </summary>
        public Guid? UpdatedGUID
        {
            get;
            set;
        }

        public Guid? LinkedUpdatedGUID
        {
            get;
            set;
        }

        public DateTime? UpdatedDate
        {
            get;
            set;
        }

        public Guid? DeletedGUID
        {
            get;
            set;
        }

        public Guid? LinkedDeletedGUID
        {
            get;
            set;
        }

        public DateTime? DeletedDate
        {
            get;
            set;
        }

        #endregion


        /// <summary>
        /// LinkCode and the linked GUIDs below have no EDM attributes; they are in-memory values
        /// that start null.
        /// </summary>
        public string LinkCode { get; set; }
        /// <summary>
        /// LinkedPatientRelationshipGUID is an alias for the mapped PracnetPatientRelationshipGuid
        /// column and goes through its change notifications.
        /// </summary>
        public Guid? LinkedPatientRelationshipGUID
        {
            get { return this.PracnetPatientRelationshipGuid; }
            set { this.PracnetPatientRelationshipGuid = value; }
        }
        /// <summary>
        /// LinkedPatientGUID and LinkedRelativeGUID are independent of the mapped PatientGUID and
        /// RelativeGUID columns; nothing here copies between them.
        /// </summary>
        public Guid? LinkedPatientGUID
        {
            get;
            set;
        }
        public Guid? LinkedRelativeGUID { get; set; }
        public string Address
        {
            get 
            {
                // With no related Contact the result is an empty string. Otherwise it is the
                // ToString text of the Contact's ResidentAddress, recomputed on each read, since
                // Address has no setter or stored field.
                string address = string.Empty;
                if (this.Contact != null)
                    address = this.Contact.ResidentAddress.ToString();

                return address;
            }
        }
    }

    #endregion
}
