/*
 * Subclasses SmartGrid with named styles, custom scroll bars, full-row selection and touch
 * scrolling. Right-aligned cell text is clipped from the left until it fits its column.
 * Double-click and Enter are forwarded to btEnter_Click of the enclosing FormBase. Both
 * constructors run InitializeComponent, which wires the three handlers, and then clear bDblClick.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Resco.Controls.SmartGrid;
using Resco.Controls.ScrollBar;

namespace Sense {
    public class MyGrid : Resco.Controls.SmartGrid.SmartGrid {
        /// <summary>
        /// Set true by MyGrid_DoubleClick just before forwarding to btEnter_Click, and set false
        /// again after that call returns.
        /// </summary>
        public bool bDblClick;
        public Resco.Controls.SmartGrid.Style HeaderStyle;
        public Resco.Controls.SmartGrid.Style LosblattStyle;
        public Resco.Controls.SmartGrid.Style SummeStyle;
        public Resco.Controls.SmartGrid.Style SummeStyle1;
        public Resco.Controls.SmartGrid.Style SummeStyle2;
        public Resco.Controls.SmartGrid.Style SummeStyle3;
        public Resco.Controls.SmartGrid.Style SummeStyle4;
        public Resco.Controls.SmartGrid.Style RedStyle;
        public Resco.Controls.SmartGrid.Style SelektionStyle;
        public Resco.Controls.ScrollBar.VScrollBar vScrollBar1;
        public Resco.Controls.ScrollBar.HScrollBar hScrollBar1;
        private System.ComponentModel.IContainer components;

        public MyGrid() {
            InitializeComponent();
            bDblClick = false;
        }
        public MyGrid(ClassAppBase app) {
            InitializeComponent();
            bDblClick = false;
        }
        private void MyGrid_CustomizeCell(object sender, Resco.Controls.SmartGrid.CustomizeCellEventArgs e) {
            // Header cells and columns not aligned right keep their text as it is.
            if (!e.Cell.Header && e.Cell.Column.Alignment == Resco.Controls.SmartGrid.Alignment.Right) {
                if (e.Cell.Data != null) {
                    string s = e.Cell.Data.ToString();
                    Graphics g = this.CreateGraphics();
                    SizeF size = g.MeasureString(s, this.Font);
                    // Removes leading characters one at a time, so the end of the value stays
                    // visible; for example, "123456" may be shown as "3456" in a narrow column.
                    while (size.Width > e.Cell.Column.Width) {
                        s = s.Remove(0, 1);
                        size = g.MeasureString(s, this.Font);
                    }
                    g.Dispose();
                    e.Cell.Data = s;
                }

            }
        }
        private void MyGrid_DoubleClick(object sender, System.EventArgs e) {
            bDblClick = true;
            Control con = this.Parent;
            // Checks the parent and, if it is not a Form, one level higher, so the grid may sit on
            // the form or in one container.
            if (con != null && !(con is Form)) con = con.Parent;
            if (con is FormBase) {
                ((FormBase)con).btEnter_Click(sender, e);
            }
            bDblClick = false;
        }

        private void MyGrid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            // 13 is the Enter key.
            if (e.KeyValue == 13) {
                Control con = this.Parent;
                if (con != null && !(con is Form)) con = con.Parent;
                if (con is FormBase) {
                    ((FormBase)con).btEnter_Click(sender, e);
                }
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the styles and scroll bars, adds them to the grid, and subscribes the handlers.
        /// </summary>
        private void InitializeComponent() {
            this.HeaderStyle = new Resco.Controls.SmartGrid.Style();
            this.LosblattStyle = new Resco.Controls.SmartGrid.Style();
            this.SummeStyle = new Resco.Controls.SmartGrid.Style();
            this.SummeStyle1 = new Resco.Controls.SmartGrid.Style();
            this.SummeStyle2 = new Resco.Controls.SmartGrid.Style();
            this.SummeStyle3 = new Resco.Controls.SmartGrid.Style();
            this.SummeStyle4 = new Resco.Controls.SmartGrid.Style();
            this.SelektionStyle = new Resco.Controls.SmartGrid.Style();
            this.RedStyle = new Resco.Controls.SmartGrid.Style();
            this.vScrollBar1 = new Resco.Controls.ScrollBar.VScrollBar();
            this.hScrollBar1 = new Resco.Controls.ScrollBar.HScrollBar();
            this.SuspendLayout();
            // 
            // HeaderStyle
            // 
            this.HeaderStyle.Name = "HeaderStyle";
            this.HeaderStyle.TextAlignment = Resco.Controls.SmartGrid.Alignment.Left;
            // 
            // LosblattStyle
            // 
            this.LosblattStyle.Name = "LosblattStyle";
            // 
            // SummeStyle
            // 
            this.SummeStyle.Name = "SummeStyle";
            // 
            // SummeStyle1
            // 
            this.SummeStyle1.Name = "SummeStyle1";
            // 
            // SummeStyle2
            // 
            this.SummeStyle2.Name = "SummeStyle2";
            // 
            // SummeStyle3
            // 
            this.SummeStyle3.Name = "SummeStyle3";
            // 
            // SummeStyle4
            // 
            this.SummeStyle4.Name = "SummeStyle4";
            // 
            // RedStyle
            // 
            this.RedStyle.Name = "RedStyle";
            // 
            // SelektionStyle
            // 
            this.SelektionStyle.Name = "SelektionStyle";
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.DownButtonHeight = 40;
            this.vScrollBar1.ExtensionWidth = 12;
            this.vScrollBar1.Location = new System.Drawing.Point(-12, 0);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(12, 0);
            this.vScrollBar1.SmallChange = 1;
            this.vScrollBar1.TabIndex = 1;
            this.vScrollBar1.TabStop = false;
            this.vScrollBar1.TrackClickBehavior = Resco.Controls.ScrollBar.ScrollBarTrackClickBehavior.NoTrackClick;
            this.vScrollBar1.UpButtonHeight = 40;
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.ExtensionHeight = 12;
            this.hScrollBar1.LargeChange = 1;
            this.hScrollBar1.LeftButtonWidth = 40;
            this.hScrollBar1.Location = new System.Drawing.Point(0, -12);
            this.hScrollBar1.Maximum = 13;
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.RightButtonWidth = 40;
            this.hScrollBar1.Size = new System.Drawing.Size(0, 12);
            this.hScrollBar1.SmallChange = 1;
            this.hScrollBar1.TabIndex = 40;
            this.hScrollBar1.TabStop = false;
            this.hScrollBar1.TrackClickBehavior = Resco.Controls.ScrollBar.ScrollBarTrackClickBehavior.NoTrackClick;
            // 
            // MyGrid
            // 
            this.AllowResize = false;
            this.BackgroundColor = System.Drawing.Color.DarkGray;
            this.Controls.Add(this.vScrollBar1);
            this.Controls.Add(this.hScrollBar1);
            this.FullRowSelect = true;
            this.HeaderVistaStyle = true;
            this.HScrollBar = this.hScrollBar1;
            this.KeyNavigation = true;
            this.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.SelectionVistaStyle = true;
            this.Styles.Add(this.HeaderStyle);
            this.Styles.Add(this.LosblattStyle);
            this.Styles.Add(this.SummeStyle);
            this.Styles.Add(this.SummeStyle1);
            this.Styles.Add(this.SummeStyle2);
            this.Styles.Add(this.SummeStyle3);
            this.Styles.Add(this.SummeStyle4);
            this.Styles.Add(this.RedStyle);
            this.Styles.Add(this.SelektionStyle);
            this.TouchScrolling = true;
            this.VScrollBar = this.vScrollBar1;
            this.CustomizeCell += new Resco.Controls.SmartGrid.CustomizeCellHandler(this.MyGrid_CustomizeCell);
            this.DoubleClick += new System.EventHandler(this.MyGrid_DoubleClick);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyGrid_KeyDown);
            this.ResumeLayout(false);

        }
    }


}
