namespace XmlSettings
{
	/// <summary>
	/// キーワードツリーの１ノード（保存用）。
	/// </summary>
	public class TREE_NODE
	{
		//表示名
		public string Text;
		//アイコン 0～9:キーワードの重要度 10:フォルダ 11:開いたフォルダ
		public int Image;
		//開いているか
		public bool Expand;
		//子ノード
		public TREE_NODE[] Nodes = new TREE_NODE[0];
	}
}
