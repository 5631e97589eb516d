// Stand-in for Microsoft SQL Server: writes SQLite SQL for parsed T-SQL queries and expressions.
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

sealed class Gen
{
    readonly Engine.Db db;
    readonly Func<string, string> varType;
    public readonly HashSet<string> Vars = new(StringComparer.OrdinalIgnoreCase);
    readonly Stack<List<(string table, string alias)>> scopes = new();

    public Gen(Engine.Db db, Func<string, string> varType) { this.db = db; this.varType = varType; }

    static NotSupportedException NS(TSqlFragment f) => new("Unsupported T-SQL: " + f.GetType().Name);
    public static string Q(string id) => "\"" + id.Replace("\"", "\"\"") + "\"";
    public static string Lit(string s) => "'" + s.Replace("'", "''") + "'";
    /// <summary>
    /// Only the last part of a multi-part name is kept, so dbo.T and a table T in another schema
    /// resolve to the same table here, whereas SQL Server keeps schemas apart.
    /// </summary>
    public static string TableName(SchemaObjectName n) => n.BaseIdentifier.Value;

    public static string TypeText(DataTypeReference t)
    {
        if (t is SqlDataTypeReference s)
        {
            string name = s.SqlDataTypeOption.ToString().ToLowerInvariant();
            if (s.Parameters.Count == 0) return name;
            return name + "(" + string.Join(",", s.Parameters.Select(p => p is MaxLiteral ? "max" : p.Value)) + ")";
        }
        if (t is UserDataTypeReference u) return u.Name.BaseIdentifier.Value.ToLowerInvariant();
        return "nvarchar";
    }

    // ---------- queries ----------
    public string Query(QueryExpression qe)
    {
        string sql;
        switch (qe)
        {
            case QuerySpecification qs: sql = Spec(qs); break;
            case BinaryQueryExpression b:
                {
                    string op = b.BinaryQueryExpressionType switch
                    {
                        BinaryQueryExpressionType.Union => b.All ? "UNION ALL" : "UNION",
                        BinaryQueryExpressionType.Except => "EXCEPT",
                        _ => "INTERSECT"
                    };
                    sql = Sub(b.FirstQueryExpression) + " " + op + " " + Sub(b.SecondQueryExpression);
                    break;
                }
            case QueryParenthesisExpression p: sql = Query(p.QueryExpression); break;
            default: throw NS(qe);
        }
        if (qe.OrderByClause != null && qe is not QuerySpecification) sql += OrderBy(qe.OrderByClause);
        return sql;
    }

    string Sub(QueryExpression q) => q is QuerySpecification qs && qs.OrderByClause == null && qs.TopRowFilter == null ? Spec(qs) : "SELECT * FROM (" + Query(q) + ")";

    string OrderBy(OrderByClause o) => " ORDER BY " + string.Join(", ", o.OrderByElements.Select(e =>
        Expr(e.Expression) + (e.SortOrder == SortOrder.Descending ? " DESC" : "")));

    public List<(string table, string alias)> CollectTables(FromClause f)
    {
        var list = new List<(string, string)>();
        if (f == null) return list;
        void Walk(TableReference t)
        {
            switch (t)
            {
                case NamedTableReference n: list.Add((TableName(n.SchemaObject), n.Alias?.Value)); break;
                case JoinTableReference j: Walk(j.FirstTableReference); Walk(j.SecondTableReference); break;
                case JoinParenthesisTableReference p: Walk(p.Join); break;
            }
        }
        foreach (var t in f.TableReferences) Walk(t);
        return list;
    }

    public string Spec(QuerySpecification qs, List<string> typesOut = null, List<string> namesOut = null)
    {
        scopes.Push(CollectTables(qs.FromClause));
        try
        {
            var sb = new StringBuilder("SELECT ");
            if (qs.UniqueRowFilter == UniqueRowFilter.Distinct) sb.Append("DISTINCT ");
            var els = new List<string>();
            foreach (var e in qs.SelectElements)
            {
                switch (e)
                {
                    case SelectStarExpression st:
                        els.Add(st.Qualifier == null ? "*" : Q(st.Qualifier.Identifiers.Last().Value) + ".*");
                        typesOut?.Add("*"); namesOut?.Add("*");
                        break;
                    case SelectScalarExpression se:
                        {
                            string alias = se.ColumnName?.Value;
                            string x = Expr(se.Expression);
                            if (alias != null) x += " AS " + Q(alias);
                            else if (se.Expression is ColumnReferenceExpression cr && cr.ColumnType == ColumnType.Regular) x += " AS " + Q(cr.MultiPartIdentifier.Identifiers.Last().Value);
                            els.Add(x);
                            typesOut?.Add(TypeOf(se.Expression));
                            namesOut?.Add(alias ?? (se.Expression is ColumnReferenceExpression c2 && c2.ColumnType == ColumnType.Regular ? c2.MultiPartIdentifier.Identifiers.Last().Value : ""));
                            break;
                        }
                    case SelectSetVariable sv:
                        els.Add(Expr(sv.Expression));
                        typesOut?.Add(TypeOf(sv.Expression)); namesOut?.Add(sv.Variable.Name);
                        break;
                    default: throw NS(e);
                }
            }
            sb.Append(string.Join(", ", els));
            if (qs.FromClause != null) sb.Append(" FROM ").Append(string.Join(", ", qs.FromClause.TableReferences.Select(TableRef)));
            if (qs.WhereClause != null) sb.Append(" WHERE ").Append(Bool(qs.WhereClause.SearchCondition));
            if (qs.GroupByClause != null)
                sb.Append(" GROUP BY ").Append(string.Join(", ", qs.GroupByClause.GroupingSpecifications.Select(g =>
                    g is ExpressionGroupingSpecification eg ? Expr(eg.Expression) : throw NS(g))));
            if (qs.HavingClause != null) sb.Append(" HAVING ").Append(Bool(qs.HavingClause.SearchCondition));
            if (qs.OrderByClause != null) sb.Append(OrderBy(qs.OrderByClause));
            // TOP becomes a LIMIT on its expression alone, and the PERCENT and WITH TIES options
            // that SQL Server honours are ignored, so TOP 10 PERCENT yields at most ten rows here.
            if (qs.TopRowFilter != null) sb.Append(" LIMIT ").Append(Expr(qs.TopRowFilter.Expression));
            return sb.ToString();
        }
        finally { scopes.Pop(); }
    }

    public string TableRef(TableReference t)
    {
        switch (t)
        {
            case NamedTableReference n:
                return Q(TableName(n.SchemaObject)) + (n.Alias != null ? " AS " + Q(n.Alias.Value) : "");
            case QualifiedJoin j:
                {
                    string kind = j.QualifiedJoinType switch
                    {
                        QualifiedJoinType.LeftOuter => "LEFT JOIN",
                        QualifiedJoinType.RightOuter => "RIGHT JOIN",
                        QualifiedJoinType.FullOuter => "FULL JOIN",
                        _ => "JOIN"
                    };
                    return TableRef(j.FirstTableReference) + " " + kind + " " + TableRef(j.SecondTableReference) + " ON " + Bool(j.SearchCondition);
                }
            // CROSS JOIN is the only unqualified join handled, so CROSS APPLY and OUTER APPLY,
            // which SQL Server accepts, fall to the default and throw NotSupportedException.
            case UnqualifiedJoin u when u.UnqualifiedJoinType == UnqualifiedJoinType.CrossJoin:
                return TableRef(u.FirstTableReference) + " CROSS JOIN " + TableRef(u.SecondTableReference);
            case JoinParenthesisTableReference p: return "(" + TableRef(p.Join) + ")";
            case QueryDerivedTable d: return "(" + Query(d.QueryExpression) + ")" + (d.Alias != null ? " AS " + Q(d.Alias.Value) : "");
            case SchemaObjectFunctionTableReference f:
                {
                    string name = TableName(f.SchemaObject);
                    var cols = db.FunctionColumns(name) ?? throw new TsqlError($"Invalid object name '{name}'.");
                    string args = string.Join("", f.Parameters.Select(p => ", " + Expr(p)));
                    string sel = string.Join(", ", cols.Select(c => $"json_extract(value, '$.{c}') AS {Q(c)}"));
                    return $"(SELECT {sel} FROM json_each(tsql_tvf({Lit(name)}{args})))" + (f.Alias != null ? " AS " + Q(f.Alias.Value) : "");
                }
            default: throw NS(t);
        }
    }

    // ---------- boolean ----------
    static bool IsColumn(ScalarExpression e) => e is ColumnReferenceExpression || (e is ParenthesisExpression p && IsColumn(p.Expression));

    // A text column compared with a CAST/CONVERT to a number is converted to that number, as SQL Server's type precedence does.
    string Num(ScalarExpression e, params ScalarExpression[] others)
    {
        string s = Expr(e), te = TypeOf(e);
        if (!IsColumn(e) || !Fn.IsText(Fn.BaseType(te))) return s;
        foreach (var o in others)
            if (o is CastCall || o is ConvertCall)
            {
                string t = TypeOf(o), bt = Fn.BaseType(t);
                if (t != null && !Fn.IsText(bt) && !Fn.IsDate(bt)) return "tsql_convert(" + Lit(t) + ", " + s + ", 0, " + Lit(te) + ")";
            }
        return s;
    }

    public string Bool(BooleanExpression b)
    {
        switch (b)
        {
            case BooleanComparisonExpression c:
                {
                    string op = c.ComparisonType switch
                    {
                        BooleanComparisonType.Equals => "=",
                        BooleanComparisonType.NotEqualToBrackets or BooleanComparisonType.NotEqualToExclamation => "<>",
                        BooleanComparisonType.GreaterThan => ">",
                        BooleanComparisonType.LessThan => "<",
                        BooleanComparisonType.GreaterThanOrEqualTo or BooleanComparisonType.NotLessThan => ">=",
                        BooleanComparisonType.LessThanOrEqualTo or BooleanComparisonType.NotGreaterThan => "<=",
                        _ => throw NS(c)
                    };
                    string l = Num(c.FirstExpression, c.SecondExpression), r = Num(c.SecondExpression, c.FirstExpression);
                    if (!IsColumn(c.FirstExpression) && !IsColumn(c.SecondExpression))
                    {
                        string t1 = Fn.BaseType(TypeOf(c.FirstExpression)), t2 = Fn.BaseType(TypeOf(c.SecondExpression));
                        l = "(" + l + ") COLLATE " + (Fn.IsDate(t1) || Fn.IsDate(t2) ? "TDATE" : "TSQLCI");
                    }
                    return l + " " + op + " " + r;
                }
            case BooleanBinaryExpression bb:
                return "(" + Bool(bb.FirstExpression) + (bb.BinaryExpressionType == BooleanBinaryExpressionType.And ? " AND " : " OR ") + Bool(bb.SecondExpression) + ")";
            case BooleanNotExpression n: return "NOT (" + Bool(n.Expression) + ")";
            case BooleanParenthesisExpression p: return "(" + Bool(p.Expression) + ")";
            case BooleanIsNullExpression isn: return Expr(isn.Expression) + (isn.IsNot ? " IS NOT NULL" : " IS NULL");
            case BooleanTernaryExpression t:
                {
                    string x = Num(t.FirstExpression, t.SecondExpression, t.ThirdExpression);
                    if (!IsColumn(t.FirstExpression))
                    {
                        string ty = Fn.BaseType(TypeOf(t.FirstExpression));
                        if (!IsColumn(t.SecondExpression)) x = "(" + x + ") COLLATE " + (Fn.IsDate(ty) ? "TDATE" : "TSQLCI");
                        else return (t.TernaryExpressionType == BooleanTernaryExpressionType.NotBetween ? "NOT " : "") +
                                "(" + Expr(t.SecondExpression) + " <= " + x + " AND " + Expr(t.ThirdExpression) + " >= " + x + ")";
                    }
                    return x + (t.TernaryExpressionType == BooleanTernaryExpressionType.NotBetween ? " NOT BETWEEN " : " BETWEEN ") + Expr(t.SecondExpression) + " AND " + Expr(t.ThirdExpression);
                }
            case InPredicate ip:
                {
                    string x = Expr(ip.Expression);
                    if (!IsColumn(ip.Expression)) x = "(" + x + ") COLLATE TSQLCI";
                    string list = ip.Subquery != null ? Query(ip.Subquery.QueryExpression) : string.Join(", ", ip.Values.Select(Expr));
                    return x + (ip.NotDefined ? " NOT IN (" : " IN (") + list + ")";
                }
            case LikePredicate lp:
                return Expr(lp.FirstExpression) + (lp.NotDefined ? " NOT LIKE " : " LIKE ") + Expr(lp.SecondExpression);
            case ExistsPredicate ep: return "EXISTS (" + Query(ep.Subquery.QueryExpression) + ")";
            default: throw NS(b);
        }
    }

    // ---------- scalar ----------
    public string Expr(ScalarExpression e)
    {
        switch (e)
        {
            case ColumnReferenceExpression c:
                {
                    if (c.ColumnType == ColumnType.Wildcard) return "*";
                    var ids = c.MultiPartIdentifier.Identifiers;
                    return string.Join(".", ids.Skip(Math.Max(0, ids.Count - 2)).Select(i => Q(i.Value)));
                }
            case IntegerLiteral i: return i.Value;
            case NumericLiteral n: return n.Value;
            case RealLiteral r: return r.Value;
            case MoneyLiteral m: return m.Value;
            case StringLiteral s: return Lit(s.Value);
            case IdentifierLiteral il: return Lit(il.Value);
            case NullLiteral: return "NULL";
            case BinaryLiteral bl: return "X'" + bl.Value[2..] + "'";
            case VariableReference v: Vars.Add(v.Name); return "@" + v.Name[1..].ToLowerInvariant();
            case GlobalVariableExpression g:
                if (g.Name.Equals("@@ROWCOUNT", StringComparison.OrdinalIgnoreCase)) { Vars.Add("@@rowcount"); return "@_rowcount"; }
                if (g.Name.Equals("@@IDENTITY", StringComparison.OrdinalIgnoreCase)) return "last_insert_rowid()";
                throw NS(e);
            case ParenthesisExpression p: return "(" + Expr(p.Expression) + ")";
            case UnaryExpression u:
                return (u.UnaryExpressionType == UnaryExpressionType.Negative ? "-" : u.UnaryExpressionType == UnaryExpressionType.BitwiseNot ? "~" : "+") + Expr(u.Expression);
            case BinaryExpression b:
                {
                    string l = Expr(b.FirstExpression), r = Expr(b.SecondExpression);
                    // Bitwise exclusive or (^), which SQL Server supports, has no branch here and
                    // throws NotSupportedException.
                    return b.BinaryExpressionType switch
                    {
                        BinaryExpressionType.Add => "tsql_add(" + l + ", " + r + ")",
                        BinaryExpressionType.Subtract => "(" + l + " - " + r + ")",
                        BinaryExpressionType.Multiply => "(" + l + " * " + r + ")",
                        BinaryExpressionType.Divide => "(" + l + " / " + r + ")",
                        BinaryExpressionType.Modulo => "(" + l + " % " + r + ")",
                        BinaryExpressionType.BitwiseAnd => "(" + l + " & " + r + ")",
                        BinaryExpressionType.BitwiseOr => "(" + l + " | " + r + ")",
                        _ => throw NS(b)
                    };
                }
            case ScalarSubquery sq: return "(" + Query(sq.QueryExpression) + ")";
            case ConvertCall cc:
                return "tsql_convert(" + Lit(TypeText(cc.DataType)) + ", " + Expr(cc.Parameter) + ", " + (cc.Style != null ? Expr(cc.Style) : "0") + ", " + Lit(TypeOf(cc.Parameter) ?? "") + ")";
            case TryConvertCall tc:
                return "tsql_convert(" + Lit(TypeText(tc.DataType)) + ", " + Expr(tc.Parameter) + ", " + (tc.Style != null ? Expr(tc.Style) : "0") + ")";
            case CastCall ca: return "tsql_convert(" + Lit(TypeText(ca.DataType)) + ", " + Expr(ca.Parameter) + ", 0, " + Lit(TypeOf(ca.Parameter) ?? "") + ")";
            case IIfCall iif: return "CASE WHEN " + Bool(iif.Predicate) + " THEN " + Expr(iif.ThenExpression) + " ELSE " + Expr(iif.ElseExpression) + " END";
            case CoalesceExpression co: return co.Expressions.Count == 1 ? Expr(co.Expressions[0]) : "coalesce(" + string.Join(", ", co.Expressions.Select(Expr)) + ")";
            case NullIfExpression ni:
                {
                    string x = Expr(ni.FirstExpression), y = Expr(ni.SecondExpression);
                    return IsColumn(ni.FirstExpression) ? "nullif(" + x + ", " + y + ")" : "CASE WHEN (" + x + ") COLLATE TSQLCI = " + y + " THEN NULL ELSE " + x + " END";
                }
            case SearchedCaseExpression sc:
                return "CASE" + string.Concat(sc.WhenClauses.Select(w => " WHEN " + Bool(w.WhenExpression) + " THEN " + Expr(w.ThenExpression))) +
                       (sc.ElseExpression != null ? " ELSE " + Expr(sc.ElseExpression) : "") + " END";
            case SimpleCaseExpression sc2:
                return "CASE " + Expr(sc2.InputExpression) + " COLLATE TSQLCI" + string.Concat(sc2.WhenClauses.Select(w => " WHEN " + Expr(w.WhenExpression) + " THEN " + Expr(w.ThenExpression))) +
                       (sc2.ElseExpression != null ? " ELSE " + Expr(sc2.ElseExpression) : "") + " END";
            case LeftFunctionCall lf: return "tsql_left(" + Expr(lf.Parameters[0]) + ", " + Expr(lf.Parameters[1]) + ")";
            case RightFunctionCall rf: return "tsql_right(" + Expr(rf.Parameters[0]) + ", " + Expr(rf.Parameters[1]) + ")";
            case FunctionCall f: return Func(f);
            case ParameterlessCall pc when pc.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp: return "tsql_getdate()";
            default: throw NS(e);
        }
    }

    string Func(FunctionCall f)
    {
        string name = f.FunctionName.Value.ToLowerInvariant();
        var a = f.Parameters;
        string Arg(int i) => Expr(a[i]);
        string Part(int i) => a[i] is ColumnReferenceExpression c ? Lit(c.MultiPartIdentifier.Identifiers.Last().Value) : Expr(a[i]);
        string All() => string.Join(", ", a.Select(Expr));
        if (f.CallTarget != null) throw new TsqlError($"Cannot find either column \"{f.CallTarget}\" or the user-defined function or aggregate \"{name}\", or the name is ambiguous.");
        switch (name)
        {
            case "count": case "count_big":
                if (a.Count == 1 && a[0] is ColumnReferenceExpression cr && cr.ColumnType == ColumnType.Wildcard) return "count(*)";
                return "count(" + (f.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "") + Arg(0) + ")";
            case "sum": case "avg": case "max": case "min":
                // SQLite's avg always returns a floating-point value, while SQL Server's AVG over
                // integers gives an integer: AVG of 1 and 2 is 1 there and 1.5 here, although
                // TypeOf still reports the integer type.
                return name + "(" + (f.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "") + Arg(0) + ")";
            case "isnull": return "ifnull(" + All() + ")";
            case "len": return "tsql_len(" + Arg(0) + ")";
            // SQLite's length counts the characters of a text value, while SQL Server's DATALENGTH
            // counts bytes, so for the nvarchar value 'ab' this gives 2 where SQL Server gives 4.
            case "datalength": return "length(" + Arg(0) + ")";
            case "substring": return "tsql_substring(" + All() + ")";
            case "charindex": return "tsql_charindex(" + All() + ")";
            case "patindex": return "tsql_patindex(" + All() + ")";
            case "space": return "tsql_space(" + Arg(0) + ")";
            case "replicate": return "tsql_replicate(" + All() + ")";
            case "replace": return "tsql_replace(" + All() + ")";
            case "isnumeric": return "tsql_isnumeric(" + Arg(0) + ")";
            case "getdate": case "sysdatetime": case "current_timestamp": return "tsql_getdate()";
            case "datename": return "tsql_datename(" + Part(0) + ", " + Arg(1) + ")";
            case "datepart": return "tsql_datepart(" + Part(0) + ", " + Arg(1) + ")";
            case "dateadd": return "tsql_dateadd(" + Part(0) + ", " + Arg(1) + ", " + Arg(2) + ")";
            case "datediff": return "tsql_datediff(" + Part(0) + ", " + Arg(1) + ", " + Arg(2) + ")";
            case "year": case "month": case "day": return "tsql_datepart('" + name + "', " + Arg(0) + ")";
            // A third argument to ROUND, which makes SQL Server truncate instead of round, is
            // dropped here.
            case "round": return "tsql_round(" + Arg(0) + ", " + Arg(1) + ")";
            // STR passes on only its first argument, so SQL Server's optional length and
            // decimal-places arguments have no effect here.
            case "floor": case "ceiling": case "str": return "tsql_" + name + "(" + Arg(0) + ")";
            case "concat": return "tsql_concat(" + All() + ")";
            case "newid": return "tsql_newid()";
            case "upper": case "lower": case "ltrim": case "rtrim": case "abs": case "trim": case "reverse": case "coalesce": case "nullif": case "sign":
                return name + "(" + All() + ")";
            case "char": case "nchar": return "char(" + Arg(0) + ")";
            case "ascii": case "unicode": return "unicode(" + Arg(0) + ")";
            // presence only: 1 where SQL Server gives the column's length or the object's id, else NULL
            case "col_length": return "(SELECT 1 FROM pragma_table_info(" + Arg(0) + ") WHERE name = " + Arg(1) + " COLLATE NOCASE)";
            case "object_id": return "(SELECT 1 FROM sqlite_master WHERE type = 'table' AND name = " + Arg(0) + " COLLATE NOCASE UNION SELECT 1 FROM __modules WHERE name = " + Arg(0) + ")";
            default: throw new TsqlError($"'{f.FunctionName.Value}' is not a recognized built-in function name.");
        }
    }

    // ---------- types of expressions (for result metadata and comparisons) ----------
    public string TypeOf(ScalarExpression e)
    {
        switch (e)
        {
            case ColumnReferenceExpression c when c.ColumnType == ColumnType.Regular:
                {
                    var ids = c.MultiPartIdentifier.Identifiers;
                    string col = ids.Last().Value, q = ids.Count > 1 ? ids[^2].Value : null;
                    foreach (var scope in scopes)
                        foreach (var (table, alias) in scope)
                        {
                            if (q != null && !q.Equals(alias ?? table, StringComparison.OrdinalIgnoreCase) && !q.Equals(table, StringComparison.OrdinalIgnoreCase)) continue;
                            var t = db.ColumnType(table, col);
                            if (t != null) return t;
                        }
                    return null;
                }
            case VariableReference v: return varType(v.Name);
            case IntegerLiteral: return "int";
            case StringLiteral: return "nvarchar";
            case NumericLiteral n: return n.Value.Contains('.') ? "decimal(18," + (n.Value.Length - n.Value.IndexOf('.') - 1) + ")" : "decimal(18,0)";
            case RealLiteral: return "float";
            case ParenthesisExpression p: return TypeOf(p.Expression);
            case ConvertCall cc: return TypeText(cc.DataType);
            case CastCall ca: return TypeText(ca.DataType);
            case TryConvertCall tc: return TypeText(tc.DataType);
            case ScalarSubquery sq when sq.QueryExpression is QuerySpecification qs && qs.SelectElements.Count == 1 && qs.SelectElements[0] is SelectScalarExpression se:
                {
                    scopes.Push(CollectTables(qs.FromClause));
                    try { return TypeOf(se.Expression); } finally { scopes.Pop(); }
                }
            case SearchedCaseExpression sc: return sc.WhenClauses.Count > 0 ? TypeOf(sc.WhenClauses[0].ThenExpression) : null;
            case SimpleCaseExpression sc2: return sc2.WhenClauses.Count > 0 ? TypeOf(sc2.WhenClauses[0].ThenExpression) : null;
            case IIfCall iif: return TypeOf(iif.ThenExpression);
            case CoalesceExpression co: return TypeOf(co.Expressions[0]);
            case NullIfExpression ni: return TypeOf(ni.FirstExpression);
            case LeftFunctionCall: case RightFunctionCall: return "nvarchar";
            case UnaryExpression u: return TypeOf(u.Expression);
            case BinaryExpression b:
                {
                    string t1 = TypeOf(b.FirstExpression), t2 = TypeOf(b.SecondExpression);
                    string b1 = Fn.BaseType(t1), b2 = Fn.BaseType(t2);
                    if (t1 == null || t2 == null) return null;
                    if (Fn.IsText(b1) && Fn.IsText(b2)) return "nvarchar";
                    string[] order = { "float", "real", "decimal", "numeric", "money", "bigint", "int", "smallint", "tinyint", "bit" };
                    foreach (var o in order) if (b1 == o) return t1; else if (b2 == o) return t2;
                    return null;
                }
            case FunctionCall f:
                switch (f.FunctionName.Value.ToLowerInvariant())
                {
                    case "count": case "len": case "charindex": case "patindex": case "datepart": case "year": case "month": case "day": case "datediff": case "isnumeric": case "datalength": case "ascii": case "unicode":
                        return "int";
                    case "count_big": return "bigint";
                    case "sum": case "max": case "min": case "abs": case "round": case "floor": case "ceiling": case "isnull":
                        {
                            string t = f.Parameters.Count > 0 ? TypeOf(f.Parameters[0]) : null;
                            if (t == null && f.Parameters.Count > 1) t = TypeOf(f.Parameters[1]);
                            if (f.FunctionName.Value.Equals("sum", StringComparison.OrdinalIgnoreCase) && Fn.BaseType(t) is "tinyint" or "smallint" or "bit") t = "int";
                            return t;
                        }
                    case "avg":
                        {
                            string t = TypeOf(f.Parameters[0]);
                            return Fn.BaseType(t) is "int" or "bigint" or "smallint" ? t : t == null ? null : "float";
                        }
                    case "getdate": case "sysdatetime": case "dateadd": return "datetime";
                    case "substring": case "replace": case "ltrim": case "rtrim": case "upper": case "lower": case "datename": case "space": case "str": case "concat": case "replicate": case "trim": case "reverse": case "char": case "nchar":
                        return "nvarchar";
                }
                return null;
        }
        return null;
    }
}
