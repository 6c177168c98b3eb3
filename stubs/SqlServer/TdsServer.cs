// Stand-in for SQL Server: a TDS endpoint on 127.0.0.1 that System.Data.SqlClient logs in to (SQL login,
// no encryption); each statement runs on a SQLite database file (SqlEngine.cs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: SqlServerStandIn.exe <port> <database file> [<schema.sql>]");
                return 2;
            }

            int port = int.Parse(args[0], CultureInfo.InvariantCulture);
            string dbFile = Path.GetFullPath(args[1]);
            if (!File.Exists(dbFile) && args.Length > 2)
            {
                SqlEngine.CreateDatabase(dbFile, File.ReadAllText(args[2]));
            }

            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}, database {dbFile}");
            int spid = 51;
            while (true)
            {
                var session = new TdsSession(listener.AcceptTcpClient(), dbFile, spid++);
                new Thread(session.Run) { IsBackground = true }.Start();
            }
        }
    }

    /// <summary>One client connection: reads TDS messages and answers them.</summary>
    internal sealed class TdsSession
    {
        private const byte SqlBatch = 1, Rpc = 3, Reply = 4, Attention = 6, TransactionManager = 14, Login7 = 16, PreLogin = 18;
        private readonly TcpClient _client;
        private readonly NetworkStream _stream;
        private readonly int _spid;
        private readonly SqlEngine _engine;
        public static readonly bool Trace = Environment.GetEnvironmentVariable("SQLSERVER_STANDIN_TRACE") == "1";
        private int _packetSize = 4096, _negotiatedPacketSize = 4096;
        private byte _packetId;

        public TdsSession(TcpClient client, string dbFile, int spid)
        {
            _client = client;
            _stream = client.GetStream();
            _spid = spid;
            _engine = new SqlEngine(dbFile);
        }

        public void Run()
        {
            try
            {
                while (true)
                {
                    byte[] msg = ReadMessage(out byte type, out byte status);
                    if (msg == null) break;
                    if (Trace) Console.Error.WriteLine($"[{_spid}] message type {type}, status {status}, {msg.Length} bytes");
                    if ((status & 0x18) != 0) _engine.Reset((status & 0x10) != 0);
                    var w = new TokenWriter();
                    switch (type)
                    {
                        case PreLogin: Send(PreLoginResponse()); continue;
                        case Login7: Login(msg, w); break;
                        case SqlBatch:
                            _engine.ExecuteBatch(Encoding.Unicode.GetString(msg, AllHeaders(msg), msg.Length - AllHeaders(msg)), null, w, false);
                            w.FinishBatch();
                            break;
                        case Rpc: RemoteCall(msg, w); break;
                        case TransactionManager: Transaction(msg, w); break;
                        case Attention: w.Done(TokenWriter.DoneToken, 0x20, 0, 0); break;
                        default:
                            w.Error(50000, "The SQL Server stand-in does not handle TDS message type " + type + ".");
                            w.Done(TokenWriter.DoneToken, TokenWriter.DoneError, 0, 0);
                            break;
                    }
                    Send(w.ToArray());
                    if (type == Login7) _packetSize = _negotiatedPacketSize;
                }
            }
            catch (IOException) { }
            catch (Exception e) { Console.Error.WriteLine(e); }
            finally
            {
                _engine.Dispose();
                _client.Close();
            }
        }

        private byte[] ReadMessage(out byte type, out byte status)
        {
            type = 0;
            status = 0;
            var body = new MemoryStream();
            bool first = true;
            while (true)
            {
                byte[] header = ReadExact(8);
                if (header == null) return null;
                if (first)
                {
                    type = header[0];
                    status = header[1];
                    first = false;
                }
                byte[] part = ReadExact(((header[2] << 8) | header[3]) - 8);
                if (part == null) return null;
                body.Write(part, 0, part.Length);
                if ((header[1] & 1) != 0) return body.ToArray();
            }
        }

        private byte[] ReadExact(int count)
        {
            var buffer = new byte[count];
            for (int read = 0; read < count;)
            {
                int n = _stream.Read(buffer, read, count - read);
                if (n <= 0) return null;
                read += n;
            }
            return buffer;
        }

        private void Send(byte[] data)
        {
            int offset = 0;
            do
            {
                int n = Math.Min(_packetSize - 8, data.Length - offset);
                bool last = offset + n >= data.Length;
                var header = new byte[] { Reply, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), (byte)(_spid >> 8), (byte)_spid, _packetId++, 0 };
                _stream.Write(header, 0, 8);
                _stream.Write(data, offset, n);
                offset += n;
            }
            while (offset < data.Length);
            _stream.Flush();
        }

        private static byte[] PreLoginResponse()
        {
            // Options VERSION, ENCRYPTION (2 = not supported, so nothing is encrypted), INSTOPT, MARS.
            return new byte[]
            {
                0, 0, 21, 0, 6, 1, 0, 27, 0, 1, 2, 0, 28, 0, 1, 4, 0, 29, 0, 1, 0xFF,
                15, 0, 0x07, 0xD0, 0, 0, 2, 0, 0
            };
        }

        /// <summary>
        /// Every login succeeds here, because the user name and password in the LOGIN7 record are
        /// never read, whereas SQL Server checks them and refuses a wrong login with error 18456.
        /// </summary>
        private void Login(byte[] m, TokenWriter w)
        {
            uint tdsVersion = BitConverter.ToUInt32(m, 4);
            int requestedPacketSize = BitConverter.ToInt32(m, 8);
            string database = LoginString(m, 68);
            _engine.Open(database);
            w.EnvChange(1, _engine.DatabaseName, "master");
            w.EnvChange(7, TokenWriter.Collation, new byte[0]);
            w.EnvChange(2, "us_english", "");
            w.LoginAck(tdsVersion);
            int size = requestedPacketSize >= 512 && requestedPacketSize <= 32767 ? requestedPacketSize : 4096;
            w.EnvChange(4, size.ToString(CultureInfo.InvariantCulture), _packetSize.ToString(CultureInfo.InvariantCulture));
            w.Done(TokenWriter.DoneToken, 0, 0, 0);
            _negotiatedPacketSize = size;
        }

        private static string LoginString(byte[] m, int position)
        {
            int offset = BitConverter.ToUInt16(m, position), length = BitConverter.ToUInt16(m, position + 2);
            return Encoding.Unicode.GetString(m, offset, length * 2);
        }

        /// <summary>Length of the ALL_HEADERS block that starts every request since TDS 7.2.</summary>
        private static int AllHeaders(byte[] m) => BitConverter.ToInt32(m, 0);

        private void RemoteCall(byte[] m, TokenWriter w)
        {
            int p = AllHeaders(m);
            int nameLength = BitConverter.ToUInt16(m, p);
            p += 2;
            string procedure;
            if (nameLength == 0xFFFF)
            {
                int procId = BitConverter.ToUInt16(m, p);
                p += 2;
                procedure = procId == 10 ? "sp_executesql" : "procedure id " + procId;
            }
            else
            {
                procedure = Encoding.Unicode.GetString(m, p, nameLength * 2);
                p += nameLength * 2;
            }
            p += 2;

            var arguments = new List<KeyValuePair<string, object>>();
            while (p < m.Length && m[p] != 0x80 && m[p] != 0xFF && m[p] != 0xFE)
            {
                int n = m[p++];
                string name = Encoding.Unicode.GetString(m, p, n * 2);
                // The parameter's status byte is skipped, so an output parameter never gets a
                // RETURNVALUE token back, whereas SQL Server returns the values of output
                // parameters to the client.
                p += n * 2 + 1;
                arguments.Add(new KeyValuePair<string, object>(name, TdsValue.Read(m, ref p)));
            }

            string bare = procedure.Substring(procedure.LastIndexOf('.') + 1).Trim('[', ']');
            if (bare.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) && arguments.Count > 0)
            {
                _engine.ExecuteBatch(Convert.ToString(arguments[0].Value), arguments.GetRange(Math.Min(2, arguments.Count), arguments.Count - Math.Min(2, arguments.Count)), w, true);
            }
            else if (bare.Equals("sp_databases", StringComparison.OrdinalIgnoreCase))
            {
                _engine.ExecuteBatch("sp_databases", null, w, true);
            }
            else
            {
                // Every other procedure gets error 2812 here, even system procedures such as
                // sp_prepare or sp_execute that SQL Server runs.
                w.Error(2812, $"Could not find stored procedure '{procedure}'.");
            }
            w.FinishProcedure();
        }

        private void Transaction(byte[] m, TokenWriter w)
        {
            int p = AllHeaders(m);
            int request = BitConverter.ToUInt16(m, p);
            try
            {
                switch (request)
                {
                    case 5: // TM_BEGIN_XACT (isolation level byte, name): SQLite transactions are serializable
                        w.EnvChange(8, _engine.Begin(), new byte[0]);
                        break;
                    case 7: // TM_COMMIT_XACT
                    case 8: // TM_ROLLBACK_XACT
                        byte[] old = _engine.End(request == 7);
                        w.EnvChange(request == 7 ? 9 : 10, new byte[0], old);
                        int nameLength = m[p + 2];
                        if (m.Length > p + 3 + nameLength * 2 && m[p + 3 + nameLength * 2] == 1)
                        {
                            w.EnvChange(8, _engine.Begin(), new byte[0]);
                        }
                        break;
                    case 9: // TM_SAVE_XACT: savepoints are not used by the project
                        // No savepoint is kept, unlike SQL Server. A TM_ROLLBACK_XACT that names a
                        // savepoint still ends the whole transaction above.
                        break;
                    default:
                        w.Error(50000, "The SQL Server stand-in does not handle transaction request " + request + ".");
                        break;
                }
            }
            catch (Exception e)
            {
                w.Error(SqlEngine.ErrorNumber(e.Message), e.Message);
            }
            w.FinishBatch();
        }
    }
}
