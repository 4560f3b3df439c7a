// Stand-in for the netDxf library (not served by NuGet here): the LWPOLYLINE entity.
namespace netDxf.Entities;

public class Polyline2D : EntityObject
{
    public override EntityType Type => EntityType.Polyline2D;
    public List<Polyline2DVertex> Vertexes { get; } = new();

    /// <summary>Bit 1 of group code 70.</summary>
    public bool IsClosed { get; set; }
}

public class Polyline2DVertex
{
    public Polyline2DVertex(double x, double y)
    {
        Position = new Vector2(x, y);
    }

    public Vector2 Position { get; internal set; }

    /// <summary>Group code 42: tan(1/4 of the arc's included angle) to the next vertex.</summary>
    internal double Bulge { get; set; }
}
