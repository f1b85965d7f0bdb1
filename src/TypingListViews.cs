/*
 * Defines the Entity Framework entity TypingListView of PracCoreModel, keyed by PatientId. Each
 * row carries a ContactGUID, a PatientName, an AttDate, a LastVisit integer and Notes. Its setters
 * follow the same sequence as the other entities: partial Changing hook, ReportPropertyChanging,
 * StructuralObject.SetValidValue, ReportPropertyChanged, then partial Changed hook. The change
 * tracker therefore records each assignment. CreateTypingListView fills the four non-nullable
 * columns, while PatientName and Notes stay null until assigned.
 */
namespace Talmevik.Core.Dal
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// متن تاپی نوبت دهی
    ///No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName = "PracCoreModel", Name = "TypingListView")]
    public partial class TypingListView : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new TypingListView object.
        /// </summary>
        /// <param name="patientId">Initial value of the PatientId property.</param>
        /// <param name="contactGUID">Initial value of the ContactGUID property.</param>
        /// <param name="attDate">Initial value of the AttDate property.</param>
        /// <param name="lastVisit">Initial value of the LastVisit property.</param>
        public static TypingListView CreateTypingListView(global::System.Int32 patientId, global::System.Guid contactGUID, global::System.DateTime attDate, global::System.Int32 lastVisit)
        {
            // PatientId is assigned through its guarded key setter. A new object's key field
            // starts at 0, so passing 0 skips the hooks and change reports while leaving the same
            // value. Any other id is reported normally.
            TypingListView typingListView = new TypingListView();
            typingListView.PatientId = patientId;
            typingListView.ContactGUID = contactGUID;
            typingListView.AttDate = attDate;
            typingListView.LastVisit = lastVisit;
            return typingListView;
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// PatientId is the entity key, so a context's state manager holds at most one
        /// TypingListView per PatientId value. The equality guard keeps re-assignment of the
        /// current id from counting as a key change, which Entity Framework rejects for tracked,
        /// non-added entities.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public int PatientId
        {
            get
            {
                return _PatientId;
            }
            set
            {
                if (_PatientId != value)
                {
                    OnPatientIdChanging(value);
                    ReportPropertyChanging("PatientId");
                    _PatientId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PatientId");
                    OnPatientIdChanged();
                }
            }
        }
        private int _PatientId;
        /// <summary>
        /// These are partial hooks. If no implementation is declared, the calls are removed and
        /// have no effect.
        /// </summary>
        partial void OnPatientIdChanging(int value);
        partial void OnPatientIdChanged();

        /// <summary>
        /// ContactGUID is required, but no relationship is declared for it here. Any Guid is stored
        /// as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Guid ContactGUID
        {
            get
            {
                return _ContactGUID;
            }
            set
            {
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
        /// PatientName is nullable and stored as its own column. The true argument to SetValidValue
        /// lets it be null or empty.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String PatientName
        {
            get
            {
                return _PatientName;
            }
            set
            {
                OnPatientNameChanging(value);
                ReportPropertyChanging("PatientName");
                _PatientName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PatientName");
                OnPatientNameChanged();
            }
        }
        private global::System.String _PatientName;
        partial void OnPatientNameChanging(global::System.String value);
        partial void OnPatientNameChanged();

        /// <summary>
        /// AttDate is a required DateTime. An object made with the parameterless constructor holds
        /// DateTime.MinValue until it is assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.DateTime AttDate
        {
            get
            {
                return _AttDate;
            }
            set
            {
                OnAttDateChanging(value);
                ReportPropertyChanging("AttDate");
                _AttDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AttDate");
                OnAttDateChanged();
            }
        }
        private global::System.DateTime _AttDate;
        partial void OnAttDateChanging(global::System.DateTime value);
        partial void OnAttDateChanged();

        /// <summary>
        /// LastVisit is an int, not a date like AttDate. SetValidValue passes it through unchanged,
        /// and nothing here limits its range or ties it to AttDate.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 LastVisit
        {
            get
            {
                return _LastVisit;
            }
            set
            {
                OnLastVisitChanging(value);
                ReportPropertyChanging("LastVisit");
                _LastVisit = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastVisit");
                OnLastVisitChanged();
            }
        }
        private global::System.Int32 _LastVisit;
        partial void OnLastVisitChanging(global::System.Int32 value);
        partial void OnLastVisitChanged();

        /// <summary>
        /// Notes is nullable text with no length check in the setter. Any limit comes only from the
        /// database column when changes are saved.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                OnNotesChanging(value);
                ReportPropertyChanging("Notes");
                _Notes = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Notes");
                OnNotesChanged();
            }
        }
        private global::System.String _Notes;
        partial void OnNotesChanging(global::System.String value);
        partial void OnNotesChanged();

        #endregion

    }
}
