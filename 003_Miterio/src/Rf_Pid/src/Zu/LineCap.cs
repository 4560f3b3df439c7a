/*
 * An arrowhead figure. Drawer draws two barbs of length Size at the segment's end point, each
 * turned 20 degrees from the line back toward the start.
 */
namespace Miterio.Zu {
	using Miterio.Geometry;

	/////////////////////////////////////////////////////////////////////////

	/// <summary>
	/// 図形：線端（矢印）
	/// Property Bag
	/// </summary>
	public class LineCap : ZuBase {
		public Lseg Lseg = new Lseg();
		/// <summary>
		/// This is the length of each barb in figure coordinates. It defaults to 10.
		/// </summary>
		public float Size {
			get; set;
		} = 10;
		public int PenNo {
			get; set;
		} = 0;

		public override object Clone() {
			// The copy keeps the segment but resets Size and PenNo to their defaults.
			return new LineCap(Lseg);
		}

		public override Ezu FigKind() {
			return Ezu.LineCap;
		}

		public override Range2D Bounds() {
			return Lseg.Bounds();
		}


		public LineCap() { }

		public LineCap(Lseg lseg) {
			this.Lseg = (Lseg)lseg.Clone();
		}
	}
}
