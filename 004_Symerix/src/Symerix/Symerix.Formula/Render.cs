/*
 * Turns formula text into a drawing. The text is tokenized, parsed into a tree, and the tree's
 * root is walked twice. The first walk, in calcDrawRange, runs with false under Push/Pop and
 * measures the extent. The second walk, in Draw or CreateImage, runs with true and renders at the
 * placed cursor. Render holds the shared state the tree reads and changes during the walks:
 * Cursor, PreCursor, the canvas font and a stack of Context snapshots. CreateImage sizes an SVG
 * canvas to the measured extent plus Margin on every side, then optionally saves it.
 */
using System.Collections.Generic;
using Symerix.Draw;

//---------------------------------------------------------------------------
namespace Symerix.Formula
{
    //---------------------------------------------------------------------------
    public class Render
    {
        public Render()
        {
            Clear();
        }
        public Render(string formulastr)
        {
            Clear();
            SetFormula(formulastr);
        }
        /// <summary>
        /// Resets to a blank formula with three fonts at indexes 0, 1 and 2. It writes m_fontSizeNo
        /// directly, because the FontSizeNo setter would touch Canvas, which is null here.
        /// </summary>
        public void Clear()
        {
            m_lexer.Clear();
            m_parser.Clear();
            Cursor.Clear();
            this.PreCursor = null;
            m_fontSizeNo = 0;
            this.Ctx.Clear();
            m_stack.Clear();
            this.Canvas = null;
            this.Margin = 4;
            m_fonts.Clear();
            m_fonts.Add(new Font("游明朝", 16, null));
            m_fonts.Add(new Font("游明朝", 11, null));
            m_fonts.Add(new Font("游明朝", 8, null));
        }
        public void SetFormula(string text)
        {
            // The parser reads the lexer's tokens, so tokenizing must come first.
            m_lexer.Analysis(text);
            m_parser.Analysis(m_lexer.Tokens);
        }
        //背面に描画したい場合は先に後ろから描画すると上書きできる
        public Range2D Draw(Canvas cvs, Pos2D pos)
        {
            this.Canvas = cvs;
            // Returns null when the formula has no child nodes, and throws when cvs is null.
            Range2D ret = calcDrawRange(pos);
            if (ret == null)
            {
                return null;
            }
            FontSizeNo = 0;
            Canvas.FontColor = Color.black;
            Canvas.BrushOff();
            Canvas.Pen = Pen.black;
            // calcDrawRange has just placed Cursor, so the context is seeded from it before
            // rendering.
            Ctx.Cursor = this.Cursor.Clone() as Pos2D;
            Ctx.PreCursor = (this.PreCursor == null) ? null : this.PreCursor.Clone() as Pos2D;
            m_parser.Root.Draw(this, true);
            return ret;
        }
        public Size2D CreateImage(string formula, string path = "")
        {
            Clear();
            SetFormula(formula);
            // This 640x480 canvas is only needed for measuring; it is resized to the real extent
            // before drawing.
            this.Canvas = new CanvasSvg(640, 480);
            Canvas.Resource = CreateResource();
            FontSizeNo = 0;
            Canvas.FontColor = Color.black;
            Canvas.BrushOff();
            Canvas.Pen = Pen.black;
            Range2D rg = calcDrawRange(new Pos2D(Margin, Margin));
            if (rg == null)
                return null;
            // With a measured width of 100 and Margin 4, the image is 108 wide, leaving 4 on each
            // side.
            double szw = rg.X.Width() + Margin * 2;
            double szh = rg.Y.Width() + Margin * 2;
            Canvas.SetSize(szw, szh);

            Canvas.BeginDraw();
            Canvas.Clear(Brush.white);
            FontSizeNo = 0;
            Canvas.FontColor = Color.black;
            Canvas.BrushOff();
            Canvas.Pen = Pen.black;
            Ctx.Cursor = this.Cursor.Clone() as Pos2D;
            Ctx.PreCursor = (this.PreCursor == null) ? null : this.PreCursor.Clone() as Pos2D;
            m_parser.Root.Draw(this, true);
            Canvas.EndDraw();

            // An empty path skips saving, and the size is still returned.
            if (path.Length > 0)
            {
                Canvas.Save(path);
            }

            return new Size2D(Canvas.Width, Canvas.Height);
        }
        public int FontSizeNo
        {
            get { return m_fontSizeNo; }
            // Switching size also switches the canvas font, so Canvas must be set first. An index
            // outside 0 to FontSizeNumber-1 throws.
            set { m_fontSizeNo = value; Canvas.Font = m_fonts[m_fontSizeNo]; }
        }
        public int FontSizeNumber
        {
            // This is the count of fonts, 3 after Clear, not the current index.
            get { return m_fonts.Count; }
        }
        public Pos2D Cursor
        {
            get;
            set;
        } = new Pos2D();
        public Pos2D PreCursor
        {
            get; set;
        }
        public Canvas Canvas
        {
            get;
            set;
        }
        public bool FlgDebugFrame
        {
            get;
            set;
        }
        public double Margin
        {
            get; set;
        }
        public Context Ctx
        {
            get;
            set;
        } = new Context();

        int m_fontSizeNo;
        Lexer m_lexer = new Lexer();
        Parser m_parser = new Parser();
        /// <summary>
        /// Holds the snapshots made by Push. Each Pop must match an earlier Push.
        /// </summary>
        List<Context> m_stack { get; set; } = new List<Context>();
        FontAry m_fonts = new FontAry();

        #region アクセサ


        //***********************************************************************************

        #region 描画
        public static ResourceInfo CreateResource()
        {
            ResourceInfo ret = new ResourceInfo();
            ret.Colors.Add(new Color(0, 0, 0));
            ret.Colors.Add(new Color(0, 0, 255));
            ret.Colors.Add(new Color(255, 0, 0));
            ret.Colors.Add(new Color(255, 0, 255));
            ret.Colors.Add(new Color(0, 255, 0));
            ret.Colors.Add(new Color(0, 255, 255));
            ret.Colors.Add(new Color(255, 255, 0));
            ret.Colors.Add(new Color(255, 255, 255));
            // Brushes and pens are built from the same eight colors, so their order follows the
            // color list.
            ret.Brushes.SetByColors(ret.Colors);
            ret.Pens.SetByColors(ret.Colors);

            // These fonts carry width tables, unlike the ones Clear creates with null.
            ret.Fonts.Add(new Font("游明朝", 16, new FontWidthYuMin16()));
            ret.Fonts.Add(new Font("游明朝", 11, new FontWidthYuMin11()));
            ret.Fonts.Add(new Font("游明朝", 8, new FontWidthYuMin8()));
            return ret;
        }

        #endregion

        //***********************************************************************************

        #region 内部ユーチリティ

        // return null if void.
        Range2D calcDrawRange(Pos2D pos)
        {
            // An empty formula means nothing to place, so the method returns null before checking
            // Canvas.
            if (m_parser.Root.Child.Count == 0)
            {
                return null;
            }
            if (Canvas == null)
            {
                throw new System.NullReferenceException();
            }
            FontSizeNo = 0;
            // Measuring moves Cursor and the font. Push and Pop bracket the walk so the state
            // before it comes back.
            Push();
            Cursor.Clear();
            Range2D rg = m_parser.Root.Draw(this, false);
            Pop();
            Cursor.X = pos.X;
            // Shifts the baseline so the top of the extent lands at pos.Y. For a range with Y min
            // -10 and height 20 at pos (4,4), Cursor.Y becomes 14 and the returned range spans Y 4
            // to 24.
            Cursor.Y = pos.Y - rg.Y.Min();
            return new Range2D(Cursor.X, Cursor.Y + rg.Y.Min(), Cursor.X + rg.X.Width(), Cursor.Y + rg.Y.Min() + rg.Y.Width());
        }

        #endregion

        //***********************************************************************************

        #region エグゼキューター

        //************
        // PutChars/PutCharsRangeは1文字づつに分割して出力する場合に使用する
        public void PutChars(string word)
        {
            // Center alignment pairs with putChar, which draws at the middle of each character's
            // width.
            Canvas.Alignment = Ealignment.Center;
            foreach (char ch in word)
            {
                putChar(ch.ToString());
            }
        }
        public Range2D PutCharsRange(string word)
        {
            // Stays null for an empty word. Otherwise it is the union of every character's range.
            Range2D ret = null;
            Canvas.Alignment = Ealignment.Center;
            foreach (char ch in word)
            {
                Range2D rg = putCharRange(ch.ToString());
                if (ret == null)
                {
                    ret = rg;
                }
                else
                {
                    ret |= rg;
                }
            }
            return ret;
        }
        //***************
        public void Push()
        {
            Ctx.Cursor = Cursor.Clone() as Pos2D;
            Ctx.PreCursor = (PreCursor == null) ? null : PreCursor.Clone() as Pos2D;
            Ctx.FontColor = Canvas.FontColor;
            Ctx.FontSizeNo = FontSizeNo;
            // The stored copy is a clone, so later changes to Ctx leave the saved entry as it was.
            m_stack.Add(Ctx.Clone() as Context);
        }
        public void Pop()
        {
            // Called on an empty stack, this throws from index -1.
            Ctx = m_stack[m_stack.Count - 1].Clone() as Context;
            m_stack.RemoveAt(m_stack.Count - 1);
            FontSizeNo = Ctx.FontSizeNo;
            Canvas.FontColor = Ctx.FontColor;
            Cursor = Ctx.Cursor.Clone() as Pos2D;
            PreCursor = (Ctx.PreCursor == null) ? null : Ctx.PreCursor.Clone() as Pos2D;
        }
        //***************
        public void CursorFoward(double width)
        {
            // The old position is kept in PreCursor before the move, so the tree can look back one
            // step.
            PreCursor = Cursor.Clone() as Pos2D;
            Cursor = Cursor + new Pos2D(width, 0);
        }
        #endregion

        //***********************************************************************************

        #region 内部処理
        void putChar(string ch)
        {
            double wh = 0;
            // The width is measured per character, so spacing follows each glyph's own width.
            wh = Canvas.MeasureString(ch).Width;
            Canvas.Text(Cursor.X + wh / 2, Cursor.Y, ch);
            Cursor.X += wh;
        }
        Range2D putCharRange(string ch)
        {
            Size2D sz = Canvas.MeasureString(ch);
            // This only measures and advances; nothing is drawn. The box is vertically centered on
            // Cursor.Y.
            Range2D rg = new Range2D(Cursor.X, Cursor.Y - sz.Height / 2, Cursor.X + sz.Width, Cursor.Y + sz.Height / 2);
            Cursor.X += sz.Width;
            return rg;
        }
        #endregion
        #endregion


    }
    //---------------------------------------------------------------------------
    public class Token
    {
        public EToken Kind { get; set; } = EToken.Text;
        public string Text { get; set; } = "";
        public int LineNo { get; set; }
        public Token(EToken kind, int lineNo)
        {
            Kind = kind;
            LineNo = lineNo;
        }
        public Token(EToken kind, int lineNo, string text)
        {
            Kind = kind;
            LineNo = lineNo;
            Text = text;
        }

        /// <summary>
        /// Rebuilds a source-like form of the token. Space shows as an underscore, and any kind not
        /// listed throws.
        /// </summary>
        public override string ToString()
        {
            string str = "";
            switch (Kind)
            {
                case EToken.GroupS: str += "{"; break;
                case EToken.GroupE: str += "}"; break;
                case EToken.Text: str += Text; break;
                case EToken.Compatible: str += "`{"; break;
                case EToken.Space: str += "_"; break;
                default: throw new System.Exception("未定義のトークン");
            }
            return str;
        }
    }


}
