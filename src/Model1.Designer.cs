using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Talmevik.LinkingMedinetAdapterContracts.DataContracts;

namespace Talmevik.Core.Dal
{
    #region Entities

    #region BenefitSchedule
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="PracCoreModel", Name="BenefitSchedule")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class BenefitSchedule : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new BenefitSchedule object.
        /// </summary>
        /// <param name="itemID">Initial value of the ItemID property.</param>
        /// <param name="scheduleCode">Initial value of the ScheduleCode property.</param>
        public static BenefitSchedule CreateBenefitSchedule(global::System.Int32 itemID, global::System.String scheduleCode)
        {
            BenefitSchedule benefitSchedule = new BenefitSchedule();
            benefitSchedule.ItemID = itemID;
            benefitSchedule.ScheduleCode = scheduleCode;
            return benefitSchedule;
        }

        #endregion
    
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ItemID
        {
            get
            {
                return _ItemID;
            }
            set
            {
                if (_ItemID != value)
                {
                    OnItemIDChanging(value);
                    ReportPropertyChanging("ItemID");
                    _ItemID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ItemID");
                    OnItemIDChanged();
                }
            }
        }
        private global::System.Int32 _ItemID;
        partial void OnItemIDChanging(global::System.Int32 value);
        partial void OnItemIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> Charge
        {
            get
            {
                return _Charge;
            }
            set
            {
                OnChargeChanging(value);
                ReportPropertyChanging("Charge");
                _Charge = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Charge");
                OnChargeChanged();
            }
        }
        private Nullable<global::System.Decimal> _Charge;
        partial void OnChargeChanging(Nullable<global::System.Decimal> value);
        partial void OnChargeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> GstRate
        {
            get
            {
                return _GstRate;
            }
            set
            {
                OnGstRateChanging(value);
                ReportPropertyChanging("GstRate");
                _GstRate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GstRate");
                OnGstRateChanged();
            }
        }
        private Nullable<global::System.Double> _GstRate;
        partial void OnGstRateChanging(Nullable<global::System.Double> value);
        partial void OnGstRateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ScheduleCode
        {
            get
            {
                return _ScheduleCode;
            }
            set
            {
                if (_ScheduleCode != value)
                {
                    OnScheduleCodeChanging(value);
                    ReportPropertyChanging("ScheduleCode");
                    _ScheduleCode = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("ScheduleCode");
                    OnScheduleCodeChanged();
                }
            }
        }
        private global::System.String _ScheduleCode;
        partial void OnScheduleCodeChanging(global::System.String value);
        partial void OnScheduleCodeChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("PracCoreModel", "ItemBenefitSchedule", "Item")]
        public Item Item
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Item>("PracCoreModel.ItemBenefitSchedule", "Item").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Item>("PracCoreModel.ItemBenefitSchedule", "Item").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Item> ItemReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Item>("PracCoreModel.ItemBenefitSchedule", "Item");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Item>("PracCoreModel.ItemBenefitSchedule", "Item", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("PracCoreModel", "Benefit_cheduleListBenefitSchedule", "BenefitScheduleList")]
        public BenefitScheduleList BenefitScheduleList
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BenefitScheduleList>("PracCoreModel.Benefit_cheduleListBenefitSchedule", "BenefitScheduleList").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BenefitScheduleList>("PracCoreModel.Benefit_cheduleListBenefitSchedule", "BenefitScheduleList").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<BenefitScheduleList> BenefitScheduleListReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BenefitScheduleList>("PracCoreModel.Benefit_cheduleListBenefitSchedule", "BenefitScheduleList");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BenefitScheduleList>("PracCoreModel.Benefit_cheduleListBenefitSchedule", "BenefitScheduleList", value);
                }
            }
        }

        #endregion
    
    }

    #endregion
    
    #region BenefitScheduleList
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="PracCoreModel", Name="BenefitScheduleList")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class BenefitScheduleList : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new BenefitScheduleList object.
        /// </summary>
        /// <param name="scheduleCode">Initial value of the ScheduleCode property.</param>
        /// <param name="batchable">Initial value of the Batchable property.</param>
        /// <param name="eDI">Initial value of the EDI property.</param>
        /// <param name="useClaimNum">Initial value of the UseClaimNum property.</param>
        /// <param name="listOrder">Initial value of the ListOrder property.</param>
        /// <param name="roundEnable">Initial value of the RoundEnable property.</param>
        /// <param name="createdDate">Initial value of the CreatedDate property.</param>
        public static BenefitScheduleList CreateBenefitScheduleList(global::System.String scheduleCode, global::System.Boolean batchable, global::System.Boolean eDI, global::System.Boolean useClaimNum, global::System.Int32 listOrder, global::System.Boolean roundEnable, global::System.DateTime createdDate)
        {
            BenefitScheduleList benefitScheduleList = new BenefitScheduleList();
            benefitScheduleList.ScheduleCode = scheduleCode;
            benefitScheduleList.Batchable = batchable;
            benefitScheduleList.EDI = eDI;
            benefitScheduleList.UseClaimNum = useClaimNum;
            benefitScheduleList.ListOrder = listOrder;
            benefitScheduleList.RoundEnable = roundEnable;
            benefitScheduleList.CreatedDate = createdDate;
            return benefitScheduleList;
        }

        #endregion
    
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ScheduleCode
        {
            get
            {
                return _ScheduleCode;
            }
            set
            {
                if (_ScheduleCode != value)
                {
                    OnScheduleCodeChanging(value);
                    ReportPropertyChanging("ScheduleCode");
                    _ScheduleCode = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("ScheduleCode");
                    OnScheduleCodeChanged();
                }
            }
        }
        private global::System.String _ScheduleCode;
        partial void OnScheduleCodeChanging(global::System.String value);
        partial void OnScheduleCodeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ScheduleName
        {
            get
            {
                return _ScheduleName;
            }
            set
            {
                OnScheduleNameChanging(value);
                ReportPropertyChanging("ScheduleName");
                _ScheduleName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ScheduleName");
                OnScheduleNameChanged();
            }
        }
        private global::System.String _ScheduleName;
        partial void OnScheduleNameChanging(global::System.String value);
        partial void OnScheduleNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean Batchable
        {
            get
            {
                return _Batchable;
            }
            set
            {
                OnBatchableChanging(value);
                ReportPropertyChanging("Batchable");
                _Batchable = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Batchable");
                OnBatchableChanged();
            }
        }
        private global::System.Boolean _Batchable;
        partial void OnBatchableChanging(global::System.Boolean value);
        partial void OnBatchableChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean EDI
        {
            get
            {
                return _EDI;
            }
            set
            {
                OnEDIChanging(value);
                ReportPropertyChanging("EDI");
                _EDI = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EDI");
                OnEDIChanged();
            }
        }
        private global::System.Boolean _EDI;
        partial void OnEDIChanging(global::System.Boolean value);
        partial void OnEDIChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> DefaultPayer
        {
            get
            {
                return _DefaultPayer;
            }
            set
            {
                OnDefaultPayerChanging(value);
                ReportPropertyChanging("DefaultPayer");
                _DefaultPayer = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DefaultPayer");
                OnDefaultPayerChanged();
            }
        }
        private Nullable<global::System.Int32> _DefaultPayer;
        partial void OnDefaultPayerChanging(Nullable<global::System.Int32> value);
        partial void OnDefaultPayerChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean UseClaimNum
        {
            get
            {
                return _UseClaimNum;
            }
            set
            {
                OnUseClaimNumChanging(value);
                ReportPropertyChanging("UseClaimNum");
                _UseClaimNum = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UseClaimNum");
                OnUseClaimNumChanged();
            }
        }
        private global::System.Boolean _UseClaimNum;
        partial void OnUseClaimNumChanging(global::System.Boolean value);
        partial void OnUseClaimNumChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ListOrder
        {
            get
            {
                return _ListOrder;
            }
            set
            {
                OnListOrderChanging(value);
                ReportPropertyChanging("ListOrder");
                _ListOrder = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ListOrder");
                OnListOrderChanged();
            }
        }
        private global::System.Int32 _ListOrder;
        partial void OnListOrderChanging(global::System.Int32 value);
        partial void OnListOrderChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                OnNotesChanging(value);
                ReportPropertyChanging("Notes");
                _Notes = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Notes");
                OnNotesChanged();
            }
        }
        private global::System.String _Notes;
        partial void OnNotesChanging(global::System.String value);
        partial void OnNotesChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean RoundEnable
        {
            get
            {
                return _RoundEnable;
            }
            set
            {
                OnRoundEnableChanging(value);
                ReportPropertyChanging("RoundEnable");
                _RoundEnable = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RoundEnable");
                OnRoundEnableChanged();
            }
        }
        private global::System.Boolean _RoundEnable;
        partial void OnRoundEnableChanging(global::System.Boolean value);
        partial void OnRoundEnableChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ScheduleDate
        {
            get
            {
                return _ScheduleDate;
            }
            set
            {
                OnScheduleDateChanging(value);
                ReportPropertyChanging("ScheduleDate");
                _ScheduleDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ScheduleDate");
                OnScheduleDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _ScheduleDate;
        partial void OnScheduleDateChanging(Nullable<global::System.DateTime> value);
        partial void OnScheduleDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _CreatedDate = StructuralObject.SetValidValue(value);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> DefaultPayerGUID
        {
            get
            {
                return _DefaultPayerGUID;
            }
            set
            {
                OnDefaultPayerGUIDChanging(value);
                ReportPropertyChanging("DefaultPayerGUID");
                _DefaultPayerGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DefaultPayerGUID");
                OnDefaultPayerGUIDChanged();
            }
        }
        private Nullable<global::System.Guid> _DefaultPayerGUID;
        partial void OnDefaultPayerGUIDChanging(Nullable<global::System.Guid> value);
        partial void OnDefaultPayerGUIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> RoundTo
        {
            get
            {
                return _RoundTo;
            }
            set
            {
                OnRoundToChanging(value);
                ReportPropertyChanging("RoundTo");
                _RoundTo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RoundTo");
                OnRoundToChanged();
            }
        }
        private Nullable<global::System.Int32> _RoundTo;
        partial void OnRoundToChanging(Nullable<global::System.Int32> value);
        partial void OnRoundToChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("PracCoreModel", "Benefit_cheduleListBenefitSchedule", "BenefitSchedule")]
        public EntityCollection<BenefitSchedule> BenefitSchedules
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BenefitSchedule>("PracCoreModel.Benefit_cheduleListBenefitSchedule", "BenefitSchedule");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BenefitSchedule>("PracCoreModel.Benefit_cheduleListBenefitSchedule", "BenefitSchedule", value);
                }
            }
        }

        #endregion
    
    }

    #endregion
    
    #region Business
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="PracCoreModel", Name="Business")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Business : EntityObject, ILinkingBusiness, ILinkingAuditable
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Business object.
        /// </summary>
        /// <param name="businessGUID">Initial value of the BusinessGUID property.</param>
        /// <param name="createdDate">Initial value of the CreatedDate property.</param>
        public static Business CreateBusiness(global::System.Guid businessGUID, global::System.DateTime createdDate)
        {
            Business business = new Business();
            business.BusinessGUID = businessGUID;
            business.CreatedDate = createdDate;
            return business;
        }

        #endregion
    
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ACN
        {
            get
            {
                return _ACN;
            }
            set
            {
                OnACNChanging(value);
                ReportPropertyChanging("ACN");
                _ACN = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ACN");
                OnACNChanged();
            }
        }
        private global::System.String _ACN;
        partial void OnACNChanging(global::System.String value);
        partial void OnACNChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ABN
        {
            get
            {
                return _ABN;
            }
            set
            {
                OnABNChanging(value);
                ReportPropertyChanging("ABN");
                _ABN = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ABN");
                OnABNChanged();
            }
        }
        private global::System.String _ABN;
        partial void OnABNChanging(global::System.String value);
        partial void OnABNChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ApptBookColor
        {
            get
            {
                return _ApptBookColor;
            }
            set
            {
                OnApptBookColorChanging(value);
                ReportPropertyChanging("ApptBookColor");
                _ApptBookColor = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ApptBookColor");
                OnApptBookColorChanged();
            }
        }
        private Nullable<global::System.Int32> _ApptBookColor;
        partial void OnApptBookColorChanging(Nullable<global::System.Int32> value);
        partial void OnApptBookColorChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _Note = StructuralObject.SetValidValue(value, true);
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
                OnOldIDChanging(value);
                ReportPropertyChanging("OldID");
                _OldID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OldID");
                OnOldIDChanged();
            }
        }
        private Nullable<global::System.Int32> _OldID;
        partial void OnOldIDChanging(Nullable<global::System.Int32> value);
        partial void OnOldIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid BusinessGUID
        {
            get
            {
                return _BusinessGUID;
            }
            set
            {
                if (_BusinessGUID != value)
                {
                    OnBusinessGUIDChanging(value);
                    ReportPropertyChanging("BusinessGUID");
                    _BusinessGUID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("BusinessGUID");
                    OnBusinessGUIDChanged();
                }
            }
        }
        private global::System.Guid _BusinessGUID;
        partial void OnBusinessGUIDChanging(global::System.Guid value);
        partial void OnBusinessGUIDChanged();
    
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _CreatedDate = StructuralObject.SetValidValue(value);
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
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ClinicCode
        {
            get
            {
                return _ClinicCode;
            }
            set
            {
                OnClinicCodeChanging(value);
                ReportPropertyChanging("ClinicCode");
                _ClinicCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ClinicCode");
                OnClinicCodeChanged();
            }
        }
        private global::System.String _ClinicCode;
        partial void OnClinicCodeChanging(global::System.String value);
        partial void OnClinicCodeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> PracnetBusinessGuid
        {
            get
            {
                return _PracnetBusinessGuid;
            }
            set
            {
                OnPracnetBusinessGuidChanging(value);
                ReportPropertyChanging("PracnetBusinessGuid");
                _PracnetBusinessGuid = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PracnetBusinessGuid");
                OnPracnetBusinessGuidChanged();
            }
        }
        private Nullable<global::System.Guid> _PracnetBusinessGuid;
        partial void OnPracnetBusinessGuidChanging(Nullable<global::System.Guid> value);
        partial void OnPracnetBusinessGuidChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("PracCoreModel", "BusinessBusinessAddress", "BusinessAddress")]
        public EntityCollection<BusinessAddress> Addresses
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BusinessAddress>("PracCoreModel.BusinessBusinessAddress", "BusinessAddress");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BusinessAddress>("PracCoreModel.BusinessBusinessAddress", "BusinessAddress", value);
                }
            }
        }

        #endregion

        #region ILinking
        public Guid RecordCreatedGUID
        {
            get
            {
                return this.CreatedGUID ?? Guid.Empty;
            }
            set
            {
                this.CreatedGUID = value;
            }
        }

        public DateTime RecordCreatedDate
        {
            get
            {
                return CreatedDate;
            }
            set
            {
                CreatedDate = value;
            }
        }
        public Guid? LinkedCreatedGUID { get; set; }
        public Guid? LinkedUpdatedGUID { get; set; }
        public Guid? LinkedDeletedGUID { get; set; }
        public string LinkCode { get; set; }
        public Guid? LinkedBusinessGuid
        {
            get
            {
                return PracnetBusinessGuid;
            }
            set
            {
                PracnetBusinessGuid = value;
            }
        }
        #endregion

        #region ILinkingAuditable
        public Guid GUID
        {
            get
            {
                return BusinessGUID;
            }
            set
            {
                BusinessGUID = value;
            }
        }
        #endregion

        public override string ToString()
        {
            return Name;
        }
        
        public System.Drawing.Color AppointmentBookColor
        {
            get
            {
                if (ApptBookColor != null)
                    return System.Drawing.Color.FromArgb((int)ApptBookColor);
                return System.Drawing.Color.White;
            }
            set
            {
                ApptBookColor = value.ToArgb();
            }
        }

        public static int GetOldID(Guid businessGUID)
        {
            var l = CoreCommon.Instance.BusinessList;
            int oldId = 0;
            if (l != null && l.Count > 0)
            {
                foreach (var b in l)
                {
                    if (b.BusinessGUID == businessGUID)
                    {
                        if (b.OldID != null)
                            oldId = (int)b.OldID;
                        break;
                    }
                }
            }

            return oldId;
        }
    }

    #endregion

    #endregion
}
