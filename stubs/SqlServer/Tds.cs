// Stand-in for Microsoft SQL Server: the TDS 7.4 wire protocol (pre-login, login7, SQL batch, RPC, results).
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn;

/// <summary>
/// Serves one TDS client connection per TdsSession against the shared Engine. Run reads framed
/// messages. Login picks the database. Batch and Rpc hand SQL and parameters to Engine.Execute.
/// WriteResults turns the returned items back into token streams. R and W do the little-endian
/// reading and writing. Unlike SQL Server, it negotiates no encryption and checks no credentials.
/// </summary>
sealed class TdsParam
{
    public string Name;
    public bool Output;
    public byte Type;
    public int MaxLen;
    public byte Prec, Scale;
    public byte[] Collation;
    public object Value;
}

sealed class ResultSet
{
    public List<string> Names = new();
    public List<string> Types = new();
    public List<object[]> Rows = new();
}

sealed class TdsSession
{
    readonly NetworkStream s;
    readonly Engine engine;
    string db = "master";
    int packetSize = 4096;
    static readonly byte[] Coll = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    public TdsSession(TcpClient c, Engine e) { s = c.GetStream(); engine = e; }

    byte[] ReadMessage(out byte type)
    {
        var ms = new MemoryStream();
        type = 0;
        var h = new byte[8];
        while (true)
        {
            if (!ReadExact(h, 8)) return null;
            type = h[0];
            int len = (h[2] << 8) | h[3];
            var body = new byte[len - 8];
            if (!ReadExact(body, body.Length)) return null;
            ms.Write(body);
            if ((h[1] & 1) != 0) return ms.ToArray();
        }
    }

    bool ReadExact(byte[] b, int n)
    {
        int o = 0;
        while (o < n) { int r = s.Read(b, o, n - o); if (r <= 0) return false; o += r; }
        return true;
    }

    void Send(byte type, byte[] data)
    {
        int max = packetSize - 8, off = 0; byte id = 1;
        do
        {
            int n = Math.Min(max, data.Length - off);
            var p = new byte[n + 8];
            p[0] = type; p[1] = (byte)(off + n >= data.Length ? 1 : 0);
            p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8); p[6] = id++;
            Buffer.BlockCopy(data, off, p, 8, n);
            s.Write(p);
            off += n;
        } while (off < data.Length);
    }

    public void Run()
    {
        try
        {
            while (true)
            {
                var msg = ReadMessage(out byte type);
                if (msg == null) return;
                switch (type)
                {
                    case 0x12: PreLogin(); break;
                    case 0x10: if (!Login(msg)) return; break;
                    case 0x01: Batch(msg); break;
                    case 0x03: Rpc(msg); break;
                    case 0x06: { var w = new W(); w.Done(0xFD, 0x20, 0); Send(4, w.ToArray()); break; }
                    // Message types not listed above, such as transaction manager requests, get
                    // only an empty DONE here, where SQL Server would act on them.
                    default: { var w = new W(); w.Done(0xFD, 0, 0); Send(4, w.ToArray()); break; }
                }
            }
        }
        catch (IOException) { }
        catch (Exception ex) { Console.Error.WriteLine(ex); }
        finally { s.Dispose(); }
    }

    void PreLogin()
    {
        var w = new W();
        // options: VERSION(0) ENCRYPTION(1) INSTOPT(2) THREADID(3) MARS(4)
        int hdr = 5 * 5 + 1, off = hdr;
        int[] lens = { 6, 1, 1, 0, 1 };
        for (int i = 0; i < 5; i++) { w.B((byte)i); w.U16BE(off); w.U16BE(lens[i]); off += lens[i]; }
        w.B(0xFF);
        // The pre-login reply is fixed and the client's options are never read. It always reports
        // version 15.0.2000 and encryption not supported, so a client that demands encryption
        // cannot connect; SQL Server negotiates TLS instead.
        w.B(15); w.B(0); w.U16BE(2000); w.U16BE(0);
        w.B(2); // ENCRYPT_NOT_SUP
        w.B(0);
        w.B(0);
        Send(4, w.ToArray());
    }

    static string Str(byte[] m, int pos)
    {
        int off = BitConverter.ToUInt16(m, pos), len = BitConverter.ToUInt16(m, pos + 2);
        return Encoding.Unicode.GetString(m, off, len * 2);
    }

    /// <summary>
    /// Login succeeds for any user name and password as long as the database exists, whereas SQL
    /// Server checks the credentials and answers error 18456 on failure. The LOGINACK echoes back
    /// whatever TDS version the client sent.
    /// </summary>
    bool Login(byte[] m)
    {
        uint ver = BitConverter.ToUInt32(m, 4);
        packetSize = Math.Clamp((int)BitConverter.ToUInt32(m, 8), 512, 32767);
        bool ext = (m[27] & 0x10) != 0;
        string database = Str(m, 68);
        if (string.IsNullOrEmpty(database)) database = "master";
        var w = new W();
        if (!engine.Exists(database))
        {
            w.Error(4060, 1, 11, $"Cannot open database \"{database}\" requested by the login. The login failed.");
            w.Done(0xFD, 0x02, 0);
            Send(4, w.ToArray());
            return false;
        }
        db = engine.CanonicalName(database);
        w.EnvChange(1, db, "master");
        w.EnvChangeColl(Coll);
        w.EnvChange(2, "us_english", "");
        w.EnvChange(4, packetSize.ToString(), "4096");
        var la = new W();
        la.B(1); la.U32BE(ver); la.BVar("Microsoft SQL Server"); la.B(15); la.B(0); la.B(0x07); la.B(0xD0);
        w.B(0xAD); w.U16((ushort)la.Length); w.Bytes(la.ToArray());
        if (ext) { w.B(0xAE); w.B(0xFF); }
        w.Done(0xFD, 0, 0);
        Send(4, w.ToArray());
        return true;
    }

    static int SkipHeaders(byte[] m)
    {
        if (m.Length >= 4) { int total = BitConverter.ToInt32(m, 0); if (total >= 4 && total <= m.Length && total < 1000) return total; }
        return 0;
    }

    void Batch(byte[] m)
    {
        int p = SkipHeaders(m);
        string sql = Encoding.Unicode.GetString(m, p, m.Length - p);
        var res = engine.Execute(ref db, sql, null, null);
        Send(4, Respond(res, false, null, null));
    }

    void Rpc(byte[] m)
    {
        var r = new R(m, SkipHeaders(m));
        int nameLen = r.U16();
        string proc;
        // Only procedure id 10 is recognised. Other ids become a name such as sp_13 that is passed
        // to the engine, whereas SQL Server runs its built-in procedures by id.
        if (nameLen == 0xFFFF) { int id = r.U16(); proc = id == 10 ? "sp_executesql" : "sp_" + id; }
        else proc = r.Chars(nameLen);
        r.U16(); // option flags
        var ps = new List<TdsParam>();
        while (r.Pos < m.Length)
        {
            byte b = m[r.Pos];
            if (b == 0x80 || b == 0xFF || b == 0xFE) break;
            var p = new TdsParam { Name = r.Chars(r.B()) };
            p.Output = (r.B() & 1) != 0;
            ReadTypeInfo(r, p);
            p.Value = ReadValue(r, p);
            ps.Add(p);
        }
        ExecResult res;
        if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            string sql = ps.Count > 0 ? ps[0].Value as string : "";
            // The parameter declaration string in the second argument is skipped and never checked
            // against the values that follow, unlike SQL Server.
            var named = ps.Skip(2).ToList();
            res = engine.Execute(ref db, sql, named, null);
        }
        else res = engine.Execute(ref db, null, ps, proc);
        Send(4, Respond(res, true, ps, proc));
    }

    byte[] Respond(ExecResult res, bool rpc, List<TdsParam> ps, string proc)
    {
        var w = new W();
        try { WriteResults(w, res, rpc, ps, proc); return w.ToArray(); }
        catch (Exception e)
        {
            Console.Error.WriteLine(e);
            var ew = new W();
            ew.Error(50000, 1, 16, e.Message, proc);
            ew.Done(rpc ? (byte)0xFE : (byte)0xFD, 0x02, 0);
            return ew.ToArray();
        }
    }

    void WriteResults(W w, ExecResult res, bool rpc, List<TdsParam> ps, string proc)
    {
        byte doneTok = rpc ? (byte)0xFF : (byte)0xFD;
        int n = res.Items.Count;
        for (int i = 0; i < n; i++)
        {
            var it = res.Items[i];
            bool last = !rpc && i == n - 1;
            ushort more = (ushort)(last ? 0 : 1);
            if (it is ResultSet rs)
            {
                WriteResultSet(w, rs);
                w.Done(doneTok, (ushort)(more | 0x10), rs.Rows.Count);
            }
            else if (it is int count) w.Done(doneTok, (ushort)(more | (count >= 0 ? 0x10 : 0)), Math.Max(count, 0), 0xC3);
            else if (it is string err)
            {
                w.Error(50000, 1, 16, err, proc);
                w.Done(doneTok, (ushort)(more | 0x02), 0);
            }
        }
        if (rpc)
        {
            w.B(0x79); w.I32(res.ReturnStatus);
            if (ps != null)
                for (int i = 0; i < ps.Count; i++)
                {
                    var p = ps[i];
                    if (!p.Output) continue;
                    res.Outputs.TryGetValue(p.Name.TrimStart('@').ToLowerInvariant(), out object v);
                    w.B(0xAC); w.U16((ushort)i); w.BVar(p.Name); w.B(1); w.U32(0); w.U16(0);
                    WriteTypeInfo(w, p);
                    WriteValue(w, p, v);
                }
            w.Done(0xFE, (ushort)(res.Items.Exists(x => x is string) ? 2 : 0), 0);
        }
        else if (n == 0) w.Done(0xFD, 0, 0);
    }

    // ---- parameters ----
    static void ReadTypeInfo(R r, TdsParam p)
    {
        p.Type = r.B();
        switch (p.Type)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x6E: case 0x24: p.MaxLen = r.B(); break;
            case 0x6A: case 0x6C: p.MaxLen = r.B(); p.Prec = r.B(); p.Scale = r.B(); break;
            case 0x28: break;
            case 0x29: case 0x2A: case 0x2B: p.Scale = r.B(); break;
            case 0xE7: case 0xA7: case 0xAF: case 0xEF: p.MaxLen = r.U16(); p.Collation = r.Take(5); break;
            case 0xA5: case 0xAD: p.MaxLen = r.U16(); break;
            case 0x23: case 0x63: p.MaxLen = r.I32(); p.Collation = r.Take(5); break;
            case 0x22: p.MaxLen = r.I32(); break;
            case 0x30: p.MaxLen = 1; break;
            case 0x32: p.MaxLen = 1; break;
            case 0x34: p.MaxLen = 2; break;
            case 0x38: p.MaxLen = 4; break;
            case 0x7F: case 0x3D: case 0x3E: case 0x3C: p.MaxLen = 8; break;
            case 0x3B: case 0x3A: case 0x7A: p.MaxLen = 4; break;
            case 0x1F: break;
            // Types not listed here, such as xml, sql_variant or table-valued parameters, throw.
            // Run catches that by logging it and closing the connection, while SQL Server accepts
            // these types.
            default: throw new NotSupportedException("TDS type 0x" + p.Type.ToString("X2"));
        }
    }

    static object ReadValue(R r, TdsParam p)
    {
        switch (p.Type)
        {
            case 0x1F: return null;
            case 0x30: return (long)r.B();
            case 0x32: return r.B() != 0;
            case 0x34: return (long)r.I16();
            case 0x38: return (long)r.I32();
            case 0x7F: return r.I64();
            case 0x3B: return (double)r.F32();
            case 0x3E: return r.F64();
            case 0x3D: return Datetime(r.I32(), (uint)r.I32());
            case 0x3A: { int d = r.U16(), mi = r.U16(); return new DateTime(1900, 1, 1).AddDays(d).AddMinutes(mi); }
            case 0x3C: { long hi = r.I32(); uint lo = (uint)r.I32(); return (decimal)((hi << 32) | lo) / 10000m; }
            case 0x7A: return (decimal)r.I32() / 10000m;
        }
        if (p.Type == 0x23 || p.Type == 0x63 || p.Type == 0x22)
        {
            int len = r.I32();
            if (len == -1) return null;
            var b = r.Take(len);
            return p.Type == 0x22 ? b : p.Type == 0x63 ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);
        }
        if (p.Type is 0xE7 or 0xA7 or 0xAF or 0xEF or 0xA5 or 0xAD)
        {
            byte[] b;
            if (p.MaxLen == 0xFFFF)
            {
                ulong total = (ulong)r.I64();
                if (total == ulong.MaxValue) return null;
                var ms = new MemoryStream();
                while (true) { int c = r.I32(); if (c == 0) break; ms.Write(r.Take(c)); }
                b = ms.ToArray();
            }
            else
            {
                int len = r.U16();
                if (len == 0xFFFF) return null;
                b = r.Take(len);
            }
            if (p.Type is 0xA5 or 0xAD) return b;
            return p.Type is 0xE7 or 0xEF ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);
        }
        int l = r.B();
        if (l == 0) return null;
        var d2 = r.Take(l);
        switch (p.Type)
        {
            case 0x26: return l == 1 ? d2[0] : l == 2 ? BitConverter.ToInt16(d2) : l == 4 ? BitConverter.ToInt32(d2) : BitConverter.ToInt64(d2);
            case 0x68: return d2[0] != 0;
            case 0x6D: return l == 4 ? BitConverter.ToSingle(d2) : BitConverter.ToDouble(d2);
            case 0x6F: return l == 4 ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(d2)).AddMinutes(BitConverter.ToUInt16(d2, 2)) : Datetime(BitConverter.ToInt32(d2), BitConverter.ToUInt32(d2, 4));
            case 0x6E: return l == 4 ? BitConverter.ToInt32(d2) / 10000m : (decimal)(((long)BitConverter.ToInt32(d2) << 32) | BitConverter.ToUInt32(d2, 4)) / 10000m;
            case 0x6A: case 0x6C:
                {
                    var mag = new byte[16]; Buffer.BlockCopy(d2, 1, mag, 0, l - 1);
                    return new decimal(BitConverter.ToInt32(mag, 0), BitConverter.ToInt32(mag, 4), BitConverter.ToInt32(mag, 8), d2[0] == 0, p.Scale);
                }
            case 0x28: return new DateTime(1, 1, 1).AddDays(d2[0] | d2[1] << 8 | d2[2] << 16);
            case 0x29: return TimeSpan.FromTicks(TimeTicks(d2, 0, l, p.Scale));
            case 0x2A:
                {
                    int tl = l - 3;
                    return new DateTime(1, 1, 1).AddDays(d2[tl] | d2[tl + 1] << 8 | d2[tl + 2] << 16).AddTicks(TimeTicks(d2, 0, tl, p.Scale));
                }
            case 0x2B:
                {
                    int tl = l - 5;
                    return new DateTime(1, 1, 1).AddDays(d2[tl] | d2[tl + 1] << 8 | d2[tl + 2] << 16).AddTicks(TimeTicks(d2, 0, tl, p.Scale));
                }
            case 0x24: return new Guid(d2).ToString();
        }
        return null;
    }

    static long TimeTicks(byte[] b, int o, int len, int scale)
    {
        long v = 0;
        for (int i = len - 1; i >= 0; i--) v = (v << 8) | b[o + i];
        for (int i = scale; i < 7; i++) v *= 10;
        return v;
    }

    static DateTime Datetime(int days, uint ticks300) =>
        new DateTime(1900, 1, 1).AddDays(days).AddTicks((long)Math.Round(ticks300 * (10000000.0 / 300)));

    // ---- writing ----
    static void WriteTypeInfo(W w, TdsParam p)
    {
        w.B(p.Type);
        switch (p.Type)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x6E: case 0x24: w.B((byte)p.MaxLen); break;
            case 0x6A: case 0x6C: w.B((byte)p.MaxLen); w.B(p.Prec); w.B(p.Scale); break;
            case 0x29: case 0x2A: case 0x2B: w.B(p.Scale); break;
            case 0xE7: case 0xA7: case 0xAF: case 0xEF: w.U16((ushort)p.MaxLen); w.Bytes(p.Collation ?? Coll); break;
            case 0xA5: case 0xAD: w.U16((ushort)p.MaxLen); break;
        }
    }

    /// <summary>
    /// Column types are approximated. smallint and tinyint go out as 4-byte int, datetime2 and
    /// smalldatetime as 8-byte datetime, money and decimal as decimal with precision 38, and
    /// unrecognised types as nvarchar. SQL Server describes each column with its declared type.
    /// </summary>
    static TdsParam MetaFor(string type, List<object[]> rows, int col)
    {
        string t = (type ?? "").ToLowerInvariant();
        int paren = t.IndexOf('('); string bt = (paren >= 0 ? t[..paren] : t).Trim();
        switch (bt)
        {
            case "int": case "smallint": case "tinyint": return new TdsParam { Type = 0x26, MaxLen = 4 };
            case "bigint": return new TdsParam { Type = 0x26, MaxLen = 8 };
            case "bit": return new TdsParam { Type = 0x68, MaxLen = 1 };
            case "float": case "real": return new TdsParam { Type = 0x6D, MaxLen = 8 };
            case "decimal": case "numeric": case "money": case "smallmoney":
                {
                    byte scale = 2;
                    if (bt is "money" or "smallmoney") scale = 4;
                    else if (paren >= 0) { var parts = t[(paren + 1)..].TrimEnd(')').Split(','); scale = parts.Length > 1 ? byte.Parse(parts[1].Trim()) : (byte)0; }
                    return new TdsParam { Type = 0x6A, MaxLen = 17, Prec = 38, Scale = scale };
                }
            case "date": return new TdsParam { Type = 0x28 };
            case "datetime": case "smalldatetime": case "datetime2": return new TdsParam { Type = 0x6F, MaxLen = 8 };
            case "time": return new TdsParam { Type = 0x29, Scale = 7 };
            case "varbinary": case "binary": case "image": case "blob": return new TdsParam { Type = 0xA5, MaxLen = 0xFFFF };
        }
        // value based when the type is unknown
        if (type == null || bt is "integer" or "real_" or "")
        {
            bool allLong = true, anyDouble = false, anyText = false, anyBlob = false, any = false, big = false;
            foreach (var r in rows)
            {
                var v = r[col];
                if (v == null || v is DBNull) continue;
                any = true;
                if (v is long l) { if (l > int.MaxValue || l < int.MinValue) big = true; }
                else if (v is double) { anyDouble = true; allLong = false; }
                else if (v is byte[]) { anyBlob = true; allLong = false; }
                else { anyText = true; allLong = false; }
            }
            if (any && !anyText && !anyBlob)
                return allLong ? new TdsParam { Type = 0x26, MaxLen = big ? 8 : 4 } : new TdsParam { Type = 0x6D, MaxLen = 8 };
            if (anyBlob && !anyText) return new TdsParam { Type = 0xA5, MaxLen = 0xFFFF };
            if (!any && bt == "integer") return new TdsParam { Type = 0x26, MaxLen = 4 };
        }
        int maxChars = 0;
        foreach (var r in rows) if (r[col] != null && r[col] is not DBNull) maxChars = Math.Max(maxChars, Engine.ToText(r[col]).Length);
        return new TdsParam { Type = 0xE7, MaxLen = maxChars > 4000 ? 0xFFFF : 8000, Collation = Coll };
    }

    static void WriteResultSet(W w, ResultSet rs)
    {
        var metas = new TdsParam[rs.Names.Count];
        w.B(0x81); w.U16((ushort)rs.Names.Count);
        for (int i = 0; i < metas.Length; i++)
        {
            metas[i] = MetaFor(rs.Types[i], rs.Rows, i);
            w.U32(0); w.U16(0x09); // nullable, updatable-unknown
            WriteTypeInfo(w, metas[i]);
            w.BVar(rs.Names[i] ?? "");
        }
        foreach (var row in rs.Rows)
        {
            w.B(0xD1);
            for (int i = 0; i < metas.Length; i++) WriteValue(w, metas[i], row[i]);
        }
    }

    static void WriteValue(W w, TdsParam p, object v)
    {
        if (v is DBNull) v = null;
        switch (p.Type)
        {
            case 0x26:
                if (v == null) { w.B(0); return; }
                {
                    long l = Convert.ToInt64(Engine.ToNumber(v));
                    w.B((byte)p.MaxLen);
                    if (p.MaxLen == 1) w.B((byte)l); else if (p.MaxLen == 2) w.U16((ushort)(short)l); else if (p.MaxLen == 4) w.I32((int)l); else w.I64(l);
                }
                return;
            case 0x68:
                if (v == null) { w.B(0); return; }
                w.B(1); w.B((byte)(Engine.ToBool(v) ? 1 : 0)); return;
            case 0x6D:
                if (v == null) { w.B(0); return; }
                if (p.MaxLen == 4) { w.B(4); w.Bytes(BitConverter.GetBytes((float)Convert.ToDouble(Engine.ToNumber(v)))); }
                else { w.B(8); w.Bytes(BitConverter.GetBytes(Convert.ToDouble(Engine.ToNumber(v)))); }
                return;
            case 0x6E:
                if (v == null) { w.B(0); return; }
                {
                    long m = (long)Math.Round(Convert.ToDecimal(Engine.ToNumber(v)) * 10000m);
                    if (p.MaxLen == 4) { w.B(4); w.I32((int)m); } else { w.B(8); w.I32((int)(m >> 32)); w.I32((int)m); }
                }
                return;
            case 0x6A: case 0x6C:
                if (v == null) { w.B(0); return; }
                {
                    decimal d = Math.Round(Convert.ToDecimal(Engine.ToNumber(v)), p.Scale, MidpointRounding.AwayFromZero);
                    decimal mag = Math.Abs(d);
                    for (int i = 0; i < p.Scale; i++) mag *= 10;
                    var mb = new System.Numerics.BigInteger(Math.Truncate(mag)).ToByteArray();
                    var o = new byte[16]; Buffer.BlockCopy(mb, 0, o, 0, Math.Min(16, mb.Length));
                    w.B(17); w.B((byte)(d < 0 ? 0 : 1)); w.Bytes(o);
                }
                return;
            case 0x28:
                if (v == null) { w.B(0); return; }
                {
                    int days = (int)(Engine.ToDate(v).Date - new DateTime(1, 1, 1)).TotalDays;
                    w.B(3); w.B((byte)days); w.B((byte)(days >> 8)); w.B((byte)(days >> 16));
                }
                return;
            case 0x6F:
                if (v == null) { w.B(0); return; }
                {
                    var dt = Engine.ToDate(v);
                    int days = (int)(dt.Date - new DateTime(1900, 1, 1)).TotalDays;
                    uint t = (uint)Math.Round(dt.TimeOfDay.Ticks / (10000000.0 / 300));
                    if (p.MaxLen == 4) { w.B(4); w.U16((ushort)days); w.U16((ushort)dt.TimeOfDay.TotalMinutes); }
                    else { w.B(8); w.I32(days); w.U32(t); }
                }
                return;
            case 0x29: case 0x2A:
                if (v == null) { w.B(0); return; }
                {
                    long ticks; DateTime dt = default;
                    if (v is TimeSpan ts) ticks = ts.Ticks;
                    else { dt = Engine.ToDate(v); ticks = dt.TimeOfDay.Ticks; }
                    for (int i = p.Scale; i < 7; i++) ticks /= 10;
                    int tl = p.Scale <= 2 ? 3 : p.Scale <= 4 ? 4 : 5;
                    int days = (int)(dt.Date - new DateTime(1, 1, 1)).TotalDays;
                    w.B((byte)(p.Type == 0x29 ? tl : tl + 3));
                    for (int i = 0; i < tl; i++) w.B((byte)(ticks >> (8 * i)));
                    if (p.Type == 0x2A) { w.B((byte)days); w.B((byte)(days >> 8)); w.B((byte)(days >> 16)); }
                }
                return;
            case 0x24:
                if (v == null) { w.B(0); return; }
                w.B(16); w.Bytes(Guid.Parse(Engine.ToText(v)).ToByteArray()); return;
        }
        // variable length
        byte[] b = null;
        if (v != null)
        {
            if (p.Type is 0xA5 or 0xAD) b = v as byte[] ?? Encoding.Unicode.GetBytes(Engine.ToText(v));
            else if (p.Type is 0xE7 or 0xEF) b = Encoding.Unicode.GetBytes(Engine.ToText(v));
            else b = Encoding.Latin1.GetBytes(Engine.ToText(v));
            if (p.MaxLen != 0xFFFF && b.Length > p.MaxLen) b = b[..p.MaxLen];
        }
        if (p.MaxLen == 0xFFFF)
        {
            if (b == null) { w.I64(-1); return; }
            w.I64(b.Length);
            if (b.Length > 0) { w.I32(b.Length); w.Bytes(b); }
            w.I32(0);
        }
        else
        {
            if (b == null) { w.U16(0xFFFF); return; }
            w.U16((ushort)b.Length); w.Bytes(b);
        }
    }
}

sealed class R
{
    readonly byte[] m; public int Pos;
    public R(byte[] m, int p) { this.m = m; Pos = p; }
    public byte B() => m[Pos++];
    public int U16() { int v = BitConverter.ToUInt16(m, Pos); Pos += 2; return v; }
    public short I16() { var v = BitConverter.ToInt16(m, Pos); Pos += 2; return v; }
    public int I32() { int v = BitConverter.ToInt32(m, Pos); Pos += 4; return v; }
    public long I64() { long v = BitConverter.ToInt64(m, Pos); Pos += 8; return v; }
    public float F32() { var v = BitConverter.ToSingle(m, Pos); Pos += 4; return v; }
    public double F64() { var v = BitConverter.ToDouble(m, Pos); Pos += 8; return v; }
    public byte[] Take(int n) { var b = m[Pos..(Pos + n)]; Pos += n; return b; }
    public string Chars(int n) { var s = Encoding.Unicode.GetString(m, Pos, n * 2); Pos += n * 2; return s; }
}

sealed class W
{
    readonly MemoryStream ms = new();
    public int Length => (int)ms.Length;
    public byte[] ToArray() => ms.ToArray();
    public void B(byte b) => ms.WriteByte(b);
    public void Bytes(byte[] b) => ms.Write(b);
    public void U16(ushort v) => ms.Write(BitConverter.GetBytes(v));
    public void U16BE(int v) { B((byte)(v >> 8)); B((byte)v); }
    public void U32(uint v) => ms.Write(BitConverter.GetBytes(v));
    public void U32BE(uint v) { B((byte)(v >> 24)); B((byte)(v >> 16)); B((byte)(v >> 8)); B((byte)v); }
    public void I32(int v) => ms.Write(BitConverter.GetBytes(v));
    public void I64(long v) => ms.Write(BitConverter.GetBytes(v));
    public void BVar(string s) { B((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UsVar(string s) { U16((ushort)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void Done(byte tok, ushort status, long count, ushort cmd = 0xC1) { B(tok); U16(status); U16(cmd); I64(count); }
    public void EnvChange(byte type, string nv, string ov)
    {
        var e = new W(); e.B(type); e.BVar(nv); e.BVar(ov);
        B(0xE3); U16((ushort)e.Length); Bytes(e.ToArray());
    }
    public void EnvChangeColl(byte[] coll)
    {
        B(0xE3); U16((ushort)(1 + 1 + coll.Length + 1)); B(7); B((byte)coll.Length); Bytes(coll); B(0);
    }
    public void Error(int number, byte state, byte cls, string msg, string proc = null)
    {
        if (msg.Length > 4000) msg = msg[..4000];
        // The server name is always LOCALHOST and the line number always 1, and engine errors use
        // number 50000. SQL Server reports its own name, the real line and a specific error
        // number.
        var e = new W(); e.I32(number); e.B(state); e.B(cls); e.UsVar(msg); e.BVar("LOCALHOST"); e.BVar(proc ?? ""); e.I32(1);
        B(0xAA); U16((ushort)e.Length); Bytes(e.ToArray());
    }
}
