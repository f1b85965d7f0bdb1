// Stands in for the security library's data layer (Talmevik.Security.Data.DAL): the user directory
// behind the sign-in, which can't be had here. A small EF model of its own (SecurityModel.csdl/.ssdl/.msl)
// over one users table in the program's database.
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using Talmevik.Core.Dal;
using Talmevik.LinkingMedinetAdapterContracts.DataContracts;

namespace Talmevik.Security.Data.DAL
{
    /// <summary>
    /// Holds the security context; it is built again when the program's connection string has
    /// changed.
    /// </summary>
    public class ContextManager
    {
        private static readonly ContextManager _instance = new ContextManager();
        private SecurityEntities _context;
        private string _providerConstr;

        public static ContextManager Instance
        {
            get { return _instance; }
        }

        public SecurityEntities Context
        {
            get
            {
                string providerConstr = EFCoreConnectionHelper.Instance.ProviderConnectionString;
                if (_context == null || _providerConstr != providerConstr)
                {
                    EntityConnectionStringBuilder connStr = new EntityConnectionStringBuilder();
                    connStr.Provider = "System.Data.SqlClient";
                    connStr.Metadata = "res://*/Talmevik.Security.SecurityModel.csdl|res://*/Talmevik.Security.SecurityModel.ssdl|res://*/Talmevik.Security.SecurityModel.msl";
                    connStr.ProviderConnectionString = providerConstr;
                    _context = new SecurityEntities(connStr.ConnectionString);
                    _providerConstr = providerConstr;
                }
                return _context;
            }
        }
    }

    public class SecurityEntities : ObjectContext
    {
        public SecurityEntities(string connectionString)
            : base(connectionString, "SecurityEntities")
        {
        }

        public ObjectSet<SecurityUserView> SecurityUserViews
        {
            get
            {
                if ((_SecurityUserViews == null))
                {
                    _SecurityUserViews = base.CreateObjectSet<SecurityUserView>("SecurityUserViews");
                }
                return _SecurityUserViews;
            }
        }
        private ObjectSet<SecurityUserView> _SecurityUserViews;
    }

    /// <summary>
    /// The view of a user that the linking adapter reads; every row is a User.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="SecurityModel", Name="SecurityUserView")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [KnownTypeAttribute(typeof(User))]
    public abstract partial class SecurityUserView : EntityObject
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid UserGUID
        {
            get
            {
                return _UserGUID;
            }
            set
            {
                if (_UserGUID != value)
                {
                    ReportPropertyChanging("UserGUID");
                    _UserGUID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UserGUID");
                }
            }
        }
        private global::System.Guid _UserGUID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                ReportPropertyChanging("UserName");
                _UserName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("UserName");
            }
        }
        private global::System.String _UserName;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> PracnetUserGuid
        {
            get
            {
                return _PracnetUserGuid;
            }
            set
            {
                ReportPropertyChanging("PracnetUserGuid");
                _PracnetUserGuid = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PracnetUserGuid");
            }
        }
        private Nullable<global::System.Guid> _PracnetUserGuid;
    }

    /// <summary>
    /// A user of the program: its staff or doctor contact (ReferGUID) and its rights and roles,
    /// each a comma-separated list of names.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="SecurityModel", Name="User")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class User : SecurityUserView, ILinkingAuditable
    {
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
                ReportPropertyChanging("ReferGUID");
                _ReferGUID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ReferGUID");
            }
        }
        private Nullable<global::System.Guid> _ReferGUID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Rights
        {
            get
            {
                return _Rights;
            }
            set
            {
                ReportPropertyChanging("Rights");
                _Rights = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Rights");
            }
        }
        private global::System.String _Rights;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Roles
        {
            get
            {
                return _Roles;
            }
            set
            {
                ReportPropertyChanging("Roles");
                _Roles = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Roles");
            }
        }
        private global::System.String _Roles;

        public Guid userGUID
        {
            get { return UserGUID; }
        }

        public string Name
        {
            get { return UserName; }
        }

        internal bool HasRight(string rightName)
        {
            return Rights != null && Rights.Split(',').Select(x => x.Trim()).Contains(rightName);
        }

        internal bool HasRole(string roleName)
        {
            return Roles != null && Roles.Split(',').Select(x => x.Trim()).Contains(roleName);
        }

        #region ILinkingAuditable
        // The users table keeps no audit stamps; these live in memory while the user is linked.
        public Guid RecordCreatedGUID { get; }
        public Guid? UpdatedGUID { get; }
        public Guid? DeletedGUID { get; }
        public Guid? LinkedCreatedGUID { get; set; }
        public Guid? LinkedUpdatedGUID { get; set; }
        public Guid? LinkedDeletedGUID { get; set; }
        public string LinkCode { get; set; }
        #endregion

        public Guid? LinkedContactGUID { get; set; }
    }

    public class UserData
    {
        public IEnumerable<User> FindByRight(string rightName)
        {
            return UserManager.FindAll().Where(x => x.HasRight(rightName)).ToList();
        }

        public IEnumerable<User> FindByRole(string roleName)
        {
            return UserManager.FindAll().Where(x => x.HasRole(roleName)).ToList();
        }
    }
}
