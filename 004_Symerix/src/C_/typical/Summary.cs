/*
 * Accumulates numbers and computes descriptive statistics in two phases. AddData records each
 * value, counting the -1.71e+308 marker as null instead, while tracking minimum, maximum and total
 * and keeping a copy of the valid values. Aggregate then sorts that copy and derives the mean,
 * quartiles, variances and outlier fences, so it must run after the last AddData. Clear resets
 * every figure to a sentinel, so unset results can be told apart.
 */
using System;
using System.Collections.Generic;

namespace Symerix.Statistics
{
    public class Summary
    {
        public int mCountNull { get; private set;}
        public int mCountValid { get; private set;}
        public double mMinimum { get; private set;}
        public double mLowerQuartile { get; private set;}
        public double mMedian { get; private set;}
        public double mUpperQuartile { get; private set;}
        public double mMaximum { get; private set;}
        public double mIqrMin { get; private set;}
        public double mIqrMax { get; private set;}
        public double mTotal { get; private set;}
        public double mMean { get; private set;}
        public double mVarianceAll { get; private set;}
        public double mVariance { get; private set;}
        public double mStandardDeviation { get; private set;}
        /// <summary>
        /// Valid values only, in the order added until Aggregate sorts them in place.
        /// </summary>
        private List<double> m_cpyseries { get; set;} = new List<double>();
        public Summary()
        {
            Clear();
        }
        public object Clone()
        {
            Summary newS = new Summary();
            newS.mCountNull = mCountNull;
            newS.mCountValid = mCountValid;
            newS.mMinimum = mMinimum;
            newS.mLowerQuartile = mLowerQuartile;
            newS.mMedian = mMedian;
            newS.mUpperQuartile = mUpperQuartile;
            newS.mMaximum = mMaximum;
            newS.mIqrMin = mIqrMin;
            newS.mIqrMax = mIqrMax;
            newS.mTotal = mTotal;
            newS.mMean = mMean;
            newS.mVarianceAll = mVarianceAll;
            newS.mVariance = mVariance;
            newS.mStandardDeviation = mStandardDeviation;
            // The values are copied into the new object's own list, so sorting one Summary does
            // not reorder the other.
            foreach(double srsval in m_cpyseries)
            {
                newS.m_cpyseries.Add(srsval);
            }
            return newS;
        }
        public bool IsValid()
        {
            return mCountValid > 0;
        }
        public RangeD Range()
        {
            return new RangeD(mMinimum, mMaximum);
        }
        /// <summary>
        /// A z-score using the sample standard deviation; it needs an Aggregate run over at least
        /// two values, otherwise the sentinel mean and deviation are used.
        /// </summary>
        public double Standardization(double val)
        {
            return (val - mMean) / mStandardDeviation;
        }
        /// <summary>
        /// The cleared fences are double.MaxValue and double.MinValue, so before a full Aggregate
        /// almost every value counts as an outlier.
        /// </summary>
        public bool IsOutlier(double val)
        {
            if(val < mIqrMin)
            {
                return true;
            }
            if(val > mIqrMax)
            {
                return true;
            }
            return false;
        }
        public void Clear()
        {
            mCountNull = 0;
            mCountValid = 0;
            mTotal = 0.0;

            // Minimum and maximum start at the opposite extremes so the first added value replaces
            // both.
            mMaximum = double.MinValue;
            mMinimum = double.MaxValue;
            mMean = -1.71e+308;
            mVarianceAll = -1.71e+308;
            mVariance = -1.71e+308;
            mStandardDeviation = -1.71e+308;

            mLowerQuartile = -1.71e+308;
            mMedian = -1.71e+308;
            mUpperQuartile = -1.71e+308;

            mIqrMin = double.MaxValue;
            mIqrMax = double.MinValue;
            m_cpyseries.Clear();
        }
        public void AddData(double val)
        {
            if(val == -1.71e+308)
            {
                mCountNull++;
                return;
            }
            m_cpyseries.Add(val);
            if(val > mMaximum)
            {
                mMaximum = val;
            }
            if(val < mMinimum)
            {
                mMinimum = val;
            }
            mTotal += val;
            mCountValid++;
        }
        public void AddData(List<double> series)
        {
            foreach(double val in series)
            {
                AddData(val);
            }
        }
        public void AddData(params double[] series)
        {
            foreach(double val in series)
            {
                AddData(val);
            }
        }
        public void Aggregate()
        {
            if(mCountValid <= 0)
            {
                return;
            }
            // A single value sets mean and quartiles to that value; variances, standard deviation
            // and fences keep their sentinels.
            if(mCountValid == 1)
            {
                mMean = mTotal;
                mLowerQuartile = mTotal;
                mMedian = mTotal;
                mUpperQuartile = mTotal;
                return;
            }

            mMean = mTotal / mCountValid;
            m_cpyseries.Sort();
            List<int> mPtS = new List<int>();
            // Median positions: for 4 sorted values [1,2,3,4] they are 1 and 2, giving 2.5; for 5
            // values [1,2,3,4,5] only position 2, giving 3.
            if(m_cpyseries.Count % 2 == 0){
                mPtS.Add(m_cpyseries.Count / 2 - 1);
            }
            mPtS.Add(m_cpyseries.Count / 2);
            List<int> ptSubS = new List<int>();
            // The lower half stops before the median, which is left out for odd counts:
            // [1,2,3,4,5] uses [1,2], so Q1 = 1.5, and [1,2,3,4] also uses [1,2].
            int subSCount = mPtS.Count > 1 ? mPtS[0] + 1 : mPtS[0]; 
            if(subSCount % 2 == 0){
                ptSubS.Add(subSCount / 2 - 1);
            }
            ptSubS.Add(subSCount / 2);

            List<int> ptLarge = new List<int>();
            // The upper half starts after the median: [1,2,3,4,5] uses [4,5], so Q3 = 4.5, and
            // [1,2,3,4] uses [3,4], so Q3 = 3.5.
            int largeCount = mPtS.Count > 1 ? m_cpyseries.Count - mPtS[1] : m_cpyseries.Count - mPtS[0] - 1;
            if(largeCount % 2 == 0){
                ptLarge.Add(largeCount / 2 + (mPtS.Count > 1 ? mPtS[1] : mPtS[0] + 1) - 1);
            }
            ptLarge.Add(largeCount / 2 + (mPtS.Count > 1 ? mPtS[1] : mPtS[0] + 1));

            mLowerQuartile = ptSubS.Count > 1 ? (m_cpyseries[ptSubS[0]] + m_cpyseries[ptSubS[1]]) / 2 : m_cpyseries[ptSubS[0]]; 
            mMedian = mPtS.Count > 1 ? (m_cpyseries[mPtS[0]] + m_cpyseries[mPtS[1]]) / 2 : m_cpyseries[mPtS[0]];
            mUpperQuartile = ptLarge.Count > 1 ? (m_cpyseries[ptLarge[0]] + m_cpyseries[ptLarge[1]]) / 2 : m_cpyseries[ptLarge[0]];
            double sigmaDev = 0;
            for(int s=0; s<m_cpyseries.Count; s++)
            {
                double del = m_cpyseries[s] - mMean;
                sigmaDev += del*del;
            }
            // The population variance divides by n, the sample variance below by n - 1.
            mVarianceAll = sigmaDev / mCountValid;
            if(mCountValid < 2)
            {
                return;
            }
            mVariance = sigmaDev / (mCountValid - 1);
            mStandardDeviation = Math.Sqrt(mVariance);
            double iqr = mUpperQuartile - mLowerQuartile;

            // Fences sit 1.5 IQR beyond the quartiles and are pulled back to the data's extremes:
            // [1,2,3,4,5] has IQR 3 and raw fences -3 and 9, clamped to 1 and 5, so none of its
            // values are outliers.
            mIqrMin = mLowerQuartile - iqr * 1.5;
            if(mIqrMin < mMinimum)
            { 
                mIqrMin = mMinimum;
            }
            mIqrMax = mUpperQuartile + iqr * 1.5;
            if(mIqrMax > mMaximum)
            { 
                mIqrMax = mMaximum;
            }
        }
    }
}
