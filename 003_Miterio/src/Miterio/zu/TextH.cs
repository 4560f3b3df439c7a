/*
 * Describes a horizontal text figure anchored at X, Y with font, color and alignment settings.
 * Bounds is a fixed 16 by 16 box around the anchor whatever the caption, so X = 100 gives 92 to
 * 108.
 */
namespace Miterio.Zu {
  public class TextH : ZuBase {
    public string Caption { get; set; } = "";
    public double X { get; set; }
    public double Y { get; set; }
    public double Width { get; set; }
    public int FontNo { get; set; }
    public int FontColorNo { get; set; }
    public Miterio.Draw.Ealignment Alignment { get; set; }
    public Miterio.Draw.Ealignment LineAlignment { get; set; }
    public TextH() { }
    public TextH(string text, double x, double y, double width) { Caption = text; X = x; Y = y; Width = width; }
    public override object Clone() { return new TextH(Caption, X, Y, Width); }
    public override Ezu FigKind() { return Ezu.Text; }
    public override Range2D Bounds() { return new Range2D(X - 8, Y - 8, X + 8, Y + 8); }
  }
}
