// Stand-in for the netDxf library (not served by NuGet here): the TEXT entity (one line of text).
using netDxf.Tables;

namespace netDxf.Entities;

public class Text : EntityObject
{
    public Text(string text, Vector2 position, double height)
    {
        Value = text;
        Position = new Vector3(position.X, position.Y, 0);
        Height = height;
    }

    internal Text(string text, Vector3 position, double height)
    {
        Value = text;
        Position = position;
        Height = height;
    }

    public override EntityType Type => EntityType.Text;
    public string Value { get; internal set; }

    /// <summary>The point the text is aligned to (group code 10, or 11 when the alignment is not BaselineLeft).</summary>
    public Vector3 Position { get; internal set; }
    public double Height { get; internal set; }

    /// <summary>Degrees, group code 50.</summary>
    public double Rotation { get; set; }
    public TextAlignment Alignment { get; internal set; } = TextAlignment.BaselineLeft;
    public TextStyle Style { get; internal set; } = TextStyle.Default;
}

/// <summary>TEXT alignment: horizontal group code 72 (0 left, 1 center, 2 right, 4 middle) and vertical 73 (0 baseline, 1 bottom, 2 middle, 3 top).</summary>
public enum TextAlignment
{
    TopLeft,
    TopCenter,
    TopRight,
    MiddleLeft,
    MiddleCenter,
    MiddleRight,
    BottomLeft,
    BottomCenter,
    BottomRight,
    BaselineLeft,
    BaselineCenter,
    BaselineRight,
    Middle,
}
