/*
 * Builds the keyword-settings dialog for one saved search entry, chosen by the index passed to the
 * constructor, and edits that entry through a clsSearchText instance that the constructor loads.
 * On load it shows the last backslash-separated segment of the entry's name, marks its importance
 * label and fills the list with one row per keyword condition plus a blank trailing row for adding
 * a new one. Selecting a row copies it into the combo box, radio buttons and text box. Leaving any
 * of those editors writes the row back or deletes it. The delete button also removes a row, and OK
 * or 更新 saves the file.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TVGet
{
	/// <summary>
	/// Summary description for FormKeyWord.
	/// </summary>
	public class FormKeyWord : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds every keyword entry for this dialog; the constructor fills it from file, so every
		/// handler works on that loaded copy.
		/// </summary>
		clsSearchText cSearch;
		/// <summary>
		/// Index of the entry being edited, passed to every clsSearchText call.
		/// </summary>
		int intWordPos;
		/// <summary>
		/// Selection caches refreshed on each selection change and read by the Leave and delete
		/// handlers; these are the ListView's own collections, not snapshots.
		/// </summary>
		ListView.SelectedIndexCollection SIndex;
		ListView.SelectedListViewItemCollection SelectItem;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TextBox textBox_TreeName;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Button button_Cancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label_Important_0;
		private System.Windows.Forms.Label label_Important_6;
		private System.Windows.Forms.Label label_Important_5;
		private System.Windows.Forms.Label label_Important_4;
		private System.Windows.Forms.Label label_Important_3;
		private System.Windows.Forms.Label label_Important_2;
		private System.Windows.Forms.Label label_Important_1;
		public string[] strSearchData;
		private System.Windows.Forms.TextBox textBox_Words;
		private System.Windows.Forms.Button button_Renewal;
		private System.Windows.Forms.Button buttonDel;
		private System.Windows.Forms.Label label_Important_7;
		public System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Label label_Important_9;
		private System.Windows.Forms.Label label_Important_8;
		/// <summary>
		/// The importance label that currently has the sunken border, so the next click can clear
		/// it.
		/// </summary>
		private System.Windows.Forms.Label labelBefore;
		public FormKeyWord( int i )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			cSearch = new clsSearchText();
			cSearch.LoadFile();
			intWordPos = i;
			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "a",
            "b",
            "c",
            ""}, -1, System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128))));
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormKeyWord));
			this.textBox_TreeName = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.textBox_Words = new System.Windows.Forms.TextBox();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.button_OK = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.button_Renewal = new System.Windows.Forms.Button();
			this.label_Important_0 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label_Important_6 = new System.Windows.Forms.Label();
			this.label_Important_5 = new System.Windows.Forms.Label();
			this.label_Important_4 = new System.Windows.Forms.Label();
			this.label_Important_3 = new System.Windows.Forms.Label();
			this.label_Important_2 = new System.Windows.Forms.Label();
			this.label_Important_1 = new System.Windows.Forms.Label();
			this.buttonDel = new System.Windows.Forms.Button();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.label_Important_7 = new System.Windows.Forms.Label();
			this.label_Important_8 = new System.Windows.Forms.Label();
			this.label_Important_9 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// textBox_TreeName
			// 
			this.textBox_TreeName.Location = new System.Drawing.Point(68, 18);
			this.textBox_TreeName.Name = "textBox_TreeName";
			this.textBox_TreeName.ReadOnly = true;
			this.textBox_TreeName.Size = new System.Drawing.Size(158, 19);
			this.textBox_TreeName.TabIndex = 0;
			this.textBox_TreeName.Text = "textBox1";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(14, 18);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "タイトル";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.listView1);
			this.groupBox1.Controls.Add(this.radioButton2);
			this.groupBox1.Controls.Add(this.radioButton1);
			this.groupBox1.Controls.Add(this.textBox_Words);
			this.groupBox1.Controls.Add(this.comboBox1);
			this.groupBox1.Location = new System.Drawing.Point(16, 48);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(464, 352);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "キーワード";
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.HideSelection = false;
			this.listView1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
			this.listView1.Location = new System.Drawing.Point(24, 24);
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(424, 112);
			this.listView1.TabIndex = 4;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "対象";
			this.columnHeader1.Width = 100;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "条件";
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "キーワード";
			this.columnHeader3.Width = 260;
			// 
			// radioButton2
			// 
			this.radioButton2.Location = new System.Drawing.Point(304, 152);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(80, 16);
			this.radioButton2.TabIndex = 3;
			this.radioButton2.Text = "含まない";
			this.radioButton2.Leave += new System.EventHandler(this.textBox_Words_Leave);
			// 
			// radioButton1
			// 
			this.radioButton1.Checked = true;
			this.radioButton1.Location = new System.Drawing.Point(232, 152);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(48, 16);
			this.radioButton1.TabIndex = 2;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "含む";
			this.radioButton1.Leave += new System.EventHandler(this.textBox_Words_Leave);
			// 
			// textBox_Words
			// 
			this.textBox_Words.Location = new System.Drawing.Point(24, 184);
			this.textBox_Words.Multiline = true;
			this.textBox_Words.Name = "textBox_Words";
			this.textBox_Words.Size = new System.Drawing.Size(424, 160);
			this.textBox_Words.TabIndex = 1;
			this.textBox_Words.Leave += new System.EventHandler(this.textBox_Words_Leave);
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Items.AddRange(new object[] {
            "全体",
            "放送局",
            "番組名",
            "番組内容",
            "ジャンル",
            "番組名+内容"});
			this.comboBox1.Location = new System.Drawing.Point(24, 152);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(152, 20);
			this.comboBox1.TabIndex = 0;
			this.comboBox1.Leave += new System.EventHandler(this.textBox_Words_Leave);
			// 
			// button_OK
			// 
			this.button_OK.Location = new System.Drawing.Point(232, 408);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(72, 24);
			this.button_OK.TabIndex = 4;
			this.button_OK.Text = "OK";
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(320, 408);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(72, 24);
			this.button_Cancel.TabIndex = 5;
			this.button_Cancel.Text = "キャンセル";
			this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
			// 
			// button_Renewal
			// 
			this.button_Renewal.Location = new System.Drawing.Point(408, 408);
			this.button_Renewal.Name = "button_Renewal";
			this.button_Renewal.Size = new System.Drawing.Size(72, 24);
			this.button_Renewal.TabIndex = 6;
			this.button_Renewal.Text = "更新";
			this.button_Renewal.Click += new System.EventHandler(this.button_Renewal_Click);
			// 
			// label_Important_0
			// 
			this.label_Important_0.Image = global::TVGet.Properties.Resources.L0;
			this.label_Important_0.Location = new System.Drawing.Point(8, 10);
			this.label_Important_0.Name = "label_Important_0";
			this.label_Important_0.Size = new System.Drawing.Size(24, 24);
			this.label_Important_0.TabIndex = 7;
			this.label_Important_0.Click += new System.EventHandler(this.label_Important_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label_Important_9);
			this.groupBox2.Controls.Add(this.label_Important_8);
			this.groupBox2.Controls.Add(this.label_Important_7);
			this.groupBox2.Controls.Add(this.label_Important_6);
			this.groupBox2.Controls.Add(this.label_Important_5);
			this.groupBox2.Controls.Add(this.label_Important_4);
			this.groupBox2.Controls.Add(this.label_Important_3);
			this.groupBox2.Controls.Add(this.label_Important_2);
			this.groupBox2.Controls.Add(this.label_Important_1);
			this.groupBox2.Controls.Add(this.label_Important_0);
			this.groupBox2.Location = new System.Drawing.Point(232, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(248, 40);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			// 
			// label_Important_6
			// 
			this.label_Important_6.ImageIndex = 6;
			this.label_Important_6.ImageList = this.imageList1;
			this.label_Important_6.Location = new System.Drawing.Point(152, 10);
			this.label_Important_6.Name = "label_Important_6";
			this.label_Important_6.Size = new System.Drawing.Size(24, 24);
			this.label_Important_6.TabIndex = 13;
			this.label_Important_6.Click += new System.EventHandler(this.label_Important_Click);
			// 
			// label_Important_5
			// 
			this.label_Important_5.Image = global::TVGet.Properties.Resources.L5;
			this.label_Important_5.Location = new System.Drawing.Point(128, 10);
			this.label_Important_5.Name = "label_Important_5";
			this.label_Important_5.Size = new System.Drawing.Size(24, 24);
			this.label_Important_5.TabIndex = 12;
			this.label_Important_5.Click += new System.EventHandler(this.label_Important_Click);
			// 
			// label_Important_4
			// 
			this.label_Important_4.Image = global::TVGet.Properties.Resources.L4;
			this.label_Important_4.Location = new System.Drawing.Point(104, 10);
			this.label_Important_4.Name = "label_Important_4";
			this.label_Important_4.Size = new System.Drawing.Size(24, 24);
			this.label_Important_4.TabIndex = 11;
			this.label_Important_4.Click += new System.EventHandler(this.label_Important_Click);
			// 
			// label_Important_3
			// 
			this.label_Important_3.Image = global::TVGet.Properties.Resources.L3;
			this.label_Important_3.Location = new System.Drawing.Point(80, 10);
			this.label_Important_3.Name = "label_Important_3";
			this.label_Important_3.Size = new System.Drawing.Size(24, 24);
			this.label_Important_3.TabIndex = 10;
			this.label_Important_3.Click += new System.EventHandler(this.label_Important_Click);
			// 
			// label_Important_2
			// 
			this.label_Important_2.Image = global::TVGet.Properties.Resources.L2;
			this.label_Important_2.Location = new System.Drawing.Point(56, 10);
			this.label_Important_2.Name = "label_Important_2";
			this.label_Important_2.Size = new System.Drawing.Size(24, 24);
			this.label_Important_2.TabIndex = 9;
			this.label_Important_2.Click += new System.EventHandler(this.label_Important_Click);
			// 
			// label_Important_1
			// 
			this.label_Important_1.Image = global::TVGet.Properties.Resources.L1;
			this.label_Important_1.Location = new System.Drawing.Point(32, 10);
			this.label_Important_1.Name = "label_Important_1";
			this.label_Important_1.Size = new System.Drawing.Size(24, 24);
			this.label_Important_1.TabIndex = 8;
			this.label_Important_1.Click += new System.EventHandler(this.label_Important_Click);
			// 
			// buttonDel
			// 
			this.buttonDel.Location = new System.Drawing.Point(144, 408);
			this.buttonDel.Name = "buttonDel";
			this.buttonDel.Size = new System.Drawing.Size(72, 24);
			this.buttonDel.TabIndex = 7;
			this.buttonDel.Text = "削除";
			this.buttonDel.Click += new System.EventHandler(this.buttonDel_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.White;
			this.imageList1.Images.SetKeyName(0, "clip.GIF");
			this.imageList1.Images.SetKeyName(1, "1.bmp");
			this.imageList1.Images.SetKeyName(2, "2.bmp");
			this.imageList1.Images.SetKeyName(3, "3.bmp");
			this.imageList1.Images.SetKeyName(4, "4.bmp");
			this.imageList1.Images.SetKeyName(5, "5.bmp");
			this.imageList1.Images.SetKeyName(6, "My computer.png");
			this.imageList1.Images.SetKeyName(7, "L9_.bmp");
			this.imageList1.Images.SetKeyName(8, "pc_04.gif");
			this.imageList1.Images.SetKeyName(9, "PC2.GIF");
			this.imageList1.Images.SetKeyName(10, "");
			this.imageList1.Images.SetKeyName(11, "");
			this.imageList1.Images.SetKeyName(12, "UP.bmp");
			this.imageList1.Images.SetKeyName(13, "Under.bmp");
			this.imageList1.Images.SetKeyName(14, "Stay.bmp");
			this.imageList1.Images.SetKeyName(15, "PC_m.bmp");
			this.imageList1.Images.SetKeyName(16, "pc_05.gif");
			this.imageList1.Images.SetKeyName(17, "PC.GIF");
			// 
			// label_Important_7
			// 
			this.label_Important_7.ImageIndex = 7;
			this.label_Important_7.ImageList = this.imageList1;
			this.label_Important_7.Location = new System.Drawing.Point(174, 10);
			this.label_Important_7.Name = "label_Important_7";
			this.label_Important_7.Size = new System.Drawing.Size(24, 24);
			this.label_Important_7.TabIndex = 14;
			this.label_Important_7.Click += new System.EventHandler(this.label_Important_Click);
			// 
			// label_Important_8
			// 
			this.label_Important_8.ImageIndex = 8;
			this.label_Important_8.ImageList = this.imageList1;
			this.label_Important_8.Location = new System.Drawing.Point(196, 10);
			this.label_Important_8.Name = "label_Important_8";
			this.label_Important_8.Size = new System.Drawing.Size(24, 24);
			this.label_Important_8.TabIndex = 15;
			this.label_Important_8.Click += new System.EventHandler(this.label_Important_Click);
			// 
			// label_Important_9
			// 
			this.label_Important_9.ImageIndex = 9;
			this.label_Important_9.ImageList = this.imageList1;
			this.label_Important_9.Location = new System.Drawing.Point(219, 10);
			this.label_Important_9.Name = "label_Important_9";
			this.label_Important_9.Size = new System.Drawing.Size(24, 24);
			this.label_Important_9.TabIndex = 16;
			this.label_Important_9.Click += new System.EventHandler(this.label_Important_Click);
			// 
			// FormKeyWord
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(496, 447);
			this.Controls.Add(this.buttonDel);
			this.Controls.Add(this.button_Renewal);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textBox_TreeName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormKeyWord";
			this.Text = "キーワード設定";
			this.Load += new System.EventHandler(this.FormKeyWord_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void FormKeyWord_Load(object sender, System.EventArgs e)
		{
			char[] c = {'\\'};
			string[] s;
			int i;
			ListViewItem l , listItemTmp;
			
			// Picks a default first so labelBefore is never null, even if the switch below is
			// skipped.
			labelBefore = label_Important_0;
			s = cSearch.GetKeyWords( intWordPos , 0 ).Split ( c );
			textBox_TreeName.Text = s[s.Length-1];
			// Field 1 of the entry is read as the importance level; any value outside 0–9 falls
			// back to label 0.
			switch( Convert.ToInt32( cSearch.GetKeyWords(intWordPos,1)))
			{
				case 0: labelBefore = label_Important_0; break;
				case 1: labelBefore = label_Important_1; break;
				case 2: labelBefore = label_Important_2; break;
				case 3: labelBefore = label_Important_3; break;
				case 4: labelBefore = label_Important_4; break;
				case 5: labelBefore = label_Important_5; break;
				case 6: labelBefore = label_Important_6; break;
				case 7: labelBefore = label_Important_7; break;
				case 8: labelBefore = label_Important_8; break;
				case 9: labelBefore = label_Important_9; break;
				default:labelBefore = label_Important_0; break;
			}
			labelBefore.BorderStyle = BorderStyle.Fixed3D;

			// リストビューを初期化
			listView1.BeginUpdate();
			listView1.Items.Clear();
			// Each condition's content code carries both the target field and the NOT bit, so one
			// value drives the first two columns.
			for(	i = 0; i < cSearch.GetWordSortCount(intWordPos) ; i++ )
			{
				l = new ListViewItem( cSearch.ObjectName(cSearch.GetKeyWord_Content(intWordPos,i)));
				if( ( Convert.ToInt32(cSearch.GetKeyWord_Content(intWordPos,i)) & (int)SEARCH_NO.NOT ) > 0 )
					l.SubItems.Add( "含まない" );
				else
					l.SubItems.Add( "含む" );
				l.SubItems.Add( cSearch.GetKeyWord_Words(intWordPos,i));
				listView1.Items.Add( l );
			}
			// The empty trailing row is the slot for typing a new condition; selecting it clears
			// the editors instead of loading data.
			listItemTmp = new ListViewItem( "" );
			listItemTmp.SubItems.Add( "" );
			listItemTmp.SubItems.Add( "" );
			listView1.Items.Add( listItemTmp );
			listView1.EndUpdate();
			// Selecting row 0 raises SelectedIndexChanged, which sets SIndex before any Leave
			// handler reads it.
			listView1.Items[0].Selected = true;
 
		}

		private void LabelClick( Label l)
		{
			labelBefore.BorderStyle = BorderStyle.None;
			l.BorderStyle = BorderStyle.Fixed3D;
			labelBefore = l;
			// Characters 0–15 of a name like "label_Important_7" are the shared prefix, so
			// Substring(16,1) yields "7" as the stored importance.
			cSearch.SetKeyWord_Important( intWordPos , l.Name.Substring(16,1) );

			
		}
		private void label_Important_Click(object sender, System.EventArgs e)
		{
			LabelClick( (Label)sender );
		}

		private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
		{

			SIndex =  listView1.SelectedIndices;
			SelectItem = listView1.SelectedItems;
			// When selection moves, the ListView can briefly report no selection; those events are
			// ignored.
			if( SIndex.Count == 0 ) return;

			int i = SIndex[0];
			// Any index past the stored conditions is the blank trailing row, so the editors are
			// reset to their defaults.
			if( i >= cSearch.GetWordSortCount(intWordPos) )
			{
				comboBox1.Text =  "全体";
				radioButton1.Checked = true;
				textBox_Words.Text = "";
				return;
			}

			comboBox1.Text =  cSearch.ObjectName(cSearch.GetKeyWord_Content(intWordPos,i));
			if( ( Convert.ToInt32(cSearch.GetKeyWord_Content(intWordPos,i)) & (int)SEARCH_NO.NOT ) > 0 )
				radioButton2.Checked = true;
			else
				radioButton1.Checked = true;

			textBox_Words.Text = cSearch.GetKeyWord_Words(intWordPos,i);

		}

		/// <summary>
		/// Also wired to both radio buttons and the combo box, so leaving any editor commits the
		/// selected row.
		/// </summary>
		private void textBox_Words_Leave(object sender, System.EventArgs e)
		{

			if( SIndex.Count == 0 ) return;

			int i = SIndex[0];

			
			// Non-empty text creates or updates the condition at row i; empty text on a stored row
			// deletes it.
			if(  textBox_Words.Text != "" )
			{
				int j;

				// The field name is turned into its code, and exclude sets the bit 0x01.
				j = cSearch.NameObject(comboBox1.Text);
				if( radioButton2.Checked )
					j+=(int)SEARCH_NO.NOT;

				// The list cells are then read back from cSearch rather than from the editors, so
				// they show what was actually stored.
				bool b =  cSearch.SetKeyWord_Words( intWordPos , i , j.ToString() , textBox_Words.Text);

				SelectItem[0].SubItems[0].Text = cSearch.ObjectName(cSearch.GetKeyWord_Content(intWordPos,i));
				if( ( Convert.ToInt32(cSearch.GetKeyWord_Content(intWordPos,i)) & (int)SEARCH_NO.NOT ) > 0 )
					SelectItem[0].SubItems[1].Text = "含まない";
				else
					SelectItem[0].SubItems[1].Text = "含む";
				SelectItem[0].SubItems[2].Text = cSearch.GetKeyWord_Words(intWordPos,i);

				// A true result makes the handler append a new blank row, so an empty slot stays
				// at the end for the next condition.
				if( b )
				{
					ListViewItem l = new ListViewItem( "" );
					l.SubItems.Add( "" );
					l.SubItems.Add( "" );
					listView1.Items.Add( l );

				}
			}
			else if( SelectItem[0].SubItems[0].Text != "" )
			{
				// The row is removed before the stored condition is deleted; both use index i, so
				// rows and conditions keep the same order.
				SelectItem[0].Remove();
				cSearch.DelKeyWord_Words( intWordPos , i );
			}


		}

		private void textBox_Words_Enter(object sender, System.EventArgs e)
		{
		
		}

		private void button_Renewal_Click(object sender, System.EventArgs e)
		{
			cSearch.SaveFile();
		}

		private void button_OK_Click(object sender, System.EventArgs e)
		{
			// Saves through the 更新 handler, then closes through the cancel handler.
			button_Renewal_Click( sender , e );
			button_Cancel_Click( sender , e );
		}

		private void button_Cancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void buttonDel_Click(object sender, System.EventArgs e)
		{
			// The blank trailing row has an empty first column and is never deleted.
			if( SIndex.Count > 0 && SelectItem[0].SubItems[0].Text != "")
			{
				int i = SIndex[0];
				SelectItem[0].Remove();
				cSearch.DelKeyWord_Words( intWordPos , i );
				// Reselecting row 0 refreshes SIndex and the editors after the removal.
				listView1.Items[0].Selected = true;		
			}
		}

	}
}
