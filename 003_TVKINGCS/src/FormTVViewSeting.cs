/*
 * Edits the terrestrial downloader settings in a fixed dialog. On Load it replaces the cSet field
 * with what LoadXml returns and fills the interval, start day, end day, area number and genre
 * controls. On OK, or Enter through AcceptButton, it copies the values back, saves with SaveXml
 * and closes with DialogResult.OK. Cancel, or Esc through CancelButton, closes without saving, and
 * the caller sees DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;

namespace TVKING_CS
{
    /// <summary>
    /// ダウンローダーの設定画面。cSetting を読み込んで編集し、OK で SaveXml する。
    /// </summary>
    public class FormTVViewSeting : System.Windows.Forms.Form
    {
        //クラス指定
        private cSetting cSet = new cSetting();

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.NumericUpDown numericUpDown_NextTime;
        public System.Windows.Forms.NumericUpDown numericUpDown_StartDay;
        public System.Windows.Forms.NumericUpDown numericUpDown_EndDay;
        public System.Windows.Forms.NumericUpDown numericUpDown_Area;
        public System.Windows.Forms.TextBox textBox_Genre;
        public System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The cSet field initializer runs before this body, so creating the form already builds a
        /// cSetting, and that switches the process current directory to the startup folder.
        /// </summary>
        public FormTVViewSeting()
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
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDown_NextTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_StartDay = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_EndDay = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Area = new System.Windows.Forms.NumericUpDown();
            this.textBox_Genre = new System.Windows.Forms.TextBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NextTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EndDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Area)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "取得の間隔（秒）";
            // 
            // numericUpDown_NextTime
            // 
            this.numericUpDown_NextTime.Location = new System.Drawing.Point(160, 12);
            this.numericUpDown_NextTime.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.numericUpDown_NextTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_NextTime.Name = "numericUpDown_NextTime";
            this.numericUpDown_NextTime.Size = new System.Drawing.Size(80, 19);
            this.numericUpDown_NextTime.TabIndex = 1;
            this.numericUpDown_NextTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(140, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "開始（何日後から）";
            // 
            // numericUpDown_StartDay
            // 
            this.numericUpDown_StartDay.Location = new System.Drawing.Point(160, 42);
            this.numericUpDown_StartDay.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_StartDay.Name = "numericUpDown_StartDay";
            this.numericUpDown_StartDay.Size = new System.Drawing.Size(80, 19);
            this.numericUpDown_StartDay.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(140, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "終了（何日後まで）";
            // 
            // numericUpDown_EndDay
            // 
            this.numericUpDown_EndDay.Location = new System.Drawing.Point(160, 72);
            this.numericUpDown_EndDay.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_EndDay.Name = "numericUpDown_EndDay";
            this.numericUpDown_EndDay.Size = new System.Drawing.Size(80, 19);
            this.numericUpDown_EndDay.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(140, 16);
            this.label4.TabIndex = 6;
            this.label4.Text = "地域番号（東京＝23）";
            // 
            // numericUpDown_Area
            // 
            this.numericUpDown_Area.Location = new System.Drawing.Point(160, 102);
            this.numericUpDown_Area.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericUpDown_Area.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Area.Name = "numericUpDown_Area";
            this.numericUpDown_Area.Size = new System.Drawing.Size(80, 19);
            this.numericUpDown_Area.TabIndex = 7;
            this.numericUpDown_Area.Value = new decimal(new int[] {
            23,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 134);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(140, 16);
            this.label5.TabIndex = 8;
            this.label5.Text = "ジャンル";
            // 
            // textBox_Genre
            // 
            this.textBox_Genre.Location = new System.Drawing.Point(160, 132);
            this.textBox_Genre.Name = "textBox_Genre";
            this.textBox_Genre.Size = new System.Drawing.Size(120, 19);
            this.textBox_Genre.TabIndex = 9;
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(112, 168);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(80, 28);
            this.button_OK.TabIndex = 10;
            this.button_OK.Text = "OK";
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(200, 168);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(80, 28);
            this.button_Cancel.TabIndex = 11;
            this.button_Cancel.Text = "キャンセル";
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // FormTVViewSeting
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(292, 208);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.textBox_Genre);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numericUpDown_Area);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numericUpDown_EndDay);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericUpDown_StartDay);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDown_NextTime);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTVViewSeting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TV王国 地上波 デジタル ダウンローダーの設定";
            this.Load += new System.EventHandler(this.FormTVViewSeting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NextTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EndDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Area)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        //設定の読み込み
        private void FormTVViewSeting_Load(object sender, System.EventArgs e)
        {
            cSet = cSet.LoadXml();
            // Each Value assignment throws if the stored number is outside its control's range: 1
            // to 600 for the interval, 0 to 7 for the start and end days, and 1 to 999 for the
            // area.
            numericUpDown_NextTime.Value = cSet.NEXT_TIME;
            numericUpDown_StartDay.Value = cSet.START_DAY;
            numericUpDown_EndDay.Value = cSet.END_DAY;
            numericUpDown_Area.Value = cSet.AREA;
            textBox_Genre.Text = cSet.GENRE;
        }
        //設定の保存
        private void button_OK_Click(object sender, System.EventArgs e)
        {
            cSet.NEXT_TIME = (int)numericUpDown_NextTime.Value;
            // Each day box is bounded only by its own 0 to 7 range, so the start and end days are
            // saved independently of each other.
            cSet.START_DAY = (int)numericUpDown_StartDay.Value;
            cSet.END_DAY = (int)numericUpDown_EndDay.Value;
            cSet.AREA = (int)numericUpDown_Area.Value;
            cSet.GENRE = textBox_Genre.Text;
            cSet.SaveXml();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        //保存せずに閉じる
        private void button_Cancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
    }
}
