/*
 * Static VmD descriptors that Model柵かぶり uses: Normalize on every coefficient assignment and
 * derived value, and Initial when Clear resets the two coefficients. As static fields they are
 * shared by every Model柵かぶり instance, so a change to one descriptor affects all models at once.
 */
using Symerix;

namespace ElroRex.Model
{
    public class Pm柵かぶり
    {
        //入力
        public static VmD 水平力 = new VmD(VmD.UVALUE, 3, EFrac.F3, 0.000, 999.999);
        public static VmD 作用位置 = new VmD(VmD.UVALUE, 3, EFrac.F3, 0.000, 99.999);
        /// <summary>
        /// Clear reads the Initial of this descriptor and the next to reset the two coefficients.
        /// </summary>
        public static VmD 割増係数_曲モ = new VmD(1.5, 1, EFrac.F3, 0, 9.9);
        public static VmD 割増係数_押せ = new VmD(1.0, 1, EFrac.F3, 0, 9.9);
        //出力
        public static VmD l = new VmD(VmD.UVALUE, 3, EFrac.F3, 0, 9.999);
        public static VmD τkNpm = new VmD(VmD.UVALUE, 3, EFrac.F3, 0, 99999.999);
        /// <summary>
        /// Model柵かぶり normalizes both τ and τlimit with this descriptor.
        /// </summary>
        public static VmD τ = new VmD(VmD.UVALUE, 3, EFrac.F1, 0, 999.999);
        public static VmD d = new VmD(VmD.UVALUE, 1, EFrac.F3, 0.10, 99.9);
        public static VmD b = new VmD(VmD.UVALUE, 3, EFrac.F3, 0, 999.999);
        public static VmD Hw = new VmD(VmD.UVALUE, 3, EFrac.F3, 0, 9.999);
        public static VmD M = new VmD(VmD.UVALUE, 3, EFrac.F3, 0, 999.999);
        public static VmD σ = new VmD(VmD.UVALUE, 3, EFrac.F3, 0, 999.999);
        public static VmD σca = new VmD(VmD.UVALUE, 2, EFrac.F3, 0, 99.99);
        public static VmD σlimit = new VmD(VmD.UVALUE, 3, EFrac.F3, VmD.UVALUE, VmD.UVALUE);
    }
}
