/*
 * Dialog for editing one automatic-download setting: whether it runs, whether the interval counts
 * days, hours or minutes, and the values for each, with the last and next download times shown
 * read-only. It edits a copy of the setting given to the constructor. Load copies the setting into
 * the controls. Each control change then calls Set_Next_Time, which writes the controls back into
 * the copy through Renewal and shows the time from DOWNLODER.NextTime. The caller takes the result
 * from Setting, which also runs Renewal first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using MyControl;

namespace TVGet
{
	/// <summary>
	/// 番組表の自動ダウンロード設定フォーム。
	/// </summary>
	public class FormIndividualDownload : System.Windows.Forms.Form
	{
		#region 宣言

		/// <summary>
		/// 番組表の自動ダウンロードプロパティ。
		/// </summary>
		private XmlSettings.DOWNLODER _Individual_Setting;

		/// <summary>
		/// フォーム表示中 TRUE。
		/// </summary>
		private bool _form_Load;

		/// <summary>
		/// 必要な変数。
		/// </summary>
		private System.Windows.Forms.Button button_Cancel;

		/// <summary>
		/// 必要な変数。
		/// </summary>
		private System.Windows.Forms.Button button_OK;

		/// <summary>
		/// 必要な変数。
		/// </summary>
		private System.Windows.Forms.CheckBox checkBox_Individual;

		/// <summary>
		/// 必要な変数。
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox_AutoDL;

		/// <summary>
		/// 必要な変数。
		/// </summary>
		private System.Windows.Forms.RadioButton radioButton_Day;

		/// <summary>
		/// 必要な変数。
		/// </summary>
		private System.Windows.Forms.Label label6;

		/// <summary>
		/// 必要な変数。
		/// </summary>
		private System.Windows.Forms.TextBox textBoxNextDL;

		/// <summary>
		/// 必要な変数。
		/// </summary>
		private System.Windows.Forms.Label label5;

		/// <summary>
		/// 必要な変数。
		/// </summary>
		private System.Windows.Forms.Label label4;

		/// <summary>
		/// 必要な変数。
		/// </summary>
		private System.Windows.Forms.Label label3;

		/// <summary>
		/// 必要な変数。
		/// </summary>
		public System.Windows.Forms.NumericUpDown numericUpDown_Min;

		/// <summary>
		/// 必要な変数。
		/// </summary>
		public System.Windows.Forms.NumericUpDown numericUpDown_Hour;

		/// <summary>
		/// 必要な変数。
		/// </summary>
		public System.Windows.Forms.NumericUpDown numericUpDown_Day;

		/// <summary>
		/// 必要な変数。
		/// </summary>
		private System.Windows.Forms.RadioButton radioButton_Min;

		/// <summary>
		/// 必要な変数。
		/// </summary>
		private System.Windows.Forms.RadioButton radioButton_Hour;

		/// <summary>
		/// 必要な変数。
		/// </summary>
		private System.Windows.Forms.Label label1;

		/// <summary>
		/// 必要な変数。
		/// </summary>
		private System.Windows.Forms.TextBox textBox_LastTime;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

		/// <summary>
		/// The setting is copied, so edits made here reach the caller only when it reads Setting
		/// back.
		/// </summary>
		public FormIndividualDownload(XmlSettings.DOWNLODER ind)
		{
			InitializeComponent();

			//保存用インスタンス化

			_Individual_Setting=ind.CopyTo();
		}

		/// <summary>
		///  使用されているリソースに後処理を実行します。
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
			this.button_Cancel = new System.Windows.Forms.Button();
			this.button_OK = new System.Windows.Forms.Button();
			this.checkBox_Individual = new System.Windows.Forms.CheckBox();
			this.groupBox_AutoDL = new System.Windows.Forms.GroupBox();
			this.radioButton_Min = new System.Windows.Forms.RadioButton();
			this.radioButton_Hour = new System.Windows.Forms.RadioButton();
			this.radioButton_Day = new System.Windows.Forms.RadioButton();
			this.numericUpDown_Hour = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.numericUpDown_Day = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_Min = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.textBoxNextDL = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.textBox_LastTime = new System.Windows.Forms.TextBox();
			this.groupBox_AutoDL.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Hour)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Day)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Min)).BeginInit();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Cancel.Location = new System.Drawing.Point(131, 219);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(72, 24);
			this.button_Cancel.TabIndex = 8;
			this.button_Cancel.Text = "キャンセル";
			// 
			// button_OK
			// 
			this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_OK.Location = new System.Drawing.Point(51, 219);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(72, 24);
			this.button_OK.TabIndex = 7;
			this.button_OK.Text = "ＯＫ";
			// 
			// checkBox_Individual
			// 
			this.checkBox_Individual.AutoSize = true;
			this.checkBox_Individual.Location = new System.Drawing.Point(12, 12);
			this.checkBox_Individual.Name = "checkBox_Individual";
			this.checkBox_Individual.Size = new System.Drawing.Size(158, 16);
			this.checkBox_Individual.TabIndex = 9;
			this.checkBox_Individual.Text = "番組表を自動でダウンロード";
			this.checkBox_Individual.UseVisualStyleBackColor = true;
			this.checkBox_Individual.CheckedChanged += new System.EventHandler(this.checkBox_Individual_CheckedChanged);
			// 
			// groupBox_AutoDL
			// 
			this.groupBox_AutoDL.Controls.Add(this.radioButton_Min);
			this.groupBox_AutoDL.Controls.Add(this.radioButton_Hour);
			this.groupBox_AutoDL.Controls.Add(this.radioButton_Day);
			this.groupBox_AutoDL.Controls.Add(this.numericUpDown_Hour);
			this.groupBox_AutoDL.Controls.Add(this.label4);
			this.groupBox_AutoDL.Controls.Add(this.label3);
			this.groupBox_AutoDL.Controls.Add(this.label5);
			this.groupBox_AutoDL.Controls.Add(this.numericUpDown_Day);
			this.groupBox_AutoDL.Controls.Add(this.numericUpDown_Min);
			this.groupBox_AutoDL.Enabled = false;
			this.groupBox_AutoDL.Location = new System.Drawing.Point(12, 34);
			this.groupBox_AutoDL.Name = "groupBox_AutoDL";
			this.groupBox_AutoDL.Size = new System.Drawing.Size(191, 91);
			this.groupBox_AutoDL.TabIndex = 10;
			this.groupBox_AutoDL.TabStop = false;
			this.groupBox_AutoDL.Text = "ダウンロード間隔";
			// 
			// radioButton_Min
			// 
			this.radioButton_Min.AutoSize = true;
			this.radioButton_Min.Location = new System.Drawing.Point(38, 62);
			this.radioButton_Min.Name = "radioButton_Min";
			this.radioButton_Min.Size = new System.Drawing.Size(59, 16);
			this.radioButton_Min.TabIndex = 14;
			this.radioButton_Min.TabStop = true;
			this.radioButton_Min.Text = "分単位";
			this.radioButton_Min.UseVisualStyleBackColor = true;
			this.radioButton_Min.CheckedChanged += new System.EventHandler(this.radioButton_Min_CheckedChanged);
			// 
			// radioButton_Hour
			// 
			this.radioButton_Hour.AutoSize = true;
			this.radioButton_Hour.Location = new System.Drawing.Point(38, 40);
			this.radioButton_Hour.Name = "radioButton_Hour";
			this.radioButton_Hour.Size = new System.Drawing.Size(59, 16);
			this.radioButton_Hour.TabIndex = 13;
			this.radioButton_Hour.TabStop = true;
			this.radioButton_Hour.Text = "時単位";
			this.radioButton_Hour.UseVisualStyleBackColor = true;
			this.radioButton_Hour.CheckedChanged += new System.EventHandler(this.radioButton_Hour_CheckedChanged);
			// 
			// radioButton_Day
			// 
			this.radioButton_Day.AutoSize = true;
			this.radioButton_Day.Checked = true;
			this.radioButton_Day.Location = new System.Drawing.Point(38, 18);
			this.radioButton_Day.Name = "radioButton_Day";
			this.radioButton_Day.Size = new System.Drawing.Size(59, 16);
			this.radioButton_Day.TabIndex = 12;
			this.radioButton_Day.TabStop = true;
			this.radioButton_Day.Text = "日単位";
			this.radioButton_Day.UseVisualStyleBackColor = true;
			this.radioButton_Day.CheckedChanged += new System.EventHandler(this.radioButton_Day_CheckedChanged);
			// 
			// numericUpDown_Hour
			// 
			this.numericUpDown_Hour.Location = new System.Drawing.Point(128, 40);
			this.numericUpDown_Hour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
			this.numericUpDown_Hour.Name = "numericUpDown_Hour";
			this.numericUpDown_Hour.Size = new System.Drawing.Size(40, 19);
			this.numericUpDown_Hour.TabIndex = 4;
			this.numericUpDown_Hour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDown_Hour.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(168, 64);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(17, 12);
			this.label4.TabIndex = 7;
			this.label4.Text = "分";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(168, 20);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(17, 12);
			this.label3.TabIndex = 6;
			this.label3.Text = "日";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(168, 42);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(17, 12);
			this.label5.TabIndex = 8;
			this.label5.Text = "時";
			// 
			// numericUpDown_Day
			// 
			this.numericUpDown_Day.Location = new System.Drawing.Point(128, 18);
			this.numericUpDown_Day.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.numericUpDown_Day.Name = "numericUpDown_Day";
			this.numericUpDown_Day.Size = new System.Drawing.Size(40, 19);
			this.numericUpDown_Day.TabIndex = 2;
			this.numericUpDown_Day.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDown_Day.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
			// 
			// numericUpDown_Min
			// 
			this.numericUpDown_Min.Location = new System.Drawing.Point(128, 62);
			this.numericUpDown_Min.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
			this.numericUpDown_Min.Name = "numericUpDown_Min";
			this.numericUpDown_Min.Size = new System.Drawing.Size(40, 19);
			this.numericUpDown_Min.TabIndex = 5;
			this.numericUpDown_Min.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDown_Min.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(10, 167);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(112, 16);
			this.label6.TabIndex = 10;
			this.label6.Text = "次回ダウンロード日時";
			// 
			// textBoxNextDL
			// 
			this.textBoxNextDL.Location = new System.Drawing.Point(51, 186);
			this.textBoxNextDL.Name = "textBoxNextDL";
			this.textBoxNextDL.ReadOnly = true;
			this.textBoxNextDL.Size = new System.Drawing.Size(152, 19);
			this.textBoxNextDL.TabIndex = 9;
			this.textBoxNextDL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 128);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(112, 16);
			this.label1.TabIndex = 12;
			this.label1.Text = "最終ダウンロード日時";
			// 
			// textBox_LastTime
			// 
			this.textBox_LastTime.Location = new System.Drawing.Point(51, 145);
			this.textBox_LastTime.Name = "textBox_LastTime";
			this.textBox_LastTime.ReadOnly = true;
			this.textBox_LastTime.Size = new System.Drawing.Size(152, 19);
			this.textBox_LastTime.TabIndex = 11;
			this.textBox_LastTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// FormIndividualDownload
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(215, 249);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textBox_LastTime);
			this.Controls.Add(this.groupBox_AutoDL);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.textBoxNextDL);
			this.Controls.Add(this.checkBox_Individual);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_OK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormIndividualDownload";
			this.Text = "自動ダウンロードの設定";
			this.Load += new System.EventHandler(this.FormIndividualDownload_Load);
			this.groupBox_AutoDL.ResumeLayout(false);
			this.groupBox_AutoDL.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Hour)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Day)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Min)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region 初期設定

		/// <summary>
		/// フォームの動作。
		/// </summary>
		private void FormIndividualDownload_Load(object sender, System.EventArgs e)
		{
			// While this flag is set, Renewal does nothing. The assignments below raise
			// CheckedChanged and ValueChanged, and without the flag Renewal would write
			// half-loaded controls back, for example storing the hour box's 0 before its own value
			// is loaded.
			_form_Load = true;

			//アプリの名前
			this.Text=_Individual_Setting.Name+"の設定";

			//実行するか
			checkBox_Individual.Checked			= _Individual_Setting.AutoDownLoad;

			//実行間隔
			switch(_Individual_Setting.Interval)
			{
				case 0:
					radioButton_Day.Checked			= true;
					break;
				case 1:
					radioButton_Hour.Checked		= true;
					break;
				case 2:
					radioButton_Min.Checked			= true;
					break;
				// Any interval value other than 1 or 2 falls back to days, the same as 0.
				default:
					radioButton_Day.Checked			= true;
					break;
			}

			
			// A value outside a box's range makes the assignment throw: Day must be 0–7, Hour 0–23
			// and Min 0–59, the Maximum set for each box with the default Minimum of 0.
			numericUpDown_Day.Value					= _Individual_Setting.Day;
			numericUpDown_Hour.Value				= _Individual_Setting.Hour;
			numericUpDown_Min.Value					= _Individual_Setting.Min;

			// Shown once here; no handler in this form changes the last time.
			textBox_LastTime.Text=_Individual_Setting.LastTime.ToString("yyyy年MM月dd日(ddd) HH:mm");

			_form_Load = false;
		}
		#endregion

		#region プロパティ

		/// <summary>
		/// 補助ダウンローダの記録。
		/// </summary>
		public XmlSettings.DOWNLODER Setting
		{
			get
			{
				// Renewal runs first, so the returned copy always reflects the controls as they
				// stand.
				Renewal();
				return this._Individual_Setting;
			}
		}
		#endregion

		#region 更新

		/// <summary>
		/// ダウンロード設定を更新。
		/// </summary>
		private void Renewal()
		{
			if(!_form_Load)
			{
				//実行するか
				_Individual_Setting.AutoDownLoad=checkBox_Individual.Checked;

				//実行間隔
				if(radioButton_Day.Checked)
				{_Individual_Setting.Interval = 0;}
				
				else if(radioButton_Hour.Checked)
				{_Individual_Setting.Interval = 1;}
				
				else
				{_Individual_Setting.Interval = 2;}
			

				// The boxes hold whole numbers with no decimal places, so the casts to int lose
				// nothing.
				_Individual_Setting.Day		= (int)numericUpDown_Day.Value;
				_Individual_Setting.Hour	= (int)numericUpDown_Hour.Value;
				_Individual_Setting.Min		= (int)numericUpDown_Min.Value;
			}
		}

		/// <summary>
		/// 次の起動時刻を設定。
		/// </summary>
		private void Set_Next_Time()
		{
			DateTime dt=new DateTime();
			Renewal();

			if(checkBox_Individual.Checked==true)
			{
				// NextTime returns the default DateTime when it cannot build a time; that compares
				// earlier than now, so it also shows the immediate text.
				dt=_Individual_Setting.NextTime();

				//判定
				if(dt.CompareTo(System.DateTime.Now)<=0)
				{
					// A time that has already passed shows text saying the download comes right
					// away.
					textBoxNextDL.Text="この後すぐ";
				}
				else
				{
					textBoxNextDL.Text=dt.ToString("yyyy年MM月dd日(ddd) HH:mm");
				}
			}
			else
			{
				// With downloading off nothing is shown, though Renewal has still saved the
				// interval values.
				textBoxNextDL.Text="";
			}
			
		}
		#endregion

		#region イベント

		/// <summary>
		/// 日単位Check変更。
		/// </summary>
		private void radioButton_Day_CheckedChanged(object sender, System.EventArgs e)
		{
			// Day mode uses the day count and a time of day, so both boxes are enabled; the minute
			// box is never disabled.
			numericUpDown_Day.Enabled=true;
			numericUpDown_Hour.Enabled=true;
			Set_Next_Time();
		}

		/// <summary>
		/// 時単位Check変更。
		/// </summary>
		private void radioButton_Hour_CheckedChanged(object sender, System.EventArgs e)
		{
			// Hour mode does not use the day count.
			numericUpDown_Day.Enabled=false;
			numericUpDown_Hour.Enabled=true;
			Set_Next_Time();
		}

		/// <summary>
		/// 分単位Check変更。
		/// </summary>
		private void radioButton_Min_CheckedChanged(object sender, System.EventArgs e)
		{
			// Minute mode uses only the minute count.
			numericUpDown_Day.Enabled=false;
			numericUpDown_Hour.Enabled=false;
			Set_Next_Time();
		}

		/// <summary>
		/// 自動ダウンロードCheck変更。
		/// </summary>
		private void checkBox_Individual_CheckedChanged(object sender, System.EventArgs e)
		{
			// Unchecking disables the whole interval group, but its values are kept and still
			// saved.
			groupBox_AutoDL.Enabled=checkBox_Individual.Checked;
			Set_Next_Time();
		}

		/// <summary>
		/// NumericUpDownの変更。
		/// </summary>
		private void numericUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			// All three number boxes share this handler.
			Set_Next_Time();
		}
		#endregion
	}
}
