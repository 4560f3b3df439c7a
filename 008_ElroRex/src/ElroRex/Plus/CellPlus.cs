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
			=> m_stat.IsOn((int)Eparts.ブロック);

		public bool IsOn(Eparts parts)
			=> m_stat.IsOn((int)parts);

		public bool IsAnchor
			=> m_stat.IsOn((int)Eparts.AnchorL)||
			m_stat.IsOn((int)Eparts.AnchorS) ||
			m_stat.IsOn((int)Eparts.AnchorA);

		public bool IsTgripH
			=> m_stat.IsOn((int)Eparts.TgripM) ||
			m_stat.IsOn((int)Eparts.TgripS);

		public bool IsTgripV
			=> m_stat.IsOn((int)Eparts.TgripVM) ||
			m_stat.IsOn((int)Eparts.TgripVS);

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
