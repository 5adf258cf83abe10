using System;

namespace TVGet
{
	public partial class clsSearchText
	{
        /// <summary>
        /// 指定行のキーワードを基となるデータに戻す
        /// </summary>
        /// <param name="i">行数</param>
        private void SetLineData(int i)
        {
            // LoadFile の Split の逆。名前,重要度,(検索対象,検索ワード)… をカンマでつなぐ
            strLineData[i] = String.Join(",", strKeyWords[i]);
        }
	}
}
