#pragma warning disable 1591

using System;
using System.Linq;

namespace Talmevik.Core.Dal
{
    #region Entities
    
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="Staff")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Doctor))]
    public class Staff : Contact,
    Talmevik.LinkingMedinetAdapterContracts.DataContracts.ILinkingDoctorStaff,
    Talmevik.LinkingMedinetAdapterContracts.DataContracts.ILinkingContact,
    Talmevik.LinkingMedinetAdapterContracts.DataContracts.ILinkingAuditable,
    IAppointmentInfo
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Staff object.
        /// </summary>
        /// <param name="contactGUID">Initial value of the ContactGUID property.</param>
        /// <param name="mASameAddress">Initial value of the MASameAddress property.</param>
        /// <param name="residentAddress">Initial value of the ResidentAddress property.</param>
        /// <param name="mailingAddress">Initial value of the MailingAddress property.</param>
        /// <param name="hI">Initial value of the HI property.</param>
        public static Staff CreateStaff(global::System.Guid contactGUID, global::System.Boolean mASameAddress, global::Talmevik.Core.Dal.Address residentAddress, global::Talmevik.Core.Dal.Address mailingAddress, global::Talmevik.Core.Dal.HIInfo hI)
        {
            Staff staff = new Staff();
            staff.ContactGUID = contactGUID;
            staff.MASameAddress = mASameAddress;
            staff.ResidentAddress = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.VerifyComplexObjectIsNotNull(residentAddress, "ResidentAddress");
            staff.MailingAddress = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.VerifyComplexObjectIsNotNull(mailingAddress, "MailingAddress");
            staff.HI = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.VerifyComplexObjectIsNotNull(hI, "HI");
            return staff;
        }

        #endregion

        #region Primitive Properties
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> Available
        {
            get
            {
                return _Available;
            }
            set
            {
                this.ReportPropertyChanging("Available");
                _Available = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Available");
            }
        }
        private Nullable<global::System.Boolean> _Available;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ListOrder
        {
            get
            {
                return _ListOrder;
            }
            set
            {
                this.ReportPropertyChanging("ListOrder");
                _ListOrder = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ListOrder");
            }
        }
        private Nullable<global::System.Int32> _ListOrder;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Specialist
        {
            get
            {
                return _Specialist;
            }
            set
            {
                this.ReportPropertyChanging("Specialist");
                _Specialist = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Specialist");
            }
        }
        private global::System.String _Specialist;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Byte> AppointmentInterval
        {
            get
            {
                return _AppointmentInterval;
            }
            set
            {
                this.ReportPropertyChanging("AppointmentInterval");
                _AppointmentInterval = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AppointmentInterval");
            }
        }
        private Nullable<global::System.Byte> _AppointmentInterval;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> VocationalReg
        {
            get
            {
                return _VocationalReg;
            }
            set
            {
                this.ReportPropertyChanging("VocationalReg");
                _VocationalReg = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VocationalReg");
            }
        }
        private Nullable<global::System.Boolean> _VocationalReg;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> OldID
        {
            get
            {
                return _OldID;
            }
            set
            {
                this.ReportPropertyChanging("OldID");
                _OldID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OldID");
            }
        }
        private Nullable<global::System.Int32> _OldID;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> LinkID
        {
            get
            {
                return _LinkID;
            }
            set
            {
                this.ReportPropertyChanging("LinkID");
                _LinkID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LinkID");
            }
        }
        private Nullable<global::System.Int32> _LinkID;
        
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String WorkType
        {
            get
            {
                return _WorkType;
            }
            set
            {
                this.ReportPropertyChanging("WorkType");
                _WorkType = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("WorkType");
            }
        }
        private global::System.String _WorkType;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> AvaiableForAppt
        {
            get
            {
                return _AvaiableForAppt;
            }
            set
            {
                this.ReportPropertyChanging("AvaiableForAppt");
                _AvaiableForAppt = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AvaiableForAppt");
            }
        }
        private Nullable<global::System.Boolean> _AvaiableForAppt;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> DefaultLetterHeadGUID
        {
            get
            {
                return _DefaultLetterHeadGUID;
            }
            set
            {
                this.ReportPropertyChanging("DefaultLetterHeadGUID");
                _DefaultLetterHeadGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DefaultLetterHeadGUID");
            }
        }
        private Nullable<global::System.Guid> _DefaultLetterHeadGUID;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> DefaultItemID
        {
            get
            {
                return _DefaultItemID;
            }
            set
            {
                this.ReportPropertyChanging("DefaultItemID");
                _DefaultItemID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DefaultItemID");
            }
        }
        private Nullable<global::System.Int32> _DefaultItemID;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FavoriteItems
        {
            get
            {
                return _FavoriteItems;
            }
            set
            {
                this.ReportPropertyChanging("FavoriteItems");
                _FavoriteItems = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FavoriteItems");
            }
        }
        private global::System.String _FavoriteItems;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Qualifications
        {
            get
            {
                return _Qualifications;
            }
            set
            {
                this.ReportPropertyChanging("Qualifications");
                _Qualifications = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Qualifications");
            }
        }
        private global::System.String _Qualifications;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> GroupId
        {
            get
            {
                return _GroupId;
            }
            set
            {
                this.ReportPropertyChanging("GroupId");
                _GroupId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("GroupId");
            }
        }
        private global::System.Nullable<global::System.Int32> _GroupId;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> BankAccount
        {
            get
            {
                return _BankAccount;
            }
            set
            {
                this.ReportPropertyChanging("BankAccount");
                _BankAccount = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BankAccount");
            }
        }
        private global::System.Nullable<global::System.Guid> _BankAccount;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> EnableEPrescribing
        {
            get
            {
                return _EnableEPrescribing;
            }
            set
            {
                this.ReportPropertyChanging("EnableEPrescribing");
                _EnableEPrescribing = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EnableEPrescribing");
            }
        }
        private global::System.Nullable<global::System.Boolean> _EnableEPrescribing = false;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> ClinicStaff
        {
            get
            {
                return _ClinicStaff;
            }
            set
            {
                this.ReportPropertyChanging("ClinicStaff");
                _ClinicStaff = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ClinicStaff");
            }
        }
        private global::System.Nullable<global::System.Boolean> _ClinicStaff;
        #endregion

        #region Navigation Properties
    
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Talmevik.Core.Model", "StaffLocation", "Location")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<global::Talmevik.Core.Dal.Location> Locations
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Talmevik.Core.Dal.Location>("Talmevik.Core.Model.StaffLocation", "Location");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Talmevik.Core.Dal.Location>("Talmevik.Core.Model.StaffLocation", "Location", value);
                }
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Talmevik.Core.Model", "StaffDoctorPatientRight", "DoctorPatientRight")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<global::Talmevik.Core.Dal.DoctorPatientRight> DoctorPatientRights
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Talmevik.Core.Dal.DoctorPatientRight>("Talmevik.Core.Model.StaffDoctorPatientRight", "DoctorPatientRight");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Talmevik.Core.Dal.DoctorPatientRight>("Talmevik.Core.Model.StaffDoctorPatientRight", "DoctorPatientRight", value);
                }
            }
        }

        #endregion

        #region Implement ILinkingDoctorStaff

        public string LinkCode { get; set; }

        public Guid? LinkedContactGUID
        {
            get { return PracnetContactGuid; }
            set { PracnetContactGuid = value; }
        }

        public string ContactSurname
        {
            get { return SurName;}
            set { SurName = value; }
        }

        #endregion

        #region ILinkingContact

        public Guid RecordCreatedGUID { get { return (CreatedGUID ?? GlobalInfo.UserInfo.UserID); } set { CreatedGUID = value; } }

        public DateTime RecordCreatedDate { get { return (CreatedDate ?? DateTime.Now); } set { CreatedDate = value; } }

        public Guid? LinkedCreatedGUID { get; set; }

        public Guid? LinkedUpdatedGUID { get; set; }

        public Guid? LinkedDeletedGUID { get; set; }

        public DateTime? ContactDOB { get { return Dob; } set { Dob = value; } }

        public bool? Aboriginal { get; set; }

        public bool? TSI { get; set; }
        public bool? IsTSI { get; set; }
        public bool? IsECEqualsNOK { get; set; }

        public bool? IsEmailAcceptable { get; set; }

        public bool? IsSMSAcceptable { get; set; }

        public string FaxNumber { get { return FAX; } set { FAX = value; } }

        public string Address1 { get { return (ResidentAddress == null ? (string) null : ResidentAddress.Address1); } set { if (ResidentAddress != null) ResidentAddress.Address1 = value; } }

        public string Address2 { get { return (ResidentAddress == null ? (string)null : ResidentAddress.Address2); } set { if (ResidentAddress != null) ResidentAddress.Address2 = value; } }

        public string Postcode { get { return (ResidentAddress == null ? (string)null : ResidentAddress.Postcode); } set { if (ResidentAddress != null) ResidentAddress.Postcode = value; } }

        public string Suburb { get { return (ResidentAddress == null ? (string)null : ResidentAddress.Suburb); } set { if (ResidentAddress != null) ResidentAddress.Suburb = value; } }

        public string State { get { return (ResidentAddress == null ? (string)null : ResidentAddress.State); } set { if (ResidentAddress != null) ResidentAddress.State = value; } }

        public string MAddress1 { get { return (MailingAddress == null ? (string)null : MailingAddress.Address1); } set { if (MailingAddress != null) MailingAddress.Address1 = value; } }

        public string MAddress2 { get { return (MailingAddress == null ? (string)null : MailingAddress.Address2); } set { if (MailingAddress != null) MailingAddress.Address2 = value; } }

        public string MPostcode { get { return (MailingAddress == null ? (string)null : MailingAddress.Postcode); } set { if (MailingAddress != null) MailingAddress.Postcode = value; } }

        public string MSuburb { get { return (MailingAddress == null ? (string)null : MailingAddress.Suburb); } set { if (MailingAddress != null) MailingAddress.Suburb = value; } }

        public string MState { get { return (MailingAddress == null ? (string)null : MailingAddress.State); } set { if (MailingAddress != null) MailingAddress.State = value; } }

        public string ContactDOBAccuracyCode { get { return DobAccuracyCode; } set { DobAccuracyCode = value; } }

        public string ResidentialAddressType { get; set; }
        #endregion

        #region ILinkingDoctorStaff

        public bool IsVocationallyRegistered { get { return VocationalReg ?? false; } set { VocationalReg = value; } }

        public bool IsEPrescribingEnable { get { return EnableEPrescribing ?? false; } set { EnableEPrescribing = value; } }

        public string HPIINumber { get; set; }

        public string ProviderTypeCode { get; set; }
        public string DefaultItem { get; set; }

        public string PrescriberNum { get { return this is Doctor ? (this as Doctor)?.PrescriberNum : null; } set { if (this is Doctor)(this as Doctor).PrescriberNum = value; } }

        public int? AuthNum { get { return (this is Doctor ? (this as Doctor)?.AuthNo : null); } set { if (this is Doctor) (this as Doctor).AuthNo = value; } }

        public int? ScriptNum { get { return this is Doctor ? (this as Doctor)?.ScriptNo : null; } set { if (this is Doctor) (this as Doctor).ScriptNo = value; } }

        public string StateRegNum { get { return this is Doctor ? (this as Doctor)?.StateRegNo : null; } set { if (this is Doctor) (this as Doctor).StateRegNo = value; } }

        public int? SAWCNum { get { return this is Doctor ? (this as Doctor)?.SAWCNo : null; } set { if (this is Doctor) (this as Doctor).SAWCNo = value; } }

        public bool? EmpInternalProvider { get { return ClinicStaff; } set { ClinicStaff = value; } }

        public int? ContactType { get { return _contactType ?? (this is Doctor ? 1 : 0); } set { _contactType = value; } }
        private global::System.Nullable<global::System.Int32> _contactType;

        public Guid? LinkedDefaultLetterHeadGUID { get; set; }

        public string DefaultProvider { get { return GetDefaultProviderNum(); } }

        public string NameProvider { get { return FullName + " - " + GetDefaultProviderNum(); } }
        #endregion

        public Location GetDefaultLocation()
        {
            Location location = null;

            if (Locations != null && Locations.Count > 0)
            {
                if (Locations.Where(l => !l.DeletedDate.HasValue && !l.Archived).ToList().Count > 0)
                {
                    location = Locations.First(l => !l.DeletedDate.HasValue && !l.Archived);
                }
            }

            return location;
        }

        public string GetDefaultProviderNum()
        {
            var location = GetDefaultLocation();
            return location?.ProviderNum;
        }

        public LetterHead GetDefaultLetterHead()
        {
            var location = GetDefaultLocation();
            return location?.DefaultLetterHead;
        }

        public string GetNameWithQualification()
        {
            return $"{Qualifications} {FirstName} {SurName}".Trim();
        }
        public string Name { get { return FullName; } }
        public Guid Id { get { return ContactGUID; } }
        public string Branch { get { return String.Empty; } }

        public override string SurFirstName { get { return String.Format("{0}, {1}", SurName, ((Title ?? String.Empty) + " " + FirstName ?? String.Empty).Trim()).Trim(); } }
    }
    #endregion
    
}

#pragma warning restore 1591
