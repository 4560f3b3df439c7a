using System;
namespace Symerix
{
	/// <summary>
	/// 座標
	/// </summary>
	public class Pos2I : ICloneable, IEquatable<Pos2I>
	{
		// ======================================================================
		// メンバ変数
		// ======================================================================
		public int X { get; set; } = 0;
		public int Y { get; set; } = 0;

		// ======================================================================
		// コンストラクタ
		// ======================================================================
		public Pos2I() { }
		public Pos2I(int x, int y)
		{
			X = x;
			Y = y;
		}

		// ======================================================================
		// IClone
		// ======================================================================
		public object Clone() => new Pos2I(X, Y);

		// ======================================================================
		// IEquatable
		// ======================================================================
		/// <summary>
		/// 自分と比較
		/// </summary>
		/// <param name="pos">座標</param>
		/// <returns>同一かどうか</returns>
		public bool Equals(Pos2I pos)
		{
			return (X == pos.X && Y == pos.Y);
		}
		/// <summary>
		/// 自分と比較
		/// </summary>
		/// <param name="obj">座標</param>
		/// <returns>同一かどうか</returns>
		public override bool Equals(object obj)
		 => obj is Pos2I && this.Equals((Pos2I)obj);
		/// <summary>
		/// ハッシュ値取得
		/// </summary>
		/// <returns>ハッシュ値</returns>
		public override int GetHashCode()
			=> unchecked(((859600377) * -1521134295 + this.X.GetHashCode()) * -1521134295 + this.Y.GetHashCode());

		// ======================================================================
		// ToString
		// ======================================================================
		/// <summary>
		/// 文字列取得
		/// </summary>
		public override string ToString() => X.ToString() + "," + Y.ToString();

		// ======================================================================
		// 演算子オーバーロード
		// ======================================================================
		/// <summary>
		/// 演算子
		/// </summary>
		/// <param name="p1"></param>
		/// <param name="p2"></param>
		/// <returns></returns>
		public static Pos2I operator +(Pos2I p1, Pos2I p2)
		 => new(p1.X + p2.X, p1.Y + p2.Y);

		/// <summary>
		/// 演算子
		/// </summary>
		/// <param name="p1"></param>
		/// <param name="p2"></param>
		/// <returns></returns>
		public static Pos2I operator -(Pos2I p1, Pos2I p2)
		 => new(p1.X - p2.X, p1.Y - p2.Y);

		/// <summary>
		/// 演算子
		/// </summary>
		/// <param name="pos"></param>
		/// <param name="val"></param>
		/// <returns></returns>
		public static Pos2I operator *(Pos2I pos, int val)
			=> new(pos.X * val, pos.Y * val);

		/// <summary>
		/// 演算子
		/// </summary>
		/// <param name="pos"></param>
		/// <param name="val"></param>
		/// <returns></returns>
		public static Pos2I operator /(Pos2I pos, int val)
			=> new(pos.X / val, pos.Y / val);

		// ======================================================================
		// メンバ関数
		// ======================================================================
		/// <summary>
		/// 0かどうか
		/// </summary>
		/// <returns>0</returns>
		public bool IsZero()
		 => (X == 0 && Y == 0);

		/// <summary>
		/// 座標と等しいかどうか
		/// </summary>
		/// <param name="pos"></param>
		/// <param name="eps"></param>
		/// <returns></returns>
		public bool IsEq(Pos2I pos, int eps = 0)
		 => Math.Abs(X - pos.X) <= eps && Math.Abs(Y - pos.Y) <= eps;

		/// <summary>
		/// 原点からの距離
		/// </summary>
		/// <returns></returns>
		public double Distance() => Math.Sqrt((double)(X * X + Y * Y));

		/// <summary>
		/// 座標との距離
		/// </summary>
		/// <param name="pos">座標</param>
		/// <returns></returns>
		public double Distance(Pos2I pos)
		{
			int dx = X - pos.X, dy = Y - pos.Y;
			return Math.Sqrt((double)(dx * dx + dy * dy));
		}

		/// <summary>
		/// 座標までの角度を返す(0～2Pi)
		/// </summary>
		/// <returns></returns>
		public double Angle() => Y >= 0 ? Math.Atan2(Y, X) : 2 * Math.PI + Math.Atan2(Y, X);

		/// <summary>
		/// 座標までの角度を返す(0～2Pi)
		/// </summary>
		/// <param name="pos"></param>
		/// <returns></returns>
		public double Angle(Pos2I pos) => (pos - this).Angle();

		/// <summary>
		/// 0～8の象限 0:原点, 1:第１象限(角度0～Pi/2), 2:第２象限(Pi/2～Pi) 
		/// 3:第３象限(Pi～Pi*3/2), 4:第４象限(Pi*3/2～Pi*2), 
		/// 5～8は軸上の座標 5:X軸上(X>0), 6:Y軸上(Y>0),
		///  7:X軸上(X<0), 8:Y軸上(Y<0)
		/// </summary>
		/// <returns></returns>
		public int Quadrant()
		{
			if (X == 0)
			{
				if (Y > 0)
					return 6;
				else if (Y < 0)
					return 8;
				return 0;
			}
			else if (Y == 0)
			{
				return X > 0 ? 5 : 7;
			}
			else if (X > 0)
			{
				return Y > 0 ? 1 : 4;
			}
			else
			{
				return Y > 0 ? 2 : 3;
			}
		}

		/// <summary>
		/// 4方向のどの方向にあるか
		/// </summary>
		/// <returns></returns>
		public EDir Direction()
		{
			if (X == 0 && Y == 0)
				return EDir.Origin;
			if (Math.Abs(X) >= Math.Abs(Y))
			{
				return X > 0 ? EDir.Right : EDir.Left;
			}
			else
			{
				return Y > 0 ? EDir.Up : EDir.Down;
			}
		}

		/// <summary>
		/// 内積
		/// </summary>
		/// <param name="pos"></param>
		/// <returns></returns>
		public int Dot(Pos2I pos)
		 => X * pos.X + Y * pos.Y;

		/// <summary>
		/// 外積
		/// </summary>
		/// <param name="pos"></param>
		/// <returns></returns>
		public int Cross(Pos2I pos) => X * pos.Y - Y * pos.X;


		/// <summary>
		/// x,yを登録
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		public void SetXY(int x, int y)
		{
			X = x;
			Y = y;
		}

		/// <summary>
		/// 原点に戻す
		/// </summary>
		public void Clear() => SetXY(0, 0);

		public Pos2D CastToDouble() => new(X, Y);
		public Pos2F CastToFloat() => new(X, Y);
	}
}
