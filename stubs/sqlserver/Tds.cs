// Stand-in for Microsoft SQL Server, used only on machines without it: the TDS 7.4 side
// (packets, PRELOGIN, LOGIN7, SQLBatch, RPC sp_executesql, transaction requests, result tokens).
using System.Buffers.Binary;
using System.Net.Sockets;
using System.Numerics;
using System.Text;

sealed class Tokens
{
    // Vietnamese_CI_AS: LCID 0x042A, ignore case/kana/width, sort id 0 (code page 1258 for varchar).
    public static readonly byte[] Collation = { 0x2A, 0x04, 0xD0, 0x00, 0x00 };
    public static readonly Encoding VarcharEncoding = Encoding.GetEncoding(1258);
    public readonly MemoryStream Buf = new();
    int lastDone = -1;

    public void U8(int v) => Buf.WriteByte((byte)v);
    public void U16(int v) { U8(v); U8(v >> 8); }
    public void I32(int v) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(b, v); Buf.Write(b); }
    public void I64(long v) { Span<byte> b = stackalloc byte[8]; BinaryPrimitives.WriteInt64LittleEndian(b, v); Buf.Write(b); }
    public void Bytes(byte[] b) => Buf.Write(b);
    public void BVarchar(string s) { U8(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UsVarchar(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    // Writes a token whose body is length-prefixed (2 bytes).
    void Sized(int token, Action body)
    {
        U8(token); long at = Buf.Position; U16(0); body();
        long end = Buf.Position; Buf.Position = at; U16((int)(end - at - 2)); Buf.Position = end;
    }

    public void LoginAck() => Sized(0xAD, () =>
    {
        U8(1); Bytes(new byte[] { 0x74, 0, 0, 4 }); BVarchar("Microsoft SQL Server"); Bytes(new byte[] { 16, 0, 7, 0xD0 });
    });
    public void EnvChange(int type, string now, string old) => Sized(0xE3, () => { U8(type); BVarchar(now); BVarchar(old); });
    public void EnvChangeBytes(int type, byte[] now, byte[] old) => Sized(0xE3, () =>
    {
        U8(type); U8(now.Length); Bytes(now); U8(old.Length); Bytes(old);
    });
    public void Error(int number, string msg, int cls = 16) => Sized(0xAA, () =>
    {
        I32(number); U8(1); U8(cls); UsVarchar(msg); BVarchar("KIEMTRA"); BVarchar(""); I32(1);
    });
    public void ReturnStatus(int v) { U8(0x79); I32(v); }

    public const int More = 0x01, Err = 0x02, Count = 0x10, Attn = 0x20;
    public void Done(int token, int status, int curCmd, long rows)
    {
        lastDone = (int)Buf.Position;
        U8(token); U16(status); U16(curCmd); I64(rows);
    }
    // Ends a response: the last DONE of the batch loses its MORE bit, as SQL Server sends it.
    public void Finish(bool rpc, bool error)
    {
        if (rpc) { ReturnStatus(error ? 1 : 0); Done(0xFE, error ? Err : 0, 0, 0); return; }
        if (lastDone < 0 || lastDone + 11 != Buf.Position || error) { Done(0xFD, error ? Err : 0, 0, 0); return; }
        var b = Buf.GetBuffer(); b[lastDone + 1] &= unchecked((byte)~More);
    }

    public enum Kind { I4, I8, Dec, F8, DT, Bit, Str }
    public record Col(string Name, Kind Kind, byte Scale);

    public void ColMetadata(IList<Col> cols)
    {
        U8(0x81); U16(cols.Count);
        foreach (var c in cols)
        {
            I32(0); U16(0x0009);
            switch (c.Kind)
            {
                case Kind.I4: U8(0x26); U8(4); break;
                case Kind.I8: U8(0x26); U8(8); break;
                case Kind.Dec: U8(0x6A); U8(17); U8(38); U8(c.Scale); break;
                case Kind.F8: U8(0x6D); U8(8); break;
                case Kind.DT: U8(0x6F); U8(8); break;
                case Kind.Bit: U8(0x68); U8(1); break;
                default: U8(0xE7); U16(0xFFFF); Bytes(Collation); break;
            }
            BVarchar(c.Name);
        }
    }

    public void Row(IList<Col> cols, object[] vals)
    {
        U8(0xD1);
        for (int i = 0; i < cols.Count; i++)
        {
            object v = vals[i];
            if (v == null || v is DBNull)
            {
                if (cols[i].Kind == Kind.Str) I64(-1); else U8(0);
                continue;
            }
            switch (cols[i].Kind)
            {
                case Kind.I4: U8(4); I32(Convert.ToInt32(v)); break;
                case Kind.I8: U8(8); I64(Convert.ToInt64(v)); break;
                case Kind.F8: U8(8); I64(BitConverter.DoubleToInt64Bits(Convert.ToDouble(v))); break;
                case Kind.Bit: U8(1); U8((bool)v ? 1 : 0); break;
                case Kind.DT:
                    var d = (DateTime)v; long ticks = (long)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                    int days = (d.Date - new DateTime(1900, 1, 1)).Days;
                    if (ticks >= 300L * 86400) { days++; ticks = 0; }
                    U8(8); I32(days); I32((int)ticks); break;
                case Kind.Dec:
                    var m = Mantissa((decimal)v, cols[i].Scale);
                    U8(17); U8(m.Sign < 0 ? 0 : 1);
                    var mb = BigInteger.Abs(m).ToByteArray(isUnsigned: true, isBigEndian: false);
                    var b16 = new byte[16]; mb.AsSpan(0, Math.Min(16, mb.Length)).CopyTo(b16); Bytes(b16); break;
                default:
                    var s = Encoding.Unicode.GetBytes(v as string ?? Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
                    I64(s.Length);
                    if (s.Length > 0) { I32(s.Length); Bytes(s); }
                    I32(0); break;
            }
        }
    }

    static BigInteger Mantissa(decimal d, int scale)
    {
        int[] bits = decimal.GetBits(d);
        var m = new BigInteger((uint)bits[0]) | new BigInteger((uint)bits[1]) << 32 | new BigInteger((uint)bits[2]) << 64;
        int sc = (bits[3] >> 16) & 0xFF;
        m = sc <= scale ? m * BigInteger.Pow(10, scale - sc) : BigInteger.Divide(m + 5 * BigInteger.Pow(10, sc - scale - 1), BigInteger.Pow(10, sc - scale));
        return bits[3] < 0 ? -m : m;
    }
}

sealed class TdsConnection
{
    readonly NetworkStream net;
    readonly Session session;
    readonly int spid;
    byte packetId;

    public TdsConnection(TcpClient client, Session session, int spid)
    {
        net = client.GetStream(); this.session = session; this.spid = spid;
    }

    public void Run()
    {
        while (true)
        {
            var (type, reset, msg) = Read();
            if (msg == null) return;
            var w = new Tokens();
            if (reset != 0 && type is 0x01 or 0x03 or 0x0E) session.Reset(reset == 0x10);
            switch (type)
            {
                case 0x12: PreLogin(w); break;
                case 0x10: if (!Login(msg, w)) { Send(w); return; } break;
                case 0x01: session.Run(Encoding.Unicode.GetString(msg, Headers(msg), msg.Length - Headers(msg)), new(), w, false); break;
                case 0x03:
                    try { Rpc(msg, w); }
                    catch (InvalidDataException e) { w = new Tokens(); w.Error(8016, e.Message); w.Finish(true, true); }
                    break;
                case 0x0E: Transaction(msg, w); break;
                case 0x06: w.Done(0xFD, Tokens.Attn, 0, 0); break;
                default: return;
            }
            Send(w);
        }
    }

    // A whole message; reset: 0x08 reset the session, 0x10 the same but keep the transaction.
    (int, int, byte[]) Read()
    {
        var body = new MemoryStream(); var h = new byte[8]; int type = 0, reset = 0; bool first = true;
        while (true)
        {
            if (!ReadFull(h)) return (0, 0, null);
            int len = h[2] << 8 | h[3];
            var p = new byte[len - 8];
            if (!ReadFull(p)) return (0, 0, null);
            if (first) { type = h[0]; reset = h[1] & 0x18; first = false; }
            body.Write(p);
            if ((h[1] & 1) != 0) return (type, reset, body.ToArray());
        }
    }

    bool ReadFull(byte[] b)
    {
        int n = 0;
        while (n < b.Length) { int r = net.Read(b, n, b.Length - n); if (r <= 0) return false; n += r; }
        return true;
    }

    void Send(Tokens w)
    {
        var data = w.Buf.ToArray(); int off = 0; const int max = 4096 - 8;
        do
        {
            int n = Math.Min(max, data.Length - off); bool last = off + n == data.Length;
            var pkt = new byte[n + 8];
            pkt[0] = 0x04; pkt[1] = (byte)(last ? 1 : 0); pkt[2] = (byte)((n + 8) >> 8); pkt[3] = (byte)(n + 8);
            pkt[4] = (byte)(spid >> 8); pkt[5] = (byte)spid; pkt[6] = ++packetId;
            Array.Copy(data, off, pkt, 8, n); net.Write(pkt); off += n;
        } while (off < data.Length);
    }

    static int Headers(byte[] m) => BinaryPrimitives.ReadInt32LittleEndian(m);

    static void PreLogin(Tokens w)
    {
        // VERSION 16.0.2000, ENCRYPTION=NOT_SUP (no TLS), INSTOPT, THREADID (empty), MARS off.
        byte[][] data = { new byte[] { 16, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, Array.Empty<byte>(), new byte[] { 0 } };
        int off = data.Length * 5 + 1;
        for (int i = 0; i < data.Length; i++)
        {
            w.U8(i); w.U8(off >> 8); w.U8(off); w.U8(0); w.U8(data[i].Length); off += data[i].Length;
        }
        w.U8(0xFF);
        foreach (var d in data) w.Bytes(d);
    }

    bool Login(byte[] m, Tokens w)
    {
        int ib = BinaryPrimitives.ReadUInt16LittleEndian(m.AsSpan(68)), cch = BinaryPrimitives.ReadUInt16LittleEndian(m.AsSpan(70));
        string db = cch > 0 ? Encoding.Unicode.GetString(m, ib, cch * 2) : session.DefaultDatabase;
        if (!session.Login(db))
        {
            w.Error(4060, $"Cannot open database \"{db}\" requested by the login. The login failed.", 11);
            w.Done(0xFD, Tokens.Err, 0, 0);
            return false;
        }
        w.EnvChange(1, db, "master");
        w.EnvChangeBytes(7, Tokens.Collation, Array.Empty<byte>());
        w.LoginAck();
        w.Done(0xFD, 0, 0, 0);
        return true;
    }

    void Transaction(byte[] m, Tokens w)
    {
        int p = Headers(m), req = BinaryPrimitives.ReadUInt16LittleEndian(m.AsSpan(p));
        try
        {
            var desc = new byte[8]; BinaryPrimitives.WriteInt64LittleEndian(desc, spid);
            if (req == 5) { session.Begin(); w.EnvChangeBytes(8, desc, Array.Empty<byte>()); }
            else if (req == 7) { session.Commit(); w.EnvChangeBytes(9, Array.Empty<byte>(), desc); }
            else if (req == 8) { session.Rollback(); w.EnvChangeBytes(10, Array.Empty<byte>(), desc); }
            else throw new TsqlException(102, $"The SQL Server stand-in does not support transaction request {req}.");
            w.Done(0xFD, 0, 0, 0);
        }
        catch (TsqlException e) { w.Error(e.Number, e.Message); w.Done(0xFD, Tokens.Err, 0, 0); }
    }

    void Rpc(byte[] m, Tokens w)
    {
        var r = new Reader(m, Headers(m));
        int nameLen = r.U16();
        string proc = nameLen == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "?") : r.Str(nameLen);
        r.U16();
        var vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
        var positional = new List<object>();
        while (r.Pos < m.Length)
        {
            string name = r.Str(r.U8()); r.U8();
            var v = r.Value();
            if (name == "") positional.Add(v.Value); else vars[name] = v with { Name = name };
        }
        if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || positional.Count == 0 || positional[0] is not string stmt)
        {
            w.Error(2812, $"Could not find stored procedure '{proc}'."); w.Finish(true, true); return;
        }
        session.Run(stmt, vars, w, true);
    }

    // Reads RPC parameter values (TYPE_INFO then value) of the types Mono's SqlClient sends.
    sealed class Reader(byte[] m, int pos)
    {
        public int Pos = pos;
        public int U8() => m[Pos++];
        public int U16() { int v = BinaryPrimitives.ReadUInt16LittleEndian(m.AsSpan(Pos)); Pos += 2; return v; }
        public string Str(int chars) { var s = Encoding.Unicode.GetString(m, Pos, chars * 2); Pos += chars * 2; return s; }
        byte[] Take(int n) { var b = m.AsSpan(Pos, n).ToArray(); Pos += n; return b; }
        long Le(int n) { long v = 0; for (int i = 0; i < n; i++) v |= (long)m[Pos + i] << (8 * i); Pos += n; return v; }

        public Var Value()
        {
            int type = U8();
            switch (type)
            {
                case 0x26: { int max = U8(), n = U8(); return new Var(null, max == 8 ? VT.BigInt : VT.Int, n == 0 ? null : n == 8 ? Le(8) : (object)(int)(n == 1 ? Le(1) : n == 2 ? (short)Le(2) : (int)Le(4))); }
                case 0x68: { U8(); int n = U8(); return new Var(null, VT.Bit, n == 0 ? null : U8() != 0); }
                case 0x6D: { U8(); int n = U8(); return new Var(null, VT.Float, n == 0 ? null : n == 4 ? BitConverter.Int32BitsToSingle((int)Le(4)) : BitConverter.Int64BitsToDouble(Le(8))); }
                case 0x6A: case 0x6C:
                {
                    U8(); U8(); int scale = U8(), n = U8();
                    if (n == 0) return new Var(null, VT.Dec, null);
                    bool pos = U8() == 1;
                    decimal d = (decimal)new BigInteger(Take(n - 1), isUnsigned: true);
                    for (int i = 0; i < scale; i++) d /= 10;
                    return new Var(null, VT.Dec, pos ? d : -d);
                }
                case 0x6F:
                {
                    U8(); int n = U8();
                    if (n == 0) return new Var(null, VT.DateTime, null);
                    if (n == 4) { int dd = (int)Le(2), mm = (int)Le(2); return new Var(null, VT.DateTime, new DateTime(1900, 1, 1).AddDays(dd).AddMinutes(mm)); }
                    int days = (int)Le(4); long ticks = (uint)Le(4);
                    return new Var(null, VT.DateTime, new DateTime(1900, 1, 1).AddDays(days).AddTicks((long)Math.Round(ticks * TimeSpan.TicksPerSecond / 300.0 / 10000) * 10000));
                }
                case 0x28: { int n = U8(); return new Var(null, VT.DateTime, n == 0 ? null : new DateTime(1, 1, 1).AddDays(Le(3))); }
                case 0xE7: case 0xA7: case 0xEF: case 0xAF:
                {
                    int max = U16(); Take(5);
                    bool wide = type == 0xE7 || type == 0xEF;
                    byte[] bytes;
                    if (max == 0xFFFF)
                    {
                        if (Le(8) == -1) return new Var(null, VT.Str, null);
                        var ms = new MemoryStream();
                        for (int c; (c = (int)Le(4)) != 0;) ms.Write(Take(c));
                        bytes = ms.ToArray();
                    }
                    else
                    {
                        int n = U16();
                        if (n == 0xFFFF) return new Var(null, VT.Str, null);
                        bytes = Take(n);
                    }
                    return new Var(null, VT.Str, wide ? Encoding.Unicode.GetString(bytes) : Tokens.VarcharEncoding.GetString(bytes));
                }
                case 0x63: case 0x23:
                {
                    Le(4); Take(5);
                    long n = (int)Le(4);
                    if (n < 0) return new Var(null, VT.Str, null);
                    var bytes = Take((int)n);
                    return new Var(null, VT.Str, type == 0x63 ? Encoding.Unicode.GetString(bytes) : Tokens.VarcharEncoding.GetString(bytes));
                }
                default: throw new InvalidDataException($"RPC parameter type 0x{type:X2} is not supported by the SQL Server stand-in");
            }
        }
    }
}
