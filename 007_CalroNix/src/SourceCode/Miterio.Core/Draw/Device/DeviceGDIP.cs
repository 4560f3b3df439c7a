/*
 * Implements the Device drawing calls on a GDI+ Graphics, either one supplied by the caller or one
 * opened on a new EMF file. SetResource turns a ResourceInfo into tables of colors, solid brushes,
 * pens and fonts. The PenNo, BrushNo, FontNo and FontColorNo setters pick table entries by index.
 * Each drawing call does nothing when its pen, brush or font number is negative. Drawing needs a
 * BeginDraw first, and EndDraw frees the tables and drops the Graphics.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Miterio.Draw
{
	public class DeviceGDIP: Device
	{
		Graphics m_graphics;
		Metafile m_meta;
		StringFormat m_stringFormat = new StringFormat();
		/// <summary>
		/// One-element placeholders until SetResource sizes the tables to the resource. _dispose
		/// skips their null entries.
		/// </summary>
		Color[] m_colorTable = new Color[1];
		Brush[] m_brushTable = new SolidBrush[1];
		Pen[] m_penTable = new Pen[1];
		Font[] m_fontTable = new Font[1];

		/// <summary>
		/// Stock system objects used until an index selects a table entry. They are never disposed
		/// here.
		/// </summary>
		Brush m_brush = Brushes.Blue;
		Pen m_pen = Pens.Black;
		Font m_font = SystemFonts.DialogFont;
		Brush m_fontBrush = Brushes.Black;
		public DeviceGDIP()
		{
		}

		/// <summary>
		/// 描画リソースなどオブジェクトを破棄します。
		/// </summary>
		protected override void _dispose()
		{
			// Frees only the table entries. The tables keep the disposed objects until SetResource
			// replaces them.
			foreach(Brush b in m_brushTable) if(b != null) b.Dispose();
			foreach(Pen b in m_penTable) if(b != null) b.Dispose();
			foreach(Font b in m_fontTable) if(b != null) b.Dispose();
		}

		public override int PenNo
		{
			get
			{
				return m_penNo;
			}
			set
			{
				// After the base setter runs, a negative number keeps the previous pen, and the
				// draw methods then skip drawing.
				base.PenNo = value;
				if(m_penNo < 0) return;
				m_pen = m_penTable[m_penNo];
			}
		}
		public override int BrushNo
		{
			get
			{
				return m_brushNo;
			}
			set
			{
				base.BrushNo = value;
				if(m_brushNo < 0) return;
				m_brush = m_brushTable[m_brushNo];
			}
		}
		public override int FontNo
		{
			get
			{
				return m_fontNo;
			}
			set
			{
				base.FontNo = value;
				if(m_fontNo < 0) return;
				m_font = m_fontTable[m_fontNo];
			}
		}
		public override int FontColorNo
		{
			get
			{
				return m_fontColorNo;
			}
			set
			{
				base.FontColorNo = value;
				if(m_fontColorNo < 0) return;
				// The font color number indexes the brush table, so text color comes from a
				// resource brush.
				m_fontBrush = m_brushTable[m_fontColorNo];
			}
		}
		public override void SetSmoothingMode(EsmoothingMode mode)
		{
			// A mode not listed leaves the Graphics setting unchanged.
			switch(mode)
			{
				case EsmoothingMode.Default: m_graphics.SmoothingMode = SmoothingMode.Default; break;
				case EsmoothingMode.HighQuality: m_graphics.SmoothingMode = SmoothingMode.HighQuality; break;
				case EsmoothingMode.HighSpeed: m_graphics.SmoothingMode = SmoothingMode.HighSpeed; break;
				case EsmoothingMode.AntiAlias: m_graphics.SmoothingMode = SmoothingMode.AntiAlias; break;
				case EsmoothingMode.None: m_graphics.SmoothingMode = SmoothingMode.None; break;
			}
		}
		public override void SetTextRenderingMode(EtextRenderingMode mode)
		{
			switch(mode)
			{
				case EtextRenderingMode.ClearTypeGridFit: m_graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit; break;
				case EtextRenderingMode.AntiAlias: m_graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias; break;
				case EtextRenderingMode.AntiAliasGridFit: m_graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit; break;
				case EtextRenderingMode.SystemDefault: m_graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault; break;
				case EtextRenderingMode.SingleBitPerPixel: m_graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixel; break;
				case EtextRenderingMode.SingleBitPerPixelGridFit: m_graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit; break;
			}
		}
		public override bool IsReady()
		{
			return m_graphics != null;
		}
		public override Miterio.Size2F MeasureString(string str)
		{
			// Returns null when there is no Graphics, so callers must check the result.
			if(m_graphics == null) return null;
			SizeF size = m_graphics.MeasureString(str, m_font);
			return new Miterio.Size2F(size.Width, size.Height);
		}

		public bool BeginDraw(ResourceInfo res, Graphics gr)
		{
			// The caller owns this Graphics. EndDraw drops the reference but does not dispose it.
			m_graphics = gr;
			BeginDrawBase(res);
			return true;
		}
		public bool BeginDraw(ResourceInfo res, string fpath)
		{

			//ヘッダ情報の取得のために、Bitmap（使わない）を作っています。
			using(var bitmap = new System.Drawing.Bitmap(1, 1))
			{
				using(var gh = Graphics.FromImage(bitmap))
				{
					//Graphics（使わない）に関連付けます。
					IntPtr hdc = gh.GetHdc();
					//Metafile（使います）を作ります。
					m_meta = new Metafile(fpath, hdc, EmfType.EmfOnly);
					//hdcを解放
					gh.ReleaseHdc(hdc);
				}
			}
			//m_graphicsを実際に使うGraphicに
			m_graphics = Graphics.FromImage(m_meta);

			BeginDrawBase(res);
			return true;
		}
		public override void EndDraw()
		{
			// Only the metafile path created its own Graphics, so only that Graphics is disposed
			// here.
			if(m_meta != null)
			{
				m_meta.Dispose();
				m_meta = null;
				m_graphics.Dispose();
			}
			_dispose();
			m_graphics = null;
		}

		public override void DrawLine(float sx, float sy, float ex, float ey)
		{
			if(m_penNo < 0) return;
			m_graphics.DrawLine(m_pen, sx, sy, ex, ey);
		}

		public override void DrawRectangle(float left, float top, float width, float height)
		{
			if(m_penNo < 0) return;
			m_graphics.DrawRectangle(m_pen, left, top, width, height);
		}
		public override void FillRectangle(float left, float top, float width, float height)
		{
			if(m_brushNo < 0) return;
			m_graphics.FillRectangle(m_brush, left, top, width, height);
		}

		public override void DrawRoundRectangle(float left, float top, float width, float height, float radius)
		{
			/*
				外側x+r >= offset >= 外側x-r
			 */
			if(m_penNo < 0) return;
			var p = CreatePathRaoudRect(left, top, width, height, radius);
			m_graphics.DrawPath(m_pen, p);
		}
		public override void FillRoundRectangle(float left, float top, float width, float height, float radius)
		{
			if(m_brushNo < 0) return;
			var p = CreatePathRaoudRect(left, top, width, height, radius);
			m_graphics.FillPath(m_brush, p);
		}

		public override void DrawEllipse(float left, float top, float width, float height)
		{
			if(m_penNo < 0) return;
			m_graphics.DrawEllipse(m_pen, left, top, width, height);
		}
		public override void FillEllipse(float left, float top, float width, float height)
		{
			if(m_brushNo < 0) return;
			m_graphics.FillEllipse(m_brush, left, top, width, height);
		}
		public override void DrawArc(float left, float top, float width, float height, float startAngle, float sweepAngle)
		{
			if(m_penNo < 0) return;
			m_graphics.DrawArc(m_pen, left, top, width, height, startAngle, sweepAngle);
		}
		public override void FillArc(float left, float top, float width, float height, float startAngle, float sweepAngle)
		{
			if(m_brushNo < 0) return;
			m_graphics.FillPie(m_brush, left, top, width, height, startAngle, sweepAngle);
		}
		public override void DrawPolyline(float[] xes, float[] yes)
		{
			// Points are paired by index, so yes needs at least as many entries as xes.
			if(m_penNo < 0 || xes.Length == 0) return;
			var ps = new PointF[xes.Length];
			int j = 0;
			for(int i = 0; i < ps.Length; i++)
			{
				ps[j].X = xes[j];
				ps[j].Y = yes[j];
				j++;

			}
			m_graphics.DrawLines(m_pen, ps);
		}
		public override void FillPolygon(float[] xes, float[] yes)
		{
			if(m_brushNo < 0 || xes.Length == 0) return;
			var ps = new PointF[xes.Length];
			int j = 0;
			for(int i = 0; i < ps.Length; i++)
			{
				ps[j].X = xes[j];
				ps[j].Y = yes[j];
				j++;

			}
			m_graphics.FillPolygon(m_brush, ps);
		}

		public override void DrawPoint(float x, float y)
		{
			// Outlines a square of side 2*PointR centred on (x, y) with the current pen. The
			// square is not filled.
			DrawRectangle(x - PointR, y - PointR, PointR * 2, PointR * 2);
		}

		protected override void PxlDrawString(string txt, float x, float y)
		{
			if(m_fontNo < 0 || m_fontColorNo < 0) return;
			// Alignment and LineAlignment are applied first, then line alignment is reset to Near.
			// As a result, y is the top of the text, and only the horizontal Alignment moves it.
			SetStringFormat();
			m_stringFormat.FormatFlags = 0;
			m_stringFormat.LineAlignment = StringAlignment.Near;
			m_graphics.DrawString(txt, m_font, m_fontBrush, new PointF(x, y), m_stringFormat);
		}
		protected override void PxlDrawText(char moji, float x, float y)
		{
			if(m_fontNo < 0 || m_fontColorNo < 0) return;

			m_graphics.DrawString(moji.ToString(), m_font, m_fontBrush, x, y);
		}
		protected override void SetResource(ResourceInfo res)
		{
			base.SetResource(res);
			// Old brushes, pens and fonts are freed before their tables are replaced.
			_dispose();

			m_colorTable = new Color[res.Colors.Count];
			int j = 0;
			foreach(var ci in res.Colors)
			{
				m_colorTable[j++] = Color.FromArgb(ci.A256, ci.R256, ci.G256, ci.B256);
			}

			m_brushTable = new SolidBrush[res.Brushes.Count];
			for(int i = 0; i < res.Brushes.Count; i++)
			{
				// Brushes and pens refer to colors by index, so each ColorNo must lie within
				// res.Colors.
				m_brushTable[i] = new SolidBrush(m_colorTable[res.Brushes[i].ColorNo]);
			}

			m_penTable = new Pen[res.Pens.Count];
			for(int i = 0; i < res.Pens.Count; i++)
			{
				m_penTable[i] = new Pen(m_colorTable[res.Pens[i].ColorNo], res.Pens[i].Width);
				// A style not listed keeps the Pen default, which is solid.
				switch(res.Pens[i].DashStyle)
				{
					/*
						Solid
						Dash
						Dot 
						DashDot
						DashDotDot
					 */
					case EdashStyle.Solid:
						m_penTable[i].DashStyle = DashStyle.Solid;
						break;
					case EdashStyle.Dash:
						m_penTable[i].DashStyle = DashStyle.Dash;
						break;
					case EdashStyle.Dot:
						m_penTable[i].DashStyle = DashStyle.Dot;
						break;
					case EdashStyle.DashDot:
						m_penTable[i].DashStyle = DashStyle.DashDot;
						break;
					case EdashStyle.DashDotDot:
						m_penTable[i].DashStyle = DashStyle.DashDotDot;
						break;
				}
			}

			m_fontTable = new Font[res.Fonts.Count];
			j = 0;
			foreach(var fi in res.Fonts)
			{
				m_fontTable[j++] = new Font(fi.Name, fi.Point);
			}

			// The current selections are re-read from the new tables, because their old objects
			// were just disposed. Each number must fit its new table.
			if(m_brushNo >= 0) m_brush = m_brushTable[m_brushNo];
			if(m_penNo >= 0) m_pen = m_penTable[m_penNo];
			if(m_fontNo >= 0) m_font = m_fontTable[m_fontNo];
			if(m_fontColorNo >= 0) m_fontBrush = m_brushTable[m_fontColorNo];
		}
		void SetStringFormat()
		{
			switch(Alignment)
			{
				case Ealignment.Near: m_stringFormat.Alignment = StringAlignment.Near; break;
				case Ealignment.Center: m_stringFormat.Alignment = StringAlignment.Center; break;
				case Ealignment.Far: m_stringFormat.Alignment = StringAlignment.Far; break;
			}
			switch(LineAlignment)
			{
				case Ealignment.Near: m_stringFormat.LineAlignment = StringAlignment.Near; break;
				case Ealignment.Center: m_stringFormat.LineAlignment = StringAlignment.Center; break;
				case Ealignment.Far: m_stringFormat.LineAlignment = StringAlignment.Far; break;
			}
		}
		GraphicsPath CreatePathRaoudRect(float left, float top, float width, float height, float radius)
		{
			// AddArc takes the size of a bounding box, so the radius is doubled into a diameter.
			// For radius 5 on a 100 by 40 box at (0,0), the arcs sit in 10 by 10 boxes at (0,0),
			// (90,0), (90,30) and (0,30). They start at 180, 270, 360 and 450 degrees, each
			// sweeping 90.
			radius *= 2;
			var path = new GraphicsPath();

			float angle = 180f;
			path.AddArc(left, top, radius, radius, angle, 90);
			angle += 90f;
			path.AddArc(left + width - radius, top, radius, radius, angle, 90);
			angle += 90f;
			path.AddArc(left + width - radius, top + height - radius, radius, radius, angle, 90);
			angle += 90f;
			path.AddArc(left, top + height - radius, radius, radius, angle, 90);
			path.CloseAllFigures();
			return path;
		}
	}
}
