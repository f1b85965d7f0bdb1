/*
 * Defines a change-tracked visit row with arrival, consult, billing and patient fields, plus three
 * complex result types: GetItemPricesResult, ImmunisationGuidResult and UsageReport.
 * WaitRoomBusiViewCore is split across two partial declarations. One holds the mapped scalar
 * properties and a factory method; the other adds two computed display properties, Wait and
 * PatientName, which read those scalars. Every mapped setter first calls ReportPropertyChanging,
 * then assigns the backing field through StructuralObject.SetValidValue, then calls
 * ReportPropertyChanged, and the Entity Framework change tracker relies on that order to see old
 * and new values. The complex types follow the same setter pattern under ComplexObject and expose
 * static Create methods that fill only their non-nullable members.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

[assembly: EdmSchemaAttribute()]
namespace Talmevik.Core.Dal {
    public partial class WaitRoomBusiViewCore {
        /// <summary>
        /// Computed on every read from the current local clock, so the text keeps changing while
        /// the object stays in memory. It has no backing field, no mapping attribute and no
        /// DataMember, so a data-contract copy does not carry it. Nothing raises PropertyChanged
        /// for it, so a bound view shows a new value only when it reads the property again.
        /// </summary>
        public string Wait {
            get {
                // DateTime.Now is local time, so the span only means elapsed waiting time if
                // TimeArrived was recorded on the same local clock.
                TimeSpan w = DateTime.Now - TimeArrived;
                // Hours and Minutes are the span's components, each padded to two digits by the
                // "00" format. For example, an arrival at 09:15 read at 10:42 gives a span of 1:27
                // and the text "01h27". Seconds are dropped, not rounded, so a span of 4 minutes
                // 59 seconds shows "00h04".
                return string.Format("{0}h{1}", w.Hours.ToString("00"), w.Minutes.ToString("00"));
            }
        }
        /// <summary>
        /// Also computed and unmapped. It can be read on loaded objects, but it cannot appear
        /// inside a LINQ to Entities query, because the store has no column behind it.
        /// </summary>
        public string PatientName {
            get {
                // Null parts are replaced with empty strings before formatting, and Trim strips
                // only the outer whitespace. So SurName "Smith" with FirstName "Ann" gives "Smith,
                // Ann". A null FirstName gives "Smith,", because the trailing space is trimmed
                // while the comma stays.
                return string.Format("{0}, {1}", SurName ?? string.Empty, FirstName ?? string.Empty).Trim();
            }
        }
    }
}
namespace Talmevik.Core.Dal {
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="PracCoreModel", Name="WaitRoomBusiViewCore")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class WaitRoomBusiViewCore : EntityObject {
        #region Factory Method
    
        /// <summary>
        /// Create a new WaitRoomBusiViewCore object.
        /// </summary>
        /// <param name="timeArrived">Initial value of the TimeArrived property.</param>
        /// <param name="visitGUID">Initial value of the VisitGUID property.</param>
        /// <param name="patientGUID">Initial value of the PatientGUID property.</param>
        /// <param name="createdDate">Initial value of the CreatedDate property.</param>
        public static WaitRoomBusiViewCore CreateWaitRoomBusiViewCore(global::System.DateTime timeArrived, global::System.Guid visitGUID, global::System.Guid patientGUID, global::System.DateTime createdDate) {
            // Builds an unattached instance and sets only the four non-nullable scalars; every
            // nullable property stays null until assigned. Each assignment runs through the
            // tracking setters below, so change notifications fire even on this fresh object.
            WaitRoomBusiViewCore waitRoomBusiViewCore = new WaitRoomBusiViewCore();
            waitRoomBusiViewCore.TimeArrived = timeArrived;
            waitRoomBusiViewCore.VisitGUID = visitGUID;
            waitRoomBusiViewCore.PatientGUID = patientGUID;
            waitRoomBusiViewCore.CreatedDate = createdDate;
            return waitRoomBusiViewCore;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime TimeArrived {
            // A plain read of the backing field. Wait depends on this value being set, because
            // until it is assigned it holds the DateTime default.
            get {
                return _TimeArrived;
            }
            set {
                // Changing is reported before the field write so that, for an attached entity, the
                // tracker can capture the original value. Reporting after the write would leave it
                // seeing only the new value.
                this.ReportPropertyChanging("TimeArrived");
                // For a DateTime argument SetValidValue returns the value unchanged. It is the
                // same call the string setters use with a nullability flag, where it does reject
                // input.
                _TimeArrived = StructuralObject.SetValidValue(value);
                // Reported after the write so that PropertyChanged listeners and the tracker read
                // the new value.
                this.ReportPropertyChanged("TimeArrived");
            }
        }
        /// <summary>
        /// Backing field shared by the TimeArrived property and the computed Wait text.
        /// </summary>
        private global::System.DateTime _TimeArrived;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> TimeLeft {
            // Nullable, so null is a valid stored state distinct from any time value.
            get {
                return _TimeLeft;
            }
            set {
                this.ReportPropertyChanging("TimeLeft");
                // A null passes through unchanged here, matching IsNullable=true on the attribute.
                _TimeLeft = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TimeLeft");
            }
        }
        private Nullable<global::System.DateTime> _TimeLeft;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid VisitGUID {
            // Reads the entity key value, the one member marked EntityKeyProperty=true in this
            // class.
            get {
                return _VisitGUID;
            }
            set {
                // This is the only setter here that compares before reporting, and it is the only
                // key property. Assigning the same key again is a no-op with no notifications. A
                // different value on an entity attached to a context is treated by Entity
                // Framework as a key change, which it does not permit.
                if (_VisitGUID != value) {
                    this.ReportPropertyChanging("VisitGUID");
                    // Reached only when the value differs, so the changing and changed reports
                    // always describe a real change of key.
                    _VisitGUID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("VisitGUID");
                }
            }
        }
        /// <summary>
        /// Backing field for the key; the factory method sets it before any other code can read it.
        /// </summary>
        private global::System.Guid _VisitGUID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> ConsultStart {
            // The setter does not compare ConsultStart with TimeArrived or ConsultEnd; any
            // ordering among these times is left to callers.
            get {
                return _ConsultStart;
            }
            set {
                this.ReportPropertyChanging("ConsultStart");
                // Accepts null, which leaves the consult start unset.
                _ConsultStart = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ConsultStart");
            }
        }
        private Nullable<global::System.DateTime> _ConsultStart;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> ConsultEnd {
            // Stored independently of ConsultStart; nothing here derives a duration from the two
            // values.
            get {
                return _ConsultEnd;
            }
            set {
                this.ReportPropertyChanging("ConsultEnd");
                // Null passes through, matching the nullable column.
                _ConsultEnd = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ConsultEnd");
            }
        }
        private Nullable<global::System.DateTime> _ConsultEnd;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Note {
            // Free text, nullable per its attribute.
            get {
                return _Note;
            }
            set {
                this.ReportPropertyChanging("Note");
                // SetValidValue with true accepts null for this nullable string. With false, as on
                // GetItemPricesResult.ItemCode, a null would raise a ConstraintException before
                // the field changes.
                _Note = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Note");
            }
        }
        private global::System.String _Note;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> Flag {
            // A nullable integer, stored with no range check in the setter.
            get {
                return _Flag;
            }
            set {
                this.ReportPropertyChanging("Flag");
                // Any Int32 value, or null, is accepted unchanged.
                _Flag = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Flag");
            }
        }
        private Nullable<global::System.Int32> _Flag;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> ApptTime {
            // Nullable, so a row can exist with no appointment time at all.
            get {
                return _ApptTime;
            }
            set {
                this.ReportPropertyChanging("ApptTime");
                _ApptTime = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ApptTime");
            }
        }
        private Nullable<global::System.DateTime> _ApptTime;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> OwedTotal {
            // Nullable decimal; the setter stores it without comparing it to Owed.
            get {
                return _OwedTotal;
            }
            set {
                this.ReportPropertyChanging("OwedTotal");
                // The Decimal type keeps money values exact, and null means no amount is recorded.
                _OwedTotal = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OwedTotal");
            }
        }
        private Nullable<global::System.Decimal> _OwedTotal;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> PrevousConsultDate {
            // The member name is spelled as it stands, and the string passed to the report calls
            // must match it exactly, because the tracker looks members up by that name.
            get {
                return _PrevousConsultDate;
            }
            set {
                this.ReportPropertyChanging("PrevousConsultDate");
                // Null is accepted and clears the stored date.
                _PrevousConsultDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PrevousConsultDate");
            }
        }
        private Nullable<global::System.DateTime> _PrevousConsultDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Reason {
            // Nullable string; SetValidValue is called with true, so null is kept as null rather
            // than turned into an empty string.
            get {
                return _Reason;
            }
            set {
                this.ReportPropertyChanging("Reason");
                // Null passes through the nullable string check unchanged.
                _Reason = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Reason");
            }
        }
        private global::System.String _Reason;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Warning {
            // Nullable text, stored as given.
            get {
                return _Warning;
            }
            set {
                this.ReportPropertyChanging("Warning");
                // Same nullable string path as Reason: null is allowed and the value is not
                // trimmed or altered.
                _Warning = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Warning");
            }
        }
        private global::System.String _Warning;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> Owed {
            // Separate from OwedTotal; neither setter updates the other.
            get {
                return _Owed;
            }
            set {
                this.ReportPropertyChanging("Owed");
                // Null passes through, matching IsNullable=true.
                _Owed = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Owed");
            }
        }
        private Nullable<global::System.Decimal> _Owed;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PatientType {
            // Nullable string, not an enumeration, so the setter accepts any text.
            get {
                return _PatientType;
            }
            set {
                this.ReportPropertyChanging("PatientType");
                // Null is accepted through the true flag.
                _PatientType = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PatientType");
            }
        }
        private global::System.String _PatientType;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> AppointmentGUID {
            // Nullable, so a visit row can exist without any appointment link.
            get {
                return _AppointmentGUID;
            }
            set {
                this.ReportPropertyChanging("AppointmentGUID");
                // Null clears the link; a Guid value is stored as given.
                _AppointmentGUID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AppointmentGUID");
            }
        }
        private Nullable<global::System.Guid> _AppointmentGUID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid PatientGUID {
            // Non-nullable and set by the factory, but not part of the entity key.
            get {
                return _PatientGUID;
            }
            set {
                // Unlike VisitGUID, this setter does not compare values. Reassigning the same
                // PatientGUID still raises both change notifications.
                this.ReportPropertyChanging("PatientGUID");
                _PatientGUID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PatientGUID");
            }
        }
        private global::System.Guid _PatientGUID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> CreatedGUID {
            // Nullable audit identifier, set only when a caller assigns it.
            get {
                return _CreatedGUID;
            }
            set {
                this.ReportPropertyChanging("CreatedGUID");
                // Null passes through unchanged.
                _CreatedGUID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreatedGUID");
            }
        }
        private Nullable<global::System.Guid> _CreatedGUID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> UpdatedGUID {
            // Nullable audit identifier; the setter does not tie it to UpdatedDate.
            get {
                return _UpdatedGUID;
            }
            set {
                this.ReportPropertyChanging("UpdatedGUID");
                // Null passes through unchanged.
                _UpdatedGUID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UpdatedGUID");
            }
        }
        private Nullable<global::System.Guid> _UpdatedGUID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> DeletedGUID {
            // Nullable; the setter stores it without touching DeletedDate.
            get {
                return _DeletedGUID;
            }
            set {
                this.ReportPropertyChanging("DeletedGUID");
                // Null passes through unchanged.
                _DeletedGUID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DeletedGUID");
            }
        }
        private Nullable<global::System.Guid> _DeletedGUID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime CreatedDate {
            // Non-nullable and set by the factory. Unlike UpdatedDate and DeletedDate, it always
            // holds a DateTime value.
            get {
                return _CreatedDate;
            }
            set {
                this.ReportPropertyChanging("CreatedDate");
                // Stored as given; nothing here compares it with the current time.
                _CreatedDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreatedDate");
            }
        }
        private global::System.DateTime _CreatedDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UpdatedDate {
            // Nullable; null means the row has no recorded update time.
            get {
                return _UpdatedDate;
            }
            set {
                this.ReportPropertyChanging("UpdatedDate");
                // Null passes through unchanged.
                _UpdatedDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UpdatedDate");
            }
        }
        private Nullable<global::System.DateTime> _UpdatedDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> DeletedDate {
            // Nullable; the setter does not require DeletedGUID to be set alongside it.
            get {
                return _DeletedDate;
            }
            set {
                this.ReportPropertyChanging("DeletedDate");
                // Null passes through unchanged.
                _DeletedDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DeletedDate");
            }
        }
        private Nullable<global::System.DateTime> _DeletedDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SurName {
            // Read by PatientName, which places it before the comma.
            get {
                return _SurName;
            }
            set {
                this.ReportPropertyChanging("SurName");
                // When this changes, only a SurName notification is raised. PatientName gets no
                // PropertyChanged of its own, so a view bound to it must read it again.
                _SurName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SurName");
            }
        }
        private global::System.String _SurName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FirstName {
            // Read by PatientName as the part after the comma.
            get {
                return _FirstName;
            }
            set {
                this.ReportPropertyChanging("FirstName");
                // Null is stored as null; PatientName later replaces it with an empty string.
                _FirstName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FirstName");
            }
        }
        private global::System.String _FirstName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Doctor {
            // Free text, stored separately from ProviderGUID; the setter keeps no link between
            // them.
            get {
                return _Doctor;
            }
            set {
                this.ReportPropertyChanging("Doctor");
                // Null passes through unchanged.
                _Doctor = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Doctor");
            }
        }
        private global::System.String _Doctor;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> ProviderGUID {
            // Nullable reference value, stored as given.
            get {
                return _ProviderGUID;
            }
            set {
                this.ReportPropertyChanging("ProviderGUID");
                // Null passes through unchanged.
                _ProviderGUID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ProviderGUID");
            }
        }
        private Nullable<global::System.Guid> _ProviderGUID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> BusinessAddressGUID {
            // Nullable Guid, stored as given with no lookup.
            get {
                return _BusinessAddressGUID;
            }
            set {
                this.ReportPropertyChanging("BusinessAddressGUID");
                // Null passes through unchanged.
                _BusinessAddressGUID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BusinessAddressGUID");
            }
        }
        private Nullable<global::System.Guid> _BusinessAddressGUID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> AccountTypeId {
            // Nullable integer, with no range check in the setter.
            get {
                return _AccountTypeId;
            }
            set {
                this.ReportPropertyChanging("AccountTypeId");
                // Any Int32 value, or null, is accepted unchanged.
                _AccountTypeId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AccountTypeId");
            }
        }
        private Nullable<global::System.Int32> _AccountTypeId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> Dob {
            // Nullable date; nothing here derives an age from it.
            get {
                return _Dob;
            }
            set {
                this.ReportPropertyChanging("Dob");
                // Stored as given with no range check, so a future date is accepted.
                _Dob = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Dob");
            }
        }
        private Nullable<global::System.DateTime> _Dob;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Gender {
            // Free text, not constrained to a fixed set of values by the setter.
            get {
                return _Gender;
            }
            set {
                this.ReportPropertyChanging("Gender");
                // Null passes through unchanged.
                _Gender = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Gender");
            }
        }
        private global::System.String _Gender;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FileNum {
            // A string, so leading zeros in a file number are kept as entered.
            get {
                return _FileNum;
            }
            set {
                this.ReportPropertyChanging("FileNum");
                // Null passes through unchanged.
                _FileNum = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FileNum");
            }
        }
        private global::System.String _FileNum;

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="PracCoreModel", Name="GetItemPricesResult")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class GetItemPricesResult : ComplexObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new GetItemPricesResult object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="itemCode">Initial value of the ItemCode property.</param>
        /// <param name="gST">Initial value of the GST property.</param>
        /// <param name="scheduleFee">Initial value of the ScheduleFee property.</param>
        /// <param name="fee">Initial value of the Fee property.</param>
        /// <param name="commonUse">Initial value of the CommonUse property.</param>
        public static GetItemPricesResult CreateGetItemPricesResult(global::System.Int64 id, global::System.String itemCode, global::System.Double gST, global::System.Decimal scheduleFee, global::System.Decimal fee, global::System.Boolean commonUse) {
            // Sets all six non-nullable members. A null itemCode throws at the ItemCode
            // assignment, because that setter validates with isNullable false, so the method never
            // returns a half-filled object for that input. The nullable descriptive fields stay
            // null.
            GetItemPricesResult getItemPricesResult = new GetItemPricesResult();
            getItemPricesResult.Id = id;
            getItemPricesResult.ItemCode = itemCode;
            getItemPricesResult.GST = gST;
            getItemPricesResult.ScheduleFee = scheduleFee;
            getItemPricesResult.Fee = fee;
            getItemPricesResult.CommonUse = commonUse;
            return getItemPricesResult;
        }
        #endregion
        #region Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 Id
        {
            get
            {
                // A plain read of the Int64 backing field.
                return _Id;
            }
            set
            {
                // On a ComplexObject, these reports reach the owning entity when the instance sits
                // in an entity's complex property. A standalone instance just raises its own
                // events.
                this.ReportPropertyChanging("Id");
                this._Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }
        private global::System.Int64 _Id;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ItemCode
        {
            get
            {
                return _ItemCode;
            }
            set
            {
                this.ReportPropertyChanging("ItemCode");
                // Passing false makes null invalid here: SetValidValue throws a
                // ConstraintException, and the field keeps its previous value.
                this._ItemCode = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ItemCode");
            }
        }
        private global::System.String _ItemCode;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AMAItemCode
        {
            get
            {
                return _AMAItemCode;
            }
            set
            {
                this.ReportPropertyChanging("AMAItemCode");
                // Nullable code, stored separately from ItemCode.
                this._AMAItemCode = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("AMAItemCode");
            }
        }
        private global::System.String _AMAItemCode;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double GST
        {
            get
            {
                // Held as a Double, unlike the Decimal fee fields, so any arithmetic mixing GST
                // with ScheduleFee or Fee needs an explicit conversion.
                return _GST;
            }
            set
            {
                this.ReportPropertyChanging("GST");
                // Stored as given; the setter does not restrict the value to a percentage range.
                this._GST = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("GST");
            }
        }
        private global::System.Double _GST;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                this.ReportPropertyChanging("Description");
                // Null is allowed for this descriptive text.
                this._Description = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal ScheduleFee
        {
            get
            {
                // Decimal keeps the amount exact; the class does not relate it to Fee.
                return _ScheduleFee;
            }
            set
            {
                this.ReportPropertyChanging("ScheduleFee");
                // Stored as given; negative values are not rejected by the setter.
                this._ScheduleFee = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ScheduleFee");
            }
        }
        private global::System.Decimal _ScheduleFee;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal Fee
        {
            get
            {
                // Independent of ScheduleFee; neither setter reads the other.
                return _Fee;
            }
            set
            {
                this.ReportPropertyChanging("Fee");
                this._Fee = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Fee");
            }
        }
        private global::System.Decimal _Fee;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MBADescription
        {
            get
            {
                return _MBADescription;
            }
            set
            {
                this.ReportPropertyChanging("MBADescription");
                // Nullable text, separate from Description.
                this._MBADescription = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MBADescription");
            }
        }
        private global::System.String _MBADescription;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Byte> Category
        {
            get
            {
                // A nullable byte, so the type itself limits stored values to 0 through 255.
                return _Category;
            }
            set
            {
                this.ReportPropertyChanging("Category");
                // Null, or any byte value, is accepted unchanged.
                this._Category = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Category");
            }
        }
        private Nullable<global::System.Byte> _Category;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Group
        {
            get
            {
                return _Group;
            }
            set
            {
                this.ReportPropertyChanging("Group");
                // Nullable string, stored as given.
                this._Group = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Group");
            }
        }
        private global::System.String _Group;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Byte> SubGroup
        {
            get
            {
                // A nullable byte like Category, limited by its type to 0 through 255.
                return _SubGroup;
            }
            set
            {
                this.ReportPropertyChanging("SubGroup");
                // Null, or any byte value, is accepted unchanged.
                this._SubGroup = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SubGroup");
            }
        }
        private Nullable<global::System.Byte> _SubGroup;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean CommonUse
        {
            get
            {
                // Non-nullable bool, so it reads false until assigned.
                return _CommonUse;
            }
            set
            {
                this.ReportPropertyChanging("CommonUse");
                // Both reports fire even when the value is unchanged, as with every non-key
                // setter.
                this._CommonUse = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CommonUse");
            }
        }
        private global::System.Boolean _CommonUse;

        #endregion

    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="PracCoreModel", Name="ImmunisationGuidResult")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ImmunisationGuidResult : ComplexObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new ImmunisationGuidResult object.
        /// </summary>
        /// <param name="immunisationGuid">Initial value of the immunisationGuid property.</param>
        public static ImmunisationGuidResult CreateImmunisationGuidResult(global::System.Guid immunisationGuid) {
            // Wraps a single non-nullable Guid. The property name is lowercase, and the report
            // calls pass that same lowercase string, so a rename must change both together.
            ImmunisationGuidResult immunisationGuidResult = new ImmunisationGuidResult();
            immunisationGuidResult.immunisationGuid = immunisationGuid;
            return immunisationGuidResult;
        }
        #endregion
        #region Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid immunisationGuid
        {
            get
            {
                return _immunisationGuid;
            }
            set
            {
                // The member name string must match the property name exactly, because the tracker
                // looks members up by this string.
                this.ReportPropertyChanging("immunisationGuid");
                this._immunisationGuid = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("immunisationGuid");
            }
        }
        private global::System.Guid _immunisationGuid;

        #endregion

    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="PracCoreModel", Name="UsageReport")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class UsageReport : ComplexObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new UsageReport object.
        /// </summary>
        /// <param name="userGUID">Initial value of the UserGUID property.</param>
        /// <param name="application">Initial value of the Application property.</param>
        public static UsageReport CreateUsageReport(global::System.Guid userGUID, global::System.String application) {
            // Sets UserGUID and Application, the two non-nullable members. A null application
            // throws a ConstraintException at that assignment, and all the other members stay
            // null.
            UsageReport usageReport = new UsageReport();
            usageReport.UserGUID = userGUID;
            usageReport.Application = application;
            return usageReport;
        }
        #endregion
        #region Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid UserGUID
        {
            get
            {
                // A plain read of the backing field, which the factory sets.
                return _UserGUID;
            }
            set
            {
                this.ReportPropertyChanging("UserGUID");
                this._UserGUID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UserGUID");
            }
        }
        private global::System.Guid _UserGUID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> ReferGUID
        {
            get
            {
                return _ReferGUID;
            }
            set
            {
                // Null passes through, matching IsNullable=true.
                this.ReportPropertyChanging("ReferGUID");
                this._ReferGUID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ReferGUID");
            }
        }
        private Nullable<global::System.Guid> _ReferGUID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Login_name
        {
            get
            {
                // The member name keeps its underscore, and the report strings repeat it exactly.
                return _Login_name;
            }
            set
            {
                this.ReportPropertyChanging("Login_name");
                this._Login_name = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Login_name");
            }
        }
        private global::System.String _Login_name;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FirstName
        {
            get
            {
                return _FirstName;
            }
            set
            {
                this.ReportPropertyChanging("FirstName");
                // Null is accepted, since this setter passes true for nullability.
                this._FirstName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FirstName");
            }
        }
        private global::System.String _FirstName;
        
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
                this.ReportPropertyChanging("SurName");
                // Null is accepted, matching the nullable attribute.
                this._SurName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SurName");
            }
        }
        private global::System.String _SurName;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Application
        {
            get
            {
                return _Application;
            }
            set
            {
                this.ReportPropertyChanging("Application");
                // Passing false rejects null with a ConstraintException, unlike the other string
                // members of this class.
                this._Application = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Application");
            }
        }
        private global::System.String _Application;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UsageTime
        {
            get
            {
                // Nullable integer, stored with no range or unit check.
                return _UsageTime;
            }
            set
            {
                this.ReportPropertyChanging("UsageTime");
                // Null, or any Int32 value, passes through unchanged.
                this._UsageTime = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UsageTime");
            }
        }
        private Nullable<global::System.Int32> _UsageTime;

        #endregion

    }
}
