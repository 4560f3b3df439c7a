/*
 * Keeps a list of PlusRope entries whose names are unique when added through this class, and seeds
 * it with six defaults on construction. Lookups return the first entry whose name matches exactly,
 * or null or -1 when none does.
 */
using System;
using System.Collections.Generic;
namespace ElroRex.DalviVex.Plus {
	public class PlusRopeAry : List<PlusRope>, ICloneable {
		public PlusRopeAry() { SetDefault(); }

		public override int GetHashCode() { 
			var 値 = -542545746;
			// The hash depends on order: each element's hash code, which for PlusRope comes from
			// its Name and TR, is folded into the running value in list order.
			foreach (var p in this) 値 = (値, p).GetHashCode();
			return 値;
		}

		public object Clone() {
			PlusRopeAry Aンダー = new PlusRopeAry();
			// The new list already holds the six defaults from its constructor, so it is cleared
			// before the copies are added. Without this, Add would skip the copies whose names
			// match a default.
			Aンダー.Clear();
			foreach (var p in this) Aンダー.Add((PlusRope)p.Clone());
			return Aンダー;
		}

		public bool IsRegistered(string name) {
			foreach (var h in this) {
				if (h.Name == name) return true;
			}
			return false;
		}

		public PlusRope GetAtName(string name) {
			foreach (var h in this) {
				if (h.Name == name) return h;
			}
			return null;
		}

		public int NameToIndex(string name) {
			for (int i = 0; i < Count; i++) {
				if (this[i].Name == name) {
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// This hides List.Add instead of overriding it, so calls through List&lt;PlusRope&gt;, as
		/// well as AddRange and Insert, skip the duplicate-name check.
		/// </summary>
		public new void Add(PlusRope rope) {
			if (IsRegistered(rope.Name)) return;
			base.Add(rope);
		}

		public void SetDefault() {
			Clear();
			Add(new PlusRope { Name = "3×7 ZA/O 12φ", TR = 70 });
			Add(new PlusRope { Name = "3×7 ZA/O 14φ", TR = 100 });
			Add(new PlusRope { Name = "3×7 G/O 12φ", TR = 70 });
			Add(new PlusRope { Name = "3×7 G/O 14φ", TR = 100 });
			Add(new PlusRope { Name = "TF3×7 G/O 12φ", TR = 70 });
			Add(new PlusRope { Name = "TF3×7 G/O 14φ", TR = 100 });
		}
	}

}
