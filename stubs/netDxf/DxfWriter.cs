// Stand-in for the netDxf library (not served by NuGet here): writes a DxfDocument as DXF group code / value pairs.
using System.Globalization;
using System.Text;
using netDxf.Entities;
using netDxf.Tables;

namespace netDxf;

/// <summary>
/// Turns a DxfDocument into DXF text as group code and value pairs, with each code right-aligned in
/// three columns and each line ended by CR LF. Write first builds the TABLES and ENTITIES sections.
/// It then swaps in a fresh buffer, writes the HEADER and puts it in front, so $HANDSEED gets the
/// counter after every table, record and entity has taken its handle. Unlike netDxf, which writes
/// all the sections and tables a drawing needs, this stub writes only HEADER, TABLES (LTYPE, LAYER
/// and STYLE) and ENTITIES.
/// </summary>
internal class DxfWriter
{
    private readonly DxfDocument _doc;
    private StringBuilder _sb = new();
    private int _handle = 0x10;

    public DxfWriter(DxfDocument doc)
    {
        _doc = doc;
    }

    public string Write()
    {
        WriteTables();
        WriteEntities();
        Pair(0, "EOF");
        var body = _sb;
        _sb = new StringBuilder();
        Pair(0, "SECTION");
        Pair(2, "HEADER");
        Pair(9, "$ACADVER");
        // The version is fixed here, unlike netDxf, which writes the version chosen in the
        // document's drawing variables.
        Pair(1, "AC1021");
        Pair(9, "$HANDSEED");
        Pair(5, _handle.ToString("X"));
        Pair(9, "$PDMODE");
        Pair(70, (int)_doc.DrawingVariables.PdMode);
        Pair(9, "$PDSIZE");
        Pair(40, _doc.DrawingVariables.PdSize);
        Pair(0, "ENDSEC");
        return _sb.Append(body).ToString();
    }

    private void Pair(int code, string value) => _sb.Append(code.ToString().PadLeft(3)).Append("\r\n").Append(value).Append("\r\n");
    private void Pair(int code, int value) => Pair(code, value.ToString(CultureInfo.InvariantCulture));
    private void Pair(int code, double value) => Pair(code, value.ToString("0.0###############", CultureInfo.InvariantCulture));
    private void Handle() => Pair(5, (_handle++).ToString("X"));

    private void Point(int code, double x, double y, double? z = null)
    {
        Pair(code, x);
        Pair(code + 10, y);
        if (z.HasValue) Pair(code + 20, z.Value);
    }

    private void Color(AciColor color, bool layerOff = false)
    {
        Pair(62, layerOff ? -color.Index : color.Index);
        if (color.UseTrueColor) Pair(420, color.TrueColor);
    }

    private void Table(string name, int count)
    {
        Pair(0, "TABLE");
        Pair(2, name);
        Handle();
        Pair(100, "AcDbSymbolTable");
        Pair(70, count);
    }

    private void Record(string type, string subclass, string name)
    {
        Pair(0, type);
        Handle();
        Pair(100, "AcDbSymbolTableRecord");
        Pair(100, subclass);
        Pair(2, name);
        Pair(70, 0);
    }

    private void WriteTables()
    {
        Pair(0, "SECTION");
        Pair(2, "TABLES");

        Table("LTYPE", _doc.Linetypes.Count());
        foreach (var lt in _doc.Linetypes)
        {
            Record("LTYPE", "AcDbLinetypeTableRecord", lt.Name);
            Pair(3, lt.Description);
            Pair(72, 65);
            Pair(73, lt.Segments.Count);
            Pair(40, lt.Segments.Sum(s => Math.Abs(s.Length)));
            foreach (var s in lt.Segments)
            {
                Pair(49, s.Length);
                Pair(74, 0);
            }
        }
        Pair(0, "ENDTAB");

        Table("LAYER", _doc.Layers.Count());
        foreach (var layer in _doc.Layers)
        {
            Record("LAYER", "AcDbLayerTableRecord", layer.Name);
            Color(layer.Color, !layer.IsVisible);
            Pair(6, layer.Linetype.Name);
            Pair(370, (int)layer.Lineweight);
        }
        Pair(0, "ENDTAB");

        Table("STYLE", _doc.TextStyles.Count());
        foreach (var style in _doc.TextStyles)
        {
            Record("STYLE", "AcDbTextStyleTableRecord", style.Name);
            Pair(40, 0.0);
            Pair(41, 1.0);
            Pair(50, 0.0);
            Pair(71, 0);
            Pair(42, 2.5);
            Pair(3, style.FontFile);
            Pair(4, string.Empty);
            Pair(1001, "ACAD");
            Pair(1000, style.FontFamilyName);
            Pair(1071, 0);
        }
        Pair(0, "ENDTAB");

        Pair(0, "ENDSEC");
    }

    private void WriteEntities()
    {
        Pair(0, "SECTION");
        Pair(2, "ENTITIES");
        foreach (var e in _doc.Entities.All)
        {
            // An entity of any type not matched below is dropped without a word, unlike netDxf,
            // which also writes types such as ellipses, inserts and dimensions.
            switch (e)
            {
                case Line line:
                    Common("LINE", e, "AcDbLine");
                    Point(10, line.StartPoint.X, line.StartPoint.Y, line.StartPoint.Z);
                    Point(11, line.EndPoint.X, line.EndPoint.Y, line.EndPoint.Z);
                    break;
                case Circle circle:
                    Common("CIRCLE", e, "AcDbCircle");
                    Point(10, circle.Center.X, circle.Center.Y, circle.Center.Z);
                    Pair(40, circle.Radius);
                    break;
                case Arc arc:
                    Common("ARC", e, "AcDbCircle");
                    Point(10, arc.Center.X, arc.Center.Y, arc.Center.Z);
                    Pair(40, arc.Radius);
                    Pair(100, "AcDbArc");
                    Pair(50, arc.StartAngle);
                    Pair(51, arc.EndAngle);
                    break;
                case Entities.Point point:
                    Common("POINT", e, "AcDbPoint");
                    Point(10, point.Position.X, point.Position.Y, point.Position.Z);
                    break;
                case Text text:
                    WriteText(text);
                    break;
                case MText mtext:
                    WriteMText(mtext);
                    break;
                case Polyline2D poly:
                    Common("LWPOLYLINE", e, "AcDbPolyline");
                    Pair(90, poly.Vertexes.Count);
                    Pair(70, poly.IsClosed ? 1 : 0);
                    Pair(43, 0.0);
                    foreach (var v in poly.Vertexes)
                    {
                        Point(10, v.Position.X, v.Position.Y);
                        if (v.Bulge != 0) Pair(42, v.Bulge);
                    }
                    break;
                case Spline spline:
                    WriteSpline(spline);
                    break;
                case Hatch hatch:
                    WriteHatch(hatch);
                    break;
            }
        }
        Pair(0, "ENDSEC");
    }

    private void Common(string type, EntityObject e, string subclass)
    {
        Pair(0, type);
        Handle();
        Pair(100, "AcDbEntity");
        Pair(8, e.Layer.Name);
        Pair(6, e.Linetype.Name);
        Color(e.Color);
        Pair(370, (int)e.Lineweight);
        if (!e.IsVisible) Pair(60, 1);
        Pair(100, subclass);
    }

    internal static readonly (TextAlignment Alignment, int H, int V)[] TextAlignmentCodes =
    {
        (TextAlignment.BaselineLeft, 0, 0), (TextAlignment.BaselineCenter, 1, 0), (TextAlignment.BaselineRight, 2, 0),
        (TextAlignment.BottomLeft, 0, 1), (TextAlignment.BottomCenter, 1, 1), (TextAlignment.BottomRight, 2, 1),
        (TextAlignment.MiddleLeft, 0, 2), (TextAlignment.MiddleCenter, 1, 2), (TextAlignment.MiddleRight, 2, 2),
        (TextAlignment.TopLeft, 0, 3), (TextAlignment.TopCenter, 1, 3), (TextAlignment.TopRight, 2, 3),
        (TextAlignment.Middle, 4, 0),
    };

    private void WriteText(Text text)
    {
        var codes = TextAlignmentCodes.First(c => c.Alignment == text.Alignment);
        Common("TEXT", text, "AcDbText");
        Point(10, text.Position.X, text.Position.Y, text.Position.Z);
        Pair(40, text.Height);
        Pair(1, text.Value);
        Pair(50, text.Rotation);
        Pair(7, text.Style.Name);
        Pair(72, codes.H);
        if (text.Alignment != TextAlignment.BaselineLeft) Point(11, text.Position.X, text.Position.Y, text.Position.Z);
        Pair(100, "AcDbText");
        Pair(73, codes.V);
    }

    private void WriteMText(MText mtext)
    {
        Common("MTEXT", mtext, "AcDbMText");
        Point(10, mtext.Position.X, mtext.Position.Y, mtext.Position.Z);
        Pair(40, mtext.Height);
        Pair(41, mtext.RectangleWidth);
        Pair(71, (int)mtext.AttachmentPoint);
        Pair(72, 1);
        var value = mtext.Value;
        for (; value.Length > 250; value = value.Substring(250)) Pair(3, value.Substring(0, 250));
        Pair(1, value);
        Pair(7, mtext.Style.Name);
        Pair(50, mtext.Rotation);
    }

    private void WriteSpline(Spline spline)
    {
        bool rational = spline.Weights.Any(w => w != 1.0);
        Common("SPLINE", spline, "AcDbSpline");
        Point(210, 0, 0, 1);
        Pair(70, 8 | (spline.IsClosed ? 1 : 0) | (rational ? 4 : 0));
        Pair(71, spline.Degree);
        Pair(72, spline.Knots.Length);
        Pair(73, spline.ControlPoints.Length);
        Pair(74, 0);
        foreach (var k in spline.Knots) Pair(40, k);
        if (rational) foreach (var w in spline.Weights) Pair(41, w);
        foreach (var c in spline.ControlPoints) Point(10, c.X, c.Y, c.Z);
    }

    private void WriteHatch(Hatch hatch)
    {
        bool solid = hatch.Pattern.Fill == HatchFillType.SolidFill;
        Common("HATCH", hatch, "AcDbHatch");
        Point(10, 0, 0, hatch.Elevation);
        Point(210, 0, 0, 1);
        Pair(2, hatch.Pattern.Name);
        Pair(70, solid ? 1 : 0);
        Pair(71, 0);
        Pair(91, hatch.BoundaryPaths.Count);
        foreach (var path in hatch.BoundaryPaths)
        {
            Pair(92, path.Flags);
            if ((path.Flags & 2) != 0)
            {
                var pl = (HatchBoundaryPath.Polyline)path.Edges[0];
                bool bulges = pl.Vertexes.Any(v => v.Z != 0);
                Pair(72, bulges ? 1 : 0);
                Pair(73, pl.IsClosed ? 1 : 0);
                Pair(93, pl.Vertexes.Length);
                foreach (var v in pl.Vertexes)
                {
                    Point(10, v.X, v.Y);
                    if (bulges) Pair(42, v.Z);
                }
            }
            else
            {
                Pair(93, path.Edges.Count);
                foreach (var edge in path.Edges) WriteEdge(edge);
            }
            Pair(97, 0);
        }
        Pair(75, 0);
        Pair(76, 1);
        if (!solid)
        {
            Pair(52, hatch.Pattern.Angle);
            Pair(41, hatch.Pattern.Scale);
            Pair(77, 0);
            Pair(78, 0);
        }
        Pair(98, 0);
    }

    private void WriteEdge(HatchBoundaryPath.Edge edge)
    {
        Pair(72, (int)edge.Type);
        switch (edge)
        {
            case HatchBoundaryPath.Line l:
                Point(10, l.Start.X, l.Start.Y);
                Point(11, l.End.X, l.End.Y);
                break;
            case HatchBoundaryPath.Arc a:
                Point(10, a.Center.X, a.Center.Y);
                Pair(40, a.Radius);
                Pair(50, a.StartAngle);
                Pair(51, a.EndAngle);
                Pair(73, a.IsCounterclockwise ? 1 : 0);
                break;
            case HatchBoundaryPath.Ellipse el:
                Point(10, el.Center.X, el.Center.Y);
                Point(11, el.EndMajorAxis.X, el.EndMajorAxis.Y);
                Pair(40, el.MinorRatio);
                Pair(50, el.StartAngle);
                Pair(51, el.EndAngle);
                Pair(73, el.IsCounterclockwise ? 1 : 0);
                break;
            case HatchBoundaryPath.Spline s:
                Pair(94, s.Degree);
                Pair(73, s.IsRational ? 1 : 0);
                Pair(74, s.IsPeriodic ? 1 : 0);
                Pair(95, s.Knots.Length);
                Pair(96, s.ControlPoints.Length);
                foreach (var k in s.Knots) Pair(40, k);
                foreach (var c in s.ControlPoints)
                {
                    Point(10, c.X, c.Y);
                    if (s.IsRational) Pair(42, c.Z);
                }
                break;
        }
    }
}
