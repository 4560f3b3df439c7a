/*
 * Four independent method selectors, each numbered from zero in declared order.
 */
namespace ElroRex.CtPocket
{
    public enum EendMethod
    {
        短辺長,
        球換算,
    }

    public enum EpillerAngle
    {
        斜面に対して90度,
        水平に対して45度
    }

    public enum Et0dMethod
    {
        防護網と支柱重量,
        任意入力,
        /// <summary>
        /// 上記２つの大きい方 refers to the two members above it, so it must stay after them.
        /// </summary>
        上記２つの大きい方,
    }

    public enum EelMethod
    {
        エネルギー差考慮有範囲制限,
        エネルギー差考慮有,
        エネルギー差考慮無
    }
}
