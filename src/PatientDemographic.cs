/*
 * Holds demographic fields as one Entity Framework complex type stored with its owning entity:
 * gender, birth and death dates, pension code, colour and expiry, archive date and age. Every
 * setter follows the same order so the owner's change tracker sees each assignment: partial
 * Changing hook, ReportPropertyChanging, SetValidValue, ReportPropertyChanged, partial Changed
 * hook. No property is derived from another. PatientAge in particular is stored as given and is
 * not recomputed from DOB or DateDeceased.
 */
namespace Talmevik.Core.Dal
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;

    [EdmComplexTypeAttribute(NamespaceName = "Talmevik.Core.Model", Name = "PatientDemographic")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public partial class PatientDemographic : ComplexObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// Free text; nothing here limits it to a fixed set of values.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Gender
        {
            get
            {
                return _Gender;
            }
            set
            {
                // If another part of this partial class implements the Changing hook, it sees the
                // new value before anything is reported or stored; without an implementation the
                // call does nothing.
                this.OnGenderChanging(value);
                this.ReportPropertyChanging("Gender");
                // Passing true lets null through; with false, SetValidValue would throw
                // ConstraintException on a null value.
                _Gender = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Gender");
                this.OnGenderChanged();
            }
        }
        private string _Gender;
        partial void OnGenderChanging(string value);
        partial void OnGenderChanged();
    
        /// <summary>
        /// Kept separately from PatientAge, so changing one leaves the other as it was.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DOB
        {
            get
            {
                return _DOB;
            }
            set
            {
                this.OnDOBChanging(value);
                this.ReportPropertyChanging("DOB");
                _DOB = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DOB");
                this.OnDOBChanged();
            }
        }
        private Nullable<global::System.DateTime> _DOB;
        partial void OnDOBChanging(Nullable<global::System.DateTime> value);
        partial void OnDOBChanged();
    
        /// <summary>
        /// Null means no date of death is recorded; no check here places it after DOB.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DateDeceased
        {
            get
            {
                return _DateDeceased;
            }
            set
            {
                this.OnDateDeceasedChanging(value);
                this.ReportPropertyChanging("DateDeceased");
                _DateDeceased = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DateDeceased");
                this.OnDateDeceasedChanged();
            }
        }
        private Nullable<global::System.DateTime> _DateDeceased;
        partial void OnDateDeceasedChanging(Nullable<global::System.DateTime> value);
        partial void OnDateDeceasedChanged();
    
        /// <summary>
        /// Stored as given, independently of PensionColour and PensionExpire; nothing here checks
        /// that the three agree.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string PensionCode
        {
            get
            {
                return _PensionCode;
            }
            set
            {
                this.OnPensionCodeChanging(value);
                this.ReportPropertyChanging("PensionCode");
                _PensionCode = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PensionCode");
                this.OnPensionCodeChanged();
            }
        }
        private string _PensionCode;
        partial void OnPensionCodeChanging(string value);
        partial void OnPensionCodeChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string PensionColour
        {
            get
            {
                return _PensionColour;
            }
            set
            {
                this.OnPensionColourChanging(value);
                this.ReportPropertyChanging("PensionColour");
                _PensionColour = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PensionColour");
                this.OnPensionColourChanged();
            }
        }
        private string _PensionColour;
        partial void OnPensionColourChanging(string value);
        partial void OnPensionColourChanged();
    
        /// <summary>
        /// Unlike the card types, this class offers no IsExpire helper, so callers compare this
        /// date themselves.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> PensionExpire
        {
            get
            {
                return _PensionExpire;
            }
            set
            {
                this.OnPensionExpireChanging(value);
                this.ReportPropertyChanging("PensionExpire");
                _PensionExpire = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PensionExpire");
                this.OnPensionExpireChanged();
            }
        }
        private Nullable<global::System.DateTime> _PensionExpire;
        partial void OnPensionExpireChanging(Nullable<global::System.DateTime> value);
        partial void OnPensionExpireChanged();
    
        /// <summary>
        /// Only stored here; nothing in this class filters or hides records that carry an archive
        /// date.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DateArchived
        {
            get
            {
                return _DateArchived;
            }
            set
            {
                this.OnDateArchivedChanging(value);
                this.ReportPropertyChanging("DateArchived");
                _DateArchived = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DateArchived");
                this.OnDateArchivedChanged();
            }
        }
        private Nullable<global::System.DateTime> _DateArchived;
        partial void OnDateArchivedChanging(Nullable<global::System.DateTime> value);
        partial void OnDateArchivedChanged();
    
        /// <summary>
        /// A nullable int stored as given; the backing field below spells its type as
        /// Nullable&lt;Int32&gt;, which is the same type.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> PatientAge
        {
            get
            {
                return _PatientAge;
            }
            set
            {
                this.OnPatientAgeChanging(value);
                this.ReportPropertyChanging("PatientAge");
                // The Int32 overload of SetValidValue takes no nullable flag, so null is stored
                // unchanged.
                _PatientAge = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PatientAge");
                this.OnPatientAgeChanged();
            }
        }
	    private Nullable<global::System.Int32> _PatientAge;
	    partial void OnPatientAgeChanging(Nullable<global::System.Int32> value);
	    partial void OnPatientAgeChanged();

        #endregion
    }
}
