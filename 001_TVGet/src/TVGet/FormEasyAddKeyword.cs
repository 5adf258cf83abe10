/*
 * Lets the user choose where a word is added in a copy of the main keyword tree. The caller fills
 * textBox_Name, shows the dialog, and reads both public text boxes back after OK. OK stays
 * disabled until a node is selected. Selecting a node writes its FullPath into the read-only path
 * box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TVGet
{
	/// <summary>
	/// 番組名からキーワードへ語句を簡易追加するフォーム。
	/// </summary>
	public class FormEasyAddKeyword : System.Windows.Forms.Form
	{
		/// <summary>
		/// 追加する語句。呼び出し元が番組名を入れて読み戻す。
		/// </summary>
		public System.Windows.Forms.TextBox textBox_Name;

		/// <summary>
		/// 追加先のパス（ツリーで選んだノードの FullPath）。
		/// </summary>
		public System.Windows.Forms.TextBox textBox_Path;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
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
		public FormEasyAddKeyword(TreeView tv)
		{
			InitializeComponent();

			// The main tree's ImageList is shared by reference, so the cloned nodes keep their
			// image indices.
			treeView1.ImageList = tv.ImageList;
			// Only the first top-level node and its subtree are cloned, so selecting here leaves
			// the main tree alone. tv must hold at least one node, or the indexer throws.
			treeView1.Nodes.Add((TreeNode)tv.Nodes[0].Clone());
			treeView1.Nodes[0].Expand();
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
			this.textBox_Name = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox_Path = new System.Windows.Forms.TextBox();
			this.treeView1 = new System.Windows.Forms.TreeView();
			this.button_OK = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "語句";
			// 
			// textBox_Name
			// 
			this.textBox_Name.Location = new System.Drawing.Point(72, 12);
			this.textBox_Name.Name = "textBox_Name";
			this.textBox_Name.Size = new System.Drawing.Size(240, 19);
			this.textBox_Name.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 43);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "追加先";
			// 
			// textBox_Path
			// 
			this.textBox_Path.Location = new System.Drawing.Point(72, 40);
			this.textBox_Path.Name = "textBox_Path";
			this.textBox_Path.ReadOnly = true;
			this.textBox_Path.Size = new System.Drawing.Size(240, 19);
			this.textBox_Path.TabIndex = 3;
			this.textBox_Path.TabStop = false;
			// 
			// treeView1
			// 
			this.treeView1.HideSelection = false;
			this.treeView1.Location = new System.Drawing.Point(12, 68);
			this.treeView1.Name = "treeView1";
			this.treeView1.Size = new System.Drawing.Size(300, 200);
			this.treeView1.TabIndex = 4;
			this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
			// 
			// button_OK
			// 
			this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_OK.Enabled = false;
			this.button_OK.Location = new System.Drawing.Point(160, 280);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(72, 24);
			this.button_OK.TabIndex = 5;
			this.button_OK.Text = "ＯＫ";
			// 
			// button_Cancel
			// 
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Cancel.Location = new System.Drawing.Point(240, 280);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(72, 24);
			this.button_Cancel.TabIndex = 6;
			this.button_Cancel.Text = "キャンセル";
			// 
			// FormEasyAddKeyword
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.button_Cancel;
			this.ClientSize = new System.Drawing.Size(324, 313);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.treeView1);
			this.Controls.Add(this.textBox_Path);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.textBox_Name);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormEasyAddKeyword";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "キーワード簡易追加";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// 選んだノードを追加先にしてＯＫを有効にする。
		/// </summary>
		private void treeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// FullPath joins node texts with the tree's PathSeparator; e.g. child B under root A
			// gives "A\B" with the default separator.
			textBox_Path.Text = e.Node.FullPath;
			button_OK.Enabled = true;
		}
	}
}
