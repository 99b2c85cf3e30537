using Resco.Controls.OutlookControls;
using System.Drawing;
using Resco.Controls.SmartGrid;
using System.Windows.Forms;

namespace Sense
{
    public class MyLabel : Resco.Controls.OutlookControls.ImageButton
    {
        private Color disabledforecolor;

	    public MyLabel(ClassAppBase app)
            : this()
        {

        }

        int style = 1;
     
        public MyLabel()
        {
            InitializeComponent();

        }

        public int Style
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
