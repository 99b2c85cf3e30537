/*
 * These App methods keep the pick lists for pile (Polter), lot (Los), number-sequence (NF) and
 * preset (Vorbel) records in step with their data sets. They also choose the next free pile and
 * lot numbers and keep number fields within 1 to 9999999. Each Fill method reads its data set from
 * the first record, rebuilds the matching Globals text and id arrays, and hands those same array
 * instances to several Keyboards objects and to FillHauptKb. The data-set cursors are shared
 * state: nearly every method here moves a cursor. WOString and VorbelString read whatever record
 * is current, so callers position the cursor first, as FillVorbel does.
 */
using System;
using System.Xml;
using System.Drawing;
using System.ServiceModel.Dispatcher;
using System.Windows.Forms;
using Resco.Controls.OutlookControls;
using Sense;
using System.Collections.Generic;
using System.Linq;

namespace Rundholz
{
    public partial class App : ClassDbAppBase
    {
        #region Mine
        #region Classes
        #region Form Functions
        /// <summary>
        /// Pressed uses ForeColorButton[3] and a gradient from white to BackColorKey. Released uses
        /// BackColorButton[3] and a gradient from BackColorKey to black, so the same button flips
        /// between a light and a dark look.
        /// </summary>
        public void ChangeState(MyButton button, bool pressed)
        {
            if (pressed)
            {
                button.ForeColor = ForeColorButton[3];
                button.GradientColors.StartColor = Color.White;
                button.GradientColors.EndColor = BackColorKey;
            }
            else
            {
                button.ForeColor = BackColorButton[3];
                button.GradientColors.StartColor = BackColorKey;
                button.GradientColors.EndColor = Color.Black;
            }
        }
        #endregion

        #region db functions
        /// <summary>
        /// Works in two passes. First it takes the POLTER of the record flagged LAST = 1; if
        /// several are flagged, the last one scanned wins, and if none is flagged the start is 0.
        /// It adds one to that value. Then it walks upward from that candidate until a number is
        /// found that no record uses. Example: LAST record 41, records 42 and 43 exist, so 42 and
        /// 43 are skipped and 44 is returned. The cursor is left wherever the final scan stopped.
        /// </summary>
        public long m_lNextPol()
        {
            long l = 0;
            dsPolterdaten.MoveFirst();
            while (!dsPolterdaten.Eof)
            {
                if (Globals.theApp.ConvertToInt(dsPolterdaten.Load("LAST").lVal) == 1)
                {
                    l = (long)dsPolterdaten.Load("POLTER").lVal;
                }
                dsPolterdaten.MoveNext();
            }
            l++;
            // Past the seven-digit maximum the search starts again at 1.
            if (l == 10000000)
            {
                l = 1;
            }

            // A matching record breaks the inner scan before Eof, so the outer loop tries the next
            // number. Reaching Eof means no record holds i, and that i is kept.
            for (long i = l; i <= 9999999; i++)
            {
                l = i;
                dsPolterdaten.MoveFirst();
                while (!dsPolterdaten.Eof)
                {
                    long ltemp = 0;

                    ltemp = Globals.theApp.ConvertToLong(dsPolterdaten.Load("POLTER").lVal);
                    if (ltemp == l)
                    {
                        break;
                    }
                    dsPolterdaten.MoveNext();
                }
                if (dsPolterdaten.Eof) { break; }
            }

            return l;
        }
        /// <summary>
        /// Returns the largest LOS plus one and does not look for gaps. Example: LOS values 3, 17
        /// and 5 give 18. An empty data set gives 1. A maximum of 9999999 wraps round to 1.
        /// </summary>
        public long m_lNextLos()
        {
            long l = 0;
            dsLosdaten.MoveFirst();
            while (!dsLosdaten.Eof)
            {
                if (l < Globals.theApp.ConvertToLong(dsLosdaten.Load("LOS").lVal))
                {
                    l = Globals.theApp.ConvertToLong(dsLosdaten.Load("LOS").lVal);
                }
                dsLosdaten.MoveNext();
            }
            if (l == 9999999)
            {
                l = 0;
            }
            return l + 1;
        }
        /// <summary>
        /// A null field counts as 0, so null becomes 1. At the top, 9999999 + 1 is pulled back to
        /// 9999999 and PlayHard is called, so the value never leaves seven digits.
        /// </summary>
        public long? m_lPlusPol(long? lField)
        {
            lField = (lField == null) ? 0 : lField;
            lField = lField + 1;
            if (lField == 10000000 && lField != null)
            {
                lField = lField - 1; PlayHard();
            }
            return lField;
        }
        /// <summary>
        /// A null field counts as 1, so it drops to 0 and is bounced back to 1 with PlayHard. The
        /// lower limit is 1, mirroring m_lPlusPol.
        /// </summary>
        public long? m_lMinusPol(long? lField)
        {
            lField = (lField == null) ? 1 : lField;
            lField = lField - 1;
            if (lField == 0 && lField != null)
            {
                lField = lField + 1; PlayHard();
            }
            return lField;
        }
        /// <summary>
        /// Builds the text for the current dsWaldortdaten record. If all ten WO fields are empty,
        /// WO_NAME is used. Otherwise it takes the value of each field named under Seite/Feld in
        /// the header configuration, in configuration order, and joins them with "-". The result is
        /// kept in tcWALDORT_SELECT[0] with a "WO : " prefix and returned without it. Example: WO1
        /// = "12" and WO2 = "3" store "WO : 12-3" and return "12-3".
        /// </summary>
        public string WOString()
        {
            if (dsWaldortdaten.Load("WO1").IsEmpty && dsWaldortdaten.Load("WO2").IsEmpty &&
                     dsWaldortdaten.Load("WO3").IsEmpty && dsWaldortdaten.Load("WO4").IsEmpty &&
                     dsWaldortdaten.Load("WO5").IsEmpty && dsWaldortdaten.Load("WO6").IsEmpty &&
                     dsWaldortdaten.Load("WO7").IsEmpty && dsWaldortdaten.Load("WO8").IsEmpty &&
                     dsWaldortdaten.Load("WO9").IsEmpty && dsWaldortdaten.Load("WO10").IsEmpty)
            {
                Globals.tcWALDORT_SELECT[0] = "WO : " + dsWaldortdaten.Load("WO_NAME").GetNoSpacesValue();
            }
            else
            {
                Globals.tcWALDORT_SELECT[0] = "WO : ";
                for (int i = 0; i < Globals.theApp.node_kopfdaten_waldorte.SelectNodes("Seite").Count; i++)
                {
                    XmlNode tempnode = Globals.theApp.node_kopfdaten_waldorte.SelectNodes("Seite")[i];
                    XmlNodeList feldliste = tempnode.SelectNodes("Feld");

                    for (int ii = 0; ii < feldliste.Count; ii++)
                    {
                        Globals.tcWALDORT_SELECT[0] += Globals.theApp.dsWaldortdaten.Load(feldliste[ii].SelectSingleNode("Feldname").InnerText).GetNoSpacesValue() + "-";
                    }
                }
                // Drops the "-" left after the last field.
                Globals.tcWALDORT_SELECT[0] = Globals.tcWALDORT_SELECT[0].Remove(Globals.tcWALDORT_SELECT[0].Length - 1, 1);
            }
            // Removes the five-character "WO : " prefix only from the return value; the global
            // keeps it, and VorbelString strips it the same way.
            return Globals.tcWALDORT_SELECT[0].Remove(0, 5);
        }
        /// <summary>
        /// Deletes only the first record whose POLTER equals lPolter, then rebuilds the pile lists
        /// through FillPolter so no keyboard still offers the deleted number. If nothing matches,
        /// nothing is deleted and the lists are not rebuilt.
        /// </summary>
        public void DeletePolter(long? lPolter)
        {
            Globals.theApp.dsPolterdaten.MoveFirst();
            while (!Globals.theApp.dsPolterdaten.Eof)
            {
                if (Globals.theApp.ConvertToLong(lPolter) == Globals.theApp.ConvertToLong(Globals.theApp.dsPolterdaten.Load("POLTER").lVal))
                {
                    Globals.theApp.dsPolterdaten.DeleteDs();
                    Globals.theApp.FillPolter();
                    return;
                }
                Globals.theApp.dsPolterdaten.MoveNext();
            }
        }
        /// <summary>
        /// Same as DeletePolter, but both LOS and POLTER must match, so a pile number used in
        /// another lot is left alone.
        /// </summary>
        public void DeletePolterLos(long? lPolter, long? lLos)
        {
            Globals.theApp.dsPolterdaten.MoveFirst();
            while (!Globals.theApp.dsPolterdaten.Eof)
            {
                if ((Globals.theApp.ConvertToLong(lLos) == Globals.theApp.ConvertToLong(Globals.theApp.dsPolterdaten.Load("LOS").lVal)) &&
                    (Globals.theApp.ConvertToLong(lPolter) == Globals.theApp.ConvertToLong(Globals.theApp.dsPolterdaten.Load("POLTER").lVal)))
                {
                    Globals.theApp.dsPolterdaten.DeleteDs();
                    Globals.theApp.FillPolter();
                    return;
                }
                Globals.theApp.dsPolterdaten.MoveNext();
            }
        }

        #region fill arrays
        /// <summary>
        /// Builds one entry per record in data-set order: the POLTER number without spaces, a
        /// space, then the first 24 characters of the formatted POLTER1. Substring(0, 24) needs the
        /// formatted value to be at least 24 characters long. iPOLTER holds the numbers at the same
        /// indexes, so a chosen text maps to its pile by position.
        /// </summary>
        public void FillPolter()
        {
            int iLen = Globals.theApp.dsPolterdaten.RecordCount;
            Globals.tcPOLTER = new string[iLen];
            Globals.iPOLTER = new long[iLen];
            Globals.theApp.dsPolterdaten.MoveFirst();
            for (int i = 0; i < iLen; i++)
            {
                Globals.tcPOLTER[i] =
                    Globals.theApp.dsPolterdaten.Load("POLTER").GetNoSpacesValue() + " "
                    + Globals.theApp.dsPolterdaten.Load("POLTER1").GetFormatedValue().Substring(0, 24);
                Globals.iPOLTER[i] = Globals.theApp.ConvertToLong(Globals.theApp.dsPolterdaten.Load("POLTER").lVal);
                Globals.theApp.dsPolterdaten.MoveNext();
            }

            Keyboards.keyb_rundpolter.act_page = 1;
            // Page count is ceiling(length / page_length). Example: 25 entries with page_length 10
            // give 24 / 10 + 1 = 3. With no entries, -1 / 10 truncates to 0, so the keyboard still
            // reports one page.
            Keyboards.keyb_rundpolter.tot_pages = (Globals.tcPOLTER.Length - 1) / Keyboards.keyb_rundpolter.page_length + 1;
            // Every pile keyboard gets the same array instances. A later FillPolter creates new
            // arrays and assigns them again here.
            Keyboards.keyb_rundpolter.text_array = Globals.tcPOLTER;
            Keyboards.keyb_rundpolter.value_long_array = Globals.iPOLTER;
            Keyboards.keyb_schichtpolter.act_page = 1;
            Keyboards.keyb_schichtpolter.tot_pages = (Globals.tcPOLTER.Length - 1) / Keyboards.keyb_schichtpolter.page_length + 1;
            Keyboards.keyb_schichtpolter.text_array = Globals.tcPOLTER;
            Keyboards.keyb_schichtpolter.value_long_array = Globals.iPOLTER;
            Keyboards.keyb_mantelpolter.act_page = 1;
            Keyboards.keyb_mantelpolter.tot_pages = (Globals.tcPOLTER.Length - 1) / Keyboards.keyb_mantelpolter.page_length + 1;
            Keyboards.keyb_mantelpolter.text_array = Globals.tcPOLTER;
            Keyboards.keyb_mantelpolter.value_long_array = Globals.iPOLTER;
            Keyboards.keyb_vorbelpolter.act_page = 1;
            Keyboards.keyb_vorbelpolter.tot_pages = (Globals.tcPOLTER.Length - 1) / Keyboards.keyb_vorbelpolter.page_length + 1;
            Keyboards.keyb_vorbelpolter.text_array = Globals.tcPOLTER;
            Keyboards.keyb_vorbelpolter.value_long_array = Globals.iPOLTER;
            Keyboards.keyb_kritpoltervon.act_page = 1;
            Keyboards.keyb_kritpoltervon.tot_pages = (Globals.tcPOLTER.Length - 1) / Keyboards.keyb_kritpoltervon.page_length + 1;
            Keyboards.keyb_kritpoltervon.text_array = Globals.tcPOLTER;
            Keyboards.keyb_kritpoltervon.value_long_array = Globals.iPOLTER;
            Keyboards.keyb_kritpolterbis.act_page = 1;
            Keyboards.keyb_kritpolterbis.tot_pages = (Globals.tcPOLTER.Length - 1) / Keyboards.keyb_kritpolterbis.page_length + 1;
            Keyboards.keyb_kritpolterbis.text_array = Globals.tcPOLTER;
            Keyboards.keyb_kritpolterbis.value_long_array = Globals.iPOLTER;
            Keyboards.keyb_umbuchpoltervon.act_page = 1;
            Keyboards.keyb_umbuchpoltervon.tot_pages = (Globals.tcPOLTER.Length - 1) / Keyboards.keyb_umbuchpoltervon.page_length + 1;
            Keyboards.keyb_umbuchpoltervon.text_array = Globals.tcPOLTER;
            Keyboards.keyb_umbuchpoltervon.value_long_array = Globals.iPOLTER;
            Keyboards.keyb_umbuchpolterbis.act_page = 1;
            Keyboards.keyb_umbuchpolterbis.tot_pages = (Globals.tcPOLTER.Length - 1) / Keyboards.keyb_umbuchpolterbis.page_length + 1;
            Keyboards.keyb_umbuchpolterbis.text_array = Globals.tcPOLTER;
            Keyboards.keyb_umbuchpolterbis.value_long_array = Globals.iPOLTER;

            // The main keyboards of the Holz, Mantel, Hoehe and Vorbel forms get the pile numbers
            // through FillHauptKb under the textbox name tbPOLTER. The round and layered keyboards
            // both belong to formHolz.
            Globals.theApp.FillHauptKb("tbPOLTER", Globals.iPOLTER, Keyboards.keyb_rund, Globals.theApp.formHolz);
            Globals.theApp.FillHauptKb("tbPOLTER", Globals.iPOLTER, Keyboards.keyb_schicht, Globals.theApp.formHolz);
            Globals.theApp.FillHauptKb("tbPOLTER", Globals.iPOLTER, Keyboards.keyb_mantel, Globals.theApp.formMantel);
            Globals.theApp.FillHauptKb("tbPOLTER", Globals.iPOLTER, Keyboards.keyb_hoehe, Globals.theApp.formHoehe);
            Globals.theApp.FillHauptKb("tbPOLTER", Globals.iPOLTER, Keyboards.keyb_vorbel, Globals.theApp.formVorbel);
        }
        /// <summary>
        /// Same pattern as FillPolter for the NF records. Only keyb_rundnf and the round main
        /// keyboard are updated.
        /// </summary>
        public void FillNummernfolgen()
        {
            int iLen = Globals.theApp.dsNFdaten.RecordCount;
            Globals.tcNF = new string[iLen];
            Globals.iNF = new long[iLen];
            Globals.theApp.dsNFdaten.MoveFirst();
            for (int i = 0; i < iLen; i++)
            {
                Globals.tcNF[i] =
                    Globals.theApp.dsNFdaten.Load("NF").GetNoSpacesValue() + " " +
                    Globals.theApp.dsNFdaten.Load("NF1").GetFormatedValue().Substring(0, 24);
                Globals.iNF[i] = Globals.theApp.ConvertToLong(Globals.theApp.dsNFdaten.Load("NF").lVal);
                Globals.theApp.dsNFdaten.MoveNext();
            }

            Keyboards.keyb_rundnf.act_page = 1;
            Keyboards.keyb_rundnf.tot_pages = (Globals.tcNF.Length - 1) / Keyboards.keyb_rundnf.page_length + 1;
            Keyboards.keyb_rundnf.text_array = Globals.tcNF;
            Keyboards.keyb_rundnf.value_long_array = Globals.iNF;
            Globals.theApp.FillHauptKb("tbNF", Globals.iNF, Keyboards.keyb_rund, Globals.theApp.formHolz);
        }
        /// <summary>
        /// Builds one line for the current dsVorbeldaten record. ID_TYPE 1 reads the EingabezeilenR
        /// rows and 2 reads EingabezeilenS. Each configured field adds its formatted value and a
        /// space. The Waldort field is resolved by finding the Waldort record whose Identity equals
        /// WO_ID, which moves the dsWaldortdaten cursor. Example: values "A" and "B" give " A B ".
        /// </summary>
        public string VorbelString()
        {
            XmlNode xmlnode_kopfdaten = null, xmlnode_eingabedatenR = null;
            xmlnode_kopfdaten = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Vorbelegungen");
            if (Globals.theApp.dsVorbeldaten.Load("ID_TYPE").lVal == 1) xmlnode_eingabedatenR = xmlnode_kopfdaten.SelectSingleNode("EingabezeilenR");
            if (Globals.theApp.dsVorbeldaten.Load("ID_TYPE").lVal == 2) xmlnode_eingabedatenR = xmlnode_kopfdaten.SelectSingleNode("EingabezeilenS");
            // The leading space is a slot for the "*" marker added at the end.
            string temps = " ";

            for (int ii = 0; ii < xmlnode_eingabedatenR.SelectNodes("Zeile").Count; ii++)
            {
                XmlNode xmlnode_eingabedaten = xmlnode_eingabedatenR.SelectNodes("Zeile")[ii];
                XmlNodeList xmlnodelist_eingabeliste = xmlnode_eingabedaten.SelectNodes("Feld");
                for (int i = 0; i < xmlnodelist_eingabeliste.Count; i++)
                {
                    TextBoxDb textbox = null;
                    MyLabel label = null;
                    string tcField = xmlnodelist_eingabeliste[i].SelectSingleNode("Feldname").InnerText;
                    // GetField finds the textbox for the configured name; its DbField name is the
                    // column read from dsVorbeldaten.
                    Globals.theApp.formVorbel.GetField(ref label, ref textbox, tcField);
                    if (tcField == "Waldort")
                    {
                        Globals.theApp.dsWaldortdaten.MoveFirst();
                        while (!Globals.theApp.dsWaldortdaten.Eof)
                        {
                            if (Globals.theApp.dsWaldortdaten.Identity == Globals.theApp.dsVorbeldaten.Load("WO_ID").lVal)
                            {
                                // WOString is called for its side effect on tcWALDORT_SELECT[0];
                                // the prefix is then cut off to match its return value.
                                Globals.theApp.WOString();
                                temps = temps + Globals.tcWALDORT_SELECT[0].Remove(0, 5) + " ";
                                break;
                            }
                            Globals.theApp.dsWaldortdaten.MoveNext();
                        }
                    }
                    else
                    {
                        temps = temps + Globals.theApp.dsVorbeldaten.Load(textbox.DbField.Name).GetFormatedValue() + " ";
                    }
                }
            }
            // MODELL = 1 replaces the leading space with "*". Example: " A B " becomes "*A B ".
            if (Globals.theApp.ConvertToInt(Globals.theApp.dsVorbeldaten.Load("MODELL").lVal) == 1)
            {
                temps = temps.Remove(0, 1).Insert(0, "*");
            }
            return temps;
        }
        /// <summary>
        /// Builds the preset arrays with one extra slot. Entries 0 to n-1 hold VorbelString of each
        /// record, and the last entry is an empty text with id 0. iForm 1 updates the round or
        /// layered keyboards, depending on formHolz.idType. iForm 2 updates the Mantel keyboards
        /// and iForm 3 the HoeheBer keyboards. Any other value fills the arrays but updates no
        /// keyboard.
        /// </summary>
        public void FillVorbel(int iForm)
        {
            int iLen = Globals.theApp.dsVorbeldaten.RecordCount;
            Globals.tcVORBEL = new string[iLen + 1];
            Globals.iVORBEL = new long[iLen + 1];
            Globals.theApp.dsVorbeldaten.MoveFirst();
            for (int i = 0; i < iLen; i++)
            {
                // VorbelString reads the current record, so the cursor must advance in step with
                // i.
                Globals.tcVORBEL[i] = VorbelString();
                // The id is the 1-based row position, not a stored key, so it only identifies a
                // record while the row order stays the same. Example: three records give ids 1, 2,
                // 3 and then 0 for the blank entry.
                Globals.iVORBEL[i] = i + 1;
                Globals.theApp.dsVorbeldaten.MoveNext();
            }
            Globals.tcVORBEL[iLen] = "";
            Globals.iVORBEL[iLen] = 0;
            // Counts the blank entry in the page calculation. Example: 3 records make iLen 4; with
            // page_length 10 that gives one page.
            iLen++;

            if (iForm == 1)
            {
                if(Globals.theApp.formHolz.idType == 1)
                {
                Keyboards.keyb_rund.act_page = 1;
                Keyboards.keyb_rund.tot_pages = (iLen - 1) / Keyboards.keyb_rund.page_length + 1;
                Keyboards.keyb_rund.text_array = Globals.tcVORBEL;
                Keyboards.keyb_rund.value_long_array = Globals.iVORBEL;
                Keyboards.keyb_rundvorbel.act_page = 1;
                Keyboards.keyb_rundvorbel.tot_pages = (iLen - 1) / Keyboards.keyb_rundvorbel.page_length + 1;
                Keyboards.keyb_rundvorbel.text_array = Globals.tcVORBEL;
                Keyboards.keyb_rundvorbel.value_long_array = Globals.iVORBEL;
                }
                if (Globals.theApp.formHolz.idType == 2)
                { 
                Keyboards.keyb_schicht.act_page = 1;
                Keyboards.keyb_schicht.tot_pages = (iLen - 1) / Keyboards.keyb_schicht.page_length + 1;
                Keyboards.keyb_schicht.text_array = Globals.tcVORBEL;
                Keyboards.keyb_schicht.value_long_array = Globals.iVORBEL;
                Keyboards.keyb_schichtvorbel.act_page = 1;
                Keyboards.keyb_schichtvorbel.tot_pages = (iLen - 1) / Keyboards.keyb_schichtvorbel.page_length + 1;
                Keyboards.keyb_schichtvorbel.text_array = Globals.tcVORBEL;
                Keyboards.keyb_schichtvorbel.value_long_array = Globals.iVORBEL;
                }
            }
            if (iForm == 2)
            {
                Keyboards.keyb_mantel.act_page = 1;
                Keyboards.keyb_mantel.tot_pages = (iLen - 1) / Keyboards.keyb_mantel.page_length + 1;
                Keyboards.keyb_mantel.text_array = Globals.tcVORBEL;
                Keyboards.keyb_mantel.value_long_array = Globals.iVORBEL;
                Keyboards.keyb_mantelvorbel.act_page = 1;
                Keyboards.keyb_mantelvorbel.tot_pages = (iLen - 1) / Keyboards.keyb_mantelvorbel.page_length + 1;
                Keyboards.keyb_mantelvorbel.text_array = Globals.tcVORBEL;
                Keyboards.keyb_mantelvorbel.value_long_array = Globals.iVORBEL;
            }
            if (iForm == 3)
            {
                Keyboards.keyb_hoeheber.act_page = 1;
                Keyboards.keyb_hoeheber.tot_pages = (iLen - 1) / Keyboards.keyb_hoeheber.page_length + 1;
                Keyboards.keyb_hoeheber.text_array = Globals.tcVORBEL;
                Keyboards.keyb_hoeheber.value_long_array = Globals.iVORBEL;
                Keyboards.keyb_hoehebervorbel.act_page = 1;
                Keyboards.keyb_hoehebervorbel.tot_pages = (iLen - 1) / Keyboards.keyb_hoehebervorbel.page_length + 1;
                Keyboards.keyb_hoehebervorbel.text_array = Globals.tcVORBEL;
                Keyboards.keyb_hoehebervorbel.value_long_array = Globals.iVORBEL;
            }
        }
        /// <summary>
        /// Same pattern as FillPolter for LOS and LOS1. The ids are read before the texts. The
        /// arrays go to eight lot keyboards and, through FillHauptKb under tbLOS, to six main
        /// keyboards, including keyb_krit on the settings form.
        /// </summary>
        public void FillLose()
        {
            int iLen = Globals.theApp.dsLosdaten.RecordCount;
            Globals.tcLOS = new string[iLen];
            Globals.iLOS = new long[iLen];
            Globals.theApp.dsLosdaten.MoveFirst();
            for (int i = 0; i < iLen; i++)
            {
                Globals.iLOS[i] = Globals.theApp.ConvertToLong(Globals.theApp.dsLosdaten.Load("LOS").lVal);
                Globals.tcLOS[i] =
                    Globals.theApp.dsLosdaten.Load("LOS").GetNoSpacesValue() + " " +
                    Globals.theApp.dsLosdaten.Load("LOS1").GetFormatedValue().Substring(0, 24);
                Globals.theApp.dsLosdaten.MoveNext();
            }

            Keyboards.keyb_rundlos.act_page = 1;
            Keyboards.keyb_rundlos.tot_pages = (Globals.tcLOS.Length - 1) / Keyboards.keyb_rundlos.page_length + 1;
            Keyboards.keyb_rundlos.text_array = Globals.tcLOS;
            Keyboards.keyb_rundlos.value_long_array = Globals.iLOS;
            Keyboards.keyb_schichtlos.act_page = 1;
            Keyboards.keyb_schichtlos.tot_pages = (Globals.tcLOS.Length - 1) / Keyboards.keyb_schichtlos.page_length + 1;
            Keyboards.keyb_schichtlos.text_array = Globals.tcLOS;
            Keyboards.keyb_schichtlos.value_long_array = Globals.iLOS;
            Keyboards.keyb_mantellos.act_page = 1;
            Keyboards.keyb_mantellos.tot_pages = (Globals.tcLOS.Length - 1) / Keyboards.keyb_mantellos.page_length + 1;
            Keyboards.keyb_mantellos.text_array = Globals.tcLOS;
            Keyboards.keyb_mantellos.value_long_array = Globals.iLOS;
            Keyboards.keyb_hoeheberlos.act_page = 1;
            Keyboards.keyb_hoeheberlos.tot_pages = (Globals.tcLOS.Length - 1) / Keyboards.keyb_hoeheberlos.page_length + 1;
            Keyboards.keyb_hoeheberlos.text_array = Globals.tcLOS;
            Keyboards.keyb_hoeheberlos.value_long_array = Globals.iLOS;
            Keyboards.keyb_vorbellos.act_page = 1;
            Keyboards.keyb_vorbellos.tot_pages = (Globals.tcLOS.Length - 1) / Keyboards.keyb_vorbellos.page_length + 1;
            Keyboards.keyb_vorbellos.text_array = Globals.tcLOS;
            Keyboards.keyb_vorbellos.value_long_array = Globals.iLOS;
            Keyboards.keyb_kritlos.act_page = 1;
            Keyboards.keyb_kritlos.tot_pages = (Globals.tcLOS.Length - 1) / Keyboards.keyb_kritlos.page_length + 1;
            Keyboards.keyb_kritlos.text_array = Globals.tcLOS;
            Keyboards.keyb_kritlos.value_long_array = Globals.iLOS;
            Keyboards.keyb_umbuchlosvon.act_page = 1;
            Keyboards.keyb_umbuchlosvon.tot_pages = (Globals.tcLOS.Length - 1) / Keyboards.keyb_umbuchlosvon.page_length + 1;
            Keyboards.keyb_umbuchlosvon.text_array = Globals.tcLOS;
            Keyboards.keyb_umbuchlosvon.value_long_array = Globals.iLOS;
            Keyboards.keyb_umbuchlosbis.act_page = 1;
            Keyboards.keyb_umbuchlosbis.tot_pages = (Globals.tcLOS.Length - 1) / Keyboards.keyb_umbuchlosbis.page_length + 1;
            Keyboards.keyb_umbuchlosbis.text_array = Globals.tcLOS;
            Keyboards.keyb_umbuchlosbis.value_long_array = Globals.iLOS;

            Globals.theApp.FillHauptKb("tbLOS", Globals.iLOS,Keyboards.keyb_rund, Globals.theApp.formHolz);
            Globals.theApp.FillHauptKb("tbLOS", Globals.iLOS,Keyboards.keyb_schicht, Globals.theApp.formHolz);
            Globals.theApp.FillHauptKb("tbLOS", Globals.iLOS, Keyboards.keyb_mantel, Globals.theApp.formMantel);
            Globals.theApp.FillHauptKb("tbLOS", Globals.iLOS,Keyboards.keyb_hoeheber, Globals.theApp.formHoeheBer);
            Globals.theApp.FillHauptKb("tbLOS", Globals.iLOS, Keyboards.keyb_vorbel, Globals.theApp.formVorbel);
            Globals.theApp.FillHauptKb("tbLOS", Globals.iLOS, Keyboards.keyb_krit, Globals.theApp.formEinstellungen);
        }
        #endregion

        #region misc
        /// <summary>
        /// Fills each "&lt; zuletzt verwendet &gt;" slot at index i with list[i], using the same
        /// index, so list entries are matched by array position, not by the number of placeholders.
        /// The long text becomes list[i], or the long text of another tcAUSWAHL entry equal to
        /// list[i]; the last such match wins. Slots with no list entry at their index keep the
        /// placeholder and are removed afterwards.
        /// </summary>
        public void AuswahlZuletzt(List<string> list)
        {
            for (int i = 0; i < Globals.tcAUSWAHL.Length; i++)
            {
                if (Globals.tcAUSWAHL[i] == "< zuletzt verwendet >")
                {
                    if (list.Count > i) {
                        Globals.tcAUSWAHL_Lang[i] = list[i];
                    for (int i2 = 0; i2 < Globals.tcAUSWAHL.Length; i2++)
                    {
                        // tcAUSWAHL[i] still holds the placeholder here, so the slot cannot match
                        // itself.
                        if (Globals.tcAUSWAHL[i2] == list[i])
                        {
                            Globals.tcAUSWAHL_Lang[i] = Globals.tcAUSWAHL_Lang[i2];
                        }
                    }
                    Globals.tcAUSWAHL[i] = list[i];
                }
                }
            }
            // The two arrays are filtered separately. They stay index-aligned only where the
            // long-text array holds the placeholder at the same positions as tcAUSWAHL.
            List<string> tempstr = new List<string>(Globals.tcAUSWAHL);
            List<string> tempstr2 = new List<string>(Globals.tcAUSWAHL_Lang);
            tempstr.RemoveAll(r => r == "< zuletzt verwendet >");
            tempstr2.RemoveAll(r => r == "< zuletzt verwendet >");
            Globals.tcAUSWAHL = tempstr.ToArray();
            Globals.tcAUSWAHL_Lang = tempstr2.ToArray();
        }
        /// <summary>
        /// Removes every "&lt; bedingung &gt;" entry from both selection arrays; as in
        /// AuswahlZuletzt, each array is filtered on its own contents.
        /// </summary>
        public void AuswahlBedingung()
        {
            List<string> tempstr = new List<string>(Globals.tcAUSWAHL);
            List<string> tempstr2 = new List<string>(Globals.tcAUSWAHL_Lang);
            tempstr.RemoveAll(r => r == "< bedingung >");
            tempstr2.RemoveAll(r => r == "< bedingung >");
            Globals.tcAUSWAHL = tempstr.ToArray();
            Globals.tcAUSWAHL_Lang = tempstr2.ToArray();
        }
        /// <summary>
        /// Returns the index of the first tcHS entry whose trimmed text equals tcSorte and whose
        /// type is idType. Failing that, it returns the first entry of that type, and failing that,
        /// 0. Example: tcHS {"FI","KI","FI"} with types {1,1,2}: ("FI",2) gives 2, ("XX",2) gives
        /// 2, and ("FI",3) gives 0.
        /// </summary>
        public int HS_Offset(string tcSorte, int idType)
        {

            if (tcSorte != null)
            {
                for (int i = 0; i < Globals.tcHS.Length; i++)
                {
                    if (tcSorte.Trim() == Globals.tcHS[i].Trim() && Globals.iHS_Type[i] == idType)
                    {
                        return i;
                    }
                }
            }
            for (int i = 0; i < Globals.tcHS.Length; i++)
            {
                if (Globals.iHS_Type[i] == idType){return i;}
            }
            return 0;
        }
        /// <summary>
        /// Shows an OK message whose text GetKonfigString returns for the Allgemein section and the
        /// given not-yet-available text.
        /// </summary>
        public void NotAvailable()
        {
            ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Funktion noch nicht verfügbar."));
            return;
        }
        #endregion
        #endregion
        #endregion
        #endregion
    }
}
