// Stand-in for the netDxf library (not served by NuGet here): a DXF colour, either an AutoCAD colour index
// (group code 62: 0 = ByBlock, 256 = ByLayer) or a true colour (group code 420).
namespace netDxf;

public class AciColor : ICloneable
{
    internal AciColor(short index)
    {
        Index = index;
    }

    public AciColor(byte r, byte g, byte b)
    {
        Index = 7;
        R = r;
        G = g;
        B = b;
        UseTrueColor = true;
    }

    public static AciColor ByLayer => new(256);

    public short Index { get; }
    public byte R { get; }
    public byte G { get; }
    public byte B { get; }
    public bool UseTrueColor { get; }
    public bool IsByLayer => !UseTrueColor && Index == 256;
    public bool IsByBlock => !UseTrueColor && Index == 0;

    /// <summary>The 24-bit value of group code 420.</summary>
    internal int TrueColor => (R << 16) | (G << 8) | B;

    internal static AciColor FromTrueColor(int rgb) => new((byte)((rgb >> 16) & 0xFF), (byte)((rgb >> 8) & 0xFF), (byte)(rgb & 0xFF));

    public object Clone() => UseTrueColor ? new AciColor(R, G, B) : new AciColor(Index);
}
