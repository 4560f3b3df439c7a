/*
 * A line segment from S to E, with translation and scaling operators that return new segments,
 * tolerance comparisons, measurements, side tests, offsets and segment intersection. The setters
 * copy coordinates into the existing S and E objects instead of storing the passed points, so
 * constructors and Clone produce segments independent of their inputs. Assigning the S or E
 * property directly stores the given object.
 */
using System;

namespace Symerix.Geometry
{
  public class Lseg : ICloneable, IEquatable<Lseg>
  {
    //
    // Property.
    //
    public Pos2D S { get; set; } = new Pos2D();
    public Pos2D E { get; set; } = new Pos2D();

    public Lseg()
    {
    }

    public Lseg(Pos2D spos, Pos2D epos)
    {
      SetSE(spos, epos);
    }

    public Lseg(double sx, double sy, double ex, double ey)
    {
      SetXY(sx, sy, ex, ey);
    }

    // 
    // Copy.
    //
    public object Clone()
    {
      return new Lseg(S, E);
    }

    public bool Equals(Lseg lseg)
    {
      return S.Equals(lseg.S) && E.Equals(lseg.E);
    }

    //
    // Override.
    //
    public override bool Equals(object obj)
    {
      return obj is Lseg && Equals((Lseg)obj);
    }

    public override int GetHashCode()
    {
      int hashCode = 1861411795;
      hashCode = (((hashCode * -1521134295) + base.GetHashCode()) * -1521134295 + 
        S.GetHashCode()) * -1521134295 + E.GetHashCode();
      return hashCode;
    }

    public override string ToString()
    {
      return S.ToString() + "," + E.ToString();
    }

    //
    // Operator.
    //
    public static Lseg operator +(Lseg lseg, Pos2D pos)
    {
      return new Lseg(lseg.S + pos, lseg.E + pos);
    }

    public static Lseg operator -(Lseg lseg, Pos2D pos)
    {
      return new Lseg(lseg.S - pos, lseg.E - pos);
    }

    public static Lseg operator *(Lseg lseg, double v)
    {
      return new Lseg(lseg.S * v, lseg.E * v);
    }

    public static Lseg operator /(Lseg lseg, double v)
    {
      return new Lseg(lseg.S / v, lseg.E / v);
    }

    //
    // Judge.
    //
    public bool IsZero(double eps = 1e-14)
    {
      // True when the endpoints coincide within eps.
      return (S - E).IsZero(eps);
    }

    public bool IsEq(Lseg lseg, double eps = 1e-14)
    {
      return S.IsEq(lseg.S, eps) && E.IsEq(lseg.E, eps);
    }

    //
    // Measure.
    //
    public Line GetLine()
    {
      return new Line(S, E);
    }

    public double Length()
    {
      return S.Distance(E);
    }

    public double WidthX()
    {
      return Math.Abs(E.X - S.X);
    }

    public double WidthY()
    {
      return Math.Abs(E.Y - S.Y);
    }

    public double Angle()
    {
      return (E - S).Angle();
    }

    public Range2D Bounds()
    {
      return new Range2D(S.X, S.Y, E.X, E.Y);
    }

    public Pos2D Center()
    {
      return (S + E) / 2;
    }

    /// <summary>
    /// Distance to the infinite line through the segment, not clamped to the ends. Vertical and
    /// horizontal cases are computed directly, and S = E falls back to the distance from S.
    /// Example: S (0,0), E (1,0) and pos (5,3) give 3.
    /// </summary>
    public double Distance(Pos2D pos)
    {
      if (ValueD.IsZero(S.X - E.X))
      {
        if (ValueD.IsZero(S.Y - E.Y))
          return pos.Distance(S);
        else
          return Math.Abs(pos.X - S.X);
      }
      else
      {
        if (ValueD.IsZero(S.Y - E.Y))
          return Math.Abs(pos.Y - S.Y);
        else
          return GetLine().Distance(pos);
      }
    }

    public bool IsOnSide(Pos2D pos, double eps = 1e-14)
    {
      // The bounding-range check rejects points beyond either end, which Distance alone would
      // accept.
      return Bounds().IsInclude(pos.X, pos.Y, eps) && Distance(pos)<=eps;
    }

    public bool IsOnSide(Lseg lseg, double eps = 1e-14)
    {
      return IsOnSide(lseg.S, eps) && IsOnSide(lseg.E, eps);
    }

    /// <summary>
    /// Returns the point extlen past S, away from E: S (0,0), E (3,4) and extlen 5 give (−3, −4). A
    /// zero-length segment returns a copy of S.
    /// </summary>
    public Pos2D ExtendS(double extlen)
    {
      double len = Length();
      if (!ValueD.IsLeZero(len))
      {
        double dx = extlen * (S.X - E.X) / len;
        double dy = extlen * (S.Y - E.Y) / len;
        return new Pos2D(S.X + dx, S.Y + dy);
      }
      else
        return (Pos2D)S.Clone();
    }

    public Pos2D ExtendE(double extlen)
    {
      double len = Length();
      if (!ValueD.IsLeZero(len))
      {
        double dx = extlen * (E.X - S.X) / len;
        double dy = extlen * (E.Y - S.Y) / len;
        return new Pos2D(E.X + dx, E.Y + dy);
      }
      else
        return (Pos2D)E.Clone();
    }

    public Eside Side(Pos2D pos, double eps = 1e-14)
    {
      // Cross product of pos−S and pos−E; for S (0,0), E (1,0) and pos (0.5, 1), v = 1, so the
      // result is Left. Values within eps of zero give Center.
      double v = (pos.X - S.X) * (pos.Y - E.Y) - (pos.Y - S.Y) * (pos.X - E.X);
      if (!ValueD.IsZero(v, eps))
        return (v > 0) ? Eside.Left : Eside.Right;
      else
        return Eside.Center;
    }

    public double Ccw(Pos2D pos)
    {
      // Measured from E, not from S.
      return (E - S).Cross(pos - E);
    }

    public Lseg MoveLR(double mv)
    {
      // Rotating by −90° times the sign of mv picks the side, and |mv| sets the distance; mv = 0
      // returns an unshifted copy.
      var mvv = ((E - S).Unit()).Rotate(Symerix.Angle.ToRad(-90) * Math.Sign(mv)) * Math.Abs(mv);
      return new Lseg(S+mvv, E+mvv);
    }

    public Pos2D SidePos(double d, double mv)
    {
      var eu = (E - S).Unit();
      var mvv = eu.Rotate(Symerix.Angle.ToRad(-90) * Math.Sign(mv)) * Math.Abs(mv);
      // Same sideways offset as MoveLR, plus d along the segment from S.
      return S + mvv + eu * d;
    }

    public bool CrossPos(ref Pos2D cross, Lseg lseg)
    {
      // The bounding boxes must overlap, and then each segment's ends must lie strictly on
      // opposite sides of the other's line. A zero product, from an end touching the other line or
      // from collinear overlap, returns false.
      if (!Bounds().IsOverlap(lseg.Bounds()))
        return false;

      double u = S.X - E.X;
      double v = S.Y - E.Y;
      if ((u * (lseg.S.Y - S.Y) + v * (S.X - lseg.S.X))
        * (u * (lseg.E.Y - S.Y) + v * (S.X - lseg.E.X)) >= 0)
        return false;

      double w = lseg.S.X - lseg.E.X;
      double t = lseg.S.Y - lseg.E.Y;
      if ((w * (S.Y - lseg.S.Y) + t * (lseg.S.X - S.X))
        * (w * (E.Y - lseg.S.Y) + t * (lseg.S.X - E.X)) >= 0)
        return false;

      // X and Y are solved separately from slope forms, with vertical (u or w zero) and horizontal
      // (v or t zero) segments taken directly. Example: (0,0)–(2,2) against (0,2)–(2,0) gives u =
      // v = w = −2, t = 2 and the point (1,1). cross must be non-null and is left unchanged when
      // false is returned.
      if (ValueD.IsZero(u))
        cross.X = S.X;
      else if (ValueD.IsZero(w))
        cross.X = lseg.S.X;
      else
        cross.X = (lseg.S.Y - S.Y - lseg.S.X * t / w + S.X * v / u) / (v / u - t / w);
      if (ValueD.IsZero(v))
        cross.Y = S.Y;
      else if (ValueD.IsZero(t))
        cross.Y = lseg.S.Y;
      else
        cross.Y = (lseg.S.X - S.X - lseg.S.Y * w / t + S.Y * u / v) / (u / v - w / t);
      return true;
    }

    //
    // Manipulate.
    //
    public void Clear()
    {
      S.Clear();
      E.Clear();
    }

    public void SetSE(Pos2D spos, Pos2D epos)
    {
      S.SetXY(spos.X, spos.Y);
      E.SetXY(epos.X, epos.Y);
    }
    
    public void SetXY(double sx, double sy, double ex, double ey)
    {
      S.SetXY(sx, sy);
      E.SetXY(ex, ey);
    }

    public void SwapSE()
    {
      // S is cloned first because S.SetXY overwrites it in place.
      Pos2D wp = (Pos2D)S.Clone();
      S.SetXY(E.X, E.Y);
      E.SetXY(wp.X, wp.Y);
    }
  }
}
