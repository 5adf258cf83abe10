/*
 * Each test prepares a callback with TVGetApp.Answer that fills a settings dialog's private
 * controls and presses OK, then clicks the menu item that opens that dialog. Answer is always set
 * up before that Click. Most tests then Restart, so a passing check shows the value went through
 * the saved settings and did not just stay in the closed form. Import gets rows in through the
 * reload command. Get reads pages from the built-in timetable server over HTTP.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using TVGet;
using XmlSettings;
using Xunit;

namespace Tests
{
	// 設定メニュー（基本・ダウンロード・放送局名・番組表）、ツール › サーバー、表示 › ステータスバー、ヘルプ › バージョン情報を Form1 から
	public class TVGetSettingsTests
	{
		/// <summary>
		/// The form's own settings object, read after a restart to see what was loaded.
		/// </summary>
		static XML_Control Xml(Form1 f) { return TVGetApp.Field<XML_Control>(f, "_XML"); }
		static ToolStripMenuItem Menu(Form1 f, string name) { return TVGetApp.Field<ToolStripMenuItem>(f, name); }
		static T C<T>(Form d, string name) { return TVGetApp.Field<T>(d, name); }

		// 閉じて（Form1_Closing が設定を保存）次の起動
		static Form1 Restart(Form1 f) { f.Close(); f.Dispose(); return TVGetApp.Start(); }

		// 番組表データ再読み込みで Downloader\DL_DATA.txt を取り込む
		static void Import(Form1 f, params string[] lines)
		{
			// The file is overwritten, so each Import call replaces the lines of the one before
			// it.
			File.WriteAllLines(Path.Combine(TVGetApp.Bin, "Downloader", "DL_DATA.txt"), lines);
			TVGetApp.Click(f, "ToolStripMenuItem_Readdldata");
		}
		static string Line(int hours, string ch, string title)
		{
			// The start of the current hour plus hours: a negative value gives a programme that
			// has already ended, a positive value one still to come.
			DateTime s = DateTime.Today.AddHours(DateTime.Now.Hour + hours);
			return s.ToString("yyyy/MM/dd HH:mm") + "," + s.AddHours(1).ToString("yyyy/MM/dd HH:mm") + "," + ch + ",1," + title + ",内容,ニュース,地上波,,0,,TVKINGDAM_DIGITAL";
		}
		static string Get(int port, string path)
		{
			// Proxy = null sends the request straight to the local port, even when http_proxy is
			// set.
			return new WebClient { Proxy = null, Encoding = System.Text.Encoding.UTF8 }.DownloadString("http://127.0.0.1:" + port + path);
		}

		[Fact]
		public void BaseSetupShowsServerMenuAndSurvivesRestart()
		{
			TVGetApp.Reset();
			Form1 f = TVGetApp.Start();
			// The server menu stays hidden until basic setup turns on the programme view.
			Assert.False(Menu(f, "ToolStripMenuItem_Server").Available);
			TVGetApp.Answer<FormBaseSetup>(d =>
			{
				C<CheckBox>(d, "checkBox_Program_View").Checked = true;
				C<NumericUpDown>(d, "numericUpDown_AutoPopDelay").Value = 1234;
				C<Button>(d, "button_OK").PerformClick();
			});
			TVGetApp.Click(f, "ToolStripMenuItem_Setup_Basic");
			Assert.True(Menu(f, "ToolStripMenuItem_Server").Available);
			// The timetable settings menu is enabled by the same check box.
			Assert.True(Menu(f, "ToolStripMenuItem_Setup_PG").Enabled);
			f = Restart(f);
			Assert.True(Menu(f, "ToolStripMenuItem_Server").Available);
			Assert.Equal(1234, TVGetApp.Field<ToolTip>(f, "toolTip1").AutoPopDelay);
			f.Close();
			f.Dispose();
		}

		[Fact]
		public void DownloadSettingsAndScheduleSurviveRestart()
		{
			TVGetApp.Reset();
			Form1 f = TVGetApp.Start();
			TVGetApp.Answer<FormDownload_Setting>(d =>
			{
				CheckedListBox l = C<CheckedListBox>(d, "checkedListBox_Exe");
				l.SetItemChecked(l.Items.IndexOf("TVKINGDAM_CS.exe"), false);
				C<CheckBox>(d, "checkBox_Log").Checked = true;
				// A nested Answer is needed because this dialog is opened from inside the download
				// settings dialog by button_Individual.
				TVGetApp.Answer<FormIndividualDownload>(i =>
				{
					C<RadioButton>(i, "radioButton_Hour").Checked = true;
					C<NumericUpDown>(i, "numericUpDown_Hour").Value = 3;
					C<Button>(i, "button_OK").PerformClick();
				});
				C<Button>(d, "button_Individual").PerformClick();
				C<Button>(d, "button_OK").PerformClick();
			});
			TVGetApp.Click(f, "ToolStripMenuItem_Setup_DL");
			f = Restart(f);
			// DownloadThread が走らせるのは有効なダウンローダだけ
			XML_Control x = Xml(f);
			Assert.False(x.DownLoad_Exe_Enable("TVKINGDAM_CS.exe"));
			Assert.True(x.DownLoad_Exe_Enable("TVKINGDAM_DIGITAL.exe"));
			Assert.True(x.DownLoad_Log);
			// Choosing the hour option is expected to store Interval 1 with Hour 3.
			Assert.Equal(1, x.DownLoad_Individual.Interval);
			Assert.Equal(3, x.DownLoad_Individual.Hour);
			// Automatic download stays off because the dialog never turned it on.
			Assert.False(x.DownLoad_Enable_Auto);
			f.Close();
			f.Dispose();
		}

		[Fact]
		public void ChannelNameRewritesFutureRowsOnly()
		{
			TVGetApp.Reset();
			Form1 f = TVGetApp.Start();
			// Same station: one programme ended three hours ago, the other starts two hours from
			// now.
			Import(f, Line(-3, "ＮＨＫ総合", "朝の報道"), Line(2, "ＮＨＫ総合", "夜の劇"));
			TVGetApp.Answer<FormChName>(d =>
			{
				C<ListView>(d, "listView_Channel").Items[0].Selected = true;
				C<TextBox>(d, "textBox_Name").Text = "NHK";
				C<Button>(d, "button_OK").PerformClick();
			});
			TVGetApp.Click(f, "ToolStripMenuItem_SetupName");
			f = Restart(f);
			Assert.Equal("NHK", Xml(f).Channel_List("ＮＨＫ総合").Name);
			// 終わった番組はそのまま、これからの番組は新しい名前（TVProgram.mdb から読み直した行）
			Assert.Equal(new object[] { "ＮＨＫ総合", "NHK" }, f.dataset_Serch1.SerchProgram.Select("", "放送開始日時").Select(r => r["放送局名"]).ToArray());
			f.Close();
			f.Dispose();
		}

		[Fact]
		public void TimetableSettingsChooseChannelAndPort()
		{
			TVGetApp.Reset();
			new XML_Control { Setting_Program_View = true }.Save();
			Form1 f = TVGetApp.Start();
			Import(f, Line(1, "NHK", "連続劇"), Line(1, "ETV", "科学の窓"));
			// 放送局名を変えた局も、設定に残るのは局のキー
			TVGetApp.Answer<FormChName>(d =>
			{
				C<ListView>(d, "listView_Channel").Items.Cast<ListViewItem>().Single(i => i.Text == "ETV").Selected = true;
				C<TextBox>(d, "textBox_Name").Text = "教育";
				C<Button>(d, "button_OK").PerformClick();
			});
			TVGetApp.Click(f, "ToolStripMenuItem_SetupName");
			int port = TVGetApp.FreePort();
			TVGetApp.Answer<FormTVViewSeting>(d =>
			{
				// The dialog lists the station under its new name in sub-item 1, yet the saved
				// list holds the key ETV.
				C<ListView>(d, "listView_AllCH").Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "教育").Selected = true;
				C<Button>(d, "button_Add").PerformClick();
				d.radioButtonFirst.Checked = true;
				d.numericUpDown_Server_Port.Value = port;
				C<Button>(d, "button_OK").PerformClick();
			});
			TVGetApp.Click(f, "ToolStripMenuItem_Setup_PG");
			f = Restart(f);
			Assert.Equal(new object[] { "ETV" }, Xml(f).Program_View_CH.ToArray());
			// The page is fetched between starting and stopping the server, so the port is
			// released before any assertion can fail.
			TVGetApp.Click(f, "ToolStripMenuItem_Server_Enable");
			string html = Get(port, "/");
			TVGetApp.Click(f, "ToolStripMenuItem_Server_Enable");
			Assert.Contains("科学の窓", html);
			Assert.DoesNotContain("連続劇", html);
			f.Close();
			f.Dispose();
		}

		[Fact]
		public void ServerMenuStartsAndStopsOnConfiguredPort()
		{
			TVGetApp.Reset();
			int port = TVGetApp.FreePort();
			new XML_Control { Setting_Program_View = true, Program_Port = port }.Save();
			Form1 f = TVGetApp.Start();
			Import(f, Line(1, "NHK", "連続劇"));
			ToolStripMenuItem server = Menu(f, "ToolStripMenuItem_Server_Enable");
			Assert.Equal("起動", server.Text);
			TVGetApp.Click(f, "ToolStripMenuItem_Server_Enable");
			Assert.Equal("停止", server.Text);
			Assert.True(Menu(f, "ToolStripMenuItem_View_Program").Available);
			// The list path must include the imported programme while the server runs.
			Assert.Contains("連続劇", Get(port, "/List?import=0"));
			TVGetApp.Click(f, "ToolStripMenuItem_Server_Enable");
			Assert.Equal("起動", server.Text);
			Assert.False(Menu(f, "ToolStripMenuItem_View_Program").Available);
			// Once stopped, nothing listens on the port, so the connection is refused.
			Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", port));
			f.Close();
			f.Dispose();
		}

		[Fact]
		public void StatusBarToggleAndVersionDialog()
		{
			TVGetApp.Reset();
			Form1 f = TVGetApp.Start();
			StatusBar bar = TVGetApp.Field<StatusBar>(f, "statusBar1");
			Assert.True(bar.Visible);
			TVGetApp.Click(f, "ステータスバーの表示ToolStripMenuItem");
			Assert.False(bar.Visible);
			TVGetApp.Click(f, "ステータスバーの表示ToolStripMenuItem");
			Assert.True(bar.Visible);
			// ヘルプがメニューバーからはみ出して隠れていない
			Assert.Equal(ToolStripItemPlacement.Main, Menu(f, "ヘルプToolStripMenuItem").Placement);
			string version = null;
			TVGetApp.Answer<VerInfoDialog>(d =>
			{
				version = C<Label>(d, "label_Name").Text + " " + C<Label>(d, "label_Version").Text;
				C<Button>(d, "button_OK").PerformClick();
			});
			TVGetApp.Click(f, "ToolStripMenuItem_Version");
			// Name and version are joined with a space to match this one string.
			Assert.Equal("TVGet バージョン " + typeof(Form1).Assembly.GetName().Version, version);
			// OK must close the dialog, leaving none open.
			Assert.Empty(Application.OpenForms.OfType<VerInfoDialog>());
			f.Close();
			f.Dispose();
		}
	}
}
