/*
 * An infinite line in general form Ax + By + C = 0, built from coefficients, two points, or a
 * point and an angle. It measures point distance and intersects other lines, including horizontal
 * and vertical ones. Coefficients are never normalized, and the default constructor leaves 0, −1,
 * 0, which is the line y = 0.
 */
using System;

namespace Symerix.Geometry
{
  public class Line : ICloneable, IEquatable<Line>
  {
    // ABC : Ax + By + C = 0
    public double A { get; private set; }
    public double B { get; private set; } = -1;
    public double C { get; private set; }


    public Line()
    {
    }

    public Line(double a, double b, double c)
    {
      SetABC(a, b, c);
    }

    public Line(Pos2D p1, Pos2D p2)
    {
      SetSE(p1, p2);
    }

    public Line(Pos2D p1, double angle)
    {
      SetPosAngle(p1, angle);
    }

    //
    // Copy.
    //
    public object Clone()
    {
      return new Line(A, B, C);
    }

    public bool Equals(Line line)
    {
      // Compares raw coefficients, so the same line with scaled coefficients, for example (1, 0,
      // 0) and (2, 0, 0), is unequal.
      return (A == line.A && B == line.B && C == line.C);
    }

    //
    // Override.
    //
    public override bool Equals(object obj)
    {
      return obj is Line && Equals((Line)obj);
    }

    public override int GetHashCode()
    {
      int hashCode = 1861411795;
      hashCode = 
        ((((hashCode * -1521134295) + base.GetHashCode())
        * -1521134295 + A.GetHashCode())
        * -1521134295 + B.GetHashCode())
        * -1521134295 + C.GetHashCode();
      return hashCode;
    }

    public override string ToString()
    {
      return A.ToString() + "," + B.ToString() + "," + C.ToString();
    }

    //
    // Measure.
    //
    public double Distance(Pos2D pos)
    {
      // Coefficients that are all zero, as Clear sets them, make this divide zero by zero.
      return Math.Abs(A * pos.X + B * pos.Y + C) / Math.Sqrt(A * A + B * B);
    }
    
    /// <summary>
    /// Writes into the caller's existing point, which must not be null, and leaves it untouched
    /// when the lines are parallel.
    /// </summary>
    public bool CrossPos(ref Pos2D cross, Line line)
    {
      // Uses Cramer's rule; a near-zero determinant means parallel or identical lines. Example: y
      // = 0 as (0, −1, 0) with x = 2 as (1, 0, −2) gives den = 1 and the point (2, 0).
      double den = A * line.B - line.A * B;
      if (ValueD.IsZero(den))
      {
        // parallel.
        return false;
      }

      double x = (B * line.C - line.B * C) / den;
      double y = (line.A * C - A * line.C) / den;
      cross.SetXY(x, y);
      return true;
    }

    public Pos2D Cross(Line line)
    {
      double den = A * line.B - line.A * B;
      if (ValueD.IsZero(den))
      {
        // parallel.
        return null;
      }

      double x = (B * line.C - line.B * C) / den;
      double y = (line.A * C - A * line.C) / den;
      return new Pos2D(x, y);
    }

    public Pos2D CrossH(double y)
    {
      // Helper line through (0, y) and (1, y), with coefficients (0, −1, y); the result is null
      // when this line is horizontal too.
      var se = new Line(new Pos2D(0, y), new Pos2D(1, y));
      var cross = new Pos2D();
      if (CrossPos(ref cross, se))
        return cross;
      return null;
    }

    public Pos2D CrossV(double x)
    {
      var se = new Line(new Pos2D(x, 0), new Pos2D(x, 1));
      var cross = new Pos2D();
      if (CrossPos(ref cross, se))
        return cross;
      return null;
    }

    //
    // Manipulate.
    //
    public void SetABC(double a, double b, double c)
    {
      A = a; B = b; C = c;
    }

    public void SetXY(double sx, double sy, double ex, double ey)
    {
      double dx = ex - sx;
      double dy = ey - sy;
      // Uses the normal (dy, −dx), with C chosen so the start point satisfies the equation; equal
      // points give all zeros.
      SetABC(dy, -dx, dx * sy - dy * sx);
    }

    public void SetSE(Pos2D sp, Pos2D ep)
    {
      SetXY(sp.X, sp.Y, ep.X, ep.Y);
    }

    public void SetPosAngle(Pos2D pos, double angle)
    {
      var x = new Pos2D(1, 0);
      var y = x.Rotate(angle);
      SetSE(pos, pos + y);
    }

    public void Clear()
    {
      SetABC(0, 0, 0);
    }
  }
}
