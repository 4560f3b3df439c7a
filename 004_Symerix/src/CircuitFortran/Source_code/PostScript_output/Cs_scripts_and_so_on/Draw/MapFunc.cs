/*
 * Defines one-axis mappings from a source value to a domain value, held as an origin and a ratio.
 * MapLinear computes src*ratio+origin and its inverse. MapLog10 applies the same form to
 * log10(src), so equal factors in the source become equal steps in the domain. Set derives both
 * parameters from a point or from two ranges, and MoveCorrespond shifts the origin so a chosen
 * source value lands on a chosen domain value.
 */
using System;
namespace Symerix.Draw
{   public abstract class MapFunc:ICloneable
    {
        public double mOrigin{get;set;}
        public double mRatio{get;set;}
        /// <summary>
        /// Construction goes through Clear, so every new map starts as the identity (origin 0,
        /// ratio 1), which IsInitial tests by exact comparison.
        /// </summary>
        public MapFunc() {Clear();}
        public bool IsInitial(){return mOrigin==0.0 && mRatio==1.0;}
        public  double Sign {get {return Math.Sign(mRatio);}}
        public abstract object Clone();
        public virtual void Clear(){mOrigin=0.0; mRatio=1.0;}
        public abstract EmapfncKind Kind {get;}
        public abstract double Map(double src);              // FuncX.Mapもどき
        public abstract double Rmap(double dom);              // FuncX.Mapもどき
        public abstract double MapLength(double src);  // Len→長さ
        public abstract double RmapLength(double dom);  // Len→長さ
        public abstract void Set(double src,double dom,double ratio);
        public abstract void Set(RangeD src,RangeD dom);
        public abstract void MoveOrigin(double dom);
        public abstract void MoveCorrespond(double src,double dom);
        public abstract void ChangeRatio(double dom,double ratio);
    }
    public class MapLinear:MapFunc
    {
        public MapLinear() {}
        public override object Clone()
        {return new MapLinear(){mOrigin=mOrigin,mRatio=mRatio};}
        public override EmapfncKind Kind {get {return EmapfncKind.EmfLinear;}}
        public override double Map(double src){return src*mRatio+mOrigin;}
        public override double Rmap(double dom){return (dom-mOrigin)/mRatio;}
        public override double MapLength(double src){return src*mRatio;}
        public override double RmapLength(double dom){return dom/mRatio;}
        /// <summary>
        /// Example: src 2, dom 10 and ratio 3 give origin 10-2*3=4, so Map(2)=2*3+4=10.
        /// </summary>
        public override void Set(double src,double dom,double ratio){mRatio=ratio;mOrigin=dom-src*mRatio;}
        public override void Set(RangeD src,RangeD dom){mRatio=dom.Vector()/src.Vector();mOrigin=dom.B-src.B*mRatio;}
        public override void MoveOrigin(double dom){mOrigin+=dom;}
        /// <summary>
        /// Adding the gap between dom and the current image of src makes Map(src) equal dom without
        /// touching the ratio.
        /// </summary>
        public override void MoveCorrespond(double src,double dom){mOrigin+=dom-Map(src);}
        /// <summary>
        /// Rmap(dom) finds the source value now drawn at dom, and setting through it keeps that
        /// point fixed while the scale changes.
        /// </summary>
        public override void ChangeRatio(double dom,double ratio){Set(Rmap(dom),dom,ratio);}
    }
    public class MapLog10:MapFunc
    {
        public MapLog10() {}
        public override object Clone()
        {return new MapLog10(){mOrigin=mOrigin,mRatio=mRatio};}
        public override EmapfncKind Kind {get {return EmapfncKind.EmfkLog10;}}
        public override double Map(double src){return mOrigin+Math.Log10(src)*mRatio;}
        public override double Rmap(double dom){return Math.Pow(10,(dom-mOrigin)/mRatio);}
        /// <summary>
        /// Length mapping, point-ratio Set and ChangeRatio throw for the log map; only the
        /// range-based Set, MoveOrigin and MoveCorrespond adjust it.
        /// </summary>
        public override double MapLength(double src){throw new Exception("MapLinear.MapLength");}
        public override double RmapLength(double dom){throw new Exception("MapLinear.RmapLength");}
        public override void Set(double src,double dom,double ratio){throw new Exception("MapLinear.Set");}
        public override void Set(RangeD src,RangeD dom)// srcには正値が入っているはず。
        {
            double s=src.B;
            double e=src.T;
            // For an ascending source, a start near zero becomes 1 and an empty range becomes one
            // unit wide, which keeps both logarithms finite and the divisor nonzero. Example:
            // source 1 to 100 onto domain 0 to 200 gives ratio 200/2=100 and origin 0, so
            // Map(10)=100.
            if(s<=e)
            {
                if(Math.Abs(s)<1e-13)s=1;
                if(s>=e)e=s+1;
                mRatio=(dom.T-dom.B)/(Math.Log10(e)-Math.Log10(s));
                mOrigin=dom.B-Math.Log10(s)*mRatio;
            }
            else if(s>e)
            {
                // A descending source skips both adjustments and yields a negative ratio.
                mRatio=(dom.T-dom.B)/(Math.Log10(e)-Math.Log10(s));
                mOrigin=dom.B-Math.Log10(s)*mRatio;
            }
        }
        public override void MoveOrigin(double dom){mOrigin+=dom;}
        public override void MoveCorrespond(double src,double dom){mOrigin+=dom-Map(src);}
        public override void ChangeRatio(double dom,double ratio){throw new Exception("MapLinear.ChangeRatio");}
    }
}
