/*
 * Round-trips drawings through DXF files. A Document is drawn either directly or through a View
 * over CanvasDxf, saved, and then loaded either into a new Document or straight into netDxf to
 * check layers, entity kinds, bounds and colours. The pen's LayerName at drawing time decides the
 * layer of each entity; with CanvasDxf, the layer comes from BeginDraw. A hand-written code page
 * 932 DXF checks that a solid hatch keeps both of its boundary paths through a load and a save.
 */
using System.Text;
using Symerix;
using Symerix.Cad;
using Symerix.Draw;
using Xunit;

namespace CalroNix.Tests;

/// <summary>Symerix.Cad (009_MiCad): drawings saved as DXF and read back.</summary>
public class MiCadTests
{
    /// <summary>
    /// Each call gives a new GUID-named path in the temp folder.
    /// </summary>
    private static string TempDxf() => Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dxf");

    [Fact]
    public void DrawingOnTwoLayersSavedAsDxfReadsBack()
    {
        var doc = new Document();
        // The layer is taken from the pen when each entity is drawn. The two lines and the circle
        // go to 擁壁; the text and the polygon, drawn after the switch, go to 文字.
        doc.Pen.LayerName = "擁壁";
        doc.Line(0, 0, 10, 0);
        doc.Line(10, 0, 10, 6);
        doc.Circle(5, 3, 2);
        doc.Pen.LayerName = "文字";
        doc.Text("くさび面積", 1, 7, 0.5);
        doc.Polygon(new[] { new Pos2D(1, 1), new Pos2D(3, 1), new Pos2D(3, 2) });
        var path = TempDxf();
        doc.Save(path);

        // The file is read as UTF-8 text, and the test expects the Japanese layer name and text to
        // appear in it as written.
        var text = File.ReadAllText(path, Encoding.UTF8);
        Assert.Contains("ENTITIES", text);
        Assert.Contains("擁壁", text);
        Assert.Contains("くさび面積", text);

        var back = new Document();
        back.Load(path);
        var wall = back.Layers["擁壁"];
        var words = back.Layers["文字"];
        Assert.NotNull(wall);
        Assert.NotNull(words);
        // The polygon comes back as a Polyline2D on 文字.
        Assert.Equal(2, wall!.Entities.OfType<Symerix.Cad.Entity.Line>().Count());
        Assert.Single(wall.Entities.OfType<Symerix.Cad.Entity.Circle>());
        Assert.Single(words!.Entities.OfType<Symerix.Cad.Entity.Text>());
        Assert.Single(words.Entities.OfType<Symerix.Cad.Entity.Polyline2D>());
        // The wall layer spans x 0 to 10 and reaches y 6 at the end of the second line. The circle
        // at (5, 3) with radius 2 lies inside that box.
        var bounds = wall.Bounds!;
        Assert.Equal(0, bounds.X.B, 6);
        Assert.Equal(10, bounds.X.T, 6);
        Assert.Equal(6, bounds.Y.T, 6);
        // DxfDocument exposes the loaded netDxf model. Its first entity is the first line drawn,
        // which ends at x 10.
        var line = (netDxf.Entities.Line)back.DxfDocument.Entities.All.First();
        Assert.Equal(10, line.EndPoint.X, 6);
    }

    [Fact]
    public void CanvasDxfWritesWhatTheViewDrawsWithThePenColour()
    {
        var doc = new Document();
        // CanvasDxf writes into the Document given to BeginDraw, on the layer named there. The
        // View draws through this canvas.
        var cvs = new CanvasDxf(10, 10);
        cvs.BeginDraw(doc, "擁壁");
        var view = new View(cvs);
        view.Line(0, 0, 4, 0);
        // The red pen set before the circle gives it a true colour, while the first line, drawn
        // with the default pen, stays ByLayer.
        cvs.Pen = new Symerix.Draw.Pen(new Symerix.Draw.Color((byte)255, (byte)0, (byte)0));
        view.Circle(2, 2, 1);
        cvs.PenOff();
        view.Line(0, 0, 0, 4);                      // ペン無しは描かない
        cvs.EndDraw();
        var path = TempDxf();
        doc.Save(path);

        var back = netDxf.DxfDocument.Load(path)!;
        var all = back.Entities.All.ToList();
        // After PenOff the last line produces no entity, so only the line and the circle are
        // saved.
        Assert.Equal(2, all.Count);
        Assert.True(all[0].Color.IsByLayer);        // 黒はレイヤー色
        var circle = Assert.IsType<netDxf.Entities.Circle>(all[1]);
        Assert.True(circle.Color.UseTrueColor);
        Assert.Equal(255, circle.Color.R);
        Assert.All(all, e => Assert.Equal("擁壁", e.Layer.Name));
    }

    // 面 (solid) のハッチ: 折れ線の境界と、線・円弧の辺の境界。Shift-JIS の R2000 ファイル
    private const string HatchDxf =
        "0\nSECTION\n2\nHEADER\n9\n$ACADVER\n1\nAC1015\n9\n$DWGCODEPAGE\n3\nANSI_932\n0\nENDSEC\n" +
        "0\nSECTION\n2\nTABLES\n0\nTABLE\n2\nLAYER\n70\n1\n0\nLAYER\n2\n網掛け\n70\n0\n62\n3\n6\nContinuous\n0\nENDTAB\n0\nENDSEC\n" +
        "0\nSECTION\n2\nENTITIES\n" +
        "0\nHATCH\n100\nAcDbEntity\n8\n網掛け\n100\nAcDbHatch\n10\n0\n20\n0\n30\n0\n2\nSOLID\n70\n1\n71\n0\n91\n2\n" +
        "92\n2\n72\n0\n73\n1\n93\n3\n10\n0\n20\n0\n10\n4\n20\n0\n10\n4\n20\n3\n97\n0\n" +
        "92\n1\n93\n2\n72\n1\n10\n10\n20\n0\n11\n12\n21\n0\n72\n2\n10\n11\n20\n0\n40\n1\n50\n0\n51\n180\n73\n1\n97\n0\n" +
        "75\n0\n76\n1\n98\n0\n" +
        "0\nLINE\n100\nAcDbEntity\n8\n0\n100\nAcDbLine\n10\n0\n20\n0\n30\n0\n11\n1\n21\n1\n31\n0\n" +
        "0\nENDSEC\n0\nEOF\n";

    [Fact]
    public void HatchReadFromDxfKeepsItsBoundaryThroughSave()
    {
        var path = TempDxf();
        // The bytes are written in code page 932 to match the ANSI_932 code page named in the
        // header.
        File.WriteAllBytes(path, Encoding.GetEncoding(932).GetBytes(HatchDxf));
        var doc = new Document();
        doc.Load(path);
        // The hatch is the only entity on 網掛け, and the file's LINE sits alone on layer 0.
        var hatch = Assert.Single(doc.Layers["網掛け"]!.Entities);
        Assert.IsType<Symerix.Cad.Entity.Hatch>(hatch);
        Assert.Equal(0, hatch.Bounds.X.B, 6);
        // The bounds cover both boundaries. The polyline runs from x 0 to 4 with y up to 3, and
        // the line-and-arc boundary reaches x 12.
        Assert.Equal(12, hatch.Bounds.X.T, 6);
        Assert.Equal(3, hatch.Bounds.Y.T, 6);
        Assert.Single(doc.Layers["0"]!.Entities);

        var saved = TempDxf();
        doc.Save(saved);
        var back = new Document();
        back.Load(saved);
        var again = Assert.IsType<Symerix.Cad.Entity.Hatch>(Assert.Single(back.Layers["網掛け"]!.Entities));
        Assert.Equal(12, again.Bounds.X.T, 6);
        var dxf = (netDxf.Entities.Hatch)back.DxfDocument.Entities.All.First(e => e.Type == netDxf.Entities.EntityType.Hatch);
        Assert.Equal(netDxf.Entities.HatchFillType.SolidFill, dxf.Pattern.Fill);
        // After a save and a second load, the fill is still solid and both boundary paths remain.
        Assert.Equal(2, dxf.BoundaryPaths.Count);
    }
}
