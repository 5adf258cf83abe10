using System;
using System.Collections;

namespace TVGet
{
	/// <summary>
	/// 注目の番組の登録内容。
	/// </summary>
	public class clsNoticeData
	{
		/// <summary>
		/// 登録した行（番組名,開始時刻,終了時刻,日曜から土曜の7つの True/False）。
		/// </summary>
		private ArrayList alNoticeData = new ArrayList();

		public clsNoticeData()
		{
		}

		/// <summary>
		/// 注目の番組を登録する。
		/// </summary>
		/// <param name="strName">番組名</param>
		/// <param name="strStartTime">開始時刻 HH:mm</param>
		/// <param name="strEndTime">終了時刻 HH:mm</param>
		/// <param name="strDayofWeek">日曜から土曜のカンマ区切りの True/False</param>
		public void AddData(string strName, string strStartTime, string strEndTime, string strDayofWeek)
		{
			alNoticeData.Add(strName + "," + strStartTime + "," + strEndTime + "," + strDayofWeek);
		}
	}
}
