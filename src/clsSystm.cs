/*
 * Reads HAJIME and SIME for company mudtSYSTM[0].mintKAISYA from SYSTM into that same element;
 * only index 0 is ever used.
 */
using System;
using Npgsql;

namespace clsSystm
{
	/// <summary>
	/// システムマスター
	/// </summary>
	public class mclsSystm : clsMaster.mclsMaster
	{
		public struct SYSTM
		{
			public int mintKAISYA;
			public int mintHAJIME;      // 期首
			public int mintSIME;        // 締日（0:月末）
		}

		public SYSTM[] mudtSYSTM = new SYSTM[1];

		/// <summary>
		/// 構造体の初期化
		/// </summary>
		public void subシステム_Clear_All()
		{
			// A new array also clears mintKAISYA, so it must be set again before calling
			// fncシステム_get.
			mudtSYSTM = new SYSTM[1];
		}

		/// <summary>
		/// 会社のシステム行取得
		/// </summary>
		/// <returns>False:行なし</returns>
		public bool fncシステム_get()
		{
			using (NpgsqlCommand cmd = new NpgsqlCommand("SELECT HAJIME, SIME FROM SYSTM WHERE KAISYA = @KAISYA", mcnnMate))
			{
				cmd.Parameters.AddWithValue("KAISYA", mudtSYSTM[0].mintKAISYA);
				using (NpgsqlDataReader rdr = cmd.ExecuteReader())
				{
					// When there is no row, the method returns false and leaves HAJIME and SIME as
					// they were.
					if (!rdr.Read())
					{
						return false;
					}
					mudtSYSTM[0].mintHAJIME = rdr.GetInt32(0);
					mudtSYSTM[0].mintSIME = rdr.GetInt32(1);
				}
			}
			return true;
		}
	}
}
