/*
 * A user control that shows a list of programs in a read-only DataGridView with a right-click
 * menu. It works in one of two modes. In DataViewSource mode, SetDataView binds the grid to a
 * DataView over a filtered copy of a clsDataView table. In the other mode, callers add rows one at
 * a time through AddDataView. In both modes the column order and widths come from _formMain._XML
 * and are written back there whenever the user moves or resizes a column. Menu actions either call
 * back into Form1 and then raise OnRefresh so the owner supplies new data, or they pass values
 * from the selected row to the shared UserControlFilterSplit. Init must run before any of this,
 * because nearly every path reads _formMain._XML.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using MyLib.StringEdit;

namespace TVGet.Form{
    /// <summary>データグリッド ビュー</summary>
    public partial class TVGetDataGridView : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Prefix for the web search; Web_Google appends the escaped program name to it.
        /// </summary>
        const string cstrGOOGLEURL = "http://www.google.com/search?=hl=ja&lr=Lang_ja&num=50&q=";
        /// <summary>
        /// View the grid is bound to in DataViewSource mode. SetDataView replaces it each time, and
        /// ProgramDataGridView_SortKey sets its Sort string.
        /// </summary>
        private System.Data.DataView DataGridViewSource;
        private string _rowfilter;
        /// <summary>
        /// Holds the text of a SortOrder value, such as "Ascending". SetDataView and AddDataView
        /// sort ascending only when it equals "Ascending", and descending for anything else.
        /// </summary>
        private string _SortOrder;
        /// <summary>
        /// Index into the grid's Columns of the sort column. The header-click handler updates it,
        /// and Init loads it from Form_Grid_Sort_Key.
        /// </summary>
        private int _Sort;
        private Form1 _formMain;
        /// <summary>
        /// Row index used to restore the selection after SetDataView rebinds the grid.
        /// </summary>
        private int _SelectNo;
        public UserControlFilterSplit Filter;

        /// <summary>
        /// True means rows come from a bound DataView. False means rows are added directly through
        /// AddDataView, and DataRefresh does nothing.
        /// </summary>
        bool _Mode_DataViewSource = true;
        /// <summary>保存された列の情報を戻している間は保存しない</summary>
        bool _ColumnRestore = false;

        /// <summary>表示の更新イベントのハンドラ</summary>
        public delegate void RefreshEventHandler(object sender);

        /// <summary>新しい TVGetDataGridView オブジェクトを初期化します。</summary>
        public TVGetDataGridView()
        {
            InitializeComponent();
        }

        /// <summary>表示の更新イベント</summary>
        [System.ComponentModel.Description("何かが変更されて新しいデータが必要なときに発生")]
        [System.ComponentModel.Category("動作")]
        public event RefreshEventHandler OnRefresh;

        /// <summary>イベントハンドラを実行する時に内部から呼び出すメソッド</summary>
        protected virtual void DataRefresh()
        {
            // In direct-add mode there is no owner-driven reload, so the refresh event is not
            // raised.
            if (!_Mode_DataViewSource) return;

            // The selection is recorded before the owner reloads, so SetDataView can select the
            // same row index again.
            Set_SelectPoint();
            // Raised with no null check, so a handler must be attached before any menu action that
            // ends in DataRefresh.
            OnRefresh(this);
        }

        /// <summary>表示コントロールの初期化</summary>
        public void Init(UserControlFilterSplit fi, Form1 fm, bool md)
        {
            // These references are kept for later callbacks. md sets the mode directly, without
            // the rebinding that the Mode_DataViewSource setter performs.
            Filter = fi;
            _formMain = fm;
            _Mode_DataViewSource = md;
            // Form_Grid_Order and Form_Grid_Sort_Key are read through _XML before the null check
            // on the next lines, so _XML must already be non-null here.
            _SortOrder = _formMain._XML.Form_Grid_Order;
            _Sort = _formMain._XML.Form_Grid_Sort_Key;
            ProgramDataGridView.ColumnHeadersHeight = _formMain._XML.Form_Column_Hight;
            if (_formMain._XML != null && _formMain._XML.Setting_Mine)
            {
                // With Setting_Mine set, the menu items that the designer hides are shown.
                // Set_ToolStripMenuItem_TaskSchedule can hide ToolStripMenuItem_Rec_0 again later.
                ToolStripMenuItem_Item_Add_Notice.Visible = true;
                ToolStripMenuItem_Rec_0.Visible = true;
                ToolStripMenuItem_ReserveHighlight.Visible = true;
                ToolStripMenuItem_Web_Wiki.Visible = true;
                ToolStripMenuItem_GenreCheck.Visible = true;
                ToolStripMenuItem_ImportantCheck.Visible = true;
                ToolStripMenuItem_Filter_BeforeTime.Visible = true;
            }
        }

        /// <summary>行でのフィルタ事項</summary>
        public string RowFilter
        {
            get { return _rowfilter; }
            set { _rowfilter = value; }
        }

        /// <summary>グリットのソート基準</summary>
        public Int32 GridSortKey
        {
            get { return _Sort; }
            set { _Sort = value; }
        }

        /// <summary>グリットの順序</summary>
        public string GridSortOrder
        {
            get { return _SortOrder; }
            set { _SortOrder = value; }
        }

        /// <summary>グリット数</summary>
        public int Count
        {
            get { return ProgramDataGridView.Rows.Count; }
        }

        /// <summary>グリットの選択数</summary>
        public int SelectCount
        {
            get { return ProgramDataGridView.SelectedRows.Count; }
        }
        
        /// <summary>最後にクリックされた選択位置</summary>
        public int SelectPoint
        {
            get { return _SelectNo; }
            set { _SelectNo = value; }
        }

        /// <summary>選択項目</summary>
        public DataGridViewRow SelectRow(Int32 Index)
        {
            // Index is a position within SelectedRows, not a grid row index.
            return ProgramDataGridView.SelectedRows[Index];
        }

        /// <summary>Mode DataViewSourceで行フィルタリング</summary>
        public bool Mode_DataViewSource
        {
            get { return _Mode_DataViewSource; }
            set
            {
                // The field is set first, so that DataRefresh and SortKey see the new mode.
                _Mode_DataViewSource = value;
                if (_Mode_DataViewSource)
                {
                    // Rebinds to the last view built by SetDataView. Before the first SetDataView
                    // this view is null, and the grid stays empty.
                    ProgramDataGridView.DataSource = DataGridViewSource;
                }
                else
                {
                    ProgramDataGridView.DataSource = null;
                    // Direct-add mode has no context menu actions.
                    contextMenuStrip_DataGridView.Visible = false;
                }
            }
        }
        
        /// <summary>表示項目の追加</summary>
        public string[] AddDataView
        {
            set
            {
                // The new row's index is the count before the add, because AllowUserToAddRows is
                // false and there is no trailing new-row placeholder.
                int j = ProgramDataGridView.Rows.Count;
                ProgramDataGridView.Rows.Add(value);
                try
                {
                    // Elements 16 and 17 carry back and fore color names. If reading or applying
                    // one fails, the row falls back to a white background or black text.
                    if (value[16] !="")
                    {
                        ProgramDataGridView.Rows[j].DefaultCellStyle.BackColor = Color.FromName(value[16]);
                    }
                }
                catch
                {
                    ProgramDataGridView.Rows[j].DefaultCellStyle.BackColor = Color.White;
                }
                try
                {
                    if (value[17] !="")
                    {
                        ProgramDataGridView.Rows[j].DefaultCellStyle.ForeColor = Color.FromName(value[17]);
                    }
                }
                catch
                {
                    ProgramDataGridView.Rows[j].DefaultCellStyle.ForeColor = Color.Black;
                }
                try
                {
                    // The grid is sorted again after every added row, using the sort key stored in
                    // the settings rather than _Sort.
                    ListSortDirection so = (_SortOrder == "Ascending") ? ListSortDirection.Ascending : ListSortDirection.Descending;
                    ProgramDataGridView.Sort(ProgramDataGridView.Columns[_formMain._XML.Form_Grid_Sort_Key], so);
                }
                catch { }
                // The saved layout is applied again for all 20 columns after each add.
                for (int i = 0; i < 20; i++)
                {
                    SetColumnsDisplayIndex(i, _formMain._XML.Form_Column_Order[i], _formMain._XML.Form_Column_Width[i]);
                }
            }
        }
        
        /// <summary>表示モードの時、表示の更新</summary>
        /// <param name="d">表示項目</param>
        /// <param name="f">親フォーム</param>
        /// <param name="RowFilter">表示でのフィルター項目</param>
        public void SetDataView(TVGet.Form.Class.clsDataView d, Form1 f, string RowFilter)
        {
            // The filter and form are stored even when the method returns early in direct-add
            // mode.
            _rowfilter = RowFilter;
            _formMain = f;
            if (!_Mode_DataViewSource) return;
            // The filtered table is copied out between Start and End, and the grid is bound to a
            // new DataView over that copy. The view is released also when the filter throws.
            d.Start(_rowfilter, "");
            DataTable t;
            try
            {
                t = d.ToTable();
            }
            finally
            {
                d.End();
            }
            DataGridViewSource = new DataView(t);
            ProgramDataGridView.DataSource = DataGridViewSource;
            for (int i = 0; i < 20; i++)
            {
                SetColumnsDisplayIndex(i, _formMain._XML.Form_Column_Order[i], _formMain._XML.Form_Column_Width[i]);
            }
            try
            {
                ListSortDirection so = (_SortOrder == "Ascending") ? ListSortDirection.Ascending : ListSortDirection.Descending;
                // Sorting the grid by a column sets SortOrder and SortedColumn, and
                // ProgramDataGridView_SortKey then builds the DataView sort string from them. If
                // either call throws, the binding stays but is unsorted.
                ProgramDataGridView.Sort(ProgramDataGridView.Columns[_Sort], so);
                ProgramDataGridView_SortKey();
            }
            catch { }
            // Index 0 is not restored explicitly. Example: the grid has 10 rows and _SelectNo is
            // 12, so row 9 is selected and scrolled to the top. With _SelectNo at 4, row 4 is
            // selected instead.
            if (ProgramDataGridView.RowCount > 0 && _SelectNo > 0)
            {
                // Clears the first row that binding selected by default, so only the restored row
                // stays selected.
                ProgramDataGridView.SelectedRows[0].Selected = false;
                if (ProgramDataGridView.RowCount > _SelectNo)
                {
                    ProgramDataGridView.Rows[_SelectNo].Selected = true;
                    ProgramDataGridView.FirstDisplayedScrollingRowIndex = _SelectNo;
                }
                else
                {
                    ProgramDataGridView.Rows[ProgramDataGridView.RowCount - 1].Selected = true;
                    ProgramDataGridView.FirstDisplayedScrollingRowIndex = (ProgramDataGridView.RowCount - 1);
                }
            }
        }

        /// <summary>項目の保存された表示位置、表示幅の復帰</summary>
        /// <param name="s">項目位置</param>
        /// <param name="i">表示順</param>
        /// <param name="w">項目幅</param>
        public void SetColumnsDisplayIndex(int s, int i, int  w){
            // The flag stays set for the whole method, because changes to Visible, DisplayIndex
            // and Width can all raise events that reach ColumnSave.
            _ColumnRestore = true;
            // A negative saved order means the column is hidden. Zero or more is its display
            // position.
            if (i >= 0)
            {
                // The column is made visible before its position is set, so it takes its slot
                // among the visible columns.
                ProgramDataGridView.Columns[s].Visible = true;
                ProgramDataGridView.Columns[s].DisplayIndex = i;
            }
            else
            {
                ProgramDataGridView.Columns[s].Visible = false;
                // Setting DisplayIndex raises ColumnDisplayIndexChanged, which calls ColumnSave.
                // _ColumnRestore keeps it from writing the partly restored layout over the saved
                // orders and widths of the columns not yet restored.
                ProgramDataGridView.Columns[s].DisplayIndex = ProgramDataGridView.ColumnCount - 1;
            }
            // The width is applied to hidden columns too, so it is already correct if the column
            // is shown later.
            ProgramDataGridView.Columns[s].Width = w;
            _ColumnRestore = false;
        }

        /// <summary>列内容の書式設定</summary>
        private void ProgramDataGridView_CellFormatting(object sender,DataGridViewCellFormattingEventArgs e)
        {
            // Only FormatException is caught here. In that case the grid falls back to its default
            // formatting for the cell.
            try
            {
                DataGridView d = (DataGridView)sender;
                // 重要度(Image画像)
                if (d.Columns[e.ColumnIndex].Name == "ColumnImport" //++Column++
                && e.RowIndex >= 0)
                {
                    // A string importance value is converted to an integer and written back into
                    // the cell, so later formatting takes the cast path directly. Text that is not
                    // a number becomes 0.
                    if (d["ColumnImport", e.RowIndex].Value is string)
                    {
                        try
                        {
                            d["ColumnImport", e.RowIndex].Value = Convert.ToInt32(d["ColumnImport", e.RowIndex].Value);
                        }
                        catch
                        {
                            d["ColumnImport", e.RowIndex].Value = 0;
                        }
                    }
                    try
                    {
                        // The importance value is used as an index into imageList1, which holds 18
                        // images (0 to 17). Example: "3" becomes 3, and the cell shows
                        // imageList1.Images[3]. Any value the image list cannot supply shows image
                        // 0.
                        e.Value = imageList1.Images[(int)d["ColumnImport", e.RowIndex].Value];
                    }
                    catch
                    {
                        e.Value = imageList1.Images[0];
                    }
                    e.FormattingApplied = true;
                }

                // 終了時刻(日付情報削除)
                if (d.Columns[e.ColumnIndex].Name == "ColumEnd" //++Column++
                    && e.RowIndex >= 0)
                {
                    string v;

                    v = d["ColumEnd", e.RowIndex].Value.ToString();
                    e.Value = v.Remove(0, 11);

                    // The current time is read on every formatting call, so rows turn gray as
                    // their end time passes whenever cells are repainted.
                    DateTime dtNow = System.DateTime.Now;
                    DateTime dtEnd;
                    try
                    {
                        // A bound DataTable column may give a DateTime directly. Otherwise the
                        // cell's text is parsed.
                        dtEnd = (DateTime)d["ColumEnd", e.RowIndex].Value;
                    }
                    catch
                    {
                        dtEnd = System.DateTime.Parse(d["ColumEnd", e.RowIndex].Value.ToString());
                    }
                    // Only hours and minutes are shown, because the date already appears in the
                    // start column.
                    e.Value = dtEnd.ToString("HH:mm");

                    if (DateTime.Compare(dtEnd, dtNow) < 0)
                    {
                        // Sets the whole row's style, not just this cell's, and the gray stays on
                        // the row once applied.
                        d.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                    }
                    e.FormattingApplied = true;
                }

                // 開始項目(日時を見易く)
                if (d.Columns[e.ColumnIndex].Name == "ColumStart" //++Column++
                && e.RowIndex >= 0)
                {
                    DateTime dt;
                    try
                    {
                        dt = (DateTime)d["ColumStart", e.RowIndex].Value;
                    }
                    catch
                    {
                        dt = System.DateTime.Parse(d["ColumStart", e.RowIndex].Value.ToString());
                    }
                    // The pattern adds the abbreviated weekday name in parentheses between the
                    // date and the time, using the current culture.
                    e.Value = dt.ToString("yyyy/MM/dd(ddd) HH:mm");
                    e.FormattingApplied = true;
                }
                
            }
            catch (FormatException)
            {
                // 設定がうまくいかない場合は、標準で行う
                e.FormattingApplied = false;
            }
        }

        /// <summary>ソート条件の更新</summary>
        private void ProgramDataGridView_SortKey()
        {
            if (!_Mode_DataViewSource) return;
            // DataView applies ASC or DESC only to the key it follows. Example: for
            // "番組名,チャンネル番号,放送開始日時 DESC", the first two keys stay ascending and only the start time
            // is descending.
            string so = (ProgramDataGridView.SortOrder == System.Windows.Forms.SortOrder.Ascending) ? "ASC" : "DESC";
            SortOrder o = ProgramDataGridView.SortOrder;
            // Only three sort columns get a compound sort string. For any other _Sort value, the
            // view keeps its previous Sort and only the grid's own sort applies.
            if (_Sort == (int)GridData.PGNAME)//++Column++
            {
                DataGridViewSource.Sort = "番組名,チャンネル番号,放送開始日時 " + so;
                // The glyph is set by hand, because a Sort on the DataView does not update the
                // header arrow.
                ProgramDataGridView.Columns["ColumPGName"].HeaderCell.SortGlyphDirection = o;//++Column++
            }
            else
                if (_Sort == (int)GridData.CH_NAME)//++Column++
                {
                    DataGridViewSource.Sort = "放送局名,番組名,放送開始日時 " + so;
                    ProgramDataGridView.Columns["ColumChName"].HeaderCell.SortGlyphDirection = o;//++Column++
                }
                else
                    if (_Sort == (int)GridData.CH_NO)//++Column++
                    {
                        DataGridViewSource.Sort = "チャンネル番号,放送開始日時,番組名 " + so;
                        ProgramDataGridView.Columns["ColumChannel"].HeaderCell.SortGlyphDirection = o;//++Column++
                    }
        }

        /// <summary>項目ヘッダのマウスクリック</summary>
        private void ProgramDataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView d = (DataGridView)sender;
            // This runs after the grid has handled the click, so SortOrder already reflects the
            // new direction.
            if (ProgramDataGridView.SortOrder.ToString() != "None")
            {
                _SortOrder = d.SortOrder.ToString();
            }
            else
            {
                _SortOrder = "Ascending";
            }
            if (ProgramDataGridView.SortedColumn != null)
            {
                _Sort = e.ColumnIndex;
            }
            else
            {
                // Column index 5 is ColumStart in the designer's column list.
                _Sort = 5;//++Column++初期表示ソート列
            }
            ProgramDataGridView_SortKey();
        }

        /// <summary>録画予約設定項目の表示コントロール</summary>
        private int Visible_ToolStripMenuItem_TaskSchedule(ToolStripMenuItem m, clsINIControl.sctTASKS t)
        {
            // The return value is 1 for a shown item and 0 for a hidden one, so the caller can
            // count the active tasks.
            if (t.intActive == 0)
            {
                m.Visible = false;
                return 0;
            }
            else
            {
                m.Visible = true;
                m.Text = t.strName;
                return 1;
            }
        }

        /// <summary>タスク項目（録画予約設定）の表示コントロール</summary>
        public void Set_ToolStripMenuItem_TaskSchedule(clsINIControl.sctTASKS[] sctTasks)
        {
            // sctTasks must hold at least three entries, one for each of ToolStripMenuItem_Rec_1
            // to ToolStripMenuItem_Rec_3.
            int t = 0;

            t += Visible_ToolStripMenuItem_TaskSchedule(ToolStripMenuItem_Rec_1, sctTasks[0]);
            t += Visible_ToolStripMenuItem_TaskSchedule(ToolStripMenuItem_Rec_2, sctTasks[1]);
            t += Visible_ToolStripMenuItem_TaskSchedule(ToolStripMenuItem_Rec_3, sctTasks[2]);
            // The parent menu is shown only if at least one task is active.
            if (t > 0)
            {
                ToolStripMenuItem_Rec_0.Visible = true;
            }
            else
            {
                ToolStripMenuItem_Rec_0.Visible = false;
            }
        }

        /// <summary>タスク項目（録画予約設定）の反応</summary>
        private void ToolStripMenuItem_TaskSchedule(object sender, EventArgs e)
        {
            // The item's text is the task's strName, set by
            // Visible_ToolStripMenuItem_TaskSchedule. That text is what identifies the task to
            // Form1.
            string il = ((ToolStripMenuItem)sender).Text;
            _formMain.DataGrid_CheckCapture_Click(il);
        }

        /// <summary>フォームロード時のイベント</summary>
        private void TVGetDataGridView_Load(object sender, EventArgs e)
        {
        }

        /// <summary>選択された項目番号の表示</summary> 
        private void Set_SelectPoint()
        {
            if (ProgramDataGridView.SelectedRows.Count > 0)
            {
                // With several rows selected, SelectedRows[0] decides the stored index.
                _SelectNo = ProgramDataGridView.SelectedRows[0].Index;
            }
            else
            {
                _SelectNo = 0;
            }
        }

        /// <summary>クリック時のイベント</summary>
        private void ProgramDataGridView_Click(object sender, EventArgs e)
        {
            Set_SelectPoint();
            // The grid's click is raised again as this control's Click, so the owner can react to
            // it.
            this.OnClick(e);
        }

        /// <summary>ダブルクリックで番組情報をダイアログ表示</summary>
        private void ProgramDataGridView_DoubleClick(object sender, EventArgs e)
        {
            if (ProgramDataGridView.SelectedRows.Count > 0)
            {
                // The modifier must match exactly. Alt plus Shift together falls through to the
                // property dialog.
                if (Control.ModifierKeys == Keys.Alt)
                {
                    ToolStripMenuItem_SameName_Click(sender, e);
                }
                else
                    if (Control.ModifierKeys == Keys.Shift)
                    {
                        ToolStripMenuItem_EqualName_Click(sender, e);
                    }
                    else
                    {
                        // All 20 cell values are copied as text, in the grid's column index order,
                        // for ProgramProperty.
                        string[] s = new string[20];
                        for (int i = 0; i < 20; i++)
                        {
                            s[i] = ProgramDataGridView.SelectedRows[0].Cells[i].Value.ToString();
                        }

                        ProgramProperty f = new ProgramProperty(s, 0);

                        f.ShowDialog(this);
                    }
            }
            // The position is recorded even after the dialog closes, and the control's DoubleClick
            // is raised for the owner.
            Set_SelectPoint();
            this.OnDoubleClick(e);
        }

        /// <summary>重要度の変更項目</summary>
        private void ToolStripMenuItem_Important_Click(object sender, EventArgs e)
        {
            //++Column++
            ToolStripMenuItem l = (ToolStripMenuItem)sender;
            // The level is taken from the menu item's name. "ToolStripMenuItem_Important_" is 28
            // characters, so "ToolStripMenuItem_Important_9" gives "9", which becomes 9. Renaming
            // these items would break this parsing.
            Int32 lv = Convert.ToInt32(l.Name.Remove(0, 28));

            // Form1 changes the importance of the selected rows under the current filter.
            // DataRefresh then asks the owner to reload.
            _formMain.DataGrid_ChengeImportantValue(this, lv, _rowfilter);
            DataRefresh();
        }

        /// <summary>録画済みの項目削除</summary>
        private void ToolStripMenuItem_Delete_Click(object sender, EventArgs e)
        {
            // Form1 reads the selection from this control. The display is then refreshed through
            // OnRefresh.
            _formMain.ToolStripMenuItem_Delete_Click(this);
            DataRefresh();
        }

        /// <summary>同名の番組を表示</summary>
        private void ToolStripMenuItem_EqualName_Click(object sender, EventArgs e)
        {
            _formMain.ToolStripMenuItem_EqualName_Click(this);
        }
        /// <summary>似てる番組を表示</summary>
        private void ToolStripMenuItem_SameName_Click(object sender, EventArgs e)
        {
            _formMain.ToolStripMenuItem_SameName_Click(this);
        }
        
        /// <summary>同じ放送ジャンルで番組重複を表示</summary>
        private void ToolStripMenuItem_GenreCheck_Click(object sender, EventArgs e)
        {
            _formMain.ToolStripMenuItem_GenreCheck_Click(this);
        }

        /// <summary>番組重複（重要度）で、似てるを表示</summary>
        private void ToolStripMenuItem_ImportantCheck_Click(object sender, EventArgs e)
        {
            _formMain.ToolStripMenuItem_ImportantCheck_Click(this);
        }
        
        /// <summary>似てる予約候補（重要度）で、似てるを詳細表示</summary>
        private void ToolStripMenuItem_ReserveHighlight_Click(object sender, EventArgs e)
        {
            _formMain.ToolStripMenuItem_ReserveHighlight_Click(this);
        }

        /// <summary>フィルターの真ん中の項目を検索の条件にする</summary>
        private void ToolStripMenuItem_Item_Add_KeyWord_Click(object sender, EventArgs e)
        {
            _formMain.ToolStripMenuItem_Item_Add_KeyWord_Click(this);
        }

        /// <summary>表示項目のフィルター(予約済みのみ表示)</summary>
        private void ToolStripMenuItem_Filter_OnlyCap_Click(object sender, EventArgs e)
        {
            Filter.SearchCapOnly();
        }
        /// <summary>表示項目のフィルター(同名項目を表示)</summary>
        private void ToolStripMenuItem_Filter_SameName_Click(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection dg = ProgramDataGridView.SelectedRows;
            if (dg.Count > 0)
            {
                // Filters the shared filter control by the first selected row's program name.
                Filter.Search_SameName(dg[0].Cells[(int)GridData.PGNAME].Value.ToString());//++Column++
            }
        }
        /// <summary>表示項目のフィルター(類似項目を表示)</summary>
        private void ToolStripMenuItem_Filter_NearName_Click(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection dg = ProgramDataGridView.SelectedRows;
            if (dg.Count > 0)
            {
                StringEdit se = new StringEdit(dg[0].Cells[(int)GridData.PGNAME].Value.ToString());//++Column++
                // Passes the result of Divaide_One on the name, instead of the full name, to the
                // same name search.
                Filter.Search_SameName(se.Divaide_One());
            }
        }
        /// <summary>表示項目のフィルター(同じ放送局を表示)</summary>
        private void ToolStripMenuItem_Filter_SameCh_Click(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection dg = ProgramDataGridView.SelectedRows;
            if (dg.Count > 0)
            {
                Filter.Search_CH(dg[0].Cells[(int)GridData.CH_NAME].Value.ToString());//++Column++
            }
        }
        /// <summary>表示項目のフィルター(同じ放送時間を表示)</summary>
        private void ToolStripMenuItem_Filter_SameTime_Click(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection dg = ProgramDataGridView.SelectedRows;
            if (dg.Count > 0)
            {
                // Passes the start and end text of the first selected row.
                Filter.Search_SameTime(dg[0].Cells[(int)GridData.START_TIME].Value.ToString(), ProgramDataGridView.SelectedRows[0].Cells[(int)GridData.END_TIME].Value.ToString());//++Column++両方
            }
        }

        /// <summary>キーが押されている間継続して起きる</summary>
        private void ProgramDataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                // Enter acts like a double-click. Marking it handled keeps the grid from also
                // acting on the key.
                ProgramDataGridView_DoubleClick(sender, e);
                e.Handled = true;
            }
        }

        /// <summary>キーを離した時のイベント</summary>
        private void ProgramDataGridView_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>表示項目の iEPG の発行</summary>
        private void ToolStripMenuItem_Item_iEPG_Click(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection dg = ProgramDataGridView.SelectedRows;
            if (dg.Count > 0)
            {
                // Each selected row is loaded into its own slot, in SelectedRows order.
                TVGet.Form.Class.clsIEPG iEPG = new TVGet.Form.Class.clsIEPG(dg.Count);
                for (int i = 0; i < dg.Count; i++)
                {
                    iEPG.Set(i, dg[i].Cells[(int)GridData.CH_NAME].Value.ToString(), dg[i].Cells[(int)GridData.PGNAME].Value.ToString(), dg[i].Cells[(int)GridData.CONTENTS].Value.ToString(), dg[i].Cells[(int)GridData.START_TIME].Value.ToString(), dg[i].Cells[(int)GridData.END_TIME].Value.ToString());//++Column++4-8
                }
                // Make receives either the number of selected rows or 1, depending on
                // Setting_iEPG_Lump, and Exe runs after it.
                if (_formMain._XML.Setting_iEPG_Lump)
                {
                    iEPG.Make(dg.Count);
                }
                else
                {
                    iEPG.Make(1);
                }
                iEPG.Exe();
            }
        }

        /// <summary>表示項目のテキストコピー</summary>
        private void ToolStripMenuItem_Item_Copy_Click(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection dg = ProgramDataGridView.SelectedRows;
            string s = "";
            if (dg.Count > 0)
            {

                for (int i = 0; i < dg.Count; i++)
                {
                    // Each line is put before the text built so far, so the clipboard lists the
                    // rows in the reverse of SelectedRows order. Each line holds the start time
                    // and end time joined by ～ (both formatted with Setting_Format_DateTime), then
                    // the channel number, station name, program name and contents, separated by
                    // tabs.
                    s = Convert.ToDateTime(dg[i].Cells[(int)GridData.START_TIME].Value).ToString(_formMain._XML.Setting_Format_DateTime)
                    + "～" + Convert.ToDateTime(dg[i].Cells[(int)GridData.END_TIME].Value).ToString(_formMain._XML.Setting_Format_DateTime) + "\t" + dg[i].Cells[(int)GridData.CH_NO].Value.ToString() + "\t" + dg[i].Cells[(int)GridData.CH_NAME].Value.ToString() + "\t" + dg[i].Cells[(int)GridData.PGNAME].Value.ToString() + "\t" + dg[i].Cells[(int)GridData.CONTENTS].Value.ToString() + "\r\n" + s;//++Column++
                }
                // Nothing is copied when no rows are selected.
                Clipboard.SetDataObject(s);
            }
        }

        /// <summary>選択項目の名称を googleで検出</summary>
        private void ToolStripMenuItem_Web_Google_Click(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection dg = ProgramDataGridView.SelectedRows;
            if (dg.Count > 0)
            {
                string u = dg[0].Cells[(int)GridData.PGNAME].Value.ToString();//++Column++
                // The name is escaped so that spaces, & and non-ASCII characters stay inside the q
                // parameter. Process.Start opens the address with the system's default handler.
                System.Diagnostics.Process.Start(cstrGOOGLEURL + Uri.EscapeDataString(u));
            }
        }

        /// <summary>選択項目の放送局の WEB を表示</summary>
        private void ToolStripMenuItem_Web_Ch_Click(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection dg = ProgramDataGridView.SelectedRows;
            if (dg.Count > 0)
            {
                string u = dg[0].Cells[(int)GridData.URL].Value.ToString();//++Column++
                // An empty URL cell falls back to a URL looked up from the CH_REAL_NAME cell. If
                // both are empty, nothing is opened.
                if (u == "")
                {
                    string o = dg[0].Cells[(int)GridData.CH_REAL_NAME].Value.ToString();//++Column++
                    if (o != "")
                    {
                        u = _formMain._XML.Channel_Change_URL(o);
                    }
                }
                if (u != "")
                {
                    System.Diagnostics.Process.Start(u);
                }
            }
        }

        /// <summary>現時刻より前の放送を削除</summary>
        private void ToolStripMenuItem_Filter_BeforeTime_Click(object sender, EventArgs e)
        {
            Filter.Search_OldTime();
        }

        /// <summary>列の表示順変更時のイベント</summary>
        private void ProgramDataGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            ColumnSave();
        }

        /// <summary>列の情報の保存</summary>
        private void ColumnSave()
        {
            // Skipped before the main form is known, and while SetColumnsDisplayIndex is restoring
            // the layout.
            if (_formMain == null || _ColumnRestore) return;
            for (int i = 0; i < 20; i++)
            {
                // A grid with fewer than 20 columns saves only the columns it has.
                if (ProgramDataGridView.Columns.Count <= i) return;
                if (!ProgramDataGridView.Columns[i].Visible)
                {
                    // For a hidden column only the order is written, as -1. Its saved width is
                    // left unchanged, so showing the column again restores its earlier width.
                    _formMain._XML.Form_Column_Order[i] = -1;
                }
                else
                {
                    _formMain._XML.Form_Column_Width[i] = ProgramDataGridView.Columns[i].Width;
                    _formMain._XML.Form_Column_Order[i] = ProgramDataGridView.Columns[i].DisplayIndex;
                }
            }
        }

        /// <summary>列幅調整時のイベント</summary>
        private void ProgramDataGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Width changes are saved immediately into _formMain._XML, in the same way as changes
            // to the column order.
            ColumnSave();
        }
    }
}
