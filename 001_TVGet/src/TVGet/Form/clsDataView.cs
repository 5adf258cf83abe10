/*
 * Wraps one shared DataView of programme records so that each read or edit first reapplies the
 * stored row filter and sort, then addresses rows by their position in that filtered, sorted view.
 * Start claims the wrapper and records the filter and sort, and End releases it. Rec runs that
 * pair around a batch: it finds each ID, raises low action values to the configured one, and hands
 * the fields to clsIEPG. It records the returned action in column 18, pushes the changes through
 * the adapter and appends a log.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Collections.Generic;

using System.Text;
using TVGet.Form.Class;
using TVGet.Form.Config;
using System.IO;

namespace TVGet.Form
{
	public class clsDataView
	{
		/// <summary>
		/// Static, so all instances share one view, and the most recent constructor call decides
		/// which view that is.
		/// </summary>
		private static DataView _DataView;
		/// <summary>
		/// Set by Start and cleared by End; CanUse reads it without the lock, so its answer may
		/// already be out of date.
		/// </summary>
		private bool _wait;
		private object _lock = new object();

        /// <summary>
        /// Reapplied before each access, so a row index is only meaningful under the filter and
        /// sort current at the time of the call.
        /// </summary>
        private string _rowFilter;
		private string _sortKey;

		private XmlSettings.XML_Control _xml;
		private OleDbDataAdapter _adapter;

        private Dataset_Serch _dataset;

		public clsDataView(DataView d, XmlSettings.XML_Control x, OleDbDataAdapter a, Dataset_Serch data)
		{
			_DataView = d;
			_xml = x;
			_adapter = a;
			_dataset = data;
		}

		public bool CanUse
		{
			get {
				if (_wait) {
					return false;
				} else {
					return true;
				}
			}
		}


		/// <summary>
		/// Spins until the previous holder calls End, then claims the view. Callers must pair Start
		/// with End, or the next Start waits forever. The check and the claim are made under a
		/// lock, so of two threads only one claims the view.
		/// </summary>
		public void Start(string RowFilter, string SortKey)
		{
			lock (_lock) {
				while (_wait) {
					System.Threading.Thread.Sleep(1);
				}
				_wait = true;
			}

			_rowFilter = RowFilter;
			_sortKey = SortKey;
		}

		public void End()
		{
			_wait = false;
		}

        public string RowFilter
        {
			get {
				return _rowFilter;
			}
			set {
				_rowFilter = value;
			}
		}

        public string SortKey
        {
			get {
				return _sortKey;
			}
			set {
				_sortKey = value;
			}
		}


		public DataTable ToTable()
		{
			_DataView.RowFilter = _rowFilter;
			_DataView.Sort = _sortKey;

			return _DataView.ToTable();
		}

		/// <summary>
		/// Catches any exception, such as an index outside the filtered view, and reports it as
		/// false instead of throwing.
		/// </summary>
		public bool Edit(int Index, int Key, string EditValue)
		{
			bool ret = false;
			try {
				_DataView.RowFilter = _rowFilter;
				_DataView.Sort = _sortKey;
				_DataView[Index][Key] = EditValue;

				ret = true;
			} catch {
				ret = false;
			}
			return ret;
		}

        
        /// <summary>
        /// DataView.Find searches the sort key columns and returns -1 when nothing matches, so the
        /// sort key must be set before calling.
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

        public int Count()
        {
			// Only the filter matters here, since sorting does not change how many rows pass it.
			_DataView.RowFilter = _rowFilter;

			return _DataView.Count;
		}

		public DataRowView DataRow(int Index)
		{
			_DataView.RowFilter = _rowFilter;
			_DataView.Sort = _sortKey;

			return _DataView[Index];
		}

		public object this[int rowIndex, GridData cellIndex]
		{
			get {
				_DataView.RowFilter = _rowFilter;
				_DataView.Sort = _sortKey;
				return _DataView[rowIndex][(int)cellIndex];
			}
			set {
				_DataView.RowFilter = _rowFilter;
				_DataView.Sort = _sortKey;
				_DataView[rowIndex][(int)cellIndex] = value;
			}
		}
		public string[] Data(int Index)
		{
			_DataView.RowFilter = _rowFilter;
			_DataView.Sort = _sortKey;

			// Copies the first 20 columns as strings with commas removed, so "1,000" becomes
			// "1000"; a row with fewer columns throws.
			string[] s = new string[20];

			int i;
			for (i = 0; i <= 20 - 1; i++) {
				if (_DataView[Index][i].ToString() != null | _DataView[Index][i].ToString() != "") {
					s[i] = _DataView[Index][i].ToString().Replace(",", "");
				} else {
					s[i] = "";
				}
			}
			return s;
		}

		public string Data(int RowIndex, int CellIndex)
		{
			_DataView.RowFilter = _rowFilter;
			_DataView.Sort = _sortKey;

			return _DataView[RowIndex][CellIndex].ToString();
		}

		/// <summary>
		/// Adds to the view with whatever filter and sort were last applied, without reapplying the
		/// stored ones.
		/// </summary>
		public DataRowView AddNew()
		{
			return _DataView.AddNew();
		}

		public void Delete(int Index)
		{
			_DataView.RowFilter = _rowFilter;
			_DataView.Sort = _sortKey;
			_DataView.Delete(Index);
		}

        private void _Change_Important(int index, int important, string keyword)
        {
            // Column 1 holds the importance value; column 11 gets a fixed text only when it is
            // empty.
            Edit(index, 1, important.ToString());
			if (keyword == null | keyword == "") {
				Edit(index, 11, "キーワード");
			}
        }

        public void Rec(List<long> idlist, bool cancel)
        {
            clsIEPG _iepg = new clsIEPG(_xml);

            // Clears the filter and sorts by ID so that Find can match the ID string. The caller
            // must not already hold the wrapper, or Start spins forever.
            Start ("", "ID ASC");
            try
            {
				for (int i = 0; i <= idlist.Count - 1; i++) {
                    long _long_ID = idlist[i];

                    int _int_Index = Find(_long_ID.ToString());

                    if (_int_Index != -1)
                    {
                        string[] _str_Data = Data(_int_Index);

                        int _int_Proc = Convert.ToInt32(_str_Data[1]);

                        // K/R/か/保存の場合、予約に変更する
                        if (_int_Proc < 7)
                        {
                            _int_Proc = _xml.Rec_Change_Import;
                            _Change_Important(_int_Index, _int_Proc, _str_Data[11]);
                        }

                        // Recに送るため録画動作を変更
                        if (_iepg.Set(_str_Data[3], _str_Data[4], _str_Data[7], _str_Data[8], _str_Data[5], _str_Data[6], _int_Proc, cancel))
                        {
                            // Cancelling stores the action negated, so action 8 becomes -8;
                            // nothing is stored when Set returns false.
                            if (cancel)
                            {
                                Edit(_int_Index, 18, (_int_Proc * -1).ToString());
                            }
                            else
                            {
                                Edit(_int_Index, 18, _int_Proc.ToString());
                            }
                        }
                    }
                }

				// Runs once after the loop, so every edit made in the batch is written back
				// together.
				_adapter.Update(_dataset);

				SaveRecLog(_iepg.Exe(_xml.Setting_iEPG_Lump, _xml));
            }
            finally
            {
				// In finally so that an exception still releases the claim for the next Start.
				End ();
            }
        }

		private void SaveRecLog(List<string> logdata)
		{
			if (_xml.Rec_Log)
			{
				// Appends to Log\Rec.log under the current directory in the system default
				// encoding; the Log folder must already exist.
				string s_File = Environment.CurrentDirectory + "\\Log\\Rec.log";
				StreamWriter sw = new StreamWriter(s_File, true, Encoding.Default);

				sw.WriteLine("---------------------------------------------");
				sw.WriteLine("録画予約実行日時 " + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm"));
				sw.WriteLine("録画動作,重要度,放送局名,番組名,開始時間,放送時間");

				foreach (string data in logdata)
				{
					sw.WriteLine(data);
				}

				sw.Close();
			}
		}
	}
}
