/*
 * Dialog holding the inputs for a watched program: a name, start and end times, and one check box
 * per weekday from Sunday to Saturday. Each time is split into an hour spinner (0 to 23) and a
 * minute spinner (0 to 59). The caller fills and reads the public controls, and the form adds no
 * logic of its own. Enter or the OK button returns OK; Esc or Cancel returns Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TVGet
{
	/// <summary>
	/// 注目の番組の登録フォーム。
	/// </summary>
	public class FormNoticeSet : System.Windows.Forms.Form
	{
		public System.Windows.Forms.TextBox textBox_Name;
		/// <summary>
		/// Hour and minute are separate values, so the caller combines them. For example, 21 and 5
		/// mean 21:05.
		/// </summary>
		public System.Windows.Forms.NumericUpDown numericUpDown_Start_Hour;
		public System.Windows.Forms.NumericUpDown numericUpDown_Start_Min;
		public System.Windows.Forms.NumericUpDown numericUpDown_End_Hour;
		public System.Windows.Forms.NumericUpDown numericUpDown_End_Min;
		/// <summary>
		/// The weekdays are independent check boxes, so any combination, including none, can be
		/// returned.
		/// </summary>
		public System.Windows.Forms.CheckBox checkBox_Day_Sun;
		public System.Windows.Forms.CheckBox checkBox_Day_Mon;
		public System.Windows.Forms.CheckBox checkBox_Day_Tue;
		public System.Windows.Forms.CheckBox checkBox_Day_Wed;
		public System.Windows.Forms.CheckBox checkBox_Day_Thu;
		public System.Windows.Forms.CheckBox checkBox_Day_Fri;
		public System.Windows.Forms.CheckBox checkBox_Day_Sat;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Button button_Cancel;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormNoticeSet()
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
			this.textBox_Name = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.numericUpDown_Start_Hour = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_Start_Min = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_End_Hour = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_End_Min = new System.Windows.Forms.NumericUpDown();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.checkBox_Day_Sun = new System.Windows.Forms.CheckBox();
			this.checkBox_Day_Mon = new System.Windows.Forms.CheckBox();
			this.checkBox_Day_Tue = new System.Windows.Forms.CheckBox();
			this.checkBox_Day_Wed = new System.Windows.Forms.CheckBox();
			this.checkBox_Day_Thu = new System.Windows.Forms.CheckBox();
			this.checkBox_Day_Fri = new System.Windows.Forms.CheckBox();
			this.checkBox_Day_Sat = new System.Windows.Forms.CheckBox();
			this.button_OK = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Start_Hour)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Start_Min)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_End_Hour)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_End_Min)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "番組名";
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
			this.label2.Text = "開始";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(114, 43);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(16, 16);
			this.label4.TabIndex = 4;
			this.label4.Text = "時";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(174, 43);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(16, 16);
			this.label5.TabIndex = 6;
			this.label5.Text = "分";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(12, 71);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(56, 16);
			this.label3.TabIndex = 7;
			this.label3.Text = "終了";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(114, 71);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(16, 16);
			this.label6.TabIndex = 9;
			this.label6.Text = "時";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(174, 71);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(16, 16);
			this.label7.TabIndex = 11;
			this.label7.Text = "分";
			// 
			// numericUpDown_Start_Hour
			// 
			this.numericUpDown_Start_Hour.Location = new System.Drawing.Point(72, 37);
			this.numericUpDown_Start_Hour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
			this.numericUpDown_Start_Hour.Name = "numericUpDown_Start_Hour";
			this.numericUpDown_Start_Hour.Size = new System.Drawing.Size(40, 19);
			this.numericUpDown_Start_Hour.TabIndex = 3;
			// 
			// numericUpDown_Start_Min
			// 
			this.numericUpDown_Start_Min.Location = new System.Drawing.Point(132, 37);
			this.numericUpDown_Start_Min.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
			this.numericUpDown_Start_Min.Name = "numericUpDown_Start_Min";
			this.numericUpDown_Start_Min.Size = new System.Drawing.Size(40, 19);
			this.numericUpDown_Start_Min.TabIndex = 5;
			// 
			// numericUpDown_End_Hour
			// 
			this.numericUpDown_End_Hour.Location = new System.Drawing.Point(72, 65);
			this.numericUpDown_End_Hour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
			this.numericUpDown_End_Hour.Name = "numericUpDown_End_Hour";
			this.numericUpDown_End_Hour.Size = new System.Drawing.Size(40, 19);
			this.numericUpDown_End_Hour.TabIndex = 8;
			// 
			// numericUpDown_End_Min
			// 
			this.numericUpDown_End_Min.Location = new System.Drawing.Point(132, 65);
			this.numericUpDown_End_Min.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
			this.numericUpDown_End_Min.Name = "numericUpDown_End_Min";
			this.numericUpDown_End_Min.Size = new System.Drawing.Size(40, 19);
			this.numericUpDown_End_Min.TabIndex = 10;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.checkBox_Day_Sun);
			this.groupBox1.Controls.Add(this.checkBox_Day_Mon);
			this.groupBox1.Controls.Add(this.checkBox_Day_Tue);
			this.groupBox1.Controls.Add(this.checkBox_Day_Wed);
			this.groupBox1.Controls.Add(this.checkBox_Day_Thu);
			this.groupBox1.Controls.Add(this.checkBox_Day_Fri);
			this.groupBox1.Controls.Add(this.checkBox_Day_Sat);
			this.groupBox1.Location = new System.Drawing.Point(12, 96);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(300, 44);
			this.groupBox1.TabIndex = 12;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "曜日";
			// 
			// checkBox_Day_Sun
			// 
			this.checkBox_Day_Sun.Location = new System.Drawing.Point(12, 18);
			this.checkBox_Day_Sun.Name = "checkBox_Day_Sun";
			this.checkBox_Day_Sun.Size = new System.Drawing.Size(36, 16);
			this.checkBox_Day_Sun.TabIndex = 0;
			this.checkBox_Day_Sun.Text = "日";
			// 
			// checkBox_Day_Mon
			// 
			this.checkBox_Day_Mon.Location = new System.Drawing.Point(52, 18);
			this.checkBox_Day_Mon.Name = "checkBox_Day_Mon";
			this.checkBox_Day_Mon.Size = new System.Drawing.Size(36, 16);
			this.checkBox_Day_Mon.TabIndex = 1;
			this.checkBox_Day_Mon.Text = "月";
			// 
			// checkBox_Day_Tue
			// 
			this.checkBox_Day_Tue.Location = new System.Drawing.Point(92, 18);
			this.checkBox_Day_Tue.Name = "checkBox_Day_Tue";
			this.checkBox_Day_Tue.Size = new System.Drawing.Size(36, 16);
			this.checkBox_Day_Tue.TabIndex = 2;
			this.checkBox_Day_Tue.Text = "火";
			// 
			// checkBox_Day_Wed
			// 
			this.checkBox_Day_Wed.Location = new System.Drawing.Point(132, 18);
			this.checkBox_Day_Wed.Name = "checkBox_Day_Wed";
			this.checkBox_Day_Wed.Size = new System.Drawing.Size(36, 16);
			this.checkBox_Day_Wed.TabIndex = 3;
			this.checkBox_Day_Wed.Text = "水";
			// 
			// checkBox_Day_Thu
			// 
			this.checkBox_Day_Thu.Location = new System.Drawing.Point(172, 18);
			this.checkBox_Day_Thu.Name = "checkBox_Day_Thu";
			this.checkBox_Day_Thu.Size = new System.Drawing.Size(36, 16);
			this.checkBox_Day_Thu.TabIndex = 4;
			this.checkBox_Day_Thu.Text = "木";
			// 
			// checkBox_Day_Fri
			// 
			this.checkBox_Day_Fri.Location = new System.Drawing.Point(212, 18);
			this.checkBox_Day_Fri.Name = "checkBox_Day_Fri";
			this.checkBox_Day_Fri.Size = new System.Drawing.Size(36, 16);
			this.checkBox_Day_Fri.TabIndex = 5;
			this.checkBox_Day_Fri.Text = "金";
			// 
			// checkBox_Day_Sat
			// 
			this.checkBox_Day_Sat.Location = new System.Drawing.Point(252, 18);
			this.checkBox_Day_Sat.Name = "checkBox_Day_Sat";
			this.checkBox_Day_Sat.Size = new System.Drawing.Size(36, 16);
			this.checkBox_Day_Sat.TabIndex = 6;
			this.checkBox_Day_Sat.Text = "土";
			// 
			// button_OK
			// 
			this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_OK.Location = new System.Drawing.Point(160, 152);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(72, 24);
			this.button_OK.TabIndex = 13;
			this.button_OK.Text = "ＯＫ";
			// 
			// button_Cancel
			// 
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Cancel.Location = new System.Drawing.Point(240, 152);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(72, 24);
			this.button_Cancel.TabIndex = 14;
			this.button_Cancel.Text = "キャンセル";
			// 
			// FormNoticeSet
			// 
			this.AcceptButton = this.button_OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.button_Cancel;
			this.ClientSize = new System.Drawing.Size(324, 185);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.numericUpDown_Start_Hour);
			this.Controls.Add(this.numericUpDown_Start_Min);
			this.Controls.Add(this.numericUpDown_End_Hour);
			this.Controls.Add(this.numericUpDown_End_Min);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.textBox_Name);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormNoticeSet";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "注目の番組に登録";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Start_Hour)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Start_Min)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_End_Hour)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_End_Min)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
