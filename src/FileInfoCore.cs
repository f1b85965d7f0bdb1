/*
 * Defines the base Entity Framework entity for stored files: a FILESGUID key, name and title
 * strings, document dates, a file name, an archived flag, patient, doctor, referrer and copy-to
 * ids, and created, updated and deleted stamps. Each mapped setter passes its value through
 * StructuralObject.SetValidValue between ReportPropertyChanging and ReportPropertyChanged, so the
 * change tracker sees every write. Derived file types inherit all of these columns. The KnownType
 * list lets DataContract serialization carry those subtypes through members declared as
 * FileInfoCore.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Talmevik.Core.Dal
{
    /// <summary>
    /// These EDM names tie the class to the FileInfoCore entity in the conceptual model, so
    /// renaming either side breaks the mapping.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="FileInfoCore")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [KnownType(typeof(LetterCore))]
    [KnownType(typeof(DocumentCore))]
    [KnownType(typeof(PhotoCore))]
    [KnownType(typeof(HoldingFileCore))]
    [KnownType(typeof(ECGFileCore))]
    [KnownType(typeof(PCEHRCore))]
    public class FileInfoCore : EntityObject
    {
        /// <summary>
        /// Sets only the key and MedinetLetter, the two non-nullable columns; every other property
        /// starts null.
        /// </summary>
        public static FileInfoCore CreateFileInfoCore(global::System.Guid fILESGUID, bool medinetLetter)
        {
            return new FileInfoCore() { FILESGUID = fILESGUID, MedinetLetter = medinetLetter };
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PatientName
        {
            get
            {
                return _PatientName;
            }
            set
            {
                // There is no equality check, so assigning the current name again still raises
                // both notifications.
                ReportPropertyChanging("PatientName");
                // SetValidValue(value, true) marks the string nullable, so null is stored as is.
                // Passing false would make a null assignment throw ConstraintException.
                _PatientName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PatientName");
            }
        }
        private global::System.String _PatientName;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DoctorName
        {
            get
            {
                return _DoctorName;
            }
            set
            {
                ReportPropertyChanging("DoctorName");
                // The name strings are held apart from the GUID columns below. Setting DoctorName
                // does not change DoctorGUID, and setting DoctorGUID does not change DoctorName.
                _DoctorName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DoctorName");
            }
        }
        private global::System.String _DoctorName;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String RefDoctorName
        {
            get
            {
                return _RefDoctorName;
            }
            set
            {
                ReportPropertyChanging("RefDoctorName");
                // RefDoctorName follows the same rule and is not kept in step with RefDoctorGUID.
                _RefDoctorName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RefDoctorName");
            }
        }
        private global::System.String _RefDoctorName;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DocTitle
        {
            get
            {
                return _DocTitle;
            }
            set
            {
                ReportPropertyChanging("DocTitle");
                // DocTitle is nullable free text with no length or content check in this setter.
                _DocTitle = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DocTitle");
            }
        }
        private global::System.String _DocTitle;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DocType
        {
            get
            {
                return _DocType;
            }
            set
            {
                ReportPropertyChanging("DocType");
                // DocType is stored as free text, and nothing in this class checks it against a
                // fixed set of values.
                _DocType = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DocType");
            }
        }
        private global::System.String _DocType;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DocDate
        {
            get
            {
                return _DocDate;
            }
            set
            {
                ReportPropertyChanging("DocDate");
                // A DateTime? passes through SetValidValue unchanged, so no Kind conversion or
                // range check happens here, and null clears the date.
                _DocDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DocDate");
            }
        }
        private Nullable<global::System.DateTime> _DocDate;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DateEntered
        {
            get
            {
                return _DateEntered;
            }
            set
            {
                ReportPropertyChanging("DateEntered");
                // DateEntered is separate from DocDate and CreatedDate, and nothing in this class
                // fills it, so it stays null until code sets it.
                _DateEntered = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DateEntered");
            }
        }
        private Nullable<global::System.DateTime> _DateEntered;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DocDesc
        {
            get
            {
                return _DocDesc;
            }
            set
            {
                ReportPropertyChanging("DocDesc");
                // DocDesc is nullable text, stored exactly as assigned.
                _DocDesc = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DocDesc");
            }
        }
        private global::System.String _DocDesc;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DocSettings
        {
            get
            {
                return _DocSettings;
            }
            set
            {
                ReportPropertyChanging("DocSettings");
                // The class stores DocSettings as one string and never parses it.
                _DocSettings = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DocSettings");
            }
        }
        private global::System.String _DocSettings;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FileName
        {
            get
            {
                return _FileName;
            }
            set
            {
                ReportPropertyChanging("FileName");
                // DocumentCore builds archive lookups and thumbnail names from this value, so
                // changing it makes later reads use another archive. This setter does not clear
                // DocumentCore's cached file list.
                _FileName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FileName");
            }
        }
        private global::System.String _FileName;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> Archived
        {
            get
            {
                return _Archived;
            }
            set
            {
                ReportPropertyChanging("Archived");
                // Archived is a nullable flag, so readers must handle null apart from false, and
                // the factory leaves it null.
                _Archived = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Archived");
            }
        }
        private Nullable<global::System.Boolean> _Archived;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                ReportPropertyChanging("CreatedDate");
                // The created, updated and deleted stamps are plain columns. No setter fills one
                // from another or from the clock, so calling code sets each one explicitly.
                _CreatedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedDate");
            }
        }
        private Nullable<global::System.DateTime> _CreatedDate;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DeletedDate
        {
            get
            {
                return _DeletedDate;
            }
            set
            {
                ReportPropertyChanging("DeletedDate");
                // Setting DeletedDate only changes the column. The entity stays in its context,
                // and the row remains unless it is deleted through the context.
                _DeletedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DeletedDate");
            }
        }
        private Nullable<global::System.DateTime> _DeletedDate;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UpdatedDate
        {
            get
            {
                return _UpdatedDate;
            }
            set
            {
                ReportPropertyChanging("UpdatedDate");
                // UpdatedDate is not refreshed when other properties change, so it holds whatever
                // calling code last assigned.
                _UpdatedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedDate");
            }
        }
        private Nullable<global::System.DateTime> _UpdatedDate;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Tags
        {
            get
            {
                return _Tags;
            }
            set
            {
                ReportPropertyChanging("Tags");
                // Tags is stored as one string, and this class neither splits nor normalises it.
                _Tags = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Tags");
            }
        }
        private global::System.String _Tags;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> PatientGUID
        {
            get
            {
                return _PatientGUID;
            }
            set
            {
                ReportPropertyChanging("PatientGUID");
                // PatientGUID is a scalar id only; this class has no navigation property for it.
                _PatientGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PatientGUID");
            }
        }
        private Nullable<global::System.Guid> _PatientGUID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> DoctorGUID
        {
            get
            {
                return _DoctorGUID;
            }
            set
            {
                ReportPropertyChanging("DoctorGUID");
                // DoctorGUID is a scalar id and is separate from the DoctorName text above.
                _DoctorGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DoctorGUID");
            }
        }
        private Nullable<global::System.Guid> _DoctorGUID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> RefDoctorGUID
        {
            get
            {
                return _RefDoctorGUID;
            }
            set
            {
                ReportPropertyChanging("RefDoctorGUID");
                // RefDoctorGUID is a scalar id and is separate from the RefDoctorName text above.
                _RefDoctorGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RefDoctorGUID");
            }
        }
        private Nullable<global::System.Guid> _RefDoctorGUID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid FILESGUID
        {
            get
            {
                return _FILESGUID;
            }
            set
            {
                // Only the key setter compares first, so reassigning the same key raises no
                // notifications. The factory's object initializer also goes through this setter.
                if (_FILESGUID != value)
                {
                    ReportPropertyChanging("FILESGUID");
                    _FILESGUID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("FILESGUID");
                }
            }
        }
        private global::System.Guid _FILESGUID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> CreatedGUID
        {
            get
            {
                return _CreatedGUID;
            }
            set
            {
                ReportPropertyChanging("CreatedGUID");
                // CreatedGUID is nullable, and the factory never sets it, so it starts null.
                _CreatedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedGUID");
            }
        }
        private Nullable<global::System.Guid> _CreatedGUID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> UpdatedGUID
        {
            get
            {
                return _UpdatedGUID;
            }
            set
            {
                ReportPropertyChanging("UpdatedGUID");
                // UpdatedGUID, like UpdatedDate, is not stamped automatically when other columns
                // change.
                _UpdatedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedGUID");
            }
        }
        private Nullable<global::System.Guid> _UpdatedGUID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> DeletedGUID
        {
            get
            {
                return _DeletedGUID;
            }
            set
            {
                ReportPropertyChanging("DeletedGUID");
                // DeletedGUID and DeletedDate are independent, so setting one leaves the other as
                // it was.
                _DeletedGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DeletedGUID");
            }
        }
        private Nullable<global::System.Guid> _DeletedGUID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String TemplateType
        {
            get
            {
                return _TemplateType;
            }
            set
            {
                ReportPropertyChanging("TemplateType");
                // TemplateType is free text like DocType and is passed through as a nullable
                // string.
                _TemplateType = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TemplateType");
            }
        }
        private global::System.String _TemplateType;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> RequestGuid
        {
            get
            {
                return _RequestGuid;
            }
            set
            {
                ReportPropertyChanging("RequestGuid");
                // RequestGuid is a nullable id that stays null unless assigned, because the
                // factory does not set it.
                _RequestGuid = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RequestGuid");
            }
        }
        private Nullable<global::System.Guid> _RequestGuid;

        /// <summary>
        /// Declared IsNullable=false and typed bool, so it always has a value. A new instance reads
        /// false unless the factory argument or a later assignment sets it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean MedinetLetter
        {
            get
            {
                return _MedinetLetter;
            }
            set
            {
                ReportPropertyChanging("MedinetLetter");
                _MedinetLetter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MedinetLetter");
            }
        }
        private global::System.Boolean _MedinetLetter;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> CopyToGUID
        {
            get
            {
                return _CopyToGUID;
            }
            set
            {
                ReportPropertyChanging("CopyToGUID");
                // CopyToGUID and CopyToName are set independently, and neither setter updates the
                // other.
                _CopyToGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CopyToGUID");
            }
        }
        private Nullable<global::System.Guid> _CopyToGUID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CopyToName
        {
            get
            {
                return _CopyToName;
            }
            set
            {
                ReportPropertyChanging("CopyToName");
                // CopyToName accepts null like the other name strings, and an empty string is
                // stored as given.
                _CopyToName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CopyToName");
            }
        }
        private global::System.String _CopyToName;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> PrintedDate
        {
            get
            {
                return _PrintedDate;
            }
            set
            {
                ReportPropertyChanging("PrintedDate");
                // Like the other dates, PrintedDate is never stamped here and stays null until
                // code assigns it.
                _PrintedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PrintedDate");
            }
        }
        private Nullable<global::System.DateTime> _PrintedDate;
    }
}
