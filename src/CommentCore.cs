/*
 * Maps a comment row to an Entity Framework entity keyed by COMMENTGUID, with a required
 * TYPE_CODE, optional text fields, an optional DoctorGUID and created, updated and deleted audit
 * stamps. Each property keeps its value in a private field and wraps every write in
 * ReportPropertyChanging and ReportPropertyChanged so the context records the change.
 * CreateCommentCore fills the two values the model does not allow to be null; everything else
 * stays null until set.
 */
namespace Talmevik.Core.Dal
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// IsReference=true makes the data-contract serializer emit each instance once and point back
    /// to it on later occurrences.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="PracCoreModel", Name="CommentCore")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class CommentCore : EntityObject
    {
        /// <summary>
        /// Both arguments go through their setters, so a null tYPE_CODE is refused by the
        /// non-nullable check in TYPE_CODE as soon as the factory runs, not at save time.
        /// </summary>
        public static CommentCore CreateCommentCore(global::System.Guid cOMMENTGUID, string tYPE_CODE)
        {
            return new CommentCore {
                COMMENTGUID = cOMMENTGUID, 
                TYPE_CODE = tYPE_CODE};
        }
		/// <summary>
		/// Key backing field; it holds Guid.Empty until the factory or the setter assigns a key.
		/// </summary>
		private global::System.Guid _COMMENTGUID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid COMMENTGUID
        {
            get
            {
                return this._COMMENTGUID;
            }
            set
            {
                // Writing the current key value again is skipped, so the change tracker only hears
                // about a real key change.
                if (this._COMMENTGUID != value)
                {
                    this.ReportPropertyChanging("COMMENTGUID");
                    this._COMMENTGUID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("COMMENTGUID");
                }
            }
        }
		/// <summary>
		/// Optional link value; null is stored as is, and nothing here checks it against any other
		/// record.
		/// </summary>
		private Nullable<global::System.Guid> _DoctorGUID;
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
                this.ReportPropertyChanging("DoctorGUID");
                this._DoctorGUID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DoctorGUID");
            }
        }
		private string _TYPE_CODE;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string TYPE_CODE
        {
            get
            {
                return _TYPE_CODE;
            }
            set
            {
                this.ReportPropertyChanging("TYPE_CODE");
                // Passing false marks the column non-nullable, so Entity Framework rejects a null
                // assignment with a constraint error instead of storing it; SHORTCUT, COMMENT and
                // SUMARY pass true and accept null.
                this._TYPE_CODE = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("TYPE_CODE");
            }
        }
		private string _SHORTCUT;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string SHORTCUT
        {
            get
            {
                return _SHORTCUT;
            }
            set
            {
                this.ReportPropertyChanging("SHORTCUT");
                this._SHORTCUT = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SHORTCUT");
            }
        }
		private string _COMMENT;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string COMMENT
        {
            get
            {
                return _COMMENT;
            }
            set
            {
                this.ReportPropertyChanging("COMMENT");
                this._COMMENT = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("COMMENT");
            }
        }
		private string _SUMARY;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string SUMARY
        {
            get
            {
                return _SUMARY;
            }
            set
            {
                this.ReportPropertyChanging("SUMARY");
                this._SUMARY = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SUMARY");
            }
        }
		/// <summary>
		/// Unlike BusinessAddress, the created date is nullable here and the factory does not set
		/// it, so new instances start with every audit date and GUID null.
		/// </summary>
		private Nullable<global::System.DateTime> _CreatedDate;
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
                this.ReportPropertyChanging("CreatedDate");
                this._CreatedDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreatedDate");
            }
        }
		private Nullable<global::System.DateTime> _UpdatedDate;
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
                this.ReportPropertyChanging("UpdatedDate");
                this._UpdatedDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UpdatedDate");
            }
        }
		/// <summary>
		/// Stored like any other column; nothing in this class filters or acts on a set deletion
		/// stamp.
		/// </summary>
		private Nullable<global::System.DateTime> _DeletedDate;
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
                this.ReportPropertyChanging("DeletedDate");
                this._DeletedDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DeletedDate");
            }
        }
		/// <summary>
		/// The audit GUIDs are separate columns from the audit dates; setting one does not touch
		/// the matching date.
		/// </summary>
		private Nullable<global::System.Guid> _CreatedGUID;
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
                this.ReportPropertyChanging("CreatedGUID");
                this._CreatedGUID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreatedGUID");
            }
        }
		private Nullable<global::System.Guid> _UpdatedGUID;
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
                this.ReportPropertyChanging("UpdatedGUID");
                this._UpdatedGUID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UpdatedGUID");
            }
        }
		private Nullable<global::System.Guid> _DeletedGUID;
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
                this.ReportPropertyChanging("DeletedGUID");
                this._DeletedGUID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DeletedGUID");
            }
        }
    }
}
