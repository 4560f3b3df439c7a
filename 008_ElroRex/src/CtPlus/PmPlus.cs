/*
 * Declares the shared descriptors for the plus calculation: three VmE enum selections and a set of
 * VmD, VmS and VmB values. Every field is static, public and not readonly, so all code reads the
 * same objects, and a reassignment anywhere replaces the object for every user. The class carries
 * no instance state.
 */
using Symerix;

namespace ElroRex.DalviVex.Plus {
	public class PmPlus {
		/// <summary>
		/// The constructor does nothing; creating a PmPlus gives no separate copy of the fields.
		/// </summary>
		public PmPlus() { }
		static public VmE<EPlusKind> Enumロープ間隔 = new VmE<EPlusKind>(EPlusKind.A);
		static public VmE<EFusetskRope> Enumロープ種類 = new VmE<EFusetskRope>(EFusetskRope.φ12);
		static public VmE<EFusetskSurface> Enum表面処理 = new VmE<EFusetskSurface>(EFusetskSurface.G);
		static public VmD ロープ本数 = new VmD(-1.71e+308, 0, EFrac.Round, 0.0, 3);
		static public VmD ブロック面積 = new VmD(-1.71e+308, 0, EFrac.Round, -1.71e+308, -1.71e+308);
		static public VmD μ = new VmD(0.50, 2, EFrac.Round, 0.0, 1.0);
		/// <summary>
		/// RopeName and GripName here are objects separate from PmPlusParts.RopeName and
		/// PmPlusParts.GripName. PlusRope takes its starting name from the PmPlusParts one, not
		/// from this one.
		/// </summary>
		static public VmS RopeName = new VmS();
		static public VmS GripName = new VmS();
		static public VmB FlgAnchor = new VmB(true);
		static public VmS AanchorName = new VmS();
		static public VmD AnchorRatio = new VmD(-1.71e+308, 0, EFrac.Round, 0.0, 100);
		/// <summary>
		/// AnchorCount, Wb, Wt and T are built with EFrac.Ceiling, and R1 with EFrac.Floor, while
		/// most neighbouring fields use EFrac.Round, so a change to one of these should keep its
		/// EFrac choice on purpose.
		/// </summary>
		static public VmD AnchorCount = new VmD(-1.71e+308, 0, EFrac.Ceiling, -1.71e+308, -1.71e+308);
		static public VmD RopePremiumFactor = new VmD(-1.71e+308, 2, EFrac.Round, -1.71e+308, -1.71e+308);
		static public VmD A = new VmD(-1.71e+308, 1, EFrac.Round, -1.71e+308, -1.71e+308);
		static public VmD W1 = new VmD(-1.71e+308, 2, EFrac.Round, -1.71e+308, -1.71e+308);
		static public VmD L = new VmD(-1.71e+308, 1, EFrac.Round, -1.71e+308, -1.71e+308);
		static public VmD f = new VmD(-1.71e+308, 1, EFrac.Round, -1.71e+308, -1.71e+308);
		static public VmD TRa = new VmD(-1.71e+308, 1, EFrac.Round, -1.71e+308, -1.71e+308);
		static public VmD Tall = new VmD(-1.71e+308, 1, EFrac.Round, -1.71e+308, -1.71e+308);
		static public VmD K = new VmD(-1.71e+308, 3, EFrac.Round, -1.71e+308, -1.71e+308);
		static public VmD W2 = new VmD(-1.71e+308, 3, EFrac.Round, 0.01, 99.99);
		static public VmD Wa = new VmD(-1.71e+308, 3, EFrac.Round, -1.71e+308, -1.71e+308);
		static public VmD w = new VmD(-1.71e+308, 3, EFrac.Round, -1.71e+308, -1.71e+308);
		static public VmD 根入長 = new VmD(900, 0, EFrac.Round, 0.00, 10000);
		static public VmD La = new VmD(-1.71e+308, 0, EFrac.Round, -1.71e+308, -1.71e+308);
		static public VmD da = new VmD(-1.71e+308, 0, EFrac.Round, 0.0, 500);
		static public VmD τ = new VmD(0.48, 2, EFrac.Round, 0.00, 9.99);
		static public VmD R1N = new VmD(-1.71e+308, 0, EFrac.Round, -1.71e+308, -1.71e+308);
		static public VmD R1 = new VmD(-1.71e+308, 1, EFrac.Floor, -1.71e+308, -1.71e+308);
		static public VmD τa = new VmD(1.6, 1, EFrac.Round, 0.0, 9.9);
		static public VmD R2N = new VmD(-1.71e+308, 0, EFrac.Round, -1.71e+308, -1.71e+308);
		static public VmD R2 = new VmD(-1.71e+308, 1, EFrac.Round, -1.71e+308, -1.71e+308);
		static public VmD Wb = new VmD(-1.71e+308, 2, EFrac.Ceiling, -1.71e+308, -1.71e+308);
		static public VmD Wt = new VmD(-1.71e+308, 2, EFrac.Ceiling, -1.71e+308, -1.71e+308);
		static public VmD T = new VmD(-1.71e+308, 2, EFrac.Ceiling, -1.71e+308, -1.71e+308);
		static public VmD MaxWtT = new VmD(-1.71e+308, 2, EFrac.Round, -1.71e+308, -1.71e+308);
		static public VmD 荷重面積 = new VmD(-1.71e+308, 0, EFrac.Round, -1.71e+308, -1.71e+308);
	}

}
