using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TVGet
{
	/// <summary>
	/// 起動時のスプラッシュ ウィンドウ。
	/// </summary>
	public class FormStart : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label_Title;
		private System.Windows.Forms.Label label_Status;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormStart()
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
			this.label_Title = new System.Windows.Forms.Label();
			this.label_Status = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label_Title
			// 
			this.label_Title.Font = new System.Drawing.Font("MS UI Gothic", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_Title.Location = new System.Drawing.Point(16, 16);
			this.label_Title.Name = "label_Title";
			this.label_Title.Size = new System.Drawing.Size(288, 40);
			this.label_Title.TabIndex = 0;
			this.label_Title.Text = "TVGet";
			this.label_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_Status
			// 
			this.label_Status.Location = new System.Drawing.Point(16, 72);
			this.label_Status.Name = "label_Status";
			this.label_Status.Size = new System.Drawing.Size(288, 16);
			this.label_Status.TabIndex = 1;
			this.label_Status.Text = "起動中";
			this.label_Status.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// FormStart
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(320, 104);
			this.Controls.Add(this.label_Status);
			this.Controls.Add(this.label_Title);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.ControlBox = false;
			this.Name = "FormStart";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "TVGet 起動中";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 起動状況の表示。
		/// </summary>
		public string Stutas
		{
			set
			{
				// 呼び出し元はメッセージを処理しないので、ここで処理して表示させる
				label_Status.Text = value;
				System.Windows.Forms.Application.DoEvents();
			}
		}
	}
}
