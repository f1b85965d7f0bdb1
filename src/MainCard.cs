/*
 * Stores a card's code, colour and expiry as an Entity Framework complex type implementing ICard,
 * with IsExpire derived from the expiry date. Each setter wraps the store in partial hooks and
 * change reports for the owning entity's tracker.
 */
namespace Talmevik.Core.Dal
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;


    [EdmComplexTypeAttribute(NamespaceName = "Talmevik.Core.Model", Name = "MainCard")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public partial class MainCard : ComplexObject,ICard
    {
        #region Primitive Properties

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string Code
        {
            get
            {
                return _Code;
            }
            set
            {
                this.OnCodeChanging(value);
                this.ReportPropertyChanging("Code");
                _Code = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Code");
                this.OnCodeChanged();
            }
        }
        private string _Code;
        partial void OnCodeChanging(string value);
        partial void OnCodeChanged();

        /// <summary>
        /// A stored, mapped value here, whereas MedicareCard provides this same ICard member
        /// without storing anything.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string Colour
        {
            get
            {
                return _Colour;
            }
            set
            {
                this.OnColourChanging(value);
                this.ReportPropertyChanging("Colour");
                _Colour = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Colour");
                this.OnColourChanged();
            }
        }
        private string _Colour;
        partial void OnColourChanging(string value);
        partial void OnColourChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> Expire
        {
            get
            {
                return _Expire;
            }
            set
            {
                this.OnExpireChanging(value);
                this.ReportPropertyChanging("Expire");
                _Expire = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Expire");
                this.OnExpireChanged();
            }
        }
        private Nullable<global::System.DateTime> _Expire;
        partial void OnExpireChanging(Nullable<global::System.DateTime> value);
        partial void OnExpireChanged();

        #endregion
        #region Property
        /// <summary>
        /// True only while the expiry date, taken at midnight, is later than DateTime.Now. Example:
        /// an Expire of tomorrow gives true. An Expire of today gives false at any hour, since
        /// today's midnight has already passed. A missing Expire gives false.
        /// </summary>
        public bool IsExpire
        {
            get
            {
                if (this.Expire.HasValue)
                    return this.Expire.Value.Date > DateTime.Now;
                return false;
            }
        } 
        #endregion
    }

   
}
