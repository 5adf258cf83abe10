using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TVGet;
using TVGet.Form;
using Xunit;
using static Tests.TVGetApp;

namespace Tests
{
	// 仕事 4（キーワードのツリー）、5（グリッドの右クリック）、6（絞り込みバー）を Form1 から動かす（その下の clsRowFilter と StringEdit は直に試す）
	public class TVGetKeywordGridTests
	{
		static DateTime Day { get { return DateTime.Today.AddDays(1); } }

		// DL_DATA.txt の一行（開始,終了,放送局,ch,番組名,内容,ジャンル,放送ジャンル,URL,0,,名前）
		static string Line(DateTime start, string ch, string title, string contents = "", string genre = "地上波")
		{
			return start.ToString("yyyy/MM/dd HH:mm") + "," + start.AddMinutes(30).ToString("yyyy/MM/dd HH:mm") + "," + ch + ",1," + title + "," + contents + ",ドラマ," + genre + ",http://ch/,0,,TVKINGDAM_DIGITAL";
		}

		// 初めての起動から、ファイル › 番組表データ再読み込みで番組を入れる
		static Form1 Boot(bool mine, params string[] lines)
		{
			Reset();
			if (mine)
			{
				XmlSettings.XML_Control x = new XmlSettings.XML_Control();
				x.Setting_Mine = true;
				x.Save();
			}
			File.WriteAllLines(Path.Combine(Bin, "Downloader", "DL_DATA.txt"), lines);
			Form1 f = Start();
			Click(f, "ToolStripMenuItem_Readdldata");
			return f;
		}

		static TreeView Tree(Form1 f) { return Field<TreeView>(f, "treeView1"); }
		static TVGetDataGridView Grid(Form1 f) { return Field<TVGetDataGridView>(f, "tvGetDataGridView1"); }
		static UserControlFilterSplit Bar(Form1 f) { return Field<UserControlFilterSplit>(f, "userControlFilterSplit1"); }
		static ToolStripComboBox Combo(Form1 f, string name) { return Field<ToolStripComboBox>(Bar(f), name); }
		static string KeywordFile { get { return File.ReadAllText(Path.Combine(Bin, "Keyword.txt")); } }
		static DataRow Row(Form1 f, string title) { return f.dataset_Serch1.SerchProgram.Select("番組名 = '" + title + "'").Single(); }

		// ツリーで「全番組」を選ぶ（グリッドはすべての番組になる）
		static TVGetDataGridView All(Form1 f)
		{
			Tree(f).SelectedNode = Tree(f).Nodes[1];
			Pump(50);
			return Grid(f);
		}

		// ツリーのノードを選び（右クリックと同じ）、そのメニューを押す
		static void TreeMenu(Form1 f, TreeNode node, string item)
		{
			Tree(f).SelectedNode = node;
			Pump(50);
			Field<MenuItem>(f, item).PerformClick();
			Pump(50);
		}

		static void Name(string text) { Answer<NameDialog>(d => { d.textBox_Name.Text = text; d.DialogResult = DialogResult.OK; }); }

		// フォルダ追加・キーワード追加（NameDialog に名前を答える）。キーワードはフォルダの下にだけ足せる
		static TreeNode Add(Form1 f, TreeNode parent, string item, string name)
		{
			Name(name);
			TreeMenu(f, parent, item);
			return parent.Nodes.Cast<TreeNode>().Single(n => n.Text == name);
		}

		static TreeNode Keyword(Form1 f, string name)
		{
			return Add(f, Add(f, Tree(f).Nodes[0], "menuItem_Addfolder", "ドラマ"), "menuItem_AddKeyWord", name);
		}

		// グリッドで番組名の行を選ぶ（右クリックの前の選択）
		static void Select(TVGetDataGridView g, params string[] titles)
		{
			g.ProgramDataGridView.ClearSelection();
			foreach (DataGridViewRow r in g.ProgramDataGridView.Rows) r.Selected = titles.Contains(r.Cells[7].Value.ToString());
		}

		// 開いているレポート（FormRepeatCheck）の行の番組名。見たら閉じる
		static string[] Report(string title)
		{
			FormRepeatCheck frc = Application.OpenForms.OfType<FormRepeatCheck>().Single(x => x.Text == title);
			string[] t = Titles(Field<TVGetDataGridView>(frc, "tvGetDataGridView1"));
			frc.Close();
			return t;
		}

		static void Invoke(object o, string method, params object[] args)
		{
			o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
		}

		// キーワード追加（NameDialog）、簡易変更、再検索、ノードを選ぶとグリッドが絞られる。ツリーと選択は次の起動に残る
		[Fact]
		public void KeywordAddEasyEditResearchFilterAndRestart()
		{
			using (Form1 f = Boot(false, Line(Day.AddHours(20), "NHK", "相棒"), Line(Day.AddHours(21), "NHK", "ニュース")))
			{
				TreeNode kw = Keyword(f, "相棒");
				Assert.Equal(10, kw.Parent.ImageIndex);
				Assert.Contains("キーワード\\ドラマ\\相棒,0,12,", KeywordFile);
				Answer<FormEasyEditKeyword>(d => { d.listBox.Items[0] = "相棒"; d.DialogResult = DialogResult.OK; });
				TreeMenu(f, kw, "menuTreeEasyEditKeyword");
				Assert.Contains("キーワード\\ドラマ\\相棒,0,12,相棒", KeywordFile);
				TreeMenu(f, kw, "menuItem_Reserch");
				Assert.Equal("キーワード\\ドラマ\\相棒,", Row(f, "相棒")[11]);
				Tree(f).SelectedNode = kw;
				Pump(50);
				Assert.Equal(new[] { "相棒" }, Titles(Grid(f)));
				f.Close();
			}
			using (Form1 f = Start())
			{
				Assert.Equal("キーワード\\ドラマ\\相棒", Tree(f).SelectedNode.FullPath);
				Assert.Equal(new[] { "相棒" }, Titles(Grid(f)));
			}
		}

		// キーワード変更（FormKeyWord）: 含まない条件の語を含む番組は合わない。再検索は重要度を高いほうへ上げ、キーワードは一度だけ足す
		[Fact]
		public void KeywordChangeExcludeAndResearchImportance()
		{
			using (Form1 f = Boot(false, Line(Day.AddHours(20), "NHK", "相棒 再放送"), Line(Day.AddHours(21), "NHK", "相棒 新作"), Line(Day.AddHours(22), "NHK", "相棒 特別編")))
			{
				Row(f, "相棒 特別編")[1] = 7;
				TreeNode kw = Keyword(f, "相棒");
				Answer<FormKeyWord>(d =>
				{
					ListView lv = Field<ListView>(d, "listView1");
					TextBox words = Field<TextBox>(d, "textBox_Words");
					words.Text = "相棒";
					Invoke(d, "textBox_Words_Leave", words, EventArgs.Empty);
					lv.Items[0].Selected = false;
					lv.Items[1].Selected = true;
					Field<ComboBox>(d, "comboBox1").Text = "番組名";
					Field<RadioButton>(d, "radioButton2").Checked = true;
					words.Text = "再放送";
					Invoke(d, "textBox_Words_Leave", words, EventArgs.Empty);
					Invoke(d, "label_Important_Click", Field<Label>(d, "label_Important_5"), EventArgs.Empty);
					Field<Button>(d, "button_OK").PerformClick();
				});
				TreeMenu(f, kw, "menuItem_ChangeKeyWord");
				Assert.Contains("キーワード\\ドラマ\\相棒,5,12,相棒,5,再放送", KeywordFile);
				Assert.Equal(5, kw.ImageIndex);
				TreeMenu(f, kw, "menuItem_Reserch");
				TreeMenu(f, kw, "menuItem_Reserch");
				Assert.Equal(DBNull.Value, Row(f, "相棒 再放送")[11]);
				Assert.Equal("0/5/7", Row(f, "相棒 再放送")[1] + "/" + Row(f, "相棒 新作")[1] + "/" + Row(f, "相棒 特別編")[1]);
				Assert.Equal("キーワード\\ドラマ\\相棒,", Row(f, "相棒 新作")[11]);
			}
		}

		// フォルダ追加とその下のキーワード、名前の変更（検索結果と Keyword.txt も書き換え、絞り込みはフルパス、上のフォルダの名前は変えない）、キーワード削除、フォルダ削除
		[Fact]
		public void FolderRenameAndDelete()
		{
			using (Form1 f = Boot(false, Line(Day.AddHours(20), "NHK", "相棒")))
			{
				TreeNode kw = Keyword(f, "相棒"), folder = kw.Parent;
				Add(f, folder, "menuItem_AddKeyWord", "ドラマ");
				Answer<FormEasyEditKeyword>(d => { d.listBox.Items[0] = "相棒"; d.DialogResult = DialogResult.OK; });
				TreeMenu(f, kw, "menuTreeEasyEditKeyword");
				TreeMenu(f, kw, "menuItem_Reserch");
				Name("相棒S");
				TreeMenu(f, kw, "menuItem_ChengeName");
				Assert.Equal("キーワード\\ドラマ\\相棒S,", Row(f, "相棒")[11]);
				Assert.Contains("キーワード\\ドラマ\\相棒S,0,12,相棒", KeywordFile);
				Assert.Contains("'%キーワード\\ドラマ\\相棒S%'", Bar(f).Filter);
				TreeMenu(f, kw, "menuItem_DelKeyWord");
				// フォルダと同じ名前のキーワードを変えても、フォルダの名前は変わらない
				Name("連ドラ");
				TreeMenu(f, folder.Nodes[0], "menuItem_ChengeName");
				Assert.Equal(new[] { "連ドラ" }, folder.Nodes.Cast<TreeNode>().Select(n => n.Text));
				Assert.Contains("キーワード\\ドラマ\\連ドラ,", KeywordFile);
				Assert.DoesNotContain("相棒", KeywordFile);
				// フォルダの削除はそのパスとその下だけを消す（名前が前で重なる隣のフォルダは残る）
				Add(f, Add(f, Tree(f).Nodes[0], "menuItem_Addfolder", "ドラマ特集"), "menuItem_AddKeyWord", "刑事");
				TreeMenu(f, folder, "menuItem_DelFolder");
				Assert.Equal("キーワード\\ドラマ特集\\刑事,0,12,", KeywordFile.Trim());
				f.Close();
			}
			using (Form1 f = Start())
			{
				Assert.Equal(new[] { "ドラマ特集" }, Tree(f).Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
			}
		}

		// グリッドの右クリック: 重要度を変え、全番組で削除する。どちらもデータベースに残る
		[Fact]
		public void GridImportanceAndDelete()
		{
			using (Form1 f = Boot(false, Line(Day.AddHours(20), "NHK", "相棒"), Line(Day.AddHours(21), "NHK", "ニュース")))
			{
				TVGetDataGridView g = All(f);
				Select(g, "相棒");
				Click(g, "ToolStripMenuItem_Important_7");
				Select(g, "ニュース");
				Click(g, "ToolStripMenuItem_Delete");
				Assert.Equal(new[] { "相棒" }, Titles(g));
			}
			using (Form1 f = Start())
			{
				Assert.Equal("相棒/7", string.Join(",", f.dataset_Serch1.SerchProgram.Rows.Cast<DataRow>().Select(r => r[7] + "/" + r[1])));
			}
		}

		// 追加 › キーワード（FormEasyAddKeyword）: 番組名の頭の語を選んだキーワードに | で足し、ノードを赤にする。
		// キーワードを選んでいる時の削除は、番組を消さずに検索結果からそのキーワードを外す
		[Fact]
		public void GridAddKeywordAndDeleteUnderKeyword()
		{
			using (Form1 f = Boot(false, Line(Day.AddHours(20), "NHK", "相棒 第1話"), Line(Day.AddHours(21), "NHK", "科捜研 第2話")))
			{
				TreeNode kw = Keyword(f, "刑事");
				TVGetDataGridView g = All(f);
				foreach (string t in new[] { "相棒 第1話", "科捜研 第2話" })
				{
					Select(g, t);
					Answer<FormEasyAddKeyword>(d =>
					{
						TreeView tv = Field<TreeView>(d, "treeView1");
						tv.SelectedNode = tv.Nodes[0].Nodes[0].Nodes[0];
						d.DialogResult = DialogResult.OK;
					});
					Click(g, "ToolStripMenuItem_Item_Add_KeyWord");
				}
				Assert.Contains("キーワード\\ドラマ\\刑事,0,12,相棒|科捜研", KeywordFile);
				Assert.Equal(System.Drawing.Color.Red, kw.ForeColor);
				TreeMenu(f, kw, "menuItem_Reserch");
				Tree(f).SelectedNode = kw;
				Pump(50);
				Assert.Equal(2, g.Count);
				Select(g, "相棒 第1話");
				Click(g, "ToolStripMenuItem_Delete");
				Assert.Equal(new[] { "科捜研 第2話" }, Titles(g));
				Assert.Equal(" ", Row(f, "相棒 第1話")[11]);
			}
		}

		// 検索 › 同名の番組・似てる番組名: 選んだ行の番組名（似てるは頭の語）で FormRepeatCheck を開く
		[Fact]
		public void GridEqualAndSimilarNames()
		{
			using (Form1 f = Boot(false, Line(Day.AddHours(20), "NHK", "相棒 第1話"), Line(Day.AddHours(44), "NHK", "相棒 第2話"), Line(Day.AddHours(21), "NHK", "ニュース")))
			{
				TVGetDataGridView g = All(f);
				Select(g, "相棒 第1話");
				Click(g, "ToolStripMenuItem_EqualName");
				Click(g, "ToolStripMenuItem_SameName");
				Assert.Equal(new[] { "相棒 第1話" }, Report("検索 同じ番組名 "));
				Assert.Equal(new[] { "相棒 第1話", "相棒 第2話" }, Report("検索 似てる番組名 "));
			}
		}

		// 検索 › 放送ジャンルで重複・重要度で重複（Setting_Mine の時に出る）: 時間の重なる組ごとにレポートを開く
		[Fact]
		public void GridGenreAndImportanceOverlaps()
		{
			using (Form1 f = Boot(true, Line(Day.AddHours(20), "スター", "映画A", "", "CS"), Line(Day.AddHours(20).AddMinutes(10), "ムービー", "映画B", "", "CS"),
				Line(Day.AddHours(21), "NHK", "ニュース"), Line(Day.AddHours(22), "ヒストリー", "歴史", "", "CS")))
			{
				TVGetDataGridView g = All(f);
				Click(g, "ToolStripMenuItem_GenreCheck");
				Assert.Equal(new[] { "映画A", "映画B" }, Report("検索 放送ジャンルで時間が重複してる番組 "));
				Select(g, "映画A", "映画B");
				Click(g, "ToolStripMenuItem_Important_9");
				Click(g, "ToolStripMenuItem_ImportantCheck");
				Assert.Equal(new[] { "映画A", "映画B" }, Report("検索 重要度が重複してる番組 "));
				Assert.Empty(Application.OpenForms.OfType<FormRepeatCheck>());
			}
		}

		// 検索 › 予約用: これからの CS の番組を、前と同じ局の行は飛ばして、局ごとの色で一覧にする
		[Fact]
		public void GridReserveHighlight()
		{
			using (Form1 f = Boot(true, Line(Day.AddHours(20), "スター", "映画A", "", "CS"), Line(Day.AddHours(20).AddMinutes(30), "スター", "映画B", "", "CS"),
				Line(Day.AddHours(21), "ムービー", "映画C", "", "CS"), Line(Day.AddHours(22), "スター", "映画D", "", "CS"), Line(Day.AddHours(20), "NHK", "ニュース"),
				Line(DateTime.Now.AddMinutes(-10), "シネマ", "放送中", "", "CS")))
			{
				Click(All(f), "ToolStripMenuItem_ReserveHighlight");
				FormRepeatCheck frc = Application.OpenForms.OfType<FormRepeatCheck>().Single(x => x.Text == "検索 予約用ハイライト");
				DataGridView d = Field<TVGetDataGridView>(frc, "tvGetDataGridView1").ProgramDataGridView;
				Assert.Equal("映画A White,映画C Aqua,映画D White", string.Join(",", d.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[7].Value + " " + r.Cells[16].Value)));
				frc.Close();
			}
		}

		// フィルター: 同じ放送局、同じ番組、似てる番組、同じ放送時間、録画予定のみ（重要度 7 以上）
		[Fact]
		public void GridFilters()
		{
			using (Form1 f = Boot(false, Line(Day.AddHours(20), "NHK", "相棒 第1話"), Line(Day.AddHours(44), "TBS", "相棒 第2話"),
				Line(Day.AddHours(21), "NHK", "ニュース"), Line(Day.AddHours(20).AddMinutes(10), "TBS", "映画")))
			{
				TVGetDataGridView g = All(f);
				Select(g, "映画");
				Click(g, "ToolStripMenuItem_Important_7");
				string seen = "";
				foreach (string item in new[] { "SameCh", "SameName", "NearName", "SameTime", "OnlyCap" })
				{
					Select(g, "相棒 第1話");
					Click(g, "ToolStripMenuItem_Filter_" + item);
					seen += string.Join("+", Titles(g)) + ";";
				}
				Assert.Equal("ニュース+相棒 第1話;相棒 第1話;相棒 第1話+相棒 第2話;映画+相棒 第1話;映画;", seen);
			}
		}

		// ダブルクリックで ProgramProperty、コピーはクリップボードへ、WEB の Google 検索と放送局は URL を開く（xdg-open）
		[Fact]
		public void GridPropertyCopyAndWeb()
		{
			string log = Path.Combine(Path.GetTempPath(), "xdg-open-" + Guid.NewGuid().ToString("N") + ".log");
			Environment.SetEnvironmentVariable("XDG_OPEN_LOG", log);
			Environment.SetEnvironmentVariable("PATH", Path.Combine(Repo, "stubs", "xdg-open") + ":" + Environment.GetEnvironmentVariable("PATH"));
			using (Form1 f = Boot(false, Line(Day.AddHours(20), "NHK", "相棒 第1話", "刑事")))
			{
				TVGetDataGridView g = All(f);
				Select(g, "相棒 第1話");
				string shown = null;
				Answer<ProgramProperty>(d => { shown = Field<TextBox>(d, "textBox_Name").Text + "/" + Field<TextBox>(d, "textBox_Contents").Text; d.Close(); });
				Invoke(g, "ProgramDataGridView_DoubleClick", g.ProgramDataGridView, EventArgs.Empty);
				Assert.Equal("相棒 第1話/刑事", shown);
				Click(g, "ToolStripMenuItem_Item_Copy");
				Assert.EndsWith("\t1\tNHK\t相棒 第1話\t刑事\r\n", Clipboard.GetText());
				Click(g, "ToolStripMenuItem_Web_Google");
				Click(g, "ToolStripMenuItem_Web_Ch");
				for (int i = 0; i < 50 && (!File.Exists(log) || File.ReadAllLines(log).Length < 2); i++) System.Threading.Thread.Sleep(100);
				Assert.Equal(new[] { "http://www.google.com/search?=hl=ja&lr=Lang_ja&num=50&q=" + Uri.EscapeDataString("相棒 第1話"), "http://ch/" }, File.ReadAllLines(log));
			}
		}

		// 絞り込みバー: キーと語で検索し、語は履歴に入る。閉じて開き直しても検索と履歴が残る
		[Fact]
		public void FilterBarWordSearchSurvivesRestart()
		{
			using (Form1 f = Boot(false, Line(Day.AddHours(20), "NHK", "相棒"), Line(Day.AddHours(21), "TBS", "ニュース")))
			{
				All(f);
				Combo(f, "toolStripComboBoxKey").Text = "放送局名";
				Combo(f, "toolStripComboBoxWord").Text = "TBS";
				Click(Bar(f), "toolStripButtonSearch");
				Assert.Equal(new[] { "ニュース" }, Titles(Grid(f)));
				f.Close();
			}
			using (Form1 f = Start())
			{
				Assert.Equal(new[] { "ニュース" }, Titles(All(f)));
				ToolStripComboBox word = Combo(f, "toolStripComboBoxWord");
				Assert.Equal("放送局名/TBS/TBS", Combo(f, "toolStripComboBoxKey").Text + "/" + word.Text + "/" + string.Join(",", word.Items.Cast<string>()));
			}
		}

		// 行フィルターにならない語は検索をやめて一覧を見せ、ビューを放す（画面は止まらない）
		[Fact]
		public void FilterBarInvalidWordShowsTheListWithoutTheSearch()
		{
			using (Form1 f = Boot(false, Line(Day.AddHours(20), "NHK", "相棒")))
			{
				All(f);
				Combo(f, "toolStripComboBoxKey").Text = "番組名";
				Combo(f, "toolStripComboBoxWord").Text = "Star*City";
				Click(Bar(f), "toolStripButtonSearch");
				Assert.Equal(new[] { "相棒" }, Titles(Grid(f)));
				Assert.False(Field<ToolStripButton>(Bar(f), "toolStripButtonSearch").Checked);
				Assert.True(Field<TVGet.Form.Class.clsDataView>(f, "_dataViewEX").CanUse);
			}
		}

		// 語の履歴は新しい 20 件を残し、最も古いものを落とす（同じ語は先頭へ移る）
		[Fact]
		public void FilterBarHistoryKeepsNewest20()
		{
			using (Form1 f = Boot(false))
			{
				ToolStripComboBox word = Combo(f, "toolStripComboBoxWord");
				foreach (string w in Enumerable.Range(0, 21).Select(i => "w" + i).Concat(new[] { "w5" }))
				{
					word.Text = w;
					// 押し直し（オフにして、オンで検索）
					if (Field<ToolStripButton>(Bar(f), "toolStripButtonSearch").Checked) Click(Bar(f), "toolStripButtonSearch");
					Click(Bar(f), "toolStripButtonSearch");
				}
				string[] items = word.Items.Cast<string>().ToArray();
				Assert.Equal(20, items.Length);
				Assert.Equal(new[] { "w5", "w20", "w19" }, items.Take(3));
				Assert.Equal("w1", items.Last());
			}
		}

		// 木のカテゴリが決まる前に設定を読んでも、更新のハンドラーが読む Filter は落ちない
		[Fact]
		public void FilterBarSettingsReadBeforeTheTreeCategory()
		{
			Reset();
			using (UserControlFilterSplit bar = new UserControlFilterSplit())
			{
				string filter = null;
				bar.OnRefresh += () => filter = bar.Filter;
				bar.Setting_Read(new XmlSettings.XML_Control());
				Assert.StartsWith("(終了時刻 >= '", filter);
			}
		}

		// 過去も含める、重要度の絞り込みとその向き（同じ・以上・以下）。重要度の絞り込みは次の起動に残る
		[Fact]
		public void FilterBarPastAndImportance()
		{
			using (Form1 f = Boot(false, Line(DateTime.Today.AddDays(-1).AddHours(20), "NHK", "昨日"),
				Line(Day.AddHours(20), "NHK", "三"), Line(Day.AddHours(21), "NHK", "五"), Line(Day.AddHours(22), "NHK", "七")))
			{
				TVGetDataGridView g = All(f);
				Assert.Equal(new[] { "七", "三", "五" }, Titles(g));
				Click(Bar(f), "toolStripButtonOldSearch");
				Assert.Equal(new[] { "七", "三", "五", "昨日" }, Titles(g));
				Click(Bar(f), "toolStripButtonOldSearch");
				foreach (string t in new[] { "三", "五", "七" })
				{
					Select(g, t);
					Click(g, "ToolStripMenuItem_Important_" + " 一二三四五六七".IndexOf(t));
				}
				string seen = "";
				foreach (string item in new[] { "toolStripMenuItem_L5", "toolStripSplitButton_ImportEnable", "toolStripMenuItemDirectionUp", "toolStripMenuItemDirectionDown" })
				{
					Click(Bar(f), item);
					seen += string.Join("+", Titles(g)) + ";";
				}
				Assert.Equal("七+三+五;五;七+五;三+五;", seen);
				f.Close();
			}
			using (Form1 f = Start())
			{
				Assert.Equal(new[] { "三", "五" }, Titles(All(f)));
			}
		}

		// clsRowFilter: 空白で始まる語でも式は AND で始まらない
		[Fact]
		public void RowFilterWordStartingWithASpace()
		{
			clsRowFilter rf = new clsRowFilter();
			rf.SetSearchFilter("番組名", " 相棒 再放送");
			rf.FilterEnable = true;
			Assert.Equal("(番組名 LIKE '%相棒%') AND (番組名 LIKE '%再放送%')", rf.GetRowFilter());
		}

		// 保存した列の幅で開く（一列ずつ戻す間に、まだ戻していない列の保存値を書き換えない）
		[Fact]
		public void GridRestoresTheSavedColumnWidths()
		{
			Reset();
			XmlSettings.XML_Control x = new XmlSettings.XML_Control();
			x.Form_Column_Width[4] = 160;
			x.Form_Column_Width[7] = 250;
			x.Save();
			using (Form1 f = Start())
			{
				DataGridViewColumnCollection c = Grid(f).ProgramDataGridView.Columns;
				Assert.Equal("160/250", c[4].Width + "/" + c[7].Width);
			}
		}

		// StringEdit.Place_Replace: 語が終わりに届く時は位置の前の文字を残し、負の位置は終わりから置き換える
		[Fact]
		public void StringEditPlaceReplaceAtTheEnd()
		{
			Assert.Equal("abcdXY", new MyLib.StringEdit.StringEdit("abcdef").Place_Replace(4, "XYZ"));
			Assert.Equal("abcdXY", new MyLib.StringEdit.StringEdit("abcdef").Place_Replace(-1, "XY"));
		}
	}
}
