// Die Zeichenfolgen-Ressourcen des Konverters: die XML-Fragmente, die Do() beim Schritt
// auf Struktur 18 in die Konfiguration schreibt.
namespace Konvertieren.Properties
{
	internal static class Resources
	{
		// Oberflaeche/Sektionsvermessung
		internal static string String1 =
			"<Eingabezeilen><Zeile><Zeilenhoehe>1</Zeilenhoehe><Feld><Feldname>HA</Feldname><Breite>250</Breite></Feld>" +
			"<Feld><Feldname>HS</Feldname><Breite>250</Breite></Feld><Feld><Feldname>GKL</Feldname><Breite>250</Breite></Feld></Zeile></Eingabezeilen>" +
			"<Grid><Gesamthoehe>5</Gesamthoehe></Grid>" +
			"<SV_Hochrechnung><Funktionstasten><Tastatur1><Taste><Funktion>Sektions-Über</Funktion><Text>Sektionen</Text></Taste></Tastatur1>" +
			"<Tastatur2 /><Tastatur3 /><Tastatur4 /></Funktionstasten></SV_Hochrechnung>";
		// Oberflaeche/Auswahl/Einstellungen
		internal static string String2 =
			"<Maskenname>Einstellungen</Maskenname><Menue><Tab><Text>Einstellungen</Text>" +
			"<Taste><Funktion>Sounds</Funktion><Text>Sounds</Text></Taste><Taste><Funktion>GPS</Funktion><Text>GPS</Text></Taste>" +
			"<Taste><Funktion>Datensicherung</Funktion><Text>Daten- sicherung</Text></Taste></Tab></Menue>";
		// Ausdruck/Aufnahmeliste/Sektionsvermessung
		internal static string String3 =
			"<Drucken>Ja</Drucken><Felder><Feld>HA</Feld><Feld>HS</Feld><Feld>GKL</Feld><Feld>RM</Feld><Feld>FM</Feld></Felder>";
	}
}
