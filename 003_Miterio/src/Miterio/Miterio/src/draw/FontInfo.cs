/*
 * Holds a font's name and point size, together with the cell size and drawing offset that Device's
 * text layout reads. A list type adds a default set of fonts and element-wise cloning.
 */
using System;
using System.Collections.Generic;

namespace Miterio.Draw
{
  /**
   * フォント情報
   */
  public class FontInfo : ICloneable
  {
    public string Name { get; set; } = "Arial";   // フォント名
    public float Point { get; set; } = 10.5f;     // ポイント数

    public Size2F CharSize = new Size2F();          // 文字サイズ
    public Pos2F CharShift = new Pos2F();           // 文字描画基準位置補正

    public FontInfo() { }

    /// <summary>
    /// A null charSize becomes a 16 by 16 cell and a null charShift a new Pos2F; the parameterless
    /// constructor instead keeps a new Size2F().
    /// </summary>
    public FontInfo(string name, float point, Size2F charSize = null, Pos2F charShift = null)
    {
      Name = name;
      Point = point;
      CharSize = charSize != null ? charSize : new Size2F(16, 16);
      CharShift = charShift != null ? charShift : new Pos2F();
    }

    public object Clone()
    {
      // The copy gets the same CharSize and CharShift objects, not copies of them; Device's FontNo
      // setter clones them itself.
      return new FontInfo(Name, Point, CharSize, CharShift);
    }
  }

  /**
   * フォント情報リスト
   */
  [Serializable]
  public class FontInfoList : List<FontInfo>, ICloneable
  {
    /// <summary>
    /// Holds four entries of one family at 8, 9, 10.5 and 12 points, so FontNo 0 to 3 are valid.
    /// Each entry gets the 16 by 16 default cell.
    /// </summary>
    public static FontInfoList CreateDefault()
    {
      var list = new FontInfoList();
      list.Add(new FontInfo("游ゴシック",  8));
      list.Add(new FontInfo("游ゴシック",  9));
      list.Add(new FontInfo("游ゴシック",  10.5f));
      list.Add(new FontInfo("游ゴシック",  12));
      return list;
    }

    public FontInfoList() : base() { }

    /// <summary>
    /// Clones each FontInfo, so the new list's entries are not the source list's objects.
    /// </summary>
    public object Clone()
    {
      var list = new FontInfoList();
      foreach (var info in this)
      {
        list.Add((FontInfo)info.Clone());
      }
      return list;
    }
  }
}
