using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace TVGet
{
	/// <summary>
	/// バージョン情報ダイアログ。
	/// </summary>
	public class VerInfoDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label_Name;
		private System.Windows.Forms.Label label_Version;
		private System.Windows.Forms.Button button_OK;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public VerInfoDialog()
		{
			InitializeComponent();

			// プログラム名とバージョンはアセンブリから取る
			AssemblyName an = typeof(VerInfoDialog).Assembly.GetName();
			label_Name.Text = an.Name;
			label_Version.Text = "バージョン " + an.Version.ToString();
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
			this.label_Name = new System.Windows.Forms.Label();
			this.label_Version = new System.Windows.Forms.Label();
			this.button_OK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label_Name
			// 
			this.label_Name.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_Name.Location = new System.Drawing.Point(12, 16);
			this.label_Name.Name = "label_Name";
			this.label_Name.Size = new System.Drawing.Size(240, 20);
			this.label_Name.TabIndex = 0;
			this.label_Name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_Version
			// 
			this.label_Version.Location = new System.Drawing.Point(12, 44);
			this.label_Version.Name = "label_Version";
			this.label_Version.Size = new System.Drawing.Size(240, 16);
			this.label_Version.TabIndex = 1;
			this.label_Version.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// button_OK
			// 
			this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_OK.Location = new System.Drawing.Point(96, 72);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(72, 24);
			this.button_OK.TabIndex = 2;
			this.button_OK.Text = "ＯＫ";
			// 
			// VerInfoDialog
			// 
			this.AcceptButton = this.button_OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.button_OK;
			this.ClientSize = new System.Drawing.Size(264, 105);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.label_Version);
			this.Controls.Add(this.label_Name);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "VerInfoDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "バージョン情報";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
