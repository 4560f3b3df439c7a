// Stand-in for the netDxf library (not served by NuGet here): the CIRCLE entity.
namespace netDxf.Entities;

public class Circle : EntityObject
{
    public Circle(Vector2 center, double radius)
    {
        Center = new Vector3(center.X, center.Y, 0);
        Radius = radius;
    }

    internal Circle(Vector3 center, double radius)
    {
        Center = center;
        Radius = radius;
    }

    public override EntityType Type => EntityType.Circle;
    public Vector3 Center { get; internal set; }
    public double Radius { get; internal set; }
}
