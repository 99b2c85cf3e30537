// Stand-in for System.Data.SqlServerCe (SQL Server Compact): SqlCeConnection, SqlCeCommand, SqlCeParameter(Collection),
// SqlCeEngine, SqlCeException; the database file (.sdf) is an SQLite file, opened through Mono.Data.Sqlite.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
	public sealed class SqlCeException : DbException
	{
		public SqlCeException(string message, Exception inner) : base(message, inner) { }
	}

	public sealed class SqlCeEngine : IDisposable
	{
		private readonly SqlCeConnection conn;

		public SqlCeEngine(string connectionString) { conn = new SqlCeConnection(connectionString); }

		// neue, leere Datenbankdatei anlegen
		public void CreateDatabase()
		{
			if (File.Exists(conn.DataSource))
			{
				throw new SqlCeException("The database file already exists. [ Data Source = " + conn.DataSource + " ]", null);
			}
			conn.sqlite.Open();
			conn.sqlite.Close();
		}

		public void Dispose() { conn.Dispose(); }
	}

	public sealed class SqlCeConnection : DbConnection
	{
		internal readonly SqliteConnection sqlite = new SqliteConnection();
		private readonly List<KeyValuePair<SqliteCommand, DbDataReader>> leser = new List<KeyValuePair<SqliteCommand, DbDataReader>>();
		private string connectionString = "";
		private string dataSource = "";

		public SqlCeConnection() { }
		public SqlCeConnection(string connectionString) { ConnectionString = connectionString; }

		// "Data Source=datei.sdf;..." -> nur die Datei wird übernommen
		public override string ConnectionString
		{
			get { return connectionString; }
			set
			{
				connectionString = value ?? "";
				DbConnectionStringBuilder b = new DbConnectionStringBuilder();
				b.ConnectionString = connectionString;
				object ds;
				dataSource = b.TryGetValue("Data Source", out ds) || b.TryGetValue("DataSource", out ds) ? ds.ToString() : "";
				DbConnectionStringBuilder s = new DbConnectionStringBuilder();
				s["Data Source"] = dataSource;
				s["Version"] = 3;
				sqlite.ConnectionString = s.ConnectionString;
			}
		}
		public override string Database { get { return ""; } }
		public override string DataSource { get { return dataSource; } }
		public override string ServerVersion { get { return sqlite.ServerVersion; } }
		public override ConnectionState State { get { return sqlite.State; } }
		public override void Open()
		{
			if (!File.Exists(dataSource))
			{
				throw new SqlCeException("The database file cannot be found. Check the path to the database. [ Data Source = " + dataSource + " ]", null);
			}
			sqlite.Open();
		}
		public override void Close()
		{
			Aufraeumen(true);
			sqlite.Close();
		}

		// Befehle gelesener Reader freigeben, sonst bleibt die Datei beim Schließen offen
		internal DbDataReader Merken(SqliteCommand c, DbDataReader r)
		{
			Aufraeumen(false);
			leser.Add(new KeyValuePair<SqliteCommand, DbDataReader>(c, r));
			return r;
		}

		private void Aufraeumen(bool alle)
		{
			leser.RemoveAll(x =>
			{
				if (!alle && !x.Value.IsClosed) return false;
				x.Value.Dispose();
				x.Key.Dispose();
				return true;
			});
		}
		public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }
		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return sqlite.BeginTransaction(isolationLevel); }
		public new SqlCeCommand CreateCommand() { return new SqlCeCommand(null, this); }
		protected override DbCommand CreateDbCommand() { return CreateCommand(); }
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Aufraeumen(true);
				sqlite.Dispose();
			}
			base.Dispose(disposing);
		}
	}

	public sealed class SqlCeCommand : DbCommand
	{
		private SqlCeConnection connection;
		private readonly SqlCeParameterCollection parameters = new SqlCeParameterCollection();
		private CommandType commandType = CommandType.Text;

		public SqlCeCommand() { }
		public SqlCeCommand(string commandText) { CommandText = commandText; }
		public SqlCeCommand(string commandText, SqlCeConnection connection) { CommandText = commandText; this.connection = connection; }

		public override string CommandText { get; set; }
		public override int CommandTimeout { get; set; }
		public override CommandType CommandType
		{
			get { return commandType; }
			set
			{
				// Only Text is accepted here, so TableDirect throws NotSupportedException, unlike
				// SQL Server Compact, which supports TableDirect.
				if (value != CommandType.Text) throw new NotSupportedException("CommandType " + value);
				commandType = value;
			}
		}
		public override bool DesignTimeVisible { get; set; }
		public override UpdateRowSource UpdatedRowSource { get; set; }
		public new SqlCeConnection Connection { get { return connection; } set { connection = value; } }
		protected override DbConnection DbConnection { get { return connection; } set { connection = (SqlCeConnection)value; } }
		public new SqlCeParameterCollection Parameters { get { return parameters; } }
		protected override DbParameterCollection DbParameterCollection { get { return parameters; } }
		protected override DbTransaction DbTransaction { get; set; }
		public override void Cancel() { }
		public override void Prepare() { }
		protected override DbParameter CreateDbParameter() { return new SqlCeParameter(); }

		public override int ExecuteNonQuery()
		{
			SqliteCommand c = Uebersetzen();
			if (c == null) return 0;
			using (c) return Ausfuehren(c.ExecuteNonQuery);
		}

		public override object ExecuteScalar()
		{
			SqliteCommand c = Uebersetzen();
			if (c == null) return null;
			using (c) return Ausfuehren(c.ExecuteScalar);
		}

		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
		{
			SqliteCommand c = Uebersetzen() ?? new SqliteCommand("SELECT 0 WHERE 0", connection.sqlite);
			try
			{
				return connection.Merken(c, c.ExecuteReader(behavior));
			}
			catch (SqliteException e)
			{
				c.Dispose();
				throw new SqlCeException(e.Message, e);
			}
		}

		private static T Ausfuehren<T>(Func<T> f)
		{
			try { return f(); }
			catch (SqliteException e) { throw new SqlCeException(e.Message, e); }
		}

		// SQL-CE-Anweisung in SQLite übersetzen (null = nichts zu tun), Parameter übernehmen
		private SqliteCommand Uebersetzen()
		{
			if (connection == null) throw new InvalidOperationException("SqlCeCommand: Connection not set");
			if (connection.State != ConnectionState.Open) throw new InvalidOperationException("SqlCeCommand: Connection not open");
			string sql = Ausfuehren(() => SqlCeDialekt.Uebersetze(connection.sqlite, CommandText ?? ""));
			if (sql == null) return null;
			SqliteCommand c = new SqliteCommand(sql, connection.sqlite);
			foreach (SqlCeParameter p in parameters)
			{
				// Only name and value reach SQLite. SqlDbType, DbType, Size and Direction are
				// ignored, unlike SQL Server Compact, which uses the declared type and size of
				// each parameter.
				c.Parameters.Add(new SqliteParameter(p.ParameterName, p.Value ?? DBNull.Value));
			}
			return c;
		}
	}

	public sealed class SqlCeParameter : DbParameter
	{
		public SqlCeParameter() { }
		public SqlCeParameter(string name, object value) { ParameterName = name; Value = value; }
		public SqlCeParameter(string name, SqlDbType dbType, int size, string sourceColumn)
		{
			ParameterName = name; SqlDbType = dbType; Size = size; SourceColumn = sourceColumn;
		}

		public SqlDbType SqlDbType { get; set; }
		public override DbType DbType { get; set; }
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

	public sealed class SqlCeParameterCollection : DbParameterCollection
	{
		private readonly List<SqlCeParameter> list = new List<SqlCeParameter>();

		public SqlCeParameter Add(SqlCeParameter p) { list.Add(p); return p; }
		public SqlCeParameter Add(string name, SqlDbType dbType, int size, string sourceColumn) { return Add(new SqlCeParameter(name, dbType, size, sourceColumn)); }
		public SqlCeParameter AddWithValue(string name, object value) { return Add(new SqlCeParameter(name, value)); }

		public override int Count { get { return list.Count; } }
		public override object SyncRoot { get { return ((ICollection)list).SyncRoot; } }
		public override int Add(object value) { list.Add((SqlCeParameter)value); return list.Count - 1; }
		public override void AddRange(Array values) { foreach (object o in values) Add(o); }
		public override void Clear() { list.Clear(); }
		public override bool Contains(object value) { return list.Contains(value as SqlCeParameter); }
		public override bool Contains(string value) { return IndexOf(value) >= 0; }
		public override void CopyTo(Array array, int index) { ((ICollection)list).CopyTo(array, index); }
		public override IEnumerator GetEnumerator() { return list.GetEnumerator(); }
		protected override DbParameter GetParameter(int index) { return list[index]; }
		protected override DbParameter GetParameter(string parameterName) { return list[IndexOf(parameterName)]; }
		public override int IndexOf(object value) { return list.IndexOf(value as SqlCeParameter); }
		public override int IndexOf(string parameterName) { return list.FindIndex(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase)); }
		public override void Insert(int index, object value) { list.Insert(index, (SqlCeParameter)value); }
		public override void Remove(object value) { list.Remove(value as SqlCeParameter); }
		public override void RemoveAt(int index) { list.RemoveAt(index); }
		public override void RemoveAt(string parameterName) { list.RemoveAt(IndexOf(parameterName)); }
		protected override void SetParameter(int index, DbParameter value) { list[index] = (SqlCeParameter)value; }
		protected override void SetParameter(string parameterName, DbParameter value) { list[IndexOf(parameterName)] = (SqlCeParameter)value; }
	}
}
