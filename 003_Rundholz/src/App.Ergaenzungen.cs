// Mitglieder der App, die kein Teil der App deklariert.
using Sense;

namespace Rundholz
{
	public partial class App : ClassDbAppBase
	{
		public long lDaysLeft;		// Demo: verbrauchte Tage (CheckLicense), -1 = lizenziert
		public bool bSylaLin;

		// Kundenfassung Zenrevik (wie IsAelf/IsHessen nur im Build des Kunden wahr)
		public bool IsZenrevik()
		{
			// Always false here, so code keyed on it takes the general path.
			return false;
		}
	}
}
