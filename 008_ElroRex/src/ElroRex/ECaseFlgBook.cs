/*
 * Bit numbers 0–3 in Case.FlgSelect; for example, 出力 = 3 is mask 1 << 3 = 8.
 */
namespace ElroRex
{
    /// <summary>
    /// 検討ケースのフラグ(Case.FlgSelect)のビット番号
    /// </summary>
    public enum ECaseFlgBook
    {
        検討結果一覧 = 0,
        計算一覧 = 1,
        見積 = 2,
        出力 = 3,
    }
}
