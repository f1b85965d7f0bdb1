/*
 * Represents one entry of the PracCoreModel PostCode entity, keyed by an integer ID and carrying a
 * suburb, a state, an integer postcode and an optional rank. The factory fills every property the
 * model marks non-nullable, and the string setters refuse null through SetValidValue, so a
 * complete object comes from one call. Only the ID setter skips reporting an unchanged value.
 */
namespace Talmevik.Core.Dal {
    #region Contexts
    
    using System;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    #endregion
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="PracCoreModel", Name="PostCode")]
    public class PostCode : EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new PostCode object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="suburb">Initial value of the Suburb property.</param>
        /// <param name="state">Initial value of the State property.</param>
        /// <param name="postcode">Initial value of the Postcode property.</param>
        public static PostCode CreatePostCode(int id, global::System.String suburb, global::System.String state, int postcode) {
            // A null suburb or state makes the matching setter throw during construction, because
            // both pass false for nullability to SetValidValue. ListRank is left without a value.
            PostCode postCode = new PostCode();
            postCode.ID = id;
            postCode.Suburb = suburb;
            postCode.State = state;
            // Postcode is an int, so a code written with leading zeros, such as 0800, is held as
            // 800 and keeps no leading zeros.
            postCode.Postcode = postcode;
            return postCode;
        }
        

        #endregion

        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // A new object's ID field starts at 0, so CreatePostCode with id 0 reports no
                // change for the key, while any other id reports once.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;    

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Suburb
        {
            get
            {
                return _Suburb;
            }
            set
            {
                this.ReportPropertyChanging("Suburb");
                // Passing false makes SetValidValue throw on null, matching IsNullable=false on
                // the attribute. State below follows the same rule.
                _Suburb = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Suburb");
            }
        }
        private global::System.String _Suburb;    

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String State
        {
            get
            {
                return _State;
            }
            set
            {
                this.ReportPropertyChanging("State");
                _State = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("State");
            }
        }
        private global::System.String _State;    

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int Postcode
        {
            get
            {
                return _Postcode;
            }
            set
            {
                this.ReportPropertyChanging("Postcode");
                // Postcode is not nullable and is reported on every set, even when the number is
                // unchanged.
                _Postcode = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Postcode");
            }
        }
        private int _Postcode;    

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> ListRank
        {
            get
            {
                return _ListRank;
            }
            set
            {
                this.ReportPropertyChanging("ListRank");
                // ListRank is the one property here that accepts null, and the factory never sets
                // it.
                _ListRank = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ListRank");
            }
        }
        private Nullable<int> _ListRank;
    
        #endregion
    }
}
