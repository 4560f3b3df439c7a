/*
 * Holds the state carried through one formatting pass: the cursor, an optional previous cursor,
 * the font colour and a font size number. Clone gives the copy its own cloned positions, and a
 * null PreCursor stays null. Clear restores the same defaults that the constructor applies.
 */
using System;
using Symerix.Draw;
using Symerix.Geometry;

namespace Symerix.Formula
{
  //
  // 書式処理の都度、処理に必要な情報を
  // 保持するデーター、必要に応じて増やす。
  //
  public class Context : ICloneable
  {
    public Pos2D Cursor { get; set; } = new Pos2D(0, 0);
    public Pos2D PreCursor { get; set; } = null;
    public Color FontColor { get; set; } = Color.black;
    public int FontSizeNo { get; set; } = 0;

    public Context()
    {
      Clear();
    }

    public object Clone()
    {
      return new Context()
      {
        Cursor = (Pos2D)Cursor.Clone(),
        PreCursor = (PreCursor == null) ? null : (Pos2D)PreCursor.Clone(),
        FontColor = FontColor,
        FontSizeNo = FontSizeNo
      };
    }

    public void Clear()
    {
      Cursor = new Pos2D(0, 0);
      PreCursor = null;
      FontColor = Color.black;
      FontSizeNo = 0;
    }
  }
}
