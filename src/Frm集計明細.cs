using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Npgsql;

namespace Frm集計明細
{
	/// <summary>
	/// 集計明細（予算）取得画面
	/// </summary>
	/// <remarks>ShowDialog のたびに YOSAN を集計して gudtOutTable_1 を作り直し、自分で閉じる。</remarks>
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

		private Label lbl処理 = new Label();
		private ProgressBar pgb処理 = new ProgressBar();
		private Button btn中止 = new Button();

		public mFrm集計明細()
		{
			this.Text = "予算データ取得";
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
			this.VisibleChanged += mFrm集計明細_VisibleChanged;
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

		private void mFrm集計明細_VisibleChanged(object sender, EventArgs e)
		{
			if (this.Visible)
			{
				this.BeginInvoke(new MethodInvoker(sub予算_Get));
			}
		}

		private void btn中止_Click(object sender, EventArgs e)
		{
			gblnCancel = true;
		}

		/// <summary>
		/// 予算取得（店舗・部門別の合計）
		/// </summary>
		private void sub予算_Get()
		{
			string strSQL;
			string strGroup = "TENPO";
			object[] objRow;

			gblnCancel = false;
			gudtOutTable_1.Reset();

			strSQL = "SELECT TENPO AS \"GTENPO\"";
			if (gPara明細[4].blnGetFlag)
			{
				strSQL += ", BUMON AS \"GBUMON\"";
				strGroup += ", BUMON";
			}
			if (gPara取得[27].blnGetFlag)
			{
				strSQL += ", SUM(B_URKEI) AS \"YOS_B_URKEI\"";
			}
			strSQL += " FROM YOSAN";
			if (gPara基本[1].blnWhereFlag)
			{
				strSQL += " WHERE Y_DATE BETWEEN @FROM AND @TO";
			}
			strSQL += " GROUP BY " + strGroup + " ORDER BY " + strGroup;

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
						gudtOutTable_1.Columns.Add(rdr.GetName(ii), rdr.GetFieldType(ii));
					}
					objRow = new object[rdr.FieldCount];
					while (!gblnCancel && rdr.Read())
					{
						rdr.GetValues(objRow);
						gudtOutTable_1.Rows.Add(objRow);
						if (gudtOutTable_1.Rows.Count % 100 == 0)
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
			pgb処理.Value = Math.Min(gudtOutTable_1.Rows.Count, pgb処理.Maximum);
			lbl処理.Text = "予算データを取得中です。　" + Strings.Format(gudtOutTable_1.Rows.Count, "#,0") + " ／ " + Strings.Format(pgb処理.Maximum, "#,0") + " 件";
			Application.DoEvents();
		}
	}
}
