/*
 * Reads and writes one binary column of one table, a row at a time, by a Guid key. Each call opens
 * its own connection, runs one command and disposes both. The four names given to the constructor
 * go into the SQL text as given, while the key and the bytes are passed as parameters.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Infrastructure.DependencyResolution;

namespace Talmevik.Common.Utility
{
    public class BinaryDataInfo
    {
        public Guid Guid { get; set; }
        public byte[] DataInfo { get; set; }
    }

    /// <summary>
    /// Reads and writes one binary column of a table by its Guid key, over the same ADO.NET
    /// provider that the EF contexts use for "System.Data.SqlClient".
    /// </summary>
    public class GetBinaryData
    {
        private readonly string _connectionString;
        private readonly string _tableName;
        private readonly string _keyColumn;
        private readonly string _dataColumn;

        public GetBinaryData(string connectionString, string tableName, string keyColumn, string dataColumn)
        {
            _connectionString = connectionString;
            _tableName = tableName;
            _keyColumn = keyColumn;
            _dataColumn = dataColumn;
        }

        /// <summary>
        /// Returns null when no row has the key.
        /// </summary>
        public BinaryDataInfo GetData(Guid key)
        {
            using (DbConnection connection = OpenConnection())
            using (DbCommand command = CreateCommand(connection, string.Format("SELECT {0} FROM {1} WHERE {2} = @key", _dataColumn, _tableName, _keyColumn), key))
            using (DbDataReader reader = command.ExecuteReader())
            {
                // A missing row gives null, but a row whose column is NULL gives an object with
                // DataInfo null, so callers can tell the two apart.
                if (!reader.Read())
                    return null;
                return new BinaryDataInfo { Guid = key, DataInfo = reader.IsDBNull(0) ? null : (byte[])reader.GetValue(0) };
            }
        }

        public void Update(BinaryDataInfo info)
        {
            using (DbConnection connection = OpenConnection())
            using (DbCommand command = CreateCommand(connection, string.Format("UPDATE {1} SET {0} = @data WHERE {2} = @key", _dataColumn, _tableName, _keyColumn), info.Guid))
            {
                DbParameter data = command.CreateParameter();
                data.ParameterName = "@data";
                data.DbType = DbType.Binary;
                // The cast to object lets ?? fall back to DBNull.Value, so a null DataInfo writes
                // NULL.
                data.Value = (object)info.DataInfo ?? DBNull.Value;
                command.Parameters.Add(data);
                command.ExecuteNonQuery();
            }
        }

        private DbConnection OpenConnection()
        {
            // The factory comes from Entity Framework's resolver under the SqlClient name, so the
            // active DbConfiguration decides the provider; the connection is returned open, and
            // the caller must dispose it.
            DbConnection connection = DbConfiguration.DependencyResolver.GetService<DbProviderFactory>("System.Data.SqlClient").CreateConnection();
            connection.ConnectionString = _connectionString;
            connection.Open();
            return connection;
        }

        private static DbCommand CreateCommand(DbConnection connection, string sql, Guid key)
        {
            DbCommand command = connection.CreateCommand();
            command.CommandText = sql;
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = "@key";
            parameter.Value = key;
            command.Parameters.Add(parameter);
            return command;
        }
    }
}
