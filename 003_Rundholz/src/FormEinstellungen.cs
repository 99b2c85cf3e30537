using System;
using System.Windows.Forms;
using System.Data;

#if (CF)
#elif (SILVERLIGHT)
#else
using System.Resources;
#endif

using Sense;

#pragma warning disable 1591

namespace Rundholz
{
  public partial class FormEinstellungen : FormDb
  {
    #region init
    public FormEinstellungen(ClassAppBase app, int theme)
      : base(app, theme)
    {
      InitializeComponent();
      lbUmbuchKalVon = new Sense.MyLabel(this.theApp);
      this.tbUmbuchKalVon = new Sense.TextBoxDb(this.theApp, this);
      this.lbUmbuchKalBis = new Sense.MyLabel(this.theApp);
      this.tbUmbuchKalBis = new Sense.TextBoxDb(this.theApp, this);
      this.lbUmbuchNutzVon = new Sense.MyLabel(this.theApp);
      this.tbUmbuchNutzVon = new Sense.TextBoxDb(this.theApp, this);
      this.lbUmbuchNutzBis = new Sense.MyLabel(this.theApp);
      this.tbUmbuchNutzBis = new Sense.TextBoxDb(this.theApp, this);
      this.lbUmbuchFrei1Von = new Sense.MyLabel(this.theApp);
      this.tbUmbuchFrei1Von = new Sense.TextBoxDb(this.theApp, this);
      this.lbUmbuchFrei1Bis = new Sense.MyLabel(this.theApp);
      this.tbUmbuchFrei1Bis = new Sense.TextBoxDb(this.theApp, this);
      this.lbUmbuchKalVon.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
      this.lbUmbuchKalBis.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
      this.lbUmbuchNutzVon.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
      this.lbUmbuchNutzBis.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
      this.lbUmbuchFrei1Von.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
      this.lbUmbuchFrei1Bis.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
      // 
      // lbUmbuchKalVon
      // 
      this.lbUmbuchKalVon.Name = "lbUmbuchKalVon";
      this.lbUmbuchKalVon.Style = 1;
      // 
      // tbUmbuchKalVon
      // 
      this.tbUmbuchKalVon.Name = "tbUmbuchKalVon";
      this.tbUmbuchKalVon.Style = 0;
      // 
      // lbUmbuchKalBis
      // 
      this.lbUmbuchKalBis.Name = "lbUmbuchKalBis";
      this.lbUmbuchKalBis.Style = 1;
      // 
      // tbUmbuchKalBis
      // 
      this.tbUmbuchKalBis.Name = "tbUmbuchKalBis";
      this.tbUmbuchKalBis.Style = 0;
      // 
      // lbUmbuchNutzVon
      // 
      this.lbUmbuchNutzVon.Name = "lbUmbuchNutzVon";
      this.lbUmbuchNutzVon.Style = 1;
      // 
      // tbUmbuchNutzVon
      // 
      this.tbUmbuchNutzVon.Name = "tbUmbuchNutzVon";
      this.tbUmbuchNutzVon.Style = 0;
      // 
      // lbUmbuchNutzBis
      // 
      this.lbUmbuchNutzBis.Name = "lbUmbuchNutzBis";
      this.lbUmbuchNutzBis.Style = 1;
      // 
      // tbUmbuchNutzBis
      // 
      this.tbUmbuchNutzBis.Name = "tbUmbuchNutzBis";
      this.tbUmbuchNutzBis.Style = 0;
      // 
      // lbUmbuchFrei1Von
      // 
      this.lbUmbuchFrei1Von.Name = "lbUmbuchFrei1Von";
      this.lbUmbuchFrei1Von.Style = 1;
      // 
      // tbUmbuchFrei1Von
      // 
      this.tbUmbuchFrei1Von.Name = "tbUmbuchFrei1Von";
      this.tbUmbuchFrei1Von.Style = 0;
      // 
      // lbUmbuchFrei1Bis
      // 
      this.lbUmbuchFrei1Bis.Name = "lbUmbuchFrei1Bis";
      this.lbUmbuchFrei1Bis.Style = 1;
      // 
      // tbUmbuchFrei1Bis
      // 
      this.tbUmbuchFrei1Bis.Name = "tbUmbuchFrei1Bis";
      this.tbUmbuchFrei1Bis.Style = 0;
      //AddViews
      this.AddView(this.lbUmbuchKalVon);
      this.AddView(this.tbUmbuchKalVon);
      this.AddView(this.lbUmbuchKalBis);
      this.AddView(this.tbUmbuchKalBis);
      this.AddView(this.lbUmbuchNutzVon);
      this.AddView(this.tbUmbuchNutzVon);
      this.AddView(this.lbUmbuchNutzBis);
      this.AddView(this.tbUmbuchNutzBis);
      this.AddView(this.lbUmbuchFrei1Von);
      this.AddView(this.tbUmbuchFrei1Von);
      this.AddView(this.lbUmbuchFrei1Bis);
      this.AddView(this.tbUmbuchFrei1Bis);

      this.ShowCloseButton = Globals.theApp.bShowClose;
      this.AutoNextPlane = false;
      this.Dataset = Globals.theApp.dsEinstellungen;
      this.CentralField = null;

      this.Keyboard = Keyboards.keyb_alpha;

      ClassDbField dbFieldHardware = new ClassDbField("Hardware", ValidationType.String, 36, 0);
      this.tbHardware.SetProperties(dbFieldHardware, 1 << 4, Keyboards.keyb_empty, this.lbHardware, null, 0);
      this.tbHardware.SetValue(ClassDbAppBase.SerialNumber);

      ClassDbField dbFieldSerial = new ClassDbField("Serial", ValidationType.String, 36, 0);
      this.tbSerial.SetProperties(dbFieldSerial, 1 << 4, Keyboards.keyb_empty, this.lbSerial, null, 0);
      if (ClassDbAppBase.MySerialNumber != null)
      {
        this.tbSerial.SetValue(ClassDbAppBase.MySerialNumber);
      }
      else
      {
        tbSerial.Page = 1 << 15;
      }


      ClassDbField dbFieldPRODUCTKEY = new ClassDbField("LIC3", ValidationType.String, 19, 0);
      this.tbPRODUCTKEY.SetProperties(dbFieldPRODUCTKEY, 1 << 4, Keyboards.keyb_alpha, this.lbPRODUCTKEY, null, 0);

      ClassDbField dbFieldPRODUCTKEYGEO = new ClassDbField("GEOVIEWER", ValidationType.String, 19, 0);
      this.tbPRODUCTKEYGEO.SetProperties(dbFieldPRODUCTKEYGEO, 1 << 4, Keyboards.keyb_alpha, this.lbPRODUCTKEYGEO, null, 1);

      this.tbLOS.SetProperties(Globals.theApp.dsHolzdaten.Field("LOS"), 1 << 0, Keyboards.keyb_kritlos, this.lbLOS, null, 0);
      ClassDbField dbFieldPoltVon = new ClassDbField("POLTER_VON",
        Globals.theApp.dsHolzdaten.Field("POLTER").Type,
        Globals.theApp.dsHolzdaten.Field("POLTER").Before,
        Globals.theApp.dsHolzdaten.Field("POLTER").After, 0);
      ClassDbField dbFieldPoltBis = new ClassDbField("POLTER_BIS",
        Globals.theApp.dsHolzdaten.Field("POLTER").Type,
        Globals.theApp.dsHolzdaten.Field("POLTER").Before,
        Globals.theApp.dsHolzdaten.Field("POLTER").After, 0);

      this.tbPOLTER_VON.SetProperties(dbFieldPoltVon, 1 << 0, Keyboards.keyb_kritpoltervon, this.lbPOLTER_VON, null, 1);
      this.tbPOLTER_BIS.SetProperties(dbFieldPoltBis, 1 << 0, Keyboards.keyb_kritpolterbis, this.lbPOLTER_BIS, null, 2);

      ClassDbField dbFieldHNrVon = new ClassDbField("HNR_VON",
        Globals.theApp.dsHolzdaten.Field("HNr").Type,
        Globals.theApp.dsHolzdaten.Field("HNr").Before,
        Globals.theApp.dsHolzdaten.Field("HNr").After, 0);
      ClassDbField dbFieldHNrBis = new ClassDbField("HNR_BIS",
        Globals.theApp.dsHolzdaten.Field("HNr").Type,
        Globals.theApp.dsHolzdaten.Field("HNr").Before,
        Globals.theApp.dsHolzdaten.Field("HNr").After, 0);
      this.tbHNR_VON.SetProperties(dbFieldHNrVon, 1 << 0, Keyboards.keyb_alpha, this.lbHNR_VON, null, 3);
      this.tbHNR_BIS.SetProperties(dbFieldHNrBis, 1 << 0, Keyboards.keyb_alpha, this.lbHNR_BIS, null, 4);

      ClassDbField dbFieldLaengeVon = new ClassDbField("LAENGE_VON",
        Globals.theApp.dsHolzdaten.Field("LANG").Type,
        Globals.theApp.dsHolzdaten.Field("LANG").Before,
        Globals.theApp.dsHolzdaten.Field("LANG").After, 0);
      ClassDbField dbFieldLaengeBis = new ClassDbField("LAENGE_BIS",
        Globals.theApp.dsHolzdaten.Field("LANG").Type,
        Globals.theApp.dsHolzdaten.Field("LANG").Before,
        Globals.theApp.dsHolzdaten.Field("LANG").After, 0);
      this.tbLAENGE_VON.SetProperties(dbFieldLaengeVon, 1 << 0, Keyboards.keyb_alpha, lbLAENGE_VON, null, 5);
      this.tbLAENGE_BIS.SetProperties(dbFieldLaengeBis, 1 << 0, Keyboards.keyb_alpha, lbLAENGE_BIS, null, 6);

      this.tbHA.SetProperties(Globals.theApp.dsHolzdaten.Field("HA"), 1 << 0, Keyboards.keyb_kritha, this.lbHA, null, 7);
      this.tbHS.SetProperties(Globals.theApp.dsHolzdaten.Field("HS"), 1 << 0, Keyboards.keyb_kriths, this.lbHS, null, 8);
      this.tbGKL.SetProperties(Globals.theApp.dsHolzdaten.Field("GKL"), 1 << 0, Keyboards.keyb_kritgkl, this.lbGKL, null, 9);
      this.tbSTKL.SetProperties(Globals.theApp.dsHolzdaten.Field("STKL"), 1 << 0, Keyboards.keyb_kritstkl, this.lbSTKL, null, 10);

      ClassDbField dbFieldHnrVon = new ClassDbField("UmbuchHnrVon",
        Globals.theApp.dsHolzdaten.Field("HNr").Type,
        Globals.theApp.dsHolzdaten.Field("HNr").Before,
        Globals.theApp.dsHolzdaten.Field("HNr").After, 0);
      tbUmbuchHnrVon.SetProperties(dbFieldHnrVon, 1 << 3, Keyboards.keyb_alpha, lbUmbuchHnrVon, null, 1);

      ClassDbField dbFieldHnrBis = new ClassDbField("UmbuchHnrBis",
        Globals.theApp.dsHolzdaten.Field("HNr").Type,
        Globals.theApp.dsHolzdaten.Field("HNr").Before,
        Globals.theApp.dsHolzdaten.Field("HNr").After, 0);
      tbUmbuchHnrBis.SetProperties(dbFieldHnrBis, 1 << 3, Keyboards.keyb_alpha, lbUmbuchHnrBis, null, 2);

      ClassDbField dbFieldUmbuchLosVon = new ClassDbField("UmbuchLosVon",
        Globals.theApp.dsHolzdaten.Field("LOS").Type,
        Globals.theApp.dsHolzdaten.Field("LOS").Before,
        Globals.theApp.dsHolzdaten.Field("LOS").After, 0);
      tbUmbuchLosVon.SetProperties(dbFieldUmbuchLosVon, 1 << 3, Keyboards.keyb_umbuchlosvon, lbUmbuchLosVon, null, 3);

      ClassDbField dbFieldUmbuchPolterVon = new ClassDbField("UmbuchPolterVon",
        Globals.theApp.dsHolzdaten.Field("POLTER").Type,
        Globals.theApp.dsHolzdaten.Field("POLTER").Before,
        Globals.theApp.dsHolzdaten.Field("POLTER").After, 0);
      tbUmbuchPolterVon.SetProperties(dbFieldUmbuchPolterVon, 1 << 3, Keyboards.keyb_umbuchpoltervon, lbUmbuchPolterVon, null, 4);

      ClassDbField dbFieldUmbuchKalVon = new ClassDbField("UmbuchKalVon",
        Globals.theApp.dsHolzdaten.Field("Kal").Type,
        Globals.theApp.dsHolzdaten.Field("Kal").Length, 0);
      tbUmbuchKalVon.SetProperties(dbFieldUmbuchKalVon, 1 << 3, Keyboards.keyb_umbuchkalvon, lbUmbuchKalVon, null, 5);

      ClassDbField dbFieldUmbuchNutzVon = new ClassDbField("UmbuchNutzVon",
        Globals.theApp.dsHolzdaten.Field("Nutz").Type,
        Globals.theApp.dsHolzdaten.Field("Nutz").Length, 0);
      tbUmbuchNutzVon.SetProperties(dbFieldUmbuchNutzVon, 1 << 3, Keyboards.keyb_umbuchnutzvon, lbUmbuchNutzVon, null, 6);

      ClassDbField dbFieldUmbuchFrei1Von = new ClassDbField("UmbuchFrei1Von",
        Globals.theApp.dsHolzdaten.Field("Frei1").Type,
        Globals.theApp.dsHolzdaten.Field("Frei1").Length, 0);
      tbUmbuchFrei1Von.SetProperties(dbFieldUmbuchFrei1Von, 1 << 3, Keyboards.keyb_alpha, lbUmbuchFrei1Von, null, 7);

      ClassDbField dbFieldUmbuchLosBis = new ClassDbField("UmbuchLosBis",
        Globals.theApp.dsHolzdaten.Field("LOS").Type,
        Globals.theApp.dsHolzdaten.Field("LOS").Before,
        Globals.theApp.dsHolzdaten.Field("LOS").After, 0);
      tbUmbuchLosBis.SetProperties(dbFieldUmbuchLosBis, 1 << 3, Keyboards.keyb_umbuchlosbis, lbUmbuchLosBis, null, 10);

      ClassDbField dbFieldUmbuchPolterBis = new ClassDbField("UmbuchPolterBis",
        Globals.theApp.dsHolzdaten.Field("POLTER").Type,
        Globals.theApp.dsHolzdaten.Field("POLTER").Before,
        Globals.theApp.dsHolzdaten.Field("POLTER").After, 0);
      tbUmbuchPolterBis.SetProperties(dbFieldUmbuchPolterBis, 1 << 3, Keyboards.keyb_umbuchpolterbis, lbUmbuchPolterBis, null, 11);

      ClassDbField dbFieldUmbuchKalBis = new ClassDbField("UmbuchKalBis",
        Globals.theApp.dsHolzdaten.Field("Kal").Type,
        Globals.theApp.dsHolzdaten.Field("Kal").Length, 0);
      tbUmbuchKalBis.SetProperties(dbFieldUmbuchKalBis, 1 << 3, Keyboards.keyb_umbuchkalbis, lbUmbuchKalBis, null, 12);

      ClassDbField dbFieldUmbuchNutzBis = new ClassDbField("UmbuchNutzBis",
        Globals.theApp.dsHolzdaten.Field("Nutz").Type,
        Globals.theApp.dsHolzdaten.Field("Nutz").Length, 0);
      tbUmbuchNutzBis.SetProperties(dbFieldUmbuchNutzBis, 1 << 3, Keyboards.keyb_umbuchnutzbis, lbUmbuchNutzBis, null, 13);

      ClassDbField dbFieldUmbuchFrei1Bis = new ClassDbField("UmbuchFrei1Bis",
        Globals.theApp.dsHolzdaten.Field("Frei1").Type,
        Globals.theApp.dsHolzdaten.Field("Frei1").Length, 0);
      tbUmbuchFrei1Bis.SetProperties(dbFieldUmbuchFrei1Bis, 1 << 3, Keyboards.keyb_alpha, lbUmbuchFrei1Bis, null, 14);

      ClassDbField dbFieldWaldort = new ClassDbField("Waldort", ValidationType.String, 100, 0);
      tbWaldort.SetProperties(dbFieldWaldort, 1 << 3, null, lbWaldort, null, 0);


      this.fieldWoId = new ClassDbField("WO_ID", ValidationType.Int, 3, 0, 0);

      tbZeile1.SetProperties(Globals.theApp.dsKopfdaten.Field("RECHNUNG"), 1 << 5, Keyboards.keyb_alpha, null, null, 1);
      tbZeile2.SetProperties(Globals.theApp.dsKopfdaten.Field("RECHNUNG"), 1 << 5, Keyboards.keyb_alpha, null, null, 2);
      tbZeile3.SetProperties(Globals.theApp.dsKopfdaten.Field("RECHNUNG"), 1 << 5, Keyboards.keyb_alpha, null, null, 3);
      tbZeile4.SetProperties(Globals.theApp.dsKopfdaten.Field("RECHNUNG"), 1 << 5, Keyboards.keyb_alpha, null, null, 4);
      tbZeile5.SetProperties(Globals.theApp.dsKopfdaten.Field("RECHNUNG"), 1 << 5, Keyboards.keyb_alpha, null, null, 5);

      ClassDbField dbFieldZuAbNummer = new ClassDbField("ZuAbNummer", ValidationType.Int, 2, 0, 0);
      tbZuAbNummer.SetProperties(dbFieldZuAbNummer, 1 << 6, null, lbZuAbNummer, null, 1);

      ClassDbField dbFieldZuAbName = new ClassDbField("ZuAbName", ValidationType.String, 80, 0);
      tbZuAbName.SetProperties(dbFieldZuAbName, 1 << 6, Keyboards.keyb_alpha, lbZuAbName, null, 2);

      ClassDbField dbFieldZuAbVorzeichen = new ClassDbField("ZuAbVorzeichen", ValidationType.String, 1, 0);
      tbZuAbVorzeichen.SetProperties(dbFieldZuAbVorzeichen, 1 << 6, null, null, null, 3);

      ClassDbField dbFieldZuAbWert = new ClassDbField("ZuAbWert", ValidationType.Int, 6, 2, 0);
      tbZuAbWert.SetProperties(dbFieldZuAbWert, 1 << 6, Keyboards.keyb_alpha, lbZuAbWert, null, 4);

      ClassDbField dbFieldZuAbBerechnung = new ClassDbField("ZuAbBerechnung", ValidationType.String, 1, 0);
      tbZuAbBerechnung.SetProperties(dbFieldZuAbBerechnung, 1 << 6, null, null, null, 5);

      ClassDbField dbFieldAusdruckDrucker = new ClassDbField("AusdruckDrucker", ValidationType.String, 10, 0);
      tbAusdruckDrucker.SetProperties(dbFieldAusdruckDrucker, 1 << 7, Keyboards.keyb_auswahl, lbAusdruckDrucker, null, 0);

      ClassDbField dbFieldAusdruckPfad = new ClassDbField("AusdruckPfad", ValidationType.String, 50, 0);
      tbAusdruckPfad.SetProperties(dbFieldAusdruckPfad, 1 << 7, Keyboards.keyb_auswahl, lbAusdruckPfad, null, 1);

      ClassDbField dbFieldAusdruckPort = new ClassDbField("AusdruckPort", ValidationType.String, 16, 0);
      tbAusdruckPort.SetProperties(dbFieldAusdruckPort, 1 << 7, Keyboards.keyb_auswahl, lbAusdruckPort, null, 2);

      ClassDbField dbFieldAusdruckBaud = new ClassDbField("AusdruckBaud", ValidationType.String, 6, 0);
      tbAusdruckBaud.SetProperties(dbFieldAusdruckBaud, 1 << 7, Keyboards.keyb_auswahl, lbAusdruckBaud, null, 3);

      ClassDbField dbFieldAusdruckAnzeige = new ClassDbField("AusdruckAnzeige", ValidationType.String, 4, 0);
      tbAusdruckAnzeige.SetProperties(dbFieldAusdruckAnzeige, 1 << 7, Keyboards.keyb_auswahl, lbAusdruckAnzeige, null, 4);

      ClassDbField dbFieldAusdruckVariante = new ClassDbField("AusdruckVariante", ValidationType.String, 1, 0);
      tbAusdruckVariante.SetProperties(dbFieldAusdruckVariante, 1 << 7, Keyboards.keyb_auswahl, lbAusdruckVariante, null, 5);

      ClassDbField dbFieldAusdruckPolterdaten = new ClassDbField("AusdruckPolterdaten", ValidationType.String, 5, 0);
      tbAusdruckPolterdaten.SetProperties(dbFieldAusdruckPolterdaten, 1 << 7, Keyboards.keyb_auswahl, lbAusdruckPolterdaten, null, 6);

      ClassDbField dbFieldLISTE2 = new ClassDbField("LISTE2",
        Globals.theApp.dsKopfdaten.Field("LISTE2").Type,
        Globals.theApp.dsKopfdaten.Field("LISTE2").Length, 0);
      ClassDbField dbFieldDATUM_VON = new ClassDbField("DATUM_VON",
        Globals.theApp.dsKopfdaten.Field("DATUM").Type,
        Globals.theApp.dsKopfdaten.Field("DATUM").Length, 0);
      ClassDbField dbFieldDATUM_BIS = new ClassDbField("DATUM_BIS",
        Globals.theApp.dsKopfdaten.Field("DATUM").Type,
        Globals.theApp.dsKopfdaten.Field("DATUM").Length, 0);

      this.tbLISTE2.SetProperties(dbFieldLISTE2, 1 << 8, Keyboards.keyb_alpha, lbLISTE2, null, 1);
      this.tbDATUM_VON.SetProperties(dbFieldDATUM_VON, 1 << 8, Keyboards.keyb_alpha, lbDATUM_VON, null, 2);
      this.tbDATUM_BIS.SetProperties(dbFieldDATUM_BIS, 1 << 8, Keyboards.keyb_alpha, lbDATUM_BIS, null, 3);
    }
    #endregion
  }
}
