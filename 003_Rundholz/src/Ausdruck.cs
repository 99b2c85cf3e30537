// Druckausgabe des Ausdruck-Menüs: die gewählten Teile (Firmenkopf, Kopfdaten, Aufnahmeliste, Verdichtung,
// MV Polter-Übersicht, Rechnung/Gutschrift mit Zu- und Abschlägen, Abschlusstext) der aktuellen Liste als Textzeilen,
// geschrieben als RTF- oder PDF-Datei <LISTE>.rtf / <LISTE>.pdf in den Ausdruck-Pfad (so nimmt die DÜ sie mit)
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Xml;
using RtfWriter;
using Sense;

namespace Rundholz
{
	/// <summary>
	/// Erstellen fills the line list in print order, and Text, SchreibeRtf and SchreibePdf each
	/// render that same list, so plain text, RTF and PDF show identical lines.
	/// </summary>
	internal class Ausdruck
	{
		/// <summary>
		/// One output line; the writers only look at the Bold flag and at whether the alignment is
		/// Center.
		/// </summary>
		class Zeile
		{
			public string Text;
			public FontStyleFlag Stil;
			public Align Ausrichtung;
		}

		/// <summary>
		/// Lines are printed in the order they were added; SchreibePdf starts a new page after
		/// every 70 of them.
		/// </summary>
		readonly List<Zeile> zeilen = new List<Zeile>();

		/// <summary>
		/// Plain line: no style, left aligned; Z("") gives an empty spacer line.
		/// </summary>
		void Z(string text) { Z(text, 0, Align.Left); }

		void Z(string text, FontStyleFlag stil, Align ausrichtung)
		{
			Zeile z = new Zeile();
			z.Text = text;
			z.Stil = stil;
			z.Ausrichtung = ausrichtung;
			zeilen.Add(z);
		}

		/// <summary>
		/// A section heading is always preceded by an empty line and printed bold.
		/// </summary>
		void Titel(string text)
		{
			Z("");
			Z(text, FontStyleFlag.Bold, Align.Left);
		}

		static string K(string ueber, string text) { return Globals.theApp.GetKonfigString(ueber, text); }

		/// <summary>
		/// ExecSql loads into the shared table named after the dataset; the returned rows are that
		/// shared table's rows, so they show what the last query on this dataset left there.
		/// </summary>
		static DataRowCollection Sql(ClassDbDataset ds, string sql)
		{
			ds.ExecSql(sql);
			return GlobalsDb.mydataset.Tables[ds.TableName].Rows;
		}

		/// <summary>
		/// Stored amounts are hundredths: 1250 becomes 12.50. Lengths are additionally multiplied
		/// by 10 where they are printed.
		/// </summary>
		static double W(object o) { return Globals.theApp.ConvertToDouble(o) / 100d; }

		// Teile des Ausdrucks für die aktuelle Liste (dsKopfdaten, id_File) mit dem Filter der Vorschau
		public static Ausdruck Erstellen(FormAusdrMenu m, bool bPolterdaten)
		{
			App app = Globals.theApp;
			FormEvalDisp ev = app.formEvalDisp;
			Ausdruck a = new Ausdruck();
			string liste = app.dsKopfdaten.Load("LISTE").GetNoSpacesValue();
			// The filter " where ID_FILE = n" is appended directly after the table name, so every
			// further condition must follow as " and ...".
			string holz = app.dsHolzdaten.TableName, id = " where ID_FILE = " + app.id_File;
			XmlNode ausdruck = Globals.node_konfig.SelectSingleNode("Ausdruck");

			// Up to five header texts; empty ones are skipped and the first is bold. Briefkopf
			// prints them left aligned, Firmenkopf centered.
			if (m.bFirmenkopf || m.bBriefkopf)
				for (int i = 1; i <= 5; i++)
				{
					string s = ausdruck.SelectSingleNode("Firmenkopf/Text" + i).InnerText;
					if (s != "") a.Z(s, i == 1 ? FontStyleFlag.Bold : 0, m.bBriefkopf ? Align.Left : Align.Center);
				}
			a.Z("");
			// Rechnung wins over Gutschrift; without either, the title is the list name with
			// today's date.
			string titel = m.bRechnung ? K("Ausdruck", "Rechnung Nr.") + " " + app.dsKopfdaten.Load("RECHNUNG").GetNoSpacesValue()
				: m.bGutschrift ? K("Ausdruck", "Gutschrift Nr.") + " " + app.dsKopfdaten.Load("GUTSCHRIFT").GetNoSpacesValue()
				: K("Ausdruck", "Holzliste") + " " + liste;
			a.Z(titel + "   " + DateTime.Now.ToString("dd.MM.yyyy"), FontStyleFlag.Bold, Align.Left);
			if (!app.dsKopfdaten.Load("LIEFERSCHEIN").IsEmpty)
				a.Z(K("Ausdruck", "Lieferschein Nr.") + " " + app.dsKopfdaten.Load("LIEFERSCHEIN").GetNoSpacesValue());

			if (m.bKopfdaten)
			{
				a.Titel(K("Ausdruck", "Kopfdaten"));
				// Only configured header fields that exist in dsKopfdaten and are not empty are
				// printed, each label padded to 20 characters.
				foreach (XmlNode f in app.node_kopfdaten_liste.SelectNodes("Kopf/Seite/Feld"))
				{
					string name = f.SelectSingleNode("Feldname").InnerText;
					if (Array.Exists(app.dsKopfdaten.Fields, delegate(ClassDbField d) { return d.Name == name; }) && !app.dsKopfdaten.Load(name).IsEmpty)
						a.Z(string.Format("{0,-20} {1}", f.SelectSingleNode("UeberText").InnerText + ":", app.dsKopfdaten.Load(name).GetNoSpacesValue()));
				}
			}

			if (m.bAufnahmeliste)
			{
				a.Titel(K("Ausdruck", "Aufnahmeliste") + " " + K("Vorschau", "Rundholz"));
				// Header widths match the row format below so columns line up in the monospaced
				// font.
				a.Z(string.Format("{0,5} {1,6} {2,6} {3,-3} {4,-3} {5,-3} {6,-4} {7,6} {8,4} {9,8}", "Los", "Polter", "HNr", "HA", "HS", "Gkl", "Stkl", "Länge", "DM", "Fm"));
				// ID_TYPE 1 rows are printed under the Rundholz title, ordered by lot, pile and
				// number, with the preview's round-wood filter.
				foreach (DataRow r in Sql(app.dsHolzdaten, "select * from " + holz + id + " and ID_TYPE = 1" + ev.strWhereRund + " order by LOS, POLTER, HNr, identity_id"))
					a.Z(string.Format("{0,5} {1,6} {2,6} {3,-3} {4,-3} {5,-3} {6,-4} {7,6:0.0} {8,4} {9,8:0.00}", r["LOS"], r["POLTER"], r["HNr"], r["HA"], r["HS"], r["GKL"], r["STKL"], W(r["LANG"]) * 10, r["DM"], W(r["FM"])));
				a.Titel(K("Ausdruck", "Aufnahmeliste") + " " + K("Vorschau", "Schichtholz"));
				a.Z(string.Format("{0,5} {1,6} {2,-3} {3,-3} {4,-3} {5,6} {6,8} {7,8} {8,5}", "Los", "Polter", "HA", "HS", "Gkl", "Länge", "Rm", "Fm", "Stk"));
				// ID_TYPE 2 rows go under Schichtholz; AHL is printed in the Länge column.
				foreach (DataRow r in Sql(app.dsHolzdaten, "select * from " + holz + id + " and ID_TYPE = 2" + ev.strWhereSchicht + " order by LOS, POLTER, identity_id"))
					a.Z(string.Format("{0,5} {1,6} {2,-3} {3,-3} {4,-3} {5,6:0.00} {6,8:0.00} {7,8:0.00} {8,5}", r["LOS"], r["POLTER"], r["HA"], r["HS"], r["GKL"], W(r["AHL"]), W(r["RM"]), W(r["FM"]), r["STUECK"]));
			}
			if (m.bPolterAufnahmeliste)
			{
				a.Titel(K("Ausdruck", "Polter- Aufnahmeliste"));
				a.Z(string.Format("{0,5} {1,6} {2,6} {3,8} {4,8}", "Los", "Polter", "Stk", "Rm", "Fm"));
				// One sum row per LOS/POLTER over both wood types.
				foreach (DataRow r in Sql(app.dsHolzdaten, "select LOS, POLTER, sum(STUECK) as STK, sum(RM) as RM, sum(FM) as FM from " + holz + id + ev.strWhereMantel + " group by LOS, POLTER order by LOS, POLTER"))
					a.Z(string.Format("{0,5} {1,6} {2,6} {3,8:0.00} {4,8:0.00}", r["LOS"], r["POLTER"], r["STK"], W(r["RM"]), W(r["FM"])));
			}
			if (bPolterdaten)
			{
				a.Titel(K("Ausdruck", "Polterdaten"));
				XmlNodeList felder = app.node_kopfdaten_polter.SelectNodes("Seite/Feld");
				// Each pile row lists LOS, POLTER and DATUM, then every configured field whose
				// name starts with POLTER (but is not POLTER itself), exists as a column and is
				// not blank, as ", Label: value".
				foreach (DataRow r in Sql(app.dsPolterdaten, "select * from " + app.dsPolterdaten.TableName + id + " order by LOS, POLTER"))
				{
					StringBuilder sb = new StringBuilder(string.Format("{0,5} {1,6}  {2}", r["LOS"], r["POLTER"], r["DATUM"]));
					foreach (XmlNode f in felder)
					{
						string name = f.SelectSingleNode("Feldname").InnerText;
						if (name.StartsWith("POLTER") && name != "POLTER" && r.Table.Columns.Contains(name) && r[name].ToString().Trim() != "")
							sb.Append(", " + f.SelectSingleNode("UeberText").InnerText + ": " + r[name].ToString().Trim());
					}
					a.Z(sb.ToString());
				}
			}

			// Sortensummen wie die Preisliste (Rundholz ohne Einzelpreis, Schichtholz, Mantel, Sektionen)
			DataRowCollection preise = null;
			// The price list is built once and serves both Verdichtung and the invoice; preise
			// stays null only when neither of them is printed.
			if (m.bVerdichtung || m.bRechnung || m.bGutschrift)
			{
				if (app.formPreise == null)
					app.formPreise = new FormPreise(app, 0);
				app.formPreise.Preisliste();
				preise = GlobalsDb.mydataset.Tables[app.dsPreisdaten.TableName].Rows;
			}
			if (m.bVerdichtung)
			{
				a.Titel(K("Ausdruck", "Verdichtung"));
				a.Z(string.Format("{0,-3} {1,-3} {2,-3} {3,-4} {4,6} {5,9} {6,9}", "HA", "HS", "Gkl", "Stkl", "Stk", "Fm", "Rm"));
				double fm = 0, rm = 0;
				long stk = 0;
				// The totals add the same W values that are printed in each row, so the bold sum
				// matches the rows.
				foreach (DataRow r in preise)
				{
					a.Z(string.Format("{0,-3} {1,-3} {2,-3} {3,-4} {4,6} {5,9:0.00} {6,9:0.00}", r["HA"], r["HS"], r["GKL"], r["STKL"], r["STUECK"], W(r["FM"]), W(r["RM"])));
					fm += W(r["FM"]);
					rm += W(r["RM"]);
					stk += Globals.theApp.ConvertToLong(r["STUECK"]);
				}
				a.Z(string.Format("{0,-16} {1,6} {2,9:0.00} {3,9:0.00}", K("Vorschau", "Gesamtsumme"), stk, fm, rm), FontStyleFlag.Bold, Align.Left);
			}
			if (m.bPolter)
			{
				a.Titel(K("Ausdruck", "MV Polter-Übersicht"));
				a.Z(string.Format("{0,5} {1,6} {2,6} {3,9}", "Los", "Polter", "Stk", "Fm"));
				// Pile overview from Manteldaten, ID_TYPE 2 only, using the STUECK_GES and FM_GES
				// sums.
				foreach (DataRow r in Sql(app.dsManteldaten, "select LOS, POLTER, sum(STUECK_GES) as STK, sum(FM_GES) as FM from " + app.dsManteldaten.TableName + id + " and ID_TYPE = 2" + ev.strWhereMantel + " group by LOS, POLTER order by LOS, POLTER"))
					a.Z(string.Format("{0,5} {1,6} {2,6} {3,9:0.00}", r["LOS"], r["POLTER"], r["STK"], W(r["FM"])));
			}

			if (m.bRechnung || m.bGutschrift)
			{
				a.Titel(m.bRechnung ? K("Ausdruck", "Rechnung") : K("Ausdruck", "Gutschrift"));
				a.Z(string.Format("{0,-3} {1,-3} {2,-3} {3,-4} {4,9} {5,-6} {6,9} {7,11}", "HA", "HS", "Gkl", "Stkl", "Menge", "", "Preis", "Betrag"));
				double summe = 0;
				// summe starts as the sum of the printed line amounts Preis_GES.
				foreach (DataRow r in preise)
				{
					a.Z(string.Format("{0,-3} {1,-3} {2,-3} {3,-4} {4,9:0.00} {5,-6} {6,9:0.00} {7,11:0.00}", r["HA"], r["HS"], r["GKL"], r["STKL"], W(r["VOL"]), r["Einheit"].ToString().Trim(), W(r["Preis"]), W(r["Preis_GES"])));
					summe += W(r["Preis_GES"]);
				}
				// Rundholz mit Einzelpreis (je fm)
				foreach (DataRow r in Sql(app.dsHolzdaten, "select sum(FM) as FM, sum(FM * Preis) as GES from " + holz + id + " and ID_TYPE = 1 and Preis is not null" + ev.strWhereRund))
					if (W(r["FM"]) > 0)
					{
						// FM and Preis are both hundredths, so W(GES) is still scaled by 100: FM
						// 250 (2.50) and Preis 4000 (40.00) give GES 1,000,000, W = 10000, /100 =
						// 100.00. The line appears only when the single-priced volume is positive.
						a.Z(string.Format("{0,-16} {1,9:0.00} {2,-6} {3,9} {4,11:0.00}", K("Ausdruck", "Einzelpreise"), W(r["FM"]), "/fm", "", W(r["GES"]) / 100d));
						summe += W(r["GES"]) / 100d;
					}
				a.Z(string.Format("{0,-44} {1,11:0.00}", K("Ausdruck", "Summe"), summe), FontStyleFlag.Bold, Align.Left);
				// Only entries with Aktiv "True" count, applied in config order to the running
				// sum. From 1000, +10% adds 100 to reach 1100; then -5% subtracts 55 to reach
				// 1045.
				foreach (XmlNode z in Globals.node_konfig.SelectNodes("Daten/Holzdaten/ZuAbschlaege/ZuAbschlag"))
				{
					if (z.SelectSingleNode("Aktiv").InnerText != "True") continue;
					double wert = app.ConvertToDouble(z.SelectSingleNode("Wert").InnerText);
					double betrag = z.SelectSingleNode("Berechnung").InnerText == "%" ? Math.Round(summe * wert / 100d, 2) : wert;
					if (z.SelectSingleNode("PlusMinus").InnerText == "-") betrag = -betrag;
					// The middle column shows the value with its kind appended, e.g. "10%".
					a.Z(string.Format("{0,-32} {1,11} {2,11:0.00}", z.SelectSingleNode("Name").InnerText, wert + z.SelectSingleNode("Berechnung").InnerText, betrag));
					summe += betrag;
				}
				a.Z(string.Format("{0,-44} {1,11:0.00}", K("Ausdruck", "Endbetrag"), summe), FontStyleFlag.Bold, Align.Left);
			}

			if (m.bAbschlusstext)
			{
				a.Z("");
				// Up to three closing lines; empty ones are skipped.
				for (int i = 1; i <= 3; i++)
					if (ausdruck.SelectSingleNode("Abschlusstext/Text" + i).InnerText != "")
						a.Z(ausdruck.SelectSingleNode("Abschlusstext/Text" + i).InnerText);
			}
			return a;
		}

		/// <summary>
		/// Style and alignment are dropped; one line per entry.
		/// </summary>
		public string Text()
		{
			StringBuilder sb = new StringBuilder();
			foreach (Zeile z in zeilen)
				sb.AppendLine(z.Text);
			return sb.ToString();
		}

		public void SchreibeRtf(string datei)
		{
			// RTF header: Courier New, A4 size and 2 cm margins in twips, font size 9 pt (fs18
			// counts half-points).
			StringBuilder sb = new StringBuilder(@"{\rtf1\ansi\ansicpg1252\deff0{\fonttbl{\f0\fmodern Courier New;}}\paperw11906\paperh16838\margl1134\margr1134\f0\fs18" + "\r\n");
			foreach (Zeile z in zeilen)
			{
				sb.Append(z.Ausrichtung == Align.Center ? @"\pard\qc " : @"\pard\ql ");
				if ((z.Stil & FontStyleFlag.Bold) != 0) sb.Append(@"\b ");
				foreach (char c in z.Text)
					sb.Append(c == '\\' || c == '{' || c == '}' ? "\\" + c : c > 127 ? @"\u" + (int)c + "?" : c.ToString());
				sb.Append((z.Stil & FontStyleFlag.Bold) != 0 ? @"\b0\par" : @"\par").Append("\r\n");
			}
			File.WriteAllText(datei, sb.Append("}").ToString(), Encoding.ASCII);
		}

		// einfache PDF-Datei: A4, Courier 9 pt, 70 Zeilen je Seite
		public void SchreibePdf(string datei)
		{
			// The object at index i is PDF object i+1. Slot 1 (object 2, the page tree) is filled
			// once all pages are known; objects 3 and 4 are the fonts F1 and F2.
			List<string> obj = new List<string>();
			obj.Add("<< /Type /Catalog /Pages 2 0 R >>");
			obj.Add(null);
			obj.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>");
			obj.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Courier-Bold /Encoding /WinAnsiEncoding >>");
			StringBuilder kids = new StringBuilder();
			// At least one page is written even with no lines; 150 lines give pages s = 0, 1, 2.
			for (int s = 0; s == 0 || s * 70 < zeilen.Count; s++)
			{
				StringBuilder st = new StringBuilder();
				for (int i = s * 70; i < zeilen.Count && i < (s + 1) * 70; i++)
				{
					Zeile z = zeilen[i];
					double x = z.Ausrichtung == Align.Center ? (595 - z.Text.Length * 5.4) / 2 : 40;
					st.Append("BT /F" + ((z.Stil & FontStyleFlag.Bold) != 0 ? 2 : 1) + " 9 Tf " + ((int)x) + " " + (800 - (i - s * 70) * 11) + " Td (");
					foreach (char c in z.Text)
						st.Append(c == '\\' || c == '(' || c == ')' ? "\\" + c : c > 126 ? "\\" + Convert.ToString(c < 256 ? (int)c : 63, 8) : c.ToString());
					st.Append(") Tj ET\n");
				}
				// The page becomes object Count+1 and its content stream the next one, Count+2;
				// kids then takes Count, which is the page's own number.
				obj.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R /F2 4 0 R >> >> /Contents " + (obj.Count + 2) + " 0 R >>");
				kids.Append((obj.Count) + " 0 R ");
				obj.Add("<< /Length " + st.Length + " >>\nstream\n" + st + "endstream");
			}
			// After the four fixed objects each page adds two, so (Count-4)/2 is the page count.
			obj[1] = "<< /Type /Pages /Kids [" + kids + "] /Count " + (obj.Count - 4) / 2 + " >>";
			StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
			// The xref has one entry per object plus the free entry 0; each offset is the text
			// length before the object, which equals the byte offset because all output is ASCII.
			StringBuilder xref = new StringBuilder("xref\n0 " + (obj.Count + 1) + "\n0000000000 65535 f \n");
			for (int i = 0; i < obj.Count; i++)
			{
				xref.Append(pdf.Length.ToString("0000000000") + " 00000 n \n");
				pdf.Append((i + 1) + " 0 obj\n" + obj[i] + "\nendobj\n");
			}
			// startxref must point at the xref table, which begins right after the last object.
			int start = pdf.Length;
			pdf.Append(xref).Append("trailer\n<< /Size " + (obj.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + start + "\n%%EOF\n");
			File.WriteAllText(datei, pdf.ToString(), Encoding.ASCII);
		}
	}
}
