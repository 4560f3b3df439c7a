/*
 * Describes a stroke by color, width, dash style with optional custom segments, line cap and line
 * join. DashString, LineCapString and LineJoinString turn the style settings into SVG attribute
 * text. A ready-made pen is kept as a static field for each named Color, with width 1 and default
 * style. PenAry is a list of pens that can be filled with one default pen per color of a ColorAry
 * and searched for a pen by hash code. Pens are mutable, so every holder of a reference, including
 * users of the static fields, sees later changes.
 */
using System;
using System.Collections.Generic;

namespace Symerix.Draw
{
    /// <summary>
    /// GDI+のPenを模した描き込み
    /// </summary>
    public class Pen
    {
        public Color Color { get; set; }

        /// <summary>
        /// ペンの太さ
        /// </summary>
        public float Width { get; set; } = 1;

        /// <summary>
        /// 線スタイル
        /// </summary>
        public EdashStyle DashStyle { get; set; }

        /// <summary>
        /// ユーザ定義線スタイル（DashStyleがCustomなら意味を持つ）
        /// </summary>
        public float[] CustomSegment;


        /// <summary>
        /// 線よりも太いので、切口表示が変になるので、どう表示するかの設定。
        /// </summary>
        public ElineCap LineCap { get; set; }

        /// <summary>
        /// 線よりも太いので、角結合部表示が変になるので、どう表示するかの設定。
        /// </summary>
        public ElineJoin LineJoin { get; set; }

        /// <summary>
        /// Width keeps its default of 1, while DashStyle, LineCap and LineJoin start at their enum
        /// defaults, which is what the SVG helpers then read.
        /// </summary>
        public Pen(Color color)
        {
            this.Color = color;
        }

        /// <summary>
        /// Width is stored without any check, so zero or negative values reach whatever draws with
        /// this pen.
        /// </summary>
        public Pen(Color color, float width)
        {
            this.Color = color;
            Width = width;
        }

        /// <summary>
        /// 線スタイルをユーザ定義する。
        /// </summary>
        public void SetCustom(float[] custom)
        {
            // Switches the style to Custom together with the segments. The array is kept by
            // reference, so later edits by the caller change this pen's pattern.
            DashStyle = EdashStyle.Custom;
            CustomSegment = custom;
        }

        /// <summary>
        /// DXF用の線スタイルをユーザ定義する。
        /// </summary>
        public void SetDxfCustom(float[] dxfCustom, float ratio)
        {
            // Builds a new array, so the caller's DXF array is not kept. Each length is scaled by
            // ratio and loses its sign, since DXF linetype data marks gaps with negative lengths.
            // For example, {0.5, -0.25, 0, -0.25} with ratio 10 gives {5, 2.5, 0, 2.5}. A null
            // array throws here.
            float[] segs = new float[dxfCustom.Length];
            for (int i = 0; i < segs.Length; i++)
            {
                segs[i] = Math.Abs(dxfCustom[i] * ratio);
            }
            DashStyle = EdashStyle.Custom;
            CustomSegment = segs;
        }

        /// <summary>
        /// 線スタイルのSVG表現
        /// </summary>
        public string DashString()
        {
            // Returns a fixed pattern for each style, written as an SVG stroke-dasharray value:
            // space-separated lengths of alternating dash and gap. A style not listed gives an
            // empty string.
            switch (DashStyle)
            {
                case EdashStyle.Solid: return "8";
                case EdashStyle.Dash: return "8 8";
                case EdashStyle.Dot: return "1 1";
                case EdashStyle.DashDot: return "8 1 1 1";
                case EdashStyle.DashDotDot: return "8 1 1 1 1 1";
                case EdashStyle.Custom: return "8";
            }
            return "";
        }

        /// <summary>
        /// 線切口のSVG表現
        /// </summary>
        public string LineCapString()
        {
            // Returns the SVG stroke-linecap keyword; any value not matched falls back to "butt",
            // which is also the SVG initial value.
            switch (LineCap)
            {
                case ElineCap.Butt: return "butt";
                case ElineCap.Round: return "round";
                case ElineCap.Square: return "square";
            }
            return "butt";
        }

        /// <summary>
        /// 線折れ点のSVG表現
        /// </summary>
        public string LineJoinString()
        {
            // Returns the SVG stroke-linejoin keyword; any value not matched falls back to
            // "miter", which is also the SVG initial value.
            switch (LineJoin)
            {
                case ElineJoin.Miter: return "miter";
                case ElineJoin.Round:  return "round";
                case ElineJoin.Bevel: return "bevel";
            }
            return "miter";
        }
        /// <summary>
        /// Shared pens, one per named Color, each created once by its static field initializer with
        /// width 1 and default style. The fields are readonly but the pens are not, so setting
        /// Width, DashStyle or SetCustom on one of them changes it for every caller that uses that
        /// field.
        /// </summary>
        static public readonly Pen white = new Pen(Color.white);
        static public readonly Pen whitesmoke = new Pen(Color.whitesmoke);
        static public readonly Pen ghostwhite = new Pen(Color.ghostwhite);
        static public readonly Pen aliceblue = new Pen(Color.aliceblue);
        static public readonly Pen lavender = new Pen(Color.lavender);
        static public readonly Pen azure = new Pen(Color.azure);
        static public readonly Pen lightcyan = new Pen(Color.lightcyan);
        static public readonly Pen mintcream = new Pen(Color.mintcream);
        static public readonly Pen honeydew = new Pen(Color.honeydew);
        static public readonly Pen ivory = new Pen(Color.ivory);
        static public readonly Pen beige = new Pen(Color.beige);
        static public readonly Pen lightyellow = new Pen(Color.lightyellow);
        static public readonly Pen lightgoldenrodyellow = new Pen(Color.lightgoldenrodyellow);
        static public readonly Pen lemonchiffon = new Pen(Color.lemonchiffon);
        static public readonly Pen floralwhite = new Pen(Color.floralwhite);
        static public readonly Pen oldlace = new Pen(Color.oldlace);
        static public readonly Pen cornsilk = new Pen(Color.cornsilk);
        static public readonly Pen papayawhite = new Pen(Color.papayawhite);
        static public readonly Pen blanchedalmond = new Pen(Color.blanchedalmond);
        static public readonly Pen bisque = new Pen(Color.bisque);
        static public readonly Pen snow = new Pen(Color.snow);
        static public readonly Pen linen = new Pen(Color.linen);
        static public readonly Pen antiquewhite = new Pen(Color.antiquewhite);
        static public readonly Pen seashell = new Pen(Color.seashell);
        static public readonly Pen lavenderblush = new Pen(Color.lavenderblush);
        static public readonly Pen mistyrose = new Pen(Color.mistyrose);
        static public readonly Pen gainsboro = new Pen(Color.gainsboro);
        static public readonly Pen lightgray = new Pen(Color.lightgray);
        static public readonly Pen lightsteelblue = new Pen(Color.lightsteelblue);
        static public readonly Pen lightblue = new Pen(Color.lightblue);
        static public readonly Pen lightskyblue = new Pen(Color.lightskyblue);
        static public readonly Pen powderblue = new Pen(Color.powderblue);
        static public readonly Pen paleturquoise = new Pen(Color.paleturquoise);
        static public readonly Pen skyblue = new Pen(Color.skyblue);
        static public readonly Pen mediumaquamarine = new Pen(Color.mediumaquamarine);
        static public readonly Pen aquamarine = new Pen(Color.aquamarine);
        static public readonly Pen palegreen = new Pen(Color.palegreen);
        static public readonly Pen lightgreen = new Pen(Color.lightgreen);
        static public readonly Pen khaki = new Pen(Color.khaki);
        static public readonly Pen palegoldenrod = new Pen(Color.palegoldenrod);
        static public readonly Pen moccasin = new Pen(Color.moccasin);
        static public readonly Pen navajowhite = new Pen(Color.navajowhite);
        static public readonly Pen peachpuff = new Pen(Color.peachpuff);
        static public readonly Pen wheat = new Pen(Color.wheat);
        static public readonly Pen pink = new Pen(Color.pink);
        static public readonly Pen lightpink = new Pen(Color.lightpink);
        static public readonly Pen thistle = new Pen(Color.thistle);
        static public readonly Pen plum = new Pen(Color.plum);
        static public readonly Pen silver = new Pen(Color.silver);
        static public readonly Pen darkgray = new Pen(Color.darkgray);
        static public readonly Pen lightslategray = new Pen(Color.lightslategray);
        static public readonly Pen slategray = new Pen(Color.slategray);
        static public readonly Pen slateblue = new Pen(Color.slateblue);
        static public readonly Pen steelblue = new Pen(Color.steelblue);
        static public readonly Pen mediumslateblue = new Pen(Color.mediumslateblue);
        static public readonly Pen royalblue = new Pen(Color.royalblue);
        static public readonly Pen blue = new Pen(Color.blue);
        static public readonly Pen dodgerblue = new Pen(Color.dodgerblue);
        static public readonly Pen cornflowerblue = new Pen(Color.cornflowerblue);
        static public readonly Pen deepskyblue = new Pen(Color.deepskyblue);
        static public readonly Pen cyan = new Pen(Color.cyan);
        static public readonly Pen aqua = new Pen(Color.aqua);
        static public readonly Pen turquoise = new Pen(Color.turquoise);
        static public readonly Pen mediumturquoise = new Pen(Color.mediumturquoise);
        static public readonly Pen darkturquoise = new Pen(Color.darkturquoise);
        static public readonly Pen lightseagreen = new Pen(Color.lightseagreen);
        static public readonly Pen mediumspringgreen = new Pen(Color.mediumspringgreen);
        static public readonly Pen springgreen = new Pen(Color.springgreen);
        static public readonly Pen lime = new Pen(Color.lime);
        static public readonly Pen limegreen = new Pen(Color.limegreen);
        static public readonly Pen yellowgreen = new Pen(Color.yellowgreen);
        static public readonly Pen lawngreen = new Pen(Color.lawngreen);
        static public readonly Pen chartreuse = new Pen(Color.chartreuse);
        static public readonly Pen greenyellow = new Pen(Color.greenyellow);
        static public readonly Pen yellow = new Pen(Color.yellow);
        static public readonly Pen gold = new Pen(Color.gold);
        static public readonly Pen orange = new Pen(Color.orange);
        static public readonly Pen darkorange = new Pen(Color.darkorange);
        static public readonly Pen goldenrod = new Pen(Color.goldenrod);
        static public readonly Pen burlywood = new Pen(Color.burlywood);
        static public readonly Pen tan = new Pen(Color.tan);
        static public readonly Pen sandybrown = new Pen(Color.sandybrown);
        static public readonly Pen darksalmon = new Pen(Color.darksalmon);
        static public readonly Pen lightcoral = new Pen(Color.lightcoral);
        static public readonly Pen salmon = new Pen(Color.salmon);
        static public readonly Pen lightsalmon = new Pen(Color.lightsalmon);
        static public readonly Pen coral = new Pen(Color.coral);
        static public readonly Pen tomato = new Pen(Color.tomato);
        static public readonly Pen orangered = new Pen(Color.orangered);
        static public readonly Pen red = new Pen(Color.red);
        static public readonly Pen deeppink = new Pen(Color.deeppink);
        static public readonly Pen hotpink = new Pen(Color.hotpink);
        static public readonly Pen palevioletred = new Pen(Color.palevioletred);
        static public readonly Pen violet = new Pen(Color.violet);
        static public readonly Pen orchid = new Pen(Color.orchid);
        static public readonly Pen magenta = new Pen(Color.magenta);
        static public readonly Pen fuchsia = new Pen(Color.fuchsia);
        static public readonly Pen mediumorchid = new Pen(Color.mediumorchid);
        static public readonly Pen darkorchid = new Pen(Color.darkorchid);
        static public readonly Pen darkviolet = new Pen(Color.darkviolet);
        static public readonly Pen blueviolet = new Pen(Color.blueviolet);
        static public readonly Pen mediumpurple = new Pen(Color.mediumpurple);
        static public readonly Pen gray = new Pen(Color.gray);
        static public readonly Pen mediumblue = new Pen(Color.mediumblue);
        static public readonly Pen darkcyan = new Pen(Color.darkcyan);
        static public readonly Pen cadetblue = new Pen(Color.cadetblue);
        static public readonly Pen darkseagreen = new Pen(Color.darkseagreen);
        static public readonly Pen mediumseagreen = new Pen(Color.mediumseagreen);
        static public readonly Pen teal = new Pen(Color.teal);
        static public readonly Pen forestgreen = new Pen(Color.forestgreen);
        static public readonly Pen seagreen = new Pen(Color.seagreen);
        static public readonly Pen darkkhaki = new Pen(Color.darkkhaki);
        static public readonly Pen peru = new Pen(Color.peru);
        static public readonly Pen crimson = new Pen(Color.crimson);
        static public readonly Pen indianred = new Pen(Color.indianred);
        static public readonly Pen rosybrown = new Pen(Color.rosybrown);
        static public readonly Pen mediumvioletred = new Pen(Color.mediumvioletred);
        static public readonly Pen dimgray = new Pen(Color.dimgray);
        static public readonly Pen black = new Pen(Color.black);
        static public readonly Pen midnightblue = new Pen(Color.midnightblue);
        static public readonly Pen darkslateblue = new Pen(Color.darkslateblue);
        static public readonly Pen darkblue = new Pen(Color.darkblue);
        static public readonly Pen navy = new Pen(Color.navy);
        static public readonly Pen darkslategray = new Pen(Color.darkslategray);
        static public readonly Pen green = new Pen(Color.green);
        static public readonly Pen darkgreen = new Pen(Color.darkgreen);
        static public readonly Pen darkolivegreen = new Pen(Color.darkolivegreen);
        static public readonly Pen olivedrab = new Pen(Color.olivedrab);
        static public readonly Pen olive = new Pen(Color.olive);
        static public readonly Pen darkgoldenrod = new Pen(Color.darkgoldenrod);
        static public readonly Pen chocolate = new Pen(Color.chocolate);
        static public readonly Pen sienna = new Pen(Color.sienna);
        static public readonly Pen saddlebrown = new Pen(Color.saddlebrown);
        static public readonly Pen firebrick = new Pen(Color.firebrick);
        static public readonly Pen brown = new Pen(Color.brown);
        static public readonly Pen maroon = new Pen(Color.maroon);
        static public readonly Pen darkred = new Pen(Color.darkred);
        static public readonly Pen darkmagenta = new Pen(Color.darkmagenta);
        static public readonly Pen purple = new Pen(Color.purple);
        static public readonly Pen indigo = new Pen(Color.indigo);
    }


    /// <summary>
    ///  Penのリスト
    /// </summary>
    public class PenAry : List<Pen>
    {
        /// <summary>
        /// Returns a new list holding one default pen per color, in the order of colors.
        /// </summary>
        static public PenAry CreateDefault(ColorAry colors)
        {
            var a = new PenAry();
            a.SetByColors(colors);
            return a;
        }

        public PenAry() { }

        /// <summary>
        /// 色リストからデフォルトのペンリストを作る。
        /// </summary>
        public void SetByColors(ColorAry colors)
        {
            // Clearing first makes each call replace the contents, so calling it twice does not
            // double the list. Each new pen has width 1 and default style, and an empty colors
            // list leaves the list empty.
            Clear();
            for (int i = 0; i < colors.Count; i++)
            {
                this.Add(new Pen(colors[i]));
            }
        }


        /// <summary>
        /// このペンが既に登録されているか確認し、登録されていたらその番号を返す。
        /// </summary>
        public int IsRegisted(Pen penif)
        {
            // Returns the index of the first pen whose hash code equals the argument's, or -1 when
            // none matches or the list is empty. Only hash codes are compared, not Color, Width or
            // style. Pen declares no GetHashCode override, so the object's default hash is used. A
            // null argument throws here.
            int c = penif.GetHashCode();
            for (int i = 0; i < Count; i++)
            {
                if (this[i].GetHashCode() == c) return i; // 等しいとみなす。
            }
            return -1;
        }
    }
}
