/*
 * Builds a bottom-docked panel with 24 function-key buttons in two rows of twelve, a message label
 * and a progress bar. Callers fill the public arrays and fields, then call cntsubFP_Disp with mode
 * 1, 5 or 6 to copy them onto the controls. Nothing changes on screen until that call. A button
 * click raises mcntFP_Click with that button's key number.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CntFP
{
	/// <summary>
	/// ファンクションキーパネル
	/// </summary>
	/// <remarks>
	/// キー 1–12 = F1–F12（上段）、13–24 = Shift+F1–F12（下段）。メッセージ行とプログレスバー付き。
	/// </remarks>
	public class mCntFP : UserControl
	{
		/// <summary>
		/// Indexed by key number 1–24. Slot 0 is reset by mcntFP_Init but never drawn. Only slots
		/// set to true get an enabled button in their configured colours.
		/// </summary>
		public bool[] mcntFPintF_FUNC = new bool[25];
		public string[] mcntFPstrL_NAME = new string[25];
		public string[] mcntFPstrB_NAME = new string[25];
		public Color[] mcntFPcolBColor = new Color[25];
		public Color[] mcntFPcolFColor = new Color[25];
		public string mcntFPstrMsg = "";
		/// <summary>
		/// [0] is the progress maximum and [1] the current value. Mode 6 clamps both before use.
		/// </summary>
		public int[] mcntFPintPbar = new int[2];

		/// <summary>
		/// キーボタンがクリックされた（キー番号 1–24）
		/// </summary>
		public event Action<int> mcntFP_Click;

		private Button[] mbtnKEY = new Button[25];
		private Label mlblMsg = new Label();
		private ProgressBar mpbrBar = new ProgressBar();

		public mCntFP()
		{
			Dock = DockStyle.Bottom;
			Height = 128;

			mlblMsg.AutoSize = false;
			mlblMsg.BorderStyle = BorderStyle.Fixed3D;
			mlblMsg.BackColor = Color.White;
			mlblMsg.TextAlign = ContentAlignment.MiddleLeft;
			mlblMsg.Location = new Point(4, 4);
			mlblMsg.Size = new Size(770, 26);
			Controls.Add(mlblMsg);

			mpbrBar.Location = new Point(782, 6);
			mpbrBar.Size = new Size(206, 22);
			Controls.Add(mpbrBar);

			for (int n = 1; n <= 24; n++)
			{
				int pintCol = (n - 1) % 12;
				// Copying n gives each click handler its own key number; the loop variable of a
				// for statement is shared by all iterations.
				int pintKey = n;
				mbtnKEY[n] = new Button();
				// Example: key 6 is column 5, so X = 4 + 400 + 12 = 416 (an extra 12 px gap after
				// every four keys) and Y = 34. Key 18 has the same X and Y = 34 + 46 = 80.
				mbtnKEY[n].Location = new Point(4 + pintCol * 80 + pintCol / 4 * 12, 34 + (n - 1) / 12 * 46);
				mbtnKEY[n].Size = new Size(78, 44);
				mbtnKEY[n].TabStop = false;
				mbtnKEY[n].Click += (sender, e) => mcntFP_Click?.Invoke(pintKey);
				Controls.Add(mbtnKEY[n]);
			}
			// mcntFP_Init clears every field and draws all three parts, so the panel starts with
			// an empty message and every key disabled.
			mcntFP_Init();
		}

		/// <summary>
		/// 全項目初期化
		/// </summary>
		public void mcntFP_Init()
		{
			for (int n = 0; n <= 24; n++)
			{
				mcntFPintF_FUNC[n] = false;
				mcntFPstrL_NAME[n] = "";
				mcntFPstrB_NAME[n] = "";
				mcntFPcolBColor[n] = SystemColors.Control;
				mcntFPcolFColor[n] = SystemColors.ControlText;
			}
			mcntFPstrMsg = "";
			mcntFPintPbar[0] = 0;
			mcntFPintPbar[1] = 0;
			cntsubFP_Disp(1);
			cntsubFP_Disp(5);
			cntsubFP_Disp(6);
		}

		/// <summary>
		/// 表示（1 キー、5 メッセージ、6 プログレスバー）
		/// </summary>
		public void cntsubFP_Disp(int intMode)
		{
			switch (intMode)
			{
				case 1:
					for (int n = 1; n <= 24; n++)
					{
						// A button shows text only when its lower name is set. An upper name on
						// its own is not displayed.
						bool pblnName = !string.IsNullOrEmpty(mcntFPstrB_NAME[n]);
						mbtnKEY[n].Text = pblnName ? mcntFPstrL_NAME[n] + "\n" + mcntFPstrB_NAME[n] : "";
						mbtnKEY[n].Enabled = mcntFPintF_FUNC[n];
						// Disabled keys always fall back to system colours, whatever colours are
						// configured for them.
						mbtnKEY[n].BackColor = mcntFPintF_FUNC[n] ? mcntFPcolBColor[n] : SystemColors.Control;
						mbtnKEY[n].ForeColor = mcntFPintF_FUNC[n] ? mcntFPcolFColor[n] : SystemColors.GrayText;
					}
					break;
				case 5:
					mlblMsg.Text = mcntFPstrMsg;
					mlblMsg.Refresh();
					break;
				case 6:
					mpbrBar.Maximum = Math.Max(mcntFPintPbar[0], 0);
					// The value is clamped into 0..Maximum so an out-of-range count cannot throw.
					// For example, maximum 0 with value 5 gives 0, and a negative maximum becomes
					// 0.
					mpbrBar.Value = Math.Max(0, Math.Min(mcntFPintPbar[1], mpbrBar.Maximum));
					mpbrBar.Refresh();
					break;
			}
		}
	}
}
