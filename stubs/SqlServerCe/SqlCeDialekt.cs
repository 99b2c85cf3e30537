// Stand-in for System.Data.SqlServerCe (SQL Server Compact): translates the SQL CE statements the program sends
// (INFORMATION_SCHEMA.TABLES, IDENTITY, @@IDENTITY, SET IDENTITY_INSERT, sp_rename, ALTER COLUMN, TOP n, N'..')
// into what SQLite does with the same result.
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
	internal static class SqlCeDialekt
	{
		private const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant | RegexOptions.Singleline;
		private const string Name = @"\[?(\w+)\]?";
		private static readonly Regex identityInsert = new Regex(@"^\s*SET\s+IDENTITY_INSERT\s+\S+\s+(ON|OFF)\s*;?\s*$", I);
		private static readonly Regex spRename = new Regex(@"^\s*(EXEC(UTE)?\s+)?sp_rename\s+N?'([^']+)'\s*,\s*N?'([^']+)'\s*;?\s*$", I);
		private static readonly Regex alterIdentity = new Regex(@"^\s*ALTER\s+TABLE\s+" + Name + @"\s+ALTER\s+COLUMN\s+" + Name + @"\s+IDENTITY\s*\(\s*(-?\d+)\s*,\s*-?\d+\s*\)\s*;?\s*$", I);
		private static readonly Regex alterTyp = new Regex(@"^\s*ALTER\s+TABLE\s+" + Name + @"\s+ALTER\s+COLUMN\s+" + Name + @"\s+(.+?)\s*;?\s*$", I);
		private static readonly Regex ddl = new Regex(@"^\s*(CREATE\s+TABLE|ALTER\s+TABLE)\b", I);
		private static readonly Regex identitySpalte = new Regex(@"\b(\w+)\s+\w+\s+IDENTITY\s*\(\s*-?\d+\s*,\s*-?\d+\s*\)(\s+NOT\s+NULL)?(\s+PRIMARY\s+KEY)?", I);
		private static readonly Regex textTyp = new Regex(@"(\bN?VARCHAR\s*\(\s*\d+\s*\)|\bN?CHAR\s*\(\s*\d+\s*\)|(?<![(,]\s*)\bN?TEXT\b)(?!\s+COLLATE)", I);	// eine Spalte namens TEXT (Geoobjekte) ist kein Typ
		private static readonly Regex top = new Regex(@"^(\s*SELECT\s+(DISTINCT\s+)?)TOP\s*\(?\s*(\d+)\s*\)?\s+(.*?)\s*;?\s*$", I);
		private static readonly Regex nString = new Regex(@"(?<![\w'])N'", I);
		/// <summary>
		/// Only TABLE_NAME and TABLE_TYPE are offered here, unlike SQL Server Compact, whose
		/// INFORMATION_SCHEMA.TABLES view has further columns such as TABLE_SCHEMA.
		/// </summary>
		private const string Tabellen = "(SELECT name COLLATE NOCASE AS TABLE_NAME, 'TABLE' AS TABLE_TYPE FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite^_%' ESCAPE '^')";

		// liefert die SQLite-Anweisung, oder null wenn nichts mehr auszuführen ist
		public static string Uebersetze(SqliteConnection conn, string sql)
		{
			Match m;
			if (identityInsert.IsMatch(sql))
			{
				// The statement is dropped, so explicit identity values are taken even without
				// IDENTITY_INSERT ON, unlike SQL Server Compact, which rejects them then.
				return null;		// SQLite erlaubt Werte für identity_id immer
			}
			if ((m = spRename.Match(sql)).Success)
			{
				return "ALTER TABLE [" + m.Groups[3].Value + "] RENAME TO [" + m.Groups[4].Value + "]";
			}
			if ((m = alterIdentity.Match(sql)).Success)
			{
				// nächster Wert = Startwert (AUTOINCREMENT nimmt mindestens Max(identity_id) + 1)
				string t = m.Groups[1].Value;
				Ausfuehren(conn, "DELETE FROM sqlite_sequence WHERE name = @t COLLATE NOCASE", t);
				Ausfuehren(conn, "INSERT INTO sqlite_sequence (name, seq) SELECT name, " + (long.Parse(m.Groups[3].Value) - 1) + " FROM sqlite_master WHERE type = 'table' AND name = @t COLLATE NOCASE", t);
				return null;
			}
			if ((m = alterTyp.Match(sql)).Success)
			{
				SpalteAendern(conn, m.Groups[1].Value, m.Groups[2].Value, m.Groups[3].Value);
				return null;
			}
			if (ddl.IsMatch(sql))
			{
				sql = identitySpalte.Replace(sql, "$1 INTEGER PRIMARY KEY AUTOINCREMENT");
				sql = TextTyp(sql);
			}
			if ((m = top.Match(sql)).Success)
			{
				sql = m.Groups[1].Value + m.Groups[4].Value + " LIMIT " + m.Groups[3].Value;
			}
			sql = sql.Replace("@@IDENTITY", "last_insert_rowid()").Replace("@@identity", "last_insert_rowid()");
			sql = Regex.Replace(sql, @"\bINFORMATION_SCHEMA\.TABLES\b", Tabellen, I);
			return nString.Replace(sql, "'");
		}

		// Texte vergleicht SQL CE ohne Groß-/Kleinschreibung
		private static string TextTyp(string sql)
		{
			return textTyp.Replace(sql, "$1 COLLATE NOCASE");
		}

		// ALTER COLUMN mit neuem Typ: Tabelle mit geändertem Spaltentyp neu aufbauen, Daten und Zähler übernehmen
		private static void SpalteAendern(SqliteConnection conn, string tabelle, string spalte, string typ)
		{
			string create = Ausfuehren(conn, "SELECT sql FROM sqlite_master WHERE type = 'table' AND name = @t COLLATE NOCASE", tabelle) as string;
			if (create == null)
			{
				throw new SqliteException("The specified table does not exist. [ " + tabelle + " ]");
			}
			Regex r = new Regex(@"([(,]\s*)(""" + spalte + @"""|\[" + spalte + @"\]|\b" + spalte + @"\b)\s+[^,]*?(?=\s*,|\s*\)\s*$)", I);
			if (!r.IsMatch(create))
			{
				throw new SqliteException("The column name is not valid. [ Column name = " + spalte + " ]");
			}
			string neu = r.Replace(create, x => x.Groups[1].Value + x.Groups[2].Value + " " + TextTyp(typ), 1);
			neu = Regex.Replace(neu, @"^\s*CREATE\s+TABLE\s+(""[^""]+""|\[[^\]]+\]|\S+)", "CREATE TABLE [SqlCeNeu]", I);
			object seq = Ausfuehren(conn, "SELECT seq FROM sqlite_sequence WHERE name = @t COLLATE NOCASE", tabelle);
			try
			{
				using (SqliteCommand c = new SqliteCommand("BEGIN; " + neu + "; INSERT INTO [SqlCeNeu] SELECT * FROM [" + tabelle + "]; DROP TABLE [" + tabelle + "]; ALTER TABLE [SqlCeNeu] RENAME TO [" + tabelle + "]; COMMIT", conn))
				{
					c.ExecuteNonQuery();
				}
			}
			catch
			{
				try { Ausfuehren(conn, "ROLLBACK", null); } catch { }
				throw;
			}
			if (seq != null && seq != DBNull.Value)
			{
				Ausfuehren(conn, "UPDATE sqlite_sequence SET seq = max(seq, " + Convert.ToInt64(seq) + ") WHERE name = @t COLLATE NOCASE", tabelle);
			}
		}

		private static object Ausfuehren(SqliteConnection conn, string sql, string t)
		{
			using (SqliteCommand c = new SqliteCommand(sql, conn))
			{
				if (t != null) c.Parameters.Add(new SqliteParameter("@t", t));
				return c.ExecuteScalar();
			}
		}
	}
}
