// Stand-in for the netDxf library (not served by NuGet here): an entry of the LAYER table.
namespace netDxf.Tables;

public class Layer : TableObject
{
    public Layer(string name) : base(name) { }

    public AciColor Color { get; internal set; } = new AciColor(7);
    public Linetype Linetype { get; internal set; } = new Linetype("Continuous");
    public Lineweight Lineweight { get; internal set; } = Lineweight.Default;

    /// <summary>False when the layer is off (written as a negative colour number).</summary>
    public bool IsVisible { get; set; } = true;
}
