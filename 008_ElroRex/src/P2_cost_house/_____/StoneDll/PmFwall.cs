/*
 * Defines the shared VmD definitions that ModelFwall uses to normalise its derived heights Hs_d
 * and h2_dd.
 */
using Symerix;
using ElroRex.Model;

namespace ElroRex.CtFwall {
	public class PmFwall {
		public static VmD Hs_d = new VmD( -1.71e+308, 3, EFrac.F3, -999.999, 999.999 );
		public static VmD h2_d = new VmD( -1.71e+308, 3, EFrac.F3, -999.999, 999.999 );
		public static VmD h2_dd = new VmD( -1.71e+308, 3, EFrac.F3, -1.71e+308, -1.71e+308 );
	}
}
