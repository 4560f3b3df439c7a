// Stand-in for the netDxf library (not served by NuGet here): an entry of the LTYPE table.
namespace netDxf.Tables;

public class Linetype : TableObject, ICloneable
{
    public Linetype(string name) : base(name) { }

    public static Linetype ByLayer => new("ByLayer");
    internal static Linetype ByBlock => new("ByBlock");

    internal string Description { get; set; } = string.Empty;

    /// <summary>Dash (positive), gap (negative) and dot (zero) lengths, group code 49.</summary>
    public List<LinetypeSegment> Segments { get; } = new();

    public bool IsByLayer => Name.Equals("ByLayer", StringComparison.OrdinalIgnoreCase);
    public bool IsByBlock => Name.Equals("ByBlock", StringComparison.OrdinalIgnoreCase);

    public object Clone()
    {
        var copy = new Linetype(Name) { Description = Description };
        foreach (var s in Segments) copy.Segments.Add(new LinetypeSegment(s.Length));
        return copy;
    }
}

public class LinetypeSegment
{
    internal LinetypeSegment(double length)
    {
        Length = length;
    }

    public double Length { get; }
}
