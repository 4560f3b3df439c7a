using System;
namespace Symerix
{
	/// <summary>
	/// 座標
	/// </summary>
	public class Pos2D : ICloneable, IEquatable<Pos2D>
	{
		// ======================================================================
		// メンバ変数
		// ======================================================================
		public double X { get; set; } = 0;
		public double Y { get; set; } = 0;

		// ======================================================================
		// コンストラクタ
		// ======================================================================
		public Pos2D() { }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="x">横座標</param>
		/// <param name="y">縦座標</param>
		public Pos2D(double x, double y)
		{
			X = x;
			Y = y;
		}

		// ======================================================================
		// IClone
		// ======================================================================
		public object Clone() => this.MemberwiseClone();

		// ======================================================================
		// IEquatable
		// ======================================================================
		/// <summary>
		/// 自分と比較
		/// </summary>
		/// <param name="pos">座標</param>
		/// <returns>同一かどうか</returns>
		public bool Equals(Pos2D pos)
		{
			return (X == pos.X && Y == pos.Y);
		}
		/// <summary>
		/// 自分と比較
		/// </summary>
		/// <param name="obj">座標</param>
		/// <returns>同一かどうか</returns>
		public override bool Equals(object obj)
		 => obj is Pos2D && this.Equals((Pos2D)obj);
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
		public static Pos2D operator +(Pos2D p1, Pos2D p2)
		 => new(p1.X + p2.X, p1.Y + p2.Y);

		/// <summary>
		/// 演算子
		/// </summary>
		/// <param name="p1"></param>
		/// <param name="p2"></param>
		/// <returns></returns>
		public static Pos2D operator -(Pos2D p1, Pos2D p2)
		 => new(p1.X - p2.X, p1.Y - p2.Y);

		/// <summary>
		/// 演算子
		/// </summary>
		/// <param name="pos"></param>
		/// <param name="val"></param>
		/// <returns></returns>
		public static Pos2D operator *(Pos2D pos, double val)
			=> new(pos.X * val, pos.Y * val);

		/// <summary>
		/// 演算子
		/// </summary>
		/// <param name="pos"></param>
		/// <param name="val"></param>
		/// <returns></returns>
		public static Pos2D operator /(Pos2D pos, double val)
			=> new(pos.X / val, pos.Y / val);

		// ======================================================================
		// メンバ関数
		// ======================================================================
		/// <summary>
		/// 0かどうか
		/// </summary>
		/// <param name="eps">許容誤差</param>
		/// <returns>0</returns>
		public bool IsZero(double eps = 1e-14)
		 => Math.Abs(X) <= eps && Math.Abs(Y) <= eps;

		/// <summary>
		/// 座標と等しいかどうか
		/// </summary>
		/// <param name="pos"></param>
		/// <param name="eps"></param>
		/// <returns></returns>
		public bool IsEq(Pos2D pos, double eps = 1e-14)
		 => Math.Abs(X - pos.X) <= eps && Math.Abs(Y - pos.Y) <= eps;


		/// <summary>
		/// 原点からの距離
		/// </summary>
		/// <returns></returns>
		public double Distance() => Math.Sqrt(X * X + Y * Y);

		/// <summary>
		/// 座標との距離
		/// </summary>
		/// <param name="pos"></param>
		/// <returns></returns>
		public double Distance(Pos2D pos)
		{
			double dx = X - pos.X, dy = Y - pos.Y;
			return Math.Sqrt(dx * dx + dy * dy);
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
		public double Angle(Pos2D pos) => (pos - this).Angle();

		/// <summary>
		/// 0～8の象限 0:原点, 1:第１象限(角度0～Pi/2), 2:第２象限(Pi/2～Pi) 
		/// 3:第３象限(Pi～Pi*3/2), 4:第４象限(Pi*3/2～Pi*2), 
		/// 5～8は軸上の座標 5:X軸上(X>0), 6:Y軸上(Y>0),
		///  7:X軸上(X<0), 8:Y軸上(Y<0)
		/// </summary>
		/// <returns></returns>
		public int Quadrant()
		{
			if (X == 0.0)
			{
				if (Y > 0.0)
					return 6;
				else if (Y < 0.0)
					return 8;
				return 0;
			}
			else if (Y == 0.0)
			{
				return X > 0.0 ? 5 : 7;
			}
			else if (X > 0.0) 
			{
				return Y > 0.0 ? 1 : 4;
			}
			else
			{
				return Y > 0.0 ? 2 : 3;
			}
		}

		/// <summary>
		/// 4方向のどの方向にあるか
		/// </summary>
		/// <returns></returns>
		public EDir Direction()
		{
			if (X == 0.0 && Y == 0.0)
				return EDir.Origin;
			if (Math.Abs(X) >= Math.Abs(Y)) 
			{
				return X > 0.0 ? EDir.Right : EDir.Left;
			}
			else
			{
				return Y > 0.0 ? EDir.Up : EDir.Down;
			}
		}

		/// <summary>
		/// 内積
		/// </summary>
		/// <param name="pos"></param>
		/// <returns></returns>
		public double Dot(Pos2D pos)
		 => X * pos.X + Y * pos.Y;

		/// <summary>
		/// 外積
		/// </summary>
		/// <param name="pos"></param>
		/// <returns></returns>
		public double Cross(Pos2D pos) => X * pos.Y - Y * pos.X;

		/// <summary>
		/// 原点に戻す
		/// </summary>
		public void Clear() => SetXY(0.0, 0.0);

		/// <summary>
		/// X,Yを登録
		/// </summary>
		/// <param name="pos"></param>
		public void Set(Pos2D pos)
		{
			X = pos.X;
			Y = pos.Y;
		}

		/// <summary>
		/// X,Yを指定
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		public void SetXY(double x, double y)
		{
			X = x;
			Y = y;
		}

		/// <summary>
		/// 距離と角度を指定
		/// </summary>
		/// <param name="distance"></param>
		/// <param name="angle"></param>
		public void SetPolar(double distance, double angle)
		 => SetXY(distance * Math.Cos(angle), distance * Math.Sin(angle));

		/// <summary>
		/// 長さを指定
		/// </summary>
		/// <param name="tolen"></param>
		public void SetDistance(double tolen)
		{
			double org = Distance();
			if (ValueD.IsLeZero(org, 1e-14))
			{
				Clear();
			}
			else
			{
				X = X * tolen / org;
				Y = Y * tolen / org;
			}
		}

		/// <summary>
		/// 角度を登録
		/// </summary>
		/// <param name="angle"></param>
		public void SetAngle(double angle)
		{
			double d = Distance();
			X = d * Math.Cos(angle);
			Y = d * Math.Sin(angle);
		}

		/// <summary>
		/// 単位ベクトルを返す
		/// </summary>
		/// <returns></returns>
		public Pos2D Unit()
		{
			double len = Distance();
			return ValueD.IsLeZero(len, 1e-14) ? new(1, 0) : new(X / len, Y / len);
		}

		/// <summary>
		/// 回転させる
		/// </summary>
		/// <param name="angle"></param>
		/// <returns></returns>
		public Pos2D Rotate(double angle)
		{
			double cs = Math.Cos(angle), sn = Math.Sin(angle);
			return new Pos2D(X * cs - Y * sn, X * sn + Y * cs);
		}

		public Pos2F CastToFloat() => new((float)X, (float)Y);
		public Pos2I CastTypeInt() => new((int)X, (int)Y);
	}
}
