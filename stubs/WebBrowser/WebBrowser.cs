// 代役: System.Windows.Forms.WebBrowser（ブラウザーの部品）。二つのダウンローダーに組み込む。
// Mono の WebBrowser はここでは描画エンジンを持たず、DocumentStream が常に null になる。
// Form1 が使うメンバーだけを持つ: Navigate は HttpWebRequest で取得し（システムのプロキシ・http_proxy が効く）、
// DocumentStream と Document.Encoding（応答の文字コード）を置いてから、ブラウザーと同じく
// Navigate から戻った後に UI スレッドで DocumentCompleted を起こす。
using System.IO;
using System.Net;

namespace System.Windows.Forms
{
    public class WebBrowser : Control
    {
        private Timer timerCompleted = new Timer();
        private Uri urlCompleted;

        public event WebBrowserDocumentCompletedEventHandler DocumentCompleted;

        public Stream DocumentStream { get; private set; }

        public HtmlDocument Document { get; private set; }

        public WebBrowser()
        {
            timerCompleted.Interval = 1;
            timerCompleted.Tick += new EventHandler(timerCompleted_Tick);
        }

        /// <summary>
        /// Fetches the whole response on the calling thread before returning, whereas the real
        /// control loads asynchronously.
        /// </summary>
        public void Navigate(string urlString)
        {
            HttpWebResponse res;
            try
            {
                res = (HttpWebResponse)WebRequest.Create(urlString).GetResponse();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                //エラーのページもブラウザーと同じく表示する
                res = (HttpWebResponse)ex.Response;
            }
            MemoryStream ms = new MemoryStream();
            using (Stream st = res.GetResponseStream())
            {
                st.CopyTo(ms);
            }
            ms.Position = 0;
            DocumentStream = ms;
            Document = new HtmlDocument(res.CharacterSet);
            urlCompleted = res.ResponseUri;
            res.Close();
            timerCompleted.Start();
        }

        private void timerCompleted_Tick(object sender, EventArgs e)
        {
            timerCompleted.Stop();
            if (DocumentCompleted != null)
            {
                DocumentCompleted(this, new WebBrowserDocumentCompletedEventArgs(urlCompleted));
            }
        }
    }

    public class HtmlDocument
    {
        internal HtmlDocument(string encoding)
        {
            Encoding = encoding;
        }

        public string Encoding { get; private set; }
    }
}
