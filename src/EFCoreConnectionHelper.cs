/*
 * Builds Entity Framework entity connection strings for several models from one shared SQL Server
 * connection string. Callers reach the single object through Instance and set
 * ProviderConnectionString first. After that, they read the connection string property for the
 * model they need. Each getter builds a fresh string that differs only in its metadata resource
 * paths, so a provider string set later affects every string read afterwards.
 */
using System.Data.Entity.Core.EntityClient;
using System.Data.SqlClient;

namespace Talmevik.Core.Dal
{
    public class EFCoreConnectionHelper
    {
        const string _providerName = "System.Data.SqlClient";
        const string _clinicCoreMetaData = @"res://*/Talmevik.Core.Dal.CoreEntities.csdl|res://*/Talmevik.Core.Dal.CoreEntities.ssdl|res://*/Talmevik.Core.Dal.CoreEntities.msl";
        const string _commonMetadata = "res://*/Talmevik.Core.Dal.CommonEntities.csdl|res://*/Talmevik.Core.Dal.CommonEntities.ssdl|res://*/Talmevik.Core.Dal.CommonEntities.msl";
        /// <summary>
        /// These resource names have no namespace prefix, unlike the core and common models, so
        /// they must match how the view model is embedded.
        /// </summary>
        const string _clinicCoreViewMetaData = @"res://*/CoreViews.csdl|res://*/CoreViews.ssdl|res://*/CoreViews.msl";
        
        /// <summary>
        /// Starts empty, so a connection string read before ProviderConnectionString is set carries
        /// an empty provider connection string.
        /// </summary>
        string _providerConstr;


        /// <summary>
        /// Private, so Instance is the only way to get a helper and all callers share one provider
        /// string.
        /// </summary>
        EFCoreConnectionHelper()
        {
            _providerConstr = string.Empty;
        }

        static EFCoreConnectionHelper _instance;

        public string ProviderConnectionString
        {
            get { return _providerConstr; }
            set { _providerConstr = value; }
        }

        /// <summary>
        /// Dynamic create ConnectionString for EF CoreEntities
        /// Use:
        /// 1. Set ProviderConnectionString first
        /// 2. Call ConnectionString for create Entities object
        /// </summary>
        public string CoreConnectionString
        {
            get
            {
                // A new builder for each call, so no built string is cached and each read reflects
                // the current provider string.
                EntityConnectionStringBuilder connStr = new EntityConnectionStringBuilder();
                connStr.Provider = _providerName;
                connStr.Metadata = _clinicCoreMetaData;
                connStr.ProviderConnectionString = _providerConstr;
                return connStr.ConnectionString;
            }
        }

        public string CoreViewConnectionString
        {
            get
            {
                EntityConnectionStringBuilder connStr = new EntityConnectionStringBuilder();
                connStr.Provider = _providerName;
                connStr.Metadata = _clinicCoreViewMetaData;
                connStr.ProviderConnectionString = _providerConstr;
                return connStr.ConnectionString;
            }
        }

        /// <summary>
        /// Dynamic create ConnectionString for EF CommonEntities
        /// Use:
        /// 1. Set ProviderConnectionString first
        /// 2. Call ConnectionString for create Entities object
        /// </summary>
        public string CommonConnectionString
        {
            get
            {
                EntityConnectionStringBuilder connStr = new EntityConnectionStringBuilder();
                connStr.Provider = _providerName;
                connStr.Metadata = _commonMetadata;
                connStr.ProviderConnectionString = _providerConstr;
                return connStr.ConnectionString;
            }
        }

        public string MedicareConnectionString
        {
            get
            {
                EntityConnectionStringBuilder connStr = new EntityConnectionStringBuilder();
                connStr.Provider = _providerName;
                // The Medicare metadata path is written inline rather than held in a constant like
                // the others.
                connStr.Metadata = "res://*/MedicareEntities.csdl|res://*/MedicareEntities.ssdl|res://*/MedicareEntities.msl";
                connStr.ProviderConnectionString = _providerConstr;
                return connStr.ConnectionString;
            }
        }

        /// <summary>
        /// Creates the helper on the first read and returns that same object on every later read.
        /// </summary>
        public static EFCoreConnectionHelper Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new EFCoreConnectionHelper();
                }
                return _instance;
            }
        }
    }
}
