/*
 * Shows one programme's details in a read-only dialog, reading each field by position from the
 * string array given to the constructor. The constructor keeps the array and a minute count. The
 * Load handler then fills the boxes and grows the content box and the form by the text length. It
 * shows the count in the bottom row only when the count is non-zero, and the OK button just closes
 * the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TVGet
{
	public class ProgramProperty : System.Windows.Forms.Form
    {
        /// <summary>
        /// The Load handler reads these items by index: 1 is the importance image, 3 and 4 the
        /// channel, 5 the start, 6 the end, 7 the title and 8 the content, so the array needs at
        /// least nine items.
        /// </summary>
        private string[] strData;
        /// <summary>
        /// Minutes until the programme starts; 0 means an ordinary view with no notice row and no
        /// taskbar button.
        /// </summary>
        private int intReport;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_Contents;
        private System.Windows.Forms.TextBox textBox_Name;
        private System.Windows.Forms.TextBox textBox_Channel;
        private System.Windows.Forms.TextBox textBox_Time;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label_Important;
        private System.Windows.Forms.Label label_Extension;
        private System.Windows.Forms.Label label_Report1;
        private System.Windows.Forms.Label label_Report3;
        private System.Windows.Forms.TextBox textBox_Report;
        public System.Windows.Forms.ImageList imageList1;  
        private System.ComponentModel.IContainer components;

		public ProgramProperty(string[] s,int i)
		{
			// InitializeComponent sets ShowInTaskbar to false, so the taskbar choice has to come
			// after this call.
			InitializeComponent();
            strData = s;
            intReport = i;
            // タスクバーのボタンはハンドルを作る前に決める（Load で変えると Mono は窓を作り直し、閉じても古い窓が残る）
            ShowInTaskbar = intReport != 0;
		}

		/// <summary>
		/// Clean up any resources being used.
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVGet.ProgramProperty));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_Contents = new System.Windows.Forms.TextBox();
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.textBox_Channel = new System.Windows.Forms.TextBox();
            this.textBox_Time = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label_Important = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.label_Extension = new System.Windows.Forms.Label();
            this.label_Report1 = new System.Windows.Forms.Label();
            this.label_Report3 = new System.Windows.Forms.Label();
            this.textBox_Report = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "番組名";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "放送局名";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "放送時間";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 112);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 16);
            this.label4.TabIndex = 3;
            this.label4.Text = "内容";
            // 
            // textBox_Contents
            // 
            this.textBox_Contents.AcceptsReturn = true;
            this.textBox_Contents.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_Contents.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Contents.Location = new System.Drawing.Point(88, 112);
            this.textBox_Contents.Multiline = true;
            this.textBox_Contents.Name = "textBox_Contents";
            this.textBox_Contents.ReadOnly = true;
            this.textBox_Contents.Size = new System.Drawing.Size(208, 16);
            this.textBox_Contents.TabIndex = 11;
            // 
            // textBox_Name
            // 
            this.textBox_Name.AcceptsReturn = true;
            this.textBox_Name.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_Name.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Name.Location = new System.Drawing.Point(88, 16);
            this.textBox_Name.Multiline = true;
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.ReadOnly = true;
            this.textBox_Name.Size = new System.Drawing.Size(200, 24);
            this.textBox_Name.TabIndex = 8;
            // 
            // textBox_Channel
            // 
            this.textBox_Channel.AcceptsReturn = true;
            this.textBox_Channel.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_Channel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Channel.Location = new System.Drawing.Point(88, 48);
            this.textBox_Channel.Multiline = true;
            this.textBox_Channel.Name = "textBox_Channel";
            this.textBox_Channel.ReadOnly = true;
            this.textBox_Channel.Size = new System.Drawing.Size(208, 24);
            this.textBox_Channel.TabIndex = 9;
            // 
            // textBox_Time
            // 
            this.textBox_Time.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_Time.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Time.Location = new System.Drawing.Point(88, 80);
            this.textBox_Time.Multiline = true;
            this.textBox_Time.Name = "textBox_Time";
            this.textBox_Time.ReadOnly = true;
            this.textBox_Time.Size = new System.Drawing.Size(208, 24);
            this.textBox_Time.TabIndex = 10;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(216, 138);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(72, 24);
            this.button1.TabIndex = 1;
            this.button1.Text = "ＯＫ";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label_Important
            // 
            this.label_Important.ImageList = this.imageList1;
            this.label_Important.Location = new System.Drawing.Point(64, 8);
            this.label_Important.Name = "label_Important";
            this.label_Important.Size = new System.Drawing.Size(24, 24);
            this.label_Important.TabIndex = 14;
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
            // label_Extension
            // 
            this.label_Extension.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Extension.Image = ((System.Drawing.Image)(resources.GetObject("label_Extension.Image")));
            this.label_Extension.Location = new System.Drawing.Point(8, 136);
            this.label_Extension.Name = "label_Extension";
            this.label_Extension.Size = new System.Drawing.Size(72, 24);
            this.label_Extension.TabIndex = 15;
            this.label_Extension.Visible = false;
            // 
            // label_Report1
            // 
            this.label_Report1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Report1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label_Report1.Location = new System.Drawing.Point(88, 144);
            this.label_Report1.Name = "label_Report1";
            this.label_Report1.Size = new System.Drawing.Size(32, 16);
            this.label_Report1.TabIndex = 16;
            this.label_Report1.Text = "あと";
            this.label_Report1.Visible = false;
            // 
            // label_Report3
            // 
            this.label_Report3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Report3.Location = new System.Drawing.Point(128, 144);
            this.label_Report3.Name = "label_Report3";
            this.label_Report3.Size = new System.Drawing.Size(80, 16);
            this.label_Report3.TabIndex = 18;
            this.label_Report3.Text = "分で始まります";
            this.label_Report3.Visible = false;
            // 
            // textBox_Report
            // 
            this.textBox_Report.AcceptsReturn = true;
            this.textBox_Report.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Report.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_Report.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Report.ForeColor = System.Drawing.Color.Red;
            this.textBox_Report.Location = new System.Drawing.Point(112, 144);
            this.textBox_Report.Multiline = true;
            this.textBox_Report.Name = "textBox_Report";
            this.textBox_Report.ReadOnly = true;
            this.textBox_Report.Size = new System.Drawing.Size(16, 16);
            this.textBox_Report.TabIndex = 19;
            this.textBox_Report.TabStop = false;
            this.textBox_Report.Text = "60";
            this.textBox_Report.Visible = false;
            // 
            // ProgramProperty
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(304, 167);
            this.Controls.Add(this.label_Report3);
            this.Controls.Add(this.label_Extension);
            this.Controls.Add(this.label_Important);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox_Time);
            this.Controls.Add(this.textBox_Channel);
            this.Controls.Add(this.textBox_Name);
            this.Controls.Add(this.textBox_Contents);
            this.Controls.Add(this.textBox_Report);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_Report1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgramProperty";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "番組情報";
            this.Load += new System.EventHandler(this.ProgramProperty_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void ProgramProperty_Load(object sender, System.EventArgs e)
        {
            textBox_Name.Text = strData[7];
            textBox_Channel.Text = strData[3] + " " + strData[4];

            DateTime t;
            t = new DateTime();
            // Convert.ToDateTime parses with the current culture and throws FormatException on
            // text it cannot read.
            t = Convert.ToDateTime(strData[5]);

            DateTime t2;
            t2 = new DateTime();
            t2 = Convert.ToDateTime(strData[6]);

            textBox_Time.Text = t.ToString("yyyy/MM/dd HH:mm") + "～" + t2.ToString("HH:mm  ");
            TimeSpan ts = t2 - t;
            // The length is the whole difference in minutes, e.g. 19:00 to 20:54 gives 114分.
            textBox_Time.Text += ts.TotalMinutes + "分";
            
            textBox_Contents.Text = strData[8];
            // Integer division adds one 16-pixel line per full 20 characters: 45 characters give
            // 45/20=2, so 32 pixels; the box becomes 48 high and the form grows by 32.
            int i = textBox_Contents.TextLength / 20 * 16;
            textBox_Contents.Height = i+16;
            Height += i;

            // strData[1] is used directly as the index into imageList1.
            label_Important.ImageIndex = Convert.ToInt32(strData[1]);

            //予約状況
            label_Extension.Image = null;

            //予約予定
            if(intReport != 0)
            {
                label_Report1.Visible = true;
                textBox_Report.Text = intReport.ToString();
                textBox_Report.Visible = true;
                label_Report3.Visible = true;
            }
        }


        private void button1_Click(object sender, System.EventArgs e)
        {
            Close();
        }
    }
}
