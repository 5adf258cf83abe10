/*
 * Dialog for editing the per-channel settings held by the XML_Control it is given. On load it
 * fills one list row per key in Channel_Original with the stored name, channel number, genre and
 * URL. Selecting a row copies its cells into the text boxes, and typing writes straight back into
 * the selected row, so the list is the working copy. Nothing reaches the settings until the caller
 * invokes Save, which applies deletions and writes every row back; Check lists the keys whose rows
 * differ from the stored entries.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

//チャンネル名 変更
namespace TVGet
{
	/// <summary>
	/// Form_ChName の概要の説明です。
	/// </summary>
	public class FormChName : System.Windows.Forms.Form
	{
		
		/// <summary>
		/// Read when the form loads and updated by Save, which returns this same reference.
		/// </summary>
		private XmlSettings.XML_Control _XML;	//xml

		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private Label label1;
		private Label label2;
		private ListView listView_Channel;
		private TextBox textBox_Name;
		private TextBox textBox_Channel;
		private ColumnHeader columnHeader3;
		private Label label3;
		private TextBox textBox_Genre;
		private ColumnHeader columnHeader4;
		/// <summary>
		/// Keys (column 0 text) of rows removed with the delete button; Save passes each to
		/// Channel_Del.
		/// </summary>
		private ArrayList Del_CH = new ArrayList();
		private Button button_OK;
		private Button button_Cancel;
		private Button button_Del;
		private Label label4;
		private TextBox textBox_DefName;
		private TextBox textBox_URL;
		private Label label5;
		private ColumnHeader columnHeader5;
	
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormChName(XmlSettings.XML_Control xml)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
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

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
																													  "a",
																													  "b",
																													  "c",
																													  ""}, -1, System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128))));
			System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
																													  "aa",
																													  ""}, -1, System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128))));
			this.listView_Channel = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.textBox_Name = new System.Windows.Forms.TextBox();
			this.textBox_Channel = new System.Windows.Forms.TextBox();
			this.button_OK = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.button_Del = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.textBox_Genre = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.textBox_DefName = new System.Windows.Forms.TextBox();
			this.textBox_URL = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// listView_Channel
			// 
			this.listView_Channel.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							   this.columnHeader1,
																							   this.columnHeader2,
																							   this.columnHeader3,
																							   this.columnHeader4,
																							   this.columnHeader5});
			this.listView_Channel.FullRowSelect = true;
			this.listView_Channel.HideSelection = false;
			this.listView_Channel.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
																							 listViewItem1,
																							 listViewItem2});
			this.listView_Channel.Location = new System.Drawing.Point(8, 16);
			this.listView_Channel.MultiSelect = false;
			this.listView_Channel.Name = "listView_Channel";
			this.listView_Channel.Size = new System.Drawing.Size(632, 176);
			this.listView_Channel.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listView_Channel.TabIndex = 0;
			this.listView_Channel.UseCompatibleStateImageBehavior = false;
			this.listView_Channel.View = System.Windows.Forms.View.Details;
			this.listView_Channel.SelectedIndexChanged += new System.EventHandler(this.listView_Channel_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "変更前チャンネル名";
			this.columnHeader1.Width = 200;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "変更後チャンネル名";
			this.columnHeader2.Width = 200;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "CH番号";
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "放送局ジャンル";
			this.columnHeader4.Width = 85;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "URL";
			this.columnHeader5.Width = 81;
			// 
			// textBox_Name
			// 
			this.textBox_Name.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox_Name.Location = new System.Drawing.Point(304, 232);
			this.textBox_Name.Name = "textBox_Name";
			this.textBox_Name.Size = new System.Drawing.Size(336, 23);
			this.textBox_Name.TabIndex = 1;
			this.textBox_Name.TextChanged += new System.EventHandler(this.textBox_Name_TextChanged);
			// 
			// textBox_Channel
			// 
			this.textBox_Channel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox_Channel.Location = new System.Drawing.Point(304, 264);
			this.textBox_Channel.Name = "textBox_Channel";
			this.textBox_Channel.Size = new System.Drawing.Size(336, 23);
			this.textBox_Channel.TabIndex = 2;
			this.textBox_Channel.TextChanged += new System.EventHandler(this.textBox_Channel_TextChanged);
			// 
			// button_OK
			// 
			this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_OK.Location = new System.Drawing.Point(480, 368);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(72, 24);
			this.button_OK.TabIndex = 5;
			this.button_OK.Text = "ＯＫ";
			// 
			// button_Cancel
			// 
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Cancel.Location = new System.Drawing.Point(568, 368);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(72, 24);
			this.button_Cancel.TabIndex = 6;
			this.button_Cancel.Text = "キャンセル";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label1.Location = new System.Drawing.Point(144, 240);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(136, 16);
			this.label1.TabIndex = 6;
			this.label1.Text = "変更後チャンネル名";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label2.Location = new System.Drawing.Point(144, 272);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(136, 16);
			this.label2.TabIndex = 7;
			this.label2.Text = "チャンネル番号";
			// 
			// button_Del
			// 
			this.button_Del.Location = new System.Drawing.Point(392, 368);
			this.button_Del.Name = "button_Del";
			this.button_Del.Size = new System.Drawing.Size(72, 24);
			this.button_Del.TabIndex = 4;
			this.button_Del.Text = "削除";
			this.button_Del.Click += new System.EventHandler(this.button_Del_Click);
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label3.Location = new System.Drawing.Point(144, 304);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(136, 16);
			this.label3.TabIndex = 10;
			this.label3.Text = "放送局ジャンル";
			// 
			// textBox_Genre
			// 
			this.textBox_Genre.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox_Genre.Location = new System.Drawing.Point(304, 296);
			this.textBox_Genre.Name = "textBox_Genre";
			this.textBox_Genre.Size = new System.Drawing.Size(336, 23);
			this.textBox_Genre.TabIndex = 3;
			this.textBox_Genre.TextChanged += new System.EventHandler(this.textBox_Genre_TextChanged);
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label4.Location = new System.Drawing.Point(144, 208);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(136, 16);
			this.label4.TabIndex = 11;
			this.label4.Text = "変更前チャンネル名";
			// 
			// textBox_DefName
			// 
			this.textBox_DefName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox_DefName.Location = new System.Drawing.Point(304, 200);
			this.textBox_DefName.Name = "textBox_DefName";
			this.textBox_DefName.ReadOnly = true;
			this.textBox_DefName.Size = new System.Drawing.Size(336, 23);
			this.textBox_DefName.TabIndex = 12;
			this.textBox_DefName.TabStop = false;
			// 
			// textBox_URL
			// 
			this.textBox_URL.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBox_URL.Location = new System.Drawing.Point(304, 328);
			this.textBox_URL.Name = "textBox_URL";
			this.textBox_URL.Size = new System.Drawing.Size(336, 23);
			this.textBox_URL.TabIndex = 3;
			this.textBox_URL.TextChanged += new System.EventHandler(this.textBox_URL_TextChanged);
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label5.Location = new System.Drawing.Point(144, 336);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(136, 16);
			this.label5.TabIndex = 10;
			this.label5.Text = "URL";
			// 
			// FormChName
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(650, 399);
			this.Controls.Add(this.textBox_DefName);
			this.Controls.Add(this.textBox_Genre);
			this.Controls.Add(this.textBox_Channel);
			this.Controls.Add(this.textBox_Name);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.button_Del);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.listView_Channel);
			this.Controls.Add(this.textBox_URL);
			this.Controls.Add(this.label5);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormChName";
			this.Text = "放送局名設定";
			this.Load += new System.EventHandler(this.FormChName_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		//保存
		public XmlSettings.XML_Control Save()
		{
			//削除
			for( int x = 0; x < Del_CH.Count; x++ )
			{
				_XML.Channel_Del( Del_CH[x].ToString());
			}

			// The list sorts ascending by its first column, so Channel_Original is saved in that
			// sorted order, not the order it was loaded in.
			ArrayList items = new ArrayList();
			
			for( int ky = 0; ky < listView_Channel.Items.Count; ky++ )
			{
				items.Add( listView_Channel.Items[ky].SubItems[0].Text );
				
				// The stored entry is fetched by key, its four editable fields are overwritten
				// from columns 1 to 4, and it is handed back through the two-argument
				// Channel_List.
				XmlSettings.CHANNEL_LIST channel = _XML.Channel_List( listView_Channel.Items[ky].SubItems[0].Text );
				channel.Name = listView_Channel.Items[ky].SubItems[1].Text;
				channel.CH = listView_Channel.Items[ky].SubItems[2].Text;
				channel.Genre = listView_Channel.Items[ky].SubItems[3].Text;
				channel.URL = listView_Channel.Items[ky].SubItems[4].Text;
				_XML.Channel_List(listView_Channel.Items[ky].SubItems[0].Text, channel);
			}

			_XML.Channel_Original = items;

			return _XML;
		}
	
		//実際に何か書き換わったかどうか
		public System.Collections.ArrayList Check()
		{
			ArrayList NCH_data = new ArrayList();
			// A row's key is reported when its name, channel, genre or URL differs from what _XML
			// returns for that key; deleted rows are no longer listed, so they are never reported.
			for( int ky = 0; ky < listView_Channel.Items.Count; ky++ )
			{
				XmlSettings.CHANNEL_LIST channel = _XML.Channel_List( listView_Channel.Items[ky].SubItems[0].Text );
				if( channel.Name != listView_Channel.Items[ky].SubItems[1].Text ||
					channel.CH != listView_Channel.Items[ky].SubItems[2].Text ||
					channel.Genre != listView_Channel.Items[ky].SubItems[3].Text || 
					channel.URL != listView_Channel.Items[ky].SubItems[4].Text )
				{
					NCH_data.Add( listView_Channel.Items[ky].SubItems[0].Text );
				}
			}

			return NCH_data;
		}

		//ロード時
		private void FormChName_Load(object sender, EventArgs e)
		{
			int count = _XML.Channel_Original.Count;
			listView_Channel.BeginUpdate();
			// Clearing drops the designer's placeholder rows, which have fewer than the five cells
			// the handlers index into.
			listView_Channel.Items.Clear();
			for( int x = 0; x < count; x++ )
			{
				string strKey = _XML.Channel_Original[x].ToString();
				XmlSettings.CHANNEL_LIST channel = _XML.Channel_List( strKey );

				ListViewItem item1 = new ListViewItem( strKey );
				item1.SubItems.Add(channel.Name);
				item1.SubItems.Add(channel.CH);
				item1.SubItems.Add(channel.Genre);
				item1.SubItems.Add(channel.URL);
				listView_Channel.Items.Add(item1);
			}
			listView_Channel.EndUpdate();
		}

		//選択された
		private void listView_Channel_SelectedIndexChanged(object sender, EventArgs e)
		{
			ListView.SelectedListViewItemCollection items = this.listView_Channel.SelectedItems;

			// When the selection is cleared, the boxes keep their old text, and edits then change
			// no row because each TextChanged handler also needs a selected item.
			if( items.Count > 0 )
			{
				textBox_DefName.Text = items[0].SubItems[0].Text;
				// Setting these boxes raises their TextChanged handlers, which write the same
				// values back into the selected row.
				textBox_Name.Text = items[0].SubItems[1].Text;
				textBox_Channel.Text = items[0].SubItems[2].Text;
				textBox_Genre.Text = items[0].SubItems[3].Text;
				textBox_URL.Text = items[0].SubItems[4].Text;
			}
		}

		//変更後名前
		private void textBox_Name_TextChanged(object sender, EventArgs e)
		{
			ListView.SelectedListViewItemCollection items = this.listView_Channel.SelectedItems;
			if( items.Count > 0 )
			{
				items[0].SubItems[1].Text = textBox_Name.Text;
			}
		}

		//チャンネル
		private void textBox_Channel_TextChanged(object sender, EventArgs e)
		{
			ListView.SelectedListViewItemCollection items = this.listView_Channel.SelectedItems;
			if( items.Count > 0 )
			{
				items[0].SubItems[2].Text = textBox_Channel.Text;
			}
		}

		//番組ジャンル
		private void textBox_Genre_TextChanged(object sender, EventArgs e)
		{
			ListView.SelectedListViewItemCollection items = this.listView_Channel.SelectedItems;
			if( items.Count > 0 )
			{
				items[0].SubItems[3].Text = textBox_Genre.Text;
			}
		}


		//削除ボタン
		private void button_Del_Click(object sender, EventArgs e)
		{
			ListView.SelectedListViewItemCollection items = this.listView_Channel.SelectedItems;
			if( items.Count > 0 )
			{
				// Save passes the recorded key to Channel_Del; removing the row only keeps it out
				// of what Save writes back.
				Del_CH.Add( items[0].SubItems[0].Text );
				items[0].Remove();
			}
		}

		//URL
		private void textBox_URL_TextChanged(object sender, EventArgs e)
		{
			ListView.SelectedListViewItemCollection items = this.listView_Channel.SelectedItems;
			if( items.Count > 0 )
			{
				items[0].SubItems[4].Text = textBox_URL.Text;
			}
		}
	}
}
