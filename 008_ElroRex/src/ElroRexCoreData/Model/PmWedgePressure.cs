/*
 * Static VmD descriptors, one per quantity named by its field, built with the same constructor
 * pattern as Pm柵かぶり and PmTemporary. l, X, λ and XE pass VmD.UVALUE as their last two arguments,
 * where ω through b pass numeric figures. As static fields they are single shared instances, so
 * every reader sees the same descriptor and any reassignment is seen everywhere.
 */
using Symerix;

namespace ElroRex.Model
{
    public class PmWedgePressure
    {
        public static VmD ω = new VmD(VmD.UVALUE, 1, EFrac.F3, 0.0, 90.0);//崩壊面角
        public static VmD θe = new VmD(VmD.UVALUE, 3, EFrac.F3, 0, 90.0);
        public static VmD θn = new VmD(VmD.UVALUE, 3, EFrac.F3, 0, 90.0);
        public static VmD P = new VmD(VmD.UVALUE, 3, EFrac.F3, 0, 9999.999);
        public static VmD PH = new VmD(VmD.UVALUE, 3, EFrac.F3, 0, 9999.999);
        public static VmD PV = new VmD(VmD.UVALUE, 3, EFrac.F3, 0, 9999.999);
        public static VmD A = new VmD(VmD.UVALUE, 4, EFrac.F3, 0, 999.9999);
        public static VmD W = new VmD(VmD.UVALUE, 3, EFrac.F3, 0, 9999.999);
        public static VmD V = new VmD(VmD.UVALUE, 3, EFrac.F3, 0, 9999.999);
        public static VmD b = new VmD(VmD.UVALUE, 3, EFrac.F3, 0, 9999.999);
        public static VmD l = new VmD(VmD.UVALUE, 3, EFrac.F3, VmD.UVALUE, VmD.UVALUE);
        public static VmD X = new VmD(VmD.UVALUE, 3, EFrac.F3, VmD.UVALUE, VmD.UVALUE);
        public static VmD λ = new VmD(VmD.UVALUE, 3, EFrac.F3, VmD.UVALUE, VmD.UVALUE);
        public static VmD XE = new VmD(VmD.UVALUE, 3, EFrac.F3, VmD.UVALUE, VmD.UVALUE);
    }
}
