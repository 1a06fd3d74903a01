/*
 * Fills a drop-down list with the installed printers and preselects the current one. The OK
 * handler copies the combo text into the module-wide printer name.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace H7601DK
{
	/// <summary>
	/// 店別売上日報　設定（プリンター選択）
	/// </summary>
	/// <remarks>ＯＫで選んだプリンターを gstrPrinterNm に入れ、以後の即印字に使う。キャンセルは変えない</remarks>
	public class FrmH7601DK_設定 : Form
	{
		private ComboBox cmbプリンター = new ComboBox();

		public FrmH7601DK_設定()
		{
			this.Text = "設定";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ClientSize = new System.Drawing.Size(480, 110);

			Label lblプリンター = new Label();
			lblプリンター.Text = "プリンター";
			lblプリンター.SetBounds(16, 22, 80, 20);
			this.Controls.Add(lblプリンター);

			cmbプリンター.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbプリンター.SetBounds(100, 18, 364, 24);
			this.Controls.Add(cmbプリンター);

			Button btnOK = new Button();
			btnOK.Text = "ＯＫ";
			btnOK.SetBounds(268, 64, 96, 30);
			btnOK.Click += btnOK_Click;
			this.Controls.Add(btnOK);
			this.AcceptButton = btnOK;

			Button btnキャンセル = new Button();
			btnキャンセル.Text = "キャンセル";
			btnキャンセル.SetBounds(368, 64, 96, 30);
			btnキャンセル.Click += (object sender, EventArgs e) => this.Close();
			this.Controls.Add(btnキャンセル);
			this.CancelButton = btnキャンセル;

			// 今のプリンター（gstrPrinterNm、なければ初期設定のプリンター、なければ既定のプリンター）
			string strPrinter = ModH7601DK_Main.gstrPrinterNm;
			// Strings.Trim returns an empty string for null, so an unset gstrPrinterNm also falls
			// through to the next source.
			if (Strings.Trim(strPrinter) == "")
			{
				strPrinter = ModH7601DK_Main.gstrIniプリンター;
			}
			if (Strings.Trim(strPrinter) == "")
			{
				strPrinter = new PrinterSettings().PrinterName;
			}
			foreach (string strName in PrinterSettings.InstalledPrinters)
			{
				cmbプリンター.Items.Add(strName);
			}
			// If strPrinter matches no listed printer, nothing is selected and the combo text
			// stays empty. OK would then store that empty text.
			cmbプリンター.SelectedItem = strPrinter;
		}

		/// <summary>
		/// ＯＫ：選んだプリンターを以後の印刷に使う
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			// Text is read rather than SelectedItem. With DropDownList style the two hold the same
			// printer name.
			ModH7601DK_Main.gstrPrinterNm = cmbプリンター.Text;
			this.Close();
		}
	}
}
