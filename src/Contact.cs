/*
 * Contact is an Entity Framework entity for a contact's names, phones, dates, flags and addresses.
 * It also provides read-only display helpers built from those values. Each scalar setter reports
 * the change to the change tracker before and after storing the value. ResidentAddress,
 * MailingAddress and HI are complex objects that are created on first read when empty. When
 * MASameAddress is true, MailingAddress is kept in step with ResidentAddress. This works through a
 * handler that is attached to each resident address the getter or setter hands out. A group of
 * pass-through properties reads and writes the related OtherInfo entity, so that entity must be
 * loaded before any of them are used.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Data.Entity.Core.EntityClient;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Talmevik.Common.Extension;
using Talmevik.Common.Utility;

namespace Talmevik.Core.Dal
{
    /// <summary>
    /// Entity type mapped to the model's Contact type. The KnownType list lets data-contract
    /// serialization accept a Staff, PatientBase or RefDoctor wherever a Contact is declared, and
    /// IsReference keeps shared instances and cycles such as Attention as references.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="Contact")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [KnownType(typeof(Staff))]
    [KnownType(typeof(PatientBase))]
    [KnownType(typeof(RefDoctor))]
    public class Contact : EntityObject, IContact
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Contact object.
        /// </summary>
        /// <param name="contactGUID">Initial value of the ContactGUID property.</param>
        /// <param name="mASameAddress">Initial value of the MASameAddress property.</param>
        /// <param name="residentAddress">Initial value of the ResidentAddress property.</param>
        /// <param name="mailingAddress">Initial value of the MailingAddress property.</param>
        /// <param name="hI">Initial value of the HI property.</param>
        public static Contact CreateContact(System.Guid contactGUID, bool mASameAddress, Address residentAddress, Address mailingAddress, HIInfo hI)
        {
            // The initializer assigns in the order written, so MASameAddress is set first. When it
            // is true, its change hook reads ResidentAddress: that creates an empty address,
            // attaches the mirroring handler to it and puts its clone into MailingAddress. Both
            // addresses are then replaced by the arguments, so the returned Contact holds the
            // supplied resident and mailing addresses. VerifyComplexObjectIsNotNull rejects a null
            // residentAddress, mailingAddress or hI before anything is stored.
            return new Contact
                   {
                       ContactGUID = contactGUID,
                       MASameAddress = mASameAddress,
                       ResidentAddress = StructuralObject.VerifyComplexObjectIsNotNull(residentAddress, "ResidentAddress"),
                       MailingAddress = StructuralObject.VerifyComplexObjectIsNotNull(mailingAddress, "MailingAddress"),
                       HI = StructuralObject.VerifyComplexObjectIsNotNull(hI, "HI"),
                   };
        }

        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// Entity key of the contact, not nullable. Guid.Empty is given a meaning of its own by
        /// FullName, which returns "All" for it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ContactGUID
        {
            get
            {
                return _ContactGUID;
            }
            set
            {
                // Only this setter compares before reporting, so assigning the current key again
                // raises no changing or changed notification. Every other scalar setter in the
                // class reports on each assignment, even when the value is the same.
                if (_ContactGUID != value)
                {
                    ReportPropertyChanging("ContactGUID");
                    _ContactGUID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ContactGUID");
                }
            }
        }
        private global::System.Guid _ContactGUID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FirstName
        {
            get
            {
                return _FirstName;
            }
            set
            {
                ReportPropertyChanging("FirstName");
                // The second argument true allows null, so clearing a name stores null rather than
                // throwing. The other string setters in the class pass the same flag.
                _FirstName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FirstName");
            }
        }
        private global::System.String _FirstName;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SurName
        {
            get
            {
                return _SurName;
            }
            set
            {
                ReportPropertyChanging("SurName");
                _SurName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SurName");
            }
        }
        private global::System.String _SurName;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> Dob
        {
            get
            {
                return _Dob;
            }
            set
            {
                ReportPropertyChanging("Dob");
                // Dob being null is the case that Age and Ages turn into an empty string.
                _Dob = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Dob");
            }
        }
        private Nullable<global::System.DateTime> _Dob;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String HomePhone
        {
            get
            {
                return _HomePhone;
            }
            set
            {
                ReportPropertyChanging("HomePhone");
                _HomePhone = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("HomePhone");
            }
        }
        private global::System.String _HomePhone;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String WorkPhone
        {
            get
            {
                return _WorkPhone;
            }
            set
            {
                ReportPropertyChanging("WorkPhone");
                _WorkPhone = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WorkPhone");
            }
        }
        private global::System.String _WorkPhone;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Mobile
        {
            get
            {
                return _Mobile;
            }
            set
            {
                ReportPropertyChanging("Mobile");
                _Mobile = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Mobile");
            }
        }
        private global::System.String _Mobile;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Email
        {
            get
            {
                return _Email;
            }
            set
            {
                ReportPropertyChanging("Email");
                _Email = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Email");
            }
        }
        private global::System.String _Email;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FAX
        {
            get
            {
                return _FAX;
            }
            set
            {
                ReportPropertyChanging("FAX");
                _FAX = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FAX");
            }
        }
        private global::System.String _FAX;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Gender
        {
            get
            {
                return _Gender;
            }
            set
            {
                ReportPropertyChanging("Gender");
                _Gender = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Gender");
            }
        }
        private global::System.String _Gender;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Title
        {
            get
            {
                return _Title;
            }
            set
            {
                ReportPropertyChanging("Title");
                _Title = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Title");
            }
        }
        private global::System.String _Title;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Occupation
        {
            get
            {
                return _Occupation;
            }
            set
            {
                ReportPropertyChanging("Occupation");
                _Occupation = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Occupation");
            }
        }
        private global::System.String _Occupation;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean MASameAddress
        {
            get
            {
                return _MASameAddress;
            }
            set
            {
                // The changing and changed reports come first so the tracker records the flag
                // itself. Only then does OnMASameAddressChanged copy the address.
                ReportPropertyChanging("MASameAddress");
                _MASameAddress = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MASameAddress");
                // Runs on every assignment, including assigning the current value. Setting true
                // again therefore copies the resident address once more.
                OnMASameAddressChanged();
            }
        }
        private global::System.Boolean _MASameAddress;
        
        /// <summary>
        /// Acts only when the flag is true. Setting it to false leaves MailingAddress as it is, so
        /// the two addresses simply stop being kept in step.
        /// </summary>
        private void OnMASameAddressChanged()
        {
            if (MASameAddress)
            {
                // Assigns through the MailingAddress setter, so the replacement is reported to the
                // tracker like a user edit. Reading ResidentAddress here may create an empty
                // resident address on first access.
                MailingAddress = (Address)ResidentAddress.Clone();
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DateArchived
        {
            get
            {
                return _DateArchived;
            }
            set
            {
                ReportPropertyChanging("DateArchived");
                _DateArchived = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DateArchived");
            }
        }
        private Nullable<global::System.DateTime> _DateArchived;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> AttentionGUID
        {
            get
            {
                return _AttentionGUID;
            }
            set
            {
                ReportPropertyChanging("AttentionGUID");
                _AttentionGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AttentionGUID");
            }
        }
        private Nullable<global::System.Guid> _AttentionGUID;
    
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
        public global::System.String EmergencyContact
        {
            get
            {
                return _EmergencyContact;
            }
            set
            {
                ReportPropertyChanging("EmergencyContact");
                _EmergencyContact = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EmergencyContact");
            }
        }
        private global::System.String _EmergencyContact;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String NextOfKinContact
        {
            get
            {
                return _NextOfKinContact;
            }
            set
            {
                ReportPropertyChanging("NextOfKinContact");
                _NextOfKinContact = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NextOfKinContact");
            }
        }
        private global::System.String _NextOfKinContact;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> SameAsEmergencyContact
        {
            get
            {
                return _SameAsEmergencyContact;
            }
            set
            {
                ReportPropertyChanging("SameAsEmergencyContact");
                _SameAsEmergencyContact = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SameAsEmergencyContact");
            }
        }
        private Nullable<global::System.Boolean> _SameAsEmergencyContact;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> NoSMS
        {
            get
            {
                return _NoSMS;
            }
            set
            {
                ReportPropertyChanging("NoSMS");
                _NoSMS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NoSMS");
            }
        }
        private Nullable<global::System.Boolean> _NoSMS;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> NoEmail
        {
            get
            {
                return _NoEmail;
            }
            set
            {
                ReportPropertyChanging("NoEmail");
                _NoEmail = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NoEmail");
            }
        }
        private Nullable<global::System.Boolean> _NoEmail;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DobAccuracyCode
        {
            get
            {
                return _DobAccuracyCode;
            }
            set
            {
                ReportPropertyChanging("DobAccuracyCode");
                _DobAccuracyCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DobAccuracyCode");
            }
        }
        /// <summary>
        /// New instances start with this value instead of null, until a setter or the data store
        /// supplies another.
        /// </summary>
        private global::System.String _DobAccuracyCode = "AAA";
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsSelectedSync
        {
            get
            {
                return _IsSelectedSync;
            }
            set
            {
                ReportPropertyChanging("IsSelectedSync");
                _IsSelectedSync = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsSelectedSync");
            }
        }
        private Nullable<global::System.Boolean> _IsSelectedSync;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UR_NO
        {
            get
            {
                return _UR_NO;
            }
            set
            {
                ReportPropertyChanging("UR_NO");
                _UR_NO = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UR_NO");
            }
        }
        private Nullable<global::System.Int32> _UR_NO;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ExternalId
        {
            get
            {
                return _ExternalId;
            }
            set
            {
                ReportPropertyChanging("ExternalId");
                _ExternalId = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ExternalId");
            }
        }
        private global::System.String _ExternalId;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> PracnetContactGuid
        {
            get
            {
                return _PracnetContactGuid;
            }
            set
            {
                ReportPropertyChanging("PracnetContactGuid");
                _PracnetContactGuid = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PracnetContactGuid");
            }
        }
        private Nullable<global::System.Guid> _PracnetContactGuid;

        #endregion
        #region Complex Properties
        
        /// <summary>
        /// ResidentAddress is the source that MailingAddress follows while MASameAddress is true.
        /// </summary>
        [EdmComplexPropertyAttribute()]
        [DataMemberAttribute()]
        [XmlElementAttribute(IsNullable=true)]
        [SoapElementAttribute(IsNullable=true)]
        [DesignerSerializationVisibility (DesignerSerializationVisibility.Content)]
        public Address ResidentAddress
        {
            get
            {
                // Passing the initialized flag lets Entity Framework create an empty complex
                // object on first read instead of returning null; that object gets the same
                // handler as one that is set.
                bool isFirstRead = !_ResidentAddressInitialized;
                _ResidentAddress = GetValidValue(_ResidentAddress, "ResidentAddress", false, _ResidentAddressInitialized);
                // The flag must be set before OnResidentAddressChanged runs. That method reads
                // this getter again, and with the flag already true the nested read skips this
                // branch instead of recursing without end.
                _ResidentAddressInitialized = true;
                if (isFirstRead)
                {
                    OnResidentAddressChanged();
                }
                return _ResidentAddress;
            }
            set
            {
                ReportPropertyChanging("ResidentAddress");
                // SetValidValue places the new complex object under this entity for change
                // tracking. The flag is then marked so a later read does not treat the address as
                // uninitialised.
                _ResidentAddress = SetValidValue(_ResidentAddress, value, "ResidentAddress");
                _ResidentAddressInitialized = true;
                ReportPropertyChanged("ResidentAddress");
                // Each address object that is set gets the mirroring handler, so edits made inside
                // it reach MailingAddress while MASameAddress is true.
                OnResidentAddressChanged();
            }
        }
        private Address _ResidentAddress;
        private bool _ResidentAddressInitialized;
        
        /// <summary>
        /// Subscribes ResidentAddress_PropertyChanged to the address currently held. It is reached
        /// from the first read and from every set, so a fresh address object is always hooked
        /// before it is edited.
        /// </summary>
        private void OnResidentAddressChanged()
        {
            if (ResidentAddress != null)
            {
                ResidentAddress.PropertyChanged += new PropertyChangedEventHandler(ResidentAddress_PropertyChanged);
            }
        }

        [EdmComplexPropertyAttribute()]
        [DataMemberAttribute()]
        [XmlElementAttribute(IsNullable=true)]
        [SoapElementAttribute(IsNullable=true)]
        [DesignerSerializationVisibility (DesignerSerializationVisibility.Content)]
        public Address MailingAddress
        {
            get
            {
                // Same lazy creation as ResidentAddress, but no handler is attached. Edits made
                // directly to the mailing address are never copied back.
                _MailingAddress = GetValidValue(_MailingAddress, "MailingAddress", false, _MailingAddressInitialized);
                _MailingAddressInitialized = true;
                return _MailingAddress;
            }
            set
            {
                ReportPropertyChanging("MailingAddress");
                _MailingAddress = SetValidValue(_MailingAddress, value, "MailingAddress");
                _MailingAddressInitialized = true;
                ReportPropertyChanged("MailingAddress");
            }
        }
        private Address _MailingAddress;
        private bool _MailingAddressInitialized;

        /// <summary>
        /// Complex HI details follow the same lazy-creation pattern as the addresses. HI takes no
        /// part in the address mirroring.
        /// </summary>
        [EdmComplexPropertyAttribute()]
        [DataMemberAttribute()]
        [XmlElementAttribute(IsNullable=true)]
        [SoapElementAttribute(IsNullable=true)]
        [DesignerSerializationVisibility (DesignerSerializationVisibility.Content)]
        public HIInfo HI
        {
            get
            {
                _HI = GetValidValue(_HI, "HI", false, _HIInitialized);
                _HIInitialized = true;
                return _HI;
            }
            set
            {
                ReportPropertyChanging("HI");
                _HI = SetValidValue(_HI, value, "HI");
                _HIInitialized = true;
                ReportPropertyChanged("HI");
            }
        }
        private HIInfo _HI;
        private bool _HIInitialized;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// XmlIgnore and SoapIgnore keep this collection out of XML and SOAP output. DataMember
        /// still includes it in data-contract serialization.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("Talmevik.Core.Model", "ContactContactAddress", "ContactAddress")]
        public EntityCollection<ContactAddress> OtherAddresses
        {
            get
            {
                // The relationship manager finds the collection by the relationship name and the
                // ContactAddress role. Each read therefore returns the collection tracked for this
                // entity, not a field.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContactAddress>("Talmevik.Core.Model.ContactContactAddress", "ContactAddress");
            }
            set
            {
                // A null value is ignored, so assigning null cannot detach the collection. A
                // non-null value is handed to InitializeRelatedCollection, which is how a
                // deserialized collection is joined to this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContactAddress>("Talmevik.Core.Model.ContactContactAddress", "ContactAddress", value);
                }
            }
        }
        
        /// <summary>
        /// Self-referencing relationship to another Contact under the Contact role. Reading it
        /// returns the related entity or null if none is loaded or set. Assigning it changes the
        /// relationship through the reference object.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("Talmevik.Core.Model", "ContactContact", "Contact")]
        public Contact Attention
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Talmevik.Core.Model.ContactContact", "Contact").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Talmevik.Core.Model.ContactContact", "Contact").Value = value;
            }
        }
        
        /// <summary>
        /// Exposes the reference object behind Attention, for loading or for setting the key
        /// without the entity. As with OtherAddresses, a null assignment is ignored.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Contact> AttentionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Talmevik.Core.Model.ContactContact", "Contact");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contact>("Talmevik.Core.Model.ContactContact", "Contact", value);
                }
            }
        }
        
        /// <summary>
        /// Related ContactEx that stores the extra fields served by the pass-through properties
        /// further down, such as KnownAs, Note and the audit dates.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("Talmevik.Core.Model", "ContactContactEx", "ContactEx")]
        public ContactEx OtherInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactEx>("Talmevik.Core.Model.ContactContactEx", "ContactEx").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactEx>("Talmevik.Core.Model.ContactContactEx", "ContactEx").Value = value;
            }
        }
        
        /// <summary>
        /// Reference object behind OtherInfo. Any non-null value passed to the setter is handed to
        /// InitializeRelatedReference.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ContactEx> OtherInfoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactEx>("Talmevik.Core.Model.ContactContactEx", "ContactEx");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ContactEx>("Talmevik.Core.Model.ContactContactEx", "ContactEx", value);
                }
            }
        }

        #endregion

        public override string ToString()
        {
            // Null parts format as empty and only the two ends are trimmed. For example, Title
            // null, FirstName "A", SurName "B" gives "A B". Title "Dr", FirstName null, SurName
            // "B" gives "Dr  B" with two spaces in the middle.
            return string.Format("{0} {1} {2}", this.Title, this.FirstName, this.SurName).Trim();
        }

        public virtual string FullName
        {
            get
            {
                // A contact whose key is Guid.Empty is reported as "All" instead of by name. Any
                // other key formats the names, for example FirstName "A", SurName null gives "A".
                if (this.ContactGUID == Guid.Empty)
                {
                    return "All";
                }
                return string.Format("{0} {1}", this.FirstName ?? string.Empty, this.SurName ?? string.Empty).Trim();
            }
        }

        public virtual string SurFirstName
        {
            get
            {
                // With both names null the format gives ", " and Trim leaves ",". SurName "B",
                // FirstName null gives "B,".
                return string.Format("{0}, {1}", this.SurName ?? string.Empty, this.FirstName ?? string.Empty).Trim();
            }
        }

        public virtual string PhoneNum
        {
            get
            {
                if (string.IsNullOrWhiteSpace(this.HomePhone))
                {
                    // Home phone wins, then mobile, then work, and the chosen number gets a suffix
                    // for its kind. For example, HomePhone blank, Mobile "1", WorkPhone "2" gives
                    // "1(mobi)". All three blank or whitespace gives "".
                    return string.IsNullOrWhiteSpace(this.Mobile) ? string.IsNullOrWhiteSpace(this.WorkPhone) ? "" : this.WorkPhone + "(work)" : this.Mobile + "(mobi)";
                }
                return this.HomePhone + "(home)";
            }
        }

        public bool Archived
        {
            get
            {
                // A contact counts as archived if either date is set, so one whose DeletedDate is
                // set but DateArchived is not still reads as archived.
                return this.DeletedDate.HasValue || this.DateArchived.HasValue;
            }
            set
            {
                if (value)
                {
                    // An existing archive date is kept, so archiving again does not move it. The
                    // deletion date and user are overwritten on every true assignment.
                    if (!this.DateArchived.HasValue)
                        this.DateArchived = DateTime.Now;

                    this.DeletedDate = DateTime.Now;
                    // DeletedGUID is stored on OtherInfo, so archiving needs that related entity
                    // to be loaded. The id comes from GlobalInfo.UserInfo.UserID.
                    this.DeletedGUID = GlobalInfo.UserInfo.UserID;
                }
                else if (!value)
                {
                    // Un-archiving clears both dates and the deleting user id. Afterwards Archived
                    // reads false.
                    this.DateArchived = new DateTime?();
                    this.DeletedDate = new DateTime?();
                    this.DeletedGUID = new Guid?();
                }
               
            }
        }

        public string Age 
        {
            get 
            {
                // The text is produced by the Age extension on the date of birth. A missing date
                // gives an empty string, not an exception.
                if (Dob.HasValue)
                    return Dob.Value.Age();
                else
                    return string.Empty;
            }
        }

        public string Ages
        {
            get
            {
                // Same as Age but through the Ages extension. It returns an empty string when
                // there is no date of birth.
                if (Dob.HasValue)
                    return Dob.Value.Ages();
                else
                    return string.Empty;
            }
        }

        public string ResidentAddressString()
        {
            var resAddr = this.ResidentAddress;
            // The getter normally creates an empty address on first read, but this still covers a
            // null address by returning "".
            if (resAddr != null)
            {
                // Address1 and Address2 are joined with a space and trimmed. A comma, the suburb,
                // a full stop, the state and the postcode follow, with null parts printed as
                // empty. For example, "A", "B", "C", "D", "E" gives "A B, C. D E". An address that
                // is all null gives ", .  ".
                return ((!string.IsNullOrEmpty(resAddr.Address1) ? resAddr.Address1 : "") + (!string.IsNullOrEmpty(resAddr.Address2) ? " " + resAddr.Address2 : "")).Trim() + ", " + (resAddr.Suburb != null ? resAddr.Suburb : "") + ". " + (resAddr.State != null ? resAddr.State : "") + " " + (resAddr.Postcode != null ? resAddr.Postcode : "");
            }
            else
            {
                return "";
            }
        }

        public BankAccount GetDefaultBankAccount()
        {
            // Returns a new BankAccount on each call. Nothing about this contact is used to build
            // it.
            return new BankAccount();
        }
       
        private void ResidentAddress_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (MASameAddress)
            {
                // Copies only the property named in the event. The value is read from
                // ResidentAddress by reflection and written to the same-named property of
                // MailingAddress, while MASameAddress is true. If the flag is false the change is
                // not copied, and later re-enabling the flag clones the whole address instead.
                var value = ReflectorUtility.GetPropertyValue(e.PropertyName, ResidentAddress);
                ReflectorUtility.SetPropertyValue(MailingAddress, e.PropertyName, value);
            }
        }

        /// <summary>
        /// This property and those below it read and write OtherInfo directly. OtherInfo must be
        /// loaded and non-null, or each access throws a NullReferenceException.
        /// </summary>
        public string KnownAs
        {
            get { return OtherInfo.KnownAs; }
            set
            {
                OtherInfo.KnownAs = value;
                // OnPropertyChanged only notifies listeners on this Contact. Change tracking of
                // the value itself happens on OtherInfo, which owns it.
                OnPropertyChanged("KnownAs");
            }
        }

        public string AliasFirstName
        {
            get { return OtherInfo.AliasFirstName; }
            set
            {
                OtherInfo.AliasFirstName = value;
                OnPropertyChanged("AliasFirstName");
            }
        }
        public string AliasSurname
        {
            get { return OtherInfo.AliasSurname; }
            set
            {
                OtherInfo.AliasSurname = value;
                OnPropertyChanged("AliasSurname");
            }
        }

        public string ACN
        {
            get { return OtherInfo.ACN; }
            set
            {
                OtherInfo.ACN = value;
                OnPropertyChanged("ACN");
            }
        }

        public string ABN
        {
            get { return OtherInfo.ABN; }
            set
            {
                OtherInfo.ABN = value;
                OnPropertyChanged("ABN");
            }
        }

        public string Note
        {
            get { return OtherInfo.Note; }
            set
            {
                OtherInfo.Note = value;
                OnPropertyChanged("Note");
            }
        }
       
        /// <summary>
        /// The audit fields from CreatedDate to DeletedGUID live on OtherInfo. DeletedGUID is also
        /// written by the Archived setter.
        /// </summary>
        public DateTime? CreatedDate
        {
            get { return OtherInfo.CreatedDate; }
            set
            {
                OtherInfo.CreatedDate = value;
                OnPropertyChanged("CreatedDate");
            }
        }

        public DateTime? UpdatedDate
        {
            get { return OtherInfo.UpdatedDate; }
            set
            {
                OtherInfo.UpdatedDate = value;
                OnPropertyChanged("UpdatedDate");
            }
        }

        public Guid? CreatedGUID
        {
            get { return OtherInfo.CreatedGUID; }
            set
            {
                OtherInfo.CreatedGUID = value;
                OnPropertyChanged("CreatedGUID");
            }
        }

        public Guid? UpdatedGUID
        {
            get { return OtherInfo.UpdatedGUID; }
            set
            {
                OtherInfo.UpdatedGUID = value;
                OnPropertyChanged("UpdatedGUID");
            }
        }

        public Guid? DeletedGUID
        {
            get { return OtherInfo.DeletedGUID; }
            set
            {
                OtherInfo.DeletedGUID = value;
                OnPropertyChanged("DeletedGUID");
            }
        }

        public string MiddleName
        {
            get { return OtherInfo.MiddleName; }
            set
            {
                OtherInfo.MiddleName = value;
                OnPropertyChanged("MiddleName");
            }
        }


        public string PreferredName
        {
            get { return OtherInfo.PreferredName; }
            set
            {
                OtherInfo.PreferredName = value;
                OnPropertyChanged("PreferredName");
            }
        }

        public virtual string GetNameWithTitle()
        {
            // Each part is trimmed before joining and the result is trimmed again. Title null,
            // FirstName " A ", SurName "B" therefore gives "A B".
            return string.Format("{0} {1} {2}", (Title ?? string.Empty).Trim(), (FirstName??string.Empty).Trim(), (SurName??string.Empty).Trim()).Trim();
        }

        public string GetAddressString()
        {
            // Relies on Address.ToString for the text. Unlike ResidentAddressString, it has no
            // null check and no formatting of its own.
            return this.ResidentAddress.ToString();
        }
    }
}
