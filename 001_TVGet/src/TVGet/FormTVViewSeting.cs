/*
 * Runs a modal settings dialog for the program-guide view, backed by the XML_Control object passed
 * to the constructor. When the form loads, it copies every setting from that object into controls
 * spread over several tabs. The user can then move channels between the shown and hidden lists,
 * reorder the shown list, and pick colours and a font. Each channel row keeps three columns:
 * channel number, station name, and the key string the settings object uses for that channel.
 * Save_Setting reads the live controls back into the same object. It only reflects real settings
 * after Load has run, because until then the controls hold designer defaults and _font is unset.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using XmlSettings;

namespace TVGet
{
	/// <summary>
	/// Summary description for FormTVViewSeting.
	/// </summary>
	public class FormTVViewSeting : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared settings object: Load only reads it, Save_Setting writes every field back into it
		/// and returns it.
		/// </summary>
		XML_Control _xml;
		/// <summary>
		/// Working font, shown only as text in label_Font; it replaces the stored font only when
		/// Save_Setting runs.
		/// </summary>
		Font _font;

		#region メンバ
		/// <summary>
		/// Hidden channels; Sorting is Ascending on the first column, so rows sent back by the
		/// delete button land in channel-number order, not at the end.
		/// </summary>
		private System.Windows.Forms.ListView listView_AllCH;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.Button button_Add;
		private System.Windows.Forms.Button button_Del;
		private System.Windows.Forms.Button button_Up;
		private System.Windows.Forms.Button button_Down;
		/// <summary>
		/// Shown channels; the row order here is the order Save_Setting stores and the order
		/// strTvViewData is built in.
		/// </summary>
		private System.Windows.Forms.ListView listView_ViewCH;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.Button button_Cancel;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label9;
		/// <summary>
		/// Filled only by the OK button, one "name,channel" entry per shown row; null if the dialog
		/// is cancelled.
		/// </summary>
		public string[] strTvViewData;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox_Detail;
		public System.Windows.Forms.NumericUpDown numericUpDownStartTime;
		public System.Windows.Forms.NumericUpDown numericUpDownOldValue;
		public System.Windows.Forms.NumericUpDown numericUpDownNewValue;
		public System.Windows.Forms.RadioButton radioButtonFix;
		public System.Windows.Forms.RadioButton radioButtonFirst;
		public System.Windows.Forms.CheckBox checkBoxViewIcon;
		public NumericUpDown numericUpDown_Hour;
		private ColumnHeader columnHeader3;
		private ColumnHeader columnHeader4;
		private TabPage tabPage3;
		private GroupBox groupBox_Show_Icon;
		/// <summary>
		/// Rank checkboxes map one-to-one onto indexes 0 to 9 of the Program_Icon_Detail array,
		/// though the group lists Rank9 at the top and Rank0 at the bottom.
		/// </summary>
		public CheckBox checkBox_Rank0;
		public CheckBox checkBox_Rank1;
		public CheckBox checkBox_Rank2;
		public CheckBox checkBox_Rank3;
		public CheckBox checkBox_Rank4;
		public CheckBox checkBox_Rank5;
		public CheckBox checkBox_Rank6;
		public CheckBox checkBox_Rank7;
		public CheckBox checkBox_Rank9;
		public CheckBox checkBox_Rank8;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.FontDialog fontDialog1;
		private System.Windows.Forms.Label label_Color_PG_ETC;
		private TabPage tabPage4;
		private System.Windows.Forms.Label label_Color_PG_Movie;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label_Color_PG_Documentaly;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label_Color_PG_Music;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label_Color_PG_Sports;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label label_Color_PG_Info;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label_Color_PG_News;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label_Color_PG_Anime;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label_Color_PG_Variety;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label_Color_PG_Drama;
		private System.Windows.Forms.Label label_Color_Time;
		private System.Windows.Forms.Label label_Color_CH;
		private System.Windows.Forms.ColorDialog colorDialog1;
		/// <summary>
		/// This tab is not in tabControl1 after InitializeComponent; Load adds it only when
		/// Setting_Mine is true, but Save_Setting still writes its values either way.
		/// </summary>
		private TabPage tabPage2;
		public NumericUpDown numericUpDownToolTipReshowDelay;
		public NumericUpDown numericUpDownToolTipInitialDelay;
		public NumericUpDown numericUpDownToolTipAutoPopDelay;
		private Label label_Color_ScrollBar;
		private Label label_Font;
		private Label label19;
		private Label label10;
		public CheckBox checkBoxViewBar;
		private Label label14;
		private Label label15;
		private Label label16;
		public NumericUpDown numericUpDown_TimeWidth;
		public NumericUpDown numericUpDown_ChannelHeight;
		public NumericUpDown numericUpDown_Width;
		public NumericUpDown numericUpDown_Height;
		private Label label7;
		private Label label8;
		private Label label3;
		private Label label2;
		private TabPage tabPage_Server;
		private Label label6;
		/// <summary>
		/// Bounded 1 to 65535 by the designer, so a stored port of 0 would make Load throw.
		/// </summary>
		public NumericUpDown numericUpDown_Server_Port;

		private System.ComponentModel.Container components = null;
		#endregion

		#region FormTVViewSeting()
		public FormTVViewSeting(XML_Control ct)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// Nothing is read from the settings object here; the controls keep designer values
			// until the Load event fires.
			_xml = ct;
		}

		#endregion

		#region Dispose()
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region InitializeComponent()
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "aaaaa"}, -1, System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128))));
			System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "aaaaa"}, -1, System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128))));
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTVViewSeting));
			this.listView_AllCH = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.button_Add = new System.Windows.Forms.Button();
			this.button_Del = new System.Windows.Forms.Button();
			this.button_Up = new System.Windows.Forms.Button();
			this.button_Down = new System.Windows.Forms.Button();
			this.listView_ViewCH = new System.Windows.Forms.ListView();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.label18 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.groupBox_Show_Icon = new System.Windows.Forms.GroupBox();
			this.checkBox_Rank9 = new System.Windows.Forms.CheckBox();
			this.checkBox_Rank8 = new System.Windows.Forms.CheckBox();
			this.checkBox_Rank0 = new System.Windows.Forms.CheckBox();
			this.checkBox_Rank1 = new System.Windows.Forms.CheckBox();
			this.checkBox_Rank2 = new System.Windows.Forms.CheckBox();
			this.checkBox_Rank3 = new System.Windows.Forms.CheckBox();
			this.checkBox_Rank4 = new System.Windows.Forms.CheckBox();
			this.checkBox_Rank5 = new System.Windows.Forms.CheckBox();
			this.checkBox_Rank6 = new System.Windows.Forms.CheckBox();
			this.checkBox_Rank7 = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.radioButtonFirst = new System.Windows.Forms.RadioButton();
			this.radioButtonFix = new System.Windows.Forms.RadioButton();
			this.groupBox_Detail = new System.Windows.Forms.GroupBox();
			this.numericUpDownStartTime = new System.Windows.Forms.NumericUpDown();
			this.checkBoxViewIcon = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.numericUpDownNewValue = new System.Windows.Forms.NumericUpDown();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.numericUpDownOldValue = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.numericUpDown_Hour = new System.Windows.Forms.NumericUpDown();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.label_Color_Time = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.label_Color_PG_Info = new System.Windows.Forms.Label();
			this.label_Color_CH = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.label_Color_PG_News = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.label_Color_PG_Anime = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label_Color_PG_Variety = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.label_Color_PG_Drama = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label_Color_PG_Documentaly = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.label_Color_PG_Music = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label_Color_PG_Sports = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label_Color_PG_Movie = new System.Windows.Forms.Label();
			this.label_Color_PG_ETC = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.numericUpDownToolTipReshowDelay = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownToolTipInitialDelay = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownToolTipAutoPopDelay = new System.Windows.Forms.NumericUpDown();
			this.label_Color_ScrollBar = new System.Windows.Forms.Label();
			this.label_Font = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.checkBoxViewBar = new System.Windows.Forms.CheckBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.numericUpDown_TimeWidth = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_ChannelHeight = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_Width = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_Height = new System.Windows.Forms.NumericUpDown();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.button_OK = new System.Windows.Forms.Button();
			this.fontDialog1 = new System.Windows.Forms.FontDialog();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.tabPage_Server = new System.Windows.Forms.TabPage();
			this.label6 = new System.Windows.Forms.Label();
			this.numericUpDown_Server_Port = new System.Windows.Forms.NumericUpDown();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.groupBox_Show_Icon.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox_Detail.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartTime)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNewValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownOldValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Hour)).BeginInit();
			this.tabPage4.SuspendLayout();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownToolTipReshowDelay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownToolTipInitialDelay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownToolTipAutoPopDelay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TimeWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ChannelHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Width)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Height)).BeginInit();
			this.tabPage_Server.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Server_Port)).BeginInit();
			this.SuspendLayout();
			// 
			// listView_AllCH
			// 
			this.listView_AllCH.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader4});
			this.listView_AllCH.FullRowSelect = true;
			this.listView_AllCH.HideSelection = false;
			this.listView_AllCH.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
			this.listView_AllCH.Location = new System.Drawing.Point(269, 27);
			this.listView_AllCH.Name = "listView_AllCH";
			this.listView_AllCH.Size = new System.Drawing.Size(176, 358);
			this.listView_AllCH.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listView_AllCH.TabIndex = 1;
			this.listView_AllCH.UseCompatibleStateImageBehavior = false;
			this.listView_AllCH.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "CH";
			this.columnHeader1.Width = 45;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "放送局名";
			this.columnHeader4.Width = 136;
			// 
			// button_Add
			// 
			this.button_Add.Location = new System.Drawing.Point(192, 48);
			this.button_Add.Name = "button_Add";
			this.button_Add.Size = new System.Drawing.Size(64, 24);
			this.button_Add.TabIndex = 2;
			this.button_Add.Text = "← 追加";
			this.button_Add.Click += new System.EventHandler(this.button_Add_Click);
			// 
			// button_Del
			// 
			this.button_Del.Location = new System.Drawing.Point(192, 80);
			this.button_Del.Name = "button_Del";
			this.button_Del.Size = new System.Drawing.Size(64, 24);
			this.button_Del.TabIndex = 3;
			this.button_Del.Text = "→ 削除";
			this.button_Del.Click += new System.EventHandler(this.button_Del_Click);
			// 
			// button_Up
			// 
			this.button_Up.Location = new System.Drawing.Point(192, 120);
			this.button_Up.Name = "button_Up";
			this.button_Up.Size = new System.Drawing.Size(64, 24);
			this.button_Up.TabIndex = 4;
			this.button_Up.Text = "↑ 上";
			this.button_Up.Click += new System.EventHandler(this.button_Up_Click);
			// 
			// button_Down
			// 
			this.button_Down.Location = new System.Drawing.Point(192, 152);
			this.button_Down.Name = "button_Down";
			this.button_Down.Size = new System.Drawing.Size(64, 24);
			this.button_Down.TabIndex = 5;
			this.button_Down.Text = "↓ 下";
			this.button_Down.Click += new System.EventHandler(this.button_Down_Click);
			// 
			// listView_ViewCH
			// 
			this.listView_ViewCH.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader3});
			this.listView_ViewCH.FullRowSelect = true;
			this.listView_ViewCH.HideSelection = false;
			this.listView_ViewCH.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem2});
			this.listView_ViewCH.Location = new System.Drawing.Point(3, 27);
			this.listView_ViewCH.Name = "listView_ViewCH";
			this.listView_ViewCH.Size = new System.Drawing.Size(176, 358);
			this.listView_ViewCH.TabIndex = 9;
			this.listView_ViewCH.UseCompatibleStateImageBehavior = false;
			this.listView_ViewCH.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "CH";
			this.columnHeader2.Width = 45;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "放送局名";
			this.columnHeader3.Width = 136;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage_Server);
			this.tabControl1.Location = new System.Drawing.Point(8, 8);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(461, 413);
			this.tabControl1.TabIndex = 10;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.label18);
			this.tabPage1.Controls.Add(this.label17);
			this.tabPage1.Controls.Add(this.button_Del);
			this.tabPage1.Controls.Add(this.button_Up);
			this.tabPage1.Controls.Add(this.listView_AllCH);
			this.tabPage1.Controls.Add(this.listView_ViewCH);
			this.tabPage1.Controls.Add(this.button_Add);
			this.tabPage1.Controls.Add(this.button_Down);
			this.tabPage1.Location = new System.Drawing.Point(4, 21);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(453, 388);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "放送局設定";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label18.Location = new System.Drawing.Point(288, 6);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(127, 16);
			this.label18.TabIndex = 11;
			this.label18.Text = "表示しない放送局";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label17.Location = new System.Drawing.Point(32, 6);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(114, 16);
			this.label17.TabIndex = 10;
			this.label17.Text = "表示する放送局";
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.groupBox_Show_Icon);
			this.tabPage3.Controls.Add(this.groupBox2);
			this.tabPage3.Controls.Add(this.checkBoxViewIcon);
			this.tabPage3.Controls.Add(this.groupBox1);
			this.tabPage3.Controls.Add(this.label1);
			this.tabPage3.Controls.Add(this.numericUpDown_Hour);
			this.tabPage3.Location = new System.Drawing.Point(4, 21);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(453, 388);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "画面設定";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// groupBox_Show_Icon
			// 
			this.groupBox_Show_Icon.Controls.Add(this.checkBox_Rank9);
			this.groupBox_Show_Icon.Controls.Add(this.checkBox_Rank8);
			this.groupBox_Show_Icon.Controls.Add(this.checkBox_Rank0);
			this.groupBox_Show_Icon.Controls.Add(this.checkBox_Rank1);
			this.groupBox_Show_Icon.Controls.Add(this.checkBox_Rank2);
			this.groupBox_Show_Icon.Controls.Add(this.checkBox_Rank3);
			this.groupBox_Show_Icon.Controls.Add(this.checkBox_Rank4);
			this.groupBox_Show_Icon.Controls.Add(this.checkBox_Rank5);
			this.groupBox_Show_Icon.Controls.Add(this.checkBox_Rank6);
			this.groupBox_Show_Icon.Controls.Add(this.checkBox_Rank7);
			this.groupBox_Show_Icon.Location = new System.Drawing.Point(27, 42);
			this.groupBox_Show_Icon.Name = "groupBox_Show_Icon";
			this.groupBox_Show_Icon.Size = new System.Drawing.Size(144, 277);
			this.groupBox_Show_Icon.TabIndex = 33;
			this.groupBox_Show_Icon.TabStop = false;
			this.groupBox_Show_Icon.Text = "表示するアイコン";
			// 
			// checkBox_Rank9
			// 
			this.checkBox_Rank9.AutoSize = true;
			this.checkBox_Rank9.Location = new System.Drawing.Point(16, 18);
			this.checkBox_Rank9.Name = "checkBox_Rank9";
			this.checkBox_Rank9.Size = new System.Drawing.Size(77, 16);
			this.checkBox_Rank9.TabIndex = 10;
			this.checkBox_Rank9.Text = "録画(PC1)";
			// 
			// checkBox_Rank8
			// 
			this.checkBox_Rank8.AutoSize = true;
			this.checkBox_Rank8.Location = new System.Drawing.Point(16, 40);
			this.checkBox_Rank8.Name = "checkBox_Rank8";
			this.checkBox_Rank8.Size = new System.Drawing.Size(77, 16);
			this.checkBox_Rank8.TabIndex = 9;
			this.checkBox_Rank8.Text = "録画(PC2)";
			// 
			// checkBox_Rank0
			// 
			this.checkBox_Rank0.AutoSize = true;
			this.checkBox_Rank0.Location = new System.Drawing.Point(16, 227);
			this.checkBox_Rank0.Name = "checkBox_Rank0";
			this.checkBox_Rank0.Size = new System.Drawing.Size(43, 16);
			this.checkBox_Rank0.TabIndex = 8;
			this.checkBox_Rank0.Text = "なし";
			// 
			// checkBox_Rank1
			// 
			this.checkBox_Rank1.AutoSize = true;
			this.checkBox_Rank1.Location = new System.Drawing.Point(16, 203);
			this.checkBox_Rank1.Name = "checkBox_Rank1";
			this.checkBox_Rank1.Size = new System.Drawing.Size(66, 16);
			this.checkBox_Rank1.TabIndex = 7;
			this.checkBox_Rank1.Text = "重要度1";
			// 
			// checkBox_Rank2
			// 
			this.checkBox_Rank2.AutoSize = true;
			this.checkBox_Rank2.Location = new System.Drawing.Point(16, 179);
			this.checkBox_Rank2.Name = "checkBox_Rank2";
			this.checkBox_Rank2.Size = new System.Drawing.Size(66, 16);
			this.checkBox_Rank2.TabIndex = 6;
			this.checkBox_Rank2.Text = "重要度2";
			// 
			// checkBox_Rank3
			// 
			this.checkBox_Rank3.AutoSize = true;
			this.checkBox_Rank3.Location = new System.Drawing.Point(16, 155);
			this.checkBox_Rank3.Name = "checkBox_Rank3";
			this.checkBox_Rank3.Size = new System.Drawing.Size(66, 16);
			this.checkBox_Rank3.TabIndex = 5;
			this.checkBox_Rank3.Text = "重要度3";
			// 
			// checkBox_Rank4
			// 
			this.checkBox_Rank4.AutoSize = true;
			this.checkBox_Rank4.Location = new System.Drawing.Point(16, 131);
			this.checkBox_Rank4.Name = "checkBox_Rank4";
			this.checkBox_Rank4.Size = new System.Drawing.Size(66, 16);
			this.checkBox_Rank4.TabIndex = 4;
			this.checkBox_Rank4.Text = "重要度4";
			// 
			// checkBox_Rank5
			// 
			this.checkBox_Rank5.AutoSize = true;
			this.checkBox_Rank5.Location = new System.Drawing.Point(16, 107);
			this.checkBox_Rank5.Name = "checkBox_Rank5";
			this.checkBox_Rank5.Size = new System.Drawing.Size(66, 16);
			this.checkBox_Rank5.TabIndex = 3;
			this.checkBox_Rank5.Text = "重要度5";
			// 
			// checkBox_Rank6
			// 
			this.checkBox_Rank6.AutoSize = true;
			this.checkBox_Rank6.Location = new System.Drawing.Point(16, 83);
			this.checkBox_Rank6.Name = "checkBox_Rank6";
			this.checkBox_Rank6.Size = new System.Drawing.Size(48, 16);
			this.checkBox_Rank6.TabIndex = 2;
			this.checkBox_Rank6.Text = "視聴";
			// 
			// checkBox_Rank7
			// 
			this.checkBox_Rank7.AutoSize = true;
			this.checkBox_Rank7.Location = new System.Drawing.Point(16, 62);
			this.checkBox_Rank7.Name = "checkBox_Rank7";
			this.checkBox_Rank7.Size = new System.Drawing.Size(99, 16);
			this.checkBox_Rank7.TabIndex = 1;
			this.checkBox_Rank7.Text = "録画(Blu-Ray)";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.radioButtonFirst);
			this.groupBox2.Controls.Add(this.radioButtonFix);
			this.groupBox2.Controls.Add(this.groupBox_Detail);
			this.groupBox2.Location = new System.Drawing.Point(196, 138);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(224, 123);
			this.groupBox2.TabIndex = 29;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "初期表示時間";
			// 
			// radioButtonFirst
			// 
			this.radioButtonFirst.Location = new System.Drawing.Point(16, 28);
			this.radioButtonFirst.Name = "radioButtonFirst";
			this.radioButtonFirst.Size = new System.Drawing.Size(168, 16);
			this.radioButtonFirst.TabIndex = 1;
			this.radioButtonFirst.Text = "現在の時刻";
			this.radioButtonFirst.CheckedChanged += new System.EventHandler(this.radioButtonFirst_CheckedChanged);
			// 
			// radioButtonFix
			// 
			this.radioButtonFix.Location = new System.Drawing.Point(16, 55);
			this.radioButtonFix.Name = "radioButtonFix";
			this.radioButtonFix.Size = new System.Drawing.Size(160, 16);
			this.radioButtonFix.TabIndex = 0;
			this.radioButtonFix.Text = "常に固定の時間";
			this.radioButtonFix.CheckedChanged += new System.EventHandler(this.radioButtonFix_CheckedChanged);
			// 
			// groupBox_Detail
			// 
			this.groupBox_Detail.Controls.Add(this.numericUpDownStartTime);
			this.groupBox_Detail.Location = new System.Drawing.Point(63, 77);
			this.groupBox_Detail.Name = "groupBox_Detail";
			this.groupBox_Detail.Size = new System.Drawing.Size(146, 40);
			this.groupBox_Detail.TabIndex = 30;
			this.groupBox_Detail.TabStop = false;
			this.groupBox_Detail.Text = "固定表示時時刻";
			// 
			// numericUpDownStartTime
			// 
			this.numericUpDownStartTime.Location = new System.Drawing.Point(81, 15);
			this.numericUpDownStartTime.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
			this.numericUpDownStartTime.Name = "numericUpDownStartTime";
			this.numericUpDownStartTime.Size = new System.Drawing.Size(56, 19);
			this.numericUpDownStartTime.TabIndex = 32;
			this.numericUpDownStartTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// checkBoxViewIcon
			// 
			this.checkBoxViewIcon.AutoSize = true;
			this.checkBoxViewIcon.Checked = true;
			this.checkBoxViewIcon.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxViewIcon.Location = new System.Drawing.Point(27, 18);
			this.checkBoxViewIcon.Name = "checkBoxViewIcon";
			this.checkBoxViewIcon.Size = new System.Drawing.Size(111, 16);
			this.checkBoxViewIcon.TabIndex = 32;
			this.checkBoxViewIcon.Text = "アイコンを表示する";
			this.checkBoxViewIcon.CheckedChanged += new System.EventHandler(this.checkBoxViewIcon_CheckedChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.numericUpDownNewValue);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.numericUpDownOldValue);
			this.groupBox1.Location = new System.Drawing.Point(196, 42);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(224, 80);
			this.groupBox1.TabIndex = 28;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "選択できる時刻の数";
			// 
			// numericUpDownNewValue
			// 
			this.numericUpDownNewValue.Location = new System.Drawing.Point(144, 48);
			this.numericUpDownNewValue.Name = "numericUpDownNewValue";
			this.numericUpDownNewValue.Size = new System.Drawing.Size(56, 19);
			this.numericUpDownNewValue.TabIndex = 27;
			this.numericUpDownNewValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownNewValue.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(8, 56);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(96, 16);
			this.label12.TabIndex = 26;
			this.label12.Text = "現在より後の個数";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(8, 24);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(96, 16);
			this.label11.TabIndex = 24;
			this.label11.Text = "現在より前の個数";
			// 
			// numericUpDownOldValue
			// 
			this.numericUpDownOldValue.Location = new System.Drawing.Point(144, 16);
			this.numericUpDownOldValue.Name = "numericUpDownOldValue";
			this.numericUpDownOldValue.Size = new System.Drawing.Size(56, 19);
			this.numericUpDownOldValue.TabIndex = 25;
			this.numericUpDownOldValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(204, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(77, 12);
			this.label1.TabIndex = 1;
			this.label1.Text = "番組表示時間";
			// 
			// numericUpDown_Hour
			// 
			this.numericUpDown_Hour.Location = new System.Drawing.Point(340, 17);
			this.numericUpDown_Hour.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
			this.numericUpDown_Hour.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_Hour.Name = "numericUpDown_Hour";
			this.numericUpDown_Hour.Size = new System.Drawing.Size(56, 19);
			this.numericUpDown_Hour.TabIndex = 33;
			this.numericUpDown_Hour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDown_Hour.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.label_Color_Time);
			this.tabPage4.Controls.Add(this.label35);
			this.tabPage4.Controls.Add(this.label_Color_PG_Info);
			this.tabPage4.Controls.Add(this.label_Color_CH);
			this.tabPage4.Controls.Add(this.label27);
			this.tabPage4.Controls.Add(this.label_Color_PG_News);
			this.tabPage4.Controls.Add(this.label29);
			this.tabPage4.Controls.Add(this.label_Color_PG_Anime);
			this.tabPage4.Controls.Add(this.label31);
			this.tabPage4.Controls.Add(this.label5);
			this.tabPage4.Controls.Add(this.label_Color_PG_Variety);
			this.tabPage4.Controls.Add(this.label9);
			this.tabPage4.Controls.Add(this.label33);
			this.tabPage4.Controls.Add(this.label_Color_PG_Drama);
			this.tabPage4.Controls.Add(this.label23);
			this.tabPage4.Controls.Add(this.label_Color_PG_Documentaly);
			this.tabPage4.Controls.Add(this.label25);
			this.tabPage4.Controls.Add(this.label_Color_PG_Music);
			this.tabPage4.Controls.Add(this.label21);
			this.tabPage4.Controls.Add(this.label_Color_PG_Sports);
			this.tabPage4.Controls.Add(this.label20);
			this.tabPage4.Controls.Add(this.label_Color_PG_Movie);
			this.tabPage4.Controls.Add(this.label_Color_PG_ETC);
			this.tabPage4.Controls.Add(this.label4);
			this.tabPage4.Location = new System.Drawing.Point(4, 21);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage4.Size = new System.Drawing.Size(453, 388);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "色";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// label_Color_Time
			// 
			this.label_Color_Time.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.label_Color_Time.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label_Color_Time.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_Color_Time.Location = new System.Drawing.Point(363, 46);
			this.label_Color_Time.Name = "label_Color_Time";
			this.label_Color_Time.Size = new System.Drawing.Size(55, 19);
			this.label_Color_Time.TabIndex = 68;
			this.label_Color_Time.Click += new System.EventHandler(this.label_Color_Click);
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(18, 252);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(104, 12);
			this.label35.TabIndex = 64;
			this.label35.Text = "ワイドショーの背景色";
			// 
			// label_Color_PG_Info
			// 
			this.label_Color_PG_Info.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.label_Color_PG_Info.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label_Color_PG_Info.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_Color_PG_Info.Location = new System.Drawing.Point(142, 245);
			this.label_Color_PG_Info.Name = "label_Color_PG_Info";
			this.label_Color_PG_Info.Size = new System.Drawing.Size(55, 19);
			this.label_Color_PG_Info.TabIndex = 63;
			this.label_Color_PG_Info.Click += new System.EventHandler(this.label_Color_Click);
			// 
			// label_Color_CH
			// 
			this.label_Color_CH.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.label_Color_CH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label_Color_CH.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_Color_CH.Location = new System.Drawing.Point(363, 18);
			this.label_Color_CH.Name = "label_Color_CH";
			this.label_Color_CH.Size = new System.Drawing.Size(55, 19);
			this.label_Color_CH.TabIndex = 67;
			this.label_Color_CH.Click += new System.EventHandler(this.label_Color_Click);
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(18, 221);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(87, 12);
			this.label27.TabIndex = 62;
			this.label27.Text = "ニュースの背景色";
			// 
			// label_Color_PG_News
			// 
			this.label_Color_PG_News.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.label_Color_PG_News.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label_Color_PG_News.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_Color_PG_News.Location = new System.Drawing.Point(142, 214);
			this.label_Color_PG_News.Name = "label_Color_PG_News";
			this.label_Color_PG_News.Size = new System.Drawing.Size(55, 19);
			this.label_Color_PG_News.TabIndex = 61;
			this.label_Color_PG_News.Click += new System.EventHandler(this.label_Color_Click);
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(18, 193);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(107, 12);
			this.label29.TabIndex = 60;
			this.label29.Text = "アニメ・特撮の背景色";
			// 
			// label_Color_PG_Anime
			// 
			this.label_Color_PG_Anime.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.label_Color_PG_Anime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label_Color_PG_Anime.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_Color_PG_Anime.Location = new System.Drawing.Point(142, 186);
			this.label_Color_PG_Anime.Name = "label_Color_PG_Anime";
			this.label_Color_PG_Anime.Size = new System.Drawing.Size(55, 19);
			this.label_Color_PG_Anime.TabIndex = 59;
			this.label_Color_PG_Anime.Click += new System.EventHandler(this.label_Color_Click);
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(18, 165);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(104, 12);
			this.label31.TabIndex = 58;
			this.label31.Text = "バラエティーの背景色";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(244, 53);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(75, 12);
			this.label5.TabIndex = 7;
			this.label5.Text = "時間の背景色";
			// 
			// label_Color_PG_Variety
			// 
			this.label_Color_PG_Variety.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.label_Color_PG_Variety.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label_Color_PG_Variety.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_Color_PG_Variety.Location = new System.Drawing.Point(142, 158);
			this.label_Color_PG_Variety.Name = "label_Color_PG_Variety";
			this.label_Color_PG_Variety.Size = new System.Drawing.Size(55, 19);
			this.label_Color_PG_Variety.TabIndex = 57;
			this.label_Color_PG_Variety.Click += new System.EventHandler(this.label_Color_Click);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(244, 25);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(99, 12);
			this.label9.TabIndex = 16;
			this.label9.Text = "放送局名の背景色";
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(18, 137);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(77, 12);
			this.label33.TabIndex = 56;
			this.label33.Text = "ドラマの背景色";
			// 
			// label_Color_PG_Drama
			// 
			this.label_Color_PG_Drama.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.label_Color_PG_Drama.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label_Color_PG_Drama.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_Color_PG_Drama.Location = new System.Drawing.Point(142, 130);
			this.label_Color_PG_Drama.Name = "label_Color_PG_Drama";
			this.label_Color_PG_Drama.Size = new System.Drawing.Size(55, 19);
			this.label_Color_PG_Drama.TabIndex = 55;
			this.label_Color_PG_Drama.Click += new System.EventHandler(this.label_Color_Click);
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(18, 109);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(120, 12);
			this.label23.TabIndex = 54;
			this.label23.Text = "ドキュメンタリーの背景色";
			// 
			// label_Color_PG_Documentaly
			// 
			this.label_Color_PG_Documentaly.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.label_Color_PG_Documentaly.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label_Color_PG_Documentaly.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_Color_PG_Documentaly.Location = new System.Drawing.Point(142, 102);
			this.label_Color_PG_Documentaly.Name = "label_Color_PG_Documentaly";
			this.label_Color_PG_Documentaly.Size = new System.Drawing.Size(55, 19);
			this.label_Color_PG_Documentaly.TabIndex = 53;
			this.label_Color_PG_Documentaly.Click += new System.EventHandler(this.label_Color_Click);
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(18, 81);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(75, 12);
			this.label25.TabIndex = 52;
			this.label25.Text = "音楽の背景色";
			// 
			// label_Color_PG_Music
			// 
			this.label_Color_PG_Music.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.label_Color_PG_Music.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label_Color_PG_Music.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_Color_PG_Music.Location = new System.Drawing.Point(142, 74);
			this.label_Color_PG_Music.Name = "label_Color_PG_Music";
			this.label_Color_PG_Music.Size = new System.Drawing.Size(55, 19);
			this.label_Color_PG_Music.TabIndex = 51;
			this.label_Color_PG_Music.Click += new System.EventHandler(this.label_Color_Click);
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(18, 53);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(89, 12);
			this.label21.TabIndex = 50;
			this.label21.Text = "スポーツの背景色";
			// 
			// label_Color_PG_Sports
			// 
			this.label_Color_PG_Sports.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.label_Color_PG_Sports.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label_Color_PG_Sports.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_Color_PG_Sports.Location = new System.Drawing.Point(142, 46);
			this.label_Color_PG_Sports.Name = "label_Color_PG_Sports";
			this.label_Color_PG_Sports.Size = new System.Drawing.Size(55, 19);
			this.label_Color_PG_Sports.TabIndex = 49;
			this.label_Color_PG_Sports.Click += new System.EventHandler(this.label_Color_Click);
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(18, 25);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(75, 12);
			this.label20.TabIndex = 48;
			this.label20.Text = "映画の背景色";
			// 
			// label_Color_PG_Movie
			// 
			this.label_Color_PG_Movie.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.label_Color_PG_Movie.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label_Color_PG_Movie.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_Color_PG_Movie.Location = new System.Drawing.Point(142, 18);
			this.label_Color_PG_Movie.Name = "label_Color_PG_Movie";
			this.label_Color_PG_Movie.Size = new System.Drawing.Size(55, 19);
			this.label_Color_PG_Movie.TabIndex = 47;
			this.label_Color_PG_Movie.Click += new System.EventHandler(this.label_Color_Click);
			// 
			// label_Color_PG_ETC
			// 
			this.label_Color_PG_ETC.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.label_Color_PG_ETC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label_Color_PG_ETC.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_Color_PG_ETC.Location = new System.Drawing.Point(142, 274);
			this.label_Color_PG_ETC.Name = "label_Color_PG_ETC";
			this.label_Color_PG_ETC.Size = new System.Drawing.Size(55, 19);
			this.label_Color_PG_ETC.TabIndex = 46;
			this.label_Color_PG_ETC.Click += new System.EventHandler(this.label_Color_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(18, 281);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(82, 12);
			this.label4.TabIndex = 6;
			this.label4.Text = "その他の背景色";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.numericUpDownToolTipReshowDelay);
			this.tabPage2.Controls.Add(this.numericUpDownToolTipInitialDelay);
			this.tabPage2.Controls.Add(this.numericUpDownToolTipAutoPopDelay);
			this.tabPage2.Controls.Add(this.label_Color_ScrollBar);
			this.tabPage2.Controls.Add(this.label_Font);
			this.tabPage2.Controls.Add(this.label19);
			this.tabPage2.Controls.Add(this.label10);
			this.tabPage2.Controls.Add(this.checkBoxViewBar);
			this.tabPage2.Controls.Add(this.label14);
			this.tabPage2.Controls.Add(this.label15);
			this.tabPage2.Controls.Add(this.label16);
			this.tabPage2.Controls.Add(this.numericUpDown_TimeWidth);
			this.tabPage2.Controls.Add(this.numericUpDown_ChannelHeight);
			this.tabPage2.Controls.Add(this.numericUpDown_Width);
			this.tabPage2.Controls.Add(this.numericUpDown_Height);
			this.tabPage2.Controls.Add(this.label7);
			this.tabPage2.Controls.Add(this.label8);
			this.tabPage2.Controls.Add(this.label3);
			this.tabPage2.Controls.Add(this.label2);
			this.tabPage2.Location = new System.Drawing.Point(4, 21);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(456, 388);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "画面設定2";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// numericUpDownToolTipReshowDelay
			// 
			this.numericUpDownToolTipReshowDelay.Location = new System.Drawing.Point(153, 196);
			this.numericUpDownToolTipReshowDelay.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
			this.numericUpDownToolTipReshowDelay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownToolTipReshowDelay.Name = "numericUpDownToolTipReshowDelay";
			this.numericUpDownToolTipReshowDelay.Size = new System.Drawing.Size(145, 19);
			this.numericUpDownToolTipReshowDelay.TabIndex = 44;
			this.numericUpDownToolTipReshowDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownToolTipReshowDelay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// numericUpDownToolTipInitialDelay
			// 
			this.numericUpDownToolTipInitialDelay.Location = new System.Drawing.Point(153, 171);
			this.numericUpDownToolTipInitialDelay.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
			this.numericUpDownToolTipInitialDelay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownToolTipInitialDelay.Name = "numericUpDownToolTipInitialDelay";
			this.numericUpDownToolTipInitialDelay.Size = new System.Drawing.Size(145, 19);
			this.numericUpDownToolTipInitialDelay.TabIndex = 43;
			this.numericUpDownToolTipInitialDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownToolTipInitialDelay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// numericUpDownToolTipAutoPopDelay
			// 
			this.numericUpDownToolTipAutoPopDelay.Location = new System.Drawing.Point(153, 146);
			this.numericUpDownToolTipAutoPopDelay.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
			this.numericUpDownToolTipAutoPopDelay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownToolTipAutoPopDelay.Name = "numericUpDownToolTipAutoPopDelay";
			this.numericUpDownToolTipAutoPopDelay.Size = new System.Drawing.Size(145, 19);
			this.numericUpDownToolTipAutoPopDelay.TabIndex = 42;
			this.numericUpDownToolTipAutoPopDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownToolTipAutoPopDelay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// label_Color_ScrollBar
			// 
			this.label_Color_ScrollBar.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.label_Color_ScrollBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label_Color_ScrollBar.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_Color_ScrollBar.Location = new System.Drawing.Point(143, 258);
			this.label_Color_ScrollBar.Name = "label_Color_ScrollBar";
			this.label_Color_ScrollBar.Size = new System.Drawing.Size(55, 19);
			this.label_Color_ScrollBar.TabIndex = 66;
			this.label_Color_ScrollBar.Click += new System.EventHandler(this.label_Color_Click);
			// 
			// label_Font
			// 
			this.label_Font.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.label_Font.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label_Font.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_Font.Location = new System.Drawing.Point(153, 224);
			this.label_Font.Name = "label_Font";
			this.label_Font.Size = new System.Drawing.Size(145, 19);
			this.label_Font.TabIndex = 65;
			this.label_Font.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label_Font.Click += new System.EventHandler(this.label_Font_Click);
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(24, 231);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(72, 12);
			this.label19.TabIndex = 45;
			this.label19.Text = "フォントの設定";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(24, 265);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(95, 12);
			this.label10.TabIndex = 18;
			this.label10.Text = "時刻バーの背景色";
			// 
			// checkBoxViewBar
			// 
			this.checkBoxViewBar.Location = new System.Drawing.Point(26, 307);
			this.checkBoxViewBar.Name = "checkBoxViewBar";
			this.checkBoxViewBar.Size = new System.Drawing.Size(200, 16);
			this.checkBoxViewBar.TabIndex = 31;
			this.checkBoxViewBar.Text = "現在の時刻を示すをバーを表示";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(24, 198);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(103, 12);
			this.label14.TabIndex = 41;
			this.label14.Text = "ToolTip再表示時間";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(24, 173);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(112, 12);
			this.label15.TabIndex = 40;
			this.label15.Text = "ToolTip表示待ち時間";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(24, 148);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(91, 12);
			this.label16.TabIndex = 39;
			this.label16.Text = "ToolTip表示時間";
			// 
			// numericUpDown_TimeWidth
			// 
			this.numericUpDown_TimeWidth.Location = new System.Drawing.Point(153, 121);
			this.numericUpDown_TimeWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_TimeWidth.Name = "numericUpDown_TimeWidth";
			this.numericUpDown_TimeWidth.Size = new System.Drawing.Size(145, 19);
			this.numericUpDown_TimeWidth.TabIndex = 37;
			this.numericUpDown_TimeWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDown_TimeWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// numericUpDown_ChannelHeight
			// 
			this.numericUpDown_ChannelHeight.Location = new System.Drawing.Point(153, 96);
			this.numericUpDown_ChannelHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_ChannelHeight.Name = "numericUpDown_ChannelHeight";
			this.numericUpDown_ChannelHeight.Size = new System.Drawing.Size(145, 19);
			this.numericUpDown_ChannelHeight.TabIndex = 36;
			this.numericUpDown_ChannelHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDown_ChannelHeight.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// numericUpDown_Width
			// 
			this.numericUpDown_Width.Location = new System.Drawing.Point(153, 71);
			this.numericUpDown_Width.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
			this.numericUpDown_Width.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_Width.Name = "numericUpDown_Width";
			this.numericUpDown_Width.Size = new System.Drawing.Size(145, 19);
			this.numericUpDown_Width.TabIndex = 35;
			this.numericUpDown_Width.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDown_Width.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// numericUpDown_Height
			// 
			this.numericUpDown_Height.Location = new System.Drawing.Point(153, 46);
			this.numericUpDown_Height.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_Height.Name = "numericUpDown_Height";
			this.numericUpDown_Height.Size = new System.Drawing.Size(145, 19);
			this.numericUpDown_Height.TabIndex = 34;
			this.numericUpDown_Height.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDown_Height.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(24, 123);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(51, 12);
			this.label7.TabIndex = 13;
			this.label7.Text = "時間の幅";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(24, 98);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(83, 12);
			this.label8.TabIndex = 11;
			this.label8.Text = "放送局名の高さ";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(24, 73);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(65, 12);
			this.label3.TabIndex = 5;
			this.label3.Text = "番組表示幅";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(24, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(77, 12);
			this.label2.TabIndex = 3;
			this.label2.Text = "1分単位の高さ";
			// 
			// button_Cancel
			// 
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Cancel.Location = new System.Drawing.Point(390, 427);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(72, 24);
			this.button_Cancel.TabIndex = 12;
			this.button_Cancel.Text = "キャンセル";
			this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
			// 
			// button_OK
			// 
			this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_OK.Location = new System.Drawing.Point(312, 427);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(72, 24);
			this.button_OK.TabIndex = 11;
			this.button_OK.Text = "OK";
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// colorDialog1
			// 
			this.colorDialog1.AnyColor = true;
			this.colorDialog1.FullOpen = true;
			// 
			// tabPage_Server
			// 
			this.tabPage_Server.Controls.Add(this.label6);
			this.tabPage_Server.Controls.Add(this.numericUpDown_Server_Port);
			this.tabPage_Server.Location = new System.Drawing.Point(4, 21);
			this.tabPage_Server.Name = "tabPage_Server";
			this.tabPage_Server.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_Server.Size = new System.Drawing.Size(453, 388);
			this.tabPage_Server.TabIndex = 4;
			this.tabPage_Server.Text = "サーバー";
			this.tabPage_Server.UseVisualStyleBackColor = true;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(23, 47);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(57, 12);
			this.label6.TabIndex = 34;
			this.label6.Text = "ポート番号";
			// 
			// numericUpDown_Server_Port
			// 
			this.numericUpDown_Server_Port.Location = new System.Drawing.Point(159, 45);
			this.numericUpDown_Server_Port.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.numericUpDown_Server_Port.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_Server_Port.Name = "numericUpDown_Server_Port";
			this.numericUpDown_Server_Port.Size = new System.Drawing.Size(79, 19);
			this.numericUpDown_Server_Port.TabIndex = 35;
			this.numericUpDown_Server_Port.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDown_Server_Port.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// FormTVViewSeting
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(481, 463);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormTVViewSeting";
			this.ShowInTaskbar = false;
			this.Text = "番組表設定";
			this.Load += new System.EventHandler(this.FormTVViewSeting_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.groupBox_Show_Icon.ResumeLayout(false);
			this.groupBox_Show_Icon.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox_Detail.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartTime)).EndInit();
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNewValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownOldValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Hour)).EndInit();
			this.tabPage4.ResumeLayout(false);
			this.tabPage4.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownToolTipReshowDelay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownToolTipInitialDelay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownToolTipAutoPopDelay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TimeWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ChannelHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Width)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Height)).EndInit();
			this.tabPage_Server.ResumeLayout(false);
			this.tabPage_Server.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Server_Port)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region FormTVViewSeting_Load()
		/// <summary>
		/// Fills every control from _xml. Assigning NumericUpDown.Value outside the designer's
		/// Minimum and Maximum throws ArgumentOutOfRangeException. For example, a stored view hour
		/// of 0 fails against the 1 to 24 range, and any size stored above 100 fails on controls
		/// left at the default maximum of 100.
		/// </summary>
		private void FormTVViewSeting_Load(object sender, System.EventArgs e)
		{
			//放送局リストの作成
			ArrayList al = _xml.Program_View_CH;
			// BeginUpdate/EndUpdate suppress repainting per row, and Clear drops the designer's
			// placeholder row.
			this.listView_ViewCH.BeginUpdate();
			this.listView_ViewCH.Items.Clear();
			foreach (string str in al)
			{
				// Each stored key is resolved to its channel number and station name; the key
				// itself is kept as the hidden third subitem.
				CHANNEL_LIST cl = _xml.Channel_List(str);
				System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(cl.CH);
				item.SubItems.Add(cl.Name);
				item.SubItems.Add(str);
				this.listView_ViewCH.Items.Add(item);
			}
			this.listView_ViewCH.EndUpdate();
			ArrayList alAll = _xml.Channel_All_CH;
			this.listView_AllCH.BeginUpdate();
			this.listView_AllCH.Items.Clear();
			foreach (string str in alAll)
			{
				// Skips channels already in the shown list, so a channel appears in only one of
				// the two lists.
				if (al.IndexOf(str) == -1)
				{
					CHANNEL_LIST cl = _xml.Channel_List(str);
					System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(cl.CH);
					item.SubItems.Add(cl.Name);
					item.SubItems.Add(str);
					this.listView_AllCH.Items.Add(item);
				}
			}
			this.listView_AllCH.EndUpdate();

			this.checkBoxViewBar.Checked = _xml.Program_View_Bar;
			this.numericUpDownOldValue.Value = _xml.Program_SelectTime_Before;
			this.numericUpDownNewValue.Value = _xml.Program_SelectTime_After;
			// 0 selects the fixed-hour radio and any other value selects current time; setting
			// Checked fires the CheckedChanged handler, which shows or hides the hour box.
			if (_xml.Program_PrintStart_Time == 0)
			{
				this.radioButtonFix.Checked = true;
			}
			else
			{
				this.radioButtonFirst.Checked = true;
			}
			// The hour is loaded even in current-time mode, so it survives a round trip while its
			// box is hidden.
			this.numericUpDownStartTime.Value = _xml.Program_PrintStartTime_Hour;

			// The checkbox starts checked, so only a stored false raises CheckedChanged and
			// disables the rank group.
			this.checkBoxViewIcon.Checked = _xml.Program_Icon_Enable;
			// The array must have at least ten entries or the indexing below throws.
			bool[] bl = _xml.Program_Icon_Detail;
			this.checkBox_Rank0.Checked = bl[0];
			this.checkBox_Rank1.Checked = bl[1];
			this.checkBox_Rank2.Checked = bl[2];
			this.checkBox_Rank3.Checked = bl[3];
			this.checkBox_Rank4.Checked = bl[4];
			this.checkBox_Rank5.Checked = bl[5];
			this.checkBox_Rank6.Checked = bl[6];
			this.checkBox_Rank7.Checked = bl[7];
			this.checkBox_Rank8.Checked = bl[8];
			this.checkBox_Rank9.Checked = bl[9];

			this.numericUpDown_Hour.Value = _xml.Program_View_Hour;

			this.numericUpDown_Height.Value = _xml.Program_Size_Min_Height;
			this.numericUpDown_Width.Value = _xml.Program_Size_Program_Width;
			this.numericUpDown_ChannelHeight.Value = _xml.Program_Size_CH_Height;
			this.numericUpDown_TimeWidth.Value = _xml.Program_Size_Time_Width;
			this.numericUpDownToolTipAutoPopDelay.Value = _xml.Program_ToolTip_Pop_Time;
			this.numericUpDownToolTipInitialDelay.Value = _xml.Program_ToolTip_Start_Time;
			this.numericUpDownToolTipReshowDelay.Value = _xml.Program_ToolTip_RePop_Time;
			// Set_Font dereferences _font, so it is assigned before the call.
			_font = _xml.Program_Program_Font;
			Set_Font();
			this.label_Color_ScrollBar.BackColor = _xml.Program_Color_Bar;
			this.label_Color_CH.BackColor = _xml.Program_Color_CH;
			this.label_Color_Time.BackColor = _xml.Program_Color_Time;
			this.label_Color_PG_Movie.BackColor = _xml.Program_Color_Movie;
			this.label_Color_PG_Sports.BackColor = _xml.Program_Color_Sports;
			this.label_Color_PG_Music.BackColor = _xml.Program_Color_Music;
			this.label_Color_PG_Documentaly.BackColor = _xml.Program_Color_Documentaly;
			this.label_Color_PG_Drama.BackColor = _xml.Program_Color_Drama;
			this.label_Color_PG_Variety.BackColor = _xml.Program_Color_Variety;
			this.label_Color_PG_Anime.BackColor = _xml.Program_Color_Anime;
			this.label_Color_PG_News.BackColor = _xml.Program_Color_News;
			this.label_Color_PG_Info.BackColor = _xml.Program_Color_Info;
			this.label_Color_PG_ETC.BackColor = _xml.Program_Color_Etc;

			this.numericUpDown_Server_Port.Value = _xml.Program_Port;

			// Adds the extra tab at the end of the tab strip, after the server tab.
			if (_xml.Setting_Mine)
			{
				this.tabControl1.Controls.Add(this.tabPage2);
			}
		}

		#endregion

		/// <summary>
		/// Copies every control value back into the shared settings object and returns that same
		/// object; nothing here writes it to disk. The font chosen in the dialog is kept in _font
		/// and written back here too.
		/// </summary>
		public XML_Control Save_Setting()
		{
			// 表示する局
			ArrayList al = new ArrayList();
			foreach (System.Windows.Forms.ListViewItem item in this.listView_ViewCH.Items)
			{
				// Stores the key string that the load step put in the third subitem; the add,
				// delete and reorder buttons carry it along.
				al.Add(item.SubItems[2].Text);
			}
			_xml.Program_View_CH = al;

			_xml.Program_View_Bar = this.checkBoxViewBar.Checked;

			//表示する時刻の数
			_xml.Program_SelectTime_Before = (int)this.numericUpDownOldValue.Value;
			_xml.Program_SelectTime_After = (int)this.numericUpDownNewValue.Value;

			// Mirror of Load: fixed becomes 0, current time becomes 1. A stored 2 therefore loads
			// as current time and is saved back as 1.
			if (this.radioButtonFix.Checked)
			{
				_xml.Program_PrintStart_Time = 0;
			}
			else
			{
				_xml.Program_PrintStart_Time = 1;
			}
			_xml.Program_PrintStartTime_Hour = (int)this.numericUpDownStartTime.Value;

			_xml.Program_Icon_Enable = this.checkBoxViewIcon.Checked;
			bool[] bl = {
                            this.checkBox_Rank0.Checked, this.checkBox_Rank1.Checked, this.checkBox_Rank2.Checked, 
                            this.checkBox_Rank3.Checked, this.checkBox_Rank4.Checked, this.checkBox_Rank5.Checked, 
                            this.checkBox_Rank6.Checked, this.checkBox_Rank7.Checked, this.checkBox_Rank8.Checked, 
                            this.checkBox_Rank9.Checked
                        };
			// Same index order as Load, so an unchanged dialog writes back the array it read.
			_xml.Program_Icon_Detail = bl;
			_xml.Program_View_Hour = (int)this.numericUpDown_Hour.Value;
			_xml.Program_Size_Min_Height = (int)this.numericUpDown_Height.Value;
			_xml.Program_Size_Program_Width = (int)this.numericUpDown_Width.Value;
			_xml.Program_Size_CH_Height = (int)this.numericUpDown_ChannelHeight.Value;
			_xml.Program_Size_Time_Width = (int)this.numericUpDown_TimeWidth.Value;
			_xml.Program_ToolTip_Pop_Time = (int)this.numericUpDownToolTipAutoPopDelay.Value;
			_xml.Program_ToolTip_Start_Time = (int)this.numericUpDownToolTipInitialDelay.Value;
			_xml.Program_ToolTip_RePop_Time = (int)this.numericUpDownToolTipReshowDelay.Value;
			_xml.Program_Program_Font = _font;
			_xml.Program_Color_Bar = this.label_Color_ScrollBar.BackColor;
			_xml.Program_Color_CH = this.label_Color_CH.BackColor;
			_xml.Program_Color_Time = this.label_Color_Time.BackColor;
			_xml.Program_Color_Movie = this.label_Color_PG_Movie.BackColor;
			_xml.Program_Color_Sports = this.label_Color_PG_Sports.BackColor;
			_xml.Program_Color_Music = this.label_Color_PG_Music.BackColor;
			_xml.Program_Color_Documentaly = this.label_Color_PG_Documentaly.BackColor;
			_xml.Program_Color_Drama = this.label_Color_PG_Drama.BackColor;
			_xml.Program_Color_Variety = this.label_Color_PG_Variety.BackColor;
			_xml.Program_Color_Anime = this.label_Color_PG_Anime.BackColor;
			_xml.Program_Color_News = this.label_Color_PG_News.BackColor;
			_xml.Program_Color_Info = this.label_Color_PG_Info.BackColor;
			_xml.Program_Color_Etc = this.label_Color_PG_ETC.BackColor;

			_xml.Program_Port = (int)this.numericUpDown_Server_Port.Value;

			return _xml;
		}

		/// <summary>
		/// Moves the selected hidden channels to the end of the shown list, copying all three
		/// columns so the key travels with the row.
		/// </summary>
		private void button_Add_Click(object sender, System.EventArgs e)
		{
			if (this.listView_AllCH.SelectedItems.Count > 0)
			{
				int i = this.listView_AllCH.SelectedItems.Count;
				// Walks the selection from the end so that removing an item does not shift the
				// positions of the selected items still to be visited.
				for (int ii = i - 1; ii >= 0; ii--)
				{
					System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(this.listView_AllCH.SelectedItems[ii].SubItems[0].Text);
					item.SubItems.Add(this.listView_AllCH.SelectedItems[ii].SubItems[1].Text);
					item.SubItems.Add(this.listView_AllCH.SelectedItems[ii].SubItems[2].Text);
					this.listView_ViewCH.Items.Add(item);
					this.listView_AllCH.SelectedItems[ii].Remove();
				}
			}
		}

		/// <summary>
		/// The reverse of the add button; sorting on the hidden list re-sorts the returned rows.
		/// </summary>
		private void button_Del_Click(object sender, System.EventArgs e)
		{
			if (this.listView_ViewCH.SelectedItems.Count > 0)
			{
				int i = this.listView_ViewCH.SelectedItems.Count;
				for (int ii = i - 1; ii >= 0; ii--)
				{
					System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(this.listView_ViewCH.SelectedItems[ii].SubItems[0].Text);
					item.SubItems.Add(this.listView_ViewCH.SelectedItems[ii].SubItems[1].Text);
					item.SubItems.Add(this.listView_ViewCH.SelectedItems[ii].SubItems[2].Text);
					this.listView_AllCH.Items.Add(item);
					this.listView_ViewCH.SelectedItems[ii].Remove();
				}
			}
		}

		/// <summary>
		/// Moves each selected shown row up by one by copying it, removing the original and
		/// inserting the copy one slot higher.
		/// </summary>
		private void button_Up_Click(object sender, System.EventArgs e)
		{
			if (this.listView_ViewCH.SelectedItems.Count > 0)
			{
				int i = this.listView_ViewCH.SelectedItems.Count;
				// Goes in ascending index order, so with rows 3 and 4 selected, row 3 moves to 2
				// before row 4 moves to 3 and the block stays together.
				for (int ii = 0; ii < i; ii++)
				{
					int index = this.listView_ViewCH.SelectedItems[ii].Index;
					// Once a selected row is already at index 0, the loop stops and no later
					// selected row moves.
					if (index <= 0) break;
					System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(this.listView_ViewCH.Items[index].SubItems[0].Text);
					item.SubItems.Add(this.listView_ViewCH.Items[index].SubItems[1].Text);
					item.SubItems.Add(this.listView_ViewCH.Items[index].SubItems[2].Text);
					this.listView_ViewCH.Items[index].Remove();
					this.listView_ViewCH.Items.Insert(index - 1, item);
					// The inserted copy is a new, unselected item, so it is reselected to keep the
					// selection on the moved rows for repeated clicks.
					this.listView_ViewCH.Items[index - 1].Selected = true;
				}
			}
		}

		/// <summary>
		/// Moves selected shown rows down by one, using the same copy, remove and insert steps as
		/// the up button.
		/// </summary>
		private void button_Down_Click(object sender, System.EventArgs e)
		{
			if (this.listView_ViewCH.SelectedItems.Count > 0)
			{
				int i = this.listView_ViewCH.SelectedItems.Count;
				// Goes from the highest selected index down, so the lower row moves first and
				// makes room for the row above it.
				for (int ii = i - 1; ii >= 0; ii--)
				{
					int index = this.listView_ViewCH.SelectedItems[ii].Index;
					// Stops when a selected row is already last, leaving any remaining selected
					// rows in place.
					if (index >= this.listView_ViewCH.Items.Count - 1) break;
					System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(this.listView_ViewCH.Items[index].SubItems[0].Text);
					item.SubItems.Add(this.listView_ViewCH.Items[index].SubItems[1].Text);
					item.SubItems.Add(this.listView_ViewCH.Items[index].SubItems[2].Text);
					this.listView_ViewCH.Items[index].Remove();
					this.listView_ViewCH.Items.Insert(index + 1, item);
					this.listView_ViewCH.Items[index + 1].Selected = true;
				}
			}
		}

		/// <summary>
		/// Builds strTvViewData but does not touch _xml; copying edits into the settings object is
		/// Save_Setting's job. The button's DialogResult is OK, so a modal caller sees OK.
		/// </summary>
		private void button_OK_Click(object sender, System.EventArgs e)
		{
			string[] st = new string[this.listView_ViewCH.Items.Count];
			for (int i = 0; i < this.listView_ViewCH.Items.Count; i++)
			{
				// Station name first, then channel number: a row with channel "8" and name "Name"
				// gives "Name,8".
				st[i] = this.listView_ViewCH.Items[i].SubItems[1].Text + "," + this.listView_ViewCH.Items[i].SubItems[0].Text;
			}
			this.strTvViewData = st;
			this.Close();
		}

		/// <summary>
		/// The button's DialogResult is Cancel, and strTvViewData is left unset.
		/// </summary>
		private void button_Cancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void radioButtonFix_CheckedChanged(object sender, System.EventArgs e)
		{
			this.groupBox_Detail.Visible = true;
		}

		private void radioButtonFirst_CheckedChanged(object sender, System.EventArgs e)
		{
			this.groupBox_Detail.Visible = false;
		}

		private void checkBoxViewIcon_CheckedChanged(object sender, System.EventArgs e)
		{
			this.groupBox_Show_Icon.Enabled = this.checkBoxViewIcon.Checked;
		}

		/// <summary>
		/// Shared by every colour swatch: the label's BackColor is the only store of that colour,
		/// and Save_Setting reads it back. Cancelling the dialog leaves it unchanged.
		/// </summary>
		private void label_Color_Click(object sender, System.EventArgs e)
		{
			Label lb = (Label)sender;
			this.colorDialog1.Color = lb.BackColor;
			if (this.colorDialog1.ShowDialog() == DialogResult.OK)
			{
				lb.BackColor = colorDialog1.Color;
			}
		}

		/// <summary>
		/// The dialog opens on the current working font; only OK replaces _font and refreshes the
		/// label text.
		/// </summary>
		private void label_Font_Click(object sender, EventArgs e)
		{
			this.fontDialog1.Font = this._font;
			if (this.fontDialog1.ShowDialog() == DialogResult.OK)
			{
				this._font = fontDialog1.Font;
				Set_Font();
			}
		}

		/// <summary>
		/// Shows the font as its name plus point size; a 10.5-point font gives its name followed by
		/// "10.5pt". It needs _font to be non-null.
		/// </summary>
		private void Set_Font()
		{
			this.label_Font.Text = _font.Name + " " + _font.Size.ToString() + "pt";
		}
	}
}
