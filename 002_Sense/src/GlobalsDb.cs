using System;
using System.Data;
using System.Data.SqlServerCe;

namespace Sense
{
	/// <summary>
	/// Globale Daten der Datenbank: Verbindung, DataSet und Anwendung.
	/// </summary>
	public static class GlobalsDb
	{
		// offene Verbindung zur Datenbankdatei (ClassDbAppBase.OpenConnection)
		public static SqlCeConnection conn;

		// eine DataTable je ClassDbDataset.TableName; WriteXml schreibt sie unter <Dataset> (die DÜ sucht diesen Namen)
		public static DataSet mydataset = new DataSet("Dataset");

		// laufende Anwendung (WriteLog, activeForm)
		public static ClassDbAppBase theApp;
	}
}
