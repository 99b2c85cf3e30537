/*
 * Copies the settings held in the XML tree Globals.node_konfig into the shared lookup arrays on
 * Globals and into option fields on the App instance, so later code reads plain fields instead of
 * querying XML. The Holzdaten lists go one of two ways. Wood species, assortments, quality
 * classes, diameter classes and debarking types fill fixed-length arrays slot by slot. Calamities,
 * usage types and the three free fields replace their arrays with new ones sized to the XML entry
 * count. Options and settings are mostly mapped from text to small integer codes, and a missing
 * optional element leaves the field as it was. Globals.node_konfig, Globals.doc and the Globals
 * arrays must already exist before InitKonfig runs.
 */
using System;

using System.Xml;

using System.Drawing.Imaging;



using System.Reflection;       //Version

using Microsoft.Win32;       //Registry-Zugriff

using System.Threading;      //Threads

using System.Net;                   // FTP

using Sense;

using System.Linq;
using OpenNETCF.Windows.Forms;
using OpenNETCF.Net.Ftp;


namespace Rundholz
{
    public partial class App : ClassDbAppBase
    {
        /// <summary>
        /// Walks fixed paths under the Daten and Oberflaeche nodes and writes each value into
        /// Globals or App fields. The only return statement gives true, so a missing required
        /// element or bad text shows up as an exception rather than as a false result. Element
        /// texts are compared case-sensitively with exact strings such as "Ja", "Nein" and "Ein",
        /// so "ja" counts as not matching.
        /// </summary>
        public bool InitKonfig()
        {
            //Daten-Holzarten
            //---------------
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzarten").SelectNodes("Holzart") != null)
            {
                // The loop length is the capacity of the Globals array, not the number of XML
                // entries. Slots past the last Holzart are blanked, and any Holzart entries beyond
                // the array length are ignored.
                for (int i = 0; i < Globals.tcHA.Length; i++)
                {
                    // Each XML entry i fills slot i of four parallel arrays, so the arrays stay
                    // aligned by index with the document order of the Holzart elements.
                    if (i < Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzarten").SelectNodes("Holzart").Count)
                    {
                        Globals.tcHA[i] = (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzarten").SelectNodes("Holzart")[i].SelectSingleNode("Name").InnerText);
                        Globals.tcHA_Rinde[i] = (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzarten").SelectNodes("Holzart")[i].SelectSingleNode("Rinde").InnerText);
                        // Only the first character of the Gruppe text is stored. For example,
                        // "Laub" is stored as 'L'. An empty Gruppe element makes the [0] indexer
                        // throw.
                        Globals.tcHA_Gruppe[i] = (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzarten").SelectNodes("Holzart")[i].SelectSingleNode("Gruppe").InnerText[0]);
                        // The Tabelle text is converted with ConvertToInt and narrowed to a byte
                        // for the table-number array.
                        Globals.tcHA_Tabnum[i] = ((byte)(Globals.theApp.ConvertToInt(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzarten").SelectNodes("Holzart")[i].SelectSingleNode("Tabelle").InnerText))); 

                        // Only the first 12 species are also copied into tcHA_Haupt, which is
                        // treated here as a list of main species with at most 12 slots.
                        if (i < 12) Globals.tcHA_Haupt[i] = Globals.tcHA[i];
                    }
                    else
                    {
                        // Unused slots get empty text, a blank group character and table number 0,
                        // so a shorter configuration does not leave entries from an earlier load
                        // visible.
                        Globals.tcHA[i]       = "";
                        Globals.tcHA_Rinde[i] = "";
                        Globals.tcHA_Gruppe[i] = ' ';
                        Globals.tcHA_Tabnum[i] = 0;

                        if (i < 12) Globals.tcHA_Haupt[i] = "";
                    }
                }
            }

            //Daten-Holzsorten
            //----------------
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte") != null)
            {
                // As with the species, the array capacity bounds the loop, and slots past the last
                // Holzsorte are reset to empty and zero.
                for (int i = 0; i < Globals.tcHS.Length; i++)
                {
                    if (i < Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte").Count)
                    {
                        Globals.tcHS[i] = (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte")[i].SelectSingleNode("Name").InnerText);

                        // Maps the Gruppe text to a type and a group code. Type 1 covers the
                        // round-wood variants (Rund, Rund-IL, Rund-H, Rund-HL, Rund-oG), and type
                        // 2 covers the stacked variants (Schicht, Schicht-FL). A text matching no
                        // case changes none of iHS_Type, iHS_Gruppe or tcHS_Einheit at index i.
                        switch(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte")[i].SelectSingleNode("Gruppe").InnerText)
                        {
                            // Plain round wood uses group 1 and no unit. The group numbers for all
                            // cases are 1, 7, 2, 8, 4, 5 and 6; 3 is not assigned by any case
                            // here.
                            case "Rund":
                                Globals.iHS_Type[i]       = 1;
                                Globals.iHS_Gruppe[i]     = 1;
                                Globals.tcHS_Einheit[i]   = "";
                                break;

                            case "Rund-IL":
                                Globals.iHS_Type[i] = 1;
                                Globals.iHS_Gruppe[i] = 7;
                                Globals.tcHS_Einheit[i] = "";
                                break;

                            // Only the stacked groups read an Einheit element, so that child is
                            // required for Schicht and Schicht-FL entries and is never read for
                            // round-wood entries.
                            case "Schicht":
                                Globals.iHS_Type[i]       = 2;
                                Globals.iHS_Gruppe[i]     = 2;
                                Globals.tcHS_Einheit[i]   = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte")[i].SelectSingleNode("Einheit").InnerText;
                                break;

                            case "Schicht-FL":
                                Globals.iHS_Type[i] = 2;
                                Globals.iHS_Gruppe[i] = 8;
                                Globals.tcHS_Einheit[i] = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte")[i].SelectSingleNode("Einheit").InnerText;
                                break;

                            // Rund-H, Rund-HL and Rund-oG share type 1 and differ only in their
                            // group code, which is 4, 5 or 6.
                            case "Rund-H":
                                Globals.iHS_Type[i]       = 1;
                                Globals.iHS_Gruppe[i]     = 4;
                                Globals.tcHS_Einheit[i]   = "";
                                break;

                            case "Rund-HL":
                                Globals.iHS_Type[i]       = 1;
                                Globals.iHS_Gruppe[i]     = 5;
                                Globals.tcHS_Einheit[i]   = "";
                                break;

                            case "Rund-oG":
                                Globals.iHS_Type[i]       = 1;
                                Globals.iHS_Gruppe[i]     = 6;
                                Globals.tcHS_Einheit[i]   = "";
                                break;

                        }
                    }
                    else
                    {
                        // A slot past the configured assortments gets type 0 and group 0, so code
                        // that checks the type can tell an unused slot from a real one.
                        Globals.tcHS[i]     = "";
                        Globals.iHS_Type[i] = 0;
                        Globals.iHS_Gruppe[i] = 0;
                        Globals.tcHS_Einheit[i] = "";
                        
                    }
                }
            }


            //Daten-Gueteklassen
            //------------------
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Gueteklassen").SelectNodes("Gueteklasse") != null)
            {
                // Each Gueteklasse entry gets a name plus four 0/1 flags, one per wood group
                // (Rund, RundIl, Schicht, SchichtFL). Each flag is 1 only when its element text is
                // exactly "Ja".
                for (int i = 0; i < Globals.tcGKL.Length; i++)
                {
                    if (i < Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Gueteklassen").SelectNodes("Gueteklasse").Count)
                    {
                        Globals.tcGKL[i] = (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Gueteklassen").SelectNodes("Gueteklasse")[i].SelectSingleNode("Name").InnerText);

                        // The flag child elements are read without a null check, so every
                        // Gueteklasse entry needs all four of Rund, RundIl, Schicht and SchichtFL.
                        if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Gueteklassen").SelectNodes("Gueteklasse")[i].SelectSingleNode("Rund").InnerText == "Ja")
                        {
                            Globals.iGKL_R[i] = 1;
                        }
                        else
                        {
                            Globals.iGKL_R[i] = 0;
                        }
                        if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Gueteklassen").SelectNodes("Gueteklasse")[i].SelectSingleNode("RundIl").InnerText == "Ja")
                        {
                            Globals.iGKL_IL[i] = 1;
                        }
                        else
                        {
                            Globals.iGKL_IL[i] = 0;
                        }
                        if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Gueteklassen").SelectNodes("Gueteklasse")[i].SelectSingleNode("Schicht").InnerText == "Ja")
                        {
                            Globals.iGKL_S[i] = 1;
                        }
                        else
                        {
                            Globals.iGKL_S[i] = 0;
                        }
                        // The SchichtFL element is stored in iGKL_LAS, not in an array named after
                        // the element.
                        if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Gueteklassen").SelectNodes("Gueteklasse")[i].SelectSingleNode("SchichtFL").InnerText == "Ja")
                        {
                            Globals.iGKL_LAS[i] = 1;
                        }
                        else
                        {
                            Globals.iGKL_LAS[i] = 0;
                        }
                       
                    }
                    else
                    {
                        Globals.tcGKL[i] = "";
                        Globals.iGKL_R[i]   = 0;
                        Globals.iGKL_S[i]   = 0;
                        Globals.iGKL_LAS[i] = 0;
                    }
                }
            }

            //Staerkeklassen
            ////--------------
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Staerkeklassen").SelectNodes("Staerkeklasse") != null)
            {
                // Each diameter class stores its name, its group and its diameter range from DmVon
                // to DmBis as integers.
                for (int i = 0; i < Globals.tcSTKL.Length; i++)
                {
                    if(i < Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Staerkeklassen").SelectNodes("Staerkeklasse").Count)
                    {
                        Globals.tcSTKL[i] = (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Staerkeklassen").SelectNodes("Staerkeklasse")[i].SelectSingleNode("Name").InnerText);

                        // Gruppe "Rund" gives 1 and "Schicht" gives 2. Any other text leaves
                        // bSTKL_Gruppe[i] unchanged.
                        if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Staerkeklassen").SelectNodes("Staerkeklasse")[i].SelectSingleNode("Gruppe").InnerText == "Rund")
                        {
                            Globals.bSTKL_Gruppe[i] = 1;
                        }

                        if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Staerkeklassen").SelectNodes("Staerkeklasse")[i].SelectSingleNode("Gruppe").InnerText == "Schicht")
                        {
                            Globals.bSTKL_Gruppe[i] = 2;
                        }
                        
                        Globals.iSTKL_Von[i]    = Globals.theApp.ConvertToInt(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Staerkeklassen").SelectNodes("Staerkeklasse")[i].SelectSingleNode("DmVon").InnerText);
                        Globals.iSTKL_Bis[i]    = Globals.theApp.ConvertToInt(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Staerkeklassen").SelectNodes("Staerkeklasse")[i].SelectSingleNode("DmBis").InnerText);
                        // The factor is not read from the XML. It starts at 0 for every slot,
                        // whether configured or unused.
                        Globals.iSTKL_Faktor[i] = 0;
                    }
                    else
                    {
                        Globals.tcSTKL[i]       = "";
                        Globals.bSTKL_Gruppe[i] = 0;
                        Globals.iSTKL_Von[i]    = 0;
                        Globals.iSTKL_Bis[i]    = 0;
                        Globals.iSTKL_Faktor[i] = 0;
                    }
                }
            }

            //Entrindungen
            //------------
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Entrindungen").SelectNodes("Entrindung") != null)
            {
                // Debarking entries fill three parallel arrays: the short value (Wert), the
                // display text (Auswahl) and a 0/1 calculation flag taken from Berechnung.
                for (int i = 0; i < Globals.tcENTR.Length; i++)
                {
                    if (i < Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Entrindungen").SelectNodes("Entrindung").Count)
                    {
                        Globals.tcENTR[i] = (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Entrindungen").SelectNodes("Entrindung")[i].SelectSingleNode("Wert").InnerText);
                        Globals.tcENTR_Lang[i] = (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Entrindungen").SelectNodes("Entrindung")[i].SelectSingleNode("Auswahl").InnerText);
                        if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Entrindungen").SelectNodes("Entrindung")[i].SelectSingleNode("Berechnung").InnerText == "Ja")
                        {
                            Globals.iENTR[i] = 1;
                        }
                        else
                        {
                            Globals.iENTR[i] = 0;
                        }
                        // Active is the default. Only an Aktiv element whose text is exactly
                        // "False" switches the entry off, and a missing Aktiv element keeps it
                        // active.
                        Globals.bENTRaktiv[i] = true;
                        if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Entrindungen").SelectNodes("Entrindung")[i].SelectSingleNode("Aktiv") != null)
                        {
                            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Entrindungen").SelectNodes("Entrindung")[i].SelectSingleNode("Aktiv").InnerText == "False")
                            {
                                Globals.bENTRaktiv[i] = false;
                            }
                        }
                    }
                    else
                    {
                        // Unused debarking slots also count as active, with empty texts and flag
                        // 0.
                        Globals.tcENTR_Lang[i] = "";
                        Globals.tcENTR[i] = "";
                        Globals.iENTR[i] = 0;
                        Globals.bENTRaktiv[i] = true;
                    }
                }
            }

            //Kalamitaeten
            //------------

            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Kalamitaeten").SelectSingleNode("Kal").SelectNodes("Eintrag") != null)
            {
                // Unlike the fixed-size lists above, these arrays are re-created with exactly the
                // number of Eintrag elements. For example, three entries give arrays of length 3,
                // and no entries give empty arrays.
                XmlNodeList xml_liste = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Kalamitaeten").SelectSingleNode("Kal").SelectNodes("Eintrag");
                Globals.tcKal = new string[xml_liste.Count];
                Globals.tcKal_Lang = new string[xml_liste.Count];

                // Wert and Auswahl go into two parallel arrays with the same index, and both child
                // elements must exist on every Eintrag.
                for (int i = 0; i < Globals.tcKal.Length; i++)
                {
                    Globals.tcKal[i] = (xml_liste[i].SelectSingleNode("Wert").InnerText);
                    Globals.tcKal_Lang[i] = (xml_liste[i].SelectSingleNode("Auswahl").InnerText);
                }
            }

            //Nutzungsarten
            //-------------
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Nutzungsarten").SelectSingleNode("Nutz").SelectNodes("Eintrag") != null)
            {
                // Usage types use the same Wert/Auswahl pattern and are sized from the Nutz entry
                // list.
                XmlNodeList xml_liste = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Nutzungsarten").SelectSingleNode("Nutz").SelectNodes("Eintrag");
                Globals.tcNutz = new string[xml_liste.Count];
                Globals.tcNutz_Lang = new string[xml_liste.Count];

                for (int i = 0; i < Globals.tcNutz.Length; i++)
                {
                    Globals.tcNutz[i] = (xml_liste[i].SelectSingleNode("Wert").InnerText);
                    Globals.tcNutz_Lang[i] = (xml_liste[i].SelectSingleNode("Auswahl").InnerText);

                }
            }

            //Freie Felder
            //-------------
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("FreieFelder").SelectSingleNode("Frei1").SelectNodes("Eintrag") != null)
            {
                // Free field 1 re-creates its pair of arrays from the Eintrag children of Frei1.
                // The code reading Frei2 and Frei3 below repeats this for the other two fields.
                XmlNodeList xml_liste = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("FreieFelder").SelectSingleNode("Frei1").SelectNodes("Eintrag");
                Globals.tcFrei1 = new string[xml_liste.Count];
                Globals.tcFrei1_Lang = new string[xml_liste.Count];

                for (int i = 0; i < Globals.tcFrei1.Length; i++)
                {
                    Globals.tcFrei1[i] = (xml_liste[i].SelectSingleNode("Wert").InnerText);
                    Globals.tcFrei1_Lang[i] = (xml_liste[i].SelectSingleNode("Auswahl").InnerText);
                }
            }
            // Free field 2 follows the same pattern. Its arrays are replaced only when this branch
            // runs, so they otherwise keep their earlier contents.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("FreieFelder").SelectSingleNode("Frei2").SelectNodes("Eintrag") != null)
            {
                XmlNodeList xml_liste = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("FreieFelder").SelectSingleNode("Frei2").SelectNodes("Eintrag");
                Globals.tcFrei2 = new string[xml_liste.Count];
                Globals.tcFrei2_Lang = new string[xml_liste.Count];

                for (int i = 0; i < Globals.tcFrei2.Length; i++)
                {
                    Globals.tcFrei2[i] = (xml_liste[i].SelectSingleNode("Wert").InnerText);
                    Globals.tcFrei2_Lang[i] = (xml_liste[i].SelectSingleNode("Auswahl").InnerText);
                }
            }
            // Free field 3 also re-creates its value and display arrays from its own Eintrag list.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("FreieFelder").SelectSingleNode("Frei3").SelectNodes("Eintrag") != null)
            {
                XmlNodeList xml_liste = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("FreieFelder").SelectSingleNode("Frei3").SelectNodes("Eintrag");
                Globals.tcFrei3 = new string[xml_liste.Count];
                Globals.tcFrei3_Lang = new string[xml_liste.Count];

                for (int i = 0; i < Globals.tcFrei3.Length; i++)
                {
                    Globals.tcFrei3[i] = (xml_liste[i].SelectSingleNode("Wert").InnerText);
                    Globals.tcFrei3_Lang[i] = (xml_liste[i].SelectSingleNode("Auswahl").InnerText);
                }
            }

            //Optionen
            //--------
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("FrageBearbLos") != null)
            {
                // Three-state option: "Ja" gives 1, "Nein" gives 2, and any other text gives 0.
                // When the element is missing, the field keeps its earlier value. The same coding
                // is used for the Polter question, the coordinate prompts and FrageLetztePosition.
                if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("FrageBearbLos").InnerText == "Ja")
                {
                    Globals.theApp.iFrageLos = 1;
                }
                else if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("FrageBearbLos").InnerText == "Nein")
                {
                    Globals.theApp.iFrageLos = 2;
                }
                else
                {
                    Globals.theApp.iFrageLos = 0;
                }
            }
            // Same Ja=1 / Nein=2 / other=0 coding, here stored in iFragePolter.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("FrageBearbPolter") != null)
            {
                if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("FrageBearbPolter").InnerText == "Ja")
                {
                    Globals.theApp.iFragePolter = 1;
                }
                else if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("FrageBearbPolter").InnerText == "Nein")
                {
                    Globals.theApp.iFragePolter = 2;
                }
                else
                {
                    Globals.theApp.iFragePolter = 0;
                }
            }
            // The duplicate-number check option is stored as the integer ConvertToInt returns for
            // its text, with no mapping to fixed codes.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Prüfung_HNr") != null)
            {
                Globals.theApp.iDoppelteHnr = Globals.theApp.ConvertToInt(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Prüfung_HNr").InnerText);
            }
            // The Zehner option is also stored as its converted integer value.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Zehner") != null)
            {
                Globals.theApp.i10er = Globals.theApp.ConvertToInt(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Zehner").InnerText);
            }
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Koordinaten") != null)
            {
                // Coordinate system: "WGS" gives 1, "GK7" gives 2, and any other text gives 0.
                if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Koordinaten").InnerText == "WGS")
                {
                    Globals.theApp.iKoordinaten = 1;
                }
                else if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Koordinaten").InnerText == "GK7")
                {
                    Globals.theApp.iKoordinaten = 2;
                }
                else
                {
                    Globals.theApp.iKoordinaten = 0;
                }
            }
            // Prompts for coordinates on a lot and on a Polter use the Ja=1 / Nein=2 / other=0
            // coding.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("KoordinatenLos") != null)
            {
                if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("KoordinatenLos").InnerText == "Ja")
                {
                    Globals.theApp.iKoordinatenLos = 1;
                }
                else if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("KoordinatenLos").InnerText == "Nein")
                {
                    Globals.theApp.iKoordinatenLos = 2;
                }
                else
                {
                    Globals.theApp.iKoordinatenLos = 0;
                }
            }
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("KoordinatenPolter") != null)
            {
                if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("KoordinatenPolter").InnerText == "Ja")
                {
                    Globals.theApp.iKoordinatenPolter = 1;
                }
                else if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("KoordinatenPolter").InnerText == "Nein")
                {
                    Globals.theApp.iKoordinatenPolter = 2;
                }
                else
                {
                    Globals.theApp.iKoordinatenPolter = 0;
                }
            }
            
            // Diameter limits are converted directly, without stripping separators. The length and
            // height limits below are handled differently.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("DmVon") != null)
            {
                Globals.theApp.iDmVon = Globals.theApp.ConvertToInt(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("DmVon").InnerText);
            }
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("DmBis") != null)
            {
                Globals.theApp.iDmBis = Globals.theApp.ConvertToInt(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("DmBis").InnerText);
            }
            // Commas and dots are removed before conversion, so the decimal places are folded into
            // the integer. "2,5" becomes 25, and "12.50" becomes 1250. The scale of the result
            // therefore depends on how many decimal digits the text contains.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("LgVon") != null)
            {
                Globals.theApp.iLgVon = Globals.theApp.ConvertToInt(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("LgVon").InnerText.Replace(",", "").Replace(".", ""));
            }
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("LgBis") != null)
            {
                Globals.theApp.iLgBis = Globals.theApp.ConvertToInt(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("LgBis").InnerText.Replace(",", "").Replace(".", ""));
            }
            // Height limits use the same separator stripping as the length limits, so "1,20"
            // becomes 120.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("HoeheVon") != null)
            {
                Globals.theApp.iHoeheVon = Globals.theApp.ConvertToInt(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("HoeheVon").InnerText.Replace(",", "").Replace(".", ""));
            }
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("HoeheBis") != null)
            {
                Globals.theApp.iHoeheBis = Globals.theApp.ConvertToInt(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("HoeheBis").InnerText.Replace(",", "").Replace(".", ""));
            }

            // iSV_zuerst is set only when the text is exactly "Höhen". Any other text, or a
            // missing element, leaves the field at its earlier value.
            if ((Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("SV_zuerst") != null) && 
                (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("SV_zuerst").InnerText == "Höhen"))
            {
                Globals.theApp.iSV_zuerst = 2;
            }
            // iSV_stkl is set to 1 only for the text "1". The code never sets it back to another
            // value.
            if ((Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("SV_Stkl") != null) && 
                (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("SV_Stkl").InnerText == "1"))
            {
                Globals.theApp.iSV_stkl = 1;
            }

            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Reduktionsfaktor") != null)
            {
                    // The factor is read as a double, scaled by 100 and cast to int, which drops
                    // any remaining fraction. For example, 1.5 gives 150.
                    Globals.theApp.iReduktionsfaktor = (int)(Globals.theApp.ConvertToDouble(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Reduktionsfaktor").InnerText) * 100);
            }

            // Same three-state Ja/Nein coding, stored in iFragePosition.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("FrageLetztePosition") != null)
            {
                if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("FrageLetztePosition").InnerText == "Ja")
                {
                    Globals.theApp.iFragePosition = 1;
                }
                else if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("FrageLetztePosition").InnerText == "Nein")
                {
                    Globals.theApp.iFragePosition = 2;
                }
                else
                {
                    Globals.theApp.iFragePosition = 0;
                }
            }

            // Sample-size check: "Fix" gives 1, "Frage" gives 2 and "Nein" gives 3. Other text, or
            // a missing element, leaves the value unchanged.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Prüfung_Stichprobenumfang") != null)
            {
                if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Prüfung_Stichprobenumfang").InnerText == "Fix")
                {
                    Globals.theApp.iStichprobenumfang = 1;
                }
                else if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Prüfung_Stichprobenumfang").InnerText == "Frage")
                {
                    Globals.theApp.iStichprobenumfang = 2;
                }
                else if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Prüfung_Stichprobenumfang").InnerText == "Nein")
                {
                    Globals.theApp.iStichprobenumfang = 3;
                }
            }

            // If nothing above set a sample-size mode, the default depends on bBenutzerfuerung.
            // When it is true the mode becomes 2 (the "Frage" code), and when it is false the mode
            // becomes 3 (the "Nein" code).
            if(Globals.theApp.iStichprobenumfang == 0)
            {
                if(bBenutzerfuerung)
                {
                    Globals.theApp.iStichprobenumfang = 2;
                }
                else
                {
                    Globals.theApp.iStichprobenumfang = 3;
                }
            }

            //Oberflaeche
            //-----------
            if (Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Allgemein").SelectSingleNode("Topleiste").SelectSingleNode("Anzeige_Schliessen") != null)
            {
                // The close button in the top bar is shown only when Anzeige_Schliessen is exactly
                // "1". This block is the only part of the method that reads the Oberflaeche
                // branch.
                if (Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Allgemein").SelectSingleNode("Topleiste").SelectSingleNode("Anzeige_Schliessen").InnerText == "1")
                {
                    Globals.theApp.bShowClose = true;
                }
                else
                {
                    Globals.theApp.bShowClose = false;
                }
            }

            //Einstellungen
            //-------------

            Sounds = (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Sounds").InnerText == "Ein");

            //GPS
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("GPS").InnerText == "Ständig")
            {
                // GPS mode: "Ständig" gives 1, "Bedarf" gives 2 and "Aus" gives 3. The three
                // checks are independent, and any other text leaves iGPS unchanged. The GPS
                // element itself is required.
                Globals.theApp.iGPS = 1;
            }
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("GPS").InnerText == "Bedarf")
            {
                Globals.theApp.iGPS = 2;
            }
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("GPS").InnerText == "Aus")
            {
                Globals.theApp.iGPS = 3;
            }

            // The Datensicherung element is also read without a null check. Automatic backup is on
            // only for "Ja".
            bAutoBackup = (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Datensicherung").InnerText == "Ja");

            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Ausdruck_anzeigen") != null)
            {
                // When the element is missing, bAusdruckAnzeigen keeps whatever value it had
                // before this method ran.
                bAusdruckAnzeigen = (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Ausdruck_anzeigen").InnerText == "Ja");
            }
            
            // Fotos
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Foto-Aufloesung") != null)
            {
                // Photo resolution is either the word "maximal" or a "WidthxHeight" text, where
                // the separator x may be written as a lowercase or uppercase letter.
                strFotoAufloesung = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Foto-Aufloesung").InnerText;
 
                if (strFotoAufloesung != "maximal")
                {
                    // The position of the x is taken from the lower-cased copy and then used on
                    // the original string. For example, "640x480" or "640X480" gives ix = 3, width
                    // "640" and height "480".
                    int ix = strFotoAufloesung.ToLower().IndexOf('x');
                    if (ix > -1)
                    {
                        iFotoWidth = ConvertToInt(strFotoAufloesung.Substring(0, ix));
                        iFotoHeight = ConvertToInt(strFotoAufloesung.Substring(ix + 1, strFotoAufloesung.Length - ix - 1));
                    }
                    else
                    {
                        // Text without an x falls back to "maximal". The earlier iFotoWidth and
                        // iFotoHeight values are left untouched in that case.
                        strFotoAufloesung = "maximal";
                    }
                }
            }
            else
            {
                // If the configuration has no Foto-Aufloesung element, one is created in
                // Globals.doc under Einstellungen and filled with the current strFotoAufloesung.
                // This means the in-memory tree carries the setting from then on.
                XmlElement node_Foto_Aufloesung = Globals.doc.CreateElement("Foto-Aufloesung");
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").AppendChild(node_Foto_Aufloesung);
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Foto-Aufloesung").InnerText = strFotoAufloesung;
            }

            // Only the text "Los" changes bPolterListe, setting it to false. Any other value
            // leaves the flag as it was.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Polterzuordnung") != null)
            {
                if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Polterzuordnung").InnerText == "Los")
                {
                    Globals.bPolterListe = false;
                }
            }

            // FragePolterNeu is read from Holzdaten/Optionen, not from Einstellungen. Only the
            // text "1" sets the flag to true, and nothing here sets it back to false.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("FragePolterNeu") != null)
            {
                if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("FragePolterNeu").InnerText == "1")
                {
                    Globals.bFragePolterNeu = true;
                }
            }

            // Reaching this line means every required element was found. Optional ones that were
            // missing simply left their fields at their earlier values.
            return true;
        }
    }
}
