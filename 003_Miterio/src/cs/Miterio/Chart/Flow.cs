/*
 * Defines the chart boxes: an abstract base with a centre position, size, text, tag and font,
 * derived edges and a hit test, plus four shapes that add their own figures to a Zu.Document and
 * report connection points. Each shape picks its layer and colour indexes from Selected. Text
 * always goes to layer 0, and the outline goes to layer 1 when selected and to layer 3 otherwise.
 * PosPort maps the eight ports to the corners and side midpoints of the bounding box, which
 * Document uses to anchor links.
 */
using System;
using Miterio.Geometry;
using Miterio.Zu;

namespace Miterio.Chart
{
    abstract public class Flow : Node
    {
        public Size2D Size { get; set; } = new Size2D();
        public string Text { get; protected set; } = string.Empty;
        public string Tag { get; set; } = string.Empty;
        public int Font_No = 0;

        /// <summary>
        /// Pos is the box centre, so each edge is half the size away: width 200 at x 300 gives Left
        /// 200 and Right 400. Top lies above Pos because Y grows downward.
        /// </summary>
        public double Left { get { return this.Pos.X - this.Size.Width / 2; } }
        public double Right { get { return this.Pos.X + this.Size.Width / 2; } }
        public double Top { get { return this.Pos.Y - this.Size.Height / 2; } }
        public double Bottom { get { return this.Pos.Y + this.Size.Height / 2; } }

        public Flow()
        {
        }

        public override bool IsLink() { return false; }
        /// <summary>
        /// Edges count as inside, and Document.FlowIsTouch relies on this for clicks.
        /// </summary>
        public bool IsInside(Pos2D pos)
        {
            return pos.X >= this.Left && pos.X <= this.Right && pos.Y >= this.Top && pos.Y <= this.Bottom;
        }

    }

    #region デシジョン
    /// <summary>
    /// Decision box drawn as a diamond inside its bounding box.
    /// </summary>
    public class FlowJudge : Flow
    {
        /// <summary>
        /// Same values as Document.SizeJudge, which is what sizes boxes added through Document.
        /// </summary>
        public const double DEFAULT_WIDTH = 180;
        public const double DEFAULT_HEIGHT = 72;

        public FlowJudge(string text)
        {
            this.Text = text;
        }

        override public void AddFigure(ref Zu.Document doc)
        {
            // Selected boxes get a second set of indexes for text colour, layer, pen and brush.
            // All four shapes use the same pairs.
            int textno = this.Selected ? 5 : 4;
            int figno = this.Selected ? 1 : 3;
            int penno = this.Selected ? 1 : 0;
            int brushno = this.Selected ? 3 : 2;

            // Text is centred on Pos and passes 0 as the width argument, where the rectangular
            // shapes pass their size minus 8.
            var text = new TextH(this.Text, this.Pos.X, this.Pos.Y, 0);
            text.FontColorNo = textno;
            text.FontNo = this.Font_No;
            text.Alignment = Miterio.Draw.Ealignment.Center;
            text.LineAlignment = Miterio.Draw.Ealignment.Center;
            doc[0].Add(text);

            double x = this.Pos.X;
            double l = x - this.Size.Width / 2;
            double r = x + this.Size.Width / 2;
            double y = this.Pos.Y;
            double t = y - this.Size.Height / 2;
            double b = y + this.Size.Height / 2;
            // Diamond vertices in order: top, left, bottom, right. Close then joins back to the
            // top.
            var pnts = new Pos2AryD();
            pnts.Add(new Pos2D(x, t));
            pnts.Add(new Pos2D(l, y));
            pnts.Add(new Pos2D(x, b));
            pnts.Add(new Pos2D(r, y));
            pnts.Close();

            var fig = new Zu.Polygon(pnts);
            fig.PenNo = penno;
            fig.BrushNo = brushno;
            doc[figno].Add(fig);
        }

        /// <summary>
        /// The UU, LL, RR and DD ports are the diamond's vertices. The corner ports are
        /// bounding-box corners and lie off the outline.
        /// </summary>
        override public Pos2D PosPort(Eport port)
        {
            switch (port)
            {
                case Eport.LU: return new Pos2D(this.Left, this.Top);
                case Eport.UU: return new Pos2D(this.Pos.X, this.Top);
                case Eport.RU: return new Pos2D(this.Right, this.Top);
                case Eport.LL: return new Pos2D(this.Left, this.Pos.Y);
                case Eport.RR: return new Pos2D(this.Right, this.Pos.Y);
                case Eport.LD: return new Pos2D(this.Left, this.Bottom);
                case Eport.DD: return new Pos2D(this.Pos.X, this.Bottom);
                case Eport.RD: return new Pos2D(this.Right, this.Bottom);
                // Ports not listed throw.
                default: throw new Exception("NodeJudge.PosPort");
            }
        }
    }
    #endregion

    #region プロセス
    public class FlowProcess : Flow
    {
        public const double DEFAULT_WIDTH = 200;
        public const double DEFAULT_HEIGHT = 32;

        override public void AddFigure(ref Zu.Document doc)
        {
            int textno = this.Selected ? 5 : 4;
            int figno = this.Selected ? 1 : 3;
            int penno = this.Selected ? 1 : 0;
            int brushno = this.Selected ? 3 : 2;

            var text = new TextH(this.Text, this.Pos.X, this.Pos.Y, this.Size.Width - 8);
            text.FontColorNo = textno;
            text.FontNo = this.Font_No;
            text.Alignment = Miterio.Draw.Ealignment.Center;
            text.LineAlignment = Miterio.Draw.Ealignment.Center;
            doc[0].Add(text);

            // The rectangle is centre-aligned, so Pos is its middle, matching Left, Right, Top and
            // Bottom.
            var fig = new Zu.Rectangle(this.Pos.X, this.Pos.Y, this.Size.Width, this.Size.Height);
            fig.PenNo = penno;
            fig.BrushNo = brushno;
            fig.Alignment = Miterio.Draw.Ealignment.Center;
            fig.LineAlignment = Miterio.Draw.Ealignment.Center;
            doc[figno].Add(fig);
        }

        override public Pos2D PosPort(Eport port)
        {
            switch (port)
            {
                case Eport.LU: return new Pos2D(this.Left, this.Top);
                case Eport.UU: return new Pos2D(this.Pos.X, this.Top);
                case Eport.RU: return new Pos2D(this.Right, this.Top);
                case Eport.LL: return new Pos2D(this.Left, this.Pos.Y);
                case Eport.RR: return new Pos2D(this.Right, this.Pos.Y);
                case Eport.LD: return new Pos2D(this.Left, this.Bottom);
                case Eport.DD: return new Pos2D(this.Pos.X, this.Bottom);
                case Eport.RD: return new Pos2D(this.Right, this.Bottom);
                default: throw new Exception("FlowProcess.PosPort");
            }
        }

        public FlowProcess(string text)
        {
            this.Text = text;
        }
    }
    #endregion

    #region プロセスV
    /// <summary>
    /// Process box for vertical writing: same layout as FlowProcess but with vertical text.
    /// </summary>
    public class FlowProcessV : Flow
    {
        public const double DEFAULT_WIDTH = 32;
        public const double DEFAULT_HEIGHT = 200;

        override public void AddFigure(ref Zu.Document doc)
        {
            int textno = this.Selected ? 5 : 4;
            int figno = this.Selected ? 1 : 3;
            int penno = this.Selected ? 1 : 0;
            int brushno = this.Selected ? 3 : 2;

            // Vertical text is limited by the box height minus 8 instead of the width.
            var text = new TextV(this.Text, this.Pos.X, this.Pos.Y, this.Size.Height - 8);
            text.FontColorNo = textno;
            text.FontNo = this.Font_No;
            text.Alignment = Miterio.Draw.Ealignment.Center;
            text.LineAlignment = Miterio.Draw.Ealignment.Center;
            doc[0].Add(text);

            var fig = new Zu.Rectangle(this.Pos.X, this.Pos.Y, this.Size.Width, this.Size.Height);
            fig.PenNo = penno;
            fig.BrushNo = brushno;
            fig.Alignment = Miterio.Draw.Ealignment.Center;
            fig.LineAlignment = Miterio.Draw.Ealignment.Center;
            doc[figno].Add(fig);
        }

        override public Pos2D PosPort(Eport port)
        {
            switch (port)
            {
                case Eport.LU: return new Pos2D(this.Left, this.Top);
                case Eport.UU: return new Pos2D(this.Pos.X, this.Top);
                case Eport.RU: return new Pos2D(this.Right, this.Top);
                case Eport.LL: return new Pos2D(this.Left, this.Pos.Y);
                case Eport.RR: return new Pos2D(this.Right, this.Pos.Y);
                case Eport.LD: return new Pos2D(this.Left, this.Bottom);
                case Eport.DD: return new Pos2D(this.Pos.X, this.Bottom);
                case Eport.RD: return new Pos2D(this.Right, this.Bottom);
                default: throw new Exception("NodeProcess.HandlePos");
            }
        }

        public FlowProcessV(string text)
        {
            this.Text = text;
        }
    }
    #endregion

    #region ターミナル
    /// <summary>
    /// Terminal box: process-sized and drawn as a rounded rectangle.
    /// </summary>
    public class FlowTerminal : Flow
    {
        public const double DEFAULT_WIDTH = 200;
        public const double DEFAULT_HEIGHT = 32;

        override public void AddFigure(ref Zu.Document doc)
        {
            int textno = this.Selected ? 5 : 4;
            int figno = this.Selected ? 1 : 3;
            int penno = this.Selected ? 1 : 0;
            int brushno = this.Selected ? 3 : 2;

            var text = new TextH(this.Text, this.Pos.X, this.Pos.Y, this.Size.Width - 8);
            text.FontColorNo = textno;
            text.FontNo = this.Font_No;
            text.Alignment = Miterio.Draw.Ealignment.Center;
            text.LineAlignment = Miterio.Draw.Ealignment.Center;
            doc[0].Add(text);

            // The rounding argument is half the height, so it scales with the box height.
            var fig = new Zu.RoundRectangle(this.Pos.X, this.Pos.Y, this.Size.Width, this.Size.Height, this.Size.Height / 2);
            fig.PenNo = penno;
            fig.BrushNo = brushno;
            fig.Alignment = Miterio.Draw.Ealignment.Center;
            fig.LineAlignment = Miterio.Draw.Ealignment.Center;
            doc[figno].Add(fig);
        }

        /// <summary>
        /// Ports use the bounding box, so the corner ports lie outside the rounded ends.
        /// </summary>
        override public Pos2D PosPort(Eport port)
        {
            switch (port)
            {
                case Eport.LU: return new Pos2D(this.Left, this.Top);
                case Eport.UU: return new Pos2D(this.Pos.X, this.Top);
                case Eport.RU: return new Pos2D(this.Right, this.Top);
                case Eport.LL: return new Pos2D(this.Left, this.Pos.Y);
                case Eport.RR: return new Pos2D(this.Right, this.Pos.Y);
                case Eport.LD: return new Pos2D(this.Left, this.Bottom);
                case Eport.DD: return new Pos2D(this.Pos.X, this.Bottom);
                case Eport.RD: return new Pos2D(this.Right, this.Bottom);
                default: throw new Exception("FlowTerminal.PosPort");
            }
        }

        public FlowTerminal(string text)
        {
            this.Text = text;
        }
    }
    #endregion
}
