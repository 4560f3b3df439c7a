/*
 * Declares a direction enum with explicit values, Left 1, Up 2, Right 3 and Down 4, and a
 * rounding-mode enum. The many alias names in the rounding-mode enum each equal Ceiling, Floor,
 * Round or Iviup.
 */
using System.Runtime.CompilerServices;
using Symerix.Text;

namespace Symerix
{
    public enum EDir { Origin, Left, Right = 3, Up = 2, Down = 4 }
    public enum EFrac { None, Ceiling, Floor, Round, Iviup,
        // 呼び名の違い
        Ceil = Ceiling, Cell = Ceiling, RoundUp = Ceiling, Above = Ceiling, 切上 = Ceiling, 切り上げ = Ceiling, 床申切上 = Ceiling, Rate_High = Ceiling,
        RoundDown = Floor, Down = Floor, L = Floor, R2 = Floor, 切捨 = Floor, Rate_Low = Floor,
        四捨五入 = Round, Round_off = Round, Half = Round, Normal = Round, Number = Round, R = Round, Rate_Middle = Round,
        F1 = Ceiling, F2 = Floor, F3 = Round, Frac1 = Ceiling, Frac2 = Floor, _0010 = Floor, _0100 = Iviup }
}
