/*
 * An arc keeps its centre and radius in a private Circle, exposed read-only through X, Y, R and
 * Diameter, plus a start angle and a sweep; EndAngle is derived from the two. Set is the only way
 * to change the centre and radius, and Clone rebuilds a new arc from the current values. Equals
 * compares centre, radius, start and derived end angle.
 */
using System;

namespace Symerix.Geometry
{
  public class Arc : ICloneable, IEquatable<Arc>
  {
    //
    // Property.
    //
    public double StartAngle { get; set; } = 0;
    public double SweepAngle { get; set; }
    //
    // Property(Dup).
    //
    public double X
    {
      get => m_circle.X;
    }
    public double Y
    {
      get => m_circle.Y;
    }
    public double R
    {
      get => m_circle.R;
    }
    public double Diameter
    {
      get => m_circle.Diameter;
    }
    public double EndAngle
    {
      get => Angle.EndAngle(StartAngle, SweepAngle);
    }

    //
    // Work.
    //
    private Circle m_circle = new Circle();

    public Arc()
    {
    }

    public Arc(double x, double y, double r, double s, double e)
    {
      Set(x, y, r, s, e);
    }

    //
    // Copy.
    //
    public object Clone()
    {
      return new Arc(X, Y, R, StartAngle, SweepAngle);
    }

    //
    // Judge.
    //
    public override bool Equals(object obj)
    {
      return obj is Arc && Equals((Arc)obj);
    }

    public bool Equals(Arc arc)
    {
      if (X.Equals(arc.X)) 
        if (Y.Equals(arc.Y)) 
          if (R.Equals(arc.R))
            if (StartAngle.Equals(arc.StartAngle))
              return EndAngle.Equals(arc.EndAngle);
      return false;
    }

    public override int GetHashCode()
    {
      return (m_circle.GetHashCode(), StartAngle, SweepAngle).GetHashCode();
    }

    /// <summary>
    /// Range spanned by the arc's start and end points on the circle only.
    /// </summary>
    public Range2D Bounds()
    {
      var s = m_circle.CircumferencePos(StartAngle);
      var e = m_circle.CircumferencePos(EndAngle);
      return new Range2D(s.X, s.Y, e.X, e.Y);
    }

    //
    // Manipulate.
    //
    public void Clear()
    {
      // Clear leaves a half-circle sweep of π, while a newly constructed Arc starts with a sweep
      // of 0.
      m_circle.Clear();
      StartAngle = 0;
      SweepAngle = Math.PI;
    }

    /// <summary>
    /// The last argument is the sweep; the five-argument constructor forwards its last argument
    /// here as well.
    /// </summary>
    public void Set(double x, double y, double r, double s, double w)
    {
      m_circle.X = x;
      m_circle.Y = y;
      m_circle.R = r;
      StartAngle = s;
      SweepAngle = w;
    }
  }
}
