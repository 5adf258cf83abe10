// 代役: JRO（Jet and Replication Objects の COM ライブラリ、JetEngine.CompactDatabase）。
// ここに COM はないので、元の接続文字列の Data Source の SQLite ファイルを VACUUM INTO で圧縮して、
// 行き先の接続文字列の Data Source のファイルに写す。行き先が既にあれば Jet と同じく失敗する。
using System.Data.OleDb;
using Mono.Data.Sqlite;

namespace JRO
{
	public interface JetEngine
	{
		void CompactDatabase(string SourceConnection, string Destconnection);
	}

	public class JetEngineClass : JetEngine
	{
		public virtual void CompactDatabase(string SourceConnection, string Destconnection)
		{
			OleDbConnection src = new OleDbConnection();
			src.ConnectionString = SourceConnection;
			OleDbConnection dest = new OleDbConnection();
			dest.ConnectionString = Destconnection;
			src.Open();
			try
			{
				using (SqliteCommand c = new SqliteCommand("VACUUM INTO ?", src.Sqlite))
				{
					SqliteParameter p = new SqliteParameter();
					p.Value = dest.DataSource;
					c.Parameters.Add(p);
					c.ExecuteNonQuery();
				}
			}
			finally
			{
				src.Close();
			}
		}
	}
}
