using Xunit;

namespace Rundholz.Tests
{
	[Collection("Programm")]
	public class StartTests
	{
		readonly Programm p;

		public StartTests(Programm p)
		{
			this.p = p;
		}

		[Fact]
		public void J1_Start_zeigt_die_Listen_Auswahl_mit_den_konfigurierten_Tasten()
		{
			Assert.True(p.gestartet);
			Assert.Contains("Keine Datenbank gefunden, eine neue wird erstellt!", p.Meldungen);
			Assert.Equal("FormSelFile", p.Ui(delegate { return p.app.activeForm.Name; }));
		}
	}
}
