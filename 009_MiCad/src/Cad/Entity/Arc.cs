/*
 * Wraps a DXF arc for display, reading center, radius and angles straight from the netDxf arc.
 * Bounds come from the arc's two end points, and Draw turns the start and end angles into a sweep
 * and draws the outline.
 */
using netDxf.Entities;

namespace Symerix.Cad.Entity {
    internal class Arc : Entity {
        public Arc(Document doc, netDxf.Entities.EntityObject dxfEntity)
            : base(doc, dxfEntity) {
        }

        protected override Range2D CreateBounds(Document doc) {
            Pos2D ctr = new Pos2D(X, Y);
            // The range is spanned by the start and end points on the circle, min from StartAngle
            // and max from EndAngle; the degree angles are converted to radians for Rotate.
            Pos2D min = new Pos2D(Radius, 0).Rotate(Angle.ToRad(StartAngle)) + ctr;
            Pos2D max = new Pos2D(Radius, 0).Rotate(Angle.ToRad(EndAngle)) + ctr;
            var ret = new Range2D(new RangeD(min.X, max.X), new RangeD(min.Y, max.Y));
            return ret;
        }

        public override void Draw(DrawContext ctx) {
            SetPen(ctx);

            ctx.Canvas.BrushOff();                  //ハッチング無し
            // View.Arc takes a start angle plus a sweep in degrees rather than start and end, so
            // the sweep is derived from the two angles here.
            var swpAng = Angle.SweepAngleDeg(StartAngle, EndAngle);
            ctx.View.Arc(X, Y, Radius, StartAngle, swpAng);
        }

        //--------------------------------
        // エンティティDXFそのまま
        //--------------------------------
        private netDxf.Entities.Arc Dxf { get { return (netDxf.Entities.Arc)DxfEntity; } }
        private double X { get { return Dxf.Center.X; } }   //中心X
        private double Y { get { return Dxf.Center.Y; } }   //中心Y
        private double Radius { get { return Dxf.Radius; } }//半径
        private double StartAngle { get { return Dxf.StartAngle; } }
        private double EndAngle { get { return Dxf.EndAngle; } }
    }
}
