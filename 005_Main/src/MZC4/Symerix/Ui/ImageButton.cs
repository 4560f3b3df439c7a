/*
 * Panel that draws its background as usual and then an image stretched to its own size. It picks
 * ImageNormal or ImageDisabled by Enabled and reports clicks with its Index.
 */
using Symerix.Draw;
using System.Drawing;

namespace Symerix.Ui;

public class ImageButton : Panel
{
    public System.Drawing.Image? ImageNormal { get; set; }
    public System.Drawing.Image? ImageDisabled { get; set; }

    public int Index { get; set; } = 0;

    public ImageButton()
    {
    }

    public override void InvokeEventClicked()
    {
        DelegateEventClicked?.Invoke(this, new(Index));
    }

    protected override void Draw(Canvas dev, double ox, double oy)
    {
        if (!Visible)
            return;

        base.Draw(dev, ox, oy);

        var img = Enabled ? ImageNormal : ImageDisabled;
        if (img != null)
        {
            // While pressed, the image shifts 1 pixel right and down; the cast below requires the
            // canvas to be a CanvasWfm.
            var x = ox + Left + (m_mouseDown != false ? 1 : 0);
            var y = oy + Top + (m_mouseDown != false ? 1 : 0);
            ((CanvasWfm)dev).DrawImage(img, x, y, Width, Height);
        }
    }
}
