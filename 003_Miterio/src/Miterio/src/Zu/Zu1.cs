using System;
using Geometry = Miterio.Geometry;
using MapfncPD = Miterio.Draw.MapfncPD;

namespace Miterio.Zu
{
    public enum Ezu
    {
        Document,
        Layer,
        Point,
        Line,
        Polyline,
        Polygon,
        Rectangle,
        RoundRectangle,
        Ellipse,
        String,
        Text,
        TextV,
        LineCap
    }
}
