/*
 * Lets the user view and edit an hour and a minute in two two-digit text boxes separated by a
 * read-only colon, with a small scroll bar that steps whichever box last took focus. The Hour and
 * Min fields hold the value. The public properties write them and call Time_Show to redraw.
 * Typing, leaving a box and scrolling read or change them and then raise OnRefresh for
 * subscribers. FocusBox stores the name of the box that scroll steps and refocusing apply to, and
 * it is updated on click and on enter. Minute steps past 59 or below 0 carry into the hour, and
 * the hour wraps between 23 and 0.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MyControl
{
    /// <summary>
    /// HH:mmで表記する時刻ボックス。
    /// </summary>
    public class UserControl_TimeBox : UserControl
    {
        #region 変数

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Its range is -1 to 1 with LargeChange 1, so a click moves Value one step off 0;
        /// vScrollBar_ValueChanged applies that step and then resets Value to 0. With the usual
        /// scroll bar direction the top arrow gives -1, so by default it counts down unless
        /// ScrollBar_Increment is set.
        /// </summary>
        private System.Windows.Forms.VScrollBar vScrollBar;
        private System.Windows.Forms.TextBox textBoxMin;
        private System.Windows.Forms.TextBox textBoxHour;
        /// <summary>
        /// Read-only box that shows the colon; entering it hands focus back to the hour or minute
        /// box.
        /// </summary>
        private System.Windows.Forms.TextBox textBox2;
        /// <summary>
        /// Read-only bordered box that frames the control under the other boxes; it is added to
        /// Controls last, so it sits lowest in the z-order.
        /// </summary>
        private System.Windows.Forms.TextBox textBox3;

        /// <summary>
        ///変数。
        /// </summary>
        int Hour, Min;

        /// <summary>
        ///スクロールバーの挙動指定。
        /// </summary>
        bool Scroll_Increment;

        /// <summary>
        ///フォーカスがされているTextboxの判定用。
        /// </summary>
        private string FocusBox = "textBoxHour";

        #endregion

        /// <summary>
        /// HH:mmで表記する時刻ボックス。
        /// </summary>
        public UserControl_TimeBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.vScrollBar = new System.Windows.Forms.VScrollBar();
            this.textBoxMin = new System.Windows.Forms.TextBox();
            this.textBoxHour = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // vScrollBar
            // 
            this.vScrollBar.LargeChange = 1;
            this.vScrollBar.Location = new System.Drawing.Point(47, 0);
            this.vScrollBar.Maximum = 1;
            this.vScrollBar.Minimum = -1;
            this.vScrollBar.Name = "vScrollBar";
            this.vScrollBar.Size = new System.Drawing.Size(25, 26);
            this.vScrollBar.TabIndex = 1;
            this.vScrollBar.ValueChanged += new System.EventHandler(this.vScrollBar_ValueChanged);
            // 
            // textBoxMin
            // 
            this.textBoxMin.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxMin.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxMin.Location = new System.Drawing.Point(28, 5);
            this.textBoxMin.MaxLength = 2;
            this.textBoxMin.Name = "textBoxMin";
            this.textBoxMin.Size = new System.Drawing.Size(28, 16);
            this.textBoxMin.TabIndex = 1;
            this.textBoxMin.Text = "00";
            this.textBoxMin.Click += new System.EventHandler(this.textBoxMin_Click);
            this.textBoxMin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBoxMin.Leave += new System.EventHandler(this.textBoxMin_Leave);
            this.textBoxMin.Enter += new System.EventHandler(this.textBoxMin_Enter);
            // 
            // textBoxHour
            // 
            this.textBoxHour.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxHour.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxHour.Location = new System.Drawing.Point(3, 5);
            this.textBoxHour.MaxLength = 2;
            this.textBoxHour.Name = "textBoxHour";
            this.textBoxHour.Size = new System.Drawing.Size(24, 16);
            this.textBoxHour.TabIndex = 0;
            this.textBoxHour.Text = "00";
            this.textBoxHour.Click += new System.EventHandler(this.textBoxHour_Click);
            this.textBoxHour.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBoxHour.Leave += new System.EventHandler(this.textBoxHour_Leave);
            this.textBoxHour.Enter += new System.EventHandler(this.textBoxHour_Enter);
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.SystemColors.Window;
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox2.Location = new System.Drawing.Point(21, 4);
            this.textBox2.MaxLength = 1;
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(4, 16);
            this.textBox2.TabIndex = 3;
            this.textBox2.Text = ":";
            this.textBox2.Enter += new System.EventHandler(this.textBox2_Enter);
            // 
            // textBox3
            // 
            this.textBox3.BackColor = System.Drawing.SystemColors.Window;
            this.textBox3.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox3.Location = new System.Drawing.Point(0, 0);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new System.Drawing.Size(49, 26);
            this.textBox3.TabIndex = 4;
            // 
            // UserControl_TimeBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.vScrollBar);
            this.Controls.Add(this.textBoxHour);
            this.Controls.Add(this.textBoxMin);
            this.Controls.Add(this.textBox3);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UserControl_TimeBox";
            this.Size = new System.Drawing.Size(73, 27);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region 外部プロパティ

        /// <summary>
        /// Get・SetのTimeプロパティ。
        /// </summary>
        public DateTime Time
        {
            get
            {
                // Starts from today at midnight and adds the stored hour and minute, so the date
                // part always comes from the clock and not from the value last set; Hour 7 and Min
                // 5 give today at 07:05.
                DateTime time = DateTime.Today;
                time = time.AddHours(Hour);
                time = time.AddMinutes(Min);
                return time;
            }

            set
            {
                DateTime time = value;
                // Only the hour and minute are kept; the date and the seconds of the value are
                // dropped.
                Hour = time.Hour;
                Min = time.Minute;
                // Setting through a property redraws the boxes but does not raise OnRefresh, which
                // is raised only from the scroll, key and leave handlers.
                Time_Show();
            }

        }

        /// <summary>
        /// SetのTimeSpanプロパティ。
        /// </summary>
        public TimeSpan TimeSpan
        {
            set
            {
                TimeSpan timespan = value;
                // Hours and Minutes are the components, not totals, so a span of 1 day 2 h 30 min
                // stores 02:30.
                Hour = timespan.Hours;
                Min = timespan.Minutes;
                Time_Show();
            }
        }

        /// <summary>
        /// Get・Setの時プロパティ。
        /// </summary>
        public int TimeHour
        {
            get
            {
                return Hour;
            }
            set
            {
                Hour = value;
                Time_Show();
            }
        }

        /// <summary>
        /// Get・Setの分プロパティ。
        /// </summary>
        public int TimeMin
        {
            get
            {
                return Min;
            }
            set
            {
                Min = value;
                Time_Show();
            }
        }

        /// <summary>
        ///スクロールバーの挙動機能プロパティ。
        /// </summary>
        [Description("スクロールバーの反転")]
        [Category("その他")]
        [DefaultValue(false)]
        public bool ScrollBar_Increment
        {
            get
            {
                return Scroll_Increment;
            }
            set
            {
                // Time_Change reads this on every scroll step, so a change takes effect on the
                // next click.
                Scroll_Increment = value;
            }
        }


        #endregion

        #region 値変更イベント

        /// <summary>
        ///デリゲート宣言。
        /// </summary>
        public delegate void RefreshEventHandler();

        /// <summary>
        ///イベント変数。
        /// </summary>
        RefreshEventHandler r;

        /// <summary>
        ///外部からの利用を可能に。
        /// </summary>
        [Description("値変更されて更新が必要なときに発生")]
        [Category("動作")]
        public event RefreshEventHandler OnRefresh
        {
            // Handlers are combined into the private delegate r, which TextRefresh invokes.
            add { r += value; }
            remove { r -= value; }
        }
        #endregion

        #region イベントメソッド

        /// <summary>
        /// 刷新の発生。
        /// </summary>
        protected virtual void TextRefresh()
        {
            try
            {
                // With no subscriber, r is null and the call throws. The empty catch absorbs that
                // and any exception a handler throws, so raising the event does not interrupt the
                // edit in progress.
                r();
            }
            catch { }
        }

        /// <summary>
        /// 上下カーソルの刷新。
        /// </summary>
        private void vScrollBar_Refresh()
        {
            // Setting Value back to 0 raises ValueChanged again. That nested pass calls
            // Time_Change(0), which leaves the time as it is but redraws and raises OnRefresh a
            // second time; it then sets 0 again without a further event.
            vScrollBar.Value = 0;
        }
        #endregion

        #region 値変更制御メソッド

        /// <summary>
        /// 数字の表示整形。
        /// </summary>
        private void Time_Show()
        {
            // The "00" format pads to two digits, so Hour 7 shows as 07.
            textBoxHour.Text = Hour.ToString("00");
            textBoxMin.Text = Min.ToString("00");
        }

        /// <summary>
        /// 時計の増減値のやりとり用。
        /// </summary>
        private void Time_Change(int i)
        {
            //ScrollBar_Incrementが有効なら増減を反転
            if (Scroll_Increment){ i *= -1; }

            // The step goes to the box that FocusBox names; any name other than the hour box's
            // sends it to the minutes.
            if (FocusBox == textBoxHour.Name)
            {TimeHour_Change(i);}
            else
            {TimeMin_Change(i);}

            
            // Redraws first, so the boxes match Hour and Min by the time OnRefresh handlers run.
            Time_Show();
            TextRefresh();
        }

        /// <summary>
        ///時間の変更。
        /// </summary>
        private void TimeHour_Change(int i)
        {
            // Wraps at the ends: 23 plus 1 becomes 0 and 0 minus 1 becomes 23.
            int hour = Hour+i;
            if (hour>23)
            {hour=0;}
            else if(hour<0)
            {hour=23;}

            Hour=hour;
        }

        /// <summary>
        ///分の変更。
        /// </summary>
        private void TimeMin_Change(int i)
        {
            int min=Min+i;
            // Carry into the hour: at 10:59 a step of +1 gives 11:00, and at 23:59 it gives 00:00
            // through the hour wrap.
            if (min>59)
            {
                min=0;
                TimeHour_Change(+1);
            }
            else if(min<0)
            {
                // Borrow from the hour: 10:00 minus 1 gives 09:59.
                min=59;
                TimeHour_Change(-1);
            }

            Min = min;
        }

        /// <summary>
        /// フォーカスの実装。
        /// </summary>
        private void textBox_Refresh()
        {
            // Focusing and selecting all the text makes the next digit typed replace the old value
            // instead of adding to it, since each box holds at most two characters.
            if (FocusBox == textBoxHour.Name)
            {
                textBoxHour.Focus();
                textBoxHour.SelectAll();
            }
            else
            {
                textBoxMin.Focus();
                textBoxMin.SelectAll();
            }
        }

        #endregion

        #region 値変更イベントメソッド

        /// <summary>
        /// スクロールバーの動作。
        /// </summary>
        private void vScrollBar_ValueChanged(object sender, EventArgs e)
        {
            //フォーカス
            textBox_Refresh();

            //値の変更
            Time_Change(vScrollBar.Value);

            //スクロールバーの初期化
            vScrollBar_Refresh();
        }

        /// <summary>
        /// フォーカス移動。
        /// </summary>
        private void Foucs_Change(string s)
        {
            // The name is recorded before refocusing, so later scroll steps and KeyDown reads act
            // on the box just chosen.
            FocusBox = s;
            textBox_Refresh();
        }

        private void textBoxMin_Click(object sender, EventArgs e)
        {
            Foucs_Change(textBoxMin.Name);
        }

        private void textBoxHour_Click(object sender, EventArgs e)
        {
            Foucs_Change(textBoxHour.Name);
        }

        /// <summary>
        ///「：」をクリックしたときの処理。
        /// </summary>
        private void textBox2_Enter(object sender, EventArgs e)
        {
            // The colon box can still be reached by Tab or click; this sends focus straight back
            // to the last hour or minute box so focus does not rest on the colon.
            if (FocusBox == textBoxHour.Name)
            {textBoxHour.Focus();}
            else
            {textBoxMin.Focus();}
        }

        /// <summary>
        /// キーを押したときの処理。
        /// </summary>
        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            //数字・左右の矢印キー以外ならはじく
            if ((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) ||
                  (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9) ||
                  (e.KeyCode == Keys.Right) || (e.KeyCode == Keys.Left))
            {
            }
            else
            {
                // Any other key, Backspace included, is dropped, so the keyboard can only enter
                // digits and move the caret.
                e.SuppressKeyPress = true;
                return;
            }

            // KeyDown fires before the character is inserted, so the text is read once the key
            // has been handled.
            if  ((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) ||
                  (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9))
            {
                // The queued delegate reads the box named by FocusBox and raises OnRefresh, but it
                // does not redraw. An out-of-range entry such as 25 stays visible until Leave
                // calls Time_Show, while Hour keeps its old value.
                BeginInvoke(new MethodInvoker(delegate
                {
                    //フォーカス中のボックスから値を再収集
                    if (FocusBox == textBoxHour.Name)
                    {Get_textBoxHour();}
                    else
                    {Get_textBoxMin();}
                    TextRefresh();
                }));
            }
        }

        /// <summary>
        ///時の情報取得。
        /// </summary>
        private void Get_textBoxHour()
        {
            //テキストから時の情報を収集する。
            int hour;
            // An empty box makes Convert.ToInt32 throw, and the current Hour is kept.
            try
            { hour = Convert.ToInt32(textBoxHour.Text); }
            catch
            { hour = Hour;}
            // Values outside 0–23 also keep the previous hour. With the box selected, typing 3
            // sets Hour to 3, and then typing 0 makes "30", which is rejected and leaves 3.
            if (hour > 23 || hour < 0)
            { hour = Hour;}
            Hour = hour;
        }


        private void textBoxHour_Leave(object sender, EventArgs e)
        {
            // Leaving reparses the box and Time_Show rewrites it, so rejected text is replaced by
            // the stored value and a single digit gains a leading zero.
            Get_textBoxHour();
            Time_Show();
            TextRefresh();
        }

        /// <summary>
        ///分の情報取得。
        /// </summary>
        private void Get_textBoxMin()
        {
            int min;
            try
            { min = Convert.ToInt32(textBoxMin.Text); }
            catch
            { min = Min; }
            // Same rule as for hours, with the range 0–59.
            if (min > 59 || min < 0)
            { min = Min; }
            Min = min;
        }

        private void textBoxMin_Leave(object sender, EventArgs e)
        {
            Get_textBoxMin();
            Time_Show();
            TextRefresh();
        }

        /// <summary>
        /// Entering by Tab updates FocusBox too, not only a click.
        /// </summary>
        private void textBoxMin_Enter(object sender, EventArgs e)
        {
            Foucs_Change(textBoxMin.Name);
        }

        private void textBoxHour_Enter(object sender, EventArgs e)
        {
            Foucs_Change(textBoxHour.Name);
        }

        #endregion
    }
}
