/*
 * Defines an Entity Framework entity object that holds one patient summary row, keyed by
 * ContactGUID: names, contact numbers, a street address and an M-prefixed second address, Medicare
 * details, messaging flags and record dates. Each mapped property keeps its value in a private
 * field, and its setter wraps the write between ReportPropertyChanging and ReportPropertyChanged
 * so the EntityObject base can track edits and raise change events. The static factory sets the
 * five members marked IsNullable=false and leaves every other member at its default. Three
 * read-only properties at the end build display text from the mapped values and are neither mapped
 * nor serialized.
 */
using System; 
using System.Data.Entity.Core.Objects.DataClasses; 
using System.Runtime.Serialization; 

namespace Talmevik.Core.Dal
{
    /// <summary>
    /// This maps to the QuickPatientInfoView entity type in the Talmevik.Core.Model conceptual
    /// namespace. The class sits in a different CLR namespace, so the attribute, not the C#
    /// namespace, is what ties it to the model.
    /// </summary>
    [EdmEntityType(NamespaceName="Talmevik.Core.Model", Name="QuickPatientInfoView")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public class QuickPatientInfoView : EntityObject
    {
        /// <summary>
        /// Builds a detached instance with only the non-nullable members set, so every string
        /// starts as null and every Nullable&lt;T&gt; starts with no value. Each assignment runs
        /// through its setter, so change events fire even here. Passing Guid.Empty for contactGUID
        /// raises no events for the key, because the field already holds Guid.Empty and the
        /// setter's guard skips the write.
        /// </summary>
        public static QuickPatientInfoView CreateQuickPatientInfoView(bool mASameAddress, bool medicarePlus, bool sendAddressInd, global::System.Guid contactGUID, byte type)
        {
            QuickPatientInfoView quickPatientInfoView = new QuickPatientInfoView();
            quickPatientInfoView.MASameAddress = mASameAddress;
            quickPatientInfoView.MedicarePlus = medicarePlus;
            quickPatientInfoView.SendAddressInd = sendAddressInd;
            quickPatientInfoView.ContactGUID = contactGUID;
            quickPatientInfoView.Type = type;
            return quickPatientInfoView;
        }
        /// <summary>
        /// Backing field that FullName reads. A null value means no surname is stored, and FullName
        /// renders it as empty text.
        /// </summary>
        private string _SurName;
        /// <summary>
        /// EntityKeyProperty=false means this column is not part of the key. Only ContactGUID is
        /// declared with true.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string SurName
        {
            get
            {
                return _SurName;
            }
            set
            {
                // ReportPropertyChanging runs before the field is overwritten so the base class
                // can capture the old value for change tracking. ReportPropertyChanged runs after
                // the write to mark the property modified and raise PropertyChanged. Swapping the
                // order or skipping either call would break that tracking.
                ReportPropertyChanging("SurName");
                // SetValidValue with true accepts null and returns the string as given. Passing
                // false would make a null value throw a ConstraintException.
                _SurName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SurName");
            }
        }
        private string _FirstName;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string FirstName
        {
            get
            {
                return _FirstName;
            }
            set
            {
                ReportPropertyChanging("FirstName");
                _FirstName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FirstName");
            }
        }
        /// <summary>
        /// Source for Age. When Dob has no value, Age returns an empty string instead of calling
        /// the date helper.
        /// </summary>
        private Nullable<global::System.DateTime> _Dob;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> Dob
        {
            get
            {
                return _Dob;
            }
            set
            {
                ReportPropertyChanging("Dob");
                // This Nullable<DateTime> overload of SetValidValue takes no null flag, so a
                // missing date is simply stored as no value.
                _Dob = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Dob");
            }
        }
        private string _Title;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Title
        {
            get
            {
                return _Title;
            }
            set
            {
                ReportPropertyChanging("Title");
                _Title = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Title");
            }
        }
        private string _Gender;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Gender
        {
            get
            {
                return _Gender;
            }
            set
            {
                ReportPropertyChanging("Gender");
                _Gender = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Gender");
            }
        }
        private string _Occupation;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Occupation
        {
            get
            {
                return _Occupation;
            }
            set
            {
                ReportPropertyChanging("Occupation");
                _Occupation = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Occupation");
            }
        }
        /// <summary>
        /// Email, fax and the phone fields below are free text. Neither SetValidValue nor anything
        /// else in this class checks their format.
        /// </summary>
        private string _Email;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Email
        {
            get
            {
                return _Email;
            }
            set
            {
                ReportPropertyChanging("Email");
                _Email = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Email");
            }
        }
        private string _FAX;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string FAX
        {
            get
            {
                return _FAX;
            }
            set
            {
                ReportPropertyChanging("FAX");
                _FAX = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FAX");
            }
        }
        private string _HomePhone;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string HomePhone
        {
            get
            {
                return _HomePhone;
            }
            set
            {
                ReportPropertyChanging("HomePhone");
                _HomePhone = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("HomePhone");
            }
        }
        private string _WorkPhone;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string WorkPhone
        {
            get
            {
                return _WorkPhone;
            }
            set
            {
                ReportPropertyChanging("WorkPhone");
                _WorkPhone = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WorkPhone");
            }
        }
        private string _Mobile;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Mobile
        {
            get
            {
                return _Mobile;
            }
            set
            {
                ReportPropertyChanging("Mobile");
                _Mobile = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Mobile");
            }
        }
        /// <summary>
        /// Address1, Address2, Suburb, Postcode and State feed StreetAddress. The M-prefixed fields
        /// further down are a separate address set that StreetAddress does not read.
        /// </summary>
        private string _Address1;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Address1
        {
            get
            {
                return _Address1;
            }
            set
            {
                ReportPropertyChanging("Address1");
                _Address1 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Address1");
            }
        }
        private string _Address2;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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
        private string _Suburb;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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
        private string _Postcode;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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
        /// <summary>
        /// Nothing in this class copies the street address into these M-prefixed fields or consults
        /// MASameAddress when they are read.
        /// </summary>
        private string _MAddress1;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string MAddress1
        {
            get
            {
                return _MAddress1;
            }
            set
            {
                ReportPropertyChanging("MAddress1");
                _MAddress1 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MAddress1");
            }
        }
        private string _MAddress2;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string MAddress2
        {
            get
            {
                return _MAddress2;
            }
            set
            {
                ReportPropertyChanging("MAddress2");
                _MAddress2 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MAddress2");
            }
        }
        private string _MSuburb;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string MSuburb
        {
            get
            {
                return _MSuburb;
            }
            set
            {
                ReportPropertyChanging("MSuburb");
                _MSuburb = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MSuburb");
            }
        }
        private string _MState;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string MState
        {
            get
            {
                return _MState;
            }
            set
            {
                ReportPropertyChanging("MState");
                _MState = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MState");
            }
        }
        private string _MPostcode;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string MPostcode
        {
            get
            {
                return _MPostcode;
            }
            set
            {
                ReportPropertyChanging("MPostcode");
                _MPostcode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MPostcode");
            }
        }
        /// <summary>
        /// The model marks this non-nullable, so the factory requires it. An instance created any
        /// other way keeps the bool default of false until it is set.
        /// </summary>
        private bool _MASameAddress;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool MASameAddress
        {
            get
            {
                return _MASameAddress;
            }
            set
            {
                ReportPropertyChanging("MASameAddress");
                // For value types SetValidValue just returns the value, so a bool needs no null
                // flag.
                _MASameAddress = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MASameAddress");
            }
        }
        private string _ScheduleID;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string ScheduleID
        {
            get
            {
                return _ScheduleID;
            }
            set
            {
                ReportPropertyChanging("ScheduleID");
                _ScheduleID = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ScheduleID");
            }
        }
        /// <summary>
        /// Stored as a string, so leading zeros and spacing are kept exactly as assigned.
        /// </summary>
        private string _MedicareNumber;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string MedicareNumber
        {
            get
            {
                return _MedicareNumber;
            }
            set
            {
                ReportPropertyChanging("MedicareNumber");
                _MedicareNumber = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MedicareNumber");
            }
        }
        /// <summary>
        /// Nullable&lt;short&gt;: either no value or a 16-bit signed number from -32768 to 32767.
        /// No narrower range is enforced here.
        /// </summary>
        private Nullable<short> _MedicareOrder;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> MedicareOrder
        {
            get
            {
                return _MedicareOrder;
            }
            set
            {
                ReportPropertyChanging("MedicareOrder");
                _MedicareOrder = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MedicareOrder");
            }
        }
        private Nullable<global::System.DateTime> _MedicareExpiry;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> MedicareExpiry
        {
            get
            {
                return _MedicareExpiry;
            }
            set
            {
                ReportPropertyChanging("MedicareExpiry");
                _MedicareExpiry = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MedicareExpiry");
            }
        }
        /// <summary>
        /// Another of the five non-nullable members that the factory sets. It defaults to false
        /// otherwise.
        /// </summary>
        private bool _MedicarePlus;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool MedicarePlus
        {
            get
            {
                return _MedicarePlus;
            }
            set
            {
                ReportPropertyChanging("MedicarePlus");
                _MedicarePlus = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MedicarePlus");
            }
        }
        /// <summary>
        /// FileNum and MinorFileNum are plain strings. Uniqueness and format are not checked in
        /// this class.
        /// </summary>
        private string _FileNum;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string FileNum
        {
            get
            {
                return _FileNum;
            }
            set
            {
                ReportPropertyChanging("FileNum");
                _FileNum = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FileNum");
            }
        }
        private bool _SendAddressInd;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool SendAddressInd
        {
            get
            {
                return _SendAddressInd;
            }
            set
            {
                ReportPropertyChanging("SendAddressInd");
                _SendAddressInd = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SendAddressInd");
            }
        }
        /// <summary>
        /// This flag has three states: true, false or no value. A test such as RECEIVE_SMS == true
        /// is false both for false and for no value, so callers must choose how to treat the unset
        /// case.
        /// </summary>
        private Nullable<bool> _RECEIVE_SMS;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<bool> RECEIVE_SMS
        {
            get
            {
                return _RECEIVE_SMS;
            }
            set
            {
                ReportPropertyChanging("RECEIVE_SMS");
                _RECEIVE_SMS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RECEIVE_SMS");
            }
        }
        /// <summary>
        /// Nullable&lt;int&gt; that holds no value until assigned.
        /// </summary>
        private Nullable<int> _OldID;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> OldID
        {
            get
            {
                return _OldID;
            }
            set
            {
                ReportPropertyChanging("OldID");
                _OldID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OldID");
            }
        }
        /// <summary>
        /// The only member declared with EntityKeyProperty=true, so the object context identifies
        /// the instance by this value. It is also non-nullable, with Guid.Empty as the unset
        /// default.
        /// </summary>
        private global::System.Guid _ContactGUID;
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid ContactGUID
        {
            get
            {
                return _ContactGUID;
            }
            set
            {
                // The guard turns assigning the current value into a no-op, so no change events
                // fire and nothing is reported as modified. A different value still calls
                // ReportPropertyChanging, which the change tracker refuses for key members of an
                // entity attached to a context.
                if (_ContactGUID != value)
                {
                    ReportPropertyChanging("ContactGUID");
                    _ContactGUID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ContactGUID");
                }
            }
        }
        /// <summary>
        /// A byte, so the range is 0 to 255. It is non-nullable and is one of the factory's
        /// parameters.
        /// </summary>
        private byte _Type;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public byte Type
        {
            get
            {
                return _Type;
            }
            set
            {
                ReportPropertyChanging("Type");
                _Type = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Type");
            }
        }
        private string _MinorFileNum;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string MinorFileNum
        {
            get
            {
                return _MinorFileNum;
            }
            set
            {
                ReportPropertyChanging("MinorFileNum");
                _MinorFileNum = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MinorFileNum");
            }
        }
        private string _FeeScaleName;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string FeeScaleName
        {
            get
            {
                return _FeeScaleName;
            }
            set
            {
                ReportPropertyChanging("FeeScaleName");
                _FeeScaleName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FeeScaleName");
            }
        }
        /// <summary>
        /// Same three-state rule as RECEIVE_SMS: a missing value is distinct from false.
        /// </summary>
        private Nullable<bool> _RECEIVE_EMAIL;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<bool> RECEIVE_EMAIL
        {
            get
            {
                return _RECEIVE_EMAIL;
            }
            set
            {
                ReportPropertyChanging("RECEIVE_EMAIL");
                _RECEIVE_EMAIL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RECEIVE_EMAIL");
            }
        }
        /// <summary>
        /// Nullable, so a row can exist without a creation date. This class never fills it in on
        /// its own.
        /// </summary>
        private Nullable<global::System.DateTime> _CreatedDate;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                ReportPropertyChanging("CreatedDate");
                _CreatedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedDate");
            }
        }
        /// <summary>
        /// Nullable&lt;byte&gt;: no value or 0 to 255. The class attaches no meaning to particular
        /// numbers.
        /// </summary>
        private Nullable<byte> _NewPatient;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<byte> NewPatient
        {
            get
            {
                return _NewPatient;
            }
            set
            {
                ReportPropertyChanging("NewPatient");
                _NewPatient = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NewPatient");
            }
        }
        /// <summary>
        /// Nullable like CreatedDate. This class does not read it anywhere, including in the
        /// computed properties below.
        /// </summary>
        private Nullable<global::System.DateTime> _DateArchived;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> DateArchived
        {
            get
            {
                return _DateArchived;
            }
            set
            {
                ReportPropertyChanging("DateArchived");
                _DateArchived = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DateArchived");
            }
        }
        private string _LifeCardNum;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string LifeCardNum
        {
            get
            {
                return _LifeCardNum;
            }
            set
            {
                ReportPropertyChanging("LifeCardNum");
                _LifeCardNum = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LifeCardNum");
            }
        }

        /// <summary>
        /// Has neither EdmScalarProperty nor DataMember, so it is not mapped to a column and not
        /// written by the DataContract serializer. It is recomputed on every read and never stored.
        /// </summary>
        public string FullName
        {
            get
            {
                // String.Format renders null as empty, and Trim drops the leftover separator. With
                // FirstName "Ann" and SurName null the result goes from "Ann " to "Ann". With both
                // null it goes from " " to an empty string.
                return String.Format("{0} {1}", FirstName, SurName).Trim();
            }
        }

        /// <summary>
        /// Built from the street fields only. The M-prefixed fields and MASameAddress play no part
        /// here.
        /// </summary>
        public string StreetAddress
        {
            get
            {
                // Parts are joined with single spaces, with Postcode placed before State, and Trim
                // only clears the ends. Address1 "1 High St", Address2 null, Suburb "Northside",
                // Postcode "1234" and State "XY" give "1 High St  Northside 1234 XY", with two
                // spaces left where Address2 was empty.
                return String.Format("{0} {1} {2} {3} {4}", Address1, Address2, Suburb, Postcode, State).Trim();
            }
        }

        /// <summary>
        /// Unmapped and unserialized like FullName. It returns text rather than a number, so
        /// callers needing arithmetic must work from Dob.
        /// </summary>
        public string Age
        {
            get
            {
                // Checking HasValue first keeps Dob.Value from throwing InvalidOperationException
                // when no date is stored.
                if (Dob.HasValue)
                {
                    // DateTimeEx.Age does the calculation. This property only converts that result
                    // to text with ToString.
                    return Talmevik.Common.Extension.DateTimeEx.Age(Dob.Value).ToString();
                }

                // A missing Dob yields an empty string rather than null, so the result can be
                // bound or concatenated without a null check.
                return String.Empty;
            }
        }
    }
}
