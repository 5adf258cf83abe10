/*
 * Serialises use of one shared DataView: a caller claims it with Start, giving the row filter and
 * sort it wants, works on rows through the accessors, and releases it with End. Each accessor
 * writes the stored filter, and nearly all also the sort, back onto the view before touching it,
 * so the indexes passed in refer to the order chosen at Start. The Rec overloads run this cycle
 * for each ID, hand the row's fields to clsIEPG, and flag the row when clsIEPG.Set accepts it.
 */
using System;
using System.Windows.Forms;

using System.Threading;


namespace TVGet.Form.Class
{
	/// <summary>
	/// clsDataView の概要の説明です。
	/// </summary>
	public class clsDataView
	{

#region ========== クラス変数 宣言 ==========

        /// <summary>
        /// Static, so every instance shares one view, and constructing another instance replaces it
        /// for all of them; the lock and busy flag are per instance and do not cover other
        /// instances.
        /// </summary>
        private static System.Data.DataView _DataView;
        private bool _wait = false;
        /// <summary>
        /// Start holds this lock for its whole wait, so a second waiting caller queues on the lock
        /// behind the first.
        /// </summary>
        private object _lock = new object();
        /// <summary>
        /// Set by Start and written back onto the view by the accessors, because the shared view
        /// may have been refiltered between calls.
        /// </summary>
        private string _rowFilter;
        private string _sortKey;
        private XmlSettings.XML_Control _xml;
#endregion

#region ========== プロパティ ==========
        /// <summary>
        /// Reads the flag without the lock, so a true result can be stale by the time Start is
        /// called, and Start may still wait.
        /// </summary>
        public bool CanUse
        {
            get
            {
                if (_wait)
                {
                    //使用中
                    return false;
                }
                else
                {
                    //使用していない
                    return true;
                }
            }
        }


#endregion

#region ========== コンストラクタ ==========
        public clsDataView(System.Data.DataView d, XmlSettings.XML_Control x)
		{
            _DataView = d;
            _xml = x;
        }
#endregion

#region ========== 独自関数 ==========

        /// <summary>
        /// Polls every 1 ms until End is called, then claims the view. Every Start needs a matching
        /// End, or later callers wait forever. The check and the claim are made under a lock, so
        /// of two threads (the UI and the web server) only one claims the view.
        /// </summary>
        public void Start(string RowFilter, string SortKey)
        {
            lock (_lock)
            {
                while (_wait)
                {
                    Thread.Sleep(1);
                }
                _wait = true;
            }

            _rowFilter = RowFilter;
            _sortKey = SortKey;
        }
        /// <summary>
        /// Clears the claim without checking who made it, so an extra End also releases another
        /// caller's claim.
        /// </summary>
        public void End()
        {
            _wait = false;
        }
        public System.Data.DataTable ToTable()
        {
            _DataView.RowFilter = _rowFilter;
            _DataView.Sort = _sortKey;

            return _DataView.ToTable();
        }
        /// <summary>
        /// Index is a row position in the filtered, sorted view and Key a column position; any
        /// exception, such as an out-of-range index or a value the column rejects, is swallowed and
        /// reported as false.
        /// </summary>
        public bool Edit(int Index, int Key, string EditValue)
        {
            bool blnR = false;
            try
            {
                _DataView.RowFilter = _rowFilter;
                _DataView.Sort = _sortKey;
                _DataView[Index][Key] = EditValue;
                blnR = true;
            }
            catch
            {
                blnR = false;
            }
            return blnR;
        }
        /// <summary>
        /// DataView.Find compares the values with the sort key columns in order, so one value per
        /// key column is needed; it returns the row position, or -1 when nothing matches.
        /// </summary>
        public int Find(string[] FindKey)
        {
            _DataView.RowFilter = _rowFilter;
            _DataView.Sort = _sortKey;
            return _DataView.Find(FindKey);
        }
        public int Find(string FindKey)
        {
            _DataView.RowFilter = _rowFilter;
            _DataView.Sort = _sortKey;
            return _DataView.Find(FindKey);
        }

        /// <summary>
        /// Sort is not reapplied here because it does not change how many rows pass the filter.
        /// </summary>
        public int Count()
        {
            _DataView.RowFilter = _rowFilter;
            return _DataView.Count;
        }


        public System.Data.DataRowView DataRow(int Index)
        {
            _DataView.RowFilter = _rowFilter;
            _DataView.Sort = _sortKey;
            return _DataView[Index];
        }

        /// <summary>
        /// Copies the first 20 columns as text with commas removed, so "1,234" becomes "1234"; a
        /// view with fewer than 20 columns throws.
        /// </summary>
        public string[] Data(int Index)
        {
            _DataView.RowFilter = _rowFilter;
            _DataView.Sort = _sortKey;

            string[] item = new string[20];
            for (int i = 0; i < 20; i++)
            {
                if (_DataView[Index][i].ToString() != null || _DataView[Index][i].ToString() != "")
                {
                    item[i] = _DataView[Index][i].ToString().Replace(",", "");
                }
                else
                {
                    item[i] = "";
                }
            }
            return item;
        }
        public string Data(int RowIndex, int CellIndex)
        {
            _DataView.RowFilter = _rowFilter;
            _DataView.Sort = _sortKey;
            return _DataView[RowIndex][CellIndex].ToString();
        }
        /// <summary>
        /// Makes its own Start and End, so calling it between another Start and End on the same
        /// thread spins forever in Start. It also overwrites the stored filter and sort.
        /// </summary>
        public string Data(int RowIndex, int CellIndex, string RowFilter, string SortKey)
        {
            Start(RowFilter, SortKey);
            _DataView.RowFilter = _rowFilter;
            _DataView.Sort = _sortKey;
            string cell = _DataView[RowIndex][CellIndex].ToString();
            End();
            return cell;
        }

        public System.Data.DataRowView AddNew()
        {
            return _DataView.AddNew();
        }
        public void Delete(int Index)
        {
            _DataView.RowFilter = _rowFilter;
            _DataView.Sort = _sortKey;
            _DataView.Delete(Index);
        }
#endregion

#region ========== 予約管理関数 ==========
        /// <summary>
        /// Finds the row by ID, passes columns 4, 7, 8, 5 and 6 to clsIEPG, and sets column 18 to
        /// "1" only when Set succeeds. End runs whether or not the row is found, and also when
        /// writing the iEPG file throws.
        /// </summary>
        public void Rec(int id)
        {
            string[] d;
            int intD;
            //予約日時毎に
            Start("(ID = '" + id + "')", "ID ASC");
            try
            {
                d = new string[20];
                // The Start above sorts on ID, and Find searches the sort column, so this locates
                // the row by its ID text; -1 means no such row.
                intD = Find(id.ToString());
                if (intD != -1)
                {
                    d = Data(intD);
                }
                if (intD != -1)
                {
                    clsIEPG cIepg = new clsIEPG(1);
                    if (cIepg.Set(0, d[(int)GridData.CH_NAME], d[(int)GridData.PGNAME], d[(int)GridData.CONTENTS], d[(int)GridData.START_TIME], d[(int)GridData.END_TIME]))
                    {
                        //録画完了
                        cIepg.Make(1);
                        cIepg.Exe();
                        //ダブる処理をしたよフラグ
                        Edit(intD, (int)GridData.INT1, "1");
                    }
                }
            }
            finally
            {
                End();
            }
        }
        public void Rec(System.Collections.Generic.List<int> idlist)
        {
            // With Setting_iEPG_Lump on, the list is walked three times, each pass with a fresh
            // clsIEPG sized to the list and one Exe at its end; otherwise each ID goes through
            // Rec(int) with its own claim.
            if (_xml.Setting_iEPG_Lump)
            {
                //まとめて録画で
                for (int i = 0; i < 3; i++)
                {
                    clsIEPG cIepg = new clsIEPG(idlist.Count);
                    int Loop = 0;
                    foreach (int id in idlist)
                    {
                        //予約日時毎に
                        Start("(ID = '" + id + "')", "ID ASC");
                        try
                        {
                            int intD = Find(id.ToString());
                            if (intD != -1)
                            {
                                string[] d = Data(intD);
                                // A row qualifies only when its IMPORTANT text equals Loop, the
                                // ID's position in the list, not the pass number: with three IDs,
                                // the second (Loop 1) reaches Set only if that column holds "1".
                                if (d[(int)GridData.IMPORTANT] == Loop.ToString() && cIepg.Set(Loop, d[(int)GridData.CH_NAME], d[(int)GridData.PGNAME], d[(int)GridData.CONTENTS], d[(int)GridData.START_TIME], d[(int)GridData.END_TIME]))
                                {
                                    //録画完了
                                    cIepg.Make(idlist.Count);

                                    //ダブる処理をしたよフラグ
                                    Edit(intD, (int)GridData.INT1, "1");
                                }
                            }
                        }
                        finally
                        {
                            End();
                        }

                        // Advances for every ID, found or not, so Loop stays equal to the position
                        // in the list.
                        Loop++;
                    }
                    cIepg.Exe();
                }
            }
            else
            {
                //１番組ずつ録画だと・・・
                foreach (int id in idlist)
                {
                    //予約日時毎に
                    Rec(id);
                }
            }
        }
        public void Change_Important(int id)
        {

        }
#endregion
    }
}
