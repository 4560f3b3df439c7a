/*
 * Keeps a set of on/off part flags per net cell, indexed by Eparts in a Symerix bit array.
 * WriteParts and RemoveParts set and clear single flags. The Is properties read one flag or
 * combine pairs of them.
 */
namespace ElroRex.DalviVex.Rnet
{
    public class CellRnet
    {
        Symerix.Number.BitAry m_stat = new Symerix.Number.BitAry();

        public bool IsBlock { get { return m_stat.IsOn((int)(Eparts.Block)); } }
        public bool IsOn(Eparts parts) { return (m_stat.IsOn((int)parts)); }
        public bool IsAnchorB { get { return (m_stat.IsOn((int)Eparts.AnchorA) || m_stat.IsOn((int)Eparts.AnchorB)); } }
        public bool IsTgripH { get { return (m_stat.IsOn((int)Eparts.TgripHL) || m_stat.IsOn((int)Eparts.TgripHR)); } }
        public bool IsTgripV { get { return (m_stat.IsOn((int)Eparts.TgripVD) || m_stat.IsOn((int)Eparts.TgripVU)); } }
        public bool IsCrossGrip { get { return (m_stat.IsOn((int)Eparts.CrossGrip) || m_stat.IsOn((int)Eparts.CrossAnchorGrip)); } }
        /// <summary>
        /// True only for a block cell that has neither anchor flag and neither cross grip flag.
        /// </summary>
        public bool IsClipSadd
        {
            get
            {
                if (!IsBlock) return false;
                if (IsAnchorB) return false;
                if (IsCrossGrip) return false;
                return true;
            }
        }
        public void WriteParts(Eparts parts)
        {
            m_stat.On((int)parts);
        }
        public void RemoveParts(Eparts parts)
        {
            m_stat.Off((int)parts);
        }
    }
}
