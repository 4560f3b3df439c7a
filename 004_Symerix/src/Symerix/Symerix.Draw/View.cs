/*
 * Draws shapes given in logical coordinates onto a Canvas: every point passes through the MapFunc2
 * in Fnc, and the matching Canvas method is called with the physical result. Review fits the map
 * so a logical rectangle sits inside the canvas. Resize swaps the canvas and shifts the map origin
 * by how far the canvas center moved. FrameSource maps the canvas corners back to logical space.
 * Rectangles and angles are corrected for axes with a negative scale, so a flipped axis still
 * yields a non-negative width and height.
 */
using System;
using System.Linq;
using Symerix.Geometry;

namespace Symerix.Draw
{
    /// <summary>
    /// 論理座標を物理座標へマップしながら図形を描き表す。
    /// </summary>
    public class View
    {
        /// <summary>
        /// 論理座標系→物理座標系Function
        /// </summary>
        public MapFunc2 Fnc { get; private set; } = new MapFunc2();

        /// <summary>
        /// (Mapに影響しない）
        /// </summary>
        public Canvas Canvas { get; set; }
        /// <summary>
        /// Reads through to the current Canvas, so the value changes after ReplaceCanvas or Resize,
        /// and reading it throws if Canvas is null.
        /// </summary>
        public double Width
        {
            get
            {
                return Canvas.Width;
            }
        }

        public double Height
        {
            get
            {
                return Canvas.Height;
            }
        }



        /// <summary>
        /// Scratch rectangle written by mapRectangleToWork and read right afterwards by Rectangle,
        /// RoundRectangle and Ellipse; drawing on one View from two threads would mix these values.
        /// </summary>
        double m_l, m_t, m_w, m_h;

        /// <param name="dev">(Mapに影響しない）</param>
        public View(Canvas dev)
        {
            this.Canvas = dev;
        }


        /// <summary>
        /// デバイスを入れ替える
        /// </summary>
        public void ReplaceCanvas(Canvas canvas)
        {
            // Only the canvas changes, not Fnc, so the old map is applied to the new canvas
            // unchanged; Resize is the variant that also shifts the origin.
            this.Canvas = canvas;
        }

        public Range2D FrameSource()
        {
            // Reverse-maps the canvas corners (0,0) and (Width,Height). The result starts as a
            // zero-size range at the first corner and is combined with the second through
            // Range2D's | operator.
            var dl = Fnc.Rmap(new Pos2D(0, 0));
            var dr = Fnc.Rmap(new Pos2D(Canvas.Width, Canvas.Height));
            return new Range2D(dl.X, dl.Y, dl.X, dl.Y) | dr;
        }

        /// <summary>
        /// マップを維持するようにビューを改変。
        /// </summary>
        public void Resize(Canvas newCanvas)
        {
            // The old center has to be taken before the canvas is replaced. Going from 200x100 to
            // 400x300, for example, gives centers (100,50) and (200,150), so MoveOrigin receives
            // (100,100).
            Pos2D mpo = new Pos2D(Canvas.Width / 2, Canvas.Height / 2); // Maping point
            this.ReplaceCanvas(newCanvas);
            Pos2D diff = new Pos2D(Canvas.Width / 2, Canvas.Height / 2) - mpo;
            this.Fnc.MoveOrigin(diff.X, diff.Y);
        }

        /// <summary>
        /// ビューの中に（ビューが変になっていなければ）指定の矩形を収めるようマップを再設定する。
        /// </summary>
        public void Review(Range2D bounds)
        {
            // A null bounds resets the map through Fnc.Clear(). A bounds with zero or negative
            // extent on either axis returns early and leaves the map as it was.
            if (bounds != null)
            {
                if (bounds.X.Width() <= 0) return;
                if (bounds.Y.Width() <= 0) return;
                // The map is fitted against the canvas size at the moment of the call, so a later
                // size change is reflected only after another Review or a Resize.
                this.Fnc.SetMapAspect1(bounds.Power(1.05), new Range2D(0, 0, Canvas.Width, Canvas.Height).SwapY());
            }
            else
            {
                this.Fnc.Clear();
            }
        }

        public void Line(double sx, double sy, double ex, double ey)
        {
            Pos2D ps = Fnc.Map(sx, sy);
            Pos2D pe = Fnc.Map(ex, ey);
            Canvas.Line(ps.X, ps.Y, pe.X, pe.Y);
        }

        public void Rectangle(double left, double top, double width, double height)
        {
            mapRectangleToWork(left, top, width, height);
            Canvas.Rectangle(m_l, m_t, m_w, m_h);
        }

        public void RoundRectangle(double left, double top, double width, double height, double radius)
        {
            mapRectangleToWork(left, top, width, height);
            Canvas.RoundRectangle(m_l, m_t, m_w, m_h, radius);
        }

        public void Ellipse(double left, double top, double width, double height)
        {
            mapRectangleToWork(left, top, width, height);
            Canvas.Ellipse(m_l, m_t, m_w, m_h);
        }

        public void Circle(double cx, double cy, double radius)
        {
            Pos2D pc = Fnc.Map(cx, cy);
            double pr = Fnc.MapLengthX(radius); // 本質的にはｘもｙも同じ長さとして、制限を課しておく。
            Canvas.Circle(pc.X, pc.Y, pr);
        }

        public void Arc(double cx, double cy, double radius, double startAngle, double sweepAngle)
        {
            Pos2D pc = Fnc.Map(cx, cy);
            double pr = Fnc.MapLengthX(radius); // 本質的にはｘもｙも同じ長さとして、制限を課しておく。
            // Both angles go through mapAngle, so the arc keeps its turning direction when exactly
            // one axis is flipped.
            double ps = mapAngle(startAngle);
            double pp = mapAngle(sweepAngle);
            Canvas.Arc(pc.X, pc.Y, pr, ps, pp);
        }


        public void Polyline(Pos2D[] poses)
        {
            // WFM canvases get float points and other canvases get double points. Both branches
            // pass through CastToFloat, so coordinates are rounded to float precision either way.
            if (Canvas.Type == EcanvasType.WFM)
            {
                Pos2F[] ary = new Pos2F[poses.Length];
                for (int i = 0; i < poses.Length; i++)
                {
                    Pos2F mp = Fnc.Map(poses[i]).CastToFloat();
                    ary[i] = new Pos2F( mp.X, mp.Y);
                }
                Canvas.Polyline(ary);
            }
            else
            {
                Pos2D[] ary = new Pos2D[poses.Length];
                for (int i = 0; i < poses.Length; i++)
                {
                    Pos2F mp = Fnc.Map(poses[i]).CastToFloat();
                    ary[i] = new Pos2D((double)mp.X, (double)mp.Y);
                }
                Canvas.Polyline(ary);
            }
        }

        /// <summary>
        /// This overload and both Polygon overloads keep full double precision, unlike the array
        /// Polyline.
        /// </summary>
        public void Polyline(Pos2AryD poses)
        {
            Pos2AryD ary = new Pos2AryD();
            foreach (var pos in poses)
            {
                ary.Add(Fnc.Map(pos));
            }
            Canvas.Polyline(ary);
        }

        public void Polygon(Pos2AryD poses)
        {
            Pos2AryD ary = new Pos2AryD();
            foreach (var pos in poses)
            {
                ary.Add(Fnc.Map(pos));
            }
            Canvas.Polygon(ary);
        }

        public void Polygon(Pos2D[] poses)
        {
            Pos2AryD ary = new Pos2AryD();
            foreach (var pos in poses)
            {
                ary.Add(Fnc.Map(pos));
            }
            Canvas.Polygon(ary);
        }

        public void Text(double x, double y, string text)
        {
            // Only the anchor point is mapped; the text itself and, in TextR, the angle, font
            // family and font height are passed on unchanged.
            Pos2F p = Fnc.Map(x, y).CastToFloat();
            Canvas.Text(p.X, p.Y, text);
        }

        public void TextR(double x, double y, string text, float angle, string fontFamily, float fontHeight)
        {
            Pos2F p = Fnc.Map(x, y).CastToFloat();
            Canvas.TextR(p.X, p.Y, text, angle, fontFamily, fontHeight);
        }

        #region Extended

        public void LineArrawS(double sx, double sy, double ex, double ey)
        {
            Pos2F ps = Fnc.Map(sx, sy).CastToFloat();
            Pos2F pe = Fnc.Map(ex, ey).CastToFloat();
            Canvas.LineArrawS(ps.X, ps.Y, pe.X, pe.Y);
        }

        public void LineArrawE(double sx, double sy, double ex, double ey)
        {
            Pos2F ps = Fnc.Map(sx, sy).CastToFloat();
            Pos2F pe = Fnc.Map(ex, ey).CastToFloat();
            Canvas.LineArrawE(ps.X, ps.Y, pe.X, pe.Y);
        }

        public void LineArrawSE(double sx, double sy, double ex, double ey)
        {
            Pos2F ps = Fnc.Map(sx, sy).CastToFloat();
            Pos2F pe = Fnc.Map(ex, ey).CastToFloat();
            Canvas.LineArrawSE(ps.X, ps.Y, pe.X, pe.Y);
        }

        public void DimensionLineH(double sx, double sy, double ex, double ey, double detach, string msg)
        {
            // The endpoints are mapped, but detach is passed on in the units given and is not
            // scaled by the map.
            Pos2F ps = Fnc.Map(sx, sy).CastToFloat();
            Pos2F pe = Fnc.Map(ex, ey).CastToFloat();
            Canvas.DimensionLineH(ps.X, ps.Y, pe.X, pe.Y, detach, msg);
        }

        public void DimensionLineV(double sx, double sy, double ex, double ey, double detach, string msg)
        {
            Pos2F ps = Fnc.Map(sx, sy).CastToFloat();
            Pos2F pe = Fnc.Map(ex, ey).CastToFloat();
            Canvas.DimensionLineV(ps.X, ps.Y, pe.X, pe.Y, detach, msg);
        }

        public void DimensionAngleH(double cx, double cy, double rad, double detuch, string msg)
        {
            // Only the center is mapped; rad and detuch reach the canvas unmapped.
            Pos2F pc = Fnc.Map(cx, cy).CastToFloat();
            Canvas.DimensionAngleH(pc.X, pc.Y, rad, detuch, msg);
        }

        #endregion Extended
        void mapRectangleToWork(double left, double top, double width, double height)
        {
            Pos2F p1 = Fnc.Map(left, top).CastToFloat();
            // The second corner is stepped in the direction of each axis's scale sign, and Min and
            // Abs then give a top-left corner with non-negative size. With a negative Y ratio, for
            // example, top 10 and height 5 use logical y values 10 and 5. A zero ratio gives sign
            // 0 and collapses that side to zero length.
            Pos2F p2 = Fnc.Map(left + width * Math.Sign(Fnc.X.mRatio), top + height * Math.Sign(Fnc.Y.mRatio)).CastToFloat();
            m_l = Math.Min(p1.X, p2.X);
            m_t = Math.Min(p1.Y, p2.Y);
            m_w = Math.Abs(p1.X - p2.X);
            m_h = Math.Abs(p1.Y - p2.Y);
        }

        double mapAngle(double angle)
        {
            // Multiplying by both signs flips the angle only when exactly one axis is reversed: a
            // positive X ratio and a negative Y ratio turn 30 into -30, while two reversed axes
            // leave it unchanged.
            return angle * Math.Sign(Fnc.X.mRatio) * Math.Sign(Fnc.Y.mRatio);
        }
    }
}
