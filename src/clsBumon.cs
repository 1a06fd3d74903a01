/*
 * Appends one row per department of company mintKaisya to a table the caller supplies, holding
 * BUMON and BKUBN2 in BUMON order, and runs over the inherited connection.
 */
using System;
using System.Data;
using Npgsql;

namespace clsBumon
{
	/// <summary>
	/// 部門マスター
	/// </summary>
	public class mclsBumon : clsMaster.mclsMaster
	{
		public int mintKaisya;

		/// <summary>
		/// 部門区分２（BUMON, BKUBN2）取得
		/// </summary>
		public bool Fnc部門区分２_Get(ref DataTable dtbData)
		{
			using (NpgsqlCommand cmd = new NpgsqlCommand("SELECT BUMON, BKUBN2 FROM BUMON WHERE KAISYA = @KAISYA ORDER BY BUMON", mcnnMate))
			{
				cmd.Parameters.AddWithValue("KAISYA", mintKaisya);
				using (NpgsqlDataReader rdr = cmd.ExecuteReader())
				{
					while (rdr.Read())
					{
						// dtbData must already have BUMON and BKUBN2 columns. Existing rows are
						// kept, so a second call appends the same departments again.
						DataRow row = dtbData.NewRow();
						row["BUMON"] = rdr.GetInt32(0);
						row["BKUBN2"] = rdr.GetInt32(1);
						dtbData.Rows.Add(row);
					}
				}
			}
			return true;
		}
	}
}
