// Stand-in for the netDxf library (not served by NuGet here): the HATCH entity.
namespace netDxf.Entities;

public class Hatch : EntityObject
{
    internal Hatch(HatchPattern pattern)
    {
        Pattern = pattern;
    }

    public override EntityType Type => EntityType.Hatch;
    public HatchPattern Pattern { get; }
    public List<HatchBoundaryPath> BoundaryPaths { get; } = new();

    /// <summary>Z of the hatch plane, group code 30.</summary>
    internal double Elevation { get; set; }
}

public class HatchPattern
{
    internal HatchPattern(string name, HatchFillType fill)
    {
        Name = name;
        Fill = fill;
    }

    /// <summary>Group code 2 (SOLID for a solid fill).</summary>
    internal string Name { get; }

    /// <summary>Group code 70 (1 = solid fill).</summary>
    public HatchFillType Fill { get; }

    /// <summary>Group codes 52 and 41.</summary>
    internal double Angle { get; set; }
    internal double Scale { get; set; } = 1.0;
}

public enum HatchFillType
{
    PatternFill = 0,
    SolidFill = 1,
}
