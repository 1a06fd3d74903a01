/*
 * Print-range entry form with a date box, a from/to store pair, and two check-box and two
 * radio-button groups. All of these are built in the constructor but stay hidden until Load lays
 * them out from the definition arrays and gobjCommDB, which callers must assign before showing the
 * form. Input is validated when a box loses focus or a function key fires, and the error text
 * appears on the CntFP message line. Function keys come from the keyboard or from panel clicks and
 * meet in subキー処理. That method handles cancel and operator change itself and raises events for
 * every other key.
 */
using System;
using System.Globalization;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Npgsql;

namespace Frmプリント範囲
{
	/// <summary>
	/// プリント範囲画面
	/// </summary>
	public partial class mFrmプリント範囲 : Form
	{
		/// <summary>
		/// 項目定義
		/// </summary>
		public struct 項目
		{
			public string mstrName;
			/// <summary>
			/// Nonzero makes the text box and its label visible.
			/// </summary>
			public int mintFlag;
			public int mintKey;
			public int mintPosX;
			public int mintPosY;
			/// <summary>
			/// Doubled to give the tab index, which leaves odd slots free. The store To box uses
			/// the From box's index + 1.
			/// </summary>
			public int mintIndex;
			public int mintTabStop;
			public int mintHome;
			public int mintOrder;
			public int mintNoteFlag;
			public string mstrNoteContents;
			/// <summary>
			/// Only the store entry reads this. A value of 1 shows the To box beside From.
			/// </summary>
			public int mintToTxtFlag;
			/// <summary>
			/// For the store entry, these two values are the initial From/To texts and also the
			/// inclusive range checked on validation.
			/// </summary>
			public long mlngInitFrom;
			public long mlngInitTo;
			/// <summary>
			/// Sets both the box's byte limit and its width: 10 px per byte plus 16, with a minimum
			/// of 40.
			/// </summary>
			public int mintNnsMaxByte;
			public int mintCopyFlag;
			/// <summary>
			/// Shown on the message line when this field fails validation.
			/// </summary>
			public string mstrMemo1;
			public string mstrMemo2;
		}

		/// <summary>
		/// チェックボックス・ラジオボタン定義
		/// </summary>
		public struct チェックボックス項目
		{
			/// <summary>
			/// Only a value of exactly 1 makes the group visible.
			/// </summary>
			public int mintFlag;
			public string mstrGbxNm;
			public int mintLocationX;
			public int mintLocationY;
			public int mintSizeWidth;
			public int mintSizeHeight;
			/// <summary>
			/// Each of the six items has the same set of fields. Flag shows it, X/Y place it inside
			/// the group, the string is its caption and _Chk is its initial state. sub項目取出 maps
			/// item numbers 1–6 onto these fields.
			/// </summary>
			public bool mblnchkNm1Flag;
			public int mintchkNm1_X;
			public int mintchkNm1_Y;
			public string mstrchkNm1;
			public bool mblnchkNm1_Chk;
			public bool mblnchkNm2Flag;
			public int mintchkNm2_X;
			public int mintchkNm2_Y;
			public string mstrchkNm2;
			public bool mblnchkNm2_Chk;
			public bool mblnchkNm3Flag;
			public int mintchkNm3_X;
			public int mintchkNm3_Y;
			public string mstrchkNm3;
			public bool mblnchkNm3_Chk;
			public bool mblnchkNm4Flag;
			public int mintchkNm4_X;
			public int mintchkNm4_Y;
			public string mstrchkNm4;
			public bool mblnchkNm4_Chk;
			public bool mblnchkNm5Flag;
			public int mintchkNm5_X;
			public int mintchkNm5_Y;
			public string mstrchkNm5;
			public bool mblnchkNm5_Chk;
			public bool mblnchkNm6Flag;
			public int mintchkNm6_X;
			public int mintchkNm6_Y;
			public string mstrchkNm6;
			public bool mblnchkNm6_Chk;
		}

		/// <summary>
		/// コマンドライン引数
		/// </summary>
		public struct Command項目
		{
			public string mstrCommand;
		}

		/// <summary>
		/// Raised on the first showing, after the date box has been given focus.
		/// </summary>
		public event Action Frmプリント範囲_ShownGo;
		public event Action Frmプリント範囲_Disp_New_Go;
		/// <summary>
		/// Raised with the key number 1–24 for every enabled function key except 3 and 13.
		/// </summary>
		public event Action<int> Frmプリント範囲_Out;
		/// <summary>
		/// The text events pass the box's Tag: 3 for the date and 1 for both store boxes. The From
		/// and To boxes therefore report the same number.
		/// </summary>
		public event Action<int> Frmプリント範囲_TxtIn;
		public event Action<int> Frmプリント範囲_Lost;
		public event Action<int> Frmプリント範囲_Got;
		public event Action<int> Frmプリント範囲_Txtchg;
		/// <summary>
		/// Radio events fire only for the button that became checked, with its item number 1–6.
		/// Check events fire on both check and uncheck.
		/// </summary>
		public event Action<int> Frmプリント範囲_Rbn1Chg;
		public event Action<int> Frmプリント範囲_Rbn2Chg;
		public event Action<int> Frmプリント範囲_Rbn3Chg;
		public event Action<int> Frmプリント範囲_Chk1Chg;
		public event Action<int> Frmプリント範囲_Chk2chg;
		public event Action<int> Frmプリント範囲_Chk3chg;

		/// <summary>
		/// Indexed by the text boxes' Tag values. Entries 1 and 3 are read.
		/// </summary>
		public 項目[] gudt項目Data;
		public チェックボックス項目[] gudtチェックボックス項目Data;
		public チェックボックス項目[] gudtラジオボックス項目Data;
		public Command項目[] gudtCommandData;
		public string mstr画面定義_File;
		public NpgsqlConnection mcnnMate;
		public clsCommDB.mclsCommDB gobjCommDB;

		/// <summary>
		/// Indexed by key number 1–24.
		/// </summary>
		public bool[] Fkey = new bool[25];
		/// <summary>
		/// Each validation overwrites this with whether the box just checked failed. Cancel clears
		/// it.
		/// </summary>
		public bool mblnERR_On;
		/// <summary>
		/// Set by cancel. This form does not clear it.
		/// </summary>
		public bool mblnChk_Cancel;
		/// <summary>
		/// Parsed from header slot 8 on Load and replaced by the operator change.
		/// </summary>
		public long glngIni担当者;

		public NnsTextBox.NnsTextBox txt日付From = new NnsTextBox.NnsTextBox();
		public NnsTextBox.NnsTextBox txt店舗From = new NnsTextBox.NnsTextBox();
		public NnsTextBox.NnsTextBox txt店舗To = new NnsTextBox.NnsTextBox();
		public CheckBox chk1_1 = new CheckBox();
		public CheckBox chk1_2 = new CheckBox();
		public CntHP.mCntHP CntHP = new CntHP.mCntHP();
		public CntFP.mCntFP CntFP = new CntFP.mCntFP();

		private Label mlbl日付 = new Label();
		private Label mlbl店舗 = new Label();
		private Label mlbl店舗To = new Label();
		// [グループ 1–2, 項目 1–6]
		private GroupBox[] mgbxChk = new GroupBox[3];
		private GroupBox[] mgbxRbn = new GroupBox[3];
		private CheckBox[,] mchkBox = new CheckBox[3, 7];
		private RadioButton[,] mrbnBox = new RadioButton[3, 7];

		public mFrmプリント範囲()
		{
			Text = "プリント範囲";
			Font = new Font("IPAGothic", 10f);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(1000, 700);
			KeyPreview = true;

			Load += mFrmプリント範囲_Load;
			Shown += mFrmプリント範囲_Shown;
			KeyDown += mFrmプリント範囲_KeyDown;
			CntFP.mcntFP_Click += subキー処理;

			txt日付From.Name = "txt日付From";
			// Tag 3 selects date parsing in fnc入力チェック. Any other Tag is validated as a number
			// against that definition entry.
			txt日付From.Tag = 3;
			txt店舗From.Name = "txt店舗From";
			txt店舗From.Tag = 1;
			txt店舗To.Name = "txt店舗To";
			txt店舗To.Tag = 1;
			mlbl店舗To.Text = "～";
			mlbl店舗To.Width = 24;
			foreach (NnsTextBox.NnsTextBox ptxt in new[] { txt日付From, txt店舗From, txt店舗To })
			{
				// Each lambda captures the foreach variable ptxt, which is a separate variable per
				// iteration, so each handler reports its own box.
				ptxt.Enter += (sender, e) => Frmプリント範囲_TxtIn?.Invoke((int)ptxt.Tag);
				ptxt.GotFocus += (sender, e) => Frmプリント範囲_Got?.Invoke((int)ptxt.Tag);
				ptxt.TextChanged += (sender, e) => Frmプリント範囲_Txtchg?.Invoke((int)ptxt.Tag);
				ptxt.Leave += txt_Leave;
			}
			foreach (Label plbl in new[] { mlbl日付, mlbl店舗, mlbl店舗To })
			{
				plbl.AutoSize = false;
				plbl.TextAlign = ContentAlignment.MiddleRight;
				// The '～' label keeps its 24 px width. The other labels get 150 px so their
				// right-aligned text ends next to their boxes.
				if (plbl != mlbl店舗To)
				{
					plbl.Width = 150;
				}
			}

			for (int g = 1; g <= 2; g++)
			{
				int pintG = g;
				mgbxChk[g] = new GroupBox();
				mgbxRbn[g] = new GroupBox();
				for (int k = 1; k <= 6; k++)
				{
					int pintK = k;
					// The public chk1_1 and chk1_2 fields are reused as group 1 items 1 and 2, so
					// outside code can read them directly. All other check boxes are created here.
					mchkBox[g, k] = g == 1 && k == 1 ? chk1_1 : g == 1 && k == 2 ? chk1_2 : new CheckBox();
					mchkBox[g, k].Name = "chk" + g + "_" + k;
					mchkBox[g, k].AutoSize = true;
					// The target event is read when the handler runs, so handlers subscribed after
					// construction still receive it.
					mchkBox[g, k].CheckedChanged += (sender, e) => (pintG == 1 ? Frmプリント範囲_Chk1Chg : Frmプリント範囲_Chk2chg)?.Invoke(pintK);
					mgbxChk[g].Controls.Add(mchkBox[g, k]);

					mrbnBox[g, k] = new RadioButton();
					mrbnBox[g, k].Name = "rbn" + g + "_" + k;
					mrbnBox[g, k].AutoSize = true;
					mrbnBox[g, k].CheckedChanged += (sender, e) =>
					{
						// Checking one radio button unchecks its sibling in the same group, which
						// raises CheckedChanged twice. This test forwards only the newly selected
						// button.
						if (mrbnBox[pintG, pintK].Checked)
						{
							(pintG == 1 ? Frmプリント範囲_Rbn1Chg : Frmプリント範囲_Rbn2Chg)?.Invoke(pintK);
						}
					};
					mgbxRbn[g].Controls.Add(mrbnBox[g, k]);
				}
				mgbxChk[g].Visible = false;
				mgbxRbn[g].Visible = false;
				// タブ順はテキスト項目の後
				mgbxChk[g].TabIndex = 100 + g;
				mgbxRbn[g].TabIndex = 110 + g;
				Controls.Add(mgbxChk[g]);
				Controls.Add(mgbxRbn[g]);
			}

			Controls.AddRange(new Control[] { mlbl日付, txt日付From, mlbl店舗, txt店舗From, mlbl店舗To, txt店舗To, CntHP, CntFP });
			// These controls start hidden until Load decides their visibility from the
			// definitions. They are also raised above the docked header and key panels in z-order.
			foreach (Control pctl in new Control[] { mlbl日付, txt日付From, mlbl店舗, txt店舗From, mlbl店舗To, txt店舗To })
			{
				pctl.Visible = false;
				pctl.BringToFront();
			}
		}

		/// <summary>
		/// 画面読込：定義データから項目を配置し、初期値を設定する
		/// </summary>
		private void mFrmプリント範囲_Load(object sender, EventArgs e)
		{
			// 担当者はヘッダーの表示から取る
			if (long.TryParse(CntHP.mcntHP_NAME[8], NumberStyles.None, CultureInfo.InvariantCulture, out long plng担当))
			{
				// Header slot 8 must hold digits only; NumberStyles.None rejects signs and spaces.
				// On failure the previous value is kept.
				glngIni担当者 = plng担当;
			}

			// Entry 3 defines the date box and entry 1 the store boxes. A null definition array
			// makes this line throw.
			項目 pudt = gudt項目Data[3];
			sub項目配置(txt日付From, mlbl日付, pudt.mintPosX, pudt, pudt.mintFlag != 0);
			pudt = gudt項目Data[1];
			sub項目配置(txt店舗From, mlbl店舗, pudt.mintPosX, pudt, pudt.mintFlag != 0);
			// The To box sits right of From, leaving room for the 24 px '～' label and an 8 px gap.
			// Example: From at X 200 with width 66 puts To at 266 + 24 + 8 = 298. To shows only
			// when the store entry is visible and its mintToTxtFlag is 1.
			sub項目配置(txt店舗To, mlbl店舗To, txt店舗From.Right + mlbl店舗To.Width + 8, pudt, pudt.mintFlag != 0 && pudt.mintToTxtFlag == 1);
			// sub項目配置 gave To the same doubled index as From, so this line places To directly
			// after From in tab order.
			txt店舗To.TabIndex = txt店舗From.TabIndex + 1;

			for (int g = 1; g <= 2; g++)
			{
				// Element 0 of each control array is null so that k maps directly to the item
				// number.
				subグループ配置(mgbxChk[g], gudtチェックボックス項目Data[g], new Control[] { null, mchkBox[g, 1], mchkBox[g, 2], mchkBox[g, 3], mchkBox[g, 4], mchkBox[g, 5], mchkBox[g, 6] });
				subグループ配置(mgbxRbn[g], gudtラジオボックス項目Data[g], new Control[] { null, mrbnBox[g, 1], mrbnBox[g, 2], mrbnBox[g, 3], mrbnBox[g, 4], mrbnBox[g, 5], mrbnBox[g, 6] });
			}

			// Setting initial values after layout raises the text and check change events to any
			// listeners already attached.
			sub初期値設定();
		}

		/// <summary>
		/// 画面表示後：日付にフォーカスを置いて ShownGo を通知
		/// </summary>
		private void mFrmプリント範囲_Shown(object sender, EventArgs e)
		{
			// Shown fires once, after Load, so this sets the starting focus.
			if (txt日付From.Visible)
			{
				txt日付From.Focus();
			}
			Frmプリント範囲_ShownGo?.Invoke();
		}

		/// <summary>
		/// テキスト項目の配置（位置・幅・名称・最大バイト数・表示）
		/// </summary>
		private void sub項目配置(NnsTextBox.NnsTextBox ptxt, Label plbl, int pintX, 項目 pudt, bool pblnVisible)
		{
			ptxt.mintNnsMaxByte = pudt.mintNnsMaxByte;
			ptxt.Location = new Point(pintX, pudt.mintPosY);
			// Example: a maximum of 8 bytes gives 96 px, while 0 or 2 bytes give the 40 px
			// minimum.
			ptxt.Width = Math.Max(40, pudt.mintNnsMaxByte * 10 + 16);
			ptxt.TabIndex = pudt.mintIndex * 2;
			ptxt.TabStop = pudt.mintTabStop != 0;
			ptxt.Visible = pblnVisible;
			// The '～' label keeps its fixed text. Other labels show the definition name with every
			// '*' removed and the result trimmed.
			if (plbl != mlbl店舗To)
			{
				plbl.Text = Strings.Trim(Strings.Replace(pudt.mstrName, "*", "", 1, -1, CompareMethod.Binary));
			}
			plbl.Height = ptxt.Height;
			// The label ends 4 px left of the box. Its X uses the label width already set in the
			// constructor.
			plbl.Location = new Point(pintX - plbl.Width - 4, pudt.mintPosY);
			plbl.Visible = pblnVisible;
		}

		/// <summary>
		/// チェックボックス・ラジオボタンのグループ配置
		/// </summary>
		private void subグループ配置(GroupBox pgbx, チェックボックス項目 pudt, Control[] pctl)
		{
			pgbx.Text = Strings.Trim(pudt.mstrGbxNm);
			pgbx.Location = new Point(pudt.mintLocationX, pudt.mintLocationY);
			pgbx.Size = new Size(pudt.mintSizeWidth, pudt.mintSizeHeight);
			// A group shows only when its flag is exactly 1, while items inside use their own
			// boolean flags.
			pgbx.Visible = pudt.mintFlag == 1;
			for (int k = 1; k <= 6; k++)
			{
				// The initial-check value is ignored here because sub初期値設定 applies it.
				sub項目取出(pudt, k, out bool pblnFlag, out int pintX, out int pintY, out string pstrNm, out bool pblnChk);
				pctl[k].Text = Strings.Trim(pstrNm);
				pctl[k].Location = new Point(pintX, pintY);
				pctl[k].Visible = pblnFlag;
			}
		}

		/// <summary>
		/// チェックボックス定義の k 番目の項目を取り出す
		/// </summary>
		private static void sub項目取出(チェックボックス項目 pudt, int k, out bool pblnFlag, out int pintX, out int pintY, out string pstrNm, out bool pblnChk)
		{
			// Any k outside 1–5 reads item 6.
			switch (k)
			{
				case 1: pblnFlag = pudt.mblnchkNm1Flag; pintX = pudt.mintchkNm1_X; pintY = pudt.mintchkNm1_Y; pstrNm = pudt.mstrchkNm1; pblnChk = pudt.mblnchkNm1_Chk; break;
				case 2: pblnFlag = pudt.mblnchkNm2Flag; pintX = pudt.mintchkNm2_X; pintY = pudt.mintchkNm2_Y; pstrNm = pudt.mstrchkNm2; pblnChk = pudt.mblnchkNm2_Chk; break;
				case 3: pblnFlag = pudt.mblnchkNm3Flag; pintX = pudt.mintchkNm3_X; pintY = pudt.mintchkNm3_Y; pstrNm = pudt.mstrchkNm3; pblnChk = pudt.mblnchkNm3_Chk; break;
				case 4: pblnFlag = pudt.mblnchkNm4Flag; pintX = pudt.mintchkNm4_X; pintY = pudt.mintchkNm4_Y; pstrNm = pudt.mstrchkNm4; pblnChk = pudt.mblnchkNm4_Chk; break;
				case 5: pblnFlag = pudt.mblnchkNm5Flag; pintX = pudt.mintchkNm5_X; pintY = pudt.mintchkNm5_Y; pstrNm = pudt.mstrchkNm5; pblnChk = pudt.mblnchkNm5_Chk; break;
				default: pblnFlag = pudt.mblnchkNm6Flag; pintX = pudt.mintchkNm6_X; pintY = pudt.mintchkNm6_Y; pstrNm = pudt.mstrchkNm6; pblnChk = pudt.mblnchkNm6_Chk; break;
			}
		}

		/// <summary>
		/// 入力項目を初期値に戻す（日付 = 当日、店舗 = 定義の初期値、チェック・ラジオ = 定義）
		/// </summary>
		private void sub初期値設定()
		{
			// The custom numeric format splits an eight-digit value into 4, 2 and 2 digits
			// separated by slashes.
			txt日付From.Text = gobjCommDB.mintSYSDATE.ToString("0000/00/00", CultureInfo.InvariantCulture);
			// The store boxes start at the same inclusive bounds that validation enforces.
			txt店舗From.Text = gudt項目Data[1].mlngInitFrom.ToString(CultureInfo.InvariantCulture);
			txt店舗To.Text = gudt項目Data[1].mlngInitTo.ToString(CultureInfo.InvariantCulture);

			for (int g = 1; g <= 2; g++)
			{
				for (int k = 1; k <= 6; k++)
				{
					// Check boxes and radio buttons take their checked state from the definitions.
					// Checking a radio button clears the others in its group, so if several items
					// are marked, the last one wins.
					sub項目取出(gudtチェックボックス項目Data[g], k, out _, out _, out _, out _, out bool pblnChk);
					mchkBox[g, k].Checked = pblnChk;
					sub項目取出(gudtラジオボックス項目Data[g], k, out _, out _, out _, out _, out pblnChk);
					mrbnBox[g, k].Checked = pblnChk;
				}
			}
		}

		/// <summary>
		/// 入力チェック（日付 = 実在日付、店舗 = 定義範囲内の数値）。エラー時は Memo1 をメッセージ表示
		/// </summary>
		private bool fnc入力チェック(NnsTextBox.NnsTextBox ptxt)
		{
			int pintIdx = (int)ptxt.Tag;
			string pstrText = Strings.Trim(ptxt.Text);
			bool pblnOK;

			// Tag 3 is the date. Every other Tag is validated as a number bounded by its
			// definition entry.
			if (pintIdx == 3)
			{
				// Only the slash form or the compact eight-digit form is accepted, and only for
				// real calendar days. A valid entry is rewritten in slash form.
				pblnOK = DateTime.TryParseExact(pstrText, new[] { "yyyy/MM/dd", "yyyyMMdd" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime pdtm);
				if (pblnOK)
				{
					ptxt.Text = pdtm.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
				}
			}
			else
			{
				// Digits only, with an inclusive range. Example: with bounds 1 and 999, '999'
				// passes while '1000' and '-5' fail.
				pblnOK = long.TryParse(pstrText, NumberStyles.None, CultureInfo.InvariantCulture, out long plng)
					&& plng >= gudt項目Data[pintIdx].mlngInitFrom && plng <= gudt項目Data[pintIdx].mlngInitTo;
			}

			// Each call overwrites the flag and message, so a valid box clears an error left by a
			// previously checked box.
			mblnERR_On = !pblnOK;
			CntFP.mcntFPstrMsg = pblnOK ? "" : Strings.Trim(gudt項目Data[pintIdx].mstrMemo1);
			CntFP.cntsubFP_Disp(5);
			return pblnOK;
		}

		/// <summary>
		/// テキストボックスを離れた：入力チェックの後 Lost を通知
		/// </summary>
		private void txt_Leave(object sender, EventArgs e)
		{
			NnsTextBox.NnsTextBox ptxt = (NnsTextBox.NnsTextBox)sender;
			fnc入力チェック(ptxt);
			// Lost is raised whatever the result. mblnERR_On tells listeners whether validation
			// passed.
			Frmプリント範囲_Lost?.Invoke((int)ptxt.Tag);
		}

		/// <summary>
		/// F1–F12 = 1–12、Shift+F1–F12 = 13–24
		/// </summary>
		private void mFrmプリント範囲_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode < Keys.F1 || e.KeyCode > Keys.F12)
			{
				return;
			}
			e.Handled = true;
			// Example: Shift+F4 gives (F4 − F1) + 1 + 12 = 16. Setting Handled stops the key from
			// reaching the focused control.
			subキー処理(e.KeyCode - Keys.F1 + 1 + (e.Shift ? 12 : 0));
		}

		/// <summary>
		/// ファンクションキー処理（F3 中止・Shift+F1 担当者は画面で処理、他は Out を通知）
		/// </summary>
		private void subキー処理(int pintKey)
		{
			// Panel clicks also arrive here, so a key does nothing unless its Fkey entry is true,
			// even if its panel button is enabled.
			if (!Fkey[pintKey])
			{
				return;
			}

			switch (pintKey)
			{
				case 3:
					sub中止();
					break;
				case 13:
					sub担当者変更();
					break;
				default:
					// The focused box is validated first, because a function key does not move
					// focus and so Leave has not run.
					if (ActiveControl is NnsTextBox.NnsTextBox ptxt)
					{
						fnc入力チェック(ptxt);
					}
					Frmプリント範囲_Out?.Invoke(pintKey);
					break;
			}

			// Mono ではウィンドウマネージャーのない X (Xvfb) でダイアログを閉じた後キー入力が戻らないため、
			// 元の項目にフォーカスを置き直す
			ActiveControl?.Focus();
		}

		/// <summary>
		/// F3 中止：入力を初期値に戻し、エラーとメッセージを消して Disp_New_Go を通知
		/// </summary>
		private void sub中止()
		{
			// Set before the reset, so it is already true while the change events raised by
			// sub初期値設定 run.
			mblnChk_Cancel = true;
			sub初期値設定();
			if (txt日付From.Visible)
			{
				txt日付From.Focus();
				txt日付From.SelectAll();
			}
			// Cleared last, because moving focus to the date box can run Leave validation on the
			// previous box and set an error.
			mblnERR_On = false;
			CntFP.mcntFPstrMsg = "";
			CntFP.cntsubFP_Disp(5);
			Frmプリント範囲_Disp_New_Go?.Invoke();
		}

		/// <summary>
		/// Shift+F1 担当者：担当者番号を入力してヘッダーに表示
		/// </summary>
		private void sub担当者変更()
		{
			// The current number is offered as a five-digit default, for example 42 shows as
			// 00042. Cancel returns an empty string, which fails parsing and leaves everything
			// unchanged.
			string pstr担当 = Interaction.InputBox("担当者番号を入力してください。", "担当者", Strings.Format(glngIni担当者, "00000"));
			if (long.TryParse(Strings.Trim(pstr担当), NumberStyles.None, CultureInfo.InvariantCulture, out long plng担当))
			{
				glngIni担当者 = plng担当;
				// Stored zero-padded in the header, which still parses back to the same number on
				// the next Load.
				CntHP.mcntHP_NAME[8] = Strings.Format(plng担当, "00000");
				CntHP.mcntHP_Disp();
			}
		}

		/// <summary>
		/// ファンクションキー設定（Fkey で有効なキーをキーボードから受け付ける）
		/// </summary>
		public void subFkey_Function()
		{
			// Only turns on KeyPreview, which the constructor already sets. Fkey is read each time
			// a key is pressed.
			KeyPreview = true;
		}
	}
}
