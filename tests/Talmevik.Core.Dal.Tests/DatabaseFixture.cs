using System;
using System.Reflection;
using System.Threading;
using System.Data.Entity;
using Npgsql;
using SqlServerStandIn;
using Talmevik.Core.Dal;
using Talmevik.Core.Dal.Controllers;
using Talmevik.Core.Dal.DTO;
using Talmevik.Security.Data.DAL;
using Talmevik.Security.Principal;
using Xunit;

namespace Talmevik.Core.Dal.Tests
{
    /// <summary>
    /// Does what the program does before its first context, on a fresh database per test class:
    /// the DbConfiguration (once per process), the schema of every model from its SSDL plus the
    /// stand-in's procedures and views, the connection string, a signed-in user, and empty caches.
    /// The server comes from TALMEVIK_PG (see .ci/with-postgres).
    /// </summary>
    public class DatabaseFixture
    {
        static readonly Lazy<bool> _configured = new Lazy<bool>(() =>
        {
            DbConfiguration.SetConfiguration(new StandInConfiguration());
            return true;
        });

        public string ConnectionString { get; private set; }
        public User User { get; private set; }

        public DatabaseFixture()
        {
            var configured = _configured.Value;
            var server = Environment.GetEnvironmentVariable("TALMEVIK_PG");
            if (string.IsNullOrEmpty(server))
                throw new InvalidOperationException("TALMEVIK_PG is not set: run the tests through .ci/with-postgres.");
            var builder = new NpgsqlConnectionStringBuilder(server) { Database = "talmevik_" + Guid.NewGuid().ToString("N") };
            StandInProviderServices.Execute(server, "CREATE DATABASE " + builder.Database);
            ConnectionString = builder.ConnectionString;
            EFCoreConnectionHelper.Instance.ProviderConnectionString = ConnectionString;

            using (var core = new CoreContext())
            using (var common = new CommonContext())
            using (var views = new CoreViewContext())
            using (var medicare = MedicareEntitiesHelper.GetContext())
                StandInProviderServices.CreateSchema(ConnectionString, core, common, views, medicare, ContextManager.Instance.Context);

            User = new User { UserGUID = Guid.NewGuid(), UserName = "tester", Rights = string.Empty, Roles = string.Empty };
            ContextManager.Instance.Context.SecurityUserViews.AddObject(User);
            ContextManager.Instance.Context.SaveChanges();

            SignIn();
            ResetCaches();
        }

        /// <summary>Thread.CurrentPrincipal is per thread: each test calls this on its own.</summary>
        public void SignIn()
        {
            Thread.CurrentPrincipal = new CustomPrincipal(User);
        }

        // The program starts with empty caches; each test class gets the same.
        static void ResetCaches()
        {
            GlobalInfo.Refresh();
            GlobalInfo.LayoutTemplate = null;
            ProviderDto.NeedToRefreshProviders = true;
            Clear(typeof(GlobalInfo), "_hiHelper");
            Clear(typeof(FreeTextController), "_instance");
            Clear(typeof(CustomizeReportManager), "_instance");
            Clear(typeof(MedicareEntitiesHelper), "_feeRates");
            CoreCommon.ReloadData();
        }

        static void Clear(Type type, params string[] fields)
        {
            foreach (var field in fields)
                type.GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        }
    }

    /// <summary>Tests on the database run one class at a time: the library's caches are static.</summary>
    [CollectionDefinition("Database", DisableParallelization = true)]
    public class DatabaseCollection
    {
    }
}
