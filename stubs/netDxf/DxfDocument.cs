// Stand-in for the netDxf library (not served by NuGet here): a drawing, saved to and loaded from a DXF text file.
using netDxf.Header;
using netDxf.Objects;
using netDxf.Tables;

namespace netDxf;

public class DxfDocument
{
    public DxfDocument()
    {
        Entities = new DrawingEntities(this);
        Layers.Add(new Layer("0"));
        Linetypes.Add(Linetype.ByLayer);
        Linetypes.Add(Linetype.ByBlock);
        Linetypes.Add(new Linetype("Continuous") { Description = "Solid line" });
        TextStyles.Add(TextStyle.Default);
    }

    public HeaderVariables DrawingVariables { get; } = new();
    public TableObjects<Layer> Layers { get; } = new();
    public TableObjects<Linetype> Linetypes { get; } = new();
    internal TableObjects<TextStyle> TextStyles { get; } = new();
    public DrawingEntities Entities { get; }

    /// <summary>Writes the drawing as a DXF text file (AC1021, UTF-8): HEADER, TABLES (LTYPE, LAYER, STYLE) and ENTITIES.</summary>
    public void Save(string file)
    {
        File.WriteAllText(file, new DxfWriter(this).Write(), new System.Text.UTF8Encoding(false));
    }

    /// <summary>Reads a DXF text file; null when the file is not made of DXF group code / value pairs.</summary>
    public static DxfDocument? Load(string file)
    {
        return DxfReader.Read(file);
    }
}
