/*
 * Abstract drawing surface that keeps the current pen, brush, font, text colour, alignments and
 * size. Arrows, dimension lines, vertical text, marker symbols and clearing are all built from the
 * abstract primitives (Line, Rectangle, Ellipse, Polygon, Text) that a concrete canvas supplies.
 * BeginDraw must run first: it creates the shared resource set if none is set and resets every
 * piece of drawing state to its default. EndDraw then clears the drawing flag. A null Pen or Brush
 * means strokes or fills are off. Several helpers change the pen, brush or alignments and leave
 * them changed afterwards.
 */
using Color = Symerix.Draw.Color;
using Font = Symerix.Draw.Font;
using System;
using Symerix.Geometry;

namespace Symerix.Draw
{
	public abstract class Canvas
	{
		public bool IsDrawing{get;private set;}

		public virtual ResourceInfo Resource{get;set;}

		public abstract EcanvasType Type{get;}

		public virtual Brush Brush{get;set;}

		/// <summary>
		/// Fill is turned off by nulling Brush, and IsBrushOn is only this null test, so there is
		/// no separate flag to keep in step.
		/// </summary>
		public void BrushOff(){ this.Brush = null; }
		public bool IsBrushOn{get{ return this.Brush!=null;}}

		public virtual Pen Pen{get;set;}
		public void PenOff(){ this.Pen = null; }
		public bool IsPenOn{get{ return this.Pen!=null;}}
		protected static double POINT_R = 2.0;

		public virtual Font Font{get;set;}
		public virtual Color FontColor{get;set;}
		
		public Ealignment Alignment{get;set;}
		public Ealignment LineAlignment{get;set;}
		
		/// <summary>
		/// The 320 by 240 defaults are replaced by the constructor through SetSize.
		/// </summary>
		public double Width{get;protected set;} = 320.0;
		public double Height{get;protected set;} = 240.0;

		public Canvas(double width, double height)
		{
			SetSize(width,height);
		}

		public abstract void SetSmoothingMode(EsmoothingMode mode);
		public abstract void SetTextRenderingMode(EtextRenderingMode mode);
		public abstract void Save(string fpath);
		public virtual Size2D MeasureString(string str)
		{
			return this.Font.MeasureString(str);
		}

		/// <summary>
		/// The range starts with zero size at (x,y), and the T side of each axis is then pushed out
		/// by the measured size. For example, a 30 by 12 string at (10,20) gives an X T of 40 and a
		/// Y T of 32.
		/// </summary>
		public virtual Range2D MeasureStringRange(double x, double y, string str)
		{
			var ret = new Range2D(x,y,x,y);
			var size = MeasureString(str);

			ret.X.T += size.Width;
			ret.Y.T += size.Height;

			return ret;
		}

		public virtual void SetSize(double width, double height)
		{
			Width = width;
			Height = height;
		}

		// 描画→保存という手順を踏む
		public virtual void BeginDraw()
		{
			// A resource set is created only when none exists, so a set assigned earlier, or made
			// by an earlier session, is reused.
			if( Resource==null ){
				Resource = CreateResource();
			}

			// 必ずデフォルト値にする
			this.Pen = Pen.black;
			this.Brush = Brush.white;
			this.Font = Font.mei10;

			FontColor = Color.black;
			Alignment = Ealignment.Near;
			LineAlignment = Ealignment.Near;

			SetSmoothingMode(EsmoothingMode.Default);
			SetTextRenderingMode(EtextRenderingMode.SystemDefault);

			// This is set last, after the defaults are in place; CanvasSvg reads the flag to
			// ignore a repeated BeginDraw and to refuse Save while drawing.
			IsDrawing = true;
		}
		public virtual void EndDraw()
		{
			IsDrawing = false;
		}

		
		/// <summary>
		/// The pen is switched off so the full-canvas rectangle is only filled. It stays off
		/// afterwards, so Line and Polyline draw nothing until a new Pen is set.
		/// </summary>
		public void Clear(Brush brush)
		{
			PenOff();
			this.Brush = brush;
			Rectangle(0,0,Width,Height);
		}
		

		public abstract void Line(double sx, double sy, double ex, double ey);
		public abstract void Rectangle(double left, double top, double width, double height);
		public abstract void RoundRectangle(double left, double top, double width, double height, double radius);
		public abstract void Ellipse(double left, double top, double width, double height);
		public abstract void Circle(double cx, double cy, double radius);
		public abstract void Polyline(Pos2D[] poses);
		public abstract void Polyline(Pos2F[] poses);
		public abstract void Polygon(Pos2AryD poses);
		public abstract void Arc(double cx, double cy, double radius, double startAngle, double sweepAngle);
		public abstract void Earc(double left, double top, double width, double height, double startAngle, double sweepAngle);
		public abstract void Text(double x, double y, string text);
		public abstract void TextR(double x, double y, string text, float degree, string fontFamily, float fontHeight);
		/// <summary>
		/// Draws text as a vertical column, one character per call to Text, moving down one font
		/// height per character.
		/// </summary>
		public void TextV(double x, double y, string text)
		{
			double xx = x;
			double yy = y;

			// The horizontal alignment picks the column centre: Near moves right and Far moves
			// left by half the widest character width. The vertical alignment then moves the start
			// up by nothing, half or all of the column height. With a font height of 10 and "abc"
			// (height 30), Far at y=100 draws at 70, 80 and 90. Any other alignment value throws
			// ArgumentException.
			switch( Alignment ){
			case Ealignment.Near:
				xx = x+Font.MeasureMaxCharWidth(text)/2.0;
				goto case Ealignment.Center;
			case Ealignment.Center:
				{
					double fh = Font.Height;
					double len = fh*text.Length;
					switch( LineAlignment ){
					case Ealignment.Center:
						yy = y - len/2.0;
						goto case Ealignment.Near;
					case Ealignment.Near:
						// 縦書きは上下中央寄せにする
						Ealignment tmpA = Alignment;
						// Each character is centred on xx whatever the caller's horizontal
						// alignment; that alignment is put back after the loop. LineAlignment is
						// not changed and still applies inside each Text call.
						Alignment = Ealignment.Center;
						foreach( char c in text ){
							Text(xx,yy,c.ToString());
							yy += fh;
						}
						Alignment = tmpA;
						break;
					case Ealignment.Far:
						yy = y - len;
						goto case Ealignment.Near;
					default:
						throw new ArgumentException();
					}
				}
				break;
			case Ealignment.Far:
				xx = x-Font.MeasureMaxCharWidth(text)/2.0;
				goto case Ealignment.Center;
			default:
				throw new ArgumentException();
			}
			
		}

		/// <summary>
		/// Each call builds a new set holding eight colours, one for every 0/255 mix of red, green
		/// and blue. It adds a brush and a pen made from that colour list, and three fonts of one
		/// family at sizes 16, 11 and 8, each with its own width-table object.
		/// </summary>
		public static ResourceInfo CreateResource()
		{
			ResourceInfo ret = new ResourceInfo();

			//色を追加
			ret.Colors.Add(new Color(  0,  0,  0));
			ret.Colors.Add(new Color(  0,  0,255));
			ret.Colors.Add(new Color(255,  0,  0));
			ret.Colors.Add(new Color(255,  0,255));
			ret.Colors.Add(new Color(  0,255,  0));
			ret.Colors.Add(new Color(  0,255,255));
			ret.Colors.Add(new Color(255,255,  0));
			ret.Colors.Add(new Color(255,255,255));

			// それぞれのブラシ・ペンを作る
			ret.Brushes.SetByColors(ret.Colors);
			ret.Pens.SetByColors(ret.Colors);

			ret.Fonts.Add(new Font("游明朝",16,new FontWidthYuMin16()));
			ret.Fonts.Add(new Font("游明朝",11,new FontWidthYuMin11()));
			ret.Fonts.Add(new Font("游明朝", 8,new FontWidthYuMin8 ()));

			return ret;
		}
		
		public static double ARRAW_HEAD_SIZE = 7.0;
		public static double ARRAW_HEAD_ANGLE = Angle.ToRad(25.0);
		/// <summary>
		/// The head is drawn at (ex,ey): t is a vector of length size pointing back toward (sx,sy),
		/// and it is turned by plus and minus the head angle to give two barbs. For s=(0,0),
		/// e=(10,0) and size 7, t=(-7,0) and each barb runs 7 units back from (10,0), 25 degrees
		/// off the line.
		/// </summary>
		public void ArrowHead(double sx, double sy, double ex, double ey, double size)
		{
			Pos2D t = new Pos2D(sx-ex, sy-ey).Unit()*size;
			Pos2D lp = t.Rotate( ARRAW_HEAD_ANGLE);
			Line( ex, ey, lp.X+ex, lp.Y+ey );
			Pos2D rp = t.Rotate(-ARRAW_HEAD_ANGLE);
			Line( ex, ey, rp.X+ex, rp.Y+ey );
		}

		/// <summary>
		/// The start and end are swapped in the ArrowHead call, so the head sits at (sx,sy);
		/// LineArrawE puts it at (ex,ey), and LineArrawSE puts one at each end.
		/// </summary>
		public void LineArrawS(double sx, double sy, double ex, double ey)
		{
			Line(sx,sy,ex,ey);
			ArrowHead( ex, ey, sx, sy, ARRAW_HEAD_SIZE );
		}

		public void LineArrawE(double sx, double sy, double ex, double ey)
		{
			Line(sx,sy,ex,ey);
			ArrowHead( sx, sy, ex, ey, ARRAW_HEAD_SIZE );
		}

		public void LineArrawSE(double sx, double sy, double ex, double ey)
		{
			Line(sx,sy,ex,ey);
			ArrowHead( sx, sy, ex, ey, ARRAW_HEAD_SIZE );
			ArrowHead( ex, ey, sx, sy, ARRAW_HEAD_SIZE );
		}

		public static double DIMMENSIN_STICK = 15.0;
		/// <summary>
		/// Draws a horizontal dimension: extension lines from both points, a double-headed arrow
		/// offset by detach, and the text centred above or below it. A negative detach goes toward
		/// smaller y from the upper point, and a positive one goes toward larger y from the lower
		/// point. The alignments stay set to Center/Near afterwards.
		/// </summary>
		public void DimensionLineH(double sx, double sy, double ex, double ey, double detach, string moji)
		{
			Alignment = Ealignment.Center;
			LineAlignment = Ealignment.Near;
			Size2D ds = MeasureString(moji);

			double msy=0.0, mey=0.0, mty=0.0;
			double mtx = (sx+ex)/2.0;

			// Example: sy=ey=100, detach=-20 and text height 12 give an arrow at y=80, extension
			// lines to y=65, and the text top at 66, so the text ends 2 units above the arrow.
			if( detach <0.0 ){
				msy = Math.Min(sy,ey)+detach;
				mey = msy-DIMMENSIN_STICK;
				mty = msy-ds.Height-2.0;
			} else {
				msy = Math.Max(sy,ey)+detach;
				mey = msy+DIMMENSIN_STICK;
				mty = msy+2.0;
			}

			Line( sx, sy, sx, mey  );
			Line( ex, ey, ex, mey );
			LineArrawSE( sx, msy, ex, msy );

			Text( mtx, mty, moji );
		}

		/// <summary>
		/// This is the vertical counterpart: the arrow runs at x offset by detach from the nearer
		/// edge. The text sits 2 units beside the arrow, vertically centred at the midpoint. It is
		/// right-aligned for a negative detach and left-aligned for a positive one, and those
		/// alignments stay set.
		/// </summary>
		public void DimensionLineV(double sx, double sy, double ex, double ey, double detach, string moji)
		{
			Size2D ds = MeasureString(moji);

			double msx=0.0, mx=0.0, mtx=0.0;
			double mty = (sy+ey)/2.0;

			LineAlignment = Ealignment.Center;
			if( detach <0.0 ){
				Alignment = Ealignment.Far;
				msx = Math.Min(sx,ex)+detach;
				mx = msx-DIMMENSIN_STICK;
				mtx = msx-2.0;
			} else {
				Alignment = Ealignment.Near;
				msx = Math.Max(sx,ex)+detach;
				mx = msx+DIMMENSIN_STICK;
				mtx = msx+2.0;
			}

			Line( sx, sy, mx, sy  );
			Line( ex, ey, mx, ey );
			LineArrawSE( msx, sy, msx, ey );

			Text( mtx, mty, moji );
		}

		/// <summary>
		/// Draws a horizontal base line from the centre, of length detuch plus the stick length.
		/// The label goes at distance detuch from the centre, turned by rad from that base line,
		/// with its bottom-left corner aligned there.
		/// </summary>
		public void DimensionAngleH( double cx, double cy, double rad, double detuch, string msg )
		{

			Pos2D p = new Pos2D(detuch,0);
			Pos2D pr = p.Rotate(rad);
			Alignment = Ealignment.Near;
			LineAlignment = Ealignment.Far;
			
			Line(cx,cy,cx+detuch+DIMMENSIN_STICK,cy);
			Text( cx+pr.X, cy+pr.Y, msg );
		}

		/// <summary>
		/// Joins consecutive points with separate Line calls. Nothing is drawn when the pen is off
		/// or there are fewer than two points, so n points give n-1 segments.
		/// </summary>
		public void Polyline(Pos2AryD poses)
		{
			if(!IsPenOn){ return;}
			int plen = poses.Count;
			if( plen <= 1 ){ return; }
			for( int i=1;i<plen;i++ ){
				Pos2D p0 = poses[i-1];
				Pos2D p1 = poses[i];
				Line( p0.X, p0.Y, p1.X, p1.Y );
			}
		}

		/// <summary>
		/// In each marker, r is half the marker size, so the shape fits a 2r by 2r box centred on
		/// (x,y). Closed shapes use the current brush as well as the pen.
		/// </summary>
		public void MarkCircle(double x, double y, double r){
			double left = x-r;
			double top  = y-r;
			double d = 2.0*r;
			Ellipse(left, top, d, d);
		}

		public void MarkRectangle(double x, double y, double r){
			double left = x-r;
			double top  = y-r;
			double d = 2.0*r;
			Rectangle(left, top, d, d);
		}

		/// <summary>
		/// The apex is at y-r and the base at y+r. The first point is repeated at the end to close
		/// the outline explicitly; MarkRtriangle is the same shape flipped.
		/// </summary>
		public void MarkTriangle(double x, double y, double r){
			var poses = new Pos2AryD{
				new Pos2D( x, y-r),
				new Pos2D( x-r, y+r),
				new Pos2D( x+r, y+r),
				new Pos2D( x, y-r)
			};
			Polygon(poses);
		}

		public void MarkRtriangle(double x, double y, double r){
			var poses = new Pos2AryD{
				new Pos2D( x-r, y-r),
				new Pos2D( x, y+r),
				new Pos2D( x+r, y-r),
				new Pos2D( x-r, y-r)
			};
			Polygon(poses);
		}

		public void MarkDiamond(double x, double y, double r){
			var poses = new Pos2AryD{
				new Pos2D( x,   y-r),
				new Pos2D( x-r, y),
				new Pos2D( x,   y+r),
				new Pos2D( x+r, y),
				new Pos2D( x,   y-r)
			};
			Polygon(poses);
		}
		public void MarkCross(double x, double y, double r){
			Line(x-r,y-r,x+r,y+r);
			Line(x-r,y+r,x+r,y-r);
		}
		public void MarkPlus(double x, double y, double r){
			Line(x,y-r,x,y+r);
			Line(x-r,y,x+r,y);
		}
		public void MarkStar(double x, double y, double r){
			MarkCross(x,y,r);
			MarkPlus(x,y,r);
		}

		/// <summary>
		/// Slash and Backslash are single diagonals of the same box. None draws nothing, and so
		/// does any value not listed, since there is no default case.
		/// </summary>
		public void Mark(double x, double y, double r, Emark mark)
		{
			switch( mark ){
			case Emark.Circle:   	MarkCircle(x,y,r);		break;
			case Emark.Squere: 		MarkRectangle(x,y,r);	break;
			case Emark.Triangle: 	MarkTriangle(x,y,r);	break;
			case Emark.Diamond:		MarkDiamond(x,y,r);		break;
			case Emark.Rtriangle:	MarkRtriangle(x,y,r);	break;
			case Emark.Cross: 		MarkCross(x,y,r);		break;
			case Emark.Plus: 		MarkPlus(x,y,r);		break;
			case Emark.Star:		MarkStar(x,y,r);		break;
			case Emark.Slash:		Line(x-r,y+r,x+r,y-r);	break;
			case Emark.Backslash:	Line(x-r,y-r,x+r,y+r);	break;
			case Emark.None:	break;
			}
		}

	}
}
