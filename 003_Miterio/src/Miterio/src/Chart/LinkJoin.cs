/*
 * Represents a link between one upper and one lower node, drawn as a polyline through stored
 * points with an optional cap at either end.
 */
using System;
using System.Collections.Generic;
using Pos2Ary = Miterio.Geometry.Pos2AryD;
using Dar = System.Collections.Generic.List<double>;

namespace Miterio.Chart
{
    public class LinkJoin : Node
    {
        public Pos2Ary Poses { get; set; } = new Pos2Ary();
        /// <summary>
        /// When non-null, Node.UpdateState settles this LinkBack first and stops if it is selected.
        /// </summary>
        public LinkBack Join;

        public float Ucap { get; set; }
        public float Dcap { get; set; }

        public LinkJoin()
        {

        }
        /// <summary>
        /// Wires both directions so upward and downward searches in Node.UpdateState can pass
        /// through the join.
        /// </summary>
        public LinkJoin(Node uelem, Node demen)
        {
            LinkU.Add(uelem);
            uelem.LinkD.Add(this);
            LinkD.Add(demen);
            demen.LinkU.Add(this);
        }
        public override bool IsLink()
        {
            return true;
        }
        public override void AddFigure(ref Zu.Document doc)
        {
            // Two points are needed for the polyline and for the end segments that the caps take
            // their direction from.
            if (Poses.Count < 2) return;
            int layer_no = Selected ? Node.LAYER_FIG_SEL : Node.LAYER_FIG;
            int pen_no = Selected ? Node.PEN_WRITE_SEL : Node.PEN_WRITE;

            Zu.Polyline fig = new Zu.Polyline(Poses) { PenNo = pen_no };
            doc[layer_no].Add(fig);

            if (Ucap > 0)
            {
                // The segment runs from the second point back to the first, so the start cap is
                // oriented toward Poses[0].
                Zu.LineCap fig2 = new Zu.LineCap(new Geometry.Lseg(Poses[1], Poses[0])) { PenNo = pen_no };
                doc[layer_no].Add(fig2);
            }
            if (Dcap > 0)
            {
                Zu.LineCap fig3 = new Zu.LineCap(new Geometry.Lseg(Poses[Poses.Count - 2], Poses[Poses.Count - 1])) { PenNo = pen_no };
                doc[layer_no].Add(fig3);
            }
        }
        public override Pos2D PosPort(Eport port)
        {
            return new Pos2D();
        }
    }
}
