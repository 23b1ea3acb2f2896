// Stand-in for SQL Server, which cannot be had here. Compiled into the program, these classes take
// the place of the framework's System.Data.SqlClient and hand the work to SQLite (Mono.Data.Sqlite).
// Data Source is the folder of the database files and Initial Catalog the database, the file
// <Initial Catalog>.db in it; there are no logins. Each command's T-SQL is turned into SQLite's SQL.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    /// <summary>
    /// Has only a message and an inner exception, whereas the framework's SqlException also carries
    /// Number, Errors and the other server details.
    /// </summary>
    public class SqlException : Exception
    {
        internal SqlException(string message, Exception inner) : base(message, inner) { }
    }

    public class SqlConnection : IDisposable
    {
        internal SqliteConnection Sqlite;

        public SqlConnection() { }

        public SqlConnection(string connectionString) { ConnectionString = connectionString; }

        public string ConnectionString { get; set; }

        public void Open()
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = ConnectionString };
            object folder, database;
            builder.TryGetValue("Data Source", out folder);
            builder.TryGetValue("Initial Catalog", out database);
            string file = Path.Combine(Convert.ToString(folder), Convert.ToString(database) + ".db");
            if (!File.Exists(file))
            {
                throw new SqlException("Cannot open database \"" + database + "\" requested by the login. The login failed.", null);
            }
            Sqlite = new SqliteConnection("Data Source=" + file);
            Sqlite.Open();
        }

        public void Close()
        {
            if (Sqlite != null) Sqlite.Close();
        }

        public void Dispose() { Close(); }
    }

    public class SqlParameterCollection
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        /// <summary>
        /// The framework's AddWithValue returns the SqlParameter it adds, but this one returns
        /// nothing, and a name given again replaces the earlier value.
        /// </summary>
        public void AddWithValue(string parameterName, object value) { Values[parameterName] = value; }
    }

    public class SqlCommand : IDisposable
    {
        public SqlCommand(string cmdText, SqlConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        public SqlConnection Connection { get; set; }
        /// <summary>
        /// Only stored and never passed to SQLite, whereas the framework's SqlCommand defaults it
        /// to 30 seconds and ends a longer command with a SqlException.
        /// </summary>
        public int CommandTimeout { get; set; }
        public SqlParameterCollection Parameters { get; } = new SqlParameterCollection();

        public SqlDataReader ExecuteReader()
        {
            return Run(command => new SqlDataReader(command.ExecuteReader()));
        }

        public int ExecuteNonQuery()
        {
            return Run(command => command.ExecuteNonQuery());
        }

        public void Dispose() { }

        private T Run<T>(Func<SqliteCommand, T> action)
        {
            if (Connection == null || Connection.Sqlite == null) throw new InvalidOperationException("The connection is not open.");
            try
            {
                // Unlike the framework, which sends the command text unchanged, each run rewrites
                // the T-SQL first, and SQLite errors come back as SqlException.
                return action(Prepare(ToSqlite(CommandText)));
            }
            catch (DbException e)
            {
                throw new SqlException(e.Message, e);
            }
        }

        private SqliteCommand Prepare(string sql)
        {
            SqliteCommand command = new SqliteCommand(sql, Connection.Sqlite);
            foreach (KeyValuePair<string, object> parameter in Parameters.Values)
            {
                command.Parameters.AddWithValue(parameter.Key, parameter.Value);
            }
            return command;
        }

        private const string Name = @"(?:\[[^\]]+\]|\w+)";

        /// <summary>Turns T-SQL into SQLite's SQL: ISNULL, + on strings, and PIVOT.</summary>
        private string ToSqlite(string sql)
        {
            sql = Regex.Replace(sql, @"\bISNULL\s*\(", "IFNULL(", RegexOptions.IgnoreCase);
            // A + becomes || only between a quoted literal or @parameter and a following quoted
            // literal, so 'a' + 'b' gives 'a' || 'b', while two columns keep +, which SQLite adds
            // as numbers.
            sql = Regex.Replace(sql, @"('(?:[^']|'')*'|@\w+)\s*\+\s*(?=')", "$1 || ");
            Match pivot;
            while ((pivot = Regex.Match(sql, @"\)\s*(\w+)\s+PIVOT\s*\(", RegexOptions.IgnoreCase)).Success)
            {
                // (source) alias PIVOT (AGG(value) FOR column IN ([a],[b])) alias2
                int sourceStart = MatchingOpen(sql, pivot.Index);
                int bodyStart = pivot.Index + pivot.Length - 1;
                int bodyEnd = MatchingClose(sql, bodyStart);
                Match body = Regex.Match(sql.Substring(bodyStart + 1, bodyEnd - bodyStart - 1),
                    @"^\s*(\w+)\s*\(\s*(" + Name + @")\s*\)\s+FOR\s+(" + Name + @")\s+IN\s*\((.*)\)\s*$",
                    RegexOptions.IgnoreCase | RegexOptions.Singleline);
                Match after = Regex.Match(sql.Substring(bodyEnd + 1), @"^\s*(?:AS\s+)?(\w+)", RegexOptions.IgnoreCase);
                if (!body.Success || !after.Success) throw new SqlException("Incorrect syntax near 'PIVOT'.", null);
                string source = sql.Substring(sourceStart, pivot.Index + 1 - sourceStart) + " " + pivot.Groups[1].Value;
                string value = body.Groups[2].Value, column = body.Groups[3].Value;

                List<string> others = new List<string>();
                // The source's columns other than the value and FOR column are read by this empty
                // query, run while translating, and become the select list and GROUP BY; SUM(Qty)
                // FOR Size IN ([S]) yields SUM(CASE WHEN Size = 'S' THEN Qty END) AS [S].
                using (SqliteDataReader reader = Prepare("SELECT * FROM " + source + " LIMIT 0").ExecuteReader())
                {
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        string name = reader.GetName(i);
                        if (!SameName(name, value) && !SameName(name, column)) others.Add("[" + name + "]");
                    }
                }
                StringBuilder select = new StringBuilder("(SELECT " + string.Join(", ", others));
                foreach (string item in body.Groups[4].Value.Split(','))
                {
                    string label = item.Trim().Trim('[', ']');
                    select.Append(", " + body.Groups[1].Value + "(CASE WHEN " + column + " = '" + label.Replace("'", "''") +
                        "' THEN " + value + " END) AS [" + label + "]");
                }
                select.Append(" FROM " + source + " GROUP BY " + string.Join(", ", others) + ") " + after.Groups[1].Value);
                sql = sql.Substring(0, sourceStart) + select + sql.Substring(bodyEnd + 1 + after.Length);
            }
            return sql;
        }

        private static bool SameName(string name, string reference)
        {
            return string.Equals(name, reference.Trim('[', ']'), StringComparison.OrdinalIgnoreCase);
        }

        private static int MatchingOpen(string sql, int close)
        {
            for (int i = close - 1, depth = 1; i >= 0; i--)
            {
                if (sql[i] == ')') depth++;
                if (sql[i] == '(' && --depth == 0) return i;
            }
            throw new SqlException("Incorrect syntax near 'PIVOT'.", null);
        }

        private static int MatchingClose(string sql, int open)
        {
            for (int i = open + 1, depth = 1; i < sql.Length; i++)
            {
                if (sql[i] == '(') depth++;
                if (sql[i] == ')' && --depth == 0) return i;
            }
            throw new SqlException("Incorrect syntax near 'PIVOT'.", null);
        }
    }

    /// <summary>Reads the rows of a command, as SQLite gives them.</summary>
    public class SqlDataReader : DbDataReader
    {
        private readonly SqliteDataReader reader;

        internal SqlDataReader(SqliteDataReader reader) { this.reader = reader; }

        public override bool HasRows { get { return reader.HasRows; } }
        public override bool Read() { return reader.Read(); }
        public override void Close() { reader.Close(); }
        public override bool IsClosed { get { return reader.IsClosed; } }
        public override bool NextResult() { return reader.NextResult(); }
        public override int FieldCount { get { return reader.FieldCount; } }
        public override string GetName(int ordinal) { return reader.GetName(ordinal); }
        public override int GetOrdinal(string name) { return reader.GetOrdinal(name); }
        public override Type GetFieldType(int ordinal) { return reader.GetFieldType(ordinal); }
        public override string GetDataTypeName(int ordinal) { return reader.GetDataTypeName(ordinal); }
        public override object GetValue(int ordinal) { return reader.GetValue(ordinal); }
        public override int GetValues(object[] values) { return reader.GetValues(values); }
        public override bool IsDBNull(int ordinal) { return reader.IsDBNull(ordinal); }
        public override object this[int ordinal] { get { return reader[ordinal]; } }
        public override object this[string name] { get { return reader[name]; } }
        public override int Depth { get { return 0; } }
        public override int RecordsAffected { get { return reader.RecordsAffected; } }
        public override bool GetBoolean(int ordinal) { return reader.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return reader.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return reader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return reader.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return reader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override DateTime GetDateTime(int ordinal) { return reader.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return reader.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return reader.GetDouble(ordinal); }
        public override float GetFloat(int ordinal) { return reader.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return reader.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return reader.GetInt16(ordinal); }
        public override int GetInt32(int ordinal) { return reader.GetInt32(ordinal); }
        public override long GetInt64(int ordinal) { return reader.GetInt64(ordinal); }
        public override string GetString(int ordinal) { return reader.GetString(ordinal); }
        public override IEnumerator GetEnumerator() { return reader.GetEnumerator(); }

        /// <summary>No key information, as SQL Server gives none unless asked for it.</summary>
        public override DataTable GetSchemaTable() { return null; }
    }
}
