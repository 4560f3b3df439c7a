/*
 * Each method only forwards its receiver, plus the tolerance where one is taken, to the matching
 * static helper. Results and edge cases are therefore exactly those of the helpers. ToRad and
 * DegToRad are two names for one conversion.
 */
using System;

namespace Symerix {
	/// <summary>
	/// 値(double/int)に対する判定・変換を、値のメソッドとして呼ぶための拡張.
	/// 判定は VmD/VmI/ValueD、角度は Angle の規則そのまま.
	/// </summary>
	public static class ValueExtension {
		public static bool IsNull(this double val) { return VmD.IsNull(val); }
		public static bool IsNotNull(this double val) { return VmD.IsNotNull(val); }
		public static bool IsNull(this int val) { return VmI.IsNull(val); }
		public static bool IsNotNull(this int val) { return VmI.IsNotNull(val); }
		public static bool IsZero(this double val,double eps=ValueD.EPS) { return ValueD.IsZero(val,eps); }
		public static bool IsLeZero(this double val,double eps=ValueD.EPS) { return ValueD.IsLeZero(val,eps); }
		public static double ToRad(this double degree) { return Angle.ToRad(degree); }
		public static double DegToRad(this double degree) { return Angle.ToRad(degree); }
		public static double ToDeg(this double radian) { return Angle.ToDeg(radian); }
	}
}
