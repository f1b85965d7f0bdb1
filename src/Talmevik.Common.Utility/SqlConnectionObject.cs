using System.Data.SqlClient;

namespace Talmevik.Common.Utility
{
    /// <summary>
    /// Runs plain SQL on a SQL Server connection string.
    /// </summary>
    public static class SqlConnectionObject
    {
        public static string ConnectionString { get; set; }

        /// <summary>
        /// The first column of the first row, or null when there is no row.
        /// </summary>
        public static object ReturnSingleField(string sql)
        {
            using (SqlConnection connection = new SqlConnection(ConnectionString))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                connection.Open();
                return command.ExecuteScalar();
            }
        }
    }
}
