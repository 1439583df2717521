// Stand-in for SQL Server, which can't be had on these machines. It speaks enough TDS 7.4 on
// localhost:1433 for System.Data.SqlClient (no TLS, any login) and hands the SQL to SQLite:
// one file per database in the data folder given on the command line, three-part names
// [X].[dbo].[T] turned into [X].[T], text compared without case as SQL Server's default
// collation does. Every column goes back as a nullable NVARCHAR.
// Usage: SqlServer <data folder> [T-SQL script to run at start]
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

static class Program
{
    static void Main(string[] args)
    {
        Database db = new Database(args[0]);
        if (args.Length > 1)
        {
            Session init = new Session(db);
            foreach (Result r in init.Run(File.ReadAllText(args[1]), null))
            {
                if (r.Error != null) throw new Exception(r.Error);
            }
        }
        TcpListener listener = new TcpListener(IPAddress.Loopback, 1433);
        listener.Start();
        Console.WriteLine("SqlServer stand-in listening on localhost:1433");
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => new Connection(client, db).Serve()) { IsBackground = true }.Start();
        }
    }
}

/// <summary>What one statement gave: a result set, a row count, or an error.</summary>
class Result
{
    public string[] Columns;
    public List<object[]> Rows;
    public int Count = -1;
    public string Error;
    /// <summary>Base table parts and, per column, whether it is that table's column (NO_BROWSETABLE).</summary>
    public string[] Table;
    public bool[] FromTable;
}

/// <summary>The SQLite connection that all clients share, one statement at a time.</summary>
class Database
{
    const int MaxAttached = 10;
    readonly string folder;
    readonly SqliteConnection conn;
    readonly Dictionary<string, string> files = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    readonly List<string> attached = new List<string>();

    public Database(string folder)
    {
        this.folder = Path.GetFullPath(folder);
        Directory.CreateDirectory(this.folder);
        foreach (string f in Directory.GetFiles(this.folder, "*.db"))
        {
            files[Path.GetFileNameWithoutExtension(f)] = f;
        }
        conn = new SqliteConnection("Data Source=:memory:");
        conn.Open();
    }

    public void Create(string name)
    {
        if (files.ContainsKey(name)) throw new Exception("Database '" + name + "' already exists. Choose a different database name.");
        files[name] = Path.Combine(folder, name + ".db");
        Attach(new[] { name });
    }

    /// <summary>Attaches the named databases, detaching others that were used longest ago.</summary>
    public void Attach(IEnumerable<string> names)
    {
        List<string> wanted = names.Distinct(StringComparer.OrdinalIgnoreCase).ToList();
        foreach (string name in wanted)
        {
            if (!files.ContainsKey(name)) throw new Exception("Database '" + name + "' does not exist. Make sure that the name is entered correctly.");
            int at = attached.FindIndex(a => a.Equals(name, StringComparison.OrdinalIgnoreCase));
            if (at >= 0)
            {
                attached.RemoveAt(at);
                attached.Add(name);
                continue;
            }
            while (attached.Count >= MaxAttached)
            {
                string old = attached.First(a => !wanted.Contains(a, StringComparer.OrdinalIgnoreCase));
                Exec("DETACH DATABASE " + Quote(old));
                attached.Remove(old);
            }
            Exec("ATTACH DATABASE '" + files[name].Replace("'", "''") + "' AS " + Quote(name));
            attached.Add(name);
        }
    }

    public static string Quote(string name)
    {
        return "[" + name.Replace("]", "]]") + "]";
    }

    void Exec(string sql)
    {
        using (SqliteCommand c = new SqliteCommand(sql, conn)) c.ExecuteNonQuery();
    }

    public Result Execute(string sql, Dictionary<string, object> parameters, bool schemaOnly)
    {
        using (SqliteCommand c = new SqliteCommand(sql, conn))
        {
            if (parameters != null)
            {
                foreach (var p in parameters) c.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
            }
            using (SqliteDataReader r = c.ExecuteReader())
            {
                Result res = new Result();
                if (r.FieldCount == 0)
                {
                    res.Count = r.RecordsAffected;
                    return res;
                }
                res.Columns = Enumerable.Range(0, r.FieldCount).Select(r.GetName).ToArray();
                res.Rows = new List<object[]>();
                while (!schemaOnly && r.Read())
                {
                    object[] row = new object[r.FieldCount];
                    r.GetValues(row);
                    res.Rows.Add(row);
                }
                return res;
            }
        }
    }

    public HashSet<string> ColumnsOf(string dbName, string table)
    {
        Result r = Execute("PRAGMA " + (dbName == null ? "" : Quote(dbName) + ".") + "table_info(" + Quote(table) + ")", null, false);
        return new HashSet<string>(r.Rows.Select(row => row[1].ToString()), StringComparer.OrdinalIgnoreCase);
    }
}

/// <summary>One client's SET options and its T-SQL, turned into SQLite's.</summary>
class Session
{
    readonly Database db;
    bool fmtOnly, noBrowseTable;

    // A string literal (left as it is), or a database name before .dbo. or .[dbo].
    static readonly Regex ThreePart = new Regex(@"'(?:[^']|'')*'|(\[(?:[^\]]|\]\])*\]|[A-Za-z_][\w]*)\s*\.\s*(?:\[dbo\]|dbo)\s*\.", RegexOptions.IgnoreCase);
    // A literal or a name (skipped), a ';', or a SET option, which may follow a statement with no ';'.
    static readonly Regex Statement = new Regex(@"'(?:[^']|'')*'|\[(?:[^\]]|\]\])*\]|;|\bSET\s+\w+\s+(?:ON|OFF)\b", RegexOptions.IgnoreCase);
    static readonly Regex TextType = new Regex(@"\b(?:n?var)?n?char\s*\(\s*\d+\s*\)", RegexOptions.IgnoreCase);
    static readonly Regex SetOption = new Regex(@"^SET\s+(\w+)\s+(ON|OFF)$", RegexOptions.IgnoreCase);
    static readonly Regex CreateDatabase = new Regex(@"^CREATE\s+DATABASE\s+(\[(?:[^\]]|\]\])*\]|\w+)$", RegexOptions.IgnoreCase);
    static readonly Regex FromTable = new Regex(@"^SELECT\b.*?\bFROM\s+((?:\[(?:[^\]]|\]\])*\]|\w+)(?:\s*\.\s*(?:\[(?:[^\]]|\]\])*\]|\w+)){0,2})\s*(?:WHERE\b.*|ORDER\b.*)?$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

    public Session(Database db)
    {
        this.db = db;
    }

    static string Unquote(string name)
    {
        return name.StartsWith("[") ? name.Substring(1, name.Length - 2).Replace("]]", "]") : name;
    }

    static IEnumerable<string> Split(string batch)
    {
        int start = 0;
        foreach (Match m in Statement.Matches(batch))
        {
            if (m.Value == ";")
            {
                yield return batch.Substring(start, m.Index - start);
                start = m.Index + 1;
            }
            else if (m.Value[0] != '\'' && m.Value[0] != '[')
            {
                yield return batch.Substring(start, m.Index - start);
                yield return m.Value;
                start = m.Index + m.Length;
            }
        }
        yield return batch.Substring(start);
    }

    public List<Result> Run(string batch, Dictionary<string, object> parameters)
    {
        List<Result> results = new List<Result>();
        foreach (string text in Split(Regex.Replace(batch, @"^\s*GO\s*$", ";", RegexOptions.Multiline | RegexOptions.IgnoreCase)))
        {
            string sql = Regex.Replace(text, @"^\s*--[^\r\n]*", "", RegexOptions.Multiline).Trim();
            if (sql == "") continue;
            Result result;
            try
            {
                lock (db) result = RunOne(sql, parameters);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Error: " + ex.Message + "\n  in: " + sql);
                result = new Result { Error = ex.Message };
            }
            results.Add(result);
            // The batch stops at its first failing statement, unlike SQL Server, where most
            // statement errors still let the rest of the batch run.
            if (result.Error != null) break;
        }
        return results;
    }

    Result RunOne(string sql, Dictionary<string, object> parameters)
    {
        Match m = SetOption.Match(sql);
        if (m.Success)
        {
            bool on = m.Groups[2].Value.Equals("ON", StringComparison.OrdinalIgnoreCase);
            if (m.Groups[1].Value.Equals("FMTONLY", StringComparison.OrdinalIgnoreCase)) fmtOnly = on;
            if (m.Groups[1].Value.Equals("NO_BROWSETABLE", StringComparison.OrdinalIgnoreCase)) noBrowseTable = on;
            return new Result();
        }
        // Any other SET option is accepted and ignored in this stub, unlike SQL Server, which
        // applies it.
        if (Regex.IsMatch(sql, @"^SET\s", RegexOptions.IgnoreCase)) return new Result();
        m = CreateDatabase.Match(sql);
        if (m.Success)
        {
            db.Create(Unquote(m.Groups[1].Value));
            return new Result();
        }

        List<string> names = new List<string>();
        string lite = ThreePart.Replace(sql, x =>
        {
            if (!x.Groups[1].Success) return x.Value;
            names.Add(Unquote(x.Groups[1].Value));
            return x.Groups[1].Value + ".";
        });
        db.Attach(names);
        if (Regex.IsMatch(lite, @"^CREATE\s+TABLE", RegexOptions.IgnoreCase))
        {
            // Only char, varchar, nchar and nvarchar columns with a numeric length get NOCASE.
            // nvarchar(max), text and similar columns keep SQLite's case-sensitive comparison.
            // NOCASE folds only ASCII letters. SQL Server's default collation ignores case for all
            // text columns and for non-ASCII letters too.
            lite = TextType.Replace(lite, "$0 COLLATE NOCASE");
        }
        bool select = Regex.IsMatch(lite, @"^SELECT\b", RegexOptions.IgnoreCase);
        if (fmtOnly && !select) return new Result();

        Result result = db.Execute(lite, parameters, fmtOnly);
        m = FromTable.Match(lite);
        if (noBrowseTable && result.Columns != null && m.Success)
        {
            string[] parts = Regex.Matches(m.Groups[1].Value, @"\[(?:[^\]]|\]\])*\]|\w+").Select(p => Unquote(p.Value)).ToArray();
            HashSet<string> columns = db.ColumnsOf(parts.Length > 1 ? parts[0] : null, parts[parts.Length - 1]);
            result.Table = parts.Length > 1 ? new[] { parts[0], "dbo", parts[1] } : parts;
            result.FromTable = result.Columns.Select(columns.Contains).ToArray();
        }
        return result;
    }
}

/// <summary>One client: TDS packets in, TDS tokens out.</summary>
class Connection
{
    const int PacketSize = 4096;
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    readonly TcpClient client;
    readonly NetworkStream stream;
    readonly Session session;

    public Connection(TcpClient client, Database db)
    {
        this.client = client;
        stream = client.GetStream();
        session = new Session(db);
    }

    public void Serve()
    {
        try
        {
            while (true)
            {
                byte type;
                byte[] message = ReadMessage(out type);
                if (message == null) break;
                switch (type)
                {
                    case 0x12: Send(PreLogin()); break;
                    case 0x10: Send(Login()); break;
                    case 0x01: Send(Tokens(session.Run(Batch(message), null), false)); break;
                    case 0x03: Send(Rpc(message)); break;
                    case 0x06: Send(Done(0xFD, 0x0020, 0, false)); break;
                    default: Send(Tokens(new List<Result> { new Result { Error = "Unsupported request " + type } }, false)); break;
                }
            }
        }
        catch (IOException) { }
        finally { client.Close(); }
    }

    byte[] ReadMessage(out byte type)
    {
        MemoryStream message = new MemoryStream();
        type = 0;
        while (true)
        {
            byte[] header = ReadExactly(8);
            if (header == null) return null;
            type = header[0];
            int length = (header[2] << 8) | header[3];
            byte[] body = ReadExactly(length - 8);
            if (body == null) return null;
            message.Write(body, 0, body.Length);
            if ((header[1] & 0x01) != 0) return message.ToArray();
        }
    }

    byte[] ReadExactly(int count)
    {
        byte[] buffer = new byte[count];
        int read = 0;
        while (read < count)
        {
            int n = stream.Read(buffer, read, count - read);
            if (n == 0) return null;
            read += n;
        }
        return buffer;
    }

    void Send(byte[] data)
    {
        int offset = 0;
        do
        {
            int chunk = Math.Min(PacketSize - 8, data.Length - offset);
            bool last = offset + chunk == data.Length;
            byte[] packet = new byte[chunk + 8];
            packet[0] = 0x04;
            packet[1] = (byte)(last ? 0x01 : 0x00);
            packet[2] = (byte)((chunk + 8) >> 8);
            packet[3] = (byte)(chunk + 8);
            packet[6] = 1;
            Array.Copy(data, offset, packet, 8, chunk);
            stream.Write(packet, 0, packet.Length);
            offset += chunk;
        } while (offset < data.Length);
    }

    static byte[] PreLogin()
    {
        // Options VERSION, ENCRYPTION (NOT_SUP), INSTOPT, THREADID, MARS, then their data.
        byte[][] values = { new byte[] { 16, 0, 0x10, 0x00, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
        MemoryStream ms = new MemoryStream();
        int offset = values.Length * 5 + 1;
        for (int i = 0; i < values.Length; i++)
        {
            ms.WriteByte((byte)i);
            ms.WriteByte((byte)(offset >> 8));
            ms.WriteByte((byte)offset);
            ms.WriteByte(0);
            ms.WriteByte((byte)values[i].Length);
            offset += values[i].Length;
        }
        ms.WriteByte(0xFF);
        foreach (byte[] v in values) ms.Write(v, 0, v.Length);
        return ms.ToArray();
    }

    static byte[] Login()
    {
        MemoryStream ms = new MemoryStream();
        BinaryWriter w = new BinaryWriter(ms);
        // The session always reports JALVONORMaster as its database and ignores the database named
        // in the login. SQL Server would switch to the requested or default database.
        EnvChange(w, 1, BVarChar("JALVONORMaster"), BVarChar("master"));
        EnvChange(w, 7, new byte[] { 5 }.Concat(Collation).ToArray(), new byte[] { 0 });
        byte[] ack = new byte[] { 1, 0x74, 0x00, 0x00, 0x04 }.Concat(BVarChar("Microsoft SQL Server")).Concat(new byte[] { 16, 0, 0, 0 }).ToArray();
        w.Write((byte)0xAD);
        w.Write((ushort)ack.Length);
        w.Write(ack);
        EnvChange(w, 4, BVarChar(PacketSize.ToString()), BVarChar(PacketSize.ToString()));
        w.Write(Done(0xFD, 0, 0, false));
        return ms.ToArray();
    }

    static void EnvChange(BinaryWriter w, byte type, byte[] newValue, byte[] oldValue)
    {
        w.Write((byte)0xE3);
        w.Write((ushort)(1 + newValue.Length + oldValue.Length));
        w.Write(type);
        w.Write(newValue);
        w.Write(oldValue);
    }

    static byte[] BVarChar(string s)
    {
        return new[] { (byte)s.Length }.Concat(Encoding.Unicode.GetBytes(s)).ToArray();
    }

    static byte[] UsVarChar(string s)
    {
        return BitConverter.GetBytes((ushort)s.Length).Concat(Encoding.Unicode.GetBytes(s)).ToArray();
    }

    static byte[] Done(byte token, ushort status, long count, bool counted)
    {
        MemoryStream ms = new MemoryStream();
        BinaryWriter w = new BinaryWriter(ms);
        w.Write(token);
        w.Write((ushort)(status | (counted ? 0x0010 : 0)));
        w.Write((ushort)0xC1);
        w.Write(counted ? count : 0L);
        return ms.ToArray();
    }

    static string Batch(byte[] message)
    {
        int headers = BitConverter.ToInt32(message, 0);
        return Encoding.Unicode.GetString(message, headers, message.Length - headers);
    }

    byte[] Rpc(byte[] message)
    {
        int pos = BitConverter.ToInt32(message, 0);
        ushort nameLength = BitConverter.ToUInt16(message, pos);
        pos += 2;
        if (nameLength == 0xFFFF) pos += 2; else pos += nameLength * 2;
        pos += 2;
        string statement = null;
        Dictionary<string, object> parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        int index = 0;
        while (pos < message.Length)
        {
            int nameChars = message[pos++];
            string name = Encoding.Unicode.GetString(message, pos, nameChars * 2);
            pos += nameChars * 2 + 1;
            object value = ReadValue(message, ref pos);
            // The procedure the RPC names is ignored. The first parameter is run as the batch, the
            // second is skipped, and the rest become its parameters, as if every call were
            // sp_executesql. SQL Server runs whichever procedure is named.
            if (index == 0) statement = (string)value;
            else if (index > 1) parameters[name] = value;
            index++;
        }
        return Tokens(session.Run(statement, parameters), true);
    }

    static object ReadValue(byte[] m, ref int pos)
    {
        byte type = m[pos++];
        switch (type)
        {
            case 0xE7: case 0xA7: case 0xEF: case 0xAF:
                {
                    ushort max = BitConverter.ToUInt16(m, pos);
                    pos += 7;
                    Encoding enc = type == 0xE7 || type == 0xEF ? Encoding.Unicode : Encoding.Latin1;
                    if (max != 0xFFFF)
                    {
                        ushort len = BitConverter.ToUInt16(m, pos);
                        pos += 2;
                        if (len == 0xFFFF) return null;
                        pos += len;
                        return enc.GetString(m, pos - len, len);
                    }
                    ulong total = BitConverter.ToUInt64(m, pos);
                    pos += 8;
                    if (total == ulong.MaxValue) return null;
                    MemoryStream data = new MemoryStream();
                    while (true)
                    {
                        int chunk = BitConverter.ToInt32(m, pos);
                        pos += 4;
                        if (chunk == 0) break;
                        data.Write(m, pos, chunk);
                        pos += chunk;
                    }
                    return enc.GetString(data.ToArray());
                }
            case 0x26: case 0x68:
                {
                    pos++;
                    int len = m[pos++];
                    long v = 0;
                    for (int i = 0; i < len; i++) v |= (long)m[pos + i] << (8 * i);
                    pos += len;
                    return len == 0 ? null : (object)v;
                }
            default:
                // Only character and integer parameters are read. Any other type throws an
                // IOException, which Serve catches before closing the connection. SQL Server
                // accepts all of its parameter types.
                throw new IOException("Unsupported parameter type " + type);
        }
    }

    static byte[] Tokens(List<Result> results, bool rpc)
    {
        MemoryStream ms = new MemoryStream();
        BinaryWriter w = new BinaryWriter(ms);
        for (int i = 0; i < results.Count; i++)
        {
            Result r = results[i];
            bool more = rpc || i < results.Count - 1;
            if (r.Error != null)
            {
                // Every error goes back with number 50000 and the same fixed state and class
                // bytes, whatever SQLite reported. SQL Server sends each error's own number and
                // severity.
                byte[] msg = BitConverter.GetBytes(50000).Concat(new byte[] { 1, 16 }).Concat(UsVarChar(r.Error))
                    .Concat(BVarChar("localhost")).Concat(BVarChar("")).Concat(BitConverter.GetBytes(1)).ToArray();
                w.Write((byte)0xAA);
                w.Write((ushort)msg.Length);
                w.Write(msg);
                w.Write(Done(rpc ? (byte)0xFF : (byte)0xFD, (ushort)(0x0002 | (more ? 0x0001 : 0)), 0, false));
                continue;
            }
            if (r.Columns != null)
            {
                WriteResultSet(w, r);
                w.Write(Done(rpc ? (byte)0xFF : (byte)0xFD, (ushort)(more ? 0x0001 : 0), r.Rows.Count, true));
            }
            else
            {
                w.Write(Done(rpc ? (byte)0xFF : (byte)0xFD, (ushort)(more ? 0x0001 : 0), r.Count, r.Count >= 0));
            }
        }
        if (rpc)
        {
            w.Write((byte)0x79);
            w.Write(0);
            w.Write(Done(0xFE, (ushort)(results.Any(r => r.Error != null) ? 0x0002 : 0), 0, false));
        }
        else if (results.Count == 0)
        {
            w.Write(Done(0xFD, 0, 0, false));
        }
        return ms.ToArray();
    }

    static void WriteResultSet(BinaryWriter w, Result r)
    {
        w.Write((byte)0x81);
        w.Write((ushort)r.Columns.Length);
        foreach (string c in r.Columns)
        {
            w.Write(0);
            w.Write((ushort)0x0009);
            w.Write((byte)0xE7);
            w.Write((ushort)8000);
            w.Write(Collation);
            w.Write(BVarChar(c));
        }
        if (r.Table != null)
        {
            byte[] tab = new[] { (byte)r.Table.Length }.Concat(r.Table.SelectMany(UsVarChar)).ToArray();
            w.Write((byte)0xA4);
            w.Write((ushort)tab.Length);
            w.Write(tab);
            w.Write((byte)0xA5);
            w.Write((ushort)(r.Columns.Length * 3));
            for (int i = 0; i < r.Columns.Length; i++)
            {
                w.Write((byte)(i + 1));
                w.Write((byte)(r.FromTable[i] ? 1 : 0));
                w.Write((byte)(r.FromTable[i] ? 0 : 0x04));
            }
        }
        foreach (object[] row in r.Rows)
        {
            w.Write((byte)0xD1);
            foreach (object v in row)
            {
                if (v == null || v is DBNull)
                {
                    w.Write((ushort)0xFFFF);
                    continue;
                }
                string s = Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
                // Values longer than 4000 characters are cut to 4000 in this stub, unlike SQL
                // Server, which returns the whole value of a max-length column.
                if (s.Length > 4000) s = s.Substring(0, 4000);
                byte[] b = Encoding.Unicode.GetBytes(s);
                w.Write((ushort)b.Length);
                w.Write(b);
            }
        }
    }
}
