// Stand-in for Microsoft SQL Server with the shop's database renrilix, for tests and the example
// only: a TDS server on loopback that keeps the tables of the mapping classes in src/SqlData in an
// in-memory SQLite database (Mono.Data.Sqlite), runs LINQ to SQL's queries and plain SQL batches
// there, and carries out the actions of the stored procedures epayment_balance_billing_proc and
// epayment_system_sp that BalanceService calls.
using Mono.Data.Sqlite;
using Renrilix.Qiwi.SqlData;
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Renrilix.Qiwi.Stubs
{
    public class SqlServerStub : IDisposable
    {
        static readonly byte[] collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        static readonly Encoding ansi = Encoding.GetEncoding(1252);
        static readonly string[] flags = { "AC", "PC", "WM", "GP", "MC" };
        readonly TcpListener listener;
        /// <summary>
        /// All tables sit in one in-memory SQLite database shared by every connection and lost when
        /// the process ends, unlike a SQL Server database, which persists.
        /// </summary>
        readonly SqliteConnection db = new SqliteConnection("Data Source=:memory:");

        public int Port { get; private set; }

        public string ConnectionString
        {
            get { return "Data Source=127.0.0.1," + Port + ";Initial Catalog=renrilix;User ID=shop;Password=x"; }
        }

        /// <summary>Port 0 takes a free port.</summary>
        public SqlServerStub(int port)
        {
            db.Open();
            Execute("ATTACH DATABASE ':memory:' AS dbo", null);
            foreach (var type in typeof(QiwiPaymentDataContext).Assembly.GetTypes())
            {
                var table = (TableAttribute)Attribute.GetCustomAttribute(type, typeof(TableAttribute));
                if (table == null) continue;
                var columns = from property in type.GetProperties()
                              let column = (ColumnAttribute)Attribute.GetCustomAttribute(property, typeof(ColumnAttribute))
                              where column != null
                              select (column.Name ?? property.Name) + " " + (column.IsPrimaryKey && column.IsDbGenerated
                                  ? "INTEGER PRIMARY KEY" : Regex.Match(column.DbType, @"^\w+(\(\d+(,\d+)?\))?").Value);
                // Tables are built from the mapping attributes alone: each column keeps only its
                // leading type name and size, so NOT NULL and other clauses in DbType are not
                // enforced, and a primary key exists only where the column is also
                // database-generated.
                Execute("CREATE TABLE " + table.Name + " (" + string.Join(", ", columns) + ")", null);
            }
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Stop();
        }

        void Accept()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        void Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                try
                {
                    byte type;
                    byte[] message;
                    while ((message = ReadMessage(stream, out type)) != null)
                    {
                        var reply = new MemoryStream();
                        var w = new BinaryWriter(reply, Encoding.Unicode);
                        // Pre-login and login are answered without reading the client's request,
                        // so any user name, password or database in the connection string is
                        // accepted, unlike SQL Server, which checks them.
                        if (type == 0x12) PreLogin(w);
                        else if (type == 0x10) Login(w);
                        else
                        {
                            try
                            {
                                // Every batch and RPC from every connection runs one at a time
                                // under this lock, with no transactions, unlike SQL Server's
                                // concurrent sessions; any other packet type, such as a
                                // transaction or attention request, gets an error reply.
                                lock (db)
                                {
                                    if (type == 0x01) Batch(w, message);
                                    else if (type == 0x03) Rpc(w, message);
                                    else throw new NotSupportedException("TDS packet type " + type);
                                }
                            }
                            catch (Exception e)
                            {
                                reply.SetLength(0);
                                Error(w, e.Message);
                            }
                        }
                        Send(stream, reply.ToArray());
                    }
                }
                catch (IOException) { }
            }
        }

        static byte[] ReadMessage(Stream stream, out byte type)
        {
            var message = new MemoryStream();
            var header = new byte[8];
            type = 0;
            do
            {
                if (!ReadFully(stream, header, 8)) return null;
                type = header[0];
                var body = new byte[(header[2] << 8 | header[3]) - 8];
                if (!ReadFully(stream, body, body.Length)) return null;
                message.Write(body, 0, body.Length);
            } while ((header[1] & 0x01) == 0);
            return message.ToArray();
        }

        static bool ReadFully(Stream stream, byte[] buffer, int count)
        {
            for (int read = 0, n; read < count; read += n)
                if ((n = stream.Read(buffer, read, count - read)) == 0) return false;
            return true;
        }

        static void Send(Stream stream, byte[] data)
        {
            const int size = 4096 - 8;
            byte packet = 1;
            for (int offset = 0; offset == 0 || offset < data.Length; offset += size, packet++)
            {
                int length = Math.Min(size, data.Length - offset);
                bool last = offset + length >= data.Length;
                stream.Write(new byte[] { 0x04, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, packet, 0 }, 0, 8);
                stream.Write(data, offset, length);
            }
        }

        /// <summary>
        /// Declaring encryption unsupported means the login and every query travel in clear,
        /// whereas SQL Server encrypts at least the login packet.
        /// </summary>
        static void PreLogin(BinaryWriter w)
        {
            // VERSION 6 bytes, ENCRYPTION not supported, INSTOPT, THREADID empty, MARS off.
            byte[][] options = { new byte[] { 11, 0, 0, 0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            int offset = options.Length * 5 + 1;
            for (byte token = 0; token < options.Length; token++)
            {
                w.Write(new[] { token, (byte)(offset >> 8), (byte)offset, (byte)0, (byte)options[token].Length });
                offset += options[token].Length;
            }
            w.Write((byte)0xFF);
            foreach (var option in options) w.Write(option);
        }

        static void Login(BinaryWriter w)
        {
            // The database change always names renrilix and the packet size is always 4096,
            // whatever Initial Catalog and packet size the client asked for; SQL Server honours
            // both.
            EnvChange(w, 1, "renrilix");
            w.Write((byte)0xE3); w.Write((ushort)8); w.Write((byte)7); w.Write((byte)5); w.Write(collation); w.Write((byte)0);
            EnvChange(w, 4, "4096");
            const string program = "Renrilix SQL Server stand-in";
            w.Write((byte)0xAD); w.Write((ushort)(10 + program.Length * 2)); w.Write((byte)1);
            w.Write(new byte[] { 0x74, 0, 0, 0x04 }); BVarChar(w, program); w.Write(new byte[] { 11, 0, 0, 0 });
            Done(w, 0xFD, 0, 0);
        }

        static void EnvChange(BinaryWriter w, byte type, string value)
        {
            w.Write((byte)0xE3); w.Write((ushort)(3 + value.Length * 4)); w.Write(type);
            BVarChar(w, value); BVarChar(w, value);
        }

        static void BVarChar(BinaryWriter w, string value)
        {
            w.Write((byte)value.Length); w.Write(Encoding.Unicode.GetBytes(value));
        }

        static void Done(BinaryWriter w, byte token, ushort status, long count)
        {
            w.Write(token); w.Write(status); w.Write((ushort)0); w.Write(count);
        }

        static void Error(BinaryWriter w, string message)
        {
            const string server = "renrilix";
            w.Write((byte)0xAA); w.Write((ushort)(4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + 4));
            w.Write(50000); w.Write((byte)1); w.Write((byte)16);
            w.Write((ushort)message.Length); w.Write(Encoding.Unicode.GetBytes(message));
            BVarChar(w, server); w.Write((byte)0); w.Write(1);
            Done(w, 0xFD, 0x0002, 0);
        }

        void Batch(BinaryWriter w, byte[] message)
        {
            int headers = BitConverter.ToInt32(message, 0);
            // The batch text runs in SQLite as sent: only TOP (n) at the start of a SELECT is
            // rewritten, in Query, so other T-SQL syntax fails here though SQL Server would run
            // it.
            string sql = Encoding.Unicode.GetString(message, headers, message.Length - headers);
            Query(w, sql, null, 0xFD, false);
        }

        void Rpc(BinaryWriter w, byte[] message)
        {
            var r = new BinaryReader(new MemoryStream(message), Encoding.Unicode);
            r.BaseStream.Position = r.ReadInt32();
            int nameLength = r.ReadUInt16();
            string procedure = nameLength == 0xFFFF ? "#" + r.ReadUInt16() : new string(r.ReadChars(nameLength));
            r.ReadUInt16();
            var positional = new List<object>();
            var named = new Dictionary<string, object>();
            while (r.BaseStream.Position < message.Length)
            {
                string name = new string(r.ReadChars(r.ReadByte()));
                bool isDefault = (r.ReadByte() & 0x02) != 0;
                object value = ReadValue(r);
                positional.Add(value);
                if (!isDefault) named[name] = value;
            }
            named["@now"] = DateTime.Now;

            // Procedure id 10 is sp_executesql, whose first parameter is the statement; any other
            // well-known procedure id is refused here, though SQL Server runs it.
            if (procedure == "#10")
                Query(w, (string)positional[0], named, 0xFF, false);
            else if (procedure == "epayment_balance_billing_proc")
                BillingProcedure(w, named);
            else if (procedure == "epayment_system_sp" && Arg(named, "@action") == "CHECK")
            {
                string flag = flags.FirstOrDefault(f => f == (Arg(named, "@payment_type") ?? "").ToUpperInvariant());
                Scalar(w, "result", "Bit", Execute(
                    "SELECT EXISTS (SELECT 1 FROM dbo.epayment_clients AS e WHERE e.id_epayment_system = @id_epayment_system"
                    + " AND (e.id_clients = @id_clients OR e.id_clients = (SELECT id_parent FROM dbo.clients WHERE id_clients = @id_clients))"
                    + (flag == null ? "" : " AND e." + flag + " = 1") + ")", named), false);
            }
            else throw new NotSupportedException("Could not find stored procedure '" + procedure + "'.");
            // The return status is always 0, whatever the procedure did; SQL Server sends the
            // procedure's own return value.
            w.Write((byte)0x79); w.Write(0);
            Done(w, 0xFE, 0, 0);
        }

        void BillingProcedure(BinaryWriter w, Dictionary<string, object> p)
        {
            switch (Arg(p, "@action"))
            {
                case "PUT_BILL":
                    Execute("INSERT INTO dbo.epayment_balance (id_clients, id_epayment_clients, ID_statement, summa_rur, qiwi_status, comment, ip,"
                        + " payment_type, payment_type_ru, end_date, sys_date, id_epayment_state) VALUES (@id_clients, @id_epayment_clients,"
                        + " @bill_id, @amount, @status, @comment, @ip, @payment_type, @payment_type_ru, @lifetime, @now, 1)", p);
                    Scalar(w, "res", "Int", Execute("SELECT last_insert_rowid()", p), false);
                    break;
                case "QIWI_NOTIFICATION":
                    Scalar(w, "res", "Int", Execute("UPDATE dbo.epayment_balance SET qiwi_status = @status,"
                        + " payment_performed = CASE WHEN @status = 'paid' THEN 1 ELSE payment_performed END,"
                        + " payment_date_time = CASE WHEN @status = 'paid' THEN @now ELSE payment_date_time END"
                        + " WHERE ID_statement = @bill_id", p), false);
                    break;
                case "RETURN_PAYMENT":
                    if (p.ContainsKey("@result_code"))
                    {
                        long changed = Execute("UPDATE dbo.epayment_balance SET return_payment_response = @status WHERE id_epayment_balance = @id_epayment_balance", p);
                        Scalar(w, "res", "Int", changed == 1 ? 0 : 1, false);
                        break;
                    }
                    Query(w, "SELECT * FROM dbo.epayment_balance WHERE id_epayment_balance = @id_epayment_balance", p, 0xFF, true);
                    long returned = Execute("UPDATE dbo.epayment_balance SET return_summa_rur = IFNULL(return_summa_rur, 0) + @amount,"
                        + " return_payment_date_time = @now WHERE id_epayment_balance = @id_epayment_balance"
                        + " AND IFNULL(return_summa_rur, 0) + @amount <= summa_rur", p);
                    Scalar(w, "res", "Int", returned == 1 ? 0 : 1, false);
                    break;
                case "MAX":
                    Scalar(w, "max", "Int", Execute("SELECT IFNULL(MAX(id_epayment_balance), 0) FROM dbo.epayment_balance WHERE id_clients = @id_clients", p), false);
                    break;
                default:
                    throw new NotSupportedException("Unknown @action for epayment_balance_billing_proc.");
            }
        }

        static string Arg(Dictionary<string, object> p, string name)
        {
            object value;
            return p.TryGetValue(name, out value) ? value as string : null;
        }

        SqliteCommand Command(string sql, Dictionary<string, object> p)
        {
            var cmd = new SqliteCommand(sql, db);
            if (p == null) return cmd;
            foreach (Match name in Regex.Matches(sql, @"@\w+"))
            {
                if (cmd.Parameters.Contains(name.Value)) continue;
                object value = null;
                p.TryGetValue(name.Value, out value);
                if (value is DateTime) value = ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
                // Decimals go to SQLite as double, so they can lose digits that SQL Server's
                // decimal keeps exact.
                if (value is decimal) value = (double)(decimal)value;
                cmd.Parameters.AddWithValue(name.Value, value ?? DBNull.Value);
            }
            return cmd;
        }

        /// <summary>Runs a statement; gives the first value of a query, else the rows it changed.</summary>
        long Execute(string sql, Dictionary<string, object> p)
        {
            using (var cmd = Command(sql, p))
            using (var reader = cmd.ExecuteReader())
                return reader.FieldCount > 0 && reader.Read() ? Convert.ToInt64(reader.GetValue(0)) : reader.RecordsAffected;
        }

        /// <summary>Runs T-SQL in SQLite and answers with its result set, or its count of changed rows.</summary>
        void Query(BinaryWriter w, string sql, Dictionary<string, object> p, byte doneToken, bool more)
        {
            var top = Regex.Match(sql, @"^\s*SELECT\s+TOP\s*\((\d+)\)", RegexOptions.IgnoreCase);
            if (top.Success) sql = "SELECT" + sql.Substring(top.Length) + " LIMIT " + top.Groups[1].Value;
            var rows = new List<object[]>();
            string[] names, types;
            int changed;
            using (var cmd = Command(sql, p))
            using (var reader = cmd.ExecuteReader())
            {
                names = new string[reader.FieldCount];
                types = new string[reader.FieldCount];
                for (int i = 0; i < names.Length; i++)
                {
                    names[i] = reader.GetName(i);
                    types[i] = reader.GetDataTypeName(i);
                }
                while (reader.Read())
                {
                    var row = new object[names.Length];
                    for (int i = 0; i < row.Length; i++) row[i] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                    rows.Add(row);
                }
                changed = reader.RecordsAffected;
            }
            if (names.Length == 0) Done(w, doneToken, 0x0010, Math.Max(changed, 0));
            else ResultSet(w, names, types, rows, doneToken, more);
        }

        static void Scalar(BinaryWriter w, string name, string type, long value, bool more)
        {
            ResultSet(w, new[] { name }, new[] { type }, new List<object[]> { new object[] { value } }, 0xFF, more);
        }

        static void ResultSet(BinaryWriter w, string[] names, string[] types, List<object[]> rows, byte doneToken, bool more)
        {
            w.Write((byte)0x81); w.Write((ushort)names.Length);
            for (int i = 0; i < names.Length; i++)
            {
                w.Write(0); w.Write((ushort)0x0001);
                WriteType(w, types[i]);
                BVarChar(w, names[i]);
            }
            foreach (var row in rows)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < row.Length; i++) WriteValue(w, types[i], row[i]);
            }
            Done(w, doneToken, (ushort)(more ? 0x0011 : 0x0010), rows.Count);
        }

        static string Kind(string type)
        {
            string name = Regex.Match(type ?? "", @"^\w*").Value.ToLowerInvariant();
            switch (name)
            {
                case "int": case "integer": return "int";
                case "bigint": case "tinyint": case "bit": case "datetime": case "decimal": return name;
                default: return "nvarchar";
            }
        }

        static void Precision(string type, out byte precision, out byte scale)
        {
            var match = Regex.Match(type ?? "", @"\((\d+),(\d+)\)");
            precision = match.Success ? byte.Parse(match.Groups[1].Value) : (byte)28;
            scale = match.Success ? byte.Parse(match.Groups[2].Value) : (byte)4;
        }

        static void WriteType(BinaryWriter w, string type)
        {
            switch (Kind(type))
            {
                case "int": w.Write(new byte[] { 0x26, 4 }); break;
                case "bigint": w.Write(new byte[] { 0x26, 8 }); break;
                case "tinyint": w.Write(new byte[] { 0x26, 1 }); break;
                case "bit": w.Write(new byte[] { 0x68, 1 }); break;
                case "datetime": w.Write(new byte[] { 0x6F, 8 }); break;
                case "decimal":
                    byte precision, scale;
                    Precision(type, out precision, out scale);
                    w.Write(new byte[] { 0x6A, 17, precision, scale });
                    break;
                default: w.Write((byte)0xE7); w.Write((ushort)8000); w.Write(collation); break;
            }
        }

        static void WriteValue(BinaryWriter w, string type, object value)
        {
            string kind = Kind(type);
            if (value == null)
            {
                if (kind == "nvarchar") w.Write((ushort)0xFFFF);
                else w.Write((byte)0);
                return;
            }
            var invariant = CultureInfo.InvariantCulture;
            switch (kind)
            {
                case "int": w.Write((byte)4); w.Write(Convert.ToInt32(value, invariant)); break;
                case "bigint": w.Write((byte)8); w.Write(Convert.ToInt64(value, invariant)); break;
                case "tinyint": w.Write((byte)1); w.Write(Convert.ToByte(value, invariant)); break;
                case "bit": w.Write((byte)1); w.Write((byte)(Convert.ToInt64(value, invariant) != 0 ? 1 : 0)); break;
                case "datetime":
                    var date = value as DateTime? ?? DateTime.Parse(Convert.ToString(value, invariant), invariant);
                    w.Write((byte)8);
                    w.Write((date.Date - new DateTime(1900, 1, 1)).Days);
                    w.Write((uint)Math.Round(date.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond));
                    break;
                case "decimal":
                    byte precision, scale;
                    Precision(type, out precision, out scale);
                    decimal number = Convert.ToDecimal(value, invariant);
                    int[] bits = decimal.GetBits(decimal.Round(Math.Abs(number) * (decimal)Math.Pow(10, scale)));
                    w.Write((byte)17); w.Write((byte)(number < 0 ? 0 : 1));
                    w.Write(bits[0]); w.Write(bits[1]); w.Write(bits[2]); w.Write(0);
                    break;
                default:
                    var text = Encoding.Unicode.GetBytes(Convert.ToString(value, invariant));
                    w.Write((ushort)text.Length); w.Write(text);
                    break;
            }
        }

        /// <summary>Reads one RPC parameter's TYPE_INFO and value, in the types SqlClient sends.</summary>
        static object ReadValue(BinaryReader r)
        {
            byte type = r.ReadByte();
            switch (type)
            {
                case 0x26: // INTN
                case 0x68: // BITN
                case 0x6F: // DATETIMN
                    r.ReadByte();
                    int length = r.ReadByte();
                    if (length == 0) return null;
                    if (type == 0x68) return r.ReadByte() != 0 ? 1L : 0L;
                    if (type == 0x6F) return new DateTime(1900, 1, 1).AddDays(r.ReadInt32()).AddTicks((long)Math.Round(r.ReadUInt32() * (double)TimeSpan.TicksPerSecond / 300));
                    return length == 1 ? r.ReadByte() : length == 2 ? r.ReadInt16() : length == 4 ? r.ReadInt32() : r.ReadInt64();
                case 0x6A: // DECIMALN
                case 0x6C: // NUMERICN, which SqlClient sends for a decimal
                    r.ReadByte(); r.ReadByte();
                    byte scale = r.ReadByte();
                    int size = r.ReadByte();
                    if (size == 0) return null;
                    bool positive = r.ReadByte() == 1;
                    var digits = new byte[16];
                    r.Read(digits, 0, size - 1);
                    return new decimal(BitConverter.ToInt32(digits, 0), BitConverter.ToInt32(digits, 4), BitConverter.ToInt32(digits, 8), !positive, scale);
                case 0xE7: // NVARCHAR
                case 0xA7: // BIGVARCHAR
                    r.ReadUInt16(); r.ReadBytes(5);
                    int bytes = r.ReadUInt16();
                    if (bytes == 0xFFFF) return null;
                    var data = r.ReadBytes(bytes);
                    return (type == 0xE7 ? Encoding.Unicode : ansi).GetString(data);
                default:
                    // Parameters of other types, such as datetime2, uniqueidentifier or varbinary,
                    // are refused here, though SQL Server takes them.
                    throw new NotSupportedException("Parameter type 0x" + type.ToString("X2"));
            }
        }
    }
}
