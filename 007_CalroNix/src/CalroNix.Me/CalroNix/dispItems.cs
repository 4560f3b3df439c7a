/*
 * Eight display items are numbered from zero, and the trailing Count equals eight.
 */
namespace CalroNix
{
	/// <summary>
	/// 落石データ表示の表示内容を表わす列挙型
	/// </summary>
	public enum EdispItems
	{
		形態,

		安定度,

		サイズ,

		標高,

		重量,

		道路面E,

		落石E,

		EW印,

		Count,
	}
}
