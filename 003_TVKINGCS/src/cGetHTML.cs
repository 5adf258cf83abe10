/*
 * Fetches one URL's body as text by chaining asynchronous HTTP calls. RequestMain starts the
 * response request and waits for it. ResponseCallback then starts reading, and ReadCallback keeps
 * appending 1024-byte chunks to a MemoryStream until a read returns 0, then decodes the bytes as
 * Shift_JIS. The read chain runs on pool threads and can still be going after RequestMain returns,
 * so callers poll CheckFinishd before reading GetDLData. A failure at any stage ends the request
 * with CheckFinishd true and empty text.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace TVKING_CS
{
    /// <summary>
    /// cGetHTML の概要の説明です。
    /// </summary>
    public class cGetHTML
    {
        /// <summary>
        /// These three fields are shared by the callbacks of one request, so two requests on the
        /// same object at once would mix their data.
        /// </summary>
        private MemoryStream requestData;
        private byte[] bufferData;
        private string strAllData;
        private bool booEndRead;

        public cGetHTML()
        {
        }
        //非同期HTTPWebRequuestを使用したHTTPGET
        public void RequestMain(string strURL)
        {
            booEndRead=false;

            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(strURL);

            // Resetting the text before starting the request lets a failed fetch finish with ""
            // instead of a previous request's result.
            strAllData="";
            IAsyncResult asyncResult = req.BeginGetResponse(new AsyncCallback(ResponseCallback), req);
            // The wait ends once the response callback has run. The reads it starts keep going
            // asynchronously afterwards.
            asyncResult.AsyncWaitHandle.WaitOne();

            do{}while(!asyncResult.IsCompleted);
        }
        
        private void ResponseCallback(IAsyncResult ar)
        {
            HttpWebRequest req = (HttpWebRequest)ar.AsyncState;
            try
            {
                // An HTTP error or a failed connection throws here, on a pool thread.
                HttpWebResponse res = (HttpWebResponse)req.EndGetResponse(ar);
                Stream resStream=res.GetResponseStream();

                requestData = new MemoryStream();
                bufferData = new byte[1024];

                //Read
                resStream.BeginRead(bufferData, 0, bufferData.Length, new AsyncCallback(ReadCallback), resStream);
            }
            catch
            {
                //取得できなかったときは空のデータで読み終わりにする
                booEndRead=true;
            }
        }

        private void ReadCallback(IAsyncResult ar)
        {
            Stream resStream = (Stream)ar.AsyncState;
            try
            {
                // EndRead rethrows any read error, which the catch turns into an empty result.
                int bytesRead = resStream.EndRead(ar);

                //0より大きい時は、受信完了ではない
                if(bytesRead > 0)
                {
                    //受取ったデータをmemoryStreamに書き込み
                    requestData.Write(bufferData, 0, bytesRead);	
                    //もう一度非同期で受取りを開始
                    resStream.BeginRead(bufferData, 0, bufferData.Length, new AsyncCallback(ReadCallback), resStream);
                }
                else
                {
                    //受取完了（NET2 IENUM型→byte型配列）変換							
                    System.Text.Encoding enc = System.Text.Encoding.GetEncoding("shift-jis");
                    // The bytes are decoded only after the last read, so a multi-byte character
                    // split across two 1024-byte chunks still decodes correctly.
                    strAllData=enc.GetString(requestData.ToArray());
                    resStream.Close();
                    requestData.Close();

                    booEndRead=true;
                }
            }
            catch
            {
                //受取の途中で切れたときは途中までのデータを捨て、空のデータで読み終わりにする
                resStream.Close();
                requestData.Close();
                booEndRead=true;
            }
        }
        /// <summary>
        /// Empty until CheckFinishd turns true, and still empty after a failed request.
        /// </summary>
        public string GetDLData
        {
            get
            {
                return strAllData;
            }
        }
        public bool CheckFinishd
        {
            get
            {
                return booEndRead;
            }
        }
    }
}
