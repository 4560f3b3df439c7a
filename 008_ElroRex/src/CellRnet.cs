namespace ElroRex.DalviVex.Rnet
{
    public class CellRnet
    {
        Symerix.Number.BitAry m_stat = new Symerix.Number.BitAry();

        public bool IsBlock { get { return m_stat.IsOn((int)(Eparts.Stone)); } }
        public bool IsOn(Eparts parts) { return (m_stat.IsOn((int)parts)); }
        public bool IsAnchorB { get { return (m_stat.IsOn((int)Eparts.AnchorL) || m_stat.IsOn((int)Eparts.AnchorS)); } }
        public bool IsTgripH { get { return (m_stat.IsOn((int)Eparts.TgripLH) || m_stat.IsOn((int)Eparts.TgripSH)); } }
        public bool IsTgripV { get { return (m_stat.IsOn((int)Eparts.TgripLV) || m_stat.IsOn((int)Eparts.TgripSV)); } }
        public bool IsCrossGrip { get { return (m_stat.IsOn((int)Eparts.CrossGripL) || m_stat.IsOn((int)Eparts.CrossGripS)); } }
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
