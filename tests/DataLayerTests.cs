/*
 * Each test works in its own fresh temporary folder and checks its results by reading them back
 * from disk. The keyword check points the current directory at the temporary folder holding
 * Keyword.txt and restores it afterwards. The database checks follow one pattern: NewDb builds the
 * file, Open gives a new Form1 whose search adapter is filled from it, rows are changed through a
 * DataView, and Save writes them with Update. Each Form1 is then disposed, and a second Form1
 * opened on the same file shows what was really stored. The clsDataView check needs no file; it
 * runs on an in-memory DataTable.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// TVGet のデータの土台: Keyword.txt への書き戻し（clsSearchText.SetLineData）、
    /// Form1 のアダプター（TVProgram.mdb）で追加した行を読み直さずに変更しても保存されること、共有のビュー（clsDataView）。
    /// </summary>
    public class DataLayerTests
    {
        /// <summary>
        /// Each call gives a new folder named by a GUID under the temp path, so no two tests share
        /// files.
        /// </summary>
        static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "DataLayerTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void KeywordEditReachesKeywordTxt()
        {
            string dir = NewDir();
            string file = Path.Combine(dir, "Keyword.txt");
            // The edits are traced as follows: SetKeyWord_Important(0, "7") turns the 3 in the
            // first line into 7, and SetKeyWord_Words(1, 1, "8", "刑事") appends ",8,刑事" to the
            // second line, giving "ドラマ,0,12,,8,刑事".
            File.WriteAllText(file, "ニュース,3,4,選挙\nドラマ,0,12,\n");
            string old = Environment.CurrentDirectory;
            // clsSearchText is pointed at the temporary Keyword.txt by switching the current
            // directory; the finally block puts it back so later tests are not affected.
            Environment.CurrentDirectory = dir;
            try
            {
                TVGet.clsSearchText t = new TVGet.clsSearchText();
                t.LoadFile();
                t.SetKeyWord_Important(0, "7");
                t.SetKeyWord_Words(1, 1, "8", "刑事");
                // AddLineData は全行を保存用の文字列から分け直すので、編集がそこに戻っていないと消える
                t.AddLineData("映画,0,12,");
                t.SaveFile();
                Assert.Equal(new[] { "ニュース,7,4,選挙", "ドラマ,0,12,,8,刑事", "映画,0,12," }, File.ReadAllLines(file));
            }
            finally
            {
                Environment.CurrentDirectory = old;
            }
        }

        /// <summary>
        /// GetDLData が追加して Update し、SearchData が同じ行を読み直さずに変更して Update する。
        /// 古い行を全部消した後の追加も同じ（ダウンロード前の古いデータ削除）。
        /// </summary>
        [Fact]
        public void AddedRowEditedBeforeRefillSaves()
        {
            string db = NewDb();
            using (TVGet.Form1 a = Open(db))
            {
                // Rows are added and edited through a DataView on the filled table, the same way
                // Form1 reaches them; Add sets only columns 1, 4 and 5.
                DataView v = new DataView(a.dataset_Serch1.SerchProgram);
                Add(v, "NHK", "2030/01/01 21:00");
                Add(v, "TBS", "2030/01/01 22:00");
                // After this Update the two new rows are accepted, and the loop below modifies
                // them with no new Fill, so the second Update must write changes to rows the
                // database only got in the first one.
                Save(a);
                foreach (DataRowView r in v)
                {
                    r[1] = 5;
                    r[11] = "ニュース,";
                }
                Save(a);
            }
            using (TVGet.Form1 b = Open(db))
            {
                DataView v = new DataView(b.dataset_Serch1.SerchProgram);
                Assert.Equal(2, v.Count);
                Assert.All(new[] { v[0], v[1] }, r => Assert.Equal("5/ニュース,", r[1] + "/" + r[11]));
                // Deleting index 0 twice removes both rows, because each deleted row leaves the
                // view and the other one moves to index 0.
                v.Delete(0);
                v.Delete(0);
                Save(b);
                Add(v, "CX", "2030/01/02 21:00");
                Save(b);
                v[0][11] = "ドラマ,";
                Save(b);
            }
            using (TVGet.Form1 c = Open(db))
            {
                // Only the CX row may remain, and it must carry the edit made after its insert
                // with no Fill in between.
                DataRow r = c.dataset_Serch1.SerchProgram.Rows[0];
                Assert.Equal(1, c.dataset_Serch1.SerchProgram.Rows.Count);
                Assert.Equal("CX/ドラマ,/2030/01/02 21:00", r[4] + "/" + r[11] + "/" + ((DateTime)r[5]).ToString("yyyy/MM/dd HH:mm"));
            }
        }

        /// <summary>
        /// clsDataView.Delete は自分の絞り込みと並びで行を選ぶ（前の呼び出しの並びがビューに残っていても）
        /// </summary>
        [Fact]
        public void DataViewDeletesUnderItsOwnFilterAndSort()
        {
            DataTable t = new DataTable();
            t.Columns.Add("ID", typeof(int));
            t.Rows.Add(1);
            t.Rows.Add(2);
            t.Rows.Add(3);
            TVGet.Form.Class.clsDataView v = new TVGet.Form.Class.clsDataView(new DataView(t), null);
            // Traced: the first Start sorts by ID descending, so row 0 is 3. The second Start must
            // replace that order with its own filter and sort, making row 0 the ID 1. The table is
            // then left with 2 and 3.
            v.Start("", "ID DESC");
            Assert.Equal("3", v.Data(0, 0));
            v.End();
            v.Start("ID < 3", "ID ASC");
            v.Delete(0);
            v.End();
            Assert.Equal("2,3", string.Join(",", t.Select("", "ID").Select(r => r[0])));
        }

        /// <summary>
        /// 空の TVProgram.mdb を 001_TVGet/TVProgram.sql から作り、Form1_Load と同じ形のパスを返す
        /// </summary>
        static string NewDb()
        {
            string dir = NewDir();
            TVGetApp.NewMdb(dir);
            // The path uses backslashes like Form1_Load; the OleDbConnection stub turns them into
            // slashes before it opens the file.
            return dir + "\\TVProgram.mdb";
        }

        static TVGet.Form1 Open(string db)
        {
            TVGet.Form1 f = new TVGet.Form1();
            // The Jet form of the connection string is kept; the OleDb stub reads only its Data
            // Source.
            f.oleDbDataAdapter_Serch.SelectCommand.Connection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + db;
            f.oleDbDataAdapter_Serch.Fill(f.dataset_Serch1);
            return f;
        }

        static void Add(DataView v, string ch, string start)
        {
            DataRowView dr = v.AddNew();
            dr[1] = 0;
            dr[4] = ch;
            // The start is given as text, and column 5 is later read back as a DateTime.
            dr[5] = start;
            dr.EndEdit();
        }

        static void Save(TVGet.Form1 f)
        {
            // Writes only the SerchProgram table of the dataset.
            f.oleDbDataAdapter_Serch.Update(f.dataset_Serch1, "SerchProgram");
        }
    }
}
