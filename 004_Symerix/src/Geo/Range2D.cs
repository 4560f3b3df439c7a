using System;

namespace Symerix
{
	/// <summary>
	/// 2次元の範囲クラス
	/// </summary>
	public class Range2D : ICloneable, IEquatable<Range2D>
	{
		public RangeD X { get; set; } = new();
		public RangeD Y { get; set; } = new();
		// ======================================================================
		// コンストラクタ
		// ======================================================================
		public Range2D() { }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		public Range2D( RangeD x ,RangeD y) {
			Set( x ,y );
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="xo"></param>
		/// <param name="yo"></param>
		/// <param name="xf"></param>
		/// <param name="yf"></param>
		public Range2D( double xo ,double yo ,double xf ,double yf ) {
			Set(xo, yo, xf, yf);
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="p0"></param>
		/// <param name="p1"></param>
		public Range2D( Pos2D p0 ,Pos2D p1 ) {
			Set( p0.X ,p0.Y ,p1.X ,p1.Y );
		}

		// -----------------------------------------------------------------------
		// ICloneable
		// -----------------------------------------------------------------------
		public object Clone() => this.MemberwiseClone();

		// -----------------------------------------------------------------------
		// IEquatable
		// -----------------------------------------------------------------------
		public bool Equals(Range2D range) {
			return (X.Equals(range.X) && Y.Equals(range.Y));
		}
		public override bool Equals(object obj) {
			if (obj is Range2D rng) {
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
		public static Range2D operator *(Range2D r, double v) {
			return new Range2D(r.X * v, r.Y * v);
		}
		public static Range2D operator /(Range2D r, double v) {
			return new Range2D(r.X / v, r.Y / v);
		}
		//和
		public static Range2D operator |(Range2D r1, Range2D r2) {
			return new Range2D(r1.X | r2.X, r1.Y | r2.Y);
		}
		//積
		public static Range2D operator &(Range2D r1, Range2D r2) {
			return new Range2D(r1.X & r2.X, r1.Y & r2.Y);
		}
		//拡大
		public static Range2D operator |(Range2D r, Pos2D p) {
			return new Range2D(r.X | p.X, r.Y | p.Y);
		}

		/// <summary>
		/// 幅が0か
		/// </summary>
		/// <returns></returns>
		public bool IsZero() {
			return X.IsZeroWidth(1e-14) || Y.IsZeroWidth(1e-14);
		}

		/// <summary>
		/// 短い方の長さ
		/// </summary>
		/// <returns></returns>
		public double ShortWidth() {
			return X.Width() <= Y.Width() ? X.Width() : Y.Width();
		}

		/// <summary>
		/// 長い方の長さ
		/// </summary>
		/// <returns></returns>
		public double LongWidth() {
			return X.Width() <= Y.Width() ? Y.Width() : X.Width();
		}

		/// <summary>
		/// 中心座標
		/// </summary>
		/// <returns></returns>
		public Pos2D Center() {
			return new Pos2D(X.Center(), Y.Center());
		}

		/// <summary>
		/// 切り捨て
		/// </summary>
		/// <param name="pos"></param>
		/// <returns></returns>
		public Pos2D Trim(Pos2D pos) {
			return new Pos2D(X.Trim(pos.X), Y.Trim(pos.Y));
		}

		/// <summary>
		/// 内部にあるか
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public bool IsInclude(double x, double y) {
			return X.IsInclude(x) && Y.IsInclude(y);
		}

		/// <summary>
		/// 内部にあるか
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="eps"></param>
		/// <returns></returns>
		public bool IsInclude(double x, double y, double eps) {
			return X.IsInclude(x, eps) && Y.IsInclude(y, eps);
		}

		/// <summary>
		/// 内部にあるか
		/// </summary>
		/// <param name="rng"></param>
		/// <returns></returns>
		public bool IsInclude(Range2D rng) {
			return X.IsInclude(rng.X) && Y.IsInclude(rng.Y);
		}

		/// <summary>
		/// 交差しているか
		/// </summary>
		/// <param name="rect"></param>
		/// <returns></returns>
		public bool IsOverlap(Range2D rect) {
			return X.IsOverlap(rect.X) && Y.IsOverlap(rect.Y);
		}

		/// <summary>
		/// 縦横比
		/// </summary>
		/// <returns></returns>
		public double AspectRatio() {
			double v = Y.Width();
			return v <= 0 ? 0 : (double)(X.Width() / Y.Width());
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
		public void Set(RangeD x, RangeD y) {
			X = x; Y = y;
		}

		/// <summary>
		/// 登録
		/// </summary>
		/// <param name="xo"></param>
		/// <param name="yo"></param>
		/// <param name="xf"></param>
		/// <param name="yf"></param>
		public void Set(double xo, double yo, double xf, double yf) {
			X.Set(xo, xf);
			Y.Set(yo, yf);
		}

		/// <summary>
		/// パワー
		/// </summary>
		/// <param name="ratio"></param>
		/// <returns></returns>
		public Range2D Power(double ratio, Pos2D pos) {
			return new(X.Power(ratio, pos.X), Y.Power(ratio, pos.Y));
		}
		public Range2D PowerX(double ratio, double centerX) {
			return new Range2D(X.Power(ratio, centerX), Y);
		}
		public Range2D PowerY(double ratio, double centerY) {
			return new Range2D(X, Y.Power(ratio, centerY));
		}
		public Range2D Power(double ratio) {
			return new Range2D(X.Power(ratio), Y.Power(ratio));
		}
		public Range2D PowerX(double ratio) {
			return new Range2D(X.Power(ratio), Y);
		}
		public Range2D PowerY(double ratio) {
			return new Range2D(X, Y.Power(ratio));
		}

		/// <summary>
		/// スワップ
		/// </summary>
		/// <returns></returns>
		public Range2D SwapX() {
			return new Range2D(X.Swap(), Y);
		}

		public Range2D SwapY() {
			return new Range2D(X, Y.Swap());
		}
		public void NormarizeX() {
			this.X = this.X.Normarize();
		}
	}
}
