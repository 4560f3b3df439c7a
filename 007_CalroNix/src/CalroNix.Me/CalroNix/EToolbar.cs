namespace CalroNix
{
	/// <summary>
	/// ツールバーのボタン（FsToolbarのアイコン順）
	/// </summary>
	public enum EToolbar
	{
		新規作成,
		開く,
		上書き保存,
		赤色説明文,
	}
}
