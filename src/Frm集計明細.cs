using System;
using System.Data;
using System.Windows.Forms;
using Npgsql;

namespace Frm集計明細
{
	/// <summary>
	/// 集計明細（予算）取得画面
	/// </summary>
	public class mFrm集計明細 : Form
	{
		public struct Para基本
		{
			public int intGroup;
			public bool blnWhereFlag;
			public long lngFrom;
			public long lngTo;
		}

		public struct Para取得
		{
			public bool blnGetFlag;
		}

		public NpgsqlConnection gcnnMate;
		public int gintDataTableNo;
		public int gintBaraType;
		public bool gblnFrmDisp;
		public int gintTanaDate;
		public Para基本[] gPara基本 = new Para基本[11];
		public Para取得[] gPara取得 = new Para取得[41];
		public Para取得[] gPara明細 = new Para取得[11];
		public bool gblnCancel;
		public DataTable gudtOutTable_1 = new DataTable();

		public void subPara_new()
		{
		}
	}
}
