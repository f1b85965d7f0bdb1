// Stands in for SQL Server's handling of the raw T-SQL the library sends (ExecuteStoreCommand): its
// [bracket] names become quoted lower-case names; and for SqlClient's readers, which hand back the CLR
// types EF expects (e.g. a byte for tinyint, where PostgreSQL only has smallint).
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity.Infrastructure.Interception;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    public sealed class StandInCommandInterceptor : DbCommandInterceptor
    {
        internal sealed class Expected
        {
            public Type[] ByOrdinal;
            public Dictionary<string, Type> ByName;
        }

        private static readonly ConditionalWeakTable<DbCommand, Expected> _expected = new ConditionalWeakTable<DbCommand, Expected>();

        // String literals and quoted names are kept as they are; only [name] outside them changes.
        private static readonly Regex _tokens = new Regex(@"'(?:[^']|'')*'|""(?:[^""]|"""")*""|\[([^\]]*)\]");

        internal static void Expect(DbCommand command, Expected expected)
        {
            _expected.Add(command, expected);
        }

        internal static string Brackets(string sql)
        {
            return _tokens.Replace(sql, m => m.Groups[1].Success ? SqlGenerator.Quote(m.Groups[1].Value) : m.Value);
        }

        private static void Translate(DbCommand command)
        {
            Expected expected;
            if (!_expected.TryGetValue(command, out expected))
                command.CommandText = Brackets(command.CommandText);
        }

        public override void NonQueryExecuting(DbCommand command, DbCommandInterceptionContext<int> interceptionContext)
        {
            Translate(command);
        }

        public override void ScalarExecuting(DbCommand command, DbCommandInterceptionContext<object> interceptionContext)
        {
            Translate(command);
        }

        public override void ReaderExecuting(DbCommand command, DbCommandInterceptionContext<DbDataReader> interceptionContext)
        {
            Translate(command);
        }

        public override void ReaderExecuted(DbCommand command, DbCommandInterceptionContext<DbDataReader> interceptionContext)
        {
            Expected expected;
            if (interceptionContext.Result != null && _expected.TryGetValue(command, out expected))
                interceptionContext.Result = new StandInDataReader(interceptionContext.Result, expected);
        }
    }
}
