/*
 * Saves the active screen and its key ids to the configuration when the program is closed, then
 * replays the matching button clicks on the next start to rebuild the same form chain.
 * CloseButtonPressed writes ACTIVE_FORM plus up to three ACTIVE_FORM_INFO values. RestoreDialog
 * reads them back, starting from the file dialog and calling each form's click handlers in the
 * order a user would press them. GetAutoVorbel scores the preset records in dsVorbeldaten against
 * a set of field values and reports the best one. VerschiebeTask and CheckRestore move leftover
 * temp database files into the backup folder on a worker thread, with a 30-second limit.
 */
namespace Rundholz
{
  using System;
  using System.Windows.Forms;
  using System.IO;
  using OpenNETCF.Windows.Forms;
  using Resco.Controls.SmartGrid;
  using System.Threading;

  public partial class App : Sense.ClassDbAppBase
  {
    /// <summary>
    /// Rebuilds the screen stack from the ACTIVE_FORM keys written by CloseButtonPressed. Each
    /// saved form name is reached by calling the same click handlers the user would have used, so
    /// every branch depends on the forms shown by the earlier calls.
    /// </summary>
    private void RestoreDialog()
    {
      // Every restore path starts at the file dialog, because most of the replayed clicks below
      // are handlers on formSelFile or on the forms it opens.
      SwitchToForm("FormSelFile");

      // Only a plain return to the file dialog restores its saved page from INFO3. For the other
      // targets INFO3 may hold a different id (for example id_File for FormKopf).
      if (ReadKonfig("ACTIVE_FORM") == "FormSelFile")
      {
        formSelFile.iPage = Globals.theApp.ConvertToInt(ReadKonfig("ACTIVE_FORM_INFO3"));
      }
      else
      {
        // For any other saved form the file dialog's buttons are set up through KongigButtons, and
        // its page is not restored from INFO3.
        formSelFile.KongigButtons();
      }

      // An empty or unknown form name matches no case, so the program stays on the file dialog
      // opened above.
      switch (ReadKonfig("ACTIVE_FORM"))
      {              

        case "FormMain":
          SwitchToForm("FormMain");
          break;

        // The function menu is reached from the main form's settings button, so the main form is
        // shown first.
        case "FormFmenu":
          SwitchToForm("FormMain");
          formMain.btEinstellungen_Click(null, null);          
          break;

        case "FormSysinfo":
          SwitchToForm("FormMain");
          formMain.btInfo_Click(null, null);         
          break;

        // Each selection list is one click away from the file dialog, so a single replayed click
        // is enough.
        case "FormSelLos":
          formSelFile.btLose_Click(null, null);
          break;

        case "FormSelPolter":
          formSelFile.btPolter_Click(null, null);
          break;

        case "FormSelNf":
          formSelFile.btNummernfolgen_Click(null, null);
          break;

        case "FormSelWaldort":
          formSelFile.btWaldorte_Click(null, null);         
          break;

        case "FormSelVorbel":
          formSelFile.btVorbel_Click(null, null);
          break;

        case "FormSelMantel":
          formSelFile.btMantel_Click(null, null);
          break;

        case "FormSelHoehe":
          formSelFile.btHoehen_Click(null, null);
          break;

        case "FormKopf":
          // INFO1 is the saved id_Los. A nonzero value means a Los header was open, and zero means
          // the header belonged to a file or Polter entry. For example, INFO1 = 12 with INFO2 = 3
          // opens the Los list and then header page 3.
          if (Globals.theApp.ConvertToInt(ReadKonfig("ACTIVE_FORM_INFO1")) != 0) // Los Kopf
          {
            formSelFile.btLose_Click(null, null);

            if (Globals.theApp.ConvertToInt(ReadKonfig("ACTIVE_FORM_INFO1")) == -1) // Am Kopf nicht Fortgefahren  -1 neues Los
            {
              formSelLos.btNeu_Click(null, null);
            }
            else
            {
              // INFO2 picks the header page, 1 to 6. Any other value leaves the user on the Los
              // list.
              switch (Globals.theApp.ConvertToInt(ReadKonfig("ACTIVE_FORM_INFO2")))
              {
                case 1:
                  formSelLos.btLosdaten_Click(null, null);
                  break;

                case 2:
                  formSelLos.btKopf2_Click(null, null);
                  break;

                case 3:
                  formSelLos.btKopf3_Click(null, null);
                  break;

                case 4:
                  formSelLos.btKopf4_Click(null, null);
                  break;

                case 5:
                  formSelLos.btKopf5_Click(null, null);
                  break;

                case 6:
                  formSelLos.btKopf6_Click(null, null);
                  break;
              }
            }
          }
          else if (Globals.theApp.ConvertToInt(ReadKonfig("ACTIVE_FORM_INFO3")) == -1) // Am Kopf nicht Fortgefahren  -1 neues Polter
          {
            // INFO3 of -1 means the header of a new file entry was being entered, so a new entry
            // is started again.
            formSelFile.btNeu_Click(null, null); // Neuer Eintrag in FormFile
          }
          else
          {
            // Same page numbering 1 to 6 as for the Los header, but on the file dialog's own
            // buttons. An unmatched value stays on the file dialog.
            switch (Globals.theApp.ConvertToInt(ReadKonfig("ACTIVE_FORM_INFO2")))
            {
              case 1:
                formSelFile.btListendaten_Click(null, null);
                break;

              case 2:
                formSelFile.btKopf2_Click(null, null);
                break;

              case 3:
                formSelFile.btKopf3_Click(null, null);
                break;

              case 4:
                formSelFile.btKopf4_Click(null, null);
                break;

              case 5:
                formSelFile.btKopf5_Click(null, null);
                break;

              case 6:
                formSelFile.btKopf6_Click(null, null);
                break;
            }
          }

          break;

        case "FormWaldort":

          formSelFile.btWaldorte_Click(null, null);

          // INFO1 of -1 restarts a new Waldort. Any other value reopens the selected one through
          // btOpen.
          if (Globals.theApp.ConvertToInt(ReadKonfig("ACTIVE_FORM_INFO1")) == -1) // Am Waldort nicht Fortgefahren  -1 neuer Waldort
          {
            formSelWaldort.btNeu_Click(null, null);
          }
          else
          {
            formSelWaldort.btOpen_Click(null, null);
          }

          break;

        case "FormPolter":
          formSelFile.btPolter_Click(null, null);

          // -1 restarts a new Polter. Otherwise the Polter selected in the list is opened.
          if (Globals.theApp.ConvertToInt(ReadKonfig("ACTIVE_FORM_INFO1")) == -1) // Am Polter nicht Fortgefahren  -1 neues Polter
          {
            formSelPolter.btNeu_Click(null, null);
          }
          else
          {
            formSelPolter.btOpen_Click(null, null);
          }
          break;

        case "FormNf":
          formSelFile.btNummernfolgen_Click(null, null);

          // -1 restarts a new number sequence. Otherwise the selected one is opened.
          if (Globals.theApp.ConvertToInt(ReadKonfig("ACTIVE_FORM_INFO1")) == -1) // Am NF nicht Fortgefahren  -1 neue NF
          {
            formSelNf.btNeu_Click(null, null);
          }
          else
          {
            formSelNf.btOpen_Click(null, null);
          }

          break;

        case "FormVorbel":
          formSelFile.btVorbel_Click(null, null);

          // Two sentinel values are checked here: -1 for a new entry and -2 for a new Schichtholz
          // entry. Any other value opens the selected entry.
          if (Globals.theApp.ConvertToInt(ReadKonfig("ACTIVE_FORM_INFO1")) == -1) // Am Vorbel nicht Fortgefahren  -1 neue Vorbel
          {
            formSelVorbel.btNeu_Click(null, null);
          }
          else
          {
            if (Globals.theApp.ConvertToInt(ReadKonfig("ACTIVE_FORM_INFO1")) == -2) // Am Vorbel nicht Fortgefahren  -2 neues Schichtholz
            {
              formSelVorbel.btNeuSchicht_Click(null, null);
            }
            else
            {
              formSelVorbel.btOpen_Click(null, null);  
            }                 
          }

          break;

        case "FormHolz":
          // INFO1 holds formHolz.idType. Only 1 leads to the normal wood data. Every other value,
          // including 0, opens the Schichtholz data.
          switch (Globals.theApp.ConvertToInt(ReadKonfig("ACTIVE_FORM_INFO1")))
          {
            case 1: // Holzdaten normal
              formSelFile.btHolzdaten_Click(null, null); 
              break;

            default: // Holzdaten Schicht
              formSelFile.btSchichtholz_Click(null, null); 
              break;
          }
          
          break;

        case "FormMantel":
          formSelFile.btMantel_Click(null, null);
          // The Polter data set is filtered to the current file before lPolter is set from INFO1,
          // so the form opened next works on the Polter of that file.
          Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
          Globals.theApp.lPolter = Globals.theApp.ConvertToLong(ReadKonfig("ACTIVE_FORM_INFO1"));

          Globals.theApp.SwitchToForm("FormMantel");
          // INFO2 was saved as 1 or 0 from m_bChanged, so only 1 restores true.
          Globals.theApp.formMantel.m_bChanged = Globals.theApp.ConvertToLong(ReadKonfig("ACTIVE_FORM_INFO2")) == 1;

          break;

        case "FormMantelBer":
          formSelFile.btMantel_Click(null, null);
          Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
          Globals.theApp.lPolter = Globals.theApp.ConvertToLong(ReadKonfig("ACTIVE_FORM_INFO1"));

          Globals.theApp.SwitchToForm("FormMantel");
          Globals.theApp.formMantel.m_bChanged = Globals.theApp.ConvertToLong(ReadKonfig("ACTIVE_FORM_INFO2")) == 1;
          // Same setup as FormMantel, then the calculation button is pressed to return to the
          // calculation view.
          formMantel.btHochrechnung_Click(null, null);
          break;


        case "FormHoehe":
          formSelFile.btHoehen_Click(null, null);       
          Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
          Globals.theApp.lPolter = Globals.theApp.ConvertToLong(ReadKonfig("ACTIVE_FORM_INFO1"));

          // With iSV_zuerst set to 1 the calculation form is shown instead. It is flagged as
          // restored, and its save timer is started so it continues without user input.
          if (Globals.theApp.iSV_zuerst == 1)
          {
            Globals.theApp.SwitchToForm("FormHoeheBer");
            Globals.theApp.formHoehe.m_bRestore = true;
            Globals.theApp.formHoehe.m_bChanged = Globals.theApp.ConvertToLong(ReadKonfig("ACTIVE_FORM_INFO2")) == 1;  // Änderung nur true nach Speichern (nur SV SA)
            Globals.theApp.formHoeheBer.timerSave.Enabled = true; //Automatisches weitergehen action nach 3 s
          }
          else
          {
            Globals.theApp.SwitchToForm("FormHoehe");
            Globals.theApp.formHoehe.m_bChanged = Globals.theApp.ConvertToLong(ReadKonfig("ACTIVE_FORM_INFO2")) == 1; // Änderung nur true nach Speichern (nur SV SA)
          }

          break;

        case "FormHoeheBer":
          formSelFile.btHoehen_Click(null, null);

          if (Globals.theApp.iSV_zuerst == 1)
          {
            // Here INFO2 is the Eof state of dsSektionsdaten saved at close. A nonzero value (no
            // section record left) starts a new height entry instead of reopening the calculation.
            if (Globals.theApp.ConvertToLong(ReadKonfig("ACTIVE_FORM_INFO2")) != 0)
            {
              formSelHoehe.btNeu_Click(null, null);
            }
            else
            {
              Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
              Globals.theApp.lPolter = Globals.theApp.ConvertToLong(ReadKonfig("ACTIVE_FORM_INFO1"));

              Globals.theApp.SwitchToForm("FormHoeheBer");

            }
          }
          else
          {
            Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
            Globals.theApp.lPolter = Globals.theApp.ConvertToLong(ReadKonfig("ACTIVE_FORM_INFO1"));

            Globals.theApp.SwitchToForm("FormHoehe");
            Globals.theApp.formHoehe.m_bChanged = Globals.theApp.ConvertToLong(ReadKonfig("ACTIVE_FORM_INFO2")) == 1; // Änderung nur true nach Speichern (nur SV SA)
            // Without iSV_zuerst the height form is shown first and its calculation button is
            // pressed to reach the calculation view.
            formHoehe.btHochrechnung_Click(null, null);
          }
          break;

        case "FormEinstellungen":

          // A fresh settings form is created only to carry Hilf, the code for where the settings
          // were opened from. The clicks below then open the path that leads back to it.
          formEinstellungen = new FormEinstellungen(this,0);
          formEinstellungen.Hilf = Globals.theApp.ConvertToInt(ReadKonfig("ACTIVE_FORM_INFO1"));

          
          // Values 1 to 3 come from printing, export or import and share one path through
          // btAusdruck. Any value outside 1 to 5 opens nothing more than the new form object.
          switch (formEinstellungen.Hilf)
          {
            case 1: // Einstellungen aus Ausdruck
            case 2: // Einstellungen aus Export
            case 3: // Einstellungen aus Import
              formSelFile.btAusdruck_Click(null, null);
              break;

            case 4:
              formSelFile.btHolzdaten_Click(null, null); // Einstellungen aus FormHolzWahl btUmbuchung
              // The wood data form must be open first, because the rebooking button belongs to it.
              formHolz.btUmbuchung_Click(null, null);  
              break;

            case 5: // Einstellungen aus dem Hauptmenü
              SwitchToForm("FormMain");
              formMain.btEinstellungen_Click(null, null);
              // Main form, then function menu, then its activate button, the same chain the user
              // takes to the settings from the main menu.
              formFmenu.btAktivieren_Click(null, null);             
              break;
          }
          break;

        case "FormUebersicht":
          
          // The overview is reached through the wood data form, so that form is opened first.
          formSelFile.btHolzdaten_Click(null, null);
          formHolz.btUebersicht_Click(null, null);
       
          break;
        
      }
    }

    /// <summary>
    /// Saves any information needed when the 'close' button has been pressed.
    /// <br/>
    /// Speichert permanent notwendige Informationen, falls der 'Schließen'-Knopf gedrückt wird
    /// und das Programm vorzeitig beendet wird.
    /// </summary>
    /// <param name="userclosing"><strong>true</strong> if the user has clicked the close button,
    /// otherwise, <strong>false</strong>.</param>
    public override void CloseButtonPressed(Boolean userclosing)
    {
      // bClosing makes this run only once. A second call leaves the first saved state unchanged.
      if (!bClosing)
      {
        // Keine ActiveForm dann ist klar, wo wiedereingestiegen werden muss
        if (activeForm == null)
        {
          // Without an active form an empty name is stored, and RestoreDialog then stays on the
          // file dialog.
          WriteKonfig("ACTIVE_FORM", "");
        }

        // Die aktive Form ist verschieden
        if (activeForm != null)
        {
          // Textbox einstellung in Filedialog
          WriteKonfig("ACTIVE_FORM_INFO3", Globals.theApp.formSelFile.iPage);

          // The real form name is written first. The cases below may overwrite it with the form to
          // return to, because some forms are restored through another screen.
          WriteKonfig("ACTIVE_FORM", activeForm.Name);

          // Listendaten eingabe  
          if (Globals.bPolterListe == true)
          {
            // Aktive gerade Form in eine der Prüfungsformen umleiten
            switch (activeForm.Name)
            {
              // Wenn Los Kopfdaten
              case "FormKopf":

                // formKopf.Hilf tells how the Los header was left: 1 into wood data, 2 into Mantel
                // measurement, 3 into height measurement. Each needs a nonzero id_Los. Anything
                // else keeps FormKopf as the target.
                if (Globals.theApp.id_Los != 0 && Globals.theApp.formKopf.Hilf == 1) // am Kopf wurde weitergegangen
                {
                  WriteKonfig("ACTIVE_FORM", "FormHolz");  // Holzdaten_form
                  WriteKonfig("ACTIVE_FORM_INFO1", Globals.theApp.formHolz.idType);  // was wurde bei holzdaten angeklickt
                }
                else  // Los Kopfdaten
                {
                  if (Globals.theApp.id_Los != 0 && Globals.theApp.formKopf.Hilf == 2) // Mantelmaß
                  {
                    WriteKonfig("ACTIVE_FORM", "FormMantel");  // Die Hilf ist hier 2 damit die MantelForm als letzte Eingabe erkannt wird
                  }
                  else if (Globals.theApp.id_Los != 0 && Globals.theApp.formKopf.Hilf == 3) // Höhenmaß
                  {
                    WriteKonfig("ACTIVE_FORM", "FormHoeheBer"); // Die Hilf ist hier 3 damit die HöheForm als letzte Eingabe erkannt wird
                  }
                  else
                  {
                    // These three ids are what RestoreDialog's FormKopf case reads back. INFO3
                    // here replaces the page number written above with id_File.
                    WriteKonfig("ACTIVE_FORM_INFO1", Globals.theApp.id_Los);
                    WriteKonfig("ACTIVE_FORM_INFO2", Globals.theApp.id_Kopf); // Abspeichern welche Kopfdaten
                    WriteKonfig("ACTIVE_FORM_INFO3", Globals.theApp.id_File);
                  }
                }

                break;

              // Wenn Polter Kopfdaten
              case "FormPolter":

                // formPolter.Hilf uses the same codes as formKopf.Hilf: 1 wood data, 2 Mantel, 3
                // height. A plain header stores id_Polter so btOpen can reopen it.
                if (Globals.theApp.formPolter.Hilf == 1) // Es ist noch ein neues Polter angelegt worden
                {
                  WriteKonfig("ACTIVE_FORM", "FormHolz");  // Holzdaten_form
                  WriteKonfig("ACTIVE_FORM_INFO1", Globals.theApp.formHolz.idType);  // was wurde bei holzdaten angeklickt
                }
                else
                {
                  if (Globals.theApp.formPolter.Hilf == 2) // Es ist noch ein neues Polter angelegt worden Mantelmaß
                  {
                    WriteKonfig("ACTIVE_FORM", "FormMantel");
                  }
                  else if (Globals.theApp.formPolter.Hilf == 3) // Es ist noch ein neues Polter angelegt worden  Höhenmaß
                  {
                    WriteKonfig("ACTIVE_FORM", "FormHoehe");
                  }
                  else
                  {
                    // When FormPolter stays the target, INFO1 holds the Polter id. RestoreDialog
                    // treats -1 as a new Polter and any other value as open.
                    WriteKonfig("ACTIVE_FORM_INFO1", Globals.theApp.id_Polter);
                  }

                }
                
                break;

              // Wenn Nf Kopfdaten
              case "FormNf":

                // Only Hilf 1 (moved on to wood data) redirects here. Otherwise the current number
                // sequence id is kept.
                if (Globals.theApp.formNf.Hilf == 1)
                {
                  WriteKonfig("ACTIVE_FORM", "FormHolz");  // Holzdaten_form
                  WriteKonfig("ACTIVE_FORM_INFO1", Globals.theApp.formHolz.idType);  // was wurde bei holzdaten angeklickt
                }
                else
                {
                  WriteKonfig("ACTIVE_FORM_INFO1", Globals.theApp.id_Nummernfolge);
                }
                break;

              // Wenn Vorbeleg
              case "FormVorbel":

                // The Vorbel id is stored as is. RestoreDialog treats -1 and -2 as new entries and
                // any other value as open.
                WriteKonfig("ACTIVE_FORM_INFO1", Globals.theApp.id_Vorbel);
                break;

              // Wenn Waldort
              case "FormSelWaldort":
              case "FormWaldort":
                
                // WOWahl chooses the target for both Waldort forms: 0 keeps the Waldort with its
                // id, 1 wood data, 2 Mantel, 3 height calculation, 4 Vorbel, 5 settings. Other
                // values leave ACTIVE_FORM as the Waldort form name.
                if (Globals.theApp.WOWahl == 0)
                {
                  WriteKonfig("ACTIVE_FORM_INFO1", Globals.theApp.id_Waldort);
                }

                if (Globals.theApp.WOWahl == 1)
                {
                  WriteKonfig("ACTIVE_FORM", "FormHolz");  // Holzdaten_form
                  WriteKonfig("ACTIVE_FORM_INFO1", Globals.theApp.formHolz.idType);  // was wurde bei holzdaten angeklickt
                }
                if (Globals.theApp.WOWahl == 2)
                {
                  WriteKonfig("ACTIVE_FORM", "FormMantel");  // Mantel_form
                   
                }
                if (Globals.theApp.WOWahl == 3)
                {
                  WriteKonfig("ACTIVE_FORM", "FormHoeheBer");  // Höhen_form
                }
                if (Globals.theApp.WOWahl == 4)
                {
                  WriteKonfig("ACTIVE_FORM", "FormVorbel");  // Vorbel_form
                }
                if (Globals.theApp.WOWahl == 5)
                {
                  WriteKonfig("ACTIVE_FORM", "FormEinstellungen"); // Einstellungen

                  // formEinstellungen is read here. This needs a settings form created earlier,
                  // because WOWahl 5 does not create one.
                  WriteKonfig("ACTIVE_FORM_INFO1", formEinstellungen.Hilf);  // Einstellungen und wo er herkommt // 1=Löschen aus ausdruck 2=Löschen aus Export/Import 3= Zurückhohlen aus Export/import
                }
                break;

              // Wenn Holzdaten
              case "FormHolz":

                // The wood data choice is stored so RestoreDialog can pick normal or Schichtholz
                // data.
                WriteKonfig("ACTIVE_FORM_INFO1", formHolz.idType);  // was wurde bei holzdaten angeklickt                
                break;

              // Wenn Mantelberechnung
              case "FormMantel":
              case "FormMantelBer":
                // lPolter and the changed flag are stored as 1 or 0. The restore reloads the
                // Polter data set for the current file before using this id.
                WriteKonfig("ACTIVE_FORM_INFO1", Globals.theApp.lPolter);
                WriteKonfig("ACTIVE_FORM_INFO2", Globals.theApp.formMantel.m_bChanged == true ? 1: 0); // Änderung nur true nach Speichern (nur SV SA)
                break;

              // Wenn Höhenmaß
              case "FormHoehe":
                WriteKonfig("ACTIVE_FORM_INFO1", Globals.theApp.lPolter);
                WriteKonfig("ACTIVE_FORM_INFO2", Globals.theApp.formHoehe.m_bChanged == true ? 1 : 0); // Änderung nur true nach Speichern (nur SV SA)
                break;

              // Wenn Höhenmaßberechnung
              case "FormHoeheBer":
                WriteKonfig("ACTIVE_FORM_INFO1", Globals.theApp.lPolter);
                // The Eof state of the section data is stored instead of a changed flag.
                // RestoreDialog uses it to decide between a new height entry and reopening the
                // calculation.
                WriteKonfig("ACTIVE_FORM_INFO2", Globals.theApp.dsSektionsdaten.Eof == true ? 1 : 0);

                break;

              // Wenn Einstellungen
              case "FormEinstellungen":
                WriteKonfig("ACTIVE_FORM_INFO1", formEinstellungen.Hilf);  // Einstellungen und wo er herkommt // 1=Löschen aus ausdruck 2=Löschen aus Export/Import 3= Zurückhohlen aus Export/import

                break;

              case "FormEvalDisp":
                // The evaluation display is not restored itself. The target is redirected to the
                // file dialog.
                WriteKonfig("ACTIVE_FORM", "FormSelfile");
                break;
            }
          }
          else // alles normale eingabe
          {
            // Without Polter list input, every active form restores to the file dialog.
            WriteKonfig("ACTIVE_FORM", "FormSelFile");
          }
        }
        // Set even when nothing was written, so later calls do nothing.
        bClosing = true;
      }
    }


    /// <summary>
    /// Scans all preset records and scores each one against the given field values. The best
    /// record's 1-based position goes to iIndex and its LOS value to lLos. If no record scores
    /// above zero, both ref values keep what the caller passed in. The data set cursor is left at
    /// Eof.
    /// </summary>
    public void GetAutoVorbel(int idType, Sense.ClassDbField fHA,  Sense.ClassDbField fHS, Sense.ClassDbField fGKL, Sense.ClassDbField fAHL, Sense.ClassDbField fLANG, Sense.ClassDbField fSTKL, ref int iIndex, ref long? lLos) 
    {
      // how manny equals                  

      int iNr = 0;
      // Highest score seen so far. Starting at 0 means a record must match at least one criterion
      // to be chosen.
      int iNrBest = 0;

      // The scan always restarts at the first record, whatever the cursor position was before.
      Globals.theApp.dsVorbeldaten.MoveFirst();

      while (!Globals.theApp.dsVorbeldaten.Eof)
      {
        iNr++;
        // Score of the current record, from 0 to 6: one point for each non-empty input field (HA,
        // HS, GKL, STKL, AHL, LANG) whose block below matches.
        int iMerk = 0;

        // Stk von Stk bis in HA

        if (!fHA.IsEmpty)
        {
          // In each block, the field that block is about must match exactly. Every other field
          // must either match or be empty in the record, so an empty record field acts as a
          // wildcard.
          if (Globals.theApp.dsVorbeldaten.Load("HA").GetFormatedValue() == fHA.GetFormatedValue())
          {
            if (Globals.theApp.dsVorbeldaten.Load("HS").GetFormatedValue() == fHS.GetFormatedValue() || Globals.theApp.dsVorbeldaten.Load("HS").IsEmpty)
            {
              if (Globals.theApp.dsVorbeldaten.Load("GKL").GetFormatedValue() == fGKL.GetFormatedValue() || Globals.theApp.dsVorbeldaten.Load("GKL").IsEmpty)
              {
                if (Globals.theApp.dsVorbeldaten.Load("AHL").GetFormatedValue() == fAHL.GetFormatedValue() || Globals.theApp.dsVorbeldaten.Load("AHL").IsEmpty)
                {
                  if (Globals.theApp.dsVorbeldaten.Load("LANG").GetFormatedValue() == fLANG.GetFormatedValue() || Globals.theApp.dsVorbeldaten.Load("LANG").IsEmpty)
                  {
                    // Because && binds tighter than ||, this reads (VON <= value && BIS >= value)
                    // || VON empty. The STKL range is compared by TextOffset positions in
                    // tcSTKL_KB, and a record without STKL_VON accepts any class.
                    if (Globals.theApp.TextOffset(Globals.tcSTKL_KB, Globals.theApp.dsVorbeldaten.Load("STKL_VON").GetFormatedValue()) <= Globals.theApp.TextOffset(Globals.tcSTKL_KB, fSTKL.GetFormatedValue()) && Globals.theApp.TextOffset(Globals.tcSTKL_KB, Globals.theApp.dsVorbeldaten.Load("STKL_BIS").GetFormatedValue()) >= Globals.theApp.TextOffset(Globals.tcSTKL_KB, fSTKL.GetFormatedValue()) || Globals.theApp.dsVorbeldaten.Load("STKL_VON").IsEmpty)
                    {
                      iMerk++;
                    }
                  }
                }
              }
            }
          }
        }

        // Stk von Stk bis in HS
        if (!fHS.IsEmpty)
        {
          if (Globals.theApp.dsVorbeldaten.Load("HA").GetFormatedValue() == fHA.GetFormatedValue() || Globals.theApp.dsVorbeldaten.Load("HA").IsEmpty)
          {
            if (Globals.theApp.dsVorbeldaten.Load("HS").GetFormatedValue() == fHS.GetFormatedValue())
            {
              if (Globals.theApp.dsVorbeldaten.Load("GKL").GetFormatedValue() == fGKL.GetFormatedValue() || Globals.theApp.dsVorbeldaten.Load("GKL").IsEmpty)
              {
                if (Globals.theApp.dsVorbeldaten.Load("AHL").GetFormatedValue() == fAHL.GetFormatedValue() || Globals.theApp.dsVorbeldaten.Load("AHL").IsEmpty)
                {
                  if (Globals.theApp.dsVorbeldaten.Load("LANG").GetFormatedValue() == fLANG.GetFormatedValue() || Globals.theApp.dsVorbeldaten.Load("LANG").IsEmpty)
                  {
                    if (Globals.theApp.TextOffset(Globals.tcSTKL_KB, Globals.theApp.dsVorbeldaten.Load("STKL_VON").GetFormatedValue()) <= Globals.theApp.TextOffset(Globals.tcSTKL_KB, fSTKL.GetFormatedValue()) && Globals.theApp.TextOffset(Globals.tcSTKL_KB, Globals.theApp.dsVorbeldaten.Load("STKL_BIS").GetFormatedValue()) >= Globals.theApp.TextOffset(Globals.tcSTKL_KB, fSTKL.GetFormatedValue()) || Globals.theApp.dsVorbeldaten.Load("STKL_VON").IsEmpty)
                    {
                      iMerk++;
                    }
                  }
                }
              }
            }
          }
        }

        // Stk von Stk bis in GKL
        if (!fGKL.IsEmpty)
        {
          if (Globals.theApp.dsVorbeldaten.Load("HA").GetFormatedValue() == fHA.GetFormatedValue() || Globals.theApp.dsVorbeldaten.Load("HA").IsEmpty)
          {
            if (Globals.theApp.dsVorbeldaten.Load("HS").GetFormatedValue() == fHS.GetFormatedValue() || Globals.theApp.dsVorbeldaten.Load("HS").IsEmpty)
            {
              if (Globals.theApp.dsVorbeldaten.Load("GKL").GetFormatedValue() == fGKL.GetFormatedValue())
              {
                if (Globals.theApp.dsVorbeldaten.Load("AHL").GetFormatedValue() == fAHL.GetFormatedValue() || Globals.theApp.dsVorbeldaten.Load("AHL").IsEmpty)
                {
                  if (Globals.theApp.dsVorbeldaten.Load("LANG").GetFormatedValue() == fLANG.GetFormatedValue() || Globals.theApp.dsVorbeldaten.Load("LANG").IsEmpty)
                  {
                    if (Globals.theApp.TextOffset(Globals.tcSTKL_KB, Globals.theApp.dsVorbeldaten.Load("STKL_VON").GetFormatedValue()) <= Globals.theApp.TextOffset(Globals.tcSTKL_KB, fSTKL.GetFormatedValue()) && Globals.theApp.TextOffset(Globals.tcSTKL_KB, Globals.theApp.dsVorbeldaten.Load("STKL_BIS").GetFormatedValue()) >= Globals.theApp.TextOffset(Globals.tcSTKL_KB, fSTKL.GetFormatedValue()) || Globals.theApp.dsVorbeldaten.Load("STKL_VON").IsEmpty)
                    {
                      iMerk++;
                    }
                  }
                }
              }
            }
          }
        }      

        // Stk von Stk bis in STKL
        if (!fSTKL.IsEmpty)
        {
          if (Globals.theApp.dsVorbeldaten.Load("HA").GetFormatedValue() == fHA.GetFormatedValue() || Globals.theApp.dsVorbeldaten.Load("HA").IsEmpty)
          {
            if (Globals.theApp.dsVorbeldaten.Load("HS").GetFormatedValue() == fHS.GetFormatedValue() || Globals.theApp.dsVorbeldaten.Load("HS").IsEmpty)
            {
              if (Globals.theApp.dsVorbeldaten.Load("GKL").GetFormatedValue() == fGKL.GetFormatedValue() || Globals.theApp.dsVorbeldaten.Load("GKL").IsEmpty)
              {
                if (Globals.theApp.dsVorbeldaten.Load("AHL").GetFormatedValue() == fAHL.GetFormatedValue() || Globals.theApp.dsVorbeldaten.Load("AHL").IsEmpty)
                {
                  if (Globals.theApp.dsVorbeldaten.Load("LANG").GetFormatedValue() == fLANG.GetFormatedValue() || Globals.theApp.dsVorbeldaten.Load("LANG").IsEmpty)
                  {
                    // In the STKL block itself there is no empty-STKL_VON fallback, so the
                    // record's range must contain the input class to earn this point.
                    if (Globals.theApp.TextOffset(Globals.tcSTKL_KB, Globals.theApp.dsVorbeldaten.Load("STKL_VON").GetFormatedValue()) <= Globals.theApp.TextOffset(Globals.tcSTKL_KB, fSTKL.GetFormatedValue()) && Globals.theApp.TextOffset(Globals.tcSTKL_KB, Globals.theApp.dsVorbeldaten.Load("STKL_BIS").GetFormatedValue()) >= Globals.theApp.TextOffset(Globals.tcSTKL_KB, fSTKL.GetFormatedValue()))
                    {
                      iMerk++;
                    }
                  }
                }
              }
            }
          }
        }

        // AHL

        if (!fAHL.IsEmpty)
        {
          if (Globals.theApp.dsVorbeldaten.Load("HA").GetFormatedValue() == fHA.GetFormatedValue() || Globals.theApp.dsVorbeldaten.Load("HA").IsEmpty)
          {
            if (Globals.theApp.dsVorbeldaten.Load("HS").GetFormatedValue() == fHS.GetFormatedValue() || Globals.theApp.dsVorbeldaten.Load("HS").IsEmpty)
            {
              if (Globals.theApp.dsVorbeldaten.Load("GKL").GetFormatedValue() == fGKL.GetFormatedValue() || Globals.theApp.dsVorbeldaten.Load("GKL").IsEmpty)
              {
                if (Globals.theApp.dsVorbeldaten.Load("AHL").GetFormatedValue() == fAHL.GetFormatedValue())
                {
                  if (Globals.theApp.dsVorbeldaten.Load("LANG").GetFormatedValue() == fLANG.GetFormatedValue() || Globals.theApp.dsVorbeldaten.Load("LANG").IsEmpty)
                  {
                    if (Globals.theApp.TextOffset(Globals.tcSTKL_KB, Globals.theApp.dsVorbeldaten.Load("STKL_VON").GetFormatedValue()) <= Globals.theApp.TextOffset(Globals.tcSTKL_KB, fSTKL.GetFormatedValue()) && Globals.theApp.TextOffset(Globals.tcSTKL_KB, Globals.theApp.dsVorbeldaten.Load("STKL_BIS").GetFormatedValue()) >= Globals.theApp.TextOffset(Globals.tcSTKL_KB, fSTKL.GetFormatedValue()) || Globals.theApp.dsVorbeldaten.Load("STKL_VON").IsEmpty)
                    {
                      iMerk++;
                    }
                  }
                }
              }
            }
          }
        }

        // Stk von Stk bis in LANG
        if (!fLANG.IsEmpty)
        {
          if (Globals.theApp.dsVorbeldaten.Load("HA").GetFormatedValue() == fHA.GetFormatedValue() || Globals.theApp.dsVorbeldaten.Load("HA").IsEmpty)
          {
            if (Globals.theApp.dsVorbeldaten.Load("HS").GetFormatedValue() == fHS.GetFormatedValue() || Globals.theApp.dsVorbeldaten.Load("HS").IsEmpty)
            {
              if (Globals.theApp.dsVorbeldaten.Load("GKL").GetFormatedValue() == fGKL.GetFormatedValue() || Globals.theApp.dsVorbeldaten.Load("GKL").IsEmpty)
              {
                if (Globals.theApp.dsVorbeldaten.Load("AHL").GetFormatedValue() == fAHL.GetFormatedValue() || Globals.theApp.dsVorbeldaten.Load("AHL").IsEmpty)
                {
                  if (Globals.theApp.dsVorbeldaten.Load("LANG").GetFormatedValue() == fLANG.GetFormatedValue())
                  {
                    if (Globals.theApp.TextOffset(Globals.tcSTKL_KB, Globals.theApp.dsVorbeldaten.Load("STKL_VON").GetFormatedValue()) <= Globals.theApp.TextOffset(Globals.tcSTKL_KB, fSTKL.GetFormatedValue()) && Globals.theApp.TextOffset(Globals.tcSTKL_KB, Globals.theApp.dsVorbeldaten.Load("STKL_BIS").GetFormatedValue()) >= Globals.theApp.TextOffset(Globals.tcSTKL_KB, fSTKL.GetFormatedValue()) || Globals.theApp.dsVorbeldaten.Load("STKL_VON").IsEmpty)
                    {
                      iMerk++;
                    }
                  }
                }
              }
            }
          }
        }

        // The strict > keeps the earliest record on a tie. For example, scores 2, 3, 3 select
        // record 2 with iIndex = 2.
        if (iMerk > iNrBest)
        {
          iNrBest = iMerk;
          iIndex = iNr;
          // lVal is read as the nullable long passed back through lLos.
          lLos = Globals.theApp.dsVorbeldaten.Load("LOS").lVal;
        }

        // Advancing to Eof ends the loop. With no records, iIndex and lLos are left unchanged.
        Globals.theApp.dsVorbeldaten.MoveNext();
      }
   
   
    }

    /// <summary>
    /// Returns the given path unchanged.
    /// </summary>
    private string GetPath( string path) 
    {
      string sPath = path;

      return sPath;
    }



    /// <summary>
    /// Verschiebt alte temp Dateien in den Backup Pfad
    /// </summary>
    public static void VerschiebeTask()
    {
      // The static flag lets CheckRestore on the UI thread poll for completion. It is set before
      // any file access.
      IsVerschiebeTastAktiv = true;

      try
      {
        DirectoryInfo di = new DirectoryInfo(Globals.temppath);
        // nach alten temp Dateien suchen, in Backup Path verschieben
        foreach (FileInfo f in di.GetFiles("????_*" + Globals.dbext))
        {
          // A same-named backup file is deleted first so the move does not fail on an existing
          // target. The pattern matches names with four characters, an underscore, anything, and
          // the database extension.
          File.Delete(Path.Combine(Globals.backuppath, f.Name));
          // Moves one file at a time. A failure on any file stops the loop in the catch below, and
          // the remaining files stay in temp.
          FileMove(f.FullName, Path.Combine(Globals.backuppath, f.Name));        
        }
      }
      catch
      {
        // Any exception only sets the error flag. Nothing here clears it, so CheckRestore sees the
        // error afterwards.
        IsVerschiebeTastAktivError = true;
      }

      // Clearing the flag is the signal CheckRestore waits for.
      IsVerschiebeTastAktiv = false;
    }

    /// <summary>
    /// prüft ob noch alte Dateien in temp vorhanden sind und verschiebt sie in den Backup Pfad
    /// </summary>
    public bool CheckRestore()
    {
      // Returns true when no leftover temp files exist or the move finished without error.
      // Otherwise it returns false after a message. It blocks the UI thread for up to 30 seconds
      // while the move runs.
      DirectoryInfo di = new DirectoryInfo(Globals.temppath);
      // nach alten temp Dateien suchen, in Backup Path verschieben
      if (di.GetFiles("????_*" + Globals.dbext).Length > 0)
      {
        formFullMessage = new Sense.FormFullMessage(this);
        formFullMessage.Show(Globals.theApp.activeForm, Globals.theApp.GetKonfigString("Allgemein", "Prüfe Datensicherungen..."));
        // Lets the message form paint before the UI thread starts waiting.
        Application.DoEvents();

        // When a move is already running from an earlier call, no new thread is started, and only
        // the error flag below is checked.
        if (!IsVerschiebeTastAktiv)
        {
          // The move runs on its own thread so it can be aborted if the backup directory does not
          // respond.
          thread = new System.Threading.Thread(new System.Threading.ThreadStart(VerschiebeTask));
    
          // Thread starten
          thread.Start();

          // 30 Sekunden prüfen
          for (int i = 0; i < 30; i++)
          {
            // Polls once per second. The loop exits as soon as VerschiebeTask clears the flag, for
            // example after 4 seconds if the move took 3.5.
            Thread.Sleep(1000);

            if (!IsVerschiebeTastAktiv)
            {
              break;
            }
          }

          // A flag still set after 30 polls counts as a failed move: both flags are set for the
          // error path and the thread is aborted.
          if (IsVerschiebeTastAktiv)
          {
            IsVerschiebeTastAktiv = false;
            IsVerschiebeTastAktivError = true;
            thread.Abort();
          }
        }
        
        if (IsVerschiebeTastAktivError)
        {
          // The message text comes from the configuration, and its placeholder xxx is replaced by
          // the backup path.
          ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Zugriff auf Verzeichnis 'xxx' nicht möglich!").Replace("xxx",Globals.backuppath));
          return false;  
        }

        // Hidden only on success, before returning true.
        formFullMessage.HideFullMessage();
      }

      // Also reached directly when no temp files were found.
      return true;
    }
    



  }
}
