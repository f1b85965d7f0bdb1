/*
 * Entity Framework entity for a location keyed by LocationGUID. It holds provider numbers,
 * nullable GUIDs for the business, address, letterhead, payee provider and bank account, an
 * Archived flag, and created/updated/deleted audit stamps. Each mapped setter runs the partial
 * Changing hook, reports the change, stores the value via SetValidValue, reports again and runs
 * the Changed hook. The ILinkingDoctorLocation and ILinkingAuditable members either alias mapped
 * columns or are in-memory auto-properties. BusinessAddress, DefaultLetterHead and BankAccountName
 * load lazily into private caches, and the Changed hooks for their GUIDs clear those caches so the
 * next read reloads.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Data.Entity.Core.Objects.DataClasses;
using System.ComponentModel;
using Talmevik.LinkingMedinetAdapterContracts.DataContracts;
using System.Xml.Serialization;

namespace Talmevik.Core.Dal
{
    [EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="Location")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Location : EntityObject, ILinkingDoctorLocation, ILinkingAuditable
    {
        #region Factory Method

        /// <summary>
        /// Create a new Location object.
        /// </summary>
        /// <param name="locationGUID">Initial value of the LocationGUID property.</param>
        /// <param name="archived">Initial value of the Archived property.</param>
        public static Location CreateLocation(global::System.Guid locationGUID, global::System.Boolean archived)
        {
            // Sets only the key and Archived, the two columns marked non-nullable. Every other
            // mapped property starts out null.
            Location location = new Location();
            location.LocationGUID = locationGUID;
            location.Archived = archived;
            return location;
        }

        #endregion
        #region Primitive Properties

        /// <summary>
        /// Passing true to SetValidValue lets this string column hold null. LSPNum and SCPID below
        /// are set up the same way.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ProviderNum
        {
            get
            {
                return _ProviderNum;
            }
            set
            {
                OnProviderNumChanging(value);
                ReportPropertyChanging("ProviderNum");
                _ProviderNum = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ProviderNum");
                OnProviderNumChanged();
            }
        }
        private string _ProviderNum;
        partial void OnProviderNumChanging(string value);
        partial void OnProviderNumChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string LSPNum
        {
            get
            {
                return _LSPNum;
            }
            set
            {
                OnLSPNumChanging(value);
                ReportPropertyChanging("LSPNum");
                _LSPNum = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LSPNum");
                OnLSPNumChanged();
            }
        }
        private string _LSPNum;
        partial void OnLSPNumChanging(string value);
        partial void OnLSPNumChanged();

        /// <summary>
        /// DoctorLocationSCPId reads and writes this property, so a write through either name goes
        /// through the same hooks and change reports.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string SCPID
        {
            get
            {
                return _SCPID;
            }
            set
            {
                OnSCPIDChanging(value);
                ReportPropertyChanging("SCPID");
                _SCPID = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SCPID");
                OnSCPIDChanged();
            }
        }
        private string _SCPID;
        partial void OnSCPIDChanging(string value);
        partial void OnSCPIDChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid LocationGUID
        {
            get
            {
                return _LocationGUID;
            }
            set
            {
                // Writing the value already stored skips the hooks and the change reports. The
                // GUID property of ILinkingDoctorLocation also writes through here, so it follows
                // the same rule.
                if (_LocationGUID != value)
                {
                    OnLocationGUIDChanging(value);
                    ReportPropertyChanging("LocationGUID");
                    _LocationGUID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LocationGUID");
                    OnLocationGUIDChanged();
                }
            }
        }
        private global::System.Guid _LocationGUID;
        partial void OnLocationGUIDChanging(global::System.Guid value);
        partial void OnLocationGUIDChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> DocStaffGUID
        {
            get
            {
                return _DocStaffGUID;
            }
            // Nullable GUID setters have no equality check, so reassigning the same value still
            // reports a change and runs the Changed hook.
            set
            {
                OnDocStaffGUIDChanging(value);
                ReportPropertyChanging("DocStaffGUID");
                _DocStaffGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DocStaffGUID");
                OnDocStaffGUIDChanged();
            }
        }
        private Nullable<global::System.Guid> _DocStaffGUID;
        partial void OnDocStaffGUIDChanging(Nullable<global::System.Guid> value);
        partial void OnDocStaffGUIDChanged();

        /// <summary>
        /// The BusinessAddress setter copies this from the address it is given. No cache in this
        /// class depends on it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> BusinessGUID
        {
            get
            {
                return _BusinessGUID;
            }
            set
            {
                OnBusinessGUIDChanging(value);
                ReportPropertyChanging("BusinessGUID");
                _BusinessGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BusinessGUID");
                OnBusinessGUIDChanged();
            }
        }
        private Nullable<global::System.Guid> _BusinessGUID;
        partial void OnBusinessGUIDChanging(Nullable<global::System.Guid> value);
        partial void OnBusinessGUIDChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> DefaultLetterHeadGUID
        {
            get
            {
                return _DefaultLetterHeadGUID;
            }
            set
            {
                OnDefaultLetterHeadGUIDChanging(value);
                ReportPropertyChanging("DefaultLetterHeadGUID");
                _DefaultLetterHeadGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DefaultLetterHeadGUID");
                // OnDefaultLetterHeadGUIDChanged, defined below, clears the cached letterhead at
                // this point on every write, even when the GUID did not change.
                OnDefaultLetterHeadGUIDChanged();
            }
        }
        private Nullable<global::System.Guid> _DefaultLetterHeadGUID;
        partial void OnDefaultLetterHeadGUIDChanging(Nullable<global::System.Guid> value);
        partial void OnDefaultLetterHeadGUIDChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> BusinessAddressGUID
        {
            get
            {
                return _BusinessAddressGUID;
            }
            set
            {
                OnBusinessAddressGUIDChanging(value);
                ReportPropertyChanging("BusinessAddressGUID");
                _BusinessAddressGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BusinessAddressGUID");
                // OnBusinessAddressGUIDChanged drops the cached BusinessAddress here, so the next
                // read looks it up again for the new GUID.
                OnBusinessAddressGUIDChanged();
            }
        }
        private Nullable<global::System.Guid> _BusinessAddressGUID;
        partial void OnBusinessAddressGUIDChanging(Nullable<global::System.Guid> value);
        partial void OnBusinessAddressGUIDChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> PayeeProviderGUID
        {
            get
            {
                return _PayeeProviderGUID;
            }
            set
            {
                OnPayeeProviderGUIDChanging(value);
                ReportPropertyChanging("PayeeProviderGUID");
                _PayeeProviderGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PayeeProviderGUID");
                OnPayeeProviderGUIDChanged();
            }
        }
        private Nullable<global::System.Guid> _PayeeProviderGUID;
        partial void OnPayeeProviderGUIDChanging(Nullable<global::System.Guid> value);
        partial void OnPayeeProviderGUIDChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> BankAccountGUID
        {
            get
            {
                return _BankAccountGUID;
            }
            set
            {
                OnBankAccountGUIDChanging(value);
                ReportPropertyChanging("BankAccountGUID");
                _BankAccountGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BankAccountGUID");
                // OnBankAccountGUIDChanged resets the cached account name here, so BankAccountName
                // queries again on its next read.
                OnBankAccountGUIDChanged();
            }
        }
        private Nullable<global::System.Guid> _BankAccountGUID;
        partial void OnBankAccountGUIDChanging(Nullable<global::System.Guid> value);
        partial void OnBankAccountGUIDChanged();

        /// <summary>
        /// Non-nullable flag. CreateLocation sets it, while an instance made with new starts as
        /// false.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean Archived
        {
            get
            {
                return _Archived;
            }
            set
            {
                OnArchivedChanging(value);
                ReportPropertyChanging("Archived");
                _Archived = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Archived");
                OnArchivedChanged();
            }
        }
        private global::System.Boolean _Archived;
        partial void OnArchivedChanging(global::System.Boolean value);
        partial void OnArchivedChanged();

        /// <summary>
        /// RecordCreatedDate reads this column and falls back to the current time when it is null.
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
                OnCreatedDateChanging(value);
                ReportPropertyChanging("CreatedDate");
                _CreatedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedDate");
                OnCreatedDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _CreatedDate;
        partial void OnCreatedDateChanging(Nullable<global::System.DateTime> value);
        partial void OnCreatedDateChanged();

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
        /// DeletedDate is the last field written by ToString.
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
        /// RecordCreatedGUID reads this column and falls back to the current user's ID when it is
        /// null.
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

        /// <summary>
        /// LinkedDoctorLocationGuid is an alias for this column.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> PracnetDoctorLocationGuid
        {
            get
            {
                return _PracnetDoctorLocationGuid;
            }
            set
            {
                OnPracnetDoctorLocationGuidChanging(value);
                ReportPropertyChanging("PracnetDoctorLocationGuid");
                _PracnetDoctorLocationGuid = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PracnetDoctorLocationGuid");
                OnPracnetDoctorLocationGuidChanged();
            }
        }
        private Nullable<global::System.Guid> _PracnetDoctorLocationGuid;
        partial void OnPracnetDoctorLocationGuidChanging(Nullable<global::System.Guid> value);
        partial void OnPracnetDoctorLocationGuidChanged();

        #endregion
    
        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Talmevik.Core.Model", "StaffLocation", "Staff")]
        public Staff Staff
        {
            // Reads through the StaffLocation relationship and yields null when no Staff is
            // attached to the reference. The doctor name properties below turn that null into
            // "All" or an empty string.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Staff>("Talmevik.Core.Model.StaffLocation", "Staff").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Staff>("Talmevik.Core.Model.StaffLocation", "Staff").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Staff> StaffReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Staff>("Talmevik.Core.Model.StaffLocation", "Staff");
            }
            set
            {
                // A null assignment is ignored and leaves the current reference in place. Only a
                // non-null reference is passed to InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Staff>("Talmevik.Core.Model.StaffLocation", "Staff", value);
                }
            }
        }

        #endregion

        #region ILinkingAuditable

        //Record Audit Info
        public Guid RecordCreatedGUID
        {
            // When CreatedGUID is null, the getter returns GlobalInfo.UserInfo.UserID without
            // storing it, so CreatedGUID stays null until set. The setter always stores a non-null
            // value.
            get { return this.CreatedGUID ?? GlobalInfo.UserInfo.UserID; }
            set { this.CreatedGUID = value; }
        }

        public DateTime RecordCreatedDate
        {
            // A null CreatedDate yields DateTime.Now in local time. It is computed fresh on each
            // read and never stored, so two reads can return different values.
            get { return this.CreatedDate ?? DateTime.Now; }
            set { this.CreatedDate = value; }
        }

        //Link Audit Info
        public Guid? LinkedCreatedGUID
        {
            // LinkedCreatedGUID, the other Linked auto-properties and LinkCode carry no mapping or
            // DataMember attribute. They live only on this instance and are not among the mapped
            // columns or the data contract.
            get;
            set;
        }

        public Guid? LinkedUpdatedGUID
        {
            get;
            set;
        }

        public Guid? LinkedDeletedGUID
        {
            get;
            set;
        }

        public string LinkCode
        {
            get;
            set;
        }

        public Guid? LinkedDoctorLocationGuid
        {
            // Alias for PracnetDoctorLocationGuid, so writes go through that column's hooks and
            // change reporting, unlike the Linked auto-properties around it.
            get { return this.PracnetDoctorLocationGuid; }
            set { this.PracnetDoctorLocationGuid = value; }
        }

        #endregion

        #region ILinkingDoctorLocation

        public Guid GUID
        {
            // Alias for the key LocationGUID. Setting the value already stored changes nothing.
            get { return this.LocationGUID; }
            set
            {
                this.LocationGUID = value;
            }
        }

        public Guid? LinkedEmployeeGUID
        {
            get;
            set;
        }

        public String DoctorLocationSCPId
        {
            get
            {
                return this.SCPID;
            }
            set
            {
                this.SCPID = value;
            }
        }

        /// <summary>
        /// These are plain auto-properties and are not tied to DefaultLetterHeadGUID, BusinessGUID,
        /// BusinessAddressGUID, PayeeProviderGUID or BankAccountGUID. Writing them leaves those
        /// columns untouched.
        /// </summary>
        public Guid? LinkedDefaultLetterHeadGUID { get; set; }
        public Guid? LinkedBusinessGUID { get; set; }
        public Guid? LinkedBusinessAddressGUID { get; set; }
        public Guid? LinkedPayeeProviderGUID { get; set; }
        public Guid? LinkedBankAccountGUID { get; set; }

        public string DoctorFullNameWithProviderNum
        {
            get
            {
                // Worked cases: Staff with FullName "N" and ProviderNum "123" gives "N - 123". A
                // blank or whitespace ProviderNum gives just "N". No Staff gives "All", whatever
                // ProviderNum holds.
                string doctorName = "All";
                if (Staff != null)
                {
                    doctorName = Staff.FullName;
                    if (!string.IsNullOrWhiteSpace(ProviderNum))
                        doctorName += string.Format(" - {0}", ProviderNum);
                }
                return doctorName;
            }
        }

        public string DoctorFullName
        {
            get
            {
                // Same "All" fallback as DoctorFullNameWithProviderNum, but without the provider
                // number.
                string doctorName = "All";
                if (Staff != null)
                {
                    doctorName = Staff.FullName;
                }
                return doctorName;
            }
        }

        public string DoctorName
        {
            get
            {
                // Differs from the two properties above in two ways: with no Staff it returns an
                // empty string instead of "All", and it uses SurFirstName instead of FullName.
                string name = string.Empty;
                // Staff is read once into a local, so the relationship lookup is not repeated for
                // the null check and the name.
                var doctor = Staff;
                if (doctor != null)
                    name = doctor.SurFirstName;
                return name;
            }
        }


        public BusinessAddress BusinessAddress
        {
            get
            {
                // The cache is filled only when BusinessAddressGUID has a value. If CoreCommon
                // returns null, _ba stays null and the next read calls it again.
                if (_ba == null)
                {
                    if (BusinessAddressGUID.HasValue)
                        _ba = CoreCommon.Instance.GetBussinessAddress(BusinessAddressGUID.Value);
                }
                return _ba;
            }
            set
            {
                // Null is ignored, so this setter cannot clear the address. Setting
                // BusinessAddressGUID to null does clear it: its Changed hook drops the cache, and
                // the getter then finds no GUID.
                if (value != null)
                {
                    // The GUIDs must be written before _ba. Writing BusinessAddressGUID runs
                    // OnBusinessAddressGUIDChanged, which nulls _ba, so assigning _ba first would
                    // be wiped out. BusinessGUID is also taken from the address.
                    BusinessAddressGUID = value.GUID;
                    BusinessGUID = value.BusinessGUID;
                    _ba = value;
                }
            }
        }

        public LetterHead DefaultLetterHead
        {
            get
            {
                if (_letterHead == null)
                {
                    // The HasValue check keeps a null GUID from reaching the lookup, even though
                    // the nullable value itself is passed along.
                    if (DefaultLetterHeadGUID.HasValue)
                        _letterHead = CoreCommon.Instance.GetLetterHeadByGUID(DefaultLetterHeadGUID);
                }
                return _letterHead;
            }

            set
            {
                if (value != null)
                {
                    // Same ordering as BusinessAddress: the GUID write fires
                    // OnDefaultLetterHeadGUIDChanged, which clears _letterHead, so the cache is
                    // set only afterwards.
                    DefaultLetterHeadGUID = value.LetterHeadGUID;
                    _letterHead = value;
                }
            }
        }

        

        public string BankAccountName
        {
            get
            {
                // There is no setter, so only OnBankAccountGUIDChanged resets this cache. A GUID
                // that matches no account leaves null, and the query then runs again on every
                // read.
                if (_bankAccountName == null)
                {
                    if (BankAccountGUID.HasValue)
                    {
                        // Each load opens its own CoreContext. The using block disposes it right
                        // after FirstOrDefault runs the query, which returns null when no row
                        // matches.
                        using (Controllers.CoreContext ctx = new Controllers.CoreContext())
                            _bankAccountName = (from b in ctx.BankAccounts
                                                where b.BankAccountGUID == BankAccountGUID.Value
                                                select b.AccountName).FirstOrDefault();
                    }
                }
                return _bankAccountName;
            }
        }

        public override string ToString()
        {
            // Fields are joined with pipes in a fixed order, and null values format as empty.
            // Example: ProviderNum "P1" with everything else null gives "P1|||||||", eight fields
            // and seven pipes. GUIDs use the default hyphenated form, and DeletedDate uses the
            // current culture's format.
            return string.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}",
                ProviderNum,
                BusinessAddressGUID, 
                DefaultLetterHeadGUID, 
                BankAccountGUID,
                PayeeProviderGUID,
                LSPNum, 
                SCPID, 
                DeletedDate);
        }

        #endregion

        #region Others

        /// <summary>
        /// Caches behind BusinessAddress, DefaultLetterHead and BankAccountName. Null means either
        /// not loaded yet or not found.
        /// </summary>
        private BusinessAddress _ba;
        private LetterHead _letterHead;
        private string _bankAccountName;

        /// <summary>
        /// Body for the partial hook that the DefaultLetterHeadGUID setter calls after storing the
        /// new value. Clearing the cache makes the next DefaultLetterHead read load the letterhead
        /// for the new GUID.
        /// </summary>
        partial void OnDefaultLetterHeadGUIDChanged()
        {
            _letterHead = null;
        }

        /// <summary>
        /// Runs after BusinessAddressGUID is stored, so the BusinessAddress getter reloads. This is
        /// also why that property's setter assigns _ba last.
        /// </summary>
        partial void OnBusinessAddressGUIDChanged()
        {
            _ba = null;
        }

        /// <summary>
        /// Runs after BankAccountGUID is stored, forcing BankAccountName to query again.
        /// </summary>
        partial void OnBankAccountGUIDChanged()
        {
            _bankAccountName = null;
        }

        #endregion
    }
}
