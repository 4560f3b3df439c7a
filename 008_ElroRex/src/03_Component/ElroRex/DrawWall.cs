/*
 * Draws a ModelWall's section onto a View. SetWall caches the wall's indexed points from モデル座標 and
 * a Range2D around the non-null ones. Every public drawing method returns early until a wall with
 * a non-zero range is set. ResetView fits that range to the view. DrawModel fills the section
 * polygons and, when Flg寸法 is on, adds dimension lines, angle marks and slope labels. DrawChoke,
 * DrawCl, DrawSupport67 and DrawChock overlay extra lines and outlines with their own pens, so
 * each call leaves the canvas pen and brush changed for whatever draws next.
 */
using Symerix;
using Symerix.Draw;
using Symerix.Geometry;
using static Symerix.Angle;
using static System.Math;

namespace ElroRex
{
    /// <summary>
    /// 擁壁の断面を描画するクラスです。
    /// </summary>
    public class DrawWall
    {
        /// <summary>
        /// 擁壁を指定して描画を作成します。
        /// </summary>
        /// <param name="wall"></param>
        public DrawWall(ModelWall wall = null)
        {
            // A null wall leaves m_wall null, so every drawing method is a no-op until SetWall is
            // called.
            if (wall != null)
            {
                SetWall(wall);
            }
        }

        /// <summary>
        /// Turns the whole dimension and label block at the end of drawCross on or off; the filled
        /// section is drawn either way.
        /// </summary>
        public bool Flg寸法 { get; set; } = true;
        /// <summary>
        /// When true and the model value is not null, labels show the value formatted by its PmWall
        /// parameter; otherwise they show the symbol text such as "B1" or "1:N".
        /// </summary>
        public bool Flg数値 { get; set; } = true;

        /// <summary>
        /// Points indexed by position; entries may be null, and drawCross checks the points of each
        /// shape before using them. drawCross reads indices 0 through 13, so the array needs at
        /// least 14 entries.
        /// </summary>
        private Pos2D[] m_poses;
        /// <summary>
        /// Bounding range of the non-null points in m_poses; a zero range makes every public
        /// drawing method return early.
        /// </summary>
        private Range2D m_range;
        private ModelWall m_wall { get; set; } = null;

        /// <summary>
        /// Read only by DrawChock, which wraps it in a WallSituation to decide whether the dashed
        /// A1b and A2b outlines are drawn.
        /// </summary>
        public Esituation SituationForDraw { get; set; }


        /// <summary>
        /// Wallをセットします。
        /// </summary>
        /// <param name="wall"></param>
        public void SetWall(ModelWall wall)
        {
            m_wall = wall;
            // Replaces the previous wall's points entirely; the range below is rebuilt from these
            // alone.
            m_poses = m_wall.モデル座標();

            // 範囲
            m_range = new Range2D();
            foreach (var item in m_poses)
            {
                // Null points are skipped so they neither widen the range nor throw.
                if (item != null)
                {
                    m_range |= item;
                }
            }


        }

        /// <summary>
        /// 指定したビューにWallの全体を入るようにします。
        /// </summary>
        /// <param name="view"></param>
        public void ResetView(View view)
        {
            if (m_wall == null)
            {
                return;
            }

            if (m_range.IsZero())
            {
                return;
            }

            // Maps the range, after PowerY(1.25), onto the view's full pixel rectangle, which is
            // passed with SwapY applied.
            view.Fnc.SetMapAspect1(m_range.PowerY(1.25), new Range2D(0, 0, view.Width, view.Height).SwapY());
        }

        /// <summary>
        /// モデルを描きます
        /// </summary>
        /// <param name="view"></param>
        public void DrawModel(View view)
        {
            if (m_wall == null)
            {
                return;
            }

            if (m_range.IsZero())
            {
                return;
            }

            drawCross(view);
        }

        /// <summary>
        /// モデルを描きます
        /// </summary>
        /// <param name="view"></param>
        public void DrawChoke(View view, double angle)
        {
            if (m_wall == null)
            {
                return;
            }

            if (m_range.IsZero())
            {
                return;
            }

            // Builds a line from the origin in the direction of angle, converted from degrees by
            // ToRad, and crosses it at the top Y of the range. A null crossing means there is
            // nothing to draw.
            var line94 = (new Line(new Pos2D(), new Pos2D(1.0, 0).Rotate(ToRad(angle)))).CrossH(m_range.Y.Max());
            if (line94 == null)
            {
                return;
            }

            // The red pen stays set on the canvas after this method returns.
            view.Canvas.Pen = Pen.red;
            view.Line(0, 0, line94.X, line94.Y);
        }

        /// <summary>
        /// モデルを描きます
        /// </summary>
        /// <param name="view"></param>
        public void DrawCl(View view, double angle)
        {
            if (m_wall == null)
            {
                return;
            }

            if (m_range.IsZero())
            {
                return;
            }

            view.Canvas.Pen = Pen.aqua;
            // Drawn in aqua when the wall returns a segment; its S and E ends give the two points.
            var cl = m_wall.地震時粘着高();
            if (cl != null)
            {
                view.Line(cl.S.X, cl.S.Y, cl.E.X, cl.E.Y);
            }

            var pos2 = m_wall.地震時くさび線右点(angle);
            // The segment from the origin is drawn only when the point exists and lies at positive
            // X.
            if (pos2 != null && pos2.X > 0)
            {
                view.Line(0, 0, pos2.X, pos2.Y);
            }

            // 滑り面
            var kf = m_wall.地震時粘着高控除図形(angle);
            if (kf != null)
            {
                // The pen switches to black here, so only this outline is black and the lines
                // above stay aqua.
                view.Canvas.Pen = Pen.black;
                view.Polyline(kf);
            }
        }

        /// <summary>
        /// モデルを描きます
        /// </summary>
        /// <param name="view"></param>
        public void DrawSupport67(View view)
        {
            if (m_wall == null)
            {
                return;
            }

            if (m_range.IsZero())
            {
                return;
            }

            // Extends the line through points 6 and 7 to the top of the range and draws it in blue
            // from point 7. Points 6 and 7 are used here without a null check.
            var line67 = (new Line(m_poses[6], m_poses[7])).CrossH(m_range.Y.Max());
            if (line67 == null)
            {
                return;
            }

            view.Canvas.Pen = Pen.blue;
            view.Line(m_poses[7].X, m_poses[7].Y, line67.X, line67.Y);
        }

        /// <summary>
        /// モデルを描きます
        /// </summary>
        /// <param name="view"></param>
        public void DrawChock(View view)
        {
            if (m_wall == null)
            {
                return;
            }

            if (m_range.IsZero())
            {
                return;
            }

            var sit = new WallSituation(SituationForDraw);
            // True when the situation includes 堆積時; only then are the second, dashed outlines
            // drawn.
            var twoSitution = sit.IsOnTidy(Esituation.堆積時);


            // The brush is turned off before the outlines so no fill is applied.
            view.Canvas.BrushOff();
            // A1a is drawn solid in dark red at width 3, and A2a below it in green at width 3. The
            // b variants use dashed pens of default width.
            var pen1 = new Pen(new Color(200, 0, 0)); pen1.Width = 3;
            view.Canvas.Pen = pen1;
            if (m_wall.AreaA1a != null)
            {
                view.Polyline(m_wall.AreaA1a);
            }

            if (twoSitution)
            {
                var pen2 = new Pen(new Color(0, 200, 0)) { DashStyle = EdashStyle.Dash };
                view.Canvas.Pen = pen2;
                if (m_wall.AreaA1b != null)
                {
                    view.Polyline(m_wall.AreaA1b);
                }
            }

            var pen3 = new Pen(new Color(0, 150, 0)) { Width = 3 };
            view.Canvas.Pen = pen3;
            if (m_wall.AreaA2a != null)
            {
                view.Polyline(m_wall.AreaA2a);
            }

            if (twoSitution)
            {
                var pen4 = new Pen(new Color(0, 150, 220)) { DashStyle = EdashStyle.Dash };
                view.Canvas.Pen = pen4;
                if (m_wall.AreaA2b != null)
                {
                    view.Polyline(m_wall.AreaA2b);
                }
            }
        }

        private void drawCross(View view)
        {
            var line01231 = new Pos2AryD();
            if (Symerix.Object.NotContainsNull(m_poses[0], m_poses[1], m_poses[2], m_poses[3]))
            {
                line01231.Addes(m_poses[0], m_poses[1], m_poses[2], m_poses[3]);
                line01231.Close();
            }

            var line1985 = new Pos2AryD();
            if (Symerix.Object.NotContainsNull(m_poses[1], m_poses[8], m_poses[5], m_poses[4]))
            {
                line1985.Addes(m_poses[1], m_poses[8], m_poses[5], m_poses[4]);
                line1985.Close();
            }

            var line0476 = new Pos2AryD();
            if (Symerix.Object.NotContainsNull(m_poses[0], m_poses[4], m_poses[7], m_poses[6]))
            {
                line0476.Addes(m_poses[0], m_poses[4], m_poses[7], m_poses[6]);
                line0476.Close();
            }

            var line105 = new Pos2AryD();
            var line591311 = new Pos2AryD();
            if (Symerix.Object.NotContainsNull(m_poses[10], m_poses[5], m_poses[12]))
            {
                line105.Addes(m_poses[10], m_poses[5], m_poses[12]);
                if (Symerix.Object.NotContainsNull(m_poses[11], m_poses[13]))
                {
                    line591311.Addes(m_poses[10], m_poses[5], m_poses[12], m_poses[13], m_poses[11]);
                    line591311.Close();
                }
            }



            if (line1985.Count > 0)
            {
                view.Canvas.Pen = new Pen(new Color(200, 200, 200));
                view.Canvas.Brush = new Brush(new Color(255, 250, 245));
                view.Polygon(line1985);
            }

            if (line591311.Count > 0)
            {
                // This fill is drawn without an outline; its edge along 10‑5‑12 comes from the
                // black polyline drawn next.
                view.Canvas.PenOff();
                view.Canvas.Brush = new Brush(new Color(255, 242, 204));
                view.Polygon(line591311);
            }

            view.Canvas.Pen = Pen.black;
            if (line105 != null)
            {
                view.Polyline(line105);
            }

            if (line0476.Count > 0)
            {
                view.Canvas.Pen = Pen.black;
                view.Canvas.Brush = new Brush(new Color(255, 192, 0));
                view.Polygon(line0476);
            }

            if (line01231.Count > 0)
            {
                view.Canvas.Pen = Pen.black;
                view.Canvas.Brush = new Brush(new Color(240, 240, 240));
                view.Polygon(line01231);
            }

            if (m_poses[9] != null)
            {
                view.Canvas.Pen = Pen.black;
                view.Canvas.Brush = new Brush(new Color(180, 180, 180));
                // r is 0.1 in model units; the ellipse is given point 9's X, its Y raised by r,
                // and a size of 2r by 2r.
                var r = 0.1;
                view.Ellipse(m_poses[9].X, m_poses[9].Y + r, r * 2, r * 2);
            }



            // 寸法

            if (Flg寸法)
            {
                // Pen, font and font colour set here apply to every dimension and label that
                // follows.
                view.Canvas.Pen = new Pen(new Color(0, 120, 255));
                view.Canvas.Font = Font.yumin11;
                view.Canvas.FontColor = Color.blue;

                // Each dimension needs both end points non-null and a non-zero extent along the
                // measured axis, so zero-length dimensions are skipped. The numeric argument
                // passed with each call is its offset.
                if (Symerix.Object.NotContainsNull(m_poses[2], m_poses[1]) && Abs(m_poses[2].X - m_poses[1].X) > 0)
                {
                    var p2 = m_poses[2];
                    var p1 = m_poses[1];
                    var val = "B1";
                    if (Flg数値 && !VmD.IsNull(m_wall.B1))
                    {
                        val = PmWall.B1.ToText(m_wall.B1);
                    }

                    view.DimensionLineH(p2.X, p2.Y, p1.X, p1.Y, -8, val);
                }

                // B is dimensioned only in the 堆積時 situation. TestV4 chooses whether it starts
                // from point 0 or point 4, and it always ends at point 5.
                if (m_wall.SituationIsOnTidy(Esituation.堆積時))
                {
                    var p0 = m_wall.TestV4 ? m_poses[0] : m_poses[4];
                    var p4 = m_poses[5];

                    if (Symerix.Object.NotContainsNull(p0, p4) && Abs(p0.X - p4.X) > 0)
                    {
                        var val = "B";
                        if (Flg数値 && !VmD.IsNull(m_wall.B))
                        {
                            val = PmWall.B.ToText(m_wall.B);
                        }

                        view.DimensionLineH(p0.X, p0.Y, p4.X, p4.Y, -30, val);
                    }
                }

                if (Symerix.Object.NotContainsNull(m_poses[3], m_poses[0]) && Abs(m_poses[3].X - m_poses[0].X) > 0)
                {
                    var p3 = m_poses[3];
                    var p0 = m_poses[0];
                    var val = "B2";
                    if (Flg数値 && !VmD.IsNull(m_wall.B2))
                    {
                        val = PmWall.B2.ToText(m_wall.B2);
                    }

                    view.DimensionLineH(p3.X, p3.Y, p0.X, p0.Y, 10, val);
                }

                // B3 runs from point 0 to point 6 and needs both a non-zero X difference and a
                // positive distance.
                if (Symerix.Object.NotContainsNull(m_poses[0], m_poses[6]) && Abs(m_poses[0].X - m_poses[6].X) > 0)
                {
                    var p0 = m_poses[0];
                    var p7 = m_poses[6];
                    var dist = p0.Distance(p7);
                    if (dist > 0)
                    {
                        var val = "B3";
                        if (Flg数値 && !VmD.IsNull(m_wall.B3))
                        {
                            val = PmWall.B3.ToText(m_wall.B3);
                        }

                        view.DimensionLineH(p0.X, p0.Y, p7.X, p7.Y, 20, val);
                    }
                }

                if (Symerix.Object.NotContainsNull(m_poses[3], m_poses[2]) && Abs(m_poses[3].Y - m_poses[2].Y) > 0)
                {
                    var p3 = m_poses[3];
                    var p2 = m_poses[2];
                    var val = "H1";
                    if (Flg数値 && !VmD.IsNull(m_wall.H1))
                    {
                        val = PmWall.H1.ToText(m_wall.H1);
                    }

                    view.DimensionLineV(p3.X, p3.Y, p2.X, p2.Y, -1, val);
                }

                if (Symerix.Object.NotContainsNull(m_poses[6], m_poses[5]) && Abs(m_poses[6].Y - m_poses[5].Y) > 0)
                {
                    var p7 = m_poses[6];
                    var p4 = m_poses[5];
                    var val = "H2";
                    if (Flg数値 && !VmD.IsNull(m_wall.H2))
                    {
                        val = PmWall.H2.ToText(m_wall.H2);
                    }

                    view.DimensionLineV(p7.X, p7.Y, p4.X, p4.Y, 35, val);
                }

                if (Symerix.Object.NotContainsNull(m_poses[0], m_poses[9]) && Abs(m_poses[0].Y - m_poses[9].Y) > 0)
                {
                    var p0 = m_poses[0];
                    var p9 = m_poses[9];
                    var val = "h'";
                    if (Flg数値 && !VmD.IsNull(m_wall.h_d))
                    {
                        val = PmWall.h_d.ToText(m_wall.h_d);
                    }

                    view.DimensionLineV(p0.X, p0.Y, p9.X, p9.Y, -10, val);
                }


                if (m_poses[5] != null)
                {
                    var val = "θs";
                    if (Flg数値 && !VmD.IsNull(m_wall.θs))
                    {
                        val = PmWall.θs.ToText(m_wall.θs) + "°";
                    }

                    // The angle mark sits at point 5 with its direction at minus half of θs in
                    // radians; for example, θs = 30 gives −15°, about −0.262 rad.
                    view.DimensionAngleH(m_poses[5].X, m_poses[5].Y, -ToRad(m_wall.θs) / 2, 20, val);
                }

                if (m_poses[1] != null && m_wall.SituationIsOnTidy(Esituation.堆積時))
                {
                    var val = "β";
                    if (Flg数値 && !VmD.IsNull(m_wall.β))
                    {
                        val = PmWall.β.ToText(m_wall.β) + "°";
                    }

                    // The direction argument is −ToRad(0)/2, which is 0, so the β mark at point 1
                    // does not depend on the value of β.
                    view.DimensionAngleH(m_poses[1].X, m_poses[1].Y, -ToRad(0) / 2, 30, val);
                }

                // Slope labels are placed with Near alignment on both axes. The N2 label switches
                // line alignment to Far for its own call and then restores Near.
                view.Canvas.Alignment = Ealignment.Near;
                view.Canvas.LineAlignment = Ealignment.Near;
                if (Symerix.Object.NotContainsNull(m_poses[2], m_poses[3]))
                {
                    // Each slope label sits at the midpoint of its two points, here points 2 and
                    // 3.
                    var pt32 = (m_poses[2] + m_poses[3]) / 2;
                    var val = "1:N1";
                    if (Flg数値 && !VmD.IsNull(m_wall.N1))
                    {
                        val = "1:" + PmWall.N1.ToText(m_wall.N1);
                    }

                    view.Text(pt32.X, pt32.Y, val);
                }

                if (Symerix.Object.NotContainsNull(m_poses[0], m_poses[1]))
                {
                    var pt64 = (m_poses[0] + m_poses[1]) / 2;
                    var val = "1:N2";
                    if (Flg数値 && !VmD.IsNull(m_wall.N2))
                    {
                        val = "1:" + PmWall.N2.ToText(m_wall.N2);
                    }

                    view.Canvas.LineAlignment = Ealignment.Far;
                    view.Text(pt64.X, pt64.Y, val);
                    view.Canvas.LineAlignment = Ealignment.Near;
                }

                if (Symerix.Object.NotContainsNull(m_poses[6], m_poses[7]))
                {
                    var pt76 = (m_poses[6] + m_poses[7]) / 2;
                    var val = "1:N";
                    if (Flg数値 && !VmD.IsNull(m_wall.N))
                    {
                        val = "1:" + PmWall.N.ToText(m_wall.N);
                    }

                    view.Text(pt76.X, pt76.Y, val);
                }
            }
        }

    }
}
