/*
 * An axis-aligned ellipse with centre (X, Y) and semi-axes Rx and Ry, defaulting to the unit
 * circle at the origin, which Clear restores. It offers area, a point at a given angle, copying
 * and field-by-field comparison.
 */
using System;

namespace Symerix.Geometry
{
  public class Ellipse : ICloneable, IEquatable<Ellipse>
  {
    //
    // Property.
    //
    public double X { get; set; }
    public double Y { get; set; }
    public double Rx { get; set; } = 1;
    public double Ry { get; set; } = 1;

    public Ellipse()
    {
    }

    public Ellipse(double cx, double cy, double rx, double ry)
    {
      Set(cx, cy, rx, ry);
    }

    //
    // Copy.
    //
    public object Clone()
    {
      return new Ellipse(X, Y, Rx, Ry);
    }

    //
    // Judge.
    //
    public bool Equals(Ellipse el)
    {
      if (X.Equals(el.X))
        if (Y.Equals(el.Y))
          if(Rx.Equals(el.Rx))
            return Ry.Equals(el.Ry);
      return false;
    }

    //
    // Measure.
    //
    public double Area()
    {
      return Rx * Ry * Math.PI;
    }

    public Pos2D CircumferencePos(double angle)
    {
      // The point on a circle of radius Rx is squeezed in Y by Ry/Rx, so when Rx ≠ Ry the angle
      // acts as a parameter rather than the point's true direction. An Rx of zero divides by zero.
      var pos = new Pos2D(Rx, 0).Rotate(angle);
      pos.Y *= Ry / Rx;
      return pos + new Pos2D(X, Y);
    }

    //
    // Manipulate.
    //
    public void Clear()
    {
      X = 0;
      Y = 0;
      Rx = 1;
      Ry = 1;
    }

    public void Set(double cx, double cy, double rx, double ry)
    {
      X = cx;
      Y = cy;
      Rx = rx;
      Ry = ry;
    }
  }
}
