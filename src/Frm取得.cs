/*
 * Shared base for small progress dialogs that run a query each time they become visible.
 * Subclasses build the SQL in sub取得 and pass it to sub取得_Run. That method counts the rows, streams
 * them into the given DataTable while updating the bar, and then closes the dialog. The Cancel
 * button only sets gblnCancel. The read loop checks that flag, and the click reaches it because
 * progress updates call DoEvents.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Npgsql;

namespace Frm取得
{
	/// <summary>
	/// データ取得画面の共通部（表示のたびに取得し、進捗を表示して自分で閉じる。中止可）
	/// </summary>
	public abstract class mFrm取得 : Form
	{
		/// <summary>
		/// 基本パラメータ（[1] = 日付範囲）
		/// </summary>
		public struct Para基本
		{
			public int intGroup;
			public bool blnWhereFlag;
			public long lngFrom;
			public long lngTo;
		}

		/// <summary>
		/// 取得項目パラメータ
		/// </summary>
		public struct Para取得
		{
			public bool blnGetFlag;
		}

		/// <summary>
		/// Cleared at the start of each run. When set, reading stops and the table keeps the rows
		/// read so far.
		/// </summary>
		public bool gblnCancel;

		private Label lbl処理 = new Label();
		private ProgressBar pgb処理 = new ProgressBar();
		private Button btn中止 = new Button();
		private string mstr処理名;

		protected mFrm取得(string strTitle, string str処理名)
		{
			mstr処理名 = str処理名;
			this.Text = strTitle;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.ControlBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ClientSize = new Size(360, 110);
			lbl処理.SetBounds(12, 12, 336, 20);
			pgb処理.SetBounds(12, 40, 336, 20);
			btn中止.SetBounds(264, 72, 84, 28);
			btn中止.Text = "中止";
			btn中止.Click += (object sender, EventArgs e) => gblnCancel = true;
			this.Controls.AddRange(new Control[] { lbl処理, pgb処理, btn中止 });
			// 同じ画面を何度も ShowDialog するので、表示になるたびに取得を予約する
			this.VisibleChanged += (object sender, EventArgs e) =>
			{
				if (this.Visible)
				{
					// BeginInvoke defers the query until the dialog has finished showing, so the
					// window can paint and ShowDialog is already running when Close is called.
					this.BeginInvoke(new MethodInvoker(sub取得));
				}
			};
		}

		/// <summary>
		/// 取得処理（SQL を作って sub取得_Run を呼ぶ）
		/// </summary>
		protected abstract void sub取得();

		/// <summary>
		/// SQL の結果を dtbOut に読み込んで閉じる（日付範囲はパラメータ @FROM, @TO）
		/// </summary>
		protected void sub取得_Run(NpgsqlConnection cnn, string strSQL, bool blnWhere, long lngFrom, long lngTo, DataTable dtbOut)
		{
			object[] objRow;

			gblnCancel = false;
			// Reset drops both rows and columns, so the columns are rebuilt from each query's own
			// result.
			dtbOut.Reset();

			// Counting over the wrapped query gives the progress maximum before any row is read.
			// The same parameters are bound to both commands.
			using (NpgsqlCommand cmd = FncCommand(cnn, "SELECT COUNT(*) FROM (" + strSQL + ") W", blnWhere, lngFrom, lngTo))
			{
				// A PostgreSQL COUNT returns a 64-bit value, which ToInteger converts to int for
				// the bar.
				pgb処理.Maximum = Conversions.ToInteger(cmd.ExecuteScalar());
			}
			sub進捗_Disp(dtbOut);

			using (NpgsqlCommand cmd = FncCommand(cnn, strSQL, blnWhere, lngFrom, lngTo))
			{
				using (NpgsqlDataReader rdr = cmd.ExecuteReader())
				{
					for (int ii = 0; ii < rdr.FieldCount; ii++)
					{
						dtbOut.Columns.Add(rdr.GetName(ii), rdr.GetFieldType(ii));
					}
					objRow = new object[rdr.FieldCount];
					// gblnCancel is tested before each Read, so reading stops once a DoEvents call
					// has processed the click.
					while (!gblnCancel && rdr.Read())
					{
						rdr.GetValues(objRow);
						dtbOut.Rows.Add(objRow);
						// Progress is drawn every 100 rows to limit repaint and DoEvents cost.
						// Example: 250 rows refresh at 100 and 200, then the dialog closes.
						if (dtbOut.Rows.Count % 100 == 0)
						{
							sub進捗_Disp(dtbOut);
						}
					}
				}
			}

			// Closing ends the ShowDialog call that triggered this run.
			this.Close();
		}

		private NpgsqlCommand FncCommand(NpgsqlConnection cnn, string strSQL, bool blnWhere, long lngFrom, long lngTo)
		{
			NpgsqlCommand cmd = new NpgsqlCommand(strSQL, cnn);
			if (blnWhere)
			{
				// The parameter names omit the @ prefix used in the SQL text; Npgsql matches them
				// either way.
				cmd.Parameters.AddWithValue("FROM", lngFrom);
				cmd.Parameters.AddWithValue("TO", lngTo);
			}
			return cmd;
		}

		/// <summary>
		/// 進捗表示（中止ボタンを受け付ける）
		/// </summary>
		private void sub進捗_Disp(DataTable dtbOut)
		{
			// Min keeps the value within Maximum if more rows arrive than were counted.
			pgb処理.Value = Math.Min(dtbOut.Rows.Count, pgb処理.Maximum);
			lbl処理.Text = mstr処理名 + "を取得中です。　" + Strings.Format(dtbOut.Rows.Count, "#,0") + " ／ " + Strings.Format(pgb処理.Maximum, "#,0") + " 件";
			// DoEvents lets the Cancel click and repaints run inside the read loop.
			Application.DoEvents();
		}
	}
}
