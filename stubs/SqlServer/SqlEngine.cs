// Stand-in for SQL Server: runs each T-SQL statement of a batch on SQLite, rewriting the T-SQL spellings
// the project uses, and describes the results with SQL Server types.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    internal sealed class SqlEngine : IDisposable
    {
        private const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;
        private static readonly Regex SetOption = new Regex(@"^SET\s+(\w+)\s+(ON|OFF)$", I);
        /// <summary>
        /// SET TRANSACTION ISOLATION LEVEL, DATEFORMAT, LANGUAGE and the other options listed here,
        /// and USE, are accepted and do nothing in this stub, unlike SQL Server, which changes the
        /// session's setting or database.
        /// </summary>
        private static readonly Regex IgnoredStatement = new Regex(@"^(SET\s+(TRANSACTION|DATEFORMAT|DATEFIRST|LANGUAGE|TEXTSIZE|LOCK_TIMEOUT|DEADLOCK_PRIORITY)\b|USE\s)", I);
        private static readonly Regex SpDatabases = new Regex(@"^(EXEC(UTE)?\s+)?(\[?(master|dbo)\]?\.)*\[?sp_databases\]?$", I);
        private static readonly Regex StatementStart = new Regex(@"\b(BEGIN|SELECT|UPDATE|INSERT|DELETE|DROP|CREATE|ALTER|EXEC|EXECUTE|SET|PRINT|RETURN|DECLARE)\b", I);
        private static readonly Regex SplitBeforeSet = new Regex(@"\s(?=SET\s+\w+\s+(ON|OFF)\b)", I);
        private static readonly Regex StoredDateTime = new Regex(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3}$");
        private static readonly Regex AlterColumn = new Regex(@"^ALTER\s+TABLE\s+\[?(\w+)\]?\s+ALTER\s+COLUMN\s+\[?(\w+)\]?\s+(.+?)\s*$", I);
        private static long _transactionCounter;

        private readonly string _dbFile;
        private SqliteConnection _connection;
        private bool _formatOnly, _browse, _noCount;
        private byte[] _transaction;

        public string DatabaseName { get; private set; }

        public SqlEngine(string dbFile) { _dbFile = dbFile; }

        public static void CreateDatabase(string dbFile, string script)
        {
            using (var c = new SqliteConnection("Data Source=" + dbFile))
            {
                c.Open();
                using (var cmd = c.CreateCommand())
                {
                    cmd.CommandText = "PRAGMA journal_mode=WAL;\n" + GuidColumnsWithoutCase(script);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public void Open(string database)
        {
            DatabaseName = string.IsNullOrEmpty(database) ? Path.GetFileNameWithoutExtension(_dbFile) : database;
            _connection = new SqliteConnection("Data Source=" + _dbFile + ";Mode=ReadWrite");
            _connection.Open();
            // GETDATE, GETUTCDATE and NEWID return text here, not SQL Server's datetime and
            // uniqueidentifier values. DB_NAME takes no argument and always gives this
            // connection's database.
            _connection.CreateFunction("GETDATE", () => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture));
            _connection.CreateFunction("GETUTCDATE", () => DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture));
            _connection.CreateFunction("NEWID", () => Guid.NewGuid().ToString().ToUpperInvariant());
            _connection.CreateFunction("DB_NAME", () => DatabaseName);
        }

        /// <summary>Connection reset by the client's pool: drop the open transaction and the SET options.</summary>
        public void Reset(bool keepTransaction)
        {
            if (!keepTransaction && _transaction != null) End(false);
            _formatOnly = _browse = _noCount = false;
        }

        public byte[] Begin()
        {
            // BEGIN IMMEDIATE takes the write lock on the whole database file at once, where SQL
            // Server locks only the rows and pages the statements touch.
            NonQuery("BEGIN IMMEDIATE");
            _transaction = BitConverter.GetBytes(System.Threading.Interlocked.Increment(ref _transactionCounter));
            return _transaction;
        }

        public byte[] End(bool commit)
        {
            byte[] old = _transaction ?? new byte[8];
            _transaction = null;
            if (SQLitePCL.raw.sqlite3_get_autocommit(_connection.Handle) != 0)
            {
                if (commit) throw new InvalidOperationException("The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                // A rollback with no open transaction returns without error here, while SQL Server
                // raises error 3903.
                return old;
            }
            NonQuery(commit ? "COMMIT" : "ROLLBACK");
            return old;
        }

        public void Dispose() => _connection?.Dispose();

        private void NonQuery(string sql)
        {
            using (var cmd = _connection.CreateCommand())
            {
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Only these SQLite messages get a SQL Server number, and all others get 50000. A UNIQUE
        /// violation is always 2627, where SQL Server gives 2601 for a unique index that is not a
        /// constraint.
        /// </summary>
        public static int ErrorNumber(string message) =>
            message.Contains("no such table") ? 208 : message.Contains("no such column") ? 207 :
            message.Contains("UNIQUE constraint") ? 2627 : message.Contains("NOT NULL constraint") ? 515 :
            message.Contains("syntax error") ? 102 : 50000;

        /// <summary>Runs the statements of a batch in order; the first error ends the batch.</summary>
        public void ExecuteBatch(string text, List<KeyValuePair<string, object>> parameters, TokenWriter w, bool inProcedure)
        {
            // SET options made inside sp_executesql end with it, as in SQL Server.
            bool formatOnly = _formatOnly, browse = _browse, noCount = _noCount;
            try
            {
                ExecuteStatements(text, parameters, w, inProcedure);
            }
            finally
            {
                if (inProcedure) (_formatOnly, _browse, _noCount) = (formatOnly, browse, noCount);
            }
        }

        private void ExecuteStatements(string text, List<KeyValuePair<string, object>> parameters, TokenWriter w, bool inProcedure)
        {
            foreach (string statement in Split(text))
            {
                if (TdsSession.Trace) Console.Error.WriteLine("  statement: " + statement);
                long mark = w.Mark();
                try
                {
                    Execute(statement, parameters, w, inProcedure);
                }
                catch (Exception e)
                {
                    if (TdsSession.Trace) Console.Error.WriteLine(e);
                    w.Rewind(mark);
                    // Any error ends the batch here. In SQL Server many errors, such as a
                    // constraint violation, end only their statement, and the batch goes on.
                    w.Error(ErrorNumber(e.Message), e.Message);
                    return;
                }
            }
        }

        private void Execute(string statement, List<KeyValuePair<string, object>> parameters, TokenWriter w, bool inProcedure)
        {
            Match m = SetOption.Match(statement);
            if (m.Success)
            {
                bool on = m.Groups[2].Value.Equals("ON", StringComparison.OrdinalIgnoreCase);
                // Only FMTONLY, NO_BROWSETABLE and NOCOUNT take effect. Any other SET option, such
                // as XACT_ABORT or ANSI_NULLS, is ignored, where SQL Server applies it.
                switch (m.Groups[1].Value.ToUpperInvariant())
                {
                    case "FMTONLY": _formatOnly = on; break;
                    case "NO_BROWSETABLE": _browse = on; break;
                    case "NOCOUNT": _noCount = on; break;
                }
                return;
            }
            if (IgnoredStatement.IsMatch(statement)) return;
            if (SpDatabases.IsMatch(statement))
            {
                var columns = new List<Column>
                {
                    new Column { Name = "DATABASE_NAME", Kind = ColumnKind.NVarChar, Size = 128 },
                    new Column { Name = "DATABASE_SIZE", Kind = ColumnKind.Int, Size = 4 },
                    new Column { Name = "REMARKS", Kind = ColumnKind.NVarChar, Size = 254 },
                };
                w.ColumnMetadata(columns, false);
                // Only this one database is listed, unlike SQL Server's sp_databases, which lists
                // every database on the server.
                w.Row(columns, new object[] { DatabaseName, new FileInfo(_dbFile).Length / 1024, null });
                w.Done(inProcedure ? TokenWriter.DoneInProcToken : TokenWriter.DoneToken, TokenWriter.DoneMore | TokenWriter.DoneCount, 0xC1, 1);
                return;
            }
            if (Regex.IsMatch(statement, @"^IF\b", I))
            {
                ExecuteIf(statement, parameters, w, inProcedure);
                return;
            }

            string sql = Rewrite(statement);
            if (_formatOnly && !Regex.IsMatch(sql, @"^(SELECT|WITH)\b", I)) return;
            Match alter = AlterColumn.Match(sql);
            if (alter.Success)
            {
                ChangeColumnType(alter.Groups[1].Value, alter.Groups[2].Value, alter.Groups[3].Value);
                w.Done(inProcedure ? TokenWriter.DoneInProcToken : TokenWriter.DoneToken, TokenWriter.DoneMore, 0, 0);
                return;
            }
            using (var cmd = Command(sql, parameters))
            using (var reader = cmd.ExecuteReader())
            {
                byte done = inProcedure ? TokenWriter.DoneInProcToken : TokenWriter.DoneToken;
                if (reader.FieldCount == 0)
                {
                    int affected = reader.RecordsAffected;
                    ushort command = (ushort)(Regex.IsMatch(sql, @"^INSERT\b", I) ? 0xC3 : Regex.IsMatch(sql, @"^DELETE\b", I) ? 0xC4 : Regex.IsMatch(sql, @"^UPDATE\b", I) ? 0xC5 : 0);
                    w.Done(done, (ushort)(TokenWriter.DoneMore | (command != 0 && !_noCount ? TokenWriter.DoneCount : 0)), command, Math.Max(affected, 0));
                    return;
                }
                DataTable schema = reader.GetSchemaTable();
                var rows = new List<object[]>();
                while (!_formatOnly && reader.Read())
                {
                    var values = new object[reader.FieldCount];
                    reader.GetValues(values);
                    rows.Add(values);
                }
                bool identityQuery = sql.Contains("last_insert_rowid()") || sql.Contains("sqlite_sequence");
                var columns = Enumerable.Range(0, reader.FieldCount).Select(i => Describe(reader, schema.Rows[i], i, rows, identityQuery)).ToList();
                w.ColumnMetadata(columns, _browse);
                foreach (var row in rows) w.Row(columns, row);
                w.Done(done, (ushort)(TokenWriter.DoneMore | (_noCount ? 0 : TokenWriter.DoneCount)), 0xC1, rows.Count);
            }
        }

        /// <summary>
        /// ALTER TABLE t ALTER COLUMN c type: SQLite has no ALTER COLUMN, so the table is made again with the column's new
        /// declared type and its rows copied into it (their values take the new type's affinity); its indexes, triggers
        /// and identity counter are kept. Views naming the table stay as they are (the rename does not touch them).
        /// </summary>
        private void ChangeColumnType(string table, string column, string type)
        {
            string create;
            using (var cmd = Command("SELECT name, sql FROM sqlite_master WHERE type = 'table' AND name = @t COLLATE NOCASE", null))
            {
                cmd.Parameters.AddWithValue("@t", table);
                using (var reader = cmd.ExecuteReader())
                {
                    if (!reader.Read()) throw new InvalidOperationException($"Cannot find the object \"{table}\" because it does not exist or you do not have permissions.");
                    table = reader.GetString(0);
                    create = reader.GetString(1);
                }
            }
            // the column definitions: the parts between the outer parentheses, split at the commas outside inner ones
            string masked = Mask(create, false);
            int open = masked.IndexOf('('), depth = 0, start = open + 1;
            var parts = new List<string>();
            for (int i = open; i < masked.Length; i++)
            {
                if (masked[i] == '(') depth++;
                else if (masked[i] == ')' && --depth == 0 || masked[i] == ',' && depth == 1)
                {
                    parts.Add(create.Substring(start, i - start));
                    start = i + 1;
                    if (depth == 0) break;
                }
            }
            int index = parts.FindIndex(p => Regex.IsMatch(p, @"^\s*[\[""`]?" + Regex.Escape(column) + @"[\]""`]?(\s|$)", I));
            if (index < 0) throw new InvalidOperationException($"Invalid column name '{column}'.");
            // name, type (up to the first constraint), constraints
            parts[index] = Regex.Replace(parts[index], @"^(\s*\S+)(.*?)(?=\s+(CONSTRAINT|PRIMARY|NOT|NULL|UNIQUE|CHECK|DEFAULT|COLLATE|REFERENCES|GENERATED|AS)\b|\s*$)",
                m => m.Groups[1].Value + " " + type, I);
            string temporary = "standin_altered_" + table;
            var keep = new List<string>();
            using (var cmd = Command("SELECT sql FROM sqlite_master WHERE type IN ('index', 'trigger') AND tbl_name = @t AND sql IS NOT NULL", null))
            {
                cmd.Parameters.AddWithValue("@t", table);
                using (var reader = cmd.ExecuteReader()) while (reader.Read()) keep.Add(reader.GetString(0));
            }
            object counter = null;
            if (Regex.IsMatch(masked, @"\bAUTOINCREMENT\b", I))
                using (var cmd = Command("SELECT seq FROM sqlite_sequence WHERE name = @t", null))
                {
                    cmd.Parameters.AddWithValue("@t", table);
                    counter = cmd.ExecuteScalar();
                }
            NonQuery("SAVEPOINT standin_alter_column");
            try
            {
                NonQuery("CREATE TABLE [" + temporary + "] (" + string.Join(",", parts) + ")");
                NonQuery("INSERT INTO [" + temporary + "] SELECT * FROM [" + table + "]");
                NonQuery("DROP TABLE [" + table + "]");
                NonQuery("PRAGMA legacy_alter_table = ON");
                NonQuery("ALTER TABLE [" + temporary + "] RENAME TO [" + table + "]");
                NonQuery("PRAGMA legacy_alter_table = OFF");
                foreach (string sql in keep) NonQuery(sql);
                if (counter != null)
                    using (var cmd = Command("UPDATE sqlite_sequence SET seq = @s WHERE name = @t", null))
                    {
                        cmd.Parameters.AddWithValue("@s", counter);
                        cmd.Parameters.AddWithValue("@t", table);
                        cmd.ExecuteNonQuery();
                    }
                NonQuery("RELEASE standin_alter_column");
            }
            catch
            {
                NonQuery("PRAGMA legacy_alter_table = OFF");
                NonQuery("ROLLBACK TO standin_alter_column");
                NonQuery("RELEASE standin_alter_column");
                throw;
            }
        }

        private SqliteCommand Command(string sql, List<KeyValuePair<string, object>> parameters)
        {
            var cmd = _connection.CreateCommand();
            cmd.CommandText = sql;
            foreach (var p in parameters ?? new List<KeyValuePair<string, object>>())
            {
                string name = p.Key.StartsWith("@") ? p.Key : "@" + p.Key;
                Match used = Regex.Match(sql, Regex.Escape(name) + @"(?!\w)", I);
                if (used.Success && !cmd.Parameters.Contains(used.Value)) cmd.Parameters.AddWithValue(used.Value, ToSqlite(p.Value));
            }
            return cmd;
        }

        private static object ToSqlite(object v)
        {
            switch (v)
            {
                case null: return DBNull.Value;
                case DateTime t: return t.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
                case Guid g: return g.ToString().ToUpperInvariant();
                // A decimal is sent as a double, so digits beyond double precision (about 15 to
                // 17) are lost, unlike SQL Server's exact decimal.
                case decimal d: return (double)d;
                case bool b: return b ? 1 : 0;
                case TimeSpan s: return s.ToString();
                default: return v;
            }
        }

        /// <summary>IF condition statement [ELSE statement]: SQLite evaluates the condition (EXISTS, NOT, AND ...).</summary>
        private void ExecuteIf(string statement, List<KeyValuePair<string, object>> parameters, TokenWriter w, bool inProcedure)
        {
            Match start = StatementStart.Match(Mask(statement, true), 2);
            if (!start.Success) throw new InvalidOperationException("Incorrect syntax near 'IF'.");
            string rest = statement.Substring(start.Index);
            bool condition;
            using (var cmd = Command("SELECT CASE WHEN " + Rewrite(statement.Substring(2, start.Index - 2)) + " THEN 1 ELSE 0 END", parameters))
            {
                condition = Convert.ToInt64(cmd.ExecuteScalar(), CultureInfo.InvariantCulture) != 0;
            }
            Match elseMatch = Regex.Match(Mask(rest, true), @"\bELSE\b", I);
            string branch = condition ? (elseMatch.Success ? rest.Substring(0, elseMatch.Index) : rest) : (elseMatch.Success ? rest.Substring(elseMatch.Index + 4) : "");
            branch = Regex.Replace(branch.Trim(), @"^BEGIN\b([\s\S]*)\bEND$", "$1", I);
            foreach (string s in Split(branch)) Execute(s, parameters, w, inProcedure);
        }

        private Column Describe(SqliteDataReader reader, DataRow schema, int ordinal, List<object[]> rows, bool identityQuery)
        {
            var c = new Column
            {
                Name = reader.GetName(ordinal),
                BaseTable = schema["BaseTableName"] as string,
                BaseColumn = schema["BaseColumnName"] as string,
                Key = schema["IsKey"] is bool key && key,
                Identity = schema["IsAutoIncrement"] is bool auto && auto,
                Nullable = !(schema["AllowDBNull"] is bool allow) || allow,
            };
            c.Nullable &= !c.Key; // a primary key column is NOT NULL in SQL Server
            c.Expression = string.IsNullOrEmpty(c.BaseColumn) || c.BaseTable == null || c.BaseTable.StartsWith("sqlite_");
            if (c.Expression)
            {
                c.BaseTable = c.BaseColumn = null;
                Infer(c, rows.Select(r => r[ordinal]).Where(v => !(v is DBNull)).ToList(), identityQuery);
                return c;
            }

            string type = DeclaredType(c.BaseTable, c.BaseColumn) ?? reader.GetDataTypeName(ordinal).ToUpperInvariant();
            Match size = Regex.Match(type, @"\(\s*(\d+)\s*(?:,\s*(\d+)\s*)?\)");
            int n = size.Success ? int.Parse(size.Groups[1].Value, CultureInfo.InvariantCulture) : -1;
            // DATE, DATETIME2, DATETIMEOFFSET and SMALLDATETIME columns are all described as
            // datetime, where SQL Server reports each as its own type.
            if (type.StartsWith("DATE") || type.StartsWith("SMALLDATE")) c.Kind = ColumnKind.DateTime;
            else if (type.StartsWith("BIGINT")) { c.Kind = ColumnKind.Int; c.Size = 8; }
            else if (type.StartsWith("SMALLINT")) { c.Kind = ColumnKind.Int; c.Size = 2; }
            else if (type.StartsWith("TINYINT")) { c.Kind = ColumnKind.Int; c.Size = 1; }
            else if (type.StartsWith("INT")) { c.Kind = ColumnKind.Int; c.Size = 4; }
            else if (type.StartsWith("BIT")) c.Kind = ColumnKind.Bit;
            else if (type.StartsWith("FLOAT") || type.StartsWith("REAL") || type.StartsWith("DOUBLE")) c.Kind = ColumnKind.Float;
            else if (type.StartsWith("DECIMAL") || type.StartsWith("NUMERIC"))
            {
                c.Kind = ColumnKind.Decimal;
                c.Precision = (byte)(n > 0 ? n : 18);
                c.Scale = (byte)(size.Groups[2].Success ? int.Parse(size.Groups[2].Value, CultureInfo.InvariantCulture) : 0);
            }
            else if (type.StartsWith("MONEY")) { c.Kind = ColumnKind.Decimal; c.Precision = 19; c.Scale = 4; }
            else if (type.StartsWith("UNIQUEIDENTIFIER")) c.Kind = ColumnKind.Guid;
            else if (type.Contains("BINARY") || type.StartsWith("IMAGE") || type.StartsWith("BLOB")) { c.Kind = ColumnKind.VarBinary; c.Size = n > 0 && n <= 8000 ? n : -1; }
            else { c.Kind = ColumnKind.NVarChar; c.Size = n > 0 && n <= 4000 ? n : -1; }
            return c;
        }

        /// <summary>The column type as declared, with its length (the reader drops it).</summary>
        private string DeclaredType(string table, string column)
        {
            using (var cmd = _connection.CreateCommand())
            {
                cmd.CommandText = "SELECT type FROM pragma_table_info(@t) WHERE name = @c";
                cmd.Parameters.AddWithValue("@t", table);
                cmd.Parameters.AddWithValue("@c", column);
                return (cmd.ExecuteScalar() as string)?.ToUpperInvariant();
            }
        }

        /// <summary>An expression column takes its type from its values, as SQL Server would type it:
        /// COUNT(*) is int; SCOPE_IDENTITY() and IDENT_CURRENT() are numeric(38,0).</summary>
        private static void Infer(Column c, List<object> values, bool identityQuery)
        {
            // Any all-integer expression column counts as numeric(38,0) once the query text uses
            // last_insert_rowid() or sqlite_sequence. In SQL Server only the identity expression
            // itself has that type.
            if (values.All(v => v is long) && values.Count > 0 && identityQuery) { c.Kind = ColumnKind.Decimal; c.Precision = 38; return; }
            if (values.Count == 0 && identityQuery) { c.Kind = ColumnKind.Decimal; c.Precision = 38; return; }
            // An expression column gets int or bigint from the values actually returned, and,
            // outside identity queries, nvarchar when no rows come back. SQL Server types it from
            // the expression itself.
            if (values.Count > 0 && values.All(v => v is long))
            {
                c.Kind = ColumnKind.Int;
                c.Size = values.All(v => (long)v >= int.MinValue && (long)v <= int.MaxValue) ? 4 : 8;
            }
            else if (values.Count > 0 && values.All(v => v is long || v is double)) c.Kind = ColumnKind.Float;
            else if (values.Count > 0 && values.All(v => v is byte[])) c.Kind = ColumnKind.VarBinary;
            else if (values.Count > 0 && values.All(v => v is string s && StoredDateTime.IsMatch(s))) c.Kind = ColumnKind.DateTime;
            else c.Kind = ColumnKind.NVarChar;
        }

        /// <summary>T-SQL spellings rewritten to SQLite; string literals stay untouched.</summary>
        private static string Rewrite(string statement)
        {
            var literals = new List<string>();
            var t = new StringBuilder();
            for (int i = 0; i < statement.Length; i++)
            {
                char ch = statement[i];
                if (ch == '\'')
                {
                    int end = i + 1;
                    while (end < statement.Length && (statement[end] != '\'' || end + 1 < statement.Length && statement[end + 1] == '\''))
                        end += statement[end] == '\'' ? 2 : 1;
                    // N'..' is a Unicode literal in T-SQL; SQLite literals are Unicode already.
                    if (t.Length > 0 && (t[t.Length - 1] == 'N' || t[t.Length - 1] == 'n') && (t.Length == 1 || !char.IsLetterOrDigit(t[t.Length - 2]) && t[t.Length - 2] != '_'))
                        t.Length--;
                    literals.Add(statement.Substring(i, Math.Min(end, statement.Length - 1) - i + 1));
                    t.Append('\u0001').Append(literals.Count - 1).Append('\u0002');
                    i = end;
                }
                else t.Append(ch);
            }

            string s = t.ToString();
            s = Regex.Replace(s, @"(\[dbo\]|\bdbo)\s*\.\s*", "", I);
            s = Regex.Replace(s, @"\[?\bINFORMATION_SCHEMA\]?\.\[?(\w+)\]?", "INFORMATION_SCHEMA_$1", I);
            s = Regex.Replace(s, @"\bISNULL\s*\(", "IFNULL(", I);
            // SQLite's length counts trailing spaces, while SQL Server's LEN leaves them out:
            // LEN('ab  ') is 2 there and 4 here.
            s = Regex.Replace(s, @"\bLEN\s*\(", "LENGTH(", I);
            // @@IDENTITY is treated as SCOPE_IDENTITY(). SQLite restores last_insert_rowid() after
            // a trigger, so an identity made by a trigger is never returned, unlike SQL Server's
            // @@IDENTITY.
            s = Regex.Replace(s, @"\bSCOPE_IDENTITY\s*\(\s*\)|@@IDENTITY\b", "last_insert_rowid()", I);
            s = Regex.Replace(s, @"\bIDENT_CURRENT\s*\(([^()]*)\)", "(SELECT seq FROM sqlite_sequence WHERE upper(name) = upper($1))", I);
            // NOLOCK hints are dropped, so reads see only committed data, unlike SQL Server's
            // dirty reads.
            s = Regex.Replace(s, @"\bWITH\s*\(\s*NOLOCK\s*\)", "", I);
            // a column type of length (max) is declared without a length (SQLite takes only numbers there)
            if (Regex.IsMatch(s, @"^\s*(CREATE|ALTER)\s+TABLE\b", I)) s = Regex.Replace(GuidColumnsWithoutCase(s), @"\(\s*max\s*\)", "", I);
            Match top = Regex.Match(s, @"^(\s*SELECT\s+(?:DISTINCT\s+)?)TOP\s*\(?\s*(\d+|@\w+)\s*\)?\s", I);
            // TOP becomes a trailing LIMIT. TOP ... PERCENT and WITH TIES are not supported,
            // unlike SQL Server.
            if (top.Success) s = top.Groups[1].Value + s.Substring(top.Length) + " LIMIT " + top.Groups[2].Value;
            return Regex.Replace(s, "\u0001(\\d+)\u0002", x => literals[int.Parse(x.Groups[1].Value, CultureInfo.InvariantCulture)]);
        }

        /// <summary>SQL Server compares uniqueidentifier values, whatever the case of their text; SQLite keeps them as text, so a
        /// UNIQUEIDENTIFIER column made here compares without case (a GUID written in lower case, e.g. by hand, is found).</summary>
        private static string GuidColumnsWithoutCase(string sql) => Regex.Replace(sql, @"\bUNIQUEIDENTIFIER\b(?!\s+COLLATE\b)", "UNIQUEIDENTIFIER COLLATE NOCASE", I);

        /// <summary>Copy of the text with literals, quoted names and comments (and, if asked, everything
        /// inside parentheses) blanked out, so that keywords and separators can be found by position.</summary>
        private static string Mask(string s, bool parentheses)
        {
            var b = new StringBuilder(s);
            int depth = 0;
            for (int i = 0; i < s.Length; i++)
            {
                char ch = s[i];
                char close = ch == '\'' ? '\'' : ch == '"' ? '"' : ch == '[' ? ']' : '\0';
                if (close != '\0')
                {
                    int end = s.IndexOf(close, i + 1);
                    if (end < 0) end = s.Length - 1;
                    for (int k = i + 1; k < end; k++) b[k] = '_';
                    if (depth > 0) { b[i] = '_'; b[end] = '_'; }
                    i = end;
                }
                else if (ch == '-' && i + 1 < s.Length && s[i + 1] == '-' || ch == '/' && i + 1 < s.Length && s[i + 1] == '*')
                {
                    int end = ch == '-' ? s.IndexOf('\n', i) : s.IndexOf("*/", i + 2, StringComparison.Ordinal) + 1;
                    if (end <= 0) end = s.Length - 1;
                    for (int k = i; k <= end; k++) b[k] = ' ';
                    i = end;
                }
                else if (parentheses && ch == '(') { if (depth++ > 0) b[i] = '_'; }
                else if (parentheses && ch == ')') { if (--depth > 0) b[i] = '_'; }
                else if (parentheses && depth > 0) b[i] = '_';
            }
            return b.ToString();
        }

        /// <summary>Statements of a batch: split at semicolons and before SET option statements (T-SQL
        /// needs no semicolons); comments dropped.</summary>
        private static IEnumerable<string> Split(string text)
        {
            string masked = Mask(text, false);
            var cuts = new List<int>();
            for (int i = 0; i < masked.Length; i++) if (masked[i] == ';') cuts.Add(i);
            foreach (Match m in SplitBeforeSet.Matches(masked)) cuts.Add(m.Index);
            cuts.Sort();
            int start = 0;
            foreach (int cut in cuts.Concat(new[] { text.Length }))
            {
                var part = new StringBuilder();
                for (int k = start; k < cut; k++) part.Append(masked[k] == ' ' && text[k] != ' ' && !char.IsWhiteSpace(text[k]) ? ' ' : text[k]);
                start = cut + 1;
                string statement = part.ToString().Trim();
                if (statement.Length > 0) yield return statement;
            }
        }
    }
}
