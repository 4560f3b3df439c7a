// Stand-in for the netDxf library (not served by NuGet here): the POINT entity.
namespace netDxf.Entities;

public class Point : EntityObject
{
    public Point(Vector2 position)
    {
        Position = new Vector3(position.X, position.Y, 0);
    }

    internal Point(Vector3 position)
    {
        Position = position;
    }

    public override EntityType Type => EntityType.Point;
    public Vector3 Position { get; internal set; }
}
