/*
 * Downloads a run of daily TV schedule pages and turns them into one comma-separated program list.
 * On load, timerStart calls button1_Click and then button3_Click, and it enables timer1, which
 * closes the form. The download writes one yyyyMMdd.html file per day under the Download folder.
 * The formatting step reads those same files back with the same encoding. Both steps take the day
 * range from cSetting and add each day offset to dtStartTime, so they must agree on START_DAY,
 * END_DAY and the start moment. Busy loops around Application.DoEvents wait for flags that the
 * timer and browser event handlers set.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Collections;

namespace TVKING_CS
{
    /// <summary>
    /// Form1 の概要の説明です。
    /// </summary>
    public class Form1 : System.Windows.Forms.Form
    {
        //ダウンロードURL
        private const string DummyURL = "http://tv.so-net.ne.jp/";
        /// <summary>
        /// A day's address joins DL_URL_HEAD, the area number, DL_URL_MIDDLE, the yyyyMMdd date and
        /// DL_URL_END in that order, so the date runs straight into DL_URL_END's text.
        /// </summary>
        private const string DL_URL_HEAD = "http://tv.so-net.ne.jp/chart/";
        private const string DL_URL_MIDDLE = ".action?head=";
        private const string DL_URL_END = "0500&span=24&descriptive=true&iepgType=0";

        //保存先ディレクトリ名
        private const string strSetDirName = "\\Download\\";
        //ダウンロードしたデータのファイル名
        private const string strSetFileName = "DL_DATA.txt";
        /// <summary>
        /// Name of the copy of DL_DATA.txt that button3_Click writes under the download folder.
        /// </summary>
        private const string strSetETCFileName = "TVKINGDAM_DIGITAL.txt";
        
        //クラス指定
        private cSetting cSet = new cSetting();

        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
       
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// webBrowser1_DocumentCompleted sets this flag. button1_Click clears it before each
        /// Navigate and keeps pumping messages until it turns true.
        /// </summary>
        private bool booDocComp = false;
        /// <summary>
        /// timer_Interval_Tick sets this flag. It ends the pause that comes before every day's
        /// download, including the first.
        /// </summary>
        private bool _IntervalTimer = false;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.Timer timer_Interval;
        public System.Windows.Forms.ProgressBar progressBar;
        public System.Windows.Forms.Label label;
        private System.Windows.Forms.Timer timerStart;
        /// <summary>
        /// Form1_Load sets this once to the current time. Day offset 1 therefore means the same
        /// clock time on the next calendar day, and only the date part is used.
        /// </summary>
        private DateTime dtStartTime;

        public Form1()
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
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(0, 204);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox1.Size = new System.Drawing.Size(264, 88);
            this.textBox1.TabIndex = 0;
            this.textBox1.WordWrap = false;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(0, 292);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(88, 40);
            this.button1.TabIndex = 1;
            this.button1.Text = "DL";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(176, 292);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(88, 40);
            this.button2.TabIndex = 4;
            this.button2.Text = "設定";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(88, 292);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(88, 40);
            this.button3.TabIndex = 5;
            this.button3.Text = "整形";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(0, 64);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(264, 134);
            this.webBrowser1.TabIndex = 6;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // timer_Interval
            // 
            this.timer_Interval.Tick += new System.EventHandler(this.timer_Interval_Tick);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(0, 16);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(264, 24);
            this.progressBar.TabIndex = 8;
            // 
            // label
            // 
            this.label.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label.Location = new System.Drawing.Point(0, 0);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(264, 15);
            this.label.TabIndex = 7;
            this.label.Text = "label1";
            // 
            // timerStart
            // 
            this.timerStart.Interval = 1000;
            this.timerStart.Tick += new System.EventHandler(this.timerStart_Tick);
            // 
            // Form1
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(264, 346);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.label);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.Text = "TV王国 地上波 デジタル ダウンローダー";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // When the first argument is "options", only the settings form runs. Any other first
            // argument starts no form at all, and no arguments starts the downloader.
            if (args.Length > 0)
            {
                if (args[0] == "options")
                {
                    Application.Run(new FormTVViewSeting());
                }
            }
            else
            {
                Application.Run(new Form1());
            }
        }
        //ダウンロード開始
        private void button1_Click(object sender, System.EventArgs e)
        {
            // Building the cSetting objects inside LoadXml also sets the process current directory
            // to the startup folder, so the Environment.CurrentDirectory paths below resolve
            // there.
            cSet = cSet.LoadXml();
            //担当エリア取得　東京 ＝ 23

            //ディレクトリ・ファイルの存在確認          
            if (! Directory.Exists(Environment.CurrentDirectory + strSetDirName))
            {
                Directory.CreateDirectory(Environment.CurrentDirectory + strSetDirName);
            }
            
            //プログレスバー設定
            progressBar.Maximum=(cSet.END_DAY-cSet.START_DAY+1);
            progressBar.Value = 0;

            label.Text="ダウンロードを開始します";
            Application.DoEvents();

            //繰り返し
            DateTime dtiDate = new DateTime();
            for (int lngI=cSet.START_DAY;lngI<=cSet.END_DAY;lngI++)
            {
                // The wait comes before each navigation, so the first page also waits NEXT_TIME
                // seconds. timer_Interval_Tick disables the timer, so each wait ends after one
                // tick.
                timer_Interval.Interval = cSet.NEXT_TIME * 1000;
                _IntervalTimer=false;
                timer_Interval.Enabled=true;
                while (!_IntervalTimer)
                {
                    Application.DoEvents();
                }

                dtiDate = dtStartTime.AddDays(lngI);
                string strTarea = cSet.AREA.ToString();
                string dtiDateStr = dtiDate.ToString("yyyyMMdd");
                label.Text=dtiDate.ToString("yyyy/MM/dd")+"のダウンロード中";
                booDocComp=false;
                webBrowser1.Navigate(DL_URL_HEAD+strTarea+DL_URL_MIDDLE+dtiDateStr+DL_URL_END);
                while (!booDocComp)
                {
                    Application.DoEvents();
                }

                // The whole page is read from the browser's DocumentStream and decoded with the
                // encoding the loaded document reports.
                int lng = (int)(webBrowser1.DocumentStream.Length);
                byte[] b = new byte[lng];

                //バイナリ読込
                webBrowser1.DocumentStream.Read(b, 0, lng);

                //フォームから文字コード取得
                System.Text.Encoding sjisEnc = System.Text.Encoding.GetEncoding(webBrowser1.Document.Encoding);

                String sjisStr = sjisEnc.GetString(b);

                //文字コードをSJISに変換
                byte[] bytWaveDash = new byte[3];
                bytWaveDash[0] = 227;
                bytWaveDash[1] = 128;
                bytWaveDash[2] = 156;
                string strWaveDashMark = "x波ダッシュ変換x";
                // The three-byte sequence, decoded with the page encoding, is first swapped for a
                // marker string. After the switch to Shift_JIS, that marker is swapped for "～".
                // The marker must come through both encode and decode round trips unchanged, or
                // the second Replace finds nothing.
                sjisStr = sjisStr.Replace(sjisEnc.GetString(bytWaveDash), sjisEnc.GetString(sjisEnc.GetBytes(strWaveDashMark))); // ～を変換

                sjisEnc = System.Text.Encoding.GetEncoding("shift_jis");
                sjisStr = sjisStr.Replace(sjisEnc.GetString(sjisEnc.GetBytes(strWaveDashMark)), sjisEnc.GetString(sjisEnc.GetBytes("～"))); // ～を変換

                //HTML出力
                string fn = Environment.CurrentDirectory + strSetDirName + dtiDateStr + ".html";
                // The file is written with Encoding.Default, and button3_Click reads it back with
                // Encoding.Default. Changing one side breaks the other. An existing file for that
                // date is overwritten.
                StreamWriter sw = new StreamWriter(fn,false,System.Text.Encoding.Default);
                sw.Write(sjisStr);
				sw.Close();

                // The guard keeps Value from passing Maximum, because assigning a value beyond
                // Maximum throws.
                if (progressBar.Value < progressBar.Maximum)
                {
                    progressBar.Value+=1;
                }
                label.Text=dtiDate.ToString("yyyy/MM/dd")+"の終了後の待機中";
                Application.DoEvents();
            }
        }
        //各種設定
        private void button2_Click(object sender, System.EventArgs e)
        {
            
            //保存ビューワー指定
            FormTVViewSeting f = new FormTVViewSeting();
            f.ShowDialog(this);
        }
        //ファイルをDEN-UINEに変更
        private void button3_Click(object sender, System.EventArgs e)
        {
            label.Text="ダウンロードしたファイルを成形中";
            Application.DoEvents();

            char[] delimiter = { ',' };
            string tmpStr;
            Queue que;
            Queue quePS;
            Queue queDupIdx;

            // Every path below uses Environment.CurrentDirectory, so this pins it to the program
            // folder even when formatting runs without a download first.
            Directory.SetCurrentDirectory(Application.StartupPath);

            que = new Queue();
            quePS = new Queue();
            queDupIdx = new Queue();

            DateTime dtiDate;
            DateTime dtStime;
            DateTime dtEtime;
            string strStime;
            string strName;
            string strContents;
            string strGenre;
            string strStationUrl;
            string strBangumiId;

            int intStart;
            int intEnd;
            int intSpan;
            int intTopIdx;
            string strPsDate;
            string[] arrTVData;
            string[] arrBangumiData;
            ArrayList arrLstStationId;
            ArrayList arrLstStationName;
            ArrayList arrLstStationUrl;
            int intStationId;
            int intLoop;
            string tmpStr1;
            string strSearh;

            cSet = cSet.LoadXml();
            // If a day fails for any reason, such as a missing html file, the outer catch swallows
            // the error and that day adds no records.
            for (int lngI = cSet.START_DAY; lngI <= cSet.END_DAY; lngI++)
            {
                try
                {
                    dtiDate = new DateTime();
                    dtiDate = dtStartTime.AddDays(lngI);

                    strPsDate = dtiDate.ToString("yyyy/MM/dd");


                    StreamReader harie = new StreamReader(Environment.CurrentDirectory + strSetDirName + dtiDate.ToString("yyyyMMdd") + ".html", System.Text.Encoding.Default);
                    //番組HTMLブロック取得
                    string TmpStr = harie.ReadToEnd().Replace("<td", "}");
                    arrTVData = TmpStr.Split('}');//文字列の切り出し
                    intTopIdx = 0;
                    for (int i = 0; i < arrTVData.Length; i++)
                    {
                        if (arrTVData[i].IndexOf("station-top-") >(-1))
                        {
                            // If no chunk names a station header, intTopIdx stays 0 and the
                            // leading chunk is parsed for stations instead.
                            intTopIdx = i;
                            break;
                        }
                    }

                    TmpStr = arrTVData[intTopIdx].Replace("<th id=\"station-top-", "}");
                    // Each piece after the first begins with a station id followed by its class
                    // attribute.
                    arrBangumiData = TmpStr.Split('}');
                    // These three lists are parallel: index i in each refers to the same station.
                    // A failed extraction still adds "" so the indexes stay aligned.
                    arrLstStationId = new ArrayList();
                    arrLstStationName = new ArrayList();
                    arrLstStationUrl = new ArrayList();

                    for (int i = 0; i < arrBangumiData.Length; i++)
                    {
                        tmpStr = "";
                        if (arrBangumiData[i].IndexOf("station") > (-1))
                        {
                            intStart = 0;
                            intEnd = arrBangumiData[i].IndexOf("\" class=\"station\"", intStart);
                            try
                            {
                                tmpStr = arrBangumiData[i].Substring(intStart, intEnd - intStart);
                            }
                            catch
                            {
                                tmpStr = "";
                            }
                            arrLstStationId.Add(tmpStr);

                            intStart = arrBangumiData[i].IndexOf("target=\"_blank\">") + "target=\"_blank\">".Length;
                            intEnd = arrBangumiData[i].IndexOf("</a>", intStart);
                            try
                            {
                                tmpStr = arrBangumiData[i].Substring(intStart, intEnd - intStart);
                            }
                            catch
                            {
                                tmpStr = "";
                            }
                            arrLstStationName.Add(tmpStr);

                            intStart = arrBangumiData[i].IndexOf("<a href=\"") + "<a href=\"".Length;
                            intEnd = arrBangumiData[i].IndexOf("\" target=", intStart);
                            try
                            {
                                tmpStr = arrBangumiData[i].Substring(intStart, intEnd - intStart);
                            }
                            catch
                            {
                                tmpStr = "";
                            }
                            arrLstStationUrl.Add(tmpStr);
                        }
                    }
                    for (int i = 0; i < arrTVData.Length; i++)
                    {
                        Application.DoEvents();

                        // Only cells longer than 20 characters that contain a time-range span are
                        // treated as programs. A failure while parsing one cell drops just that
                        // record.
                        if ((arrTVData[i].Length > 20) && (arrTVData[i].IndexOf("<span class=\"time-range\">") > (-1)))
                        {
                            try
                            {
                                bool PS = false;
                                dtStime = new DateTime();
                                dtEtime = new DateTime();
                                //開始日時
                                intStart = arrTVData[i].IndexOf("href=\"/iepg.tvpid?id=") + "href=\"/iepg.tvpid?id=".Length;
                                // When the first link form is absent, IndexOf gives -1, so the sum
                                // is smaller than the marker length and the other link form is
                                // tried.
                                if (intStart < "href=\"/iepg.tvpid?id=".Length)
                                {
                                    intStart = arrTVData[i].IndexOf("href=\"/iepg.tvpi?id=") + "href=\"/iepg.tvpi?id=".Length;
                                }
                                intEnd = arrTVData[i].IndexOf("\" class=\"iepg\"", intStart);
                                // The program id holds the station in characters 0 to 5, then
                                // year, month and day in 6 to 13, then hour and minute in 14 to
                                // 17.
                                strBangumiId = arrTVData[i].Substring(intStart, intEnd - intStart);

                                intStationId = Convert.ToInt32(strBangumiId.Substring(0, 6));

                                // Parsing to int and back drops leading zeros, so an id beginning
                                // "000123" is looked up as "123". A station that is not found
                                // gives the fixed failure name and an empty URL.
                                intLoop = arrLstStationId.IndexOf(intStationId.ToString());
                                if (intLoop > (-1))
                                {
                                    tmpStr = arrLstStationName[intLoop].ToString();
                                    strStationUrl = arrLstStationUrl[intLoop].ToString();
                                }
                                else
                                {
                                    tmpStr = "取得失敗";
                                    strStationUrl = "";
                                }
                                tmpStr = ReplaceWords(tmpStr);
                                strStime = strBangumiId.Substring(6, 4) + "/" + strBangumiId.Substring(10, 2) + "/" + strBangumiId.Substring(12, 2);
                                dtStime = Convert.ToDateTime(strStime + " " + strBangumiId.Substring(14, 2) + ":" + strBangumiId.Substring(16, 2));

                                intStart = arrTVData[i].IndexOf(" rowspan=\"") + " rowspan=\"".Length;
                                intEnd = arrTVData[i].IndexOf("\" class=") - intStart;
                                // The rowspan value is used as the program's length in minutes.
                                intSpan = Convert.ToInt32(arrTVData[i].Substring(intStart, intEnd));

                                //今日の5時分越えているはずなので指定時間を越えている場合、その番組放送中であるので差を取る
                                //5時間でない場合、深夜枠番組のためPS判定
                                TimeSpan ts = Convert.ToDateTime(strStime + " " + "05:00") - dtStime;
                                // A program that starts before 05:00 on the same date as the page
                                // being read is marked PS, and its length is stretched by the
                                // minutes left until 05:00. For example, a 03:00 start with
                                // rowspan 120 gives ts = 120, a span of 240 and an end of 07:00.
                                if (ts.TotalMinutes > 0 && strPsDate == strStime)
                                {
                                    intSpan = intSpan + (int)ts.TotalMinutes;
                                    PS = true;
                                }


                                dtEtime = dtStime.AddMinutes(intSpan);



                                intStart = arrTVData[i].IndexOf(" title=\"") + " title=\"".Length;
                                intEnd = arrTVData[i].IndexOf("\">", intStart) - intStart;
                                strName = arrTVData[i].Substring(intStart, intEnd);
                                strName = ReplaceWords(strName);

                                intStart = arrTVData[i].IndexOf("class=\"summary\">") + "class=\"summary\">".Length;
                                intEnd = arrTVData[i].IndexOf("</div>", intStart) - intStart;
                                strContents = arrTVData[i].Substring(intStart, intEnd);
                                strContents = ReplaceWords(strContents);


                                // The genre is the first class attribute value in the cell. Only
                                // the listed class names map to labels, and anything else becomes
                                // "".
                                intStart = arrTVData[i].IndexOf("\" class=\"") + "\" class=\"".Length;
                                intEnd = arrTVData[i].IndexOf("\">", intStart) - intStart;
                                strGenre = arrTVData[i].Substring(intStart, intEnd);
                                switch (strGenre)
                                {
                                    case "news":
                                        strGenre = "ニュース／報道";
                                        break;
                                    case "movie":
                                        strGenre = "映画";
                                        break;
                                    case "sports":
                                        strGenre = "スポーツ";
                                        break;
                                    case "music":
                                        strGenre = "音楽";
                                        break;
                                    case "information":
                                        strGenre = "情報／ワイドショー";
                                        break;
                                    case "documentary":
                                        strGenre = "ドキュメンタリー／教養";
                                        break;
                                    case "drama":
                                        strGenre = "ドラマ";
                                        break;
                                    case "variety":
                                        strGenre = "バラエティー";
                                        break;
                                    case "anime":
                                        strGenre = "アニメ／特撮";
                                        break;
                                    default:
                                        strGenre = "";
                                        break;
                                }
                                // Each record has twelve comma-separated fields: start, end,
                                // station, empty, title, contents, genre, the configured GENRE,
                                // station URL, "0", empty and the fixed source tag. ReplaceWords
                                // widens commas in the text fields, so splitting on ',' finds
                                // these boundaries.
                                string strRec = dtStime.ToString("yyyy/MM/dd HH:mm") + "," + dtEtime.ToString("yyyy/MM/dd HH:mm") + "," + tmpStr + ",," + strName + "," + strContents + "," + strGenre + "," + cSet.GENRE + "," + strStationUrl + ",0,,TVKINGDAM_DIGITAL";
                                if (PS)
                                {
                                    //深夜の番組は最後
                                    quePS.Enqueue(strRec);
                                }
                                else
                                {
                                    que.Enqueue(strRec);
                                }
                            }
                            catch { }
                        }
                    }
                    harie.Close();
                }
                catch
                {
                }
            }
            //重複整理する
            int tmpCntA = que.Count;
            // PS records are handled only after every day is parsed, so a PS record can also match
            // a regular record from another day's file.
            int tmpCntB = quePS.Count;

            Object[] objQAr = quePS.ToArray();
            Object[] objQArTo = que.ToArray();

            for (int x = 0; x < tmpCntB; x++)
            {
                //コンマで分離
                arrTVData = objQAr[x].ToString().Split(delimiter);
                // The key is a PS record's start, end and station. Because the PS end was
                // stretched, a regular record matches only if it has the same end text. The match
                // is by substring, and only the first match is marked.
                strSearh = arrTVData[0] + "," + arrTVData[1] + "," + arrTVData[2];
                for (int y = 0; y < tmpCntA; y++)
                {
                    tmpStr1 = objQArTo[y].ToString();
                    if (tmpStr1.IndexOf(strSearh) > (-1))
                    {
                        queDupIdx.Enqueue(y);
                        break;
                    }
                }
                //とにかく値入れる
                que.Enqueue(objQAr[x]);
            }

            // Indexes here match the ones stored in queDupIdx because the PS records were appended
            // after every original item of que.
            Object[] objArKomori = que.ToArray();
            string strFileName1 = Environment.CurrentDirectory + "\\" + strSetFileName;
            string strFileName2 = Environment.CurrentDirectory + strSetDirName + strSetETCFileName;

            //ディレクトリの存在確認（ダウンロードせずに整形したとき）
            if (! Directory.Exists(Environment.CurrentDirectory + strSetDirName))
            {
                Directory.CreateDirectory(Environment.CurrentDirectory + strSetDirName);
            }

            //テキスト出力
            StreamWriter sw1 = new StreamWriter(strFileName1, false, System.Text.Encoding.Default);
            StreamWriter sw2 = new StreamWriter(strFileName2, false, System.Text.Encoding.Default);
            for (int x = 0; x < objArKomori.Length; x++)
            {
                // Marked indexes all fall below tmpCntA, so only regular records are ever skipped
                // and every PS record is written. Both files get identical lines.
                if (!(queDupIdx.Contains(x)))
                {
                    sw1.WriteLine(objArKomori[x].ToString());
                    sw2.WriteLine(objArKomori[x].ToString());
                }
            }

            sw1.Close();
            sw2.Close();

        }
        //特殊文字の変換
        public string ReplaceWords(string rep)
        {
		        string strReturn =rep;
		        StringEdit objSE = new StringEdit(strReturn);

		        // Each StringEdit result is wrapped again, so the three conversions apply in order
		        // to the previous output.
		        objSE=new StringEdit(objSE.Replace_Change_Symbol("[［]］!?", "(())！？", true));
		        objSE=new StringEdit(objSE.Replace_Alphabet_Narrow(true));
		        strReturn=objSE.Replace_Value_Narrow(true);

		        strReturn = strReturn.Replace("<WBR>", "");
		        // "&amp;" is turned back into "&" before the lone "&" is widened, so it becomes "＆".
		        strReturn = strReturn.Replace("&amp;", "&");
		        strReturn = strReturn.Replace("'", "’");
		        strReturn = strReturn.Replace("&", "＆");
		        strReturn = strReturn.Replace("\n", "");
		        strReturn = strReturn.Replace(",", "，");
		        strReturn = strReturn.Replace("　", " ");
	            // Full-width spaces are first made ASCII, so this removes both kinds of space
	            // along with the newlines removed above.
	            strReturn = strReturn.Replace(" ", "");
        		
		
		        //60文字では情報量的にわかりにくいかと思い255に変更
		        if(strReturn.Length >= 255){
			        // Text of 255 characters or more is cut to its first 254, so a 255-character
			        // name comes back with 254 characters and a 254-character name is unchanged.
			        strReturn=strReturn.Substring(0,254);	
		        }

		        return strReturn;
        }

        private void Form1_Load(object sender, System.EventArgs e)
        {
            dtStartTime = System.DateTime.Now;
        
            // This size shows only the label and progress bar strip; the browser, text box and
            // buttons lie below it.
            this.Height = 67;
            this.Width = 274;

            label.Text = "";
            // timerStart has a 1000 ms interval, so the automatic run begins about one second
            // after the form loads.
            timerStart.Enabled = true;
        }
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // The form is closed on timer1's first tick, which is enabled only after both
            // processing steps have returned.
            this.Close();
        }

        private void webBrowser1_DocumentCompleted(object sender, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
        {
            booDocComp=true;
        }

        private void timer_Interval_Tick(object sender, System.EventArgs e)
        {
            timer_Interval.Enabled=false;
            _IntervalTimer=true;
        }

        private void timerStart_Tick(object sender, System.EventArgs e)
        {
            timerStart.Enabled=false;
            // The timer disables itself first so the sequence runs once. The handlers are called
            // directly, so the download finishes before formatting starts.
            button1_Click(sender,e);
            button3_Click(sender, e);
            timer1.Enabled = true;
        }
    }
}
