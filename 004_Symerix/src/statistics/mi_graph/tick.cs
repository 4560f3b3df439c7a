/*
 * Produces tick positions for one axis in linear or base-10 logarithmic mode. The setting methods
 * store the mode, reference value, step and sub-tick count, then empty the stored lists. The
 * getters rebuild all lists from a clone of the range they are given whenever that argument is not
 * the stored range object, then return one list. Text labels and the longest label come from the
 * major ticks left by the last getter call, so a getter must run before GetTickText or
 * TickMaxText. Both SetLinearAuto and the list builder throw on a case they do not handle.
 */
namespace Symerix.Graph
{

using System;
using System.Collections.Generic;


/// <summary>
/// 目盛
/// </summary>
public class Tick
{
    private EMapMode m_mode;

    public double mRefValue { get; set; }
    public double mStep { get; set; }
    public double mSubTickNum { get; set; }
    public double mAutoTickNum { get; set; }

    private RangeD m_preRange = new RangeD();
    private List<double> m_tickval = new List<double>();
    private List<double> m_tickvalsub = new List<double>();
    private List<double> m_tickvalsub2 = new List<double>();
    private List<string> m_ticktxt = new List<string>();

    public Tick()
    {
        Clear();
    }

    public void Clear()
    {
        m_mode = EMapMode.Linear;
        mRefValue = 0.0;
        mStep = 1.0;
        mSubTickNum = 0.0;
        mAutoTickNum = 5.0;
        ClearTick();
    }

    public void ClearTick()
    {
        m_preRange.Set(0.0, 0.0);
        m_tickval.Clear();
        m_tickvalsub.Clear();
        m_tickvalsub2.Clear();
        m_ticktxt.Clear();
    }

    //--------------------------------------------------------------------------
    // 線形

    public void SetLinear(double refv, double wid, double sbnum = 0)
    {
        mRefValue = refv;
        mStep = wid;
        // A step that ValueD.IsLeZero flags with tolerance 1e-14 falls back to 1.0, so the series
        // builder gets a step of at least that size.
        if (ValueD.IsLeZero(mStep, 1e-14))
        {
            mStep = 1.0;
        }
        mSubTickNum = sbnum;
        m_mode = EMapMode.Linear;
        // The stored lists are emptied so the next getter and label calls start from the new
        // settings.
        ClearTick();
    }

    public void SetLinearAuto(RangeD range, double autonum)
    {
        mAutoTickNum = autonum;
        // The reference value and major step are derived from the range's B and T ends and its
        // width by the DecimalD helpers.
        double refv = Symerix.Number.DecimalD.JustValue(range.B, range.T);
        double wid = Symerix.Number.DecimalD.SplitWidth(range.Width(), mAutoTickNum);
        double sbnum = 5.0;
        // The helper's result picks the sub-divisions per major step: 0 gives 10, 1 gives 4, and 2
        // or 3 give 5. For example, a major step of 2 with result 1 puts sub-ticks every 0.5. Any
        // other result throws.
        switch (Symerix.Number.DecimalD.SplitBase(range.Width(), mAutoTickNum))
        {
            case 0:
                sbnum = 10.0;
                break;
            case 1:
                sbnum = 4.0;
                break;
            case 2:
                sbnum = 5.0;
                break;
            case 3:
                sbnum = 5.0;
                break;
            default:
                throw new Exception("Symerix.Number.Tick.SetLinearAuto");
        }
        SetLinear(refv, wid, sbnum);
    }

    //--------------------------------------------------------------------------
    // 対数

    public void SetLog10()
    {
        m_mode = EMapMode.Log10;
        ClearTick();
    }

    public EMapMode MapMode()
    {
        return m_mode;
    }

    //--------------------------------------------------------------------------
    // 目盛取得

    public List<double> GetTick(RangeD wkRange)
    {
        // A zero-width range within 1e-14 yields null, and the stored lists are left unchanged.
        if (ValueD.IsZero(wkRange.Width(), 1e-14))
        {
            return null;
        }
        // Any range object other than the one held in m_preRange triggers a rebuild; storing a
        // clone keeps later changes to the caller's range from altering the stored one.
        if (!ReferenceEquals(wkRange, m_preRange))
        {
            ClearTick();
            m_preRange = (RangeD)wkRange.Clone();
            makeTick();
        }
        return m_tickval;
    }

    public List<double> GetSubTick(RangeD wkRange)
    {
        if (ValueD.IsZero(wkRange.Width(), 1e-14))
        {
            return null;
        }
        if (!ReferenceEquals(wkRange, m_preRange))
        {
            ClearTick();
            m_preRange = (RangeD)wkRange.Clone();
            makeTick();
        }
        return m_tickvalsub;
    }

    public List<double> GetSubTick2(RangeD wkRange)
    {
        if (ValueD.IsZero(wkRange.Width(), 1e-14))
        {
            return null;
        }
        if (!ReferenceEquals(wkRange, m_preRange))
        {
            ClearTick();
            m_preRange = (RangeD)wkRange.Clone();
            makeTick();
        }
        return m_tickvalsub2;
    }

    public List<string> GetTickText(string fmt = "")
    {
        // Labels are built only when their count differs from the tick count, and each rebuild
        // empties them first. fmt is a .NET numeric format string.
        if (m_tickval.Count != m_ticktxt.Count)
        {
            for (int i = 0; i < m_tickval.Count; i++)
            {
                m_ticktxt.Add(m_tickval[i].ToString(fmt));
            }
        }
        return m_ticktxt;
    }

    public string TickMaxText(string fmt = "")
    {
        // An empty fmt applies only when labels have not been built yet; labels that already exist
        // keep their format.
        if (m_ticktxt.Count == 0)
        {
            GetTickText(fmt);
        }
        if (m_ticktxt.Count == 0)
        {
            return "";
        }

        // 最長の文字列
        int maxlen = 0;
        int maxidx = 0;
        // The strict comparison keeps the first of several equally long labels; for example,
        // labels 10, 100 and 200 return 100.
        for (int i = 0; i < m_ticktxt.Count; i++)
        {
            int len = m_ticktxt[i].Length;
            if (len > maxlen)
            {
                maxlen = len;
                maxidx = i;
            }
        }
        return m_ticktxt[maxidx];
    }

    //--------------------------------------------------------------------------
    // 目盛作成

    private void makeTick()
    {
        m_tickval.Clear();
        m_tickvalsub.Clear();
        m_tickvalsub2.Clear();
        switch (m_mode)
        {
            case EMapMode.Linear:
                m_tickval = Symerix.Number.Series.MakeSeries(m_preRange, mRefValue, mStep);
                // Sub-ticks are made only for a count of at least 1, and below that the sub list
                // stays empty. Linear mode leaves the second sub list empty.
                if (mSubTickNum >= 1.0)
                {
                    // For example, a step of 10 with 5 sub-divisions gives a sub-step of 2, built
                    // from the same reference value.
                    double substep = mStep / mSubTickNum;
                    m_tickvalsub = Symerix.Number.Series.MakeSeries(m_preRange, mRefValue, substep);
                }
                break;
            case EMapMode.Log10:
                {
                    // The log series builder returns major ticks, sub-ticks and second-level
                    // sub-ticks as one tuple, using only the range; the reference value and step
                    // play no part.
                    var series = Symerix.Number.Series.MakeLog10SeriesPlus(m_preRange);
                    m_tickval = series.Item1;
                    m_tickvalsub = series.Item2;
                    m_tickvalsub2 = series.Item3;
                }
                break;
            default:
                throw new Exception("Tick.makeTick");
        }
    }
}

}
