/*
 * Packs a color into one 32-bit ARGB word, with alpha in the top byte followed by red, green and
 * blue, and reads each channel back as a 0–255 integer or a 0–1 float. Constructors build that
 * word from floats, bytes or another color, and the text helpers write it out and parse it back.
 * ColorAry finds a color in a list by its packed value, because GetHashCode returns that word.
 * ColorHSV holds hue in radians with saturation and value. It turns them into a Color through
 * ToRGB, and SetByRGB fills it from RGB floats by passing through Set, so the same hue wrapping
 * and normalising apply either way.
 */
using System;
using System.Collections.Generic;

namespace Symerix.Draw
{
    public struct Color
    {
        /// <summary>
        /// This word is the only state. Every property, constructor and the hash read or write it,
        /// so two Colors with the same ARGB cannot be told apart.
        /// </summary>
        private uint m_color;
        public uint ARGB { get { return m_color; } }

        /// <summary>
        /// Each channel is masked out of its byte and shifted down to 0–255. For 0x80FF4000 this
        /// gives A256 128, R256 255, G256 64 and B256 0.
        /// </summary>
        public uint A256 { get { return (m_color & 0xff000000) >> 24; } }
        public uint R256 { get { return (m_color & 0x00ff0000) >> 16; } }
        public uint G256 { get { return (m_color & 0x0000ff00) >> 8; } }
        public uint B256 { get { return (m_color & 0x000000ff); } }


        /// <summary>
        /// Dividing by 255 maps 0 to 0.0 and 255 to exactly 1.0; a byte of 128 gives about 0.502.
        /// </summary>
        public float Alpha { get { return (float)this.A256 / 255.0f; } }
        public float Red { get { return (float)this.R256 / 255.0f; } }
        public float Green { get { return (float)this.G256 / 255.0f; } }
        public float Blue { get { return (float)this.B256 / 255.0f; } }

        public Color(uint argb)
        {
            this.m_color = argb;
        }
        /// <summary>
        /// Alpha is forced to 0xff, so this overload always gives an opaque color. Each channel
        /// goes through ValueF.UnitNormalize, is scaled by 255 and truncated by the uint cast, so a
        /// normalised 0.5 becomes 127 rather than 128, and only 1.0 reaches 255.
        /// </summary>
        public Color(float red,  float green,  float blue)
        {
            uint r = (uint)(ValueF.UnitNormalize(red) * 255f);
            uint g = (uint)(ValueF.UnitNormalize(green) * 255f);
            uint b = (uint)(ValueF.UnitNormalize(blue) * 255f);

            this.m_color = 0xff000000 | (r << 16) | (g << 8) | b;
        }
        /// <summary>
        /// Scales like the three-float overload but takes alpha from the argument, so a normalised
        /// alpha of 0.25 puts 63 in the top byte.
        /// </summary>
        public Color(float red, float green, float blue, float alpha)
        {
            uint r = (uint)(ValueF.UnitNormalize(red) * 255f);
            uint g = (uint)(ValueF.UnitNormalize(green) * 255f);
            uint b = (uint)(ValueF.UnitNormalize(blue) * 255f);
            uint a = (uint)(ValueF.UnitNormalize(alpha) * 255f);

            this.m_color = (a <<24) | (r << 16) | (g << 8) | b;
        }

        /// <summary>
        /// The uint casts keep each shifted byte in uint. Left as int, the OR with the uint
        /// constant would widen to long and no longer fit m_color. Alpha is fixed at 0xff here as
        /// well.
        /// </summary>
        public Color(byte red, byte green, byte blue)
        {
            this.m_color = 0xff000000 | ((uint)red << 16) | ((uint)green << 8) | blue;
        }
        /// <summary>
        /// Packs the four bytes with no scaling, so Color(255, 0, 0, 128) stores 0x80FF0000.
        /// </summary>
        public Color(byte red, byte green, byte blue, byte alpha)
        {
            this.m_color = ((uint)alpha << 24) | ((uint)red << 16) | ((uint)green << 8) | blue;
        }
        public Color(Color ci)
        {
            this.m_color = ci.m_color;
        }
        /// <summary>
        /// Returns the packed word reinterpreted as an int, so each ARGB value has its own hash.
        /// Opaque colors have the top bit set and come out negative; white, 0xffffffff, gives -1.
        /// </summary>
        public override int GetHashCode()
        {
            return (int)this.m_color;
        }


        /// <summary>
        /// Emits six lowercase hex digits, red then green then blue, and drops alpha. Both
        /// 0x80FFA500 and 0xffFFA500 give "ffa500".
        /// </summary>
        public  string HexString()
        {
            return string.Format("{0:x2}", this.R256) +
                   string.Format("{0:x2}", this.G256) +
                   string.Format("{0:x2}", this.B256);
        }
        public string ToStringRGB256()
        {
            return string.Format("{0}, {1}, {2}", this.R256, this.G256, this.B256);
        }
        /// <summary>
        /// Writes alpha first, in the same order FromStringARGB reads, so its output parses back to
        /// the same color.
        /// </summary>
        public string ToStringARGB256()
        {
            return string.Format("{0}, {1}, {2}, {3}", this.A256, this.R256, this.G256, this.B256);
        }
        /// <summary>
        /// Changes this value in place. Called on a readonly field such as the named colors below,
        /// it works on a copy and the change is lost, so call it on a local or a writable field.
        /// </summary>
        public void FromStringARGB(string str)
        {
            // Only spaces are trimmed, and only at the two ends. byte.Parse with its default style
            // still accepts the space after each comma that ToStringARGB256 writes.
            str = str.Trim(new char[] { ' ' });
            // At least four comma-separated parts are needed or the indexing below throws
            // IndexOutOfRangeException; any parts after the fourth are ignored.
            string[] strArray = str.Split(new char[] { ',' });

            // byte.Parse throws OverflowException for values outside 0–255 and FormatException for
            // non-digits, so the shifts below can never spill into a neighbouring channel.
            uint a = byte.Parse(strArray[0]);
            uint r = byte.Parse(strArray[1]);
            uint g = byte.Parse(strArray[2]);
            uint b = byte.Parse(strArray[3]);

            // This is assigned only after all four parses succeed, so a string that fails leaves
            // the previous color unchanged.
            this.m_color = ((a << 24) | (r << 16) | (g << 8) | (b));

        }



        /// <summary>
        /// Every named color below has 0xff in its top byte and is fully opaque. Some pairs share a
        /// value, such as cyan and aqua or magenta and fuchsia, so ColorAry.IsRegisted treats each
        /// pair as one entry.
        /// </summary>
        public readonly static Color white = new Color(0xffffffff);
        public readonly static Color whitesmoke = new Color(0xffF5F5F5);
        public readonly static Color ghostwhite = new Color(0xffF8F8FF);
        public readonly static Color aliceblue = new Color(0xffF0F8FF);
        public readonly static Color lavender = new Color(0xffE6E6FA);
        public readonly static Color azure = new Color(0xffF0FFFF);
        public readonly static Color lightcyan = new Color(0xffE0FFFF);
        public readonly static Color mintcream = new Color(0xffF5FFFA);
        public readonly static Color honeydew = new Color(0xffF0FFF0);
        public readonly static Color ivory = new Color(0xffFFFFF0);
        public readonly static Color beige = new Color(0xffF5F5DC);
        public readonly static Color lightyellow = new Color(0xffFFFFE0);
        public readonly static Color lightgoldenrodyellow = new Color(0xffFAFAD2);
        public readonly static Color lemonchiffon = new Color(0xffFFFACD);
        public readonly static Color floralwhite = new Color(0xffFFFAF0);
        public readonly static Color oldlace = new Color(0xffFDF5E6);
        public readonly static Color cornsilk = new Color(0xffFFF8DC);
        public readonly static Color papayawhite = new Color(0xffFFEFD5);
        public readonly static Color blanchedalmond = new Color(0xffFFEBCD);
        public readonly static Color bisque = new Color(0xffFFE4C4);
        public readonly static Color snow = new Color(0xffFFFAFA);
        public readonly static Color linen = new Color(0xffFAF0E6);
        public readonly static Color antiquewhite = new Color(0xffFAEBD7);
        public readonly static Color seashell = new Color(0xffFFF5EE);
        public readonly static Color lavenderblush = new Color(0xffFFF0F5);
        public readonly static Color mistyrose = new Color(0xffFFE4E1);
        public readonly static Color gainsboro = new Color(0xffDCDCDC);
        public readonly static Color lightgray = new Color(0xffD3D3D3);
        public readonly static Color lightsteelblue = new Color(0xffB0C4DE);
        public readonly static Color lightblue = new Color(0xffADD8E6);
        public readonly static Color lightskyblue = new Color(0xff87CEFA);
        public readonly static Color powderblue = new Color(0xffB0E0E6);
        public readonly static Color paleturquoise = new Color(0xffAFEEEE);
        public readonly static Color skyblue = new Color(0xff87CEEB);
        public readonly static Color mediumaquamarine = new Color(0xff66CDAA);
        public readonly static Color aquamarine = new Color(0xff7FFFD4);
        public readonly static Color palegreen = new Color(0xff98FB98);
        public readonly static Color lightgreen = new Color(0xff90EE90);
        public readonly static Color khaki = new Color(0xffF0E68C);
        public readonly static Color palegoldenrod = new Color(0xffEEE8AA);
        public readonly static Color moccasin = new Color(0xffFFE4B5);
        public readonly static Color navajowhite = new Color(0xffFFDEAD);
        public readonly static Color peachpuff = new Color(0xffFFDAB9);
        public readonly static Color wheat = new Color(0xffF5DEB3);
        public readonly static Color pink = new Color(0xffFFC0CB);
        public readonly static Color lightpink = new Color(0xffFFB6C1);
        public readonly static Color thistle = new Color(0xffD8BFD8);
        public readonly static Color plum = new Color(0xffDDA0DD);
        public readonly static Color silver = new Color(0xffC0C0C0);
        public readonly static Color darkgray = new Color(0xffA9A9A9);
        public readonly static Color lightslategray = new Color(0xff778899);
        public readonly static Color slategray = new Color(0xff708090);
        public readonly static Color slateblue = new Color(0xff6A5ACD);
        public readonly static Color steelblue = new Color(0xff4682B4);
        public readonly static Color mediumslateblue = new Color(0xff7B68EE);
        public readonly static Color royalblue = new Color(0xff4169E1);
        public readonly static Color blue = new Color(0xff0000ff);
        public readonly static Color dodgerblue = new Color(0xff1E90FF);
        public readonly static Color cornflowerblue = new Color(0xff6495ED);
        public readonly static Color deepskyblue = new Color(0xff00BFFF);
        public readonly static Color cyan = new Color(0xff00FFFF);
        public readonly static Color aqua = new Color(0xff00FFFF);
        public readonly static Color turquoise = new Color(0xff40E0D0);
        public readonly static Color mediumturquoise = new Color(0xff48D1CC);
        public readonly static Color darkturquoise = new Color(0xff00CED1);
        public readonly static Color lightseagreen = new Color(0xff20B2AA);
        public readonly static Color mediumspringgreen = new Color(0xff00fa9a);
        public readonly static Color springgreen = new Color(0xff00FF7F);
        public readonly static Color lime = new Color(0xff00FF00);
        public readonly static Color limegreen = new Color(0xff32CD32);
        public readonly static Color yellowgreen = new Color(0xff9ACD32);
        public readonly static Color lawngreen = new Color(0xff7CFC00);
        public readonly static Color chartreuse = new Color(0xff7FFF00);
        public readonly static Color greenyellow = new Color(0xffADFF2F);
        public readonly static Color yellow = new Color(0xffFFFF00);
        public readonly static Color gold = new Color(0xffFFD700);
        public readonly static Color orange = new Color(0xffFFA500);
        public readonly static Color darkorange = new Color(0xffFF8C00);
        public readonly static Color goldenrod = new Color(0xffDAA520);
        public readonly static Color burlywood = new Color(0xffDEB887);
        public readonly static Color tan = new Color(0xffD2B48C);
        public readonly static Color sandybrown = new Color(0xffF4A460);
        public readonly static Color darksalmon = new Color(0xffE9967A);
        public readonly static Color lightcoral = new Color(0xffF08080);
        public readonly static Color salmon = new Color(0xffFA8072);
        public readonly static Color lightsalmon = new Color(0xffffa07a);
        public readonly static Color coral = new Color(0xffFF7F50);
        public readonly static Color tomato = new Color(0xffFF6347);
        public readonly static Color orangered = new Color(0xffFF4500);
        public readonly static Color red = new Color(0xffFF0000);
        public readonly static Color deeppink = new Color(0xffFF1493);
        public readonly static Color hotpink = new Color(0xffFF69B4);
        public readonly static Color palevioletred = new Color(0xffDB7093);
        public readonly static Color violet = new Color(0xffEE82EE);
        public readonly static Color orchid = new Color(0xffDA70D6);
        public readonly static Color magenta = new Color(0xffFF00FF);
        public readonly static Color fuchsia = new Color(0xffFF00FF);
        public readonly static Color mediumorchid = new Color(0xffBA55D3);
        public readonly static Color darkorchid = new Color(0xff9932CC);
        public readonly static Color darkviolet = new Color(0xff9400D3);
        public readonly static Color blueviolet = new Color(0xff8A2BE2);
        public readonly static Color mediumpurple = new Color(0xff9370DB);
        public readonly static Color gray = new Color(0xff808080);
        public readonly static Color mediumblue = new Color(0xff0000CD);
        public readonly static Color darkcyan = new Color(0xff008B8B);
        public readonly static Color cadetblue = new Color(0xff5F9EA0);
        public readonly static Color darkseagreen = new Color(0xff8FBC8F);
        public readonly static Color mediumseagreen = new Color(0xff3CB371);
        public readonly static Color teal = new Color(0xff008080);
        public readonly static Color forestgreen = new Color(0xff228B22);
        public readonly static Color seagreen = new Color(0xff2E8B57);
        public readonly static Color darkkhaki = new Color(0xffBDB76B);
        public readonly static Color peru = new Color(0xffCD853F);
        public readonly static Color crimson = new Color(0xffDC143C);
        public readonly static Color indianred = new Color(0xffCD5C5C);
        public readonly static Color rosybrown = new Color(0xffBC8F8F);
        public readonly static Color mediumvioletred = new Color(0xffC71585);
        public readonly static Color dimgray = new Color(0xff696969);
        public readonly static Color black = new Color(0xff000000);
        public readonly static Color midnightblue = new Color(0xff191970);
        public readonly static Color darkslateblue = new Color(0xff483D8B);
        public readonly static Color darkblue = new Color(0xff00008B);
        public readonly static Color navy = new Color(0xff000080);
        public readonly static Color darkslategray = new Color(0xff2F4F4F);
        public readonly static Color green = new Color(0xff008000);
        public readonly static Color darkgreen = new Color(0xff006400);
        public readonly static Color darkolivegreen = new Color(0xff556B2F);
        public readonly static Color olivedrab = new Color(0xff6B8E23);
        public readonly static Color olive = new Color(0xff808000);
        public readonly static Color darkgoldenrod = new Color(0xffB8860B);
        public readonly static Color chocolate = new Color(0xffd2691e);
        public readonly static Color sienna = new Color(0xffA0522D);
        public readonly static Color saddlebrown = new Color(0xff8B4513);
        public readonly static Color firebrick = new Color(0xffB22222);
        public readonly static Color brown = new Color(0xffA52A2A);
        public readonly static Color maroon = new Color(0xff800000);
        public readonly static Color darkred = new Color(0xff8B0000);
        public readonly static Color darkmagenta = new Color(0xff8B008B);
        public readonly static Color purple = new Color(0xff800080);
        public readonly static Color indigo = new Color(0xff4B0082);

    }

    public class ColorAry:List<Color>
    {
        public ColorAry()
        {
        }
        /// <summary>
        /// Scans the list in order and returns the index of the first entry whose hash, and so
        /// whose whole ARGB word, equals the argument's, or -1 if none does. Alpha counts, so
        /// 0x80FF0000 does not match opaque red. The list accepts duplicates, but only the first
        /// index is reported.
        /// </summary>
        public int IsRegisted(Color color)
        {
            int color_code = color.GetHashCode();
            for (int idx = 0; idx < this.Count; idx++)
            {
                if (this[idx].GetHashCode() == color_code) return idx;
            }
            return -1;
        }
    }

    /// <summary>
    /// Hue is in radians and, once Set has folded it, lies below 2π. Saturation and value are
    /// stored after ValueF.UnitNormalize. The setters are private, so Clear, Set and SetByRGB are
    /// the only ways to change a value.
    /// </summary>
    public class ColorHSV
    {
        public float H { get; private set; } = 0.0f;
        public float S{ get; private set; } = 0.0f;
        public float V { get; private set; } = 0.0f;

        public ColorHSV()
        {
            this.Clear();
        }
        public void Clear()
        {
            this.S = this.V = this.H = 0.0f;
        }
        public void Set(float h, float s, float v)
        {
            if (this.H < 0)
            {
                throw new Exception("ColorHSV.Set");
            }
            // A hue at or above 2π is folded back by the floating remainder, so 7.0 becomes about
            // 0.717. The test and the remainder run in double because Math.PI is a double.
            this.H = h;
            if ((float)this.H >= (2 * Math.PI))
            {
                this.H = (float)((float)this.H % (2 * Math.PI));
            }
            this.S = ValueF.UnitNormalize(s);
            this.V = ValueF.UnitNormalize(v);
        }

        /// <summary>
        /// Cuts the hue circle into six sectors of π/3. i is the sector index, and f = 3H/π − i is
        /// the position inside that sector. p = V(1−S) is the lowest level, q = V(1−S·f) falls
        /// across the sector and t = V(1−S·(1−f)) rises across it, and each case puts V, p, q and t
        /// into the right RGB slots. For H = π/2, S = 1 and V = 1, i = 1 and f = 0.5, so p = 0, q =
        /// 0.5 and case 1 gives Color(0.5, 1, 0).
        /// </summary>
        public Color ToRGB()
        {
            int i = (int)Math.Floor(3 * this.H / Math.PI);
            float p = this.V * (1f - this.S);
            float q = this.V * (float)(1.0f - this.S * (float)(3 * this.H / Math.PI - i));
            float t = this.V * (float)(1.0f - this.S * (float)(1.0 - 3 * this.H / Math.PI + i));
            switch (i)
            {
                case 0: return (new Color(this.V, t, p));
                case 1: return (new Color(q, this.V, p));
                case 2: return (new Color(p, this.V, t));
                case 3: return (new Color(p, q, this.V));
                case 4: return (new Color(t, p, this.V));
                case 5: return (new Color(this.V, p, q));
            }

            // Reached only when the sector index falls outside 0–5; it returns opaque black
            // instead of throwing.
            return (new Color((byte)0x00, (byte)0x00, (byte)0x00));
        }

        /// <summary>
        /// Reverses ToRGB. After normalising, it finds the largest and smallest channel. The
        /// largest becomes the value, and the spread divided by the largest becomes the saturation.
        /// Which channel is largest picks the hue formula, and the result is stored through Set.
        /// </summary>
        public void SetByRGB(float r, float g, float b)
        {
            r = ValueF.UnitNormalize(r);
            g = ValueF.UnitNormalize(g);
            b = ValueF.UnitNormalize(b);

            // Starting from the float extremes makes both red comparisons succeed, so red seeds
            // the max and the min.
            float Mx = float.MinValue;
            float mn = float.MaxValue;
            int Idx = 0;

            if (r > Mx)
            {
                Mx = r;
                Idx = 0;
            }
            if (r < mn)
            {
                mn = r;
            }

            // The comparisons are strict, so a tie keeps the earlier channel. With r = g = 1 and b
            // = 0, Idx stays 0 and the red formula still gives hue π/3.
            if (g > Mx)
            {
                Mx = g;
                Idx = 1;
            }
            if (g < mn)
            {
                mn = g;
            }

            if (b > Mx)
            {
                Mx = b;
                Idx = 2;
            }
            if (b < mn)
            {
                mn = b;
            }

            float v = Mx;
            float h = 0f;
            float s = 0f;

            // A max of zero or less means black: hue and saturation stay 0, and the division by Mx
            // below never sees zero.
            if (v <= 0)
            {
                v = 0f;    // Black
            }
            else
            {
                float w = (Mx - mn);
                // Saturation is the spread relative to the max. For r = 0.8, g = 0.2 and b = 0.2,
                // w = 0.6 and s = 0.75.
                s = w / Mx;
                if (w > 0)
                {
                    // Each case starts from the max channel's offset of 0, 2π/3 or 4π/3. It then
                    // adds the difference of the other two channels times π/3 divided by the
                    // spread. For r = 1, g = 0 and b = 0.5 the red case gives (0 − 0.5)·π/3 =
                    // −π/6.
                    switch (Idx)
                    {
                        case 0: h = (float)(((double)g - b) * Math.PI / w / 3.0f); break;
                        case 1: h = (float)(((double)b - r) * Math.PI / w / 3.0f + 2.0f * Math.PI / 3.0f); break;
                        case 2: h = (float)(((double)r - g) * Math.PI / w / 3.0f + 4.0f * Math.PI / 3.0f); break;
                    }
                    // Only the red case can go negative. Adding 2π turns −π/6 into 11π/6, so the
                    // hue stays below 2π and at or above 0.
                    if (h < 0f)
                    {
                        h += (float)(2.0f * Math.PI);
                    }
                }
                else
                {
                    // Gray, where all channels are equal, has no hue of its own, so it is stored
                    // with hue 0 and saturation 0.
                    h = 0f;
                }
            }

            // Set folds the hue and normalises s and v again, so this path follows the same rules
            // as a direct call to Set.
            this.Set(h, s, v);
        }
    }
}
