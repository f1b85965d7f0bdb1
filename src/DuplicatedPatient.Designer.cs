using System;

namespace Talmevik.Core.Dal
{
    #region Entities
    
    /// <summary>
    /// Represents the EntityType PracCoreModel.DuplicatedPatient of the CSDL model.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="PracCoreModel", Name="DuplicatedPatient")]
    public class DuplicatedPatient : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DuplicatedPatient object.
        /// </summary>
        /// <param name="contactGUID">Initial value of the ContactGUID property.</param>
        public static DuplicatedPatient CreateDuplicatedPatient(global::System.Guid contactGUID)
        {
            DuplicatedPatient duplicatedPatient = new DuplicatedPatient();
            duplicatedPatient.ContactGUID = contactGUID;
            return duplicatedPatient;
        }

        #endregion

        #region Primitive Properties
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SurName
        {
            get
            {
                return _SurName;
            }
            set
            {
                this.ReportPropertyChanging("SurName");
                _SurName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SurName");
            }
        }
        private global::System.String _SurName;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FirstName
        {
            get
            {
                return _FirstName;
            }
            set
            {
                this.ReportPropertyChanging("FirstName");
                _FirstName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FirstName");
            }
        }
        private global::System.String _FirstName;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> Dob
        {
            get
            {
                return _Dob;
            }
            set
            {
                this.ReportPropertyChanging("Dob");
                _Dob = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Dob");
            }
        }
        private Nullable<global::System.DateTime> _Dob;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Sex
        {
            get
            {
                return _Sex;
            }
            set
            {
                this.ReportPropertyChanging("Sex");
                _Sex = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Sex");
            }
        }
        private global::System.String _Sex;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String HomePhone
        {
            get
            {
                return _HomePhone;
            }
            set
            {
                this.ReportPropertyChanging("HomePhone");
                _HomePhone = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("HomePhone");
            }
        }
        private global::System.String _HomePhone;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String WorkPhone
        {
            get
            {
                return _WorkPhone;
            }
            set
            {
                this.ReportPropertyChanging("WorkPhone");
                _WorkPhone = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("WorkPhone");
            }
        }
        private global::System.String _WorkPhone;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Mobile
        {
            get
            {
                return _Mobile;
            }
            set
            {
                this.ReportPropertyChanging("Mobile");
                _Mobile = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Mobile");
            }
        }
        private global::System.String _Mobile;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> DateArchived
        {
            get
            {
                return _DateArchived;
            }
            set
            {
                this.ReportPropertyChanging("DateArchived");
                _DateArchived = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DateArchived");
            }
        }
        private Nullable<global::System.DateTime> _DateArchived;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String FileNum
        {
            get
            {
                return _FileNum;
            }
            set
            {
                this.ReportPropertyChanging("FileNum");
                _FileNum = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FileNum");
            }
        }
        private global::System.String _FileNum;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid ContactGUID
        {
            get
            {
                return _ContactGUID;
            }
            set
            {
                if (_ContactGUID != value)
                {
                    this.ReportPropertyChanging("ContactGUID");
                    _ContactGUID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ContactGUID");
                }
            }
        }
        private global::System.Guid _ContactGUID;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String StreetAddress
        {
            get
            {
                return _StreetAddress;
            }
            set
            {
                this.ReportPropertyChanging("StreetAddress");
                _StreetAddress = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("StreetAddress");
            }
        }
        private global::System.String _StreetAddress;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Suburb
        {
            get
            {
                return _Suburb;
            }
            set
            {
                this.ReportPropertyChanging("Suburb");
                _Suburb = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Suburb");
            }
        }
        private global::System.String _Suburb;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String State
        {
            get
            {
                return _State;
            }
            set
            {
                this.ReportPropertyChanging("State");
                _State = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("State");
            }
        }
        private global::System.String _State;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Postcode
        {
            get
            {
                return _Postcode;
            }
            set
            {
                this.ReportPropertyChanging("Postcode");
                _Postcode = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Postcode");
            }
        }
        private global::System.String _Postcode;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SurnameFirstnameDob
        {
            get
            {
                return _SurnameFirstnameDob;
            }
            set
            {
                this.ReportPropertyChanging("SurnameFirstnameDob");
                _SurnameFirstnameDob = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SurnameFirstnameDob");
            }
        }
        private global::System.String _SurnameFirstnameDob;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String LinkID
        {
            get
            {
                return _LinkID;
            }
            set
            {
                this.ReportPropertyChanging("LinkID");
                _LinkID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("LinkID");
            }
        }
        private global::System.String _LinkID;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> OldID
        {
            get
            {
                return _OldID;
            }
            set
            {
                this.ReportPropertyChanging("OldID");
                _OldID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OldID");
            }
        }
        private Nullable<global::System.Int32> _OldID;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> OrderID
        {
            get
            {
                return _OrderID;
            }
            set
            {
                this.ReportPropertyChanging("OrderID");
                _OrderID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OrderID");
            }
        }
        private Nullable<global::System.Int32> _OrderID;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ExternalId
        {
            get
            {
                return _ExternalId;
            }
            set
            {
                this.ReportPropertyChanging("ExternalId");
                _ExternalId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ExternalId");
            }
        }
        private global::System.String _ExternalId;
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Guid> PracnetContactGuid
        {
            get
            {
                return _PracnetContactGuid;
            }
            set
            {
                this.ReportPropertyChanging("PracnetContactGuid");
                _PracnetContactGuid = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PracnetContactGuid");
            }
        }
        private Nullable<global::System.Guid> _PracnetContactGuid;

        #endregion

        public bool PracnetContact { get { return PracnetContactGuid.HasValue; } }
    }

    #endregion

}
