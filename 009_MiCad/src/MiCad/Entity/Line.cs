/*
 * Draws a DXF line segment with the entity's pen between its start and end points, and uses those
 * two points as its bounding range.
 */
using Symerix.Cad.Entity;
using Symerix.Draw;
using Symerix.Text;
using netDxf;
using netDxf.Entities;
using netDxf.Objects;

namespace Symerix.Cad.Entity{
    public class Line : Entity {

        public Line(Document doc,EntityObject dxfEntity) : base(doc, dxfEntity){

        }

        override protected Range2D CreateBounds(Document doc) {
            var pos0 = Dxf.StartPoint;
            var pos1 = Dxf.EndPoint;
            // The start point supplies the first corner and the end point the second, in the order
            // stored.
            return new Range2D(pos0.X,pos0.Y,pos1.X,pos1.Y);
        }

        override public void Draw(DrawContext ctx) {
            SetPen(ctx);
            netDxf.Vector3 pos0 = Dxf.StartPoint;
            netDxf.Vector3 pos1 = Dxf.EndPoint;
            ctx.View.Line(pos0.X,pos0.Y,pos1.X,pos1.Y);
        }

        //  補助プロパティ
        private netDxf.Entities.Line Dxf => (netDxf.Entities.Line)DxfEntity;
    }
}
