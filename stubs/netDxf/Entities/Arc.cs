// Stand-in for the netDxf library (not served by NuGet here): the ARC entity (angles in degrees, counterclockwise).
namespace netDxf.Entities;

public class Arc : EntityObject
{
    internal Arc(Vector3 center, double radius, double startAngle, double endAngle)
    {
        Center = center;
        Radius = radius;
        StartAngle = startAngle;
        EndAngle = endAngle;
    }

    public override EntityType Type => EntityType.Arc;
    public Vector3 Center { get; internal set; }
    public double Radius { get; internal set; }
    public double StartAngle { get; internal set; }
    public double EndAngle { get; internal set; }
}
