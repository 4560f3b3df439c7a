/*
 * Combines two independent one-axis maps into a 2D mapping between source points and domain
 * positions. Every point and length call forwards X to m_pX and Y to m_pY, so each axis may be
 * linear or log10 on its own. Clear and SetMapMode replace the axis maps, while the other
 * operations edit their origin and ratio in place.
 */
namespace Symerix.Draw
{
    public  class MapFunc2
    {
        protected MapFunc m_pX=new MapLinear();
        protected MapFunc m_pY=new MapLinear();
        public MapFunc2()
        {
        }
        /// <summary>
        /// The getters return the live axis objects, so changes made through them alter this
        /// mapping. After Clear or SetMapMode replaces an axis, references taken earlier no longer
        /// affect it.
        /// </summary>
        public MapFunc X
        {
            get{return m_pX;}
        }
        public MapFunc Y
        {
            get{return m_pY;}
        }
        public Pos2D Map(double srcX,double srcY){return new Pos2D(m_pX.Map(srcX),m_pY.Map(srcY));}
        public Pos2D Map(Pos2D srcP){return new Pos2D(m_pX.Map(srcP.X),m_pY.Map(srcP.Y));}
        public Pos2D Rmap(Pos2D dmnP){return new Pos2D(m_pX.Rmap(dmnP.X),m_pY.Rmap(dmnP.Y));}
        public Pos2D Rmap(double dmnX,double dmnY){return new Pos2D(m_pX.Rmap(dmnX),m_pY.Rmap(dmnY));}
        public double MapLengthX(double srcLen){return m_pX.MapLength(srcLen);}
        public double MapLengthY(double srcLen){return m_pY.MapLength(srcLen);}
        public double RmapLengthX(double dmnLen){return m_pX.RmapLength(dmnLen);}
        public double RmapLengthY(double dmnLen){return m_pY.RmapLength(dmnLen);}
        public Pos2D Origin(){return new Pos2D(m_pX.mOrigin,m_pY.mOrigin);}
        public double RatioX(){return m_pX.mRatio;}
        public double RatioY(){return m_pY.mRatio;}
        public bool IsInitial(){return m_pX.IsInitial() && m_pY.IsInitial();}
        // Operation ////////////////////////////////////////////////////////////////////////////////////
        public void Clear()
        {m_pX=new MapLinear();m_pY=new MapLinear();}
        /// <summary>
        /// Each axis gets a fresh map of the requested kind, reset to origin 0 and ratio 1; a kind
        /// not listed in the switch leaves that axis as it was.
        /// </summary>
        public void SetMapMode(EmapfncKind xkd,EmapfncKind ykd)
        {
            switch(xkd)
            {
            case EmapfncKind.EmfLinear:m_pX=new MapLinear();break;
            case EmapfncKind.EmfkLog10:m_pX=new MapLog10();break;
            }
            switch(ykd)
            {
            case EmapfncKind.EmfLinear:m_pY=new MapLinear();break;
            case EmapfncKind.EmfkLog10:m_pY=new MapLog10();break;
            }
        }
        public void SetOrigin(double x,double y){m_pX.mOrigin=x;m_pY.mOrigin=y;}
        public void MoveOrigin(double adx,double ady){m_pX.mOrigin+=adx;m_pY.mOrigin+=ady;}
        public void MoveCorrespond(Pos2D spos,Pos2D dpos)
        {m_pX.MoveCorrespond(spos.X,dpos.X);m_pY.MoveCorrespond(spos.Y,dpos.Y);}
        /// <summary>
        /// These write the ratio fields directly and bypass each map's Set, so they work on a log10
        /// axis too.
        /// </summary>
        public void SetRatio(double r){m_pX.mRatio=r;m_pY.mRatio=r;}
        public void SetRatio(double rx,double ry){m_pX.mRatio=rx;m_pY.mRatio=ry;}
        public void MulRatio(double r){m_pX.mRatio*=r;m_pY.mRatio*=r;}
        /// <summary>
        /// Finds the source point under dmnP, scales both ratios, then shifts the origins so that
        /// point maps back to dmnP. Example on X with ratio 2, origin 0, dmnP.X 10 and r 3: the
        /// source is 5, the ratio becomes 6 and the origin 10-30=-20, so 5 still maps to 10.
        /// </summary>
        public void Zoom(Pos2D dmnP,double r)
        {
            Pos2D srcP=Rmap(dmnP);
            m_pX.mRatio*=r;m_pY.mRatio*=r;
            MoveCorrespond(srcP,dmnP);
        }
        public void SetMap(Range2D srng,Range2D drng){m_pX.Set(srng.X,drng.X);m_pY.Set(srng.Y,drng.Y);}
        public void SetMap(Pos2D spos,Pos2D dpos,double ratioX,double ratioY)
        {m_pX.Set(spos.X,dpos.X,ratioX);m_pY.Set(spos.Y,dpos.Y,ratioY);}
        /// <summary>
        /// When sasp exceeds dasp, the Y range is stretched by sasp/dasp around its center;
        /// otherwise the X range is scaled by dasp/sasp. The Sign check keeps a reversed axis
        /// reversed. Example: sasp/dasp of 2 on a Y range of width 10 centered at 5 gives -5 to 15.
        /// </summary>
        public void SetMapAspect1(Range2D srng,Range2D drng)
        {
            Range2D trng=new Range2D();
            double dasp=drng.AspectRatio();
            double sasp=srng.AspectRatio();
            if(sasp>dasp)
            {
                double bc=srng.Y.Center();
                double hbc=srng.Y.Width()*sasp/dasp/2;
                if(srng.Y.Sign()>=0)trng.Set(srng.X,new RangeD(bc-hbc,bc+hbc));
                else trng.Set(srng.X,new RangeD(bc+hbc,bc-hbc));
            }
            else
            {
                double lc=srng.X.Center();
                double hlc=srng.X.Width()/sasp*dasp/2;
                if(srng.X.Sign()>=0)trng.Set(new RangeD(lc-hlc,lc+hlc),srng.Y);
                else trng.Set(new RangeD(lc+hlc,lc-hlc),srng.Y);
            }
            SetMap(trng,drng);
        }
    };
}
