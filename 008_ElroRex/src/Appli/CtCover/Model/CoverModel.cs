/*
 * Options for how self weight and rockfall weight get their values: computed or entered.
 */
namespace ElroRex.CtCover
{
    public enum ECover自重計算
    {
        自動,
        単位面積当り入力
    }

    public enum ECover落石重量入力
    {
        単位面積重量入力,
        単位面積重量計算,
        /// <summary>
        /// 落石重量を落石幅落石ぬ単位であらかじめ求めている場合
        /// </summary>
        スパン毎指定
    }
}
