/*
 * Splits one page of schedule HTML into program chunks and reads fields out of a chunk by its
 * index. Callers loop from 0 to Program_Count - 1, use IsProgram to keep only real program chunks,
 * and pass the same index to the Get methods. Each getter finds fixed marker text in the chunk and
 * cuts a substring at a fixed offset from it, so every getter depends on the page keeping that
 * exact markup.
 */
using System;
using System.Windows.Forms;

namespace TVKING_CS
{
    /// <summary>
    /// Cls_AnalyzeTVData の概要の説明です。
    /// </summary>
    public class Cls_AnalyzeTVData
    {
        private string strTVData;
        /// <summary>
        /// Chunk 0 is the text before the first genre cell. Each later chunk starts with whatever
        /// text followed "genre-" in the page.
        /// </summary>
        private string[] strProgram;

        public Cls_AnalyzeTVData(string s)
        {
            strTVData=s;
            // The marker is first rewritten to '}' and the text is then split on that character,
            // so any '}' already in the page also becomes a split point.
            strProgram=strTVData.Replace("<TD class=\"schedule genre-", "}").Split('}');
        }
        /// <summary>
        /// The count includes the leading non-program chunk, which is why callers need IsProgram.
        /// </summary>
        public int Program_Count
        {
            get
            {
                return strProgram.Length;
            }
        }

        public bool IsProgram(int i)
        {
            bool blReturn = false;
            if ((strProgram[i].IndexOf("title=\"iEPG 予約\"") >(-1)))
            {
                blReturn=true;
            }

            return blReturn;
        }
        public int GetProgramSpan(int i)
        {
            // The number starts 8 characters past the match, which is the marker's length, and
            // runs up to the chunk's first '>'.
            int intStart = strProgram[i].IndexOf("rowSpan=") + 8;
            int intEnd = strProgram[i].IndexOf(">") - intStart;


            int lngReturn;
            try
            {
                lngReturn = Convert.ToInt32(strProgram[i].Substring(intStart, intEnd));
            }
            catch
            {
                // A missing marker, a '>' before the number or non-numeric text makes Substring or
                // Convert throw. The chunk is then shown in an error box and the span comes back
                // as 0.
                lngReturn = 0;
                MessageBox.Show(strProgram[i], "番組の長さ取得エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return lngReturn;
        }

        public string GetProgramStartDay(int i)
        {
            // 19 is the length of the matched link text. The extra 3 skips the first three id
            // characters, so id characters 3 to 10 are read as year, month and day and joined with
            // slashes.
            int intStart = strProgram[i].IndexOf("href=\"iepg.tvpi?id=")+19+3;
			int intEnd = 4;
			string strReturn = strProgram[i].Substring(intStart, intEnd)+"/";
			strReturn=strReturn+ strProgram[i].Substring(intStart+4, 2)+"/";
			strReturn=strReturn+ strProgram[i].Substring(intStart+6, 2);

            return strReturn;
        }
        public string GetProgramStartTime(int i)
        {
            // This reads the same id as GetProgramStartDay, and id characters 11 to 14 become
            // HH:mm.
            int intStart = strProgram[i].IndexOf("href=\"iepg.tvpi?id=")+19+11;
			int intEnd = 2;
			string strReturn = strProgram[i].Substring(intStart, intEnd)+":";
			strReturn=strReturn+ strProgram[i].Substring(intStart+2, 2);

            return strReturn;
        }
        public string GetProgramName(int i)
        {
            // The name starts 46 characters after the match, which is 19 past the end of the
            // 27-character marker, and ends at the next closing anchor. If a marker is missing,
            // Substring throws to the caller.
            int intStart = strProgram[i].IndexOf("A href=\"schedule.action?id=") + 46;
            int intEnd = strProgram[i].IndexOf("</A>", intStart) - intStart;
            string strReturn = strProgram[i].Substring(intStart, intEnd);

            // When the anchor wraps an image, the image's title text up to " alt" is used instead.
            if (strReturn.IndexOf("<IMG title=") > (-1))
            {
                intStart = strReturn.IndexOf("IMG title=") + 10;
                intEnd = strReturn.IndexOf(" alt", intStart) - intStart;
                strReturn = strReturn.Substring(intStart, intEnd);
            }

            StringEdit objSE = new StringEdit(strReturn);
            strReturn=objSE.Replace_Change_Symbol("[［]］", "(())", true);

            strReturn = strReturn.Replace("<WBR>", "");
            // "&amp;" is unescaped before a lone '&' is widened, so both forms end up as "＆".
            // Apostrophes and ASCII commas also become full-width forms.
            strReturn = strReturn.Replace("&amp;", "&");
            strReturn = strReturn.Replace("'", "’");
            strReturn = strReturn.Replace("&", "＆");
            strReturn = strReturn.Replace(",", "，");
            return strReturn;
        }

        public string GetProgramContents(int i)
        {
            // The contents run from 19 characters past the summary marker, which is its length, up
            // to the next closing div.
            int intStart = strProgram[i].IndexOf("<DIV class=summary>") + 19;
            int intEnd = strProgram[i].IndexOf("</DIV>", intStart) - intStart;

            string strReturn = strProgram[i].Substring(intStart, intEnd);

            StringEdit objSE = new StringEdit(strReturn);
            strReturn=objSE.Replace_Change_Symbol("[［]］", "(())", true);
            strReturn = strReturn.Replace("<WBR>", "");
            strReturn = strReturn.Replace("&amp;", "&");
            strReturn = strReturn.Replace("'", "’");
            strReturn = strReturn.Replace("&", "＆");
            strReturn = strReturn.Replace(",", "，");
            return strReturn;
        }

        public string GetProgramGenre(int i)
        {
            int intStart = 0;
            // The genre code is the text from the chunk start up to the rowSpan quote, which is
            // the text that followed "genre-" in the constructor's split marker.
            int intEnd = strProgram[i].IndexOf("\" rowSpan") - intStart;
            string strGenreCode = "";
            try
            {
                strGenreCode = strProgram[i].Substring(intStart, intEnd);
            }
            catch
            {
                // Without a rowSpan the length is negative, so Substring throws and the chunk is
                // shown in an error box.
                strGenreCode = "";
                MessageBox.Show(strProgram[i], "番組ジャンル取得エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            string strReturn;
            // Only the seven listed codes map to names. Any other code, including the empty one,
            // gives "".
            switch (strGenreCode)
            {
                case "80000":
                        strReturn="映画";
                        break;
                    
                case "16000":
                        strReturn="スポーツ";
                        break;
                    
                case "32000":
                        strReturn="音楽";
                        break;
                    
                case "117000":
                        strReturn="子供向け／教育";
                        break;
                    
                case "48000":
                        strReturn="ドラマ／演劇";
                        break;
                    
                case "96000":
                        strReturn="バラエティ";
                        break;
                    
                case "112000":
                        strReturn="アニメ";
                        break;
                    
                default:
                        strReturn="";
                        break;
            }

            return strReturn;
        }
    }
}
