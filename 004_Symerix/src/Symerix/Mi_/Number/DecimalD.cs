/*
 * Helpers for choosing round numbers on an axis scale. A value is split into a power of ten
 * (DigitCode, UnitFromCode) and a leading part (ToOnesPlace). SplitWidth, SplitBase and JustValue
 * build on these to pick a tick step of 1, 2, 2.5 or 5 times a power of ten, and a round starting
 * value. Near-zero tests use the ValueD helpers with a tolerance of 1e-14.
 */
using System;

namespace Symerix.Number
{
/// <summary>位取りの処理</summary>
public static class DecimalD
{
    /// <summary>
    /// The candidate step multipliers: SplitBase returns an index into this array, and SplitWidth
    /// returns one of them times a power of ten.
    /// </summary>
    static readonly double[] _baseunit = {1, 2, 2.5, 5};

  /// <summary>小数点を [1, 10) に正規化した位取りコードを取得する</summary>
    public static int DigitCode(double v)
    {
        double av = Math.Abs(v);
        // Below 1, the truncated logarithm rounds toward zero, so an extra -1 is applied: 0.2
        // gives -1 and 0.03 gives -2. The added 1e-14 keeps 0.1 at -1 and makes 0 give -15.
        if (!(av >= 1)) return (int)Math.Log10(av + 1.0e-14) - 1;
        return (int)Math.Log10(av);
    }

    /// <summary>いわば、小数点の[1, 10)に正規化するときの 1/x の値を取得する</summary>
    public static double UnitFromCode(int dcd)
    {
        return Math.Pow(10, dcd);
    }

    /// <summary>指定値の一の位の値に正規化する</summary>
    public static double ToOnesPlace(double v)
    {
        if (ValueD.IsZero(v, 1.0e-14)) return 0.0;
        // decUnitFromValue keeps the sign, so the quotient is positive and Math.Sign restores the
        // sign: -42 gives -4.2.
        return Math.Sign(v) * (v / decUnitFromValue(v));
    }

    /// <summary>スケール幅を取得する</summary>
    public static double SplitWidth(double width, double split)
    {
        if (ValueD.IsZero(width, 1.0e-14)) return 0.0;
        if (width < 0.0) width *= -1;
        if (split <= 1.0) return width;

        double unit = (double)decUnitFromValue(width / split);
        double result = unit;
        double mind = double.MaxValue;
        for (int bs = 0; bs < _baseunit.Length; bs++) {
            // Picks the step whose number of steps is closest to split, and keeps the earlier
            // candidate on a tie. For width 10 and split 3 the unit is 1, the counts are 10, 5, 4
            // and 2, and the step is 2.5.
            double df = width / (unit * _baseunit[bs]);
            if (Math.Abs(df - split) < mind) {
                mind = Math.Abs(df - split);
                result = unit * _baseunit[bs];
            }
        }
        return result;
    }

    /// <summary>スケールの単位を取得する</summary>
    public static int SplitBase(double width, double split)
    {
        if (ValueD.IsLeZero(width, 1.0e-14)) return 0;

        double unit = (double)decUnitFromValue(width / split);
        int bsel = 0;
        double mind = double.MaxValue;
        // Makes the same choice as SplitWidth but returns the candidate's index, so width 10 and
        // split 3 give 2.
        for (int bs = 0; bs < 4; bs++) {
            double df = width / (unit * _baseunit[bs]);
            if (Math.Abs(df - split) < mind) {
                mind = Math.Abs(df - split);
                bsel = bs;
            }
        }
        return bsel;
    }

    /// <summary>スケール基点を取得する</summary>
    public static double JustValue(double v1, double v2)
    {
        double t1 = Math.Min(v1, v2);
        double t2 = Math.Max(v1, v2);

        // A range that touches or spans zero always anchors at 0.
        if (t1 <= 0 && t2 >= 0) return 0;           // V(0.012 - 4.2) -> 0.0

        double wdh = t2 - t1;
        if (ValueD.IsLeZero(wdh, 1.0e-14)) return v1;

        int ucd = DigitCode(t2);
        int lcd = DigitCode(t1);
        // When the two ends differ in magnitude, the anchor is a power of ten: 0.5 to 20 gives 10,
        // and -20 to -0.5 gives -10.
        if (ucd != lcd) {                           // V(-0.3 - 4.22) -> -1.0   正数のとき->1.0
            if (v1 >= 0) return DecimalD.UnitFromCode(ucd);
            return -DecimalD.UnitFromCode(lcd);
        }

        double ju = decUnitFromValue(wdh);                 // wdh = 4.7259 -> ju = 1.0
        double f1 = (int)ToOnesPlace(t1);                   // 1.x1 < 4.x1 -> 1 (４は1に切捨)
        double f2 = (int)ToOnesPlace(t2);

        // Different leading digits give that digit times the upper end's power of ten: 1.2 to 4.3
        // gives 4. For -4.3 to -1.2, f2 is not positive, so the result is -4.
        if (f1 != f2) return decPow(f2 > 0 ? f2 : f1, ucd);                 //  -> f2:4 -> 4.0

        // With the same leading digit, t1 is floored to a multiple of the width's power of ten and
        // stepped up once if that falls below t1, so 3.25 to 3.75 gives about 3.3.
        double gv = decFloor(t1, ju);
        if (gv >= t1 && gv <= t2) return gv;

        return gv + ju;                             //  1.2 - 4.3 -> 2.0
    }

    /// <summary>10倍の値で上限を取得</summary>
    public static double DecToUpperDigit(double v)
    {
        if (ValueD.IsZero(v, 1.0e-14)) return 0.0;
        int ucd = DigitCode(v);
        // Truncates to the leading digit at the value's magnitude: 4720 gives 4000.
        return decPow((int)ToOnesPlace(v), ucd);
    }

    private static double decUnitFromValue(double v)                    // 大きさから1/10,1/100のスケールを返す
    {
        if (ValueD.IsZero(v, 1.0e-14)) return 0.0;
        return Math.Sign(v) * (DecimalD.UnitFromCode(DigitCode(v)));    // 0.2->0.1  0.03->0.01 3.1->1
    }

    private static double decPow(double v, int dcd)
    {
        if (ValueD.IsZero(v, 1.0e-14)) return 0.0;
        return v * Math.Pow(10, dcd);
    }

    private static double decFloor(double val, double unit)             // 単位の倍数に切り捨てる
    {
        // Zero is returned as it is, and a unit that is not positive is replaced by 1.
        if (val == 0.0d) return val;
        if (unit <= 0.0d) unit = 1.0d;
        return Math.Floor(val / unit) * unit;
    }

}
}
