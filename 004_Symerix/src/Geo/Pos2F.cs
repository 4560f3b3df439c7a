using System;
namespace Symerix
{
	/// <summary>
	/// 座標
	/// </summary>
	public class Pos2F : ICloneable, IEquatable<Pos2F>
	{
		// ======================================================================
		// メンバ変数
		// ======================================================================
		public float X { get; set; } = 0;
		public float Y { get; set; } = 0;

		// ======================================================================
		// コンストラクタ
		// ======================================================================
		public Pos2F() { }
		public Pos2F(float x, float y)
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
		public bool Equals(Pos2F pos)
		 => (this.X == pos.X && this.Y == pos.Y);

		/// <summary>
		/// 自分と比較
		/// </summary>
		/// <param name="obj">座標</param>
		/// <returns>同一かどうか</returns>
		public override bool Equals(object obj)
		 => obj is Pos2F && this.Equals((Pos2F)obj);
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
		public static Pos2F operator +(Pos2F p1, Pos2F p2)
		 => new(p1.X + p2.X, p1.Y + p2.Y);

		/// <summary>
		/// 演算子
		/// </summary>
		/// <param name="p1"></param>
		/// <param name="p2"></param>
		/// <returns></returns>
		public static Pos2F operator -(Pos2F p1, Pos2F p2)
		 => new(p1.X - p2.X, p1.Y - p2.Y);

		/// <summary>
		/// 演算子
		/// </summary>
		/// <param name="pos"></param>
		/// <param name="val"></param>
		/// <returns></returns>
		public static Pos2F operator *(Pos2F pos, float val)
			=> new(pos.X * val, pos.Y * val);

		/// <summary>
		/// 演算子
		/// </summary>
		/// <param name="pos"></param>
		/// <param name="val"></param>
		/// <returns></returns>
		public static Pos2F operator /(Pos2F pos, float val)
			=> new(pos.X / val, pos.Y / val);

		// ======================================================================
		// メンバ関数
		// ======================================================================
		/// <summary>
		/// 0かどうか
		/// </summary>
		/// <param name="eps">許容誤差</param>
		/// <returns>0</returns>
		public bool IsZero(float eps = 1e-14f)
		 => Math.Abs(X) <= eps && Math.Abs(Y) <= eps;

		/// <summary>
		/// 座標と等しいかどうか
		/// </summary>
		/// <param name="pos"></param>
		/// <param name="eps"></param>
		/// <returns></returns>
		public bool IsEq(Pos2F pos, float eps = 1e-14f)
		 => Math.Abs(X - pos.X) <= eps && Math.Abs(Y - pos.Y) <= eps;


		/// <summary>
		/// 原点からの距離
		/// </summary>
		/// <returns></returns>
		public double Distance() => Math.Sqrt(X * X + Y * Y);

		/// <summary>
		/// 座標との距離
		/// </summary>
		/// <param name="pos">座標</param>
		/// <returns></returns>
		public double Distance(Pos2F pos)
		{
			float dx = this.X - pos.X, dy = this.Y - pos.Y;
			return Math.Sqrt(dx * dx + dy * dy);
		}

		/// <summary>
		/// 座標までの角度を返す(0～2Pi)
		/// </summary>
		/// <returns></returns>
		public double Angle() => this.Y >= 0 ? Math.Atan2(this.Y, this.X) : 2 * Math.PI + Math.Atan2(this.Y, this.X);

		/// <summary>
		/// 座標までの角度を返す(0～2Pi)
		/// </summary>
		/// <param name="pos"></param>
		/// <returns></returns>
		public double Angle(Pos2F pos) => (pos - this).Angle();

		/// <summary>
		/// 0～8の象限 0:原点, 1:第１象限(角度0～Pi/2), 2:第２象限(Pi/2～Pi) 
		/// 3:第３象限(Pi～Pi*3/2), 4:第４象限(Pi*3/2～Pi*2), 
		/// 5～8は軸上の座標 5:X軸上(X>0), 6:Y軸上(Y>0),
		///  7:X軸上(X<0), 8:Y軸上(Y<0)
		/// </summary>
		/// <returns></returns>
		public int Quadrant()
		{
			if (this.X == 0.0)
			{
				if (this.Y > 0.0)
					return(6);
				else if (this.Y < 0.0)
					return(8);
				else
					return(0);
			}
			else if (this.Y == 0.0)
			{
				return (this.X > 0.0) ? 5 : 7;
			}
			else if (this.X > 0.0) 
			{
				return (this.Y > 0.0) ? 1 : 4;
			}
			else
			{
				return (this.Y > 0.0) ? 2 : 3;
			}
		}

		/// <summary>
		/// 4方向のどの方向にあるか
		/// </summary>
		/// <returns></returns>
		public EDir Direction()
		{
			if (this.X == 0.0 && this.Y == 0.0)
				return (EDir.Origin);
			if (Math.Abs(this.X) >= Math.Abs(this.Y)) 
			{
				return (this.X > 0.0) ? EDir.Right : EDir.Left;
			}
			else
			{
				return (this.Y > 0.0) ? EDir.Up : EDir.Down;
			}
		}


		/// <summary>
		/// 内積
		/// </summary>
		/// <param name="pos"></param>
		/// <returns></returns>
		public float Dot(Pos2F pos) => this.X * pos.X + this.Y * pos.Y;

		/// <summary>
		/// 外積
		/// </summary>
		/// <param name="pos"></param>
		/// <returns></returns>
		public float Cross(Pos2F pos) => (this.X * pos.Y - this.Y * pos.X);

		/// <summary>
		/// x,yを登録
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		public void SetXY(float x, float y)
		{
			this.X = x;
			this.Y = y;
		}

		/// <summary>
		/// 原点に戻す
		/// </summary>
		public void Clear() => SetXY(0.0f, 0.0f);

		public Pos2D CastToDouble() => new(this.X, this.Y);
	}
}
