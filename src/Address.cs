/*
 * Holds a postal address as an Entity Framework complex type stored inside an owning entity. It
 * has five nullable text parts, and each setter reports its change to the change tracker. Several
 * formatters render the parts as one line, as multi-line text or as flat text. CompareTo orders
 * addresses by their one-line ToString text. IsEmpty and IsValid test which parts are present, and
 * IsValid can fill a missing state from Postcode and Suburb through CoreCommon.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Talmevik.Core.Dal
{
    /// <summary>
    /// With IsReference = true, the data contract serializer keeps object identity: an instance
    /// shared by several owners is written once and referenced after that.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName = "Talmevik.Core.Model", Name = "Address")]
    [DataContract(IsReference = true), Serializable()]
    public class Address : ComplexObject, IAddress, ICloneable, IComparable<Address>
    {
        /// <summary>
        /// Backing field for Address1. Each part below follows the same pattern: a nullable string
        /// field, read as it is and written only through the reporting setter.
        /// </summary>
        private string _Address1;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string Address1
        {
            get
            {
                return _Address1;
            }
            set
            {
                // Changing is reported before the write and Changed after it, so the change
                // tracker can record the old value and mark this complex property, and so its
                // owning entity, as modified.
                ReportPropertyChanging("Address1");
                // Passing true lets SetValidValue accept null, matching IsNullable = true on the
                // mapping attribute.
                _Address1 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Address1");
            }
        }
        private string _Address2;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string Address2
        {
            get
            {
                return _Address2;
            }
            set
            {
                ReportPropertyChanging("Address2");
                _Address2 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Address2");
            }
        }
        private string _Postcode;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string Postcode
        {
            get
            {
                return _Postcode;
            }
            set
            {
                ReportPropertyChanging("Postcode");
                _Postcode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Postcode");
            }
        }
        private string _Suburb;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string Suburb
        {
            get
            {
                return _Suburb;
            }
            set
            {
                ReportPropertyChanging("Suburb");
                _Suburb = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Suburb");
            }
        }
        private string _State;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string State
        {
            get
            {
                return _State;
            }
            set
            {
                ReportPropertyChanging("State");
                _State = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("State");
            }
        }

        public override string ToString()
        {
            // Line breaks inside each street line become spaces, and each present street line gets
            // a trailing comma. The ". " and the space before Postcode are always written, so an
            // address with every part null yields ".  ". Example: Address1 "1 Main St", Suburb
            // "Eastside", State "NS", Postcode "1234" gives "1 Main St, Eastside. NS 1234".
            return (Address1 != null ? Address1.Replace("\n", " ") + ", " : "") + (Address2 != null ? Address2.Replace("\n", " ") + ", " : "") + (Suburb != null ? Suburb : "") + ". " + (State != null ? State : "") + " " + (Postcode != null ? Postcode : "");
        }

        #region ICloneable Members

        /// <summary>
        /// Builds a new detached Address holding the same five strings; strings are immutable, so
        /// sharing the references is enough. Address1 is written straight to its field, so only the
        /// other four parts go through change reporting.
        /// </summary>
        public object Clone()
        {
            return new Address()
            {
                _Address1 = this.Address1,
                Address2 = this.Address2,
                Suburb = this.Suburb,
                State = this.State,
                Postcode = this.Postcode
            };
        }

        #endregion

        #region IComparable<Address> Members

        public int CompareTo(Address other)
        {
            // Any address sorts after null.
            if (other == null) return 1;
            // Addresses are ordered by culture-sensitive comparison of their ToString text. Two
            // addresses whose text is equal compare as 0, even if the text is split differently
            // across the parts.
            return this.ToString().CompareTo(other.ToString());
        }

        #endregion

        public string StreetAddress
        {
            get
            {
                // Format turns a null part into an empty string and Trim drops the spare space. So
                // null and "A" give "A", and two nulls give "".
                return String.Format("{0} {1}", Address1, Address2).Trim();
            }
        }

        public bool IsEmpty
        {
            get
            {
                // True only when all five parts are null or empty; a part holding only whitespace
                // counts as content.
                return String.IsNullOrEmpty(Address1) &&
                       String.IsNullOrEmpty(Address2) &&
                       String.IsNullOrEmpty(Suburb) &&
                       String.IsNullOrEmpty(State) &&
                       String.IsNullOrEmpty(Postcode);
            }
        }

        public bool IsValid
        {
            get
            {
                bool isValidStreet = !string.IsNullOrEmpty(StreetAddress);
                // When State is blank, a state looked up from Postcode and Suburb counts instead,
                // so an address without a State can still pass.
                string state = (string.IsNullOrEmpty(State) ? CoreCommon.Instance.GetState(Postcode, Suburb) : State);
                bool isValidState = !String.IsNullOrEmpty(state);
                bool isValidPostCode = !String.IsNullOrEmpty(Postcode);
                bool isValidSuburb = !String.IsNullOrEmpty(Suburb);

                // All four checks must pass. Address2 alone is enough for the street check,
                // because StreetAddress joins both lines.
                return isValidStreet && isValidState && isValidPostCode && isValidSuburb;
            }
        }

        public string StreetAddressFormat()
        {
            // Uses whitespace checks rather than null checks. A non-blank Address2 always starts
            // on a new line, even when Address1 is blank, in which case the result begins with a
            // line break.
            return (!string.IsNullOrWhiteSpace(this.Address1) ? Address1 : "") +
                        (!string.IsNullOrWhiteSpace(this.Address2) ? Environment.NewLine + Address2 : "");

        }

        public string ToStringFormat()
        {
            // The tail matches ToString, but each street line ends in a line break instead of a
            // comma, and line breaks inside the street lines are kept.
            return (!string.IsNullOrWhiteSpace(this.Address1) ? Address1 + Environment.NewLine : "") +
                        (!string.IsNullOrWhiteSpace(this.Address2) ? Address2 + Environment.NewLine : "") +
                        (Suburb != null ? Suburb : "") + ". " + (State != null ? State : "") + " " + (Postcode != null ? Postcode : "");
        }

        public string ToStringFlatFormat()
        {
            // Like ToString, but street lines holding only whitespace are skipped, and line breaks
            // inside the street lines are left in place.
            return (!string.IsNullOrWhiteSpace(this.Address1) ? Address1 + ", " : "") +
                        (!string.IsNullOrWhiteSpace(this.Address2) ? Address2 + ", " : "") +
                        (Suburb != null ? Suburb : "") + ". " + (State != null ? State : "") + " " + (Postcode != null ? Postcode : "");
        }
    }
}
