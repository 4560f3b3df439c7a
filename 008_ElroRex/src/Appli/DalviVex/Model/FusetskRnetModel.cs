/*
 * Rnet-series selectors matching the Plus set, but with auxiliary rope and cross-grip parts.
 */
namespace ElroRex.DalviVex.Rnet
{
    /// <summary>
    /// Rnet-B12G
    /// </summary>
    public enum ERnetType
    {
        /// <summary>
        /// The value is rope×3 + surface in G, Z, T order, e.g. B14Z = 3 + 1 = 4.
        /// </summary>
        B12G = 0,
        B12Z = 1,
        B12T = 2,
        B14G = 3,
        B14Z = 4,
        B14T = 5,
    }

    public enum Eparts
    {
        Block,
        RopeH, RopeV,
        AnchorA, AnchorB,
        CrossGrip, CrossAnchorGrip,
        ClipL, ClipS,
        TgripHL, TgripHR, TgripVD, TgripVU,
        CoilH, CoilV,CoilR, CoilD,
    }

    /// <summary>
    /// 補助ロープ at 2 shifts 岩部アンカ to 4, one above its Plus counterpart.
    /// </summary>
    public enum ERnet照査対象
    {
        None, 主ロープ, 補助ロープ, 十字アンカーグリップ
        ,岩部アンカ,土被り部アンカ,土砂部アンカ
    }

    public enum ERnet許容選択
    {
        None, TA1, TA2, R1, R2
    }

    public enum Eblock { None, Normal, Mesh }
}
