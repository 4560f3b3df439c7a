// Stand-in for the netDxf library (not served by NuGet here): a 2D vector.
namespace netDxf;

public readonly struct Vector2
{
    public Vector2(double x, double y)
    {
        X = x;
        Y = y;
    }

    public double X { get; }
    public double Y { get; }

    /// <summary>Length of the vector.</summary>
    public double Modulus() => Math.Sqrt(X * X + Y * Y);
}
