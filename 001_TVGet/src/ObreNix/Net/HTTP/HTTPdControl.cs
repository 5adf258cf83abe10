/*
 * Wraps an HTTPServer for the application: one RequestHandlerFactory is built up front with the
 * shared data view and settings. A fresh server is created on each Start and reports its
 * exceptions in a message box. Now reflects whether Start or Stop ran last.
 */
using System;
using System.Windows.Forms;
using ObreNix.Net.HTTP;
using TVGet.Form.Class;

namespace ObreNix.Net.HTTP
{
    class HTTPdControl
    {
        private HTTPServer _server;
        private RequestHandlerFactory _factory;
        private bool _now;

        //-----------------------------------------
        public HTTPdControl(clsDataView view, XmlSettings.XML_Control s)
        {
            // The factory is created once and reused by every server instance; its log callback is
            // AppendLogLine.
            this._factory = new RequestHandlerFactory(new RequestHandlerFactory.WriteLogDelegate(AppendLogLine), view, s);
        }
        //------------------------------------------
        public bool Now
        {
            get { return this._now; }
        }

        //サーバーのスタート
        //------------------------------------------
        public void Start(int port)
        {
            // Start does nothing while a server is running; otherwise it replaces the server with
            // a new one on the given port.
            if (this._server == null || this._server.IsRunning == false)
            {
                this.CreateServer(port);
                this._now = true;
                this._server.Start();
            }

        }

        //サーバーのストップ
        //------------------------------------------
        public void Stop()
        {
            this._now = false;
            this._server.Stop();
        }

        //サーバーの作成
        //------------------------------------------
        private void CreateServer(int port)
        {
            this._server = new HTTPServer(this._factory, port);
            // Each new server gets its own exception handler.
            this._server.OnServerException += new HTTPServer.ServerCaughtException(_server_OnServerException);
        }

        //Invokeが必要となる可能性のあるデリゲート
        private delegate void AppendLogLineInvoker(string str);

        //-----------------------------------------------
        private void _server_OnServerException(Exception ex)
        {
            // Shows only the exception message.
            MessageBox.Show(string.Format("Server caught exception: \"{0}\"", ex.Message));
        }

        //------------------------------
        private void AppendLogLine(string str)
        {


        }
    }
}
