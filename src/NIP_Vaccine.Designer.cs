#pragma warning disable 1591

namespace Talmevik.Core.Dal
{

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="GUIDPracnetCoreModel", Name="NIP_Vaccine")]
    public class NIP_Vaccine : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new NIP_Vaccine object.
        /// </summary>
        /// <param name="code">Initial value of the Code property.</param>
        /// <param name="hicCode">Initial value of the HicCode property.</param>
        /// <param name="brandName">Initial value of the BrandName property.</param>
        /// <param name="maxDoses">Initial value of the MaxDoses property.</param>
        /// <param name="nonStandard">Initial value of the NonStandard property.</param>
        /// <param name="queenslandProvidersOnly">Initial value of the QueenslandProvidersOnly property.</param>
        /// <param name="id">Initial value of the Id property.</param>
        public static NIP_Vaccine CreateNIP_Vaccine(global::System.String code, global::System.String hicCode, global::System.String brandName, global::System.Byte maxDoses, global::System.Boolean nonStandard, global::System.Boolean queenslandProvidersOnly, global::System.Int32 id)
        {
            NIP_Vaccine nIP_Vaccine = new NIP_Vaccine();
            nIP_Vaccine.Code = code;
            nIP_Vaccine.HicCode = hicCode;
            nIP_Vaccine.BrandName = brandName;
            nIP_Vaccine.MaxDoses = maxDoses;
            nIP_Vaccine.NonStandard = nonStandard;
            nIP_Vaccine.QueenslandProvidersOnly = queenslandProvidersOnly;
            nIP_Vaccine.Id = id;
            return nIP_Vaccine;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Code
        {
            get
            {
                return _Code;
            }
            set
            {
                this.ReportPropertyChanging("Code");
                _Code = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Code");
            }
        }
        private global::System.String _Code;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String HicCode
        {
            get
            {
                return _HicCode;
            }
            set
            {
                this.ReportPropertyChanging("HicCode");
                _HicCode = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("HicCode");
            }
        }
        private global::System.String _HicCode;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String BrandName
        {
            get
            {
                return _BrandName;
            }
            set
            {
                this.ReportPropertyChanging("BrandName");
                _BrandName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("BrandName");
            }
        }
        private global::System.String _BrandName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte MaxDoses
        {
            get
            {
                return _MaxDoses;
            }
            set
            {
                this.ReportPropertyChanging("MaxDoses");
                _MaxDoses = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MaxDoses");
            }
        }
        private global::System.Byte _MaxDoses;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean NonStandard
        {
            get
            {
                return _NonStandard;
            }
            set
            {
                this.ReportPropertyChanging("NonStandard");
                _NonStandard = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NonStandard");
            }
        }
        private global::System.Boolean _NonStandard;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean QueenslandProvidersOnly
        {
            get
            {
                return _QueenslandProvidersOnly;
            }
            set
            {
                this.ReportPropertyChanging("QueenslandProvidersOnly");
                _QueenslandProvidersOnly = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("QueenslandProvidersOnly");
            }
        }
        private global::System.Boolean _QueenslandProvidersOnly;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    this.ReportPropertyChanging("Id");
                    _Id = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Id");
                }
            }
        }
        private global::System.Int32 _Id;
    
        #endregion
    
    
    }

}
#pragma warning restore 1591
