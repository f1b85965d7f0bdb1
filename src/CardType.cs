/*
 * Maps a card type row to an Entity Framework entity keyed by CardTypeGUID. Every mapped property
 * stores its value in a private field and brackets each write with ReportPropertyChanging and
 * ReportPropertyChanged so the context's change tracker sees it; apart from those setters, the
 * class holds only its factory.
 */
namespace Talmevik.Core.Dal
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    /// <summary>
    /// KnownType lets the data-contract serializer accept HealthFund instances wherever a CardType
    /// is declared, and IsReference=true writes each object once and refers back to it when it
    /// appears again.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="PracCoreModel", Name="CardType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [KnownType(typeof(HealthFund))]
    public class CardType : EntityObject
    {
        /// <summary>
        /// Sets the two properties the model marks non-nullable, DefaultUse and CardTypeGUID,
        /// through their setters; the strings, SystemOnly and LinkID stay null until assigned.
        /// </summary>
        public static CardType CreateCardType(bool defaultUse, global::System.Guid cardTypeGUID)
        {
            return new CardType {
                DefaultUse = defaultUse, 
                CardTypeGUID = cardTypeGUID};
        }
        private string _Name;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                // Passing true permits null for this nullable column; HICName, Note and Business
                // use the same setting.
                this._Name = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Name");
            }
        }
        private string _HICName;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string HICName
        {
            get
            {
                return _HICName;
            }
            set
            {
                this.ReportPropertyChanging("HICName");
                this._HICName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("HICName");
            }
        }
        private string _Note;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Note
        {
            get
            {
                return _Note;
            }
            set
            {
                this.ReportPropertyChanging("Note");
                this._Note = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Note");
            }
        }
        /// <summary>
        /// Three-state flag in which null is distinct from false, so readers need to check HasValue
        /// before using Value.
        /// </summary>
        private Nullable<bool> _SystemOnly;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> SystemOnly
        {
            get
            {
                return _SystemOnly;
            }
            set
            {
                this.ReportPropertyChanging("SystemOnly");
                this._SystemOnly = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SystemOnly");
            }
        }
        /// <summary>
        /// Nullable integer column; nothing in this class interprets or validates it.
        /// </summary>
        private Nullable<int> _LinkID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> LinkID
        {
            get
            {
                return _LinkID;
            }
            set
            {
                this.ReportPropertyChanging("LinkID");
                this._LinkID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LinkID");
            }
        }
        private bool _DefaultUse;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool DefaultUse
        {
            get
            {
                return _DefaultUse;
            }
            set
            {
                this.ReportPropertyChanging("DefaultUse");
                this._DefaultUse = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DefaultUse");
            }
        }
        private global::System.Guid _CardTypeGUID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid CardTypeGUID
        {
            get
            {
                return _CardTypeGUID;
            }
            set
            {
                // Equal values skip the notification pair, so re-setting the key to itself reports
                // no change.
                if (_CardTypeGUID != value)
                {
                    this.ReportPropertyChanging("CardTypeGUID");
                    this._CardTypeGUID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("CardTypeGUID");
                }
            }
        }
        /// <summary>
        /// Unlike BusinessAddress.Business, this is a plain nullable string column, not a
        /// navigation property.
        /// </summary>
        private string _Business;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Business
        {
            get
            {
                return _Business;
            }
            set
            {
                this.ReportPropertyChanging("Business");
                this._Business = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Business");
            }
        }
    }
}
