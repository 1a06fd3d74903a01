using System;
using System.Windows.Forms;

namespace H7601DK
{
	/// <summary>
	/// 店別売上日報　帳票出力
	/// </summary>
	public class mFrmRptPrint : Form
	{
	}
}
