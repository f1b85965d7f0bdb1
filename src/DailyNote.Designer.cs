using System;

namespace Talmevik.Core.Dal
{
    #region Entities
    /// <summary>
    /// Represents the EntityType PracCoreModel.DailyNote of the CSDL model.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="PracCoreModel", Name="DailyNote")]
    public class DailyNote : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DailyNote object.
        /// </summary>
        /// <param name="noteGUID">Initial value of the NoteGUID property.</param>
        /// <param name="noteDate">Initial value of the NoteDate property.</param>
        /// <param name="rtfContent">Initial value of the RtfContent property.</param>
        /// <param name="createdGUID">Initial value of the CreatedGUID property.</param>
        /// <param name="createdDate">Initial value of the CreatedDate property.</param>
        public static DailyNote CreateDailyNote(global::System.Guid noteGUID, global::System.DateTime noteDate, global::System.String rtfContent, global::System.Guid createdGUID, global::System.DateTime createdDate)
        {
            DailyNote dailyNote = new DailyNote();
            dailyNote.NoteGUID = noteGUID;
            dailyNote.NoteDate = noteDate;
            dailyNote.RtfContent = rtfContent;
            dailyNote.CreatedGUID = createdGUID;
            dailyNote.CreatedDate = createdDate;
            return dailyNote;
        }

        #endregion

        #region Primitive Properties
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid NoteGUID
        {
            get
            {
                return _NoteGUID;
            }
            set
            {
                if (_NoteGUID != value)
                {
                    this.ReportPropertyChanging("NoteGUID");
                    _NoteGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("NoteGUID");
                }
            }
        }
        private global::System.Guid _NoteGUID;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime NoteDate
        {
            get
            {
                return _NoteDate;
            }
            set
            {
                this.ReportPropertyChanging("NoteDate");
                _NoteDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NoteDate");
            }
        }
        private global::System.DateTime _NoteDate;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String RtfContent
        {
            get
            {
                return _RtfContent;
            }
            set
            {
                this.ReportPropertyChanging("RtfContent");
                _RtfContent = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("RtfContent");
            }
        }
        private global::System.String _RtfContent;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Guid> ContactGUID
        {
            get
            {
                return _ContactGUID;
            }
            set
            {
                this.ReportPropertyChanging("ContactGUID");
                _ContactGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ContactGUID");
            }
        }
        private Nullable<global::System.Guid> _ContactGUID;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid CreatedGUID
        {
            get
            {
                return _CreatedGUID;
            }
            set
            {
                this.ReportPropertyChanging("CreatedGUID");
                _CreatedGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreatedGUID");
            }
        }
        private global::System.Guid _CreatedGUID;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                this.ReportPropertyChanging("CreatedDate");
                _CreatedDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreatedDate");
            }
        }
        private global::System.DateTime _CreatedDate;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Guid> UpdatedGUID
        {
            get
            {
                return _UpdatedGUID;
            }
            set
            {
                this.ReportPropertyChanging("UpdatedGUID");
                _UpdatedGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UpdatedGUID");
            }
        }
        private Nullable<global::System.Guid> _UpdatedGUID;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> UpdatedDate
        {
            get
            {
                return _UpdatedDate;
            }
            set
            {
                this.ReportPropertyChanging("UpdatedDate");
                _UpdatedDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UpdatedDate");
            }
        }
        private Nullable<global::System.DateTime> _UpdatedDate;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Guid> DeletedGUID
        {
            get
            {
                return _DeletedGUID;
            }
            set
            {
                this.ReportPropertyChanging("DeletedGUID");
                _DeletedGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DeletedGUID");
            }
        }
        private Nullable<global::System.Guid> _DeletedGUID;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> DeletedDate
        {
            get
            {
                return _DeletedDate;
            }
            set
            {
                this.ReportPropertyChanging("DeletedDate");
                _DeletedDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DeletedDate");
            }
        }
        private Nullable<global::System.DateTime> _DeletedDate;

        #endregion

    }

    #endregion

}
