// Stands in for SQL Server's SQL generation (EntityFramework.SqlServer): turns EF6 command trees into
// PostgreSQL text. Every relational node becomes a SELECT whose columns are the leaf paths of its row
// type (c1, c2, ...); a bound variable maps each property path to its column.
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Globalization;
using System.Linq;
using System.Text;
using NpgsqlTypes;
using Npgsql;

namespace SqlServerStandIn
{
    /// <summary>
    /// Unlike the SQL Server provider's generator, which writes T-SQL with bracketed, case-kept
    /// identifiers, this stub writes PostgreSQL. It double-quotes identifiers in lower case and
    /// casts text to citext.
    /// </summary>
    internal sealed class SqlGenerator
    {
        private sealed class Field
        {
            public string[] Path;
            public string Sql;
            public Field(string[] path, string sql) { Path = path; Sql = sql; }
        }

        private sealed class Column
        {
            public string[] Path;
            public string Name;
        }

        private sealed class Relation
        {
            public string Sql;
            public List<Column> Columns = new List<Column>();
            // Hidden sort columns (name + direction) that a sorted relation carries upwards.
            public List<string[]> Order = new List<string[]>();
        }

        private readonly Dictionary<string, List<Field>> _variables = new Dictionary<string, List<Field>>();
        private int _counter;
        private bool _constantsAsParameters;

        /// <summary>Parameters made from the constants of insert/update/delete trees.</summary>
        public readonly List<NpgsqlParameter> ConstantParameters = new List<NpgsqlParameter>();

        /// <summary>CLR types the reader must hand back, by ordinal (queries, RETURNING) ...</summary>
        public Type[] ExpectedByOrdinal;
        /// <summary>... or by column name (function results).</summary>
        public Dictionary<string, Type> ExpectedByName;

        public string Generate(DbCommandTree tree)
        {
            switch (tree.CommandTreeKind)
            {
                case DbCommandTreeKind.Query: return Query(((DbQueryCommandTree)tree).Query);
                case DbCommandTreeKind.Insert: return Insert((DbInsertCommandTree)tree);
                case DbCommandTreeKind.Update: return Update((DbUpdateCommandTree)tree);
                case DbCommandTreeKind.Delete: return Delete((DbDeleteCommandTree)tree);
                case DbCommandTreeKind.Function: return FunctionCall((DbFunctionCommandTree)tree);
            }
            throw new NotSupportedException(tree.CommandTreeKind.ToString());
        }

        #region Commands

        private string Query(DbExpression query)
        {
            var r = Rel(query);
            var a = Alias();
            var element = ((CollectionType)query.ResultType.EdmType).TypeUsage;
            var fields = Flatten(element, new string[0]);
            ExpectedByOrdinal = fields.Select(f => ClrType(f.Value)).ToArray();
            var select = string.Join(", ", fields.Select(f => a + "." + Find(r, f.Key).Name + " AS " + Quote(f.Key.Length == 0 ? "c1" : f.Key[f.Key.Length - 1], false)));
            return "SELECT " + select + " FROM (" + r.Sql + ") AS " + a + OrderBy(a, r.Order);
        }

        private string Insert(DbInsertCommandTree tree)
        {
            _constantsAsParameters = true;
            BindTarget(tree.Target);
            var sql = new StringBuilder("INSERT INTO " + Table(((DbScanExpression)tree.Target.Expression).Target));
            if (tree.SetClauses.Count == 0)
                sql.Append(" DEFAULT VALUES");
            else
                sql.Append(" (" + string.Join(", ", tree.SetClauses.Cast<DbSetClause>().Select(c => SingleValueSql(c.Property))) + ") VALUES ("
                    + string.Join(", ", tree.SetClauses.Cast<DbSetClause>().Select(c => SingleValueSql(c.Value))) + ")");
            return sql + Returning(tree.Returning);
        }

        private string Update(DbUpdateCommandTree tree)
        {
            _constantsAsParameters = true;
            BindTarget(tree.Target);
            var set = tree.SetClauses.Count == 0
                ? Quote(((DbScanExpression)tree.Target.Expression).Target.ElementType.KeyMembers[0].Name) + " = " + Quote(((DbScanExpression)tree.Target.Expression).Target.ElementType.KeyMembers[0].Name)
                : string.Join(", ", tree.SetClauses.Cast<DbSetClause>().Select(c => SingleValueSql(c.Property) + " = " + SingleValueSql(c.Value)));
            return "UPDATE " + Table(((DbScanExpression)tree.Target.Expression).Target) + " SET " + set + " WHERE " + SingleValueSql(tree.Predicate) + Returning(tree.Returning);
        }

        private string Delete(DbDeleteCommandTree tree)
        {
            _constantsAsParameters = true;
            BindTarget(tree.Target);
            return "DELETE FROM " + Table(((DbScanExpression)tree.Target.Expression).Target) + " WHERE " + SingleValueSql(tree.Predicate);
        }

        private void BindTarget(DbExpressionBinding target)
        {
            _variables[target.VariableName] = ((EntityType)((DbScanExpression)target.Expression).Target.ElementType).Properties
                .Select(p => new Field(new[] { p.Name }, Quote(p.Name))).ToList();
        }

        private string Returning(DbExpression returning)
        {
            if (returning == null)
                return string.Empty;
            var fields = Val(returning);
            var types = Flatten(returning.ResultType, new string[0]);
            ExpectedByOrdinal = types.Select(t => ClrType(t.Value)).ToArray();
            return " RETURNING " + string.Join(", ", fields.Select(f => f.Sql + " AS " + Quote(f.Path[f.Path.Length - 1], false)));
        }

        // A stored procedure is a PostgreSQL function of the same name, in lower case.
        private string FunctionCall(DbFunctionCommandTree tree)
        {
            var function = tree.EdmFunction;
            if (tree.ResultType != null)
            {
                ExpectedByName = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
                foreach (var f in Flatten(((CollectionType)tree.ResultType.EdmType).TypeUsage, new string[0]))
                    ExpectedByName[f.Key.Length == 0 ? "" : f.Key[f.Key.Length - 1]] = ClrType(f.Value);
            }
            // The SQL Server provider runs a function tree as a stored-procedure command by name.
            // This stub instead selects from a function call, passing each parameter as @name in
            // the function's declared order.
            return "SELECT * FROM " + Quote(function.StoreFunctionNameAttribute ?? function.Name) + "("
                + string.Join(", ", function.Parameters.Select(p => "@" + p.Name)) + ")";
        }

        #endregion

        #region Relational nodes

        private Relation Rel(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                    {
                        var set = ((DbScanExpression)e).Target;
                        var a = Alias();
                        var r = new Relation();
                        var select = new List<string>();
                        foreach (var p in ((EntityType)set.ElementType).Properties)
                            select.Add(a + "." + Quote(p.Name) + " AS " + Add(r, new[] { p.Name }));
                        r.Sql = "SELECT " + string.Join(", ", select) + " FROM " + Table(set) + " AS " + a;
                        return r;
                    }
                case DbExpressionKind.Filter:
                    {
                        var f = (DbFilterExpression)e;
                        var input = Rel(f.Input.Expression);
                        var a = Alias();
                        var predicate = In(f.Input.VariableName, Fields(input, a), () => SingleValueSql(f.Predicate));
                        return new Relation { Sql = "SELECT * FROM (" + input.Sql + ") AS " + a + " WHERE " + predicate + OrderBy(a, input.Order), Columns = input.Columns, Order = input.Order };
                    }
                case DbExpressionKind.Project:
                    {
                        var p = (DbProjectExpression)e;
                        var input = Rel(p.Input.Expression);
                        var a = Alias();
                        var fields = In(p.Input.VariableName, Fields(input, a), () => Val(p.Projection));
                        var r = new Relation { Order = input.Order };
                        var select = fields.Select(f => f.Sql + " AS " + Add(r, f.Path)).Concat(input.Order.Select(o => a + "." + o[0] + " AS " + o[0]));
                        r.Sql = "SELECT " + string.Join(", ", select) + " FROM (" + input.Sql + ") AS " + a + OrderBy(a, input.Order);
                        return r;
                    }
                case DbExpressionKind.InnerJoin:
                case DbExpressionKind.LeftOuterJoin:
                case DbExpressionKind.FullOuterJoin:
                    {
                        var j = (DbJoinExpression)e;
                        var join = e.ExpressionKind == DbExpressionKind.InnerJoin ? " INNER JOIN " : e.ExpressionKind == DbExpressionKind.LeftOuterJoin ? " LEFT OUTER JOIN " : " FULL OUTER JOIN ";
                        return Joined(new[] { j.Left, j.Right }, join, j.JoinCondition, false);
                    }
                case DbExpressionKind.CrossJoin:
                    return Joined(((DbCrossJoinExpression)e).Inputs, " CROSS JOIN ", null, false);
                case DbExpressionKind.CrossApply:
                case DbExpressionKind.OuterApply:
                    {
                        var ap = (DbApplyExpression)e;
                        return Joined(new[] { ap.Input, ap.Apply }, e.ExpressionKind == DbExpressionKind.CrossApply ? " CROSS JOIN LATERAL " : " LEFT OUTER JOIN LATERAL ", null, true);
                    }
                case DbExpressionKind.GroupBy:
                    return GroupBy((DbGroupByExpression)e);
                case DbExpressionKind.Sort:
                    {
                        var s = (DbSortExpression)e;
                        return Sorted(s.Input, s.SortOrder, string.Empty);
                    }
                case DbExpressionKind.Skip:
                    {
                        var s = (DbSkipExpression)e;
                        return Sorted(s.Input, s.SortOrder, " OFFSET " + SingleValueSql(s.Count));
                    }
                case DbExpressionKind.Limit:
                    {
                        var l = (DbLimitExpression)e;
                        var input = Rel(l.Argument);
                        var a = Alias();
                        // SQL Server writes TOP (n) WITH TIES. Here WITH TIES is kept only when
                        // the input carries a sort order; otherwise it becomes a plain LIMIT.
                        var limit = l.WithTies && input.Order.Count > 0 ? " FETCH FIRST (" + SingleValueSql(l.Limit) + ") ROWS WITH TIES" : " LIMIT " + SingleValueSql(l.Limit);
                        return new Relation { Sql = "SELECT * FROM (" + input.Sql + ") AS " + a + OrderBy(a, input.Order) + limit, Columns = input.Columns, Order = input.Order };
                    }
                case DbExpressionKind.Distinct:
                    {
                        var input = Rel(((DbDistinctExpression)e).Argument);
                        var a = Alias();
                        var r = new Relation();
                        var select = input.Columns.Select(c => a + "." + c.Name + " AS " + Add(r, c.Path)).ToList();
                        r.Sql = "SELECT DISTINCT " + string.Join(", ", select) + " FROM (" + input.Sql + ") AS " + a;
                        return r;
                    }
                case DbExpressionKind.UnionAll:
                case DbExpressionKind.Intersect:
                case DbExpressionKind.Except:
                    {
                        var b = (DbBinaryExpression)e;
                        var left = Rel(b.Left);
                        var right = Rel(b.Right);
                        var la = Alias();
                        var ra = Alias();
                        var r = new Relation();
                        var leftSelect = left.Columns.Select(c => la + "." + c.Name + " AS " + Add(r, c.Path)).ToList();
                        var rightSelect = right.Columns.Select(c => ra + "." + c.Name).ToList();
                        var op = e.ExpressionKind == DbExpressionKind.UnionAll ? " UNION ALL " : e.ExpressionKind == DbExpressionKind.Intersect ? " INTERSECT " : " EXCEPT ";
                        r.Sql = "SELECT " + string.Join(", ", leftSelect) + " FROM (" + left.Sql + ") AS " + la + op
                            + "SELECT " + string.Join(", ", rightSelect) + " FROM (" + right.Sql + ") AS " + ra;
                        return r;
                    }
                case DbExpressionKind.NewInstance:
                    {
                        // A collection constructor: one SELECT without FROM per element.
                        var n = (DbNewInstanceExpression)e;
                        var r = new Relation();
                        if (n.Arguments.Count == 0)
                        {
                            var nulls = Flatten(((CollectionType)e.ResultType.EdmType).TypeUsage, new string[0]);
                            r.Sql = "SELECT " + string.Join(", ", nulls.Select(f => "CAST(NULL AS " + PgType(f.Value) + ") AS " + Add(r, f.Key))) + " WHERE FALSE";
                            return r;
                        }
                        var rows = new List<string>();
                        foreach (var argument in n.Arguments)
                        {
                            var fields = Val(argument);
                            if (rows.Count == 0)
                                rows.Add("SELECT " + string.Join(", ", fields.Select(f => f.Sql + " AS " + Add(r, f.Path))));
                            else
                                rows.Add("SELECT " + string.Join(", ", fields.Select(f => f.Sql)));
                        }
                        r.Sql = string.Join(" UNION ALL ", rows);
                        return r;
                    }
            }
            throw new NotSupportedException("Relational expression " + e.ExpressionKind);
        }

        private Relation Joined(IList<DbExpressionBinding> inputs, string join, DbExpression condition, bool lateral)
        {
            var r = new Relation();
            var select = new List<string>();
            var from = new StringBuilder();
            var saved = new List<KeyValuePair<string, List<Field>>>();
            foreach (var input in inputs)
            {
                var rel = Rel(input.Expression);
                var a = Alias();
                from.Append((from.Length == 0 ? string.Empty : join) + "(" + rel.Sql + ") AS " + a + (lateral && from.Length > 0 && join.StartsWith(" LEFT") ? " ON TRUE" : string.Empty));
                foreach (var c in rel.Columns)
                    select.Add(a + "." + c.Name + " AS " + Add(r, new[] { input.VariableName }.Concat(c.Path).ToArray()));
                List<Field> old;
                saved.Add(new KeyValuePair<string, List<Field>>(input.VariableName, _variables.TryGetValue(input.VariableName, out old) ? old : null));
                _variables[input.VariableName] = Fields(rel, a);
            }
            if (condition != null)
                from.Append(" ON " + SingleValueSql(condition));
            saved.Reverse();
            foreach (var s in saved)
                Restore(s.Key, s.Value);
            r.Sql = "SELECT " + string.Join(", ", select) + " FROM " + from;
            return r;
        }

        private Relation Sorted(DbExpressionBinding binding, IList<DbSortClause> sortOrder, string offset)
        {
            var input = Rel(binding.Expression);
            var a = Alias();
            var r = new Relation { Columns = input.Columns };
            var keys = In(binding.VariableName, Fields(input, a), () => sortOrder.Select(k => SingleValueSql(k.Expression)).ToList());
            var select = new List<string>();
            for (int i = 0; i < keys.Count; i++)
            {
                var name = "s" + (++_counter);
                select.Add(keys[i] + " AS " + name);
                // SQL Server puts nulls first in ascending order.
                r.Order.Add(new[] { name, sortOrder[i].Ascending ? "ASC NULLS FIRST" : "DESC NULLS LAST" });
            }
            r.Sql = "SELECT " + a + ".*, " + string.Join(", ", select) + " FROM (" + input.Sql + ") AS " + a + OrderBy(null, r.Order) + offset;
            return r;
        }

        private Relation GroupBy(DbGroupByExpression g)
        {
            var input = Rel(g.Input.Expression);
            var a = Alias();
            var fields = Fields(input, a);
            var keys = In(g.Input.VariableName, fields, () => g.Keys.Select(Val).ToList());
            var properties = ((RowType)((CollectionType)g.ResultType.EdmType).TypeUsage.EdmType).Properties;
            var r = new Relation();
            var inner = new List<string>();
            var select = new List<string>();
            var groupBy = new List<string>();
            for (int i = 0; i < keys.Count; i++)
                foreach (var key in keys[i])
                {
                    var name = "g" + (++_counter);
                    inner.Add(key.Sql + " AS " + name);
                    groupBy.Add(a + "." + name);
                    select.Add(a + "." + name + " AS " + Add(r, new[] { properties[i].Name }.Concat(key.Path).ToArray()));
                }
            In(g.Input.GroupVariableName, fields, () =>
            {
                for (int i = 0; i < g.Aggregates.Count; i++)
                    select.Add(Aggregate((DbFunctionAggregate)g.Aggregates[i]) + " AS " + Add(r, new[] { properties[keys.Count + i].Name }));
                return 0;
            });
            r.Sql = "SELECT " + string.Join(", ", select) + " FROM (SELECT " + a + ".*" + string.Concat(inner.Select(k => ", " + k)) + " FROM (" + input.Sql + ") AS " + a + ") AS " + a
                + (groupBy.Count > 0 ? " GROUP BY " + string.Join(", ", groupBy) : string.Empty);
            return r;
        }

        private string Aggregate(DbFunctionAggregate aggregate)
        {
            var name = aggregate.Function.Name.ToUpperInvariant();
            // PostgreSQL has no COUNT_BIG, so BIGCOUNT maps to count, which already yields bigint.
            // Every aggregate is then cast to its EDM result type.
            var function = name == "BIGCOUNT" ? "count" : name.ToLowerInvariant();
            var arguments = string.Join(", ", aggregate.Arguments.Select(SingleValueSql));
            return "CAST(" + function + "(" + (aggregate.Distinct ? "DISTINCT " : string.Empty) + arguments + ") AS " + PgType(aggregate.ResultType) + ")";
        }

        #endregion

        #region Scalar and structured values

        private string SingleValueSql(DbExpression e)
        {
            var v = Val(e);
            if (v.Count != 1)
                throw new NotSupportedException("Expected a single value: " + e.ExpressionKind);
            return v[0].Sql;
        }

        private static List<Field> Scalar(string sql)
        {
            return new List<Field> { new Field(new string[0], sql) };
        }

        private List<Field> Val(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Constant:
                    return Scalar(Constant((DbConstantExpression)e));
                case DbExpressionKind.Null:
                    return Flatten(e.ResultType, new string[0]).Select(f => new Field(f.Key, "CAST(NULL AS " + PgType(f.Value) + ")")).ToList();
                case DbExpressionKind.ParameterReference:
                    return Scalar("@" + ((DbParameterReferenceExpression)e).ParameterName);
                case DbExpressionKind.VariableReference:
                    return _variables[((DbVariableReferenceExpression)e).VariableName];
                case DbExpressionKind.Property:
                    {
                        var p = (DbPropertyExpression)e;
                        return Val(p.Instance).Where(f => f.Path.Length > 0 && f.Path[0] == p.Property.Name)
                            .Select(f => new Field(f.Path.Skip(1).ToArray(), f.Sql)).ToList();
                    }
                case DbExpressionKind.NewInstance:
                    {
                        var n = (DbNewInstanceExpression)e;
                        var members = ((StructuralType)e.ResultType.EdmType).Members.OfType<EdmProperty>().ToList();
                        var result = new List<Field>();
                        for (int i = 0; i < n.Arguments.Count; i++)
                            result.AddRange(Val(n.Arguments[i]).Select(f => new Field(new[] { members[i].Name }.Concat(f.Path).ToArray(), f.Sql)));
                        return result;
                    }
                case DbExpressionKind.Case:
                    {
                        var c = (DbCaseExpression)e;
                        var @else = Val(c.Else);
                        var whens = c.When.Select(SingleValueSql).ToList();
                        var thens = c.Then.Select(Val).ToList();
                        return @else.Select((f, i) => new Field(f.Path, "CASE" + string.Concat(whens.Select((w, k) => " WHEN " + w + " THEN " + thens[k][i].Sql)) + " ELSE " + f.Sql + " END")).ToList();
                    }
                case DbExpressionKind.IsNull:
                    {
                        var fields = Val(((DbIsNullExpression)e).Argument);
                        return Scalar("(" + string.Join(" AND ", fields.Select(f => f.Sql + " IS NULL")) + ")");
                    }
                case DbExpressionKind.Element:
                    {
                        var input = Rel(((DbElementExpression)e).Argument);
                        var a = Alias();
                        // EF unwraps the single property of a row when the element is a primitive.
                        var unwrap = !(e.ResultType.EdmType is StructuralType);
                        return input.Columns.Select(c => new Field(unwrap ? new string[0] : c.Path, "(SELECT " + a + "." + c.Name + " FROM (" + input.Sql + ") AS " + a + ")")).ToList();
                    }
            }
            return Scalar(ScalarSql(e));
        }

        private string ScalarSql(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Equals: return Binary(e, " = ");
                case DbExpressionKind.NotEquals: return Binary(e, " <> ");
                case DbExpressionKind.LessThan: return Binary(e, " < ");
                case DbExpressionKind.LessThanOrEquals: return Binary(e, " <= ");
                case DbExpressionKind.GreaterThan: return Binary(e, " > ");
                case DbExpressionKind.GreaterThanOrEquals: return Binary(e, " >= ");
                case DbExpressionKind.And: return Binary(e, " AND ");
                case DbExpressionKind.Or: return Binary(e, " OR ");
                case DbExpressionKind.Not:
                    {
                        var argument = ((DbNotExpression)e).Argument;
                        if (argument.ExpressionKind == DbExpressionKind.IsEmpty)
                            return "EXISTS (" + Rel(((DbIsEmptyExpression)argument).Argument).Sql + ")";
                        return "(NOT " + SingleValueSql(argument) + ")";
                    }
                case DbExpressionKind.IsEmpty:
                    return "(NOT EXISTS (" + Rel(((DbIsEmptyExpression)e).Argument).Sql + "))";
                case DbExpressionKind.Plus: return Arithmetic(e, " + ");
                case DbExpressionKind.Minus: return Arithmetic(e, " - ");
                case DbExpressionKind.Multiply: return Arithmetic(e, " * ");
                case DbExpressionKind.Divide: return Arithmetic(e, " / ");
                case DbExpressionKind.Modulo: return Arithmetic(e, " % ");
                case DbExpressionKind.UnaryMinus: return "(-" + SingleValueSql(((DbArithmeticExpression)e).Arguments[0]) + ")";
                case DbExpressionKind.Cast:
                    return "CAST(" + SingleValueSql(((DbCastExpression)e).Argument) + " AS " + PgType(e.ResultType) + ")";
                case DbExpressionKind.Like:
                    {
                        var l = (DbLikeExpression)e;
                        // SQL Server's LIKE has no escape character unless one is given.
                        var escape = l.Escape.ExpressionKind == DbExpressionKind.Null ? "''" : SingleValueSql(l.Escape);
                        // SQL Server's LIKE follows the column's collation. The citext casts here
                        // make the match ignore case whatever the column's type.
                        return "(CAST(" + SingleValueSql(l.Argument) + " AS citext) LIKE CAST(" + SingleValueSql(l.Pattern) + " AS citext) ESCAPE " + escape + ")";
                    }
                case DbExpressionKind.In:
                    {
                        var i = (DbInExpression)e;
                        return i.List.Count == 0 ? "FALSE" : "(" + SingleValueSql(i.Item) + " IN (" + string.Join(", ", i.List.Select(SingleValueSql)) + "))";
                    }
                case DbExpressionKind.Function:
                    return Function((DbFunctionExpression)e);
            }
            throw new NotSupportedException("Expression " + e.ExpressionKind);
        }

        private string Binary(DbExpression e, string op)
        {
            var b = (DbBinaryExpression)e;
            return "(" + SingleValueSql(b.Left) + op + SingleValueSql(b.Right) + ")";
        }

        private string Arithmetic(DbExpression e, string op)
        {
            return "(" + string.Join(op, ((DbArithmeticExpression)e).Arguments.Select(SingleValueSql)) + ")";
        }

        private string Constant(DbConstantExpression c)
        {
            if (_constantsAsParameters)
            {
                var name = "p" + ConstantParameters.Count;
                ConstantParameters.Add(StandInProviderServices.CreateParameter(name, c.ResultType, c.Value));
                return "@" + name;
            }
            var v = c.Value;
            var invariant = CultureInfo.InvariantCulture;
            // SQL Server gets an N'…' Unicode literal, whereas this stub writes a citext cast, so
            // comparisons against the constant ignore case.
            if (v is string) return "CAST('" + ((string)v).Replace("'", "''") + "' AS citext)";
            if (v is bool) return (bool)v ? "TRUE" : "FALSE";
            if (v is Guid) return "CAST('" + v + "' AS uuid)";
            if (v is DateTime) return "CAST('" + ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.ffffff", invariant) + "' AS " + PgType(c.ResultType) + ")";
            if (v is DateTimeOffset) return "CAST('" + ((DateTimeOffset)v).ToString("yyyy-MM-dd HH:mm:ss.ffffffzzz", invariant) + "' AS timestamptz)";
            if (v is TimeSpan) return "CAST('" + ((TimeSpan)v).ToString("c", invariant) + "' AS " + PgType(c.ResultType) + ")";
            // SQL Server takes a 0x… binary literal, while PostgreSQL's bytea takes the hex form
            // '\x…' written here.
            if (v is byte[]) return "CAST('\\x" + BitConverter.ToString((byte[])v).Replace("-", string.Empty) + "' AS bytea)";
            if (v is double || v is float) return "CAST('" + ((IFormattable)v).ToString("R", invariant) + "' AS " + PgType(c.ResultType) + ")";
            return "CAST(" + ((IFormattable)v).ToString(null, invariant) + " AS " + PgType(c.ResultType) + ")";
        }

        #endregion

        #region Functions

        private string Function(DbFunctionExpression f)
        {
            var sql = FunctionSql(f);
            // Text compares without case in SQL Server, so string results stay citext.
            var primitive = f.ResultType.EdmType as PrimitiveType;
            return primitive != null && primitive.PrimitiveTypeKind == PrimitiveTypeKind.String ? "CAST(" + sql + " AS citext)" : sql;
        }

        private string FunctionSql(DbFunctionExpression f)
        {
            var function = f.Function;
            var args = f.Arguments.Select(a => function.Name == "DATEDIFF" && a == f.Arguments[0] ? null : SingleValueSql(a)).ToList();
            if (function.NamespaceName == "Edm")
            {
                switch (function.Name)
                {
                    case "Concat": return "(" + args[0] + " || " + args[1] + ")";
                    case "Contains": return "(strpos(CAST(" + args[0] + " AS citext), CAST(" + args[1] + " AS citext)) > 0)";
                    case "StartsWith": return "(strpos(CAST(" + args[0] + " AS citext), CAST(" + args[1] + " AS citext)) = 1)";
                    case "EndsWith": return "(CAST(right(" + args[0] + ", char_length(" + args[1] + ")) AS citext) = CAST(" + args[1] + " AS citext))";
                    case "IndexOf": return "strpos(CAST(" + args[1] + " AS citext), CAST(" + args[0] + " AS citext))";
                    case "Length": return "char_length(" + args[0] + ")";
                    case "Substring": return "substr(" + args[0] + ", " + args[1] + ", " + args[2] + ")";
                    case "Left": return "left(" + args[0] + ", " + args[1] + ")";
                    case "Right": return "right(" + args[0] + ", " + args[1] + ")";
                    case "ToUpper": return "upper(" + args[0] + ")";
                    case "ToLower": return "lower(" + args[0] + ")";
                    case "Trim": return "btrim(" + args[0] + ")";
                    case "LTrim": return "ltrim(" + args[0] + ")";
                    case "RTrim": return "rtrim(" + args[0] + ")";
                    case "Replace": return "replace(" + args[0] + ", " + args[1] + ", " + args[2] + ")";
                    case "Year":
                    case "Month":
                    case "Day":
                    case "Hour":
                    case "Minute":
                        return "CAST(date_part('" + function.Name.ToLowerInvariant() + "', " + args[0] + ") AS integer)";
                    case "Second": return "CAST(floor(date_part('second', " + args[0] + ")) AS integer)";
                    case "CurrentDateTime": return "LOCALTIMESTAMP";
                    case "CurrentUtcDateTime": return "CAST(timezone('UTC', now()) AS timestamp)";
                    case "TruncateTime": return "date_trunc('day', " + args[0] + ")";
                    case "AddYears": return AddInterval(args, "1 year");
                    case "AddMonths": return AddInterval(args, "1 month");
                    case "AddDays": return AddInterval(args, "1 day");
                    case "AddHours": return AddInterval(args, "1 hour");
                    case "AddMinutes": return AddInterval(args, "1 minute");
                    case "AddSeconds": return AddInterval(args, "1 second");
                    case "DiffYears": return DateDiff("year", args[0], args[1]);
                    case "DiffMonths": return DateDiff("month", args[0], args[1]);
                    case "DiffDays": return DateDiff("day", args[0], args[1]);
                    case "DiffHours": return DateDiff("hour", args[0], args[1]);
                    case "DiffMinutes": return DateDiff("minute", args[0], args[1]);
                    case "DiffSeconds": return DateDiff("second", args[0], args[1]);
                    case "Abs": return "abs(" + args[0] + ")";
                    // SQL Server rounds halves away from zero, as numeric does here.
                    case "Round": return "CAST(round(CAST(" + args[0] + " AS numeric)" + (args.Count > 1 ? ", " + args[1] : string.Empty) + ") AS " + PgType(f.ResultType) + ")";
                    case "Truncate": return "CAST(trunc(CAST(" + args[0] + " AS numeric), " + args[1] + ") AS " + PgType(f.ResultType) + ")";
                    case "Floor": return "floor(" + args[0] + ")";
                    case "Ceiling": return "ceil(" + args[0] + ")";
                }
            }
            else if (function.NamespaceName == "SqlServer" && function.Name == "DATEDIFF")
                return DateDiff((string)((DbConstantExpression)f.Arguments[0]).Value, args[1], args[2]);
            else if (function.BuiltInAttribute)
                return (function.StoreFunctionNameAttribute ?? function.Name).ToLowerInvariant() + "(" + string.Join(", ", args) + ")";
            else
                return Quote(function.Schema ?? "dbo") + "." + Quote(function.StoreFunctionNameAttribute ?? function.Name) + "(" + string.Join(", ", args) + ")";
            throw new NotSupportedException("Function " + function.FullName);
        }

        private static string AddInterval(List<string> args, string unit)
        {
            return "(" + args[0] + " + " + args[1] + " * INTERVAL '" + unit + "')";
        }

        // SQL Server's DATEDIFF counts the boundaries of the date part crossed between the two values.
        private static string DateDiff(string part, string start, string end)
        {
            switch (part.ToLowerInvariant())
            {
                case "year":
                case "yy":
                case "yyyy":
                    return "CAST(date_part('year', " + end + ") - date_part('year', " + start + ") AS integer)";
                case "month":
                case "mm":
                case "m":
                    return "CAST((date_part('year', " + end + ") - date_part('year', " + start + ")) * 12 + date_part('month', " + end + ") - date_part('month', " + start + ") AS integer)";
                case "day":
                case "dd":
                case "d":
                    return "(CAST(" + end + " AS date) - CAST(" + start + " AS date))";
                case "hour":
                case "hh":
                    return "CAST(date_part('epoch', date_trunc('hour', " + end + ") - date_trunc('hour', " + start + ")) / 3600 AS integer)";
                case "minute":
                case "mi":
                case "n":
                    return "CAST(date_part('epoch', date_trunc('minute', " + end + ") - date_trunc('minute', " + start + ")) / 60 AS integer)";
                case "second":
                case "ss":
                case "s":
                    return "CAST(date_part('epoch', date_trunc('second', " + end + ") - date_trunc('second', " + start + ")) AS integer)";
            }
            // SQL Server's DATEDIFF also accepts parts such as quarter, week and millisecond. Here
            // any part outside the six groups above throws.
            throw new NotSupportedException("DATEDIFF " + part);
        }

        #endregion

        #region Helpers

        private string Alias()
        {
            return "t" + (++_counter);
        }

        private static string Add(Relation r, string[] path)
        {
            var name = "c" + (r.Columns.Count + 1);
            r.Columns.Add(new Column { Path = path, Name = name });
            return name;
        }

        private static Column Find(Relation r, string[] path)
        {
            return r.Columns.First(c => c.Path.SequenceEqual(path));
        }

        private static List<Field> Fields(Relation r, string alias)
        {
            return r.Columns.Select(c => new Field(c.Path, alias + "." + c.Name)).ToList();
        }

        private static string OrderBy(string alias, List<string[]> order)
        {
            return order.Count == 0 ? string.Empty : " ORDER BY " + string.Join(", ", order.Select(o => (alias == null ? string.Empty : alias + ".") + o[0] + " " + o[1]));
        }

        private T In<T>(string variable, List<Field> fields, Func<T> body)
        {
            List<Field> old;
            _variables.TryGetValue(variable, out old);
            _variables[variable] = fields;
            try
            {
                return body();
            }
            finally
            {
                Restore(variable, old);
            }
        }

        private void Restore(string variable, List<Field> old)
        {
            if (old == null)
                _variables.Remove(variable);
            else
                _variables[variable] = old;
        }

        /// <summary>Leaf paths of a row, entity or complex type (a primitive type is one empty path).</summary>
        private static List<KeyValuePair<string[], TypeUsage>> Flatten(TypeUsage type, string[] prefix)
        {
            var result = new List<KeyValuePair<string[], TypeUsage>>();
            var structural = type.EdmType as StructuralType;
            if (structural == null)
                result.Add(new KeyValuePair<string[], TypeUsage>(prefix, type));
            else
                foreach (var p in structural.Members.OfType<EdmProperty>())
                    result.AddRange(Flatten(p.TypeUsage, prefix.Concat(new[] { p.Name }).ToArray()));
            return result;
        }

        /// <summary>Every identifier the stand-in writes is a quoted lower-case name.</summary>
        internal static string Quote(string name, bool lower = true)
        {
            // The SQL Server provider brackets names and keeps their case. Here names are
            // lower-cased unless lower is false, which Query and Returning pass so result column
            // aliases keep the model's spelling.
            return "\"" + (lower ? name.ToLowerInvariant() : name).Replace("\"", "\"\"") + "\"";
        }

        internal static string Table(EntitySetBase set)
        {
            if (set.DefiningQuery != null)
                return "(" + StandInCommandInterceptor.Brackets(set.DefiningQuery) + ")";
            return Quote(set.Schema ?? "dbo") + "." + Quote(set.Table ?? set.Name);
        }

        internal static Type ClrType(TypeUsage type)
        {
            var primitive = type.EdmType as PrimitiveType;
            return primitive == null ? null : primitive.ClrEquivalentType;
        }

        /// <summary>PostgreSQL type for a SQL Server store type (or an EDM primitive type).</summary>
        internal static string PgType(TypeUsage type)
        {
            var primitive = (PrimitiveType)type.EdmType;
            switch (primitive.Name.ToLowerInvariant())
            {
                case "date": return "date";
                case "money":
                case "smallmoney": return "numeric(19,4)";
            }
            switch (primitive.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Binary: return "bytea";
                case PrimitiveTypeKind.Boolean: return "boolean";
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.SByte:
                case PrimitiveTypeKind.Int16: return "smallint";
                case PrimitiveTypeKind.Int32: return "integer";
                case PrimitiveTypeKind.Int64: return "bigint";
                case PrimitiveTypeKind.DateTime: return "timestamp";
                case PrimitiveTypeKind.DateTimeOffset: return "timestamptz";
                case PrimitiveTypeKind.Time: return "time";
                case PrimitiveTypeKind.Double: return "double precision";
                case PrimitiveTypeKind.Single: return "real";
                case PrimitiveTypeKind.Guid: return "uuid";
                case PrimitiveTypeKind.String: return "citext";
                case PrimitiveTypeKind.Decimal:
                    Facet precision, scale;
                    if (type.Facets.TryGetValue("Precision", false, out precision) && precision.Value is byte
                        && type.Facets.TryGetValue("Scale", false, out scale) && scale.Value is byte)
                        return "numeric(" + precision.Value + "," + scale.Value + ")";
                    return "numeric";
            }
            // Spatial types, which the SQL Server provider handles, have no case above and end
            // here with NotSupportedException.
            throw new NotSupportedException("Type " + primitive.Name);
        }

        internal static NpgsqlDbType PgDbType(TypeUsage type)
        {
            var primitive = (PrimitiveType)type.EdmType;
            if (primitive.Name.ToLowerInvariant() == "date")
                return NpgsqlDbType.Date;
            switch (primitive.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Binary: return NpgsqlDbType.Bytea;
                case PrimitiveTypeKind.Boolean: return NpgsqlDbType.Boolean;
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.SByte:
                case PrimitiveTypeKind.Int16: return NpgsqlDbType.Smallint;
                case PrimitiveTypeKind.Int32: return NpgsqlDbType.Integer;
                case PrimitiveTypeKind.Int64: return NpgsqlDbType.Bigint;
                case PrimitiveTypeKind.DateTime: return NpgsqlDbType.Timestamp;
                case PrimitiveTypeKind.DateTimeOffset: return NpgsqlDbType.TimestampTz;
                case PrimitiveTypeKind.Time: return NpgsqlDbType.Time;
                case PrimitiveTypeKind.Double: return NpgsqlDbType.Double;
                case PrimitiveTypeKind.Single: return NpgsqlDbType.Real;
                case PrimitiveTypeKind.Guid: return NpgsqlDbType.Uuid;
                case PrimitiveTypeKind.String: return NpgsqlDbType.Citext;
                case PrimitiveTypeKind.Decimal: return NpgsqlDbType.Numeric;
            }
            throw new NotSupportedException("Type " + primitive.Name);
        }

        #endregion
    }
}
