/*
 * Dialog for editing a list of keyword phrases. The caller fills listBox, shows the form, and
 * reads listBox back after OK. Selecting an item copies it into textBox and records it in
 * strTextBk. Add appends the text box value, Change overwrites the item whose value equals
 * strTextBk, and Delete removes the selected item. OK and Cancel only set the dialog result, so
 * every edit is made on listBox directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TVGet
{
	/// <summary>
	/// キーワード（番組名+内容）の語句の簡易変更フォーム。
	/// </summary>
	public class FormEasyEditKeyword : System.Windows.Forms.Form
	{
		/// <summary>
		/// 語句の一覧。呼び出し元が入れて読み戻す。
		/// </summary>
		public System.Windows.Forms.ListBox listBox;

		/// <summary>
		/// 編集中の語句。
		/// </summary>
		public System.Windows.Forms.TextBox textBox;

		/// <summary>
		/// 編集前の語句（変更の対象）。
		/// </summary>
		public string strTextBk;

		private System.Windows.Forms.Button button_Add;
		private System.Windows.Forms.Button button_Change;
		private System.Windows.Forms.Button button_Del;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Button button_Cancel;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormEasyEditKeyword()
		{
			InitializeComponent();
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
			this.listBox = new System.Windows.Forms.ListBox();
			this.textBox = new System.Windows.Forms.TextBox();
			this.button_Add = new System.Windows.Forms.Button();
			this.button_Change = new System.Windows.Forms.Button();
			this.button_Del = new System.Windows.Forms.Button();
			this.button_OK = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listBox
			// 
			this.listBox.ItemHeight = 12;
			this.listBox.Location = new System.Drawing.Point(12, 12);
			this.listBox.Name = "listBox";
			this.listBox.Size = new System.Drawing.Size(260, 160);
			this.listBox.TabIndex = 0;
			this.listBox.SelectedIndexChanged += new System.EventHandler(this.listBox_SelectedIndexChanged);
			// 
			// textBox
			// 
			this.textBox.Location = new System.Drawing.Point(12, 180);
			this.textBox.Name = "textBox";
			this.textBox.Size = new System.Drawing.Size(260, 19);
			this.textBox.TabIndex = 1;
			// 
			// button_Add
			// 
			this.button_Add.Location = new System.Drawing.Point(12, 208);
			this.button_Add.Name = "button_Add";
			this.button_Add.Size = new System.Drawing.Size(72, 24);
			this.button_Add.TabIndex = 2;
			this.button_Add.Text = "追加";
			this.button_Add.Click += new System.EventHandler(this.button_Add_Click);
			// 
			// button_Change
			// 
			this.button_Change.Location = new System.Drawing.Point(106, 208);
			this.button_Change.Name = "button_Change";
			this.button_Change.Size = new System.Drawing.Size(72, 24);
			this.button_Change.TabIndex = 3;
			this.button_Change.Text = "変更";
			this.button_Change.Click += new System.EventHandler(this.button_Change_Click);
			// 
			// button_Del
			// 
			this.button_Del.Location = new System.Drawing.Point(200, 208);
			this.button_Del.Name = "button_Del";
			this.button_Del.Size = new System.Drawing.Size(72, 24);
			this.button_Del.TabIndex = 4;
			this.button_Del.Text = "削除";
			this.button_Del.Click += new System.EventHandler(this.button_Del_Click);
			// 
			// button_OK
			// 
			this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_OK.Location = new System.Drawing.Point(120, 248);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(72, 24);
			this.button_OK.TabIndex = 5;
			this.button_OK.Text = "ＯＫ";
			// 
			// button_Cancel
			// 
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Cancel.Location = new System.Drawing.Point(200, 248);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(72, 24);
			this.button_Cancel.TabIndex = 6;
			this.button_Cancel.Text = "キャンセル";
			// 
			// FormEasyEditKeyword
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.button_Cancel;
			this.ClientSize = new System.Drawing.Size(284, 281);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.button_Del);
			this.Controls.Add(this.button_Change);
			this.Controls.Add(this.button_Add);
			this.Controls.Add(this.textBox);
			this.Controls.Add(this.listBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormEasyEditKeyword";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "キーワード簡易変更";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region イベント

		/// <summary>
		/// 選択した語句を編集欄へ。
		/// </summary>
		private void listBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (listBox.SelectedIndex >= 0)
			{
				textBox.Text = listBox.SelectedItem.ToString();
				strTextBk = textBox.Text;
			}
		}

		/// <summary>
		/// 編集欄の語句を追加。
		/// </summary>
		private void button_Add_Click(object sender, System.EventArgs e)
		{
			if (textBox.Text != "")
			{
				// Items.Add returns the new index, and selecting that index raises
				// SelectedIndexChanged. That handler sets strTextBk to the added text, so a
				// following Change edits the new entry.
				listBox.SelectedIndex = listBox.Items.Add(textBox.Text);
			}
		}

		/// <summary>
		/// 編集前の語句を編集欄の語句に置き換える。
		/// </summary>
		private void button_Change_Click(object sender, System.EventArgs e)
		{
			// The lookup is by value, not by selection. With items "A", "B", "A" and strTextBk
			// "A", index 0 is replaced.
			int i = listBox.Items.IndexOf(strTextBk);
			if (i >= 0 && textBox.Text != "")
			{
				listBox.Items[i] = textBox.Text;
				strTextBk = textBox.Text;
			}
		}

		/// <summary>
		/// 選択した語句を削除。
		/// </summary>
		private void button_Del_Click(object sender, System.EventArgs e)
		{
			if (listBox.SelectedIndex >= 0)
			{
				listBox.Items.RemoveAt(listBox.SelectedIndex);
			}
		}
		#endregion
	}
}
