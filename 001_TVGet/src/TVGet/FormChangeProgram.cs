/*
 * Lists one channel's programmes that overlap a 24-hour window and lets the user mark a run of
 * them to be shifted by a number of minutes. ListView_Refresh filters the passed DataView and
 * rebuilds the list. Load and the 条件反映 button both end by calling it, the button after recomputing
 * the window from the hour and minute boxes. Checking a row marks it and every row above with
 * shifted times; unchecking clears it and the checked rows below. The form changes nothing in the
 * view but its RowFilter; the outcome stays in the public list and numeric controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Data;
using System.Data.OleDb;

namespace TVGet
{
	/// <summary>
	///FormChangeProgram の概要の説明です。
	/// </summary>
	public class FormChangeProgram : System.Windows.Forms.Form
	{
	    public System.Windows.Forms.ListView listView1;
	    private System.Windows.Forms.ColumnHeader columnHeader2;
	    private System.Windows.Forms.ColumnHeader columnHeader3;
	    private System.Windows.Forms.ColumnHeader columnHeader4;
	    private System.Windows.Forms.ColumnHeader columnHeader5;
	    private System.Windows.Forms.ColumnHeader columnHeader6;
	    private System.Windows.Forms.ImageList imageList1;
	    private System.Windows.Forms.Button button_Cancel;
	    private System.Windows.Forms.Button button_OK;
	    private System.Windows.Forms.Label label1;
	    private System.Windows.Forms.Label label7;
	    private System.Windows.Forms.Label label6;
	    public System.Windows.Forms.NumericUpDown numericUpDown_Start_Min;
	    public System.Windows.Forms.NumericUpDown numericUpDown_Start_Hour;
	    private System.Windows.Forms.Label label2;
	    private System.Windows.Forms.Label label3;
	    private System.Windows.Forms.Label label4;
	    private System.ComponentModel.IContainer components;

        private cSetting_AllCh clsAllCh = new cSetting_AllCh();
	    private System.Data.DataView dataView_AllProgram;
	    /// <summary>
	    /// Channel the current list was built for; only ListView_Refresh copies it from the combo
	    /// box, so ItemCheck still matches the list after the combo text changes.
	    /// </summary>
	    private string strChName;
	    public System.DateTime timeStartTime;
	    private System.DateTime timeEndTime;
	    public System.Windows.Forms.ComboBox comboBox_CH;
	    private clsINIControl cIniData;
	    private clsSetting_ChangeName cChaName;

        private System.Windows.Forms.Button button_Reflection;
	    public System.Windows.Forms.NumericUpDown numericUpDown_Late;

	    //コンストラクタ
	    public FormChangeProgram(System.Data.DataView dv, System.DateTime ST, string CN, clsINIControl ID, clsSetting_ChangeName cCN, cSetting_AllCh cAC)
	    {
		    //
		    // Windows フォーム デザイナ サポートに必要です。
		    //
		    InitializeComponent();
		    // The view is the caller's own object, so the RowFilter set by this form remains on it
		    // afterwards.
		    dataView_AllProgram = dv;
		    strChName = CN;
		    timeStartTime = ST;
		    cIniData = ID;
		    cChaName = cCN;
            clsAllCh = cAC;
		    timeEndTime = ST.AddDays(1);
	    }


	    #region ========== Windows フォーム デザイナで生成されたコード ==========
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

	    /// <summary>
	    /// The delay box ranges from -120 to 120 because the last part of its Minimum decimal is
	    /// the sign bit; the sample list item is removed by ListView_Refresh.
	    /// </summary>
	    private void InitializeComponent()
	    {
		    this.components = new System.ComponentModel.Container();
		    System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
			    "",
			    "120分移動",
			    "2003/05/01(土) 03:45 ～ 04:25",
			    "",
			    "番組名"}, -1);
		    System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormChangeProgram));
		    this.listView1 = new System.Windows.Forms.ListView();
		    this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
		    this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
		    this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
		    this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
		    this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
		    this.imageList1 = new System.Windows.Forms.ImageList(this.components);
		    this.button_Cancel = new System.Windows.Forms.Button();
		    this.button_OK = new System.Windows.Forms.Button();
		    this.numericUpDown_Late = new System.Windows.Forms.NumericUpDown();
		    this.label1 = new System.Windows.Forms.Label();
		    this.button_Reflection = new System.Windows.Forms.Button();
		    this.label7 = new System.Windows.Forms.Label();
		    this.label6 = new System.Windows.Forms.Label();
		    this.numericUpDown_Start_Min = new System.Windows.Forms.NumericUpDown();
		    this.numericUpDown_Start_Hour = new System.Windows.Forms.NumericUpDown();
		    this.label2 = new System.Windows.Forms.Label();
		    this.label3 = new System.Windows.Forms.Label();
		    this.label4 = new System.Windows.Forms.Label();
		    this.comboBox_CH = new System.Windows.Forms.ComboBox();
		    ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Late)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Start_Min)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Start_Hour)).BeginInit();
		    this.SuspendLayout();
		    // 
		    // listView1
		    // 
		    this.listView1.CheckBoxes = true;
		    this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			    this.columnHeader6,
			    this.columnHeader5,
			    this.columnHeader2,
			    this.columnHeader3,
			    this.columnHeader4});
		    this.listView1.FullRowSelect = true;
		    this.listView1.GridLines = true;
		    listViewItem1.StateImageIndex = 0;
		    this.listView1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
			    listViewItem1});
		    this.listView1.Location = new System.Drawing.Point(0, 128);
		    this.listView1.Name = "listView1";
		    this.listView1.Size = new System.Drawing.Size(664, 256);
		    this.listView1.SmallImageList = this.imageList1;
		    this.listView1.TabIndex = 0;
		    this.listView1.View = System.Windows.Forms.View.Details;
		    this.listView1.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listView1_ItemCheck);
		    // 
		    // columnHeader6
		    // 
		    this.columnHeader6.Text = "変更";
		    this.columnHeader6.Width = 37;
		    // 
		    // columnHeader5
		    // 
		    this.columnHeader5.Text = "処理内容";
		    this.columnHeader5.Width = 66;
		    // 
		    // columnHeader2
		    // 
		    this.columnHeader2.Text = "変更前";
		    this.columnHeader2.Width = 172;
		    // 
		    // columnHeader3
		    // 
		    this.columnHeader3.Text = "変更後";
		    this.columnHeader3.Width = 172;
		    // 
		    // columnHeader4
		    // 
		    this.columnHeader4.Text = "番組名";
		    this.columnHeader4.Width = 172;
		    // 
		    // imageList1
		    // 
		    this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
		    this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
		    this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
		    // 
		    // button_Cancel
		    // 
		    this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		    this.button_Cancel.Location = new System.Drawing.Point(584, 392);
		    this.button_Cancel.Name = "button_Cancel";
		    this.button_Cancel.Size = new System.Drawing.Size(72, 24);
		    this.button_Cancel.TabIndex = 8;
		    this.button_Cancel.Text = "キャンセル";
		    // 
		    // button_OK
		    // 
		    this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
		    this.button_OK.Location = new System.Drawing.Point(496, 392);
		    this.button_OK.Name = "button_OK";
		    this.button_OK.Size = new System.Drawing.Size(72, 24);
		    this.button_OK.TabIndex = 7;
		    this.button_OK.Text = "ＯＫ";
		    // 
		    // numericUpDown_Late
		    // 
		    this.numericUpDown_Late.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
		    this.numericUpDown_Late.Location = new System.Drawing.Point(104, 96);
		    this.numericUpDown_Late.Maximum = new System.Decimal(new int[] {
			    120,
			    0,
			    0,
			    0});
		    this.numericUpDown_Late.Minimum = new System.Decimal(new int[] {
			    120,
			    0,
			    0,
			    -2147483648});
		    this.numericUpDown_Late.Name = "numericUpDown_Late";
		    this.numericUpDown_Late.Size = new System.Drawing.Size(72, 23);
		    this.numericUpDown_Late.TabIndex = 9;
		    this.numericUpDown_Late.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		    // 
		    // label1
		    // 
		    this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
		    this.label1.Location = new System.Drawing.Point(232, 56);
		    this.label1.Name = "label1";
		    this.label1.Size = new System.Drawing.Size(144, 24);
		    this.label1.TabIndex = 10;
		    this.label1.Text = "以降に始まる番組が";
		    this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		    // 
		    // button_Reflection
		    // 
		    this.button_Reflection.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
		    this.button_Reflection.Location = new System.Drawing.Point(440, 56);
		    this.button_Reflection.Name = "button_Reflection";
		    this.button_Reflection.Size = new System.Drawing.Size(88, 32);
		    this.button_Reflection.TabIndex = 11;
		    this.button_Reflection.Text = "条件反映";
		    this.button_Reflection.Click += new System.EventHandler(this.button_Reflection_Click);
		    // 
		    // label7
		    // 
		    this.label7.Location = new System.Drawing.Point(216, 64);
		    this.label7.Name = "label7";
		    this.label7.Size = new System.Drawing.Size(15, 16);
		    this.label7.TabIndex = 31;
		    this.label7.Text = "分";
		    // 
		    // label6
		    // 
		    this.label6.Location = new System.Drawing.Point(152, 64);
		    this.label6.Name = "label6";
		    this.label6.Size = new System.Drawing.Size(15, 16);
		    this.label6.TabIndex = 30;
		    this.label6.Text = "時";
		    // 
		    // numericUpDown_Start_Min
		    // 
		    this.numericUpDown_Start_Min.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
		    this.numericUpDown_Start_Min.Location = new System.Drawing.Point(168, 56);
		    this.numericUpDown_Start_Min.Maximum = new System.Decimal(new int[] {
			    59,
			    0,
			    0,
			    0});
		    this.numericUpDown_Start_Min.Name = "numericUpDown_Start_Min";
		    this.numericUpDown_Start_Min.Size = new System.Drawing.Size(48, 23);
		    this.numericUpDown_Start_Min.TabIndex = 29;
		    this.numericUpDown_Start_Min.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		    // 
		    // numericUpDown_Start_Hour
		    // 
		    this.numericUpDown_Start_Hour.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
		    this.numericUpDown_Start_Hour.Location = new System.Drawing.Point(104, 56);
		    this.numericUpDown_Start_Hour.Maximum = new System.Decimal(new int[] {
			    23,
			    0,
			    0,
			    0});
		    this.numericUpDown_Start_Hour.Name = "numericUpDown_Start_Hour";
		    this.numericUpDown_Start_Hour.Size = new System.Drawing.Size(48, 23);
		    this.numericUpDown_Start_Hour.TabIndex = 28;
		    this.numericUpDown_Start_Hour.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		    // 
		    // label2
		    // 
		    this.label2.Location = new System.Drawing.Point(176, 104);
		    this.label2.Name = "label2";
		    this.label2.Size = new System.Drawing.Size(15, 16);
		    this.label2.TabIndex = 32;
		    this.label2.Text = "分";
		    // 
		    // label3
		    // 
		    this.label3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
		    this.label3.Location = new System.Drawing.Point(200, 96);
		    this.label3.Name = "label3";
		    this.label3.Size = new System.Drawing.Size(144, 24);
		    this.label3.TabIndex = 33;
		    this.label3.Text = "遅れで開始";
		    this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		    // 
		    // label4
		    // 
		    this.label4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
		    this.label4.Location = new System.Drawing.Point(24, 16);
		    this.label4.Name = "label4";
		    this.label4.Size = new System.Drawing.Size(72, 24);
		    this.label4.TabIndex = 34;
		    this.label4.Text = "チャンネル";
		    this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		    // 
		    // comboBox_CH
		    // 
		    this.comboBox_CH.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
		    this.comboBox_CH.Location = new System.Drawing.Point(104, 16);
		    this.comboBox_CH.Name = "comboBox_CH";
		    this.comboBox_CH.Size = new System.Drawing.Size(176, 24);
		    this.comboBox_CH.TabIndex = 35;
		    this.comboBox_CH.Text = "comboBox1";
		    // 
		    // FormChangeProgram
		    // 
		    this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
		    this.ClientSize = new System.Drawing.Size(672, 421);
		    this.Controls.Add(this.comboBox_CH);
		    this.Controls.Add(this.label4);
		    this.Controls.Add(this.label3);
		    this.Controls.Add(this.label2);
		    this.Controls.Add(this.label7);
		    this.Controls.Add(this.label6);
		    this.Controls.Add(this.numericUpDown_Start_Min);
		    this.Controls.Add(this.numericUpDown_Start_Hour);
		    this.Controls.Add(this.button_Reflection);
		    this.Controls.Add(this.label1);
		    this.Controls.Add(this.numericUpDown_Late);
		    this.Controls.Add(this.button_Cancel);
		    this.Controls.Add(this.button_OK);
		    this.Controls.Add(this.listView1);
		    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		    this.MaximizeBox = false;
		    this.MinimizeBox = false;
		    this.Name = "FormChangeProgram";
		    this.Text = "放送時間変更";
		    this.Load += new System.EventHandler(this.FormChangeProgram_Load);
		    ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Late)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Start_Min)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Start_Hour)).EndInit();
		    this.ResumeLayout(false);
	    }
	    #endregion

	    #region ========== 独自関数 ==========
	    #region ========== ListView_Refresh ==========
	    private void ListView_Refresh()
	    {
		    // Each item's sub-items are check, action, before, after, name, ID, end time; the last
		    // two have no column header, so they stay hidden but readable.
		    listView1.Items.Clear();
		    //一覧の放送局を覚えておく
		    strChName = comboBox_CH.Text;

		    // Keeps programmes that end at or after the window start and begin at or before its
		    // end, so every overlapping programme is listed. Single quotes in the channel name are
		    // doubled for the filter syntax, so A'B becomes A''B.
		    dataView_AllProgram.RowFilter = "(終了時刻 >= '" + timeStartTime.ToString("yyyy/MM/dd HH:mm") 
				    + "') AND (放送開始日時 <= '" + timeEndTime.ToString("yyyy/MM/dd HH:mm") 
				    + "') AND (放送局名 = '" + strChName.Replace("'", "''") + "')";

		    //DataViewから実際のdatarowに設定
		    for( int i=0; i<dataView_AllProgram.Count; i++) {
			    //1列目はCheckBoxで表示するため、空白
			    System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem("");

			    //2列目は処理で、これからの処理なので、空白
			    item.SubItems.Add("");

			    //3列目は変更前の時間
			    DateTime StartDateTime = new System.DateTime();
			    StartDateTime = Convert.ToDateTime(dataView_AllProgram[i]["放送開始日時"].ToString());
			    string strEndtime = dataView_AllProgram[i]["終了時刻"].ToString();
			    // Remove(0, 11) drops an 11-character prefix, so an end text in the form
			    // "yyyy/MM/dd HH:mm" leaves only "HH:mm".
			    item.SubItems.Add(StartDateTime.ToString(cIniData.DateFormat) + "～" + strEndtime.Remove(0, 11));
			    if((int)dataView_AllProgram[i]["延長フラグ"] > 0) {
				    item.ForeColor = System.Drawing.SystemColors.Desktop;
			    }
			    //4列目は変更後の時間で、時間変更前なので、空白
			    item.SubItems.Add("");
			    //5列目は番組名
			    item.SubItems.Add(dataView_AllProgram[i]["番組名"].ToString());
			    //6列目は、ID
			    item.SubItems.Add(dataView_AllProgram[i]["ID"].ToString());
			    //7列目は、終了時刻、本当は3列目なのだが、ややこしいので後ろに回す
			    item.SubItems.Add(dataView_AllProgram[i]["終了時刻"].ToString());
			    //listViewに設定
			    listView1.Items.Add(item);
		    }
	    }
	    #endregion
	    #region ========== button_Reflection_Click ==========
	    private void button_Reflection_Click(object sender, System.EventArgs e)
	    {
		    // Example: a start of 03:45 with 22:30 chosen moves back to 22:30 the previous day, as
		    // 3 < 22; choosing 01:00 keeps the same day. Hour and minute are joined unpadded, as
		    // in "22:5", before parsing.
		    if(timeStartTime.Hour < (int)numericUpDown_Start_Hour.Value) {
			    timeStartTime = timeStartTime.AddDays(- 1);
		    }
		    string strStartTime = timeStartTime.ToString("yyyy/MM/dd ") + numericUpDown_Start_Hour.Value.ToString() + ":" + numericUpDown_Start_Min.Value.ToString();
		    timeStartTime = System.Convert.ToDateTime(strStartTime);
		    DateTime dtmYesterday = new System.DateTime();
		    dtmYesterday = DateTime.Now.AddDays(- 1);
		    // A start at or before this moment one day ago is moved one day later.
		    if(DateTime.Compare(dtmYesterday, timeStartTime)>=0) {
			    timeStartTime = timeStartTime.AddDays(1);
		    }
		    timeEndTime = timeStartTime.AddDays(1);
		    ListView_Refresh();
	    }
	    #endregion
	    #endregion

	    #region ========== イベント関数 ==========
	    #region ========== FormChangeProgram_Load ==========
	    private void FormChangeProgram_Load(object sender, System.EventArgs e)
	    {
		    comboBox_CH.Items.Clear();
		    char[] Separator = {',' };
            int iLoopMax = clsAllCh.GetAllChCount();
            for (int iLoop = 0; iLoop < iLoopMax; iLoop++) {
				string str = clsAllCh.GetAllChName( iLoop );
				// GetChangeName's result is split at commas into at most three parts and only the
				// first is listed; the fallback str + ",,," has str as its first part, and equal
				// first parts are added once.
				string strL = cChaName.GetChangeName(str, str + ",,,");
				String[] strLine = strL.Split( Separator, 3 ); // 分割 (目一杯だったら：3)
				if( ! comboBox_CH.Items.Contains( strLine[ 0 ] ) ) {
					comboBox_CH.Items.Add( strLine[ 0 ] );
				}
			}
		    comboBox_CH.Text = strChName;
		    numericUpDown_Start_Hour.Value = timeStartTime.Hour;
		    numericUpDown_Start_Min.Value = timeStartTime.Minute;
		    numericUpDown_Late.Value = 30;

		    ListView_Refresh();
	    }
	    #endregion
	    #region ========== listView1_ItemCheck ==========
	    private void listView1_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
	    {
		    // Detached while the handler sets Checked on other rows, since each assignment raises
		    // ItemCheck again; reattached at the end.
		    listView1.ItemCheck -= new System.Windows.Forms.ItemCheckEventHandler(listView1_ItemCheck);

		    // The same filter as ListView_Refresh is applied again, with the channel the list was
		    // built for rather than the combo box text, so that view row i matches list row i.
		    dataView_AllProgram.RowFilter = "(終了時刻 >= '" + timeStartTime.ToString("yyyy/MM/dd HH:mm") 
				    + "') AND (放送開始日時 <= '" + timeEndTime.ToString("yyyy/MM/dd HH:mm") 
				    + "') AND (放送局名 = '" + strChName.Replace("'", "''") + "')";
		    //一旦チェックを外す時
		    if(e.NewValue == System.Windows.Forms.CheckState.Unchecked) {
			    //ListViewの上から順になっているので
			    //クリックされた所から下を全部外す
			    for(int i = e.Index; i<listView1.Items.Count; i++) {
				    //全部外れたので、処理完了
				    if(listView1.Items[i].Checked == false) break;
				    //処理項目を空白にする
				    listView1.Items[i].SubItems[1].Text = "";
				    //変更後の項目を空白にする
				    listView1.Items[i].SubItems[3].Text = "";
				    // The loop starts at the clicked row, which still reads as checked because
				    // NewValue is applied after the event, and stops at the first row already
				    // unchecked.
				    listView1.Items[i].Checked = false;
			    }
		    }
		    else { //チェックを入れる時
			    //ListViewの上から順になっているので
			    //クリックされた所から上を全部チェックする
			    for(int i=e.Index; i>=0; i--) {
				    listView1.Items[i].SubItems[1].Text = numericUpDown_Late.Value + "分移動";
				    DateTime StartDateTime = new DateTime();
				    DateTime EndDateTime = new DateTime();
				    // Reads view row i for list row i, relying on both keeping the same order
				    // under the reapplied filter.
				    StartDateTime = System.Convert.ToDateTime(dataView_AllProgram[i]["放送開始日時"].ToString());
				    EndDateTime = System.Convert.ToDateTime(dataView_AllProgram[i]["終了時刻"].ToString());
											
				    StartDateTime = StartDateTime.AddMinutes((double)numericUpDown_Late.Value);
				    EndDateTime = EndDateTime.AddMinutes((double)numericUpDown_Late.Value);
				    // Example: with a delay of 30, a 21:00–21:54 programme shows its 21:30 start
				    // in cIniData.DateFormat, then ～22:24.
				    listView1.Items[i].SubItems[3].Text = StartDateTime.ToString(cIniData.DateFormat) + "～" + EndDateTime.ToString("HH:mm");
				    listView1.Items[i].Checked = true;
			    }
		    }
		    listView1.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(listView1_ItemCheck);
	    }
	    #endregion
      #endregion

	}



}
