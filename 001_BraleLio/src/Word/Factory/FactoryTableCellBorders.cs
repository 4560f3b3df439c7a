/*
 * Holds the border settings of one table cell and turns them into a TableCellBorders element. Each
 * of the six edges (four sides plus the two diagonals) has a style, a size in eighths of a point
 * and a colour. Clear, run by the constructor, resets every style to Nil, every size to 4 and
 * every colour to "auto". Nil marks an edge that was never set: IsChanged reports whether any
 * style differs from it, and Create writes a border child only for edges whose style is not Nil.
 * Callers can test IsChanged before Create to avoid an empty borders element.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace BraleLio
{
    /// <summary>
    /// 罫線
    /// </summary>
    public class FactoryTableCellBorders
    {
        /// <summary>上</summary>
        public BorderValues Top { get; set; }
        /// <summary>左</summary>
        public BorderValues Left { get; set; }
        /// <summary>下</summary>
        public BorderValues Bottom { get; set; }
        /// <summary>右</summary>
        public BorderValues Right { get; set; }
        /// <summary>左上から右下への罫線</summary>
        public BorderValues Tl2br { get; set; }
        /// <summary>右上から左下への罫線</summary>
        public BorderValues Tr2bl { get; set; }
        /// <summary>周囲</summary>
        public BorderValues Outside
        {
            set
            {
                // Writes one style to all six edges, the two diagonals included, so setting
                // Outside draws the crossing diagonals as well as the four sides.
                Top = value;
                Left = value;
                Bottom = value;
                Right = value;
                Tl2br = value;
                Tr2bl = value;
            }
        }
        /// <summary>上 間隔1/8pt</summary>
        public UInt32Value TopSize { get; set; }
        /// <summary>左 間隔1/8pt</summary>
        public UInt32Value LeftSize { get; set; }
        /// <summary>下 間隔1/8pt</summary>
        public UInt32Value BottomSize { get; set; }
        /// <summary>右 間隔1/8pt</summary>
        public UInt32Value RightSize { get; set; }
        /// <summary>左上から右下への罫線 間隔1/8pt</summary>
        public UInt32Value Tl2brSize { get; set; }
        /// <summary>右上から左下への罫線 間隔1/8pt</summary>
        public UInt32Value Tr2blSize { get; set; }
        /// <summary>周囲 間隔1/8pt</summary>
        public BorderValues OutsideSize
        {
            set
            {
                // Like Outside, this assigns the given value to the six edge styles; the Size
                // properties keep whatever they held.
                Top = value;
                Left = value;
                Bottom = value;
                Right = value;
                Tl2br = value;
                Tr2bl = value;
            }
        }
        /// <summary>上 色 RGB</summary>
        public string TopColor { private get; set; }
        /// <summary>左 色 RGB</summary>
        public string LeftColor { private get; set; }
        /// <summary>下 色 RGB</summary>
        public string BottomColor { private get; set; }
        /// <summary>右 色 RGB</summary>
        public string RightColor { private get; set; }
        /// <summary>左上から右下への罫線 色 RGB</summary>
        public string Tl2brColor { get; set; }
        /// <summary>右上から左下への罫線 色 RGB</summary>
        public string Tr2blColor { get; set; }
        /// <summary>周囲 色 RGB</summary>
        public BorderValues OutsideColor
        {
            set
            {
                // Like Outside, this assigns the given value to the six edge styles; the Color
                // properties keep whatever they held.
                Top = value;
                Left = value;
                Bottom = value;
                Right = value;
                Tl2br = value;
                Tr2bl = value;
            }
        }
        /// <summary>定義されているか</summary>
        public bool IsChanged
        {
            get
            {
                // Returns true at the first edge whose style is not Nil, so a single set edge is
                // enough; all six at Nil gives false.
                if (Top != BorderValues.Nil) { return true; }
                if (Left != BorderValues.Nil) { return true; }
                if (Bottom != BorderValues.Nil) { return true; }
                if (Right != BorderValues.Nil) { return true; }
                if (Tl2br != BorderValues.Nil) { return true; }
                if (Tr2bl != BorderValues.Nil) { return true; }
                return false;
            }
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FactoryTableCellBorders()
        {
            // Clear supplies the defaults, so a new instance has every style at Nil and IsChanged
            // false.
            Clear();
        }
        /// <summary>
        /// 定義を初期化
        /// </summary>
        public void Clear()
        {
            Top = BorderValues.Nil;
            Left = BorderValues.Nil;
            Bottom = BorderValues.Nil;
            Right = BorderValues.Nil;
            Tl2br = BorderValues.Nil;
            Tr2bl = BorderValues.Nil;
            // A default of 4 gives a half-point line (4 × 1/8 pt) for any edge that later gets a
            // style but no size.
            TopSize = 4;
            LeftSize = 4;
            BottomSize = 4;
            RightSize = 4;
            Tl2brSize = 4;
            Tr2blSize = 4;
            // "auto" is the WordprocessingML value for the automatic colour, used for any edge
            // that later gets a style but no colour.
            TopColor = "auto";
            LeftColor = "auto";
            BottomColor = "auto";
            RightColor = "auto";
            Tl2brColor = "auto";
            Tr2blColor = "auto";
        }
        /// <summary>
        /// 定義から作成
        /// </summary>
        /// <returns></returns>
        public TableCellBorders Create()
        {
            // A new element is built on every call, with children in the order top, left, bottom,
            // right, then the two diagonals; with every style at Nil the result is an empty
            // TableCellBorders.
            TableCellBorders borders = new TableCellBorders();
            if (Top != BorderValues.Nil)
            {
                TopBorder top = new TopBorder
                {
                    Val = Top,
                    Size = TopSize,
                    Color = TopColor
                };
                borders.AppendChild(top);
            }
            if (Left != BorderValues.Nil)
            {
                LeftBorder p = new LeftBorder
                {
                    Val = Left,
                    Size = LeftSize,
                    Color = LeftColor
                };
                borders.AppendChild(p);
            }
            if (Bottom != BorderValues.Nil)
            {
                BottomBorder p = new BottomBorder
                {
                    Val = Bottom,
                    Size = BottomSize,
                    Color = BottomColor
                };
                borders.AppendChild(p);
            }
            if (Right != BorderValues.Nil)
            {
                RightBorder p = new RightBorder
                {
                    Val = Right,
                    Size = RightSize,
                    Color = RightColor
                };
                borders.AppendChild(p);
            }
            if (Tl2br != BorderValues.Nil)
            {
                TopLeftToBottomRightCellBorder p = new TopLeftToBottomRightCellBorder
                {
                    Val = Tl2br,
                    Size = Tl2brSize,
                    Color = Tl2brColor
                };
                borders.AppendChild(p);
            }
            if (Tr2bl != BorderValues.Nil)
            {
                TopRightToBottomLeftCellBorder p = new TopRightToBottomLeftCellBorder
                {
                    Val = Tr2bl,
                    Size = Tr2blSize,
                    Color = Tr2blColor
                };
                borders.AppendChild(p);
            }
            return borders;
        }
    }
}
