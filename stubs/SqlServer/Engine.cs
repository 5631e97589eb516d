// Stand-in for Microsoft SQL Server: databases as SQLite files, T-SQL statements run by interpretation.
using System.Globalization;
using System.Text;
using System.Text.Json;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

sealed class ExecResult
{
    public List<object> Items = new(); // ResultSet, int row count (-1: none), string error
    public int ReturnStatus;
    public Dictionary<string, object> Outputs = new();
}

sealed class Var
{
    public string Type;
    public object Value;
}

sealed class Ctx
{
    public Engine.Db Db;
    public Dictionary<string, Var> Vars = new(StringComparer.OrdinalIgnoreCase);
    public Dictionary<string, List<Dictionary<string, object>>> TableVars = new(StringComparer.OrdinalIgnoreCase);
    public ExecResult Res;
    public bool NoCount;
    public long RowCount;
    public bool Returned;
    public int ReturnValue;
    public bool Break, Continue;
    public int Depth;
}

sealed class Engine
{
    readonly string dir;
    readonly object gate = new();
    readonly Dictionary<string, Db> dbs = new(StringComparer.OrdinalIgnoreCase);
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    public sealed class Db
    {
        public string Name;
        public SqliteConnection Con;
        readonly Dictionary<string, Dictionary<string, string>> cols = new(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, TSqlStatement> procCache = new(StringComparer.OrdinalIgnoreCase);

        public void Invalidate() { cols.Clear(); procCache.Clear(); }

        public Dictionary<string, string> Columns(string table)
        {
            if (cols.TryGetValue(table, out var d)) return d;
            d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            var ordered = new List<string>();
            using (var cmd = Con.CreateCommand())
            {
                cmd.CommandText = "SELECT name, type FROM pragma_table_info(@t)";
                cmd.Parameters.AddWithValue("@t", table);
                using var r = cmd.ExecuteReader();
                while (r.Read()) d[r.GetString(0)] = r.GetString(1);
            }
            if (d.Count == 0) return null;
            cols[table] = d;
            return d;
        }

        public List<string> ColumnOrder(string table)
        {
            var list = new List<string>();
            using var cmd = Con.CreateCommand();
            cmd.CommandText = "SELECT name FROM pragma_table_info(@t) ORDER BY cid";
            cmd.Parameters.AddWithValue("@t", table);
            using var r = cmd.ExecuteReader();
            while (r.Read()) list.Add(r.GetString(0));
            return list;
        }

        public string ColumnType(string table, string col)
        {
            var c = Columns(table);
            return c != null && c.TryGetValue(col, out var t) ? t : null;
        }

        public (string kind, string text) Module(string name)
        {
            using var cmd = Con.CreateCommand();
            cmd.CommandText = "SELECT kind, body FROM __modules WHERE name = @n COLLATE NOCASE";
            cmd.Parameters.AddWithValue("@n", name);
            using var r = cmd.ExecuteReader();
            return r.Read() ? (r.GetString(0), r.GetString(1)) : (null, null);
        }

        public TSqlStatement ModuleStatement(string name, string kind)
        {
            if (procCache.TryGetValue(kind + ":" + name, out var st)) return st;
            var (k, text) = Module(name);
            if (k != kind) return null;
            var frag = new TSql160Parser(false).Parse(new StringReader(text), out var errs);
            if (errs.Count > 0) throw new TsqlError(errs[0].Message);
            st = ((TSqlScript)frag).Batches[0].Statements[0];
            procCache[kind + ":" + name] = st;
            return st;
        }

        public List<string> FunctionColumns(string name)
        {
            if (ModuleStatement(name, "F") is not CreateFunctionStatement f) return null;
            if (f.ReturnType is TableValuedFunctionReturnType tv)
                return tv.DeclareTableVariableBody.Definition.ColumnDefinitions.Select(c => c.ColumnIdentifier.Value).ToList();
            return null;
        }
    }

    public Engine(string dir)
    {
        this.dir = dir;
        Directory.CreateDirectory(dir);
        if (FindFile("master") == null) Open("master", true);
    }

    string FindFile(string name)
    {
        foreach (var f in Directory.GetFiles(dir, "*.sqlite"))
            if (Path.GetFileNameWithoutExtension(f).Equals(name, StringComparison.OrdinalIgnoreCase)) return f;
        return null;
    }

    public bool Exists(string name) { lock (gate) return dbs.ContainsKey(name) || FindFile(name) != null; }
    public string CanonicalName(string name) { lock (gate) return Open(name, false).Name; }

    Db Open(string name, bool create)
    {
        if (dbs.TryGetValue(name, out var db)) return db;
        string file = FindFile(name);
        if (file == null)
        {
            if (!create) throw new TsqlError($"Database '{name}' does not exist. Make sure that the name is entered correctly.");
            file = Path.Combine(dir, name + ".sqlite");
        }
        var con = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, Pooling = false }.ToString());
        con.Open();
        db = new Db { Name = Path.GetFileNameWithoutExtension(file), Con = con };
        Fn.Register(con, this);
        using (var cmd = con.CreateCommand())
        {
            cmd.CommandText = "PRAGMA journal_mode=WAL; CREATE TABLE IF NOT EXISTS __modules(name TEXT PRIMARY KEY COLLATE NOCASE, kind TEXT, body TEXT)";
            cmd.ExecuteNonQuery();
        }
        dbs[db.Name] = db;
        return db;
    }

    // ---------- value helpers ----------
    public static string ToText(object v) => v switch
    {
        null => "",
        DBNull => "",
        string s => s,
        double d => d.ToString("R", Inv),
        bool b => b ? "1" : "0",
        DateTime dt => dt.ToString(Fn.DtFormat, Inv),
        byte[] bb => Encoding.Unicode.GetString(bb),
        IFormattable f => f.ToString(null, Inv),
        _ => v.ToString()
    };

    public static object ToNumberOrNull(object v)
    {
        switch (v)
        {
            case long or int or short or byte: return Convert.ToInt64(v);
            case double or float: return Convert.ToDouble(v);
            case decimal m: return (double)m;
            case bool b: return b ? 1L : 0L;
            case string s:
                s = s.Trim();
                if (long.TryParse(s, NumberStyles.AllowLeadingSign, Inv, out var l)) return l;
                if (double.TryParse(s, NumberStyles.Float, Inv, out var d)) return d;
                return null;
        }
        return null;
    }

    public static object ToNumber(object v) => ToNumberOrNull(v) ?? Fn.ToNumberOrFail(v, "int");

    public static bool ToBool(object v) => v switch
    {
        bool b => b,
        string s => s.Trim().Equals("true", StringComparison.OrdinalIgnoreCase) || s.Trim() == "1",
        _ => Convert.ToDouble(ToNumber(v)) != 0
    };

    public static DateTime ToDate(object v)
    {
        if (v is TimeSpan ts) return new DateTime(1900, 1, 1) + ts;
        if (v is string s && TimeSpan.TryParse(s, Inv, out var t) && s.Contains(':') && !s.Contains('-') && !s.Contains('/')) return new DateTime(1900, 1, 1) + t;
        if (Fn.TryDate(v, out var d)) return d;
        throw new TsqlError("Conversion failed when converting date and/or time from character string.");
    }

    /// <summary>Client value (from TDS) to SQLite storage form.</summary>
    static object Store(object v) => v switch
    {
        null => null,
        bool b => b ? 1L : 0L,
        byte or short or int or long => Convert.ToInt64(v),
        float or double => Convert.ToDouble(v),
        decimal m => m == Math.Truncate(m) && Math.Abs(m) < long.MaxValue ? (object)(long)m : (double)m,
        DateTime dt => dt.ToString(Fn.DtFormat, Inv),
        TimeSpan ts => ts.ToString(@"hh\:mm\:ss\.fffffff", Inv),
        _ => v
    };

    static string TdsTypeName(TdsParam p) => p.Type switch
    {
        0x26 => p.MaxLen == 8 ? "bigint" : "int",
        0x30 or 0x34 or 0x38 => "int",
        0x7F => "bigint",
        0x68 or 0x32 => "bit",
        0x6D or 0x3B or 0x3E => "float",
        0x6A or 0x6C => $"decimal(38,{p.Scale})",
        0x6E or 0x3C or 0x7A => "money",
        0x6F or 0x3D or 0x3A => "datetime",
        0x28 => "date",
        0x29 => "time",
        0x2A or 0x2B => "datetime",
        0xA5 or 0xAD or 0x22 => "varbinary",
        _ => p.MaxLen == 0xFFFF ? "nvarchar(max)" : p.MaxLen > 0 ? $"nvarchar({(p.Type is 0xE7 or 0xEF ? p.MaxLen / 2 : p.MaxLen)})" : "nvarchar"
    };

    // ---------- entry ----------
    public ExecResult Execute(ref string dbName, string sql, List<TdsParam> ps, string proc)
    {
        // Every request, from any connection, runs one at a time under this lock, whereas SQL
        // Server runs sessions side by side.
        lock (gate)
        {
            var ctx = new Ctx { Res = new ExecResult() };
            // The first error ends the rest of the request here, while SQL Server goes on to the
            // next statement after many statement-level errors, such as a constraint violation.
            try
            {
                ctx.Db = Open(dbName, false);
                if (proc != null)
                {
                    var args = ps.Select(p => (p.Name, Store(p.Value), p.Output)).ToList();
                    var outs = CallProc(ctx, proc, args, out int rv);
                    ctx.Res.ReturnStatus = rv;
                    foreach (var kv in outs) ctx.Res.Outputs[kv.Key.TrimStart('@').ToLowerInvariant()] = kv.Value;
                }
                else
                {
                    if (ps != null)
                        foreach (var p in ps) ctx.Vars[p.Name] = new Var { Type = TdsTypeName(p), Value = Store(p.Value) };
                    var frag = new TSql160Parser(false).Parse(new StringReader(sql ?? ""), out var errs);
                    if (errs.Count > 0) throw new TsqlError(errs[0].Message);
                    foreach (var batch in ((TSqlScript)frag).Batches)
                        foreach (var st in batch.Statements)
                        {
                            Exec(ctx, st, sql);
                            if (ctx.Returned) break;
                        }
                }
            }
            catch (TsqlError e) { ctx.Res.Items.Add(e.Message); }
            catch (SqliteException e) { ctx.Res.Items.Add(MapError(e.Message)); }
            catch (NotSupportedException e) { ctx.Res.Items.Add(e.Message); }
            catch (Exception e) { Console.Error.WriteLine(e); ctx.Res.Items.Add(e.Message); }
            dbName = ctx.Db?.Name ?? dbName;
            return ctx.Res;
        }
    }

    static string MapError(string m)
    {
        int i = m.IndexOf("no such table: ", StringComparison.Ordinal);
        if (i >= 0) return $"Invalid object name '{m[(i + 15)..].Trim().Trim('\'', '.')}'.";
        i = m.IndexOf("no such column: ", StringComparison.Ordinal);
        if (i >= 0) { var c = m[(i + 16)..].Trim().Trim('\'', '.'); return $"Invalid column name '{c[(c.LastIndexOf('.') + 1)..]}'."; }
        i = m.IndexOf(" has no column named ", StringComparison.Ordinal);
        if (i >= 0) return $"Invalid column name '{m[(i + 21)..].Trim().Trim('\'', '.')}'.";
        return m.StartsWith("SQLite Error") ? m[(m.IndexOf(':') + 1)..].Trim().Trim('\'') : m;
    }

    // ---------- running SQL ----------
    SqliteCommand Cmd(Ctx ctx, string sql, Gen g)
    {
        var cmd = ctx.Db.Con.CreateCommand();
        cmd.CommandText = sql;
        foreach (var v in g.Vars)
        {
            if (v == "@@rowcount") { cmd.Parameters.AddWithValue("@_rowcount", ctx.RowCount); continue; }
            if (!ctx.Vars.TryGetValue(v, out var var)) throw new TsqlError($"Must declare the scalar variable \"{v}\".");
            cmd.Parameters.AddWithValue("@" + v[1..].ToLowerInvariant(), var.Value ?? DBNull.Value);
        }
        return cmd;
    }

    Gen NewGen(Ctx ctx) => new(ctx.Db, n => ctx.Vars.TryGetValue(n, out var v) ? v.Type : null);

    ResultSet Query(Ctx ctx, string sql, Gen g, List<string> types, List<string> names)
    {
        using var cmd = Cmd(ctx, sql, g);
        using var r = cmd.ExecuteReader();
        var rs = new ResultSet();
        bool star = types != null && types.Contains("*");
        for (int i = 0; i < r.FieldCount; i++)
        {
            string decl = null;
            try { decl = r.GetDataTypeName(i); } catch { }
            if (decl is "INTEGER" or "REAL" or "TEXT" or "BLOB" or "") decl = null;
            string hint = !star && types != null && i < types.Count ? types[i] : null;
            rs.Types.Add(decl ?? hint);
            string name = !star && names != null && i < names.Count ? names[i] : r.GetName(i);
            rs.Names.Add(name);
        }
        while (r.Read())
        {
            var row = new object[r.FieldCount];
            for (int i = 0; i < row.Length; i++) row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
            rs.Rows.Add(row);
        }
        // a column with no declared type but typed values: fall back to values (null type)
        return rs;
    }

    object Scalar(Ctx ctx, ScalarExpression e)
    {
        var g = NewGen(ctx);
        string sql = "SELECT " + g.Expr(e);
        using var cmd = Cmd(ctx, sql, g);
        var v = cmd.ExecuteScalar();
        return v is DBNull ? null : v;
    }

    bool Pred(Ctx ctx, BooleanExpression b)
    {
        var g = NewGen(ctx);
        string sql = "SELECT CASE WHEN " + g.Bool(b) + " THEN 1 ELSE 0 END";
        using var cmd = Cmd(ctx, sql, g);
        return Convert.ToInt64(cmd.ExecuteScalar()) == 1;
    }

    int NonQuery(Ctx ctx, string sql, Gen g)
    {
        using var cmd = Cmd(ctx, sql, g);
        return cmd.ExecuteNonQuery();
    }

    void Count(Ctx ctx, long n)
    {
        ctx.RowCount = n;
        if (!ctx.NoCount) ctx.Res.Items.Add((int)n);
    }

    static string Text(TSqlFragment f, string src) => src.Substring(f.StartOffset, f.FragmentLength);

    // ---------- statements ----------
    void Exec(Ctx ctx, TSqlStatement st, string src)
    {
        if (ctx.Returned || ctx.Break || ctx.Continue) return;
        switch (st)
        {
            case SelectStatement s: Select(ctx, s); break;
            case InsertStatement i: Insert(ctx, i.InsertSpecification); break;
            case UpdateStatement u: Update(ctx, u.UpdateSpecification); break;
            case DeleteStatement d: Delete(ctx, d.DeleteSpecification); break;
            case CreateTableStatement ct: CreateTable(ctx, ct); break;
            case AlterTableAddTableElementStatement at: AlterAdd(ctx, at); break;
            // Changing a column's type is ignored here, while SQL Server alters the column.
            case AlterTableAlterColumnStatement: break;
            case AlterTableDropTableElementStatement ad:
                foreach (var el in ad.AlterTableDropTableElements)
                    if (el.TableElementType == TableElementType.Column)
                        Ddl(ctx, $"ALTER TABLE {Gen.Q(Gen.TableName(ad.SchemaObjectName))} DROP COLUMN {Gen.Q(el.Name.Value)}");
                break;
            case DropTableStatement dt:
                foreach (var o in dt.Objects) Ddl(ctx, "DROP TABLE " + (dt.IsIfExists ? "IF EXISTS " : "") + Gen.Q(Gen.TableName(o)));
                break;
            // No index is built and the statement is ignored, while SQL Server creates the index,
            // and a unique index there rejects duplicate keys.
            case CreateIndexStatement: break;
            case CreateProcedureStatement cp: SaveModule(ctx, cp.ProcedureReference.Name.BaseIdentifier.Value, "P", Text(cp, src), false); break;
            case AlterProcedureStatement ap: SaveModule(ctx, ap.ProcedureReference.Name.BaseIdentifier.Value, "P", Text(ap, src), true); break;
            case CreateOrAlterProcedureStatement cap: SaveModule(ctx, cap.ProcedureReference.Name.BaseIdentifier.Value, "P", Text(cap, src), null); break;
            case CreateFunctionStatement cf: SaveModule(ctx, cf.Name.BaseIdentifier.Value, "F", Text(cf, src), false); break;
            case AlterFunctionStatement af: SaveModule(ctx, af.Name.BaseIdentifier.Value, "F", Text(af, src), true); break;
            case DropProcedureStatement dp:
                foreach (var o in dp.Objects) DropModule(ctx, o.BaseIdentifier.Value, dp.IsIfExists);
                break;
            case DropFunctionStatement df:
                foreach (var o in df.Objects) DropModule(ctx, o.BaseIdentifier.Value, df.IsIfExists);
                break;
            case CreateDatabaseStatement cd:
                {
                    string name = cd.DatabaseName.Value;
                    if (FindFile(name) != null) throw new TsqlError($"Database '{name}' already exists. Choose a different database name.");
                    Open(name, true);
                    break;
                }
            case DropDatabaseStatement ddb:
                foreach (var n in ddb.Databases)
                {
                    if (!dbs.TryGetValue(n.Value, out var d) && FindFile(n.Value) == null)
                    {
                        if (ddb.IsIfExists) continue;
                        throw new TsqlError($"Cannot drop the database '{n.Value}', because it does not exist or you do not have permission.");
                    }
                    d ??= Open(n.Value, false);
                    d.Con.Close(); dbs.Remove(d.Name);
                    SqliteConnection.ClearAllPools();
                    foreach (var f in Directory.GetFiles(dir, d.Name + ".sqlite*")) File.Delete(f);
                }
                break;
            case BackupDatabaseStatement bk:
                {
                    string name = bk.DatabaseName.ValueExpression != null ? Scalar(ctx, bk.DatabaseName.ValueExpression)?.ToString() : bk.DatabaseName.Value;
                    var d = Open(name, false);
                    foreach (var dev in bk.Devices)
                    {
                        string path = ToText(Scalar(ctx, dev.PhysicalDevice));
                        // The backup is a SQLite copy of the database that replaces any file at
                        // the path, while SQL Server writes its own backup format and by default
                        // appends to an existing backup file.
                        if (File.Exists(path)) File.Delete(path);
                        using var cmd = d.Con.CreateCommand();
                        cmd.CommandText = "VACUUM INTO @p";
                        cmd.Parameters.AddWithValue("@p", path);
                        cmd.ExecuteNonQuery();
                    }
                    break;
                }
            case UseStatement us: ctx.Db = Open(us.DatabaseName.Value, false); break;
            case PredicateSetStatement ps:
                if ((ps.Options & SetOptions.NoCount) != 0) ctx.NoCount = ps.IsOn;
                break;
            // These SET options are accepted and ignored, so SET ROWCOUNT limits no rows and the
            // isolation level stays as it is, unlike SQL Server.
            case SetRowCountStatement: case SetTransactionIsolationLevelStatement: case SetCommandStatement: break;
            // Transactions are not kept: each statement takes effect at once and ROLLBACK undoes
            // nothing, whereas SQL Server undoes the work done since BEGIN TRANSACTION or the
            // savepoint.
            case BeginTransactionStatement: case CommitTransactionStatement: case RollbackTransactionStatement: case SaveTransactionStatement: break;
            // PRINT sends nothing to the client here, while SQL Server returns the text as an
            // informational message.
            case PrintStatement: break;
            case DeclareVariableStatement dv:
                foreach (var d in dv.Declarations)
                {
                    string t = Gen.TypeText(d.DataType);
                    ctx.Vars[d.VariableName.Value] = new Var { Type = t, Value = d.Value != null ? Fn.Convert(t, Scalar(ctx, d.Value)) : null };
                }
                break;
            case DeclareTableVariableStatement dtv:
                ctx.TableVars[dtv.Body.VariableName.Value] = new();
                break;
            case SetVariableStatement sv:
                {
                    if (!ctx.Vars.TryGetValue(sv.Variable.Name, out var v)) throw new TsqlError($"Must declare the scalar variable \"{sv.Variable.Name}\".");
                    object val = Scalar(ctx, sv.Expression);
                    if (sv.AssignmentKind != AssignmentKind.Equals) val = Compound(sv.AssignmentKind, v.Value, val);
                    v.Value = Fn.Convert(v.Type, val);
                    break;
                }
            case IfStatement ifs:
                if (Pred(ctx, ifs.Predicate)) Exec(ctx, ifs.ThenStatement, src);
                else if (ifs.ElseStatement != null) Exec(ctx, ifs.ElseStatement, src);
                break;
            case WhileStatement ws:
                {
                    int guard = 0;
                    while (!ctx.Returned && Pred(ctx, ws.Predicate))
                    {
                        Exec(ctx, ws.Statement, src);
                        ctx.Continue = false;
                        if (ctx.Break) { ctx.Break = false; break; }
                        // A loop that runs more than a million times fails here, while SQL Server
                        // puts no such cap on WHILE.
                        if (++guard > 1_000_000) throw new TsqlError("WHILE loop did not end.");
                    }
                    break;
                }
            case BreakStatement: ctx.Break = true; break;
            case ContinueStatement: ctx.Continue = true; break;
            case BeginEndBlockStatement be:
                foreach (var s2 in be.StatementList.Statements) { Exec(ctx, s2, src); if (ctx.Returned || ctx.Break || ctx.Continue) break; }
                break;
            case TryCatchStatement tc:
                {
                    int n = ctx.Res.Items.Count;
                    try
                    {
                        foreach (var s2 in tc.TryStatements.Statements) { Exec(ctx, s2, src); if (ctx.Returned) break; }
                    }
                    catch (Exception e) when (e is TsqlError or SqliteException)
                    {
                        ctx.Vars["@@error_message"] = new Var { Type = "nvarchar", Value = e is SqliteException se ? MapError(se.Message) : e.Message };
                        foreach (var s2 in tc.CatchStatements.Statements) { Exec(ctx, s2, src); if (ctx.Returned) break; }
                    }
                    break;
                }
            case ReturnStatement rs:
                ctx.ReturnValue = rs.Expression != null ? Convert.ToInt32(ToNumber(Scalar(ctx, rs.Expression) ?? 0L)) : 0;
                ctx.Returned = true;
                break;
            case RaiseErrorStatement re:
                {
                    // The message is used as written: no printf-style arguments are filled in, a
                    // message number is not looked up, and the state is ignored, unlike SQL
                    // Server's RAISERROR.
                    string msg = ToText(Scalar(ctx, re.FirstParameter));
                    int sev = Convert.ToInt32(ToNumber(Scalar(ctx, re.SecondParameter) ?? 16L));
                    // Severity 10 or less raises nothing and sends no message, while SQL Server
                    // returns it as an informational message.
                    if (sev > 10) throw new TsqlError(msg);
                    break;
                }
            case ThrowStatement th:
                throw new TsqlError(th.Message != null ? ToText(Scalar(ctx, th.Message)) : ctx.Vars.TryGetValue("@@error_message", out var em) ? ToText(em.Value) : "Error");
            case ExecuteStatement ex: ExecProc(ctx, ex); break;
            default: throw new TsqlError("Unsupported statement: " + st.GetType().Name);
        }
    }

    static object Compound(AssignmentKind k, object a, object b)
    {
        if (a == null || b == null) return null;
        if (k == AssignmentKind.AddEquals && a is string sa && b is string sb) return sa + sb;
        double x = Convert.ToDouble(ToNumber(a)), y = Convert.ToDouble(ToNumber(b));
        double r = k switch { AssignmentKind.AddEquals => x + y, AssignmentKind.SubtractEquals => x - y, AssignmentKind.MultiplyEquals => x * y, AssignmentKind.DivideEquals => x / y, _ => y };
        return a is long && b is long && k != AssignmentKind.DivideEquals ? (object)(long)r : r;
    }

    void Ddl(Ctx ctx, string sql)
    {
        using var cmd = ctx.Db.Con.CreateCommand();
        cmd.CommandText = sql;
        cmd.ExecuteNonQuery();
        ctx.Db.Invalidate();
    }

    void SaveModule(Ctx ctx, string name, string kind, string text, bool? alter)
    {
        var (k, _) = ctx.Db.Module(name);
        if (alter == false && k != null) throw new TsqlError($"There is already an object named '{name}' in the database.");
        if (alter == true && k == null) throw new TsqlError($"Cannot alter '{name}' because it does not exist.");
        using var cmd = ctx.Db.Con.CreateCommand();
        cmd.CommandText = "INSERT OR REPLACE INTO __modules(name, kind, body) VALUES(@n, @k, @b)";
        cmd.Parameters.AddWithValue("@n", name);
        cmd.Parameters.AddWithValue("@k", kind);
        cmd.Parameters.AddWithValue("@b", text);
        cmd.ExecuteNonQuery();
        ctx.Db.Invalidate();
    }

    void DropModule(Ctx ctx, string name, bool ifExists)
    {
        using var cmd = ctx.Db.Con.CreateCommand();
        cmd.CommandText = "DELETE FROM __modules WHERE name = @n COLLATE NOCASE";
        cmd.Parameters.AddWithValue("@n", name);
        if (cmd.ExecuteNonQuery() == 0 && !ifExists) throw new TsqlError($"Cannot drop the procedure '{name}', because it does not exist or you do not have permission.");
        ctx.Db.Invalidate();
    }

    string ColumnDef(ColumnDefinition c, Ctx ctx)
    {
        string t = c.DataType != null ? Gen.TypeText(c.DataType).Replace("(max)", "") : "nvarchar";
        string bt = Fn.BaseType(t);
        var sb = new StringBuilder(Gen.Q(c.ColumnIdentifier.Value) + " ");
        // IDENTITY becomes a SQLite autoincrement primary key, so its seed and increment are
        // ignored and the column is also made the primary key, unlike SQL Server.
        if (c.IdentityOptions != null) return sb.Append("INTEGER PRIMARY KEY AUTOINCREMENT").ToString();
        sb.Append(t);
        if (Fn.IsDate(bt)) sb.Append(" COLLATE TDATE");
        else if (Fn.IsText(bt) || bt == "time") sb.Append(" COLLATE TSQLCI");
        // Only NOT NULL, PRIMARY KEY and UNIQUE column constraints are kept, and CHECK and FOREIGN
        // KEY constraints, which SQL Server enforces, are dropped.
        foreach (var con in c.Constraints)
        {
            if (con is NullableConstraintDefinition n && !n.Nullable) sb.Append(" NOT NULL");
            if (con is UniqueConstraintDefinition u) sb.Append(u.IsPrimaryKey ? " PRIMARY KEY" : " UNIQUE");
        }
        if (c.DefaultConstraint != null)
        {
            var g = NewGen(ctx);
            sb.Append(" DEFAULT (tsql_store(" + Gen.Lit(t) + ", " + g.Expr(c.DefaultConstraint.Expression) + ", ''))");
        }
        return sb.ToString();
    }

    void CreateTable(Ctx ctx, CreateTableStatement ct)
    {
        string name = Gen.TableName(ct.SchemaObjectName);
        // A #temp table becomes an ordinary table in the current database, named without the #, so
        // it outlives the session, unlike SQL Server, which keeps it in tempdb and drops it when
        // the session ends.
        if (name.StartsWith('#')) name = name.TrimStart('#');
        if (ctx.Db.Columns(name) != null) throw new TsqlError($"There is already an object named '{name}' in the database.");
        var parts = ct.Definition.ColumnDefinitions.Select(c => ColumnDef(c, ctx)).ToList();
        // Of the table-level constraints only a PRIMARY KEY is kept, and only when no column
        // already has one, while UNIQUE, CHECK and FOREIGN KEY constraints are dropped, unlike SQL
        // Server.
        foreach (var tc in ct.Definition.TableConstraints)
            if (tc is UniqueConstraintDefinition u && u.IsPrimaryKey && !parts.Any(p => p.Contains("PRIMARY KEY")))
                parts.Add("PRIMARY KEY (" + string.Join(", ", u.Columns.Select(x => Gen.Q(x.Column.MultiPartIdentifier.Identifiers.Last().Value))) + ")");
        Ddl(ctx, "CREATE TABLE " + Gen.Q(name) + " (" + string.Join(", ", parts) + ")");
    }

    void AlterAdd(Ctx ctx, AlterTableAddTableElementStatement at)
    {
        string name = Gen.TableName(at.SchemaObjectName);
        var cols = ctx.Db.Columns(name) ?? throw new TsqlError($"Cannot find the object \"{name}\" because it does not exist or you do not have permissions.");
        foreach (var c in at.Definition.ColumnDefinitions)
            if (cols.ContainsKey(c.ColumnIdentifier.Value))
                throw new TsqlError($"Column names in each table must be unique. Column name '{c.ColumnIdentifier.Value}' in table '{name}' is specified more than once.");
        foreach (var c in at.Definition.ColumnDefinitions)
            Ddl(ctx, "ALTER TABLE " + Gen.Q(name) + " ADD COLUMN " + ColumnDef(c, ctx));
    }

    void Select(Ctx ctx, SelectStatement s)
    {
        var g = NewGen(ctx);
        var types = new List<string>(); var names = new List<string>();
        string sql;
        if (s.QueryExpression is QuerySpecification qs) sql = g.Spec(qs, types, names);
        else
        {
            sql = g.Query(s.QueryExpression);
            var first = s.QueryExpression;
            while (first is BinaryQueryExpression b) first = b.FirstQueryExpression;
            while (first is QueryParenthesisExpression p) first = p.QueryExpression;
            if (first is QuerySpecification fqs) g.Spec(fqs, types, names);
        }
        if (s.QueryExpression is QuerySpecification q2 && q2.SelectElements.Any(e => e is SelectSetVariable))
        {
            var rs = Query(ctx, sql, g, types, names);
            var sets = q2.SelectElements.Cast<SelectSetVariable>().ToList();
            if (rs.Rows.Count > 0)
            {
                var row = rs.Rows[^1];
                for (int i = 0; i < sets.Count; i++)
                {
                    if (!ctx.Vars.TryGetValue(sets[i].Variable.Name, out var v)) throw new TsqlError($"Must declare the scalar variable \"{sets[i].Variable.Name}\".");
                    object val = row[i];
                    if (sets[i].AssignmentKind != AssignmentKind.Equals) val = Compound(sets[i].AssignmentKind, v.Value, val);
                    v.Value = Fn.Convert(v.Type, val);
                }
            }
            ctx.RowCount = rs.Rows.Count;
            return;
        }
        var res = Query(ctx, sql, g, types, names);
        ctx.Res.Items.Add(res);
        ctx.RowCount = res.Rows.Count;
    }

    string StoreExpr(string table, string col, string expr, Ctx ctx, string from = null)
    {
        string t = ctx.Db.ColumnType(table, col);
        if (t == null) throw new TsqlError($"Invalid column name '{col}'.");
        return "tsql_store(" + Gen.Lit(t) + ", " + expr + ", " + Gen.Lit(from ?? "") + ")";
    }

    void Insert(Ctx ctx, InsertSpecification ins)
    {
        var g = NewGen(ctx);
        if (ins.Target is VariableTableReference vt)
        {
            var rows = ctx.TableVars[vt.Variable.Name];
            var cols = ins.Columns.Select(c => c.MultiPartIdentifier.Identifiers.Last().Value).ToList();
            if (ins.InsertSource is ValuesInsertSource vs)
                foreach (var rv in vs.RowValues)
                {
                    var row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                    for (int i = 0; i < rv.ColumnValues.Count; i++) row[cols.Count > i ? cols[i] : "c" + i] = Scalar(ctx, rv.ColumnValues[i]);
                    rows.Add(row);
                }
            // Inserting into a table variable always reports one row, and a source other than
            // VALUES adds no rows, while SQL Server counts the rows actually inserted and accepts
            // SELECT and EXEC sources.
            Count(ctx, 1);
            return;
        }
        if (ins.Target is not NamedTableReference nt) throw new TsqlError("Unsupported INSERT target.");
        string table = Gen.TableName(nt.SchemaObject);
        if (ctx.Db.Columns(table) == null) throw new TsqlError($"Invalid object name '{table}'.");
        var colNames = ins.Columns.Count > 0 ? ins.Columns.Select(c => c.MultiPartIdentifier.Identifiers.Last().Value).ToList() : ctx.Db.ColumnOrder(table);
        string head = "INSERT INTO " + Gen.Q(table) + " (" + string.Join(", ", colNames.Select(Gen.Q)) + ") ";
        string sql;
        switch (ins.InsertSource)
        {
            case ValuesInsertSource vs:
                if (vs.IsDefaultValues) { sql = "INSERT INTO " + Gen.Q(table) + " DEFAULT VALUES"; break; }
                sql = head + "VALUES " + string.Join(", ", vs.RowValues.Select(rv =>
                {
                    if (rv.ColumnValues.Count != colNames.Count) throw new TsqlError("There are fewer columns in the INSERT statement than values specified in the VALUES clause. The number of values in the VALUES clause must match the number of columns specified in the INSERT statement.");
                    return "(" + string.Join(", ", rv.ColumnValues.Select((v, i) => StoreExpr(table, colNames[i], g.Expr(v), ctx, g.TypeOf(v)))) + ")";
                }));
                break;
            case SelectInsertSource ss:
                {
                    string inner = g.Query(ss.Select);
                    var sel = string.Join(", ", colNames.Select((c, i) => StoreExpr(table, c, "column" + (i + 1), ctx)));
                    sql = head + "SELECT " + sel + " FROM (SELECT * FROM (VALUES(" + string.Join(",", colNames.Select(_ => "NULL")) + ")) WHERE 0 UNION ALL SELECT * FROM (" + inner + ")) WHERE 1";
                    break;
                }
            default: throw new TsqlError("Unsupported INSERT source.");
        }
        Count(ctx, NonQuery(ctx, sql, g));
    }

    void Update(Ctx ctx, UpdateSpecification up)
    {
        var g = NewGen(ctx);
        if (up.Target is not NamedTableReference nt) throw new TsqlError("Unsupported UPDATE target.");
        string table = Gen.TableName(nt.SchemaObject);
        string alias = null;
        if (up.FromClause != null)
        {
            foreach (var (t, a) in g.CollectTables(up.FromClause))
                if (a != null && a.Equals(table, StringComparison.OrdinalIgnoreCase)) { table = t; alias = a; }
        }
        if (ctx.Db.Columns(table) == null) throw new TsqlError($"Invalid object name '{table}'.");
        var sets = new List<string>();
        var varSets = new List<AssignmentSetClause>();
        foreach (var sc in up.SetClauses)
        {
            if (sc is not AssignmentSetClause a) throw new TsqlError("Unsupported SET clause.");
            if (a.Column == null) { varSets.Add(a); continue; }
            string col = a.Column.MultiPartIdentifier.Identifiers.Last().Value;
            string val = g.Expr(a.NewValue);
            if (a.AssignmentKind == AssignmentKind.AddEquals) val = "tsql_add(" + Gen.Q(col) + ", " + val + ")";
            else if (a.AssignmentKind == AssignmentKind.SubtractEquals) val = "(" + Gen.Q(col) + " - " + val + ")";
            sets.Add(Gen.Q(col) + " = " + StoreExpr(table, col, val, ctx, g.TypeOf(a.NewValue)));
        }
        if (varSets.Count > 0) throw new TsqlError("UPDATE SET @variable is not supported.");
        var sb = new StringBuilder("UPDATE " + Gen.Q(table) + (alias != null ? " AS " + Gen.Q(alias) : "") + " SET " + string.Join(", ", sets));
        if (up.FromClause != null)
        {
            var others = up.FromClause.TableReferences.ToList();
            string from = string.Join(", ", others.Select(g.TableRef));
            // drop the target itself from FROM (SQLite names it in UPDATE already)
            if (others.Count == 1 && others[0] is NamedTableReference only && Gen.TableName(only.SchemaObject).Equals(table, StringComparison.OrdinalIgnoreCase)) from = null;
            if (from != null) sb.Append(" FROM ").Append(from);
        }
        if (up.WhereClause != null) sb.Append(" WHERE ").Append(g.Bool(up.WhereClause.SearchCondition));
        Count(ctx, NonQuery(ctx, sb.ToString(), g));
    }

    void Delete(Ctx ctx, DeleteSpecification del)
    {
        var g = NewGen(ctx);
        if (del.Target is not NamedTableReference nt) throw new TsqlError("Unsupported DELETE target.");
        string table = Gen.TableName(nt.SchemaObject);
        if (ctx.Db.Columns(table) == null) throw new TsqlError($"Invalid object name '{table}'.");
        string sql = "DELETE FROM " + Gen.Q(table);
        if (del.WhereClause != null) sql += " WHERE " + g.Bool(del.WhereClause.SearchCondition);
        if (del.FromClause != null) throw new TsqlError("DELETE ... FROM is not supported.");
        Count(ctx, NonQuery(ctx, sql, g));
    }

    // ---------- procedures and functions ----------
    void ExecProc(Ctx ctx, ExecuteStatement ex)
    {
        var spec = ex.ExecuteSpecification;
        if (spec.ExecutableEntity is not ExecutableProcedureReference pr) throw new TsqlError("Unsupported EXECUTE.");
        string name = pr.ProcedureReference.ProcedureReference.Name.BaseIdentifier.Value;
        var args = new List<(string, object, bool)>();
        foreach (var p in pr.Parameters)
            args.Add((p.Variable?.Name, Scalar(ctx, p.ParameterValue), p.IsOutput));
        var outs = CallProc(ctx, name, args, out int rv);
        for (int i = 0; i < pr.Parameters.Count; i++)
        {
            var p = pr.Parameters[i];
            if (!p.IsOutput || p.ParameterValue is not VariableReference vr) continue;
            string key = p.Variable?.Name ?? "#" + i;
            if (outs.TryGetValue(key, out var val) && ctx.Vars.TryGetValue(vr.Name, out var v)) v.Value = Fn.Convert(v.Type, val);
        }
        if (spec.Variable != null && ctx.Vars.TryGetValue(spec.Variable.Name, out var rvVar)) rvVar.Value = (long)rv;
    }

    Dictionary<string, object> CallProc(Ctx caller, string name, List<(string name, object value, bool output)> args, out int rv)
    {
        if (caller.Depth > 32) throw new TsqlError("Maximum stored procedure nesting level exceeded (limit 32).");
        var st = caller.Db.ModuleStatement(name, "P") as ProcedureStatementBody
                 ?? throw new TsqlError($"Could not find stored procedure '{name}'.");
        var (_, text) = caller.Db.Module(name);
        var ctx = new Ctx { Db = caller.Db, Res = caller.Res, Depth = caller.Depth + 1 };
        var pars = st.Parameters;
        var given = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i < args.Count; i++)
        {
            var (an, av, _) = args[i];
            ProcedureParameter p = an != null && an.Length > 0
                ? pars.FirstOrDefault(x => x.VariableName.Value.Equals(an.StartsWith('@') ? an : "@" + an, StringComparison.OrdinalIgnoreCase))
                : i < pars.Count ? pars[i] : null;
            if (p == null) throw new TsqlError($"{(an != null && an.Length > 0 ? an : "Parameter")} is not a parameter for procedure {name}.");
            string t = Gen.TypeText(p.DataType);
            ctx.Vars[p.VariableName.Value] = new Var { Type = t, Value = Fn.Convert(t, av) };
            given.Add(p.VariableName.Value);
        }
        foreach (var p in pars)
        {
            if (given.Contains(p.VariableName.Value)) continue;
            if (p.Value == null) throw new TsqlError($"Procedure or function '{name}' expects parameter '{p.VariableName.Value}', which was not supplied.");
            string t = Gen.TypeText(p.DataType);
            ctx.Vars[p.VariableName.Value] = new Var { Type = t, Value = Fn.Convert(t, Scalar(ctx, p.Value)) };
        }
        foreach (var s in st.StatementList?.Statements ?? (IList<TSqlStatement>)new List<TSqlStatement>())
        {
            Exec(ctx, s, text);
            if (ctx.Returned) break;
        }
        rv = ctx.ReturnValue;
        var outs = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i < args.Count; i++)
        {
            if (!args[i].output) continue;
            var an = args[i].name;
            var p = an != null && an.Length > 0 ? pars.FirstOrDefault(x => x.VariableName.Value.Equals(an.StartsWith('@') ? an : "@" + an, StringComparison.OrdinalIgnoreCase)) : pars[i];
            if (p == null) continue;
            object val = ctx.Vars[p.VariableName.Value].Value;
            outs[an != null && an.Length > 0 ? an : "#" + i] = val;
        }
        return outs;
    }

    /// <summary>Runs a table-valued function (called from inside SQLite) and hands its rows back as JSON.</summary>
    public string CallTableFunction(SqliteConnection con, string name, object[] args)
    {
        var db = dbs.Values.First(d => d.Con == con);
        var f = db.ModuleStatement(name, "F") as CreateFunctionStatement ?? throw new TsqlError($"Invalid object name '{name}'.");
        var (_, text) = db.Module(name);
        var ctx = new Ctx { Db = db, Res = new ExecResult(), NoCount = true };
        for (int i = 0; i < f.Parameters.Count; i++)
        {
            string t = Gen.TypeText(f.Parameters[i].DataType);
            ctx.Vars[f.Parameters[i].VariableName.Value] = new Var { Type = t, Value = Fn.Convert(t, i < args.Length ? args[i] : null) };
        }
        var tv = (TableValuedFunctionReturnType)f.ReturnType;
        string tname = tv.DeclareTableVariableBody.VariableName.Value;
        ctx.TableVars[tname] = new();
        foreach (var s in f.StatementList.Statements) { Exec(ctx, s, text); if (ctx.Returned) break; }
        var colTypes = tv.DeclareTableVariableBody.Definition.ColumnDefinitions.ToDictionary(c => c.ColumnIdentifier.Value, c => Gen.TypeText(c.DataType), StringComparer.OrdinalIgnoreCase);
        var rows = ctx.TableVars[tname].Select(r => r.ToDictionary(kv => colTypes.Keys.FirstOrDefault(k => k.Equals(kv.Key, StringComparison.OrdinalIgnoreCase)) ?? kv.Key,
            kv => colTypes.TryGetValue(kv.Key, out var t) ? Fn.Convert(t, kv.Value) : kv.Value));
        return JsonSerializer.Serialize(rows);
    }
}
