/*
 * Captures drawing calls as figures instead of painting them. Each primitive builds the matching
 * figure from its arguments and the current pen, brush, font, colour and alignment settings held
 * by the base class, then appends it to layer LayerNo of the Document given to the constructor.
 * The resulting document can later be rendered by Drawer. CreateResourceInfoForSVG separately
 * builds a fixed table of colours, brushes, pens and fonts.
 */
using Miterio.Draw;
using Miterio.Geometry;

namespace Miterio.Zu {
	/// <summary>
	/// 描画データ記録機
	/// </summary>
	public class Recoder : DrawBase {
		/// <summary>
		/// SVGデータ出力向け資源情報の生成
		/// </summary>
		public static ResourceInfo CreateResourceInfoForSVG() {
			var res = new ResourceInfo();

			// The colour list is rebuilt with eight colours whose components are each 0 or 1, and
			// the brushes are derived from those colours in the same order.
			res.UnitSize.Set(18, 18);
			res.Colors.Clear();
			res.Colors.Add(new ColorInfo(0, 0, 0));//黒
			res.Colors.Add(new ColorInfo(0, 0, 1));//青
			res.Colors.Add(new ColorInfo(1, 0, 0));//赤
			res.Colors.Add(new ColorInfo(1, 0, 1));//マゼンダ
			res.Colors.Add(new ColorInfo(0, 1, 0));//緑
			res.Colors.Add(new ColorInfo(0, 1, 1));//シアン（水）
			res.Colors.Add(new ColorInfo(1, 1, 0));//黄
			res.Colors.Add(new ColorInfo(1, 1, 1));//白
			res.Brushes.SetByColors(res.Colors);

			res.Pens.Clear();
			// The four pens differ only in their second argument: 0.1, 0.2, 0.4 and 1.
			res.Pens.Add(new PenInfo(0, 0.1f,EdashStyle.Solid, ElineCap.Square, ElineJoin.Bevel));
			res.Pens.Add(new PenInfo(0, 0.2f, EdashStyle.Solid, ElineCap.Square, ElineJoin.Bevel));
			res.Pens.Add(new PenInfo(0, 0.4f, EdashStyle.Solid, ElineCap.Square, ElineJoin.Bevel));
			res.Pens.Add(new PenInfo(0, 1f, EdashStyle.Solid, ElineCap.Square, ElineJoin.Bevel));


			res.Fonts.Clear();
			// The two fonts differ only in their last argument.
			res.Fonts.Add(new FontInfo("游ゴシック", 10.5f, new Size2F(10, 10), new Pos2F(2, 9)));
			res.Fonts.Add(new FontInfo("游ゴシック", 10.5f, new Size2F(10, 10), new Pos2F(0, 9)));

			return res;
		}

		/// <summary>
		/// LayerNo is the index into the document that every recorded figure is added to. It must
		/// name an existing layer before any primitive is called.
		/// </summary>
		public int LayerNo{
			get; set;
		}

		public Recoder(Document doc) {
			this.Document = doc;
		}

		/// <summary>
		/// 点点描画への仮想化。
		/// </summary>
		public override void Point(Pos2D pos) {
			// The recorded point clones pos and captures the pen number in effect at this moment.
			Document[LayerNo].Add(new Point(pos) { PenNo = PenNo});
		}

		/// <summary>
		/// 線分描画への仮想化。
		/// </summary>
		public override void Line(Pos2D sp, Pos2D ep) {
			Document[LayerNo].Add(new Line(sp.X, sp.Y, ep.X, ep.Y) { PenNo = PenNo });
		}

		/// <summary>
		/// 矩形描画への仮想化。
		/// </summary>
		public override void Rectangle(Pos2D lt, double width, double height) {
			// The corner passed in is stored as X and Y together with the current alignments.
			// Drawer later applies those alignments when it draws the figure.
			Document[LayerNo].Add(new Rectangle(lt.X, lt.Y, width, height) { PenNo = PenNo,BrushNo=BrushNo,Alignment=Alignment,LineAlignment=LineAlignment });
		}

		/// <summary>
		/// 角丸矩形描画への仮想化。
		/// </summary>
		public override void RoundRectangle(Pos2D lt, double width, double height,double cornerR) {
			// The corner radius is stored unchanged alongside the same pen, brush and alignment
			// settings.
			Document[LayerNo].Add(new RoundRectangle(lt.X, lt.Y, width, height, cornerR) { PenNo = PenNo, BrushNo = BrushNo, Alignment = Alignment, LineAlignment = LineAlignment });
		}

		/// <summary>
		/// 円描画への仮想化。
		/// </summary>
		public override void Ellipse(Pos2D lt, double width, double height) {
			Document[LayerNo].Add(new Ellipse(lt.X, lt.Y, width, height) { PenNo = PenNo, BrushNo = BrushNo, Alignment = Alignment, LineAlignment = LineAlignment });
		}

		/// <summary>
		/// ポリライン描画への仮想化。
		/// </summary>
		public override void Polyline(Pos2AryD poses) {
			// Only the pen number is recorded, since a polyline has no brush.
			Document[LayerNo].Add(new Polyline(poses) { PenNo = PenNo });
		}

		/// <summary>
		/// ポリゴン描画への仮想化。
		/// </summary>
		public override void Polygon(Pos2AryD poses) {
			// The polygon records the brush as well as the pen. The vertex list is cloned by the
			// Polygon constructor.
			Document[LayerNo].Add(new Polygon(poses) { PenNo = PenNo,BrushNo=BrushNo });
		}

		/// <summary>
		/// 文字列描画への仮想化
		/// </summary>
		public override void DrawString(string txt, Pos2D pos) {
			// The base class's TextColorNo is stored in the figure's FontColorNo.
			Document[LayerNo].Add(new FigString(txt, pos.X, pos.Y) { FontNo = FontNo, FontColorNo = TextColorNo, Alignment = Alignment, LineAlignment = LineAlignment});
		}

		public override void DrawText(string txt, Pos2D pos,double width=0) {
			// The width goes into the TextH figure as given, without any mapping.
			Document[LayerNo].Add(new TextH(txt, pos.X, pos.Y, width) { FontNo = FontNo, FontColorNo = TextColorNo,Alignment=Alignment, LineAlignment = LineAlignment });
		}

		public override void DrawTextV(string txt, Pos2D pos,double height = 0) {
			Document[LayerNo].Add(new TextV(txt, pos.X, pos.Y,height) { FontNo = FontNo, FontColorNo = TextColorNo, Alignment = Alignment, LineAlignment = LineAlignment });
		}

		/// <summary>
		/// Set once by the constructor; this is the document that every recorded figure is added
		/// to.
		/// </summary>
		private Document Document;
	}

}
