/*
 * A dialog for entering one program by hand and saving it straight to the database through the
 * main form's dataset and adapter. The constructor finds the owning Form1 from the tree view it is
 * given and copies that tree's first node so a keyword can be picked. It presets the start to the
 * current hour and the end to one hour later. On OK, a new row is filled from the inputs, added to
 * the shared table, and written with the adapter's Update before the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TVGet
{
	/// <summary>
	/// 番組を手動で１件追加するフォーム。
	/// </summary>
	public class FormAddData : System.Windows.Forms.Form
	{
		/// <summary>
		/// 追加先のメイン画面（データセットとアダプタを持つ）。
		/// </summary>
		private Form1 _formMain;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox textBox_Channel;
		private System.Windows.Forms.DateTimePicker dateTimePicker_Start;
		private System.Windows.Forms.DateTimePicker dateTimePicker_End;
		private System.Windows.Forms.TextBox textBox_Name;
		private System.Windows.Forms.TextBox textBox_Contents;
		private System.Windows.Forms.TreeView treeView1;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Button button_Cancel;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// メイン画面のツリーからキーワードのツリー（先頭のノード）を写して表示する。
		/// </summary>
		public FormAddData(TreeView tv)
		{
			InitializeComponent();

			// The tree view's form must be a Form1; any other form type makes this cast throw.
			_formMain = (Form1)tv.FindForm();
			treeView1.ImageList = tv.ImageList;
			// Clone copies the node with its children, so expanding or selecting nodes here leaves
			// the main tree unchanged.
			treeView1.Nodes.Add((TreeNode)tv.Nodes[0].Clone());
			treeView1.Nodes[0].Expand();
			// Today plus the current hour drops the minutes. At 14:37 the start becomes 14:00 and
			// the end 15:00.
			dateTimePicker_Start.Value = DateTime.Today.AddHours(DateTime.Now.Hour);
			dateTimePicker_End.Value = dateTimePicker_Start.Value.AddHours(1);
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.textBox_Channel = new System.Windows.Forms.TextBox();
			this.dateTimePicker_Start = new System.Windows.Forms.DateTimePicker();
			this.dateTimePicker_End = new System.Windows.Forms.DateTimePicker();
			this.textBox_Name = new System.Windows.Forms.TextBox();
			this.textBox_Contents = new System.Windows.Forms.TextBox();
			this.treeView1 = new System.Windows.Forms.TreeView();
			this.button_OK = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "放送局名";
			// 
			// textBox_Channel
			// 
			this.textBox_Channel.Location = new System.Drawing.Point(80, 12);
			this.textBox_Channel.Name = "textBox_Channel";
			this.textBox_Channel.Size = new System.Drawing.Size(160, 19);
			this.textBox_Channel.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 43);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "放送開始";
			// 
			// dateTimePicker_Start
			// 
			this.dateTimePicker_Start.CustomFormat = "yyyy/MM/dd HH:mm";
			this.dateTimePicker_Start.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker_Start.Location = new System.Drawing.Point(80, 40);
			this.dateTimePicker_Start.Name = "dateTimePicker_Start";
			this.dateTimePicker_Start.Size = new System.Drawing.Size(160, 19);
			this.dateTimePicker_Start.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(12, 71);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 16);
			this.label3.TabIndex = 4;
			this.label3.Text = "終了時刻";
			// 
			// dateTimePicker_End
			// 
			this.dateTimePicker_End.CustomFormat = "yyyy/MM/dd HH:mm";
			this.dateTimePicker_End.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker_End.Location = new System.Drawing.Point(80, 68);
			this.dateTimePicker_End.Name = "dateTimePicker_End";
			this.dateTimePicker_End.Size = new System.Drawing.Size(160, 19);
			this.dateTimePicker_End.TabIndex = 5;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(12, 99);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(64, 16);
			this.label4.TabIndex = 6;
			this.label4.Text = "番組名";
			// 
			// textBox_Name
			// 
			this.textBox_Name.Location = new System.Drawing.Point(80, 96);
			this.textBox_Name.Name = "textBox_Name";
			this.textBox_Name.Size = new System.Drawing.Size(260, 19);
			this.textBox_Name.TabIndex = 7;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(12, 127);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(64, 16);
			this.label5.TabIndex = 8;
			this.label5.Text = "内容";
			// 
			// textBox_Contents
			// 
			this.textBox_Contents.Location = new System.Drawing.Point(80, 124);
			this.textBox_Contents.Multiline = true;
			this.textBox_Contents.Name = "textBox_Contents";
			this.textBox_Contents.Size = new System.Drawing.Size(260, 60);
			this.textBox_Contents.TabIndex = 9;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(12, 195);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(64, 16);
			this.label6.TabIndex = 10;
			this.label6.Text = "キーワード";
			// 
			// treeView1
			// 
			this.treeView1.HideSelection = false;
			this.treeView1.Location = new System.Drawing.Point(80, 192);
			this.treeView1.Name = "treeView1";
			this.treeView1.Size = new System.Drawing.Size(260, 140);
			this.treeView1.TabIndex = 11;
			// 
			// button_OK
			// 
			this.button_OK.Location = new System.Drawing.Point(188, 344);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(72, 24);
			this.button_OK.TabIndex = 12;
			this.button_OK.Text = "追加";
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// button_Cancel
			// 
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Cancel.Location = new System.Drawing.Point(268, 344);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(72, 24);
			this.button_Cancel.TabIndex = 13;
			this.button_Cancel.Text = "キャンセル";
			// 
			// FormAddData
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.button_Cancel;
			this.ClientSize = new System.Drawing.Size(352, 377);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.treeView1);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.textBox_Contents);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.textBox_Name);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.dateTimePicker_End);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.dateTimePicker_Start);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.textBox_Channel);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAddData";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "手動で番組追加";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// 入力した番組をデータベースに追加して閉じる。
		/// </summary>
		private void button_OK_Click(object sender, System.EventArgs e)
		{
			DataRow dr = _formMain.dataset_Serch1.SerchProgram.NewRow();
			// A hand-added program starts at importance 0, and its ID comes from the table's
			// auto-increment.
			dr["重要度"] = 0;
			dr["放送局名"] = textBox_Channel.Text;
			dr["放送局名2"] = textBox_Channel.Text;
			dr["放送開始日時"] = dateTimePicker_Start.Value;
			dr["終了時刻"] = dateTimePicker_End.Value;
			dr["番組名"] = textBox_Name.Text;
			dr["内容"] = textBox_Contents.Text;
			// キーワードを選んだときはその検索結果として登録する
			if (treeView1.SelectedNode != null)
			{
				// With no node selected, this column stays null.
				dr["検索結果"] = treeView1.SelectedNode.FullPath + ",";
			}
			_formMain.dataset_Serch1.SerchProgram.Rows.Add(dr);
			// Update writes the new row at once. If it throws, the row stays in the table and the
			// dialog stays open.
			_formMain.oleDbDataAdapter_Serch.Update(_formMain.dataset_Serch1, "SerchProgram");

			// Setting DialogResult closes the modal dialog, because the OK button has no
			// DialogResult of its own.
			DialogResult = DialogResult.OK;
		}
	}
}
