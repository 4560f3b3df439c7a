/*
 * Maps a value through an S-curve. CalcIn rescales RangeIn linearly onto [−6, 6], Sigmoid applies
 * the logistic 1/(1+e^(−Gain·x)) written through tanh, and Map stretches the 0–1 result across
 * RangeOut. With the defaults, an input of 0 gives 0.5.
 */
using System;

namespace Symerix.Function
{
  //
  // OUT = outMin + (outMax-outMin) * sigmoid(in)
  //
  public class MapSigmoid
  {
    //
    // Property.
    //
    public RangeD RangeOut { get; set; } = new RangeD();
    public RangeD RangeIn { get; set; } = new RangeD();
    public double Gain { get; set; }

    //
    // Constant.
    //
    private const double INMIN = -6.0, INMAX = 6.0;

    public MapSigmoid()
    {
      Clear();
    }

    public double Map(double source)
    {
      return RangeOut.Min() + RangeOut.Width() * Sigmoid(CalcIn(source));
    }

    public double CalcIn(double source)
    {
      return (source - RangeIn.Min()) / RangeIn.Width() * (INMAX - INMIN) + INMIN;
    }

    public double Sigmoid(double x)
    {
      return (Math.Tanh(Gain * x / 2) + 1) / 2;
    }

    //
    // Manipulate.
    //
    public void Clear()
    {
      Gain = 1;
      RangeOut.Set(0, 1);
      RangeIn.Set(INMIN, INMAX);
    }
  }
}
