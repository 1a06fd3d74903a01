/*
 * Holds the application-wide state shared by every form. That covers the database and master
 * helper objects, one instance of each form, settings loaded at startup, aggregation date ranges,
 * working DataTables, screen-definition arrays and output button colours. Everything is static, so
 * forms read and write these fields directly. The store-name lookup is the only method.
 */
using System;
using System.Data;
using System.Drawing;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Npgsql;

namespace H7601DK
{
	/// <summary>
	/// 店別売上日報　共通モジュール
	/// </summary>
	/// <remarks>共通オブジェクトは起動時に一度だけ作成する</remarks>
	public static class ModH7601DK_Main
	{
		//**************************
		// 共通オブジェクト
		//**************************
		public static clsCommDB.mclsCommDB gobjCommDB = new clsCommDB.mclsCommDB();
		public static clsTenpo.mclsTenpo gobjTenpo = new clsTenpo.mclsTenpo();
		public static clsBumon.mclsBumon gobjBumon = new clsBumon.mclsBumon();
		public static clsSystm.mclsSystm gobjSystm = new clsSystm.mclsSystm();
		public static cls日付管理.mcls日付管理 gobj日付管理 = new cls日付管理.mcls日付管理();
		public static clsMaster.mclsMaster gobjDbnri = new clsMaster.mclsMaster();      // 大分類
		public static clsMaster.mclsMaster gobjBunri = new clsMaster.mclsMaster();      // 分類
		public static clsMaster.mclsMaster gobjTanto = new clsMaster.mclsMaster();      // 担当者
		public static clsMaster.mclsMaster gobjSiire = new clsMaster.mclsMaster();      // 仕入先
		public static clsMaster.mclsMaster gobjMaker = new clsMaster.mclsMaster();      // メーカー
		public static clsMaster.mclsMaster gobjSyohn = new clsMaster.mclsMaster();      // 商品
		public static clsMaster.mclsMaster gobjKmf = new clsMaster.mclsMaster();
		public static clsMaster.mclsMaster gobjClass = new clsMaster.mclsMaster();      // クラス
		public static clsMaster.mclsMaster gobjRegmf = new clsMaster.mclsMaster();      // レジ

		/// <summary>
		/// Each form is created once, when this class is first used, and then reused. The fetch
		/// dialogs rebuild their output tables on every ShowDialog.
		/// </summary>
		public static Frmプリント範囲.mFrmプリント範囲 gFrmプリント範囲 = new Frmプリント範囲.mFrmプリント範囲();
		public static Frm集計明細.mFrm集計明細 gFrm集計明細 = new Frm集計明細.mFrm集計明細();
		public static Frmモニター明細.mFrmモニター明細 gFrmモニター明細 = new Frmモニター明細.mFrmモニター明細();
		public static FrmMs_Get.mFrmMs_Get gFrmMs_Get = new FrmMs_Get.mFrmMs_Get();

		// 起動時は未接続（Load で接続する）
		public static NpgsqlConnection mcnnMate = new NpgsqlConnection();

		//**************************
		// 初期設定
		//**************************
		public static int gintIni会社;
		public static int gintIni店舗;
		public static string gstrIni名称;
		public static int gintIni端末;
		public static string gstrIni端末名称;
		public static long glngIni担当者;
		public static int gintIni複数起動;
		public static string gstrIniオラクル;
		public static string gstrIniCSV_READ_PATH;
		public static string gstrIniCSV_READ_PATHLast;
		public static int gintIniCSV_READ_Last;
		public static string gstrIniCSV_WRITE_PATH;
		public static string gstrIniCSV_WRITE_PATHLast;
		public static int gintIniCSV_WRITE_Last;
		public static string gstrIniEXCEL_PATH;
		public static string gstrIniPDF_PATH;
		public static string gstrIniLOG_PATH;
		public static string gstrIniLOG;
		public static int gintIni端末Level;
		public static int gintIni担当Level;
		public static int gintIniメンテMode;
		public static bool gblnIni実行chk;
		public static int gintIniSuperPassWord;
		public static int gintIniPrintNo;
		public static int gintIni検索;
		public static int gintIni処理店舗;
		public static string gstrIniプリンター;
		public static int gintIni週開始曜日;
		public static int gintIniTotalPage;

		public static int gint期首;
		public static int gint締日;

		public static string gstrVER;
		public static string gstrAPL_PATH;
		public static int gintSTART_Date;
		public static int gintSTART_Time;
		public static string gstrPGMID = "H7601DK";
		public static string gHeaderTitle;
		/// <summary>
		/// Empty until a printer is chosen. The settings dialog falls back to gstrIniプリンター and then
		/// the system default while this is blank, and writes the selection here on OK.
		/// </summary>
		public static string gstrPrinterNm;
		public static int gintPrintType;          // 1:画面 2:即印字 3:ＰＤＦ
		public static bool gblnItemTenpo;
		public static bool gblnAllTenpo;

		//**************************
		// 集計日付
		//**************************
		public static DateTime gdtmDateS;
		public static DateTime gdtmDateE;
		public static DateTime gdtmDateSZ;
		public static DateTime gdtmDateEZ;
		public static int gintDate_Min;
		public static int gintDate_Max;
		public static int gintDateD_S;
		public static int gintDateD_E;
		public static int gintDateW_S;
		public static int gintDateW_E;
		public static int gintDateM_S;
		public static int gintDateM_E;

		//**************************
		// 集計テーブル
		//**************************
		public static DataTable gdtbMain = new DataTable();
		public static DataTable gdtbTotal = new DataTable();
		public static DataTable gdtbWork = new DataTable();
		public static DataTable gdtbBumonC = new DataTable();

		//**************************
		// 画面定義
		//**************************
		public static Frmプリント範囲.mFrmプリント範囲.Command項目[] gudtCommandData = new Frmプリント範囲.mFrmプリント範囲.Command項目[6];
		/// <summary>
		/// A length of 3 leaves slot 0 unused and provides the form's groups 1 and 2. The radio
		/// array below follows the same layout.
		/// </summary>
		public static Frmプリント範囲.mFrmプリント範囲.チェックボックス項目[] gudtチェックボックス項目Data = new Frmプリント範囲.mFrmプリント範囲.チェックボックス項目[3];
		public static Frmプリント範囲.mFrmプリント範囲.チェックボックス項目[] gudtラジオボックス項目Data = new Frmプリント範囲.mFrmプリント範囲.チェックボックス項目[3];
		/// <summary>
		/// Indexed by the print-range form's Tag values. That form reads entries 1 and 3.
		/// </summary>
		public static Frmプリント範囲.mFrmプリント範囲.項目[] gudt項目Data = new Frmプリント範囲.mFrmプリント範囲.項目[16];
		public static 帳票ヘッダー項目[] gudt帳票ヘッダー項目Data = new 帳票ヘッダー項目[5];

		/// <summary>
		/// 帳票ヘッダー定義
		/// </summary>
		public struct 帳票ヘッダー項目
		{
			public string mstrHeaderNm1;
			public string mstrHeaderNm2;
			public string mstrHeaderNm3;
			public string mstrHeaderNm4;
			public string mstrHeaderNm5;
			public string mstrHeaderNm6;
			public string mstrHeaderNm7;
			public string mstrHeaderNm8;
			public string mstrHeaderNm9;
			public string mstrHeaderNm10;
			public string mstrHeaderNm11;
			public string mstrHeaderNm12;
			public string mstrHeaderNm13;
			public string mstrHeaderNm14;
			public string mstrHeaderNm15;
			public string mstrHeaderNm16;
			public string mstrHeaderNm17;
			public string mstrHeaderNm18;
			public string mstrHeaderNm19;
			public string mstrHeaderNm20;
			public string mstrHeaderNm21;
			public string mstrHeaderNm22;
			public string mstrHeaderNm23;
			public string mstrHeaderNm24;
			public string mstrHeaderNm25;
			public string mstrHeaderNm26;
			public string mstrHeaderNm27;
			public string mstrHeaderNm28;
			public string mstrHeaderNm29;
			public string mstrHeaderNm30;
		}

		/// <summary>
		/// 集計項目データ
		/// </summary>
		public struct ItemData
		{
			/// <summary>
			/// A store code plus five decimal accumulators. Using decimal avoids binary rounding
			/// when summing.
			/// </summary>
			public int intTENPO;
			public decimal decKosu;
			public decimal decDkei;
			public decimal decUkei;
			public decimal decSori;
			public decimal decUrkei;
		}
		/// <summary>
		/// A single shared instance, so it holds one set of figures at a time.
		/// </summary>
		public static ItemData gItemData;

		//**************************
		// 出力ボタン色
		//**************************
		public static Color gcolB表示 = Color.LightSkyBlue;
		public static Color gcolF表示 = Color.Black;
		public static Color gcolB即印字 = Color.LightGreen;
		public static Color gcolF即印字 = Color.Black;
		public static Color gcolBＰＤＦ = Color.Khaki;
		public static Color gcolFＰＤＦ = Color.Black;
		public static Color gcolBＣＳＶ = Color.Plum;
		public static Color gcolFＣＳＶ = Color.Black;

		/// <summary>
		/// 店舗名称取得
		/// </summary>
		/// <param name="intTENPO">店舗コード</param>
		/// <returns>店舗名称（未登録は空白）</returns>
		public static string gFnc店舗名称取得(int intTENPO)
		{
			// Runs on gobjCommDB's connection rather than mcnnMate, so that connection must
			// already be open. The company code comes from gintIni会社.
			using (NpgsqlCommand cmd = new NpgsqlCommand("SELECT TENPO_NM FROM TENPO WHERE KAISYA = @KAISYA AND TENPO = @TENPO", gobjCommDB.mcnnMate))
			{
				cmd.Parameters.AddWithValue("KAISYA", gintIni会社);
				cmd.Parameters.AddWithValue("TENPO", intTENPO);
				object objNm = cmd.ExecuteScalar();
				// No matching row gives null and a NULL name gives DBNull. Both cases return an
				// empty string.
				return objNm == null || objNm == DBNull.Value ? "" : Conversions.ToString(objNm);
			}
		}
	}
}
