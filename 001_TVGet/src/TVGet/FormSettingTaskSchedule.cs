/*
 * Dialog that edits the three task entries held in sctTasks. Load copies each entry into its row
 * of controls: active flag, name, start difference, margin and importance. The OK handler copies
 * the controls back and closes with OK. Cancel closes without writing, so sctTasks keeps the
 * caller's values. The caller fills sctTasks before showing the form and reads it after OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TVGet
{
	/// <summary>
	/// 録画PCのタスクスケジュール（3件）の設定フォーム。
	/// </summary>
	public class FormSettingTaskSchedule : System.Windows.Forms.Form
	{
		/// <summary>
		/// 編集するタスク。呼び出し元が入れて、ＯＫの後に読み戻す。
		/// </summary>
		public clsINIControl.sctTASKS[] sctTasks = new clsINIControl.sctTASKS[3];

		/// <summary>
		/// iniファイルクラス。
		/// </summary>
		public clsINIControl cIniData;

		private System.Windows.Forms.CheckBox checkBox_Active0;
		private System.Windows.Forms.TextBox textBox_Name0;
		/// <summary>
		/// Start-difference spinners accept -999 to 999, margin spinners 0 to 999, and importance
		/// spinners 0 to 9.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown_Diff0;
		private System.Windows.Forms.NumericUpDown numericUpDown_Margin0;
		private System.Windows.Forms.NumericUpDown numericUpDown_Important0;
		private System.Windows.Forms.CheckBox checkBox_Active1;
		private System.Windows.Forms.TextBox textBox_Name1;
		private System.Windows.Forms.NumericUpDown numericUpDown_Diff1;
		private System.Windows.Forms.NumericUpDown numericUpDown_Margin1;
		private System.Windows.Forms.NumericUpDown numericUpDown_Important1;
		private System.Windows.Forms.CheckBox checkBox_Active2;
		private System.Windows.Forms.TextBox textBox_Name2;
		private System.Windows.Forms.NumericUpDown numericUpDown_Diff2;
		private System.Windows.Forms.NumericUpDown numericUpDown_Margin2;
		private System.Windows.Forms.NumericUpDown numericUpDown_Important2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Button button_Cancel;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormSettingTaskSchedule()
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
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.checkBox_Active0 = new System.Windows.Forms.CheckBox();
			this.textBox_Name0 = new System.Windows.Forms.TextBox();
			this.numericUpDown_Diff0 = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_Margin0 = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_Important0 = new System.Windows.Forms.NumericUpDown();
			this.checkBox_Active1 = new System.Windows.Forms.CheckBox();
			this.textBox_Name1 = new System.Windows.Forms.TextBox();
			this.numericUpDown_Diff1 = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_Margin1 = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_Important1 = new System.Windows.Forms.NumericUpDown();
			this.checkBox_Active2 = new System.Windows.Forms.CheckBox();
			this.textBox_Name2 = new System.Windows.Forms.TextBox();
			this.numericUpDown_Diff2 = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_Margin2 = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_Important2 = new System.Windows.Forms.NumericUpDown();
			this.button_OK = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Diff0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Margin0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Important0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Diff1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Margin1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Important1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Diff2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Margin2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Important2)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(92, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "録画PC名";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(196, 12);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(60, 16);
			this.label2.TabIndex = 1;
			this.label2.Text = "開始差(分)";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(260, 12);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(60, 16);
			this.label3.TabIndex = 2;
			this.label3.Text = "誤差(分)";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(324, 12);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(50, 16);
			this.label4.TabIndex = 3;
			this.label4.Text = "重要度";
			// 
			// checkBox_Active0
			// 
			this.checkBox_Active0.Location = new System.Drawing.Point(12, 37);
			this.checkBox_Active0.Name = "checkBox_Active0";
			this.checkBox_Active0.Size = new System.Drawing.Size(76, 16);
			this.checkBox_Active0.TabIndex = 4;
			this.checkBox_Active0.Text = "タスク1";
			// 
			// textBox_Name0
			// 
			this.textBox_Name0.Location = new System.Drawing.Point(92, 36);
			this.textBox_Name0.Name = "textBox_Name0";
			this.textBox_Name0.Size = new System.Drawing.Size(96, 19);
			this.textBox_Name0.TabIndex = 5;
			// 
			// numericUpDown_Diff0
			// 
			this.numericUpDown_Diff0.Location = new System.Drawing.Point(196, 36);
			this.numericUpDown_Diff0.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
			this.numericUpDown_Diff0.Minimum = new decimal(new int[] {
            999,
            0,
            0,
            -2147483648});
			this.numericUpDown_Diff0.Name = "numericUpDown_Diff0";
			this.numericUpDown_Diff0.Size = new System.Drawing.Size(56, 19);
			this.numericUpDown_Diff0.TabIndex = 6;
			// 
			// numericUpDown_Margin0
			// 
			this.numericUpDown_Margin0.Location = new System.Drawing.Point(260, 36);
			this.numericUpDown_Margin0.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
			this.numericUpDown_Margin0.Name = "numericUpDown_Margin0";
			this.numericUpDown_Margin0.Size = new System.Drawing.Size(56, 19);
			this.numericUpDown_Margin0.TabIndex = 7;
			// 
			// numericUpDown_Important0
			// 
			this.numericUpDown_Important0.Location = new System.Drawing.Point(324, 36);
			this.numericUpDown_Important0.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
			this.numericUpDown_Important0.Name = "numericUpDown_Important0";
			this.numericUpDown_Important0.Size = new System.Drawing.Size(56, 19);
			this.numericUpDown_Important0.TabIndex = 8;
			// 
			// checkBox_Active1
			// 
			this.checkBox_Active1.Location = new System.Drawing.Point(12, 65);
			this.checkBox_Active1.Name = "checkBox_Active1";
			this.checkBox_Active1.Size = new System.Drawing.Size(76, 16);
			this.checkBox_Active1.TabIndex = 9;
			this.checkBox_Active1.Text = "タスク2";
			// 
			// textBox_Name1
			// 
			this.textBox_Name1.Location = new System.Drawing.Point(92, 64);
			this.textBox_Name1.Name = "textBox_Name1";
			this.textBox_Name1.Size = new System.Drawing.Size(96, 19);
			this.textBox_Name1.TabIndex = 10;
			// 
			// numericUpDown_Diff1
			// 
			this.numericUpDown_Diff1.Location = new System.Drawing.Point(196, 64);
			this.numericUpDown_Diff1.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
			this.numericUpDown_Diff1.Minimum = new decimal(new int[] {
            999,
            0,
            0,
            -2147483648});
			this.numericUpDown_Diff1.Name = "numericUpDown_Diff1";
			this.numericUpDown_Diff1.Size = new System.Drawing.Size(56, 19);
			this.numericUpDown_Diff1.TabIndex = 11;
			// 
			// numericUpDown_Margin1
			// 
			this.numericUpDown_Margin1.Location = new System.Drawing.Point(260, 64);
			this.numericUpDown_Margin1.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
			this.numericUpDown_Margin1.Name = "numericUpDown_Margin1";
			this.numericUpDown_Margin1.Size = new System.Drawing.Size(56, 19);
			this.numericUpDown_Margin1.TabIndex = 12;
			// 
			// numericUpDown_Important1
			// 
			this.numericUpDown_Important1.Location = new System.Drawing.Point(324, 64);
			this.numericUpDown_Important1.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
			this.numericUpDown_Important1.Name = "numericUpDown_Important1";
			this.numericUpDown_Important1.Size = new System.Drawing.Size(56, 19);
			this.numericUpDown_Important1.TabIndex = 13;
			// 
			// checkBox_Active2
			// 
			this.checkBox_Active2.Location = new System.Drawing.Point(12, 93);
			this.checkBox_Active2.Name = "checkBox_Active2";
			this.checkBox_Active2.Size = new System.Drawing.Size(76, 16);
			this.checkBox_Active2.TabIndex = 14;
			this.checkBox_Active2.Text = "タスク3";
			// 
			// textBox_Name2
			// 
			this.textBox_Name2.Location = new System.Drawing.Point(92, 92);
			this.textBox_Name2.Name = "textBox_Name2";
			this.textBox_Name2.Size = new System.Drawing.Size(96, 19);
			this.textBox_Name2.TabIndex = 15;
			// 
			// numericUpDown_Diff2
			// 
			this.numericUpDown_Diff2.Location = new System.Drawing.Point(196, 92);
			this.numericUpDown_Diff2.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
			this.numericUpDown_Diff2.Minimum = new decimal(new int[] {
            999,
            0,
            0,
            -2147483648});
			this.numericUpDown_Diff2.Name = "numericUpDown_Diff2";
			this.numericUpDown_Diff2.Size = new System.Drawing.Size(56, 19);
			this.numericUpDown_Diff2.TabIndex = 16;
			// 
			// numericUpDown_Margin2
			// 
			this.numericUpDown_Margin2.Location = new System.Drawing.Point(260, 92);
			this.numericUpDown_Margin2.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
			this.numericUpDown_Margin2.Name = "numericUpDown_Margin2";
			this.numericUpDown_Margin2.Size = new System.Drawing.Size(56, 19);
			this.numericUpDown_Margin2.TabIndex = 17;
			// 
			// numericUpDown_Important2
			// 
			this.numericUpDown_Important2.Location = new System.Drawing.Point(324, 92);
			this.numericUpDown_Important2.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
			this.numericUpDown_Important2.Name = "numericUpDown_Important2";
			this.numericUpDown_Important2.Size = new System.Drawing.Size(56, 19);
			this.numericUpDown_Important2.TabIndex = 18;
			// 
			// button_OK
			// 
			this.button_OK.Location = new System.Drawing.Point(228, 124);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(72, 24);
			this.button_OK.TabIndex = 19;
			this.button_OK.Text = "ＯＫ";
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// button_Cancel
			// 
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Cancel.Location = new System.Drawing.Point(308, 124);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(72, 24);
			this.button_Cancel.TabIndex = 20;
			this.button_Cancel.Text = "キャンセル";
			// 
			// FormSettingTaskSchedule
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.button_Cancel;
			this.ClientSize = new System.Drawing.Size(392, 157);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.numericUpDown_Important2);
			this.Controls.Add(this.numericUpDown_Margin2);
			this.Controls.Add(this.numericUpDown_Diff2);
			this.Controls.Add(this.textBox_Name2);
			this.Controls.Add(this.checkBox_Active2);
			this.Controls.Add(this.numericUpDown_Important1);
			this.Controls.Add(this.numericUpDown_Margin1);
			this.Controls.Add(this.numericUpDown_Diff1);
			this.Controls.Add(this.textBox_Name1);
			this.Controls.Add(this.checkBox_Active1);
			this.Controls.Add(this.numericUpDown_Important0);
			this.Controls.Add(this.numericUpDown_Margin0);
			this.Controls.Add(this.numericUpDown_Diff0);
			this.Controls.Add(this.textBox_Name0);
			this.Controls.Add(this.checkBox_Active0);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSettingTaskSchedule";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "タスクスケジュールの設定";
			this.Load += new System.EventHandler(this.FormSettingTaskSchedule_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Diff0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Margin0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Important0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Diff1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Margin1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Important1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Diff2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Margin2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Important2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// タスクの内容を表示。
		/// </summary>
		private void FormSettingTaskSchedule_Load(object sender, System.EventArgs e)
		{
			// Any non-zero intActive shows as checked. Assigning a Value outside a spinner's range
			// throws ArgumentOutOfRangeException, so stored values must fit the ranges above; for
			// example, an intImportant of 10 fails here. Load runs before the first display of
			// this instance only.
			checkBox_Active0.Checked = sctTasks[0].intActive != 0;
			textBox_Name0.Text = sctTasks[0].strName;
			numericUpDown_Diff0.Value = sctTasks[0].intCheckCapDiff;
			numericUpDown_Margin0.Value = sctTasks[0].intCheckCapMargin;
			numericUpDown_Important0.Value = sctTasks[0].intImportant;

			// Row 1 reads index 1 and row 2 reads index 2, so the array needs at least three
			// entries. The field initializer provides three unless the caller assigns a shorter
			// array.
			checkBox_Active1.Checked = sctTasks[1].intActive != 0;
			textBox_Name1.Text = sctTasks[1].strName;
			numericUpDown_Diff1.Value = sctTasks[1].intCheckCapDiff;
			numericUpDown_Margin1.Value = sctTasks[1].intCheckCapMargin;
			numericUpDown_Important1.Value = sctTasks[1].intImportant;

			checkBox_Active2.Checked = sctTasks[2].intActive != 0;
			textBox_Name2.Text = sctTasks[2].strName;
			numericUpDown_Diff2.Value = sctTasks[2].intCheckCapDiff;
			numericUpDown_Margin2.Value = sctTasks[2].intCheckCapMargin;
			numericUpDown_Important2.Value = sctTasks[2].intImportant;
		}

		/// <summary>
		/// 編集した内容をタスクに戻して閉じる。
		/// </summary>
		private void button_OK_Click(object sender, System.EventArgs e)
		{
			// The flag is rewritten as 1 or 0, so a stored 5 comes back as 1.
			sctTasks[0].intActive = checkBox_Active0.Checked ? 1 : 0;
			sctTasks[0].strName = textBox_Name0.Text;
			// The explicit cast from decimal to int drops any fractional part.
			sctTasks[0].intCheckCapDiff = (int)numericUpDown_Diff0.Value;
			sctTasks[0].intCheckCapMargin = (int)numericUpDown_Margin0.Value;
			sctTasks[0].intImportant = (int)numericUpDown_Important0.Value;

			sctTasks[1].intActive = checkBox_Active1.Checked ? 1 : 0;
			sctTasks[1].strName = textBox_Name1.Text;
			sctTasks[1].intCheckCapDiff = (int)numericUpDown_Diff1.Value;
			sctTasks[1].intCheckCapMargin = (int)numericUpDown_Margin1.Value;
			sctTasks[1].intImportant = (int)numericUpDown_Important1.Value;

			sctTasks[2].intActive = checkBox_Active2.Checked ? 1 : 0;
			sctTasks[2].strName = textBox_Name2.Text;
			sctTasks[2].intCheckCapDiff = (int)numericUpDown_Diff2.Value;
			sctTasks[2].intCheckCapMargin = (int)numericUpDown_Margin2.Value;
			sctTasks[2].intImportant = (int)numericUpDown_Important2.Value;

			// button_OK has no DialogResult of its own. Setting the form's DialogResult here is
			// what closes the modal dialog with OK, after the copy above.
			DialogResult = DialogResult.OK;
		}
	}
}
