/*
 * Base for drawable figures, each of which reports its kind, bounds and a clone. ColorNo defaults
 * to -1 and Visible to true.
 */
using System;

namespace Miterio.Zu {
  public abstract class ZuBase : ICloneable {
    public int ColorNo { get; set; } = -1;
    public bool Visible { get; set; } = true;
    public abstract object Clone();
    public abstract Ezu FigKind();
    public abstract Range2D Bounds();
  }
}
