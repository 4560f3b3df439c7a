/*
 * Reports whether any of the given arguments is null, or that none is.
 */
using System;

namespace Symerix {
	public class Object {
		public static bool ContainsNull(params object?[] args) {
			foreach(var item in args ) if(item==null) return true;
			return false;
		}
		public static bool NotContainsNull(params object?[] args) { return ! ContainsNull(args) ; }
	}
}
