/*
 * Draws a DXF spline by converting it to a polyline whose point count scales with the document's
 * InterpolationNum, and caches those points on the first draw. The bounds come from the control
 * points, not from the interpolated curve.
 */
using Symerix;
using Symerix.Cad.Entity;
using Symerix.Draw;
using netDxf;
using netDxf.Entities;
using netDxf.Objects;

namespace Symerix.Cad.Entity{
    public class Spline : Entity {
        public Spline(Document doc, EntityObject dxfEntity) : base(doc, dxfEntity) {
        }

        override protected Range2D CreateBounds(Document doc) {
            Range2D? range = null;
            if(ControlPoints.Length >= 1) {
                foreach(netDxf.Vector3 vec in ControlPoints) {
                    Pos2D vv = new(vec.X,vec.Y);
                    if(range == null) {
                        range = new Range2D(vv.X,vv.Y,vv.X,vv.Y);
                    } else {
                        range |= vv;
                    }
                }
            }
            // Null when the spline has no control points.
            return range;
        }

        Pos2D[] DrawPoints = null;

        override public void Draw(DrawContext ctx) {
            //この時点で、DxfDocumentが確定している必要あり
            if(DrawPoints == null) {
                DrawPoints = CreateDrawPoints(ctx.Document.InterpolationNum);
            }
            if(DrawPoints.Length == 0) {
                return;
            }
            SetPen(ctx);

            ctx.Canvas.BrushOff();
            ctx.View.Polyline(DrawPoints);
        }

        //  補助プロパティ
        private netDxf.Entities.Spline Dxf => (netDxf.Entities.Spline)DxfEntity;
        private netDxf.Vector3[] ControlPoints => Dxf.ControlPoints;

        private Pos2D[] CreateDrawPoints(int splineRes) {
            // The requested point count scales with the control points: 4 control points at an
            // InterpolationNum of 8 ask for 32 points.
            int n = ControlPoints.Length * splineRes;
            netDxf.Entities.Polyline2D poly = Dxf.ToPolyline2D(n);
            // A null conversion gives an empty array, which Draw treats as nothing to draw.
            if(poly == null) {
                return new Pos2D[] { };
            }
            Pos2D[] pos = new Pos2D[n];
            int i = 0;
            foreach(netDxf.Entities.Polyline2DVertex v in poly.Vertexes) {
                pos[i++] = new Pos2D(v.Position.X,v.Position.Y);
            }
            return pos;
        }
    }
}
