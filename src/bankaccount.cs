/*
 * Defines the BankAccount entity for the Talmevik.Core.Model model. Its only required column is
 * the BankAccountGUID key; the BSB and account fields, audit dates and audit GUIDs are all
 * nullable. Its mapped setters follow the hook, report, store, report, hook sequence, with an
 * equality guard only on the key. It implements linking and audit interfaces by mapping their
 * members onto these columns or onto plain in-memory properties. A partial hook ties StaffGUID
 * changes to notifications for the derived Private flag.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using Talmevik.EFExtension;
using Talmevik.LinkingMedinetAdapterContracts.DataContracts;


namespace Talmevik.Core.Dal
{
	#region Entities
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="BankAccount")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class BankAccount : EntityObject, ILinkingBankAccount, ILinkingAuditable, IArchiveObject
    {
        #region Factory Method
    	
        /// <summary>
        /// Create a new BankAccount object.
        /// </summary>
        /// <param name="bankAccountGUID">Initial value of the BankAccountGUID property.</param>
        public static BankAccount CreateBankAccount(global::System.Guid bankAccountGUID)
        {
            // Only the key is required; every other column is nullable and starts null on the
            // returned object.
            BankAccount bankAccount = new BankAccount();
            bankAccount.BankAccountGUID = bankAccountGUID;
            return bankAccount;
        }
        #endregion
        #region Primitive Properties
    	
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String BSB
        {
            get
            {
                return _BSB;
            }
            set
            {
                // Nullable text with no format check here; SetValidValue with true accepts null or
                // any string.
                OnBSBChanging(value);
                ReportPropertyChanging("BSB");
                _BSB = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("BSB");
                OnBSBChanged();
            }
        }
    	private global::System.String _BSB;
        partial void OnBSBChanging(global::System.String value);
        partial void OnBSBChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AccountNum
        {
            get
            {
                return _AccountNum;
            }
            set
            {
                // Kept as text, so leading zeros in the number are preserved exactly as assigned.
                OnAccountNumChanging(value);
                ReportPropertyChanging("AccountNum");
                _AccountNum = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AccountNum");
                OnAccountNumChanged();
            }
        }
    	private global::System.String _AccountNum;
        partial void OnAccountNumChanging(global::System.String value);
        partial void OnAccountNumChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AccountName
        {
            get
            {
                return _AccountName;
            }
            set
            {
                // Nullable text, stored as given, with no length or content check in this class.
                OnAccountNameChanging(value);
                ReportPropertyChanging("AccountName");
                _AccountName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AccountName");
                OnAccountNameChanged();
            }
        }
    	private global::System.String _AccountName;
        partial void OnAccountNameChanging(global::System.String value);
        partial void OnAccountNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> DefaultUse
        {
            get
            {
                return _DefaultUse;
            }
            set
            {
                // Three-state: null, true and false are all stored. Nothing in this class maps
                // null to a Boolean, so callers decide how to read it.
                OnDefaultUseChanging(value);
                ReportPropertyChanging("DefaultUse");
                _DefaultUse = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DefaultUse");
                OnDefaultUseChanged();
            }
        }
    	private Nullable<global::System.Boolean> _DefaultUse;
        partial void OnDefaultUseChanging(Nullable<global::System.Boolean> value);
        partial void OnDefaultUseChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid BankAccountGUID
        {
            get
            {
                return _BankAccountGUID;
            }
            set
            {
                // Assigning the current GUID skips the change reports. The GUID property below
                // writes through this setter, so the same guard applies there.
                if (_BankAccountGUID != value)
                {
                    OnBankAccountGUIDChanging(value);
                    ReportPropertyChanging("BankAccountGUID");
                    _BankAccountGUID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("BankAccountGUID");
                    OnBankAccountGUIDChanged();
                }
            }
        }
    	private global::System.Guid _BankAccountGUID;
        partial void OnBankAccountGUIDChanging(global::System.Guid value);
        partial void OnBankAccountGUIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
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
                // RecordCreatedDate reads this column and substitutes the current time when it is
                // null.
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
    
        /// <summary>
        /// No Metadata Documentation available.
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
                // Nullable audit timestamp, set only by callers; no setter here fills it in
                // automatically.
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
        /// No Metadata Documentation available.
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
                // Nullable; setting it stores a timestamp but does nothing else in this class, and
                // the row is not removed.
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
        /// No Metadata Documentation available.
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
                // RecordCreatedGUID exposes this column as a non-nullable Guid, turning null into
                // Guid.Empty.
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
    
        /// <summary>
        /// No Metadata Documentation available.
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
                // Nullable audit GUID, set only by callers and not read in this class.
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
    
        /// <summary>
        /// No Metadata Documentation available.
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
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> StaffGUID
        {
            get
            {
                return _StaffGUID;
            }
            set
            {
                // Drives Private: any value, even Guid.Empty, makes Private true. The
                // OnStaffGUIDChanged body below announces that change.
                OnStaffGUIDChanging(value);
                ReportPropertyChanging("StaffGUID");
                _StaffGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StaffGUID");
                OnStaffGUIDChanged();
            }
        }
    	private Nullable<global::System.Guid> _StaffGUID;
        partial void OnStaffGUIDChanging(Nullable<global::System.Guid> value);
        partial void OnStaffGUIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> PracnetBankAccountGuid
        {
            get
            {
                return _PracnetBankAccountGuid;
            }
            set
            {
                // Also reachable as LinkedBankAccountGuid; both names read and write this one
                // field through the same tracked setter.
                OnPracnetBankAccountGuidChanging(value);
                ReportPropertyChanging("PracnetBankAccountGuid");
                _PracnetBankAccountGuid = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PracnetBankAccountGuid");
                OnPracnetBankAccountGuidChanged();
            }
        }
    	private Nullable<global::System.Guid> _PracnetBankAccountGuid;
        partial void OnPracnetBankAccountGuidChanging(Nullable<global::System.Guid> value);
        partial void OnPracnetBankAccountGuidChanged();

        #endregion

        /// <summary>
        /// Private is computed, not stored, so no setter reports its change. Raising
        /// PropertyChanged for it after each StaffGUID change lets bound listeners refresh. It runs
        /// after ReportPropertyChanged for StaffGUID, so readers already see the new value.
        /// </summary>
        partial void OnStaffGUIDChanged()
        {
            OnPropertyChanged("Private");
        }
    
        #region ILinkingAuditable Members

        public Guid RecordCreatedGUID
        {
            // A null CreatedGUID reads as Guid.Empty. Assigning any Guid, Guid.Empty included,
            // stores a non-null value.
            get { return CreatedGUID.GetValueOrDefault(); }
            set { CreatedGUID = value; }
        }

        public DateTime RecordCreatedDate
        {
            // The DateTime.Now fallback is not stored. While CreatedDate is null, each read
            // returns a later time, and the column stays null until the setter is used.
            get { return CreatedDate ?? DateTime.Now; }
            set { CreatedDate = value; }
        }

        /// <summary>
        /// These have no DataMember or EdmScalarProperty attribute, so they are not mapped columns
        /// and are left out of data-contract serialization. Their values live only on this
        /// in-memory object, as do those of the other auto-properties below.
        /// </summary>
        public Guid? LinkedCreatedGUID
        {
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

        #endregion

        #region ILinkingBankAccount Members

        /// <summary>
        /// Held in memory only, like the Linked GUID properties above.
        /// </summary>
        public string LinkCode
        {
            get;
            set;
        }

        public Guid GUID
        {
            get
            {
                return BankAccountGUID;
            }
            set
            {
                // Writes the key through BankAccountGUID, so its equality guard and change reports
                // apply.
                BankAccountGUID = value;
            }
        }

        /// <summary>
        /// Held in memory only and not part of the mapped columns.
        /// </summary>
        public string MerchantID
        {
            get;
            set;
        }

        public bool Private
        {
            get
            {
                // True whenever StaffGUID holds any value and false when it is null; there is no
                // setter, so it changes only through StaffGUID.
                return StaffGUID.HasValue;
            }
        }

        public Guid? LinkedBankAccountGuid
        {
            get
            {
                return PracnetBankAccountGuid;
            }
            set
            {
                // Setting null clears PracnetBankAccountGuid through its tracked setter, which
                // still raises both change reports.
                PracnetBankAccountGuid = value;
            }
        }

        #endregion
    }
	
	#endregion
	
}
