/*
 * Defines the Entity Framework entity SMSTemplate of PracCoreModel, keyed by GUID. It stores one
 * message template whose SMS flag chooses between a text body in Template and an email body in
 * TemplateEmail, with Subject and AttachFiles alongside. Mapped properties use the same hook,
 * report, validate, report, hook setter sequence as the other entities. The class also satisfies
 * ILinkingEmailSmsTemplate and ILinkingAuditable through unmapped properties. Some of these
 * forward to mapped columns, Body switches columns on the SMS flag, a few return fixed or computed
 * values, and the rest are auto-properties kept only on the object. ToString returns the subject.
 */
namespace Talmevik.Core.Dal
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using Talmevik.LinkingMedinetAdapterContracts.DataContracts;

    /// <summary>
    /// قالب های پیامک
    ///No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName = "PracCoreModel", Name = "SMSTemplate")]
    public partial class SMSTemplate : EntityObject, ILinkingEmailSmsTemplate, ILinkingAuditable
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new SMSTemplate object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="sMS">Initial value of the SMS property.</param>
        /// <param name="defaultRecall">Initial value of the DefaultRecall property.</param>
        /// <param name="defaultAppt">Initial value of the DefaultAppt property.</param>
        /// <param name="gUID">Initial value of the GUID property.</param>
        public static SMSTemplate CreateSMSTemplate(int id, bool sMS, bool defaultRecall, bool defaultAppt, System.Guid gUID)
        {
            // Only ID, the SMS, DefaultRecall and DefaultAppt flags, and the key are set.
            // Template, TemplateEmail, Subject, Notes, AttachFiles and the linked Guid stay null,
            // so Body reads null on a fresh template whichever way SMS is set.
            SMSTemplate sMSTemplate = new SMSTemplate();
            sMSTemplate.ID = id;
            sMSTemplate.SMS = sMS;
            sMSTemplate.DefaultRecall = defaultRecall;
            sMSTemplate.DefaultAppt = defaultAppt;
            sMSTemplate.GUID = gUID;
            return sMSTemplate;
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// ID is required but not the key. Tracking and key lookups use GUID, so changing ID is an
        /// ordinary column update.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        private int _ID;
        partial void OnIDChanging(int value);
        partial void OnIDChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string Template
        {
            get
            {
                return _Template;
            }
            set
            {
                OnTemplateChanging(value);
                ReportPropertyChanging("Template");
                _Template = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Template");
                OnTemplateChanged();
            }
        }
        private string _Template;
        partial void OnTemplateChanging(string value);
        partial void OnTemplateChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string Notes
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
        private string _Notes;
        partial void OnNotesChanging(string value);
        partial void OnNotesChanged();

        /// <summary>
        /// SMS decides which column Body reads and writes, and IsHTML is always its negation.
        /// Changing SMS after Body was set does not move text between Template and TemplateEmail.
        /// It only switches which column Body exposes.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public bool SMS
        {
            get
            {
                return _SMS;
            }
            set
            {
                OnSMSChanging(value);
                ReportPropertyChanging("SMS");
                _SMS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SMS");
                OnSMSChanged();
            }
        }
        private bool _SMS;
        partial void OnSMSChanging(bool value);
        partial void OnSMSChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string Subject
        {
            get
            {
                return _Subject;
            }
            set
            {
                OnSubjectChanging(value);
                ReportPropertyChanging("Subject");
                _Subject = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Subject");
                OnSubjectChanged();
            }
        }
        private string _Subject;
        partial void OnSubjectChanging(string value);
        partial void OnSubjectChanged();

        /// <summary>
        /// DefaultRecall and DefaultAppt are independent required flags. Nothing here makes them
        /// exclusive or limits how many templates set them.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public bool DefaultRecall
        {
            get
            {
                return _DefaultRecall;
            }
            set
            {
                OnDefaultRecallChanging(value);
                ReportPropertyChanging("DefaultRecall");
                _DefaultRecall = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DefaultRecall");
                OnDefaultRecallChanged();
            }
        }
        private bool _DefaultRecall;
        partial void OnDefaultRecallChanging(bool value);
        partial void OnDefaultRecallChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public bool DefaultAppt
        {
            get
            {
                return _DefaultAppt;
            }
            set
            {
                OnDefaultApptChanging(value);
                ReportPropertyChanging("DefaultAppt");
                _DefaultAppt = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DefaultAppt");
                OnDefaultApptChanged();
            }
        }
        private bool _DefaultAppt;
        partial void OnDefaultApptChanging(bool value);
        partial void OnDefaultApptChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string TemplateEmail
        {
            get
            {
                return _TemplateEmail;
            }
            set
            {
                OnTemplateEmailChanging(value);
                ReportPropertyChanging("TemplateEmail");
                _TemplateEmail = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TemplateEmail");
                OnTemplateEmailChanged();
            }
        }
        private string _TemplateEmail;
        partial void OnTemplateEmailChanging(string value);
        partial void OnTemplateEmailChanged();

        /// <summary>
        /// AttachFiles is a single nullable string. This class neither splits nor parses it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string AttachFiles
        {
            get
            {
                return _AttachFiles;
            }
            set
            {
                OnAttachFilesChanging(value);
                ReportPropertyChanging("AttachFiles");
                _AttachFiles = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AttachFiles");
                OnAttachFilesChanged();
            }
        }
        private string _AttachFiles;
        partial void OnAttachFilesChanging(string value);
        partial void OnAttachFilesChanged();

        /// <summary>
        /// GUID is the entity key. The equality guard keeps re-assignment of the current value from
        /// being reported as a key change, which Entity Framework rejects for tracked, non-added
        /// entities.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public Guid GUID
        {
            get
            {
                return this._GUID;
            }
            set
            {
                if (this._GUID != value)
                {
                    this.OnGUIDChanging(value);
                    this.ReportPropertyChanging("GUID");
                    this._GUID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("GUID");
                    this.OnGUIDChanged();
                }
            }
        }
        private Guid _GUID;
        partial void OnGUIDChanging(Guid value);
        partial void OnGUIDChanged();

        /// <summary>
        /// This column is also exposed as LinkedEmailSmsTemplateGuid below. Both names read and
        /// write this one field, and both go through change reporting.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<System.Guid> PracnetEmailSmsTemplateGuid {
            get
            {
                return _PracnetEmailSmsTemplateGuid;
            }
            set
            {
                OnPracnetEmailSmsTemplateGuidChanging(value);
                ReportPropertyChanging("PracnetEmailSmsTemplateGuid");
                _PracnetEmailSmsTemplateGuid = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PracnetEmailSmsTemplateGuid");
                OnPracnetEmailSmsTemplateGuidChanged();
            }
        }
        private Nullable<System.Guid> _PracnetEmailSmsTemplateGuid;
        partial void OnPracnetEmailSmsTemplateGuidChanging(Nullable<System.Guid> value);
        partial void OnPracnetEmailSmsTemplateGuidChanged();

        #endregion

        #region Implement of ILinkingAuditable
        /// <summary>
        /// Each read of RecordCreatedGUID calls GlobalInfo.GetUserGuid(), and each read of
        /// RecordCreatedDate takes DateTime.Now, so two reads can return different values. Both
        /// setters discard whatever is assigned.
        /// </summary>
        public System.Guid RecordCreatedGUID { get { return GlobalInfo.GetUserGuid(); } set { } }
        public DateTime RecordCreatedDate { get { return DateTime.Now; } set { } }
        /// <summary>
        /// These auto-properties, and UpdatedGUID through DeletedDate below, have no Edm or
        /// DataMember attributes. They are outside the entity mapping and outside DataContract
        /// serialization, and they raise no change reports. Their values exist only on the
        /// in-memory object.
        /// </summary>
        public Nullable<Guid> LinkedCreatedGUID { get; set; }
        public Nullable<Guid> LinkedUpdatedGUID { get; set ; }
        public Nullable<Guid> LinkedDeletedGUID { get; set; }
        public string LinkCode { get; set; }

        public Nullable<System.Guid> UpdatedGUID { get; set; }

        public Nullable<System.DateTime> UpdatedDate { get; set; }

        public Nullable<System.Guid> DeletedGUID { get; set; }

        public Nullable<System.DateTime> DeletedDate { get; set; }
        #endregion

        #region Implementation of ILinkingEmailSmsTemplate
        /// <summary>
        /// LinkedEmailSmsTemplateGuid, IsSMS, Note and EmailSubject each forward to one mapped
        /// column. Assigning them goes through that column's setter, so the change is tracked.
        /// </summary>
        public Nullable<System.Guid> LinkedEmailSmsTemplateGuid { get { return PracnetEmailSmsTemplateGuid; } set { PracnetEmailSmsTemplateGuid = value; } }
        public bool IsSMS { get { return SMS; } set { SMS = value; } }
        /// <summary>
        /// IsHTML is the inverse of SMS. Setting IsHTML to true sets SMS to false, the same as
        /// setting IsSMS to false, so the two flags can never disagree.
        /// </summary>
        public bool IsHTML { get { return !SMS; } set { SMS = !value; } }
        /// <summary>
        /// For example, with SMS true, assigning Body = "x" writes Template, and reading Body
        /// returns Template. With SMS false, the same assignment writes TemplateEmail. The flag is
        /// read at assignment time, so set IsSMS or IsHTML before Body, and expect the other column
        /// to stay untouched.
        /// </summary>
        public string Body { get { if (SMS) return Template; else return TemplateEmail; } set { if (SMS) Template = value; else TemplateEmail = value; } }
        public string Note { get { return Notes; } set { Notes = value; } }
        public string EmailSubject { get { return Subject; } set { Subject = value; } }
        /// <summary>
        /// MessageTemplateGroup always reads null and IsDefault always reads false, and assignments
        /// to either are discarded. IsDefault does not reflect DefaultRecall or DefaultAppt.
        /// </summary>
        public string MessageTemplateGroup { get { return null; } set { } }
        public bool IsDefault { get { return false; } set { } }
        #endregion

        #region Override Members
        /// <summary>
        /// Returns Subject unchanged, so a template whose subject was never assigned returns null
        /// here.
        /// </summary>
        public override string ToString()
        {
            return Subject;
        }
        #endregion
    }
}
