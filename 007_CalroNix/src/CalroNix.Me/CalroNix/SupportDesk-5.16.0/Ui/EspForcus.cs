/*
 * Three states: None, which is the zero value and so the default, then Simple and Red.
 */
namespace CalroNix
{
	public enum EspForcus
	{
		None,
		Simple,
		Red,
	}
}
