/*
 * Serves the TV listing web pages: a minute-by-minute programme grid for the configured channels,
 * a programme detail page, a list filtered by importance, image and iEPG file downloads, and a
 * recording request. HandleRequest parses the request URI with Check_URI and dispatches on its
 * Mode. For the grid, Create_Time_Table queries the shared clsDataView once per channel and fills
 * uncovered time with placeholder rows. Write_Program then writes the date navigation, the channel
 * header, Write_Time_Table's minute rows and the channel header again. Every query on _MainView is
 * opened with Start and closed with End before the handler moves on, so the shared view carries
 * one filter at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI.WebControls;
using TVGet.Form;

namespace ObreNix.Net.HTTP
{
    /// <summary>
    /// 各ページに対する処理
    /// </summary>
    class DateTimeHandler : IHTTPRequestHandler
    {

#region TV番組表向け

        /// <summary>
        /// Log callback; HandleRequest checks it for null before calling it.
        /// </summary>
        private RequestHandlerFactory.WriteLogDelegate _writeLogDelegate;
        /// <summary>
        /// Sorted view over the grid table; Write_Time_Table replaces it on each render and is the
        /// only method that reads it.
        /// </summary>
        private DataView _View;
        /// <summary>
        /// Data view shared with the rest of the program; each query sets filter and sort with
        /// Start, reads rows, then releases with End.
        /// </summary>
        private TVGet.Form.Class.clsDataView _MainView;
        /// <summary>
        /// Settings source for channels, display span, colours, icon flags and date formats.
        /// </summary>
        private XmlSettings.XML_Control _XML;

        /// <summary>
        /// Only stores its collaborators; RequestHandlerFactory builds one of these per request and
        /// passes the same view and settings to each.
        /// </summary>
        public DateTimeHandler(RequestHandlerFactory.WriteLogDelegate d, TVGet.Form.Class.clsDataView view,XmlSettings.XML_Control s)
        {
            this._writeLogDelegate = d;
            this._MainView = view;
            this._XML = s;
        }


        /// <summary>
        /// 指定期間のテレビ番組情報を返す
        /// </summary>
        /// <param name="startTime">情報取得の開始時間</param>
        /// <param name="endTime">情報取得の終了時間</param>
        /// <param name="ch">放送局名</param>
        /// <param name="no">放送局番号</param>
        /// <param name="_Table">保持しているにDataTable</param>
        /// <returns>テレビ番組情報に指定期間と放送局名からデータが存在しない期間を登録して返す</returns>
        private DataTable Create_Time_Table_Nothing(DateTime startTime, DateTime endTime, string ch, int no, DataTable _Table)
        {
            //データが存在しない期間の情報を登録
            DataRow _Row = _Table.NewRow();
            // ID 0 is what Write_Time_Table tests to print this row as plain text, without detail,
            // iEPG or importance links.
            _Row["ID"] = 0;
            _Row["重要度"] = 0;
            _Row["放送開始日時"] = startTime;
            _Row["終了時刻"] = endTime;
            _Row["放送局名"] = ch;
            _Row["番組名"] = "データ無し";
            _Row["放送局名番号"] = no;
            // The aligned start equals the given start, so the placeholder sorts into the grid at
            // the first minute it covers.
            _Row["放送開始日時_揃"] = startTime;
            // The same table is mutated and returned, so callers that reassign _Table keep the
            // same reference.
            _Table.Rows.Add(_Row);

            return _Table;
        }



        /// <summary>
        /// 指定期間のテレビ番組情報を返す
        /// </summary>
        /// <param name="startTime">情報取得の開始時間</param>
        /// <param name="endTime">情報取得の終了時間</param>
        /// <returns>指定期間に存在するテレビ番組情報を放送局順にして返す</returns>
        private DataTable Create_Time_Table(DateTime startTime, DateTime endTime)
        {
            //作成テーブルの作成
            DataTable _Table = new DataTable("テーブル");
            _Table.Columns.Add("ID", typeof(long));
            _Table.Columns.Add("重要度", typeof(int));
            _Table.Columns.Add("放送開始日時", typeof(DateTime));
            _Table.Columns.Add("終了時刻", typeof(DateTime));
            _Table.Columns.Add("放送局名", typeof(string));
            _Table.Columns.Add("番組名", typeof(string));
            _Table.Columns.Add("内容", typeof(string));
            // Holds the channel's position in Program_View_CH, not a broadcast number, so it
            // matches the header column order and breaks ties in the grid sort.
            _Table.Columns.Add("放送局名番号", typeof(int));
            // Start time clamped to the window for a channel's first programme, used as the grid's
            // primary sort key.
            _Table.Columns.Add("放送開始日時_揃", typeof(DateTime));
            _Table.Columns.Add("ジャンル", typeof(string));
            


            //放送局ごとに呼び出し
            for (int i = 0; i < _XML.Program_View_CH.Count; i++)
            {
                //放送局情報の取得
                XmlSettings.CHANNEL_LIST listCH = _XML.Channel_List(_XML.Program_View_CH[i].ToString());

                //データベースより情報取得
                string sortComand = "放送開始日時,放送局名 ASC";
                // Overlap test: a programme is kept when it starts before the window ends and ends
                // after it starts. With a window of 18:00–21:00, a 17:30–18:30 programme is kept,
                // but one ending exactly at 18:00 is not. Times are written with
                // Setting_Format_DateTime for the filter text.
                string selectComand = "(放送開始日時 < '" + endTime.ToString(_XML.Setting_Format_DateTime) + "') AND (終了時刻 > '" + startTime.ToString( _XML.Setting_Format_DateTime) + "') AND (放送局名 = '" + listCH.Name + "')";
                // Opens the filtered, sorted query on the shared view; the matching End call at
                // the bottom of the loop releases it for the next channel.
                _MainView.Start(selectComand, sortComand);

                //取得した番組を格納
                int count = _MainView.Count();
                // With matches, a leading placeholder is added when the first row's column 5 date
                // is later than startTime. Then each later row is checked against the previous
                // row's end (tmpTime), and any gap gets a placeholder before the row itself. With
                // no matches, the else branch fills the whole window with one placeholder.
                if (count > 0)
                {
                    //抽出した最初の番組が指定期間の開始時刻より遅いかどうか
                    if (Convert.ToDateTime(_MainView.Data(0, 5)).CompareTo(startTime) > 0)
                    {
                        //指定期間と番組が合致しないところをデータ無しで埋める
                        _Table = Create_Time_Table_Nothing(startTime, Convert.ToDateTime(_MainView.Data(0, 5)), _MainView.Data(0, 4), i, _Table);
                    }

                    //合致しない期間を抽出するための開始時刻
                    DateTime tmpTime = startTime;

                    //取得したデータを入れる
                    for (int j = 0; j < count; j++)
                    {
                        //番組情報の行を呼び出し
                        DataRowView _Row = _MainView.DataRow(j);

                        //新規行作成
                        DataRow _New = _Table.NewRow();

                        //既に取得した番組より開始時刻が遅いとき
                        if (j > 0)
                        {
                            //前の番組との間が抜けていないかを判定
                            if (((DateTime)_Row[(int)GridData.START_TIME]).CompareTo(tmpTime) != 0)
                            {
                                //待ち時間発生
                                _Table = Create_Time_Table_Nothing(tmpTime, (DateTime)_Row[(int)GridData.START_TIME], _Row[(int)GridData.CH_NAME].ToString(), i, _Table);
                            }
                        }

                        //情報を行ごとテーブルを登録
                        _New["ID"] = _Row[(int)GridData.ID];
                        // Any gap since the previous programme has already been filled, so this
                        // channel's rows enter the table in time order.
                        _New["重要度"] = _Row[(int)GridData.IMPORTANT];
                        _New["放送開始日時"] = _Row[(int)GridData.START_TIME];
                        _New["終了時刻"] = _Row[(int)GridData.END_TIME];
                        _New["放送局名"] = _Row[(int)GridData.CH_NAME];
                        _New["番組名"] = _Row[(int)GridData.PGNAME];
                        _New["内容"] = _Row[(int)GridData.CONTENTS];
                        // Uses the loop index rather than the data's channel number, so the value
                        // lines up with the column order written by Write_Time_CH.
                        _New["放送局名番号"] = i;

                        //各放送局の開始日時揃い
                        if (j == 0)
                        {

                            // A first programme already running at the window start is pinned to
                            // startTime, so it sorts into the first grid row. For example, a 17:30
                            // programme in an 18:00 window gets an aligned start of 18:00.
                            if (((DateTime)_Row[(int)GridData.START_TIME]).CompareTo(startTime) < 0)
                            {
                                _New["放送開始日時_揃"] = startTime;
                            }
                            else
                            {
                                _New["放送開始日時_揃"] = _Row[(int)GridData.START_TIME];
                            }
                        }
                        else
                        {
                            // Later rows start inside the window because of the overlap filter and
                            // the time order, so their real start is used unchanged.
                            _New["放送開始日時_揃"] = _Row[(int)GridData.START_TIME];
                        }

                        _New["ジャンル"] = _Row[(int)GridData.GENRE];
                       
                        // After this row is added, its end becomes tmpTime, the reference point
                        // for the next row's gap check and for the trailing fill.
                        _Table.Rows.Add(_New);

                        //抽出したデータの終了日時
                        tmpTime = (DateTime)_Row[(int)GridData.END_TIME];
                    }

                    //最後の番組の終了から指定期間の終了までをデータ無しで埋める
                    if (tmpTime.CompareTo(endTime) < 0)
                    {
                        // Fills from the last programme's end to the window end. For example, a
                        // last end of 20:30 in a window ending at 21:00 adds a 20:30–21:00
                        // placeholder.
                        _Table = Create_Time_Table_Nothing(tmpTime, endTime, listCH.Name, i, _Table);
                    }
                }
                else
                {
                    //指定期間と番組が合致しないところをデータ無しで埋める
                    _Table = Create_Time_Table_Nothing(startTime, endTime, listCH.Name, i, _Table);
                }


                //明示的にViwe情報を破棄
                _MainView.End();
            }

            // Rows are grouped by channel here; Write_Time_Table re-sorts them by aligned start,
            // then by channel index.
            return _Table;
        }





        /// <summary>
        /// Write HTML TV Date
        /// </summary>
        /// <param name="tw">使用するTextWriterオブジェクト</param>
        /// <param name="startTime">情報取得の開始時間</param>
        /// <param name="endTime">情報取得の終了時間</param>
        private void Write_Time_Date(TextWriter tw, DateTime startTime, DateTime endTime)
        {
            // Heading with the full window, followed by a one-row table of links to neighbouring
            // windows.
            tw.WriteLine("<center> <font size=\"+2\"><strong>" + startTime.ToString("yyyy/MM/dd(ddd) HH:mm") + "～" + endTime.ToString("yyyy/MM/dd(ddd) HH:mm") + "</strong></font><br><br>");

            tw.WriteLine("<table border=1>");

            tw.WriteLine("<tr>");

            // Writes Program_SelectTime_Before earlier windows, earliest first, each
            // Program_View_Hour hours apart. With Before=2, a 3-hour span and a start of 18:00,
            // the links are 12:00 and 15:00.
            for (int i = _XML.Program_SelectTime_Before; i > 0; i--)
            {
                DateTime tmpTime = startTime.AddHours(_XML.Program_View_Hour * i * (-1));
                // The link carries the window start as yyyyMMddHHmm in the date parameter of the
                // Program page.
                tw.WriteLine("<td align=\"center\" valign=\"middle\"><a href=\"Program?date=" + tmpTime.ToString("yyyyMMddHHmm") + "\">" + tmpTime.ToString("MM/dd(ddd) HH:mm") + "</a></td>");
            }

            // The current window is shown without a link.
            tw.WriteLine("<td align=\"center\" valign=\"middle\">" + startTime.ToString("MM/dd(ddd) HH:mm") + "</td>");

            // The loop starts at 1 and stops below Program_SelectTime_After, so it writes After−1
            // later links. With After=3 and a 3-hour span from 18:00, it writes 21:00 and 00:00 of
            // the next day.
            for (int i = 1; i < _XML.Program_SelectTime_After; i++)
            {
                DateTime tmpTime = startTime.AddHours(_XML.Program_View_Hour * i);
                tw.WriteLine("<td align=\"center\" valign=\"middle\"><a href=\"Program?date=" + tmpTime.ToString("yyyyMMddHHmm") + "\">" + tmpTime.ToString("MM/dd(ddd) HH:mm") + "</a></td>");
            }


            tw.WriteLine("</tr>");

            tw.WriteLine("</table>");

            tw.WriteLine("</center> <br><br><br>");
        }


        /// <summary>
        /// HTML テレビ局名の作成
        /// </summary>
        /// <param name="tw">使用するTextWriterオブジェクト</param>
        private void Write_Time_CH(TextWriter tw)
        {
            // The header row has one blank cell over the time column, then one cell per channel in
            // Program_View_CH order, the same order as the grid's channel index.
            XmlSettings.CHANNEL_LIST[] _ChStr = new XmlSettings.CHANNEL_LIST[_XML.Program_View_CH.Count];
            WebColorConverter conv = new WebColorConverter();

            tw.WriteLine("<tr>");

            tw.WriteLine("<th class=\"th_time\"><br></th>");

            for (int i = 0; i < _XML.Program_View_CH.Count; i++)
            {
                _ChStr[i] = _XML.Channel_List(_XML.Program_View_CH[i].ToString());

                // WebColorConverter turns the configured colour into an HTML colour string for
                // bgcolor.
                tw.WriteLine("<th class=\"th_time\" align=\"center\" valign=\"middle\" bgcolor=\"" + conv.ConvertToString(_XML.Program_Color_CH) + "\">");

                // The anchor opens only when a URL is set; the closing line tests the same
                // condition, so the tags stay balanced.
                if (_ChStr[i].URL != "")
                {
                    tw.WriteLine("<a href=\"" + _ChStr[i].URL + "\">");
                }

                // The channel number line is written only when CH is non-empty.
                if (_ChStr[i].CH != "")
                {
                    tw.WriteLine(_ChStr[i].CH + "<br>");
                }

                tw.WriteLine(_ChStr[i].Name);

                tw.WriteLine(_ChStr[i].URL != "" ? "</a></th>" : "</th>");
            }

            tw.WriteLine("</tr>");
        }




        /// <summary>
        /// HTML テレビ番組
        /// </summary>
        /// <param name="tw">使用するTextWriterオブジェクト</param>
        /// <param name="startTime">情報取得の開始時間</param>
        /// <param name="endTime">情報取得の終了時間</param>
        /// <param name="table">情報取得した DataTable</param>
        private void Write_Time_Table(TextWriter tw, DateTime startTime, DateTime endTime, DataTable table)
        {
            //ソートの決定
            _View = new DataView(table);
            // Sorting by aligned start, then by channel index, puts programmes starting in the
            // same minute in column order. Each cell then lands under its channel header.
            _View.Sort = "放送開始日時_揃,放送局名番号 ASC";

            WebColorConverter conv = new WebColorConverter();

            //チャンネル登録数
            int chCount = _XML.Program_View_CH.Count;

            //放送局名格納用バッファ
            XmlSettings.CHANNEL_LIST[] _ChStr = new XmlSettings.CHANNEL_LIST[chCount];

            //放送局名の格納
            for (int i = 0; i < chCount; i++)
            {
                _ChStr[i] = _XML.Channel_List(_XML.Program_View_CH[i].ToString());
            }

            //対象配列先
            int index = 0;

            // Writes one table row per minute. endTime is startTime plus whole hours from
            // Write_Program, so the loop reaches it exactly; a 3-hour span gives 180 rows. Cells
            // span several rows through rowspan, so each row only adds the cells that begin in it.
            for (; startTime != endTime; startTime = startTime.AddMinutes(1))
            {
                //00:00より開始しないとき
                //00:00より徐々に表示させて00:00になったとき終わる
                bool endFlag = false;

                // endFlag is reset here per minute, not per cell, so once set it stays true for
                // the remaining cells written in this minute.
                tw.WriteLine("<tr>");

                //毎時00分時
                if (startTime.Minute == 0)
                {
                    // On each full hour, a time cell spans the next 60 rows and shows the hour
                    // number.
                    tw.WriteLine("<td class=\"td_time\" align=\"center\" valign=\"top\" rowspan=\"" + 60 + "\" bgcolor=\"" + conv.ConvertToString(_XML.Program_Color_Time) + "\">");
                    tw.WriteLine(startTime.Hour);
                    tw.WriteLine("</td>");
                }


                //見るところがある時
                if (index < _View.Count)
                {
                    //同時放送=>ベースは1番組しかテーマにしてない->ここがリミットでもあるが表示が崩れる
                    //CHの数だけ同時放送があり得る
                    while (((DateTime)_View[index]["放送開始日時"]).CompareTo(startTime) <= 0)
                    {
                        //放送開始日時と終了時間の取得
                        TimeSpan _diff = System.Convert.ToDateTime(_View[index]["終了時刻"]) - System.Convert.ToDateTime(_View[index]["放送開始日時"]);

                        //開始日時が指定期間外なら、指定期間の開始日時から番組終了日時(指定期間の終了日時まで)までの差分を出す
                        if (((DateTime)_View[index]["放送開始日時"]).CompareTo(startTime) < 0)
                        {
                            // Inner loop: while the next unwritten row's real start is at or
                            // before this minute, a cell is written for it. This first case covers
                            // a programme that started before the current minute, which happens at
                            // the window's first row. The span runs from now to its end, capped at
                            // endTime. For example, 17:30–18:45 in an 18:00–21:00 window gives 45
                            // rows.
                            _diff = (System.Convert.ToDateTime(_View[index]["終了時刻"]).CompareTo(endTime) > 0 ? endTime : System.Convert.ToDateTime(_View[index]["終了時刻"])) - startTime;

                            // TotalMinutes is truncated to an int, so any seconds are dropped from
                            // the row span.
                            int diffMinute = (int)_diff.TotalMinutes;

                            // The rowspan makes the cell cover that many minute rows; the
                            // background comes from the genre colour setting.
                            tw.WriteLine("<td class=\"td_data\" align=\"left\" valign=\"top\" rowspan=\"" + diffMinute.ToString() + "\" bgcolor=\"" + conv.ConvertToString(_XML.Program_Genre_Color(_View[index]["ジャンル"].ToString())) + "\">");
                            // Only this case prints HH:mm, since the real start lies before the
                            // visible rows; the other cases print minutes only.
                            tw.WriteLine("<b>" + ((DateTime)_View[index]["放送開始日時"]).ToString("HH:mm") + " </b>");

                        }
                        else if (System.Convert.ToDateTime(_View[index]["終了時刻"]).CompareTo(endTime) > 0)
                        {
                            //まだ終わっていない番組の時
                            _diff = endTime - System.Convert.ToDateTime(_View[index]["放送開始日時"]);

                            // This case covers a programme starting inside the window but ending
                            // after it, so it is cut at endTime. For example, 20:30–21:30 in a
                            // window ending at 21:00 spans 30 rows.
                            int diffMinute = (int)_diff.TotalMinutes;

                            tw.WriteLine("<td class=\"td_data\" align=\"left\" valign=\"top\" rowspan=\"" + diffMinute.ToString() + "\" bgcolor=\"" + conv.ConvertToString(_XML.Program_Genre_Color(_View[index]["ジャンル"].ToString())) + "\">");
                            tw.WriteLine("<b>" + ((DateTime)_View[index]["放送開始日時"]).ToString("mm") + " </b>");

                            // Requests the "until HH:mm" line for this programme, since its cell
                            // stops short of its real end.
                            endFlag = true;
                        }
                        else
                        {
                            //0分まで来る時
                            _diff = System.Convert.ToDateTime(_View[index]["終了時刻"]) - System.Convert.ToDateTime(_View[index]["放送開始日時"]);

                            // This case covers a programme that fits in the window, so it spans
                            // its full length. For example, 18:45–19:00 spans 15 rows.
                            int diffMinute = (int)_diff.TotalMinutes;

                            tw.WriteLine("<td class=\"td_data\" align=\"left\" valign=\"top\" rowspan=\"" + diffMinute.ToString() + "\" bgcolor=\"" + conv.ConvertToString(_XML.Program_Genre_Color(_View[index]["ジャンル"].ToString())) + "\">");
                            tw.WriteLine("<b>" + ((DateTime)_View[index]["放送開始日時"]).ToString("mm") + " </b>");
                        }

                        //データが存在する時
                        if (_View[index]["ID"].ToString() != "0")
                        {
                            //詳細情報へリンク
                            tw.WriteLine("<a href=\"Detail?id=" + _View[index]["ID"].ToString() + "\">" + _View[index]["番組名"].ToString() + "</a><BR>");

                            //番組内容
                            tw.WriteLine(_View[index]["内容"].ToString() + "<BR>");

                            //IEPG
                            tw.WriteLine("<a href=\"iepg.tvpi?mode=iEPG,id=" + _View[index]["ID"].ToString() + "\"><img src=\"iepg.jpg\" alt=\"iEPG予約\" width=32 height=12/></a>");

                            //重要度表示処理
                            if (_XML.Program_Icon_Enable)
                            {
                                // Program_Icon_Detail holds one enable flag per importance level,
                                // indexed by the row's importance value.
                                bool[] flagArray = _XML.Program_Icon_Detail;
                                // Importance is read through its text form and converted to an int
                                // to use as the flag index.
                                int icon = Convert.ToInt32(_View[index]["重要度"].ToString());

                                if (flagArray[icon])
                                {
                                    // The icon file is named after the level. For example,
                                    // importance 3 with its flag set shows 3.jpg.
                                    tw.WriteLine("<img src=\"" + icon.ToString() + ".jpg\" alt=\"重要度" + icon.ToString() + "\" width=16 height=16 />");
                                }
                            }

                            //対象番組の終了時間を表示
                            if (endFlag)
                            {
                                // Shows the real end time for programmes cut off at the window
                                // end.
                                tw.WriteLine("<BR><b>" + ((DateTime)_View[index]["終了時刻"]).ToString("HH:mm") + "まで </b>");
                            }
                        }
                        else
                        {
                            //データが存在しない時
                            tw.WriteLine(_View[index]["番組名"].ToString() + "<BR>");
                        }

                        // Closes the programme cell; rows that follow skip this column for the
                        // rowspan length.
                        tw.WriteLine("</td>");

                        // Moves to the next sorted row; each row is written exactly once.
                        index++;

                        //終了条件
                        if (index >= _View.Count)
                        {
                            // Stops once every row is used; without it, the while condition would
                            // read _View past its last row.
                            break;
                        }
                    }
                }

                // Minutes where no programme starts still get a row, which holds only the cells
                // spanned from above.
                tw.WriteLine("</tr>");
            }

        }


        /// <summary>
        /// HTML テレビ番組
        /// </summary>
        /// <param name="response">HTTPServerResponse を用いて レスポンス内容を設定する</param>
        /// <param name="uri">URL情報</param>
        private void Write_Program(HTTPServerResponse response, Check_URI uri)
        {
            //表示の開始時間
            DateTime startTime = uri.StartTime;

            //表示の終了時間
            DateTime endTime = startTime.AddHours(_XML.Program_View_Hour);

            //時間の表示テーブルの幅を計算
            int wide_Time = 1;
            // Held at least 1, so the width division below never divides by zero when no channels
            // are configured.
            int count_CH = 1;
            if (_XML.Program_View_CH.Count >= 1)
            {
                count_CH = _XML.Program_View_CH.Count;
            }

            // The time column takes 1% and the channels share the other 99%. For example, 9
            // channels get 11% each.
            float wide_CH = (float)(100 - wide_Time) / count_CH;

            // The grid data is built before the response stream is opened.
            DataTable _Table = Create_Time_Table(startTime, endTime);

            // The content type is set before Send, which hands back the body stream.
            response.ContentType = "text/html";

            // The nested usings dispose the writer, which flushes it, then the stream.
            using (Stream stream = response.Send())
            {
                // StreamWriter defaults to UTF-8, matching the charset declared in the meta tag.
                using (TextWriter tw = new StreamWriter(stream))
                {
                    tw.WriteLine("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">");
                    tw.WriteLine("<html xmlns=\"http://www.w3.org/1999/xhtml\" dir=\"ltr\" lang=\"ja\">");
                    tw.WriteLine("<head>");
                    tw.WriteLine("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=UTF-8\" />");
                    tw.WriteLine("<title>テレビ番組表</title>");
                    tw.WriteLine("<style type=\"text/css\">");
                    tw.WriteLine("table{border-collapse: collapse;width: 100%;margin: 0px auto 0px auto;}");
                    tw.WriteLine("table,th,td{border-width: 1px;border-style: solid;border-color: black;}");
                    // These widths feed the classes used on the header and body cells.
                    tw.WriteLine(".th_time{width:" + wide_Time + "%;}");
                    tw.WriteLine(".th_data{width:" + wide_CH + "%;}");
                    tw.WriteLine(".td_time{width:" + wide_Time + "%;}");
                    tw.WriteLine(".td_data{width:" + wide_CH + "%;}");
                    tw.WriteLine("</style>"); 
                    tw.WriteLine("</head>");
                    tw.WriteLine("<body>");

                    // Date navigation sits above the grid table.
                    Write_Time_Date(tw, startTime, endTime);

                    //テーブルの作成
                    tw.WriteLine("<table>");

                    // The channel header is written both above and below the grid rows.
                    Write_Time_CH(tw);

                    //放送時刻をテーブルに掲載
                    Write_Time_Table(tw, startTime, endTime, _Table);

                    //放送名をテーブルに掲載
                    Write_Time_CH(tw);

                    //テーブルの終了
                    tw.WriteLine("</table>");

                    // Links to the list page with importance 9 preselected.
                    tw.WriteLine("<BR><BR><a href=\"List?import=9\"> リスト表示</a><BR>");
                    tw.WriteLine("<a href=\"javascript:history.back()\">[戻る]</a>");
                    tw.WriteLine("</body>");
                    tw.WriteLine("</html>");
                }
            }
        }



        /// <summary>
        /// HTML 番組詳細
        /// </summary>
        /// <param name="response">HTTPServerResponse を用いて レスポンス内容を設定する</param>
        /// <param name="uri">URL情報</param>
        private void Write_Detail(HTTPServerResponse response, Check_URI uri)
        {
            response.ContentType = "text/html";

            // Stays -1 when the ID is 0 or not found; the page then shows the invalid ID message.
            int index = -1;

            // Default holder for the row fields; replaced by the found row's values.
            string[] rData = new string[20];

            if (uri.ID != 0)
            {
                string sortComand = "ID";
                // Filters the shared view to the requested ID.
                string selectComand = "(ID = '" + uri.ID + "')";

                _MainView.Start(selectComand, sortComand);
                // Find looks up the ID in the view sorted by ID; -1 is treated as not found.
                index = _MainView.Find(uri.ID.ToString());
                if (index != -1)
                {
                    rData = _MainView.Data(index);
                }
                // Releases the view before any output is written, so the HTML is built from rData
                // alone.
                _MainView.End();
            }

            using (Stream stream = response.Send())
            {
                using (TextWriter tw = new StreamWriter(stream))
                {
                    tw.WriteLine("<html>");
                    tw.WriteLine("<head>");
                    tw.WriteLine("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=UTF-8\" />");
                    tw.WriteLine("<title>番組詳細表示</title>");
                    tw.WriteLine("</head>");
                    tw.WriteLine("<body>");
                    
                    // An ID of 0 or an unmatched ID gives an error text instead of details.
                    if (uri.ID == 0 || index == -1)
                    {
                        tw.WriteLine("IDの値が不正です");
                    }
                    else
                    {
                        //日付・時刻の補正
                        DateTime startTime = System.Convert.ToDateTime(rData[5]);
                        // rData positions 5 and 6 hold the start and end; 4 holds the channel, 7
                        // the title, 8 the content, 9 the genre, 1 the importance and 0 the ID.
                        // Send_iEPG reads the same positions.
                        DateTime endTime = System.Convert.ToDateTime(rData[6]);
                        // The duration shown beside the times is the end minus the start. For
                        // example, 19:00–19:54 shows 54 minutes.
                        TimeSpan _diff = endTime - startTime;

                        //番組の具体的な内容の一覧化
                        tw.WriteLine("<font size=\"+2\"><strong>番組詳細表示---" + rData[7] + "</strong></font><br><br>");

                        tw.WriteLine("<table border=1 cellspacing=0 cellpadding=2>");
                        tw.WriteLine("<tr><td align=\"center\" valign=\"middle\" nowrap>放送日時</td><td>" + startTime.ToString("MM/dd(ddd) HH:mm") + "～" + endTime.ToString("MM/dd(ddd) HH:mm") + "　 (" + _diff.TotalMinutes.ToString() + "分)</td></tr>");
                        tw.WriteLine("<tr><td align=\"center\" valign=\"middle\" nowrap>放送局</td><td>" + rData[4] + "　</td></tr>");
                        tw.WriteLine("<tr><td align=\"center\" valign=\"middle\" nowrap>番組名</td><td>" + rData[7] + "　</td></tr>");
                        tw.WriteLine("<tr><td align=\"center\" valign=\"middle\" nowrap>番組内容</td><td>" + rData[8] + "　</td></tr>");
                        tw.WriteLine("<tr><td align=\"center\" valign=\"middle\" nowrap>ジャンル</td><td>" + rData[9] + "　</td></tr>");
                        // The importance image is named after the importance value, e.g. 3.jpg.
                        tw.WriteLine("<tr><td align=\"center\" valign=\"middle\" nowrap>重要度</td><td><img src=\"" + rData[1] + ".jpg\" alt=\"重要度\"></td></tr>");
                        tw.WriteLine("<tr><td align=\"center\" valign=\"middle\" nowrap>iEPG</td><td><a href=\"iepg.tvpi?id=" + rData[0] + "\"><img src=\"iepg.jpg\" alt=\"iEPG予約\" width=32 height=12/></a></td></tr>");
                        // The Rec link goes to the Rec mode, which requests the recording and then
                        // reshows this page.
                        tw.WriteLine("<tr><td align=\"center\" valign=\"middle\" nowrap>録画予約</td><td><a href=\"Rec?id=" + rData[0] + "\"><img src=\"rec.jpg\" alt=\"録画予約\" width=32 height=12/></a></td></tr>");
                        tw.WriteLine("</table>");
                        tw.WriteLine("<a href=\"javascript:history.back()\">[戻る]</a>");
                    }

                    tw.WriteLine("</body>");
                    tw.WriteLine("</html>");
                }
            }

        }

        //List

        /// <summary>
        /// リスト表示用のテーブルを作る
        /// </summary>
        /// <param name="import">検索対象の重要度</param>
        /// <returns>選択されたものを現在時刻以降のみ作成</returns>
        private DataTable Create_List_Table(int import)
        {
            //作成テーブルの作成
            DataTable _Table = new DataTable("テーブル");
            // The list table carries the channel number and channel genre, which the grid table
            // lacks.
            _Table.Columns.Add("ID", typeof(long));
            _Table.Columns.Add("重要度", typeof(int));
            _Table.Columns.Add("放送開始日時", typeof(DateTime));
            _Table.Columns.Add("終了時刻", typeof(DateTime));
            _Table.Columns.Add("放送局番号", typeof(string));
            _Table.Columns.Add("放送局名", typeof(string));
            _Table.Columns.Add("番組名", typeof(string));
            _Table.Columns.Add("内容", typeof(string));
            _Table.Columns.Add("ジャンル", typeof(string));
            _Table.Columns.Add("放送ジャンル", typeof(string));

            //ソートの決定
            string sortComand = "放送開始日時 ASC";
            // Keeps only programmes starting after the current time with exactly the requested
            // importance, earliest first.
            string selectComand = "(放送開始日時 > '" + System.DateTime.Now + "') AND (重要度 = '" + import + "')";
            _MainView.Start(selectComand, sortComand);

            //データベースより情報取得
            int count = _MainView.Count();

            // Copies every matched row into a detached table, so the list no longer depends on the
            // shared view.
            for (int i = 0; i < count; i++)
            {
                DataRowView _Row = _MainView.DataRow(i);
                DataRow _New = _Table.NewRow();

                _New["ID"] = _Row[(int)GridData.ID];
                _New["重要度"] = _Row[(int)GridData.IMPORTANT];
                _New["放送開始日時"] = _Row[(int)GridData.START_TIME];
                _New["終了時刻"] = _Row[(int)GridData.END_TIME];
                _New["放送局番号"] = _Row[(int)GridData.CH_NO];
                _New["放送局名"] = _Row[(int)GridData.CH_NAME];
                _New["番組名"] = _Row[(int)GridData.PGNAME];
                _New["内容"] = _Row[(int)GridData.CONTENTS];
                _New["ジャンル"] = _Row[(int)GridData.GENRE];
                _New["放送ジャンル"] = _Row[(int)GridData.CHGENRE];

                _Table.Rows.Add(_New);
            }
            // Releases the shared view before the table is returned.
            _MainView.End();

            return _Table;
        }


        /// <summary>
        /// HTML リスト
        /// </summary>
        /// <param name="response">HTTPServerResponse を用いて レスポンス内容を設定する</param>
        /// <param name="uri">URL情報</param>
        private void Write_List(HTTPServerResponse response, Check_URI uri)
        {
            // The list data is built before the response stream is opened.
            DataTable _Table = Create_List_Table(uri.IMPORT);

            response.ContentType = "text/html";

            using (Stream stream = response.Send())
            {
                using (TextWriter tw = new StreamWriter(stream))
                {
                    // Marks the option matching IMPORT as selected; a value outside 0–9 leaves
                    // every option unselected.
                    string[] moji = new string[10];
                    int i;
                    for (i = 0; i < 10; i++)
                    {
                        if (uri.IMPORT == i)
                        {
                            moji[i] = " selected";
                        }
                        else
                        {
                            moji[i] = "";
                        }
                    }

                    tw.WriteLine("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">");
                    tw.WriteLine("<html xmlns=\"http://www.w3.org/1999/xhtml\" dir=\"ltr\" lang=\"ja\">");
                    tw.WriteLine("<head>");
                    tw.WriteLine("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=UTF-8\" />");
                    tw.WriteLine("<title>リスト</title>");
                    tw.WriteLine("</head>");

                    tw.WriteLine("<body>");

                    //リスト表示する対称
                    tw.WriteLine("<form method=\"GET\" action=\"List?\">");
                    tw.WriteLine("<p>表示の変更");
                    tw.WriteLine("<select name=\"import\">");
                    // Options run from 9 down to 0, each value equal to the importance it lists.
                    tw.WriteLine("<option value=\"9\"" + moji[9] + ">録画(PC1)");
                    tw.WriteLine("<option value=\"8\"" + moji[8] + ">録画(PC2)");
                    tw.WriteLine("<option value=\"7\"" + moji[7] + ">Blu-Ray");
                    tw.WriteLine("<option value=\"6\"" + moji[6] + ">視聴");
                    tw.WriteLine("<option value=\"5\"" + moji[5] + ">重要度5");
                    tw.WriteLine("<option value=\"4\"" + moji[4] + ">重要度4");
                    tw.WriteLine("<option value=\"3\"" + moji[3] + ">重要度3");
                    tw.WriteLine("<option value=\"2\"" + moji[2] + ">重要度2");
                    tw.WriteLine("<option value=\"1\"" + moji[1] + ">重要度1");
                    tw.WriteLine("<option value=\"0\"" + moji[0] + ">なし");
                    tw.WriteLine("</select></p>");
                    tw.WriteLine("<p><input type=\"submit\" value=\"更新\"></p>");
                    tw.WriteLine("</form>");



                    tw.WriteLine("<table border=1 cellspacing=0 cellpadding=2>");
                    tw.WriteLine("<tr>");
                    tw.WriteLine("<th>iEPG</th><th>放送開始日時</th><th>終了時刻</th><th>CH</th><th>放送局名</th><th>番組名</th><th>内容</th><th>ジャンル</th><th nowrap>放送ジャンル</th>");
                    tw.WriteLine("</tr>");

                    //偶奇による色分け
                    bool check = false;
                    // Rows alternate colours, starting with lightgrey; check flips after each row.
                    foreach (DataRow _Row in _Table.Rows)
                    {

                        //color選択
                        if (check)
                        {
                            tw.WriteLine("<tr bgcolor=\"white\">");
                        }
                        else
                        {
                            tw.WriteLine("<tr bgcolor=\"lightgrey\">");
                        }

                        //iEPG
                        tw.WriteLine("<td><a href=\"iepg.tvpi?mode=iEPG,id=" + _Row["ID"].ToString() + "\"><img src=\"iepg.jpg\" alt=\"iEPG予約\" width=32 height=12/></a></td>");
                        // Start and end use separate configured formats.
                        tw.WriteLine("<td nowrap>" + ((DateTime)_Row["放送開始日時"]).ToString(_XML.Setting_Format_Start_DateTime) + "</td>");
                        tw.WriteLine("<td nowrap>" + ((DateTime)_Row["終了時刻"]).ToString(_XML.Setting_Format_End_DateTime) + "</td>");
                        tw.WriteLine("<td nowrap>" + _Row["放送局番号"].ToString() + "<br></td>");
                        tw.WriteLine("<td nowrap>" + _Row["放送局名"].ToString() + "<br></td>");
                        tw.WriteLine("<td nowrap><a href=\"Detail?id=" + _Row["ID"].ToString() + "\">" + _Row["番組名"].ToString() + "</a><br></td>");
                        tw.WriteLine("<td nowrap>" + _Row["内容"].ToString() + "<br></td>");
                        tw.WriteLine("<td nowrap>" + _Row["ジャンル"].ToString() + "<br></td>");
                        tw.WriteLine("<td nowrap>" + _Row["放送ジャンル"].ToString() + "<br></td>");
                        tw.WriteLine("</tr>");

                        //色判別
                        check = check ? false : true;

                    }
                    tw.WriteLine("</table>");

                    // Links back to the grid at the site root.
                    tw.WriteLine("<BR><BR><a href=\"/\"> 番組表表示</a><BR>");
                    tw.WriteLine("<a href=\"javascript:history.back()\">[戻る]</a>");

                    tw.WriteLine("</body>");
                    tw.WriteLine("</html>");
                }
            }
        }

        /// <summary>
        /// 録画予約
        /// </summary>
        /// <param name="uri">URL情報</param>
        private void Rec_Exe(Check_URI uri)
        {
            // ID 0 means no programme was given, so nothing is requested.
            if (uri.ID != 0)
            {
                // Passes the ID to the shared view's Rec; HandleRequest then shows the detail
                // page.
                _MainView.Rec(uri.ID);
            }
        }

        /// <summary>
        /// 指定した画像を送る
        /// </summary>
        /// <param name="response">HTTPServerResponse を用いて レスポンス内容を設定する</param>
        /// <param name="filename">画像ファイル名</param>
        private void Send_Image(HTTPServerResponse response, string filename)
        {
            //画像の存在確認
            string name = System.Environment.CurrentDirectory + "\\image\\" + filename;

            // Looks under the image folder of the current working directory; a missing file leaves
            // the response untouched here.
            if (File.Exists(name))
            {
                // Always sent as image/jpeg, whatever the file name.
                response.SendFile(name, "image/jpeg");
            }
        }

        /// <summary>
        /// 要求のあった番組情報を送る
        /// </summary>
        /// <param name="response">HTTPServerResponse を用いて レスポンス内容を設定する</param>
        /// <param name="id">番組に対応するID</param>
        private void Send_iEPG(HTTPServerResponse response, int id)
        {

            //IDの検索
            int index = -1;
            // Default holder for the programme fields when no row is found.
            string[] strData = new string[20];

            // An ID of 0 or an unmatched ID returns without touching the response.
            if (id != 0)
            {
                //対象の番組情報の取得
                string sortComand = "ID ASC";
                string selectComand = "(ID = '" + id + "')";

                _MainView.Start(selectComand, sortComand);
                // Find returns the row position in the ID-sorted view, or -1.
                index = _MainView.Find(id.ToString());
                if (index != -1)
                {
                    strData = _MainView.Data(index);
                }
                // The view is released before the iEPG file is built, so only strData is used
                // after this.
                _MainView.End();

                if (index != -1)
                {
                    //情報ファイル作成
                    TVGet.Form.Class.clsIEPG _iEPG = new TVGet.Form.Class.clsIEPG(1);

                    // Passes the channel, title, content, start and end from positions 4, 7, 8, 5
                    // and 6. A failed Set skips Make and the send.
                    if (_iEPG.Set(0, strData[4], strData[7], strData[8], strData[5], strData[6]))
                    {
                        _iEPG.Make(1);

                        //iEPG情報送出
                        if (File.Exists(_iEPG.Path))
                        {
                            // The file is sent only if Make produced it at _iEPG.Path.
                            response.SendFile(_iEPG.Path, "application/x-tv-program-info");
                        }
                    }
                }
            }

        }

#endregion

        /// <summary>
        /// HTML 表示処理
        /// </summary>
        /// <param name="request">HTTPServerRequest を用いて、クライアントからのリクエスト内容を調べる</param>
        /// <param name="response">HTTPServerResponse を用いて レスポンス内容を設定する</param>
        public void HandleRequest(HTTPServerRequest request, HTTPServerResponse response)
        {
            // Logging is skipped when no delegate was supplied.
            if (this._writeLogDelegate != null)
            {
                this._writeLogDelegate("Handling DateTime request");
            }

            //指示の内容判定
            Check_URI _cu = new Check_URI(request.URI, _XML);

            // Mode comes from Check_URI's reading of the request URI; each case writes or sends at
            // most one response.
            switch (_cu.Mode)
            {
                case "Program":    //テレビ番組を掲載
                    Write_Program(response, _cu);
                    break;

                case "List":    //一覧表示
                    Write_List(response, _cu);
                    break;

                case "File":    //ファイル
                    Send_Image(response, _cu.Name);
                    break;

                case "iEPG":    //iEPG
                    Send_iEPG(response, _cu.ID);
                    break;

                case "Rec":    //Rec
                    // Recording is requested first, then the detail page is returned so the user
                    // stays on the programme.
                    Rec_Exe(_cu);
                    Write_Detail(response, _cu);
                    break;

                case "Detail":    //詳細
                    Write_Detail(response, _cu);
                    break;

                default:    //それ以外
                    // Unknown modes get a 404 status; Send is still called, so the response goes
                    // out with an empty body.
                    response.StatusAndReason = HTTPServerResponse.HTTPStatus.HTTP_NOT_FOUND;
                    response.Send();
                    break;
            }

        }
    }
}
