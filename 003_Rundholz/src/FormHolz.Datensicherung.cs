/*
 * Event handlers and helpers of FormHolz for entering round and stacked wood. They remove
 * favourites stored under the Favoriten node of the shared configuration XML, run manual and
 * automatic backups, toggle the tenth-number signal and look up a conversion factor for tbUFakt.
 * Throughout, idType selects the wood group: 1 for round wood and 2 for stacked wood. It decides
 * which favourite nodes, backup suffix and dataset filters apply. Each change to
 * Globals.node_konfig is persisted by Globals.SaveXml. Both backup paths follow one pattern:
 * remember the row index of seven datasets, call Sichern, reload the datasets through Reset
 * filters on the open file, then put the indices back.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace Rundholz
{
	/// <summary>
	/// Enthält die für die Formulare Rund.cs und Schicht.cs verwendeten Methoden
	/// </summary>
	public partial class FormHolz : Sense.FormDb
	{
		#region Form-Methoden
		/// <summary>
		/// ********************************************************************
		/// Entfeernt die Favoriten der Holzsortengruppe Rundholz bzw. Schichtholz
		/// ********************************************************************
		/// </summary>
		/// <param name="sender">Objekt, von dem die Methode aufgerufen wird</param>
		/// <param name="e">Eventargumente</param>
		private void btFavGklDel_Click(object sender, System.EventArgs e)
		{
			// Nothing changes unless the user confirms, and only the Gkl favourite of the current
			// group is removed; the HA and HS favourites stay, and btDel_Click clears those.
			if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Favoriten zurück setzen?"), Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
			{
				// Without a Favoriten node there is nothing to remove, and SaveXml is skipped as
				// well.
				if(Globals.node_konfig.SelectSingleNode("Favoriten") != null)
				{
					if(idType == 1 && Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_Gkl") != null)
					{
						Globals.node_konfig.SelectSingleNode("Favoriten").RemoveChild(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_Gkl"));
						// Refills keyb_rundfav for group 1 after the removal so the keyboard
						// reflects the changed Favoriten node.
						Globals.theApp.FillFav(1, Keyboards.keyb_rundfav, this);
					}
					if(idType == 2 && Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_Gkl") != null)
					{
						Globals.node_konfig.SelectSingleNode("Favoriten").RemoveChild(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_Gkl"));
						Globals.theApp.FillFav(2, Keyboards.keyb_schichtfav, this);
					}
					// Saved whenever Favoriten exists, even when idType matched no child and
					// nothing was removed.
					Globals.SaveXml();
				}
			}
		}

		/// <summary>
		/// ********************************************************************
		/// Überschreibt die Klasse FormDb.btDel_Click und löscht neben dem
		/// aktuellen Datensatz auch die Favoriten der Holzart
		/// ********************************************************************
		/// </summary>
		/// <param name="sender">Objekt, von dem die Methode aufgerufen wird</param>
		/// <param name="e">Eventargumente</param>
		protected override void btDel_Click(object sender, System.EventArgs e)
		{
			// The base class deletes the record first; the favourite question comes only
			// afterwards and only when bFavoriten is set, so declining it never undoes the
			// deletion.
			base.btDel_Click(sender, e);
			if(bFavoriten && Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Favoriten zurück setzen?"), Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
			{
				if(Globals.node_konfig.SelectSingleNode("Favoriten") != null)
				{
					// For round wood the children Rund_HA, Rund_HS and Rund_Gkl are each removed
					// if present; FillFav runs after each removal, so up to three refills happen.
					if(idType == 1)
					{
						if(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_HA") != null)
						{
							Globals.node_konfig.SelectSingleNode("Favoriten").RemoveChild(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_HA"));
							Globals.theApp.FillFav(1, Keyboards.keyb_rundfav, this);
						}
						if(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_HS") != null)
						{
							Globals.node_konfig.SelectSingleNode("Favoriten").RemoveChild(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_HS"));
							Globals.theApp.FillFav(1, Keyboards.keyb_rundfav, this);
						}
						if(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_Gkl") != null)
						{
							Globals.node_konfig.SelectSingleNode("Favoriten").RemoveChild(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_Gkl"));
							Globals.theApp.FillFav(1, Keyboards.keyb_rundfav, this);
						}
					}
					// Stacked wood mirrors the round-wood branch with the Schicht_ nodes, group 2
					// and keyb_schichtfav.
					if(idType == 2)
					{
						if(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_HA") != null)
						{
							Globals.node_konfig.SelectSingleNode("Favoriten").RemoveChild(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_HA"));
							Globals.theApp.FillFav(2, Keyboards.keyb_schichtfav, this);
						}
						if(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_HS") != null)
						{
							Globals.node_konfig.SelectSingleNode("Favoriten").RemoveChild(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_HS"));
							Globals.theApp.FillFav(2, Keyboards.keyb_schichtfav, this);
						}
						if(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_Gkl") != null)
						{
							Globals.node_konfig.SelectSingleNode("Favoriten").RemoveChild(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_Gkl"));
							Globals.theApp.FillFav(2, Keyboards.keyb_schichtfav, this);
						}
					}
					// Persisted once, after all removals of the chosen group.
					Globals.SaveXml();
				}
			}
		}

		/// <summary>
		/// ********************************************************************
		/// Erstellt eine manuelle Datensicherung
		/// Achung: Es werden alle Datensätze der auf der Toolbar aktiv befindlichen
		/// Gruppe gesichert!
		/// ********************************************************************
		/// </summary>
		/// <param name="sender">Objekt, von dem die Methode aufgerufen wird</param>
		/// <param name="e">Eventargumente</param>
		private void btDatensicherung_Click(object sender, System.EventArgs e)
		{
			if (Globals.theApp.ShowMessageYesNo2(Globals.theApp.GetKonfigString("Einstellungen", "Manuelle Datensicherung durchführen?"), Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
			{
				// The current positions of all seven datasets are captured before Sichern so they
				// can be put back after the reload below; dsKopfdaten is not reset, but its index
				// is still restored.
				int iIndexKopf = Globals.theApp.dsKopfdaten.Index;
				int iIndexPolter = Globals.theApp.dsPolterdaten.Index;
				int iIndexLos = Globals.theApp.dsLosdaten.Index;
				int iIndexWaldort = Globals.theApp.dsWaldortdaten.Index;
				int iIndexVorbel = Globals.theApp.dsVorbeldaten.Index;
				int iIndexNab = this.Dataset.Index;
				int iIndexNoten = Globals.theApp.dsNFdaten.Index;
				// false with an empty suffix marks the manual backup; AutoBackup passes true and a
				// group suffix instead.
				Globals.theApp.Sichern(false, "");
				// Reloads each dataset restricted to the open file. The Vorbel and form datasets
				// are further restricted to the current idType; for example, id_File 7 and idType
				// 2 give "ID_FILE = 7 AND ID_TYPE = 2".
				Globals.theApp.dsNFdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
				Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
				Globals.theApp.dsLosdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
				Globals.theApp.dsWaldortdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
				Globals.theApp.dsVorbeldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = " + idType);
				this.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = " + idType);
				// Positions are restored by index only, so if the reload changed row order or
				// count, the form lands on whatever row now has that index.
				Globals.theApp.dsKopfdaten.Index = iIndexKopf;
				Globals.theApp.dsPolterdaten.Index = iIndexPolter;
				Globals.theApp.dsLosdaten.Index = iIndexLos;
				Globals.theApp.dsWaldortdaten.Index = iIndexWaldort;
				Globals.theApp.dsVorbeldaten.Index = iIndexVorbel;
				this.Dataset.Index = iIndexNab;
				Globals.theApp.dsNFdaten.Index = iIndexNoten;
			}
		}


		/// <summary>
		/// ********************************************************************
		/// Routine zum Einstellen, ob nach Vergabe der 10ten HolzNr des Loses ein Hinweis angezeigt werden soll
		/// ********************************************************************
		/// </summary>
		/// <param name="sender">Objekt, von dem die Methode aufgerufen wird</param>
		/// <param name="e">Eventargumente</param>
		private void bt10er_Click(object sender, System.EventArgs e)
		{
			DialogResult result;
			// The stored Zehner value picks the dialog variant: "1" uses ShowMessageYesNo, and
			// anything else uses ShowMessageYesNo1. The chain of SelectSingleNode calls needs
			// Daten/Holzdaten/Optionen/Zehner to exist; otherwise a NullReferenceException is
			// thrown.
			if(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Zehner").InnerText == "1")
			{
				result = Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Einstellungen", "Signal bei 10ter Holznummer:"), Globals.theApp.GetKonfigString("Einstellungen", "Ein"), Globals.theApp.GetKonfigString("Einstellungen", "Aus"));
			}
			else
			{
				result = Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Einstellungen", "Signal bei 10ter Holznummer:"), Globals.theApp.GetKonfigString("Einstellungen", "Ein"), Globals.theApp.GetKonfigString("Einstellungen", "Aus"));
			}
			// Yes (Ein) stores "1", and any other dialog result stores "0".
			if(result == DialogResult.Yes)
			{
				Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Zehner").InnerText = "1";
			}
			else
			{
				Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Zehner").InnerText = "0";
			}
			Globals.SaveXml();
			// i10er is read back from the XML after saving, so the in-memory flag matches the
			// stored "1" or "0".
			Globals.theApp.i10er = Globals.theApp.ConvertToInt(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Zehner").InnerText);
		}

		/// <summary>
		/// Puts the next number from m_lNextLos into the Los field, runs Calc for LOS on the new
		/// value, and only then lets the field finish its input handling.
		/// </summary>
		private void btLosPlus_Click(object sender, System.EventArgs e)
		{
			tbLOS.SetValue(Globals.theApp.m_lNextLos());
			Calc("LOS");
			tbLOS.AfterInput();
		}

		protected override void AfterSetKeyboard()
		{
			base.AfterSetKeyboard();
			// First, every dot key that an earlier call turned into +1 is set back to a plain dot
			// without a Control, so the mapping does not carry over when another field becomes
			// active.
			for(int i = 0; i < this.ActKeyboard.keys.Length; i++)
			{
				if(this.ActKeyboard.keys[i].Text1 == "." && this.ActKeyboard.keys[i].Text2 == "+1")
				{
					this.ActKeyboard.keys[i].Text2 = ".";
					this.ActKeyboard.keys[i].Control = null;
					this.ActKeyboard.Refresh(i, this);
				}
			}
			// Only the Polter and Los fields get the +1 key. Control holds the name of the
			// matching button (btPolterPlus or btLosPlus), and Refresh redraws key i on this form.
			if(this.ActField == tbPOLTER || this.ActField == tbLOS)
			{
				if(this.ActKeyboard != null)
				{
					for(int i=0; i<this.ActKeyboard.keys.Length; i++)
					{
						if(this.ActKeyboard.keys[i].Text1 == ".")
						{
							this.ActKeyboard.keys[i].Text2 = "+1";
							if(this.ActField == tbPOLTER)
							{
								this.ActKeyboard.keys[i].Control = "btPolterPlus";
							}
							if(this.ActField == tbLOS)
							{
								this.ActKeyboard.keys[i].Control = "btLosPlus";
							}
							this.ActKeyboard.Refresh(i, this);
						}
					}
				}
			}
		}


		#endregion
		#region Holzdaten-Methoden

		/// <summary>
		/// ********************************************************************
		/// Erstellt beim Schließen von RM50 mit dem entsprechenden Parameter eine manuelle Sicherung
		/// 1: Rundholz, 2: Schichtholz
		/// ********************************************************************
		/// </summary>
		/// <param name="type">Auto-Backup für die Gruppe formgen</param>
		private void AutoBackup(int type)
		{
			// Uses the same capture, reset and restore sequence as btDatensicherung_Click, but
			// without a dialog and with Sichern(true, suffix).
			int iIndexKopf = Globals.theApp.dsKopfdaten.Index;
			int iIndexPolter = Globals.theApp.dsPolterdaten.Index;
			int iIndexLos = Globals.theApp.dsLosdaten.Index;
			int iIndexWaldort = Globals.theApp.dsWaldortdaten.Index;
			int iIndexVorbel = Globals.theApp.dsVorbeldaten.Index;
			int iIndexNab = this.Dataset.Index;
			int iIndexNoten = Globals.theApp.dsNFdaten.Index;
			// Type 1 backs up with suffix _Auto_RH50 and type 2 with _Auto_Klst; any other value
			// skips Sichern but still reloads the datasets and restores their indices.
			if(type == 1)
			{
				Globals.theApp.Sichern(true, "_Auto_RH50");
			}
			if(type == 2)
			{
				Globals.theApp.Sichern(true, "_Auto_Klst");
			}
			Globals.theApp.dsNFdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
			Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
			Globals.theApp.dsLosdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
			Globals.theApp.dsWaldortdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
			// The filter uses the field idType, not the type parameter.
			Globals.theApp.dsVorbeldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = " + idType);
			this.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = " + idType);
			Globals.theApp.dsKopfdaten.Index = iIndexKopf;
			Globals.theApp.dsPolterdaten.Index = iIndexPolter;
			Globals.theApp.dsLosdaten.Index = iIndexLos;
			Globals.theApp.dsWaldortdaten.Index = iIndexWaldort;
			Globals.theApp.dsVorbeldaten.Index = iIndexVorbel;
			this.Dataset.Index = iIndexNab;
			Globals.theApp.dsNFdaten.Index = iIndexNoten;
		}

		/// <summary>
		/// ********************************************************************
		/// Ermittelt den passenden UmrFaktor; zunächst wird die Holzsorte
		/// überprüft, anschließend die Holzart.
		/// Die gefundenen Faktoren werden unter tbUFakt eingetragen.
		/// ********************************************************************
		/// </summary>
		private void FindUmrFaktor()
		{
			// bFound is set only by the Holzsorte search; while it stays false, the Holzart search
			// below runs as the fallback.
			bool bFound = false;
			if(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte") != null)
			{
				System.Xml.XmlNodeList oNodelist = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte");
				for(int i=0; i<oNodelist.Count; i++)
				{
					#region Suche Holzsorte
					// A Holzsorte entry qualifies when its Name equals HS_HAUPT without spaces,
					// its Gruppe contains "Schicht" and it has UmrFaktoren, so only stacked-wood
					// sorts can supply a sort-specific factor.
					if(oNodelist[i].SelectSingleNode("Name").InnerText == Field("HS_HAUPT").GetNoSpacesValue() && oNodelist[i].SelectSingleNode("Gruppe").InnerText.Contains("Schicht") && oNodelist[i].SelectSingleNode("UmrFaktoren") != null && oNodelist[i].SelectSingleNode("UmrFaktoren").SelectNodes("UmrFakt") != null)
					{
						System.Xml.XmlNodeList oNodelist2 = oNodelist[i].SelectSingleNode("UmrFaktoren").SelectNodes("UmrFakt");
						for(int j=0; j<oNodelist2.Count; j++)
						{
							#region Suche Horizontalentfernung
							// An empty Entr matches every ENTR value; otherwise the two texts must
							// be equal.
							if(oNodelist2[j].SelectSingleNode("Entr").InnerText == "" || Field("ENTR").GetNoSpacesValue() == oNodelist2[j].SelectSingleNode("Entr").InnerText)
							{
								// AHLvon and AHLbis are compared as integers after commas and dots
								// are removed, and both bounds are inclusive. For example, "1,5"
								// becomes 15 and "2.0" becomes 20, so an AHL of 17 lies in that
								// range.
								if(Globals.theApp.ConvertToLong(Field("AHL").lVal) >= Globals.theApp.ConvertToInt(oNodelist2[j].SelectSingleNode("AHLvon").InnerText.Replace(",","").Replace(".","")) && Globals.theApp.ConvertToLong(Field("AHL").lVal) <= Globals.theApp.ConvertToInt(oNodelist2[j].SelectSingleNode("AHLbis").InnerText.Replace(",","").Replace(".","")))
								{
									// Wert is stripped the same way, so "0,85" is written to
									// tbUFakt as 85.
									tbUFakt.SetValue(Globals.theApp.ConvertToLong(oNodelist2[j].SelectSingleNode("Wert").InnerText.Replace(",","").Replace(".","")));
									bFound = true;
									// break leaves only the UmrFakt loop; the outer loop keeps
									// checking Holzsorte entries, and a later match sets tbUFakt
									// again.
									break;
								}
							}
							#endregion
						}
					}
					#endregion
				}
			}
			#region Suche Holzart
			// The fallback matches by Holzart name against HA, with the same Entr and AHL rules.
			// It does not set bFound, so the first fitting UmrFakt of each matching Holzart is
			// written and the last such Holzart wins. If neither search matches, tbUFakt keeps its
			// previous value.
			if(!bFound && Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzarten").SelectNodes("Holzart") != null)
			{
				System.Xml.XmlNodeList oNodelist = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzarten").SelectNodes("Holzart");
				for(int i=0; i<oNodelist.Count; i++)
				{
					if(oNodelist[i].SelectSingleNode("Name").InnerText == Field("HA").GetNoSpacesValue() && oNodelist[i].SelectSingleNode("UmrFaktoren") != null && oNodelist[i].SelectSingleNode("UmrFaktoren").SelectNodes("UmrFakt") != null)
					{
						System.Xml.XmlNodeList oNodelist2 = oNodelist[i].SelectSingleNode("UmrFaktoren").SelectNodes("UmrFakt");
						for(int j=0; j<oNodelist2.Count; j++)
						{
							if(oNodelist2[j].SelectSingleNode("Entr").InnerText == "" || Field("ENTR").GetNoSpacesValue() == oNodelist2[j].SelectSingleNode("Entr").InnerText)
							{
								if(Globals.theApp.ConvertToLong(Field("AHL").lVal) >= Globals.theApp.ConvertToInt(oNodelist2[j].SelectSingleNode("AHLvon").InnerText.Replace(",","").Replace(".","")) && Globals.theApp.ConvertToLong(Field("AHL").lVal) <= Globals.theApp.ConvertToInt(oNodelist2[j].SelectSingleNode("AHLbis").InnerText.Replace(",","").Replace(".","")))
								{
									tbUFakt.SetValue(Globals.theApp.ConvertToLong(oNodelist2[j].SelectSingleNode("Wert").InnerText.Replace(",","").Replace(".","")));
									break;
								}
							}
						}
					}
				}
			}
			#endregion
		}
		#endregion
	}
}
