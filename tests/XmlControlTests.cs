/*
 * Exercises XML_Control, a settings store kept in TVGet.xml beside the startup path, through its
 * public properties and methods. Each test begins with no file, because the constructor and
 * Dispose both delete it. The tests check the defaults, then round-trip values by calling Save and
 * building a second XML_Control that reads the file back. Values set on one instance reach another
 * only through Save, so Save must come after every change, including TreeView_Set.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;
using XmlSettings;

namespace Tests
{
	// XML_Control: TVGet.exe の隣の TVGet.xml（試験では xunit.console.exe の隣）
	public class XmlControlTests : IDisposable
	{
		/// <summary>
		/// The file is deleted by path here, which is how each test forces the no-file start that
		/// XML_Control sees.
		/// </summary>
		static readonly string XmlPath = Path.Combine(Application.StartupPath, "TVGet.xml");

		/// <summary>
		/// xUnit builds a new class instance for each test and disposes it afterwards, so deleting
		/// in both places keeps a file written by one test from reaching the next; File.Delete does
		/// nothing when the file is absent.
		/// </summary>
		public XmlControlTests() { File.Delete(XmlPath); }
		public void Dispose() { File.Delete(XmlPath); }

		static TreeView NewTree()
		{
			// Form1 の treeView1 と同じく並べ替えあり
			TreeView tv = new TreeView();
			// Sorting fixes the order of root nodes, and the tests read nodes by index, so index 0
			// is キーワード and index 1 is 全番組.
			tv.Sorted = true;
			return tv;
		}

		[Fact]
		public void StartsWithWorkingDefaultsWhenNoFileExists()
		{
			XML_Control x = new XML_Control();
			TreeView tv = NewTree();
			x.TreeView_Get(tv);
			Assert.Equal(new[] { "キーワード", "全番組" }, new[] { tv.Nodes[0].Text, tv.Nodes[1].Text });
			Assert.Equal(10, tv.Nodes[0].ImageIndex);
			Assert.Equal("キーワード", x.Form_TreeView_Select);
			Assert.NotNull(x.Form_TreeView_Font);
			Assert.NotNull(x.Program_Program_Font);
			Assert.Equal(20, x.Form_Column_Width.Length);
			Assert.All(x.Form_Column_Width, w => Assert.True(w >= 5));
			Assert.Equal(20, x.Form_Column_Order.Length);
			Assert.True(x.Form_Column_Hight >= 4);
			Assert.Empty(x.Channel_Original);
			Assert.Empty(x.Program_View_CH);
			Assert.Empty(x.Search_List);
			Assert.Equal(10, x.Program_Icon_Detail.Length);
			Assert.InRange(x.Program_SelectTime_After, 1, 100);
			Assert.InRange(x.Program_View_Hour, 1, 24);
			Assert.InRange(x.Program_PrintStartTime_Hour, 0, 23);
			Assert.InRange(x.Program_Size_Program_Width, 1, 500);
			Assert.InRange(x.Program_Port, 1, 65535);
			// Worked example of the default format: 2024-05-01 15:20:00 must print as "2024/05/01
			// 15:20".
			Assert.Equal("2024/05/01 15:20", new DateTime(2024, 5, 1, 15, 20, 0).ToString(x.Setting_Format_DateTime));
			Assert.False(x.DownLoad_Enable_Auto || x.Bulletin_Enable || x.Setting_Mine || x.Program_Enable || x.Setting_DB_Auto_Del);
			// 同梱の２つのダウンローダを順に実行する
			Assert.Equal(new object[] { "TVKINGDAM_DIGITAL.exe", "TVKINGDAM_CS.exe" }, x.DownLoad_Exe.ToArray());
			// DownLoad_Exe_Name turns a list index into the name that DownLoad_Exe_Enable looks
			// up.
			Assert.True(x.DownLoad_Exe_Enable(x.DownLoad_Exe_Name(0)) && x.DownLoad_Exe_Enable(x.DownLoad_Exe_Name(1)));
		}

		[Fact]
		public void SavedSettingsLoadBackWithFontsColoursListsAndTree()
		{
			XML_Control x = new XML_Control();
			x.Program_Program_Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Bold);
			x.Program_Color_Movie = Color.FromArgb(12, 34, 56);
			x.Program_Color_Etc = Color.Navy;
			x.Form_Windows_Size = new Size(800, 600);
			x.Form_Column_Order[3] = -1;
			x.Form_Column_Width[4] = 77;
			x.Channel_Original.Add("ＮＨＫ総合・東京");
			CHANNEL_LIST ch = new CHANNEL_LIST();
			ch.Name = "NHK"; ch.CH = "011"; ch.Genre = "地上D"; ch.URL = "http://www.example.jp/";
			x.Channel_List("ＮＨＫ総合・東京", ch);
			x.Program_View_CH.Add("NHK");
			x.Search_List.Add("ニュース");
			x.DownLoad_Exe_Enable("TVKINGDAM_CS.exe", false);
			x.Bulletin_Level(7, true);
			// Form1 と同じ作り: フォルダ 10、キーワードは重要度のアイコン
			TreeView tv = NewTree();
			x.TreeView_Get(tv);
			TreeNode folder = tv.Nodes[0].Nodes.Add("ドラマ");
			folder.ImageIndex = 10;
			folder.Nodes.Add("刑事").ImageIndex = 7;
			tv.Nodes[0].Expand();
			// TreeView_Set copies the edited tree, including its expanded state, into the
			// settings, so it must run after the edits and before Save.
			x.TreeView_Set(tv);
			x.Save();

			XML_Control y = new XML_Control();
			Assert.Equal(x.Program_Program_Font.Name, y.Program_Program_Font.Name);
			Assert.Equal(12F, y.Program_Program_Font.Size);
			Assert.Equal(FontStyle.Bold, y.Program_Program_Font.Style);
			Assert.Equal(Color.FromArgb(12, 34, 56).ToArgb(), y.Program_Color_Movie.ToArgb());
			Assert.Equal(Color.Navy.ToArgb(), y.Program_Color_Etc.ToArgb());
			// No genre colour was set for ショッピング, yet it comes back as the Program_Color_Etc
			// value, and the comparison is on Color itself, not on ARGB.
			Assert.Equal(Color.Navy, y.Program_Genre_Color("ショッピング"));
			Assert.Equal(new Size(800, 600), y.Form_Windows_Size);
			Assert.Equal(-1, y.Form_Column_Order[3]);
			Assert.Equal(77, y.Form_Column_Width[4]);
			Assert.Equal("011", y.Channel_List("ＮＨＫ総合・東京").CH);
			Assert.Equal("http://www.example.jp/", y.Channel_Change_URL("ＮＨＫ総合・東京"));
			Assert.True(y.Channel_Is_Original("ＮＨＫ総合・東京"));
			Assert.Equal(new object[] { "NHK" }, y.Program_View_CH.ToArray());
			Assert.Equal(new object[] { "ニュース" }, y.Search_List.ToArray());
			Assert.False(y.DownLoad_Exe_Enable("TVKINGDAM_CS.exe"));
			Assert.True(y.DownLoad_Exe_Enable("TVKINGDAM_DIGITAL.exe"));
			Assert.Equal(2, y.DownLoad_Exe.Count);
			Assert.True(y.Bulletin_Level(7) && !y.Bulletin_Level(6));
			TreeView tv2 = NewTree();
			y.TreeView_Get(tv2);
			Assert.Equal(2, tv2.Nodes.Count);
			// The path is root キーワード, then folder ドラマ, then keyword 刑事.
			TreeNode kw = tv2.Nodes[0].Nodes[0].Nodes[0];
			Assert.Equal("キーワード\\ドラマ\\刑事", kw.FullPath);
			Assert.Equal(7, kw.ImageIndex);
			Assert.Equal(10, kw.Parent.ImageIndex);
			Assert.True(tv2.Nodes[0].IsExpanded);
		}

		[Fact]
		public void ChannelListGivesBlankFieldsUntilStoredAndForgetsDeleted()
		{
			XML_Control x = new XML_Control();
			// An unknown channel yields an entry with four empty strings, not null.
			CHANNEL_LIST blank = x.Channel_List("テレビ東京");
			// GetDLData は "" の欄だけをダウンロードした値で埋める
			Assert.Equal(new[] { "", "", "", "" }, new[] { blank.Name, blank.CH, blank.Genre, blank.URL });
			blank.Name = "テレ東";
			x.Channel_List("テレビ東京", blank);
			CHANNEL_LIST ch = x.Channel_List("テレビ東京");
			ch.CH = "071";
			x.Channel_List("テレビ東京", ch);
			Assert.Equal("テレ東", x.Channel_List("テレビ東京").Name);
			Assert.Equal("071", x.Channel_List("テレビ東京").CH);
			Assert.Equal(new object[] { "テレビ東京" }, x.Channel_All_CH.ToArray());
			x.Channel_Original.Add("テレビ東京");
			// Channel_Del clears the stored entry, the all-channels list and the original mark
			// together.
			x.Channel_Del("テレビ東京");
			Assert.Equal("", x.Channel_List("テレビ東京").Name);
			Assert.Empty(x.Channel_All_CH);
			Assert.False(x.Channel_Is_Original("テレビ東京"));
		}

		[Fact]
		public void DownLoadNextTimeFollowsTheScheduleAfterTheLastRun()
		{
			XML_Control x = new XML_Control();
			DateTime last = new DateTime(2024, 5, 1, 15, 20, 0);
			x.DownLoad_LastTime = last;
			// 既定の間隔でも次回は前回の後
			Assert.True(x.DownLoad_NextTime > last);
			// 日単位: 翌日の 4:30
			x.DownLoad_Individual.Interval = 0;
			x.DownLoad_Individual.Day = 1;
			x.DownLoad_Individual.Hour = 4;
			x.DownLoad_Individual.Min = 30;
			Assert.Equal(new DateTime(2024, 5, 2, 4, 30, 0), x.DownLoad_NextTime);
			x.Save();
			// A fresh instance gives the same time, so both the last run time and the schedule
			// survive Save.
			Assert.Equal(new DateTime(2024, 5, 2, 4, 30, 0), new XML_Control().DownLoad_NextTime);
		}
	}
}
