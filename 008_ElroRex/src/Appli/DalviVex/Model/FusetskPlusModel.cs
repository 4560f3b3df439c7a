/*
 * Plus-series selectors for type, kind, part, check target, allowance and block mode. The Eparts,
 * Eblock and allowance enums share names with the Rnet ones in another namespace, so each
 * reference needs the right namespace.
 */
namespace ElroRex.DalviVex.Plus
{

    /// <summary>
    /// Ordered by kind, then rope, then surface G, Z, T. A member's value is kind×6 + rope×3 +
    /// surface, e.g. B12T = 6 + 0 + 2 = 8.
    /// </summary>
    public enum EPlusType
    {
        A12G,
        A12Z,
        A12T,
        A14G,
        A14Z,
        A14T,
        B12G,
        B12Z,
        B12T,
        B14G,
        B14Z,
        B14T
    }
    public enum EPlusKind
    {
        A,
        B,
    }


    /// <summary>
    /// ClipL through CoilD have the same values, 7 to 16, as in the Rnet Eparts.
    /// </summary>
    public enum Eparts
    {
        Block,
        RopeH,
        RopeV,
        AnchorG,
        AnchorK,
        AnchorD,
        Grip,
        ClipL,
        ClipS,
        TgripHL,
        TgripHR,
        TgripVD,
        TgripVU,
        CoilH,
        CoilV,
        CoilR,
        CoilD
    }
    public enum EPlus照査対象
    {
        /// <summary>
        /// There is no 補助ロープ member here, so from 十字アンカーグリップ on the values sit one lower than in
        /// ERnet照査対象.
        /// </summary>
        None, 主ロープ, 十字アンカーグリップ, 岩部アンカ, 土被り部アンカ, 土砂部アンカ
    }

    public enum EPlus許容選択
    {
        None, TA1, TA2, R1, R2,
    }
    public enum Eblock { None, Normal, Mesh }
}
