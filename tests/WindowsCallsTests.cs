/*
 * Each test points environment variables or the PATH at stub programs under the repository's stubs
 * folder, starts Form1, clicks a menu through TVGetApp.Click, and checks what the form shows or
 * what a stub logged. CloseAll closes every open form and clears the variables given to it, and
 * tests call it in finally. CheckRecording is shared by the three recording tests. It writes a
 * task list file and a TVGet.ini with one active slot, opens the check window and returns two cell
 * values for each row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Windows だけの呼び出しの代役を通る仕事: TVGet.ini（libwinapi.so と TVGet.exe.config の dllmap）、
    /// 通知の PlaySound、URL と iEPG ファイルを開く（PATH の stubs/xdg-open）、録画 PC のタスク一覧（ComSpec = stubs/cmd/cmd）。
    /// </summary>
    public class WindowsCallsTests
    {
        /// <summary>
        /// Stubs are looked up under the repository root, not under the bin folder.
        /// </summary>
        static string Stub(string name) { return Path.Combine(TVGetApp.Repo, "stubs", name); }
        static string Ini { get { return Path.Combine(TVGetApp.Bin, "TVGet.ini"); } }

        /// <summary>初めての起動の状態に、基本設定の「個人設定」（タスクスケジュール）と set の設定を足す</summary>
        static void Reset(Action<XmlSettings.XML_Control> set)
        {
            TVGetApp.Reset();
            XmlSettings.XML_Control x = new XmlSettings.XML_Control();
            x.Setting_Mine = true;
            // set runs after Setting_Mine, so a test can still override it before Save.
            if (set != null) set(x);
            x.Save();
        }

        /// <summary>
        /// Unlike the other test files, this Add does not call the adapter's Update, so the rows
        /// stay in memory; that is enough because none of these tests restart after adding.
        /// </summary>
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

        static TVGet.Form.TVGetDataGridView Grid(Form f) { return TVGetApp.Field<TVGet.Form.TVGetDataGridView>(f, "tvGetDataGridView1"); }

        /// <summary>開いた画面（Form1 以外も）を全部閉じ、変えた環境変数を戻す</summary>
        static void CloseAll(params string[] env)
        {
            // ToArray takes a copy because closing a form removes it from OpenForms during the
            // loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Close();
            TVGetApp.Pump(50);
            // Setting a variable to null removes it from the process environment.
            foreach (string e in env) Environment.SetEnvironmentVariable(e, null);
        }

        [Fact]
        public void TaskSlotsSetInTheDialogAreBackAfterARestart()
        {
            Reset(null);
            TVGet.Form1 f = TVGetApp.Start();
            TVGetApp.Answer<TVGet.FormSettingTaskSchedule>(d =>
            {
                TVGetApp.Field<CheckBox>(d, "checkBox_Active1").Checked = true;
                TVGetApp.Field<TextBox>(d, "textBox_Name1").Text = "REC-PC";
                TVGetApp.Field<NumericUpDown>(d, "numericUpDown_Margin1").Value = 5;
                TVGetApp.Field<Button>(d, "button_OK").PerformClick();
            });
            TVGetApp.Click(f, "ToolStripMenuItem_Setup_Task");
            // The form is closed but not restarted yet, so the ini text checked next must have
            // been written during Close.
            f.Close();
            Assert.Contains("TASK1_NAME=REC-PC", File.ReadAllText(Ini));
            f = TVGetApp.Start();
            // Slot 1 from the dialog appears as the second record menu item, Rec_2, and
            // CheckRecording uses Rec_1 for slot 0.
            ToolStripMenuItem rec = TVGetApp.Field<ToolStripMenuItem>(Grid(f), "ToolStripMenuItem_Rec_2");
            Assert.Equal("REC-PC/True/5", rec.Text + "/" + rec.Available + "/" + f.cIniData.GetTasks(1).intCheckCapMargin);
            CloseAll();
        }

        [Fact]
        public void StartNoticeWithTheAlarmShowsItsPopup()
        {
            Reset(x => { x.Bulletin_Enable = true; x.Bulletin_Alarm = true; x.Bulletin_Sound = "C:\\WINDOWS\\Media\\chimes.wav"; x.Bulletin_Level(5, true); });
            // 通知は「今から Bulletin_Time（10）分後」の分に始まる番組。分が変わる前に済ませる
            while (DateTime.Now.Second > 55) Thread.Sleep(500);
            // 時計の Tick と窓の中の例外（Mono は Application.ThreadException に渡す）
            List<string> errors = new List<string>();
            // Exceptions raised in a tick would otherwise not reach the test, so their messages
            // are collected and must come out empty.
            ThreadExceptionEventHandler h = (s, e) => errors.Add(e.Exception.Message);
            Application.ThreadException += h;
            try
            {
                TVGet.Form1 f = TVGetApp.Start();
                DateTime now = DateTime.Now;
                // Starts ten minutes after the current minute and runs for 30 minutes.
                Add(f, 5, now.Date.AddHours(now.Hour).AddMinutes(now.Minute + 10), 30, "ニュース");
                // 次の分を待たずに時計のタイマーを進める
                System.Windows.Forms.Timer clock = TVGetApp.Field<System.Windows.Forms.Timer>(f, "timer_RefreshTimer");
                clock.Interval = 1;
                TVGetApp.Pump(300);
                // PlaySound の後に出る窓。利用者が OK で閉じる
                TVGet.ProgramProperty pp = Application.OpenForms.OfType<TVGet.ProgramProperty>().Single();
                Assert.Equal("ニュース", TVGetApp.Field<TextBox>(pp, "textBox_Name").Text);
                TVGetApp.Field<Button>(pp, "button1").PerformClick();
                TVGetApp.Pump(300);
                // Tick が最後まで進むと時計は次の分へ掛け直される
                Assert.Equal("True/", (clock.Enabled && clock.Interval > 1) + "/" + string.Join(" ", errors));
            }
            finally
            {
                // The handler is removed in finally so it does not collect errors from later
                // tests.
                Application.ThreadException -= h;
                CloseAll();
            }
        }

        [Fact]
        public void ProgramTableAndIepgAreHandedToTheOpener()
        {
            // A unique name per run, so the two log lines read later come from this test only.
            string log = Path.Combine(Path.GetTempPath(), "xdg-open-" + Guid.NewGuid().ToString("N") + ".log");
            string path = Environment.GetEnvironmentVariable("PATH");
            int port = TVGetApp.FreePort();
            Reset(x => { x.Setting_Program_View = true; x.Program_Port = port; });
            Environment.SetEnvironmentVariable("XDG_OPEN_LOG", log);
            // The stub folder goes first, so its xdg-open is found before any real one; the
            // separator is the Unix ':'.
            Environment.SetEnvironmentVariable("PATH", Stub("xdg-open") + ":" + path);
            TVGet.Form1 f = TVGetApp.Start();
            try
            {
                Add(f, 0, DateTime.Today.AddDays(1).AddHours(21), 54, "ドラマ");
                // ツール › サーバー › 起動、表示 › 番組表の表示
                TVGetApp.Click(f, "ToolStripMenuItem_Server_Enable");
                TVGetApp.Click(f, "ToolStripMenuItem_View_Program");
                // The second click stops the server again; the open request has already been made
                // by then.
                TVGetApp.Click(f, "ToolStripMenuItem_Server_Enable");
                // 全番組を選んで、グリッドの番組の iEPG
                TreeView tree = TVGetApp.Field<TreeView>(f, "treeView1");
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "全番組");
                Grid(f).ProgramDataGridView.Rows[0].Selected = true;
                TVGetApp.Click(Grid(f), "ToolStripMenuItem_Item_iEPG");
                // Waits up to 50 × 100 ms for the opener to log both calls.
                for (int i = 0; i < 50 && (!File.Exists(log) || File.ReadAllLines(log).Length < 2); i++) TVGetApp.Pump(100);
                string[] lines = File.ReadAllLines(log);
                Assert.Equal("http://localhost:" + port + "/", lines[0]);
                // The second log line is tab-separated, and its second field is the path of the
                // iEPG file that was handed to the opener.
                Assert.Contains("program-title: ドラマ", File.ReadAllText(lines[1].Split('\t')[1]));
            }
            finally
            {
                CloseAll("XDG_OPEN_LOG");
                Environment.SetEnvironmentVariable("PATH", path);
                File.Delete(log);
                // Removes the folder the stub may leave next to the log.
                if (Directory.Exists(log + ".files")) Directory.Delete(log + ".files", true);
            }
        }

        /// <summary>
        /// 設定1 が REC-PC（差 3 分、幅 10 分、重要度 9）で、REC-PC のタスクが tasks の時の 録画状況 › 設定1。
        /// 題名が「タイムスケジュール確認   REC-PC」+ report の報告の各行の欄 c1|c2 を返す
        /// </summary>
        static string[] CheckRecording(string tasks, Action<TVGet.Form1> reservations, string report = "", int c1 = 17, int c2 = 14)
        {
            // A unique temp file that the cmd stub reads through SCHTASKS_FILE.
            string file = Path.Combine(Path.GetTempPath(), "schtasks-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(file, tasks);
            Reset(null);
            // Only slot 0 is written, so Rec_1 is the only task menu the test needs.
            File.WriteAllText(Ini, "[TASKS]\r\nTASK0_ACTIVE=1\r\nTASK0_NAME=REC-PC\r\n");
            Environment.SetEnvironmentVariable("ComSpec", Stub("cmd/cmd"));
            Environment.SetEnvironmentVariable("SCHTASKS_FILE", file);
            // 読み込めないと MessageBox が出る。止まらずに失敗になるよう閉じる
            System.Windows.Forms.Timer guard = new System.Windows.Forms.Timer { Interval = 500 };
            guard.Tick += (s, e) => { foreach (Form m in Application.OpenForms.Cast<Form>().Where(m => m.GetType().Name == "MessageBoxForm").ToArray()) m.Close(); };
            guard.Start();
            try
            {
                TVGet.Form1 f = TVGetApp.Start();
                reservations(f);
                // The form must still be visible after this: an error box must not end the
                // application.
                TVGetApp.Click(Grid(f), "ToolStripMenuItem_Rec_1");
                Assert.True(f.Visible);
                // The window is picked by its exact title, so report selects which of the check
                // windows gives the rows.
                TVGet.FormRepeatCheck frc = Application.OpenForms.OfType<TVGet.FormRepeatCheck>().Single(m => m.Text == "タイムスケジュール確認   REC-PC" + report);
                // Columns c1 and c2 are read from every row, as "c1|c2"; the default 17 and 14
                // give the colour and the report text.
                return Grid(frc).ProgramDataGridView.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[c1].Value + "|" + r.Cells[c2].Value).ToArray();
            }
            finally
            {
                guard.Dispose();
                CloseAll("ComSpec", "SCHTASKS_FILE");
                File.Delete(file);
            }
        }

        /// <summary>
        /// ジョブ ファイルは無い（長さ -1）ので、タスクの終わりは開始 - 1 分。20:57 のタスクは差 3 分で 21:00 の番組に合う。
        /// </summary>
        [Fact]
        public void RecordingCheckReportsTheProgrammes()
        {
            DateTime day = DateTime.Today.AddDays(1);
            string d = day.ToString("yyyy/MM/dd");
            // Fields: host, task name, next run, command, title, schedule, start time. The task
            // runs at 20:57 and the programme starts at 21:00, three minutes later.
            string[] rows = CheckRecording("REC-PC\tドラマ予約\t" + d + " 20:57:00\tC:\\TV\\cap.exe /line\tドラマ\t1 回のみ\t20:57:00\t\n",
                f => Add(f, 9, day.AddHours(21), 5, "ドラマ"));
            Assert.Equal(new[] { "Black|同じ日時に実行予定\r\n  " + d + " 20:57～20:56  ドラマ\r\n  外部入力   1 回のみ  \r\n" }, rows);
        }

        /// <summary>時刻が合わず題名と実行日だけで合ったタスクも、その実行日を示す（0001/01/01 ではない）</summary>
        [Fact]
        public void RecordingCheckTitleMatchShowsTheRunDate()
        {
            DateTime day = DateTime.Today.AddDays(1);
            string d = day.ToString("yyyy/MM/dd");
            string[] rows = CheckRecording("REC-PC\tドラマ予約\t" + d + " 20:57:00\tC:\\TV\\cap.exe /line\tドラマ\t1 回のみ\t20:57:00\t\n",
                f => Add(f, 9, day.AddHours(18), 60, "ドラマ"));
            Assert.Equal(new[] { "Yellow|開始時刻違う  終了時刻違う  \r\n  " + d + " 20:57～20:56  ドラマ\r\n  外部入力   1 回のみ  \r\n" }, rows);
        }

        /// <summary>
        /// 番組に全部合うタスクの後で一部だけ合う（題名だけの）タスクは使われていない: 無駄な予約に次回の実行時刻で載り、
        /// その日付は一覧の日付の欄に読み戻せる。予約が無い時は無駄な予約を出さない
        /// </summary>
        [Fact]
        public void RecordingCheckListsThePartlyMatchedTaskAsUnused()
        {
            DateTime day = DateTime.Today.AddDays(1);
            string d = day.ToString("yyyy/MM/dd");
            string[] rows = CheckRecording("REC-PC\tドラマ予約\t" + d + " 20:57:00\tC:\\TV\\cap.exe /line\tドラマ\t1 回のみ\t20:57:00\t\n"
                + "REC-PC\t再放送予約\t" + d + " 18:00:00\tC:\\TV\\cap.exe /line\t再放送\t1 回のみ\t18:00:00\t\n",
                f => Add(f, 9, day.AddHours(21), 5, "ドラマ再放送"), "  無駄な予約", 5, 7);
            Assert.Equal(new[] { d + " 18:00|再放送" }, rows);
            // 予約が一つも無ければ、報告は空で出て、無駄な予約は出さない
            Assert.Empty(CheckRecording("REC-PC\t再放送予約\t" + d + " 18:00:00\tC:\\TV\\cap.exe /line\t再放送\t1 回のみ\t18:00:00\t\n", f => { }));
        }
    }
}
