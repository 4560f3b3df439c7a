// Stand-in for the netDxf library (not served by NuGet here): the entities of a document's ENTITIES section.
using netDxf.Entities;

namespace netDxf.Objects;

public class DrawingEntities
{
    private readonly DxfDocument _doc;
    private readonly List<EntityObject> _items = new();

    internal DrawingEntities(DxfDocument doc)
    {
        _doc = doc;
    }

    public IEnumerable<EntityObject> All => _items;
    public IEnumerable<Spline> Splines => _items.OfType<Spline>();

    /// <summary>Adds the entity; its layer, line type and text style join the document's tables (one per name).</summary>
    public void Add(EntityObject entity)
    {
        entity.Layer = _doc.Layers.Add(entity.Layer);
        entity.Linetype = _doc.Linetypes.Add(entity.Linetype);
        _doc.Linetypes.Add(entity.Layer.Linetype);
        if (entity is Text text) text.Style = _doc.TextStyles.Add(text.Style);
        if (entity is MText mtext) mtext.Style = _doc.TextStyles.Add(mtext.Style);
        _items.Add(entity);
    }

    public bool Remove(EntityObject entity) => _items.Remove(entity);
}
