/*
 * Each test writes a listing file and starts a ListingServer on a free port. That server becomes
 * the default web proxy, so a downloader's requests reach it. The test then runs the downloader's
 * Main by reflection and reads the files the run leaves in the startup folder. xUnit makes a new
 * instance of the class for every test, so the constructor clears the output of earlier runs
 * before each one. Dispose stops the server and puts the old proxy back. RunOptions reuses Run,
 * and a timer drives the settings form while Main's message loop runs.
 */
extern alias cs;
extern alias digital;

using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ListingsServer;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 二つのダウンローダー: 引数なしの起動（timerStart → button1_Click → button3_Click → timer1）、
    /// options の設定画面、その元になる番組表の読み方。番組表サイトは stubs/ListingsServer の代役を
    /// プロキシとして使う。ダウンローダーの作業フォルダは Application.StartupPath（tests/bin）。
    /// </summary>
    public class DownloaderTests : IDisposable
    {
        static readonly string Dir = Application.StartupPath;
        /// <summary>
        /// Both downloaders name their form TVKING_CS.Form1; the extern aliases tell the two
        /// assemblies apart.
        /// </summary>
        static readonly Type Digital = typeof(digital::TVKING_CS.Form1);
        static readonly Type CS = typeof(cs::TVKING_CS.Form1);
        ListingServer server;
        /// <summary>
        /// Kept from construction so Dispose can restore it after Listing replaces it.
        /// </summary>
        IWebProxy oldProxy = WebRequest.DefaultWebProxy;

        public DownloaderTests()
        {
            // Deleting a file that does not exist is not an error, so the list can name every
            // output either downloader may write.
            foreach (string f in new[] { "DL_DATA.txt", "TVKINGDAM_CS.xml", "TVKINGDAM_DIGITAL.xml", "TVKINGDAM_CS_Error_Log.txt" })
            {
                File.Delete(Path.Combine(Dir, f));
            }
            if (Directory.Exists(Path.Combine(Dir, "Download")))
            {
                Directory.Delete(Path.Combine(Dir, "Download"), true);
            }
        }

        public void Dispose()
        {
            server?.Stop();
            WebRequest.DefaultWebProxy = oldProxy;
        }

        void Listing(params string[] lines)
        {
            string file = Path.Combine(Dir, "listing_test.txt");
            File.WriteAllLines(file, lines, new UTF8Encoding(false));
            int port = TVGetApp.FreePort();
            server = new ListingServer(file, port);
            server.Start();
            // Every WebRequest that has no proxy of its own now goes to the server, which reads
            // the absolute URL a proxy receives.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
        }

        // プログラムの Main をそのまま走らせる。途中の例外や 60 秒たっても閉じないときはフォームを閉じて失敗にする。
        static void Run(Type form1, params string[] args)
        {
            Exception error = null;
            // Only the first exception is kept. Closing every open form lets the message loop that
            // Main started end, so Invoke returns.
            System.Threading.ThreadExceptionEventHandler h = (s, e) =>
            {
                error = error ?? e.Exception;
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Close();
            };
            Timer watchdog = new Timer { Interval = 60000 };
            // After 60 s with the forms still open, the watchdog reports a TimeoutException
            // through the same handler, which closes them.
            watchdog.Tick += (s, e) => h(s, new System.Threading.ThreadExceptionEventArgs(new TimeoutException("閉じない")));
            watchdog.Start();
            Application.ThreadException += h;
            try
            {
                // Main is non-public and static and takes the argument array as its one parameter;
                // an empty array is the run with no argument.
                form1.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
            }
            finally
            {
                Application.ThreadException -= h;
                watchdog.Dispose();
            }
            // The failure is thrown only after the handler and watchdog are removed, wrapped so
            // the inner exception is kept.
            if (error != null) throw new Exception("ダウンローダーの中の例外", error);
        }

        // options で起動し、開いた設定画面を edit で変えて OK を押す
        static void RunOptions<T>(Type form1, Action<T> edit) where T : Form
        {
            // Polls every 100 ms on the UI thread, inside the loop Main starts, until a form of
            // type T is open, and stops before edit so edit and the OK click happen once.
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                T f = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (f == null) return;
                t.Stop();
                edit(f);
                ((Button)f.Controls["button_OK"]).PerformClick();
            };
            t.Start();
            Run(form1, "options");
            t.Dispose();
        }

        static string D(int day, string hm)
        {
            // D(1, "05:00") is tomorrow's date as yyyy/MM/dd, a space and 05:00, the form of the
            // first two fields of a DL_DATA.txt line.
            return DateTime.Today.AddDays(day).ToString("yyyy/MM/dd") + " " + hm;
        }

        static string[] Lines(string file)
        {
            return File.ReadAllLines(Path.Combine(Dir, file), Encoding.Default);
        }

        static bool Page(string name)
        {
            // Pages are saved under Download, named by day (yyyyMMdd) for the digital downloader
            // and by station ID for CS.
            return File.Exists(Path.Combine(Dir, "Download", name + ".html"));
        }

        static string Day(int day)
        {
            return DateTime.Today.AddDays(day).ToString("yyyyMMdd");
        }

        /// <summary>
        /// Stations 200001 and 200002 are in area 23 and 300001 in area 13. The programmes fall on
        /// days 1, 2, 1 and 3, so with the shown default area of 23 only the area-23 programmes of
        /// days 1 and 2 are expected, and no page for day 3.
        /// </summary>
        static readonly string[] DigitalListing =
        {
            "局\t23\t200001\t総合テレビ\thttp://st/200001",
            "局\t23\t200002\t教育テレビ\thttp://st/200002",
            "局\t13\t300001\t北テレビ\thttp://st/300001",
            "200001\t1\t05:00\t60\tnews\t朝のニュース\t天気",
            "200002\t2\t20:00\t120\tmovie\t名画座\t字幕版",
            "300001\t1\t07:00\t60\tvariety\t北の旅\t温泉",
            "200001\t3\t07:00\t60\tnews\t三日後\t読まない日",
        };

        [Fact]
        public void Digital_RunWithoutArgument_DownloadsEachDayOfTheAreaAndWritesOneLinePerProgramme()
        {
            Listing(DigitalListing);
            Run(Digital);
            string[] expected =
            {
                D(1, "05:00") + "," + D(1, "06:00") + ",総合テレビ,,朝のニュース,天気,ニュース／報道,地上波デジタル,http://st/200001,0,,TVKINGDAM_DIGITAL",
                D(2, "20:00") + "," + D(2, "22:00") + ",教育テレビ,,名画座,字幕版,映画,地上波デジタル,http://st/200002,0,,TVKINGDAM_DIGITAL",
            };
            Assert.Equal(expected, Lines("DL_DATA.txt"));
            Assert.Equal(expected, Lines("Download/TVKINGDAM_DIGITAL.txt"));
            Assert.True(Page(Day(1)) && Page(Day(2)) && !Page(Day(3)));
        }

        [Fact]
        public void Digital_Options_SavesTheSettingsThatTheNextRunUses()
        {
            Listing(DigitalListing);
            decimal shownArea = 0;
            RunOptions<digital::TVKING_CS.FormTVViewSeting>(Digital, f =>
            {
                // shownArea records the value the form loaded, 23. Area 13 and end day 1 are then
                // saved, so the next run gives only 北テレビ on day 1, with 地デジ in the eighth field.
                shownArea = f.numericUpDown_Area.Value;
                f.numericUpDown_Area.Value = 13;
                f.numericUpDown_EndDay.Value = 1;
                f.textBox_Genre.Text = "地デジ";
            });
            Assert.Equal(23, shownArea);
            Assert.Contains("<AREA>13</AREA>", File.ReadAllText(Path.Combine(Dir, "TVKINGDAM_DIGITAL.xml")));
            Run(Digital);
            Assert.Equal(new[] { D(1, "07:00") + "," + D(1, "08:00") + ",北テレビ,,北の旅,温泉,バラエティー,地デジ,http://st/300001,0,,TVKINGDAM_DIGITAL" }, Lines("DL_DATA.txt"));
            Assert.False(Page(Day(2)));
        }

        // 05:00 をまたぐ番組は前の日の表（終わりまでの長さ）と当日の表（05:00 からの長さ）の両方に載る。
        // 当日の表では 05:00 より前の分を足して同じ終わりになり、前の日の行を消して最後に書かれる。
        [Fact]
        public void Digital_ProgrammeCarriedOverFiveOClockGetsItsEarlyMinutesAndIsWrittenOnceLast()
        {
            Listing(
                "局\t23\t200001\t総合テレビ\thttp://st/200001",
                "200001\t2\t04:30\t90\tdocumentary\t夜明け\t記録",
                "200001\t2\t06:00\t30\tnews\t朝\t天気");
            // Traced: 夜明け runs 04:30 + 90 = 06:00. On day 2's chart its cell starts at the 05:00
            // head, so its rowspan is 60, and the 30 earlier minutes are added back to give
            // 04:30–06:00.
            Run(Digital);
            Assert.Equal(new[]
            {
                D(2, "06:00") + "," + D(2, "06:30") + ",総合テレビ,,朝,天気,ニュース／報道,地上波デジタル,http://st/200001,0,,TVKINGDAM_DIGITAL",
                D(2, "04:30") + "," + D(2, "06:00") + ",総合テレビ,,夜明け,記録,ドキュメンタリー／教養,地上波デジタル,http://st/200001,0,,TVKINGDAM_DIGITAL",
            }, Lines("DL_DATA.txt"));
        }

        static readonly string[] CSChannels =
        {
            "局\tcs\t500101\tCSニュース\thttp://cs/500101",
            "局\tcs\t500202\tCSスポーツ\thttp://cs/500202",
            "局\tcs\t500303\tCSシネマ\thttp://cs/500303",
        };

        [Fact]
        public void CS_RunWithoutArgument_DownloadsEachChannelOfTodayAndWritesOneLinePerProgramme()
        {
            Listing(CSChannels.Concat(new[]
            {
                "500101\t0\t06:00\t30\tdocumentary\t朝のニュース\t国内",
                "500202\t0\t12:00\t120\tsports\tサッカー\t中継",
                "500303\t0\t21:00\t120\tmovie\t映画\t吹替版",
                "500303\t1\t21:00\t120\tmovie\t明日の映画\t読まない日",
            }).ToArray());
            Run(CS);
            string[] expected =
            {
                D(0, "06:00") + "," + D(0, "06:30") + ",CSニュース,101,朝のニュース,国内,ドキュメンタリー／教養,CS,http://cs/500101,0,,TVKINGDAM_CS",
                D(0, "12:00") + "," + D(0, "14:00") + ",CSスポーツ,202,サッカー,中継,スポーツ,CS,http://cs/500202,0,,TVKINGDAM_CS",
                D(0, "21:00") + "," + D(0, "23:00") + ",CSシネマ,303,映画,吹替版,映画,CS,http://cs/500303,0,,TVKINGDAM_CS",
            };
            Assert.Equal(expected, Lines("DL_DATA.txt"));
            Assert.Equal(expected, Lines("Download/TVKINGDAM_CS.txt"));
            // Each channel has its own page, named by station ID.
            Assert.True(Page("500101") && Page("500202") && Page("500303"));
        }

        [Fact]
        public void CS_Options_SavesTheChannelListThatTheNextRunUses()
        {
            Listing(CSChannels.Concat(new[]
            {
                "500101\t0\t06:00\t30\tnews\t朝のニュース\t国内",
                "500303\t0\t21:00\t120\tmovie\t映画\t吹替版",
            }).ToArray());
            string shown = null;
            RunOptions<cs::TVKING_CS.FormTVViewSeting>(CS, f =>
            {
                shown = f.textBox_Name.Text;
                // A one-line channel list keeps only 500303 and renames it シネマ館, which becomes the
                // third field; 500101 is then not fetched at all.
                f.textBox_Name.Text = "500303,シネマ館\r\n";
                f.textBox_Genre.Text = "スカパー";
            });
            Assert.StartsWith("500101,CSニュース", shown);
            Assert.Contains("<string>500303,シネマ館</string>", File.ReadAllText(Path.Combine(Dir, "TVKINGDAM_CS.xml")));
            Run(CS);
            Assert.Equal(new[] { D(0, "21:00") + "," + D(0, "23:00") + ",シネマ館,303,映画,吹替版,映画,スカパー,http://cs/500303,0,,TVKINGDAM_CS" }, Lines("DL_DATA.txt"));
            Assert.False(Page("500101"));
        }

        // CS の rowspan はセルの上の時刻の見出しの 00 分から終わりまで。05:00 の前に始まった番組も、
        // 前の日に始まった番組（終わりが始まりより前になれば 1 日進む）も同じ規則。
        // 同じ開始日時と番組名は局をまたいで一度だけ書く。
        [Fact]
        public void CS_EndTimeIsCountedFromTheHourHeadingAndARepeatOnAnotherChannelIsWrittenOnce()
        {
            Listing(CSChannels.Concat(new[]
            {
                "500101\t0\t04:00\t120\tnews\t夜明け\t国内",
                "500101\t0\t18:30\t90\tinformation\t特集\t話題",
                "500202\t-1\t23:00\t420\tsports\t深夜\t再放送",
                "500202\t0\t18:30\t90\tinformation\t特集\t話題",
            }).ToArray());
            Run(CS);
            // Traced: 夜明け 04:00 + 120 gives 06:00. 深夜 starts 23:00 on day -1 and adds 420 minutes,
            // ending 06:00 today. 特集 at 18:30 is on both 500101 and 500202, so only the first one,
            // CSニュース, is written.
            Assert.Equal(new[]
            {
                D(0, "04:00") + "," + D(0, "06:00") + ",CSニュース,101,夜明け,国内,ニュース,CS,http://cs/500101,0,,TVKINGDAM_CS",
                D(0, "18:30") + "," + D(0, "20:00") + ",CSニュース,101,特集,話題,情報／ワイドショー,CS,http://cs/500101,0,,TVKINGDAM_CS",
                D(-1, "23:00") + "," + D(0, "06:00") + ",CSスポーツ,202,深夜,再放送,スポーツ,CS,http://cs/500202,0,,TVKINGDAM_CS",
            }, Lines("DL_DATA.txt"));
        }
    }
}
