/*
 * A form that only carries a database connection; it shows no controls.
 */
using System;
using System.Windows.Forms;
using Npgsql;

namespace FrmMs_Get
{
	/// <summary>
	/// マスター検索画面（本プログラムでは接続の受け渡しのみ）
	/// </summary>
	public class mFrmMs_Get : Form
	{
		public NpgsqlConnection mcnnMate;
	}
}
