// Die Zeichenfolgen-Ressourcen des Konverters: die Abschnitte, die Do() beim Schritt
// auf Struktur 18 in die Konfiguration schreibt, ganz so, wie das Programm sie liest; nur
// Grid-ID und Zeile/Grid der Sektionsvermessung fehlen, die fügt der Schritt auf 19 ein.
namespace Konvertieren.Properties
{
	/// <summary>
	/// Holds three XML fragments as static strings, each joined from literals once, before the
	/// class is first used. None of them has a single root element: String1 starts with sibling
	/// Hintergrund, Top-Leiste and Grid elements, and String3 pairs Drucken with Felder, so any
	/// parser needs them wrapped in an enclosing element. String1 ends with a nested
	/// SV_Hochrechnung layout. Its key grids tile by position, for example five 200-wide keys at X
	/// 0 to 800 in rows at Y 0, 333 and 666. Field names such as Höhe contain umlauts, so output
	/// needs an encoding that keeps them.
	/// </summary>
	internal static class Resources
	{
		// Oberflaeche/Sektionsvermessung
		internal static string String1 =
			"<Hintergrund><Hintergrundfarbe>Standard</Hintergrundfarbe></Hintergrund>" +
			"<Top-Leiste>" +
			"<Anzeige_Top-Leiste>1</Anzeige_Top-Leiste>" +
			"<Anzeige_Icon>1</Anzeige_Icon>" +
			"<Anzeige_Maskenname>1</Anzeige_Maskenname>" +
			"<Anzeige_Listenname>1</Anzeige_Listenname>" +
			"<Anzeige_Datum>1</Anzeige_Datum>" +
			"<Anzeige_Zeit>1</Anzeige_Zeit>" +
			"<Anzeige_Akku>1</Anzeige_Akku>" +
			"<Anzeige_Minimieren>0</Anzeige_Minimieren>" +
			"</Top-Leiste>" +
			"<Grid>" +
			"<Gesamthoehe>200</Gesamthoehe>" +
			"<Ueberschriften><Hoehe>45</Hoehe><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>White</Schriftfarbe><Hintergrundfarbe>DimGray</Hintergrundfarbe></Ueberschriften>" +
			"<Zeilen><Anzahl>3</Anzahl><Hoehe>45</Hoehe><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe>White</Hintergrundfarbe><Gitter-Anzeige>Alle</Gitter-Anzeige></Zeilen>" +
			"</Grid>" +
			"<Eingabezeilen>" +
			"<Zeile>" +
			"<Anzeigeebene>1</Anzeigeebene>" +
			"<Position>1</Position>" +
			"<Zeilenhoehe>80</Zeilenhoehe>" +
			"<Feld><Feldname>Polter</Feldname><Ueberschrift><Text>Polter</Text><Breite>200</Breite><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe>Transparent</Hintergrundfarbe></Ueberschrift><Eingabefeld><Breite>200</Breite><Schriftgroesse>16</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe></Hintergrundfarbe><Ausrichtung>rechts</Ausrichtung><Aktiv></Aktiv><Pruefung></Pruefung></Eingabefeld></Feld>" +
			"<Feld><Feldname>Sektion</Feldname><Ueberschrift><Text>Sektion</Text><Breite>150</Breite><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe>Transparent</Hintergrundfarbe></Ueberschrift><Eingabefeld><Breite>150</Breite><Schriftgroesse>16</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe></Hintergrundfarbe><Ausrichtung>rechts</Ausrichtung><Aktiv></Aktiv><Pruefung></Pruefung></Eingabefeld></Feld>" +
			"<Feld><Feldname>Teil</Feldname><Ueberschrift><Text>Teil</Text><Breite>250</Breite><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe>Transparent</Hintergrundfarbe></Ueberschrift><Eingabefeld><Breite>250</Breite><Schriftgroesse>16</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe></Hintergrundfarbe><Ausrichtung>mittig</Ausrichtung><Aktiv></Aktiv><Pruefung></Pruefung></Eingabefeld></Feld>" +
			"<Feld><Feldname>Höhe</Feldname><Ueberschrift><Text>Höhe</Text><Breite>200</Breite><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe>Transparent</Hintergrundfarbe></Ueberschrift><Eingabefeld><Breite>200</Breite><Schriftgroesse>16</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe></Hintergrundfarbe><Ausrichtung>rechts</Ausrichtung><Aktiv></Aktiv><Pruefung></Pruefung></Eingabefeld></Feld>" +
			"<Feld><Feldname>Sektionslänge</Feldname><Ueberschrift><Text>Sekt.-Länge</Text><Breite>200</Breite><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe>Transparent</Hintergrundfarbe></Ueberschrift><Eingabefeld><Breite>200</Breite><Schriftgroesse>16</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe></Hintergrundfarbe><Ausrichtung>rechts</Ausrichtung><Aktiv></Aktiv><Pruefung></Pruefung></Eingabefeld></Feld>" +
			"</Zeile>" +
			"</Eingabezeilen>" +
			"<Funktionstasten>" +
			"<Gesamthoehe>270</Gesamthoehe>" +
			"<Tastatur1>" +
			"<Taste><Position-X>0</Position-X><Position-Y>0</Position-Y><Breite>200</Breite><Hoehe>333</Hoehe><Funktion>7</Funktion><Text>7</Text><Icon></Icon><Schriftgroesse>16</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>200</Position-X><Position-Y>0</Position-Y><Breite>200</Breite><Hoehe>333</Hoehe><Funktion>8</Funktion><Text>8</Text><Icon></Icon><Schriftgroesse>16</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>400</Position-X><Position-Y>0</Position-Y><Breite>200</Breite><Hoehe>333</Hoehe><Funktion>9</Funktion><Text>9</Text><Icon></Icon><Schriftgroesse>16</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>600</Position-X><Position-Y>0</Position-Y><Breite>200</Breite><Hoehe>333</Hoehe><Funktion>Hochrechnung</Funktion><Text>Hochrechn.</Text><Icon></Icon><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>800</Position-X><Position-Y>0</Position-Y><Breite>200</Breite><Hoehe>333</Hoehe><Funktion>Satz löschen</Funktion><Text>Satz löschen</Text><Icon></Icon><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>0</Position-X><Position-Y>333</Position-Y><Breite>200</Breite><Hoehe>333</Hoehe><Funktion>4</Funktion><Text>4</Text><Icon></Icon><Schriftgroesse>16</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>200</Position-X><Position-Y>333</Position-Y><Breite>200</Breite><Hoehe>333</Hoehe><Funktion>5</Funktion><Text>5</Text><Icon></Icon><Schriftgroesse>16</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>400</Position-X><Position-Y>333</Position-Y><Breite>200</Breite><Hoehe>333</Hoehe><Funktion>6</Funktion><Text>6</Text><Icon></Icon><Schriftgroesse>16</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>600</Position-X><Position-Y>333</Position-Y><Breite>200</Breite><Hoehe>333</Hoehe><Funktion>Listenkopf1</Funktion><Text>Kopf</Text><Icon></Icon><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>800</Position-X><Position-Y>333</Position-Y><Breite>200</Breite><Hoehe>333</Hoehe><Funktion>Datensicherung</Funktion><Text>Sicherung</Text><Icon></Icon><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>0</Position-X><Position-Y>666</Position-Y><Breite>200</Breite><Hoehe>333</Hoehe><Funktion>1</Funktion><Text>1</Text><Icon></Icon><Schriftgroesse>16</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>200</Position-X><Position-Y>666</Position-Y><Breite>200</Breite><Hoehe>333</Hoehe><Funktion>2</Funktion><Text>2</Text><Icon></Icon><Schriftgroesse>16</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>400</Position-X><Position-Y>666</Position-Y><Breite>200</Breite><Hoehe>333</Hoehe><Funktion>3</Funktion><Text>3</Text><Icon></Icon><Schriftgroesse>16</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>600</Position-X><Position-Y>666</Position-Y><Breite>200</Breite><Hoehe>333</Hoehe><Funktion>0</Funktion><Text>0</Text><Icon></Icon><Schriftgroesse>16</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>800</Position-X><Position-Y>666</Position-Y><Breite>200</Breite><Hoehe>333</Hoehe><Funktion>.</Funktion><Text>.</Text><Icon></Icon><Schriftgroesse>16</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"</Tastatur1>" +
			"</Funktionstasten>" +
			"<SV_Hochrechnung>" +
			"<Hintergrund><Hintergrundfarbe>Standard</Hintergrundfarbe></Hintergrund>" +
			"<Top-Leiste>" +
			"<Anzeige_Top-Leiste>1</Anzeige_Top-Leiste>" +
			"<Anzeige_Icon>1</Anzeige_Icon>" +
			"<Anzeige_Maskenname>1</Anzeige_Maskenname>" +
			"<Anzeige_Listenname>1</Anzeige_Listenname>" +
			"<Anzeige_Datum>1</Anzeige_Datum>" +
			"<Anzeige_Zeit>1</Anzeige_Zeit>" +
			"<Anzeige_Akku>1</Anzeige_Akku>" +
			"<Anzeige_Minimieren>0</Anzeige_Minimieren>" +
			"</Top-Leiste>" +
			"<Eingabezeilen>" +
			"<Zeile>" +
			"<Anzeigeebene>1</Anzeigeebene>" +
			"<Position>1</Position>" +
			"<Zeilenhoehe>60</Zeilenhoehe>" +
			"<Grid>nein</Grid>" +
			"<Feld><Feldname>Los</Feldname><Ueberschrift><Text>Los</Text><Breite>100</Breite><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe>Transparent</Hintergrundfarbe></Ueberschrift><Eingabefeld><Breite>120</Breite><Schriftgroesse>16</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe></Hintergrundfarbe><Ausrichtung>rechts</Ausrichtung><Aktiv></Aktiv><Pruefung></Pruefung></Eingabefeld></Feld>" +
			"<Feld><Feldname>Polter</Feldname><Ueberschrift><Text>Polter</Text><Breite>100</Breite><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe>Transparent</Hintergrundfarbe></Ueberschrift><Eingabefeld><Breite>150</Breite><Schriftgroesse>16</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe></Hintergrundfarbe><Ausrichtung>rechts</Ausrichtung><Aktiv></Aktiv><Pruefung></Pruefung></Eingabefeld></Feld>" +
			"<Feld><Feldname>Holzsorte</Feldname><Ueberschrift><Text>HS</Text><Breite>80</Breite><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe>Transparent</Hintergrundfarbe></Ueberschrift><Eingabefeld><Breite>100</Breite><Schriftgroesse>16</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe></Hintergrundfarbe><Ausrichtung>mittig</Ausrichtung><Aktiv></Aktiv><Pruefung>fix</Pruefung></Eingabefeld></Feld>" +
			"<Feld><Feldname>Entrindung</Feldname><Ueberschrift><Text>Entr.</Text><Breite>80</Breite><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe>Transparent</Hintergrundfarbe></Ueberschrift><Eingabefeld><Breite>100</Breite><Schriftgroesse>16</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe></Hintergrundfarbe><Ausrichtung>mittig</Ausrichtung><Aktiv></Aktiv><Pruefung></Pruefung></Eingabefeld></Feld>" +
			"</Zeile>" +
			"<Zeile>" +
			"<Anzeigeebene>1</Anzeigeebene>" +
			"<Position>2</Position>" +
			"<Zeilenhoehe>60</Zeilenhoehe>" +
			"<Grid>nein</Grid>" +
			"<Feld><Feldname>Holzart</Feldname><Ueberschrift><Text>HA</Text><Breite>100</Breite><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe>Transparent</Hintergrundfarbe></Ueberschrift><Eingabefeld><Breite>80</Breite><Schriftgroesse>16</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe></Hintergrundfarbe><Ausrichtung>mittig</Ausrichtung><Aktiv></Aktiv><Pruefung>fix</Pruefung></Eingabefeld></Feld>" +
			"<Feld><Feldname>Holzart_Proz</Feldname><Ueberschrift><Text>%</Text><Breite>60</Breite><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe>Transparent</Hintergrundfarbe></Ueberschrift><Eingabefeld><Breite>80</Breite><Schriftgroesse>16</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe></Hintergrundfarbe><Ausrichtung>rechts</Ausrichtung><Aktiv></Aktiv><Pruefung></Pruefung></Eingabefeld></Feld>" +
			"<Feld><Feldname>Güte</Feldname><Ueberschrift><Text>Gkl</Text><Breite>100</Breite><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe>Transparent</Hintergrundfarbe></Ueberschrift><Eingabefeld><Breite>80</Breite><Schriftgroesse>16</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe></Hintergrundfarbe><Ausrichtung>mittig</Ausrichtung><Aktiv></Aktiv><Pruefung>fix</Pruefung></Eingabefeld></Feld>" +
			"<Feld><Feldname>Güte_Proz</Feldname><Ueberschrift><Text>%</Text><Breite>60</Breite><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe>Transparent</Hintergrundfarbe></Ueberschrift><Eingabefeld><Breite>80</Breite><Schriftgroesse>16</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe></Hintergrundfarbe><Ausrichtung>rechts</Ausrichtung><Aktiv></Aktiv><Pruefung></Pruefung></Eingabefeld></Feld>" +
			"</Zeile>" +
			"<Zeile>" +
			"<Anzeigeebene>1</Anzeigeebene>" +
			"<Position>3</Position>" +
			"<Zeilenhoehe>60</Zeilenhoehe>" +
			"<Grid>nein</Grid>" +
			"<Feld><Feldname>AHL</Feldname><Ueberschrift><Text>AHL</Text><Breite>130</Breite><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe>Transparent</Hintergrundfarbe></Ueberschrift><Eingabefeld><Breite>110</Breite><Schriftgroesse>16</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe></Hintergrundfarbe><Ausrichtung>rechts</Ausrichtung><Aktiv></Aktiv><Pruefung></Pruefung></Eingabefeld></Feld>" +
			"<Feld><Feldname>Polterlänge_v</Feldname><Ueberschrift><Text>Länge vorn</Text><Breite>130</Breite><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe>Transparent</Hintergrundfarbe></Ueberschrift><Eingabefeld><Breite>110</Breite><Schriftgroesse>16</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe></Hintergrundfarbe><Ausrichtung>rechts</Ausrichtung><Aktiv></Aktiv><Pruefung></Pruefung></Eingabefeld></Feld>" +
			"<Feld><Feldname>Polterlänge_h</Feldname><Ueberschrift><Text>Länge hinten</Text><Breite>130</Breite><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe>Transparent</Hintergrundfarbe></Ueberschrift><Eingabefeld><Breite>110</Breite><Schriftgroesse>16</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe></Hintergrundfarbe><Ausrichtung>rechts</Ausrichtung><Aktiv></Aktiv><Pruefung></Pruefung></Eingabefeld></Feld>" +
			"<Feld><Feldname>Volumen_C</Feldname><Ueberschrift><Text>Vol. C</Text><Breite>130</Breite><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe>Transparent</Hintergrundfarbe></Ueberschrift><Eingabefeld><Breite>110</Breite><Schriftgroesse>16</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe></Hintergrundfarbe><Ausrichtung>rechts</Ausrichtung><Aktiv></Aktiv><Pruefung></Pruefung></Eingabefeld></Feld>" +
			"</Zeile>" +
			"<Zeile>" +
			"<Anzeigeebene>1</Anzeigeebene>" +
			"<Position>4</Position>" +
			"<Zeilenhoehe>60</Zeilenhoehe>" +
			"<Grid>nein</Grid>" +
			"<Feld><Feldname>Höhe_A</Feldname><Ueberschrift><Text>Höhe A</Text><Breite>130</Breite><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe>Transparent</Hintergrundfarbe></Ueberschrift><Eingabefeld><Breite>110</Breite><Schriftgroesse>16</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe></Hintergrundfarbe><Ausrichtung>rechts</Ausrichtung><Aktiv>False</Aktiv><Pruefung></Pruefung></Eingabefeld></Feld>" +
			"<Feld><Feldname>Höhe_B</Feldname><Ueberschrift><Text>Höhe B</Text><Breite>130</Breite><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe>Transparent</Hintergrundfarbe></Ueberschrift><Eingabefeld><Breite>110</Breite><Schriftgroesse>16</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe></Hintergrundfarbe><Ausrichtung>rechts</Ausrichtung><Aktiv>False</Aktiv><Pruefung></Pruefung></Eingabefeld></Feld>" +
			"<Feld><Feldname>Gesamtvolumen</Feldname><Ueberschrift><Text>Volumen</Text><Breite>130</Breite><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe>Transparent</Hintergrundfarbe></Ueberschrift><Eingabefeld><Breite>150</Breite><Schriftgroesse>16</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe></Hintergrundfarbe><Ausrichtung>rechts</Ausrichtung><Aktiv>False</Aktiv><Pruefung></Pruefung></Eingabefeld></Feld>" +
			"</Zeile>" +
			"<Zeile>" +
			"<Anzeigeebene>1</Anzeigeebene>" +
			"<Position>5</Position>" +
			"<Zeilenhoehe>60</Zeilenhoehe>" +
			"<Grid>nein</Grid>" +
			"<Feld><Feldname>Reduktionsfaktor</Feldname><Ueberschrift><Text>RFakt</Text><Breite>130</Breite><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe>Transparent</Hintergrundfarbe></Ueberschrift><Eingabefeld><Breite>110</Breite><Schriftgroesse>16</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe></Hintergrundfarbe><Ausrichtung>rechts</Ausrichtung><Aktiv></Aktiv><Pruefung></Pruefung></Eingabefeld></Feld>" +
			"<Feld><Feldname>Raummeter</Feldname><Ueberschrift><Text>Rm</Text><Breite>130</Breite><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe>Transparent</Hintergrundfarbe></Ueberschrift><Eingabefeld><Breite>110</Breite><Schriftgroesse>16</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe></Hintergrundfarbe><Ausrichtung>rechts</Ausrichtung><Aktiv>False</Aktiv><Pruefung></Pruefung></Eingabefeld></Feld>" +
			"<Feld><Feldname>Umrechnungsfaktor</Feldname><Ueberschrift><Text>UFakt</Text><Breite>130</Breite><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe>Transparent</Hintergrundfarbe></Ueberschrift><Eingabefeld><Breite>110</Breite><Schriftgroesse>16</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe></Hintergrundfarbe><Ausrichtung>rechts</Ausrichtung><Aktiv></Aktiv><Pruefung></Pruefung></Eingabefeld></Feld>" +
			"<Feld><Feldname>Festmeter</Feldname><Ueberschrift><Text>Fm</Text><Breite>130</Breite><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe>Transparent</Hintergrundfarbe></Ueberschrift><Eingabefeld><Breite>110</Breite><Schriftgroesse>16</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe></Hintergrundfarbe><Ausrichtung>rechts</Ausrichtung><Aktiv>False</Aktiv><Pruefung></Pruefung></Eingabefeld></Feld>" +
			"</Zeile>" +
			"</Eingabezeilen>" +
			"<Funktionstasten>" +
			"<Gesamthoehe>200</Gesamthoehe>" +
			"<Tastatur1>" +
			"<Taste><Position-X>0</Position-X><Position-Y>0</Position-Y><Breite>166</Breite><Hoehe>500</Hoehe><Funktion>Holzart</Funktion><Text>HA</Text><Icon></Icon><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>166</Position-X><Position-Y>0</Position-Y><Breite>166</Breite><Hoehe>500</Hoehe><Funktion>Holzsorte</Funktion><Text>HS</Text><Icon></Icon><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>332</Position-X><Position-Y>0</Position-Y><Breite>166</Breite><Hoehe>500</Hoehe><Funktion>Güteklasse</Funktion><Text>Gkl</Text><Icon></Icon><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>498</Position-X><Position-Y>0</Position-Y><Breite>166</Breite><Hoehe>500</Hoehe><Funktion>Los</Funktion><Text>Los</Text><Icon></Icon><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>664</Position-X><Position-Y>0</Position-Y><Breite>166</Breite><Hoehe>500</Hoehe><Funktion>Polternummer</Funktion><Text>Polter</Text><Icon></Icon><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>830</Position-X><Position-Y>0</Position-Y><Breite>166</Breite><Hoehe>500</Hoehe><Funktion>Etc</Funktion><Text>Etc</Text><Icon></Icon><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>0</Position-X><Position-Y>500</Position-Y><Breite>166</Breite><Hoehe>500</Hoehe><Funktion>Entrindung</Funktion><Text>Entr.</Text><Icon></Icon><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>166</Position-X><Position-Y>500</Position-Y><Breite>166</Breite><Hoehe>500</Hoehe><Funktion>Vorbelegungen</Funktion><Text>VB</Text><Icon></Icon><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>332</Position-X><Position-Y>500</Position-Y><Breite>166</Breite><Hoehe>500</Hoehe><Funktion>Favoriten</Funktion><Text>Favoriten</Text><Icon></Icon><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>498</Position-X><Position-Y>500</Position-Y><Breite>166</Breite><Hoehe>500</Hoehe><Funktion>WO-Übersicht</Funktion><Text>Waldort</Text><Icon></Icon><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>664</Position-X><Position-Y>500</Position-Y><Breite>166</Breite><Hoehe>500</Hoehe><Funktion>Satz löschen</Funktion><Text>Satz löschen</Text><Icon></Icon><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>830</Position-X><Position-Y>500</Position-Y><Breite>166</Breite><Hoehe>500</Hoehe><Funktion>Datensicherung</Funktion><Text>Sicherung</Text><Icon></Icon><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"</Tastatur1>" +
			"<Tastatur2>" +
			"<Taste><Position-X>0</Position-X><Position-Y>0</Position-Y><Breite>250</Breite><Hoehe>500</Hoehe><Funktion>Wert01</Funktion><Text></Text><Icon></Icon><Schriftgroesse>14</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>250</Position-X><Position-Y>0</Position-Y><Breite>250</Breite><Hoehe>500</Hoehe><Funktion>Wert02</Funktion><Text></Text><Icon></Icon><Schriftgroesse>14</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>500</Position-X><Position-Y>0</Position-Y><Breite>250</Breite><Hoehe>500</Hoehe><Funktion>Wert03</Funktion><Text></Text><Icon></Icon><Schriftgroesse>14</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>0</Position-X><Position-Y>500</Position-Y><Breite>250</Breite><Hoehe>500</Hoehe><Funktion>Wert04</Funktion><Text></Text><Icon></Icon><Schriftgroesse>14</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>250</Position-X><Position-Y>500</Position-Y><Breite>250</Breite><Hoehe>500</Hoehe><Funktion>Wert05</Funktion><Text></Text><Icon></Icon><Schriftgroesse>14</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>500</Position-X><Position-Y>500</Position-Y><Breite>250</Breite><Hoehe>500</Hoehe><Funktion>Wert06</Funktion><Text></Text><Icon></Icon><Schriftgroesse>14</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>750</Position-X><Position-Y>0</Position-Y><Breite>250</Breite><Hoehe>500</Hoehe><Funktion>Pfeil auf</Funktion><Text></Text><Icon>Arrow_Up</Icon><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>750</Position-X><Position-Y>500</Position-Y><Breite>250</Breite><Hoehe>500</Hoehe><Funktion>Pfeil ab</Funktion><Text></Text><Icon>Arrow_Down</Icon><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"</Tastatur2>" +
			"<Tastatur3>" +
			"<Taste><Position-X>0</Position-X><Position-Y>0</Position-Y><Breite>250</Breite><Hoehe>500</Hoehe><Funktion>Wert01</Funktion><Text></Text><Icon></Icon><Schriftgroesse>14</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>250</Position-X><Position-Y>0</Position-Y><Breite>250</Breite><Hoehe>500</Hoehe><Funktion>Wert02</Funktion><Text></Text><Icon></Icon><Schriftgroesse>14</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>500</Position-X><Position-Y>0</Position-Y><Breite>250</Breite><Hoehe>500</Hoehe><Funktion>Wert03</Funktion><Text></Text><Icon></Icon><Schriftgroesse>14</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>0</Position-X><Position-Y>500</Position-Y><Breite>250</Breite><Hoehe>500</Hoehe><Funktion>Wert04</Funktion><Text></Text><Icon></Icon><Schriftgroesse>14</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>250</Position-X><Position-Y>500</Position-Y><Breite>250</Breite><Hoehe>500</Hoehe><Funktion>Wert05</Funktion><Text></Text><Icon></Icon><Schriftgroesse>14</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>500</Position-X><Position-Y>500</Position-Y><Breite>250</Breite><Hoehe>500</Hoehe><Funktion>Wert06</Funktion><Text></Text><Icon></Icon><Schriftgroesse>14</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>750</Position-X><Position-Y>0</Position-Y><Breite>250</Breite><Hoehe>500</Hoehe><Funktion>Pfeil auf</Funktion><Text></Text><Icon>Arrow_Up</Icon><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>750</Position-X><Position-Y>500</Position-Y><Breite>250</Breite><Hoehe>500</Hoehe><Funktion>Pfeil ab</Funktion><Text></Text><Icon>Arrow_Down</Icon><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"</Tastatur3>" +
			"<Tastatur4>" +
			"<Taste><Position-X>0</Position-X><Position-Y>0</Position-Y><Breite>166</Breite><Hoehe>1000</Hoehe><Funktion>Los-Übersicht</Funktion><Text>Lose</Text><Icon></Icon><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>166</Position-X><Position-Y>0</Position-Y><Breite>166</Breite><Hoehe>1000</Hoehe><Funktion>Polter-Übersicht</Funktion><Text>Polter</Text><Icon></Icon><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>332</Position-X><Position-Y>0</Position-Y><Breite>166</Breite><Hoehe>1000</Hoehe><Funktion>VB-Übersicht</Funktion><Text>VB-Liste</Text><Icon></Icon><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>498</Position-X><Position-Y>0</Position-Y><Breite>166</Breite><Hoehe>1000</Hoehe><Funktion>VB-Anlegen</Funktion><Text>VB anlegen</Text><Icon></Icon><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>664</Position-X><Position-Y>0</Position-Y><Breite>166</Breite><Hoehe>1000</Hoehe><Funktion>P+1</Funktion><Text>P+1</Text><Icon></Icon><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"<Taste><Position-X>830</Position-X><Position-Y>0</Position-Y><Breite>166</Breite><Hoehe>1000</Hoehe><Funktion>P-1</Funktion><Text>P-1</Text><Icon></Icon><Schriftgroesse>12</Schriftgroesse><Schriftfarbe>Black</Schriftfarbe><Hintergrundfarbe_oben>White</Hintergrundfarbe_oben><Hintergrundfarbe_unten>LightGray</Hintergrundfarbe_unten></Taste>" +
			"</Tastatur4>" +
			"</Funktionstasten>" +
			"</SV_Hochrechnung>";
		// Oberflaeche/Auswahl/Einstellungen
		internal static string String2 =
			"<Kartenreiter>" +
			"<Tab>" +
			"<Text>Einstellungen</Text>" +
			"<Breite>333</Breite>" +
			"<Taste><Funktion>Sounds</Funktion><Text>Sounds</Text><Position-X>20</Position-X><Position-Y>200</Position-Y><Breite>230</Breite><Hoehe>300</Hoehe></Taste>" +
			"<Taste><Funktion>GPS</Funktion><Text>GPS</Text><Position-X>265</Position-X><Position-Y>200</Position-Y><Breite>230</Breite><Hoehe>300</Hoehe></Taste>" +
			"<Taste><Funktion>10-er Signal</Funktion><Text>10-er Signal</Text><Position-X>510</Position-X><Position-Y>200</Position-Y><Breite>230</Breite><Hoehe>300</Hoehe></Taste>" +
			"<Taste><Funktion>Kluppe ein/aus</Funktion><Text>Kluppe ein/aus</Text><Position-X>755</Position-X><Position-Y>200</Position-Y><Breite>230</Breite><Hoehe>300</Hoehe></Taste>" +
			"<Taste><Funktion>Ausdruck</Funktion><Text>Ausdruck</Text><Position-X>20</Position-X><Position-Y>530</Position-Y><Breite>230</Breite><Hoehe>300</Hoehe></Taste>" +
			"<Taste><Funktion>Kamera</Funktion><Text>Kamera</Text><Position-X>265</Position-X><Position-Y>530</Position-Y><Breite>230</Breite><Hoehe>300</Hoehe></Taste>" +
			"<Taste><Funktion>Lizenz</Funktion><Text>Lizenz</Text><Position-X>510</Position-X><Position-Y>530</Position-Y><Breite>230</Breite><Hoehe>300</Hoehe></Taste>" +
			"<Taste><Funktion>GeoViewer</Funktion><Text>GeoViewer</Text><Position-X>755</Position-X><Position-Y>530</Position-Y><Breite>230</Breite><Hoehe>300</Hoehe></Taste>" +
			"</Tab>" +
			"<Tab>" +
			"<Text>Daten</Text>" +
			"<Breite>333</Breite>" +
			"<Taste><Funktion>Datensicherung</Funktion><Text>Daten- sicherung</Text><Position-X>20</Position-X><Position-Y>200</Position-Y><Breite>230</Breite><Hoehe>300</Hoehe></Taste>" +
			"<Taste><Funktion>Datensich. autom.</Funktion><Text>Datensich. autom.</Text><Position-X>265</Position-X><Position-Y>200</Position-Y><Breite>230</Breite><Hoehe>300</Hoehe></Taste>" +
			"<Taste><Funktion>Datenwiederherstellung</Funktion><Text>Wieder- herstellen</Text><Position-X>510</Position-X><Position-Y>200</Position-Y><Breite>230</Breite><Hoehe>300</Hoehe></Taste>" +
			"<Taste><Funktion>Datenbank löschen</Funktion><Text>Datenbank löschen</Text><Position-X>755</Position-X><Position-Y>200</Position-Y><Breite>230</Breite><Hoehe>300</Hoehe></Taste>" +
			"<Taste><Funktion>Konfiguration-Empfangen</Funktion><Text>Konfig. empfangen</Text><Position-X>20</Position-X><Position-Y>530</Position-Y><Breite>230</Breite><Hoehe>300</Hoehe></Taste>" +
			"<Taste><Funktion>Kontakte-Empfangen</Funktion><Text>Kontakte empfangen</Text><Position-X>265</Position-X><Position-Y>530</Position-Y><Breite>230</Breite><Hoehe>300</Hoehe></Taste>" +
			"</Tab>" +
			"</Kartenreiter>";
		// Ausdruck/Aufnahmeliste/Sektionsvermessung (das Programm liest ihn nicht)
		internal static string String3 =
			"<Drucken>Ja</Drucken><Felder><Feld>HA</Feld><Feld>HS</Feld><Feld>GKL</Feld><Feld>RM</Feld><Feld>FM</Feld></Felder>";
	}
}
