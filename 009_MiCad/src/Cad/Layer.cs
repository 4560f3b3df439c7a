/*
 * Pairs a netDxf table layer with the entity list it inherits. Name and visibility read and write
 * the wrapped netDxf layer, so hiding a layer here also changes the layer object in the DXF that
 * Save writes. LayerAry finds layers by name and unions the bounds of the visible ones.
 */
using netDxf.Entities;
using netDxf.Tables;

namespace Symerix.Cad {
    /// <summary>
    /// CADレイヤー
    /// </summary>
    public class Layer : EntityCollectioncs {
        private netDxf.Tables.Layer _dxfLayer;
        public Layer(netDxf.Tables.Layer lyr) {
            _dxfLayer = lyr;
        }

        /// <summary>
        /// レイヤー名
        /// </summary>
        public string Name {
            get {
                return _dxfLayer.Name;
            }
        }

        /// <summary>
        /// 可視ならtrue
        /// </summary>
        public bool Visible {
            get {
                return _dxfLayer.IsVisible;
            }
            set {
                _dxfLayer.IsVisible = value;
            }
        }

        /// <summary>
        /// レイヤー内のエンティティ描画
        /// </summary>
        public void Draw(DrawContext ctx) {
            // Entities draw in list order, so ones added later paint over earlier ones.
            foreach(var entity in Entities) {
                if (entity.Visible) {
                    entity.Draw(ctx);
                }
            }
        }
    }

    /// <summary>
    /// レイヤー一覧
    /// </summary>
    public class LayerAry : List<Layer> {
        /// <summary>
        /// 名前で検索して返す
        /// </summary>
        public Layer? this[string name] { 
            get { 
                foreach(var layer in this) {
                    // Exact, case-sensitive comparison; the first match wins and a missing name
                    // gives null.
                    if(layer.Name.Equals(name)) { return layer; }
                }
                return null;
            } 
        }

        /// <summary>
        /// (レイヤー)が囲む範囲を返す
        /// </summary>
        public Range2D? Bounds {
            get {
                Range2D? ret = null;
                foreach (var layer in this) {
                    if (layer.Visible) {
                        var rng = layer.Bounds;
                        if (rng != null) {
                            if (ret == null) {
                                ret = rng;
                            } else {
                                ret |= rng;
                            }
                        }
                    }
                }
                // With no visible layer that has bounds, a default Range2D comes back instead of
                // null.
                return ret ?? new();
            }
        }
    }
}
