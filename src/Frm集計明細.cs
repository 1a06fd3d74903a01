/*
 * Builds a grouped YOSAN query that totals B_URKEI per store, or per store and department when
 * gPara明細[4] is flagged. The base dialog loads the result into gudtOutTable_1. Key columns get a G
 * prefix, and the total is named YOS_B_URKEI.
 */
using System;
using System.Data;
using Npgsql;

namespace Frm集計明細
{
	/// <summary>
	/// 集計明細（予算）取得画面
	/// </summary>
	/// <remarks>ShowDialog のたびに YOSAN を集計して gudtOutTable_1 を作り直し、自分で閉じる。</remarks>
	public class mFrm集計明細 : Frm取得.mFrm取得
	{
		public NpgsqlConnection gcnnMate;
		public int gintDataTableNo;
		public int gintBaraType;
		public bool gblnFrmDisp;
		public int gintTanaDate;
		public Para基本[] gPara基本 = new Para基本[11];
		public Para取得[] gPara取得 = new Para取得[41];
		public Para取得[] gPara明細 = new Para取得[11];
		public DataTable gudtOutTable_1 = new DataTable();

		public mFrm集計明細() : base("予算データ取得", "予算データ")
		{
		}

		/// <summary>
		/// パラメータ初期化
		/// </summary>
		public void subPara_new()
		{
			gintDataTableNo = 0;
			gintBaraType = 0;
			gblnFrmDisp = false;
			gintTanaDate = 0;
			gPara基本 = new Para基本[11];
			gPara取得 = new Para取得[41];
			gPara明細 = new Para取得[11];
		}

		/// <summary>
		/// 予算取得（店舗・部門別の合計）
		/// </summary>
		protected override void sub取得()
		{
			string strSQL;
			// The same column list feeds both GROUP BY and ORDER BY, for example 'TENPO, BUMON'.
			// Rows therefore come out sorted by store, then department.
			string strGroup = "TENPO";

			strSQL = "SELECT TENPO AS \"GTENPO\"";
			if (gPara明細[4].blnGetFlag)
			{
				strSQL += ", BUMON AS \"GBUMON\"";
				strGroup += ", BUMON";
			}
			// Without flag 27, the query returns only the group keys.
			if (gPara取得[27].blnGetFlag)
			{
				strSQL += ", SUM(B_URKEI) AS \"YOS_B_URKEI\"";
			}
			strSQL += " FROM YOSAN";
			if (gPara基本[1].blnWhereFlag)
			{
				// Here the date range is the only possible condition, so it is written directly as
				// the WHERE clause.
				strSQL += " WHERE Y_DATE BETWEEN @FROM AND @TO";
			}
			strSQL += " GROUP BY " + strGroup + " ORDER BY " + strGroup;

			sub取得_Run(gcnnMate, strSQL, gPara基本[1].blnWhereFlag, gPara基本[1].lngFrom, gPara基本[1].lngTo, gudtOutTable_1);
		}
	}
}
