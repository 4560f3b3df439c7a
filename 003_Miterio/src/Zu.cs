/*
 * Holds a drawing as an ordered list of layers plus a paper size, and routes bounds, text, lookup,
 * teardown and drawing through those layers. The sized constructor creates layers named layer1,
 * layer2 and so on, and AddLayerAtName adds them on demand. Layers are found by position or by
 * name. Clear and Dispose empty the list, after which every index lookup fails. Draw hands the
 * whole document to a new Drawer for the given device.
 */
using System.Collections.Generic;

namespace Miterio.Zu
{
    /// <summary>
    /// 図面クラス
    /// </summary>
    public class Document : ZuBase, System.IDisposable
    {
        private bool disposedValue = false;

        public override object Clone()
        {
            // The sized constructor is reused only for the paper size and layer count. Its freshly
            // named layers are dropped on the next line and replaced by clones, so the copy keeps
            // the source layers' names and contents. The paper size is copied by value, not
            // shared.
            var doc = new Document(this.layers.Count, Size.Width, Size.Height);
            doc.layers.Clear();
            foreach (var i in this.layers)
            {
                doc.layers.Add((Layer)i.Clone());
            }
            return doc;
        }

        public override Ezu FigKind() { return Ezu.Document; }

        //! 範囲を求める
        public override Range2D Bounds()
        {
            // Starts as null so the first layer with bounds seeds the union. Layers that return
            // null are skipped. A document with no layers, or none with bounds, returns null.
            Range2D bounds = null;
            foreach (var i in this.layers)
            {
                var rc = i.Bounds();
                if (bounds == null)
                {
                    bounds = rc;
                }
                else if (rc != null)
                {
                    bounds |= rc;
                }
            }
            return bounds;
        }

        /// <summary>
        /// 用紙サイズ
        /// </summary>
        public Size2D Size = new Size2D(100.0, 100.0);

        /// <summary>
        /// レイヤー群
        /// </summary>
        private List<Layer> layers = new List<Layer>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Document() { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="layerNum">レイヤー数</param>
        /// <param name="width">用紙幅</param>
        /// <param name="height">用紙高さ</param>
        public Document(int layerNum, double width, double height)
        {
            this.Size.Set(width, height);
            for (var i = 0; i < layerNum; i++)
            {
                // Names are 1-based, so new Document(3, w, h) makes layer1, layer2 and layer3 at
                // indexes 0 to 2.
                var layer = new Layer(string.Format("layer{0}", i + 1));
                this.layers.Add(layer);
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposedValue)
            {
                // Layers are cleared only on the Dispose() path, and disposedValue turns later
                // calls into no-ops.
                if (disposing)
                {
                    Clear();
                }
                this.disposedValue = true;
            }
        }

        // このコードは、破棄可能なパターンを正しく実装できるように追加されました。
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 内容の文字列表現
        /// </summary>
        /// <returns>文字列</returns>
        public override string ToString()
        {
            var s = "";
            foreach (var i in this.layers)
            {
                s += i.ToString();
            }
            return "Doc[" + s + "]";
        }

        /// <summary>
        /// レイヤーの取得
        /// </summary>
        /// <param name="layerNo">レイヤー番号</param>
        /// <returns>得られたレイヤー</returns>
        public Layer this[int layerNo] { get { return this.layers[layerNo]; } }

        /// <summary>
        /// レイヤーの取得
        /// </summary>
        /// <param name="layerName">レイヤー名</param>
        /// <returns>得られたレイヤー</returns>
        public Layer this[string layerName]
        {
            get
            {
                // An unknown name yields null, whereas the int indexer throws for an index outside
                // the list.
                var no = LayerNo(layerName);
                if (no < 0)
                {
                    return null;
                }
                return this.layers[no];
            }
        }

        //! レイヤー数
        public int CountLayer() { return this.layers.Count; }

        //! レイヤー名に対応するレイヤーを得る、なければレイヤーを追加する
        public Layer AddLayerAtName(string name)
        {
            // string.CompareTo is culture-sensitive. When several layers share a name, the first
            // match wins; otherwise the new layer is appended at the end.
            foreach (var i in this.layers)
            {
                if (i.Name.CompareTo(name) == 0)
                {
                    return i;
                }
            }
            var layer = new Layer(name);
            this.layers.Add(layer);
            return layer;
        }

        /// <summary>
        /// Indexの取得
        /// </summary>
        /// <param name="layerName">レイヤー名</param>
        /// <returns>Index</returns>
        public int LayerNo(string layerName)
        {
            // Returns the first matching index, or -1, which the string indexer turns into null.
            for (var i = 0; i < this.layers.Count; i++)
            {
                if (this.layers[i].Name.CompareTo(layerName) == 0)
                {
                    return i;
                }
            }
            return -1;
        }

        public void Clear()
        {
            // 始末
            foreach (var i in this.layers)
            {
                // Each layer is cleared before the list is emptied, so Layer objects still held by
                // callers have Clear applied as well.
                if (i.FigKind() == Ezu.Layer)
                {
                    i.Clear();
                }
            }

            this.layers.Clear();
        }

        #region 描画

        /// <summary>
        /// 描画
        /// </summary>
        /// <param name="device">描画デバイス</param>
        /// <param name="mapfnc">論理ー出力関数</param>
        public bool Draw(Miterio.Draw.Device device, Miterio.Draw.Imapfnc2 mapfnc = null)
        {
            // A new Drawer is built on every call, and the result of its DrawFigure for this
            // document is returned unchanged.
            var drawer = new Drawer(device, mapfnc);
            return drawer.DrawFigure(this);
        }
        #endregion
    }
}
