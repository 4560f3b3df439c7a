/*
 * Builds a connector node that joins one cap position to a set of nodes and draws it as a straight
 * bar through the cap. The constructor fixes a direction and wires the graph links both ways.
 * AddFigure then reads those same link lists, asks each linked node for the port that faces the
 * cap, and draws a bar spanning the cap and those ports. Up and Left put the linked nodes in the
 * cap's LinkD, while Down and Right put them in its LinkU, and drawing reads the matching list, so
 * the direction has to stay as the constructor set it.
 */
using System.Collections.Generic;
using DoubleAry = System.Collections.Generic.List<double>;
using Pos2Ary = Miterio.Geometry.Pos2AryD;

namespace Miterio.Chart
{
    public class LinkCap : Node
    {
        /// <summary>
        /// Set only by the constructor; the Left initial value is always overwritten there.
        /// </summary>
        private EDir _dir = EDir.Left;

        /// <summary>
        /// Each node gets a two-way link: the cap is added to the node's opposite list, so
        /// Node.UpdateState can walk through the cap in either direction. An empty nodes array
        /// leaves the cap with no links, and a node passed twice is linked twice.
        /// </summary>
        public LinkCap(EDir dir, params Flow[] nodes)
        {
            _dir = dir;

            switch (_dir)
            {
                // Up and Left wire identically, as do Down and Right; the direction only changes
                // which list, port and axis AddFigure uses.
                case EDir.Up:
                    foreach (var node in nodes)
                    {
                        LinkD.Add(node);
                        node.LinkU.Add(this);
                    }
                    break;
                case EDir.Down:
                    foreach (var node in nodes)
                    {
                        node.LinkD.Add(this);
                        LinkU.Add(node);
                    }
                    break;
                case EDir.Left:
                    foreach (var node in nodes)
                    {
                        LinkD.Add(node);
                        node.LinkU.Add(this);
                    }
                    break;
                case EDir.Right:
                    foreach (var node in nodes)
                    {
                        node.LinkD.Add(this);
                        LinkU.Add(node);
                    }
                    break;
            }
        }
        public override bool IsLink()
        {
            return true;
        }

        /// <summary>
        /// Draws in two passes. The normal pass on LAYER_FIG covers every linked node, and the
        /// second pass overdraws on LAYER_FIG_SEL only when the cap itself is selected.
        /// </summary>
        public override void AddFigure(ref Miterio.Zu.Document doc)
        {
            AddFigureSub(ref doc, false);
            AddFigureSub(ref doc, true);
        }
        /// <summary>
        /// Ignores the requested port and returns Pos.Clone(), since the cap is a single point.
        /// </summary>
        public override Pos2D PosPort(Eport port)
        {
            return (Pos2D)Pos.Clone();
        }
        /// <summary>
        /// With flgsel true the method returns at once unless the cap is selected, and then only
        /// linked nodes that are themselves selected contribute, so the highlighted bar spans just
        /// the selected branch. Each contributing port coordinate is folded into a range seeded
        /// with the cap's own coordinate, and that range's Min and Max give the bar's ends along
        /// the cap's row or column.
        /// </summary>
        private void AddFigureSub(ref Zu.Document doc, bool flgsel)
        {
            if ((flgsel) && (!Selected)) return;
            int layer_no = flgsel ? Node.LAYER_FIG_SEL : Node.LAYER_FIG;
            int pen_no = flgsel ? Node.PEN_WRITE_SEL : Node.PEN_WRITE;

            switch (_dir)
            {
                case EDir.Up:
                    {
                        //逆次数に通じるリンク
                        RangeD rdx = new RangeD(Pos.X, Pos.X);
                        foreach (var item in LinkD)
                        {
                            if ((!flgsel) || (item.Selected))
                            {
                                // UU is the upper port, so in the Up case the bar meets the tops
                                // of the LinkD nodes.
                                var pos = item.PosPort(Miterio.Chart.Eport.UU);
                                Zu.Line fig = new Zu.Line(new Geometry.Lseg(pos.X, Pos.Y, pos.X, pos.Y)) { PenNo = pen_no };
                                doc[layer_no].Add(fig);
                                rdx |= pos.X;
                            }
                        }
                        // If no linked node contributes, the range still holds only the cap's own
                        // X, so the bar has zero length at the cap.
                        Zu.Line fig0 = new Zu.Line(new Geometry.Lseg(rdx.Min(), Pos.Y, rdx.Max(), Pos.Y)) { PenNo = pen_no };
                        doc[layer_no].Add(fig0);
                    }
                    break;
                case EDir.Down:
                    {
                        //次数に通じるリンク
                        RangeD rdx = new RangeD(Pos.X, Pos.X);
                        foreach (var item in LinkU)
                        {
                            if ((!flgsel) || (item.Selected))
                            {
                                // Down mirrors Up, reading LinkU and the lower port DD.
                                var pos = item.PosPort(Miterio.Chart.Eport.DD);
                                Zu.Line fig = new Zu.Line(new Geometry.Lseg(pos.X, Pos.Y, pos.X, pos.Y)) { PenNo = pen_no };
                                doc[layer_no].Add(fig);
                                rdx |= pos.X;
                            }
                        }
                        Zu.Line fig0 = new Zu.Line(new Geometry.Lseg(rdx.Min(), Pos.Y, rdx.Max(), Pos.Y)) { PenNo = pen_no };
                        doc[layer_no].Add(fig0);
                    }
                    break;
                case EDir.Left:
                    {
                        //逆次数に一致
                        RangeD rdy = new RangeD(Pos.Y, Pos.Y);
                        foreach (var item in LinkD)
                        {
                            if ((!flgsel) || (item.Selected))
                            {
                                // Left uses LinkD with the left-middle port LL and gathers Y
                                // instead of X, so the bar is vertical at the cap's X.
                                var pos = item.PosPort(Miterio.Chart.Eport.LL);
                                Zu.Line fig = new Zu.Line(new Geometry.Lseg(Pos.X, pos.Y, pos.X, pos.Y)) { PenNo = pen_no };
                                doc[layer_no].Add(fig);
                                rdy |= pos.Y;
                            }
                        }
                        Zu.Line fig0 = new Zu.Line(new Geometry.Lseg(Pos.X, rdy.Min(), Pos.X, rdy.Max())) { PenNo = pen_no };
                        doc[layer_no].Add(fig0);
                    }
                    break;
                case EDir.Right:
                    {
                        RangeD rdy = new RangeD(Pos.Y, Pos.Y);
                        foreach (var item in LinkU)
                        {
                            if ((!flgsel) || (item.Selected))
                            {
                                // Right mirrors Left, reading LinkU and the right-middle port RR.
                                var pos = item.PosPort(Miterio.Chart.Eport.RR);
                                Zu.Line fig = new Zu.Line(new Geometry.Lseg(Pos.X, pos.Y, pos.X, pos.Y)) { PenNo = pen_no };
                                doc[layer_no].Add(fig);
                                rdy |= pos.Y;
                            }
                        }
                        Zu.Line fig0 = new Zu.Line(new Geometry.Lseg(Pos.X, rdy.Min(), Pos.X, rdy.Max())) { PenNo = pen_no };
                        doc[layer_no].Add(fig0);
                    }
                    break;
            }
        }
    }
}
