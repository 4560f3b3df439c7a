/*
 * Records which parts occupy one cell as bits in a BitAry that starts at zero. WriteParts only
 * ever sets bits, and the Is properties test one Eparts bit or any of several.
 */
using ElroRex.DalviVex;

namespace ElroRex.DalviVex.Plus
{
	/// <summary>
	///  PLUS
	/// </summary>
	public class CellPlus
	{
		Symerix.Number.BitAry m_stat = new Symerix.Number.BitAry(0U);

		public CellPlus(){}

		public bool IsBlock
			=> m_stat.IsOn((int)Eparts.Block);

		public bool IsOn(Eparts parts)
			=> m_stat.IsOn((int)parts);

		public bool IsAnchor
			=> m_stat.IsOn((int)Eparts.AnchorG)||
			m_stat.IsOn((int)Eparts.AnchorK) ||
			m_stat.IsOn((int)Eparts.AnchorD);

		public bool IsTgripH
			=> m_stat.IsOn((int)Eparts.TgripHL) ||
			m_stat.IsOn((int)Eparts.TgripHR);

		public bool IsTgripV
			=> m_stat.IsOn((int)Eparts.TgripVD) ||
			m_stat.IsOn((int)Eparts.TgripVU);

		/// <summary>
		/// True only for a block cell that has no anchor of the three kinds and no large clip.
		/// </summary>
		public bool IsClipSadd
		{
			get {
				if (!IsBlock)
					return false;
				if (IsAnchor)
					return false;
				if (IsOn(Eparts.ClipL))
					return false;

				return true;
			}
		}

		public void WriteParts(Eparts parts)
			=> m_stat.On((int)parts);
	} // class CellPlus
} // ElroRex.DalviVex.Plus
