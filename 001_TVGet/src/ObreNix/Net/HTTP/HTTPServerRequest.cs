/*
 * Holds the raw request-line target, such as "/list?ch=1", exactly as the client sent it, with no
 * parsing or decoding.
 */
namespace ObreNix.Net.HTTP
{
    /// <summary>
    /// クライアントからの要求
    /// </summary>
    public class HTTPServerRequest
    {
        private string _uri;

        internal HTTPServerRequest(string uri)
        {
            this._uri = uri;
        }

        /// <summary>
        /// 要求行のターゲット（パスとクエリ、デコードしない）
        /// </summary>
        public string URI
        {
            get { return this._uri; }
        }
    }
}
