/*
 * Holds a card's Code and Colour as an Entity Framework complex type, using the same
 * hook-and-report setter sequence as the other complex types. It implements ICard with fixed
 * answers: no expiry date and never expired. ToString joins Code and Colour for display.
 */
namespace Talmevik.Core.Dal
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmComplexTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="VeteranCard")]
    public partial class VeteranCard : ComplexObject, ICard
    {
    
        #region Simple Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Code
        {
            get
            {
                return _Code;
            }
            // Both Code and Colour accept null; ToString reads both.
            set
            {
                OnCodeChanging(value);
                ReportPropertyChanging("Code");
                _Code = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Code");
                OnCodeChanged();
            }
        }
        private global::System.String _Code;
        partial void OnCodeChanging(global::System.String value);
        partial void OnCodeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Colour
        {
            get
            {
                return _Colour;
            }
            set
            {
                OnColourChanging(value);
                ReportPropertyChanging("Colour");
                _Colour = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Colour");
                OnColourChanged();
            }
        }
        private global::System.String _Colour;
        partial void OnColourChanging(global::System.String value);
        partial void OnColourChanged();

        #endregion
    
    
        #region Methods

        
        /// <summary>
        /// The getter always returns null and the setter throws InvalidOperationException, so code
        /// working through ICard must not assign an expiry to this card.
        /// </summary>
        public DateTime? Expire
        {
            get { return null; }
            set { throw new InvalidOperationException("This class not implement this Property"); }
        }

        /// <summary>
        /// Always false, consistent with Expire never having a date.
        /// </summary>
        public bool IsExpire
        {
            get { return false; }
        }

        public override string ToString()
        {
            // Code "A" with Colour "Gold" gives "A/Gold". An empty or null Colour returns Code
            // alone, which may be null. A null Code with Colour "Gold" gives "/Gold", because
            // concatenation treats null as empty.
            string Return = Code;

            if (!string.IsNullOrEmpty(Colour))
                Return = Return + "/" + Colour;

            return Return;
        }

        #endregion
    }
}
