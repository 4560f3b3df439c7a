using Symerix;

namespace ElroRex.CtWireA
{
    /// <summary>
    /// ワイヤロープ掛工精密検討用のパラメータ
    /// </summary>
    public class PmWireA
    {
        #region Input parameter
        /// <summary>
        /// 勾配[°]
        /// </summary>
        public static VmD Thita = new VmD(30.0, 1, EFrac.Down, 0.1, 90);

        /// <summary>
        /// ワイヤロープの安全率
        /// </summary>
        public static VmD WireropwFs = new VmD(3.0, 0, EFrac.Down, 0, 9);

        /// <summary>
        /// 地震波形の向きに対する岩塊の振動方向を表すパラメータ
        /// 往復を含めて、半振幅。
        /// また、法線方向をcosにもっていく表現ならsinを指定すること
        /// </summary>
        public static VmD kh = new VmD(0.14, 3, EFrac.Down, 0.001, 0.999);

        /// <summary>
        /// 摩擦を考慮する
        /// </summary>
        public static VmB Flg地山岩塊摩擦考慮 = new VmB(false);

        /// <summary>
        /// ワイヤの摩擦係数
        /// </summary>
        public static VmD MuWire = new VmD(0.5, 2, EFrac.Down, 0, 1);
        #endregion

        #region Out-put properties

        #region 結果_ワイヤロープ照査
        /// <summary>
        /// 名称
        /// </summary>
        public static VmS WireropeName = new VmS();
        /// <summary>
        /// 本数
        /// </summary>
        public static VmI WireropeNumber = new VmI(2, 1, 99);
        /// <summary>
        /// ロープ長さ
        /// </summary>
        public static VmD RopeLength = new VmD(VmD.NullValue, 1, EFrac.Down, 0.1, 999.9);
        /// <summary>
        /// ワイヤロープの1本あたりの破断荷重
        /// </summary>
        public static VmD Tb = new VmD(VmD.NullValue, 1, EFrac.Down, VmD.NullValue, VmD.NullValue);
        /// <summary>
        /// 1本あたりの応力
        /// </summary>
        public static VmD SigmaSa1 = new VmD(VmD.NullValue, 0, EFrac.Down, VmD.NullValue, VmD.NullValue);
        /// <summary>
        /// ワイヤロープ本数全部の応力
        /// </summary>
        public static VmD SigmaSa2 = new VmD(VmD.NullValue, 0, EFrac.Down, VmD.NullValue, VmD.NullValue);
        /// <summary>
        /// 岩塊より上方をクレーンで吊るす場合の重量Ws
        /// </summary>
        public static VmD S = new VmD(VmD.NullValue, 1, EFrac.Down, VmD.NullValue, VmD.NullValue);
        /// <summary>
        /// 静的荷重による1本あたりの張力Ps
        /// </summary>
        public static VmD Ps = new VmD(VmD.NullValue, 1, EFrac.Down, VmD.NullValue, VmD.NullValue);
        /// <summary>
        /// 地震時荷重による1本あたりの張力Pse
        /// </summary>
        public static VmD Pse = new VmD(VmD.NullValue, 1, EFrac.Down, VmD.NullValue, VmD.NullValue);
        /// <summary>
        /// 震度fy作った時の1本あたりの張力PsdPsd
        /// </summary>
        public static VmD Psd = new VmD(VmD.NullValue, 1, EFrac.Down, VmD.NullValue, VmD.NullValue);
        /// <summary>
        /// 岩塊を吊り上げた時のワイヤロープにかかる力T
        /// </summary>
        public static VmD T = new VmD(VmD.NullValue, 1, EFrac.Frac1, 0, 99999.9);
        /// <summary>
        /// ワイヤロープに作用できる力の上限値
        /// </summary>
        public static VmD Tlimit = new VmD(VmD.NullValue, 1, EFrac.Frac2, 0, 99999.9);
        #endregion

        #endregion
    }
}
