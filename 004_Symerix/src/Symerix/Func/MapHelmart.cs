/*
 * Fits and applies a 2D similarity transform x' = a·x + b·y + c, y' = −b·x + a·y + d, which is a
 * rotation, a uniform scale and a shift. Set computes the least-squares coefficients from two
 * equally long point lists. Map applies them, and Origin, Scale and Angle read them back. Until
 * Set runs, the coefficients are the identity.
 */
using System;
using System.Collections.Generic;
using Symerix.Geometry;

namespace Symerix.Function
{
  public class MapHelmart
  {
    //
    // Work.
    //
    private double _a = 1, _b = 0, _c = 0, _d = 0;

    public MapHelmart()
    {
      Clear();
    }

    //
    // Operator.
    //
    public Pos2D Map(Pos2D src)
    {
      double x = _a * src.X + _b * src.Y + _c;
      double y = -1 * _b * src.X + _a * src.Y + _d;
      return new Pos2D(x, y);
    }

    //
    // Property.
    //
    public Pos2D Origin
    {
      get { return new Pos2D(_c, _d); }
    }

    public double Scale
    {
      get { return Math.Sqrt(_a * _a + _b * _b); }
    }

    public double Angle
    {
      // With a = s·cosθ and b = −s·sinθ, Map rotates counterclockwise by this angle; for a = 0 and
      // b = −1 it gives π/2.
      get { return Math.Atan2(-_b, _a); }
    }

    public void Clear()
    {
      _a = 1;
      _b = _c = _d = 0;
    }

    /// <summary>
    /// Closed-form least-squares solution: a and b come first, then c and d from the point sums.
    /// Example: src (0,0),(1,0) to dmn (0,0),(0,1) gives den = −1, a = 0, b = −1 and c = d = 0, so
    /// Map((1,0)) = (0,1). Empty lists divide by a zero count, and identical source points make den
    /// zero; both yield NaN or infinity rather than an exception.
    /// </summary>
    public void Set(List<Pos2D> src, List<Pos2D> dmn)
    {
      if (src.Count != dmn.Count)
        throw new Exception("MapHelmart.Set");
      Clear();

      double sumSX = 0, sumDX = 0, sumSY = 0, sumDY = 0;
      double sumSXDX = 0, sumSYDY = 0;
      double sumSX2 = 0;
      for (int i = 0; i < src.Count; i++)
      {
        sumSX += src[i].X;
        sumSY += src[i].Y;
        sumDX += dmn[i].X;
        sumDY += dmn[i].Y;
        sumSXDX += src[i].X * dmn[i].X + src[i].Y * dmn[i].Y;
        sumSYDY += src[i].Y * dmn[i].X - src[i].X * dmn[i].Y;
        sumSX2 += src[i].X * src[i].X + src[i].Y * src[i].Y;
      }

      double num = src.Count;
      double den = (sumSX * sumSX + sumSY * sumSY - num * sumSX2);
      _a = (sumSX * sumDX + sumSY * sumDY - num * sumSXDX) / den;
      _b = (sumSY * sumDX - sumSX * sumDY - num * sumSYDY) / den;
      _c = (sumDX - _a * sumSX - _b * sumSY) / num;
      _d = (sumDY - _a * sumSY + _b * sumSX) / num;
    }
  }
}
