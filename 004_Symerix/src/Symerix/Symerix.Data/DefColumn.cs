/*
 * Holds per-column defaults that each Cell falls back to when its own alignment, format or color
 * is unset, before the row's values are used. Clone copies these settings into a new instance.
 */
using System;
using Symerix.Draw;
using Symerix.Text;

namespace Symerix.Data
{
    public class DefColumn
    {
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// m Value
        /// mmの値
        /// </summary>
        public double Width { get; set; } = -1;

        /// <summary>
        /// 横方向のTextの位置
        /// </summary>
        public EhorizontalAlignment HorizontalAlignment { get; set; }

        /// <summary>
        /// 縦方向のTextの位置
        /// </summary>
        public EverticalAlignment VerticalAlignment { get; set; }

        /// <summary>
        /// "{0,3}"
        /// $"{value,3}" -- Nullの場合、Rowの初期設定を使う。
        /// </summary>
        public string Format { get; set; }

        public Nullable<Color> BackColor { get; set; }

        public Nullable<Color> FontColor { get; set; }

        public DefColumn Clone()
        {
            // Width, both alignments, Format and both colors carry over; a null Format and unset
            // colors stay null in the copy.
            DefColumn dc = new DefColumn()
            {
                Width = Width,
                HorizontalAlignment = HorizontalAlignment,
                VerticalAlignment = VerticalAlignment,
            };
            dc.Format = Format == null ? null : (string)Format.Clone();
            dc.BackColor = BackColor.HasValue ? BackColor : default(Nullable<Color>);
            dc.FontColor = FontColor.HasValue ? FontColor : default(Nullable<Color>);
            return dc;
        }
    }
}
