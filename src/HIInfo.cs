/*
 * Holds IHI number details as an Entity Framework complex type, plus an unmapped Validated flag
 * showing whether the current number still needs checking. Assigning IHINumber runs
 * OnIHINumberChanged: a non-empty number resets Validated, and an empty one clears both status
 * fields. IsValid combines the number's length, empty statuses and an assigned date. Equals and
 * GetHashCode look only at the number and its two status strings.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Talmevik.Core.Dal
{
    [EdmComplexTypeAttribute(NamespaceName = "Talmevik.Core.Model", Name = "HIInfo")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public partial class HIInfo : ComplexObject
    {
        #region Primitive Properties

        /// <summary>
        /// Each assignment runs the tracked setter sequence and then OnIHINumberChanged.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string IHINumber
        {
            get
            {
                return _IHINumber;
            }
            set
            {
                this.OnIHINumberChanging(value);
                this.ReportPropertyChanging("IHINumber");
                _IHINumber = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("IHINumber");
                this.OnIHINumberChanged();
            }
        }
        private string _IHINumber;
        partial void OnIHINumberChanging(string value);

        /// <summary>
        /// An ordinary private method rather than a partial one, it runs after every assignment,
        /// even one that repeats the current value. A non-empty number sets Validated to false. A
        /// null or empty number clears both statuses through their own setters, so each raises its
        /// own change notifications, and then sets Validated to true.
        /// </summary>
        private void OnIHINumberChanged()
        {
            
            if (!string.IsNullOrEmpty(IHINumber))
            {
                this.Validated = false;
            }
            else
            {
                this.IHINumberStatus = null;
                this.IHIRecordStatus = null;
                this.Validated = true;
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string IHINumberStatus
        {
            get
            {
                return _IHINumberStatus;
            }
            set
            {
                this.OnIHINumberStatusChanging(value);
                this.ReportPropertyChanging("IHINumberStatus");
                _IHINumberStatus = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("IHINumberStatus");
                this.OnIHINumberStatusChanged();
            }
        }
        private string _IHINumberStatus;
        partial void OnIHINumberStatusChanging(string value);
        partial void OnIHINumberStatusChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string IHIRecordStatus
        {
            get
            {
                return _IHIRecordStatus;
            }
            set
            {
                this.OnIHIRecordStatusChanging(value);
                this.ReportPropertyChanging("IHIRecordStatus");
                _IHIRecordStatus = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("IHIRecordStatus");
                this.OnIHIRecordStatusChanged();
            }
        }
        private string _IHIRecordStatus;
        partial void OnIHIRecordStatusChanging(string value);
        partial void OnIHIRecordStatusChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string ProviderTypeCode
        {
            get
            {
                return _ProviderTypeCode;
            }
            set
            {
                this.OnProviderTypeCodeChanging(value);
                this.ReportPropertyChanging("ProviderTypeCode");
                _ProviderTypeCode = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ProviderTypeCode");
                this.OnProviderTypeCodeChanged();
            }
        }
        private string _ProviderTypeCode;
        partial void OnProviderTypeCodeChanging(string value);
        partial void OnProviderTypeCodeChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> AssignedDate
        {
            get
            {
                return _AssignedDate;
            }
            set
            {
                this.OnAssignedDateChanging(value);
                this.ReportPropertyChanging("AssignedDate");
                _AssignedDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AssignedDate");
                this.OnAssignedDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _AssignedDate;
        partial void OnAssignedDateChanging(Nullable<global::System.DateTime> value);
        partial void OnAssignedDateChanged();

        #endregion

        #region Property

        /// <summary>
        /// Has no EDM or DataMember attribute, so it is not mapped to a column and the data
        /// contract serializer leaves it out; within this class only OnIHINumberChanged sets it.
        /// </summary>
        public bool Validated { get; set; }

        #endregion
        #region Method
        public bool IsEmpty()
        {
            // Whitespace counts as a number here, so a value of spaces is not empty.
            return string.IsNullOrEmpty(this.IHINumber);
        }
        public bool IsValid()
        {
            // Example: a 16-character number with both statuses null or empty and AssignedDate set
            // gives true. A 15-character number, any non-empty status or a missing AssignedDate
            // gives false. Only the character count is checked, not which characters they are, and
            // ProviderTypeCode and Validated take no part.
            return (((!string.IsNullOrEmpty(this.IHINumber)) && (IHINumber.Length == 16)) && (string.IsNullOrEmpty(this.IHINumberStatus) && string.IsNullOrEmpty(this.IHIRecordStatus))) && (this.AssignedDate.HasValue);
        }

        public override bool Equals(object obj)
        {
            var hiInfo = obj as HIInfo;
            if (hiInfo == null)
            {
                return false;
            }

            // String == compares ordinally and treats two nulls as equal. ProviderTypeCode,
            // AssignedDate and Validated are ignored, so records that differ only in those fields
            // are equal.
            return this.IHINumber == hiInfo.IHINumber &&
                this.IHINumberStatus == hiInfo.IHINumberStatus &&
                this.IHIRecordStatus == hiInfo.IHIRecordStatus;
        }

        public override int GetHashCode()
        {
            // The hash comes from the same fields Equals compares.
            unchecked
            {
                // With all three fields null the result is 17·31·31·31 = 506447; unchecked lets
                // larger products wrap around instead of throwing OverflowException.
                int hash = 17;
                hash = hash * 31 + (this.IHINumber == null ? 0 : this.IHINumber.GetHashCode());
                hash = hash * 31 + (this.IHINumberStatus == null ? 0 : this.IHINumberStatus.GetHashCode());
                hash = hash * 31 + (this.IHIRecordStatus == null ? 0 : this.IHIRecordStatus.GetHashCode());
                return hash;
            }
        }

        public override string ToString()
        {
            // Returns null when no number is set.
            return this.IHINumber;
        }
        #endregion
    }
}
