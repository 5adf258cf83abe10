/*
 * Wraps one accepted socket in a stream that owns it, reads the request head byte by byte, and
 * writes response bytes. ReadRequestLine consumes every header line up to the blank line but keeps
 * only the first, so headers and any body are ignored. Close half-closes the send side before
 * closing the stream, so the client sees the end of a body sent without a length.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace ObreNix.Net.HTTP
{
    /// <summary>
    /// 1つの接続（1要求・1応答）
    /// </summary>
    class HTTPServerSession
    {
        private Socket _socket;
        private NetworkStream _stream;

        public HTTPServerSession(Socket socket)
        {
            this._socket = socket;
            // Passing true makes the stream own the socket, so closing the stream also closes the
            // socket.
            this._stream = new NetworkStream(socket, true);
        }

        //要求行とヘッダーを空行まで読み、要求行を返す（何も来なければ null）
        //------------------------------------------
        public string ReadRequestLine()
        {
            string first = null;
            string line;
            // Stops at the blank line that ends the head, or at a disconnect. For "GET /
            // HTTP/1.1", "Host: x", "" it returns "GET / HTTP/1.1".
            while ((line = ReadLine()) != null && line != "")
            {
                if (first == null)
                {
                    first = line;
                }
            }
            return first;
        }

        //1行読む（CRLF または LF まで。切断されたら null）
        //------------------------------------------
        private string ReadLine()
        {
            MemoryStream buf = new MemoryStream();
            int b;
            while ((b = this._stream.ReadByte()) != -1 && b != '\n')
            {
                // CR is dropped anywhere in the line, so CRLF and bare LF endings give the same
                // text.
                if (b != '\r')
                {
                    buf.WriteByte((byte)b);
                }
            }
            // A disconnect after some bytes still returns them as a last line; only a disconnect
            // with nothing read gives null.
            if (b == -1 && buf.Length == 0)
            {
                return null;
            }
            return Encoding.ASCII.GetString(buf.ToArray());
        }

        //クライアントへ書き込む
        //------------------------------------------
        public void Write(byte[] buffer, int offset, int count)
        {
            this._stream.Write(buffer, offset, count);
        }

        //送り終えて接続を閉じる
        //------------------------------------------
        public void Close()
        {
            try
            {
                // This can throw if the client has already gone away. The exception is swallowed
                // so the stream is still closed.
                this._socket.Shutdown(SocketShutdown.Send);
            }
            catch (SocketException)
            {
            }
            this._stream.Close();
        }
    }
}
