/*
 * Prints the store daily sales report. It turns gdtbMain into three text rows per store by reusing
 * mFrmH7601DK's CSV line builders, then lays out each page as a list of 印字項目 in points. The same
 * list is drawn either onto GDI+ Graphics for preview and printing or onto PDFsharp XGraphics for
 * the PDF, so layout changes belong in fncPage_Layout only. mlst明細 and mintPageMax must be built
 * before any output, and mintPrintPage is reset by BeginPrint and advanced by each PrintPage
 * event.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace H7601DK
{
	/// <summary>
	/// 店別売上日報　帳票出力
	/// </summary>
	/// <remarks>
	/// gintPrintType 1:画面（プレビュー） 2:即印字 3:ＰＤＦ。
	/// 頁のレイアウトは fncPage_Layout で一度だけ作り、Graphics（画面・プリンター）と XGraphics（ＰＤＦ）で描く。
	/// 単位はポイント（1/72 インチ）、用紙は A4 横。
	/// </remarks>
	public class mFrmRptPrint : Form
	{
		/// <summary>
		/// The font name must be resolvable both by GDI+ and by the PDF font resolver set in
		/// subPDF_Write.
		/// </summary>
		const string mstrFont = "IPAGothic";
		/// <summary>
		/// 842 points is the long side of A4, which is the page width in landscape.
		/// </summary>
		const float msngPageW = 842f;
		const float msngLeft = 28f;
		const float msngHeadY = 64f;          // 項目見出しの上罫線
		const float msngLineH = 13f;          // 明細１行の高さ
		const float msngFontSize = 8f;
		/// <summary>
		/// 12 stores × 3 rows × 13 points = 468, so rows starting at Y 81 end at 549, inside A4's
		/// 595-point height.
		/// </summary>
		const int mintStorePage = 12;         // １頁の店舗数（店舗ごとに３行）

		// 列幅（店番, 店名, 区分, 客数, 客点数, 売上金額, 構成比, (P売上金), 構成比, (S売上金), 構成比,
		//        粗利金額, 粗利率, 前粗利率, 構成比, 予算対比, 売上前対）
		static readonly float[] msngColW = { 28f, 154f, 44f, 40f, 34f, 52f, 34f, 50f, 34f, 50f, 34f, 50f, 34f, 38f, 34f, 38f, 38f };

		/// <summary>
		/// 印字項目（文字または罫線）
		/// </summary>
		private struct 印字項目
		{
			public bool mblnLine;       // True:罫線 False:文字
			public float msngX;
			public float msngY;
			public float msngW;         // 文字:幅 罫線:終点Ｘ
			public float msngY2;        // 罫線:終点Ｙ
			public int mintAlign;       // 0:左 1:中央 2:右
			public float msngSize;
			public string mstrText;
		}

		private List<string[]> mlst明細 = new List<string[]>();      // 店舗ごとに３行（本日・７日累計・当月累計）
		/// <summary>
		/// At least 1, so an empty report still prints one page.
		/// </summary>
		private int mintPageMax;
		private int mintPrintPage;
		private PrintDocument mobjDoc;
		private PrintPreviewControl mobjPreview;
		private Label mlblPage;

		public mFrmRptPrint()
		{
			this.Text = ModH7601DK_Main.gHeaderTitle;
			this.Load += mFrmRptPrint_Load;
		}

		/// <summary>
		/// 出力区分ごとの処理
		/// </summary>
		private void mFrmRptPrint_Load(object sender, EventArgs e)
		{
			// All three output paths read mlst明細 and mintPageMax, so the rows must be built first.
			sub明細_Set();

			switch (ModH7601DK_Main.gintPrintType)
			{
				case 1:
					// 画面
					subDocument_Set("");
					subPreview_Set();
					break;
				case 2:
					// 即印字（gstrPrinterNm、なければ初期設定のプリンター、なければ既定のプリンター）
					string strPrinter = ModH7601DK_Main.gstrPrinterNm;
					if (Strings.Trim(strPrinter) == "")
					{
						strPrinter = ModH7601DK_Main.gstrIniプリンター;
					}
					subDocument_Set(strPrinter);
					// StandardPrintController prints without the progress dialog that the default
					// controller shows.
					mobjDoc.PrintController = new StandardPrintController();
					mobjDoc.Print();
					this.Close();
					break;
				// Writes to the file name that the common object's save dialog set earlier.
				case 3:
					// ＰＤＦ
					subPDF_Write(ModH7601DK_Main.gobjCommDB.mstrCSV_Write_File_Name);
					this.Close();
					break;
			}
		}

		/// <summary>
		/// 明細行の作成（CSV と同じ行作成処理を使い、カンマで列に分ける）
		/// </summary>
		private void sub明細_Set()
		{
			object[] intkey = new object[1];
			DataRow rowT;
			string pstrData = "";

			// Every store uses total row 99999 of gdtbTotal. When that row is missing, a new empty
			// row that is never added to the table is passed instead.
			intkey[0] = 99999;
			foreach (DataRow rowM in ModH7601DK_Main.gdtbMain.Rows)
			{
				rowT = ModH7601DK_Main.gdtbTotal.Rows.Find(intkey);
				if (rowT == null)
				{
					rowT = ModH7601DK_Main.gdtbTotal.NewRow();
				}

				mFrmH7601DK.sub日_data_CsvSet(ref pstrData, rowM, rowT);
				// Splitting with -1 keeps every field, including empty ones; subRow_Add ignores
				// any fields past the 17 columns.
				mlst明細.Add(Strings.Split(pstrData, ",", -1, CompareMethod.Binary));
				mFrmH7601DK.sub週_data_CsvSet(ref pstrData, rowM, rowT);
				mlst明細.Add(Strings.Split(pstrData, ",", -1, CompareMethod.Binary));
				mFrmH7601DK.sub月_data_CsvSet(ref pstrData, rowM, rowT);
				mlst明細.Add(Strings.Split(pstrData, ",", -1, CompareMethod.Binary));
			}

			// The page count comes from stores, three rows each: 13 stores give 39 rows, 39 / 3 =
			// 13, and (13 + 11) / 12 = 2 pages. With no stores, the count is 1.
			mintPageMax = Math.Max(1, (mlst明細.Count / 3 + mintStorePage - 1) / mintStorePage);
		}

		/// <summary>
		/// 頁のレイアウト（画面・プリンター・ＰＤＦ共通）
		/// </summary>
		/// <param name="intPage">頁（1～）</param>
		private List<印字項目> fncPage_Layout(int intPage)
		{
			List<印字項目> lstItem = new List<印字項目>();
			// This is the table's right edge: 28 plus the column widths' sum of 786 is 814,
			// leaving 28 points on the right.
			float sngRight = msngLeft;
			foreach (float sngW in msngColW)
			{
				sngRight += sngW;
			}

			// ---頁ヘッダー
			subText_Add(lstItem, ModH7601DK_Main.gHeaderTitle, 0f, 24f, msngPageW, 1, 14f);
			subText_Add(lstItem, "基準日付 : " + ModH7601DK_Main.gFrmプリント範囲.txt日付From.Text, msngLeft, 44f, 200f, 0, 9f);
			// Right-aligned in a 200-point box that ends at the table's right edge.
			subText_Add(lstItem, ModH7601DK_Main.gstrPGMID + "　　" + Strings.Format(intPage, "0") + " / " + Strings.Format(mintPageMax, "0") + " 頁",
				sngRight - 200f, 44f, 200f, 2, 9f);

			// ---項目見出し（帳票ヘッダーA、店名の後に区分の空列）
			ModH7601DK_Main.帳票ヘッダー項目 w帳票ヘッダー項目 = ModH7601DK_Main.gudt帳票ヘッダー項目Data[1];
			// Uses heading set [1]. The empty third entry sits over the 区分 column, so the 17
			// titles line up with msngColW.
			string[] strTitle = { w帳票ヘッダー項目.mstrHeaderNm1, w帳票ヘッダー項目.mstrHeaderNm2, "",
				w帳票ヘッダー項目.mstrHeaderNm3, w帳票ヘッダー項目.mstrHeaderNm4, w帳票ヘッダー項目.mstrHeaderNm5,
				w帳票ヘッダー項目.mstrHeaderNm6, w帳票ヘッダー項目.mstrHeaderNm7, w帳票ヘッダー項目.mstrHeaderNm8,
				w帳票ヘッダー項目.mstrHeaderNm9, w帳票ヘッダー項目.mstrHeaderNm10, w帳票ヘッダー項目.mstrHeaderNm11,
				w帳票ヘッダー項目.mstrHeaderNm12, w帳票ヘッダー項目.mstrHeaderNm13, w帳票ヘッダー項目.mstrHeaderNm14,
				w帳票ヘッダー項目.mstrHeaderNm15, w帳票ヘッダー項目.mstrHeaderNm16 };
			// Two rules 16 points apart frame the headings, which are drawn 3 points below the top
			// rule.
			subLine_Add(lstItem, msngLeft, msngHeadY, sngRight, msngHeadY);
			subRow_Add(lstItem, strTitle, msngHeadY + 3f, true);
			subLine_Add(lstItem, msngLeft, msngHeadY + 16f, sngRight, msngHeadY + 16f);

			// ---明細（店舗の３行は同じ頁）
			float sngY = msngHeadY + 17f;
			// Page 2 covers rows 36 up to 71, or up to the last row. Because each page starts at a
			// multiple of 3, a store's three rows are never split across pages.
			int intStart = (intPage - 1) * mintStorePage * 3;
			for (int i = intStart; i < Math.Min(intStart + mintStorePage * 3, mlst明細.Count); i++)
			{
				subRow_Add(lstItem, mlst明細[i], sngY + 2f, false);
				sngY += msngLineH;
				// After each store's third row, a rule closes off that store.
				if (i % 3 == 2)
				{
					subLine_Add(lstItem, msngLeft, sngY, sngRight, sngY);
				}
			}
			return lstItem;
		}

		/// <summary>
		/// １行分の列を追加（見出しは中央、店番と数値は右寄せ）
		/// </summary>
		private void subRow_Add(List<印字項目> lstItem, string[] strCol, float sngY, bool blnTitle)
		{
			float sngX = msngLeft;
			for (int j = 0; j < msngColW.Length && j < strCol.Length; j++)
			{
				// Headings are all centred. In detail rows, columns 1 and 2 (name and class) are
				// left-aligned, and the rest, the store number included, are right-aligned.
				int intAlign = blnTitle ? 1 : (j == 1 || j == 2 ? 0 : 2);
				// Leaves two points of padding on each side of the column.
				subText_Add(lstItem, strCol[j], sngX + 2f, sngY, msngColW[j] - 4f, intAlign, msngFontSize);
				sngX += msngColW[j];
			}
		}

		private void subText_Add(List<印字項目> lstItem, string strText, float sngX, float sngY, float sngW, int intAlign, float sngSize)
		{
			// Blank text adds no item, so empty cells and the blank heading produce nothing.
			if (Strings.Trim(strText) == "")
			{
				return;
			}
			印字項目 item = new 印字項目();
			item.mstrText = strText;
			item.msngX = sngX;
			item.msngY = sngY;
			item.msngW = sngW;
			item.mintAlign = intAlign;
			item.msngSize = sngSize;
			lstItem.Add(item);
		}

		private void subLine_Add(List<印字項目> lstItem, float sngX, float sngY, float sngX2, float sngY2)
		{
			印字項目 item = new 印字項目();
			item.mblnLine = true;
			item.msngX = sngX;
			item.msngY = sngY;
			item.msngW = sngX2;
			item.msngY2 = sngY2;
			lstItem.Add(item);
		}

		/// <summary>
		/// 頁を Graphics に描く（画面・プリンター）
		/// </summary>
		private void subPage_Draw(Graphics g, int intPage)
		{
			// 単位はポイント、文字の大きさは World 単位（= ポイント）。Mono（libgdiplus）はプレビュー
			// （1/100 インチ＝1 画素の画像）でポイント単位の文字位置がずれるので、Display 単位を拡大する。
			if (mobjDoc.PrintController.IsPreview)
			{
				// In preview, a Display unit is 1/100 inch. Scaling by 100/72 ≈ 1.389 makes one
				// unit equal one point, so X 814 lands at about 1130 of the 1169 paper width.
				g.PageUnit = GraphicsUnit.Display;
				g.ScaleTransform(100f / 72f, 100f / 72f);
			}
			else
			{
				g.PageUnit = GraphicsUnit.Point;
			}
			using (Pen pen = new Pen(Color.Black, 0.5f))
			{
				foreach (印字項目 item in fncPage_Layout(intPage))
				{
					if (item.mblnLine)
					{
						g.DrawLine(pen, item.msngX, item.msngY, item.msngW, item.msngY2);
						continue;
					}
					// GraphicsUnit.World sizes the font in page units, which are points in both
					// branches above.
					using (Font font = new Font(mstrFont, item.msngSize, GraphicsUnit.World))
					using (StringFormat fmt = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip))
					{
						// 0, 1 and 2 map to StringAlignment Near, Center and Far.
						fmt.Alignment = (StringAlignment)item.mintAlign;
						// The box is twice the font size high, and NoWrap and NoClip let long text
						// run past its column instead of wrapping.
						g.DrawString(item.mstrText, font, Brushes.Black, new RectangleF(item.msngX, item.msngY, item.msngW, item.msngSize * 2f), fmt);
					}
				}
			}
		}

		/// <summary>
		/// 頁を XGraphics に描く（ＰＤＦ）
		/// </summary>
		private void subPage_Draw(XGraphics gfx, int intPage)
		{
			// PDFsharp's page unit is the point, so the layout coordinates are used unchanged.
			XPen pen = new XPen(XColors.Black, 0.5);
			foreach (印字項目 item in fncPage_Layout(intPage))
			{
				if (item.mblnLine)
				{
					gfx.DrawLine(pen, item.msngX, item.msngY, item.msngW, item.msngY2);
					continue;
				}
				XFont font = new XFont(mstrFont, item.msngSize);
				XStringFormat fmt = new XStringFormat();
				// Relies on 0, 1 and 2 meaning Near, Center and Far here as well.
				fmt.Alignment = (XStringAlignment)item.mintAlign;
				fmt.LineAlignment = XLineAlignment.Near;
				gfx.DrawString(item.mstrText, font, XBrushes.Black, new XRect(item.msngX, item.msngY, item.msngW, item.msngSize * 2f), fmt);
			}
		}

		/// <summary>
		/// 印刷ドキュメント（A4 横）
		/// </summary>
		/// <param name="strPrinter">プリンター名（空白は既定のプリンター）</param>
		private void subDocument_Set(string strPrinter)
		{
			mobjDoc = new PrintDocument();
			mobjDoc.DocumentName = ModH7601DK_Main.gHeaderTitle;
			if (Strings.Trim(strPrinter) != "")
			{
				mobjDoc.PrinterSettings.PrinterName = strPrinter;
			}
			// Each print run, preview rendering included, starts again from page 1.
			mobjDoc.BeginPrint += (object sender, PrintEventArgs e) => mintPrintPage = 1;
			mobjDoc.PrintPage += mobjDoc_PrintPage;

			// A4 横。Mono は Landscape を CUPS の landscape 指定にして頁ごとに向きが乱れ、プレビューでは
			// 縦横を見ないので、横長の用紙（1/100 インチ）を指定する
			mobjDoc.DefaultPageSettings.PaperSize = new PaperSize("A4", 1169, 827);
		}

		private void mobjDoc_PrintPage(object sender, PrintPageEventArgs e)
		{
			subPage_Draw(e.Graphics, mintPrintPage);
			mintPrintPage += 1;
			// With 2 pages, the counter is 2 after page 1, so more pages follow; after page 2 it
			// is 3, and printing stops.
			e.HasMorePages = mintPrintPage <= mintPageMax;
		}

		/// <summary>
		/// ＰＤＦ書出し
		/// </summary>
		private void subPDF_Write(string strFile)
		{
			// The resolver is set before any XFont is created, so the named font can be found for
			// the PDF.
			GlobalFontSettings.FontResolver = clsPdfFont.mclsPdfFont.gobjPdfFont;
			using (PdfDocument objPdf = new PdfDocument())
			{
				objPdf.Info.Title = ModH7601DK_Main.gHeaderTitle;
				for (int intPage = 1; intPage <= mintPageMax; intPage++)
				{
					PdfPage objPage = objPdf.AddPage();
					objPage.Size = PageSize.A4;
					objPage.Orientation = PageOrientation.Landscape;
					using (XGraphics gfx = XGraphics.FromPdfPage(objPage))
					{
						subPage_Draw(gfx, intPage);
					}
				}
				// Save writes the file. Failures are not caught in this form and propagate out of
				// the Load handler.
				objPdf.Save(strFile);
			}
		}

		/// <summary>
		/// 画面（プレビュー）の作成
		/// </summary>
		private void subPreview_Set()
		{
			this.StartPosition = FormStartPosition.Manual;
			this.Bounds = Screen.PrimaryScreen.WorkingArea;

			mobjPreview = new PrintPreviewControl();
			mobjPreview.Dock = DockStyle.Fill;
			mobjPreview.AutoZoom = true;
			// Mono の PrintPreviewControl は Rows + 1 段を並べるので、Mono では 0 で１頁だけにする
			mobjPreview.Rows = Type.GetType("Mono.Runtime") == null ? 1 : 0;
			mobjPreview.Columns = 1;
			mobjPreview.Document = mobjDoc;
			this.Controls.Add(mobjPreview);

			Panel pnl = new Panel();
			pnl.Dock = DockStyle.Top;
			pnl.Height = 40;
			this.Controls.Add(pnl);

			Button btn前頁 = new Button();
			btn前頁.Text = "◀ 前頁";
			btn前頁.SetBounds(8, 6, 90, 28);
			// Out-of-range page numbers are clamped by subPreview_Page.
			btn前頁.Click += (object sender, EventArgs e) => subPreview_Page(mobjPreview.StartPage - 1);
			pnl.Controls.Add(btn前頁);

			Button btn次頁 = new Button();
			btn次頁.Text = "次頁 ▶";
			btn次頁.SetBounds(104, 6, 90, 28);
			btn次頁.Click += (object sender, EventArgs e) => subPreview_Page(mobjPreview.StartPage + 1);
			pnl.Controls.Add(btn次頁);

			mlblPage = new Label();
			mlblPage.SetBounds(204, 12, 120, 20);
			pnl.Controls.Add(mlblPage);

			Button btn閉じる = new Button();
			btn閉じる.Text = "閉じる";
			btn閉じる.SetBounds(340, 6, 90, 28);
			btn閉じる.Click += (object sender, EventArgs e) => this.Close();
			pnl.Controls.Add(btn閉じる);
			this.CancelButton = btn閉じる;

			subPreview_Page(0);
		}

		/// <summary>
		/// プレビューの表示頁（0～）
		/// </summary>
		private void subPreview_Page(int intPage)
		{
			// StartPage is 0-based. With 2 pages, a request for 5 becomes 1, and the label reads
			// "2 / 2 頁".
			intPage = Math.Max(0, Math.Min(intPage, mintPageMax - 1));
			mobjPreview.StartPage = intPage;
			mlblPage.Text = Strings.Format(intPage + 1, "0") + " / " + Strings.Format(mintPageMax, "0") + " 頁";
		}
	}
}
