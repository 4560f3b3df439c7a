// Stand-in for the netDxf library (not served by NuGet here): reads a DXF text file into a DxfDocument.
using System.Globalization;
using System.Text;
using netDxf.Entities;
using netDxf.Header;
using netDxf.Tables;

namespace netDxf;

internal static class DxfReader
{
    /// <summary>The group code / value pairs of one object (from its code 0 to the next one).</summary>
    private class Rec
    {
        public readonly List<(int Code, string Value)> P = new();
        public string Type => P[0].Value;
        public bool Has(int code) => P.Exists(p => p.Code == code);
        public string S(int code, string def = "") => P.Find(p => p.Code == code) is var f && f.Value != null ? f.Value : def;
        public double D(int code, double def = 0) => Has(code) ? Num(S(code)) : def;
        public int I(int code, int def = 0) => Has(code) ? (int)Num(S(code)) : def;
        public Vector3 V3(int code) => new(D(code), D(code + 10), D(code + 20));
    }

    private static double Num(string s) => double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);

    public static DxfDocument? Read(string file)
    {
        var bytes = File.ReadAllBytes(file);
        // Only text DXF is read here: a binary DXF fails the integer parse of its first group
        // code, so Read gives null. netDxf also loads binary DXF files.
        var lines = FileEncoding(bytes).GetString(bytes).TrimStart('\uFEFF').Split('\n');
        var pairs = new List<(int Code, string Value)>();
        for (int i = 0; i + 1 < lines.Length; i += 2)
        {
            if (!int.TryParse(lines[i].Trim(), out int code)) return null;
            if (code != 999) pairs.Add((code, lines[i + 1].TrimEnd('\r')));    // 999 = comment
        }
        if (pairs.Count == 0 || pairs[0] != (0, "SECTION")) return null;

        var doc = new DxfDocument();
        var sections = new Dictionary<string, List<Rec>>();
        string? section = null;
        foreach (var (code, value) in pairs)
        {
            if (code == 0 && value == "SECTION") { section = null; continue; }
            if (code == 2 && section == null) { section = value.Trim(); sections[section] = new List<Rec>(); continue; }
            if (code == 0 && (value == "ENDSEC" || value == "EOF")) { section = null; continue; }
            if (section == null) continue;
            var recs = sections[section];
            if (code == 0 || recs.Count == 0) recs.Add(new Rec());
            recs[recs.Count - 1].P.Add((code, value));
        }
        if (sections.TryGetValue("HEADER", out var header)) ReadHeader(doc, header);
        if (sections.TryGetValue("TABLES", out var tables)) ReadTables(doc, tables);
        // Only the HEADER, TABLES and ENTITIES sections are read; the BLOCKS and OBJECTS sections
        // are dropped. netDxf also reads blocks and objects (such as block definitions and groups)
        // into the document.
        if (sections.TryGetValue("ENTITIES", out var entities)) ReadEntities(doc, entities);
        return doc;
    }

    /// <summary>UTF-8 from AC1021 on; before that the code page of $DWGCODEPAGE (e.g. ANSI_932).</summary>
    private static Encoding FileEncoding(byte[] bytes)
    {
        var lines = Encoding.GetEncoding(28591).GetString(bytes).Split('\n').Select(l => l.Trim()).ToList();
        string Var(string name) { int i = lines.IndexOf(name); return i >= 0 && i + 2 < lines.Count ? lines[i + 2] : string.Empty; }
        var version = Var("$ACADVER");
        var codepage = Var("$DWGCODEPAGE");
        if (string.CompareOrdinal(version, "AC1021") < 0 && codepage.StartsWith("ANSI_", StringComparison.OrdinalIgnoreCase)
            && int.TryParse(codepage.Substring(5), out int cp))
        {
            return Encoding.GetEncoding(cp);
        }
        return new UTF8Encoding(false);
    }

    private static void ReadHeader(DxfDocument doc, List<Rec> recs)
    {
        // The header is one record of pairs: 9 $NAME followed by its value(s).
        foreach (var rec in recs)
        {
            for (int i = 0; i + 1 < rec.P.Count; i++)
            {
                if (rec.P[i].Code != 9) continue;
                var value = rec.P[i + 1].Value;
                // Only $PDMODE and $PDSIZE are taken from the header, and every other variable
                // keeps its default. netDxf reads many more header variables, such as $INSUNITS
                // and $LTSCALE.
                switch (rec.P[i].Value.Trim())
                {
                    case "$PDMODE": doc.DrawingVariables.PdMode = (PointShape)(int)Num(value); break;
                    case "$PDSIZE": doc.DrawingVariables.PdSize = Num(value); break;
                }
            }
        }
    }

    private static void ReadTables(DxfDocument doc, List<Rec> recs)
    {
        // Only LTYPE, STYLE and LAYER table entries are read. netDxf also reads the DIMSTYLE,
        // BLOCK_RECORD, UCS, VIEW, VPORT and APPID tables.
        foreach (var rec in recs.Where(r => r.Type == "LTYPE"))
        {
            var lt = doc.Linetypes.Add(new Linetype(rec.S(2)) { Description = rec.S(3) });
            if (lt.Segments.Count == 0) lt.Segments.AddRange(rec.P.Where(p => p.Code == 49).Select(p => new LinetypeSegment(Num(p.Value))));
        }
        foreach (var rec in recs.Where(r => r.Type == "STYLE"))
        {
            var font = rec.S(3);
            var family = rec.S(1000, Path.GetFileNameWithoutExtension(font));
            doc.TextStyles.Replace(new TextStyle(rec.S(2), font, family));
        }
        foreach (var rec in recs.Where(r => r.Type == "LAYER"))
        {
            var layer = doc.Layers.Add(new Layer(rec.S(2)));
            int color = rec.I(62, 7);
            layer.Color = rec.Has(420) ? AciColor.FromTrueColor(rec.I(420)) : new AciColor((short)Math.Abs(color));
            layer.IsVisible = color >= 0;
            layer.Linetype = LinetypeOf(doc, rec.S(6, "Continuous"));
            layer.Lineweight = (Lineweight)rec.I(370, (int)Lineweight.Default);
        }
    }

    private static Linetype LinetypeOf(DxfDocument doc, string name) => doc.Linetypes[name] ?? doc.Linetypes.Add(new Linetype(name));

    private static void ReadEntities(DxfDocument doc, List<Rec> recs)
    {
        foreach (var rec in recs)
        {
            // Only the nine entity types listed here are loaded. Any other type, for example
            // ELLIPSE, INSERT, DIMENSION or a heavy POLYLINE, gives null and is skipped without
            // notice. netDxf reads those types as entities of the drawing.
            EntityObject? e = rec.Type switch
            {
                "LINE" => new Line(rec.V3(10), rec.V3(11)),
                "CIRCLE" => new Circle(rec.V3(10), rec.D(40)),
                "ARC" => new Arc(rec.V3(10), rec.D(40), rec.D(50), rec.D(51)),
                "POINT" => new Entities.Point(rec.V3(10)),
                "TEXT" => ReadText(doc, rec),
                "MTEXT" => ReadMText(doc, rec),
                "LWPOLYLINE" => ReadPolyline(rec),
                "SPLINE" => ReadSpline(rec),
                "HATCH" => ReadHatch(rec),
                _ => null,
            };
            if (e == null) continue;
            // A layer name that is not in the LAYER table gets a new layer object, but that layer
            // is not added to doc.Layers. Two entities with the same unknown name therefore get
            // separate Layer objects.
            e.Layer = doc.Layers[rec.S(8, "0")] ?? new Layer(rec.S(8, "0"));
            e.Linetype = LinetypeOf(doc, rec.S(6, "ByLayer"));
            e.Color = rec.Has(420) ? AciColor.FromTrueColor(rec.I(420)) : new AciColor((short)rec.I(62, 256));
            e.Lineweight = (Lineweight)rec.I(370, (int)Lineweight.ByLayer);
            e.IsVisible = rec.I(60) == 0;
            doc.Entities.Add(e);
        }
    }

    private static Text ReadText(DxfDocument doc, Rec rec)
    {
        int h = rec.I(72), v = rec.I(73);
        var alignment = DxfWriter.TextAlignmentCodes.FirstOrDefault(c => c.H == h && c.V == v).Alignment;
        if (!DxfWriter.TextAlignmentCodes.Any(c => c.H == h && c.V == v)) alignment = TextAlignment.BaselineLeft;
        var position = alignment != TextAlignment.BaselineLeft && rec.Has(11) ? rec.V3(11) : rec.V3(10);
        return new Text(rec.S(1), position, rec.D(40))
        {
            Rotation = rec.D(50),
            Alignment = alignment,
            Style = doc.TextStyles[rec.S(7, "Standard")] ?? doc.TextStyles["Standard"]!,
        };
    }

    private static MText ReadMText(DxfDocument doc, Rec rec)
    {
        var value = string.Concat(rec.P.Where(p => p.Code == 3).Select(p => p.Value)) + rec.S(1);
        double rotation = rec.Has(50) ? rec.D(50) : rec.Has(11) ? Math.Atan2(rec.D(21), rec.D(11)) * 180.0 / Math.PI : 0;
        return new MText(value, rec.V3(10), rec.D(40))
        {
            Rotation = rotation,
            RectangleWidth = rec.D(41),
            AttachmentPoint = (MTextAttachmentPoint)rec.I(71, 1),
            Style = doc.TextStyles[rec.S(7, "Standard")] ?? doc.TextStyles["Standard"]!,
        };
    }

    private static Polyline2D ReadPolyline(Rec rec)
    {
        var poly = new Polyline2D { IsClosed = (rec.I(70) & 1) != 0 };
        foreach (var (code, value) in rec.P)
        {
            switch (code)
            {
                case 10: poly.Vertexes.Add(new Polyline2DVertex(Num(value), 0)); break;
                case 20: Last(poly).Position = new Vector2(Last(poly).Position.X, Num(value)); break;
                case 42: Last(poly).Bulge = Num(value); break;
            }
        }
        return poly;
    }

    private static Polyline2DVertex Last(Polyline2D poly) => poly.Vertexes[poly.Vertexes.Count - 1];

    private static Spline ReadSpline(Rec rec)
    {
        var knots = new List<double>();
        var weights = new List<double>();
        var points = new List<Vector3>();
        foreach (var (code, value) in rec.P)
        {
            switch (code)
            {
                case 40: knots.Add(Num(value)); break;
                case 41: weights.Add(Num(value)); break;
                case 10: points.Add(new Vector3(Num(value), 0, 0)); break;
                case 20: points[points.Count - 1] = new Vector3(points[points.Count - 1].X, Num(value), 0); break;
                case 30: points[points.Count - 1] = new Vector3(points[points.Count - 1].X, points[points.Count - 1].Y, Num(value)); break;
            }
        }
        if (weights.Count != points.Count) weights = points.Select(_ => 1.0).ToList();
        return new Spline(points.ToArray(), weights.ToArray(), knots.ToArray(), (short)rec.I(71, 3), (rec.I(70) & 1) != 0);
    }

    /// <summary>Reads the pairs of a HATCH in their order: boundary paths (code 91 on), then the pattern's angle and scale.</summary>
    private static Hatch ReadHatch(Rec rec)
    {
        var hatch = new Hatch(new HatchPattern(rec.S(2), rec.I(70) == 1 ? HatchFillType.SolidFill : HatchFillType.PatternFill))
        {
            Elevation = rec.D(30),
        };
        var p = rec.P;
        int i = p.FindIndex(x => x.Code == 91);
        if (i < 0) return hatch;
        int paths = (int)Num(p[i++].Value);
        double Take(int code, double def = 0)
        {
            if (i < p.Count && p[i].Code == code) return Num(p[i++].Value);
            return def;
        }
        Vector2 TakeXY(int code) => new(Take(code), Take(code + 10));

        for (int n = 0; n < paths; n++)
        {
            var path = new HatchBoundaryPath((int)Take(92));
            if ((path.Flags & 2) != 0)
            {
                bool bulges = Take(72) != 0;
                bool closed = Take(73) != 0;
                var vertexes = new Vector3[(int)Take(93)];
                for (int k = 0; k < vertexes.Length; k++)
                {
                    var xy = TakeXY(10);
                    vertexes[k] = new Vector3(xy.X, xy.Y, bulges ? Take(42) : 0);
                }
                path.Edges.Add(new HatchBoundaryPath.Polyline { Vertexes = vertexes, IsClosed = closed });
            }
            else
            {
                int edges = (int)Take(93);
                for (int k = 0; k < edges; k++) path.Edges.Add(ReadEdge((int)Take(72), Take, TakeXY));
            }
            int sources = (int)Take(97);
            for (int k = 0; k < sources; k++) Take(330);
            hatch.BoundaryPaths.Add(path);
        }
        var rest = new Rec();
        rest.P.AddRange(p.Skip(i));
        hatch.Pattern.Angle = rest.D(52);
        hatch.Pattern.Scale = rest.D(41, 1.0);
        return hatch;
    }

    private static HatchBoundaryPath.Edge ReadEdge(int type, Func<int, double, double> take, Func<int, Vector2> takeXY)
    {
        switch ((HatchBoundaryPath.EdgeType)type)
        {
            case HatchBoundaryPath.EdgeType.Line:
                return new HatchBoundaryPath.Line { Start = takeXY(10), End = takeXY(11) };
            case HatchBoundaryPath.EdgeType.Arc:
                return new HatchBoundaryPath.Arc
                {
                    Center = takeXY(10), Radius = take(40, 0), StartAngle = take(50, 0), EndAngle = take(51, 0), IsCounterclockwise = take(73, 1) != 0,
                };
            case HatchBoundaryPath.EdgeType.Ellipse:
                return new HatchBoundaryPath.Ellipse
                {
                    Center = takeXY(10), EndMajorAxis = takeXY(11), MinorRatio = take(40, 0), StartAngle = take(50, 0), EndAngle = take(51, 0),
                    IsCounterclockwise = take(73, 1) != 0,
                };
            default:
                var spline = new HatchBoundaryPath.Spline
                {
                    Degree = (short)take(94, 3), IsRational = take(73, 0) != 0, IsPeriodic = take(74, 0) != 0,
                };
                int knots = (int)take(95, 0), points = (int)take(96, 0);
                spline.Knots = Enumerable.Range(0, knots).Select(_ => take(40, 0)).ToArray();
                spline.ControlPoints = Enumerable.Range(0, points).Select(_ =>
                {
                    var xy = takeXY(10);
                    return new Vector3(xy.X, xy.Y, take(42, 1));
                }).ToArray();
                int fits = (int)take(97, 0);
                for (int k = 0; k < fits; k++) takeXY(11);
                if (fits > 0) { takeXY(12); takeXY(13); }
                return spline;
        }
    }
}
