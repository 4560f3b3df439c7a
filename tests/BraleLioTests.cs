/*
 * Checks the report writers and the spreadsheet helpers by reading their output back with the
 * OpenXML SDK or ClosedXML. That way each assertion looks at what is in the file, not at the
 * writer's own state. Files are reopened only after the writer's using block has ended. Paragraph,
 * table, section and item-number builders are also tested in memory through the elements they
 * create.
 */
using System.IO;
using System.Linq;
using BraleLio;
using ClosedXML.Excel;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;
using Xunit;

namespace CalroNix.Tests;

public class BraleLioTests
{
    /// <summary>
    /// Paths are unique per call. File.Delete in each finally does nothing when the file was never
    /// made.
    /// </summary>
    private static string TempFile(string ext) => Path.Combine(Path.GetTempPath(), "bralelio_" + System.Guid.NewGuid().ToString("N") + ext);

    [Fact]
    public void Docx_WritesHeadingParagraphAndTable_ReadBackByOpenXml()
    {
        string path = TempFile(".docx");
        try
        {
            // This using block must end before WordprocessingDocument.Open reads the same path.
            using (var docx = new Docx(path, BdSectionProperties.Default().Build()))
            {
                // Level 0 is expected back as OutlineLevel 0 on the heading paragraph's
                // properties.
                docx.Heading("設計条件", 0);
                docx.Line("落石の条件を示す。");
                // Cells are addressed as [row, column]: row 0 becomes the first table row in the
                // file.
                var table = new FactoryTable(2, 2);
                table.SetBorderStandard();
                table[0, 0].WD = "項目";
                table[0, 1].WD = "値";
                table[1, 0].WD = "重量";
                table[1, 1].WD = "12.5";
                docx.Table(table);
            }

            using var doc = WordprocessingDocument.Open(path, false);
            var body = doc.MainDocumentPart!.Document.Body!;
            // First throws when no paragraph has exactly this text, so a missing heading fails
            // here.
            var heading = body.Elements<W.Paragraph>().First(p => p.InnerText == "設計条件");
            Assert.Equal(0, heading.ParagraphProperties!.OutlineLevel!.Val!.Value);
            Assert.Contains(body.Elements<W.Paragraph>(), p => p.InnerText == "落石の条件を示す。");
            var rows = body.Elements<W.Table>().Single().Elements<W.TableRow>()
                .Select(r => r.Elements<W.TableCell>().Select(c => c.InnerText).ToArray()).ToArray();
            Assert.Equal(new[] { "項目", "値" }, rows[0]);
            Assert.Equal(new[] { "重量", "12.5" }, rows[1]);
            // The last section's properties are a direct child of the body. With Default() the
            // width is smaller than the height, a portrait page.
            var size = body.Elements<W.SectionProperties>().Single().GetFirstChild<W.PageSize>()!;
            Assert.Equal(11906u, size.Width!.Value);
            Assert.Equal(16838u, size.Height!.Value);
        }
        finally { File.Delete(path); }
    }

    [Fact]
    public void Docx_NewSection_EndsSectionInParagraph_LastSectionInBody()
    {
        string path = TempFile(".docx");
        try
        {
            using (var docx = new Docx(path, BdSectionProperties.Default().Build()))
            {
                docx.Line("縦の頁");
                // The properties passed to NewSection apply to the section that follows. The
                // section being closed is stored in the paragraph properties of its last
                // paragraph, as WordprocessingML requires for every section but the last.
                docx.NewSection(new BdSectionProperties(EPageOrient.Landscape, EPageSize.A4, EPageMargin.Standard).Build());
                docx.Line("横の頁");
            }

            using var doc = WordprocessingDocument.Open(path, false);
            var body = doc.MainDocumentPart!.Document.Body!;
            // Empty paragraphs are dropped so that a paragraph carrying only section properties
            // doesn't enter the text comparison.
            var texts = body.Elements<W.Paragraph>().Select(p => p.InnerText).Where(t => t.Length > 0).ToArray();
            Assert.Equal(new[] { "縦の頁", "横の頁" }, texts);
            var ended = body.Elements<W.Paragraph>().Single(p => p.ParagraphProperties?.GetFirstChild<W.SectionProperties>() != null);
            // A second ParagraphProperties element on the section-ending paragraph would fail
            // here.
            Assert.Single(ended.Elements<W.ParagraphProperties>());
            // No Orient on the closed section means it kept the portrait default. Landscape shows
            // up only in the body-level properties.
            Assert.Null(ended.ParagraphProperties!.GetFirstChild<W.SectionProperties>()!.GetFirstChild<W.PageSize>()!.Orient);
            var last = body.Elements<W.SectionProperties>().Single().GetFirstChild<W.PageSize>()!;
            Assert.Equal(W.PageOrientationValues.Landscape, last.Orient!.Value);
        }
        finally { File.Delete(path); }
    }

    [Fact]
    public void Paragraph_FormatCommands_MakeRuns_AndUnknownVariableIsMarkedRed()
    {
        var fp = new FactoryParagraph();
        // Traced from the assertions: "Ｔ" is plain text. The backtick group becomes a single run
        // "ｙ" in bold subscript. "＝" is plain again. @[W], with no W defined, is written as "!W!"
        // in red.
        fp.AddText("Ｔ`{_b|ｙ}＝@[W]");
        // Runs with no text are filtered out so only the visible pieces are compared.
        var runs = fp.Create().Elements<W.Run>().Where(r => r.InnerText.Length > 0).ToList();

        Assert.Equal(new[] { "Ｔ", "ｙ", "＝", "!W!" }, runs.Select(r => r.InnerText).ToArray());
        var sub = runs[1].RunProperties!;
        Assert.NotNull(sub.GetFirstChild<W.Bold>());
        Assert.Equal(W.VerticalPositionValues.Subscript, sub.GetFirstChild<W.VerticalTextAlignment>()!.Val!.Value);
        // Formatting ends with the group: the run after it carries no Bold.
        Assert.Null(runs[2].RunProperties!.GetFirstChild<W.Bold>());
        Assert.Equal("red", runs[3].RunProperties!.GetFirstChild<W.Color>()!.Val!.Value);

        var fv = new FactoryParagraph();
        // Once W is defined, @[W] is replaced by its value and the text reads as one string:
        // "Ｗ＝16kN".
        fv.Variables.Add("W", "16");
        fv.AddText("Ｗ＝@[W]kN");
        Assert.Equal("Ｗ＝16kN", fv.Create().InnerText);
    }

    [Fact]
    public void Table_Merges_WriteRestartAndContinue()
    {
        var table = new FactoryTable(3, 3);
        // The expected cells show the arguments as (row, first column, cell count): columns 0 and
        // 1 of row 0 merge.
        table.HorizontalMerge(0, 0, 2);
        // Here the order reads as (first row, column, cell count): rows 1 and 2 of column 2 merge.
        table.VerticalMerge(1, 2, 2);
        var rows = table.Create().Elements<W.TableRow>().ToArray();
        W.TableCell Cell(int r, int c) => rows[r].Elements<W.TableCell>().ElementAt(c);

        Assert.Equal(W.MergedCellValues.Restart, Cell(0, 0).TableCellProperties!.HorizontalMerge!.Val!.Value);
        Assert.Equal(W.MergedCellValues.Continue, Cell(0, 1).TableCellProperties!.HorizontalMerge!.Val!.Value);
        // A cell with nothing set gets no TableCellProperties element at all, not an empty one.
        Assert.Null(Cell(0, 2).TableCellProperties);
        Assert.Equal(W.MergedCellValues.Restart, Cell(1, 2).TableCellProperties!.VerticalMerge!.Val!.Value);
        Assert.Equal(W.MergedCellValues.Continue, Cell(2, 2).TableCellProperties!.VerticalMerge!.Val!.Value);
    }

    [Fact]
    public void SectionProperties_Landscape_SwapsSides_AndImportKeepsThem()
    {
        var sec = new BdSectionProperties(EPageOrient.Landscape, EPageSize.A3, EPageMargin.Narrow).Build();
        var size = sec.GetFirstChild<W.PageSize>()!;
        // Landscape puts the longer side in Width: 23811 against a height of 16838.
        Assert.Equal(23811u, size.Width!.Value);
        Assert.Equal(16838u, size.Height!.Value);
        Assert.Equal(W.PageOrientationValues.Landscape, size.Orient!.Value);
        Assert.Equal(720, sec.GetFirstChild<W.PageMargin>()!.Top!.Value);

        // Import reads a built element back into a fresh object. Orientation, width and margin all
        // survive the trip.
        var back = new BdSectionProperties();
        back.Import(sec);
        Assert.Equal(EPageOrient.Landscape, back.PageSize.Orient);
        Assert.Equal(23811u, back.PageSize.Width);
        Assert.Equal(720u, back.PageMargin.Left);
    }

    [Fact]
    public void ItemNumber_CountsPerLevel_InItsCharKindAndFormat()
    {
        var num = new ItemNumber(10);
        // The first Title at the top gives ①.
        Assert.Equal("①構造図", num.Title("構造図", EnumberChar.Circle));
        num.Next();
        // After Next and then Sub, the count starts again at ①.
        num.Sub();
        Assert.Equal("①条件", num.Title("条件", EnumberChar.circle));
        num.Next();
        Assert.Equal("②構成", num.Title("構成", EnumberChar.TDBD14));
        // Title doesn't advance the count by itself. Only Next does, so ② shows until another
        // Next.
        num.Up(1);
        Assert.Equal("②荷重", num.Title("荷重", EnumberChar.Circle));

        var la = new ItemNumber(10);
        // Traced: two Next calls move from a to c, so Title gives "c)岩塊重量".
        la[0].FormatStr = "{0})";
        la[0].CharKind = EnumberChar.No_半角英小文字;
        la.Next();
        la.Next();
        Assert.Equal("c)岩塊重量", la.Title("岩塊重量"));
        // ClearNumber resets the count to "a" but keeps the character kind, as the last assertion
        // checks.
        la.ClearNumber();
        Assert.Equal("a)岩塊重量", la.Title("岩塊重量"));
        Assert.Equal(EnumberChar.No_半角英小文字, la[0].CharKind);
    }

    [Fact]
    public void SeltaTro_Document_WritesTable_ReadBackByClosedXml()
    {
        string path = TempFile(".xlsx");
        try
        {
            // Table(3, 2) is 3 rows by 2 columns. With WriteTable(1, 1, ...), index [0, 0] lands
            // in Excel cell (1, 1), which is A1.
            var table = new Symerix.Data.Table(3, 2);
            table[0, 0].Text = "項目";
            table[0, 1].Text = "値";
            table[1, 0].Text = "重量";
            table[1, 1].Real = 12.5;
            table[2, 0].Text = "合計";
            // A ColSpan of 2 on [2, 0] comes out as a merged range starting at Excel cell (3, 1).
            table[2, 0].ColSpan = 2;
            table[1, 1].Border[(int)Symerix.Data.Eborder.Top] = Symerix.Data.EborderStyle.Medium;
            table.RowToHeader(1);

            // The using block disposes the document before ClosedXML opens the file.
            using (var doc = new SeltaTro.Document(path, true))
            {
                doc.WriteTable(1, 1, table);
                doc.Save();
            }

            using var book = new XLWorkbook(path);
            var sheet = book.Worksheet("Sheet1");
            Assert.Equal("項目", sheet.Cell(1, 1).GetString());
            Assert.Equal("値", sheet.Cell(1, 2).GetString());
            Assert.Equal("重量", sheet.Cell(2, 1).GetString());
            // A value set through Real is written as a number, so GetDouble reads it back.
            Assert.Equal(12.5, sheet.Cell(2, 2).GetDouble());
            Assert.Equal(XLBorderStyleValues.Medium, sheet.Cell(2, 2).Style.Border.TopBorder);
            Assert.True(sheet.Cell(3, 1).IsMerged());
        }
        finally { File.Delete(path); }
    }

    [Fact]
    public void SeltaTro_Celladr_ConvertsBetweenA1AndIndex()
    {
        // Indexes are zero-based (row, column). Column 27 is 1 × 26 + 1, giving letters "AB", and
        // row 11 becomes "12".
        Assert.Equal("A1", SeltaTro.Celladr.IndexToA1(0, 0));
        Assert.Equal("Z100", SeltaTro.Celladr.IndexToA1(99, 25));
        Assert.Equal("AB12", SeltaTro.Celladr.IndexToA1(11, 27));
        // A1ToIndex returns a (row, column) tuple, the reverse of IndexToA1.
        Assert.Equal((11, 27), SeltaTro.Celladr.A1ToIndex("AB12"));
    }
}
