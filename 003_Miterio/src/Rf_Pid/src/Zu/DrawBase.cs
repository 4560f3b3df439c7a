namespace Miterio.Zu {
	using Miterio.Geometry;
	using Miterio.Draw;

	public abstract class DrawBase {
		public const int UseLayerSettingNo = -1;

		/// <summary>turn off resource no</summary>
		public const int OFF_RES = -1000;


		/// <summary>
		/// 点の形状で描画する
		/// </summary>
		public abstract void Point(Pos2D pos);

		/// <summary>
		/// 線分の形状で描画する
		/// </summary>
		public abstract void Line(Pos2D sp, Pos2D ep);

		/// <summary>
		/// 長方形の形状で描画する
		/// </summary>
		public abstract void Rectangle(Pos2D lt, double width, double height);

		/// <summary>
		/// 角丸長方形の形状で描画する
		/// </summary>
		public abstract void RoundRectangle(Pos2D lt, double width, double height, double cornerR);

		/// <summary>
		/// 楕円の形状で描画する
		/// </summary>
		public abstract void Ellipse(Pos2D lt, double width, double height);

		/// <summary>
		/// 折れ線の形状で描画する
		/// </summary>
		public abstract void Polyline(Pos2AryD poses);

		/// <summary>
		/// 多角形の形状で描画する
		/// </summary>
		public abstract void Polygon(Pos2AryD poses);

		/// <summary>
		/// 文字列(点からの長さ一定)の形状で描画する
		/// </summary>
		public abstract void DrawString(string txt, Pos2D pos);

		/// <summary>
		/// 文字列(点からの面積一定)の形状で描画する
		/// </summary>
		public abstract void DrawText(string txt, Pos2D pos, double width = 0);

		/// <summary>
		/// 文字列(点からの面積一定)の形状で描画する
		/// </summary>
		public abstract void DrawTextV(string txt, Pos2D pos, double height = 0);


		/// <summary>
		/// 線 の属性No
		/// </summary>
		public virtual int PenNo {
			get;
			set;
		}

		/// <summary>
		/// 面 の属性No
		/// </summary>
		public virtual int BrushNo {
			get;
			set;
		}

		/// <summary>
		/// 文字属性(フォント)No
		/// </summary>
		public virtual int FontNo {
			get;
			set;
		}

		/// <summary>
		/// 文字色（フォント色）
		/// </summary>
		public virtual int TextColorNo {
			get;
			set;
		}

		/// <summary>
		/// 配置設定
		/// </summary>
		public virtual Ealignment Alignment {
			get;
			set;
		}
		/// <summary>
		/// 配置設定
		/// </summary>
		public virtual Ealignment LineAlignment {
			get;
			set;
		}


	}

}
