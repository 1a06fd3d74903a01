using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Npgsql;

namespace Frmモニター明細
{
	/// <summary>
	/// モニター明細（ＰＯＳ売上明細）取得画面
	/// </summary>
	/// <remarks>ShowDialog のたびに URTZM（テーブル 34）の明細を読んで gdtbOutTableM を作り直し、自分で閉じる。</remarks>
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

		// gPara取得M の番号と URTZM の列（TENPO, BUMON は常に取得）
		private static readonly int[] mint取得No = { 2, 3, 4, 5, 10, 16, 23, 30, 32, 34 };
		private static readonly string[] mstr取得列 = { "S_DATE", "SYOHN", "DENP", "REGKB", "REGNO", "DKEI", "KOSU", "URKEI", "UKEI", "KUBN" };

		private Label lbl処理 = new Label();
		private ProgressBar pgb処理 = new ProgressBar();
		private Button btn中止 = new Button();

		public mFrmモニター明細()
		{
			this.Text = "売上明細データ取得";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.ControlBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ClientSize = new Size(360, 110);
			lbl処理.SetBounds(12, 12, 336, 20);
			pgb処理.SetBounds(12, 40, 336, 20);
			btn中止.SetBounds(264, 72, 84, 28);
			btn中止.Text = "中止";
			btn中止.Click += btn中止_Click;
			this.Controls.AddRange(new Control[] { lbl処理, pgb処理, btn中止 });
			// 同じ画面を何度も ShowDialog するので、表示になるたびに取得を予約する
			this.VisibleChanged += mFrmモニター明細_VisibleChanged;
		}

		/// <summary>
		/// パラメータ初期化
		/// </summary>
		public void subPara_new()
		{
			gintBaraType = 0;
			gintTABLE = 0;
			gblnGeT明細 = false;
			gblnGet合計 = false;
			gblnFrmDisp = false;
			gblnSort = false;
			gblnUrtzm_9394 = false;
			gPara基本 = new Para基本[11];
			gPara取得M = new Para取得[41];
		}

		private void mFrmモニター明細_VisibleChanged(object sender, EventArgs e)
		{
			if (this.Visible)
			{
				this.BeginInvoke(new MethodInvoker(sub明細_Get));
			}
		}

		private void btn中止_Click(object sender, EventArgs e)
		{
			gblnCancel = true;
		}

		/// <summary>
		/// 売上明細取得（1 明細 1 行）
		/// </summary>
		private void sub明細_Get()
		{
			string strSQL;
			string strWhere = "";
			object[] objRow;

			gblnCancel = false;
			gdtbOutTableM.Reset();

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
				strSQL += " WHERE" + Strings.Mid(strWhere, 5);
			}

			using (NpgsqlCommand cmd = FncCommand("SELECT COUNT(*) FROM (" + strSQL + ") W"))
			{
				pgb処理.Maximum = Conversions.ToInteger(cmd.ExecuteScalar());
			}
			sub進捗_Disp();

			using (NpgsqlCommand cmd = FncCommand(strSQL))
			{
				using (NpgsqlDataReader rdr = cmd.ExecuteReader())
				{
					for (int ii = 0; ii < rdr.FieldCount; ii++)
					{
						gdtbOutTableM.Columns.Add(rdr.GetName(ii), rdr.GetFieldType(ii));
					}
					objRow = new object[rdr.FieldCount];
					while (!gblnCancel && rdr.Read())
					{
						rdr.GetValues(objRow);
						gdtbOutTableM.Rows.Add(objRow);
						if (gdtbOutTableM.Rows.Count % 100 == 0)
						{
							sub進捗_Disp();
						}
					}
				}
			}

			this.Close();
		}

		/// <summary>
		/// 日付範囲をパラメータにしたコマンド
		/// </summary>
		private NpgsqlCommand FncCommand(string strSQL)
		{
			NpgsqlCommand cmd = new NpgsqlCommand(strSQL, gcnnMate);
			if (gPara基本[1].blnWhereFlag)
			{
				cmd.Parameters.AddWithValue("FROM", gPara基本[1].lngFrom);
				cmd.Parameters.AddWithValue("TO", gPara基本[1].lngTo);
			}
			return cmd;
		}

		/// <summary>
		/// 進捗表示（中止ボタンを受け付ける）
		/// </summary>
		private void sub進捗_Disp()
		{
			pgb処理.Value = Math.Min(gdtbOutTableM.Rows.Count, pgb処理.Maximum);
			lbl処理.Text = "売上明細を取得中です。　" + Strings.Format(gdtbOutTableM.Rows.Count, "#,0") + " ／ " + Strings.Format(pgb処理.Maximum, "#,0") + " 件";
			Application.DoEvents();
		}
	}
}
