/*
 * Wraps one string given to the constructor and offers edits on it: replacing words, inserting,
 * removing or overwriting at a counted position from either end, cutting out or moving spans, and
 * converting digits and Latin letters between full width and ASCII. Every method copies strTarget
 * into a local, edits the copy and returns it, so strTarget never changes after construction. To
 * apply several edits in a row, wrap each result in a new StringEdit, as
 * Cls_AnalyzeTVData.ReplaceWords does. The width conversions and Replace_Change_Symbol share one
 * loop: find the next listed character with IndexOfAny, swap in its counterpart, and resume one
 * character later.
 */
using System;

namespace TVKING_CS
{
    /// <summary>
    /// StringEdit の概要の説明です。
    /// </summary>
    public class StringEdit
    {
        /// <summary>
        /// Set once by the constructor; no method assigns to it.
        /// </summary>
        private string strTarget;
        /// <summary>
        /// The characters that the conversions below look for: each one searches the text for
        /// the characters of one table.
        /// </summary>
        public string NUMBER_WIDE = "０１２３４５６７８９";
        /// <summary>
        /// Each table only decides which characters the matching method stops at. The switch inside
        /// that method picks the replacement, so a character added to a table without a matching
        /// case is copied unchanged. These are public fields read at call time, so a caller can
        /// change them before a conversion.
        /// </summary>
        public string NUMBER_NARROW = "0123456789";
        public string ALPHABET_WIDE = "ＡＢＣＤＥＦＧＨＩＪＫＬＭＮＯＰＱＲＳＴＵＶＷＸＹＺａｂｃｄｅｆｇｈｉｊｋｌｍｎｏｐｑｒｓｔｕｖｗｘｙｚ";
        public string ALPHABET_NARROW = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="s">対象となる文字列</param>
        public StringEdit(string s)
        {
            strTarget = s;
        }

        /// <summary>
        /// Returns the unedited target, not the result of any earlier method call.
        /// </summary>
        public override string ToString()
        {
            return strTarget;
        }

        /// <summary>
        /// 指定した文字を入れ替えする
        /// </summary>
        /// <param name="strBeforeWord">変更前の文字</param>
        /// <param name="strAfterWord">変更後の文字</param>
        /// <param name="booAllSeek">すべて変更する場合は、true。</param>
        /// <returns>文字の入れ替え後の文字列</returns>
        public string Replace_Normal(string strBeforeWord, string strAfterWord, bool booAllSeek)
        {
            int intPosition = 0;
            int intFound;
            string strWork = strTarget;
            string strBW;
            string strAW;
            string strT;
            int intBeforeWordLength;

            intBeforeWordLength = strBeforeWord.Length;

            // An empty before-word would match at every index, and with an empty after-word the
            // position would never advance, so the text is returned unchanged instead.
            if (strBeforeWord == "")
            {
                return strWork;
            }

            while (strWork.IndexOf(strBeforeWord, intPosition) != -1)
            {
                strBW = "";
                strAW = "";
                strT = "";

                intFound = strWork.IndexOf(strBeforeWord, intPosition);
                // The next search resumes just after the inserted after-word, so text inside a
                // replacement is never matched again. For example, "aXbXc" with "X" replaced by
                // "YY": the match at 1 gives "aYYbXc" and resumes at 3; the match at 4 gives
                // "aYYbYYc"; the search from 6 finds nothing.
                intPosition = intFound + strAfterWord.Length;

                strBW = strWork.Substring(0, intFound);
                strAW = strAfterWord;
                // When the match ends the string, nothing follows it and the tail stays empty.
                if (strWork.Length > intFound + intBeforeWordLength)
                {
                    strT = strWork.Substring(intFound + intBeforeWordLength, strWork.Length - (intFound + intBeforeWordLength));
                }

                strWork = strBW + strAW + strT;

                // With booAllSeek false only the first match is replaced.
                if (booAllSeek == false)
                {
                    break;
                }
            }

            return strWork;
        }

        /// <summary>
        /// 指定した文字を入れ替えする : Before, After 
        /// </summary>
        /// <param name="intPosition">before / after</param>
        /// <param name="strBeforeWord">Before Word</param>
        /// <param name="strAfterWord">Replace Word</param>
        /// <returns>After String</returns>
        public string Replace_BeforeAfter(int intPosition, string strBeforeWord, string strAfterWord)
        {
            int intCount = strBeforeWord.Length;
            int intPos = 0;
            string strWork = strTarget;
            string strPart1;
            string strPart2;

            // Only the first match of strBeforeWord is used; when there is none, the text comes
            // back unchanged.
            intPos = strWork.IndexOf(strBeforeWord, intPos);

            if (intPos != -1)
            {
                strPart1 = "";
                strPart2 = "";
                // With intPosition 0, everything in front of the match is replaced by
                // strAfterWord, and the match and the rest are kept. Any other value keeps
                // everything up to and including the match and replaces what follows. For
                // "abc=def" with "=" and "X", 0 gives "X=def" and 1 gives "abc=X".
                if (intPosition == 0)
                {
                    strPart1 = strAfterWord;
                    if (strWork.Length >= intPos + (strWork.Length - intPos))
                    {
                        strPart2 = strWork.Substring(intPos, strWork.Length - intPos);
                    }
                }
                else
                {
                    // The kept head includes the matched word itself, so "key=value" with "=" and
                    // "1" gives "key=1".
                    strPart1 = strWork.Substring(0, intPos + intCount);
                    strPart2 = strAfterWord;
                }

                strWork = strPart1 + strPart2;
            }

            return strWork;
        }

        /// <summary>
        /// 指定した文字列を挿入する : 文字数の前または後で追加
        /// </summary>
        /// <param name="intPosition">挿入する位置キャラクタ番号</param>
        /// <param name="strWord">挿入する文字</param>
        /// <returns>挿入後の文字列</returns>
        public string Place_Insert(int intPosition, string strWord)
        {
            string strWork = strTarget;

            // Zero or positive counts from the front: the word goes in before that index, and an
            // index at or past the end appends it. For "abcd" with "W", 1 gives "aWbcd" and 9
            // gives "abcdW".
            if (intPosition > -1)
            {
                //正の値はpositionの前と考える
                if (strWork.Length > intPosition)
                {
                    strWork = strWork.Insert(intPosition, strWord);
                }
                else
                {
                    strWork = strWork + strWord;
                }
            }
            else
            {
                //負の値はpositionの次と考える
                int intPos;
                // Negative counts from the back: -1 means after the last character, -2 after the
                // second from last, and so on. For "abcd" with "W", -1 appends ("abcdW"), -2
                // inserts at 4 - 1 = 3 ("abcWd"), and -4 inserts at 1 ("aWbcd"). When the count
                // reaches past the front, as -5 does, the word is put first.
                intPos = intPosition + 1;
                if (strWork.Length > intPos * -1)
                {
                    strWork = strWork.Insert(strWork.Length + intPos, strWord);
                }
                else
                {
                    strWork = strWord + strWork;
                }
            }

            return strWork;
        }

        /// <summary>
        /// 指定した文字列削除する : 文字数の前または後で削除
        /// </summary>
        /// <param name="intPosition">削除する位置キャラクタ番号</param>
        /// <param name="strWord">削除する文字</param>
        /// <returns>削除後の文字列</returns>
        public string Place_Remove(int intPosition, string strWord)
        {
            string strWork = strTarget;
            int intWordLength;

            // Only the length of strWord matters. Its characters are never compared with the text,
            // so this removes that many characters at the position, whatever they are.
            intWordLength = strWord.Length;

            // From the front, up to the word's length is removed starting at the index. If fewer
            // characters remain, everything from the index to the end goes, and an index at or
            // past the end changes nothing. For "abcdef" with a two-letter word, 2 gives "abef"
            // and 5 gives "abcde".
            if (intPosition > -1)
            {
                //正の値はpositionの前と考える
                if (strWork.Length > intPosition + intWordLength)
                {
                    strWork = strWork.Remove(intPosition, intWordLength);
                }
                else if (strWork.Length > intPosition)
                {
                    strWork = strWork.Remove(intPosition, strWork.Length - intPosition);
                }
            }
            else
            {
                //負の値はpositionの次と考える
                int intPos;

                // From the back, the removed span ends just before the last -(intPosition+1)
                // characters. For "abcdef" with a two-letter word, -1 gives "abcd". If the span
                // would start before index 0, everything in front of that kept tail is removed, so
                // -5 gives "cdef". A count reaching past the front, such as -7, leaves the text
                // unchanged.
                intPos = intPosition + 1;
                if (strWork.Length > intPos * -1 + intWordLength)
                {
                    // The start index is length + intPos - word length. For "abcdef" at -2 with a
                    // two-letter word that is 6 - 1 - 2 = 3, so "de" goes and "abcf" is left.
                    strWork = strWork.Remove(strWork.Length + intPos - intWordLength, intWordLength);
                }
                else if (strWork.Length > intPos * -1)
                {
                    strWork = strWork.Remove(0, strWork.Length + intPos);
                }
            }

            return strWork;
        }

        /// <summary>
        /// 指定した文字列を置き換える　: 置き換える文字列がない場合は追加、指定部分の上書きされる
        /// </summary>
        /// <param name="intPosition">置き換える位置キャラクタ番号</param>
        /// <param name="strWord">置き換える文字</param>
        /// <returns>置き換え後の文字列</returns>
        public string Place_Replace(int intPosition, string strWord)
        {
            int intWordLength;
            string strWork = strTarget;
            string strPart1 = "";
            string strPart2 = "";
            string strPart3 = "";

            // Overwrites as many characters as strWord is long. The result keeps the original
            // length except when the position lies outside the text, where the whole word is added
            // instead.
            intWordLength = strWord.Length;

            // Positive positions count from the front. For "abcdef" with "XY", 2 gives "abXYef".
            // For "abcd" with "XYZ", 2 gives "abXY" because the word is cut to the two characters
            // left, and 4 or more appends the word to give "abcdXYZ".
            if (intPosition > 0)
            {
                //正の値に指定した文字位置から置き換える
                if (strWork.Length > intPosition + intWordLength)
                {
                    //指定文字位置と指定文字数を含む前後に文字列が存在する 
                    strPart1 = strWork.Substring(0, intPosition);
                    strPart3 = strWork.Substring(intPosition + intWordLength, strWork.Length - (intPosition + intWordLength));
                    strPart2 = strWord;
                }
                else if (strWork.Length > intPosition)
                {
                    //指定数分の文字はない
                    int intCount;
                    // intCount is how many characters remain from the position to the end; only
                    // that many characters of the word are used.
                    intCount = strWork.Length - intPosition;

                    strPart1 = strWork.Substring(0, intPosition);
                    strPart2 = strWord.Substring(0, intCount);
                }
                else
                {
                    //置き換える文字列がないので後ろに追加
                    strPart1 = strWork;
                    strPart2 = strWord;
                }

            }
            else if (intPosition < 0)
            {
                //負の値は文字列長さ+負の値から置き換える
                int intPos;
                // Negative positions count from the back as in Place_Insert: the overwritten span
                // ends just before the last -(intPosition+1) characters. For "abcdef" with "XY",
                // -1 gives "abcdXY" and -2 gives "abcXYf".
                intPos = intPosition + 1;

                if (strWork.Length > intPos * -1 + intWordLength)
                {
                    //指定文字位置と指定文字数を含む前後に文字列が存在する 
                    strPart3 = strWork.Substring(strWork.Length + intPos, intPos * -1);
                    // The front part's length is the text length minus the kept tail and the word
                    // length, for example 6 - (1 + 2) = 3 for "abcdef" at -2.
                    strPart1 = strWork.Substring(0, strWork.Length - (intPos * -1 + intWordLength));
                    strPart2 = strWord;
                }
                else if (strWork.Length > intPos * -1)
                {
                    //指定数分の文字はない
                    int intCount;
                    // When the span would start before index 0, only the first intCount characters
                    // of the word are used and the tail is kept, so the length stays the same.
                    // "abc" with "XYZ" at -2 gives "XYc". If the kept tail would already be the
                    // whole text, the word is put in front instead.
                    intCount = strWork.Length + intPos;

                    strPart3 = strWork.Substring(strWork.Length + intPos, intPos * -1);
                    strPart2 = strWord.Substring(0, intCount);
                }
                else
                {
                    //置き換える文字列がないので前に追加
                    strPart2 = strWord;
                    strPart3 = strWork;
                }

            }
            else
            {
                //始めからWordを置き換える
                if (strWork.Length > intWordLength)
                {
                    strPart2 = strWord;
                    // Everything after the overwritten start is kept, so "abcdef" with "XY" at 0
                    // gives "XYcdef".
                    strPart3 = strWork.Substring(intWordLength, strWork.Length - intWordLength);
                }
                else
                {
                    strPart2 = strWord.Substring(0, strWork.Length);
                }
            }

            strWork = strPart1 + strPart2 + strPart3;

            return strWork;
        }

        /// <summary>
        /// 指定される文字の間にある文字列を置き換える
        /// </summary>
        /// <param name="strHead">指定する前の文字</param>
        /// <param name="strRear">指定する後の文字</param>
        /// <param name="strWord">空白の部分を入れ替える文字(空白でも可)</param>
        /// <returns>入れ替え後の文字列</returns>
        public string BeforeAfterWord_Replace(string strHead, string strRear, string strWord)
        {
            string strWork = strTarget;
            string strW1;
            string strW2;

            strW1 = "";
            strW2 = "";

            // Both markers are required; an empty one leaves the text unchanged.
            if (strHead == "" || strRear == "")
            {
                return strWork;
            }

            int intPos;
            int intPos2;

            // Each marker's first occurrence is searched from the start independently. A rear
            // marker that first appears before the head therefore blocks the replacement, even if
            // another rear marker follows the head.
            intPos = strWork.IndexOf(strHead);
            intPos2 = strWork.IndexOf(strRear);

            // The span from the head's first character through the rear's last character, markers
            // included, is replaced by strWord. For "x<a>y</a>z" with "<a>" and "</a>", the head
            // is at 1 and the rear at 5, giving "x" + strWord + "z".
            if (intPos > -1 && intPos2 > -1 && intPos < intPos2)
            {
                strW1 = strWork.Substring(0, intPos);
                // When the rear marker ends the text, nothing follows it and strW2 stays empty.
                if (strWork.Length - intPos2 - strRear.Length > 0)
                {
                    strW2 = strWork.Substring(intPos2 + strRear.Length, strWork.Length - intPos2 - strRear.Length);
                }
                strWork = strW1 + strWord + strW2;
            }

            return strWork;
        }

        /// <summary>
        /// Keeps the first intHold characters, puts the text from intPosition to the end next, and
        /// moves the span between intHold and intPosition to the end. For "abcdef" with intPosition
        /// 4 and intHold 1, "a" + "ef" + "bcd" gives "aefbcd".
        /// </summary>
        public string BeforeAfterChange(int intPosition, int intHold)
        {
            string strWork = strTarget;
            string strFirst;
            string strLast;
            string strTemp;

            strFirst = "";
            strLast = "";
            strTemp = "";

            // intPosition must lie strictly inside the text and not before intHold, and intHold
            // must be shorter than the text; otherwise the text is returned unchanged. When the
            // two values are equal, the moved span is empty and nothing changes.
            if (intPosition <= 0 || intPosition >= strWork.Length || intHold >= strWork.Length)
            {
                return strWork;
            }
            else if (intPosition < intHold)
            {
                return strWork;
            }

            // strTemp is the span that moves to the end; strLast is the part that moves forward to
            // follow the kept head.
            strFirst = strWork.Substring(0, intHold);
            strTemp = strWork.Substring(intHold, intPosition - intHold);
            strLast = strWork.Substring(intPosition, strWork.Length - intPosition);

            return strFirst + strLast + strTemp;
        }

        /// <summary>
        /// 指定される数値を半角に入れ替える
        /// </summary>
        /// <param name="booAllSeek">全部半角に入れ替える場合は、true。</param>
        /// <returns>入れ替え後の文字列</returns>
        public string Replace_Value_Narrow(bool booAllSeek)
        {
            // Scans from left to right: each full-width digit found by IndexOfAny is replaced by
            // its ASCII digit, and the search resumes one character later. One character replaces
            // one character, so positions after the swap stay valid. For example, "第１２回" becomes
            // "第12回"; with booAllSeek false only the first digit changes, giving "第1２回".
            int intPosition = 0;
            string strWork = strTarget;
            char[] cBW = NUMBER_WIDE.ToCharArray();
            string strAW;
            string strT;

            while (intPosition != -1)
            {
                // IndexOfAny returns -1 once no listed digit remains, which ends the loop.
                intPosition = strWork.IndexOfAny(cBW, intPosition);

                if (intPosition != -1)
                {
                    string strNum;

                    strNum = strWork.Substring(intPosition, 1);
                    switch (strNum)
                    {
                        case "０":
                            strNum = "0";
                            break;
                        case "１":
                            strNum = "1";
                            break;
                        case "２":
                            strNum = "2";
                            break;
                        case "３":
                            strNum = "3";
                            break;
                        case "４":
                            strNum = "4";
                            break;
                        case "５":
                            strNum = "5";
                            break;
                        case "６":
                            strNum = "6";
                            break;
                        case "７":
                            strNum = "7";
                            break;
                        case "８":
                            strNum = "8";
                            break;
                        case "９":
                            strNum = "9";
                            break;
                    }

                    strAW = "";
                    strT = "";
                    strAW = strWork.Substring(0, intPosition);
                    if (strWork.Length > intPosition + 1)
                    {
                        strT = strWork.Substring(intPosition + 1, strWork.Length - (intPosition + 1));
                    }

                    strWork = strAW + strNum + strT;

                    intPosition++;
                    if (booAllSeek == false)
                    {
                        break;
                    }
                    else
                    {
                        // Stopping here also ends the loop when the last character has just been
                        // replaced.
                        if (intPosition >= strWork.Length)
                        {
                            break;
                        }
                    }
                }
            }

            return strWork;
        }

        /// <summary>
        /// 指定される数値を全角に入れ替える
        /// </summary>
        /// <param name="booAllSeek">全部全角に入れ替える場合は、true。</param>
        /// <returns>入れ替え後の文字列</returns>
        public string Replace_Value_Wide(bool booAllSeek)
        {
            // Mirror of Replace_Value_Narrow, turning ASCII digits into full-width ones. "No.12"
            // becomes "No.１２"; with booAllSeek false it becomes "No.１2".
            int intPosition = 0;
            string strWork = strTarget;
            char[] cBW = NUMBER_NARROW.ToCharArray();
            string strAW;
            string strT;

            while (intPosition != -1)
            {
                intPosition = strWork.IndexOfAny(cBW, intPosition);

                if (intPosition != -1)
                {
                    string strNum;

                    strNum = strWork.Substring(intPosition, 1);
                    switch (strNum)
                    {
                        case "0":
                            strNum = "０";
                            break;
                        case "1":
                            strNum = "１";
                            break;
                        case "2":
                            strNum = "２";
                            break;
                        case "3":
                            strNum = "３";
                            break;
                        case "4":
                            strNum = "４";
                            break;
                        case "5":
                            strNum = "５";
                            break;
                        case "6":
                            strNum = "６";
                            break;
                        case "7":
                            strNum = "７";
                            break;
                        case "8":
                            strNum = "８";
                            break;
                        case "9":
                            strNum = "９";
                            break;
                    }

                    strAW = "";
                    strT = "";
                    strAW = strWork.Substring(0, intPosition);
                    if (strWork.Length > intPosition + 1)
                    {
                        strT = strWork.Substring(intPosition + 1, strWork.Length - (intPosition + 1));
                    }

                    strWork = strAW + strNum + strT;

                    intPosition++;
                    if (booAllSeek == false)
                    {
                        break;
                    }
                    else
                    {
                        if (intPosition >= strWork.Length)
                        {
                            break;
                        }
                    }
                }
            }

            return strWork;
        }

        /// <summary>
        /// 指定されるアルファベットを半角に入れ替える
        /// </summary>
        /// <param name="booAllSeek">全部半角に入れ替える場合は、true。</param>
        /// <returns>入れ替え後の文字列</returns>
        public string Replace_Alphabet_Narrow(bool booAllSeek)
        {
            // Same scan as Replace_Value_Narrow over full-width Latin letters of both cases; other
            // characters, full-width digits included, pass through. "ＴＶ１" becomes "TV１", so the
            // digits need Replace_Value_Narrow as well.
            int intPosition = 0;
            string strWork = strTarget;
            char[] cBW = ALPHABET_WIDE.ToCharArray();
            string strAW;
            string strT;

            while (intPosition != -1)
            {
                intPosition = strWork.IndexOfAny(cBW, intPosition);

                if (intPosition != -1)
                {
                    string strAlpha;

                    strAlpha = strWork.Substring(intPosition, 1);
                    switch (strAlpha)
                    {
                        case "Ａ":
                            strAlpha = "A";
                            break;
                        case "Ｂ":
                            strAlpha = "B";
                            break;
                        case "Ｃ":
                            strAlpha = "C";
                            break;
                        case "Ｄ":
                            strAlpha = "D";
                            break;
                        case "Ｅ":
                            strAlpha = "E";
                            break;
                        case "Ｆ":
                            strAlpha = "F";
                            break;
                        case "Ｇ":
                            strAlpha = "G";
                            break;
                        case "Ｈ":
                            strAlpha = "H";
                            break;
                        case "Ｉ":
                            strAlpha = "I";
                            break;
                        case "Ｊ":
                            strAlpha = "J";
                            break;
                        case "Ｋ":
                            strAlpha = "K";
                            break;
                        case "Ｌ":
                            strAlpha = "L";
                            break;
                        case "Ｍ":
                            strAlpha = "M";
                            break;
                        case "Ｎ":
                            strAlpha = "N";
                            break;
                        case "Ｏ":
                            strAlpha = "O";
                            break;
                        case "Ｐ":
                            strAlpha = "P";
                            break;
                        case "Ｑ":
                            strAlpha = "Q";
                            break;
                        case "Ｒ":
                            strAlpha = "R";
                            break;
                        case "Ｓ":
                            strAlpha = "S";
                            break;
                        case "Ｔ":
                            strAlpha = "T";
                            break;
                        case "Ｕ":
                            strAlpha = "U";
                            break;
                        case "Ｖ":
                            strAlpha = "V";
                            break;
                        case "Ｗ":
                            strAlpha = "W";
                            break;
                        case "Ｘ":
                            strAlpha = "X";
                            break;
                        case "Ｙ":
                            strAlpha = "Y";
                            break;
                        case "Ｚ":
                            strAlpha = "Z";
                            break;
                        case "ａ":
                            strAlpha = "a";
                            break;
                        case "ｂ":
                            strAlpha = "b";
                            break;
                        case "ｃ":
                            strAlpha = "c";
                            break;
                        case "ｄ":
                            strAlpha = "d";
                            break;
                        case "ｅ":
                            strAlpha = "e";
                            break;
                        case "ｆ":
                            strAlpha = "f";
                            break;
                        case "ｇ":
                            strAlpha = "g";
                            break;
                        case "ｈ":
                            strAlpha = "h";
                            break;
                        case "ｉ":
                            strAlpha = "i";
                            break;
                        case "ｊ":
                            strAlpha = "j";
                            break;
                        case "ｋ":
                            strAlpha = "k";
                            break;
                        case "ｌ":
                            strAlpha = "l";
                            break;
                        case "ｍ":
                            strAlpha = "m";
                            break;
                        case "ｎ":
                            strAlpha = "n";
                            break;
                        case "ｏ":
                            strAlpha = "o";
                            break;
                        case "ｐ":
                            strAlpha = "p";
                            break;
                        case "ｑ":
                            strAlpha = "q";
                            break;
                        case "ｒ":
                            strAlpha = "r";
                            break;
                        case "ｓ":
                            strAlpha = "s";
                            break;
                        case "ｔ":
                            strAlpha = "t";
                            break;
                        case "ｕ":
                            strAlpha = "u";
                            break;
                        case "ｖ":
                            strAlpha = "v";
                            break;
                        case "ｗ":
                            strAlpha = "w";
                            break;
                        case "ｘ":
                            strAlpha = "x";
                            break;
                        case "ｙ":
                            strAlpha = "y";
                            break;
                        case "ｚ":
                            strAlpha = "z";
                            break;
                    }

                    strAW = "";
                    strT = "";
                    strAW = strWork.Substring(0, intPosition);
                    if (strWork.Length > intPosition + 1)
                    {
                        strT = strWork.Substring(intPosition + 1, strWork.Length - (intPosition + 1));
                    }

                    strWork = strAW + strAlpha + strT;

                    intPosition++;
                    if (booAllSeek == false)
                    {
                        break;
                    }
                    else
                    {
                        if (intPosition >= strWork.Length)
                        {
                            break;
                        }
                    }
                }
            }

            return strWork;
        }

        /// <summary>
        /// 指定されるアルファベットを全角に入れ替える
        /// </summary>
        /// <param name="booAllSeek">全部全角に入れ替える場合は、true。</param>
        /// <returns>入れ替え後の文字列</returns>
        public string Replace_Alphabet_Wide(bool booAllSeek)
        {
            // Reverse of Replace_Alphabet_Narrow for ASCII letters. "TV 1" becomes "ＴＶ 1", because
            // spaces and digits are not touched.
            int intPosition = 0;
            string strWork = strTarget;
            char[] cBW = ALPHABET_NARROW.ToCharArray();
            string strAW;
            string strT;

            while (intPosition != -1)
            {
                intPosition = strWork.IndexOfAny(cBW, intPosition);

                if (intPosition != -1)
                {
                    string strAlpha;

                    strAlpha = strWork.Substring(intPosition, 1);
                    switch (strAlpha)
                    {
                        case "A":
                            strAlpha = "Ａ";
                            break;
                        case "B":
                            strAlpha = "Ｂ";
                            break;
                        case "C":
                            strAlpha = "Ｃ";
                            break;
                        case "D":
                            strAlpha = "Ｄ";
                            break;
                        case "E":
                            strAlpha = "Ｅ";
                            break;
                        case "F":
                            strAlpha = "Ｆ";
                            break;
                        case "G":
                            strAlpha = "Ｇ";
                            break;
                        case "H":
                            strAlpha = "Ｈ";
                            break;
                        case "I":
                            strAlpha = "Ｉ";
                            break;
                        case "J":
                            strAlpha = "Ｊ";
                            break;
                        case "K":
                            strAlpha = "Ｋ";
                            break;
                        case "L":
                            strAlpha = "Ｌ";
                            break;
                        case "M":
                            strAlpha = "Ｍ";
                            break;
                        case "N":
                            strAlpha = "Ｎ";
                            break;
                        case "O":
                            strAlpha = "Ｏ";
                            break;
                        case "P":
                            strAlpha = "Ｐ";
                            break;
                        case "Q":
                            strAlpha = "Ｑ";
                            break;
                        case "R":
                            strAlpha = "Ｒ";
                            break;
                        case "S":
                            strAlpha = "Ｓ";
                            break;
                        case "T":
                            strAlpha = "Ｔ";
                            break;
                        case "U":
                            strAlpha = "Ｕ";
                            break;
                        case "V":
                            strAlpha = "Ｖ";
                            break;
                        case "W":
                            strAlpha = "Ｗ";
                            break;
                        case "X":
                            strAlpha = "Ｘ";
                            break;
                        case "Y":
                            strAlpha = "Ｙ";
                            break;
                        case "Z":
                            strAlpha = "Ｚ";
                            break;
                        case "a":
                            strAlpha = "ａ";
                            break;
                        case "b":
                            strAlpha = "ｂ";
                            break;
                        case "c":
                            strAlpha = "ｃ";
                            break;
                        case "d":
                            strAlpha = "ｄ";
                            break;
                        case "e":
                            strAlpha = "ｅ";
                            break;
                        case "f":
                            strAlpha = "ｆ";
                            break;
                        case "g":
                            strAlpha = "ｇ";
                            break;
                        case "h":
                            strAlpha = "ｈ";
                            break;
                        case "i":
                            strAlpha = "ｉ";
                            break;
                        case "j":
                            strAlpha = "ｊ";
                            break;
                        case "k":
                            strAlpha = "ｋ";
                            break;
                        case "l":
                            strAlpha = "ｌ";
                            break;
                        case "m":
                            strAlpha = "ｍ";
                            break;
                        case "n":
                            strAlpha = "ｎ";
                            break;
                        case "o":
                            strAlpha = "ｏ";
                            break;
                        case "p":
                            strAlpha = "ｐ";
                            break;
                        case "q":
                            strAlpha = "ｑ";
                            break;
                        case "r":
                            strAlpha = "ｒ";
                            break;
                        case "s":
                            strAlpha = "ｓ";
                            break;
                        case "t":
                            strAlpha = "ｔ";
                            break;
                        case "u":
                            strAlpha = "ｕ";
                            break;
                        case "v":
                            strAlpha = "ｖ";
                            break;
                        case "w":
                            strAlpha = "ｗ";
                            break;
                        case "x":
                            strAlpha = "ｘ";
                            break;
                        case "y":
                            strAlpha = "ｙ";
                            break;
                        case "z":
                            strAlpha = "ｚ";
                            break;
                    }

                    strAW = "";
                    strT = "";
                    strAW = strWork.Substring(0, intPosition);
                    if (strWork.Length > intPosition + 1)
                    {
                        strT = strWork.Substring(intPosition + 1, strWork.Length - (intPosition + 1));
                    }

                    strWork = strAW + strAlpha + strT;

                    intPosition++;
                    if (booAllSeek == false)
                    {
                        break;
                    }
                    else
                    {
                        if (intPosition >= strWork.Length)
                        {
                            break;
                        }
                    }
                }
            }

            return strWork;
        }

        /// <summary>
        /// 指定する文字を入れ替える
        /// </summary>
        /// <param name="strOrigin">変更する文字群</param>
        /// <param name="strAfter">変更する文字群</param>
        /// <param name="booAllSeek">すべて変更する場合は、true</param>
        /// <returns>文字入れ替え後の文字列</returns>
        public string Replace_Change_Symbol(string strOrigin, string strAfter, bool booAllSeek)
        {
            // Maps each character of strOrigin to the character at the same index in strAfter.
            // With strOrigin "[］" and strAfter "()", "a[b］" becomes "a(b)".
            int intPosition = 0;
            string strWork = strTarget;
            char[] cBW = strOrigin.ToCharArray();
            string strAW;
            string strT;

            while (intPosition != -1)
            {
                intPosition = strWork.IndexOfAny(cBW, intPosition);

                if (intPosition != -1)
                {
                    string strChr;
                    int intNum;

                    strChr = strWork.Substring(intPosition, 1);
                    // IndexOf finds the first occurrence, so when strOrigin repeats a character
                    // only its first mapping is used. strAfter needs a character at every index of
                    // strOrigin that is hit; otherwise Substring throws
                    // ArgumentOutOfRangeException, which is not caught here.
                    intNum = strOrigin.IndexOf(strChr);
                    strChr = strAfter.Substring(intNum, 1);

                    strAW = "";
                    strT = "";

                    strAW = strWork.Substring(0, intPosition);
                    if (strWork.Length > intPosition + 1)
                    {
                        strT = strWork.Substring(intPosition + 1, strWork.Length - (intPosition + 1));
                    }

                    strWork = strAW + strChr + strT; 

                    // The scan resumes after the swapped character, so a replacement that itself
                    // appears in strOrigin is not mapped a second time.
                    intPosition++;
                    if (booAllSeek == false)
                    {
                        break;
                    }
                    else
                    {
                        if (intPosition >= strWork.Length)
                        {
                            break;
                        }
                    }
                }
            }

            return strWork;
        }
   
    }
}
