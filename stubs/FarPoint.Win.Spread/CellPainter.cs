// Stand-in for GrapeCity SPREAD for Windows Forms: how the stand-in grid paints the text of a cell.
// Own code, written for the stand-in.
namespace FarPoint.Win.Spread
{
    /// <summary>What a cell type needs to paint one cell.</summary>
    internal readonly record struct CellPaintInfo(Font Font, Color ForeColor, CellHorizontalAlignment Alignment,
        bool Header, bool ShowButtons, bool Pressed);

    internal static class CellPainter
    {
        internal static void DrawText(Graphics g, Rectangle r, string text, CellPaintInfo info, bool wrap,
            bool rightByDefault, Color? color, bool topDown)
        {
            if (text.Length == 0 || r.Width <= 0 || r.Height <= 0) { return; }
            if (topDown) { text = string.Join("\n", text.Select(ch => ch.ToString()).ToArray()); wrap = true; }
            using var format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;
            format.Alignment = info.Alignment switch
            {
                CellHorizontalAlignment.Left => StringAlignment.Near,
                CellHorizontalAlignment.Center or CellHorizontalAlignment.Distributed => StringAlignment.Center,
                CellHorizontalAlignment.Right => StringAlignment.Far,
                _ => info.Header ? StringAlignment.Center : rightByDefault ? StringAlignment.Far : StringAlignment.Near,
            };
            if (!wrap) { format.FormatFlags |= StringFormatFlags.NoWrap; }
            format.Trimming = StringTrimming.None;
            var inner = new RectangleF(r.Left + 2, r.Top + 1, r.Width - 4, r.Height - 2);
            using var brush = new SolidBrush(color ?? info.ForeColor);
            g.DrawString(text, info.Font, brush, inner, format);
        }
    }
}
