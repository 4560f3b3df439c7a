/*
 * A list of double points used as a polyline, or as a closed polygon when its last point equals
 * its first. Copy constructors and Clone clone each point, and the arithmetic operators return new
 * shifted or scaled lists. IsInclude and Area walk only the edges between consecutive entries, so
 * they include the closing edge only after Close.
 */
using System;
using System.Collections.Generic;

namespace Symerix.Geometry
{
  public class Pos2AryD : List<Pos2D>, ICloneable
  {
    //
    // Constructor.
    //
    public Pos2AryD()
    {
    }

    public Pos2AryD(Pos2AryD poses)
    {
      foreach (var v in poses)
        Add((Pos2D)v.Clone());
    }
    
    public Pos2AryD(params Pos2D[] poses)
    {
      // Null entries are kept as null; the list copy constructor above would throw on them, while
      // Bounds skips them.
      foreach (var v in poses)
        Add(v != null ? (Pos2D)v.Clone() : null);
    }

    //
    // Copy.
    //
    public object Clone()
    {
      return new Pos2AryD(this);
    }

    public override string ToString()
    {
      string str = "PARY[";
      foreach (var p in this)
        str += p.ToString();
      return str + "]";
    }

    //
    // Operator
    //
    public static Pos2AryD operator +(Pos2AryD pary, Pos2D pos)
    {
      var p = new Pos2AryD();
      foreach (var v in pary)
        p.Add(v + pos);
      return p;
    }

    public static Pos2AryD operator -(Pos2AryD pary, Pos2D pos)
    {
      var p = new Pos2AryD();
      foreach (var v in pary)
        p.Add(v - pos);
      return p;
    }

    public static Pos2AryD operator *(Pos2AryD pary, double val)
    {
      var p = new Pos2AryD();
      foreach (var v in pary)
        p.Add(v * val);
      return p;
    }

    public static Pos2AryD operator /(Pos2AryD pary, double val)
    {
      var p = new Pos2AryD();
      foreach (var v in pary)
        p.Add(v / val);
      return p;
    }

    //
    // Property.
    //
    public Range2D Bounds()
    {
      // An empty or all-null list passes these start values, with max below min, on to Range2D.
      double minx = double.MaxValue, maxx = double.MinValue;
      double miny = double.MaxValue, maxy = double.MinValue;
      foreach (var pos in this)
      {
        if (pos != null)
        {
          if (minx > pos.X) minx = pos.X;
          if (maxx < pos.X) maxx = pos.X;
          if (miny > pos.Y) miny = pos.Y;
          if (maxy < pos.Y) maxy = pos.Y;
        }
      }
      return new Range2D(minx, miny, maxx, maxy);
    }

    //
    // Mesure.
    //
    public bool IsClose()
    {
      // Requires at least three points, with the first equal to the last by Equals.
      if (Count <= 2)
        return false;
      return this[0].Equals(this[Count - 1]);
    }

    private int CountCrossLineR(Pos2D pos)
    {
      int cou = 0;
      for (int i = 0; i < Count - 1; i++)
      {
        var s1 = this[i];
        var s2 = this[i + 1];
        // The half-open test on Y counts an edge meeting the ray at a vertex only once. Horizontal
        // edges never pass, which also avoids dividing by zero below.
        if ((s1.Y <= pos.Y && s2.Y > pos.Y)
          || (s1.Y > pos.Y && s2.Y <= pos.Y))
        {
          double h = (pos.Y - s1.Y) / (s2.Y - s1.Y);
          if (pos.X < s1.X + h * (s2.X - s1.X))
            cou++;
        }
      }
      return cou;
    }

    /// <summary>
    /// An odd number of crossings to the right means inside. Example: the square
    /// (0,0),(2,0),(2,2),(0,2),(0,0) with pos (1,1) crosses only the edge at x = 2, giving one
    /// crossing, so the point is inside.
    /// </summary>
    public bool IsInclude(Pos2D pos)
    {
      return (CountCrossLineR(pos) & 1) == 1;
    }

    public double Area()
    {
      if (Count <= 2)
        return 0;
      double sum = 0;
      // Shoelace sum; that square gives 8 / 2 = 4, positive for counterclockwise order and
      // negative for clockwise.
      for(int i = 0; i < Count - 1; ++i)
        sum += (this[i].Y + this[i + 1].Y) * (this[i].X - this[i + 1].X);
      return sum / 2;
    }

    private void AddUnique(Pos2D pos)
    {
      foreach (var v in this)
        if (pos.Equals(v))
          return;
      Add(pos);
    }
    
    public Pos2AryF CastToFloat()
    {
      Pos2AryF pos = new Pos2AryF();
      foreach (var v in this)
        pos.Add(v.CastToFloat());
      return pos;
    }

    //
    // Change
    //
    public void Close()
    {
      // Appends a clone of the first point, so a two-point list becomes three points.
      if (Count <= 1 || IsClose())
        return;

      Add((Pos2D)this[0].Clone());
    }

    public void Addes(params Pos2D[] poses)
    {
      // Adds the given objects themselves, unlike the params constructor, which clones them.
      foreach (var v in poses)
        Add(v);
    }
  }
}
