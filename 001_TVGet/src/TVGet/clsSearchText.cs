/*
 * Keeps an in-memory copy of Keyword.txt from the current directory. Each line there is
 * comma-separated: field 0 is a name (backslash-separated like a path), field 1 an importance
 * value, then pairs of a search-target code and a regular expression. LoadFile must run first, as
 * it sets the file name and the parallel per-line arrays. Setters change the split fields and call
 * SetLineData for that line. AddLineData grows the arrays, DelLineData rewrites the file and
 * reloads, and SaveFile writes the raw lines back. SearchWord tests one grid row against the pairs
 * of one line.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections;
using System.IO;
using System.Text;
using System.Xml.Schema;
using TVGet.Form;
using TVGet.Form.Class;

namespace TVGet
{
	public partial class clsSearchText
	{
        //個別データ
        private string[] strLineData;		//基となるデータ

        //検索
        private int intLineCount;
        /// <summary>
        /// Fields of each line after splitting on commas; pair j sits at index j*2+2 (target code)
        /// and j*2+3 (word).
        /// </summary>
        private string[][] strKeyWords;
        /// <summary>
        /// Field count of each line, kept in step with strKeyWords by the methods that add or
        /// remove pairs.
        /// </summary>
        private int[] intKeyWordsCount;
        /// <summary>
        /// Number of target/word pairs per line, (fields-2)/2 rounded toward zero: 4 fields give 1,
        /// 5 give 1, and a name-only line gives (1-2)/2 = 0.
        /// </summary>
        private int[] intWordSortCount;
        /// <summary>
        /// Set only by LoadFile; SaveFile and DelLineData write to this path.
        /// </summary>
        private string strFileName;

        //コンストラクタ
		public clsSearchText()
		{

        }

        /// <summary>
        /// ファイルを読み込む
        /// </summary>
        public void LoadFile()
        {
            string strTemp;
            char[] strToken = { ',' };

            strFileName = Environment.CurrentDirectory;
            strFileName += "\\Keyword.txt";

            //DataIn
            intLineCount = 0;
            ArrayList al = new ArrayList();
            // Encoding.Default is used for both reading and writing, so the file stays in the
            // system's default code page; a missing file makes the StreamReader constructor throw.
            StreamReader sr = new StreamReader(strFileName, Encoding.Default);
            strTemp = sr.ReadLine();
            while (strTemp != null)
            {
                intLineCount++;
                al.Add(strTemp);
                strTemp = sr.ReadLine();
            }
            sr.Close();

            //清掃
            strLineData = new string[intLineCount];
            strKeyWords = new string[intLineCount][];
            intKeyWordsCount  = new int[intLineCount];
            intWordSortCount  = new int[intLineCount];
            
            //配置
            for (int l=0; l<intLineCount; l++)
            {
                strLineData[l] = al[l].ToString();
                strKeyWords[l] = strLineData[l].Split(strToken);
                intKeyWordsCount[l] = strKeyWords[l].Length;
                intWordSortCount[l] = (intKeyWordsCount[l] - 2) / 2;
            }
        }

        /// <summary>
        /// ファイルを保存する
        /// </summary>
        public void SaveFile()
        {
            StreamWriter sw = new StreamWriter(strFileName,false,Encoding.Default);

            for (int l=0; l<intLineCount;l++)
            {
                sw.WriteLine(strLineData[l]);
            }

            sw.Close();
        }


        /// <summary>
        /// キーワード共有
        /// </summary>
        /// <param name="s">検索物</param>
        /// <returns>int[]</returns>
        public int[] ProgramPos(string s)
        {
            // Returns {line, pair}: the first line whose name contains s as a substring and, in
            // it, the first enabled 番組名+内容 pair. Missing pieces are created and the method calls
            // itself again to find them. The recursion ends because the added pair or line meets
            // the test.
            int[] i = new int[2];
            i[0] = -1;
            i[1] = -1;

            for (int l = 0; l < GetLineCount; l++)
            {
                int p = GetKeyWords(l, 0).IndexOf(s);
                if (p > -1)
                {
                    i[0] = l;
                    //キーワード検索
                    for (int l2 = 0; l2 < GetWordSortCount(l); l2++)
                    {
                        //番組名＋内容で、かつ無効でない
                        if (ObjectName(GetKeyWord_Content(l, l2)) == "番組名+内容"
                            && (Convert.ToInt32(GetKeyWord_Content(l, l2)) & (int)SEARCH_NO.NOT) == 0)
                        {
                            i[1] = l2;
                            break;
                        }
                    }

                    //番組名＋内容用キーワード生成
                    if (i[1] == -1)
                    {
                        // Appends a 番組名+内容 pair with an empty word at index GetWordSortCount, the
                        // one slot past the end that SetKeyWord_Words grows into.
                        SetKeyWord_Words(i[0], GetWordSortCount(i[0]), ((int)SEARCH_NO.PG_CH).ToString(), "");
                        i = ProgramPos(s);
                    }
                    break;
                }
            }
            if (i[0] == -1)
            {
                // The new line "s,0,<code>," splits into four fields, one pair with an empty word,
                // so the recursive call finds it as both line and pair.
                AddLineData(s + ",0," + ((int)SEARCH_NO.PG_CH).ToString() + ",");
                i = ProgramPos(s);
            }
            return i;
        }

        /// <summary>
        /// 指定行のデータを取得
        /// </summary>
        /// <param name="i">指定行</param>
        /// <returns>string</returns>
        public string GetLineData(int i)
        {
            return strLineData[i];
        }

        /// <summary>
        /// データを追加する
        /// </summary>
        /// <param name="strWord"></param>
        public void AddLineData(string strWord)
        {
            char[] strToken = { ',' };
            intLineCount++;

            // Every line is split again from strLineData, so strLineData must already hold each
            // line's current text; the new line reaches the disk only through SaveFile or
            // DelLineData.
            string[] s = strLineData;
            strLineData = new string[intLineCount];

            for (int l = 0; l < s.Length; l++)
            {
                strLineData[l] = s[l];
            }

            strLineData[s.Length] = strWord;

            strKeyWords = new string[intLineCount][];
            intKeyWordsCount = new int[intLineCount];
            intWordSortCount = new int[intLineCount];

            for (int l = 0; l < intLineCount; l++)
            {

                strKeyWords[l] = strLineData[l].Split(strToken);
                intKeyWordsCount[l] = strKeyWords[l].Length;
                intWordSortCount[l] = (intKeyWordsCount[l] - 2) / 2;
            }

        }

        /// <summary>
        /// データを削除する
        /// </summary>
        /// <param name="sKeyWordName">削除行のデータ</param>
        public void DelLineData(string sKeyWordName)
        {
            // Unlike the other edits, deletion writes the file at once, and it writes every other
            // line of strLineData, including ones added since loading. Example: deleting "A" drops
            // "A" and "A\B" but keeps "AB".
            StreamWriter sw = new StreamWriter(strFileName, false, Encoding.Default);

            for (int l = 0; l < intLineCount; l++)
            {
                // The path itself and the lines under it (path + \) are dropped.
                if (strKeyWords[l][0] != sKeyWordName && !strKeyWords[l][0].StartsWith(sKeyWordName + "\\"))
                {
                    sw.WriteLine(strLineData[l]);
                }
            }

            sw.Close();

            // Reloading rebuilds all arrays, so line indexes held by callers may now point at
            // different lines.
            LoadFile();

        }


        /// <summary>
        /// データの行数
        /// </summary>
        public int GetLineCount
        {
            get { return intLineCount; }
        }

        /// <summary>
        /// データ(Name,Important,Content,Word)
        /// </summary>
        /// <param name="i">行数</param>
        /// <param name="j">サブ行数</param>
        /// <returns></returns>
        public string GetKeyWords(int i, int j)
        {
            return strKeyWords[i][j];
        }

        /// <summary>
        /// 名前を取得
        /// </summary>
        /// <param name="i">行数</param>
        /// <returns>string</returns>
        public string GetKeyWord_Name(int i)
        {
            return strKeyWords[i][0];
        }

        /// <summary>
        /// 名前を登録
        /// </summary>
        /// <param name="i">行数</param>
        /// <param name="s">登録名</param>
        public void SetKeyWord_Name(int i, string s)
        {
            strKeyWords[i][0] = s;
            SetLineData(i);
        }

        /// <summary>
        /// 名前をすべて変換
        /// </summary>
        /// <param name="sName">変換指定名</param>
        /// <param name="strOld">変換前名</param>
        /// <param name="strNew">変換後名</param>
        public void ChengeKeyWord_Name(string sName, string strOld, string strNew)
        {
            for (int l = 0; l < intLineCount; l++)
            {
                // Matching is by substring, so sName also hits names that contain it anywhere. The
                // new text is sName with its last strOld.Length characters swapped for strNew.
                // Example: sName "Drama\Old", strOld "Old" and strNew "New" turn "Drama\Old\Sub"
                // into "Drama\New\Sub". strOld must not be longer than sName, or Substring throws.
                if (strKeyWords[l][0].IndexOf(sName) > -1)
                {
                    // Only the part that matched sName is renamed.
                    strKeyWords[l][0] = strKeyWords[l][0].Replace(sName,sName.Substring(0,sName.Length-strOld.Length)+strNew);
                    SetLineData(l);
                }
            }

        }

        /// <summary>
        /// 重要度を取得
        /// </summary>
        /// <param name="i">行数</param>
        /// <returns>string</returns>
        public string GetKeyWord_Important(int i)
        {
            return strKeyWords[i][1];
        }

        /// <summary>
        /// 重要度を登録
        /// </summary>
        /// <param name="i">行数</param>
        /// <param name="s">登録度</param>
        public void SetKeyWord_Important(int i, string s)
        {
            strKeyWords[i][1] = s;
            SetLineData(i);
        }

        /// <summary>
        /// 検索対象を取得
        /// </summary>
        /// <param name="i">行数</param>
        /// <param name="j">キーワード数</param>
        /// <returns>string</returns>
        public string GetKeyWord_Content(int i, int j)
        {
            try
            {
                // Out-of-range indexes are caught and give null instead of throwing;
                // Convert.ToInt32(null) in the callers then yields 0.
                return strKeyWords[i][j * 2 + 2];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 検索ワードを取得
        /// </summary>
        /// <param name="i">行数</param>
        /// <param name="j">キーワード数</param>
        /// <returns>string</returns>
        public string GetKeyWord_Words(int i, int j)
        {
            try
            {
                // Same null-on-out-of-range rule, one slot after the target code.
                return strKeyWords[i][j * 2 + 3];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 検索データを登録
        /// </summary>
        /// <param name="Pos1">行数</param>
        /// <param name="Pos2">検索数</param>
        /// <param name="strContent">検索するところ</param>
        /// <param name="strWord">検索ワード</param>
        public bool SetKeyWord_Words(int Pos1, int Pos2,string strContent,string strWord)
        {
            bool blnRet = false;

            // Writing at Pos2 equal to the current pair count appends one pair (two slots) and
            // returns true. The array grows by only one pair, so Pos2 must not exceed the count.
            // Example: 4 fields and Pos2 1 give 6 fields, with slots 4 and 5 written.
            if (Pos2 >= intWordSortCount[Pos1])
            {
                intWordSortCount[Pos1]=intWordSortCount[Pos1] + 1;
                intKeyWordsCount[Pos1]=intKeyWordsCount[Pos1] + 2;

                string[] s = strKeyWords[Pos1];
                strKeyWords[Pos1] = new string[intKeyWordsCount[Pos1]];
                for (int l = 0; l < s.Length; l++)
                {
                    strKeyWords[Pos1][l] = s[l];
                }
                blnRet = true;
            }

            strKeyWords[Pos1][Pos2 *2 +2]=strContent;
            strKeyWords[Pos1][Pos2 * 2 +3] = strWord;
            SetLineData(Pos1);

            return blnRet;
        }

        /// <summary>
        /// 検索データを削除
        /// </summary>
        /// <param name="Pos1">行数</param>
        /// <param name="Pos2">検索数</param>
        public void DelKeyWord_Words(int Pos1, int Pos2)
        {
            intWordSortCount[Pos1] = intWordSortCount[Pos1] - 1;
            intKeyWordsCount[Pos1] = intKeyWordsCount[Pos1] - 2;

            string[] s = strKeyWords[Pos1];
            strKeyWords[Pos1] = new string[intKeyWordsCount[Pos1]];
            int m=0;
            for (int l = 0; l < s.Length; l++)
            {
                // Copies every slot except the two of pair Pos2. With 6 fields and Pos2 0, slots
                // 0, 1, 4 and 5 remain, and later pairs shift down one index.
                if (l != Pos2 * 2 + 2 && l != Pos2 * 2 + 3)
                {
                    strKeyWords[Pos1][m] = s[l]; 
                    m = m + 1;
                }
            }

            SetLineData(Pos1);
        }
        /// <summary>
        /// キーワード数
        /// </summary>
        /// <param name="i">行数</param>
        /// <returns></returns>
        public int GetKeyWordsCount(int i)
        {
            return intKeyWordsCount[i];
        }
        /// <summary>
        /// ソート数
        /// </summary>
        /// <param name="i">行数</param>
        /// <returns></returns>
        public int GetWordSortCount(int i)
        {
            return intWordSortCount[i];
        }
        /// <summary>
        /// 指定文字の行数を取得
        /// </summary>
        /// <param name="strPath">検索条件</param>
        /// <returns>int</returns>
        public int SearchPos(string strPath)
        {
            for (int l = 0; l < intLineCount; l++)
            {
                // Exact match, unlike ProgramPos, which matches substrings.
                if (strKeyWords[l][0] == strPath)
                {
                    return l;
                }
            }
            return -1;
        }
        /// <summary>
        /// 数字を変換
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public string ObjectName(string str)
        {
            string strRtn = null;
            int i = Convert.ToInt32(str);
            // Masking keeps only the bits of SEARCH_NO.ALL before choosing a label, and a value
            // matching no case returns null; Convert.ToInt32 throws on non-numeric text.
            int i2 = i & (int)SEARCH_NO.ALL;

            switch (i2)
            {
                case (int)SEARCH_NO.CH_NAME:
                    strRtn = "放送局";
                    break;
                case (int)SEARCH_NO.PG_NAME:
                    strRtn = "番組名";
                    break;
                case (int)SEARCH_NO.CONTENTS:
                    strRtn = "番組内容";
                    break;
                case (int)SEARCH_NO.PG_CH:
                    strRtn = "番組名+内容";
                    break;
                case (int)SEARCH_NO.GENRE:
                    strRtn = "ジャンル";
                    break;
                case (int)SEARCH_NO.ALL:
                    strRtn = "全体";
                    break;
            }

            return strRtn;
        }
        /// <summary>
        /// 文字を変換
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public int NameObject(string str)
        {
            // Unknown text, including null, leaves 0.
            int i = 0;

            switch (str)
            {
                case "全体":
                    i = (int)SEARCH_NO.ALL;
                    break;
                case "放送局":
                    i = (int)SEARCH_NO.CH_NAME;
                    break;
                case "番組名":
                    i = (int)SEARCH_NO.PG_NAME;
                    break;
                case "番組内容":
                    i = (int)SEARCH_NO.CONTENTS;
                    break;
                case "ジャンル":
                    i = (int)SEARCH_NO.GENRE;
                    break;
                case "番組名+内容":
                    i = (int)SEARCH_NO.PG_CH;
                    break;
            }

            return i;
        }

        /// <summary>
        /// 正規表現に引っかかるかチェックをする
        /// </summary>
        /// <param name="strRegex"></param>
        /// <returns></returns>
        private string CheckKeyWordRegex(string strRegex)
        {
            string sCheck = strRegex;

            // An empty pattern would match every programme, so an empty word, or one of "|" only,
            // is replaced by a fixed phrase that only matches text containing it.
            if (sCheck == null || sCheck.Trim(new char[] { '|' }) == "")
            {
                sCheck = "キーワードに何も入ってません";
            }
            sCheck = sCheck.Trim(new char[] { '|' });
            // Example: "|foo||bar|" becomes "foo|bar", so a leading, trailing or doubled separator
            // does not leave an empty alternative in the pattern.
            sCheck = sCheck.Replace("||", "|");

            return sCheck;
        }

        /// <summary>
        /// 検索文字列一致
        /// </summary>
        /// <param name="dataViewEx">対象の画面情報</param>
        /// <param name="filter">検索条件1</param>
        /// <param name="sort">検索条件2</param>
        /// <param name="intDataViewPos">指定行</param>
        /// <param name="intSerchPos">検索テキスト</param>
        /// <param name="intSerchCount">検索テキストの行数</param>
        /// <returns>bool</returns>
        public bool SearchWord(clsDataView dataViewEx, string filter, string sort, int intDataViewPos,int intSerchPos,int intSerchCount)
        {
            bool b = false;
            // i is the target code of pair intSerchCount of line intSerchPos, and s is its word
            // cleaned for use as a pattern; an invalid pattern makes the Regex constructor throw
            // ArgumentException.
            int i = Convert.ToInt32(GetKeyWord_Content(intSerchPos, intSerchCount));
            bool d = false;
            string s = GetKeyWord_Words(intSerchPos, intSerchCount);
            s = CheckKeyWordRegex(s);
            Regex rs = new Regex(s); 

            // With the NOT bit set, the target is reduced to its ALL bits and the match result is
            // inverted after the switch.
            if ((i & (int)SEARCH_NO.NOT) > 0)
            {
                i = i & (int)SEARCH_NO.ALL;
                d = true;
            }
            switch (i)
            {
                case (int)SEARCH_NO.CH_NAME:
                    b = rs.IsMatch(dataViewEx.Data(intDataViewPos, (int)GridData.CH_NAME));
                    break;
                case (int)SEARCH_NO.PG_NAME:
                    b = rs.IsMatch(dataViewEx.Data(intDataViewPos, (int)GridData.PGNAME));
                    break;
                case (int)SEARCH_NO.CONTENTS:
                    b = rs.IsMatch(dataViewEx.Data(intDataViewPos, (int)GridData.CONTENTS));
                    break;
                // Combined targets try their grid columns in order and stop at the first match, so
                // each acts as an OR over those columns.
                case (int)SEARCH_NO.PG_CH:
                    b = rs.IsMatch(dataViewEx.Data(intDataViewPos, (int)GridData.PGNAME));
                    if (!b)
                    {
                        b = rs.IsMatch(dataViewEx.Data(intDataViewPos, (int)GridData.CONTENTS));
                    }
                    break;
                case (int)SEARCH_NO.GENRE:
                    b = rs.IsMatch(dataViewEx.Data(intDataViewPos, (int)GridData.GENRE));
                    break;
                case (int)SEARCH_NO.ALL:
                    b = rs.IsMatch(dataViewEx.Data(intDataViewPos, (int)GridData.CH_NAME));
                    if (!b)
                    {
                        b = rs.IsMatch(dataViewEx.Data(intDataViewPos, (int)GridData.PGNAME));
                    }
                    if (!b)
                    {
                        b = rs.IsMatch(dataViewEx.Data(intDataViewPos, (int)GridData.CONTENTS));
                    }
                    if (!b)
                    {
                        b = rs.IsMatch(dataViewEx.Data(intDataViewPos, (int)GridData.GENRE));
                    }
                    break;
            }
            if (d)
            {
                if (b){ b = false; }
                else { b = true; }
            }

            //次
            if (b)
            {
                // On a match the next pair of the same line is tested, so the result is true only
                // when every pair from intSerchCount to the end matches. Example: pair 0 PG_NAME
                // "News" matches the title "Evening News". Pair 1 NOT+GENRE "Sports" matches the
                // genre "Sports", which inverts to false, so the line fails.
                intSerchCount++;
                if (intSerchCount < GetWordSortCount(intSerchPos))
                {
                    b = SearchWord(dataViewEx, filter, sort, intDataViewPos, intSerchPos, intSerchCount);
                }
            }

            return b;
        }
    }
}
