/*
 * Defines three Entity Framework ObjectContext entity classes for the model named in their
 * EdmEntityType attributes: immunisation records carrying patient, doctor and audit details,
 * vaccine codes, and vaccines. Each class keeps its state in private fields and exposes it through
 * properties whose setters raise the inherited change notifications before and after storing the
 * value. Key members are flagged by EdmScalarProperty and mapped as non-nullable, and each static
 * Create method sets exactly those members. DataContract with IsReference and DataMember on each
 * property let the objects be serialized with shared references preserved. ImmunisationView is
 * partial, and its other part adds computed display members on top of these properties.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Talmevik.Core.Dal
{
    [Serializable]
    [EdmEntityType(NamespaceName = "GUIDPracnetCoreModel", Name = "ImmunisationView")]
    [DataContract(IsReference = true)]
    public partial class ImmunisationView : EntityObject
    {
        /// <summary>
        /// Backing fields for every mapped property. Only four are mapped as non-nullable: _TYPE,
        /// _CAN_CLAIM, _RowVersion and _IMMUNISATIONGUID, which together form the composite entity
        /// key and are the four arguments of CreateImmunisationView; every other field may stay
        /// null.
        /// </summary>
        private DateTime? _PatientDob;
        private int? _PatientID;
        private int? _DoctorID;
        private DateTime? _DATETIME;
        private DateTime? _PRINTED;
        private string _TYPE;
        private string _BATCH;
        private byte? _SEQUENCE;
        private bool? _GIVEN_HERE;
        private bool? _CONSENT;
        private string _SITE_CODE;
        private int? _DRUG_NO;
        private string _COMMENT;
        /// <summary>
        /// A plain int, not int?, so an instance built without the factory has CAN_CLAIM 0 rather
        /// than null, and that 0 takes part in the key.
        /// </summary>
        private int _CAN_CLAIM;
        private string _HIC_CODE;
        private string _INTERNAL_AGE;
        private string _INTERNAL_IMM;
        private int? _HIC_DOCTOR;
        /// <summary>
        /// Held as a byte array and compared by content in the RowVersion setter, not by reference.
        /// </summary>
        private byte[] _RowVersion;
        private DateTime? _CreatedDate;
        private int? _CreatedBy;
        private DateTime? _UpdatedDate;
        private int? _UpdatedBy;
        private DateTime? _DeletedDate;
        private int? _DeletedBy;
        private Guid? _PatientGUID;
        private Guid? _DoctorGUID;
        /// <summary>
        /// A non-nullable Guid, so it is Guid.Empty until assigned, for example by the factory.
        /// </summary>
        private Guid _IMMUNISATIONGUID;
        private Guid? _CreatedGUID;
        private Guid? _UpdatedGUID;
        private Guid? _DeletedGUID;
        private string _ConsentProvider;
        private string _PatientFirstName;
        private string _PatientSurName;
        private string _FileNum;
        private int? _IMMUNISATION_ID;
        private string _DoctorFirstName;
        private string _DoctorSurName;

        /// <summary>
        /// Builds a new, detached instance with the four key members set through their property
        /// setters, so the same null check on TYPE applies here: a null tYPE makes SetValidValue
        /// throw. All other properties keep their defaults and can be assigned afterwards.
        /// </summary>
        public static ImmunisationView CreateImmunisationView(string tYPE, int cAN_CLAIM, byte[] rowVersion, Guid iMMUNISATIONGUID)
        {
            ImmunisationView view = new ImmunisationView();
            view.TYPE = tYPE;
            view.CAN_CLAIM = cAN_CLAIM;
            view.RowVersion = rowVersion;
            view.IMMUNISATIONGUID = iMMUNISATIONGUID;
            return view;
        }

        /// <summary>
        /// Pattern shared by every non-key property in this file: the setter has no equality check,
        /// so assigning the value it already holds still raises both the changing and the changed
        /// notification.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public DateTime? PatientDob
        {
            get { return _PatientDob; }
            set
            {
                // The changing call lets the framework see the value before the write and the
                // changed call the value after it, so the assignment has to stay between the two
                // calls.
                ReportPropertyChanging("PatientDob");
                // For nullable value types SetValidValue hands the value back as given, null
                // included, so no range or null check happens here.
                _PatientDob = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PatientDob");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public int? PatientID
        {
            get { return _PatientID; }
            set
            {
                ReportPropertyChanging("PatientID");
                _PatientID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PatientID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public int? DoctorID
        {
            get { return _DoctorID; }
            set
            {
                ReportPropertyChanging("DoctorID");
                _DoctorID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DoctorID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public DateTime? DATETIME
        {
            get { return _DATETIME; }
            set
            {
                ReportPropertyChanging("DATETIME");
                _DATETIME = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATETIME");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public DateTime? PRINTED
        {
            get { return _PRINTED; }
            set
            {
                ReportPropertyChanging("PRINTED");
                _PRINTED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PRINTED");
            }
        }

        /// <summary>
        /// Part of the composite key and mapped as non-nullable. Unlike the non-key setters, every
        /// key setter reports only when the value actually differs.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public string TYPE
        {
            get { return _TYPE; }
            set
            {
                // Reassigning an equal key value is skipped entirely, so no changing notification
                // fires for the key member; the framework can refuse such a notification for a
                // tracked entity. The != on strings compares content, so an equal but separate
                // string instance is skipped as well.
                if (_TYPE != value)
                {
                    ReportPropertyChanging("TYPE");
                    // The false argument marks the value as not nullable: assigning null makes
                    // SetValidValue throw instead of storing it, so the field is null only before
                    // its first assignment.
                    _TYPE = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("TYPE");
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string BATCH
        {
            get { return _BATCH; }
            set
            {
                ReportPropertyChanging("BATCH");
                // The true argument lets SetValidValue accept null, which is what each nullable
                // string property in this file passes.
                _BATCH = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("BATCH");
            }
        }

        /// <summary>
        /// byte? limits SEQUENCE to 0 through 255 or null; larger numbers cannot be assigned
        /// without an explicit cast.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public byte? SEQUENCE
        {
            get { return _SEQUENCE; }
            set
            {
                ReportPropertyChanging("SEQUENCE");
                _SEQUENCE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SEQUENCE");
            }
        }

        /// <summary>
        /// bool? gives three states, and null is stored as is, distinct from false; CONSENT below
        /// behaves the same way.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public bool? GIVEN_HERE
        {
            get { return _GIVEN_HERE; }
            set
            {
                ReportPropertyChanging("GIVEN_HERE");
                _GIVEN_HERE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GIVEN_HERE");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public bool? CONSENT
        {
            get { return _CONSENT; }
            set
            {
                ReportPropertyChanging("CONSENT");
                _CONSENT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CONSENT");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string SITE_CODE
        {
            get { return _SITE_CODE; }
            set
            {
                ReportPropertyChanging("SITE_CODE");
                _SITE_CODE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SITE_CODE");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public int? DRUG_NO
        {
            get { return _DRUG_NO; }
            set
            {
                ReportPropertyChanging("DRUG_NO");
                _DRUG_NO = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DRUG_NO");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string COMMENT
        {
            get { return _COMMENT; }
            set
            {
                ReportPropertyChanging("COMMENT");
                _COMMENT = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("COMMENT");
            }
        }

        /// <summary>
        /// An int key member; its guard compares with !=, so, for example, setting 1 when the field
        /// already holds 1 leaves state and notifications untouched, while setting 2 reports the
        /// change.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public int CAN_CLAIM
        {
            get { return _CAN_CLAIM; }
            set
            {
                if (_CAN_CLAIM != value)
                {
                    ReportPropertyChanging("CAN_CLAIM");
                    _CAN_CLAIM = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CAN_CLAIM");
                }
            }
        }

        /// <summary>
        /// In this class HIC_CODE is optional and unguarded, unlike the required key member of the
        /// same name in VaccineCodeView.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string HIC_CODE
        {
            get { return _HIC_CODE; }
            set
            {
                ReportPropertyChanging("HIC_CODE");
                _HIC_CODE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("HIC_CODE");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string INTERNAL_AGE
        {
            get { return _INTERNAL_AGE; }
            set
            {
                ReportPropertyChanging("INTERNAL_AGE");
                _INTERNAL_AGE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("INTERNAL_AGE");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string INTERNAL_IMM
        {
            get { return _INTERNAL_IMM; }
            set
            {
                ReportPropertyChanging("INTERNAL_IMM");
                _INTERNAL_IMM = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("INTERNAL_IMM");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public int? HIC_DOCTOR
        {
            get { return _HIC_DOCTOR; }
            set
            {
                ReportPropertyChanging("HIC_DOCTOR");
                _HIC_DOCTOR = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HIC_DOCTOR");
            }
        }

        /// <summary>
        /// Key member holding a byte array; both its getter and setter go through StructuralObject
        /// helpers rather than reading or writing the field directly.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public byte[] RowVersion
        {
            get { return StructuralObject.GetValidValue(_RowVersion); }
            set
            {
                // BinaryEquals compares the two arrays by content, so assigning a new array with
                // the same bytes, e.g. {1, 2} over {1, 2}, is not reported as a change, while {1,
                // 3} over {1, 2} is.
                if (!StructuralObject.BinaryEquals(_RowVersion, value))
                {
                    ReportPropertyChanging("RowVersion");
                    _RowVersion = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("RowVersion");
                }
            }
        }

        /// <summary>
        /// Created, Updated and Deleted each have a Date and a By property here and, further down,
        /// a GUID property; all nine are nullable and use the unguarded setter pattern.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public DateTime? CreatedDate
        {
            get { return _CreatedDate; }
            set
            {
                ReportPropertyChanging("CreatedDate");
                _CreatedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedDate");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public int? CreatedBy
        {
            get { return _CreatedBy; }
            set
            {
                ReportPropertyChanging("CreatedBy");
                _CreatedBy = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedBy");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public DateTime? UpdatedDate
        {
            get { return _UpdatedDate; }
            set
            {
                ReportPropertyChanging("UpdatedDate");
                _UpdatedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedDate");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public int? UpdatedBy
        {
            get { return _UpdatedBy; }
            set
            {
                ReportPropertyChanging("UpdatedBy");
                _UpdatedBy = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedBy");
            }
        }

        /// <summary>
        /// A non-null DeletedDate is what the Archived property in the other part of this class
        /// checks; DeletedBy and DeletedGUID are not consulted there.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public DateTime? DeletedDate
        {
            get { return _DeletedDate; }
            set
            {
                ReportPropertyChanging("DeletedDate");
                _DeletedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DeletedDate");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public int? DeletedBy
        {
            get { return _DeletedBy; }
            set
            {
                ReportPropertyChanging("DeletedBy");
                _DeletedBy = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DeletedBy");
            }
        }

        /// <summary>
        /// PatientGUID and DoctorGUID sit beside PatientID and DoctorID; nothing in this class ties
        /// each pair together, so each property must be set on its own.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? PatientGUID
        {
            get { return _PatientGUID; }
            set
            {
                ReportPropertyChanging("PatientGUID");
                _PatientGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PatientGUID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? DoctorGUID
        {
            get { return _DoctorGUID; }
            set
            {
                ReportPropertyChanging("DoctorGUID");
                _DoctorGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DoctorGUID");
            }
        }

        /// <summary>
        /// Guid key member; the != guard compares values, so assigning a Guid equal to the current
        /// one, including Guid.Empty over a fresh instance, does nothing.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public Guid IMMUNISATIONGUID
        {
            get { return _IMMUNISATIONGUID; }
            set
            {
                if (_IMMUNISATIONGUID != value)
                {
                    ReportPropertyChanging("IMMUNISATIONGUID");
                    _IMMUNISATIONGUID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IMMUNISATIONGUID");
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? CreatedGUID
        {
            get { return _CreatedGUID; }
            set
            {
                ReportPropertyChanging("CreatedGUID");
                _CreatedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedGUID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? UpdatedGUID
        {
            get { return _UpdatedGUID; }
            set
            {
                ReportPropertyChanging("UpdatedGUID");
                _UpdatedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedGUID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? DeletedGUID
        {
            get { return _DeletedGUID; }
            set
            {
                ReportPropertyChanging("DeletedGUID");
                _DeletedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DeletedGUID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ConsentProvider
        {
            get { return _ConsentProvider; }
            set
            {
                ReportPropertyChanging("ConsentProvider");
                _ConsentProvider = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ConsentProvider");
            }
        }

        /// <summary>
        /// PatientFirstName and PatientSurName are combined by PatientName as surname, comma,
        /// space, first name; either may be null, which string concatenation turns into an empty
        /// part.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string PatientFirstName
        {
            get { return _PatientFirstName; }
            set
            {
                ReportPropertyChanging("PatientFirstName");
                _PatientFirstName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PatientFirstName");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string PatientSurName
        {
            get { return _PatientSurName; }
            set
            {
                ReportPropertyChanging("PatientSurName");
                _PatientSurName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PatientSurName");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string FileNum
        {
            get { return _FileNum; }
            set
            {
                ReportPropertyChanging("FileNum");
                _FileNum = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FileNum");
            }
        }

        /// <summary>
        /// Nullable and not part of the key, so two instances can share the same IMMUNISATION_ID,
        /// or have none, and still differ by key.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public int? IMMUNISATION_ID
        {
            get { return _IMMUNISATION_ID; }
            set
            {
                ReportPropertyChanging("IMMUNISATION_ID");
                _IMMUNISATION_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IMMUNISATION_ID");
            }
        }

        /// <summary>
        /// DoctorFirstName and DoctorSurName feed DoctorName in the same surname-first form used
        /// for patients.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string DoctorFirstName
        {
            get { return _DoctorFirstName; }
            set
            {
                ReportPropertyChanging("DoctorFirstName");
                _DoctorFirstName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DoctorFirstName");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string DoctorSurName
        {
            get { return _DoctorSurName; }
            set
            {
                ReportPropertyChanging("DoctorSurName");
                _DoctorSurName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DoctorSurName");
            }
        }
    }

    /// <summary>
    /// Entity whose four properties are all key members and all mapped as non-nullable, so the
    /// whole set of values forms its identity; each setter skips unchanged values and each string
    /// setter rejects null.
    /// </summary>
    [Serializable]
    [EdmEntityType(NamespaceName = "GUIDPracnetCoreModel", Name = "VaccineCodeView")]
    [DataContract(IsReference = true)]
    public class VaccineCodeView : EntityObject
    {
        private Guid _IMMUNISATIONCODEGUID;
        private string _TYPE;
        private string _HIC_CODE;
        private string _Display;

        /// <summary>
        /// All four arguments are required: a null tYPE, hIC_CODE or display makes the matching
        /// setter throw before the instance is returned.
        /// </summary>
        public static VaccineCodeView CreateVaccineCodeView(Guid iMMUNISATIONCODEGUID, string tYPE, string hIC_CODE, string display)
        {
            VaccineCodeView view = new VaccineCodeView();
            view.IMMUNISATIONCODEGUID = iMMUNISATIONCODEGUID;
            view.TYPE = tYPE;
            view.HIC_CODE = hIC_CODE;
            view.Display = display;
            return view;
        }

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public Guid IMMUNISATIONCODEGUID
        {
            get { return _IMMUNISATIONCODEGUID; }
            set
            {
                if (_IMMUNISATIONCODEGUID != value)
                {
                    ReportPropertyChanging("IMMUNISATIONCODEGUID");
                    _IMMUNISATIONCODEGUID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IMMUNISATIONCODEGUID");
                }
            }
        }

        /// <summary>
        /// Same guarded, null-rejecting key setter as ImmunisationView.TYPE; a new value here
        /// changes the entity's key.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public string TYPE
        {
            get { return _TYPE; }
            set
            {
                if (_TYPE != value)
                {
                    ReportPropertyChanging("TYPE");
                    _TYPE = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("TYPE");
                }
            }
        }

        /// <summary>
        /// HIC_CODE is a required key member here, unlike the optional property of the same name in
        /// ImmunisationView.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public string HIC_CODE
        {
            get { return _HIC_CODE; }
            set
            {
                if (_HIC_CODE != value)
                {
                    ReportPropertyChanging("HIC_CODE");
                    _HIC_CODE = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("HIC_CODE");
                }
            }
        }

        /// <summary>
        /// Display is part of the key too, so two rows differing only in display text are different
        /// entities.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public string Display
        {
            get { return _Display; }
            set
            {
                if (_Display != value)
                {
                    ReportPropertyChanging("Display");
                    _Display = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Display");
                }
            }
        }
    }

    /// <summary>
    /// Entity with a single string key, Code; the other four members are optional and use the
    /// unguarded setter pattern.
    /// </summary>
    [Serializable]
    [EdmEntityType(NamespaceName = "GUIDPracnetCoreModel", Name = "VaccineView")]
    [DataContract(IsReference = true)]
    public class VaccineView : EntityObject
    {
        private string _Code;
        private string _Vaccine;
        private string _Note;
        private int? _MaxDose;
        private string _Group;

        /// <summary>
        /// Only the key needs a value, so this factory takes just the code; a null code throws from
        /// the Code setter.
        /// </summary>
        public static VaccineView CreateVaccineView(string code)
        {
            VaccineView view = new VaccineView();
            view.Code = code;
            return view;
        }

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public string Code
        {
            get { return _Code; }
            set
            {
                if (_Code != value)
                {
                    ReportPropertyChanging("Code");
                    _Code = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Code");
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string Vaccine
        {
            get { return _Vaccine; }
            set
            {
                ReportPropertyChanging("Vaccine");
                _Vaccine = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Vaccine");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string Note
        {
            get { return _Note; }
            set
            {
                ReportPropertyChanging("Note");
                _Note = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Note");
            }
        }

        /// <summary>
        /// MaxDose is an optional int with no range check, so zero or negative values are stored as
        /// given.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public int? MaxDose
        {
            get { return _MaxDose; }
            set
            {
                ReportPropertyChanging("MaxDose");
                _MaxDose = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MaxDose");
            }
        }

        /// <summary>
        /// Like Vaccine and Note, Group accepts null through SetValidValue(value, true).
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string Group
        {
            get { return _Group; }
            set
            {
                ReportPropertyChanging("Group");
                _Group = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Group");
            }
        }
    }
}
