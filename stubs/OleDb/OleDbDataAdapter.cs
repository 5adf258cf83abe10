// 代役: System.Data.OleDb の OleDbDataAdapter（Jet OLE DB プロバイダ）。
// Fill と Update の行の扱い（TableMappings、引数の SourceColumn・SourceVersion・SourceColumnNullMapping）は
// DbDataAdapter のものをそのまま使う。
using System.Data.Common;

namespace System.Data.OleDb
{
	public sealed class OleDbDataAdapter : DbDataAdapter
	{
	}
}
