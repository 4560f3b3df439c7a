/*
 * Frame that fills its shape with a background brush chosen by state, before the frame's own
 * drawing. Each brush is an index into the canvas resource list, and -1 means no fill.
 */
using Symerix.Draw;

namespace Symerix.Ui;

public class Panel : Frame
{
    public int BackBrushNormal { get; set; } = -1;
    public int BackBrushSelected { get; set; } = -1;
    public int BackBrushDisabled { get; set; } = -1;
    public int BackBrushMouseOn { get; set; } = -1;

    public Panel()
    {
    }

    protected override void Draw(Canvas dev, double ox, double oy)
    {
        if (!Visible) return;

        // Disabled takes precedence over everything, then selected, then mouse-over, then normal.
        var brushno = Enabled ? (Selected ? BackBrushSelected : (m_mouseInside ? BackBrushMouseOn : BackBrushNormal)) : BackBrushDisabled;
        if (brushno >= 0)
        {
            dev.Brush = dev.Resource.Brushes[brushno];
            // The pen is switched off so the shape is filled without an outline.
            dev.PenOff();
            switch (Form)
            {
                case EForm.Rectangle:
                    dev.Rectangle(ox+Left, oy+Top, Width, Height);
                    break;
                case EForm.Ellipse:
                    dev.Ellipse(ox + Left, oy + Top, Width, Height);
                    break;
                case EForm.RoundRectangle:
                    // The radius is half the shorter side, so a 100×30 panel gets radius 15 and
                    // fully rounded ends.
                    dev.RoundRectangle(ox + Left, oy + Top, Width, Height, Height < Width ? Height/2 : Width / 2);
                    break;
            }
        }

        base.Draw(dev, ox, oy);
    }

    public void SetAppearance(AppearancePanel app)
    {
        SetAppearance(app.Frame);
        BackBrushNormal = app.BackBrushNormal;
        BackBrushSelected = app.BackBrushSelected;
        BackBrushDisabled = app.BackBrushDisabled;
        BackBrushMouseOn = app.BackBrushMouseOn;
    }
}
