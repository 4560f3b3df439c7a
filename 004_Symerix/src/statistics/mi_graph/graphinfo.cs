/*
 * Collects what is needed to draw one graph: the title, paddings, frame and background flags, two
 * AxisInfo objects, ten plot marks, and two Tick generators that work on the X and Y parts of the
 * source range. Clear puts all of this back to defaults, and the constructor calls it.
 * SetGraphBounds stores the ranges and re-runs automatic linear ticking on each axis that is still
 * in linear mode, so manual tick settings made before it are replaced. The tick list getters pass
 * the current source range to the generators, while the label methods read what the last tick
 * request produced.
 */
namespace Symerix.Graph
{
using System.Collections.Generic;


/// <summary>
/// グラフ情報
/// </summary>
public class GraphInfo
{
    public string mTitle;
    public double mPaddingT;
    public double mPaddingB;
    public double mPaddingL;
    public double mPaddingR;
    public double mInterSpace;
    public bool FlgTitle;
    public bool FlgFrameU;
    public bool FlgFrameD;
    public bool FlgFrameL;
    public bool FlgFrameR;
    public bool FlgOutsideBack;
    public bool FlgInsideBack;

    /// <summary>
    /// The X and Y parts of the source range are the value ranges that every tick list is computed
    /// from; the domain range is only stored and returned here.
    /// </summary>
    private Range2D m_source = new Range2D();
    private Range2D m_domain = new Range2D();
    private Tick m_tickX = new Tick();
    private Tick m_tickY = new Tick();

    public AxisInfo mAxisX = new AxisInfo();
    public AxisInfo mAxisY = new AxisInfo();

    public PlotmarkAry mPlots { get; set; } = new PlotmarkAry();

    public GraphInfo()
    {
        Clear();
    }

    public Range2D SourceBounds()
    {
        return m_source;
    }

    public Range2D DomainBounds()
    {
        return m_domain;
    }

    public EMapMode MapModeX()
    {
        return m_tickX.MapMode();
    }

    public EMapMode MapModeY()
    {
        return m_tickY.MapMode();
    }

    public void Clear()
    {
        mTitle = "グラフタイトル";
        mAxisX.Clear();
        mAxisY.Clear();
        FlgTitle = true;
        FlgFrameU = true;
        FlgFrameD = true;
        FlgFrameL = true;
        FlgFrameR = true;
        FlgOutsideBack = true;
        FlgInsideBack = true;
        mPaddingT = 28;
        mPaddingB = 48;
        mPaddingL = 56;
        mPaddingR = 16;
        mInterSpace = 5;
        // Resetting both generators first puts them in linear mode, so the SetGraphBounds call
        // below re-ticks both axes automatically.
        m_tickX.Clear();
        m_tickY.Clear();
        // A default 320 by 240 range is used for both source and domain until real bounds are set.
        SetGraphBounds(new Range2D(0, 0, 320, 240), new Range2D(0, 0, 320, 240));
        SetTickAutoLinearX(6);
        SetTickAutoLinearY(6);
        setPlots();
    }

    //--------------------------------------------------------------------------
    // 表示範囲

    public void SetGraphBounds(Range2D source, Range2D domain)
    {
        m_source = source;
        m_domain = domain;
        // Log10 axes are left as they are. Linear axes get automatic ticks from the new source
        // range, which replace any reference value, step and sub-tick count set through
        // MapModeLinearX or MapModeLinearY.
        if (m_tickX.MapMode() == EMapMode.Linear)
        {
            SetTickAutoLinearX(6);
        }
        if (m_tickY.MapMode() == EMapMode.Linear)
        {
            SetTickAutoLinearY(6);
        }
    }

    //--------------------------------------------------------------------------
    // 目盛設定

    public void MapModeLinearX(double refv, double wid, double sbnum = 0)
    {
        // refv and wid become the reference value and major step passed to the series builder, and
        // sbnum the number of sub-steps per major step; call this after SetGraphBounds, which
        // would otherwise replace it.
        m_tickX.SetLinear(refv, wid, sbnum);
    }

    public void MapModeLinearY(double refv, double wid, double sbnum = 0)
    {
        m_tickY.SetLinear(refv, wid, sbnum);
    }

    public void MapModeLog10X()
    {
        m_tickX.SetLog10();
    }

    public void MapModeLog10Y()
    {
        m_tickY.SetLog10();
    }

    public void SetTickAutoLinearX(double num)
    {
        // num is passed along with the source X range to the DecimalD helpers, which choose the
        // reference value, step and sub-tick count.
        m_tickX.SetLinearAuto(m_source.X, num);
    }

    public void SetTickAutoLinearY(double num)
    {
        m_tickY.SetLinearAuto(m_source.Y, num);
    }

    public void SetTickSubNumX(double num)
    {
        // Only the count changes here, and the stored lists are not touched; the new count takes
        // effect when the lists are next rebuilt.
        m_tickX.mSubTickNum = num;
    }

    public void SetTickSubNumY(double num)
    {
        m_tickY.mSubTickNum = num;
    }

    //--------------------------------------------------------------------------
    // 目盛取得

    public List<double> TickX()
    {
        // Returns null when the source X range has zero width within 1e-14; otherwise returns the
        // major tick values.
        return m_tickX.GetTick(m_source.X);
    }

    public List<double> TickY()
    {
        return m_tickY.GetTick(m_source.Y);
    }

    public List<double> TickSubX()
    {
        return m_tickX.GetSubTick(m_source.X);
    }

    public List<double> TickSubY()
    {
        return m_tickY.GetSubTick(m_source.Y);
    }

    public List<double> TickSub2X()
    {
        return m_tickX.GetSubTick2(m_source.X);
    }

    public List<double> TickSub2Y()
    {
        return m_tickY.GetSubTick2(m_source.Y);
    }

    public double TickSubNumX()
    {
        return m_tickX.mSubTickNum;
    }

    public double TickSubNumY()
    {
        return m_tickY.mSubTickNum;
    }

    public List<string> TickTextX(string fmt = "1.1f")
    {
        // Formats the major ticks left by the last TickX call, so call TickX first; before any
        // tick request, the list is empty.
        return m_tickX.GetTickText(fmt);
    }

    public List<string> TickTextY(string fmt = "1.1f")
    {
        return m_tickY.GetTickText(fmt);
    }

    public string TickMaxTextX(string fmt = "")
    {
        // Returns the longest label; with an empty fmt, labels that have not been built yet use
        // the default ToString format.
        return m_tickX.TickMaxText(fmt);
    }

    public string TickMaxTextY(string fmt = "")
    {
        return m_tickY.TickMaxText(fmt);
    }

    //--------------------------------------------------------------------------
    // プロットマーク

    private void setPlots()
    {
        mPlots.Clear();
        // Creates ten marks, one per pen number from 0 to 9, each with the default size and
        // symbol; Clear rebuilds them and discards any changes made through mPlots.
        for (int penno = 0; penno < 10; penno++)
        {
            mPlots.Add(new Plotmark(penno));
        }
    }
}

}
