/*
 * Holds one grip fitting's name and its strength Gp. Gp passes through a PmPlusParts normalizer on
 * every assignment, and Clear, called by the constructor, resets both fields to their initial
 * values.
 */
using System;

namespace ElroRex.DalviVex.Plus
{
	public class PlusGrip : ICloneable
	{
		public string Name { get; set; }

		double m_Gp;		///< 縦グリップ強度 (kN/個）
		public double Gp
		{
			get { return m_Gp; }
			set {
				m_Gp = PmPlusParts.Gp.Normalize(value);
			}
		}///< 縦グリップ強度 (kN/個）

		public PlusGrip(){Clear();}

		public void Clear()
		{
			Name = PmPlusParts.GripName.Initial;
			Gp = PmPlusParts.Gp.Initial;
		}

		public override int GetHashCode()
			=> (Name, Gp).GetHashCode();

		public object Clone()
			=> MemberwiseClone();
	} // class PlusGrip
} // ElroRex.DalviVex.Plus
