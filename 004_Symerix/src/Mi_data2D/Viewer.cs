/*
 * Declares drawing option enums and two interfaces for the drawing layer. Several enums give alias
 * names that share a value, so Ealignment.Left equals Near and EDetailLevel.High equals Fine.
 * IFontWidth measures characters, and IPicture describes something drawable, with validity,
 * bounds, colors and a Draw call that takes a View and a detail level.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Symerix.Geometry;

namespace Symerix.Draw
{
    public enum EBackground { Black, White }
    public enum EDetailLevel { Coarse, Standard, Fine, NotVisible, Low = Coarse, Middle = Standard, High = Fine }
    public enum EmapfncKind { EmfLinear, EmfkLog10 }
    public enum EdashStyle { Solid, Dash, Dot, DashDot, DashDotDot, Custom, None }
    public enum ElineCap { Butt, Round, Square }
    public enum ElineJoin { Miter, Round, Bevel }
    public enum Ealignment { Near, Center, Far, Left = Near, Right = Far, Min = Near, Max = Far }
    public enum EsmoothingMode
    { Default, HighSpeed, HighQuality, None, AntiAlias, Invalid, Hight = HighQuality, AntiAliasGridFit = AntiAlias }
    public enum EtextRenderingMode
    {
        SystemDefault,
        SingleBitPerPixelGridFit,
        SingleBitPerPixel,
        AntiAliasGridFit,
        AntiAlias,
        ClearTypeGridFit,
        Invalid,
        Default,
        /// <summary>
        /// GDI and Metafile both equal SystemDefault (0), and ClearType equals ClearTypeGridFit
        /// (5).
        /// </summary>
        ClearType = ClearTypeGridFit, GDI = SystemDefault, Metafile = SystemDefault
    }
    /// <summary>
    /// Square and Bullet both equal Squere and X equals Cross, so a switch on these values sees
    /// only the base members.
    /// </summary>
    public enum Emark { Circle, Squere, Triangle, Diamond, Rtriangle, Cross, Plus, Star, None, Slash, Backslash, Square = Squere, Bullet = Squere, X = Cross }
    public interface IFontWidth
    {
        double Width(char ch);
        double Height();
    }
    /// <summary>図を描く対象との橋渡し役.ざっくり描くときと,詳しく描くときとで実装をかえる.</summary>
    public interface IPicture
    {
        bool IsValid { get; }
        Range2D Bounds { get; }
        EBackground Background { get; set; }
        /// <summary>図の線の色.前景色.</summary>
        Color ForeColor { get; }
        /// <summary>図の背景の色</summary>
        Color BackColor { get; }
        void Draw(View view, EDetailLevel lvl);
    }
}
