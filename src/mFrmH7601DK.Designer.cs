namespace H7601DK
{
	partial class mFrmH7601DK : global::System.Windows.Forms.Form
	{
		private global::System.ComponentModel.IContainer components;

		//フォームがコンポーネントの一覧をクリーンアップするために dispose をオーバーライドします。
		[global::System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//メモ: 以下のプロシージャは Windows フォーム デザイナで必要です。
		//Windows フォーム デザイナを使って変更できます。  
		//コード エディタを使って変更しないでください。
		[global::System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.SuspendLayout();

			//
			//mFrmH7601DK
			//
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = global::System.Drawing.Color.FromArgb(224, 224, 224);
			this.ClientSize = new global::System.Drawing.Size(104, 19);
			this.ControlBox = false;
			this.Enabled = false;
			this.ForeColor = global::System.Drawing.Color.White;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "mFrmH7601DK";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "";
			this.TransparencyKey = global::System.Drawing.Color.White;
			this.ResumeLayout(false);
		}
	}
}
