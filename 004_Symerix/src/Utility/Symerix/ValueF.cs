/*
 * Float helpers: a tolerance zero test and clamping of a value into 0 through 1.
 */
using System;

namespace Symerix {
	public static class ValueF {
		public const float EPS=(float)1.0e-14;

		public static bool IsZero(float v,float eps=EPS) { return Math.Abs(v) <= eps ; }

		public static float UnitNormalize(float val) {
			return ( val <= 0 ) ? 0 : ( ( val >= 1 ) ? 1 : val );
		}
	}
}
