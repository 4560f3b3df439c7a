/*
 * An open path given by a vertex list and a pen number. Drawer skips it entirely when the resolved
 * pen is negative.
 */
namespace Miterio.Zu {
	using Miterio.Geometry;

	/////////////////////////////////////////////////////////////////////////

	/// <summary>
	/// 図形：折れ線
	/// Property Bag
	/// </summary>
	public class Polyline : ZuBase {
		public Pos2AryD Poses = new Pos2AryD();
		public int PenNo {
			get; set;
		} = 0;

		public override object Clone() {
			return new Polyline(Poses);
		}

		public override Ezu FigKind() {
			return Ezu.Polyline;
		}

		public override Range2D Bounds() {
			return Poses.Bounds();
		}


		public Polyline() { }

		public Polyline(Pos2AryD poses) {
			// The vertex list is cloned, so the figure keeps its own copy.
			this.Poses = (Pos2AryD)poses.Clone();
		}
	}
}
