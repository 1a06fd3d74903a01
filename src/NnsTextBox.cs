/*
 * A TextBox that caps its Shift_JIS byte length when mintNnsMaxByte is above zero, and undoes any
 * edit that would go over that limit.
 */
using System;
using System.Windows.Forms;

namespace NnsTextBox
{
	/// <summary>
	/// 入力テキストボックス（Shift_JIS バイト数で入力制限）
	/// </summary>
	public class NnsTextBox : TextBox
	{
		/// <summary>
		/// 入力できる最大バイト数（Shift_JIS、0 = 制限なし）
		/// </summary>
		public int mintNnsMaxByte;

		private static readonly System.Text.Encoding mencShift_JIS = System.Text.Encoding.GetEncoding("Shift_JIS");
		private string mstr前回Text = "";

		/// <summary>
		/// テキスト変更時：最大バイト数を超えた入力は取り消して前の内容に戻す
		/// </summary>
		protected override void OnTextChanged(EventArgs e)
		{
			if (mintNnsMaxByte > 0 && mencShift_JIS.GetByteCount(Text) > mintNnsMaxByte)
			{
				// Moves the caret back by the number of characters the rejected edit added. For
				// example, with the caret at 7 after typing 3 characters into a 5-character text,
				// it goes to 7 - (8 - 5) = 4.
				int pintPos = SelectionStart - (Text.Length - mstr前回Text.Length);
				Text = mstr前回Text;
				SelectionStart = Math.Max(0, Math.Min(pintPos, Text.Length));
				return;
			}
			mstr前回Text = Text;
			base.OnTextChanged(e);
		}
	}
}
