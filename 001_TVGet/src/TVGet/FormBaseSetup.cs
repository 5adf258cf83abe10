/*
 * A settings dialog that shows and edits the settings object it is given. Load copies each value
 * into its control, and Save copies the values back and writes the settings file. Save is public
 * and is not called anywhere in this form, so the caller decides when it runs; the OK button only
 * sets DialogResult. Start-notice importance uses one check box per level 0 to 9, each read and
 * written through Bulletin_Level with its level number. The sound button fills the path box from a
 * file dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using XmlSettings;

namespace TVGet
{
	/// <summary>
	/// 基本設定フォーム。
	/// </summary>
	public class FormBaseSetup : System.Windows.Forms.Form
	{
		/// <summary>
		/// 設定（メイン画面と同じもの）。
		/// </summary>
		private XML_Control _XML;

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox checkBox_Program_View;
		private System.Windows.Forms.CheckBox checkBox_Mine;
		private System.Windows.Forms.CheckBox checkBox_Search_Old;
		private System.Windows.Forms.CheckBox checkBox_iEPG_Lump;
		private System.Windows.Forms.CheckBox checkBox_DB_Auto_Del;
		private System.Windows.Forms.CheckBox checkBox_Bulletin_Enable;
		private System.Windows.Forms.CheckBox checkBox_Bulletin_Alarm;
		private System.Windows.Forms.CheckBox checkBox_Level0;
		private System.Windows.Forms.CheckBox checkBox_Level1;
		private System.Windows.Forms.CheckBox checkBox_Level2;
		private System.Windows.Forms.CheckBox checkBox_Level3;
		private System.Windows.Forms.CheckBox checkBox_Level4;
		private System.Windows.Forms.CheckBox checkBox_Level5;
		private System.Windows.Forms.CheckBox checkBox_Level6;
		private System.Windows.Forms.CheckBox checkBox_Level7;
		private System.Windows.Forms.CheckBox checkBox_Level8;
		private System.Windows.Forms.CheckBox checkBox_Level9;
		/// <summary>
		/// Holds a number of days from 0 to 3650, set by the designer limits. Setting Value outside
		/// that range throws, so a stored value beyond it makes Load fail.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown_Del_Day;
		/// <summary>
		/// Ranges from 0 to 10. The labels read as deleting programs below this importance, so 10
		/// covers levels 0 through 9.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown_Del_Level;
		/// <summary>
		/// Minutes before the start, from 0 to 1440, which is at most one day.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown_Bulletin_Time;
		/// <summary>
		/// Each tooltip delay ranges from 1 to 99999 ms. Because the minimum is 1, a stored 0 would
		/// make Load throw.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown_AutoPopDelay;
		private System.Windows.Forms.NumericUpDown numericUpDown_InitialDelay;
		private System.Windows.Forms.NumericUpDown numericUpDown_ReshowDelay;
		private System.Windows.Forms.TextBox textBox_Bulletin_Sound;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button button_Sound;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Button button_Cancel;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Values are read in Load, not here, so the controls show the settings as they are when
		/// the form is first shown.
		/// </summary>
		public FormBaseSetup(XML_Control xml)
		{
			InitializeComponent();

			_XML = xml;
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
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.checkBox_Program_View = new System.Windows.Forms.CheckBox();
			this.checkBox_Mine = new System.Windows.Forms.CheckBox();
			this.checkBox_Search_Old = new System.Windows.Forms.CheckBox();
			this.checkBox_iEPG_Lump = new System.Windows.Forms.CheckBox();
			this.checkBox_DB_Auto_Del = new System.Windows.Forms.CheckBox();
			this.checkBox_Bulletin_Enable = new System.Windows.Forms.CheckBox();
			this.checkBox_Bulletin_Alarm = new System.Windows.Forms.CheckBox();
			this.checkBox_Level0 = new System.Windows.Forms.CheckBox();
			this.checkBox_Level1 = new System.Windows.Forms.CheckBox();
			this.checkBox_Level2 = new System.Windows.Forms.CheckBox();
			this.checkBox_Level3 = new System.Windows.Forms.CheckBox();
			this.checkBox_Level4 = new System.Windows.Forms.CheckBox();
			this.checkBox_Level5 = new System.Windows.Forms.CheckBox();
			this.checkBox_Level6 = new System.Windows.Forms.CheckBox();
			this.checkBox_Level7 = new System.Windows.Forms.CheckBox();
			this.checkBox_Level8 = new System.Windows.Forms.CheckBox();
			this.checkBox_Level9 = new System.Windows.Forms.CheckBox();
			this.numericUpDown_Del_Day = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_Del_Level = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_Bulletin_Time = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_AutoPopDelay = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_InitialDelay = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_ReshowDelay = new System.Windows.Forms.NumericUpDown();
			this.textBox_Bulletin_Sound = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.button_Sound = new System.Windows.Forms.Button();
			this.button_OK = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Del_Day)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Del_Level)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Bulletin_Time)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AutoPopDelay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_InitialDelay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ReshowDelay)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.checkBox_Program_View);
			this.groupBox1.Controls.Add(this.checkBox_Mine);
			this.groupBox1.Controls.Add(this.checkBox_Search_Old);
			this.groupBox1.Controls.Add(this.checkBox_iEPG_Lump);
			this.groupBox1.Location = new System.Drawing.Point(12, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(400, 128);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "全般";
			// 
			// checkBox_Program_View
			// 
			this.checkBox_Program_View.Location = new System.Drawing.Point(12, 18);
			this.checkBox_Program_View.Name = "checkBox_Program_View";
			this.checkBox_Program_View.Size = new System.Drawing.Size(360, 16);
			this.checkBox_Program_View.TabIndex = 0;
			this.checkBox_Program_View.Text = "番組表（Webサーバー）を使う";
			// 
			// checkBox_Mine
			// 
			this.checkBox_Mine.Location = new System.Drawing.Point(12, 40);
			this.checkBox_Mine.Name = "checkBox_Mine";
			this.checkBox_Mine.Size = new System.Drawing.Size(360, 16);
			this.checkBox_Mine.TabIndex = 1;
			this.checkBox_Mine.Text = "録画PCのタスクスケジュールを使う";
			// 
			// checkBox_Search_Old
			// 
			this.checkBox_Search_Old.Location = new System.Drawing.Point(12, 62);
			this.checkBox_Search_Old.Name = "checkBox_Search_Old";
			this.checkBox_Search_Old.Size = new System.Drawing.Size(360, 16);
			this.checkBox_Search_Old.TabIndex = 2;
			this.checkBox_Search_Old.Text = "同じ番組の検索に過去の番組を含める";
			// 
			// checkBox_iEPG_Lump
			// 
			this.checkBox_iEPG_Lump.Location = new System.Drawing.Point(12, 84);
			this.checkBox_iEPG_Lump.Name = "checkBox_iEPG_Lump";
			this.checkBox_iEPG_Lump.Size = new System.Drawing.Size(360, 16);
			this.checkBox_iEPG_Lump.TabIndex = 3;
			this.checkBox_iEPG_Lump.Text = "iEPGをまとめて作る";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.checkBox_DB_Auto_Del);
			this.groupBox2.Controls.Add(this.numericUpDown_Del_Day);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.numericUpDown_Del_Level);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Location = new System.Drawing.Point(12, 144);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(400, 70);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "古い番組の削除";
			// 
			// checkBox_DB_Auto_Del
			// 
			this.checkBox_DB_Auto_Del.Location = new System.Drawing.Point(12, 18);
			this.checkBox_DB_Auto_Del.Name = "checkBox_DB_Auto_Del";
			this.checkBox_DB_Auto_Del.Size = new System.Drawing.Size(360, 16);
			this.checkBox_DB_Auto_Del.TabIndex = 0;
			this.checkBox_DB_Auto_Del.Text = "ダウンロード時に古い番組を削除する";
			// 
			// numericUpDown_Del_Day
			// 
			this.numericUpDown_Del_Day.Location = new System.Drawing.Point(28, 40);
			this.numericUpDown_Del_Day.Maximum = new decimal(new int[] {
            3650,
            0,
            0,
            0});
			this.numericUpDown_Del_Day.Name = "numericUpDown_Del_Day";
			this.numericUpDown_Del_Day.Size = new System.Drawing.Size(48, 19);
			this.numericUpDown_Del_Day.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(80, 43);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(150, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "日より前に終わった重要度";
			// 
			// numericUpDown_Del_Level
			// 
			this.numericUpDown_Del_Level.Location = new System.Drawing.Point(232, 40);
			this.numericUpDown_Del_Level.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numericUpDown_Del_Level.Name = "numericUpDown_Del_Level";
			this.numericUpDown_Del_Level.Size = new System.Drawing.Size(40, 19);
			this.numericUpDown_Del_Level.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(276, 43);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 16);
			this.label3.TabIndex = 4;
			this.label3.Text = "未満の番組";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.checkBox_Bulletin_Enable);
			this.groupBox3.Controls.Add(this.numericUpDown_Bulletin_Time);
			this.groupBox3.Controls.Add(this.label4);
			this.groupBox3.Controls.Add(this.label5);
			this.groupBox3.Controls.Add(this.checkBox_Level0);
			this.groupBox3.Controls.Add(this.checkBox_Level1);
			this.groupBox3.Controls.Add(this.checkBox_Level2);
			this.groupBox3.Controls.Add(this.checkBox_Level3);
			this.groupBox3.Controls.Add(this.checkBox_Level4);
			this.groupBox3.Controls.Add(this.checkBox_Level5);
			this.groupBox3.Controls.Add(this.checkBox_Level6);
			this.groupBox3.Controls.Add(this.checkBox_Level7);
			this.groupBox3.Controls.Add(this.checkBox_Level8);
			this.groupBox3.Controls.Add(this.checkBox_Level9);
			this.groupBox3.Controls.Add(this.checkBox_Bulletin_Alarm);
			this.groupBox3.Controls.Add(this.textBox_Bulletin_Sound);
			this.groupBox3.Controls.Add(this.button_Sound);
			this.groupBox3.Location = new System.Drawing.Point(12, 220);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(400, 98);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "番組開始のお知らせ";
			// 
			// checkBox_Bulletin_Enable
			// 
			this.checkBox_Bulletin_Enable.Location = new System.Drawing.Point(12, 20);
			this.checkBox_Bulletin_Enable.Name = "checkBox_Bulletin_Enable";
			this.checkBox_Bulletin_Enable.Size = new System.Drawing.Size(160, 16);
			this.checkBox_Bulletin_Enable.TabIndex = 0;
			this.checkBox_Bulletin_Enable.Text = "番組の開始前に知らせる";
			// 
			// numericUpDown_Bulletin_Time
			// 
			this.numericUpDown_Bulletin_Time.Location = new System.Drawing.Point(176, 17);
			this.numericUpDown_Bulletin_Time.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
			this.numericUpDown_Bulletin_Time.Name = "numericUpDown_Bulletin_Time";
			this.numericUpDown_Bulletin_Time.Size = new System.Drawing.Size(48, 19);
			this.numericUpDown_Bulletin_Time.TabIndex = 1;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(228, 20);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(40, 16);
			this.label4.TabIndex = 2;
			this.label4.Text = "分前";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(28, 44);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(48, 16);
			this.label5.TabIndex = 3;
			this.label5.Text = "重要度";
			// 
			// checkBox_Level0
			// 
			this.checkBox_Level0.Location = new System.Drawing.Point(80, 43);
			this.checkBox_Level0.Name = "checkBox_Level0";
			this.checkBox_Level0.Size = new System.Drawing.Size(30, 16);
			this.checkBox_Level0.TabIndex = 4;
			this.checkBox_Level0.Text = "0";
			// 
			// checkBox_Level1
			// 
			this.checkBox_Level1.Location = new System.Drawing.Point(110, 43);
			this.checkBox_Level1.Name = "checkBox_Level1";
			this.checkBox_Level1.Size = new System.Drawing.Size(30, 16);
			this.checkBox_Level1.TabIndex = 5;
			this.checkBox_Level1.Text = "1";
			// 
			// checkBox_Level2
			// 
			this.checkBox_Level2.Location = new System.Drawing.Point(140, 43);
			this.checkBox_Level2.Name = "checkBox_Level2";
			this.checkBox_Level2.Size = new System.Drawing.Size(30, 16);
			this.checkBox_Level2.TabIndex = 6;
			this.checkBox_Level2.Text = "2";
			// 
			// checkBox_Level3
			// 
			this.checkBox_Level3.Location = new System.Drawing.Point(170, 43);
			this.checkBox_Level3.Name = "checkBox_Level3";
			this.checkBox_Level3.Size = new System.Drawing.Size(30, 16);
			this.checkBox_Level3.TabIndex = 7;
			this.checkBox_Level3.Text = "3";
			// 
			// checkBox_Level4
			// 
			this.checkBox_Level4.Location = new System.Drawing.Point(200, 43);
			this.checkBox_Level4.Name = "checkBox_Level4";
			this.checkBox_Level4.Size = new System.Drawing.Size(30, 16);
			this.checkBox_Level4.TabIndex = 8;
			this.checkBox_Level4.Text = "4";
			// 
			// checkBox_Level5
			// 
			this.checkBox_Level5.Location = new System.Drawing.Point(230, 43);
			this.checkBox_Level5.Name = "checkBox_Level5";
			this.checkBox_Level5.Size = new System.Drawing.Size(30, 16);
			this.checkBox_Level5.TabIndex = 9;
			this.checkBox_Level5.Text = "5";
			// 
			// checkBox_Level6
			// 
			this.checkBox_Level6.Location = new System.Drawing.Point(260, 43);
			this.checkBox_Level6.Name = "checkBox_Level6";
			this.checkBox_Level6.Size = new System.Drawing.Size(30, 16);
			this.checkBox_Level6.TabIndex = 10;
			this.checkBox_Level6.Text = "6";
			// 
			// checkBox_Level7
			// 
			this.checkBox_Level7.Location = new System.Drawing.Point(290, 43);
			this.checkBox_Level7.Name = "checkBox_Level7";
			this.checkBox_Level7.Size = new System.Drawing.Size(30, 16);
			this.checkBox_Level7.TabIndex = 11;
			this.checkBox_Level7.Text = "7";
			// 
			// checkBox_Level8
			// 
			this.checkBox_Level8.Location = new System.Drawing.Point(320, 43);
			this.checkBox_Level8.Name = "checkBox_Level8";
			this.checkBox_Level8.Size = new System.Drawing.Size(30, 16);
			this.checkBox_Level8.TabIndex = 12;
			this.checkBox_Level8.Text = "8";
			// 
			// checkBox_Level9
			// 
			this.checkBox_Level9.Location = new System.Drawing.Point(350, 43);
			this.checkBox_Level9.Name = "checkBox_Level9";
			this.checkBox_Level9.Size = new System.Drawing.Size(30, 16);
			this.checkBox_Level9.TabIndex = 13;
			this.checkBox_Level9.Text = "9";
			// 
			// checkBox_Bulletin_Alarm
			// 
			this.checkBox_Bulletin_Alarm.Location = new System.Drawing.Point(12, 69);
			this.checkBox_Bulletin_Alarm.Name = "checkBox_Bulletin_Alarm";
			this.checkBox_Bulletin_Alarm.Size = new System.Drawing.Size(96, 16);
			this.checkBox_Bulletin_Alarm.TabIndex = 14;
			this.checkBox_Bulletin_Alarm.Text = "音を鳴らす";
			// 
			// textBox_Bulletin_Sound
			// 
			this.textBox_Bulletin_Sound.Location = new System.Drawing.Point(112, 66);
			this.textBox_Bulletin_Sound.Name = "textBox_Bulletin_Sound";
			this.textBox_Bulletin_Sound.Size = new System.Drawing.Size(212, 19);
			this.textBox_Bulletin_Sound.TabIndex = 15;
			// 
			// button_Sound
			// 
			this.button_Sound.Location = new System.Drawing.Point(328, 64);
			this.button_Sound.Name = "button_Sound";
			this.button_Sound.Size = new System.Drawing.Size(56, 23);
			this.button_Sound.TabIndex = 16;
			this.button_Sound.Text = "参照";
			this.button_Sound.Click += new System.EventHandler(this.button_Sound_Click);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.label6);
			this.groupBox4.Controls.Add(this.numericUpDown_AutoPopDelay);
			this.groupBox4.Controls.Add(this.label7);
			this.groupBox4.Controls.Add(this.numericUpDown_InitialDelay);
			this.groupBox4.Controls.Add(this.label8);
			this.groupBox4.Controls.Add(this.numericUpDown_ReshowDelay);
			this.groupBox4.Location = new System.Drawing.Point(12, 324);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(400, 48);
			this.groupBox4.TabIndex = 3;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "ツールヒント（ミリ秒）";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(12, 21);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(32, 16);
			this.label6.TabIndex = 0;
			this.label6.Text = "表示";
			// 
			// numericUpDown_AutoPopDelay
			// 
			this.numericUpDown_AutoPopDelay.Location = new System.Drawing.Point(44, 18);
			this.numericUpDown_AutoPopDelay.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
			this.numericUpDown_AutoPopDelay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_AutoPopDelay.Name = "numericUpDown_AutoPopDelay";
			this.numericUpDown_AutoPopDelay.Size = new System.Drawing.Size(64, 19);
			this.numericUpDown_AutoPopDelay.TabIndex = 1;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(128, 21);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(56, 16);
			this.label7.TabIndex = 2;
			this.label7.Text = "表示まで";
			// 
			// numericUpDown_InitialDelay
			// 
			this.numericUpDown_InitialDelay.Location = new System.Drawing.Point(184, 18);
			this.numericUpDown_InitialDelay.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
			this.numericUpDown_InitialDelay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_InitialDelay.Name = "numericUpDown_InitialDelay";
			this.numericUpDown_InitialDelay.Size = new System.Drawing.Size(64, 19);
			this.numericUpDown_InitialDelay.TabIndex = 3;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(264, 21);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(64, 16);
			this.label8.TabIndex = 4;
			this.label8.Text = "再表示まで";
			// 
			// numericUpDown_ReshowDelay
			// 
			this.numericUpDown_ReshowDelay.Location = new System.Drawing.Point(328, 18);
			this.numericUpDown_ReshowDelay.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
			this.numericUpDown_ReshowDelay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_ReshowDelay.Name = "numericUpDown_ReshowDelay";
			this.numericUpDown_ReshowDelay.Size = new System.Drawing.Size(64, 19);
			this.numericUpDown_ReshowDelay.TabIndex = 5;
			// 
			// button_OK
			// 
			this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_OK.Location = new System.Drawing.Point(260, 382);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(72, 24);
			this.button_OK.TabIndex = 4;
			this.button_OK.Text = "ＯＫ";
			// 
			// button_Cancel
			// 
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Cancel.Location = new System.Drawing.Point(340, 382);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(72, 24);
			this.button_Cancel.TabIndex = 5;
			this.button_Cancel.Text = "キャンセル";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = "サウンドファイル (*.wav)|*.wav|すべてのファイル (*.*)|*.*";
			// 
			// FormBaseSetup
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.button_Cancel;
			this.ClientSize = new System.Drawing.Size(424, 415);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormBaseSetup";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "基本設定";
			this.Load += new System.EventHandler(this.FormBaseSetup_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Del_Day)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Del_Level)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Bulletin_Time)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AutoPopDelay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_InitialDelay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ReshowDelay)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 設定を表示。
		/// </summary>
		private void FormBaseSetup_Load(object sender, System.EventArgs e)
		{
			checkBox_Program_View.Checked = _XML.Setting_Program_View;
			checkBox_Mine.Checked = _XML.Setting_Mine;
			checkBox_Search_Old.Checked = _XML.Setting_Search_Old;
			checkBox_iEPG_Lump.Checked = _XML.Setting_iEPG_Lump;

			checkBox_DB_Auto_Del.Checked = _XML.Setting_DB_Auto_Del;
			// The int converts to decimal on assignment; a value outside the control's range
			// throws here.
			numericUpDown_Del_Day.Value = _XML.Setting_DB_Auto_Del_Day;
			numericUpDown_Del_Level.Value = _XML.Setting_DB_Auto_Del_Level;

			checkBox_Bulletin_Enable.Checked = _XML.Bulletin_Enable;
			numericUpDown_Bulletin_Time.Value = _XML.Bulletin_Time;
			// Each level's flag is read with the one-argument Bulletin_Level and shown in the
			// check box with the same number.
			checkBox_Level0.Checked = _XML.Bulletin_Level(0);
			checkBox_Level1.Checked = _XML.Bulletin_Level(1);
			checkBox_Level2.Checked = _XML.Bulletin_Level(2);
			checkBox_Level3.Checked = _XML.Bulletin_Level(3);
			checkBox_Level4.Checked = _XML.Bulletin_Level(4);
			checkBox_Level5.Checked = _XML.Bulletin_Level(5);
			checkBox_Level6.Checked = _XML.Bulletin_Level(6);
			checkBox_Level7.Checked = _XML.Bulletin_Level(7);
			checkBox_Level8.Checked = _XML.Bulletin_Level(8);
			checkBox_Level9.Checked = _XML.Bulletin_Level(9);
			checkBox_Bulletin_Alarm.Checked = _XML.Bulletin_Alarm;
			textBox_Bulletin_Sound.Text = _XML.Bulletin_Sound;

			// All three tooltip values must lie between 1 and 99999, or the assignment throws.
			numericUpDown_AutoPopDelay.Value = _XML.Form_ToolTipAutoPopDelay;
			numericUpDown_InitialDelay.Value = _XML.Form_ToolTipInitialDelay;
			numericUpDown_ReshowDelay.Value = _XML.Form_ToolTipReshowDelay;
		}

		/// <summary>
		/// 設定に書き込み、設定ファイルにも保存する。
		/// </summary>
		public void Save()
		{
			_XML.Setting_Program_View = checkBox_Program_View.Checked;
			_XML.Setting_Mine = checkBox_Mine.Checked;
			_XML.Setting_Search_Old = checkBox_Search_Old.Checked;
			_XML.Setting_iEPG_Lump = checkBox_iEPG_Lump.Checked;

			_XML.Setting_DB_Auto_Del = checkBox_DB_Auto_Del.Checked;
			// The casts cannot drop fractions, because these controls show no decimal places and
			// so hold whole values.
			_XML.Setting_DB_Auto_Del_Day = (int)numericUpDown_Del_Day.Value;
			_XML.Setting_DB_Auto_Del_Level = (int)numericUpDown_Del_Level.Value;

			_XML.Bulletin_Enable = checkBox_Bulletin_Enable.Checked;
			_XML.Bulletin_Time = (int)numericUpDown_Bulletin_Time.Value;
			// The two-argument overload writes level n, so each box goes back to the same level it
			// was loaded from.
			_XML.Bulletin_Level(0, checkBox_Level0.Checked);
			_XML.Bulletin_Level(1, checkBox_Level1.Checked);
			_XML.Bulletin_Level(2, checkBox_Level2.Checked);
			_XML.Bulletin_Level(3, checkBox_Level3.Checked);
			_XML.Bulletin_Level(4, checkBox_Level4.Checked);
			_XML.Bulletin_Level(5, checkBox_Level5.Checked);
			_XML.Bulletin_Level(6, checkBox_Level6.Checked);
			_XML.Bulletin_Level(7, checkBox_Level7.Checked);
			_XML.Bulletin_Level(8, checkBox_Level8.Checked);
			_XML.Bulletin_Level(9, checkBox_Level9.Checked);
			_XML.Bulletin_Alarm = checkBox_Bulletin_Alarm.Checked;
			_XML.Bulletin_Sound = textBox_Bulletin_Sound.Text;

			_XML.Form_ToolTipAutoPopDelay = (int)numericUpDown_AutoPopDelay.Value;
			_XML.Form_ToolTipInitialDelay = (int)numericUpDown_InitialDelay.Value;
			_XML.Form_ToolTipReshowDelay = (int)numericUpDown_ReshowDelay.Value;

			// 呼び出し元は保存しないので、ここで設定ファイルに書く
			_XML.Save();
		}

		/// <summary>
		/// 鳴らすサウンドファイルを選ぶ。
		/// </summary>
		private void button_Sound_Click(object sender, System.EventArgs e)
		{
			// The dialog starts at the path already entered; cancelling leaves the text unchanged.
			openFileDialog1.FileName = textBox_Bulletin_Sound.Text;
			if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
			{
				// Only the path is stored; the file is neither checked nor played here.
				textBox_Bulletin_Sound.Text = openFileDialog1.FileName;
			}
		}
	}
}
