// Stand-in for the netDxf library (not served by NuGet here): a 3D vector.
namespace netDxf;

public readonly struct Vector3
{
    internal Vector3(double x, double y, double z)
    {
        X = x;
        Y = y;
        Z = z;
    }

    public double X { get; }
    public double Y { get; }
    public double Z { get; }
}
