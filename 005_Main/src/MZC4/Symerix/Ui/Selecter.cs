/*
 * Button that steps through Texts: a press on the left half steps back and a press on the right
 * half steps forward. The chosen entry becomes the button text, and DelegateEventSelectChanged
 * fires when a step happens. Draw adds arrow marks at both ends and greys each one with the
 * disabled brush when no step that way is possible.
 */
using Symerix.Draw;

namespace Symerix.Ui;

public class Selecter : Button
{
    public int SelectNo { get; set; } = -1;
    public List<string> Texts { get; set; } = [];

    public DelegateEventSelectChanged? DelegateEventSelectChanged;

    public int TextFontLRKey { get; set; } = -1;

    public Selecter()
    {
        Form = EForm.RoundRectangle;
    }

    public override void Layout()
    {
        base.Layout();

        // A SelectNo past the end of Texts falls back to -1, which is shown as "---".
        if (SelectNo >= Texts.Count)
        {
            SelectNo = -1;
        }
        Text = SelectNo >= 0 ? Texts[SelectNo] : "---";
    }

    protected override void Draw(Canvas dev, double ox, double oy)
    {
        if (!Visible)
            return;

        // The base draws with the pressed state cleared, so the body and its text never shift;
        // only the arrow on the pressed side moves.
        m_mouseDown = false;
        base.Draw(dev, ox, oy);
        m_mouseDown = true;

        var fontno = TextFontLRKey;
        if (fontno >= 0)
        {
            dev.Font = dev.Resource.Fonts[fontno];

            var size = dev.MeasureString(" ◀");
            double w = size.Width;
            double h = size.Height;

            // 文字左端
            var x0 = ox + Left + TextOffsetX;
            // 垂直センタリング
            var y = oy + Top + (Height / 2.0) - (h / 2.0) + TextOffsetY;

            double offset_l = 0;
            double offset_r = 0;
            // m_flgNLR records which arrow the last press moved: 1 for left, 2 for right, 0 for
            // neither. It shifts that arrow 1 pixel right and down.
            switch(m_flgNLR)
            {
                case 1:
                    offset_l = 1;
                    break;
                case 2:
                    offset_r = 1;
                    break;
            }

            // The left arrow is greyed when SelectNo is 1 or less, matching MouseDown, which only
            // steps back from values above 1.
            var brushno = (Texts.Count == 0 || SelectNo <= 1) ? TextBrushDisabled : TextBrushNormal;
            if (brushno >= 0)
            {
                dev.FontColor = dev.Resource.Brushes[brushno].Color;
                dev.Text(x0+ offset_l, y+ offset_l, " ◀");
            }

            brushno = (Texts.Count == 0 || SelectNo >= Texts.Count - 1) ? TextBrushDisabled : TextBrushNormal;
            if (brushno >= 0)
            {
                dev.FontColor = dev.Resource.Brushes[brushno].Color;
                // Width - w puts the right arrow's box against the right edge; w was measured with
                // the left arrow string.
                dev.Text(x0 + (Width - w) + offset_r, y + offset_r, "▶ ");
            }
        }
    }

    int m_flgNLR = 0;

    public override bool MouseDown(double xin, double yin)
    {
        var flg = base.MouseDown(xin, yin);

        m_flgNLR = 0;
        if (m_mouseDown && Texts.Count > 0)
        {
            if (xin-Left < Width / 2.0)
            {
                // With nothing chosen, a left press jumps to the last entry and a right press to
                // the first.
                if ( SelectNo < 0 )
                {
                    SelectNo = Texts.Count - 1;
                    m_flgNLR = 1;
                }
                else if (SelectNo > 1)
                {
                    SelectNo--;
                    m_flgNLR = 1;
                }
            }
            else
            {
                if (SelectNo < 0)
                {
                    SelectNo = 0;
                    m_flgNLR = 2;
                }
                else if (SelectNo < Texts.Count - 1)
                {
                    SelectNo++;
                    m_flgNLR = 2;
                }
            }
            Text = Texts[SelectNo];
        }

        if (m_flgNLR != 0)
        {
            // Fires only when a step happened, not when a press hits an end of the list.
            DelegateEventSelectChanged?.Invoke();
        }

        return flg;
    }

    public override void MouseUp()
    {
        base.MouseUp();
        m_flgNLR = 0;
    }

    public void SetAppearance(AppearanceSelector app)
    {
        SetAppearance(app.Button);
        TextFontLRKey = app.TextFontLRKey;
    }
}
