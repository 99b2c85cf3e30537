using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Sense;
using Xunit;

namespace Rundholz.Tests
{
	// Startet das Programm wie Main (new App(), InitApp(), Nachrichtenschleife) auf einem eigenen UI-Thread,
	// in seinem Programmordner mit frischer Datenbank. Die Meldungen des Programms (FormAttention, FormQuestion,
	// Form3Question, MessageBox) werden mitgeschrieben und beantwortet: mit der nächsten Antwort aus Antworten,
	// sonst OK bzw. Nein.
	public class Programm : IDisposable
	{
		public App app;
		public bool gestartet;
		public readonly List<string> Meldungen = new List<string>();
		public readonly Queue<DialogResult> Antworten = new Queue<DialogResult>();
		public readonly string Ordner = Path.GetDirectoryName(typeof(App).Assembly.Location);
		Form marshal;

		public Programm()
		{
			// Removes every data folder, so InitApp creates a fresh database.
			foreach (string d in new string[] { "Daten", "Temp", "Datensicherung", "Export", "Import", "Ausdruck", "Registry" })
				if (Directory.Exists(Path.Combine(Ordner, d)))
					Directory.Delete(Path.Combine(Ordner, d), true);
			// ein frisches Gerät: HKCU (Mono: ~/.mono/registry, mit den Lizenzzählern) liegt für die Tests leer im Programmordner;
			// sonst zählte jeder Lauf mit frischer Datenbank, auch anderer Arbeitsbäume, einen Demo-Tag weiter, bis die Demo abliefe
			typeof(Microsoft.Win32.RegistryKey).Assembly.GetType("Microsoft.Win32.KeyHandler").GetField("user_store", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, Path.Combine(Ordner, "Registry"));
			ManualResetEvent bereit = new ManualResetEvent(false);
			Thread ui = new Thread(delegate()
			{
				// The marshal form is created on the UI thread. Reading Handle creates the window
				// so Invoke works from test threads.
				marshal = new Form();
				IntPtr h = marshal.Handle;
				System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
				// Polls every 100 ms. Timer ticks also run inside modal dialog loops, so open
				// messages get answered.
				t.Interval = 100;
				t.Tick += Beantworten;
				t.Start();
				app = new App();
				gestartet = app.InitApp();
				bereit.Set();
				Application.Run();
			});
			ui.SetApartmentState(ApartmentState.STA);
			// Background thread, so the test process can exit without closing the app; Dispose
			// does nothing.
			ui.IsBackground = true;
			ui.Start();
			// Waits at most 120 s for InitApp. The result is in gestartet.
			bereit.WaitOne(120000);
			Warten(delegate { return app.activeForm != null; });
			// und die Startprüfungen der Listen-Auswahl (timer1: Lizenz), die auf dem frischen Gerät den Demo-Hinweis zeigen
			Warten(delegate { return Meldungen.Exists(delegate(string m) { return m.StartsWith("Sie arbeiten mit einer Demoversion!"); }); });
		}

		void Beantworten(object sender, EventArgs e)
		{
			// Copied first, because setting DialogResult closes the form and changes OpenForms.
			foreach (Form f in new List<Form>(Application.OpenForms.Count > 0 ? ToList(Application.OpenForms) : new List<Form>()))
			{
				MyLabel lb = f is FormAttention ? ((FormAttention)f).lbText : f is FormQuestion ? ((FormQuestion)f).lbText : f is Form3Question ? ((Form3Question)f).lbText : null;
				bool box = f.GetType().Name == "MessageBoxForm";
				// nur Meldungen des Programms (seines UI-Threads), nicht die anderer Tests auf ihrem Thread
				if ((lb == null && !box) || !f.Visible || f.DialogResult != DialogResult.None || f.InvokeRequired)
					continue;
				lock (Meldungen)
					Meldungen.Add(lb != null ? lb.Text : f.Text);
				// An explicit answer wins. Otherwise notices and message boxes get OK, and
				// questions get No.
				f.DialogResult = Antworten.Count > 0 ? Antworten.Dequeue() : (f is FormAttention || box ? DialogResult.OK : DialogResult.No);
			}
		}

		static List<Form> ToList(FormCollection c)
		{
			List<Form> l = new List<Form>();
			foreach (Form f in c)
				l.Add(f);
			return l;
		}

		// führt a auf dem UI-Thread aus, wie ein Tastendruck des Benutzers
		public void Ui(Action a)
		{
			marshal.Invoke(a);
		}

		public T Ui<T>(Func<T> f)
		{
			return (T)marshal.Invoke(f);
		}

		// wartet (höchstens 20 s), bis die Bedingung auf dem UI-Thread gilt
		public void Warten(Func<bool> bedingung)
		{
			// 200 × 100 ms = 20 s. On timeout it returns without failing, and the next assertion
			// reports it.
			for (int i = 0; i < 200 && !Ui(bedingung); i++)
				Thread.Sleep(100);
		}

		public string LetzteMeldung()
		{
			// Locked against the timer adding messages on the UI thread.
			lock (Meldungen)
				return Meldungen.Count > 0 ? Meldungen[Meldungen.Count - 1] : null;
		}

		public void Dispose()
		{
		}
	}

	[CollectionDefinition("Programm")]
	public class ProgrammSammlung : ICollectionFixture<Programm>
	{
	}
}
