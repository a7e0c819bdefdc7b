// Part of the SQL Server Compact stand-in: writes SQLite SQL for the EF6 store command trees (queries with filters,
// projections, joins for includes, sorting, paging, grouping/count, union all; inserts, updates, deletes).
using System.Collections.Generic;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.SqlServerCe;
using System.Globalization;
using System.Linq;
using System.Text;

namespace System.Data.Entity.SqlServerCompact
{
    internal sealed class SqlCeSqlGenerator
    {
        /// <summary>A row's structure: a column (Sql) or named members, in order.</summary>
        private sealed class Shape
        {
            public string Sql;
            public readonly List<KeyValuePair<string, Shape>> Members = new List<KeyValuePair<string, Shape>>();
            public Shape Member(string name) { return Members.First(m => m.Key == name).Value; }
        }

        private sealed class Select
        {
            public string From, Where, GroupBy, OrderBy, Limit, Offset;
            public Shape Input;       // the current row of FROM
            public Shape Projected;   // the projection, in terms of the input (null = the input itself)
            public bool Distinct;
        }

        private readonly Dictionary<string, Shape> _vars = new Dictionary<string, Shape>();
        private readonly SqlCeCommand _command;
        private readonly bool _inline;
        private int _alias;

        private SqlCeSqlGenerator(SqlCeCommand command, bool inlineConstants)
        {
            _command = command;
            _inline = inlineConstants;
        }

        internal static SqlCeCommand CreateCommand(DbCommandTree tree, bool inlineConstants)
        {
            var command = new SqlCeCommand { Generated = true };
            // query constants go into the text, as the SQL CE provider writes them; modification values are parameters
            var generator = new SqlCeSqlGenerator(command, inlineConstants || tree is DbQueryCommandTree);
            command.CommandText = generator.Generate(tree);
            foreach (var p in tree.Parameters)
                if (!command.Parameters.Contains(p.Key))
                    command.Parameters.Add(new SqlCeParameter { ParameterName = p.Key });
            return command;
        }

        private string Generate(DbCommandTree tree)
        {
            var query = tree as DbQueryCommandTree;
            if (query != null)
                return ToSql(Visit(query.Query));
            var insert = tree as DbInsertCommandTree;
            if (insert != null)
                return Insert(insert);
            var update = tree as DbUpdateCommandTree;
            if (update != null)
                return Update(update);
            var delete = tree as DbDeleteCommandTree;
            if (delete != null)
                return "DELETE FROM " + Table(delete.Target.Expression) + " WHERE " + BindTarget(delete.Target, delete.Predicate);
            throw new NotSupportedException("Command tree " + tree.CommandTreeKind);
        }

        // ---- modifications ----

        private static string Table(DbExpression scan)
        {
            var set = ((DbScanExpression)scan).Target;
            return Quote(set.Table ?? set.Name);
        }

        private string BindTarget(DbExpressionBinding target, DbExpression predicate)
        {
            var shape = new Shape();
            foreach (var p in ((EntityType)target.VariableType.EdmType).Properties)
                shape.Members.Add(new KeyValuePair<string, Shape>(p.Name, new Shape { Sql = Quote(p.Name) }));
            _vars[target.VariableName] = shape;
            return predicate == null ? null : Scalar(predicate);
        }

        private string Insert(DbInsertCommandTree tree)
        {
            var table = Table(tree.Target.Expression);
            var sql = new StringBuilder("INSERT INTO " + table);
            var sets = tree.SetClauses.Cast<DbSetClause>().ToList();
            if (sets.Count == 0)
                sql.Append(" DEFAULT VALUES");
            else
                sql.Append(" (" + string.Join(", ", sets.Select(s => Quote(((DbPropertyExpression)s.Property).Property.Name))) + ") VALUES (" +
                           string.Join(", ", sets.Select(s => Scalar(s.Value))) + ")");
            if (tree.Returning != null)
            {
                BindTarget(tree.Target, null);
                sql.Append("; SELECT " + Columns(ScalarShape(tree.Returning)) + " FROM " + table + " WHERE rowid = last_insert_rowid()");
            }
            return sql.ToString();
        }

        private string Update(DbUpdateCommandTree tree)
        {
            var table = Table(tree.Target.Expression);
            var where = BindTarget(tree.Target, tree.Predicate);
            var sets = tree.SetClauses.Cast<DbSetClause>()
                .Select(s => Quote(((DbPropertyExpression)s.Property).Property.Name) + " = " + Scalar(s.Value)).ToList();
            if (sets.Count == 0)
            {
                var key = Quote(((EntityType)tree.Target.VariableType.EdmType).KeyMembers[0].Name);
                sets.Add(key + " = " + key);
            }
            var sql = "UPDATE " + table + " SET " + string.Join(", ", sets) + " WHERE " + where;
            if (tree.Returning != null)
                sql += "; SELECT " + Columns(ScalarShape(tree.Returning)) + " FROM " + table + " WHERE " + where;
            return sql;
        }

        // ---- queries ----

        private static bool Scan(DbExpression e) { return e.ExpressionKind == DbExpressionKind.Scan; }

        private string NewAlias() { return "t" + (++_alias); }

        private static string Quote(string name) { return "\"" + name.Replace("\"", "\"\"") + "\""; }

        /// <summary>Flattens a shape into output columns; returns the same structure naming the output columns.</summary>
        private static Shape Flatten(Shape shape, string prefix, List<KeyValuePair<string, string>> columns)
        {
            if (shape.Sql != null)
            {
                var name = prefix;
                for (var i = 1; columns.Any(c => c.Key == name); i++)
                    name = prefix + i;
                columns.Add(new KeyValuePair<string, string>(name, shape.Sql));
                return new Shape { Sql = name };
            }
            var result = new Shape();
            foreach (var m in shape.Members)
                result.Members.Add(new KeyValuePair<string, Shape>(m.Key, Flatten(m.Value, prefix == null ? m.Key : prefix + "_" + m.Key, columns)));
            return result;
        }

        private static Shape Rebase(Shape names, string alias)
        {
            if (names.Sql != null)
                return new Shape { Sql = alias + "." + Quote(names.Sql) };
            var result = new Shape();
            foreach (var m in names.Members)
                result.Members.Add(new KeyValuePair<string, Shape>(m.Key, Rebase(m.Value, alias)));
            return result;
        }

        private static string Columns(Shape shape)
        {
            var columns = new List<KeyValuePair<string, string>>();
            Flatten(shape, shape.Sql != null ? "C1" : null, columns);
            return string.Join(", ", columns.Select(c => c.Value + " AS " + Quote(c.Key)));
        }

        private static string ToSql(Select s) { Shape names; return ToSql(s, out names); }

        private static string ToSql(Select s, out Shape names)
        {
            var columns = new List<KeyValuePair<string, string>>();
            var shape = s.Projected ?? s.Input;
            names = Flatten(shape, shape.Sql != null ? "C1" : null, columns);
            var sql = new StringBuilder("SELECT ");
            if (s.Distinct)
                sql.Append("DISTINCT ");
            sql.Append(string.Join(", ", columns.Select(c => c.Value + " AS " + Quote(c.Key))));
            if (s.From != null)
                sql.Append(" FROM " + s.From);
            if (s.Where != null)
                sql.Append(" WHERE " + s.Where);
            if (s.GroupBy != null)
                sql.Append(" GROUP BY " + s.GroupBy);
            if (s.OrderBy != null)
                sql.Append(" ORDER BY " + s.OrderBy);
            if (s.Limit != null || s.Offset != null)
                sql.Append(" LIMIT " + (s.Limit ?? "-1"));
            if (s.Offset != null)
                sql.Append(" OFFSET " + s.Offset);
            return sql.ToString();
        }

        private Select Wrap(Select s)
        {
            Shape names;
            var sql = ToSql(s, out names);
            var alias = NewAlias();
            return new Select { From = "(" + sql + ") AS " + alias, Input = Rebase(names, alias) };
        }

        /// <summary>A FROM item and the shape of its rows.</summary>
        private string FromItem(DbExpression e, out Shape shape)
        {
            if (Scan(e))
            {
                var s = Visit(e);
                shape = s.Input;
                return s.From;
            }
            var visited = Visit(e);
            if (e is DbJoinExpression || e is DbCrossJoinExpression)
            {
                shape = visited.Input;
                return "(" + visited.From + ")";
            }
            var wrapped = Wrap(visited);
            shape = wrapped.Input;
            return wrapped.From;
        }

        private void Bind(DbExpressionBinding binding, Select s) { _vars[binding.VariableName] = s.Projected ?? s.Input; }

        private string SortKeys(IEnumerable<DbSortClause> keys)
        {
            return string.Join(", ", keys.Select(k => Scalar(k.Expression) + (k.Ascending ? " ASC" : " DESC")));
        }

        private Select Visit(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                {
                    var set = ((DbScanExpression)e).Target;
                    var alias = NewAlias();
                    var shape = new Shape();
                    foreach (var p in ((EntityType)set.ElementType).Properties)
                        shape.Members.Add(new KeyValuePair<string, Shape>(p.Name, new Shape { Sql = alias + "." + Quote(p.Name) }));
                    return new Select { From = Quote(set.Table ?? set.Name) + " AS " + alias, Input = shape };
                }
                case DbExpressionKind.Filter:
                {
                    var f = (DbFilterExpression)e;
                    var s = Visit(f.Input.Expression);
                    if (s.Projected != null || s.GroupBy != null || s.Limit != null || s.Offset != null || s.Distinct)
                        s = Wrap(s);
                    Bind(f.Input, s);
                    var condition = Scalar(f.Predicate);
                    s.Where = s.Where == null ? condition : "(" + s.Where + ") AND (" + condition + ")";
                    return s;
                }
                case DbExpressionKind.Project:
                {
                    var p = (DbProjectExpression)e;
                    var s = Visit(p.Input.Expression);
                    if (s.Projected != null || s.Distinct)
                        s = Wrap(s);
                    Bind(p.Input, s);
                    s.Projected = ScalarShape(p.Projection);
                    return s;
                }
                case DbExpressionKind.Sort:
                {
                    var sort = (DbSortExpression)e;
                    var s = Visit(sort.Input.Expression);
                    if (s.Limit != null || s.Offset != null || s.Distinct || s.GroupBy != null)
                        s = Wrap(s);
                    Bind(sort.Input, s);
                    s.OrderBy = SortKeys(sort.SortOrder);
                    return s;
                }
                case DbExpressionKind.Skip:
                {
                    var skip = (DbSkipExpression)e;
                    var s = Visit(skip.Input.Expression);
                    if (s.Limit != null || s.Offset != null || s.Distinct || s.GroupBy != null)
                        s = Wrap(s);
                    Bind(skip.Input, s);
                    s.OrderBy = SortKeys(skip.SortOrder);
                    s.Offset = Scalar(skip.Count);
                    return s;
                }
                case DbExpressionKind.Limit:
                {
                    var limit = (DbLimitExpression)e;
                    var s = Visit(limit.Argument);
                    if (s.Limit != null)
                        s = Wrap(s);
                    s.Limit = Scalar(limit.Limit);
                    return s;
                }
                case DbExpressionKind.Distinct:
                {
                    var s = Visit(((DbDistinctExpression)e).Argument);
                    if (s.Limit != null || s.Offset != null || s.Distinct)
                        s = Wrap(s);
                    s.Distinct = true;
                    return s;
                }
                case DbExpressionKind.GroupBy:
                {
                    var g = (DbGroupByExpression)e;
                    var s = Visit(g.Input.Expression);
                    if (s.Projected != null || s.OrderBy != null || s.GroupBy != null || s.Limit != null || s.Offset != null || s.Distinct)
                        s = Wrap(s);
                    _vars[g.Input.VariableName] = s.Input;
                    _vars[g.Input.GroupVariableName] = s.Input;
                    var row = (RowType)((CollectionType)g.ResultType.EdmType).TypeUsage.EdmType;
                    var shape = new Shape();
                    var i = 0;
                    var keys = g.Keys.Select(Scalar).ToList();
                    foreach (var key in keys)
                        shape.Members.Add(new KeyValuePair<string, Shape>(row.Properties[i++].Name, new Shape { Sql = key }));
                    foreach (var a in g.Aggregates)
                        shape.Members.Add(new KeyValuePair<string, Shape>(row.Properties[i++].Name, new Shape { Sql = Aggregate(a) }));
                    if (keys.Count > 0)
                        s.GroupBy = string.Join(", ", keys);
                    s.Projected = shape;
                    return s;
                }
                case DbExpressionKind.InnerJoin:
                case DbExpressionKind.LeftOuterJoin:
                case DbExpressionKind.FullOuterJoin:
                {
                    var j = (DbJoinExpression)e;
                    Shape left, right;
                    var l = FromItem(j.Left.Expression, out left);
                    _vars[j.Left.VariableName] = left;
                    var r = FromItem(j.Right.Expression, out right);
                    _vars[j.Right.VariableName] = right;
                    var kind = e.ExpressionKind == DbExpressionKind.InnerJoin ? " INNER JOIN " : e.ExpressionKind == DbExpressionKind.LeftOuterJoin ? " LEFT OUTER JOIN " : " FULL OUTER JOIN ";
                    var shape = new Shape();
                    shape.Members.Add(new KeyValuePair<string, Shape>(j.Left.VariableName, left));
                    shape.Members.Add(new KeyValuePair<string, Shape>(j.Right.VariableName, right));
                    return new Select { From = l + kind + r + " ON " + Scalar(j.JoinCondition), Input = shape };
                }
                case DbExpressionKind.CrossJoin:
                {
                    var c = (DbCrossJoinExpression)e;
                    var shape = new Shape();
                    var items = new List<string>();
                    foreach (var input in c.Inputs)
                    {
                        Shape s;
                        items.Add(FromItem(input.Expression, out s));
                        _vars[input.VariableName] = s;
                        shape.Members.Add(new KeyValuePair<string, Shape>(input.VariableName, s));
                    }
                    return new Select { From = string.Join(" CROSS JOIN ", items), Input = shape };
                }
                case DbExpressionKind.UnionAll:
                case DbExpressionKind.Intersect:
                case DbExpressionKind.Except:
                {
                    var b = (DbBinaryExpression)e;
                    Shape names;
                    var left = ToSql(Visit(b.Left), out names);
                    var right = ToSql(Visit(b.Right));
                    var op = e.ExpressionKind == DbExpressionKind.UnionAll ? " UNION ALL " : e.ExpressionKind == DbExpressionKind.Intersect ? " INTERSECT " : " EXCEPT ";
                    var alias = NewAlias();
                    return new Select
                    {
                        From = "(SELECT * FROM (" + left + ")" + op + "SELECT * FROM (" + right + ")) AS " + alias,
                        Input = Rebase(names, alias)
                    };
                }
                case DbExpressionKind.NewInstance:
                {
                    var rows = ((DbNewInstanceExpression)e).Arguments.Select(a => "SELECT " + Columns(ScalarShape(a))).ToList();
                    Shape names;
                    ToSql(new Select { Input = ScalarShape(((DbNewInstanceExpression)e).Arguments[0]) }, out names);
                    var alias = NewAlias();
                    return new Select { From = "(" + string.Join(" UNION ALL ", rows) + ") AS " + alias, Input = Rebase(names, alias) };
                }
                default:
                    throw new NotSupportedException("SQL Server Compact stand-in: no SQL for " + e.ExpressionKind);
            }
        }

        // ---- scalars ----

        private Shape ScalarShape(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.VariableReference:
                    return _vars[((DbVariableReferenceExpression)e).VariableName];
                case DbExpressionKind.Property:
                    var p = (DbPropertyExpression)e;
                    return ScalarShape(p.Instance).Member(p.Property.Name);
                case DbExpressionKind.NewInstance:
                    if (e.ResultType.EdmType is RowType)
                    {
                        var n = (DbNewInstanceExpression)e;
                        var row = (RowType)e.ResultType.EdmType;
                        var shape = new Shape();
                        for (var i = 0; i < n.Arguments.Count; i++)
                            shape.Members.Add(new KeyValuePair<string, Shape>(row.Properties[i].Name, ScalarShape(n.Arguments[i])));
                        return shape;
                    }
                    break;
            }
            return new Shape { Sql = Scalar(e) };
        }

        private static Shape FirstLeaf(Shape s) { return s.Sql != null ? s : FirstLeaf(s.Members[0].Value); }

        private string Scalar(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Constant:
                    return Constant(((DbConstantExpression)e).Value);
                case DbExpressionKind.Null:
                    return "NULL";
                case DbExpressionKind.ParameterReference:
                    return "@" + ((DbParameterReferenceExpression)e).ParameterName;
                case DbExpressionKind.Property:
                case DbExpressionKind.VariableReference:
                    return FirstLeaf(ScalarShape(e)).Sql;
                case DbExpressionKind.Equals: return Binary(e, " = ");
                case DbExpressionKind.NotEquals: return Binary(e, " <> ");
                case DbExpressionKind.GreaterThan: return Binary(e, " > ");
                case DbExpressionKind.GreaterThanOrEquals: return Binary(e, " >= ");
                case DbExpressionKind.LessThan: return Binary(e, " < ");
                case DbExpressionKind.LessThanOrEquals: return Binary(e, " <= ");
                case DbExpressionKind.And: return Binary(e, " AND ");
                case DbExpressionKind.Or: return Binary(e, " OR ");
                case DbExpressionKind.Plus: return Binary(e, " + ");
                case DbExpressionKind.Minus: return Binary(e, " - ");
                case DbExpressionKind.Multiply: return Binary(e, " * ");
                case DbExpressionKind.Divide: return Binary(e, " / ");
                case DbExpressionKind.Modulo: return Binary(e, " % ");
                case DbExpressionKind.UnaryMinus:
                    return "(-" + Scalar(((DbArithmeticExpression)e).Arguments[0]) + ")";
                case DbExpressionKind.Not:
                    return "(NOT " + Scalar(((DbNotExpression)e).Argument) + ")";
                case DbExpressionKind.IsNull:
                    var arg = ((DbIsNullExpression)e).Argument;
                    return "(" + (arg.ResultType.EdmType is RowType ? FirstLeaf(ScalarShape(arg)).Sql : Scalar(arg)) + " IS NULL)";
                case DbExpressionKind.Like:
                    var like = (DbLikeExpression)e;
                    return "(" + Scalar(like.Argument) + " LIKE " + Scalar(like.Pattern) +
                           (like.Escape.ExpressionKind == DbExpressionKind.Null ? "" : " ESCAPE " + Scalar(like.Escape)) + ")";
                case DbExpressionKind.Case:
                    var c = (DbCaseExpression)e;
                    var sql = new StringBuilder("CASE");
                    for (var i = 0; i < c.When.Count; i++)
                        sql.Append(" WHEN " + Scalar(c.When[i]) + " THEN " + Scalar(c.Then[i]));
                    sql.Append(" ELSE " + Scalar(c.Else) + " END");
                    return sql.ToString();
                case DbExpressionKind.Cast:
                    return "CAST(" + Scalar(((DbCastExpression)e).Argument) + " AS " + Affinity(e.ResultType) + ")";
                case DbExpressionKind.In:
                    var @in = (DbInExpression)e;
                    return "(" + Scalar(@in.Item) + " IN (" + string.Join(", ", @in.List.Select(Scalar)) + "))";
                case DbExpressionKind.Function:
                    return Function((DbFunctionExpression)e);
                case DbExpressionKind.Element:
                    return "(" + ToSql(Visit(((DbElementExpression)e).Argument)) + ")";
                case DbExpressionKind.IsEmpty:
                    return "(NOT EXISTS (" + ToSql(Visit(((DbIsEmptyExpression)e).Argument)) + "))";
                default:
                    throw new NotSupportedException("SQL Server Compact stand-in: no SQL for " + e.ExpressionKind);
            }
        }

        private string Binary(DbExpression e, string op)
        {
            var b = (DbBinaryExpression)e;
            return "(" + Scalar(b.Left) + op + Scalar(b.Right) + ")";
        }

        private static string Affinity(TypeUsage type)
        {
            switch (((PrimitiveType)type.EdmType).PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Boolean:
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.SByte:
                case PrimitiveTypeKind.Int16:
                case PrimitiveTypeKind.Int32:
                case PrimitiveTypeKind.Int64:
                    return "INTEGER";
                case PrimitiveTypeKind.Double:
                case PrimitiveTypeKind.Single:
                    return "REAL";
                case PrimitiveTypeKind.Decimal:
                    return "NUMERIC";
                case PrimitiveTypeKind.Binary:
                    return "BLOB";
                default:
                    return "TEXT";
            }
        }

        private string Constant(object value)
        {
            if (!_inline)
            {
                var name = "p" + _command.Parameters.Count;
                _command.Parameters.Add(new SqlCeParameter(name, value));
                return "@" + name;
            }
            return Literal(value);
        }

        internal static string Literal(object value)
        {
            var stored = SqlCeValues.ToStore(value);
            if (stored is DBNull)
                return "NULL";
            if (stored is string)
                return "'" + ((string)stored).Replace("'", "''") + "'";
            if (stored is byte[])
                return "X'" + BitConverter.ToString((byte[])stored).Replace("-", "") + "'";
            return Convert.ToString(stored, CultureInfo.InvariantCulture);
        }

        private string Aggregate(DbAggregate a)
        {
            var f = ((DbFunctionAggregate)a).Function.Name.ToUpperInvariant();
            var distinct = ((DbFunctionAggregate)a).Distinct ? "DISTINCT " : "";
            var arg = a.Arguments.Count == 0 ? "*" : Scalar(a.Arguments[0]);
            if (f == "BIGCOUNT")
                f = "COUNT";
            if (f == "AVERAGE")
                f = "AVG";
            return f + "(" + distinct + arg + ")";
        }

        private string Function(DbFunctionExpression e)
        {
            var a = e.Arguments.Select(Scalar).ToList();
            if (e.Function.NamespaceName != "Edm")
                return e.Function.Name + "(" + string.Join(", ", a) + ")";
            const string Stamp = "'%Y-%m-%d %H:%M:%f'";
            switch (e.Function.Name)
            {
                case "Contains": return "(instr(lower(" + a[0] + "), lower(" + a[1] + ")) > 0)";
                case "StartsWith": return "(substr(lower(" + a[0] + "), 1, length(" + a[1] + ")) = lower(" + a[1] + "))";
                case "EndsWith": return "(length(" + a[1] + ") = 0 OR substr(lower(" + a[0] + "), -length(" + a[1] + ")) = lower(" + a[1] + "))";
                case "IndexOf": return "instr(lower(" + a[1] + "), lower(" + a[0] + "))";
                case "Length": return "length(" + a[0] + ")";
                case "Substring": return "substr(" + a[0] + ", " + a[1] + ", " + a[2] + ")";
                case "Left": return "substr(" + a[0] + ", 1, " + a[1] + ")";
                case "Right": return "substr(" + a[0] + ", -(" + a[1] + "))";
                case "ToLower": return "lower(" + a[0] + ")";
                case "ToUpper": return "upper(" + a[0] + ")";
                case "Trim": return "trim(" + a[0] + ")";
                case "LTrim": return "ltrim(" + a[0] + ")";
                case "RTrim": return "rtrim(" + a[0] + ")";
                case "Concat": return "(" + a[0] + " || " + a[1] + ")";
                case "Replace": return "replace(" + a[0] + ", " + a[1] + ", " + a[2] + ")";
                case "Abs": return "abs(" + a[0] + ")";
                case "Round": return "round(" + string.Join(", ", a) + ")";
                case "Year": return "CAST(strftime('%Y', " + a[0] + ") AS INTEGER)";
                case "Month": return "CAST(strftime('%m', " + a[0] + ") AS INTEGER)";
                case "Day": return "CAST(strftime('%d', " + a[0] + ") AS INTEGER)";
                case "Hour": return "CAST(strftime('%H', " + a[0] + ") AS INTEGER)";
                case "Minute": return "CAST(strftime('%M', " + a[0] + ") AS INTEGER)";
                case "Second": return "CAST(strftime('%S', " + a[0] + ") AS INTEGER)";
                case "AddYears": return "strftime(" + Stamp + ", " + a[0] + ", (" + a[1] + ") || ' years')";
                case "AddMonths": return "strftime(" + Stamp + ", " + a[0] + ", (" + a[1] + ") || ' months')";
                case "AddDays": return "strftime(" + Stamp + ", " + a[0] + ", (" + a[1] + ") || ' days')";
                case "AddHours": return "strftime(" + Stamp + ", " + a[0] + ", (" + a[1] + ") || ' hours')";
                case "AddMinutes": return "strftime(" + Stamp + ", " + a[0] + ", (" + a[1] + ") || ' minutes')";
                case "AddSeconds": return "strftime(" + Stamp + ", " + a[0] + ", (" + a[1] + ") || ' seconds')";
                case "DiffDays": return "CAST(julianday(" + a[1] + ") - julianday(" + a[0] + ") AS INTEGER)";
                case "TruncateTime": return "(date(" + a[0] + ") || ' 00:00:00.0000000')";
                case "CurrentDateTime": return "strftime(" + Stamp + ", 'now', 'localtime')";
                case "CurrentUtcDateTime": return "strftime(" + Stamp + ", 'now')";
                case "Count":
                case "BigCount": return "COUNT(" + a[0] + ")";
                case "Sum":
                case "Min":
                case "Max": return e.Function.Name.ToUpperInvariant() + "(" + a[0] + ")";
                case "Avg": return "AVG(" + a[0] + ")";
                default:
                    throw new NotSupportedException("SQL Server Compact stand-in: no SQL for the function Edm." + e.Function.Name);
            }
        }
    }
}
