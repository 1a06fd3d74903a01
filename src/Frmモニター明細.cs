using System;
using System.Data;
using System.Windows.Forms;
using Npgsql;

namespace Frmモニター明細
{
	/// <summary>
	/// モニター明細（ＰＯＳ売上明細）取得画面
	/// </summary>
	public class mFrmモニター明細 : Form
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
		public int gintBaraType;
		public int gintTABLE;
		public bool gblnGeT明細;
		public bool gblnGet合計;
		public bool gblnFrmDisp;
		public bool gblnSort;
		public bool gblnUrtzm_9394;
		public Para基本[] gPara基本 = new Para基本[11];
		public Para取得[] gPara取得M = new Para取得[41];
		public bool gblnCancel;
		public DataTable gdtbOutTableM = new DataTable();

		public void subPara_new()
		{
		}
	}
}
