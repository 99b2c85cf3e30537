using System;
using System.Reflection;
using System.Windows.Forms;
using Sense;
using Xunit;

namespace Rundholz.Tests
{
	// Bedienung unter Mono: ein Tipp auf Tasten oder Maske nimmt dem fokussierten Steuerelement den Fokus nicht,
	// eine Meldung nimmt ihn und gibt ihn danach zurück (sonst gingen Enter und die Zeichen der Bildschirmtastatur ins Leere)
	[Collection("Programm")]
	public class EingabeTests
	{
		readonly Programm p;
		const BindingFlags alle = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		public EingabeTests(Programm p)
		{
			this.p = p;
		}

		// Mausklick, wie ihn die Nachrichtenschleife zustellt
		static void Klick(Control c, int x, int y)
		{
			// Sends button-down then button-up straight to WndProc, so the control reacts as to a
			// real tap without moving the pointer. lParam holds y in the high word and x in the
			// low one, so (20, 20) gives 0x00140014; wParam is 1 only on button-down.
			MethodInfo wndProc = typeof(Control).GetMethod("WndProc", alle);
			foreach (int msg in new int[] { 0x201, 0x202 })		// WM_LBUTTONDOWN, WM_LBUTTONUP
				wndProc.Invoke(c, new object[] { Message.Create(c.Handle, msg, (IntPtr)(msg == 0x201 ? 1 : 0), (IntPtr)((y << 16) | x)) });
		}

		[Fact]
		public void Tipp_und_Meldung_lassen_den_Fokus_im_Feld()
		{
			App a = Globals.theApp;
			p.Ui(delegate { a.SwitchToForm("FormSelFile"); });
			FormSelFile f = a.formSelFile;
			Control grid = p.Ui(delegate { return (Control)typeof(FormSelFile).GetField("gridFiles", alle).GetValue(f); });
			MyButton tab2 = p.Ui(delegate { return (MyButton)typeof(FormSelFile).GetField("btTab2", alle).GetValue(f); });
			p.Ui(delegate { grid.Focus(); });
			// The checks below assume the list holds the focus, so wait for it before tapping.
			p.Warten(delegate { return grid.Focused; });

			// Kartenreiter "Kopf" angetippt: Seite gewechselt, die Liste behält den Fokus (Enter öffnet weiter die Liste)
			p.Ui(delegate { Klick(tab2, 20, 20); });
			Assert.Equal(1, p.Ui(delegate { return (int)typeof(FormSelFile).GetField("iPage", alle).GetValue(f); }));
			Assert.True(p.Ui(delegate { return grid.Focused; }));
			// ein Tipp auf die Maske selbst (dort liegt die Bildschirmtastatur) ebenso
			p.Ui(delegate { Klick(f, f.ClientSize.Width - 2, f.ClientSize.Height / 2); });
			Assert.True(p.Ui(delegate { return grid.Focused; }));
			p.Ui(delegate { f.ShowPage(0); });

			// nach einer Meldung hat die Liste den Fokus wieder
			p.Ui(delegate { a.ShowMessageOk("Eingabetest"); });
			Assert.Equal("Eingabetest", p.LetzteMeldung());
			p.Warten(delegate { return grid.Focused; });
			Assert.True(p.Ui(delegate { return grid.Focused; }));
		}
	}
}
