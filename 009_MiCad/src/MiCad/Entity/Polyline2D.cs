/*
 * Draws a 2D DXF polyline as an unfilled chain of straight segments through its vertex positions,
 * returning to the first vertex when the polyline is closed. The bounds are the box around the
 * vertices. The point array is built on the first draw and then cached.
 */
using Symerix;
using Symerix.Cad.Entity;
using Symerix.Draw;
using netDxf;
using netDxf.Entities;
using netDxf.Objects;
using System;

namespace Symerix.Cad.Entity{
    public class Polyline2D : Entity {

        public Polyline2D(Document doc,EntityObject dxfEntity) : base(doc, dxfEntity){

        }

        override protected Range2D CreateBounds(Document doc) {
            Range2D? range = null;
            foreach(Polyline2DVertex v in Dxf.Vertexes) {
                netDxf.Vector2 pos = v.Position;
                if(range == null) {
                    range = new Range2D(pos.X,pos.Y,pos.X,pos.Y);
                } else {
                    range |= new Pos2D(pos.X,pos.Y);
                }
            }
            // With no vertices the range stays null.
            return range;
        }

        /// <summary>
        /// Cached draw points; null until Draw first builds them.
        /// </summary>
        Pos2D[] DrawPoints = null;

        override public void Draw(DrawContext ctx) {
            if(Dxf.Vertexes.Count <= 0) {
                return;
            }
            SetPen(ctx);

            ctx.Canvas.BrushOff();
            if(DrawPoints == null) {
                DrawPoints = CreateDrawPoints();
            }
            if(DrawPoints.Length == 0) {
                return;
            }
            ctx.View.Polyline(DrawPoints);
        }

        //  補助プロパティ
        private netDxf.Entities.Polyline2D Dxf => (netDxf.Entities.Polyline2D)DxfEntity;

        private Pos2D[] CreateDrawPoints() {
            netDxf.Entities.Polyline2D polyline = Dxf;
            int n = polyline.Vertexes.Count;
            if(n <= 0) {
                return new Pos2D[0];
            }
            // A closed polyline gets one extra slot to repeat the first vertex, so three vertices
            // give four points that end where they began.
            Pos2D[] pos = new Pos2D[polyline.IsClosed ? n + 1 : n];
            for(int i=0;i<n;i++) {
                netDxf.Vector2 v = polyline.Vertexes[i].Position;
                pos[i] = new Pos2D(v.X,v.Y);
            }
            if(polyline.IsClosed) {
                pos[n] = pos[0];
            }
            return pos;
        }
    }
}
