/*
 * A line segment figure with a pen number. Drawer draws it from the segment's start to its end
 * after resolving the pen through the layer. Bounds come from the segment.
 */
namespace Miterio.Zu {
	using Miterio.Geometry;

	/////////////////////////////////////////////////////////////////////////

	/// <summary>
	/// 図形：線分
	/// Property Bag
	/// </summary>
	public class Line : ZuBase {
		public Lseg Lseg = new Lseg();
		public int PenNo {
			get; set;
		} = 0;

		public override object Clone() {
			return new Line(Lseg);
		}

		public override Ezu FigKind() {
			return Ezu.Line;
		}

		public override Range2D Bounds() {
			return Lseg.Bounds();
		}


		public Line() { }

		public Line(Lseg lseg) {
			// The segment is cloned, so later changes to the caller's segment do not move this
			// figure.
			this.Lseg = (Lseg)lseg.Clone();
		}

		public Line(double sx,double sy,double ex,double ey) {
			Lseg.SetXY(sx, sy, ex, ey);
		}

	}
}
