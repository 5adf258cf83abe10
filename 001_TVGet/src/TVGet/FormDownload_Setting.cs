/*
 * Edits the download settings stored in an XML_Control that the caller passes in. On Load, the
 * form fills its controls from that object. The button edits a working DOWNLODER through
 * FormIndividualDownload. Save writes every control and the working copy back into the same object
 * and returns it. Nothing inside the form calls Save, so until its owner does, a confirmed dialog
 * changes nothing.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using XmlSettings;

namespace TVGet
{
	/// <summary>
	/// ダウンロード設定フォーム。
	/// </summary>
	public class FormDownload_Setting : System.Windows.Forms.Form
	{
		/// <summary>
		/// 設定。Save で書き込む。
		/// </summary>
		private XML_Control _XML;

		/// <summary>
		/// 自動ダウンロードの設定（編集中）。
		/// </summary>
		private DOWNLODER _Individual;

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckedListBox checkedListBox_Exe;
		private System.Windows.Forms.Button button_Individual;
		private System.Windows.Forms.CheckBox checkBox_Log;
		private System.Windows.Forms.CheckBox checkBox_Check;
		private System.Windows.Forms.NumericUpDown numericUpDown_Size;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox checkBox_Del;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Button button_Cancel;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormDownload_Setting(XML_Control xml)
		{
			InitializeComponent();

			_XML = xml;
			_Individual = xml.DownLoad_Individual;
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

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.checkedListBox_Exe = new System.Windows.Forms.CheckedListBox();
			this.button_Individual = new System.Windows.Forms.Button();
			this.checkBox_Log = new System.Windows.Forms.CheckBox();
			this.checkBox_Check = new System.Windows.Forms.CheckBox();
			this.numericUpDown_Size = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.checkBox_Del = new System.Windows.Forms.CheckBox();
			this.button_OK = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Size)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.checkedListBox_Exe);
			this.groupBox1.Location = new System.Drawing.Point(12, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(320, 104);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "実行するダウンローダ";
			// 
			// checkedListBox_Exe
			// 
			this.checkedListBox_Exe.CheckOnClick = true;
			this.checkedListBox_Exe.Location = new System.Drawing.Point(12, 18);
			this.checkedListBox_Exe.Name = "checkedListBox_Exe";
			this.checkedListBox_Exe.Size = new System.Drawing.Size(296, 76);
			this.checkedListBox_Exe.TabIndex = 0;
			// 
			// button_Individual
			// 
			this.button_Individual.Location = new System.Drawing.Point(12, 120);
			this.button_Individual.Name = "button_Individual";
			this.button_Individual.Size = new System.Drawing.Size(180, 24);
			this.button_Individual.TabIndex = 1;
			this.button_Individual.Text = "自動ダウンロードの設定...";
			this.button_Individual.Click += new System.EventHandler(this.button_Individual_Click);
			// 
			// checkBox_Log
			// 
			this.checkBox_Log.Location = new System.Drawing.Point(12, 154);
			this.checkBox_Log.Name = "checkBox_Log";
			this.checkBox_Log.Size = new System.Drawing.Size(320, 16);
			this.checkBox_Log.TabIndex = 2;
			this.checkBox_Log.Text = "ダウンロードのログを保存する";
			// 
			// checkBox_Check
			// 
			this.checkBox_Check.Location = new System.Drawing.Point(12, 178);
			this.checkBox_Check.Name = "checkBox_Check";
			this.checkBox_Check.Size = new System.Drawing.Size(320, 16);
			this.checkBox_Check.TabIndex = 3;
			this.checkBox_Check.Text = "ダウンロードしたページの大きさを確認する";
			// 
			// numericUpDown_Size
			// 
			this.numericUpDown_Size.Location = new System.Drawing.Point(30, 198);
			this.numericUpDown_Size.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
			this.numericUpDown_Size.Name = "numericUpDown_Size";
			this.numericUpDown_Size.Size = new System.Drawing.Size(80, 19);
			this.numericUpDown_Size.TabIndex = 4;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(114, 201);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(218, 16);
			this.label1.TabIndex = 5;
			this.label1.Text = "バイト以下なら知らせる";
			// 
			// checkBox_Del
			// 
			this.checkBox_Del.Location = new System.Drawing.Point(12, 226);
			this.checkBox_Del.Name = "checkBox_Del";
			this.checkBox_Del.Size = new System.Drawing.Size(320, 16);
			this.checkBox_Del.TabIndex = 6;
			this.checkBox_Del.Text = "ダウンロードしたページを削除する";
			// 
			// button_OK
			// 
			this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_OK.Location = new System.Drawing.Point(180, 254);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(72, 24);
			this.button_OK.TabIndex = 7;
			this.button_OK.Text = "ＯＫ";
			// 
			// button_Cancel
			// 
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Cancel.Location = new System.Drawing.Point(260, 254);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(72, 24);
			this.button_Cancel.TabIndex = 8;
			this.button_Cancel.Text = "キャンセル";
			// 
			// FormDownload_Setting
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.button_Cancel;
			this.ClientSize = new System.Drawing.Size(344, 287);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.checkBox_Del);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.numericUpDown_Size);
			this.Controls.Add(this.checkBox_Check);
			this.Controls.Add(this.checkBox_Log);
			this.Controls.Add(this.button_Individual);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormDownload_Setting";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ダウンロード設定";
			this.Load += new System.EventHandler(this.FormDownload_Setting_Load);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Size)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 設定を表示。
		/// </summary>
		private void FormDownload_Setting_Load(object sender, System.EventArgs e)
		{
			// 登録済みのダウンローダ（実行順）に、Downloader フォルダにある実行ファイルを加える
			ArrayList al = new ArrayList(_XML.DownLoad_Exe);
			// The folder is found from the process's current directory, not from the executable's
			// location, so a different working directory scans a different folder.
			DirectoryInfo di = new DirectoryInfo(System.Environment.CurrentDirectory + "\\Downloader");
			if (di.Exists)
			{
				foreach (FileInfo fi in di.GetFiles("*.exe"))
				{
					// Registered names keep their stored order and files on disk are only
					// appended, skipping names already present; e.g. stored {b.exe} plus folder
					// {a.exe, b.exe} lists b.exe, a.exe.
					if (!al.Contains(fi.Name))
					{
						al.Add(fi.Name);
					}
				}
			}
			foreach (string strExe in al)
			{
				// Each item's check state comes from a lookup by name, including files just found
				// on disk.
				checkedListBox_Exe.Items.Add(strExe, _XML.DownLoad_Exe_Enable(strExe));
			}

			checkBox_Log.Checked = _XML.DownLoad_Log;
			checkBox_Check.Checked = _XML.DownLoad_Check;
			// The stored size must lie within 0 to 100000000, or the NumericUpDown throws
			// ArgumentOutOfRangeException.
			numericUpDown_Size.Value = _XML.DownLoad_Size;
			checkBox_Del.Checked = _XML.DownLoad_Del;
		}

		/// <summary>
		/// 自動ダウンロードの設定。
		/// </summary>
		private void button_Individual_Click(object sender, System.EventArgs e)
		{
			FormIndividualDownload fid = new FormIndividualDownload(_Individual);
			if (fid.ShowDialog(this) == DialogResult.OK)
			{
				// The working copy is replaced only on OK; it reaches _XML only when Save runs.
				_Individual = fid.Setting;
			}
			fid.Dispose();
		}

		/// <summary>
		/// 設定に書き込んで返す。
		/// </summary>
		public XML_Control Save()
		{
			ArrayList al = new ArrayList();
			// The list is rebuilt in displayed order, so every file found in the folder becomes
			// registered once saved, checked or not.
			for (int i = 0; i < checkedListBox_Exe.Items.Count; i++)
			{
				string strExe = checkedListBox_Exe.Items[i].ToString();
				al.Add(strExe);
				_XML.DownLoad_Exe_Enable(strExe, checkedListBox_Exe.GetItemChecked(i));
			}
			_XML.DownLoad_Exe = al;

			// 表示中に実行したダウンロードの時刻は残す
			_Individual.LastTime = _XML.DownLoad_LastTime;
			_XML.DownLoad_Individual = _Individual;
			_XML.DownLoad_Log = checkBox_Log.Checked;
			_XML.DownLoad_Check = checkBox_Check.Checked;
			// The cast cannot overflow because the control's Maximum of 100000000 fits in an int
			// and no decimal places are set.
			_XML.DownLoad_Size = (int)numericUpDown_Size.Value;
			_XML.DownLoad_Del = checkBox_Del.Checked;

			return _XML;
		}
	}
}
