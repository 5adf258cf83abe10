/*
 * Each test builds one of Form1's dialogs directly and fills its inputs the way Form1 does. Drive
 * then runs the clicks and edits from a timer tick inside the modal loop of ShowDialog; each
 * action ends by closing the dialog, so ShowDialog returns. The checks afterwards read state that
 * the dialog still holds once it is closed. The alarm test instead shows a form on a thread that
 * ends at once, then checks from the test thread, through BeginInvoke, that the form still
 * answers.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using TVGet;
using Xunit;

namespace Tests
{
	// Form1 が開くダイアログのうち、ダイアログ自身の決まりごと
	public class DialogTests
	{
		// ShowDialog の間にタイマーで操作する（操作の最後に閉じる）
		static DialogResult Drive(System.Windows.Forms.Form f, Action act)
		{
			System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
			// The timer is stopped before act runs, so act runs only once even if the dialog's
			// loop keeps ticking while act is still working.
			t.Interval = 300;
			t.Tick += delegate { t.Stop(); act(); };
			t.Start();
			return f.ShowDialog();
		}

		static void Click(Control f, string name)
		{
			((Button)f.Controls.Find(name, true)[0]).PerformClick();
		}

		[Fact]
		public void AlarmOpenedOnTheDownloadThreadKeepsRunning()
		{
			// ShowDownLoadAlarm と同じく、メッセージループの無いスレッドで作って表示し、そのスレッドは終わる
			FormViewAlarm fva = null;
			Thread th = new Thread(delegate() { fva = new FormViewAlarm(); fva.textBox.Text = "a.html\t\t\t0\r\n"; fva.Show(); });
			th.Start();
			th.Join();
			string text = null;
			IAsyncResult ar = null;
			// Polls up to 50 times at 100 ms (about 5 s) until the window handle exists, because
			// BeginInvoke needs a created handle.
			for (int i = 0; i < 50 && ar == null; i++)
			{
				Thread.Sleep(100);
				if (fva.IsHandleCreated)
				{
					ar = fva.BeginInvoke(new MethodInvoker(delegate { text = fva.Visible + " " + fva.textBox.Text; }));
				}
			}
			// 表示したフォームがメッセージを処理し続けている
			Assert.True(ar.AsyncWaitHandle.WaitOne(5000));
			Assert.Equal("True a.html\t\t\t0\r\n", text);
			// Close runs on the form's own thread and is waited for, so the form is gone before
			// the test ends.
			fva.EndInvoke(fva.BeginInvoke(new MethodInvoker(fva.Close)));
		}

		[Fact]
		public void EasyEditAddsReplacesTheEditedWordAndDeletes()
		{
			FormEasyEditKeyword fe = new FormEasyEditKeyword();
			fe.listBox.Items.AddRange(new object[] { "相棒", "科捜研" });
			fe.textBox.Text = "相棒";
			fe.strTextBk = "相棒";
			fe.listBox.SetSelected(0, true);
			DialogResult r = Drive(fe, delegate
			{
				fe.textBox.Text = "ドクター";
				Click(fe, "button_Add");
				fe.listBox.SelectedIndex = 1;
				fe.textBox.Text = "科捜研の女";
				Click(fe, "button_Change");
				fe.listBox.SelectedIndex = 0;
				Click(fe, "button_Del");
				Click(fe, "button_OK");
			});
			Assert.Equal(DialogResult.OK, r);
			object[] words = new object[fe.listBox.Items.Count];
			fe.listBox.Items.CopyTo(words, 0);
			Assert.Equal(new object[] { "科捜研の女", "ドクター" }, words);
		}

		[Fact]
		public void ChangeProgramShiftsTheListedChannelAfterChoosingAnotherWithoutReflect()
		{
			// 放送時間変更（Form1 と同じく番組の DataView と設定の組を渡す）
			System.Data.DataTable t = new System.Data.DataTable();
			foreach (string c in new[] { "ID", "放送局名", "放送開始日時", "終了時刻", "番組名" }) t.Columns.Add(c);
			t.Columns.Add("延長フラグ", typeof(int));
			DateTime s = DateTime.Today.AddDays(1).AddHours(20);
			t.Rows.Add("1", "総合", s.ToString("yyyy/MM/dd HH:mm"), s.AddHours(1).ToString("yyyy/MM/dd HH:mm"), "劇", 0);
			t.Rows.Add("2", "教育", s.AddMinutes(15).ToString("yyyy/MM/dd HH:mm"), s.AddMinutes(45).ToString("yyyy/MM/dd HH:mm"), "科学", 0);
			cSetting_AllCh ch = new cSetting_AllCh();
			ch.SetAllChName("総合");
			ch.SetAllChName("教育");
			clsINIControl ini = new clsINIControl();
			FormChangeProgram fcp = new FormChangeProgram(new System.Data.DataView(t), DateTime.Today.AddDays(1), "総合", ini, new clsSetting_ChangeName(), ch);
			string shifted = null;
			Drive(fcp, delegate
			{
				// 局を選び直しただけで反映は押さない。一覧は総合のまま
				fcp.comboBox_CH.Text = "教育";
				fcp.listView1.Items[0].Checked = true;
				shifted = fcp.listView1.Items[0].SubItems[3].Text;
				fcp.Close();
			});
			// The first item is still the 総合 programme at 20:00–21:00; checking it moves both
			// times by 30 minutes, so the expected text is 20:30 in ini.DateFormat and then 21:30.
			Assert.Equal(s.AddMinutes(30).ToString(ini.DateFormat) + "～" + s.AddMinutes(90).ToString("HH:mm"), shifted);
			fcp.Dispose();
		}

		[Fact]
		public void KeywordViewStillHandsBackTheChosenNodeAfterClosing()
		{
			TreeView tv = new TreeView();
			tv.Nodes.Add("キーワード").Nodes.Add("ドラマ");
			tv.Nodes.Add("全番組");
			FormKeywordView fkv = new FormKeywordView(tv);
			DialogResult r = Drive(fkv, delegate
			{
				fkv.treeView1.SelectedNode = fkv.treeView1.Nodes[0].Nodes[0];
				Click(fkv, "button_OK");
			});
			// menuTVViewAddDirect_Click は閉じた後に選択ノードのパスを読む
			Assert.Equal(DialogResult.OK, r);
			Assert.Equal("キーワード\\ドラマ", fkv.treeView1.SelectedNode.FullPath);
			fkv.Dispose();
		}
	}
}
