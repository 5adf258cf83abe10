/*
 * Holds one automatic-download setting as public fields and works out when the next download is
 * due from the last download time and the interval fields. CopyTo gives a separate instance that
 * can be edited without changing the source.
 */
using System;

namespace XmlSettings
{
    /// <summary>
    /// 番組表自動取得。
    /// </summary>
    public class DOWNLODER
    {
        //任意の名前
        public string Name;

        //自動にするかどうか
        public bool AutoDownLoad;

        //実行間隔 
        // 0:日単位 1:時間単位 2:分単位
        public int Interval;

        //間隔の時間
        public int Day;
        public int Hour;
        public int Min;

        //最後に取得した時刻
        public DateTime LastTime;

        /// <summary>
        ///優先度。
        /// </summary>
        public int Priority;

        public DOWNLODER()
        {}

        /// <summary>
        ///次回の時刻を呼び出し。
        /// </summary>
        public DateTime NextTime()
        {
            DateTime nextTime = new DateTime();

            try
            {
                switch (Interval)
                {
                    case 0:
                        // Day mode takes the date of LastTime at Hour:Min and adds Day days; a
                        // last run at 15:20 with Day 1, Hour 6, Min 0 gives 06:00 the next day.
                        nextTime = Convert.ToDateTime(LastTime.ToString("yyyy/MM/dd") + " " + Hour.ToString() + ":" + Min.ToString());
                        nextTime = nextTime.AddDays(Day);
                        break;
                    case 1:
                        // Hour mode cuts LastTime to the hour, uses Min as the minute and adds
                        // Hour hours; 15:20 with Hour 2, Min 5 gives 17:05.
                        nextTime = Convert.ToDateTime(LastTime.ToString("yyyy/MM/dd HH") + ":" + Min.ToString());
                        nextTime = nextTime.AddHours(Hour);
                        break;
                    case 2:
                        nextTime = LastTime.AddMinutes(Min);
                        break;
                    default:
                        break;
                }

            }
            catch
            {
            }
            // A parse failure, or an Interval other than 0–2, returns the default DateTime.
            return nextTime;
        }

        /// <summary>
        ///値のコピー。
        /// </summary>
        public DOWNLODER CopyTo()
        {
            DOWNLODER ret = new DOWNLODER();

            ret.Name = this.Name;
            ret.AutoDownLoad = this.AutoDownLoad;
            ret.Interval = this.Interval;
            ret.Day = this.Day;
            ret.Hour = this.Hour;
            ret.Min = this.Min;
            ret.LastTime = this.LastTime;
            ret.Priority = this.Priority;

            return ret;
        }

    
    }
}
