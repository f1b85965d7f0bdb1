/*
 * Defines an Entity Framework ObjectContext for the "MedicareEntities" container, together with
 * its BillingItem entity. The context gives each entity set through a property that creates it on
 * first read and caches it for that context. It also adds new objects to sets by name, and calls
 * two store functions, passing parameters that may be null. BillingItem reports every scalar
 * change through ReportPropertyChanging and ReportPropertyChanged so the context's change tracker
 * notices edits. Its navigation properties go through the RelationshipManager, using the
 * relationship names of the "GUIDPracnetCoreModel" model. A caller creates the context, reads sets
 * or calls functions on it, and each entity it returns is tied to that context instance.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace Talmevik.Core.Dal
{
    #region Contexts
    /// <summary>
    /// Each instance caches its own ObjectSet objects, so sets from one context are not shared with
    /// another.
    /// </summary>
    public class MedicareEntities : ObjectContext
    {
        #region Constructors
        /// <summary>
        /// "name=MedicareEntities" makes Entity Framework take the connection string with that name
        /// from the application's configuration; the second argument is the default container name
        /// used to resolve entity set names.
        /// </summary>
        public MedicareEntities()
            : base("name=MedicareEntities", "MedicareEntities")
        {
            // All three constructors set this, so navigation properties on attached entities, such
            // as BillingItem.ItemPrice, load related rows from the store the first time they are
            // read.
            this.ContextOptions.LazyLoadingEnabled = true;
            
        }
    
        /// <summary>
        /// Takes a full connection string, or a "name=" form, instead of the default named entry;
        /// the container name is the same.
        /// </summary>
        public MedicareEntities(string connectionString)
            : base(connectionString, "MedicareEntities")
        {
            // Matches the default constructor, so lazy loading behaves the same whichever
            // constructor is used.
            this.ContextOptions.LazyLoadingEnabled = true;
            
        }
    
        /// <summary>
        /// Uses an existing EntityConnection, for example one opened elsewhere, and keeps the same
        /// container name.
        /// </summary>
        public MedicareEntities(EntityConnection connection)
            : base(connection, "MedicareEntities")
        {
            // Repeated here so a context built on a supplied connection loads navigation
            // properties lazily too.
            this.ContextOptions.LazyLoadingEnabled = true;
            
        }
        #endregion
    
        #region ObjectSet Properties
        
        /// <summary>
        /// The ObjectSet is created on the first read and then returned from _BillingItems. The
        /// string must match the entity set name in the model, or CreateObjectSet fails.
        /// </summary>
        public ObjectSet<BillingItem> BillingItems
        {
            get { return  _BillingItems  ?? (_BillingItems = CreateObjectSet<BillingItem>("BillingItems")); }
        }
        /// <summary>
        /// Stays null until BillingItems is first read.
        /// </summary>
        private ObjectSet<BillingItem> _BillingItems;
        
        /// <summary>
        /// Follows the same create-once pattern, with its own cache field.
        /// </summary>
        public ObjectSet<FeeRate> FeeRates
        {
            get { return  _FeeRates  ?? (_FeeRates = CreateObjectSet<FeeRate>("FeeRates")); }
        }
        private ObjectSet<FeeRate> _FeeRates;
        
        public ObjectSet<ItemDescription> ItemDescriptions
        {
            get { return  _ItemDescriptions  ?? (_ItemDescriptions = CreateObjectSet<ItemDescription>("ItemDescriptions")); }
        }
        private ObjectSet<ItemDescription> _ItemDescriptions;
        
        public ObjectSet<ItemPrice> ItemPrices
        {
            get { return  _ItemPrices  ?? (_ItemPrices = CreateObjectSet<ItemPrice>("ItemPrices")); }
        }
        private ObjectSet<ItemPrice> _ItemPrices;
        
        /// <summary>
        /// For this set and the ones below, the property name, the set name string and the entity
        /// type name are all the same.
        /// </summary>
        public ObjectSet<NIP_EquivalentVaccine> NIP_EquivalentVaccine
        {
            get { return  _NIP_EquivalentVaccine  ?? (_NIP_EquivalentVaccine = CreateObjectSet<NIP_EquivalentVaccine>("NIP_EquivalentVaccine")); }
        }
        private ObjectSet<NIP_EquivalentVaccine> _NIP_EquivalentVaccine;
        
        public ObjectSet<NIP_Vaccine> NIP_Vaccine
        {
            get { return  _NIP_Vaccine  ?? (_NIP_Vaccine = CreateObjectSet<NIP_Vaccine>("NIP_Vaccine")); }
        }
        private ObjectSet<NIP_Vaccine> _NIP_Vaccine;
        
        public ObjectSet<MBS_Category> MBS_Category
        {
            get { return  _MBS_Category  ?? (_MBS_Category = CreateObjectSet<MBS_Category>("MBS_Category")); }
        }
        private ObjectSet<MBS_Category> _MBS_Category;
        
        public ObjectSet<MBS_Group> MBS_Group
        {
            get { return  _MBS_Group  ?? (_MBS_Group = CreateObjectSet<MBS_Group>("MBS_Group")); }
        }
        private ObjectSet<MBS_Group> _MBS_Group;

        /// <summary>
        /// Follows the same pattern; the string "MBS_SubGroup" must also match the name used in
        /// AddToMBS_SubGroup.
        /// </summary>
        public ObjectSet<MBS_SubGroup> MBS_SubGroup
        {
            get { return _MBS_SubGroup ?? (_MBS_SubGroup = CreateObjectSet<MBS_SubGroup>("MBS_SubGroup")); }
        }
        private ObjectSet<MBS_SubGroup> _MBS_SubGroup;

        #endregion
        #region AddTo Methods
    
        /// <summary>
        /// Deprecated Method for adding a new object to the BillingItems EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToBillingItems(BillingItem billingItem)
        {
            // AddObject puts the entity into the context in the Added state under the given set
            // name; it is written to the store only when the context saves changes.
            base.AddObject("BillingItems", billingItem);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the FeeRates EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToFeeRates(FeeRate feeRate)
        {
            // The set name must match the one used by the FeeRates property, or the entity is
            // attached to a different or unknown set.
            base.AddObject("FeeRates", feeRate);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the ItemDescriptions EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToItemDescriptions(ItemDescription itemDescription)
        {
            base.AddObject("ItemDescriptions", itemDescription);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the ItemPrices EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToItemPrices(ItemPrice itemPrice)
        {
            // Same pattern: the entity is added to the "ItemPrices" set and is not saved until
            // changes are saved.
            base.AddObject("ItemPrices", itemPrice);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the NIP_EquivalentVaccine EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToNIP_EquivalentVaccine(NIP_EquivalentVaccine nIP_EquivalentVaccine)
        {
            base.AddObject("NIP_EquivalentVaccine", nIP_EquivalentVaccine);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the NIP_Vaccine EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToNIP_Vaccine(NIP_Vaccine nIP_Vaccine)
        {
            base.AddObject("NIP_Vaccine", nIP_Vaccine);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the MBS_Category EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToMBS_Category(MBS_Category mBS_Category)
        {
            // The set name here matches the string passed to CreateObjectSet in MBS_Category.
            base.AddObject("MBS_Category", mBS_Category);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the MBS_Group EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToMBS_Group(MBS_Group mBS_Group)
        {
            base.AddObject("MBS_Group", mBS_Group);
        }


        /// <summary>
        /// Deprecated Method for adding a new object to the MBS_SubGroup EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToMBS_SubGroup(MBS_SubGroup mBS_SubGroup)
        {
            base.AddObject("MBS_SubGroup", mBS_SubGroup);
        }

        #endregion
        #region Function Imports
        /// <summary>
        /// Calls the store function imported under this name and turns each result row into an
        /// MbsItem. The ObjectResult it returns can be enumerated only once, so a caller that needs
        /// the rows again should copy them, for example with ToList. Each nullable argument becomes
        /// a parameter in the same way, so any of them can be null.
        /// </summary>
        public ObjectResult<MbsItem> Pracnet_GetBillingItem(Nullable<int> feeRateId, Nullable<global::System.DateTime> serviceDate, string itemCode)
        {
            // When feeRateId has no value, the parameter is still created, but only with its type.
            // No value is set on it, so the function receives a null FeeRateId instead of the
            // parameter being left out.
            ObjectParameter feeRateIdParameter = feeRateId.HasValue ?
                new ObjectParameter("FeeRateId", feeRateId) :
                new ObjectParameter("FeeRateId", typeof(int));
    
            // The same rule applies to the date: with no value, a typed ServiceDate parameter
            // without a value is passed.
            ObjectParameter serviceDateParameter = serviceDate.HasValue ?
                new ObjectParameter("ServiceDate", serviceDate) :
                new ObjectParameter("ServiceDate", typeof(global::System.DateTime));
    
            // Strings are checked against null rather than with HasValue; a null itemCode gives a
            // typed string parameter without a value, while an empty string is passed as it is.
            ObjectParameter itemCodeParameter = itemCode != null ?
                new ObjectParameter("ItemCode", itemCode) :
                new ObjectParameter("ItemCode", typeof(string));

            // The parameter names "FeeRateId", "ServiceDate" and "ItemCode" must match the
            // parameters of the imported function.
            return base.ExecuteFunction<MbsItem>("Pracnet_GetBillingItem", feeRateIdParameter, serviceDateParameter, itemCodeParameter);
        }
    
        /// <summary>
        /// Calls an imported function that maps no result type; the non-generic ExecuteFunction
        /// returns the number of rows the call affected.
        /// </summary>
        public int RecaculateFormulaFee(Nullable<int> feeRateId, string type)
        {
            ObjectParameter feeRateIdParameter = feeRateId.HasValue ?
                new ObjectParameter("FeeRateId", feeRateId) :
                new ObjectParameter("FeeRateId", typeof(int));
    
            // A null type is passed as a typed string parameter without a value, the same way as
            // the nullable arguments in Pracnet_GetBillingItem.
            ObjectParameter typeParameter = type != null ?
                new ObjectParameter("Type", type) :
                new ObjectParameter("Type", typeof(string));

            // The int returned is the affected-row count, not a value produced by the function's
            // own logic.
            return base.ExecuteFunction("RecaculateFormulaFee", feeRateIdParameter, typeParameter);
        }

        #endregion
    }
    #endregion
    
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="GUIDPracnetCoreModel", Name="BillingItem")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class BillingItem : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new BillingItem object.
        /// </summary>
        /// <param name="guid">Initial value of the Guid property.</param>
        /// <param name="itemCode">Initial value of the ItemCode property.</param>
        /// <param name="commonUse">Initial value of the CommonUse property.</param>
        public static BillingItem CreateBillingItem(global::System.Guid guid, global::System.String itemCode, global::System.Boolean commonUse)
        {
            // The factory sets only the three properties that cannot be null; the others keep
            // their defaults, which is null for the nullable ones.
            BillingItem billingItem = new BillingItem();
            // Guid is the entity key (EntityKeyProperty=true), so it is set first and before the
            // object is attached.
            billingItem.Guid = guid;
            billingItem.ItemCode = itemCode;
            billingItem.CommonUse = commonUse;
            return billingItem;
        }

        #endregion
        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                // Unlike the other setters, this one does nothing when the same value is assigned,
                // so assigning the same key again sends no change notifications.
                if (_Guid != value)
                {
                    ReportPropertyChanging("Guid");
                    // For a Guid, SetValidValue simply returns the value; the call keeps this
                    // setter in line with the others.
                    _Guid = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Guid");
                }
            }
        }
        private global::System.Guid _Guid;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ItemCode
        {
            get
            {
                return _ItemCode;
            }
            set
            {
                // This setter sends its notifications even when the value has not changed.
                ReportPropertyChanging("ItemCode");
                // The false argument marks ItemCode as not nullable, so assigning null makes
                // SetValidValue throw a ConstraintException instead of storing it.
                _ItemCode = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ItemCode");
            }
        }
        private global::System.String _ItemCode;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MBSItemCode
        {
            get
            {
                return _MBSItemCode;
            }
            set
            {
                ReportPropertyChanging("MBSItemCode");
                // Passing true allows null, so MBSItemCode can be cleared.
                _MBSItemCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MBSItemCode");
            }
        }
        private global::System.String _MBSItemCode;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AMAItemCode
        {
            get
            {
                return _AMAItemCode;
            }
            set
            {
                ReportPropertyChanging("AMAItemCode");
                // Nullable, like MBSItemCode, so null is accepted.
                _AMAItemCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AMAItemCode");
            }
        }
        private global::System.String _AMAItemCode;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> CategoryId
        {
            get
            {
                return _CategoryId;
            }
            set
            {
                ReportPropertyChanging("CategoryId");
                // A nullable Int16; assigning null clears the value.
                _CategoryId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CategoryId");
            }
        }
        private Nullable<global::System.Int16> _CategoryId;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String GroupId
        {
            get
            {
                return _GroupId;
            }
            set
            {
                ReportPropertyChanging("GroupId");
                // Although named as an id, this one is a string, and passing true allows null.
                _GroupId = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("GroupId");
            }
        }
        private global::System.String _GroupId;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SubGroupId
        {
            get
            {
                return _SubGroupId;
            }
            set
            {
                ReportPropertyChanging("SubGroupId");
                // A nullable Int32, unlike CategoryId, which is an Int16.
                _SubGroupId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SubGroupId");
            }
        }
        private Nullable<global::System.Int32> _SubGroupId;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean CommonUse
        {
            get
            {
                return _CommonUse;
            }
            set
            {
                ReportPropertyChanging("CommonUse");
                // A plain Boolean that cannot be null, so a new object holds false until it is
                // set.
                _CommonUse = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CommonUse");
            }
        }
        private global::System.Boolean _CommonUse;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GUIDPracnetCoreModel", "ItemPriceBillingItem", "ItemPrice")]
        public EntityCollection<ItemPrice> ItemPrice
        {
            get
            {
                // Returns the collection on the ItemPrice end of the "ItemPriceBillingItem"
                // relationship. While the object is attached and lazy loading is on, the first
                // enumeration loads the related rows.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ItemPrice>("GUIDPracnetCoreModel.ItemPriceBillingItem", "ItemPrice");
            }
            set
            {
                // A null value is ignored, so assigning null leaves the current collection in
                // place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ItemPrice>("GUIDPracnetCoreModel.ItemPriceBillingItem", "ItemPrice", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GUIDPracnetCoreModel", "BillingItemItemDescription", "ItemDescription")]
        public EntityCollection<ItemDescription> ItemDescriptions
        {
            get
            {
                // Uses the "BillingItemItemDescription" relationship; this collection loads in the
                // same way as ItemPrice.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ItemDescription>("GUIDPracnetCoreModel.BillingItemItemDescription", "ItemDescription");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ItemDescription>("GUIDPracnetCoreModel.BillingItemItemDescription", "ItemDescription", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GUIDPracnetCoreModel", "BillingItemMBS_Category", "MBS_Category")]
        public MBS_Category MBS_Category
        {
            get
            {
                // Returns the Value of the reference, which is null when no category is related or
                // when it has not been loaded and cannot be loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MBS_Category>("GUIDPracnetCoreModel.BillingItemMBS_Category", "MBS_Category").Value;
            }
            // Assigning Value changes the relationship, and the change tracker records it;
            // assigning null removes the related category.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MBS_Category>("GUIDPracnetCoreModel.BillingItemMBS_Category", "MBS_Category").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MBS_Category> MBS_CategoryReference
        {
            get
            {
                // Returns the reference object rather than the entity, so a caller can call Load
                // to fetch the category explicitly or read EntityKey to see its key without
                // loading it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MBS_Category>("GUIDPracnetCoreModel.BillingItemMBS_Category", "MBS_Category");
            }
            set
            {
                // As with the collections, a null assignment is ignored and the existing reference
                // stays.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MBS_Category>("GUIDPracnetCoreModel.BillingItemMBS_Category", "MBS_Category", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GUIDPracnetCoreModel", "BillingItemMBS_Group", "MBS_Group")]
        public MBS_Group MBS_Group
        {
            get
            {
                // Same pattern as MBS_Category, but for the "BillingItemMBS_Group" relationship;
                // the result is null when there is no related group.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MBS_Group>("GUIDPracnetCoreModel.BillingItemMBS_Group", "MBS_Group").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MBS_Group>("GUIDPracnetCoreModel.BillingItemMBS_Group", "MBS_Group").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MBS_Group> MBS_GroupReference
        {
            get
            {
                // Gives the reference object for the group relationship, for an explicit Load or
                // for reading its EntityKey.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MBS_Group>("GUIDPracnetCoreModel.BillingItemMBS_Group", "MBS_Group");
            }
            set
            {
                // A null value is ignored.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MBS_Group>("GUIDPracnetCoreModel.BillingItemMBS_Group", "MBS_Group", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GUIDPracnetCoreModel", "BillingItemMBS_SubGroup", "MBS_SubGroup")]
        public MBS_SubGroup MBS_SubGroup
        {
            get
            {
                // Same pattern again, for the "BillingItemMBS_SubGroup" relationship; the result
                // is null when there is no related subgroup.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MBS_SubGroup>("GUIDPracnetCoreModel.BillingItemMBS_SubGroup", "MBS_SubGroup").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MBS_SubGroup>("GUIDPracnetCoreModel.BillingItemMBS_SubGroup", "MBS_SubGroup").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MBS_SubGroup> MBS_SubGroupReference
        {
            get
            {
                // Gives the reference object for the subgroup relationship, for an explicit Load
                // or for reading its EntityKey.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MBS_SubGroup>("GUIDPracnetCoreModel.BillingItemMBS_SubGroup", "MBS_SubGroup");
            }
            set
            {
                // A null value is ignored, so the existing reference is kept.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MBS_SubGroup>("GUIDPracnetCoreModel.BillingItemMBS_SubGroup", "MBS_SubGroup", value);
                }
            }
        }
        
        #endregion
    }
    #endregion
}
