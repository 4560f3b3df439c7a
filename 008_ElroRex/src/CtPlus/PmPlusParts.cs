/*
 * Declares the shared static descriptors that part records rely on. PlusRope reads
 * RopeName.Initial and TR.Initial in Clear, and it passes every TR assignment through
 * TR.Normalize. The fields are public and not readonly, so replacing one changes it for every
 * user.
 */
using Symerix;

namespace ElroRex.DalviVex.Plus {
	public static class PmPlusParts {
		public static VmS Name = new VmS();

		public static VmD A = new VmD(-1.71e+308, 0, EFrac.Round, 0.0, 9999);
		public static VmD Ta1 = new VmD(-1.71e+308, 1, EFrac.Round, 0.0, 99999.9);
		public static VmD σa = new VmD(-1.71e+308, 0, EFrac.Round, 0.0, 99999);
		public static VmD l = new VmD(-1.71e+308, 1, EFrac.Round, 0.0, 9999.9);
		public static VmD Length = new VmD(-1.71e+308, 0, EFrac.Round, 0.0, 99999);
		public static VmD fs = new VmD(-1.71e+308, 0, EFrac.Floor, -1.71e+308, -1.71e+308);
		public static VmD TA1N = new VmD(-1.71e+308, 0, EFrac.Round, -1.71e+308, -1.71e+308);
		public static VmD TA1 = new VmD(-1.71e+308, 1, EFrac.Floor, -1.71e+308, -1.71e+308);
		public static VmD TA2N = new VmD(-1.71e+308, 0, EFrac.Round, -1.71e+308, -1.71e+308);
		public static VmD TA2 = new VmD(-1.71e+308, 1, EFrac.Floor, -1.71e+308, -1.71e+308);

		public static VmS RopeName = new VmS();
		/// <summary>
		/// PlusRope's TR setter and Clear both go through this object, so its settings decide the
		/// value every rope stores.
		/// </summary>
		public static VmD TR = new VmD(-1.71e+308, 1, EFrac.Round, 0.0, 9999.9);
		public static VmS GripName = new VmS();
		public static VmD Gp = new VmD(-1.71e+308, 1, EFrac.Round, 0.0, 9999.9);
	}
}
