// Stand-in for the netDxf library (not served by NuGet here): the HEADER section variables the program reads and sets.
namespace netDxf.Header;

public class HeaderVariables
{
    /// <summary>$PDMODE: how POINT entities are shown.</summary>
    public PointShape PdMode { get; set; } = PointShape.Dot;

    /// <summary>$PDSIZE: size of the POINT entities.</summary>
    public double PdSize { get; set; }
}

/// <summary>Values of $PDMODE: 0..4 the figure, +32 a circle around it, +64 a square around it.</summary>
public enum PointShape
{
    Dot = 0,
    Empty = 1,
    Plus = 2,
    Cross = 3,
    Line = 4,
    CircleDot = 32,
    CircleEmpty = 33,
    CirclePlus = 34,
    CircleCross = 35,
    CircleLine = 36,
    SquareDot = 64,
    SquareEmpty = 65,
    SquarePlus = 66,
    SquareCross = 67,
    SquareLine = 68,
    CircleSquareDot = 96,
    CircleSquareEmpty = 97,
    CircleSquarePlus = 98,
    CircleSquareCross = 99,
    CircleSquareLine = 100,
}
