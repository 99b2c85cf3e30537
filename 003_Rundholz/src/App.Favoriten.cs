/*
 * Builds the favourites keyboards and on/off button pairs, checks typed dates and coordinates, and
 * looks up configurable texts, all for the shared App class. FillFav reads the favourite lists for
 * one screen type from the "Favoriten" branch of Globals.node_konfig and copies them into the
 * global Globals.tcHA_Haupt, tcHS_Haupt and tcGKL_Haupt arrays. It then passes them to
 * FillHauptKb, which writes them into the keys of a fixed keyboard. The Fill…EinAus, FillAutoVb
 * and FillVorbelRundSchicht methods read a setting and give one button of a pair a negative Top
 * and the other a positive Top. The Check… methods validate strings against fixed character
 * patterns, and GetKonfigString swaps a default text for one from the "Texte" branch of the same
 * XML configuration.
 */
namespace Rundholz
{
  using System;
  using System.Collections.Generic;
  using System.Windows.Forms;
  using Sense;
  using Resco.Controls.CommonControls;
  using Resco.Controls.OutlookControls;
  using System.Data;
  using System.Globalization;
  using System.Xml;

  public partial class App : ClassDbAppBase
  {
    /// <summary>
    /// iType 1 to 4 selects the Rund, Schicht, Mantel or Hoehe node set, and the keyboard and form
    /// that get filled are chosen from iType as well. Any other iType finds no node, so all three
    /// global arrays are reset to their defaults and no keyboard is filled.
    /// </summary>
    public void FillFav(int iType, ClassKeyboard keyboard, FormDb form)
    {
      XmlElement lElement;
      // Creating "Favoriten" when it is absent means every later SelectSingleNode("Favoriten") in
      // this method returns an element rather than null.
      if (Globals.node_konfig.SelectSingleNode("Favoriten") == null)
      {
        lElement = Globals.doc.CreateElement("Favoriten");
        Globals.node_konfig.AppendChild(lElement);
      }
      XmlNode lNode = null;
      // If the type's Holzart node exists, empty Holzart elements are appended until there are as
      // many as tcHA_Haupt has slots. This lets the copy loop below index up to Length-1 without
      // going out of range. For example, 3 stored entries and 8 slots append 5 elements. The XML
      // is saved only when padding happened.
      if (iType == 1 && Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_HA") != null)
      {
        lNode = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_HA");
        if (lNode.SelectNodes("Holzart").Count < Globals.tcHA_Haupt.Length)
        {
          while (lNode.SelectNodes("Holzart").Count < Globals.tcHA_Haupt.Length)
          {
            XmlElement lNewElement = Globals.doc.CreateElement("Holzart");
            lNode.AppendChild(lNewElement);
          }
          Globals.SaveXml();
        }
      }
      if (iType == 2 && Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_HA") != null)
      {
        lNode = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_HA");
        if (lNode.SelectNodes("Holzart").Count < Globals.tcHA_Haupt.Length)
        {
          while (lNode.SelectNodes("Holzart").Count < Globals.tcHA_Haupt.Length)
          {
            XmlElement lNewElement = Globals.doc.CreateElement("Holzart");
            lNode.AppendChild(lNewElement);
          }
          Globals.SaveXml();
        }
      }
      if (iType == 3 && Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Mantel_HA") != null)
      {
        lNode = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Mantel_HA");
        if (lNode.SelectNodes("Holzart").Count < Globals.tcHA_Haupt.Length)
        {
          while (lNode.SelectNodes("Holzart").Count < Globals.tcHA_Haupt.Length)
          {
            XmlElement lNewElement = Globals.doc.CreateElement("Holzart");
            lNode.AppendChild(lNewElement);
          }
          Globals.SaveXml();
        }
      }
      if (iType == 4 && Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_HA") != null)
      {
        lNode = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_HA");
        if (lNode.SelectNodes("Holzart").Count < Globals.tcHA_Haupt.Length)
        {
          while (lNode.SelectNodes("Holzart").Count < Globals.tcHA_Haupt.Length)
          {
            XmlElement lNewElement = Globals.doc.CreateElement("Holzart");
            lNode.AppendChild(lNewElement);
          }
          Globals.SaveXml();
        }
      }
      // Padded elements have an empty InnerText, so their slots become "". Without a node, the
      // slots come from Globals.tcHA, which must have at least as many entries as tcHA_Haupt.
      if (lNode != null)
      {
        for (int i = 0; i < Globals.tcHA_Haupt.Length; i++)
        {
          Globals.tcHA_Haupt[i] = lNode.SelectNodes("Holzart")[i].InnerText;
        }
      }
      else
      {
        for (int i = 0; i < Globals.tcHA_Haupt.Length; i++)
        {
          Globals.tcHA_Haupt[i] = Globals.tcHA[i];
        }
      }
      // Resetting lNode makes the fallback choice for the Holzsorte list depend only on the HS
      // node, not on the HA node found above.
      lNode = null;
      if (iType == 1 && Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_HS") != null)
      {
        lNode = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_HS");
        if (lNode.SelectNodes("Holzsorte").Count < Globals.tcHS_Haupt.Length)
        {
          while (lNode.SelectNodes("Holzsorte").Count < Globals.tcHS_Haupt.Length)
          {
            XmlElement lNewElement = Globals.doc.CreateElement("Holzsorte");
            lNode.AppendChild(lNewElement);
          }
          Globals.SaveXml();
        }
      }
      if (iType == 2 && Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_HS") != null)
      {
        lNode = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_HS");
        if (lNode.SelectNodes("Holzsorte").Count < Globals.tcHS_Haupt.Length)
        {
          while (lNode.SelectNodes("Holzsorte").Count < Globals.tcHS_Haupt.Length)
          {
            XmlElement lNewElement = Globals.doc.CreateElement("Holzsorte");
            lNode.AppendChild(lNewElement);
          }
          Globals.SaveXml();
        }
      }
      if (iType == 3 && Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Mantel_HS") != null)
      {
        lNode = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Mantel_HS");
        if (lNode.SelectNodes("Holzsorte").Count < Globals.tcHS_Haupt.Length)
        {
          while (lNode.SelectNodes("Holzsorte").Count < Globals.tcHS_Haupt.Length)
          {
            XmlElement lNewElement = Globals.doc.CreateElement("Holzsorte");
            lNode.AppendChild(lNewElement);
          }
          Globals.SaveXml();
        }
      }
      if (iType == 4 && Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_HS") != null)
      {
        lNode = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_HS");
        if (lNode.SelectNodes("Holzsorte").Count < Globals.tcHS_Haupt.Length)
        {
          while (lNode.SelectNodes("Holzsorte").Count < Globals.tcHS_Haupt.Length)
          {
            XmlElement lNewElement = Globals.doc.CreateElement("Holzsorte");
            lNode.AppendChild(lNewElement);
          }
          Globals.SaveXml();
        }
      }
      // Same copy-or-default step as for Holzart, with tcHS_KB as the default source.
      if (lNode != null)
      {
        for (int i = 0; i < Globals.tcHS_Haupt.Length; i++)
        {
          Globals.tcHS_Haupt[i] = lNode.SelectNodes("Holzsorte")[i].InnerText;
        }
      }
      else
      {
        for (int i = 0; i < Globals.tcHS_Haupt.Length; i++)
        {
          Globals.tcHS_Haupt[i] = Globals.tcHS_KB[i];
        }
      }
      // Reset again so that after this block lNode reflects only the Gkl node, which the keyboard
      // step at the end relies on.
      lNode = null;
      if (iType == 1 && Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_Gkl") != null)
      {
        lNode = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_Gkl");
        if (lNode.SelectNodes("Gueteklasse").Count < Globals.tcGKL_Haupt.Length)
        {
          while (lNode.SelectNodes("Gueteklasse").Count < Globals.tcGKL_Haupt.Length)
          {
            XmlElement lNewElement = Globals.doc.CreateElement("Gueteklasse");
            lNode.AppendChild(lNewElement);
          }
          Globals.SaveXml();
        }
      }
      if (iType == 2 && Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_Gkl") != null)
      {
        lNode = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_Gkl");
        if (lNode.SelectNodes("Gueteklasse").Count < Globals.tcGKL_Haupt.Length)
        {
          while (lNode.SelectNodes("Gueteklasse").Count < Globals.tcGKL_Haupt.Length)
          {
            XmlElement lNewElement = Globals.doc.CreateElement("Gueteklasse");
            lNode.AppendChild(lNewElement);
          }
          Globals.SaveXml();
        }
      }
      if (iType == 3 && Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Mantel_Gkl") != null)
      {
        lNode = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Mantel_Gkl");
        if (lNode.SelectNodes("Gueteklasse").Count < Globals.tcGKL_Haupt.Length)
        {
          while (lNode.SelectNodes("Gueteklasse").Count < Globals.tcGKL_Haupt.Length)
          {
            XmlElement lNewElement = Globals.doc.CreateElement("Gueteklasse");
            lNode.AppendChild(lNewElement);
          }
          Globals.SaveXml();
        }
      }
      if (iType == 4 && Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_Gkl") != null)
      {
        lNode = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_Gkl");
        if (lNode.SelectNodes("Gueteklasse").Count < Globals.tcGKL_Haupt.Length)
        {
          while (lNode.SelectNodes("Gueteklasse").Count < Globals.tcGKL_Haupt.Length)
          {
            XmlElement lNewElement = Globals.doc.CreateElement("Gueteklasse");
            lNode.AppendChild(lNewElement);
          }
          Globals.SaveXml();
        }
      }
      // If there is no Gkl node, tcGKL_Haupt is refilled from tcGKL_KB, but the keyboard step
      // below then shows tcGKL_x instead.
      if (lNode != null)
      {
        for (int i = 0; i < Globals.tcGKL_Haupt.Length; i++)
        {
          Globals.tcGKL_Haupt[i] = lNode.SelectNodes("Gueteklasse")[i].InnerText;
        }
      }
      else
      {
        for (int i = 0; i < Globals.tcGKL_Haupt.Length; i++)
        {
          Globals.tcGKL_Haupt[i] = Globals.tcGKL_KB[i];
        }
      }
      // The HA and HS keys always get the _Haupt arrays. Only the GKL keys depend on whether the
      // type's Gkl node exists, because lNode still holds that lookup.
      if (iType == 1)
      {
        FillHauptKb("tbHA_Fav", Globals.tcHA_Haupt, Keyboards.keyb_rundfav, Globals.theApp.formHolz);
        FillHauptKb("tbHS_Fav", Globals.tcHS_Haupt, Keyboards.keyb_rundfav, Globals.theApp.formHolz);
        if (lNode != null)
        {
          FillHauptKb("tbGKL_Fav", Globals.tcGKL_Haupt, Keyboards.keyb_rundfav, Globals.theApp.formHolz);
        }
        else
        {
          FillHauptKb("tbGKL_Fav", Globals.tcGKL_x, Keyboards.keyb_rundfav, Globals.theApp.formHolz);
        }
      }
      if (iType == 2)
      {
        FillHauptKb("tbHA_Fav", Globals.tcHA_Haupt, Keyboards.keyb_schichtfav, Globals.theApp.formHolz);
        FillHauptKb("tbHS_Fav", Globals.tcHS_Haupt, Keyboards.keyb_schichtfav, Globals.theApp.formHolz);
        if (lNode != null)
        {
          FillHauptKb("tbGKL_Fav", Globals.tcGKL_Haupt, Keyboards.keyb_schichtfav, Globals.theApp.formHolz);
        }
        else
        {
          FillHauptKb("tbGKL_Fav", Globals.tcGKL_x, Keyboards.keyb_schichtfav, Globals.theApp.formHolz);
        }
      }
      if (iType == 3)
      {
        FillHauptKb("tbHA_Fav", Globals.tcHA_Haupt, Keyboards.keyb_mantelfav, Globals.theApp.formMantel);
        FillHauptKb("tbHS_Fav", Globals.tcHS_Haupt, Keyboards.keyb_mantelfav, Globals.theApp.formMantel);
        if (lNode != null)
        {
          FillHauptKb("tbGKL_Fav", Globals.tcGKL_Haupt, Keyboards.keyb_mantelfav, Globals.theApp.formMantel);
        }
        else
        {
          FillHauptKb("tbGKL_Fav", Globals.tcGKL_x, Keyboards.keyb_mantelfav, Globals.theApp.formMantel);
        }
      }
      // Types 1 and 2 share formHolz and types 3 and 4 use their own forms, each with a separate
      // favourites keyboard.
      if (iType == 4)
      {
        FillHauptKb("tbHA_Fav", Globals.tcHA_Haupt, Keyboards.keyb_hoeheberfav, Globals.theApp.formHoeheBer);
        FillHauptKb("tbHS_Fav", Globals.tcHS_Haupt, Keyboards.keyb_hoeheberfav, Globals.theApp.formHoeheBer);
        if (lNode != null)
        {
          FillHauptKb("tbGKL_Fav", Globals.tcGKL_Haupt, Keyboards.keyb_hoeheberfav, Globals.theApp.formHoeheBer);
        }
        else
        {
          FillHauptKb("tbGKL_Fav", Globals.tcGKL_x, Keyboards.keyb_hoeheberfav, Globals.theApp.formHoeheBer);
        }
      }
    }

    /// <summary>
    /// Each key whose Control equals the given name takes the next array entry in key order. iIndex
    /// advances only when an entry is used. So once an entry is "0" or the array runs out, that key
    /// and every later matching key get a null Text1. For example, entries A, 0, B on three keys
    /// give A, null, null. Empty strings are written as "". The form must be a FormKeyb for the
    /// cast in Refresh.
    /// </summary>
    public void FillHauptKb(string control, Array array, ClassKeyboard keyboard, FormDb form)
    {
      int iIndex = 0;
      for (int i = 0; i < keyboard.keys.Length; i++)
      {
        if (keyboard.keys[i].Control == control)
        {
          if (array != null && array.Length > iIndex && !array.GetValue(iIndex).ToString().Equals("0"))
          {
            keyboard.keys[i].Text1 = array.GetValue(iIndex++).ToString();
          }
          else
          {
            keyboard.keys[i].Text1 = null;
          }
          keyboard.Refresh(i, (FormKeyb)form);
        }
      }
    }

    /// <summary>
    /// Finds the two preselection buttons' positions, using Math.Abs on Top so a previously negated
    /// button still compares by its real position.
    /// </summary>
    public void FillVorbelRundSchicht(ClassKeyboard keyboard, FormDb form, int iType)
    {
      int iRund_left = 0, iRund_top = 0, iSchicht_left = 0, iSchicht_top = 0;
      for (int i = 0; i < keyboard.keys.Length; i++)
      {
        if (keyboard.keys[i].Control == "btVorbelegRund")
        {
          iRund_left = keyboard.keys[i].Left;
          iRund_top = Math.Abs(keyboard.keys[i].Top);
        }
        if (keyboard.keys[i].Control == "btVorbelegSchicht")
        {
          iSchicht_left = keyboard.keys[i].Left;
          iSchicht_top = Math.Abs(keyboard.keys[i].Top);
        }
      }
      // Signs are changed only when both buttons share the same Left and the same absolute Top. A
      // button that is not found keeps position 0,0, so it matches only another button at 0,0.
      if (iRund_left == iSchicht_left && iRund_top == iSchicht_top)
      {
        for (int i = 0; i < keyboard.keys.Length; i++)
        {
          if (keyboard.keys[i].Control == "btVorbelegSchicht")
          {
            // Type 2 gives the Schicht button the negative Top and the Rund button the positive
            // one. Every other type does the reverse.
            if (iType == 2)
            {
              keyboard.keys[i].Top = -1 * Math.Abs(keyboard.keys[i].Top);
            }
            else
            {
              keyboard.keys[i].Top = Math.Abs(keyboard.keys[i].Top);
            }
            keyboard.Refresh(i, (FormKeyb)form);
          }
          if (keyboard.keys[i].Control == "btVorbelegRund")
          {
            if (iType == 2)
            {
              keyboard.keys[i].Top = Math.Abs(keyboard.keys[i].Top);
            }
            else
            {
              keyboard.keys[i].Top = -1 * Math.Abs(keyboard.keys[i].Top);
            }
            keyboard.Refresh(i, (FormKeyb)form);
          }
        }
      }
    }

    /// <summary>
    /// AUTO_VB is loaded from dsKopfdaten once for each matching key. A value of 0 gives btAutoEin
    /// a negative Top and btAutoAus a positive one, and any other value swaps them.
    /// </summary>
    public void FillAutoVb(ClassKeyboard keyboard, FormDb form)
    {
      for (int i = 0; i < keyboard.keys.Length; i++)
      {
        if (keyboard.keys[i].Control == "btAutoEin")
        {
          if (Globals.theApp.ConvertToInt(Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal) == 0)
          {
            keyboard.keys[i].Top = -1 * Math.Abs(keyboard.keys[i].Top);
          }
          else
          {
            keyboard.keys[i].Top = Math.Abs(keyboard.keys[i].Top);
          }
          keyboard.Refresh(i, (FormKeyb)form);
        }
        if (keyboard.keys[i].Control == "btAutoAus")
        {
          if (Globals.theApp.ConvertToInt(Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal) == 0)
          {
            keyboard.keys[i].Top = Math.Abs(keyboard.keys[i].Top);
          }
          else
          {
            keyboard.keys[i].Top = -1 * Math.Abs(keyboard.keys[i].Top);
          }
          keyboard.Refresh(i, (FormKeyb)form);
        }
      }
    }

    /// <summary>
    /// Same pairing as FillAutoVb, driven by HNR_ON. Here a value of 0 gives btHnrAus, not the Ein
    /// button, the negative Top.
    /// </summary>
    public void FillHnrEinAus(ClassKeyboard keyboard, FormDb form)
    {
      for (int i = 0; i < keyboard.keys.Length; i++)
      {
        if (keyboard.keys[i].Control == "btHnrAus")
        {
          if (Globals.theApp.ConvertToInt(Globals.theApp.dsKopfdaten.Load("HNR_ON").lVal) == 0)
          {
            keyboard.keys[i].Top = -1 * Math.Abs(keyboard.keys[i].Top);
          }
          else
          {
            keyboard.keys[i].Top = Math.Abs(keyboard.keys[i].Top);
          }
          keyboard.Refresh(i, (FormKeyb)form);
        }
        if (keyboard.keys[i].Control == "btHnrEin")
        {
          if (Globals.theApp.ConvertToInt(Globals.theApp.dsKopfdaten.Load("HNR_ON").lVal) == 0)
          {
            keyboard.keys[i].Top = Math.Abs(keyboard.keys[i].Top);
          }
          else
          {
            keyboard.keys[i].Top = -1 * Math.Abs(keyboard.keys[i].Top);
          }
          keyboard.Refresh(i, (FormKeyb)form);
        }
      }
    }

    /// <summary>
    /// Driven by the KLUPPE configuration value from ReadKonfig instead of dsKopfdaten. A value of
    /// 0 gives btKluppeEin the negative Top.
    /// </summary>
    public void FillKluppeEinAus(ClassKeyboard keyboard, FormDb form)
    {
      for (int i = 0; i < keyboard.keys.Length; i++)
      {
        if (keyboard.keys[i].Control == "btKluppeEin")
        {
          if (Globals.theApp.ConvertToInt(ReadKonfig("KLUPPE")) == 0)
          {
            keyboard.keys[i].Top = -1 * Math.Abs(keyboard.keys[i].Top);
          }
          else
          {
            keyboard.keys[i].Top = Math.Abs(keyboard.keys[i].Top);
          }
          keyboard.Refresh(i, (FormKeyb)form);
        }
        if (keyboard.keys[i].Control == "btKluppeAus")
        {
          if (Globals.theApp.ConvertToInt(ReadKonfig("KLUPPE")) == 0)
          {
            keyboard.keys[i].Top = Math.Abs(keyboard.keys[i].Top);
          }
          else
          {
            keyboard.keys[i].Top = -1 * Math.Abs(keyboard.keys[i].Top);
          }
          keyboard.Refresh(i, (FormKeyb)form);
        }
      }
    }

    /// <summary>
    /// Accepts day.month or day.month.year. On success, strDatum is rewritten in place as a
    /// zero-padded two-digit day, two-digit month and four-digit year. The ref string is also
    /// changed on failure after the day has been stripped, so callers should not reuse it when
    /// false is returned. Input without any '.' returns false, and any exception, including a null
    /// string, is caught and also returns false.
    /// </summary>
    public bool CheckDatum(ref string strDatum)
    {
      try
      {
        if (strDatum.IndexOf('.') > -1)
        {
          int iTag = Globals.theApp.ConvertToInt(strDatum.Substring(0, strDatum.IndexOf('.')));
          // The day is range-checked only loosely here. Combinations such as day 31 in a 30-day
          // month are rejected later by DateTime.Parse.
          if (iTag <= 0 || iTag > 31)
          {
            return false;
          }
          // Removes the day and its dot, leaving month or month.year.
          strDatum = strDatum.Remove(0, strDatum.IndexOf('.') + 1);
          if (strDatum.IndexOf('.') == -1)
          {
            // With no year given, the current year is appended so the month can be split off the
            // same way as when a year is present.
            strDatum = strDatum + "." + DateTime.Now.Year.ToString();
          }
          if (strDatum.IndexOf('.') > -1)
          {
            int iMon = Globals.theApp.ConvertToInt(strDatum.Substring(0, strDatum.IndexOf('.')));
            if (iMon <= 0 || iMon > 12)
            {
              return false;
            }
            strDatum = strDatum.Remove(0, strDatum.IndexOf('.') + 1);
            // A trailing dot with nothing after it, as in day.month., also falls back to the
            // current year.
            if (strDatum == "") strDatum = DateTime.Now.Year.ToString();
            int iYear = Globals.theApp.ConvertToInt(strDatum);
            // Two-digit years are treated as 20xx, for example 15 becomes 2015. Values of 100 and
            // above are taken as full years.
            if (iYear < 100)
            {
              iYear = 2000 + iYear;
            }
            if (iYear < 2012)
            {
              return false;
            }
            // The padded day.month.year string is what DateTime.Parse checks with German culture.
            // A parse failure throws into the catch and returns false, leaving this formatted
            // string in strDatum.
            strDatum = String.Format("{0,2:00}.{1,2:00}.{2,4:0000}", iTag, iMon, iYear);
            DateTime now = DateTime.Parse(strDatum, new CultureInfo("de-DE", false));
            return true;
          }
        }
      }
      catch
      {
        return false;
      }
      return false;
    }

    /// <summary>
    /// Wraps CheckKoordinateNoMessage and, on failure, shows the expected format for the current
    /// iKoordinaten mode via GetKonfigString. Any mode other than 1 shows the seven-digit message.
    /// </summary>
    public bool CheckKoordinate(string strKoordinate)
    {
      if (!CheckKoordinateNoMessage(strKoordinate))
      {
        if (Globals.theApp.iKoordinaten == 1)
        {
          Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Falsches Format, es muss 'xx xx xx.xx' sein!"));
        }
        else
        {
          Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Falsches Format, es muss 'xxxxxxx' sein!"));
        }
        return false;
      }
      return true;
    }

    /// <summary>
    /// Shows the decimal-degree format hint when CheckKoordinateNoMessage_DG fails.
    /// </summary>
    public bool CheckKoordinate_DG(string strKoordinate)
    {
      if (!CheckKoordinateNoMessage_DG(strKoordinate))
      {
        Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Falsches Format, es muss 'xx.xxxxxx' sein!"));
        return false;
      }
      return true;
    }

    /// <summary>
    /// Shows the seven-digit format hint when CheckKoordinateNoMessage_CH fails.
    /// </summary>
    public bool CheckKoordinate_CH(string strKoordinate)
    {
      if (!CheckKoordinateNoMessage_CH(strKoordinate))
      {
        Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Falsches Format, es muss 'xxxxxxx' sein!"));
        return false;
      }
      return true;
    }

    /// <summary>
    /// Mode 1 requires two digits, space, two digits, space, two digits, dot, two digits in the
    /// first 11 characters. Further characters are not checked, and the string is not trimmed. Mode
    /// 2 trims and then requires exactly 7 digits. Any other iKoordinaten value accepts every
    /// string.
    /// </summary>
    public bool CheckKoordinateNoMessage(string strKoordinate)
    {
      if (Globals.theApp.iKoordinaten == 1)
      {
        if (strKoordinate.Length < 11 ||
        strKoordinate[0] < '0' || strKoordinate[0] > '9' ||
        strKoordinate[1] < '0' || strKoordinate[1] > '9' ||
        strKoordinate[2] != ' ' ||
        strKoordinate[3] < '0' || strKoordinate[3] > '9' ||
        strKoordinate[4] < '0' || strKoordinate[4] > '9' ||
        strKoordinate[5] != ' ' ||
        strKoordinate[6] < '0' || strKoordinate[6] > '9' ||
        strKoordinate[7] < '0' || strKoordinate[7] > '9' ||
        strKoordinate[8] != '.' ||
        strKoordinate[9] < '0' || strKoordinate[9] > '9' ||
        strKoordinate[10] < '0' || strKoordinate[10] > '9')
        {
          return false;
        }
      }
      if (Globals.theApp.iKoordinaten == 2)
      {
        strKoordinate = strKoordinate.Trim();
        if (strKoordinate.Length != 7 ||
        strKoordinate[0] < '0' || strKoordinate[0] > '9' ||
        strKoordinate[1] < '0' || strKoordinate[1] > '9' ||
        strKoordinate[2] < '0' || strKoordinate[2] > '9' ||
        strKoordinate[3] < '0' || strKoordinate[3] > '9' ||
        strKoordinate[4] < '0' || strKoordinate[4] > '9' ||
        strKoordinate[5] < '0' || strKoordinate[5] > '9' ||
        strKoordinate[6] < '0' || strKoordinate[6] > '9')
        {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Requires two digits, a dot and six digits in the first 9 characters. Longer strings pass if
    /// that prefix matches, and leading spaces make it fail because nothing is trimmed.
    /// </summary>
    public bool CheckKoordinateNoMessage_DG(string strKoordinate)
    {
      if (strKoordinate.Length < 9 ||
       strKoordinate[0] < '0' || strKoordinate[0] > '9' ||
       strKoordinate[1] < '0' || strKoordinate[1] > '9' ||
       strKoordinate[2] != '.' ||
       strKoordinate[3] < '0' || strKoordinate[3] > '9' ||
       strKoordinate[4] < '0' || strKoordinate[4] > '9' ||
       strKoordinate[5] < '0' || strKoordinate[5] > '9' ||
       strKoordinate[6] < '0' || strKoordinate[6] > '9' ||
       strKoordinate[7] < '0' || strKoordinate[7] > '9' ||
       strKoordinate[8] < '0' || strKoordinate[8] > '9')
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Unlike mode 2 of CheckKoordinateNoMessage, this checks only the first 7 characters for
    /// digits, without trimming or requiring an exact length of 7.
    /// </summary>
    public bool CheckKoordinateNoMessage_CH(string strKoordinate)
    {
      if (strKoordinate.Length < 7 ||
       strKoordinate[0] < '0' || strKoordinate[0] > '9' ||
       strKoordinate[1] < '0' || strKoordinate[1] > '9' ||
       strKoordinate[2] < '0' || strKoordinate[2] > '9' ||
       strKoordinate[3] < '0' || strKoordinate[3] > '9' ||
       strKoordinate[4] < '0' || strKoordinate[4] > '9' ||
       strKoordinate[5] < '0' || strKoordinate[5] > '9' ||
       strKoordinate[6] < '0' || strKoordinate[6] > '9')
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Returns strText unchanged when there is no configuration or no "Texte" node. A null strForm
    /// skips the per-form lookup but still applies variable substitution.
    /// </summary>
    public override string GetKonfigString(string strForm, string strText)
    {
      string iniresult = strText;
      if (Globals.node_konfig != null)
      {
        XmlNode node_texte = Globals.node_konfig.SelectSingleNode("Texte");
        if (node_texte != null)
        {
          if (strForm != null && node_texte.SelectSingleNode(strForm) != null)
          {
            XmlNodeList node_texts = node_texte.SelectSingleNode(strForm).SelectNodes("Text");
            // The loop does not stop at the first match, so when several Text entries have the
            // same Standard, the last one's Neu wins.
            for (int i = 0; i < node_texts.Count; i++)
            {
              if (node_texts[i].SelectSingleNode("Standard") != null && node_texts[i].SelectSingleNode("Standard").InnerText == strText)
                iniresult = node_texts[i].SelectSingleNode("Neu").InnerText;
            }
          }
          // Variable entries are applied in document order to the already translated text. Each
          // Replace changes every occurrence, and a later entry can also match text that an
          // earlier one inserted.
          if (node_texte.SelectSingleNode("Variablen") != null)
          {
            XmlNodeList node_vartexts = node_texte.SelectSingleNode("Variablen").SelectNodes("Text");
            for (int i = 0; i < node_vartexts.Count; i++)
            {
              if (node_vartexts[i].SelectSingleNode("Standard") != null && iniresult.Contains(node_vartexts[i].SelectSingleNode("Standard").InnerText))
                iniresult = iniresult.Replace(node_vartexts[i].SelectSingleNode("Standard").InnerText, node_vartexts[i].SelectSingleNode("Neu").InnerText);
            }
          }
        }
      }
      return iniresult;
    }
  }
}
