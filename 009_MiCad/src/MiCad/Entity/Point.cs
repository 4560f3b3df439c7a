/*
 * Draws a DXF point as one or more screen markers chosen by the drawing's PdMode and sized from
 * PdSize, using the entity's pen with no brush. The position is first mapped to screen pixels, and
 * the canvas Mark calls draw at that pixel position. Nothing is drawn without a DxfDocument, when
 * PdSize is zero or less, or when the marker radius would be one pixel or less. The bounds are the
 * single point itself.
 */
using Symerix.Cad.Entity;
using Symerix.Draw;
using Symerix.Text;
using netDxf;
using netDxf.Entities;
using netDxf.Header;
using netDxf.Objects;

namespace Symerix.Cad.Entity{
    public class Point : Entity {
        public Point(Document doc, EntityObject dxfEntity) : base(doc, dxfEntity) {
        }

        override protected Range2D CreateBounds(Document doc) {
            // A zero-area range at the point's position.
            return new Range2D(X,Y,X,Y);
        }

        override public void Draw(DrawContext ctx) {
            SetPen(ctx);
            ctx.Canvas.BrushOff();
            // Mark takes pixel coordinates, unlike the View calls in the other entities, which are
            // given drawing coordinates.
            Pos2F pos = ctx.View.Fnc.Map(new Pos2D(X,Y)).CastToFloat();

            var doc = ctx.Document.DxfDocument;
            if (doc == null) return;
            var size = doc.DrawingVariables.PdSize;
            if(size <= 0)return;
            // PdSize is a length in drawing units, mapped to pixels along X and halved to get the
            // radius, so a size that maps to 10 px gives r = 5.
            var r = ctx.View.Fnc.X.MapLength(size) / 2;
            // Markers of one pixel radius or less are skipped.
            if(r <= 1)return;
            // Dot, Plus, Cross and Line draw Cross, X, Slash and Backslash on their own. Circle
            // variants draw Square as the outer mark and Square variants draw Bullet; in both, the
            // Dot, Plus and Cross variants add the matching inner mark and the Line variant adds
            // none.
            switch(doc.DrawingVariables.PdMode) {
            case PointShape.Dot:
            ctx.Canvas.Mark((float)pos.X,(float)pos.Y,r, Emark.Cross); // point
            break;
            case PointShape.Plus:
            ctx.Canvas.Mark((float)pos.X,(float)pos.Y,r, Emark.X); // point
            break;
            case PointShape.Cross:
            ctx.Canvas.Mark((float)pos.X,(float)pos.Y,r, Emark.Slash); // point
            break;
            case PointShape.Line:
            ctx.Canvas.Mark((float)pos.X,(float)pos.Y,r, Emark.Backslash); // point
            break;
            case PointShape.CircleDot:
            ctx.Canvas.Mark((float)pos.X,(float)pos.Y,r, Emark.Square); // point
            ctx.Canvas.Mark((float)pos.X,(float)pos.Y,r, Emark.Cross); // point
            break;
            case PointShape.CircleEmpty:
            ctx.Canvas.Mark((float)pos.X,(float)pos.Y,r, Emark.Square); // point
            break;
            case PointShape.CirclePlus:
            ctx.Canvas.Mark((float)pos.X,(float)pos.Y,r, Emark.Square); // point
            ctx.Canvas.Mark((float)pos.X,(float)pos.Y,r, Emark.X); // point
            break;
            case PointShape.CircleCross:
            ctx.Canvas.Mark((float)pos.X,(float)pos.Y,r, Emark.Square); // point
            ctx.Canvas.Mark((float)pos.X,(float)pos.Y,r, Emark.Slash); // point
            break;
            case PointShape.CircleLine:
            ctx.Canvas.Mark((float)pos.X,(float)pos.Y,r, Emark.Square); // point
            break;
            case PointShape.SquareDot:
            ctx.Canvas.Mark((float)pos.X,(float)pos.Y,r, Emark.Bullet); // point
            ctx.Canvas.Mark((float)pos.X,(float)pos.Y,r, Emark.Cross); // point
            break;
            case PointShape.SquareEmpty:
            ctx.Canvas.Mark((float)pos.X,(float)pos.Y,r, Emark.Bullet); // point
            break;
            case PointShape.SquarePlus:
            ctx.Canvas.Mark((float)pos.X,(float)pos.Y,r, Emark.Bullet); // point
            ctx.Canvas.Mark((float)pos.X,(float)pos.Y,r, Emark.X); // point
            break;
            case PointShape.SquareCross:
            ctx.Canvas.Mark((float)pos.X,(float)pos.Y,r, Emark.Bullet); // point
            ctx.Canvas.Mark((float)pos.X,(float)pos.Y,r, Emark.Slash); // point
            break;
            case PointShape.SquareLine:
            ctx.Canvas.Mark((float)pos.X,(float)pos.Y,r, Emark.Bullet); // point
            break;
            // CircleSquare shapes use Bullet as the outer mark. Only their Cross and Line variants
            // draw Square as well, and Line again adds no inner mark.
            case PointShape.CircleSquareDot:
            ctx.Canvas.Mark((float)pos.X,(float)pos.Y,r, Emark.Bullet); // point
            ctx.Canvas.Mark((float)pos.X,(float)pos.Y,r, Emark.Cross); // point
            break;
            case PointShape.CircleSquareEmpty:
            ctx.Canvas.Mark((float)pos.X,(float)pos.Y,r, Emark.Bullet); // point
            break;
            case PointShape.CircleSquarePlus:
            ctx.Canvas.Mark((float)pos.X,(float)pos.Y,r, Emark.Bullet); // point
            ctx.Canvas.Mark((float)pos.X,(float)pos.Y,r, Emark.X); // point
            break;
            case PointShape.CircleSquareCross:
            ctx.Canvas.Mark((float)pos.X,(float)pos.Y,r, Emark.Square); // point
            ctx.Canvas.Mark((float)pos.X,(float)pos.Y,r, Emark.Bullet); // point
            ctx.Canvas.Mark((float)pos.X,(float)pos.Y,r, Emark.Slash); // point
            break;
            case PointShape.CircleSquareLine:
            ctx.Canvas.Mark((float)pos.X,(float)pos.Y,r, Emark.Square); // point
            ctx.Canvas.Mark((float)pos.X,(float)pos.Y,r, Emark.Bullet); // point
            break;
            }
        }
        //  補助プロパティ
        private netDxf.Entities.Point Dxf => (netDxf.Entities.Point)DxfEntity;
        private double X => Dxf.Position.X;
        private double Y => Dxf.Position.Y;

    }
}
