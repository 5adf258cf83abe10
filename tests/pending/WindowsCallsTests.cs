using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Windows だけの呼び出しの代役を通る仕事: TVGet.ini（libwinapi.so と TVGet.exe.config の dllmap）、
    /// 通知の PlaySound、URL と iEPG ファイルを開く（xdg-open）、録画 PC のタスク一覧（ComSpec = stubs/cmd/cmd）。
    /// 前提: tests/bin に TVGet.exe と TVGet.exe.config、libwinapi.so、空の TVProgram.mdb（インストール先の並び）があり、
    /// stubs/ は tests/bin の二つ上。Form1 は作る時のカレントで TVGet.ini の場所を決める（cIniData）。
    /// </summary>
    public class WindowsCallsTests
    {
        static string Bin { get { return Application.StartupPath; } }
        static string Stub(string name) { return Path.GetFullPath(Path.Combine(Bin, "..", "..", "stubs", name)); }
        static string Ini { get { return Path.Combine(Bin, "TVGet.ini"); } }

        static TVGet.Form1 Boot(Action<XmlSettings.XML_Control> set)
        {
            Environment.CurrentDirectory = Bin;
            XmlSettings.XML_Control x = new XmlSettings.XML_Control();
            x.Setting_Mine = true;
            if (set != null) set(x);
            x.Save();
            TVGet.Form1 f = new TVGet.Form1();
            f.Show();
            Application.DoEvents();
            return f;
        }

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
        }

        static void Click(object owner, string item) { Field<ToolStripItem>(owner, item).PerformClick(); Application.DoEvents(); }

        static void Add(TVGet.Form1 f, int important, DateTime start, int minutes, string name)
        {
            DataRowView r = new DataView(f.dataset_Serch1.SerchProgram).AddNew();
            r[1] = important;
            r[4] = "NHK";
            r[5] = start;
            r[6] = start.AddMinutes(minutes);
            r[7] = name;
            r.EndEdit();
        }

        static DataGridViewRow[] Report(string title)
        {
            TVGet.FormRepeatCheck frc = Application.OpenForms.OfType<TVGet.FormRepeatCheck>().Single(x => x.Text == title);
            return Field<TVGet.Form.TVGetDataGridView>(frc, "tvGetDataGridView1").ProgramDataGridView.Rows.Cast<DataGridViewRow>().ToArray();
        }

        [Fact]
        public void TaskSlotsSurviveRestart()
        {
            File.Delete(Ini);
            using (TVGet.Form1 f = Boot(null))
            {
                Timer t = new Timer { Interval = 200 };
                t.Tick += (s, e) =>
                {
                    TVGet.FormSettingTaskSchedule d = Application.OpenForms.OfType<TVGet.FormSettingTaskSchedule>().FirstOrDefault();
                    if (d == null) return;
                    t.Stop();
                    Field<CheckBox>(d, "checkBox_Active0").Checked = true;
                    Field<TextBox>(d, "textBox_Name0").Text = "REC-PC";
                    Field<Button>(d, "button_OK").PerformClick();
                };
                t.Start();
                Click(f, "ToolStripMenuItem_Setup_Task");
                f.Close();
            }
            Assert.Contains("TASK0_NAME=REC-PC", File.ReadAllText(Ini));
            using (TVGet.Form1 f = Boot(null))
            {
                ToolStripMenuItem rec = Field<ToolStripMenuItem>(Field<TVGet.Form.TVGetDataGridView>(f, "tvGetDataGridView1"), "ToolStripMenuItem_Rec_1");
                Assert.Equal("REC-PC/True", rec.Text + "/" + rec.Available);
            }
        }

        [Fact]
        public void NoticeWithAlarmShowsPopup()
        {
            while (DateTime.Now.Second > 55) System.Threading.Thread.Sleep(1000);
            using (TVGet.Form1 f = Boot(x => { x.Bulletin_Enable = true; x.Bulletin_Alarm = true; x.Bulletin_Time = 10; x.Bulletin_Sound = "C:\\WINDOWS\\Media\\chimes.wav"; x.Bulletin_Level(5, true); }))
            {
                DateTime now = DateTime.Now;
                Add(f, 5, now.Date.AddHours(now.Hour).AddMinutes(now.Minute + 10), 30, "ニュース");
                // 時計の Tick そのもの（例外は TargetInvocationException で失敗になる）
                f.GetType().GetMethod("timer_RefreshTimer_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
                TVGet.ProgramProperty[] pp = Application.OpenForms.OfType<TVGet.ProgramProperty>().ToArray();
                Assert.Single(pp);
                pp[0].Close();
            }
        }

        [Fact]
        public void ProgramViewAndIepgGoToXdgOpen()
        {
            string log = Path.Combine(Path.GetTempPath(), "xdg-open-" + Guid.NewGuid().ToString("N") + ".log");
            Environment.SetEnvironmentVariable("XDG_OPEN_LOG", log);
            Environment.SetEnvironmentVariable("PATH", Stub("xdg-open") + ":" + Environment.GetEnvironmentVariable("PATH"));
            using (TVGet.Form1 f = Boot(null))
            {
                Add(f, 0, DateTime.Today.AddDays(1).AddHours(21), 54, "ドラマ");
                Click(f, "ToolStripMenuItem_View_Program");
                TVGet.Form.TVGetDataGridView g = Field<TVGet.Form.TVGetDataGridView>(f, "tvGetDataGridView1");
                // 前提: グリッドが足した行を表示している
                g.ProgramDataGridView.Rows[0].Selected = true;
                Click(g, "ToolStripMenuItem_Item_iEPG");
                for (int i = 0; i < 50 && (!File.Exists(log) || File.ReadAllLines(log).Length < 2); i++) System.Threading.Thread.Sleep(100);
                string[] lines = File.ReadAllLines(log);
                Assert.Equal("http://localhost:8080/", lines[0]);
                Assert.Contains("program-title: ドラマ", File.ReadAllText(lines[1].Split('\t')[1]));
            }
        }

        static TVGet.Form1 BootWithTasks(string tasks)
        {
            string file = Path.Combine(Path.GetTempPath(), "schtasks-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(file, tasks);
            Environment.SetEnvironmentVariable("ComSpec", Stub("cmd/cmd"));
            Environment.SetEnvironmentVariable("SCHTASKS_FILE", file);
            File.WriteAllText(Ini, "[SETUP]\r\nDATE_FORMAT=yyyy/MM/dd HH:mm\r\n[TASKS]\r\nTASK0_ACTIVE=1\r\nTASK0_NAME=REC-PC\r\n");
            return Boot(null);
        }

        /// <summary>既定の差 3 分、幅 10 分。ジョブ ファイルは無い（長さ -1）ので、タスクの終わりは開始 - 4 分。</summary>
        [Fact]
        public void RecordingCheckReportsProgrammes()
        {
            DateTime day = DateTime.Today.AddDays(1);
            string d = day.ToString("yyyy/MM/dd");
            using (TVGet.Form1 f = BootWithTasks("REC-PC\tドラマ予約\t" + d + " 20:57:00\tC:\\TV\\cap.exe /line\tドラマ\t1 回のみ\t20:57:00\t\n"))
            {
                Add(f, 9, day.AddHours(21), 5, "ドラマ");
                Click(Field<TVGet.Form.TVGetDataGridView>(f, "tvGetDataGridView1"), "ToolStripMenuItem_Rec_1");
                DataGridViewRow r = Report("タイムスケジュール確認   REC-PC").Single();
                Assert.Equal("Black", r.Cells[17].Value);
                Assert.Equal("同じ日時に実行予定\r\n  " + d + " 20:57～20:56  ドラマ\r\n  外部入力   1 回のみ  \r\n", r.Cells[14].Value);
            }
        }

        /// <summary>
        /// 題名で合ったタスクも実行日を示す（0001/01/01 ではない）。一つの予約に全部合ったタスクの後の
        /// 一部だけ合ったタスクは、使われていないタスクとして残り「無駄な予約」に出る。
        /// </summary>
        [Fact]
        public void RecordingCheckTitleMatchAndUnusedTask()
        {
            DateTime day = DateTime.Today.AddDays(1);
            string d = day.ToString("yyyy/MM/dd");
            using (TVGet.Form1 f = BootWithTasks(
                "REC-PC\tドラマ予約\t" + d + " 20:57:00\tC:\\TV\\cap.exe /line\tドラマ\t1 回のみ\t20:57:00\t\n" +
                "REC-PC\t映画予約\t" + d + " 20:52:00\tC:\\TV\\cap.exe /line\t映画\t1 回のみ\t20:52:00\t\n"))
            {
                Add(f, 9, day.AddHours(18), 60, "ドラマ");
                Add(f, 9, day.AddHours(21), 5, "ドラマ");
                Click(Field<TVGet.Form.TVGetDataGridView>(f, "tvGetDataGridView1"), "ToolStripMenuItem_Rec_1");
                DataGridViewRow[] rows = Report("タイムスケジュール確認   REC-PC");
                Assert.Equal("Yellow", rows[0].Cells[17].Value);
                Assert.Contains("  " + d + " 20:57～20:56  ドラマ", (string)rows[0].Cells[14].Value);
                Assert.Equal("映画", Report("タイムスケジュール確認   REC-PC  無駄な予約").Single().Cells[7].Value);
            }
        }
    }
}
