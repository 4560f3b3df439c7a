// Stand-in for the netDxf library (not served by NuGet here): a 3D vector.
namespace netDxf;

public struct Vector3
{
    public Vector3(double x, double y, double z)
    {
        X = x;
        Y = y;
        Z = z;
    }

    public double X { get; set; }
    public double Y { get; set; }
    public double Z { get; set; }
}
