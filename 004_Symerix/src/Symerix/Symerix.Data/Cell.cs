/*
 * Holds one table cell's value as a single object tagged by a type (none, text, real or int), and
 * lets callers read or write it through typed properties. Setting Type converts the stored value.
 * Alignment, format and colors are looked up on the cell first, then on its DefColumn, then on its
 * parent Row, so an unset cell inherits from its column and row. Width comes from the column and
 * Height from the row. Clone copies the value and the cell's own settings onto a new row and
 * column.
 */
using System;
using Symerix.Draw;
using Symerix.Text;

namespace Symerix.Data
{
    public class Cell
    {
        /// <summary>
        /// Height and every style fallback dereference this row, so a cell read without one fails
        /// there.
        /// </summary>
        public Row ParentRow { get; private set; }
        private DefColumn m_defcol;
        /// <summary>
        /// Raw value whose runtime type has to agree with m_Type: a string (or null) for Text, a
        /// double for Real, an int for Int, and null for None. The typed getters unbox it directly,
        /// and Text shows "????" when the two disagree.
        /// </summary>
        object m_val;
        Etype m_Type;

        /// <summary>
        /// セルの格納しているデータのタイプ
        /// </summary>
        public Etype Type
        {
            set { typeTo(value); }
            get { return m_Type; }
        }

        /// <summary>
        /// Spans start at 1, meaning the cell covers only itself, and the setters clamp anything
        /// below 1 back to 1; setting ColSpan to 0 or -3 stores 1.
        /// </summary>
        private int m_ColSpan = 1;
        private int m_RowSpan = 1;

        public int ColSpan
        {
            get
            {
                return m_ColSpan;
            }
            set
            {
                m_ColSpan = value;
                if (m_ColSpan < 1) m_ColSpan = 1;
            }
        }

        public int RowSpan
        {
            get
            {
                return m_RowSpan;
            }
            set
            {
                m_RowSpan = value;
                if (m_RowSpan < 1) m_RowSpan = 1;
            }
        }

        /// <summary>
        /// Four border styles. init sets each one to None, and Clone copies them element by element
        /// so the copy does not share this array.
        /// </summary>
        public EborderStyle[] Border = new EborderStyle[4];

        private EhorizontalAlignment m_HorizontalAlignment;
        private EverticalAlignment m_VerticalAlignment;
        private string m_Format;
        public Nullable<Color> m_BackColor, m_FontColor;

        /// <summary>
        /// 横方向のTextの位置（未設定なら列、次に行の設定を使う）
        /// </summary>
        public EhorizontalAlignment HorizontalAlignment
        {
            get
            {
                // The enum's default value, with underlying zero, counts as unset, so an explicit
                // setting equal to that default cannot override the column or row.
                if (m_HorizontalAlignment != default(EhorizontalAlignment)) return m_HorizontalAlignment;
                if (m_defcol.HorizontalAlignment != default(EhorizontalAlignment)) return m_defcol.HorizontalAlignment;
                return ParentRow.HorizontalAlignment;
            }
            set { m_HorizontalAlignment = value; }
        }

        /// <summary>
        /// 縦方向のTextの位置（未設定なら列、次に行の設定を使う）
        /// </summary>
        public EverticalAlignment VerticalAlignment
        {
            get
            {
                if (m_VerticalAlignment != default(EverticalAlignment)) return m_VerticalAlignment;
                if (m_defcol.VerticalAlignment != default(EverticalAlignment)) return m_defcol.VerticalAlignment;
                return ParentRow.VerticalAlignment;
            }
            set { m_VerticalAlignment = value; }
        }

        /// <summary>
        /// 書式（未設定なら列、次に行の設定を使う）
        /// </summary>
        public string Format
        {
            // Only Text reads this. When it is null here and on the column, the row's Format is
            // returned; that may also be null, which makes Text use its default formatting.
            private get
            {
                if (m_Format != null) return m_Format;
                if (m_defcol.Format != null) return m_defcol.Format;
                return ParentRow.Format;
            }
            set { m_Format = value; }
        }

        /// <summary>
        /// 背景色（未設定なら列、次に行の設定を使う）
        /// </summary>
        public Nullable<Color> BackColor
        {
            get
            {
                // Colors treat a null Nullable as unset, so HasValue decides the fallback; the
                // row's value is returned as is and may still be null.
                if (m_BackColor.HasValue) return m_BackColor;
                if (m_defcol.BackColor.HasValue) return m_defcol.BackColor;
                return ParentRow.BackColor;
            }
            set { m_BackColor = value; }
        }

        /// <summary>
        /// 文字色（未設定なら列、次に行の設定を使う）
        /// </summary>
        public Nullable<Color> FontColor
        {
            get
            {
                if (m_FontColor.HasValue) return m_FontColor;
                if (m_defcol.FontColor.HasValue) return m_defcol.FontColor;
                return ParentRow.FontColor;
            }
            set { m_FontColor = value; }
        }


        /// <summary>
        /// for constructor
        /// </summary>
        public Cell(Row row, DefColumn defcol)
        {
            ParentRow = row;
            m_defcol = defcol;
            init();
        }


        /// <summary>
        /// Builds a fresh cell for the given row and column, then copies the value by type, the
        /// spans, the borders and the cell-level style fields. Styles left unset here stay unset in
        /// the copy, so they fall back to the new column and row rather than the old ones.
        /// </summary>
        public Cell Clone(Row row, DefColumn defcol)
        {
            Cell cel = new Cell(row, defcol);
            switch (m_Type)
            {
                case Etype.None: cel.m_val = null; break;
                case Etype.Text: cel.m_val = m_val == null ? null : (string)((string)m_val).Clone(); break;
                case Etype.Real: cel.m_val = (double)m_val; break;
                case Etype.Int: cel.m_val = (int)m_val; break;
            }
            cel.m_Type = m_Type;
            cel.m_ColSpan = m_ColSpan;
            cel.m_RowSpan = m_RowSpan;
            for (int i = 0; i < 4; i++)
            {
                cel.Border[i] = Border[i];
            }
            cel.m_HorizontalAlignment = m_HorizontalAlignment;
            cel.m_VerticalAlignment = m_VerticalAlignment;
            cel.m_Format = m_Format == null ? null : (string)m_Format.Clone();
            cel.m_BackColor = m_BackColor.HasValue ? (Color)m_BackColor : default(Nullable<Color>);
            cel.m_FontColor = m_FontColor.HasValue ? (Color)m_FontColor : default(Nullable<Color>);
            return cel;
        }

        public double Width
        {
            get { return m_defcol.Width; }
        }

        /// <summary>
        /// 行の高さを参照した値を返す
        /// </summary>
        public double Height
        {
            get { return ParentRow.Height; }
        }

        /// <summary>
        /// セルのテキスト
        /// </summary>
        public string Text
        {
            set
            {
                // Any string, including null, is stored and the type becomes Text; a stored null
                // reads back as null from the getter.
                m_val = value;
                m_Type = Etype.Text;
            }
            get
            {
                switch (Type)
                {
                    case Etype.None: return string.Empty;
                    case Etype.Text: return (string)m_val;
                    case Etype.Real:
                        if (m_val is double == false) return "????";
                        // With no format a real shows one decimal place, so 3.14159 gives "3.1". A
                        // format is used as a composite format string with the value as argument
                        // 0, so "{0,3}" applied to the int 7 gives "  7".
                        if (Format == null) return string.Format("{0:0.0}", (double)m_val); // Default
                        return string.Format(Format, (double)m_val);
                    case Etype.Int:
                        if (m_val is int == false) return "????";
                        if (Format == null) return string.Format("{0}", (int)m_val); // Default
                        return string.Format(Format, (int)m_val);
                    default: return "????";
                }
            }
        }

        /// <summary>
        /// double専用
        /// アクセスの際に、キャストを略すつもり
        /// </summary>
        public double Real
        {
            set
            {
                m_Type = Etype.Real;
                m_val = value;
            }
            get
            {
                // A typed read needs the matching type and throws otherwise; Text is the read that
                // works for every type.
                if (Type != Etype.Real) throw new Exception("Mi.Data.Cell.Real");
                return (double)m_val;
            }
        }

        /// <summary>
        /// int専用
        /// アクセスの際に、キャストを略すつもり
        /// </summary>
        public int Int
        {
            set
            {
                m_Type = Etype.Int;
                m_val = value;
            }
            get
            {
                if (Type != Etype.Int) throw new Exception("Mi.Data.Cell.Int");
                return (int)m_val;
            }
        }

        void init()
        {
            for (int i = 0; i < Border.Length; i++)
            {
                Border[i] = EborderStyle.None;
            }
        }

        void typeTo(Etype toType)
        {
            // Setting Type to the current type does nothing. Otherwise the conversion goes through
            // the typed setters, which also update m_Type.
            if (m_Type == toType) return;
            switch (Type)
            {
                case Etype.None:
                    switch (toType)
                    {
                        case Etype.None: break;// 同じタイプへの変換なら何も必要ない。
                        case Etype.Text: Text = string.Empty; break;
                        case Etype.Real: Real = 0; break;
                        case Etype.Int: Int = 0; break;
                    }
                    break;
                case Etype.Text:
                    switch (toType)
                    {
                        case Etype.Text: break;
                        case Etype.None: m_val = null; m_Type = Etype.None; break;
                        case Etype.Real:
                            {
                                double dbl = 0.0;
                                // If parsing fails, the cell stays Text with its old string, so
                                // the requested type is not applied; "abc" stays Text.
                                if (double.TryParse((string)m_val, out dbl))
                                {
                                    Real = dbl;
                                }
                            }
                            break;
                        case Etype.Int:
                            {
                                int int_ = 0;
                                // Parses the Text property, which equals m_val while the type is
                                // Text. "12" becomes Int 12, while "12.5" fails and the cell stays
                                // Text.
                                if (int.TryParse((string)Text, out int_))
                                {
                                    Int = int_;
                                }
                            }
                            break;
                    }
                    break;
                case Etype.Real:
                    switch (toType)
                    {
                        case Etype.None: m_val = null; m_Type = Etype.None; break;
                        // The formatted string is read before it is stored, so the text keeps the
                        // current Format; Real 2.5 with no format becomes Text "2.5".
                        case Etype.Text: Text = Text; break;
                        case Etype.Real: break;
                        // The cast truncates toward zero, so 2.7 becomes 2 and -2.7 becomes -2.
                        case Etype.Int: Int = (int)Real; break;
                    }
                    break;
                case Etype.Int:
                    switch (toType)
                    {
                        case Etype.None: m_val = null; m_Type = Etype.None; break;
                        case Etype.Text: Text = Text; break;
                        case Etype.Real: Real = Int; break;
                        case Etype.Int: break;
                    }
                    break;
            }
        }
    }
}
