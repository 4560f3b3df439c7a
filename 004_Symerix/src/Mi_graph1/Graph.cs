/*
 * Declares graph axis mapping modes and named graph colors. EcolorGraph lists ten plain colors
 * first, from EcBlue (0) to EcBlack (9), and then members named for chart parts such as
 * backgrounds, frame, ticks and text.
 */
using System.Drawing.Drawing2D;

using Symerix.Geometry;

namespace Symerix.Graph
{
    public enum EMapMode { Linear, Log10 }
    public enum EcolorGraph
    {
        EcBlue,
        EcRed,
        EcGreen,
        EcPurple,
        EcDarkBlue,
        EcOrange,
        EcDarkGreen,
        EcYellow,
        EcBrown,
        EcBlack,
        EcInsideBack,
        EcOutsideBack,
        EcFrame,
        EcTick,
        EcTickSupport,
        EcTickSupportSub,
        EcTitleText,     //系列名
        EcTitleXText,    //X軸名
        EcTitleYText,    //Y軸名
        EcTickTagText,   //値名.目盛りの値
        EcNoSiries,
    }
}
