using System;
using System.Windows.Forms;

namespace NnsTextBox
{
	/// <summary>
	/// 入力テキストボックス（Shift_JIS バイト数で入力制限）
	/// </summary>
	public class NnsTextBox : TextBox
	{
		public int mintNnsMaxByte;
	}
}
