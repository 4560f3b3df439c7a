/*
 * Holds the table read/save options: Shift_JIS is on by default and the separator is a comma.
 * Clone copies them memberwise.
 */
namespace Symerix.Data
{
	/// <summary>データ表読み込み保存オプション</summary>
	public class OptionTable
	{
		/// <summary>shift_jis フラグ</summary>
		/// <remarks>空値はutf-8</remarks>
		public bool FlgShiftJis { get; set; } = true;

		/// <summary>区切文字</summary>
		public char Separator { get; set; } = ',';

		/// <summary>複製の作成</summary>
		public OptionTable Clone()
		{
			return (OptionTable)MemberwiseClone();
		}
	}
}
