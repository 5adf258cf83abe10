/*
 * Holds one input string and offers edits on it. The edits cut a title out between bracket and
 * delimiter characters, replace words or fixed positions, insert, remove, move a block, and
 * convert digits, letters and a few symbols between full-width and half-width forms. Every method
 * starts from the stored string and returns a new result without changing what the object holds.
 * To apply several edits in a row, build a new StringEdit from each result, as
 * Replace_Narrow_Wide_General does before each Replace_Char step.
 */
using System;

namespace MyLib.StringEdit
{
	/// <summary>
	/// StringEdit の概要の説明です。
	/// </summary>
	public class StringEdit
	{
		//文字列
		private string strTarget;
	
		//変換対象の文字列
		private string NUMBER_WIDE = "０１２３４５６７８９";
		/// <summary>
		/// Each wide table and its narrow partner must list the same characters in the same order,
		/// because Replace_Char maps a character by its index in one string to the same index in
		/// the other.
		/// </summary>
		private string NUMBER_NARROW = "0123456789";
		private string ALPHABET_WIDE = "ＡＢＣＤＥＦＧＨＩＪＫＬＭＮＯＰＱＲＳＴＵＶＷＸＹＺａｂｃｄｅｆｇｈｉｊｋｌｍｎｏｐｑｒｓｔｕｖｗｘｙｚ";
		private string ALPHABET_NARROW = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
		private string SYMBOL_WIDE = "！？　／";
		private string SYMBOL_NARROW = "!? /";
		/// <summary>
		/// Closing brackets that end a leading tag; both Divaide methods cut the text up to and
		/// including the first of these.
		/// </summary>
		private string DIVAIDE_FRONT = ")]）〕";
		/// <summary>
		/// Characters that begin a trailing part; in both Divaide methods the first one found ends
		/// the main text.
		/// </summary>
		private string DIVAIDE_REAR = " ([#＃「『　（【-－！!";

		/// <summary>
		/// StringEdit クラスのコンストラクタ。編集する文字列を引数にとる
		/// </summary>
		/// <param name="s">iso-2022-jpの文字列</param>
		public StringEdit(string s)
		{
			strTarget = s;
		}

		/// <summary>
		/// 編集した結果の文字列を返す
		/// </summary>
		/// <returns>編集した結果の文字列</returns>
		public override string ToString()
		{
			return(strTarget);
		}

		/// <summary>
		/// 最初の()から指定の()までの文字列を切り取る
		/// </summary>
		/// <returns>editString</returns>
		public string Divaide_One()
		{
			string sw = strTarget;
			int iPosition;
			char[] cFront = DIVAIDE_FRONT.ToCharArray();
			char[] cRear = DIVAIDE_REAR.ToCharArray();

			try
			{
				//始まりのチェック
				iPosition = sw.IndexOfAny(cFront);
				// A closing bracket counts only at index 1 to 5, so "(R)News [S]" loses "(R)"
				// because ')' is at index 2, giving "News [S]"; a bracket later in the text is
				// left alone.
				if (iPosition > 0 && iPosition <= 5)
				{
					sw = sw.Substring(iPosition + 1, sw.Length - iPosition - 1);
				}

				//終わりのチェック
				iPosition = sw.IndexOfAny(cRear);
				// Only a delimiter at index 2 or later cuts the text, and it and everything after
				// it are dropped: the space at index 4 turns "News [S]" into "News".
				if (iPosition > 1)
				{
					sw = sw.Substring(0, iPosition);
				}
			}
			catch
			{
				// Any exception, such as from a null string, returns the unedited text.
				sw = strTarget;
			}

			return (sw);
		}

		/// <summary>
		/// 最初の()から指定の()までの文字列を切り取る
		/// </summary>
		/// <returns>edit string</returns>
		public string[] Divaide_All()
		{
			// Slot 0 gets the main text, slot 1 what follows the first delimiter, and slot 2 what
			// precedes the leading closing bracket; unused slots stay empty.
			string[] sw = { "", "", "" };
			int iPosition;
			char[] cFront = DIVAIDE_FRONT.ToCharArray();
			char[] cRear = DIVAIDE_REAR.ToCharArray();

			try
			{
				//始まりのチェック
				iPosition = strTarget.IndexOfAny(cFront);
				if (iPosition > 0 && iPosition <= 5)
				{
					// For "(R)News [S]" slot 2 becomes "(R" and the working text "News [S]"; the
					// bracket itself lands in no slot.
					sw[2] = strTarget.Substring(0, iPosition);
					sw[0] = strTarget.Substring(iPosition + 1, strTarget.Length - iPosition - 1);
				}
				else
				{
					sw[0]=strTarget;
				}
				

				//終わりのチェック
				iPosition = sw[0].IndexOfAny(cRear);
				if (iPosition > 1)
				{
					// The delimiter is dropped, so the example ends as {"News", "[S]", "(R"}.
					sw[1] = sw[0].Substring(iPosition + 1, sw[0].Length - iPosition - 1);
					sw[0] = sw[0].Substring(0, iPosition);
				}
			}
			catch
			{
				sw[0] = strTarget;
			}

			return (sw);
		}

		/// <summary>
		/// 文字列置換
		/// </summary>
		/// <param name="strBeforeWord">置き換える文字</param>
		/// <param name="strAfterWord">置き換えた文字</param>
		/// <param name="booAllSeek">全てのワードを置換するかどうか</param>
		/// <returns>変換した文字</returns>
		public string Replace_Normal(string strBeforeWord , string strAfterWord, bool booAllSeek)
		{
			int index = 0;
			string sw = strTarget;
			int sBegWordLen = strBeforeWord.Length;

			// IndexOf finds an empty string at every index, so an empty search word returns the
			// text unchanged.
			if (strBeforeWord == "")
			{
				return(sw);
			}
			
			//置き換え
			while(sw.IndexOf(strBeforeWord, index) != -1)
			{
				string s1 = "";
				string s2 = "";
				string s3 = "";
				
				int j = sw.IndexOf(strBeforeWord, index);

				// The next search starts after the inserted replacement, so text inside
				// strAfterWord is never matched again: "aXbX" with X→YY gives "aYYbX", the search
				// resumes at 3, and the result is "aYYbYY".
				index = j + strAfterWord.Length;
				
				s1 = sw.Substring(0, j);
				s2 = strAfterWord;
				
				//最後のほうは置き換え文字の長さだけ余分にいるからその分加える
				if (sw.Length > j + sBegWordLen)
				{
					s3 = sw.Substring(j + sBegWordLen, sw.Length - ((j + sBegWordLen)));
				}
				sw = s1 + s2 + s3;

				if (!booAllSeek)
				{
					break;
				}
			}

			return(sw);
		}

		/// <summary>
		/// 文字列置換
		/// </summary>
		/// <param name="intPosition">0:先頭 1:最後</param>
		/// <param name="strBeforeWord">置き換える文字</param>
		/// <param name="strAfterWord">置き換えた文字</param>
		/// <returns>変換した文字</returns>
		public string Replace_BeforeAfter(int intPosition, string strBeforeWord , string strAfterWord)
		{
			int sBegWordLen = strBeforeWord.Length;

			int SeekPointer = 0;

			string sw = strTarget;
			int j = sw.IndexOf(strBeforeWord, SeekPointer); //この指定文字位置で検索開始

			if(j == -1 || strBeforeWord == "")
			{
			}
			else
			{
				string s1 = "";
				string s2 = "";
				
				// With 0, everything before the first match is replaced and the match and the rest
				// are kept; any other value keeps text through the end of the match and replaces
				// what follows. For "ABC-DEF", "-" and "X": 0 gives "X-DEF", 1 gives "ABC-X".
				if (intPosition==0)
				{
					s1 = strAfterWord;
					if (sw.Length >= j + (sw.Length - j))
					{
						s2 = sw.Substring(j, sw.Length - j);
					}

				}
				else
				{
					s1 = sw.Substring(0, j + sBegWordLen);
					s2 = strAfterWord;
				}
				sw = s1 + s2;
			}


			return(sw);
		}

		/// <summary>
		/// 文字列置換
		/// </summary>
		/// <param name="booPosition">0:前 1：後</param>
		/// <param name="strBeforeWord">置き換える文字</param>
		/// <param name="strAfterWord">置き換えた文字</param>
		/// <param name="booInclude">strBeforeWordを含むかどうか 0か1かで前後</param>
		/// <returns>変換した文字</returns>
		public string Replace_BeforeAfter(bool booPosition, string strBeforeWord , string strAfterWord, bool booInclude)
		{
			int sBegWordLen = strBeforeWord.Length;

			int SeekPointer = 0;

			string sw = strTarget;
			int j = sw.IndexOf(strBeforeWord, SeekPointer); //この指定文字位置で検索開始

			if(j == -1 || strBeforeWord == "")
			{
			}
			else
			{
				string s1 = "";
				string s2 = "";
				
				// True replaces what follows the first match, false what precedes it. When
				// booInclude is true, one character of the match on that side is also dropped:
				// "ABC-DEF", "-", "X" gives "ABCX" or "XDEF", against "ABC-X" or "X-DEF" when
				// booInclude is false.
				if (booPosition)
				{
					if (booInclude)
					{
						j--;
					}

					s1 = sw.Substring(0, j + sBegWordLen);
					s2 = strAfterWord;
				}
				else
				{
					s1 = strAfterWord;
					if (booInclude)
					{
						j++;
					}
					if (sw.Length >= j + (sw.Length - j))
					{
						s2 = sw.Substring(j, sw.Length - j);
					}
				}
				sw = s1 + s2;
			}


			return(sw);
		}

		/// <summary>
		/// 文字列置換
		/// </summary>
		/// <param name="intPosition">検索文字位置 0もしくはプラスで先頭から何文字か プラスで最後からかのどちらか</param>
		/// <param name="strWord">置き換える文字</param>
		/// <returns>変換した文字</returns>
		public string Place_Replace(int intPosition, string strWord)
		{
			//置き換え語の文字数
			int repWordLen = strWord.Length;
			// Characters are overwritten, not inserted, so the result is never longer than the
			// input; a word that runs past the text is cut to fit.
			string sw = strTarget;
			
			string s1 = "";
			string s2 = "";
			string s3 = "";

			if (intPosition > 0)
			{
				//入力文字数が置き換える文字と検索位置の合計文字数よりも多いとき
				if (sw.Length > intPosition + repWordLen)
				{
					// "ABCDEFG", 2, "xy" gives "AB" + "xy" + "EFG".
					s1 = sw.Substring(0, intPosition);
					s3 = sw.Substring(intPosition + repWordLen, sw.Length - (intPosition + repWordLen));
					s2 = strWord;
				}
				else if(sw.Length > intPosition)
				{
					// The word overruns the end, so only its first len characters are used:
					// "ABCDE", 3, "xyz" gives "ABCxy".
					int len = sw.Length - intPosition;
					s1 = sw.Substring(0, intPosition);
					s2 = strWord.Substring(0 , len);
				}
			}
			else if (intPosition < 0)
			{
				// Negative positions count from the end: with "ABCDEFG" and "xy", -1 makes the
				// word end at the last character ("ABCDExy") and -2 one before it ("ABCDxyG").
				int tmpPos = intPosition + 1;

				//入力文字数が置き換える文字と検索位置の合計文字数よりも多いとき
				if (sw.Length > tmpPos * -1 + repWordLen)
				{
					s3 = sw.Substring(sw.Length + tmpPos, tmpPos * -1);
					s1 = sw.Substring(0, sw.Length - (tmpPos * -1 + repWordLen));
					s2 = strWord;
				}
				else if(sw.Length > tmpPos * -1)
				{
					// The word overruns the start, so only its first rem characters are used:
					// "ABC", -2, "wxyz" gives "wxC".
					int rem = sw.Length + tmpPos;
					s3 = sw.Substring(sw.Length + tmpPos, tmpPos * -1);
					s2 = strWord.Substring(0 , rem);
				}
			}
			else
			{
				//入力文字数が文字より多い
				if (sw.Length > repWordLen)
				{
					s2 = strWord;
					s3 = sw.Substring(repWordLen, sw.Length - repWordLen);
				}
				else
				{
					s2 = strWord.Substring(0, sw.Length);
				}
			}

			sw = s1 + s2 + s3;
			return(sw);
		}

		/// <summary>
		/// 指定文字の前と後でまるごと置換
		/// </summary>
		/// <param name="strHead">前の文字</param>
		/// <param name="strRear">後の文字</param>
		/// <param name="strWord">入替えが必要な文字</param>
		/// <returns>結果</returns>
		public string BeforeAfterWord_Replace(string strHead, string strRear, string strWord)
		{
			string strEditWord = strTarget;
			string h1,h2 = "";
			
			if (strHead == "" || strRear == "")
			{
				return(strEditWord);
			}

			int intHP = strEditWord.IndexOf( strHead );
			int intRP = strEditWord.IndexOf( strRear );

			// Both markers are searched from the start, so the first strRear must follow the first
			// strHead or nothing changes. The span from the head through the end of the rear is
			// replaced: "a[b]c", "[", "]", "X" gives "aXc".
			if (intHP > -1 && intRP > -1 && intHP < intRP)
			{

				h1 = strEditWord.Substring( 0, intHP );
				if (strEditWord.Length - intRP - strRear.Length > 0)
				{
					h2 = strEditWord.Substring( intRP + strRear.Length, strEditWord.Length - intRP - strRear.Length );
				}
				//) 前と後の文字までのみ残す
				strEditWord = h1 + strWord + h2;
			}
			return strEditWord;
		}

		/// <summary>
		/// 全角半角変換
		/// </summary>
		public string Replace_Narrow_Wide_General(int intValue ,int intAlphabet, int intUpper, int intSymbol, bool booAllSeek)
		{
			// For digits, letters and symbols in that order, 1 converts full-width to half-width,
			// 2 the reverse, and other values skip the step; each step runs on a fresh StringEdit
			// of the previous result.
			StringEdit sc = new StringEdit(strTarget);
			string sw = strTarget;
			
			//数値
			switch (intValue)
			{
				case 1:
					sw = sc.Replace_Char(NUMBER_WIDE, NUMBER_NARROW ,booAllSeek);
					break;
				case 2:
					sw = sc.Replace_Char(NUMBER_NARROW, NUMBER_WIDE ,booAllSeek);
					break;
			}
			
			//アルファベット
			sc = new StringEdit(sw);
			switch (intAlphabet)
			{
				case 1:
					sw = sc.Replace_Char(ALPHABET_WIDE, ALPHABET_NARROW ,booAllSeek);
					break;
				case 2:
					sw = sc.Replace_Char(ALPHABET_NARROW, ALPHABET_WIDE ,booAllSeek);
					break;
			}

			//記号
			sc = new StringEdit(sw);
			switch (intSymbol)
			{
				case 1:
					sw = sc.Replace_Char(SYMBOL_WIDE, SYMBOL_NARROW ,booAllSeek);
					break;
				case 2:
					sw = sc.Replace_Char(SYMBOL_NARROW, SYMBOL_WIDE ,booAllSeek);
					break;
			}

			//大文字小文字
			switch (intUpper)
			{
				// Case is applied last, to the already converted text: 1 upper-cases, 2
				// lower-cases, other values keep it.
				case 1:
					sw = sw.ToUpper();
					break;
				case 2:
					sw = sw.ToLower();
					break;
			}
			return sw;
		}

		
		/// <summary>
		/// 文字列置換
		/// </summary>
		/// <param name="strOrigin">置かれている文字</param>
		/// <param name="strAfter">置き換える文字</param>
		/// <param name="booAllSeek">全てのワードを置換するかどうか</param>
		/// <returns>置き換えた結果</returns>
		public string Replace_Char(string strOrigin, string strAfter , bool booAllSeek)
		{
			int j = 0;
			string sw = strTarget;
			// A match is replaced by the character at the same index in strAfter, so the text
			// length never changes; if strAfter is shorter than strOrigin, Substring throws when a
			// character past its end is matched.
			char[] p = strOrigin.ToCharArray();

			do{
				//文字置き換え
				j = sw.IndexOfAny(p , j);
				if ( j != -1 )
				{
					string s2 = sw.Substring(j,1);
					int iReplacePoint = strOrigin.IndexOf( s2 );
					
					//１文字の切り出し
					s2 = strAfter.Substring( iReplacePoint ,1);

					string s1 = "";
					string s3 = "";

					s1 = sw.Substring(0, j);
					//最後のほうは置き換え文字の長さだけ余分にいるからその分加える
					if ( sw.Length > j + 1 )
					{
						s3 = sw.Substring( j + 1, sw.Length - (j + 1));
					}

					sw = s1 + s2 + s3;

					// The search resumes after the replaced character: "１２a" with the number
					// tables becomes "1２a", then "12a". With booAllSeek false only the first match
					// is replaced.
					j = j + 1;

					//最後
					if(!booAllSeek || j >= sw.Length ){ break; }
				}
			}while( j != -1 );

			return(sw);
		}

		/// <summary>
		/// 文字挿入
		/// </summary>
		/// <param name="intPosition">検索位置</param>
		/// <param name="strWord">挿入文字</param>
		/// <returns>挿入した結果</returns>
		public string Insert(int intPosition, string strWord)
		{
			string s1 = strTarget;
			// A non-negative position inserts before that index, or appends when the index is at
			// or past the end. A negative one counts from the end: -1 appends, -2 inserts before
			// the last character ("ABC", -2, "x" gives "ABxC"), and one reaching past the start
			// prepends.
			if (intPosition > -1)
			{
				if (s1.Length > intPosition)
				{
					s1 = s1.Insert( intPosition , strWord );
				}
				else
				{
					s1 += strWord;
				}
			}
			else
			{
				//正方向に変更
				int tmpPos = intPosition + 1;
				if (s1.Length > tmpPos * -1)
				{
					s1 = s1.Insert( s1.Length + tmpPos , strWord );
				}
				else
				{
					s1 = strWord + s1;
				}
			}
			
			return s1;
		}

		/// <summary>
		/// 文字削除
		/// </summary>
		/// <param name="intPosition">検索位置</param>
		/// <param name="strWord">削除文字</param>
		/// <returns>削除した結果</returns>
		public string Remove(int intPosition , string strWord)
		{
			string s1 = strTarget;
			// Only strWord's length is used; whatever characters sit at the position are removed.
			int intWordLen = strWord.Length;
			// "ABCDE", 3, "xyz" trims at the end to "ABC"; an index at or past the end removes
			// nothing.
			if (intPosition > -1)
			{
				if (s1.Length > intPosition + intWordLen)
				{
					s1 = s1.Remove( intPosition , intWordLen );
				}
				else if (s1.Length > intPosition)
				{
					s1 = s1.Remove( intPosition , s1.Length - intPosition );
				}
			}
			else
			{
				//正方向に変更
				int tmpPos = intPosition + 1;
				// From the back, "ABCDE" with "xy" gives "ABC" for -1 and "ABE" for -2. A span
				// passing the start removes everything before its end point ("ABC", -2, "xyz"
				// gives "C"), and a position before the start removes nothing.
				if (s1.Length > tmpPos * -1 + intWordLen)
				{
					s1 = s1.Remove( s1.Length + tmpPos - intWordLen , intWordLen );
				}
				else if (s1.Length > tmpPos * -1)
				{
					s1 = s1.Remove( 0 , s1.Length + tmpPos );
				}
			}
			
			return s1;
		}

		/// <summary>
		/// 文字入り替え
		/// </summary>
		/// <param name="intPosition">移動する開始位置</param>
		/// <param name="intHold">移動位置</param>
		/// <returns>文章</returns>
		public string BeforeAfterChange(int intPosition, int intHold)
		{
			string result = strTarget;
			string w1,w2,w3 = "";

			// Unchanged unless 0 < intPosition < length and intHold ≤ intPosition with intHold <
			// length.
			if(intPosition <= 0 || intPosition >= result.Length || intHold >= result.Length || intPosition < intHold)
			{
				return result;
			}
			else
			{
				//先頭から移動位置
				w1 = result.Substring(0 , intHold);
				//移動位置から開始位置
				w2 = result.Substring(intHold, intPosition - intHold);
				//移動前の開始位置移行
				w3 = result.Substring(intPosition, result.Length - intPosition);
				// The tail from intPosition moves to intHold: "ABCDEF", 4, 1 gives "A" + "EF" +
				// "BCD".
				result = w1 + w3 + w2;
			}
			return result;
		}
	}
}
