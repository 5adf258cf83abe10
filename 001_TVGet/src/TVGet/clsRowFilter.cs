/*
 * Builds a DataView RowFilter expression from up to four independently set parts: a tree-view text
 * match, a broadcast-time limit, a search condition and an importance-level comparison. Callers
 * set the parts through SetSearchFilter and the properties. GetRowFilter then joins the non-empty
 * ones with AND in that fixed order. User text placed inside LIKE patterns is escaped first, and
 * quotes are doubled in the time filter.
 */
using System;
using System.Text;

namespace TVGet
{
	/// <summary>
	/// RowFilter の構文を作成するためのクラスです。
	/// </summary>
	public class clsRowFilter
	{
		private string strSerch;
		private string strTime;
		private string strTreeView;

		private bool booFilterEnable;

		private int intImportLevel;
		private int intDirection;
		private bool booImportEnable;

		private bool booOldSearch;

		public clsRowFilter()
		{
			strSerch = "";
			strTime  = "";
			strTreeView = "";
			// Level 9, direction "=", and every part disabled until the caller enables it.
			intImportLevel = 9;
			intDirection = 0;
			booImportEnable = false ;
			booOldSearch = false;
			booFilterEnable = false;
			
		}
		public string TreeViewFilter
		{
			set
			{
				if( value != "" )
					strTreeView = value;
				else
					strTreeView = "";
			}
			get{ return strTreeView; }
		}
		public string GetRowFilter()
		{
			string roofilter ="";

			// Matches the tree-view text anywhere inside the 検索結果 column.
			if( strTreeView != "")
				roofilter = "(検索結果 LIKE '%" + EscapeLikeValue( strTreeView ) + "%')";
			if( strTime != "" )
			{
				if( roofilter != "" ) roofilter += " AND ";
				roofilter += strTime;
			}

			if( booFilterEnable )
			{
				// An enabled but empty search filter adds nothing, so no dangling AND is produced.
				if( roofilter != "" && strSerch != "")
					roofilter += " AND ";
				roofilter += strSerch;
			}

			if( booImportEnable )
			{
				string s = "";
				if( roofilter != "" ) roofilter += " AND ";
				// Direction 0 gives "=", 1 gives ">=", 2 gives "<=", and anything else gives "=";
				// for example, level 3 with direction 1 yields "(重要度 >= '3')".
				switch( intDirection )
				{
					case 0 : s =  " = '" ; break;
					case 1 : s =  " >= '" ; break;
					case 2 : s =  " <= '" ; break;
					default: s =   " = '" ; break;
				}
				roofilter += "(重要度" + s + intImportLevel.ToString() + "')";
			}
			return roofilter;
		}

		/// <summary>
		/// LIKE 条件の値として使えるように、引用符とワイルドカード文字をエスケープする。
		/// </summary>
		private static string EscapeLikeValue( string sValue )
		{
			if( sValue == null ) return "";
			StringBuilder sb = new StringBuilder();
			foreach( char ch in sValue )
			{
				// In a LIKE pattern, wildcard and bracket characters are wrapped in brackets to
				// match literally, e.g. "50%" becomes "50[%]", and a single quote is doubled to
				// stay inside the string literal.
				if( ch == '*' || ch == '%' || ch == '[' || ch == ']' )
					sb.Append( '[' ).Append( ch ).Append( ']' );
				else if( ch == '\'' )
					sb.Append( "''" );
				else
					sb.Append( ch );
			}
			return sb.ToString();
		}

		/// <summary>
		/// 検索語の登録。
		/// </summary>
		/// <param name="sKey">
		/// フィルタ条件のDataColumn名
		/// </param>
		/// <param name="sWord">
		/// 検索文字列
		/// 半角スペース区切りで複数の語句を含んだ文字であった場合
		/// それぞれの語句を And search に変更する。
		/// </param>
		public void SetSearchFilter( string sKey , string sWord )
		{
			// Two key values are handled specially: 放送時間 builds a time range, and 正規表現 is used as
			// a raw expression with no escaping; any other key is treated as a column name.
			if( sKey == "放送時間"  )
				strSerch = TimeFilter( sWord );
			else if( sKey == "正規表現" )
				strSerch = sWord;
			else
				strSerch = WordFilter( sKey , sWord );
		}
		/// <summary>
		/// 語句などを半角スペース区切りで判断して and search にする。
		/// </summary>
		/// <param name="sKey">
		/// ◎DataColumn名
		/// </param>
		/// <param name="sWord">
		/// ◎検索文字列
		/// 
		/// 半角スペース区切りで複数の語句を含んだ文字であった場合
		/// それぞれの語句を And search に変更する。
		/// </param>
		/// <returns></returns>
		private string WordFilter( string sKey , string sWord )
		{
			string[] wSearch = sWord.Split(' ');
			string sReturnFilter= "";
			if( sKey != "" && wSearch.Length > 0 )
			{
				for( int i = 0 ; i < wSearch.Length ; i++ )
				{
					// Consecutive spaces produce empty tokens, which are skipped; for example, key
					// 番組名 with "a  b" gives "(番組名 LIKE '%a%') AND (番組名 LIKE '%b%')".
					if( wSearch[i] != "" )
					{
						if( sReturnFilter != "" )
							sReturnFilter += " AND ";
						sReturnFilter += "(" + sKey + " LIKE '%" + EscapeLikeValue( wSearch[i] ) + "%')";
					}
				}
			}
			return sReturnFilter;
		}
		/// <summary>
		/// 放送中などの時間検索
		/// </summary>
		/// <param name="sWord"></param>
		/// <returns></returns>
		private string TimeFilter( string sWord )
		{
			// "A～B" becomes "(放送開始日時 < 'A') AND (終了時刻 > 'B')", which keeps programmes that overlap
			// the range. Without a ～, s[1] throws, and the catch returns an empty filter.
			string[] s = sWord.Split('～');
			string wRun = "";
			if( s.Length > 0 )
			{
				try
				{
					wRun="(放送開始日時 < '" + s[0].Replace( "'" , "''" ) + "') AND ";
					wRun += "(終了時刻 > '" + s[1].Replace( "'" , "''" ) + "')";
				}
				catch
				{
					wRun = "";
				}
			}
			return wRun;
		}
		/// <summary>
		/// 放送中、放送済みフィルタ
		/// </summary>
		public bool AutoNowTime
		{
			set
			{
				booOldSearch = value;
				// True drops the time limit, so past programmes are shown. False keeps only
				// programmes whose end time is at or after the current minute, fixed at the moment
				// of the set.
				if( booOldSearch )
				{
					strTime = "";
				}
				else
				{
					try
					{
						strTime  = "(終了時刻 >= '" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "')";
					}
					catch
					{
						strTime  = "";
					}
				}
			}
			get
			{
				bool b = false;
				// This reports only whether a time filter is present, so it returns true before
				// the setter is first called.
				if( strTime == "" ) b = true;
				return b;
			}
		}
		/// <summary>
		/// 重要度フィルタのレベルを決める
		/// </summary>
		public int ImportLevel
		{
			set{ intImportLevel = value; }
			get{ return intImportLevel; }
		}
		/// <summary>
		/// 重要度フィルタの条件を決める
		/// </summary>
		public int ImportDirection
		{
			set{ intDirection = value; }
			get{ return intDirection; }
		}
		/// <summary>
		/// 重要度フィルタのON/OFF
		/// </summary>
		public bool ImportEnable
		{
			set{ booImportEnable = value; }
			get{ return booImportEnable; }
		}

		public bool FilterEnable
		{
			set { booFilterEnable = value; }
			get { return booFilterEnable; }
		}

		public bool OldSearch
		{
			get{ return booOldSearch; }
		}
	}
}
