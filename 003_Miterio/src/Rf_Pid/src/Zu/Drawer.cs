/*
 * Renders a figure tree onto a Device. DrawFigure checks that the device is ready, then DrawRoot
 * dispatches on each figure's kind and recurses through documents and layers. Each leaf handler
 * resolves its pen, brush, font and text colour numbers: a value equal to UseLayerSettingNo is
 * replaced by the setting of the layer most recently entered. It writes those numbers into the
 * device through the properties and then calls the matching primitive. The primitives map
 * positions and lengths through the Imapfnc2 and skip any stroke or fill whose number is negative.
 */
namespace Miterio.Zu {
	using Miterio.Draw;
	using Miterio.Geometry;

	public class Drawer : DrawBase {
		/// <summary>
		/// Holds all drawing state. The PenNo, BrushNo, FontNo, TextColorNo and alignment
		/// properties read and write the device directly, so a value set by one handler stays in
		/// effect for the next call.
		/// </summary>
		private Device m_device;
		/// <summary>
		/// Converts figure coordinates to device coordinates: positions go through Map, and widths,
		/// heights and radii go through MapLengthX or MapLengthY.
		/// </summary>
		private Imapfnc2 m_mapfnc;

		public override int PenNo
		{
			get { return m_device.PenNo; }
			set { m_device.PenNo = value; }
		}
		public override int BrushNo
		{
			get { return m_device.BrushNo; }
			set { m_device.BrushNo = value; }
		}
		public override int FontNo
		{
			get { return m_device.FontNo; }
			set { m_device.FontNo = value; }
		}
		/// <summary>
		/// Drawer calls this setting TextColorNo, while the device calls it FontColorNo.
		/// </summary>
		public override int TextColorNo
		{
			get { return m_device.FontColorNo; }
			set { m_device.FontColorNo = value; }
		}

		public override Ealignment Alignment
		{
			get { return m_device.Alignment; }
			set { m_device.Alignment = value; }
		}

		public override Ealignment LineAlignment
		{
			get { return m_device.LineAlignment; }
			set { m_device.LineAlignment = value; }
		}


		public Drawer(Device device, Imapfnc2 mapfnc = null) {
			this.m_device = device;  //描画デバイス
			// A Mapfnc2Asitis instance is used when no mapping is supplied.
			this.m_mapfnc = mapfnc ?? new Mapfnc2Asitis();
		}

		/// <summary>
		/// 図形(図形階層の根)を描画する
		/// </summary>
		public bool DrawFigure(ZuBase figure) {
			// If the device is not ready, nothing is drawn and the caller gets false.
			if(!m_device.IsReady()) {
				return false;
			}

			DrawRoot(figure);

			return true;
		}

		/// <summary>
		/// 点点描画への仮想化。
		/// </summary>
		public override void Point(Pos2D pos) {
			// A negative pen number means the point is not drawn.
			if(m_device.PenNo < 0) {
				return;
			}

			Pos2F lt = m_mapfnc.Map(pos);

			m_device.DrawPoint(lt.X, lt.Y);
		}

		/// <summary>
		/// 線分描画への仮想化。
		/// </summary>
		public override void Line(Pos2D sp, Pos2D ep) {
			if(m_device.PenNo < 0) {
				return;
			}

			Pos2F p0 = m_mapfnc.Map(sp);
			Pos2F p1 = m_mapfnc.Map(ep);

			m_device.DrawLine(p0.X, p0.Y, p1.X, p1.Y);
		}

		/// <summary>
		/// 矩形描画への仮想化。
		/// </summary>
		public override void Rectangle(Pos2D lt, double width, double height) {

			// The width is scaled by the X mapping and the height by the Y mapping, so an uneven
			// mapping stretches the shape.
			Pos2F p0 = m_mapfnc.Map(lt);
			float w = m_mapfnc.MapLengthX(width);
			float h = m_mapfnc.MapLengthY(height);

			// The fill is issued before the outline, so the outline is painted over it. Each part
			// is skipped on its own when its number is negative.
			if(m_device.BrushNo >= 0) {
				m_device.FillRectangle(p0.X, p0.Y, w, h);
			}
			if(m_device.PenNo >= 0) {
				m_device.DrawRectangle(p0.X, p0.Y, w, h);
			}
		}

		/// <summary>
		/// 角丸矩形描画への仮想化。
		/// </summary>
		public override void RoundRectangle(Pos2D lt, double width, double height, double cornerR) {

			Pos2F p0 = m_mapfnc.Map(lt);
			float w = m_mapfnc.MapLengthX(width);
			float h = m_mapfnc.MapLengthY(height);
			// The corner radius is scaled only by the X mapping.
			float rad = m_mapfnc.MapLengthX(cornerR);

			if(m_device.BrushNo >= 0) {
				m_device.FillRoundRectangle(p0.X, p0.Y, w, h,rad);
			}
			if(m_device.PenNo >= 0) {
				m_device.DrawRoundRectangle(p0.X, p0.Y, w, h,rad);
			}
		}

		/// <summary>
		/// 円描画への仮想化。
		/// </summary>
		public override void Ellipse(Pos2D lt, double width, double height) {

			Pos2F p0 = m_mapfnc.Map(lt);
			float w = m_mapfnc.MapLengthX(width);
			float h = m_mapfnc.MapLengthY(height);

			if(m_device.BrushNo >= 0) {
				m_device.FillEllipse(p0.X, p0.Y, w, h);
			}
			if(m_device.PenNo >= 0) {
				m_device.DrawEllipse(p0.X, p0.Y, w, h);
			}
		}

		/// <summary>
		/// ポリライン描画への仮想化。
		/// </summary>
		public override void Polyline(Pos2AryD poses) {
			if(m_device.PenNo < 0) {
				return;
			}

			// The mapped vertices go into parallel X and Y arrays sized from Count; count is the
			// shared write index. An empty list passes two zero-length arrays.
			float[] x = new float[poses.Count];
			float[] y = new float[poses.Count];

			int count = 0;
			foreach(var pos in poses) {
				Pos2F p = m_mapfnc.Map(pos);
				x[count] = p.X;
				y[count] = p.Y;
				count++;
			}

			m_device.DrawPolyline(x, y);
		}

		/// <summary>
		/// ポリゴン描画への仮想化。
		/// </summary>
		public override void Polygon(Pos2AryD poses) {
			// Unlike Polyline, this does not return early, because the fill and the outline each
			// check their own number below.
			float[] x = new float[poses.Count];
			float[] y = new float[poses.Count];

			int count = 0;
			foreach(var pos in poses) {
				Pos2F p = m_mapfnc.Map(pos);
				x[count] = p.X;
				y[count] = p.Y;
				count++;
			}

			if(m_device.BrushNo >= 0) {
				m_device.FillPolygon(x, y);
			}
			if(m_device.PenNo >= 0) {
				// The outline is drawn with DrawPolyline over the same vertex arrays used for the
				// fill.
				m_device.DrawPolyline(x, y);
			}
		}

		/// <summary>
		/// 文字列描画への仮想化
		/// </summary>
		public override void DrawString(string txt, Pos2D pos) {
			m_device.DrawString(txt, m_mapfnc.Map(pos));
		}

		public override void DrawText(string txt, Pos2D pos, double width = 0) {
			// Width defaults to 0 and is passed through MapLengthX like any other length.
			m_device.DrawText(txt, m_mapfnc.Map(pos), m_mapfnc.MapLengthX(width));
		}

		public override void DrawTextV(string txt, Pos2D pos, double height = 0) {
			// The vertical text height is passed through MapLengthY.
			m_device.DrawTextV(txt, m_mapfnc.Map(pos), m_mapfnc.MapLengthY(height));
		}


		/// <summary>
		/// 図形描画の根部
		/// </summary>
		private void DrawRoot(ZuBase figure) {
			// An invisible layer or document returns here, so its whole subtree is skipped.
			if(!figure.Visible) {
				return;
			}

			// Each case casts to the concrete type and forwards it. A kind with no case here draws
			// nothing.
			switch(figure.FigKind()) {
				case Ezu.Document:
					DrawDocument((Zu.Document)figure);
					break;

				case Ezu.Layer:
					DrawLayer((Layer)figure);
					break;

				case Ezu.Point:
					DrawPoint((Point)figure);
					break;

				case Ezu.Line:
					DrawLine((Line)figure);
					break;

				case Ezu.Polyline:
					DrawPolyline((Polyline)figure);
					break;

				case Ezu.Polygon:
					DrawPolygon((Polygon)figure);
					break;

				case Ezu.Rectangle:
					DrawRectangle((Rectangle)figure);
					break;

				case Ezu.RoundRectangle:
					DrawRoundRectangle((RoundRectangle)figure);
					break;

				case Ezu.Ellipse:
					DrawEllipse((Ellipse)figure);
					break;

				case Ezu.String:
					DrawString((FigString)figure);
					break;

				case Ezu.Text:
					DrawText((TextH)figure);
					break;
				case Ezu.TextV:
					DrawTextV((TextV)figure);
					break;


				case Ezu.LineCap:
					DrawLineCap((LineCap)figure);
					break;
			}
		}

		/// <summary>
		/// ドキュメント描画
		/// </summary>
		private void DrawDocument(Document doc) {
			// Layers are walked from the last index down to 0, so layer 0 is drawn last and
			// painted over the others.
			for(int i = doc.CountLayer() - 1; 0 <= i; i--) {
				DrawRoot(doc[i]);
			}
		}

		/// <summary>
		/// Supplies the layer settings used by the Normalize methods. It starts as a default Layer
		/// so that figures drawn outside any layer still resolve.
		/// </summary>
		private Layer m_layer = new Layer();

		/// <summary>
		/// レイヤ描画
		/// </summary>
		private void DrawLayer(Layer layer) {
			// The layer stays set after its children are done, including across later DrawFigure
			// calls, until another layer is entered.
			m_layer = layer;
			foreach(var child in layer.GetChildren()) {
				DrawRoot(child);
			}
		}

		/// <summary>
		/// 点描画
		/// </summary>
		private void DrawPoint(Point fig) {
			// A point whose resolved pen number is negative is not drawn, and the device pen is
			// left unchanged.
			int no = PenNoNormalize(fig.PenNo);
			if(no<0) {
				return;
			}

			this.PenNo = no;
			this.Point(fig.Pos);
		}

		/// <summary>
		/// 線描画
		/// </summary>
		private void DrawLine(Line fig) {
			int no = PenNoNormalize(fig.PenNo);
			if(no < 0) {
				return;
			}

			this.PenNo = no;
			this.Line(fig.Lseg.S, fig.Lseg.E);
		}

		/// <summary>
		/// 線描画
		/// </summary>
		private void DrawLineCap(LineCap fig) {
			int no = PenNoNormalize(fig.PenNo);
			if(no < 0) {
				return;
			}

			// vu points from the end point back toward the start, scaled to Size. Rotating it by
			// +20 and -20 degrees and adding E gives the two barb tips. For S=(0,0), E=(10,0) and
			// Size 10, vu=(-10,0) and the tips are near (0.60, ±3.42).
			Pos2D vu = (fig.Lseg.S - fig.Lseg.E).Unit() * fig.Size;
			Pos2D p0 = vu.Rotate(ValueD.ToRad(20)) + fig.Lseg.E;
			Pos2D p1 = vu.Rotate(ValueD.ToRad(-20)) + fig.Lseg.E;

			{//先方線
				PenNo = no;
				// Both barbs are drawn as separate lines meeting at E. The segment itself is not
				// drawn here.
				Line(p0, fig.Lseg.E);
				Line(fig.Lseg.E, p1);
			}
		}

		/// <summary>
		/// ポリライン描画
		/// </summary>
		private void DrawPolyline(Polyline fig) {
			int no = PenNoNormalize(fig.PenNo);
			if(no < 0) {
				return;
			}

			this.PenNo = no;
			this.Polyline(fig.Poses);
		}

		/// <summary>
		/// ポリゴン描画
		/// </summary>
		private void DrawPolygon(Polygon fig) {
			// Both numbers are written to the device even when they are negative, and Polygon then
			// skips the matching part.
			this.BrushNo = BrushNoNormalize(fig.BrushNo);
			this.PenNo = PenNoNormalize(fig.PenNo);

			this.Polygon(fig.Poses);
		}

		/// <summary>
		/// 矩形描画
		/// </summary>
		private void DrawRectangle(Rectangle fig) {
			Pos2D pos = new Pos2D(fig.X, fig.Y);
			// Turns the anchor (X, Y) into a top-left corner. With X=10 and Width=4, Center gives
			// 8, Far gives 6 and Near leaves 10. The vertical switch does the same with Height.
			switch(fig.Alignment) {
				case Ealignment.Center:
					pos.X -= fig.Width / 2;
					break;

				case Ealignment.Far:
					pos.X -= fig.Width;
					break;

				case Ealignment.Near:
					break;
			}
			switch(fig.LineAlignment) {
				case Ealignment.Center:
					pos.Y -= fig.Height / 2;
					break;

				case Ealignment.Far:
					pos.Y -= fig.Height;
					break;

				case Ealignment.Near:
					break;
			}

			// The brush is set before the pen. Rectangle checks both numbers and draws fill and
			// outline independently.
			this.BrushNo = BrushNoNormalize(fig.BrushNo);
			this.PenNo = PenNoNormalize(fig.PenNo);
			this.Rectangle(pos, fig.Width, fig.Height);
		}

		/// <summary>
		/// 角丸矩形描画
		/// </summary>
		private void DrawRoundRectangle(RoundRectangle fig) {
			Pos2D pos = new Pos2D(fig.X, fig.Y);
			// This uses the same anchor-to-corner shift as DrawRectangle. Far subtracts the full
			// width or height, and Center subtracts half.
			switch(fig.Alignment) {
				case Ealignment.Center:
					pos.X -= fig.Width / 2;
					break;

				case Ealignment.Far:
					pos.X -= fig.Width;
					break;

				case Ealignment.Near:
					break;
			}
			switch(fig.LineAlignment) {
				case Ealignment.Center:
					pos.Y -= fig.Height / 2;
					break;

				case Ealignment.Far:
					pos.Y -= fig.Height;
					break;

				case Ealignment.Near:
					break;
			}

			this.BrushNo = BrushNoNormalize(fig.BrushNo);
			this.PenNo = PenNoNormalize(fig.PenNo);
			// The corner radius is passed unshifted and is scaled later by the X mapping.
			this.RoundRectangle(pos, fig.Width, fig.Height,fig.CornerRadius);
		}

		/// <summary>
		/// 楕円描画
		/// </summary>
		private void DrawEllipse(Ellipse fig) {
			Pos2D pos = new Pos2D(fig.X, fig.Y);
			// Ellipse position is shifted to the top-left of its bounding box by the same
			// alignment rules as rectangles.
			switch(fig.Alignment) {
				case Ealignment.Center:
					pos.X -= fig.Width / 2;
					break;

				case Ealignment.Far:
					pos.X -= fig.Width;
					break;

				case Ealignment.Near:
					break;
			}
			switch(fig.LineAlignment) {
				case Ealignment.Center:
					pos.Y -= fig.Height / 2;
					break;

				case Ealignment.Far:
					pos.Y -= fig.Height;
					break;

				case Ealignment.Near:
					break;
			}

			this.BrushNo = BrushNoNormalize(fig.BrushNo);
			this.PenNo = PenNoNormalize(fig.PenNo);
			this.Ellipse(pos, fig.Width, fig.Height);
		}

		/// <summary>
		/// 文字描画（位置=文字の左端中)
		/// </summary>
		private void DrawString(FigString fig) {
			// Text is skipped when either the colour or the font number resolves negative. The
			// colour is checked first.
			int cno = FontColorNoNormalize(fig.FontColorNo);
			if(cno < 0) {
				return;
			}
			int fno = FontNoNormalize(fig.FontNo);
			if(fno < 0) {
				return;
			}

			this.TextColorNo = cno;
			this.FontNo = fno;
			// The figure's alignments are handed to the device instead of shifting the position,
			// so the device places the text relative to (X, Y).
			this.Alignment = fig.Alignment;
			this.LineAlignment = fig.LineAlignment;
			this.DrawString(fig.Caption, new Pos2D(fig.X, fig.Y));
		}

		/// <summary>
		/// テキスト描画
		/// </summary>
		private void DrawText(TextH fig) {
			int cno = FontColorNoNormalize(fig.FontColorNo);
			if(cno < 0) {
				return;
			}
			int fno = FontNoNormalize(fig.FontNo);
			if(fno < 0) {
				return;
			}

			this.TextColorNo = cno;
			this.FontNo = fno;
			this.Alignment = fig.Alignment;
			this.LineAlignment = fig.LineAlignment;
			// The figure's width becomes the length mapped by MapLengthX in DrawText.
			this.DrawText(fig.Caption, new Pos2D(fig.X, fig.Y), fig.Width);
		}

		/// <summary>
		/// テキスト描画（縦）
		/// </summary>
		private void DrawTextV(TextV fig) {
			int cno = FontColorNoNormalize(fig.FontColorNo);
			if(cno < 0) {
				return;
			}
			int fno = FontNoNormalize(fig.FontNo);
			if(fno < 0) {
				return;
			}

			this.TextColorNo = cno;
			this.FontNo = fno;
			this.Alignment = fig.Alignment;
			this.LineAlignment = fig.LineAlignment;
			// The vertical variant passes the figure's height, mapped by MapLengthY.
			this.DrawTextV(fig.Caption, new Pos2D(fig.X, fig.Y), fig.Height);
		}



		/// <summary>
		/// ペン属性No の補正
		/// </summary>
		private int PenNoNormalize(int penNo) {
			// Only the exact value UseLayerSettingNo is replaced from the current layer. Every
			// other value, including other negatives, is returned unchanged.
			if(penNo != UseLayerSettingNo) {
				return penNo;
			}

			return m_layer.PenNo;
		}
		/// <summary>
		/// ブラシ属性No の補正
		/// </summary>
		private int BrushNoNormalize(int brushNo) {
			if(brushNo != UseLayerSettingNo) {
				return brushNo;
			}

			// This may return UseLayerSettingNo itself, because a default Layer starts its BrushNo
			// with that value.
			return m_layer.BrushNo;
		}
		/// <summary>
		/// フォント属性No の補正
		/// </summary>
		private int FontNoNormalize(int fontNo) {
			if(fontNo != UseLayerSettingNo) {
				return fontNo;
			}

			return m_layer.FontNo;
		}
		/// <summary>
		/// フォント色 属性No の補正
		/// </summary>
		private int FontColorNoNormalize(int fontColNo) {
			if(fontColNo != UseLayerSettingNo) {
				return fontColNo;
			}

			// Text colour falls back to the layer's FontColorNo.
			return m_layer.FontColorNo;
		}


	}//end of class

}
