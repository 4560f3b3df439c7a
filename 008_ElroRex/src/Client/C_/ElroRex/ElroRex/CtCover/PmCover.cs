/*
 * Holds the cover calculation's inputs and, after the intermediate-values marker, its derived
 * results as public static fields, so every caller in the process shares and can overwrite one set
 * of values. Each field wraps a Symerix value type built from a starting value, a digit count and
 * an EFrac mode. Most inputs also take a lower and upper bound.
 */
namespace ElroRex.CtCover;
using Symerix;
using μD = Symerix.VmD;
using μS = Symerix.VmS;
using μB = Symerix.VmB;

public class PmCover{
    public static VmE<ECover自重計算> Enum自重計算 = new(ECover自重計算.自動);
    public static μB Flg横補強ロープ = new(false);
    /// <summary>
    /// The digit count matches the decimals in the bounds: here 3 digits with 0.001 to 999.999. Wn,
    /// Ws_d and Wnn follow the same pattern.
    /// </summary>
    public static μD WN = new(-1.71e+308d, 3, EFrac.Floor, 0.001d, 999.999d);
    public static μD Top = new(-1.71e+308d, 1, EFrac.Floor, 0d, 9999.9d);
    public static μD Hl = new(-1.71e+308d, 2, EFrac.Floor, 0.01d, 999.99d);
    public static μD θs = new(-1.71e+308d, 2, EFrac.Floor, 0.01d, 90d);
    /// <summary>
    /// l, h and Y start from concrete defaults of 4.00, 10.00 and 5.00. Most other fields start
    /// from -1.71e+308.
    /// </summary>
    public static μD l = new(4.00d, 2, EFrac.Floor, 0.01d, 99.99d);
    public static μD h = new(10.00d, 2, EFrac.Floor, 0.01d, 99.99d);
    /// <summary>
    /// lh, K and the intermediate fields from W2 on pass no bounds, only a starting value, a digit
    /// count and a mode.
    /// </summary>
    public static μD lh = new(-1.71e+308d, 3, EFrac.Floor);
    public static μD Y = new(5.00d, 2, EFrac.Floor, 0.01d, 99.99d);
    public static μS WiremeshName = new("");
    public static μS WireropeName = new("");
    public static μS WireropeSubName = new("");
    public static μB Flg網全長3スパン未満時実際長 = new(false);

    public static VmE<ECover落石重量入力> Enum落石重量入力 = new(ECover落石重量入力.単位面積重量入力);

    public static μD Wn = new(-1.71e+308d, 3, EFrac.Floor, 0.001d, 999.999d);

    public static μB Flg雪荷重考慮 = new(false);
    public static μD Ws_d = new(-1.71e+308d, 3, EFrac.Floor, 0.001d, 999.999d);

    public static μD Wnn = new(-1.71e+308d, 3, EFrac.Floor, 0d, 999.999d);

    /// <summary>
    /// The safety factors default to 2.0, 2.0 and 1.0, each with one digit in the range 0 to 99.9.
    /// </summary>
    public static μD 横ロープ許容安全率 = new(2.0d, 1, EFrac.Floor, 0d, 99.9d);
    public static μD 縦ロープ許容安全率 = new(2.0d, 1, EFrac.Floor, 0d, 99.9d);
    public static μD 金網許容安全率 = new(1.0d, 1, EFrac.Floor, 0d, 99.9d);

    public static μD K = new(-1.71e+308d, 3, EFrac.Floor);
    /// <summary>
    /// VSpanNumber is the only field built with 0 digits and EFrac.Round.
    /// </summary>
    public static μD VSpanNumber = new(-1.71e+308d, 0, EFrac.Round);

    //中間値
    public static μD W1 = new(-1.71e+308d, 3, EFrac.Floor, 0d, 9999.999d);
    public static μD W2 = new(-1.71e+308d, 3, EFrac.Floor);
    public static μD 金網数量 = new(-1.71e+308d, 1, EFrac.Floor);
    public static μD 金網重量 = new(-1.71e+308d, 3, EFrac.Floor);
    public static μD 主ロープ数量 = new(-1.71e+308d, 1, EFrac.Floor);
    public static μD 主ロープ重量 = new(-1.71e+308d, 3, EFrac.Floor);
    public static μD 補助ロープ数量 = new(-1.71e+308d, 1, EFrac.Floor);
    public static μD 補助ロープ重量 = new(-1.71e+308d, 3, EFrac.Floor);
    public static μD Wa = new(-1.71e+308d, 1, EFrac.Floor);
    public static μD Tb = new(-1.71e+308d, 1, EFrac.Floor);
    public static μD Ws = new(-1.71e+308d, 3, EFrac.Floor);
    public static μD WI = new(-1.71e+308d, 3, EFrac.Floor);
    /// <summary>
    /// F1, F2 and F3 use EFrac.Ceiling with symmetric bounds that admit negatives. F3's range of
    /// -99.9 to 99.9 is ten times narrower.
    /// </summary>
    public static μD F1 = new(-1.71e+308d, 1, EFrac.Ceiling, -999.9d, 999.9d);
    public static μD W1_d = new(-1.71e+308d, 3, EFrac.Floor);
    public static μD W2_d = new(-1.71e+308d, 3, EFrac.Floor);
    public static μD WII = new(-1.71e+308d, 3, EFrac.Floor);
    public static μD ω = new(-1.71e+308d, 3, EFrac.Floor);
    public static μD VA = new(-1.71e+308d, 3, EFrac.Floor);
    public static μD f = new(-1.71e+308d, 3, EFrac.Floor);
    public static μD HA = new(-1.71e+308d, 3, EFrac.Floor);
    public static μD TA = new(-1.71e+308d, 3, EFrac.Floor);
    public static μD F2 = new(-1.71e+308d, 1, EFrac.Ceiling, -999.9d, 999.9d);

    public static μD Tn = new(-1.71e+308d, 3, EFrac.Floor);
    public static μD F3 = new(-1.71e+308d, 1, EFrac.Ceiling, -99.9d, 99.9d);
}
