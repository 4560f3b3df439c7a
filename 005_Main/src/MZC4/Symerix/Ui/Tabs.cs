/*
 * Tab buttons laid out in a row, and the panel that holds them. Each tab reports its TabIndex when
 * clicked; Tabs records it as the selected index, lays out again to move the highlight and raises
 * DelegateEventTabChanged. Mouse handlers forward to the base and ask for a redraw through
 * DelegateEventDrawRequest. CreateResource builds the colour, brush, pen and font lists whose
 * positions the appearance indices refer to.
 */
using Symerix.Draw;
using System.Drawing;
using System.Runtime.Versioning;

namespace Symerix.Ui;

public class Tab : Button
{
    public override void InvokeEventClicked()
    {
        // The index is sent in the StageId field of the click arguments.
        DelegateEventClicked?.Invoke(this, new(TabIndex));
    }

    public int TabIndex = -1;

    public Tab()
    {
    }
}

public class Tabs : Panel
{
    public DelegateEventTabChanged? DelegateEventTabChanged;
    public DelegateEventDrawRequest? DelegateEventDrawRequest;

    public double MaxTabWidth { get; set; } = 70;

    public static ResourceInfo CreateResource()
    {
        ResourceInfo info = new();
        info.Colors.Add(new(0f, 0f, 0f));           // 00 black
        info.Colors.Add(new(0.4f, 0.4f, 0.4f));     // 01 frame on
        info.Colors.Add(new(0f, 0f, 0f));           // 02 frame off
        info.Colors.Add(new(150,150,150));          // 03 frame mo
        info.Colors.Add(new(150,150,150));          // 04 frame dis
        info.Colors.Add(new(238,238,242));          // 05 b on
        info.Colors.Add(new(255,255,255));          // 06 b off
        info.Colors.Add(new(160,220, 255));         // 07 b mo
        info.Colors.Add(new(240,255, 255));         // 08 b dis

        // Brushes refer to colours by position; colour 1 is used only by the second pen.
        info.Brushes.Add(new(info.Colors[0]));
        info.Brushes.Add(new(info.Colors[2]));      // psn
        info.Brushes.Add(new(info.Colors[3]));      // pmo
        info.Brushes.Add(new(info.Colors[4]));      // pdis
        info.Brushes.Add(new(info.Colors[5]));      // bsn
        info.Brushes.Add(new(info.Colors[6]));      // bon
        info.Brushes.Add(new(info.Colors[7]));      // bmo
        info.Brushes.Add(new(info.Colors[8]));      // bdis

        info.Pens.Add(new(info.Colors[0]));
        info.Pens.Add(new(info.Colors[1]));         // pon

        info.Fonts.Add(new("游ゴシック", 12, new FontWidthYuGo12()));
        info.Fonts.Add(new("メイリオ", 11, new FontWidthMeirio11()));
        info.Fonts.Add(new("メイリオ", 12, new FontWidthMeirio12()));
        return info;
    }

    /// <summary>
    /// -1 means no selection; Layout turns it into 0 once any tab exists.
    /// </summary>
    protected int m_selectedIndex = -1;

    public int SelectedIndex
    {
        get
        {
            return m_selectedIndex;
        }
    }

    public override void ChildAdd(Area tab)
    {
        // Only Tab children are accepted; anything else throws.
        if (!(tab is Tab))
            throw new Exception("Tabs.ChildAdd");
        // TabIndex is set before the child is counted, so indices follow add order (0, 1, 2) and
        // match positions for Child(ix).
        tab.DelegateEventClicked += EventHandlerSelect;
        ((Tab)tab).TabIndex = ChildCount;
        base.ChildAdd(tab);
    }

    public override void Layout()
    {
        // With no tabs, the base layout is skipped too.
        if (ChildCount <= 0)
            return;
        if (m_selectedIndex < 0)
            m_selectedIndex = 0;

        // Every tab gets this fixed width, so tabs sit at 0, 85, 170 and so on.
        double tabWidth = 85;

        double x = 0;
        for (int ix=0; ix<ChildCount; ix++)
        {
            var tab = (Tab)Child(ix);
            tab.Top = 0;
            tab.Left = x;
            tab.Width = tabWidth;
            tab.Height = Height;
            tab.Selected = m_selectedIndex == ix;
            x += tab.Width;
        }

        base.Layout();
    }

    public void ClearSelect()
    {
        m_selectedIndex = -1;
    }

    public void SetAppearance(AppearanceTabs app)
    {
        SetAppearance(app.Panel);

        for (int ix = 0; ix < ChildCount; ix++)
        {
            var elm = (Button)Child(ix);
            elm.SetAppearance(app.Button);
        }

    }

    public void EventHandlerSelect(object? sender, EventArgsClicked e)
    {
        if (e.StageId < 0)
            return;

        // The tab's index is taken from StageId, where Tab puts it, and Layout then marks only
        // that tab as selected.
        m_selectedIndex = e.StageId;

        Layout();

        DelegateEventTabChanged?.Invoke();
    }

    public override bool MouseMove(double xin, double yin)
    {
        var flg = base.MouseMove(xin, yin);
        if (flg)
        {
            // A redraw is requested only when the base returns true.
            DelegateEventDrawRequest?.Invoke();
        }
        return flg;
    }

    public override void MouseLeave()
    {
        base.MouseLeave();
        // Leaving and releasing always request a redraw.
        DelegateEventDrawRequest?.Invoke();
    }

    public override bool MouseDown(double xin, double yin)
    {
        var flg = base.MouseDown(xin, yin);
        if (flg)
        {
            DelegateEventDrawRequest?.Invoke();
        }
        return flg;
    }

    public override void MouseUp()
    {
        base.MouseUp();
        DelegateEventDrawRequest?.Invoke();
    }
}
