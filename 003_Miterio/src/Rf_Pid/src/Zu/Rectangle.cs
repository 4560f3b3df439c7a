/*
 * Holds a rectangle's anchor, size, alignments and pen and brush numbers. Drawer converts the
 * anchor to a top-left corner using the alignments before filling and outlining the shape. BrushNo
 * defaults to taking the layer's brush.
 */
namespace Miterio.Zu {
	using Miterio.Geometry;
	using Miterio.Draw;

	/////////////////////////////////////////////////////////////////////////

	/// <summary>
	/// 図形：矩形
	/// Property Bag
	/// </summary>
	public class Rectangle : ZuBase {
		public Ealignment Alignment;
		public Ealignment LineAlignment;

		public double X {
			get; set;
		}
		public double Y {
			get; set;
		}
		public double Width {
			get; set;
		}
		public double Height {
			get; set;
		}
		public int PenNo {
			get; set;
		} = 0;
		public int BrushNo {
			get; set;
		} = DrawBase.UseLayerSettingNo;

		public override object Clone() {
			// The copy carries only position and size. Pen, brush and alignments return to their
			// defaults.
			return new Rectangle(X, Y, Width, Height);
		}

		public override Ezu FigKind() {
			return Ezu.Rectangle;
		}

		public override Range2D Bounds() {
			// Treats (X, Y) as the centre: X=10 and Width=4 give 8 to 12 horizontally.
			return new Range2D(X - Width / 2, Y - Height / 2, X + Width / 2, Y + Height / 2);
		}


		public Rectangle() { }

		public Rectangle(double x, double y, double width, double height) {
			this.X = x;
			this.Y = y;
			this.Width = width;
			this.Height = height;
		}
	}
}
