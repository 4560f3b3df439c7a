/*
 * Builds sample resource sets and a sample document for checking text placement. CreateResourceSub
 * fills the shared part: an 18 by 18 unit size, a 16-color palette, brushes and pens from that
 * palette plus eight extra pens, and an empty font list. Each of the three public builders then
 * adds three fonts of one family, differing between builders only in numeric size and Pos2F
 * offset. So font numbers 0 to 2 refer to the same slot in every set.
 */
using Miterio.Draw;
using Miterio.Geometry;

namespace Miterio.Zu {
  public class TestDraw {
    public static float Width = 200, Height = 200;
    public static ResourceInfo CreateResourceInfoForSVG() {
      ResourceInfo r = CreateResourceSub();
      r.Fonts.Add(new FontInfo("游ゴシック", 14, new Size2F(+16, +16), new Pos2F(+1, 13)));
      r.Fonts.Add(new FontInfo("游ゴシック", 12, new Size2F(+14, +14), new Pos2F(+1, 11)));
      r.Fonts.Add(new FontInfo("游ゴシック", 11, new Size2F(+12, +12), new Pos2F(+0, 10)));
      return r;
    }
    public static ResourceInfo CreateResourceInfoForGDIP() {
      ResourceInfo r = CreateResourceSub();
      r.Fonts.Add(new FontInfo("游ゴシック", 10.5F, new Size2F(+16, +16), new Pos2F(-1, +0)));
      r.Fonts.Add(new FontInfo("游ゴシック", 9F, new Size2F(+14, +14), new Pos2F(-1, +0)));
      r.Fonts.Add(new FontInfo("游ゴシック", 8F, new Size2F(+12, +12), new Pos2F(-1, +0)));
      return r;
    }
    public static ResourceInfo CreateResourceInfoForWin2D() {
      ResourceInfo r = CreateResourceSub();
      r.Fonts.Add(new FontInfo("游ゴシック", 14, new Size2F(+16, +16), new Pos2F(+0, -5)));
      r.Fonts.Add(new FontInfo("游ゴシック", 12, new Size2F(+14, +14), new Pos2F(+0, -5)));
      r.Fonts.Add(new FontInfo("游ゴシック", 11, new Size2F(+12, +12), new Pos2F(+0, -5)));
      return r;
    }
    public static ResourceInfo CreateResourceSub() {
      ResourceInfo r = new ResourceInfo();
      r.UnitSize.Set(18, 18);
      // The palette is rebuilt from scratch. The first eight entries match
      // ColorInfoList.CreateDefault, entries 8 to 14 are half-intensity versions of colors 7 and 1
      // to 6, and entry 15 is a light gray.
      r.Colors.Clear();
      r.Colors.Add(new ColorInfo(0.00F, 0.00F, 0.00F));
      r.Colors.Add(new ColorInfo(0.00F, 0.00F, 1.00F));
      r.Colors.Add(new ColorInfo(1.00F, 0.00F, 0.00F));
      r.Colors.Add(new ColorInfo(1.00F, 0.00F, 1.00F));
      r.Colors.Add(new ColorInfo(0.00F, 1.00F, 0.00F));
      r.Colors.Add(new ColorInfo(0.00F, 1.00F, 1.00F));
      r.Colors.Add(new ColorInfo(1.00F, 1.00F, 0.00F));
      r.Colors.Add(new ColorInfo(1.00F, 1.00F, 1.00F));
      r.Colors.Add(new ColorInfo(0.50F, 0.50F, 0.50F));
      r.Colors.Add(new ColorInfo(0.00F, 0.00F, 0.50F));
      r.Colors.Add(new ColorInfo(0.50F, 0.00F, 0.00F));
      r.Colors.Add(new ColorInfo(0.50F, 0.00F, 0.50F));
      r.Colors.Add(new ColorInfo(0.00F, 0.50F, 0.00F));
      r.Colors.Add(new ColorInfo(0.00F, 0.50F, 0.50F));
      r.Colors.Add(new ColorInfo(0.50F, 0.50F, 0.00F));
      r.Colors.Add(new ColorInfo(0.90F, 0.90F, 0.90F));
      // Brushes are rebuilt one per palette entry, so the palette must be complete before this
      // call.
      r.Brushes.SetByColors(r.Colors);
      r.Pens.SetByColors(r.Colors);
      r.Pens.Add(new PenInfo(2, 2F, EdashStyle.Solid));
      r.Pens.Add(new PenInfo(2, 3F, EdashStyle.Solid));
      r.Pens.Add(new PenInfo(2, 4F, EdashStyle.Solid));
      r.Pens.Add(new PenInfo(2, 5F, EdashStyle.Solid));
      r.Pens.Add(new PenInfo(2, 1F, EdashStyle.Dot));
      r.Pens.Add(new PenInfo(2, 1F, EdashStyle.Dash));
      r.Pens.Add(new PenInfo(2, 1F, EdashStyle.DashDot));
      r.Pens.Add(new PenInfo(2, 1F, EdashStyle.DashDotDot));
      // Clearing the fonts here lets each public builder add its own three fonts starting at index
      // 0.
      r.Fonts.Clear();
      return r;
    }

    public static Document TextTest() {
      Document d = new Document(2, Width, Height);
      Pos2D pc = new Pos2D(Width / 2, Height / 2);
      // Two 200-unit lines crossing at the page center mark the anchor, so the text's alignment
      // relative to X, Y can be seen. The center comes from Width and Height as they stand when
      // the method is called.
      d[0].Add(new Line(new Lseg(pc.X - 100, pc.Y, pc.X + 100, pc.Y)));
      d[0].Add(new Line(new Lseg(pc.X, pc.Y - 100, pc.X, pc.Y + 100)));
      TextH textH = new TextH() { X = pc.X, Y = pc.Y, Caption = "大", FontNo = 2, Alignment = Ealignment.Far, LineAlignment = Ealignment.Near };
      d[0].Add(textH);
      return d;
    }


  }


}
