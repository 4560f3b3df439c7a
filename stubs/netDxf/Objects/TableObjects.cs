// Stand-in for the netDxf library (not served by NuGet here): the entries of one symbol table of a document, one per name.
using netDxf.Tables;

namespace netDxf.Objects;

public class TableObjects<T> : IEnumerable<T> where T : TableObject
{
    private readonly List<T> _items = new();

    /// <summary>The entry of that name (names are compared as DXF does, ignoring case), or null.</summary>
    public T? this[string name] => _items.Find(i => i.Name.Equals(name, StringComparison.OrdinalIgnoreCase));

    /// <summary>Adds the entry; when one of that name is there already, that one is kept and returned.</summary>
    public T Add(T item)
    {
        var had = this[item.Name];
        if (had != null) return had;
        _items.Add(item);
        return item;
    }

    /// <summary>Puts the entry in place of the one of that name (a file's own entry replaces a new document's default).</summary>
    internal void Replace(T item)
    {
        int i = _items.FindIndex(t => t.Name.Equals(item.Name, StringComparison.OrdinalIgnoreCase));
        if (i >= 0) _items[i] = item;
        else _items.Add(item);
    }

    public IEnumerator<T> GetEnumerator() => _items.GetEnumerator();
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
}
