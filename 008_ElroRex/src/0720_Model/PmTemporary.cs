/*
 * Holds the one VmD descriptor that ModelTemporary uses to normalize the モノレール運搬 quantity.
 */
using Symerix;
using ElroRex.Estimate;

namespace ElroRex.Model
{
    public class PmTemporary
    {
        public static VmD Volume
            = new VmD(VmD.UVALUE, 1, EFrac.F3, 0.0, 99999999.0);
    }
}
