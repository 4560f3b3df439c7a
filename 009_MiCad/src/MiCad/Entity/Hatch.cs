/*
 * Draws a DXF hatch as a single polygon, built by flattening every edge of every boundary path
 * into points. Solid hatches get an opaque fill in the entity's colour, and pattern hatches get a
 * translucent fill of the same colour. The point list is built during construction, when bounds
 * are computed, and is cached in DrawPoints for every later draw. Hatches are skipped entirely at
 * the Low detail level.
 */
using Symerix.Draw;
using netDxf;
using netDxf.Entities;
using netDxf.Header;
using netDxf.Objects;

namespace Symerix.Cad.Entity{
    public class Hatch : Entity {

        public Hatch(Document doc, EntityObject dxfEntity) : base(doc, dxfEntity) {

        }

        /// <summary>
        /// Flattened boundary points; null until first built, and empty when the hatch has no
        /// edges.
        /// </summary>
        Pos2D[] DrawPoints = null;

        override protected Range2D CreateBounds(Document doc) {
            //この時点で、DxfDocumentが確定している必要あり
            if(DrawPoints == null) {
                DrawPoints = CreateDrawPoints(doc.InterpolationNum);
            }
            if(DrawPoints.Length == 0) {
                // With no points there is no range, so the bounds are null.
                return null;
            }
            Range2D? range = null;
            foreach(Pos2D point in DrawPoints) {
                if(range == null) {
                    range = new Range2D(point.X,point.Y,point.X,point.Y);
                } else {
                    // Each later point widens the range: points (0,0), (4,1) and (2,-3) give a
                    // range from (0,-3) to (4,1).
                    range |= new Pos2D(point.X,point.Y);
                }
            }
            return range;
        }
        override public void Draw(DrawContext ctx) {
            EDetailLevel d = ctx.DetailLevel;
            switch(d) {
            case EDetailLevel.Low:
            return;
            case EDetailLevel.Middle:
            case EDetailLevel.High:
            break;
            }
            if(DrawPoints == null) {
                DrawPoints = CreateDrawPoints(ctx.Document.InterpolationNum);
            }
            if(DrawPoints.Length == 0) {
                return;
            }

            ctx.Canvas.PenOff();
            var color = Color;
            // Alpha 32 of 255 leaves pattern hatches mostly see-through. No outline is drawn
            // because the pen is off.
            ctx.Canvas.Brush = IsFill ? new Symerix.Draw.Brush(new Color(color.R,color.G,color.B)) : new Symerix.Draw.Brush(new Color(color.R,color.G,color.B,32));
            ctx.View.Polygon(DrawPoints);
        }

        private netDxf.Entities.Hatch Dxf => (netDxf.Entities.Hatch)DxfEntity;

        private netDxf.AciColor Color => Dxf.Color;

        private bool IsFill {
            get {
                if(Dxf.Pattern.Fill == HatchFillType.SolidFill){
                    return true;
                }
                return false;
            }
        }

        private Pos2D[] CreateDrawPoints(int interNum) {
            var vs = new System.Collections.Generic.List<netDxf.Vector2>();
            // Every path goes into one list, so separate boundary loops are joined into one
            // polygon.
            foreach(var path in Dxf.BoundaryPaths) {
                foreach(var edge in path.Edges) {
                    // interNum is handed to each edge conversion as its interpolation count.
                    foreach(var v in HatchEdgeToPolyline.ToPolyline(edge,interNum)) {
                        vs.Add(v);
                    }
                }
            }
            var n = vs.Count;
            var ps = new Pos2D[n];
            if(n > 0){
                for(var i=0;i<n;i++) {
                    var v = vs[i];
                    ps[i] = new Pos2D(v.X,v.Y);
                }
            }
            return ps;
        }
    }
}
