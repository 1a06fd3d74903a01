/*
 * Builds a SELECT over URTZM that returns store and department plus the detail columns flagged in
 * gPara取得M. The base dialog then loads the result into gdtbOutTableM. Callers reset with
 * subPara_new, set the flags and date range, then show the dialog, which runs the query.
 */
using System;
using System.Data;
using Microsoft.VisualBasic;
using Npgsql;

namespace Frmモニター明細
{
	/// <summary>
	/// モニター明細（ＰＯＳ売上明細）取得画面
	/// </summary>
	/// <remarks>ShowDialog のたびに URTZM（テーブル 34）の明細を読んで gdtbOutTableM を作り直し、自分で閉じる。</remarks>
	public class mFrmモニター明細 : Frm取得.mFrm取得
	{
		public NpgsqlConnection gcnnMate;
		public int gintBaraType;
		public int gintTABLE;
		public bool gblnGet明細;
		public bool gblnGet合計;
		public bool gblnFrmDisp;
		public bool gblnSort;
		public bool gblnUrtzm_9394;
		/// <summary>
		/// Slot 1 carries the date filter. No other slot is read here.
		/// </summary>
		public Para基本[] gPara基本 = new Para基本[11];
		public Para取得[] gPara取得M = new Para取得[41];
		public DataTable gdtbOutTableM = new DataTable();

		// gPara取得M の番号と URTZM の列（TENPO, BUMON は常に取得）
		private static readonly int[] mint取得No = { 2, 3, 4, 5, 10, 16, 23, 30, 32, 34 };
		/// <summary>
		/// Must stay parallel to mint取得No, with position ii pairing a flag number with a column
		/// name. Example: position 6 pairs flag 23 with KOSU.
		/// </summary>
		private static readonly string[] mstr取得列 = { "S_DATE", "SYOHN", "DENP", "REGKB", "REGNO", "DKEI", "KOSU", "URKEI", "UKEI", "KUBN" };

		public mFrmモニター明細() : base("売上明細データ取得", "売上明細")
		{
		}

		/// <summary>
		/// パラメータ初期化
		/// </summary>
		public void subPara_new()
		{
			gintBaraType = 0;
			gintTABLE = 0;
			gblnGet明細 = false;
			gblnGet合計 = false;
			gblnFrmDisp = false;
			gblnSort = false;
			gblnUrtzm_9394 = false;
			// Fresh struct arrays start with every flag false and a zero range. No extra column or
			// date filter applies until the caller sets one.
			gPara基本 = new Para基本[11];
			gPara取得M = new Para取得[41];
		}

		/// <summary>
		/// 売上明細取得（1 明細 1 行）
		/// </summary>
		protected override void sub取得()
		{
			string strSQL;
			string strWhere = "";

			strSQL = "SELECT TENPO AS \"TENPO\", BUMON AS \"BUMON\"";
			for (int ii = 0; ii < mint取得No.Length; ii++)
			{
				if (gPara取得M[mint取得No[ii]].blnGetFlag)
				{
					strSQL += ", " + mstr取得列[ii] + " AS \"" + mstr取得列[ii] + "\"";
				}
			}
			strSQL += " FROM URTZM";
			if (gPara基本[1].blnWhereFlag)
			{
				strWhere += " AND S_DATE BETWEEN @FROM AND @TO";
			}
			// 伝票区分 93, 94 は指定のある時だけ
			if (!gblnUrtzm_9394)
			{
				strWhere += " AND KUBN NOT IN (93, 94)";
			}
			if (strWhere != "")
			{
				// Each condition starts with ' AND ', so Mid from position 5 drops the first AND
				// but keeps its leading space. Example: ' AND KUBN NOT IN (93, 94)' becomes ' KUBN
				// NOT IN (93, 94)'.
				strSQL += " WHERE" + Strings.Mid(strWhere, 5);
			}

			sub取得_Run(gcnnMate, strSQL, gPara基本[1].blnWhereFlag, gPara基本[1].lngFrom, gPara基本[1].lngTo, gdtbOutTableM);
		}
	}
}
