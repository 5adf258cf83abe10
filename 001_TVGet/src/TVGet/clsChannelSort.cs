using System;
using System.Collections;

namespace TVGet
{
	/// <summary>
	/// 放送局名の並べ替え用クラス
	/// </summary>
	public class clsChannelSort : IComparer
	{
		public int Compare(object x, object y)
		{
			//放送局名の文字列で比べる
			return String.Compare((string)x, (string)y);
		}
	}
}
