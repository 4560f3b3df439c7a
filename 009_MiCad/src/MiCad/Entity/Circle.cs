/*
 * Draws a DXF circle as an unfilled outline with the entity's pen, and bounds it with the square
 * that encloses the circle around its center.
 */
using Symerix.Cad.Entity;
using Symerix.Draw;
using Symerix.Text;
using netDxf;
using netDxf.Entities;
using netDxf.Objects;

namespace Symerix.Cad.Entity{
    public class Circle : Entity {

        public Circle(Document doc, EntityObject dxfEntity) : base(doc, dxfEntity) {
        }

        override protected Range2D CreateBounds(Document doc) {
            // With center (5,5) and radius 2, the range runs from (3,3) to (7,7).
            return new Range2D(X - Radius, Y - Radius, X + Radius, Y + Radius);
        }

        override public void Draw(DrawContext ctx) {
            SetPen(ctx);
            // The brush is turned off so only the outline is drawn.
            ctx.Canvas.BrushOff();
            ctx.View.Circle(X, Y, Radius);
        }

        //  補助プロパティ
        private netDxf.Entities.Circle Dxf => (netDxf.Entities.Circle)DxfEntity;
        private double X => Dxf.Center.X;
        private double Y => Dxf.Center.Y;
        private double Radius => Dxf.Radius;
    }
}
