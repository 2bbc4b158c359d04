// Stand-in for SQL Server, for running the data layer here. It speaks the part of TDS that
// System.Data.SqlClient sends (PRELOGIN, LOGIN7, SQL batch, RPC sp_executesql) and hands the
// SQL to an in-memory SQLite database made from src/ListaOsob.sql.
// Usage: dotnet run --project stubs/SqlServer -- PORT
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

// LCID 0x0409, case-insensitive, accent-sensitive: SQL_Latin1_General_CP1_CI_AS
byte[] collation = [0x09, 0x04, 0xD0, 0x00, 0x34];
var db = new SqliteConnection("Data Source=:memory:;Foreign Keys=True");
db.Open();
new SqliteCommand("ATTACH ':memory:' AS dbo", db).ExecuteNonQuery();
var procedures = new Dictionary<string, (string[] Parameters, string Body)>(StringComparer.OrdinalIgnoreCase);
var script = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "ListaOsob.sql")).Replace("(MAX)", "");
foreach (var batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline).Where(b => b.Trim() != ""))
{
    var procedure = Regex.Match(batch, @"^\s*CREATE\s+PROCEDURE\s+(\S+)(.*?)\bAS\b(.*)$", RegexOptions.Singleline | RegexOptions.IgnoreCase);
    if (procedure.Success)
        procedures[Name(procedure.Groups[1].Value)] = (Regex.Matches(procedure.Groups[2].Value, @"@\w+").Select(m => m.Value).ToArray(), procedure.Groups[3].Value);
    else
        new SqliteCommand(batch, db).ExecuteNonQuery();
}

var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
listener.Start();
Console.WriteLine($"listening on 127.0.0.1:{args[0]}");
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(() =>
    {
        using var stream = client.GetStream();
        Serve(stream);
    }) { IsBackground = true }.Start();
}

void Serve(NetworkStream stream)
{
    try
    {
        while (true)
        {
            var (type, data) = Receive(stream);
            var response = new MemoryStream();
            var w = new BinaryWriter(response);
            lock (db)
            {
                if (type == 0x12) // PRELOGIN: VERSION 10.0, ENCRYPTION not supported
                    w.Write(new byte[] { 0, 0, 11, 0, 6, 1, 0, 17, 0, 1, 0xFF, 10, 0, 0, 0, 0, 0, 2 });
                else if (type == 0x10) // LOGIN7: any login is accepted
                    Login(w);
                else if (type == 0x01) // SQL batch: ALL_HEADERS, then the text
                    Batch(w, Encoding.Unicode.GetString(data.AsSpan(BitConverter.ToInt32(data, 0))));
                else if (type == 0x03)
                    Rpc(w, new BinaryReader(new MemoryStream(data)));
            }
            Send(stream, response.ToArray());
        }
    }
    catch (EndOfStreamException) { }
    catch (IOException) { }
}

(byte Type, byte[] Data) Receive(Stream stream)
{
    var message = new MemoryStream();
    var header = new byte[8];
    do
    {
        stream.ReadExactly(header);
        var body = new byte[(header[2] << 8 | header[3]) - 8];
        stream.ReadExactly(body);
        message.Write(body);
    } while ((header[1] & 1) == 0);
    return (header[0], message.ToArray());
}

void Send(Stream stream, byte[] data)
{
    for (int offset = 0, packet = 1; ; packet++)
    {
        var length = Math.Min(4088, data.Length - offset);
        var last = offset + length == data.Length;
        stream.Write(new byte[] { 4, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, (byte)packet, 0 });
        stream.Write(data, offset, length);
        offset += length;
        if (last) return;
    }
}

void Login(BinaryWriter w)
{
    Token(w, 0xE3, t => { t.Write((byte)1); BVarChar(t, "ListaOsob"); BVarChar(t, ""); }); // database
    Token(w, 0xE3, t => { t.Write((byte)7); t.Write((byte)5); t.Write(collation); t.Write((byte)0); });
    Token(w, 0xAD, t =>
    {
        t.Write((byte)1);
        t.Write(new byte[] { 0x74, 0, 0, 4 }); // TDS 7.4
        BVarChar(t, "Microsoft SQL Server");
        t.Write(new byte[] { 10, 0, 0, 0 });
    });
    Done(w, 0xFD, 0, -1);
}

void Batch(BinaryWriter w, string sql)
{
    try
    {
        var count = Execute(w, sql, [], 0xFD);
        Done(w, 0xFD, 0, count);
    }
    catch (Exception e)
    {
        Error(w, e.Message);
        Done(w, 0xFD, 2, -1);
    }
}

// sp_executesql: @stmt, @params, then the statement's own parameters
void Rpc(BinaryWriter w, BinaryReader r)
{
    r.ReadBytes(r.ReadInt32() - 4); // ALL_HEADERS
    var nameLength = r.ReadUInt16();
    r.ReadBytes(nameLength == 0xFFFF ? 2 : nameLength * 2);
    r.ReadUInt16(); // option flags
    var parameters = new List<(string Name, bool Output, bool IsInt, object Value)>();
    while (r.BaseStream.Position < r.BaseStream.Length)
    {
        var name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
        var output = (r.ReadByte() & 1) != 0;
        var isInt = r.ReadByte() == 0x26;
        parameters.Add((name, output, isInt, isInt ? ReadInt(r) : ReadNVarChar(r)));
    }
    var statement = (string)parameters[0].Value;
    var values = parameters.Skip(2).Select(p => (p.Name, p.Value)).ToList();
    var exec = Regex.Match(statement, @"^\s*EXEC(?:UTE)?\s+(?:(@\w+)\s*=\s*)?(\S+)(.*)$", RegexOptions.Singleline | RegexOptions.IgnoreCase);
    int count;
    try
    {
        if (exec.Success)
        {
            if (!procedures.TryGetValue(Name(exec.Groups[2].Value), out var procedure))
                throw new InvalidOperationException($"Could not find stored procedure '{exec.Groups[2].Value}'.");
            // Only arguments written as @parameter = @variable are bound; a procedure parameter
            // given a literal, by position or not at all is null here, whereas SQL Server uses the
            // literal, the position or the parameter's default.
            var arguments = Regex.Matches(exec.Groups[3].Value, @"(@\w+)\s*=\s*(@\w+)")
                .ToDictionary(m => m.Groups[1].Value, m => values.First(v => v.Name == m.Groups[2].Value).Value, StringComparer.OrdinalIgnoreCase);
            count = Execute(w, procedure.Body, procedure.Parameters.Select(p => (p, arguments.GetValueOrDefault(p))).ToList(), 0xFF);
        }
        else
            count = Execute(w, statement, values, 0xFF);
    }
    catch (Exception e)
    {
        Error(w, e.Message);
        Done(w, 0xFE, 2, -1);
        return;
    }
    w.Write((byte)0x79); // RETURNSTATUS
    // The return status is always 0; SQL Server sends the value the procedure returned.
    w.Write(0);
    for (var i = 0; i < parameters.Count; i++)
    {
        var p = parameters[i];
        if (!p.Output) continue;
        w.Write((byte)0xAC); // RETURNVALUE
        w.Write((ushort)i);
        BVarChar(w, p.Name);
        w.Write((byte)1);
        TypeInfo(w, p.IsInt);
        // An output parameter goes back with the value it came in with, and the EXEC's return
        // variable with 0; SQL Server sends what the procedure set.
        Value(w, p.IsInt, p.Name == exec.Groups[1].Value ? 0 : p.Value);
    }
    Done(w, 0xFE, 0, count);
}

// Runs the SQL with its parameters bound; each result set goes back as COLMETADATA, ROWs and a DONE.
int Execute(BinaryWriter w, string sql, List<(string Name, object Value)> parameters, byte done)
{
    // The SQL runs on SQLite as sent, so syntax SQLite lacks fails here though SQL Server would
    // run it.
    using var command = new SqliteCommand(sql, db);
    foreach (var (name, value) in parameters)
        command.Parameters.AddWithValue(name, value ?? DBNull.Value);
    using var reader = command.ExecuteReader();
    do
    {
        if (reader.FieldCount == 0) continue;
        // Columns go out only as INT or NVARCHAR(MAX), chosen by SQLite's type name; SQL Server
        // sends each column's declared type.
        var isInt = Enumerable.Range(0, reader.FieldCount).Select(i => reader.GetDataTypeName(i).Contains("INT", StringComparison.OrdinalIgnoreCase)).ToArray();
        w.Write((byte)0x81);
        w.Write((ushort)reader.FieldCount);
        for (var i = 0; i < reader.FieldCount; i++)
        {
            TypeInfo(w, isInt[i]);
            BVarChar(w, reader.GetName(i));
        }
        var rows = 0;
        for (; reader.Read(); rows++)
        {
            w.Write((byte)0xD1);
            for (var i = 0; i < reader.FieldCount; i++)
                Value(w, isInt[i], reader.GetValue(i));
        }
        Done(w, done, 1, rows);
    } while (reader.NextResult());
    return reader.RecordsAffected;
}

object ReadInt(BinaryReader r)
{
    r.ReadByte(); // maximum length
    return r.ReadByte() switch { 0 => null, 1 => r.ReadByte(), 2 => r.ReadInt16(), 4 => r.ReadInt32(), _ => r.ReadInt64() };
}

object ReadNVarChar(BinaryReader r)
{
    var maximumLength = r.ReadUInt16();
    r.ReadBytes(5); // collation
    if (maximumLength != 0xFFFF)
    {
        var length = r.ReadUInt16();
        return length == 0xFFFF ? null : Encoding.Unicode.GetString(r.ReadBytes(length));
    }
    if (r.ReadUInt64() == ulong.MaxValue) return null;
    var text = new MemoryStream();
    for (int chunk; (chunk = r.ReadInt32()) != 0; ) text.Write(r.ReadBytes(chunk));
    return Encoding.Unicode.GetString(text.ToArray());
}

// User type, flags (nullable) and type: INT goes as INTN(4), anything else as NVARCHAR(MAX)
void TypeInfo(BinaryWriter w, bool isInt)
{
    w.Write(0);
    w.Write((ushort)1);
    if (isInt)
    {
        w.Write((byte)0x26);
        w.Write((byte)4);
        return;
    }
    w.Write((byte)0xE7);
    w.Write((ushort)0xFFFF);
    w.Write(collation);
}

void Value(BinaryWriter w, bool isInt, object value)
{
    if (isInt)
    {
        if (value is null or DBNull) { w.Write((byte)0); return; }
        w.Write((byte)4);
        w.Write(Convert.ToInt32(value));
        return;
    }
    if (value is null or DBNull) { w.Write(ulong.MaxValue); return; }
    var bytes = Encoding.Unicode.GetBytes(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
    w.Write((ulong)bytes.Length);
    if (bytes.Length > 0) { w.Write(bytes.Length); w.Write(bytes); }
    w.Write(0);
}

void Error(BinaryWriter w, string message) => Token(w, 0xAA, t =>
{
    // Every error goes out as number 50000, state 1, class 16; SQL Server gives each error its own
    // number and severity.
    t.Write(50000);
    t.Write((byte)1); // state
    t.Write((byte)16); // class
    t.Write((ushort)message.Length);
    t.Write(Encoding.Unicode.GetBytes(message));
    BVarChar(t, "SqlServer stand-in");
    BVarChar(t, "");
    t.Write(1); // line
});

// A count below 0 is no count; any other goes with the DONE_COUNT flag
void Done(BinaryWriter w, byte token, int status, long count)
{
    w.Write(token);
    w.Write((ushort)(count < 0 ? status : status | 0x10));
    w.Write((ushort)0);
    w.Write(Math.Max(count, 0));
}

void Token(BinaryWriter w, byte token, Action<BinaryWriter> body)
{
    var content = new MemoryStream();
    body(new BinaryWriter(content));
    w.Write(token);
    w.Write((ushort)content.Length);
    w.Write(content.ToArray());
}

static void BVarChar(BinaryWriter w, string text)
{
    w.Write((byte)text.Length);
    w.Write(Encoding.Unicode.GetBytes(text));
}

static string Name(string name) => name.Replace("[", "").Replace("]", "").Split('.').Last();
