/*
 * Image button used as a passive label: both constructors end in InitializeComponent, which
 * disables it, and it stores a Style value and a disabled fore colour for callers such as FormInfo
 * to set.
 */
using Resco.Controls.OutlookControls;
using System.Drawing;
using Resco.Controls.SmartGrid;
using System.Windows.Forms;

namespace Sense
{
    public class MyLabel : Resco.Controls.OutlookControls.ImageButton
    {
        private Color disabledforecolor;

	    /// <summary>
	    /// The app argument is ignored; this simply chains to the parameterless constructor.
	    /// </summary>
	    public MyLabel(ClassAppBase app)
            : this()
        {

        }

        // Stil-Namen früherer Masken (Index in die Label-Tabellen von ClassAppBase)
        public enum MyStyle { Button = 1 }
        public enum Styles { clsFeldButton = 1, Panel3 = 2 }
        public enum eStyle { standard = 1, standarderror = 2 }

        StyleValue style = 1;
     
        public MyLabel()
        {
            InitializeComponent();

        }

        public StyleValue Style
        {
            get { return style; }
            set { style = value; }
        }

        public Color DisabledForeColor
        {
            get
            { return disabledforecolor; }
            set
            { disabledforecolor = value; }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            //
            // MyLabel
            //
            this.Enabled = false;
            ResumeLayout(false);

        }


 
    }

}
