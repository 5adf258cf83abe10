using System;
using System.Data;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 番組表用HTTPサーバー（ツール › サーバー › 起動）: Form1 と同じく HTTPdControl を clsDataView と
    /// XML_Control で作って起動し、127.0.0.1 からページを読む。表示は今の時刻から 6 時間。
    /// </summary>
    public class HttpServerTests : IDisposable
    {
        static readonly Type Control = typeof(TVGet.Dataset_Serch).Assembly.GetType("ObreNix.Net.HTTP.HTTPdControl");
        readonly DateTime hour = DateTime.Today.AddHours(DateTime.Now.Hour);
        readonly object httpd;
        readonly int port;

        public HttpServerTests()
        {
            TVGet.Dataset_Serch ds = new TVGet.Dataset_Serch();
            Row(ds, 1, 9, "NHK", 0, 30, "朝の報道");      // 始まっている
            Row(ds, 2, 0, "NHK", 30, 120, "連続劇");
            Row(ds, 3, 9, "ETV", 60, 120, "科学の窓");     // ETV は 60 分まで番組なし
            Row(ds, 4, 5, "ETV", 120, 180, "囲碁講座");
            Row(ds, 5, 9, "NHK", 420, 480, "深夜映画");    // 表示時間の外
            Row(ds, 6, 9, "TBS", 60, 120, "歌の広場");     // 表示しない局
            Row(ds, 7, 0, "BS", -60, 420, "終日中継");     // 表示時間の前から後まで
            XmlSettings.XML_Control xml = new XmlSettings.XML_Control();
            xml.Channel_List("NHK", Channel("NHK", "1"));
            xml.Channel_List("ETV", Channel("ETV", "2"));
            xml.Channel_List("BS", Channel("BS", "3"));
            xml.Program_View_CH = new System.Collections.ArrayList { "NHK", "ETV", "BS" };
            xml.Program_PrintStart_Time = 1;
            xml.Program_View_Hour = 6;
            xml.Program_SelectTime_After = 2;
            port = TVGetApp.FreePort();
            httpd = Activator.CreateInstance(Control, new TVGet.Form.Class.clsDataView(new DataView(ds.SerchProgram), xml), xml);
            Call("Start", port);
        }

        public void Dispose()
        {
            Call("Stop");
        }

        void Call(string name, params object[] args)
        {
            Control.GetMethod(name).Invoke(httpd, args);
        }

        void Row(TVGet.Dataset_Serch ds, int id, int import, string ch, int from, int to, string name)
        {
            DataRow r = ds.SerchProgram.NewRow();
            r["ID"] = id;
            r["重要度"] = import;
            r["放送局名"] = ch;
            r["放送開始日時"] = hour.AddMinutes(from);
            r["終了時刻"] = hour.AddMinutes(to);
            r["番組名"] = name;
            r["内容"] = name + "の内容";
            r["ジャンル"] = "情報";
            r["放送ジャンル"] = "地上波";
            ds.SerchProgram.Rows.Add(r);
        }

        static XmlSettings.CHANNEL_LIST Channel(string name, string ch)
        {
            XmlSettings.CHANNEL_LIST c = new XmlSettings.CHANNEL_LIST();
            c.Name = name;
            c.CH = ch;
            c.Genre = "地上波";
            c.URL = "";
            return c;
        }

        /// <summary>応答を切断まで読む（見出しと本文）。</summary>
        string Get(string path, out byte[] body)
        {
            using (TcpClient c = new TcpClient("127.0.0.1", port))
            {
                c.ReceiveTimeout = 20000;
                byte[] req = Encoding.ASCII.GetBytes("GET " + path + " HTTP/1.1\r\nHost: 127.0.0.1\r\n\r\n");
                c.GetStream().Write(req, 0, req.Length);
                MemoryStream m = new MemoryStream();
                c.GetStream().CopyTo(m);
                byte[] all = m.ToArray();
                int n = Encoding.GetEncoding("iso-8859-1").GetString(all).IndexOf("\r\n\r\n") + 4;
                body = new byte[all.Length - n];
                Array.Copy(all, n, body, 0, body.Length);
                return Encoding.ASCII.GetString(all, 0, n);
            }
        }

        string Page(string path, string type = "text/html")
        {
            byte[] body;
            string head = Get(path, out body);
            Assert.StartsWith("HTTP/1.1 200 ", head);
            Assert.Contains("Content-Type: " + type + "\r\n", head);
            return Encoding.UTF8.GetString(body);
        }

        [Fact]
        public void TimetableShowsViewedChannelsForWindow()
        {
            string html = Page("/");
            Assert.Contains(hour.ToString("yyyy/MM/dd(ddd) HH:mm") + "～" + hour.AddHours(6).ToString("yyyy/MM/dd(ddd) HH:mm"), html);
            foreach (int id in new[] { 1, 2, 3, 4 })
            {
                Assert.Contains("<a href=\"Detail?id=" + id + "\">", html);
            }
            Assert.DoesNotContain("Detail?id=5\"", html);
            Assert.DoesNotContain("Detail?id=6\"", html);
            // 番組の無い時間は局ごとに「データ無し」で埋める: ETV の始まり、NHK と ETV の最後の番組の後
            Assert.Equal(3, html.Split(new[] { "データ無し" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("<a href=\"Program?date=" + hour.AddHours(6).ToString("yyyyMMddHHmm") + "\">", html);
            Assert.Contains("</head>", html);
        }

        [Fact]
        public void TimetableCutsProgrammeCoveringWindowAtItsEnd()
        {
            string html = Page("/");
            // 表示時間の前に始まり後に終わる番組は表示時間の 360 分だけ占める
            Assert.Equal("360", System.Text.RegularExpressions.Regex.Match(html, "rowspan=\"(\\d+)\"[^\n]*\\s*<b>[^\n]*\\s*<a href=\"Detail\\?id=7\"").Groups[1].Value);
        }

        [Fact]
        public void ListShowsChosenImportanceNotYetStarted()
        {
            string html = Page("/List?import=9");
            Assert.Contains("<option value=\"9\" selected>", html);
            Assert.Contains("</select>", html);
            foreach (int id in new[] { 3, 5, 6 })
            {
                Assert.Contains("Detail?id=" + id + "\"", html);
            }
            foreach (int id in new[] { 1, 2, 4 })
            {
                Assert.DoesNotContain("Detail?id=" + id + "\"", html);
            }
        }

        [Fact]
        public void DetailAndIepgFileOfProgramme()
        {
            string html = Page("/Detail?id=3");
            Assert.Contains("番組詳細表示---科学の窓", html);
            Assert.Contains("<img src=\"9.jpg\" alt=\"重要度\">", html);
            Assert.Contains("IDの値が不正です", Page("/Detail?id=99"));
            // ページの iEPG リンクの形（mode=iEPG,id=N）
            string iepg = Page("/iepg.tvpi?mode=iEPG,id=3", "application/x-tv-program-info");
            Assert.Contains("station: ETV", iepg);
            Assert.Contains("start: " + hour.AddMinutes(60).ToString("HH:mm"), iepg);
            Assert.Contains("program-title: 科学の窓", iepg);
        }

        [Fact]
        public void ImagesAndUnknownRequests()
        {
            byte[] body;
            string head = Get("/0.jpg", out body);
            Assert.StartsWith("HTTP/1.1 200 ", head);
            Assert.Contains("Content-Type: image/jpeg\r\n", head);
            Assert.Equal(File.ReadAllBytes(Path.Combine(Application.StartupPath, "image", "0.jpg")), body);
            // 何も送らないハンドラー（無いファイル・無い番組）にも応答が返る
            foreach (string path in new[] { "/word?x", "/none.jpg", "/iepg.tvpi?id=99" })
            {
                Assert.StartsWith("HTTP/1.1 404 ", Get(path, out body));
            }
        }

        [Fact]
        public void StopFreesPortAndStartsAgainOnIt()
        {
            Call("Stop");
            Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", port));
            Call("Start", port);
            Assert.Contains("科学の窓", Page("/List?import=9"));
        }
    }
}
