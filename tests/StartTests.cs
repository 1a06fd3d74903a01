/*
 * These tests cover start-up and the print-range screen. They check that the first run writes the
 * definition file and a later run reads edits back from it. They also cover a failed database
 * connection, an unreadable definition, the radio option chosen by the command field, date checks,
 * F3 restore, and the staff number saved by F1. Harness.Run runs the screen in process, while
 * Harness.RunProcess runs the program as a separate process and returns its output.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Npgsql;
using Xunit;

namespace H7601DK.Tests
{
	/// <summary>Start, the print-range screen and its own keys.</summary>
	public class StartTests
	{
		/// <summary>
		/// The database's own clock gives the date the screen is expected to show on start.
		/// </summary>
		static string Today()
		{
			using (var cnn = Harness.Open())
			using (var cmd = new NpgsqlCommand("SELECT to_char(now(), 'YYYY/MM/DD')", cnn))
			{
				return (string)cmd.ExecuteScalar();
			}
		}

		/// <summary>
		/// The search is depth-first over the nested controls and returns the first control of type
		/// T whose trimmed text matches, or null.
		/// </summary>
		static T Find<T>(Control parent, string text) where T : Control
		{
			foreach (Control c in parent.Controls)
			{
				if (c is T && c.Text.Trim() == text)
				{
					return (T)c;
				}
				T found = Find<T>(c, text);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		[Fact]
		public void Start_writes_the_definition_then_reads_it_and_shows_header_keys_and_today()
		{
			// Two BUMON rows and SIME 20 are seeded, so gdtbBumonC must hold 2 rows and gint締日
			// must be 20.
			Harness.Database("INSERT INTO BUMON VALUES (1, 10, '食品', 0), (1, 20, 'たばこ', 1)", "UPDATE SYSTM SET SIME = 20");
			Harness.Settings();
			Harness.Run(s =>
			{
				var hp = s.Screen.CntHP.mcntHP_NAME;
				Assert.Equal(new[] { "店別売上日報", "H7601DK", "店舗番号:", "1", "端末番号:", "1", "担当者:", "00001" }, new[] { hp[0], hp[1], hp[3], hp[4], hp[5], hp[6], hp[7], hp[8] });
				Assert.StartsWith("Ver ", hp[2]);
				var fp = s.Screen.CntFP;
				Assert.Equal(new[] { "終了", "表示", "即印字", "ＰＤＦ", "ＣＳＶ" }, new[] { 1, 5, 6, 7, 8 }.Select(i => fp.mcntFPstrB_NAME[i]));
				Assert.True(new[] { 1, 5, 6, 7, 8 }.All(i => fp.mcntFPintF_FUNC[i]));
				// Keys 3, 13 and 17 are not in mcntFPintF_FUNC but are still on in Fkey.
				Assert.True(new[] { 3, 13, 17 }.All(i => !fp.mcntFPintF_FUNC[i] && s.Screen.Fkey[i]));
				Assert.Equal(Today(), s.Screen.txt日付From.Text);
				Assert.Equal(s.Screen.txt日付From.Text.Length, s.Screen.txt日付From.SelectionLength);
				Assert.Equal("0", s.Screen.txt店舗From.Text);
				Assert.Equal("99999", s.Screen.txt店舗To.Text);
				Assert.Equal(4, ModH7601DK_Main.gint期首);
				Assert.Equal(20, ModH7601DK_Main.gint締日);
				Assert.Equal(2, ModH7601DK_Main.gdtbBumonC.Rows.Count);
				s.Key(Keys.F1);
			});
			Assert.True(File.Exists(Harness.Definition));

			// The second run must show the edited title in header slot 0 and the printer name in
			// slot 11, proving the file is read back.
			Harness.EditDefinition("店別売上日報  ", "店別売上テスト");
			Harness.EditDefinition("<Xmlプリンター />", "<Xmlプリンター>PDF</Xmlプリンター>");
			Harness.Run(s =>
			{
				Assert.Equal("店別売上テスト", s.Screen.CntHP.mcntHP_NAME[0]);
				Assert.Equal("PDF", s.Screen.CntHP.mcntHP_NAME[11]);
				s.Key(Keys.F1);
			});
		}

		[Fact]
		public void Start_with_the_database_down_says_so_and_ends()
		{
			Harness.Database();
			// Port 1 with a 3-second timeout makes the connection fail, and the missing "END"
			// shows the process stops before its normal end.
			Harness.Settings("Host=localhost;Port=1;Database=h7601dk_test;Username=postgres;Timeout=3");
			string output = Harness.RunProcess();
			Assert.Contains("MSG: データベースに接続できませんでした。強制終了いたします。", output);
			Assert.DoesNotContain("END", output);
		}

		[Fact]
		public void An_unreadable_definition_shows_message_90_and_the_screen_closes()
		{
			Harness.Database();
			Harness.Settings();
			// A cut-off XML file in the Harness.Sjis encoding must give the message and then still
			// reach "END".
			File.WriteAllText(Harness.Definition, "<XmlData><Xml名称>", Harness.Sjis);
			string output = Harness.RunProcess();
			Assert.Contains("MSG: 画面定義ファイルが読み込めません。", output);
			Assert.Contains("END", output);
		}

		[Fact]
		public void The_first_command_field_checks_a_radio_option_of_group_2()
		{
			Harness.Database();
			Harness.Settings();
			Harness.Run(s => s.Key(Keys.F1));
			// The first run writes the definition, and the edit then changes the Dummy field
			// before each later run.
			Harness.EditDefinition("　Dummy,0,期間指定", "　Dummy,1,期間指定");
			// Command "3" picks one option, while an empty or unknown command falls back to the
			// other. The command is set on gudtCommandData[1] before the screen starts.
			foreach (var (command, option) in new[] { ("3", "月　次"), ("", "期間指定"), ("x", "期間指定") })
			{
				Harness.Run(s =>
				{
					var radio = Find<RadioButton>(s.Screen, option);
					Assert.True(radio.Visible && radio.Checked, command);
					s.Key(Keys.F1);
				}, host => ModH7601DK_Main.gudtCommandData[1].mstrCommand = command);
			}
		}

		[Fact]
		public void A_date_that_is_no_date_shows_its_guidance_and_a_good_one_clears_it()
		{
			Harness.Database();
			Harness.Settings();
			Harness.Run(s =>
			{
				s.Type(s.Screen.txt日付From, "2026/13/45");
				Assert.True(s.Screen.mblnERR_On);
				// An impossible date turns on mblnERR_On and shows that item's mstrMemo1 as
				// guidance.
				Assert.Equal(ModH7601DK_Main.gudt項目Data[3].mstrMemo1.Trim(), s.Line.Trim());
				s.Type(s.Screen.txt日付From, "20261210");
				Assert.False(s.Screen.mblnERR_On);
				Assert.Equal("", s.Line.Trim());
				// Eight digits are accepted and shown with slashes.
				Assert.Equal("2026/12/10", s.Screen.txt日付From.Text);
				// a store box holds at most its 5 bytes
				s.Screen.txt店舗To.Text = "123456";
				Assert.Equal("99999", s.Screen.txt店舗To.Text);
				s.Key(Keys.F1);
			});
		}

		[Fact]
		public void F3_restores_the_inputs_Shift_F1_changes_the_staff_and_F1_saves_it()
		{
			Harness.Database();
			// The settings edit presets a last CSV path, which must survive the save done by F1.
			Harness.Settings(edit: d => { d.XmlCSV_WRITE_PATHLast = "/tmp/last"; return d; });
			Harness.Run(s =>
			{
				string today = s.Screen.txt日付From.Text;
				s.Type(s.Screen.txt日付From, "2020/01/02");
				s.Type(s.Screen.txt店舗From, "5");
				s.Key(Keys.F3);
				Assert.Equal(today, s.Screen.txt日付From.Text);
				Assert.Equal("0", s.Screen.txt店舗From.Text);
				s.Inputs.Enqueue("123");
				s.Key(Keys.Shift | Keys.F1);
				// The typed "123" is padded with zeros to five digits.
				Assert.Equal("00123", s.Screen.CntHP.mcntHP_NAME[8]);
				s.Key(Keys.F1);
			});
			var saved = Harness.ReadSettings();
			Assert.Equal("00123", saved.Xml担当者);
			Assert.Equal("/tmp/last", saved.XmlCSV_WRITE_PATHLast);
			Harness.Run(s =>
			{
				Assert.Equal("00123", s.Screen.CntHP.mcntHP_NAME[8]);
				s.Key(Keys.F1);
			});
		}
	}
}
