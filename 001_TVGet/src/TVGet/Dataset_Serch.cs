//------------------------------------------------------------------------------
// 型指定されたデータセット Dataset_Serch（テーブル SerchProgram）
// 列の並びは TVProgram.mdb の SerchProgram と同じ。コードは列を番号でも読む。
//------------------------------------------------------------------------------

namespace TVGet
{
	/// <summary>
	/// 番組データのデータセット
	/// </summary>
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class Dataset_Serch : System.Data.DataSet
	{
		/// <summary>
		/// The only table in the set; it is created once in InitClass and exposed through
		/// SerchProgram.
		/// </summary>
		private SerchProgramDataTable tableSerchProgram;

		public Dataset_Serch()
		{
			this.BeginInit();
			this.InitClass();
			this.EndInit();
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
		public SerchProgramDataTable SerchProgram
		{
			get
			{
				return this.tableSerchProgram;
			}
		}

		private void InitClass()
		{
			this.DataSetName = "Dataset_Serch";
			this.tableSerchProgram = new SerchProgramDataTable();
			// Adding the table to Tables also makes it reachable by the name "SerchProgram", which
			// FormAddData passes to the adapter's Update.
			base.Tables.Add(this.tableSerchProgram);
		}

		/// <summary>
		/// 番組テーブル
		/// </summary>
		public class SerchProgramDataTable : System.Data.DataTable
		{
			private System.Data.DataColumn columnID;

			public SerchProgramDataTable()
			{
				this.TableName = "SerchProgram";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			private void InitClass()
			{
				// The ID column is kept in a field because the constraint and auto-increment
				// settings below refer to it.
				this.columnID = new System.Data.DataColumn("ID", typeof(int), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnID);
				// Columns after ID keep their positions only while this order is unchanged.
				// Inserting or moving a column shifts the index of every column after it.
				base.Columns.Add(new System.Data.DataColumn("重要度", typeof(int), null, System.Data.MappingType.Element));
				base.Columns.Add(new System.Data.DataColumn("延長フラグ", typeof(int), null, System.Data.MappingType.Element));
				base.Columns.Add(new System.Data.DataColumn("チャンネル番号", typeof(string), null, System.Data.MappingType.Element));
				base.Columns.Add(new System.Data.DataColumn("放送局名", typeof(string), null, System.Data.MappingType.Element));
				// The start and end columns are both DateTime; FormAddData stores a full date and
				// time in each.
				base.Columns.Add(new System.Data.DataColumn("放送開始日時", typeof(System.DateTime), null, System.Data.MappingType.Element));
				base.Columns.Add(new System.Data.DataColumn("終了時刻", typeof(System.DateTime), null, System.Data.MappingType.Element));
				base.Columns.Add(new System.Data.DataColumn("番組名", typeof(string), null, System.Data.MappingType.Element));
				base.Columns.Add(new System.Data.DataColumn("内容", typeof(string), null, System.Data.MappingType.Element));
				base.Columns.Add(new System.Data.DataColumn("ジャンル", typeof(string), null, System.Data.MappingType.Element));
				base.Columns.Add(new System.Data.DataColumn("URL", typeof(string), null, System.Data.MappingType.Element));
				// FormAddData writes a keyword node's FullPath followed by a comma here, for
				// example "A\B,". A row added with no keyword chosen leaves it null.
				base.Columns.Add(new System.Data.DataColumn("検索結果", typeof(string), null, System.Data.MappingType.Element));
				base.Columns.Add(new System.Data.DataColumn("放送ジャンル", typeof(string), null, System.Data.MappingType.Element));
				base.Columns.Add(new System.Data.DataColumn("実行結果", typeof(int), null, System.Data.MappingType.Element));
				base.Columns.Add(new System.Data.DataColumn("コメント", typeof(string), null, System.Data.MappingType.Element));
				base.Columns.Add(new System.Data.DataColumn("放送局名2", typeof(string), null, System.Data.MappingType.Element));
				base.Columns.Add(new System.Data.DataColumn("文字列1", typeof(string), null, System.Data.MappingType.Element));
				base.Columns.Add(new System.Data.DataColumn("文字列2", typeof(string), null, System.Data.MappingType.Element));
				base.Columns.Add(new System.Data.DataColumn("数値列1", typeof(int), null, System.Data.MappingType.Element));
				base.Columns.Add(new System.Data.DataColumn("数値列2", typeof(int), null, System.Data.MappingType.Element));
				// The true flag makes ID the primary key. Rows.Find can then look up by ID, and
				// adding a row with an ID already present throws.
				this.Constraints.Add(new System.Data.UniqueConstraint("Constraint1", new System.Data.DataColumn[] {
								this.columnID}, true));
				// データベースの ID（オートナンバー）と同じく 1 から、読み込んだ最大の次から振る。
				// 追加した行は Update の後もデータベースと同じ ID なので、読み直さずに続けて変更できる。
				this.columnID.AutoIncrement = true;
				// Example: after rows with IDs up to 40 are loaded, the next NewRow gets ID 41.
				this.columnID.AutoIncrementSeed = 1;
				this.columnID.AllowDBNull = false;
				this.columnID.Unique = true;
			}
		}
	}
}
