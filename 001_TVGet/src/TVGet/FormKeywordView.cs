/*
 * Dialog for picking one keyword node. The constructor copies the first root node of the main tree
 * into treeView1, and OK stays disabled until a node is selected. On close, treeView1 is taken off
 * the form so the caller can still read SelectedNode, and Dispose frees it afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TVGet
{
	/// <summary>
	/// キーワードを選ぶフォーム。
	/// </summary>
	public class FormKeywordView : System.Windows.Forms.Form
	{
		/// <summary>
		/// キーワードのツリー。呼び出し元が選択ノードを読む。
		/// </summary>
		public System.Windows.Forms.TreeView treeView1;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Button button_Cancel;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// メイン画面のツリーからキーワードのツリー（先頭のノード）を写して表示する。
		/// </summary>
		public FormKeywordView(TreeView tv)
		{
			InitializeComponent();

			treeView1.ImageList = tv.ImageList;
			// Clone copies the node together with its children, so the picker does not change the
			// main tree's nodes. tv must have at least one root node.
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
				// 閉じたときにフォームから外したツリー
				treeView1.Dispose();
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
			this.treeView1 = new System.Windows.Forms.TreeView();
			this.button_OK = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// treeView1
			// 
			this.treeView1.HideSelection = false;
			this.treeView1.Location = new System.Drawing.Point(12, 12);
			this.treeView1.Name = "treeView1";
			this.treeView1.Size = new System.Drawing.Size(260, 240);
			this.treeView1.TabIndex = 0;
			this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
			// 
			// button_OK
			// 
			this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_OK.Enabled = false;
			this.button_OK.Location = new System.Drawing.Point(120, 264);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(72, 24);
			this.button_OK.TabIndex = 1;
			this.button_OK.Text = "ＯＫ";
			// 
			// button_Cancel
			// 
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Cancel.Location = new System.Drawing.Point(200, 264);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(72, 24);
			this.button_Cancel.TabIndex = 2;
			this.button_Cancel.Text = "キャンセル";
			// 
			// FormKeywordView
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.button_Cancel;
			this.ClientSize = new System.Drawing.Size(284, 297);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.treeView1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormKeywordView";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "キーワードの選択";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormKeywordView_FormClosed);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// ノードを選んだらＯＫを有効にする。
		/// </summary>
		private void treeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			button_OK.Enabled = true;
		}

		/// <summary>
		/// 閉じた後も呼び出し元が選択ノードを読めるようにする。
		/// </summary>
		private void FormKeywordView_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Mono の TreeView はハンドルが破棄されると選択ノードを返さなくなるので、
			// フォームから外してから選択し直す
			TreeNode tn = treeView1.SelectedNode;
			Controls.Remove(treeView1);
			// Reassigning the node after removal keeps it selected on the detached control.
			treeView1.SelectedNode = tn;
		}
	}
}
