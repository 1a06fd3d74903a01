/*
 * End-to-end xUnit tests of the F8 CSV output. Each test seeds the database through Harness,
 * writes settings, and runs the program with a scripted Session of keys, typed dates and queued
 * file-dialog answers. It then checks the CSV lines, the status line, the messages and the
 * dialogs. Column indices follow the heading row: 3 customers, 5 sales, 7 P sales, 9 S sales, 11
 * margin, 12 margin rate and 16 sales against last year.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace H7601DK.Tests
{
	/// <summary>F5–F8 aggregation through the two query screens, and F8 ＣＳＶ.</summary>
	public class CsvTests
	{
		// 本店 (1), 駅前店 (2, sold last year only after the day), 新店 (3, nothing last year);
		// departments 10 (BKUBN2 0), 20 (1: left out), 30 (2: sales without margin).
		static readonly string[] Stores =
		{
			"INSERT INTO TENPO VALUES (1, 1, '本店'), (1, 2, '駅前店'), (1, 3, '新店')",
			"INSERT INTO BUMON VALUES (1, 10, '食品', 0), (1, 20, 'たばこ', 1), (1, 30, '雑貨', 2)",
		};

		/// <summary>
		/// Store 1's day sales are 3000 - 500 + 1500 = 4000, with department 20 left out. The
		/// 20261130 row lies outside every window, and the 2025 rows give last year's figures.
		/// </summary>
		internal static readonly string[] Day20261210 = Stores.Concat(new[]
		{
			"INSERT INTO YOSAN VALUES (1, 10, 20261210, 5000), (1, 10, 20261206, 5000), (1, 10, 20261201, 5000), (1, 20, 20261210, 9999), (2, 10, 20261210, 4000)",
			// TENPO, BUMON, S_DATE, SYOHN, DENP, REGKB, REGNO, KOSU, URKEI, UKEI, DKEI, KUBN
			@"INSERT INTO URTZM VALUES
				(1, 10, 20261210, 1, 1, 1, 1, 3, 3000, 3000, 2100, 1),
				(1, 30, 20261210, 2, 1, 1, 1, 2, 1500, 2000, 900, 1),
				(1, 20, 20261210, 3, 2, 1, 1, 1, 600, 600, 540, 1),
				(1, 10, 20261210, 1, 3, 1, 1, -1, -500, -500, -350, 2),
				(1, 10, 20261210, 0, 4, 1, 1, 0, 0, 0, 0, 94),
				(1, 10, 20261206, 1, 5, 1, 1, 4, 4000, 4000, 3000, 1),
				(1, 10, 20261202, 1, 6, 1, 1, 5, 5000, 5000, 4000, 1),
				(1, 10, 20261130, 1, 7, 1, 1, 9, 9999, 9999, 1, 1),
				(2, 10, 20261210, 1, 1, 1, 2, 2, 2000, 2500, 1000, 1),
				(3, 30, 20261210, 2, 1, 1, 3, 1, 1000, 1000, 600, 1),
				(1, 10, 20251210, 1, 1, 1, 1, 3, 3200, 3200, 2000, 1),
				(1, 10, 20251205, 1, 2, 1, 1, 1, 800, 800, 500, 1),
				(1, 10, 20251201, 1, 3, 1, 1, 1, 1000, 1000, 700, 1),
				(2, 10, 20251225, 1, 1, 1, 2, 1, 700, 700, 400, 1)",
		}).ToArray();

		/// <summary>F8 on date with the file answered by file; the CSV's lines (Shift_JIS).</summary>
		internal static string[] Csv(string date, Session s, string file)
		{
			// The file is deleted first, so one left over from an earlier run never counts as
			// output; a null return means nothing was written.
			File.Delete(file);
			// Queued before F8 so that the save dialog is answered with this path.
			s.Files.Enqueue(file);
			s.Type(s.Screen.txt日付From, date);
			s.Key(Keys.F8);
			return File.Exists(file) ? File.ReadAllLines(file, Harness.Sjis) : null;
		}

		/// <summary>The CSV of date in a run of its own with the shipped settings.</summary>
		static string[] RunCsv(string date, string name)
		{
			// Uses fresh shipped settings for every run, and F1 then ends the run.
			Harness.Settings();
			string[] lines = null;
			Harness.Run(s => { lines = Csv(date, s, Path.Combine(Harness.Work, name)); s.Key(Keys.F1); });
			return lines;
		}

		[Fact]
		public void F8_writes_three_lines_a_store_then_the_subtotal_the_new_store_and_the_total()
		{
			Harness.Database(Day20261210);
			// CSV_WRITE_PATH /tmp with Last "0" makes the dialog open in /tmp, as the dialog
			// record asserted below shows.
			Harness.Settings(edit: d => { d.XmlCSV_WRITE_PATH = "/tmp"; d.XmlCSV_WRITE_Last = "0"; return d; });
			string file = Path.Combine(Harness.Work, "日報.csv");
			string[] lines = null;
			var session = Harness.Run(s =>
			{
				lines = Csv("2026/12/10", s, file);
				Assert.Equal("ＣＳＶファイルの書込みが終了しました。", s.Line);
				s.Key(Keys.F1);
			});
			Assert.Equal("店別売上日報ＣＳＶ書出し|店別売上日報_H7601DK.csv|/tmp|CSVファイル(*.csv)|*.CSV", session.Dialogs.Single());
			// Store 1 works out as follows: P is 3000 - 500 = 2500, and S is 1500, since 1500/2000
			// is under 90%. Margin is (3000 - 2100) + (-500 + 350) = 750, the rate is 750/4000 =
			// 18.75, the budget ratio is 4000/5000 = 80.00, and against last year it is 4000/3200
			// = 125.00. Seven days adds 12/06 for 8000, and the month adds 12/02 for 13000.
			Assert.Equal(new[]
			{
				"店別売上日報(H7601DK)",
				"",
				"基準日付 :      ,2026/12/10,",
				"店番,店名,,客数,客点数,売上金額,構成比,(P売上金),構成比,(S売上金),構成比,粗利金額,粗利率,前粗利率,構成比,予算対比,売上前対,",
				"1,本店,本　　日,2,2.00,4000,57.14,2500,62.50,1500,37.50,750,18.75,37.50,42.86,80.00,125.00,",
				"1,本店,７日累計,3,2.67,8000,72.73,6500,81.25,1500,18.75,1750,21.88,37.50,63.64,,200.00,",
				"1,本店,当月累計,4,3.25,13000,81.25,11500,88.46,1500,11.54,2750,21.15,36.00,73.33,86.67,260.00,",
				"2,駅前店,本　　日,1,2.00,2000,28.57,0,0.00,2000,100.00,1000,50.00,0.00,57.14,50.00,0.00,",
			}, lines.Take(8));
			Assert.Equal(",[    小 計 ],本　　日,3,2.00,6000,85.71,2500,41.67,3500,58.33,1750,29.17,37.50,100.00,66.67,187.50,", lines[10]);
			// Shares are 4000/7000 = 57.14 and 2000/7000 = 28.57, the subtotal's 6000 gives 85.71,
			// and the new store's 1000 gives 14.29.
			Assert.Equal("3,新店,本　　日,1,1.00,1000,14.29,1000,100.00,0,0.00,0,0.00,0.00,0.00,0.00,0.00,", lines[13]);
			Assert.Equal(",[ 総 合 計 ],本　　日,4,1.75,7000,100.00,3500,50.00,3500,50.00,1750,25.00,37.50, 100.00,77.78,218.75,", lines[16]);
			Assert.Equal(19, lines.Length);
			// The chosen directory was saved back to the settings file.
			Assert.Equal(Harness.Work, Harness.ReadSettings().XmlCSV_WRITE_PATHLast);
		}

		[Fact]
		public void F8_cancelled_or_locked_or_without_data_or_stores_shows_its_message()
		{
			Harness.Database(Day20261210);
			Harness.Settings();
			Harness.Run(s => s.Key(Keys.F1));
			Harness.EditDefinition("Dummy,0,プリント店舗,220,410", "Dummy,1,プリント店舗,220,410");
			string file = Path.Combine(Harness.Work, "locked.csv");
			File.WriteAllText(file, "");
			Harness.Run(s =>
			{
				// A null answer plays the part of a cancelled dialog.
				s.Files.Enqueue(null);
				s.Key(Keys.F8);
				Assert.Equal("ファイルの選択が取り消されました。", s.Line);
				// The file is held with FileShare.None while F8 runs, so the output finds it in
				// use and leaves it empty.
				using (new FileStream(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
				{
					s.Files.Enqueue(file);
					s.Key(Keys.F8);
				}
				Assert.Equal("ＣＳＶファイルが他のプログラムで使用中です。", s.Line);
				Assert.Equal("", File.ReadAllText(file));

				// A date with no sales gives the no-data message.
				s.Type(s.Screen.txt日付From, "2026/06/01");
				s.Key(Keys.F8);
				Assert.Equal(new[] { "該当するデータがありません。" }, s.Messages);

				s.Type(s.Screen.txt日付From, "2026/12/10");
				// With both boxes cleared, F5 reports an input error.
				s.Screen.chk1_1.Checked = false;
				s.Screen.chk1_2.Checked = false;
				s.Key(Keys.F5);
				Assert.Equal("入力項目に誤りがあります。", s.Line);
				s.Key(Keys.F1);
			});
		}

		[Fact]
		public void Cancel_on_a_query_screen_gives_no_output_and_the_screen_stays()
		{
			Harness.Database(Day20261210);
			Harness.Settings();
			string file = Path.Combine(Harness.Work, "cancel.csv");
			Harness.Run(s =>
			{
				// A run that went through first leaves no count behind for the cancelled one.
				Assert.NotNull(Csv("2026/12/10", s, file));
				s.Dialogs.Clear();
				var query = ModH7601DK_Main.gFrmモニター明細;
				// Clicks 中止 once the query screen becomes visible; BeginInvoke lets the screen
				// finish showing first.
				EventHandler cancel = (o, e) => query.BeginInvoke((Action)(() => query.Controls.OfType<Button>().Single(b => b.Text == "中止").PerformClick()));
				query.VisibleChanged += cancel;
				Assert.Null(Csv("2026/12/10", s, file));
				query.VisibleChanged -= cancel;
				// The cancelled run opens no save dialog and leaves the main screen up.
				Assert.Empty(s.Dialogs);
				Assert.True(s.Screen.Visible);
				s.Key(Keys.F1);
			});
		}

		[Fact]
		public void The_list_price_split_is_at_90_percent_and_a_zero_amount_goes_to_neither()
		{
			Harness.Database(Stores.Concat(new[]
			{
				@"INSERT INTO URTZM VALUES
					(1, 10, 20261210, 1, 1, 1, 1, 1, 900, 1000, 0, 1),
					(1, 10, 20261210, 1, 1, 1, 1, 1, 899, 1000, 0, 1),
					(1, 10, 20261210, 1, 1, 1, 1, 1, 500, 0, 0, 1),
					(1, 10, 20251210, 1, 1, 1, 1, 1, 100, 100, 0, 1)",
			}).ToArray());
			string[] lines = RunCsv("2026/12/10", "ps.csv");
			var day = lines[4].Split(',');
			// 900/1000 is exactly 90% and counts as P, while 899/1000 counts as S. The row of 500
			// with UKEI 0 counts as neither but still adds to sales: 900 + 899 + 500 = 2299.
			Assert.Equal(new[] { "2299", "900", "899" }, new[] { day[5], day[7], day[9] });
		}

		[Fact]
		public void Customers_count_by_slip_type_and_department_class()
		{
			Harness.Database(Stores.Concat(new[]
			{
				@"INSERT INTO URTZM VALUES
					(1, 10, 20261210, 1, 1, 1, 1, 2, 200, 200, 0, 1),
					(1, 20, 20261210, 1, 1, 1, 1, 5, 500, 500, 0, 1),
					(1, 20, 20261210, 1, 2, 1, 1, 1, 100, 100, 0, 1),
					(1, 10, 20261210, 1, 3, 1, 1, 1, 100, 100, 0, 1),
					(1, 10, 20261210, 1, 3, 1, 2, 1, 100, 100, 0, 1),
					(1, 10, 20261210, 1, 4, 1, 1, -1, -100, -100, 0, 2),
					(1, 10, 20261210, 1, 5, 1, 1, 0, 50, 0, 0, 93),
					(1, 20, 20261210, 1, 6, 1, 1, 0, 50, 0, 0, 93),
					(1, 10, 20261210, 1, 7, 1, 1, 0, 0, 0, 0, 94),
					(1, 10, 20251210, 1, 1, 1, 1, 1, 100, 100, 0, 1)",
			}).ToArray());
			string[] lines = RunCsv("2026/12/10", "kyaku.csv");
			// sales 1 + 0 (only BKUBN2 1) + 2 (two registers) - 1 (return) - 2 (93) + 0 (93, BKUBN2 1) + 2 (94) = 2
			// items 2 + 0 + 2 - 1 = 3; sales without 93/94 and department 20: 200 + 200 - 100 = 300
			var day = lines[4].Split(',');
			Assert.Equal(new[] { "2", "1.50", "300" }, new[] { day[3], day[4], day[5] });
		}

		[Fact]
		public void The_windows_are_the_day_its_seven_days_and_the_closing_month_to_date()
		{
			Harness.Database(Stores.Concat(new[]
			{
				"UPDATE SYSTM SET SIME = 20",
				@"INSERT INTO URTZM VALUES
					(1, 10, 20261225, 1, 1, 1, 1, 1, 1, 1, 0, 1),
					(1, 10, 20261219, 1, 2, 1, 1, 1, 10, 10, 0, 1),
					(1, 10, 20261221, 1, 3, 1, 1, 1, 100, 100, 0, 1),
					(1, 10, 20261220, 1, 4, 1, 1, 1, 1000, 1000, 0, 1),
					(1, 10, 20261218, 1, 5, 1, 1, 1, 10000, 10000, 0, 1),
					(1, 10, 20251225, 1, 1, 1, 1, 1, 7, 7, 0, 1),
					(1, 10, 20251221, 1, 1, 1, 1, 1, 70, 70, 0, 1),
					(1, 10, 20251220, 1, 1, 1, 1, 1, 700, 700, 0, 1),
					(2, 10, 20260115, 1, 1, 1, 1, 1, 5, 5, 0, 1),
					(2, 10, 20251226, 1, 1, 1, 1, 1, 5, 5, 0, 1)",
			}).ToArray());
			string[] lines = RunCsv("2026/12/25", "window.csv");
			// day 12/25; seven days 12/19–12/25; month with 締日 20: 12/21–12/25, last year's likewise.
			// Store 2 sold in last year's closing month (2025/12/21–2026/01/20), so it is no new store.
			var rows = lines.Skip(4).Select(l => l.Split(',')).ToArray();
			// Sales are 1 for the day, 1 + 10 + 100 + 1000 = 1111 for seven days, and 1 + 100 =
			// 101 for the month; the 12/18 row falls outside all windows.
			Assert.Equal(new[] { "1", "1111", "101" }, new[] { rows[0][5], rows[1][5], rows[2][5] });
			// Against last year: 1/7 = 14.29, 1111/777 = 142.99 (last year 7 + 70 + 700), and
			// 101/77 = 131.17 (last year 7 + 70).
			Assert.Equal(new[] { "14.29", "142.99", "131.17" }, new[] { rows[0][16], rows[1][16], rows[2][16] });
			Assert.Equal(new[] { "1", "2", "[    小 計 ]" }, new[] { rows[0][0], rows[3][0], rows[6][1] });
		}

		[Fact]
		public void A_margin_without_sales_of_its_own_gives_a_zero_rate()
		{
			Harness.Database(Stores.Concat(new[]
			{
				@"INSERT INTO URTZM VALUES
					(1, 10, 20261210, 1, 1, 1, 1, 1, 1000, 1000, 600, 1),
					(1, 30, 20261210, 1, 2, 1, 1, -1, -1000, -1000, -600, 2),
					(2, 10, 20261210, 1, 1, 1, 1, 1, 500, 500, 100, 1),
					(1, 10, 20251210, 1, 1, 1, 1, 1, 100, 100, 0, 1),
					(2, 10, 20251210, 1, 1, 1, 1, 1, 100, 100, 0, 1)",
			}).ToArray());
			string[] lines = RunCsv("2026/12/10", "margin.csv");
			var day = lines[4].Split(',');
			// Store 1 nets 1000 - 1000 = 0 in sales. Margin counts only department 10, 1000 - 600
			// = 400, because department 30 has none, and zero sales make the rate 0.00.
			Assert.Equal(new[] { "0", "400", "0.00" }, new[] { day[5], day[11], day[12] });
		}
	}
}
