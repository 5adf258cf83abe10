/*
 * Runs the main window of a TV listings manager. It opens an Access database through the Jet OLE
 * DB provider and fills the SerchProgram table of dataset_Serch1. It shows that table in a grid,
 * filtered by a keyword tree and a filter bar, and also as a timetable built from labels. A
 * download runs external downloader programs on a worker thread, then merges the comma-separated
 * DL_DATA.txt into the table on the UI thread and reruns the keyword searches. A timer that fires
 * once a minute raises alerts for programs about to start, refreshes the grid when its row count
 * changes, and starts scheduled downloads. The boolChangeDataView field is a busy flag shared by
 * these paths, and data work is bracketed by _dataViewEX.Start and End and written back with
 * oleDbDataAdapter_Serch.Update.
 */
using System;
using System.IO;
using System.Web;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Threading;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;
using TVGet.Form;
using TVGet.Form.Class;
using Microsoft.Win32;
using System.Security;
using System.Diagnostics;
using XmlSettings;
using JRO;
using System.Collections.Generic;
namespace TVGet
{
	/// <summary>
	/// Form1 の概要の説明です。
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		//定数定義
		const string conTV_View_All_CH = "放送局";
		/// <summary>
		/// Pixel top of the timetable's station header row. Program labels, hour labels and the
		/// now-line are all placed below it, offset further by Program_Size_CH_Height.
		/// </summary>
		const int intChannelY = 100;		//局名の開始Ｔｏｐ位置
		/// <summary>
		/// Left offset added to every timetable column, on top of the intTVP_TreeViewSize margin.
		/// </summary>
		const int intTimeX = 16;			//時刻の開始Ｌｅｆｔ位置
		/// <summary>
		/// Horizontal margin added to every timetable label. It is also the width given to
		/// treeView_TVP when the timetable is rebuilt.
		/// </summary>
		const int intTVP_TreeViewSize = 121;		//番組表の時刻と局名の大きさ
		/// <summary>
		/// Column indexes of the per-task string table that Check_PC_Schedule builds from schtasks
		/// output. MAX sizes that table's second dimension.
		/// </summary>
		public enum enumJob	//ジョブファイルヘッダの順番
		{
			NAME,				//ネームタグ
			NEXT_DAYTIME,	//予約実行日付タグ
			TASK,				//タスクタグ
			COMMENT,		//コメントタグ
			SCHEDULE_TASK,	//スケジュールタスクタグ
			SCHEDULE_KIND,	//スケジュール種類タグ
			/// <summary>
			/// Holds the task start shifted by the capture offset, written as HH:mm and wrapped
			/// past midnight.
			/// </summary>
			NEXT_TIME,	//実行時刻
			/// <summary>
			/// Holds the raw weekday text of the task, shown in the report.
			/// </summary>
			NEXT_DAY,	//実行日付
			MAX
		};
		/// <summary>
		/// Flags passed to the winmm PlaySound call. The timer combines SND_FILENAME and SND_ASYNC,
		/// so the alert file plays without blocking the UI thread.
		/// </summary>
		public enum Flag:ulong
		{
			SND_SYNC =0,
			SND_ASYNC=1,
			SND_NODEFAULT=2,
			SND_MEMORY=4,
			SND_LOOP=8,
			SND_NOSTOP=16,
			SND_NOWAIT =8192,
			SND_ALIAS=65536,
			SND_ALIAS_ID=1114112,
			SND_FILENAME=131072,
			SND_RESOURCE=262148,
			SND_PURGE=64,
			SND_APPLICATION=128
		}
		/// <summary>
		/// Plays the sound file named in Bulletin_Sound for each program alert. The timer ignores
		/// the return value.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("winmm.dll")]
		private static extern bool PlaySound(string pszSound, System.IntPtr hmod, Flag fdwSound);
		const int intTaskTextBoxSize = 88;					//タスクスケジュールテキストBOXの大きさ
		/// <summary>
		/// Station the timetable shows. The all-stations label conTV_View_All_CH gives one column
		/// per configured station. Any other name gives columns of that one station over successive
		/// spans.
		/// </summary>
		private string gstrTV_ViewCH = conTV_View_All_CH;	//表示するTVレビューの放送局名
		/// <summary>
		/// Station used by the previous timetable build. tabPage_NowProgram_View compares it with
		/// gstrTV_ViewCH to decide whether the labels must be rebuilt or only the now-line moved.
		/// </summary>
		private string gstrTV_ViewBeforeCH = "";	//表示するTVレビューの放送局名
		public XML_Control _XML;		//XMLコントロールクラス
		[System.Runtime.InteropServices.DllImport("user32")]
		private static extern short GetAsyncKeyState(Keys vKey);
		/// <summary>
		/// Created on the first start in WebServer and kept afterwards, so stopping and starting
		/// again reuses the same instance.
		/// </summary>
		private ObreNix.Net.HTTP.HTTPdControl _HTTPd;	//番組表用HTTPサーバー
		// mutexオブジェクト	（同時起動禁止用）
		private static System.Threading.Mutex mutexObject;
		/// <summary>
		/// Main prefixes this with Global\ on NT version 5 or later, so the lock spans all logon
		/// sessions instead of one.
		/// </summary>
		private static string strAppConstName = "TVGet";	// Mutexの名称
		private cSetting_ViewCh clsViewCh = new cSetting_ViewCh();
		private cSetting_AllCh clsAllCh = new cSetting_AllCh();
		private clsSetting_ChangeName cChaName = new clsSetting_ChangeName();
		public clsINIControl cIniData = new clsINIControl();	//iniファイルクラス
		clsNoticeData cNoticeData = new clsNoticeData();
		clsSearchText cSearchText;
		/// <summary>
		/// The three task-schedule entries read from the INI data. Indexes 0 to 2 are used
		/// throughout the form, and the grid's task menu and Check_PC_Schedule use them.
		/// </summary>
		private clsINIControl.sctTASKS[] sctTasks = new clsINIControl.sctTASKS[3];	//タスクスケジュール
		public bool booSortFlag;
		public int intColumnNo;
		/// <summary>
		/// Busy flag. While it is true, the refresh timer skips its work, RefreshDateGridView
		/// returns at once, and GetDLData waits by pumping messages. Methods that set it clear it
		/// again when they finish.
		/// </summary>
		public bool boolChangeDataView;
		//外部変数宣言
		public DataView dataView1;
		/// <summary>
		/// Wrapper over dataView1 and the settings. Callers set a filter and sort with Start, read,
		/// edit, find or delete rows by view index, then call End.
		/// </summary>
		private clsDataView _dataViewEX;
		////////////////////
		Label[] labelTime;							//TVReviewの時間の植え込み
		LinkLabel[] labelChannel;						//TVReviewの局名の植え込み
		/// <summary>
		/// One label array per timetable column, holding the program labels of that column.
		/// </summary>
		Label[][] labelData;						//TVReviewの番組情報の植え込み
		Label labelViewBar;						//現在の時刻を示す線の植え込み
		ProgressBar progressBar1;					//プログレスバー
		/// <summary>
		/// True after a right click on a program label, until a left click or a title copy clears
		/// it.
		/// </summary>
		bool booMouseRight;							//マウス右ボタン有効フラグ
		/// <summary>
		/// Program label that the context-menu copy and keyword items read their text from.
		/// </summary>
		Label labelRightClick;						//マウス右ボタンが押された場所記録用
		/// <summary>
		/// Offset, in whole view spans, of the timetable from the current span. Zero is the span
		/// containing now, and tree time nodes set it relative to ViewOldTimeCount.
		/// </summary>
		int intTV_ViewTime;							//表示する時間
		//コンポーネント宣言
		System.Windows.Forms.TreeView treeView_TVP;
		System.Windows.Forms.Splitter splitter12;
		private System.Windows.Forms.MenuItem menuTVViewAddDirect;
		private System.Windows.Forms.ToolStripContainer toolStripContainerMain;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_File;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Edit;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_PrintStatusBar;
		private System.Windows.Forms.ToolStripMenuItem 設定ToolStripMenuItem;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_DownLoad;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Readdldata;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ChangeTime;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_OptimaizeDB;
		private System.Windows.Forms.ToolStripMenuItem ステータスバーの表示ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Setup_Basic;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Setup_DL;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_SetupName;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Setup_PG;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Setup_Task;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_AddPG;
		/// <summary>
		/// Grid for the reservation tab. It calls back into this form's public methods for its
		/// context menu and for refreshes.
		/// </summary>
		private TVGetDataGridView tvGetDataGridView1;
		private UserControlFilterSplit userControlFilterSplit1;
		public System.Windows.Forms.ImageList imageList1;
		private System.Data.OleDb.OleDbConnection oleDbConnection1;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand1;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand1;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
		/// <summary>
		/// The single adapter used for the startup Fill and for every Update that writes the
		/// SerchProgram table back to the database.
		/// </summary>
		public System.Data.OleDb.OleDbDataAdapter oleDbDataAdapter_Serch;
		private System.Windows.Forms.ComboBox comboBox_Program_CH;
		private System.Windows.Forms.GroupBox groupBox_Program_CH;
		private System.Windows.Forms.RadioButton radioButton_Program_Individual;
		private System.Windows.Forms.RadioButton radioButton_Program_All;
		private System.Windows.Forms.GroupBox groupBox_Program_Time;
		private System.Windows.Forms.ToolStripMenuItem ツールToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Server;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Server_Enable;
		private System.Windows.Forms.ToolStripMenuItem ヘルプToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Version;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_View_Program;
		private System.Windows.Forms.ComboBox comboBox_Program_Time;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.TabPage tabPage_NowProgram;
		private System.Windows.Forms.LinkLabel label_Title;
		private System.Windows.Forms.ContextMenu Label_contextMenu;
		public System.Data.DataView dataView_AllProgram;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuTreeEasyEditKeyword;
		private System.Windows.Forms.MenuItem menuTVViewCopyTitle;
		private System.Windows.Forms.MenuItem menuTVViewCopyContents;
		private System.Windows.Forms.MenuItem menuTVViewAddKeyword;
		private System.Windows.Forms.MenuItem menuTVViewAddNotice;
		private System.Windows.Forms.MenuItem menuItem20;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Panel panel_TVP;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		public Dataset_Serch dataset_Serch1;
		private System.Windows.Forms.ContextMenu Tree_ContextMenu;
		private System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.StatusBarPanel statusBarPanel1;
		private System.Windows.Forms.TreeView treeView1;
		private System.Windows.Forms.StatusBarPanel statusBarPanel2;
		private System.Windows.Forms.StatusBarPanel statusBarPanel3;
		private System.Windows.Forms.StatusBarPanel statusBarPanel4;
		private System.Windows.Forms.MenuItem menuItem_ChengeName;
		private System.Windows.Forms.MenuItem menuItem_ChangeKeyWord;
		private System.Windows.Forms.MenuItem menuItem_Reserch;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem_AddKeyWord;
		private System.Windows.Forms.MenuItem menuItem_DelKeyWord;
		private System.Windows.Forms.MenuItem menuItem_Addfolder;
		private System.Windows.Forms.MenuItem menuItem_DelFolder;
		/// <summary>
		/// Starts with a 1 ms interval so the first tick runs right after loading. Each tick then
		/// reschedules it to fire at the next whole minute.
		/// </summary>
		private System.Windows.Forms.Timer timer_RefreshTimer;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		public Form1()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.Tree_ContextMenu = new System.Windows.Forms.ContextMenu();
			this.menuItem_ChengeName = new System.Windows.Forms.MenuItem();
			this.menuItem_Reserch = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem_Addfolder = new System.Windows.Forms.MenuItem();
			this.menuItem_DelFolder = new System.Windows.Forms.MenuItem();
			this.menuItem_AddKeyWord = new System.Windows.Forms.MenuItem();
			this.menuItem_ChangeKeyWord = new System.Windows.Forms.MenuItem();
			this.menuItem_DelKeyWord = new System.Windows.Forms.MenuItem();
			this.menuTreeEasyEditKeyword = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.Label_contextMenu = new System.Windows.Forms.ContextMenu();
			this.menuTVViewAddKeyword = new System.Windows.Forms.MenuItem();
			this.menuTVViewAddNotice = new System.Windows.Forms.MenuItem();
			this.menuTVViewAddDirect = new System.Windows.Forms.MenuItem();
			this.menuItem20 = new System.Windows.Forms.MenuItem();
			this.menuTVViewCopyTitle = new System.Windows.Forms.MenuItem();
			this.menuTVViewCopyContents = new System.Windows.Forms.MenuItem();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanel4 = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanel2 = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanel3 = new System.Windows.Forms.StatusBarPanel();
			this.timer_RefreshTimer = new System.Windows.Forms.Timer(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.label_Title = new System.Windows.Forms.LinkLabel();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.dataView_AllProgram = new System.Data.DataView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.oleDbConnection1 = new System.Data.OleDb.OleDbConnection();
			this.oleDbDeleteCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbDataAdapter_Serch = new System.Data.OleDb.OleDbDataAdapter();
			this.dataView1 = new System.Data.DataView();
			this.dataset_Serch1 = new TVGet.Dataset_Serch();
			this.toolStripContainerMain = new System.Windows.Forms.ToolStripContainer();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.treeView1 = new System.Windows.Forms.TreeView();
			this.tabPage_NowProgram = new System.Windows.Forms.TabPage();
			this.panel_TVP = new System.Windows.Forms.Panel();
			this.groupBox_Program_Time = new System.Windows.Forms.GroupBox();
			this.comboBox_Program_Time = new System.Windows.Forms.ComboBox();
			this.groupBox_Program_CH = new System.Windows.Forms.GroupBox();
			this.radioButton_Program_Individual = new System.Windows.Forms.RadioButton();
			this.comboBox_Program_CH = new System.Windows.Forms.ComboBox();
			this.radioButton_Program_All = new System.Windows.Forms.RadioButton();
			this.splitter12 = new System.Windows.Forms.Splitter();
			this.treeView_TVP = new System.Windows.Forms.TreeView();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.ToolStripMenuItem_File = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_DownLoad = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_Readdldata = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_Edit = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_ChangeTime = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_OptimaizeDB = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_AddPG = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_PrintStatusBar = new System.Windows.Forms.ToolStripMenuItem();
			this.ステータスバーの表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ツールToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_Server = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_Server_Enable = new System.Windows.Forms.ToolStripMenuItem();
			this.設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_Setup_Basic = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_Setup_DL = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_SetupName = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_Setup_PG = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_Setup_Task = new System.Windows.Forms.ToolStripMenuItem();
			this.ヘルプToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_Version = new System.Windows.Forms.ToolStripMenuItem();
			this.tvGetDataGridView1 = new TVGet.Form.TVGetDataGridView();
			this.userControlFilterSplit1 = new TVGet.Form.UserControlFilterSplit();
			this.ToolStripMenuItem_View_Program = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataView_AllProgram)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataset_Serch1)).BeginInit();
			this.toolStripContainerMain.ContentPanel.SuspendLayout();
			this.toolStripContainerMain.TopToolStripPanel.SuspendLayout();
			this.toolStripContainerMain.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage_NowProgram.SuspendLayout();
			this.panel_TVP.SuspendLayout();
			this.groupBox_Program_Time.SuspendLayout();
			this.groupBox_Program_CH.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// Tree_ContextMenu
			// 
			this.Tree_ContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem_ChengeName,
            this.menuItem_Reserch,
            this.menuItem1,
            this.menuItem_Addfolder,
            this.menuItem_DelFolder,
            this.menuItem_AddKeyWord,
            this.menuItem_ChangeKeyWord,
            this.menuItem_DelKeyWord,
            this.menuTreeEasyEditKeyword,
            this.menuItem2});
			// 
			// menuItem_ChengeName
			// 
			this.menuItem_ChengeName.Index = 0;
			this.menuItem_ChengeName.Text = "名前の変更";
			this.menuItem_ChengeName.Click += new System.EventHandler(this.menuItem_ChengeName_Click);
			// 
			// menuItem_Reserch
			// 
			this.menuItem_Reserch.Index = 1;
			this.menuItem_Reserch.Text = "再検索";
			this.menuItem_Reserch.Click += new System.EventHandler(this.menuItem_Reserch_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 2;
			this.menuItem1.Text = "-";
			// 
			// menuItem_Addfolder
			// 
			this.menuItem_Addfolder.Index = 3;
			this.menuItem_Addfolder.Text = "フォルダ追加";
			this.menuItem_Addfolder.Click += new System.EventHandler(this.menuItem_Addfolder_Click);
			// 
			// menuItem_DelFolder
			// 
			this.menuItem_DelFolder.Index = 4;
			this.menuItem_DelFolder.Text = "フォルダ削除";
			this.menuItem_DelFolder.Click += new System.EventHandler(this.menuItem_DelKeyWord_Click);
			// 
			// menuItem_AddKeyWord
			// 
			this.menuItem_AddKeyWord.Index = 5;
			this.menuItem_AddKeyWord.Text = "キーワード追加";
			this.menuItem_AddKeyWord.Click += new System.EventHandler(this.menuItem_AddKeyWord_Click);
			// 
			// menuItem_ChangeKeyWord
			// 
			this.menuItem_ChangeKeyWord.Index = 6;
			this.menuItem_ChangeKeyWord.Text = "キーワード変更";
			this.menuItem_ChangeKeyWord.Click += new System.EventHandler(this.menuItemTreeKeyWord_Click);
			// 
			// menuItem_DelKeyWord
			// 
			this.menuItem_DelKeyWord.Index = 7;
			this.menuItem_DelKeyWord.Text = "キーワード削除";
			this.menuItem_DelKeyWord.Click += new System.EventHandler(this.menuItem_DelKeyWord_Click);
			// 
			// menuTreeEasyEditKeyword
			// 
			this.menuTreeEasyEditKeyword.Index = 8;
			this.menuTreeEasyEditKeyword.Text = "キーワード簡易変更";
			this.menuTreeEasyEditKeyword.Click += new System.EventHandler(this.menuTreeEasyEditKeyword_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 9;
			this.menuItem2.Text = "書き込み";
			this.menuItem2.Visible = false;
			// 
			// Label_contextMenu
			// 
			this.Label_contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuTVViewAddKeyword,
            this.menuTVViewAddNotice,
            this.menuTVViewAddDirect,
            this.menuItem20,
            this.menuTVViewCopyTitle,
            this.menuTVViewCopyContents});
			// 
			// menuTVViewAddKeyword
			// 
			this.menuTVViewAddKeyword.Index = 0;
			this.menuTVViewAddKeyword.Text = "キーワード簡易追加";
			this.menuTVViewAddKeyword.Click += new System.EventHandler(this.menuTVViewAddKeyword_Click);
			// 
			// menuTVViewAddNotice
			// 
			this.menuTVViewAddNotice.Index = 1;
			this.menuTVViewAddNotice.Text = "注目の番組に登録";
			this.menuTVViewAddNotice.Visible = false;
			this.menuTVViewAddNotice.Click += new System.EventHandler(this.menuTVViewAddNotice_Click);
			// 
			// menuTVViewAddDirect
			// 
			this.menuTVViewAddDirect.Index = 2;
			this.menuTVViewAddDirect.Text = "内容を直接追加";
			this.menuTVViewAddDirect.Visible = false;
			this.menuTVViewAddDirect.Click += new System.EventHandler(this.menuTVViewAddDirect_Click);
			// 
			// menuItem20
			// 
			this.menuItem20.Index = 3;
			this.menuItem20.Text = "-";
			// 
			// menuTVViewCopyTitle
			// 
			this.menuTVViewCopyTitle.Index = 4;
			this.menuTVViewCopyTitle.Text = "タイトルのコピー";
			this.menuTVViewCopyTitle.Click += new System.EventHandler(this.menuTVViewCopyTitle_Click);
			// 
			// menuTVViewCopyContents
			// 
			this.menuTVViewCopyContents.Index = 5;
			this.menuTVViewCopyContents.Text = "内容のコピー";
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 508);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.statusBarPanel1,
            this.statusBarPanel4,
            this.statusBarPanel2,
            this.statusBarPanel3});
			this.statusBar1.ShowPanels = true;
			this.statusBar1.Size = new System.Drawing.Size(1041, 32);
			this.statusBar1.SizingGrip = false;
			this.statusBar1.TabIndex = 4;
			this.statusBar1.Text = "statusBar1";
			this.statusBar1.DrawItem += new System.Windows.Forms.StatusBarDrawItemEventHandler(this.statusBar1_DrawItem);
			// 
			// statusBarPanel1
			// 
			this.statusBarPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.statusBarPanel1.Name = "statusBarPanel1";
			this.statusBarPanel1.Style = System.Windows.Forms.StatusBarPanelStyle.OwnerDraw;
			this.statusBarPanel1.Text = "statusBarPanel1";
			this.statusBarPanel1.ToolTipText = "System.DateTime.Now.ToShortTimeString()";
			this.statusBarPanel1.Width = 693;
			// 
			// statusBarPanel4
			// 
			this.statusBarPanel4.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
			this.statusBarPanel4.Name = "statusBarPanel4";
			this.statusBarPanel4.Width = 10;
			// 
			// statusBarPanel2
			// 
			this.statusBarPanel2.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
			this.statusBarPanel2.Name = "statusBarPanel2";
			this.statusBarPanel2.Text = "System.DateTime.Now.ToShortTimeString()";
			this.statusBarPanel2.Width = 238;
			// 
			// statusBarPanel3
			// 
			this.statusBarPanel3.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
			this.statusBarPanel3.Name = "statusBarPanel3";
			this.statusBarPanel3.Text = "statusBarPanel3";
			// 
			// timer_RefreshTimer
			// 
			this.timer_RefreshTimer.Interval = 1;
			this.timer_RefreshTimer.Tick += new System.EventHandler(this.timer_RefreshTimer_Tick);
			// 
			// toolTip1
			// 
			this.toolTip1.AutoPopDelay = 10000;
			this.toolTip1.InitialDelay = 500;
			this.toolTip1.ReshowDelay = 100;
			// 
			// label_Title
			// 
			this.label_Title.BackColor = System.Drawing.SystemColors.Control;
			this.label_Title.ContextMenu = this.Label_contextMenu;
			this.label_Title.DisabledLinkColor = System.Drawing.Color.Black;
			this.label_Title.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_Title.ForeColor = System.Drawing.SystemColors.InfoText;
			this.label_Title.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.label_Title.LinkColor = System.Drawing.Color.Black;
			this.label_Title.Location = new System.Drawing.Point(264, 128);
			this.label_Title.Name = "label_Title";
			this.label_Title.Size = new System.Drawing.Size(208, 16);
			this.label_Title.TabIndex = 4;
			this.label_Title.TabStop = true;
			this.label_Title.Text = "label3";
			this.toolTip1.SetToolTip(this.label_Title, "TEST");
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(392, 696);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(120, 16);
			this.progressBar1.TabIndex = 10;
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
			// oleDbConnection1
			// 
			this.oleDbConnection1.ConnectionString = resources.GetString("oleDbConnection1.ConnectionString");
			// 
			// oleDbDeleteCommand1
			// 
			this.oleDbDeleteCommand1.CommandText = resources.GetString("oleDbDeleteCommand1.CommandText");
			this.oleDbDeleteCommand1.Connection = this.oleDbConnection1;
			this.oleDbDeleteCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_重要度", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "重要度", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_重要度", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "重要度", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_延長フラグ", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "延長フラグ", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_延長フラグ", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "延長フラグ", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_チャンネル番号", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "チャンネル番号", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_チャンネル番号", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "チャンネル番号", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_放送局名", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "放送局名", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_放送局名", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "放送局名", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_放送開始日時", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "放送開始日時", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_放送開始日時", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "放送開始日時", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_終了時刻", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "終了時刻", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_終了時刻", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "終了時刻", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_番組名", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "番組名", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_番組名", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "番組名", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_内容", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "内容", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_内容", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "内容", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_ジャンル", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "ジャンル", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_ジャンル", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ジャンル", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_URL", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "URL", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_URL", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "URL", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_検索結果", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "検索結果", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_検索結果", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "検索結果", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_放送ジャンル", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "放送ジャンル", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_放送ジャンル", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "放送ジャンル", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_実行結果", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "実行結果", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_実行結果", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "実行結果", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_コメント", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "コメント", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_コメント", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "コメント", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_放送局名2", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "放送局名2", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_放送局名2", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "放送局名2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_文字列1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "文字列1", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_文字列1", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "文字列1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_文字列2", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "文字列2", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_文字列2", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "文字列2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_数値列1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "数値列1", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_数値列1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "数値列1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_数値列2", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "数値列2", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_数値列2", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "数値列2", System.Data.DataRowVersion.Original, null)});
			// 
			// oleDbUpdateCommand1
			// 
			this.oleDbUpdateCommand1.CommandText = resources.GetString("oleDbUpdateCommand1.CommandText");
			this.oleDbUpdateCommand1.Connection = this.oleDbConnection1;
			this.oleDbUpdateCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("重要度", System.Data.OleDb.OleDbType.Integer, 0, "重要度"),
            new System.Data.OleDb.OleDbParameter("延長フラグ", System.Data.OleDb.OleDbType.Integer, 0, "延長フラグ"),
            new System.Data.OleDb.OleDbParameter("チャンネル番号", System.Data.OleDb.OleDbType.VarWChar, 0, "チャンネル番号"),
            new System.Data.OleDb.OleDbParameter("放送局名", System.Data.OleDb.OleDbType.VarWChar, 0, "放送局名"),
            new System.Data.OleDb.OleDbParameter("放送開始日時", System.Data.OleDb.OleDbType.Date, 0, "放送開始日時"),
            new System.Data.OleDb.OleDbParameter("終了時刻", System.Data.OleDb.OleDbType.Date, 0, "終了時刻"),
            new System.Data.OleDb.OleDbParameter("番組名", System.Data.OleDb.OleDbType.VarWChar, 0, "番組名"),
            new System.Data.OleDb.OleDbParameter("内容", System.Data.OleDb.OleDbType.VarWChar, 0, "内容"),
            new System.Data.OleDb.OleDbParameter("ジャンル", System.Data.OleDb.OleDbType.VarWChar, 0, "ジャンル"),
            new System.Data.OleDb.OleDbParameter("URL", System.Data.OleDb.OleDbType.VarWChar, 0, "URL"),
            new System.Data.OleDb.OleDbParameter("検索結果", System.Data.OleDb.OleDbType.VarWChar, 0, "検索結果"),
            new System.Data.OleDb.OleDbParameter("放送ジャンル", System.Data.OleDb.OleDbType.VarWChar, 0, "放送ジャンル"),
            new System.Data.OleDb.OleDbParameter("実行結果", System.Data.OleDb.OleDbType.Integer, 0, "実行結果"),
            new System.Data.OleDb.OleDbParameter("コメント", System.Data.OleDb.OleDbType.VarWChar, 0, "コメント"),
            new System.Data.OleDb.OleDbParameter("放送局名2", System.Data.OleDb.OleDbType.VarWChar, 0, "放送局名2"),
            new System.Data.OleDb.OleDbParameter("文字列1", System.Data.OleDb.OleDbType.VarWChar, 0, "文字列1"),
            new System.Data.OleDb.OleDbParameter("文字列2", System.Data.OleDb.OleDbType.VarWChar, 0, "文字列2"),
            new System.Data.OleDb.OleDbParameter("数値列1", System.Data.OleDb.OleDbType.Integer, 0, "数値列1"),
            new System.Data.OleDb.OleDbParameter("数値列2", System.Data.OleDb.OleDbType.Integer, 0, "数値列2"),
            new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_重要度", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "重要度", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_重要度", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "重要度", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_延長フラグ", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "延長フラグ", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_延長フラグ", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "延長フラグ", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_チャンネル番号", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "チャンネル番号", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_チャンネル番号", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "チャンネル番号", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_放送局名", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "放送局名", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_放送局名", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "放送局名", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_放送開始日時", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "放送開始日時", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_放送開始日時", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "放送開始日時", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_終了時刻", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "終了時刻", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_終了時刻", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "終了時刻", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_番組名", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "番組名", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_番組名", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "番組名", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_内容", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "内容", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_内容", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "内容", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_ジャンル", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "ジャンル", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_ジャンル", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ジャンル", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_URL", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "URL", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_URL", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "URL", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_検索結果", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "検索結果", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_検索結果", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "検索結果", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_放送ジャンル", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "放送ジャンル", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_放送ジャンル", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "放送ジャンル", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_実行結果", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "実行結果", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_実行結果", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "実行結果", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_コメント", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "コメント", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_コメント", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "コメント", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_放送局名2", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "放送局名2", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_放送局名2", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "放送局名2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_文字列1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "文字列1", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_文字列1", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "文字列1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_文字列2", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "文字列2", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_文字列2", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "文字列2", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_数値列1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "数値列1", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_数値列1", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "数値列1", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("IsNull_数値列2", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((System.Byte)(0)), ((System.Byte)(0)), "数値列2", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_数値列2", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "数値列2", System.Data.DataRowVersion.Original, null)});
			// 
			// oleDbInsertCommand1
			// 
			this.oleDbInsertCommand1.CommandText = resources.GetString("oleDbInsertCommand1.CommandText");
			this.oleDbInsertCommand1.Connection = this.oleDbConnection1;
			this.oleDbInsertCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("重要度", System.Data.OleDb.OleDbType.Integer, 0, "重要度"),
            new System.Data.OleDb.OleDbParameter("延長フラグ", System.Data.OleDb.OleDbType.Integer, 0, "延長フラグ"),
            new System.Data.OleDb.OleDbParameter("チャンネル番号", System.Data.OleDb.OleDbType.VarWChar, 0, "チャンネル番号"),
            new System.Data.OleDb.OleDbParameter("放送局名", System.Data.OleDb.OleDbType.VarWChar, 0, "放送局名"),
            new System.Data.OleDb.OleDbParameter("放送開始日時", System.Data.OleDb.OleDbType.Date, 0, "放送開始日時"),
            new System.Data.OleDb.OleDbParameter("終了時刻", System.Data.OleDb.OleDbType.Date, 0, "終了時刻"),
            new System.Data.OleDb.OleDbParameter("番組名", System.Data.OleDb.OleDbType.VarWChar, 0, "番組名"),
            new System.Data.OleDb.OleDbParameter("内容", System.Data.OleDb.OleDbType.VarWChar, 0, "内容"),
            new System.Data.OleDb.OleDbParameter("ジャンル", System.Data.OleDb.OleDbType.VarWChar, 0, "ジャンル"),
            new System.Data.OleDb.OleDbParameter("URL", System.Data.OleDb.OleDbType.VarWChar, 0, "URL"),
            new System.Data.OleDb.OleDbParameter("検索結果", System.Data.OleDb.OleDbType.VarWChar, 0, "検索結果"),
            new System.Data.OleDb.OleDbParameter("放送ジャンル", System.Data.OleDb.OleDbType.VarWChar, 0, "放送ジャンル"),
            new System.Data.OleDb.OleDbParameter("実行結果", System.Data.OleDb.OleDbType.Integer, 0, "実行結果"),
            new System.Data.OleDb.OleDbParameter("コメント", System.Data.OleDb.OleDbType.VarWChar, 0, "コメント"),
            new System.Data.OleDb.OleDbParameter("放送局名2", System.Data.OleDb.OleDbType.VarWChar, 0, "放送局名2"),
            new System.Data.OleDb.OleDbParameter("文字列1", System.Data.OleDb.OleDbType.VarWChar, 0, "文字列1"),
            new System.Data.OleDb.OleDbParameter("文字列2", System.Data.OleDb.OleDbType.VarWChar, 0, "文字列2"),
            new System.Data.OleDb.OleDbParameter("数値列1", System.Data.OleDb.OleDbType.Integer, 0, "数値列1"),
            new System.Data.OleDb.OleDbParameter("数値列2", System.Data.OleDb.OleDbType.Integer, 0, "数値列2")});
			// 
			// oleDbSelectCommand1
			// 
			this.oleDbSelectCommand1.CommandText = resources.GetString("oleDbSelectCommand1.CommandText");
			this.oleDbSelectCommand1.Connection = this.oleDbConnection1;
			// 
			// oleDbDataAdapter_Serch
			// 
			this.oleDbDataAdapter_Serch.DeleteCommand = this.oleDbDeleteCommand1;
			this.oleDbDataAdapter_Serch.InsertCommand = this.oleDbInsertCommand1;
			this.oleDbDataAdapter_Serch.SelectCommand = this.oleDbSelectCommand1;
			this.oleDbDataAdapter_Serch.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "SerchProgram", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("重要度", "重要度"),
                        new System.Data.Common.DataColumnMapping("延長フラグ", "延長フラグ"),
                        new System.Data.Common.DataColumnMapping("チャンネル番号", "チャンネル番号"),
                        new System.Data.Common.DataColumnMapping("放送局名", "放送局名"),
                        new System.Data.Common.DataColumnMapping("放送開始日時", "放送開始日時"),
                        new System.Data.Common.DataColumnMapping("終了時刻", "終了時刻"),
                        new System.Data.Common.DataColumnMapping("番組名", "番組名"),
                        new System.Data.Common.DataColumnMapping("内容", "内容"),
                        new System.Data.Common.DataColumnMapping("ジャンル", "ジャンル"),
                        new System.Data.Common.DataColumnMapping("URL", "URL"),
                        new System.Data.Common.DataColumnMapping("検索結果", "検索結果"),
                        new System.Data.Common.DataColumnMapping("放送ジャンル", "放送ジャンル"),
                        new System.Data.Common.DataColumnMapping("実行結果", "実行結果"),
                        new System.Data.Common.DataColumnMapping("コメント", "コメント"),
                        new System.Data.Common.DataColumnMapping("放送局名2", "放送局名2"),
                        new System.Data.Common.DataColumnMapping("文字列1", "文字列1"),
                        new System.Data.Common.DataColumnMapping("文字列2", "文字列2"),
                        new System.Data.Common.DataColumnMapping("数値列1", "数値列1"),
                        new System.Data.Common.DataColumnMapping("数値列2", "数値列2")})});
			this.oleDbDataAdapter_Serch.UpdateCommand = this.oleDbUpdateCommand1;
			// 
			// dataView1
			// 
			this.dataView1.Table = this.dataset_Serch1.SerchProgram;
			// 
			// dataset_Serch1
			// 
			this.dataset_Serch1.DataSetName = "Dataset_Serch";
			this.dataset_Serch1.Locale = new System.Globalization.CultureInfo("ja-JP");
			this.dataset_Serch1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// toolStripContainerMain
			// 
			// 
			// toolStripContainerMain.ContentPanel
			// 
			this.toolStripContainerMain.ContentPanel.Controls.Add(this.tabControl1);
			this.toolStripContainerMain.ContentPanel.Controls.Add(this.userControlFilterSplit1);
			this.toolStripContainerMain.ContentPanel.Size = new System.Drawing.Size(1041, 484);
			this.toolStripContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStripContainerMain.Location = new System.Drawing.Point(0, 0);
			this.toolStripContainerMain.Name = "toolStripContainerMain";
			this.toolStripContainerMain.Size = new System.Drawing.Size(1041, 508);
			this.toolStripContainerMain.TabIndex = 13;
			this.toolStripContainerMain.Text = "toolStripContainer1";
			// 
			// toolStripContainerMain.TopToolStripPanel
			// 
			this.toolStripContainerMain.TopToolStripPanel.Controls.Add(this.menuStrip1);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 25);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(1041, 459);
			this.tabControl1.TabIndex = 2;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.tvGetDataGridView1);
			this.tabPage1.Controls.Add(this.splitter1);
			this.tabPage1.Controls.Add(this.treeView1);
			this.tabPage1.Location = new System.Drawing.Point(4, 21);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(1033, 434);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "予約";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(167, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(10, 434);
			this.splitter1.TabIndex = 9;
			this.splitter1.TabStop = false;
			// 
			// treeView1
			// 
			this.treeView1.Dock = System.Windows.Forms.DockStyle.Left;
			this.treeView1.FullRowSelect = true;
			this.treeView1.HideSelection = false;
			this.treeView1.ImageIndex = 0;
			this.treeView1.ImageList = this.imageList1;
			this.treeView1.Location = new System.Drawing.Point(0, 0);
			this.treeView1.Name = "treeView1";
			this.treeView1.SelectedImageIndex = 0;
			this.treeView1.ShowRootLines = false;
			this.treeView1.Size = new System.Drawing.Size(167, 434);
			this.treeView1.Sorted = true;
			this.treeView1.TabIndex = 4;
			this.treeView1.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeExpand);
			this.treeView1.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeCollapse);
			this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
			this.treeView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseDown);
			this.treeView1.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeSelect);
			// 
			// tabPage_NowProgram
			// 
			this.tabPage_NowProgram.Controls.Add(this.panel_TVP);
			this.tabPage_NowProgram.Controls.Add(this.splitter12);
			this.tabPage_NowProgram.Controls.Add(this.treeView_TVP);
			this.tabPage_NowProgram.Controls.Add(this.label_Title);
			this.tabPage_NowProgram.Location = new System.Drawing.Point(4, 21);
			this.tabPage_NowProgram.Name = "tabPage_NowProgram";
			this.tabPage_NowProgram.Size = new System.Drawing.Size(1033, 434);
			this.tabPage_NowProgram.TabIndex = 2;
			this.tabPage_NowProgram.Text = "番組表";
			this.tabPage_NowProgram.UseVisualStyleBackColor = true;
			// 
			// panel_TVP
			// 
			this.panel_TVP.AutoScroll = true;
			this.panel_TVP.Controls.Add(this.groupBox_Program_Time);
			this.panel_TVP.Controls.Add(this.groupBox_Program_CH);
			this.panel_TVP.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel_TVP.Location = new System.Drawing.Point(187, 0);
			this.panel_TVP.Name = "panel_TVP";
			this.panel_TVP.Size = new System.Drawing.Size(846, 434);
			this.panel_TVP.TabIndex = 7;
			// 
			// groupBox_Program_Time
			// 
			this.groupBox_Program_Time.Controls.Add(this.comboBox_Program_Time);
			this.groupBox_Program_Time.Location = new System.Drawing.Point(384, 21);
			this.groupBox_Program_Time.Name = "groupBox_Program_Time";
			this.groupBox_Program_Time.Size = new System.Drawing.Size(186, 45);
			this.groupBox_Program_Time.TabIndex = 3;
			this.groupBox_Program_Time.TabStop = false;
			this.groupBox_Program_Time.Text = "時間帯";
			// 
			// comboBox_Program_Time
			// 
			this.comboBox_Program_Time.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Program_Time.Location = new System.Drawing.Point(6, 16);
			this.comboBox_Program_Time.MaxDropDownItems = 20;
			this.comboBox_Program_Time.Name = "comboBox_Program_Time";
			this.comboBox_Program_Time.Size = new System.Drawing.Size(174, 20);
			this.comboBox_Program_Time.TabIndex = 2;
			this.comboBox_Program_Time.SelectedIndexChanged += new System.EventHandler(this.comboBox_Program_Time_SelectedIndexChanged);
			// 
			// groupBox_Program_CH
			// 
			this.groupBox_Program_CH.Controls.Add(this.radioButton_Program_Individual);
			this.groupBox_Program_CH.Controls.Add(this.comboBox_Program_CH);
			this.groupBox_Program_CH.Controls.Add(this.radioButton_Program_All);
			this.groupBox_Program_CH.Location = new System.Drawing.Point(34, 21);
			this.groupBox_Program_CH.Name = "groupBox_Program_CH";
			this.groupBox_Program_CH.Size = new System.Drawing.Size(344, 45);
			this.groupBox_Program_CH.TabIndex = 0;
			this.groupBox_Program_CH.TabStop = false;
			this.groupBox_Program_CH.Text = conTV_View_All_CH;
			// 
			// radioButton_Program_Individual
			// 
			this.radioButton_Program_Individual.AutoSize = true;
			this.radioButton_Program_Individual.Location = new System.Drawing.Point(59, 20);
			this.radioButton_Program_Individual.Name = "radioButton_Program_Individual";
			this.radioButton_Program_Individual.Size = new System.Drawing.Size(47, 16);
			this.radioButton_Program_Individual.TabIndex = 1;
			this.radioButton_Program_Individual.TabStop = true;
			this.radioButton_Program_Individual.Text = "個別";
			this.radioButton_Program_Individual.UseVisualStyleBackColor = true;
			this.radioButton_Program_Individual.CheckedChanged += new System.EventHandler(this.radioButton_Program_Individual_CheckedChanged);
			// 
			// comboBox_Program_CH
			// 
			this.comboBox_Program_CH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Program_CH.FormattingEnabled = true;
			this.comboBox_Program_CH.Location = new System.Drawing.Point(112, 16);
			this.comboBox_Program_CH.MaxDropDownItems = 20;
			this.comboBox_Program_CH.Name = "comboBox_Program_CH";
			this.comboBox_Program_CH.Size = new System.Drawing.Size(226, 20);
			this.comboBox_Program_CH.Sorted = true;
			this.comboBox_Program_CH.TabIndex = 1;
			this.comboBox_Program_CH.SelectedIndexChanged += new System.EventHandler(this.comboBox_Program_CH_SelectedIndexChanged);
			// 
			// radioButton_Program_All
			// 
			this.radioButton_Program_All.AutoSize = true;
			this.radioButton_Program_All.Checked = true;
			this.radioButton_Program_All.Location = new System.Drawing.Point(6, 20);
			this.radioButton_Program_All.Name = "radioButton_Program_All";
			this.radioButton_Program_All.Size = new System.Drawing.Size(47, 16);
			this.radioButton_Program_All.TabIndex = 0;
			this.radioButton_Program_All.TabStop = true;
			this.radioButton_Program_All.Text = "全体";
			this.radioButton_Program_All.UseVisualStyleBackColor = true;
			this.radioButton_Program_All.CheckedChanged += new System.EventHandler(this.radioButton_Program_All_CheckedChanged);
			// 
			// splitter12
			// 
			this.splitter12.Location = new System.Drawing.Point(177, 0);
			this.splitter12.Name = "splitter12";
			this.splitter12.Size = new System.Drawing.Size(10, 434);
			this.splitter12.TabIndex = 6;
			this.splitter12.TabStop = false;
			// 
			// treeView_TVP
			// 
			this.treeView_TVP.Dock = System.Windows.Forms.DockStyle.Left;
			this.treeView_TVP.Location = new System.Drawing.Point(0, 0);
			this.treeView_TVP.Name = "treeView_TVP";
			this.treeView_TVP.Size = new System.Drawing.Size(177, 434);
			this.treeView_TVP.TabIndex = 5;
			this.treeView_TVP.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_TVP_AfterSelect);
			// 
			// menuStrip1
			// 
			this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
			this.menuStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_File,
            this.ToolStripMenuItem_Edit,
            this.ToolStripMenuItem_PrintStatusBar,
            this.ツールToolStripMenuItem,
            this.設定ToolStripMenuItem,
            this.ヘルプToolStripMenuItem});
			this.menuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.menuStrip1.Location = new System.Drawing.Point(3, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(368, 24);
			this.menuStrip1.Stretch = true;
			this.menuStrip1.TabIndex = 1;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// ToolStripMenuItem_File
			// 
			this.ToolStripMenuItem_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_DownLoad,
            this.ToolStripMenuItem_Readdldata});
			this.ToolStripMenuItem_File.Name = "ToolStripMenuItem_File";
			this.ToolStripMenuItem_File.Size = new System.Drawing.Size(51, 20);
			this.ToolStripMenuItem_File.Text = "ファイル";
			// 
			// ToolStripMenuItem_DownLoad
			// 
			this.ToolStripMenuItem_DownLoad.Name = "ToolStripMenuItem_DownLoad";
			this.ToolStripMenuItem_DownLoad.Size = new System.Drawing.Size(192, 22);
			this.ToolStripMenuItem_DownLoad.Text = "番組表ダウンロード";
			this.ToolStripMenuItem_DownLoad.Click += new System.EventHandler(this.ToolStripMenuItem_DownLoad_Click);
			// 
			// ToolStripMenuItem_Readdldata
			// 
			this.ToolStripMenuItem_Readdldata.Name = "ToolStripMenuItem_Readdldata";
			this.ToolStripMenuItem_Readdldata.Size = new System.Drawing.Size(192, 22);
			this.ToolStripMenuItem_Readdldata.Text = "番組表データ再読み込み";
			this.ToolStripMenuItem_Readdldata.Click += new System.EventHandler(this.menuItem_MainFormReadDLData_Click);
			// 
			// ToolStripMenuItem_Edit
			// 
			this.ToolStripMenuItem_Edit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_ChangeTime,
            this.ToolStripMenuItem_OptimaizeDB,
            this.ToolStripMenuItem_AddPG});
			this.ToolStripMenuItem_Edit.Name = "ToolStripMenuItem_Edit";
			this.ToolStripMenuItem_Edit.Size = new System.Drawing.Size(41, 20);
			this.ToolStripMenuItem_Edit.Text = "編集";
			// 
			// ToolStripMenuItem_ChangeTime
			// 
			this.ToolStripMenuItem_ChangeTime.Name = "ToolStripMenuItem_ChangeTime";
			this.ToolStripMenuItem_ChangeTime.Size = new System.Drawing.Size(152, 22);
			this.ToolStripMenuItem_ChangeTime.Text = "放送時間変更";
			this.ToolStripMenuItem_ChangeTime.Visible = false;
			this.ToolStripMenuItem_ChangeTime.Click += new System.EventHandler(this.menuItem_TodayView_Click);
			// 
			// ToolStripMenuItem_OptimaizeDB
			// 
			this.ToolStripMenuItem_OptimaizeDB.Name = "ToolStripMenuItem_OptimaizeDB";
			this.ToolStripMenuItem_OptimaizeDB.Size = new System.Drawing.Size(152, 22);
			this.ToolStripMenuItem_OptimaizeDB.Text = "DB最適化";
			this.ToolStripMenuItem_OptimaizeDB.Visible = false;
			this.ToolStripMenuItem_OptimaizeDB.Click += new System.EventHandler(this.menuFormMakeNewMdb_Click);
			// 
			// ToolStripMenuItem_AddPG
			// 
			this.ToolStripMenuItem_AddPG.Name = "ToolStripMenuItem_AddPG";
			this.ToolStripMenuItem_AddPG.Size = new System.Drawing.Size(152, 22);
			this.ToolStripMenuItem_AddPG.Text = "手動で番組追加";
			this.ToolStripMenuItem_AddPG.Visible = false;
			this.ToolStripMenuItem_AddPG.Click += new System.EventHandler(this.ToolStripMenuItem_AddPG_Click);
			// 
			// ToolStripMenuItem_PrintStatusBar
			// 
			this.ToolStripMenuItem_PrintStatusBar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_View_Program,
            this.ステータスバーの表示ToolStripMenuItem});
			this.ToolStripMenuItem_PrintStatusBar.Name = "ToolStripMenuItem_PrintStatusBar";
			this.ToolStripMenuItem_PrintStatusBar.Size = new System.Drawing.Size(41, 20);
			this.ToolStripMenuItem_PrintStatusBar.Text = "表示";
			// 
			// ステータスバーの表示ToolStripMenuItem
			// 
			this.ステータスバーの表示ToolStripMenuItem.Name = "ステータスバーの表示ToolStripMenuItem";
			this.ステータスバーの表示ToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
			this.ステータスバーの表示ToolStripMenuItem.Text = "ステータスバーの表示";
			this.ステータスバーの表示ToolStripMenuItem.Click += new System.EventHandler(this.menuFormStatusBar_Click);
			// 
			// ツールToolStripMenuItem
			// 
			this.ツールToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Server});
			this.ツールToolStripMenuItem.Name = "ツールToolStripMenuItem";
			this.ツールToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
			this.ツールToolStripMenuItem.Text = "ツール";
			// 
			// ToolStripMenuItem_Server
			// 
			this.ToolStripMenuItem_Server.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Server_Enable});
			this.ToolStripMenuItem_Server.Name = "ToolStripMenuItem_Server";
			this.ToolStripMenuItem_Server.Size = new System.Drawing.Size(110, 22);
			this.ToolStripMenuItem_Server.Text = "サーバー";
			// 
			// ToolStripMenuItem_Server_Enable
			// 
			this.ToolStripMenuItem_Server_Enable.Name = "ToolStripMenuItem_Server_Enable";
			this.ToolStripMenuItem_Server_Enable.Size = new System.Drawing.Size(94, 22);
			this.ToolStripMenuItem_Server_Enable.Text = "起動";
			this.ToolStripMenuItem_Server_Enable.Click += new System.EventHandler(this.ToolStripMenuItem_Server_Enable_Click);
			// 
			// 設定ToolStripMenuItem
			// 
			this.設定ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Setup_Basic,
            this.ToolStripMenuItem_Setup_DL,
            this.ToolStripMenuItem_SetupName,
            this.ToolStripMenuItem_Setup_PG,
            this.ToolStripMenuItem_Setup_Task});
			this.設定ToolStripMenuItem.Name = "設定ToolStripMenuItem";
			this.設定ToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
			this.設定ToolStripMenuItem.Text = "設定";
			// 
			// ToolStripMenuItem_Setup_Basic
			// 
			this.ToolStripMenuItem_Setup_Basic.Name = "ToolStripMenuItem_Setup_Basic";
			this.ToolStripMenuItem_Setup_Basic.Size = new System.Drawing.Size(185, 22);
			this.ToolStripMenuItem_Setup_Basic.Text = "基本設定";
			this.ToolStripMenuItem_Setup_Basic.Click += new System.EventHandler(this.menuFormSettingBasic_Click);
			// 
			// ToolStripMenuItem_Setup_DL
			// 
			this.ToolStripMenuItem_Setup_DL.Name = "ToolStripMenuItem_Setup_DL";
			this.ToolStripMenuItem_Setup_DL.Size = new System.Drawing.Size(185, 22);
			this.ToolStripMenuItem_Setup_DL.Text = "ダウンロード設定";
			this.ToolStripMenuItem_Setup_DL.Click += new System.EventHandler(this.ToolStripMenuItem_Setup_DL_Click);
			// 
			// ToolStripMenuItem_SetupName
			// 
			this.ToolStripMenuItem_SetupName.Name = "ToolStripMenuItem_SetupName";
			this.ToolStripMenuItem_SetupName.Size = new System.Drawing.Size(185, 22);
			this.ToolStripMenuItem_SetupName.Text = "放送局名設定";
			this.ToolStripMenuItem_SetupName.Click += new System.EventHandler(this.ToolStripMenuItem_SetupName_Click);
			// 
			// ToolStripMenuItem_Setup_PG
			// 
			this.ToolStripMenuItem_Setup_PG.Name = "ToolStripMenuItem_Setup_PG";
			this.ToolStripMenuItem_Setup_PG.Size = new System.Drawing.Size(185, 22);
			this.ToolStripMenuItem_Setup_PG.Text = "番組表設定";
			this.ToolStripMenuItem_Setup_PG.Click += new System.EventHandler(this.ToolStripMenuItem_Setup_PG_Click);
			// 
			// ToolStripMenuItem_Setup_Task
			// 
			this.ToolStripMenuItem_Setup_Task.Name = "ToolStripMenuItem_Setup_Task";
			this.ToolStripMenuItem_Setup_Task.Size = new System.Drawing.Size(185, 22);
			this.ToolStripMenuItem_Setup_Task.Text = "タスクスケジュールの設定";
			this.ToolStripMenuItem_Setup_Task.Visible = false;
			this.ToolStripMenuItem_Setup_Task.Click += new System.EventHandler(this.menuFormSettingTaskSchedule_Click);
			// 
			// ヘルプToolStripMenuItem
			// 
			this.ヘルプToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Version});
			this.ヘルプToolStripMenuItem.Name = "ヘルプToolStripMenuItem";
			this.ヘルプToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
			this.ヘルプToolStripMenuItem.Text = "ヘルプ";
			// 
			// ToolStripMenuItem_Version
			// 
			this.ToolStripMenuItem_Version.Name = "ToolStripMenuItem_Version";
			this.ToolStripMenuItem_Version.Size = new System.Drawing.Size(152, 22);
			this.ToolStripMenuItem_Version.Text = "バージョン情報";
			this.ToolStripMenuItem_Version.Click += new System.EventHandler(this.ToolStripMenuItem_Version_Click);
			// 
			// tvGetDataGridView1
			// 
			this.tvGetDataGridView1.AutoScroll = true;
			this.tvGetDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvGetDataGridView1.GridSortKey = 5;
			this.tvGetDataGridView1.GridSortOrder = null;
			this.tvGetDataGridView1.Location = new System.Drawing.Point(177, 0);
			this.tvGetDataGridView1.Mode_DataViewSource = true;
			this.tvGetDataGridView1.Name = "tvGetDataGridView1";
			this.tvGetDataGridView1.RowFilter = null;
			this.tvGetDataGridView1.SelectPoint = 0;
			this.tvGetDataGridView1.Size = new System.Drawing.Size(856, 434);
			this.tvGetDataGridView1.TabIndex = 1;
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
			this.userControlFilterSplit1.Size = new System.Drawing.Size(1041, 25);
			this.userControlFilterSplit1.TabIndex = 3;
			this.userControlFilterSplit1.TreeView = null;
			this.userControlFilterSplit1.Word = "";
			this.userControlFilterSplit1.OnRefresh += new TVGet.Form.UserControlFilterSplit.RefreshEventHandler(this.userControlFilterSplit1_OnRefresh);
			// 
			// ToolStripMenuItem_View_Program
			// 
			this.ToolStripMenuItem_View_Program.Name = "ToolStripMenuItem_View_Program";
			this.ToolStripMenuItem_View_Program.Size = new System.Drawing.Size(169, 22);
			this.ToolStripMenuItem_View_Program.Text = "番組表の表示";
			this.ToolStripMenuItem_View_Program.Click += new System.EventHandler(this.ToolStripMenuItem_View_Program_Click);
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(1041, 540);
			this.Controls.Add(this.toolStripContainerMain);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.statusBar1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "Form1";
			this.Text = "TVGet";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataView_AllProgram)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataset_Serch1)).EndInit();
			this.toolStripContainerMain.ContentPanel.ResumeLayout(false);
			this.toolStripContainerMain.ContentPanel.PerformLayout();
			this.toolStripContainerMain.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainerMain.TopToolStripPanel.PerformLayout();
			this.toolStripContainerMain.ResumeLayout(false);
			this.toolStripContainerMain.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage_NowProgram.ResumeLayout(false);
			this.panel_TVP.ResumeLayout(false);
			this.groupBox_Program_Time.ResumeLayout(false);
			this.groupBox_Program_CH.ResumeLayout(false);
			this.groupBox_Program_CH.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main()
		{
			//現在の環境及びバージョンを取得
			System.OperatingSystem osInf = System.Environment.OSVersion;

			// OSがWindows 2000/XPかどうかを判断
			if (osInf.Platform ==  System.PlatformID.Win32NT && osInf.Version.Major >= 5)
			{
				// Windows 2000/XPであればMutex名の先頭に[Global\]を付加
				strAppConstName = @"Global\" + strAppConstName;
			}

			// Mutexオブジェクトを作成する
			try 
			{
				// A second instance usually opens the existing named mutex without error, so the
				// WaitOne test below is what turns it away. This catch only handles a constructor
				// exception.
				mutexObject = new System.Threading.Mutex(false,strAppConstName);
			}
			catch
			{
				// 既に起動している場合
				MessageBox.Show(
					"すでに起動しています。2つ同時には起動できません。",
					"多重起動禁止"
					);
				return;
			}
			// A zero timeout tests ownership without waiting. True means no other process holds
			// the mutex and this instance may run.
			if(mutexObject.WaitOne(0, false) == true)
			{
				// 処理が成功した場合、アプリケーションを実行
				System.Windows.Forms.Application.Run(new Form1());

				// 最後に、作成したMutexを開放する
				mutexObject.ReleaseMutex();
			}
			else
			{
				// 既に起動している場合
				MessageBox.Show(
					"すでに起動しています。2つ同時には起動できません。",
					"多重起動禁止"
					);
			}
			// 必ずMutexオブジェクトを閉じる
			mutexObject.Close();
		}
		/// <summary>
		/// 起動時の初期化
		/// </summary>
		private void Form1_Load(object sender, System.EventArgs e)
		{
			//描画削除
			this.Visible = false;

			#region ////ウィンドウスプラッシュ /////
			// Splash window shown while loading. Setting Stutas changes its status text, and it is
			// disposed before the main window is made visible.
			FormStart Fstart = new FormStart();
			Fstart.Show();
			Fstart.Stutas = "データベース連結中";
			/////////////////////////////
			#endregion

			#region ////データベース接続パス設定//////////
			//データベースファイルのパス設定
			Directory.SetCurrentDirectory( System.Windows.Forms.Application.StartupPath );
			// SetCurrentDirectory above makes this the executable's folder. Every later relative
			// path depends on that: the database, the Downloader folder and its DL_DATA.txt, and
			// the log files.
			string strDataPath = System.Environment.CurrentDirectory;//Prefixドライブ番号付き
			strDataPath+="\\TVProgram.mdb";

			//パス修正ルーチン
			while(!File.Exists(strDataPath))
			{
				// Repeats until an existing file is chosen; cancelling closes the program.
				openFileDialog1.InitialDirectory = System.Environment.CurrentDirectory;
				openFileDialog1.Filter = "データベースファイル (*.mdb)|*.mdb";
				if (openFileDialog1.ShowDialog() == DialogResult.OK)
				{
					strDataPath=openFileDialog1.FileName;
				}
				else
				{
					// Closing from Load ends the application before the window is ever shown, so
					// cancelling the file dialog quits.
					Close();
					return;
				}
			}
			#endregion

			#region ////データベースの接続 //////////
			Fstart.Stutas = "データベース読み込み中";
			//データベース接続
			oleDbConnection1.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+strDataPath;
			// Loads the whole SerchProgram table into memory. Every later search, timetable build
			// and edit works on this copy until an Update writes the changes back.
			oleDbDataAdapter_Serch.Fill(dataset_Serch1);
			#endregion

			#region //保存した各種の読み込み//
			// The settings object must exist before clsDataView and every other step below that
			// reads settings.
			_XML = new XmlSettings.XML_Control();		//XMLコントロールクラス
			_dataViewEX = new clsDataView(dataView1,_XML);
			Fstart.Stutas = "設定ファイル読み込み中";
			cSearchText=new clsSearchText();
			// Loads the keyword lines that searches, renames and quick edits read and rewrite.
			cSearchText.LoadFile();
			//個人別設定読み込み
			cIniData.GetIniData();
			// The three task entries are read and the grid's task-schedule menu is built only when
			// the overall-setting flag is on. Otherwise sctTasks keeps default entries and the
			// menu item stays hidden.
			if(_XML.Setting_Mine)	//全体設定フラグ
			{
				ToolStripMenuItem_Setup_Task.Visible = true;
				for(int i=0;i<3;i++)
				{
					sctTasks[i] = cIniData.GetTasks(i);
				}
				MenuList_MakeTaskSchedule();
			}

			//ツールヒント読み込み
			toolTip1.AutoPopDelay = _XML.Form_ToolTipAutoPopDelay;
			toolTip1.InitialDelay = _XML.Form_ToolTipInitialDelay;
			toolTip1.ReshowDelay = _XML.Form_ToolTipReshowDelay;

			Fstart.Stutas = "画面設定 読み込み中";
			//ウインドウ幅の取得
			this.Size = _XML.Form_Windows_Size;
			this.WindowState = _XML.Form_Windows_State;
			this.Location = _XML.Form_Windows_Location; //Lastでセットすると２度目起動時に都合が悪い
			//ツリーに登録済みの番組検索キーワード読み込み
			LoadTreeView();
			// Initial sort state: column 1, ascending.
			intColumnNo = 1;
			booSortFlag = true;
			treeView1.Font = _XML.Form_TreeView_Font;
			string strSelect = _XML.Form_TreeView_Select;
			///////////////////////////////
			TreeNode tn = SearchNode(treeView1.Nodes[0],strSelect,0,'\\');
			treeView1.SelectedNode = tn;

			/////////////////////////////////////
			//データグリッド初期設定
			tvGetDataGridView1.Init(userControlFilterSplit1,this,true);

			//検索条件の初期設定
			userControlFilterSplit1.Setting_Read(_XML);
			/////////////////////////////////////

			Fstart.Dispose();
			#endregion

			#region //時間、端子、起動バーの表示//
			// Also starts or stops the HTTP server according to the saved timetable settings.
			Setting_Chenge();	//各種設定変更時に反映させる

			this.Visible = true;
			#endregion
			/////////////////////
			boolChangeDataView = false;
			//タイマー開始
			timer_RefreshTimer.Enabled = true;
		}
		/// <summary>
		/// 保存(FormClosing＆API_MTVStop)
		/// </summary>
		private void Form1_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Copies window, grid, tree and filter state into the settings and saves them. An
			// exception anywhere, for example with no selected node, skips the remaining steps and
			// the final Save.
			try
			{
				_XML.Form_TreeView_Select = treeView1.SelectedNode.FullPath;
				/////////////////////////////////////
				if(WindowState == FormWindowState.Normal)
				{
					// Size is stored only for a normal window, so a maximized or minimized size
					// never replaces the restored size.
					_XML.Form_Windows_Size = this.Size;
				}
				_XML.Form_Windows_State = WindowState;
				_XML.Form_Windows_Location = this.Location;
				///////////////////////////////
				_XML.Form_Column_Hight = tvGetDataGridView1.ProgramDataGridView.ColumnHeadersHeight;
				// Hidden columns are stored with order -1. Visible columns keep their width and
				// display index.
				for(int i=0;i<(int)GridData.MAX;i++)
				{
					if(!tvGetDataGridView1.ProgramDataGridView.Columns[i].Visible)
					{
						_XML.Form_Column_Order[i] = -1;
					}
					else
					{
						_XML.Form_Column_Width[i] = tvGetDataGridView1.ProgramDataGridView.Columns[i].Width;
						_XML.Form_Column_Order[i] = tvGetDataGridView1.ProgramDataGridView.Columns[i].DisplayIndex;
					}
				}

				if(tvGetDataGridView1.GridSortOrder!=null)
				{
					_XML.Form_Grid_Order = tvGetDataGridView1.GridSortOrder;
				}
				else
				{
					_XML.Form_Grid_Order = "Ascending";
				}
				// Without a sorted column, the start-time column is stored as the sort key so the
				// next start sorts by broadcast time.
				if((tvGetDataGridView1.ProgramDataGridView.SortedColumn != null))
				{
					_XML.Form_Grid_Sort_Key = tvGetDataGridView1.GridSortKey;
				}
				else
				{
					_XML.Form_Grid_Sort_Key = (int)GridData.START_TIME;
				}
				///////////////////////////////
				_XML.TreeView_Set(treeView1);
				///////////////////////////////
				_XML = userControlFilterSplit1.Setting_Write(_XML);
				///////////////////////////////
				_XML.Save();
			}
			catch
			{

			}
		}
		/// <summary>
		/// ビューリスト選択変更時
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			TabControl tc = (TabControl)sender;
			// Dispatches on the tab caption text, so these cases depend on the captions 予約 and 番組表
			// set in the designer.
			switch(tc.SelectedTab.Text)
			{
				case "予約":
					// Rebuilds the grid only if the row count under the current filter has
					// changed.
					CheckRefreshDateGridView();
					break;
				case "番組表":
					// Builds the timetable, or only moves its now-line if the span and station are
					// unchanged.
					tabPage_NowProgram_View();
					break;
			}
		}
		/// <summary>
		/// ツリービューの登録情報を読み込む
		/// </summary>
		private void LoadTreeView()
		{
			_XML.TreeView_Get(treeView1);
		}
		/// <summary>
		/// 選択時のアイコンを通常時のアイコンに合わせる
		/// </summary>
		private void treeView1_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			// Keeps the icon the same when a node is selected, since ImageIndex carries the
			// importance and folder images.
			e.Node.SelectedImageIndex = e.Node.ImageIndex;
		}
		/// <summary>
		/// ツリーが押された時にフォルダーの表示変更
		/// </summary>
		private void treeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// The all-programs node clears the tree filter. Any other node filters the grid by its
			// full path and resets the grid's selected row to 0.
			if(e.Node.FullPath == "全番組")
			{
				userControlFilterSplit1.TreeView = "";
			}
			else
			{
				userControlFilterSplit1.TreeView = e.Node.FullPath;
				tvGetDataGridView1.SelectPoint = 0;
			}
			RefreshDateGridView();
		}
		/// <summary>
		/// フォルダの表示をフォルダ付に変更
		/// </summary>
		private void treeView1_BeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			// Image 11 is the open-folder image and image 10 the closed one. Menus and the icon
			// logic treat an ImageIndex of 10 or more as a folder.
			e.Node.ImageIndex = 11;
			e.Node.SelectedImageIndex = 11;
		}
		/// <summary>
		/// フォルダの表示をフォルダ無しに変更
		/// </summary>
		private void treeView1_BeforeCollapse(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			e.Node.ImageIndex = 10;
			e.Node.SelectedImageIndex = 10;
		}
		/// <summary>
		/// ツリーを保存
		/// </summary>
		private void SaveTreeView()
		{
			_XML.TreeView_Set(treeView1);
		}
		/// <summary>
		/// パスよりノードを検索
		/// </summary>
		private TreeNode SearchNode(TreeNode tn,string strData,int intCount,char Split)
		{
			// Walks the path one segment per call. intCount is the index of the segment already
			// matched. A start node that is not segment 0 hands on to the next top node.
			TreeNode tnParents = tn;
			// Example: for the path キーワード\A\B, a top node other than キーワード passes on to its next
			// sibling. At キーワード the count becomes 1 and the child A is found. The recursive call
			// with count 1 then finds B, whose FullPath equals the path.
			string[] strPath = strData.Split(Split);
			try
			{
				//次のトップノードから探す
				if(intCount == 0 && tn.Text != strPath[0] && tn.NextNode != null)
				{
					return SearchNode(tn.NextNode,strData,0,Split);
				}
				//見つかったか？
				if(tn.FullPath == strData)
				{
					return tnParents;
				}

				/////////////////
				intCount++;
				// Scans the children for the next segment. If no child matches, the scan runs off
				// the end of the sibling chain, and the catch returns the deepest node matched in
				// that call.
				if(intCount < strPath.Length)
				{
					tnParents = tnParents.FirstNode;
					while(tnParents.Text != strPath[intCount])
					{
						tnParents = tnParents.NextNode;
					}
					tnParents = SearchNode(tnParents,strData,intCount,Split);
				}

				return tnParents;
			}
			catch
			{
				tnParents = tn;
				return tnParents;
			}
		}
		/// <summary>
		/// ツリーのノードで右クリックが押されたらメニューの表示を変更
		/// </summary>
		private void treeView1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only a right click on a node attaches the tree menu. Any other press, or a click on
			// empty space, detaches it so no menu appears.
			if(e.Button == MouseButtons.Right & treeView1.GetNodeAt(e.X,e.Y) != null)
			{
				// AfterSelect is detached while the node under the cursor is selected, so a right
				// click does not refilter the grid. It is reattached after the menu items are set.
				treeView1.AfterSelect -= new TreeViewEventHandler(this.treeView1_AfterSelect);
				treeView1.ContextMenu = Tree_ContextMenu;
				treeView1.SelectedNode = treeView1.GetNodeAt(e.X,e.Y);
				// The items shown depend on the node. The keyword root only allows adding a
				// folder, and the all-programs node allows nothing. A folder (image 10 or more)
				// allows rename, folder add and delete, and keyword add. A keyword node allows
				// rename, edit, delete and quick edit.
				if(treeView1.GetNodeAt(e.X,e.Y).Text == "キーワード")
				{
					this.menuItem_ChengeName.Visible = false;
					this.menuItem_Addfolder.Visible = true;
					this.menuItem_DelFolder.Visible = false;

					this.menuItem_AddKeyWord.Visible = false;
					this.menuItem_ChangeKeyWord.Visible = false;
					this.menuItem_DelKeyWord.Visible = false;
					this.menuTreeEasyEditKeyword.Visible = false;
				}
				else if(treeView1.GetNodeAt(e.X,e.Y).Text == "全番組")
				{
					this.menuItem_ChengeName.Visible = false;
					this.menuItem_Addfolder.Visible = false;
					this.menuItem_DelFolder.Visible = false;

					this.menuItem_AddKeyWord.Visible = false;
					this.menuItem_ChangeKeyWord.Visible = false;
					this.menuItem_DelKeyWord.Visible = false;
					this.menuTreeEasyEditKeyword.Visible = false;
				}
				else if(treeView1.GetNodeAt(e.X,e.Y).ImageIndex >= 10)
				{
					this.menuItem_ChengeName.Visible = true;
					this.menuItem_Addfolder.Visible = true;
					this.menuItem_DelFolder.Visible = true;

					this.menuItem_AddKeyWord.Visible = true;
					this.menuItem_ChangeKeyWord.Visible = false;
					this.menuItem_DelKeyWord.Visible = false;
					this.menuTreeEasyEditKeyword.Visible = false;
				}
				else
				{
					this.menuItem_ChengeName.Visible = true;
					this.menuItem_Addfolder.Visible = false;
					this.menuItem_DelFolder.Visible = false;

					this.menuItem_AddKeyWord.Visible = false;
					this.menuItem_ChangeKeyWord.Visible = true;
					this.menuItem_DelKeyWord.Visible = true;
					this.menuTreeEasyEditKeyword.Visible = true;
				}

				treeView1.AfterSelect+=new TreeViewEventHandler(this.treeView1_AfterSelect);
			}
			else
			{
				treeView1.ContextMenu = null;
			}
		}
		/// <summary>
		/// 実行ファイルを実行してダウンロードを行い指定されたフォルダに保存する
		/// </summary>
		public void DownloadThread()
		{
			// Runs on the worker thread started by ToolStripMenuItem_DownLoad_Click. Its UI work
			// goes through Invoke, so GetDLData and the keyword re-search run on the UI thread.
			ArrayList al = _XML.DownLoad_Exe;
			for(int i=0;i<al.Count;i++)
			{
				string strExe = _XML.DownLoad_Exe_Name(i);
				if(_XML.DownLoad_Exe_Enable(strExe))
				{
					try
					{
						// Each enabled downloader runs in turn and is waited for. A failure in one
						// is shown, and the rest still run.
						System.Diagnostics.Process ps = new System.Diagnostics.Process();
						// Each downloader is an executable in the Downloader folder under the
						// current directory, named by its entry in the settings list.
						ps.StartInfo.FileName = System.Environment.CurrentDirectory + "\\Downloader\\"+strExe;
						ps.Start();
						// Waiting for each process means downloaders never run at the same time.
						// It also means the log, size alarm and delete steps see only the files
						// that downloader left.
						ps.WaitForExit();

						if(_XML.DownLoad_Log)
						{
							SaveDownLoadLog();
						}
						if(_XML.DownLoad_Check)
						{
							ShowDownLoadAlarm();
						}
						if(_XML.DownLoad_Del)
						{
							DeleteDownLaodData();
						}
						// Invoke blocks this thread until GetDLData returns, so DL_DATA.txt is
						// merged after each downloader and before the next one starts.
						this.Invoke(new GetDLDataDelegate(GetDLData));
					}
					catch(Exception err)
					{
						MessageBox.Show("エラーが発生しました : " + strExe + " " + err.Message);
					}
				}
			}
			// Runs once after all downloaders. It reruns the keyword searches and re-enables the
			// download menu item.
			this.Invoke(new SearchTreeVewAllKeyWordDelegate(SearchTreeVewAllKeyWord));
		}
		/// <summary>
		/// GetDLDataが実行された時に現在選択しているフォルダ位置に戻して再検索
		/// </summary>
		private void SearchTreeVewAllKeyWord()
		{
			string strFullPath = treeView1.SelectedNode.FullPath;
			// Selecting the "キーワード" node makes menuItem_Reserch_Click match every keyword path. The
			// earlier selection is restored afterwards.
			TreeNode tn = SearchNode(treeView1.Nodes[0],"キーワード",0,'\\');
			treeView1.SelectedNode = tn;
			menuItem_Reserch_Click(null,null);
			tn = SearchNode(treeView1.Nodes[0],strFullPath,0,'\\');
			treeView1.SelectedNode = tn;
			// Re-enables the menu item that ToolStripMenuItem_DownLoad_Click disabled when the
			// download began.
			this.ToolStripMenuItem_DownLoad.Enabled = true;
		}
		/// <summary>
		/// Signatures used with Invoke, so the download thread can run these methods on the UI
		/// thread.
		/// </summary>
		private delegate void GetDLDataDelegate();
		private delegate void SearchTreeVewAllKeyWordDelegate();
		/// <summary>
		/// ダウンロードデータの列の順番
		/// </summary>
		private enum DOWNLOAD_DATA
		{
			/// <summary>
			/// Positions of the comma-separated fields in each DL_DATA.txt line. EXTEND and
			/// DOWNLOADER may be absent on shorter lines.
			/// </summary>
			START_TIME,		//0
			END_TIME,			//1
			CH_NAME,			//2
			CH_NO,				//3
			PROGRAM,			//4
			CONTENTS,			//5
			PROGRAM_GENRE,	//6
			CH_GENRE,			//7
			URL,					//8
			EXTEND,				//9
			DOWNLOADER = 11,	//11 (10 is empty)
			MAX
		};
		/// <summary>
		/// ダウンロードしたデータの取得または戻す処理
		/// </summary>
		private void GetDLData()
		{
			//ビューの変更を禁止
			while(boolChangeDataView)
			{
				//ビューの読み込みが終わるまでお待ち下さい
				System.Windows.Forms.Application.DoEvents();
			}
			// Waits for running view work to finish by pumping messages, then takes the flag
			// itself so timer ticks and refreshes stay out until the data is stored.
			boolChangeDataView = true;

			#region //データベースのヘッダ
			string txtPath,txtLin;
			Char[] split= new Char[] {','};
			string[] strValue;
			// Counts lines on the first pass to size the progress bar, then is reset to count the
			// rows merged on the second pass.
			int intMem=0;
			#endregion

			//変更不可にする
			this.Enabled=false;
			statusBarPanel4.Text = "ダウンロードデータの読み込み中";
			StreamReader sr = null;
			bool boolViewStart = false;
			try
			{
				#region //ダウンロードしたデータベースファイルを開く
				txtPath = System.Environment.CurrentDirectory;
				txtPath+="\\Downloader\\DL_DATA.txt";
				// Encoding.Default reads the file in the system ANSI code page.
				sr = new StreamReader(txtPath,System.Text.Encoding.Default);
				txtLin = sr.ReadLine();
				//行数を求める
				while(txtLin!=null)
				{
					intMem++;
					txtLin = sr.ReadLine();
				}
				// The file is read twice: once to count lines for the progress bar, and once to
				// parse them.
				sr.Close();
				//取得
				sr = new StreamReader(txtPath,System.Text.Encoding.Default);
				txtLin = sr.ReadLine();
				#endregion

				#region //検索用SQL文の作成
				// All rows are in the view, so a line for a slot already started is found and updated
				// like any other known start time and channel.
				string filter = "";
				string sort = "放送開始日時,放送局名 ASC";
				// The sort is start time then station name, the same two values passed to Find
				// below for each line.
				_dataViewEX.Start(filter,sort);
				// Records that the view was started, so the catch calls End only when Start has
				// run.
				boolViewStart = true;
				#endregion

				progressBar1.Maximum = intMem;
				progressBar1.Value = 0;
				intMem = 0;
				//ダウンロードデータのデータセット
				while(txtLin!=null)
				{
					// At most 15 fields; any further commas stay inside the last field. EXTEND and
					// DOWNLOADER are optional; a line without the first nine fields is skipped.
					strValue = txtLin.Split(split,15);
					if(strValue.Length <= (int)DOWNLOAD_DATA.URL)
					{
						//空行など欄の足りない行は読み飛ばす
						txtLin = sr.ReadLine();
						continue;
					}
					///////////////////////////////////////////////////
					if(!_XML.Channel_Is_Original(strValue[(int)DOWNLOAD_DATA.CH_NAME]))
					{
						// A station name seen for the first time is recorded among the original
						// channel names, which the timetable tree and station combo list.
						_XML.Channel_Original.Add(strValue[(int)DOWNLOAD_DATA.CH_NAME]);
					}
					// Settings fields that are still empty are filled from the line. Values
					// already configured, such as a renamed display name, are kept.
					XmlSettings.CHANNEL_LIST ch1 = _XML.Channel_List(strValue[(int)DOWNLOAD_DATA.CH_NAME]);
					//////
					if(ch1.Name=="")
					{
						ch1.Name = strValue[(int)DOWNLOAD_DATA.CH_NAME];
					}
					if(ch1.CH=="")
					{
						ch1.CH = strValue[(int)DOWNLOAD_DATA.CH_NO];
					}
					if(ch1.Genre=="")
					{
						ch1.Genre = strValue[(int)DOWNLOAD_DATA.CH_GENRE];
					}
					if(ch1.URL=="")
					{
						ch1.URL = strValue[(int)DOWNLOAD_DATA.URL];
					}
					// Writes the completed entry back. ch2 rereads it, so the row gets the
					// configured names rather than the raw ones.
					_XML.Channel_List(strValue[(int)DOWNLOAD_DATA.CH_NAME],ch1);
					/////////////////////////////////////
					XmlSettings.CHANNEL_LIST ch2 = _XML.Channel_List(strValue[(int)DOWNLOAD_DATA.CH_NAME]);
					///////////////////////////////////////////////////
					string[] strKey = new string[]{strValue[(int)DOWNLOAD_DATA.START_TIME],ch2.Name};
					int rows = _dataViewEX.Find(strKey);
					DataRowView dr;
					// An unmatched key adds a new row with importance 0. A match updates the
					// existing row in place, keeping its importance and search results.
					if(rows==-1)
					{
						//新規追加の場合
						dr = _dataViewEX.AddNew();
						dr[(int)GridData.IMPORTANT] = 0;	//重要度
					}
					else
					{
						//修正の場合
						dr = _dataViewEX.DataRow(rows);
					}
					///////////////////////////////////////////////////
					try
					{
						// The raw name from the file is always stored in its own column. The
						// display name, number and genre are taken from the settings only when
						// they are set.
						dr[(int)GridData.CH_REAL_NAME]= strValue[(int)DOWNLOAD_DATA.CH_NAME];
						if(ch2.Genre != null && ch2.Genre != "")
						{
							dr[(int)GridData.CHGENRE]= ch2.Genre;
						}
						if(ch2.Name != null && ch2.Name != "")
						{
							dr[(int)GridData.CH_NAME] = ch2.Name;
						}
						if(ch2.CH != null && ch2.CH != "")
						{
							dr[(int)GridData.CH_NO] = ch2.CH;
						}
						// An empty field in the line leaves the stored value unchanged instead of
						// blanking it.
						if(strValue[(int)DOWNLOAD_DATA.START_TIME] != null && strValue[(int)DOWNLOAD_DATA.START_TIME] != "")
						{
							dr[(int)GridData.START_TIME] = strValue[(int)DOWNLOAD_DATA.START_TIME];
						}
						if(strValue[(int)DOWNLOAD_DATA.END_TIME] != null && strValue[(int)DOWNLOAD_DATA.END_TIME] != "")
						{
							dr[(int)GridData.END_TIME] = strValue[(int)DOWNLOAD_DATA.END_TIME];
						}
						if(strValue[(int)DOWNLOAD_DATA.PROGRAM] != null && strValue[(int)DOWNLOAD_DATA.PROGRAM] != "")
						{
							dr[(int)GridData.PGNAME]= strValue[(int)DOWNLOAD_DATA.PROGRAM];
						}
						if(strValue[(int)DOWNLOAD_DATA.CONTENTS] != null && strValue[(int)DOWNLOAD_DATA.CONTENTS] != "")
						{
							// Text of 255 characters or more is cut to its first 254; for example,
							// a 300-character description is stored as 254 characters.
							if(strValue[(int)DOWNLOAD_DATA.CONTENTS].Length >= 255)
							{
								strValue[(int)DOWNLOAD_DATA.CONTENTS] = strValue[(int)DOWNLOAD_DATA.CONTENTS].Substring(0,254);
							}
							dr[(int)GridData.CONTENTS] = strValue[(int)DOWNLOAD_DATA.CONTENTS];
						}
						if(strValue[(int)DOWNLOAD_DATA.PROGRAM_GENRE] != null && strValue[(int)DOWNLOAD_DATA.PROGRAM_GENRE] != "")
						{
							dr[(int)GridData.GENRE] = strValue[(int)DOWNLOAD_DATA.PROGRAM_GENRE];
						}
						if(strValue[(int)DOWNLOAD_DATA.URL] != null && strValue[(int)DOWNLOAD_DATA.URL] != "")
						{
							dr[(int)GridData.URL] = strValue[(int)DOWNLOAD_DATA.URL];
						}
						// A missing or empty extension field sets the flag to 0.
						if( strValue.Length>(int)DOWNLOAD_DATA.EXTEND && strValue[(int)DOWNLOAD_DATA.EXTEND]!=null && strValue[(int)DOWNLOAD_DATA.EXTEND]!="")
						{
							dr[(int)GridData.EXTENSION] = strValue[(int)DOWNLOAD_DATA.EXTEND];
						}
						else
						{
							dr[(int)GridData.EXTENSION] = 0;
						}
						if( strValue.Length>(int)DOWNLOAD_DATA.DOWNLOADER && strValue[(int)DOWNLOAD_DATA.DOWNLOADER]!=null && strValue[(int)DOWNLOAD_DATA.DOWNLOADER]!="")
						{
							//ダウンロードした実行ファイルの名前
							dr[(int)GridData.DOWNLOADER] = strValue[(int)DOWNLOAD_DATA.DOWNLOADER];
						}
					}
					catch
					{
						//エラーが発生したらスルー
					}
					// Ends the edit so a newly added row is committed to the table before the next
					// line's Find.
					dr.EndEdit();
					intMem++;
					progressBar1.Value = intMem;
					// DoEvents keeps the window painting and the progress bar moving. Input is
					// already blocked because Enabled is false.
					System.Windows.Forms.Application.DoEvents();
					txtLin = sr.ReadLine();
				}

				statusBarPanel4.Text = "ダウンロードデータの登録中"+"　　";
				///////////////////////////////
				oleDbDataAdapter_Serch.Update(dataset_Serch1,"SerchProgram");
				///////////////////////////////
				_dataViewEX.End();
				sr.Close();
			}
			catch(Exception err)
			{
				//読み込めなかった時はファイルと（取っていれば）ビューを放して知らせる
				if(sr!=null)
				{
					sr.Close();
				}
				if(boolViewStart)
				{
					_dataViewEX.End();
				}
				MessageBox.Show("エラーが発生しました : " + err.Message);
			}

			#region ////画面表示の復元//////
			// Runs after both success and failure, so the form, the status text and the busy flag
			// are always restored.
			this.Enabled=true;
			statusBarPanel4.Text="";
			this.progressBar1.Value=0;
			boolChangeDataView = false;
			// The refresh comes after the flag is cleared, since RefreshDateGridView returns at
			// once while the flag is set.
			this.RefreshDateGridView();
			#endregion
		}
		/// <summary>
		/// ログを取る(ht*)
		/// </summary>
		private void SaveDownLoadLog()
		{
			// Appends one line per *.ht* file in the download folder to DownLoad.log: the file
			// name, its size in bytes and its last write time, separated by tabs.
			string logPath;
			//ログファイルを作る
			logPath =  System.Environment.CurrentDirectory;
			logPath+="\\DownLoad.log";
			string fPath =  System.Environment.CurrentDirectory;
			fPath+="\\Downloader\\Download\\";
			// DirectoryInfoオブジェクトの作成
			System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(fPath);
			// 指定したディレクトリ内のすべてのファイルとディレクトリの取得
			System.IO.StreamWriter sw = new System.IO.StreamWriter(logPath,true,System.Text.Encoding.Default);
			foreach (System.IO.FileInfo fi in di.GetFiles("*.ht*")){
				string str = fi.Name +"\t\t\t\t"+fi.Length.ToString() +"\t\t"+fi.LastWriteTime.ToString();
				sw.WriteLine(str);
			}
			sw.Close();
		}
		/// <summary>
		/// ダウンロードデータを削除
		/// </summary>
		private void DeleteDownLaodData()
		{
			// Deletes every *.ht* file in the download folder. DownloadThread calls this after the
			// log and size alarm, so those steps see the files first.
			string strPath = System.Environment.CurrentDirectory;
			strPath+="\\Downloader\\Download\\";
			// DirectoryInfoオブジェクトの作成
			System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(strPath);
			// 指定したディレクトリ内のすべてのファイルとディレクトリの取得
			foreach (System.IO.FileInfo fi in di.GetFiles("*.ht*"))
			{
				//ダウンロードデータの削除
				System.IO.File.Delete(fi.FullName);
			}
		}
		/// <summary>
		/// ダウンロードしたバイト数が指定以下の場合はログに取る
		/// </summary>
		private void ShowDownLoadAlarm()
		{
			// Collects files no larger than DownLoad_Size bytes. With a limit of 1000, a 512-byte
			// file is listed and a 4000-byte one is not.
			string logPath;
			string strLog=null;
			logPath = System.Environment.CurrentDirectory;
			logPath+="\\Downloader\\Download\\";
			// DirectoryInfoオブジェクトの作成
			System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(logPath);
			// 指定したディレクトリ内のすべてのファイルとディレクトリの取得
			foreach (System.IO.FileInfo fi in di.GetFiles("*.ht*"))
			{
				//bytesize以下ならログに追加して表示
				if(fi.Length <= _XML.DownLoad_Size)
				{
					strLog += fi.Name+"\t\t\t"+fi.Length.ToString() +"\t\t"+fi.LastWriteTime.ToString()+"\r\n";
				}
			}
			// strLog stays null when no file is small enough, so nothing is written to the log and
			// no window opens.
			if(strLog!=null)
			{
				logPath = System.Environment.CurrentDirectory;
				logPath+="\\DownLoadAlarm.log";
				//ログファイルを作りデータを書き込む
				StreamWriter sw = new StreamWriter(logPath,true,System.Text.Encoding.Default);
				sw.Write(strLog);
				sw.Close();
				//ログを画面に表示させる
				FormViewAlarm fva = new FormViewAlarm();
				fva.textBox.Text = strLog;
				fva.Show();
			}
		}
		/// <summary>
		/// データベースから検索する
		/// </summary>
		/// <param name="intSerchPos"></param>
		private void SearchData(int intSerchPos)
		{
			// Checks programs that have not ended against keyword line intSerchPos. Each match
			// gets the keyword path and a comma appended to its search-result column, and its
			// importance raised to the keyword's level if it was lower.
			boolChangeDataView = true;
			string sort = "放送開始日時 ASC";
			// Only programs whose end time is at or after the current minute are scanned.
			string filter = "(終了時刻 >= '"+DateTime.Now.ToString("yyyy/MM/dd HH:mm")+"')";
			_dataViewEX.Start(filter,sort);

			int intCount = _dataViewEX.Count();
			progressBar1.Maximum = intCount;
			progressBar1.Value = 0;
			statusBarPanel4.Text = cSearchText.GetKeyWords(intSerchPos,0);
			for(int i=0;i<intCount;i++)
			{
				/////////////////
				if(cSearchText.SearchWord(_dataViewEX,filter,sort,i,intSerchPos,0))
				{
					// A program whose search result already contains this path and comma is left
					// unchanged, so rerunning a search adds no second entry.
					string strKeyWord = cSearchText.GetKeyWords(intSerchPos,0) + ',';
					string strSearch = _dataViewEX.Data(i,(int)GridData.SEARCH);
					if(strSearch.IndexOf(strKeyWord) == -1)
					{
						//重要度は高いほうを残す
						if(Convert.ToInt32(_dataViewEX.Data(i,(int)GridData.IMPORTANT)) < Convert.ToInt32(cSearchText.GetKeyWord_Important(intSerchPos)))
						{
							_dataViewEX.Edit(i,(int)GridData.IMPORTANT,cSearchText.GetKeyWord_Important(intSerchPos));
						}
						_dataViewEX.Edit(i,(int)GridData.SEARCH,strSearch + strKeyWord);
					}
				}
				progressBar1.Value = i;
				System.Windows.Forms.Application.DoEvents();
			}
			/////////////////
			///////////////////////////////
			oleDbDataAdapter_Serch.Update(dataset_Serch1,"SerchProgram");

			boolChangeDataView = false;
			/////////////////
			_dataViewEX.End();
			progressBar1.Value = 0;
			//リフレッシュしないと表示されない
			progressBar1.Refresh();
			statusBarPanel4.Text = "";
		}
		/// <summary>
		/// 更新以下全ての指定に反応
		/// </summary>
		private void userControlFilterSplit1_OnRefresh()
		{
			RefreshDateGridView();
		}
		/// <summary>
		/// ダウンロード実行
		/// </summary>
		private void ToolStripMenuItem_DownLoad_Click(object sender, System.EventArgs e)
		{
			// Old rows are deleted first, on the UI thread, before the worker thread starts.
			if(_XML.Setting_DB_Auto_Del)
			{
				OldDataAllDelete();
			}
			//ダウンロード実行時刻を記録する
			DateTime dt = new DateTime();
			dt = DateTime.Now;
			// Records when this run started in the settings and saves them straight away.
			_XML.DownLoad_LastTime = dt;
			_XML.Save();
			// Disabled until SearchTreeVewAllKeyWord re-enables it, so the menu cannot start a
			// second download while one runs.
			ToolStripMenuItem_DownLoad.Enabled = false;
			// Worker thread. DownloadThread sends its UI work back to this thread through Invoke.
			System.Threading.Thread thw = new System.Threading.Thread(new System.Threading.ThreadStart(DownloadThread));
			thw.Start();
		}
		/// <summary>
		/// ダウンロード設定
		/// </summary>
		private void ToolStripMenuItem_Setup_DL_Click(object sender, System.EventArgs e)
		{
			// The dialog edits a copy of the settings, and _XML is replaced by its result only
			// when OK is pressed.
			FormDownload_Setting setting = new FormDownload_Setting(_XML);
			//設定画面の表示
			if (setting.ShowDialog(this)== DialogResult.OK)	//okの時
			{
				_XML = setting.Save();
				_XML.Save();
			}
			//ダイアログ破棄
			setting.Dispose();
		}
		/// <summary>
		/// ch名設定
		/// </summary>
		private void ToolStripMenuItem_SetupName_Click(object sender, System.EventArgs e)
		{
			FormChName newform = new FormChName(_XML);
			//設定画面の表示
			if (newform.ShowDialog(this)== DialogResult.OK)	//okの時
			{
				// Check is read before Save. The list of station names it returns goes to
				// CHNameReflect to update the stored rows.
				ArrayList al = newform.Check();
				///////////////////////////////
				_XML = newform.Save();
				_XML.Save();
				///////////////////////////////
				CHNameReflect(al);
			}
			//ダイアログ破棄
			newform.Dispose();
		}
		/// <summary>
		/// 基本設定
		/// </summary>
		private void menuFormSettingBasic_Click(object sender, System.EventArgs e)
		{
			// The result of Save is not assigned to _XML. Setting_Chenge then reapplies the menus
			// and the server state from _XML.
			FormBaseSetup fbsSeting = new FormBaseSetup(_XML);

			//設定画面の表示
			if(fbsSeting.ShowDialog()==DialogResult.OK)
			{
				//OKの時
				fbsSeting.Save();
				Setting_Chenge();
			}
			//ダイアログ破棄
			fbsSeting.Dispose();
		}
		/// <summary>
		/// 放送局設定の変更ファンクション
		/// </summary>
		/// <param name="al"></param>
		private void CHNameReflect(ArrayList al)
		{
			// Updates channel number, genre and display name for programs not yet ended, for each
			// station name in al. The values come from the current settings.
			int Maximum = al.Count;
			#region ////データベースのヘッダ//////////
			string filter;
			int count;
			#endregion

			//変更不可にする
			this.Enabled=false;

			#region //プログレスバーの準備
			progressBar1.Maximum = Maximum;
			progressBar1.Value = 0;
			statusBarPanel4.Text = "放送局名の変更中";
			#endregion

			bool booChangeFiled;
			for(int i=0;i<Maximum;i++)
			{
				////////////////////////////////
				string str=al[i].ToString();
				////////////////////////////////
				#region //検索用SQL文の作成
				filter="(終了時刻 >= '"+DateTime.Now.ToString("yyyy/MM/dd HH:mm")+"') AND (放送局名2 = '"+str+"')";
				string sort = "";
				this._dataViewEX.Start(filter,sort);
				count = _dataViewEX.Count();//番組数
				booChangeFiled = false;
				// booChangeFiled is reset once per station, not once per row. The loop therefore
				// stops only if the last row already matches the settings; once any row has
				// changed, every remaining row is visited.
				for(int intMem=count-1;intMem>=0;intMem--)
				{
					DataRowView dr = _dataViewEX.DataRow(intMem);

					XmlSettings.CHANNEL_LIST ch2 = _XML.Channel_List(str);
					if(ch2.CH!=null && ch2.CH!="" && dr[(int)GridData.CH_NO].ToString()!=ch2.CH)
					{
						dr[(int)GridData.CH_NO]=ch2.CH;
						//書き換えがおきたならそれを保存
						booChangeFiled=true;
					}
					if(ch2.Genre!=null && ch2.Genre!="" && dr[(int)GridData.CHGENRE].ToString()!=ch2.Genre)
					{
						dr[(int)GridData.CHGENRE]=ch2.Genre;
						booChangeFiled=true;
					}
					if(ch2.Name!=null && ch2.Name!="" && dr[(int)GridData.CH_NAME].ToString()!=ch2.Name)
					{
						dr[(int)GridData.CH_NAME]=ch2.Name;
						booChangeFiled=true;
					}
					if(booChangeFiled==false)
					{
						break;
					}
				}
				#endregion
				// Writes back only when some row of this station changed.
				if(booChangeFiled==true)
				{
					oleDbDataAdapter_Serch.Update(dataset_Serch1,"SerchProgram");
				}
				//データセットを開放
				_dataViewEX.End();
				progressBar1.Value = i;
				System.Windows.Forms.Application.DoEvents();
			}

			#region ////画面表示の復元//////
			this.progressBar1.Value=0;
			//リフレッシュしないと表示されない
			this.progressBar1.Refresh();
			statusBarPanel4.Text="";
			#endregion
			#region ////再表示開始//////
			this.Enabled=true;
			#endregion
			RefreshDateGridView();
		}
		/// <summary>
		/// 個人設定にする予約設定、個人設定にするとＤＢからの引用になる
		/// </summary>
		private void menuFormSettingTaskSchedule_Click(object sender, System.EventArgs e)
		{
			// Copies the three entries into the dialog. On OK it copies them back, stores each in
			// the INI data, rebuilds the grid's task menu and writes the INI file.
			FormSettingTaskSchedule formSettingTaskSchedule = new FormSettingTaskSchedule();
			for(int i=0;i<3;i++)
			{
				formSettingTaskSchedule.sctTasks[i] = sctTasks[i];
			}
			formSettingTaskSchedule.cIniData = cIniData;
			if(formSettingTaskSchedule.ShowDialog(this) == DialogResult.OK)
			{
				for(int i=0;i<3;i++)
				{
					sctTasks[i] = formSettingTaskSchedule.sctTasks[i];
				}
				for(int n1=0;n1<3;n1++)
				{
					cIniData.SetTasks(sctTasks[n1],n1);
				}
				MenuList_MakeTaskSchedule();
				cIniData.SetIniData();
			}
			formSettingTaskSchedule.Dispose();
		}
		/// <summary>
		/// データベース最適化して、古いＤＢはバックアップとも保存しておく
		/// </summary>
		private void menuFormMakeNewMdb_Click(object sender, System.EventArgs e)
		{
			// Compacts TVProgram.mdb into TVProgram_New.mdb with the Jet engine. The old file is
			// renamed to a Backup file stamped with year, month, day, hour and minute digits, the
			// new file takes its place, and the dataset is refilled.
			string strPath1;

			//MDBファイルのパスを指定
			strPath1 = System.Environment.CurrentDirectory;

			string strDataPath = strPath1 + "\\TVProgram.mdb";
			string strDataPath_New = strPath1 + "\\TVProgram_New.mdb";

			this.boolChangeDataView = true;
			this.Enabled = false;
			try
			{
				JetEngine j = new JetEngineClass();
				string srcCon = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+strDataPath;
				string destCon = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+strDataPath_New;
				j.CompactDatabase(srcCon, destCon);

				//古いファイルはバックアップとして残す
				string strBackupPath = strPath1+"\\Backup"+System.DateTime.Now.ToString("yyMMddHHmm") + ".mdb";
				// File.Move throws if the backup name already exists, for example on two runs in
				// the same minute. The catch then shows the error.
				System.IO.File.Move(strDataPath,strBackupPath);
				System.IO.File.Move(strDataPath_New,strDataPath);

				while(!File.Exists(strPath1 + "\\TVProgram.mdb"))
				{
					openFileDialog1.InitialDirectory = System.Environment.CurrentDirectory;
					openFileDialog1.Filter = "データベースファイル (*.mdb)|*.mdb";
					if (openFileDialog1.ShowDialog() == DialogResult.OK)
					{
						strPath1=openFileDialog1.FileName;
					}
				}
				//再登録
				oleDbConnection1.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+strDataPath;
				// Fill reloads the rows from the compacted file into the existing dataset.
				oleDbDataAdapter_Serch.Fill(dataset_Serch1);
				System.Console.WriteLine("データベースの最適化が完了しました");
			}
			catch(Exception err)
			{
				MessageBox.Show("エラーが発生しました : " + err.Message + "\n再起動してください");
			}

			this.boolChangeDataView = false;
			this.Enabled = true;
		}
		/// <summary>
		/// ステータスバーの表示
		/// </summary>
		private void menuFormStatusBar_Click(object sender, System.EventArgs e)
		{
			if(this.statusBar1.Visible)
			{
				this.statusBar1.Visible=false;
			}
			else
			{
				this.statusBar1.Visible=true;
			}
		}
		/// <summary>
		/// 本日時点の時間を変更
		/// </summary>
		private void menuItem_TodayView_Click(object sender, System.EventArgs e)
		{
			// Shifts the start and end times of one station's programs by numericUpDown_Late
			// minutes. The range runs from the dialog's start time to the end of the last checked
			// list item before the first unchecked one.
			FormChangeProgram fcp = new FormChangeProgram(dataView_AllProgram,DateTime.Now,"日本テレビ",cIniData,cChaName,clsAllCh);
			//設定画面の表示
			if (fcp.ShowDialog(this)== DialogResult.OK && fcp.listView1.Items[0].Checked)	//okの時
			{
				// k stops at the first unchecked item. The end-time text in sub-item 6 of that
				// item sets the range end.
				int k=0;
				for(k=0;k<fcp.listView1.Items.Count;k++)
				{
					if( ! fcp.listView1.Items[k].Checked)
					{
						break;
					}
				}
				//変更終了時間取得
				DateTime enddt = Convert.ToDateTime(fcp.listView1.Items[k].SubItems[6].Text);
				DateTime startdt = fcp.timeStartTime;
				//旧データキャッシュ
				DataTable dataTable = dataView1.Table;
				string oldSort = dataView1.Sort;
				string oldFilter = dataView1.RowFilter;
				dataView1.Table = dataset_Serch1.SerchProgram;
				dataView1.Sort = "放送開始日時  ASC";
				dataView1.RowFilter = "(終了時刻 >= '"+startdt.ToString("yyyy/MM/dd HH:mm")+"') AND (放送開始日時 <= '"+ enddt.ToString("yyyy/MM/dd HH:mm")+"') AND (放送局名 = '"+fcp.comboBox_CH.Text+"')";
				// Walks from the last row, since edited rows may reorder within the start-sorted
				// view or leave the filter.
				for(int intCount=dataView1.Count-1;intCount>=0;intCount--)
				{
					DateTime dtTime = Convert.ToDateTime(dataView1[intCount]["放送開始日時"].ToString());
					// With a delay of 5, a program from 21:00 to 21:54 becomes 21:05 to 21:59.
					dtTime = dtTime.AddMinutes((double)fcp.numericUpDown_Late.Value);
					dataView1[intCount]["放送開始日時"] = dtTime.ToString("yyyy/MM/dd HH:mm");
					dtTime = Convert.ToDateTime(dataView1[intCount]["終了時刻"].ToString());
					dtTime = dtTime.AddMinutes((double)fcp.numericUpDown_Late.Value);
					dataView1[intCount]["終了時刻"] = dtTime.ToString("yyyy/MM/dd HH:mm");
				}
				//更新
				oleDbDataAdapter_Serch.Update(dataset_Serch1,"SerchProgram");
				//現ディスプレイDataViewを戻す
				dataView1.Table = dataTable;
				dataView1.Sort = oldSort;
				dataView1.RowFilter = oldFilter;

				// The same shift is applied to the first k rows of dataView_AllProgram for that
				// station.
				DataView dv = dataView_AllProgram;
				dv.RowFilter = "(終了時刻 >= '"+startdt.ToString("yyyy/MM/dd HH:mm")+"') AND (放送局名 = '"+fcp.comboBox_CH.Text+"')";
				for(int intCount=k-1;intCount>=0;intCount--)
				{
					DateTime dtTime = Convert.ToDateTime(dv[intCount]["放送開始日時"].ToString());
					dtTime = dtTime.AddMinutes((double)fcp.numericUpDown_Late.Value);
					dv[intCount]["放送開始日時"] = dtTime.ToString("yyyy/MM/dd HH:mm");
					dtTime = Convert.ToDateTime(dv[intCount]["終了時刻"].ToString());
					dtTime = dtTime.AddMinutes((double)fcp.numericUpDown_Late.Value);
					dv[intCount]["終了時刻"] = dtTime.ToString("yyyy/MM/dd HH:mm");
				}

				// Clearing the title forces tabPage_NowProgram_View to rebuild instead of taking
				// its unchanged-span shortcut.
				this.label_Title.Text="";
				tabPage_NowProgram_View();
			}
		}
		/// <summary>
		/// メインフォームでデータベースを読み直す
		/// </summary>
		private void menuItem_MainFormReadDLData_Click(object sender, System.EventArgs e)
		{
			// Re-reads the last DL_DATA.txt without running any downloader and without rerunning
			// the keyword searches.
			GetDLData();
		}
		/// <summary>
		/// ステータスバー表示
		/// </summary>
		private void statusBar1_DrawItem(object sender, System.Windows.Forms.StatusBarDrawItemEventArgs sbdevent)
		{
			// The first panel is owner-drawn, so each repaint moves progressBar1, a child of the
			// form, over that panel. It sits four pixels below the panel's top and is four pixels
			// shorter.
			StatusBar stat = (StatusBar)sender;
			Rectangle rect = sbdevent.Bounds;
			progressBar1.SetBounds(stat.Location.X + rect.X,stat.Location.Y + rect.Y + 4,rect.Width,rect.Height-4);
		}
		/// <summary>
		/// ツリーのノードで右クリックが押され名前の変更が押されたらそのノードを変更する
		/// </summary>
		private void menuItem_ChengeName_Click(object sender, System.EventArgs e)
		{
			// Renames a tree node and rewrites the stored paths: the search-result text in the
			// database, the keyword file and the saved tree.
			boolChangeDataView = true;
			NameDialog dlg = new NameDialog();
			dlg.textBox_Name.Text = treeView1.SelectedNode.Text;
			if( dlg.ShowDialog(this) == DialogResult.OK)
			{
				string strViewName = treeView1.SelectedNode.Text;
				string strChageName = dlg.textBox_Name.Text;
				// An unchanged name returns without touching any data, after clearing the busy
				// flag.
				if(strViewName==strChageName)
				{
					dlg.Dispose();
					boolChangeDataView = false;
					return;
				}
				string KeyWord = treeView1.SelectedNode.FullPath;
				//検索用SQL文の作成
				string sort = "検索結果 ASC";
				// Selects every row whose search-result text contains the node's full path.
				string filter = "(検索結果 LIKE '%"+KeyWord+"%')";
				_dataViewEX.Start(filter,sort);
				int count = _dataViewEX.Count();
				progressBar1.Maximum = count;
				progressBar1.Value = 0;
				statusBarPanel4.Text = "DB修正中";
				#region //現状における検索結果のキーワード情報を書き換える//
				for(int i=0;i<count;i++)
				{
					// Always edits index 0. An edited row no longer contains the old path and
					// drops out of the LIKE filter, so the next match moves to the front. For
					// example, キーワード\ドラマ renamed to 映画 becomes キーワード\映画 in each row.
					string str = _dataViewEX.Data(0,(int)GridData.SEARCH);
					// The old full path is replaced by the new one, so a parent folder whose name
					// holds the old name keeps it.
					_dataViewEX.Edit(0,(int)GridData.SEARCH,str.Replace(KeyWord,KeyWord.Substring(0,KeyWord.Length-strViewName.Length)+strChageName));
					progressBar1.Value+=1;
					Application.DoEvents();
				}

				///////////////////////////////
				oleDbDataAdapter_Serch.Update(dataset_Serch1,"SerchProgram");
				///////////////////////////////////////////////
				_dataViewEX.End();
				#endregion

				//キーワード情報を書き換える
				cSearchText.ChengeKeyWord_Name(KeyWord,strViewName,strChageName);
				// Renames the path in the keyword lines and writes the keyword file.
				cSearchText.SaveFile();
				//ツリービューを書き換える
				treeView1.SelectedNode.Text = strChageName;
				SaveTreeView();
				//ビューを再表示
				userControlFilterSplit1.TreeView = treeView1.SelectedNode.FullPath;
				#region ////画面表示の復元//////
				this.progressBar1.Value=0;
				//リフレッシュしないと表示されない
				this.progressBar1.Refresh();
				this.statusBarPanel4.Text="";
				#endregion
			}
			dlg.Dispose();
			boolChangeDataView = false;
		}
		/// <summary>
		///  データ検索を実行
		/// </summary>
		private void menuItem_Reserch_Click(object sender, System.EventArgs e)
		{
			// Reruns the search for every keyword line whose path contains the selected node's
			// full path, so a folder reruns every keyword beneath it.
			boolChangeDataView = true;
			//変更不可にする
			this.Enabled=false;
			for(int i=0;i<cSearchText.GetLineCount;i++)
			{
				string strName = cSearchText.GetKeyWords(i,0);
				// Matching is by substring. The path キーワード\A is found in both キーワード\A\x and
				// キーワード\AB.
				int indValue = strName.IndexOf(treeView1.SelectedNode.FullPath);
				if(indValue > -1)
				{
					SearchData(i);
					TreeNode tn = SearchNode(treeView1.Nodes[0],strName,0,'\\');
					// Black marks a keyword as searched. Quick-adding a word from the grid colours
					// the node red.
					tn.ForeColor = System.Drawing.Color.Black;
				}
			}
			//変更可にする
			this.Enabled=true;
			boolChangeDataView = false;

			RefreshDateGridView();
		}
		/// <summary>
		/// 追加用のフォルダーを作る
		/// </summary>
		private void menuItem_Addfolder_Click(object sender, System.EventArgs e)
		{
			NameDialog dlg = new NameDialog();
			dlg.textBox_Name.Text = "新しいフォルダ";
			if( dlg.ShowDialog(this) == DialogResult.OK)
			{
				// A folder is a node with image 10. Only the tree is saved; the keyword file gets
				// no line for it.
				TreeNode tn = treeView1.SelectedNode.Nodes.Add(dlg.textBox_Name.Text);
				tn.ImageIndex = 10;
				tn.SelectedImageIndex = 10;

				SaveTreeView();
			}
			dlg.Dispose();
		}
		/// <summary>
		/// キーワードを削除
		/// </summary>
		private void menuItem_DelKeyWord_Click(object sender, System.EventArgs e)
		{
			// Also bound to the folder delete item. It removes the keyword data for the node's
			// path, then the node with any children, then saves the tree.
			cSearchText.DelLineData(treeView1.SelectedNode.FullPath);
			treeView1.SelectedNode.Remove();
			SaveTreeView();
		}
		/// <summary>
		/// 追加用のキーワードを作る
		/// </summary>
		private void menuItem_AddKeyWord_Click(object sender, System.EventArgs e)
		{
			NameDialog dlg = new NameDialog();
			dlg.textBox_Name.Text = "新しいキーワード";
			if( dlg.ShowDialog(this) == DialogResult.OK)
			{
				TreeNode tn = treeView1.SelectedNode.Nodes.Add(dlg.textBox_Name.Text);
				tn.ImageIndex = 0;
				tn.SelectedImageIndex = 0;

				SaveTreeView();
				//検索キーワードを作る
				cSearchText.AddLineData(treeView1.SelectedNode.FullPath+"\\"+dlg.textBox_Name.Text+",0,"+((int)SEARCH_NO.PG_CH).ToString()+",");
				cSearchText.SaveFile();
			}
			dlg.Dispose();
		}
		/// <summary>
		/// キーワードを変更する
		/// </summary>
		private void menuItemTreeKeyWord_Click(object sender, System.EventArgs e)
		{
			// Opens the keyword editor on the first line whose path contains the node's path. If
			// there is none, a line for the node is added first and the editor opens on it.
			int indVvalue=-1;
			for(int i1=0;i1<cSearchText.GetLineCount;i1++)
			{
				indVvalue = cSearchText.GetKeyWords(i1,0).IndexOf(treeView1.SelectedNode.FullPath);
				if(indVvalue > -1)
				{
					FormKeyWord fk = new FormKeyWord(i1);
					fk.ShowDialog(this);
					// The keyword file is reloaded after the editor closes. The node icon is then
					// set from the keyword's importance, which also indexes the image list.
					cSearchText.LoadFile();
					treeView1.SelectedNode.ImageIndex = Convert.ToInt32(cSearchText.GetKeyWord_Important(i1));
					treeView1.SelectedNode.SelectedImageIndex = Convert.ToInt32(cSearchText.GetKeyWord_Important(i1));
					break;
				}
			}
			if(indVvalue == -1)
			{
				cSearchText.AddLineData(treeView1.SelectedNode.FullPath+",0,"+((int)SEARCH_NO.PG_CH).ToString()+",");
				cSearchText.SaveFile();
				FormKeyWord fk = new FormKeyWord(cSearchText.GetLineCount-1);
				fk.ShowDialog(this);
				cSearchText.LoadFile();
				treeView1.SelectedNode.ImageIndex = Convert.ToInt32(cSearchText.GetKeyWord_Important(cSearchText.GetLineCount-1));
				treeView1.SelectedNode.SelectedImageIndex = Convert.ToInt32(cSearchText.GetKeyWord_Important(cSearchText.GetLineCount-1));
			}
		}
		/// <summary>
		/// 簡易編集フォームを作る
		/// </summary>
		private void menuTreeEasyEditKeyword_Click(object sender, System.EventArgs e)
		{
			char[] split= new Char[] {'|'};
			string[] strValue;
			string strTxt = "";
			// ProgramPos returns two indexes into the keyword data. They are used both to read the
			// word list and to write it back.
			int[] intPoint = cSearchText.ProgramPos(treeView1.SelectedNode.FullPath);
			FormEasyEditKeyword fe = new FormEasyEditKeyword();
			fe.listBox.Items.Clear();
			string strMem = cSearchText.GetKeyWord_Words(intPoint[0],intPoint[1]);
			// Words are separated by '|', so 'ab|cd' lists two entries. An empty list still yields
			// one empty entry, since Split returns at least one element.
			strValue = strMem.Split(split);
			for(int n2=0;n2< strValue.Length;n2++)
			{
				fe.listBox.Items.Add(strValue[n2]);
			}
			fe.textBox.Text = strValue[0];
			fe.strTextBk = strValue[0];
			fe.listBox.SetSelected(0,true);
			if(fe.ShowDialog(this)== DialogResult.OK)
			{
				// Joins the edited list back with '|' between items and no trailing separator.
				for(int n1=0;n1<fe.listBox.Items.Count;n1++)
				{
					strTxt+= fe.listBox.Items[n1].ToString();
					if(n1+1 < fe.listBox.Items.Count)
					{
						strTxt+="|";
					}
				}
				cSearchText.SetKeyWord_Words(intPoint[0],intPoint[1],((int)SEARCH_NO.PG_CH).ToString(),strTxt);
			}
			fe.Dispose();
			// The file is saved and reloaded even when the dialog is cancelled.
			cSearchText.SaveFile();
			cSearchText.LoadFile();
		}
		/////////////////////////////////////////


		////********
		/// <summary>
		/// リフレッシュが必要か診て必要であればリフレッシュする
		/// </summary>
		private void CheckRefreshDateGridView()
		{
			// Skipped when the filter bar's Old option is set.
			if( ! userControlFilterSplit1.Old)
			{
				// Counts rows under the filter bar's current filter and compares the count with
				// the grid's. This catches added or removed rows without rebuilding the grid every
				// minute.
				if(_dataViewEX.CanUse)
				{
					int intCount;
					_dataViewEX.Start(userControlFilterSplit1.Filter,"");
					intCount = _dataViewEX.Count();
					_dataViewEX.End();
					if(intCount != tvGetDataGridView1.Count)
					{
						RefreshDateGridView();
						return;
					}
				}
			}
		}
		/// <summary>
		/// //注目の番組の重要度が入っていたらそれも検索条件に入れる
		/// </summary>
		/// <returns></returns>
		private string Row_Import()
		{
			// Builds ' AND ((重要度 = '3') OR (重要度 = '7'))' when levels 3 and 7 of 0 to 9 are
			// enabled. It returns null when none are, and null adds nothing when concatenated into
			// a filter.
			string strRowfilter=null;
			for(int i=0;i<10;i++)
			{
				if(_XML.Bulletin_Level(i))
				{
					if(strRowfilter != null)
					{
						strRowfilter+=" OR ";
					}
					strRowfilter+="(重要度 = '"+i.ToString()+"')";
				}
			}
			if(strRowfilter!=null)
			{
				strRowfilter=" AND ("+strRowfilter+")";
			}
			return strRowfilter;
		}
		private void timer_RefreshTimer_Tick(object sender, System.EventArgs e)
		{
			// While the form, the tree or the view is busy, the tick returns. The timer stays
			// enabled, so the check repeats at the current interval.
			if(!treeView1.Enabled || !this.Enabled || boolChangeDataView || !_dataViewEX.CanUse)
			{
				//処理中は禁止
				return;
			}
			// Disabled during the work so a slow tick cannot overlap the next one. It is
			// re-enabled at the end with a new interval.
			timer_RefreshTimer.Enabled=false;

			#region //bolRefresh_MemoryDateGridView//
			DateTime nowtime = new DateTime();
			nowtime=System.DateTime.Now;
			/////////////////////
			//注目番組
			////////////////////
			if(_XML.Bulletin_Enable)
			{
				// Programs starting exactly Bulletin_Time minutes from now, to the minute, each
				// get an alert window. At 20:50 with 10 minutes, the rows starting at 21:00 are
				// shown.
				DateTime dtBulletin = nowtime.AddMinutes(_XML.Bulletin_Time);
				string sort = "放送開始日時 ASC";
				string filter="(放送開始日時 = '"+dtBulletin.ToString("yyyy/MM/dd HH:mm")+"')" + Row_Import();
				_dataViewEX.Start(filter,sort);
				int rows = _dataViewEX.Count();
				for(int i=0;i<rows;i++)
				{
					#region ////黒枠を出す//////
					string[] strData = _dataViewEX.Data(i);
					ProgramProperty pp = new ProgramProperty(strData,_XML.Bulletin_Time);
					///////////////////
					if(_XML.Bulletin_Alarm)
					{
						// The sound plays once per program found, not once per tick.
						PlaySound(_XML.Bulletin_Sound,IntPtr.Zero,Flag.SND_FILENAME|Flag.SND_ASYNC);
					}
					pp.Show();
					#endregion
				}
				_dataViewEX.End();
			}
			#endregion
			#region /////ビューの自動リフレッシュ指定//////
			// The row-count check runs only while the reservation tab is shown.
			if(tabControl1.SelectedTab.Text=="予約")
			{
				CheckRefreshDateGridView();
			}
			#endregion

			#region ////自動ダウンロード実行//////
			if(_XML.DownLoad_Enable_Auto)
			{
				DateTime dtNext=_XML.DownLoad_NextTime;
				// Once the clock reaches the next scheduled time, the download starts just as it
				// would from the menu.
				if(DateTime.Compare(nowtime,dtNext) >=0 )
				{
					ToolStripMenuItem_DownLoad_Click(sender,e);
					RefreshTabNotice();
				}
			}
			#endregion

			#region ////ステータスバーに時刻を出力////
			statusBarPanel3.Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm");
			#endregion

			////////////////////
			timer_RefreshTimer.Interval = (60-nowtime.Second)*1000;
			timer_RefreshTimer.Enabled = true;
		}
		/// <summary>
		/// 番組表の指定時間に線を引く
		/// </summary>
		private void ViewTimeBar(DateTime nowTime,DateTime startTime,DateTime endTime,int intCount)
		{
			// Draws a one-pixel line across intCount columns at the current time, but only when
			// now lies strictly inside the shown span.
			if( _XML.Program_View_Bar )
			{
				if(nowTime.CompareTo(startTime)==1 && endTime.CompareTo(nowTime)==1)
				{
					labelViewBar = new Label();
					labelViewBar.Name = "label_ViewBar";
					labelViewBar.BackColor = _XML.Program_Color_Bar;
					//幅指定
					int PG2=_XML.Program_Size_Program_Width*intCount + intTimeX;
					labelViewBar.Size = new System.Drawing.Size(PG2,1);
					//Ｙ位置指定
					TimeSpan ts = startTime - nowTime;
					PG2 = _XML.Program_Size_Min_Height*(int)ts.TotalMinutes*-1 + intChannelY + _XML.Program_Size_CH_Height;
					// Adds the panel's scroll offset so the line stays aligned when the panel is
					// scrolled.
					PG2 += this.panel_TVP.AutoScrollPosition.Y;
					labelViewBar.Location = new System.Drawing.Point(intTVP_TreeViewSize +intTimeX,PG2);
					panel_TVP.Controls.Add(labelViewBar);
					labelViewBar.BringToFront();
				}
			}
		}
		/// <summary>
		/// Works out the span to show. It then either moves only the now-line when the span and
		/// station are unchanged, or clears and rebuilds the tree, the combo boxes and every label.
		/// </summary>
		private void tabPage_NowProgram_View()
		{
			////////////////
			string strTime_start,strTime_end;
			int intBeforeTime = cIniData.ViewOldTimeCount;
			int intAfterTime = cIniData.ViewNewTimeCount;
			DateTime nowTime = new DateTime();
			nowTime = System.DateTime.Now;
			DateTime ViewStartTime = new DateTime();
			DateTime DaysStartTime = new DateTime();
			DateTime stTime = new DateTime();
			//ビュー変更時間の取得
			#region ////放送中か番組表固定モードの場合 intTV_ViewTime == 0でもOK（＝実在）
			//
			if(_XML.Program_PrintStart_Time == 0)
			{
				//前日の表示開始時間を取得
				strTime_start = nowTime.ToString("yyyy/MM/dd 00:00");
				// Fixed mode places span boundaries at the day's start hour plus whole spans. With
				// start hour 5, 6-hour spans and now 14:30, stepping from 05:00 yesterday stops at
				// 17:00 today, so 11:00 to 17:00 is shown.
				DaysStartTime =System.Convert.ToDateTime(strTime_start);
				DaysStartTime=DaysStartTime.AddDays(-1);
				DaysStartTime=DaysStartTime.AddHours(_XML.Program_PrintStartTime_Hour);
				while(nowTime.CompareTo(DaysStartTime)== 1)
				{
					DaysStartTime=DaysStartTime.AddHours(_XML.Program_View_Hour);
				}
				stTime = DaysStartTime.AddHours(_XML.Program_View_Hour* -1);
				DaysStartTime=DaysStartTime.AddHours(_XML.Program_View_Hour * intTV_ViewTime);
				ViewStartTime=DaysStartTime.AddHours(_XML.Program_View_Hour* -1);
			}
			else if(cIniData.ViewViewAlways==false)
			{
				// Otherwise the span starts at now plus intTV_ViewTime spans, cut to whole hours.
				// Now 14:30, 3-hour spans and offset 1 show 17:00 to 20:00.
				stTime = nowTime;
				ViewStartTime = nowTime.AddHours(_XML.Program_View_Hour * intTV_ViewTime);
				DaysStartTime=ViewStartTime.AddHours(_XML.Program_View_Hour);
				strTime_start=ViewStartTime.ToString("yyyy/MM/dd HH:00");
				ViewStartTime= System.Convert.ToDateTime(strTime_start);
				strTime_end=DaysStartTime.ToString("yyyy/MM/dd HH:00");
				DaysStartTime=Convert.ToDateTime(strTime_end);
			}
			else
			{
				stTime = nowTime;
				ViewStartTime = nowTime.AddHours(_XML.Program_View_Hour * intTV_ViewTime);
				DaysStartTime=ViewStartTime.AddHours(_XML.Program_View_Hour);
				strTime_start=ViewStartTime.ToString("yyyy/MM/dd HH:00");
				ViewStartTime= System.Convert.ToDateTime(strTime_start);
				strTime_end=DaysStartTime.ToString("yyyy/MM/dd HH:00");
				DaysStartTime=Convert.ToDateTime(strTime_end);
			}
			#endregion

			///////
			strTime_start=ViewStartTime.ToString("yyyy/MM/dd HH:00");
			strTime_end=DaysStartTime.ToString("yyyy/MM/dd HH:00");
			///同じならそのままでいい
			if(this.label_Title.Text == strTime_start +" ～ "+strTime_end && gstrTV_ViewCH==gstrTV_ViewBeforeCH)
			{
				///コントロールの再生成はせず横線の位置だけ直す
				if(_XML.Program_View_Bar && labelViewBar != null)
				{
					// Moves only the now-line, using the same formula as ViewTimeBar.
					TimeSpan ts = ViewStartTime - nowTime;
					int sy;
					sy = _XML.Program_Size_Min_Height*(int)ts.TotalMinutes*-1 + intChannelY + _XML.Program_Size_CH_Height;
					sy += this.panel_TVP.AutoScrollPosition.Y;
					labelViewBar.Location = new System.Drawing.Point(intTVP_TreeViewSize + intTimeX,sy);
				}
				this.label_Title.Focus();
				return;
			}
			// Recorded before rebuilding, so the next call can detect an unchanged station.
			gstrTV_ViewBeforeCH = gstrTV_ViewCH;


			boolChangeDataView = true;	//ビューの変更を禁止

			/////画面の広域の再生成
			this.SuspendLayout();
			panel_TVP.SuspendLayout();
			/////スパン自動調査を解除する
			this.label_Title.Leave -= new System.EventHandler(this.label_Title_Leave);
			// Clears every timetable control; the tree, panel and group boxes are added back
			// below, and the labels made for the last view are disposed.
			tabPage_NowProgram.Controls.Clear();
			for(int i=this.panel_TVP.Controls.Count-1;i>=0;i--)
			{
				//作り直すラベルは破棄する（タイトルは使い回す）
				if(this.panel_TVP.Controls[i] is Label && this.panel_TVP.Controls[i] != this.label_Title)
				{
					this.panel_TVP.Controls[i].Dispose();
				}
			}
			this.panel_TVP.Controls.Clear();

			#region //画面にラベルで仕込む//
			//タイトル表示部
			this.label_Title.BackColor = System.Drawing.SystemColors.Control;
			// The title label is shrunk to one pixel but its text matters. The shortcut above
			// compares it, and the notice and direct-add menus take its first 16 characters as the
			// span start and the 16 characters from index 19 as the end.
			this.label_Title.Location = new System.Drawing.Point(1, intChannelY);
			this.label_Title.Name = "label_Title";
			this.label_Title.Size = new System.Drawing.Size(1, 1);
			this.label_Title.Text = strTime_start +" ～ "+strTime_end;
			this.label_Title.Font = _XML.Program_Program_Font;
			this.panel_TVP.Controls.Add(this.label_Title);

			//文字表示用Label1の作成(時間)And文字表示用Label2(チャンネル)
			int tTime_Width = cIniData.ViewTimeWidth;
			// Number of time nodes. 2 earlier spans and 3 later ones give 6 nodes.
			int tAllTime = intBeforeTime + intAfterTime  + 1;//1足すは端数分を含む

			//タスクイメージ領域初期化
			treeView_TVP.Dock = System.Windows.Forms.DockStyle.Left;
			treeView_TVP.ImageIndex = -1;
			treeView_TVP.Location = new System.Drawing.Point(0, intChannelY);
			treeView_TVP.Name = "treeView_TVP";
			treeView_TVP.SelectedImageIndex = -1;
			treeView_TVP.Size = new System.Drawing.Size(intTVP_TreeViewSize, 646);
			tabPage_NowProgram.Controls.Add(treeView_TVP);

			panel_TVP.AutoScroll = true;
			panel_TVP.Dock = System.Windows.Forms.DockStyle.Fill;
			panel_TVP.Location = new System.Drawing.Point(128, 0);
			panel_TVP.Name = "panel_TVP";
			panel_TVP.Size = new System.Drawing.Size(834, 646);
			treeView_TVP.Nodes.Clear();
			if(treeView_TVP.GetNodeCount(true) == 0)
			{
				// AfterSelect is detached while nodes are added, so building the tree cannot
				// re-enter this method.
				treeView_TVP.AfterSelect -= new TreeViewEventHandler(treeView_TVP_AfterSelect);
				treeView_TVP.BeginUpdate();

				TreeNode tnTime = new TreeNode("日時");
				// The first time node lies ViewOldTimeCount spans before stTime, measured with the
				// INI hour value. Each later node steps by Program_View_Hour.
				DateTime dtTime = stTime.AddMinutes(cIniData.ViewHour*-1*intBeforeTime*60);
				for(int i=0;i<tAllTime;i++)
				{
					tnTime.Nodes.Add(dtTime.ToString("MM/dd HH:00"));
					dtTime = dtTime.AddMinutes(_XML.Program_View_Hour*60);
				}
				treeView_TVP.Nodes.Add(tnTime);
				tnTime.ExpandAll();
				////
				TreeNode tnCh = new TreeNode(conTV_View_All_CH);
				ArrayList alChName = new ArrayList();
				// Station nodes list each configured display name once, sorted by clsChannelSort,
				// even when several original names map to that name.
				for(int i=0;i<_XML.Channel_Original.Count;i++)
				{
					XmlSettings.CHANNEL_LIST ch1 = _XML.Channel_List(_XML.Channel_Original[i].ToString());
					int index = alChName.IndexOf(ch1.Name);
					if(index == -1)
					{
						alChName.Add(ch1.Name);
					}
				}
				IComparer icChSort = new clsChannelSort();
				alChName.Sort(icChSort);
				for(int n1=0;n1<alChName.Count;n1++)
				{
					tnCh.Nodes.Add(alChName[n1].ToString());
				}
				treeView_TVP.Nodes.Add(tnCh);
				tnCh.ExpandAll();
				treeView_TVP.EndUpdate();
				treeView_TVP.AfterSelect += new TreeViewEventHandler(treeView_TVP_AfterSelect);
			}
			for( int i=0;i<treeView_TVP.Nodes[0].Nodes.Count;i++)
			{
				treeView_TVP.Nodes[0].Nodes[i].ForeColor = Color.Black;
			}
			// Highlights the node for the current offset. Offset 0 with 2 earlier spans picks the
			// third node.
			treeView_TVP.Nodes[0].Nodes[intTV_ViewTime+cIniData.ViewOldTimeCount].ForeColor = Color.Blue;
			treeView_TVP.Nodes[1].ForeColor = Color.Black;
			for(int i=0;i<treeView_TVP.Nodes[1].Nodes.Count;i++)
			{
				treeView_TVP.Nodes[1].Nodes[i].ForeColor = Color.Black;
			}
			if(gstrTV_ViewCH == conTV_View_All_CH)
			{
				treeView_TVP.Nodes[1].ForeColor = Color.Blue;
			}
			else
			{
				for(int i=0;i<treeView_TVP.Nodes[1].Nodes.Count;i++)
				{
					if(treeView_TVP.Nodes[1].Nodes[i].Text == gstrTV_ViewCH)
					{
						treeView_TVP.Nodes[1].Nodes[i].ForeColor = Color.Blue;
						break;
					}
				}
			}

			
			//背面に（時間帯選択、局選択）
			panel_TVP.Controls.Add(groupBox_Program_Time);
			panel_TVP.Controls.Add(groupBox_Program_CH);
			tabPage_NowProgram.Controls.Add(panel_TVP);
			TVP_Make_Time_Zone(stTime);
			TVP_Make_CH_List();

			#region //局名域の作成のために出力範囲の数を取得

			int tChannel_Count;
			// In all-stations mode there is one column per station in Program_View_CH. Otherwise
			// there is one column per selectable span.
			if(gstrTV_ViewCH == conTV_View_All_CH)
			{
				tChannel_Count = _XML.Program_View_CH.Count;
			}
			else
			{
				tChannel_Count = _XML.Program_SelectTime_Before + _XML.Program_SelectTime_After;
			}
			#endregion

			//局名の指定
			if(tChannel_Count > 0)
			{
				labelChannel = TVP_Make_Ch(gstrTV_ViewCH,tChannel_Count,ViewStartTime);
				panel_TVP.Controls.AddRange(labelChannel);
			}
			//////intTV_ViewTimeは全体で固定する

			#region //時間域の作成
			int sHour = System.Convert.ToInt32(strTime_start.Substring(11,2));


			// One label per hour of the span, each 60 minutes tall at the configured pixels per
			// minute.
			labelTime = new Label [_XML.Program_View_Hour];	//1時間分(現在時間)の+１で端数分を含む

			//////時間の出力
			for(int i=0;i<_XML.Program_View_Hour;i++)
			{
				labelTime[i] = new Label();
				labelTime[i].Location = new System.Drawing.Point(intTVP_TreeViewSize + intTimeX,intChannelY + _XML.Program_Size_CH_Height+(i*(_XML.Program_Size_Min_Height*60)));
				//
				labelTime[i].Name = "labelTime"+i;
				labelTime[i].Size = new System.Drawing.Size(tTime_Width+1,_XML.Program_Size_Min_Height*60+1);
				labelTime[i].BorderStyle = BorderStyle.FixedSingle;
				int time_now = sHour + i;
				// Hours wrap past midnight: a 22 start gives 22, 23, 00, 01.
				if(time_now>=24)time_now-=24;
				labelTime[i].Text = " " +  time_now.ToString("00");
				labelTime[i].BackColor = _XML.Program_Color_Time;
				labelTime[i].Font = _XML.Program_Program_Font;
			}
			panel_TVP.Controls.AddRange(this.labelTime);
			#endregion
			///////
			labelData = new Label[tChannel_Count][];
			//////番組の表示
			if(this.radioButton_Program_All.Checked)
			{
				// In all-stations mode, column i is station i over the same span.
				for(int i=0;i<tChannel_Count;i++)
				{
					labelData[i] = TVP_Make_data(ViewStartTime,DaysStartTime,_XML.Program_View_CH[i].ToString(),i);
					if(labelData[i].Length > 0)
					{
						panel_TVP.Controls.AddRange(labelData[i]);
					}
				}
			}
			else
			{
				for(int i=0;i<tChannel_Count;i++)
				{
					// Otherwise, column i is the selected station with the span moved i spans
					// later.
					labelData[i] = TVP_Make_data(ViewStartTime.AddHours(i*_XML.Program_View_Hour),DaysStartTime.AddHours(i*_XML.Program_View_Hour),gstrTV_ViewCH,i);
					if(labelData[i].Length > 0)
					{
						panel_TVP.Controls.AddRange(labelData[i]);
					}
				}
			}
			#endregion
			ViewTimeBar(nowTime,ViewStartTime,DaysStartTime,tChannel_Count);

			this.ResumeLayout();
			panel_TVP.ResumeLayout();
			//自動アウトフォーカス
			this.label_Title.Focus();
			boolChangeDataView = false;
		}
		/// <summary>
		/// 番組表の時刻選択を構築
		/// </summary>
		private void TVP_Make_Time_Zone(DateTime nowTime)
		{
			// The handler is detached while items are replaced, so setting SelectedIndex does not
			// fire it.
			comboBox_Program_Time.SelectedIndexChanged -= new System.EventHandler(this.comboBox_Program_Time_SelectedIndexChanged);
			comboBox_Program_Time.Items.Clear();
			int MAX = (_XML.Program_SelectTime_Before + _XML.Program_SelectTime_After);
			// Items run from Before spans earlier to After spans later. With Before 2, After 3 and
			// 6-hour spans from 12:00, five entries start at 00:00, and the third, 12:00 to 18:00,
			// is selected.
			DateTime sTime = nowTime.AddHours(_XML.Program_View_Hour*_XML.Program_SelectTime_Before*-1);
			for(int i=0;i<MAX;i++)
			{
				comboBox_Program_Time.Items.Add(sTime.ToString("MM/dd HH:00") + " ～ " +sTime.AddHours(_XML.Program_View_Hour).ToString("MM/dd HH:00"));
				sTime = sTime.AddHours(_XML.Program_View_Hour);
			}
			comboBox_Program_Time.SelectedIndex = _XML.Program_SelectTime_Before;
			comboBox_Program_Time.SelectedIndexChanged += new System.EventHandler(this.comboBox_Program_Time_SelectedIndexChanged);
		}
		/// <summary>
		/// 番組表の局を構築
		/// </summary>
		private void TVP_Make_CH_List()
		{
			comboBox_Program_CH.SelectedIndexChanged  -= new System.EventHandler(this.comboBox_Program_CH_SelectedIndexChanged);
			comboBox_Program_CH.Items.Clear();
			ArrayList alChName = new ArrayList();
			foreach(string str in _XML.Channel_Original)
			{
				XmlSettings.CHANNEL_LIST ch1 = _XML.Channel_List(str);
				int index = alChName.IndexOf(ch1.Name);
				if(index == -1)
				{
					alChName.Add(ch1.Name);
					// Each item is the number and name, padding spaces, then the name again. The
					// combo is sorted, so items appear in text order.
					comboBox_Program_CH.Items.Add(ch1.CH + " " + ch1.Name+"                                                   "+ch1.Name);
				}
			}
			comboBox_Program_CH.SelectedIndexChanged += new System.EventHandler(this.comboBox_Program_CH_SelectedIndexChanged);
		}
		/// <summary>
		/// 番組表の局ラベル作成
		/// </summary>
		private LinkLabel[] TVP_Make_Ch(string viewch,int count,DateTime startTime)
		{
			LinkLabel[] labelCh = new LinkLabel[count];
			//////局名の出力
			for(int i=0;i<count;i++)
			{
				labelCh[i] = new LinkLabel();
				// Column x is the margin plus the time offset plus 24 plus i times (width − 1), so
				// borders of adjacent columns overlap by one pixel.
				labelCh[i].Location = new System.Drawing.Point(intTVP_TreeViewSize +intTimeX+ 24 + (i*(_XML.Program_Size_Program_Width-1)),intChannelY);
				//
				labelCh[i].Size = new System.Drawing.Size(_XML.Program_Size_Program_Width,_XML.Program_Size_CH_Height+1);
				labelCh[i].BorderStyle = BorderStyle.FixedSingle;
				labelCh[i].BackColor = _XML.Program_Color_CH;
				labelCh[i].TextAlign = ContentAlignment.MiddleCenter;
				labelCh[i].Font = _XML.Program_Program_Font;
				XmlSettings.CHANNEL_LIST ch1;
				if(viewch == conTV_View_All_CH)
				{
					ch1 = _XML.Channel_List(_XML.Program_View_CH[i].ToString());
					labelCh[i].Text = ch1.CH +"\n"+ ch1.Name;
				}
				else
				{
					DateTime dt = startTime.AddDays(i);
					ch1 = _XML.Channel_List(viewch);
					// In single-station mode the header shows the date and weekday of startTime
					// plus i days.
					labelCh[i].Text = dt.ToString("MM/dd") +"\n("+ dt.ToString("ddd")+")";
				}
				// A station with a URL stores it in the label's Name, draws in blue and opens the
				// URL on click. Otherwise the label is named Label plus its index and drawn in
				// black.
				if(ch1.URL==null || ch1.URL=="")
				{
					labelCh[i].Name = "Label"+i;
					labelCh[i].LinkColor = System.Drawing.Color.Black;
				}
				else
				{
					labelCh[i].Name = ch1.URL;
					labelCh[i].LinkColor = System.Drawing.Color.Blue;
					labelCh[i].LinkClicked+=new LinkLabelLinkClickedEventHandler(this.labelChannel_LinkClicked);
				}
			}
			return labelCh;
		}
		/// <summary>
		/// 番組表作成
		/// </summary>
		private Label[] TVP_Make_data(DateTime startTime,DateTime endTime,string ch_Name,int line_X)
		{
			XmlSettings.CHANNEL_LIST ch1 = _XML.Channel_List(ch_Name);
			// Selects the station's programs that overlap the span, that is, those starting before
			// its end and ending after its start.
			string filter = "(放送開始日時 < '"+ endTime.ToString(_XML.Setting_Format_DateTime) +"') AND (終了時刻 > '"+startTime.ToString(_XML.Setting_Format_DateTime)+"') AND (放送局名 = '"+ch1.Name +"')";
			string sort = "放送開始日時,放送局名 ASC";
			_dataViewEX.Start(filter,sort);
			int count = _dataViewEX.Count();
			Label[] labelPG = new Label[count];
			for(int i=0;i<count;i++)
			{
				DataRowView dr = _dataViewEX.DataRow(i);
				//////番組の出力
				labelPG[i] = new Label();
				DateTime iStartTime = System.Convert.ToDateTime(dr[(int)GridData.START_TIME].ToString());
				//表示開始前から始まる番組は表示開始時刻から描画する
				TimeSpan ts = startTime - iStartTime;
				if(ts.TotalMinutes > 0)
				{
					labelPG[i].Text = iStartTime.ToString("HH:mm ");
					iStartTime =startTime;
					// With the start clipped to the span start, the offset becomes zero and the
					// label begins at the top.
					ts = iStartTime - iStartTime;
				}
				else
				{
					labelPG[i].Text = iStartTime.ToString("mm ");
				}
				DateTime iEndTime = System.Convert.ToDateTime(dr[(int)GridData.END_TIME].ToString());
				TimeSpan ts1 = iEndTime - iStartTime;
				// Minutes from the span start times pixels per minute, below the header. A program
				// starting 30 minutes in at 2 px per minute sits 60 px below the header.
				int sy = _XML.Program_Size_Min_Height*(int)ts.TotalMinutes*-1 + intChannelY + _XML.Program_Size_CH_Height;
				int sx = intTimeX + _XML.Program_Size_Time_Width + (line_X *(_XML.Program_Size_Program_Width-1));
				labelPG[i].Location = new System.Drawing.Point(intTVP_TreeViewSize +sx,sy);
				// The label's Name holds the row ID.
				labelPG[i].Name = dr[(int)GridData.ID].ToString();
				//表示範囲を超える番組は表示範囲の最後までの大きさにする
				if(_XML.Program_View_Hour*_XML.Program_Size_Min_Height*60 + intChannelY + _XML.Program_Size_CH_Height > _XML.Program_Size_Min_Height * (int)ts1.TotalMinutes + sy)
				{
					labelPG[i].Size = new System.Drawing.Size(_XML.Program_Size_Program_Width, _XML.Program_Size_Min_Height * (int)ts1.TotalMinutes+1);
				}
				else
				{
					// The body height is span hours × 60 × pixels per minute. A 6-hour span at 2
					// px per minute gives 720 px, and a label that would pass that edge is cut
					// there.
					labelPG[i].Size = new System.Drawing.Size(_XML.Program_Size_Program_Width,_XML.Program_View_Hour*_XML.Program_Size_Min_Height*60 + intChannelY + _XML.Program_Size_CH_Height - sy+1);
				}
				labelPG[i].BorderStyle = BorderStyle.FixedSingle;
				labelPG[i].BackColor = _XML.Program_Genre_Color(dr[(int)GridData.GENRE].ToString());
				labelPG[i].Text += dr[(int)GridData.PGNAME].ToString()+"\r\n"+ dr[(int)GridData.CONTENTS].ToString();
				labelPG[i].ContextMenu = this.Label_contextMenu;
				//
				labelPG[i].Font = _XML.Program_Program_Font;
				int index = (int)dr[(int)GridData.IMPORTANT];
				if(_XML.Program_Icon_Enable && _XML.Program_Icon_Detail[index])
				{
					labelPG[i].ImageAlign = ContentAlignment.BottomRight;
					labelPG[i].Image = imageList1.Images[index];
				}
				//重要度アイコンの表示選択
				if(_XML.Program_Icon_Enable)
				{
					bool[] booIconDetail = _XML.Program_Icon_Detail;
					int intImportant = System.Convert.ToInt32(dr[(int)GridData.IMPORTANT].ToString());
					if(booIconDetail[intImportant])
					{
						labelPG[i].ImageAlign = ContentAlignment.BottomRight;
						labelPG[i].Image = imageList1.Images[System.Convert.ToInt32(dr[(int)GridData.IMPORTANT].ToString())];
					}
				}
				////マウス押下変更
				//キーワード簡易追加、タイトルのコピー、内容のコピー
				labelPG[i].MouseDown +=new MouseEventHandler(this.labelData_MouseDown);
				// The tooltip repeats the full label text, for programs too short to show it all.
				toolTip1.SetToolTip(labelPG[i],labelPG[i].Text);
			}
			_dataViewEX.End();
			return labelPG;
		}
		/// <summary>
		/// ツリー選択時に時間と局を変更する
		/// </summary>
		private void treeView_TVP_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Top-level 日時 is ignored. The all-stations node and station nodes set the shown
			// station, and time nodes set the offset from their index.
			if(e.Node.GetType()==typeof(TreeNode))
			{
				if(e.Node.Parent==null && e.Node.Text != conTV_View_All_CH)
				{
					return;
				}
				gstrTV_ViewBeforeCH = gstrTV_ViewCH;
				if(e.Node.Parent != null)
				{
					if(e.Node.Parent.Text == "日時")
					{
						// The third time node with 2 earlier spans gives offset 0, the current
						// span.
						this.intTV_ViewTime= e.Node.Index-cIniData.ViewOldTimeCount ;
					}
					else
					{
						gstrTV_ViewCH = e.Node.Text;
					}
				}
				else
				{
					gstrTV_ViewCH = e.Node.Text;
				}
			}
			tabPage_NowProgram_View();
		}
		/// <summary>
		/// マウスの右クリック押下の場所を記録
		/// </summary>
		private void labelData_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Records the label under a right click, so the context menu items know which program
			// to read. A left click clears the flag.
			if(e.Button == System.Windows.Forms.MouseButtons.Right && ! booMouseRight)
			{
				booMouseRight = true;
				labelRightClick = (Label)sender;
			}
			else if(booMouseRight && e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				booMouseRight = false;
			}
			else if(booMouseRight && e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				booMouseRight = true;
				labelRightClick = (Label)sender;
			}
		}
		/// <summary>
		/// リンクレベル押下時に選択した時間に番組表を変更
		/// </summary>
		private void linkLabelTime_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			LinkLabel ll = (LinkLabel)sender;
			// Takes the digits after the ninth character of the label name as the time index, then
			// subtracts the count of earlier spans.
			intTV_ViewTime= System.Convert.ToInt32(ll.Name.Substring(9))-cIniData.ViewOldTimeCount;
			tabPage_NowProgram_View();
		}
		/// <summary>
		/// リンクレベル押下時ＵＲＬを開く
		/// </summary>
		private void labelChannel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if(gstrTV_ViewCH == conTV_View_All_CH)
			{
				LinkLabel ll = (LinkLabel)sender;
				Uri uri;
				// Only absolute http or https addresses stored in the label's Name are opened,
				// through the default handler.
				if(Uri.TryCreate(ll.Name,UriKind.Absolute,out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
				{
					System.Diagnostics.Process.Start(uri.AbsoluteUri);
				}
			}
		}
		/// <summary>
		/// ラベルが移動した時に再度フォーカスする
		/// </summary>
		private void label_Title_Leave(object sender, System.EventArgs e)
		{
			if(this.tabControl1.SelectedTab.Text=="番組表")
			{
				this.label_Title.Focus();
			}
		}
		/// <summary>
		/// 番組表表示をリフレッシュ（１）
		/// </summary>
		private void comboBox_Program_Time_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Selection only returns focus to the title label; the timetable is rebuilt from the
			// tree, not here.
			this.label_Title.Focus();
		}
		/// <summary>
		/// 番組表表示をリフレッシュ（２）
		/// </summary>
		private void radioButton_Program_Individual_CheckedChanged(object sender, System.EventArgs e)
		{
			this.label_Title.Focus();
		}
		/// <summary>
		/// 番組表表示をリフレッシュ（３）
		/// </summary>
		private void radioButton_Program_All_CheckedChanged(object sender, System.EventArgs e)
		{
			this.label_Title.Focus();
		}
		/// <summary>
		/// 番組表表示をリフレッシュ（４）
		/// </summary>
		private void comboBox_Program_CH_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.label_Title.Focus();
		}

////*******************
		/// <summary>
		/// マウスの右クリックでタイトルのコピー
		/// </summary>
		private void menuTVViewCopyTitle_Click(object sender, System.EventArgs e)
		{
			string strViewText = labelRightClick.Text;
			string strCopy;
			// Index 2 is ':' only with the "HH:mm " prefix written for programs that began before
			// the window. That prefix is six characters and the short "mm " prefix three, so the
			// title starts at 6 or 3 and runs to the first line break.
			if(strViewText[2]==':')
			{
				int intEnd = strViewText.IndexOf("\r\n",6);
				strCopy = strViewText.Substring(6,intEnd-6);
			}
			else
			{
				int intEnd = strViewText.IndexOf("\r\n",3);
				strCopy = strViewText.Substring(3,intEnd-3);
			}
			Clipboard.SetDataObject(strCopy);

			booMouseRight = false;
		}
		/// <summary>
		/// 簡易キーワード追加
		/// </summary>
		private void menuTVViewAddKeyword_Click(object sender, System.EventArgs e)
		{
			#region ////キーワードのコピー//////
			string strViewText = labelRightClick.Text;
			string strCopy;
			if(strViewText[2]==':')
			{
				int intEnd = strViewText.IndexOf("\r\n",6);
				strCopy = strViewText.Substring(6,intEnd-6);
			}
			else
			{
				int intEnd = strViewText.IndexOf("\r\n",3);
				strCopy = strViewText.Substring(3,intEnd-3);
			}
			#endregion

			////フォームに送る
			FormEasyAddKeyword fek = new FormEasyAddKeyword(this.treeView1);
			// The title passes through StringEdit.Divaide_One before it is offered as the new
			// keyword word.
			fek.textBox_Name.Text = new MyLib.StringEdit.StringEdit(strCopy).Divaide_One();
			////ダイヤログ表示
			if(fek.ShowDialog(this)== DialogResult.OK)
			{
				// Appends the word to the '|' list of the chosen keyword path and saves the
				// keyword file.
				SetEasyKeywoed(fek.textBox_Name.Text,fek.textBox_Path.Text);
				fek.Dispose();
				cSearchText.SaveFile();
				cSearchText.LoadFile();
			}
		}
		/// <summary>
		/// 注目番組登録
		/// </summary>
		private void menuTVViewAddNotice_Click(object sender, System.EventArgs e)
		{
			string strViewText = labelRightClick.Text;
			string strCopy;
			if(strViewText[2]==':')
			{
				int intEnd = strViewText.IndexOf("\r\n",6);
				strCopy = strViewText.Substring(6,intEnd-6);
			}
			else
			{
				int intEnd = strViewText.IndexOf("\r\n",3);
				strCopy = strViewText.Substring(3,intEnd-3);
			}
			
			// Looks up the clicked program by exact title within the span read from the title
			// label. A result of -1 means no match, and nothing happens.
			int intPos = SearchDataViewPositionFromNameTime(dataView_AllProgram,strCopy,label_Title.Text.Substring(0,16),label_Title.Text.Substring(19,16));
			if(intPos==-1)
			{
				return;
			}
			string strHour="00";
			string strMinute="00";
			string strHour2="00";
			string strMinute2="00";
			string strDay="日";
			DateTime dt = new DateTime();
			dt = Convert.ToDateTime(dataView_AllProgram[intPos]["放送開始日時"].ToString());
			strHour = dt.ToString("HH");
			strMinute = dt.ToString("mm");
			// ddd gives the weekday abbreviation of the current culture. The checks below match
			// the one-character Japanese names.
			strDay = dt.ToString("ddd");
			dt = Convert.ToDateTime(dataView_AllProgram[intPos]["終了時刻"].ToString());
			strHour2 = dt.ToString("HH");
			strMinute2 = dt.ToString("mm");
			//テキストボックスに代入
			FormNoticeSet formNtView = new FormNoticeSet();
			formNtView.textBox_Name.Text = strCopy;
			formNtView.numericUpDown_Start_Hour.Value =Convert.ToDecimal(strHour);
			formNtView.numericUpDown_Start_Min.Value =Convert.ToDecimal(strMinute);
			formNtView.numericUpDown_End_Hour.Value =Convert.ToDecimal(strHour2);
			formNtView.numericUpDown_End_Min.Value =Convert.ToDecimal(strMinute2);
			if(strDay=="日")
			{
				formNtView.checkBox_Day_Sun.Checked =true;
			}
			else if(strDay=="月")
			{
				formNtView.checkBox_Day_Mon.Checked =true;
			}
			else if(strDay=="火")
			{
				formNtView.checkBox_Day_Tue.Checked =true;
			}
			else if(strDay=="水")
			{
				formNtView.checkBox_Day_Wed.Checked =true;
			}
			else if(strDay=="木")
			{
				formNtView.checkBox_Day_Thu.Checked=true;
			}
			else if(strDay=="金")
			{
				formNtView.checkBox_Day_Fri.Checked=true;
			}
			else if(strDay=="土")
			{
				formNtView.checkBox_Day_Sat.Checked =true;
			}
			//
			if(formNtView.ShowDialog(this)== DialogResult.OK)
			{
				string strCopyTitle = formNtView.textBox_Name.Text;
				string strStartTime = formNtView.numericUpDown_Start_Hour.Value.ToString("00") + ":" + formNtView.numericUpDown_Start_Min.Value.ToString("00");
				string strEndTime = formNtView.numericUpDown_End_Hour.Value.ToString("00") + ":" + formNtView.numericUpDown_End_Min.Value.ToString("00");
				// Weekdays are stored as seven True or False values, Sunday to Saturday, separated
				// by commas.
				string strDayofWeek = formNtView.checkBox_Day_Sun.Checked + "," + formNtView.checkBox_Day_Mon.Checked ;
				strDayofWeek = strDayofWeek + "," + formNtView.checkBox_Day_Tue.Checked + "," + formNtView.checkBox_Day_Wed.Checked ;
				strDayofWeek = strDayofWeek + "," + formNtView.checkBox_Day_Thu.Checked + "," + formNtView.checkBox_Day_Fri.Checked;
				strDayofWeek = strDayofWeek + "," + formNtView.checkBox_Day_Sat.Checked;
				cNoticeData.AddData(strCopyTitle,strStartTime,strEndTime,strDayofWeek);
				formNtView.Dispose();
				RefreshTabNotice();
			}
		}
		/// <summary>
		/// 内容を直接検索文書を指定
		/// </summary>
		private void menuTVViewAddDirect_Click(object sender, System.EventArgs e)
		{
			#region ////キーワードのコピー//////
			string strViewText = labelRightClick.Text;
			string strCopy;
			if(strViewText[2]==':')
			{
				int intEnd = strViewText.IndexOf("\r\n",6);
				strCopy = strViewText.Substring(6,intEnd-6);
			}
			else
			{
				int intEnd = strViewText.IndexOf("\r\n",3);
				strCopy = strViewText.Substring(3,intEnd-3);
			}
			#endregion
			int intPos = SearchDataViewPositionFromNameTime(dataView_AllProgram,strCopy,label_Title.Text.Substring(0,16),label_Title.Text.Substring(19,16));
			if(intPos==-1)
			{
				return;
			}
			FormKeywordView fkv = new FormKeywordView(treeView1);
			if(fkv.ShowDialog(this)== DialogResult.OK)
			{
				boolChangeDataView = true;

				// The grid view's sort is saved and restored around the write-back.
				string strOldSort = dataView1.Sort;
				dataView1.Table = dataset_Serch1.SerchProgram;
				dataView1.Sort = "全番組ID,検索結果 ASC";
				////辞書設定
				string strPath =fkv.treeView1.SelectedNode.FullPath;
				int intPoint=-1;
				for(int i1=0;i1<this.cSearchText.GetLineCount;i1++)
				{
					intPoint = cSearchText.GetKeyWords(i1,0).IndexOf(strPath);
					if(intPoint > -1)
					{
						break;
					}
				}
				this.oleDbDataAdapter_Serch.Update(dataset_Serch1,"SerchProgram");
				dataView1.Sort = strOldSort;
				boolChangeDataView = false;
				RefreshDateGridView();
			}
			fkv.Dispose();
		}
		/// <summary>
		/// 注目の番組のビュー変更
		/// </summary>
		/// <param name="intValue"></param>
		private void CheckNoticeStatus(int intValue,bool booChangFlag)
		{
		}
		/// <summary>
		/// 延長フラグの変更
		/// </summary>
		private void ChengeExtensionValue(int intID,int intValue)
		{
		}
		/// <summary>
		/// 注目の番組タブの更新
		/// </summary>
		private void RefreshTabNotice()
		{
		}
		/// <summary>
		/// 手動で番組追加
		/// </summary>
		private void ToolStripMenuItem_AddPG_Click(object sender, System.EventArgs e)
		{
			FormAddData fad = new FormAddData(treeView1);
			fad.ShowDialog(this);
			fad.Dispose();
		}
		/// <summary>
		/// 番組名と時間帯からビューの位置を探す
		/// </summary>
		private int SearchDataViewPositionFromNameTime(DataView DV,string Name,string StartTime,string EndTime)
		{
			// Changes DV's sort and filter in place, and callers then index DV with the result.
			// Returns the last row in the span whose title equals Name exactly, or -1.
			int intPos = -1;
			DV.Sort = "放送開始日時";
			DV.RowFilter = "(放送開始日時 < '"+EndTime+"') AND (終了時刻 > '"+StartTime+"')";
			int count = DV.Count;
			for(int i=0;i<count;i++)
			{
				if(Name == DV[i]["番組名"].ToString())
				{
					intPos = i;
				}
			}
			return intPos;
		}
		/// <summary>
		/// 古いデータを削除する
		/// </summary>
		private void OldDataAllDelete()
		{
			// Deletes rows with importance below Setting_DB_Auto_Del_Level that ended before a
			// cutoff, then writes back. The cutoff is Setting_DB_Auto_Del_Day days ago, cut to the
			// hour: 7 days at 20:45 removes rows ending before 20:00 seven days earlier.
			boolChangeDataView = true;
			DateTime dt = DateTime.Now;
			dt = dt.AddDays(_XML.Setting_DB_Auto_Del_Day * -1);
			string filter = "(重要度 < "+_XML.Setting_DB_Auto_Del_Level+") AND (終了時刻 < '"+dt.ToString("yyyy/MM/dd HH:00")+"')";
			string sort = "放送開始日時 ASC";
			_dataViewEX.Start(filter,sort);
			int count = _dataViewEX.Count();
			statusBarPanel4.Text = count + "件 削除中";
			progressBar1.Maximum = count;
			progressBar1.Value = 0;
			this.Enabled = false;
			for(int i=0;i<count;i++)
			{
				// Always deletes index 0, because a deleted row drops out of the view and the next
				// one moves up.
				_dataViewEX.Delete(0);
				progressBar1.Value = i;
				statusBarPanel4.Text = (count - i) + "件 削除中";
				System.Windows.Forms.Application.DoEvents();
			}
			statusBarPanel4.Text = "DB更新中";
			oleDbDataAdapter_Serch.Update(dataset_Serch1,"SerchProgram");
			_dataViewEX.End();
			this.Enabled = true;
			statusBarPanel4.Text = "";
			progressBar1.Value = 0;
			boolChangeDataView = false;
		}
		/// <summary>
		/// キーワードに簡易追加する
		/// </summary>
		private void SetEasyKeywoed(string strKeyName,string strPath)
		{
			// Appends strKeyName to the '|' list of the keyword at strPath, so 'ab' plus 'cd'
			// gives 'ab|cd'. An empty list becomes just the new word.
			int[] intPoint = cSearchText.ProgramPos(strPath);
			string strWords = cSearchText.GetKeyWord_Words(intPoint[0],intPoint[1]);
			if(strWords != "")
			{
				strWords += "|";
			}
			strWords += strKeyName;
			cSearchText.SetKeyWord_Words(intPoint[0],intPoint[1],((int)SEARCH_NO.PG_CH).ToString(),strWords);
			cSearchText.SaveFile();
		}
		/// <summary>
		/// タスクスケジュールのメニューを作る
		/// </summary>
		private void MenuList_MakeTaskSchedule()
		{
			tvGetDataGridView1.Set_ToolStripMenuItem_TaskSchedule(sctTasks);
		}
		/// <summary>
		/// コマンドを実行して出力を行単位で返す
		/// </summary>
		private string[] RunCmdProcess(string strCmdLine)
		{
			System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
			// Runs the command through the interpreter named by ComSpec with /c, capturing its
			// standard output with no window.
			psi.FileName = System.Environment.GetEnvironmentVariable("ComSpec");
			psi.RedirectStandardInput = false;
			psi.RedirectStandardOutput = true;
			psi.UseShellExecute = false;
			psi.CreateNoWindow = true;
			psi.ErrorDialog = true;
			psi.ErrorDialogParentHandle = this.Handle;
			psi.Arguments = "/c " + strCmdLine;
			System.Diagnostics.Process ps = System.Diagnostics.Process.Start(psi);
			// Reads all output before WaitForExit, so a full output pipe cannot stall the child
			// process.
			string strOutput = ps.StandardOutput.ReadToEnd();
			ps.WaitForExit();
			// Splits on '\n' only, so each line keeps its trailing '\r', and a final newline
			// yields an empty last entry.
			return strOutput.Split('\n');
		}
		/// <summary>
		/// ジョブファイルから実行時間を読み込む
		/// </summary>
		private int LoadJobFiles_ReadIntervalTime(string strLoadName,string strPCName)
		{
			// Reads the task file through the C$ share of the named PC. Returns -1 when the file
			// is not there.
			string strPath = "\\\\" + strPCName + "\\C$\\WINDOWS\\Tasks\\" + strLoadName + ".job";
			if(!File.Exists(strPath))
			{
				return -1;
			}
			BinaryReader br = new BinaryReader(File.OpenRead(strPath));
			// Reads a 16-bit value 28 bytes before the end of the file. The callers add it as a
			// number of minutes.
			br.BaseStream.Seek(-28,SeekOrigin.End);
			int intInterval = br.ReadInt16();
			br.Close();
			return intInterval;
		}
		/// <summary>
		/// 全角英字、全角スペース、全角ハイフンを半角にする（英字は大文字）
		/// </summary>
		public string Replace_Alphabet_Narrow(string strTarget,bool booAllSeek)
		{
			int intPos = 0;
			string strWork = strTarget;
			string strWide = "ＡＢＣＤＥＦＧＨＩＪＫＬＭＮＯＰＱＲＳＴＵＶＷＸＹＺａｂｃｄｅｆｇｈｉｊｋｌｍｎｏｐｑｒｓｔｕｖｗｘｙｚ　－";
			char[] chWide = strWide.ToCharArray();
			while(intPos != -1)
			{
				intPos = strWork.IndexOfAny(chWide,intPos);
				if(intPos != -1)
				{
					char ch = strWork[intPos];
					string strNarrow;
					if(ch >= 'Ａ' && ch <= 'Ｚ')
					{
						strNarrow = ((char)('A' + (ch - 'Ａ'))).ToString();
					}
					else if(ch >= 'ａ' && ch <= 'ｚ')
					{
						strNarrow = ((char)('A' + (ch - 'ａ'))).ToString();
					}
					else if(ch == '　')
					{
						strNarrow = " ";
					}
					else
					{
						strNarrow = "-";
					}
					string strBefore = strWork.Substring(0,intPos);
					string strAfter = "";
					// The replacement keeps the length unchanged, so the next search starts just
					// after the replaced character.
					if(strWork.Length > intPos + 1)
					{
						strAfter = strWork.Substring(intPos + 1);
					}
					strWork = strBefore + strNarrow + strAfter;
					intPos++;
					if(!booAllSeek || intPos >= strWork.Length)
					{
						break;
					}
				}
			}
			return strWork;
		}
		/// <summary>
		/// データグリッドの表示を更新
		/// </summary>
		public void RefreshDateGridView()
		{
			// Returns at once while another operation holds the busy flag. Callers that set the
			// flag clear it before calling this.
			if(boolChangeDataView)
			{
				return;
			}
			userControlFilterSplit1.Enabled = false;
			boolChangeDataView = true;
			try
			{
				// If the grid throws with the current filter, the filter bar's search is ended and
				// the call is tried once more. A second exception reaches the caller.
				tvGetDataGridView1.SetDataView(_dataViewEX,this,userControlFilterSplit1.Filter);
			}
			catch
			{
				userControlFilterSplit1.ButtonSearch_End();
				tvGetDataGridView1.SetDataView(_dataViewEX,this,userControlFilterSplit1.Filter);
			}
			statusBarPanel2.Text = dataView1.Count + "件";
			boolChangeDataView = false;
			userControlFilterSplit1.Enabled = true;
		}
		/// <summary>
		/// データグリッドからの更新要求
		/// </summary>
		public void tvGetDataGridView1_OnRefresh(object sender)
		{
			// The grid asks for a reload using its own row filter.
			TVGetDataGridView dgv = (TVGetDataGridView)sender;
			DataGrid_SetDataView(dgv,dgv.RowFilter);
		}
		private void DataGrid_SetDataView(TVGetDataGridView dgv,string RowFilter)
		{
			dgv.SetDataView(_dataViewEX,this,RowFilter);
		}
		/// <summary>
		/// 検索結果をレポートフォームで表示
		/// </summary>
		private void ReportFormShow(string Title,string RowFilter,bool textBox,string sk,string sw,bool bs,bool bo,bool bi,int iV,int iD,string st)
		{
			// Opens a non-modal report window over the shared view. Its filter bar is initialised
			// from the given search key, word and options.
			FormRepeatCheck frc = new FormRepeatCheck();
			frc.Text = Title;
			frc.formMain = this;
			frc.textBoxStatus.Visible = textBox;
			frc.DataGridView_DateView = _dataViewEX;
			frc.userControlFilterSplit1.Init(sk,sw,bs,bo,bi,iV,iD,st);
			frc.Show();
		}
		/// <summary>
		/// 一覧をレポートフォームで表示
		/// </summary>
		private void ReportFormShow(ArrayList AL,string Title,string RowFilter,bool textBox)
		{
			// List mode: the window shows the comma-joined rows from AL instead of the view, and
			// hides its filter bar.
			FormRepeatCheck frc = new FormRepeatCheck();
			frc.Text = Title;
			frc.formMain = this;
			frc.textBoxStatus.Visible = textBox;
			frc.Mode_DataViewSource = false;
			frc.userControlFilterSplit1.Visible = false;
			frc.DataGridView_ArrayList = AL;
			frc.Show();
		}
		/// <summary>
		/// 選択した番組の重要度を変更
		/// </summary>
		public void DataGrid_ChengeImportantValue(TVGetDataGridView dgv,int intValue,string RowFilter)
		{
			// The view is sorted by ID so Find can locate each selected row by its ID. Rows
			// outside RowFilter are skipped.
			_dataViewEX.Start(RowFilter,"ID ASC");
			for(int i=0;i<dgv.SelectCount;i++)
			{
				string strID = dgv.SelectRow(i).Cells[(int)GridData.ID].Value.ToString();
				int row = _dataViewEX.Find(strID);
				if(row != -1)
				{
					_dataViewEX.Edit(row,(int)GridData.IMPORTANT,intValue.ToString());
				}
			}
			oleDbDataAdapter_Serch.Update(dataset_Serch1,"SerchProgram");
			_dataViewEX.End();
		}
		/// <summary>
		/// 選択した番組名からキーワードを簡易追加
		/// </summary>
		public void ToolStripMenuItem_Item_Add_KeyWord_Click(TVGetDataGridView dgv)
		{
			boolChangeDataView = true;
			if(dgv.ProgramDataGridView.SelectedRows.Count > 0)
			{
				FormEasyAddKeyword fek = new FormEasyAddKeyword(treeView1);
				// Offers the first selected row's title, passed through Divaide_One.
				fek.textBox_Name.Text = new MyLib.StringEdit.StringEdit(dgv.ProgramDataGridView.SelectedRows[0].Cells[(int)GridData.PGNAME].Value.ToString()).Divaide_One();
				if(fek.ShowDialog(this) == DialogResult.OK)
				{
					SetEasyKeywoed(fek.textBox_Name.Text,fek.textBox_Path.Text);
					cSearchText.SaveFile();
					cSearchText.LoadFile();
					TreeNode tn = SearchNode(treeView1.Nodes[0],fek.textBox_Path.Text,0,'\\');
					// Red marks a keyword whose words changed since its last search.
					// menuItem_Reserch_Click turns it black again.
					tn.ForeColor = System.Drawing.Color.Red;
				}
				fek.Dispose();
			}
			boolChangeDataView = false;
		}
		/// <summary>
		/// 選択した番組を削除（フォルダ選択時は検索結果から外す）
		/// </summary>
		public void ToolStripMenuItem_Delete_Click(TVGetDataGridView dgv)
		{
			// Under the all-programs node, the selected rows are deleted. Under any other node,
			// only the current tree path is removed from their search-result text, so they leave
			// that folder's list.
			boolChangeDataView = true;
			this.Enabled = false;
			statusBarPanel4.Text = dgv.ProgramDataGridView.SelectedRows.Count + "件 削除中";
			progressBar1.Maximum = dgv.ProgramDataGridView.SelectedRows.Count;
			progressBar1.Value = 0;
			int intCount = 0;
			string sort = "ID ASC";
			string filter = dgv.RowFilter;
			_dataViewEX.Start(filter,sort);
			foreach(DataGridViewRow dgvr in dgv.ProgramDataGridView.SelectedRows)
			{
				int row = _dataViewEX.Find(dgvr.Cells[(int)GridData.ID].Value.ToString());
				if(row != -1)
				{
					if(treeView1.SelectedNode.Text == "全番組")
					{
						_dataViewEX.Delete(row);
					}
					else
					{
						// Keeps only the entries that do not contain the tree path: 'A,B\x,' with
						// path B gives ' A,', including the leading space.
						string strResult = " ";
						string[] strValue = _dataViewEX.Data(row,(int)GridData.SEARCH).Split(',');
						for(int i=0;i<strValue.Length;i++)
						{
							if(strValue[i].IndexOf(userControlFilterSplit1.TreeView) != -1)
							{
								strValue[i] = "";
							}
							if(strValue[i] != "")
							{
								strResult = strResult + strValue[i] + ",";
							}
						}
						_dataViewEX.Edit(row,(int)GridData.SEARCH,strResult);
					}
					intCount++;
					progressBar1.Value = intCount;
					statusBarPanel4.Text = (progressBar1.Maximum - intCount) + "件 削除中";
					System.Windows.Forms.Application.DoEvents();
				}
			}
			oleDbDataAdapter_Serch.Update(dataset_Serch1,"SerchProgram");
			statusBarPanel4.Text = "";
			// Shows the count of rows left under the grid's filter.
			statusBarPanel2.Text = _dataViewEX.Count() + "件";
			_dataViewEX.End();
			this.Enabled = true;
			progressBar1.Value = 0;
			boolChangeDataView = false;
		}
		/// <summary>
		/// 録画済みのみ表示
		/// </summary>
		public void ToolStripMenuItem_Filter_OnlyCap_Click(TVGetDataGridView dgv)
		{
			userControlFilterSplit1.SearchCapOnly();
		}
		/// <summary>
		/// 同じ名前で絞り込む
		/// </summary>
		public void ToolStripMenuItem_Filter_SameName_Click(TVGetDataGridView dgv,string strName)
		{
			userControlFilterSplit1.Search_SameName(strName);
		}
		/// <summary>
		/// 同じ番組名を検索
		/// </summary>
		public void ToolStripMenuItem_EqualName_Click(TVGetDataGridView dgv)
		{
			boolChangeDataView = true;
			if(dgv.ProgramDataGridView.SelectedRows.Count > 0)
			{
				string strName = dgv.ProgramDataGridView.SelectedRows[0].Cells[(int)GridData.PGNAME].Value.ToString();
				// Opens a report of titles containing the selected row's title, searched on the
				// 番組名 column and following the old-data search setting.
				ReportFormShow("検索 同じ番組名 ","(番組名 LIKE '%"+strName+"%')",false,"番組名",strName,true,_XML.Setting_Search_Old,false,0,0,"");
			}
			boolChangeDataView = false;
		}
		/// <summary>
		/// 似てる番組名を検索
		/// </summary>
		public void ToolStripMenuItem_SameName_Click(TVGetDataGridView dgv)
		{
			boolChangeDataView = true;
			if(dgv.ProgramDataGridView.SelectedRows.Count > 0)
			{
				string strName = dgv.ProgramDataGridView.SelectedRows[0].Cells[(int)GridData.PGNAME].Value.ToString();
				// The same search, using the Divaide_One form of the title.
				strName = new MyLib.StringEdit.StringEdit(strName).Divaide_One();
				ReportFormShow("検索 似てる番組名 ","(番組名 LIKE '%"+strName+"%')",false,"番組名",strName,true,_XML.Setting_Search_Old,false,0,0,"");
			}
			boolChangeDataView = false;
		}
		/// <summary>
		/// 放送ジャンルで時間が重複してる番組を検索
		/// </summary>
		public void ToolStripMenuItem_GenreCheck_Click(TVGetDataGridView dgv)
		{
			boolChangeDataView = true;
			this.Enabled = false;
			// For each grid row not yet reported, finds rows in the grid's filter that overlap its
			// time. If another overlapping row has the same first channel-genre value, the filter
			// is kept, and one report opens per kept filter at the end.
			int intRows = dgv.ProgramDataGridView.RowCount;
			ArrayList alChecked = new ArrayList();
			ArrayList alFilter = new ArrayList();
			for(int i=0;i<intRows;i++)
			{
				DataGridViewRow dgvr = dgv.ProgramDataGridView.Rows[i];
				// Rows are identified by start time plus title. Rows already reported as part of
				// an overlap are skipped.
				if(alChecked.IndexOf(dgvr.Cells[(int)GridData.START_TIME].Value.ToString() + dgvr.Cells[(int)GridData.PGNAME].Value.ToString()) == -1)
				{
					string sort = "放送開始日時 ASC";
					string filter = "(放送開始日時 < '"+dgvr.Cells[(int)GridData.END_TIME].Value.ToString()+"') AND (終了時刻 > '"+dgvr.Cells[(int)GridData.START_TIME].Value.ToString()+"') AND "+dgv.RowFilter;
					_dataViewEX.Start(filter,sort);
					int count = _dataViewEX.Count();
					if(count > 1)
					{
						bool booFind = false;
						for(int n1=1;n1<count;n1++)
						{
							DataRowView dr = _dataViewEX.DataRow(n1);
							// Only the part before the first comma of the stored genre is
							// compared.
							string[] strGenre = dr[(int)GridData.CHGENRE].ToString().Split(',');
							if(dgvr.Cells[(int)GridData.CHGENRE].Value.ToString() == strGenre[0])
							{
								alChecked.Add(dr[(int)GridData.START_TIME].ToString() + dr[(int)GridData.PGNAME].ToString());
								booFind = true;
							}
						}
						if(booFind)
						{
							alChecked.Add(dgvr.Cells[(int)GridData.START_TIME].Value.ToString() + dgvr.Cells[(int)GridData.PGNAME].Value.ToString());
							alFilter.Add(filter);
						}
					}
					_dataViewEX.End();
					System.Windows.Forms.Application.DoEvents();
				}
			}
			for(int i=0;i<alFilter.Count;i++)
			{
				ReportFormShow("検索 放送ジャンルで時間が重複してる番組 ",alFilter[i].ToString(),false,"正規表現",alFilter[i].ToString(),true,dgv.Filter.Old,dgv.Filter.Import,dgv.Filter.ImportValue,dgv.Filter.ImportDirection,"");
			}
			boolChangeDataView = false;
			this.Enabled = true;
		}
		/// <summary>
		/// 重要度が重複してる番組を検索
		/// </summary>
		public void ToolStripMenuItem_ImportantCheck_Click(TVGetDataGridView dgv)
		{
			boolChangeDataView = true;
			this.Enabled = false;
			int intRows = dgv.ProgramDataGridView.RowCount;
			ArrayList alChecked = new ArrayList();
			ArrayList alFilter = new ArrayList();
			for(int i=0;i<intRows;i++)
			{
				DataGridViewRow dgvr = dgv.ProgramDataGridView.Rows[i];
				int intImportant = Convert.ToInt32(dgvr.Cells[(int)GridData.IMPORTANT].Value.ToString());
				// Only importance 8 or 9 is checked. Two or more rows with that importance
				// overlapping the row's time form one report, and all of them are marked as
				// checked.
				if(alChecked.IndexOf(dgvr.Cells[(int)GridData.START_TIME].Value.ToString() + dgvr.Cells[(int)GridData.PGNAME].Value.ToString()) == -1 && 8 <= intImportant && intImportant <= 9)
				{
					string sort = "放送開始日時 ASC";
					string filter = "(放送開始日時 < '"+dgvr.Cells[(int)GridData.END_TIME].Value.ToString()+"') AND (終了時刻 > '"+dgvr.Cells[(int)GridData.START_TIME].Value.ToString()+"') AND (重要度 = '"+intImportant+"')";
					_dataViewEX.Start(filter,sort);
					int count = _dataViewEX.Count();
					if(count > 1)
					{
						for(int n1=0;n1<count;n1++)
						{
							DataRowView dr = _dataViewEX.DataRow(n1);
							alChecked.Add(dr[(int)GridData.START_TIME].ToString() + dr[(int)GridData.PGNAME].ToString());
						}
						alFilter.Add(filter);
					}
					_dataViewEX.End();
					System.Windows.Forms.Application.DoEvents();
				}
			}
			for(int i=0;i<alFilter.Count;i++)
			{
				ReportFormShow("検索 重要度が重複してる番組 ",alFilter[i].ToString(),false,"正規表現",alFilter[i].ToString(),true,dgv.Filter.Old,dgv.Filter.Import,dgv.Filter.ImportValue,dgv.Filter.ImportDirection,"");
			}
			boolChangeDataView = false;
			this.Enabled = true;
		}
		/// <summary>
		/// 予約用ハイライト
		/// </summary>
		public void ToolStripMenuItem_ReserveHighlight_Click(TVGetDataGridView dgv)
		{
			// Builds a report of up to nine upcoming programs on CS-genre stations. Extension flag
			// 1 is marked green and 2 red, and each station gets its own background colour.
			boolChangeDataView = true;
			string strBeforeCh = "";
			int intCount = 0;
			ArrayList alData = new ArrayList();
			ArrayList alCh = new ArrayList();
			ArrayList alColor = new ArrayList();
			// Backgrounds start at index 1, so the first station gets White. The nine-row limit
			// keeps the index within the list.
			alColor.AddRange(new object[]{"Black","White","Aqua","Pink","Yellow","Teal","Lime","Green","Olive","Red","Gray","Purple","Navy"});
			_dataViewEX.Start(dgv.RowFilter,"放送開始日時 ASC");
			int rows = _dataViewEX.Count();
			for(int i=0;i<rows;i++)
			{
				string[] strData = _dataViewEX.Data(i);
				// strBeforeCh holds only the previous accepted row, so a station can appear again
				// after another station's row.
				if("CS" == strData[(int)GridData.CHGENRE] && strBeforeCh != strData[(int)GridData.CH_NAME])
				{
					string strStart = Convert.ToDateTime(strData[(int)GridData.START_TIME]).ToString("yyyy/MM/dd HH:mm:ss");
					// A start in the current minute counts as later, because its ':00' seconds
					// make it the longer string with the same prefix.
					if(strStart.CompareTo(DateTime.Now.ToString("yyyy/MM/dd HH:mm")) > 0)
					{
						strBeforeCh = strData[(int)GridData.CH_NAME];
						if(strData[(int)GridData.EXTENSION] != "")
						{
							int intExtend = Convert.ToInt32(strData[(int)GridData.EXTENSION]);
							if(intExtend == 1)
							{
								strData[(int)GridData.FORE_COLOR] = "Green";
							}
							else if(intExtend == 2)
							{
								strData[(int)GridData.FORE_COLOR] = "Red";
							}
						}
						if(alCh.Contains(strBeforeCh))
						{
							strData[(int)GridData.BACK_COLOR] = alColor[alCh.IndexOf(strBeforeCh)+1].ToString();
						}
						else
						{
							alCh.Add(strBeforeCh);
							strData[(int)GridData.BACK_COLOR] = alColor[alCh.Count].ToString();
						}
						alData.Add(DataGridViewData_StringstoString(strData));
						intCount++;
						if(intCount >= 9)
						{
							break;
						}
					}
				}
			}
			_dataViewEX.End();
			if(alCh.Count > 0)
			{
				ReportFormShow(alData,"検索 予約用ハイライト","",false);
			}
			boolChangeDataView = false;
		}
		/// <summary>
		/// 録画ＰＣのタスクスケジュールと予約を照合する
		/// </summary>
		private void Check_PC_Schedule(clsINIControl.sctTASKS Task)
		{
			int intImportant = Task.intImportant;
			//コマンドに渡すＰＣ名はホスト名に使える文字だけにする
			string strHost = Regex.Replace(Task.strName ?? "",@"[^\w\.\-]","");
			// schtasks lists the PC's tasks as verbose CSV, one line per task, with no header
			// line.
			string[] strLines = RunCmdProcess("schtasks.exe /Query /FO CSV /NH /V /S " + strHost);
			// One entry or fewer means no task line came back.
			if(strLines.Length <= 1)
			{
				MessageBox.Show("読み込みに失敗しました","タイムスケジュールタスクの読み込み");
				return;
			}
			ArrayList alReport = new ArrayList();
			ArrayList alUnused = new ArrayList();
			boolChangeDataView = true;
			string[,] strTask = new string[strLines.Length,(int)enumJob.MAX];
			int[,] intWeek = new int[strLines.Length,7];
			int intTaskCount = strLines.Length-1;
			int row = 0;
			#region //タスクの読み込み
			for(int n1=1;n1<strLines.Length;n1++)
			{
				// Splitting a CSV line on '"' puts field k at index 2k+1, so index 3 is the second
				// field. Only lines giving exactly 55 pieces are parsed.
				string[] strValue = strLines[n1].Split('"');
				if(strValue.Length == 55)
				{
					strTask[row,(int)enumJob.NAME] = strValue[3];	//タスク名
					strTask[row,(int)enumJob.NEXT_DAYTIME] = strValue[5];	//次回の実行時刻
					strTask[row,(int)enumJob.TASK] = strValue[17];	//実行するタスク
					strTask[row,(int)enumJob.COMMENT] = strValue[21];	//コメント
					strTask[row,(int)enumJob.SCHEDULE_KIND] = strValue[25];	//スケジュールの種類
					strTask[row,(int)enumJob.NEXT_DAY] = strValue[33];	//曜日
					string[] strTime = strValue[27].Split(':');
					int[] intTime = new int[3];
					// Start minute of the day plus the capture offset: 21:30 with offset 2 gives
					// 1292.
					intTime[1] = Convert.ToInt32(strTime[0])*60 + Convert.ToInt32(strTime[1]) + Task.intCheckCapDiff;
					intTime[0] = intTime[1] - Task.intCheckCapMargin;
					intTime[2] = intTime[1] + Task.intCheckCapMargin;
					int intDayOver = 0;
					// Past midnight the hour becomes 0 and a day is added. 23:59 plus 2 gives 1441
					// minutes, written 00:01 with one extra day.
					if(intTime[1] != 0)
					{
						int intHour = intTime[1] / 60;
						int intMin = intTime[1] - intHour*60;
						if(intHour > 23)
						{
							intHour = 0;
							intDayOver++;
						}
						strTask[row,(int)enumJob.NEXT_TIME] = intHour.ToString("00") + ":" + intMin.ToString("00");
					}
					else
					{
						strTask[row,(int)enumJob.NEXT_TIME] = "00:00";
					}
					// Weekly tasks list their days as comma-separated one-character names. Each
					// becomes 0 for Sunday to 6 for Saturday, plus the day overflow, and -1 marks
					// the unused slots.
					if(strTask[row,(int)enumJob.SCHEDULE_KIND] == "毎週")
					{
						for(int n2=0;n2<7;n2++)
						{
							intWeek[row,n2] = -1;
						}
						string[] strDays = strValue[33].Split(',');
						for(int n2=0;n2<strDays.Length;n2++)
						{
							int intDay;
							switch(strDays[n2])
							{
								case "日":
									intDay = 0;
									break;
								case "月":
									intDay = 1;
									break;
								case "火":
									intDay = 2;
									break;
								case "水":
									intDay = 3;
									break;
								case "木":
									intDay = 4;
									break;
								case "金":
									intDay = 5;
									break;
								case "土":
									intDay = 6;
									break;
								default:
									intDay = -1;
									break;
							}
							intWeek[row,n2] = intDay + intDayOver;
						}
					}
					// Tasks with a next run time are candidates for the unused list. An exact
					// match removes a task from it later.
					if(strTask[row,(int)enumJob.NEXT_DAYTIME] != "なし")
					{
						alUnused.Add(row);
					}
				}
				else
				{
					strTask[row,(int)enumJob.NAME] = "";
					strTask[row,(int)enumJob.NEXT_DAYTIME] = "";
					strTask[row,(int)enumJob.TASK] = "";
					strTask[row,(int)enumJob.COMMENT] = "";
				}
				row++;
			}
			#endregion

			#region //予約との照合
			DateTime dtNow = DateTime.Now;
			// Reservations are future rows whose importance equals this task entry's importance.
			string filter = "(重要度 = "+intImportant+") AND (放送開始日時 >= '"+dtNow.ToString("yyyy/MM/dd HH:mm")+"')";
			string sort = "放送開始日時 ASC";
			_dataViewEX.Start(filter,sort);
			int intCount = _dataViewEX.Count();
			for(int n1=0;n1<intCount;n1++)
			{
				string[] strData = _dataViewEX.Data(n1);
				int intResult = 0;
				string strReport = "";
				string strName = strData[(int)GridData.PGNAME];
				DateTime dtStart = DateTime.Parse(strData[(int)GridData.START_TIME]);
				DateTime dtEnd = DateTime.Parse(strData[(int)GridData.END_TIME]);
				for(int n2=0;n2<intTaskCount;n2++)
				{
					int intCheck = -1;
					// The task's shifted time is placed on the reservation's date. The start
					// window is that time ± margin; the end window is that time plus the task
					// length from its file, less the offset, ± margin.
					DateTime dtTask = DateTime.Parse(dtStart.ToString("yyyy/MM/dd ") + strTask[n2,(int)enumJob.NEXT_TIME]);
					string strTaskStart = dtTask.AddMinutes(Task.intCheckCapDiff*-1).ToString("HH:mm");
					DateTime dtStartMin = dtTask.AddMinutes(-1*Task.intCheckCapMargin);
					DateTime dtStartMax = dtTask.AddMinutes(Task.intCheckCapMargin);
					DateTime dtRun = new DateTime();
					int intInterval = LoadJobFiles_ReadIntervalTime(strTask[n2,(int)enumJob.NAME],Task.strName);
					string strTaskEnd = dtTask.AddMinutes(intInterval - Task.intCheckCapDiff).ToString("HH:mm");
					DateTime dtTaskEnd = dtTask.AddMinutes(intInterval - Task.intCheckCapDiff);
					DateTime dtEndMin = dtTaskEnd.AddMinutes(-1*Task.intCheckCapMargin);
					DateTime dtEndMax = dtTaskEnd.AddMinutes(Task.intCheckCapMargin);
					// A task matches when the start or end falls in its window, then by weekday
					// for weekly tasks or by next-run date for others. Failing that, a task whose
					// comment occurs in the title and runs that day also matches.
					if((DateTime.Compare(dtStartMin,dtStart) <= 0 && DateTime.Compare(dtStartMax,dtStart) >= 0) || (DateTime.Compare(dtEndMin,dtEnd) <= 0 && DateTime.Compare(dtEndMax,dtEnd) >= 0))
					{
						if(strTask[n2,(int)enumJob.SCHEDULE_KIND] == "毎週")
						{
							for(int n3=0;n3<7;n3++)
							{
								if(intWeek[n2,n3] == -1)
								{
									break;
								}
								// Days ahead to the task's weekday. A Monday task (1) seen on a
								// Friday (5) gives −4 + 7 = 3.
								int intDiff = intWeek[n2,n3] - (int)dtNow.DayOfWeek;
								if(intDiff < 0)
								{
									intDiff += 7;
								}
								dtRun = dtNow.AddDays(intDiff);
								if(dtRun.ToString("yyyy/MM/dd") == dtStart.ToString("yyyy/MM/dd"))
								{
									intCheck = 9;
									break;
								}
							}
						}
						else
						{
							// For other schedule kinds, the reservation's date, shifted back by
							// the offset, must appear in the next-run text.
							dtRun = dtStart.AddMinutes(Task.intCheckCapDiff*-1);
							string strDay = dtRun.ToString("yyyy/MM/dd");
							if(strTask[n2,(int)enumJob.NEXT_DAYTIME].IndexOf(strDay) != -1)
							{
								intCheck = 9;
								strTaskStart = dtRun.ToString("HH:mm");
							}
						}
					}
					else if(strName.IndexOf(strTask[n2,(int)enumJob.COMMENT]) != -1 && strTask[n2,(int)enumJob.NEXT_DAYTIME].IndexOf(dtStart.ToString("yyyy/MM/dd")) != -1)
					{
						dtRun = dtStart;
						intCheck = 9;
					}
					// Grades a match. The first failing check in the order start (6), end (7),
					// name (8) decides, a disabled task gives 5, and an exact match stays 9. The
					// highest grade over all tasks sets the row colour.
					if(intCheck == 9)
					{
						string strReason = "";
						if(DateTime.Compare(dtStartMin,dtStart) > 0 || DateTime.Compare(dtStartMax,dtStart) < 0)
						{
							intCheck = 6;
							strReason = "開始時刻違う  ";
						}
						if(DateTime.Compare(dtEndMin,dtEnd) > 0 || DateTime.Compare(dtEndMax,dtEnd) < 0)
						{
							if(intCheck == 9)
							{
								intCheck = 7;
							}
							strReason += "終了時刻違う  ";
						}
						// Both names are folded to narrow upper case, and the comment also through
						// Divaide_One, before the containment test in either direction.
						strName = Replace_Alphabet_Narrow(strName,true);
						string strComment = strTask[n2,(int)enumJob.COMMENT];
						strComment = Replace_Alphabet_Narrow(strComment,true);
						strComment = new MyLib.StringEdit.StringEdit(strComment).Divaide_One();
						if(strComment.IndexOf(strName) == -1 && strName.IndexOf(strComment) == -1)
						{
							if(intCheck == 9)
							{
								intCheck = 8;
							}
							strReason += "名前違う  ";
						}
						if(strTask[n2,(int)enumJob.NEXT_DAYTIME] == "なし")
						{
							intCheck = 5;
							strReason += "予約無効  ";
						}
						if(strReason == "")
						{
							strReason = "同じ日時に実行予定";
						}
						string strInput;
						// A TV-tuner task takes its channel from the text after '/ch:' up to the
						// next space. Any other task is reported as external input.
						int intChPos = strTask[n2,(int)enumJob.TASK].IndexOf("/tuner:tv");
						if(intChPos != -1)
						{
							intChPos = strTask[n2,(int)enumJob.TASK].IndexOf("/ch:") + 4;
							int intChEnd = strTask[n2,(int)enumJob.TASK].IndexOf(" ",intChPos);
							strInput = strTask[n2,(int)enumJob.TASK].Substring(intChPos,intChEnd - intChPos) + "ch";
						}
						else
						{
							strInput = "外部入力";
						}
						// Each matching task's lines go in front of the report built so far.
						strReport = strReason + "\r\n  " + dtRun.ToString("yyyy/MM/dd ") + strTaskStart + "～" + strTaskEnd + "  " + strTask[n2,(int)enumJob.COMMENT] + "\r\n  " + strInput + "   " + strTask[n2,(int)enumJob.SCHEDULE_KIND] + "  " + strTask[n2,(int)enumJob.NEXT_DAY] + "\r\n" + strReport;
						if(intResult < intCheck)
						{
							intResult = intCheck;
						}
						// Only an exact match removes the task from the unused list.
						if(intCheck >= 9)
						{
							alUnused.Remove(n2);
						}
					}
					if(intResult < intCheck)
					{
						intResult = intCheck;
					}
				}
				// With no matching task, the row is reported as having no recording found and is
				// coloured red.
				if(intResult == 0)
				{
					strReport += "録画予定が見つかりませんでした";
				}
				strData[(int)GridData.COMMENTDATA] = strReport;
				switch(intResult)
				{
					case 9:
						strData[(int)GridData.FORE_COLOR] = "Black";
						break;
					case 8:
						strData[(int)GridData.FORE_COLOR] = "Blue";
						break;
					case 7:
						strData[(int)GridData.FORE_COLOR] = "Green";
						break;
					case 6:
						strData[(int)GridData.FORE_COLOR] = "Yellow";
						break;
					default:
						strData[(int)GridData.FORE_COLOR] = "Red";
						break;
				}
				strData[(int)GridData.BACK_COLOR] = "";
				alReport.Add(DataGridViewData_StringstoString(strData));
			}
			_dataViewEX.End();
			boolChangeDataView = false;
			#endregion
			ReportFormShow(alReport,"タイムスケジュール確認   " + Task.strName,"",true);

			#region //予約に使われていないタスク
			// Lists tasks with a next run time but no exact match, when that run falls at or
			// before the end of the last reservation.
			if(alUnused.Count > 0 && intCount > 0)
			{
				_dataViewEX.Start(filter,sort);
				// This takes the end of the last reservation in the same filter; with no
				// reservation no unused task is listed.
				string strLast = _dataViewEX.Data(intCount-1,(int)GridData.END_TIME);
				_dataViewEX.End();
				DateTime dtLast = DateTime.Parse(strLast);
				ArrayList alWaste = new ArrayList();
				for(int n1=0;n1<alUnused.Count;n1++)
				{
					int intRow = (int)alUnused[n1];
					DateTime dtNext = DateTime.Parse(strTask[intRow,(int)enumJob.NEXT_DAYTIME]);
					if(DateTime.Compare(dtLast,dtNext) >= 0)
					{
						int intInterval = LoadJobFiles_ReadIntervalTime(strTask[intRow,(int)enumJob.NAME],Task.strName);
						string strInput;
						int intChPos = strTask[intRow,(int)enumJob.TASK].IndexOf("/tuner:tv");
						if(intChPos != -1)
						{
							intChPos = strTask[intRow,(int)enumJob.TASK].IndexOf("/ch:") + 4;
							int intChEnd = strTask[intRow,(int)enumJob.TASK].IndexOf(" ",intChPos);
							strInput = strTask[intRow,(int)enumJob.TASK].Substring(intChPos,intChEnd - intChPos) + "ch";
						}
						else
						{
							strInput = "外部入力";
						}
						// Built as a grid row of empty strings with importance 0, so the list
						// report shows the task like a program.
						string[] strItem = StringInitialize((int)GridData.MAX);
						strItem[(int)GridData.IMPORTANT] = "0";
						strItem[(int)GridData.START_TIME] = dtNext.ToString("yyyy/MM/dd HH:mm");
						strItem[(int)GridData.END_TIME] = dtNext.AddMinutes(intInterval - Task.intCheckCapDiff).ToString("yyyy/MM/dd HH:mm");
						strItem[(int)GridData.CH_NO] = strInput;
						strItem[(int)GridData.PGNAME] = strTask[intRow,(int)enumJob.COMMENT];
						alWaste.Add(DataGridViewData_StringstoString(strItem));
					}
				}
				if(alWaste.Count > 0)
				{
					ReportFormShow(alWaste,"タイムスケジュール確認   " + Task.strName + "  無駄な予約","",false);
				}
			}
			#endregion
		}
		/// <summary>
		/// 空文字で初期化した配列を作る
		/// </summary>
		private string[] StringInitialize(int Count)
		{
			// Every element is the empty string, so DataGridViewData_StringstoString never calls
			// Replace on null.
			string[] strArray = new string[Count];
			for(int i=0;i<Count;i++)
			{
				strArray[i] = "";
			}
			return strArray;
		}
		/// <summary>
		/// データグリッド用に１行分をカンマ区切りの文字列にする
		/// </summary>
		private string DataGridViewData_StringstoString(string[] strData)
		{
			// Formats the start and end with Setting_Format_DateTime and strips commas from every
			// other field, since the row is joined with commas. strData must have at least
			// GridData.MAX entries.
			string[] strItems = new string[(int)GridData.MAX];
			for(int i=0;i<(int)GridData.MAX;i++)
			{
				if(i == (int)GridData.START_TIME || i == (int)GridData.END_TIME)
				{
					strItems[i] = Convert.ToDateTime(strData[i]).ToString(_XML.Setting_Format_DateTime);
				}
				else
				{
					strItems[i] = strData[i].Replace(",","");
				}
			}
			return string.Join(",",strItems);
		}
		/// <summary>
		/// 指定したＰＣのタスクスケジュールを確認
		/// </summary>
		public void DataGrid_CheckCapture_Click(string strName)
		{
			// Picks the first of the three task entries whose name contains strName.
			int i = 0;
			for(;i<3;i++)
			{
				if(sctTasks[i].strName.IndexOf(strName) != -1)
				{
					break;
				}
			}
			Check_PC_Schedule(sctTasks[i]);
		}
		/// <summary>
		/// 選択件数の表示
		/// </summary>
		private void tvGetDataGridView1_Click(object sender, System.EventArgs e)
		{
			statusBarPanel4.Text = " " + tvGetDataGridView1.SelectCount + "件";
		}
		/// <summary>
		/// 各種設定変更時に反映させる
		/// </summary>
		private void Setting_Chenge()
		{
			Setting_Chenge_Program();
		}
		/// <summary>
		/// 番組表の設定を反映させる
		/// </summary>
		private void Setting_Chenge_Program()
		{
			// When the timetable setting is off, the server menu is hidden and Program_Enable is
			// forced false, so WebServer below stops any running server.
			if(_XML.Setting_Program_View)
			{
				ToolStripMenuItem_Server.Visible = true;
				ToolStripMenuItem_Setup_PG.Enabled = true;
			}
			else
			{
				ToolStripMenuItem_Server.Visible = false;
				ToolStripMenuItem_Setup_PG.Enabled = false;
				_XML.Program_Enable = false;
			}
			if(_XML.Program_Enable)
			{
				ToolStripMenuItem_View_Program.Visible = true;
				ToolStripMenuItem_Server_Enable.Text = "停止";
			}
			else
			{
				ToolStripMenuItem_View_Program.Visible = false;
				ToolStripMenuItem_Server_Enable.Text = "起動";
			}
			WebServer(_XML.Program_Enable);
		}
		/// <summary>
		/// 番組表用HTTPサーバーの起動と停止
		/// </summary>
		private void WebServer(bool start)
		{
			// Stores the requested state. A running server is stopped before Start, so a changed
			// port takes effect.
			_XML.Program_Enable = start;
			if(_XML.Program_Enable)
			{
				if(_HTTPd == null)
				{
					_HTTPd = new ObreNix.Net.HTTP.HTTPdControl(_dataViewEX,_XML);
				}
				if(_HTTPd.Now)
				{
					_HTTPd.Stop();
				}
				_HTTPd.Start(_XML.Program_Port);
			}
			else
			{
				if(_HTTPd != null && _HTTPd.Now)
				{
					_HTTPd.Stop();
				}
			}
		}
		/// <summary>
		/// サーバーの起動・停止
		/// </summary>
		private void ToolStripMenuItem_Server_Enable_Click(object sender, System.EventArgs e)
		{
			// The caption also serves as the state: 起動 means the server is stopped.
			if(ToolStripMenuItem_Server_Enable.Text == "起動")
			{
				ToolStripMenuItem_Server_Enable.Text = "停止";
				ToolStripMenuItem_View_Program.Visible = true;
				WebServer(true);
			}
			else
			{
				ToolStripMenuItem_Server_Enable.Text = "起動";
				ToolStripMenuItem_View_Program.Visible = false;
				WebServer(false);
			}
		}
		/// <summary>
		/// 番組表設定
		/// </summary>
		private void ToolStripMenuItem_Setup_PG_Click(object sender, System.EventArgs e)
		{
			FormTVViewSeting ftvs = new FormTVViewSeting(_XML);
			if(ftvs.ShowDialog(this) == DialogResult.OK)
			{
				_XML = ftvs.Save_Setting();
				_XML.Save();
				Setting_Chenge_Program();
			}
			ftvs.Dispose();
		}
		/// <summary>
		/// バージョン情報
		/// </summary>
		private void ToolStripMenuItem_Version_Click(object sender, System.EventArgs e)
		{
			VerInfoDialog vid = new VerInfoDialog();
			vid.ShowDialog();
			vid.Dispose();
		}
		/// <summary>
		/// 番組表をブラウザで表示
		/// </summary>
		private void ToolStripMenuItem_View_Program_Click(object sender, System.EventArgs e)
		{
			// Opens the local server's root page in the default browser, on the configured port.
			System.Diagnostics.Process.Start("http://localhost:" + _XML.Program_Port + "/");
		}
		/////////////////////////////////////////////////////////
		//
	}
}
