/*
 * Keeps a list of PlusGrip entries in which each name appears only once, as long as entries go in
 * through this class's Add. The list starts with four default entries. Name lookups scan the list
 * in order and compare names exactly. Clone copies each element, and the hash code folds every
 * element in, in list order.
 */
using System;
using System.Collections.Generic;
namespace ElroRex.DalviVex.Plus {
	public class PlusGripAry : List<PlusGrip>, ICloneable {
		public PlusGripAry() { SetDefault(); }

		public override int GetHashCode() { 
			var 値 = -542545746;
			foreach (var p in this) 値 = (値, p).GetHashCode();
			return 値;
		}

		public object Clone() {
			PlusGripAry Aンダー = new PlusGripAry();
			// The constructor has already added the four defaults, so they must be cleared first;
			// otherwise Add would skip each copied grip whose name matches a default, and the
			// default would stay in its place.
			Aンダー.Clear();
			foreach (var p in this) Aンダー.Add((PlusGrip)p.Clone());
			return Aンダー;
		}

		public bool IsRegistered(string name) {
			foreach (var h in this) {
				if (h.Name == name) return true;
			}
			return false;
		}

		public PlusGrip GetAtName(string name) {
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
		/// This hides List.Add rather than overriding it, so the duplicate-name check runs only
		/// when the call is made through a PlusGripAry reference. A grip whose name is already in
		/// the list is dropped without notice, and a null grip throws on grip.Name.
		/// </summary>
		public new void Add(PlusGrip grip) {
			if (IsRegistered(grip.Name)) return;
			base.Add(grip);
		}

		public void SetDefault() {
			Clear();
			Add(new PlusGrip { Name = "50×95", Gp = 24 });
			Add(new PlusGrip { Name = "70×102", Gp = 34 });
			Add(new PlusGrip { Name = "50×95TF", Gp = 24 });
			Add(new PlusGrip { Name = "70×102TF", Gp = 34 });
		}
	}

}
