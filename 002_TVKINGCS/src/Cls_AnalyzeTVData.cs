/*
 * Splits one downloaded TV listing page into segments and pulls per-programme fields out of a
 * chosen segment: whether it is a programme, the listing URL, start and end times, title, summary
 * and genre. The constructor cuts the page at every "<td " marker. Each getter takes a segment
 * index and reads text between fixed markers through DataSubstring, which answers the word "Error"
 * when a marker is missing. IsProgram also has a side effect: on an hour-heading segment it stores
 * the hour in _AnalyzeTime, which EndTime reads later. Segments should therefore be visited in
 * index order, with IsProgram called before EndTime. The time, title, summary and genre getters
 * log failures through Write_Error_Log and return a fallback value.
 */
using System;
using System.IO;
using System.Text;

namespace TVKING_CS
{
    public class Cls_AnalyzeTVData
    {
        #region 定数
        /// <summary>
        /// Starts with a backslash because Write_Error_Log appends it directly to the current
        /// directory path.
        /// </summary>
        private const string _ERROR_FILE_NAME   = @"\TVKINGDAM_CS_Error_Log.txt";
        /// <summary>
        /// Sentinel that DataSubstring returns on any failed lookup; every getter compares its
        /// extraction result against it.
        /// </summary>
        private const string _ERROR_WORD        = "Error";
        /// <summary>
        /// Every occurrence of this cell opener is a segment boundary; the constructor swaps it for
        /// '}' and splits there.
        /// </summary>
        private const string _SEPARATE          = "<td ";
        private const string _URL_START         = "番組表 - <a href=\"";
        private const string _URL_END           = "\" target";
        /// <summary>
        /// GetProgramStartDay skips _STARTDAY_START_OFFSET (6) characters after this marker, then
        /// takes _STARTDAY_END_OFFSET (12) characters. It reads them as four year digits followed
        /// by two digits each for month, day, hour and minute.
        /// </summary>
        private const string _STARTDAY_START    = "a href=\"/iepg.tvpi?id=";
        private const int    _STARTDAY_START_OFFSET = 6;
        private const int    _STARTDAY_END_OFFSET   = 12;
        /// <summary>
        /// EndTime reads the rowspan value up to a quote followed by CRLF and adds it as minutes.
        /// The time-range text after _SPAN_START_RANGE, read up to the next space, supplies the
        /// hour and minute that EndTime subtracts.
        /// </summary>
        private const string _SPAN_START        = "rowspan=\"";
        private const string _SPAN_END          = "\"\r\n";
        private const string _SPAN_START_RANGE  = "<span class=\"time-range\">\r\n";
        private const string _SPAN_END_RANGE    = " ";
        /// <summary>
        /// GetProgramName finds this first, then the next "\"&gt;" after it, and takes the title
        /// text up to "&lt;/a&gt;".
        /// </summary>
        private const string _PROGRAM_START_FIRST  = ".action\" title=\"";
        private const string _PROGRAM_START_SECOND = "\">";
        private const string _PROGRAM_END          = "</a>";
        private const string _CONTENTS_START    = "<div class=\"summary\">";
        private const string _CONTENTS_END      = "</div>";
        /// <summary>
        /// GetProgramGenre takes the first class attribute value in the segment, whatever element
        /// it belongs to.
        /// </summary>
        private const string _GENRE_START       = "class=\"";
        private const string _GENRE_END         = "\">";
        #endregion

        #region ローカル変数
        private string _file;
        private string      strTVData;
        private string[]    strProgram;
        /// <summary>
        /// Hour from the most recent hour-heading segment seen by IsProgram; it stays 0 until such
        /// a heading is parsed, and EndTime uses it as the reference hour.
        /// </summary>
        private int         _AnalyzeTime;
        #endregion

        public Cls_AnalyzeTVData(string s, string file)
        {
            strTVData = s;
            // Any '}' already in the page also becomes a boundary, because the split runs on that
            // character. The text in front of the first "<td " becomes segment 0.
            strProgram = strTVData.Replace(_SEPARATE, "}").Split('}');

            _file = file;
        }

        /// <summary>
        /// 番組表に含まれる番組数
        /// </summary>
        public int Program_Count
        {
            get
            {
                // Counts every segment, headings and other non-programme cells included; valid
                // indexes for the getters run from 0 to this value minus 1.
                return strProgram.Length;
            }
        }

        /// <summary>
        /// 識別コード
        /// </summary>
        /// <param name="i">取得する番組表の番号</param>
        /// <returns>識別コードを持つ場合はtrue、それ以外はfalse</returns>
        public bool IsProgram(int i)
        {
            bool rtnbool = false;

            // Only a segment holding the iEPG reservation title counts as a programme; the
            // hour-heading branch below updates _AnalyzeTime but still returns false.
            if (strProgram[i].IndexOf(@"title=""iEPG 予約""") > -1)
            {
                rtnbool = true;
            }
            else if (strProgram[i].IndexOf("class=\"left-") > -1 && strProgram[i].IndexOf("<strong>") > -1)
            {
                // 時刻の見出しから現在の時刻を取得する
                string hour = DataSubstring(i, "<strong>\r\n", "", 0, " ", 0);
                // If the heading text is not found, _AnalyzeTime keeps its previous value. If it
                // is found but is not an integer, the failure is logged and the hour falls back to
                // 5.
                if (hour != _ERROR_WORD)
                {
                    try
                    {
                        _AnalyzeTime = Convert.ToInt32(hour);
                    }
                    catch
                    {
                        Write_Error_Log("現在の時刻", "取得失敗");
                        _AnalyzeTime = 5;
                    }
                }
            }

            return rtnbool;
        }

        /// <summary>
        /// URLがあるかの識別コード
        /// </summary>
        /// <param name="i">取得する番組表の番号</param>
        /// <returns>URLがある場合はtrue、それ以外はfalse</returns>
        public bool IsURL(int i)
        {
            bool rtnbool = false;

            // Only tests for the marker; GetURL performs the extraction itself.
            if (strProgram[i].IndexOf("component-header") > -1)
            {
                rtnbool = true;
            }

            return rtnbool;
        }

        /// <summary>
        /// 番組表が見つかったURLを取得する
        /// </summary>
        /// <param name="i">取得する番組表の番号</param>
        /// <returns>番組表にURLが示されている場合はそのURL、それ以外は空文字</returns>
        public string GetURL(int i)
        {
            string RtnURL;

            RtnURL = DataSubstring(i, _URL_START, "", 0, _URL_END, 0);
            // Unlike the other getters, a missing URL is not logged; the caller simply gets an
            // empty string.
            if (RtnURL == _ERROR_WORD)
            {
                RtnURL = "";
            }

            return RtnURL;
        }

        /// <summary>
        /// 番組開始日時
        /// </summary>
        /// <param name="i">取得する番組表の番号</param>
        /// <returns>成功する場合は番組開始日時、それ以外は既定の日時</returns>
        public DateTime GetProgramStartDay(int i)
        {
            DateTime dt;
            string date;
            // With no end word, DataSubstring's length is just the end offset. The result is
            // therefore exactly 12 characters starting 6 after the marker, or "Error" when the
            // marker is absent or the segment is too short.
            date = DataSubstring(i, _STARTDAY_START, "", _STARTDAY_START_OFFSET, "", _STARTDAY_END_OFFSET);
            if (date == _ERROR_WORD)
            {
                Write_Error_Log("放送開始日時", "取得失敗");
                // new DateTime() is DateTime.MinValue, the value callers receive on every failure
                // in this method.
                return new DateTime();
            }
            try
            {
                // The digits are regrouped as yyyy/MM/dd HH:mm before Convert.ToDateTime parses
                // them under the current culture. Non-numeric or out-of-range parts fall into the
                // catch below.
                date = date.Substring(0, 4) + "/" + date.Substring(4, 2) + "/" + date.Substring(6, 2) + " " + date.Substring(8, 2) + ":" + date.Substring(10, 2);
                dt = Convert.ToDateTime(date);
            }
            catch
            {
                Write_Error_Log("放送開始日時", "変換失敗");
                dt = new DateTime();
            }
            return dt;
        }

        /// <summary>
        /// 終了時間
        /// </summary>
        /// <returns>成功する場合は番組終了日時、それ以外は開始日時の30分後</returns>
        public DateTime EndTime(int i, DateTime startTime)
        {
            // The end time is the start time plus intMinutes minutes, where intMinutes = rowspan +
            // (_AnalyzeTime - rangeHour) * 60 - rangeMinute. With rowspan 60, heading hour 19 and
            // range "18:30", intMinutes = 60 + 60 - 30 = 90, which is 90 minutes after the start.
            DateTime dt = startTime;
            int intMinutes = 0;
            int intAnalyzeHour = 0;
            int intAnalyzeMinute = 0;
            string work = DataSubstring(i, _SPAN_START, "", 0, _SPAN_END, 0);
            string RangeTime = DataSubstring(i, _SPAN_START_RANGE, "", 0, _SPAN_END_RANGE, 0);

            if (work == _ERROR_WORD || RangeTime == _ERROR_WORD)
            {
                Write_Error_Log("番組終了日時", "取得失敗");
                return startTime.AddMinutes(30);
            }

            // Without a colon in the range text, both offsets stay 0, so the end time is just the
            // start plus the rowspan minutes.
            if (RangeTime.IndexOf(":") > -1)
            {
                string[] s = RangeTime.Split(':');
                try
                {
                    // The result depends on IsProgram having already been called on the hour
                    // heading that precedes segment i, since that call sets _AnalyzeTime.
                    intAnalyzeHour = _AnalyzeTime - Convert.ToInt32(s[0]);
                    intAnalyzeMinute = Convert.ToInt32(s[1]);
                }
                catch
                {
                    Write_Error_Log("番組終了日時", "変換失敗");
                    return startTime.AddMinutes(30);
                }
            }
            try
            {
                intMinutes = Convert.ToInt32(work) + intAnalyzeHour * 60 - intAnalyzeMinute;
                dt = dt.AddMinutes(intMinutes);
                // If the sum is zero or negative, the end would not come after the start, so a day
                // is added. For example, a sum of 0 gives the same clock time on the next day.
                if (dt.CompareTo(startTime) <= 0)
                {
                    dt = dt.AddDays(1);
                }
            }
            catch
            {
                Write_Error_Log("番組終了日時", "変換失敗");
                dt = startTime.AddMinutes(30);
            }
            return dt;
        }

        /// <summary>
        /// 番組名
        /// </summary>
        /// <param name="i">取得する番組表の番号</param>
        /// <returns>成功する場合は番組名、それ以外はerror</returns>
        public string GetProgramName(int i)
        {
            string work;
            work = DataSubstring(i, _PROGRAM_START_FIRST, _PROGRAM_START_SECOND, 0, _PROGRAM_END, 0);
            // On failure this returns a fixed message string rather than _ERROR_WORD, so callers
            // cannot test the result against "Error".
            if (work == _ERROR_WORD)
            {
                Write_Error_Log("番組名", "取得失敗");
                return "取得失敗";
            }

            try
            {
                work = ReplaceWords(work);
            }
            catch
            {
                Write_Error_Log("番組名", "変換失敗");
                work = "変換失敗";
            }

            return work;
        }

        /// <summary>
        /// 番組の内容
        /// </summary>
        /// <param name="i">取得する番組表の番号</param>
        /// <returns>成功する場合は番組の内容、それ以外はerror</returns>
        public string GetProgramContents(int i)
        {
            string work;

            // Text runs from the first summary div up to the first closing div after it, so a
            // nested div ends the summary early.
            work = DataSubstring(i, _CONTENTS_START, "", 0, _CONTENTS_END, 0);
            if (work == _ERROR_WORD)
            {
                Write_Error_Log("番組内容", "取得失敗");
                return "取得失敗";
            }

            try
            {
                work = ReplaceWords(work);
            }
            catch
            {
                Write_Error_Log("番組内容", "変換失敗");
                work = "変換失敗";
            }

            return work;
        }

        /// <summary>
        /// ジャンル
        /// </summary>
        /// <param name="i">取得する番組表の番号</param>
        /// <returns>成功する場合はジャンル、それ以外はerror</returns>
        public string GetProgramGenre(int i)
        {
            string work;
            work = DataSubstring(i, _GENRE_START, "", 0, _GENRE_END, 0);
            if (work == _ERROR_WORD)
            {
                Write_Error_Log("ジャンル", "取得失敗");
                return "取得失敗";
            }

            try
            {
                // Only these nine lowercase class names map to a genre label. Any other value,
                // including an unrelated class that happens to come first, yields an empty string.
                switch (work)
                {
                    case "movie":
                        work = "映画";
                        break;
                    case "sports":
                        work = "スポーツ";
                        break;
                    case "music":
                        work = "音楽";
                        break;
                    case "documentary":
                        work = "ドキュメンタリー／教養";
                        break;
                    case "drama":
                        work = "ドラマ";
                        break;
                    case "variety":
                        work = "バラエティ";
                        break;
                    case "anime":
                        work = "アニメ／特撮";
                        break;
                    case "news":
                        work = "ニュース";
                        break;
                    case "information":
                        work = "情報／ワイドショー";
                        break;
                    default:
                        work = "";
                        break;
                }
            }
            catch
            {
                Write_Error_Log("ジャンル", "変換失敗");
                work = "変換失敗";
            }
            return work;
        }

        /// <summary>
        /// 文字置き換え
        /// </summary>
        /// <param name="rep">置き換え前の文字</param>
        /// <returns>置き換え済み文字</returns>
        private string ReplaceWords(string rep)
        {
            // Normalises extracted text. The order matters: "&amp;" is turned back into "&" before
            // "&" is converted, otherwise it would become "＆amp;"; "<BR>" is removed before "<BR" so a
            // whole tag leaves no stray ">".
            string work;
            // Each StringEdit method returns a new string and leaves its own target unchanged, so
            // every pass is wrapped in a new StringEdit. For example, "［ＡＢ］１!" becomes "(ＡＢ)１！",
            // then "(AB)１！", then "(AB)1！".
            StringEdit se = new StringEdit(rep);

            // 括弧と記号を入れ替える
            se = new StringEdit(se.Replace_Change_Symbol(@"[［]］!?", @"(())！？", true));
            // アルファベットを半角に変更
            se = new StringEdit(se.Replace_Alphabet_Narrow(true));
            // 数字を半角に変更
            work = se.Replace_Value_Narrow(true);
            // 文字列の置き換え
            work = work.Replace("<WBR>", "");
            work = work.Replace("<wbr/>", "");
            work = work.Replace("<BR>", "");
            work = work.Replace("<BR", "");
            work = work.Replace("&amp;", "&");
            work = work.Replace("'", "’");
            work = work.Replace("&", "＆");
            work = work.Replace(",", "，");
            // Full-width spaces are first turned into ASCII spaces so that the next line removes
            // both kinds, leaving no spaces at all.
            work = work.Replace("　", " ");
            work = work.Replace(" ", "");

            // Text of 255 or more characters is cut to 254; a 300-character summary, for example,
            // keeps its first 254.
            if (work.Length >= 255)
            {
                work = work.Substring(0, 254);
            }

            return work;
        }

        /// <summary>
        /// Looks in segment pos for startFirstWord, then for startSecondWord after it, skips
        /// startOffset more characters, and takes text up to endWord plus endOffset characters. An
        /// empty marker skips its step: with no start words the text begins at index 0, and with no
        /// end word the length is just endOffset. GetURL, for instance, passes only a start and an
        /// end word and gets back what lies between them.
        /// </summary>
        private string DataSubstring(int pos, string startFirstWord, string startSecondWord, int startOffset, string endWord, int endOffset)
        {
            int intStart = 0;
            int intLength = 0;
            string rtnWords = _ERROR_WORD;

            if (startFirstWord != "")
            {
                intStart = strProgram[pos].IndexOf(startFirstWord);
                if (intStart == -1)
                {
                    return rtnWords;
                }
                intStart = intStart + startFirstWord.Length;
            }
            if (startSecondWord != "")
            {
                // The second word is searched from the end of the first, so only a match lying
                // after the first word counts.
                intStart = strProgram[pos].IndexOf(startSecondWord, intStart);
                if (intStart == -1)
                {
                    return rtnWords;
                }
                intStart = intStart + startSecondWord.Length;
            }

            intStart = intStart + startOffset;
            if (endWord != "")
            {
                // If endWord is missing, intLength becomes negative. The check below only catches
                // the case where intStart is 0; any other negative length makes Substring throw, and
                // that is caught below, so the result is still "Error".
                intLength = strProgram[pos].IndexOf(endWord, intStart) - intStart;
                if (intLength == -1)
                {
                    return rtnWords;
                }
            }
            // For GetProgramStartDay no end word is given, so intLength is still 0 here and
            // becomes 12.
            intLength = intLength + endOffset;

            try
            {
                rtnWords = strProgram[pos].Substring(intStart, intLength);
            }
            catch
            {
                rtnWords = _ERROR_WORD;
            }

            return rtnWords;
        }

        private void Write_Error_Log(string head, string contents)
        {
            // Appends one tab-separated line: the time to the minute, the file name given to the
            // constructor, the field name and the failure kind. The file is opened and closed on
            // every call.
            string FileName = System.Environment.CurrentDirectory + _ERROR_FILE_NAME;
            StreamWriter sw = new StreamWriter(FileName, true, System.Text.Encoding.Default);

            sw.WriteLine(System.DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "\t" + _file + "\t" + head + "\t" + contents);
            sw.Close();
        }
    }
}
