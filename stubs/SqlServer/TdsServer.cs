// Stand-in for SQL Server, which can't be had here: a small TDS server on loopback that hands the SQL it is
// sent to SQLite (an in-memory database, through Mono.Data.Sqlite). It serves what the program's SqlClient
// sends: login, plain batches, commands with parameters (RPC sp_executesql) and stored procedure calls (RPC by
// name), each connection on its own thread. Every column goes back as NVARCHAR; an SQLite error as an SQL error.
// Start: mono SqlServer.exe [port] file.sql ... (port 1433 by default). It runs the .sql files first, split into
// batches at GO lines; a CREATE PROCEDURE batch is kept, and a call of that procedure runs its body with the
// call's parameters.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public class TdsServer
    {
        private const byte SqlBatch = 0x01, Rpc = 0x03, Reply = 0x04, Login7 = 0x10, Prelogin = 0x12;
        private const byte Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
        private const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10;
        private const int PacketSize = 4096;
        // SQL_Latin1_General_CP1_CI_AS: LCID 0x0409 with its flags, sort id 52 (code page 1252).
        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        private static readonly Encoding Ansi = Encoding.GetEncoding(1252);

        private readonly SqliteConnection db = new SqliteConnection("Data Source=:memory:");
        private readonly Dictionary<string, string> procedures = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly TcpListener listener;

        public static void Main(string[] args)
        {
            int port;
            if (args.Length > 0 && int.TryParse(args[0], out port))
                args = args.Skip(1).ToArray();
            else
                port = 1433;
            TdsServer server = new TdsServer(port, args);
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port);
            server.Serve();
        }

        public TdsServer(int port, IEnumerable<string> sqlFiles)
        {
            db.Open();
            foreach (string file in sqlFiles)
                foreach (string batch in Regex.Split(File.ReadAllText(file), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                    if (batch.Trim() != "")
                        Run(batch, new Dictionary<string, string>(), null);
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
        }

        /// <summary>Serves on a background thread.</summary>
        public void Start()
        {
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Session(client)) { IsBackground = true }.Start();
            }
        }

        private void Session(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    byte type, status;
                    byte[] message;
                    while ((message = ReadMessage(stream, out type, out status)) != null)
                    {
                        MemoryStream reply = new MemoryStream();
                        BinaryWriter w = new BinaryWriter(reply);
                        if ((status & 0x18) != 0)
                            w.Write(new byte[] { 0xE3, 3, 0, 18, 0, 0 }); // ENVCHANGE: the connection was reset
                        if (type == Prelogin)
                            WritePreloginReply(w);
                        else if (type == Login7)
                            WriteLoginReply(w);
                        else if (type == SqlBatch)
                            Execute(w, Encoding.Unicode.GetString(message, HeadersLength(message), message.Length - HeadersLength(message)), new Dictionary<string, string>(), false);
                        else if (type == Rpc)
                            Call(w, message);
                        else
                            WriteDone(w, Done, 0, 0);
                        Send(stream, reply.ToArray());
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        // A whole message: the payloads of its packets up to the one marked end of message; null when the client has gone.
        private static byte[] ReadMessage(Stream stream, out byte type, out byte status)
        {
            MemoryStream message = new MemoryStream();
            byte[] header = new byte[8];
            type = status = 0;
            do
            {
                if (!ReadFully(stream, header, 8))
                    return null;
                type = header[0];
                status |= header[1];
                byte[] payload = new byte[(header[2] << 8 | header[3]) - 8];
                if (!ReadFully(stream, payload, payload.Length))
                    return null;
                message.Write(payload, 0, payload.Length);
            } while ((header[1] & 0x01) == 0);
            return message.ToArray();
        }

        private static bool ReadFully(Stream stream, byte[] buffer, int count)
        {
            for (int read = 0, n; read < count; read += n)
                if ((n = stream.Read(buffer, read, count - read)) == 0)
                    return false;
            return true;
        }

        private static void Send(Stream stream, byte[] reply)
        {
            int offset = 0;
            byte packetId = 1;
            do
            {
                int length = Math.Min(PacketSize - 8, reply.Length - offset);
                bool last = offset + length == reply.Length;
                byte[] packet = new byte[length + 8];
                packet[0] = Reply;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)((length + 8) >> 8);
                packet[3] = (byte)(length + 8);
                packet[6] = packetId++;
                Buffer.BlockCopy(reply, offset, packet, 8, length);
                stream.Write(packet, 0, packet.Length);
                offset += length;
            } while (offset < reply.Length);
        }

        // VERSION, ENCRYPTION (not supported: no TLS), INSTOPT and MARS (off).
        private static void WritePreloginReply(BinaryWriter w)
        {
            byte[][] options = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0 }, new byte[] { 0 } };
            byte[] tokens = { 0, 1, 2, 4 };
            int offset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                w.Write(new byte[] { tokens[i], (byte)(offset >> 8), (byte)offset, 0, (byte)options[i].Length });
                offset += options[i].Length;
            }
            w.Write((byte)0xFF);
            foreach (byte[] option in options)
                w.Write(option);
        }

        // ENVCHANGE database, collation and packet size, LOGINACK for TDS 7.4, DONE.
        private static void WriteLoginReply(BinaryWriter w)
        {
            WriteEnvChange(w, 1, VarChar("salesdb"), VarChar("master"));
            WriteEnvChange(w, 7, new byte[] { 5 }.Concat(Collation).ToArray(), new byte[] { 0 });
            WriteEnvChange(w, 4, VarChar(PacketSize.ToString()), VarChar(PacketSize.ToString()));
            byte[] name = VarChar("Microsoft SQL Server");
            w.Write((byte)0xAD);
            w.Write((ushort)(1 + 4 + name.Length + 4));
            w.Write(new byte[] { 1, 0x74, 0x00, 0x00, 0x04 });
            w.Write(name);
            w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
            WriteDone(w, Done, 0, 0);
        }

        private static void WriteEnvChange(BinaryWriter w, byte type, byte[] newValue, byte[] oldValue)
        {
            w.Write((byte)0xE3);
            w.Write((ushort)(1 + newValue.Length + oldValue.Length));
            w.Write(type);
            w.Write(newValue);
            w.Write(oldValue);
        }

        // B_VARCHAR: a length in characters of one byte, then UTF-16.
        private static byte[] VarChar(string text)
        {
            return new byte[] { (byte)text.Length }.Concat(Encoding.Unicode.GetBytes(text)).ToArray();
        }

        private static void WriteDone(BinaryWriter w, byte token, ushort status, long rows)
        {
            w.Write(token);
            w.Write(status);
            w.Write((ushort)0);
            w.Write(rows);
        }

        // The length of ALL_HEADERS, which starts a batch or an RPC and counts itself.
        private static int HeadersLength(byte[] message)
        {
            return BitConverter.ToInt32(message, 0);
        }

        // An RPC: sp_executesql (proc id 10: the statement, its parameter list, then the values) or a kept procedure by name.
        private void Call(BinaryWriter w, byte[] message)
        {
            int pos = HeadersLength(message);
            int nameLength = BitConverter.ToUInt16(message, pos);
            string name = null;
            if (nameLength == 0xFFFF)
                pos += 2 + 2; // the proc id
            else
            {
                name = Encoding.Unicode.GetString(message, pos + 2, nameLength * 2);
                pos += 2 + nameLength * 2;
            }
            pos += 2; // option flags
            List<KeyValuePair<string, string>> values = new List<KeyValuePair<string, string>>();
            while (pos < message.Length)
            {
                string parameter = Encoding.Unicode.GetString(message, pos + 1, message[pos] * 2);
                pos += 1 + message[pos] * 2 + 1;
                byte type = message[pos];
                if (type != 0xE7 && type != 0xA7)
                    throw new IOException("parameter type 0x" + type.ToString("X2") + " is not served");
                int length = BitConverter.ToUInt16(message, pos + 8);
                pos += 10;
                values.Add(new KeyValuePair<string, string>(parameter, length == 0xFFFF ? null
                    : (type == 0xE7 ? Encoding.Unicode : Ansi).GetString(message, pos, length)));
                pos += length == 0xFFFF ? 0 : length;
            }
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            string body;
            if (name == null)
            {
                body = values[0].Value;
                values.RemoveRange(0, 2);
            }
            else if (!procedures.TryGetValue(name, out body))
            {
                WriteError(w, "Could not find stored procedure '" + name + "'.");
                WriteDone(w, DoneProc, DoneError, 0);
                return;
            }
            foreach (KeyValuePair<string, string> value in values)
                parameters[value.Key] = value.Value;
            Execute(w, body, parameters, true);
        }

        // Runs the SQL and writes its result sets, then the end of the batch or of the RPC, or the error.
        private void Execute(BinaryWriter w, string sql, Dictionary<string, string> parameters, bool rpc)
        {
            MemoryStream results = new MemoryStream();
            BinaryWriter r = new BinaryWriter(results);
            try
            {
                int affected = Run(sql, parameters, reader => WriteTable(r, reader, rpc ? DoneInProc : Done));
                w.Write(results.ToArray());
                if (rpc)
                {
                    w.Write((byte)0x79);
                    w.Write(0);
                }
                WriteDone(w, rpc ? DoneProc : Done, DoneCount, affected);
            }
            catch (Exception e)
            {
                WriteError(w, e.Message);
                WriteDone(w, rpc ? DoneProc : Done, DoneError, 0);
            }
        }

        // Keeps a CREATE PROCEDURE batch, or runs the SQL in SQLite and hands each result set on; the rows it changed.
        private int Run(string sql, Dictionary<string, string> parameters, Action<SqliteDataReader> onResult)
        {
            Match procedure = Regex.Match(sql, @"^(?:\s|--[^\n]*)*CREATE\s+PROC(?:EDURE)?\s+(?:\[?dbo\]?\.)?\[?(\w+)\]?.*?\bAS\b(.*)$",
                RegexOptions.Singleline | RegexOptions.IgnoreCase);
            lock (db)
            {
                if (procedure.Success)
                {
                    procedures[procedure.Groups[1].Value] = procedure.Groups[2].Value;
                    return 0;
                }
                using (SqliteCommand command = new SqliteCommand(sql, db))
                {
                    foreach (KeyValuePair<string, string> parameter in parameters)
                        command.Parameters.AddWithValue(parameter.Key, (object)parameter.Value ?? DBNull.Value);
                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        do
                        {
                            if (reader.FieldCount > 0 && onResult != null)
                                onResult(reader);
                        } while (reader.NextResult());
                        return Math.Max(reader.RecordsAffected, 0);
                    }
                }
            }
        }

        // COLMETADATA with every column as NVARCHAR(4000), a ROW for each row, then a DONE that says more follows.
        private static void WriteTable(BinaryWriter w, SqliteDataReader reader, byte doneToken)
        {
            w.Write((byte)0x81);
            w.Write((ushort)reader.FieldCount);
            for (int i = 0; i < reader.FieldCount; i++)
            {
                w.Write(0);
                w.Write((ushort)0x0001);
                w.Write((byte)0xE7);
                w.Write((ushort)8000);
                w.Write(Collation);
                w.Write(VarChar(reader.GetName(i)));
            }
            long rows = 0;
            for (; reader.Read(); rows++)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    if (reader.IsDBNull(i))
                    {
                        w.Write((ushort)0xFFFF);
                        continue;
                    }
                    byte[] value = Encoding.Unicode.GetBytes(Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture));
                    w.Write((ushort)value.Length);
                    w.Write(value);
                }
            }
            WriteDone(w, doneToken, DoneMore | DoneCount, rows);
        }

        // ERROR, of class 16 so that the client throws a SqlException.
        private static void WriteError(BinaryWriter w, string message)
        {
            byte[] server = VarChar("SqlServerStandIn");
            w.Write((byte)0xAA);
            w.Write((ushort)(4 + 1 + 1 + 2 + message.Length * 2 + server.Length + 1 + 4));
            w.Write(50000);
            w.Write((byte)1);
            w.Write((byte)16);
            w.Write((ushort)message.Length);
            w.Write(Encoding.Unicode.GetBytes(message));
            w.Write(server);
            w.Write((byte)0);
            w.Write(1);
        }
    }
}
