// Stand-in for System.Data.SqlServerCe (SQL Server Compact): SqlCeDataAdapter and SqlCeCommandBuilder over the
// SqlCeCommand stand-in (Fill/Update of a DataSet, commands generated from the SELECT).
using System.Data.Common;

namespace System.Data.SqlServerCe
{
	public sealed class SqlCeDataAdapter : DbDataAdapter
	{
		internal event Action<RowUpdatingEventArgs> Aktualisierung;

		public SqlCeDataAdapter() { }
		public SqlCeDataAdapter(string selectCommandText, SqlCeConnection connection)
		{
			SelectCommand = new SqlCeCommand(selectCommandText, connection);
		}

		public new SqlCeCommand SelectCommand { get { return (SqlCeCommand)base.SelectCommand; } set { base.SelectCommand = value; } }
		public new SqlCeCommand InsertCommand { get { return (SqlCeCommand)base.InsertCommand; } set { base.InsertCommand = value; } }
		public new SqlCeCommand UpdateCommand { get { return (SqlCeCommand)base.UpdateCommand; } set { base.UpdateCommand = value; } }
		public new SqlCeCommand DeleteCommand { get { return (SqlCeCommand)base.DeleteCommand; } set { base.DeleteCommand = value; } }

		// Befehle ohne eigene Verbindung laufen (wie bei SQL CE) über die Verbindung des SELECT
		protected override void OnRowUpdating(RowUpdatingEventArgs value)
		{
			if (value.Command != null && value.Command.Connection == null && SelectCommand != null)
			{
				value.Command.Connection = SelectCommand.Connection;
			}
			if (Aktualisierung != null) Aktualisierung(value);
		}
	}

	public sealed class SqlCeCommandBuilder : DbCommandBuilder
	{
		public SqlCeCommandBuilder()
		{
			QuotePrefix = "[";
			QuoteSuffix = "]";
			ConflictOption = ConflictOption.OverwriteChanges;
		}
		public SqlCeCommandBuilder(SqlCeDataAdapter adapter) : this() { DataAdapter = adapter; }

		/// <summary>
		/// This is empty, so generated parameters get no type from the schema row, unlike SQL
		/// Server Compact, whose builder sets the column's type on each parameter.
		/// </summary>
		protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause) { }
		protected override string GetParameterName(int parameterOrdinal) { return "@p" + parameterOrdinal; }
		protected override string GetParameterName(string parameterName) { return "@" + parameterName; }
		protected override string GetParameterPlaceholder(int parameterOrdinal) { return "@p" + parameterOrdinal; }

		protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
		{
			SqlCeDataAdapter a = (SqlCeDataAdapter)adapter;
			if (a == DataAdapter)
				a.Aktualisierung -= RowUpdatingHandler;		// alter Adapter wird abgemeldet
			else
				a.Aktualisierung += RowUpdatingHandler;
		}
	}
}
