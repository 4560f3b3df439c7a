namespace CalroNix
{
	public enum EfmMode
	{
		/// <summary>
		/// Mode 編集
		/// </summary>
		編集,

		選択,
	}
}
