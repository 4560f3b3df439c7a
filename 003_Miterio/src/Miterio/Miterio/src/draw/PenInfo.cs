/*
 * Describes a pen as a colour index plus width, dash style, line cap and line join. Its
 * constructors chain to fill more fields, and its helpers turn the style enums into the SVG
 * attribute values that DeviceSVG writes.
 */
using Miterio;
using System;

namespace Miterio.Draw
{
  public class PenInfo : ICloneable
  {
    public int ColorNo { get; set; }
    /// <summary>
    /// Width 1 is the value DeviceSVG leaves out as the SVG default.
    /// </summary>
    public float Width { get; set; } = 1;
    public EdashStyle DashStyle { get; set; }
    public ElineCap LineCap { get; set; }
    public ElineJoin LineJoin { get; set; }


    public PenInfo() { }

    public PenInfo(int colorNo)
    {
      ColorNo = colorNo;
    }
    public PenInfo(int colorNo, float width) : this(colorNo)
    {
      Width = width;
    }

    public PenInfo(int colorNo, float width, EdashStyle dashStyle) : this(colorNo, width)
    {
      DashStyle = dashStyle;
    }

    /// <summary>
    /// Each longer constructor calls the shorter one, so fields not given keep their defaults.
    /// </summary>
    public PenInfo(int colorNo, float width, EdashStyle dashStyle, ElineCap elineCap, ElineJoin lineJoin) : this(colorNo, width, dashStyle)
    {
      LineCap = elineCap;
      LineJoin = lineJoin;
    }

    /// <summary>
    /// Copies every field through the longest constructor.
    /// </summary>
    public object Clone()
    {
      return new PenInfo(ColorNo, Width, DashStyle, LineCap, LineJoin);
    }

    /// <summary>
    /// Returns a stroke-dasharray list in user units, alternating dash and gap lengths. "8 8" is 8
    /// on and 8 off, and "8 1 1 1" is an 8 dash, a 1 gap, a 1 dot and a 1 gap. A style not listed
    /// gives an empty string.
    /// </summary>
    public string DashString()
    {
      switch (DashStyle)
      {
        case EdashStyle.Solid: return "8";
        case EdashStyle.Dash: return "8 8";
        case EdashStyle.Dot: return "1 1";
        case EdashStyle.DashDot: return "8 1 1 1";
        case EdashStyle.DashDotDot: return "8 1 1 1 1 1";
        default: return "";
      }
    }

    public string LineCapString()
    {
      // 線の端点のスタイルを設定する用途で使用
      // SVG では  stroke-linecap="butt|round|square|inherit"
      // https://www.w3.org/TR/SVG11/painting.html#StrokeLinecapProperty

      switch (LineCap)
      {
        case ElineCap.Butt: return "butt";      // 平ら（指定しない時のデフォルト）
        case ElineCap.Round: return "round";    // 半円形
        case ElineCap.Square: return "square";  // 平ら＋ストローク幅の半分
        // Any other value falls back to butt, the SVG default.
        default: return "butt";
      }
    }

    public string LineJoinString()
    {
      // Polyline（始点と終点を持たない線分の集合体）の線の結合部のスタイルを設定する用途で使用
      // SVG では stroke-linejoin="arcs|bevel|miter|miter-clip|round|inherit"
      // https://www.w3.org/TR/SVG11/painting.html#StrokeLinejoinProperty

      switch (LineJoin)
      {
        case ElineJoin.Miter: return "miter";   // とがっている（指定しない時のデフォルト）
        case ElineJoin.Round: return "round";   // 曲線
        case ElineJoin.Bevel: return "bevel";   // 平ら
        // Any other value falls back to miter, the SVG default.
        default: return "miter";
      }
    }

  }
}
