/*
 * Draws a net area model onto a View. The model has cell points spaced 0.5 apart, blocks of
 * BlockUnitLength, edge ropes that run out to anchors beyond the area, and parts placed per cell.
 * The constructor runs SetArea. ResetView fits the view to the area plus its outer margins.
 * DrawModel paints everything and stores the view in m_view, which every private draw helper
 * reads, so no helper may run before it. The view's X ratio decides how much detail is drawn. The
 * shape templates are built once as fields and shifted to each cell's position.
 */
using Symerix;
using Symerix.Draw;
using Symerix.Geometry;
using System;

namespace ElroRex
{
    public class DrawRnet
    {
        // ***** ビューがフィットmap時、網の端が正確に表示されるように
        Range2D m_range;
        /// <summary>
        /// Set by DrawModel on each call and used by all private helpers. ResetView does not set
        /// it.
        /// </summary>
        View m_view;
        /// <summary>
        /// Set only through SetArea. DrawModel and ResetView return at once while it is null.
        /// </summary>
        private DalviVex.Rnet.AreaRnet m_area { get; set; }
        /// <summary>
        /// When true, DrawModel skips the canvas clear, cell and block backgrounds, block guides,
        /// cell marks and distance labels. Only the edge ropes and the zoom-dependent parts are
        /// drawn.
        /// </summary>
        public bool FlgForWord { get; set; }

        // 結び目オフセット点リスト
        Pos2AryD m_jGshape = Rellipse2(0.2, 0.5, Math.PI / 4);

        // 錨縄上の結び目オフセット点リスト
        Pos2AryD m_jAncGshape = Rellipse(0.2, 0.5, Math.PI / 4);

        // G型結び目座標点リスト
        Pos2AryD m_gripHShape = GripH();
        /// <summary>
        /// GripV is the vertical twin of GripH. drawGripVD and drawGripVU use it.
        /// </summary>
        Pos2AryD m_gripVShape = GripV();

        /// <summary>
        /// Builds an ellipse as 33 points for i = 0..32. The last point is at angle 2π, equal to
        /// the first, so joining consecutive points closes the outline. Each point on a circle of
        /// radius r has its Y scaled by ry and is then rotated by rangle. Example: r=0.2, ry=0.5
        /// gives semi-axes 0.2 and 0.1.
        /// </summary>
        public static Pos2AryD Rellipse(double r, double ry, double rangle)
        {
            Pos2AryD poly = new Pos2AryD();
            Pos2D ps1 = new Pos2D(r, 0);
            for (int i = 0; i <= 32; i++)
            {
                double angle = Math.PI * 2 / 32 * i;
                Pos2D p1 = ps1.Rotate(angle);
                Pos2D p2 = new Pos2D(p1.X, p1.Y * ry);
                poly.Add(p2.Rotate(rangle));
            }
            return poly;
        }
        /// <summary>
        /// Adds a second, smaller ellipse with radius r*2/3 (0.1333 for r=0.2) to the same list, 66
        /// points in all. The drawing code joins every consecutive pair, so a short segment links
        /// the outer ring's end to the inner ring's start.
        /// </summary>
        public static Pos2AryD Rellipse2(double r, double ry, double rangle)
        {
            Pos2AryD poly = new Pos2AryD();
            Pos2D ps1 = new Pos2D(r, 0);
            for (int i = 0; i <= 32; i++)
            {
                double angle = Math.PI * 2 / 32 * i;
                Pos2D p1 = ps1.Rotate(angle);
                Pos2D p2 = new Pos2D(p1.X, p1.Y * ry);
                poly.Add(p2.Rotate(rangle));
            }
            Pos2D ps2 = new Pos2D(r * 2 / 3, 0);
            for (int i = 0; i <= 32; i++)
            {
                double angle = Math.PI * 2 / 32 * i;
                Pos2D p1 = ps2.Rotate(angle);
                Pos2D p2 = new Pos2D(p1.X, p1.Y * ry);
                poly.Add(p2.Rotate(rangle));
            }

            return poly;
        }
        /// <summary>
        /// A horizontal zigzag running from x=0 to x=12/24=0.5, exactly one cell spacing. It is
        /// flat for the first and last 2/24 and swings ±0.05 between x=3/24 and 9/24. Its origin is
        /// the left end, so drawGripHR extends rightward from the offset it is given.
        /// </summary>
        public static Pos2AryD GripH()
        {
            Pos2AryD ret = new Pos2AryD();

            double uw = 1.0 / 24;
            double m = 0.1;
            ret.Add(new Pos2D(0, 0));
            ret.Add(new Pos2D(uw * 2, 0));
            ret.Add(new Pos2D(uw * 3, -m / 2));
            ret.Add(new Pos2D(uw * 5, m / 2));
            ret.Add(new Pos2D(uw * 7, -m / 2));
            ret.Add(new Pos2D(uw * 9, m / 2));
            ret.Add(new Pos2D(uw * 10, 0));
            ret.Add(new Pos2D(uw * 12, 0));
            return ret;
        }
        /// <summary>
        /// Same points as GripH with X and Y swapped: the grip runs from y=0 down to y=0.5 and
        /// swings ±0.05 in X.
        /// </summary>
        public static Pos2AryD GripV()
        {
            Pos2AryD ret = new Pos2AryD();

            double uw = 1.0 / 24;
            double m = 0.1;
            ret.Add(new Pos2D(0, 0));
            ret.Add(new Pos2D(0, uw * 2));
            ret.Add(new Pos2D(-m / 2, uw * 3));
            ret.Add(new Pos2D(m / 2, uw * 5));
            ret.Add(new Pos2D(-m / 2, uw * 7));
            ret.Add(new Pos2D(m / 2, uw * 9));
            ret.Add(new Pos2D(0, uw * 10));
            ret.Add(new Pos2D(0, uw * 12));
            return ret;
        }

        /// <summary>
        /// Delegates to SetArea, which reads Width and Height, so area must not be null here.
        /// </summary>
        public DrawRnet(DalviVex.Rnet.AreaRnet area)
        {
            this.SetArea(area);
        }

        public void SetArea(DalviVex.Rnet.AreaRnet area)
        {
            m_area = area;
            // This default range covers only the area itself. ResetView replaces it with one that
            // includes the outer margins.
            m_range = new Symerix.Range2D(0, 0, m_area.Width, m_area.Height);
        }
        /// <summary>
        /// Does not draw. It only sets the view's mapping so the whole area, with its edge-rope
        /// margins, fills the canvas.
        /// </summary>
        public void ResetView(View view)
        {
            if (m_area == null) return;
            if (view == null) return;
            // The range starts at minus Xl and minus Yt and is widened by Xr and Yb. The anchors
            // drawn by the drawExRope helpers at those distances outside the area therefore stay
            // on screen.
            m_range = new Symerix.Range2D(
            - m_area.Xl,
            - m_area.Yt,
            m_area.Width + m_area.Xr, 
            m_area.Height + m_area.Yb);
            // The target rectangle is the canvas in pixels, with its origin at 0,0.
            view.Fnc.SetMapAspect1(m_range.PowerY(1.3), new Symerix.Range2D(0, 0, view.Canvas.Width, view.Canvas.Height));
        }
        /// <summary>
        /// Layering order matters because later calls paint over earlier ones. Backgrounds and
        /// guides come first, then edge ropes, then marks or parts, and the distance labels come
        /// last so they stay readable.
        /// </summary>
        public void DrawModel(View view)
        {
            if (m_area == null) return;
            m_view = view;

            if (!FlgForWord)
            {
                m_view.Canvas.Clear(Brush.white);
            }
            if (!FlgForWord)
            {
                drawAreaBack();
            }
            if (!FlgForWord)
            {
                drawBlockGuide();
            }
            if (!FlgForWord)
            {
                drawBlockBack();
            }

            // 端部縄は先にセルに優先
            drawExrope();

            // Detail depends on zoom. At a ratio of 10 or less only backgrounds and edge ropes
            // appear. Above 10 and up to 20, cell cross marks are added. Above 20, the parts are
            // drawn instead of the marks. Example: ratio 15 gives marks only, and ratio 25 gives
            // parts.
            double ratio = view.Fnc.RatioX();

            if (ratio > 10 && ratio <= 20)
            {
                if (!FlgForWord)
                {
                    drawAreaMark();
                }
            }

            if (ratio > 20)
            {
                drawParts();
            }
            if (!FlgForWord)
            {
                drawBlockGuideTag();
            }
        }

        /// <summary>
        /// Draws the block boundary lines across the whole visible area, not just the net. The
        /// view's pixel corners are mapped back to world coordinates to get the line extents. Both
        /// loops are inclusive, so BlockNumberH=3 with unit 10 gives lines at y=0, 10, 20 and 30.
        /// </summary>
        private void drawBlockGuide()
        {
            Pos2D offset = m_view.Fnc.Rmap(new Pos2D(0.0, 0.0));
            Pos2D opposit = m_view.Fnc.Rmap(new Pos2D(m_view.Width, m_view.Height));
            m_view.Canvas.Pen = Pen.lightgray;
            double max = m_area.BlockUnitLength;

            for (int i = 0; i <= m_area.BlockNumberH ; i++)
            {
                var h = i * max;
                m_view.Line(offset.X, h, opposit.X, h);
            }
            for (int i = 0; i <= m_area.BlockNumberW; i++)
            {
                var w = i * max;
                m_view.Line(w, offset.Y, w, opposit.Y);
            }
        }
        /// <summary>
        /// Fills a 0.5 by 0.5 square centred on every cell point. Together the squares tile the
        /// region from -0.25 to (CellNumberW-1)*0.5+0.25.
        /// </summary>
        private void drawAreaBack()
        {
            for (int h = 0; h < m_area.CellNumberH ; h++)
            {
                double off2y = h * 0.5;
                for (int w = 0; w < m_area.CellNumberW; w++)
                {
                    Pos2D offset = new Pos2D(w * 0.5, off2y);
                    drawCellBack(offset);
                }
            }
        }
        /// <summary>
        /// Colours blocks in a checkerboard: a block is azure when the parity of h equals the
        /// parity of w, and lightcyan otherwise. The brush is set before the switch, so Normal and
        /// Mesh rectangles are both filled with it. None blocks are left unpainted.
        /// </summary>
        private void drawBlockBack()
        {
            m_view.Canvas.Brush = Brush.aliceblue;
            for (int h = 0; h < m_area.BlockNumberH; h++)
            {
                bool IsH2 = h % 2 == 0;
                double max = m_area.BlockUnitLength;
                var hh = h * max;

                for (int w = 0; w < m_area.BlockNumberW; w++)
                {
                    bool IsW2 = w % 2 == 0;
                    m_view.Canvas.Brush = (IsH2 == IsW2) ? Brush.azure : Brush.lightcyan;
                    var ww = w * max;

                    // Block takes the row first, then the column.
                    DalviVex.Rnet.Eblock blk = m_area.Block(h, w);
                    switch (blk)
                    {
                        case DalviVex.Rnet.Eblock.None:
                            break;
                        case DalviVex.Rnet.Eblock.Normal:
                            {
                                m_view.Canvas.Pen = Pen.lightgray;
                                m_view.Rectangle(ww, hh, max, max);
                            }
                            break;
                        case DalviVex.Rnet.Eblock.Mesh:
                            break;

                        default:
                            break;
                    }
                    // Mesh blocks are outlined, then cross-hatched in chocolate.
                    if (blk == DalviVex.Rnet.Eblock.Mesh)
                    {
                        {
                            m_view.Canvas.Pen = Pen.lightgray;
                            m_view.Rectangle(ww, hh, max, max);

                            m_view.Canvas.Pen = Pen.chocolate;
                            for (double c = 0; c < max; c += 0.5)
                            {
                                m_view.Line(ww + c, hh + 0, ww + max, hh + max - c);
                                m_view.Line(ww + 0, hh + c, ww + max - c, hh + max);

                                m_view.Line(ww + c, hh + max, ww + max, hh + c);
                                m_view.Line(ww + 0, hh + max - c, ww + max - c, hh + 0);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same cell walk as drawAreaBack, but it marks each cell point with a cross.
        /// </summary>
        private void drawAreaMark()
        {
            for (int h = 0; h < m_area.CellNumberH; h++)
            {
                double off2y = h * 0.5;

                for (int w = 0; w < m_area.CellNumberW; w++)
                {
                    Pos2D offset = new Pos2D(w * 0.5, off2y);
                    drawCellMark(offset);
                }
            }
        }
        /// <summary>
        /// Writes distance labels in pixel space. Row labels go on the left edge on maroon, and
        /// column labels go on the top edge on royalblue. The text is white and has no outline.
        /// </summary>
        void drawBlockGuideTag()
        {

            Pos2D offset = m_view.Fnc.Rmap(new Pos2D(0.0, 0.0));
            Pos2D opposit = m_view.Fnc.Rmap(new Pos2D(m_view.Width, m_view.Height));
            double max = m_area.BlockUnitLength;

            m_view.Canvas.PenOff();
            m_view.Canvas.FontColor = Color.white;
            m_view.Canvas.Alignment = Ealignment.Near;
            m_view.Canvas.LineAlignment = Ealignment.Near;
            // The width of a sample label plus 5 px padding sets the size of every label box.
            Size2D Txt = m_view.Canvas.MeasureString(" 999 m");
            Txt.Width += 5;
            Txt.Height += 5;
            // disH is the pixel length of one block along X. It is used for both directions.
            double disH = m_view.Fnc.X.Map(max) - m_view.Fnc.X.mOrigin;
            // nw and nh give how many blocks one label spans, so only every nw-th or nh-th
            // boundary is labelled and labels never overlap. Example: a label 60 px wide with
            // blocks 25 px wide gives nw = ceil(2.4) = 3.
            int nw = (int)Math.Ceiling(Txt.Width / disH);
            int nh = (int)Math.Ceiling(Txt.Height / disH);

            m_view.Canvas.Brush = Brush.maroon;

            for (int i = 0; i <= m_area.BlockNumberH; i++)
            {

                var h = i * max;
                if (i % nh == 0)
                {
                    double th = m_view.Fnc.Y.Map(h);
                    // Only the row's Y is mapped. X stays at pixel 0, pinning the label to the
                    // canvas's left edge whatever the pan.
                    m_view.Canvas.Rectangle(0, th, Txt.Width - 1, Txt.Height - 1);
                    string txt = string.Format(" {0} m", h);
                    m_view.Canvas.Text(0, th, txt);
                }

            }
            m_view.Canvas.Brush = Brush.royalblue;

            for (int i = 0; i <= m_area.BlockNumberW; i++)
            {
                var w = i * max;
                if (i % nw == 0)
                {
                    double tw = m_view.Fnc.X.Map(w);
                    m_view.Canvas.Rectangle(tw, 0, Txt.Width - 1, Txt.Height - 1);
                    string txt = $" {w} m";
                    m_view.Canvas.Text(tw, 0, txt);
                }

            }
        }
        /// <summary>
        /// For each cell it finds which neighbours lie inside the grid and are blocks, and rope
        /// halves are drawn only toward those. Every part flag is then tested on its own, so one
        /// cell can stack several symbols in the order listed.
        /// </summary>
        private void drawParts()
        {
            for (int h = 0; h < m_area.CellNumberH; h++)
            {
                // Rows whose index is a multiple of RopeCou are main ropes and are drawn black.
                // All other rows are drawn light gray. Example: with RopeCou=4, rows 0, 4 and 8
                // are main.
                var IsMainH = h % m_area.RopeCou == 0;
                double off2y = h * 0.5;

                for (int w = 0; w < m_area.CellNumberW; w++)
                {
                    Pos2D offset = new Pos2D(w * 0.5, off2y);

                    // Checking the bounds first stops Cell from being called with -1 or with an
                    // index past the last column or row.
                    var left = w > 0 && m_area.Cell(h, w - 1).IsBlock;
                    var right = w < m_area.CellNumberW -1 && m_area.Cell(h, w + 1).IsBlock;

                    var up = h > 0 && m_area.Cell(h - 1, w).IsBlock;
                    var down = h < m_area.CellNumberH - 1 && m_area.Cell(h + 1, w).IsBlock;

                    DalviVex.Rnet.CellRnet cell = m_area.Cell(h, w);
                    var IsMainW = w % m_area.RopeCou == 0;

                    if (cell.IsOn(DalviVex.Rnet.Eparts.RopeH))
                    {
                        drawRopeH(offset , left ,right , IsMainH);
                    }
                    if (cell.IsOn(DalviVex.Rnet.Eparts.RopeV))
                    {
                        drawRopeV(offset , up, down, IsMainW);
                    }
                    if (cell.IsOn(DalviVex.Rnet.Eparts.TgripHR))
                    {
                        drawGripHR(offset);
                    }
                    if (cell.IsOn(DalviVex.Rnet.Eparts.TgripHL))
                    {
                        drawGripHL(offset);
                    }
                    if (cell.IsOn(DalviVex.Rnet.Eparts.TgripVD))
                    {
                        drawGripVD(offset);
                    }
                    if (cell.IsOn(DalviVex.Rnet.Eparts.TgripVU))
                    {
                        drawGripVU(offset);
                    }
                    if (cell.IsOn(DalviVex.Rnet.Eparts.ClipS))
                    {
                        drawClipS(offset);
                    }
                    if (cell.IsOn(DalviVex.Rnet.Eparts.ClipL))
                    {
                        drawClipL(offset);
                    }
                    if (cell.IsOn(DalviVex.Rnet.Eparts.CrossGrip))
                    {
                        drawCrossGrip(offset);
                    }
                    if (cell.IsOn(DalviVex.Rnet.Eparts.CrossAnchorGrip))
                    {
                        drawCrossAnchorGrip(offset);
                    }
                    // The AnchorB flag is drawn with the red square from drawAnchorG.
                    if (cell.IsOn(DalviVex.Rnet.Eparts.AnchorB))
                    {
                        drawAnchorG(offset);
                    }
                    if (cell.IsOn(DalviVex.Rnet.Eparts.CoilH))
                    {
                        drawCoilH(offset);
                    }
                    if (cell.IsOn(DalviVex.Rnet.Eparts.CoilV))
                    {
                        drawCoilV(offset);
                    }
                    if (cell.IsOn(DalviVex.Rnet.Eparts.CoilR))
                    {
                        drawCoilR(offset);
                    }
                    if (cell.IsOn(DalviVex.Rnet.Eparts.CoilD))
                    {
                        drawCoilD(offset);
                    }
                }
            }
        }
        /// <summary>
        /// Draws four families of edge ropes, one per side of the area, each at every block
        /// boundary.
        /// </summary>
        private void drawExrope()
        {
            drawExRopeTop();
            drawExRopeLeft();
            drawExRopeRight();
            drawExRopeBottom();

        }
        /// <summary>
        /// Turns the pen off so the squares carry no outline and adjacent cells merge into one
        /// filled area.
        /// </summary>
        private void drawCellBack(Pos2D offset)
        {
            m_view.Canvas.PenOff();
            m_view.Canvas.Brush = Brush.lemonchiffon;
            m_view.Rectangle(offset.X - 0.25, offset.Y - 0.25, 0.5, 0.5);
        }

        /// <summary>
        /// The cell point is mapped to pixels first, so the cross is always 10 px wide whatever the
        /// zoom.
        /// </summary>
        private void drawCellMark(Pos2D offset)
        {
            m_view.Canvas.Pen = Symerix.Draw.Pen.silver;
            m_view.Canvas.BrushOff();
            Pos2D pos = m_view.Fnc.Map(offset);
            m_view.Canvas.Line(pos.X - 5, pos.Y, pos.X + 5, pos.Y);
            m_view.Canvas.Line(pos.X, pos.Y - 5, pos.X, pos.Y + 5);

        }
        /// <summary>
        /// Each side draws only half the cell spacing, 0.25. A segment therefore runs from this
        /// cell's point to the midpoint toward a neighbouring block cell, and the neighbour draws
        /// the other half. With no block neighbours, nothing is drawn.
        /// </summary>
        private void drawRopeH(Pos2D offset, bool bLeft, bool bRight , bool bMain)
        {
            m_view.Canvas.Pen = bMain?Pen.black:Pen.lightgray;
            m_view.Canvas.BrushOff();

            if (bLeft)
            {
                if (bRight)
                {
                    m_view.Line(offset.X - 0.25, offset.Y, offset.X + 0.25, offset.Y);
                }
                else
                {
                    m_view.Line(offset.X - 0.25, offset.Y, offset.X, offset.Y);
                }
            }
            else
            {
                if (bRight)
                {
                    m_view.Line(offset.X , offset.Y, offset.X + 0.25, offset.Y);
                }
            }
        }
        /// <summary>
        /// Vertical counterpart of drawRopeV: it draws 0.25 halves toward the cell above and the
        /// cell below.
        /// </summary>
        private void drawRopeV(Pos2D offset, bool bUp, bool bDown, bool bMain)
        {
            m_view.Canvas.Pen = bMain ? Pen.black : Pen.lightgray;
            m_view.Canvas.BrushOff();

            if (bUp)
            {
                if (bDown)
                {
                    m_view.Line(offset.X , offset.Y - 0.25, offset.X , offset.Y + 0.25);
                }
                else
                {
                    m_view.Line(offset.X, offset.Y - 0.25, offset.X, offset.Y);
                }
            }
            else
            {
                if (bDown)
                {
                    m_view.Line(offset.X, offset.Y, offset.X, offset.Y + 0.25);
                }
            }
        }
        /// <summary>
        /// Traces the template as a polyline. p1 stays null on the first point, so the joining
        /// starts from the second point.
        /// </summary>
        private void drawCrossGrip(Pos2D offset)
        {
            m_view.Canvas.Pen = Symerix.Draw.Pen.gray;
            m_view.Canvas.BrushOff();
            Pos2D p1 = null;
            foreach (Pos2D p in m_jGshape)
            {
                Pos2D p2 = p + offset;
                if (p1 != null)
                {
                    m_view.Line(p1.X, p1.Y, p2.X, p2.Y);
                }
                p1 = p2;
            }

        }
        /// <summary>
        /// Same tracing as drawCrossGrip, but with the single-ellipse template and a black pen.
        /// </summary>
        private void drawCrossAnchorGrip(Pos2D offset)
        {
            m_view.Canvas.Pen = Symerix.Draw.Pen.black;
            m_view.Canvas.BrushOff();
            Pos2D p1 = null;
            foreach (Pos2D p in m_jAncGshape)
            {
                Pos2D p2 = p + offset;
                if (p1 != null)
                {
                    m_view.Line(p1.X, p1.Y, p2.X, p2.Y);
                }
                p1 = p2;
            }

        }

        /// <summary>
        /// Draws the zigzag starting at offset and ending 0.5 to the right, at the next cell point.
        /// </summary>
        private void drawGripHR(Pos2D offset)
        {

            m_view.Canvas.Pen = Symerix.Draw.Pen.black;
            m_view.Canvas.BrushOff();
            Pos2D p1 = null;
            foreach (Pos2D p in m_gripHShape)
            {
                Pos2D p2 = p + offset;
                if (p1 != null)
                {
                    m_view.Line(p1.X , p1.Y , p2.X , p2.Y );
                }
                p1 = p2;
            }
        }
        /// <summary>
        /// Shifting by 0.5 left makes the same zigzag end at offset, so it covers the span toward
        /// the left neighbour.
        /// </summary>
        private void drawGripHL(Pos2D offset)
        {
            drawGripHR(offset - new Pos2D(0.5, 0));
        }
        /// <summary>
        /// Draws the vertical zigzag from offset down to 0.5 below it.
        /// </summary>
        private void drawGripVD(Pos2D offset)
        {
            m_view.Canvas.Pen = Symerix.Draw.Pen.black;
            m_view.Canvas.BrushOff();
            Pos2D p1 = null;
            foreach (Pos2D p in m_gripVShape)
            {
                Pos2D p2 = p + offset;
                if (p1 != null)
                {
                    m_view.Line(p1.X, p1.Y, p2.X, p2.Y);
                }
                p1 = p2;
            }
        }
        /// <summary>
        /// Shifted up 0.5, so the zigzag covers the span that ends at offset.
        /// </summary>
        private void drawGripVU(Pos2D offset)
        {
            drawGripVD(offset - new Pos2D(0, 0.5));
        }
        private void drawClipS(Pos2D offset)
        {

            m_view.Canvas.Pen = Symerix.Draw.Pen.black;
            m_view.Canvas.BrushOff();
            double r = 0.05;
            m_view.Ellipse(offset.X - r, offset.Y - r, r * 2, r * 2);
        }
        /// <summary>
        /// Two concentric circles, radii 0.08 and 0.05, against the single 0.05 circle of
        /// drawClipS.
        /// </summary>
        private void drawClipL(Pos2D offset)
        {
            m_view.Canvas.Pen = Symerix.Draw.Pen.black;
            m_view.Canvas.BrushOff();
            double r = 0.08;
            m_view.Ellipse(offset.X - r, offset.Y - r, r * 2, r * 2);
            r = 0.05;
            m_view.Ellipse(offset.X - r, offset.Y - r, r * 2, r * 2);
        }
        /// <summary>
        /// A red square of side 0.22, centred a quarter step right and down at offset plus
        /// 0.25,0.25.
        /// </summary>
        private void drawAnchorG(Pos2D offset)
        {
            m_view.Canvas.Pen = Symerix.Draw.Pen.black;
            m_view.Canvas.Brush = Symerix.Draw.Brush.red;
            Pos2D o = offset + new Pos2D(0.25, 0.25);
            double r = 0.22;
            m_view.Rectangle(o.X - r / 2, o.Y - r / 2, r, r);

        }
        /// <summary>
        /// Same 0.22 square as drawAnchorG, but centred exactly on offset so it sits at the end of
        /// an edge rope.
        /// </summary>
        private void drawAnchorGexRope(Pos2D offset)
        {
            m_view.Canvas.Pen = Symerix.Draw.Pen.black;
            m_view.Canvas.Brush = Symerix.Draw.Brush.red;
            Pos2D o = offset;
            double r = 0.22;
            m_view.Rectangle(o.X - r / 2, o.Y - r / 2, r, r);

        }
        private void drawAnchorK(Pos2D offset)
        {
            m_view.Canvas.Pen = Symerix.Draw.Pen.black;
            m_view.Canvas.Brush = Symerix.Draw.Brush.paleturquoise;
            Pos2D o = offset + new Pos2D(0.25, 0.25);
            double r = 0.25;
            m_view.Ellipse(o.X - r / 2, o.Y - r / 2, r, r);
            r = 0.2;
            m_view.Line(o.X - r , o.Y - r , o.X + r , o.Y + r );
            m_view.Line(o.X + r , o.Y - r , o.X - r , o.Y + r );

        }
        private void drawAnchorD(Pos2D offset)
        {
            m_view.Canvas.Pen = Symerix.Draw.Pen.black;
            m_view.Canvas.Brush = Symerix.Draw.Brush.darkgray;
            Pos2D o = offset + new Pos2D(0.25, 0.25);
            double r = 0.25;
            m_view.Ellipse(o.X - r / 2, o.Y - r / 2, r, r);
            r = 0.2;
            m_view.Line(o.X - r, o.Y - r, o.X + r, o.Y + r);
            m_view.Line(o.X + r, o.Y - r, o.X - r, o.Y + r);

        }
        /// <summary>
        /// Shifted 0.25 left, so the coil spans from -0.25 to +0.25 and is centred on the cell
        /// point.
        /// </summary>
        private void drawCoilH(Pos2D offset)
        {
            drawCoilR(offset - new Pos2D(0.25, 0));
        }
        /// <summary>
        /// Three arcs of radius 0.09 centred at 0.09, 0.25 and 0.41 to the right. Together they
        /// span roughly 0 to 0.5, one cell spacing.
        /// </summary>
        private void drawCoilR(Pos2D offset)
        {
            m_view.Canvas.Pen = Pen.chocolate;
            m_view.Canvas.BrushOff();
            Pos2D c1 = offset + new Pos2D(0.09, 0);
            Pos2D c2 = offset + new Pos2D(0.25, 0);
            Pos2D c3 = offset + new Pos2D(0.41, 0);
            m_view.Arc(c1.X, c1.Y, 0.09, 153, 234);
            m_view.Arc(c2.X, c2.Y, 0.09, 153, 234);
            m_view.Arc(c3.X, c3.Y, 0.09, 153, 234);
        }
        /// <summary>
        /// Shifted 0.25 up so the coil is centred on the cell point.
        /// </summary>
        private void drawCoilV(Pos2D offset)
        {
            drawCoilD(offset - new Pos2D(0, 0.25));
        }
        /// <summary>
        /// The same three arcs stacked downward along Y.
        /// </summary>
        private void drawCoilD(Pos2D offset)
        {
            m_view.Canvas.Pen = Symerix.Draw.Pen.chocolate;
            m_view.Canvas.BrushOff();
            Pos2D c1 = offset + new Pos2D(0, 0.09);
            Pos2D c2 = offset + new Pos2D(0, 0.25);
            Pos2D c3 = offset + new Pos2D(0, 0.41);
            m_view.Arc(c1.X, c1.Y, 0.09, 63, 234);
            m_view.Arc(c2.X, c2.Y, 0.09, 63, 234);
            m_view.Arc(c3.X, c3.Y, 0.09, 63, 234);
        }

        /// <summary>
        /// Covers every column block boundary on the top edge, from 0 to BlockNumberW inclusive.
        /// </summary>
        private void drawExRopeTop()
        {
            double oy = 0.0;
            for (int w = 0; w <= m_area.BlockNumberW; w++)
            {
                Pos2D p = new Pos2D(w * m_area.BlockUnitLength, oy);
                drawExRopeTop1(p);
            }
        }
        private void drawExRopeTop1(Pos2D offset)
        {
            m_view.Canvas.Pen = Symerix.Draw.Pen.black;
            m_view.Line(offset.X, offset.Y, offset.X, offset.Y - m_area.Yt);
            drawAnchorGexRope(offset + new Pos2D(0, -m_area.Yt));
            // 0.11 is half the 0.22 anchor side, so the grip begins at the anchor square's lower
            // edge and runs 0.5 back toward the area.
            drawGripVD(offset + new Pos2D(0, -m_area.Yt + 0.11));
        }

        private void drawExRopeLeft()
        {
            double ox = 0.0;
            for (int h = 0; h <= m_area.BlockNumberH; h++)
            {
                double wh = h * m_area.BlockUnitLength;
                Pos2D p = new Pos2D(ox, wh);
                drawExRopeLeft1(p);
            }
        }
        /// <summary>
        /// Left-side rope: it runs from the area's edge out to minus Xl.
        /// </summary>
        private void drawExRopeLeft1(Pos2D offset)
        {
            m_view.Canvas.Pen = Symerix.Draw.Pen.black;

            m_view.Line(offset.X, offset.Y, offset.X - m_area.Xl, offset.Y);

            drawAnchorGexRope(offset + new Pos2D(-m_area.Xl, 0));
            // The grip begins 0.11 inside the anchor, at the square's right edge, and runs 0.5
            // rightward toward the area.
            drawGripHR(offset + new Pos2D(-m_area.Xl + 0.11, 0));
        }

        private void drawExRopeRight()
        {
            double ox = m_area.Width;
            for (int h = 0; h <= m_area.BlockNumberH; h++)
            {
                double wh = h * m_area.BlockUnitLength;
                Pos2D p = new Pos2D(ox, wh);
                drawExRopeRight1(p);
            }
        }
        private void drawExRopeRight1(Pos2D offset)
        {
            m_view.Canvas.Pen = Symerix.Draw.Pen.black;
            m_view.Line(offset.X, offset.Y, offset.X + m_area.Xr, offset.Y);
            drawAnchorGexRope(offset + new Pos2D(m_area.Xr, 0));
            // drawGripHL ends at its offset, so this grip ends at the anchor's left edge, Xr minus
            // 0.11, and reaches 0.5 back toward the area.
            drawGripHL(offset + new Pos2D(m_area.Xr - 0.11, 0));
        }

        private void drawExRopeBottom()
        {
            double oy = m_area.Height;
            for (int w = 0; w <= m_area.BlockNumberW; w++)
            {
                Pos2D p = new Pos2D(w * m_area.BlockUnitLength, oy);
                drawExRopeBottom1(p);
                // Unlike the other sides, the bottom grip is drawn here in the loop. It ends 0.11
                // above the anchor centre, at the square's top edge.
                drawGripVU(p + new Pos2D(0, m_area.Yb - 0.11));
            }
        }
        private void drawExRopeBottom1(Pos2D offset)
        {
            m_view.Canvas.Pen = Symerix.Draw.Pen.black;
            m_view.Line(offset.X, offset.Y, offset.X, offset.Y + m_area.Yb);
            drawAnchorGexRope(offset + new Pos2D(0, m_area.Yb));
        }




    }
}
