// Stand-in for GrapeCity SPREAD for Windows Forms (GrapeCity.Spreadsheet): the option PgSite.cs passes to
// SheetView.SaveImage. Own code, written from that caller.
namespace GrapeCity.Spreadsheet
{
    /// <summary>Which parts of a sheet a picture holds; the stand-in draws the cells with their column header.</summary>
    public enum WorksheetSubType { All }
}
