/*
 * Holds the drawing settings for one axis: tick and sub-tick lengths, the title, the tick label
 * format and on/off flags for each axis element. Clear restores the defaults, and the constructor
 * calls it, so a new instance starts with them.
 */
namespace Symerix.Graph
{
/// <summary>
/// 軸情報
/// </summary>
public class AxisInfo
{
    public float mWidthTick;
    public float mWidthTicksub;
    public string mTitle;
    public double mAxis;
    public float mWidthSeperate;
    public string mTextFormat;

    public bool FlgTick { get; set; }
    public bool FlgTicksub { get; set; }
    public bool FlgTickSpt { get; set; }
    public bool FlgTicksubSpt { get; set; }
    public bool FlgTicksubSpt2 { get; set; }
    public bool FlgTickfar { get; set; }
    public bool FlgAxis { get; set; }
    public bool FlgTag { get; set; }
    public bool FlgTitle { get; set; }

    public AxisInfo()
    {
        Clear();
    }

    public void Clear()
    {
        mWidthTick = 6;
        mWidthTicksub = 4;
        mTitle = "軸タイトル";
        // Standard .NET fixed-point format; the page code replaces it with f0 or f1.
        mTextFormat = "f";
        mAxis = 0.0;
        mWidthSeperate = 4;
        FlgTick = true;
        FlgTicksub = true;
        FlgTickSpt = true;
        FlgTicksubSpt = true;
        // FlgTicksubSpt2, FlgTickfar and FlgAxis start false, and the other six flags start true.
        FlgTicksubSpt2 = false;
        FlgTickfar = false;
        FlgAxis = false;
        FlgTag = true;
        FlgTitle = true;
    }
}

}
