
/*
 * Holds a list of wrapped entities and builds them from netDxf entities. Import checks the
 * document's FlagImport, picks a wrapper class by entity type and appends it, passing the document
 * along to each wrapper. Bounds folds the bounds of the visible entities into one range. Layer
 * derives from this class, so each layer owns its own list.
 */
namespace Symerix.Cad {
    /// <summary>
    /// エンティティ一覧
    /// </summary>
    public class EntityCollectioncs {
        /// <summary>
        /// Passes straight to Entities, so an index out of range throws as List does.
        /// </summary>
        public Entity.Entity this[int index] {
            get {
                return Entities[index];
            }
        }

        /// <summary>
        /// dxfのエンティティを取り込んです当磁気できるenitityを生成して追加する
        /// </summary>
        public void Import(Document doc, netDxf.Entities.EntityObject dxfEntity) {
            //--------------------------------
            //取り込み制御
            //--------------------------------
            if (doc.FlagImport.IsOff((int)dxfEntity.Type)) {
                return;            //取り込まない
            }
            //--------------------------------
            //取り込み可能なら取り込む
            //--------------------------------
            Entity.Entity? entity = null;
            // Nine types have wrappers; any other type leaves entity null and is dropped without
            // error.
            switch (dxfEntity.Type) {
                case netDxf.Entities.EntityType.Arc:
                    entity = new Entity.Arc(doc, dxfEntity);
                    break;
                case netDxf.Entities.EntityType.Circle:
                    entity = new Entity.Circle(doc, dxfEntity);
                    break;
                case netDxf.Entities.EntityType.Hatch:
                    entity = new Entity.Hatch(doc, dxfEntity);
                    break;
                case netDxf.Entities.EntityType.Line:
                    entity = new Entity.Line(doc, dxfEntity);
                    break;
                case netDxf.Entities.EntityType.MText:
                    entity = new Entity.MText(doc, dxfEntity);
                    break;
                case netDxf.Entities.EntityType.Point:
                    entity = new Entity.Point(doc, dxfEntity);
                    break;
                case netDxf.Entities.EntityType.Polyline2D:
                    entity = new Entity.Polyline2D(doc, dxfEntity);
                    break;
                case netDxf.Entities.EntityType.Spline:
                    entity = new Entity.Spline(doc, dxfEntity);
                    break;
                case netDxf.Entities.EntityType.Text:
                    entity = new Entity.Text(doc, dxfEntity);
                    break;
            }
            //--------------------------------
            // 取り込まれていたら追加
            //--------------------------------
            if (entity == null) { return; }

            Entities.Add(entity);
        }

        /// <summary>
        /// エンティティの囲む範囲
        /// </summary>
        public Range2D? Bounds {
            get {
                // Starts null, takes the first non-null range as it is, then unions the rest;
                // hidden entities and null bounds do not widen it, and with none left the result
                // stays null.
                Range2D? ret = null;
                foreach(var entity in Entities) {
                    if (entity.Visible) {
                        var rng = entity.Bounds;
                        if(rng != null) {
                            if (ret == null) {
                                ret = rng;
                            }
                            else {
                                ret |= rng;
                            }
                        }
                    }
                }
                ret?.NormarizeX();                    //X範囲はMinをMaxより小さくして返す
                return ret;
            }
        }

        /// <summary>
        /// エンティティ一覧
        /// </summary>
        public List<Entity.Entity> Entities { get; private set; } = [];
    }
}
