/*
 * Names each kind of drawable item, from the document and its layers down to shapes, strings, text
 * and line caps.
 */
using System;
using Geometry = Miterio.Geometry;
using MapfncPD = Miterio.Draw.Imapfnc2;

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
