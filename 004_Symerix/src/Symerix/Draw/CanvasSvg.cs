/*
 * Renders drawing calls as SVG markup collected line by line in Code. BeginDraw clears Code and
 * writes the XML declaration and an opening svg element sized to the canvas. Each primitive
 * appends one element whose stroke, fill and text attributes come from the current Pen, Brush,
 * Font, FontColor and alignments. EndDraw appends the closing tag, and Save writes Code to a UTF-8
 * file, so the order is BeginDraw, drawing calls, EndDraw, Save. Smoothing and text-rendering
 * modes have no SVG counterpart here and are ignored.
 */
using Color = Symerix.Draw.Color;
using Font = Symerix.Draw.Font;
using System;
using System.IO;
using System.Text;
using Symerix.Text;
using Symerix.Geometry;


namespace Symerix.Draw
{
	public class CanvasSvg : Canvas
	{
		public override EcanvasType Type{get{ return EcanvasType.SVG;}}
		
		public CanvasSvg(double width, double height) : base(width,height)
		{
		}

		/// <summary>
		/// Holds the whole document text and is rebuilt from scratch at each BeginDraw; it is
		/// replaced by nothing else.
		/// </summary>
		public TextAry Code{get;private set;} = new TextAry();
		
		/// <summary>
		/// Both mode setters are empty because no SVG attribute is written for them; BeginDraw
		/// still calls them harmlessly.
		/// </summary>
		public override void SetSmoothingMode(EsmoothingMode mode)
		{ }

		public override void SetTextRenderingMode(EtextRenderingMode mode)
		{ }
		
		/// <summary>
		/// Save refuses to run mid-drawing, since the closing svg tag is only added by EndDraw.
		/// When Code is empty (no BeginDraw yet), no file is created. Otherwise an existing file is
		/// overwritten, not appended to.
		/// </summary>
		public override void Save(string fpath)
		{
			if( IsDrawing ){ throw new Exception("Mi.Draw.CanvasSvg.Save:描画中は処理できません。");}
			if( Code.Count<=0 ){ return; }
			var enc = Encoding.UTF8;
			using( var sw = new StreamWriter(fpath,false,enc) ){
				Code.Save(sw);
			}
		}

		/// <summary>
		/// A repeated BeginDraw while drawing returns early, so it does not wipe elements already
		/// written. The base call runs before the header is built so the header reads the current
		/// Width and Height.
		/// </summary>
		public override void BeginDraw()
		{
			if( IsDrawing ){ return; }
			base.BeginDraw();
			Code.Clear();
			
			TextAry hd = makeHeader();
			Code.Add(hd[0]);
			Code.Add(hd[1]);
		}

		/// <summary>
		/// The closing tag is appended before the flag clears; a second EndDraw is ignored, so the
		/// tag is never doubled.
		/// </summary>
		public override void EndDraw()
		{
			if( !IsDrawing ){ return; }
			Code.WriteLine("</svg>");
			base.EndDraw();
		}

		/// <summary>
		/// Width and Height use plain ToString, which formats by the current culture.
		/// </summary>
		TextAry makeHeader()
		{
			var ret = new TextAry();
			ret.WriteLine("<?xml version=\"1.0\"?>");
			ret.Write("<svg xmlns=\"http://www.w3.org/2000/svg\"");
			ret.Write(" width=\"" + Width.ToString() + "\"");
			ret.Write(" height=\"" + Height.ToString() + "\"");
			ret.WriteLine(">");
			return ret;
		}

		/// <summary>
		/// With no pen the line is skipped entirely; coordinates use the "f" format, giving
		/// fixed-point output with the culture's default decimal count, e.g. 12.5 becomes 12.50
		/// with two digits.
		/// </summary>
		public override void Line(double sx, double sy, double ex, double ey)
		{
			if(!IsPenOn){ return; }
			Color pc = this.Pen.Color;
			Code.Write("<line");
			Code.Write(" x1=\"" + sx.ToString("f") + "\"" );
			Code.Write(" y1=\"" + sy.ToString("f") + "\"" );
			Code.Write(" x2=\"" + ex.ToString("f") + "\"" );
			Code.Write(" y2=\"" + ey.ToString("f") + "\"" );
			Code.Write(" stroke=\"#" + pc.HexString() + "\"" );
			// Each attribute is written only when it differs from the SVG default it matches. A
			// 1-wide, opaque, solid, butt-capped pen yields just the stroke colour.
			if( this.Pen.Width != 1.0 ){
				Code.Write(" stroke-width=\"" + this.Pen.Width.ToString() + "\"" );
			}
			if( pc.Alpha != 1.0 ){
				Code.Write(" stroke-opacity=\"" + pc.Alpha.ToString() + "\"" );
			}
			if( this.Pen.DashStyle != EdashStyle.Solid ){
				Code.Write(" stroke-dasharray=\"" + this.Pen.DashString() + "\"" );
			}
			if( this.Pen.LineCap != ElineCap.Butt ){
				Code.Write(" stroke-linecap=\"" + this.Pen.LineCapString() + "\"" );
			}
			Code.WriteLine(" />");
		}

		void writeRect(double left, double top, double width, double height)
		{
			Code.Write(" x=\"" + left.ToString("f") + "\"" );
			Code.Write(" y=\"" + top.ToString("f") + "\"" );
			Code.Write(" width=\"" + width.ToString("f") + "\"" );
			Code.Write(" height=\"" + height.ToString("f") + "\"" );
		}

		/// <summary>
		/// Shared by every closed shape. Unlike Line it writes no dash or cap attributes, and with
		/// the pen off it writes stroke none explicitly.
		/// </summary>
		void writeStroke()
		{
			if(IsPenOn){
				Color pc = this.Pen.Color;
				Code.Write(" stroke=\"#" + pc.HexString() + "\"" );
				if( this.Pen.Width != 1.0 ){
					Code.Write(" stroke-width=\"" + this.Pen.Width.ToString() + "\"" );
				}
				if( pc.Alpha != 1.0 ){
					Code.Write(" stroke-opacity=\"" + pc.Alpha.ToString() + "\"" );
				}
			} else {
				Code.Write(" stroke=\"none\"" );
			}
		}

		/// <summary>
		/// With the brush off it writes fill none, because SVG would otherwise fill the shape with
		/// its default black.
		/// </summary>
		void writeBrush()
		{
			if(IsBrushOn){
				Color pc = this.Brush.Color;
				Code.Write(" fill=" );
				Code.Write("\"#" + pc.HexString() + "\"" );
				if( pc.Alpha != 1.0 ){
					Code.Write(" fill-opacity=\"" + pc.Alpha.ToString() + "\"" );
				}
			} else {
				Code.Write(" fill=\"none\"" );
			}
		}

		/// <summary>
		/// Nothing is drawn only when both pen and brush are off; Clear depends on a brush-only
		/// rectangle still being written.
		/// </summary>
		public override void Rectangle(double left, double top, double width, double height)
		{
			if( !(IsBrushOn||IsPenOn) ){ return; }
			Code.Write("<rect");
			writeRect(left, top, width, height);
			writeStroke();
			writeBrush();
			Code.WriteLine(" />");
		}

		public override void RoundRectangle(double left, double top, double width, double height, double radius)
		{
			if( !(IsBrushOn||IsPenOn) ){ return; }
			Code.Write("<rect");
			writeRect(left, top, width, height);
			writeStroke();
			writeBrush();
			Code.Write(" rx=\"" + radius.ToString("f") + "\"" );
			Code.Write(" ry=\"" + radius.ToString("f") + "\"" );
			Code.WriteLine(" />");
		}

		/// <summary>
		/// The bounding box is turned into a centre and radii: left 10, top 20, width 40 and height
		/// 20 give cx 30, cy 30, rx 20 and ry 10.
		/// </summary>
		public override void Ellipse(double left, double top, double width, double height)
		{
			if( !(IsBrushOn||IsPenOn) ){ return; }
			double rx = width/2.0;
			double ry = height/2.0;
			Code.Write("<ellipse");
			Code.Write(" cx=\"" + (left+rx).ToString("f") + "\"" );
			Code.Write(" cy=\"" + (top+ry).ToString("f") + "\"" );
			Code.Write(" rx=\"" + rx.ToString("f") + "\"" );
			Code.Write(" ry=\"" + ry.ToString("f") + "\"" );
			writeStroke();
			writeBrush();
			Code.WriteLine(" />");

		}

		public override void Circle(double cx, double cy, double radius)
		{
			if( !(IsBrushOn||IsPenOn) ){ return; }
			Code.Write("<circle");
			Code.Write(" cx=\"" + cx.ToString("f") + "\"" );
			Code.Write(" cy=\"" + cy.ToString("f") + "\"" );
			Code.Write(" r=\"" + radius.ToString("f") + "\"" );
			writeStroke();
			writeBrush();
			Code.WriteLine(" />");
		}

		/// <summary>
		/// Points are written as "x y" pairs separated by commas, e.g. (1.5,2),(3,4) becomes "1.5
		/// 2,3 4". The flag suppresses the comma before the first pair.
		/// </summary>
		public override void Polyline(Pos2D[] poses)
		{
			if(!IsPenOn){ return; }
			if( poses.Length==0 ){ return; }
			
			Code.Write("<polyline");
			writeStroke();
			Code.Write(" points=\"");
			bool flgF = false;
			foreach( Pos2D p in poses ){
				if( flgF ){ Code.Write(","); }
				flgF = true;
				// system.globalization違うかもしれないので地道に処理
				Code.Write(string.Format("{0} {1}", p.X, p.Y));
			}
			Code.Write("\"");
			Code.WriteLine(" />");
		}

		public override void Polyline(Pos2F[] poses)
		{
			throw new Exception("CanvasSvg.Polyline");
		}

		/// <summary>
		/// Uses the same point format as Polyline, but it is written when either pen or brush is on
		/// and it also gets a fill.
		/// </summary>
		public override void Polygon(Pos2AryD poses)
		{
			if( !(IsBrushOn||IsPenOn) ){ return; }
			if( poses.Count<=0 ){ return; }
			Code.Write("<polygon");
			writeStroke();
			writeBrush();
			Code.Write(" points=\"");
			bool flgF = false;
			foreach( Pos2D p in poses ){
				if( flgF ){ Code.Write(","); }
				flgF = true;
				Code.Write(string.Format("{0} {1}", p.X, p.Y));
			}
			Code.Write("\"");
			Code.WriteLine(" />");
		}

		/// <summary>
		/// Builds an SVG relative arc path. The start is the normalised start angle rounded to 3
		/// decimals, and its point is rounded to 0.1. The end is taken from the unrounded start
		/// plus the sweep, and the offset from start to end is rounded to 0.1.
		/// </summary>
		public override void Arc(double cx, double cy, double radius, double startAngle, double sweepAngle)
		{
			if( !(IsBrushOn||IsPenOn) ){ return; }
			var circle = new Symerix.Geometry.Circle(cx,cy,radius);
			
			double rsa = Math.Round( Angle.NormalizeDeg(startAngle), 3, MidpointRounding.AwayFromZero );
			Pos2D stp = circle.CircumferencePos( Angle.ToRad(rsa) );
			double asx = Math.Round( stp.X, 1, MidpointRounding.AwayFromZero );
			double asy = Math.Round( stp.Y, 1, MidpointRounding.AwayFromZero );

			Pos2D edp = circle.CircumferencePos( Angle.ToRad(startAngle+sweepAngle) );
			double rex = Math.Round( edp.X-stp.X, 1, MidpointRounding.AwayFromZero );
			double rey = Math.Round( edp.Y-stp.Y, 1, MidpointRounding.AwayFromZero );

			// The large-arc flag is 1 once the sweep's size reaches 180, and the sweep-direction
			// flag is 1 for a non-negative sweep. A sweep of 270 gives 1,1 and a sweep of -90
			// gives 0,0.
			int aFlag = Math.Abs(sweepAngle)<180.0 ? 0:1;
			int swFlag = sweepAngle>=0 ? 1:0;

			string path = string.Format("M {0},{1} a {2} {3} {4} {5} {6} {7},{8}", asx, asy, radius, radius, rsa, aFlag, swFlag, rex, rey);

			Code.Write("<path");
			Code.Write(" d=\"" + path + "\"");
			writeStroke();
			writeBrush();
			Code.WriteLine(" />");
		}

		/// <summary>
		/// Like Arc, but the bounding box gives the centre and semi-axes, which become the two
		/// radii of the path.
		/// </summary>
		public override void Earc(double left, double top, double width, double height, double startAngle, double sweepAngle)
		{
			if( !(IsBrushOn||IsPenOn) ){ return; }
			double rx = left+width/2.0;
			double ry = top+height/2.0;
			double ra = width/2.0;
			double rb = height/2.0;
			var ellipse = new Symerix.Geometry.Ellipse(rx,ry,ra,rb);
			
			double rsa = Math.Round( Angle.NormalizeDeg(startAngle), 3, MidpointRounding.AwayFromZero );
			Pos2D stp = ellipse.CircumferencePos( Angle.ToRad(rsa) );
			double asx = Math.Round( stp.X, 1, MidpointRounding.AwayFromZero );
			double asy = Math.Round( stp.Y, 1, MidpointRounding.AwayFromZero );

			Pos2D edp = ellipse.CircumferencePos( Angle.ToRad(startAngle+sweepAngle) );
			double rex = Math.Round( edp.X-stp.X, 1, MidpointRounding.AwayFromZero );
			double rey = Math.Round( edp.Y-stp.Y, 1, MidpointRounding.AwayFromZero );

			int aFlag = Math.Abs(sweepAngle)<180.0 ? 0:1;
			int swFlag = sweepAngle>=0 ? 1:0;

			string path = string.Format("M {0},{1} a {2} {3} {4} {5} {6} {7},{8}", asx, asy, ra, rb, rsa, aFlag, swFlag, rex, rey);

			Code.Write("<path");
			Code.Write(" d=\"" + path + "\"");
			writeStroke();
			writeBrush();
			Code.WriteLine(" />");
		}

		/// <summary>
		/// SVG places text by its baseline, so y starts 1 above preY. Near then adds a full font
		/// height so the text hangs below preY, Center adds half, and Far leaves the baseline at
		/// preY-1. For example, preY 100 and height 12 give y 111 with Near.
		/// </summary>
		public override void Text(double x, double preY, string text)
		{
			double fh = this.Font.Height;
			double y = preY-1.0;
			
			switch(LineAlignment){
			case Ealignment.Near:
				y = y+fh;
				break;
			case Ealignment.Center:
				y = y+fh/2.0;
				break;
			case Ealignment.Far:
				break;
			}
			
			Code.Write("<text");
			Code.Write(" x=\"" + x.ToString("f") + "\"" );
			Code.Write(" y=\"" + y.ToString("f") + "\"" );
			Code.Write(" fill=");
			Code.Write("\"#" + FontColor.HexString() + "\"" );
			if( FontColor.Alpha != 1.0 ){
				Code.Write(" fill-opacity=\"" + FontColor.Alpha.ToString() + "\"");
			}
			// The horizontal alignment maps to text-anchor start, middle or end; any other value
			// writes no anchor, so SVG's start default applies.
			switch(Alignment){
				case Ealignment.Near:
					Code.Write(" text-anchor=\"start\"");
					break;
				case Ealignment.Center:
					Code.Write(" text-anchor=\"middle\"");
					break;
				case Ealignment.Far:
					Code.Write(" text-anchor=\"end\"");
					break;
			}
			Code.Write(" font-family=\"" + this.Font.Name + "\"" );
			Code.Write(" font-size=\"" + this.Font.Height.ToString() + "\"" );
			if( this.Font.FlgBold ){
				Code.Write(" font-weight=\"bold\"" );
			}
			if( this.Font.FlgItaric ){
				Code.Write(" font-style=\"italic\"" );
			}
			if( this.Font.FlgUnderline ){
				Code.Write(" text-decoration=\"underline\"" );
			}

			Code.WriteLine(" >" );
			Code.WriteLine( text );
			Code.WriteLine( "</text>" );
		}

		/// <summary>
		/// Same as Text, except the family and size attributes come from the arguments. The
		/// vertical offset and the bold, italic and underline flags still come from the current
		/// Font.
		/// </summary>
		public override void TextR(double x, double preY, string text, float degree, string fontFamily, float fontHeight)
		{
			double fh = this.Font.Height;
			double y = preY-1.0;
			
			switch(LineAlignment){
			case Ealignment.Near:
				y = y+fh;
				break;
			case Ealignment.Center:
				y = y+fh/2.0;
				break;
			case Ealignment.Far:
				break;
			}
			
			Code.Write("<text");
			Code.Write(" x=\"" + x.ToString("f") + "\"" );
			Code.Write(" y=\"" + y.ToString("f") + "\"" );
			Code.Write(" fill=");
			Code.Write("\"#" + FontColor.HexString() + "\"" );
			if( FontColor.Alpha != 1.0 ){
				Code.Write(" fill-opacity=\"" + FontColor.Alpha.ToString() + "\"");
			}
			switch(Alignment){
				case Ealignment.Near:
					Code.Write(" text-anchor=\"start\"");
					break;
				case Ealignment.Center:
					Code.Write(" text-anchor=\"middle\"");
					break;
				case Ealignment.Far:
					Code.Write(" text-anchor=\"end\"");
					break;
			}
			Code.Write(" font-family=\"" + fontFamily + "\"" );
			Code.Write(" font-size=\"" + fontHeight.ToString() + "\"" );
			if( this.Font.FlgBold ){
				Code.Write(" font-weight=\"bold\"" );
			}
			if( this.Font.FlgItaric ){
				Code.Write(" font-style=\"italic\"" );
			}
			if( this.Font.FlgUnderline ){
				Code.Write(" text-decoration=\"underline\"" );
			}

			Code.WriteLine(" >" );
			Code.WriteLine( text );
			Code.WriteLine( "</text>" );
		}
	}
}
