/*
 * Responds to the user entering a field on the settings form. Depending on the field name and the
 * form mode in Hilf, it does one of these: fills the shared selection arrays Globals.tcAUSWAHL and
 * tcAUSWAHL_Lang and points a selection keyboard at them; reloads polter data sets; or builds
 * polter lists for the von/bis keyboards. In mode 18 only AusdruckPort is handled, and its choices
 * come from camera resolution entries in the registry. Every keyboard setup follows the same
 * order: assign the arrays, compute the page count, reset to page 1, then Invalidate so the form
 * redraws. The arrays are global, so a later field entry replaces them.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using Sense;

namespace Rundholz
{
  public partial class FormEinstellungen : FormDb
  {
    /// <summary>
    /// TryParse leaves los at 0 when parsing fails, so an empty or non-numeric Los such as "12a"
    /// turns into LOS = 0 in the filter strings below.
    /// </summary>
    private static long ToLos(string value)
    {
      long los;
      long.TryParse(value, out los);
      return los;
    }

    /// <summary>
    /// The field checks are separate ifs, not else-if, so a print-setting block and the polter
    /// block are each tested on every call.
    /// </summary>
    public override void FieldEntered(string lastfield)
    {
      // In mode 18 every field other than AusdruckPort is ignored, and the fixed port list further
      // down is never offered.
      if (Hilf == 18)  // FormPhotos
      {
        if (lastfield == "AusdruckPort")
        {
          // Any failure while reading the registry ends the block silently with no redraw. One
          // example is OpenSubKey returning null for a missing key, which then throws on the next
          // access.
          try
          {
            RegistryKey rk = Registry.LocalMachine;
            rk = rk.OpenSubKey("Software\\Microsoft\\Pictures\\Camera\\OEM\\PictureResolution");
            // OptionNum gives the count of numbered subkeys, read as 1 through OptionNum.
            int i1 = Globals.theApp.ConvertToInt(rk.GetValue("OptionNum"));
            List<Resolution> resoList = new List<Resolution>();
            for (int i = 1; i <= i1; i++)
            {
              RegistryKey rk1 = rk.OpenSubKey(i.ToString());
              int w = Globals.theApp.ConvertToInt(rk1.GetValue("Width"));
              int h = Globals.theApp.ConvertToInt(rk1.GetValue("Height"));
              resoList.Add(new Resolution() { Width = w, Height = h });
            }
            // Both arrays are one longer than the list because index 0 is reserved for the
            // "maximal" entry.
            Globals.tcAUSWAHL_Lang = new string[resoList.Count + 1];
            Globals.tcAUSWAHL = new string[resoList.Count + 1];
            Globals.tcAUSWAHL[0] = "maximal";
						Globals.tcAUSWAHL_Lang[0] = "maximal";
            // Entries are copied in reverse. Subkeys 1:640x480 and 2:1280x960 give ["maximal",
            // "1280x960", "640x480"], and the label and value arrays hold the same strings.
            for (int i = 1; i <= resoList.Count; i++)
            {
              Globals.tcAUSWAHL[i] = resoList[resoList.Count - i].Width + "x" + resoList[resoList.Count - i].Height;
              Globals.tcAUSWAHL_Lang[i] = resoList[resoList.Count - i].Width + "x" + resoList[resoList.Count - i].Height;
            }
            Keyboards.keyb_auswahl.EditBox = "tbAusdruckPort";
            Keyboards.keyb_auswahl.text_array = Globals.tcAUSWAHL_Lang;
            Keyboards.keyb_auswahl.value_text_array = Globals.tcAUSWAHL;
            // Integer form of rounding Length / page_length up. With page_length 5, a length of 3
            // gives 2/5+1 = 1 page and a length of 6 gives 5/5+1 = 2 pages.
            Keyboards.keyb_auswahl.tot_pages = (Globals.tcAUSWAHL.Length - 1) / Keyboards.keyb_auswahl.page_length + 1;
            Keyboards.keyb_auswahl.act_page = 1;
            this.Invalidate();
          }
          catch
          {
          }
        }
      }
      else
      {
        #region LISTE2
        if (lastfield == "LISTE2")
        {
          // id_Los is cleared before FillAuswahl, and the choices that call produces are read back
          // from Globals.tcAUSWAHL.
          Globals.theApp.id_Los = 0;
          Globals.theApp.formKopf.FillAuswahl(lastfield);
          // With no choices the field falls back to the alphanumeric keyboard for free text. With
          // choices it gets the selection keyboard.
          if (Globals.tcAUSWAHL != null && Globals.tcAUSWAHL.Length != 0)
          {
            Keyboards.keyb_auswahl.EditBox = "tb" + lastfield;
            tbLISTE2.Keyboard = Keyboards.keyb_auswahl;
            Keyboards.keyb_auswahl.text_array = Globals.tcAUSWAHL_Lang;
            Keyboards.keyb_auswahl.value_text_array = Globals.tcAUSWAHL;
            Keyboards.keyb_auswahl.tot_pages = (Globals.tcAUSWAHL.Length - 1) / Keyboards.keyb_auswahl.page_length + 1;
            Keyboards.keyb_auswahl.act_page = 1;
            // Unlike the print-setting fields, this path also calls SetKeyboard, so the keyboard
            // is switched and not only redrawn.
            this.SetKeyboard(tbLISTE2.Keyboard);
            this.Invalidate();
          }
          else
          {
            tbLISTE2.Keyboard = Keyboards.keyb_alpha;
            this.SetKeyboard(tbLISTE2.Keyboard);
          }
        }
        #endregion

        #region Waldort
        // Focus is first moved to the next field so the form resumes there after the Waldort
        // selection form. In mode 6 this happens only when tbUmbuchLosVon.Page is not 0x8000.
        if (lastfield == "Waldort")
        {
          if (Hilf == 4)  // FormEinschlagNeu
          {
            tbUmbuchHnrVon.Focus();
          }
          if (Hilf == 6) // FormUmbuchungNeu
          {
            if (tbUmbuchLosVon.Page != 0x8000)
              tbUmbuchLosVon.Focus();
          }
          // WOWahl is set before SwitchToForm so the value is already in place when the selection
          // form takes over.
          Globals.theApp.WOWahl = 5;
          Globals.theApp.SwitchToForm("FormSelWaldort");
        }
        #endregion

        #region Ausdruck
        if (lastfield == "AusdruckDrucker")
        {
          // The label and value arrays are separate instances with identical text, so the stored
          // value equals the shown label.
          Globals.tcAUSWAHL_Lang = new string[] { "RTF-Datei", "PDF-Datei", "HP PCL", "Epson ESC/P2", "Epson LX", "Canon IP100" };
          Globals.tcAUSWAHL = new string[] { "RTF-Datei", "PDF-Datei", "HP PCL", "Epson ESC/P2", "Epson LX", "Canon IP100" };

          Keyboards.keyb_auswahl.EditBox = "tbAusdruckDrucker";
          Keyboards.keyb_auswahl.text_array = Globals.tcAUSWAHL_Lang;
          Keyboards.keyb_auswahl.value_text_array = Globals.tcAUSWAHL;
          Keyboards.keyb_auswahl.tot_pages = (Globals.tcAUSWAHL.Length - 1) / Keyboards.keyb_auswahl.page_length + 1;
          Keyboards.keyb_auswahl.act_page = 1;

          this.Invalidate();
        }
        if (lastfield == "AusdruckPort")
        {
          Globals.tcAUSWAHL_Lang = new string[] { "USB", "COM1 - seriell", "COM2 - seriell", "COM3 - seriell", "COM4 - seriell", "COM5 - seriell", "COM6 - Bluetooth", "COM7 - Bluetooth", "COM8 - Bluetooth" };
          Globals.tcAUSWAHL = new string[] { "USB", "COM1 - seriell", "COM2 - seriell", "COM3 - seriell", "COM4 - seriell", "COM5 - seriell", "COM6 - Bluetooth", "COM7 - Bluetooth", "COM8 - Bluetooth" };

          Keyboards.keyb_auswahl.EditBox = "tbAusdruckPort";
          Keyboards.keyb_auswahl.text_array = Globals.tcAUSWAHL_Lang;
          Keyboards.keyb_auswahl.value_text_array = Globals.tcAUSWAHL;
          Keyboards.keyb_auswahl.tot_pages = (Globals.tcAUSWAHL.Length - 1) / Keyboards.keyb_auswahl.page_length + 1;
          Keyboards.keyb_auswahl.act_page = 1;

          this.Invalidate();
        }
        // Baud choices are stored as text. The field receives strings like "115200", not numbers.
        if (lastfield == "AusdruckBaud")
        {
          Globals.tcAUSWAHL_Lang = new string[] { "9600", "19200", "38400", "115200" };
          Globals.tcAUSWAHL = new string[] { "9600", "19200", "38400", "115200" };

          Keyboards.keyb_auswahl.EditBox = "tbAusdruckBaud";
          Keyboards.keyb_auswahl.text_array = Globals.tcAUSWAHL_Lang;
          Keyboards.keyb_auswahl.value_text_array = Globals.tcAUSWAHL;
          Keyboards.keyb_auswahl.tot_pages = (Globals.tcAUSWAHL.Length - 1) / Keyboards.keyb_auswahl.page_length + 1;
          Keyboards.keyb_auswahl.act_page = 1;

          this.Invalidate();
        }
        if (lastfield == "AusdruckAnzeige")
        {
          Globals.tcAUSWAHL_Lang = new string[] { "Ja", "Nein" };
          Globals.tcAUSWAHL = new string[] { "Ja", "Nein" };

          Keyboards.keyb_auswahl.EditBox = "tbAusdruckAnzeige";
          Keyboards.keyb_auswahl.text_array = Globals.tcAUSWAHL_Lang;
          Keyboards.keyb_auswahl.value_text_array = Globals.tcAUSWAHL;
          Keyboards.keyb_auswahl.tot_pages = (Globals.tcAUSWAHL.Length - 1) / Keyboards.keyb_auswahl.page_length + 1;
          Keyboards.keyb_auswahl.act_page = 1;

          this.Invalidate();
        }
        if (lastfield == "AusdruckVariante")
        {
          Globals.tcAUSWAHL_Lang = new string[] { "1", "2" };
          Globals.tcAUSWAHL = new string[] { "1", "2" };

          Keyboards.keyb_auswahl.EditBox = "tbAusdruckVariante";
          Keyboards.keyb_auswahl.text_array = Globals.tcAUSWAHL_Lang;
          Keyboards.keyb_auswahl.value_text_array = Globals.tcAUSWAHL;
          Keyboards.keyb_auswahl.tot_pages = (Globals.tcAUSWAHL.Length - 1) / Keyboards.keyb_auswahl.page_length + 1;
          Keyboards.keyb_auswahl.act_page = 1;

          this.Invalidate();
        }
        if (lastfield == "AusdruckPolterdaten")
        {
          // Three-way choice; the keyboard pages it like the longer lists, giving one page unless
          // page_length is below 3.
          Globals.tcAUSWAHL_Lang = new string[] { "Nein", "Frage", "Ja" };
          Globals.tcAUSWAHL = new string[] { "Nein", "Frage", "Ja" };

          Keyboards.keyb_auswahl.EditBox = "tbAusdruckPolterdaten";
          Keyboards.keyb_auswahl.text_array = Globals.tcAUSWAHL_Lang;
          Keyboards.keyb_auswahl.value_text_array = Globals.tcAUSWAHL;
          Keyboards.keyb_auswahl.tot_pages = (Globals.tcAUSWAHL.Length - 1) / Keyboards.keyb_auswahl.page_length + 1;
          Keyboards.keyb_auswahl.act_page = 1;

          this.Invalidate();
        }
        #endregion

        #region Polterliste
        // All polter reloading below is skipped when Globals.bPolterListe is set.
        if (!Globals.bPolterListe)
        {
          #region Umbuchung
          // Reloads polter data for the current file and the Los from the "von" Los field, then
          // refills. An empty Los field leaves the data set as it was.
          if (lastfield == "UmbuchPolterVon" && !tbUmbuchLosVon.DbField.IsEmpty)
          {
            Globals.theApp.dsPolterdaten.Reset(
              "ID_FILE = " + Globals.theApp.id_File
              + " AND LOS = " + ToLos(tbUmbuchLosVon.DbField.GetNoSpacesValue())
              );
            Globals.theApp.FillPolter();
          }
          // Same reload as above, but keyed on the "bis" Los field.
          if (lastfield == "UmbuchPolterBis" && !tbUmbuchLosBis.DbField.IsEmpty)
          {
            Globals.theApp.dsPolterdaten.Reset(
              "ID_FILE = " + Globals.theApp.id_File
              + " AND LOS = " + ToLos(tbUmbuchLosBis.DbField.GetNoSpacesValue())
              );
            Globals.theApp.FillPolter();
          }
          #endregion

          #region Stamm Rückung
          if (lastfield == "POLTER_VON" || lastfield == "POLTER_BIS")
          {
            // This return leaves the whole method. The von/bis lists are built only in modes 1, 2,
            // 3, 14 and 19.
            if (Hilf != 1 //FormStRueFiStamm
              && Hilf != 2 //FormStRueReStamm
              && Hilf != 3 //FormRueckungStammSortieren
              && Hilf != 14 //FormAbschnittenStamm
              && Hilf != 19 //FormRueDKeMaschStamm
              ) return;
            if (!tbLOS.DbField.IsEmpty)
            {
              // Selects type-3 Manteldaten rows for the header file and Los with negative POLTER.
              // Their count i1 becomes the first part of the list.
              Globals.theApp.dsManteldaten.Reset(
                "ID_FILE = " + Globals.theApp.dsKopfdaten.Identity
                + " AND ID_TYPE = 3"
                + " AND LOS = " + ToLos(tbLOS.DbField.GetNoSpacesValue())
                + " AND POLTER < 0");
              int i1 = Globals.theApp.dsManteldaten.RecordCount;
              // Adds the Polterdaten rows for the same Los that have a GRUPPE, filtered by id_File
              // rather than dsKopfdaten.Identity.
              Globals.theApp.dsPolterdaten.Reset(
                "ID_FILE = " + Globals.theApp.id_File
                + " AND LOS = " + ToLos(tbLOS.DbField.GetNoSpacesValue())
                + " AND GRUPPE IS NOT NULL"
                );
              // The list length is i1 plus the Polterdaten count. Indexes 0..i1-1 hold Manteldaten
              // entries and the rest hold Polterdaten entries.
              int i2 = Globals.theApp.dsPolterdaten.RecordCount + i1;
              Globals.tcPOLTER = new string[i2];
              Globals.iPOLTER = new long[i2];
              // Manteldaten is walked from last to first, so those entries appear in reverse
              // data-set order.
              Globals.theApp.dsManteldaten.MoveLast();
              for (int i = 0; i < i1; i++)
              {
                Globals.tcPOLTER[i] = Globals.theApp.dsManteldaten.Load("POLTER").GetNoSpacesValue();
                Globals.iPOLTER[i] = Globals.theApp.ConvertToLong(Globals.theApp.dsManteldaten.Load("POLTER").lVal);
                Globals.theApp.dsManteldaten.MovePrev();
              }
              Globals.theApp.dsPolterdaten.MoveFirst();
              for (int i = i1; i < i2; i++)
              {
                // Each label is the polter number, a space, then the first 24 characters of the
                // formatted POLTER1. The value array keeps the plain numeric POLTER.
                Globals.tcPOLTER[i] = Globals.theApp.dsPolterdaten.Load("POLTER").GetNoSpacesValue() + " " + Globals.theApp.dsPolterdaten.Load("POLTER1").GetFormatedValue().Substring(0, 24);
                Globals.iPOLTER[i] = Globals.theApp.ConvertToLong(Globals.theApp.dsPolterdaten.Load("POLTER").lVal);
                Globals.theApp.dsPolterdaten.MoveNext();
              }
              // The von and bis keyboards share the same label and value arrays, so both offer
              // identical choices.
              Keyboards.keyb_kritpoltervon.act_page = 1;
              Keyboards.keyb_kritpoltervon.tot_pages = (Globals.tcPOLTER.Length - 1) / Keyboards.keyb_kritpoltervon.page_length + 1;
              Keyboards.keyb_kritpoltervon.text_array = Globals.tcPOLTER;
              Keyboards.keyb_kritpoltervon.value_long_array = Globals.iPOLTER;
              Keyboards.keyb_kritpolterbis.act_page = 1;
              Keyboards.keyb_kritpolterbis.tot_pages = (Globals.tcPOLTER.Length - 1) / Keyboards.keyb_kritpolterbis.page_length + 1;
              Keyboards.keyb_kritpolterbis.text_array = Globals.tcPOLTER;
              Keyboards.keyb_kritpolterbis.value_long_array = Globals.iPOLTER;
            }
            else
            {
              // With no Los entered, polter data is reset to LOS = 0 and refilled rather than
              // building the von/bis lists.
              Globals.theApp.dsPolterdaten.Reset(
                "ID_FILE = " + Globals.theApp.id_File + " AND LOS = 0");
              Globals.theApp.FillPolter();
            }
          }
          #endregion
        }
        #endregion
      }
    }
  }
}
