// Einstiegspunkt: "-nogis" (oder "/nogis") schaltet BayWIS und GeoViewer ab. InitApp zeigt Start- und
// Fortschrittsmaske, die erste Maske schaltet danach ein Timer ein; die Nachrichtenschleife haengt daher an
// keiner Maske und endet mit Application.Exit beim Programmende (ExitApp).
using System;
using System.Windows.Forms;

namespace Rundholz
{
	static class Program
	{
		public static bool bArgNoGIS;

		[STAThread]
		static void Main(string[] args)
		{
			foreach (string s in args)
				if (s.TrimStart('-', '/').ToLower() == "nogis")
					bArgNoGIS = true;

			App app = new App();
			Globals.theApp = app;
			// If initialisation fails, Main returns without a message loop.
			if (!app.InitApp())
				return;
			Application.Run();
		}
	}
}
