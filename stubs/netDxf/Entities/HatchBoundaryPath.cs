// Stand-in for the netDxf library (not served by NuGet here): one boundary path of a HATCH, a polyline or a loop of edges.
namespace netDxf.Entities;

public class HatchBoundaryPath
{
    internal HatchBoundaryPath(int flags)
    {
        Flags = flags;
    }

    /// <summary>Group code 92 (bit 2 = the path is one polyline).</summary>
    internal int Flags { get; }

    public List<Edge> Edges { get; } = new();

    /// <summary>Group code 72 of an edge; Polyline stands for a path of flag bit 2.</summary>
    public enum EdgeType
    {
        Polyline = 0,
        Line = 1,
        Arc = 2,
        Ellipse = 3,
        Spline = 4,
    }

    public abstract class Edge
    {
        public abstract EdgeType Type { get; }
    }

    public class Line : Edge
    {
        public override EdgeType Type => EdgeType.Line;
        public Vector2 Start { get; internal set; }
        public Vector2 End { get; internal set; }
    }

    public class Arc : Edge
    {
        public override EdgeType Type => EdgeType.Arc;
        public Vector2 Center { get; internal set; }
        public double Radius { get; internal set; }
        public double StartAngle { get; internal set; }
        public double EndAngle { get; internal set; }
        public bool IsCounterclockwise { get; internal set; }
    }

    public class Ellipse : Edge
    {
        public override EdgeType Type => EdgeType.Ellipse;
        public Vector2 Center { get; internal set; }

        /// <summary>End of the major axis, from the center.</summary>
        public Vector2 EndMajorAxis { get; internal set; }

        /// <summary>Minor axis length as a part of the major one.</summary>
        public double MinorRatio { get; internal set; }
        public double StartAngle { get; internal set; }
        public double EndAngle { get; internal set; }
        public bool IsCounterclockwise { get; internal set; }
    }

    public class Spline : Edge
    {
        public override EdgeType Type => EdgeType.Spline;
        internal short Degree { get; set; }
        internal bool IsRational { get; set; }
        internal bool IsPeriodic { get; set; }
        internal double[] Knots { get; set; } = Array.Empty<double>();

        /// <summary>X, Y and the weight as Z.</summary>
        public Vector3[] ControlPoints { get; internal set; } = Array.Empty<Vector3>();
    }

    public class Polyline : Edge
    {
        public override EdgeType Type => EdgeType.Polyline;

        /// <summary>X, Y and the bulge as Z.</summary>
        public Vector3[] Vertexes { get; internal set; } = Array.Empty<Vector3>();
        public bool IsClosed { get; internal set; }
    }
}
