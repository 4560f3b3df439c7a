/*
 * Panel that holds a row of image buttons. Each added button gets its position as Index, and its
 * clicks are re-raised as the toolbar's own click event with that index. Layout places the buttons
 * left to right at their image sizes with InterSpace gaps. Draw paints the panel first and then a
 * frame rectangle; mouse handlers ask for redraws through DelegateEventDrawRequest.
 */
using Symerix.Draw;
using Symerix.Image;
using System.Runtime.Versioning;

namespace Symerix.Ui;

[SupportedOSPlatform("windows")]
public class Toolbar : Panel
{
    public double InterSpace { get; set; } = 4;

    public DelegateEventTabChanged? DelegateEventTabChanged;
    public DelegateEventDrawRequest? DelegateEventDrawRequest;

    public static ResourceInfo CreateResource()
    {
        ResourceInfo info = new();
        info.Colors.Add(new(0, 0, 0));              // 00 frame on
        info.Colors.Add(new(102,102,102));          // 01 frame off
        info.Colors.Add(new(250, 250, 250));        // 02 b sn
        info.Colors.Add(new(0, 162, 232));          // 03 b on
        info.Colors.Add(new(160, 220, 255));        // 04 b mo

        // Brushes refer to colours 2 to 4 by position, and the pens to colours 0 and 1.
        info.Brushes.Add(new(info.Colors[2]));      // psn
        info.Brushes.Add(new(info.Colors[3]));      // pmo
        info.Brushes.Add(new(info.Colors[4]));      // pdis

        info.Pens.Add(new(info.Colors[0]));         // pon
        info.Pens.Add(new(info.Colors[1]));         // poff

        info.Fonts.Add(new("メイリオ", 10, null));
        return info;
    }

    public override void ChildAdd(Area img)
    {
        // Only ImageButton children are accepted; anything else throws.
        if (!(img is ImageButton))
            throw new Exception("Toolbar.ChildAdd");
        ((ImageButton)img).Index = ChildCount;
        img.DelegateEventClicked += EventHandlerClicked;
        base.ChildAdd(img);
    }

    public void ChildAddByIconList(IconList imageList)
    {
        // Adds one button per icon in list order, so each button's Index matches its icon index.
        // The icons must already be loaded by LoadAll, or the getters throw for an index with no
        // image.
        for (int ix=0; ix<imageList.Count; ix++)
        {
            var ib = new ImageButton()
            {
                ImageNormal = imageList.GetIconNormal(ix),
                ImageDisabled = imageList.GetIconDisabled(ix)
            };
            ChildAdd(ib);
        }
    }

    protected override void Draw(Canvas dev, double ox, double oy)
    {
        if (!Visible) return;

        base.Draw(dev, ox, oy);

        // The frame pen indices come from Frame, and -1 skips the border. The border is drawn with
        // the brush off after the base drawing, so it outlines whatever the base painted.
        var penno = Enabled ? (Selected ? FramePenSelected : FramePenNormal) : FramePenDisabled;
        if (penno >= 0)
        {
            dev.Pen = dev.Resource.Pens[penno];
            dev.BrushOff();
            dev.Rectangle(ox + Left, oy + Top, Width, Height);
        }

    }


    public override void Layout()
    {
        if (ChildCount <= 0)
            return;

        // Example: InterSpace 4 with images 24 wide gives lefts of 4, 32 and 60.
        double offset = InterSpace;

        for (int ix=0; ix<ChildCount; ix++)
        {
            var btn = (ImageButton)Child(ix);
            btn.Top = 1;
            btn.Left = offset;
            // Each button must have ImageNormal set, since its image size becomes the button size.
            btn.Width = btn.ImageNormal!.Width;      // 暫定
            btn.Height = btn.ImageNormal!.Height;    // 暫定
            offset += btn.Width + InterSpace;
        }

        base.Layout();
    }

    public void SetAppearance(AppearanceToolbar app)
    {
        SetAppearance(app.Panel);

        for (int ix = 0; ix < ChildCount; ix++)
        {
            var elm = (ImageButton)Child(ix);
            elm.SetAppearance(app.ImagePanel);
        }

    }

    public void EventHandlerClicked(object? sender, EventArgsClicked e)
    {
        if (e.StageId < 0)
            return;

        // Layout runs again before the click is passed on with the button's index.
        Layout();

        DelegateEventClicked?.Invoke(this, new(e.StageId));
    }

    public override bool MouseMove(double xin, double yin)
    {
        var flg = base.MouseMove(xin, yin);
        if (flg)
        {
            // A redraw is requested only when the base returns true; leaving and releasing always
            // request one.
            DelegateEventDrawRequest?.Invoke();
        }
        return flg;
    }

    public override void MouseLeave()
    {
        base.MouseLeave();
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
