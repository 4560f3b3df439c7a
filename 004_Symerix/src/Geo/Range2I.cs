using System;

namespace Symerix
{
	/// <summary>
	/// 2次元の範囲クラス
	/// </summary>
	public class Range2I : ICloneable, IEquatable<Range2I>
	{
		public RangeI X { get; set; } = new();
		public RangeI Y { get; set; } = new();

		// ======================================================================
		// コンストラクタ
		// ======================================================================
		public Range2I() { }
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		public Range2I(RangeI x ,RangeI y) {
			Set( x ,y );
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="xo"></param>
		/// <param name="yo"></param>
		/// <param name="xf"></param>
		/// <param name="yf"></param>
		public Range2I(int xo ,int yo ,int xf ,int yf) {
			Set(xo, yo, xf, yf);
		}

		// -----------------------------------------------------------------------
		// ICloneable
		// -----------------------------------------------------------------------
		public object Clone() => this.MemberwiseClone();

		// -----------------------------------------------------------------------
		// IEquatable
		// -----------------------------------------------------------------------
		public bool Equals(Range2I range) {
			return X.Equals(range.X) && Y.Equals(range.Y);
		}
		public override bool Equals(object obj) {
			if (obj is Range2I rng) {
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
		public static Range2I operator *(Range2I r ,int v) {
			return new Range2I(r.X * v, r.Y * v);
		}
		public static Range2I operator /(Range2I r, int v) {
			return new Range2I(r.X / v, r.Y / v);
		}
		//和
		public static Range2I operator |( Range2I r1 ,Range2I r2 ) {
			return new Range2I(r1.X | r2.X ,r1.Y | r2.Y);
		}
		//積
		public static Range2I operator &(Range2I r1 ,Range2I r2) {
			return new Range2I(r1.X & r2.X ,r1.Y & r2.Y);
		}
		public bool IsZero() {
			return X.IsZeroWidth() || Y.IsZeroWidth();
		}

		/// <summary>
		/// 内部にあるか
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public bool IsInclude(int x ,int y) {
			return X.IsInclude(x) && Y.IsInclude(y);
		}
		
		/// <summary>
		/// 内部にあるか
		/// </summary>
		/// <param name="rng"></param>
		/// <returns></returns>
		public bool IsInclude(Range2I rng) {
			return X.IsInclude(rng.X) && Y.IsInclude(rng.Y);
		}

		/// <summary>
		/// 交差しているか
		/// </summary>
		/// <param name="rect"></param>
		/// <returns></returns>
		public bool IsOverlap(Range2I rect) {
			return X.IsOverlap(rect.X) && Y.IsOverlap(rect.Y);
		}

		/// <summary>
		/// クリア
		/// </summary>
		public void Clear() {
			X.Clear();Y.Clear();
		}

		/// <summary>
		/// 登録
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		public void Set(RangeI x ,RangeI y) {
			X = x;Y = y;
		}

		/// <summary>
		/// 登録
		/// </summary>
		/// <param name="xo"></param>
		/// <param name="yo"></param>
		/// <param name="xf"></param>
		/// <param name="yf"></param>
		public void Set(int xo ,int yo ,int xf ,int yf ) {
			X.Set( xo ,xf);
			Y.Set( yo, yf);
		}

		/// <summary>
		/// スワップ
		/// </summary>
		/// <returns></returns>
		public Range2I SwapX() {
			return new Range2I(X.Swap(), Y);
		}
		
		public Range2I SwapY() {
			return new Range2I(X, Y.Swap());
		}
	}
}
