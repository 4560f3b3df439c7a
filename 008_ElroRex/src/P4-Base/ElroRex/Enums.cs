/*
 * Common selector enums for counters, stones, judgments, anchors and snow load, and a cost
 * interface. Most carry no explicit values, so each member's number is its position from zero and
 * an unassigned field holds the first member.
 */
namespace ElroRex
{
    //-------------------------------
    // 共通
    //-------------------------------

    public enum EBookout
    {
        None,
        Select,
        MaxEnergy,
        Any
    }

    /// <summary>
    /// 不_ members (0 to 2) come before 可_ members (3 and 4), so the two groups split at value 3.
    /// </summary>
    public enum ECalcbook
    {
        不_未設定,
        不_計算書がない工法,
        不_岩塊未選択,
        可_岩塊の計算書,
        可_領域の計算書
    }

    /// <summary>
    /// 算定工の分類
    /// </summary>
    public enum ECounterClass
    {
        未設定,
        予防工,
        防護工,
        その他
    }

    /// <summary>
    /// 未設定 is 0 here and in ECounterClass, so an unassigned field reads as unset.
    /// </summary>
    public enum ECounterType
    {
        未設定,
        掛工アンカ,
        掛工ボルト,
        ロープ伏工,
        覆式落石防護網工,
        除去工,
        ポケット式防護網,
        落石防護擁壁,
        落石防護柵擁壁,
        落石防護柵土中,
        特殊工法,
        無視
    }

    /// <summary>
    /// 石塊の姿勢
    /// </summary>
    public enum EStonePosture
    {
        浮石,
        転石,
        他,
    }

    /// <summary>
    /// 落石計画高
    /// </summary>
    public enum EStoneEnergyInputMethod
    {
        /// <summary>
        /// 落石想定斜面（傾斜・のり長）による作用高さ
        /// </summary>
        水平距離,
        /// <summary>
        /// 落石想定角度
        /// </summary>
        角度,
        /// <summary>
        /// 未設定 is last (2), not first, so an unassigned field of this type reads as 水平距離.
        /// </summary>
        未設定
    }

    public enum EStoneForm
    {
        球体,
        直方体,
        円柱,
        楕円体,
        体積入力,
        重量入力,
        /// <summary>
        /// As above, an unassigned field reads as 球体 (0), not 未設定 (6).
        /// </summary>
        未設定
    }

    /// <summary>
    /// 判定結果
    /// </summary>
    public enum EJudge
    {
        /// <summary>
        /// Impossible is 0, the value of an unassigned result.
        /// </summary>
        Impossible,// 不可
        NoGood,    // ＮＧ
        Good,      // ＯＫ
        Unnecessary//不要
    }

    /// <summary>
    /// The first four share names and values 0 to 3 with EJudge, so a cast keeps them. Remove (4)
    /// and Ignore (5) have no EJudge counterpart.
    /// </summary>
    public enum EJudgeForView
    {
        Impossible,
        NoGood,
        Good,
        Unnecessary,
        Remove,
        Ignore
    }

    public enum EanchorCalcTv
    {
        作用力,
        角度を考慮,
        直接入力
    }

    public enum EanchorPattern
    {
        吊横,
        縦横,
        吊横縦,
        横
    }

    public enum EautoAnchor
    {
        同一選択,
        個々選択
    }

    public enum EautoTarget
    {
        判定が未,
        判定がOK以外,
        全て
    }

    public enum EsnowLoad
    {
        Auto,
        Input
    }

    /// <summary>
    /// Implementers report their ECounterType and create, update or return a CostEstimate.
    /// </summary>
    public interface Icost
    {
        ECounterType GetCounterType();
        void CostCreate();
        void CostUpdate();
        Estimate.CostEstimate GetCost();
        void FirstCostCreate();
    }

}
