/*
 * Upgrades an XML configuration file in place when the running assembly's build number is newer
 * than the one stored in its Struktur_Nr element, and reports 0 when nothing was done, 1 after a
 * conversion, or 2 on any exception. Do reads the whole file into the shared XmlDocument, moves
 * the file aside to a ".old" backup, and then runs a chain of upgrade steps that each hand the
 * next one a new version string, so an old file passes through every later step in order. Each
 * step edits nodes through the shared node_konfig and node_struktur fields and writes the file
 * back. The 16 and 17 steps depend on RenameNode and Convert001, and a final pass reloads the file
 * and runs CollapseEmptyElements before the last save. Any exception restores the backup.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Text;
using Konvertieren.Properties;

namespace Konvertieren
{
	/// <summary>
	/// Holds one loaded document and its key nodes across the calls of Do, so an instance should
	/// not run two conversions at once.
	/// </summary>
	public class Konverieren
	{
		/// <summary>
		/// The document being converted; the 16 step and the final pass replace it with a fresh
		/// load of the file.
		/// </summary>
		private XmlDocument doc;
		/// <summary>
		/// The root "Konfiguration" element, read by Do and by Convert001; it must be re-selected
		/// whenever doc is reloaded, or edits would land in the discarded tree.
		/// </summary>
		private XmlNode node_konfig;
		/// <summary>
		/// The element whose text holds the stored version; each step overwrites it with the
		/// assembly version before saving.
		/// </summary>
		private XmlNode node_struktur;

		/// <summary>
		/// Returns 0 if the stored build is not older than the assembly's, 1 after converting, and
		/// 2 if anything throws, including a missing file, a missing expected element, or a
		/// non-numeric version.
		/// </summary>
		public int Do(string filename)
		{
			// Set only once the original has been moved to ".old", so the catch block restores a
			// file only when a backup really exists.
			bool backup = false;
			try
			{
				//************** Version prüfen ****************************

				using(StreamReader sr = new StreamReader(filename, System.Text.Encoding.UTF8)) 
				{
					doc = new XmlDocument();
					// With no resolver, external DTDs and entities referenced by the file are not
					// fetched while loading.
					doc.XmlResolver = null;
					doc.Load(sr);

					node_konfig = doc.SelectSingleNode("Konfiguration");
					// An element created here has empty text, so int.Parse below throws and Do
					// returns 2 without touching the file.
					if(node_konfig.SelectSingleNode("Struktur_Nr") == null)
					{
						// wegen Fehler 3.0.7.26  Version "0"
						XmlElement elem = doc.CreateElement("Struktur_Nr");
						node_konfig.AppendChild(elem);
					}
					node_struktur = node_konfig.SelectSingleNode("Struktur_Nr");
					// Releases the file handle early, because the file is moved and rewritten
					// further down while this using block is still open.
					sr.Close();
                    string version = node_struktur.InnerText;
                    int i = version.IndexOf('.');
                    if (i > -1)
                    {
                        version = version.Remove(0, i + 1);
                        i = version.IndexOf('.');
                        if (i > -1)
                        {
                            version = version.Remove(0, i + 1);
                            i = version.IndexOf('.');
                            if (i > -1)
                            {
                                version = version.Substring(0, i);
                            }
                        }
                    }
					if(Assembly.GetExecutingAssembly().GetName().Version.Build > int.Parse(version))
					{
						//******************************************************************
						//************** Version 0.19.11.16 ********************************
						//******************************************************************
						File.Delete(filename + ".old");
						FileMove(filename, filename + ".old");
						backup = true;
						// The version string is advanced by each step, so a "16" file also runs
						// the 17, 18 and 19 steps in this order; a value that no step matches
						// leaves the file unwritten, the reload at the end then fails, and the
						// backup is restored.
						if(version == "16")
						{
                            version = "17";
							// Stores the full assembly version, so the saved file is not picked up
							// again by the same build.
							node_struktur.InnerText = Assembly.GetExecutingAssembly().GetName().Version.ToString();
							// Adds the Einstellungen container first, because the three checks
							// below look up their children inside it; existing Sounds, GPS or
							// Datensicherung values are kept.
							if (doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Einstellungen") == null)
							{
								XmlElement ein = doc.CreateElement("Einstellungen");
								doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").AppendChild(ein);
							}
							if (doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Sounds") == null)
							{
								XmlElement sounds = doc.CreateElement("Sounds");
								sounds.InnerText = "Ein";
								doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Einstellungen").AppendChild(sounds);
							}
							if (doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("GPS") == null)
							{
								XmlElement gps = doc.CreateElement("GPS");
								gps.InnerText = "Bedarf";
								doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Einstellungen").AppendChild(gps);
							}
							if (doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Datensicherung") == null)
							{
								XmlElement sicher = doc.CreateElement("Datensicherung");
								sicher.InnerText = "Nein";
								doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Einstellungen").AppendChild(sicher);
							}
							// Each HA_ and HS_ child of Holzdaten is removed only if present, so a
							// file that lacks some of them still converts.
							if (doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("HA_Rund") != null)
							{
								doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Holzdaten").RemoveChild(doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("HA_Rund"));
							}
							if (doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("HA_Schicht") != null)
							{
								doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Holzdaten").RemoveChild(doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("HA_Schicht"));
							}
							if (doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("HA_Mantel") != null)
							{
								doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Holzdaten").RemoveChild(doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("HA_Mantel"));
							}
							if (doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("HA_Hoehe") != null)
							{
								doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Holzdaten").RemoveChild(doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("HA_Hoehe"));
							}
							if (doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("HS_Rund") != null)
							{
								doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Holzdaten").RemoveChild(doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("HS_Rund"));
							}
							if (doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("HS_Schicht") != null)
							{
								doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Holzdaten").RemoveChild(doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("HS_Schicht"));
							}
							if (doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("HS_Mantel") != null)
							{
								doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Holzdaten").RemoveChild(doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("HS_Mantel"));
							}
							if (doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("HS_Hoehe") != null)
							{
								doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Holzdaten").RemoveChild(doc.SelectSingleNode("Konfiguration").SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("HS_Hoehe"));
							}
							// Unlike the Holzdaten removals, these lookups assume Optionen exists;
							// a missing Optionen throws and causes a restore.
							if (node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("KoordinatenLos") != null)
							{
								node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").RemoveChild(node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("KoordinatenLos"));
							}
							if (node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("KoordinatenPolter") != null)
							{
								node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").RemoveChild(node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("KoordinatenPolter"));
							}
							XmlNode node_holzsorten = node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten");
							XmlNodeList list_holz = node_holzsorten.SelectNodes("Holzsorte");
							// Replaces each Holzsorte's flat UmrFakt value with an UmrFaktoren
							// block holding one UmrFakt entry with that value as Wert, an empty
							// Entr and the AHLvon/AHLbis range.
							for(i = 0; i < list_holz.Count; i++)
							{
								string UF = "";
								if(list_holz[i].SelectSingleNode("UmrFakt") != null)
								{
									UF = list_holz[i].SelectSingleNode("UmrFakt").InnerText;
									list_holz[i].RemoveChild(list_holz[i].SelectSingleNode("UmrFakt"));
								}
								// A Holzsorte without UmrFakt, or with an empty one, gets no
								// UmrFaktoren block at all.
								if(UF != "")
								{
									XmlElement fakt = doc.CreateElement("UmrFaktoren");
									XmlElement faktor = doc.CreateElement("UmrFakt");
									XmlElement wert = doc.CreateElement("Wert");
									wert.InnerText = UF;
									XmlElement entr = doc.CreateElement("Entr");
									XmlElement ahl1 = doc.CreateElement("AHLvon");
									ahl1.InnerText = "0";
									XmlElement ahl2 = doc.CreateElement("AHLbis");
									ahl2.InnerText = "99.99";
									faktor.AppendChild(wert);
									faktor.AppendChild(entr);
									faktor.AppendChild(ahl1);
									faktor.AppendChild(ahl2);
									fakt.AppendChild(faktor);
									list_holz[i].AppendChild(fakt);
								}
							}

							// ************** ohne xmldoc ohne xmlnode
							using(StreamWriter sw = new StreamWriter(filename, false, System.Text.Encoding.UTF8))
							{
								XmlWriterSettings savesettings = new XmlWriterSettings();
								savesettings.Indent = true;
								savesettings.NewLineChars = "\r\n";
								XmlWriter w = XmlWriter.Create(sw, savesettings);
								doc.Save(w);
								sw.Close();
							}
							using(StreamReader reader = new StreamReader(filename, System.Text.Encoding.UTF8))
							{
							    string ss = reader.ReadToEnd();
							    reader.Close();
							    // Matching on the tag suffix renames both tags of an element at
							    // once, for example "<Kurztext>" and "</Kurztext>" both become the
							    // Wert form; any other text ending in these substrings is changed
							    // too.
							    string s = ss.Replace("Schicht-LAS", "Schicht-FL")
							    	.Replace("SchichtLas", "SchichtFL")
							    	.Replace("<Funktion>Aktivieren</Funktion>", "<Funktion>Lizenz</Funktion>")
							    	.Replace("Kurztext>", "Wert>")
							    	.Replace("Langtext>", "Auswahl>");

							    using(StreamWriter sw = new StreamWriter(filename, false, System.Text.Encoding.UTF8))
							    {
							    	sw.Write(s);
							    	// Closing the writer flushes the edited text before Load reads
							    	// the file back.
							    	sw.Close();
							    	// Later steps edit doc through node_konfig and node_struktur,
							    	// so all three are rebuilt from the rewritten file here.
							    	doc = new XmlDocument();
							    	doc.XmlResolver = null;
							    	doc.Load(filename);
									node_konfig = doc.SelectSingleNode("Konfiguration");
									node_struktur = node_konfig.SelectSingleNode("Struktur_Nr");
							    }
							}
							//************** /ohne xmldoc ohne xmlnode
						}
						//******************************************************************
						//************** Version 0.19.11.17 ********************************
						//******************************************************************
						if(version == "17")
						{
						    version = "18";
							node_struktur.InnerText = Assembly.GetExecutingAssembly().GetName().Version.ToString();
							
							// Only Tab entries under the Listen-Auswahl menu are checked here; the
							// Funktionstasten keyboards are handled by Convert001 below.
							XmlNodeList list_funk = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Auswahl").SelectSingleNode("Listen-Auswahl").SelectSingleNode("Menue").SelectNodes("Tab");
							for(i = 0; i < list_funk.Count; i++)
							{
								XmlNodeList list_tab = list_funk[i].SelectNodes("Taste");
								for(int t = 0; t < list_tab.Count; t++)
								{
									if(list_tab[t].SelectSingleNode("Funktion").InnerText == "Höhen-Über")
									{
										list_tab[t].SelectSingleNode("Funktion").InnerText = "Sektions-Über";
										list_tab[t].SelectSingleNode("Text").InnerText = "Sektions- Vermessung";
									}
								}
							}					
							// The first three renames each look up their target through the name
							// "Hoehenvermessung", so that element must be renamed last; a missing
							// element passes null to RenameNode and throws.
							RenameNode(node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Auswahl").SelectSingleNode("Hoehen-Uebersicht"), "Sektions-Uebersicht");
							RenameNode(node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Hoehenvermessung").SelectSingleNode("HV_Hochrechnung"), "SV_Hochrechnung");
							RenameNode(node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Hoehenvermessung"), "Sektionsvermessung");
							RenameNode(node_konfig.SelectSingleNode("Ausdruck").SelectSingleNode("Aufnahmeliste").SelectSingleNode("Hoehenvermessung"), "Sektionsvermessung");

							node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Auswahl").SelectSingleNode("Sektions-Uebersicht").SelectSingleNode("Maskenname").InnerText = "Sektions-Übersicht";
							// These three replace the whole content of each section with stored
							// markup, discarding whatever those sections held before.
							node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Sektionsvermessung").InnerXml = Resources.String1;
							node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Auswahl").SelectSingleNode("Einstellungen").InnerXml = Resources.String2;
							node_konfig.SelectSingleNode("Ausdruck").SelectSingleNode("Aufnahmeliste").SelectSingleNode("Sektionsvermessung").InnerXml = Resources.String3;
							// Must run after the renames above, since the Sektionsvermessung calls
							// look up SV_Hochrechnung under its new parent name.
							Convert001("Rundholz", "Tastatur1");
							Convert001("Rundholz", "Tastatur2");
							Convert001("Rundholz", "Tastatur3");
							Convert001("Rundholz", "Tastatur4");
							Convert001("Schichtholz", "Tastatur1");
							Convert001("Schichtholz", "Tastatur2");
							Convert001("Schichtholz", "Tastatur3");
							Convert001("Schichtholz", "Tastatur4");
							Convert001("Mantelvermessung", "Tastatur1");
							Convert001("Mantelvermessung", "Tastatur2");
							Convert001("Mantelvermessung", "Tastatur3");
							Convert001("Mantelvermessung", "Tastatur4");
							Convert001("Sektionsvermessung", "Tastatur1");
							Convert001("Sektionsvermessung", "Tastatur2");
							Convert001("Sektionsvermessung", "Tastatur3");
							Convert001("Sektionsvermessung", "Tastatur4");

							using(StreamWriter sw = new StreamWriter(filename, false, System.Text.Encoding.UTF8))
							{
								XmlWriterSettings savesettings = new XmlWriterSettings();
								savesettings.Indent = true;
								savesettings.NewLineChars = "\r\n";
								XmlWriter w = XmlWriter.Create(sw, savesettings);
								doc.Save(w);
								sw.Close();
							}
						}
						//******************************************************************
						//************** Version 0.19.11.18 ********************************
						//******************************************************************
						if((version == "17") || (version == "18"))
						{
						    version = "19";
							node_struktur.InnerText = Assembly.GetExecutingAssembly().GetName().Version.ToString();
							Convert001("Vorbelegungen", "Tastatur1");
							Convert001("Vorbelegungen", "Tastatur2");
							Convert001("Vorbelegungen", "Tastatur3");
							Convert001("Vorbelegungen", "Tastatur4");
							
							// Each Grid gets a Grid-ID of "1" placed before its Gesamthoehe child;
							// if Gesamthoehe is absent, InsertBefore with a null reference appends
							// it at the end.
							XmlElement elem = doc.CreateElement("Grid-ID");
							elem.InnerText = "1";
							node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Rundholz").SelectSingleNode("Grid").InsertBefore(elem, node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Rundholz").SelectSingleNode("Grid").SelectSingleNode("Gesamthoehe"));
							elem = doc.CreateElement("Grid-ID");
							elem.InnerText = "1";
							node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Schichtholz").SelectSingleNode("Grid").InsertBefore(elem, node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Schichtholz").SelectSingleNode("Grid").SelectSingleNode("Gesamthoehe"));
							elem = doc.CreateElement("Grid-ID");
							elem.InnerText = "1";
							node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Mantelvermessung").SelectSingleNode("Grid").InsertBefore(elem, node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Mantelvermessung").SelectSingleNode("Grid").SelectSingleNode("Gesamthoehe"));
							elem = doc.CreateElement("Grid-ID");
							elem.InnerText = "1";
							node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Sektionsvermessung").SelectSingleNode("Grid").InsertBefore(elem, node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Sektionsvermessung").SelectSingleNode("Grid").SelectSingleNode("Gesamthoehe"));
							elem = doc.CreateElement("Grid-ID");
							elem.InnerText = "1";
							node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Vorbelegungen").SelectSingleNode("Grid").InsertBefore(elem, node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Vorbelegungen").SelectSingleNode("Grid").SelectSingleNode("Gesamthoehe"));
							// The first Zeile gets a Grid of "1" and every later one "nein";
							// inserting Grid children does not change how many Zeile elements the
							// Count finds on each pass.
							for(int z = 0; z < node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Rundholz").SelectSingleNode("Eingabezeilen").SelectNodes("Zeile").Count; z++)
							{
								elem = doc.CreateElement("Grid");
								if(z == 0)
									elem.InnerText = "1";
								else
									elem.InnerText = "nein";
								// The Grid goes directly after Zeilenhoehe; with no Zeilenhoehe,
								// InsertAfter with a null reference puts it first among the row's
								// children.
								node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Rundholz").SelectSingleNode("Eingabezeilen").SelectNodes("Zeile")[z].InsertAfter(elem, node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Rundholz").SelectSingleNode("Eingabezeilen").SelectNodes("Zeile")[z].SelectSingleNode("Zeilenhoehe"));
							}
							for(int z = 0; z < node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Schichtholz").SelectSingleNode("Eingabezeilen").SelectNodes("Zeile").Count; z++)
							{
								elem = doc.CreateElement("Grid");
								if(z == 0)
									elem.InnerText = "1";
								else
									elem.InnerText = "nein";
								node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Schichtholz").SelectSingleNode("Eingabezeilen").SelectNodes("Zeile")[z].InsertAfter(elem, node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Schichtholz").SelectSingleNode("Eingabezeilen").SelectNodes("Zeile")[z].SelectSingleNode("Zeilenhoehe"));
							}
							for(int z = 0; z < node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Mantelvermessung").SelectSingleNode("Eingabezeilen").SelectNodes("Zeile").Count; z++)
							{
								elem = doc.CreateElement("Grid");
								if(z == 0)
									elem.InnerText = "1";
								else
									elem.InnerText = "nein";
								node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Mantelvermessung").SelectSingleNode("Eingabezeilen").SelectNodes("Zeile")[z].InsertAfter(elem, node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Mantelvermessung").SelectSingleNode("Eingabezeilen").SelectNodes("Zeile")[z].SelectSingleNode("Zeilenhoehe"));
							}
							for(int z = 0; z < node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Sektionsvermessung").SelectSingleNode("Eingabezeilen").SelectNodes("Zeile").Count; z++)
							{
								elem = doc.CreateElement("Grid");
								if(z == 0)
									elem.InnerText = "1";
								else
									elem.InnerText = "nein";
								node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Sektionsvermessung").SelectSingleNode("Eingabezeilen").SelectNodes("Zeile")[z].InsertAfter(elem, node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Sektionsvermessung").SelectSingleNode("Eingabezeilen").SelectNodes("Zeile")[z].SelectSingleNode("Zeilenhoehe"));
							}
							// Vorbelegungen keeps two row lists, EingabezeilenR and
							// EingabezeilenS, and each gets the same Grid numbering.
							for(int z = 0; z < node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Vorbelegungen").SelectSingleNode("EingabezeilenR").SelectNodes("Zeile").Count; z++)
							{
								elem = doc.CreateElement("Grid");
								if(z == 0)
									elem.InnerText = "1";
								else
									elem.InnerText = "nein";
								node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Vorbelegungen").SelectSingleNode("EingabezeilenR").SelectNodes("Zeile")[z].InsertAfter(elem, node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Vorbelegungen").SelectSingleNode("EingabezeilenR").SelectNodes("Zeile")[z].SelectSingleNode("Zeilenhoehe"));
							}
							for(int z = 0; z < node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Vorbelegungen").SelectSingleNode("EingabezeilenS").SelectNodes("Zeile").Count; z++)
							{
								elem = doc.CreateElement("Grid");
								if(z == 0)
									elem.InnerText = "1";
								else
									elem.InnerText = "nein";
								node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Vorbelegungen").SelectSingleNode("EingabezeilenS").SelectNodes("Zeile")[z].InsertAfter(elem, node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Vorbelegungen").SelectSingleNode("EingabezeilenS").SelectNodes("Zeile")[z].SelectSingleNode("Zeilenhoehe"));
							}
							using(StreamWriter sw = new StreamWriter(filename, false, System.Text.Encoding.UTF8))
							{
								XmlWriterSettings savesettings = new XmlWriterSettings();
								savesettings.Indent = true;
								savesettings.NewLineChars = "\r\n";
								XmlWriter w = XmlWriter.Create(sw, savesettings);
								doc.Save(w);
								sw.Close();
							}
						}
						//******************************************************************
						//************** Version 0.19.11.19 ********************************
						//******************************************************************
						if(version == "19")
						{
						    version = "20";
							node_struktur.InnerText = Assembly.GetExecutingAssembly().GetName().Version.ToString();
							// Each level is checked before going deeper, so a file without
							// Ausdruck, Briefkopf or Kopf passes through unchanged apart from the
							// version.
							if ((doc.SelectSingleNode("Konfiguration").SelectSingleNode("Ausdruck") != null) && (doc.SelectSingleNode("Konfiguration").SelectSingleNode("Ausdruck").SelectSingleNode("Briefkopf") != null) &&
								(doc.SelectSingleNode("Konfiguration").SelectSingleNode("Ausdruck").SelectSingleNode("Briefkopf").SelectSingleNode("Kopf") != null))
							{
								doc.SelectSingleNode("Konfiguration").SelectSingleNode("Ausdruck").SelectSingleNode("Briefkopf").RemoveChild(doc.SelectSingleNode("Konfiguration").SelectSingleNode("Ausdruck").SelectSingleNode("Briefkopf").SelectSingleNode("Kopf"));
							}
							using(StreamWriter sw = new StreamWriter(filename, false, System.Text.Encoding.UTF8))
							{
								XmlWriterSettings savesettings = new XmlWriterSettings();
								savesettings.Indent = true;
								savesettings.NewLineChars = "\r\n";
								XmlWriter w = XmlWriter.Create(sw, savesettings);
								doc.Save(w);
								sw.Close();
							}
						}
						//******************************************************************
						using(StreamReader reader = new StreamReader(filename, System.Text.Encoding.UTF8)) 
						{
							doc = new XmlDocument();
							doc.XmlResolver = null;
							doc.Load(reader);
							reader.Close();
							using(StreamWriter sw = new StreamWriter(filename, false, System.Text.Encoding.UTF8))
							{
								// Runs before saving so empty elements are written as self-closing
								// tags in the final file.
								CollapseEmptyElements(doc);
								XmlWriterSettings savesettings = new XmlWriterSettings();
								savesettings.Indent = true;
								savesettings.NewLineChars = "\r\n";
								XmlWriter w = XmlWriter.Create(sw, savesettings);
								doc.Save(w);
								sw.Close();
							}
						}
						// Reports a successful conversion; the ".old" backup is left in place.
						return 1;
					}
				}
			}
			catch(Exception)
			{
				// Deletes any partly written file and moves the backup back, so a failed
				// conversion leaves the original content under the original name.
				if(backup && File.Exists(filename + ".old"))
				{
					File.Delete(filename);
					FileMove(filename + ".old", filename);
				}
				return 2;
			}
			// Reached only when the stored build is not older than the assembly's.
			return 0; // Konverting wurde nicht verwendet
		}
	
		/// <summary>
		/// Passes straight through to File.Copy with the given overwrite flag.
		/// </summary>
		public static void FileCopy(string src, string dst, bool owerwrite)
		{
			File.Copy(src, dst, owerwrite);
		}
		/// <summary>
		/// Passes straight through to File.Move, which throws if dst already exists.
		/// </summary>
		public static void FileMove(string src, string dst)
		{
			File.Move(src, dst);
		}

		//************************************************************************
		private static void DoCollapseEmptyElements(XmlElement node)
		{
			if(!node.IsEmpty && node.ChildNodes.Count == 0)
				node.IsEmpty = true;
			foreach (XmlNode child in node.ChildNodes)
			{
				if (child.NodeType == XmlNodeType.Element)
					DoCollapseEmptyElements((XmlElement)child);
			}
		}
		/// <summary>
		/// Reloading the document from its own serialized markup rebuilds the whole tree before the
		/// empty-element pass walks it from the root.
		/// </summary>
		public static void CollapseEmptyElements(XmlDocument doc)
		{
			doc.LoadXml(doc.InnerXml);
			DoCollapseEmptyElements(doc.DocumentElement);
		}	

		/// <summary>
		/// Returns a new element with the given name that has taken over the old element's
		/// attributes, children and position; for a non-element it returns null and changes
		/// nothing, and a null node throws.
		/// </summary>
		public static XmlNode RenameNode(XmlNode node, string qualifiedName)
		{
			if (node.NodeType == XmlNodeType.Element)
			{
				XmlElement oldElement = (XmlElement)node;
				XmlElement newElement = node.OwnerDocument.CreateElement(qualifiedName);
				// Removing the attribute at index 0 shifts the next one into that index, so the
				// loop ends once all attributes have moved.
				while(oldElement.HasAttributes)
					newElement.SetAttributeNode(oldElement.RemoveAttributeNode(oldElement.Attributes[0]));
				// AppendChild detaches FirstChild from the old element, so the old element's child
				// count drops each time round until it is empty.
				while(oldElement.HasChildNodes)
					newElement.AppendChild(oldElement.FirstChild);
 
				// A detached element is still returned renamed but is not inserted anywhere.
				if (oldElement.ParentNode != null)
					oldElement.ParentNode.ReplaceChild(newElement, oldElement);
 
				return newElement;
			}
 
			return null;
		}

		/// <summary>
		/// Rewrites the Höhen keys of one keyboard of one section to their Sektions names, setting
		/// each changed key's Text to "Sektionen"; a missing section, keyboard or Funktion element
		/// throws and makes Do restore the backup.
		/// </summary>
		private void Convert001(string type, string tastatur)
		{
			XmlNodeList list_tasten;
			// Sektionsvermessung keeps its keyboards one level deeper, under SV_Hochrechnung.
			if(type == "Sektionsvermessung")
				list_tasten = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Sektionsvermessung").SelectSingleNode("SV_Hochrechnung").SelectSingleNode("Funktionstasten").SelectSingleNode(tastatur).SelectNodes("Taste");
			else
				list_tasten = node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode(type).SelectSingleNode("Funktionstasten").SelectSingleNode(tastatur).SelectNodes("Taste");
			for(int z = 0; z < list_tasten.Count; z++)
			{
				if(list_tasten[z].SelectSingleNode("Funktion").InnerText == "Höhen-Über")
				{
					list_tasten[z].SelectSingleNode("Funktion").InnerText = "Sektions-Über";
					list_tasten[z].SelectSingleNode("Text").InnerText = "Sektionen";
				}
				// A key changed by the check above now reads "Sektions-Über", so it cannot match
				// here as well.
				if(list_tasten[z].SelectSingleNode("Funktion").InnerText == "Höhen-Neu")
				{
					list_tasten[z].SelectSingleNode("Funktion").InnerText = "Sektions-Neu";
					list_tasten[z].SelectSingleNode("Text").InnerText = "Sektionen";
				}
			}					
		}
	}
}
