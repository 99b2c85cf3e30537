// Stand-in for the Resco MobileForms Toolkit (Resco.Controls.ScrollBar): scroll bars on top of the WinForms ones.
namespace Resco.Controls.ScrollBar
{
	public enum ScrollBarTrackClickBehavior { Default, NoTrackClick }

	public class VScrollBar : System.Windows.Forms.VScrollBar
	{
		public int UpButtonHeight { get; set; }
		public int DownButtonHeight { get; set; }
		public int ExtensionWidth { get; set; }
		public ScrollBarTrackClickBehavior TrackClickBehavior { get; set; }
	}

	public class HScrollBar : System.Windows.Forms.HScrollBar
	{
		public int LeftButtonWidth { get; set; }
		public int RightButtonWidth { get; set; }
		public int ExtensionHeight { get; set; }
		public ScrollBarTrackClickBehavior TrackClickBehavior { get; set; }
	}
}
