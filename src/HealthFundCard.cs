/*
 * Groups a health fund number, reference, level, join date, brand id and fund name into one Entity
 * Framework complex type that is stored with its owning entity. Each setter runs a partial
 * Changing hook, reports the coming change to the owner's tracker, stores the value through
 * StructuralObject.SetValidValue, then reports the finished change and runs the Changed hook. All
 * six properties accept null. No property reads or derives from another.
 */
namespace Talmevik.Core.Dal
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;

    [EdmComplexTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="HealthFundCard")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class HealthFundCard : ComplexObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// Held as a string, so leading zeros and non-digit characters are kept as entered; nothing
        /// here checks its format.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string HealthFundNum
        {
            get
            {
                return _HealthFundNum;
            }
            set
            {
                // Runs before anything is reported; a Changing hook implementation that throws
                // stops the assignment before the tracker is told or the field changes.
                this.OnHealthFundNumChanging(value);
                // The Changing and Changed reports bracket the store, so the owning entity's
                // tracker sees the old value before and the new one after; the tracker relies on
                // both being sent in this order.
                this.ReportPropertyChanging("HealthFundNum");
                // With the nullable flag set to true, SetValidValue passes null through instead of
                // throwing ConstraintException.
                _HealthFundNum = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("HealthFundNum");
                this.OnHealthFundNumChanged();
            }
        }
        private string _HealthFundNum;
        partial void OnHealthFundNumChanging(string value);
        partial void OnHealthFundNumChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string HealthFundRef
        {
            get
            {
                return _HealthFundRef;
            }
            set
            {
                this.OnHealthFundRefChanging(value);
                this.ReportPropertyChanging("HealthFundRef");
                _HealthFundRef = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("HealthFundRef");
                this.OnHealthFundRefChanged();
            }
        }
        private string _HealthFundRef;
        partial void OnHealthFundRefChanging(string value);
        partial void OnHealthFundRefChanged();
    
        /// <summary>
        /// Free text; nothing in this class limits it to a fixed set of levels.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string HealthFundLevel
        {
            get
            {
                return _HealthFundLevel;
            }
            set
            {
                this.OnHealthFundLevelChanging(value);
                this.ReportPropertyChanging("HealthFundLevel");
                _HealthFundLevel = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("HealthFundLevel");
                this.OnHealthFundLevelChanged();
            }
        }
        private string _HealthFundLevel;
        partial void OnHealthFundLevelChanging(string value);
        partial void OnHealthFundLevelChanged();
    
        /// <summary>
        /// Null means no join date is recorded; the DateTime overload of SetValidValue has no
        /// nullable flag and stores null as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> HealthFundJoinDate
        {
            get
            {
                return _HealthFundJoinDate;
            }
            set
            {
                this.OnHealthFundJoinDateChanging(value);
                this.ReportPropertyChanging("HealthFundJoinDate");
                _HealthFundJoinDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("HealthFundJoinDate");
                this.OnHealthFundJoinDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _HealthFundJoinDate;
        partial void OnHealthFundJoinDateChanging(Nullable<global::System.DateTime> value);
        partial void OnHealthFundJoinDateChanged();
    
        /// <summary>
        /// Kept as text even though it is an id, and nothing here ties it to HealthFundName.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FundBrandId
        {
            get
            {
                return _FundBrandId;
            }
            set
            {
                this.OnFundBrandIdChanging(value);
                this.ReportPropertyChanging("FundBrandId");
                _FundBrandId = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FundBrandId");
                this.OnFundBrandIdChanged();
            }
        }
        private string _FundBrandId;
        partial void OnFundBrandIdChanging(string value);
        partial void OnFundBrandIdChanged();
    
        /// <summary>
        /// Stored on its own; no lookup fills it from FundBrandId.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string HealthFundName
        {
            get
            {
                return _HealthFundName;
            }
            set
            {
                this.OnHealthFundNameChanging(value);
                this.ReportPropertyChanging("HealthFundName");
                _HealthFundName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("HealthFundName");
                this.OnHealthFundNameChanged();
            }
        }
        private string _HealthFundName;
        partial void OnHealthFundNameChanging(string value);
        partial void OnHealthFundNameChanged();

        #endregion
    }
}
