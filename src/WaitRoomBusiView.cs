/*
 * Defines WaitRoomBusiView, an Entity Framework EntityObject mapped to the PracCoreModel type of
 * that name. It is keyed by the integer Service and otherwise made of nullable appointment,
 * consultation, money, patient, doctor and scheduling columns. Every mapped setter runs one
 * sequence: a partial Changing hook, ReportPropertyChanging, StructuralObject.SetValidValue,
 * ReportPropertyChanged and a partial Changed hook, so an attached ObjectContext is told of each
 * write in order. Only the Service setter skips writes of an unchanged value. The companion
 * partial class reads TimeArrived and PatientNum to derive Wait, DOB, Age and Concession, and
 * CreateWaitRoomBusiView sets only the key.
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
    [EdmEntityTypeAttribute(NamespaceName="PracCoreModel", Name="WaitRoomBusiView")]
    public partial class WaitRoomBusiView : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new WaitRoomBusiView object.
        /// </summary>
        /// <param name="service">Initial value of the Service property.</param>
        public static WaitRoomBusiView CreateWaitRoomBusiView(global::System.Int32 service)
        {
            // Only Service is a parameter because it is the sole non-nullable column; every other
            // property starts at null. Because the key setter compares first, calling this with 0
            // leaves _Service at its default 0 without running ServiceChanging or any change
            // report.
            WaitRoomBusiView waitroombusiview = new WaitRoomBusiView();
            waitroombusiview.Service = service;
            return waitroombusiview;
        }

        #endregion 

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Service
        {
            // Getters return their backing fields directly, with no lookup and no change report,
            // so reads never touch the tracker.
            get
            {
                return this._Service;
            }
            set
            {
                // An equal value returns at once with no hooks and no reports, so re-assigning the
                // key to the number it already holds does nothing at all.
                if (this._Service != value)
                {
                    this.ServiceChanging(value);
                    this.ReportPropertyChanging("Service");
                    // Int32 is passed through unchanged, with no range check; zero and negative
                    // keys are stored like any other number.
                    this._Service = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Service");
                    this.ServiceChanged();
                }
            }
        }
        /// <summary>
        /// Holds the key. Its default of 0 is what the setter's guard compares against on a freshly
        /// created object.
        /// </summary>
        private global::System.Int32 _Service;
        /// <summary>
        /// The Changing hook receives the proposed value and the Changed hook takes none. A partial
        /// method with no body anywhere in the class is dropped together with its calls.
        /// </summary>
        partial void ServiceChanging(global::System.Int32 value);
        partial void ServiceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Flag
        {
            get
            {
                return this._Flag;
            }
            set
            {
                // From here on each setter writes unconditionally, so assigning Flag the value it
                // already has still runs both hooks and both change reports.
                this.FlagChanging(value);
                this.ReportPropertyChanging("Flag");
                // Null is valid here because the mapping declares IsNullable=true, and
                // SetValidValue passes it through.
                this._Flag = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Flag");
                this.FlagChanged();
            }
        }
        private Nullable<global::System.Int32> _Flag;
        partial void FlagChanging(Nullable<global::System.Int32> value);
        partial void FlagChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ApptTime
        {
            get
            {
                return this._ApptTime;
            }
            set
            {
                // The hook runs before ReportPropertyChanging, so an ApptTimeChanging body that
                // throws leaves the field and the tracker's view of ApptTime unchanged.
                this.ApptTimeChanging(value);
                this.ReportPropertyChanging("ApptTime");
                this._ApptTime = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ApptTime");
                this.ApptTimeChanged();
            }
        }
        /// <summary>
        /// No link to ConsultStart or TimeArrived is enforced; any of these times may be null
        /// independently.
        /// </summary>
        private Nullable<global::System.DateTime> _ApptTime;
        partial void ApptTimeChanging(Nullable<global::System.DateTime> value);
        partial void ApptTimeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ConsultStart
        {
            get
            {
                return this._ConsultStart;
            }
            set
            {
                // ConsultStart and ConsultEnd are separate columns. Nothing here keeps ConsultEnd
                // after ConsultStart or requires one when the other is set.
                this.ConsultStartChanging(value);
                this.ReportPropertyChanging("ConsultStart");
                this._ConsultStart = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ConsultStart");
                this.ConsultStartChanged();
            }
        }
        private Nullable<global::System.DateTime> _ConsultStart;
        partial void ConsultStartChanging(Nullable<global::System.DateTime> value);
        partial void ConsultStartChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ConsultEnd
        {
            get
            {
                return this._ConsultEnd;
            }
            set
            {
                // An attached object's tracker finds the property by the string passed to the
                // change reports, so each literal must match its property name if the property is
                // renamed.
                this.ConsultEndChanging(value);
                this.ReportPropertyChanging("ConsultEnd");
                this._ConsultEnd = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ConsultEnd");
                this.ConsultEndChanged();
            }
        }
        private Nullable<global::System.DateTime> _ConsultEnd;
        partial void ConsultEndChanging(Nullable<global::System.DateTime> value);
        partial void ConsultEndChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> OwedTotal
        {
            get
            {
                return this._OwedTotal;
            }
            set
            {
                // Decimal values, negative ones included, are stored as given, with no rounding or
                // scale applied by this setter.
                this.OwedTotalChanging(value);
                this.ReportPropertyChanging("OwedTotal");
                this._OwedTotal = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OwedTotal");
                this.OwedTotalChanged();
            }
        }
        private Nullable<global::System.Decimal> _OwedTotal;
        partial void OwedTotalChanging(Nullable<global::System.Decimal> value);
        partial void OwedTotalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> PrevousConsultDate
        {
            get
            {
                return this._PrevousConsultDate;
            }
            set
            {
                // The hook names PrevousConsultDateChanging and PrevousConsultDateChanged and the
                // reported string all follow the property name exactly. Renaming the property
                // means changing all three together.
                this.PrevousConsultDateChanging(value);
                this.ReportPropertyChanging("PrevousConsultDate");
                this._PrevousConsultDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PrevousConsultDate");
                this.PrevousConsultDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _PrevousConsultDate;
        partial void PrevousConsultDateChanging(Nullable<global::System.DateTime> value);
        partial void PrevousConsultDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Reason
        {
            get
            {
                return this._Reason;
            }
            set
            {
                this.ReasonChanging(value);
                this.ReportPropertyChanging("Reason");
                // For strings the second argument is the nullability flag. It is true here, so
                // null is accepted and stored, unlike Usage.Application, where false makes null
                // throw.
                this._Reason = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Reason");
                this.ReasonChanged();
            }
        }
        private global::System.String _Reason;
        partial void ReasonChanging(global::System.String value);
        partial void ReasonChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Surname
        {
            get
            {
                return this._Surname;
            }
            set
            {
                this.SurnameChanging(value);
                this.ReportPropertyChanging("Surname");
                // Empty and whitespace strings are stored unchanged, because SetValidValue checks
                // only for null, and with true it lets null through as well.
                this._Surname = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Surname");
                this.SurnameChanged();
            }
        }
        private global::System.String _Surname;
        partial void SurnameChanging(global::System.String value);
        partial void SurnameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Firstname
        {
            get
            {
                return this._Firstname;
            }
            set
            {
                this.FirstnameChanging(value);
                this.ReportPropertyChanging("Firstname");
                // Firstname and First_name are separate mapped columns with separate fields and
                // hooks, so writing one never updates the other.
                this._Firstname = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Firstname");
                this.FirstnameChanged();
            }
        }
        private global::System.String _Firstname;
        partial void FirstnameChanging(global::System.String value);
        partial void FirstnameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Warning
        {
            get
            {
                return this._Warning;
            }
            set
            {
                this.WarningChanging(value);
                this.ReportPropertyChanging("Warning");
                // Stored as given, null included, with no trimming or length check in this setter.
                this._Warning = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Warning");
                this.WarningChanged();
            }
        }
        private global::System.String _Warning;
        partial void WarningChanging(global::System.String value);
        partial void WarningChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FileNum
        {
            get
            {
                return this._FileNum;
            }
            set
            {
                this.FileNumChanging(value);
                this.ReportPropertyChanging("FileNum");
                // FileNum is a string column, so the value is kept as text exactly as assigned,
                // leading zeros included.
                this._FileNum = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FileNum");
                this.FileNumChanged();
            }
        }
        private global::System.String _FileNum;
        partial void FileNumChanging(global::System.String value);
        partial void FileNumChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MinorFileNum
        {
            get
            {
                return this._MinorFileNum;
            }
            set
            {
                this.MinorFileNumChanging(value);
                this.ReportPropertyChanging("MinorFileNum");
                // Independent of FileNum: both may be null, and nothing here requires MinorFileNum
                // to be set only when FileNum is.
                this._MinorFileNum = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MinorFileNum");
                this.MinorFileNumChanged();
            }
        }
        private global::System.String _MinorFileNum;
        partial void MinorFileNumChanging(global::System.String value);
        partial void MinorFileNumChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> VisitNum
        {
            get
            {
                return this._VisitNum;
            }
            set
            {
                this.VisitNumChanging(value);
                this.ReportPropertyChanging("VisitNum");
                // Nullable integer stored as given; null and any Int32 value, negative included,
                // are accepted.
                this._VisitNum = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VisitNum");
                this.VisitNumChanged();
            }
        }
        private Nullable<global::System.Int32> _VisitNum;
        partial void VisitNumChanging(Nullable<global::System.Int32> value);
        partial void VisitNumChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> PatientNum
        {
            get
            {
                return this._PatientNum;
            }
            set
            {
                // PatientNum drives the companion partial class. When the GlobalInfo flags are not
                // both set, DOB, Age and Concession call GetPatientByOldId with this value on
                // every read, and they return null, an empty string or "No" while it is null. No
                // refresh step is needed after setting it, since those values are computed when
                // read.
                this.PatientNumChanging(value);
                this.ReportPropertyChanging("PatientNum");
                this._PatientNum = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PatientNum");
                this.PatientNumChanged();
            }
        }
        /// <summary>
        /// Holds the number the companion class's patient lookups read through PatientNum.
        /// </summary>
        private Nullable<global::System.Int32> _PatientNum;
        partial void PatientNumChanging(Nullable<global::System.Int32> value);
        partial void PatientNumChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Doctor
        {
            get
            {
                return this._Doctor;
            }
            set
            {
                this.DoctorChanging(value);
                this.ReportPropertyChanging("Doctor");
                // Doctor is a nullable integer column. The unmapped DoctorName in the companion
                // partial class is a plain auto-property that nothing here keeps in step with it.
                this._Doctor = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Doctor");
                this.DoctorChanged();
            }
        }
        private Nullable<global::System.Int32> _Doctor;
        partial void DoctorChanging(Nullable<global::System.Int32> value);
        partial void DoctorChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ScheduleNum
        {
            get
            {
                return this._ScheduleNum;
            }
            set
            {
                this.ScheduleNumChanging(value);
                this.ReportPropertyChanging("ScheduleNum");
                // ScheduleNum holds a string rather than a number and is checked only for null,
                // which is allowed.
                this._ScheduleNum = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ScheduleNum");
                this.ScheduleNumChanged();
            }
        }
        private global::System.String _ScheduleNum;
        partial void ScheduleNumChanging(global::System.String value);
        partial void ScheduleNumChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> TimeArrived
        {
            get
            {
                return this._TimeArrived;
            }
            set
            {
                // TimeArrived feeds the computed Wait in the companion partial class, which reads
                // it fresh each time, so Wait reflects a new value with no further step.
                this.TimeArrivedChanging(value);
                this.ReportPropertyChanging("TimeArrived");
                this._TimeArrived = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TimeArrived");
                this.TimeArrivedChanged();
            }
        }
        private Nullable<global::System.DateTime> _TimeArrived;
        partial void TimeArrivedChanging(Nullable<global::System.DateTime> value);
        partial void TimeArrivedChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> Owed
        {
            get
            {
                return this._Owed;
            }
            set
            {
                // Owed and OwedTotal are independent nullable decimals, and neither setter reads
                // or adjusts the other.
                this.OwedChanging(value);
                this.ReportPropertyChanging("Owed");
                this._Owed = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Owed");
                this.OwedChanged();
            }
        }
        private Nullable<global::System.Decimal> _Owed;
        partial void OwedChanging(Nullable<global::System.Decimal> value);
        partial void OwedChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String First_name
        {
            get
            {
                return this._First_name;
            }
            set
            {
                // Stored like the other nullable string columns: null is accepted and any other
                // value is kept unchanged.
                this.First_nameChanging(value);
                this.ReportPropertyChanging("First_name");
                this._First_name = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("First_name");
                this.First_nameChanged();
            }
        }
        private global::System.String _First_name;
        partial void First_nameChanging(global::System.String value);
        partial void First_nameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String WRUser
        {
            get
            {
                return this._WRUser;
            }
            set
            {
                // Change reports for WRUser pass the exact string "WRUser", and its casing must
                // match the property for an attached tracker to find it.
                this.WRUserChanging(value);
                this.ReportPropertyChanging("WRUser");
                this._WRUser = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("WRUser");
                this.WRUserChanged();
            }
        }
        private global::System.String _WRUser;
        partial void WRUserChanging(global::System.String value);
        partial void WRUserChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ApptTable
        {
            get
            {
                return this._ApptTable;
            }
            set
            {
                // The hooks receive the proposed value before the field changes, so a Changing
                // body can still read the old value through the getter.
                this.ApptTableChanging(value);
                this.ReportPropertyChanging("ApptTable");
                this._ApptTable = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ApptTable");
                this.ApptTableChanged();
            }
        }
        private global::System.String _ApptTable;
        partial void ApptTableChanging(global::System.String value);
        partial void ApptTableChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Byte[] upsize_ts
        {
            get
            {
                // Unlike the other getters, this one returns the field through
                // StructuralObject.GetValidValue rather than directly, the byte-array counterpart
                // to SetValidValue in the setter.
                return StructuralObject.GetValidValue(this._upsize_ts);
            }
            set
            {
                this.upsize_tsChanging(value);
                this.ReportPropertyChanging("upsize_ts");
                // A byte array is a reference type, so true is passed to allow null, in the same
                // way as for the nullable strings.
                this._upsize_ts = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("upsize_ts");
                this.upsize_tsChanged();
            }
        }
        private global::System.Byte[] _upsize_ts;
        partial void upsize_tsChanging(global::System.Byte[] value);
        partial void upsize_tsChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PatientType
        {
            get
            {
                return this._PatientType;
            }
            set
            {
                // Stored as plain text with null allowed; nothing in this class limits it to a
                // fixed set of values.
                this.PatientTypeChanging(value);
                this.ReportPropertyChanging("PatientType");
                this._PatientType = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PatientType");
                this.PatientTypeChanged();
            }
        }
        private global::System.String _PatientType;
        partial void PatientTypeChanging(global::System.String value);
        partial void PatientTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Business
        {
            get
            {
                return this._Business;
            }
            set
            {
                // Nullable integer column. The unmapped BusinessName in the companion partial
                // class is a separate auto-property that nothing here updates.
                this.BusinessChanging(value);
                this.ReportPropertyChanging("Business");
                this._Business = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Business");
                this.BusinessChanged();
            }
        }
        private Nullable<global::System.Int32> _Business;
        partial void BusinessChanging(Nullable<global::System.Int32> value);
        partial void BusinessChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SortOrder
        {
            get
            {
                return this._SortOrder;
            }
            set
            {
                // Null is stored as given and this class does no sorting itself, so any code
                // ordering by SortOrder must decide where nulls go.
                this.SortOrderChanging(value);
                this.ReportPropertyChanging("SortOrder");
                this._SortOrder = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SortOrder");
                this.SortOrderChanged();
            }
        }
        private Nullable<global::System.Int32> _SortOrder;
        partial void SortOrderChanging(Nullable<global::System.Int32> value);
        partial void SortOrderChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> MedicalRemoved
        {
            get
            {
                return this._MedicalRemoved;
            }
            set
            {
                // Three-state flag: true, false or null, each stored as given through the same
                // hook and report sequence as the other columns.
                this.MedicalRemovedChanging(value);
                this.ReportPropertyChanging("MedicalRemoved");
                this._MedicalRemoved = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MedicalRemoved");
                this.MedicalRemovedChanged();
            }
        }
        private Nullable<global::System.Boolean> _MedicalRemoved;
        /// <summary>
        /// MedicalRemovedChanging receives the proposed Nullable&lt;bool&gt;, so a hook body can
        /// tell a change to null apart from a change to false.
        /// </summary>
        partial void MedicalRemovedChanging(Nullable<global::System.Boolean> value);
        partial void MedicalRemovedChanged();

        #endregion

    
    }
}
