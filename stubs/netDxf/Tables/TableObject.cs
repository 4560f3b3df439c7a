// Stand-in for the netDxf library (not served by NuGet here): an entry of a DXF symbol table (LAYER, LTYPE, STYLE), known by its name.
namespace netDxf.Tables;

public abstract class TableObject
{
    protected TableObject(string name)
    {
        Name = name;
    }

    public string Name { get; }
}
