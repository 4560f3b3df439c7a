/*
 * A closed shape given by a vertex list, with pen and brush numbers. Drawer fills it when the
 * resolved brush is non-negative and outlines it when the pen is non-negative.
 */
namespace Miterio.Zu {
	using Miterio.Geometry;

	/////////////////////////////////////////////////////////////////////////

	/// <summary>
	/// 図形：多角形
	/// Property Bag
	/// </summary>
	public class Polygon : ZuBase {
		public Pos2AryD Poses = new Pos2AryD();
		public int PenNo {
			get; set;
		} = 0;
		public int BrushNo {
			get; set;
		} = DrawBase.UseLayerSettingNo;

		public override object Clone() {
			return new Polygon(Poses);
		}

		public override Ezu FigKind() {
			return Ezu.Polygon;
		}

		public override Range2D Bounds() {
			return Poses.Bounds();
		}


		public Polygon() { }

		public Polygon(Pos2AryD poses) {
			// The vertex list is cloned, so later edits to the caller's list do not change the
			// figure.
			this.Poses = (Pos2AryD)poses.Clone();
		}
	}
}
