// Stands in for SQL Server's registration with EF6: the invariant name System.Data.SqlClient, which
// the library fixes, reaches PostgreSQL through Npgsql and the stand-in provider services.
using System.Data.Entity;
using Npgsql;

namespace SqlServerStandIn
{
    /// <summary>
    /// Set by the host before the first context: DbConfiguration.SetConfiguration(new StandInConfiguration()).
    /// </summary>
    public class StandInConfiguration : DbConfiguration
    {
        public StandInConfiguration()
        {
            SetProviderFactory("System.Data.SqlClient", NpgsqlFactory.Instance);
            SetProviderServices("System.Data.SqlClient", StandInProviderServices.Instance);
            AddInterceptor(new StandInCommandInterceptor());
        }
    }
}
