/*
 * Turns dates into closing months by the closing day 締日, where 0 means month end, and gives the
 * first and last date of a closing-month range. Fnc日付範囲取得 must run before Fnc年月範囲取得, which reads
 * the months it sets.
 */
using System;

namespace cls日付管理
{
	/// <summary>
	/// 日付管理（締日による月範囲）
	/// </summary>
	public class mcls日付管理
	{
		public int mint週開始;
		public int mint期首;
		public int mint締日;          // 0:月末
		public int mintStartDate;     // yyyyMMdd
		public int mintEndDate;
		public int mintStart年月;     // yyyyMM（締め月）
		public int mintEnd年月;
		public int mintStart月日付;
		public int mintEnd月日付;

		/// <summary>
		/// 開始・終了日付を含む締め月
		/// </summary>
		public void Fnc日付範囲取得()
		{
			mintStart年月 = Fnc締め月(mintStartDate);
			mintEnd年月 = Fnc締め月(mintEndDate);
		}

		/// <summary>
		/// 締め月の初日・末日
		/// </summary>
		public void Fnc年月範囲取得()
		{
			// The range starts on the day after the previous closing month ends. With 締日 20 and
			// 202701, that is 20261220 + 1 = 20261221.
			DateTime dtm前月 = new DateTime(mintStart年月 / 100, mintStart年月 % 100, 1).AddMonths(-1);
			mintStart月日付 = FncDate_To_Int(Fnc締め月末日(dtm前月.Year, dtm前月.Month).AddDays(1));
			mintEnd月日付 = FncDate_To_Int(Fnc締め月末日(mintEnd年月 / 100, mintEnd年月 % 100));
		}

		private int Fnc締め月(int intDate)
		{
			DateTime dtm = new DateTime(intDate / 10000, intDate / 100 % 100, 1);
			// With 締日 20, 20261225 falls in 202701 and 20261220 in 202612. With 締日 0, the calendar
			// month is kept.
			if (mint締日 != 0 && intDate % 100 > mint締日)
			{
				dtm = dtm.AddMonths(1);
			}
			return dtm.Year * 100 + dtm.Month;
		}

		private DateTime Fnc締め月末日(int intYear, int intMonth)
		{
			int intDays = DateTime.DaysInMonth(intYear, intMonth);
			// A closing day past the month's length uses the last day, so 締日 31 in February 2026
			// gives 20260228.
			return new DateTime(intYear, intMonth, mint締日 == 0 || mint締日 > intDays ? intDays : mint締日);
		}

		private int FncDate_To_Int(DateTime dtm)
		{
			return dtm.Year * 10000 + dtm.Month * 100 + dtm.Day;
		}
	}
}
