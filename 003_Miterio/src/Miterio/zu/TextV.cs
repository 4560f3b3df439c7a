/*
 * Describes a vertical text figure, reported as Ezu.TextV, anchored at X, Y with a Height. Its
 * Bounds ignores the caption and spans 8 units each way from the anchor, so Y = 50 gives 42 to 58.
 */
namespace Miterio.Zu {
  public class TextV : ZuBase {
    public string Caption { get; set; } = "";
    public double X { get; set; }
    public double Y { get; set; }
    public double Height { get; set; }
    public int FontNo { get; set; }
    public int FontColorNo { get; set; }
    public Miterio.Draw.Ealignment Alignment { get; set; }
    public Miterio.Draw.Ealignment LineAlignment { get; set; }
    public TextV() { }
    public TextV(string text, double x, double y, double height) { Caption = text; X = x; Y = y; Height = height; }
    public override object Clone() { return new TextV(Caption, X, Y, Height); }
    public override Ezu FigKind() { return Ezu.TextV; }
    public override Range2D Bounds() { return new Range2D(X - 8, Y - 8, X + 8, Y + 8); }
  }
}
