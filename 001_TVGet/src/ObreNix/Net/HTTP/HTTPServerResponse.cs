/*
 * Builds and writes an HTTP/1.1 response over a session. Status and content type are set first;
 * then Send or SendFile writes the status line and headers and marks the response as sent. Send
 * leaves out the length and returns a stream for the body, whose end is marked by the connection
 * closing. SendFile reads a whole file into memory and sends it with a Content-Length. The server
 * reads Sent to decide whether to add a default 404 or 500.
 */
using System;
using System.IO;
using System.Text;

namespace ObreNix.Net.HTTP
{
    /// <summary>
    /// クライアントへの応答
    /// </summary>
    public class HTTPServerResponse
    {
        /// <summary>
        /// 応答の状態
        /// </summary>
        public enum HTTPStatus
        {
            HTTP_OK = 200,
            HTTP_NOT_FOUND = 404,
            HTTP_INTERNAL_SERVER_ERROR = 500
        }

        private HTTPServerSession _session;
        /// <summary>
        /// Defaults to 200; the server turns a response that is still 200 and unsent into a 404.
        /// </summary>
        private HTTPStatus _status = HTTPStatus.HTTP_OK;
        private string _contentType;
        private bool _sent;

        internal HTTPServerResponse(HTTPServerSession session)
        {
            this._session = session;
        }

        public string ContentType
        {
            get { return this._contentType; }
            set { this._contentType = value; }
        }

        public HTTPStatus StatusAndReason
        {
            get { return this._status; }
            set { this._status = value; }
        }

        /// <summary>
        /// 応答を送ったかどうか
        /// </summary>
        internal bool Sent
        {
            get { return this._sent; }
        }

        //状態行とヘッダーを送る
        //------------------------------------------
        private void SendHeader(long length)
        {
            string reason;
            switch (this._status)
            {
                case HTTPStatus.HTTP_OK:
                    reason = "OK";
                    break;
                case HTTPStatus.HTTP_NOT_FOUND:
                    reason = "Not Found";
                    break;
                // Any status other than the two named ones gets this reason phrase, while the
                // number still comes from the enum value.
                default:
                    reason = "Internal Server Error";
                    break;
            }

            StringBuilder sb = new StringBuilder();
            sb.Append("HTTP/1.1 " + (int)this._status + " " + reason + "\r\n");
            if (this._contentType != null)
            {
                sb.Append("Content-Type: " + this._contentType + "\r\n");
            }
            // A length of -1 means unknown: the header is left out and the client reads until the
            // connection closes.
            if (length >= 0)
            {
                sb.Append("Content-Length: " + length + "\r\n");
            }
            sb.Append("Connection: close\r\n\r\n");

            byte[] head = Encoding.ASCII.GetBytes(sb.ToString());
            this._session.Write(head, 0, head.Length);
            // Set only after the header bytes are written, so a failed write leaves Sent false and
            // the server still tries a 500.
            this._sent = true;
        }

        /// <summary>
        /// 状態行とヘッダーを送り、本文を書くストリームを返す（本文は接続を閉じて終わる）
        /// </summary>
        public Stream Send()
        {
            SendHeader(-1);
            return new HTTPOutputStream(this._session);
        }

        /// <summary>
        /// ファイルをそのまま送る
        /// </summary>
        /// <param name="path">ファイルのパス</param>
        /// <param name="type">Content-Type</param>
        public void SendFile(string path, string type)
        {
            // The file is read before any header goes out, so a missing file throws with nothing
            // sent and the server can still answer 500.
            byte[] data = File.ReadAllBytes(path);
            // Overwrites any ContentType set earlier.
            this._contentType = type;
            SendHeader(data.Length);
            this._session.Write(data, 0, data.Length);
        }
    }
}
