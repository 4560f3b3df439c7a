/*
 * Static helpers that produce lists of axis values. One overload makes an ascending linear series
 * at a fixed step within a range. The log10 helpers walk 1 to 9 times each power of ten from the
 * range minimum up to its maximum, separating the powers themselves from the ticks between them.
 * The "Plus" variant also collects 1.5 and 2.5 times each power.
 */
#nullable enable

using System;
using System.Collections.Generic;

namespace Symerix.Number;

/// <summary>
/// Series クラスは、数列を作るための関数を持った静的クラスです。
/// </summary>
public static class Series
{
    /// <summary>
    /// リストを文字列に変換します。
    /// </summary>
    /// <param name="s">変換したいリスト。</param>
    /// <returns>変換された値。</returns>
    public static string ToString(List<double> s)
    {
        // Joins values with ", ", e.g. [1, 2.5] gives "1, 2.5"; an empty list gives "".
        string sb = "";
        bool head = false;
        foreach (double d in s)
        {
            if (head)
            {
                sb += ", ";
            }
            else
            {
                head = true;
            }
            sb += d.ToString();
        }
        return sb;
    }

    /// <summary>
    /// 与えられた範囲でベース値から一定の幅ごとに数列を生成します。
    /// </summary>
    /// <param name="range">範囲の指定。</param>
    /// <param name="bval">数列が範囲外だった場合に起点となる値。</param>
    /// <param name="stp">数列の幅。</param>
    /// <returns>生成された数列。</returns>
    public static List<double> MakeSeries(RangeD range, double bval, double stp)
    {
        List<double> list = new();
        // A width at or below zero, within 1e-14, yields an empty list.
        if (ValueD.IsLeZero(range.Width(), 1e-14))
        {
            return list;
        }
        // The sign of the step is dropped, so the series always ascends.
        double abs_stp = Math.Abs(stp);
        if (ValueD.IsLeZero(abs_stp, 1e-14))
        {
            return list;
        }
        // The start comes from range.InMinValue with the base value and step; a result that
        // ValueD.IsNull flags yields an empty list.
        double first = range.InMinValue(bval, abs_stp);
        if (ValueD.IsNull(first))
        {
            return list;
        }
        double max = range.Max();
        double v = first;
        // The maximum is inclusive, and values build up by repeated addition. Example: start 0,
        // step 0.5, max 2 gives 0, 0.5, 1, 1.5, 2.
        while (v <= max)
        {
            list.Add(v);
            v += abs_stp;
        }
        return list;
    }

    /// <summary>
    /// 初項テーマなしの一定間隔で数列を生成します。
    /// </summary>
    /// <param name="range">数列を作る範囲。</param>
    /// <param name="split">範囲を何分割するか。</param>
    /// <returns>生成された数列のリスト。</returns>
    public static List<double> MakeSeries(RangeD range, double split)
    {
        // The base value and step are derived from the range bounds and the split count through
        // DecimalD, then passed to the overload above.
        return MakeSeries(range, DecimalD.JustValue(range.B, range.T), DecimalD.SplitWidth(range.Width(), split));
    }

    /// <summary>
    /// 範囲内の常用対数目盛り
    /// タプル (一目盛り, 一目盛り未満の目盛り)
    /// </summary>
    /// <param name="range">値範囲。</param>
    public static (List<double>, List<double>) MakeLog10Series(RangeD range)
    {
        List<double> lst_big = new();
        List<double> lst_small = new();
        double min = range.Min();
        double max = range.Max();
        // A minimum at or below zero is replaced by 0.01, because a log scale cannot include zero.
        if (ValueD.IsLeZero(min, 1e-14))
        {
            //  対数目盛りでゼロはつけられないから離れた値
            min = 0.01;
        }
        // A maximum below the adjusted minimum becomes min + 1, so there is at least some span.
        if (max < min)
        {
            max = min + 1;
        }
        double basev = DecimalD.UnitFromCode(DecimalD.DigitCode(min));
        int bper = (int)DecimalD.ToOnesPlace(min);
        // Each candidate is bper × basev, and values below min are skipped. Example, if the
        // helpers give basev 1 and bper 1 for min 1, max 30: 1 and 10 go to the first list, 2 to
        // 9, 20 and 30 to the second, and 40 ends the loop.
        while (true)
        {
            double v = bper * basev;
            if (v < min)
            {
                /* min 未満の値は飛ばします。 */
            }
            else if (v > max)
            {
                /* maxを超えたループ終了 */
                break;
            }
            else if (bper == 1)
            {
                lst_big.Add(v);
            }
            else
            {
                lst_small.Add(v);
            }
            bper++;
            // After the multiplier 9 it wraps to 1 and the power of ten grows tenfold, so every
            // decade is walked.
            if (bper >= 10)
            {
                basev = basev * 10;
                bper = 1;
            }
        }
        return (lst_big, lst_small);
    }

    /// <summary>
    /// 範囲内の常用対数目盛り＋オプション
    /// タプル (一目盛り, 一目盛り未満の目盛り, オプション目盛り)
    /// </summary>
    /// <param name="range">値範囲。</param>
    public static (List<double>, List<double>, List<double>) MakeLog10SeriesPlus(RangeD range)
    {
        List<double> lst_big = new();
        List<double> lst_small = new();
        List<double> lst_small_plus = new();
        double min = range.Min();
        double max = range.Max();
        //  対数目盛りでゼロはつけられないから離れた値
        if (ValueD.IsLeZero(min, 1e-14)) { min = 0.01; }
        if (max < min) { max = min + 1; }

        double basev = DecimalD.UnitFromCode(DecimalD.DigitCode(min));
        int bper = (int)DecimalD.ToOnesPlace(min);
        while (true)
        {
            double v = bper * basev;
            if (v < min)
            {
                /* min 未満の値は飛ばします。 */
            }
            else if (v > max)
            {
                /* maxを超えたループ終了 */
                break;
            }
            else
            {
                switch (bper)
                {
                    case 1:
                        lst_big.Add(v);
                        // The extra ticks at 1.5 and 2.5 times the power are added only when they
                        // do not exceed max; they are not compared with min.
                        if (1.5 * basev <= max)
                            lst_small_plus.Add(1.5 * basev);
                        break;
                    case 2:
                        lst_small.Add(v);
                        if (2.5 * basev <= max)
                            lst_small_plus.Add(2.5 * basev);
                        break;
                    default:
                        lst_small.Add(v);
                        break;
                }
            }
            bper++;
            if (bper >= 10)
            {
                basev = basev * 10;
                bper = 1;
            }
        }
        return (lst_big, lst_small, lst_small_plus);
    }
}
