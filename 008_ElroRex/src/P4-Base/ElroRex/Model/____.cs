/*
 * Temporary-work items with Count equal to 6, plus a volume-and-number interface.
 */
using Symerix;
using Miterio;

namespace ElroRex.Model
{
    public enum EtempItem { モノレール仮設, ロープ金網設置, 現場内小運搬, モノレール運搬, 土砂等運搬, 処分費, Count }

    public interface Itemporary
    {
        double GetVolume();
        int GetNumber();
    }

}
