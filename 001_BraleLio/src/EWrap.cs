/*
 * Shape text-wrapping choices; None is 0, the default value of the enum.
 */
namespace BraleLio
{
	/// <summary>図形の文字列の折り返し（なし、四角、上下）</summary>
	public enum EWrap
	{
		None,
		Square,
		TopBottom
	}
}
