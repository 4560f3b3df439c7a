/*
 * Represents an infinite line as ax + by + c = 0, built from coefficients or from two points. It
 * gives point distance and the intersection of two lines.
 */
using System;
namespace Miterio.Geometry {
  /// <summary>
  /// 直線クラス
  /// </summary>
  public class Line : ICloneable, IEquatable<Line> {
    public double A { get; private set; } // (ax + by + c = 0) の a 
    /// <summary>
    /// With A and C left at zero, the default line -y = 0 is the X axis.
    /// </summary>
    public double B { get; private set; } = -1; // (ax + by + c = 0) の b 
    public double C { get; private set; } // (ax + by + c = 0) の c 
    public Line() { }
    public Line(Pos2D p1, Pos2D p2) { SetSE(p1, p2); }
    public Line(double a, double b, double c) { SetABC(a, b, c); }
    public object Clone() { return new Line(A, B, C); }
    public bool Equals(Line line) { return A == line.A && B == line.B && C == line.C; }
    public override bool Equals(object obj) { return obj is Line && this.Equals((Line)obj); }
    public override int GetHashCode() {
      var hashCode = 1861411795;
      hashCode = hashCode * -1521134295 + base.GetHashCode();
      hashCode = hashCode * -1521134295 + A.GetHashCode();
      hashCode = hashCode * -1521134295 + B.GetHashCode();
      hashCode = hashCode * -1521134295 + C.GetHashCode();
      return hashCode;
    }
    public override string ToString() { return A.ToString() + "," + B.ToString() + "," + C.ToString(); }
    // 直線と座標間の距離
    public double Distance(Pos2D pos) { return Math.Abs((double)(A * pos.X + B * pos.Y + C)) / Math.Sqrt(A * A + B * B); }
    // 直線同士の交点 平行の場合falseを返す
    public bool CrossPos(ref Pos2D cross, Line line) {
      double ab0 = A * line.B - line.A * B;
      // A determinant near zero means the lines are parallel or the same line.
      if (ValueD.IsZero(ab0)) return false;
      // Solves the two equations by Cramer's rule. For x - y = 0 and x + y - 2 = 0, ab0 is 2 and
      // the cross point is (1, 1). Cross is only written when the method returns true.
      cross.SetXY((B * line.C - line.B * C) / ab0, (line.A * C - A * line.C) / ab0);
      return true;
    }
    public void SetABC(double a, double b, double c) { A = a; B = b; C = c; }
    public void SetXY(double sx, double sy, double ex, double ey) {
      double ax = ex - sx;
      double by = ey - sy;
      // The direction (ax, by) gives a = dy and b = -dx, and c makes the start point satisfy the
      // equation, so (0,0)-(1,1) gives x - y = 0. Two identical points give a = b = 0, which
      // Distance then divides by.
      SetABC(by, -ax, ax * sy - by * sx);
    }
    public void SetSE(Pos2D sp, Pos2D ep) { SetXY(sp.X, sp.Y, ep.X, ep.Y); }
    public void Clear() { SetABC(0, 0, 0); }
  }
}
