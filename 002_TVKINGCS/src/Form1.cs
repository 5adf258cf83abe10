/*
 * Downloads a day's CS program chart page for each configured channel through an embedded browser,
 * saves each page as an HTML file, and then parses those files into one comma-separated line per
 * program. On load the form starts timerStart. Its tick runs the download step and then the
 * shaping step, in that order, because shaping reads the files the download wrote. It then enables
 * timer1, whose tick closes the form. Both steps reload the shared cSetting and use the Download
 * folder, and they wait by polling flags that event handlers set while DoEvents pumps messages.
 */
namespace TVKING_CS
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.IO;
	using System.Text;
	using System.Windows.Forms;

	public class Form1 : Form
	{
		/// <summary>
		/// The channel id, strMiddleUrl and the date are appended to this to form each chart URL in
		/// button1_Click.
		/// </summary>
		private const string strMainUrl = "http://tv.so-net.ne.jp/chart/cs/";

		private const string strMiddleUrl = ".action?iepgType=1&descriptive=true&span=24&head=";

		private int intChannelCount;

		private const string strGetFileName = "\\CS取得番組.txt";

		private const string strSetDirName = "\\Download\\";

		private const string strSetFileName = "DL_DATA.txt";

		private const string strSetETCFileName = "TVKINGDAM_CS.txt";

		private TextBox textBox1;

		private Button button1;

		private Button button2;

		private Button button3;

		private IContainer components;

		private Timer timer1;

		private WebBrowser webBrowser1;

		private Timer timer_Interval;

		/// <summary>
		/// Set by webBrowser1_DocumentCompleted and polled by button1_Click; it is cleared before
		/// each Navigate, or the wait would end at once on the previous page's flag.
		/// </summary>
		private bool booDocComp;

		public ProgressBar progressBar;

		public Label label;

		private cSetting cSet = new cSetting();

		private Timer timerStart;

		/// <summary>
		/// Set by timer_Interval_Tick; button1_Click clears it and spins until it turns true, which
		/// gives the delay before each channel.
		/// </summary>
		private bool _IntervalTimer;

		public Form1()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.webBrowser1 = new System.Windows.Forms.WebBrowser();
			this.timer_Interval = new System.Windows.Forms.Timer(this.components);
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.label = new System.Windows.Forms.Label();
			this.timerStart = new System.Windows.Forms.Timer(this.components);
			base.SuspendLayout();
			this.textBox1.Location = new System.Drawing.Point(0, 228);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBox1.Size = new System.Drawing.Size(264, 88);
			this.textBox1.TabIndex = 0;
			this.textBox1.WordWrap = false;
			this.button1.Location = new System.Drawing.Point(0, 322);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(88, 40);
			this.button1.TabIndex = 1;
			this.button1.Text = "DL";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.button2.Location = new System.Drawing.Point(176, 322);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(88, 40);
			this.button2.TabIndex = 4;
			this.button2.Text = "設定";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			this.button3.Location = new System.Drawing.Point(88, 322);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(88, 40);
			this.button3.TabIndex = 5;
			this.button3.Text = "整形";
			this.button3.Click += new System.EventHandler(this.button3_Click);
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			this.webBrowser1.Location = new System.Drawing.Point(0, 76);
			this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser1.Name = "webBrowser1";
			this.webBrowser1.Size = new System.Drawing.Size(264, 146);
			this.webBrowser1.TabIndex = 6;
			this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
			this.timer_Interval.Tick += new System.EventHandler(this.timer_Interval_Tick);
			this.progressBar.Location = new System.Drawing.Point(0, 16);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(264, 24);
			this.progressBar.TabIndex = 10;
			this.label.Font = new System.Drawing.Font("MS UI Gothic", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.label.Location = new System.Drawing.Point(0, 0);
			this.label.Name = "label";
			this.label.Size = new System.Drawing.Size(264, 15);
			this.label.TabIndex = 9;
			this.label.Text = "label1";
			this.timerStart.Interval = 1000;
			this.timerStart.Tick += new System.EventHandler(this.timerStart_Tick);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			base.ClientSize = new System.Drawing.Size(266, 364);
			base.Controls.Add(this.progressBar);
			base.Controls.Add(this.label);
			base.Controls.Add(this.webBrowser1);
			base.Controls.Add(this.button3);
			base.Controls.Add(this.button2);
			base.Controls.Add(this.button1);
			base.Controls.Add(this.textBox1);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "Form1";
			this.Text = "テレビ王国 スカパー！ ダウンローダー";
			base.Load += new System.EventHandler(this.Form1_Load);
			base.ResumeLayout(false);
			this.PerformLayout();
		}

		[STAThread]
		private static void Main(string[] args)
		{
			// With no arguments the downloader runs; "options" opens only the settings form; any
			// other first argument exits without showing a window.
			if (args.Length <= 0)
			{
				Application.Run(new Form1());
				return;
			}
			if (args[0] == "options")
			{
				Application.Run(new FormTVViewSeting());
			}
		}

		private void button1_Click(object sender, EventArgs e)
		{
			char[] chrNameSepalate = new char[1]
			{
				','
			};
			string strMainScript = "";
			cSet = cSet.LoadXml();
			if (!Directory.Exists(Environment.CurrentDirectory + strSetDirName))
			{
				Directory.CreateDirectory(Environment.CurrentDirectory + strSetDirName);
			}
			intChannelCount = cSet.intNameCount;
			string[][] strName = new string[intChannelCount][];
			progressBar.Maximum = intChannelCount;
			progressBar.Value = 0;
			label.Text = "ダウンロードを開始します";
			Application.DoEvents();
			int index = 0;
			// Each channel waits intNextTime seconds before its request, the first one included,
			// so a setting of 3 gives a 3000 ms interval before every page.
			while (index < intChannelCount)
			{
				timer_Interval.Interval = cSet.intNextTime * 1000;
				_IntervalTimer = false;
				timer_Interval.Enabled = true;
				while (!_IntervalTimer)
				{
					Application.DoEvents();
				}
				string strOneNameData = cSet.strName[index];
				// Each entry is split at its first comma into an id and a display name, so any
				// later commas stay inside element 1; an entry without a comma yields one element,
				// and reading element 1 then throws.
				strName[index] = strOneNameData.Split(chrNameSepalate, 2);
				string strToday = DateTime.Now.ToString("yyyyMMdd");
				// The URL ends with today's date as yyyyMMdd followed by 0500, after the id and
				// strMiddleUrl.
				string strUrl = strMainUrl + strName[index][0] + strMiddleUrl + strToday + "0500";
				label.Text = strName[index][1] + "のダウンロード中";
				booDocComp = false;
				webBrowser1.Navigate(strUrl);
				while (!booDocComp)
				{
					Application.DoEvents();
				}
				// The whole stream is read in one call into a buffer of its full length and
				// decoded with the encoding the browser reports for the page.
				byte[] bytRead = new byte[(int)webBrowser1.DocumentStream.Length];
				webBrowser1.DocumentStream.Read(bytRead, 0, (int)webBrowser1.DocumentStream.Length);
				Encoding encode = Encoding.GetEncoding(webBrowser1.Document.Encoding);
				strMainScript = encode.GetString(bytRead);
				byte[] TilOld = new byte[3]
				{
					227,
					128,
					156
				};
				string TilFixed = "x波ダッシュ変換x";
				// Two-stage replacement: text matching TilOld decoded in the page's encoding
				// becomes the marker, then the marker as it reads after a shift_jis round trip is
				// replaced by the shift_jis round trip of the full-width tilde.
				strMainScript = strMainScript.Replace(encode.GetString(TilOld), encode.GetString(encode.GetBytes(TilFixed)));
				encode = Encoding.GetEncoding("shift_jis");
				strMainScript = strMainScript.Replace(encode.GetString(encode.GetBytes(TilFixed)), encode.GetString(encode.GetBytes("～")));
				string strNextFile = Environment.CurrentDirectory + strSetDirName + strName[index][0] + ".html";
				StreamWriter swNextFile = new StreamWriter(strNextFile, false, Encoding.Default);
				swNextFile.Write(strMainScript);
				swNextFile.Close();
				// The check keeps Value within Maximum.
				if (progressBar.Value < progressBar.Maximum)
				{
					progressBar.Value++;
				}
				label.Text = strName[index][1] + "の終了後の待機中";
				Application.DoEvents();
				index++;
			}
		}

		private void button2_Click(object sender, EventArgs e)
		{
			FormTVViewSeting settingForm = new FormTVViewSeting();
			settingForm.ShowDialog(this);
		}

		private void button3_Click(object sender, EventArgs e)
		{
			label.Text = "ダウンロードしたファイルを成形中";
			Application.DoEvents();
			char[] chrNameSepalate = new char[1]
			{
				','
			};
			string strChannelURL = "";
			cSet = cSet.LoadXml();
			// This pins relative file paths to the executable's folder. The download step uses the
			// same folder, because every new cSetting (this form's field, LoadXml) already pins it.
			Directory.SetCurrentDirectory(Application.StartupPath);
			Queue queueOut = new Queue();
			Queue queueProgramKey = new Queue();
			string[][] strName = new string[cSet.intNameCount][];
			for (int index = 0; index < cSet.intNameCount; index++)
			{
				strName[index] = cSet.strName[index].Split(chrNameSepalate, 2);
				strChannelURL = "";
				// The StreamReader is opened outside the try block, so a missing page file for any
				// configured channel ends the whole step.
				string strNextFile = Environment.CurrentDirectory + strSetDirName + strName[index][0] + ".html";
				StreamReader sr = new StreamReader(strNextFile, Encoding.Default);
				Cls_AnalyzeTVData Analyze = new Cls_AnalyzeTVData(sr.ReadToEnd(), strName[index][0] + ".html");
				for (int i = 0; i < Analyze.Program_Count; i++)
				{
					Application.DoEvents();
					// Only the first URL in each page is kept. A page without a URL leaves it empty.
					if (Analyze.IsURL(i))
					{
						strChannelURL = Analyze.GetURL(i);
						break;
					}
				}
				for (int j = 0; j < Analyze.Program_Count; j++)
				{
					Application.DoEvents();
					// An exception while reading one entry skips only that entry, and the loop
					// goes on with the next.
					try
					{
						if (Analyze.IsProgram(j))
						{
							string ProgramName = Analyze.GetProgramName(j);
							string ProgramContents = Analyze.GetProgramContents(j);
							DateTime tmpProgramStart = Analyze.GetProgramStartDay(j);
							DateTime tmpProgramEnd = Analyze.EndTime(j, tmpProgramStart);
							string ProgramGenre = Analyze.GetProgramGenre(j);
							// The key is shared across all channels, so a program with the same
							// start minute and name on two channels is kept only for the first
							// channel read.
							string strProgramKey = tmpProgramStart.ToString("yyyy/MM/dd HH:mm") + "," + ProgramName;
							if (!queueProgramKey.Contains(strProgramKey))
							{
								queueProgramKey.Enqueue(strProgramKey);
								// Fields: start, end, display name, id without its first three
								// characters, program name, contents, genre, configured GENRE,
								// channel URL, then 0, an empty field and the source tag. An id
								// shorter than three characters throws in Remove, and the catch
								// drops that entry.
								string strEachData = tmpProgramStart.ToString("yyyy/MM/dd HH:mm") + "," + tmpProgramEnd.ToString("yyyy/MM/dd HH:mm") + "," + strName[index][1] + "," + strName[index][0].Remove(0, 3) + "," + ProgramName + "," + ProgramContents + "," + ProgramGenre + "," + cSet.GENRE + "," + strChannelURL + ",0,,TVKINGDAM_CS";
								queueOut.Enqueue(strEachData);
							}
						}
					}
					catch
					{
					}
				}
				sr.Close();
			}
			// Both files get identical lines, in the order the programs were first seen.
			string strDLDATA = Environment.CurrentDirectory + "\\" + strSetFileName;
			string strDLDataDire = Environment.CurrentDirectory + strSetDirName + strSetETCFileName;
			StreamWriter sw = new StreamWriter(strDLDATA, false, Encoding.Default);
			StreamWriter sw2 = new StreamWriter(strDLDataDire, false, Encoding.Default);
			foreach (string strEachData in queueOut)
			{
				sw.WriteLine(strEachData);
				sw2.WriteLine(strEachData);
			}
			sw.Close();
			sw2.Close();
		}

		private void Form1_Load(object sender, EventArgs e)
		{
			// The small size leaves only the label and progress bar in view during the automatic
			// run.
			Height = 67;
			Width = 274;
			label.Text = "起動中";
			timerStart.Enabled = true;
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			Close();
		}

		private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			// Every completed document sets the flag, and button1_Click resumes on the first one
			// after Navigate.
			booDocComp = true;
		}

		private void timer_Interval_Tick(object sender, EventArgs e)
		{
			// Disabling the timer first makes it fire once per wait.
			timer_Interval.Enabled = false;
			_IntervalTimer = true;
		}

		private void timerStart_Tick(object sender, EventArgs e)
		{
			// Disabling the timer first makes the sequence run once. Both steps run in turn on the
			// UI thread, and timer1 starts only after both return.
			timerStart.Enabled = false;
			button1_Click(sender, e);
			button3_Click(sender, e);
			timer1.Enabled = true;
		}
	}
}
