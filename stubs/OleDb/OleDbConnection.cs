// 代役: System.Data.OleDb の OleDbConnection（Jet OLE DB プロバイダ Microsoft.Jet.OLEDB.4.0）。
// Mono の OleDb は実装されていないので、接続文字列の Data Source のファイルを SQLite のファイルとして
// Mono.Data.Sqlite で開く。TVGet が使う分だけ。
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public sealed class OleDbConnection : DbConnection
	{
		private string _connectionString = "";
		private SqliteConnection _sqlite;

		/// <summary>
		/// SQLite の接続（開いている間だけ）
		/// </summary>
		internal SqliteConnection Sqlite
		{
			get { return _sqlite; }
		}

		public override string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}

		/// <summary>
		/// Data Source のファイル名（\ は / に直す）
		/// </summary>
		public override string DataSource
		{
			get { return FileOf(_connectionString); }
		}

		public override string Database
		{
			get { return ""; }
		}

		public override string ServerVersion
		{
			get { return _sqlite.ServerVersion; }
		}

		public override ConnectionState State
		{
			get { return _sqlite == null ? ConnectionState.Closed : _sqlite.State; }
		}

		public override void Open()
		{
			SqliteConnectionStringBuilder sb = new SqliteConnectionStringBuilder();
			sb.DataSource = DataSource;
			_sqlite = new SqliteConnection(sb.ConnectionString);
			_sqlite.Open();
		}

		public override void Close()
		{
			if (_sqlite != null)
			{
				_sqlite.Dispose();
				_sqlite = null;
			}
		}

		public override void ChangeDatabase(string databaseName)
		{
			throw new NotSupportedException();
		}

		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			throw new NotSupportedException();
		}

		protected override DbCommand CreateDbCommand()
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Jet の接続文字列から Data Source のファイル名を取り出す
		/// </summary>
		internal static string FileOf(string connectionString)
		{
			DbConnectionStringBuilder b = new DbConnectionStringBuilder();
			b.ConnectionString = connectionString;
			return b["Data Source"].ToString().Replace('\\', '/');
		}
	}
}
