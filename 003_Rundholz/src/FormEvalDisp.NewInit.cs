/*
 * Rebuilds the evaluation preview by turning the filter fields of the settings form into SQL
 * condition strings, rebuilding the columns and headers of the four detail grids, and writing
 * per-section totals into the summary text box. NewInit first reads the filters from
 * formEinstellungen. It then configures the helper forms formHolz, formMantel and formHoeheBer so
 * their label texts can serve as grid headers. Next it runs one sum query per data set and writes
 * each section with a positive volume into gridGesamtsumme. The where strings and totals stay in
 * fields of the form, and ShowPage is called last so the current page is drawn from the new state.
 */
using System;
using System.Collections;  //for ArrayList
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using Sense;
using Resco.Controls.SmartGrid;
using Resco.Controls.CommonControls;
using Resco.Controls.OutlookControls;

namespace Rundholz
{
	/// <summary>
	/// Display controls.
	/// </summary>
	public partial class FormEvalDisp : FormKeyb
	{
		//----------------------------------------------------------------------------
		/// <summary>
		/// escape single quotes for use inside a SQL string literal
		/// </summary>
		private static string EscapeSqlText(string strValue)
		{
			return (strValue == null) ? null : strValue.Replace("'", "''");
		}

		//----------------------------------------------------------------------------
		/// <summary>
		/// re-init display
		/// </summary>
		public void NewInit()
		{      
			// x is the running left edge for the tab buttons, and d is the counter of the
			// column-building loops.
			int x,d;
			Resco.Controls.SmartGrid.Column c;

			// idTypetemp holds formHolz.idType while that form is switched to another wood type
			// for label setup.
			int idTypetemp;
			// strHeaderStyle, strCtrl and objList are passed by reference to every KonfigGrid call
			// below.
			String strHeaderStyle;
			String strCtrl;
			System.Xml.XmlNodeList objList;

			// Hilf and the LOS field are synchronised only when coming from the settings screen;
			// from other origins the filter fields are used as they stand.
			if(iOrigin == (int)Origin.Einstellungen)
			{
				if(Globals.theApp.oldForm == Globals.theApp.formEinstellungen)
				{
					// When the previous form was the settings form and its Hilf is 99, the method
					// ends at once, leaving grids, totals and where strings as they were.
					if(Globals.theApp.formEinstellungen.Hilf == 99)
					{
						return;
					}
				}
				// Hilf is copied from the settings form unless the previous form was formPreise or
				// formAusdrMenu, so returning from those keeps the current value.
				if((Globals.theApp.oldForm != Globals.theApp.formPreise)  && 
					(Globals.theApp.oldForm != Globals.theApp.formAusdrMenu))
				{
					Hilf = Globals.theApp.formEinstellungen.Hilf;
				}

				//services to call from vorschau
				if(btPrev.Visible == true)
				{
					// With the preview button shown, lLos drives the LOS filter. A value of 0
					// shows Los=alle and sets the settings field to null, while any other value,
					// e.g. 12, shows Los=12 and is written into the field. The LOS condition below
					// is built from this same field.
					if(lLos == 0)
					{
						lbLos.Text = Globals.theApp.GetKonfigString("Vorschau","Los") + "=" + Globals.theApp.GetKonfigString("Vorschau","alle");
						Globals.theApp.formEinstellungen.tbLOS.DbField.lVal = null;
					}
					else
					{
						lbLos.Text = Globals.theApp.GetKonfigString("Vorschau","Los") + "=" + lLos;
						Globals.theApp.formEinstellungen.tbLOS.DbField.lVal = lLos;
					}
				}
			}

			//Eingegebene Kriterien in die Controls laden
			strWhereRund = "";
			//Los
			if(!Globals.theApp.formEinstellungen.tbLOS.DbField.IsEmpty)
			{
				// Each condition starts with " AND " so the whole string can be appended after the
				// fixed ID_FILE and ID_TYPE tests of the sum queries; an empty string means no
				// extra filter. Numeric values are appended as lVal produces them.
				strWhereRund += " AND LOS = " + Globals.theApp.formEinstellungen.tbLOS.DbField.lVal;
			}
			//POLTER_VON
			if(!Globals.theApp.formEinstellungen.tbPOLTER_VON.DbField.IsEmpty)
			{
				// POLTER and LANG bounds are inclusive, and filling only the lower or only the
				// upper field gives an open-ended range.
				strWhereRund += " AND POLTER >= " + Globals.theApp.formEinstellungen.tbPOLTER_VON.DbField.lVal;
			}
			//POLTER_BIS
			if(!Globals.theApp.formEinstellungen.tbPOLTER_BIS.DbField.IsEmpty)
			{
				strWhereRund += " AND POLTER <= " + Globals.theApp.formEinstellungen.tbPOLTER_BIS.DbField.lVal;
			}
			//LAENGE_VON
			if(!Globals.theApp.formEinstellungen.tbLAENGE_VON.DbField.IsEmpty)
			{
				strWhereRund += " AND LANG >= " + Globals.theApp.formEinstellungen.tbLAENGE_VON.DbField.lVal;
			}
			//LAENGE_BIS
			if(!Globals.theApp.formEinstellungen.tbLAENGE_BIS.DbField.IsEmpty)
			{
				strWhereRund += " AND LANG <= " + Globals.theApp.formEinstellungen.tbLAENGE_BIS.DbField.lVal;
			}
			//HA
			if(!Globals.theApp.formEinstellungen.tbHA.DbField.IsEmpty)
			{
				// Text filters compare with spaces removed from the stored column by SQL replace.
				// The input is taken from GetNoSpacesValue and quote-escaped before being enclosed
				// in quotes.
				strWhereRund += " AND replace(HA, ' ', '') = '" + EscapeSqlText(Globals.theApp.formEinstellungen.tbHA.DbField.GetNoSpacesValue()) + "'";
			}
			//HS
			if(!Globals.theApp.formEinstellungen.tbHS.DbField.IsEmpty)
			{
				strWhereRund += " AND replace(HS, ' ', '') = '" + EscapeSqlText(Globals.theApp.formEinstellungen.tbHS.DbField.GetNoSpacesValue()) + "'";
			}
			//GKL
			if(!Globals.theApp.formEinstellungen.tbGKL.DbField.IsEmpty)
			{
				strWhereRund += " AND replace(GKL, ' ', '') = '" + EscapeSqlText(Globals.theApp.formEinstellungen.tbGKL.DbField.GetNoSpacesValue()) + "'";
			}
			//STKL
			if(!Globals.theApp.formEinstellungen.tbSTKL.DbField.IsEmpty)
			{
				strWhereRund += " AND replace(STKL, ' ', '') = '" + EscapeSqlText(Globals.theApp.formEinstellungen.tbSTKL.DbField.GetNoSpacesValue()) + "'";
			}
			// Waldort-ID
			if(Globals.theApp.formEinstellungen.fieldWoId.lVal != -1
				|| Globals.theApp.formEinstellungen.fieldWoId.lVal == null)
			{	// Waldort-ID (-1 = kein Filter)
				// Checked case by case, WO_ID is added only when lVal is neither null nor -1: -1
				// fails the outer test and null fails the inner one.
				if(Globals.theApp.formEinstellungen.fieldWoId.lVal != null)
				{
					strWhereRund += " AND WO_ID = " + Globals.theApp.formEinstellungen.fieldWoId.lVal;
				}
			}


			//where-String je Tabelle
			strWhereSchicht = strWhereRund.Replace("LANG", "AHL");
			strWhereMantel = strWhereRund;
			strWhereHoehe = strWhereRund.Replace("LANG", "AHL");

			//HNR_VON
			if(!Globals.theApp.formEinstellungen.tbHNR_VON.DbField.IsEmpty)
			{
				// HNr bounds are inclusive and end up only in strWhereRund.
				strWhereRund += " AND HNr >= " + Globals.theApp.formEinstellungen.tbHNR_VON.DbField.lVal;
			}
			//HNR_BIS
			if(!Globals.theApp.formEinstellungen.tbHNR_BIS.DbField.IsEmpty)
			{
				strWhereRund += " AND HNr <= " + Globals.theApp.formEinstellungen.tbHNR_BIS.DbField.lVal;
			}

			//Preisliste sicherstellen
			if(Globals.theApp.formPreise == null)
			{
				// formPreise is created on first use, and Preisliste is called on every NewInit
				// before any grid or sum work.
				Globals.theApp.formPreise = new FormPreise(Globals.theApp,0);
			}
			Globals.theApp.formPreise.Preisliste();




			// All tab buttons are hidden here and shown again below only for sections with a
			// positive FM total. x starts 5 scaled pixels right of btTabGesamtsumme and moves past
			// each shown button, so visible tabs sit side by side with no gap for hidden ones.
			x = btTabGesamtsumme.Right + (int)(5 * Globals.theApp.fFactorX);
			btTabRundholz.Visible = false;
			btTabSchichtholz.Visible = false;
			btTabMantelvermessung.Visible = false;
			btTabHoehenvermessung.Visible = false;
			// The three data sets are reset with the same ID_FILE condition that the sum queries
			// use further down.
			Globals.theApp.dsHolzdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
			Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File);
			Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File);


			//Spaltenzahl fuer Rundholz einstellen
			gridRundholz.Columns.Clear();
			gridSchichtholz.Columns.Clear();
			gridMantelvermessung.Columns.Clear();
			gridHoehenvermessung.Columns.Clear();
			// The column counts fixed here are what the header and width code below indexes: seven
			// columns for Rundholz, Schichtholz and Hoehenvermessung, and six for
			// Mantelvermessung. Changing a count means changing every Columns[n] access for that
			// grid.
			for(d = 0; d < 7; d++)
			{
				c = new Column();
				c.HeaderStyle = "HeaderStyle";
				c.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
				c.GridLine = false;
				c.CustomizeCells = true;
				gridRundholz.Columns.Add(c);
			}

			for(d = 0; d < 7; d++)
			{
				c = new Column();
				c.HeaderStyle = "HeaderStyle";
				c.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
				c.GridLine = false;
				c.CustomizeCells = true;
				gridSchichtholz.Columns.Add(c);
			}

			// Mantelvermessung gets one column fewer, so its last column, the percent or price
			// column, is index 5.
			for(d = 0; d < 6; d++)
			{
				c = new Column();
				c.HeaderStyle = "HeaderStyle";
				c.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
				c.GridLine = false;
				c.CustomizeCells = true;
				gridMantelvermessung.Columns.Add(c);
			}

			for(d = 0; d < 7; d++)
			{
				c = new Column();
				c.HeaderStyle = "HeaderStyle";
				c.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
				c.GridLine = false;
				c.CustomizeCells = true;
				gridHoehenvermessung.Columns.Add(c);
			}


			// The three ref values start null once and are then shared by all four KonfigGrid
			// calls, each call seeing what the previous one left in them. Every call passes
			// DetailForm.Rundholz, also for the other three grids.
			strHeaderStyle = null;
			strCtrl = null;
			objList = null;
			Globals.theApp.KonfigGrid((int)Sense.SenseApp.DetailForm.Rundholz,gridRundholz, ref objList, ref strHeaderStyle, ref strCtrl);
			// formHolz.idType is switched to Rundholz only for the Konfig call and restored right
			// after, so the form keeps its own type. The headers are then taken from the label
			// texts that Konfig left behind.
			idTypetemp = Globals.theApp.formHolz.idType;
			Globals.theApp.formHolz.idType = (int)HolzForm.Type.Rundholz;
			Globals.theApp.formHolz.Konfig();
			Globals.theApp.formHolz.idType = idTypetemp;
			
			// Headers are the entry form's label texts with colons stripped, e.g. a label "HA:"
			// becomes "HA". Column 6 gets "%" here and is overwritten below according to
			// ANSICHT_VORSCHAU.
			gridRundholz.Columns[0].HeaderText = Globals.theApp.formHolz.lbSTUECK.Text.Replace(":","");
			gridRundholz.Columns[1].HeaderText = Globals.theApp.formHolz.lbHA.Text.Replace(":","");
			gridRundholz.Columns[2].HeaderText = Globals.theApp.formHolz.lbHS.Text.Replace(":","");
			gridRundholz.Columns[3].HeaderText = Globals.theApp.formHolz.lbGKL.Text.Replace(":","");
			gridRundholz.Columns[4].HeaderText = Globals.theApp.formHolz.lbSTKL.Text.Replace(":","");
			gridRundholz.Columns[5].HeaderText = Globals.theApp.formHolz.lbFM.Text.Replace(":","");
			gridRundholz.Columns[6].HeaderText = "%";

			// Same swap for Schichtholz; the labels it sets fill the Schichtholz headers, with
			// lbRM in column 4 instead of lbSTKL.
			idTypetemp = Globals.theApp.formHolz.idType;
			Globals.theApp.formHolz.idType = (int)HolzForm.Type.Schichtholz;
			Globals.theApp.formHolz.Konfig();
			Globals.theApp.formHolz.idType = idTypetemp;
			
			Globals.theApp.KonfigGrid((int)Sense.SenseApp.DetailForm.Rundholz,gridSchichtholz, ref objList, ref strHeaderStyle, ref strCtrl);
			gridSchichtholz.Columns[0].HeaderText = Globals.theApp.formHolz.lbSTUECK.Text.Replace(":","");
			// Column 0 of the Hoehenvermessung grid takes its header from formHolz in its
			// Schichtholz configuration, since the formHoeheBer labels below fill only columns 1
			// to 6.
			gridHoehenvermessung.Columns[0].HeaderText = Globals.theApp.formHolz.lbSTUECK.Text.Replace(":","");
			gridSchichtholz.Columns[1].HeaderText = Globals.theApp.formHolz.lbHA.Text.Replace(":","");
			gridSchichtholz.Columns[2].HeaderText = Globals.theApp.formHolz.lbHS.Text.Replace(":","");
			gridSchichtholz.Columns[3].HeaderText = Globals.theApp.formHolz.lbGKL.Text.Replace(":","");
			gridSchichtholz.Columns[4].HeaderText = Globals.theApp.formHolz.lbRM.Text.Replace(":","");
			gridSchichtholz.Columns[5].HeaderText = Globals.theApp.formHolz.lbFM.Text.Replace(":","");
			gridSchichtholz.Columns[6].HeaderText = "%";

			Globals.theApp.KonfigGrid((int)Sense.SenseApp.DetailForm.Rundholz,gridMantelvermessung, ref objList, ref strHeaderStyle, ref strCtrl);
			// formMantel and formHoeheBer are created on first use and configured every time, so
			// their labels are current before being read as headers.
			if(Globals.theApp.formMantel == null)
			{
				Globals.theApp.formMantel = new FormMantel(Globals.theApp,0);
			}
			Globals.theApp.formMantel.Konfig();
			gridMantelvermessung.Columns[0].HeaderText = Globals.theApp.formMantel.lbHA.Text.Replace(":","");
			gridMantelvermessung.Columns[1].HeaderText = Globals.theApp.formMantel.lbHS.Text.Replace(":","");
			gridMantelvermessung.Columns[2].HeaderText = Globals.theApp.formMantel.lbGKL.Text.Replace(":","");
			gridMantelvermessung.Columns[3].HeaderText = Globals.theApp.formMantel.lbSTKL.Text.Replace(":","");
			gridMantelvermessung.Columns[4].HeaderText = Globals.theApp.formMantel.lbFM.Text.Replace(":","");
			gridMantelvermessung.Columns[5].HeaderText = "%";

			Globals.theApp.KonfigGrid((int)Sense.SenseApp.DetailForm.Rundholz,gridHoehenvermessung, ref objList, ref strHeaderStyle, ref strCtrl);
			if(Globals.theApp.formHoeheBer == null)
			{
				Globals.theApp.formHoeheBer = new FormHoeheBer(Globals.theApp,0);
			}
			Globals.theApp.formHoeheBer.Konfig();
			gridHoehenvermessung.Columns[1].HeaderText = Globals.theApp.formHoeheBer.lbHA.Text.Replace(":","");
			gridHoehenvermessung.Columns[2].HeaderText = Globals.theApp.formHoeheBer.lbHS.Text.Replace(":","");
			gridHoehenvermessung.Columns[3].HeaderText = Globals.theApp.formHoeheBer.lbGKL.Text.Replace(":","");
			gridHoehenvermessung.Columns[4].HeaderText = Globals.theApp.formHoeheBer.lbRM.Text.Replace(":","");
			gridHoehenvermessung.Columns[5].HeaderText = Globals.theApp.formHoeheBer.lbFM.Text.Replace(":","");
			gridHoehenvermessung.Columns[6].HeaderText = "%";


			// Vorschau
			gridRundholz.GridLines = true;
			gridSchichtholz.GridLines = true;
			gridMantelvermessung.GridLines = true;
			gridHoehenvermessung.GridLines = true;


            // Selection colours are set equal to the normal colours, so a selected cell looks the
            // same as any other.
            gridRundholz.SelectionBackColor = gridRundholz.BackColor;
            gridRundholz.SelectionForeColor = gridRundholz.ForeColor;
            gridSchichtholz.SelectionBackColor = gridSchichtholz.BackColor;
            gridSchichtholz.SelectionForeColor = gridSchichtholz.ForeColor;
            gridMantelvermessung.SelectionBackColor = gridMantelvermessung.BackColor;
            gridMantelvermessung.SelectionForeColor = gridMantelvermessung.ForeColor;
            gridHoehenvermessung.SelectionBackColor = gridHoehenvermessung.BackColor;
            gridHoehenvermessung.SelectionForeColor = gridHoehenvermessung.ForeColor;
            gridRundholz.SelectionVistaStyle = false;
            gridSchichtholz.SelectionVistaStyle = false;
            gridMantelvermessung.SelectionVistaStyle = false;
            gridHoehenvermessung.SelectionVistaStyle = false;


            // ANSICHT_VORSCHAU picks the header of the last column: 1 for percent, 2 for price, 3
            // for average price, and any other value for an empty header. The setting is read and
            // converted again for each test.
            if (Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("ANSICHT_VORSCHAU")) == 1)
			{
				gridRundholz.Columns[6].HeaderText = Globals.theApp.GetKonfigString("Vorschau","%");
				gridSchichtholz.Columns[6].HeaderText = Globals.theApp.GetKonfigString("Vorschau","%");
				gridMantelvermessung.Columns[5].HeaderText = Globals.theApp.GetKonfigString("Vorschau","%");
				gridHoehenvermessung.Columns[6].HeaderText = Globals.theApp.GetKonfigString("Vorschau","%");
			}
			else if (Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("ANSICHT_VORSCHAU")) == 2)
			{
				gridRundholz.Columns[6].HeaderText = Globals.theApp.GetKonfigString("Vorschau","Preis");
				gridSchichtholz.Columns[6].HeaderText = Globals.theApp.GetKonfigString("Vorschau","Preis");
				gridMantelvermessung.Columns[5].HeaderText = Globals.theApp.GetKonfigString("Vorschau","Preis");
				gridHoehenvermessung.Columns[6].HeaderText = Globals.theApp.GetKonfigString("Vorschau","Preis");
			}
			else if (Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("ANSICHT_VORSCHAU")) == 3)
			{
				gridRundholz.Columns[6].HeaderText = Globals.theApp.GetKonfigString("Vorschau","ø-Preis");
				gridSchichtholz.Columns[6].HeaderText = Globals.theApp.GetKonfigString("Vorschau","ø-Preis");
				gridMantelvermessung.Columns[5].HeaderText = Globals.theApp.GetKonfigString("Vorschau","ø-Preis");
				gridHoehenvermessung.Columns[6].HeaderText = Globals.theApp.GetKonfigString("Vorschau","ø-Preis");
			}
			else
			{
				gridRundholz.Columns[6].HeaderText = "";
				gridSchichtholz.Columns[6].HeaderText = "";
				gridMantelvermessung.Columns[5].HeaderText = "";
				gridHoehenvermessung.Columns[6].HeaderText = "";
			}

			// Widths follow the same setting. With 0, the last column shrinks to 1 pixel and the
			// column before it fills the rest. For a 280 pixel Rundholz grid, columns 0 to 4 get
			// 280/7 = 40, column 5 fills the remainder and column 6 is 1 wide. Width and
			// MinimumWidth are set together by chained assignment.
			if (Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("ANSICHT_VORSCHAU")) == 0)
			{

				gridRundholz.Columns[0].Width =  gridRundholz.Columns[0].MinimumWidth = gridRundholz.Width / 7;
				gridRundholz.Columns[1].Width =  gridRundholz.Columns[1].MinimumWidth = gridRundholz.Width / 7;
				gridRundholz.Columns[2].Width =  gridRundholz.Columns[2].MinimumWidth = gridRundholz.Width / 7;
				gridRundholz.Columns[3].Width =  gridRundholz.Columns[3].MinimumWidth = gridRundholz.Width / 7;
				gridRundholz.Columns[4].Width =  gridRundholz.Columns[4].MinimumWidth = gridRundholz.Width / 7;
				gridRundholz.Columns[5].AutoSizeColumnMode = AutoSizeColumnMode.Fill;
				gridRundholz.Columns[6].Width =  gridRundholz.Columns[6].MinimumWidth = 1;
				gridRundholz.Columns[6].AutoSizeColumnMode = AutoSizeColumnMode.None;

				
				gridSchichtholz.Columns[0].Width =  gridSchichtholz.Columns[0].MinimumWidth = gridSchichtholz.Width / 7;
				gridSchichtholz.Columns[1].Width =  gridSchichtholz.Columns[1].MinimumWidth = gridSchichtholz.Width / 7;
				gridSchichtholz.Columns[2].Width =  gridSchichtholz.Columns[2].MinimumWidth = gridSchichtholz.Width / 7;
				gridSchichtholz.Columns[3].Width =  gridSchichtholz.Columns[3].MinimumWidth = gridSchichtholz.Width / 7;
				gridSchichtholz.Columns[4].Width =  gridSchichtholz.Columns[4].MinimumWidth = gridSchichtholz.Width / 6;
				gridSchichtholz.Columns[5].AutoSizeColumnMode = AutoSizeColumnMode.Fill;
				gridSchichtholz.Columns[6].Width =  gridSchichtholz.Columns[6].MinimumWidth = 1;
				gridSchichtholz.Columns[6].AutoSizeColumnMode = AutoSizeColumnMode.None;

				gridHoehenvermessung.Columns[0].Width =  gridHoehenvermessung.Columns[0].MinimumWidth = gridHoehenvermessung.Width / 7;
				gridHoehenvermessung.Columns[1].Width =  gridHoehenvermessung.Columns[1].MinimumWidth = gridHoehenvermessung.Width / 7;
				gridHoehenvermessung.Columns[2].Width =  gridHoehenvermessung.Columns[2].MinimumWidth = gridHoehenvermessung.Width / 7;
				gridHoehenvermessung.Columns[3].Width =  gridHoehenvermessung.Columns[3].MinimumWidth = gridHoehenvermessung.Width / 7;
				gridHoehenvermessung.Columns[4].Width =  gridHoehenvermessung.Columns[4].MinimumWidth = gridHoehenvermessung.Width / 6;
				gridHoehenvermessung.Columns[5].AutoSizeColumnMode = AutoSizeColumnMode.Fill;
				gridHoehenvermessung.Columns[6].Width =  gridHoehenvermessung.Columns[6].MinimumWidth = 1;
				gridHoehenvermessung.Columns[6].AutoSizeColumnMode = AutoSizeColumnMode.None;

				// Mantelvermessung has one column fewer, so its shares are sixths and column 4 is
				// the fill column.
				gridMantelvermessung.Columns[0].Width =  gridMantelvermessung.Columns[0].MinimumWidth = gridMantelvermessung.Width / 6;
				gridMantelvermessung.Columns[1].Width =  gridMantelvermessung.Columns[1].MinimumWidth = gridMantelvermessung.Width / 6;
				gridMantelvermessung.Columns[2].Width =  gridMantelvermessung.Columns[2].MinimumWidth = gridMantelvermessung.Width / 6;
				gridMantelvermessung.Columns[3].Width =  gridMantelvermessung.Columns[3].MinimumWidth = gridMantelvermessung.Width / 6;
				gridMantelvermessung.Columns[4].AutoSizeColumnMode = AutoSizeColumnMode.Fill;
				gridMantelvermessung.Columns[5].Width =  gridMantelvermessung.Columns[5].MinimumWidth = 1;
				gridMantelvermessung.Columns[5].AutoSizeColumnMode = AutoSizeColumnMode.None;

	
			}
			else
			{
				// For any nonzero setting the last column fills instead. For a 280 pixel Rundholz
				// grid, column 0 is 40, columns 1 to 3 are 28, column 4 is 31 and column 5 is 46,
				// leaving the rest for column 6.
				gridRundholz.Columns[0].Width =  gridRundholz.Columns[0].MinimumWidth = gridRundholz.Width / 7;
				gridRundholz.Columns[1].Width =  gridRundholz.Columns[1].MinimumWidth = gridRundholz.Width / 10;
				gridRundholz.Columns[2].Width =  gridRundholz.Columns[2].MinimumWidth = gridRundholz.Width / 10;
				gridRundholz.Columns[3].Width =  gridRundholz.Columns[3].MinimumWidth = gridRundholz.Width / 10;
				gridRundholz.Columns[4].Width =  gridRundholz.Columns[4].MinimumWidth = gridRundholz.Width / 9;
				gridRundholz.Columns[5].Width =  gridRundholz.Columns[5].MinimumWidth = gridRundholz.Width / 6;
				gridRundholz.Columns[5].AutoSizeColumnMode = AutoSizeColumnMode.None;
				gridRundholz.Columns[6].AutoSizeColumnMode = AutoSizeColumnMode.Fill;

				
				gridSchichtholz.Columns[0].Width =  gridSchichtholz.Columns[0].MinimumWidth = gridSchichtholz.Width / 7;
				gridSchichtholz.Columns[1].Width =  gridSchichtholz.Columns[1].MinimumWidth = gridSchichtholz.Width / 10;
				gridSchichtholz.Columns[2].Width =  gridSchichtholz.Columns[2].MinimumWidth = gridSchichtholz.Width / 10;
				gridSchichtholz.Columns[3].Width =  gridSchichtholz.Columns[3].MinimumWidth = gridSchichtholz.Width / 10;
				gridSchichtholz.Columns[4].Width =  gridSchichtholz.Columns[4].MinimumWidth = gridSchichtholz.Width / 6;
				gridSchichtholz.Columns[5].Width =  gridSchichtholz.Columns[5].MinimumWidth = gridSchichtholz.Width / 6;
				gridSchichtholz.Columns[5].AutoSizeColumnMode = AutoSizeColumnMode.None;
				gridSchichtholz.Columns[6].AutoSizeColumnMode = AutoSizeColumnMode.Fill;

				gridHoehenvermessung.Columns[0].Width =  gridHoehenvermessung.Columns[0].MinimumWidth = gridHoehenvermessung.Width / 7;
				gridHoehenvermessung.Columns[1].Width =  gridHoehenvermessung.Columns[1].MinimumWidth = gridHoehenvermessung.Width / 10;
				gridHoehenvermessung.Columns[2].Width =  gridHoehenvermessung.Columns[2].MinimumWidth = gridHoehenvermessung.Width / 10;
				gridHoehenvermessung.Columns[3].Width =  gridHoehenvermessung.Columns[3].MinimumWidth = gridHoehenvermessung.Width / 10;
				gridHoehenvermessung.Columns[4].Width =  gridHoehenvermessung.Columns[4].MinimumWidth = gridHoehenvermessung.Width / 6;
				gridHoehenvermessung.Columns[5].Width =  gridHoehenvermessung.Columns[5].MinimumWidth = gridHoehenvermessung.Width / 6;
				gridHoehenvermessung.Columns[5].AutoSizeColumnMode = AutoSizeColumnMode.None;
				gridHoehenvermessung.Columns[6].AutoSizeColumnMode = AutoSizeColumnMode.Fill;
			
				// Here Mantelvermessung uses sevenths for columns 0 to 3 and a sixth for column 4,
				// with column 5 filling.
				gridMantelvermessung.Columns[0].Width =  gridMantelvermessung.Columns[0].MinimumWidth = gridMantelvermessung.Width / 7;
				gridMantelvermessung.Columns[1].Width =  gridMantelvermessung.Columns[1].MinimumWidth = gridMantelvermessung.Width / 7;
				gridMantelvermessung.Columns[2].Width =  gridMantelvermessung.Columns[2].MinimumWidth = gridMantelvermessung.Width / 7;
				gridMantelvermessung.Columns[3].Width =  gridMantelvermessung.Columns[3].MinimumWidth = gridMantelvermessung.Width / 7;
				gridMantelvermessung.Columns[4].Width =  gridMantelvermessung.Columns[4].MinimumWidth = gridMantelvermessung.Width / 6;
				gridMantelvermessung.Columns[4].AutoSizeColumnMode = AutoSizeColumnMode.None;
				gridMantelvermessung.Columns[5].AutoSizeColumnMode = AutoSizeColumnMode.Fill;
			}





			// gridGesamtsumme is rebuilt from scratch as text. Each piece is appended by assigning
			// SelectedText after setting SelectionFont, so the font chosen just before an insert
			// applies to that piece. The fixed-pitch font keeps the padded format fields lined up
			// in columns.
			gridGesamtsumme.Clear();
			float fSize = 8f;
			gridGesamtsumme.WordWrap = false;
			gridGesamtsumme.Font = new Font(Globals.theApp.FontFixed,(fSize * Globals.theApp.fFactorFont),Globals.theApp.GetFontStyle("Regular"));

			// LAE sums LANG times STUECK for rows whose KLST_N is below 2 or null, and plain LANG
			// for the rest, while STK counts STUECK only for the former. For example, a row with
			// KLST_N 1, STUECK 3 and LANG 40 adds 120 to LAE and 3 to STK, while a row with KLST_N
			// 2, STUECK 5 and LANG 40 adds 40 and 0.
			Globals.theApp.dsHolzdaten.ExecSql("select sum(FM) as FM, sum(case when (KLST_N < 2) or (KLST_N is NULL) then (LANG * STUECK) else LANG end) as LAE, sum(case when (KLST_N < 2) or (KLST_N is NULL) then 1 else 0 end * STUECK) as STK from " + Globals.theApp.dsHolzdaten.TableName + " where ID_FILE = " + Globals.theApp.id_File + " and ID_TYPE = " + (int)HolzForm.Type.Rundholz + strWhereRund);
			// The result is read from row 0 of the table named after the data set in
			// GlobalsDb.mydataset. FM is divided by 100 and LAE by 10, so sums of 1234 become
			// 12.34 and 123.4.
			dFmRund = Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[0]["FM"]) / 100d;
			dLaeRund = Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[0]["LAE"]) / 10d;
			lStkRund = Globals.theApp.ConvertToInt(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[0]["STK"]);
			// A section and its tab button appear only when the section's FM total is above zero.
			if(dFmRund > 0)
			{
				gridGesamtsumme.SelectionFont = new Font(Globals.theApp.FontFixed,(fSize * Globals.theApp.fFactorFont),Globals.theApp.GetFontStyle("Bold"));
				// {0,-22} left-aligns the heading in 22 characters. In portrait a line break
				// follows, so the numbers start on their own line. In landscape they stay on the
				// heading line, with extra four-space gaps.
				gridGesamtsumme.SelectedText = string.Format("{0,-22}",Globals.theApp.GetKonfigString("Vorschau","Rundholz"));
				if(Globals.theApp.orientation == SenseApp.Orientation.Portrait)
				{
					gridGesamtsumme.SelectedText = "\r\n";
				}
				gridGesamtsumme.SelectionFont = new Font(Globals.theApp.FontFixed,(fSize * Globals.theApp.fFactorFont),Globals.theApp.GetFontStyle("Regular"));
				// {0,8:0.00} right-aligns with two decimals in 8 characters; for example, 12.5
				// prints as "   12.50".
				gridGesamtsumme.SelectedText = string.Format("{0,8:0.00} " + Globals.theApp.GetKonfigString("Vorschau","FM"),dFmRund);
				if(Globals.theApp.orientation == SenseApp.Orientation.Landscape)
				{
					gridGesamtsumme.SelectedText = "    ";
				}
				gridGesamtsumme.SelectedText = "             ";
				if(Globals.theApp.orientation == SenseApp.Orientation.Landscape)
				{
					gridGesamtsumme.SelectedText = "    ";
				}
				gridGesamtsumme.SelectedText = " " + string.Format("{0,7:0} " + Globals.theApp.GetKonfigString("Vorschau","Stk"),lStkRund) + "\r\n";
				if(Globals.theApp.orientation == SenseApp.Orientation.Landscape)
				{
					gridGesamtsumme.SelectionFont = new Font(Globals.theApp.FontFixed,(fSize * Globals.theApp.fFactorFont),Globals.theApp.GetFontStyle("Bold"));
					// In landscape, an empty bold 22-character field indents the second line so it
					// sits under the first line's numbers.
					gridGesamtsumme.SelectedText = string.Format("{0,-22}","");
					gridGesamtsumme.SelectionFont = new Font(Globals.theApp.FontFixed,(fSize * Globals.theApp.fFactorFont),Globals.theApp.GetFontStyle("Regular"));
				}
				// The average volume per piece is the FM total divided by the STK count from the
				// same query.
				gridGesamtsumme.SelectedText = string.Format("{0,8:0.00} ø" + Globals.theApp.GetKonfigString("Vorschau","FM"),dFmRund / lStkRund);
				if(Globals.theApp.orientation == SenseApp.Orientation.Landscape)
				{
					gridGesamtsumme.SelectedText = "    ";
				}
				// The mean diameter inverts the circle-area formula: the cross-section FM/LAE is
				// multiplied by 4 and divided by 3.1416, then square-rooted, with the factor 10000
				// scaling the result by 100. Example: FM 1.0 and LAE 10 give
				// sqrt(4*1*10000/10/3.1416) ≈ 35.68. When LAE is 0, it prints 0.
				gridGesamtsumme.SelectedText = " " + string.Format("{0,8:0.00} ø" + Globals.theApp.GetKonfigString("Vorschau","DM"),(dLaeRund > 0) ? Math.Sqrt((4 * dFmRund * 10000 / dLaeRund / 3.1416)) : 0);
				if(Globals.theApp.orientation == SenseApp.Orientation.Landscape)
				{
					gridGesamtsumme.SelectedText = "    ";
				}
				// The mean length is LAE over STK, e.g. 123.4 over 10 pieces gives 12.3 in the
				// {0,5:0.0} field. The two line breaks leave a blank line before the next section.
				gridGesamtsumme.SelectedText = "  " + string.Format("{0,5:0.0} ø" + Globals.theApp.GetKonfigString("Vorschau","Lä"),dLaeRund / lStkRund) + "\r\n\r\n";

				btTabRundholz.Visible = true;
				btTabRundholz.Left = x;
				x = btTabRundholz.Right + (int)(5 * Globals.theApp.fFactorX);
			}
			
			// Schichtholz totals come from the same data set, filtered by its own ID_TYPE and
			// strWhereSchicht, and both RM and FM are divided by 100.
			Globals.theApp.dsHolzdaten.ExecSql("select sum(FM) as FM, sum(RM) as RM, sum(STUECK) as STK from " + Globals.theApp.dsHolzdaten.TableName + " where ID_FILE = " + Globals.theApp.id_File + " and ID_TYPE = " + (int)HolzForm.Type.Schichtholz + strWhereSchicht);
			dRmSchicht = Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[0]["RM"]) / 100d;
			dFmSchicht = Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[0]["FM"]) / 100d;
			lStkSchicht = Globals.theApp.ConvertToInt(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[0]["STK"]);
			if(dFmSchicht > 0)
			{
				gridGesamtsumme.SelectionFont = new Font(Globals.theApp.FontFixed,(fSize * Globals.theApp.fFactorFont),Globals.theApp.GetFontStyle("Bold"));
				gridGesamtsumme.SelectedText = string.Format("{0,-22}",Globals.theApp.GetKonfigString("Vorschau","Schichtholz"));
				if(Globals.theApp.orientation == SenseApp.Orientation.Portrait)
				{
					gridGesamtsumme.SelectedText = "\r\n";
				}
				gridGesamtsumme.SelectionFont = new Font(Globals.theApp.FontFixed,(fSize * Globals.theApp.fFactorFont),Globals.theApp.GetFontStyle("Regular"));
				gridGesamtsumme.SelectedText = string.Format("{0,8:0.00} " + Globals.theApp.GetKonfigString("Vorschau","FM"),dFmSchicht);
				if(Globals.theApp.orientation == SenseApp.Orientation.Landscape)
				{
					gridGesamtsumme.SelectedText = "    ";
				}
				// The RM unit text comes from the formHolz label as set by the Schichtholz Konfig
				// call above.
				gridGesamtsumme.SelectedText = "  " + string.Format("{0,8:0.00} " + Globals.theApp.formHolz.lbRM.Text.Replace(":",""),dRmSchicht);
				if(Globals.theApp.orientation == SenseApp.Orientation.Landscape)
				{
					gridGesamtsumme.SelectedText = "    ";
				}
				gridGesamtsumme.SelectedText = " " + string.Format("{0,7:0} " + Globals.theApp.GetKonfigString("Vorschau","Stk"),lStkSchicht) + "\r\n\r\n";

				btTabSchichtholz.Visible = true;
				btTabSchichtholz.Left = x;
				x = btTabSchichtholz.Right + (int)(5 * Globals.theApp.fFactorX);
			}
			
			// Mantel totals use FM_GES and STUECK_GES from the Mantel data set with
			// strWhereMantel, which still tests LANG, and filter by the Schichtholz ID_TYPE.
			Globals.theApp.dsManteldaten.ExecSql("select sum(FM_GES) as FM, sum(STUECK_GES) as STK from " + Globals.theApp.dsManteldaten.TableName + " where ID_FILE = " + Globals.theApp.id_File + " and ID_TYPE = " + (int)HolzForm.Type.Schichtholz + strWhereMantel);
			dFmMantel = Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[0]["FM"]) / 100d;
			lStkMantel = Globals.theApp.ConvertToInt(GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[0]["STK"]);
			if(dFmMantel > 0)
			{
				gridGesamtsumme.SelectionFont = new Font(Globals.theApp.FontFixed,(fSize * Globals.theApp.fFactorFont),Globals.theApp.GetFontStyle("Bold"));
				gridGesamtsumme.SelectedText = string.Format("{0,-22}",Globals.theApp.GetKonfigString("Vorschau","Mantelvermessung"));
				if(Globals.theApp.orientation == SenseApp.Orientation.Portrait)
				{
					gridGesamtsumme.SelectedText = "\r\n";
				}
				gridGesamtsumme.SelectionFont = new Font(Globals.theApp.FontFixed,(fSize * Globals.theApp.fFactorFont),Globals.theApp.GetFontStyle("Regular"));
				gridGesamtsumme.SelectedText = string.Format("{0,8:0.00} " + Globals.theApp.GetKonfigString("Vorschau","FM"),dFmMantel);
				if(Globals.theApp.orientation == SenseApp.Orientation.Landscape)
				{
					gridGesamtsumme.SelectedText = "    ";
				}
				if(Globals.theApp.orientation == SenseApp.Orientation.Landscape)
				{
					gridGesamtsumme.SelectedText = "    ";
				}
				// As in the first Rundholz line, thirteen spaces fill the place of a second value
				// before the piece count.
				gridGesamtsumme.SelectedText = "             ";
				gridGesamtsumme.SelectedText = " " + string.Format("{0,7:0} " + Globals.theApp.GetKonfigString("Vorschau","Stk"),lStkMantel) + "\r\n\r\n";

				btTabMantelvermessung.Visible = true;
				btTabMantelvermessung.Left = x;
				x = btTabMantelvermessung.Right + (int)(5 * Globals.theApp.fFactorX);
			}

			// Sektion totals come from dsSektionsdaten with strWhereHoehe, in which LANG was
			// renamed to AHL, and the Schichtholz ID_TYPE.
			Globals.theApp.dsSektionsdaten.ExecSql("select sum(FM) as FM, sum(RM) as RM, sum(STUECK) as STK from " + Globals.theApp.dsSektionsdaten.TableName + " where ID_FILE = " + Globals.theApp.id_File + " and ID_TYPE = " + (int)HolzForm.Type.Schichtholz + strWhereHoehe);
			dRmHoehe = Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[0]["RM"]) / 100d;
			dFmHoehe = Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[0]["FM"]) / 100d;
			lStkHoehe = Globals.theApp.ConvertToInt(GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[0]["STK"]);
			if(dFmHoehe > 0)
			{
				gridGesamtsumme.SelectionFont = new Font(Globals.theApp.FontFixed,(fSize * Globals.theApp.fFactorFont),Globals.theApp.GetFontStyle("Bold"));
				gridGesamtsumme.SelectedText = string.Format("{0,-22}",Globals.theApp.GetKonfigString("Vorschau","Sektionsvermessung"));
				if(Globals.theApp.orientation == SenseApp.Orientation.Portrait)
				{
					gridGesamtsumme.SelectedText = "\r\n";
				}
				gridGesamtsumme.SelectionFont = new Font(Globals.theApp.FontFixed, (fSize * Globals.theApp.fFactorFont),Globals.theApp.GetFontStyle("Regular"));
				gridGesamtsumme.SelectedText = string.Format("{0,8:0.00} " + Globals.theApp.GetKonfigString("Vorschau","FM"),dFmHoehe);
				if(Globals.theApp.orientation == SenseApp.Orientation.Landscape)
				{
					gridGesamtsumme.SelectedText = "    ";
				}
				// The RM unit text here is taken from the formHoeheBer label configured above.
				gridGesamtsumme.SelectedText = "  " + string.Format("{0,8:0.00} " + Globals.theApp.formHoeheBer.lbRM.Text.Replace(":",""),dRmHoehe);
				if(Globals.theApp.orientation == SenseApp.Orientation.Landscape)
				{
					gridGesamtsumme.SelectedText = "    ";
				}
				gridGesamtsumme.SelectedText = " " + string.Format("{0,7:0} " + Globals.theApp.GetKonfigString("Vorschau","Stk"),lStkHoehe) + "\r\n\r\n";

				btTabHoehenvermessung.Visible = true;
				btTabHoehenvermessung.Left = x;
				x = btTabHoehenvermessung.Right + (int)(5 * Globals.theApp.fFactorX);
			}

			//Sum
			gridGesamtsumme.SelectionFont = new Font(Globals.theApp.FontFixed,(fSize * Globals.theApp.fFactorFont),Globals.theApp.GetFontStyle("Bold"));
			// The total block is always written, even when all four sections are zero. It adds the
			// four FM totals and the four piece counts; for example, 12.34 + 5.00 + 0 + 0 prints
			// 17.34.
			gridGesamtsumme.SelectedText = string.Format("{0,-22}",Globals.theApp.GetKonfigString("Vorschau","Gesamtsumme"));
			if(Globals.theApp.orientation == SenseApp.Orientation.Portrait)
			{
				gridGesamtsumme.SelectedText = "\r\n";
			}
			gridGesamtsumme.SelectionFont = new Font(Globals.theApp.FontFixed,(fSize * Globals.theApp.fFactorFont),Globals.theApp.GetFontStyle("Regular"));
			gridGesamtsumme.SelectedText = string.Format("{0,8:0.00} " + Globals.theApp.GetKonfigString("Vorschau","FM"),dFmRund + dFmSchicht + dFmMantel + dFmHoehe);
			if(Globals.theApp.orientation == SenseApp.Orientation.Landscape)
			{
				gridGesamtsumme.SelectedText = "    ";
			}
			if(Globals.theApp.orientation == SenseApp.Orientation.Landscape)
			{
				gridGesamtsumme.SelectedText = "    ";
			}
			gridGesamtsumme.SelectedText = "             ";
			gridGesamtsumme.SelectedText = " " + string.Format("{0,7:0} " + Globals.theApp.GetKonfigString("Vorschau","Stk"),lStkRund + lStkSchicht + lStkMantel + lStkHoehe);

			// The four insert flags are cleared before ShowPage, so the page is drawn from the
			// state just built. iPage is passed as NewInit left it, unchanged.
			m_bInsertLang = false;
			m_bInsertSchicht = false;
			m_bInsertHoehe = false;
			m_bInsertMantel = false;
			ShowPage(iPage);
		}




	
	}
}
