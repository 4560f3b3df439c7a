// Stand-in for the netDxf library (not served by NuGet here): what every entity of the ENTITIES section holds.
using netDxf.Tables;

namespace netDxf.Entities;

public abstract class EntityObject
{
    public abstract EntityType Type { get; }

    /// <summary>Group code 8.</summary>
    public Layer Layer { get; set; } = new("0");

    /// <summary>Group codes 62 / 420.</summary>
    public AciColor Color { get; set; } = AciColor.ByLayer;

    /// <summary>Group code 370.</summary>
    public Lineweight Lineweight { get; set; } = Lineweight.ByLayer;

    /// <summary>Group code 6.</summary>
    public Linetype Linetype { get; set; } = Linetype.ByLayer;

    /// <summary>Group code 60 (1 = invisible).</summary>
    public bool IsVisible { get; internal set; } = true;

    /// <summary>Gives another entity this one's layer, colour, line type, line weight and visibility.</summary>
    internal void CopyStyleTo(EntityObject other)
    {
        other.Layer = Layer;
        other.Color = (AciColor)Color.Clone();
        other.Lineweight = Lineweight;
        other.Linetype = Linetype;
        other.IsVisible = IsVisible;
    }
}

public enum EntityType
{
    Arc,
    Circle,
    Hatch,
    Line,
    MText,
    Point,
    Polyline2D,
    Spline,
    Text,
}
