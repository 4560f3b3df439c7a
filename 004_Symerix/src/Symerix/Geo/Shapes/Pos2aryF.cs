/*
 * The float counterpart of the double point list: a polyline, or a closed polygon when first
 * equals last, made of float points. It has a cloning copy constructor, operators returning new
 * lists, bounds, ray-crossing containment, area and conversion to doubles. As in the double
 * version, containment and area use only edges between consecutive entries.
 */
using System;
using System.Collections.Generic;

namespace Symerix.Geometry
{
  public class Pos2AryF : List<Pos2F>, ICloneable
  {
    //
    // Constructor.
    //
    public Pos2AryF()
    {
    }

    public Pos2AryF(Pos2AryF poses)
    {
      foreach (var v in poses)
        Add((Pos2F)v.Clone());
    }

    //
    // Copy.
    //
    public object Clone()
    {
      return new Pos2AryF(this);
    }

    //
    // Operator
    //
    public static Pos2AryF operator +(Pos2AryF pary, Pos2F pos)
    {
      var p = new Pos2AryF();
      foreach (var v in pary)
        p.Add(v + pos);
      return p;
    }

    public static Pos2AryF operator -(Pos2AryF pary, Pos2F pos)
    {
      var p = new Pos2AryF();
      foreach (var v in pary)
        p.Add(v - pos);
      return p;
    }

    public static Pos2AryF operator *(Pos2AryF pary, float val)
    {
      var p = new Pos2AryF();
      foreach (var v in pary)
        p.Add(v * val);
      return p;
    }

    public static Pos2AryF operator /(Pos2AryF pary, float val)
    {
      var p = new Pos2AryF();
      foreach (var v in pary)
        p.Add(v / val);
      return p;
    }

    //
    // Property.
    //
    public Range2D Bounds()
    {
      float minx = float.MaxValue, maxx = float.MinValue;
      float miny = float.MaxValue, maxy = float.MinValue;
      foreach (var pos in this)
      {
        // Every entry is read, so entries must be non-null; an empty list passes float.MaxValue
        // and float.MinValue on to Range2D.
        if (minx > pos.X) minx = pos.X;
        if (maxx < pos.X) maxx = pos.X;
        if (miny > pos.Y) miny = pos.Y;
        if (maxy < pos.Y) maxy = pos.Y;
      }
      return new Range2D(minx, miny, maxx, maxy);
    }

    //
    // Measure
    //
    public bool IsClose()
    {
      if (Count <= 2)
        return false;
      return this[0].Equals(this[Count - 1]);
    }

    private int CountCrossLineR(Pos2F pos)
    {
      int cou = 0;
      for (int i = 0; i < Count - 1; i++)
      {
        var s1 = this[i];
        var s2 = this[i + 1];
        // The half-open Y test counts a vertex on the ray only once and skips horizontal edges,
        // whose Y difference would be zero below.
        if ((s1.Y <= pos.Y && s2.Y > pos.Y)
          || (s1.Y > pos.Y && s2.Y <= pos.Y))
        {
          float d = (pos.Y - s1.Y) / (s2.Y - s1.Y);
          if (pos.X < s1.X + d * (s2.X - s1.X))
            cou++;
        }
      }
      return cou;
    }

    public bool IsInclude(Pos2F pos)
    {
      // An odd crossing count means inside; the test is computed in float.
      return (CountCrossLineR(pos) & 1) == 1;
    }

    public double Area()
    {
      if (Count <= 2)
        return 0;
      double sum = 0;
      // Shoelace sum accumulated in double; its sign follows the winding order.
      for (int i = 0; i < Count - 1; ++i)
        sum += (this[i].Y + this[i + 1].Y) * (this[i].X - this[i + 1].X);
      return sum / 2;
    }

    private void AddUnique(Pos2F pos)
    {
      foreach (var v in this)
        if (pos.Equals(v))
          return;
      Add(pos);
    }

    //
    // Change
    //
    public void Close()
    {
      // Appends a clone of the first point unless the list has fewer than two points or is already
      // closed.
      if (Count <= 1 || IsClose())
        return;

      Add((Pos2F)this[0].Clone());
    }

    public Pos2AryD CastToDouble()
    {
      Pos2AryD pos = new Pos2AryD();
      // Each point is converted separately into a new double list.
      foreach (var v in this)
        pos.Add(v.CastToDouble());
      return pos;
    }
  }
}
