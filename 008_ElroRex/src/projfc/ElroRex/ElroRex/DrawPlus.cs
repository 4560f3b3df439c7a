/*
 * Renders an AreaPlus grid model onto a View in world units, with cells 0.5 units apart and blocks
 * as squares of BlockUnitLength. ResetView fits the area, padded by half a unit on each side, to
 * the canvas. DrawModel stores the view in m_view, which every private draw helper reads, so those
 * helpers are only called from DrawModel after it is set. DrawModel paints back to front: cell
 * backgrounds, block guide lines, block fills, then cell marks or per-cell parts depending on
 * zoom, and last the pixel-space distance labels. Part outlines are point lists built once around
 * the origin and shifted to each cell centre.
 */
using System;
using Symerix;
using Symerix.Draw;
using Symerix.Geometry;

namespace ElroRex
{
    public class DrawPlus
    {
        /// <summary>
        /// World range covering the area; SetArea sets it to the bare extent and ResetView widens
        /// it by 0.5 per side.
        /// </summary>
        private Range2D m_range;
        /// <summary>
        /// View captured by DrawModel and shared by all private helpers; ResetView does not set it.
        /// </summary>
        View m_view;

        /// <summary>
        /// Closed outline used by drawGrip: semi-axes 0.2 and 0.1 (0.2 × 0.5), turned by 45
        /// degrees.
        /// </summary>
        Pos2AryD m_jAncGshape = Rellipse(0.2, 0.5, Math.PI * 45 / 180);
        Pos2AryD m_gripHShape = GripH();
        Pos2AryD m_gripVShape = GripV();

        /// <summary>
        /// Builds 33 points, n = 0..32, so the last point repeats the first and a polyline through
        /// them closes the loop. Each point is p0 = (r, 0) rotated by n/32 of a full turn, has its
        /// Y scaled by ry, and is then rotated by rangle. With r = 0.2 and ry = 0.5, the point at a
        /// quarter turn (0, 0.2) becomes (0, 0.1) before the final rotation.
        /// </summary>
        public static Pos2AryD Rellipse(double r, double ry, double rangle)
        {
            Pos2AryD poses = new Pos2AryD();
            Pos2D p0 = new Pos2D(r, 0);
            for (int n = 0; n <= 32; n++) {
                double a = Math.PI * 2 * n / 32;
                Pos2D p1 = p0.Rotate(a);
                Pos2D p2 = new Pos2D(p1.X, p1.Y * ry);
                poses.Add(p2.Rotate(rangle));
            }
            return poses;
        }

        /// <summary>
        /// Eight-point zigzag running from x = 0 to x = 12/24 = 0.5, exactly one cell pitch. It is
        /// flat for the first and last 2/24, with peaks of ±h/2 = ±0.05 at 3, 5, 7 and 9
        /// twenty-fourths.
        /// </summary>
        public static Pos2AryD GripH()
        {
            Pos2AryD poses = new Pos2AryD();
            double dx = 1.0 / 24;
            double h = 0.1;
            poses.Add(new Pos2D(0, 0));
            poses.Add(new Pos2D(dx * 2, 0));
            poses.Add(new Pos2D(dx * 3, -h / 2));
            poses.Add(new Pos2D(dx * 5, +h / 2));
            poses.Add(new Pos2D(dx * 7, -h / 2));
            poses.Add(new Pos2D(dx * 9, +h / 2));
            poses.Add(new Pos2D(dx * 10.0, 0));
            poses.Add(new Pos2D(dx * 12.0, 0));
            return poses;
        }

        /// <summary>
        /// Same zigzag as GripH with X and Y swapped, so it runs from y = 0 down to y = 0.5.
        /// </summary>
        public static Pos2AryD GripV()
        {
            Pos2AryD poses = new Pos2AryD();
            double dx = 1.0 / 24;
            double h = 0.1;
            poses.Add(new Pos2D(0, 0));
            poses.Add(new Pos2D(0, dx * 2));
            poses.Add(new Pos2D(-h / 2, dx * 3));
            poses.Add(new Pos2D(+h / 2, dx * 5));
            poses.Add(new Pos2D(-h / 2, dx * 7));
            poses.Add(new Pos2D(+h / 2, dx * 9));
            poses.Add(new Pos2D(0, dx * 10.0));
            poses.Add(new Pos2D(0, dx * 12.0));
            return poses;
        }

        /// <summary>
        /// Model being drawn; SetArea reads its Width and Height right away, so a null area throws
        /// there.
        /// </summary>
        ElroRex.DalviVex.Plus.AreaPlus m_area {
            get;
            set;
        }
        /// <summary>
        /// When true, DrawModel skips clearing, backgrounds, guides, marks and labels and draws
        /// only parts, and only when the zoom ratio exceeds 20.
        /// </summary>
        public bool FlgForWord {
            get;
            set;
        }

        public DrawPlus(ElroRex.DalviVex.Plus.AreaPlus area)
        {
            SetArea(area);
        }

        public void SetArea(ElroRex.DalviVex.Plus.AreaPlus area)
        {
            m_area = area;
            m_range = new Range2D(0, 0, m_area.Width, m_area.Height);
        }

        public void ResetView(View view)
        {
            if (m_area == null) return;
            if (view == null) return;

            // Half a unit of padding per side keeps the 0.25 half-width of edge cells, which are
            // centred on multiples of 0.5, inside the fitted range.
            m_range = new Range2D(
                -0.5, -0.5,
                m_area.Width + 0.5,
                m_area.Height + 0.5);

            // Maps the padded world range onto the whole canvas pixel rectangle; RatioX in
            // DrawModel reads the resulting scale.
            view.Fnc.SetMapAspect1(m_range,
                new Range2D(0, 0, view.Canvas.Width, view.Canvas.Height));
        }

        public void DrawModel(View view)
        {
            if (m_area == null) return;
            m_view = view;
            // Each layer is painted over the previous one, so changing the order of these calls
            // changes what stays visible.
            if (!FlgForWord) {
                m_view.Canvas.Clear(Brush.white);
            }
            if (!FlgForWord) {
                drawAreaBack();
            }
            if (!FlgForWord) {
                drawBlockGuide();
            }
            if (!FlgForWord) {
                drawBlockBack();
            }
            // Zoom picks the detail level: ratio at or below 10 shows no per-cell detail, above 10
            // up to 20 shows only cell crosses, and above 20 shows parts.
            double ratio = view.Fnc.RatioX();
            if (10 < ratio && ratio <= 20) {
                if (!FlgForWord) {
                    drawAreaMark();
                }
            }
            if (20 < ratio) {
                drawParts();
            }
            if (!FlgForWord) {
                drawBlockGuideTag();
            }
        }

        private void drawBlockGuide()
        {
            // Rmap converts the canvas corners back to world coordinates, so each guide line spans
            // the whole visible area, not just the model extent.
            Pos2D pos1 = m_view.Fnc.Rmap(new Pos2D(0, 0));
            Pos2D pos2 = m_view.Fnc.Rmap(new Pos2D(m_view.Width, m_view.Height));
            m_view.Canvas.Pen = Pen.lightgray;

            // Inclusive bound gives BlockNumberH + 1 lines, one for each block edge including the
            // far one; the column loop below does the same.
            for (int m = 0; m <= m_area.BlockNumberH; m++) {
                double y = m * m_area.BlockUnitLength;
                m_view.Line(pos1.X, y, pos2.X, y);
            }

            for (int n = 0; n <= m_area.BlockNumberW; n++) {
                double x = n * m_area.BlockUnitLength;
                m_view.Line(x, pos1.Y, x, pos2.Y);
            }
        }

        private void drawBlockGuideTag()
        {
            Pos2D pos1 = m_view.Fnc.Rmap(new Pos2D(0, 0));
            Pos2D pos2 = m_view.Fnc.Rmap(new Pos2D(m_view.Width, m_view.Height));
            m_view.Canvas.PenOff();
            m_view.Canvas.FontColor = Color.white;
            m_view.Canvas.Alignment = Ealignment.Near;
            m_view.Canvas.LineAlignment = Ealignment.Near;
            // Labels are sized for a sample string plus 5 pixels of padding, so every tag box has
            // the same size whatever its number.
            Size2D size = m_view.Canvas.MeasureString(" 999 m");
            size.Width += 5;
            size.Height += 5;

            // Pixel length of one block unit, found as the mapped length minus the mapped origin.
            double du = m_view.Fnc.X.Map(m_area.BlockUnitLength) - m_view.Fnc.X.mOrigin;
            // Label every kw-th block so adjacent tags do not overlap. For example, a 45-pixel tag
            // with 20 pixels per block gives kw = ceil(2.25) = 3, which labels blocks 0, 3, 6 and
            // so on.
            int kw = (int)Math.Ceiling(size.Width / du);
            int kh = (int)Math.Ceiling(size.Height / du);

            m_view.Canvas.Brush = Brush.maroon;
            for (int n = 0; n <= m_area.BlockNumberH; n++) {
                double y = n * m_area.BlockUnitLength;
                // Row tags are drawn in canvas pixels at x = 0, so they stay pinned to the left
                // edge while following the row's mapped y.
                if (n % kh == 0) {
                    double y2 = m_view.Fnc.Y.Map(y);
                    m_view.Canvas.Rectangle(
                        0, y2, size.Width - 1, size.Height - 1);
                    // The label shows the world distance y itself, not the row index.
                    string stx
                        = string.Format(" {0} m", y);
                    m_view.Canvas.Text(
                        0, y2, stx);
                }
            }

            m_view.Canvas.Brush = Brush.royalblue;
            for (int n = 0; n <= m_area.BlockNumberW; n++) {
                double x = n * m_area.BlockUnitLength;
                // Column tags use kw and sit at canvas y = 0 along the top edge.
                if (n % kw == 0) {
                    double x2 = m_view.Fnc.X.Map(x);
                    m_view.Canvas.Rectangle(
                        x2, 0, size.Width - 1, size.Height - 1);
                    string stx
                        = string.Format(" {0} m", x);
                    m_view.Canvas.Text(
                        x2, 0, stx);
                }
            }

        }

        private void drawAreaBack()
        {
            // Cell (i, j) is centred at (j × 0.5, i × 0.5), the same spacing drawAreaMark and
            // drawParts use.
            for (int i = 0; i < m_area.CellNumberH; i++) {
                double y = i * 0.5;
                for (int j = 0; j < m_area.CellNumberW; j++) {
                    Pos2D offset = new Pos2D(j * 0.5, y);
                    drawCellBack(offset);
                }
            }
        }

        private void drawAreaMark()
        {
            for (int i = 0; i < m_area.CellNumberH; i++) {
                double y = i * 0.5;
                for (int j = 0; j < m_area.CellNumberW; j++) {
                    Pos2D offset = new Pos2D(j * 0.5, y);
                    drawCellMark(offset);
                }
            }
        }

        private void drawBlockBack()
        {
            m_view.Canvas.Brush = Brush.aliceblue;

            // Block(j, i) is indexed row first, with j walking BlockNumberH rows and i walking
            // BlockNumberW columns.
            for (int j = 0; j < m_area.BlockNumberH; j++) {
                bool flgj = (j % 2 == 0);
                double yo = j * m_area.BlockUnitLength;
                for (int i = 0; i < m_area.BlockNumberW; i++) {

                    // Checkerboard fill: azure when row and column parity match, lightcyan
                    // otherwise.
                    bool flgi = (i % 2 == 0);
                    m_view.Canvas.Brush
                        = (flgj == flgi)
                        ? Brush.azure
                        : Brush.lightcyan;

                    ElroRex.DalviVex.Plus.Eblock block
                        = m_area.Block(j, i);
                    switch (block) {
                        // This continue leaves the switch and moves to the next column, so None
                        // blocks keep the underlying guide and cell background.
                        case ElroRex.DalviVex.Plus.Eblock.None:
                            {
                                continue;
                            }
                        case ElroRex.DalviVex.Plus.Eblock.Normal:
                            {
                                double xo = i * m_area.BlockUnitLength;
                                m_view.Canvas.Pen = Pen.lightgray;
                                m_view.Rectangle(
                                    xo, yo,
                                    m_area.BlockUnitLength,
                                    m_area.BlockUnitLength
                                    );
                                continue;
                            }
                        case ElroRex.DalviVex.Plus.Eblock.Mesh:
                            {
                                double xo = i * m_area.BlockUnitLength;
                                m_view.Canvas.Pen = Pen.lightgray;
                                m_view.Rectangle(
                                    xo, yo,
                                    m_area.BlockUnitLength,
                                    m_area.BlockUnitLength
                                    );
                                m_view.Canvas.Pen = Pen.chocolate;
                                for (double k = 0; k < m_area.BlockUnitLength; k += 0.5) {
                                    m_view.Line(
                                       xo + k, yo + 0,
                                       xo + m_area.BlockUnitLength, yo + m_area.BlockUnitLength - k
                                        );
                                    m_view.Line(
                                       xo + 0, yo + k,
                                       xo + m_area.BlockUnitLength - k, yo + m_area.BlockUnitLength
                                        );
                                    m_view.Line(
                                       xo + k, yo + m_area.BlockUnitLength,
                                       xo + m_area.BlockUnitLength, yo + k
                                        );
                                    m_view.Line(
                                       xo + 0, yo + m_area.BlockUnitLength - k,
                                       xo + m_area.BlockUnitLength - k, yo + 0
                                        );
                                }
                                continue;
                            }
                    }
                }
            }
        }

        private void drawParts()
        {
            for (int i = 0; i < m_area.CellNumberH; i++) {
                // Rows whose index is a multiple of RopeCou get a black horizontal rope and the
                // rest lightgray; RopeCou of zero would throw here.
                bool hMain = (i % m_area.RopeCou == 0);
                double yo = i * 0.5;
                for (int j = 0; j < m_area.CellNumberW; j++) {
                    Pos2D offset = new Pos2D(j * 0.5, yo);

                    // Neighbour flags are bounds-checked first, so edge cells never read outside
                    // the grid and treat a missing neighbour as not a block.
                    bool hLeft = (j > 0) && (m_area.Cell(i, j - 1).IsBlock);
                    bool hRight = (j < m_area.CellNumberW - 1) && (m_area.Cell(i, j + 1).IsBlock);
                    bool hUp = (i > 0) && (m_area.Cell(i - 1, j).IsBlock);
                    bool hDown = (i < m_area.CellNumberH - 1) && (m_area.Cell(i + 1, j).IsBlock);
                    ElroRex.DalviVex.Plus.CellPlus cell = m_area.Cell(i, j);

                    bool vMain = (j % m_area.RopeCou == 0);
                    // Parts are tested in a fixed order and several may be on in one cell; later
                    // parts, such as the filled anchors, paint over earlier ones.
                    if (cell.IsOn(ElroRex.DalviVex.Plus.Eparts.RopeH)) {
                        drawRopeH(offset,
                                   hLeft, hRight, hMain);
                    }
                    if (cell.IsOn(ElroRex.DalviVex.Plus.Eparts.RopeV)) {
                        drawRopeV(offset,
                                   hUp, hDown, vMain);
                    }
                    if (cell.IsOn(ElroRex.DalviVex.Plus.Eparts.TgripHR)) {
                        drawGripHR(offset);
                    }
                    if (cell.IsOn(ElroRex.DalviVex.Plus.Eparts.TgripHL)) {
                        drawGripHL(offset);
                    }
                    if (cell.IsOn(ElroRex.DalviVex.Plus.Eparts.TgripVD)) {
                        drawGripVD(offset);
                    }
                    if (cell.IsOn(ElroRex.DalviVex.Plus.Eparts.TgripVU)) {
                        drawGripVU(offset);
                    }
                    if (cell.IsOn(ElroRex.DalviVex.Plus.Eparts.Grip)) {
                        drawGrip(offset);
                    }
                    if (cell.IsOn(ElroRex.DalviVex.Plus.Eparts.ClipL)) {
                        drawClipL(offset);
                    }
                    if (cell.IsOn(ElroRex.DalviVex.Plus.Eparts.ClipS)) {
                        drawClipS(offset);
                    }
                    if (cell.IsOn(ElroRex.DalviVex.Plus.Eparts.AnchorG)) {
                        drawAnchorG(offset);
                    }
                    if (cell.IsOn(ElroRex.DalviVex.Plus.Eparts.AnchorK)) {
                        drawAnchorK(offset);
                    }
                    if (cell.IsOn(ElroRex.DalviVex.Plus.Eparts.AnchorD)) {
                        drawAnchorD(offset);
                    }
                    if (cell.IsOn(ElroRex.DalviVex.Plus.Eparts.CoilH)) {
                        drawCoilH(offset);
                    }
                    if (cell.IsOn(ElroRex.DalviVex.Plus.Eparts.CoilV)) {
                        drawCoilV(offset);
                    }
                    if (cell.IsOn(ElroRex.DalviVex.Plus.Eparts.CoilR)) {
                        drawCoilR(offset);
                    }
                    if (cell.IsOn(ElroRex.DalviVex.Plus.Eparts.CoilD)) {
                        drawCoilD(offset);
                    }
                }
            }
        }

        private void drawCellBack(Pos2D offset)
        {
            m_view.Canvas.PenOff();
            m_view.Canvas.Brush = Brush.lemonchiffon;
            // Fills a 0.5 square centred on the cell, so neighbouring cell backgrounds tile with
            // no gaps.
            m_view.Rectangle(
                offset.X - 0.25,
                offset.Y - 0.25,
                0.5,
                0.5);
        }

        private void drawCellMark(Pos2D offset)
        {
            m_view.Canvas.Pen = Pen.silver;
            m_view.Canvas.BrushOff();
            // The cross is drawn in canvas pixels, ±5 around the mapped centre, so it keeps the
            // same screen size at any zoom.
            Pos2D lf = m_view.Fnc.Map(offset);
            m_view.Canvas.Line(lf.X - 5, lf.Y, lf.X + 5, lf.Y);
            m_view.Canvas.Line(lf.X, lf.Y - 5, lf.X, lf.Y + 5);
        }

        private void drawGrip(Pos2D offset)
        {
            m_view.Canvas.Pen = Pen.black;
            m_view.Canvas.BrushOff();
            Pos2D p1 = null;
            // Joins consecutive shape points with segments; p1 is null only for the first point,
            // so 33 points give 32 segments.
            foreach (Pos2D p0x in m_jAncGshape) {
                Pos2D p2 = p0x + offset;
                if (p1 != null) {
                    m_view.Line(p1.X, p1.Y, p2.X, p2.Y);
                }
                p1 = p2;
            }
        }

        private void drawClipL(Pos2D offset)
        {
            m_view.Canvas.Pen = Pen.black;
            m_view.Canvas.BrushOff();

            // Two concentric circles of radius 0.08 and 0.05; drawClipS draws only the inner one.
            double kr = 0.08;
            m_view.Ellipse(offset.X - kr, offset.Y - kr, kr * 2, kr * 2);

            kr = 0.05;
            m_view.Ellipse(offset.X - kr, offset.Y - kr, kr * 2, kr * 2);
        }

        private void drawClipS(Pos2D offset)
        {
            m_view.Canvas.Pen = Pen.black;
            m_view.Canvas.BrushOff();

            double kr = 0.05;
            m_view.Ellipse(offset.X - kr, offset.Y - kr, kr * 2, kr * 2);
        }


        /// <summary>
        /// Each half of the rope, 0.25 long, is drawn only toward a neighbour that is a block,
        /// meeting that neighbour's own half at the cell boundary. With no block on either side
        /// nothing is drawn.
        /// </summary>
        private void drawRopeH(Pos2D offset, bool bLeft, bool bRight, bool bMain)
        {
            m_view.Canvas.Pen =
                bMain
                ? Pen.black
                : Pen.lightgray;
            m_view.Canvas.BrushOff();
            if (bLeft) {
                if (bRight) {
                    m_view.Line(
                        offset.X - 0.25, offset.Y,
                        offset.X + 0.25, offset.Y);
                }
                else {
                    m_view.Line(
                        offset.X - 0.25, offset.Y,
                        offset.X, offset.Y);
                }
            }
            else {
                if (bRight) {
                    m_view.Line(
                        offset.X, offset.Y,
                        offset.X + 0.25, offset.Y);
                }
            }
        }

        /// <summary>
        /// Vertical counterpart of drawRopeH, using the cells above and below.
        /// </summary>
        private void drawRopeV(Pos2D offset, bool bUp, bool bDown, bool bMain)
        {
            m_view.Canvas.Pen =
                bMain
                ? Pen.black
                : Pen.lightgray;
            m_view.Canvas.BrushOff();
            if (bUp) {
                if (bDown) {
                    m_view.Line(
                        offset.X, offset.Y - 0.25,
                        offset.X, offset.Y + 0.25);
                }
                else {
                    m_view.Line(
                        offset.X, offset.Y - 0.25,
                        offset.X, offset.Y);
                }
            }
            else {
                if (bDown) {
                    m_view.Line(
                        offset.X, offset.Y,
                        offset.X, offset.Y + 0.25);
                }
            }
        }

        private void drawAnchorG(Pos2D offset)
        {
            m_view.Canvas.Pen = Pen.black;
            m_view.Canvas.Brush = Brush.red;
            // Anchors sit at offset + (0.25, 0.25), the corner shared by this cell and its right,
            // lower and lower-right neighbours.
            Pos2D offset2 = offset + new Pos2D(0.25, 0.25);
            double r = 0.22;
            m_view.Rectangle(offset2.X - (r / 2), offset2.Y - (r / 2), r, r);
        }

        private void drawAnchorK(Pos2D offset)
        {
            m_view.Canvas.Pen = Pen.black;
            m_view.Canvas.Brush = Brush.paleturquoise;
            Pos2D offset2 = offset + new Pos2D(0.25, 0.25);
            // Circle of diameter 0.25 crossed by an X reaching ±0.2, so the X sticks out past the
            // 0.125 radius. drawAnchorD is identical except for its dark gray fill.
            double r = 0.25;
            m_view.Ellipse(offset2.X - (r / 2), offset2.Y - (r / 2), r, r);
            r = 0.2;
            m_view.Line(offset2.X - r, offset2.Y - r, offset2.X + r, offset2.Y + r);
            m_view.Line(offset2.X + r, offset2.Y - r, offset2.X - r, offset2.Y + r);
        }

        private void drawAnchorD(Pos2D offset)
        {
            m_view.Canvas.Pen = Pen.black;
            m_view.Canvas.Brush = Brush.darkgray;
            Pos2D offset2 = offset + new Pos2D(0.25, 0.25);
            double r = 0.25;
            m_view.Ellipse(offset2.X - (r / 2), offset2.Y - (r / 2), r, r);
            r = 0.2;
            m_view.Line(offset2.X - r, offset2.Y - r, offset2.X + r, offset2.Y + r);
            m_view.Line(offset2.X + r, offset2.Y - r, offset2.X - r, offset2.Y + r);
        }

        private void drawGripHR(Pos2D offset)
        {
            m_view.Canvas.Pen = Pen.black;
            m_view.Canvas.BrushOff();
            Pos2D p1 = null;
            // Zigzag from this cell centre to the centre of the cell to the right.
            foreach (Pos2D p0x in m_gripHShape) {
                Pos2D p2 = p0x + offset;
                if (p1 != null) {
                    m_view.Line(p1.X, p1.Y, p2.X, p2.Y);
                }
                p1 = p2;
            }
        }

        private void drawGripHL(Pos2D offset)
        {
            // Shifting by one cell pitch left makes the same zigzag span from the left neighbour's
            // centre to this cell.
            drawGripHR(offset - new Pos2D(0.5, 0));
        }

        private void drawGripVD(Pos2D offset)
        {
            m_view.Canvas.Pen = Pen.black;
            m_view.Canvas.BrushOff();
            Pos2D p1 = null;
            foreach (Pos2D p0x in m_gripVShape) {
                Pos2D p2 = p0x + offset;
                if (p1 != null) {
                    m_view.Line(p1.X, p1.Y, p2.X, p2.Y);
                }
                p1 = p2;
            }
        }

        private void drawGripVU(Pos2D offset)
        {
            // Shifted one pitch up, so the zigzag spans from the cell above to this one.
            drawGripVD(offset - new Pos2D(0, 0.5));
        }

        private void drawCoilH(Pos2D offset)
        {
            // Shifts the coil by 0.25 so its 0.5 span runs from -0.25 to +0.25 around the cell
            // centre.
            drawCoilR(offset - new Pos2D(0.25, 0));
        }

        private void drawCoilR(Pos2D offset)
        {
            m_view.Canvas.Pen = Pen.chocolate;
            m_view.Canvas.BrushOff();
            // Three arcs of radius 0.09 with centres 0.16 apart, at 0.09, 0.25 and 0.41, so
            // neighbouring loops overlap by 0.02 and the coil spans 0 to 0.5 along x.
            Pos2D p1 = offset + new Pos2D(0.09, 0);
            Pos2D p2 = offset + new Pos2D(0.25, 0);
            Pos2D p3 = offset + new Pos2D(0.41, 0);
            m_view.Arc(p1.X, p1.Y, 0.09, 180 - 27, 360 - 126);
            m_view.Arc(p2.X, p2.Y, 0.09, 180 - 27, 360 - 126);
            m_view.Arc(p3.X, p3.Y, 0.09, 180 - 27, 360 - 126);
        }

        private void drawCoilV(Pos2D offset)
        {
            // Shifts the coil up by 0.25 so it is centred on the cell vertically.
            drawCoilD(offset - new Pos2D(0, 0.25));
        }

        private void drawCoilD(Pos2D offset)
        {
            m_view.Canvas.Pen = Pen.chocolate;
            m_view.Canvas.BrushOff();
            // Same three arcs laid along y, with the start angle turned 90 degrees from drawCoilR
            // (63 instead of 153).
            Pos2D p1 = offset + new Pos2D(0, 0.09);
            Pos2D p2 = offset + new Pos2D(0, 0.25);
            Pos2D p3 = offset + new Pos2D(0, 0.41);
            m_view.Arc(p1.X, p1.Y, 0.09, 90 - 27, 360 - 126);
            m_view.Arc(p2.X, p2.Y, 0.09, 90 - 27, 360 - 126);
            m_view.Arc(p3.X, p3.Y, 0.09, 90 - 27, 360 - 126);
        }
    }
}
