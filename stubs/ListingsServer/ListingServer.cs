// 代役: ダウンローダーが読む番組表サイト（http://tv.so-net.ne.jp/chart/...）。
// 127.0.0.1:<ポート> で待ち、http プロキシとして絶対 URL の要求を受ける。要求ごとに番組リストのファイルを読み、
// 地上波の地域・日の番組表（/chart/<地域>.action、TVKINGDAM_DIGITAL が読む）と
// CS の局・日の番組表（/chart/cs/<局ID>.action、TVKINGDAM_CS が読む）を head=yyyyMMddHHmm と span=時間 の範囲で組み立てる。
// 使い方: mono ListingsServer.exe <番組リスト> <ポート>
//
// 番組リスト（UTF-8、タブ区切り、# で始まる行と空行は読まない）:
//   局	<地域番号 または cs>	<局ID（6桁、先頭は0以外）>	<局名>	<局のURL>
//   <局ID>	<日（今日からの日数）>	<開始 HH:mm>	<分>	<ジャンル（news, movie, ...）>	<番組名>	<内容>
// rowspan は番組のセルが始まる行（番組表の初めより前に始まった番組は番組表の初め）から終わりまでの分。
// CS の番組表では、そのセルの上にある時刻の見出し（毎時 00 分）から終わりまでの分。
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace ListingsServer
{
    public class ListingServer
    {
        private class Station
        {
            public string Area, Id, Name, Url;
        }

        private class Program
        {
            public Station St;
            public DateTime Start, End;
            public string Genre, Title, Summary;
            public string IepgId { get { return St.Id + Start.ToString("yyyyMMddHHmm"); } }
        }

        private string strFile;
        private TcpListener listener;

        public ListingServer(string file, int port)
        {
            strFile = file;
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public void Start()
        {
            listener.Start();
            Thread th = new Thread(Accept);
            th.IsBackground = true;
            th.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        static void Main(string[] args)
        {
            new ListingServer(args[0], int.Parse(args[1])).Start();
            Console.WriteLine("番組表サイトの代役: 127.0.0.1:" + args[1] + " で待ち受け中（" + args[0] + "）");
            Thread.Sleep(Timeout.Infinite);
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return; // Stop
                }
                using (client)
                {
                    NetworkStream ns = client.GetStream();
                    StreamReader sr = new StreamReader(ns, Encoding.ASCII);
                    // Only the request line is used: the method is not checked, so even HEAD gets
                    // a body. The headers are read to the blank line and dropped, and each
                    // connection gets one response and is closed, whereas HTTP/1.1 keeps a
                    // connection open unless told otherwise.
                    string[] req = sr.ReadLine().Split(' ');
                    while (!string.IsNullOrEmpty(sr.ReadLine()))
                    {
                    }
                    // Unlike a real proxy, which would forward to the named host, this never looks
                    // at the host of the absolute URL: every request is answered as this one site.
                    string page = Page(new Uri(new Uri("http://tv.so-net.ne.jp/"), req[1]));
                    byte[] body = Encoding.UTF8.GetBytes(page ?? "<html><body>Not Found</body></html>");
                    byte[] head = Encoding.ASCII.GetBytes((page != null ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found") +
                        "\r\nContent-Type: text/html; charset=UTF-8\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                    ns.Write(head, 0, head.Length);
                    ns.Write(body, 0, body.Length);
                }
            }
        }

        /// <summary>要求の URL の番組表。番組表でない URL は null。</summary>
        private string Page(Uri uri)
        {
            Match m = Regex.Match(uri.AbsolutePath, "^/chart/(cs/)?([^/]+)\\.action$");
            Dictionary<string, string> q = uri.Query.TrimStart('?').Split('&').Select(s => s.Split(new[] { '=' }, 2))
                .Where(s => s.Length == 2).ToDictionary(s => s[0], s => s[1]);
            if (!m.Success || !q.ContainsKey("head") || !q.ContainsKey("span"))
            {
                return null;
            }
            DateTime from = DateTime.ParseExact(q["head"], "yyyyMMddHHmm", CultureInfo.InvariantCulture);
            DateTime to = from.AddHours(int.Parse(q["span"]));
            string area = m.Groups[1].Success ? "cs" : m.Groups[2].Value;

            List<Station> stations = new List<Station>();
            List<Program> programs = new List<Program>();
            DateTime today = DateTime.Today;
            foreach (string line in File.ReadAllLines(strFile, Encoding.UTF8))
            {
                string[] f = line.Split('\t');
                if (line.Trim() == "" || line.StartsWith("#"))
                {
                    continue;
                }
                if (f[0] == "局")
                {
                    stations.Add(new Station { Area = f[1], Id = f[2], Name = f[3], Url = f[4] });
                    continue;
                }
                Program p = new Program { St = stations.First(s => s.Id == f[0]), Genre = f[4], Title = f[5], Summary = f[6] };
                p.Start = today.AddDays(int.Parse(f[1])) + TimeSpan.Parse(f[2]);
                p.End = p.Start.AddMinutes(int.Parse(f[3]));
                programs.Add(p);
            }
            stations = stations.Where(s => s.Area == area && (area != "cs" || s.Id == m.Groups[2].Value)).ToList();
            // セルの並び: 始まる行の順、同じ行では局の並び順
            List<Program> cells = programs.Where(p => stations.Contains(p.St) && p.Start < to && p.End > from)
                .OrderBy(p => Top(p, from)).ThenBy(p => stations.IndexOf(p.St)).ToList();
            return area == "cs" ? CsPage(stations.FirstOrDefault(), cells, from, to) : AreaPage(stations, cells, from);
        }

        private static DateTime Top(Program p, DateTime from)
        {
            return p.Start < from ? from : p.Start;
        }

        private static string H(string s)
        {
            return s.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }

        // 地上波: 全局の見出しが最初の <td の前にあり、番組は1セルずつ
        private static string AreaPage(List<Station> stations, List<Program> cells, DateTime from)
        {
            StringBuilder sb = new StringBuilder("<html><head><meta charset=\"UTF-8\"><title>番組表</title></head><body>\n<table class=\"chart\">\n<tr><th class=\"time\"></th>");
            foreach (Station s in stations)
            {
                sb.AppendFormat("<th id=\"station-top-{0}\" class=\"station\"><a href=\"{1}\" target=\"_blank\">{2}</a></th>", s.Id, H(s.Url), H(s.Name));
            }
            DateTime row = DateTime.MinValue;
            foreach (Program p in cells)
            {
                if (Top(p, from) != row)
                {
                    row = Top(p, from);
                    sb.Append("</tr>\n<tr>");
                }
                sb.AppendFormat("<td rowspan=\"{0}\" class=\"{1}\"><span class=\"time-range\">{2:HH:mm}～{3:HH:mm}</span><a href=\"/schedule/{4}.action\" title=\"{5}\">{5}</a><a href=\"/iepg.tvpid?id={4}\" class=\"iepg\">iEPG</a><div class=\"summary\">{6}</div></td>",
                    (int)(p.End - row).TotalMinutes, p.Genre, p.Start, p.End, p.IepgId, H(p.Title), H(p.Summary));
            }
            return sb.Append("</tr>\n</table>\n</body></html>\n").ToString();
        }

        // CS: 1局の番組表。毎時の見出しセルの後にその時間に始まる行のセルが続き、改行は CRLF
        private static string CsPage(Station st, List<Program> cells, DateTime from, DateTime to)
        {
            StringBuilder sb = new StringBuilder("<html>\r\n<head><meta charset=\"UTF-8\"><title>番組表</title></head>\r\n<body>\r\n<div class=\"component-header\">\r\n");
            if (st != null)
            {
                sb.AppendFormat("<h1>{0} 番組表 - <a href=\"{1}\" target=\"_blank\">{0}</a></h1>\r\n", H(st.Name), H(st.Url));
            }
            sb.Append("</div>\r\n<table class=\"chart\">\r\n");
            for (DateTime hour = from; hour < to; hour = hour.AddHours(1))
            {
                sb.AppendFormat("<tr>\r\n<td class=\"left-time\" rowspan=\"60\"><strong>\r\n{0:HH} 時</strong></td>\r\n</tr>\r\n", hour);
                foreach (Program p in cells.Where(c => Top(c, from) >= hour && Top(c, from) < hour.AddHours(1)))
                {
                    sb.AppendFormat("<tr>\r\n<td rowspan=\"{0}\"\r\nclass=\"{1}\"><span class=\"time-range\">\r\n{2:HH:mm} ～ {3:HH:mm}</span>\r\n<a href=\"/schedule/{4}.action\" title=\"{5}\">{5}</a>\r\n<a href=\"/iepg.tvpi?id={4}\" title=\"iEPG 予約\">iEPG</a>\r\n<div class=\"summary\">{6}</div></td>\r\n</tr>\r\n",
                        (int)(p.End - hour).TotalMinutes, p.Genre, p.Start, p.End, p.IepgId, H(p.Title), H(p.Summary));
                }
            }
            return sb.Append("</table>\r\n</body>\r\n</html>\r\n").ToString();
        }
    }
}
