/*
 * Declares the kinds of canvas output, with ELSE for any other target.
 */
using System.Drawing.Drawing2D;

namespace Symerix.Draw
{
    public enum EcanvasType { SVG, WFM, DXF, ELSE }
}
