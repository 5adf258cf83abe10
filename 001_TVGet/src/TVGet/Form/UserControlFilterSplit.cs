/*
 * Keeps the search, past-inclusion, importance and tree-category settings for a programme list,
 * mirrors them on a toolbar, and builds a filter expression from them in Filter. Callers change
 * the state through Init, the Search_ and ButtonSearch_ helpers, Setting_Read or the property
 * setters, while toolbar clicks change it directly. Most state changes end in SetControlFilter or
 * FilterRefresh, which raises OnRefresh so the subscriber can read Filter again. The word combo
 * doubles as a history of up to twenty searched words that Setting_Write and Setting_Read carry
 * through XmlSettings.XML_Control.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace TVGet.Form
{
    /// <summary>
    /// UserControlFilter の概要の説明です。
    /// </summary>
    public class UserControlFilterSplit : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Key column and search text for the word clause; both are read only when SEARCH is true.
        /// </summary>
        private String KEY_TEXT;
        private String WORD_TEXT;
        private ArrayList WORD_LIST = new ArrayList();

        private Boolean OLD;
        private Boolean SEARCH;
        private Boolean IMPORT_ENABLE;

        /// <summary>
        /// IMPORT_DIRECTION picks the comparison in Filter: 0 is '=', 1 is '&gt;=', 2 is '&lt;=',
        /// and any other value falls back to '='.
        /// </summary>
        private int IMPORT_VALUE;
        private int IMPORT_DIRECTION;

        private String _TreeView;

        // フィルター更新イベント
        public delegate void RefreshEventHandler();
        /// <summary>
        /// Raised through FilterRefresh after any change that can alter Filter, so handlers should
        /// re-read Filter rather than expect arguments.
        /// </summary>
        [Category("動作"),
        Description("フィルターが変更されて更新が必要なときに発生")]
        public event RefreshEventHandler OnRefresh;

        /// <summary>
        /// Set by TextChanged and cleared at the end of every KeyUp, so it tells KeyUp whether the
        /// text changed since the previous key was released.
        /// </summary>
        private Boolean EnterKey;

        //フィルター更新イベント起動
        protected virtual void FilterRefresh()
        {
            OnRefresh();
        }

        /// <summary>
        /// 指定条件
        /// </summary>
        public String Filter
        {
            // Each enabled part becomes a parenthesised clause joined by AND. For example,
            // category "アニメ", Old off, key 番組名 with word "a b", and importance enabled with
            // direction 1 and value 7 give (検索結果 LIKE '%アニメ%') AND (終了時刻 >= now) AND (番組名 LIKE
            // '%a%') AND (番組名 LIKE '%b%') AND (重要度 >= '7'), with now formatted as yyyy/MM/dd
            // HH:mm.
            get
            {
                String sF = "";

                // The constructor never sets _TreeView, so before TreeView or Init sets it, it is
                // null and read like "" (no category).
                if (!String.IsNullOrEmpty(_TreeView))
                {
                    sF = "(検索結果 LIKE '%" + _TreeView.Replace("'", "''") + "%')";
                }

                // 終了オフ
                if (OLD == false)
                {
                    if (sF != "") sF += " AND ";
                    // The clock is read each time Filter is evaluated, so the same settings drop
                    // programmes as they end.
                    sF += "(終了時刻 >= '" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "')";
                }

                // ワードフィルター
                if (SEARCH == true)
                {
                    String sFw = Make_SearchFilterWord(KEY_TEXT, WORD_TEXT);
                    // AND is added only when the word clause is non-empty, because a blank word or
                    // an unsplittable time range yields an empty string.
                    if (sF != "" && sFw != "") sF += " AND ";
                    sF += sFw;
                }

                // 重要度フィルター
                if (IMPORT_ENABLE == true)
                {
                    String sFw = "";
                    if (sF != "") sF += " AND ";
                    switch (IMPORT_DIRECTION)
                    {
                        case 0:
                            sFw = " = '";
                            break;
                        case 1:
                            sFw = " >= '";
                            break;
                        case 2:
                            sFw = " <= '";
                            break;
                        default:
                            sFw = " = '";
                            break;
                    }
                    // The importance value is written inside quotes, as a string literal.
                    sF += "(重要度" + sFw + IMPORT_VALUE + "')";
                }

                return sF;
            }
        }

        /// <summary>
        /// 検索文字プロパティ
        /// </summary>
        public String Word
        {
            get
            {
                return WORD_TEXT;
            }
            set
            {
                WORD_TEXT = value;
            }
        }
        /// <summary>
        /// 検索キープロパティ
        /// </summary>
        public String Key
        {
            get
            {
                return KEY_TEXT;
            }
            set
            {
                KEY_TEXT = value;
            }
        }
        /// <summary>
        /// 終了も含むプロパティ
        /// </summary>
        public Boolean Old
        {
            get
            {
                return OLD;
            }
            set
            {
                OLD = value;
            }
        }
        /// <summary>
        /// 検索プロパティ
        /// </summary>
        public Boolean Search
        {
            get
            {
                return SEARCH;
            }
            set
            {
                SEARCH = value;
            }
        }
        /// <summary>
        /// 重要度検索プロパティ
        /// </summary>
        public Boolean Import
        {
            get
            {
                return IMPORT_ENABLE;
            }
            set
            {
                IMPORT_ENABLE = value;
            }
        }
        /// <summary>
        /// 重要度の値
        /// </summary>
        public int ImportValue
        {
            get
            {
                return IMPORT_VALUE;
            }
            set
            {
                IMPORT_VALUE = value;
            }
        }
        /// <summary>
        /// 重要度の方向
        /// </summary>
        public int ImportDirection
        {
            get
            {
                return IMPORT_DIRECTION;
            }
            set
            {
                IMPORT_DIRECTION = value;
            }
        }

        /// <summary>
        /// ツリーカテゴリ
        /// </summary>
        public String TreeView
        {
            get
            {
                return _TreeView;
            }
            set
            {
                // Null is not equal to String.Empty and so is stored as null; Filter treats null
                // and "" alike.
                if (value != String.Empty)
                {
                    _TreeView = value;
                }
                else
                {
                    _TreeView = "";
                }
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UserControlFilterSplit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The argument order is key, word, search, old, importance enabled, value, direction and
        /// category, which differs from the assignment order below. Sets every field, the category
        /// included, and then refreshes the toolbar and raises OnRefresh.
        /// </summary>
        public void Init(String sk, String sw, Boolean bs, Boolean bo, Boolean bi, int iV, int iD, String st)
        {
            KEY_TEXT = sk;
            WORD_TEXT = sw;
            OLD = bo;
            SEARCH = bs;
            IMPORT_ENABLE = bi;
            IMPORT_VALUE = iV;
            IMPORT_DIRECTION = iD;
            _TreeView = st;

            SetControlFilter();
        }
        /// <summary>
        /// 検索開始
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="Word"></param>
        /// <param name="Old"></param>
        public void ButtonSearch_Start(String Key, String Word, Boolean Old)
        {
            // Does not touch the importance settings or the category.
            KEY_TEXT = Key;
            WORD_TEXT = Word;
            SEARCH = true;
            OLD = Old;

            SetControlFilter();
        }

        /// <summary>
        /// 検索キャンセル
        /// </summary>
        public void ButtonSearch_End()
        {
            WORD_TEXT = "";
            SEARCH = false;

            // SetControlFilter sets the same Checked value again, so this line only changes the
            // button earlier.
            toolStripButtonSearch.Checked = SEARCH;

            SetControlFilter();
        }

        public void SearchCapOnly()
        {
            // Shows only importance 7 and above, which is the L7 to L9 menu items.
            IMPORT_ENABLE = true;
            IMPORT_DIRECTION = 1;
            IMPORT_VALUE = 7;

            SetControlFilter();
        }

        public void Search_SameName(String s)
        {
            KEY_TEXT = "番組名";
            WORD_TEXT = s;
            SEARCH = true;

            SetControlFilter();
        }
        public void Search_CH(String s)
        {
            KEY_TEXT = "放送局名";
            WORD_TEXT = s;
            SEARCH = true;

            SetControlFilter();
        }
        public void Search_SameTime(String start, String end)
        {
            KEY_TEXT = "正規表現";
            // Goes through the 正規表現 key so that Make_SearchFilterWord passes the expression on
            // unchanged. It matches programmes that start before end and finish at or after start,
            // that is, that overlap the range.
            WORD_TEXT = "(放送開始日時 < '" + end + "') AND (終了時刻 >= '" + start + "')";
            SEARCH = true;

            SetControlFilter();
        }
        public void Search_OldTime()
        {
            KEY_TEXT = "正規表現";
            // DateTime.Today is midnight, so this keeps programmes starting before today. OLD is
            // left unchanged, so the end-time clause in Filter still applies unless Old is already
            // on.
            WORD_TEXT = "(放送開始日時 < '" + DateTime.Today.ToString("yyyy/MM/dd HH:mm") + "')";
            SEARCH = true;

            SetControlFilter();
        }

        /// <summary>
        /// フィルター設定を保存
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public XmlSettings.XML_Control Setting_Write(XmlSettings.XML_Control s)
        {
            //コントロール設定保存
            s.Search_Key = KEY_TEXT;
            s.Search_Word = WORD_TEXT;
            ArrayList sl = new ArrayList();
            // Copies the combo's history items into a new list so the settings object keeps them
            // after the combo changes. The category is not part of these settings.
            sl.AddRange(toolStripComboBoxWord.Items);
            s.Search_List = sl;
            s.Search_Old = OLD;
            s.Search_Enable = SEARCH;

            s.Search_Import_Enable = IMPORT_ENABLE;
            s.Search_Import_Direction = IMPORT_DIRECTION;
            s.Search_Import_Value = IMPORT_VALUE;

            return s;
        }

        /// <summary>
        /// フィルター設定を読み込み
        /// </summary>
        /// <param name="s"></param>
        public void Setting_Read(XmlSettings.XML_Control s)
        {
            //コントロール設定読み込み
            KEY_TEXT = s.Search_Key;
            WORD_TEXT = s.Search_Word;

            String[] _list = (String[])s.Search_List.ToArray(typeof(String));
            // The loaded words are appended to the items already in the combo, which is not
            // cleared first.
            toolStripComboBoxWord.Items.AddRange(_list);

            OLD = s.Search_Old;
            SEARCH = s.Search_Enable;

            IMPORT_ENABLE = s.Search_Import_Enable;
            IMPORT_DIRECTION = s.Search_Import_Direction;
            IMPORT_VALUE = s.Search_Import_Value;

            SetControlFilter();
        }

        /// <summary>
        /// Pushes every field onto the toolbar and then raises OnRefresh. The word handler is
        /// detached while Text is assigned, so setting the word does not run
        /// toolStripButtonSearch_Click, which would re-read the controls and reorder the history.
        /// </summary>
        void SetControlFilter()
        {
            toolStripComboBoxKey.Text = KEY_TEXT;
            toolStripComboBoxWord.SelectedIndexChanged -= toolStripComboBoxWord_SelectedIndexChanged;
            toolStripComboBoxWord.Text = WORD_TEXT;
            toolStripComboBoxWord.SelectedIndexChanged += toolStripComboBoxWord_SelectedIndexChanged;

            toolStripButtonOldSearch.Checked = OLD;
            toolStripButtonSearch.Checked = SEARCH;

            // The direction and importance handlers each raise OnRefresh on their own when
            // importance is enabled, so one call here can raise it up to three times.
            toolStripMenuItemDirection_Click(IMPORT_DIRECTION);
            // Reuses the menu click handler with the matching item as sender, so the split-button
            // icon and IMPORT_VALUE are both set from that item. An out-of-range value such as 12
            // maps to L0 and becomes 0.
            ToolStripMenuItem_Import_Click(SelectImportValue(IMPORT_VALUE), new EventArgs());
            toolStripSplitButton_ImportEnable.Checked = IMPORT_ENABLE;

            FilterRefresh();
        }

        private ToolStripMenuItem SelectImportValue(int Import)
        {
            switch (Import)
            {
                case 0:
                    return toolStripMenuItem_L0;
                case 1:
                    return toolStripMenuItem_L1;
                case 2:
                    return toolStripMenuItem_L2;
                case 3:
                    return toolStripMenuItem_L3;
                case 4:
                    return toolStripMenuItem_L4;
                case 5:
                    return toolStripMenuItem_L5;
                case 6:
                    return toolStripMenuItem_L6;
                case 7:
                    return toolStripMenuItem_L7;
                case 8:
                    return toolStripMenuItem_L8;
                case 9:
                    return toolStripMenuItem_L9;
                default:
                    return toolStripMenuItem_L0;
            }
        }

        /// <summary>
        /// Expects "start～end", split on the full-width tilde, and yields start &lt;=
        /// start-of-broadcast AND end-time &gt;= end. Text without a tilde gives a single part, and
        /// sW[1] then throws, so the catch returns "" and Filter adds no word clause.
        /// </summary>
        private String Make_SearchTimeWord(String sWord)
        {
            String[] sW = sWord.Split('～');
            String sFw = "";
            if (sW.Length > 0)
            {
                try
                {
                    sFw = "(放送開始日時 <= '" + sW[0].Replace("'", "''") + "') AND ";
                    sFw += "(終了時刻 >= '" + sW[1].Replace("'", "''") + "')";
                }
                catch
                {
                    sFw = "";
                }
            }

            return sFw;
        }

        /// <summary>
        /// Splits on single spaces and ANDs one LIKE clause per non-empty piece, so "a  b" gives
        /// two clauses and skips the empty piece between the spaces. An empty key yields "", and
        /// single quotes in a word are doubled.
        /// </summary>
        private String Make_SearchWord(String sKey, String sWord)
        {
            String[] sW = sWord.Split(' ');
            Boolean And = false;
            String sFw = "";
            if (sKey != "" && sW.Length > 0)
            {
                for (int i = 0; i < sW.Length; i++)
                {
                    if (sW[i] != "")
                    {
                        if (And == true) sFw += " AND ";
                        sFw += "(" + sKey + " LIKE '%" + sW[i].Replace("'", "''") + "%')";
                        And = true;
                    }
                }
            }
            return sFw;
        }
        /// <summary>
        /// 放送時間 takes the time-range path, 正規表現 uses the word text as the expression unchanged, and
        /// any other key is treated as a column name for LIKE matching.
        /// </summary>
        private String Make_SearchFilterWord(String sKey, String sWord)
        {
            String sFw = "";

            // 詳細検索
            if (sKey == "放送時間")
            {
                sFw = Make_SearchTimeWord(sWord);
            }
            else if (sKey == "正規表現")
            {
                sFw = sWord;
            }
            else
            {
                sFw = Make_SearchWord(sKey, sWord);
            }

            return sFw;

        }

        // 検索ボタン
        private void toolStripButtonSearch_Click(object sender, EventArgs e)
        {

            // The button checks on click, so Checked already holds the toggled state when Click
            // runs. Key and word are read even when the search is being switched off.
            SEARCH = toolStripButtonSearch.Checked;
            KEY_TEXT = toolStripComboBoxKey.Text;
            WORD_TEXT = toolStripComboBoxWord.Text;
            if (toolStripButtonSearch.Checked == true)
            {
                // Detached because rebuilding Items and setting Text would raise
                // SelectedIndexChanged, which calls back into this method.
                toolStripComboBoxWord.SelectedIndexChanged -= toolStripComboBoxWord_SelectedIndexChanged;
                if (toolStripComboBoxWord.Items.IndexOf(WORD_TEXT) > -1)
                {
                    // An existing copy is removed first, so the word ends up once, at the top of
                    // the list.
                    toolStripComboBoxWord.Items.Remove(WORD_TEXT);
                }
                String[] sS = new String[toolStripComboBoxWord.Items.Count];
                toolStripComboBoxWord.Items.CopyTo(sS, 0);
                toolStripComboBoxWord.Items.Clear();
                toolStripComboBoxWord.Items.Add(WORD_TEXT);
                toolStripComboBoxWord.Items.AddRange(sS);
                // Only one item is dropped per search, so the list stays at 20 once it reaches 21.
                // The item removed is the last one, the oldest.
                if (toolStripComboBoxWord.Items.Count > 20)
                {
                    toolStripComboBoxWord.Items.RemoveAt(20);
                }
                toolStripComboBoxWord.Text = WORD_TEXT;
                toolStripComboBoxWord.SelectedIndexChanged += toolStripComboBoxWord_SelectedIndexChanged;
            }

            FilterRefresh();
        }
        // ワードリストボックスに項目を選択したとき 検索実行
        private void toolStripComboBoxWord_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The search button is not checked here, so choosing a history item while the search
            // is off only refreshes with the search still off.
            toolStripButtonSearch_Click(sender, e);
        }
        // ワードリストボックスでのエンターキー押下の対応
        private void toolStripComboBoxWord_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                //半角スペースで区切らると不具合が発生するとの事で修正しました
                if (!EnterKey)
                {
                    // An Enter whose key press changed the text (TextChanged fired since the last
                    // key-up) starts no search; pressing Enter again does.
                    toolStripButtonSearch.Checked = true;
                    toolStripButtonSearch_Click(sender, e);
                }
            }
            EnterKey = false;
        }


        //過去も含める
        private void toolStripButtonOldSearch_Click(object sender, EventArgs e)
        {
            // These toolbar buttons check on click, so their Checked value is already the new
            // state when the handler reads it.
            OLD = toolStripButtonOldSearch.Checked;

            FilterRefresh();
        }

        private void toolStripSplitButton_ImportEnable_Click(object sender, EventArgs e)
        {
            IMPORT_ENABLE = toolStripSplitButton_ImportEnable.Checked;

            FilterRefresh();
        }
        private void toolStripMenuItemDirection_Click(int i)
        {
            // The value is stored as given; the icon and Filter fall back to '=' for anything
            // other than 0, 1 or 2.
            IMPORT_DIRECTION = i;

            switch (IMPORT_DIRECTION)
            {
                case 0:
                    toolStripSplitButtonDirection.Image = toolStripMenuItemDirectionStay.Image;
                    break;
                case 1:
                    toolStripSplitButtonDirection.Image = toolStripMenuItemDirectionUp.Image;
                    break;
                case 2:
                    toolStripSplitButtonDirection.Image = toolStripMenuItemDirectionDown.Image;
                    break;
                default:
                    toolStripSplitButtonDirection.Image = toolStripMenuItemDirectionStay.Image;
                    break;
            }
            // Direction alone cannot change Filter while importance is disabled, so no refresh is
            // raised then.
            if (IMPORT_ENABLE == true) { FilterRefresh(); }
        }

        //以上
        private void toolStripMenuItemDirectionUp_Click(object sender, EventArgs e)
        {
            toolStripMenuItemDirection_Click(1);
        }
        //以下
        private void toolStripMenuItemDirectionDown_Click(object sender, EventArgs e)
        {
            toolStripMenuItemDirection_Click(2);
        }

        //なし
        private void toolStripMenuItemDirectionStay_Click(object sender, EventArgs e)
        {
            toolStripMenuItemDirection_Click(0);
        }

        private void ToolStripMenuItem_Import_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem Item = (ToolStripMenuItem)sender;
            String iName = Item.Name;

            toolStripSplitButton_Important.Image = Item.Image;
            // The value comes from the item's name: dropping its first 19 characters,
            // "toolStripMenuItem_L", leaves the digit, so "toolStripMenuItem_L7" gives 7. Renaming
            // an item would break this.
            IMPORT_VALUE = Convert.ToInt32(iName.Remove(0, 19));

            if (IMPORT_ENABLE == true) { FilterRefresh(); }
        }

        private void toolStripComboBoxWord_TextChanged(object sender, EventArgs e)
        {
            EnterKey = true;
        }


        #region Windows フォーム デザイナ サポート コード
        /// <summary> 
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned here, so only base.Dispose releases the toolbar and its
            // items.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlFilterSplit));
            this.toolStripSearch = new System.Windows.Forms.ToolStrip();
            this.toolStripComboBoxKey = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripComboBoxWord = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButtonSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonOldSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSplitButton_ImportEnable = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButton_Important = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripMenuItem_L9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_L8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_L7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_L6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_L5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_L4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_L3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_L2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_L1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_L0 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSplitButtonDirection = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripMenuItemDirectionUp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDirectionDown = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDirectionStay = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripSearch
            // 
            this.toolStripSearch.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripSearch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBoxKey,
            this.toolStripComboBoxWord,
            this.toolStripButtonSearch,
            this.toolStripSeparator1,
            this.toolStripButtonOldSearch,
            this.toolStripSeparator3,
            this.toolStripSplitButton_ImportEnable,
            this.toolStripSplitButton_Important,
            this.toolStripSplitButtonDirection,
            this.toolStripSeparator2});
            this.toolStripSearch.Location = new System.Drawing.Point(0, 0);
            this.toolStripSearch.Name = "toolStripSearch";
            this.toolStripSearch.Size = new System.Drawing.Size(684, 25);
            this.toolStripSearch.TabIndex = 1;
            // 
            // toolStripComboBoxKey
            // 
            this.toolStripComboBoxKey.Items.AddRange(new object[] {
            "チャンネル番号",
            "放送局名",
            "番組名",
            "内容",
            "ジャンル",
            "正規表現"});
            this.toolStripComboBoxKey.Name = "toolStripComboBoxKey";
            this.toolStripComboBoxKey.Size = new System.Drawing.Size(150, 25);
            this.toolStripComboBoxKey.Text = "番組名";
            // 
            // toolStripComboBoxWord
            // 
            this.toolStripComboBoxWord.MaxDropDownItems = 21;
            this.toolStripComboBoxWord.Name = "toolStripComboBoxWord";
            this.toolStripComboBoxWord.Size = new System.Drawing.Size(250, 25);
            this.toolStripComboBoxWord.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxWord_SelectedIndexChanged);
            this.toolStripComboBoxWord.KeyUp += new System.Windows.Forms.KeyEventHandler(this.toolStripComboBoxWord_KeyUp);
            this.toolStripComboBoxWord.TextChanged += new System.EventHandler(this.toolStripComboBoxWord_TextChanged);
            // 
            // toolStripButtonSearch
            // 
            this.toolStripButtonSearch.AutoToolTip = false;
            this.toolStripButtonSearch.CheckOnClick = true;
            this.toolStripButtonSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSearch.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSearch.Image")));
            this.toolStripButtonSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSearch.Name = "toolStripButtonSearch";
            this.toolStripButtonSearch.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSearch.Text = "toolStripButton1";
            this.toolStripButtonSearch.Click += new System.EventHandler(this.toolStripButtonSearch_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonOldSearch
            // 
            this.toolStripButtonOldSearch.AutoToolTip = false;
            this.toolStripButtonOldSearch.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripButtonOldSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStripButtonOldSearch.CheckOnClick = true;
            this.toolStripButtonOldSearch.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonOldSearch.Image")));
            this.toolStripButtonOldSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonOldSearch.Name = "toolStripButtonOldSearch";
            this.toolStripButtonOldSearch.Size = new System.Drawing.Size(89, 22);
            this.toolStripButtonOldSearch.Text = "過去も含める";
            this.toolStripButtonOldSearch.Click += new System.EventHandler(this.toolStripButtonOldSearch_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSplitButton_ImportEnable
            // 
            this.toolStripSplitButton_ImportEnable.AutoToolTip = false;
            this.toolStripSplitButton_ImportEnable.CheckOnClick = true;
            this.toolStripSplitButton_ImportEnable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSplitButton_ImportEnable.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton_ImportEnable.Image")));
            this.toolStripSplitButton_ImportEnable.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton_ImportEnable.Name = "toolStripSplitButton_ImportEnable";
            this.toolStripSplitButton_ImportEnable.Size = new System.Drawing.Size(45, 22);
            this.toolStripSplitButton_ImportEnable.Text = "重要度";
            this.toolStripSplitButton_ImportEnable.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripSplitButton_ImportEnable.Click += new System.EventHandler(this.toolStripSplitButton_ImportEnable_Click);
            // 
            // toolStripSplitButton_Important
            // 
            this.toolStripSplitButton_Important.AutoToolTip = false;
            this.toolStripSplitButton_Important.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButton_Important.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_L9,
            this.toolStripMenuItem_L8,
            this.toolStripMenuItem_L7,
            this.toolStripMenuItem_L6,
            this.toolStripMenuItem_L5,
            this.toolStripMenuItem_L4,
            this.toolStripMenuItem_L3,
            this.toolStripMenuItem_L2,
            this.toolStripMenuItem_L1,
            this.toolStripMenuItem_L0});
            this.toolStripSplitButton_Important.Image = global::TVGet.Properties.Resources.L9;
            this.toolStripSplitButton_Important.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripSplitButton_Important.Name = "toolStripSplitButton_Important";
            this.toolStripSplitButton_Important.Size = new System.Drawing.Size(32, 22);
            this.toolStripSplitButton_Important.Text = "toolStripSplitButton1";
            this.toolStripSplitButton_Important.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // toolStripMenuItem_L9
            // 
            this.toolStripMenuItem_L9.Image = global::TVGet.Properties.Resources.L9;
            this.toolStripMenuItem_L9.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripMenuItem_L9.Name = "toolStripMenuItem_L9";
            this.toolStripMenuItem_L9.Size = new System.Drawing.Size(149, 22);
            this.toolStripMenuItem_L9.Text = "録画（PC1）";
            this.toolStripMenuItem_L9.Click += new System.EventHandler(this.ToolStripMenuItem_Import_Click);
            // 
            // toolStripMenuItem_L8
            // 
            this.toolStripMenuItem_L8.Image = global::TVGet.Properties.Resources.L8;
            this.toolStripMenuItem_L8.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripMenuItem_L8.Name = "toolStripMenuItem_L8";
            this.toolStripMenuItem_L8.Size = new System.Drawing.Size(149, 22);
            this.toolStripMenuItem_L8.Text = "録画（PC2）";
            this.toolStripMenuItem_L8.Click += new System.EventHandler(this.ToolStripMenuItem_Import_Click);
            // 
            // toolStripMenuItem_L7
            // 
            this.toolStripMenuItem_L7.Image = global::TVGet.Properties.Resources.L7;
            this.toolStripMenuItem_L7.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripMenuItem_L7.Name = "toolStripMenuItem_L7";
            this.toolStripMenuItem_L7.Size = new System.Drawing.Size(149, 22);
            this.toolStripMenuItem_L7.Text = "録画（Blu-Rey）";
            this.toolStripMenuItem_L7.Click += new System.EventHandler(this.ToolStripMenuItem_Import_Click);
            // 
            // toolStripMenuItem_L6
            // 
            this.toolStripMenuItem_L6.Image = global::TVGet.Properties.Resources.L6;
            this.toolStripMenuItem_L6.Name = "toolStripMenuItem_L6";
            this.toolStripMenuItem_L6.Size = new System.Drawing.Size(149, 22);
            this.toolStripMenuItem_L6.Text = "視聴";
            this.toolStripMenuItem_L6.Click += new System.EventHandler(this.ToolStripMenuItem_Import_Click);
            // 
            // toolStripMenuItem_L5
            // 
            this.toolStripMenuItem_L5.Image = global::TVGet.Properties.Resources.L5;
            this.toolStripMenuItem_L5.Name = "toolStripMenuItem_L5";
            this.toolStripMenuItem_L5.Size = new System.Drawing.Size(149, 22);
            this.toolStripMenuItem_L5.Text = "重要度5";
            this.toolStripMenuItem_L5.Click += new System.EventHandler(this.ToolStripMenuItem_Import_Click);
            // 
            // toolStripMenuItem_L4
            // 
            this.toolStripMenuItem_L4.Image = global::TVGet.Properties.Resources.L4;
            this.toolStripMenuItem_L4.Name = "toolStripMenuItem_L4";
            this.toolStripMenuItem_L4.Size = new System.Drawing.Size(149, 22);
            this.toolStripMenuItem_L4.Text = "重要度4";
            this.toolStripMenuItem_L4.Click += new System.EventHandler(this.ToolStripMenuItem_Import_Click);
            // 
            // toolStripMenuItem_L3
            // 
            this.toolStripMenuItem_L3.Image = global::TVGet.Properties.Resources.L3;
            this.toolStripMenuItem_L3.Name = "toolStripMenuItem_L3";
            this.toolStripMenuItem_L3.Size = new System.Drawing.Size(149, 22);
            this.toolStripMenuItem_L3.Text = "重要度3";
            this.toolStripMenuItem_L3.Click += new System.EventHandler(this.ToolStripMenuItem_Import_Click);
            // 
            // toolStripMenuItem_L2
            // 
            this.toolStripMenuItem_L2.Image = global::TVGet.Properties.Resources.L2;
            this.toolStripMenuItem_L2.Name = "toolStripMenuItem_L2";
            this.toolStripMenuItem_L2.Size = new System.Drawing.Size(149, 22);
            this.toolStripMenuItem_L2.Text = "重要度2";
            this.toolStripMenuItem_L2.Click += new System.EventHandler(this.ToolStripMenuItem_Import_Click);
            // 
            // toolStripMenuItem_L1
            // 
            this.toolStripMenuItem_L1.Image = global::TVGet.Properties.Resources.L1;
            this.toolStripMenuItem_L1.Name = "toolStripMenuItem_L1";
            this.toolStripMenuItem_L1.Size = new System.Drawing.Size(149, 22);
            this.toolStripMenuItem_L1.Text = "重要度1";
            this.toolStripMenuItem_L1.Click += new System.EventHandler(this.ToolStripMenuItem_Import_Click);
            // 
            // toolStripMenuItem_L0
            // 
            this.toolStripMenuItem_L0.Image = global::TVGet.Properties.Resources.L0;
            this.toolStripMenuItem_L0.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripMenuItem_L0.Name = "toolStripMenuItem_L0";
            this.toolStripMenuItem_L0.Size = new System.Drawing.Size(149, 22);
            this.toolStripMenuItem_L0.Text = "なし";
            this.toolStripMenuItem_L0.Click += new System.EventHandler(this.ToolStripMenuItem_Import_Click);
            // 
            // toolStripSplitButtonDirection
            // 
            this.toolStripSplitButtonDirection.AutoToolTip = false;
            this.toolStripSplitButtonDirection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButtonDirection.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDirectionUp,
            this.toolStripMenuItemDirectionDown,
            this.toolStripMenuItemDirectionStay});
            this.toolStripSplitButtonDirection.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButtonDirection.Image")));
            this.toolStripSplitButtonDirection.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButtonDirection.Name = "toolStripSplitButtonDirection";
            this.toolStripSplitButtonDirection.Size = new System.Drawing.Size(32, 22);
            this.toolStripSplitButtonDirection.Text = "toolStripSplitButton2";
            // 
            // toolStripMenuItemDirectionUp
            // 
            this.toolStripMenuItemDirectionUp.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemDirectionUp.Image")));
            this.toolStripMenuItemDirectionUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripMenuItemDirectionUp.Name = "toolStripMenuItemDirectionUp";
            this.toolStripMenuItemDirectionUp.Size = new System.Drawing.Size(94, 22);
            this.toolStripMenuItemDirectionUp.Text = "以上";
            this.toolStripMenuItemDirectionUp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripMenuItemDirectionUp.Click += new System.EventHandler(this.toolStripMenuItemDirectionUp_Click);
            // 
            // toolStripMenuItemDirectionDown
            // 
            this.toolStripMenuItemDirectionDown.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemDirectionDown.Image")));
            this.toolStripMenuItemDirectionDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripMenuItemDirectionDown.Name = "toolStripMenuItemDirectionDown";
            this.toolStripMenuItemDirectionDown.Size = new System.Drawing.Size(94, 22);
            this.toolStripMenuItemDirectionDown.Text = "以下";
            this.toolStripMenuItemDirectionDown.Click += new System.EventHandler(this.toolStripMenuItemDirectionDown_Click);
            // 
            // toolStripMenuItemDirectionStay
            // 
            this.toolStripMenuItemDirectionStay.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemDirectionStay.Image")));
            this.toolStripMenuItemDirectionStay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripMenuItemDirectionStay.Name = "toolStripMenuItemDirectionStay";
            this.toolStripMenuItemDirectionStay.Size = new System.Drawing.Size(94, 22);
            this.toolStripMenuItemDirectionStay.Text = "同じ";
            this.toolStripMenuItemDirectionStay.Click += new System.EventHandler(this.toolStripMenuItemDirectionStay_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // UserControlFilterSplit
            // 
            this.AutoSize = true;
            this.Controls.Add(this.toolStripSearch);
            this.Name = "UserControlFilterSplit";
            this.Size = new System.Drawing.Size(684, 25);
            this.toolStripSearch.ResumeLayout(false);
            this.toolStripSearch.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxKey;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxWord;
        private System.Windows.Forms.ToolStripButton toolStripButtonSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonOldSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripSplitButton_ImportEnable;
        /// <summary>
        /// The L0 to L9 items under this split button carry their importance value in their names,
        /// and SelectImportValue maps values to them.
        /// </summary>
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton_Important;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_L9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_L8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_L7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_L6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_L5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_L4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_L3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_L2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_L1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_L0;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButtonDirection;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDirectionUp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDirectionDown;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDirectionStay;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStrip toolStripSearch;
    }
}
