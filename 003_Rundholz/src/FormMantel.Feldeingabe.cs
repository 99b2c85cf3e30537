/*
 * Drives the form's field behavior. Read refreshes dependent fields and recalculates after a
 * record loads, and FieldEntered reacts to specific fields being entered. ModalAction takes the
 * GPS dialog's result, writes the coordinates back and disposes the dialog. field_before_gps and
 * bGpsEingabe carry GPS state between these methods.
 */
using System.Windows.Forms;

using Sense;

namespace Rundholz
{
	public partial class FormMantel : FormDb
	{
		public override void Read()
		{
			base.Read();
			ChangeHSGruppe();
			CentralField.Focus();
			if (Field("WO_ID").lVal != Globals.theApp.id_Waldort) SetWaldort();
			
			tbRiAbzoKomma.SetValue(Field("RiAb").lVal / 100);
			Calc(null);
			Calc("ENTR");
			((Resco.Controls.CommonControls.TouchTextBox)CentralField).SelectAll();
		}

		public override void FieldEntered(string lastfield)
		{
			if (lastfield == "RiAbArt") {
				// Toggles the type: "c" becomes "%", any other value becomes "c".
				if (Field("RiAbArt").GetFormatedValue() == "c") {
					tbRiAbArt.SetValue("%");
				} else {
					tbRiAbArt.SetValue("c");
				}
				Calc("RiAbArt");
				CentralField.Focus();
			}
			if (lastfield == "Waldort") {
				CentralField.Focus();
				btWoWahl_Click(null, null);
			}

			if (!Globals.theApp.bBayWIS) {
				if (lastfield == "LATITUDE" || lastfield == "LONGITUDE") {
					// Once set, later entries into either coordinate field skip the GPS handling.
					if (bGpsEingabe) return;
					if (!Globals.theApp.bGpsDetected) {
						// With no GPS detected and iGPS 1 or 2, the warning is shown and GPS entry
						// is switched off.
						if (Globals.theApp.iGPS == 1 || Globals.theApp.iGPS == 2) {
							Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Standort-Zugriff nicht möglich, da dieser in Android-OS deaktiviert ist!"));
							bGpsEingabe = true;
							return;
						}
					}
					// Continues when GPS is detected and iGPS is not 3, or when the geo viewer is
					// available.
					if ((Globals.theApp.bGpsDetected && Globals.theApp.iGPS != 3) || Globals.theApp.bGeoViewer) {
						bool GpsAufrufen = true;
					
						field_before_gps = ActField;
						// If either coordinate is blank, both shared values are cleared, so the
						// dialog gets no stale position.
						if (Field("LATITUDE").IsEmpty || Field("LONGITUDE").IsEmpty) {
							Globals.theApp.strLat = null;
							Globals.theApp.strLong = null;
						} else {
							Globals.theApp.strLat = Field("LATITUDE").GetFormatedValue();
							Globals.theApp.strLong = Field("LONGITUDE").GetFormatedValue();
							if (Globals.theApp.bGpsDetected && Globals.theApp.iGPS != 3 && Globals.theApp.bGeoViewer) {
								// Yes chooses the map, so GpsAufrufen goes false and the code
								// below takes the FormGps.Karte path.
								if (Globals.theApp.ShowMessageYesNo("Position auf Karte anzeigen oder neuer Empfang?", "Karte", "Empfang") == DialogResult.Yes) {
									GpsAufrufen = false;
								}
							}
						}
					
						// The form is created even on the map path, because ModalAction always
						// disposes it.
						Globals.theApp.formGps = new FormGps();
						if (Globals.theApp.bGpsDetected && Globals.theApp.iGPS != 3 && GpsAufrufen != false) {
							if (Globals.theApp.formGps.SetApp(this.theApp)) {
								Globals.theApp.formGps.ShowDialog();
							}
						} else FormGps.Karte();
					}
				}
			}
			if (lastfield == "POLTER" && !Globals.bPolterListe) {
				// With LOS filled, pile data is limited to the current file and lot before the
				// list is filled.
				if (!Field("LOS").IsEmpty) Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Field("LOS").GetNoSpacesValue());
				Globals.theApp.FillPolter();
			}		
		}

		public override void ModalAction(int type) {

			Globals.theApp.formGeoViewer.Enabled = true;

			if (type == 1) {
				tbLATITUDE.SetValue(Globals.theApp.strLat);
				tbLONGITUDE.SetValue(Globals.theApp.strLong);

				// The next field is taken from LATITUDE unless it points at a coordinate field,
				// otherwise from LONGITUDE.
				if (tbLATITUDE.GetAfterInputField() != tbLATITUDE && tbLATITUDE.GetAfterInputField() != tbLONGITUDE) {
					field_before_gps = tbLATITUDE.GetAfterInputField();
				} else if (tbLONGITUDE.GetAfterInputField() != tbLATITUDE && tbLONGITUDE.GetAfterInputField() != tbLONGITUDE) {
					field_before_gps = tbLONGITUDE.GetAfterInputField();
				}  
			}

			Globals.theApp.formGps.Dispose();
			Globals.theApp.formGps = null;

			if (type == 2) {
				// Result type 2 switches GPS entry off and sends the next field back to latitude.
				bGpsEingabe = true;
				field_before_gps = tbLATITUDE;
			}
			
			timerGps.Interval = 300;
			timerGps.Enabled = true;
		}
	}
}
