/*
 * Counts values into equal-width bins. A Quantizer maps each value to an index into the List<int>
 * base, which holds one count per bin, and mRange records the data range the bins were built for.
 * Set chooses the bin layout, either from an explicit base and width or from a range or raw values
 * with a width rounded through DecimalD, and resizes and zeroes the counts. Input then increments
 * the bin for each value, skipping null markers and values outside the bins, so Set must come
 * first; SetAndInput runs both.
 */
using System;
using System.Collections.Generic;
using Symerix.Number;

namespace Symerix.Statistics
{
    public class Histgram : List<int>
    {
        public Quantizer mQuantizer { get; set;} = new Quantizer();
        public RangeD mRange { get; private set;} = new RangeD();
        public Histgram()
        {
        }
        /// <summary>
        /// X bounds come from the quantizer applied to mRange, Y bounds from 0 to the highest bin
        /// count; an empty histogram throws.
        /// </summary>
        public Range2D Bounds()
        {
            if(Count == 0)
            {
                throw new Exception("error");
            }
            int maxfreq = int.MinValue;
            for(int i=0; i<Count; i++)
            {
                int val = this[i];
                if(val > maxfreq)
                {
                    maxfreq = val;
                }
            }
            return new Range2D(mQuantizer.QuantRange(mRange),new RangeD(0,maxfreq));
        }
        public void Clear()
        {
            base.Clear();
            mQuantizer.Clear();
            mRange.Clear();
        }
        public void ClearData()
        {
            for(int i=0; i<Count; i++)
            {
                this[i] = 0;
            }
        }
        /// <summary>
        /// Clear runs first, so a false return leaves no bins; false means InMinValue or InMaxValue
        /// returned the null marker.
        /// </summary>
        public bool Set(RangeD rng, double bs, double sp)
        {
            Clear();
            mRange = (RangeD)rng.Clone();
            double m = rng.InMinValue(bs,sp);
            if(m == -1.71e+308)
            {
                return false;
            }
            // When the start value lies above the range minimum, it moves down one width so the
            // minimum falls inside the first bin; the end value moves up the same way for the
            // maximum.
            if(m > rng.Min()){
                m -= sp;
            }
            mQuantizer.Set(m,sp);

            double M = rng.InMaxValue(bs,sp);
            if(M == -1.71e+308)
            {
                return false;
            }
            if(M < rng.Max()){
                M += sp;
            }
            // ToIndex(M) + 1 bins are made, so the bin holding M exists.
            int size = mQuantizer.ToIndex(M)+1;
            resize(size);
            ClearData();
            return true;
        }
        public bool Set(RangeD rg, double split = 10)
        {
            // The bin width comes from the range width and the requested split count, and the base
            // from DecimalD.JustValue over the range bounds.
            double spw = DecimalD.SplitWidth(rg.Width(),split);
            double bs = DecimalD.JustValue(rg.B, rg.T);
            double XM = rg.InMinValue(bs,spw);
            return Set(rg,XM,spw);
        }
        public bool Set(List<double> valary, double split = 8)
        {
            Clear();
            RangeD rg = new RangeD(valary);
            // A range whose Sign is not positive is refused before any bins are made.
            if(rg.Sign() <= 0)
            {
                return false;
            }
            return Set(rg, split);
        }
        public bool SetAndInput(List<double> valary, double split = 8)
        {
            if(!Set(valary, split))
            {
                return false;
            }
            Input(valary);
            return true;
        }
        /// <summary>
        /// Takes the quantizer and the bin count, with all counts zero, but keeps this histogram's
        /// own mRange.
        /// </summary>
        public bool Set(Histgram hist)
        {
            ClearData();
            mQuantizer = (Quantizer)hist.mQuantizer.Clone();
            resize(hist.Count);
            ClearData();
            return true;
        }
        public void Input(double val)
        {
            if(val == -1.71e+308)
            {
                return;
            }
            int index = mQuantizer.ToIndex(val);
            if(index >= 0 && index < Count)
            {
                this[index]++;
            }
        }
        public void Input(List<double> valary)
        {
            for (int i = 0; i < valary.Count; i++)
            {
                Input(valary[i]);
            }
        }
        /// <summary>
        /// Every existing count is discarded; the list ends up with newsize zeros.
        /// </summary>
        public void resize(int newsize)
        {
            base.Clear();
            for(int i=0; i<newsize; i++)
            {
                base.Add(0);
            }
        }
    }

}
