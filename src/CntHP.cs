/*
 * Builds a top-docked header strip of twelve labels placed from the mintPos table. Their texts
 * come from mcntHP_NAME. Callers set the array and call mcntHP_Disp to refresh it. Label 0 is the
 * tall one, and it is redrawn larger and bold whenever the control's font changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CntHP
{
	/// <summary>
	/// ヘッダーパネル
	/// </summary>
	/// <remarks>
	/// 0 タイトル、1 プログラムID、2 バージョン、3/4 店舗、5/6 端末、7/8 担当者、11 プリンター名
	/// </remarks>
	public class mCntHP : UserControl
	{
		public string[] mcntHP_NAME = new string[12];

		private Label[] mlblNAME = new Label[12];

		/// <summary>
		/// 各表示欄の位置 (X, Y, 幅)
		/// </summary>
		private static readonly int[,] mintPos =
		{
			{ 8, 4, 640 }, { 700, 8, 130 }, { 840, 8, 150 },
			{ 8, 36, 84 }, { 92, 36, 60 }, { 160, 36, 84 }, { 244, 36, 60 }, { 312, 36, 68 }, { 380, 36, 60 },
			{ 450, 36, 100 }, { 550, 36, 100 }, { 660, 36, 330 }
		};

		public mCntHP()
		{
			Dock = DockStyle.Top;
			Height = 64;
			BackColor = Color.LightSteelBlue;

			for (int i1 = 0; i1 <= 11; i1++)
			{
				mlblNAME[i1] = new Label();
				mlblNAME[i1].AutoSize = false;
				mlblNAME[i1].TextAlign = ContentAlignment.MiddleLeft;
				mlblNAME[i1].Location = new Point(mintPos[i1, 0], mintPos[i1, 1]);
				// Row 0 gets a height of 30 to fit the enlarged title font. The other labels get
				// 24.
				mlblNAME[i1].Size = new Size(mintPos[i1, 2], i1 == 0 ? 30 : 24);
				Controls.Add(mlblNAME[i1]);
			}
			// Slot 11 is right-aligned so its text ends near the panel's right edge (660 + 330 =
			// 990).
			mlblNAME[11].TextAlign = ContentAlignment.MiddleRight;
			mcntHP_Init();
		}

		/// <summary>
		/// 表示内容クリア
		/// </summary>
		public void mcntHP_Init()
		{
			for (int i1 = 0; i1 <= 11; i1++)
			{
				mcntHP_NAME[i1] = "";
			}
			mcntHP_Disp();
		}

		/// <summary>
		/// 表示
		/// </summary>
		public void mcntHP_Disp()
		{
			for (int i1 = 0; i1 <= 11; i1++)
			{
				// Null entries display as empty, so callers may clear a slot with null.
				mlblNAME[i1].Text = mcntHP_NAME[i1] ?? "";
			}
		}

		/// <summary>
		/// フォント変更時：タイトルだけ大きく太字にする
		/// </summary>
		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			// Example: a 10 pt inherited font gives a 16 pt bold title, while every other label
			// keeps the 10 pt font.
			mlblNAME[0].Font = new Font(Font.FontFamily, Font.Size * 1.6f, FontStyle.Bold);
		}
	}
}
