/*
 * Gives PDFsharp one font for every request: each family and style resolves to a single face, and
 * that face's bytes are read from a fixed TrueType file.
 */
using System;
using System.IO;
using PdfSharp.Fonts;

namespace clsPdfFont
{
	/// <summary>
	/// ＰＤＦ用フォント解決（PDFsharp の IFontResolver）
	/// </summary>
	/// <remarks>どのフォント名にも IPAゴシック（Debian の fonts-ipafont-gothic）を渡す</remarks>
	public class mclsPdfFont : IFontResolver
	{
		const string mstrFont_File = "/usr/share/fonts/opentype/ipafont-gothic/ipag.ttf";

		/// <summary>
		/// 共通インスタンス（PDFsharp には毎回同じものを設定する）
		/// </summary>
		public static readonly mclsPdfFont gobjPdfFont = new mclsPdfFont();

		public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
		{
			// Bold and italic are ignored, so styled text is drawn with the same regular face.
			return new FontResolverInfo("IPAGothic");
		}

		public byte[] GetFont(string faceName)
		{
			// The file is read again on every call, and faceName is not checked; a missing file
			// makes File.ReadAllBytes throw.
			return File.ReadAllBytes(mstrFont_File);
		}
	}
}
