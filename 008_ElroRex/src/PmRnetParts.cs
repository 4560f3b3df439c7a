/*
 * Holds shared static Symerix value descriptors for the part catalogs. RnetAnchor, RnetGrip and
 * RnetRope pass each stored value through the matching descriptor's Normalize and take their Clear
 * defaults from its Initial. Because these are static fields, replacing one changes how every part
 * instance normalizes and resets.
 */
namespace ElroRex.DalviVex.Rnet {
    public static class PmRnetParts
    {
        /// <summary>
        /// Name, RopeName and GripName only supply the Initial name used by Clear.
        /// </summary>
        public static Symerix.VmS Name = new Symerix.VmS();
        public static Symerix.VmD A = new Symerix.VmD(Symerix.VmD.MinusVallue, 0, Symerix.EFrac._0010, 0.0, 9999.0);
        public static Symerix.VmD Ta1 = new Symerix.VmD(Symerix.VmD.MinusVallue, 1, Symerix.EFrac._0010, 0.0, 99999.9);
        public static Symerix.VmD σa = new Symerix.VmD(Symerix.VmD.MinusVallue, 0, Symerix.EFrac._0010, 0.0, 99999.0);
        public static Symerix.VmD l = new Symerix.VmD(Symerix.VmD.MinusVallue, 1, Symerix.EFrac._0010, 0.0, 9999.9);
        public static Symerix.VmD Length = new Symerix.VmD(Symerix.VmD.MinusVallue, 0, Symerix.EFrac._0010, 0.0, 99999.0);
        public static Symerix.VmD fs = new Symerix.VmD(Symerix.VmD.MinusVallue, 0, Symerix.EFrac._0100, Symerix.VmD.MinusVallue, Symerix.VmD.MinusVallue);
        /// <summary>
        /// fs, TA1N, TA1, TA2N and TA2 normalize values that RnetAnchor derives on each read, not
        /// stored ones.
        /// </summary>
        public static Symerix.VmD TA1N = new Symerix.VmD(Symerix.VmD.MinusVallue, 0, Symerix.EFrac._0010, Symerix.VmD.MinusVallue, Symerix.VmD.MinusVallue);
        public static Symerix.VmD TA1 = new Symerix.VmD(Symerix.VmD.MinusVallue, 1, Symerix.EFrac._0100, Symerix.VmD.MinusVallue, Symerix.VmD.MinusVallue);
        public static Symerix.VmD TA2N = new Symerix.VmD(Symerix.VmD.MinusVallue, 0, Symerix.EFrac._0010, Symerix.VmD.MinusVallue, Symerix.VmD.MinusVallue);
        public static Symerix.VmD TA2 = new Symerix.VmD(Symerix.VmD.MinusVallue, 1, Symerix.EFrac._0100, Symerix.VmD.MinusVallue, Symerix.VmD.MinusVallue);
        public static Symerix.VmS RopeName = new Symerix.VmS();
        public static Symerix.VmD TR = new Symerix.VmD(Symerix.VmD.MinusVallue, 1, Symerix.EFrac._0010, 0.0, 9999.9);
        public static Symerix.VmS GripName = new Symerix.VmS();
        public static Symerix.VmD Gp = new Symerix.VmD(Symerix.VmD.MinusVallue, 1, Symerix.EFrac._0010, 0.0, 9999.9);

    }
}
