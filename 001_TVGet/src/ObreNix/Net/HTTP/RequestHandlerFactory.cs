/*
 * Gives every incoming request a new DateTimeHandler built from the same log delegate, data view
 * and settings, without looking at the request.
 */
using ObreNix.Net.HTTP;
using TVGet.Form.Class;

namespace ObreNix.Net.HTTP
{
    class RequestHandlerFactory : IHTTPRequestHandlerFactory
    {
        public delegate void WriteLogDelegate(string str);
        private WriteLogDelegate _writeLogDelegate;
        /// <summary>
        /// The same view instance reaches every handler, so all requests query one shared object.
        /// </summary>
        private clsDataView _MainView;
        private XmlSettings.XML_Control _XML;

        public RequestHandlerFactory(WriteLogDelegate d, clsDataView view, XmlSettings.XML_Control s)
        {
            this._writeLogDelegate = d;
            this._MainView = view;
            this._XML = s;
        }

        //-----------------------
        public IHTTPRequestHandler CreateRequestHandler(HTTPServerRequest request)
        {
            //TVGET向けの設定
            return new DateTimeHandler(this._writeLogDelegate, this._MainView, this._XML);
        }
    }
}
