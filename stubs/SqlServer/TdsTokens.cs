// Stand-in for SQL Server: the TDS tokens it answers with, and the typed values it reads from RPC parameters.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace SqlServerStandIn
{
    internal enum ColumnKind { Int, Bit, Float, Decimal, DateTime, Guid, NVarChar, VarBinary }

    /// <summary>A result column as SqlClient sees it.</summary>
    internal sealed class Column
    {
        public string Name;
        public ColumnKind Kind;
        public int Size = -1;          // Int: bytes; NVarChar: characters, VarBinary: bytes, -1 = max
        public byte Precision = 38, Scale;
        public bool Nullable = true, Identity, Key, Expression;
        public string BaseTable, BaseColumn;

        private static readonly DateTime SqlEpoch = new DateTime(1900, 1, 1);

        /// <summary>A NOT NULL int, bit, float or datetime goes as SQL Server sends it: a fixed-length type
        /// whose values have no length byte (SqlClient reads them so).</summary>
        private bool FixedLength => !Nullable && (Kind == ColumnKind.Int || Kind == ColumnKind.Bit || Kind == ColumnKind.Float || Kind == ColumnKind.DateTime);

        public void WriteTypeInfo(BinaryWriter w)
        {
            if (FixedLength)
            {
                w.Write(Kind == ColumnKind.Bit ? (byte)0x32 : Kind == ColumnKind.Float ? (byte)0x3E : Kind == ColumnKind.DateTime ? (byte)0x3D :
                    Size == 1 ? (byte)0x30 : Size == 2 ? (byte)0x34 : Size == 4 ? (byte)0x38 : (byte)0x7F);
                return;
            }
            switch (Kind)
            {
                case ColumnKind.Int: w.Write((byte)0x26); w.Write((byte)Size); break;
                case ColumnKind.Bit: w.Write((byte)0x68); w.Write((byte)1); break;
                case ColumnKind.Float: w.Write((byte)0x6D); w.Write((byte)8); break;
                // Decimal values always go as 17 bytes here, whatever the precision, whereas SQL
                // Server sizes them by precision as 5, 9, 13 or 17 bytes.
                case ColumnKind.Decimal: w.Write((byte)0x6A); w.Write((byte)17); w.Write(Precision); w.Write(Scale); break;
                case ColumnKind.DateTime: w.Write((byte)0x6F); w.Write((byte)8); break;
                case ColumnKind.Guid: w.Write((byte)0x24); w.Write((byte)16); break;
                case ColumnKind.NVarChar:
                    w.Write((byte)0xE7);
                    w.Write((ushort)(Size < 0 ? 0xFFFF : Size * 2));
                    w.Write(TokenWriter.Collation);
                    break;
                default:
                    w.Write((byte)0xA5);
                    w.Write((ushort)(Size < 0 ? 0xFFFF : Size));
                    break;
            }
        }

        public void WriteValue(BinaryWriter w, object v)
        {
            bool isNull = v == null || v is DBNull;
            if (FixedLength)
            {
                // the length byte that WriteValue writes first is dropped
                var value = new MemoryStream();
                WriteValue(new BinaryWriter(value), !isNull ? v : Kind == ColumnKind.DateTime ? SqlEpoch : (object)0, false);
                w.Write(value.ToArray(), 1, (int)value.Length - 1);
                return;
            }
            WriteValue(w, v, isNull);
        }

        private void WriteValue(BinaryWriter w, object v, bool isNull)
        {
            var inv = CultureInfo.InvariantCulture;
            switch (Kind)
            {
                case ColumnKind.Int:
                    if (isNull) { w.Write((byte)0); return; }
                    long l = Convert.ToInt64(v, inv);
                    w.Write((byte)Size);
                    if (Size == 1) w.Write((byte)l);
                    else if (Size == 2) w.Write((short)l);
                    else if (Size == 4) w.Write((int)l);
                    else w.Write(l);
                    return;
                case ColumnKind.Bit:
                    if (isNull) { w.Write((byte)0); return; }
                    w.Write((byte)1);
                    w.Write((byte)(v is string s ? (s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase) ? 1 : 0) : Convert.ToInt64(v, inv) != 0 ? 1 : 0));
                    return;
                case ColumnKind.Float:
                    if (isNull) { w.Write((byte)0); return; }
                    w.Write((byte)8);
                    w.Write(Convert.ToDouble(v, inv));
                    return;
                case ColumnKind.Decimal:
                    if (isNull) { w.Write((byte)0); return; }
                    decimal d = Math.Round(Convert.ToDecimal(v, inv), Scale);
                    int[] bits = decimal.GetBits(decimal.Truncate(Math.Abs(d) * (decimal)Math.Pow(10, Scale)));
                    w.Write((byte)17);
                    w.Write((byte)(d < 0 ? 0 : 1));
                    w.Write(bits[0]); w.Write(bits[1]); w.Write(bits[2]); w.Write(0);
                    return;
                case ColumnKind.DateTime:
                    if (isNull) { w.Write((byte)0); return; }
                    DateTime t = v is DateTime dt ? dt : DateTime.Parse(Convert.ToString(v, inv), inv);
                    int days = (t.Date - SqlEpoch).Days;
                    long ticks = (long)Math.Round(t.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                    if (ticks >= 300L * 86400) { days++; ticks = 0; }
                    w.Write((byte)8); w.Write(days); w.Write((uint)ticks);
                    return;
                case ColumnKind.Guid:
                    if (isNull) { w.Write((byte)0); return; }
                    w.Write((byte)16);
                    w.Write(v is byte[] g ? g : Guid.Parse(Convert.ToString(v, inv)).ToByteArray());
                    return;
                case ColumnKind.NVarChar:
                    WriteBytes(w, isNull ? null : Encoding.Unicode.GetBytes(Text(v)), Size < 0 ? -1 : Size * 2);
                    return;
                default:
                    WriteBytes(w, isNull ? null : v as byte[] ?? Encoding.UTF8.GetBytes(Text(v)), Size);
                    return;
            }
        }

        private static string Text(object v) =>
            v is double dbl ? dbl.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(v, CultureInfo.InvariantCulture);

        private static void WriteBytes(BinaryWriter w, byte[] b, int max)
        {
            if (max >= 0)
            {
                if (b == null) { w.Write((ushort)0xFFFF); return; }
                int n = Math.Min(b.Length, max);
                w.Write((ushort)n);
                w.Write(b, 0, n);
                return;
            }
            // PLP: total length, chunks, terminator
            if (b == null) { w.Write(ulong.MaxValue); return; }
            w.Write((ulong)b.Length);
            if (b.Length > 0) { w.Write(b.Length); w.Write(b); }
            w.Write(0);
        }
    }

    /// <summary>Builds the token stream of one reply.</summary>
    internal sealed class TokenWriter
    {
        public const byte DoneToken = 0xFD, DoneProcToken = 0xFE, DoneInProcToken = 0xFF;
        public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10;
        // SQL_Latin1_General_CP1_CI_AS
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        private readonly MemoryStream _buffer = new MemoryStream();
        private readonly BinaryWriter _w;
        private long _lastDoneStatus = -1;
        private bool _error;

        public TokenWriter() { _w = new BinaryWriter(_buffer, Encoding.Unicode); }

        public byte[] ToArray() => _buffer.ToArray();

        public long Mark() => _buffer.Position;

        /// <summary>Drops what a failed statement wrote, so no half row reaches the client.</summary>
        public void Rewind(long mark)
        {
            _w.Flush();
            _buffer.SetLength(mark);
            if (_lastDoneStatus >= mark) _lastDoneStatus = -1;
        }

        private void BVarChar(BinaryWriter w, string s) { w.Write((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }

        private void Token(byte token, Action<BinaryWriter> body)
        {
            var part = new MemoryStream();
            body(new BinaryWriter(part));
            _w.Write(token);
            _w.Write((ushort)part.Length);
            _w.Write(part.ToArray());
            _lastDoneStatus = -1;
        }

        public void EnvChange(int type, string newValue, string oldValue) =>
            Token(0xE3, w => { w.Write((byte)type); BVarChar(w, newValue); BVarChar(w, oldValue); });

        public void EnvChange(int type, byte[] newValue, byte[] oldValue) =>
            Token(0xE3, w => { w.Write((byte)type); w.Write((byte)newValue.Length); w.Write(newValue); w.Write((byte)oldValue.Length); w.Write(oldValue); });

        public void LoginAck(uint tdsVersion) => Token(0xAD, w =>
        {
            w.Write((byte)1);
            w.Write(new[] { (byte)(tdsVersion >> 24), (byte)(tdsVersion >> 16), (byte)(tdsVersion >> 8), (byte)tdsVersion });
            BVarChar(w, "Microsoft SQL Server");
            w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
        });

        public void Error(int number, string message)
        {
            Token(0xAA, w =>
            {
                w.Write(number);
                w.Write((byte)1);
                w.Write((byte)16);
                w.Write((ushort)message.Length);
                w.Write(Encoding.Unicode.GetBytes(message));
                BVarChar(w, "127.0.0.1");
                BVarChar(w, "");
                w.Write(1);
            });
            _error = true;
        }

        public void Done(byte token, ushort status, ushort command, long rows)
        {
            _w.Write(token);
            _lastDoneStatus = _buffer.Position;
            _w.Write(status);
            _w.Write(command);
            _w.Write(rows);
        }

        public void ColumnMetadata(IList<Column> columns, bool browse)
        {
            _w.Write((byte)0x81);
            _w.Write((ushort)columns.Count);
            foreach (var c in columns)
            {
                _w.Write(0);
                int updatable = c.Identity || c.Expression ? 0 : 0x08;
                _w.Write((ushort)((c.Nullable ? 1 : 0) | updatable | (c.Identity ? 0x10 : 0)));
                c.WriteTypeInfo(_w);
                BVarChar(_w, c.Name);
            }
            _lastDoneStatus = -1;
            if (!browse) return;

            // Browse mode (CommandBehavior.KeyInfo): base tables, key and base column of each column.
            var tables = new List<string>();
            foreach (var c in columns)
                if (c.BaseTable != null && !tables.Contains(c.BaseTable)) tables.Add(c.BaseTable);
            Token(0xA4, w =>
            {
                foreach (var t in tables) { w.Write((byte)1); w.Write((ushort)t.Length); w.Write(Encoding.Unicode.GetBytes(t)); }
            });
            Token(0xA5, w =>
            {
                for (int i = 0; i < columns.Count; i++)
                {
                    var c = columns[i];
                    bool differentName = c.BaseColumn != null && c.BaseColumn != c.Name;
                    w.Write((byte)(i + 1));
                    w.Write((byte)(c.BaseTable == null ? 0 : tables.IndexOf(c.BaseTable) + 1));
                    w.Write((byte)((c.Expression ? 0x04 : 0) | (c.Key ? 0x08 : 0) | (differentName ? 0x20 : 0)));
                    if (differentName) BVarChar(w, c.BaseColumn);
                }
            });
        }

        public void Row(IList<Column> columns, object[] values)
        {
            _w.Write((byte)0xD1);
            for (int i = 0; i < columns.Count; i++) columns[i].WriteValue(_w, values[i]);
            _lastDoneStatus = -1;
        }

        /// <summary>Ends a batch reply: the last DONE loses its "more" bit, or a final DONE is added.</summary>
        public void FinishBatch()
        {
            if (_lastDoneStatus >= 0)
            {
                long end = _buffer.Position;
                _buffer.Position = _lastDoneStatus;
                var status = new byte[2];
                _buffer.Read(status, 0, 2);
                _buffer.Position = _lastDoneStatus;
                _w.Write((ushort)((status[0] | (status[1] << 8)) & ~DoneMore | (_error ? DoneError : 0)));
                _buffer.Position = end;
            }
            else
            {
                Done(DoneToken, (ushort)(_error ? DoneError : 0), 0, 0);
            }
        }

        public void FinishProcedure()
        {
            _w.Write((byte)0x79);
            _w.Write(_error ? 1 : 0);
            Done(DoneProcToken, (ushort)(_error ? DoneError : 0), 0, 0);
        }
    }

    /// <summary>Reads one typed value (TYPE_INFO followed by the value) of an RPC parameter.</summary>
    internal static class TdsValue
    {
        public static object Read(byte[] m, ref int p)
        {
            byte type = m[p++];
            int length;
            switch (type)
            {
                case 0x1F: return DBNull.Value;
                case 0x30: return Fixed(m, ref p, type, 1);
                case 0x32: return Fixed(m, ref p, type, 1);
                case 0x34: return Fixed(m, ref p, type, 2);
                case 0x38: return Fixed(m, ref p, type, 4);
                case 0x7F: return Fixed(m, ref p, type, 8);
                case 0x3B: return Fixed(m, ref p, type, 4);
                case 0x3E: return Fixed(m, ref p, type, 8);
                case 0x3D: return Fixed(m, ref p, type, 8);
                case 0x3C: return Fixed(m, ref p, type, 8);
                case 0x7A: return Fixed(m, ref p, type, 4);
                case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x6E: case 0x24:
                    p++;
                    length = m[p++];
                    return length == 0 ? DBNull.Value : Fixed(m, ref p, type, length);
                case 0x6A: case 0x6C:
                {
                    p += 2;
                    int scale = m[p++];
                    length = m[p++];
                    if (length == 0) return DBNull.Value;
                    bool positive = m[p] == 1;
                    var digits = new byte[16];
                    Array.Copy(m, p + 1, digits, 0, Math.Min(length - 1, 12));
                    p += length;
                    return new decimal(BitConverter.ToInt32(digits, 0), BitConverter.ToInt32(digits, 4), BitConverter.ToInt32(digits, 8), !positive, (byte)scale);
                }
                case 0x28: case 0x29: case 0x2A: case 0x2B:
                {
                    int scale = type == 0x28 ? 0 : m[p++];
                    length = m[p++];
                    if (length == 0) return DBNull.Value;
                    long ticks = 0;
                    int timeLength = type == 0x28 ? 0 : (scale <= 2 ? 3 : scale <= 4 ? 4 : 5);
                    for (int i = timeLength - 1; i >= 0; i--) ticks = (ticks << 8) | m[p + i];
                    for (int i = scale; i < 7; i++) ticks *= 10;
                    int days = m[p + timeLength] | (m[p + timeLength + 1] << 8) | (m[p + timeLength + 2] << 16);
                    p += length;
                    if (type == 0x29) return new TimeSpan(ticks);
                    // For datetimeoffset (0x2B), the two offset bytes after the date are skipped
                    // by p += length and never read. The result is a plain DateTime holding the
                    // UTC value, whereas SQL Server keeps the offset with the value.
                    return new DateTime(1, 1, 1).AddDays(days).AddTicks(type == 0x28 ? 0 : ticks);
                }
                case 0xE7: case 0xEF: case 0xA7: case 0xAF:
                {
                    int max = BitConverter.ToUInt16(m, p);
                    p += 7;
                    byte[] b = max == 0xFFFF ? Plp(m, ref p) : Short(m, ref p);
                    if (b == null) return DBNull.Value;
                    // Varchar values are decoded as code page 1252 whatever collation the client
                    // sent in the five bytes skipped above, whereas SQL Server decodes them by
                    // that collation.
                    return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(b) : Encoding.GetEncoding(1252).GetString(b);
                }
                case 0xA5: case 0xAD:
                {
                    int max = BitConverter.ToUInt16(m, p);
                    p += 2;
                    return (object)(max == 0xFFFF ? Plp(m, ref p) : Short(m, ref p)) ?? DBNull.Value;
                }
                case 0x63: case 0x23: case 0x22:
                {
                    p += 4 + (type == 0x22 ? 0 : 5);
                    length = BitConverter.ToInt32(m, p);
                    p += 4;
                    if (length < 0) return DBNull.Value;
                    var b = new byte[length];
                    Array.Copy(m, p, b, 0, length);
                    p += length;
                    return type == 0x22 ? b : (object)(type == 0x63 ? Encoding.Unicode.GetString(b) : Encoding.GetEncoding(1252).GetString(b));
                }
                default:
                    // Parameters of other types, such as xml, sql_variant or table-valued ones,
                    // end in this exception here, whereas SQL Server accepts them.
                    throw new NotSupportedException("The SQL Server stand-in does not read parameters of TDS type 0x" + type.ToString("X2") + ".");
            }
        }

        private static object Fixed(byte[] m, ref int p, byte type, int length)
        {
            int at = p;
            p += length;
            switch (type)
            {
                case 0x68: case 0x32: return m[at] != 0;
                case 0x6D: case 0x3B: case 0x3E: return length == 4 ? BitConverter.ToSingle(m, at) : BitConverter.ToDouble(m, at);
                case 0x6F: case 0x3D: case 0x3A:
                    if (length == 4) return new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(m, at)).AddMinutes(BitConverter.ToUInt16(m, at + 2));
                    return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(m, at)).AddTicks((BitConverter.ToUInt32(m, at + 4) * TimeSpan.TicksPerSecond + 150) / 300);
                case 0x6E: case 0x3C: case 0x7A:
                    return length == 4 ? BitConverter.ToInt32(m, at) / 10000m : (((long)BitConverter.ToInt32(m, at) << 32) | BitConverter.ToUInt32(m, at + 4)) / 10000m;
                case 0x24:
                    var g = new byte[16];
                    Array.Copy(m, at, g, 0, 16);
                    return new Guid(g);
                default:
                    return length == 1 ? m[at] : length == 2 ? BitConverter.ToInt16(m, at) : length == 4 ? BitConverter.ToInt32(m, at) : (object)BitConverter.ToInt64(m, at);
            }
        }

        private static byte[] Short(byte[] m, ref int p)
        {
            int length = BitConverter.ToUInt16(m, p);
            p += 2;
            if (length == 0xFFFF) return null;
            var b = new byte[length];
            Array.Copy(m, p, b, 0, length);
            p += length;
            return b;
        }

        private static byte[] Plp(byte[] m, ref int p)
        {
            ulong total = BitConverter.ToUInt64(m, p);
            p += 8;
            if (total == ulong.MaxValue) return null;
            var b = new MemoryStream();
            while (true)
            {
                int chunk = BitConverter.ToInt32(m, p);
                p += 4;
                if (chunk == 0) return b.ToArray();
                b.Write(m, p, chunk);
                p += chunk;
            }
        }
    }
}
