/*
 * These xUnit tests drive the report form through its function keys and check what comes out. F5
 * reads page one of the preview by reflection. F7 writes a PDF, which is turned back into text
 * with pdftotext. Shift+F5 picks the printer, and F6 prints through the cups-pdf queue. Each test
 * seeds the database and settings through Harness, runs the screen, and registers handlers in
 * s.Answers keyed by form name. The tests then compare the figures of each report line with the
 * CSV line in the same place.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace H7601DK.Tests
{
	/// <summary>
	/// F5 表示, F6 即印字, F7 ＰＤＦ through the report form, and Shift+F5 設定. Preview and print
	/// need a printer queue under Mono: the stand-in (stubs/printer.sh, cups-pdf), never a real printer.
	/// </summary>
	public class ReportTests
	{
		/// <summary>The figures of a CSV line: its fields after the label, without the empty ones.</summary>
		static string[] Figures(string line) => line.Split(',').Skip(3).Select(f => f.Trim()).Where(f => f != "").ToArray();

		/// <summary>Each data line of the report ends with the figures of the CSV line of the same place.</summary>
		static void SameFigures(string[] csv, IList<string[]> report)
		{
			// The first four CSV lines are skipped, so data line i is matched with report row i,
			// and the counts must agree.
			var data = csv.Skip(4).ToArray();
			Assert.Equal(data.Length, report.Count);
			for (int i = 0; i < data.Length; i++)
			{
				string[] figures = Figures(data[i]);
				// Only the tail of the row is compared: a row of 5 cells against 3 figures skips
				// 2, so the leading store number and name cells don't count.
				Assert.Equal(figures, report[i].Skip(report[i].Length - figures.Length));
			}
		}

		static string PdfText(string file)
		{
			// The path is quoted so names with spaces survive, and "-" sends the text to standard
			// output, which is read to its end.
			var psi = new ProcessStartInfo("pdftotext", "-q -layout \"" + file + "\" -") { UseShellExecute = false, RedirectStandardOutput = true };
			using (var p = Process.Start(psi))
			{
				return p.StandardOutput.ReadToEnd();
			}
		}

		[Fact]
		public void F5_previews_the_report_with_the_figures_of_the_csv()
		{
			Harness.Database(CsvTests.Day20261210);
			Harness.Settings();
			string[] csv = null;
			List<string[]> rows = null;
			Harness.Run(s =>
			{
				csv = CsvTests.Csv("2026/12/10", s, Path.Combine(Harness.Work, "f5.csv"));
				s.Answers["mFrmRptPrint"] = f =>
				{
					// the page as the preview draws it: its text items, a line for each height
					var flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
					// Page 1 is laid out through the private fncPage_Layout. Drawn lines are
					// dropped, and the text items are grouped by Y, so items at one height form a
					// row ordered by X.
					var items = ((IEnumerable)f.GetType().GetMethod("fncPage_Layout", flags).Invoke(f, new object[] { 1 })).Cast<object>()
						.Where(o => !(bool)o.GetType().GetField("mblnLine").GetValue(o))
						.Select(o => new { Y = (float)o.GetType().GetField("msngY").GetValue(o), X = (float)o.GetType().GetField("msngX").GetValue(o), Text = ((string)o.GetType().GetField("mstrText").GetValue(o)).Trim() });
					rows = items.GroupBy(o => o.Y).OrderBy(g => g.Key).Select(g => g.OrderBy(o => o.X).Select(o => o.Text).ToArray()).ToList();
					// The close button is pressed so the preview returns and the test can go on.
					f.Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<Button>()).Single(b => b.Text == "閉じる").PerformClick();
				};
				s.Key(Keys.F5);
				Assert.True(s.Screen.Visible);
				s.Key(Keys.F1);
			});
			// Rows 0 to 2 are the title, the date and page line, and the column headings; every
			// later row is data.
			Assert.Equal(new[] { "店別売上日報" }, rows[0]);
			Assert.Equal(new[] { "基準日付 : 2026/12/10", "H7601DK　　1 / 1 頁" }, rows[1]);
			Assert.Equal("店番,店名,客数,客点数,売上金額,構成比,(P売上金),構成比,(S売上金),構成比,粗利金額,粗利率,前粗利率,構成比,予算対比,売上前対", string.Join(",", rows[2]));
			SameFigures(csv, rows.Skip(3).ToList());
		}

		[Fact]
		public void F7_writes_the_chosen_pdf_and_a_cancelled_choice_gives_message_21_and_no_report()
		{
			Harness.Database(CsvTests.Day20261210);
			Harness.Settings();
			string pdf = Path.Combine(Harness.Work, "日報.pdf");
			// Deleting the target first means a file left by an earlier run cannot pass the test.
			File.Delete(pdf);
			string[] csv = null;
			bool shown = false;
			Harness.Run(s =>
			{
				csv = CsvTests.Csv("2026/12/10", s, Path.Combine(Harness.Work, "f7.csv"));
				s.Answers["mFrmRptPrint"] = f => shown = true;
				// A null in s.Files stands for a cancelled file dialog. The message must appear,
				// and the preview handler must never be called.
				s.Files.Enqueue(null);
				s.Key(Keys.F7);
				Assert.Equal("ファイルの選択が取り消されました。", s.Line);
				Assert.False(shown);
				s.Files.Enqueue(pdf);
				s.Key(Keys.F7);
				s.Key(Keys.F1);
			});
			var lines = PdfText(pdf).Split('\n').Select(l => l.Trim()).Where(l => l != "").ToList();
			Assert.Equal("店別売上日報", lines[0]);
			Assert.StartsWith("基準日付 : 2026/12/10", lines[1]);
			SameFigures(csv, lines.Skip(3).Select(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)).ToList());
		}

		[Fact]
		public void Shift_F5_chooses_the_stand_in_printer_and_F6_prints_on_it()
		{
			Harness.Database(CsvTests.Day20261210);
			Harness.Settings();
			// The start time is set one second back, so a PDF written in the same second as the
			// start still counts as new.
			DateTime start = DateTime.Now.AddSeconds(-1);
			Harness.Run(s =>
			{
				// Cancelling the settings form must leave gstrPrinterNm empty, while OK with "PDF"
				// chosen must store it.
				s.Answers["FrmH7601DK_設定"] = f => f.Controls.OfType<Button>().Single(b => b.Text == "キャンセル").PerformClick();
				s.Key(Keys.Shift | Keys.F5);
				Assert.Equal("", ModH7601DK_Main.gstrPrinterNm);
				s.Answers["FrmH7601DK_設定"] = f =>
				{
					f.Controls.OfType<ComboBox>().Single().SelectedItem = "PDF";
					f.Controls.OfType<Button>().Single(b => b.Text == "ＯＫ").PerformClick();
				};
				s.Key(Keys.Shift | Keys.F5);
				Assert.Equal("PDF", ModH7601DK_Main.gstrPrinterNm);
				s.Type(s.Screen.txt日付From, "2026/12/10");
				s.Key(Keys.F6);
				Assert.True(s.Screen.Visible);
				s.Key(Keys.F1);
			});
			// cups-pdf writes the page into the printing user's PDF folder (or the anonymous one)
			string[] folders = { Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF"), "/var/spool/cups-pdf/ANONYMOUS" };
			string printed = null;
			// The folders are polled up to 60 times at 500 ms, giving the queue up to 30 seconds
			// to produce a file newer than the start.
			for (int i = 0; i < 60 && printed == null; i++)
			{
				Thread.Sleep(500);
				printed = folders.Where(Directory.Exists).SelectMany(d => new DirectoryInfo(d).GetFiles("*.pdf"))
					.Where(f => f.LastWriteTime >= start).Select(f => f.FullName).FirstOrDefault();
			}
			Assert.NotNull(printed);
			// After the file appears, one more second passes before its text is read.
			Thread.Sleep(1000);
			string text = PdfText(printed);
			Assert.Contains("店別売上日報", text);
			Assert.Contains("2026/12/10", text);
		}
	}
}
