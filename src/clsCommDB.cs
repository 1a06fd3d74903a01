/*
 * Holds the state every screen shares: the settings read from and written back to INI\初期設定.xml
 * under mstrPATH in Shift_JIS, the database connection, the server date and time, one message
 * text, and the CSV target file. pfc共通開始 must run before pfcDBOpen, which takes its connection
 * string from Xmlオラクル, and the connection must be open before pfcGetSysdate and FncGET_MSG.
 * pfcCSV_Write_Main picks the file and sets mintCSV_Write_Status, and pfcCSV_Write_Item then
 * writes to that file line by line. psb共通終了 saves Xml初期設定, so values changed during the run
 * persist.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Npgsql;

namespace clsCommDB
{
	/// <summary>
	/// 共通処理（初期設定・データベース・メッセージ・ファイル出力）
	/// </summary>
	public class mclsCommDB
	{
		/// <summary>
		/// 初期設定XMLデータ
		/// </summary>
		public struct Xml初期設定Data
		{
			/// <summary>
			/// XmlSerializer maps these public fields to XML elements by name, so renaming a field
			/// stops existing files from filling it. An element missing from the file leaves its
			/// field null.
			/// </summary>
			public string Xml会社;
			public string Xml店舗;
			public string Xml名称;
			public string Xml端末;
			public string Xml端末名称;
			public string Xml担当者;
			public string Xml複数起動;
			public string Xmlオラクル;
			public string XmlCSV_READ_PATH;
			public string XmlCSV_READ_PATHLast;
			public string XmlCSV_READ_Last;
			public string XmlCSV_WRITE_PATH;
			public string XmlCSV_WRITE_PATHLast;
			public string XmlCSV_WRITE_Last;
			public string XmlEXCEL_PATH;
			public string XmlPDF_PATH;
			public string XmlLOG_PATH;
			public string XmlLOG;
			public string Xml端末Level;
			public string Xml担当Level;
			public string XmlメンテMode;
			public string Xml実行チェック;
			public string XmlSuperPassWord;
			public string XmlPrintNo;
			public string Xml検索;
			public string Xml処理店舗;
			public string Xmlプリンター;
			public string Xml週開始曜日;
			public string XmlTotalPage;
			public string XmlSYS_TYPE;
			public string XmlSYSTEM_DIR;
		}

		/// <summary>
		/// Joined to mstrPATH by plain concatenation, so mstrPATH is expected to have no trailing
		/// separator.
		/// </summary>
		const string mstr初期設定_File = @"\INI\初期設定.xml";

		System.Text.Encoding Shift_JIS = System.Text.Encoding.GetEncoding("Shift_JIS");
		XmlSerializer serializer = new XmlSerializer(typeof(Xml初期設定Data));

		public string mstrPATH;
		public Xml初期設定Data Xml初期設定;
		public int gintSYS_TYPE;
		public string mstrSYSTEM_DIR;

		public NpgsqlConnection mcnnMate = new NpgsqlConnection();
		public int mintSYSDATE;
		public int mintSYSDATE_Time;
		public string mstrMsg_1;

		public string mstrCSV_Write_Title;
		public string mstrCSV_Write_Path;
		public string mstrCSV_Write_Name;
		public string mstrCSV_Write_Filter;
		public string mstrCSV_Write_Filter_Chk;
		public string mstrCSV_Write_File_Name;
		public int mintCSV_Write_Status;      // 0:選択 1:取消 2:使用中 9:エラー

		/// <summary>
		/// 共通開始処理（初期設定XML読込）
		/// </summary>
		/// <returns>False:読めない</returns>
		public bool pfc共通開始(object objPara)
		{
			try
			{
				using (StreamReader objStreamReader = new StreamReader(mstrPATH + mstr初期設定_File, Shift_JIS))
				{
					Xml初期設定 = (Xml初期設定Data)serializer.Deserialize(objStreamReader);
				}
				// Throws when XmlSYS_TYPE is missing or not numeric. The catch then returns false,
				// although Xml初期設定 has already been filled.
				gintSYS_TYPE = Conversions.ToInteger(Xml初期設定.XmlSYS_TYPE);
				mstrSYSTEM_DIR = Xml初期設定.XmlSYSTEM_DIR;
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// 共通終了処理（初期設定XML書込）
		/// </summary>
		public void psb共通終了()
		{
			// Overwrites the whole file. This method has no catch, so a write failure reaches the
			// caller.
			using (StreamWriter objStreamWriter = new StreamWriter(mstrPATH + mstr初期設定_File, false, Shift_JIS))
			{
				serializer.Serialize(objStreamWriter, Xml初期設定);
			}
		}

		/// <summary>
		/// データベース接続
		/// </summary>
		/// <returns>False:接続できない</returns>
		public bool pfcDBOpen()
		{
			try
			{
				mcnnMate = new NpgsqlConnection(Xml初期設定.Xmlオラクル);
				mcnnMate.Open();
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// データベースの日付・時刻取得
		/// </summary>
		public void pfcGetSysdate()
		{
			// The date and time come from the database server as text and are then turned into
			// numbers, so "093005" becomes 93005 and loses its leading zero.
			using (NpgsqlCommand cmd = new NpgsqlCommand("SELECT to_char(now(), 'YYYYMMDD'), to_char(now(), 'HH24MISS')", mcnnMate))
			using (NpgsqlDataReader rdr = cmd.ExecuteReader())
			{
				rdr.Read();
				mintSYSDATE = Conversions.ToInteger(rdr.GetString(0));
				mintSYSDATE_Time = Conversions.ToInteger(rdr.GetString(1));
			}
		}

		/// <summary>
		/// メッセージ取得（番号範囲の先頭を mstrMsg_1 へ）
		/// </summary>
		/// <returns>False:メッセージなし</returns>
		public bool FncGET_MSG(int intFrom, int intTo)
		{
			// ExecuteScalar keeps only the first column of the first row, so for the range 10 to
			// 12 only the lowest-numbered existing message is stored. When no row matches, it
			// yields null and the method returns false.
			using (NpgsqlCommand cmd = new NpgsqlCommand("SELECT MSG FROM MSG WHERE MSG_NO BETWEEN @FROM AND @TO ORDER BY MSG_NO", mcnnMate))
			{
				cmd.Parameters.AddWithValue("FROM", intFrom);
				cmd.Parameters.AddWithValue("TO", intTo);
				object objMsg = cmd.ExecuteScalar();
				if (objMsg == null)
				{
					return false;
				}
				mstrMsg_1 = Conversions.ToString(objMsg);
				return true;
			}
		}

		/// <summary>
		/// 書出しファイル選択
		/// </summary>
		public void pfcCSV_Write_Main()
		{
			try
			{
				using (SaveFileDialog dlg = new SaveFileDialog())
				{
					dlg.Title = mstrCSV_Write_Title;
					dlg.InitialDirectory = mstrCSV_Write_Path;
					dlg.FileName = mstrCSV_Write_Name;
					dlg.Filter = mstrCSV_Write_Filter;
					// An existing file is accepted without a prompt; whether it can be written is
					// checked below.
					dlg.OverwritePrompt = false;
					if (dlg.ShowDialog() != DialogResult.OK)
					{
						// Cancel leaves mstrCSV_Write_File_Name with its previous value.
						mintCSV_Write_Status = 1;
						return;
					}
					mstrCSV_Write_File_Name = dlg.FileName;
				}
				// Adds the expected extension when it is missing, comparing without case. With
				// ".csv", "日報" becomes "日報.csv", while "日報.CSV" is left as it is.
				if (!mstrCSV_Write_File_Name.EndsWith(mstrCSV_Write_Filter_Chk, StringComparison.OrdinalIgnoreCase))
				{
					mstrCSV_Write_File_Name += mstrCSV_Write_Filter_Chk;
				}
				// Remembered so that the next dialog opens in the chosen directory.
				mstrCSV_Write_Path = Path.GetDirectoryName(mstrCSV_Write_File_Name);

				// 他のプログラムで開いているファイルは使用中
				if (File.Exists(mstrCSV_Write_File_Name))
				{
					try
					{
						// FileShare.None fails with IOException while any other handle is open on
						// the file. The stream is closed at once and the contents stay unchanged.
						new FileStream(mstrCSV_Write_File_Name, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
					}
					catch (IOException)
					{
						mintCSV_Write_Status = 2;
						return;
					}
				}
				mintCSV_Write_Status = 0;
			}
			catch (Exception)
			{
				mintCSV_Write_Status = 9;
			}
		}

		/// <summary>
		/// 書出しファイルへ１行出力
		/// </summary>
		/// <param name="strPGMID">プログラムID</param>
		/// <param name="blnAppend">False:新規作成</param>
		/// <param name="strData">出力データ</param>
		/// <returns>False:エラー</returns>
		public bool pfcCSV_Write_Item(string strPGMID, bool blnAppend, string strData)
		{
			try
			{
				// blnAppend false creates or truncates the file, so the first line is written with
				// false and the rest with true. The file is opened and closed for each line.
				using (StreamWriter objStreamWriter = new StreamWriter(mstrCSV_Write_File_Name, blnAppend, Shift_JIS))
				{
					objStreamWriter.NewLine = "\r\n";
					objStreamWriter.WriteLine(strData);
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
