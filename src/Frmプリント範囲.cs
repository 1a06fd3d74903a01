using System;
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
			public int mintFlag;
			public int mintKey;
			public int mintPosX;
			public int mintPosY;
			public int mintIndex;
			public int mintTabStop;
			public int mintHome;
			public int mintOrder;
			public int mintNoteFlag;
			public string mstrNoteContents;
			public int mintToTxtFlag;
			public long mlngInitFrom;
			public long mlngInitTo;
			public int mintNnsMaxByte;
			public int mintCopyFlag;
			public string mstrMemo1;
			public string mstrMemo2;
		}

		/// <summary>
		/// チェックボックス・ラジオボタン定義
		/// </summary>
		public struct チェックボックス項目
		{
			public int mintFlag;
			public string mstrGbxNm;
			public int mintLocationX;
			public int mintLocationY;
			public int mintSizeWidth;
			public int mintSizeHeight;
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
			public string mstrConnand;
		}

		public event Action Frmプリント範囲_ShownGo;
		public event Action Frmプリント範囲_Disp_New_Go;
		public event Action<int> Frmプリント範囲_Out;
		public event Action<int> Frmプリント範囲_TxtIn;
		public event Action<int> Frmプリント範囲_Lost;
		public event Action<int> Frmプリント範囲_Got;
		public event Action<int> Frmプリント範囲_Txtchg;
		public event Action<int> Frmプリント範囲_Rbn1Chg;
		public event Action<int> Frmプリント範囲_Rbn2Chg;
		public event Action<int> Frmプリント範囲_Rbn3Chg;
		public event Action<int> Frmプリント範囲_Chk1Chg;
		public event Action<int> Frmプリント範囲_Chk2chg;
		public event Action<int> Frmプリント範囲_Chk3chg;

		public 項目[] gudt項目Data;
		public チェックボックス項目[] gudtチェックボックス項目Data;
		public チェックボックス項目[] gudtラジオボックス項目Data;
		public Command項目[] gudtCommandData;
		public string mstr画面定義_File;
		public NpgsqlConnection mcnnMate;
		public clsCommDB.mclsCommDB gobjCommDB;

		public bool[] Fkey = new bool[25];
		public bool mblnERR_On;
		public bool mblnChk_Cancel;
		public long glngIni担当者;

		public NnsTextBox.NnsTextBox txt日付From = new NnsTextBox.NnsTextBox();
		public NnsTextBox.NnsTextBox txt店舗From = new NnsTextBox.NnsTextBox();
		public NnsTextBox.NnsTextBox txt店舗To = new NnsTextBox.NnsTextBox();
		public CheckBox chk1_1 = new CheckBox();
		public CheckBox chk1_2 = new CheckBox();
		public CntHP.mCntHP CntHP = new CntHP.mCntHP();
		public CntFP.mCntFP CntFP = new CntFP.mCntFP();

		/// <summary>
		/// ファンクションキー設定
		/// </summary>
		public void subFkey_Function()
		{
		}
	}
}
