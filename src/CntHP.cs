using System;
using System.Windows.Forms;

namespace CntHP
{
	/// <summary>
	/// ヘッダーパネル
	/// </summary>
	public class mCntHP : UserControl
	{
		public string[] mcntHP_NAME = new string[12];

		public void mcntHP_Init()
		{
		}

		public void mcntHP_Disp()
		{
		}
	}
}
