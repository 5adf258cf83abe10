// 代役: System.Data.OleDb の OleDbParameter・OleDbParameterCollection・OleDbType（Jet OLE DB プロバイダ）。
// 値は OleDbCommand が SQLite の ? に位置で渡す。SQLite の型は値から決まるので OleDbType は受け取るだけ。
using System.Collections;
using System.Data.Common;

namespace System.Data.OleDb
{
	/// <summary>
	/// Only three members, numbered 0, 1 and 2, whereas the provider's values are 3 for Integer,
	/// 202 for VarWChar and 7 for Date.
	/// </summary>
	public enum OleDbType
	{
		Integer,
		VarWChar,
		Date
	}

	public sealed class OleDbParameter : DbParameter
	{
		public override DbType DbType { get; set; }
		public override ParameterDirection Direction { get; set; }
		public override bool IsNullable { get; set; }
		public override string ParameterName { get; set; }
		public override int Size { get; set; }
		public override string SourceColumn { get; set; }
		public override bool SourceColumnNullMapping { get; set; }
		public override DataRowVersion SourceVersion { get; set; }
		public override object Value { get; set; }

		public OleDbParameter(string name, OleDbType dataType, int size, string srcColumn)
			: this(name, dataType, size, ParameterDirection.Input, (byte)0, (byte)0, srcColumn, DataRowVersion.Current, false, null)
		{
		}

		public OleDbParameter(string parameterName, OleDbType dbType, int size, ParameterDirection direction, bool isNullable, byte precision, byte scale, string srcColumn, DataRowVersion srcVersion, object value)
			: this(parameterName, dbType, size, direction, precision, scale, srcColumn, srcVersion, false, value)
		{
			IsNullable = isNullable;
		}

		/// <summary>
		/// dbType, precision and scale are ignored, so DbType keeps its default, whereas the real
		/// OleDbParameter sets OleDbType and the matching DbType from dbType.
		/// </summary>
		public OleDbParameter(string parameterName, OleDbType dbType, int size, ParameterDirection direction, byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, bool sourceColumnNullMapping, object value)
		{
			ParameterName = parameterName;
			Size = size;
			Direction = direction;
			SourceColumn = sourceColumn;
			SourceVersion = sourceVersion;
			SourceColumnNullMapping = sourceColumnNullMapping;
			Value = value;
		}

		public override void ResetDbType()
		{
		}
	}

	/// <summary>
	/// 引数の集まり。加えた順が ? に当たる順
	/// </summary>
	public sealed class OleDbParameterCollection : DbParameterCollection
	{
		private ArrayList _items = new ArrayList();

		public override int Count { get { return _items.Count; } }
		public override object SyncRoot { get { return _items.SyncRoot; } }

		public override int Add(object value) { return _items.Add((OleDbParameter)value); }
		public override void AddRange(Array values) { foreach (object v in values) Add(v); }
		public override void Clear() { _items.Clear(); }
		public override bool Contains(object value) { return _items.Contains(value); }
		public override bool Contains(string value) { return IndexOf(value) != -1; }
		public override void CopyTo(Array array, int index) { _items.CopyTo(array, index); }
		public override IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
		public override int IndexOf(object value) { return _items.IndexOf(value); }
		public override void Insert(int index, object value) { _items.Insert(index, (OleDbParameter)value); }
		public override void Remove(object value) { _items.Remove(value); }
		public override void RemoveAt(int index) { _items.RemoveAt(index); }
		public override void RemoveAt(string parameterName) { RemoveAt(IndexOf(parameterName)); }
		protected override DbParameter GetParameter(int index) { return (DbParameter)_items[index]; }
		protected override DbParameter GetParameter(string parameterName) { return GetParameter(IndexOf(parameterName)); }
		protected override void SetParameter(int index, DbParameter value) { _items[index] = (OleDbParameter)value; }
		protected override void SetParameter(string parameterName, DbParameter value) { SetParameter(IndexOf(parameterName), value); }

		public override int IndexOf(string parameterName)
		{
			for (int i = 0; i < _items.Count; i++)
			{
				if (((OleDbParameter)_items[i]).ParameterName == parameterName)
				{
					return i;
				}
			}
			return -1;
		}
	}
}
