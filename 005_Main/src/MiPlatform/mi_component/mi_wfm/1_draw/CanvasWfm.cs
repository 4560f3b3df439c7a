/*
 * CanvasWfm carries out the abstract Canvas drawing calls with System.Drawing (GDI+). Drawing must
 * happen between BeginDraw and EndDraw. BeginDraw() creates a bitmap the size of the canvas and a
 * Graphics on it, and the overload that takes a Graphics borrows the caller's Graphics instead.
 * The Pen, Brush, Font and FontColor setters turn the neutral settings into GDI+ objects cached in
 * fields, and every shape and text method reuses them. Picture holds an optional bitmap loaded
 * from a file and draws it through the view's canvas, mapping its pixel corners with view.Fnc.Map.
 */
using System;
using Symerix.Geometry;

namespace Symerix.Draw {

[System.Runtime.Versioning.SupportedOSPlatform("windows")] public class CanvasWfm : Canvas,IDisposable{

	// constructor
	public CanvasWfm(double width,double height) : base(width,height){
	}
	#region IDisposable 멤버
	/// <summary>
	/// Releases the owned bitmap and every cached GDI+ object. m_graphics is released only by
	/// EndDraw.
	/// </summary>
	public void Dispose(){
		m_image?.Dispose();
		m_stringFormat?.Dispose();
		m_brush?.Dispose();
		m_pen?.Dispose();
		m_font?.Dispose();
		m_fontBrush?.Dispose();
		GC.SuppressFinalize(this);
	}

	#endregion
	public override EcanvasType Type{
		get{
			return EcanvasType.WFM;
		}
	}
	/// <summary>
	/// Invalid and unlisted values leave the current mode unchanged. m_graphics is used without a
	/// null check, so this needs an active BeginDraw.
	/// </summary>
	public override void SetSmoothingMode(EsmoothingMode mode){
		switch(mode){
			case EsmoothingMode.Invalid:
			default:
				break;
			case EsmoothingMode.Default:{
				m_graphics.SmoothingMode=System.Drawing.Drawing2D.SmoothingMode.Default;
				break;
			}
			case EsmoothingMode.HighSpeed:{
				m_graphics.SmoothingMode=System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
				break;
			}
			case EsmoothingMode.HighQuality:{
				m_graphics.SmoothingMode=System.Drawing.Drawing2D.SmoothingMode.HighQuality;
				break;
			}
			case EsmoothingMode.None:{
				m_graphics.SmoothingMode=System.Drawing.Drawing2D.SmoothingMode.None;
				break;
			}
			case EsmoothingMode.AntiAlias:{
				m_graphics.SmoothingMode=System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				break;
			}
		}
	}

	/// <summary>
	/// Invalid and Default fall through without assigning, so the hint already on the Graphics
	/// stays in effect.
	/// </summary>
	public override void SetTextRenderingMode(EtextRenderingMode mode){
		switch(mode){
			case EtextRenderingMode.Invalid:
			case EtextRenderingMode.Default:
			default:
			{
				break;
			}
			case EtextRenderingMode.SystemDefault:{
				m_graphics.TextRenderingHint=System.Drawing.Text.TextRenderingHint.SystemDefault;
				break;
			}
			case EtextRenderingMode.SingleBitPerPixelGridFit:{
				m_graphics.TextRenderingHint=System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
				break;
			}
			case EtextRenderingMode.SingleBitPerPixel:{
				m_graphics.TextRenderingHint=System.Drawing.Text.TextRenderingHint.SingleBitPerPixel;
				break;
			}
			case EtextRenderingMode.ClearTypeGridFit:{
				m_graphics.TextRenderingHint=System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
				break;
			}
			case EtextRenderingMode.AntiAliasGridFit:{
				m_graphics.TextRenderingHint=System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
				break;
			}
			case EtextRenderingMode.AntiAlias:{
				m_graphics.TextRenderingHint=System.Drawing.Text.TextRenderingHint.AntiAlias;
				break;
			}
		}
	}

	/// <summary>
	/// 画像を指定したファイルに保存する。
	/// </summary>
	/// <param name="fpath">ファイル名</param>
	public override void Save(string fpath){
		// Saving works only after EndDraw, and only after the bitmap-creating BeginDraw(). The
		// borrowed-Graphics overload leaves m_image null, so Save then throws.
		if(IsDrawing==true){
			throw new Exception("Mi.Draw.CanvasWfm.Save:描画中は処理できません。");
		}
		if(m_image==null){
			throw new Exception("Mi.Draw.CanvasWfm.Save:イメージがありません。");
		}
		m_image.Save(fpath);
	}
	
	// 描画開始
	public override void BeginDraw(){
		// A repeated BeginDraw while drawing is ignored and keeps the current bitmap and Graphics.
		if(IsDrawing==true) return;
		// The bitmap from the previous pass is disposed here, so any reference taken earlier from
		// GetImage becomes unusable.
		m_image?.Dispose();
		m_image=null;
		if(Width<=0||Height<=0){
			throw new Exception("CanvasWfm:コンストラクタ:サイズ不正");
		}
		// The size is truncated to int, so a canvas of 100.7 x 50.2 gives a 100x50 bitmap.
		m_image=new System.Drawing.Bitmap((int)Width,(int)Height);
		m_graphics=System.Drawing.Graphics.FromImage(m_image);
		base.BeginDraw();
	}
	/// <summary>
	/// No bitmap is created here, so GetImage returns null. EndDraw does not dispose the borrowed
	/// Graphics, so the caller keeps ownership of it.
	/// </summary>
	public void BeginDraw(System.Drawing.Graphics gra){
		if(IsDrawing==true) return;

		m_image?.Dispose();
		m_image=null;
		m_graphics=gra;

		base.BeginDraw();
	}

	// 描画終了
	public override void EndDraw(){
		if(IsDrawing==false) return;
		// A non-null m_image marks a Graphics that this class created from its own bitmap, and
		// only that Graphics is disposed.
		if(m_image!=null){
			m_graphics?.Dispose();
		}
		m_graphics=null;
		base.EndDraw();
	}

	#region 描画処理
	/// <summary>
	/// Every shape method uses ?. on m_graphics, so calls outside BeginDraw/EndDraw draw nothing
	/// and do not throw.
	/// </summary>
	public override void Line(double sx,double sy,double ex,double ey){
		if(IsPenOn==true){
			m_graphics?.DrawLine(m_pen,(float)sx,(float)sy,(float)ex,(float)ey);
		}
	}
	/// <summary>
	/// The fill is drawn before the outline so that the pen stroke stays on top.
	/// </summary>
	public override void Rectangle(double left,double top,double width,double height){
		if(IsBrushOn==true){
			m_graphics?.FillRectangle(m_brush,(float)left,(float)top,(float)width,(float)height);
		}
		if(IsPenOn==true){
			m_graphics?.DrawRectangle(m_pen,(float)left,(float)top,(float)width,(float)height);
		}
	}
	public override void RoundRectangle(double left,double top,double width,double height,double radius){

		// The using declaration disposes the path when the method returns.
		using var path=createPathRoundRect((float)left,(float)top,(float)width,(float)height,(float)radius);
		if(IsBrushOn==true){
			m_graphics?.FillPath(m_brush,path);
		}
		if(IsPenOn==true){
			m_graphics?.DrawPath(m_pen,path);
		}
	}
	public override void Ellipse(double left,double top,double width,double height){
		if(IsBrushOn==true){
			m_graphics?.FillEllipse(m_brush,(float)left,(float)top,(float)width,(float)height);
		}
		if(IsPenOn==true){
			m_graphics?.DrawEllipse(m_pen,(float)left,(float)top,(float)width,(float)height);
		}
	}
	public override void Circle(double cx,double cy,double radius){
		// Radii under 0.1 are skipped. The later diameter test also skips a radius such as 0.4,
		// whose diameter of 0.8 is not above 1.
		if(Math.Abs(radius)<0.1f) return;
		float left=(float)(cx-radius);
		float top=(float)(cy-radius);
		float diameter=(float)(2.0*radius);
		if(Math.Abs(diameter)<=1.0f) return;
		if(IsBrushOn==true){
			m_graphics?.FillEllipse(m_brush,left,top,diameter,diameter);
		}
		if(IsPenOn==true){
			m_graphics?.DrawEllipse(m_pen,left,top,diameter,diameter);
		}
	}
	public override void Polyline(Pos2D[] poses){
		throw new Exception("CanvasWfm.Polyline");
	}

	/// <summary>
	/// 折線を描画する。
	/// </summary>
	/// <param name="poses">折線座標配列</param>
	public override void Polyline(Pos2F[] poses){
		// This checks m_pen instead of IsPenOn. The Pen setter leaves m_pen null when the pen is
		// off, so nothing is drawn in that case.
		if(m_graphics==null){
			return;
		}
		if(m_pen==null){
			return;
		}
		int num = poses.Length;
		if(num <= 0){
			return;
		}

		System.Drawing.PointF[] pts = new System.Drawing.PointF[num];
		for(int i=0;i<num;++i){
			pts[i] = new System.Drawing.PointF(poses[i].X,poses[i].Y);
		}
		m_graphics.DrawLines(m_pen,pts);
	}

	public override void Polygon(Pos2AryD poses){
		if(poses.Count<=0) return;

		var Ary=new System.Drawing.PointF[poses.Count];
		int ii=0;
		// ii advances in step with i, so vertex k is copied to slot k as float.
		for(int i=0;i<Ary.Length;i++){
			Ary[ii].X=(float)poses[ii].X;
			Ary[ii].Y=(float)poses[ii].Y;
			ii++;
		}
		if(IsBrushOn==true){
			m_graphics?.FillPolygon(m_brush,Ary);
		}
		if(IsPenOn==true){
			m_graphics?.DrawLines(m_pen,Ary);
		}
	}

	/// <summary>
	/// 円弧を描画する.
	/// </summary>
	/// <param name="cx">中心座標X</param>
	/// <param name="cy">中心座標Y</param>
	/// <param name="radius">半径</param>
	/// <param name="startAngle">開始角度(回転方向は向かって右、3時が0度)</param>
	/// <param name="sweepAngle">内含角(向かって右方向が正)</param>
	public override void Arc(double cx,double cy,double radius,double startAngle,double sweepAngle){
		// Any exception raised while drawing is swallowed, so an arc that fails is simply not
		// drawn.
		try{
			float left=(float)(cx-radius);
			float top=(float)(cy-radius);
			float diameter=(float)(radius+radius);
			// A diameter of 1 or less, which includes any negative radius, is skipped. A sweep
			// under 1 degree, such as 0.5, is also skipped.
			if(diameter<=1.0f) return;
			if(Math.Abs(sweepAngle)<1.0) return;
			if(IsBrushOn==true){
				// With the brush on, the area is filled as a pie wedge to the centre, and then the
				// pen strokes only the curved edge.
				m_graphics?.FillPie(m_brush,left,top,diameter,diameter,(float)startAngle,(float)sweepAngle);
			}
			if(IsPenOn==true){
				m_graphics?.DrawArc(m_pen,left,top,diameter,diameter,(float)startAngle,(float)sweepAngle);
			}
		}
		catch(Exception){
			// ダミー
		}
	}
	/// <summary>
	/// Takes the bounding box directly and, unlike Arc, applies no size or sweep guard and catches
	/// no exceptions.
	/// </summary>
	public override void Earc(double left,double top,double width,double height,double startAngle,double sweepAngle){
		if(IsBrushOn==true){
			m_graphics?.FillPie(m_brush,(float)left,(float)top,(float)width,(float)height,(float)startAngle,(float)sweepAngle);
		}
		if(IsPenOn==true){
			m_graphics?.DrawArc(m_pen,(float)left,(float)top,(float)width,(float)height,(float)startAngle,(float)sweepAngle);
		}
	}
	#region 文字列描画
	/// <summary>
	/// 文字列を描画する。
	/// </summary>
	/// <param name="x">原点X座標</param>
	/// <param name="preY">原点Y座標</param>
	/// <param name="text">文字列</param>
	public override void Text(double x,double preY,string text){
		// setStringFormat copies both alignments, but the line alignment is then forced to Near
		// and the vertical shift is applied by hand from Font.Height. For example, Far alignment
		// with a height of 12 moves y up by 12, so the text's bottom lands on preY.
		setStringFormat();
		m_stringFormat.LineAlignment=System.Drawing.StringAlignment.Near;
		double y=preY;
		switch(LineAlignment){
			case Ealignment.Center:{
				y-=Font.Height/2.0f;
				break;
			}
			case Ealignment.Far:{
				y-=Font.Height;
				break;
			}
			default:{
				break;
			}
		}
		// Clears the format flags on the shared StringFormat before every draw.
		m_stringFormat.FormatFlags=0;
		m_graphics?.DrawString(text,m_font,m_fontBrush,new System.Drawing.PointF((float)x,(float)y),m_stringFormat);
	}
	/// <summary>
	/// Builds the text outline as a path at the origin and anchors it on its measured bounds
	/// according to both alignments. It then rotates the path by degree about that anchor and
	/// places the anchor at (x,y). m_font must already be set, because its Style is read. An empty
	/// family name falls back to "MS Gothic".
	/// </summary>
	public override void TextR(double x,double y,string text,float degree,string fontFamily,float fontHeight){
		using(var path=new System.Drawing.Drawing2D.GraphicsPath())
		using(var mtx=new System.Drawing.Drawing2D.Matrix()){

			using(var wsf=new System.Drawing.StringFormat()){
				wsf.Alignment=System.Drawing.StringAlignment.Near;// 横位置
				wsf.LineAlignment=System.Drawing.StringAlignment.Near;// 縦位置
				if(fontFamily.Length<=0){
					fontFamily="MS Gothic";
				}
				var ff=new System.Drawing.FontFamily(fontFamily);
				path.AddString(text,ff,(int)m_font.Style,fontHeight,new System.Drawing.PointF(0,0),wsf);
				ff.Dispose();
			}
			System.Drawing.RectangleF rectf=path.GetBounds();

			float ox;
			switch(Alignment){
				case Ealignment.Center:{
					ox=rectf.Left+rectf.Width/2;
					break;
				}
				case Ealignment.Far:{
					ox=rectf.Right;
					break;
				}
				default:
				case Ealignment.Near:{
					ox=rectf.Left;
					break;
				}
			}
			float oy;
			switch(LineAlignment){
				case Ealignment.Center:{
					oy=rectf.Top+rectf.Height/2;
					break;
				}
				case Ealignment.Far:{
					oy=rectf.Bottom;
					break;
				}
				default:
				case Ealignment.Near:{
					oy=rectf.Top;
					break;
				}
			}

			// With Append the steps apply in order: shift the anchor to the origin, rotate about
			// it, then move to (x,y). For example, Center alignment with bounds left 2 and width
			// 40 gives ox 22, so the rotation pivots on the text's centre.
			mtx.Translate(-ox,-oy,System.Drawing.Drawing2D.MatrixOrder.Append);
			mtx.Rotate(degree,System.Drawing.Drawing2D.MatrixOrder.Append);
			mtx.Translate((float)x,(float)y,System.Drawing.Drawing2D.MatrixOrder.Append);
			path.Transform(mtx);
			m_graphics?.FillPath(m_fontBrush,path);
		}
	}

	/// <summary>
	/// Measures with the current m_font. It returns a zero size when no Graphics is active, so
	/// results are only meaningful during drawing.
	/// </summary>
	public Size2F WfmMerser(string str){
		if(m_graphics==null){
			return new Size2F();
		}
		var size=m_graphics.MeasureString(str,m_font);
		return new Size2F(size.Width,size.Height);
	}
	#endregion


	#endregion
	/// <summary>
	/// Uses the caller's brush regardless of IsBrushOn. m_graphics is not null-checked, so this
	/// requires active drawing.
	/// </summary>
	public void FillRoundRectangle(System.Drawing.Brush brush,double left,double top,double width,double height,double radius){
		using var path=createPathRoundRect((float)left,(float)top,(float)width,(float)height,(float)radius);
		m_graphics.FillPath(brush,path);
	}
	public void DrawImage(System.Drawing.Image img,double left,double top,double width,double height){
		m_graphics.DrawImage(img,(float)left,(float)top,(float)width,(float)height);
	}

	/// <summary>
	/// Returns the owned bitmap itself, which is disposed on the next BeginDraw() or on Dispose.
	/// </summary>
	public System.Drawing.Bitmap GetImage(){
		return m_image;
	}
	#region プロパティー



	public System.Drawing.Graphics Graphics{
		get{
			return m_graphics;
		}
	}
	#endregion



	#region protected・private

	/// <summary>
	/// Each channel is cast to int for FromArgb, which throws when any value lies outside 0..255.
	/// </summary>
	private System.Drawing.Color cnvColor(Color ci){
		// 32ビットARGB
		return System.Drawing.Color.FromArgb((int)ci.A256,(int)ci.R256,(int)ci.G256,(int)ci.B256);
	}
	private System.Drawing.SolidBrush cnvBrush(Brush bi){
		return new System.Drawing.SolidBrush(cnvColor(bi.Color));
	}
	private System.Drawing.SolidBrush cnvBrush(Color ci){
		return new System.Drawing.SolidBrush(cnvColor(ci));
	}
	/// <summary>
	/// Custom dash style without segments falls back to Solid. GDI+ treats DashPattern lengths as
	/// multiples of the pen width.
	/// </summary>
	private System.Drawing.Pen cnvPen(Pen pi){
		Color ci=pi.Color;
		System.Drawing.Pen ret=new System.Drawing.Pen(System.Drawing.Color.FromArgb((int)ci.A256,(int)ci.R256,(int)ci.G256,(int)ci.B256),pi.Width);
		switch(pi.DashStyle){
			case EdashStyle.None:
			default:{
				ret.DashStyle=System.Drawing.Drawing2D.DashStyle.Solid;
				break;
			}
			case EdashStyle.Dash:{
				ret.DashStyle=System.Drawing.Drawing2D.DashStyle.Dash;
				break;
			}
			case EdashStyle.Dot:{
				ret.DashStyle=System.Drawing.Drawing2D.DashStyle.Dot;
				break;
			}
			case EdashStyle.DashDot:{
				ret.DashStyle=System.Drawing.Drawing2D.DashStyle.DashDot;
				break;
			}
			case EdashStyle.DashDotDot:{
				ret.DashStyle=System.Drawing.Drawing2D.DashStyle.DashDotDot;
				break;
			}
			case EdashStyle.Custom:{
				if(pi.CustomSegment!=null){
					float[] fAry=new float[pi.CustomSegment.Length];
					for(int i=0;i<pi.CustomSegment.Length;i++){
						fAry[i]=(float)pi.CustomSegment[i];
					}
					ret.DashStyle=System.Drawing.Drawing2D.DashStyle.Custom;
					ret.DashPattern=fAry;
				}else{
					ret.DashStyle=System.Drawing.Drawing2D.DashStyle.Solid;
				}
				break;
			}
		}
		return ret;
	}
	/// <summary>
	/// The size is in pixels, which matches the Font.Height offsets used in Text.
	/// </summary>
	private System.Drawing.Font cnvFont(Font fi){
		System.Drawing.FontStyle fs=System.Drawing.FontStyle.Regular;
		if(fi.FlgItaric==true){
			fs|=System.Drawing.FontStyle.Italic;
		}
		if(fi.FlgBold==true){
			fs|=System.Drawing.FontStyle.Bold;
		}
		if(fi.FlgUnderline==true){
			fs|=System.Drawing.FontStyle.Underline;
		}
		return new System.Drawing.Font(fi.Name,fi.Height,fs,System.Drawing.GraphicsUnit.Pixel);
	}

	/// <summary>
	/// string描画フォーマット情報設定
	/// </summary>
	private void setStringFormat(){
		// 横位置
		switch(Alignment){
			case Ealignment.Near:{
				m_stringFormat.Alignment=System.Drawing.StringAlignment.Near;
				break;
			}
			case Ealignment.Center:{
				m_stringFormat.Alignment=System.Drawing.StringAlignment.Center;
				break;
			}
			case Ealignment.Far:{
				m_stringFormat.Alignment=System.Drawing.StringAlignment.Far;
				break;
			}
		}	// 縦位置
		// Unlisted values in either switch leave the earlier alignment on the shared StringFormat.
		switch(LineAlignment){
			case Ealignment.Near:{
				m_stringFormat.LineAlignment=System.Drawing.StringAlignment.Near;
				break;
			}
			case Ealignment.Center:{
				m_stringFormat.LineAlignment=System.Drawing.StringAlignment.Center;
				break;
			}
			case Ealignment.Far:{
				m_stringFormat.LineAlignment=System.Drawing.StringAlignment.Far;
				break;
			}
			default:{
				// ダミー
				break;
			}
		}
	}

	/// <summary>
	/// The radius is doubled because AddArc takes the arc's bounding square. Four 90-degree corner
	/// arcs start at 180, 270, 0 and 90 degrees, and CloseAllFigures joins them with straight
	/// edges. For example, radius 5 and width 100 put the top-right arc's 10x10 box at left+90.
	/// </summary>
	private System.Drawing.Drawing2D.GraphicsPath createPathRoundRect(float left,float top,float width,float height,float radius){
		radius*=2.0f;
		var path=new System.Drawing.Drawing2D.GraphicsPath();
		float deg=180; path.AddArc(left            ,top             ,radius,radius,deg,90);
		deg+=90; path.AddArc(left+width-radius,top             ,radius,radius,deg,90);
		deg+=90; path.AddArc(left+width-radius,top+height-radius,radius,radius,deg,90);
		deg+=90; path.AddArc(left            ,top+height-radius,radius,radius,deg,90);
		path.CloseAllFigures();
		return path;
	}

	#endregion

	#region メンバー
	/// <summary>
	/// Holds either a Graphics created from m_image or one borrowed from the caller. EndDraw uses
	/// m_image to tell the two apart.
	/// </summary>
	System.Drawing.Graphics m_graphics = null;
	System.Drawing.Bitmap m_image = null;

	System.Drawing.SolidBrush m_brush=null;
	/// <summary>
	/// Only the setter is overridden. The previous GDI+ brush is disposed, and a new one is built
	/// only when the base reports the brush on, so m_brush stays null when it is off.
	/// </summary>
	public override Brush Brush{
		set{
			base.Brush=value;
			m_brush?.Dispose();
			m_brush=null;
			if(base.IsBrushOn==true){
				m_brush=cnvBrush(value);
			}
		}
	}
	System.Drawing.Pen m_pen=null;
	/// <summary>
	/// Same pattern as Brush: m_pen is rebuilt only when the pen is on.
	/// </summary>
	public override Pen Pen{
		set{
			base.Pen=value;
			m_pen?.Dispose();
			m_pen=null;
			if(base.IsPenOn==true){
				m_pen=cnvPen(value);
			}
		}
	}
	System.Drawing.Font m_font=null;
	System.Drawing.SolidBrush m_fontBrush=null;
	/// <summary>
	/// Must be set before Text or TextR, because a null m_fontBrush makes DrawString or FillPath
	/// throw ArgumentNullException.
	/// </summary>
	public override Color FontColor{
		set{
			base.FontColor=value;
			m_fontBrush?.Dispose();
			m_fontBrush=null;
			m_fontBrush=cnvBrush(value);
		}
	}
	/// <summary>
	/// Replaces the cached GDI+ font. Text and TextR read m_font, so the font must be set before
	/// they are called.
	/// </summary>
	public override Font Font{
		set{
			base.Font=value;
			m_font?.Dispose();
			m_font=null;
			m_font=cnvFont(value);
		}
	}

	/// <summary>
	/// One StringFormat is shared and changed by each Text call.
	/// </summary>
	private readonly System.Drawing.StringFormat m_stringFormat=new System.Drawing.StringFormat();
	#endregion
}

/// <summary>
/// A null _img means the picture is invalid. In that state Width and Height return 0, Bounds
/// returns null and Draw does nothing.
/// </summary>
[System.Runtime.Versioning.SupportedOSPlatform("windows")] public class Picture : IPicture,IDisposable{

	#region メンバー

	private System.Drawing.Bitmap _img{
		set;
		get;
	}


	EBackground _background;

	// 描画色
	public Color ForeColor{
		get;
		private set;
	}

	// 背景色
	public Color BackColor{
		get;
		private set;
	}


	// constructor
	public Picture(){
		_img=null;
	}
	public Picture(int width,int height){
		_img=new System.Drawing.Bitmap(width,height);
	}
	#endregion

	#region IDispose_mentber


	public void Dispose(){
		_img?.Dispose();
	}

	#endregion
	
	
	/// <summary>
	/// Returns the picture to the same empty state the parameterless constructor gives.
	/// </summary>
	public void Clear(){
		_img?.Dispose();
		_img=null;
	}

	#region IImage_mentber


	// 背景
	public EBackground Background{
		get{
			return _background;
		}
		set{
			// Only Black and White are handled. Any other value leaves the background and both
			// colours unchanged, and ForeColor is always set to contrast with BackColor.
			switch(value){
				case EBackground.Black:{
					_background=EBackground.Black;
					ForeColor=new Color(255,255,255);
					BackColor=new Color(0,0,0);
					break;
				}
				case EBackground.White:{
					_background=EBackground.White;
					ForeColor=new Color(0,0,0);
					BackColor=new Color(255,255,255);
					break;
				}
			}
		}
	}
	// 有効性
	public bool IsValid{
		get{
			return _img!=null;
		}
	}

	// 描画領域(pixel)
	public int Width{
		get{
			if(_img==null) return 0;
			return _img.Width;
		}
	}

	public int Height{
		get{
			if(_img==null) return 0;
			return _img.Height;
		}
	}

	// 描画領域(mm)
	public Symerix.Range2D Bounds{
		get{
			if(_img==null){
				return null;
			}
			// The range runs from (0,Height) to (Width,0), so a 640x480 image gives
			// (0,480)-(640,0).
			return new Symerix.Range2D(new Symerix.Pos2D(0.0,Height),new Symerix.Pos2D(Width,0.0));
		}
	}

	// 描画
	public void Draw(View view,EDetailLevel lvl){
		if(_img==null){
			return;
		}
		int x=0;
		int y=0;
		int w=Width;
		int h=Height;
		var pos0=view.Fnc.Map(x  ,y);
		// The far corner's offset follows the sign of each axis ratio. For example, a negative Y
		// ratio gives y-h, so the corners map correctly when the view flips an axis.
		var pos1=view.Fnc.Map(x+w*Math.Sign(view.Fnc.X.mRatio),y+h*Math.Sign(view.Fnc.Y.mRatio));
		var wfmPos0=pos0.CastToFloat();
		var wfmPos1=pos1.CastToFloat();
		// Min and Abs turn the two mapped corners into a rectangle with positive size. The cast
		// that follows requires view.Canvas to be a CanvasWfm.
		float left  =Math.Min(wfmPos0.X,wfmPos1.X);
		float top   =Math.Min(wfmPos0.Y,wfmPos1.Y);
		float width =Math.Abs(wfmPos0.X-wfmPos1.X);
		float height=Math.Abs(wfmPos0.Y-wfmPos1.Y);
		((Symerix.Draw.CanvasWfm)view.Canvas).DrawImage(_img,left,top,width,height);
	}


	/// <summary>
	/// The old image is disposed before the load is tried. On failure the exception is swallowed
	/// and _img stays null, so IsValid becomes false.
	/// </summary>
	public void Load(string filepath){
		_img?.Dispose();
		try{
			_img=new System.Drawing.Bitmap(filepath);
		}
		catch(Exception){
			_img=null;
		}
	}
	#endregion
}

} // end namespace
