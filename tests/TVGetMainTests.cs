/*
 * Each test drives the main form end to end: it calls Reset, starts a Form1, feeds it rows or
 * downloader output, and then checks the grid, the tree, the dataset and the saved settings, often
 * again after a Restart. Private controls are reached through Field, and private methods are
 * reached through reflection. Add writes rows into the form's dataset and through its OleDb
 * adapter, so they are still there after a restart. Some tests run their own WinForms Timer to
 * find and dismiss dialogs while Pump lets the form run. The download test points the child
 * downloader processes at a local ListingServer through http_proxy.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ListingsServer;
using TVGet;
using TVGet.Form;
using XmlSettings;
using Xunit;
using static Tests.TVGetApp;

namespace Tests
{
	// 仕事 1（起動と終了）、2（番組表ダウンロード）、3（番組表データ再読み込みと取り込みの決まり）、7（タイマー）を Form1 から
	public class TVGetMainTests
	{
		/// <summary>
		/// Tomorrow at midnight, so Day.AddHours(20) is in the future whatever the time of day.
		/// </summary>
		static DateTime Day { get { return DateTime.Today.AddDays(1); } }
		static TVGetDataGridView Grid(Form1 f) { return Field<TVGetDataGridView>(f, "tvGetDataGridView1"); }
		static TreeView Tree(Form1 f) { return Field<TreeView>(f, "treeView1"); }
		static UserControlFilterSplit Bar(Form1 f) { return Field<UserControlFilterSplit>(f, "userControlFilterSplit1"); }
		/// <summary>
		/// Single throws unless exactly one row has the title, so every title a test looks up must
		/// be unique among its rows.
		/// </summary>
		static DataRow Row(Form1 f, string title) { return f.dataset_Serch1.SerchProgram.Select("番組名 = '" + title + "'").Single(); }
		/// <summary>
		/// Closing before starting again lets the form save its state, and callers must carry on
		/// with the returned form, because the old one is disposed.
		/// </summary>
		static Form1 Restart(Form1 f) { f.Close(); f.Dispose(); return Start(); }

		// 番組を Form1 のデータセットに足して TVProgram.mdb へ書く
		static void Add(Form1 f, int important, DateTime start, string ch, string title, string contents)
		{
			// The new row joins the table at EndEdit; columns are set by index: the importance,
			// then channel, start, end one hour later, title and contents.
			DataRowView r = new DataView(f.dataset_Serch1.SerchProgram).AddNew();
			r[1] = important;
			r[4] = ch;
			r[5] = start;
			r[6] = start.AddHours(1);
			r[7] = title;
			r[8] = contents;
			r.EndEdit();
			// Without this Update the row lives only in memory and is gone after Restart.
			f.oleDbDataAdapter_Serch.Update(f.dataset_Serch1, "SerchProgram");
		}

		static void Invoke(object o, string method, params object[] args)
		{
			// GetMethod returns null for a name it cannot find, so a misspelt method name fails
			// here with a NullReferenceException.
			o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
		}

		// 起動: 行を読み、ツリー・グリッド・絞り込みバーを出す。終了で窓、列幅、並べ順、ツリー、絞り込みを保存し、次の起動で戻す
		[Fact]
		public void StartRestoresWhatCloseSaved()
		{
			Reset();
			Form1 f = Start();
			// A fresh start has exactly these two root nodes and no splash form left open.
			Assert.Equal(new[] { "キーワード", "全番組" }, Tree(f).Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
			Assert.Empty(Application.OpenForms.OfType<FormStart>());
			Add(f, 0, Day.AddHours(20), "NHK", "明日の番組", "");
			Add(f, 0, DateTime.Now.AddHours(-3), "NHK", "済んだ番組", "");
			// Column 11 holds comma-ended keyword paths; giving both rows the path of the folder
			// added below makes both belong to it.
			foreach (DataRow r in f.dataset_Serch1.SerchProgram.Rows) r[11] = "キーワード\\ドラマ,";
			f.oleDbDataAdapter_Serch.Update(f.dataset_Serch1, "SerchProgram");
			f.Size = new System.Drawing.Size(900, 600);
			DataGridView g = Grid(f).ProgramDataGridView;
			// 列幅は変えた時に設定へ写る（この後のツリーの選択でグリッドを作り直しても戻らない）
			g.Columns[7].Width = 250;
			// 見出しを二度押すと降順
			for (int i = 0; i < 2; i++)
				Invoke(g, "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(7, -1, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)));
			Assert.Equal(SortOrder.Descending, g.SortOrder);
			TreeNode folder = Tree(f).Nodes[0].Nodes.Add("ドラマ");
			folder.ImageIndex = 10;
			Tree(f).SelectedNode = folder;
			// Turning on past programmes makes the grid count both rows: the one tomorrow and the
			// one that ended three hours ago.
			Field<ToolStripButton>(Bar(f), "toolStripButtonOldSearch").PerformClick();
			Assert.Equal(2, Grid(f).Count);
			// Every check after this must come from what closing saved, because the new form
			// shares nothing with the old one.
			f = Restart(f);
			g = Grid(f).ProgramDataGridView;
			Assert.Equal(2, f.dataset_Serch1.SerchProgram.Rows.Count);
			Assert.Equal(new System.Drawing.Size(900, 600), f.Size);
			Assert.Equal(250, g.Columns[7].Width);
			Assert.Equal(SortOrder.Descending, g.SortOrder);
			Assert.Equal(7, g.SortedColumn.Index);
			Assert.Equal("キーワード\\ドラマ", Tree(f).SelectedNode.FullPath);
			Assert.True(Bar(f).Old);
			// ツリーの選択と「過去も含める」で、済んだ番組も出る
			Assert.Equal(2, Grid(f).Count);
			Assert.True(Field<Timer>(f, "timer_RefreshTimer").Enabled);
			f.Close();
			f.Dispose();
		}

		// 起動で TVProgram.mdb が無く、ファイルを選ぶ画面を取り消すと、画面を開き直さずに閉じる
		[Fact]
		public void StartWithoutTheDatabaseClosesWhenTheChoiceIsCancelled()
		{
			Reset();
			File.Delete(Path.Combine(Bin, "TVProgram.mdb"));
			// shown counts dialogs that were cancelled; ticks counts the ticks since the current
			// dialog was first seen.
			int shown = 0, ticks = 0;
			Form seen = null;
			Timer t = new Timer { Interval = 100 };
			t.Tick += (s, e) =>
			{
				// The dialog is matched by its type name and must be visible, because hidden
				// dialogs may still be listed in OpenForms.
				Form d = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.GetType().Name == "DialogForm");
				if (d == null) return;
				// Mono の FileDialog はフォルダを別のスレッドで読む。読み終わる前に閉じるとそのスレッドが落ちるので 1 秒待つ
				if (d != seen) { seen = d; ticks = 0; }
				// With the 100 ms interval, ten ticks give each new dialog about one second.
				if (++ticks < 10) return;
				// 二度目が出たら（直す前）ファイルを置いて輪を抜けさせる
				if (++shown > 1) NewMdb(Bin);
				d.DialogResult = DialogResult.Cancel;
			};
			t.Start();
			Form1 f = new Form1();
			try
			{
				f.Show();
				Pump(300);
				// Both values are joined into one string, so a failure shows the dialog count and
				// the visibility together; the expected value is one dialog and a hidden form.
				Assert.Equal("1/False", shown + "/" + f.Visible);
			}
			finally
			{
				t.Dispose();
				foreach (Form o in Application.OpenForms.Cast<Form>().ToArray()) o.Close();
				// Puts the database back if the test left it missing, so later tests can start.
				if (!File.Exists(Path.Combine(Bin, "TVProgram.mdb"))) NewMdb(Bin);
			}
		}

		// ファイル › 番組表ダウンロード: 二つのダウンローダーを Downloader\ から番組表サイトの代役に向けて走らせ、
		// DL_DATA.txt を取り込み（同じ開始時刻と放送局の行は書き換え）、キーワードを再検索し（放送の済んだ番組は見ない）、グリッドを更新する
		[Fact]
		public void DownloadRunsTheDownloadersAndImportsTheirLines()
		{
			Reset();
			// The second field, 5, becomes the importance of the rows the keyword matches, as the
			// check on 選挙特番 shows.
			File.WriteAllText(Path.Combine(Bin, "Keyword.txt"), "キーワード\\ニュース,5,4,選挙\n");
			string listing = Path.Combine(Bin, "listing_main.txt");
			// The listing is tab-separated UTF-8 without a byte-order mark; the 局 lines declare
			// stations, and the other lines give programmes by station id.
			File.WriteAllLines(listing, new[]
			{
				"局\t23\t200001\t見本総合テレビ\thttp://example.com/station/200001",
				"局\tcs\t500101\tCSニュース\thttp://example.com/cs/500101",
				"局\tcs\t500202\tCSスポーツ\thttp://example.com/cs/500202",
				"局\tcs\t500303\tCSシネマ\thttp://example.com/cs/500303",
				"200001\t1\t21:00\t60\tnews\t選挙特番\t開票速報",
				"500101\t0\t12:00\t30\tnews\tCS昼のニュース\t今日の話題",
			}, new UTF8Encoding(false));
			int port = FreePort();
			ListingServer server = new ListingServer(listing, port);
			server.Start();
			// Saved so that finally can restore the variable for the tests that run after this
			// one.
			string proxy = Environment.GetEnvironmentVariable("http_proxy");
			// ダウンローダーは TVGet の子プロセスとして環境変数を受け継ぐ
			Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
			try
			{
				Form1 f = Start();
				// This row has the same start and station as 選挙特番, so the import is expected to
				// overwrite it: 2 rows added here plus 1 new CS row gives the 3 rows checked
				// below.
				Add(f, 0, Day.AddHours(21), "見本総合テレビ", "未定", "");
				// Already aired, so the keyword search must leave it at importance 0 with no
				// keyword.
				Add(f, 0, DateTime.Now.AddHours(-3), "見本総合テレビ", "選挙の振り返り", "");
				Tree(f).SelectedNode = Tree(f).Nodes[1];
				ToolStripMenuItem dl = Field<ToolStripMenuItem>(f, "ToolStripMenuItem_DownLoad");
				Click(f, "ToolStripMenuItem_DownLoad");
				// The menu stays disabled while the download thread runs, and this test uses it as
				// a finished flag.
				Assert.False(dl.Enabled);
				// ダウンロードのスレッドは最後に再検索を呼んでメニューを戻す
				for (int i = 0; i < 1200 && !dl.Enabled; i++) Pump(50);
				Assert.True(dl.Enabled);
				Assert.Equal(3, f.dataset_Serch1.SerchProgram.Rows.Count);
				DataRow news = Row(f, "選挙特番");
				// Importance, keyword path, contents and downloader name (column 16) are joined
				// into one string for a single comparison.
				Assert.Equal("5/キーワード\\ニュース,/開票速報/TVKINGDAM_DIGITAL", news[1] + "/" + news[11] + "/" + news[8] + "/" + news[16]);
				Assert.Equal("0/", Row(f, "選挙の振り返り")[1] + "/" + Row(f, "選挙の振り返り")[11]);
				Assert.Equal("CSニュース/TVKINGDAM_CS", Row(f, "CS昼のニュース")[15] + "/" + Row(f, "CS昼のニュース")[16]);
				// ツリーは「全番組」を選んだまま（次の起動でも）: グリッドはこれからの番組
				Assert.Equal("全番組", Tree(f).SelectedNode.FullPath);
				Assert.Contains("選挙特番", Titles(Grid(f)));
				f = Restart(f);
				Assert.Equal("全番組", Tree(f).SelectedNode.FullPath);
				Assert.Equal("5/キーワード\\ニュース,", Row(f, "選挙特番")[1] + "/" + Row(f, "選挙特番")[11]);
				f.Close();
				f.Dispose();
			}
			finally
			{
				// Runs even if an assertion fails, so the port, the proxy variable and the listing
				// file do not leak into other tests.
				server.Stop();
				Environment.SetEnvironmentVariable("http_proxy", proxy);
				File.Delete(listing);
			}
		}

		// ファイル › 番組表データ再読み込み: 知らない開始時刻と放送局の行は重要度 0 で足し、知っている行は書き換える。
		// 空の欄は前の値を残し（重要度も）、延長の欄が空なら 0、内容は 254 文字まで、11 番目はダウンローダー名。空行は読み飛ばす
		[Fact]
		public void ReloadAddsNewRowsAndUpdatesKnownOnes()
		{
			Reset();
			Form1 f = Start();
			// 知っている行はもう始まっている番組（始まった番組も新しい行にはしない）
			DateTime begun = DateTime.Today.AddHours(DateTime.Now.Hour).AddHours(-1);
			Add(f, 4, begun, "見本局", "未定", "前の内容");
			string t = begun.ToString("yyyy/MM/dd HH:mm"), e = Day.AddHours(22).ToString("yyyy/MM/dd HH:mm"), e2 = Day.AddHours(23).ToString("yyyy/MM/dd HH:mm");
			// The known row, a blank line that must be skipped, and a new row whose contents are
			// 300 characters long.
			File.WriteAllLines(Path.Combine(Bin, "Downloader", "DL_DATA.txt"), new[]
			{
				t + "," + e + ",見本局,011,ニュース9,,ニュース,地上波デジタル,http://ch/1,1,,TVKINGDAM_DIGITAL",
				"",
				e + "," + e2 + ",見本局,011,映画,"+ new string('あ', 300) + ",映画,地上波デジタル,http://ch/2,,,TVKINGDAM_DIGITAL",
			});
			Tree(f).SelectedNode = Tree(f).Nodes[1];
			Click(f, "ToolStripMenuItem_Readdldata");
			// グリッドは読み込んだ行をすぐに見せる
			Assert.Equal(new[] { "ニュース9", "映画" }, Titles(Grid(f)));
			f = Restart(f);
			Assert.Equal(2, f.dataset_Serch1.SerchProgram.Rows.Count);
			DataRow known = Row(f, "ニュース9"), added = Row(f, "映画");
			// Importance 4 and the old contents stay because those fields are empty in the line;
			// column 2 takes the "1" in the tenth field.
			Assert.Equal("4/1/前の内容/見本局/TVKINGDAM_DIGITAL", known[1] + "/" + known[2] + "/" + known[8] + "/" + known[15] + "/" + known[16]);
			// The empty tenth field gives 0, the 300 characters are cut to 254, and the ninth
			// field lands in column 10.
			Assert.Equal("0/0/254/http://ch/2", added[1] + "/" + added[2] + "/" + added[8].ToString().Length + "/" + added[10]);
			f.Close();
			f.Dispose();
		}

		// 取り込めない時は知らせ、画面は使えるまま: DL_DATA.txt の無い再読み込みと、Downloader\ に無いダウンローダーのダウンロード
		[Fact]
		public void ReloadAndDownloadThatFailSaySoAndLeaveTheFormUsable()
		{
			Reset();
			// A single downloader is listed and switched on, so the download fails on that one
			// name alone.
			XML_Control x = new XML_Control();
			x.DownLoad_Exe.Clear();
			x.DownLoad_Exe.Add("TVKINGDAM_OLD.exe");
			x.DownLoad_Exe_On.Clear();
			x.DownLoad_Exe_On.Add("TVKINGDAM_OLD.exe");
			x.Save();
			// 出たメッセージの文を取って閉じる（ダウンロードのスレッドで出たものはそのスレッドで閉じる）
			System.Collections.Concurrent.ConcurrentQueue<string> said = new System.Collections.Concurrent.ConcurrentQueue<string>();
			Timer t = new Timer { Interval = 100 };
			t.Tick += (s, e) =>
			{
				// Tag marks boxes that have already been taken, so a box that is still closing is
				// not queued on the next tick.
				foreach (Form m in Application.OpenForms.Cast<Form>().Where(m => m.GetType().Name == "MessageBoxForm" && m.Visible && m.Tag == null).ToArray())
				{
					m.Tag = "";
					said.Enqueue(Field<string>(m, "msgbox_text"));
					// BeginInvoke runs Close on the thread that owns the box, which for the
					// download error is the download thread.
					m.BeginInvoke(new MethodInvoker(m.Close));
				}
			};
			t.Start();
			Form1 f = Start();
			try
			{
				Click(f, "ToolStripMenuItem_Readdldata");
				Assert.True(f.Enabled);
				ToolStripMenuItem dl = Field<ToolStripMenuItem>(f, "ToolStripMenuItem_DownLoad");
				Click(f, "ToolStripMenuItem_DownLoad");
				for (int i = 0; i < 100 && !dl.Enabled; i++) Pump(50);
				Assert.True(f.Enabled && dl.Enabled);
				// Each message is reduced to the file it names; the order requires the reload
				// message to come before the download message.
				Assert.Equal(new[] { "DL_DATA.txt", "TVKINGDAM_OLD.exe" }, said.Select(m => m.Contains("DL_DATA.txt") ? "DL_DATA.txt" : m.Contains("TVKINGDAM_OLD.exe") ? "TVKINGDAM_OLD.exe" : m).ToArray());
			}
			finally
			{
				t.Dispose();
				f.Close();
				f.Dispose();
			}
		}

		// タイマー: 選んだ重要度の番組だけ開始の知らせ（ProgramProperty）を出し、次回の時刻を過ぎた自動ダウンロードを走らせ、
		// ステータスバーに時刻を出す。知らせの音は WindowsCallsTests
		[Fact]
		public void TimerNoticesChosenLevelsDownloadsWhenDueAndShowsTheClock()
		{
			Reset();
			XML_Control x = new XML_Control();
			x.Bulletin_Enable = true;
			// Only level 5 gives notices, so the level-3 row added below must not open a window.
			x.Bulletin_Level(5, true);
			// ダウンローダーは切っておく（走らせるのは DownloadRunsTheDownloadersAndImportsTheirLines）
			x.DownLoad_Exe_On.Clear();
			x.DownLoad_Enable_Auto = true;
			x.DownLoad_Individual.Interval = 2;
			x.DownLoad_Individual.Min = 60;
			// With the last download two hours ago, an automatic download is already due at start,
			// as the DownLoad_LastTime check below relies on.
			x.DownLoad_LastTime = DateTime.Now.AddHours(-2);
			x.Save();
			// 知らせは「今から 10 分後」の分に始まる番組。分が変わる前に済ませる
			while (DateTime.Now.Second > 55) System.Threading.Thread.Sleep(500);
			// One second earlier, so the saved time still falls in range when it is taken in the
			// same second.
			DateTime before = DateTime.Now.AddSeconds(-1);
			Form1 f = Start();
			ToolStripMenuItem dl = Field<ToolStripMenuItem>(f, "ToolStripMenuItem_DownLoad");
			for (int i = 0; i < 100 && !dl.Enabled; i++) Pump(50);
			Assert.InRange(new XML_Control().DownLoad_LastTime, before, DateTime.Now);
			Assert.Equal(DateTime.Now.ToString("yyyy/MM/dd HH:mm"), Field<StatusBarPanel>(f, "statusBarPanel3").Text);
			DateTime now = DateTime.Now;
			// The current minute plus ten, with seconds dropped: at 14:37:20 this is 14:47:00.
			DateTime at = now.Date.AddHours(now.Hour).AddMinutes(now.Minute + 10);
			Add(f, 5, at, "NHK", "ニュース", "");
			Add(f, 3, at, "NHK", "天気", "");
			Timer clock = Field<Timer>(f, "timer_RefreshTimer");
			// An interval of 1 makes the refresh tick fire during Pump instead of at the next
			// minute.
			clock.Interval = 1;
			Pump(300);
			ProgramProperty[] pp = Application.OpenForms.OfType<ProgramProperty>().ToArray();
			// Only the importance-5 row may open a ProgramProperty window.
			Assert.Equal(new[] { "ニュース" }, pp.Select(p => Field<TextBox>(p, "textBox_Name").Text).ToArray());
			// 自動ダウンロードは一度だけ（次回はまだ先）
			Assert.True(dl.Enabled);
			foreach (ProgramProperty p in pp) p.Close();
			Pump(100);
			f.Close();
			f.Dispose();
		}
	}
}
