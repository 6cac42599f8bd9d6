// Stand-in for System.Data.OleDb + the Jet engine (Microsoft.Jet.OLEDB.4.0), which do not run here: Mono's
// System.Data.OleDb throws NotImplementedException and Jet is Windows-only. The types below take their
// place in the program (compiled in, so the compiler prefers them) with the members the code calls, and
// hand the work to SQLite through Mono.Data.Sqlite: the "Data Source" of the connection string is a
// SQLite file. Jet SQL is rewritten by JetSql; parameters bind by position, as in OleDb. Readers are
// read through at once and hold no lock; date columns (declared DATETIME) come back as DateTime.
// Each file's date columns are looked up once per table (PRAGMA table_info) for JetSql; DDL forgets them.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : DbConnection
    {
        // The date columns of each table of each database file ("file|table"), for INSERT/UPDATE targets.
        static readonly Dictionary<string, HashSet<string>> dateColumns = new Dictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);
        SqliteConnection sqlite;
        string file;

        public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

        public override string ConnectionString { get; set; }
        public override string Database { get { return ""; } }
        /// <summary>
        /// ServerVersion is a fixed text here and can be read on a closed connection, whereas
        /// OleDbConnection throws InvalidOperationException when closed and otherwise reports the
        /// provider's version.
        /// </summary>
        public override string ServerVersion { get { return "04.00.0000"; } }
        public override ConnectionState State { get { return sqlite == null ? ConnectionState.Closed : ConnectionState.Open; } }

        /// <summary>The Data Source file: backslashes as '/', relative to the current directory; provider and password are ignored.</summary>
        public override string DataSource
        {
            get
            {
                // Only the Data Source key is read. Provider, database password and every other
                // key are ignored, so this stub opens the file whatever they say, while OleDb
                // passes them all to the provider.
                Match m = Regex.Match(ConnectionString ?? "", @"(?:^|;)\s*Data\s+Source\s*=\s*(""[^""]*""|'[^']*'|[^;]*)", RegexOptions.IgnoreCase);
                return m.Success ? m.Groups[1].Value.Trim().Trim('"', '\'').Replace('\\', '/') : "";
            }
        }

        public override void Open()
        {
            if (sqlite != null) throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
            string path = Path.GetFullPath(DataSource);
            // A missing file gives FileNotFoundException here, while the Jet provider reports it
            // as an OleDbException.
            if (!File.Exists(path)) throw new FileNotFoundException("Could not find file '" + path + "'.", path);
            JetFunction.RegisterAll();
            var c = new SqliteConnection("Data Source=" + path + ";Version=3");
            c.Open();
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = "PRAGMA busy_timeout = 30000"; // other connections of the program may be writing
                cmd.ExecuteNonQuery();
            }
            sqlite = c;
            file = path;
            OnStateChange(new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open));
        }

        public override void Close()
        {
            if (sqlite == null) return;
            sqlite.Dispose();
            sqlite = null;
            OnStateChange(new StateChangeEventArgs(ConnectionState.Open, ConnectionState.Closed));
        }

        public new OleDbTransaction BeginTransaction() { return (OleDbTransaction)BeginDbTransaction(IsolationLevel.Unspecified); }
        /// <summary>
        /// The isolation level asked for is ignored, unlike OleDb, which passes it to the provider.
        /// The transaction gets whatever level SQLite's BeginTransaction gives.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return new OleDbTransaction(this, Sqlite.BeginTransaction()); }
        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }
        protected override DbCommand CreateDbCommand() { return new OleDbCommand(null, this); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }

        /// <summary>The columns of a table that Mono reads as DateTime (declared DATETIME, DATE, TIME...).</summary>
        internal ICollection<string> DateColumns(string table)
        {
            lock (dateColumns)
            {
                if (dateColumns.TryGetValue(file + "|" + table, out HashSet<string> set)) return set;
                set = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                using (var cmd = new SqliteCommand("PRAGMA table_info([" + table + "])", Sqlite))
                using (SqliteDataReader r = cmd.ExecuteReader())
                    while (r.Read())
                        if (Regex.IsMatch(r["type"].ToString(), @"^\s*(DATE|TIME|SMALLDATE)", RegexOptions.IgnoreCase)) set.Add(r["name"].ToString());
                return dateColumns[file + "|" + table] = set;
            }
        }

        /// <summary>A table was created, altered or dropped: look the date columns up again.</summary>
        internal static void SchemaChanged() { lock (dateColumns) dateColumns.Clear(); }

        internal SqliteConnection Sqlite
        {
            get
            {
                if (sqlite == null) throw new InvalidOperationException("The command requires an open and available Connection. The connection's current state is closed.");
                return sqlite;
            }
        }
    }

    public sealed class OleDbTransaction : DbTransaction
    {
        readonly OleDbConnection connection;
        internal readonly SqliteTransaction Sqlite;

        internal OleDbTransaction(OleDbConnection connection, SqliteTransaction sqlite) { this.connection = connection; Sqlite = sqlite; }

        public new OleDbConnection Connection { get { return connection; } }
        protected override DbConnection DbConnection { get { return connection; } }
        public override IsolationLevel IsolationLevel { get { return Sqlite.IsolationLevel; } }
        public override void Commit() { Sqlite.Commit(); }
        public override void Rollback() { Sqlite.Rollback(); }
        protected override void Dispose(bool disposing) { if (disposing) Sqlite.Dispose(); base.Dispose(disposing); }
    }

    public sealed class OleDbCommand : DbCommand
    {
        readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand() { }
        public OleDbCommand(string cmdText) { CommandText = cmdText; }
        public OleDbCommand(string cmdText, OleDbConnection connection) { CommandText = cmdText; Connection = connection; }
        public OleDbCommand(string cmdText, OleDbConnection connection, OleDbTransaction transaction) : this(cmdText, connection) { Transaction = transaction; }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; } = UpdateRowSource.Both;
        public new OleDbConnection Connection { get; set; }
        protected override DbConnection DbConnection { get { return Connection; } set { Connection = (OleDbConnection)value; } }
        public new OleDbTransaction Transaction { get; set; }
        protected override DbTransaction DbTransaction { get { return Transaction; } set { Transaction = (OleDbTransaction)value; } }
        public new OleDbParameterCollection Parameters { get { return parameters; } }
        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }

        /// <summary>
        /// Cancel does nothing in this stub, while OleDbCommand asks the provider to stop a running
        /// command. Since readers are read through inside ExecuteReader, there is never a command
        /// still running to stop.
        /// </summary>
        public override void Cancel() { }
        /// <summary>
        /// Prepare does nothing here, while OleDbCommand prepares the statement on the provider and
        /// throws when the connection is not open.
        /// </summary>
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return new OleDbParameter(); }

        public override int ExecuteNonQuery()
        {
            // For an ALTER TABLE ... ALTER COLUMN, Translate returns null, so nothing runs and 0
            // is returned. Jet would actually change the column.
            using (SqliteCommand c = ToSqlite())
                return c == null ? 0 : c.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            using (OleDbDataReader r = ExecuteReader())
                return r.Read() && r.FieldCount > 0 ? r.GetValue(0) : null;
        }

        public new OleDbDataReader ExecuteReader() { return ExecuteReader(CommandBehavior.Default); }

        public new OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            using (SqliteCommand c = ToSqlite())
            {
                if (c == null) return new OleDbDataReader();
                // Only SchemaOnly and KeyInfo reach SQLite, and CloseConnection is kept for the
                // reader's Close. SingleRow and SingleResult limit nothing: every row of every
                // result set is read before this returns, unlike OleDb's streaming reader.
                using (SqliteDataReader r = c.ExecuteReader(behavior & (CommandBehavior.SchemaOnly | CommandBehavior.KeyInfo)))
                    return new OleDbDataReader(r, behavior, (behavior & CommandBehavior.CloseConnection) != 0 ? Connection : null);
            }
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return ExecuteReader(behavior); }

        // The Jet text as SQLite text, with the parameters bound in order (null: nothing to run).
        SqliteCommand ToSqlite()
        {
            if (Connection == null) throw new InvalidOperationException("ExecuteReader: Connection property has not been initialized.");
            SqliteConnection con = Connection.Sqlite;
            if (Regex.IsMatch(CommandText ?? "", @"^\s*(CREATE|ALTER|DROP)\b", RegexOptions.IgnoreCase)) OleDbConnection.SchemaChanged();
            string sql = JetSql.Translate(CommandText, Connection.DateColumns, out int count, out HashSet<int> dates);
            if (sql == null) return null;
            // Too few parameters throw InvalidOperationException with Jet's message, while OleDb
            // raises an OleDbException. Parameters beyond the count are bound to nothing.
            if (count > parameters.Count) throw new InvalidOperationException("No value given for one or more required parameters.");
            var c = new SqliteCommand(sql, con);
            if (Transaction != null) c.Transaction = Transaction.Sqlite;
            c.CommandTimeout = CommandTimeout;
            for (int i = 0; i < count; i++)
                c.Parameters.Add(new SqliteParameter("@p" + i, ToStored(parameters[i].Value, dates.Contains(i))));
            return c;
        }

        /// <summary>How a value is kept in the file: dates as text, Yes/No as 1/0; a text for a date column as a date.</summary>
        internal static object ToStored(object v, bool dateColumn)
        {
            if (v == null) return DBNull.Value;
            if (v is string && dateColumn) return (object)JetSql.IntoDateColumn((string)v) ?? DBNull.Value;
            if (v is DateTime) return ((DateTime)v).ToString(JetSql.DateFormat, CultureInfo.InvariantCulture);
            if (v is bool) return (bool)v ? 1 : 0;
            return v;
        }
    }

    public sealed class OleDbParameter : DbParameter
    {
        public OleDbParameter() { }
        public OleDbParameter(string name, object value) { ParameterName = name; Value = value; }

        public override DbType DbType { get; set; } = DbType.Object;
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }
        public override void ResetDbType() { DbType = DbType.Object; }
    }

    public sealed class OleDbParameterCollection : DbParameterCollection
    {
        readonly List<OleDbParameter> items = new List<OleDbParameter>();

        public OleDbParameter Add(OleDbParameter value) { items.Add(value); return value; }
        public OleDbParameter AddWithValue(string parameterName, object value) { return Add(new OleDbParameter(parameterName, value)); }
        public new OleDbParameter this[int index] { get { return items[index]; } set { items[index] = value; } }

        public override int Count { get { return items.Count; } }
        public override object SyncRoot { get { return items; } }
        public override int Add(object value) { items.Add((OleDbParameter)value); return items.Count - 1; }
        public override void AddRange(Array values) { foreach (object v in values) Add(v); }
        public override void Clear() { items.Clear(); }
        public override bool Contains(object value) { return items.Contains(value as OleDbParameter); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        public override int IndexOf(object value) { return items.IndexOf(value as OleDbParameter); }
        public override int IndexOf(string parameterName) { return items.FindIndex(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase)); }
        public override void Insert(int index, object value) { items.Insert(index, (OleDbParameter)value); }
        public override void Remove(object value) { items.Remove(value as OleDbParameter); }
        public override void RemoveAt(int index) { items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { items.RemoveAt(IndexOf(parameterName)); }
        protected override DbParameter GetParameter(int index) { return items[index]; }
        protected override DbParameter GetParameter(string parameterName) { return items[IndexOf(parameterName)]; }
        protected override void SetParameter(int index, DbParameter value) { items[index] = (OleDbParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { items[IndexOf(parameterName)] = (OleDbParameter)value; }
    }

    /// <summary>All rows of all result sets, read when the command runs; typed as Jet types them.</summary>
    public sealed class OleDbDataReader : DbDataReader
    {
        sealed class Result
        {
            public string[] Names;
            public Type[] Types;
            public string[] TypeNames;
            public DataTable Schema;
            public readonly List<object[]> Rows = new List<object[]>();
        }

        static readonly Regex StoredDate = new Regex(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d$");
        readonly List<Result> results = new List<Result>();
        readonly OleDbConnection closeConnection;
        readonly int recordsAffected = -1;
        int result, row = -1;
        bool closed;

        internal OleDbDataReader() { results.Add(new Result { Names = new string[0], Types = new Type[0], TypeNames = new string[0] }); }

        internal OleDbDataReader(SqliteDataReader r, CommandBehavior behavior, OleDbConnection closeConnection)
        {
            this.closeConnection = closeConnection;
            do
            {
                if (r.FieldCount > 0 || results.Count == 0) results.Add(Load(r, behavior));
            } while (r.NextResult());
            recordsAffected = r.RecordsAffected;
        }

        static Result Load(SqliteDataReader r, CommandBehavior behavior)
        {
            int n = r.FieldCount;
            var res = new Result { Names = new string[n], Types = new Type[n], TypeNames = new string[n] };
            var computed = new bool[n]; // no declared type (an expression) or one Mono does not map
            for (int i = 0; i < n; i++)
            {
                res.Names[i] = r.GetName(i);
                res.TypeNames[i] = r.GetDataTypeName(i) ?? "";
                res.Types[i] = r.GetFieldType(i);
                computed[i] = res.TypeNames[i] == "" || res.Types[i] == typeof(object);
            }
            if ((behavior & (CommandBehavior.SchemaOnly | CommandBehavior.KeyInfo)) != 0) res.Schema = r.GetSchemaTable();
            if ((behavior & CommandBehavior.SchemaOnly) == 0)
                while (r.Read())
                {
                    var values = new object[n];
                    for (int i = 0; i < n; i++) values[i] = ReadValue(r, i, computed[i] ? null : res.Types[i]);
                    res.Rows.Add(values);
                }
            for (int i = 0; i < n; i++) res.Types[i] = Settle(res, i, res.Types[i], computed[i]);
            return res;
        }

        static object ReadValue(SqliteDataReader r, int i, Type declared)
        {
            if (r.IsDBNull(i)) return DBNull.Value;
            if (declared != typeof(DateTime)) return r.GetValue(i);
            object raw; // the stored text or day number: Mono's own date parsing throws on other forms
            try { raw = r.GetString(i); }
            catch (InvalidCastException) { try { raw = r.GetDouble(i); } catch (InvalidCastException) { return DBNull.Value; } }
            return JetSql.TryToDate(raw, out DateTime d) ? (object)d : DBNull.Value;
        }

        // A computed column has no declared type: dates come back as dates, numbers as one type, and
        // whole numbers as Int32 (Jet's Long) while they fit.
        static Type Settle(Result res, int i, Type type, bool computed)
        {
            var seen = new HashSet<Type>();
            bool dates = true;
            foreach (object[] v in res.Rows)
                if (!(v[i] is DBNull))
                {
                    seen.Add(v[i].GetType());
                    dates &= v[i] is string && StoredDate.IsMatch((string)v[i]);
                }
            if (computed && seen.Count > 0)
            {
                if (dates) type = typeof(DateTime);
                else if (seen.Count == 1) foreach (Type t in seen) type = t;
                else type = seen.IsSubsetOf(new[] { typeof(long), typeof(double) }) ? typeof(double) : typeof(string);
            }
            if (type == typeof(long) && res.Rows.TrueForAll(v => v[i] is DBNull || Convert.ToInt64(v[i]) >= int.MinValue && Convert.ToInt64(v[i]) <= int.MaxValue))
                type = typeof(int);
            foreach (object[] v in res.Rows)
                if (!(v[i] is DBNull) && v[i].GetType() != type)
                    v[i] = type == typeof(DateTime) ? DateTime.ParseExact((string)v[i], JetSql.DateFormat, CultureInfo.InvariantCulture)
                         : type == typeof(string) ? Convert.ToString(v[i], CultureInfo.InvariantCulture)
                         : Convert.ChangeType(v[i], type, CultureInfo.InvariantCulture);
            return type;
        }

        Result Current { get { if (closed) throw new InvalidOperationException("Invalid attempt to read when reader is closed."); return results[result]; } }

        object[] CurrentRow
        {
            get
            {
                Result c = Current;
                if (row < 0 || row >= c.Rows.Count) throw new InvalidOperationException("No data exists for the row/column.");
                return c.Rows[row];
            }
        }

        public override int Depth { get { return 0; } }
        public override int FieldCount { get { return Current.Names.Length; } }
        public override bool HasRows { get { return Current.Rows.Count > 0; } }
        public override bool IsClosed { get { return closed; } }
        public override int RecordsAffected { get { return recordsAffected; } }
        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }

        public override bool Read() { return ++row < Current.Rows.Count; }

        public override bool NextResult()
        {
            if (result + 1 >= results.Count) return false;
            result++;
            row = -1;
            return true;
        }

        public override void Close()
        {
            if (closed) return;
            closed = true;
            if (closeConnection != null) closeConnection.Close();
        }

        public override string GetName(int ordinal) { return Current.Names[ordinal]; }
        public override Type GetFieldType(int ordinal) { return Current.Types[ordinal]; }
        public override string GetDataTypeName(int ordinal) { return Current.TypeNames[ordinal] != "" ? Current.TypeNames[ordinal] : Current.Types[ordinal].Name; }

        public override int GetOrdinal(string name)
        {
            int i = Array.FindIndex(Current.Names, x => string.Equals(x, name, StringComparison.OrdinalIgnoreCase));
            if (i < 0) throw new IndexOutOfRangeException(name);
            return i;
        }

        public override object GetValue(int ordinal) { return CurrentRow[ordinal]; }

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            Array.Copy(CurrentRow, values, n);
            return n;
        }

        public override bool IsDBNull(int ordinal) { return GetValue(ordinal) is DBNull; }
        public override bool GetBoolean(int ordinal) { return Convert.ToBoolean(GetValue(ordinal)); }
        public override byte GetByte(int ordinal) { return Convert.ToByte(GetValue(ordinal)); }
        public override char GetChar(int ordinal) { return Convert.ToChar(GetValue(ordinal)); }
        public override DateTime GetDateTime(int ordinal) { return Convert.ToDateTime(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override double GetDouble(int ordinal) { return Convert.ToDouble(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override float GetFloat(int ordinal) { return Convert.ToSingle(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override Guid GetGuid(int ordinal) { object v = GetValue(ordinal); return v is Guid ? (Guid)v : new Guid(v.ToString()); }
        public override short GetInt16(int ordinal) { return Convert.ToInt16(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override int GetInt32(int ordinal) { return Convert.ToInt32(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override long GetInt64(int ordinal) { return Convert.ToInt64(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override string GetString(int ordinal) { return (string)GetValue(ordinal); }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            var data = (byte[])GetValue(ordinal);
            if (buffer == null) return data.Length;
            int n = (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
            Array.Copy(data, dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            string data = GetString(ordinal);
            if (buffer == null) return data.Length;
            int n = (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
            data.CopyTo((int)dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }

        public override DataTable GetSchemaTable()
        {
            Result c = Current;
            if (c.Schema != null) return c.Schema;
            // Unless SchemaOnly or KeyInfo was asked for, the schema table has only these four
            // columns. OleDb's reader fills many more, such as ColumnSize, NumericPrecision and
            // IsKey.
            var t = new DataTable("SchemaTable");
            t.Columns.Add("ColumnName", typeof(string));
            t.Columns.Add("ColumnOrdinal", typeof(int));
            t.Columns.Add("DataType", typeof(Type));
            t.Columns.Add("AllowDBNull", typeof(bool));
            for (int i = 0; i < c.Names.Length; i++) t.Rows.Add(c.Names[i], i, c.Types[i], true);
            return t;
        }
    }

    public sealed class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter(OleDbCommand selectCommand) { SelectCommand = selectCommand; }
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection) : this(new OleDbCommand(selectCommandText, selectConnection)) { }
        public OleDbDataAdapter(string selectCommandText, string selectConnectionString) : this(selectCommandText, new OleDbConnection(selectConnectionString)) { }

        public new OleDbCommand SelectCommand { get { return (OleDbCommand)base.SelectCommand; } set { base.SelectCommand = value; } }
        public new OleDbCommand InsertCommand { get { return (OleDbCommand)base.InsertCommand; } set { base.InsertCommand = value; } }
        public new OleDbCommand UpdateCommand { get { return (OleDbCommand)base.UpdateCommand; } set { base.UpdateCommand = value; } }

        internal event Action<RowUpdatingEventArgs> RowUpdating;
        protected override void OnRowUpdating(RowUpdatingEventArgs value) { RowUpdating?.Invoke(value); }
    }

    /// <summary>The INSERT/UPDATE that the framework's DbCommandBuilder makes from the adapter's SELECT, with ? markers.</summary>
    public sealed class OleDbCommandBuilder : DbCommandBuilder
    {
        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
            QuotePrefix = "[";
            QuoteSuffix = "]";
            DataAdapter = adapter;
        }

        public new OleDbCommand GetInsertCommand() { return (OleDbCommand)base.GetInsertCommand(); }
        public new OleDbCommand GetUpdateCommand() { return (OleDbCommand)base.GetUpdateCommand(); }

        /// <summary>
        /// Left empty, so generated parameters keep their defaults. OleDbCommandBuilder sets each
        /// parameter's OleDbType, size, precision and scale from the schema row.
        /// </summary>
        protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause) { }
        protected override string GetParameterName(int parameterOrdinal) { return "p" + parameterOrdinal; }
        protected override string GetParameterName(string parameterName) { return "@" + parameterName; }
        protected override string GetParameterPlaceholder(int parameterOrdinal) { return "?"; }

        protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
        {
            if (adapter == DataAdapter) ((OleDbDataAdapter)adapter).RowUpdating -= RowUpdatingHandler;
            else ((OleDbDataAdapter)adapter).RowUpdating += RowUpdatingHandler;
        }
    }
}
