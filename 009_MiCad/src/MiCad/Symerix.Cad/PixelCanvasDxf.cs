/*
 * Implements the base canvas by forwarding drawing calls to a CAD document that is bound by
 * BeginDraw and released by EndDraw. While no document is bound, the drawing calls, Pen setter and
 * Save return without effect, and shape calls also return when the pen is off. Setting Pen copies
 * its color and width onto the document's pen. Arcs and rounded rectangles are sent as point lists
 * built by EarcPoses.
 */
using Symerix._Common;
using Symerix.Draw;
using Symerix.Geometry;

namespace Symerix.Draw
{
	public class CanvasDxf : Symerix.Draw.Canvas
	{
		public CanvasDxf(double width, double height) : base(width, height) { }
		public override EcanvasType Type { get { return EcanvasType.DXF; } }
		/// <summary>
		/// Set by BeginDraw and cleared by EndDraw; null means no document is bound.
		/// </summary>
		Symerix.Cad.Document? _doc;
		public string LayerName
		{
			get
			{
				if (_doc == null) return string.Empty;
				return _doc.Pen.LayerName;
			}
			set
			{
				if (_doc == null) return;
				_doc.Pen.LayerName = value;
			}
		}

		public override void SetSmoothingMode(EsmoothingMode mode)
		{
		}
		public override void SetTextRenderingMode(EtextRenderingMode mode)
		{
		}

		public override Pen Pen
		{
			set
			{
				if (_doc == null) return;
				base.Pen = value;
				if (IsPenOn)
				{
					// Pure black is written as the layer's color rather than as an explicit RGB
					// value.
					if (base.Pen.Color.R256 == 0 && base.Pen.Color.G256 == 0 && base.Pen.Color.B256 == 0)
					{
						_doc.Pen.Color = netDxf.AciColor.ByLayer;
					}
					else
					{
						_doc.Pen.Color = new(
							(byte)base.Pen.Color.R256,
							(byte)base.Pen.Color.G256,
							(byte)base.Pen.Color.B256);
					}
					// The width is truncated to whole pixels before being converted with the
					// document's DPI.
					_doc.Pen.LineWeight = Symerix.Cad.NetDxfUtil.PixelToLineweight((int)base.Pen.Width, _doc.Dpi);
				}
			}
		}

		/// <summary>
		/// Gives the document a fresh pen, so settings from an earlier draw are not carried over;
		/// assign Pen after this call, because the setter ignores values while no document is
		/// bound.
		/// </summary>
		public void BeginDraw(Symerix.Cad.Document doc, string layerName)
		{
			_doc = doc;
			_doc.Pen = new();
			_doc.Pen.LayerName = layerName;
			base.BeginDraw();
		}
		public override void EndDraw()
		{
			// Returns early when not drawing, so a repeated call does not reach the base EndDraw.
			if (!IsDrawing) return;
			_doc = null;
			base.EndDraw();
		}

		public override void Circle(double cx, double cy, double radius)
		{
			if (_doc == null) return;
			if (!IsPenOn) return;
			_doc.Circle(cx, cy, radius);
		}

		public override void Ellipse(double left, double top, double width, double height)
		{
		}

		public override void Line(double sx, double sy, double ex, double ey)
		{
			if (_doc == null)
				return;
			if (!IsPenOn)
				return;
			_doc.Line(sx, sy, ex, ey);
		}

		public override void Polygon(Pos2AryD poses)
		{
			if (_doc == null) return;
			if (!IsPenOn) return;
			_doc.Polygon(poses);
		}
		public override void Polyline(Pos2D[] poses)
		{
			if (_doc == null) return;
			if (!IsPenOn) return;
			_doc.Polyline(poses);
		}
		public override void Polyline(Pos2F[] poses)
		{
			new Exception("CanvasDxf.Polyline");
		}
		public override void Rectangle(double left, double top, double width, double height)
		{
			// 座標カタチでは角から角度を変えて、ポリラインがNG
			if (_doc == null) return;
			if (!IsPenOn) return;
			_doc.Line(left, top, left + width, top);
			_doc.Line(left + width, top, left + width, top + height);
			_doc.Line(left + width, top + height, left, top + height);
			_doc.Line(left, top + height, left, top);
		}
		public override void RoundRectangle(double left, double top, double width, double height, double radius)
		{
			if (_doc == null) return;
			if (!IsPenOn) return;
			var poses = new List<Pos2D>();
			// The quarter arcs go round from the top-left corner at 180 degrees through 270, 0 and
			// 90; the polygon joins each arc's end to the next arc's start, which forms the
			// straight edges.
			poses.AddRange(EarcPoses(left + radius, top + radius, radius, radius, 180, 90));
			poses.AddRange(EarcPoses(left + width - radius, top + radius, radius, radius, 270, 90));
			poses.AddRange(EarcPoses(left + width - radius, top + height - radius, radius, radius, 0, 90));
			poses.AddRange(EarcPoses(left + radius, top + height - radius, radius, radius, 90, 90));
			_doc.Polygon(poses.ToArray());
		}
		public override void Arc(double cx, double cy, double radius, double startAngle, double sweepAngle)
		{
			if (_doc == null) return;
			if (!IsPenOn) return;
			_doc.Polyline(EarcPoses(cx, cy, radius, radius, startAngle, sweepAngle));
		}
		public override void Earc(double left, double top, double width, double height, double startAngle, double sweepAngle)
		{
			if (_doc == null) return;
			if (!IsPenOn) return;
			_doc.Polyline(EarcPoses(left + width / 2, top + height / 2, width / 2, height / 2, startAngle, sweepAngle));
		}
		// 楕円弧を5度ごとの折れ線の点にする（角度はキャンバスと同じ向き）
		static Pos2D[] EarcPoses(double cx, double cy, double rx, double ry, double startAngle, double sweepAngle)
		{
			// One segment per 5 degrees of sweep, rounded up and at least one: a 90-degree sweep
			// gives n = 18 and 19 points, and a zero sweep gives one segment with two equal
			// points. Negative sweeps count by their absolute value.
			int n = Math.Max(1, (int)Math.Ceiling(Math.Abs(sweepAngle) / 5.0));
			var poses = new Pos2D[n + 1];
			for (int i = 0; i <= n; i++)
			{
				// The angle steps linearly, so the first point lies at startAngle and the last at
				// startAngle + sweepAngle.
				double rad = Symerix.Angle.ToRad(startAngle + sweepAngle * i / n);
				poses[i] = new Pos2D(cx + rx * Math.Cos(rad), cy + ry * Math.Sin(rad));
			}
			return poses;
		}
		public override void Text(double x, double y, string text)
		{
			if (_doc == null) return;
			// Uses the current Font height, and unlike the shapes, text is written even when the
			// pen is off.
			_doc.Text(text, x, y, Font.Height);
		}
		public override void TextR(double x, double y, string text, float degree, string fontFamily, float fontHeight)
		{
			if (_doc == null) return;
			_doc.Text(text, x, y, fontHeight, -degree);
		}
		public override void Save(string fpath)
		{
			if (_doc == null) return;
			_doc.Save(fpath);
		}
	}
}
