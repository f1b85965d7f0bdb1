namespace Talmevik.Core.Dal
{
    using System;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Read-only view context whose entity sets are created on first access and then reused for the
    /// life of the context.
    /// </summary>
    public class CoreViewEntities : ObjectContext
    {
        /// <summary>
        /// Uses the named connection string "CoreViewEntities" from configuration; the second
        /// argument is the default container name.
        /// </summary>
        public CoreViewEntities()
            : base("name=CoreViewEntities", "CoreViewEntities")
        {
            // Each constructor enables lazy loading separately, so any new constructor must set it
            // too or navigation properties will not load on demand.
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        public CoreViewEntities(string connectionString)
            : base(connectionString, "CoreViewEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        public CoreViewEntities(EntityConnection connection)
            : base(connection, "CoreViewEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        #region ObjectSet Properties

        public ObjectSet<ViewProvider> ViewProviders
        {
            get
            {
                if ((_ViewProviders == null))
                {
                    // The string must match the entity set name in the model; a mismatch fails
                    // only when this property is first read.
                    _ViewProviders = CreateObjectSet<ViewProvider>("ViewProviders");
                }
                return _ViewProviders;
            }
        }

        private ObjectSet<ViewProvider> _ViewProviders;

        public ObjectSet<ViewAppointment> ViewAppointments
        {
            get
            {
                if ((_ViewAppointments == null))
                {
                    _ViewAppointments = CreateObjectSet<ViewAppointment>("ViewAppointments");
                }
                return _ViewAppointments;
            }
        }

        private ObjectSet<ViewAppointment> _ViewAppointments;

        public ObjectSet<ViewUsage> ViewUsages
        {
            get
            {
                if ((_ViewUsages == null))
                {
                    _ViewUsages = CreateObjectSet<ViewUsage>("ViewUsages");
                }
                return _ViewUsages;
            }
        }

        private ObjectSet<ViewUsage> _ViewUsages;

        public ObjectSet<ImmunisationView> ImmunisationViews
        {
            get
            {
                if ((_ImmunisationViews == null))
                {
                    _ImmunisationViews = CreateObjectSet<ImmunisationView>("ImmunisationViews");
                }
                return _ImmunisationViews;
            }
        }

        private ObjectSet<ImmunisationView> _ImmunisationViews;

        public ObjectSet<ImmSiteView> ImmSiteViews
        {
            get
            {
                if ((_ImmSiteViews == null))
                {
                    _ImmSiteViews = CreateObjectSet<ImmSiteView>("ImmSiteViews");
                }
                return _ImmSiteViews;
            }
        }

        private ObjectSet<ImmSiteView> _ImmSiteViews;

        public ObjectSet<VaccineCodeView> VaccineCodeViews
        {
            get
            {
                if ((_VaccineCodeViews == null))
                {
                    _VaccineCodeViews = CreateObjectSet<VaccineCodeView>("VaccineCodeViews");
                }
                return _VaccineCodeViews;
            }
        }

        private ObjectSet<VaccineCodeView> _VaccineCodeViews;

        public ObjectSet<VaccineView> VaccineViews
        {
            get
            {
                if ((_VaccineViews == null))
                {
                    _VaccineViews = CreateObjectSet<VaccineView>("VaccineViews");
                }
                return _VaccineViews;
            }
        }

        private ObjectSet<VaccineView> _VaccineViews;

        #endregion

        #region AddTo Methods

        /// <summary>
        /// Deprecated Method for adding a new object to the ViewProviders EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToViewProviders(ViewProvider viewProvider)
        {
            // The set name string must match the model, as in the ObjectSet properties. Adding to
            // a view-backed set only queues an insert; whether SaveChanges can write it depends on
            // the mapping.
            base.AddObject("ViewProviders", viewProvider);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the ViewAppointments EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToViewAppointments(ViewAppointment viewAppointment)
        {
            base.AddObject("ViewAppointments", viewAppointment);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the ViewUsages EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToViewUsages(ViewUsage viewUsage)
        {
            base.AddObject("ViewUsages", viewUsage);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the ImmunisationViews EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToImmunisationViews(ImmunisationView immunisationView)
        {
            base.AddObject("ImmunisationViews", immunisationView);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the ImmSiteViews EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToImmSiteViews(ImmSiteView immSiteView)
        {
            base.AddObject("ImmSiteViews", immSiteView);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the VaccineCodeViews EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToVaccineCodeViews(VaccineCodeView vaccineCodeView)
        {
            base.AddObject("VaccineCodeViews", vaccineCodeView);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the VaccineViews EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToVaccineViews(VaccineView vaccineView)
        {
            base.AddObject("VaccineViews", vaccineView);
        }

        #endregion
    }
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="GUIDPracnetCoreModel", Name="ImmSiteView")]
    public partial class ImmSiteView : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ImmSiteView object.
        /// </summary>
        /// <param name="code">Initial value of the Code property.</param>
        public static ImmSiteView CreateImmSiteView(global::System.String code)
        {
            // Only the key is set; Description stays null until it is assigned.
            ImmSiteView immSiteView = new ImmSiteView();
            immSiteView.Code = code;
            return immSiteView;
        }

        #endregion

        #region Simple Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Code
        {
            get
            {
                return _Code;
            }
            set
            {
                // Code is the entity key, so assigning an unchanged value is skipped to avoid
                // change notifications. Changing the key of an attached entity makes Entity
                // Framework throw.
                if (_Code != value)
                {
                    OnCodeChanging(value);
                    ReportPropertyChanging("Code");
                    // Passing false makes a null key throw here, matching IsNullable=false on the
                    // key.
                    _Code = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Code");
                    OnCodeChanged();
                }
            }
        }
        private global::System.String _Code;
        partial void OnCodeChanging(global::System.String value);
        partial void OnCodeChanged();
    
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
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();

        #endregion
    }

    #endregion
}
