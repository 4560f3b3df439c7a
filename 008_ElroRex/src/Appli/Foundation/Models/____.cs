/*
 * Read-only contract for the values a covering check needs: action heights, allowable stresses,
 * dimensions and horizontal forces, as well as the base shape and the owning Counter.
 */
namespace ElroRex.Model
{
    /// <summary>
    /// 堆積地盤反力度
    /// </summary>

    public interface I柵かぶり
    {
        Counter ParentCounter { get; }

        /// <summary>
        /// 落石作用位置高さ
        /// </summary>
        /// <returns></returns>
        double Get作用高さ();

        /// <summary>
        /// 積雪時落石作用位置高さ
        /// </summary>
        /// <returns></returns>
        double Get積雪時作用高さ();

        double Getσca();

        double GetHw();

        double Getb();

        double Getτa();

        double Getd();

        double Gete();

        /// <summary>
        /// Paired with Get積雪時水平力, as Get作用高さ is with its snow variant.
        /// </summary>
        double Get水平力();

        double Get積雪時水平力();

        double Get天端幅();

        /// <summary>
        /// Uses the same EbaseForm as Ifence.Get基礎形状.
        /// </summary>
        EbaseForm Get基礎形状();

        double Get柵かぶりHs_d();
    }
}
