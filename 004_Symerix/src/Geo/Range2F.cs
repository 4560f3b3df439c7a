using System;

namespace Symerix
{
	/// <summary>
	/// 2次元の範囲クラス
	/// </summary>
	public class Range2F : ICloneable, IEquatable<Range2F>
	{
		public RangeF X { get; set; } = new();
		public RangeF Y { get; set; } = new();

		// ======================================================================
		// コンストラクタ
		// ======================================================================
		public Range2F() { }
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		public Range2F(RangeF x, RangeF y) {
			Set(x, y);
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="xo"></param>
		/// <param name="yo"></param>
		/// <param name="xf"></param>
		/// <param name="yf"></param>
		public Range2F(float xo, float yo, float xf, float yf) {
			Set(xo, yo, xf, yf);
		}

		// -----------------------------------------------------------------------
		// ICloneable
		// -----------------------------------------------------------------------
		public object Clone() => this.MemberwiseClone();

		// -----------------------------------------------------------------------
		// IEquatable
		// -----------------------------------------------------------------------
		public bool Equals(Range2F range) {
			return (X.Equals(range.X) && Y.Equals(range.Y));
		}
		public override bool Equals(object obj) {
			if (obj is Range2F rng) {
				return (Equals(rng));
			}
			return false;
		}
		public override int GetHashCode()
			=> unchecked(((859600377) * -1521134295 + X.GetHashCode()) * -1521134295 + Y.GetHashCode());

		// ======================================================================
		// ToString
		// ======================================================================
		public override string ToString() {
			return (X.ToString() + "," + Y.ToString());
		}

		// ======================================================================
		// 演算子オーバーロード
		// ======================================================================
		public static Range2F operator *(Range2F r, float v) {
			return new Range2F(r.X * v, r.Y * v);
		}
		public static Range2F operator /(Range2F r, float v) {
			return new Range2F(r.X / v, r.Y / v);
		}
		//和
		public static Range2F operator |(Range2F r1, Range2F r2) {
			return new Range2F(r1.X | r2.X, r1.Y | r2.Y);
		}
		//積
		public static Range2F operator &(Range2F r1, Range2F r2) {
			return new Range2F(r1.X & r2.X, r1.Y & r2.Y);
		}
		//拡大
		public static Range2F operator |(Range2F r, Pos2F p) {
			return new Range2F(r.X | p.X, r.Y | p.Y);
		}

		/// <summary>
		/// 幅が0か
		/// </summary>
		/// <returns></returns>
		public bool IsZero() {
			return X.IsZeroWidth(1e-14f) || Y.IsZeroWidth(1e-14f);
		}

		/// <summary>
		/// 短い方の長さ
		/// </summary>
		/// <returns></returns>
		public float ShortWidth() {
			return X.Width() <= Y.Width() ? X.Width() : Y.Width();
		}

		/// <summary>
		/// 長い方の長さ
		/// </summary>
		/// <returns></returns>
		public float LongWidth() {
			return X.Width() <= Y.Width() ? Y.Width() : X.Width();
		}

		/// <summary>
		/// 中心座標
		/// </summary>
		/// <returns></returns>
		public Pos2F Center() {
			return new Pos2F(X.Center(), Y.Center());
		}

		/// <summary>
		/// 切り捨て
		/// </summary>
		/// <param name="pos"></param>
		/// <returns></returns>
		public Pos2F Trim(Pos2F pos) {
			return new Pos2F(X.Trim(pos.X), Y.Trim(pos.Y));
		}

		/// <summary>
		/// 内部にあるか
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public bool IsInclude(float x, float y) {
			return X.IsInclude(x) && Y.IsInclude(y);
		}

		/// <summary>
		/// 内部にあるか
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="eps"></param>
		/// <returns></returns>
		public bool IsInclude(float x, float y, float eps) {
			return X.IsInclude(x, eps) && Y.IsInclude(y, eps);
		}

		/// <summary>
		/// 内部にあるか
		/// </summary>
		/// <param name="rng"></param>
		/// <returns></returns>
		public bool IsInclude(Range2F rng) {
			return X.IsInclude(rng.X) && Y.IsInclude(rng.Y);
		}

		/// <summary>
		/// 交差しているか
		/// </summary>
		/// <param name="rect"></param>
		/// <returns></returns>
		public bool IsOverlap(Range2F rect) {
			return X.IsOverlap(rect.X) && Y.IsOverlap(rect.Y);
		}

		/// <summary>
		/// 縦横比
		/// </summary>
		/// <returns></returns>
		public float AspectRatio() {
			float v = Y.Width();
			return v <= 0 ? 0 : (float)(X.Width() / Y.Width());
		}

		/// <summary>
		/// クリア
		/// </summary>
		public void Clear() {
			X.Clear();
			Y.Clear();
		}

		/// <summary>
		/// 登録
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		public void Set(RangeF x, RangeF y) {
			X = x; Y = y;
		}

		/// <summary>
		/// 登録
		/// </summary>
		/// <param name="xo"></param>
		/// <param name="yo"></param>
		/// <param name="xf"></param>
		/// <param name="yf"></param>
		public void Set(float xo, float yo, float xf, float yf) {
			X.Set(xo, xf);
			Y.Set(yo, yf);
		}

		/// <summary>
		/// スワップ
		/// </summary>
		/// <returns></returns>
		public Range2F SwapX() {
			return new Range2F(X.Swap(), Y);
		}

		public Range2F SwapY() {
			return new Range2F(X, Y.Swap());
		}
	}
}
