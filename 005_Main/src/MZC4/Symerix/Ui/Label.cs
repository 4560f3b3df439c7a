/*
 * Frame that draws multi-line text: it splits the text on newlines, measures each line, places the
 * whole block vertically and aligns each line horizontally on its own. Font and brush are indices
 * into the canvas resource lists, chosen for the normal, selected and disabled states.
 */
using Symerix.Draw;
using System.Drawing;

namespace Symerix.Ui;

public class Label : Frame
{
    public string Text { get; set; } = "";

    public EHorizontalAlignment TextHorizontalAlignment { get; set; } = EHorizontalAlignment.Left;
    public EVerticalAlignment TextVerticalAlignment { get; set; } = EVerticalAlignment.Center;

    public float TextOffsetX { get; set; } = 0f;
    public float TextOffsetY { get; set; } = 0f;

    public int TextFontNormal { get; set; } = -1;
    public int TextFontSelected { get; set; } = -1;
    public int TextBrushNormal { get; set; } = -1;
    public int TextBrushSelected { get; set; } = -1;
    public int TextBrushDisabled { get; set; } = -1;

    public Label()
    {
    }


    string[]? m_lines;

    protected override void Draw(Canvas dev, double ox, double oy)
    {
        if (!Visible)
            return;

        var enable = Enabled;

        // A disabled label uses the normal font but the disabled brush. An index of -1 for either
        // skips the text, while the frame still draws.
        var fontno = enable ? (Selected ? TextFontSelected : TextFontNormal) : TextFontNormal;
        var brushno = enable ? (Selected ? TextBrushSelected : TextBrushNormal) : TextBrushDisabled;

        if (fontno >= 0 && brushno >= 0)
        {
            dev.Font = dev.Resource.Fonts[fontno];
            dev.FontColor = dev.Resource.Brushes[brushno].Color;

            m_lines = Text.Split('\n');
            if (m_lines.Length == 0)
                return;

            // width becomes the widest line and height the sum of all line heights; each line's
            // size is kept in ws for the second pass.
            double width = 0;
            double height = 0;
            var ws = new Size2D [m_lines.Length];

            int ix = 0;
            foreach (var text in m_lines)
            {
                ws[ix]= dev.MeasureString(text);
                if (width < ws[ix].Width)
                    width = ws[ix].Width;
                height += ws[ix].Height;
                ix++;
            }

            // While pressed, the text moves 1 pixel right and down.
            double y = Top + oy + TextOffsetY + (m_mouseDown != false ? 1 : 0);
            switch (TextVerticalAlignment)
            {
                case EVerticalAlignment.Center:
                    // Example: Height 40 and two lines of 15 give a block of 30, so the first line
                    // starts 5 below Top.
                    y += Height / 2 - height / 2;
                    break;
                case EVerticalAlignment.Bottom:
                    y += Height - height;
                    break;
                default:
                    break;
            }

            ix = 0;
            foreach (var text in m_lines)
            {
                double x = Left + ox + TextOffsetX + (m_mouseDown != false ? 1 : 0);
                switch (TextHorizontalAlignment)
                {
                    case EHorizontalAlignment.Center:
                        // Alignment uses each line's own width, so lines of different lengths are
                        // centred or right-aligned separately.
                        x += Width / 2 - ws[ix].Width / 2;
                        break;
                    case EHorizontalAlignment.Right:
                        x += Width - ws[ix].Width;
                        break;
                    default:
                        break;
                }
                dev.Text(x, y, m_lines[ix]);
                y += ws[ix].Height;
                ix++;
            }
        }

        // The frame's own drawing runs after the text, so anything it paints lies over the text.
        base.Draw(dev, ox, oy);
    }

    public void SetAppearance(AppearanceLabel app)
    {
        SetAppearance(app.Frame);
        TextHorizontalAlignment = app.TextHorizontalAlignment;
        TextVerticalAlignment = app.TextVerticalAlignment;

        TextOffsetX = app.TextOffsetX;
        TextOffsetY = app.TextOffsetY;

        TextFontNormal = app.TextFontNormal;
        TextFontSelected = app.TextFontSelected;
        TextBrushNormal = app.TextBrushNormal;
        TextBrushSelected = app.TextBrushSelected;
        TextBrushDisabled = app.TextBrushDisabled;
    }
}
