/*
 * Runs a small TCP server that takes one request per connection and closes the connection after
 * answering. Start begins listening and starts a background thread whose accept loop hands each
 * accepted socket to the thread pool. Serve reads the request line, takes its second
 * space-separated token as the target, and asks the factory for a handler. The handler runs under
 * one shared lock, so handlers never overlap. If the handler sends nothing a 404 goes out; if it
 * throws, a 500 goes out when nothing was sent yet, and the exception is passed to
 * OnServerException.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ObreNix.Net.HTTP
{
    /// <summary>
    /// 番組表用の小さなHTTPサーバー（1接続に1要求、応答後に接続を閉じる）
    /// </summary>
    class HTTPServer
    {
        /// <summary>
        /// ハンドラーが投げた例外を知らせるデリゲート
        /// </summary>
        public delegate void ServerCaughtException(Exception ex);
        /// <summary>
        /// Raised on the accept thread or on a thread-pool thread, so subscribers run on those
        /// threads rather than on the thread that created the server.
        /// </summary>
        public event ServerCaughtException OnServerException;

        private IHTTPRequestHandlerFactory _factory;
        private Socket _listener;
        private Thread _thread;
        /// <summary>
        /// Volatile so the accept thread sees the write made by Stop. It is read at each loop turn
        /// and in the catch, to tell a stop from a real error.
        /// </summary>
        private volatile bool _running;
        //ハンドラーは1つずつ動かす（共有の DataView と iEPG の一時ファイルを使うため）
        private object _handlerLock = new object();

        //作成時にポートを確保する
        //------------------------------------------
        public HTTPServer(IHTTPRequestHandlerFactory factory, int port)
        {
            this._factory = factory;
            this._listener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            //停止直後に同じポートで起動し直せるように
            this._listener.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            // Binding happens here, so a bind failure surfaces from the constructor rather than
            // from Start.
            this._listener.Bind(new IPEndPoint(IPAddress.Any, port));
        }

        public bool IsRunning
        {
            get { return this._running; }
        }

        //受付の開始（バックグラウンドのスレッド）
        //------------------------------------------
        public void Start()
        {
            // Allows a backlog of 16 pending connections and relies on the constructor having
            // already bound the socket.
            this._listener.Listen(16);
            // Set before the thread starts so that the loop's first while check sees true.
            this._running = true;
            this._thread = new Thread(new ThreadStart(AcceptLoop));
            // A background thread does not keep the process alive if Stop is never called.
            this._thread.IsBackground = true;
            this._thread.Start();
        }

        //受付の停止（戻る時にはポートを解放している）
        //------------------------------------------
        public void Stop()
        {
            this._running = false;
            // Closing the listener makes the blocked Accept throw, which is how the loop wakes up.
            // Because _running is already false, that exception is not reported.
            this._listener.Close();
            if (this._thread != null)
            {
                // Waits only for the accept loop to end; connections already queued to the thread
                // pool may still be served after this returns.
                this._thread.Join();
            }
        }

        //------------------------------------------
        private void AcceptLoop()
        {
            while (this._running)
            {
                Socket client;
                try
                {
                    client = this._listener.Accept();
                }
                catch (ThreadAbortException)
                {
                    //プログラムの終了による中断は知らせない
                    break;
                }
                catch (Exception ex)
                {
                    //停止による例外は知らせない
                    if (this._running)
                    {
                        RaiseException(ex);
                    }
                    break;
                }
                // Serving on the pool keeps a slow client from holding up Accept. The session
                // built in Serve takes over the socket.
                ThreadPool.QueueUserWorkItem(new WaitCallback(Serve), client);
            }
        }

        //1つの接続を処理する
        //------------------------------------------
        private void Serve(object state)
        {
            HTTPServerSession session = new HTTPServerSession((Socket)state);
            try
            {
                string line = session.ReadRequestLine();
                // Example: "GET /list?ch=1 HTTP/1.1" splits into three parts, and parts[1] is
                // "/list?ch=1". An empty or one-word line gets no response, and the connection
                // just closes.
                string[] parts = line == null ? new string[0] : line.Split(' ');
                if (parts.Length >= 2)
                {
                    HTTPServerRequest request = new HTTPServerRequest(parts[1]);
                    HTTPServerResponse response = new HTTPServerResponse(session);
                    try
                    {
                        // Only handler creation and the handler call are inside the lock; the 404
                        // fallback below runs outside it.
                        lock (this._handlerLock)
                        {
                            IHTTPRequestHandler handler = this._factory.CreateRequestHandler(request);
                            handler.HandleRequest(request, response);
                        }
                        //何も送らなかった要求には 404 を返す
                        if (!response.Sent)
                        {
                            // A handler that set a non-200 status without sending keeps that
                            // status; only the default 200 is turned into 404.
                            if (response.StatusAndReason == HTTPServerResponse.HTTPStatus.HTTP_OK)
                            {
                                response.StatusAndReason = HTTPServerResponse.HTTPStatus.HTTP_NOT_FOUND;
                            }
                            response.Send();
                        }
                    }
                    catch (Exception ex)
                    {
                        if (!response.Sent)
                        {
                            response.StatusAndReason = HTTPServerResponse.HTTPStatus.HTTP_INTERNAL_SERVER_ERROR;
                            response.Send();
                        }
                        // Reported after the 500 attempt, and the finally below still closes the
                        // session.
                        RaiseException(ex);
                    }
                }
            }
            catch (Exception)
            {
                //クライアント側の切断など
            }
            finally
            {
                // Runs whether or not a response went out and whether or not an error occurred.
                session.Close();
            }
        }

        //------------------------------------------
        private void RaiseException(Exception ex)
        {
            // Copying to a local keeps a subscriber removed on another thread, between the check
            // and the call, from causing a null call.
            ServerCaughtException d = this.OnServerException;
            if (d != null)
            {
                d(ex);
            }
        }
    }
}
