using System;
using System.Windows.Forms;

namespace H7601DK
{
	/// <summary>
	/// 店別売上日報　設定（プリンター選択）
	/// </summary>
	public class FrmH7601DK_設定 : Form
	{
	}
}
