/*
 * Stores a card's code, order number and expiry as an Entity Framework complex type implementing
 * ICard. Colour exists only to satisfy that interface and holds no value. IsExpire follows the
 * same date rule as MainCard. ToString joins the code and order into one display string.
 */
namespace Talmevik.Core.Dal
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;


    [EdmComplexTypeAttribute(NamespaceName = "Talmevik.Core.Model", Name = "MedicareCard")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public partial class MedicareCard : ComplexObject,ICard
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
        /// A nullable short, so a stored order runs from -32768 to 32767; ToString appends it after
        /// a slash when present.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<short> Order
        {
            get
            {
                return _Order;
            }
            set
            {
                this.OnOrderChanging(value);
                this.ReportPropertyChanging("Order");
                _Order = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Order");
                this.OnOrderChanged();
            }
        }
        private Nullable<short> _Order;
        partial void OnOrderChanging(Nullable<short> value);
        partial void OnOrderChanged();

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
        /// Not mapped or stored: reading it always gives null, and assigning any value, null
        /// included, throws InvalidOperationException, so code working through ICard must not set
        /// it on this type.
        /// </summary>
        public string Colour
        {
            get
            {
                return null;
            }
            set
            {
                throw new InvalidOperationException("This class not implement this Property");
            }
        }
        #endregion
        #region Property
        /// <summary>
        /// Same rule as MainCard.IsExpire: the expiry date at midnight must be later than
        /// DateTime.Now, so a card expiring today already reads false, and so does one with no
        /// date.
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

        #region Method
        /// <summary>
        /// Example: Code "X" with Order 3 gives "X/3". With no Order it returns Code alone,
        /// possibly null. A null Code with Order 3 gives "/3", since null concatenates as empty.
        /// </summary>
        public override string ToString()
        {
            var text = this.Code;
            if (this.Order.HasValue)
            {
                text = text + "/" + this.Order.Value.ToString();
            }
            return text;
        }
        #endregion
    }
}
