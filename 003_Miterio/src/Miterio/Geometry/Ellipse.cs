/*
 * Models an axis-aligned ellipse by its center and two radii, with exact field-by-field equality,
 * area π·Rx·Ry and points on its outline.
 */
using System;
namespace Miterio.Geometry {
  /// <summary>
  /// 楕円クラス
  /// 回転はしない
  /// </summary>
  public class Ellipse : ICloneable, IEquatable<Ellipse> {
    public double X { get; set; } = 0; // 中心Ｘ座標
    public double Y { get; set; } = 0; // 中心Ｙ座標
    public double Rx { get; set; } = 1; // Ｘ半径
    public double Ry { get; set; } = 1; // Ｙ半径
    public Ellipse() { }
    public Ellipse(double cx, double cy, double rx, double ry) { Set(cx, cy, rx, ry); }
    public object Clone() { return new Ellipse(X, Y, Rx, Ry); }
    public bool Equals(Ellipse el) {
      if (X.Equals(el.X))
        if (Y.Equals(el.Y))
          if (Rx.Equals(el.Rx))
            return Ry.Equals(el.Ry);
      return false;
    }
    public double Area() { return Rx * Ry * Math.PI; }
    // 円周上の座標取得
    public Pos2D CircumferencePos(double angle) {
      // Rotates (Rx, 0) about the origin with Pos2D.Rotate, scales Y by Ry/Rx, then shifts the
      // point to the center. With Rx 2, Ry 1 and a quarter turn, (2,0) becomes (0,2) and then
      // (0,1).
      Pos2D cp = new Pos2D(Rx, 0).Rotate(angle);
      cp.Y = cp.Y * (Ry / Rx);
      return cp + new Pos2D(X, Y);
    }
    public void Clear() { X = 0; Y = 0; Rx = 1; Ry = 1; }
    public void Set(double cx, double cy, double rx, double ry) { X = cx; Y = cy; Rx = rx; Ry = ry; }
  }
}
