namespace TVGet.Form {
    public partial class TVGetDataGridView {
        /// <summary>
        /// 必要なデザイナです。 
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>使用中のリソースをすべてクリーンアップします。</summary>
        /// <param name="disposing">マネージ リソースが破棄される場合は true を指定し、破棄されない場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>デザイナ サポートに必要なメソッドです。コード エディタで変更しないでください。</summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVGetDataGridView));
            this.ProgramDataGridView = new System.Windows.Forms.DataGridView();
            this.ColumnID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnImport = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColumExtension = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumChannel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumChName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumEnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumPGName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumContents = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumGenre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumURL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumSearch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumCHGenre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumDoAnswer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.コメント = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCHName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnWord1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnWord2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnInt1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnInt2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip_DataGridView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_Important = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Important_9 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Important_8 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Important_7 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Important_6 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Important_5 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Important_4 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Important_3 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Important_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Important_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Important_0 = new System.Windows.Forms.ToolStripMenuItem();
            this.アイテムToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.追加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Item_Add_KeyWord = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Item_Add_Notice = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Item_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Item_Move = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Item_iEPG = new System.Windows.Forms.ToolStripMenuItem();
            this.フィルターToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Filter_OnlyCap = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Filter_SameName = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Filter_NearName = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Filter_SameCh = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Filter_SameTime = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Filter_BeforeTime = new System.Windows.Forms.ToolStripMenuItem();
            this.検索ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_EqualName = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_SameName = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_GenreCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_ImportantCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_ReserveHighlight = new System.Windows.Forms.ToolStripMenuItem();
            this.ｗＥＢToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Web_Ch = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Web_Google = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Web_Wiki = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Rec_0 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Rec_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Rec_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Rec_3 = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ProgramDataGridView)).BeginInit();
            this.contextMenuStrip_DataGridView.SuspendLayout();
            this.SuspendLayout();
            // 
            // ProgramDataGridView
            // 
            this.ProgramDataGridView.AllowUserToAddRows = false;
            this.ProgramDataGridView.AllowUserToOrderColumns = true;
            this.ProgramDataGridView.AllowUserToResizeRows = false;
            this.ProgramDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnID,
            this.ColumnImport,
            this.ColumExtension,
            this.ColumChannel,
            this.ColumChName,
            this.ColumStart,
            this.ColumEnd,
            this.ColumPGName,
            this.ColumContents,
            this.ColumGenre,
            this.ColumURL,
            this.ColumSearch,
            this.ColumCHGenre,
            this.ColumDoAnswer,
            this.コメント,
            this.ColumnCHName2,
            this.ColumnWord1,
            this.ColumnWord2,
            this.ColumnInt1,
            this.ColumnInt2});
            this.ProgramDataGridView.ContextMenuStrip = this.contextMenuStrip_DataGridView;
            this.ProgramDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProgramDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.ProgramDataGridView.Location = new System.Drawing.Point(0, 0);
            this.ProgramDataGridView.Name = "ProgramDataGridView";
            this.ProgramDataGridView.ReadOnly = true;
            this.ProgramDataGridView.RowHeadersVisible = false;
            this.ProgramDataGridView.RowTemplate.Height = 21;
            this.ProgramDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ProgramDataGridView.Size = new System.Drawing.Size(528, 492);
            this.ProgramDataGridView.TabIndex = 0;
            this.ProgramDataGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ProgramDataGridView_ColumnHeaderMouseClick);
            this.ProgramDataGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.ProgramDataGridView_ColumnWidthChanged);
            this.ProgramDataGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.ProgramDataGridView_ColumnDisplayIndexChanged);
            this.ProgramDataGridView.DoubleClick += new System.EventHandler(this.ProgramDataGridView_DoubleClick);
            this.ProgramDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.ProgramDataGridView_CellFormatting);
            this.ProgramDataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ProgramDataGridView_KeyDown);
            this.ProgramDataGridView.Click += new System.EventHandler(this.ProgramDataGridView_Click);
            this.ProgramDataGridView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ProgramDataGridView_KeyUp);
            // 
            // ColumnID
            // 
            this.ColumnID.DataPropertyName = "ID";
            this.ColumnID.HeaderText = "ID";
            this.ColumnID.Name = "ColumnID";
            this.ColumnID.ReadOnly = true;
            // 
            // ColumnImport
            // 
            this.ColumnImport.DataPropertyName = "重要度";
            this.ColumnImport.HeaderText = "重要度";
            this.ColumnImport.Name = "ColumnImport";
            this.ColumnImport.ReadOnly = true;
            this.ColumnImport.Width = 20;
            // 
            // ColumExtension
            // 
            this.ColumExtension.DataPropertyName = "延長フラグ";
            this.ColumExtension.HeaderText = "延長フラグ";
            this.ColumExtension.Name = "ColumExtension";
            this.ColumExtension.ReadOnly = true;
            // 
            // ColumChannel
            // 
            this.ColumChannel.DataPropertyName = "チャンネル番号";
            this.ColumChannel.HeaderText = "チャンネル番号";
            this.ColumChannel.Name = "ColumChannel";
            this.ColumChannel.ReadOnly = true;
            // 
            // ColumChName
            // 
            this.ColumChName.DataPropertyName = "放送局名";
            this.ColumChName.HeaderText = "放送局名";
            this.ColumChName.Name = "ColumChName";
            this.ColumChName.ReadOnly = true;
            // 
            // ColumStart
            // 
            this.ColumStart.DataPropertyName = "放送開始日時";
            this.ColumStart.HeaderText = "放送開始日時";
            this.ColumStart.Name = "ColumStart";
            this.ColumStart.ReadOnly = true;
            // 
            // ColumEnd
            // 
            this.ColumEnd.DataPropertyName = "終了時刻";
            this.ColumEnd.HeaderText = "終了時刻";
            this.ColumEnd.Name = "ColumEnd";
            this.ColumEnd.ReadOnly = true;
            // 
            // ColumPGName
            // 
            this.ColumPGName.DataPropertyName = "番組名";
            this.ColumPGName.HeaderText = "番組名";
            this.ColumPGName.Name = "ColumPGName";
            this.ColumPGName.ReadOnly = true;
            // 
            // ColumContents
            // 
            this.ColumContents.DataPropertyName = "内容";
            this.ColumContents.HeaderText = "内容";
            this.ColumContents.Name = "ColumContents";
            this.ColumContents.ReadOnly = true;
            // 
            // ColumGenre
            // 
            this.ColumGenre.DataPropertyName = "ジャンル";
            this.ColumGenre.HeaderText = "ジャンル";
            this.ColumGenre.Name = "ColumGenre";
            this.ColumGenre.ReadOnly = true;
            // 
            // ColumURL
            // 
            this.ColumURL.DataPropertyName = "URL";
            this.ColumURL.HeaderText = "URL";
            this.ColumURL.Name = "ColumURL";
            this.ColumURL.ReadOnly = true;
            // 
            // ColumSearch
            // 
            this.ColumSearch.DataPropertyName = "検索結果";
            this.ColumSearch.HeaderText = "検索結果";
            this.ColumSearch.Name = "ColumSearch";
            this.ColumSearch.ReadOnly = true;
            // 
            // ColumCHGenre
            // 
            this.ColumCHGenre.DataPropertyName = "放送ジャンル";
            this.ColumCHGenre.HeaderText = "放送ジャンル";
            this.ColumCHGenre.Name = "ColumCHGenre";
            this.ColumCHGenre.ReadOnly = true;
            // 
            // ColumDoAnswer
            // 
            this.ColumDoAnswer.DataPropertyName = "実行結果";
            this.ColumDoAnswer.HeaderText = "実行結果";
            this.ColumDoAnswer.Name = "ColumDoAnswer";
            this.ColumDoAnswer.ReadOnly = true;
            // 
            // コメント
            // 
            this.コメント.DataPropertyName = "コメント";
            this.コメント.HeaderText = "コメント";
            this.コメント.Name = "コメント";
            this.コメント.ReadOnly = true;
            // 
            // ColumnCHName2
            // 
            this.ColumnCHName2.DataPropertyName = "放送局名2";
            this.ColumnCHName2.HeaderText = "放送局名2";
            this.ColumnCHName2.Name = "ColumnCHName2";
            this.ColumnCHName2.ReadOnly = true;
            // 
            // ColumnWord1
            // 
            this.ColumnWord1.DataPropertyName = "文字列1";
            this.ColumnWord1.HeaderText = "文字列1";
            this.ColumnWord1.Name = "ColumnWord1";
            this.ColumnWord1.ReadOnly = true;
            // 
            // ColumnWord2
            // 
            this.ColumnWord2.DataPropertyName = "文字列2";
            this.ColumnWord2.HeaderText = "文字列2";
            this.ColumnWord2.Name = "ColumnWord2";
            this.ColumnWord2.ReadOnly = true;
            // 
            // ColumnInt1
            // 
            this.ColumnInt1.DataPropertyName = "数値列1";
            this.ColumnInt1.HeaderText = "数値列1";
            this.ColumnInt1.Name = "ColumnInt1";
            this.ColumnInt1.ReadOnly = true;
            // 
            // ColumnInt2
            // 
            this.ColumnInt2.DataPropertyName = "数値列2";
            this.ColumnInt2.HeaderText = "数値列2";
            this.ColumnInt2.Name = "ColumnInt2";
            this.ColumnInt2.ReadOnly = true;
            // 
            // contextMenuStrip_DataGridView
            // 
            this.contextMenuStrip_DataGridView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_Important,
            this.アイテムToolStripMenuItem,
            this.フィルターToolStripMenuItem,
            this.検索ToolStripMenuItem,
            this.ｗＥＢToolStripMenuItem,
            this.ToolStripMenuItem_Rec_0});
            this.contextMenuStrip_DataGridView.Name = "contextMenuStrip_DataGridView";
            this.contextMenuStrip_DataGridView.Size = new System.Drawing.Size(153, 158);
            // 
            // toolStripMenuItem_Important
            // 
            this.toolStripMenuItem_Important.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Important_9,
            this.ToolStripMenuItem_Important_8,
            this.ToolStripMenuItem_Important_7,
            this.ToolStripMenuItem_Important_6,
            this.ToolStripMenuItem_Important_5,
            this.ToolStripMenuItem_Important_4,
            this.ToolStripMenuItem_Important_3,
            this.ToolStripMenuItem_Important_2,
            this.ToolStripMenuItem_Important_1,
            this.ToolStripMenuItem_Important_0});
            this.toolStripMenuItem_Important.Name = "toolStripMenuItem_Important";
            this.toolStripMenuItem_Important.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_Important.Text = "重要度";
            // 
            // ToolStripMenuItem_Important_9
            // 
            this.ToolStripMenuItem_Important_9.Image = global::TVGet.Properties.Resources.L9;
            this.ToolStripMenuItem_Important_9.Name = "ToolStripMenuItem_Important_9";
            this.ToolStripMenuItem_Important_9.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control)));
            this.ToolStripMenuItem_Important_9.ShowShortcutKeys = false;
            this.ToolStripMenuItem_Important_9.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItem_Important_9.Text = "録画(PC1)";
            this.ToolStripMenuItem_Important_9.Click += new System.EventHandler(this.ToolStripMenuItem_Important_Click);
            // 
            // ToolStripMenuItem_Important_8
            // 
            this.ToolStripMenuItem_Important_8.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItem_Important_8.Image")));
            this.ToolStripMenuItem_Important_8.Name = "ToolStripMenuItem_Important_8";
            this.ToolStripMenuItem_Important_8.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space)
            | System.Windows.Forms.Keys.Control)));
            this.ToolStripMenuItem_Important_8.ShowShortcutKeys = false;
            this.ToolStripMenuItem_Important_8.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItem_Important_8.Text = "録画(PC2)";
            this.ToolStripMenuItem_Important_8.Click += new System.EventHandler(this.ToolStripMenuItem_Important_Click);
            // 
            // ToolStripMenuItem_Important_7
            // 
            this.ToolStripMenuItem_Important_7.Image = global::TVGet.Properties.Resources.L7;
            this.ToolStripMenuItem_Important_7.Name = "ToolStripMenuItem_Important_7";
            this.ToolStripMenuItem_Important_7.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton) 
            | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | (System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control)));
            this.ToolStripMenuItem_Important_7.ShowShortcutKeys = false;
            this.ToolStripMenuItem_Important_7.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItem_Important_7.Text = "録画(Blu-Ray)";
            this.ToolStripMenuItem_Important_7.Click += new System.EventHandler(this.ToolStripMenuItem_Important_Click);
            // 
            // ToolStripMenuItem_Important_6
            // 
            this.ToolStripMenuItem_Important_6.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItem_Important_6.Image")));
            this.ToolStripMenuItem_Important_6.Name = "ToolStripMenuItem_Important_6";
            this.ToolStripMenuItem_Important_6.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control)));
            this.ToolStripMenuItem_Important_6.ShowShortcutKeys = false;
            this.ToolStripMenuItem_Important_6.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItem_Important_6.Text = "視聴";
            this.ToolStripMenuItem_Important_6.Click += new System.EventHandler(this.ToolStripMenuItem_Important_Click);
            // 
            // ToolStripMenuItem_Important_5
            // 
            this.ToolStripMenuItem_Important_5.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItem_Important_5.Image")));
            this.ToolStripMenuItem_Important_5.Name = "ToolStripMenuItem_Important_5";
            this.ToolStripMenuItem_Important_5.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control)));
            this.ToolStripMenuItem_Important_5.ShowShortcutKeys = false;
            this.ToolStripMenuItem_Important_5.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItem_Important_5.Text = "重要度５";
            this.ToolStripMenuItem_Important_5.Click += new System.EventHandler(this.ToolStripMenuItem_Important_Click);
            // 
            // ToolStripMenuItem_Important_4
            // 
            this.ToolStripMenuItem_Important_4.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItem_Important_4.Image")));
            this.ToolStripMenuItem_Important_4.Name = "ToolStripMenuItem_Important_4";
            this.ToolStripMenuItem_Important_4.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control)));
            this.ToolStripMenuItem_Important_4.ShowShortcutKeys = false;
            this.ToolStripMenuItem_Important_4.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItem_Important_4.Text = "重要度４";
            this.ToolStripMenuItem_Important_4.Click += new System.EventHandler(this.ToolStripMenuItem_Important_Click);
            // 
            // ToolStripMenuItem_Important_3
            // 
            this.ToolStripMenuItem_Important_3.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItem_Important_3.Image")));
            this.ToolStripMenuItem_Important_3.Name = "ToolStripMenuItem_Important_3";
            this.ToolStripMenuItem_Important_3.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control)));
            this.ToolStripMenuItem_Important_3.ShowShortcutKeys = false;
            this.ToolStripMenuItem_Important_3.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItem_Important_3.Text = "重要度３";
            this.ToolStripMenuItem_Important_3.Click += new System.EventHandler(this.ToolStripMenuItem_Important_Click);
            // 
            // ToolStripMenuItem_Important_2
            // 
            this.ToolStripMenuItem_Important_2.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItem_Important_2.Image")));
            this.ToolStripMenuItem_Important_2.Name = "ToolStripMenuItem_Important_2";
            this.ToolStripMenuItem_Important_2.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control)));
            this.ToolStripMenuItem_Important_2.ShowShortcutKeys = false;
            this.ToolStripMenuItem_Important_2.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItem_Important_2.Text = "重要度２";
            this.ToolStripMenuItem_Important_2.Click += new System.EventHandler(this.ToolStripMenuItem_Important_Click);
            // 
            // ToolStripMenuItem_Important_1
            // 
            this.ToolStripMenuItem_Important_1.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItem_Important_1.Image")));
            this.ToolStripMenuItem_Important_1.Name = "ToolStripMenuItem_Important_1";
            this.ToolStripMenuItem_Important_1.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control)));
            this.ToolStripMenuItem_Important_1.ShowShortcutKeys = false;
            this.ToolStripMenuItem_Important_1.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItem_Important_1.Text = "重要度１";
            this.ToolStripMenuItem_Important_1.Click += new System.EventHandler(this.ToolStripMenuItem_Important_Click);
            // 
            // ToolStripMenuItem_Important_0
            // 
            this.ToolStripMenuItem_Important_0.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItem_Important_0.Image")));
            this.ToolStripMenuItem_Important_0.Name = "ToolStripMenuItem_Important_0";
            this.ToolStripMenuItem_Important_0.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control)));
            this.ToolStripMenuItem_Important_0.ShowShortcutKeys = false;
            this.ToolStripMenuItem_Important_0.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItem_Important_0.Text = "なし";
            this.ToolStripMenuItem_Important_0.Click += new System.EventHandler(this.ToolStripMenuItem_Important_Click);
            // 
            // アイテムToolStripMenuItem
            // 
            this.アイテムToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.追加ToolStripMenuItem,
            this.ToolStripMenuItem_Item_Copy,
            this.ToolStripMenuItem_Delete,
            this.ToolStripMenuItem_Item_Move,
            this.ToolStripMenuItem_Item_iEPG});
            this.アイテムToolStripMenuItem.Name = "アイテムToolStripMenuItem";
            this.アイテムToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.アイテムToolStripMenuItem.Text = "アイテム";
            // 
            // 追加ToolStripMenuItem
            // 
            this.追加ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Item_Add_KeyWord,
            this.ToolStripMenuItem_Item_Add_Notice});
            this.追加ToolStripMenuItem.Name = "追加ToolStripMenuItem";
            this.追加ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.追加ToolStripMenuItem.Text = "追加";
            // 
            // ToolStripMenuItem_Item_Add_KeyWord
            // 
            this.ToolStripMenuItem_Item_Add_KeyWord.Name = "ToolStripMenuItem_Item_Add_KeyWord";
            this.ToolStripMenuItem_Item_Add_KeyWord.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItem_Item_Add_KeyWord.Text = "キーワード";
            this.ToolStripMenuItem_Item_Add_KeyWord.Click += new System.EventHandler(this.ToolStripMenuItem_Item_Add_KeyWord_Click);
            // 
            // ToolStripMenuItem_Item_Add_Notice
            // 
            this.ToolStripMenuItem_Item_Add_Notice.Name = "ToolStripMenuItem_Item_Add_Notice";
            this.ToolStripMenuItem_Item_Add_Notice.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItem_Item_Add_Notice.Text = "注目の番組";
            this.ToolStripMenuItem_Item_Add_Notice.Visible = false;
            // 
            // ToolStripMenuItem_Item_Copy
            // 
            this.ToolStripMenuItem_Item_Copy.Name = "ToolStripMenuItem_Item_Copy";
            this.ToolStripMenuItem_Item_Copy.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C;
            this.ToolStripMenuItem_Item_Copy.ShowShortcutKeys = false;
            this.ToolStripMenuItem_Item_Copy.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItem_Item_Copy.Text = "コピー";
            this.ToolStripMenuItem_Item_Copy.Click += new System.EventHandler(this.ToolStripMenuItem_Item_Copy_Click);
            // 
            // ToolStripMenuItem_Delete
            // 
            this.ToolStripMenuItem_Delete.Name = "ToolStripMenuItem_Delete";
            this.ToolStripMenuItem_Delete.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.ToolStripMenuItem_Delete.ShowShortcutKeys = false;
            this.ToolStripMenuItem_Delete.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItem_Delete.Text = "削除";
            this.ToolStripMenuItem_Delete.Click += new System.EventHandler(this.ToolStripMenuItem_Delete_Click);
            // 
            // ToolStripMenuItem_Item_Move
            // 
            this.ToolStripMenuItem_Item_Move.Name = "ToolStripMenuItem_Item_Move";
            this.ToolStripMenuItem_Item_Move.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItem_Item_Move.Text = "移動";
            this.ToolStripMenuItem_Item_Move.Visible = false;
            // 
            // ToolStripMenuItem_Item_iEPG
            // 
            this.ToolStripMenuItem_Item_iEPG.Name = "ToolStripMenuItem_Item_iEPG";
            this.ToolStripMenuItem_Item_iEPG.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItem_Item_iEPG.Text = "iEPGの発行";
            this.ToolStripMenuItem_Item_iEPG.Click += new System.EventHandler(this.ToolStripMenuItem_Item_iEPG_Click);
            // 
            // フィルターToolStripMenuItem
            // 
            this.フィルターToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Filter_OnlyCap,
            this.ToolStripMenuItem_Filter_SameName,
            this.ToolStripMenuItem_Filter_NearName,
            this.ToolStripMenuItem_Filter_SameCh,
            this.ToolStripMenuItem_Filter_SameTime,
            this.ToolStripMenuItem_Filter_BeforeTime});
            this.フィルターToolStripMenuItem.Name = "フィルターToolStripMenuItem";
            this.フィルターToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.フィルターToolStripMenuItem.Text = "フィルター";
            // 
            // ToolStripMenuItem_Filter_OnlyCap
            // 
            this.ToolStripMenuItem_Filter_OnlyCap.Name = "ToolStripMenuItem_Filter_OnlyCap";
            this.ToolStripMenuItem_Filter_OnlyCap.Size = new System.Drawing.Size(156, 22);
            this.ToolStripMenuItem_Filter_OnlyCap.Text = "録画予定のみ";
            this.ToolStripMenuItem_Filter_OnlyCap.Click += new System.EventHandler(this.ToolStripMenuItem_Filter_OnlyCap_Click);
            // 
            // ToolStripMenuItem_Filter_SameName
            // 
            this.ToolStripMenuItem_Filter_SameName.Name = "ToolStripMenuItem_Filter_SameName";
            this.ToolStripMenuItem_Filter_SameName.Size = new System.Drawing.Size(156, 22);
            this.ToolStripMenuItem_Filter_SameName.Text = "同じ番組";
            this.ToolStripMenuItem_Filter_SameName.Click += new System.EventHandler(this.ToolStripMenuItem_Filter_SameName_Click);
            // 
            // ToolStripMenuItem_Filter_NearName
            // 
            this.ToolStripMenuItem_Filter_NearName.Name = "ToolStripMenuItem_Filter_NearName";
            this.ToolStripMenuItem_Filter_NearName.Size = new System.Drawing.Size(156, 22);
            this.ToolStripMenuItem_Filter_NearName.Text = "似てる番組";
            this.ToolStripMenuItem_Filter_NearName.Click += new System.EventHandler(this.ToolStripMenuItem_Filter_NearName_Click);
            // 
            // ToolStripMenuItem_Filter_SameCh
            // 
            this.ToolStripMenuItem_Filter_SameCh.Name = "ToolStripMenuItem_Filter_SameCh";
            this.ToolStripMenuItem_Filter_SameCh.Size = new System.Drawing.Size(156, 22);
            this.ToolStripMenuItem_Filter_SameCh.Text = "同じ放送局";
            this.ToolStripMenuItem_Filter_SameCh.Click += new System.EventHandler(this.ToolStripMenuItem_Filter_SameCh_Click);
            // 
            // ToolStripMenuItem_Filter_SameTime
            // 
            this.ToolStripMenuItem_Filter_SameTime.Name = "ToolStripMenuItem_Filter_SameTime";
            this.ToolStripMenuItem_Filter_SameTime.Size = new System.Drawing.Size(156, 22);
            this.ToolStripMenuItem_Filter_SameTime.Text = "同じ放送時間";
            this.ToolStripMenuItem_Filter_SameTime.Click += new System.EventHandler(this.ToolStripMenuItem_Filter_SameTime_Click);
            // 
            // ToolStripMenuItem_Filter_BeforeTime
            // 
            this.ToolStripMenuItem_Filter_BeforeTime.Name = "ToolStripMenuItem_Filter_BeforeTime";
            this.ToolStripMenuItem_Filter_BeforeTime.Size = new System.Drawing.Size(156, 22);
            this.ToolStripMenuItem_Filter_BeforeTime.Text = "現時刻より前のみ";
            this.ToolStripMenuItem_Filter_BeforeTime.Visible = false;
            this.ToolStripMenuItem_Filter_BeforeTime.Click += new System.EventHandler(this.ToolStripMenuItem_Filter_BeforeTime_Click);
            // 
            // 検索ToolStripMenuItem
            // 
            this.検索ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_EqualName,
            this.ToolStripMenuItem_SameName,
            this.ToolStripMenuItem_GenreCheck,
            this.ToolStripMenuItem_ImportantCheck,
            this.ToolStripMenuItem_ReserveHighlight});
            this.検索ToolStripMenuItem.Name = "検索ToolStripMenuItem";
            this.検索ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.検索ToolStripMenuItem.Text = "検索";
            // 
            // ToolStripMenuItem_EqualName
            // 
            this.ToolStripMenuItem_EqualName.Name = "ToolStripMenuItem_EqualName";
            this.ToolStripMenuItem_EqualName.Size = new System.Drawing.Size(165, 22);
            this.ToolStripMenuItem_EqualName.Text = "同名の番組";
            this.ToolStripMenuItem_EqualName.Click += new System.EventHandler(this.ToolStripMenuItem_EqualName_Click);
            // 
            // ToolStripMenuItem_SameName
            // 
            this.ToolStripMenuItem_SameName.Name = "ToolStripMenuItem_SameName";
            this.ToolStripMenuItem_SameName.ShowShortcutKeys = false;
            this.ToolStripMenuItem_SameName.Size = new System.Drawing.Size(165, 22);
            this.ToolStripMenuItem_SameName.Text = "似てる番組名";
            this.ToolStripMenuItem_SameName.Click += new System.EventHandler(this.ToolStripMenuItem_SameName_Click);
            // 
            // ToolStripMenuItem_GenreCheck
            // 
            this.ToolStripMenuItem_GenreCheck.Name = "ToolStripMenuItem_GenreCheck";
            this.ToolStripMenuItem_GenreCheck.Size = new System.Drawing.Size(165, 22);
            this.ToolStripMenuItem_GenreCheck.Text = "放送ジャンルで重複";
            this.ToolStripMenuItem_GenreCheck.Visible = false;
            this.ToolStripMenuItem_GenreCheck.Click += new System.EventHandler(this.ToolStripMenuItem_GenreCheck_Click);
            // 
            // ToolStripMenuItem_ImportantCheck
            // 
            this.ToolStripMenuItem_ImportantCheck.Name = "ToolStripMenuItem_ImportantCheck";
            this.ToolStripMenuItem_ImportantCheck.Size = new System.Drawing.Size(165, 22);
            this.ToolStripMenuItem_ImportantCheck.Text = "重要度で重複";
            this.ToolStripMenuItem_ImportantCheck.Visible = false;
            this.ToolStripMenuItem_ImportantCheck.Click += new System.EventHandler(this.ToolStripMenuItem_ImportantCheck_Click);
            // 
            // ToolStripMenuItem_ReserveHighlight
            // 
            this.ToolStripMenuItem_ReserveHighlight.Name = "ToolStripMenuItem_ReserveHighlight";
            this.ToolStripMenuItem_ReserveHighlight.Size = new System.Drawing.Size(165, 22);
            this.ToolStripMenuItem_ReserveHighlight.Text = "予約用";
            this.ToolStripMenuItem_ReserveHighlight.Visible = false;
            this.ToolStripMenuItem_ReserveHighlight.Click += new System.EventHandler(this.ToolStripMenuItem_ReserveHighlight_Click);
            // 
            // ｗＥＢToolStripMenuItem
            // 
            this.ｗＥＢToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Web_Ch,
            this.ToolStripMenuItem_Web_Google,
            this.ToolStripMenuItem_Web_Wiki});
            this.ｗＥＢToolStripMenuItem.Name = "ｗＥＢToolStripMenuItem";
            this.ｗＥＢToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.ｗＥＢToolStripMenuItem.Text = "WEB";
            // 
            // ToolStripMenuItem_Web_Ch
            // 
            this.ToolStripMenuItem_Web_Ch.Name = "ToolStripMenuItem_Web_Ch";
            this.ToolStripMenuItem_Web_Ch.Size = new System.Drawing.Size(139, 22);
            this.ToolStripMenuItem_Web_Ch.Text = "放送局表示";
            this.ToolStripMenuItem_Web_Ch.Click += new System.EventHandler(this.ToolStripMenuItem_Web_Ch_Click);
            // 
            // ToolStripMenuItem_Web_Google
            // 
            this.ToolStripMenuItem_Web_Google.Name = "ToolStripMenuItem_Web_Google";
            this.ToolStripMenuItem_Web_Google.Size = new System.Drawing.Size(139, 22);
            this.ToolStripMenuItem_Web_Google.Text = "Googleで検索";
            this.ToolStripMenuItem_Web_Google.Click += new System.EventHandler(this.ToolStripMenuItem_Web_Google_Click);
            // 
            // ToolStripMenuItem_Web_Wiki
            // 
            this.ToolStripMenuItem_Web_Wiki.Name = "ToolStripMenuItem_Web_Wiki";
            this.ToolStripMenuItem_Web_Wiki.Size = new System.Drawing.Size(139, 22);
            this.ToolStripMenuItem_Web_Wiki.Text = "Wikiで検索";
            this.ToolStripMenuItem_Web_Wiki.Visible = false;
            // 
            // ToolStripMenuItem_Rec_0
            // 
            this.ToolStripMenuItem_Rec_0.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Rec_1,
            this.ToolStripMenuItem_Rec_2,
            this.ToolStripMenuItem_Rec_3});
            this.ToolStripMenuItem_Rec_0.Name = "ToolStripMenuItem_Rec_0";
            this.ToolStripMenuItem_Rec_0.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItem_Rec_0.Text = "録画状況";
            this.ToolStripMenuItem_Rec_0.Visible = false;
            // 
            // ToolStripMenuItem_Rec_1
            // 
            this.ToolStripMenuItem_Rec_1.Name = "ToolStripMenuItem_Rec_1";
            this.ToolStripMenuItem_Rec_1.Size = new System.Drawing.Size(100, 22);
            this.ToolStripMenuItem_Rec_1.Text = "設定1";
            this.ToolStripMenuItem_Rec_1.Click += new System.EventHandler(this.ToolStripMenuItem_TaskSchedule);
            // 
            // ToolStripMenuItem_Rec_2
            // 
            this.ToolStripMenuItem_Rec_2.Name = "ToolStripMenuItem_Rec_2";
            this.ToolStripMenuItem_Rec_2.Size = new System.Drawing.Size(100, 22);
            this.ToolStripMenuItem_Rec_2.Text = "設定2";
            this.ToolStripMenuItem_Rec_2.Click += new System.EventHandler(this.ToolStripMenuItem_TaskSchedule);
            // 
            // ToolStripMenuItem_Rec_3
            // 
            this.ToolStripMenuItem_Rec_3.Name = "ToolStripMenuItem_Rec_3";
            this.ToolStripMenuItem_Rec_3.Size = new System.Drawing.Size(100, 22);
            this.ToolStripMenuItem_Rec_3.Text = "設定3";
            this.ToolStripMenuItem_Rec_3.Click += new System.EventHandler(this.ToolStripMenuItem_TaskSchedule);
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
            // TVGetDataGridView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ProgramDataGridView);
            this.Name = "TVGetDataGridView";
            this.Size = new System.Drawing.Size(528, 492);
            this.Load += new System.EventHandler(this.TVGetDataGridView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ProgramDataGridView)).EndInit();
            this.contextMenuStrip_DataGridView.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Important;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Important_9;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Important_8;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Important_7;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Important_6;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Important_5;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Important_4;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Important_3;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Important_2;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Important_1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Important_0;
        private System.Windows.Forms.ToolStripMenuItem アイテムToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 追加ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Item_Add_KeyWord;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Item_Add_Notice;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Item_Copy;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Delete;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Item_Move;
        private System.Windows.Forms.ToolStripMenuItem フィルターToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 検索ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_EqualName;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_SameName;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_GenreCheck;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ImportantCheck;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ReserveHighlight;
        private System.Windows.Forms.ToolStripMenuItem ｗＥＢToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Web_Ch;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Web_Google;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Web_Wiki;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Rec_0;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Filter_OnlyCap;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Filter_SameName;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Filter_NearName;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Filter_SameCh;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Filter_SameTime;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Filter_BeforeTime;
        public System.Windows.Forms.DataGridView ProgramDataGridView;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Rec_1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Rec_2;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Rec_3;
        public System.Windows.Forms.ContextMenuStrip contextMenuStrip_DataGridView;
        public System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Item_iEPG;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnID;
        private System.Windows.Forms.DataGridViewImageColumn ColumnImport;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumExtension;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumChannel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumChName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumEnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumPGName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumContents;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumGenre;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumURL;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumSearch;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumCHGenre;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumDoAnswer;
        private System.Windows.Forms.DataGridViewTextBoxColumn コメント;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCHName2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnWord1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnWord2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnInt1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnInt2;
    }
}
