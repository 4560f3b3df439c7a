/*
 * Defines three side values, Left, Right and Center, for geometry code.
 */
namespace Miterio.Geometry
{
    public enum Eside { Left, Right, Center }
}
