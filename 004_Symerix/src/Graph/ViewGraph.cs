/*
 * Draws a chart on the view's Canvas. mInfo holds the layout and axis settings: bounds, paddings,
 * flags and tick positions. mRes holds colors, pens, brushes and fonts, indexed by casting
 * EcolorGraph or Efont to int. Fnc turns source values into pixels. A caller sets map modes and
 * bounds first, then calls GraphDrawBack, then plots data with the Plot methods, and last calls
 * GraphDrawFront, so ticks, tags, frame and titles are drawn over the data. Most draw methods set
 * their own pen, brush, font and alignment on the shared Canvas; PlotPolyline keeps whatever is
 * current.
 */
using Symerix.Draw;
using Symerix.Geometry;
using System;
using System.Collections.Generic;

namespace Symerix.Graph
{
    public partial class ViewGraph : View
    {
        /// <summary>
        /// Each value is an index into mRes.Fonts, so setResource must add the fonts in this order:
        /// title, X tag, Y tag, X title, Y title.
        /// </summary>
        public enum Efont : int
        {
            EfTitle = 0,
            EfXtag = 1,
            EfYtag = 2,
            EfXtitle = 3,
            EfYtitle = 4,
        }

        public void SetBrush(EcolorGraph color)
        {
            Canvas.Brush = mRes.Brushes[(int)color];
        }
        public void SetPen(EcolorGraph color)
        {
            Canvas.Pen = mRes.Pens[(int)color];
        }
        public void SetFont(Efont font)
        {
            Canvas.Font = mRes.Fonts[(int)font];
        }
        public void SetFontColor(EcolorGraph color)
        {
            Canvas.FontColor = mRes.Colors[(int)color];
        }

        /// <summary>
        /// Holds the layout and axis settings read by every Graph method; Clear resets it, and the
        /// sample graphs change its flags in place, so the changes stay for later calls.
        /// </summary>
        public GraphInfo mInfo { get; private set; } = new GraphInfo();

        /// <summary>
        /// Filled once by setResource in the constructor; Pens, Brushes and Colors share one index
        /// space.
        /// </summary>
        public ResourceInfo mRes { get; private set; } = new ResourceInfo();

        public ViewGraph(Canvas dev) :base(dev)
        {
            setResource();
        }
        public void Clear()
        {
            mInfo.Clear();
        }
        /// <summary>
        /// Each axis gets its own mode. Linear calls the mInfo setup with the arguments 0, 100 and
        /// 5, and Log10 calls the log setup. Both axis kinds are then given to Fnc in one call. For
        /// any other EMapMode value mInfo is left as it was and that axis's Fnc kind stays linear.
        /// </summary>
        public void SetMapMode(EMapMode xkd, EMapMode ykd)
        {
            EmapfncKind fkdX = EmapfncKind.EmfLinear;
            EmapfncKind fkdY = EmapfncKind.EmfLinear;
            switch (xkd)
            {
                case EMapMode.Linear:
                    mInfo.MapModeLinearX(0, 100, 5);
                    fkdX = EmapfncKind.EmfLinear;
                    break;
                case EMapMode.Log10:
                    mInfo.MapModeLog10X();
                    fkdX = EmapfncKind.EmfkLog10;
                    break;
            }
            switch (ykd)
            {
                case EMapMode.Linear:
                    mInfo.MapModeLinearY(0, 100, 5);
                    fkdY = EmapfncKind.EmfLinear;
                    break;
                case EMapMode.Log10:
                    mInfo.MapModeLog10Y();
                    fkdY = EmapfncKind.EmfkLog10;
                    break;
            }
            Fnc.SetMapMode(fkdX, fkdY);
        }
        /// <summary>
        /// The bounds must be stored in mInfo before setMap runs, because setMap builds the pixel
        /// frame from mInfo.DomainBounds and the paddings.
        /// </summary>
        public void SetGraphBounds(Range2D source, Range2D domain)
        {
            mInfo.SetGraphBounds(source, domain);
            setMap(source);
        }
        /// <summary>
        /// The domain defaults to the whole view, from (0, 0) to (Width, Height).
        /// </summary>
        public void SetGraphBounds(Range2D source)
        {
            SetGraphBounds(source, new Range2D(0, 0, Width, Height));
        }
        /// <summary>
        /// A series below zero gives a circle of radius 3 drawn with the inside-background pen.
        /// Otherwise mPlots[series] supplies the radius and the mark, and Pens[series] supplies the
        /// color, so a series number must be a valid index into both lists. The brush is switched
        /// off in both branches, so marks are outlines only.
        /// </summary>
        public void PlotPoint(Pos2D srcP, int series = -1)
        {
            Plotmark ma = series >= 0 ? mInfo.mPlots[series] : null;
            double r = 3;
            Emark mark = Emark.Circle;
            if (ma != null)
            {
                Canvas.Pen = series >= 0 ? mRes.Pens[series] : mRes.Pens[(int)EcolorGraph.EcInsideBack];
                Canvas.BrushOff();
                r = ma.R;
                mark = ma.Mark;
            }
            else
            {
                Canvas.Pen = series >= 0 ? mRes.Pens[series] : mRes.Pens[(int)EcolorGraph.EcInsideBack];
                Canvas.BrushOff();
            }
            // The point is mapped to pixels only here. The mark size r is in pixels and is not
            // scaled by the mapping.
            var dstP = Fnc.Map(srcP);
            Canvas.Mark(dstP.X, dstP.Y, r, mark);
        }
        public void PlotPoint(double srcX, double srcY, int dataSeries = -1)
        {
            PlotPoint(new Pos2D(srcX,srcY), dataSeries);
        }
        /// <summary>
        /// Values are placed at X equal to their array index, so element 3 is plotted at source X
        /// 3. Null values are skipped. Each value becomes a separate marker, with no line joining
        /// them. The array must have at least one element, because datas[0] is read before the
        /// loop.
        /// </summary>
        public void PlotLine(double[] datas, int series = -1)
        {
            Pos2D srcP = null;

            if (!ValueD.IsNull(datas[0]))
            {
                srcP = new Pos2D(0, datas[0]);
                PlotPoint(srcP, series);
            }
            for (int i = 1; i < datas.Length; i++)
            {
                Pos2D curP = null;
                if (!ValueD.IsNull(datas[i]))
                {
                    curP = new Pos2D(i, datas[i]);
                    PlotPoint(curP, series);
                }
            }
        }
        /// <summary>
        /// Joins each point to the next with Line in source coordinates, then draws circle marks of
        /// radius 3 over every point after mapping it to pixels. Marks are drawn after all the
        /// segments, so the segments never cover them.
        /// </summary>
        public void PlotPolyline(Pos2AryD poses)
        {
            if(poses.Count <= 0) { return; }
            Pos2D srcP = poses[0];
            for (int i = 1; i < poses.Count; i++)
            {
                Pos2D curP = poses[i];
                Line(srcP.X, srcP.Y, curP.X, curP.Y);
                srcP = curP;
            }
            foreach (var item in poses)
            {
                var map = Fnc.Map(item);
                Canvas.Mark(map.X, map.Y, 3, Emark.Circle);
            }
        }
        /// <summary>
        /// With a series of zero or more, that series number is cast to an EcolorGraph index to
        /// pick the fill, so series n uses the nth color in mRes. A negative series fills with the
        /// inside-background color.
        /// </summary>
        public void PlotBarV(Range2D srcRange, int dataSeries = -1)
        {
            SetPen(EcolorGraph.EcInsideBack);
            SetBrush((EcolorGraph)(dataSeries >= 0 ? dataSeries : (int)EcolorGraph.EcInsideBack));
            // The bar starts at the range's X minimum and Y minimum. Its width is cut to 98% of
            // the X span so neighbouring bins show a gap. The height is the negated Y span, so the
            // bar extends from the Y minimum toward larger values.
            Rectangle(srcRange.X.Min(),srcRange.Y.Min(),(srcRange.X.Width())*0.98,-srcRange.Y.Width());
        }
        /// <summary>
        /// dmnX and width are already in pixels. Only the statistics values are mapped, through
        /// Fnc.Y. A summary with no valid values draws nothing.
        /// </summary>
        public void PlotBoxV(Statistics.Summary stat,double dmnX,double width,int dataSeries = -1)
        {
            if(stat.mCountValid <= 0) { return; }

            SetBrush(EcolorGraph.EcInsideBack);
            SetPen(EcolorGraph.EcTick);

            // Every value below is a pixel Y. With a flipped Y mapping, a larger statistic gives a
            // smaller pixel value.
            double srcMin = Fnc.Y.Map(stat.mMinimum);
            double srcItrMin = Fnc.Y.Map(stat.mIqrMin);
            double srcLodQua = Fnc.Y.Map(stat.mLowerQuartile);
            double srcMed = Fnc.Y.Map(stat.mMedian);
            double srcUodQua = Fnc.Y.Map(stat.mUpperQuartile);
            double srcItrMax = Fnc.Y.Map(stat.mIqrMax);
            double srcMax = Fnc.Y.Map(stat.mMaximum);

            double srcMan = Fnc.Y.Map(stat.mMean);

            // The box is the full width, and the whisker caps are half as wide: width/4 on each
            // side. For width 40, the box spans dmnX±20 and the caps span dmnX-10 to dmnX+11.
            double dh = width / 2;
            double dh4 = width / 4;

            // The whisker runs from the IQR minimum to the IQR maximum. It is drawn before the
            // box, so the box outline sits on top of its middle section.
            Canvas.Line(dmnX,srcItrMin,dmnX,srcItrMax);
            Canvas.Line(dmnX - dh4,srcItrMin, dmnX + dh4 + 1,srcItrMin);
            Canvas.Line(dmnX - dh4,srcItrMax, dmnX + dh4 + 1, srcItrMax);

            // The inside-background brush set above is switched off here, so the box is only
            // outlined and the whisker stays visible inside it.
            Canvas.BrushOff();
            // The height is the lower-quartile pixel minus the upper-quartile pixel. It is
            // positive when the Y mapping puts larger values higher on screen.
            Canvas.Rectangle(dmnX - dh,srcUodQua,(dmnX + dh)-(dmnX-dh),srcLodQua-srcUodQua);
            Canvas.Line(dmnX - dh,srcMed,dmnX + dh,srcMed);

            // The mean gets a cross of size 5. The extreme values get stars only when IsOutlier
            // says so; otherwise the whisker ends stand in for them.
            Canvas.Mark(dmnX,srcMan,5,Emark.Cross);
            
            if (stat.IsOutlier(stat.mMinimum))
            {
                Canvas.Mark(dmnX,srcMin, 3,Emark.Star);
            }
            if (stat.IsOutlier(stat.mMaximum))
            {
                Canvas.Mark(dmnX, srcMax, 3, Emark.Star);
            }
        }
        /// <summary>
        /// Fills the background, then draws sub-tick support lines before main support lines, so
        /// the main grid is painted over the finer grid.
        /// </summary>
        public void GraphDrawBack()
        {
            GraphBackFill();
            GraphTicksubXsupport();
            GraphTicksubYsupport();
            GraphTickXsupport();
            GraphTickYsupport();
        }
        /// <summary>
        /// Ticks and sub-ticks come first, then the tags, then the frame and titles. All of these
        /// are drawn after any data plotted between the back and front passes.
        /// </summary>
        public void GraphDrawFront()
        {
            GraphTickX();
            GraphTickXsub();
            GraphTickY();
            GraphTickYsub();
            GraphTickXtag();
            GraphTickYtag();
            GraphFrame();
            GraphXtitle();
            GraphYtitle();
            GraphTitle();
        }
        /// <summary>
        /// The pen is turned off so the fills have no outline. The outside fill covers the whole
        /// domain. The inside fill covers only the padded frame and is drawn second, on top of it.
        /// </summary>
        public void GraphBackFill()
        {
            Canvas.PenOff();
            if (mInfo.FlgOutsideBack)
            {
                SetBrush(EcolorGraph.EcOutsideBack);
                var dom = mInfo.DomainBounds();
                Canvas.Rectangle(dom.X.Min(), dom.Y.Min(), dom.X.Width(), dom.Y.Width());
            }
            if (mInfo.FlgInsideBack)
            {
                SetBrush(EcolorGraph.EcInsideBack);
                double x = pxlFrameLeft();
                double y = pxlFrameTop();
                double w = pxlFrameRight() - x;
                double h = pxlFrameBottom() - y;
                Canvas.Rectangle(x, y, w, h);
            }
        }

        /// <summary>
        /// The tick row sits on the data value mAxis when FlgAxis is set, on the top frame edge
        /// when FlgTickfar is set, and otherwise on the bottom edge. Pixel Y grows downward, so a
        /// positive length points down, away from the bottom edge.
        /// </summary>
        public void GraphTickX()
        {
            if (!mInfo.mAxisX.FlgTick) { return; }
            double y,wdt = mInfo.mAxisX.mWidthTick;
            if (mInfo.mAxisX.FlgAxis)
            {
                y = Fnc.Y.Map(mInfo.mAxisX.mAxis);
            }
            else if (mInfo.mAxisX.FlgTickfar)
            {
                y = pxlFrameTop();
                // At the top edge the length is negated, so the ticks point upward, away from the
                // frame.
                wdt *= -1;
            }
            else
            {
                y = pxlFrameBottom();
            }
            SetPen(EcolorGraph.EcTick);
            drawTickX(y, wdt, mInfo.TickX());
        }
        public void GraphTickXsub()
        {
            // Does nothing unless main ticks are on, sub-ticks are on, and mInfo reports at least
            // one sub-tick per interval.
            if (!mInfo.mAxisX.FlgTick || !mInfo.mAxisX.FlgTicksub || mInfo.TickSubNumX() <= 0) { return; }
            double y, wdt = mInfo.mAxisX.mWidthTicksub;
            if (mInfo.mAxisX.FlgAxis)
            {
                y = (int)Fnc.Y.Map(mInfo.mAxisX.mAxis);
            }
            else if (mInfo.mAxisX.FlgTickfar)
            {
                y = pxlFrameTop();
                wdt *= -1;
            }
            else
            {
                y = pxlFrameBottom();
            }
            SetPen(EcolorGraph.EcTick);
            drawTickX(y, wdt, mInfo.TickSubX());
        }
        public void GraphTickXsupport()
        {
            if (!mInfo.mAxisX.FlgTickSpt) { return; }
            // The main grid takes the support color when sub-ticks are enabled and the lighter
            // sub-support color when they are not.
            SetPen((EcolorGraph)((mInfo.mAxisX.FlgTicksub)
                                    ? (int)EcolorGraph.EcTickSupport
                                    : (int)EcolorGraph.EcTickSupportSub));
            double y = pxlFrameTop();
            drawTickXsupport(y, mInfo.TickX());
        }
        /// <summary>
        /// Support lines run the full frame height from the top edge. The second sub-tick level is
        /// added only when FlgTicksubSpt2 is also set.
        /// </summary>
        public void GraphTicksubXsupport()
        {
            if (!mInfo.mAxisX.FlgTicksubSpt || mInfo.TickSubNumX() <= 0) { return; }
            SetPen(EcolorGraph.EcTickSupportSub);
            double y = pxlFrameTop();
            drawTickXsupport(y, mInfo.TickSubX());
            if (mInfo.mAxisX.FlgTicksubSpt2)
            {
                drawTickXsupport(y, mInfo.TickSub2X());
            }
        }

        public void GraphTickY()
        {
            if (!mInfo.mAxisY.FlgTick) { return; }
            // The length starts negative, so ticks on the left edge point left, out of the frame.
            // At the right edge (FlgTickfar) the sign flips and they point right.
            double x, wdt = -mInfo.mAxisY.mWidthTick;
            if (mInfo.mAxisY.FlgAxis)
            {
                x = Fnc.X.Map(mInfo.mAxisY.mAxis);
            }
            else if (mInfo.mAxisY.FlgTickfar)
            {
                x = pxlFrameRight();
                wdt *= -1;
            }
            else
            {
                x = pxlFrameLeft();
            }
            SetPen(EcolorGraph.EcTick);
            drawTickY(x, wdt, mInfo.TickY());

        }
        public void GraphTickYsub()
        {
            if (!mInfo.mAxisY.FlgTick || !mInfo.mAxisY.FlgTicksub || mInfo.TickSubNumY() <= 0) { return; }
            double x, wdt = -mInfo.mAxisY.mWidthTicksub;
            if (mInfo.mAxisY.FlgAxis)
            {
                x = (int)Fnc.X.Map(mInfo.mAxisY.mAxis);
            }
            else if (mInfo.mAxisY.FlgTickfar)
            {
                x = pxlFrameRight();
                wdt *= -1;
            }
            else
            {
                x = pxlFrameLeft();
            }
            SetPen(EcolorGraph.EcTick);
            drawTickY(x, wdt, mInfo.TickSubY());
        }
        /// <summary>
        /// Horizontal grid lines start at the left frame edge and span the full frame width.
        /// </summary>
        public void GraphTickYsupport()
        {
            if (!mInfo.mAxisY.FlgTickSpt) { return; }
            SetPen((EcolorGraph)((mInfo.mAxisY.FlgTicksub)
                                    ? (int)EcolorGraph.EcTickSupport
                                    : (int)EcolorGraph.EcTickSupportSub));
            double x = pxlFrameLeft();
            drawTickYsupport(x, mInfo.TickY());
        }
        public void GraphTicksubYsupport()
        {
            if (!mInfo.mAxisY.FlgTicksubSpt || mInfo.TickSubNumY() <= 0) { return; }
            SetPen(EcolorGraph.EcTickSupportSub);
            double x = pxlFrameLeft();
            drawTickYsupport(x, mInfo.TickSubY());
            if (mInfo.mAxisY.FlgTicksubSpt2)
            {
                drawTickYsupport(x, mInfo.TickSub2Y());
            }
        }
        /// <summary>
        /// Each side of the frame is drawn only if its own flag is set.
        /// </summary>
        public void GraphFrame()
        {
            SetPen(EcolorGraph.EcFrame);
            if (mInfo.FlgFrameU)
            {
                Canvas.Line(pxlFrameLeft(), pxlFrameTop(), pxlFrameRight(), pxlFrameTop());
            }
            if (mInfo.FlgFrameD)
            {
                Canvas.Line(pxlFrameLeft(), pxlFrameBottom(), pxlFrameRight(), pxlFrameBottom());
            }
            if (mInfo.FlgFrameL) 
            { 
                Canvas.Line(pxlFrameLeft(), pxlFrameTop(), pxlFrameLeft(), pxlFrameBottom());
            }
            if (mInfo.FlgFrameR)
            {
                Canvas.Line(pxlFrameRight(), pxlFrameTop(), pxlFrameRight(), pxlFrameBottom());
            }
        }
        /// <summary>
        /// X tags sit just outside the frame edge that holds the ticks. They are pushed out by the
        /// tick length plus the separation only when ticks are drawn. Line alignment Far puts the
        /// text above the anchor point, and Near puts it below.
        /// </summary>
        public void GraphTickXtag()
        {
            if (!mInfo.mAxisX.FlgTag) { return;}
            double deltaY;
            if (mInfo.mAxisX.FlgTickfar)
            {
                deltaY = pxlFrameTop();
                if (mInfo.mAxisX.FlgTick)
                {
                    deltaY -= mInfo.mAxisX.mWidthTick + mInfo.mAxisX.mWidthSeperate;
                }
                Canvas.LineAlignment = Ealignment.Far;
                Canvas.Alignment = Ealignment.Center;
            }
            else
            {
                deltaY = pxlFrameBottom();
                if (mInfo.mAxisX.FlgTick)
                {
                    deltaY += mInfo.mAxisX.mWidthTick + mInfo.mAxisX.mWidthSeperate;
                }
                Canvas.LineAlignment = Ealignment.Near;
                Canvas.Alignment = Ealignment.Center;
            }
            SetFont(Efont.EfXtag); 
            SetFontColor(EcolorGraph.EcTickTagText);
            drawTickXtag(deltaY,mInfo.TickX(),mInfo.TickTextX(mInfo.mAxisX.mTextFormat));
            
        }
        /// <summary>
        /// Y tags on the left are right-aligned to a point one tick length plus one separation left
        /// of the frame. On the right they are left-aligned past the frame. The vertical offset is
        /// added later, in drawTickYtag.
        /// </summary>
        public void GraphTickYtag()
        {
            if(!mInfo.mAxisY.FlgTag) { return; }
            double deltaX;
            if (mInfo.mAxisY.FlgTickfar)
            {
                deltaX = pxlFrameRight();
                if (mInfo.mAxisY.FlgTick)
                {
                    deltaX += mInfo.mAxisY.mWidthTick + mInfo.mAxisY.mWidthSeperate;
                }
                Canvas.LineAlignment = Ealignment.Near;
                Canvas.Alignment = Ealignment.Near;
            }
            else
            {
                deltaX = pxlFrameLeft();
                if (mInfo.mAxisY.FlgTick)
                {
                    deltaX -= mInfo.mAxisY.mWidthTick + mInfo.mAxisY.mWidthSeperate;
                }
                Canvas.LineAlignment = Ealignment.Near;
                Canvas.Alignment = Ealignment.Far;
            }
            SetFont(Efont.EfYtag);
            SetFontColor(EcolorGraph.EcTickTagText);
            drawTickYtag(deltaX, mInfo.TickY(), mInfo.TickTextY(mInfo.mAxisY.mTextFormat));
        }
        /// <summary>
        /// The title is centred horizontally over the frame. Its Y is half the frame-top pixel, the
        /// point midway between pixel 0 and the top edge. For domain top 0 and mPaddingT 40, that
        /// is Y 20.
        /// </summary>
        public void GraphTitle()
        {
            if(!mInfo.FlgTitle || mInfo.mTitle.Length <= 0) { return; }
            SetFont(Efont.EfTitle);
            SetFontColor(EcolorGraph.EcTitleText);
            Canvas.LineAlignment = Ealignment.Center;
            Canvas.Alignment= Ealignment.Center;
            Canvas.Text(pxlFrameCenterX(), pxlFrameTop()/2, mInfo.mTitle);
        }
        /// <summary>
        /// The height of "0" in the tag font stands in for the height of the tag row. The title is
        /// placed beyond ticks, tags and separations, and only the ones that are enabled count.
        /// Only then does the method switch to the X-title font.
        /// </summary>
        public void GraphXtitle()
        {
            if(!mInfo.mAxisX.FlgTitle || mInfo.mAxisX.mTitle == "") { return; }
            SetFont(Efont.EfXtag);
            var size = Canvas.MeasureString("0");
            double y;
            if (mInfo.mAxisX.FlgTickfar)
            {
                y = pxlFrameTop() - mInfo.mAxisX.mWidthSeperate;
                if (mInfo.mAxisX.FlgTick)
                {
                    y -= mInfo.mAxisX.mWidthTick;
                }
                if (mInfo.mAxisX.FlgTag)
                {
                    y -= size.Height + mInfo.mAxisX.mWidthSeperate;
                }
                Canvas.LineAlignment = Ealignment.Far;
                Canvas.Alignment = Ealignment.Center;
            }
            else
            {
                y = pxlFrameBottom() + mInfo.mAxisX.mWidthSeperate;
                if (mInfo.mAxisX.FlgTick)
                {
                    y += mInfo.mAxisX.mWidthTick;
                }
                if (mInfo.mAxisX.FlgTag)
                {
                    y += size.Height + mInfo.mAxisX.mWidthSeperate;
                }
                Canvas.LineAlignment = Ealignment.Near;
                Canvas.Alignment = Ealignment.Center;
            }
            SetFont(Efont.EfXtitle);
            SetFontColor(EcolorGraph.EcTitleXText);
            Canvas.Text(pxlFrameCenterX(), y, mInfo.mAxisX.mTitle);
        }
        /// <summary>
        /// The Y tag row's width is measured from the text TickMaxTextY returns, in the tag font,
        /// so the title clears that text.
        /// </summary>
        public void GraphYtitle()
        {
            if(!mInfo.mAxisY.FlgTitle || mInfo.mAxisY.mTitle == "") { return; }
            SetFont(Efont.EfYtag);
            var size = Canvas.MeasureString(mInfo.TickMaxTextY(mInfo.mAxisY.mTextFormat));
            double x;
            if (mInfo.mAxisY.FlgTickfar)
            {
                x = pxlFrameRight() + mInfo.mAxisY.mWidthSeperate;
                if (mInfo.mAxisY.FlgTick)
                {
                    x += mInfo.mAxisY.mWidthTick;
                }
                if (mInfo.mAxisY.FlgTag)
                {
                    x += size.Width + mInfo.mAxisY.mWidthSeperate;
                }
                Canvas.LineAlignment = Ealignment.Center;
                Canvas.Alignment = Ealignment.Near;
            }
            else
            {
                x = pxlFrameLeft() - mInfo.mAxisY.mWidthSeperate;
                if (mInfo.mAxisY.FlgTick)
                {
                    x -= mInfo.mAxisY.mWidthTick;
                }
                if (mInfo.mAxisY.FlgTag)
                {
                    x -= size.Width + mInfo.mAxisY.mWidthSeperate;
                }
                Canvas.LineAlignment = Ealignment.Center;
                Canvas.Alignment = Ealignment.Far;
                // On the left side the position is clamped at 0, so the vertical title stays
                // inside the view when the tags are wide.
                x = x < 0 ? 0 : x;
            }
            SetFont(Efont.EfYtitle);
            SetFontColor(EcolorGraph.EcTitleYText);
            Canvas.TextV(x, pxlFrameCenterY(), mInfo.mAxisY.mTitle);
        }




        /// <summary>
        /// The order of the adds is the index order, so each EcolorGraph and Efont value must match
        /// its position here. The first entries also act as series colors, because PlotPoint and
        /// PlotBarV index them by series number.
        /// </summary>
        void setResource()
        {
            mRes.Clear();

            mRes.Colors.Add(new Symerix.Draw.Color(80, 128, 255));
            mRes.Colors.Add(new Symerix.Draw.Color(255, 80, 48));
            mRes.Colors.Add(new Symerix.Draw.Color(32, 192, 64));
            mRes.Colors.Add(new Symerix.Draw.Color(182, 80, 176));

            mRes.Colors.Add(new Symerix.Draw.Color(27, 72, 108));
            mRes.Colors.Add(new Symerix.Draw.Color(245, 129, 42));
            mRes.Colors.Add(new Symerix.Draw.Color(48, 144, 80));
            mRes.Colors.Add(new Symerix.Draw.Color(255, 183, 0));
            mRes.Colors.Add(new Symerix.Draw.Color(148, 41, 0));

            mRes.Colors.Add(new Symerix.Draw.Color(0, 0, 0));
            mRes.Colors.Add(new Symerix.Draw.Color(255, 255, 255));

            mRes.Colors.Add(new Symerix.Draw.Color(255, 255, 255));
            mRes.Colors.Add(new Symerix.Draw.Color(0, 0, 0));

            mRes.Colors.Add(new Symerix.Draw.Color(0, 0, 0));

            mRes.Colors.Add(new Symerix.Draw.Color(216, 216, 216));
            mRes.Colors.Add(new Symerix.Draw.Color(240, 240, 240));

            mRes.Colors.Add(new Symerix.Draw.Color(0, 0, 0));
            mRes.Colors.Add(new Symerix.Draw.Color(0, 0, 0));
            mRes.Colors.Add(new Symerix.Draw.Color(0, 0, 0));
            mRes.Colors.Add(new Symerix.Draw.Color(0, 0, 0));

            mRes.Colors.Add(new Symerix.Draw.Color(96, 96, 96));

            // Brushes and pens are built only after every color has been added, so index n of each
            // list refers to the same color.
            mRes.Brushes = BrushAry.CreateDefault(mRes.Colors);
            mRes.Pens = PenAry.CreateDefault(mRes.Colors);

            // Five fonts, one per Efont value: size 15 for the title, 11 for both tag fonts, and
            // 12 for both axis titles.
            mRes.Fonts.Add(new Font("游ゴシック", 15, new FontWidthYuGo15()));
            mRes.Fonts.Add(new Font("游ゴシック", 11, new FontWidthYuGo11()));
            mRes.Fonts.Add(new Font("游ゴシック", 11, new FontWidthYuGo11()));
            mRes.Fonts.Add(new Font("游ゴシック", 12, new FontWidthYuGo12()));
            mRes.Fonts.Add(new Font("游ゴシック", 12, new FontWidthYuGo12()));
        }
        /// <summary>
        /// The frame is the domain minus its paddings. For a domain X of 0..400 with mPaddingL 14
        /// and mPaddingR 6, the left edge is 14, the right edge is 394 and the width is 380.
        /// </summary>
        double pxlFrameWidth()
        {
            var dom = mInfo.DomainBounds();
            return dom.X.Width() - mInfo.mPaddingL - mInfo.mPaddingR;
        }
        double pxlFrameCenterX()
        {
            return (pxlFrameLeft() + pxlFrameRight()) / 2;
        }
        double pxlFrameLeft()
        {
            return mInfo.DomainBounds().X.Min() + mInfo.mPaddingL;
        }
        double pxlFrameRight()
        {
            return mInfo.DomainBounds().X.Max() - mInfo.mPaddingR;
        }
            double pxlFrameHeight()
        {
            var dom = mInfo.DomainBounds();
            return dom.Y.Width() - mInfo.mPaddingT - mInfo.mPaddingB;
        }
        double pxlFrameCenterY()
        {
            return (pxlFrameTop() + pxlFrameBottom()) / 2;
        }
        /// <summary>
        /// Top uses the domain's Y minimum and bottom uses its maximum, so pixel Y grows downward
        /// inside the frame.
        /// </summary>
        double pxlFrameTop()
        {
            return mInfo.DomainBounds().Y.Min() + mInfo.mPaddingT;
        }
        double pxlFrameBottom()
        {
            return mInfo.DomainBounds().Y.Max() - mInfo.mPaddingB;
        }
        void setMap(Range2D srng)
        {
            // Maps the source range onto the padded frame, not the whole domain, so data and ticks
            // line up with the frame edges.
            Fnc.SetMap(srng, new Range2D(pxlFrameLeft(), pxlFrameTop(), pxlFrameRight(), pxlFrameBottom()));
        }
        /// <summary>
        /// The tick positions are source X values. Each one is mapped to a pixel column, and a
        /// vertical stroke of signed length pxlH is drawn from pxlY. A null list draws nothing.
        /// </summary>
        void drawTickX(double pxlY, double pxlH, List<double> srcXary)
        {
            if(srcXary == null) { return; }
            for (var i = 0; i < srcXary.Count; i++)
            {
                var dstx = Fnc.X.Map(srcXary[i]);
                PxlLineV(dstx, pxlY, pxlH);
            }
        }
        void drawTickY(double pxlX, double pxlW, List<double> srcYary)
        {
            if(srcYary == null) { return; }
            for (var i = 0; i < srcYary.Count; i++)
            {
                var dsty = Fnc.Y.Map(srcYary[i]);
                PxlLineH(pxlX, dsty, pxlW);
            }
        }
        void drawTickXsupport(double pxlY, List<double> srcXary)
        {
            if(srcXary == null) { return; }
            // Support lines use the full frame height as their length, so each one starts at the
            // top edge passed in and reaches the bottom edge.
            double pxw = pxlFrameHeight();
            for (var i = 0; i < srcXary.Count; i++)
            {
                var dstx = Fnc.X.Map(srcXary[i]);
                PxlLineV(dstx, pxlY, pxw);
            }
        }
        /// <summary>
        /// The horizontal counterpart: each line spans the full frame width, starting at the left
        /// edge.
        /// </summary>
        void drawTickYsupport(double pxlX, List<double> srcYary)
        {
            if(srcYary == null) { return; }
            double pxw = pxlFrameWidth();
            for (var i = 0; i < srcYary.Count; i++)
            {
                var dsty = Fnc.Y.Map(srcYary[i]);
                PxlLineH(pxlX, dsty, pxw);
            }
        }
        /// <summary>
        /// Only as many tags are drawn as both lists allow. Each tag is moved one pixel right of
        /// its tick.
        /// </summary>
        void drawTickXtag(double pxlY, List<double> srcXary, List<string> tagAry)
        {
           if(srcXary == null || tagAry == null) { return; }
            for (var i = 0; i < srcXary.Count && i < tagAry.Count; i++)
            {
                var xx = Fnc.X.Map(srcXary[i]);
                PxlText(xx+1, pxlY, tagAry[i]);
            }
        }
        void drawTickYtag(double pxlX, List<double> srcYary, List<string> tagAry)
        {
            if(srcYary == null || tagAry == null) { return; }
            // Subtracting half the height of "0", less one pixel, roughly centres each tag on its
            // tick line. With a measured height of 16, the text is drawn 7 pixels above the tick.
            var wk = Canvas.MeasureString("0");
            double mv = wk.Height / 2-1;
            for (var i = 0; i < srcYary.Count && i < tagAry.Count; i++)
            {
                var dsty = Fnc.Y.Map(srcYary[i]);
                PxlText(pxlX,dsty-mv,tagAry[i]);
            }
        }
        /// <summary>
        /// Positive h goes down and negative h goes up. PxlLineH works the same way with w:
        /// positive goes right, negative goes left.
        /// </summary>
        void PxlLineV(double x, double y, double h)
        {
            Canvas.Line(x,y,x,y+h);
        }
        void PxlLineH(double x, double y, double w)
        {
            Canvas.Line(x, y, x + w, y);
        }
        void PxlText(double x, double y, string text)
        {
            Canvas.Text(x,y,text);
        }

    }
}
