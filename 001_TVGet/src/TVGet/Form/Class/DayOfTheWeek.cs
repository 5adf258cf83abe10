/*
 * Converts sets of weekdays between four forms: a seven-entry bool array indexed Sunday first, an
 * int bit mask from Sunday 0x01 to Saturday 0x40, a string of single-character Japanese weekday
 * names, and the weekday of a DateTime. The mask is the common form that every conversion produces
 * or reads, and the two Check methods use it to test whether a date's weekday is in a set. The
 * class keeps no state, so one instance can serve any number of calls.
 */
using System;

namespace TVGet.Form.Class
{
    /// <summary>
    ///曜日情報の変換処理。
    /// </summary>
    class DayOfTheWeek
    {
        /// <summary>
        /// One bit per day in DayOfWeek order, so Sunday is bit 0 and Saturday bit 6; every mask
        /// fits in the low seven bits, 0 to 127.
        /// </summary>
        private enum WEEKS
        {
            Sunday = 0x01,
            Monday = 0x02,
            Tuesday = 0x04,
            Wednesday = 0x08,
            Thursday = 0x10,
            Friday = 0x20,
            Saturday = 0x40,
        };

        /// <summary>
        /// Day of the week container class
        /// </summary>
        public DayOfTheWeek()
        {
        }

        /// <summary>
        ///boolの配列からintに変換 
        /// </summary>
        public int fromBool(bool[] week)
        {
            int weekint = 0;
            // An array shorter than seven entries gives 0, the empty set, instead of failing on an
            // index; entries past index 6 are ignored.
            if (week.Length < 7)
            {
                return 0;
            }
            if (week[0])
            {
                weekint |= (int)WEEKS.Sunday;
            }
            if (week[1])
            {
                weekint |= (int)WEEKS.Monday;
            }
            if (week[2])
            {
                weekint |= (int)WEEKS.Tuesday;
            }
            if (week[3])
            {
                weekint |= (int)WEEKS.Wednesday;
            }
            if (week[4])
            {
                weekint |= (int)WEEKS.Thursday;
            }
            if (week[5])
            {
                weekint |= (int)WEEKS.Friday;
            }
            if (week[6])
            {
                weekint |= (int)WEEKS.Saturday;
            }
            // With Sunday and Tuesday set, 0x01 | 0x04 gives 5.
            return weekint;
        }

        /// <summary>
        ///intの値からboolの配列を作成 
        /// </summary>
        public bool[] toBool(int week)
        {
            // All seven entries start false and bits above 0x40 are ignored; a mask of 5 gives
            // true at index 0 and index 2.
            bool[] week_day = new bool[7];
            if ((week & (int)WEEKS.Sunday) == (int)WEEKS.Sunday)
            {
                week_day[0] = true;
            }
            if ((week & (int)WEEKS.Monday) == (int)WEEKS.Monday)
            {
                week_day[1] = true;
            }
            if ((week & (int)WEEKS.Tuesday) == (int)WEEKS.Tuesday)
            {
                week_day[2] = true;
            }
            if ((week & (int)WEEKS.Wednesday) == (int)WEEKS.Wednesday)
            {
                week_day[3] = true;
            }
            if ((week & (int)WEEKS.Thursday) == (int)WEEKS.Thursday)
            {
                week_day[4] = true;
            }
            if ((week & (int)WEEKS.Friday) == (int)WEEKS.Friday)
            {
                week_day[5] = true;
            }
            if ((week & (int)WEEKS.Saturday) == (int)WEEKS.Saturday)
            {
                week_day[6] = true;
            }
            return week_day;
        }

        /// <summary>
        ///DataTime型からintに変換 
        /// </summary>
        public int fromDateTime(DateTime time)
        {
            int week = 0;
            // DayOfWeek counts Sunday as 0 through Saturday as 6, so each value maps to exactly
            // one flag; Wednesday (3) gives 0x08.
            switch ((int)time.DayOfWeek)
            {
                case 0:
                    week = (int)WEEKS.Sunday;
                    break;
                case 1:
                    week = (int)WEEKS.Monday;
                    break;
                case 2:
                    week = (int)WEEKS.Tuesday;
                    break;
                case 3:
                    week = (int)WEEKS.Wednesday;
                    break;
                case 4:
                    week = (int)WEEKS.Thursday;
                    break;
                case 5:
                    week = (int)WEEKS.Friday;
                    break;
                case 6:
                    week = (int)WEEKS.Saturday;
                    break;
            }
            return week;
        }

        /// <summary>
        ///曜日情報からintに変換
        /// </summary>
        public int fromString(string week)
        {
            int week_i = 0;
            // Characters that are not weekday names are skipped and repeats add nothing, so "月水金"
            // and "金月水月" both give 0x02 | 0x08 | 0x20 = 42.
            for (int i = 0; i < week.Length; i++)
            {
                switch (week[i])
                {
                    case '日':
                        week_i |= (int)WEEKS.Sunday;
                        break;
                    case '月':
                        week_i |= (int)WEEKS.Monday;
                        break;
                    case '火':
                        week_i |= (int)WEEKS.Tuesday;
                        break;
                    case '水':
                        week_i |= (int)WEEKS.Wednesday;
                        break;
                    case '木':
                        week_i |= (int)WEEKS.Thursday;
                        break;
                    case '金':
                        week_i |= (int)WEEKS.Friday;
                        break;
                    case '土':
                        week_i |= (int)WEEKS.Saturday;
                        break;
                }
            }
            return week_i;
        }

        /// <summary>
        ///intから曜日情報を作成 
        /// </summary>
        public string toString(int week)
        {
            // Output always follows Sunday-to-Saturday order whatever the order of the source
            // text, so passing "金月" through fromString and then toString gives "月金"; a mask of 0
            // gives an empty string.
            string week_s = "";
            if ((week & (int)WEEKS.Sunday) == (int)WEEKS.Sunday)
            {
                week_s += "日";
            }
            if ((week & (int)WEEKS.Monday) == (int)WEEKS.Monday)
            {
                week_s += "月";
            }
            if ((week & (int)WEEKS.Tuesday) == (int)WEEKS.Tuesday)
            {
                week_s += "火";
            }
            if ((week & (int)WEEKS.Wednesday) == (int)WEEKS.Wednesday)
            {
                week_s += "水";
            }
            if ((week & (int)WEEKS.Thursday) == (int)WEEKS.Thursday)
            {
                week_s += "木";
            }
            if ((week & (int)WEEKS.Friday) == (int)WEEKS.Friday)
            {
                week_s += "金";
            }
            if ((week & (int)WEEKS.Saturday) == (int)WEEKS.Saturday)
            {
                week_s += "土";
            }
            return week_s;
        }

        /// <summary>
        ///曜日情報が含まれているかどうかをint指示で調べる。
        /// </summary>
        public bool CheckfromInt(int week, DateTime time)
        {
            bool check = false;
            int day = fromDateTime(time);
            // The test passes when the date's single flag is in the mask: a Friday gives 0x20, and
            // 42 & 0x20 is nonzero.
            if ((week & day) > 0)
            {
                check = true;
            }
            return check;
        }

        /// <summary>
        ///曜日情報が含まれているかどうかをstring指示で調べる。
        /// </summary>
        public bool CheckfromString(string week, DateTime time)
        {
            bool check = false;
            int day = fromDateTime(time);
            // The text is turned into a mask first, so text without any weekday name makes every
            // date fail.
            int day2 = fromString(week);
            if ((day2 & day) > 0)
            {
                check = true;
            }
            return check;
        }
    }
}
