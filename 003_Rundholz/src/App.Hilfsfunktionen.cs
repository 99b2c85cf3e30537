/*
 * Helper methods of the App partial class. KonfigKeyboardFav derives the favourites keyboards from
 * the main and selection keyboards. Two GPS handlers start the device and forward positions.
 * Coordinates convert between "DD MM SS.SS" text and decimal degrees. GetEinzelpreis looks up unit
 * prices in the configuration XML, and CalcZDM looks up volumes in CSV tables. The SwitchToForm
 * overloads create each form lazily and save via Sichern before leaving. The WriteKonfig and
 * ReadKonfig pairs keep name/value settings in dsEinstellungen, and ProgrammBeenden and
 * CloseConnection shut things down.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Globalization;
using System.Xml;
using Sense;

using OpenNETCF.Windows.Forms;
using GeoFramework;
using GeoFramework.IO;
using Resco.Controls.OutlookControls;
using OpenNETCF.Win32;
using GeoFramework.Gps.Nmea;
using GeoFramework.Gps;

namespace Rundholz
{
	public partial class App : Sense.ClassDbAppBase
	{
		/// <summary>
		/// Builds four keyboards from four base keyboards and hands them back through the ref
		/// parameters. First, one favourites keyboard with the keys that target tbHA, tbHS or
		/// tbGKL. Second, three selection keyboards keeping only indexed keys and the paging keys.
		/// All are placed at x 0 with iDefaultWidth, and each keeps its base keyboard's Top and
		/// Height.
		/// </summary>
		private void KonfigKeyboardFav(ClassKeyboard basekeyb, ref ClassKeyboard favkeyb, ClassKeyboard basekeybauswha, ref ClassKeyboard favkeybauswha, ClassKeyboard basekeybauswhs, ref ClassKeyboard favkeybauswhs, ClassKeyboard basekeybauswgkl, ref ClassKeyboard favkeybauswgkl)
		{
			int cn=0;
			int i;

			// First pass only counts, so that keylist can be allocated at its final size. A key
			// counts once for a matching Control and once more for a matching Jump.
			for(i=0;i<basekeyb.keys.Length;i++)
			{
				if((basekeyb.keys[i].Control == "tbHA")||
					(basekeyb.keys[i].Control == "tbHS")||
					(basekeyb.keys[i].Control == "tbGKL")) cn += 1;
				if((basekeyb.keys[i].Jump == "tbHA")||
					(basekeyb.keys[i].Jump == "tbHS")||
					(basekeyb.keys[i].Jump == "tbGKL")) cn += 1;
			}

			ClassKey[] keylist = new ClassKey[cn];
			cn = 0;
			int ih = 0;
			int ihs = 0;
			int ig = 0;

			// The else-if chain checks Control before Jump, so a key matching both is turned into
			// a _Fav input key, never a delete button.
			for(i=0;i<basekeyb.keys.Length;i++)
			{
				// tbHA tbHS tbGKL
				if(basekeyb.keys[i].Control == "tbHA")
				{
					// Keys are cloned so that changing Control, IndexText or Jump does not alter
					// the base keyboard. IndexText is numbered separately per target: the first
					// tbHA key gets 0, the second 1, and so on, independent of the tbHS and tbGKL
					// counters.
					keylist[cn] = (ClassKey)basekeyb.keys[i].Clone();
					keylist[cn].Control = "tbHA_Fav";
					keylist[cn].IndexText = ih++;
					cn++;
				}
				else if(basekeyb.keys[i].Control == "tbHS")
				{
					keylist[cn] = (ClassKey)basekeyb.keys[i].Clone();
					keylist[cn].Control = "tbHS_Fav";
					keylist[cn].IndexText = ihs++;
					cn++;
				}
				else if(basekeyb.keys[i].Control == "tbGKL")
				{
					keylist[cn] = (ClassKey)basekeyb.keys[i].Clone();
					keylist[cn].Control = "tbGKL_Fav";
					keylist[cn].IndexText = ig++;
					cn++;
				}
				else if(basekeyb.keys[i].Jump == "tbHA")
				{
					// A key that jumped to a field becomes the matching delete button, and its
					// Jump is cleared so that pressing it no longer moves focus.
					keylist[cn] = (ClassKey)basekeyb.keys[i].Clone();
					keylist[cn].Control = "btFavHaDel";
					keylist[cn].Jump = null;
					cn++;
				}
				else if(basekeyb.keys[i].Jump == "tbHS")
				{
					keylist[cn] = (ClassKey)basekeyb.keys[i].Clone();
					keylist[cn].Control = "btFavHsDel";
					keylist[cn].Jump = null;
					cn++;
				}
				else if(basekeyb.keys[i].Jump == "tbGKL")
				{
					keylist[cn] = (ClassKey)basekeyb.keys[i].Clone();
					keylist[cn].Control = "btFavGklDel";
					keylist[cn].Jump = null;
					cn++;
				}
			}

			favkeyb = new ClassKeyboard(this, 0, basekeyb.Top, iDefaultWidth, basekeyb.Height, keylist, Keyboards.keyb_empty);

			// tbHA
			cn = 0;
			// A key is kept when its Index is above -1 or it is page_up or page_down. The same
			// count-then-copy pattern is repeated for tbHS and tbGKL below.
			for(i=0;i<basekeybauswha.keys.Length;i++)
			{
				if(basekeybauswha.keys[i].Index > -1 || basekeybauswha.keys[i].Control == "page_up" || basekeybauswha.keys[i].Control == "page_down") cn+=1;
			}

			keylist = new ClassKey[cn];
			cn = 0;
			for(i=0;i<basekeybauswha.keys.Length;i++)
			{
				if(basekeybauswha.keys[i].Index > -1 || basekeybauswha.keys[i].Control == "page_up" || basekeybauswha.keys[i].Control == "page_down")
				{
					keylist[cn] = (ClassKey)basekeybauswha.keys[i].Clone();
					cn++;
				}
			}

			// The new keyboard reuses the base keyboard's text arrays and paging (page_length,
			// tot_pages), bound to tbHA.
			favkeybauswha = new ClassKeyboard(this, 0, basekeybauswha.Top, iDefaultWidth, basekeybauswha.Height, 
				keylist, basekeybauswha.text_array, basekeybauswha.value_text_array, "tbHA", basekeybauswha.page_length, basekeybauswha.tot_pages, Keyboards.keyb_empty);

			// tbHS
			cn = 0;
			for(i=0;i<basekeybauswhs.keys.Length;i++)
			{
				if(basekeybauswhs.keys[i].Index > -1 || basekeybauswhs.keys[i].Control == "page_up" || basekeybauswhs.keys[i].Control == "page_down") cn+=1;
			}

			keylist = new ClassKey[cn];
			cn = 0;
			for(i=0;i<basekeybauswhs.keys.Length;i++)
			{
				if(basekeybauswhs.keys[i].Index > -1 || basekeybauswhs.keys[i].Control == "page_up" || basekeybauswhs.keys[i].Control == "page_down")
				{
					keylist[cn] = (ClassKey)basekeybauswhs.keys[i].Clone();
					cn++;
				}
			}

			favkeybauswhs = new ClassKeyboard(this, 0, basekeybauswhs.Top, iDefaultWidth, basekeybauswhs.Height, 
				keylist, basekeybauswhs.text_array, basekeybauswhs.value_text_array, "tbHS", basekeybauswhs.page_length, basekeybauswhs.tot_pages, Keyboards.keyb_empty);

			// tbGKL
			cn = 0;
			for(i=0;i<basekeybauswgkl.keys.Length;i++)
			{
				if(basekeybauswgkl.keys[i].Index > -1 || basekeybauswgkl.keys[i].Control == "page_up" || basekeybauswgkl.keys[i].Control == "page_down") cn+=1;
			}

			keylist = new ClassKey[cn];
			cn = 0;
			for(i=0;i<basekeybauswgkl.keys.Length;i++)
			{
				if(basekeybauswgkl.keys[i].Index > -1 || basekeybauswgkl.keys[i].Control == "page_up" || basekeybauswgkl.keys[i].Control == "page_down")
				{
					keylist[cn] = (ClassKey)basekeybauswgkl.keys[i].Clone();
					cn++;
				}
			}

			// The GKL selection keyboard takes Globals.tcGKL for both the display texts and the
			// value texts instead of the base keyboard's arrays.
			favkeybauswgkl = new ClassKeyboard(this, 0, basekeybauswgkl.Top, iDefaultWidth, basekeybauswgkl.Height, 
				keylist, Globals.tcGKL, Globals.tcGKL, "tbGKL", basekeybauswgkl.page_length, basekeybauswgkl.tot_pages, Keyboards.keyb_empty);
		}

		/// <summary>
		/// Static handler that works through Globals.theApp. It records that a device was found and
		/// starts it only when iGPS is 1. Any exception from Start is not rethrown; it only sets
		/// bGpsPortNotSet.
		/// </summary>
		static void Devices_DeviceDetected(object sender, DeviceEventArgs e)
		{
			Globals.theApp.bGpsDetected = true;
			if(Globals.theApp.iGPS == 1)
			{
				try
				{
					Globals.theApp.GpsDevice.Start();
				}
				catch(Exception)
				{
					Globals.theApp.bGpsPortNotSet = true;
				}
			}
		}

		/// <summary>
		/// Positions are passed on only while formGps exists, so fixes that arrive with no GPS form
		/// created are dropped.
		/// </summary>
		private void GpsDevice_PositionReceived(object sender, PositionEventArgs e)
		{
			if(Globals.theApp.formGps != null)
			{
				Globals.theApp.formGps.PositionReceived(e);
			}
		}

		/// <summary>
		/// Expects fixed positions: degrees in characters 0-1, minutes in 3-4, seconds in 6-10. For
		/// example, "48 30 15.00" gives 48 + 30/60 + 15/3600 = 48.5041667. Input shorter than 11
		/// characters makes Substring throw.
		/// </summary>
		public double KoordinateToDouble(string strKoordinate)
		{
			double grad = ConvertToDouble(strKoordinate.Substring(0,2));
			double min = ConvertToDouble(strKoordinate.Substring(3,2));
			double sek = ConvertToDouble(strKoordinate.Substring(6,5));

			return grad + min /60 + sek/3600;
		}

		/// <summary>
		/// Reverse of KoordinateToDouble, using truncation at each step. For 48.5041667: "48 ",
		/// then 0.5041667*60 = 30.25 gives "30 ", then 0.25*60 = 15.0 gives "15.00". The result is
		/// "48 30 15.00".
		/// </summary>
		public string DoubleToKoordinate(double dKoordinate)
		{
			string outstr;
			
			outstr = ((int)dKoordinate).ToString("00") + " ";
			dKoordinate -= (int)dKoordinate;
			dKoordinate *= 60;
			outstr += ((int)dKoordinate).ToString("00") + " ";
			dKoordinate -= (int)dKoordinate;
			dKoordinate *= 60;
			// InvariantCulture keeps the decimal point a dot whatever the device culture is, so
			// KoordinateToDouble can read the seconds back at fixed positions.
			outstr += string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0,5:00.00}", dKoordinate);

			return outstr;
		}

		/// <summary>
		/// Results come back through preis and einheit. The defaults are 0.0 and "/fm", and they
		/// stay when no price entry matches.
		/// </summary>
		public void GetEinzelpreis(string ha, string hs, string gkl, string stkl, int type, ref double preis, ref string einheit)
		{
			preis = 0.0;
			einheit = "/fm";

			if(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Preise") != null &&
				Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Preise").SelectNodes("Preis") != null)
			{

				XmlNodeList nodelist_preis = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Preise").SelectNodes("Preis");
				// Every Preis entry is checked with no early exit, so when several entries match,
				// the last one in the file sets the result.
				for(int i=0;i<nodelist_preis.Count;i++)
				{
					// An empty Holzart, Holzsorte or Gueteklasse in an entry acts as a wildcard.
					// Otherwise it must equal the trimmed argument.
					if(nodelist_preis[i].SelectSingleNode("Holzart").InnerText == "" ||
						nodelist_preis[i].SelectSingleNode("Holzart").InnerText == ha.Trim())
					{
						if(nodelist_preis[i].SelectSingleNode("Holzsorte").InnerText == "" ||
							nodelist_preis[i].SelectSingleNode("Holzsorte").InnerText == hs.Trim())
						{
							if(nodelist_preis[i].SelectSingleNode("Gueteklasse").InnerText == "" ||
								nodelist_preis[i].SelectSingleNode("Gueteklasse").InnerText == gkl.Trim())
							{
								// Stkl_von and Stkl_bis are compared by their position in
								// Globals.tcSTKL_KB, not as text or numbers. An empty bound is
								// open, so an entry with only Stkl_bis covers every class up to
								// that one.
								if(nodelist_preis[i].SelectSingleNode("Stkl_von").InnerText == "" ||
									TextOffset(Globals.tcSTKL_KB, nodelist_preis[i].SelectSingleNode("Stkl_von").InnerText) <=
									TextOffset(Globals.tcSTKL_KB, stkl))
								{
									if(nodelist_preis[i].SelectSingleNode("Stkl_bis").InnerText == "" ||
										TextOffset(Globals.tcSTKL_KB, nodelist_preis[i].SelectSingleNode("Stkl_bis").InnerText) >=
										TextOffset(Globals.tcSTKL_KB, stkl))
									{
										preis = ConvertToDouble(nodelist_preis[i].SelectSingleNode("Preis").InnerText);
										einheit = nodelist_preis[i].SelectSingleNode("Einheit").InnerText;
									}
								}
							}
						}
					}
				}
			}

			// When no price was found, or the unit is "/einh", entry types 2 and 4 take their unit
			// from Globals.tcHS_Einheit for the matching Holzsorte. The price is left untouched.
			if(preis == 0.0 || einheit == "/einh")
			{
				if(type == 2 || type == 4)
				{
					for(int i=0;i<Globals.tcHS.Length;i++)
					{
						// Only non-empty units are used, and the loop does not stop, so the last
						// matching tcHS entry wins.
						if(Globals.tcHS[i].Trim() == hs.Trim() && Globals.tcHS_Einheit[i] != "")
						{
							einheit = "/" + Globals.tcHS_Einheit[i];
						}
					}
				}
			}
		}

		/// <summary>
		/// Key hook callback. Setting m_keyHook.PassOnKeys to false swallows the key, and true lets
		/// it through. Only the KoreLaser device gets individual key/scan-code handling.
		/// </summary>
		void OnKeyDetected(OpenNETCF.Win32.WM keyMessage, OpenNETCF.Windows.Forms.KeyData keyData)
		{
			if(Sense.ClassAppBase.MOBILEDEVICE == Sense.ClassAppBase._mobiledevices.KoreLaser)
			{
                if(keyData.KeyCode == 0x5B && keyData.ScanCode == 0x45)
                {
					m_keyHook.PassOnKeys = false;
                }
                else if (keyData.KeyCode == 0x70 && keyData.ScanCode == 0x3d)
                {
                    m_keyHook.PassOnKeys = false;
                    // Only the KEYDOWN message triggers the injected key event. The KEYUP of the
                    // same key is swallowed without injecting anything.
                    if (keyMessage == WM.KEYDOWN)
                    {
                        Sense.Externals.keybd_event((byte)38, (byte)0, 0x0004, 0);
                    }
                }
                else if (keyData.KeyCode == 0x71 && keyData.ScanCode == 0x3e)
                {
                    m_keyHook.PassOnKeys = false;
                    if (keyMessage == WM.KEYDOWN)
                    {
                        Sense.Externals.keybd_event((byte)40, (byte)0, 0x0004, 0);
                    }
                }
                else if (keyData.KeyCode == 0x72 && keyData.ScanCode == 0x40)
                {
                    m_keyHook.PassOnKeys = false;
                }
                else if(keyData.KeyCode == 0x73 && keyData.ScanCode == 0x39)
				{
					m_keyHook.PassOnKeys = false;
				}
                else if(keyData.KeyCode == 0x09 && keyData.ScanCode == 0x01)
				{
					// This key alternates through m_bTab: one event is passed on, the next is
					// swallowed, and so on.
					if(m_bTab)
					{
						m_keyHook.PassOnKeys = false;
						m_bTab = false;
					}
					else
					{
						m_keyHook.PassOnKeys = true;
						m_bTab = true;
					}
				}
                else if((keyData.KeyCode == 0x5B && keyData.ScanCode == 0x0B) || (keyData.KeyCode == 0x75 && keyData.ScanCode == 0x0B))
				{
					m_keyHook.PassOnKeys = false;
				}
                else if((keyData.KeyCode == 0x10 && keyData.ScanCode == 0x4d) || (keyData.KeyCode == 0x33 && keyData.ScanCode == 0x0D))
                {
					m_keyHook.PassOnKeys = false;
                    // Only the second key pair of this branch injects a key event, and it does so
                    // on KEYUP rather than KEYDOWN. The first pair is just swallowed.
                    if(keyData.KeyCode == 0x33 && keyData.ScanCode == 0x0D && keyMessage == WM.KEYUP)
                    {
                        Sense.Externals.keybd_event((byte)110, (byte)0, 0x0004, 0);
                    }
				}
				else
				{
					m_keyHook.PassOnKeys = true;
				}
			}
			// On Gramorgensharp every key is passed on unchanged.
			if(Sense.ClassAppBase.MOBILEDEVICE == Sense.ClassAppBase._mobiledevices.Gramorgensharp)
			{
				m_keyHook.PassOnKeys = true;
			}
		}

		public bool CheckDatum(int years, int anzahl)
		{
			return false;
		}

		/// <summary>
		/// Clears the stored ACTIVE_FORM setting, then switches to no form. The override below
		/// saves with the "_Auto_Ende" tag before that happens.
		/// </summary>
		public void ProgrammBeenden()
		{
			WriteKonfig("ACTIVE_FORM", "");
			SwitchToForm((Sense.FormBase)null);
		}

		/// <summary>
		/// A null target means leaving all forms, so the data is saved with Sichern(true,
		/// "_Auto_Ende") before the base class switches.
		/// </summary>
		public override void SwitchToForm(FormBase form)
		{
			if(form == null)
			{
				Globals.theApp.Sichern(true, "_Auto_Ende");
			}
			base.SwitchToForm(form);
		}

		/// <summary>
		/// A null name saves here. The three-argument overload then finds no case, and it calls
		/// base.SwitchToForm directly, so the save is not repeated.
		/// </summary>
		public void SwitchToForm(string formname)
		{
			if(formname == null)
			{
				Globals.theApp.Sichern(true, "_Auto_Ende");
			}
			SwitchToForm(formname, null);
		}

		/// <summary>
		/// Each form is created on first use and kept in its field. Later switches reuse the same
		/// instance, so its state is kept between visits. Hilf is set on the form before the
		/// switch, so the form already has it when it becomes active.
		/// </summary>
		public void SwitchToForm(string formname, int? hilf)
		{
			Sense.FormBase newform=null;

			switch(formname)
			{
				case "FormSelFile":
					if(formSelFile == null) formSelFile = new FormSelFile(this, 0);
					newform = formSelFile;
					break;
				case "FormSelLos":
					if(formSelLos == null) formSelLos = new FormSelLos(this, 0);
					newform = formSelLos;
					break;
				case "FormMain":
					if(formMain == null)
						formMain = new FormMain(this, 0);
					newform = formMain;
					break;
				case "FormFoto":
					if(formFoto == null) formFoto = new FormFoto(this, 0);
					newform = formFoto;
					break;
				case "FormKopf":
					if(formKopf == null) formKopf = new FormKopf(this, 0);
					newform = formKopf;
					break;
				case "FormHolz":
					if(formHolz == null) formHolz = new FormHolz(this, 0);
					newform = formHolz;
					break;
				case "FormSelMantel":
					if(formSelMantel == null) formSelMantel = new FormSelMantel(this, 0);
					newform = formSelMantel;
					break;
				case "FormMantel":
					if(formMantel == null) formMantel = new FormMantel(this, 0);
					newform = formMantel;
					break;
				case "FormMantelBer":
					if(formMantelBer == null) formMantelBer = new FormMantelBer(this, 0);
					newform = formMantelBer;
					break;
				case "FormSelHoehe":
					if(formSelHoehe == null) formSelHoehe = new FormSelHoehe(this, 0);
					newform = formSelHoehe;
					break;
				case "FormHoehe":
					if(formHoehe == null) formHoehe = new FormHoehe(this, 0);
					newform = formHoehe;
					break;
				case "FormHoeheBer":
					if(formHoeheBer == null) formHoeheBer = new FormHoeheBer(this, 0);
					newform = formHoeheBer;
					break;
				case "FormEvalDisp":
					if(formEvalDisp == null) formEvalDisp = new FormEvalDisp(this, 0);
					newform = formEvalDisp;
					break;
				case "FormUebersicht":
					if(formUebersicht == null) formUebersicht = new FormUebersicht(this, 0);
					newform = formUebersicht;
					break;
				case "FormSelVorbel":
					if(formSelVorbel == null) formSelVorbel = new FormSelVorbel(this, 0);
					newform = formSelVorbel;
					break;
				case "FormSelPolter":
					if(formSelPolter == null) formSelPolter = new FormSelPolter(this, 0);
					newform = formSelPolter;
					break;
				case "FormSelNf":
					if(formSelNf == null) formSelNf = new FormSelNf(this, 0);
					newform = formSelNf;
					break;
				case "FormPolter":
					if(formPolter == null) formPolter = new FormPolter(this, 0);
					newform = formPolter;
					break;
				case "FormNf":
					if(formNf == null) formNf = new FormNf(this, 0);
					newform = formNf;
					break;
				case "FormSelWaldort":
					if(formSelWaldort == null) formSelWaldort = new FormSelWaldort(this, 0);
					newform = formSelWaldort;
					break;
				case "FormWaldort": 
					if(formWaldort == null) formWaldort = new FormWaldort(this, 0);
					newform = formWaldort;
					break;
				case "FormVorbel":
					if(formVorbel == null) formVorbel = new FormVorbel(this, 0);
					newform = formVorbel;
					break;
				case "FormEinstellungen":
					if(formEinstellungen == null) formEinstellungen = new FormEinstellungen(this, 0);
					newform = formEinstellungen;
					break;
				case "FormSysinfo":
					if(formSysinfo == null) formSysinfo = new FormSysinfo(this, 0);
					newform = formSysinfo;
					break;
				case "FormFmenu":
					if(formFmenu == null) formFmenu = new FormFmenu(this, 0);
					newform = formFmenu;
					break;
				case "FormAusdrMenu":
					if(formAusdrMenu == null) formAusdrMenu = new FormAusdrMenu(this, 0);
					newform = formAusdrMenu;
					break;
				case "FormPreise":
					if(formPreise == null) formPreise = new FormPreise(this, 0);
					newform = formPreise;
					break;
				case "FormKontakte":
					if(formKontakte == null) formKontakte = new FormKontakte(this, 0);
					newform = formKontakte;
					break;
			}
			if(hilf != null)
			{
				newform.Hilf = hilf.Value;
			}
			base.SwitchToForm(newform);
		}

		/// <summary>
		/// Looks up a volume in the CSV tables of the Kubatur folder next to the executable. The
		/// status goes to m_iZDM: 1 means no table was tried or found, 2 means a table matched but
		/// no row had the length, 3 means the length row had no matching diameter column, and 0
		/// means found. The result is 0 whenever nothing is found.
		/// </summary>
		public long CalcZDM(string holzart, long laenge, long dm)
		{
			long zdmvol = 0;
			m_iZDM = 1;
			if(laenge == 0 || dm == 0) return 0;

			string kbpath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\Kubatur";
			if(!Directory.Exists(kbpath)) return 0;
			DirectoryInfo di = new DirectoryInfo(kbpath);
			foreach (FileInfo di2 in di.GetFiles("*.csv"))
			{
				// A file matches when the part of its name before the first dot contains holzart,
				// ignoring case. Several files can match; the search moves on to the next one
				// until a value is found.
				if(di2.Name.Substring(0, di2.Name.IndexOf('.')).ToUpper().Contains(holzart.ToUpper()))
				{
					m_iZDM = 2;
					TextReader tr = new StreamReader(di2.FullName, System.Text.Encoding.Default);
					try 
					{
						String s;
						int line = 0;
						long []tab = new long [200];
						while((s=tr.ReadLine())!=null)
						{
							line++;
							// The header line holds the diameters. Its first cell is skipped and
							// the remaining cells go into tab in column order, up to 200 columns.
							if(line == 1)
							{
								int j=0;
								int inx;
								if((inx=s.IndexOf(';'))>=0) s=s.Remove(0,inx+1);
								while((inx=s.IndexOf(';'))>=0)
								{
									tab[j++] = ConvertToLong(s.Substring(0,inx));
									s=s.Remove(0,inx+1);
								}
								if(s!="") tab[j] = ConvertToLong(s);
							}
							else
							{
								int inx=s.IndexOf(';');
								long lh = 0;
								if(inx>=0)
								{
									// Commas become dots on the whole line. The length is stored
									// in tenths, rounded, so "4,5" becomes 45 and is compared with
									// laenge.
									s = s.Replace(',', '.');
									lh = (long)(ConvertToDouble(s.Substring(0,inx))*10+0.5);
									s=s.Remove(0,inx+1);
								}
								if(lh == laenge)
								{
									m_iZDM = 3;
									int j=0;
									while((inx=s.IndexOf(';'))>=0)
									{
										long vol;
										// Volumes are stored in hundredths, rounded. For example,
										// with header ";30;35" and row "4,5;0,20;0,35", laenge 45
										// and dm 35 select the second cell and return 35.
										vol = (long)(ConvertToDouble(s.Substring(0,inx))*100+0.5);
										s=s.Remove(0,inx+1);
										if(tab[j] == dm)
										{
											zdmvol = vol;
											m_iZDM = 0;
											tr.Close();
											return zdmvol;
										}
										j++;
									}
									// The last cell has no trailing ';', so it is checked
									// separately after the loop.
									if(s != "" && tab[j] == dm)
									{
										long vol;
										vol = (long)(ConvertToDouble(s)*100+0.5);
										zdmvol = vol;
										m_iZDM = 0;
										tr.Close();
										return zdmvol;
									}
								}
							}
						}
					} 
					finally 
					{
						// The finally block also runs after the early returns above, which have
						// already closed the reader.
						if (tr != null) ((IDisposable)tr).Dispose();
					}
				}
			}
			return zdmvol;
		}

		/// <summary>
		/// Removes only the first direct child of each listed name from this node. HS_HAUPT is
		/// listed twice, so up to two such children go. SEL_NF is not in this list, unlike the
		/// XmlDocument overload.
		/// </summary>
		public void RemoveXmlTags(ref XmlNode xmlnode)
		{
			if(xmlnode.SelectSingleNode("SORT_STAT") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("SORT_STAT"));
			if(xmlnode.SelectSingleNode("ABZUG_CM") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("ABZUG_CM"));
			if(xmlnode.SelectSingleNode("ABZUG_PER") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("ABZUG_PER"));
			if(xmlnode.SelectSingleNode("ABZUG_TYPE") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("ABZUG_TYPE"));
			if(xmlnode.SelectSingleNode("HS_HAUPT") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("HS_HAUPT"));
			if(xmlnode.SelectSingleNode("Schaetz") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("Schaetz"));
			if(xmlnode.SelectSingleNode("HS_HAUPT") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("HS_HAUPT"));
			if(xmlnode.SelectSingleNode("DU_MARK") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("DU_MARK"));
			if(xmlnode.SelectSingleNode("HNRSET") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("HNRSET"));
			if(xmlnode.SelectSingleNode("HNR_LAST") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("HNR_LAST"));
			if(xmlnode.SelectSingleNode("HNR_ON") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("HNR_ON"));
			if(xmlnode.SelectSingleNode("AUTO_VB") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("AUTO_VB"));
			if(xmlnode.SelectSingleNode("SEL_LOS") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("SEL_LOS"));
			if(xmlnode.SelectSingleNode("SEL_POL") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("SEL_POL"));
			if(xmlnode.SelectSingleNode("SEL_WO") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("SEL_WO"));
			if(xmlnode.SelectSingleNode("SEL_VB") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("SEL_VB"));
			if(xmlnode.SelectSingleNode("SEL_MV") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("SEL_MV"));
			if(xmlnode.SelectSingleNode("SEL_HV") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("SEL_HV"));
			if(xmlnode.SelectSingleNode("RECHNUNG") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("RECHNUNG"));
			if(xmlnode.SelectSingleNode("LIEFERSCHEIN") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("LIEFERSCHEIN"));
			if(xmlnode.SelectSingleNode("GUTSCHRIFT") != null) xmlnode.RemoveChild(xmlnode.SelectSingleNode("GUTSCHRIFT"));
		}

		/// <summary>
		/// GetElementsByTagName returns a live list that shrinks as nodes are removed. That is why
		/// the loop always removes item 0 until the count is zero, taking out every element of that
		/// name at any depth.
		/// </summary>
		void RemoveXmlTag(ref XmlDocument xmldoc, string tag)
		{
			XmlNodeList nodel = xmldoc.GetElementsByTagName(tag);

			while(nodel.Count > 0)
			{
				nodel[0].ParentNode.RemoveChild(nodel[0]);
			}
		}

		/// <summary>
		/// Strips the listed elements from the whole document. HS_HAUPT repeats with no further
		/// effect, because the first call already removes all of them.
		/// </summary>
		public void RemoveXmlTags(ref XmlDocument xmldoc)
		{
			RemoveXmlTag(ref xmldoc, "SORT_STAT");
			RemoveXmlTag(ref xmldoc, "ABZUG_CM");
			RemoveXmlTag(ref xmldoc, "ABZUG_PER");
			RemoveXmlTag(ref xmldoc, "ABZUG_TYPE");
			RemoveXmlTag(ref xmldoc, "HS_HAUPT");
			RemoveXmlTag(ref xmldoc, "Schaetz");
			RemoveXmlTag(ref xmldoc, "HS_HAUPT");
			RemoveXmlTag(ref xmldoc, "DU_MARK");
			RemoveXmlTag(ref xmldoc, "HNRSET");
			RemoveXmlTag(ref xmldoc, "HNR_LAST");
			RemoveXmlTag(ref xmldoc, "HNR_ON");
			RemoveXmlTag(ref xmldoc, "AUTO_VB");
			RemoveXmlTag(ref xmldoc, "SEL_LOS");
			RemoveXmlTag(ref xmldoc, "SEL_POL");
			RemoveXmlTag(ref xmldoc, "SEL_NF");
			RemoveXmlTag(ref xmldoc, "SEL_WO");
			RemoveXmlTag(ref xmldoc, "SEL_VB");
			RemoveXmlTag(ref xmldoc, "SEL_MV");
			RemoveXmlTag(ref xmldoc, "SEL_HV");
			RemoveXmlTag(ref xmldoc, "RECHNUNG");
			RemoveXmlTag(ref xmldoc, "LIEFERSCHEIN");
			RemoveXmlTag(ref xmldoc, "GUTSCHRIFT");
		}

		/// <summary>
		/// Scans dsEinstellungen from the first record, comparing NAME after GetNoSpacesValue. On a
		/// match, it reads the record, sets WERT and saves.
		/// </summary>
		public void WriteKonfig(string name, string wert)
		{
			dsEinstellungen.MoveFirst();
			while(!dsEinstellungen.Eof)
			{
				if(dsEinstellungen.Load("NAME").GetNoSpacesValue() == name)
				{
					dsEinstellungen.Read();
					dsEinstellungen.Field("WERT").strVal = wert;
					dsEinstellungen.SaveDs();
					return;
				}
				dsEinstellungen.MoveNext();
			}
			// No record had this name: NAME and WERT are set with the cursor at Eof, then SaveDs
			// is called.
			dsEinstellungen.Field("NAME").strVal = name;
			dsEinstellungen.Field("WERT").strVal = wert;
			dsEinstellungen.SaveDs();
		}

		/// <summary>
		/// Same lookup as the string overload. A null value is stored as an empty string, and any
		/// other value as its ToString() text.
		/// </summary>
		public void WriteKonfig(string name, long? wert)
		{
			dsEinstellungen.MoveFirst();
			while(!dsEinstellungen.Eof)
			{
				if(dsEinstellungen.Load("NAME").GetNoSpacesValue() == name)
				{
					dsEinstellungen.Read();
					if(wert == null)
					{
						dsEinstellungen.Field("WERT").strVal = "";
					}
					else
					{
						dsEinstellungen.Field("WERT").strVal = wert.ToString();
					}
					dsEinstellungen.SaveDs();
					return;
				}
				dsEinstellungen.MoveNext();
			}
			dsEinstellungen.Field("NAME").strVal = name;
			if(wert == null)
			{
				dsEinstellungen.Field("WERT").strVal = "";
			}
			else
			{
				dsEinstellungen.Field("WERT").strVal = wert.ToString();
			}
			dsEinstellungen.SaveDs();
		}

		/// <summary>
		/// Returns the stored value with GetNoSpacesValue applied. An unknown name is first written
		/// with an empty value, so later reads find the record, and "" is returned.
		/// </summary>
		public string ReadKonfig(string name)
		{
			dsEinstellungen.MoveFirst();
			while(!dsEinstellungen.Eof)
			{
				if(dsEinstellungen.Load("NAME").GetNoSpacesValue() == name)
				{
					return dsEinstellungen.Load("WERT").GetNoSpacesValue();
				}
				dsEinstellungen.MoveNext();
			}
			WriteKonfig(name, "");
			return "";
		}

		/// <summary>
		/// Releases every dataset of the app before the base class closes its connection.
		/// </summary>
		public void CloseConnection()
		{
			dsKonfigAllgemein.Release();
			dsEinstellungen.Release();
			dsKopfdaten.Release();
			dsLosdaten.Release();
			dsWaldortdaten.Release();
			dsPolterdaten.Release();
			dsNFdaten.Release();
			dsVorbeldaten.Release();
			dsHolzdaten.Release();
			dsManteldaten.Release();
			dsHoehedaten.Release();
			dsSektionsdaten.Release();
			dsPreisdaten.Release();
			dsGeoobjekte.Release();

			base.CloseConnection();
		}

		public string ExtractDir(string provider, string path)
		{
			// The path argument is replaced by Globals.backuppath, and backslashes become slashes.
			// Then as many characters as provider has are cut from the front, and one leading
			// slash is dropped. For example, provider "abc:" with backuppath "abc:\data\bk" gives
			// "data/bk".
			path = Globals.backuppath.Replace('\\', '/');
			path = path.Remove(0, provider.Length);
			if(path != "" && path[0] == '/') path = path.Remove(0, 1);
			return path;
		}
	}
}
