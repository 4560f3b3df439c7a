namespace CalroNix
{
	public enum EsupportIcon
	{
		/// <summary>
		/// 表示しない
		/// </summary>
		None,

		/// <summary>
		/// help
		/// </summary>
		Help,

		/// <summary>
		/// list
		/// </summary>
		List,

		/// <summary>
		/// Magnify
		/// </summary>
		Detail,

		Auto,
	}
}
