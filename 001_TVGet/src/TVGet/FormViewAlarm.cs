using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TVGet
{
	/// <summary>
	/// 指定サイズ以下のダウンロードページの一覧を表示するフォーム。
	/// </summary>
	public class FormViewAlarm : System.Windows.Forms.Form
	{
		/// <summary>
		/// 表示する一覧。
		/// </summary>
		public System.Windows.Forms.TextBox textBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button_OK;

		/// <summary>
		/// 自分のスレッドで表示中 TRUE。
		/// </summary>
		private bool _ownThread;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormViewAlarm()
		{
			InitializeComponent();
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
			this.label1 = new System.Windows.Forms.Label();
			this.textBox = new System.Windows.Forms.TextBox();
			this.button_OK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(456, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "次のページは指定サイズ以下です。（ファイル名・バイト数・更新日時）";
			// 
			// textBox
			// 
			this.textBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox.Location = new System.Drawing.Point(12, 28);
			this.textBox.Multiline = true;
			this.textBox.Name = "textBox";
			this.textBox.ReadOnly = true;
			this.textBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBox.Size = new System.Drawing.Size(456, 200);
			this.textBox.TabIndex = 2;
			this.textBox.WordWrap = false;
			// 
			// button_OK
			// 
			this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button_OK.Location = new System.Drawing.Point(396, 236);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(72, 24);
			this.button_OK.TabIndex = 1;
			this.button_OK.Text = "閉じる";
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// FormViewAlarm
			// 
			this.AcceptButton = this.button_OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(480, 268);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.textBox);
			this.Controls.Add(this.label1);
			this.Name = "FormViewAlarm";
			this.Text = "ダウンロード警告";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// 表示の切り替え。
		/// </summary>
		protected override void SetVisibleCore(bool value)
		{
			// ダウンロードスレッドにはメッセージループが無いので、最初の表示は
			// メッセージループを持つ別スレッドで行う（ダウンロードは待たせない）
			if (value && !_ownThread)
			{
				_ownThread = true;
				System.Threading.Thread th = new System.Threading.Thread(new System.Threading.ThreadStart(RunOwnThread));
				th.SetApartmentState(System.Threading.ApartmentState.STA);
				th.IsBackground = true;
				th.Start();
				return;
			}
			base.SetVisibleCore(value);
		}

		/// <summary>
		/// 閉じるまでこのスレッドでメッセージを処理する。
		/// </summary>
		private void RunOwnThread()
		{
			System.Windows.Forms.Application.Run(this);
		}

		/// <summary>
		/// 閉じる。
		/// </summary>
		private void button_OK_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
