/*
 * Defines one shared, process-wide set of parameter objects, one per named input or result value,
 * each built from constructor arguments whose meaning belongs to the Vm types. The fields are
 * static, so every reader in the program sees the same instances, and because they are not
 * readonly, assigning a new object to a field changes it for all later readers. Static
 * initializers run in textual order, once, before the class is first used.
 */
using Symerix;

namespace ElroRex.CtWireR
{
    public static class PmWireR
    {
        public static VmS WireropeName = new VmS();
        public static VmI WireropeNumber = new VmI(2, 1, 20);
        /// <summary>
        /// C# is case-sensitive, so pairs such as d and D, or tpa and Tpa, are separate fields and
        /// must not be merged or renamed to the same name.
        /// </summary>
        public static VmD WireropwFs = new VmD(2.0, 1, EFrac.Rate_High, 0, 9.9);
        public static VmD Tb = new VmD(-1.71e+308, 1, EFrac.Rate_High, 0, 999.9);
        public static VmS RevarName = new VmS("SD345");
        public static VmS dName = new VmS("");
        public static VmI d = new VmI(-2100000000, 1, 99);
        public static VmD D = new VmD(65, 0, EFrac.Rate_High, 0, 999);
        /// <summary>
        /// Fsa and Fsb, like SigmaSa1 and SigmaSa2, are built with identical arguments but are
        /// separate instances, so changing one does not affect the other.
        /// </summary>
        public static VmD Fsa = new VmD(2, 1, EFrac.Rate_High, 0.1, 9.9);
        public static VmD Fsb = new VmD(2, 1, EFrac.Rate_High, 0.1, 9.9);
        public static VmB FlgTension = new VmB(true);
        public static VmD SigmaCk = new VmD(24, 0, EFrac.Rate_High, 0, 999);
        public static VmD MuWire = new VmD(0.5, 2, EFrac.Rate_High, 0, 1.0);
        public static VmD kh = new VmD(0.14, 3, EFrac.Rate_High, 0.001, 0.999);
        public static VmD Thita = new VmD(30, 1, EFrac.Rate_High, 0.1, 90);
        /// <summary>
        /// The identifier contains non-ASCII letters, which C# allows; it must be referenced
        /// exactly as written.
        /// </summary>
        public static VmB Flg地山岩塊摩擦考慮 = new VmB(false);
        public static VmD SigmaSa1 = new VmD(-1.71e+308, 0, EFrac.Rate_High, 0.0, 9999.0);
        public static VmD SigmaSa2 = new VmD(-1.71e+308, 0, EFrac.Rate_High, 0.0, 9999.0);
        /// <summary>
        /// From here, many fields pass the same value as their first, fourth and fifth arguments
        /// and differ only in the second and third.
        /// </summary>
        public static VmD S = new VmD(-1.71e+308, 1, EFrac.Rate_High, -1.71e+308, -1.71e+308);
        public static VmD Ps = new VmD(-1.71e+308, 1, EFrac.Rate_High, -1.71e+308, -1.71e+308);
        public static VmD Pse = new VmD(-1.71e+308, 1, EFrac.Rate_High, -1.71e+308, -1.71e+308);
        public static VmD Psd = new VmD(-1.71e+308, 1, EFrac.Rate_High, -1.71e+308, -1.71e+308);
        /// <summary>
        /// T and TR use EFrac.Rate_Low and tpa uses EFrac.Rate_Middle, where most of the other
        /// double fields use Rate_High.
        /// </summary>
        public static VmD T = new VmD(-1.71e+308, 1, EFrac.Rate_Low, 0.0, 99999.9);
        public static VmD Tauca = new VmD(-1.71e+308, 1, EFrac.Rate_High, -1.71e+308, -1.71e+308);
        public static VmD tpaNpmm = new VmD(-1.71e+308, 1, EFrac.Rate_High, -1.71e+308, -1.71e+308);
        public static VmD tpa = new VmD(-1.71e+308, 0, EFrac.Rate_Middle, -1.71e+308, -1.71e+308);
        public static VmD tcaNpmm = new VmD(-1.71e+308, 1, EFrac.Rate_High, -1.71e+308, -1.71e+308);
        public static VmD tca = new VmD(-1.71e+308, 0, EFrac.Rate_High, -1.71e+308, -1.71e+308);
        public static VmD ta = new VmD(-1.71e+308, 0, EFrac.Rate_High, -1.71e+308, -1.71e+308);
        public static VmD As = new VmD(-1.71e+308, 2, EFrac.Rate_High, -1.71e+308, -1.71e+308);
        public static VmD TsaN = new VmD(-1.71e+308, 2, EFrac.Rate_High, -1.71e+308, -1.71e+308);
        public static VmD Tsa = new VmD(-1.71e+308, 1, EFrac.Rate_High, -1.71e+308, -1.71e+308);
        public static VmD Lcal = new VmD(-1.71e+308, 3, EFrac.Rate_High, -1.71e+308, -1.71e+308);
        public static VmD L = new VmD(-1.71e+308, 1, EFrac.Rate_High, -1.71e+308, -1.71e+308);
        public static VmD TR = new VmD(-1.71e+308, 1, EFrac.Rate_Low, 0.0, 9999.9);
        public static VmD Tpa = new VmD(-1.71e+308, 1, EFrac.Rate_High, 0.0, 99999.9);
    }
}
