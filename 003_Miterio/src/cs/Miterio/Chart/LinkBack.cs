/*
 * A back link routes from a node into a LinkJoin and draws like Link. When selected, it also
 * highlights the join's route below its own end point, so the continued path shows. Its
 * constructor adds it to the upstream node's LinkD and lists the join in its own LinkD, while
 * Document.AddLinkBack sets the join's Join to it.
 */
using System;
using Miterio.Geometry;
using Miterio.Zu;

namespace Miterio.Chart
{
    public class LinkBack : Node
    {
        #region ctor
        public LinkBack() { }
        public LinkBack(Node uelem, LinkJoin demen)
        {
            LinkU.Add(uelem);
            uelem.LinkD.Add(this);
            LinkD.Add(demen);
        }
        #endregion

        public float Ucap { get; set; }
        public float Dcap { get; set; }

        public Pos2AryD Poses { get; set; } = new Pos2AryD();

        public override bool IsLink() { return true; }
        public override void AddFigure(ref Zu.Document doc)
        {
            if (Poses.Count < 2) return;
            AddFigureSubMain(ref doc);
            if (this.Selected) AddFigureNext(ref doc);
        }

        public override Pos2D PosPort(Eport port)
        {
            return new Pos2D();
        }

        void AddFigureSubMain(ref Zu.Document doc)
        {
            int figno = this.Selected ? 1 : 3;
            int penno = this.Selected ? 1 : 0;
            var fig = new Zu.Polyline(this.Poses);
            fig.PenNo = penno;
            doc[figno].Add(fig);
            if (this.Ucap > 0)
            {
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
        /// Starts at this link's end point, keeps the join's points whose Y is greater (lower on
        /// the chart), then appends the join's last point. The join's first point is replaced by
        /// that start. For example, an end at y 40 and join points at y 0, 30, 60 and 90 give 40,
        /// 60, 90 and 90.
        /// </summary>
        void AddFigureNext(ref Zu.Document doc)
        {
            if (!this.Selected) return;
            if (this.LinkD.Count != 1) return;
            var nd = (LinkJoin)this.LinkD[0];
            if (!nd.IsLink()) return;
            if (nd.Poses.Count < 2) return;
            var fg = new Zu.Polyline();
            fg.PenNo = 1;
            var p1 = this.Poses[this.Poses.Count - 1];
            foreach (var item in nd.Poses)
            {
                if (fg.Poses.Count == 0)
                    fg.Poses.Add(this.Poses[this.Poses.Count - 1]);
                else if (item.Y > p1.Y)
                    fg.Poses.Add(item);
            }
            fg.Poses.Add(nd.Poses[nd.Poses.Count - 1]);
            doc[1].Add(fg);
            // The join's caps are redrawn with the highlight pen so they match the highlighted
            // line.
            if (nd.Ucap > 0)
            {
                var a = new LineCap(new Miterio.Geometry.Lseg(nd.Poses[1], nd.Poses[0]));
                a.PenNo = 1;
                doc[1].Add(a);
            }
            if (nd.Dcap > 0)
            {
                var a = new LineCap(new Miterio.Geometry.Lseg(nd.Poses[nd.Poses.Count - 2], nd.Poses[nd.Poses.Count - 1]));
                a.PenNo = 1;
                doc[1].Add(a);
            }
        }
    }
}
