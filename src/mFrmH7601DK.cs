/*
 * Builds a per-store sales report with day, seven-day and month figures. A small disabled host
 * form runs Load first: it sets up the shared settings and database connection and reads a
 * Shift_JIS screen-definition XML into shared item, checkbox, radio and header arrays. Shown then
 * hands control to the shared print-range dialog and handles its events. An output key runs
 * Fncプリント実行処理, which clears three shared DataTables and fills gdtbMain per store from the shared
 * query dialogs, then adds a 99998 subtotal and a 99999 total row and sorts the rows. The CSV
 * writers turn each row into three lines with ratios taken against the gdtbTotal row 99999, and
 * most shared state lives in static members of ModH7601DK_Main.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

using System.IO;
using System.Xml.Serialization;

namespace H7601DK
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class mFrmH7601DK : global::System.Windows.Forms.Form
	{
		/// <summary>
		/// The three lifecycle handlers are wired before InitializeComponent. Load prepares the
		/// shared state, Shown runs the whole print dialog and FormClosed writes settings back, so
		/// the useful life of this form is the span of that dialog.
		/// </summary>
		public mFrmH7601DK()
		{
			Load += new global::System.EventHandler(mFrmH7601DK_Load);
			Shown += new global::System.EventHandler(FrmH7601DK_Shown);
			FormClosed += new global::System.Windows.Forms.FormClosedEventHandler(mFrmH7601DK_FormClosed);

			// A relative path with a leading backslash; subXml_画面定義_Read puts either the system
			// directory or the application folder in front of it, so it must stay rooted this way
			// for the concatenation to give a valid path.
			mstr画面定義_File = @"\INI\H7601DK_店別売上日報.xml";
			// Both the read and the write of the screen definition use this encoding, so a
			// definition file saved in another encoding would be misread by the StreamReader.
			Shift_JIS = global::System.Text.Encoding.GetEncoding("Shift_JIS");
			mXml画面定義 = default(XmlData);
			// One serializer for XmlData, reused for reading the definition and for writing the
			// defaults when no file exists.
			serializer = new XmlSerializer(typeof(XmlData));
			mdecRec_Cnt = 0;
			mdecRec_Cnt_M = 0;
			mdecRec_Cnt_T = 0;

			//この呼び出しは Windows Form デザイナで必要です。
			InitializeComponent();
		}

		/// <summary>
		/// True only when Load opened the connection itself. FormClosed closes the connection only
		/// in that case and leaves a connection that was already open to whoever opened it.
		/// </summary>
		bool mblnDBOpen;
		/// <summary>
		/// Set when the screen definition cannot be read or converted; Shown tests it before
		/// anything else and ends the program instead of opening the print dialog.
		/// </summary>
		bool mbln画面定義_Close;

		string mstr画面定義_File;
		/// <summary>
		/// Full path actually used for the definition, resolved in subXml_画面定義_Read; subXML_NoFile
		/// writes its defaults to this same path.
		/// </summary>
		string mstrXml画面定義_File;
		System.Text.Encoding Shift_JIS;
		/// <summary>
		/// One comma-separated record per field, filled by deserialization or by subXML_NoFile and
		/// then split by subXml_to_項目Data.
		/// </summary>
		public XmlData mXml画面定義;
		XmlSerializer serializer;

		/// <summary>
		/// Row count of gdtbMain after the last print run. Each output key checks that it is above
		/// zero before showing the report or writing a file, and Fncプリント実行処理 sets it to 0 first.
		/// </summary>
		decimal mdecRec_Cnt;
		decimal mdecRec_Cnt_M;
		decimal mdecRec_Cnt_T;
		NnsTextBox.NnsTextBox mTxtBox;
		int mintTag;
		/// <summary>
		/// Raw command-line text. Load sets it before subXml_画面定義_Read runs, because
		/// subXml_to_項目Data splits it on commas into gudtCommandData.
		/// </summary>
		string mstrCommand;

		/// <summary>
		/// 画面定義XMLデータ
		/// </summary>
		public struct XmlData
		{
			/// <summary>
			/// Each field holds one comma-separated record whose element 0 is a placeholder that
			/// the converters never read. The converters index from 1 upward, so a record with
			/// fewer elements than they read throws IndexOutOfRangeException.
			/// </summary>
			public string Xml名称;
			public string Xmlタイトル;
			/// <summary>
			/// The item records from Xml店舗 to Xmlレジ fill gudt項目Data entries 1 to 15 in declaration
			/// order, and each needs at least 19 elements.
			/// </summary>
			public string Xml店舗;
			public string Xml年月;
			public string Xml日付;
			public string Xml大分類;
			public string Xml分類;
			public string Xml部門;
			public string Xml仕入先;
			public string Xmlメーカー;
			public string Xml商品;
			public string Xml得意先;
			public string Xml担当者;
			public string Xmlクラス;
			public string Xml委託;
			public string Xmlレポート;
			public string Xmlレジ;
			/// <summary>
			/// The checkbox and radio records go to index 1 and 2 of their arrays and need at least
			/// 31 elements: a flag, a group caption, group X, Y, width and height, then six blocks
			/// of flag, X, Y and caption.
			/// </summary>
			public string Xmlチェック1;
			public string Xmlチェック2;
			public string Xmlラジオ1;
			public string Xmlラジオ2;
			/// <summary>
			/// The report header records A to D fill gudt帳票ヘッダー項目Data entries 1 to 4 from elements
			/// 1 to 30. Record A supplies the CSV column headings and record B the period label
			/// written at the start of each data line.
			/// </summary>
			public string Xml帳票ヘッダーA;
			public string Xml帳票ヘッダーB;
			public string Xml帳票ヘッダーC;
			public string Xml帳票ヘッダーD;
			/// <summary>
			/// When not blank after trimming, it is shown in header slot 11 of the print dialog and
			/// is also copied to gstrPrinterNm.
			/// </summary>
			public string Xmlプリンター;
		}

		/// <summary>
		/// プログラム起動位置
		/// </summary>
		/// <remarks></remarks>
		[STAThread]
		public static void Main()
		{
			// Runs this form as the main form, so closing it at the end of Shown ends the message
			// loop and the program.
			Application.Run(new mFrmH7601DK());
		}

		/// <summary>
		/// フォーム終了処理
		/// </summary>
		/// <remarks></remarks>
		private void mFrmH7601DK_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			//**************************
			//設定ファイル担当更新処理
			//**************************
			ModH7601DK_Main.gobjCommDB.Xml初期設定.Xml担当者 = Strings.Format(ModH7601DK_Main.glngIni担当者, "00000");
			// Like the staff number just above, which is padded to five digits (123 becomes
			// "00123"), the staff level is written back into the shared settings as a string, here
			// with format "0".
			ModH7601DK_Main.gobjCommDB.Xml初期設定.Xml担当Level = Strings.Format(ModH7601DK_Main.gintIni担当Level, "0");
			// Carries the last CSV folder into the settings. subＣＳＶ書出処理 updates it only after a
			// complete write.
			ModH7601DK_Main.gobjCommDB.Xml初期設定.XmlCSV_WRITE_PATHLast = ModH7601DK_Main.gstrIniCSV_WRITE_PATHLast;

			//**************************
			//共通開放処理
			//**************************
			ModH7601DK_Main.gobjCommDB.psb共通終了();
			// Only a connection opened by Load is closed here; a connection that was already open
			// when Load ran stays open.
			if (mblnDBOpen)
			{
				ModH7601DK_Main.gobjCommDB.mcnnMate.Close();
			}

			// The shared helpers and forms are released only after psb共通終了 and the close, because
			// both of those still go through gobjCommDB.
			ModH7601DK_Main.gobjCommDB = null;
			ModH7601DK_Main.gobjTenpo = null;
			ModH7601DK_Main.gobjDbnri = null;
			ModH7601DK_Main.gobjBunri = null;
			ModH7601DK_Main.gobjBumon = null;
			ModH7601DK_Main.gobjTanto = null;
			ModH7601DK_Main.gobjSiire = null;
			ModH7601DK_Main.gobjMaker = null;
			ModH7601DK_Main.gobjRegmf = null;
			ModH7601DK_Main.gobjSystm = null;
			ModH7601DK_Main.gobjClass = null;
			ModH7601DK_Main.gFrmMs_Get = null;
			ModH7601DK_Main.gFrm集計明細 = null;
			ModH7601DK_Main.gFrmモニター明細 = null;
			ModH7601DK_Main.gFrmプリント範囲 = null;
		}


		/// <summary>
		/// フォーム初期起動処理
		/// </summary>
		/// <remarks></remarks>
		private void mFrmH7601DK_Load(System.Object sender, System.EventArgs e)
		{
			// The order of Load matters: common start-up, connection, sharing the connection,
			// settings, command line, screen definition, system record, then table schemas and the
			// department map. Each later step reads what an earlier one set.
			bool pblnRetBool = false;

			//製作中のバージョン
			ModH7601DK_Main.gstrVER = "Ver " + this.ProductVersion;

			//実行位置を変数に格納
			ModH7601DK_Main.gstrAPL_PATH = Application.StartupPath;
			ModH7601DK_Main.gobjCommDB.mstrPATH = ModH7601DK_Main.gstrAPL_PATH;

			//共通変数の初期値を設定
			pblnRetBool = ModH7601DK_Main.gobjCommDB.pfc共通開始(null);
			if (pblnRetBool == false)
			{
				// A failed common start-up ends the application at once, before any connection is
				// opened.
				Interaction.MsgBox("プログラム開始できませんでした。強制終了いたします。", MsgBoxStyle.OkOnly, null);
				ProjectData.EndApp();
				return;
			}

			//データベース開始
			if (ModH7601DK_Main.mcnnMate.State == ConnectionState.Closed)
			{
				// A new connection is opened only when the shared one is closed. Otherwise the
				// open one is reused and mblnDBOpen stays false, so exit leaves it open.
				pblnRetBool = ModH7601DK_Main.gobjCommDB.pfcDBOpen();
				if (pblnRetBool == false)
				{
					Interaction.MsgBox("データベースに接続できませんでした。強制終了いたします。", MsgBoxStyle.OkOnly, null);
					ProjectData.EndApp();
					return;
				}
				// The newly opened connection is copied into the module so that other code uses
				// the same object.
				ModH7601DK_Main.mcnnMate = ModH7601DK_Main.gobjCommDB.mcnnMate;
				mblnDBOpen = true;
			}
			else
			{
				// The opposite direction: the module's already open connection is handed to
				// gobjCommDB.
				ModH7601DK_Main.gobjCommDB.mcnnMate = ModH7601DK_Main.mcnnMate;
				mblnDBOpen = false;
			}

			// Every helper object and shared form receives the same connection here, and the same
			// common object in the next block, before the report run uses any of them.
			ModH7601DK_Main.gobjTenpo.mcnnMate = ModH7601DK_Main.gobjCommDB.mcnnMate;
			ModH7601DK_Main.gobjDbnri.mcnnMate = ModH7601DK_Main.gobjCommDB.mcnnMate;
			ModH7601DK_Main.gobjBunri.mcnnMate = ModH7601DK_Main.gobjCommDB.mcnnMate;
			ModH7601DK_Main.gobjBumon.mcnnMate = ModH7601DK_Main.gobjCommDB.mcnnMate;
			ModH7601DK_Main.gobjTanto.mcnnMate = ModH7601DK_Main.gobjCommDB.mcnnMate;
			ModH7601DK_Main.gobjSiire.mcnnMate = ModH7601DK_Main.gobjCommDB.mcnnMate;
			ModH7601DK_Main.gobjMaker.mcnnMate = ModH7601DK_Main.gobjCommDB.mcnnMate;
			ModH7601DK_Main.gobjSyohn.mcnnMate = ModH7601DK_Main.gobjCommDB.mcnnMate;
			ModH7601DK_Main.gobjKmf.mcnnMate = ModH7601DK_Main.gobjCommDB.mcnnMate;
			ModH7601DK_Main.gobjClass.mcnnMate = ModH7601DK_Main.gobjCommDB.mcnnMate;
			ModH7601DK_Main.gobjRegmf.mcnnMate = ModH7601DK_Main.gobjCommDB.mcnnMate;
			ModH7601DK_Main.gobjSystm.mcnnMate = ModH7601DK_Main.gobjCommDB.mcnnMate;
			ModH7601DK_Main.gFrmMs_Get.mcnnMate = ModH7601DK_Main.gobjCommDB.mcnnMate;
			ModH7601DK_Main.gFrm集計明細.gcnnMate = ModH7601DK_Main.gobjCommDB.mcnnMate;
			ModH7601DK_Main.gFrmモニター明細.gcnnMate = ModH7601DK_Main.gobjCommDB.mcnnMate;
			ModH7601DK_Main.gFrmプリント範囲.mcnnMate = ModH7601DK_Main.gobjCommDB.mcnnMate;

			ModH7601DK_Main.gobjTenpo.mobjcommDB = ModH7601DK_Main.gobjCommDB;
			ModH7601DK_Main.gobjDbnri.mobjcommDB = ModH7601DK_Main.gobjCommDB;
			ModH7601DK_Main.gobjBunri.mobjcommDB = ModH7601DK_Main.gobjCommDB;
			ModH7601DK_Main.gobjBumon.mobjcommDB = ModH7601DK_Main.gobjCommDB;
			ModH7601DK_Main.gobjTanto.mobjcommDB = ModH7601DK_Main.gobjCommDB;
			ModH7601DK_Main.gobjSiire.mobjcommDB = ModH7601DK_Main.gobjCommDB;
			ModH7601DK_Main.gobjMaker.mobjcommDB = ModH7601DK_Main.gobjCommDB;
			ModH7601DK_Main.gobjRegmf.mobjcommDB = ModH7601DK_Main.gobjCommDB;
			ModH7601DK_Main.gobjSystm.mobjcommDB = ModH7601DK_Main.gobjCommDB;
			ModH7601DK_Main.gobjSyohn.mobjcommDB = ModH7601DK_Main.gobjCommDB;
			ModH7601DK_Main.gobjKmf.mobjcommDB = ModH7601DK_Main.gobjCommDB;
			ModH7601DK_Main.gobjClass.mobjcommDB = ModH7601DK_Main.gobjCommDB;
			ModH7601DK_Main.gFrmプリント範囲.gobjCommDB = ModH7601DK_Main.gobjCommDB;

			//**************************
			//当日日付取得
			//**************************
			ModH7601DK_Main.gobjCommDB.pfcGetSysdate();
			// The start date and time are read once from pfcGetSysdate and kept for the whole
			// session.
			ModH7601DK_Main.gintSTART_Date = ModH7601DK_Main.gobjCommDB.mintSYSDATE;
			ModH7601DK_Main.gintSTART_Time = ModH7601DK_Main.gobjCommDB.mintSYSDATE_Time;

			//**************************
			//初期設定の値を取得
			//**************************

			// 会社
			ModH7601DK_Main.gintIni会社 = Conversions.ToInteger(ModH7601DK_Main.gobjCommDB.Xml初期設定.Xml会社);
			// 店舗
			ModH7601DK_Main.gintIni店舗 = Conversions.ToInteger(ModH7601DK_Main.gobjCommDB.Xml初期設定.Xml店舗);
			// 名称
			ModH7601DK_Main.gstrIni名称 = ModH7601DK_Main.gobjCommDB.Xml初期設定.Xml名称;
			// 端末
			ModH7601DK_Main.gintIni端末 = Conversions.ToInteger(ModH7601DK_Main.gobjCommDB.Xml初期設定.Xml端末);
			// 端末名
			ModH7601DK_Main.gstrIni端末名称 = ModH7601DK_Main.gobjCommDB.Xml初期設定.Xml端末名称;
			// 担当者
			ModH7601DK_Main.glngIni担当者 = Conversions.ToLong(ModH7601DK_Main.gobjCommDB.Xml初期設定.Xml担当者);

			// 複数起動
			ModH7601DK_Main.gintIni複数起動 = Conversions.ToInteger(ModH7601DK_Main.gobjCommDB.Xml初期設定.Xml複数起動);
			// オラクル
			ModH7601DK_Main.gstrIniオラクル = ModH7601DK_Main.gobjCommDB.Xml初期設定.Xmlオラクル;

			// CSV_READ_PATH
			ModH7601DK_Main.gstrIniCSV_READ_PATH = ModH7601DK_Main.gobjCommDB.Xml初期設定.XmlCSV_READ_PATH;
			ModH7601DK_Main.gstrIniCSV_READ_PATHLast = ModH7601DK_Main.gobjCommDB.Xml初期設定.XmlCSV_READ_PATHLast;
			// Conversions.ToInteger and ToBoolean throw InvalidCastException on text that is not
			// numeric or boolean, and nothing in Load catches it, so each numeric or flag setting
			// must hold a valid value.
			ModH7601DK_Main.gintIniCSV_READ_Last = Conversions.ToInteger(ModH7601DK_Main.gobjCommDB.Xml初期設定.XmlCSV_READ_Last);
			// CSV_WRITE_PATH
			ModH7601DK_Main.gstrIniCSV_WRITE_PATH = ModH7601DK_Main.gobjCommDB.Xml初期設定.XmlCSV_WRITE_PATH;
			ModH7601DK_Main.gstrIniCSV_WRITE_PATHLast = ModH7601DK_Main.gobjCommDB.Xml初期設定.XmlCSV_WRITE_PATHLast;
			// The flag read here chooses between the fixed write folder and the last-used one:
			// subＣＳＶ書出処理 takes the last-used folder when it is 1.
			ModH7601DK_Main.gintIniCSV_WRITE_Last = Conversions.ToInteger(ModH7601DK_Main.gobjCommDB.Xml初期設定.XmlCSV_WRITE_Last);
			// EXCEL_PATH
			ModH7601DK_Main.gstrIniEXCEL_PATH = ModH7601DK_Main.gobjCommDB.Xml初期設定.XmlEXCEL_PATH;
			// PDF_PATH
			ModH7601DK_Main.gstrIniPDF_PATH = ModH7601DK_Main.gobjCommDB.Xml初期設定.XmlPDF_PATH;
			// Log
			ModH7601DK_Main.gstrIniLOG_PATH = ModH7601DK_Main.gobjCommDB.Xml初期設定.XmlLOG_PATH;
			ModH7601DK_Main.gstrIniLOG = ModH7601DK_Main.gobjCommDB.Xml初期設定.XmlLOG;
			//端末LEVEL
			ModH7601DK_Main.gintIni端末Level = Conversions.ToInteger(ModH7601DK_Main.gobjCommDB.Xml初期設定.Xml端末Level);
			//担当LEVEL
			ModH7601DK_Main.gintIni担当Level = Conversions.ToInteger(ModH7601DK_Main.gobjCommDB.Xml初期設定.Xml担当Level);

			// Read like the other numeric settings, and it fails the same way on non-numeric text.
			ModH7601DK_Main.gintIniメンテMode = Conversions.ToInteger(ModH7601DK_Main.gobjCommDB.Xml初期設定.XmlメンテMode);
			//実行チェック
			ModH7601DK_Main.gblnIni実行chk = Conversions.ToBoolean(ModH7601DK_Main.gobjCommDB.Xml初期設定.Xml実行チェック);

			// SuperPassWord
			ModH7601DK_Main.gintIniSuperPassWord = Conversions.ToInteger(ModH7601DK_Main.gobjCommDB.Xml初期設定.XmlSuperPassWord);

			//Pint印刷NO
			ModH7601DK_Main.gintIniPrintNo = Conversions.ToInteger(ModH7601DK_Main.gobjCommDB.Xml初期設定.XmlPrintNo);

			// 検索
			ModH7601DK_Main.gintIni検索 = Conversions.ToInteger(ModH7601DK_Main.gobjCommDB.Xml初期設定.Xml検索);

			// 処理店舗
			ModH7601DK_Main.gintIni処理店舗 = Conversions.ToInteger(ModH7601DK_Main.gobjCommDB.Xml初期設定.Xml処理店舗);

			//プリンターID
			ModH7601DK_Main.gstrIniプリンター = ModH7601DK_Main.gobjCommDB.Xml初期設定.Xmlプリンター;

			//週開始曜日
			ModH7601DK_Main.gintIni週開始曜日 = Conversions.ToInteger(ModH7601DK_Main.gobjCommDB.Xml初期設定.Xml週開始曜日);

			ModH7601DK_Main.gintIniTotalPage = Conversions.ToInteger(ModH7601DK_Main.gobjCommDB.Xml初期設定.XmlTotalPage);

			//コマンド文字列から変数取得
			mstrCommand = Interaction.Command();
			//************************
			// 画面定義 XMLファイル読込

			subXml_画面定義_Read();

			// The system record is cleared, keyed by company and fetched. Its period start and
			// closing day are later given to gobj日付管理 in Fncプリント実行処理, which derives the month
			// range from them.
			ModH7601DK_Main.gobjSystm.subシステム_Clear_All();           // 構造体の初期化
			ModH7601DK_Main.gobjSystm.mudtSYSTM[0].mintKAISYA = ModH7601DK_Main.gintIni会社;
			ModH7601DK_Main.gobjSystm.fncシステム_get();                 // データの取得
			ModH7601DK_Main.gint期首 = ModH7601DK_Main.gobjSystm.mudtSYSTM[0].mintHAJIME;
			ModH7601DK_Main.gint締日 = ModH7601DK_Main.gobjSystm.mudtSYSTM[0].mintSIME;

			// Each call adds columns and a primary key to a shared table. DataColumnCollection.Add
			// throws DuplicateNameException for a name already present, so these run only once per
			// table instance.
			subBumonCDataTable_set();
			subMainDataTable_Set();
			subTotalDataTable_Set();
			SubWorkDataTable_Set();

			// The department map must be filled before any report run, because FncBumonCheck looks
			// up BKUBN2 in it for every fetched row. A department missing from the map counts as
			// class 0.
			ModH7601DK_Main.gdtbBumonC.Clear();
			ModH7601DK_Main.gobjBumon.mintKaisya = ModH7601DK_Main.gintIni会社;
			// Fills gdtbBumonC, passed by reference, for the configured company.
			ModH7601DK_Main.gobjBumon.Fnc部門区分２_Get(ref ModH7601DK_Main.gdtbBumonC);
		}

		private void FrmH7601DK_Shown(object sender, System.EventArgs e)
		{
			// Mono ignores Close() on a disabled form and raises Shown even after Load closed it, so
			// the form is enabled before each Close() that must end the program.
			if (mbln画面定義_Close)
			{
				Enabled = true;
				Close();
				return;
			}

			// From here the shared print-range form drives the program. This form subscribes to
			// its events, sets up its header and function-key panels, presets a radio choice, and
			// then blocks in ShowDialog until that form closes.
			Frmプリント範囲.mFrmプリント範囲 mFrmプリント範囲V = ModH7601DK_Main.gFrmプリント範囲;

			// Shown is raised only the first time a form is displayed, so each print-form event
			// gets exactly one subscription from this form.
			mFrmプリント範囲V.Frmプリント範囲_ShownGo += gFrmプリント範囲_ShownGo;
			mFrmプリント範囲V.Frmプリント範囲_Disp_New_Go += gFrmプリント範囲_Disp_New_Go;
			mFrmプリント範囲V.Frmプリント範囲_Out += gFrmプリント範囲_Out;
			mFrmプリント範囲V.Frmプリント範囲_TxtIn += gFrmプリント範囲_TxtIn;
			mFrmプリント範囲V.Frmプリント範囲_Lost += gFrmプリント範囲_Lost;
			mFrmプリント範囲V.Frmプリント範囲_Got += gFrmプリント範囲_Got;
			mFrmプリント範囲V.Frmプリント範囲_Txtchg += gFrmプリント範囲_TxtChg;

			mFrmプリント範囲V.Frmプリント範囲_Rbn1Chg += gFrmプリント範囲_Rbn1Chg;
			mFrmプリント範囲V.Frmプリント範囲_Rbn2Chg += gFrmプリント範囲_Rbn2Chg;
			mFrmプリント範囲V.Frmプリント範囲_Rbn3Chg += gFrmプリント範囲_Rbn3Chg;

			mFrmプリント範囲V.Frmプリント範囲_Chk1Chg += gFrmプリント範囲_Chk1Chg;
			mFrmプリント範囲V.Frmプリント範囲_Chk2chg += gFrmプリント範囲_Chk2Chg;
			mFrmプリント範囲V.Frmプリント範囲_Chk3chg += gFrmプリント範囲_Chk3Chg;

			// The print form receives the same relative definition path that this form resolved.
			mFrmプリント範囲V.mstr画面定義_File = mstr画面定義_File;

			mFrmプリント範囲V.gudtCommandData = new Frmプリント範囲.mFrmプリント範囲.Command項目[ModH7601DK_Main.gudtCommandData.Length + 1];
			// These arrays are assigned by reference, so the print form and ModH7601DK_Main share
			// the same elements. Later writes, such as those in subCommand_処理, reach both.
			mFrmプリント範囲V.gudtCommandData = ModH7601DK_Main.gudtCommandData;

			mFrmプリント範囲V.gudtチェックボックス項目Data = new Frmプリント範囲.mFrmプリント範囲.チェックボックス項目[ModH7601DK_Main.gudtチェックボックス項目Data.Length + 1];
			mFrmプリント範囲V.gudtチェックボックス項目Data = ModH7601DK_Main.gudtチェックボックス項目Data;

			mFrmプリント範囲V.gudtラジオボックス項目Data = new Frmプリント範囲.mFrmプリント範囲.チェックボックス項目[ModH7601DK_Main.gudtラジオボックス項目Data.Length + 1];
			mFrmプリント範囲V.gudtラジオボックス項目Data = ModH7601DK_Main.gudtラジオボックス項目Data;

			mFrmプリント範囲V.gudt項目Data = new Frmプリント範囲.mFrmプリント範囲.項目[ModH7601DK_Main.gudt項目Data.Length + 1];
			mFrmプリント範囲V.gudt項目Data = ModH7601DK_Main.gudt項目Data;

			// The report title is memo 1 of item 0 with trailing spaces removed. The CSV and PDF
			// default names and the first CSV line are built from it.
			ModH7601DK_Main.gHeaderTitle = Strings.RTrim(ModH7601DK_Main.gudt項目Data[0].mstrMemo1);
			mFrmプリント範囲V.CntHP.mcntHP_Init();
			// Header slots 0 to 8 hold title, program id, version, then label and value pairs for
			// store, terminal and staff.
			mFrmプリント範囲V.CntHP.mcntHP_NAME[0] = ModH7601DK_Main.gHeaderTitle;
			mFrmプリント範囲V.CntHP.mcntHP_NAME[1] = ModH7601DK_Main.gstrPGMID;
			mFrmプリント範囲V.CntHP.mcntHP_NAME[2] = ModH7601DK_Main.gstrVER;
			mFrmプリント範囲V.CntHP.mcntHP_NAME[3] = "店舗番号:";
			mFrmプリント範囲V.CntHP.mcntHP_NAME[4] = Strings.Format(ModH7601DK_Main.gintIni店舗, "####0");
			mFrmプリント範囲V.CntHP.mcntHP_NAME[5] = "端末番号:";
			mFrmプリント範囲V.CntHP.mcntHP_NAME[6] = Strings.Format(ModH7601DK_Main.gintIni端末, "####0");
			mFrmプリント範囲V.CntHP.mcntHP_NAME[7] = "担当者:";
			// "####0" prints the number without padding, so 123 gives "123"; slot 8 is rewritten
			// further down with padding.
			mFrmプリント範囲V.CntHP.mcntHP_NAME[8] = Strings.Format(ModH7601DK_Main.glngIni担当者, "####0");

			// Slot 11 is set only when the definition's printer field is not blank after trimming.
			if (Strings.Len(Strings.Trim(mXml画面定義.Xmlプリンター)) > 0)
			{
				mFrmプリント範囲V.CntHP.mcntHP_NAME[11] = mXml画面定義.Xmlプリンター;
			}
			mFrmプリント範囲V.CntHP.mcntHP_Disp();

			int i1 = 0;

			// Function-key entries are indexed by key number. The codes handled in gFrmプリント範囲_Out
			// (1, 5, 6, 7, 8 and 17) correspond to these entries, and 13 and 17 carry the labels
			// "F1 " and "F5 ".
			mFrmプリント範囲V.CntFP.mcntFP_Init();
			mFrmプリント範囲V.CntFP.mcntFPintF_FUNC[0] = true;

			mFrmプリント範囲V.CntFP.mcntFPintF_FUNC[1] = true;
			mFrmプリント範囲V.CntFP.mcntFPstrL_NAME[1] = "F1";
			mFrmプリント範囲V.CntFP.mcntFPstrB_NAME[1] = "終了";
			mFrmプリント範囲V.CntFP.mcntFPcolBColor[1] = Color.LightCoral;
			mFrmプリント範囲V.CntFP.mcntFPcolFColor[1] = Color.Black;


			// F3 is configured disabled in the panel here.
			mFrmプリント範囲V.CntFP.mcntFPintF_FUNC[3] = false;
			mFrmプリント範囲V.CntFP.mcntFPstrL_NAME[3] = "F3";
			mFrmプリント範囲V.CntFP.mcntFPstrB_NAME[3] = "中止";
			mFrmプリント範囲V.CntFP.mcntFPcolBColor[3] = Color.LightPink;
			mFrmプリント範囲V.CntFP.mcntFPcolFColor[3] = Color.Red;

			mFrmプリント範囲V.CntFP.mcntFPintF_FUNC[5] = true;
			mFrmプリント範囲V.CntFP.mcntFPstrL_NAME[5] = "F5";
			mFrmプリント範囲V.CntFP.mcntFPstrB_NAME[5] = "表示";
			mFrmプリント範囲V.CntFP.mcntFPcolBColor[5] = ModH7601DK_Main.gcolB表示;
			mFrmプリント範囲V.CntFP.mcntFPcolFColor[5] = ModH7601DK_Main.gcolF表示;

			mFrmプリント範囲V.CntFP.mcntFPintF_FUNC[6] = true;
			mFrmプリント範囲V.CntFP.mcntFPstrL_NAME[6] = "F6";
			mFrmプリント範囲V.CntFP.mcntFPstrB_NAME[6] = "即印字";
			mFrmプリント範囲V.CntFP.mcntFPcolBColor[6] = ModH7601DK_Main.gcolB即印字;
			mFrmプリント範囲V.CntFP.mcntFPcolFColor[6] = ModH7601DK_Main.gcolF即印字;


			mFrmプリント範囲V.CntFP.mcntFPintF_FUNC[7] = true;
			mFrmプリント範囲V.CntFP.mcntFPstrL_NAME[7] = "F7";
			mFrmプリント範囲V.CntFP.mcntFPstrB_NAME[7] = "ＰＤＦ";
			mFrmプリント範囲V.CntFP.mcntFPcolBColor[7] = ModH7601DK_Main.gcolBＰＤＦ;
			mFrmプリント範囲V.CntFP.mcntFPcolFColor[7] = ModH7601DK_Main.gcolFＰＤＦ;

			mFrmプリント範囲V.CntFP.mcntFPintF_FUNC[8] = true;
			mFrmプリント範囲V.CntFP.mcntFPstrL_NAME[8] = "F8";
			mFrmプリント範囲V.CntFP.mcntFPstrB_NAME[8] = "ＣＳＶ";
			mFrmプリント範囲V.CntFP.mcntFPcolBColor[8] = ModH7601DK_Main.gcolBＣＳＶ;
			mFrmプリント範囲V.CntFP.mcntFPcolFColor[8] = ModH7601DK_Main.gcolFＣＳＶ;

			mFrmプリント範囲V.CntFP.mcntFPintF_FUNC[13] = false;
			mFrmプリント範囲V.CntFP.mcntFPstrL_NAME[13] = "F1 ";
			mFrmプリント範囲V.CntFP.mcntFPstrB_NAME[13] = "担当者";
			mFrmプリント範囲V.CntFP.mcntFPcolBColor[13] = Color.LightGray;
			mFrmプリント範囲V.CntFP.mcntFPcolFColor[13] = Color.Black;

			mFrmプリント範囲V.CntFP.mcntFPintF_FUNC[17] = false;
			mFrmプリント範囲V.CntFP.mcntFPstrL_NAME[17] = "F5 ";
			mFrmプリント範囲V.CntFP.mcntFPstrB_NAME[17] = "設定";
			mFrmプリント範囲V.CntFP.mcntFPcolBColor[17] = Color.LightGray;
			mFrmプリント範囲V.CntFP.mcntFPcolFColor[17] = Color.Black;


			// Copies the enabled flags for keys 1 to 24 into Fkey before the panel is drawn.
			for (i1 = 1; i1 <= 24; i1++)
			{
				mFrmプリント範囲V.Fkey[i1] = mFrmプリント範囲V.CntFP.mcntFPintF_FUNC[i1];
			}

			mFrmプリント範囲V.CntFP.cntsubFP_Disp(1);

			mFrmプリント範囲V.mblnChk_Cancel = false;

			// Rewrites the staff slot with five-digit padding, so 123 becomes "00123", and redraws
			// the header.
			mFrmプリント範囲V.CntHP.mcntHP_NAME[8] = Strings.Format(ModH7601DK_Main.glngIni担当者, "00000");
			mFrmプリント範囲V.CntHP.mcntHP_Disp();

			// Fkey is then set true for every configured key, including 3, 13 and 17, which were
			// configured disabled in the panel, before subFkey_Function applies the flags.
			mFrmプリント範囲V.Fkey[1] = true;
			mFrmプリント範囲V.Fkey[3] = true;
			mFrmプリント範囲V.Fkey[5] = true;
			mFrmプリント範囲V.Fkey[6] = true;
			mFrmプリント範囲V.Fkey[7] = true;
			mFrmプリント範囲V.Fkey[8] = true;
			mFrmプリント範囲V.Fkey[13] = true;
			mFrmプリント範囲V.Fkey[17] = true;

			mFrmプリント範囲V.subFkey_Function();

			//明細送り処理

			subCommand_処理();

			// Blocks until the print form closes, which key 1 in gFrmプリント範囲_Out does.
			mFrmプリント範囲V.ShowDialog();

			// Closing this main form ends Application.Run once the print dialog has returned.
			Enabled = true;
			Close();
			mFrmプリント範囲V = null;
		}



		/// <summary>
		/// パラメーターコマンド処理
		/// </summary>
		/// <remarks></remarks>
		private void subCommand_処理()
		{
			// Takes the radio array from the print form. Indexing an array of structs writes
			// directly into its elements, so the flags set below change what the print form shows.
			Frmプリント範囲.mFrmプリント範囲.チェックボックス項目[] wラジオボックス項目Data = ModH7601DK_Main.gFrmプリント範囲.gudtラジオボックス項目Data;

			// A choice in radio group 2 is preset only when that group's flag is 1. In the
			// built-in default record for Xmlラジオ2 that flag field is 0, so nothing is preset.
			if (wラジオボックス項目Data[2].mintFlag == 1)
			{


				// The first command-line field picks option 1 to 6 of group 2. An empty,
				// non-numeric, zero or out-of-range value selects option 6, so "3" checks option 3
				// and "9" checks option 6.
				if (Operators.CompareString(ModH7601DK_Main.gudtCommandData[1].mstrCommand, "", false) == 0)
				{
					wラジオボックス項目Data[2].mblnchkNm6_Chk = true;
				}
				else if (!Information.IsNumeric(ModH7601DK_Main.gudtCommandData[1].mstrCommand))
				{
					wラジオボックス項目Data[2].mblnchkNm6_Chk = true;
				}
				else if (Conversions.ToInteger(ModH7601DK_Main.gudtCommandData[1].mstrCommand) == 0)
				{
					wラジオボックス項目Data[2].mblnchkNm6_Chk = true;
				}
				else
				{
					// Flags are only set to true, so an option already checked from the definition
					// stays checked alongside the one chosen here.
					switch (Conversions.ToInteger(ModH7601DK_Main.gudtCommandData[1].mstrCommand))
					{
						case 1:
							wラジオボックス項目Data[2].mblnchkNm1_Chk = true;
							break;
						case 2:
							wラジオボックス項目Data[2].mblnchkNm2_Chk = true;
							break;
						case 3:
							wラジオボックス項目Data[2].mblnchkNm3_Chk = true;
							break;
						case 4:
							wラジオボックス項目Data[2].mblnchkNm4_Chk = true;
							break;
						case 5:
							wラジオボックス項目Data[2].mblnchkNm5_Chk = true;
							break;
						case 6:
							wラジオボックス項目Data[2].mblnchkNm6_Chk = true;
							break;
						default:
							wラジオボックス項目Data[2].mblnchkNm6_Chk = true;
							break;
					}
				}
			}

		}

		/// <summary>
		/// XMLファイル画面定義情報読込
		/// </summary>
		/// <remarks></remarks>
		private void subXml_画面定義_Read()
		{
			// Resolves the definition path, loads the file or writes defaults, and converts the
			// records into the shared arrays. A failure while parsing or converting a file that
			// exists ends the program through mbln画面定義_Close.
			clsCommDB.mclsCommDB mobjcls = ModH7601DK_Main.gobjCommDB;

			// With system type 1 the system directory is tried first and the application folder is
			// the fallback; any other type uses only the application folder. Whichever path is
			// chosen is also where defaults are written when no file exists.
			if (mobjcls.gintSYS_TYPE == 1)
			{
				mstrXml画面定義_File = mobjcls.mstrSYSTEM_DIR + mstr画面定義_File;

				if (!File.Exists(mstrXml画面定義_File))
				{
					mstrXml画面定義_File = ModH7601DK_Main.gstrAPL_PATH + mstr画面定義_File;
				}
			}
			else
			{
				mstrXml画面定義_File = ModH7601DK_Main.gstrAPL_PATH + mstr画面定義_File;
			}

			mobjcls = null;

			XmlData wXml画面定義 = default(XmlData);
			if (File.Exists(mstrXml画面定義_File))
			{
				// Read with Shift_JIS to match the encoding subXML_NoFile writes.
				StreamReader objStreamReader = new StreamReader(mstrXml画面定義_File, Shift_JIS);

				try
				{
					object objXml = serializer.Deserialize(objStreamReader);
					// A null result is replaced by a default struct, because unboxing null to a
					// struct would throw.
					mXml画面定義 = objXml == null ? wXml画面定義 : (XmlData)objXml;
					// The reader is closed before conversion. Conversion still runs inside the
					// try, so a record with too few fields or a non-numeric number lands in the
					// catch just like an XML error.
					objStreamReader.Close();

					//XMLデータ変数格納
					subXml_to_項目Data();
				}
				catch (Exception ex)
				{
					Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
					clsCommDB.mclsCommDB mobj共通 = ModH7601DK_Main.gobjCommDB;
					// Message 90 is shown if it is found. Then the form is closed and the flag is
					// set.
					if (mobj共通.FncGET_MSG(90, 90))
					{
						Interaction.MsgBox(mobj共通.mstrMsg_1, MsgBoxStyle.OkOnly, null);
					}

					mobj共通 = null;
					objStreamReader.Close();

					this.Close();
					// Shown checks this flag first and closes the form instead of setting up the
					// print dialog.
					mbln画面定義_Close = true;
					Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
				}
			}
			else
			{
				// With no file, the defaults are written to the resolved path and then converted
				// the same way as a file that was read.
				subXML_NoFile();
				//XMLデータ変数格納
				subXml_to_項目Data();
			}
		}

		/// <summary>
		/// xmlファイルデフォルト設定
		/// </summary>
		/// <remarks></remarks>
		private void subXML_NoFile()
		{
			// Built-in defaults for every record. Xml名称 is a heading line naming the item columns
			// and is never converted. Each item record carries 19 elements plus a trailing empty
			// one, matching what sub各項目定義変換処理 reads.
			mXml画面定義.Xml名称 = "Dummy,Name            ,Flag,Key,PosX,PosY,Inde,Tabs,Home,Order,Note,NoteContents          ,ToTxtFlag,InitFrom,     InitTo       ,NnsMaxByte,CopyFlag,Memo1                                                      ,Meno2             ,";
			// Element 2 of this title record becomes gudt項目Data[0].mintFlag, which chooses the
			// store lookup in Fncプリント実行処理: 1 takes one store, 2 a range, any other value skips the
			// lookup. Element 17 becomes the report title.
			mXml画面定義.Xmlタイトル = "Dummy,            ,0000,000,0000,0000,0000,0000,0999,00000,0000,                      ,000000000,0000000000000,0000000000000,0000000000,00000000,店別売上日報                              ,                  ,";
			mXml画面定義.Xml店舗 = "Dummy,店舗コード*:    ,0000,003,0220,0124,0001,0001,0003,00001,0000,店舗                  ,000000001,0000000000000,0000000099999,0000000005,00000001,店舗を設定してください。　０－９９９９９                   ,                  ,";
			mXml画面定義.Xml年月 = "Dummy,基準年月*:      ,0000,000,0220,0176,0000,0001,0900,00000,0002,年月                  ,000000001,0000000000000,0000000999999,0000000008,00000000,年月を設定してください。                                   ,                  ,";
			mXml画面定義.Xml日付 = "Dummy,基準日付*:      ,0001,001,0220,0150,0002,0001,0900,00000,0002,日付                  ,000000000,0000000000000,0000099999999,0000000010,00000000,日付を設定してください。                                   ,                  ,";
			mXml画面定義.Xml大分類 = "Dummy,大分類*:      ,0000,004,0220,0234,0000,0001,0007,00000,0000,大分類                ,000000001,0000000000000,0000000009999,0000000004,00000001,大分類を設定してください。　０－９９９９                   ,                  ,";
			mXml画面定義.Xml分類 = "Dummy,分類*:          ,0000,005,0220,0286,0000,0001,0006,00000,0000,分類                  ,000000001,0000000000000,0000000009999,0000000004,00000001,分類を設定してください。　０－９９９９                     ,                  ,";
			mXml画面定義.Xml部門 = "Dummy,部門*:          ,0000,006,0220,0336,0000,0001,0005,00001,0000,部門                  ,000000001,0000000000000,0000000009999,0000000004,00000001,部門を設定してください。　０－９９９９                     ,                  ,";
			mXml画面定義.Xml仕入先 = "Dummy,仕入先*:      ,0000,007,0220,0386,0000,0001,0008,00001,0000,仕入先                ,000000001,0000000000000,0000000999999,0000000006,00000001,仕入先を設定してください。　０－９９９９９９               ,                  ,";
			mXml画面定義.Xmlメーカー = "Dummy,メーカー*:  ,0000,008,0220,0442,0000,0001,0009,00001,0000,メーカー              ,000000001,0000000000000,0000999999999,0000000009,00000001,メーカーを設定してください。　０－９９９９９９９９９       ,                  ,";
			mXml画面定義.Xml商品 = "Dummy,商品*:          ,0000,010,0220,0498,0000,0001,0101,00001,0000,商品　　              ,000000001,0000000000000,0999999999999,0000000013,00000001,商品を設定してください。　０－９９９９９９９９９           ,                  ,";
			mXml画面定義.Xml得意先 = "Dummy,得意先*:      ,0000,012,0220,0234,0000,0001,0022,00001,0000,得意先　              ,000000001,0000000000000,0999999999999,0000000013,00000001,得意先を設定してください。　０－９９９９９９９９９         ,                  ,";
			mXml画面定義.Xml担当者 = "Dummy,担当者*:   　 ,0000,011,0220,0234,0000,0001,0014,00001,0000,担当者　　            ,000000001,0000000000000,0000000099999,0000000005,00000001,担当者を設定してください。　０－９９９９９９９９９         ,                  ,";
			mXml画面定義.Xmlクラス = "Dummy,クラス*:   　 ,0000,009,0220,0498,0000,0001,0023,00001,0000,クラス　　            ,000000001,0000000000000,0000000009999,0000000004,00000001,クラスを設定してください。　０－９９９９                   ,                  ,";
			mXml画面定義.Xml委託 = "Dummy,委託   :     　 ,0000,019,0220,0554,0000,0001,0999,00001,0000,委託　　　            ,000000001,0000000000000,0000000000009,0000000001,00000001,委託を設定してください。　０－９  　　               　　　,                  ,";
			mXml画面定義.Xmlレポート = "Dummy,レポート :  ,0000,015,0220,0582,0000,0001,0999,00001,0000,レポート　            ,000000001,0000000000000,0000000009999,0000000004,00000001,レポート番号を設定してください。　０－９９９９  　　       ,                  ,";
			mXml画面定義.Xmlレジ = "Dummy,レジ番号 :      ,0000,020,0220,0480,0000,0001,0999,00001,0000,レジ番号　            ,000000001,0000000000000,0000000009999,0000000004,00000001,レジ番号を設定してください。　０－９９９９  　　      　　 ,                  ,";
			// In checkbox records, a value of 2 at element 7, 11, 15, 19, 23 or 27 starts that box
			// checked and 1 only enables it. Here the first two boxes are 2 in Xmlチェック1 and 1 in
			// Xmlチェック2.
			mXml画面定義.Xmlチェック1 = "Dummy,0,プリント店舗,220,410,590,062,2,152,024,個別店舗,2,388,024,店舗合計,0,588,024,box3    ,0,788,024,box4    ,0,588,024,box5    ,0,588,024,box6    ,";
			mXml画面定義.Xmlチェック2 = "Dummy,0,プリント店舗,222,400,590,062,1,152,024,個別店舗,1,388,024,店舗合計,0,588,024,box3    ,0,788,024,box4    ,0,588,024,box5    ,0,588,024,box6    ,";

			// The radio records begin with a full-width space before the placeholder. Element 0 is
			// never read, so this has no effect on conversion.
			mXml画面定義.Xmlラジオ1 = "　Dummy,0,プリント明細,220,480,590,062,1,152,024,部門別  ,1,388,024,分類別  ,0,588,024,box3    ,0,788,024,box4    ,0,588,024,box5    ,0,588,024,box6    ,";
			mXml画面定義.Xmlラジオ2 = "　Dummy,0,期間指定    ,220,114,220,300,1,060,040,日 次   ,1,060,080,週      ,1,060,120,月　次  ,1,060,160,４半期  ,1,060,200,年　次  ,1,060,240,期間指定,";

			// Header A lists the sixteen CSV column headings that fncCSV_Write_Title writes. The
			// first three entries of header B label the day, seven-day and month lines.
			mXml画面定義.Xml帳票ヘッダーA = "Dummy,店番,店名,客数,客点数,売上金額,構成比,(P売上金),構成比,(S売上金),構成比,粗利金額,粗利率,前粗利率,構成比,予算対比,売上前対,,,,,,,,,,,,,,,,";
			mXml画面定義.Xml帳票ヘッダーB = "Dummy,本　　日,７日累計,当月累計,[ 総 合 計 ],,,,,,,,,,,,,,,,,,,,,,,,,,,,";
			mXml画面定義.Xml帳票ヘッダーC = "Dummy,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,";
			mXml画面定義.Xml帳票ヘッダーD = "Dummy,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,";

			mXml画面定義.Xmlプリンター = "";



			// Writes the defaults to the resolved path; the false argument replaces any existing
			// content instead of appending to it.
			StreamWriter objStreamWriter = new StreamWriter(mstrXml画面定義_File, false, Shift_JIS); // false:上書き

			serializer.Serialize(objStreamWriter, mXml画面定義);
			objStreamWriter.Close();
		}



		/// <summary>
		/// XMLファイルデータ変数格納
		/// </summary>
		/// <remarks></remarks>
		private void subXml_to_項目Data()
		{
			//---------------------------------  項目データ  ------------------------
			//mudt項目Data(0)                       ' タイトル
			ModH7601DK_Main.gudt項目Data[0].mintHome = 14;
			// Each record is split on commas with binary comparison and converted into one slot.
			// Other code reads these slot numbers directly; for example slot 3 supplies the date
			// label in the CSV title line.
			string[] strData = Strings.Split(mXml画面定義.Xmlタイトル, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
			sub各項目定義変換処理(strData, 0);

			//mudt項目Data(1)                       ' 店舗
			strData = Strings.Split(mXml画面定義.Xml店舗, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
			sub各項目定義変換処理(strData, 1);

			//mudt項目Data(2)                       ' 年月
			strData = Strings.Split(mXml画面定義.Xml年月, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
			sub各項目定義変換処理(strData, 2);

			//mudt項目Data(3)                       ' 日付
			strData = Strings.Split(mXml画面定義.Xml日付, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
			sub各項目定義変換処理(strData, 3);

			//mudt項目Data(4)                       ' 商品大分類
			strData = Strings.Split(mXml画面定義.Xml大分類, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
			sub各項目定義変換処理(strData, 4);

			//mudt項目Data(5)                       ' 商品分類
			strData = Strings.Split(mXml画面定義.Xml分類, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
			sub各項目定義変換処理(strData, 5);

			//mudt項目Data(6)                       ' 部門
			strData = Strings.Split(mXml画面定義.Xml部門, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
			sub各項目定義変換処理(strData, 6);

			//mudt項目Data(7)                       ' 仕入先
			strData = Strings.Split(mXml画面定義.Xml仕入先, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
			sub各項目定義変換処理(strData, 7);

			//mudt項目Data(8)                       ' メーカー
			strData = Strings.Split(mXml画面定義.Xmlメーカー, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
			sub各項目定義変換処理(strData, 8);

			//mudt項目Data(9)                       ' 商品
			strData = Strings.Split(mXml画面定義.Xml商品, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
			sub各項目定義変換処理(strData, 9);

			//mudt項目Data(10)                       ' 得意先
			strData = Strings.Split(mXml画面定義.Xml得意先, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
			sub各項目定義変換処理(strData, 10);

			//mudt項目Data(11)                       ' 担当者
			strData = Strings.Split(mXml画面定義.Xml担当者, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
			sub各項目定義変換処理(strData, 11);

			//mudt項目Data(12)                       ' クラス
			strData = Strings.Split(mXml画面定義.Xmlクラス, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
			sub各項目定義変換処理(strData, 12);


			//mudt項目Data(13)                       ' 委託
			strData = Strings.Split(mXml画面定義.Xml委託, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
			sub各項目定義変換処理(strData, 13);

			//mudt項目Data(14)                       ' レポ
			strData = Strings.Split(mXml画面定義.Xmlレポート, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
			sub各項目定義変換処理(strData, 14);

			//mudt項目Data(15)                       ' レジ
			strData = Strings.Split(mXml画面定義.Xmlレジ, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
			sub各項目定義変換処理(strData, 15);

			//--------------------------- チェックボックスタイトル設定 ------------------
			//mudtチェックボックス項目Data(0)                       ' チェックボックスタイトル設定
			strData = Strings.Split(mXml画面定義.Xmlチェック1, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
			// The checkbox and radio records fill index 1 and 2 of their arrays; index 0 of those
			// arrays is not written here.
			subチェックボックス定義変換処理(strData, 1);

			strData = Strings.Split(mXml画面定義.Xmlチェック2, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
			subチェックボックス定義変換処理(strData, 2);

			//mudtラジオボックス項目Data(0)                       ' ラジオボックスタイトル設定
			strData = Strings.Split(mXml画面定義.Xmlラジオ1, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
			subラジオボックス定義変換処理(strData, 1);

			strData = Strings.Split(mXml画面定義.Xmlラジオ2, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
			subラジオボックス定義変換処理(strData, 2);


			//帳票ヘッター設定------------------
			strData = Strings.Split(mXml画面定義.Xml帳票ヘッダーA, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
			// The header records fill index 1 to 4; the CSV code reads 1 for headings and 2 for
			// period labels.
			sub帳票ヘッダー項目定義変換処理(strData, 1);

			strData = Strings.Split(mXml画面定義.Xml帳票ヘッダーB, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
			sub帳票ヘッダー項目定義変換処理(strData, 2);

			strData = Strings.Split(mXml画面定義.Xml帳票ヘッダーC, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
			sub帳票ヘッダー項目定義変換処理(strData, 3);

			strData = Strings.Split(mXml画面定義.Xml帳票ヘッダーD, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
			sub帳票ヘッダー項目定義変換処理(strData, 4);

			// XML画面定義を読む
			ModH7601DK_Main.gstrPrinterNm = mXml画面定義.Xmlプリンター;
			// コマンドライン引数用データ取得
			strData = Strings.Split(mstrCommand, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
			// The command line is parsed last, reusing strData. mstrCommand must already be set,
			// which Load does before it calls the reader.
			subＣｏｍｍａｎｄ項目定義変換処理(strData);
		}


		/// <summary>
		/// Copies up to five comma-separated command-line fields into gudtCommandData entries 1 to
		/// 5. Further fields are ignored, and entries after the last field given keep their
		/// previous values. An empty command line still splits into one empty field, so entry 1
		/// becomes empty, which subCommand_処理 treats as option 6.
		/// </summary>
		private void subＣｏｍｍａｎｄ項目定義変換処理(string[] strData)
		{
			int intI = 0;

			for (intI = 0; intI <= strData.GetUpperBound(0); intI++)
			{
				switch (intI)
				{
					case 0:     // No          No表示
						ModH7601DK_Main.gudtCommandData[1].mstrCommand = strData[0];
						break;
					case 1:     // 日付         日付
						ModH7601DK_Main.gudtCommandData[2].mstrCommand = strData[1];
						break;
					case 2:     // No          日付
						ModH7601DK_Main.gudtCommandData[3].mstrCommand = strData[2];
						break;
					case 3:     // ﾊﾟﾗﾒｰﾀ        最大値
						ModH7601DK_Main.gudtCommandData[4].mstrCommand = strData[3];
						break;
					case 4:     // 明細ｾｯﾄ        明細ｾｯﾄ
						ModH7601DK_Main.gudtCommandData[5].mstrCommand = strData[4];
						break;
					default:
						break;
				}
			}
		}

		//---------------------------------  帳票ヘッダー項目データ  ------------------------
		/// <summary>
		/// 帳票ヘッダー情報を定義変数に変換格納
		/// </summary>
		/// <param name="strData">XMLファイル読込情報</param>
		private void sub帳票ヘッダー項目定義変換処理(string[] strData, int intI)
		{
			// A ref local into the array element, so the assignments below change the stored
			// struct in place. A plain local would be a copy and would leave the array unchanged.
			ref ModH7601DK_Main.帳票ヘッダー項目 w帳票ヘッダー項目 = ref ModH7601DK_Main.gudt帳票ヘッダー項目Data[intI];

			// Element 0 is skipped. The record needs at least 31 elements, or the later reads
			// throw IndexOutOfRangeException.
			w帳票ヘッダー項目.mstrHeaderNm1 = strData[1];
			w帳票ヘッダー項目.mstrHeaderNm2 = strData[2];
			w帳票ヘッダー項目.mstrHeaderNm3 = strData[3];
			w帳票ヘッダー項目.mstrHeaderNm4 = strData[4];
			w帳票ヘッダー項目.mstrHeaderNm5 = strData[5];
			w帳票ヘッダー項目.mstrHeaderNm6 = strData[6];
			w帳票ヘッダー項目.mstrHeaderNm7 = strData[7];
			w帳票ヘッダー項目.mstrHeaderNm8 = strData[8];
			w帳票ヘッダー項目.mstrHeaderNm9 = strData[9];
			w帳票ヘッダー項目.mstrHeaderNm10 = strData[10];
			w帳票ヘッダー項目.mstrHeaderNm11 = strData[11];
			w帳票ヘッダー項目.mstrHeaderNm12 = strData[12];
			w帳票ヘッダー項目.mstrHeaderNm13 = strData[13];
			w帳票ヘッダー項目.mstrHeaderNm14 = strData[14];
			w帳票ヘッダー項目.mstrHeaderNm15 = strData[15];
			w帳票ヘッダー項目.mstrHeaderNm16 = strData[16];

			w帳票ヘッダー項目.mstrHeaderNm17 = strData[17];
			w帳票ヘッダー項目.mstrHeaderNm18 = strData[18];
			w帳票ヘッダー項目.mstrHeaderNm19 = strData[19];
			w帳票ヘッダー項目.mstrHeaderNm20 = strData[20];
			w帳票ヘッダー項目.mstrHeaderNm21 = strData[21];
			w帳票ヘッダー項目.mstrHeaderNm22 = strData[22];
			w帳票ヘッダー項目.mstrHeaderNm23 = strData[23];
			w帳票ヘッダー項目.mstrHeaderNm24 = strData[24];
			w帳票ヘッダー項目.mstrHeaderNm25 = strData[25];
			w帳票ヘッダー項目.mstrHeaderNm26 = strData[26];
			w帳票ヘッダー項目.mstrHeaderNm27 = strData[27];
			w帳票ヘッダー項目.mstrHeaderNm28 = strData[28];
			w帳票ヘッダー項目.mstrHeaderNm29 = strData[29];
			w帳票ヘッダー項目.mstrHeaderNm30 = strData[30];
		}

		/// <summary>
		/// チェックボックス情報を定義変数に変換格納
		/// </summary>
		/// <param name="strData">XMLファイル読込情報</param>
		private void subチェックボックス定義変換処理(string[] strData, int intI)
		{

			// A ref local, so the field writes land in gudtチェックボックス項目Data[intI] itself rather than
			// in a copy.
			ref Frmプリント範囲.mFrmプリント範囲.チェックボックス項目 wチェックボックス項目 = ref ModH7601DK_Main.gudtチェックボックス項目Data[intI];


			// The layout is: 1 flag, 2 group caption, 3 to 6 group position and size, then six
			// blocks of four starting at 7, 11, 15, 19, 23 and 27, each holding an enable flag, X,
			// Y and caption.
			wチェックボックス項目.mintFlag = Conversions.ToInteger(strData[1]);
			wチェックボックス項目.mstrGbxNm = strData[2];
			wチェックボックス項目.mintLocationX = Conversions.ToInteger(strData[3]);
			wチェックボックス項目.mintLocationY = Conversions.ToInteger(strData[4]);
			wチェックボックス項目.mintSizeWidth = Conversions.ToInteger(strData[5]);
			wチェックボックス項目.mintSizeHeight = Conversions.ToInteger(strData[6]);

			// Conversions.ToBoolean on a numeric string is true for any nonzero value, so both 1
			// and 2 enable a box and 0 disables it.
			wチェックボックス項目.mblnchkNm1Flag = Conversions.ToBoolean(strData[7]);
			wチェックボックス項目.mintchkNm1_X = Conversions.ToInteger(strData[8]);
			wチェックボックス項目.mintchkNm1_Y = Conversions.ToInteger(strData[9]);
			wチェックボックス項目.mstrchkNm1 = strData[10];

			wチェックボックス項目.mblnchkNm2Flag = Conversions.ToBoolean(strData[11]);
			wチェックボックス項目.mintchkNm2_X = Conversions.ToInteger(strData[12]);
			wチェックボックス項目.mintchkNm2_Y = Conversions.ToInteger(strData[13]);
			wチェックボックス項目.mstrchkNm2 = strData[14];

			wチェックボックス項目.mblnchkNm3Flag = Conversions.ToBoolean(strData[15]);
			wチェックボックス項目.mintchkNm3_X = Conversions.ToInteger(strData[16]);
			wチェックボックス項目.mintchkNm3_Y = Conversions.ToInteger(strData[17]);
			wチェックボックス項目.mstrchkNm3 = strData[18];

			wチェックボックス項目.mblnchkNm4Flag = Conversions.ToBoolean(strData[19]);
			wチェックボックス項目.mintchkNm4_X = Conversions.ToInteger(strData[20]);
			wチェックボックス項目.mintchkNm4_Y = Conversions.ToInteger(strData[21]);
			wチェックボックス項目.mstrchkNm4 = strData[22];

			wチェックボックス項目.mblnchkNm5Flag = Conversions.ToBoolean(strData[23]);
			wチェックボックス項目.mintchkNm5_X = Conversions.ToInteger(strData[24]);
			wチェックボックス項目.mintchkNm5_Y = Conversions.ToInteger(strData[25]);
			wチェックボックス項目.mstrchkNm5 = strData[26];

			wチェックボックス項目.mblnchkNm6Flag = Conversions.ToBoolean(strData[27]);
			wチェックボックス項目.mintchkNm6_X = Conversions.ToInteger(strData[28]);
			wチェックボックス項目.mintchkNm6_Y = Conversions.ToInteger(strData[29]);
			wチェックボックス項目.mstrchkNm6 = strData[30];

			//項目表示
			if (Conversions.ToInteger(strData[7]) == 2)
			{
				// A flag of 2 also starts the box checked. Each box is tested on its own, so
				// several can start checked: "2" at element 7 and "1" at element 11 enables both
				// boxes and checks only the first. Nothing here sets a check back to false.
				wチェックボックス項目.mblnchkNm1_Chk = true;
			}
			if (Conversions.ToInteger(strData[11]) == 2)
			{
				wチェックボックス項目.mblnchkNm2_Chk = true;
			}
			if (Conversions.ToInteger(strData[15]) == 2)
			{
				wチェックボックス項目.mblnchkNm3_Chk = true;
			}
			if (Conversions.ToInteger(strData[19]) == 2)
			{
				wチェックボックス項目.mblnchkNm4_Chk = true;
			}
			if (Conversions.ToInteger(strData[23]) == 2)
			{
				wチェックボックス項目.mblnchkNm5_Chk = true;
			}
			if (Conversions.ToInteger(strData[27]) == 2)
			{
				wチェックボックス項目.mblnchkNm6_Chk = true;
			}

		}

		/// <summary>
		/// ラジオボックス情報を定義変数に変換格納
		/// </summary>
		/// <param name="strData">XMLファイル読込情報</param>
		private void subラジオボックス定義変換処理(string[] strData, int intI)
		{
			// Same layout and the same in-place write as the checkbox converter, but into
			// gudtラジオボックス項目Data.
			ref Frmプリント範囲.mFrmプリント範囲.チェックボックス項目 wチェックボックス項目 = ref ModH7601DK_Main.gudtラジオボックス項目Data[intI];


			wチェックボックス項目.mintFlag = Conversions.ToInteger(strData[1]);
			wチェックボックス項目.mstrGbxNm = strData[2];
			wチェックボックス項目.mintLocationX = Conversions.ToInteger(strData[3]);
			wチェックボックス項目.mintLocationY = Conversions.ToInteger(strData[4]);
			wチェックボックス項目.mintSizeWidth = Conversions.ToInteger(strData[5]);
			wチェックボックス項目.mintSizeHeight = Conversions.ToInteger(strData[6]);

			wチェックボックス項目.mblnchkNm1Flag = Conversions.ToBoolean(strData[7]);
			wチェックボックス項目.mintchkNm1_X = Conversions.ToInteger(strData[8]);
			wチェックボックス項目.mintchkNm1_Y = Conversions.ToInteger(strData[9]);
			wチェックボックス項目.mstrchkNm1 = strData[10];

			wチェックボックス項目.mblnchkNm2Flag = Conversions.ToBoolean(strData[11]);
			wチェックボックス項目.mintchkNm2_X = Conversions.ToInteger(strData[12]);
			wチェックボックス項目.mintchkNm2_Y = Conversions.ToInteger(strData[13]);
			wチェックボックス項目.mstrchkNm2 = strData[14];

			wチェックボックス項目.mblnchkNm3Flag = Conversions.ToBoolean(strData[15]);
			wチェックボックス項目.mintchkNm3_X = Conversions.ToInteger(strData[16]);
			wチェックボックス項目.mintchkNm3_Y = Conversions.ToInteger(strData[17]);
			wチェックボックス項目.mstrchkNm3 = strData[18];

			wチェックボックス項目.mblnchkNm4Flag = Conversions.ToBoolean(strData[19]);
			wチェックボックス項目.mintchkNm4_X = Conversions.ToInteger(strData[20]);
			wチェックボックス項目.mintchkNm4_Y = Conversions.ToInteger(strData[21]);
			wチェックボックス項目.mstrchkNm4 = strData[22];

			wチェックボックス項目.mblnchkNm5Flag = Conversions.ToBoolean(strData[23]);
			wチェックボックス項目.mintchkNm5_X = Conversions.ToInteger(strData[24]);
			wチェックボックス項目.mintchkNm5_Y = Conversions.ToInteger(strData[25]);
			wチェックボックス項目.mstrchkNm5 = strData[26];

			wチェックボックス項目.mblnchkNm6Flag = Conversions.ToBoolean(strData[27]);
			wチェックボックス項目.mintchkNm6_X = Conversions.ToInteger(strData[28]);
			wチェックボックス項目.mintchkNm6_Y = Conversions.ToInteger(strData[29]);
			wチェックボックス項目.mstrchkNm6 = strData[30];

			//項目表示
			if (Conversions.ToInteger(strData[7]) == 2)
			{
				// Unlike the checkbox converter, the tests are chained with else, so only the
				// first block whose flag is 2 starts selected. With 2 at both elements 11 and 15,
				// only option 2 is selected.
				wチェックボックス項目.mblnchkNm1_Chk = true;
			}
			else if (Conversions.ToInteger(strData[11]) == 2)
			{
				wチェックボックス項目.mblnchkNm2_Chk = true;
			}
			else if (Conversions.ToInteger(strData[15]) == 2)
			{
				wチェックボックス項目.mblnchkNm3_Chk = true;
			}
			else if (Conversions.ToInteger(strData[19]) == 2)
			{
				wチェックボックス項目.mblnchkNm4_Chk = true;
			}
			else if (Conversions.ToInteger(strData[23]) == 2)
			{
				wチェックボックス項目.mblnchkNm5_Chk = true;
			}
			else if (Conversions.ToInteger(strData[27]) == 2)
			{
				wチェックボックス項目.mblnchkNm6_Chk = true;
			}
		}

		/// <summary>
		/// 各項目定義情報を定義変数に変換格納
		/// </summary>
		/// <param name="strData">XMLファイル読込情報</param>
		private void sub各項目定義変換処理(string[] strData, int intI)
		{

			// A ref local into gudt項目Data[intI]. Elements 1 to 18 map in order to name, flag, key,
			// X, Y, index, tab stop, home, order, note flag, note text, to-text flag, range from
			// and to, maximum bytes, copy flag, memo 1 and memo 2.
			ref Frmプリント範囲.mFrmプリント範囲.項目 w項目 = ref ModH7601DK_Main.gudt項目Data[intI];

			w項目.mstrName = strData[1];
			w項目.mintFlag = Conversions.ToInteger(strData[2]);
			w項目.mintKey = Conversions.ToInteger(strData[3]);
			w項目.mintPosX = Conversions.ToInteger(strData[4]);
			w項目.mintPosY = Conversions.ToInteger(strData[5]);
			w項目.mintIndex = Conversions.ToInteger(strData[6]);
			w項目.mintTabStop = Conversions.ToInteger(strData[7]);
			w項目.mintHome = Conversions.ToInteger(strData[8]);
			w項目.mintOrder = Conversions.ToInteger(strData[9]);
			w項目.mintNoteFlag = Conversions.ToInteger(strData[10]);
			w項目.mstrNoteContents = strData[11];
			w項目.mintToTxtFlag = Conversions.ToInteger(strData[12]);
			// The range bounds are converted to long because records hold values of up to thirteen
			// digits. The default product upper bound, for one, exceeds the int range.
			w項目.mlngInitFrom = Conversions.ToLong(strData[13]);
			w項目.mlngInitTo = Conversions.ToLong(strData[14]);
			w項目.mintNnsMaxByte = Conversions.ToInteger(strData[15]);
			w項目.mintCopyFlag = Conversions.ToInteger(strData[16]);
			w項目.mstrMemo1 = strData[17];
			w項目.mstrMemo2 = strData[18];
		}

		// ------------印刷処理関数　↓
		/// <summary>
		/// データ取得処理
		/// </summary>
		/// <remarks></remarks>
		private bool Fncデーター取得_Main(int intType)
		{
			// Runs the budget, this-year sales and last-year sales fetches for one period; intType
			// 1, 2 or 3 selects the day, seven-day or month columns. Each fetch runs only if the
			// previous one was not cancelled, and the first cancel makes the whole result false.
			bool FncデーターRet = true;

			if (Fnc予算_Get(intType))
			{
				if (Fnc売上_本年_Get(intType))
				{
					if (!Fnc売上_昨年_Get(intType))
					{
						FncデーターRet = false;
					}
				}
				else
				{
					FncデーターRet = false;
				}
			}
			else
			{
				FncデーターRet = false;
			}
			return FncデーターRet;
		}

		/// <summary>
		/// 予算
		/// </summary>
		/// <remarks></remarks>
		private bool Fnc予算_Get(int intType)
		{
			// The same summary form instance serves every call, so subPara_new is called before
			// the parameters are set. The form is then shown minimized as a modal dialog, and its
			// gudtOutTable_1 is read after it closes.
			bool FncRet = true;
			// 画面OPEN
			Frm集計明細.mFrm集計明細 mFrm集計明細_C = ModH7601DK_Main.gFrm集計明細;

			mFrm集計明細_C.subPara_new();
			mFrm集計明細_C.gintDataTableNo = 1;
			mFrm集計明細_C.gintBaraType = 0;
			mFrm集計明細_C.gblnFrmDisp = true;
			mFrm集計明細_C.gintTanaDate = 0;
			mFrm集計明細_C.WindowState = FormWindowState.Minimized;


			mFrm集計明細_C.gPara基本[3].intGroup = 0;
			mFrm集計明細_C.gPara基本[6].intGroup = 1;

			mFrm集計明細_C.gPara基本[1].blnWhereFlag = true;
			// Dates are passed as eight-digit yyyyMMdd integers, so numeric comparison follows
			// date order.
			mFrm集計明細_C.gPara基本[1].lngFrom = Conversions.ToInteger(Strings.Format(ModH7601DK_Main.gdtmDateS, "yyyyMMdd"));
			mFrm集計明細_C.gPara基本[1].lngTo = Conversions.ToInteger(Strings.Format(ModH7601DK_Main.gdtmDateE, "yyyyMMdd"));

			// Budget is requested broken down by department code, because subData_Syori_予算 needs
			// the department to look up BKUBN2.
			mFrm集計明細_C.gPara取得[27].blnGetFlag = true;     // 予算
			mFrm集計明細_C.gPara明細[4].blnGetFlag = true;      // 部門コード

			mFrm集計明細_C.ShowDialog();

			//キャンセルファラグ
			if (mFrm集計明細_C.gblnCancel)
			{
				// A cancel leaves this period's budget out of gdtbMain, and through Fncデーター取得_Main
				// it stops the remaining fetches.
				FncRet = false;
			}
			else
			{
				subdtbData_To_dtbMain_Syori(2, intType);
			}

			mFrm集計明細_C = null;
			return FncRet;
		}

		/// <summary>
		/// 売上本年
		/// </summary>
		/// <remarks></remarks>
		private bool Fnc売上_本年_Get(int intType)
		{
			// The same pattern on the shared monitor form: table 34, detail rows only, unsorted,
			// for gdtmDateS to gdtmDateE. Mode 3 adds each row to its store row, to the 99999
			// total row and to the gdtbTotal row.
			bool FncRet = true;
			// 画面OPEN
			Frmモニター明細.mFrmモニター明細 mFrmモニター明細_C = ModH7601DK_Main.gFrmモニター明細;

			// subPara_new comes first because this same monitor form instance also serves the
			// last-year, customer-count and prior-year fetches.
			mFrmモニター明細_C.subPara_new();
			mFrmモニター明細_C.gintBaraType = 0;
			mFrmモニター明細_C.gintTABLE = 34;
			mFrmモニター明細_C.gblnGet明細 = true;
			mFrmモニター明細_C.gblnGet合計 = false;
			mFrmモニター明細_C.gblnFrmDisp = true;
			mFrmモニター明細_C.gblnSort = false;

			mFrmモニター明細_C.gPara基本[1].blnWhereFlag = true;
			mFrmモニター明細_C.gPara基本[1].lngFrom = Conversions.ToInteger(Strings.Format(ModH7601DK_Main.gdtmDateS, "yyyyMMdd"));
			mFrmモニター明細_C.gPara基本[1].lngTo = Conversions.ToInteger(Strings.Format(ModH7601DK_Main.gdtmDateE, "yyyyMMdd"));

			mFrmモニター明細_C.gPara取得M[3].blnGetFlag = true;      // 商品_コード
			mFrmモニター明細_C.gPara取得M[16].blnGetFlag = true;     // 粗利額
			mFrmモニター明細_C.gPara取得M[30].blnGetFlag = true;     // 売上額
			mFrmモニター明細_C.gPara取得M[32].blnGetFlag = true;     // 値引額
			mFrmモニター明細_C.gPara取得M[34].blnGetFlag = true;     // 伝票区分

			mFrmモニター明細_C.ShowDialog();

			//キャンセルファラグ
			if (mFrmモニター明細_C.gblnCancel)
			{
				FncRet = false;
			}
			else
			{
				subdtbData_To_dtbMain_Syori(3, intType);
			}

			mFrmモニター明細_C = null;
			return FncRet;
		}

		/// <summary>
		/// 売上昨年
		/// </summary>
		/// <remarks></remarks>
		private bool Fnc売上_昨年_Get(int intType)
		{
			// The same request as the this-year fetch, but over gdtmDateSZ to gdtmDateEZ, the same
			// range one year earlier. Mode 4 fills only the Z columns and leaves gdtbTotal
			// untouched.
			bool FncRet = true;
			// 画面OPEN
			Frmモニター明細.mFrmモニター明細 mFrmモニター明細_C = ModH7601DK_Main.gFrmモニター明細;


			mFrmモニター明細_C.subPara_new();
			mFrmモニター明細_C.gintBaraType = 0;
			mFrmモニター明細_C.gintTABLE = 34;
			mFrmモニター明細_C.gblnGet明細 = true;
			mFrmモニター明細_C.gblnGet合計 = false;
			mFrmモニター明細_C.gblnFrmDisp = true;
			mFrmモニター明細_C.gblnSort = false;

			mFrmモニター明細_C.gPara基本[1].blnWhereFlag = true;
			mFrmモニター明細_C.gPara基本[1].lngFrom = Conversions.ToInteger(Strings.Format(ModH7601DK_Main.gdtmDateSZ, "yyyyMMdd"));
			mFrmモニター明細_C.gPara基本[1].lngTo = Conversions.ToInteger(Strings.Format(ModH7601DK_Main.gdtmDateEZ, "yyyyMMdd"));

			mFrmモニター明細_C.gPara取得M[3].blnGetFlag = true;      // 商品_コード
			mFrmモニター明細_C.gPara取得M[16].blnGetFlag = true;     // 粗利額
			mFrmモニター明細_C.gPara取得M[30].blnGetFlag = true;     // 売上額
			mFrmモニター明細_C.gPara取得M[32].blnGetFlag = true;     // 値引額
			mFrmモニター明細_C.gPara取得M[34].blnGetFlag = true;     // 伝票区分

			mFrmモニター明細_C.ShowDialog();

			//キャンセルファラグ
			if (mFrmモニター明細_C.gblnCancel)
			{
				FncRet = false;
			}
			else
			{
				subdtbData_To_dtbMain_Syori(4, intType);
			}

			mFrmモニター明細_C = null;
			return FncRet;
		}

		/// <summary>
		/// 客数、客点数
		/// </summary>
		/// <remarks></remarks>
		private bool Fnc客数点数_Get()
		{
			// Fetches receipt-level detail once for gintDate_Min to gintDate_Max, which
			// Fncプリント実行処理 widens to cover the day, seven-day and month ranges; subMain_Update_客点
			// later splits the counts back by date. Date, slip, section, register and quantity are
			// requested because the work table is keyed and summed by them.
			bool FncRet = true;
			// 画面OPEN
			Frmモニター明細.mFrmモニター明細 mFrmモニター明細_C = ModH7601DK_Main.gFrmモニター明細;


			mFrmモニター明細_C.subPara_new();
			mFrmモニター明細_C.gintBaraType = 0;
			mFrmモニター明細_C.gintTABLE = 34;
			mFrmモニター明細_C.gblnGet明細 = true;
			mFrmモニター明細_C.gblnGet合計 = false;
			mFrmモニター明細_C.gblnFrmDisp = true;
			mFrmモニター明細_C.gblnSort = false;
			mFrmモニター明細_C.gblnUrtzm_9394 = true;
			mFrmモニター明細_C.gPara基本[1].blnWhereFlag = true;
			mFrmモニター明細_C.gPara基本[1].lngFrom = ModH7601DK_Main.gintDate_Min;
			mFrmモニター明細_C.gPara基本[1].lngTo = ModH7601DK_Main.gintDate_Max;

			mFrmモニター明細_C.gPara取得M[2].blnGetFlag = true;      // 日付
			mFrmモニター明細_C.gPara取得M[3].blnGetFlag = true;      // 商品_コード
			mFrmモニター明細_C.gPara取得M[4].blnGetFlag = true;      // 伝票番号
			mFrmモニター明細_C.gPara取得M[5].blnGetFlag = true;      // レジ区分
			mFrmモニター明細_C.gPara取得M[10].blnGetFlag = true;     // レジ番号
			mFrmモニター明細_C.gPara取得M[16].blnGetFlag = true;     // 粗利額
			mFrmモニター明細_C.gPara取得M[23].blnGetFlag = true;     // 数量
			mFrmモニター明細_C.gPara取得M[30].blnGetFlag = true;     // 売上額
			mFrmモニター明細_C.gPara取得M[34].blnGetFlag = true;     // 伝票区分

			mFrmモニター明細_C.ShowDialog();

			//キャンセルファラグ
			if (mFrmモニター明細_C.gblnCancel)
			{
				FncRet = false;
			}
			else
			{
				// Mode 6 does not use intType, so 0 is passed.
				subdtbData_To_dtbMain_Syori(6, 0);
			}

			mFrmモニター明細_C = null;
			return FncRet;
		}


		/// <summary>
		/// プリント画面表示後処理
		/// </summary>
		/// <remarks></remarks>
		private void gFrmプリント範囲_ShownGo()
		{
			Frmプリント範囲.mFrmプリント範囲 mFrmプリント範囲V = ModH7601DK_Main.gFrmプリント範囲;

			// When the print form appears, the date box is selected and the store range defaults
			// to 0 to 99999.
			mFrmプリント範囲V.txt日付From.SelectAll();

			mFrmプリント範囲V.txt店舗From.Text = "0";
			mFrmプリント範囲V.txt店舗To.Text = "99999";

			mFrmプリント範囲V = null;
		}

		/// <summary>
		/// プリント画面表示
		/// </summary>
		/// <remarks></remarks>
		private void gFrmプリント範囲_Disp_New_Go()
		{
			Frmプリント範囲.mFrmプリント範囲 mFrmプリント範囲V = ModH7601DK_Main.gFrmプリント範囲;

			mFrmプリント範囲V = null;
		}

		/// <summary>
		/// プリント画面テキストボックスIN処理
		/// </summary>
		/// <remarks></remarks>
		public void gFrmプリント範囲_TxtIn(int e)
		{
			int pintIdx = e;
		}

		public void gFrmプリント範囲_TxtChg(int e)
		{
			Frmプリント範囲.mFrmプリント範囲 mFrmプリント範囲V = ModH7601DK_Main.gFrmプリント範囲;

			int pintIdx = e;

			mFrmプリント範囲V = null;
		}

		/// <summary>
		/// プリント画面テキストボックスLOST処理
		/// </summary>
		/// <remarks></remarks>
		public void gFrmプリント範囲_Lost(int e)
		{
			// Returns early when the shared form reference is null, as it is after FormClosed.
			if (ModH7601DK_Main.gFrmプリント範囲 == null)
			{
				return;
			}

			Frmプリント範囲.mFrmプリント範囲 mFrmプリント範囲V = ModH7601DK_Main.gFrmプリント範囲;

			if (!mFrmプリント範囲V.mblnChk_Cancel)
			{
				int pintIdx = e;
			}

			// The cancel flag is cleared on every lost-focus event, so one setting of it affects
			// at most one such event.
			mFrmプリント範囲V.mblnChk_Cancel = false;

			mFrmプリント範囲V = null;
		}

		/// <summary>
		/// プリント画面ラジオボタンCHG処理
		/// </summary>
		/// <remarks></remarks>
		public void gFrmプリント範囲_Rbn1Chg(int e)
		{
			switch (e)
			{
				case 1:
					break;
				case 2:
					break;
				case 3:
					break;
				case 4:
					break;
				case 5:
					break;
			}
		}

		/// <summary>
		/// プリント画面ラジオボタンCHG処理
		/// </summary>
		/// <remarks></remarks>
		public void gFrmプリント範囲_Rbn2Chg(int e)
		{
			switch (e)
			{
				case 1:
					break;
				case 2:
					break;
				case 3:
					break;
				case 4:
					break;
				case 5:
					break;
			}
		}

		/// <summary>
		/// プリント画面ラジオボタンCHG処理
		/// </summary>
		/// <remarks></remarks>
		public void gFrmプリント範囲_Rbn3Chg(int e)
		{
			switch (e)
			{
				case 1:
					break;
				case 2:
					break;
				case 3:
					break;
				case 4:
					break;
				case 5:
					break;
				case 6:
					break;
				case 7:
					break;
				case 8:
					break;
			}
		}

		/// <summary>
		/// プリント画面チェックボックスCHG処理
		/// </summary>
		/// <remarks></remarks>
		public void gFrmプリント範囲_Chk1Chg(int e)
		{
			switch (e)
			{
				case 1:
					break;
				case 2:
					break;
				case 3:
					break;
				case 4:
					break;
				case 5:
					break;
				case 6:
					break;
				case 7:
					break;
				case 8:
					break;
			}
		}

		public void gFrmプリント範囲_Chk2Chg(int e)
		{
			switch (e)
			{
				case 1:
					break;
				case 2:
					break;
				case 3:
					break;
				case 4:
					break;
				case 5:
					break;
				case 6:
					break;
				case 7:
					break;
				case 8:
					break;
			}
		}

		public void gFrmプリント範囲_Chk3Chg(int e)
		{
			switch (e)
			{
				case 1:
					break;
				case 2:
					break;
				case 3:
					break;
				case 4:
					break;
				case 5:
					break;
				case 6:
					break;
				case 7:
					break;
				case 8:
					break;
			}
		}

		/// <summary>
		/// プリント画面GOT処理
		/// </summary>
		/// <remarks></remarks>
		public void gFrmプリント範囲_Got(int e)
		{
		}

		/// <summary>
		/// プリント画面ボタンイベント処理
		/// </summary>
		/// <remarks></remarks>
		private void gFrmプリント範囲_Out(int e)
		{
			// Handles the print form's function keys. Key 17 opens settings and 1 exits; 5, 6 and
			// 7 build the data and open the report form with print type 1, 2 or 3, and 8 writes a
			// CSV. A new report form is created on every call.
			mFrmRptPrint mFrmR出力 = new mFrmRptPrint();

			Frmプリント範囲.mFrmプリント範囲 mFrmプリント範囲V = ModH7601DK_Main.gFrmプリント範囲;
			// The progress bar and the message line are cleared before any action.
			mFrmプリント範囲V.CntFP.mcntFPintPbar[1] = 0;
			mFrmプリント範囲V.CntFP.cntsubFP_Disp(6);
			mFrmプリント範囲V.CntFP.mcntFPstrMsg = "";
			mFrmプリント範囲V.CntFP.cntsubFP_Disp(5);

			switch (e)
			{
				case 17:
					// 設定
					FrmH7601DK_設定 frmH7601DK_設定V = new FrmH7601DK_設定();
					// Opens the settings form modally and redraws the function-key panel after it
					// closes.
					frmH7601DK_設定V.ShowDialog();
					frmH7601DK_設定V = null;
					mFrmプリント範囲V.CntFP.cntsubFP_Disp(1);
					break;
				case 1:
					//終了
					ModH7601DK_Main.glngIni担当者 = mFrmプリント範囲V.glngIni担当者;
					// Closing the print form lets the ShowDialog call in Shown return.
					mFrmプリント範囲V.Close();
					this.Close();
					break;
				case 5:
					//画面印刷
					if (fnc実行条件チェック())
					{
						// Output depends on mdecRec_Cnt, not on the return value of this call. The
						// count stays 0 after a cancelled run or one that found no rows, so no
						// report opens then.
						Fncプリント実行処理();
						// 帳票印刷
						if (mdecRec_Cnt > 0)
						{
							// gintPrintType tells the report form what to produce: 1 for the
							// display key, 2 for immediate print, 3 for PDF.
							ModH7601DK_Main.gintPrintType = 1;
							mFrmR出力.ShowDialog();
							mFrmR出力 = null;
						}
					}
					break;
				case 6:
					//印刷
					if (fnc実行条件チェック())
					{
						Fncプリント実行処理();
						// 帳票印刷
						if (mdecRec_Cnt > 0)
						{
							ModH7601DK_Main.gintPrintType = 2;
							mFrmR出力.ShowDialog();
							mFrmR出力 = null;
						}
					}
					break;
				case 7:
					//ＰＤＦ
					if (fnc実行条件チェック())
					{
						Fncプリント実行処理();

						if (mdecRec_Cnt > 0)
						{
							clsCommDB.mclsCommDB mobj共通 = ModH7601DK_Main.gobjCommDB;

							if (mobj共通.FncGET_MSG(28, 28))
							{
								// Message 28 is shown while the PDF file name is being chosen.
								ModH7601DK_Main.gFrmプリント範囲.CntFP.mcntFPstrMsg = mobj共通.mstrMsg_1;
							}
							mobj共通 = null;

							ModH7601DK_Main.gFrmプリント範囲.CntFP.cntsubFP_Disp(5);

							// The report form opens for PDF only when subPDFFile_Out returns
							// status 0 from the file selection.
							int intRC = subPDFFile_Out();
							if (intRC == 0)
							{
								ModH7601DK_Main.gintPrintType = 3;
								mFrmR出力.ShowDialog();
								mFrmR出力 = null;
							}
						}
						else
						{
							clsCommDB.mclsCommDB mobj共通 = ModH7601DK_Main.gobjCommDB;
							// With no rows, the message line is simply cleared and redrawn.
							ModH7601DK_Main.gFrmプリント範囲.CntFP.mcntFPstrMsg = "";
							mobj共通 = null;
							mFrmプリント範囲V.CntFP.cntsubFP_Disp(5);
						}
					}
					break;
				case 8:
					//ＣＳＶ
					if (fnc実行条件チェック())
					{
						Fncプリント実行処理();
						// 帳票印刷
						if (mdecRec_Cnt > 0)
						{
							// CSV output is written straight from gdtbMain, without the report
							// form.
							subＣＳＶ書出処理();
						}
						else
						{
							mFrmプリント範囲V.CntFP.mcntFPstrMsg = "";
							mFrmプリント範囲V.CntFP.cntsubFP_Disp(5);
						}
					}
					break;
				default:
					//何もしない
					break;
			}

			mFrmプリント範囲V = null;
			e = 0;
		}

		private bool fnc実行条件チェック()
		{
			// Returns false and shows message 17 when the print form reports an input error, or
			// when neither store checkbox chk1_1 nor chk1_2 is ticked; otherwise it returns true.
			bool Ret = true;
			Frmプリント範囲.mFrmプリント範囲 mFrmプリント範囲V = ModH7601DK_Main.gFrmプリント範囲;

			// -----チェック

			if (mFrmプリント範囲V.mblnERR_On)
			{
				// すでに表示しているメッセージは消去
				clsCommDB.mclsCommDB mobj共通 = ModH7601DK_Main.gobjCommDB;

				//ERRメッセージ取得
				if (mobj共通.FncGET_MSG(17, 17))
				{
					ModH7601DK_Main.gFrmプリント範囲.CntFP.mcntFPstrMsg = mobj共通.mstrMsg_1;
				}
				mobj共通 = null;
				mFrmプリント範囲V.CntFP.cntsubFP_Disp(5);
				Ret = false;
				return Ret;
			}

			if (!mFrmプリント範囲V.chk1_1.Checked & !mFrmプリント範囲V.chk1_2.Checked)
			{
				// メッセージ(店舗指定してください)
				clsCommDB.mclsCommDB mobj共通 = ModH7601DK_Main.gobjCommDB;

				//項目エラーメッセージ取得
				if (mobj共通.FncGET_MSG(17, 17))
				{
					ModH7601DK_Main.gFrmプリント範囲.CntFP.mcntFPstrMsg = mobj共通.mstrMsg_1;
				}
				mobj共通 = null;
				mFrmプリント範囲V.CntFP.cntsubFP_Disp(5);
				Ret = false;
				return Ret;
			}

			mFrmプリント範囲V = null;

			return Ret;
		}
		private void subＣＳＶ書出処理()
		{
			// Shows message 26, then asks gobjCommDB for a target file through its CSV parameters.
			// On status 0 it writes the header lines and then the data lines, and only after both
			// succeed does it show message 27 and remember the folder.
			clsCommDB.mclsCommDB mobj共通 = ModH7601DK_Main.gobjCommDB;

			if (mobj共通.FncGET_MSG(26, 26))
			{
				ModH7601DK_Main.gFrmプリント範囲.CntFP.mcntFPstrMsg = mobj共通.mstrMsg_1;
			}
			mobj共通 = null;
			ModH7601DK_Main.gFrmプリント範囲.CntFP.cntsubFP_Disp(5);

			//CSV(pos) 用に change
			ModH7601DK_Main.gobjCommDB.mstrCSV_Write_Title = Strings.Replace(Strings.Replace(ModH7601DK_Main.gHeaderTitle, "　", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary),
				  " ", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary) + "ＣＳＶ書出し";

			// パス名 + ファイル名取得
			if (ModH7601DK_Main.gintIniCSV_WRITE_Last == 1)
			{
				// With CSV_WRITE_Last set to 1 the last-used folder, which FormClosed saves, is
				// offered; otherwise the fixed CSV folder is.
				ModH7601DK_Main.gobjCommDB.mstrCSV_Write_Path = ModH7601DK_Main.gstrIniCSV_WRITE_PATHLast;
			}
			else
			{
				ModH7601DK_Main.gobjCommDB.mstrCSV_Write_Path = ModH7601DK_Main.gstrIniCSV_WRITE_PATH;
			}

			//CSV用に change
			ModH7601DK_Main.gobjCommDB.mstrCSV_Write_Name = Strings.Replace(Strings.Replace(ModH7601DK_Main.gHeaderTitle,
				"　", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary), " ", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary) + "_" + ModH7601DK_Main.gstrPGMID + ".csv";
			// These filter strings accompany the default name built above. That name drops every
			// full-width and half-width space from the title, so a title "売上 日報" with program id X
			// gives "売上日報_X.csv".
			ModH7601DK_Main.gobjCommDB.mstrCSV_Write_Filter = "CSVファイル(*.csv)|*.CSV";
			ModH7601DK_Main.gobjCommDB.mstrCSV_Write_Filter_Chk = ".CSV";

			ModH7601DK_Main.gobjCommDB.pfcCSV_Write_Main();

			// パス名 + ファイル名取得
			string strFilePath_Csv = ModH7601DK_Main.gobjCommDB.mstrCSV_Write_File_Name;
			// Status 0 goes on to writing. Status 1 shows message 21, status 2 message 23, and any
			// other value message 20.
			int intRCode_csv = ModH7601DK_Main.gobjCommDB.mintCSV_Write_Status;

			//ＣＳＶの書込み処理
			if (intRCode_csv == 0)
			{
				if (fncCSV_Write_Head())
				{
					// ＣＳＶの項目タイトルを出力
					if (fncCSV_Write_Item())
					{
						//'正常に終了
						mobj共通 = ModH7601DK_Main.gobjCommDB;
						if (mobj共通.FncGET_MSG(27, 27))
						{
							ModH7601DK_Main.gFrmプリント範囲.CntFP.mcntFPstrMsg = mobj共通.mstrMsg_1;
						}
						mobj共通 = null;

						ModH7601DK_Main.gFrmプリント範囲.CntFP.cntsubFP_Disp(5);
						// Saved only after a complete write, so a failed write keeps the previous
						// folder.
						ModH7601DK_Main.gstrIniCSV_WRITE_PATHLast = ModH7601DK_Main.gobjCommDB.mstrCSV_Write_Path;
					}
				}
			}
			else if (intRCode_csv == 1)
			{
				mobj共通 = ModH7601DK_Main.gobjCommDB;
				// ファイルが開ける時、エラーメッセージ
				if (mobj共通.FncGET_MSG(21, 21))
				{
					ModH7601DK_Main.gFrmプリント範囲.CntFP.mcntFPstrMsg = mobj共通.mstrMsg_1;
				}
				ModH7601DK_Main.gFrmプリント範囲.CntFP.cntsubFP_Disp(5);
				mobj共通 = null;
			}
			else if (intRCode_csv == 2)
			{
				mobj共通 = ModH7601DK_Main.gobjCommDB;
				// ファイルが開ける時、エラーメッセージ
				if (mobj共通.FncGET_MSG(23, 23))
				{
					ModH7601DK_Main.gFrmプリント範囲.CntFP.mcntFPstrMsg = mobj共通.mstrMsg_1;
				}
				ModH7601DK_Main.gFrmプリント範囲.CntFP.cntsubFP_Disp(5);
				mobj共通 = null;
			}
			else
			{
				mobj共通 = ModH7601DK_Main.gobjCommDB;
				// ファイルが開ける時、エラーメッセージ
				if (mobj共通.FncGET_MSG(20, 20))
				{
					ModH7601DK_Main.gFrmプリント範囲.CntFP.mcntFPstrMsg = mobj共通.mstrMsg_1;
				}
				ModH7601DK_Main.gFrmプリント範囲.CntFP.cntsubFP_Disp(5);
				mobj共通 = null;
			}
		}

		/// <summary>
		/// CSV書込み処理(ﾍｯﾀﾞｰ)
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		private bool fncCSV_Write_Head()
		{
			// Writes the first line: the title with spaces removed, the program id in parentheses,
			// then CRLF. This call passes false as the second argument and every later line of the
			// file passes true. Then it writes the title lines; a failed write shows message 20.
			bool FncRet = false;

			//'設定タイトルの設定
			string pstrData = Strings.Replace(Strings.Replace(ModH7601DK_Main.gHeaderTitle, "　", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary), " ", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
			pstrData += "(" + ModH7601DK_Main.gstrPGMID + ")" + "\r\n";

			// 設定タイトル
			if (ModH7601DK_Main.gobjCommDB.pfcCSV_Write_Item(ModH7601DK_Main.gstrPGMID, false, pstrData))
			{
				// CSVの項目タイトル出力、OUT ret=False:エラー   TRUE:正常
				if (fncCSV_Write_Title())
				{
					FncRet = true;
				}
				else
				{
					return FncRet;
				}
			}
			else
			{
				clsCommDB.mclsCommDB mobj共通 = ModH7601DK_Main.gobjCommDB;

				if (mobj共通.FncGET_MSG(20, 20))
				{
					Interaction.MsgBox(mobj共通.mstrMsg_1, MsgBoxStyle.OkOnly, null);
				}
				mobj共通 = null;

				return FncRet;
			}
			return FncRet;
		}

		/// <summary>
		/// CSV書込み処理(ﾀｲﾄﾙ掛け)
		/// </summary>
		/// <remarks></remarks>
		/// OUT ret=False:エラー   TRUE:正常
		private bool fncCSV_Write_Title()
		{
			// Writes two lines. The first holds the date item's label, with asterisks turned into
			// spaces, followed by the entered date. The second holds the column headings from
			// header record A.
			bool FncRet = false;

			String pstrData = "";

			// ---見出し
			// ---見出し１
			pstrData += Strings.Replace(ModH7601DK_Main.gFrmプリント範囲.gudt項目Data[3].mstrName, "*", " ", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary) + ",";

			// ---見出し２
			pstrData += ModH7601DK_Main.gFrmプリント範囲.txt日付From.Text + ",";

			if (ModH7601DK_Main.gobjCommDB.pfcCSV_Write_Item(ModH7601DK_Main.gstrPGMID, true, pstrData))
			{
				FncRet = true;
			}
			else
			{
				clsCommDB.mclsCommDB mobj共通 = ModH7601DK_Main.gobjCommDB;

				if (mobj共通.FncGET_MSG(20, 20))
				{
					Interaction.MsgBox(mobj共通.mstrMsg_1, MsgBoxStyle.OkOnly, null);
				}
				mobj共通 = null;

				return FncRet;
			}


			if (FncRet)
			{
				pstrData = "";

				// ヘッダ
				int j = 1;
				//************** 画面ヘッダー定義
				ModH7601DK_Main.帳票ヘッダー項目 w帳票ヘッダー項目 = ModH7601DK_Main.gudt帳票ヘッダー項目Data[j];

				// Headings 1 and 2 sit over store number and name. The empty column lines up with
				// the period label that each data line writes third, and headings 3 to 16 cover
				// the fourteen value columns, so header A's defaults match the data layout.
				pstrData += w帳票ヘッダー項目.mstrHeaderNm1 + ",";      // 帳票ヘッダー１
				pstrData += w帳票ヘッダー項目.mstrHeaderNm2 + ",";      // 帳票ヘッダー２
				// 空列
				pstrData += ",";
				pstrData += w帳票ヘッダー項目.mstrHeaderNm3 + ",";      // 帳票ヘッダー３
				pstrData += w帳票ヘッダー項目.mstrHeaderNm4 + ",";
				pstrData += w帳票ヘッダー項目.mstrHeaderNm5 + ",";
				pstrData += w帳票ヘッダー項目.mstrHeaderNm6 + ",";
				pstrData += w帳票ヘッダー項目.mstrHeaderNm7 + ",";
				pstrData += w帳票ヘッダー項目.mstrHeaderNm8 + ",";
				pstrData += w帳票ヘッダー項目.mstrHeaderNm9 + ",";
				pstrData += w帳票ヘッダー項目.mstrHeaderNm10 + ",";
				pstrData += w帳票ヘッダー項目.mstrHeaderNm11 + ",";
				pstrData += w帳票ヘッダー項目.mstrHeaderNm12 + ",";
				pstrData += w帳票ヘッダー項目.mstrHeaderNm13 + ",";
				pstrData += w帳票ヘッダー項目.mstrHeaderNm14 + ",";
				pstrData += w帳票ヘッダー項目.mstrHeaderNm15 + ",";
				pstrData += w帳票ヘッダー項目.mstrHeaderNm16 + ",";


				if (ModH7601DK_Main.gobjCommDB.pfcCSV_Write_Item(ModH7601DK_Main.gstrPGMID, true, pstrData))
				{
					FncRet = true;
				}
				else
				{
					clsCommDB.mclsCommDB mobj共通 = ModH7601DK_Main.gobjCommDB;

					if (mobj共通.FncGET_MSG(20, 20))
					{
						Interaction.MsgBox(mobj共通.mstrMsg_1, MsgBoxStyle.OkOnly, null);
					}
					mobj共通 = null;
					FncRet = false;
				}
			}
			return FncRet;
		}

		private bool fncCSV_Write_Item()
		{
			// Writes three lines per gdtbMain row in its sorted order: day, seven-day, then month.
			// Each line is written only if the one before succeeded. The first failed write shows
			// message 20 and stops the loop with false; an empty gdtbMain writes nothing and
			// returns true.
			bool FncRet = true;
			int intCnt;
			object[] intkey = new object[1];
			DataRow rowM;
			DataRow rowT;

			string pstrData = "";

			intCnt = ModH7601DK_Main.gdtbMain.Rows.Count - 1;

			// Share columns are measured against the gdtbTotal row keyed 99999. If that row is
			// missing, a detached new row with every column at its default 0 is used, so those
			// ratios print 0.00.
			intkey[0] = 99999;
			for (int i = 0; i <= intCnt; i++)
			{
				rowM = ModH7601DK_Main.gdtbMain.Rows[i];
				rowT = ModH7601DK_Main.gdtbTotal.Rows.Find(intkey);
				if (rowT == null)
				{
					rowT = ModH7601DK_Main.gdtbTotal.NewRow();
				}

				sub日_data_CsvSet(ref pstrData, rowM, rowT);
				if (ModH7601DK_Main.gobjCommDB.pfcCSV_Write_Item(ModH7601DK_Main.gstrPGMID, true, pstrData))
				{
					sub週_data_CsvSet(ref pstrData, rowM, rowT);
					if (ModH7601DK_Main.gobjCommDB.pfcCSV_Write_Item(ModH7601DK_Main.gstrPGMID, true, pstrData))
					{
						sub月_data_CsvSet(ref pstrData, rowM, rowT);
						FncRet = ModH7601DK_Main.gobjCommDB.pfcCSV_Write_Item(ModH7601DK_Main.gstrPGMID, true, pstrData);
					}
					else
					{
						FncRet = false;
					}
				}
				else
				{
					FncRet = false;
				}
				if (FncRet == false)
				{
					clsCommDB.mclsCommDB mobj共通 = ModH7601DK_Main.gobjCommDB;
					if (mobj共通.FncGET_MSG(20, 20))
					{
						Interaction.MsgBox(mobj共通.mstrMsg_1, MsgBoxStyle.OkOnly, null);
					}
					mobj共通 = null;
					FncRet = false;
					break;
				}
			}
			return FncRet;
		}

		/// <summary>
		/// Builds one day line of 17 fields, each followed by a comma, from a gdtbMain row and the
		/// total row. A ratio prints 0.00 whenever its numerator or denominator is not above zero,
		/// which also rules out dividing by zero.
		/// </summary>
		internal static void sub日_data_CsvSet(ref string  strData, DataRow RowM, DataRow RowT)
		{
			decimal wUkei;
			decimal wKei;

			// Gross profit is _SO sales minus _SO DKEI, both summed only for class 0 departments.
			// For example 1,000 and 700 give 300, and with D_URKEI 1,200 the rate column shows
			// 25.00. wUkei is the same figure for the year before.
			wKei = (Conversions.ToDecimal(RowM["D_URKEI_SO"]) - Conversions.ToDecimal(RowM["D_DKEI_SO"]));
			wUkei = (Conversions.ToDecimal(RowM["DZ_URKEI_SO"]) - Conversions.ToDecimal(RowM["DZ_DKEI_SO"]));

			strData = "";
			// Rows 99998 and 99999 get an empty number field and a bracketed label. Any other
			// value is a store number printed with its name from gFnc店舗名称取得.
			switch (Conversions.ToInteger(RowM["TENPO"]))
			{
				case 99998:     // ---------------　小計
					strData += ",";
					strData += "[    小 計 ],";
					break;
				case 99999:     // ---------------　合計
					strData += ",";
					strData += "[ 総 合 計 ],";
					break;
				default:
					strData += Strings.Format(Conversions.ToInteger(RowM["TENPO"]), "0") + ",";
					strData += ModH7601DK_Main.gFnc店舗名称取得(Conversions.ToInteger(RowM["TENPO"])) + ",";
					break;
			}
			// The third field is the period label, entry 1 of header record B for the day line.
			strData += ModH7601DK_Main.gudt帳票ヘッダー項目Data[2].mstrHeaderNm1 + ",";

			// Items per customer: 450 items over 150 customers prints 3.00.
			strData += Strings.Format(Conversions.ToDecimal(RowM["D_KYAKU"]), "0") + ",";
			if ((Conversions.ToDecimal(RowM["D_KYAKU"]) <= 0) | (Conversions.ToDecimal(RowM["D_KOSU"]) <= 0))
			{
				strData += "0.00,";
			}
			else
			{
				strData += Strings.Format((Conversions.ToDecimal(RowM["D_KOSU"]) / Conversions.ToDecimal(RowM["D_KYAKU"])), "0.00") + ",";
			}

			strData += Strings.Format(Conversions.ToDecimal(RowM["D_URKEI"]), "0") + ",";
			// Sales share of the company total; the total row itself is fixed at 100.00. A store
			// with 250,000 against a total of 1,000,000 shows 25.00.
			if (Conversions.ToInteger(RowM["TENPO"]) == 99999)
			{
				strData += "100.00,";
			}
			else if ((Conversions.ToDecimal(RowM["D_URKEI"]) <= 0) | (Conversions.ToDecimal(RowT["D_URKEI"]) <= 0))
			{
				strData += "0.00,";
			}
			else
			{
				strData += Strings.Format((Conversions.ToDecimal(RowM["D_URKEI"]) / Conversions.ToDecimal(RowT["D_URKEI"]) * 100), "0.00") + ",";
			}


			// P and S sales, each followed by its share of the same row's sales.
			strData += Strings.Format(Conversions.ToDecimal(RowM["D_URKEI_P"]), "0") + ",";
			if ((Conversions.ToDecimal(RowM["D_URKEI_P"]) <= 0) | (Conversions.ToDecimal(RowM["D_URKEI"]) <= 0))
			{
				strData += "0.00,";
			}
			else
			{
				strData += Strings.Format((Conversions.ToDecimal(RowM["D_URKEI_P"]) / Conversions.ToDecimal(RowM["D_URKEI"]) * 100), "0.00") + ",";
			}

			strData += Strings.Format(Conversions.ToDecimal(RowM["D_URKEI_S"]), "0") + ",";
			if ((Conversions.ToDecimal(RowM["D_URKEI_S"]) <= 0) | (Conversions.ToDecimal(RowM["D_URKEI"]) <= 0))
			{
				strData += "0.00,";
			}
			else
			{
				strData += Strings.Format((Conversions.ToDecimal(RowM["D_URKEI_S"]) / Conversions.ToDecimal(RowM["D_URKEI"]) * 100), "0.00") + ",";
			}

			strData += Strings.Format(wKei, "0") + ",";
			if ((wKei <= 0) | (Conversions.ToDecimal(RowM["D_URKEI"]) <= 0))
			{
				strData += "0.00,";
			}
			else
			{
				strData += Strings.Format((wKei / Conversions.ToDecimal(RowM["D_URKEI"]) * 100), "0.00") + ",";
			}

			// Last year's gross-profit rate, wUkei over DZ_URKEI.
			if ((wUkei <= 0) | (Conversions.ToDecimal(RowM["DZ_URKEI"]) <= 0))
			{
				strData += "0.00,";
			}
			else
			{
				strData += Strings.Format((wUkei / Conversions.ToDecimal(RowM["DZ_URKEI"]) * 100), "0.00") + ",";
			}


			// Share of company gross profit against D_SORI from the total row. The total row
			// prints " 100.00" with a leading space.
			if (Conversions.ToInteger(RowM["TENPO"]) == 99999)
			{
				strData += " 100.00,";
			}
			else if ((wKei <= 0) | (Conversions.ToDecimal(RowT["D_SORI"]) <= 0))
			{
				strData += "0.00,";
			}
			else
			{
				strData += Strings.Format((wKei / Conversions.ToDecimal(RowT["D_SORI"]) * 100), "0.00") + ",";
			}


			// Budget achievement, sales over D_YOSAN: 1,100 against 1,000 gives 110.00.
			if ((Conversions.ToDecimal(RowM["D_URKEI"]) <= 0) | (Conversions.ToDecimal(RowM["D_YOSAN"]) <= 0))
			{
				strData += "0.00,";
			}
			else
			{
				strData += Strings.Format((Conversions.ToDecimal(RowM["D_URKEI"]) / Conversions.ToDecimal(RowM["D_YOSAN"]) * 100), "0.00") + ",";
			}

			// Sales against last year, D_URKEI over DZ_URKEI.
			if ((Conversions.ToDecimal(RowM["D_URKEI"]) <= 0) | (Conversions.ToDecimal(RowM["DZ_URKEI"]) <= 0))
			{
				strData += "0.00,";
			}
			else
			{
				strData += Strings.Format((Conversions.ToDecimal(RowM["D_URKEI"]) / Conversions.ToDecimal(RowM["DZ_URKEI"]) * 100), "0.00") + ",";
			}

		}

		/// <summary>
		/// The same layout as the day line, using the W columns and entry 2 of header B. The budget
		/// column of the seven-day line is left empty, so the field count stays at 17.
		/// </summary>
		internal static void sub週_data_CsvSet(ref string  strData, DataRow RowM, DataRow RowT)
		{
			decimal wUkei;
			decimal wKei;

			// Seven-day gross profit uses the same subtraction as the day line.
			wKei = (Conversions.ToDecimal(RowM["W_URKEI_SO"]) - Conversions.ToDecimal(RowM["W_DKEI_SO"]));
			wUkei = (Conversions.ToDecimal(RowM["WZ_URKEI_SO"]) - Conversions.ToDecimal(RowM["WZ_DKEI_SO"]));

			strData = "";
			switch (Conversions.ToInteger(RowM["TENPO"]))
			{
				case 99998:     // ---------------　小計
					strData += ",";
					strData += "[    小 計 ],";
					break;
				case 99999:     // ---------------　合計
					strData += ",";
					strData += "[ 総 合 計 ],";
					break;
				default:
					strData += Strings.Format(Conversions.ToInteger(RowM["TENPO"]), "0") + ",";
					strData += ModH7601DK_Main.gFnc店舗名称取得(Conversions.ToInteger(RowM["TENPO"])) + ",";
					break;
			}
			strData += ModH7601DK_Main.gudt帳票ヘッダー項目Data[2].mstrHeaderNm2 + ",";

			strData += Strings.Format(Conversions.ToDecimal(RowM["W_KYAKU"]), "0") + ",";
			if ((Conversions.ToDecimal(RowM["W_KYAKU"]) <= 0) | (Conversions.ToDecimal(RowM["W_KOSU"]) <= 0))
			{
				strData += "0.00,";
			}
			else
			{
				strData += Strings.Format((Conversions.ToDecimal(RowM["W_KOSU"]) / Conversions.ToDecimal(RowM["W_KYAKU"])), "0.00") + ",";
			}

			strData += Strings.Format(Conversions.ToDecimal(RowM["W_URKEI"]), "0") + ",";
			if (Conversions.ToInteger(RowM["TENPO"]) == 99999)
			{
				strData += "100.00,";
			}
			else if ((Conversions.ToDecimal(RowM["W_URKEI"]) <= 0) | (Conversions.ToDecimal(RowT["W_URKEI"]) <= 0))
			{
				strData += "0.00,";
			}
			else
			{
				strData += Strings.Format((Conversions.ToDecimal(RowM["W_URKEI"]) / Conversions.ToDecimal(RowT["W_URKEI"]) * 100), "0.00") + ",";
			}


			strData += Strings.Format(Conversions.ToDecimal(RowM["W_URKEI_P"]), "0") + ",";
			if ((Conversions.ToDecimal(RowM["W_URKEI_P"]) <= 0) | (Conversions.ToDecimal(RowM["W_URKEI"]) <= 0))
			{
				strData += "0.00,";
			}
			else
			{
				strData += Strings.Format((Conversions.ToDecimal(RowM["W_URKEI_P"]) / Conversions.ToDecimal(RowM["W_URKEI"]) * 100), "0.00") + ",";
			}

			strData += Strings.Format(Conversions.ToDecimal(RowM["W_URKEI_S"]), "0") + ",";
			if ((Conversions.ToDecimal(RowM["W_URKEI_S"]) <= 0) | (Conversions.ToDecimal(RowM["W_URKEI"]) <= 0))
			{
				strData += "0.00,";
			}
			else
			{
				strData += Strings.Format((Conversions.ToDecimal(RowM["W_URKEI_S"]) / Conversions.ToDecimal(RowM["W_URKEI"]) * 100), "0.00") + ",";
			}

			strData += Strings.Format(wKei, "0") + ",";
			if ((wKei <= 0) | (Conversions.ToDecimal(RowM["W_URKEI"]) <= 0))
			{
				strData += "0.00,";
			}
			else
			{
				strData += Strings.Format((wKei / Conversions.ToDecimal(RowM["W_URKEI"]) * 100), "0.00") + ",";
			}

			if ((wUkei <= 0) | (Conversions.ToDecimal(RowM["WZ_URKEI"]) <= 0))
			{
				strData += "0.00,";
			}
			else
			{
				strData += Strings.Format((wUkei / Conversions.ToDecimal(RowM["WZ_URKEI"]) * 100), "0.00") + ",";
			}


			if (Conversions.ToInteger(RowM["TENPO"]) == 99999)
			{
				strData += " 100.00,";
			}
			else if ((wKei <= 0) | (Conversions.ToDecimal(RowT["W_SORI"]) <= 0))
			{
				strData += "0.00,";
			}
			else
			{
				strData += Strings.Format((wKei / Conversions.ToDecimal(RowT["W_SORI"]) * 100), "0.00") + ",";
			}


			//予算対比
			strData += ",";

			//売上前対
			if ((Conversions.ToDecimal(RowM["W_URKEI"]) <= 0) | (Conversions.ToDecimal(RowM["WZ_URKEI"]) <= 0))
			{
				strData += "0.00,";
			}
			else
			{
				strData += Strings.Format((Conversions.ToDecimal(RowM["W_URKEI"]) / Conversions.ToDecimal(RowM["WZ_URKEI"]) * 100), "0.00") + ",";
			}
		}

		/// <summary>
		/// The same layout as the day line, using the M columns and entry 3 of header B, including
		/// budget achievement against M_YOSAN.
		/// </summary>
		internal static void sub月_data_CsvSet(ref string strData, DataRow RowM, DataRow RowT)
		{
			decimal wUkei;
			decimal wKei;

			wKei = (Conversions.ToDecimal(RowM["M_URKEI_SO"]) - Conversions.ToDecimal(RowM["M_DKEI_SO"]));
			wUkei = (Conversions.ToDecimal(RowM["MZ_URKEI_SO"]) - Conversions.ToDecimal(RowM["MZ_DKEI_SO"]));

			strData = "";

			switch (Conversions.ToInteger(RowM["TENPO"]))
			{
				case 99998:     // ---------------　小計
					strData += ",";
					strData += "[    小 計 ],";
					break;
				case 99999:     // ---------------　合計
					strData += ",";
					strData += "[ 総 合 計 ],";
					break;
				default:
					strData += Strings.Format(Conversions.ToInteger(RowM["TENPO"]), "0") + ",";
					strData += ModH7601DK_Main.gFnc店舗名称取得(Conversions.ToInteger(RowM["TENPO"])) + ",";
					break;
			}
			strData += ModH7601DK_Main.gudt帳票ヘッダー項目Data[2].mstrHeaderNm3 + ",";

			strData += Strings.Format(Conversions.ToDecimal(RowM["M_KYAKU"]), "0") + ",";
			if ((Conversions.ToDecimal(RowM["M_KYAKU"]) <= 0) | (Conversions.ToDecimal(RowM["M_KOSU"]) <= 0))
			{
				strData += "0.00,";
			}
			else
			{
				strData += Strings.Format((Conversions.ToDecimal(RowM["M_KOSU"]) / Conversions.ToDecimal(RowM["M_KYAKU"])), "0.00") + ",";
			}

			strData += Strings.Format(Conversions.ToDecimal(RowM["M_URKEI"]), "0") + ",";
			if (Conversions.ToInteger(RowM["TENPO"]) == 99999)
			{
				strData += "100.00,";
			}
			else if ((Conversions.ToDecimal(RowM["M_URKEI"]) <= 0) | (Conversions.ToDecimal(RowT["M_URKEI"]) <= 0))
			{
				strData += "0.00,";
			}
			else
			{
				strData += Strings.Format((Conversions.ToDecimal(RowM["M_URKEI"]) / Conversions.ToDecimal(RowT["M_URKEI"]) * 100), "0.00") + ",";
			}


			strData += Strings.Format(Conversions.ToDecimal(RowM["M_URKEI_P"]), "0") + ",";
			if ((Conversions.ToDecimal(RowM["M_URKEI_P"]) <= 0) | (Conversions.ToDecimal(RowM["M_URKEI"]) <= 0))
			{
				strData += "0.00,";
			}
			else
			{
				strData += Strings.Format((Conversions.ToDecimal(RowM["M_URKEI_P"]) / Conversions.ToDecimal(RowM["M_URKEI"]) * 100), "0.00") + ",";
			}

			strData += Strings.Format(Conversions.ToDecimal(RowM["M_URKEI_S"]), "0") + ",";
			if ((Conversions.ToDecimal(RowM["M_URKEI_S"]) <= 0) | (Conversions.ToDecimal(RowM["M_URKEI"]) <= 0))
			{
				strData += "0.00,";
			}
			else
			{
				strData += Strings.Format((Conversions.ToDecimal(RowM["M_URKEI_S"]) / Conversions.ToDecimal(RowM["M_URKEI"]) * 100), "0.00") + ",";
			}

			strData += Strings.Format(wKei, "0") + ",";
			if ((wKei <= 0) | (Conversions.ToDecimal(RowM["M_URKEI"]) <= 0))
			{
				strData += "0.00,";
			}
			else
			{
				strData += Strings.Format((wKei / Conversions.ToDecimal(RowM["M_URKEI"]) * 100), "0.00") + ",";
			}

			if ((wUkei <= 0) | (Conversions.ToDecimal(RowM["MZ_URKEI"]) <= 0))
			{
				strData += "0.00,";
			}
			else
			{
				strData += Strings.Format((wUkei / Conversions.ToDecimal(RowM["MZ_URKEI"]) * 100), "0.00") + ",";
			}

			if (Conversions.ToInteger(RowM["TENPO"]) == 99999)
			{
				strData += " 100.00,";
			}
			else if ((wKei <= 0) | (Conversions.ToDecimal(RowT["M_SORI"]) <= 0))
			{
				strData += "0.00,";
			}
			else
			{
				strData += Strings.Format((wKei / Conversions.ToDecimal(RowT["M_SORI"]) * 100), "0.00") + ",";
			}

			if ((Conversions.ToDecimal(RowM["M_URKEI"]) <= 0) | (Conversions.ToDecimal(RowM["M_YOSAN"]) <= 0))
			{
				strData += "0.00,";
			}
			else
			{
				strData += Strings.Format((Conversions.ToDecimal(RowM["M_URKEI"]) / Conversions.ToDecimal(RowM["M_YOSAN"]) * 100), "0.00") + ",";
			}


			if ((Conversions.ToDecimal(RowM["M_URKEI"]) <= 0) | (Conversions.ToDecimal(RowM["MZ_URKEI"]) <= 0))
			{
				strData += "0.00,";
			}
			else
			{
				strData += Strings.Format((Conversions.ToDecimal(RowM["M_URKEI"]) / Conversions.ToDecimal(RowM["MZ_URKEI"]) * 100), "0.00") + ",";
			}
		}

		/// <summary>
		/// 集計テーブル　デフォルト定義
		/// </summary>
		/// <remarks></remarks>
		private void subMainDataTable_Set()
		{
			// Defines gdtbMain: one row per store keyed by TENPO, plus the 99998 subtotal and
			// 99999 total rows added later. Columns come in D, W and M families for day, seven
			// days and month, and the Z variants hold the same figures a year earlier. Every
			// column defaults to 0, so a new row can be summed into without null checks.
			ModH7601DK_Main.gdtbMain.Clear();

			//PRIMARY_KEY
			DataColumn[] tKey = new DataColumn[1];

			tKey[0] = ModH7601DK_Main.gdtbMain.Columns.Add("TENPO", typeof(int));                 // 店舗
			ModH7601DK_Main.gdtbMain.Columns["TENPO"].DefaultValue = 0;
			// The primary key lets Rows.Find locate a store's row for summing. Adding a second row
			// with the same TENPO throws ConstraintException.
			ModH7601DK_Main.gdtbMain.PrimaryKey = tKey;

			ModH7601DK_Main.gdtbMain.Columns.Add("D_KOSU", typeof(decimal));                // 数量_当日
			ModH7601DK_Main.gdtbMain.Columns["D_KOSU"].DefaultValue = 0;
			ModH7601DK_Main.gdtbMain.Columns.Add("D_KYAKU", typeof(decimal));               // 客数_当日
			ModH7601DK_Main.gdtbMain.Columns["D_KYAKU"].DefaultValue = 0;
			ModH7601DK_Main.gdtbMain.Columns.Add("D_URKEI", typeof(decimal));               // 売上_当日
			ModH7601DK_Main.gdtbMain.Columns["D_URKEI"].DefaultValue = 0;
			ModH7601DK_Main.gdtbMain.Columns.Add("DZ_URKEI", typeof(decimal));              // 売上_昨日
			ModH7601DK_Main.gdtbMain.Columns["DZ_URKEI"].DefaultValue = 0;
			ModH7601DK_Main.gdtbMain.Columns.Add("D_URKEI_P", typeof(decimal));             // 売上_当日_P
			ModH7601DK_Main.gdtbMain.Columns["D_URKEI_P"].DefaultValue = 0;
			ModH7601DK_Main.gdtbMain.Columns.Add("D_URKEI_S", typeof(decimal));             // 売上_当日_S
			ModH7601DK_Main.gdtbMain.Columns["D_URKEI_S"].DefaultValue = 0;
			// The _SO pair receives DKEI and URKEI only for class 0 departments; the CSV prints
			// their difference as gross profit.
			ModH7601DK_Main.gdtbMain.Columns.Add("D_DKEI_SO", typeof(decimal));             // 粗利_当日
			ModH7601DK_Main.gdtbMain.Columns["D_DKEI_SO"].DefaultValue = 0;
			ModH7601DK_Main.gdtbMain.Columns.Add("DZ_DKEI_SO", typeof(decimal));            // 粗利_昨日
			ModH7601DK_Main.gdtbMain.Columns["DZ_DKEI_SO"].DefaultValue = 0;
			ModH7601DK_Main.gdtbMain.Columns.Add("D_URKEI_SO", typeof(decimal));            // 原価_当日
			ModH7601DK_Main.gdtbMain.Columns["D_URKEI_SO"].DefaultValue = 0;
			ModH7601DK_Main.gdtbMain.Columns.Add("DZ_URKEI_SO", typeof(decimal));           // 原価_昨日
			ModH7601DK_Main.gdtbMain.Columns["DZ_URKEI_SO"].DefaultValue = 0;
			ModH7601DK_Main.gdtbMain.Columns.Add("D_YOSAN", typeof(decimal));               // 予算_当日
			ModH7601DK_Main.gdtbMain.Columns["D_YOSAN"].DefaultValue = 0;

			ModH7601DK_Main.gdtbMain.Columns.Add("W_KOSU", typeof(decimal));                // 数量_週
			ModH7601DK_Main.gdtbMain.Columns["W_KOSU"].DefaultValue = 0;
			ModH7601DK_Main.gdtbMain.Columns.Add("W_KYAKU", typeof(decimal));               // 客数_週
			ModH7601DK_Main.gdtbMain.Columns["W_KYAKU"].DefaultValue = 0;
			ModH7601DK_Main.gdtbMain.Columns.Add("W_URKEI", typeof(decimal));               // 売上_週
			ModH7601DK_Main.gdtbMain.Columns["W_URKEI"].DefaultValue = 0;
			ModH7601DK_Main.gdtbMain.Columns.Add("WZ_URKEI", typeof(decimal));              // 売上_昨日週
			ModH7601DK_Main.gdtbMain.Columns["WZ_URKEI"].DefaultValue = 0;
			ModH7601DK_Main.gdtbMain.Columns.Add("W_URKEI_P", typeof(decimal));             // 売上_週_P
			ModH7601DK_Main.gdtbMain.Columns["W_URKEI_P"].DefaultValue = 0;
			ModH7601DK_Main.gdtbMain.Columns.Add("W_URKEI_S", typeof(decimal));             // 売上_週_S
			ModH7601DK_Main.gdtbMain.Columns["W_URKEI_S"].DefaultValue = 0;
			ModH7601DK_Main.gdtbMain.Columns.Add("W_DKEI_SO", typeof(decimal));             // 粗利_週
			ModH7601DK_Main.gdtbMain.Columns["W_DKEI_SO"].DefaultValue = 0;
			ModH7601DK_Main.gdtbMain.Columns.Add("WZ_DKEI_SO", typeof(decimal));            // 粗利_昨日週
			ModH7601DK_Main.gdtbMain.Columns["WZ_DKEI_SO"].DefaultValue = 0;
			ModH7601DK_Main.gdtbMain.Columns.Add("W_URKEI_SO", typeof(decimal));            // 原価_週
			ModH7601DK_Main.gdtbMain.Columns["W_URKEI_SO"].DefaultValue = 0;
			ModH7601DK_Main.gdtbMain.Columns.Add("WZ_URKEI_SO", typeof(decimal));           // 原価_昨日週
			ModH7601DK_Main.gdtbMain.Columns["WZ_URKEI_SO"].DefaultValue = 0;
			ModH7601DK_Main.gdtbMain.Columns.Add("W_YOSAN", typeof(decimal));               // 予算_週
			ModH7601DK_Main.gdtbMain.Columns["W_YOSAN"].DefaultValue = 0;

			ModH7601DK_Main.gdtbMain.Columns.Add("M_KOSU", typeof(decimal));                // 数量_月
			ModH7601DK_Main.gdtbMain.Columns["M_KOSU"].DefaultValue = 0;
			ModH7601DK_Main.gdtbMain.Columns.Add("M_KYAKU", typeof(decimal));               // 客数_月
			ModH7601DK_Main.gdtbMain.Columns["M_KYAKU"].DefaultValue = 0;
			ModH7601DK_Main.gdtbMain.Columns.Add("M_URKEI", typeof(decimal));               // 売上_月
			ModH7601DK_Main.gdtbMain.Columns["M_URKEI"].DefaultValue = 0;
			ModH7601DK_Main.gdtbMain.Columns.Add("MZ_URKEI", typeof(decimal));              // 売上_昨日月
			ModH7601DK_Main.gdtbMain.Columns["MZ_URKEI"].DefaultValue = 0;
			ModH7601DK_Main.gdtbMain.Columns.Add("M_URKEI_P", typeof(decimal));             // 売上_月_P
			ModH7601DK_Main.gdtbMain.Columns["M_URKEI_P"].DefaultValue = 0;
			ModH7601DK_Main.gdtbMain.Columns.Add("M_URKEI_S", typeof(decimal));             // 売上_月_S
			ModH7601DK_Main.gdtbMain.Columns["M_URKEI_S"].DefaultValue = 0;
			ModH7601DK_Main.gdtbMain.Columns.Add("M_DKEI_SO", typeof(decimal));             // 粗利_月
			ModH7601DK_Main.gdtbMain.Columns["M_DKEI_SO"].DefaultValue = 0;
			ModH7601DK_Main.gdtbMain.Columns.Add("MZ_DKEI_SO", typeof(decimal));            // 粗利_昨日月
			ModH7601DK_Main.gdtbMain.Columns["MZ_DKEI_SO"].DefaultValue = 0;
			ModH7601DK_Main.gdtbMain.Columns.Add("M_URKEI_SO", typeof(decimal));            // 原価_月
			ModH7601DK_Main.gdtbMain.Columns["M_URKEI_SO"].DefaultValue = 0;
			ModH7601DK_Main.gdtbMain.Columns.Add("MZ_URKEI_SO", typeof(decimal));           // 原価_昨日月
			ModH7601DK_Main.gdtbMain.Columns["MZ_URKEI_SO"].DefaultValue = 0;
			ModH7601DK_Main.gdtbMain.Columns.Add("M_YOSAN", typeof(decimal));               // 予算_月
			ModH7601DK_Main.gdtbMain.Columns["M_YOSAN"].DefaultValue = 0;

			// T_FLAG groups rows for sorting: 0 a store with prior-year sales, 1 the subtotal, 2 a
			// store without, 3 the total. Sub新店対応処理 sets it.
			ModH7601DK_Main.gdtbMain.Columns.Add("T_FLAG", typeof(int));                  // フラグ
			ModH7601DK_Main.gdtbMain.Columns["T_FLAG"].DefaultValue = 0;

			// 新店対応処理
			ModH7601DK_Main.gdtbMain.Columns.Add("ZZ_URKEI", typeof(int));                  // 売上 当日-1年 --新店対応用
			ModH7601DK_Main.gdtbMain.Columns["ZZ_URKEI"].DefaultValue = 0;
		}

		/// <summary>
		/// 集計テーブル　デフォルト定義
		/// </summary>
		/// <remarks></remarks>
		private void subTotalDataTable_Set()
		{
			// Defines gdtbTotal. Only the row keyed 99999 is ever created, by subData_Syori_合計,
			// and it holds company sales per period and gross profit (URKEI minus DKEI for class
			// 0). These are the denominators of the CSV share columns.
			ModH7601DK_Main.gdtbTotal.Clear();

			//PRIMARY_KEY
			DataColumn[] tKey = new DataColumn[1];

			tKey[0] = ModH7601DK_Main.gdtbTotal.Columns.Add("TENPO", typeof(int));           // 店舗
			ModH7601DK_Main.gdtbTotal.Columns["TENPO"].DefaultValue = 0;
			ModH7601DK_Main.gdtbTotal.PrimaryKey = tKey;

			ModH7601DK_Main.gdtbTotal.Columns.Add("D_URKEI", typeof(decimal));             // 売上_当日
			ModH7601DK_Main.gdtbTotal.Columns["D_URKEI"].DefaultValue = 0;
			ModH7601DK_Main.gdtbTotal.Columns.Add("W_URKEI", typeof(decimal));             // 売上_週
			ModH7601DK_Main.gdtbTotal.Columns["W_URKEI"].DefaultValue = 0;
			ModH7601DK_Main.gdtbTotal.Columns.Add("M_URKEI", typeof(decimal));             // 売上_月
			ModH7601DK_Main.gdtbTotal.Columns["M_URKEI"].DefaultValue = 0;
			ModH7601DK_Main.gdtbTotal.Columns.Add("D_SORI", typeof(decimal));              // 総利_当日
			ModH7601DK_Main.gdtbTotal.Columns["D_SORI"].DefaultValue = 0;
			ModH7601DK_Main.gdtbTotal.Columns.Add("W_SORI", typeof(decimal));              // 総利_週
			ModH7601DK_Main.gdtbTotal.Columns["W_SORI"].DefaultValue = 0;
			ModH7601DK_Main.gdtbTotal.Columns.Add("M_SORI", typeof(decimal));              // 総利_月
			ModH7601DK_Main.gdtbTotal.Columns["M_SORI"].DefaultValue = 0;
		}

		/// <summary>
		/// 部門区分テーブル　デフォルト定義
		/// </summary>
		/// <remarks></remarks>
		private void subBumonCDataTable_set()
		{
			// Defines the department map read by FncBumonCheck, from BUMON to class BKUBN2.
			// Classes 0 and 2 count as sales, only class 0 counts toward gross profit, and class 1
			// is kept apart in customer counts.
			ModH7601DK_Main.gdtbBumonC.Clear();

			//PRIMARY_KEY
			DataColumn[] tKey = new DataColumn[1];

			tKey[0] = ModH7601DK_Main.gdtbBumonC.Columns.Add("BUMON", typeof(int));              // 部門
			ModH7601DK_Main.gdtbBumonC.Columns["BUMON"].DefaultValue = 0;
			ModH7601DK_Main.gdtbBumonC.PrimaryKey = tKey;

			ModH7601DK_Main.gdtbBumonC.Columns.Add("BKUBN2", typeof(decimal));              // 部門2
			ModH7601DK_Main.gdtbBumonC.Columns["BKUBN2"].DefaultValue = 0;
		}

		/// <summary>
		/// 客数点数ワークテーブル　デフォルト定義
		/// </summary>
		/// <remarks></remarks>
		private void SubWorkDataTable_Set()
		{
			// Defines gdtbWork, one row per receipt keyed by store, date, register, section and
			// slip. Quantity and sales are split into A (class 0 or 2) and B (class 1), and KYAKU
			// and KOSU are derived from them in sub客点Work_To_Main.
			ModH7601DK_Main.gdtbWork.Clear();

			//PRIMARY_KEY
			DataColumn[] tKey = new DataColumn[5];

			tKey[0] = ModH7601DK_Main.gdtbWork.Columns.Add("TENPO", typeof(int));                 // 店舗
			ModH7601DK_Main.gdtbWork.Columns["TENPO"].DefaultValue = 0;
			tKey[1] = ModH7601DK_Main.gdtbWork.Columns.Add("SDATE", typeof(int));                 // 日付
			ModH7601DK_Main.gdtbWork.Columns["SDATE"].DefaultValue = 0;
			tKey[2] = ModH7601DK_Main.gdtbWork.Columns.Add("REGNO", typeof(int));                 // レジＮＯ
			ModH7601DK_Main.gdtbWork.Columns["REGNO"].DefaultValue = 0;
			tKey[3] = ModH7601DK_Main.gdtbWork.Columns.Add("KUBN", typeof(int));                  // 区分
			ModH7601DK_Main.gdtbWork.Columns["KUBN"].DefaultValue = 0;
			tKey[4] = ModH7601DK_Main.gdtbWork.Columns.Add("DENP", typeof(int));                  // 伝票
			ModH7601DK_Main.gdtbWork.Columns["DENP"].DefaultValue = 0;


			ModH7601DK_Main.gdtbWork.PrimaryKey = tKey;
			ModH7601DK_Main.gdtbWork.Columns.Add("KOSU_A", typeof(int));                        // Ａ部門数量
			ModH7601DK_Main.gdtbWork.Columns["KOSU_A"].DefaultValue = 0;
			ModH7601DK_Main.gdtbWork.Columns.Add("KOSU_B", typeof(int));                        // Ｂ部門数量
			ModH7601DK_Main.gdtbWork.Columns["KOSU_B"].DefaultValue = 0;
			ModH7601DK_Main.gdtbWork.Columns.Add("URKEI_A", typeof(int));                       // A部門売上額
			ModH7601DK_Main.gdtbWork.Columns["URKEI_A"].DefaultValue = 0;
			ModH7601DK_Main.gdtbWork.Columns.Add("URKEI_B", typeof(int));                       // B部門売上額
			ModH7601DK_Main.gdtbWork.Columns["URKEI_B"].DefaultValue = 0;
			ModH7601DK_Main.gdtbWork.Columns.Add("KYAKU", typeof(int));                         // 客数
			ModH7601DK_Main.gdtbWork.Columns["KYAKU"].DefaultValue = 0;
			ModH7601DK_Main.gdtbWork.Columns.Add("KOSU", typeof(int));                          // 点数
			ModH7601DK_Main.gdtbWork.Columns["KOSU"].DefaultValue = 0;
		}

		/// <summary>
		/// 取得テーブル データ　集計テーブルへ移動
		/// </summary>
		/// <remarks></remarks>
		private void subdtbData_To_dtbMain_Syori(int intMode, int intType)
		{
			// Takes the rows of the query form that last closed and dispatches them by mode: 2
			// budget, 3 this-year sales into gdtbMain and gdtbTotal, 4 last-year sales, 5
			// prior-year month sales, 6 receipts into gdtbWork and then folded into gdtbMain. Any
			// other mode does nothing.
			int ii;
			int ix;

			switch (intMode)
			{
				case 6:     // 客点数 データテーブル移管
					Frmモニター明細.mFrmモニター明細 mFrmモニター明細_C = ModH7601DK_Main.gFrmモニター明細;

					ix = mFrmモニター明細_C.gdtbOutTableM.Rows.Count;

					for (ii = 0; ii <= ix - 1; ii++)
					{
						subData_Syori_客点(mFrmモニター明細_C.gdtbOutTableM.Rows[ii]);
					}

					mFrmモニター明細_C = null;

					// Folding runs once after all receipts are collected, because a receipt's
					// counts depend on the totals of all its lines.
					sub客点Work_To_Main();
					break;
				case 2:     // 予算
					Frm集計明細.mFrm集計明細 mFrm集計明細_C = ModH7601DK_Main.gFrm集計明細;

					ix = mFrm集計明細_C.gudtOutTable_1.Rows.Count;

					for (ii = 0; ii <= ix - 1; ii++)
					{
						subData_Syori_予算(intType, mFrm集計明細_C.gudtOutTable_1.Rows[ii]);
					}

					mFrm集計明細_C = null;
					break;
				case 3:     // 売上本年
					mFrmモニター明細_C = ModH7601DK_Main.gFrmモニター明細;

					ix = mFrmモニター明細_C.gdtbOutTableM.Rows.Count;

					for (ii = 0; ii <= ix - 1; ii++)
					{
						// Each this-year line is added twice: to gdtbMain through subData_Syori_売上
						// and to the gdtbTotal row through subData_Syori_合計. The last-year and
						// prior-year modes skip the second step.
						subData_Syori_売上(intMode, intType, mFrmモニター明細_C.gdtbOutTableM.Rows[ii]);
						subData_Syori_合計(intType, mFrmモニター明細_C.gdtbOutTableM.Rows[ii]);
					}

					mFrmモニター明細_C = null;
					break;
				case 4:     // 売上昨年
					mFrmモニター明細_C = ModH7601DK_Main.gFrmモニター明細;

					ix = mFrmモニター明細_C.gdtbOutTableM.Rows.Count;

					for (ii = 0; ii <= ix - 1; ii++)
					{
						subData_Syori_売上(intMode, intType, mFrmモニター明細_C.gdtbOutTableM.Rows[ii]);
					}

					mFrmモニター明細_C = null;

					break;
				case 5:     // 売上新店判断
					mFrmモニター明細_C = ModH7601DK_Main.gFrmモニター明細;

					ix = mFrmモニター明細_C.gdtbOutTableM.Rows.Count;

					for (ii = 0; ii <= ix - 1; ii++)
					{
						subData_Syori_売上(intMode, intType, mFrmモニター明細_C.gdtbOutTableM.Rows[ii]);
					}

					mFrmモニター明細_C = null;
					break;
			}
		}

		/// <summary>
		/// 予算テーブル処理
		/// </summary>
		/// <remarks></remarks>
		private void subData_Syori_予算(int intType, DataRow dROW)
		{
			// Adds one budget row to its store's row and to the total row 99999, creating either
			// one if absent. Rows whose department class is neither 0 nor 2 are skipped.
			int ii;
			int intBKUBN2;
			int intTENPO;
			object[] Intkey = new object[1];

			intTENPO = Conversions.ToInteger(dROW["GTENPO"]);
			ii = Conversions.ToInteger(dROW["GBUMON"]);
			intBKUBN2 = FncBumonCheck(ii);

			switch (intBKUBN2)
			{
				case 0:
				case 2:
					//***********  当該店舗の集計
					Intkey[0] = intTENPO;
					DataRow rowM = ModH7601DK_Main.gdtbMain.Rows.Find(Intkey);
					if (rowM == null)
					{
						// TENPO is set before Rows.Add, because an unset key would take its
						// default 0 and could clash with store 0.
						rowM = ModH7601DK_Main.gdtbMain.NewRow();
						rowM["TENPO"] = intTENPO;
						subMain_Update_予算(intType, ref rowM, dROW);
						ModH7601DK_Main.gdtbMain.Rows.Add(rowM);
					}
					else
					{
						subMain_Update_予算(intType, ref rowM, dROW);
					}

					//***********  総合計の集計
					Intkey[0] = 99999;
					rowM = ModH7601DK_Main.gdtbMain.Rows.Find(Intkey);
					if (rowM == null)
					{
						rowM = ModH7601DK_Main.gdtbMain.NewRow();
						rowM["TENPO"] = 99999;
						subMain_Update_予算(intType, ref rowM, dROW);
						ModH7601DK_Main.gdtbMain.Rows.Add(rowM);
					}
					else
					{
						subMain_Update_予算(intType, ref rowM, dROW);
					}
					break;
			}
		}

		/// <summary>
		/// 予算(集計テーブル)処理
		/// </summary>
		/// <remarks></remarks>
		private void subMain_Update_予算(int intType, ref DataRow RowM, DataRow dROW)
		{

			// Adds YOS_B_URKEI to the budget column of the period chosen by intType; any other
			// value changes nothing.
			switch (intType)
			{
				case 1:
					RowM["D_YOSAN"] = Conversions.ToDecimal(RowM["D_YOSAN"]) + Conversions.ToDecimal(dROW["YOS_B_URKEI"]);
					break;
				case 2:
					RowM["W_YOSAN"] = Conversions.ToDecimal(RowM["W_YOSAN"]) + Conversions.ToDecimal(dROW["YOS_B_URKEI"]);
					break;
				case 3:
					RowM["M_YOSAN"] = Conversions.ToDecimal(RowM["M_YOSAN"]) + Conversions.ToDecimal(dROW["YOS_B_URKEI"]);
					break;
			}
		}


		/// <summary>
		/// 売上テーブル処理
		/// </summary>
		/// <remarks></remarks>
		private void subData_Syori_売上(int intMode, int intType, DataRow dRow)
		{
			// The same find-or-create pattern as the budget rows, using TENPO and BUMON from the
			// monitor form. BKUBN2 is passed on so that the gross-profit columns fill only for
			// class 0.
			int intBumon;
			int intBKUBN2;
			int intTENPO;
			object[] intkey = new object[1];

			intTENPO = Conversions.ToInteger(dRow["TENPO"]);
			intBumon = Conversions.ToInteger(dRow["BUMON"]);
			intBKUBN2 = FncBumonCheck(intBumon);

			switch (intBKUBN2)
			{
				case 0:
				case 2:
					//***********  当該店舗の集計
					intkey[0] = intTENPO;
					DataRow rowM = ModH7601DK_Main.gdtbMain.Rows.Find(intkey);
					if (rowM == null)
					{
						rowM = ModH7601DK_Main.gdtbMain.NewRow();
						rowM["TENPO"] = intTENPO;
						subMain_Update_売上(intMode, intType, intBKUBN2, ref rowM, dRow);
						ModH7601DK_Main.gdtbMain.Rows.Add(rowM);
					}
					else
					{
						subMain_Update_売上(intMode, intType, intBKUBN2, ref rowM, dRow);
					}

					//***********  総合計の集計
					intkey[0] = 99999;
					rowM = ModH7601DK_Main.gdtbMain.Rows.Find(intkey);
					if (rowM == null)
					{
						rowM = ModH7601DK_Main.gdtbMain.NewRow();
						rowM["TENPO"] = 99999;
						subMain_Update_売上(intMode, intType, intBKUBN2, ref rowM, dRow);
						ModH7601DK_Main.gdtbMain.Rows.Add(rowM);
					}
					else
					{
						subMain_Update_売上(intMode, intType, intBKUBN2, ref rowM, dRow);
					}
					break;
			}
		}

		/// <summary>
		/// 売上(集計テーブル)処理
		/// </summary>
		/// <remarks></remarks>
		private void subMain_Update_売上(int intMode, int intType, int intBKUBN2, ref DataRow RowM, DataRow dRow)
		{

			// The absolute values are used only for the P/S test; the sums themselves add the
			// signed URKEI.
			decimal wUkei;      // 売変額
			decimal wUrkei;     //売上額
			wUkei = Math.Abs(Conversions.ToDecimal(dRow["UKEI"]));
			wUrkei = Math.Abs(Conversions.ToDecimal(dRow["URKEI"]));

			switch (intMode)
			{
				case 3: // 売上本年
					switch (intType)
					{
						case 1:     // 当日
							// Every qualifying line adds to sales. The line counts as P when
							// |URKEI| is at least 90% of |UKEI| and as S otherwise: URKEI 950 with
							// UKEI 1,000 is P (950 ≥ 900), while 800 is S. A line where either
							// value is 0 counts toward neither.
							RowM["D_URKEI"] = Conversions.ToDecimal(RowM["D_URKEI"]) + Conversions.ToDecimal(dRow["URKEI"]);

							if ((decimal.Compare(wUkei, 0) == 0) | (decimal.Compare(wUrkei, 0) == 0))
							{
								//出力
							}
							else if (System.Convert.ToDouble(wUrkei) >= System.Convert.ToDouble(wUkei) * 0.9)
							{
								//売P
								RowM["D_URKEI_P"] = Conversions.ToDecimal(RowM["D_URKEI_P"]) + Conversions.ToDecimal(dRow["URKEI"]);
							}
							else
							{
								//売変
								RowM["D_URKEI_S"] = Conversions.ToDecimal(RowM["D_URKEI_S"]) + Conversions.ToDecimal(dRow["URKEI"]);
							}

							// Class 0 departments also add DKEI and URKEI to the _SO pair that
							// gross profit comes from.
							if (intBKUBN2 == 0)
							{
								RowM["D_DKEI_SO"] = Conversions.ToDecimal(RowM["D_DKEI_SO"]) + Conversions.ToDecimal(dRow["DKEI"]);
								RowM["D_URKEI_SO"] = Conversions.ToDecimal(RowM["D_URKEI_SO"]) + Conversions.ToDecimal(dRow["URKEI"]);
							}
							break;
						case 2:     // 週
							// The seven-day and month cases repeat the day logic on the W and M
							// columns.
							RowM["W_URKEI"] = Conversions.ToDecimal(RowM["W_URKEI"]) + Conversions.ToDecimal(dRow["URKEI"]);
							if ((decimal.Compare(wUkei, 0) == 0) | (decimal.Compare(wUrkei, 0) == 0))
							{
								//出力
							}
							else if (System.Convert.ToDouble(wUrkei) >= System.Convert.ToDouble(wUkei) * 0.9)
							{
								//売P
								RowM["W_URKEI_P"] = Conversions.ToDecimal(RowM["W_URKEI_P"]) + Conversions.ToDecimal(dRow["URKEI"]);
							}
							else
							{
								//売変
								RowM["W_URKEI_S"] = Conversions.ToDecimal(RowM["W_URKEI_S"]) + Conversions.ToDecimal(dRow["URKEI"]);
							}

							if (intBKUBN2 == 0)
							{
								RowM["W_DKEI_SO"] = Conversions.ToDecimal(RowM["W_DKEI_SO"]) + Conversions.ToDecimal(dRow["DKEI"]);
								RowM["W_URKEI_SO"] = Conversions.ToDecimal(RowM["W_URKEI_SO"]) + Conversions.ToDecimal(dRow["URKEI"]);
							}
							break;
						case 3:    // 月
							RowM["M_URKEI"] = Conversions.ToDecimal(RowM["M_URKEI"]) + Conversions.ToDecimal(dRow["URKEI"]);

							if ((decimal.Compare(wUkei, 0) == 0) | (decimal.Compare(wUrkei, 0) == 0))
							{
								//出力
							}
							else if (System.Convert.ToDouble(wUrkei) >= System.Convert.ToDouble(wUkei) * 0.9)
							{
								RowM["M_URKEI_P"] = Conversions.ToDecimal(RowM["M_URKEI_P"]) + Conversions.ToDecimal(dRow["URKEI"]);
							}
							else
							{
								RowM["M_URKEI_S"] = Conversions.ToDecimal(RowM["M_URKEI_S"]) + Conversions.ToDecimal(dRow["URKEI"]);
							}

							if (intBKUBN2 == 0)
							{
								RowM["M_DKEI_SO"] = Conversions.ToDecimal(RowM["M_DKEI_SO"]) + Conversions.ToDecimal(dRow["DKEI"]);
								RowM["M_URKEI_SO"] = Conversions.ToDecimal(RowM["M_URKEI_SO"]) + Conversions.ToDecimal(dRow["URKEI"]);
							}
							break;
					}
					break;
				case 4: // 売上昨年
					switch (intType)
					{
						case 1:     // 当日
							// Last-year lines add only sales and the _SO pair, with no P/S split.
							RowM["DZ_URKEI"] = Conversions.ToDecimal(RowM["DZ_URKEI"]) + Conversions.ToDecimal(dRow["URKEI"]);

							if (intBKUBN2 == 0)
							{
								RowM["DZ_DKEI_SO"] = Conversions.ToDecimal(RowM["DZ_DKEI_SO"]) + Conversions.ToDecimal(dRow["DKEI"]);
								RowM["DZ_URKEI_SO"] = Conversions.ToDecimal(RowM["DZ_URKEI_SO"]) + Conversions.ToDecimal(dRow["URKEI"]);
							}
							break;
						case 2:     // 週
							RowM["WZ_URKEI"] = Conversions.ToDecimal(RowM["WZ_URKEI"]) + Conversions.ToDecimal(dRow["URKEI"]);

							if (intBKUBN2 == 0)
							{
								RowM["WZ_DKEI_SO"] = Conversions.ToDecimal(RowM["WZ_DKEI_SO"]) + Conversions.ToDecimal(dRow["DKEI"]);
								RowM["WZ_URKEI_SO"] = Conversions.ToDecimal(RowM["WZ_URKEI_SO"]) + Conversions.ToDecimal(dRow["URKEI"]);
							}
							break;
						case 3:    // 月
							RowM["MZ_URKEI"] = Conversions.ToDecimal(RowM["MZ_URKEI"]) + Conversions.ToDecimal(dRow["URKEI"]);

							if (intBKUBN2 == 0)
							{
								RowM["MZ_DKEI_SO"] = Conversions.ToDecimal(RowM["MZ_DKEI_SO"]) + Conversions.ToDecimal(dRow["DKEI"]);
								RowM["MZ_URKEI_SO"] = Conversions.ToDecimal(RowM["MZ_URKEI_SO"]) + Conversions.ToDecimal(dRow["URKEI"]);
							}
							break;
					}
					break;
				case 5: // 売上新店判断
					// Mode 5 ignores intType and sums prior-year sales into ZZ_URKEI, which is
					// used only to set T_FLAG.
					RowM["ZZ_URKEI"] = Conversions.ToDecimal(RowM["ZZ_URKEI"]) + Conversions.ToDecimal(dRow["URKEI"]);
					break;
			}
		}

		/// <summary>
		/// 売上合計テーブル処理
		/// </summary>
		/// <remarks></remarks>
		private void subData_Syori_合計(int intType, DataRow dROW)
		{
			// Adds a this-year sales line to the single gdtbTotal row 99999 whatever its store,
			// for class 0 or 2 departments.
			int ii;
			int intBKUBN2;
			int intTENPO;

			object[] intkey = new object[1];

			intTENPO = 99999;
			ii = Conversions.ToInteger(dROW["BUMON"]);
			intBKUBN2 = FncBumonCheck(ii);

			switch (intBKUBN2)
			{
				case 0:
				case 2:
					//***********  総合計の集計
					intkey[0] = intTENPO;
					DataRow rowT = ModH7601DK_Main.gdtbTotal.Rows.Find(intkey);
					if (rowT == null)
					{
						rowT = ModH7601DK_Main.gdtbTotal.NewRow();
						rowT["TENPO"] = intTENPO;
						subMain_Update_合計(intType, intBKUBN2, ref rowT, dROW);
						ModH7601DK_Main.gdtbTotal.Rows.Add(rowT);
					}
					else
					{
						subMain_Update_合計(intType, intBKUBN2, ref rowT, dROW);
					}

					break;
			}
		}


		/// <summary>
		/// 売上合計(集計テーブル)処理
		/// </summary>
		/// <remarks></remarks>
		private void subMain_Update_合計(int intType, int intBKUBN2, ref DataRow RowT, DataRow dROW)
		{

			// Adds sales for the period; for class 0 it also adds URKEI minus DKEI to _SORI, so
			// URKEI 1,000 and DKEI 700 add 300.
			switch (intType)
			{
				case 1:
					RowT["D_URKEI"] = Conversions.ToDecimal(RowT["D_URKEI"]) + Conversions.ToDecimal(dROW["URKEI"]);
					if (intBKUBN2 == 0)
					{
						RowT["D_SORI"] = Conversions.ToDecimal(RowT["D_SORI"]) + Conversions.ToDecimal(dROW["URKEI"]) - Conversions.ToDecimal(dROW["DKEI"]);
					}
					break;
				case 2:
					RowT["W_URKEI"] = Conversions.ToDecimal(RowT["W_URKEI"]) + Conversions.ToDecimal(dROW["URKEI"]);
					if (intBKUBN2 == 0)
					{
						RowT["W_SORI"] = Conversions.ToDecimal(RowT["W_SORI"]) + Conversions.ToDecimal(dROW["URKEI"]) - Conversions.ToDecimal(dROW["DKEI"]);
					}
					break;
				case 3:
					RowT["M_URKEI"] = Conversions.ToDecimal(RowT["M_URKEI"]) + Conversions.ToDecimal(dROW["URKEI"]);
					if (intBKUBN2 == 0)
					{
						RowT["M_SORI"] = Conversions.ToDecimal(RowT["M_SORI"]) + Conversions.ToDecimal(dROW["URKEI"]) - Conversions.ToDecimal(dROW["DKEI"]);
					}
					break;
			}
		}

		private int FncBumonCheck(int intBumon)
		{
			// Returns the department's BKUBN2 from gdtbBumonC, or 0 when the department is not
			// listed, so an unlisted department is treated as class 0.
			int FncRet = 0;

			object[] intkey = new object[1];

			intkey[0] = intBumon;
			DataRow rowB = ModH7601DK_Main.gdtbBumonC.Rows.Find(intkey);
			if (rowB == null)
			{
				FncRet = 0;
			}
			else
			{
				FncRet = Conversions.ToInteger(rowB["BKUBN2"]);
			}

			return FncRet;
		}


		/// <summary>
		/// 取得テーブル データ　集計テーブルへ移動
		/// </summary>
		/// <remarks></remarks>
		private void subRowData_Syori(int intType, DataRow dROW)
		{
			object[] Intkey = new object[1];
			object[] Intkey2 = new object[1];

			ModH7601DK_Main.gItemData.intTENPO = Conversions.ToInteger(dROW["GTENPO"]);
			if (intType < 4)
			{
				ModH7601DK_Main.gItemData.decKosu = Conversions.ToDecimal(dROW["URIALL_KOSU"]);
				ModH7601DK_Main.gItemData.decDkei = Conversions.ToDecimal(dROW["URIALL_DKEI"]);
				ModH7601DK_Main.gItemData.decUkei = Conversions.ToDecimal(dROW["URIALL_UKEI"]);
				ModH7601DK_Main.gItemData.decSori = Conversions.ToDecimal(dROW["URIALL_SORI"]);
			}
			ModH7601DK_Main.gItemData.decUrkei = Conversions.ToDecimal(dROW["URIALL_URKEI"]);
			Intkey[0] = ModH7601DK_Main.gItemData.intTENPO;
			DataRow rowM = ModH7601DK_Main.gdtbMain.Rows.Find(Intkey);
			if (rowM == null)
			{
				subMain_Insert(intType);
			}
			else
			{
				subMain_Update(intType, rowM);
			}

			ModH7601DK_Main.gItemData.intTENPO = 99999;
			Intkey2[0] = ModH7601DK_Main.gItemData.intTENPO;
			DataRow rowT = ModH7601DK_Main.gdtbTotal.Rows.Find(Intkey2);
			if (rowT == null)
			{
				subTotal_Insert(intType);
			}
			else
			{
				subTotal_Update(intType, rowT);
			}
		}

		/// <summary>
		/// 集計テーブル　INSERT
		/// </summary>
		/// <remarks></remarks>
		private void subMain_Insert(int intType)
		{
			DataRow RowNew = ModH7601DK_Main.gdtbMain.NewRow();

			RowNew["TENPO"] = ModH7601DK_Main.gItemData.intTENPO;

			subMain_Update(intType, RowNew);

			ModH7601DK_Main.gdtbMain.Rows.Add(RowNew);
		}

		/// <summary>
		/// 集計テーブル　UPDATE
		/// </summary>
		/// <remarks></remarks>
		private void subMain_Update(int intType, DataRow rowFind)
		{

			switch (intType)
			{
				case 1:
					rowFind["DZ_KOSU"] = Conversions.ToDecimal(rowFind["DZ_KOSU"]) + ModH7601DK_Main.gItemData.decKosu;
					rowFind["DZ_URKEI"] = Conversions.ToDecimal(rowFind["DZ_URKEI"]) + ModH7601DK_Main.gItemData.decUrkei;
					rowFind["DZ_DKEI"] = Conversions.ToDecimal(rowFind["DZ_DKEI"]) + ModH7601DK_Main.gItemData.decDkei;
					rowFind["DZ_UKEI"] = Conversions.ToDecimal(rowFind["DZ_UKEI"]) + ModH7601DK_Main.gItemData.decUkei;
					rowFind["DZ_ARAKIN"] = Conversions.ToDecimal(rowFind["DZ_ARAKIN"]) + ModH7601DK_Main.gItemData.decSori;
					break;
				case 2:
					rowFind["W_KOSU"] = Conversions.ToDecimal(rowFind["W_KOSU"]) + ModH7601DK_Main.gItemData.decKosu;
					rowFind["W_URKEI"] = Conversions.ToDecimal(rowFind["W_URKEI"]) + ModH7601DK_Main.gItemData.decUrkei;
					rowFind["W_DKEI"] = Conversions.ToDecimal(rowFind["W_DKEI"]) + ModH7601DK_Main.gItemData.decDkei;
					rowFind["W_UKEI"] = Conversions.ToDecimal(rowFind["W_UKEI"]) + ModH7601DK_Main.gItemData.decUkei;
					rowFind["W_ARAKIN"] = Conversions.ToDecimal(rowFind["W_ARAKIN"]) + ModH7601DK_Main.gItemData.decSori;
					break;
				case 3:
					rowFind["M_KOSU"] = Conversions.ToDecimal(rowFind["M_KOSU"]) + ModH7601DK_Main.gItemData.decKosu;
					rowFind["M_URKEI"] = Conversions.ToDecimal(rowFind["M_URKEI"]) + ModH7601DK_Main.gItemData.decUrkei;
					rowFind["M_DKEI"] = Conversions.ToDecimal(rowFind["M_DKEI"]) + ModH7601DK_Main.gItemData.decDkei;
					rowFind["M_UKEI"] = Conversions.ToDecimal(rowFind["M_UKEI"]) + ModH7601DK_Main.gItemData.decUkei;
					rowFind["M_ARAKIN"] = Conversions.ToDecimal(rowFind["M_ARAKIN"]) + ModH7601DK_Main.gItemData.decSori;
					break;
				case 4:
					rowFind["ZD_URKEI"] = Conversions.ToDecimal(rowFind["ZD_URKEI"]) + ModH7601DK_Main.gItemData.decUrkei;
					break;
				case 5:
					rowFind["ZW_URKEI"] = Conversions.ToDecimal(rowFind["ZW_URKEI"]) + ModH7601DK_Main.gItemData.decUrkei;
					break;
				case 6:
					rowFind["ZM_URKEI"] = Conversions.ToDecimal(rowFind["ZM_URKEI"]) + ModH7601DK_Main.gItemData.decUrkei;
					break;
			}
		}

		/// <summary>
		/// 集計テーブル　INSERT
		/// </summary>
		/// <remarks></remarks>
		private void subTotal_Insert(int intType)
		{
			DataRow RowNew = ModH7601DK_Main.gdtbTotal.NewRow();

			RowNew["TENPO"] = ModH7601DK_Main.gItemData.intTENPO;

			switch (intType)
			{
				case 1:
					RowNew["DZ_URKEI"] = 0;
					break;
				case 2:
					RowNew["W_URKEI"] = 0;
					break;
				case 3:
					RowNew["M_URKEI"] = 0;
					break;
			}
			subTotal_Update(intType, RowNew);

			ModH7601DK_Main.gdtbTotal.Rows.Add(RowNew);
		}

		/// <summary>
		/// 集計テーブル　UPDATE
		/// </summary>
		/// <remarks></remarks>
		private void subTotal_Update(int intType, DataRow rowFind)
		{

			switch (intType)
			{
				case 1:
					rowFind["DZ_URKEI"] = Conversions.ToDecimal(rowFind["DZ_URKEI"]) + ModH7601DK_Main.gItemData.decUrkei;
					break;
				case 2:
					rowFind["W_URKEI"] = Conversions.ToDecimal(rowFind["W_URKEI"]) + ModH7601DK_Main.gItemData.decUrkei;
					break;
				case 3:
					rowFind["M_URKEI"] = Conversions.ToDecimal(rowFind["M_URKEI"]) + ModH7601DK_Main.gItemData.decUrkei;
					break;
			}
		}

		/// <summary>
		/// 客数点数処理
		/// </summary>
		/// <remarks></remarks>
		private void subData_Syori_客点(DataRow dRow)
		{

			// Groups receipt lines into gdtbWork rows keyed by store, S_DATE, register, KUBN and
			// slip. Lines that share all five key values are summed into one row.
			int wDate;
			int wRegno;
			int wKubun;
			int wDenp;
			int intTENPO;
			object[] intkey = new object[5];

			intTENPO = Conversions.ToInteger(dRow["TENPO"]);
			wDate = Conversions.ToInteger(dRow["S_DATE"]);
			wRegno = Conversions.ToInteger(dRow["REGNO"]);
			wKubun = Conversions.ToInteger(dRow["KUBN"]);
			wDenp = Conversions.ToInteger(dRow["DENP"]);

			intkey[0] = intTENPO;
			intkey[1] = wDate;
			intkey[2] = wRegno;
			intkey[3] = wKubun;
			intkey[4] = wDenp;

			DataRow rowW = ModH7601DK_Main.gdtbWork.Rows.Find(intkey);
			if (rowW == null)
			{
				rowW = ModH7601DK_Main.gdtbWork.NewRow();
				rowW["TENPO"] = intTENPO;
				rowW["SDATE"] = wDate;
				rowW["REGNO"] = wRegno;
				rowW["KUBN"] = wKubun;
				rowW["DENP"] = wDenp;
				subWork_Update_客点(ref rowW, dRow);
				ModH7601DK_Main.gdtbWork.Rows.Add(rowW);
			}
			else
			{
				subWork_Update_客点(ref rowW, dRow);
			}
		}

		/// <summary>
		/// 客数点数(集計テーブル)処理
		/// </summary>
		/// <remarks></remarks>
		private void subWork_Update_客点(ref DataRow RowW, DataRow dRow)
		{
			// Adds the line's quantity and sales to the A pair for class 0 or 2 and to the B pair
			// for class 1; other classes are ignored.
			int intBumon;
			int wKozu;
			int wUkei;

			intBumon = Conversions.ToInteger(dRow["BUMON"]);
			wKozu = Conversions.ToInteger(dRow["KOSU"]);
			wUkei = Conversions.ToInteger(dRow["URKEI"]);

			switch (FncBumonCheck(intBumon))
			{
				case 0:
				case 2:
					RowW["KOSU_A"] = Conversions.ToInteger(RowW["KOSU_A"]) + wKozu;
					RowW["URKEI_A"] = Conversions.ToInteger(RowW["URKEI_A"]) + wUkei;
					break;
				case 1:
					RowW["KOSU_B"] = Conversions.ToInteger(RowW["KOSU_B"]) + wKozu;
					RowW["URKEI_B"] = Conversions.ToInteger(RowW["URKEI_B"]) + wUkei;
					break;
			}
		}

		private void sub客点Work_To_Main()
		{
			// Sets KYAKU and KOSU for each receipt from its KUBN, then folds the receipt into
			// gdtbMain. Sections not listed below keep the column defaults of 0.
			int ii;
			int intKubn;

			DataRow rowW;

			for (ii = 0; ii <= ModH7601DK_Main.gdtbWork.Rows.Count - 1; ii++)
			{
				rowW = ModH7601DK_Main.gdtbWork.Rows[ii];

				intKubn = Conversions.ToInteger(rowW["KUBN"]);
				switch (intKubn)
				{
					// Section 2 subtracts one customer and carries the A quantity.
					case 2: // 返品の場合
						rowW["KYAKU"] = -1;
						rowW["KOSU"] = Conversions.ToInteger(rowW["KOSU_A"]);
						break;
					// Section 94 adds two customers and no items.
					case 94:  // 店内拡売券の場合
						rowW["KYAKU"] = 2;
						rowW["KOSU"] = 0;
						break;
					// Section 1 counts a customer and the A quantity only when A sales are
					// nonzero. The test (A + B) != B is the same as A != 0, so a receipt with only
					// class 1 lines, say A 0 and B 300, counts nothing.
					case 1:
						if ((Conversions.ToInteger(rowW["URKEI_A"]) + Conversions.ToInteger(rowW["URKEI_B"])) != Conversions.ToInteger(rowW["URKEI_B"]))
						{
							rowW["KYAKU"] = 1;
							rowW["KOSU"] = Conversions.ToInteger(rowW["KOSU_A"]);
						}
						else
						{
							rowW["KYAKU"] = 0;
							rowW["KOSU"] = 0;
						}
						break;
					// Section 93 subtracts two customers when A sales are nonzero and adds no
					// items.
					case 93: // --指定・たばこ---返品処理
						if ((Conversions.ToInteger(rowW["URKEI_A"]) + Conversions.ToInteger(rowW["URKEI_B"])) != Conversions.ToInteger(rowW["URKEI_B"]))
						{
							rowW["KYAKU"] = -2;
							rowW["KOSU"] = 0;
						}
						else
						{
							rowW["KYAKU"] = 0;
							rowW["KOSU"] = 0;
						}
						break;
				}

				sub客点Work_To_Main_Go(rowW);
			}
		}

		private void sub客点Work_To_Main_Go(DataRow RowW)
		{
			// Adds the receipt to its store's row and to the total row 99999, creating either one
			// if needed.
			int intTENPO;
			DataRow rowM;
			object[] Intkey = new object[1];

			intTENPO = Conversions.ToInteger(RowW["TENPO"]);

			Intkey[0] = intTENPO;
			rowM = ModH7601DK_Main.gdtbMain.Rows.Find(Intkey);
			if (rowM == null)
			{
				rowM = ModH7601DK_Main.gdtbMain.NewRow();
				rowM["TENPO"] = intTENPO;
				subMain_Update_客点(ref rowM, RowW);
				ModH7601DK_Main.gdtbMain.Rows.Add(rowM);
			}
			else
			{
				subMain_Update_客点(ref rowM, RowW);
			}

			Intkey[0] = 99999;
			rowM = ModH7601DK_Main.gdtbMain.Rows.Find(Intkey);
			if (rowM == null)
			{
				rowM = ModH7601DK_Main.gdtbMain.NewRow();
				rowM["TENPO"] = 99999;
				subMain_Update_客点(ref rowM, RowW);
				ModH7601DK_Main.gdtbMain.Rows.Add(rowM);
			}
			else
			{
				subMain_Update_客点(ref rowM, RowW);
			}
		}

		/// <summary>
		/// 客数点数(集計テーブル)処理
		/// </summary>
		/// <remarks></remarks>
		private void subMain_Update_客点(ref DataRow RowM, DataRow RowW)
		{
			// A receipt's date is tested against each period separately, so one receipt can count
			// in the day, seven-day and month totals at once. A receipt on the report date falls
			// in all three when the month range contains that date; a date outside all three adds
			// nothing.
			int wDate;

			wDate = Conversions.ToInteger(RowW["SDATE"]);
			if (wDate >= ModH7601DK_Main.gintDateD_S & wDate <= ModH7601DK_Main.gintDateD_E)
			{
				RowM["D_KYAKU"] = Conversions.ToDecimal(RowM["D_KYAKU"]) + Conversions.ToDecimal(RowW["KYAKU"]);
				RowM["D_KOSU"] = Conversions.ToDecimal(RowM["D_KOSU"]) + Conversions.ToDecimal(RowW["KOSU"]);
			}

			if (wDate >= ModH7601DK_Main.gintDateW_S & wDate <= ModH7601DK_Main.gintDateW_E)
			{
				RowM["W_KYAKU"] = Conversions.ToDecimal(RowM["W_KYAKU"]) + Conversions.ToDecimal(RowW["KYAKU"]);
				RowM["W_KOSU"] = Conversions.ToDecimal(RowM["W_KOSU"]) + Conversions.ToDecimal(RowW["KOSU"]);
			}

			if (wDate >= ModH7601DK_Main.gintDateM_S & wDate <= ModH7601DK_Main.gintDateM_E)
			{
				RowM["M_KYAKU"] = Conversions.ToDecimal(RowM["M_KYAKU"]) + Conversions.ToDecimal(RowW["KYAKU"]);
				RowM["M_KOSU"] = Conversions.ToDecimal(RowM["M_KOSU"]) + Conversions.ToDecimal(RowW["KOSU"]);
			}
		}

		/// <summary>
		/// テキストボックスデータからデータテーブルを作成
		/// </summary>
		/// <remarks></remarks>
		private bool Fncプリント実行処理()
		{
			// Builds the report data in eight progress steps: store list, day, seven-day and month
			// fetches, customer counts, prior-year check with subtotal, sorting, then counting.
			// Each step runs only if the previous one returned true, and the progress bar and
			// message are cleared at the end whatever happened.
			bool FncRet = true;

			string strSORT = " T_FLAG , TENPO ";
			DataTable dtbNEW;
			DataView dtvNEW;

			Frmプリント範囲.mFrmプリント範囲 mFrmプリント範囲V = ModH7601DK_Main.gFrmプリント範囲;

			// Pbar[0] is set to 8, the number of step values that Pbar[1] takes below.
			mFrmプリント範囲V.CntFP.mcntFPintPbar[0] = 8;
			mFrmプリント範囲V.CntFP.mcntFPintPbar[1] = 1;
			mFrmプリント範囲V.CntFP.cntsubFP_Disp(6);
			clsCommDB.mclsCommDB mobj共通 = ModH7601DK_Main.gobjCommDB;
			if (mobj共通.FncGET_MSG(37, 37))
			{
				ModH7601DK_Main.gFrmプリント範囲.CntFP.mcntFPstrMsg = mobj共通.mstrMsg_1;
			}
			ModH7601DK_Main.gFrmプリント範囲.CntFP.cntsubFP_Disp(5);
			mobj共通 = null;

			ModH7601DK_Main.gblnItemTenpo = mFrmプリント範囲V.chk1_1.Checked;
			ModH7601DK_Main.gblnAllTenpo = mFrmプリント範囲V.chk1_2.Checked;

			// The three tables and the row count are cleared first so that a second run does not
			// add onto the figures of the first, nor a cancelled run output from the first's count.
			mdecRec_Cnt = 0;
			ModH7601DK_Main.gdtbMain.Clear();
			ModH7601DK_Main.gdtbTotal.Clear();
			ModH7601DK_Main.gdtbWork.Clear();

			// These fixed values replace the checkbox states read just above, so the store lookup
			// always receives true and false.
			ModH7601DK_Main.gblnItemTenpo = true;
			ModH7601DK_Main.gblnAllTenpo = false;

			// Item 0's flag chooses the store list: 1 for one store, 2 for a range. A
			// processing-store setting of 99999 means all stores with flag 1 and the typed range
			// with flag 2. Any other setting passes the From box as both bounds, so a single store
			// is taken.
			if (ModH7601DK_Main.gudt項目Data[0].mintFlag == 1)
			{
				//--------------------------------------
				// 店舗のみ処理
				//--------------------------------------
				ModH7601DK_Main.gobjTenpo.mintKAISYA = ModH7601DK_Main.gintIni会社;
				if (ModH7601DK_Main.gintIni処理店舗 == 99999)
				{
					ModH7601DK_Main.gobjTenpo.FncTENPO_DataTable_Get(ref ModH7601DK_Main.gdtbMain, ModH7601DK_Main.gblnItemTenpo, ModH7601DK_Main.gblnAllTenpo,0,99999);
				}
				else
				{
					ModH7601DK_Main.gobjTenpo.FncTENPO_DataTable_Get(ref ModH7601DK_Main.gdtbMain, ModH7601DK_Main.gblnItemTenpo, ModH7601DK_Main.gblnAllTenpo,
						Conversions.ToInteger(mFrmプリント範囲V.txt店舗From.Text), Conversions.ToInteger(mFrmプリント範囲V.txt店舗From.Text));
				}

			}
			if (ModH7601DK_Main.gudt項目Data[0].mintFlag == 2)
			{
				//--------------------------------------
				// 店舗範囲処理
				//--------------------------------------
				ModH7601DK_Main.gobjTenpo.mintKAISYA = ModH7601DK_Main.gintIni会社;
				if (ModH7601DK_Main.gintIni処理店舗 == 99999)
				{
					ModH7601DK_Main.gobjTenpo.FncTENPO_DataTable_Get(ref ModH7601DK_Main.gdtbMain, ModH7601DK_Main.gblnItemTenpo, ModH7601DK_Main.gblnAllTenpo,
						Conversions.ToInteger(mFrmプリント範囲V.txt店舗From.Text), Conversions.ToInteger(mFrmプリント範囲V.txt店舗To.Text));
				}
				else
				{
					ModH7601DK_Main.gobjTenpo.FncTENPO_DataTable_Get(ref ModH7601DK_Main.gdtbMain, ModH7601DK_Main.gblnItemTenpo, ModH7601DK_Main.gblnAllTenpo,
						Conversions.ToInteger(mFrmプリント範囲V.txt店舗From.Text), Conversions.ToInteger(mFrmプリント範囲V.txt店舗From.Text));
				}
			}

			// The date helper needs the week start day, the period start and the closing day
			// before it computes the month range below.
			ModH7601DK_Main.gobj日付管理.mint週開始 = ModH7601DK_Main.gintIni週開始曜日;
			ModH7601DK_Main.gobj日付管理.mint期首 = ModH7601DK_Main.gint期首;
			ModH7601DK_Main.gobj日付管理.mint締日 = ModH7601DK_Main.gint締日;

			// ---------------------------------------------
			// 集計取得用日付
			// ---------------------------------------------

			// ---------------------------------------------
			// 当日取得
			// ---------------------------------------------
			if (FncRet)
			{
				mFrmプリント範囲V.CntFP.mcntFPintPbar[1] = 2;
				mFrmプリント範囲V.CntFP.cntsubFP_Disp(6);
				mFrmプリント範囲V.CntFP.Refresh();
				// Day: start and end are both the entered date, and the Z pair is the same day one
				// year earlier. AddYears(-1) moves a leap-day date to the 28th.
				ModH7601DK_Main.gdtmDateS = Conversions.ToDate(mFrmプリント範囲V.txt日付From.Text);
				ModH7601DK_Main.gdtmDateE = Conversions.ToDate(mFrmプリント範囲V.txt日付From.Text);
				ModH7601DK_Main.gdtmDateSZ = ModH7601DK_Main.gdtmDateS.AddYears(-1);
				ModH7601DK_Main.gdtmDateEZ = ModH7601DK_Main.gdtmDateE.AddYears(-1);

				ModH7601DK_Main.gintDateD_S = Conversions.ToInteger(Strings.Format(ModH7601DK_Main.gdtmDateS, "yyyyMMdd"));
				ModH7601DK_Main.gintDateD_E = Conversions.ToInteger(Strings.Format(ModH7601DK_Main.gdtmDateE, "yyyyMMdd"));

				// gintDate_Min and Max start at the day and are widened by each later period, so
				// the customer-count fetch covers all three ranges.
				ModH7601DK_Main.gintDate_Min = ModH7601DK_Main.gintDateD_S;
				ModH7601DK_Main.gintDate_Max = ModH7601DK_Main.gintDateD_E;

				FncRet = Fncデーター取得_Main(1);
			}

			if (FncRet)
			{
				// ---------------------------------------------
				// 週取得
				// ---------------------------------------------
				mFrmプリント範囲V.CntFP.mcntFPintPbar[1] = 3;
				mFrmプリント範囲V.CntFP.cntsubFP_Disp(6);
				mFrmプリント範囲V.CntFP.Refresh();

				// Seven days ending on the entered date: AddDays(-6) through the end date is seven
				// days inclusive.
				ModH7601DK_Main.gdtmDateS = Conversions.ToDate(mFrmプリント範囲V.txt日付From.Text).AddDays(-6);
				ModH7601DK_Main.gdtmDateE = Conversions.ToDate(mFrmプリント範囲V.txt日付From.Text);
				ModH7601DK_Main.gdtmDateSZ = ModH7601DK_Main.gdtmDateS.AddYears(-1);
				ModH7601DK_Main.gdtmDateEZ = ModH7601DK_Main.gdtmDateE.AddYears(-1);

				ModH7601DK_Main.gintDateW_S = Conversions.ToInteger(Strings.Format(ModH7601DK_Main.gdtmDateS, "yyyyMMdd"));
				ModH7601DK_Main.gintDateW_E = Conversions.ToInteger(Strings.Format(ModH7601DK_Main.gdtmDateE, "yyyyMMdd"));

				// 日付最小最大
				if (ModH7601DK_Main.gintDateW_S < ModH7601DK_Main.gintDate_Min)
				{
					ModH7601DK_Main.gintDate_Min = ModH7601DK_Main.gintDateW_S;
				}
				if (ModH7601DK_Main.gintDateW_E > ModH7601DK_Main.gintDate_Max)
				{
					ModH7601DK_Main.gintDate_Max = ModH7601DK_Main.gintDateW_E;
				}

				FncRet = Fncデーター取得_Main(2);
			}

			if (FncRet)
			{
				// ---------------------------------------------
				// 月取得
				// ---------------------------------------------
				mFrmプリント範囲V.CntFP.mcntFPintPbar[1] = 4;
				mFrmプリント範囲V.CntFP.cntsubFP_Disp(6);
				mFrmプリント範囲V.CntFP.Refresh();
				// The date text without slashes becomes the eight-digit start and end for the date
				// helper. The helper's month start, an eight-digit integer, is formatted back with
				// "0000/00/00" into date text and converted to a date.
				ModH7601DK_Main.gobj日付管理.mintStartDate = Conversions.ToInteger(Strings.Replace(mFrmプリント範囲V.txt日付From.Text,
					  "/", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
				ModH7601DK_Main.gobj日付管理.mintEndDate = Conversions.ToInteger(Strings.Replace(mFrmプリント範囲V.txt日付From.Text, "/", "", 1, -1,
					  Microsoft.VisualBasic.CompareMethod.Binary));
				ModH7601DK_Main.gobj日付管理.Fnc日付範囲取得();
				ModH7601DK_Main.gobj日付管理.Fnc年月範囲取得();

				ModH7601DK_Main.gdtmDateS = Conversions.ToDate(Strings.Format(ModH7601DK_Main.gobj日付管理.mintStart月日付, "0000/00/00"));
				ModH7601DK_Main.gdtmDateE = Conversions.ToDate(mFrmプリント範囲V.txt日付From.Text);
				// The month's Z pair is the same range shifted one year back.
				ModH7601DK_Main.gdtmDateSZ = ModH7601DK_Main.gdtmDateS.AddYears(-1);
				ModH7601DK_Main.gdtmDateEZ = ModH7601DK_Main.gdtmDateE.AddYears(-1);

				ModH7601DK_Main.gintDateM_S = Conversions.ToInteger(Strings.Format(ModH7601DK_Main.gdtmDateS, "yyyyMMdd"));
				ModH7601DK_Main.gintDateM_E = Conversions.ToInteger(Strings.Format(ModH7601DK_Main.gdtmDateE, "yyyyMMdd"));


				// 日付最小最大
				if (ModH7601DK_Main.gintDateM_S < ModH7601DK_Main.gintDate_Min)
				{
					ModH7601DK_Main.gintDate_Min = ModH7601DK_Main.gintDateM_S;
				}
				if (ModH7601DK_Main.gintDateM_E > ModH7601DK_Main.gintDate_Max)
				{
					ModH7601DK_Main.gintDate_Max = ModH7601DK_Main.gintDateM_E;
				}

				FncRet = Fncデーター取得_Main(3);
			}

			if (FncRet)
			{
				// ---------------------------------------------
				// 客数,客点数取得
				// ---------------------------------------------
				mFrmプリント範囲V.CntFP.mcntFPintPbar[1] = 5;
				mFrmプリント範囲V.CntFP.cntsubFP_Disp(6);
				mFrmプリント範囲V.CntFP.Refresh();
				FncRet = Fnc客数点数_Get();
			}

			if (FncRet)
			{
				// ---------------------------------------------
				// 新店確認取得
				// ---------------------------------------------
				mFrmプリント範囲V.CntFP.mcntFPintPbar[1] = 6;
				mFrmプリント範囲V.CntFP.cntsubFP_Disp(6);
				mFrmプリント範囲V.CntFP.Refresh();
				// The prior-year fetch fills ZZ_URKEI, and Sub新店対応処理 then sets T_FLAG and builds
				// the subtotal row from it.
				FncRet = Fnc売上_新店判断_Get(0);
				Sub新店対応処理();
			}
			if (FncRet)
			{
				//-----------------------------
				// 表示順なおし
				//-----------------------------
				mFrmプリント範囲V.CntFP.mcntFPintPbar[1] = 7;
				mFrmプリント範囲V.CntFP.cntsubFP_Disp(6);
				mFrmプリント範囲V.CntFP.Refresh();
				// Sorting by T_FLAG then TENPO puts stores with prior-year sales first, then the
				// 99998 subtotal, then stores without, then the 99999 total. The sorted rows are
				// copied into a schema clone that replaces gdtbMain.
				dtvNEW = ModH7601DK_Main.gdtbMain.DefaultView;
				dtbNEW = ModH7601DK_Main.gdtbMain.Clone();
				dtvNEW.Sort = strSORT;

				foreach (DataRowView dRowV in dtvNEW)
				{
					dtbNEW.ImportRow(dRowV.Row);
				}

				// The old table is emptied before the shared reference moves to the sorted copy.
				ModH7601DK_Main.gdtbMain.Clear();
				ModH7601DK_Main.gdtbMain = dtbNEW;

			}

			if (FncRet)
			{
				// ---------------------------------------------
				// プリントデータ件数確認
				// ---------------------------------------------
				mFrmプリント範囲V.CntFP.mcntFPintPbar[1] = 8;
				mFrmプリント範囲V.CntFP.cntsubFP_Disp(6);
				mFrmプリント範囲V.CntFP.Refresh();
				// The final row count becomes mdecRec_Cnt. Zero shows message 15 and puts focus
				// back on the store box if it is enabled, else on the date box.
				mdecRec_Cnt = ModH7601DK_Main.gdtbMain.Rows.Count;

				if (mdecRec_Cnt == 0)
				{
					mobj共通 = ModH7601DK_Main.gobjCommDB;

					if (mobj共通.FncGET_MSG(15, 15))
					{
						Interaction.MsgBox(mobj共通.mstrMsg_1, MsgBoxStyle.OkOnly, null);
					}
					mobj共通 = null;

					if (mFrmプリント範囲V.txt店舗From.Enabled)
					{
						mFrmプリント範囲V.txt店舗From.Focus();
					}
					else
					{
						mFrmプリント範囲V.txt日付From.Focus();
					}

					mFrmプリント範囲V.CntFP.mcntFPintPbar[1] = 0;
					mFrmプリント範囲V.CntFP.cntsubFP_Disp(6);
				}
			}

			// Runs after every outcome, success or cancel, so the panel is always left idle.
			mFrmプリント範囲V.CntFP.mcntFPintPbar[1] = 0;
			mFrmプリント範囲V.CntFP.cntsubFP_Disp(6);
			mFrmプリント範囲V.CntFP.mcntFPstrMsg = "";
			mFrmプリント範囲V.CntFP.cntsubFP_Disp(5);
			mFrmプリント範囲V.CntFP.Refresh();

			mFrmプリント範囲V = null;

			return FncRet;
		}

		/// <summary>
		/// 売上新店判断データ取得処理
		/// </summary>
		/// <remarks></remarks>
		private bool Fnc売上_新店判断_Get(int intType)
		{
			// Uses gobj日付管理 to get the month range for the date one year before the entered date,
			// fetches that range's sales, and sums them per store into ZZ_URKEI through mode 5.
			bool FncRet = true;
			DateTime dtmDateWK = default(DateTime);
			Frmプリント範囲.mFrmプリント範囲 mFrmプリント範囲V = ModH7601DK_Main.gFrmプリント範囲;

			dtmDateWK = Conversions.ToDate(mFrmプリント範囲V.txt日付From.Text);

			dtmDateWK = dtmDateWK.AddYears(-1);

			ModH7601DK_Main.gobj日付管理.mintStartDate = Conversions.ToInteger(Strings.Format(dtmDateWK, "yyyyMMdd"));
			ModH7601DK_Main.gobj日付管理.mintEndDate = Conversions.ToInteger(Strings.Format(dtmDateWK, "yyyyMMdd"));
			ModH7601DK_Main.gobj日付管理.Fnc日付範囲取得();
			ModH7601DK_Main.gobj日付管理.Fnc年月範囲取得();

			ModH7601DK_Main.gdtmDateSZ = Conversions.ToDate(Strings.Format(ModH7601DK_Main.gobj日付管理.mintStart月日付, "0000/00/00"));
			ModH7601DK_Main.gdtmDateEZ = Conversions.ToDate(Strings.Format(ModH7601DK_Main.gobj日付管理.mintEnd月日付, "0000/00/00"));

			mFrmプリント範囲V = null;

			// 画面OPEN
			Frmモニター明細.mFrmモニター明細 mFrmモニター明細_C = ModH7601DK_Main.gFrmモニター明細;
			mFrmモニター明細_C.subPara_new();
			mFrmモニター明細_C.gintBaraType = 0;
			mFrmモニター明細_C.gintTABLE = 34;
			mFrmモニター明細_C.gblnGet明細 = true;
			mFrmモニター明細_C.gblnGet合計 = false;
			mFrmモニター明細_C.gblnFrmDisp = true;
			mFrmモニター明細_C.gblnSort = false;

			mFrmモニター明細_C.gPara基本[1].blnWhereFlag = true;
			// The query uses the helper's integer month range directly; gdtmDateSZ and EZ are set
			// to the same range as dates.
			mFrmモニター明細_C.gPara基本[1].lngFrom = ModH7601DK_Main.gobj日付管理.mintStart月日付;
			mFrmモニター明細_C.gPara基本[1].lngTo = ModH7601DK_Main.gobj日付管理.mintEnd月日付;

			mFrmモニター明細_C.gPara取得M[3].blnGetFlag = true;      // 商品_コード
			mFrmモニター明細_C.gPara取得M[16].blnGetFlag = true;     // 粗利額
			mFrmモニター明細_C.gPara取得M[30].blnGetFlag = true;     // 売上額
			mFrmモニター明細_C.gPara取得M[32].blnGetFlag = true;     // 値引額
			mFrmモニター明細_C.gPara取得M[34].blnGetFlag = true;     // 伝票区分


			mFrmモニター明細_C.ShowDialog();

			//キャンセルファラグ
			if (mFrmモニター明細_C.gblnCancel)
			{
				FncRet = false;
			}
			else
			{
				subdtbData_To_dtbMain_Syori(5, intType);
			}

			mFrmモニター明細_C = null;

			return FncRet;
		}

		private void Sub新店対応処理()
		{
			//' ---------------------------------
			//' 新店処理対応処理
			//' ---------------------------------
			DataTable dtbNEW = ModH7601DK_Main.gdtbMain.Clone();
			int intRow;

			// T_FLAG is 3 for the total row, 2 for a store whose ZZ_URKEI is exactly 0, and 0 for
			// every other row.
			for (intRow = 0; intRow <= ModH7601DK_Main.gdtbMain.Rows.Count - 1; intRow++)
			{
				DataRow dataRow = ModH7601DK_Main.gdtbMain.Rows[intRow];

				if (Conversions.ToInteger(dataRow["TENPO"]) == 99999)
				{
					dataRow["T_FLAG"] = 3;
				}
				else if (decimal.Compare(Conversions.ToDecimal(dataRow["ZZ_URKEI"]), 0) == 0)
				{
					dataRow["T_FLAG"] = 2;
				}
				else
				{
					dataRow["T_FLAG"] = 0;
				}
			}

			dtbNEW.Clear();

			for (intRow = 0; intRow <= ModH7601DK_Main.gdtbMain.Rows.Count - 1; intRow++)
			{
				DataRow dataRow = ModH7601DK_Main.gdtbMain.Rows[intRow];

				// All rows are copied first, so the loop below can add the subtotal to gdtbMain
				// without that loop ever visiting it.
				dtbNEW.ImportRow(dataRow);

			}

			object[] Intkey = new object[1];
			//-----------------------------------------
			for (intRow = 0; intRow <= dtbNEW.Rows.Count - 1; intRow++)
			{
				DataRow dataRow = dtbNEW.Rows[intRow];

				// Every flag-0 store is summed into one subtotal row 99998 with T_FLAG 1, created
				// on the first such store. With no flag-0 store, no subtotal row exists.
				if (Conversions.ToInteger(dataRow["T_FLAG"]) == 0)
				{
					//********** 小計の集計
					Intkey[0] = 99998;
					DataRow rowM = ModH7601DK_Main.gdtbMain.Rows.Find(Intkey);
					if (rowM == null)
					{
						rowM = ModH7601DK_Main.gdtbMain.NewRow();
						rowM["TENPO"] = 99998;
						rowM["T_FLAG"] = 1;
						subMain_Update_新店(ref rowM, dataRow);
						ModH7601DK_Main.gdtbMain.Rows.Add(rowM);
					}
					else
					{
						subMain_Update_新店(ref rowM, dataRow);
					}
				}
			}
		}


		private void subMain_Update_新店(ref DataRow RowM, DataRow RowW)
		{
			// Adds every D, W and M figure of one store row into the subtotal; T_FLAG and ZZ_URKEI
			// are not summed.
			RowM["D_KOSU"] = Conversions.ToDecimal(RowM["D_KOSU"]) + Conversions.ToDecimal(RowW["D_KOSU"]);
			RowM["D_KYAKU"] = Conversions.ToDecimal(RowM["D_KYAKU"]) + Conversions.ToDecimal(RowW["D_KYAKU"]);
			RowM["D_URKEI"] = Conversions.ToDecimal(RowM["D_URKEI"]) + Conversions.ToDecimal(RowW["D_URKEI"]);
			RowM["DZ_URKEI"] = Conversions.ToDecimal(RowM["DZ_URKEI"]) + Conversions.ToDecimal(RowW["DZ_URKEI"]);
			RowM["D_URKEI_P"] = Conversions.ToDecimal(RowM["D_URKEI_P"]) + Conversions.ToDecimal(RowW["D_URKEI_P"]);
			RowM["D_URKEI_S"] = Conversions.ToDecimal(RowM["D_URKEI_S"]) + Conversions.ToDecimal(RowW["D_URKEI_S"]);
			RowM["D_DKEI_SO"] = Conversions.ToDecimal(RowM["D_DKEI_SO"]) + Conversions.ToDecimal(RowW["D_DKEI_SO"]);
			RowM["DZ_DKEI_SO"] = Conversions.ToDecimal(RowM["DZ_DKEI_SO"]) + Conversions.ToDecimal(RowW["DZ_DKEI_SO"]);
			RowM["D_URKEI_SO"] = Conversions.ToDecimal(RowM["D_URKEI_SO"]) + Conversions.ToDecimal(RowW["D_URKEI_SO"]);
			RowM["DZ_URKEI_SO"] = Conversions.ToDecimal(RowM["DZ_URKEI_SO"]) + Conversions.ToDecimal(RowW["DZ_URKEI_SO"]);
			RowM["D_YOSAN"] = Conversions.ToDecimal(RowM["D_YOSAN"]) + Conversions.ToDecimal(RowW["D_YOSAN"]);

			RowM["W_KOSU"] = Conversions.ToDecimal(RowM["W_KOSU"]) + Conversions.ToDecimal(RowW["W_KOSU"]);
			RowM["W_KYAKU"] = Conversions.ToDecimal(RowM["W_KYAKU"]) + Conversions.ToDecimal(RowW["W_KYAKU"]);
			RowM["W_URKEI"] = Conversions.ToDecimal(RowM["W_URKEI"]) + Conversions.ToDecimal(RowW["W_URKEI"]);
			RowM["WZ_URKEI"] = Conversions.ToDecimal(RowM["WZ_URKEI"]) + Conversions.ToDecimal(RowW["WZ_URKEI"]);
			RowM["W_URKEI_P"] = Conversions.ToDecimal(RowM["W_URKEI_P"]) + Conversions.ToDecimal(RowW["W_URKEI_P"]);
			RowM["W_URKEI_S"] = Conversions.ToDecimal(RowM["W_URKEI_S"]) + Conversions.ToDecimal(RowW["W_URKEI_S"]);
			RowM["W_DKEI_SO"] = Conversions.ToDecimal(RowM["W_DKEI_SO"]) + Conversions.ToDecimal(RowW["W_DKEI_SO"]);
			RowM["WZ_DKEI_SO"] = Conversions.ToDecimal(RowM["WZ_DKEI_SO"]) + Conversions.ToDecimal(RowW["WZ_DKEI_SO"]);
			RowM["W_URKEI_SO"] = Conversions.ToDecimal(RowM["W_URKEI_SO"]) + Conversions.ToDecimal(RowW["W_URKEI_SO"]);
			RowM["WZ_URKEI_SO"] = Conversions.ToDecimal(RowM["WZ_URKEI_SO"]) + Conversions.ToDecimal(RowW["WZ_URKEI_SO"]);
			RowM["W_YOSAN"] = Conversions.ToDecimal(RowM["W_YOSAN"]) + Conversions.ToDecimal(RowW["W_YOSAN"]);

			RowM["M_KOSU"] = Conversions.ToDecimal(RowM["M_KOSU"]) + Conversions.ToDecimal(RowW["M_KOSU"]);
			RowM["M_KYAKU"] = Conversions.ToDecimal(RowM["M_KYAKU"]) + Conversions.ToDecimal(RowW["M_KYAKU"]);
			RowM["M_URKEI"] = Conversions.ToDecimal(RowM["M_URKEI"]) + Conversions.ToDecimal(RowW["M_URKEI"]);
			RowM["MZ_URKEI"] = Conversions.ToDecimal(RowM["MZ_URKEI"]) + Conversions.ToDecimal(RowW["MZ_URKEI"]);
			RowM["M_URKEI_P"] = Conversions.ToDecimal(RowM["M_URKEI_P"]) + Conversions.ToDecimal(RowW["M_URKEI_P"]);
			RowM["M_URKEI_S"] = Conversions.ToDecimal(RowM["M_URKEI_S"]) + Conversions.ToDecimal(RowW["M_URKEI_S"]);
			RowM["M_DKEI_SO"] = Conversions.ToDecimal(RowM["M_DKEI_SO"]) + Conversions.ToDecimal(RowW["M_DKEI_SO"]);
			RowM["MZ_DKEI_SO"] = Conversions.ToDecimal(RowM["MZ_DKEI_SO"]) + Conversions.ToDecimal(RowW["MZ_DKEI_SO"]);
			RowM["M_URKEI_SO"] = Conversions.ToDecimal(RowM["M_URKEI_SO"]) + Conversions.ToDecimal(RowW["M_URKEI_SO"]);
			RowM["MZ_URKEI_SO"] = Conversions.ToDecimal(RowM["MZ_URKEI_SO"]) + Conversions.ToDecimal(RowW["MZ_URKEI_SO"]);
			RowM["M_YOSAN"] = Conversions.ToDecimal(RowM["M_YOSAN"]) + Conversions.ToDecimal(RowW["M_YOSAN"]);
		}

		// ------------PDF出力 ↓
		private int subPDFFile_Out()
		{
			//PathFileNameの作成
			ModH7601DK_Main.gobjCommDB.mstrCSV_Write_Title = Strings.Replace(Strings.Replace(ModH7601DK_Main.gHeaderTitle, "　", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary),
				  " ", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary) + "ＰＤＦ書出し";
			// パス名 + ファイル名取得
			ModH7601DK_Main.gobjCommDB.mstrCSV_Write_Path = ModH7601DK_Main.gstrIniPDF_PATH;
			// The same file selection as the CSV path, but it always starts from the PDF folder
			// setting and never the last-used one. The default name ends in "_", the program id
			// and ".PDF".
			ModH7601DK_Main.gobjCommDB.mstrCSV_Write_Name = Strings.Replace(Strings.Replace(ModH7601DK_Main.gHeaderTitle,
				"　", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary), " ", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary) + "_" + ModH7601DK_Main.gstrPGMID + ".PDF";
			ModH7601DK_Main.gobjCommDB.mstrCSV_Write_Filter = "PDFファイル(*.pdf)|*.PDF";
			ModH7601DK_Main.gobjCommDB.mstrCSV_Write_Filter_Chk = ".PDF";

			ModH7601DK_Main.gobjCommDB.pfcCSV_Write_Main();

			// パス名 + ファイル名取得
			string strPDF_FilePath;
			strPDF_FilePath = ModH7601DK_Main.gobjCommDB.mstrCSV_Write_File_Name;
			int intRCode;
			// Status 0 shows message 29, status 1 message 21, status 2 message 22, and any other
			// value message 20. The status is returned, and gFrmプリント範囲_Out opens the report only
			// for 0.
			intRCode = ModH7601DK_Main.gobjCommDB.mintCSV_Write_Status;
			//'ＰＤＦの書込み処理
			if (intRCode == 0)
			{
				clsCommDB.mclsCommDB mobj共通 = ModH7601DK_Main.gobjCommDB;

				if (mobj共通.FncGET_MSG(29, 29))
				{
					ModH7601DK_Main.gFrmプリント範囲.CntFP.mcntFPstrMsg = mobj共通.mstrMsg_1;
				}
				mobj共通 = null;
				ModH7601DK_Main.gFrmプリント範囲.CntFP.cntsubFP_Disp(5);
			}
			else if (intRCode == 1)
			{
				clsCommDB.mclsCommDB mobj共通 = ModH7601DK_Main.gobjCommDB;

				// ファイルが開ける時、エラーメッセージ
				if (mobj共通.FncGET_MSG(21, 21))
				{
					ModH7601DK_Main.gFrmプリント範囲.CntFP.mcntFPstrMsg = mobj共通.mstrMsg_1;
				}
				ModH7601DK_Main.gFrmプリント範囲.CntFP.cntsubFP_Disp(5);
				mobj共通 = null;
			}
			else if (intRCode == 2)
			{
				clsCommDB.mclsCommDB mobj共通 = ModH7601DK_Main.gobjCommDB;

				// ファイルが開ける時、エラーメッセージ
				if (mobj共通.FncGET_MSG(22, 22))
				{
					ModH7601DK_Main.gFrmプリント範囲.CntFP.mcntFPstrMsg = mobj共通.mstrMsg_1;
				}
				ModH7601DK_Main.gFrmプリント範囲.CntFP.cntsubFP_Disp(5);
				mobj共通 = null;
			}
			else
			{
				clsCommDB.mclsCommDB mobj共通 = ModH7601DK_Main.gobjCommDB;

				// ファイルが開ける時、エラーメッセージ
				if (mobj共通.FncGET_MSG(20, 20))
				{
					ModH7601DK_Main.gFrmプリント範囲.CntFP.mcntFPstrMsg = mobj共通.mstrMsg_1;
				}
				ModH7601DK_Main.gFrmプリント範囲.CntFP.cntsubFP_Disp(5);
				mobj共通 = null;
			}

			return intRCode;
		}
		// ------------PDF出力 ↑
	}
}
