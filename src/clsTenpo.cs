/*
 * Adds store numbers of company mintKAISYA to a table: each store in an inclusive number range
 * when bln個別 is set, then the total key 99999 when bln合計 is set, skipping any number already
 * present.
 */
using System;
using System.Data;
using Npgsql;

namespace clsTenpo
{
	/// <summary>
	/// 店舗マスター
	/// </summary>
	public class mclsTenpo : clsMaster.mclsMaster
	{
		public int mintKAISYA;

		/// <summary>
		/// 店舗範囲の行を集計テーブルへ追加
		/// </summary>
		/// <param name="dtbData">追加先（TENPO 列を持つ）</param>
		/// <param name="bln個別">True:店舗ごとの行</param>
		/// <param name="bln合計">True:合計行（99999）</param>
		/// <param name="intFrom">店舗From</param>
		/// <param name="intTo">店舗To</param>
		public bool FncTENPO_DataTable_Get(ref DataTable dtbData, bool bln個別, bool bln合計, int intFrom, int intTo)
		{
			if (bln個別)
			{
				// BETWEEN is inclusive, so an intFrom above intTo returns no store.
				using (NpgsqlCommand cmd = new NpgsqlCommand("SELECT TENPO FROM TENPO WHERE KAISYA = @KAISYA AND TENPO BETWEEN @FROM AND @TO ORDER BY TENPO", mcnnMate))
				{
					cmd.Parameters.AddWithValue("KAISYA", mintKAISYA);
					cmd.Parameters.AddWithValue("FROM", intFrom);
					cmd.Parameters.AddWithValue("TO", intTo);
					using (NpgsqlDataReader rdr = cmd.ExecuteReader())
					{
						while (rdr.Read())
						{
							subRow_Add(dtbData, rdr.GetInt32(0));
						}
					}
				}
			}
			if (bln合計)
			{
				subRow_Add(dtbData, 99999);
			}
			return true;
		}

		private void subRow_Add(DataTable dtbData, int intTENPO)
		{
			// Rows.Find needs a primary key on dtbData (TENPO here) and throws
			// MissingPrimaryKeyException without one. The check stops a repeated call from adding
			// duplicate rows.
			if (dtbData.Rows.Find(intTENPO) == null)
			{
				DataRow row = dtbData.NewRow();
				row["TENPO"] = intTENPO;
				dtbData.Rows.Add(row);
			}
		}
	}
}
