/*
 * A single-point figure with a pen number. Its bounds have zero width and height at the point.
 */
namespace Miterio.Zu {
	using Miterio.Geometry;

	/////////////////////////////////////////////////////////////////////////

	/// <summary>
	/// 図形：点
	/// Property Bag
	/// </summary>
	public class Point : ZuBase {
		public Pos2D Pos = new Pos2D();
		public int PenNo {
			get; set;
		} = 0;

		public override object Clone() {
			return new Point(Pos);
		}

		public override Ezu FigKind() {
			return Ezu.Point;
		}

		public override Range2D Bounds() {
			return new Range2D(Pos.X, Pos.Y, Pos.X, Pos.Y);
		}


		public Point() { }

		public Point(Pos2D pos) {
			// The position is cloned, so the figure does not share the caller's Pos2D.
			this.Pos = (Pos2D)pos.Clone();
		}
	}
}
