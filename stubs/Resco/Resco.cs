// Stand-in for the Resco MobileForms Toolkit (Resco.Controls): shared enum and RichTextBox.
namespace Resco.Controls
{
	public enum RescoBorderStyle { None, Square, Sunken, Raised, Rounded, RoundedCorners, RoundRectangle, Round, DotLine, SimpleTransparent, Stretch, InactiveBorderBig }
}

namespace Resco.Controls.RichTextBox
{
	public class RichTextBox : System.Windows.Forms.RichTextBox { }
}

