// Aufzaehlungen des Programms mit den Werten, die der Code als Zahlen an anderer Stelle verwendet.
namespace Rundholz
{
	// Seiten-Bits von TextBoxDb.Page (0x8000 = Feld auf keiner Seite)
	public enum PagesDb : uint { Page1 = 1, Page2 = 2, Page3 = 4, Page4 = 8, NoPage = 0x8000 }

	// Favoritenliste fuer App.FillFav (1 Rund, 2 Schicht, 3 Mantel, 4 Hoehe)
	public enum Favorites4 { Hoehe_Gkl = 4 }

	// Holzsorten-Gruppe (Globals.iHS_Gruppe): 2 = Schicht, 8 = Schicht-FL
	public enum Hoehegruppe : byte { Sagholz = 2, LaubDickung = 8 }

	// Optionen/SV_zuerst: 2 = erst Sektionen, dann Hoehen
	public enum MessPlane { SVplane = 2 }

	// Aufrufer der Vorschau (FormEvalDisp.iOrigin: 0 Listen, 1 Lose, 2 Polter, 3 sonstige wie Einstellungen, 4 Holz)
	public enum Origin { Einstellungen = 3 }

	/// <summary>
	/// Holds only the nested Type enum, so callers write HolzForm.Type.Rundholz. Records store
	/// these numbers as ID_TYPE, so existing values must keep their numbers.
	/// </summary>
	public class HolzForm
	{
		// FormHolz.idType und ID_TYPE der Datensaetze
		public enum Type { Rundholz = 1, Schichtholz = 2 }
	}
}
