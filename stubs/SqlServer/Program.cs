// Stand-in for Microsoft SQL Server, which cannot be had here: a small TDS 7.4 server on 127.0.0.1:14330 that
// Mono's SqlClient connects to, running every request on MariaDB (127.0.0.1:33061, database `program`, see
// scripts/db.sh) through MySqlConnector. It covers what the project's calls need and no more:
// - PRELOGIN answers ENCRYPT_NOT_SUP (no TLS; connect with Encrypt=false); any LOGIN7 is accepted.
// - SQL batches; RPC of stored procedures and of sp_executesql (@stmt, @params, then the named parameters).
// - Procedure parameters are bound BY NAME (case-insensitive, '@' optional) to the ones the procedure declares in
//   information_schema.PARAMETERS (cached per procedure: restart after changing a procedure's parameters).
//   Declared ones the call omits or sends as NULL/DEFAULT get NULL; a name it does not declare is an error.
//   OUT/INOUT values come back as RETURNVALUE tokens, after RETURNSTATUS 0.
// - The DONE count (ExecuteNonQuery's result) is MariaDB's affected rows. For a CALL MariaDB reports the rows
//   changed by all the procedure's statements together (as SQL Server's ExecuteNonQuery adds up each statement's
//   count), so a procedure whose callers test `> 0` changes no row at all on its failure path.
// - Result columns: TINYINT(1) -> bit; TINYINT/SMALLINT -> smallint; INT -> int; BIGINT -> bigint; DECIMAL ->
//   decimal; DOUBLE -> float; FLOAT -> real; DATE/DATETIME/TIMESTAMP -> datetime; other values -> nvarchar(4000),
//   or NTEXT by this rule: a column is sent as NTEXT when MariaDB reports it longer than 4000 characters (TEXT,
//   MEDIUMTEXT, LONGTEXT, long expressions) or when its name starts with XML_. ExecuteXmlReader needs one NTEXT
//   column, so an XML procedure ends with `SELECT <fragment> AS XML_F52E2B61` (one column, non-NULL values;
//   the client joins the rows; no rows = empty fragment).
// - T-SQL forms translated (outside string literals): SELECT TOP n -> LIMIT n; [name] -> `name`;
//   select * from F(@x) -> CALL F(@x); IF NOT EXISTS (select ...) insert into t(...) values(...) ->
//   INSERT INTO t(...) SELECT ... FROM DUAL WHERE NOT EXISTS (...). getdate() is a function of the schema.
// - The reset flag of a pooled connection reopens the MariaDB session; an attention is acknowledged.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using MySqlConnector;

static class Program
{
    static void Main()
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        var listener = new TcpListener(IPAddress.Loopback, 14330);
        listener.Start();
        Console.WriteLine("SQL Server stand-in on 127.0.0.1:14330");
        while (true)
        {
            var c = listener.AcceptTcpClient();
            c.NoDelay = true;   // each reply goes out at once, not after a delayed acknowledgement
            new Thread(() => new Session(c).Run()) { IsBackground = true }.Start();
        }
    }
}

class TI { public byte T; public int Len; public byte Prec, Scale; public byte[] Coll = Session.Coll; }   // TYPE_INFO
class Param { public int Ord; public string Name; public bool Out; public TI Type; public object Value; }

class Session
{
    const string Db = "Server=127.0.0.1;Port=33061;User ID=sqlstub;Password=sqlstub;Database=program;SslMode=None;" +
                      "AllowUserVariables=true;GuidFormat=None;ConvertZeroDateTime=true;CharacterSet=utf8mb4;NoBackslashEscapes=true";
    public static readonly byte[] Coll = { 0x04, 0x08, 0xD0, 0x00, 0x00 };   // Chinese_PRC_CI_AS: varchar is code page 936
    static readonly DateTime Epoch = new DateTime(1900, 1, 1);
    static readonly ConcurrentDictionary<string, List<(string Name, string Mode)>> Procs = new();
    const byte DONE = 0xFD, DONEPROC = 0xFE, DONEINPROC = 0xFF, SELECT = 0xC1, INSERT = 0xC3;

    readonly TcpClient client;
    readonly NetworkStream net;
    readonly MemoryStream buf = new();
    readonly BinaryWriter w;
    MySqlConnection db;
    int packetSize = 4096, p;
    byte[] m;

    public Session(TcpClient c) { client = c; net = c.GetStream(); w = new BinaryWriter(buf); }

    public void Run()
    {
        try
        {
            while (Receive(out int type, out int status))
            {
                if ((status & 0x18) != 0 && db != null) { db.Close(); db.Open(); }   // reset connection
                if (type == 0x12) PreLogin();
                else if (type == 0x10) Login();
                else if (type == 0x01) Guard(Batch, DONE);
                else if (type == 0x03) Guard(Rpc, DONEPROC);
                else Done(DONE, type == 0x06 ? 0x20 : 0, 0, -1);   // attention acknowledged
                Send();
            }
        }
        catch (Exception e) when (e is IOException || e is SocketException) { }
        catch (Exception e) { Console.WriteLine(e); }
        finally { db?.Dispose(); client.Close(); }
    }

    void Guard(Action a, byte done)
    {
        try { a(); }
        catch (Exception e) when (!(e is IOException))
        {
            Error(e is MySqlException me ? me.Number : 50000, e.Message);
            Done(done, 0x02, 0, -1);
        }
    }

    // ---- packets
    bool Receive(out int type, out int status)
    {
        var ms = new MemoryStream();
        type = status = -1;
        var h = new byte[8];
        do
        {
            if (!Fill(h)) return false;
            if (type < 0) { type = h[0]; status = h[1]; }
            var b = new byte[(h[2] << 8 | h[3]) - 8];
            if (!Fill(b)) return false;
            ms.Write(b);
        } while ((h[1] & 1) == 0);
        m = ms.ToArray();
        p = 0;
        return true;
    }

    bool Fill(byte[] b)
    {
        for (int n = 0, r; n < b.Length; n += r)
            if ((r = net.Read(b, n, b.Length - n)) <= 0) return false;
        return true;
    }

    void Send()
    {
        byte[] data = buf.ToArray();
        buf.SetLength(0);
        int max = packetSize - 8;
        for (int o = 0, id = 1; ; o += max, id++)
        {
            int n = Math.Min(max, data.Length - o);
            bool last = o + n >= data.Length;
            net.Write(new byte[] { 4, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, (byte)id, 0 });
            net.Write(data, o, n);
            if (last) break;
        }
    }

    int U8() => m[p++];
    int U16() { p += 2; return m[p - 2] | m[p - 1] << 8; }
    int I32() { p += 4; return BitConverter.ToInt32(m, p - 4); }
    string Str(int chars) { p += chars * 2; return Encoding.Unicode.GetString(m, p - chars * 2, chars * 2); }
    byte[] Bytes(int n) { p += n; return m[(p - n)..p]; }
    void SkipHeaders() => p = BitConverter.ToInt32(m, 0);   // ALL_HEADERS: its first DWORD is its length
    void BVar(string s) { w.Write((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }

    // ---- login
    void PreLogin()
    {
        // VERSION, ENCRYPTION = 2 (not supported), INSTOPT = 0, MARS = 0, then the terminator
        byte[] ids = { 0, 1, 2, 4 };
        byte[][] vals = { new byte[] { 11, 0, 0x0C, 0x38, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0 } };
        int off = ids.Length * 5 + 1;
        for (int i = 0; i < ids.Length; i++)
        {
            w.Write(ids[i]); w.Write((byte)(off >> 8)); w.Write((byte)off); w.Write((byte)0); w.Write((byte)vals[i].Length);
            off += vals[i].Length;
        }
        w.Write((byte)0xFF);
        foreach (var v in vals) w.Write(v);
    }

    void Login()
    {
        packetSize = Math.Clamp(BitConverter.ToInt32(m, 8), 512, 32767);
        p = 68;
        int ib = U16(), cch = U16();
        p = ib;
        string dbName = cch > 0 ? Str(cch) : "program";
        try { db = new MySqlConnection(Db); db.Open(); }
        catch (Exception e) { Error(18456, "Login failed: " + e.Message); Done(DONE, 0x02, 0, -1); return; }
        EnvChange(1, dbName, "master");
        w.Write((byte)0xE3); w.Write((short)8); w.Write((byte)7); w.Write((byte)5); w.Write(Coll); w.Write((byte)0);
        EnvChange(4, packetSize.ToString(), "4096");
        const string prog = "Microsoft SQL Server";
        w.Write((byte)0xAD); w.Write((short)(10 + prog.Length * 2)); w.Write((byte)1);
        w.Write(new byte[] { 0x74, 0, 0, 4 });   // TDS 7.4
        BVar(prog);
        w.Write(new byte[] { 11, 0, 0x0C, 0x38 });
        Done(DONE, 0, 0, -1);
    }

    void EnvChange(int type, string now, string old)
    {
        w.Write((byte)0xE3); w.Write((short)(3 + 2 * (now.Length + old.Length))); w.Write((byte)type);
        BVar(now); BVar(old);
    }

    void Done(byte token, int status, int cmd, long count)
    {
        w.Write(token); w.Write((short)(count >= 0 ? status | 0x10 : status)); w.Write((short)cmd); w.Write(Math.Max(count, 0));
    }

    void Error(int number, string msg)
    {
        if (msg.Length > 2000) msg = msg[..2000];
        const string srv = "sqlstub";
        w.Write((byte)0xAA); w.Write((short)(4 + 1 + 1 + 2 + msg.Length * 2 + 1 + srv.Length * 2 + 1 + 4));
        w.Write(number); w.Write((byte)1); w.Write((byte)16);
        w.Write((short)msg.Length); w.Write(Encoding.Unicode.GetBytes(msg));
        BVar(srv); BVar(""); w.Write(1);
    }

    // ---- requests
    void Batch()
    {
        SkipHeaders();
        long n = Exec(Cmd(Translate(Str((m.Length - p) / 2))), DONE);
        Done(DONE, 0, INSERT, n);
    }

    void Rpc()
    {
        SkipHeaders();
        int nl = U16();
        string name = nl == 0xFFFF ? (U16() == 10 ? "sp_executesql" : "?") : Str(nl);
        U16();   // option flags
        var ps = new List<Param>();
        while (p < m.Length && m[p] != 0x80 && m[p] != 0xFF)   // one request per message
        {
            var q = new Param { Ord = ps.Count, Name = Str(U8()) };
            int st = U8();
            q.Out = (st & 1) != 0;
            q.Type = ReadTI();
            q.Value = ReadValue(q.Type);
            if ((st & 2) != 0) q.Value = null;   // DEFAULT
            ps.Add(q);
        }
        name = name.Split('.').Last().Trim('[', ']');
        var cmd = Cmd("");
        var outs = new Dictionary<string, object>();
        long n;
        if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            cmd.CommandText = Translate((string)ps[0].Value);
            foreach (var q in ps.Skip(2)) cmd.Parameters.AddWithValue("@" + Key(q.Name), q.Value ?? DBNull.Value);
            n = Exec(cmd, DONEINPROC);
        }
        else
        {
            var decl = Procs.TryGetValue(name.ToLowerInvariant(), out var d) ? d : Declared(name);
            var bad = ps.FirstOrDefault(q => !decl.Any(x => Key(x.Name) == Key(q.Name)));
            if (bad != null) throw new Exception($"{bad.Name} is not a parameter for procedure {name}.");
            var args = new List<string>();
            var sets = new List<string>();
            for (int i = 0; i < decl.Count; i++)
            {
                cmd.Parameters.AddWithValue("@p" + i, ps.FirstOrDefault(q => Key(q.Name) == Key(decl[i].Name))?.Value ?? DBNull.Value);
                if (decl[i].Mode == "IN") { args.Add("@p" + i); continue; }
                args.Add("@_o" + i);
                sets.Add($"@_o{i}=" + (decl[i].Mode == "INOUT" ? "@p" + i : "NULL"));
            }
            if (sets.Count > 0) { cmd.CommandText = "SET " + string.Join(",", sets); cmd.ExecuteNonQuery(); }
            cmd.CommandText = $"CALL `{name}`({string.Join(",", args)})";
            n = Exec(cmd, DONEINPROC);
            if (sets.Count > 0)
            {
                var vars = Enumerable.Range(0, decl.Count).Where(i => decl[i].Mode != "IN").ToList();
                cmd.CommandText = "SELECT " + string.Join(",", vars.Select(i => "@_o" + i));
                using var r = cmd.ExecuteReader();
                r.Read();
                for (int j = 0; j < vars.Count; j++) outs[Key(decl[vars[j]].Name)] = r.IsDBNull(j) ? null : r.GetValue(j);
            }
        }
        Done(DONEINPROC, 0x01, INSERT, n);
        w.Write((byte)0x79); w.Write(0);   // RETURNSTATUS 0
        foreach (var q in ps.Where(x => x.Out))
        {
            w.Write((byte)0xAC); w.Write((short)q.Ord); BVar(q.Name); w.Write((byte)1); w.Write(0); w.Write((short)0);
            WriteTI(q.Type);
            Value(q.Type, outs.TryGetValue(Key(q.Name), out var v) ? v : q.Value);
        }
        Done(DONEPROC, 0, 0, -1);
    }

    static string Key(string name) => name.TrimStart('@').ToLowerInvariant();

    List<(string Name, string Mode)> Declared(string proc)
    {
        var l = new List<(string, string)>();
        var c = Cmd("SELECT PARAMETER_NAME, PARAMETER_MODE FROM information_schema.PARAMETERS WHERE SPECIFIC_SCHEMA = DATABASE()" +
                    " AND ROUTINE_TYPE = 'PROCEDURE' AND SPECIFIC_NAME = @n AND ORDINAL_POSITION > 0 ORDER BY ORDINAL_POSITION");
        c.Parameters.AddWithValue("@n", proc);
        using (var r = c.ExecuteReader())
            while (r.Read()) l.Add((r.GetString(0), r.GetString(1)));
        if (l.Count > 0) Procs[proc.ToLowerInvariant()] = l;
        return l;
    }

    MySqlCommand Cmd(string sql)
    {
        if (db.State != System.Data.ConnectionState.Open) { db.Close(); db.Open(); }
        return new MySqlCommand(sql, db);
    }

    // Sends every result set, each closed by a DONE(IN)PROC counting its rows; returns the affected rows.
    long Exec(MySqlCommand cmd, byte done)
    {
        using var r = cmd.ExecuteReader();
        do
        {
            if (r.FieldCount == 0) continue;
            var cols = r.GetColumnSchema();
            var tis = cols.Select(ColType).ToArray();
            w.Write((byte)0x81); w.Write((short)tis.Length);
            for (int i = 0; i < tis.Length; i++)
            {
                w.Write(0); w.Write((short)1); WriteTI(tis[i]);   // user type, flags (nullable)
                if (tis[i].T == 0x63) { w.Write((byte)1); w.Write((short)1); w.Write(Encoding.Unicode.GetBytes("t")); }
                var cn = cols[i].ColumnName;
                BVar(cn.Length > 128 ? cn[..128] : cn);
            }
            long rows = 0;
            var vals = new object[tis.Length];
            for (; r.Read(); rows++)
            {
                r.GetValues(vals);
                w.Write((byte)0xD1);
                for (int i = 0; i < tis.Length; i++) Value(tis[i], vals[i] is DBNull ? null : vals[i]);
            }
            Done(done, 0x01, SELECT, rows);
        } while (r.NextResult());
        return r.RecordsAffected;
    }

    static TI ColType(DbColumn c)
    {
        var t = c.DataType;
        if (t == typeof(bool)) return new TI { T = 0x68, Len = 1 };
        if (t == typeof(sbyte) || t == typeof(byte) || t == typeof(short)) return new TI { T = 0x26, Len = 2 };
        if (t == typeof(ushort) || t == typeof(int)) return new TI { T = 0x26, Len = 4 };
        if (t == typeof(uint) || t == typeof(long) || t == typeof(ulong)) return new TI { T = 0x26, Len = 8 };
        if (t == typeof(decimal)) return new TI { T = 0x6A, Len = 17, Prec = 38, Scale = (byte)Math.Min(c.NumericScale ?? 0, 28) };
        if (t == typeof(double)) return new TI { T = 0x6D, Len = 8 };
        if (t == typeof(float)) return new TI { T = 0x6D, Len = 4 };
        if (t == typeof(DateTime)) return new TI { T = 0x6F, Len = 8 };
        bool ntext = (c.ColumnSize ?? 0) > 4000 || c.ColumnName.StartsWith("XML_", StringComparison.OrdinalIgnoreCase);
        return ntext ? new TI { T = 0x63, Len = 0x7FFFFFFE } : new TI { T = 0xE7, Len = 8000 };
    }

    // ---- TYPE_INFO and values: int/bigint/smallint/tinyint, bit, float/real, datetime, decimal/numeric,
    //      nvarchar/varchar/nchar/char (also MAX), ntext/text
    TI ReadTI()
    {
        var t = new TI { T = (byte)U8() };
        switch (t.T)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6F: t.Len = U8(); break;
            case 0x6A: case 0x6C: t.Len = U8(); t.Prec = (byte)U8(); t.Scale = (byte)U8(); break;
            case 0xE7: case 0xA7: case 0xEF: case 0xAF: t.Len = U16(); t.Coll = Bytes(5); break;
            case 0x63: case 0x23: t.Len = I32(); t.Coll = Bytes(5); break;
            default: throw new NotSupportedException($"parameter type 0x{t.T:X2} is not supported by the stand-in");
        }
        return t;
    }

    void WriteTI(TI t)
    {
        w.Write(t.T);
        if (t.T == 0x6A || t.T == 0x6C) { w.Write((byte)t.Len); w.Write(t.Prec); w.Write(t.Scale); }
        else if (t.T == 0x63 || t.T == 0x23) { w.Write(t.Len); w.Write(t.Coll); }
        else if (t.T == 0xE7 || t.T == 0xA7 || t.T == 0xEF || t.T == 0xAF) { w.Write((short)t.Len); w.Write(t.Coll); }
        else w.Write((byte)t.Len);
    }

    static bool Unicode(TI t) => t.T == 0xE7 || t.T == 0xEF || t.T == 0x63;
    static Encoding Enc(TI t) => Encoding.GetEncoding((t.Coll[0] | t.Coll[1] << 8) == 0x0804 ? 936 : 1252);

    object ReadValue(TI t)
    {
        int n;
        switch (t.T)
        {
            case 0x26:
                n = U8(); p += n;
                return n switch { 0 => null, 1 => m[p - 1], 2 => BitConverter.ToInt16(m, p - 2), 4 => BitConverter.ToInt32(m, p - 4), _ => BitConverter.ToInt64(m, p - 8) };
            case 0x68: n = U8(); p += n; return n == 0 ? null : m[p - 1] != 0;
            case 0x6D: n = U8(); p += n; return n == 0 ? null : n == 4 ? BitConverter.ToSingle(m, p - 4) : BitConverter.ToDouble(m, p - 8);
            case 0x6F:
                n = U8(); p += n;
                if (n == 4) return Epoch.AddDays(BitConverter.ToUInt16(m, p - 4)).AddMinutes(BitConverter.ToUInt16(m, p - 2));
                return n == 0 ? null : Epoch.AddDays(BitConverter.ToInt32(m, p - 8)).AddTicks(BitConverter.ToUInt32(m, p - 4) * 100000L / 3);
            case 0x6A: case 0x6C:
                n = U8();
                if (n == 0) return null;
                bool neg = U8() == 0;
                var b = new byte[16];
                Array.Copy(m, p, b, 0, n - 1); p += n - 1;
                return new decimal(BitConverter.ToInt32(b, 0), BitConverter.ToInt32(b, 4), BitConverter.ToInt32(b, 8), neg, t.Scale);
            case 0x63: case 0x23:
                n = I32();
                return n < 0 ? null : Text(t, Bytes(n));
        }
        if (t.Len != 0xFFFF) { n = U16(); return n == 0xFFFF ? null : Text(t, Bytes(n)); }
        p += 8;
        if (BitConverter.ToInt64(m, p - 8) == -1) return null;   // PLP: chunks up to a zero length
        var ms = new MemoryStream();
        while ((n = I32()) > 0) ms.Write(Bytes(n));
        return Text(t, ms.ToArray());
    }

    static string Text(TI t, byte[] b) => (Unicode(t) ? Encoding.Unicode : Enc(t)).GetString(b);

    void Value(TI t, object v)
    {
        if (v == null && t.T < 0xA0 && t.T != 0x63 && t.T != 0x23) { w.Write((byte)0); return; }   // null of a fixed type
        switch (t.T)
        {
            case 0x26:
                w.Write((byte)t.Len);
                long l = Convert.ToInt64(v);
                if (t.Len == 1) w.Write((byte)l); else if (t.Len == 2) w.Write((short)l); else if (t.Len == 4) w.Write((int)l); else w.Write(l);
                return;
            case 0x68: w.Write((byte)1); w.Write((byte)(Convert.ToInt64(v) != 0 ? 1 : 0)); return;
            case 0x6D:
                w.Write((byte)t.Len);
                if (t.Len == 4) w.Write(Convert.ToSingle(v)); else w.Write(Convert.ToDouble(v));
                return;
            case 0x6F:
                var d = Convert.ToDateTime(v);
                w.Write((byte)8); w.Write((d.Date - Epoch).Days); w.Write((uint)(d.TimeOfDay.Ticks * 3 / 100000));
                return;
            case 0x6A: case 0x6C:
                var r = Math.Round(Convert.ToDecimal(v), t.Scale);
                int[] bits = decimal.GetBits(r);
                var mant = (new BigInteger((uint)bits[2]) << 64) | (new BigInteger((uint)bits[1]) << 32) | (uint)bits[0];
                mant *= BigInteger.Pow(10, t.Scale - ((bits[3] >> 16) & 0xFF));
                int len = t.Prec <= 9 ? 4 : t.Prec <= 19 ? 8 : t.Prec <= 28 ? 12 : 16;
                var mb = new byte[len];
                Array.Copy(mant.ToByteArray(), mb, Math.Min(len, mant.ToByteArray().Length));
                w.Write((byte)(len + 1)); w.Write((byte)(r < 0 ? 0 : 1)); w.Write(mb);
                return;
        }
        byte[] s = v == null ? null : (Unicode(t) ? Encoding.Unicode : Enc(t)).GetBytes(
            v is byte[] raw ? Encoding.UTF8.GetString(raw) : Convert.ToString(v, CultureInfo.InvariantCulture));
        if (t.T == 0x63 || t.T == 0x23)   // text pointer, timestamp, length, data
        {
            if (s == null) { w.Write((byte)0); return; }
            w.Write((byte)16); w.Write(new byte[24]); w.Write(s.Length); w.Write(s);
        }
        else if (t.Len == 0xFFFF)   // PLP
        {
            w.Write(s == null ? -1L : s.Length);
            if (s == null) return;
            if (s.Length > 0) { w.Write(s.Length); w.Write(s); }
            w.Write(0);
        }
        else if (s == null) w.Write((short)-1);
        else
        {
            if (s.Length > t.Len) s = s[..(t.Len & ~1)];
            w.Write((short)s.Length); w.Write(s);
        }
    }

    // ---- T-SQL forms used by the given SQL
    static string Translate(string sql)
    {
        sql = Regex.Replace(sql, @"'(?:[^']|'')*'|\[([^\[\]']*)\]", x => x.Value[0] == '\'' ? x.Value : "`" + x.Groups[1].Value + "`");
        const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        var top = Regex.Match(sql, @"^\s*select\s+top\s+\(?(\d+)\)?\s", I);
        if (top.Success) sql = "select " + sql[top.Length..].TrimEnd().TrimEnd(';') + " LIMIT " + top.Groups[1].Value;
        sql = Regex.Replace(sql, @"^\s*select\s+\*\s+from\s+(\w+)\s*\((.*)\)\s*;?\s*$", "CALL $1($2)", I);
        var ifne = Regex.Match(sql, @"^\s*if\s+not\s+exists\s*\(", I);
        if (ifne.Success)
        {
            int c = Close(sql, ifne.Length - 1);
            var ins = Regex.Match(sql[(c + 1)..], @"^\s*(insert\s+into\s+[^(]+)\(", I);
            int a = c + ins.Length, a2 = Close(sql, a);
            var vals = Regex.Match(sql[(a2 + 1)..], @"^\s*values\s*\(", I);
            int b = a2 + vals.Length, b2 = Close(sql, b);
            if (ins.Success && vals.Success)
                sql = ins.Groups[1].Value + sql[a..(a2 + 1)] + " SELECT " + sql[(b + 1)..b2] +
                      " FROM DUAL WHERE NOT EXISTS (" + sql[ifne.Length..c] + ")";
        }
        return sql;
    }

    static int Close(string s, int open)   // index of the parenthesis closing s[open], skipping string literals
    {
        bool lit = false;
        for (int i = open, depth = 0; i < s.Length; i++)
        {
            if (s[i] == '\'') lit = !lit;
            else if (!lit && s[i] == '(') depth++;
            else if (!lit && s[i] == ')' && --depth == 0) return i;
        }
        return s.Length - 1;
    }
}
