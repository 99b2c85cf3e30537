/*
 * Shows a read-only evaluation view with five tab buttons, each paired with a grid (overall total,
 * round wood, layered wood, section and shell measurement), and places all controls by absolute
 * bounds for landscape or portrait. The constructor builds the designer controls, sets icons and
 * layout, loads the captions from configuration and then attaches the grid handlers. The four
 * detail grids share one KeyDown handler that scrolls the view by one row instead of moving the
 * selection; the overall-total grid gets no handlers here.
 */
using System.Drawing;
using System.Windows.Forms;

using Sense;

using Resco.Controls.SmartGrid;
using Resco.Controls.OutlookControls;
using Resco.Controls;
using Resco.Controls.CommonControls;





namespace Rundholz
{
	public partial class FormEvalDisp : FormKeyb
	{
		/// <summary>
		/// Nullable but initialised to 0, so it holds a value unless it is set to null from
		/// outside.
		/// </summary>
		public long? lLos = 0;

		public FormEvalDisp(ClassAppBase app, int theme)
			: base(app, theme)
        {
			// Must come first: the controls sized and labelled below only exist once the designer
			// code has created them.
			InitializeComponent();
			this.ShowCloseButton = Globals.theApp.bShowClose;
			this.iconForm.BackgroundImage = Keyboards.bmpPrint_preview;
			this.btAusdruck.ImageDefault = Keyboards.bmpPrinter;
			this.btPreiseingabe.ImageDefault = Keyboards.bmpPreiseingabe;
			this.btPrev.ImageDefault = Keyboards.bmpLeft;
			this.btNext.ImageDefault = Keyboards.bmpRight;

			// Je nach Ausrichtung gibt es eine größere oder kleinere Anzeige.
			// Die allgemeinen Anzeigeelemente werden hier angepasst.

			if (this.theApp.orientation == ClassAppBase.Orientation.landscape)
			{
				// Landscape tabs are 197 px wide with a 202 px step (10, 212, 414, 616, 818), so
				// the last one ends at 1015 inside the 1024 px width.
				this.btTabGesamtsumme.Bounds = new System.Drawing.Rectangle(10, 70, 197, 55);
				this.btTabRundholz.Bounds = new System.Drawing.Rectangle(212, 70, 197, 55);
				this.btTabSchichtholz.Bounds = new System.Drawing.Rectangle(414, 70, 197, 55);
				this.btTabHoehenvermessung.Bounds = new System.Drawing.Rectangle(616, 70, 197, 55);
				this.btTabMantelvermessung.Bounds = new System.Drawing.Rectangle(818, 70, 197, 55);

				this.touchPanel1.Bounds = new System.Drawing.Rectangle(0, 119, 1024, 10);

				// The overall grid is 120 px shorter than the others, so it ends at y = 435 -
				// iFixHeight, where the price and print buttons begin (with iFixHeight 0 it spans
				// y 130 to 435).
				this.gridGesamtsumme.Bounds = new System.Drawing.Rectangle(10, 130, 1004, 305 - Globals.iFixHeight);
				// All four detail grids get the same rectangle and overlap in one place.
				this.gridRundholz.Bounds = new System.Drawing.Rectangle(10, 130, 1004, 425 - Globals.iFixHeight);
				this.gridSchichtholz.Bounds = new System.Drawing.Rectangle(10, 130, 1004, 425 - Globals.iFixHeight);
				this.gridHoehenvermessung.Bounds = new System.Drawing.Rectangle(10, 130, 1004, 425 - Globals.iFixHeight);
				this.gridMantelvermessung.Bounds = new System.Drawing.Rectangle(10, 130, 1004, 425 - Globals.iFixHeight);

				this.btPreiseingabe.Bounds = new System.Drawing.Rectangle(30, 435 - Globals.iFixHeight, 125, 125);
				this.btAusdruck.Bounds = new System.Drawing.Rectangle(198, 435 - Globals.iFixHeight, 125, 125);

				// The header row is laid out edge to edge: label 10 to 130, prev 130 to 210, lbLos
				// 210 to 320, next 320 to 400, criteria from 400.
				this.lbUeber.Bounds = new System.Drawing.Rectangle(10, 35, 120, 35);
				this.btPrev.Bounds = new System.Drawing.Rectangle(130, 37, 80, 27);
				this.lbLos.Bounds = new System.Drawing.Rectangle(210, 35, 110, 35);
				this.btNext.Bounds = new System.Drawing.Rectangle(320, 37, 80, 27);
				this.lbKriterien.Bounds = new System.Drawing.Rectangle(400, 35, 614, 35);
				this.lbListe.Bounds = new System.Drawing.Rectangle(0, 35, 1024, 25);

			}
			else
			{
				// Portrait tabs are 114 px wide with a 119 px step, so the fifth ends at 595
				// inside the 600 px width.
				this.btTabGesamtsumme.Bounds = new System.Drawing.Rectangle(5, 100, 114, 87);
				this.btTabRundholz.Bounds = new System.Drawing.Rectangle(124, 100, 114, 87);
				this.btTabSchichtholz.Bounds = new System.Drawing.Rectangle(243, 100, 114, 87);
				this.btTabHoehenvermessung.Bounds = new System.Drawing.Rectangle(362, 100, 114, 87);
				this.btTabMantelvermessung.Bounds = new System.Drawing.Rectangle(481, 100, 114, 87);

				this.touchPanel1.Bounds = new System.Drawing.Rectangle(0, 179, 600, 10);

				// In portrait the overall grid ends at 807 - iFixHeight, leaving an 8 px gap above
				// the buttons at 815 - iFixHeight; the detail grids are 150 px taller.
				this.gridGesamtsumme.Bounds = new System.Drawing.Rectangle(0, 190, 600, 617 - Globals.iFixHeight);
				this.gridRundholz.Bounds = new System.Drawing.Rectangle(0, 190, 600, 767 - Globals.iFixHeight);
				this.gridSchichtholz.Bounds = new System.Drawing.Rectangle(0, 190, 600, 767 - Globals.iFixHeight);
				this.gridHoehenvermessung.Bounds = new System.Drawing.Rectangle(0, 190, 600, 767 - Globals.iFixHeight);
				this.gridMantelvermessung.Bounds = new System.Drawing.Rectangle(0, 190, 600, 767 - Globals.iFixHeight);

				this.btPreiseingabe.Bounds = new System.Drawing.Rectangle(10, 815 - Globals.iFixHeight, 120, 150);
				this.btAusdruck.Bounds = new System.Drawing.Rectangle(140, 815 - Globals.iFixHeight, 120, 150);

				this.lbUeber.Bounds = new System.Drawing.Rectangle(10, 50, 120, 50);
				this.btPrev.Bounds = new System.Drawing.Rectangle(130, 55, 80, 40);
				this.lbLos.Bounds = new System.Drawing.Rectangle(210, 50, 110, 50);
				this.btNext.Bounds = new System.Drawing.Rectangle(320, 55, 80, 40);
				this.lbKriterien.Bounds = new System.Drawing.Rectangle(400, 50, 614, 50);
				this.lbListe.Bounds = new System.Drawing.Rectangle(0, 50, 600, 50);
			}


			// All captions come from the "Vorschau" configuration section; only the filter label
			// gets a colon appended.
			this.lbUeber.Text = Globals.theApp.GetKonfigString("Vorschau", "Filter") + ":";
			this.btTabGesamtsumme.Text = Globals.theApp.GetKonfigString("Vorschau", "Gesamt");
			this.btTabRundholz.Text = Globals.theApp.GetKonfigString("Vorschau", "Rund");
			this.btTabSchichtholz.Text = Globals.theApp.GetKonfigString("Vorschau", "Schicht");
			this.btTabHoehenvermessung.Text = Globals.theApp.GetKonfigString("Vorschau", "Sektionen");
			this.btTabMantelvermessung.Text = Globals.theApp.GetKonfigString("Vorschau", "Mantel");
			this.btPreiseingabe.Text = Globals.theApp.GetKonfigString("Vorschau", "Preise");
			this.btAusdruck.Text = Globals.theApp.GetKonfigString("Vorschau", "Ausdruck");

			this.touchPanel1.Tag = "1";

			gridRundholz.CustomizeCell += new CustomizeCellHandler(gridRundholz_CustomizeCell);
			gridRundholz.KeyDown += new System.Windows.Forms.KeyEventHandler(gridRundholz_KeyDown);

			gridSchichtholz.CustomizeCell += new CustomizeCellHandler(gridSchichtholz_CustomizeCell);
			// Layered wood and the two measurement grids reuse the round-wood KeyDown handler, so
			// a change to that handler affects all four grids.
			gridSchichtholz.KeyDown += new System.Windows.Forms.KeyEventHandler(gridRundholz_KeyDown);

			gridMantelvermessung.CustomizeCell += new CustomizeCellHandler(gridMantelvermessung_CustomizeCell);
			gridMantelvermessung.KeyDown += new System.Windows.Forms.KeyEventHandler(gridRundholz_KeyDown);

			gridHoehenvermessung.CustomizeCell += new CustomizeCellHandler(gridHoehenvermessung_CustomizeCell);
			gridHoehenvermessung.KeyDown += new System.Windows.Forms.KeyEventHandler(gridRundholz_KeyDown);

		}

		/// <summary>
		/// Scrolls the visible window by changing TopmostRowIndex rather than the selected row.
		/// Casting sender to MyGrid means the handler may only be attached to MyGrid instances; any
		/// other sender throws InvalidCastException.
		/// </summary>
		void gridRundholz_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Zeile nach unten scrollen ----------------------------------------------------------
			if (e.KeyCode == System.Windows.Forms.Keys.Down)
			{
				((MyGrid)sender).TopmostRowIndex = ((MyGrid)sender).TopmostRowIndex + 1;
				// Marking the key handled keeps the grid from also processing the arrow key as its
				// own navigation.
				e.Handled = true;
			}

			// Zeile nach oben scrollen ----------------------------------------------------------
			if (e.KeyCode == System.Windows.Forms.Keys.Up)
			{
				MyGrid tg = (MyGrid)sender;

				// Stops at the first row: at TopmostRowIndex 0 an Up press changes nothing but is
				// still marked handled.
				if (tg.TopmostRowIndex > 0)
					tg.TopmostRowIndex = tg.TopmostRowIndex - 1;

				e.Handled = true;
			}

		}

	}
}
