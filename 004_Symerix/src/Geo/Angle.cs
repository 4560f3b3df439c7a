using System;
namespace Symerix
{
	/// <summary>
	/// 角度にまつわる処理を行うクラス
	/// </summary>
	public class Angle
	{
		/// <summary>
		/// 角度(ラジアン)を0以上2Pi未満の正規化された角度に変換する
		/// </summary>
		/// <param name="angle">角度</param>
		/// <returns>0以上2Pi未満の角度</returns>
		public static double Normalize(double angle)
		{
			if (angle >= 0.0)
				return angle % (2 * Math.PI);
			double ret = 2 * Math.PI - Math.Abs(angle) % (2 * Math.PI);
			return (ret >= 2 * Math.PI) ? 0.0 : ret;
		}

		/// <summary>
		/// 角度を0度以上360度未満の値へ変換
		/// </summary>
		/// <param name="degree"></param>
		/// <returns></returns>
		public static double NormalizeDeg(double degree)
		{
			if (degree >= 0.0)
				return degree % 360;
			double ret = 360 - Math.Abs(degree) % 360;
			return (ret >= 360) ? 0.0 : ret;
		}

		/// <summary>
		/// 度数法をラジアンに変換
		/// </summary>
		/// <param name="degree"></param>
		/// <returns></returns>
		public static double ToRad(double degree) => degree * Math.PI / 180;

		/// <summary>
		/// ラジアンを度数法に変換
		/// </summary>
		/// <param name="radian"></param>
		/// <returns></returns>
		public static double ToDeg(double radian) => radian * 180 / Math.PI;

		/// <summary>
		/// 度分秒を度に変換する
		/// </summary>
		/// <param name="d"></param>
		/// <param name="m"></param>
		/// <param name="s"></param>
		/// <returns></returns>
		public static double ToDegFromDMS(double d,double m,double s) => d + m / 60.0 + s / 3600.0;

		/// <summary>
		/// 角度の範囲内にあるか
		/// </summary>
		/// <param name="ang"></param>
		/// <param name="s"></param>
		/// <param name="e"></param>
		/// <returns></returns>
		public static bool CheckBetween(double ang, double s, double e)
		{
			double st = Normalize(s);
			double en = Normalize(e);
			double an = Normalize(ang);

			if (Math.Abs(st - en) < 1e-14)
				return true;

			if (st < en)
				return (an >= st && an <= en);
			else
				return (an >= st || an <= en);
		}

		/// <summary>
		/// 角度の範囲内にあるか
		/// </summary>
		/// <param name="ang"></param>
		/// <param name="s"></param>
		/// <param name="e"></param>
		/// <returns></returns>
		public static bool CheckBetweenDeg(double ang, double s, double e) =>
			CheckBetween(Angle.ToRad(ang), Angle.ToRad(s), Angle.ToRad(e));

		/// <summary>
		/// 始点から終点までの角度
		/// </summary>
		/// <param name="s"></param>
		/// <param name="e"></param>
		/// <returns></returns>
		public static double SweepAngle(double s, double e)
		{
			double s1 = Normalize(s);
			double e1 = Normalize(e);

			if (Math.Abs(s1 - e1) < 1e-14)
				return 0;
			
			if (s1 < e1)
				return e1 - s1;
			else
				return 2 * Math.PI - s1 + e1;
		}

		/// <summary>
		/// 度数法での始点から終点までの角度
		/// </summary>
		/// <param name="s"></param>
		/// <param name="e"></param>
		/// <returns></returns>
		public static double SweepAngleDeg(double s, double e) =>
			Angle.ToDeg(SweepAngle(Angle.ToRad(s), Angle.ToRad(e)));

		/// <summary>
		/// 始点から一定角度測った角度の取得
		/// </summary>
		/// <param name="start"></param>
		/// <param name="sweep"></param>
		/// <returns></returns>
		public static double EndAngle(double start,double sweep) =>
			Angle.Normalize(start + sweep);

		/// <summary>
		/// 始点から一定角度測った角度の取得（度数法）
		/// </summary>
		/// <param name="start"></param>
		/// <param name="sweep"></param>
		/// <returns></returns>
		public static double EndAngleDeg(double start, double sweep) =>
			Angle.NormalizeDeg(start + sweep);
	}
}
