// Stand-in for the netDxf library (not served by NuGet here): the LINE entity.
namespace netDxf.Entities;

public class Line : EntityObject
{
    public Line(Vector2 startPoint, Vector2 endPoint)
    {
        StartPoint = new Vector3(startPoint.X, startPoint.Y, 0);
        EndPoint = new Vector3(endPoint.X, endPoint.Y, 0);
    }

    internal Line(Vector3 startPoint, Vector3 endPoint)
    {
        StartPoint = startPoint;
        EndPoint = endPoint;
    }

    public override EntityType Type => EntityType.Line;
    public Vector3 StartPoint { get; internal set; }
    public Vector3 EndPoint { get; internal set; }
}
