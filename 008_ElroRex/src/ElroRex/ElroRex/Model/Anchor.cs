/*
 * Anchor area enums, rockfall load choices and the IanchorBolt contract. Per-rope values come by
 * 吊, 横 or 縦. Loads and judgments take the six-value detail area, 張力記号 takes the three-value area,
 * and 結果_アンカ引抜 takes none.
 */
namespace ElroRex
{
    public enum EanchorArea
    {
        吊,
        横,
        縦,
    }

    /// <summary>
    /// Ordered area by area, rock before soil. value / 2 gives the EanchorArea and value % 2 the
    /// EanchorKind, e.g. 横土中 = 3 → 横 (1), 土中用 (1).
    /// </summary>
    public enum EanchorAreaDetail
    {
        吊岩盤,
        吊土中,
        横岩盤,
        横土中,
        縦岩盤,
        縦土中,
    }

    public enum EloadRockfall { FyとRの小さい方, Fy, R, 任意荷重 }

    public enum EloadType { Breaking, Tension }
}

namespace ElroRex.Model
{
    public interface IanchorBolt
    {
        ModelAnchorSet GetAnchors();
        double 吊ロープ破断荷重();
        double 横ロープ破断荷重();
        double 縦ロープ破断荷重();
        double 吊ロープ安全率_入力値();
        double 横ロープ安全率_入力値();
        double 縦ロープ安全率_入力値();
        /// <summary>
        /// The load type is read and set per detail area, so each of the six areas can hold
        /// Breaking or Tension independently.
        /// </summary>
        EloadType GetLoadType(EanchorAreaDetail areaDetail);
        void SetLoadType(EanchorAreaDetail areaDetail, EloadType loadType);
        double アンカ荷重(EanchorAreaDetail area);
        double アンカ荷重_最大(EanchorAreaDetail area);
        double 作用力(EanchorAreaDetail area);
        EJudge 結果_アンカ破断(EanchorAreaDetail area);
        EJudge 結果_アンカ引抜();
        string 張力記号(EanchorArea area);
    }
}

namespace ElroRex.Parts
{
    public enum EanchorKind
    {
        岩盤用,
        土中用,
    }
}
