/*
 * Static helpers on 32-bit unsigned masks: a single-bit mask is built by shifting 1u, and the
 * other methods combine that mask with a value using OR, AND, the complement or a test against
 * zero.
 */
namespace Symerix.Number
{
/// <summary>
/// Shift counts use only their low five bits, as C# defines for uint, so bitno 33 acts as bit 1.
/// BitGet returns the masked bit itself, not 0 or 1: bit 3 of 10 gives 8, which BitTest reports as
/// true.
/// </summary>
public static class Binary
{
    // 指定ビットに1を立てる
    public static uint BitOn(int bitno)             {return (1u << bitno);}

    // 指定ビットに1を立てたものをunsig32に格納して返す
    public static uint BitOn(int bitno, uint val)   {return val | BitOn(bitno);}

    // 指定ビットを0にした値を返す
    public static uint BitOff(int bitno)            {return BitOn(bitno) ^ uint.MaxValue;}

    // 指定ビットを0にした値を返す
    public static uint BitOff(int bitno, uint val)  {return val & BitOff(bitno);}

    // 指定ビットをtfにした値を返す
    public static uint BitSet(int bitno, uint val, bool b)
    {
        if (!b) return BitOff(bitno, val);
        return BitOn(bitno, val);
    }

    // 指定ビットを抜き出す
    public static uint BitGet(int bitno, uint value)    {return value & BitOn(bitno);}

    // 指定ビットを抜き出して0でないかを返す
    public static bool BitTest(int bitno, uint value)   {return BitGet(bitno, value) != 0;}

}
}
