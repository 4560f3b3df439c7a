/*
 * Holds RGBA colors as floats kept within 0..1 and converts them to 0..255 integers, a packed ARGB
 * int and a hex string. ColorInfoList adds an eight-color default palette and deep cloning. It
 * also adds a line-based text format: Save writes the count and then four lines per color, and
 * Load reads them in the same order.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace Miterio.Draw {
  public class ColorInfo : ICloneable {
    private float _red;
    private float _green;
    private float _blue;
    private float _alpha = 1;
    /// <summary>
    /// Each setter clamps its channel, so 1.5 is stored as 1 and -0.2 as 0. The constructors and
    /// Load all go through these setters.
    /// </summary>
    public float Red { get { return (_red); } set { _red = value; if (_red < 0) _red = 0; else if (_red > 1) _red = 1; } }
    public float Green { get { return (_green); } set { _green = value; if (_green < 0) _green = 0; else if (_green > 1) _green = 1; } }
    public float Blue { get { return (_blue); } set { _blue = value; if (_blue < 0) _blue = 0; else if (_blue > 1) _blue = 1; } }
    public float Alpha { get { return (_alpha); } set { _alpha = value; if (_alpha < 0) _alpha = 0; else if (_alpha > 1) _alpha = 1; } }
    /// <summary>
    /// The cast truncates, so 0.5 gives 127, not 128.
    /// </summary>
    public int R256 { get { return ((int)(_red * 255)); } }
    public int G256 { get { return ((int)(_green * 255)); } }
    public int B256 { get { return ((int)(_blue * 255)); } }
    public int A256 { get { return ((int)(_alpha * 255)); } }
    /// <summary>
    /// Alpha fills the top byte, so an opaque color sets the sign bit. Under default unchecked
    /// arithmetic opaque white comes out as -1.
    /// </summary>
    public int ARGB { get { return (A256 * 256 * 256 * 256 + R256 * 256 * 256 + G256 * 256 + B256); } }
    public ColorInfo() { }
    public ColorInfo(float red, float green, float blue) { Red = red; Green = green; Blue = blue; }
    public ColorInfo(float red, float green, float blue, float alpha) { Red = red; Green = green; Blue = blue; Alpha = alpha; }
    public ColorInfo(byte red, byte green, byte blue) { Red = red / 255.0f; Green = green / 255.0f; Blue = blue / 255.0f; }
    public ColorInfo(ColorInfo color) { Red = color.Red; Green = color.Green; Blue = color.Blue; Alpha = color.Alpha; }
    public object Clone() { return new ColorInfo(Red, Green, Blue, Alpha); }
    /// <summary>
    /// The result is lowercase and has no alpha, so pure red gives ff0000.
    /// </summary>
    public string HexString() { return R256.ToString("x2") + G256.ToString("x2") + B256.ToString("x2"); }
    /// <summary>
    /// Writes the raw fields in red, green, blue, alpha order using the current culture's number
    /// format. Load parses them in the same order with float.Parse.
    /// </summary>
    public void Save(StreamWriter sw) { sw.WriteLine(_red.ToString()); sw.WriteLine(_green.ToString()); sw.WriteLine(_blue.ToString()); sw.WriteLine(_alpha.ToString()); }
    public void Load(StreamReader sr) { Red = float.Parse(sr.ReadLine()); Green = float.Parse(sr.ReadLine()); Blue = float.Parse(sr.ReadLine()); Alpha = float.Parse(sr.ReadLine()); }
  }

  /// <summary>
  /// 色リスト
  /// </summary>
  [Serializable]
  public class ColorInfoList : List<ColorInfo>, ICloneable {
    public static ColorInfoList CreateDefault() {
      // Index bits map to channels: bit 0 is blue, bit 1 red and bit 2 green. So index 0 is black,
      // 2 is red and 7 is white.
      return new ColorInfoList(){
        new ColorInfo(0F, 0F, 0F), new ColorInfo(0F, 0F, 1F)
        , new ColorInfo(1F, 0F, 0F), new ColorInfo(1F, 0F, 1F)
        , new ColorInfo(0F, 1F, 0F), new ColorInfo(0F, 1F, 1F)
        , new ColorInfo(1F, 1F, 0F), new ColorInfo(1F, 1F, 1F)
      };
    }
    public ColorInfoList() { }
    public object Clone() {
      ColorInfoList colors = new ColorInfoList();
      foreach (ColorInfo c in this)
        colors.Add((ColorInfo)c.Clone());
      return colors;
    }
    public void Save(StreamWriter sw) {
      sw.WriteLine(Count.ToString());
      foreach (ColorInfo c in this) c.Save(sw);
    }
    /// <summary>
    /// Replaces the contents. The first line must be the count, and a short or non-numeric stream
    /// throws from int.Parse or float.Parse.
    /// </summary>
    public void Load(StreamReader sr) {
      Clear();
      int cnt = int.Parse(sr.ReadLine());
      for (int i = 0; i < cnt; i++) {
        ColorInfo c = new ColorInfo();
        c.Load(sr);
        Add(c);
      }
    }
  }


}
