/*
 * A rectangle with rounded corners. It has the same anchor, size, alignment, pen and brush fields
 * as Rectangle, plus CornerRadius, which Drawer scales by the X mapping. The same layer-driven
 * defaults apply: pen 0, and a brush taken from the layer.
 */
namespace Miterio.Zu {
	using Miterio.Draw;
	using Miterio.Geometry;

	/////////////////////////////////////////////////////////////////////////

	/// <summary>
	/// 図形：角丸矩形
	/// Property Bag
	/// </summary>
	public class RoundRectangle : ZuBase {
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
		public double CornerRadius {
			get; set;
		}
		public int PenNo {
			get; set;
		} = 0;
		public int BrushNo {
			get; set;
		} = DrawBase.UseLayerSettingNo;

		public override object Clone() {
			// The copy keeps position, size and radius. Pen, brush and alignments start from their
			// defaults.
			return new RoundRectangle(X, Y, Width, Height,CornerRadius);
		}

		public override Ezu FigKind() {
			return Ezu.RoundRectangle;
		}

		public override Range2D Bounds() {
			// The corner radius does not affect the bounds, which treat (X, Y) as the centre of
			// the full rectangle.
			return new Range2D(X - Width / 2, Y - Height / 2, X + Width / 2, Y + Height / 2);
		}


		public RoundRectangle() { }

		public RoundRectangle(double x, double y, double width, double height,double radius) {
			this.X = x;
			this.Y = y;
			this.Width = width;
			this.Height = height;
			this.CornerRadius = radius;
		}
	}
}
