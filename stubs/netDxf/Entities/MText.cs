// Stand-in for the netDxf library (not served by NuGet here): the MTEXT entity (text of several lines).
using netDxf.Tables;

namespace netDxf.Entities;

public class MText : EntityObject
{
    internal MText(string text, Vector3 position, double height)
    {
        Value = text;
        Position = position;
        Height = height;
    }

    public override EntityType Type => EntityType.MText;

    /// <summary>The text with its MTEXT format codes (group codes 3 and 1).</summary>
    public string Value { get; internal set; }
    public Vector3 Position { get; internal set; }
    public double Height { get; internal set; }

    /// <summary>Degrees, group code 50.</summary>
    public double Rotation { get; internal set; }

    /// <summary>Reference rectangle width, group code 41.</summary>
    internal double RectangleWidth { get; set; }
    public MTextAttachmentPoint AttachmentPoint { get; internal set; } = MTextAttachmentPoint.TopLeft;
    public TextStyle Style { get; internal set; } = TextStyle.Default;
}

/// <summary>Group code 71 of MTEXT.</summary>
public enum MTextAttachmentPoint
{
    TopLeft = 1,
    TopCenter = 2,
    TopRight = 3,
    MiddleLeft = 4,
    MiddleCenter = 5,
    MiddleRight = 6,
    BottomLeft = 7,
    BottomCenter = 8,
    BottomRight = 9,
}
