// Stand-in for the ADO.NET classes of SQL Server Compact 4.0 (System.Data.SqlServerCe: SqlCeConnection, SqlCeCommand,
// SqlCeParameter, SqlCeDataReader, SqlCeTransaction, SqlCeProviderFactory), which cannot be had here. They hand the
// SQL to SQLite through Mono.Data.Sqlite. Values are stored as SQL CE would give them back: Guid as text, bit as 0/1,
// datetime as sortable text. Commands not made by the EF provider get the few SQL CE dialect bits the callers use
// (@@IDENTITY, 'True'/'False' bit literals, INFORMATION_SCHEMA.TABLES) turned into SQLite.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeProviderFactory : DbProviderFactory
    {
        public static readonly SqlCeProviderFactory Instance = new SqlCeProviderFactory();

        public override DbConnection CreateConnection() { return new SqlCeConnection(); }
        public override DbCommand CreateCommand() { return new SqlCeCommand(); }
        public override DbParameter CreateParameter() { return new SqlCeParameter(); }
    }

    public sealed class SqlCeConnection : DbConnection
    {
        private string _connectionString = "";
        private SqliteConnection _inner;

        public SqlCeConnection() { }
        public SqlCeConnection(string connectionString) { _connectionString = connectionString ?? ""; }

        public override string ConnectionString { get { return _connectionString; } set { _connectionString = value ?? ""; } }
        public override string Database { get { return ""; } }
        public override string DataSource { get { return FilePath(_connectionString); } }
        public override string ServerVersion { get { return "4.0.8876.1"; } }
        public override ConnectionState State { get { return _inner == null ? ConnectionState.Closed : ConnectionState.Open; } }
        internal SqliteConnection Inner { get { return _inner; } }
        protected override DbProviderFactory DbProviderFactory { get { return SqlCeProviderFactory.Instance; } }

        /// <summary>The file that "Data Source=..." names, with |DataDirectory| expanded.</summary>
        internal static string FilePath(string connectionString)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString ?? "" };
            object value;
            if (!builder.TryGetValue("Data Source", out value) && !builder.TryGetValue("DataSource", out value))
                return "";
            var path = (string)value;
            if (path.StartsWith("|DataDirectory|", StringComparison.OrdinalIgnoreCase))
            {
                var dir = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
                path = Path.Combine(dir, path.Substring("|DataDirectory|".Length).TrimStart('\\', '/'));
            }
            return path;
        }

        public override void Open()
        {
            if (_inner != null)
                return;
            var inner = new SqliteConnection("Data Source=" + FilePath(_connectionString));
            inner.Open();
            using (var pragma = inner.CreateCommand())
            {
                pragma.CommandText = "PRAGMA foreign_keys = ON";
                pragma.ExecuteNonQuery();
            }
            _inner = inner;
            OnStateChange(new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open));
        }

        public override void Close()
        {
            if (_inner == null)
                return;
            _inner.Dispose();
            _inner = null;
            OnStateChange(new StateChangeEventArgs(ConnectionState.Open, ConnectionState.Closed));
        }

        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }

        public new SqlCeTransaction BeginTransaction() { return (SqlCeTransaction)BeginDbTransaction(IsolationLevel.Unspecified); }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            if (_inner == null)
                throw new InvalidOperationException("The connection is not open.");
            return new SqlCeTransaction(this, _inner.BeginTransaction());
        }

        public new SqlCeCommand CreateCommand() { return new SqlCeCommand { Connection = this }; }
        protected override DbCommand CreateDbCommand() { return CreateCommand(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }
    }

    public sealed class SqlCeTransaction : DbTransaction
    {
        private readonly SqlCeConnection _connection;
        internal readonly SqliteTransaction Inner;

        internal SqlCeTransaction(SqlCeConnection connection, SqliteTransaction inner)
        {
            _connection = connection;
            Inner = inner;
        }

        protected override DbConnection DbConnection { get { return _connection; } }
        public override IsolationLevel IsolationLevel { get { return IsolationLevel.Serializable; } }
        public override void Commit() { Inner.Commit(); }
        public override void Rollback() { Inner.Rollback(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class SqlCeCommand : DbCommand, ICloneable
    {
        private static readonly Regex BitLiteral = new Regex("'(true|false)'", RegexOptions.IgnoreCase);
        private static readonly Regex ParameterName = new Regex(@"@(\w+)");
        private readonly SqlCeParameterCollection _parameters = new SqlCeParameterCollection();

        public SqlCeCommand() { CommandText = ""; CommandTimeout = 30; CommandType = CommandType.Text; }
        public SqlCeCommand(string commandText, SqlCeConnection connection) : this() { CommandText = commandText; Connection = connection; }

        /// <summary>Set by the EF provider: its SQL is written for SQLite already.</summary>
        internal bool Generated { get; set; }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new SqlCeConnection Connection { get; set; }
        public new SqlCeTransaction Transaction { get; set; }
        public new SqlCeParameterCollection Parameters { get { return _parameters; } }
        protected override DbConnection DbConnection { get { return Connection; } set { Connection = (SqlCeConnection)value; } }
        protected override DbTransaction DbTransaction { get { return Transaction; } set { Transaction = (SqlCeTransaction)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return _parameters; } }

        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return new SqlCeParameter(); }

        private string SqliteText()
        {
            var text = CommandText;
            if (Generated)
                return text;
            text = text.Replace("@@IDENTITY", "last_insert_rowid()");
            text = BitLiteral.Replace(text, m => m.Groups[1].Value.Equals("true", StringComparison.OrdinalIgnoreCase) ? "1" : "0");
            return text.Replace("INFORMATION_SCHEMA.TABLES", "(SELECT name AS TABLE_NAME, 'TABLE' AS TABLE_TYPE FROM sqlite_master WHERE type = 'table')");
        }

        private SqliteCommand Build()
        {
            if (Connection == null || Connection.Inner == null)
                throw new InvalidOperationException("The command needs an open connection.");
            var text = SqliteText();
            var command = Connection.Inner.CreateCommand();
            command.CommandText = text;
            command.CommandTimeout = CommandTimeout;
            if (Transaction != null)
                command.Transaction = Transaction.Inner;
            var used = new HashSet<string>(ParameterName.Matches(text).Cast<Match>().Select(m => m.Groups[1].Value), StringComparer.OrdinalIgnoreCase);
            foreach (SqlCeParameter p in _parameters)
            {
                if (used.Remove(p.BareName))
                    command.Parameters.Add(new SqliteParameter("@" + p.BareName, SqlCeValues.ToStore(p.Value)));
            }
            return command;
        }

        public override int ExecuteNonQuery()
        {
            using (var command = Build())
                return command.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            using (var command = Build())
            {
                var value = command.ExecuteScalar();
                if (value is long && (long)value >= int.MinValue && (long)value <= int.MaxValue)
                    return (int)(long)value;
                return value ?? DBNull.Value;
            }
        }

        public new SqlCeDataReader ExecuteReader() { return (SqlCeDataReader)ExecuteDbDataReader(CommandBehavior.Default); }
        public new SqlCeDataReader ExecuteReader(CommandBehavior behavior) { return (SqlCeDataReader)ExecuteDbDataReader(behavior); }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            var command = Build();
            var reader = command.ExecuteReader(behavior & ~CommandBehavior.CloseConnection);
            return new SqlCeDataReader(reader, command, (behavior & CommandBehavior.CloseConnection) != 0 ? Connection : null);
        }

        public object Clone()
        {
            var clone = new SqlCeCommand
            {
                CommandText = CommandText, CommandTimeout = CommandTimeout, CommandType = CommandType,
                Connection = Connection, Transaction = Transaction, Generated = Generated
            };
            foreach (SqlCeParameter p in _parameters)
                clone._parameters.Add(p.Clone());
            return clone;
        }
    }

    public sealed class SqlCeParameter : DbParameter
    {
        private SqlDbType _sqlDbType = SqlDbType.NVarChar;

        public SqlCeParameter() { Direction = ParameterDirection.Input; SourceColumn = ""; SourceVersion = DataRowVersion.Current; }
        public SqlCeParameter(string name, object value) : this() { ParameterName = name; Value = value; }

        public override DbType DbType { get; set; }
        public SqlDbType SqlDbType { get { return _sqlDbType; } set { _sqlDbType = value; } }
        public override ParameterDirection Direction { get; set; }
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; }
        public override object Value { get; set; }
        public override void ResetDbType() { DbType = DbType.String; }
        internal string BareName { get { return (ParameterName ?? "").TrimStart('@'); } }

        internal SqlCeParameter Clone()
        {
            return new SqlCeParameter
            {
                ParameterName = ParameterName, Value = Value, DbType = DbType, SqlDbType = SqlDbType, Direction = Direction,
                IsNullable = IsNullable, Size = Size, SourceColumn = SourceColumn, SourceVersion = SourceVersion
            };
        }
    }

    public sealed class SqlCeParameterCollection : DbParameterCollection
    {
        private readonly List<SqlCeParameter> _items = new List<SqlCeParameter>();

        public SqlCeParameter AddWithValue(string parameterName, object value)
        {
            var p = new SqlCeParameter(parameterName, value);
            _items.Add(p);
            return p;
        }

        public SqlCeParameter Add(string parameterName, SqlDbType type)
        {
            var p = new SqlCeParameter { ParameterName = parameterName, SqlDbType = type };
            _items.Add(p);
            return p;
        }

        public new SqlCeParameter this[string parameterName] { get { return (SqlCeParameter)GetParameter(parameterName); } set { SetParameter(parameterName, value); } }
        public new SqlCeParameter this[int index] { get { return _items[index]; } set { _items[index] = value; } }

        public override int Count { get { return _items.Count; } }
        public override object SyncRoot { get { return _items; } }
        public override bool IsFixedSize { get { return false; } }
        public override bool IsReadOnly { get { return false; } }
        public override bool IsSynchronized { get { return false; } }
        public override int Add(object value) { _items.Add((SqlCeParameter)value); return _items.Count - 1; }
        public override void AddRange(Array values) { foreach (var v in values) Add(v); }
        public override void Clear() { _items.Clear(); }
        public override bool Contains(object value) { return _items.Contains(value as SqlCeParameter); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)_items).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
        protected override DbParameter GetParameter(int index) { return _items[index]; }

        protected override DbParameter GetParameter(string parameterName)
        {
            var i = IndexOf(parameterName);
            if (i < 0)
                throw new IndexOutOfRangeException("No parameter " + parameterName);
            return _items[i];
        }

        public override int IndexOf(object value) { return _items.IndexOf(value as SqlCeParameter); }
        public override int IndexOf(string parameterName)
        {
            var bare = (parameterName ?? "").TrimStart('@');
            return _items.FindIndex(p => string.Equals(p.BareName, bare, StringComparison.OrdinalIgnoreCase));
        }
        public override void Insert(int index, object value) { _items.Insert(index, (SqlCeParameter)value); }
        public override void Remove(object value) { _items.Remove(value as SqlCeParameter); }
        public override void RemoveAt(int index) { _items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { RemoveAt(IndexOf(parameterName)); }
        protected override void SetParameter(int index, DbParameter value) { _items[index] = (SqlCeParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { _items[IndexOf(parameterName)] = (SqlCeParameter)value; }
    }

    public sealed class SqlCeDataReader : DbDataReader
    {
        private readonly SqliteDataReader _inner;
        private readonly SqliteCommand _command;
        private readonly SqlCeConnection _closeWith;

        internal SqlCeDataReader(SqliteDataReader inner, SqliteCommand command, SqlCeConnection closeWith)
        {
            _inner = inner;
            _command = command;
            _closeWith = closeWith;
        }

        public override int Depth { get { return 0; } }
        public override int FieldCount { get { return _inner.FieldCount; } }
        public override bool HasRows { get { return _inner.HasRows; } }
        public override bool IsClosed { get { return _inner.IsClosed; } }
        public override int RecordsAffected { get { return _inner.RecordsAffected; } }
        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }

        public override bool Read() { return _inner.Read(); }
        public override bool NextResult() { return _inner.NextResult(); }
        public override string GetName(int ordinal) { return _inner.GetName(ordinal); }
        public override int GetOrdinal(string name) { return _inner.GetOrdinal(name); }
        public override string GetDataTypeName(int ordinal) { return _inner.GetDataTypeName(ordinal); }
        public override Type GetFieldType(int ordinal) { return _inner.GetFieldType(ordinal); }
        public override bool IsDBNull(int ordinal) { return _inner.IsDBNull(ordinal); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }

        public override object GetValue(int ordinal) { return _inner.GetValue(ordinal); }

        public override int GetValues(object[] values)
        {
            var n = Math.Min(values.Length, FieldCount);
            for (var i = 0; i < n; i++)
                values[i] = GetValue(i);
            return n;
        }

        public override bool GetBoolean(int ordinal) { return SqlCeValues.To<bool>(GetValue(ordinal)); }
        public override byte GetByte(int ordinal) { return SqlCeValues.To<byte>(GetValue(ordinal)); }
        public override char GetChar(int ordinal) { return SqlCeValues.To<char>(GetValue(ordinal)); }
        public override DateTime GetDateTime(int ordinal) { return SqlCeValues.To<DateTime>(GetValue(ordinal)); }
        public override decimal GetDecimal(int ordinal) { return SqlCeValues.To<decimal>(GetValue(ordinal)); }
        public override double GetDouble(int ordinal) { return SqlCeValues.To<double>(GetValue(ordinal)); }
        public override float GetFloat(int ordinal) { return SqlCeValues.To<float>(GetValue(ordinal)); }
        public override Guid GetGuid(int ordinal) { return SqlCeValues.To<Guid>(GetValue(ordinal)); }
        public override short GetInt16(int ordinal) { return SqlCeValues.To<short>(GetValue(ordinal)); }
        public override int GetInt32(int ordinal) { return SqlCeValues.To<int>(GetValue(ordinal)); }
        public override long GetInt64(int ordinal) { return SqlCeValues.To<long>(GetValue(ordinal)); }
        public override string GetString(int ordinal) { return SqlCeValues.To<string>(GetValue(ordinal)); }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            var bytes = (byte[])GetValue(ordinal);
            if (buffer == null)
                return bytes.Length;
            var n = (int)Math.Max(0, Math.Min(length, bytes.Length - dataOffset));
            Array.Copy(bytes, dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            var chars = GetString(ordinal).ToCharArray();
            if (buffer == null)
                return chars.Length;
            var n = (int)Math.Max(0, Math.Min(length, chars.Length - dataOffset));
            Array.Copy(chars, dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public override void Close()
        {
            _inner.Close();
            _command.Dispose();
            if (_closeWith != null)
                _closeWith.Close();
        }
    }

    /// <summary>The storage form of values in the SQLite file, and the way back.</summary>
    internal static class SqlCeValues
    {
        internal const string DateFormat = "yyyy-MM-dd HH:mm:ss.fffffff";

        internal static object ToStore(object value)
        {
            if (value == null || value is DBNull)
                return DBNull.Value;
            if (value is Guid)
                return ((Guid)value).ToString("D");
            if (value is bool)
                return (bool)value ? 1L : 0L;
            if (value is DateTime)
                return ((DateTime)value).ToString(DateFormat, CultureInfo.InvariantCulture);
            if (value is DateTimeOffset)
                return ((DateTimeOffset)value).UtcDateTime.ToString(DateFormat, CultureInfo.InvariantCulture);
            if (value is byte || value is short || value is int || value is sbyte || value is ushort || value is uint)
                return Convert.ToInt64(value, CultureInfo.InvariantCulture);
            if (value is float)
                return (double)(float)value;
            if (value is decimal)
                return ((decimal)value).ToString(CultureInfo.InvariantCulture);
            if (value is char)
                return value.ToString();
            return value;
        }

        internal static T To<T>(object value)
        {
            if (value is T)
                return (T)value;
            object result;
            if (typeof(T) == typeof(Guid))
                result = value is byte[] ? new Guid((byte[])value) : Guid.Parse(Convert.ToString(value, CultureInfo.InvariantCulture));
            else if (typeof(T) == typeof(DateTime))
                result = DateTime.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            else if (typeof(T) == typeof(bool) && value is string)
                result = (string)value == "1" || bool.Parse((string)value);
            else if (typeof(T) == typeof(string))
                result = Convert.ToString(value, CultureInfo.InvariantCulture);
            else
                result = Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
            return (T)result;
        }
    }
}
