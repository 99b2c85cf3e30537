// Stand-in for the Resco MobileForms Toolkit (Resco.Controls): shared enum, RichTextBox and the namespaces that are only imported.
namespace Resco.Controls
{
	public enum RescoBorderStyle { None, Square, Sunken, Raised, Rounded, RoundedCorners, RoundRectangle, Round, DotLine, SimpleTransparent, Stretch, InactiveBorderBig }
}

namespace Resco.Controls.RichTextBox
{
	public class RichTextBox : System.Windows.Forms.RichTextBox { }
}

// Namespaces the code imports without using a type from them
namespace Resco { internal class Platzhalter { } }
namespace Resco.Data { internal class Platzhalter { } }
namespace Resco.Gps { internal class Platzhalter { } }
namespace Resco.Forms { internal class Platzhalter { } }
namespace Resco.Graphics { internal class Platzhalter { } }
namespace Resco.ImportExport { internal class Platzhalter { } }
namespace Resco.SmartGrid { internal class Platzhalter { } }
namespace Resco.ScrollBar { internal class Platzhalter { } }
namespace Resco.Controls.AdvancedList { internal class Platzhalter { } }
namespace Resco.Controls.AdvancedComboBox { internal class Platzhalter { } }
namespace Resco.Controls.DetailList { internal class Platzhalter { } }
namespace Resco.Controls.Tabs { internal class Platzhalter { } }
namespace Resco.Controls.SmartThemeSupport { internal class Platzhalter { } }
namespace Resco.Controls.ScrollableControlEx { internal class Platzhalter { } }
namespace Resco.Controls.SmartGrid.Filters { internal class Platzhalter { } }
namespace Resco.Controls.SmartGrid.Providers { internal class Platzhalter { } }
namespace SResco_Controls { internal class Platzhalter { } }
