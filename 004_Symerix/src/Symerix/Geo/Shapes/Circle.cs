/*
 * A circle with centre (X, Y) and radius R, offering distance, containment, bounding box, area and
 * point-on-circumference queries plus intersection routines. CrossLine0 intersects the infinite
 * line Ax + By + C = 0, and CrossLine narrows those hits to a segment. CrossCircle intersects
 * another circle. Each writes its points into a caller-supplied array, which needs room for two,
 * and returns how many it wrote.
 */
using System;

namespace Symerix.Geometry
{
  public class Circle : ICloneable, IEquatable<Circle>
  {
    //
    // Property.
    //
    public double X { get; set; }
    public double Y { get; set; }
    public double R { get; set; }
    //
    // Property(Dup).
    //
    public double Diameter
    {
      get => R * 2;
    }

    public Circle()
    {
    }

    public Circle(double x, double y, double r)
    {
      Set(x, y, r);
    }

    //
    // Copy.
    //
    public object Clone()
    {
      return new Circle(X, Y, R);
    }

    //
    // Judge.
    //
    public override bool Equals(object obj)
    {
      return obj is Circle && Equals((Circle)obj);
    }

    public bool Equals(Circle cir)
    {
      if (X.Equals(cir.X))
        if (Y.Equals(cir.Y))
          return R.Equals(cir.R);
      return false;
    }

    public override int GetHashCode()
    {
      int hashCode = 1861411795;
      hashCode = ((((hashCode * -1521134295) + base.GetHashCode()) * -1521134295 + X.GetHashCode()) * -1521134295 + Y.GetHashCode()) * -1521134295 + R.GetHashCode();
      return hashCode;
    }

    public override string ToString()
    {
      return X.ToString() + "," + Y.ToString() + "," + R.ToString();
    }

    //
    // Measure.
    //
    public double Distance(Pos2D pos)
    {
      double dx = X - pos.X;
      double dy = Y - pos.Y;
      return Math.Sqrt(dx * dx + dy * dy);
    }

    public double Distance(Circle circle)
    {
      double dx = X - circle.X;
      double dy = Y - circle.Y;
      return Math.Sqrt(dx * dx + dy * dy);
    }

    public bool IsInclude(Pos2D pos)
    {
      // A point exactly on the circumference counts as inside.
      return Distance(pos) <= R;
    }

    public Range2D Bounds()
    {
      return new Range2D(X - R, Y - R, X + R, Y + R);
    }

    public Pos2D CircumferencePos(double angle)
    {
      // Angle 0 gives (X + R, Y).
      return new Pos2D(R, 0).Rotate(angle) + new Pos2D(X, Y);
    }

    public double Area()
    {
      return R * R * Math.PI;
    }

    public int CrossLine0(Pos2D[] cross, Line line)
    {
      double a = line.A, b = line.B, c = line.C;
      double k = 1 / (a * a + b * b);
      double z1 = -a * c * k;
      double z2 = -b * c * k;
      k = Math.Sqrt(k);
      double c1 = b * k;
      double c2 = -a * k;
      double S = c1 * c1 + c2 * c2;
      if (!ValueD.IsLeZero(S))
      {
        double d = X - z1;
        double e = Y - z2;
        double r = c1 * e - c2 * d;
        k = R * R * S - r * r;
        if (k >= -1e-14)
        {
          double t = c1 * d + c2 * e;
          if (k < 1e-14)
          {
            double t1 = t / S;
            cross[0] = new Pos2D(z1 + c1 * t1, z2 + c2 * t1);
            return 1;
          }
          k = Math.Sqrt(k);
          double L = 1 / S;
          double t2 = (t - k) * L;
          double t3 = (t + k) * L;
          cross[0] = new Pos2D(z1 + c1 * t2, z2 + c2 * t2);
          cross[1] = new Pos2D(z1 + c1 * t3, z2 + c2 * t3);
          return 2;
        }
      }
      return 0;
    }

    private int CrossLine(Pos2D[] cross, Lseg lseg)
    {
      Range2D range = lseg.Bounds();
      // Rejects early when the segment's box misses the circle's box. Afterwards a hit on the line
      // counts only if it lies inside the segment's box, which for a point on the line means on
      // the segment.
      if (!Bounds().IsOverlap(range))
        return 0;

      Pos2D[] poses = new Pos2D[2];
      int num0 = CrossLine0(poses, lseg.GetLine());
      if (num0 > 0)
      {
        int num1 = 0;
        for (int i = 0; i < num0; ++i)
          if (range.IsInclude(poses[i].X, poses[i].Y))
            cross[num1++] = poses[i];
        return num1;
      }
      return 0;
    }

    private int CrossCircle(Pos2D[] cross, Circle circle)
    {
      // Zero radii and an identical circle give no points, as do centres farther apart than the
      // sum of the radii.
      if (ValueD.IsZero(R) || ValueD.IsZero(circle.R) || Equals(circle))
        return 0;

      if (Distance(circle) > R + circle.R)
        return 0;

      double ac = Math.Sqrt((circle.X - X) * (circle.X - X) + (circle.Y - Y) * (circle.Y - Y));
      // Atan2 takes (dx, dy) here, so the angle is measured from the +Y axis, matching the Sin for
      // X and Cos for Y below.
      double ab = Math.Atan2(circle.X - X, circle.Y - Y);
      // The law of cosines gives the angle at this centre between the centre line and each
      // crossing. When the circles just touch it is 0, and both returned points coincide because
      // the count is always 2.
      double acb = Math.Acos((ac * ac + R * R - circle.R * circle.R) / (2 * ac * R));

      cross[0] = new Pos2D(X + R * Math.Sin(ab + acb), Y + R * Math.Cos(ab + acb));
      cross[1] = new Pos2D(X + R * Math.Sin(ab - acb), Y + R * Math.Cos(ab - acb));

      return 2;
    }

    //
    // Manipulate.
    //
    public void Clear()
    {
      X = 0;
      Y = 0;
      R = 0;
    }

    public void Set(double x, double y, double r)
    {
      X = x;
      Y = y;
      R = r;
    }
  }
}
