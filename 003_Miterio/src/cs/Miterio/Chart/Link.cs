/*
 * A link is a polyline stored in Poses between two nodes. Constructing one with both ends
 * registers it in the upstream node's LinkD and the downstream node's LinkU. Drawing adds the line
 * plus optional end caps.
 */
using System;
using Miterio.Geometry;
using Miterio.Zu;

namespace Miterio.Chart
{
    public class Link : Node
    {
        #region ctor
        public Link() { }
        public Link(Node uelem, Node demen)
        {
            LinkU.Add(uelem);
            uelem.LinkD.Add(this);
            LinkD.Add(demen);
            demen.LinkU.Add(this);
        }
        #endregion

        public float Ucap { get; set; }
        public float Dcap { get; set; }

        public Pos2AryD Poses { get; set; } = new Pos2AryD();

        public override bool IsLink() { return true; }
        public override void AddFigure(ref Zu.Document doc)
        {
            // Fewer than two points draw nothing. The caps below index Poses[1] and
            // Poses[Count-2].
            if (Poses.Count < 2) return;
            int figno = this.Selected ? 1 : 3;
            int penno = this.Selected ? 1 : 0;
            var fig = new Zu.Polyline(this.Poses);
            fig.PenNo = penno;
            doc[figno].Add(fig);
            if (this.Ucap > 0)
            {
                // Start cap on the first segment, reversed so that it points at Poses[0].
                var a = new LineCap(new Miterio.Geometry.Lseg(this.Poses[1], this.Poses[0]));
                a.PenNo = penno;
                doc[figno].Add(a);
            }
            if (this.Dcap > 0)
            {
                var a = new LineCap(new Miterio.Geometry.Lseg(this.Poses[this.Poses.Count - 2], this.Poses[this.Poses.Count - 1]));
                a.PenNo = penno;
                doc[figno].Add(a);
            }
        }
        /// <summary>
        /// Links expose no ports, so every port gives a default Pos2D.
        /// </summary>
        public override Pos2D PosPort(Eport port)
        {
            return new Pos2D();
        }
    }
}
