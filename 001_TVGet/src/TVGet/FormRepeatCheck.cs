/*
 * Window that lists programs in a TVGetDataGridView under a filter bar, with a read-only box
 * showing the comment of the clicked row. The caller sets formMain, then Mode_DataViewSource, then
 * one data property. The ArrayList path adds split rows directly. The view path only stores the
 * view, which reaches the grid through SetDataView when the filter control raises OnRefresh.
 * Refresh requests from the grid are passed on to formMain.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TVGet.Form;
using TVGet.Form.Class;

namespace TVGet
{
	/// <summary>
	/// 検索結果・一覧のレポートフォーム
	/// </summary>
	public class FormRepeatCheck : System.Windows.Forms.Form
	{
		/// <summary>
		/// 呼び出し元のメインフォーム
		/// </summary>
		public Form1 formMain;
		/// <summary>
		/// 選択した行のコメント表示
		/// </summary>
		public System.Windows.Forms.TextBox textBoxStatus;
		/// <summary>
		/// 表示の絞り込み
		/// </summary>
		public UserControlFilterSplit userControlFilterSplit1;
		private TVGetDataGridView tvGetDataGridView1;
		private clsDataView _dataViewEX;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormRepeatCheck()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.tvGetDataGridView1 = new TVGet.Form.TVGetDataGridView();
			this.userControlFilterSplit1 = new TVGet.Form.UserControlFilterSplit();
			this.textBoxStatus = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// tvGetDataGridView1
			// 
			this.tvGetDataGridView1.AutoScroll = true;
			this.tvGetDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvGetDataGridView1.GridSortKey = 5;
			this.tvGetDataGridView1.GridSortOrder = null;
			this.tvGetDataGridView1.Location = new System.Drawing.Point(0, 25);
			this.tvGetDataGridView1.Mode_DataViewSource = true;
			this.tvGetDataGridView1.Name = "tvGetDataGridView1";
			this.tvGetDataGridView1.RowFilter = null;
			this.tvGetDataGridView1.SelectPoint = 0;
			this.tvGetDataGridView1.Size = new System.Drawing.Size(792, 369);
			this.tvGetDataGridView1.TabIndex = 0;
			this.tvGetDataGridView1.Click += new System.EventHandler(this.tvGetDataGridView1_Click);
			this.tvGetDataGridView1.OnRefresh += new TVGet.Form.TVGetDataGridView.RefreshEventHandler(this.tvGetDataGridView1_OnRefresh);
			// 
			// userControlFilterSplit1
			// 
			this.userControlFilterSplit1.AutoSize = true;
			this.userControlFilterSplit1.Dock = System.Windows.Forms.DockStyle.Top;
			this.userControlFilterSplit1.Import = false;
			this.userControlFilterSplit1.ImportDirection = 0;
			this.userControlFilterSplit1.ImportValue = 0;
			this.userControlFilterSplit1.Key = "番組名";
			this.userControlFilterSplit1.Location = new System.Drawing.Point(0, 0);
			this.userControlFilterSplit1.Name = "userControlFilterSplit1";
			this.userControlFilterSplit1.Old = false;
			this.userControlFilterSplit1.Search = false;
			this.userControlFilterSplit1.Size = new System.Drawing.Size(792, 25);
			this.userControlFilterSplit1.TabIndex = 1;
			this.userControlFilterSplit1.TreeView = null;
			this.userControlFilterSplit1.Word = "";
			this.userControlFilterSplit1.OnRefresh += new TVGet.Form.UserControlFilterSplit.RefreshEventHandler(this.userControlFilterSplit1_OnRefresh);
			// 
			// textBoxStatus
			// 
			this.textBoxStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.textBoxStatus.Location = new System.Drawing.Point(0, 394);
			this.textBoxStatus.Multiline = true;
			this.textBoxStatus.Name = "textBoxStatus";
			this.textBoxStatus.ReadOnly = true;
			this.textBoxStatus.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxStatus.Size = new System.Drawing.Size(792, 72);
			this.textBoxStatus.TabIndex = 2;
			this.textBoxStatus.Text = "";
			// 
			// FormRepeatCheck
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(792, 466);
			this.Controls.Add(this.tvGetDataGridView1);
			this.Controls.Add(this.userControlFilterSplit1);
			this.Controls.Add(this.textBoxStatus);
			this.Name = "FormRepeatCheck";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "検索結果";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// 表示するビュー（表示前にformMainを設定）
		/// </summary>
		public clsDataView DataGridView_DateView
		{
			set
			{
				_dataViewEX = value;
				// Init receives formMain and the grid's current mode, so both must be set before
				// this setter runs.
				tvGetDataGridView1.Init(userControlFilterSplit1,formMain,tvGetDataGridView1.Mode_DataViewSource);
			}
		}

		/// <summary>
		/// 表示する一覧（カンマ区切り20項目の行、表示前にformMainを設定）
		/// </summary>
		public ArrayList DataGridView_ArrayList
		{
			set
			{
				tvGetDataGridView1.Init(userControlFilterSplit1,formMain,tvGetDataGridView1.Mode_DataViewSource);
				foreach(string str in value)
				{
					// Each string becomes one row, with its fields split at every comma.
					tvGetDataGridView1.AddDataView = str.Split(',');
				}
			}
		}

		/// <summary>
		/// ビュー表示（true）か一覧表示（false）か
		/// </summary>
		public bool Mode_DataViewSource
		{
			set
			{
				tvGetDataGridView1.Mode_DataViewSource = value;
			}
		}

		/// <summary>
		/// 絞り込みの変更時に表示を更新
		/// </summary>
		private void userControlFilterSplit1_OnRefresh()
		{
			tvGetDataGridView1.SetDataView(_dataViewEX,formMain,userControlFilterSplit1.Filter);
		}

		/// <summary>
		/// データグリッドからの更新要求
		/// </summary>
		private void tvGetDataGridView1_OnRefresh(object sender)
		{
			formMain.tvGetDataGridView1_OnRefresh(sender);
		}

		/// <summary>
		/// 選択した行のコメントを表示
		/// </summary>
		private void tvGetDataGridView1_Click(object sender, System.EventArgs e)
		{
			if(tvGetDataGridView1.SelectCount > 0)
			{
				// Only the first selected row's comment column is shown; with no selection the
				// text is left unchanged.
				textBoxStatus.Text = tvGetDataGridView1.SelectRow(0).Cells[(int)GridData.COMMENTDATA].Value.ToString();
			}
		}
	}
}
