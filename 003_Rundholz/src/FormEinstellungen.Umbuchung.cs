/*
 * Moves timber records in bulk from one set of values to another and reports how many records were
 * changed. Umbuchung first calls Sichern, then narrows dsHolzdaten to the current file and type
 * and narrows dsPolterdaten, keeping its selected position. The mode in Hilf decides the rest.
 * Mode 4 filters by HNr range, Los, Polter, Kal, Nutz and Frei1. Mode 6 filters by Los, Kal, Nutz
 * and Frei1 only. In both modes each "Von" field is a match criterion and each "Bis" field, plus
 * WO_ID, is a new value to write. Afterwards a message is shown and the dialog is reinitialised.
 */
using System;
using Sense;

namespace Rundholz
{
  
	public partial class FormEinstellungen : FormDb
	{
		/// <summary>
		/// Holzdaten umbuchen
		/// </summary>
		private void Umbuchung()
		{
			// Die aktuellen Positionen im Ds merken
			int hilf;

			// The polter cursor position is saved here because the Reset calls below change the
			// data set, and the position is put back afterwards.
			hilf = Globals.theApp.dsPolterdaten.Index;
			Globals.theApp.Sichern(true, "_Auto_Umbuch");
			// Every later scan only sees records whose ID_FILE and ID_TYPE match the current file
			// and the type shown in the timber form.
			Globals.theApp.dsHolzdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = " + Globals.theApp.formHolz.idType);

			//DsPolterdaten zurueckstellen
			if (Globals.bPolterListe)
			// Pruefling, ob Poltern- oder Loseingabe
			{
				Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
			}
			else
			{
				// In lot entry the polter set is limited to the target lot from tbUmbuchLosBis
				// rather than the source lot.
				Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Globals.theApp.ConvertToLong(tbUmbuchLosBis.DbField.lVal));
			}
			// With the saved position restored, the polter record whose LATITUDE and LONGITUDE are
			// copied in mode 4 is the one that was selected before the resets.
			Globals.theApp.dsPolterdaten.Index = hilf;

			// Filter ermitteln
			long iNr = 0;
			
			// In mode 4, hnrVon and hnrBis are both bounds of an HNr range. The other Von/Bis
			// pairs mean "match this value" and "write this value".
			if (Hilf == 4)
			{
				long hnrVon = Globals.theApp.ConvertToLong(tbUmbuchHnrVon.DbField.lVal);
				long hnrBis = Globals.theApp.ConvertToLong(tbUmbuchHnrBis.DbField.lVal);

				long losVon = Globals.theApp.ConvertToLong(tbUmbuchLosVon.DbField.lVal);
				long losBis = Globals.theApp.ConvertToLong(tbUmbuchLosBis.DbField.lVal);

				long polterVon = Globals.theApp.ConvertToLong(tbUmbuchPolterVon.DbField.lVal);
				long polterBis = Globals.theApp.ConvertToLong(tbUmbuchPolterBis.DbField.lVal);
				long woId = Globals.theApp.ConvertToLong(fieldWoId.lVal);

				string kalVon	= tbUmbuchKalVon.DbField.GetNoSpacesValue();
				string kalBis	= tbUmbuchKalBis.DbField.GetNoSpacesValue();
				string nutzVon	= tbUmbuchNutzVon.DbField.GetNoSpacesValue();
				string nutzBis	= tbUmbuchNutzBis.DbField.GetNoSpacesValue();
				string frei1Von	= tbUmbuchFrei1Von.DbField.GetNoSpacesValue();
				string frei1Bis	= tbUmbuchFrei1Bis.DbField.GetNoSpacesValue();

				// Nothing is scanned unless at least one new value is given. A filter-only input
				// reaches the "not found" message with iNr at 0.
				if (losBis > 0 || polterBis > 0 || woId  > 0 || kalBis != "" || nutzBis != "" || frei1Bis != "")
				{
					Globals.theApp.dsHolzdaten.MoveFirst();
					while (!Globals.theApp.dsHolzdaten.Eof)
					{
						bool bTreffer = true;

						// A bound of 0 means no limit. For example, hnrVon 100 and hnrBis 0
						// matches every record with HNr of at least 100.
						if (hnrVon != 0)
						{
							if (!(hnrVon <= Globals.theApp.dsHolzdaten.Load("HNr").lVal)) bTreffer = false;
						}

						if (bTreffer && hnrBis != 0)
						{
							if (!(hnrBis >= Globals.theApp.dsHolzdaten.Load("HNr").lVal)) bTreffer = false;
						}

						// Los, Polter and the text fields must match exactly, with spaces removed
						// for the text fields. A value of 0 or an empty string skips that test.
						if (bTreffer && losVon != 0)
						{
							if (losVon != Globals.theApp.dsHolzdaten.Load("LOS").lVal) bTreffer = false;
						}

						if (bTreffer && polterVon != 0)
						{
							if (polterVon != Globals.theApp.dsHolzdaten.Load("POLTER").lVal) bTreffer = false;
						}

						if (bTreffer && kalVon != "")
						{
							if (kalVon != Globals.theApp.dsHolzdaten.Load("Kal").GetNoSpacesValue()) bTreffer = false;
						}

						if (bTreffer && nutzVon != "")
						{
							if (nutzVon != Globals.theApp.dsHolzdaten.Load("Nutz").GetNoSpacesValue()) bTreffer = false;
						}

						if (bTreffer && frei1Von != "")
						{
							if (frei1Von != Globals.theApp.dsHolzdaten.Load("Frei1").GetNoSpacesValue()) bTreffer = false;
						}

						// Read loads the current record so that it can be edited. Then only the
						// target fields that were given are overwritten, and SaveDs writes the
						// record back.
						if (bTreffer)
						{
							// Alle Bedingungen stimmen
							// Datensatz lesen und ändern
							Globals.theApp.dsHolzdaten.Read();

							if (losBis > 0)
							{
								Globals.theApp.dsHolzdaten.Field("LOS").lVal = losBis;
							}

							if (polterBis > 0)
							{
								// Moving a record to a new polter also copies the coordinates of
								// the selected polter record. That polter record is then saved
								// with its GRUPPE set to the first entry of tcGRUPPE.
								Globals.theApp.dsHolzdaten.Field("POLTER").lVal = polterBis;

								// Lat und Lon auch ändern
								Globals.theApp.dsHolzdaten.Field("LATITUDE").strVal = Globals.theApp.dsPolterdaten.Load("LATITUDE").strVal;
								Globals.theApp.dsHolzdaten.Field("LONGITUDE").strVal = Globals.theApp.dsPolterdaten.Load("LONGITUDE").strVal;

								// Neuer Polter
								Globals.theApp.dsPolterdaten.Read();
								Globals.theApp.dsPolterdaten.Field("GRUPPE").strVal = Globals.tcGRUPPE[0];
								Globals.theApp.dsPolterdaten.SaveDs();
							}

							if (woId > 0)
							{
								Globals.theApp.dsHolzdaten.Field("WO_ID").lVal = woId;
							}

							if (kalBis != "")
							{
								Globals.theApp.dsHolzdaten.Field("Kal").strVal = kalBis;
							}

							if (nutzBis != "")
							{
								Globals.theApp.dsHolzdaten.Field("Nutz").strVal = nutzBis;
							}

							if (frei1Bis != "")
							{
								Globals.theApp.dsHolzdaten.Field("Frei1").strVal = frei1Bis;
							}

							Globals.theApp.dsHolzdaten.SaveDs();

							iNr++;
						}
						Globals.theApp.dsHolzdaten.MoveNext();
					}
				}
			}

			// Mode 6 has no HNr or Polter criteria and never touches polter data. Otherwise it
			// uses the same match-and-write rules as mode 4.
			if (Hilf == 6)
			{
				long losVon = Globals.theApp.ConvertToLong(tbUmbuchLosVon.DbField.lVal);
				long losBis = Globals.theApp.ConvertToLong(tbUmbuchLosBis.DbField.lVal);

				long woId = Globals.theApp.ConvertToLong(fieldWoId.lVal);

				string kalVon	= tbUmbuchKalVon.DbField.GetNoSpacesValue();
				string kalBis	= tbUmbuchKalBis.DbField.GetNoSpacesValue();
				string nutzVon	= tbUmbuchNutzVon.DbField.GetNoSpacesValue();
				string nutzBis	= tbUmbuchNutzBis.DbField.GetNoSpacesValue();
				string frei1Von	= tbUmbuchFrei1Von.DbField.GetNoSpacesValue();
				string frei1Bis	= tbUmbuchFrei1Bis.DbField.GetNoSpacesValue();

				if (losBis > 0 || woId  > 0 || kalBis != "" || nutzBis != "" || frei1Bis != "")
				{
					Globals.theApp.dsHolzdaten.MoveFirst();
					while (!Globals.theApp.dsHolzdaten.Eof)
					{
						bool bTreffer = true;

						// Here losVon 12 with losBis 15 moves every record of lot 12 in the
						// current file and type to lot 15.
						if (losVon != 0)
						{
							if (losVon != Globals.theApp.dsHolzdaten.Load("LOS").lVal) bTreffer = false;
						}

						if (bTreffer && kalVon != "")
						{
							if (kalVon != Globals.theApp.dsHolzdaten.Load("Kal").GetNoSpacesValue()) bTreffer = false;
						}

						if (bTreffer && nutzVon != "")
						{
							if (nutzVon != Globals.theApp.dsHolzdaten.Load("Nutz").GetNoSpacesValue()) bTreffer = false;
						}

						if (bTreffer && frei1Von != "")
						{
							if (frei1Von != Globals.theApp.dsHolzdaten.Load("Frei1").GetNoSpacesValue()) bTreffer = false;
						}

						if (bTreffer)
						{
							// Alle Bedingungen stimmen
							// Datensatz lesen und ändern
							Globals.theApp.dsHolzdaten.Read();

							if (losBis > 0)
							{
								Globals.theApp.dsHolzdaten.Field("LOS").lVal = losBis;
							}

							if (woId > 0)
							{
								Globals.theApp.dsHolzdaten.Field("WO_ID").lVal = woId;
							}

							if (kalBis != "")
							{
								Globals.theApp.dsHolzdaten.Field("Kal").strVal = kalBis;
							}

							if (nutzBis != "")
							{
								Globals.theApp.dsHolzdaten.Field("Nutz").strVal = nutzBis;
							}

							if (frei1Bis != "")
							{
								Globals.theApp.dsHolzdaten.Field("Frei1").strVal = frei1Bis;
							}

							Globals.theApp.dsHolzdaten.SaveDs();
							iNr++;
						}
						Globals.theApp.dsHolzdaten.MoveNext();
					}
				}
			}

			// Meldung zum Ende der Umbuchung ausgeben
			if (iNr == 0)
			{
				// When nothing matched, focus goes back to the first filter field of the active
				// mode and the dialog keeps its input.
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Umbuchung", "Keine entsprechenden Holzdaten gefunden!"));
				if (Hilf == 4) tbUmbuchHnrVon.Focus();
				if (Hilf == 6 && tbUmbuchLosVon.Page != 32768u) tbUmbuchLosVon.Focus();
				return;
			}

			Globals.theApp.ShowMessageOk(iNr.ToString() + " " + Globals.theApp.GetKonfigString("Umbuchung", "Holzdaten umgebucht!"));
			// The dialog is only reinitialised after a successful rebooking.
			this.InitDialog(); 
		}

	}
}
