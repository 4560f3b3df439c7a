/*
 * Declares a three-way side enum for geometry: left, right or center.
 */
namespace Symerix.Geometry
{
    public enum Eside { Left, Right, Center }
}
