/*
 * Holds one rope's name, a TR value and remarks. Clear, which the constructor runs, takes its
 * starting values from the shared PmPlusParts descriptors, and the TR setter stores whatever
 * PmPlusParts.TR.Normalize returns instead of the raw value.
 */
using System;

namespace ElroRex.DalviVex.Plus {
	public class PlusRope : ICloneable {
		string m_strName;
		double m_TR;

		public string Name { get { return m_strName; } set { m_strName = value; } }
		public double TR { get { return m_TR; } set { m_TR = PmPlusParts.TR.Normalize(value); } }
		public string Remarks { get; set; } = string.Empty;

		public PlusRope() { Clear(); }

		public void Clear() {
			Name = PmPlusParts.RopeName.Initial;
			TR = PmPlusParts.TR.Initial;
		}

		public override int GetHashCode() { 
			return (Name, TR).GetHashCode(); 
		}

		public object Clone() { return this.MemberwiseClone(); }
	}
}
