using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Npgsql;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace H7601DK.Tests
{
	/// <summary>
	/// Runs the program in this process on a test database: settings and screen definition beside the
	/// runner (Application.StartupPath), message boxes and file dialogs answered by a watcher.
	/// </summary>
	static class Harness
	{
		public static readonly string ConnStr = "Host=localhost;Port=" + (Environment.GetEnvironmentVariable("H7601DK_PGPORT") ?? "55432") + ";Database=h7601dk_test;Username=postgres";
		public static readonly Encoding Sjis = Encoding.GetEncoding("Shift_JIS");
		public static string Ini => Path.Combine(Application.StartupPath, "INI", "初期設定.xml");
		public static string Definition => Path.Combine(Application.StartupPath, "INI", "H7601DK_店別売上日報.xml");
		public static readonly string Work = Path.Combine(Path.GetTempPath(), "h7601dk-tests");
		static clsCommDB.mclsCommDB.Xml初期設定Data? shipped;
		static bool created;

		/// <summary>A new test database from db/schema.sql (once a run), its data tables emptied, then the rows given.</summary>
		public static void Database(params string[] sql)
		{
			if (!created)
			{
				using (var cnn = new NpgsqlConnection(ConnStr.Replace("h7601dk_test", "postgres")))
				{
					cnn.Open();
					Exec(cnn, "DROP DATABASE IF EXISTS h7601dk_test");
					Exec(cnn, "CREATE DATABASE h7601dk_test");
				}
				using (var cnn = Open())
				{
					Exec(cnn, File.ReadAllText(Path.Combine(Root, "db", "schema.sql")));
				}
				created = true;
			}
			using (var cnn = Open())
			{
				Exec(cnn, "TRUNCATE TENPO, BUMON, YOSAN, URTZM; UPDATE SYSTM SET SIME = 0");
				foreach (string s in sql)
				{
					Exec(cnn, s);
				}
			}
			Directory.CreateDirectory(Work);
		}

		public static NpgsqlConnection Open()
		{
			var cnn = new NpgsqlConnection(ConnStr);
			cnn.Open();
			return cnn;
		}

		static void Exec(NpgsqlConnection cnn, string sql)
		{
			using (var cmd = new NpgsqlCommand(sql, cnn))
			{
				cmd.ExecuteNonQuery();
			}
		}

		public static string Root
		{
			get
			{
				string dir = Application.StartupPath;
				while (!File.Exists(Path.Combine(dir, "db", "schema.sql")))
				{
					dir = Path.GetDirectoryName(dir);
				}
				return dir;
			}
		}

		/// <summary>
		/// Writes the common settings: the shipped file, pointed at the test database, then changed by edit;
		/// the screen definition is removed, so that the next start writes its defaults.
		/// </summary>
		public static void Settings(string conn = null, Func<clsCommDB.mclsCommDB.Xml初期設定Data, clsCommDB.mclsCommDB.Xml初期設定Data> edit = null)
		{
			var serializer = new XmlSerializer(typeof(clsCommDB.mclsCommDB.Xml初期設定Data));
			if (shipped == null)
			{
				using (var r = new StreamReader(Path.Combine(Root, "src", "INI", "初期設定.xml"), Sjis))
				{
					shipped = (clsCommDB.mclsCommDB.Xml初期設定Data)serializer.Deserialize(r);
				}
			}
			var data = shipped.Value;
			data.Xmlオラクル = conn ?? ConnStr;
			data.XmlCSV_WRITE_PATHLast = "";
			if (edit != null)
			{
				data = edit(data);
			}
			Directory.CreateDirectory(Path.GetDirectoryName(Ini));
			File.Delete(Definition);
			using (var w = new StreamWriter(Ini, false, Sjis))
			{
				serializer.Serialize(w, data);
			}
		}

		public static clsCommDB.mclsCommDB.Xml初期設定Data ReadSettings()
		{
			using (var r = new StreamReader(Ini, Sjis))
			{
				return (clsCommDB.mclsCommDB.Xml初期設定Data)new XmlSerializer(typeof(clsCommDB.mclsCommDB.Xml初期設定Data)).Deserialize(r);
			}
		}

		/// <summary>Changes the screen definition file's text (Shift_JIS), written with its defaults by a run before.</summary>
		public static void EditDefinition(string from, string to)
		{
			string text = File.ReadAllText(Definition, Sjis);
			Xunit.Assert.Contains(from, text);
			File.WriteAllText(Definition, text.Replace(from, to), Sjis);
		}

		/// <summary>
		/// Starts the program as Main does and runs script on the print-range screen once it is shown.
		/// onLoad runs after the host's own Load.
		/// </summary>
		public static Session Run(Action<Session> script, Action<mFrmH7601DK> onLoad = null)
		{
			typeof(ModH7601DK_Main).TypeInitializer.Invoke(null, null);
			var session = new Session();
			var host = new mFrmH7601DK();
			if (onLoad != null)
			{
				host.Load += (s, e) => onLoad(host);
			}
			session.Screen = ModH7601DK_Main.gFrmプリント範囲;
			session.Screen.Shown += (s, e) => session.Screen.BeginInvoke((Action)(() =>
			{
				try
				{
					script(session);
				}
				catch (Exception ex)
				{
					session.Error = ex;
					session.Screen.Close();
				}
			}));
			Form[] forms = { session.Screen, ModH7601DK_Main.gFrm集計明細, ModH7601DK_Main.gFrmモニター明細, ModH7601DK_Main.gFrmMs_Get, host };
			using (var watcher = Watch(session.Messages, session.Files, session.Inputs, session.Dialogs, session.Answers))
			{
				Application.Run(host);
			}
			// Forms left to the finalizer make Mono hang when the runner ends.
			foreach (Form f in forms)
			{
				f.Dispose();
			}
			if (session.Error != null)
			{
				throw new Exception("script failed", session.Error);
			}
			return session;
		}

		/// <summary>
		/// Closes each message box (its text kept in messages), answers each file dialog with the next
		/// path of files (null: cancelled; the dialog's settings kept in dialogs) and each input box with
		/// the next of inputs; any other form named in answers is handed to its answer once.
		/// </summary>
		public static IDisposable Watch(List<string> messages, Queue<string> files, Queue<string> inputs, List<string> dialogs = null, Dictionary<string, Action<Form>> answers = null)
		{
			var timer = new Timer { Interval = 150 };
			var flags = BindingFlags.Instance | BindingFlags.NonPublic;
			var answered = new HashSet<Form>();
			timer.Tick += (s, e) =>
			{
				foreach (Form f in new ArrayList(Application.OpenForms))
				{
					if (f.GetType().Name == "MessageBoxForm")
					{
						messages.Add((string)f.GetType().GetField("msgbox_text", flags).GetValue(f));
						f.Close();
					}
					else if (answers != null && answers.ContainsKey(f.GetType().Name) && f.Visible && answered.Add(f))
					{
						answers[f.GetType().Name](f);
					}
					else if (f.GetType() == typeof(Form) && inputs.Count > 0)
					{
						f.Controls.OfType<TextBox>().First().Text = inputs.Dequeue();
						f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
					}
					else if (f.GetType().Name == "DialogForm" && f.Visible)
					{
						var dialog = (FileDialog)f.GetType().GetField("owner", flags).GetValue(f);
						dialogs?.Add(dialog.Title + "|" + dialog.FileName + "|" + dialog.InitialDirectory + "|" + dialog.Filter);
						string path = files.Count > 0 ? files.Dequeue() : null;
						if (path == null)
						{
							((Button)typeof(FileDialog).GetField("cancelButton", flags).GetValue(dialog)).PerformClick();
						}
						else
						{
							((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(dialog)).Text = path;
							((Button)typeof(FileDialog).GetField("openSaveButton", flags).GetValue(dialog)).PerformClick();
						}
					}
				}
			};
			timer.Start();
			return timer;
		}

		/// <summary>Runs this test assembly as the program (Launcher) in another process; its output lines.</summary>
		public static string RunProcess(string args = "")
		{
			var psi = new ProcessStartInfo("mono", "\"" + Assembly.GetExecutingAssembly().Location + "\" " + args)
			{
				UseShellExecute = false,
				RedirectStandardOutput = true,
				WorkingDirectory = Application.StartupPath,
			};
			psi.EnvironmentVariables["MONO_IOMAP"] = "all";
			using (var p = Process.Start(psi))
			{
				string output = p.StandardOutput.ReadToEnd();
				Xunit.Assert.True(p.WaitForExit(60000), "the program did not end");
				return output;
			}
		}
	}

	/// <summary>One run of the program: its screen, the messages shown and the files to answer.</summary>
	class Session
	{
		public Frmプリント範囲.mFrmプリント範囲 Screen;
		public readonly List<string> Messages = new List<string>();
		public readonly Queue<string> Files = new Queue<string>();
		public readonly Queue<string> Inputs = new Queue<string>();
		public readonly List<string> Dialogs = new List<string>();
		public readonly Dictionary<string, Action<Form>> Answers = new Dictionary<string, Action<Form>>();
		public Exception Error;

		public string Line => Screen.CntFP.mcntFPstrMsg;

		/// <summary>A key pressed on the print-range screen.</summary>
		public void Key(Keys keys)
		{
			typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Screen, new object[] { new KeyEventArgs(keys) });
		}

		/// <summary>Types text into box and leaves it.</summary>
		public void Type(TextBox box, string text)
		{
			box.Focus();
			box.Text = text;
			Screen.SelectNextControl(box, true, true, true, true);
			Application.DoEvents();
		}
	}

	/// <summary>The program started as Main does, its message boxes written to standard output and closed.</summary>
	static class Launcher
	{
		[STAThread]
		static void Main()
		{
			var messages = new List<string>();
			var watcher = Harness.Watch(messages, new Queue<string>(), new Queue<string>());
			Action print = () =>
			{
				messages.ForEach(m => Console.WriteLine("MSG: " + m));
				messages.Clear();
			};
			// the program may end itself (ProjectData.EndApp) before Main returns
			AppDomain.CurrentDomain.ProcessExit += (s, e) => print();
			mFrmH7601DK.Main();
			print();
			Console.WriteLine("END");
		}
	}
}
