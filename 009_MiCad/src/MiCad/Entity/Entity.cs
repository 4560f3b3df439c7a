/*
 * Base class for drawable DXF entities: it wraps one netDxf entity, computes that entity's
 * bounding range once at construction, and turns the entity's colour, linetype and lineweight into
 * drawing settings, following ByLayer and ByBlock. Subclasses supply CreateBounds and Draw, and
 * several of them call SetPen at the start of Draw before issuing view drawing calls.
 */
using System;
using netDxf.Entities;
using Symerix.Draw;

namespace Symerix.Cad.Entity{
    public abstract class Entity {
        //セグメント長さの倍率
        const float LINE_SEG_RATIO = 1f;

        protected EntityObject DxfEntity { get;private set; }
        public Range2D Bounds { get; private set; }

        public Entity(Document doc, EntityObject dxfEntity) {
            DxfEntity = dxfEntity;
            // CreateBounds is virtual and runs inside this base constructor, before any subclass
            // constructor body, so an override may rely only on DxfEntity, doc and field
            // initializers.
            Bounds = CreateBounds(doc);

        }

        abstract protected Range2D CreateBounds(Document doc);

        public EntityType EntityType => DxfEntity.Type;
        public bool Visible => DxfEntity.IsVisible;

        abstract public void Draw(DrawContext ctx);

        /// <summary>
        /// Builds a pen of the resolved colour with width 1. For a linetype other than "Continuous"
        /// that has at least one segment, each segment length becomes one dash entry, so segments
        /// of 0.5 and 0.25 give {0.5f, 0.25f}.
        /// </summary>
        protected void SetPen(DrawContext ctx) {
            Symerix.Draw.Color color = GetColor(ctx);
            float lw = 1;
            var pen = new Symerix.Draw.Pen(color,lw);

            netDxf.Tables.Linetype lt =GetLineType(ctx);
            if(lt.Name != "Continuous") {
                int n = lt.Segments.Count;
                if(n > 0) {
                    float[] ary = new float[n];
                    for(int i=0;i<n;i++)ary[i] = (float)lt.Segments[i].Length;
                    pen.SetDxfCustom(ary,LINE_SEG_RATIO);
                }
            }
            ctx.Canvas.Pen = pen;
        }

        /// <summary>
        /// ByLayer takes the layer's colour, which is then resolved like any other. ByBlock returns
        /// black at once. A true colour is used as RGB; otherwise its index is looked up in the
        /// document's colour table.
        /// </summary>
        protected Symerix.Draw.Color GetColor(DrawContext ctx) {
            netDxf.AciColor col = DxfEntity.Color;
            if(col.IsByLayer) {
                col = DxfEntity.Layer.Color;
            } else {
                if (col.IsByBlock) {
                    return Color.black;
                }
            }
            if (col.UseTrueColor) {
                return new Color(col.R,col.G,col.B);
            } else {
                return ctx.Document.Colors[col.Index];
            }
        }

        /// <summary>
        /// Returns pixels: the lineweight in 1/100 mm is divided by 100 to get mm, then multiplied
        /// by Dpi over 25.4. A weight of 50 (0.5 mm) at 96 dpi gives 0.5*96/25.4 ≈ 1.89 px, and
        /// ByBlock counts as 0.
        /// </summary>
        protected float GetLineWidth(DrawContext ctx) {
            float lineWeight = 0f;
            netDxf.Lineweight w = DxfEntity.Lineweight;
            switch(w) {
            case netDxf.Lineweight.Default:
                lineWeight = (int)ctx.Document.DefaultLineWeight;
            break;
            case netDxf.Lineweight.ByLayer:
                lineWeight = (int)DxfEntity.Layer.Lineweight;
            break;
            case netDxf.Lineweight.ByBlock:
                lineWeight = 0f;
            break;
            default:
                lineWeight = (int)w;
            break;
            }
// 1/100 mmから単位をピクセルへ
            return lineWeight / 100 * ctx.Document.Dpi / 25.4f;
        }

        /// <summary>
        /// ByLayer returns the layer's linetype. ByBlock is treated as Continuous, taken from the
        /// document's linetype table, or newly created when no DxfDocument is loaded.
        /// </summary>
        protected netDxf.Tables.Linetype GetLineType(DrawContext ctx) {
            var lt = DxfEntity.Linetype;
            if(lt.IsByLayer) {
                lt = DxfEntity.Layer.Linetype;
            } else {
                if(lt.IsByBlock) {
                    var doc  = ctx.Document.DxfDocument;
                    if(doc == null) return new netDxf.Tables.Linetype("Continuous");
                    else return doc.Linetypes["Continuous"];
                }
            }
            return lt;
        }

    }

}
