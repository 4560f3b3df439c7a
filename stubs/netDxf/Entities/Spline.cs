// Stand-in for the netDxf library (not served by NuGet here): the SPLINE entity (a NURBS curve).
namespace netDxf.Entities;

public class Spline : EntityObject
{
    internal Spline(Vector3[] controlPoints, double[] weights, double[] knots, short degree, bool isClosed)
    {
        ControlPoints = controlPoints;
        Weights = weights;
        Knots = knots;
        Degree = degree;
        IsClosed = isClosed;
    }

    public override EntityType Type => EntityType.Spline;

    /// <summary>Group codes 10/20/30.</summary>
    public Vector3[] ControlPoints { get; }

    /// <summary>Group code 41, one per control point (all 1 when not rational).</summary>
    internal double[] Weights { get; }

    /// <summary>Group code 40.</summary>
    internal double[] Knots { get; }

    /// <summary>Group code 71.</summary>
    internal short Degree { get; }

    /// <summary>Bit 1 of group code 70.</summary>
    internal bool IsClosed { get; }

    /// <summary>
    /// The curve as a polyline of <paramref name="precision"/> vertices evenly spaced in the knot domain
    /// (de Boor's algorithm on the weighted control points), on this spline's layer and pen.
    /// </summary>
    public Polyline2D ToPolyline2D(int precision)
    {
        var poly = new Polyline2D { IsClosed = IsClosed };
        CopyStyleTo(poly);
        int n = ControlPoints.Length;
        if (n == 0) return poly;
        int p = Math.Min((int)Degree, n - 1);
        double[] knots = Knots.Length == n + p + 1 ? Knots : ClampedKnots(n, p);
        double u0 = knots[p], u1 = knots[n];
        for (int i = 0; i < precision; i++)
        {
            double u = precision == 1 ? u0 : u0 + (u1 - u0) * i / (precision - 1);
            var v = Evaluate(u, p, knots);
            poly.Vertexes.Add(new Polyline2DVertex(v.X, v.Y));
        }
        return poly;
    }

    private Vector2 Evaluate(double u, int p, double[] knots)
    {
        int n = ControlPoints.Length;
        int k = p;
        while (k < n - 1 && u >= knots[k + 1]) k++;
        var x = new double[p + 1];
        var y = new double[p + 1];
        var w = new double[p + 1];
        for (int j = 0; j <= p; j++)
        {
            int c = j + k - p;
            double wc = Weights.Length == n ? Weights[c] : 1.0;
            x[j] = ControlPoints[c].X * wc;
            y[j] = ControlPoints[c].Y * wc;
            w[j] = wc;
        }
        for (int r = 1; r <= p; r++)
        {
            for (int j = p; j >= r; j--)
            {
                double den = knots[j + 1 + k - r] - knots[j + k - p];
                double a = den == 0 ? 0 : (u - knots[j + k - p]) / den;
                x[j] = (1 - a) * x[j - 1] + a * x[j];
                y[j] = (1 - a) * y[j - 1] + a * y[j];
                w[j] = (1 - a) * w[j - 1] + a * w[j];
            }
        }
        return new Vector2(x[p] / w[p], y[p] / w[p]);
    }

    /// <summary>Uniform knots clamped at both ends, for a spline whose file gave none that fit.</summary>
    private static double[] ClampedKnots(int n, int p)
    {
        var knots = new double[n + p + 1];
        for (int i = 0; i < knots.Length; i++)
        {
            knots[i] = i <= p ? 0 : i >= n ? n - p : i - p;
        }
        return knots;
    }
}
