/*
 * Defines Usage, an Entity Framework EntityObject mapped to the PracCoreModel entity of the same
 * name, holding a GUID key, Application and Computer strings, a user GUID, an optional doctor
 * GUID, and login and last-update times. Each mapped property keeps its value in a private field.
 * Its setter runs a fixed sequence: a partial Changing hook, ReportPropertyChanging,
 * StructuralObject.SetValidValue, ReportPropertyChanged, then a partial Changed hook, so an
 * ObjectContext tracking the object is told of each write. CreateUsage fills every non-nullable
 * property through those same setters.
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
    [EdmEntityTypeAttribute(NamespaceName="PracCoreModel", Name="Usage")]
    public partial class Usage : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Usage object.
        /// </summary>
        /// <param name="usageGUID">Initial value of the UsageGUID property.</param>
        /// <param name="application">Initial value of the Application property.</param>
        /// <param name="computer">Initial value of the Computer property.</param>
        /// <param name="userGUID">Initial value of the UserGUID property.</param>
        /// <param name="loginTime">Initial value of the LoginTime property.</param>
        /// <param name="lastUpdated">Initial value of the LastUpdated property.</param>
        public static Usage CreateUsage(global::System.Guid usageGUID, global::System.String application, global::System.String computer, global::System.Guid userGUID, global::System.DateTime loginTime, global::System.DateTime lastUpdated)
        {
            // Each value is assigned through its public setter rather than the backing field, so
            // the hooks and change reports run for every property. DoctorGUID is not a parameter
            // because it is nullable, so it stays null. Passing a null application or computer
            // makes the matching setter throw before any object is returned.
            Usage usage = new Usage();
            usage.UsageGUID = usageGUID;
            usage.Application = application;
            usage.Computer = computer;
            usage.UserGUID = userGUID;
            usage.LoginTime = loginTime;
            usage.LastUpdated = lastUpdated;
            return usage;
        }

        #endregion 
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid UsageGUID
        {
            get
            {
                return this._UsageGUID;
            }
            set
            {
                // Only the key property compares before writing. Assigning the value it already
                // holds skips the hooks and the change reports entirely, whereas the other setters
                // here report a change even when the value is the same.
                if (this._UsageGUID != value)
                {
                    this.UsageGUIDChanging(value);
                    this.ReportPropertyChanging("UsageGUID");
                    // Guid is a value type, so SetValidValue has no null to reject and the value
                    // is stored as given.
                    this._UsageGUID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("UsageGUID");
                    this.UsageGUIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing store for the entity key, which the setter's guard compares against incoming
        /// values.
        /// </summary>
        private global::System.Guid _UsageGUID;
        /// <summary>
        /// These hooks bracket each write. If no other part of this partial class gives them a
        /// body, the calls to them are dropped and do nothing.
        /// </summary>
        partial void UsageGUIDChanging(global::System.Guid value);
        partial void UsageGUIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Application
        {
            get
            {
                return this._Application;
            }
            set
            {
                // ApplicationChanging sees the proposed value before anything is reported, so a
                // hook body that throws stops the write and leaves the field untouched.
                this.ApplicationChanging(value);
                this.ReportPropertyChanging("Application");
                // The false argument marks the column non-nullable, so a null value makes
                // SetValidValue throw and _Application keeps its previous value.
                this._Application = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Application");
                this.ApplicationChanged();
            }
        }
        private global::System.String _Application;
        partial void ApplicationChanging(global::System.String value);
        partial void ApplicationChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Computer
        {
            get
            {
                return this._Computer;
            }
            set
            {
                this.ComputerChanging(value);
                this.ReportPropertyChanging("Computer");
                // Computer follows the same rule as Application: it may be an empty string but not
                // null.
                this._Computer = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Computer");
                this.ComputerChanged();
            }
        }
        private global::System.String _Computer;
        partial void ComputerChanging(global::System.String value);
        partial void ComputerChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid UserGUID
        {
            get
            {
                return this._UserGUID;
            }
            set
            {
                this.UserGUIDChanging(value);
                this.ReportPropertyChanging("UserGUID");
                // UserGUID is not a key, so unlike UsageGUID it is written and reported even when
                // the value is unchanged.
                this._UserGUID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UserGUID");
                this.UserGUIDChanged();
            }
        }
        private global::System.Guid _UserGUID;
        partial void UserGUIDChanging(global::System.Guid value);
        partial void UserGUIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> DoctorGUID
        {
            get
            {
                return this._DoctorGUID;
            }
            set
            {
                this.DoctorGUIDChanging(value);
                this.ReportPropertyChanging("DoctorGUID");
                // Null is stored as given, matching IsNullable=true in the mapping. Null is also
                // the value a new object or CreateUsage leaves here.
                this._DoctorGUID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DoctorGUID");
                this.DoctorGUIDChanged();
            }
        }
        private Nullable<global::System.Guid> _DoctorGUID;
        partial void DoctorGUIDChanging(Nullable<global::System.Guid> value);
        partial void DoctorGUIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime LoginTime
        {
            get
            {
                return this._LoginTime;
            }
            set
            {
                this.LoginTimeChanging(value);
                this.ReportPropertyChanging("LoginTime");
                // The DateTime is stored as given, with no Kind conversion or range check applied
                // by this setter.
                this._LoginTime = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LoginTime");
                this.LoginTimeChanged();
            }
        }
        private global::System.DateTime _LoginTime;
        partial void LoginTimeChanging(global::System.DateTime value);
        partial void LoginTimeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime LastUpdated
        {
            get
            {
                return this._LastUpdated;
            }
            set
            {
                this.LastUpdatedChanging(value);
                this.ReportPropertyChanging("LastUpdated");
                // LastUpdated is set independently of LoginTime, and nothing in this class keeps
                // one later than the other.
                this._LastUpdated = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastUpdated");
                this.LastUpdatedChanged();
            }
        }
        private global::System.DateTime _LastUpdated;
        partial void LastUpdatedChanging(global::System.DateTime value);
        partial void LastUpdatedChanged();

        #endregion

    
    }
}
