// Stand-in for Microsoft SQL Server: T-SQL built-in functions, conversions and collations on SQLite.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

sealed class TsqlError : Exception
{
    public TsqlError(string m) : base(m) { }
}

static class Fn
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    public const string DtFormat = "yyyy-MM-dd HH:mm:ss.fff";
    static readonly string[] DateFormats = {
        DtFormat, "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.fff", "yyyy-MM-dd HH:mm:ss.fffffff",
        "dd/MM/yyyy", "d/M/yyyy", "dd/MM/yyyy HH:mm:ss", "d/M/yyyy H:mm:ss", "dd/MM/yyyy hh:mm:ss tt", "d/M/yyyy h:mm:ss tt", "dd/MM/yyyy HH:mm", "dd-MM-yyyy", "d-M-yyyy",
        "dd-MMM-yyyy", "d-MMM-yyyy", "dd MMM yyyy", "dd MMMM yyyy", "d MMMM yyyy", "MMM d yyyy", "MMM d yyyy h:mmtt", "yyyyMMdd", "dd.MM.yyyy", "yyyy/MM/dd",
        "HH:mm:ss", "H:mm:ss", "HH:mm", "hh:mm:ss tt", "h:mm:ss tt", "hh:mm tt", "h:mm tt", "HH:mm:ss.fffffff", "dd/MM/yyyy HH:mm:ss.fff" };

    public static bool TryDate(object v, out DateTime d)
    {
        d = default;
        if (v is DateTime dt) { d = dt; return true; }
        if (v is string s)
        {
            s = s.Trim();
            if (s.Length == 0) { d = new DateTime(1900, 1, 1); return true; }
            if (!DateTime.TryParseExact(s, DateFormats, Inv, DateTimeStyles.AllowWhiteSpaces | DateTimeStyles.NoCurrentDateDefault, out d)) return false;
            if (d.Year == 1) d = new DateTime(1900, 1, 1) + d.TimeOfDay;
            return true;
        }
        if (v is long l) { d = new DateTime(1900, 1, 1).AddDays(l); return true; }
        if (v is double db) { d = new DateTime(1900, 1, 1).AddDays(db); return true; }
        return false;
    }

    static bool TryTime(string s, out TimeSpan t)
    {
        t = default;
        s = s.Trim();
        if (TimeSpan.TryParseExact(s, new[] { @"hh\:mm\:ss\.FFFFFFF", @"hh\:mm\:ss", @"hh\:mm", @"h\:mm\:ss", @"h\:mm" }, Inv, out t)) return true;
        if (DateTime.TryParseExact(s, new[] { "hh:mm:ss tt", "h:mm:ss tt", "hh:mm tt", "h:mm tt" }, Inv, DateTimeStyles.None, out var d)) { t = d.TimeOfDay; return true; }
        if (TryDate(s, out d)) { t = d.TimeOfDay; return true; }
        return false;
    }

    public static string BaseType(string type)
    {
        if (type == null) return "";
        type = type.ToLowerInvariant().Trim();
        int p = type.IndexOf('(');
        return (p >= 0 ? type[..p] : type).Trim();
    }

    static (int, int) TypeArgs(string type)
    {
        int p = type.IndexOf('(');
        if (p < 0) return (-1, -1);
        var parts = type[(p + 1)..].TrimEnd(')').Split(',');
        int a = int.TryParse(parts[0].Trim(), out var x) ? x : -1;
        int b = parts.Length > 1 && int.TryParse(parts[1].Trim(), out var y) ? y : -1;
        return (a, b);
    }

    public static bool IsText(string bt) => bt is "nvarchar" or "varchar" or "char" or "nchar" or "text" or "ntext" or "sysname" or "xml" or "uniqueidentifier";
    public static bool IsDate(string bt) => bt is "date" or "datetime" or "smalldatetime" or "datetime2" or "datetimeoffset";

    static string ConvErr(object v, string type) =>
        $"Conversion failed when converting the {(v is string ? "nvarchar" : "varchar")} value '{Engine.ToText(v)}' to data type {BaseType(type)}.";

    public static object ToNumberOrFail(object v, string type)
    {
        var n = Engine.ToNumberOrNull(v);
        if (n == null) throw new TsqlError(v is string s && s.Trim() != "" && BaseType(type) is not ("int" or "bigint" or "smallint" or "tinyint")
            ? "Error converting data type nvarchar to numeric." : ConvErr(v, type));
        return n;
    }

    /// <summary>Converts a value to a T-SQL type, giving the SQLite storage form.</summary>
    public static object Convert(string type, object v, long style = 0, string from = null)
    {
        if (v == null || v is DBNull) return null;
        string bt = BaseType(type);
        var (a, b) = TypeArgs(type ?? "");
        switch (bt)
        {
            case "int": case "bigint": case "smallint": case "tinyint":
                if (v is string s0 && s0.Trim() == "") return 0L;
                {
                    var n = ToNumberOrFail(v, type);
                    if (n is double d && v is string) throw new TsqlError(ConvErr(v, type));
                    return n is double d2 ? (long)Math.Truncate(d2) : n;
                }
            case "bit":
                if (v is string sb)
                {
                    sb = sb.Trim();
                    if (sb.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1L;
                    if (sb.Equals("false", StringComparison.OrdinalIgnoreCase)) return 0L;
                }
                return System.Convert.ToDouble(ToNumberOrFail(v, type)) != 0 ? 1L : 0L;
            case "float": case "real":
                if (v is string sf && sf.Trim() == "") return 0.0;
                return System.Convert.ToDouble(ToNumberOrFail(v, type));
            case "decimal": case "numeric": case "money": case "smallmoney":
                {
                    double d = System.Convert.ToDouble(ToNumberOrFail(v, type));
                    // Unlike SQL Server, whose decimal and numeric are exact, this stub keeps them
                    // as a double. It also ignores the declared precision, so
                    // CONVERT(decimal(3,1), 1234) returns 1234.0 here, where SQL Server raises an
                    // arithmetic overflow error.
                    int scale = bt is "money" or "smallmoney" ? 4 : b < 0 ? 0 : b;
                    d = Math.Round(d, scale, MidpointRounding.AwayFromZero);
                    return scale == 0 ? (object)(long)d : d;
                }
            case "date": case "datetime": case "smalldatetime": case "datetime2": case "datetimeoffset":
                {
                    DateTime dt;
                    if (v is string ds && style != 0)
                    {
                        string f = style is 103 or 3 ? "dd/MM/yyyy" : style is 101 or 1 ? "MM/dd/yyyy" : style is 105 ? "dd-MM-yyyy" : style is 112 ? "yyyyMMdd" : null;
                        if (f == null || !DateTime.TryParseExact(ds.Trim().Split(' ')[0], new[] { f, f.Replace("dd", "d").Replace("MM", "M") }, Inv, DateTimeStyles.None, out dt))
                            if (!TryDate(v, out dt)) throw new TsqlError("Conversion failed when converting date and/or time from character string.");
                        if (ds.Trim().Contains(' ') && TryDate(v, out var full)) dt = dt.Date + full.TimeOfDay;
                    }
                    else if (!TryDate(v, out dt)) throw new TsqlError("Conversion failed when converting date and/or time from character string.");
                    if (bt == "date") dt = dt.Date;
                    return dt.ToString(DtFormat, Inv);
                }
            case "time":
                {
                    if (v is string ts && TryTime(ts, out var t)) return t.ToString(@"hh\:mm\:ss\.fffffff", Inv);
                    throw new TsqlError("Conversion failed when converting date and/or time from character string.");
                }
            case "varbinary": case "binary": case "image":
                // Every non-binary value is encoded as UTF-16, even varchar. In SQL Server,
                // converting a varchar to varbinary gives one byte per character.
                return v is byte[] ? v : Encoding.Unicode.GetBytes(Engine.ToText(v));
            default:
                {
                    string s;
                    if (v is string str && IsDateStorage(str) && style != 0) s = FormatDate(str, style);
                    else if ((v is double || v is long) && BaseType(from) is "decimal" or "numeric" or "money")
                    {
                        int sc = BaseType(from) == "money" ? 2 : Math.Max(0, TypeArgs(from).Item2);
                        s = System.Convert.ToDouble(v).ToString("F" + sc, Inv);
                    }
                    else if (v is double dd) s = FloatText(dd);
                    else s = Engine.ToText(v);
                    if (a > 0 && s.Length > a) s = s[..a];
                    else if (a < 0 && bt is "nvarchar" or "varchar" && type.IndexOf('(') < 0 && s.Length > 30) s = s[..30];
                    if (bt is "char" or "nchar" && a > 0) s = s.PadRight(a);
                    return s;
                }
        }
    }

    /// <summary>float to text as SQL Server's style 0: at most 6 significant digits, scientific when needed.</summary>
    static string FloatText(double d)
    {
        string g = d.ToString("G6", Inv);
        int e = g.IndexOf('E');
        if (e < 0) return g;
        string mant = g[..e]; int exp = int.Parse(g[(e + 1)..], Inv);
        return mant + "e" + (exp < 0 ? "-" : "+") + Math.Abs(exp).ToString("000", Inv);
    }

    static bool IsDateStorage(string s) => s.Length >= 10 && s[4] == '-' && s[7] == '-' && char.IsDigit(s[0]);

    static string FormatDate(string s, long style)
    {
        if (!TryDate(s, out var d)) return s;
        return style switch
        {
            103 => d.ToString("dd/MM/yyyy", Inv),
            3 => d.ToString("dd/MM/yy", Inv),
            101 => d.ToString("MM/dd/yyyy", Inv),
            105 => d.ToString("dd-MM-yyyy", Inv),
            106 => d.ToString("dd MMM yyyy", Inv),
            108 => d.ToString("HH:mm:ss", Inv),
            112 => d.ToString("yyyyMMdd", Inv),
            120 => d.ToString("yyyy-MM-dd HH:mm:ss", Inv),
            23 => d.ToString("yyyy-MM-dd", Inv),
            _ => d.ToString(DtFormat, Inv)
        };
    }

    static readonly Dictionary<string, Regex> LikeCache = new();

    public static bool Like(string pattern, string s)
    {
        Regex re;
        lock (LikeCache)
            if (!LikeCache.TryGetValue(pattern, out re))
            {
                var sb = new StringBuilder("^");
                for (int i = 0; i < pattern.Length; i++)
                {
                    char c = pattern[i];
                    if (c == '%') sb.Append(".*");
                    else if (c == '_') sb.Append('.');
                    else if (c == '[')
                    {
                        int j = pattern.IndexOf(']', i + 1);
                        if (j < 0) { sb.Append("\\["); continue; }
                        string cls = pattern[(i + 1)..j];
                        sb.Append('[').Append(cls.StartsWith('^') ? "^" + Regex.Escape(cls[1..]).Replace("\\-", "-") : Regex.Escape(cls).Replace("\\-", "-")).Append(']');
                        i = j;
                    }
                    else sb.Append(Regex.Escape(c.ToString()));
                }
                sb.Append("$");
                re = new Regex(sb.ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
                LikeCache[pattern] = re;
            }
        return re.IsMatch(s.TrimEnd(' ')) || re.IsMatch(s);
    }

    static bool IsIso(string s) => s.Length == 23 && s[4] == '-' && s[7] == '-' && s[13] == ':' && s[19] == '.';

    public static int CompareCI(string a, string b)
    {
        // a DateTime value met by text: SQL Server converts the text to datetime
        if ((IsIso(a) || IsIso(b)) && !(IsIso(a) && IsIso(b)) && TryDate(a, out var x) && TryDate(b, out var y)) return x.CompareTo(y);
        return string.Compare(a.TrimEnd(' '), b.TrimEnd(' '), StringComparison.OrdinalIgnoreCase);
    }

    public static int CompareDate(string a, string b)
    {
        if (TryDate(a, out var x) && TryDate(b, out var y)) return x.CompareTo(y);
        return CompareCI(a, b);
    }

    static object Add(object a, object b)
    {
        if (a == null || b == null) return null;
        if (a is string sa && b is string sb) return sa + sb;
        if (a is byte[] || b is byte[]) return null;
        var x = a is string ? ToNumberOrFail(a, b is double ? "float" : "int") : a;
        var y = b is string ? ToNumberOrFail(b, a is double ? "float" : "int") : b;
        if (x is long l1 && y is long l2) return l1 + l2;
        return System.Convert.ToDouble(x) + System.Convert.ToDouble(y);
    }

    static string Str(object o) => o == null ? null : Engine.ToText(o);

    public static void Register(SqliteConnection c, Engine engine)
    {
        c.CreateCollation("TSQLCI", CompareCI);
        c.CreateCollation("TDATE", CompareDate);
        c.CreateFunction("tsql_add", (object a, object b) => Add(a, b));
        c.CreateFunction("tsql_convert", (string t, object v, object style, string from) => Convert(t, v, style is long l ? l : 0, from));
        c.CreateFunction("tsql_store", (string t, object v, string from) => IsText(BaseType(t))
            ? (v is double or long && BaseType(from) is "decimal" or "numeric" or "money" ? Convert(t, v, 0, from) : v is double d ? FloatText(d) : v)
            : Convert(t, v));
        c.CreateFunction("like", (string p, string s) => p == null || s == null ? (bool?)null : Like(p, s));
        // The escape argument is ignored here. SQL Server honours an ESCAPE character in LIKE, so
        // a pattern with an escaped % or _ will not match here as it would there.
        c.CreateFunction("like", (string p, string s, string e) => p == null || s == null ? (bool?)null : Like(p, s));
        c.CreateFunction("tsql_len", (object s) => s == null ? (long?)null : Str(s).TrimEnd(' ').Length);
        // A negative count is clamped to 0 here and gives an empty string. SQL Server raises an
        // invalid length error for LEFT and RIGHT.
        c.CreateFunction("tsql_left", (object s, long? n) => s == null || n == null ? null : Str(s)[..(int)Math.Clamp(n.Value, 0, Str(s).Length)]);
        c.CreateFunction("tsql_right", (object s, long? n) => s == null || n == null ? null : Str(s)[^(int)Math.Clamp(n.Value, 0, Str(s).Length)..]);
        c.CreateFunction("tsql_substring", (object so, long? start, long? len) =>
        {
            if (so == null || start == null || len == null) return null;
            string s = Str(so);
            long from = start.Value - 1, to = start.Value - 1 + len.Value;
            from = Math.Clamp(from, 0, s.Length); to = Math.Clamp(to, 0, s.Length);
            // A negative length gives an empty string in this stub. SQL Server raises an invalid
            // length error for SUBSTRING.
            return to <= from ? "" : s[(int)from..(int)to];
        });
        c.CreateFunction("tsql_charindex", (object f, object s) => f == null || s == null ? (long?)null : Str(s).IndexOf(Str(f), StringComparison.OrdinalIgnoreCase) + 1);
        c.CreateFunction("tsql_charindex", (object f, object s, long st) =>
        {
            if (f == null || s == null) return (long?)null;
            int from = (int)Math.Clamp(st - 1, 0, Str(s).Length);
            return Str(s).IndexOf(Str(f), from, StringComparison.OrdinalIgnoreCase) + 1;
        });
        c.CreateFunction("tsql_patindex", (string p, object s) =>
        {
            if (p == null || s == null) return (long?)null;
            string str = Str(s);
            string inner = p;
            if (inner.StartsWith('%')) inner = inner[1..];
            if (inner.EndsWith('%')) inner = inner[..^1];
            for (int i = 0; i <= str.Length; i++)
                for (int j = i; j <= str.Length; j++)
                    if (Like(inner, str[i..j]) && (p.EndsWith('%') || j == str.Length)) return i + 1;
            return 0;
        });
        // A negative count gives an empty string here, while SQL Server's SPACE returns NULL.
        c.CreateFunction("tsql_space", (long? n) => n == null ? null : new string(' ', (int)Math.Max(0, n.Value)));
        // A negative count gives an empty string here, while SQL Server's REPLICATE returns NULL.
        c.CreateFunction("tsql_replicate", (object s, long n) => s == null ? null : string.Concat(Enumerable.Repeat(Str(s), (int)Math.Max(0, n))));
        c.CreateFunction("tsql_replace", (object s, object f, object r) =>
            s == null || f == null || r == null ? null : Str(f) == "" ? Str(s) : Regex.Replace(Str(s), Regex.Escape(Str(f)), Str(r).Replace("$", "$$"), RegexOptions.IgnoreCase));
        c.CreateFunction("tsql_isnumeric", (object s) =>
        {
            if (s == null) return 0L;
            if (s is long || s is double) return 1L;
            return double.TryParse(Str(s).Trim(), NumberStyles.Float | NumberStyles.AllowThousands | NumberStyles.AllowCurrencySymbol, Inv, out _) && Str(s).Trim() != "" ? 1L : 0L;
        });
        c.CreateFunction("tsql_getdate", () => DateTime.Now.ToString(DtFormat, Inv));
        c.CreateFunction("tsql_datename", (string part, object d) =>
        {
            if (d == null || !TryDate(d, out var dt)) return null;
            return part.ToLowerInvariant() switch
            {
                "dw" or "weekday" or "w" => dt.DayOfWeek.ToString(),
                "month" or "mm" or "m" => dt.ToString("MMMM", Inv),
                "year" or "yy" or "yyyy" => dt.Year.ToString(),
                "day" or "dd" or "d" => dt.Day.ToString(),
                _ => dt.ToString(Inv)
            };
        });
        c.CreateFunction("tsql_datepart", (string part, object d) =>
        {
            if (d == null || !TryDate(d, out var dt)) return (long?)null;
            return part.ToLowerInvariant() switch
            {
                "year" or "yy" or "yyyy" => dt.Year,
                "month" or "mm" or "m" => dt.Month,
                "day" or "dd" or "d" => dt.Day,
                "dw" or "weekday" => (int)dt.DayOfWeek + 1,
                "hour" or "hh" => dt.Hour,
                "minute" or "mi" or "n" => dt.Minute,
                "second" or "ss" or "s" => dt.Second,
                "dayofyear" or "dy" or "y" => dt.DayOfYear,
                _ => (long?)null
            };
        });
        c.CreateFunction("tsql_dateadd", (string part, long n, object d) =>
        {
            if (d == null || !TryDate(d, out var dt)) return null;
            // An unknown datepart leaves the date unchanged here, and week and quarter are not
            // handled. SQL Server adds weeks and quarters, and rejects an unknown datepart.
            dt = part.ToLowerInvariant() switch
            {
                "year" or "yy" or "yyyy" => dt.AddYears((int)n),
                "month" or "mm" or "m" => dt.AddMonths((int)n),
                "day" or "dd" or "d" or "dw" or "dy" => dt.AddDays(n),
                "hour" or "hh" => dt.AddHours(n),
                "minute" or "mi" or "n" => dt.AddMinutes(n),
                "second" or "ss" or "s" => dt.AddSeconds(n),
                _ => dt
            };
            return dt.ToString(DtFormat, Inv);
        });
        c.CreateFunction("tsql_datediff", (string part, object a, object b) =>
        {
            if (a == null || b == null || !TryDate(a, out var x) || !TryDate(b, out var y)) return (long?)null;
            // Hour, minute and second here count whole elapsed units, truncated. SQL Server counts
            // boundaries crossed: from 10:59 to 11:01 gives 0 hours here and 1 in SQL Server. Week
            // and any other part fall through to a day count.
            return part.ToLowerInvariant() switch
            {
                "year" or "yy" or "yyyy" => y.Year - x.Year,
                "month" or "mm" or "m" => (y.Year - x.Year) * 12 + y.Month - x.Month,
                "hour" or "hh" => (long)(y - x).TotalHours,
                "minute" or "mi" or "n" => (long)(y - x).TotalMinutes,
                "second" or "ss" or "s" => (long)(y - x).TotalSeconds,
                _ => (long)(y.Date - x.Date).TotalDays
            };
        });
        // Integers come back unchanged, and a negative length is clamped to 0. SQL Server rounds
        // to the left of the point, so ROUND(1234, -2) gives 1200 there and 1234 here.
        c.CreateFunction("tsql_round", (object v, long n) => v == null ? null : v is long ? v : Math.Round(System.Convert.ToDouble(Engine.ToNumber(v)), (int)Math.Clamp(n, 0, 15), MidpointRounding.AwayFromZero));
        c.CreateFunction("tsql_floor", (object v) => v == null ? null : v is long ? v : Math.Floor(System.Convert.ToDouble(Engine.ToNumber(v))));
        c.CreateFunction("tsql_ceiling", (object v) => v == null ? null : v is long ? v : Math.Ceiling(System.Convert.ToDouble(Engine.ToNumber(v))));
        c.CreateFunction("tsql_str", (object v) => v == null ? null : Math.Round(System.Convert.ToDouble(Engine.ToNumber(v))).ToString(Inv).PadLeft(10));
        c.CreateFunction("tsql_concat", (object[] a) => string.Concat(a.Select(x => x == null ? "" : Str(x))));
        c.CreateFunction("tsql_newid", () => Guid.NewGuid().ToString().ToUpperInvariant());
        c.CreateFunction("tsql_tvf", (object[] a) => engine.CallTableFunction(c, Str(a[0]), a.Skip(1).ToArray()));
    }
}
