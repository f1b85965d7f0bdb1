// Stands in for SQL Server's EF6 provider services (System.Data.Entity.SqlServer.SqlProviderServices):
// keeps SQL Server's provider manifest, so the SSDL stays as written for SQL Server, and runs the
// commands and the schema on PostgreSQL through Npgsql.
using System;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.SqlServer;
using System.IO;
using System.Linq;
using System.Text;
using Npgsql;

namespace SqlServerStandIn
{
    public sealed class StandInProviderServices : DbProviderServices
    {
        public static readonly StandInProviderServices Instance = new StandInProviderServices();

        private const string StoreTypeProperty = "http://schemas.microsoft.com/ado/2007/12/edm/EntityStoreSchemaGenerator:Type";

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var generator = new SqlGenerator();
            var command = new NpgsqlCommand(generator.Generate(commandTree));
            foreach (var parameter in commandTree.Parameters)
                command.Parameters.Add(CreateParameter(parameter.Key, parameter.Value, null));
            command.Parameters.AddRange(generator.ConstantParameters.ToArray());
            var expected = new StandInCommandInterceptor.Expected { ByOrdinal = generator.ExpectedByOrdinal, ByName = generator.ExpectedByName };
            return new CommandDefinition(command, expected);
        }

        private sealed class CommandDefinition : DbCommandDefinition
        {
            public CommandDefinition(DbCommand prototype, StandInCommandInterceptor.Expected expected)
                : base(prototype, p =>
                {
                    var clone = (DbCommand)((ICloneable)p).Clone();
                    StandInCommandInterceptor.Expect(clone, expected);
                    return clone;
                })
            {
            }
        }

        internal static NpgsqlParameter CreateParameter(string name, TypeUsage type, object value)
        {
            return new NpgsqlParameter(name, SqlGenerator.PgDbType(type)) { Value = value ?? DBNull.Value };
        }

        /// <summary>
        /// Gives "2008" for any connection and never opens it, unlike SqlProviderServices, which
        /// reads the server's version to choose the token.
        /// </summary>
        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return "2008";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return SqlProviderServices.Instance.GetProviderManifest(manifestToken);
        }

        /// <summary>
        /// Tables of the SSDL in lower case, text as citext, idempotent so that a table two models
        /// declare is made once (with the columns of both). Views and foreign keys are left out.
        /// </summary>
        protected override string DbCreateDatabaseScript(string providerManifestToken, StoreItemCollection storeItemCollection)
        {
            var script = new StringBuilder();
            script.AppendLine("CREATE EXTENSION IF NOT EXISTS citext WITH SCHEMA public;");
            // SQL Server converts an int to bit where a value is assigned.
            script.AppendLine("UPDATE pg_catalog.pg_cast SET castcontext = 'a' WHERE castsource = 'integer'::regtype AND casttarget = 'boolean'::regtype;");
            foreach (var schema in storeItemCollection.GetItems<EntityContainer>().SelectMany(c => c.BaseEntitySets.OfType<EntitySet>()).Select(s => s.Schema ?? "dbo").Distinct())
            {
                script.AppendLine("CREATE SCHEMA IF NOT EXISTS " + SqlGenerator.Quote(schema) + ";");
                script.AppendLine("DO $$ BEGIN EXECUTE format('ALTER DATABASE %I SET search_path = %I, public', current_database(), '" + schema.ToLowerInvariant() + "'); END $$;");
            }
            foreach (var set in storeItemCollection.GetItems<EntityContainer>().SelectMany(c => c.BaseEntitySets.OfType<EntitySet>()))
            {
                var storeType = set.MetadataProperties.FirstOrDefault(p => p.Name == StoreTypeProperty);
                if (set.DefiningQuery != null || (storeType != null && (string)storeType.Value == "Views"))
                    continue;
                var table = SqlGenerator.Table(set);
                var columns = ((EntityType)set.ElementType).Properties.Select(Column).ToList();
                script.AppendLine("CREATE TABLE IF NOT EXISTS " + table + " (" + string.Join(", ", columns)
                    + ", PRIMARY KEY (" + string.Join(", ", set.ElementType.KeyMembers.Select(k => SqlGenerator.Quote(k.Name))) + "));");
                foreach (var column in columns)
                    script.AppendLine("ALTER TABLE " + table + " ADD COLUMN IF NOT EXISTS " + column + ";");
            }
            return script.ToString();
        }

        private static string Column(EdmProperty property)
        {
            var type = SqlGenerator.PgType(property.TypeUsage);
            var column = SqlGenerator.Quote(property.Name) + " " + type + (property.Nullable ? string.Empty : " NOT NULL");
            if (property.StoreGeneratedPattern == StoreGeneratedPattern.Identity && type == "uuid")
                return column + " DEFAULT gen_random_uuid()";
            if (property.StoreGeneratedPattern == StoreGeneratedPattern.Identity)
                return column + " GENERATED BY DEFAULT AS IDENTITY";
            if (property.StoreGeneratedPattern == StoreGeneratedPattern.Computed && type == "timestamp")
                return column + " DEFAULT LOCALTIMESTAMP";
            if (property.StoreGeneratedPattern == StoreGeneratedPattern.Computed && type == "bytea")
                return column + " DEFAULT '\\x0000000000000001'";
            return column;
        }

        /// <summary>
        /// Runs a script and makes later connections see the types it created (citext).
        /// </summary>
        public static void Execute(string connectionString, string sql)
        {
            using (var connection = new NpgsqlConnection(connectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
                connection.ReloadTypes();
            }
            NpgsqlConnection.ClearAllPools();
        }

        /// <summary>
        /// The schema of each model from its SSDL, then the stand-in's procedures and views.
        /// </summary>
        public static void CreateSchema(string connectionString, params ObjectContext[] contexts)
        {
            Execute(connectionString, string.Concat(contexts.Select(c => c.CreateDatabaseScript())));
            var standIn = typeof(StandInProviderServices).Assembly;
            foreach (var name in standIn.GetManifestResourceNames().Where(n => n.EndsWith(".sql")).OrderBy(n => n))
                using (var reader = new StreamReader(standIn.GetManifestResourceStream(name)))
                    Execute(connectionString, reader.ReadToEnd());
        }
    }
}
