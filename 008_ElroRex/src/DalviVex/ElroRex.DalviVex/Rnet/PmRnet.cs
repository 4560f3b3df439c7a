using Symerix;

namespace ElroRex.DalviVex.Rnet
{
    /// <summary> フューセッカナスネットパラメータ値一覧 </summary>
    // =============================================
    public class PmRnet
    {
        #region - Public Fields (Common) -
        /// <summary> ロープ種類列挙 </summary>
        public static VmE<EFusetskRope> Enumロープ種類 = new VmE<EFusetskRope>(EFusetskRope.φ12);

        /// <summary> 表面処理列挙 </summary>
        public static VmE<EFusetskSurface> Enum表面処理 = new VmE<EFusetskSurface>(EFusetskSurface.G);
        #endregion

        #region - Public Fields (Input) -
        /// <summary> ブロック数 </summary>
        public static VmI ブロック数 = new VmI(2, 2, 1000);

        //- Begin GroupBox -
        /// <summary> 領域サイズ (m) </summary>
        public static VmD 領域サイズ = new VmD(-1.71e+308, 1, 0, 9999);

        /// <summary> ロープ本数 </summary>
        public static VmD ロープ本数 = new VmD(-1.71e+308, 0, 0, 3);

        /// <summary> ブロック面積 (m^2) </summary>
        public static VmD ブロック面積 = new VmD(-1.71e+308, 0, -1.71e+308, -1.71e+308);

        /// <summary> μ </summary>
        public static VmD μ = new VmD(0.5, 2, 0, 1);
        //- End GroupBox

        /// <summary> ロープ仕様 </summary>
        public static VmS RopeName = new VmS();

        /// <summary> グリップ名称 </summary>
        public static VmS GripName = new VmS();

        /// <summary> アンカーフラグ </summary>
        public static VmB FlgAnchor = new VmB(true);

        /// <summary> アンカー名称 </summary>
        public static VmS AanchorName = new VmS();

        /// <summary> 固定端側のロープ長さ (m) </summary>
        public static VmD RopeLength = new VmD(-1.71e+308, 1, 0, 9999.9);

        /// <summary> アンカー比率 (%) </summary>
        public static VmD AnchorRatio = new VmD(-1.71e+308, 0, 0, 100);

        /// <summary> アンカー索数 </summary>
        public static VmD AnchorCount = new VmD(-1.71e+308, 0, EFrac.Ceiling, -1.71e+308, -1.71e+308);

        /// <summary> ロープ仕様割増係数 </summary>
        public static VmD RopePremiumFactor = new VmD(-1.71e+308, 2, -1.71e+308, -1.71e+308);

        /// <summary> ロープ中心を地面に投影した位置と固定端との距離 (m) </summary>
        public static VmD A = new VmD(-1.71e+308, 1, -1.71e+308, -1.71e+308);

        /// <summary> ロープ横方向間隔 (m) </summary>
        public static VmD W1 = new VmD(-1.71e+308, 2, -1.71e+308, -1.71e+308);

        /// <summary> ロープ長さ (m) </summary>
        public static VmD L = new VmD(-1.71e+308, 1, -1.71e+308, -1.71e+308);

        /// <summary> 各ロープにかかる荷重割合 </summary>
        public static VmD f = new VmD(-1.71e+308, 1, -1.71e+308, -1.71e+308);

        /// <summary> ロープにかかる張力A (kN) </summary>
        public static VmD TRa = new VmD(-1.71e+308, 1, -1.71e+308, -1.71e+308);

        /// <summary> ロープにかかる張力B (kN) </summary>
        public static VmD TRb = new VmD(-1.71e+308, 1, -1.71e+308, -1.71e+308);

        /// <summary> ロープにかかる張力A+B (kN) </summary>
        public static VmD Tall = new VmD(-1.71e+308, 1, -1.71e+308, -1.71e+308);

        /// <summary> ばね定数 (kN/m) </summary>
        public static VmD K = new VmD(-1.71e+308, 3, -1.71e+308, -1.71e+308);

        /// <summary> 固定端の沈下量 (m) </summary>
        public static VmD W2 = new VmD(-1.71e+308, 3, 0.01, 99.99);

        /// <summary> 腹付側水平移動量 (m) </summary>
        public static VmD Wa = new VmD(-1.71e+308, 3, -1.71e+308, -1.71e+308);

        /// <summary> 垂直方向の沈下量 (m) </summary>
        public static VmD w = new VmD(-1.71e+308, 3, -1.71e+308, -1.71e+308);

        /// <summary> 根入長 (mm) </summary>
        public static VmD 根入長 = new VmD(900, 0, 0, 10000);

        /// <summary> 飛来物が当たるロープ長さ (mm) </summary>
        public static VmD La = new VmD(-1.71e+308, 0, -1.71e+308, -1.71e+308);

        /// <summary> 衝突するロープ最大長さ (mm) </summary>
        public static VmD da = new VmD(-1.71e+308, 0, 0, 500);

        /// <summary> 最終吸収ストローク定数 τ × Tto (m) </summary>
        public static VmD τ = new VmD(0.48, 2, 0, 9.99);

        /// <summary> 全ロープエネルギー (kN・m) </summary>
        public static VmD R1N = new VmD(-1.71e+308, 0, -1.71e+308, -1.71e+308);

        /// <summary> 設計評価エネルギー容量 (kN・m) </summary>
        public static VmD R1 = new VmD(-1.71e+308, 1, EFrac.Floor, -1.71e+308, -1.71e+308);

        /// <summary> 抵抗吸収ストローク定数 (m) </summary>
        public static VmD τa = new VmD(1.6, 1, 0, 9.9);

        /// <summary> 全ロープエネルギー (kN・m) </summary>
        public static VmD R2N = new VmD(-1.71e+308, 0, -1.71e+308, -1.71e+308);

        /// <summary> 設計評価エネルギー容量 (kN・m) </summary>
        public static VmD R2 = new VmD(-1.71e+308, 1, -1.71e+308, -1.71e+308);

        /// <summary> 基礎部アウトリガーの移動量 (mm) </summary>
        public static VmD Wb = new VmD(-1.71e+308, 2, EFrac.Ceiling, -1.71e+308, -1.71e+308);

        /// <summary> アウトリガー先端部の水平移動量 (mm) </summary>
        public static VmD Wt = new VmD(-1.71e+308, 2, EFrac.Ceiling, -1.71e+308, -1.71e+308);

        /// <summary> 衝突荷重 (kN) </summary>
        public static VmD T = new VmD(-1.71e+308, 2, EFrac.Ceiling, -1.71e+308, -1.71e+308);

        /// <summary> (R1N - R1) / 2 （m) </summary>
        public static VmD MaxWtT = new VmD(-1.71e+308, 2, -1.71e+308, -1.71e+308);

        /// <summary> 衝突荷重値 (kN) </summary>
        public static VmD 荷重面積 = new VmD(-1.71e+308, 0, -1.71e+308, -1.71e+308);
        #endregion
    }
}
