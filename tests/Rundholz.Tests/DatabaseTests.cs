/*
 * Exercises ClassDbDataset against a new SQL CE database file in a per-test temporary directory,
 * which InitApp creates and Dispose deletes again. The constructor replaces the static
 * GlobalsDb.mydataset, so the "GlobalsDb" collection keeps these tests from running in parallel
 * with others that use it. Neu appends a record by stepping past the last one before saving. The
 * tests cover insert, update, filter and delete, a value too large for its column, and a
 * rename-and-copy migration with a reseeded identity.
 */
using System;
using System.Data;
using System.IO;
using Sense;
using Xunit;

namespace Rundholz.Tests
{
	// ClassDbDataset über ClassDbAppBase/GlobalsDb auf einer neuen Datenbankdatei
	[Collection("GlobalsDb")]
	public class DatabaseTests : IDisposable
	{
		// wie die Datasets in DataTables.cs
		class TestDataset : ClassDbDataset
		{
			public TestDataset()
			{
				TableName = "Testdaten";
				// Reset(null) creates the table from this list when it is missing; the tests rely
				// on STUECK becoming an INT column and FM a BIGINT one.
				Fields = new ClassDbField[] {
					new ClassDbField("LOS",		ValidationType.Text,		10, 0),
					new ClassDbField("STUECK",	ValidationType.Numeric,	3, 0, 4),
					new ClassDbField("FM",		ValidationType.Numeric,	7, 3, 0),
					new ClassDbField("DATUM",	ValidationType.DateTime,	0)
				};
			}
		}

		readonly string dir = Path.Combine(Path.GetTempPath(), "RundholzDb" + Guid.NewGuid().ToString("N"));
		readonly ClassDbAppBase app = new ClassDbAppBase();
		readonly TestDataset ds = new TestDataset();

		public DatabaseTests()
		{
			Directory.CreateDirectory(dir);
			// Loaded DataTables are cached in this shared DataSet, so a new one keeps tables from
			// an earlier test out.
			GlobalsDb.mydataset = new DataSet("Dataset");
			// Given without extension; InitApp creates the file with ".sdf" appended, as the next
			// assertion checks.
			app.dbfile = Path.Combine(dir, "Rundholz");
			Assert.True(app.InitApp());
			Assert.True(File.Exists(app.dbfile + ".sdf"));
		}

		public void Dispose()
		{
			// Closed first so the database file is no longer open when the directory is deleted
			// recursively.
			app.CloseConnection();
			Directory.Delete(dir, true);
		}

		long? Neu(string los, long stueck, long fm, DateTime? datum)
		{
			// Stepping past the last record leaves the dataset at Eof, so SaveDs inserts a new row
			// instead of overwriting one, and Identity is then the new row's id.
			ds.MoveLast();
			ds.MoveNext();
			ds.ClearFields();
			ds.Field("LOS").strVal = los;
			ds.Field("STUECK").lVal = stueck;
			ds.Field("FM").lVal = fm;
			ds.Field("DATUM").dtVal = datum;
			ds.SaveDs();
			return ds.Identity;
		}

		[Fact]
		public void NeuAendernSuchenLoeschen()
		{
			Assert.False(ds.TableExists());			// Tabelle fehlt noch
			ds.Reset(null);						// wird aus den Feldern angelegt
			Assert.True(ds.TableExists());
			Assert.True(ds.Eof);

			DateTime datum = new DateTime(2024, 5, 17, 8, 30, 0);
			Assert.Equal(1L, Neu("L1", 5, 12345, datum));		// Identity des neuen Datensatzes
			Assert.Equal(2L, Neu("L2", 7, 99, null));
			Assert.Equal(3L, Neu("L3", 1, 10000000000, null));	// FM: 7+3 Stellen = BIGINT

			ds.Reset("LOS = 'l1'");					// Text ohne Groß-/Kleinschreibung wie SQL CE
			Assert.Equal(1, ds.RecordCount);
			ds.Read();
			Assert.Equal(12345L, ds.Field("FM").lVal);
			Assert.Equal(datum, ds.Field("DATUM").dtVal);
			ds.Field("STUECK").lVal = 8;
			// Saving on a record that was read updates it: the next filter still finds identity 1.
			ds.SaveDs();

			ds.Reset("STUECK = 8");
			Assert.Equal(1, ds.RecordCount);
			Assert.Equal(1L, ds.Identity);
			Assert.Equal("L1", ds.Load("LOS").strVal);

			ds.Reset("LOS = 'L2'");
			ds.DeleteDs();
			ds.Reset(null);
			Assert.Equal(2, ds.RecordCount);
			ds.MoveLast();
			Assert.Equal(3L, ds.Identity);
			Assert.Equal(10000000000L, ds.Load("FM").lVal);
			Assert.Equal(4L, Neu("L4", 2, 1, null));			// Identity läuft weiter
		}

		[Fact]
		public void WertPasstNichtInsFeld()
		{
			ds.Reset(null);
			Neu("L1", 5, 1, null);
			ds.MoveLast();
			ds.MoveNext();
			ds.ClearFields();
			ds.Field("STUECK").lVal = 10000000000;		// INT-Spalte
			// Staged first, then written by Update; the count stays 1 before and after a reload,
			// so the value never reached the INT column.
			ds.SaveDsNoUpdate();
			ds.Update();
			Assert.Equal(1, ds.RecordCount);			// nicht gespeichert
			ds.Reset(null);
			Assert.Equal(1, ds.RecordCount);
		}

		[Fact]
		public void MigrationWieCheckDb()
		{
			ds.Reset(null);
			Neu("L1", 1, 1, null);
			Neu("L2", 2, 2, null);
			Assert.True(app.ExecuteSqlCommand("sp_rename 'Testdaten', 'TestTemp'"));
			app.AddColumn("TestTemp", "BEMERK", "NVARCHAR(20)");
			// Dropping the cached table makes Reset recreate Testdaten from Fields instead of
			// reusing the old definition.
			GlobalsDb.mydataset.Tables.Remove(ds.TableName);
			ds.Reset(null);							// neu angelegt, leer
			Assert.Equal(0, ds.RecordCount);
			// Lets the copy keep ids 1 and 2; the shared column list leaves BEMERK behind in
			// TestTemp.
			Assert.True(app.ExecuteSqlCommand("SET IDENTITY_INSERT Testdaten ON"));
			string cmd = "LOS, STUECK, FM, DATUM, identity_id";
			Assert.True(app.ExecuteSqlCommand("INSERT INTO Testdaten (" + cmd + ") SELECT " + cmd + " FROM TestTemp"));
			Assert.True(app.ExecuteSqlCommand("SET IDENTITY_INSERT Testdaten OFF"));
			// Reseeds so the next inserts get 10 and 11.
			Assert.True(app.ExecuteSqlCommand("ALTER TABLE Testdaten ALTER COLUMN identity_id IDENTITY (10, 1)"));
			Assert.True(app.ExecuteSqlCommand("ALTER TABLE Testdaten ALTER COLUMN STUECK BIGINT"));
			Assert.True(app.ExecuteSqlCommand("DROP TABLE TestTemp"));
			Assert.False(app.ExecuteSqlCommand("DROP TABLE TestTemp"));	// Fehler -> false

			GlobalsDb.mydataset.Tables.Remove(ds.TableName);
			ds.Reset(null);
			Assert.Equal(2, ds.RecordCount);
			ds.MoveLast();
			Assert.Equal(2L, ds.Identity);
			Assert.Equal(10L, Neu("L3", 3, 3, null));
			Assert.Equal(11L, Neu("L4", 10000000000, 4, null));		// STUECK jetzt BIGINT

			// Datensicherung: schließen, kopieren, wieder öffnen
			app.CloseConnection();
			// Copied while the connection is closed; after reopening all 4 rows must still be
			// there.
			File.Copy(app.dbfile + ".sdf", Path.Combine(dir, "Kopie.sdf"));
			app.OpenConnection();
			ds.Reset(null);
			Assert.Equal(4, ds.RecordCount);
		}
	}
}
