/*
 * Fills the form's keyboard buttons, its forest-location label and its preview grids with earlier
 * entries. idType picks the keyboard set: 1 uses the keyb_rund layouts, 2 the keyb_schicht
 * layouts, and any other value changes nothing. ShowPrev steps the Dataset cursor backward, and
 * for each record MakePrevString builds one grid row from the XML line definitions; the cursor is
 * then moved forward again to where it started. SetWaldort and MakePrevString find the forest
 * location the same way: they scan dsWaldortdaten and read the label from
 * Globals.tcWALDORT_SELECT[0].
 */
using System;
using System.Windows.Forms;
using Sense;
using Resco.Controls.SmartGrid;
using Resco.Controls.OutlookControls;
using OpenNETCF.Net.Ftp;
using System.Xml;

namespace Rundholz
{
  public partial class FormHolz : FormDb
  {
    private void btEtc_Click(object sender, EventArgs e)
    {
      if (idType == 1) SetKeyboard(Keyboards.keyb_rundetc);
      if (idType == 2) SetKeyboard(Keyboards.keyb_schichtetc);
    }

    private void btVorbel_Click(object sender, EventArgs e)
    {
      CentralField.Focus();

      if (idType == 1)  
      {
        // Unlike btEtc_Click, this also stores the layout in Keyboard as well as showing it.
        SetKeyboard(Keyboards.keyb_rundvorbel);
        Keyboard = Keyboards.keyb_rundvorbel;
      }
      if (idType == 2)
      {
        SetKeyboard(Keyboards.keyb_schichtvorbel);
        Keyboard = Keyboards.keyb_schichtvorbel;
      }
    }



    private void SetWaldort()
    {
      int i;
      // The id stays -1 when no dsWaldortdaten record matches WO_ID. It becomes 0 when WO_ID is
      // zero, and otherwise holds the matching Identity.
      Globals.theApp.id_Waldort = -1;

      if (Globals.theApp.ConvertToInt(Field("WO_ID").lVal) == 0) 
      { 
        Globals.tcWALDORT_SELECT[0] = "WO : "; 
        Globals.theApp.id_Waldort = 0;
      }
      else
      {
        // Linear scan from the first record. On a match, WOString runs before tcWALDORT_SELECT[0]
        // is read below. With no match, the label keeps whatever text it held before.
        Globals.theApp.dsWaldortdaten.MoveFirst();
        while (!Globals.theApp.dsWaldortdaten.Eof)
        {
          if (Globals.theApp.dsWaldortdaten.Identity == Field("WO_ID").lVal)
          {
            Globals.theApp.WOString();
            Globals.theApp.id_Waldort = Globals.theApp.dsWaldortdaten.Identity;
            break;
          }
          Globals.theApp.dsWaldortdaten.MoveNext();
        }
      }

      // Only the key whose Control is "btWaldort" gets the new label and is redrawn, by its index.
      if (idType == 1) 
        for (i = 0; i < Keyboards.keyb_rund.keys.Length; i++) if (Keyboards.keyb_rund.keys[i].Control == "btWaldort") {
            Keyboards.keyb_rund.keys[i].Text1 = Globals.tcWALDORT_SELECT[0];
            Keyboards.keyb_rund.Refresh(i, this);
          }
      if (idType == 2)
        for (i = 0; i < Keyboards.keyb_schicht.keys.Length; i++) if (Keyboards.keyb_schicht.keys[i].Control == "btWaldort")
          {
            Keyboards.keyb_schicht.keys[i].Text1 = Globals.tcWALDORT_SELECT[0];
            Keyboards.keyb_schicht.Refresh(i, this);
          }

      // Remove(0, 5) strips the five-character "WO : " prefix, so a zero WO_ID leaves the text box
      // empty. A label shorter than five characters would throw.
      tbWaldort.SetValue(Globals.tcWALDORT_SELECT[0].Remove(0, 5));
    }



    /// <summary>
    /// Builds one preview row for grid iGrid from the current Dataset record. Only Zeile nodes with
    /// Grid &gt; 0 count, and the else below binds to the iGrid test, so iCount advances only on
    /// those rows. Example: Grid values 0, 1, 2 with iGrid 1: the first row is skipped, the second
    /// raises iCount to 1, and the third is used.
    /// </summary>
    string[] MakePrevString(int iGrid)
    {
      int iCount = 0;
      for (int i = 0; i < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; i++)
      {
        XmlNode node = node_rundholz_eingabezeilen.SelectNodes("Zeile")[i];
        if (Globals.theApp.ConvertToInt(node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectSingleNode("Grid").InnerText) > 0)
          if (iGrid == iCount)
          {
            // The array has one slot per Feld, in XML order. Each slot takes the Dataset field
            // mapped to its Feldname, and any name not listed below stays null.
            string[] str = new string[node.SelectNodes("Feld").Count];

            for (int j = 0; j < node.SelectNodes("Feld").Count; j++)
            {
              switch (node.SelectNodes("Feld")[j].SelectSingleNode("Feldname").InnerText)
              {
                case "Holznummer":
                  str[j] = Dataset.Load("HNr").GetNoSpacesValue();
                  continue;

                case "Klammerstamm":
                  str[j] = Dataset.Load("KLST_A").GetNoSpacesValue();
                  continue;

                case "Holzart":
                  str[j] = Dataset.Load("HA").GetNoSpacesValue();
                  continue;

                case "Holzsorte":
                  str[j] = Dataset.Load("HS").GetNoSpacesValue();
                  continue;

                case "Güte":
                  str[j] = Dataset.Load("GKL").GetNoSpacesValue();
                  continue;

                case "Länge":
                  str[j] = Dataset.Load("LANG").GetNoSpacesValue();
                  continue;

                case "Durchmesser":
                  str[j] = Dataset.Load("DM").GetNoSpacesValue();
                  continue;

                case "Stärkeklasse":
                  str[j] = Dataset.Load("STKL").GetNoSpacesValue();
                  continue;

                case "Festmeter":
                  str[j] = Dataset.Load("FM").GetNoSpacesValue();
                  continue;

                case "NF":
                  str[j] = Dataset.Load("NF").GetNoSpacesValue();
                  continue;
                 
                case "Los":
                  str[j] = Dataset.Load("LOS").GetNoSpacesValue();
                  continue;
                
                case "Polter":
                  str[j] = Dataset.Load("POLTER").GetNoSpacesValue();
                  continue;

                case "Stück":
                  str[j] = Dataset.Load("STUECK").GetNoSpacesValue();
                  continue;

                case "AHL":
                  str[j] = Dataset.Load("AHL").GetNoSpacesValue();
                  continue;

                case "Raummeter":
                  str[j] = Dataset.Load("RM").GetNoSpacesValue();
                  continue;

                case "Umrechnungsfaktor":
                  str[j] = Dataset.Load("UFakt").GetNoSpacesValue();
                  continue;

                case "Entrindung":
                  str[j] = Dataset.Load("ENTR").GetNoSpacesValue();
                  continue;

                case "Rindenabzug":
                  str[j] = Dataset.Load("RiAb").GetNoSpacesValue();
                  continue;

                case "RiAbz-oKomma":
                  // A zero RiAb gives an empty cell rather than a zero; any other value is shown
                  // as lVal divided by 100.
                  if (Globals.theApp.ConvertToInt(Dataset.Load("RiAb").lVal) == 0)
                  {
                    str[j] = "";
                    continue;
                  }
                  else
                    str[j] = (Dataset.Load("RiAb").lVal / 100).ToString();
                  continue;

                case "Entr-Einheit":
                  str[j] = Dataset.Load("RiAbArt").GetNoSpacesValue();
                  continue;

                case "Kalamität":
                  str[j] = Dataset.Load("Kal").GetNoSpacesValue();
                  continue;

                case "Nutzungsart":
                  str[j] = Dataset.Load("Nutz").GetNoSpacesValue();
                  continue;

                case "Bemerkung":
                  str[j] = Dataset.Load("Bemerk").GetNoSpacesValue();
                  continue;

                case "Einzelpreis":
                  str[j] = Dataset.Load("Preis").GetNoSpacesValue();
                  continue;

                case "Frei1":
                  str[j] = Dataset.Load("Frei1").GetNoSpacesValue();
                  continue;

                case "Frei2":
                  str[j] = Dataset.Load("Frei2").GetNoSpacesValue();
                  continue;

                case "Frei3":
                  str[j] = Dataset.Load("Frei3").GetNoSpacesValue();
                  continue;

                case "CalcFlag":
                  str[j] = Dataset.Load("Bem_Flag").GetNoSpacesValue();
                  continue;

                case "Waldort":
                  // Repeats the SetWaldort lookup, but against the current Dataset record, and
                  // leaves id_Waldort unchanged. It still overwrites Globals.tcWALDORT_SELECT[0],
                  // which later readers see.
                  if (Globals.theApp.ConvertToInt(Dataset.Load("WO_ID").lVal) == 0)
                  {
                    Globals.tcWALDORT_SELECT[0] = "WO : ";
                  }
                  else
                  {
                    Globals.theApp.dsWaldortdaten.MoveFirst();
                    while (!Globals.theApp.dsWaldortdaten.Eof)
                    {
                      if (Globals.theApp.dsWaldortdaten.Identity == Dataset.Load("WO_ID").lVal)
                      {
                        Globals.theApp.WOString();
                        break;
                      }
                      Globals.theApp.dsWaldortdaten.MoveNext();
                    }
                  }
                  str[j] = Globals.tcWALDORT_SELECT[0].Remove(0, 5);
                  continue;

                default:
                  continue;
              }
            }

            return str;
          }
          else iCount++;
      }
      // Reached when fewer Zeile nodes have Grid > 0 than iGrid + 1.
      return null;
    }


    /// <summary>
    /// Grid i is filled using the i-th Grid &gt; 0 line definition. Rows are filled from the bottom
    /// up, so the record reached by the first step back lands in the last row.
    /// </summary>
    void ShowPrev()
    {
      for (int i = 0; i < gridPrev.Length; i++)
      {

        int start = gridPrev[i].Rows.Count;
        int count = 0;
        for (int j = 1; j <= gridPrev[i].Rows.Count; j++)
        {
          // Example with three rows and two reachable earlier records: j=1 moves back and fills
          // row 2, j=2 moves back and fills row 1, and at j=3 Bof holds, so row 0 is blanked.
          if (!Dataset.Bof)
          {
            Dataset.MovePrev();
            count++;
            if(start > j-1) gridPrev[i].Rows[start - j].StringData = MakePrevString(i);
          }
          else
            if (start > j-1) gridPrev[i].Rows[start - j].StringData = new string[gridPrev[i].Columns.Count];
        }
        // Moves forward exactly as many times as it moved back, so every grid starts from the same
        // cursor position.
        for (int j = 0; j < count; j++) Dataset.MoveNext();
        gridPrev[i].Refresh();
      }
    }
  }
}
