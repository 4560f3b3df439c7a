/*
 * Holds a single-line text figure: caption, anchor position, font and colour numbers, and two
 * alignments that default to Center. Drawer passes the alignments to the device together with the
 * caption. Recoder creates these from DrawString calls.
 */
namespace Miterio.Zu {
	using Miterio.Draw;
	using Miterio.Geometry;

	/////////////////////////////////////////////////////////////////////////

	/// <summary>
	/// 図形：文字列
	/// Property Bag
	/// </summary>
	public class FigString : ZuBase {

		public string Caption {
			get; set;
		} = "";
		public double X{
			get; set;
                }
		public double Y {
			get; set;
		}
		public int FontNo {
			get; set;
		} = 0;
		public int FontColorNo {
			get; set;
		} = 0;
		public Ealignment Alignment {
			get; set;
		} = Ealignment.Center;
		public Ealignment LineAlignment {
			get; set;
		} = Ealignment.Center;

		public override object Clone() {
			// The copy keeps only the caption and position. Font, colour and alignment start from
			// their defaults.
			return new FigString(Caption, X, Y);
		}

		public override Ezu FigKind() {
			return Ezu.String;
		}

		public override Range2D Bounds() {
			// The bounds are a fixed 16-by-16 box around the anchor, whatever the caption length.
			return new Range2D(X - 8, Y - 8, X + 8, Y + 8);
		}


		public FigString() { }

		public FigString(string text, double x, double y) {
			this.Caption = text;
			this.X = x;
			this.Y = y;
		}
	}
}
