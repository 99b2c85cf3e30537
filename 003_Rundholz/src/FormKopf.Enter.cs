/*
 * Handles the Enter key of the header-data form as a step-by-step commit. It first moves focus off
 * the edited box, then it runs a contact search, moves to the next page of the field layout, or
 * saves the record. The layout comes from node_kopfdaten_header: the current Kopf element has
 * Seite children as pages, and their Feld children carry Feldname and Kontakt. After a successful
 * save, Globals.theApp.id_Los picks the mode: 0 saves a file (Liste) and carries its photo names
 * and GPS values to dependent data, any other value saves a Los whose dependent records follow its
 * number. The shared dataset cursors in Globals.theApp are walked with Reset, Eof, Read, SaveDs
 * and MoveNext, and the calling form's cursor is put back afterwards.
 */
using System;
using System.Windows.Forms;
using System.IO;

using Sense;

namespace Rundholz {
	public partial class FormKopf: FormDb {        
		// ----------------------------------------------
		// C o n t r o l   E v e n t   M e t h o d s
		// ----------------------------------------------
		// EnterErsatz for FocusControl
		public override void btEnter_Click(object sender, EventArgs e) {
            // bCanKontakt stays false on every exit from this handler except the page-advance
            // branch below, which sets it back to true.
            bCanKontakt = false;

            // The box that had focus is captured before Focus() moves it, because the search
            // checks below depend on which box Enter was pressed in.
            TextBoxDb tb = LastFocused;
            // The current Enabled states are kept so they can be restored unchanged, including
            // when a coordinate box was already disabled.
            bool bLATITUDE = tbLATITUDE.Enabled;
            bool bLONGITUDE = tbLONGITUDE.Enabled;
            // A disabled control cannot take focus, so both coordinate boxes are disabled only
            // around Focus() and cannot receive focus as it moves.
            tbLATITUDE.Enabled = false;
            tbLONGITUDE.Enabled = false;
            // Focus moves off the box being edited before any value is read or saved below.
            Focus();
            tbLATITUDE.Enabled = bLATITUDE;
            tbLONGITUDE.Enabled = bLONGITUDE;

            // Enter in search box 1 runs the group-1 search unless some other field of the current
            // Kopf links to contact group 1 and already holds a value. Kopf is picked 1-based by
            // id_Kopf, so id_Kopf 1 reads the first Kopf element.
            if (btSuche1.Visible && tb == tbSuche1) {
                // bLast stays true only if no field on any page matches. The break leaves just the
                // inner field loop, but bLast is never set back to true, so the remaining pages
                // cannot undo a match.
                bool bLast = true;
                // The XPath selections are evaluated again for every bound check and test, so the
                // result depends only on the XML and the current field values.
                for (int j = 0; j < node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite").Count; j++) {
                    for (int i = 0; i < node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[j].SelectNodes("Feld").Count; i++) {
                        // A match needs every test in order: Feldname is not "Suche", a Kontakt
                        // element exists and is non-empty, the form field named by Feldname is not
                        // empty, and the first nine characters of Kontakt are "Kontakte1". The &&
                        // chain stops at the first failing test, so a missing Kontakt element is
                        // never dereferenced. Example: a filled field with Kontakt "Kontakte1Name"
                        // blocks the search, but "Kontakte2Name" does not.
                        if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[j].SelectNodes("Feld")[i].SelectSingleNode("Feldname").InnerText != "Suche"
                            && node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[j].SelectNodes("Feld")[i].SelectSingleNode("Kontakt") != null
                            && node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[j].SelectNodes("Feld")[i].SelectSingleNode("Kontakt").InnerText != ""
                            && Field(node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[j].SelectNodes("Feld")[i].SelectSingleNode("Feldname").InnerText).IsEmpty == false
                            && node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[j].SelectNodes("Feld")[i].SelectSingleNode("Kontakt").InnerText.Substring(0, 9) == "Kontakte1") {
                            // One matching field is enough to skip the search for this box.
                            bLast = false;
                            break;
                        }
                    }
                }
                // When no linked field is filled, the button's click handler runs with the same
                // sender and args and Enter does nothing else. Otherwise control falls through to
                // paging and saving.
                if (bLast) {
                    btSuche1_Click(sender, e);
                    return;
                }
            }
            // Same check as for box 1, here for search box 2 and the prefix "Kontakte2".
            if (btSuche2.Visible && tb == tbSuche2) {
                bool bLast = true;
                for (int j = 0; j < node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite").Count; j++) {
                    for (int i = 0; i < node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[j].SelectNodes("Feld").Count; i++) {
                        if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[j].SelectNodes("Feld")[i].SelectSingleNode("Feldname").InnerText != "Suche"
                            && node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[j].SelectNodes("Feld")[i].SelectSingleNode("Kontakt") != null
                            && node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[j].SelectNodes("Feld")[i].SelectSingleNode("Kontakt").InnerText != ""
                            && Field(node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[j].SelectNodes("Feld")[i].SelectSingleNode("Feldname").InnerText).IsEmpty == false
                            && node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[j].SelectNodes("Feld")[i].SelectSingleNode("Kontakt").InnerText.Substring(0, 9) == "Kontakte2") {
                            bLast = false;
                            break;
                        }
                    }
                }
                if (bLast) {
                    btSuche2_Click(sender, e);
                    return;
                }
            }
            // Same check for search box 3 and the prefix "Kontakte3".
            if (btSuche3.Visible && tb == tbSuche3) {
                bool bLast = true;
                for (int j = 0; j < node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite").Count; j++) {
                    for (int i = 0; i < node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[j].SelectNodes("Feld").Count; i++) {
                        if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[j].SelectNodes("Feld")[i].SelectSingleNode("Feldname").InnerText != "Suche"
                            && node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[j].SelectNodes("Feld")[i].SelectSingleNode("Kontakt") != null
                            && node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[j].SelectNodes("Feld")[i].SelectSingleNode("Kontakt").InnerText != ""
                            && Field(node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[j].SelectNodes("Feld")[i].SelectSingleNode("Feldname").InnerText).IsEmpty == false
                            && node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[j].SelectNodes("Feld")[i].SelectSingleNode("Kontakt").InnerText.Substring(0, 9) == "Kontakte3") {
                            bLast = false;
                            break;
                        }
                    }
                }
                if (bLast) {
                    btSuche3_Click(sender, e);
                    return;
                }
            }
            // Same check for search box 4 and the prefix "Kontakte4".
            if (btSuche4.Visible && tb == tbSuche4) {
                bool bLast = true;
                for (int j = 0; j < node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite").Count; j++) {
                    for (int i = 0; i < node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[j].SelectNodes("Feld").Count; i++) {
                        if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[j].SelectNodes("Feld")[i].SelectSingleNode("Feldname").InnerText != "Suche"
                            && node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[j].SelectNodes("Feld")[i].SelectSingleNode("Kontakt") != null
                            && node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[j].SelectNodes("Feld")[i].SelectSingleNode("Kontakt").InnerText != ""
                            && Field(node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[j].SelectNodes("Feld")[i].SelectSingleNode("Feldname").InnerText).IsEmpty == false
                            && node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[j].SelectNodes("Feld")[i].SelectSingleNode("Kontakt").InnerText.Substring(0, 9) == "Kontakte4") {
                            bLast = false;
                            break;
                        }
                    }
                }
                if (bLast) {
                    btSuche4_Click(sender, e);
                    return;
                }
            }
            // Same check for search box 5 and the prefix "Kontakte5".
            if (btSuche5.Visible && tb == tbSuche5) {
                bool bLast = true;
                for (int j = 0; j < node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite").Count; j++) {
                    for (int i = 0; i < node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[j].SelectNodes("Feld").Count; i++) {
                        if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[j].SelectNodes("Feld")[i].SelectSingleNode("Feldname").InnerText != "Suche"
                            && node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[j].SelectNodes("Feld")[i].SelectSingleNode("Kontakt") != null
                            && node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[j].SelectNodes("Feld")[i].SelectSingleNode("Kontakt").InnerText != ""
                            && Field(node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[j].SelectNodes("Feld")[i].SelectSingleNode("Feldname").InnerText).IsEmpty == false
                            && node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[j].SelectNodes("Feld")[i].SelectSingleNode("Kontakt").InnerText.Substring(0, 9) == "Kontakte5") {
                            bLast = false;
                            break;
                        }
                    }
                }
                if (bLast) {
                    btSuche5_Click(sender, e);
                    return;
                }
            }

            // This is the number of Seite pages of the current Kopf. With three pages, id_Seite
            // values below 3 step forward, and only at 3 or higher does Enter go on to the final
            // save.
            int iMaxSeite = node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite").Count;
            if (id_Seite < iMaxSeite) {
                // Each page is saved before advancing. If SaveDs returns false, id_Seite stays
                // unchanged and only bCanKontakt is reset.
                if (SaveDs()) {
                    id_Seite++;
				    // ShowFocused is called after the increment, so it works with the new page
				    // number.
				    ShowFocused();
                }
                bCanKontakt = true;
			    return;
		    }

            // Eof with no current record marks a new record. In that case no old key is captured,
            // so none of the renaming or LOS reassignment below can happen.
            bool bEmpty = Dataset.Eof;
            string strLos = "";
            string strListe = "";
            if (bEmpty == false) {
                // The old key is read before SaveDs: LISTE in file mode (id_Los 0), LOS in Los
                // mode. After the save it is compared with Field(...) to detect a changed key,
                // e.g. LISTE renamed from A to B.
                if (Globals.theApp.id_Los == 0) {
                    strListe = Dataset.Load("LISTE").GetNoSpacesValue();
                } else {
                    strLos = Dataset.Load("LOS").GetNoSpacesValue();
                }
            }

            // Everything below runs only when the save succeeds. On failure the form stays as it
            // is, with bCanKontakt false.
            if (SaveDs()) {
                // Neue Datei 'gespeichert'
                if (Globals.theApp.id_Los == 0) {
                    // An id_File of -1 before the save means the file record was new. The flag is
                    // taken before id_File is overwritten and later decides whether the guided
                    // setup starts.
                    bool bOneFile = Globals.theApp.id_File == -1;
                    // CopyModell runs only for a new file with a chosen model (iModell not -1),
                    // and it runs while id_File is still -1.
                    if (Globals.theApp.id_File == -1 && Globals.theApp.iModell != -1) {
                        CopyModell();
                    }
                    // The saved record's identity becomes the selected file and is also written to
                    // the configuration under SEL_FILE.
                    Globals.theApp.id_File = Dataset.Identity;
                    Globals.theApp.WriteKonfig("SEL_FILE", Globals.theApp.id_File);

                    // LosBilder und PolterBilder umbenennen
                    if (bEmpty == false 
                        && strListe != Dataset.Field("LISTE").GetNoSpacesValue()
                        && Directory.Exists(Globals.fotopath + Globals.strSlash + strListe)) {
                        // Photos are renamed only for an existing file whose LISTE changed and
                        // whose old folder fotopath/oldListe exists. The files are renamed inside
                        // the old folder first, and then the folder itself is moved to the new
                        // LISTE name.
                        DirectoryInfo diSubfolder = new DirectoryInfo(Globals.fotopath + Globals.strSlash + strListe);
                        // In Polter-list mode the names are LISTE#POLTER#UUID#NN.jpg. Otherwise
                        // they are LISTE#L<los>#P<polter>#UUID#NN.jpg.
                        if (Globals.bPolterListe) {
                            // PolterBilder umbenennen
                            Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                            while (Globals.theApp.dsPolterdaten.Eof == false) {
                                // Files are found by the Polter record's UUID in the third
                                // #-separated segment. The wildcards ignore the old LISTE and
                                // POLTER parts.
                                FileInfo[] fiList = diSubfolder.GetFiles("*#*#" + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + "#*.jpg");
                                foreach (FileInfo fiFile in fiList) {
                                    // The two characters before ".jpg" are the picture number. For
                                    // a name ending "#07.jpg", Length-6 points at "07", giving 7,
                                    // and {0,2:00} writes it back as "07".
                                    int iPos = Globals.theApp.ConvertToInt(fiFile.FullName.Substring(fiFile.FullName.Length - 6, 2));
                                    fiFile.MoveTo(Globals.fotopath
                                            + Globals.strSlash + strListe
                                            + Globals.strSlash + Dataset.Field("LISTE").GetNoSpacesValue()
                                            + "#" + Globals.theApp.dsPolterdaten.Load("POLTER").GetNoSpacesValue()
                                            + "#" + Globals.theApp.dsPolterdaten.Load("UUID").GetNoSpacesValue()
                                            + "#" + String.Format("{0,2:00}", iPos) + ".jpg");
                                }
                                // The filtered Polter set is walked once, and the loop ends when
                                // its cursor reaches Eof.
                                Globals.theApp.dsPolterdaten.MoveNext();
                            }
                            // The folder is moved only after every file inside has its new name,
                            // because the target paths above still use the old folder name
                            // strListe.
                            diSubfolder.MoveTo(Globals.fotopath + Globals.strSlash + Dataset.Field("LISTE").GetNoSpacesValue());
                        } else {
                            // LosBilder umbenennen
                            Globals.theApp.dsLosdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                            // Each Los of the file is visited, and for it each Polter with that
                            // LOS, so every photo takes its L and P numbers from the current
                            // records.
                            while (Globals.theApp.dsLosdaten.Eof == false) {
                                Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File
                                    + " AND LOS = " + Globals.theApp.dsLosdaten.Load("LOS").GetNoSpacesValue());
                                while (Globals.theApp.dsPolterdaten.Eof == false) {
                                    // The pattern needs the L and P markers in front of the UUID
                                    // segment, so only Los-style names are renamed here.
                                    FileInfo[] fiList = diSubfolder.GetFiles("*#L*#P*#" + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + "#*.jpg");
                                    foreach (FileInfo fiFile in fiList) {
                                        int iPos = Globals.theApp.ConvertToInt(fiFile.FullName.Substring(fiFile.FullName.Length - 6, 2));
                                        fiFile.MoveTo(Globals.fotopath
                                            + Globals.strSlash + strListe
                                            + Globals.strSlash + Dataset.Field("LISTE").GetNoSpacesValue()
                                            + "#L" + Globals.theApp.dsLosdaten.Load("LOS").GetNoSpacesValue()
                                            + "#P" + Globals.theApp.dsPolterdaten.Load("POLTER").GetNoSpacesValue()
                                            + "#" + Globals.theApp.dsPolterdaten.Load("UUID").GetNoSpacesValue()
                                            + "#" + String.Format("{0,2:00}", iPos) + ".jpg");
                                    }
                                    Globals.theApp.dsPolterdaten.MoveNext();
                                }
                                Globals.theApp.dsLosdaten.MoveNext();
                            }
                            // As in Polter-list mode, the folder is renamed last.
                            diSubfolder.MoveTo(Globals.fotopath + Globals.strSlash + Dataset.Field("LISTE").GetNoSpacesValue());
                        }
                    }
                    // Hoehen,Holz,Mantel,Sektion GPS-Koordinaten uebernehmen
                    if (bChangeGps) {
                        // When bChangeGps is set, this record's LATITUDE and LONGITUDE are copied
                        // as text onto every Los, Polter, Holz, Mantel and Sektion record of the
                        // file.
                        Globals.theApp.dsLosdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                        while (Globals.theApp.dsLosdaten.Eof == false) {
                            // Every record follows the same order used throughout this handler:
                            // Read, set fields, SaveDs, MoveNext.
                            Globals.theApp.dsLosdaten.Read();
                            Globals.theApp.dsLosdaten.Field("LATITUDE").strVal = Dataset.Field("LATITUDE").strVal;
                            Globals.theApp.dsLosdaten.Field("LONGITUDE").strVal = Dataset.Field("LONGITUDE").strVal;
                            Globals.theApp.dsLosdaten.SaveDs();
                            Globals.theApp.dsLosdaten.MoveNext();
                        }
                        Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                        while (Globals.theApp.dsPolterdaten.Eof == false) {
                            Globals.theApp.dsPolterdaten.Read();
                            Globals.theApp.dsPolterdaten.Field("LATITUDE").strVal = Dataset.Field("LATITUDE").strVal;
                            Globals.theApp.dsPolterdaten.Field("LONGITUDE").strVal = Dataset.Field("LONGITUDE").strVal;
                            Globals.theApp.dsPolterdaten.SaveDs();
                            Globals.theApp.dsPolterdaten.MoveNext();
                        }
                        Globals.theApp.dsHolzdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                        while (Globals.theApp.dsHolzdaten.Eof == false) {
                            Globals.theApp.dsHolzdaten.Read();
                            Globals.theApp.dsHolzdaten.Field("LATITUDE").strVal = Dataset.Field("LATITUDE").strVal;
                            Globals.theApp.dsHolzdaten.Field("LONGITUDE").strVal = Dataset.Field("LONGITUDE").strVal;
                            Globals.theApp.dsHolzdaten.SaveDs();
                            Globals.theApp.dsHolzdaten.MoveNext();
                        }
                        Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                        while (Globals.theApp.dsManteldaten.Eof == false) {
                            Globals.theApp.dsManteldaten.Read();
                            Globals.theApp.dsManteldaten.Field("LATITUDE").strVal = Dataset.Field("LATITUDE").strVal;
                            Globals.theApp.dsManteldaten.Field("LONGITUDE").strVal = Dataset.Field("LONGITUDE").strVal;
                            Globals.theApp.dsManteldaten.SaveDs();
                            Globals.theApp.dsManteldaten.MoveNext();
                        }
                        Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                        while (Globals.theApp.dsSektionsdaten.Eof == false) {
                            Globals.theApp.dsSektionsdaten.Read();
                            Globals.theApp.dsSektionsdaten.Field("LATITUDE").strVal = Dataset.Field("LATITUDE").strVal;
                            Globals.theApp.dsSektionsdaten.Field("LONGITUDE").strVal = Dataset.Field("LONGITUDE").strVal;
                            Globals.theApp.dsSektionsdaten.SaveDs();
                            Globals.theApp.dsSektionsdaten.MoveNext();
                        }
                    }

                    // The guided setup starts only for a file that was new before this save. An
                    // existing file, or guidance switched off, goes to FormSelFile.
                    if (Globals.theApp.bBenutzerfuerung) {
                        if (bOneFile) {
                            // Vorbelastungen
                            if (Globals.theApp.formSelVorbel == null) Globals.theApp.formSelVorbel = new FormSelVorbel(Globals.theApp, 0);
                            if (Globals.theApp.formSelWaldort == null) Globals.theApp.formSelWaldort = new FormSelWaldort(Globals.theApp, 0);
                            Globals.theApp.bIsBenutzerfuerung = true;
                            Globals.theApp.formSelVorbel.InitDialog();
                            Globals.theApp.formSelVorbel.Hilf = 0;
                            // With no Vorbel records there is nothing to pick, so id_Vorbel is set
                            // to -1, id_Waldort to -2, and FormVorbel opens directly. Otherwise
                            // FormSelVorbel lists the records.
                            if (Globals.theApp.dsVorbeldaten.RecordCount == 0) {
                                Globals.theApp.id_Vorbel = -1;
                                Globals.theApp.id_Waldort = -2;
                                Globals.theApp.SwitchToForm("FormVorbel");
                            }
                            else {
                                Globals.theApp.SwitchToForm("FormSelVorbel");
                            }
                            return;
                        }
                    }
                    // File mode always returns here, so the Los-mode code below never runs when
                    // id_Los was 0.
                    Globals.theApp.SwitchToForm("FormSelFile");
                    return;
                }

                // Neues Los 'gespeichert'
                Globals.theApp.id_Los = Dataset.Identity;
                // The saved Los becomes the selected one, and its identity is stored as SEL_LOS in
                // the header record through Read, set and SaveDs.
                Globals.theApp.dsKopfdaten.Read();
                Globals.theApp.dsKopfdaten.Field("SEL_LOS").lVal = Globals.theApp.id_Los;
                Globals.theApp.dsKopfdaten.SaveDs();

                // LosdatenDatensatz aenderen
                if (bEmpty == false && strLos != Dataset.Field("LOS").GetNoSpacesValue()) {
                    // Records move to the new LOS only for an existing Los whose number changed.
                    // Outside Polter-list mode, Polter records of the file on the old number are
                    // moved first.
                    if (Globals.bPolterListe == false) {
                        // Polterdaten umsetzen auf ListeDatei
                        Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                        while (Globals.theApp.dsPolterdaten.Eof == false) {
                            // The match compares the no-spaces text of the old number, while the
                            // new value is written as lVal. Example: old LOS "3" and new LOS 5
                            // turns every matching record's LOS into 5.
                            if (Globals.theApp.dsPolterdaten.Load("LOS").GetNoSpacesValue() == strLos) {
                                Globals.theApp.dsPolterdaten.Read();
                                Globals.theApp.dsPolterdaten.Field("LOS").lVal = Dataset.Field("LOS").lVal;
                                Globals.theApp.dsPolterdaten.SaveDs();
                            }
                            Globals.theApp.dsPolterdaten.MoveNext();
                        }
                    }

                    // The calling form's Holz, Mantel or Sektion record (Hilf 1, 2 or 3) is
                    // remembered by identity, because the loops below leave all three shared
                    // cursors at Eof. The value stays -1 when there was no current record.
                    long? _CurrentId = -1;
                    if (Hilf == 1 && !Globals.theApp.dsHolzdaten.Eof)
                        _CurrentId = Globals.theApp.dsHolzdaten.Identity;
                    if (Hilf == 2 && !Globals.theApp.dsManteldaten.Eof)
                        _CurrentId = Globals.theApp.dsManteldaten.Identity;
                    if (Hilf == 3 && !Globals.theApp.dsSektionsdaten.Eof)
                        _CurrentId = Globals.theApp.dsSektionsdaten.Identity;

                    // Holz, Mantel and Sektion records of the file that are still on the old LOS
                    // get the new number.
                    Globals.theApp.dsHolzdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                    while (Globals.theApp.dsHolzdaten.Eof == false) {
                        if (Globals.theApp.dsHolzdaten.Load("LOS").GetNoSpacesValue() == strLos) {
                            Globals.theApp.dsHolzdaten.Read();
                            Globals.theApp.dsHolzdaten.Field("LOS").lVal = Dataset.Field("LOS").lVal;
                            Globals.theApp.dsHolzdaten.SaveDs();
                        }
                        Globals.theApp.dsHolzdaten.MoveNext();
                    }
                    Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                    while (Globals.theApp.dsManteldaten.Eof == false) {
                        if (Globals.theApp.dsManteldaten.Load("LOS").GetNoSpacesValue() == strLos) {
                            Globals.theApp.dsManteldaten.Read();
                            Globals.theApp.dsManteldaten.Field("LOS").lVal = Dataset.Field("LOS").lVal;
                            Globals.theApp.dsManteldaten.SaveDs();
                        }
                        Globals.theApp.dsManteldaten.MoveNext();
                    }
                    Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                    while (Globals.theApp.dsSektionsdaten.Eof == false) {
                        if (Globals.theApp.dsSektionsdaten.Load("LOS").GetNoSpacesValue() == strLos) {
                            Globals.theApp.dsSektionsdaten.Read();
                            Globals.theApp.dsSektionsdaten.Field("LOS").lVal = Dataset.Field("LOS").lVal;
                            Globals.theApp.dsSektionsdaten.SaveDs();
                        }
                        Globals.theApp.dsSektionsdaten.MoveNext();
                    }
                    // The calling form's dataset is reopened with that form's own filter and
                    // walked to the remembered identity, then Read. Holz uses formHolz.idType,
                    // Mantel uses ID_TYPE 1 and Sektion uses ID_TYPE 2, the latter two limited to
                    // lPolter.
                    if (Hilf == 1) {
                        Globals.theApp.dsHolzdaten.Reset("ID_FILE = " + Globals.theApp.id_File
                            + " AND ID_TYPE = " + Globals.theApp.formHolz.idType);
                        while (Globals.theApp.dsHolzdaten.Eof == false) {
                            // If the remembered record is not in the filtered set, for example
                            // when _CurrentId is -1, the loop ends with the cursor at Eof.
                            if (Globals.theApp.dsHolzdaten.Identity == _CurrentId) {
                                Globals.theApp.dsHolzdaten.Read();
                                break;
                            }
                            Globals.theApp.dsHolzdaten.MoveNext();
                        }
                    }
                    if (Hilf == 2) {
                        Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File
                            + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter);
                        while (Globals.theApp.dsManteldaten.Eof == false) {
                            if (Globals.theApp.dsManteldaten.Identity == _CurrentId) {
                                Globals.theApp.dsManteldaten.Read();
                                break;
                            }
                            Globals.theApp.dsManteldaten.MoveNext();
                        }
                    }
                    if (Hilf == 3) {
                        Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File
                            + " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter);
                        while (Globals.theApp.dsSektionsdaten.Eof == false) {
                            if (Globals.theApp.dsSektionsdaten.Identity == _CurrentId) {
                                Globals.theApp.dsSektionsdaten.Read();
                                break;
                            }
                            Globals.theApp.dsSektionsdaten.MoveNext();
                        }
                    }
                }


                // PolterBilder umbenennen
                if (Globals.bPolterListe == false && Directory.Exists(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue())) {
                    // Outside Polter-list mode this runs on every successful Los save, not only
                    // when LOS changed. It relies on the Polter records having been moved to the
                    // new LOS above, and it rewrites the #L segment of their photos inside the
                    // header's LISTE folder.
                    DirectoryInfo diSubfolder = new DirectoryInfo(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue());
                    Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File 
                        + " AND LOS = " + Dataset.Load("LOS").GetNoSpacesValue());
                        while (Globals.theApp.dsPolterdaten.Eof == false) {
                        FileInfo[] fiList = diSubfolder.GetFiles("*#L*#P*#" + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + "#*.jpg");
                        foreach (FileInfo fiFile in fiList) {
                            // The picture number comes from the two characters before ".jpg", as
                            // in file mode.
                            int iPos = Globals.theApp.ConvertToInt(fiFile.FullName.Substring(fiFile.FullName.Length - 6, 2));
                            fiFile.MoveTo(Globals.fotopath
                                + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue()
                                + Globals.strSlash + Globals.theApp.dsKopfdaten.Field("LISTE").GetNoSpacesValue()
                                + "#L" + Dataset.Load("LOS").GetNoSpacesValue()
                                + "#P" + Globals.theApp.dsPolterdaten.Load("POLTER").GetNoSpacesValue()
                                + "#" + Globals.theApp.dsPolterdaten.Load("UUID").GetNoSpacesValue()
                                + "#" + String.Format("{0,2:00}", iPos) + ".jpg");
                        }
                        Globals.theApp.dsPolterdaten.MoveNext();
                    }
                }

                // Hoehen,Holz,Mantel,Sektion GPS-Koordinaten uebernehmen
                if (bChangeGps) {
                    // The same cursor bookkeeping as above is needed, because the GPS loops also
                    // run the shared cursors to Eof.
                    long? _CurrentId = -1;
                    if (Hilf == 1 && !Globals.theApp.dsHolzdaten.Eof)
                        _CurrentId = Globals.theApp.dsHolzdaten.Identity;
                    if (Hilf == 2 && !Globals.theApp.dsManteldaten.Eof)
                        _CurrentId = Globals.theApp.dsManteldaten.Identity;
                    if (Hilf == 3 && !Globals.theApp.dsSektionsdaten.Eof)
                        _CurrentId = Globals.theApp.dsSektionsdaten.Identity;

                    // In Los mode only the Holz, Mantel and Sektion records of this Los get this
                    // record's coordinates. Los and Polter records are left as they are.
                    Globals.theApp.dsHolzdaten.Reset("ID_FILE = " + Globals.theApp.id_File
                        + " AND LOS = " + Dataset.Field("LOS").lVal);
                    while (Globals.theApp.dsHolzdaten.Eof == false) {
                        Globals.theApp.dsHolzdaten.Read();
                        Globals.theApp.dsHolzdaten.Field("LATITUDE").strVal = Dataset.Field("LATITUDE").strVal;
                        Globals.theApp.dsHolzdaten.Field("LONGITUDE").strVal = Dataset.Field("LONGITUDE").strVal;
                        Globals.theApp.dsHolzdaten.SaveDs();
                        Globals.theApp.dsHolzdaten.MoveNext();
                    }
                    Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File
                        + " AND LOS = " + Dataset.Field("LOS").lVal);
                    while (Globals.theApp.dsManteldaten.Eof == false) {
                        Globals.theApp.dsManteldaten.Read();
                        Globals.theApp.dsManteldaten.Field("LATITUDE").strVal = Dataset.Field("LATITUDE").strVal;
                        Globals.theApp.dsManteldaten.Field("LONGITUDE").strVal = Dataset.Field("LONGITUDE").strVal;
                        Globals.theApp.dsManteldaten.SaveDs();
                        Globals.theApp.dsManteldaten.MoveNext();
                    }
                    Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File
                        + " AND LOS = " + Dataset.Field("LOS").lVal);
                    while (Globals.theApp.dsSektionsdaten.Eof == false) {
                        Globals.theApp.dsSektionsdaten.Read();
                        Globals.theApp.dsSektionsdaten.Field("LATITUDE").strVal = Dataset.Field("LATITUDE").strVal;
                        Globals.theApp.dsSektionsdaten.Field("LONGITUDE").strVal = Dataset.Field("LONGITUDE").strVal;
                        Globals.theApp.dsSektionsdaten.SaveDs();
                        Globals.theApp.dsSektionsdaten.MoveNext();
                    }
                    // The calling form's cursor is put back on its remembered record, exactly as
                    // after the LOS change.
                    if (Hilf == 1) {
                        Globals.theApp.dsHolzdaten.Reset("ID_FILE = " + Globals.theApp.id_File
                            + " AND ID_TYPE = " + Globals.theApp.formHolz.idType);
                        while (Globals.theApp.dsHolzdaten.Eof == false) {
                            if (Globals.theApp.dsHolzdaten.Identity == _CurrentId) {
                                Globals.theApp.dsHolzdaten.Read();
                                break;
                            }
                            Globals.theApp.dsHolzdaten.MoveNext();
                        }
                    }
                    if (Hilf == 2) {
                        Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File
                            + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter);
                        while (Globals.theApp.dsManteldaten.Eof == false) {
                            if (Globals.theApp.dsManteldaten.Identity == _CurrentId) {
                                Globals.theApp.dsManteldaten.Read();
                                break;
                            }
                            Globals.theApp.dsManteldaten.MoveNext();
                        }
                    }
                    if (Hilf == 3) {
                        Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File
                            + " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter);
                        while (Globals.theApp.dsSektionsdaten.Eof == false) {
                            if (Globals.theApp.dsSektionsdaten.Identity == _CurrentId) {
                                Globals.theApp.dsSektionsdaten.Read();
                                break;
                            }
                            Globals.theApp.dsSektionsdaten.MoveNext();
                        }
                    }
                }
                // Hilf is cleared before switching, so a later Enter without a calling form ends
                // in FormSelLos. Hilf 1 returns to FormHolz, 2 to FormMantel and 3 to
                // FormHoeheBer.
                if (Hilf == 1) {
                    Hilf = 0;
				    Globals.theApp.SwitchToForm("FormHolz");
				    return;
                }
                if (Hilf == 2) {
                    Hilf = 0;
                    Globals.theApp.SwitchToForm("FormMantel");
                    return;
                }
                if (Hilf == 3) {
                    Hilf = 0;
                    Globals.theApp.SwitchToForm("FormHoeheBer");
                    return;
                }
			    // With no calling form set, the Los selection list is shown.
			    Globals.theApp.SwitchToForm("FormSelLos");
		    }
        }
    }
}
