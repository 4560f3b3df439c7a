namespace CalroNix
{
	/// <summary>
	/// 岩塊データのインポート種類の列挙型
	/// </summary>
	public enum EImportSone
	{
		クリア読込,
		上書き,
		追加
	}
}
