/*
 * Writes drawings as an SVG text file through the Device interface. BeginDraw opens the file,
 * writes the svg header and resets the base state; each draw call then appends one element, and
 * EndDraw writes the closing tag and closes the file. The open StreamWriter in m_file is this
 * class's only state of its own. The draw methods write to it without checking, so they belong
 * between a successful BeginDraw and EndDraw. Colours, pens, brushes and fonts come from the
 * ResourceInfo by the indexes kept in the base. A negative index makes the matching method return
 * without output, and stroke width, opacity, dash and cap attributes are left out when they hold
 * their SVG default values.
 */
using System;

namespace Miterio.Draw
{
  public partial class DeviceSVG : Device
  {
    public DeviceSVG() : base() { }

    // private 変数
    System.IO.StreamWriter m_file;

    /// <summary>
    /// Closes a file left open without EndDraw; on this path the closing svg tag is not written.
    /// </summary>
    protected override void _dispose()
    {
      // ファイルが開いていたら閉じる
      if (m_file != null)
      {
        m_file.Close();
        m_file.Dispose();
        m_file = null;
      }
    }

    /// <summary>
    /// Both modes are accepted and ignored; the SVG output carries no smoothing or text-rendering
    /// setting.
    /// </summary>
    public override void SetSmoothingMode(EsmoothingMode mode)
    {
      // 何もしない
    }

    public override void SetTextRenderingMode(EtextRenderingMode mode)
    {
      // 何もしない
    }

    public override bool IsReady()
    {
      // True between a successful BeginDraw and either EndDraw or disposal.
      return (m_file != null);
    }

    /// <summary>
    /// Measures the longest line in UTF-16 chars times CharSize: "ab\ncde" with a 16 by 16 size
    /// gives 48 by 32. An empty string still splits into one line, giving 0 by 16.
    /// </summary>
    public override Size2F MeasureString(string str)
    {
      // SVG はフォント計測ができないので、文字サイズ(CharSize)から求める
      string[] lines = str.Split('\n');
      int maxLen = 0;
      foreach (var sLine in lines) maxLen = Math.Max(maxLen, sLine.Length);
      return new Size2F(CharSize.Width * maxLen, CharSize.Height * lines.Length);
    }

    /// <summary>
    /// Returns false if opening the file or writing the header throws, and in that case
    /// BeginDrawBase is not run. width and height go into the header exactly as given.
    /// </summary>
    public bool BeginDraw(ResourceInfo res, string fpath, float width, float height)
    {
      try
      {
        // A writer left over from an earlier BeginDraw without EndDraw is closed first, so that
        // earlier file gets no closing tag.
        if (m_file != null)
        {
          // 開いていたら一度閉じる
          m_file.Close();
          m_file.Dispose();
          m_file = null;
        }
        // StreamWriter(path) creates the file or overwrites an existing one.
        m_file = new System.IO.StreamWriter(fpath);

        // SVG ヘッダー書き出し
        m_file.WriteLine("<?xml version=\"1.0\"?>");
        m_file.Write("<svg xmlns=\"http://www.w3.org/2000/svg\"");
        m_file.Write(" width=\"" + width.ToString() + "\"");
        m_file.Write(" height=\"" + height.ToString() + "\"");
        m_file.WriteLine(">");
      }
      catch (System.Exception)
      {
        return false;
      }

      // 基底クラスの BeginDrawBase() を実行
      BeginDrawBase(res);


      return true;
    }

    /// <summary>
    /// Returns without output when no file is open, for example on a second EndDraw or after a
    /// failed BeginDraw.
    /// </summary>
    public override void EndDraw()
    {
      if (m_file == null)
      {
        return;
      }

      // SVG のフッター書き出し
      m_file.WriteLine("</svg>");

      // ファイルを閉じる
      m_file.Close();
      m_file.Dispose();
      m_file = null;
    }

    /// <summary>
    /// Writes one line element with the current pen. Coordinates use the fixed-point "f" format of
    /// the current culture.
    /// </summary>
    public override void DrawLine(float sx, float sy, float ex, float ey)
    {
      if (m_penNo < 0)
      {
        return; // ペンなしなら処理しない
      }
      // Two-step lookup: the pen index selects a PenInfo, and that pen's ColorNo then selects the
      // entry in Colors.
      var pen = resinfo.Pens[m_penNo];
      var color = resinfo.Colors[pen.ColorNo];

      // MEMO https://www.w3.org/TR/SVG11/shapes.html#LineElementX1Attribute
      // <line x1 = "100" y1 = "200" x2 = "300" y2 = "0" stroke-width = "5"
      //       stroke-linecap="round"/> 

      // 線タグ
      m_file.Write("<line");

      // 線の始点・終点
      m_file.Write(" x1=\"" + sx.ToString("f") + "\"");
      m_file.Write(" y1=\"" + sy.ToString("f") + "\"");
      m_file.Write(" x2=\"" + ex.ToString("f") + "\"");
      m_file.Write(" y2=\"" + ey.ToString("f") + "\"");

      // 線の色
      m_file.Write(" stroke=\"#" + color.HexString() + "\"");
      // 線の幅
      if (pen.Width != 1)
      {
        m_file.Write(" stroke-width=\"" + pen.Width.ToString() + "\"");
      }
      // Alpha 1 is fully opaque, which is the SVG default, so only other values add
      // stroke-opacity.
      if (color.Alpha != 1)
      {
        m_file.Write(" stroke-opacity=\"" + color.Alpha.ToString() + "\"");
      }
      // ダッシュスタイル（点線・実線など）
      if (pen.DashStyle != EdashStyle.Solid)
      {
        // DashString turns the style into a stroke-dasharray list; for example, Dash gives "8 8".
        m_file.Write(" stroke-dasharray=\"" + pen.DashString() + "\"");
      }
      // LineCap（端の形状）
      if (pen.LineCap != ElineCap.Butt)
      {
        m_file.Write(" stroke-linecap=\"" + pen.LineCapString() + "\"");
      }

      // closeタグ
      m_file.WriteLine(" />");
    }

    /// <summary>
    /// Writes an outline-only rect from the pen. fill="none" is needed because SVG otherwise fills
    /// shapes with black.
    /// </summary>
    public override void DrawRectangle(float left, float top, float width, float height)
    {
      if (m_penNo < 0)
      {
        return; // ペンなしなら処理しない
      }
      var pen = resinfo.Pens[m_penNo];
      var color = resinfo.Colors[pen.ColorNo];

      // SVG の表示イメージ
      //<svg xmlns="http://www.w3.org/2000/svg" version="1.1">
      //<rect width = "300" height="100"
      //      style="fill:rgb(0,0,255);stroke-width:3;stroke:rgb(0,0,0)" />
      //</svg>

      // 四角タグ
      m_file.Write("<rect");

      // 位置・寸法
      m_file.Write(" x=\"" + left.ToString("f") + "\"");
      m_file.Write(" y=\"" + top.ToString("f") + "\"");
      m_file.Write(" width=\"" + width.ToString("f") + "\"");
      m_file.Write(" height=\"" + height.ToString("f") + "\"");

      // 線の色
      m_file.Write(" stroke=\"#" + color.HexString() + "\"");
      // 線の幅
      if (pen.Width != 1)
      {
        m_file.Write(" stroke-width=\"" + pen.Width.ToString() + "\"");
      }
      if (color.Alpha != 1)
      {
        m_file.Write(" stroke-opacity=\"" + color.Alpha.ToString() + "\"");
      }
      // 塗りつぶし無し
      m_file.Write(" fill=\"none\"");

      // closeタグ
      m_file.WriteLine(" />");
    }

    /// <summary>
    /// Writes a fill-only rect from the current brush. stroke="none" keeps the outline off, so an
    /// outlined and filled box needs both this and DrawRectangle.
    /// </summary>
    public override void FillRectangle(float left, float top, float width, float height)
    {
      if (m_brushNo < 0)
      {
        return; // ブラシなしなら処理しない
      }
      var brush = resinfo.Brushes[m_brushNo];
      var color = resinfo.Colors[brush.ColorNo];

      // SVG の表示イメージ
      //<svg xmlns="http://www.w3.org/2000/svg" version="1.1">
      //<rect width = "300" height="100"
      //      style="fill:rgb(0,0,255);stroke-width:3;stroke:rgb(0,0,0)" />
      //</svg>

      // 四角タグ
      m_file.Write("<rect");

      // 位置・寸法
      m_file.Write(" x=\"" + left.ToString("f") + "\"");
      m_file.Write(" y=\"" + top.ToString("f") + "\"");
      m_file.Write(" width=\"" + width.ToString("f") + "\"");
      m_file.Write(" height=\"" + height.ToString("f") + "\"");

      // 線無し
      m_file.Write(" stroke=\"none\"");
      // 塗りつぶし色
      m_file.Write(" fill=");
      m_file.Write("\"#" + color.HexString() + "\"");
      if (color.Alpha != 1)
      {
        m_file.Write(" fill-opacity=\"" + color.Alpha.ToString() + "\"");
      }

      // closeタグ
      m_file.WriteLine(" />");
    }

    /// <summary>
    /// Same as DrawRectangle, with rx and ry both set to radius, which gives circular corners.
    /// </summary>
    public override void DrawRoundRectangle(float left, float top, float width, float height, float radius)
    {
      if (m_penNo < 0)
      {
        return; // ペンなしなら処理しない
      }
      var pen = resinfo.Pens[m_penNo];
      var color = resinfo.Colors[pen.ColorNo];

      // MEMO https://www.w3.org/TR/SVG11/shapes.html#RectElement
      // SVG の表示イメージ
      //<svg xmlns="http://www.w3.org/2000/svg" version="1.1">
      //<rect width = "300" height="100" rx="10"
      //      style="fill:rgb(0,0,255);stroke-width:3;stroke:rgb(0,0,0)" />
      //</svg>

      // MEMO https://testdriven.io/blog/drawing-2d-graphics-with-svg/#rect

      // 角丸四角タグ
      m_file.Write("<rect");

      // 位置・寸法
      m_file.Write(" x=\"" + left.ToString("f") + "\"");
      m_file.Write(" y=\"" + top.ToString("f") + "\"");
      m_file.Write(" width=\"" + width.ToString("f") + "\"");
      m_file.Write(" height=\"" + height.ToString("f") + "\"");

      // 線の色
      m_file.Write(" stroke=\"#" + color.HexString() + "\"");
      // 線の幅
      if (pen.Width != 1)
      {
        m_file.Write(" stroke-width=\"" + pen.Width.ToString() + "\"");
      }
      if (color.Alpha != 1)
      {
        m_file.Write(" stroke-opacity=\"" + color.Alpha.ToString() + "\"");
      }
      // 塗りつぶし無し
      m_file.Write(" fill=\"none\"");

      // 丸みの大きさは最後に設定
      m_file.Write(" rx=\"" + radius.ToString("f") + "\"");
      m_file.Write(" ry=\"" + radius.ToString("f") + "\"");

      // closeタグ
      m_file.WriteLine(" />");
    }

    /// <summary>
    /// Fill-only counterpart of DrawRoundRectangle, using the brush colour and the same rx and ry.
    /// </summary>
    public override void FillRoundRectangle(float left, float top, float width, float height, float radius)
    {
      if (m_brushNo < 0)
      {
        return; // ブラシなしなら処理しない
      }
      var brush = resinfo.Brushes[m_brushNo];
      var color = resinfo.Colors[brush.ColorNo];

      // MEMO https://www.w3.org/TR/SVG11/shapes.html#RectElement

      // <svg xmlns="http://www.w3.org/2000/svg" version="1.1">
      //  <rect width="300" height="100" rx="10"
      //      style="fill:rgb(0,0,255);stroke-width:3;stroke:rgb(0,0,0)" />
      // </svg>

      // MEMO https://testdriven.io/blog/drawing-2d-graphics-with-svg/#rect

      // 角丸四角タグ
      m_file.Write("<rect");

      // 位置・寸法
      m_file.Write(" x=\"" + left.ToString("f") + "\"");
      m_file.Write(" y=\"" + top.ToString("f") + "\"");
      m_file.Write(" width=\"" + width.ToString("f") + "\"");
      m_file.Write(" height=\"" + height.ToString("f") + "\"");

      // 線無し
      m_file.Write(" stroke=\"none\"");
      // 塗りつぶし色
      m_file.Write(" fill=");
      m_file.Write("\"#" + color.HexString() + "\"");
      if (color.Alpha != 1)
      {
        m_file.Write(" fill-opacity=\"" + color.Alpha.ToString() + "\"");
      }

      // 丸みの大きさは最後に設定
      m_file.Write(" rx=\"" + radius.ToString("f") + "\"");
      m_file.Write(" ry=\"" + radius.ToString("f") + "\"");

      // closeタグ
      m_file.WriteLine(" />");
    }

    /// <summary>
    /// Converts the bounding box into an SVG centre and radii: left 10, top 20, width 100 and
    /// height 40 give cx 60, cy 40, rx 50 and ry 20.
    /// </summary>
    public override void DrawEllipse(float left, float top, float width, float height)
    {
      if (m_penNo < 0)
      {
        return; // ペンなしなら処理しない
      }

      float rx = width / 2;
      float ry = height / 2;
      var pen = resinfo.Pens[m_penNo];
      var color = resinfo.Colors[pen.ColorNo];


      // MEMO https://www.w3.org/TR/SVG11/shapes.html#EllipseElement

      // SVG の表示イメージ
      // <svg xmlns="http://www.w3.org/2000/svg" version="1.1">
      //  <ellipse cx="240" cy="100" rx="220" ry="30" />
      // </svg>

      // 楕円タグ
      m_file.Write("<ellipse");

      // 中心座標、楕円の大きさ
      m_file.Write(" cx=\"" + (left + rx).ToString("f") + "\"");
      m_file.Write(" cy=\"" + (top + ry).ToString("f") + "\"");
      m_file.Write(" rx=\"" + rx.ToString("f") + "\"");
      m_file.Write(" ry=\"" + ry.ToString("f") + "\"");

      // 線の色
      m_file.Write(" stroke=\"#" + color.HexString() + "\"");
      // 線の幅
      if (pen.Width != 1)
      {
        m_file.Write(" stroke-width=\"" + pen.Width.ToString() + "\"");
      }
      if (color.Alpha != 1)
      {
        m_file.Write(" stroke-opacity=\"" + color.Alpha.ToString() + "\"");
      }
      // 塗りつぶし無し
      m_file.Write(" fill=\"none\"");

      // closeタグ
      m_file.WriteLine(" />");
    }

    /// <summary>
    /// Fill-only version, using the same box-to-centre conversion as DrawEllipse.
    /// </summary>
    public override void FillEllipse(float left, float top, float width, float height)
    {
      if (m_brushNo < 0)
      {
        return; // ブラシなしなら処理しない
      }

      float rx = width / 2;
      float ry = height / 2;
      var brush = resinfo.Brushes[m_brushNo];
      var color = resinfo.Colors[brush.ColorNo];

      // MEMO https://www.w3.org/TR/SVG11/shapes.html#EllipseElement
      // SVG の表示イメージ
      // <svg xmlns="http://www.w3.org/2000/svg" version="1.1">
      //  <ellipse cx="240" cy="100" rx="220" ry="30" />
      // </svg>

      // 楕円タグ
      m_file.Write("<ellipse");

      // 中心座標、楕円の大きさ
      m_file.Write(" cx=\"" + (left + rx).ToString("f") + "\"");
      m_file.Write(" cy=\"" + (top + ry).ToString("f") + "\"");
      m_file.Write(" rx=\"" + rx.ToString("f") + "\"");
      m_file.Write(" ry=\"" + ry.ToString("f") + "\"");

      // 線無し
      m_file.Write(" stroke=\"none\"");
      // 塗りつぶし色
      m_file.Write(" fill=");
      m_file.Write("\"#" + color.HexString() + "\"");
      if (color.Alpha != 1)
      {
        m_file.Write(" fill-opacity=\"" + color.Alpha.ToString() + "\"");
      }

      // closeタグ
      m_file.WriteLine(" />");
    }

    /// <summary>
    /// Builds a path: an absolute move to the arc's start point, then a relative elliptical arc
    /// command to its end point. Both points come from Geometry.Ellipse.CircumferencePos on the
    /// box's ellipse. The start angle is normalised and rounded to three decimals first, and both
    /// points are rounded to 0.1.
    /// </summary>
    public override void DrawArc(float left, float top, float width, float height, float startAngle, float sweepAngle)
    {
      if (m_penNo < 0)
      {
        return; // ペンなしなら処理しない
      }

      // 座標系について
      // 　画面座標（左手系）ベースの為、jsondrawの座標と角度系を使用する
      //    座標系ただし y 軸の上下は反対になる
      //    角度系　　0度が時計表示での 3時位置になる為そのままで大丈夫のはず
      var pen = resinfo.Pens[m_penNo];
      var color = resinfo.Colors[pen.ColorNo];

      // MEMO https://www.w3.org/TR/SVG11/paths.html#PathDataEllipticalArcCommands
      // MEMO https://teratail.com/questions/92977
      // eg: M 277,259 a 50,50 0 0,1 -50,50 以下の例の補足

      // 中心座標と軸長を求める
      float cx = left + width / 2;
      float cy = top + height / 2;
      float rx = width / 2;
      float ry = height / 2;

      // 弧始点座標を求める
      Miterio.Geometry.Ellipse ellip = new Miterio.Geometry.Ellipse(cx, cy, rx, ry);
      double arcStartAngle = Math.Round(ValueD.AngleNormalize(startAngle), 3, MidpointRounding.AwayFromZero);
      var arcStartPos = ellip.CircumferencePos(ValueD.ToRad(arcStartAngle));
      float arcStartX = (float)Math.Round(arcStartPos.X, 1, MidpointRounding.AwayFromZero);
      float arcStartY = (float)Math.Round(arcStartPos.Y, 1, MidpointRounding.AwayFromZero);

      // 弧終点座標を求める（始点からの相対座標）
      var arcEndPos = ellip.CircumferencePos(ValueD.ToRad(startAngle + sweepAngle));
      // The offset is relative because the path uses the lowercase a command, which takes
      // coordinates relative to the current point.
      float arcEndX = (float)Math.Round((arcEndPos.X - arcStartPos.X), 1, MidpointRounding.AwayFromZero);
      float arcEndY = (float)Math.Round((arcEndPos.Y - arcStartPos.Y), 1, MidpointRounding.AwayFromZero);

      // The two flags choose among the candidate arcs that SVG allows between the two points.
      // Sweep 90 gives large-arc 0 and sweep 1, sweep -270 gives large-arc 1 and sweep 0, and
      // exactly 180 counts as large.
      int largeArcFlag = Math.Abs(sweepAngle) >= +180 ? 1 : 0;
      int sweepFlag = sweepAngle >= 0 ? 1 : 0;

      // [楕円の軸]、[楕円の回転角度]が 0 ならば円周上を動く
      string arcStr = string.Format("M {0},{1} a {2} {3} {4} {5} {6} {7},{8}",
        arcStartX, arcStartY, rx, ry, arcStartAngle, largeArcFlag, sweepFlag, arcEndX, arcEndY);

      // path タグ
      m_file.Write("<path");
      // d属性（パス記述）
      m_file.Write(" d=\"" + arcStr + "\"");

      // 線の色
      m_file.Write(" stroke=\"#" + color.HexString() + "\"");

      // 線の幅
      if (pen.Width != 1)
      {
        m_file.Write(" stroke-width=\"" + pen.Width.ToString() + "\"");
      }
      // 線の色
      if (color.Alpha != 1)
      {
        m_file.Write(" stroke-opacity=\"" + color.Alpha.ToString() + "\"");
      }
      // 塗りつぶし無し
      m_file.Write(" fill=\"none\"");
      
      // closeタグ
      m_file.WriteLine(" />");
    }

    /// <summary>
    /// Writes the same path as DrawArc, filled with the brush and without a stroke. SVG fills an
    /// open path as if a straight line joined its end back to its start.
    /// </summary>
    public override void FillArc(float left, float top, float width, float height, float startAngle, float sweepAngle)
    {
      if (m_brushNo < 0)
      {
        return; // ブラシなしなら処理しない
      }

      // MEMO https://www.w3.org/TR/SVG11/paths.html#PathDataEllipticalArcCommands
      // MEMO https://teratail.com/questions/92977
      // eg: M 277,259 a 50,50 0 0,1 -50,50 以下の例の補足

      var brush = resinfo.Brushes[m_brushNo];
      var color = resinfo.Colors[brush.ColorNo];

      // 中心座標と軸長を求める
      float cx = left + width / 2;
      float cy = top + height / 2;
      float rx = width / 2;
      float ry = height / 2;

      // 弧始点座標を求める
      Miterio.Geometry.Ellipse ellip = new Miterio.Geometry.Ellipse(cx, cy, rx, ry);
      double arcStartAngle = Math.Round(ValueD.AngleNormalize(startAngle), 3, MidpointRounding.AwayFromZero);
      var arcStartPos = ellip.CircumferencePos(ValueD.ToRad(arcStartAngle));
      float arcStartX = (float)Math.Round(arcStartPos.X, 1, MidpointRounding.AwayFromZero);
      float arcStartY = (float)Math.Round(arcStartPos.Y, 1, MidpointRounding.AwayFromZero);

      // 弧終点座標を求める（始点からの相対座標）
      var arcEndPos = ellip.CircumferencePos(ValueD.ToRad(startAngle + sweepAngle));
      float arcEndX = (float)Math.Round((arcEndPos.X - arcStartPos.X), 1, MidpointRounding.AwayFromZero);
      float arcEndY = (float)Math.Round((arcEndPos.Y - arcStartPos.Y), 1, MidpointRounding.AwayFromZero);

      int largeArcFlag = Math.Abs(sweepAngle) >= +180 ? 1 : 0;
      int sweepFlag = sweepAngle >= 0 ? 1 : 0;

      // [楕円の軸]、[楕円の回転角度]が 0 ならば円周上を動く
      string arcStr = string.Format("M {0},{1} a {2} {3} {4} {5} {6} {7},{8}",
        arcStartX, arcStartY, rx, ry, arcStartAngle, largeArcFlag, sweepFlag, arcEndX, arcEndY);

      // path タグ
      m_file.Write("<path");
      // d属性（パス記述）
      m_file.Write(" d=\"" + arcStr + "\"");

      // 線無し
      m_file.Write(" stroke=\"none\"");
      // 塗りつぶし色
      m_file.Write(" fill=");
      m_file.Write("\"#" + color.HexString() + "\"");
      if (color.Alpha != 1)
      {
        m_file.Write(" fill-opacity=\"" + color.Alpha.ToString() + "\"");
      }

      // closeタグ
      m_file.WriteLine(" />");
    }

    /// <summary>
    /// Writes an open polyline and returns early when there is no pen or xes is empty. Points pair
    /// xes[i] with yes[i], so yes needs at least as many entries as xes.
    /// </summary>
    public override void DrawPolyline(float[] xes, float[] yes)
    {
      if (m_penNo < 0 || xes.Length == 0)
      {
        return; // ペンなしなら処理しない
      }
      var pen = resinfo.Pens[m_penNo];
      var color = resinfo.Colors[pen.ColorNo];

      // MEMO https://www.w3.org/TR/SVG11/shapes.html#PolylineElement
      // 折れ線のマークアップ使用例（線色が赤、太さが4の設定で5-10、50-90の2か所の折れ線）
      // <polyline points = "5 10 50 90" stroke="red" stroke-width="4"/>

      // 折れ線タグ
      m_file.Write("<polyline");
      // 線の色
      m_file.Write(" stroke=\"#" + color.HexString() + "\"");
      if (pen.Width != 1)
      {
        m_file.Write(" stroke-width=\"" + pen.Width.ToString() + "\"");
      }
      if (color.Alpha != 1)
      {
        m_file.Write(" stroke-opacity=\"" + color.Alpha.ToString() + "\"");
      }
      // Cap and join are written only when they are not butt and miter, which are the SVG
      // defaults.
      if (pen.LineCap != ElineCap.Butt)
      {
        m_file.Write(" stroke-linecap=\"" + resinfo.Pens[m_penNo].LineCapString() + "\"");
      }
      if (pen.LineJoin != ElineJoin.Miter)
      {
        m_file.Write(" stroke-linejoin=\"" + resinfo.Pens[m_penNo].LineJoinString() + "\"");
      }
      m_file.Write(" fill=\"none\"");

      // 塗りつぶし色は無し（開いた折れ線）

      // 線の座標点列 始点・終点は最後に設定
      m_file.Write(" points=\"");
      // Writes "x y" pairs separated by commas: xes {5, 50} and yes {10, 90} give points="5 10,50
      // 90". These values use default float formatting rather than "f".
      for (int icnt = 0; icnt < xes.Length; ++icnt)
      {
        if (icnt > 0)
        {
          m_file.Write(",");
        }
        m_file.Write($"{xes[icnt]} {yes[icnt]}");
      }
      m_file.Write("\"");

      // closeタグ
      m_file.WriteLine(" />");
    }

    /// <summary>
    /// Writes a filled polygon. SVG closes the outline from the last point back to the first, so
    /// the first point need not be repeated.
    /// </summary>
    public override void FillPolygon(float[] xes, float[] yes)
    {
      if (m_brushNo < 0 || xes.Length == 0)
      {
        return; // ブラシなしなら処理しない
      }
      var brush = resinfo.Brushes[m_brushNo];
      var color = resinfo.Colors[brush.ColorNo];

      // MEMO https://www.w3.org/TR/SVG11/shapes.html#PolygonElement

      // 多角形タグ
      m_file.Write("<polygon");

      // 線無し
      m_file.Write(" stroke=\"none\"");
      // 塗りつぶし色
      m_file.Write(" fill=");
      m_file.Write("\"#" + color.HexString() + "\"");
      if (color.Alpha != 1)
      {
        m_file.Write(" fill-opacity=\"" + color.Alpha.ToString() + "\"");
      }

      // 塗りつぶし座標点列 始点・終点は最後に設定
      m_file.Write(" points=\"");
      for (int icnt = 0; icnt < xes.Length; ++icnt)
      {
        if (icnt > 0)
        {
          m_file.Write(",");
        }
        m_file.Write($"{xes[icnt]} {yes[icnt]}");
      }
      m_file.Write("\"");

      // closeタグ
      m_file.WriteLine(" />");
    }

    /// <summary>
    /// Draws the point as a 4 by 4 outlined square centred on (x, y) with the current pen, so it
    /// follows PenOff rather than BrushOff.
    /// </summary>
    public override void DrawPoint(float x, float y)
    {
      DrawRectangle(x - PointR, y - PointR, PointR * 2, PointR * 2);
    }

    /// <summary>
    /// Writes a text element with its content on a line of its own. Alignment becomes text-anchor,
    /// so the renderer aligns the line around x, and in SVG y is where the baseline sits.
    /// </summary>
    protected override void PxlDrawString(string txt, float x, float y)
    {
      if (m_fontNo < 0 || m_fontColorNo < 0)
      {
        return; // フォントまたは文字色なしなら処理しない
      }

      var color = resinfo.Colors[m_fontColorNo];
      var font = resinfo.Fonts[m_fontNo];

      // テキストタグ
      m_file.Write("<text");

      // x、y座標
      m_file.Write(" x=\"" + x.ToString("f") + "\"");
      m_file.Write(" y=\"" + y.ToString("f") + "\"");

      // 文字色
      m_file.Write(" fill=");
      m_file.Write("\"#" + color.HexString() + "\"");

      if (color.Alpha != 1)
      {
        m_file.Write(" fill-opacity=\"" + color.Alpha.ToString() + "\"");
      }

      // Alignment、Font の反映
      switch (Alignment)
      {
        case Ealignment.Near:
          m_file.Write(" text-anchor=\"start\"");
          break;
        case Ealignment.Center:
          m_file.Write(" text-anchor=\"middle\"");
          break;
        case Ealignment.Far:
          m_file.Write(" text-anchor=\"end\"");
          break;
      }
      // font-size is written without a unit, so SVG reads the Point value in user units.
      m_file.Write(" font-family=\"" + font.Name + "\"");
      m_file.Write(" font-size=\"" + font.Point.ToString() + "\"");

      // 中身がある時のタグクローズ
      m_file.WriteLine(" >");

      // 文字列の書き込み
      m_file.WriteLine(txt);    // MEMO clearly 未対応

      // タグ close
      m_file.WriteLine("</text>");
    }

    /// <summary>
    /// Always anchors at start, because Text1line and TextV1line have already subtracted the
    /// alignment offset from x or y. Another anchor here would shift each glyph a second time.
    /// </summary>
    protected override void PxlDrawText(char moji, float x, float y)
    {
      if (m_fontNo < 0 || m_fontColorNo < 0)
      {
        return; // フォントまたは文字色なしなら処理しない
      }

      var color = resinfo.Colors[m_fontColorNo];
      var font = resinfo.Fonts[m_fontNo];

      // テキストタグ
      m_file.Write("<text");

      // x、y座標
      m_file.Write(" x=\"" + x.ToString("f") + "\"");
      m_file.Write(" y=\"" + y.ToString("f") + "\"");

      // 文字色
      m_file.Write(" fill=");
      m_file.Write("\"#" + color.HexString() + "\"");

      if (color.Alpha != 1)
      {
        m_file.Write(" fill-opacity=\"" + color.Alpha.ToString() + "\"");
      }

      // Alignment、Font の反映
      m_file.Write(" text-anchor=\"start\"");

      m_file.Write(" font-family=\"" + font.Name + "\"");
      m_file.Write(" font-size=\"" + font.Point.ToString() + "\"");

      // 中身がある時のタグクローズ
      m_file.WriteLine(" >");

      // 文字列の書き込み
      m_file.WriteLine(moji.ToString()); // MEMO clearly 未対応

      // タグ close
      m_file.WriteLine("</text>");
    }
  }
}
