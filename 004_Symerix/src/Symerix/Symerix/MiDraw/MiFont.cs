/*
 * Describes a text font by name, size and style flags, and estimates a string's size without any
 * drawing device. It adds up per-character width ratios from an IFontWidth and scales the total by
 * the font height. FontWidthBase uses one fixed ratio for printable ASCII and another for every
 * other character, while the table classes look up a ratio per character for each point size. Font
 * also holds shared preset instances, and FontAry finds a font in a list by comparing hashes.
 */
using System.Collections.Generic;

namespace Symerix.Draw
{
    public class Font
    {
        /// <summary>
        /// フォント設定以下のフラグの集合体
        /// 0 はBold
        /// 1 はItaric
        /// 2 はUnderline
        /// </summary>
        private Number.BitAry m_flgs = new Number.BitAry(0u);
        /// <summary>
        /// Each property reads or writes only its own bit, so the three styles combine freely and
        /// change this instance in place.
        /// </summary>
        public bool FlgBold { get { return(this.m_flgs.IsOn(0)); } set { this.m_flgs.Set(0, value); } }
        public bool FlgItaric { get { return (this.m_flgs.IsOn(1)); } set { this.m_flgs.Set(1, value); } }
        public bool FlgUnderline { get { return (this.m_flgs.IsOn(2)); } set { this.m_flgs.Set(2, value); } }

        public string Name { get; set; } = "游ゴシック";
        public float Height { get; set; } = 10.5f;
        /// <summary>
        /// A public field rather than a property. It defaults to FontWidthBase, and the constructor
        /// replaces it only when given a non-null table.
        /// </summary>
        public IFontWidth FontWidthInfo = new FontWidthBase();

        public Font()
        {
        }
        public Font(string name, float height, IFontWidth widthinfo=null)
        {
            this.Name = name;
            this.Height = height;
            if (widthinfo != null) this.FontWidthInfo = widthinfo;
        }

        /// <summary>
        /// The hash combines Name, Height and the style flags but not FontWidthInfo. Two fonts that
        /// differ only in width table hash alike, so FontAry.IsRegisted treats them as the same
        /// font.
        /// </summary>
        public override int GetHashCode()
            => (this.Name, this.Height, this.m_flgs).GetHashCode();

        /// <summary>
        /// Width is the sum of per-character ratios, times 1.01 for italic and 1.03 for bold
        /// (1.0403 with both), times Height. The returned height is Height itself and ignores
        /// IFontWidth.Height. With FontWidthBase at Height 10, "Ab" sums to 1.04 and measures 10.4
        /// by 10, or 10.712 wide in bold. An empty string gives width 0. A newline is outside the
        /// printable range, so it counts as a full-width character.
        /// </summary>
        public Size2D MeasureString(string str)
        {
            double sum = 0.0;
            foreach (char ch in str)
            {
                sum += this.FontWidthInfo.Width(ch);
            }
            if (this.FlgItaric) sum *= 1.01;
            if (this.FlgBold) sum *= 1.03;
            return (new Size2D(sum * this.Height, this.Height));
        }
        /// <summary>
        /// Returns the widest single character's ratio times Height, with no bold or italic
        /// scaling; an empty string returns 0. With FontWidthBase, any character outside printable
        /// ASCII makes the result 1.03 × Height.
        /// </summary>
        public double MeasureMaxCharWidth(string str)
        {
            double maxval = 0;
            foreach(char ch in str)
            {
                double ww = this.FontWidthInfo.Width(ch);
                if (ww > maxval)
                {
                    maxval = ww;
                }
            }
            return (maxval * this.Height);
        }



        /// <summary>
        /// These presets are single instances shared by every caller, and Font is mutable, so a
        /// style set on one of them is seen everywhere; set styles on a new Font instead.
        /// </summary>
        public static readonly Font yumin8 = new Font("游明朝", 8.0f, new FontWidthYuMin8());
        public static readonly Font yumin9 = new Font("游明朝", 9.0f, new FontWidthYuMin9());
        public static readonly Font yumin10 = new Font("游明朝", 10.0f, new FontWidthYuMin10());
        public static readonly Font yumin105 = new Font("游明朝", 10.5f, new FontWidthYuMin105());
        public static readonly Font yumin11 = new Font("游明朝", 11.0f, new FontWidthYuMin11());
        public static readonly Font yumin12 = new Font("游明朝", 12.0f, new FontWidthYuMin12());
        public static readonly Font yumin14 = new Font("游明朝", 14.0f, new FontWidthYuMin14());
        public static readonly Font yumin16 = new Font("游明朝", 16.0f, new FontWidthYuMin16());


        public static readonly Font yugo8 = new Font("游ゴシック", 8.0f, new FontWidthYuGo8());
        public static readonly Font yugo9 = new Font("游ゴシック", 9.0f, new FontWidthYuGo9());
        public static readonly Font yugo10 = new Font("游ゴシック", 10.0f, new FontWidthYuGo10());
        public static readonly Font yugo105 = new Font("游ゴシック", 10.5f, new FontWidthYuGo105());
        public static readonly Font yugo11 = new Font("游ゴシック", 11.0f, new FontWidthYuGo11());
        public static readonly Font yugo12 = new Font("游ゴシック", 12.0f, new FontWidthYuGo12());
        public static readonly Font yugo14 = new Font("游ゴシック", 14.0f, new FontWidthYuGo14());
        public static readonly Font yugo15 = new Font("游ゴシック", 15.0f, new FontWidthYuGo15());
        public static readonly Font yugo16 = new Font("游ゴシック", 16.0f, new FontWidthYuGo16());


        public static readonly Font mei10 = new Font("メイリオ", 10.0f, new FontWidthMeirio10());
        public static readonly Font mei11 = new Font("メイリオ", 11.0f, new FontWidthMeirio11());
        public static readonly Font mei12 = new Font("メイリオ", 12.0f, new FontWidthMeirio12());
        public static readonly Font mei13 = new Font("メイリオ", 13.0f, new FontWidthMeirio13());
        public static readonly Font mei16 = new Font("メイリオ", 16.0f, new FontWidthMeirio16());



        /// <summary>
        /// These presets have no table of their own and use FontWidthBase's two fixed ratios.
        /// </summary>
        public static readonly Font msmin8 = new Font("ＭＳ明朝", 8.0f, new FontWidthBase());
        public static readonly Font msmin9 = new Font("ＭＳ明朝", 9.0f, new FontWidthBase());
        public static readonly Font msmin10 = new Font("ＭＳ明朝", 10.0f, new FontWidthBase());
        public static readonly Font msmin11 = new Font("ＭＳ明朝", 11.0f, new FontWidthBase());
        public static readonly Font msmin12 = new Font("ＭＳ明朝", 12.0f, new FontWidthBase());
        public static readonly Font msgo8 = new Font("ＭＳゴシック", 8.0f, new FontWidthBase());
        public static readonly Font msgo9 = new Font("ＭＳゴシック", 9.0f, new FontWidthBase());
        public static readonly Font msgo10 = new Font("ＭＳゴシック", 10.0f, new FontWidthBase());
        public static readonly Font msgo11 = new Font("ＭＳゴシック", 11.0f, new FontWidthBase());
        public static readonly Font msgo12 = new Font("ＭＳゴシック", 12.0f, new FontWidthBase());

    }


    public class FontAry : System.Collections.Generic.List<Font>
    {
        public FontAry()
        {
        }

        /// <summary>
        /// Uses the same first-match linear search as ColorAry.IsRegisted, comparing GetHashCode
        /// results, and returns -1 when no match is found.
        /// </summary>
        public int IsRegisted(Font fontif)
        {
            int haach_code = fontif.GetHashCode();
            for (int idx = 0; idx < this.Count; idx++)
            {
                if (this[idx].GetHashCode() == haach_code) return idx;
            }
            return -1;
        }
    }



    /// <summary>
    /// Fixed width model: 0.52 of the height for characters from space to tilde, and 1.03 for every
    /// other character.
    /// </summary>
    public class FontWidthBase : IFontWidth
    {
        public double Width(char ch)
        {
            if (' ' <= ch && ch <= '~')
            {
                return (0.52);
            }
            else
            {
                return (1.03);
            }
        }

        /// <summary>
        /// Font's measuring methods do not call this; they use the Height property instead.
        /// </summary>
        public double Height()
        {
            return 1.0;
        }
    }
    /// <summary>
    /// Table-based width model. A character from space (0x20) to tilde (0x7E) indexes the table at
    /// ch − ' ', positions 0 to 94. Every other character uses the last entry at position 95, so
    /// the lookup relies on the table holding exactly 96 entries.
    /// </summary>
    public class FontWidthYuGo8 : IFontWidth
    {
        public double Width(char ch)
        {
            if (' ' <= ch && ch <= '~')
            {
                return ( m_width[ch - ' '] );
            }
            else
            {
                return ( m_width[m_width.Length - 1] );
            }
        }

        public double Height()
        {
            return 1.1;
        }


        /// <summary>
        /// Written as float literals but stored as doubles, so each entry is the widened float
        /// value; 0.30f becomes about 0.30000001.
        /// </summary>
        static double[] m_width =
        {
            //	' ',    !      "      #      $      %      &      '
            0.30f, 0.36f, 0.40f, 0.61f, 0.61f, 0.80f, 0.75f, 0.25f,

            //	(      )      *      +      ,      -      .      /
            0.38f, 0.38f, 0.50f, 0.75f, 0.27f, 0.47f, 0.27f, 0.51f, 

            //	0      1      2      3      4      5      6      7
            0.55f, 0.55f, 0.55f, 0.55f, 0.55f, 0.55f, 0.55f, 0.55f, 

            //	8      9      :      ;      <      =      >      ?
            0.55f, 0.55f, 0.27f, 0.27f, 0.75f, 0.75f, 0.75f, 0.52f, 

            //	@      A      B      C      D      E      F      G
            0.89f, 0.65f, 0.68f, 0.68f, 0.75f, 0.64f, 0.64f, 0.75f, 

            //	H      I      J      K      L      M      N      O
            0.75f, 0.28f, 0.39f, 0.72f, 0.63f, 0.93f, 0.75f, 0.75f, 
    
            //	P      Q      R      S      T      U      V      W
            0.66f, 0.75f, 0.67f, 0.64f, 0.64f, 0.75f, 0.65f, 0.94f, 

            //	X      Y      Z      [      \      ]      ^      _
            0.65f, 0.65f, 0.64f, 0.38f, 0.59f, 0.38f, 0.51f, 0.51f, 

            //	`      a      b      c      d      e      f      g
            0.51f, 0.59f, 0.61f, 0.51f, 0.61f, 0.59f, 0.37f, 0.54f, 

            //	h      i      j      k      l      m      n      o
            0.61f, 0.26f, 0.28f, 0.53f, 0.26f, 0.88f, 0.61f, 0.59f, 

            //	p      q      r      s      t      u      v      w
            0.60f, 0.61f, 0.38f, 0.51f, 0.38f, 0.61f, 0.50f, 0.78f, 

            //	x      y      z      {      |      }      ~      クリ
            0.50f, 0.50f, 0.49f, 0.38f, 0.38f, 0.38f, 0.74f, 1.01f
        };
    }

    /// <summary>
    /// Same lookup and fallback to the last entry as FontWidthYuGo8, with its own table.
    /// </summary>
    public class FontWidthYuGo9 : IFontWidth
    {
        public double Width(char ch)
        {
            if (' ' <= ch && ch <= '~')
            {
                return (m_width[ch - ' ']);
            }
            else
            {
                return (m_width[m_width.Length - 1]);
            }
        }

        public double Height()
        {
            return 1.1;
        }


        static double[] m_width =
        {
            //	' ',    !      "      #      $      %      &      '
            0.30f, 0.34f, 0.44f, 0.57f, 0.57f, 0.80f, 0.75f, 0.23f,

            //	(      )      *      +      ,      -      .      /
            0.42f, 0.42f, 0.47f, 0.77f, 0.26f, 0.45f, 0.26f, 0.48f, 

            //	0      1      2      3      4      5      6      7
            0.57f, 0.57f, 0.57f, 0.57f, 0.57f, 0.57f, 0.57f, 0.57f, 

            //	8      9      :      ;      <      =      >      ?
            0.57f, 0.57f, 0.31f, 0.31f, 0.76f, 0.76f, 0.76f, 0.55f, 

            //	@      A      B      C      D      E      F      G
            0.90f, 0.68f, 0.68f, 0.68f, 0.78f, 0.65f, 0.64f, 0.76f, 

            //	H      I      J      K      L      M      N      O
            0.78f, 0.31f, 0.42f, 0.70f, 0.60f, 0.92f, 0.78f, 0.77f,

            //	P      Q      R      S      T      U      V      W
            0.67f, 0.77f, 0.67f, 0.66f, 0.66f, 0.77f, 0.68f, 0.94f, 

            //	X      Y      Z      [      \      ]      ^      _
            0.68f, 0.68f, 0.65f, 0.42f, 0.57f, 0.42f, 0.54f, 0.54f, 

            //	`      a      b      c      d      e      f      g
            0.54f, 0.57f, 0.57f, 0.54f, 0.57f, 0.57f, 0.34f, 0.57f, 

            //	h      i      j      k      l      m      n      o
            0.57f, 0.26f, 0.32f, 0.56f, 0.25f, 0.90f, 0.58f, 0.57f, 

            //	p      q      r      s      t      u      v      w
            0.58f, 0.58f, 0.36f, 0.54f, 0.35f, 0.58f, 0.49f, 0.79f, 

            //	x      y      z      {      |      }      ~      クリ
            0.49f, 0.49f, 0.46f, 0.41f, 0.37f, 0.41f, 0.71f, 1.01f
        };
    }

    public class FontWidthYuGo10 : IFontWidth
    {
        public double Width(char ch)
        {
            if (' ' <= ch && ch <= '~')
            {
                return (m_width[ch - ' ']);
            }
            else
            {
                return (m_width[m_width.Length - 1]);
            }
        }

        public double Height()
        {
            // 1.1f is widened to double here, giving about 1.10000002 instead of the exact 1.1
            // returned by the 8- and 9-point classes.
            return 1.1f;
        }


        static double[] m_width =
        {
            //	' ',    !      "      #      $      %      &      '
            0.30f, 0.32f, 0.41f, 0.61f, 0.61f, 0.81f, 0.72f, 0.21f,

            //	(      )      *      +      ,      -      .      /
            0.41f, 0.41f, 0.50f, 0.72f, 0.29f, 0.43f, 0.29f, 0.51f, 

            //	0      1      2      3      4      5      6      7
            0.59f, 0.59f, 0.59f, 0.59f, 0.59f, 0.59f, 0.59f, 0.59f, 

            //	8      9      :      ;      <      =      >      ?
            0.59f, 0.59f, 0.30f, 0.30f, 0.73f, 0.73f, 0.73f, 0.52f, 

            //	@      A      B      C      D      E      F      G
            0.90f, 0.68f, 0.71f, 0.71f, 0.75f, 0.62f, 0.61f, 0.73f, 

            //	H      I      J      K      L      M      N      O
            0.75f, 0.31f, 0.41f, 0.71f, 0.61f, 0.92f, 0.78f, 0.73f,
    
            //	P      Q      R      S      T      U      V      W
            0.70f, 0.73f, 0.70f, 0.63f, 0.63f, 0.74f, 0.68f, 0.94f, 

            //	X      Y      Z      [      \      ]      ^      _
            0.68f, 0.68f, 0.62f, 0.40f, 0.60f, 0.40f, 0.50f, 0.50f, 

            //	`      a      b      c      d      e      f      g
            0.50f, 0.59f, 0.60f, 0.51f, 0.60f, 0.59f, 0.34f, 0.58f, 

            //	h      i      j      k      l      m      n      o
            0.60f, 0.28f, 0.30f, 0.53f, 0.28f, 0.90f, 0.60f, 0.59f, 

            //	p      q      r      s      t      u      v      w
            0.60f, 0.60f, 0.39f, 0.50f, 0.38f, 0.60f, 0.50f, 0.80f, 

            //	x      y      z      {      |      }      ~      クリ
            0.50f, 0.50f, 0.48f, 0.40f, 0.40f, 0.40f, 0.71f, 1.01f
        };
    }

    /// <summary>
    /// Same lookup as the other table classes; its last entry, used for every character outside
    /// printable ASCII, is 1.04 where the smaller sizes use 1.01.
    /// </summary>
    public class FontWidthYuGo105 : IFontWidth
    {
        public double Width(char ch)
        {
            if (' ' <= ch && ch <= '~')
            {
                return (m_width[ch - ' ']);
            }
            else
            {
                return (m_width[m_width.Length - 1]);
            }
        }

        public double Height()
        {
            return 1.1f;
        }

        static double[] m_width =
        {
            //	' ',    !      "      #      $      %      &      '
            0.30f, 0.33f, 0.40f, 0.58f, 0.58f, 0.81f, 0.72f, 0.21f,

            //	(      )      *      +      ,      -      .      /
            0.39f, 0.39f, 0.49f, 0.73f, 0.29f, 0.43f, 0.29f, 0.49f, 

            //	0      1      2      3      4      5      6      7
            0.58f, 0.58f, 0.58f, 0.58f, 0.58f, 0.58f, 0.58f, 0.58f, 

            //	8      9      :      ;      <      =      >      ?
            0.58f, 0.58f, 0.29f, 0.29f, 0.73f, 0.73f, 0.73f, 0.52f, 

            //	@      A      B      C      D      E      F      G
            0.87f, 0.68f, 0.68f, 0.68f, 0.75f, 0.62f, 0.61f, 0.73f, 

            //	H      I      J      K      L      M      N      O
            0.75f, 0.30f, 0.39f, 0.70f, 0.60f, 0.92f, 0.77f, 0.73f,

            //	P      Q      R      S      T      U      V      W
            0.67f, 0.73f, 0.67f, 0.63f, 0.63f, 0.74f, 0.67f, 0.94f, 

            //	X      Y      Z      [      \      ]      ^      _
            0.67f, 0.67f, 0.62f, 0.39f, 0.58f, 0.39f, 0.50f, 0.50f, 

            //	`      a      b      c      d      e      f      g
            0.50f, 0.58f, 0.58f, 0.51f, 0.58f, 0.58f, 0.34f, 0.58f, 

            //	h      i      j      k      l      m      n      o
            0.58f, 0.28f, 0.29f, 0.53f, 0.28f, 0.87f, 0.58f, 0.58f,

            //	p      q      r      s      t      u      v      w
            0.58f, 0.58f, 0.38f, 0.50f, 0.38f, 0.58f, 0.49f, 0.78f, 

            //	x      y      z      {      |      }      ~      クリ
            0.49f, 0.49f, 0.48f, 0.38f, 0.38f, 0.38f, 0.71f, 1.04f
        };
    }
}
