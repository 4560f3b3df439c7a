/*
 * Builds brush entries that point at palette colors by index. SetByColors drops any existing
 * brushes and adds one solid brush per color, so brush i uses ColorNo i. The list's Clone copies
 * each brush through BrushInfo.Clone.
 */
using System;
using System.Collections.Generic;

namespace Miterio.Draw {
  public class BrushInfo : ICloneable {
    public EbrushType BrushType { get; set; }
    public int ColorNo { get; set; }
    public BrushInfo() { }
    public BrushInfo(int colorNo) { BrushType = EbrushType.Solid; ColorNo = colorNo; }
    public object Clone() { return new BrushInfo(ColorNo); }
  }

  /// <summary>
  /// ブラシリスト
  /// </summary>
  [Serializable]
  public class BrushInfoList : List<BrushInfo>, ICloneable {
    public static BrushInfoList CreateDefault(ColorInfoList colors) {
      BrushInfoList list = new BrushInfoList();
      list.SetByColors(colors);
      return list;
    }
    public BrushInfoList() { }
    public object Clone() {
      BrushInfoList brushes = new BrushInfoList();
      foreach (BrushInfo c in this)
        brushes.Add((BrushInfo)c.Clone());
      return brushes;
    }
    /// <summary>
    /// ColorNo stores a palette index, not a copy of the color, and an empty palette leaves the
    /// list empty.
    /// </summary>
    public void SetByColors(ColorInfoList colors) {
      Clear();
      for (int i = 0; i < colors.Count; i++)
        Add(new BrushInfo(i));
    }
  }


}
