/*
 * Declares two shared static VmD parameters, g and 暦日換算率, each built with limits.
 */
using Symerix;

namespace ElroRex
{
    public class PmConst
    {
        public PmConst() { }

        // 定数
        public static VmD g = new VmD(9.8, 2, LowLimit: 9, HighLimit: 10);

        public static VmD 暦日換算率 = new VmD(1.8,1, LowLimit: 1, HighLimit: 3);
    }
}
