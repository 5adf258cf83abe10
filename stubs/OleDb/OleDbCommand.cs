// 代役: System.Data.OleDb の OleDbCommand（Jet OLE DB プロバイダ）。
// CommandText をそのまま SQLite の命令として実行し、? の引数には Parameters を集まりの順に位置で渡す。
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public sealed class OleDbCommand : DbCommand
	{
		private string _commandText = "";
		private OleDbConnection _connection;
		private OleDbParameterCollection _parameters = new OleDbParameterCollection();

		public override string CommandText
		{
			get { return _commandText; }
			set { _commandText = value; }
		}

		/// <summary>
		/// CommandTimeout and CommandType start at 0 and are never read, whereas the real class
		/// starts at 30 seconds and CommandType.Text.
		/// </summary>
		public override int CommandTimeout { get; set; }
		public override CommandType CommandType { get; set; }
		public override UpdateRowSource UpdatedRowSource { get; set; }
		public override bool DesignTimeVisible { get; set; }
		protected override DbTransaction DbTransaction { get; set; }

		protected override DbConnection DbConnection
		{
			get { return _connection; }
			set { _connection = (OleDbConnection)value; }
		}

		protected override DbParameterCollection DbParameterCollection
		{
			get { return _parameters; }
		}

		public override int ExecuteNonQuery()
		{
			using (SqliteCommand c = ToSqlite())
			{
				return c.ExecuteNonQuery();
			}
		}

		public override object ExecuteScalar()
		{
			using (SqliteCommand c = ToSqlite())
			{
				return c.ExecuteScalar();
			}
		}

		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
		{
			return ToSqlite().ExecuteReader(behavior);
		}

		public override void Prepare()
		{
		}

		public override void Cancel()
		{
		}

		protected override DbParameter CreateDbParameter()
		{
			// Throws here, whereas the real OleDbCommand returns a new OleDbParameter.
			throw new NotSupportedException();
		}

		/// <summary>
		/// 同じ文の SQLite 命令。引数は名前なしで順に並べ、? に位置で当たる
		/// </summary>
		private SqliteCommand ToSqlite()
		{
			SqliteCommand c = new SqliteCommand(_commandText, _connection.Sqlite);
			foreach (OleDbParameter p in _parameters)
			{
				SqliteParameter sp = new SqliteParameter();
				sp.Value = p.Value == null ? DBNull.Value : p.Value;
				c.Parameters.Add(sp);
			}
			return c;
		}
	}
}
