/*
 * Draws a DXF multiline text entity. Based on its on-screen height and the detail level, it either
 * skips the text or draws a single line, an outline rectangle or the text itself. An approximate
 * frame is computed from the attachment point, the character count and the height, then rotated
 * with the text. This frame is the bounding range and also the shape drawn in place of small text.
 * The frame is built at construction, when bounds are computed, and Draw reuses it.
 */
using Symerix.Cad.Entity;
using Symerix.Draw;
using Symerix.Text;
using netDxf;
using netDxf.Entities;
using netDxf.Objects;

namespace Symerix.Cad.Entity{
    public class MText : Entity {

        public MText(Document doc, netDxf.Entities.EntityObject dxfEntity) : base(doc, dxfEntity) {
        }

        /// <summary>
        /// Four rotated frame corners, offset from the frame centre by (-w/2,-h/2), (+w/2,-h/2),
        /// (+w/2,+h/2) and (-w/2,+h/2); null until TextFrame first runs.
        /// </summary>
        Pos2D[] _textFrame = null;
        override protected Range2D CreateBounds(Document doc) {
            if(_textFrame == null) {
                _textFrame = TextFrame();
            }
            // The bounds are the axis-aligned box that encloses all four rotated corners.
            return new Range2D(_textFrame[0], _textFrame[1]) | _textFrame[2] | _textFrame[3];
        }

        override public void Draw(DrawContext ctx) {
            if(TextLine.Length == 0) {
                return;
            }
            // The sign of the Y ratio keeps the mapped height positive when the view flips the Y
            // axis.
            var yflag = ctx.View.Fnc.RatioY() > 0 ? 1f : -1f;
            var textHeight = (float)(ctx.View.Fnc.MapLengthY(FontHeight) * yflag);
            //無視できる程に小さい文字はスキップ
            if(textHeight < 1f) {
                return;
            }

            if(_textFrame == null) {
                _textFrame = TextFrame();
            }
            // Text whose frame lies outside the visible screen area is not drawn.
            if(!ctx.ScreenBounds.IsOverlap(Bounds)) {
                return;
            }

            var (align,lineAlign) = NetDxfUtil.MTextAlignmentToMi(Dxf.AttachmentPoint);

            Symerix.Draw.Color col = GetColor(ctx);
            ctx.Canvas.FontColor = col;
            ctx.Canvas.Alignment = align;
            ctx.Canvas.LineAlignment = lineAlign;

            // Between 1 and 2 pixels high, only a line along the frame's first edge, from corner 0
            // to corner 1, is drawn in the text colour.
            if(textHeight < 2f) {
                ctx.Canvas.Pen = new Symerix.Draw.Pen(col);
                ctx.View.Line(_textFrame[0].X,_textFrame[0].Y,_textFrame[1].X,_textFrame[1].Y);
            } else {
                switch(ctx.DetailLevel) {
                case EDetailLevel.NotVisible:
                return;
                case EDetailLevel.Low:
                // 文字を描かない
                if(textHeight < ctx.Document.OmitTextHeight) {
                    ctx.Canvas.Pen = new Symerix.Draw.Pen(col);
                    ctx.Canvas.BrushOff();
                    ctx.View.Polyline(new Pos2D[] {
        _textFrame[0] ,
        _textFrame[1] ,
        _textFrame[2] ,
        _textFrame[3] ,
        _textFrame[0]
                    });
                } else {
                    // TextR gets the base point in drawing coordinates, the angle and the
                    // on-screen height in pixels.
                    ctx.View.TextR(X,Y,TextLine,Angle,FontFamilyName,textHeight);
                }
                break;
                case EDetailLevel.Middle:
                case EDetailLevel.High:
                ctx.View.TextR(X,Y,TextLine,Angle,FontFamilyName,textHeight);
                break;
                }
            }
        }

        //  補助プロパティ
        private netDxf.Entities.MText Dxf => (netDxf.Entities.MText)DxfEntity;
        private string TextLine => Dxf.Value;

        private double X => Dxf.Position.X;
        private double Y => Dxf.Position.Y;
        /// <summary>
        /// The rotation is negated here, and TextFrame negates it again when it turns the frame.
        /// </summary>
        private float Angle => (float) -Dxf.Rotation;
        private double FontHeight => Dxf.Height;
        private string FontFamilyName => Dxf.Style.FontFamilyName;

        /// <summary>
        /// Width is estimated at half the height per character, so height 10 with 6 characters
        /// gives w = 30. The alignment places the frame centre at X + w/2 for Left, X for Center
        /// and X - w/2 for Right. The line alignment places it at Y - h/2 for Min, Y for Center and
        /// Y + h/2 for Max. So for Left/Center at base (0,0) with height 10, the unrotated frame
        /// spans (0,-5) to (30,5).
        /// </summary>
        public Pos2D[] TextFrame() {
            var (align,lineAlign) = NetDxfUtil.MTextAlignmentToMi(Dxf.AttachmentPoint);

            int mojiCount = Symerix.Text.Util.TextLength(TextLine);
            double w = FontHeight / 2 * mojiCount;

            Pos2D org = new Pos2D(X,Y);// 文字基点
            switch(align) {
            case Ealignment.Left:// 文字枠が、文字基点の右にある
            switch(lineAlign) {
            case Ealignment.Min:// 文字枠が、文字基点の上にある
            org = new Pos2D(X + w / 2 , Y - FontHeight / 2);
            break;
            case Ealignment.Center:// 文字枠が、文字基点の右にある
            org = new Pos2D(X + w / 2 , Y);
            break;
            case Ealignment.Max:// 文字枠が、文字基点の下にある
            org = new Pos2D(X + w / 2 , Y + FontHeight / 2);
            break;
            }
            break;
            case Ealignment.Center:// 文字枠が、文字基点の中にある
            switch(lineAlign) {
            case Ealignment.Min:// 文字枠が、文字基点の上にある
            org = new Pos2D(X , Y - FontHeight / 2);
            break;
            case Ealignment.Center:// 文字枠が、文字基点の中にある
            org = new Pos2D(X , Y);
            break;
            case Ealignment.Max:// 文字枠が、文字基点の下にある
            org = new Pos2D(X , Y + FontHeight / 2);
            break;
            }
            break;
            case Ealignment.Right:// 文字枠が、文字基点の左にある
            switch(lineAlign) {
            case Ealignment.Min:// 文字枠が、文字基点の上にある
            org = new Pos2D(X - w / 2 , Y - FontHeight / 2);
            break;
            case Ealignment.Center:// 文字枠が、文字基点の左にある
            org = new Pos2D(X - w / 2 , Y);
            break;
            case Ealignment.Max:// 文字枠が、文字基点の下にある
            org = new Pos2D(X - w / 2 , Y + FontHeight / 2);
            break;
            }
            break;
            }

            Pos2D[] pos = new Pos2D[4];
            pos[0] = new Pos2D(org.X - w / 2 , org.Y - FontHeight / 2);
            pos[1] = new Pos2D(org.X + w / 2 , org.Y - FontHeight / 2);
            pos[2] = new Pos2D(org.X + w / 2 , org.Y + FontHeight / 2);
            pos[3] = new Pos2D(org.X - w / 2 , org.Y + FontHeight / 2);
            var cen = new Pos2D(X,Y);
            for(int i=0;i<4;i++) {
                // Angle is -Rotation, so rotating by -ToRad(Angle) turns each corner by the
                // entity's Rotation about the base point, not about the frame centre.
                pos[i] = (pos[i] - cen).Rotate(-Symerix.Angle.ToRad(Angle)) + cen;
            }
            return pos;
        }
    }
}
