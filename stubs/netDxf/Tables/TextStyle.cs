// Stand-in for the netDxf library (not served by NuGet here): an entry of the STYLE table.
namespace netDxf.Tables;

public class TextStyle : TableObject
{
    internal TextStyle(string name, string fontFile, string fontFamilyName) : base(name)
    {
        FontFile = fontFile;
        FontFamilyName = fontFamilyName;
    }

    internal static TextStyle Default => new("Standard", "msgothic.ttc", "MS Gothic");

    /// <summary>Group code 3.</summary>
    internal string FontFile { get; }

    /// <summary>The TrueType family name (ACAD extended data), else the font file's name.</summary>
    public string FontFamilyName { get; }
}
