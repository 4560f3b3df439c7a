/*
 * Maps real values to integer bucket indices of equal width mUnit, counted from mOffset, and maps
 * bucket indices back to their lower edge, midpoint or upper edge. Set(RangeD, split) derives both
 * fields from a range through DecimalD: it takes a round step, and a round start that is shifted
 * down one step when it lies above the range minimum.
 */
using System;
using System.Text.Json.Serialization;                           // JsonInclude

namespace Symerix.Number
{
// 量子化

public class Quantizer : ICloneable
{
    [JsonInclude]
    public double mOffset   {get; set;}                         // インデックス０のベース（min値）

    [JsonInclude]
    public double mUnit     {get; set;}                         // 量子化単位（幅の大きさ）

  // コンストラクタ

    public Quantizer()
    {
        Clear();
    }

    public Quantizer(double offset, double unit)
    {
        Set(offset, unit);
    }

    public object Clone()
    {
        // Both fields are doubles, so the shallow copy is fully independent of the original.
        return this.MemberwiseClone();
    }

    public int ToIndex(double val)
    {
        // Floors, so values below mOffset give negative indices. With offset 10 and unit 2.5, the
        // value 14 gives index 1, whose min, mid and sup values are 12.5, 13.75 and 15.
        return (int)Math.Floor((val - mOffset) / mUnit);
    }

    public double ToValueMin(int index)
    {
        return mOffset + (mUnit * index);
    }

    public double ToValueMid(int index)
    {
        return mOffset + (mUnit * index) + mUnit / 2;
    }

    public double ToValueSup(int index)
    {
        return mOffset + mUnit * (index + 1);
    }

    public RangeD QuantRange(RangeD range)
    {
        double minv = range.InMinValue(mOffset, mUnit);
        // Moves each end outward by one unit when the value returned from RangeD falls short of
        // the range end on that side.
        if (minv > range.Min()) minv -= Math.Abs(mUnit);
        double maxv = range.InMaxValue(mOffset, mUnit);
        if (maxv < range.Max()) maxv += Math.Abs(mUnit);
        return new RangeD(minv, maxv);
    }

    public void Clear()
    {
        mOffset = 0;
        mUnit = 1;
    }

    public void Set(double offset, double unit)
    {
        mOffset = offset;
        mUnit   = unit;
    }

    public void Set(RangeD range, double split)
    {
        double wdh = DecimalD.SplitWidth(range.Width(), split);    // 範囲→スケール幅
        double bv = DecimalD.JustValue(range.B, range.T);
        double deg = range.InMinValue(bv, wdh);
        // An InMinValue result of -1.71e308 leaves both fields unchanged.
        if (deg == -1.71e308) return;
        if (deg > range.Min()) deg -= wdh;
        Set(deg, wdh);
    }

}
}
