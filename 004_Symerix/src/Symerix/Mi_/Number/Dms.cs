/*
 * Holds an angle as whole degrees, minutes and seconds, converting from a decimal angle by
 * flooring and back again through Angle. Equality, hashing and ordering all use the three stored
 * fields as they are, so unnormalized values such as 0°90′ and 1°30′ count as different. Normalize
 * returns a new instance with the carries applied.
 */
using System;

namespace Symerix.Number
{
// 度、分、秒
public class Dms : IComparable, IEquatable<Dms>
{
	public int Degrees {get; private set;}
	public int Minutes {get; private set;}
	public int Seconds {get; private set;}

    public double Angle { get {return Degrees + Minutes / 60.0 + Seconds / 3600.0;} }

	public Dms()
	{
        Init();
    }

    public Dms(int deg, int min, int sec)
	{
        Set(deg, min, sec);
    }

    public Dms(double decAngle)
    {
        Set(decAngle);
    }

    // IComparable実装
    public int CompareTo(object obj)
    {
        if (obj == null) return 1;
        // Orders by Degrees*10000 + Minutes*100 + Seconds. If obj is not a Dms, the cast throws
        // InvalidCastException.
        return serialNumber() - ((Dms)obj).serialNumber();
    }

    // IEquatable<Dms>実装
    public bool Equals(Dms dms)
    {
        if (dms == null) return false;
        return (Degrees == dms.Degrees) && (Minutes == dms.Minutes) && (Seconds == dms.Seconds);
    }

    // Object上書き
    public override bool Equals(object obj)
    {
        return (obj is Dms) ? Equals((Dms)obj) : false;
    }

    // Object上書き
    public override int GetHashCode()
    {
        // Combines the three fields in turn, so instances that are equal under Equals get the same
        // hash.
        int hash = -1817952719;
        hash = hash * -1521134295 + Degrees.GetHashCode();
        hash = hash * -1521134295 + Minutes.GetHashCode();
        hash = hash * -1521134295 + Seconds.GetHashCode();
        return hash;
    }

    // Object上書き
    public override string ToString()
    {
        // Degrees are padded to three digits, and minutes and seconds to two.
        return Degrees.ToString("000") + "度" + Minutes.ToString("00") + "分" + Seconds.ToString("00") + "秒";
    }

	/// <summary>初期化</summary>
	public void Init()
	{
        Degrees = 0;
        Minutes = 0;
        Seconds = 0;
    }

	public void Set(int deg, int min, int sec)
	{
        Degrees = deg;
        Minutes = min;
        Seconds = sec;
    }

    /// <summary>角度を度分秒表示に設定　
    /// ７度の７は７度０分０秒　５５度１分１２秒　1度－１分－４５秒（計算誤差で－値に）もあるので注意
    /// </summary>
    public void Set(double decAngle)
    {
        double dangle = decAngle;                       // 浮動小数点数で（６０進－１０進）表現された度
        // Flooring makes negative angles borrow: -1.5 gives -2 degrees 30 minutes, which Angle
        // turns back into -1.5. 10.5 gives 10 degrees 30 minutes 0 seconds.
        int    idgree = (int)Math.Floor(dangle);        // 度
        double rest   = (dangle - idgree) * 60;         // 分以下はここに
        int    imin   = (int)Math.Floor(rest);          // 分
        // Seconds are truncated, not rounded, so any fraction of a second is dropped.
        int    isec   = (int)Math.Floor((rest - imin) * 60); // 秒
        Set(idgree, imin, isec);
    }

    /// <summary>分と秒が０＞＜６０になるように補正</summary>
	public Dms Normalize()
	{
		// Only negative minutes or seconds are rejected; Degrees may be negative.
		if (Minutes < 0) throw new Exception("Dms.Minutes:マイナス値");
		if (Seconds < 0) throw new Exception("Dms.Seconds:マイナス値");

        // Carries seconds into minutes and minutes into degrees. For 10°75′130″: 10 seconds with a
        // carry of 2, then 17 minutes with a carry of 1, then 11 degrees.
        int sec = Seconds % 60;
        int carminus = (Seconds - sec) / 60;
        int min = (Minutes + carminus) % 60;
        int carplus = (Minutes + carminus - min) / 60;
        int deg = Degrees;
        // The carry moves a negative degree further from zero, and the final % 360 keeps the sign,
        // so results lie between -359 and 359.
        if (deg >= 0) deg += carplus;
        else          deg -= carplus;
        deg %= 360;
        return new Dms(deg, min, sec);
    }

    private int serialNumber() { return (Degrees * 10000) + (Minutes * 100) + Seconds; }

}
}
