/*
 * Holds the shared inputs and outputs of the design-thrust calculation as static VmE and VmD
 * fields, with no methods of its own. The inputs carry the defaults and ranges from the table
 * above, and the outputs carry only an initial value and a second number. Because every field is
 * static, all code reading or writing PmFunder sees and changes one shared set of values.
 */
using System;
using Symerix;
using SeltaTro;
using ElroRex.Model;

namespace ElroRex.CtFunder {
    public class PmFunder {

        #region 推力計算

        //設計推力'---------------------------------------------------
        //パラメータ         備考                Default         変数名
        //==========================================================
        //基礎の形式         [単独基礎///連続基礎///菱形基礎]     [(0)連続基礎]     基礎形状
        //基礎幅             (m)//0.1～99.9       -             BaseWidth
        //D1                 (m)//0.1～99.9       -             D1
        //Df                 (m)//0.1～99.9       -             Df
        //CoefL			(-)//1.0～1.5        1.0           CoefL                                R3追加
        //単位体積重量(c)    F(kN/m3)//0～999.9   23            γc
        //圧縮強度(c)        σck(N/mm2)//0～999    18            σck
        //単位体積重量(s)    γs(kN/m3)//0～999.9  -             γs
        //内部摩擦角(s)      φs(°)//0～90         -             φs
        //粘着力(s)          Cs(kN/m2)//0～999.999  -           Cs
        //====================//====================//====================

        public static VmE<EbaseForm> 基礎形状 = new(EbaseForm.連続基礎);
        /// <summary>
        /// Each input passes the table's range as its last two arguments, here 0.1 to 99.9. Where
        /// the table lists no default, the first argument is -1.71E+308 rather than a real value.
        /// </summary>
        public static VmD BaseWidth = new(-1.71E+308, 1, EFrac.Cell, 0.1, 99.9);
        public static VmD D1 = new(-1.71E+308, 1, EFrac.Cell, 0.1, 99.9);
        /// <summary>
        /// Df takes 2 as its second argument where BaseWidth and D1 take 1, although all three
        /// share the same 0.1 to 99.9 range.
        /// </summary>
        public static VmD Df = new(-1.71E+308, 2, EFrac.Cell, 0.1, 99.9);
        /// <summary>
        /// CoefL starts at 1 and is limited to 1 to 1.5, matching the table row.
        /// </summary>
        public static VmD CoefL = new VmD(1, 1, EFrac.Cell, 1, 1.5);
        public static VmD γc = new VmD(23, 1, EFrac.Cell, 0, 999.9);
        public static VmD σck = new VmD(18, 0, EFrac.Cell, 0, 999);
        public static VmD γs = new VmD(-1.71E+308, 1, EFrac.Cell, 0, 999.9);
        public static VmD φs = new VmD(-1.71E+308, 1, EFrac.Cell, 0, 90);
        public static VmD Cs = new VmD(-1.71E+308, 1, EFrac.Cell, 0, 999.999);

        //<出力>設計推力'---------------------------------------------------
        public static VmD Le =new VmD(-1.71E+308, 2);
        /// <summary>
        /// Outputs pass no range arguments and start from -1.71E+308, as inputs without a default
        /// do.
        /// </summary>
        public static VmD Wc = new VmD(-1.71E+308, 3);
        public static VmD H0 = new VmD(-1.71E+308, 3);
        public static VmD apg = new VmD(-1.71E+308, 1);
        public static VmD Pr = new VmD(-1.71E+308, 3);
        public static VmD Hp = new VmD(-1.71E+308, 3);
        public static VmD M = new VmD(-1.71E+308, 3);
        public static VmD Zo = new VmD(-1.71E+308, 3);
        public static VmD Kp1 = new VmD(-1.71E+308, 3);
        public static VmD Kp2 = new VmD(-1.71E+308, 3);
        public static VmD Kp = new VmD(-1.71E+308, 3);
        public static VmD DfpD = new VmD(-1.71E+308, 3);
        public static VmD α = new VmD(-1.71E+308, 3);
        public static VmD Rb = new VmD(-1.71E+308, 3);
        public static VmD Pb = new VmD(-1.71E+308, 3);
        public static VmD lo = new VmD(-1.71E+308, 3);
        public static VmD Pp = new VmD(-1.71E+308, 3);
        public static VmD Mo = new VmD(-1.71E+308, 3);
        public static VmD Mr = new VmD(-1.71E+308, 3);
        public static VmD y = new VmD(-1.71E+308, 3);
        public static VmD Mp = new VmD(-1.71E+308, 3);
        /// <summary>
        /// Fs and Fsh are the only outputs that pass EFrac.Half; the other outputs leave that
        /// argument out.
        /// </summary>
        public static VmD Fs = new VmD(-1.71E+308, 3, EFrac.Half);
        public static VmD Pw = new VmD(-1.71E+308, 3);
        public static VmD Fsh = new VmD(-1.71E+308, 3, EFrac.Half);


        #endregion

    }
}
