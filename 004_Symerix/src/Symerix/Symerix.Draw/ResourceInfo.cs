using Symerix.Data;

namespace Symerix.Draw
{
    /// <summary>
    /// Color, Pen, Brush, Font を管理するコンテナ
    /// </summary>
    public class ResourceInfo
    {
        /// <summary>
        /// 色の配列を返す
        /// </summary>
        public ColorAry Colors { get; set; }

        /// <summary>
        /// ペンの配列を返す
        /// </summary>
        public PenAry Pens { get; set; }

        /// <summary>
        /// ブラシの配列を返す
        /// </summary>
        public BrushAry Brushes { get; set; }

        /// <summary>
        /// フォントの配列を返す
        /// </summary>
        public FontAry Fonts { get; set; }

        public ResourceInfo()
        {
            Colors = new ColorAry();
            Pens = new PenAry();
            Brushes = new BrushAry();
            Fonts = new FontAry();
        }

        /// <summary>
        /// すべてのリソースをクリア
        /// </summary>
        public void Clear()
        {
            Colors.Clear();
            Pens.Clear();
            Brushes.Clear();
            Fonts.Clear();
        }

    }
}
