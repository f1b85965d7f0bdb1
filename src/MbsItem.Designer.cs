#pragma warning disable 1591

namespace Talmevik.Core.Dal
{

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmComplexTypeAttribute(NamespaceName="GUIDPracnetCoreModel", Name="MbsItem")]
    public class MbsItem : global::System.Data.Entity.Core.Objects.DataClasses.ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new MbsItem object.
        /// </summary>
        /// <param name="guid">Initial value of the Guid property.</param>
        /// <param name="itemCode">Initial value of the ItemCode property.</param>
        /// <param name="fee">Initial value of the Fee property.</param>
        /// <param name="gSTPercentage">Initial value of the GSTPercentage property.</param>
        /// <param name="gSTAmount">Initial value of the GSTAmount property.</param>
        /// <param name="commonUse">Initial value of the CommonUse property.</param>
        /// <param name="feeRateCode">Initial value of the FeeRateCode property.</param>
        public static MbsItem CreateMbsItem(global::System.Guid guid, global::System.String itemCode, global::System.Decimal fee, global::System.Double gSTPercentage, global::System.Decimal gSTAmount, global::System.Boolean commonUse, global::System.String feeRateCode)
        {
            MbsItem mbsItem = new MbsItem();
            mbsItem.Guid = guid;
            mbsItem.ItemCode = itemCode;
            mbsItem.Fee = fee;
            mbsItem.GSTPercentage = gSTPercentage;
            mbsItem.GSTAmount = gSTAmount;
            mbsItem.CommonUse = commonUse;
            mbsItem.FeeRateCode = feeRateCode;
            return mbsItem;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid Guid
        {
            get
            {
                return _Guid;
            }
            set
            {
                this.ReportPropertyChanging("Guid");
                _Guid = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Guid");
            }
        }
        private global::System.Guid _Guid;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ItemCode
        {
            get
            {
                return _ItemCode;
            }
            set
            {
                this.ReportPropertyChanging("ItemCode");
                _ItemCode = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ItemCode");
            }
        }
        private global::System.String _ItemCode;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MBSItemCode
        {
            get
            {
                return _MBSItemCode;
            }
            set
            {
                this.ReportPropertyChanging("MBSItemCode");
                _MBSItemCode = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MBSItemCode");
            }
        }
        private global::System.String _MBSItemCode;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String AMAItemCode
        {
            get
            {
                return _AMAItemCode;
            }
            set
            {
                this.ReportPropertyChanging("AMAItemCode");
                _AMAItemCode = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("AMAItemCode");
            }
        }
        private global::System.String _AMAItemCode;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                this.ReportPropertyChanging("Description");
                _Description = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal Fee
        {
            get
            {
                return _Fee;
            }
            set
            {
                this.ReportPropertyChanging("Fee");
                _Fee = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Fee");
            }
        }
        private global::System.Decimal _Fee;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Double GSTPercentage
        {
            get
            {
                return _GSTPercentage;
            }
            set
            {
                this.ReportPropertyChanging("GSTPercentage");
                _GSTPercentage = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("GSTPercentage");
            }
        }
        private global::System.Double _GSTPercentage;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal GSTAmount
        {
            get
            {
                return _GSTAmount;
            }
            set
            {
                this.ReportPropertyChanging("GSTAmount");
                _GSTAmount = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("GSTAmount");
            }
        }
        private global::System.Decimal _GSTAmount;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MBSDescription
        {
            get
            {
                return _MBSDescription;
            }
            set
            {
                this.ReportPropertyChanging("MBSDescription");
                _MBSDescription = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MBSDescription");
            }
        }
        private global::System.String _MBSDescription;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> CategoryId
        {
            get
            {
                return _CategoryId;
            }
            set
            {
                this.ReportPropertyChanging("CategoryId");
                _CategoryId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CategoryId");
            }
        }
        private global::System.Nullable<global::System.Int16> _CategoryId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String GroupId
        {
            get
            {
                return _GroupId;
            }
            set
            {
                this.ReportPropertyChanging("GroupId");
                _GroupId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("GroupId");
            }
        }
        private global::System.String _GroupId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> SubGroupId
        {
            get
            {
                return _SubGroupId;
            }
            set
            {
                this.ReportPropertyChanging("SubGroupId");
                _SubGroupId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SubGroupId");
            }
        }
        private global::System.Nullable<global::System.Int32> _SubGroupId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean CommonUse
        {
            get
            {
                return _CommonUse;
            }
            set
            {
                this.ReportPropertyChanging("CommonUse");
                _CommonUse = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CommonUse");
            }
        }
        private global::System.Boolean _CommonUse;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FeeRateCode
        {
            get
            {
                return _FeeRateCode;
            }
            set
            {
                this.ReportPropertyChanging("FeeRateCode");
                _FeeRateCode = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("FeeRateCode");
            }
        }
        private global::System.String _FeeRateCode;
    
        #endregion
    
    
    }

}
#pragma warning restore 1591
