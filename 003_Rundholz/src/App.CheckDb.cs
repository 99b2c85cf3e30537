using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using System.Data;
using System.IO;
using Resco.Controls.OutlookControls;
using System.Data.SqlServerCe;
using Microsoft.Win32;
using Resco.Controls.CommonControls;
using System.Data.SqlClient;
using Sense;
using Rundholz;

namespace Rundholz
{
  public partial class App : ClassDbAppBase
    {
    /// <summary>
    /// Returns false only when the user declines deleting an unconvertible database, or when
    /// closing, deleting or reinitialising it throws; otherwise it returns true, also when no
    /// conversion was needed. It must run with an open database connection, because every step
    /// issues SQL through ExecuteSqlCommand.
    /// </summary>
    public bool CheckDb()
    {
      // Becomes true as soon as any upgrade step runs. It makes sure the backup is taken only
      // once, and at the end it decides between the success message and the prompt to delete the
      // database.
      bool read_con = false;
      // Stays empty when the older config table is missing or has no rows; the second stage then
      // reads the version from the settings store instead.
      string db_version = "";

      // Only databases in the older layout still have this table, because step 0020 calls
      // DeleteTable on it after moving its values.
      if (dsKonfigAllgemein.TableExists())
      {    // SQL if table exist !!
        // Reset reloads the table so that RecordCount reflects the current database before it is
        // tested.
        dsKonfigAllgemein.Reset();
        if (dsKonfigAllgemein.RecordCount > 0)
        {    // check DB version
          // Takes four characters starting at index 6. For example, a stored value whose
          // characters 6 to 9 are "0012" gives "0012" and starts the chain at step 0012. A value
          // shorter than ten characters makes Substring throw.
          db_version = dsKonfigAllgemein.Load("VERSION").GetFormatedValue().Substring(6, 4);
          // When both slices match, the database is already current and the first stage is
          // skipped. Step numbers outside the chain run no step here.
          if (db_version != GetSwVersion().Substring(6, 4))
          {

            // --------------------------------------------------------------------- 0009
            if (db_version == "0009" || db_version == "0008")
            {       // falls noch bei Version < 3.5, Datei in neuer Version einlesen, db_version anpassen
              // The same guard opens every step. Only the first step that runs takes the backup
              // and reloads the config row, and later steps in the same call see read_con already
              // set.
              if (!read_con)
              {
                // The backup suffix matches the placeholder file name that the final message
                // replaces with the name from Globals.konvert_db.
                Sichern(true, "_Auto_Version");
                dsKonfigAllgemein.Reset();
                dsKonfigAllgemein.Read();
              }
              read_con = true;

              // Only a 0008 database gets this Manteldaten rebuild. A 0009 database already has
              // KORR_STUECK and goes straight on to the shared 0009 changes below.
              if (db_version == "0008")
              {      // von V3.4 auf V3.5.xx konvertieren
                // Reset before RecordCount, so the count is current. An empty table has no rows to
                // carry over and is deleted instead of rebuilt.
                dsManteldaten.Reset();
                if (dsManteldaten.RecordCount > 0)
                {
                  // The rename keeps the rows under a temporary name. The rows are then copied
                  // into a freshly created Manteldaten table.
                  ExecuteSqlCommand("sp_rename 'Manteldaten', 'MantelTemp'");    // Spalten identity_id hinzufügen
                  // The new column is added to the temporary copy so that the INSERT ... SELECT
                  // below, which names KORR_STUECK on both sides, finds it in the source as well.
                  AddColumn("MantelTemp", "KORR_STUECK", "INT"); // Spaltenbezeichnung , Spaltentyp // neue Spalte einfügen

                  // alte Tabelle löschen und neu einlesen
                  GlobalsDb.mydataset.Tables.Remove(dsManteldaten.TableName);
                  // The rename left no table called Manteldaten, and the cached DataTable was just
                  // removed from GlobalsDb.mydataset. This Reset therefore has to produce the
                  // table that the INSERT below targets.
                  dsManteldaten.Reset();
                  // Identity insert lets the copied rows keep their identity_id values instead of
                  // getting new ones.
                  ExecuteSqlCommand("SET IDENTITY_INSERT Manteldaten ON");
                  // The same list is used for the target and the source, so every name must exist
                  // in both tables. A new column has to be added here and through AddColumn
                  // together.
                  String cmd = "ID_FILE, ID_TYPE, LOS, POLTER, HA, HS, GKL, STKL, LANG, DM, FM, FM_GES, ENTR, RiAb, RiAbArt, Kal, Nutz, Bemerk, WO_ID, STUECK, STUECK_GES, ABZUG_CM, ABZUG_PER, ABZUG_TYPE, HS_HAUPT, LONGITUDE, LATITUDE, KORR_STUECK, DU_STAT, UUID, identity_id";
                  ExecuteSqlCommand("INSERT INTO Manteldaten (" + cmd + ") SELECT " + cmd + " FROM MantelTemp");
                  ExecuteSqlCommand("SET IDENTITY_INSERT Manteldaten OFF");

                  // Reloads the table so the scan below sees the copied rows.
                  dsManteldaten.Reset();
                  // Starts at 0, so a table whose identities are all null or not above 0 is
                  // reseeded to start at 1.
                  long maxID = 0;
                  while (!dsManteldaten.Eof)
                  {    // Endwert finden
                    // Keeps the largest identity seen. For identities 3, 9 and 5, maxID ends at 9.
                    if (dsManteldaten.Identity > maxID && dsManteldaten.Identity != null) maxID = (long)dsManteldaten.Identity;
                    dsManteldaten.MoveNext();
                  }
                  // Reseeds the identity to start one past the largest copied value. With maxID 9
                  // it runs IDENTITY (10, 1), so the next new row gets 10 and does not reuse a
                  // copied value.
                  ExecuteSqlCommand("ALTER TABLE Manteldaten ALTER COLUMN identity_id IDENTITY (" + (maxID + 1).ToString() + ", 1)");
                  // The temporary copy is dropped only after the rows have been copied and the
                  // identity reseeded.
                  ExecuteSqlCommand("DROP TABLE MantelTemp");
                }
                else dsManteldaten.DeleteTable();
              }

              // This column is dropped in place without a temporary copy. The cached DataTable is
              // then removed and reloaded so that its columns match the table again.
              ExecuteSqlCommand("ALTER TABLE KonfigAllgemein DROP COLUMN PIEPSER"); // Spalte löschen
              // alte Tabelle löschen und neu einlesen
              GlobalsDb.mydataset.Tables.Remove(dsKonfigAllgemein.TableName);
              dsKonfigAllgemein.Reset();

              // Kopfdaten gains LATITUDE and LONGITUDE through the same rename, add, copy and
              // reseed sequence used for Manteldaten.
              dsKopfdaten.Reset();
              // Only a table with rows is rebuilt. An empty one is deleted and reloaded in the
              // else branch.
              if (dsKopfdaten.RecordCount > 0)
              {
                ExecuteSqlCommand("sp_rename 'Kopfdaten', 'KopfTemp'");    // Spalten identity_id hinzufügen
                AddColumn("KopfTemp", "LATITUDE", "NVARCHAR(11)"); // Spaltenbezeichnung , Spaltentyp // neue Spalte einfügen
                AddColumn("KopfTemp", "LONGITUDE", "NVARCHAR(11)"); // Spaltenbezeichnung , Spaltentyp // neue Spalte einfügen

                // alte Tabelle löschen und neu einlesen
                GlobalsDb.mydataset.Tables.Remove(dsKopfdaten.TableName);
                dsKopfdaten.Reset();
                ExecuteSqlCommand("SET IDENTITY_INSERT Kopfdaten ON");
                // This list already names LATITUDE and LONGITUDE, which exist in KopfTemp only
                // because of the two AddColumn calls above.
                String cmd = "LISTE, DATUM, DU_MARK, DU_ANZAHL, HNRSET, HNR_LAST, HNR_ON, AUTO_VB, MODELL_VB, LAST_WO, SEL_LOS, SEL_POL, SEL_WO, SEL_VB, SEL_MV, SEL_HV, LISTE1, LISTE2, LISTE3, LISTE4, LISTE5, LISTE6, LISTE7, LISTE8, LISTE9, LISTE10, LISTE11, LISTE12, LISTE13, LISTE14, LISTE15, LISTE16, LISTE17, LISTE18, LISTE19, LISTE20, LISTE21, LISTE22, LISTE23, LISTE24, LISTE25, LISTE26, LISTE27, LISTE28, LISTE29, LISTE30, LISTE31, LISTE32, LISTE33, LISTE34, LISTE35, LISTE36, LISTE37, LISTE38, LISTE39, LISTE40, RECHNUNG, LIEFERSCHEIN, GUTSCHRIFT, DU_STAT, UUID, identity_id";
                ExecuteSqlCommand("INSERT INTO Kopfdaten (" + cmd + ") SELECT " + cmd + " FROM KopfTemp");
                ExecuteSqlCommand("SET IDENTITY_INSERT Kopfdaten OFF");

                dsKopfdaten.Reset();
                long maxID = 0;
                while (!dsKopfdaten.Eof)
                {    // Endwert finden
                  if (dsKopfdaten.Identity > maxID && dsKopfdaten.Identity != null) maxID = (long)dsKopfdaten.Identity;
                  dsKopfdaten.MoveNext();
                }
                // Reseeds to one past the largest copied Kopfdaten identity, as in the Manteldaten
                // rebuild.
                ExecuteSqlCommand("ALTER TABLE Kopfdaten ALTER COLUMN identity_id IDENTITY (" + (maxID + 1).ToString() + ", 1)");
                ExecuteSqlCommand("DROP TABLE KopfTemp");
              }
              else
              {
                // Unlike the empty Manteldaten case, Reset is called directly after the delete, so
                // dsKopfdaten is reloaded before the next step.
                dsKopfdaten.DeleteTable();
                dsKopfdaten.Reset();
              }

              // The filter limits the loop to rows with ID_TYPE 2. Only their KORREKTUR values are
              // rewritten.
              dsHoehedaten.Reset("ID_TYPE = 2");
              while (!dsHoehedaten.Eof)
              {
                dsHoehedaten.Read();
                // Replaces each value by its distance from 100. For example, 30 becomes 70 and 100
                // becomes 0. Applying it twice would restore the old value, so this must run only
                // once, which the version bump below ensures.
                dsHoehedaten.Field("KORREKTUR").lVal = 100 - ConvertToInt(dsHoehedaten.Field("KORREKTUR").lVal);
                // Each row is saved without writing to the database. The single Update after the
                // loop writes all changed rows together.
                dsHoehedaten.SaveDsNoUpdate();
                dsHoehedaten.MoveNext();
              }
              dsHoehedaten.Update();
              // The blocks are separate ifs and not else-ifs, so setting the next number here
              // makes step 0010 run in the same call.
              db_version = "0010";
            }

            // --------------------------------------------------------------------- 0010
            if (db_version == "0010")
            {       // falls noch bei Version 3.5-3.6, Datei in neuer Version einlesen, db_version anpassen
              if (!read_con)
              {
                Sichern(true, "_Auto_Version");
                dsKonfigAllgemein.Reset();
                dsKonfigAllgemein.Read();
              }
              read_con = true;

              // Step 0010 changes no schema. It only takes the backup if that is still due and
              // moves on to 0011.
              db_version = "0011";
            }

            // --------------------------------------------------------------------- 0011
            if (db_version == "0011")
            {       // falls noch bei Version 3.5-3.6, Datei in neuer Version einlesen, db_version anpassen
              if (!read_con)
              {
                Sichern(true, "_Auto_Version");
                dsKonfigAllgemein.Reset();
                dsKonfigAllgemein.Read();
              }
              read_con = true;

              // Polterdaten
              dsPolterdaten.Reset();
              // Polterdaten gains the text columns POLTER5 to POLTER8 through the rename, add,
              // copy and reseed sequence.
              if (dsPolterdaten.RecordCount > 0)
              {
                ExecuteSqlCommand("sp_rename 'Polterdaten', 'PolterTemp'");    // Spalten identity_id hinzufügen
                AddColumn("PolterTemp", "POLTER5", "NVARCHAR(40)"); // Spaltenbezeichnung , Spaltentyp // neue Spalte einfügen
                AddColumn("PolterTemp", "POLTER6", "NVARCHAR(40)"); // Spaltenbezeichnung , Spaltentyp // neue Spalte einfügen
                AddColumn("PolterTemp", "POLTER7", "NVARCHAR(40)"); // Spaltenbezeichnung , Spaltentyp // neue Spalte einfügen
                AddColumn("PolterTemp", "POLTER8", "NVARCHAR(40)"); // Spaltenbezeichnung , Spaltentyp // neue Spalte einfügen
                // alte Tabelle löschen und neu einlesen
                GlobalsDb.mydataset.Tables.Remove(dsPolterdaten.TableName);
                dsPolterdaten.Reset();
                ExecuteSqlCommand("SET IDENTITY_INSERT Polterdaten ON");
                // The four new POLTER columns appear in this list between POLTER4 and LONGITUDE.
                // They exist in PolterTemp only because of the AddColumn calls above.
                String cmd = "ID_FILE, POLTER, DATUM, GRUPPE, POLTER1, POLTER2, POLTER3, POLTER4, POLTER5, POLTER6, POLTER7, POLTER8, LONGITUDE, LATITUDE, LAST, DU_STAT, UUID, identity_id";
                ExecuteSqlCommand("INSERT INTO Polterdaten (" + cmd + ") SELECT " + cmd + " FROM PolterTemp");
                ExecuteSqlCommand("SET IDENTITY_INSERT Polterdaten OFF");
                dsPolterdaten.Reset();
                long maxID = 0;
                while (!dsPolterdaten.Eof)
                {    // Endwert finden
                  if (dsPolterdaten.Identity > maxID && dsPolterdaten.Identity != null) maxID = (long)dsPolterdaten.Identity;
                  dsPolterdaten.MoveNext();
                }
                ExecuteSqlCommand("ALTER TABLE Polterdaten ALTER COLUMN identity_id IDENTITY (" + (maxID + 1).ToString() + ", 1)");
                ExecuteSqlCommand("DROP TABLE PolterTemp");
              }
              else dsPolterdaten.DeleteTable();
              // An empty Polterdaten table was deleted above and not reloaded here.
              db_version = "0012";
            }

            // --------------------------------------------------------------------- 0012
            if (db_version == "0012")
            {       // falls noch bei Version 3.7-3.7.3, Datei in neuer Version einlesen, db_version anpassen
              if (!read_con)
              {
                Sichern(true, "_Auto_Version");
                dsKonfigAllgemein.Reset();
                dsKonfigAllgemein.Read();
              }
              read_con = true;

              // The config table is rebuilt without a RecordCount test, so this step relies on
              // KonfigAllgemein having rows, as the first stage already checked.
              ExecuteSqlCommand("sp_rename 'KonfigAllgemein', 'KonfigAllgemeinTemp'");    // Spalten identity_id hinzufügen
              // ANSICHT_VORSCHAU is added to the copy so that the list below can select it.
              AddColumn("KonfigAllgemeinTemp", "ANSICHT_VORSCHAU", "INT");

              // alte Tabelle löschen und neu einlesen
              GlobalsDb.mydataset.Tables.Remove(dsKonfigAllgemein.TableName);
              // Removing the cached table and calling Reset produces a new KonfigAllgemein for the
              // copy, matching the data tables.
              dsKonfigAllgemein.Reset();

              ExecuteSqlCommand("SET IDENTITY_INSERT KonfigAllgemein ON");
              String cmd = "LIC0, LIC1, LIC2, LIC3, LIC4, VERSION, WALDORT_ANSICHT, SEL_FILE, HNR_LAST, ACTIVE_FORM, ACTIVE_FORM_INFO1, ACTIVE_FORM_INFO2, ACTIVE_FORM_INFO3, ANSICHT_VORSCHAU, identity_id";
              ExecuteSqlCommand("INSERT INTO KonfigAllgemein (" + cmd + ") SELECT " + cmd + " FROM KonfigAllgemeinTemp");
              ExecuteSqlCommand("SET IDENTITY_INSERT KonfigAllgemein OFF");

              dsKonfigAllgemein.Reset();
              // Unlike the data tables, the config table is reseeded at 1 with no scan for the
              // largest copied identity.
              ExecuteSqlCommand("ALTER TABLE KonfigAllgemein ALTER COLUMN identity_id IDENTITY (1, 1)");
              ExecuteSqlCommand("DROP TABLE KonfigAllgemeinTemp");

              dsKonfigAllgemein.Reset();
              // Reloads and reads the config row so that the new column can be given a value.
              dsKonfigAllgemein.Read();
              // The column was just added and holds no value, so it is set to 0 and saved with
              // SaveDs.
              dsKonfigAllgemein.Field("ANSICHT_VORSCHAU").lVal = 0;
              dsKonfigAllgemein.SaveDs();
              db_version = "0013";
            }

            // --------------------------------------------------------------------- 0013
            if (db_version == "0013")
            {       // falls noch bei Version < 3.10, Datei in neuer Version einlesen, db_version anpassen
              if (!read_con)
              {
                Sichern(true, "_Auto_Version");
                dsKonfigAllgemein.Reset();
                dsKonfigAllgemein.Read();
              }
              read_con = true;

              // Vorbeldaten
              dsVorbeldaten.Reset();
              // Preis is widened to BIGINT in place in Vorbeldaten, Holzdaten and Preise, with no
              // temporary copy. Each cached DataTable is then dropped and reloaded so its column
              // type follows.
              ExecuteSqlCommand("ALTER TABLE Vorbeldaten ALTER COLUMN Preis BIGINT"); // Spaltenbezeichnung , Spaltentyp

              // alte Tabelle löschen und neu einlesen
              GlobalsDb.mydataset.Tables.Remove(dsVorbeldaten.TableName);
              dsVorbeldaten.Reset();

              // Holzdaten
              dsHolzdaten.Reset();
              ExecuteSqlCommand("ALTER TABLE Holzdaten ALTER COLUMN Preis BIGINT"); // Spaltenbezeichnung , Spaltentyp

              // alte Tabelle löschen und neu einlesen
              GlobalsDb.mydataset.Tables.Remove(dsHolzdaten.TableName);
              dsHolzdaten.Reset();

              // Preisdaten
              dsPreisdaten.TableName = "Preise";
              // At this step the price table is still called Preise, so dsPreisdaten is pointed at
              // that name first. Step 0018 later renames it.
              dsPreisdaten.Reset();
              ExecuteSqlCommand("ALTER TABLE Preise ALTER COLUMN Preis BIGINT"); // Spaltenbezeichnung , Spaltentyp

              // alte Tabelle löschen und neu einlesen
              GlobalsDb.mydataset.Tables.Remove(dsPreisdaten.TableName);
              dsPreisdaten.Reset();
              // Holzdaten and Preise are widened without a RecordCount test, so this step expects
              // all three tables to exist.
              db_version = "0014";
            }

            // --------------------------------------------------------------------- 0014
            if (db_version == "0014")
            {       // falls noch bei Version < 3.10, Datei in neuer Version einlesen, db_version anpassen
              if (!read_con)
              {
                Sichern(true, "_Auto_Version");
                dsKonfigAllgemein.Reset();
                dsKonfigAllgemein.Read();
              }
              read_con = true;

              // Vorbeldaten
              dsVorbeldaten.Reset();
              // Vorbeldaten gains RFakt through the rebuild sequence. An empty table is deleted
              // instead.
              if (dsVorbeldaten.RecordCount > 0)
              {
                ExecuteSqlCommand("sp_rename 'Vorbeldaten', 'VorbelTemp'");    // Spalten identity_id hinzufügen
                AddColumn("VorbelTemp", "RFakt", "INT"); // Spaltenbezeichnung , Spaltentyp // neue Spalte einfügen

                // alte Tabelle löschen und neu einlesen
                GlobalsDb.mydataset.Tables.Remove(dsVorbeldaten.TableName);
                dsVorbeldaten.Reset();
                ExecuteSqlCommand("SET IDENTITY_INSERT Vorbeldaten ON");
                // RFakt is listed between UFakt and ENTR and is taken from VorbelTemp, where
                // AddColumn created it.
                String cmd = "ID_FILE, ID_TYPE, LOS, POLTER, HA, HS, GKL, STKL_VON, STKL_BIS, LANG, AHL, UFakt, RFakt, ENTR, Kal, Nutz, Bemerk, Preis, WO_ID, MODELL, DU_STAT, UUID, identity_id";
                ExecuteSqlCommand("INSERT INTO Vorbeldaten (" + cmd + ") SELECT " + cmd + " FROM VorbelTemp");
                ExecuteSqlCommand("SET IDENTITY_INSERT Vorbeldaten OFF");

                dsVorbeldaten.Reset();
                long maxID = 0;
                while (!dsVorbeldaten.Eof)
                {    // Endwert finden
                  if (dsVorbeldaten.Identity > maxID && dsVorbeldaten.Identity != null) maxID = (long)dsVorbeldaten.Identity;
                  dsVorbeldaten.MoveNext();
                }
                ExecuteSqlCommand("ALTER TABLE Vorbeldaten ALTER COLUMN identity_id IDENTITY (" + (maxID + 1).ToString() + ", 1)");
                ExecuteSqlCommand("DROP TABLE VorbelTemp");
              }
              else dsVorbeldaten.DeleteTable();
              db_version = "0015";
            }

            // --------------------------------------------------------------------- 0015
            if (db_version == "0015")
            {       // falls noch bei Version 3.8-3.9, Datei in neuer Version einlesen, db_version anpassen
              if (!read_con)
              {
                Sichern(true, "_Auto_Version");
                dsKonfigAllgemein.Reset();
                dsKonfigAllgemein.Read();
              }
              read_con = true;

              // Step 0015 only takes the backup if that is still due and moves on to 0016.
              db_version = "0016";
            }

            // --------------------------------------------------------------------- 0016
            if (db_version == "0016")
            {       // falls noch bei Version < 3.12, Datei in neuer Version einlesen, db_version anpassen
              if (!read_con)
              {
                Sichern(true, "_Auto_Version");
                dsKonfigAllgemein.Reset();
                dsKonfigAllgemein.Read();
              }
              read_con = true;

              ExecuteSqlCommand("sp_rename 'KonfigAllgemein', 'KonfigAllgemeinTemp'");    // Spalten identity_id hinzufügen
              // KLUPPE is added to the config copy, and the list below selects it after
              // ANSICHT_VORSCHAU.
              AddColumn("KonfigAllgemeinTemp", "KLUPPE", "INT");

              // alte Tabelle löschen und neu einlesen
              GlobalsDb.mydataset.Tables.Remove(dsKonfigAllgemein.TableName);
              dsKonfigAllgemein.Reset();

              ExecuteSqlCommand("SET IDENTITY_INSERT KonfigAllgemein ON");
              String cmd = "LIC0, LIC1, LIC2, LIC3, LIC4, VERSION, WALDORT_ANSICHT, SEL_FILE, HNR_LAST, ACTIVE_FORM, ACTIVE_FORM_INFO1, ACTIVE_FORM_INFO2, ACTIVE_FORM_INFO3, ANSICHT_VORSCHAU, KLUPPE, identity_id";
              ExecuteSqlCommand("INSERT INTO KonfigAllgemein (" + cmd + ") SELECT " + cmd + " FROM KonfigAllgemeinTemp");
              ExecuteSqlCommand("SET IDENTITY_INSERT KonfigAllgemein OFF");

              dsKonfigAllgemein.Reset();
              ExecuteSqlCommand("ALTER TABLE KonfigAllgemein ALTER COLUMN identity_id IDENTITY (1, 1)");
              ExecuteSqlCommand("DROP TABLE KonfigAllgemeinTemp");

              dsKonfigAllgemein.Reset();
              dsKonfigAllgemein.Read();
              // The new KLUPPE column starts without a value, so it is set to 0 and saved, as was
              // done for ANSICHT_VORSCHAU in step 0012.
              dsKonfigAllgemein.Field("KLUPPE").lVal = 0;
              dsKonfigAllgemein.SaveDs();
              db_version = "0017";
            }

            // --------------------------------------------------------------------- 0017
            if (db_version == "0017")
            {       // falls noch bei Version < 3.12.1, Datei in neuer Version einlesen, db_version anpassen
              if (!read_con)
              {
                Sichern(true, "_Auto_Version");
                dsKonfigAllgemein.Reset();
                dsKonfigAllgemein.Read();
              }
              read_con = true;

              // Preisdaten
              dsPreisdaten.TableName = "Preise";
              dsPreisdaten.Reset();
              // Preise gains STUECK, VOL, FM, RM and PREIS_GES through the rebuild sequence.
              if (dsPreisdaten.RecordCount > 0)
              {
                ExecuteSqlCommand("sp_rename 'Preise', 'PreiseTemp'");    // Spalten identity_id hinzufügen
                AddColumn("PreiseTemp", "STUECK", "INT"); // Spaltenbezeichnung , Spaltentyp // neue Spalte einfügen
                AddColumn("PreiseTemp", "VOL", "INT"); // Spaltenbezeichnung , Spaltentyp // neue Spalte einfügen
                AddColumn("PreiseTemp", "FM", "INT"); // Spaltenbezeichnung , Spaltentyp // neue Spalte einfügen
                AddColumn("PreiseTemp", "RM", "INT"); // Spaltenbezeichnung , Spaltentyp // neue Spalte einfügen
                AddColumn("PreiseTemp", "PREIS_GES", "BIGINT"); // Spaltenbezeichnung , Spaltentyp // neue Spalte einfügen

                // alte Tabelle löschen und neu einlesen
                GlobalsDb.mydataset.Tables.Remove(dsPreisdaten.TableName);
                dsPreisdaten.Reset();

                ExecuteSqlCommand("SET IDENTITY_INSERT Preise ON");
                // All five new columns appear in this list and are read from PreiseTemp, where the
                // AddColumn calls above created them.
                String cmd = "ID_FILE, HA, HS, GKL, STKL, Preis, Einheit, STUECK, VOL, FM, RM, Preis_GES, SORT_STAT, DU_STAT, UUID, identity_id";
                ExecuteSqlCommand("INSERT INTO Preise (" + cmd + ") SELECT " + cmd + " FROM PreiseTemp");
                ExecuteSqlCommand("SET IDENTITY_INSERT Preise OFF");

                dsPreisdaten.Reset();
                long maxID = 0;
                while (!dsPreisdaten.Eof)
                {    // Endwert finden
                  if (dsPreisdaten.Identity > maxID && dsPreisdaten.Identity != null) maxID = (long)dsPreisdaten.Identity;
                  dsPreisdaten.MoveNext();
                }
                ExecuteSqlCommand("ALTER TABLE Preise ALTER COLUMN identity_id IDENTITY (" + (maxID + 1).ToString() + ", 1)");
                ExecuteSqlCommand("DROP TABLE PreiseTemp");
              }
              else dsPreisdaten.DeleteTable();

              db_version = "0018";
            }

            // --------------------------------------------------------------------- 0018
            if (db_version == "0018")
            {       // falls noch bei Version < 3.13, Datei in neuer Version einlesen, db_version anpassen
              if (!read_con)
              {
                Sichern(true, "_Auto_Version");
                dsKonfigAllgemein.Reset();
                dsKonfigAllgemein.Read();
              }
              read_con = true;

              // Preisdaten
              dsPreisdaten.TableName = "Preise";
              dsPreisdaten.Reset();
              // Rows are kept by renaming the table itself to Preisdaten. The cached DataTable
              // under the old name is removed first.
              if (dsPreisdaten.RecordCount > 0)
              {
                GlobalsDb.mydataset.Tables.Remove(dsPreisdaten.TableName);
                ExecuteSqlCommand("sp_rename 'Preise', 'Preisdaten'");
              }
              else dsPreisdaten.DeleteTable();
              // Both branches leave dsPreisdaten pointing at the new name, so every later use
              // finds Preisdaten.
              dsPreisdaten.TableName = "Preisdaten";
              db_version = "0019";
            }

            // --------------------------------------------------------------------- 0019
            if (db_version == "0019")
            {       // falls noch bei Version < 3.15, Datei in neuer Version einlesen, db_version anpassen
              if (!read_con) { Sichern(true, "_Auto_Version"); dsKonfigAllgemein.Reset(); dsKonfigAllgemein.Read(); }
              read_con = true;

              // bVersionChange is set only when LIC3 holds a value before LIC0 and LIC1 are reset
              // below. This is the only place in this method that sets it.
              if (!dsKonfigAllgemein.Load("LIC3").IsEmpty) bVersionChange = true;
              dsKonfigAllgemein.Read();

              // LIC0 becomes 0 and LIC1 becomes Crypt(0), the same pair written to a fresh
              // settings store at the end of this method.
              dsKonfigAllgemein.Field("LIC0").lVal = 0;
              dsKonfigAllgemein.Field("LIC1").lVal = Crypt(0);
              // SaveDs writes the changed row back before step 0020 copies it into the settings
              // store.
              dsKonfigAllgemein.SaveDs();
              db_version = "0020";
            }

            // --------------------------------------------------------------------- 0020
            if (db_version == "0020")
            {       // falls noch bei Version < 4.8, Datei in neuer Version einlesen, db_version anpassen
              if (!read_con) { Sichern(true, "_Auto_Version"); dsKonfigAllgemein.Reset(); dsKonfigAllgemein.Read(); }
              read_con = true;

              // Resets the settings store before WriteKonfig fills it from the old config table.
              dsEinstellungen.Reset();

              // Each column of the old config row is written under the same key, using the value
              // returned by GetNoSpacesValue. VERSION is copied too, but step 0021 is already
              // chosen here through db_version.
              WriteKonfig("LIC0", dsKonfigAllgemein.Load("LIC0").GetNoSpacesValue());
              WriteKonfig("LIC1", dsKonfigAllgemein.Load("LIC1").GetNoSpacesValue());
              WriteKonfig("LIC2", dsKonfigAllgemein.Load("LIC2").GetNoSpacesValue());
              WriteKonfig("LIC3", dsKonfigAllgemein.Load("LIC3").GetNoSpacesValue());
              WriteKonfig("LIC4", dsKonfigAllgemein.Load("LIC4").GetNoSpacesValue());
              WriteKonfig("VERSION", dsKonfigAllgemein.Load("VERSION").GetNoSpacesValue());
              WriteKonfig("WALDORT_ANSICHT", dsKonfigAllgemein.Load("WALDORT_ANSICHT").GetNoSpacesValue());
              WriteKonfig("SEL_FILE", dsKonfigAllgemein.Load("SEL_FILE").GetNoSpacesValue());
              WriteKonfig("HNR_LAST", dsKonfigAllgemein.Load("HNR_LAST").GetNoSpacesValue());
              WriteKonfig("ACTIVE_FORM", dsKonfigAllgemein.Load("ACTIVE_FORM").GetNoSpacesValue());
              WriteKonfig("ACTIVE_FORM_INFO1", dsKonfigAllgemein.Load("ACTIVE_FORM_INFO1").GetNoSpacesValue());
              WriteKonfig("ACTIVE_FORM_INFO2", dsKonfigAllgemein.Load("ACTIVE_FORM_INFO2").GetNoSpacesValue());
              WriteKonfig("ACTIVE_FORM_INFO3", dsKonfigAllgemein.Load("ACTIVE_FORM_INFO3").GetNoSpacesValue());
              WriteKonfig("ANSICHT_VORSCHAU", dsKonfigAllgemein.Load("ANSICHT_VORSCHAU").GetNoSpacesValue());
              WriteKonfig("KLUPPE", dsKonfigAllgemein.Load("KLUPPE").GetNoSpacesValue());

              // The old table is deleted once its values are copied. On later starts TableExists
              // fails, so only the second stage applies.
              dsKonfigAllgemein.DeleteTable();

              db_version = "0021";
            }
          }
        }
      }

      // The second stage applies to databases that already keep their settings in the settings
      // store, including one moved there by step 0020 in this same call.
      dsEinstellungen.Reset();
      // A settings store with no rows skips all conversion, and the defaults below are written
      // instead.
      if (dsEinstellungen.RecordCount > 0)
      {
        // db_version is still empty when the first stage did not read a version, so it is read
        // from the VERSION key, using the same 6 to 9 slice.
        if (db_version == "")
          db_version = ReadKonfig("VERSION").Substring(6, 4);

        // After step 0020, db_version is "0021", so conversion continues here without reading the
        // settings store again.
        if (db_version != GetSwVersion().Substring(6, 4))
        {

          // --------------------------------------------------------------------- 0021
          if (db_version == "0021")
          {       // falls noch bei Version < V4.8, Datei in neuer Version einlesen, db_version anpassen
            // From here on the config lives in the settings store, so the guard only takes the
            // backup and does not reload KonfigAllgemein.
            if (!read_con)
            {
              Sichern(true, "_Auto_Version");
            }
            read_con = true;

            // Polterdaten
            dsPolterdaten.Reset();
            // Polterdaten gains LOS. The list below places it right after ID_FILE, which works
            // because the columns are matched by name.
            if (dsPolterdaten.RecordCount > 0)
            {
              ExecuteSqlCommand("sp_rename 'Polterdaten', 'PolterdatenTemp'");    // Spalten identity_id hinzufügen
              AddColumn("PolterdatenTemp", "LOS", "INT"); // Spaltenbezeichnung , Spaltentyp // neue Spalte einfügen
              // alte Tabelle löschen und neu einlesen
              GlobalsDb.mydataset.Tables.Remove(dsPolterdaten.TableName);
              dsPolterdaten.Reset();

              ExecuteSqlCommand("SET IDENTITY_INSERT Polterdaten ON");
              String cmd = "ID_FILE, LOS, POLTER, DATUM, GRUPPE, POLTER1, POLTER2, POLTER3, POLTER4, POLTER5, POLTER6, POLTER7, POLTER8, LONGITUDE, LATITUDE, LAST, DU_STAT, UUID, identity_id";
              ExecuteSqlCommand("INSERT INTO Polterdaten (" + cmd + ") SELECT " + cmd + " FROM PolterdatenTemp");
              ExecuteSqlCommand("SET IDENTITY_INSERT Polterdaten OFF");

              dsPolterdaten.Reset();
              long maxID = 0;
              while (!dsPolterdaten.Eof)
              {    // Endwert finden
                if (dsPolterdaten.Identity > maxID && dsPolterdaten.Identity != null) maxID = (long)dsPolterdaten.Identity;
                dsPolterdaten.MoveNext();
              }
              ExecuteSqlCommand("ALTER TABLE Polterdaten ALTER COLUMN identity_id IDENTITY (" + (maxID + 1).ToString() + ", 1)");
              ExecuteSqlCommand("DROP TABLE PolterdatenTemp");
            }
            else dsPolterdaten.DeleteTable();

            // Losdaten
            dsLosdaten.Reset();
            // Losdaten gains SEL_POL as BIGINT through the same rebuild sequence.
            if (dsLosdaten.RecordCount > 0)
            {
              ExecuteSqlCommand("sp_rename 'Losdaten', 'LosdatenTemp'");    // Spalten identity_id hinzufügen
              AddColumn("LosdatenTemp", "SEL_POL", "BIGINT"); // Spaltenbezeichnung , Spaltentyp // neue Spalte einfügen
              // alte Tabelle löschen und neu einlesen
              GlobalsDb.mydataset.Tables.Remove(dsLosdaten.TableName);
              dsLosdaten.Reset();

              ExecuteSqlCommand("SET IDENTITY_INSERT Losdaten ON");
              String cmd = "ID_FILE, LOS, DATUM, DU_MARK, DU_ANZAHL, HNR_LAST, SEL_POL, LOS1, LOS2, LOS3, LOS4, LOS5, LOS6, LOS7, LOS8, LOS9, LOS10, LOS11, LOS12, LOS13, LOS14, LOS15, LOS16, LOS17, LOS18, LOS19, LOS20, LOS21, LOS22, LOS23, LOS24, LOS25, LOS26, LOS27, LOS28, LOS29, LOS30, LOS31, LOS32, LOS33, LOS34, LOS35, LOS36, LOS37, LOS38, LOS39, LOS40, LONGITUDE, LATITUDE, DU_STAT, UUID, identity_id";
              ExecuteSqlCommand("INSERT INTO Losdaten (" + cmd + ") SELECT " + cmd + " FROM LosdatenTemp");
              ExecuteSqlCommand("SET IDENTITY_INSERT Losdaten OFF");

              dsLosdaten.Reset();
              long maxID = 0;
              while (!dsLosdaten.Eof)
              {    // Endwert finden
                if (dsLosdaten.Identity > maxID && dsLosdaten.Identity != null) maxID = (long)dsLosdaten.Identity;
                dsLosdaten.MoveNext();
              }
              ExecuteSqlCommand("ALTER TABLE Losdaten ALTER COLUMN identity_id IDENTITY (" + (maxID + 1).ToString() + ", 1)");
              ExecuteSqlCommand("DROP TABLE LosdatenTemp");
            }
            else dsLosdaten.DeleteTable();

            // Sektionsdaten
            dsSektionsdaten.Reset();
            // Sektionsdaten gains ten columns: HA2 and HA3, GKL2 and GKL3, and five percentage
            // columns. The list below selects all of them from the temporary copy.
            if (dsSektionsdaten.RecordCount > 0)
            {
              ExecuteSqlCommand("sp_rename 'Sektionsdaten', 'SektionsdatenTemp'");    // Spalten identity_id hinzufügen
              AddColumn("SektionsdatenTemp", "HA2", "NVARCHAR(3)");
              AddColumn("SektionsdatenTemp", "HA3", "NVARCHAR(3)");
              AddColumn("SektionsdatenTemp", "HA_Proz", "INT");
              AddColumn("SektionsdatenTemp", "HA2_Proz", "INT");
              AddColumn("SektionsdatenTemp", "HA3_Proz", "INT");
              AddColumn("SektionsdatenTemp", "GKL2", "NVARCHAR(3)");
              AddColumn("SektionsdatenTemp", "GKL3", "NVARCHAR(3)");
              AddColumn("SektionsdatenTemp", "GKL_Proz", "INT");
              AddColumn("SektionsdatenTemp", "GKL2_Proz", "INT");
              AddColumn("SektionsdatenTemp", "GKL3_Proz", "INT");
              // alte Tabelle löschen und neu einlesen
              GlobalsDb.mydataset.Tables.Remove(dsSektionsdaten.TableName);
              dsSektionsdaten.Reset();

              ExecuteSqlCommand("SET IDENTITY_INSERT Sektionsdaten ON");
              String cmd = "ID_FILE, ID_TYPE, LOS, POLTER, SEKTION, TEIL, HOEHE, AHL, LANG_v, LANG_h, SEKT_LANG, LANG_Av, LANG_Ah, LANG_A, LANG_Bv, LANG_Bh, LANG_B, HOHE_A, HOHE_B, VOL_A, VOL_B, VOL_C, VOL, RFakt, RM, UFakt, FM, HA, HS, GKL, STKL, ENTR, STUECK, Kal, Nutz, Bemerk, WO_ID, HS_HAUPT, Einht_RM, LONGITUDE, LATITUDE, DU_STAT, UUID, identity_id";
              ExecuteSqlCommand("INSERT INTO Sektionsdaten (" + cmd + ") SELECT " + cmd + " FROM SektionsdatenTemp");
              ExecuteSqlCommand("SET IDENTITY_INSERT Sektionsdaten OFF");

              dsSektionsdaten.Reset();
              long maxID = 0;
              while (!dsSektionsdaten.Eof)
              {    // Endwert finden
                if (dsSektionsdaten.Identity > maxID && dsSektionsdaten.Identity != null) maxID = (long)dsSektionsdaten.Identity;
                dsSektionsdaten.MoveNext();
              }
              ExecuteSqlCommand("ALTER TABLE Sektionsdaten ALTER COLUMN identity_id IDENTITY (" + (maxID + 1).ToString() + ", 1)");
              ExecuteSqlCommand("DROP TABLE SektionsdatenTemp");
            }
            else dsSektionsdaten.DeleteTable();

            db_version = "0022";
          }

          // --------------------------------------------------------------------- 0022
          if (db_version == "0022")
          {       // falls noch bei Version < 4.8.x, db_version anpassen
            if (!read_con)
            {
              Sichern(true, "_Auto_Version");
            }
            read_con = true;

            dsSektionsdaten.Reset();
            if (dsSektionsdaten.RecordCount > 0)
            {
              // Rows copied in step 0021 have no value in the new percentage columns. Only ID_TYPE
              // 2 rows whose HA_Proz is NULL get 100 for HA_Proz and GKL_Proz, so values already
              // set are left alone.
              ExecuteSqlCommand("UPDATE Sektionsdaten SET HA_Proz = 100, GKL_Proz = 100 WHERE ID_TYPE = 2 AND HA_Proz IS NULL");
            }
            else dsSektionsdaten.DeleteTable();

            db_version = "0023";
          }

          // --------------------------------------------------------------------- 0023
          if (db_version == "0023")
          {       // falls noch bei Version < 4.8.x Beta, db_version anpassen
            if (!read_con)
            {
              Sichern(true, "_Auto_Version");
            }
            read_con = true;

            dsSektionsdaten.Reset();
            if (dsSektionsdaten.RecordCount > 0)
            {
              ExecuteSqlCommand("sp_rename 'Sektionsdaten', 'SektionsdatenTemp'");    // Spalten identity_id hinzufügen
              // PROZENT is added to the copy, and the list below selects it after STUECK.
              AddColumn("SektionsdatenTemp", "PROZENT", "INT");
              // alte Tabelle löschen und neu einlesen
              GlobalsDb.mydataset.Tables.Remove(dsSektionsdaten.TableName);
              dsSektionsdaten.Reset();

              ExecuteSqlCommand("SET IDENTITY_INSERT Sektionsdaten ON");
              String cmd = "ID_FILE, ID_TYPE, LOS, POLTER, SEKTION, TEIL, HOEHE, AHL, LANG_v, LANG_h, SEKT_LANG, LANG_Av, LANG_Ah, LANG_A, LANG_Bv, LANG_Bh, LANG_B, HOHE_A, HOHE_B, VOL_A, VOL_B, VOL_C, VOL, RFakt, RM, UFakt, FM, HA, HA2, HA3, HA_Proz, HA2_Proz, HA3_Proz, HS, GKL, GKL2, GKL3, GKL_Proz, GKL2_Proz, GKL3_Proz, STKL, ENTR, STUECK, Kal, Nutz, Bemerk, WO_ID, HS_HAUPT, Einht_RM, LONGITUDE, LATITUDE, DU_STAT, UUID, identity_id";
              ExecuteSqlCommand("INSERT INTO Sektionsdaten (" + cmd + ") SELECT " + cmd + " FROM SektionsdatenTemp");
              ExecuteSqlCommand("SET IDENTITY_INSERT Sektionsdaten OFF");

              dsSektionsdaten.Reset();
              long maxID = 0;
              while (!dsSektionsdaten.Eof)
              {    // Endwert finden
                if (dsSektionsdaten.Identity > maxID && dsSektionsdaten.Identity != null) maxID = (long)dsSektionsdaten.Identity;
                dsSektionsdaten.MoveNext();
              }
              ExecuteSqlCommand("ALTER TABLE Sektionsdaten ALTER COLUMN identity_id IDENTITY (" + (maxID + 1).ToString() + ", 1)");
              ExecuteSqlCommand("DROP TABLE SektionsdatenTemp");
            }
            else dsSektionsdaten.DeleteTable();

            db_version = "0024";
          }

          // --------------------------------------------------------------------- 0024
          if (db_version == "0024")
          {       // falls noch bei Version < 4.9, db_version anpassen
            if (!read_con)
            {
              Sichern(true, "_Auto_Version");
            }
            read_con = true;

            // Holzdaten
            dsHolzdaten.Reset();
            if (dsHolzdaten.RecordCount > 0)
            {
              ExecuteSqlCommand("sp_rename 'Holzdaten', 'HolzdatenTemp'");    // Spalten identity_id hinzufügen
              // Holzdaten gains NF through the rebuild sequence.
              AddColumn("HolzdatenTemp", "NF", "INT"); // Spaltenbezeichnung , Spaltentyp // neue Spalte einfügen
              // alte Tabelle löschen und neu einlesen
              GlobalsDb.mydataset.Tables.Remove(dsHolzdaten.TableName);
              dsHolzdaten.Reset();

              ExecuteSqlCommand("SET IDENTITY_INSERT Holzdaten ON");
              // NF does not appear in this list, so copied rows leave it at the new table's
              // default.
              String cmd = "ID_FILE, ID_TYPE, LOS, POLTER, HNr, KLST_A, KLST_N, HA, HS, GKL, STKL, LANG, DM, AHL, RM, UFakt, FM, STUECK, ENTR, RiAb, RiAbArt, Kal, Nutz, Bemerk, Preis, Frei1, Frei2, Frei3, Bem_Flag, Einht_RM, WO_ID, ABZUG_CM, ABZUG_PER, ABZUG_TYPE, HS_HAUPT, Schaetz, LONGITUDE, LATITUDE, DU_STAT, UUID, identity_id";
              ExecuteSqlCommand("INSERT INTO Holzdaten (" + cmd + ") SELECT " + cmd + " FROM HolzdatenTemp");
              ExecuteSqlCommand("SET IDENTITY_INSERT Holzdaten OFF");

              dsHolzdaten.Reset();
              long maxID = 0;
              while (!dsHolzdaten.Eof)
              {    // Endwert finden
                if (dsHolzdaten.Identity > maxID && dsHolzdaten.Identity != null) maxID = (long)dsHolzdaten.Identity;
                dsHolzdaten.MoveNext();
              }
              ExecuteSqlCommand("ALTER TABLE Holzdaten ALTER COLUMN identity_id IDENTITY (" + (maxID + 1).ToString() + ", 1)");
              ExecuteSqlCommand("DROP TABLE HolzdatenTemp");
            }
            else dsHolzdaten.DeleteTable();

            // Kopfdaten
            dsKopfdaten.Reset();
            if (dsKopfdaten.RecordCount > 0)
            {
              ExecuteSqlCommand("sp_rename 'Kopfdaten', 'KopfTemp'");    // Spalten identity_id hinzufügen
              // Kopfdaten gains SEL_NF, but the list below does not name it, so copied rows leave
              // it at the default.
              AddColumn("KopfTemp", "SEL_NF", "BIGINT"); // Spaltenbezeichnung , Spaltentyp // neue Spalte einfügen
              // alte Tabelle löschen und neu einlesen
              GlobalsDb.mydataset.Tables.Remove(dsKopfdaten.TableName);
              dsKopfdaten.Reset();

              ExecuteSqlCommand("SET IDENTITY_INSERT Kopfdaten ON");
              String cmd = "LISTE, DATUM, DU_MARK, DU_ANZAHL, HNRSET, HNR_LAST, HNR_ON, AUTO_VB, MODELL_VB, LAST_WO, SEL_LOS, SEL_POL, SEL_WO, SEL_VB, SEL_MV, SEL_HV, LISTE1, LISTE2, LISTE3, LISTE4, LISTE5, LISTE6, LISTE7, LISTE8, LISTE9, LISTE10, LISTE11, LISTE12, LISTE13, LISTE14, LISTE15, LISTE16, LISTE17, LISTE18, LISTE19, LISTE20, LISTE21, LISTE22, LISTE23, LISTE24, LISTE25, LISTE26, LISTE27, LISTE28, LISTE29, LISTE30, LISTE31, LISTE32, LISTE33, LISTE34, LISTE35, LISTE36, LISTE37, LISTE38, LISTE39, LISTE40, RECHNUNG, LIEFERSCHEIN, GUTSCHRIFT, DU_STAT, UUID, identity_id";
              ExecuteSqlCommand("INSERT INTO Kopfdaten (" + cmd + ") SELECT " + cmd + " FROM KopfTemp");
              ExecuteSqlCommand("SET IDENTITY_INSERT Kopfdaten OFF");

              dsKopfdaten.Reset();
              long maxID = 0;
              while (!dsKopfdaten.Eof)
              {    // Endwert finden
                if (dsKopfdaten.Identity > maxID && dsKopfdaten.Identity != null) maxID = (long)dsKopfdaten.Identity;
                dsKopfdaten.MoveNext();
              }
              ExecuteSqlCommand("ALTER TABLE Kopfdaten ALTER COLUMN identity_id IDENTITY (" + (maxID + 1).ToString() + ", 1)");
              ExecuteSqlCommand("DROP TABLE KopfTemp");
            }
            else
            {
              dsKopfdaten.DeleteTable();
              dsKopfdaten.Reset();
            }

            db_version = "0025";
          }

          // --------------------------------------------------------------------- 0025
          if (db_version == "0025")
          {       // falls noch bei Version < 4.9.x, db_version anpassen
            if (!read_con)
            {
              Sichern(true, "_Auto_Version");
            }
            read_con = true;

            dsManteldaten.Reset();
            if (dsManteldaten.RecordCount > 0)
            {
              // Manteldaten is rebuilt with no AddColumn. Its rows are copied into the table that
              // Reset recreates, using the same list as step 0008.
              ExecuteSqlCommand("sp_rename 'Manteldaten', 'ManteldatenTemp'");    // Spalten identity_id hinzufügen
              // alte Tabelle löschen und neu einlesen
              GlobalsDb.mydataset.Tables.Remove(dsManteldaten.TableName);
              dsManteldaten.Reset();

              ExecuteSqlCommand("SET IDENTITY_INSERT Manteldaten ON");
              String cmd = "ID_FILE, ID_TYPE, LOS, POLTER, HA, HS, GKL, STKL, LANG, DM, FM, FM_GES, ENTR, RiAb, RiAbArt, Kal, Nutz, Bemerk, WO_ID, STUECK, STUECK_GES, ABZUG_CM, ABZUG_PER, ABZUG_TYPE, HS_HAUPT, LONGITUDE, LATITUDE, KORR_STUECK, DU_STAT, UUID, identity_id";
              ExecuteSqlCommand("INSERT INTO Manteldaten (" + cmd + ") SELECT " + cmd + " FROM ManteldatenTemp");
              ExecuteSqlCommand("SET IDENTITY_INSERT Manteldaten OFF");

              dsManteldaten.Reset();
              long maxID = 0;
              while (!dsManteldaten.Eof)
              {    // Endwert finden
                if (dsManteldaten.Identity > maxID && dsManteldaten.Identity != null) maxID = (long)dsManteldaten.Identity;
                dsManteldaten.MoveNext();
              }
              ExecuteSqlCommand("ALTER TABLE Manteldaten ALTER COLUMN identity_id IDENTITY (" + (maxID + 1).ToString() + ", 1)");
              ExecuteSqlCommand("DROP TABLE ManteldatenTemp");
            }
            else dsManteldaten.DeleteTable();

            // Sektionsdaten is rebuilt the same way, also with no new column, using the list from
            // step 0023 with PROZENT included.
            dsSektionsdaten.Reset();
            if (dsSektionsdaten.RecordCount > 0)
            {
              ExecuteSqlCommand("sp_rename 'Sektionsdaten', 'SektionsdatenTemp'");    // Spalten identity_id hinzufügen
              // alte Tabelle löschen und neu einlesen
              GlobalsDb.mydataset.Tables.Remove(dsSektionsdaten.TableName);
              dsSektionsdaten.Reset();

              ExecuteSqlCommand("SET IDENTITY_INSERT Sektionsdaten ON");
              String cmd = "ID_FILE, ID_TYPE, LOS, POLTER, SEKTION, TEIL, HOEHE, AHL, LANG_v, LANG_h, SEKT_LANG, LANG_Av, LANG_Ah, LANG_A, LANG_Bv, LANG_Bh, LANG_B, HOHE_A, HOHE_B, VOL_A, VOL_B, VOL_C, VOL, RFakt, RM, UFakt, FM, HA, HA2, HA3, HA_Proz, HA2_Proz, HA3_Proz, HS, GKL, GKL2, GKL3, GKL_Proz, GKL2_Proz, GKL3_Proz, STKL, ENTR, STUECK, PROZENT, Kal, Nutz, Bemerk, WO_ID, HS_HAUPT, Einht_RM, LONGITUDE, LATITUDE, DU_STAT, UUID, identity_id";
              ExecuteSqlCommand("INSERT INTO Sektionsdaten (" + cmd + ") SELECT " + cmd + " FROM SektionsdatenTemp");
              ExecuteSqlCommand("SET IDENTITY_INSERT Sektionsdaten OFF");

              dsSektionsdaten.Reset();
              long maxID = 0;
              while (!dsSektionsdaten.Eof)
              {    // Endwert finden
                if (dsSektionsdaten.Identity > maxID && dsSektionsdaten.Identity != null) maxID = (long)dsSektionsdaten.Identity;
                dsSektionsdaten.MoveNext();
              }
              ExecuteSqlCommand("ALTER TABLE Sektionsdaten ALTER COLUMN identity_id IDENTITY (" + (maxID + 1).ToString() + ", 1)");
              ExecuteSqlCommand("DROP TABLE SektionsdatenTemp");
            }
            else dsSektionsdaten.DeleteTable();

            // 0026 is the last number any step produces. A database at a number the chain does not
            // know runs no step, leaves read_con false, and reaches the delete prompt.
            db_version = "0026";
          }

          // read_con true means at least one step ran. The full software version is written so
          // that the next start finds matching numbers and skips the chain.
          if (read_con)
          {       // Dialog wird angezeigt, wenn vorher nicht noch bestätigt wird
            WriteKonfig("VERSION", GetSwVersion());
            // The wait cursor is hidden while the dialog waits for the user and shown again
            // afterwards, because the caller is still busy.
            ShowWaitCursor(false);
            // The placeholder file name in the localized text is replaced with the file name of
            // Globals.konvert_db before the text is shown.
            ShowMessageOk(GetKonfigString("Allgemein", "Datenbank wurde gesichert (xxxx_Version.sdf) und auf neue Struktur konvertiert.").Replace("xxxx_Version.sdf", Path.GetFileName(Globals.konvert_db)), GetKonfigString("Allgemein", "OK"));
            ShowWaitCursor(true);
          }
          else
          {
            // No step applied, because the stored number is unknown to the chain, so converting is
            // impossible and the user may only delete and recreate the database.
            ShowWaitCursor(false);
            if (ShowMessageYesNo(GetKonfigString("Allgemein", "Datenbank von alter Version gefunden. Datenbank wird gelöscht und neu erstellt!"), GetKonfigString("Allgemein", "OK"), GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
            {
              // A backup is still taken before the file is deleted, using the same suffix as the
              // conversion backup.
              Sichern(true, "_Auto_Version");
              try
              {
                // The connection is closed before the database file is deleted.
                CloseConnection();
                // The database file path is dbfile joined with Globals.dbext. Any failure from
                // here to InitApp is caught below.
                File.Delete(dbfile + Globals.dbext);
                InitApp();
              }
              catch (Exception ex)
              {
                // On failure the exception text is shown and false is returned. The wait cursor
                // stays hidden on this path.
                ShowMessageOk(ex.Message);
                return (false);
              }

              ShowWaitCursor(true);
              // Reloading the settings store after InitApp updates RecordCount, so the defaults
              // block below runs when the recreated store is empty.
              dsEinstellungen.Reset();
            }
            else
              return (false);
          }
        }
      }

      // A new or recreated database gets its first settings. Writing the full software version as
      // VERSION makes the next start treat it as current.
      if (dsEinstellungen.RecordCount == 0)
      {
        WriteKonfig("LIC0", "0");
        WriteKonfig("LIC1", Crypt(0));
        WriteKonfig("LIC2", SerialNumber);
        WriteKonfig("VERSION", GetSwVersion());
        WriteKonfig("WALDORT_ANSICHT", "0");
      }
      // The license entries are read from the registry on every call, before the two checks below
      // compare them.
      ReadRegistryLicense();
      // When LIC3 equals GetLicenseKey(), LIC4 holds this specific text and IsAelf() returns
      // false, both entries are cleared and the cleared values are written back to the registry.
      if (ReadKonfig("LIC3") == GetLicenseKey() && ReadKonfig("LIC4") == "AELF Bayern" && !IsAelf())
      {
        WriteKonfig("LIC3", "");
        WriteKonfig("LIC4", "");
        WriteRegistryLicense();
      }

      // Same check for a second LIC4 text tied to IsHessen(). It clears LIC3 and LIC4 and writes
      // them to the registry when that call returns false.
      if (ReadKonfig("LIC3") == GetLicenseKey() && ReadKonfig("LIC4") == "ZenbeTra" && !IsHessen())
      {
        WriteKonfig("LIC3", "");
        WriteKonfig("LIC4", "");
        WriteRegistryLicense();
      }

      // Reached after a completed conversion, after a recreate the user confirmed, or when no
      // conversion was needed.
      return (true);
      }
    }
  }
