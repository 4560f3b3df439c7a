/*
 * Defines the abstract base for drawing back ends. Subclasses supply the primitive shapes and
 * single-glyph output, while the base keeps the current pen, brush, font and font-colour indexes
 * into a ResourceInfo and lays out multi-line and vertical text on top of those primitives. A
 * subclass's begin method must call BeginDrawBase before any drawing call: it stores the resources
 * and selects index 0 of each. The FontNo setter reads the resource's font list and copies that
 * font's CharSize and CharShift, and every text layout step here is measured from those two
 * values. Each index can be switched off with the matching Off method, and DeviceSVG's draw
 * methods then return without output.
 */
using System;

namespace Miterio.Draw
{
  public abstract class Device : IDisposable
  {
    /// <summary>
    /// Half the side of the square that DrawPoint outputs in DeviceSVG: a point at (x, y) becomes a
    /// 4 by 4 square starting at (x - 2, y - 2).
    /// </summary>
    protected static float PointR = 2;
    /// <summary>
    /// Negative marker stored by the Off methods. The DeviceSVG draw methods test for any index
    /// below zero, so any negative value, not only this one, means off.
    /// </summary>
    protected static int OffDraw = -1000;

    /// <summary>
    /// Set once _dispose has run, so a second Dispose call does not run _dispose again.
    /// </summary>
    bool disposedValue;

    // abstract
    protected abstract void _dispose();                                                                   // 解放
    public abstract void SetSmoothingMode(EsmoothingMode mode);
    public abstract void SetTextRenderingMode(EtextRenderingMode mode);
    public abstract bool IsReady();
    public abstract Size2F MeasureString(string str);
    public abstract void EndDraw();
    public abstract void DrawLine(float sx, float sy, float ex, float ey);                                // 線
    public abstract void DrawRectangle(float left, float top, float width, float height);                 // 矩形
    public abstract void FillRectangle(float left, float top, float width, float height);
    public abstract void DrawRoundRectangle(float left, float top, float width, float height, float radius);  // 角丸矩形
    public abstract void FillRoundRectangle(float left, float top, float width, float height, float radius);
    public abstract void DrawEllipse(float left, float top, float width, float height);                   // 楕円
    public abstract void FillEllipse(float left, float top, float width, float height);
    public abstract void DrawArc(float left, float top, float width, float height, float startAngle, float sweepAngle); // 孤
    public abstract void FillArc(float left, float top, float width, float height, float startAngle, float sweepAngle);
    public abstract void DrawPolyline(float[] xes, float[] yes);                                          // 任意点列線
    public abstract void FillPolygon(float[] xes, float[] yes);                                           // 任意点列多角形
    public abstract void DrawPoint(float x, float y);                                                     // 点
    /// <summary>
    /// Receives a whole line with CharShift and the vertical line offset already added. Horizontal
    /// Alignment is left to the implementation; DeviceSVG maps it to text-anchor.
    /// </summary>
    protected abstract void PxlDrawString(string txt, float x, float y);                                  // 文字列描画
    /// <summary>
    /// Receives one UTF-16 char at its final position. Text1line and TextV1line have already
    /// applied Alignment, glyph spacing and CharShift.
    /// </summary>
    protected abstract void PxlDrawText(char moji, float x, float y);                                     // 文字描画

    // virtual
    public virtual int PenNo
    {
      get { return m_penNo; }
      set { m_penNo = value; }
    }

    /// <summary>
    /// Writes the field directly rather than going through the virtual PenNo setter.
    /// </summary>
    public void PenOff() { m_penNo = OffDraw; }

    public virtual int BrushNo
    {
      get { return m_brushNo; }
      set { m_brushNo = value; }
    }

    public void BrushOff() { m_brushNo = OffDraw; }

    public virtual int FontNo
    {
      get { return m_fontNo; }
      set
      {
        // Needs resinfo to be set and value to be a valid index into Fonts. That is why FontOff
        // writes the field instead of using this setter. The size and shift are taken as Clone
        // copies rather than as the font entry's own objects.
        m_fontNo = value;
        FontInfo fnt = resinfo.Fonts[m_fontNo];
        CharSize = (Size2F)fnt.CharSize.Clone();
        CharShift = (Pos2F)fnt.CharShift.Clone();
      }
    }

    /// <summary>
    /// Bypasses the setter, so CharSize and CharShift keep the last selected font's values and text
    /// layout goes on using them.
    /// </summary>
    public void FontOff() { m_fontNo = OffDraw; }

    public virtual int FontColorNo
    {
      get { return m_fontColorNo; }
      set { m_fontColorNo = value; }
    }

    public void FontColorOff() { m_fontColorNo = OffDraw; }

    public Ealignment Alignment { get; set; }

    public Ealignment LineAlignment { get; set; }

    public bool FlgCharTest { get; set; }

    /// <summary>
    /// Starts at 16 by 16 and is replaced on each FontNo assignment. Line heights, column widths
    /// and glyph steps in the layout methods below are all taken from it.
    /// </summary>
    public Size2F CharSize { get; private set; } = new Size2F(16, 16);

    public Pos2F CharShift { get; private set; } = new Pos2F();

    // メンバ変数
    protected ResourceInfo resinfo;
    protected int m_penNo;
    protected int m_brushNo;
    protected int m_fontNo;
    protected int m_fontColorNo;


    public Device() { }

    /// <summary>
    /// Runs _dispose at most once, on both the Dispose and the finalizer path. The disposing flag
    /// does not change what happens.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (!disposedValue)
      {
        _dispose();
        disposedValue = true;
      }
    }

    ~Device()
    {
      // このコードを変更しないでください。クリーンアップ コードを 'Dispose(bool disposing)' メソッドに記述します
      Dispose(disposing: false);
    }

    public void Dispose()
    {
      // このコードを変更しないでください。クリーンアップ コードを 'Dispose(bool disposing)' メソッドに記述します
      Dispose(disposing: true);
      // The release has already been done, so the finalizer is not needed.
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Virtual so a subclass can react to a new resource set. BeginDrawBase calls it first so that
    /// the FontNo assignment after it can read resinfo.Fonts.
    /// </summary>
    protected virtual void SetResource(ResourceInfo res)
    {
      resinfo = res;
    }

    /// <summary>
    /// Resets the state for a new drawing; DeviceSVG.BeginDraw calls it after opening its output.
    /// resinfo.Fonts must hold at least one entry, because FontNo = 0 reads entry 0 right here.
    /// </summary>
    protected void BeginDrawBase(ResourceInfo res)
    {
      SetResource(res);
      PenNo = 0;
      BrushNo = 0;
      FontNo = 0;
      FontColorNo = 0;
      Alignment = Ealignment.Near;
      LineAlignment = Ealignment.Near;

      SetSmoothingMode(EsmoothingMode.Default);
      SetTextRenderingMode(EtextRenderingMode.SystemDefault);
    }

    /// <summary>
    /// Draws multi-line text with one PxlDrawString call per line, leaving horizontal alignment to
    /// the subclass. LineAlignment shifts the whole block up: with CharSize.Height 16 and three
    /// lines, Center starts at pos.Y - 24, Far at pos.Y - 48, and each following line is 16 lower.
    /// </summary>
    public void DrawString(string txt, Pos2F pos)
    {
      // 文字テスト描画
      if (FlgCharTest)
      {
        // Test mode outlines one character cell at pos with pen 0 and then restores the caller's
        // pen. This box ignores the LineAlignment shift, unlike the one in DrawText.
        var penNo = PenNo;
        PenNo = 0;
        DrawRectangle(pos.X, pos.Y, CharSize.Width, CharSize.Height);
        PenNo = penNo;
      }

      // 1行ずつ描画
      string[] lines = txt.Split('\n');
      float charShift_y = 0;
      switch (LineAlignment)
      {
        case Ealignment.Center: charShift_y = -CharSize.Height * lines.Length / 2; break;
        case Ealignment.Far: charShift_y = -CharSize.Height * lines.Length; break;
      }
      Pos2F posLine = new Pos2F(pos.X, pos.Y + charShift_y);
      foreach (var sLine in lines)
      {
        PxlDrawString(sLine, posLine.X + CharShift.X, posLine.Y + CharShift.Y);
        posLine.X = pos.X;
        posLine.Y += CharSize.Height;
      }
    }

    /// <summary>
    /// Works like DrawString but hands each line to Text1line, which places characters one by one.
    /// When width is positive, Text1line squeezes a line longer than width into it; width 0 means
    /// no limit.
    /// </summary>
    public void DrawText(string txt, Pos2F pos, float width = 0)   // width(行長)を指定
    {
      // 1行ずつ描画
      string[] lines = txt.Split('\n');
      float charShift_y = 0;
      switch (LineAlignment)
      {
        case Ealignment.Center: charShift_y = -CharSize.Height * lines.Length / 2; break;
        case Ealignment.Far: charShift_y = -CharSize.Height * lines.Length; break;
      }
      Pos2F posLine = new Pos2F(pos.X, pos.Y + charShift_y);

      // 文字テスト描画
      if (FlgCharTest)
      {
        // 左上文字
        var penNo = PenNo;
        PenNo = 0;
        // Outlines the first cell after the LineAlignment shift, so the box marks where the first
        // line starts.
        DrawRectangle(posLine.X, posLine.Y, CharSize.Width, CharSize.Height);
        PenNo = penNo;
      }

      foreach (var sLine in lines)
      {
        Text1line(sLine, posLine, width);
        // Text1line advances the X of the Pos2F it is given, and Pos2F is a reference type
        // (FontInfo accepts null for it). So posLine's X must be put back to pos.X before the next
        // line.
        posLine.X = pos.X;
        posLine.Y += CharSize.Height;
      }
    }

    /// <summary>
    /// Draws vertical text: each line is a column running downward, and later lines go to the left.
    /// LineAlignment picks the first column's X. Near puts it one cell left of pos; with
    /// CharSize.Width 16 and 2 lines, Center gives -16 + 16 = 0 and Far gives -16 + 32 = +16.
    /// </summary>
    public void DrawTextV(string txt, Pos2F pos, float height = 0)    // height(行長)を指定
    {
      // 1行ずつ描画
      string[] lines = txt.Split('\n');
      float charShift_x = 0;
      switch (LineAlignment)
      {
        case Ealignment.Near: charShift_x = -CharSize.Width; break;
        case Ealignment.Center: charShift_x = -CharSize.Width + CharSize.Width * lines.Length / 2; break;
        case Ealignment.Far: charShift_x = -CharSize.Width + CharSize.Width * lines.Length; break;
      }
      Pos2F posLine = new Pos2F(pos.X + charShift_x, pos.Y);

      // 文字テスト描画
      if (FlgCharTest)
      {
        // 左上文字
        var penNo = PenNo;
        PenNo = 0;
        DrawRectangle(posLine.X, posLine.Y, CharSize.Width, CharSize.Height);
        PenNo = penNo;
      }

      foreach (var sLine in lines)
      {
        TextV1line(sLine, posLine, height);
        // TextV1line advanced posLine.Y through the shared object, so Y is reset and X steps one
        // column to the left.
        posLine.X -= CharSize.Width;
        posLine.Y = pos.Y;
      }
    }

    /// <summary>
    /// Places a single line glyph by glyph via PxlDrawText. When width is positive and the natural
    /// length is longer, the step is shrunk so the last glyph's cell ends at width. Example: 5
    /// chars at width 16 with width 48 give totalLen 80 &gt; 48, step (48 - 16) / 4 = 8, and glyphs
    /// start at 0, 8, 16, 24 and 32. The charCount &gt; 1 test keeps the division away from zero.
    /// </summary>
    private void Text1line(string txt, Pos2F pos, float width)
    {
      float charCount = txt.Length;   // MEMO:Aとあと一つサロゲートペアで対応が必要だと思われる
      float charWidth = CharSize.Width;
      float totalLen = charCount * CharSize.Width;
      if (charCount > 1 && width > 0 && totalLen > width)
      {
        charWidth = (width - CharSize.Width) / (charCount - 1);
        totalLen = width;
      }

      // String.Charsの文字数と画面上の文字が1:1だとは限らないので、特に注意

      float charShift = 0;
      // Alignment is applied here from totalLen, so PxlDrawText is handed left-edge positions.
      // With the squeezed line above, Center shifts every glyph by -24.
      switch (Alignment)
      {
        case Ealignment.Center: charShift = -totalLen / 2; break;
        case Ealignment.Far: charShift = -totalLen; break;
      }

      foreach (var yomi in txt)
      {
        PxlDrawText(yomi, pos.X + CharShift.X + charShift, pos.Y + CharShift.Y);

        // Advances the caller's Pos2F object, which the caller resets for each line.
        pos.X += charWidth;
      }
    }

    /// <summary>
    /// Vertical counterpart of Text1line: it steps down the column, squeezing the line into height
    /// when height is positive and smaller than the natural length. Alignment is applied along Y
    /// instead of X.
    /// </summary>
    private void TextV1line(string txt, Pos2F pos, float height)
    {
      float charCount = txt.Length;   // MEMO:Aとあと一つサロゲートペアで対応が必要だと思われる
      float charHeight = CharSize.Width;
      float totalLen = charCount * CharSize.Width;
      if (charCount > 1 && height > 0 && totalLen > height)
      {
        charHeight = (height - CharSize.Width) / (charCount - 1);
        totalLen = height;
      }

      // String.Charsの文字数と画面上の文字が1:1だとは限らないので、特に注意

      float charShift = 0;
      switch (Alignment)
      {
        case Ealignment.Center: charShift = -totalLen / 2; break;
        case Ealignment.Far: charShift = -totalLen; break;
      }

      foreach (var yomi in txt)
      {
        PxlDrawText(yomi, pos.X + CharShift.X, pos.Y + CharShift.Y + charShift);

        pos.Y += charHeight;
      }
    }
  }
}
