/*
 * Holds one row of a patient search as an Entity Framework complex type: names, birth and death
 * dates, phone numbers, two sets of address fields, identifiers and a few flags. Every stored
 * property uses the same setter sequence: a partial Changing hook, then ComplexObject change
 * reporting around an assignment through StructuralObject.SetValidValue, then a partial Changed
 * hook. This lets change tracking and any hooks in other parts of the partial class see each
 * write. CreateSearchPatientResult fills the three non-nullable values. The read-only FullName,
 * FullNameWithNickName, StreetAddress and Age build display text from the stored properties, and
 * StreetAddress caches its result on first read.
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
    [EdmComplexTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="SearchPatientResult")]
    public partial class SearchPatientResult : ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new SearchPatientResult object.
        /// </summary>
        /// <param name="mASameAddress">Initial value of the MASameAddress property.</param>
        /// <param name="contactGUID">Initial value of the ContactGUID property.</param>
        /// <param name="type">Initial value of the Type property.</param>
        public static SearchPatientResult CreateSearchPatientResult(global::System.Boolean mASameAddress, global::System.Guid contactGUID, global::System.Byte type)
        {
            // Only the three properties declared IsNullable=false get a value here; every other
            // property keeps its default, which is null for strings and nullable types. Each
            // assignment runs the normal setter, so the partial hooks and change reporting fire
            // during construction as well.
            SearchPatientResult searchPatientResult = new SearchPatientResult();
            searchPatientResult.MASameAddress = mASameAddress;
            searchPatientResult.ContactGUID = contactGUID;
            searchPatientResult.Type = type;
            // The object is returned unattached; nothing here ties it to an entity or context.
            return searchPatientResult;
        }

        #endregion

        #region Simple Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FirstName
        {
            // Getters return the backing field directly, with no hooks or notification; only
            // writes are reported.
            get
            {
                return _FirstName;
            }
            // No equality check guards this setter, so assigning the value already held still
            // raises the Changing and Changed notifications and runs both hooks.
            set
            {
                // The before-hook runs ahead of reporting and storing, so an implementation in
                // another part of this partial class sees the incoming value while the field still
                // holds the old one.
                OnFirstNameChanging(value);
                // The string must match the property name exactly, or the change is reported under
                // a name the model does not know; reporting before the assignment lets listeners
                // still see the old value.
                ReportPropertyChanging("FirstName");
                // With isNullable set to true, SetValidValue accepts null and returns the string
                // unchanged, so null, empty and whitespace text are all stored as given.
                _FirstName = StructuralObject.SetValidValue(value, true);
                // Raised only after the field holds the new value, pairing with the Changing call
                // above; the same pair surrounds every assignment in this class.
                ReportPropertyChanged("FirstName");
                // The after-hook runs last, once tracking has been told of the change.
                OnFirstNameChanged();
            }
        }
        /// <summary>
        /// Backing field for FirstName; FullName and FullNameWithNickName read it through the
        /// property, not directly.
        /// </summary>
        private global::System.String _FirstName;
        /// <summary>
        /// These partial methods have no body here; if no other part of the class implements them,
        /// the calls in the setter do nothing.
        /// </summary>
        partial void OnFirstNameChanging(global::System.String value);
        partial void OnFirstNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SurName
        {
            get
            {
                return _SurName;
            }
            set
            {
                // Same sequence as FirstName; SurName is placed first in FullName and last in
                // FullNameWithNickName.
                OnSurNameChanging(value);
                ReportPropertyChanging("SurName");
                _SurName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SurName");
                OnSurNameChanged();
            }
        }
        private global::System.String _SurName;
        partial void OnSurNameChanging(global::System.String value);
        partial void OnSurNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Title
        {
            get
            {
                return _Title;
            }
            set
            {
                // Title is stored and reported like the other nullable strings, but none of the
                // display properties below use it.
                OnTitleChanging(value);
                ReportPropertyChanging("Title");
                _Title = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Title");
                OnTitleChanged();
            }
        }
        private global::System.String _Title;
        partial void OnTitleChanging(global::System.String value);
        partial void OnTitleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.DateTime? Dob
        {
            get
            {
                return _Dob;
            }
            set
            {
                // Dob is the only input to Age; a null Dob makes Age return an empty string
                // instead of calling the age helper.
                OnDobChanging(value);
                ReportPropertyChanging("Dob");
                // For value types SetValidValue takes no nullability flag, so null passes through
                // for this nullable DateTime.
                _Dob = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Dob");
                OnDobChanged();
            }
        }
        private global::System.DateTime? _Dob;
        partial void OnDobChanging(global::System.DateTime? value);
        partial void OnDobChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FileNum
        {
            get
            {
                return _FileNum;
            }
            set
            {
                // Nullable string like the others; nothing else in this class reads FileNum.
                OnFileNumChanging(value);
                ReportPropertyChanging("FileNum");
                _FileNum = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FileNum");
                OnFileNumChanged();
            }
        }
        private global::System.String _FileNum;
        partial void OnFileNumChanging(global::System.String value);
        partial void OnFileNumChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Medicare_
        {
            get
            {
                return _Medicare_;
            }
            set
            {
                // The trailing underscore is part of the property name, so the reported name
                // strings below must keep it as well.
                OnMedicare_Changing(value);
                ReportPropertyChanging("Medicare_");
                _Medicare_ = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Medicare_");
                OnMedicare_Changed();
            }
        }
        private global::System.String _Medicare_;
        partial void OnMedicare_Changing(global::System.String value);
        partial void OnMedicare_Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String HomePhone
        {
            get
            {
                return _HomePhone;
            }
            set
            {
                // HomePhone, WorkPhone and Mobile share the nullable-string pattern, and no
                // display property here combines them.
                OnHomePhoneChanging(value);
                ReportPropertyChanging("HomePhone");
                _HomePhone = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("HomePhone");
                OnHomePhoneChanged();
            }
        }
        private global::System.String _HomePhone;
        partial void OnHomePhoneChanging(global::System.String value);
        partial void OnHomePhoneChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String WorkPhone
        {
            get
            {
                return _WorkPhone;
            }
            set
            {
                OnWorkPhoneChanging(value);
                ReportPropertyChanging("WorkPhone");
                _WorkPhone = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WorkPhone");
                OnWorkPhoneChanged();
            }
        }
        private global::System.String _WorkPhone;
        partial void OnWorkPhoneChanging(global::System.String value);
        partial void OnWorkPhoneChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Mobile
        {
            get
            {
                return _Mobile;
            }
            set
            {
                OnMobileChanging(value);
                ReportPropertyChanging("Mobile");
                _Mobile = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Mobile");
                OnMobileChanged();
            }
        }
        private global::System.String _Mobile;
        partial void OnMobileChanging(global::System.String value);
        partial void OnMobileChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Gender
        {
            get
            {
                return _Gender;
            }
            set
            {
                // No set of allowed values is checked here, so any text or null is accepted.
                OnGenderChanging(value);
                ReportPropertyChanging("Gender");
                _Gender = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Gender");
                OnGenderChanged();
            }
        }
        private global::System.String _Gender;
        partial void OnGenderChanging(global::System.String value);
        partial void OnGenderChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Address1
        {
            get
            {
                return _Address1;
            }
            set
            {
                // Address1, Address2, Suburb, State and Postcode feed StreetAddress, but these
                // setters don't clear its cached text, so a StreetAddress read before a change
                // keeps the earlier text.
                OnAddress1Changing(value);
                ReportPropertyChanging("Address1");
                _Address1 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Address1");
                OnAddress1Changed();
            }
        }
        private global::System.String _Address1;
        partial void OnAddress1Changing(global::System.String value);
        partial void OnAddress1Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Address2
        {
            get
            {
                return _Address2;
            }
            set
            {
                OnAddress2Changing(value);
                ReportPropertyChanging("Address2");
                _Address2 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Address2");
                OnAddress2Changed();
            }
        }
        private global::System.String _Address2;
        partial void OnAddress2Changing(global::System.String value);
        partial void OnAddress2Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Postcode
        {
            get
            {
                return _Postcode;
            }
            set
            {
                OnPostcodeChanging(value);
                ReportPropertyChanging("Postcode");
                // A Postcode with text is enough on its own to add the final segment to
                // StreetAddress.
                _Postcode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Postcode");
                OnPostcodeChanged();
            }
        }
        private global::System.String _Postcode;
        partial void OnPostcodeChanging(global::System.String value);
        partial void OnPostcodeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Suburb
        {
            get
            {
                return _Suburb;
            }
            set
            {
                OnSuburbChanging(value);
                ReportPropertyChanging("Suburb");
                _Suburb = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Suburb");
                OnSuburbChanged();
            }
        }
        private global::System.String _Suburb;
        partial void OnSuburbChanging(global::System.String value);
        partial void OnSuburbChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String State
        {
            get
            {
                return _State;
            }
            set
            {
                OnStateChanging(value);
                ReportPropertyChanging("State");
                // A State with text adds ", State" to StreetAddress even when Postcode is null,
                // which leaves a trailing space.
                _State = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("State");
                OnStateChanged();
            }
        }
        private global::System.String _State;
        partial void OnStateChanging(global::System.String value);
        partial void OnStateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean MASameAddress
        {
            get
            {
                return _MASameAddress;
            }
            set
            {
                // One of the three IsNullable=false properties; as a Boolean it is false unless
                // set, for example by CreateSearchPatientResult, and no code here links it to the
                // M-prefixed address fields.
                OnMASameAddressChanging(value);
                ReportPropertyChanging("MASameAddress");
                _MASameAddress = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MASameAddress");
                OnMASameAddressChanged();
            }
        }
        private global::System.Boolean _MASameAddress;
        partial void OnMASameAddressChanging(global::System.Boolean value);
        partial void OnMASameAddressChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MAddress1
        {
            get
            {
                return _MAddress1;
            }
            set
            {
                // MAddress1 through MState repeat the Address1 group's names with an M prefix;
                // StreetAddress ignores all of them.
                OnMAddress1Changing(value);
                ReportPropertyChanging("MAddress1");
                _MAddress1 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MAddress1");
                OnMAddress1Changed();
            }
        }
        private global::System.String _MAddress1;
        partial void OnMAddress1Changing(global::System.String value);
        partial void OnMAddress1Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MAddress2
        {
            get
            {
                return _MAddress2;
            }
            set
            {
                OnMAddress2Changing(value);
                ReportPropertyChanging("MAddress2");
                _MAddress2 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MAddress2");
                OnMAddress2Changed();
            }
        }
        private global::System.String _MAddress2;
        partial void OnMAddress2Changing(global::System.String value);
        partial void OnMAddress2Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MPostcode
        {
            get
            {
                return _MPostcode;
            }
            set
            {
                OnMPostcodeChanging(value);
                ReportPropertyChanging("MPostcode");
                _MPostcode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MPostcode");
                OnMPostcodeChanged();
            }
        }
        private global::System.String _MPostcode;
        partial void OnMPostcodeChanging(global::System.String value);
        partial void OnMPostcodeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MSuburb
        {
            get
            {
                return _MSuburb;
            }
            set
            {
                OnMSuburbChanging(value);
                ReportPropertyChanging("MSuburb");
                _MSuburb = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MSuburb");
                OnMSuburbChanged();
            }
        }
        private global::System.String _MSuburb;
        partial void OnMSuburbChanging(global::System.String value);
        partial void OnMSuburbChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MState
        {
            get
            {
                return _MState;
            }
            set
            {
                OnMStateChanging(value);
                ReportPropertyChanging("MState");
                _MState = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MState");
                OnMStateChanged();
            }
        }
        private global::System.String _MState;
        partial void OnMStateChanging(global::System.String value);
        partial void OnMStateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ContactGUID
        {
            get
            {
                return _ContactGUID;
            }
            set
            {
                // Non-nullable, and neither the constructor nor the setter checks the value, so a
                // row never given one holds Guid.Empty.
                OnContactGUIDChanging(value);
                ReportPropertyChanging("ContactGUID");
                _ContactGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ContactGUID");
                OnContactGUIDChanged();
            }
        }
        private global::System.Guid _ContactGUID;
        partial void OnContactGUIDChanging(global::System.Guid value);
        partial void OnContactGUIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte Type
        {
            get
            {
                return _Type;
            }
            set
            {
                // A Byte, so only 0 to 255 can be held; this class defines no meaning for the
                // values.
                OnTypeChanging(value);
                ReportPropertyChanging("Type");
                _Type = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Type");
                OnTypeChanged();
            }
        }
        private global::System.Byte _Type;
        partial void OnTypeChanging(global::System.Byte value);
        partial void OnTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String IHINumber
        {
            get
            {
                return _IHINumber;
            }
            set
            {
                // IHINumber, IHINumberStatus and IHIRecordStatus are plain nullable strings, and
                // nothing here checks that a status agrees with the number.
                OnIHINumberChanging(value);
                ReportPropertyChanging("IHINumber");
                _IHINumber = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("IHINumber");
                OnIHINumberChanged();
            }
        }
        private global::System.String _IHINumber;
        partial void OnIHINumberChanging(global::System.String value);
        partial void OnIHINumberChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String IHINumberStatus
        {
            get
            {
                return _IHINumberStatus;
            }
            set
            {
                OnIHINumberStatusChanging(value);
                ReportPropertyChanging("IHINumberStatus");
                _IHINumberStatus = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("IHINumberStatus");
                OnIHINumberStatusChanged();
            }
        }
        private global::System.String _IHINumberStatus;
        partial void OnIHINumberStatusChanging(global::System.String value);
        partial void OnIHINumberStatusChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String IHIRecordStatus
        {
            get
            {
                return _IHIRecordStatus;
            }
            set
            {
                OnIHIRecordStatusChanging(value);
                ReportPropertyChanging("IHIRecordStatus");
                _IHIRecordStatus = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("IHIRecordStatus");
                OnIHIRecordStatusChanged();
            }
        }
        private global::System.String _IHIRecordStatus;
        partial void OnIHIRecordStatusChanging(global::System.String value);
        partial void OnIHIRecordStatusChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.DateTime? AssignedDate
        {
            get
            {
                return _AssignedDate;
            }
            set
            {
                OnAssignedDateChanging(value);
                ReportPropertyChanging("AssignedDate");
                // Nullable DateTime passed through SetValidValue without a nullability flag, like
                // Dob.
                _AssignedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AssignedDate");
                OnAssignedDateChanged();
            }
        }
        private global::System.DateTime? _AssignedDate;
        partial void OnAssignedDateChanging(global::System.DateTime? value);
        partial void OnAssignedDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Int16? Medicare_Order
        {
            get
            {
                return _Medicare_Order;
            }
            set
            {
                // Int16?, so the value is null or within -32768 to 32767.
                OnMedicare_OrderChanging(value);
                ReportPropertyChanging("Medicare_Order");
                _Medicare_Order = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Medicare_Order");
                OnMedicare_OrderChanged();
            }
        }
        private global::System.Int16? _Medicare_Order;
        partial void OnMedicare_OrderChanging(global::System.Int16? value);
        partial void OnMedicare_OrderChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.DateTime? DateDeceased
        {
            get
            {
                return _DateDeceased;
            }
            set
            {
                // Age uses only Dob, so a DateDeceased value does not change the Age text.
                OnDateDeceasedChanging(value);
                ReportPropertyChanging("DateDeceased");
                _DateDeceased = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DateDeceased");
                OnDateDeceasedChanged();
            }
        }
        private global::System.DateTime? _DateDeceased;
        partial void OnDateDeceasedChanging(global::System.DateTime? value);
        partial void OnDateDeceasedChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String VeteranNum
        {
            get
            {
                return _VeteranNum;
            }
            set
            {
                // Stored like the other nullable strings with no format check.
                OnVeteranNumChanging(value);
                ReportPropertyChanging("VeteranNum");
                _VeteranNum = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VeteranNum");
                OnVeteranNumChanged();
            }
        }
        private global::System.String _VeteranNum;
        partial void OnVeteranNumChanging(global::System.String value);
        partial void OnVeteranNumChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Int32? OldID
        {
            get
            {
                return _OldID;
            }
            set
            {
                // Int32? with no range check; null is allowed.
                OnOldIDChanging(value);
                ReportPropertyChanging("OldID");
                _OldID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OldID");
                OnOldIDChanged();
            }
        }
        private global::System.Int32? _OldID;
        partial void OnOldIDChanging(global::System.Int32? value);
        partial void OnOldIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Guid? PayerGUID
        {
            get
            {
                return _PayerGUID;
            }
            set
            {
                // Unlike ContactGUID, this identifier is nullable, so a row can carry no value
                // here.
                OnPayerGUIDChanging(value);
                ReportPropertyChanging("PayerGUID");
                _PayerGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PayerGUID");
                OnPayerGUIDChanged();
            }
        }
        private global::System.Guid? _PayerGUID;
        partial void OnPayerGUIDChanging(global::System.Guid? value);
        partial void OnPayerGUIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PreferredName
        {
            get
            {
                return _PreferredName;
            }
            set
            {
                // FullNameWithNickName uses PreferredName in place of FirstName whenever it is
                // neither null nor empty.
                OnPreferredNameChanging(value);
                ReportPropertyChanging("PreferredName");
                _PreferredName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PreferredName");
                OnPreferredNameChanged();
            }
        }
        private global::System.String _PreferredName;
        partial void OnPreferredNameChanging(global::System.String value);
        partial void OnPreferredNameChanged();

        #endregion
    
    
        #region Methods

        /// <summary>
        /// Fullname
        /// </summary>
        public string FullName
        {
            // SurName comes before FirstName with a comma, and null parts format as empty text;
            // Trim removes only whitespace. "Ann" and "Lee" give "Lee, Ann", a null FirstName
            // gives "Lee,", a null SurName gives ", Ann", and both null give ",". It has no
            // DataMember attribute, so data contract serialization leaves it out, as it does the
            // other computed properties below.
            get { return string.Format("{1}, {0}", FirstName, SurName).Trim(); }
        }

        /// <summary>
        /// Show PreferredName
        /// </summary>
        public string FullNameWithNickName
        {
            get
            {
                // PreferredName is used when it has text, otherwise FirstName, and SurName
                // follows; nulls become empty before formatting. PreferredName "Bob", FirstName
                // "Robert" and SurName "Lee" give "Bob Lee"; an empty PreferredName gives "Robert
                // Lee"; all null gives " ", which is trimmed to "".
                return
                    string.Format("{0} {1}", string.IsNullOrEmpty(PreferredName) ? (FirstName ?? string.Empty) : PreferredName,
                        SurName ?? String.Empty).Trim();
            }
        }

        /// <summary>
        /// For display
        /// </summary>
        private string _streetAddress;

        /// <summary>
        /// For display
        /// </summary>
        public string StreetAddress
        {
            get
            {
                // The text is built once, on the first read, and kept in _streetAddress; later
                // reads return it even if the address properties have changed since.
                if (_streetAddress == null)
                {
                    // Address1 and Address2 are always joined with a space, so a null Address2
                    // leaves a trailing space: Address1 "A1" with Address2 null gives "A1 ".
                    _streetAddress = string.Format("{0} {1}", Address1, Address2);

                    // Suburb is appended after ", " only when it has text; in the running example,
                    // Suburb "S" gives "A1 , S".
                    if (!string.IsNullOrEmpty(Suburb))
                    {
                        _streetAddress += ", " + Suburb;
                    }

                    // The final segment is added when either State or Postcode has text, and is
                    // skipped only when both are null or empty.
                    if (!string.IsNullOrEmpty(State) || !string.IsNullOrEmpty(Postcode))
                    {
                        // ", " plus State is trimmed before the postcode is added. State "ST" with
                        // Postcode "PC" gives ", ST PC", a null State gives ", PC", and a null
                        // Postcode gives ", ST " with a trailing space. The running example
                        // becomes "A1 , S, ST PC".
                        _streetAddress += (", " + State).Trim() + " " + Postcode;
                    }
                }

                // Never null after the first read, because string.Format always returns a string;
                // with every address part null the result is " ".
                return _streetAddress;
            }
        }

        /// <summary>
        /// For display
        /// </summary>
        public string Age
        {
            // The shared age helper is called only when Dob has a value, and its result is
            // returned as is; a missing Dob yields an empty string, never null.
            get { return Dob.HasValue ? Common.Extension.DateTimeEx.Age(Dob.Value) : string.Empty; }
        }

        #endregion
    }
}
