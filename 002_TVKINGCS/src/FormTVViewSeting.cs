/*
 * Edits the downloader settings in a fixed dialog. On Load it replaces the cSet field with the
 * object LoadXml returns, then copies the interval, the station lines and the genre into the
 * controls. On OK it copies them back, saves with SaveXml and closes with DialogResult.OK. Cancel,
 * or Esc through CancelButton, closes without saving, and the button's DialogResult.Cancel is what
 * the ShowDialog caller sees.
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
        public System.Windows.Forms.NumericUpDown numericUpDown_NextTime;
        public System.Windows.Forms.TextBox textBox_Name;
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
            this.numericUpDown_NextTime = new System.Windows.Forms.NumericUpDown();
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.textBox_Genre = new System.Windows.Forms.TextBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NextTime)).BeginInit();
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
            this.label2.Size = new System.Drawing.Size(268, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "放送局（1行に「局ID,表示名」）";
            // 
            // textBox_Name
            // 
            this.textBox_Name.AcceptsReturn = true;
            this.textBox_Name.Location = new System.Drawing.Point(12, 64);
            this.textBox_Name.Multiline = true;
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox_Name.Size = new System.Drawing.Size(268, 140);
            this.textBox_Name.TabIndex = 3;
            this.textBox_Name.WordWrap = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 218);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(140, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "ジャンル";
            // 
            // textBox_Genre
            // 
            this.textBox_Genre.Location = new System.Drawing.Point(160, 216);
            this.textBox_Genre.Name = "textBox_Genre";
            this.textBox_Genre.Size = new System.Drawing.Size(120, 19);
            this.textBox_Genre.TabIndex = 5;
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(112, 250);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(80, 28);
            this.button_OK.TabIndex = 6;
            this.button_OK.Text = "OK";
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(200, 250);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(80, 28);
            this.button_Cancel.TabIndex = 7;
            this.button_Cancel.Text = "キャンセル";
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // FormTVViewSeting
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(292, 290);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.textBox_Genre);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox_Name);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDown_NextTime);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTVViewSeting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "テレビ王国 スカパー！ ダウンローダーの設定";
            this.Load += new System.EventHandler(this.FormTVViewSeting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_NextTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        //設定の読み込み
        private void FormTVViewSeting_Load(object sender, System.EventArgs e)
        {
            cSet = cSet.LoadXml();
            // NumericUpDown throws when given a value outside its 1 to 600 range, so a stored
            // interval outside that range stops the load here.
            numericUpDown_NextTime.Value = cSet.intNextTime;
            textBox_Name.Lines = cSet.strName;
            textBox_Genre.Text = cSet.GENRE;
        }
        //設定の保存
        private void button_OK_Click(object sender, System.EventArgs e)
        {
            cSet.intNextTime = (int)numericUpDown_NextTime.Value;
            //空行は除く
            cSet.strName = textBox_Name.Text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            // Keeps the count equal to the array length. For text "500101,A", an empty line and
            // "500202,B", the split drops the empty entry, which gives two entries and a count of
            // 2.
            cSet.intNameCount = cSet.strName.Length;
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
