using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

namespace TVGet.Form.Class
{
	public struct IEPG_DATA
	{
		public string CH_Name;
		public string PG_Name;
		public string Contents;
		public DateTime Start;
		public DateTime End;
	}

	class clsIEPG
	{
		/// <summary>パス</summary>
		private string _path;
		/// <summary>各種データ</summary>
		private IEPG_DATA[] _data;
		/// <summary>各種データの判定</summary>
		private bool[] _judge;

		/// <summary>パブリックプロパティ</summary>
		public string Path
		{
			get{ return _path; }
		}
		
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="count">値の最大追加数</param>
		public clsIEPG(int count)
		{
			// The file name is fixed, so every Make overwrites the same temp file and Exe always
			// opens the latest one.
			_path = System.IO.Path.GetTempPath() + "\\iepg.tvpi";
			_data = new IEPG_DATA[ count ];
			_judge = new bool[ count];
			// Slots start unset; Make skips any slot whose Set never succeeded.
			for( int i=0; i<count; _judge[ i++ ] = false );
		}

		/// <summary>
		/// テキストの書き込み処理
		/// </summary>
		/// <param name="iepg">書き込む内容</param>
		/// <param name="stream">I/O</param>
		private void SetData( IEPG_DATA iepg, StreamWriter stream )
		{
			//================================================================================================
			// フォーマットに従って 値をセット
			// s表現するとこんな感じ
			// Content-type: application/x-tv-program-info; charset=windows-31j
			// version: 1
			// station: Title
			// year: 2002
			// month: 5
			// date: 26
			// start: 20:54
			// end: 22:54
			// program-title: Title
			// description: Description
			stream.WriteLine( "Content-type: application/x-tv-program-info; charset=shift_jis" );
			stream.WriteLine( "version: 1" );
			stream.WriteLine( "station: " + iepg.CH_Name );
			// Year, month and day come only from Start; an End past midnight keeps only its HH:mm.
			stream.WriteLine( "year: " + iepg.Start.ToString( "yyyy" ) );
			stream.WriteLine( "month: " + iepg.Start.ToString( "MM" ) );
			stream.WriteLine( "date: " + iepg.Start.ToString( "dd" ) );
			stream.WriteLine( "start: " + iepg.Start.ToString( "HH:mm" ) );
			stream.WriteLine( "end: " + iepg.End.ToString( "HH:mm" ) );
			stream.WriteLine( "program-title: " + iepg.PG_Name );
			stream.WriteLine( "description: " + iepg.Contents );
		}

		/// <summary>
		/// 記録データを追加
		/// </summary>
		/// <param name="pos">場所</param>
		/// <param name="ch">局名</param>
		/// <param name="pg">番組名</param>
		/// <param name="cont">内容</param>
		/// <param name="start">n開始時刻</param>
		/// <param name="end">n終了時刻</param>
		/// <returns>成功したか</returns>
		public bool Set( int pos, string ch, string pg, string cont, string start, string end )
		{
			// Any failure, such as an unparsable time or a pos outside the array, marks the slot
			// unset and returns false instead of throwing.
			try
			{
				_data[ pos ].CH_Name = ch;
				_data[ pos ].PG_Name = pg;
				// Fields set before a failing conversion stay in the slot, but its flag is false,
				// so they are never written.
				_data[ pos ].Start = Convert.ToDateTime( start );
				_data[ pos ].End = Convert.ToDateTime( end );
				_data[pos].Contents = cont;
				_judge[pos] = true;
			}
			catch
			{
				_judge[ pos ] = false;
			}
			return ( _judge[ pos ] );
		}

		/// <summary>
		/// ファイル書き込み処理
		/// </summary>
		/// <param name="count">値の最大数</param>
		public void Make( int count )
		{
			// Encoding.Default is the system ANSI code page; the header declares shift_jis, which
			// matches only on a Japanese-locale system.
			StreamWriter writer = new StreamWriter( _path, false, Encoding.Default );
			// With count 1 and slot 0 unset, or count 0, nothing is written and the file is left
			// empty.
			if ( count == 1 && _judge[0] )
			{
				//====================================================================================
				// フォーマットに従って 値をセット
				// 単一番組の場合
				SetData( _data[0], writer );
			}
			else if ( count > 1 )
			{
				//====================================================================================
				// フォーマットに従って 値をセット
				// 複数番組の場合
				// Content-type: application/x-multi-tv-program-digital-info; charset=windows-31j
				// version: 1
				// boundary: XXXBOUNDARYXXX
				// multi-program-title: Title
				// XXXBOUNDARYXXX
				// station: Title
				// year: 2002
				// month: 6
				// date: 11
				// start: 01:24
				// end: 01:55
				// program-title: Title
				// description: Description
				// XXXBOUNDARYXXX
				// station: Title
				// year: 2002
				// month: 6
				// date: 11
				// start: 01:55
				// end: 02:55
				// program-title: Title
				// description: Description
				// XXXBOUNDARYXXX--
                writer.WriteLine("Content-type:  application/x-multi-tv-program-digital-info; charset=shift_jis");
                writer.WriteLine("version: 1");
                writer.WriteLine("boundary: XXXBOUNDARYXXX");
                writer.WriteLine("multi-program-title: MyEPG " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
				// count must not exceed the constructor's count, or indexing _judge throws.
				for( int i=0; i<count; i++ )
				{
					if ( _judge[i] )
					{
                        // Each program is preceded by the boundary line, and the list ends with
                        // the boundary followed by "--".
                        writer.WriteLine("XXXBOUNDARYXXX");
						SetData( _data[i], writer );
					}
				}
                writer.WriteLine("XXXBOUNDARYXXX--");
			}
            writer.Close();
		}

		/// <summary>
		/// ファイルを開く処理
		/// </summary>
		public void Exe()
		{
			try
			{
				// Opens the file through its file association, so the recording software must be
				// registered for the .tvpi extension.
				System.Diagnostics.Process.Start(_path);
			}
			catch
			{
				MessageBox.Show( "IEPGに関連付けられたソフトが見つかりません", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning );
			}
		}
	}
}
