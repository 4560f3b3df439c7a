/*
 * Holds one shared set of values as public static fields that are never readonly: input flags,
 * lengths, angles, rope and wire-mesh selections, safety factors, and the computed energies,
 * forces, tensions and weights. Any code in the program can read or replace each field, and a
 * value stays until something overwrites it. Static initializers run once, in textual order, when
 * the class is first used.
 */
using Symerix;

namespace ElroRex.CtPocket
{
    public static class PmPocket
    {
        public static VmB Flgβ = new VmB(false); /// 通常カバーから連続する場合はチェック
        /// <summary>
        /// Most numeric fields pass -1.71e+308 as their first argument. Inputs such as L then give
        /// a finite pair like 0.01 and 999.99 as the last two arguments.
        /// </summary>
        public static VmD L  /// 要求高さ(m)
            =new VmD(-1.71e+308, 2, EFrac.R, 0.01, 999.99);
        public static VmD Li  /// グラウンドアンカー自由長(m)
            =new VmD(-1.71e+308, 2, EFrac.R, 0.01, 999.99);
        public static VmD L1  /// 土かぶり(m)
            = new VmD(-1.71e+308, 2, EFrac.R, 0.01, 999.99);
        public static VmD lR  /// 横ロープ・補強ロープ-落石衝突点距離(m)
            = new VmD(-1.71e+308, 2, EFrac.R, 0.01, 99.99);
        public static VmD Betap  /// 地形傾き(度)
            = new VmD(-1.71e+308,2, EFrac.R, 0, 90);
        public static VmE<EpillerAngle> PillerAngle  /// 支柱建込角
            = new VmE<EpillerAngle>(EpillerAngle.斜面に対して90度);
        /// <summary>
        /// This takes whatever PmEnergy.Theta holds at the moment this class initializes. If
        /// PmEnergy.Theta is later assigned a new instance, PillerTheta still refers to the earlier
        /// one.
        /// </summary>
        public static VmD PillerTheta = PmEnergy.Theta;   /// 斜面勾配(度)
        public static VmD h = new VmD(-1.71e+308, 2, EFrac.R, 0.01, 99.99);  /// 吊マンのランニングロープ掛かり長(m)95mmロープの指定で3m指定
        public static VmD l = new VmD(-1.71e+308, 2, EFrac.R, 0.01, 99.99);  /// ロープ降下量(m)、ランニングロープ繰り出し量　95mmロープの指定で6m指定=l
        public static VmD lp   /// 支柱軸長さの和(m)
            = new VmD(-1.71e+308, 2, EFrac.R, 0.01, 9.99);
        public static VmS HtypesteelName  /// 支柱形状種別
            = new VmS("H-100×100×6.0×8");
        /// <summary>
        /// Both method selectors start from fixed enum defaults, so a calculation that never sets
        /// them runs with these choices.
        /// </summary>
        public static VmE<EelMethod> EnumEL = new VmE<EelMethod>(EelMethod.エネルギー差考慮有範囲制限);
        public static VmE<EendMethod> EnumEnD = new VmE<EendMethod>(EendMethod.球換算);
        /// <summary>
        /// d and スパン数 carry the same comment but are built differently. d passes 2, EFrac.R and the
        /// pair 0 to 99.9, while スパン数 passes 0, EFrac.L and -1.71e+308 in both of the last two
        /// arguments.
        /// </summary>
        public static VmD d = new VmD(-1.71e+308, 2, EFrac.R, 0, 99.9);  /// 吊マンのスパン数=WireMesh数
        public static VmD スパン数 = new VmD(-1.71e+308, 0, EFrac.L, -1.71e+308, -1.71e+308);  /// 吊マンのスパン数=WireMesh数
        public static VmS WiremeshName= new VmS("");   /// 使用金網の選択
        public static VmB Flg横補強ロープを考慮する = new VmB(true);
        public static VmS WireropeHName= new VmS("");   /// 横ロープ規格
        public static VmS WireropeVName= new VmS("");   /// 吊ロープ規格
        public static VmS WireropeSubName= new VmS("");   /// 横補強ロープ規格
        public static VmD E_r  /// 反発係数
            = new VmD(1, 3, EFrac.R, 0, 9.999);
        public static VmI E_p  /// 横ロープ等段数
            = new VmI(5, 0, 10);
        public static VmD T0  /// 横ロープ設計張力
            = new VmD(5.0, 1, EFrac.R, 0, 999.9);
        public static VmD T0d  /// 横ロープ設計減衰張力
            = new VmD(5.0, 1, EFrac.R, 0, 999.9);
        /// <summary>
        /// Enumt0d defaults to 任意入力 and sits alongside T0d, whose default is 5.0.
        /// </summary>
        public static VmE<Et0dMethod> Enumt0d = new VmE<Et0dMethod>(Et0dMethod.任意入力);
        /// <summary>
        /// The two safety factors use EFrac.R2, as the energy fields do, while most other inputs
        /// use EFrac.R.
        /// </summary>
        public static VmD 横ロープ安全率 = new VmD(2.0, 1, EFrac.R2, 0, 999.9);  /// 横ロープ安全率
        public static VmD 吊ロープ安全率  /// 吊ロープ安全率
            = new VmD(3.0, 1, EFrac.R2, 0, 999.9);
        public static VmD Wp  /// 衝突エネルギー計算質量
            = new VmD(-1.71e+308, 1, EFrac.R, 0, 999.9);
        public static VmB FlgEtLimit150 = new VmB(true);
        public static VmD ET
            = new VmD(-1.71e+308, 1, EFrac.R2, -99999999.9, 99999999.9);
        public static VmD EN = new VmD(-1.71e+308, 1, EFrac.R2, -9999.9, 9999.9);
        /// <summary>
        /// ER, EP, EHR, EL, P and R pass -1.71e+308 in both of the last two arguments, the same
        /// pattern as the other computed values.
        /// </summary>
        public static VmD ER  // パネル反発後エネルギー
            = new VmD(-1.71e+308, 1, EFrac.R2, -1.71e+308, -1.71e+308);
        public static VmD EP  // 支柱移動関係エネルギー
            = new VmD(-1.71e+308, 1, EFrac.R2, -1.71e+308, -1.71e+308);
        public static VmD EHR = new VmD(-1.71e+308, 1, EFrac.R2, -1.71e+308, -1.71e+308);  // 横ロープ関係エネルギー
        public static VmD EL = new VmD(-1.71e+308, 1, EFrac.R2, -1.71e+308, -1.71e+308);  // 吊ロープ関係エネルギー
        public static VmD EW  /// 金網（M）のエネルギー
            = new VmD(-1.71e+308, 1, EFrac.L, -9999999.9, 9999999.9);
        public static VmD P  // 衝突力
            = new VmD(-1.71e+308, 3, EFrac.R, -1.71e+308, -1.71e+308);
        public static VmD WiremeshNumber  //// 金網（M）のフープ応力 h/(A*K)の式では1となる
            = new VmD(-1.71e+308, 1, EFrac.R, 0, 99999.9);
        /// <summary>
        /// FlgWNinput starts false. Its name pairs it with WN and WiremeshNumber, but nothing shown
        /// here links them.
        /// </summary>
        public static VmB FlgWNinput = new VmB(false);
        public static VmD R  // 支柱限界反力
            = new VmD(-1.71e+308, 3, EFrac.R, -1.71e+308, -1.71e+308);
        public static VmD T  // 横ロープ初期張力
            = new VmD(-1.71e+308, 3, EFrac.R, 0.001, 9999.999);
        public static VmD THR  /* 計算値：横ロープ張力*/
            = new VmD(-1.71e+308, 3, EFrac.R, -1.71e+308, -1.71e+308);
        /// <summary>
        /// 横ロープ本数
        /// </summary>
        public static VmD WireropeHNumber
            = new VmD(-1.71e+308, 1, EFrac.R, 0, 9999.9);
        /// <summary>
        /// WireropeVNumber and WireropeSubNumber repeat the WireropeHNumber arguments exactly,
        /// matching the three rope-name strings declared above.
        /// </summary>
        public static VmD WireropeVNumber
            = new VmD(-1.71e+308, 1, EFrac.R, 0, 9999.9);
        public static VmD WireropeSubNumber
            = new VmD(-1.71e+308, 1, EFrac.R, 0, 9999.9);
        public static VmD TotalWeight  /// 計算値
             = new VmD(-1.71e+308, 3, EFrac.R, -1.71e+308, -1.71e+308);
        public static VmD WN  //// 計算値 
            = new VmD(-1.71e+308, 3, EFrac.R, 0, 999.999);
        /// <summary>
        /// Weight is bounded by 0 and 9999.999, while TotalWeight passes -1.71e+308 at both ends.
        /// </summary>
        public static VmD Weight
            = new VmD(-1.71e+308, 3, EFrac.R, 0, 9999.999);
    }
}
