using System;
using System.Collections.Generic;
namespace Symerix
{
	/// <summary>
	/// 1次元の範囲
	/// </summary>
	public class RangeD : ICloneable, IEquatable<RangeD>
	{
		// ======================================================================
		// メンバ変数
		// ======================================================================
		public double B { get; set; } = 0; // 始まり
		public double T { get; set; } = 0; // 終わり

		// ======================================================================
		// コンストラクタ
		// ======================================================================
		public RangeD() { }
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="b"></param>
		/// <param name="t"></param>
		public RangeD(double b, double t) { B = b; T = t; }

		/// <summary>
		/// リストから取得
		/// </summary>
		/// <param name="list"></param>
		public RangeD(List<double> list) => Set(list);

		// ======================================================================
		// ICloneable
		// ======================================================================
		public object Clone() => MemberwiseClone();

		// ======================================================================
		// IEquatable
		// ======================================================================
		public bool Equals(RangeD range)
		=> (B == range.B && T == range.T);

		public override bool Equals(object obj)
		{
			if (obj is RangeD rng)
			{
				return (Equals(rng));
			}
			return false;
		}
		public override int GetHashCode()
			=> unchecked(((859600377) * -1521134295 + B.GetHashCode()) * -1521134295 + T.GetHashCode());

		// ======================================================================
		// ToString
		// ======================================================================
		public override string ToString()
			=> (B.ToString() + "," + T.ToString());

		// ======================================================================
		// 演算子オーバーロード
		// ======================================================================
		public static RangeD operator +(RangeD r, double v)
			=> new(r.B + v, r.T + v);
		public static RangeD operator -(RangeD r, double v)
			=> new(r.B - v, r.T - v);
		public static RangeD operator *(RangeD r, double v)
			=> new(r.B * v, r.T * v);
		public static RangeD operator /(RangeD r, double v)
			=> new(r.B / v, r.T / v);

		// (値)拡大
		public static RangeD operator |(RangeD r, double v) {
			double t1 = Math.Min(r.Min(), v);
			double t2 = Math.Max(r.Max(), v);
			return (r.B <= r.T) ? new RangeD(t1, t2) : new RangeD(t2, t1);
		}
		// (範囲)拡大
		public static RangeD operator |(RangeD r1, RangeD r2) {
			double t1 = Math.Min(r1.Min(), r2.Min());
			double t2 = Math.Max(r1.Max(), r2.Max());
			return (r1.B <= r1.T) ? new RangeD(t1, t2) : new RangeD(t2, t1);
		}
		// (値)最小化
		public static RangeD operator &(RangeD r, double v) {
			double t1 = Math.Min(r.Max(), v);
			double t2 = Math.Max(r.Min(), v);
			return (r.B <= r.T) ? new RangeD(t1, t2) : new RangeD(t2, t1);
		}
		// (範囲)最小化
		public static RangeD operator &(RangeD r1, RangeD r2) {
			double t2 = Math.Max(r1.Min(), r2.Min());
			double t1 = Math.Min(r1.Max(), r2.Max());
			double t3 = Math.Min(t2, t1);
			double t4 = Math.Max(t2, t1);
			return (r1.B <= r1.T) ? new RangeD(t3, t4) : new RangeD(t4, t3);
		}

		// ======================================================================
		// メンバ関数
		// ======================================================================
		/// <summary>
		/// 差分を返す
		/// </summary>
		/// <returns></returns>
		public double Vector() => T - B;

		/// <summary>
		/// 小さい値を返す
		/// </summary>
		/// <returns></returns>
		public double Min() => B <= T ? B : T;

		/// <summary>
		/// 大きな値を返す
		/// </summary>
		/// <returns></returns>
		public double Max() => B <= T ? T : B;

		/// <summary>
		/// 中心を返す
		/// </summary>
		/// <returns></returns>
		public double Center() => (B + T) / 2.0;

		/// <summary>
		/// 長さを返す
		/// </summary>
		/// <returns></returns>
		public double Width() => Math.Abs(Vector());

		/// <summary>
		/// 向きを返す(-1, 0, 1)
		/// </summary>
		/// <returns></returns>
		public double Sign() => Math.Sign(Vector());

		/// <summary>
		/// 値を範囲内に収める
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public double Trim(double val) =>
			B <= T ? (val < B ? B : val > T ? T : val) : (val > B ? B : val < T ? T : val);

		/// <summary>
		/// 内部にあるか
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public bool IsInclude(double val) =>
			Vector() >= 0.0 ? (B <= val && val <= T) : (T <= val && val <= B);

		/// <summary>
		/// 内部にあるか(許容誤差あり)
		/// </summary>
		/// <param name="val"></param>
		/// <param name="eps"></param>
		/// <returns></returns>
		public bool IsInclude(double val, double eps)
			=> Min() - eps <= val && val <= Max() + eps;

		/// <summary>
		/// 内部にあるか
		/// </summary>
		/// <param name="range"></param>
		/// <returns></returns>
		public bool IsInclude(RangeD range) => 
			Min() <= range.Min() && range.Max() <= Max();

		/// <summary>
		/// 交差しているか
		/// </summary>
		/// <param name="range"></param>
		/// <returns></returns>
		public bool IsOverlap(RangeD range)
			=> IsInclude(range.Min()) || IsInclude(range.Max()) || range.IsInclude(this.Min()) || range.IsInclude(Max());

		/// <summary>
		/// ほぼ0か
		/// </summary>
		/// <returns></returns>
		public bool IsZeroWidth(double eps = 1e-14) => ValueD.IsZero(Vector(), eps);

		/// <summary>
		/// 値の始まり値から指定間隔離れた値
		/// </summary>
		/// <param name="bs"></param>
		/// <param name="step"></param>
		/// <returns></returns>
		public double InMinValue(double bs ,double step) {
			step = Math.Abs(step);
			if (ValueD.IsLeZero(step, 1e-14)) return -1.71e+308;
			double mi = Min();
			double v = bs;
			if (bs < mi) {
				v += step * (int)((mi - bs) / step);
				if (v < mi) {
					v += step;
				}
			} else { 
				v -= step * (int)((bs - mi) / step);
			}
			return ((v > Max())?mi:v);
		}

		/// <summary>
		/// 値の終わり値から指定間隔離れた値
		/// </summary>
		/// <param name="bs"></param>
		/// <param name="step"></param>
		/// <returns></returns>
		public double InMaxValue(double bs ,double step) {
			step = Math.Abs(step);
			if (ValueD.IsLeZero(step, 1e-14)) return -1.71e+308;
			double ma = Max();
			double v = bs;
			if (bs > ma) {
				v += step * (int)((ma - bs) / step);
				if (v > ma) {
					v -= step;
				}
			} else {
				v -= step * (int)((bs - ma) / step);
			}
			return ((v < Min()) ? ma : v);
		}

		/// <summary>
		/// 値を基準に比例拡大
		/// </summary>
		/// <param name="ratio"></param>
		/// <param name="val">基準値</param>
		/// <returns></returns>
		public RangeD Power(double ratio, double val) =>
			new((B - val) * ratio + val, (T - val) * ratio + val);

		/// <summary>
		/// 中心を基準に比例拡大
		/// </summary>
		/// <param name="ratio"></param>
		/// <returns></returns>
		public RangeD Power(double ratio) => Power(ratio,Center());

		/// <summary>
		/// 大小を正規化
		/// </summary>
		/// <returns></returns>
		public RangeD Abs() =>
			B <= T ? new(B, T) : new(T, B);

		/// <summary>
		/// 値を入れ替える
		/// </summary>
		/// <returns></returns>
		public RangeD Swap() => new(T, B);

		/// <summary>
		/// 小さい値を前にする
		/// </summary>
		/// <returns></returns>
		public RangeD Normarize()
		 => (B <= T) ? new RangeD(B, T) : new RangeD(T, B);

		/// <summary>
		/// 登録
		/// </summary>
		/// <param name="b"></param>
		/// <param name="t"></param>
		public void Set(double b, double t) {
			B = b;
			T = t;
		}

		/// <summary>
		/// リストから
		/// </summary>
		/// <param name="vec"></param>
		public void Set(List<double> vec) {
			B = 0;
			T = -1;
			int i = 0;
			while (i < vec.Count && vec[i] == -1.71e+308) ++i;
			if (i >= vec.Count) return;
			B = vec[i];
			T = vec[i];
			for (i = i + 1; i < vec.Count; ++i) {
				double v = vec[i];
				if (v != -1.71e+308) {
					if (v < B) B = v;
					if (v > T) T = v;
				}
			}
		}

		/// <summary>
		/// クリア
		/// </summary>
		public void Clear() => Set(0, 0);
	}
}
