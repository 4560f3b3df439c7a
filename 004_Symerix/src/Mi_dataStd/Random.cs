/*
 * Declares the column kinds for statistics data: number, enum or text.
 */
namespace Symerix.Statistics
{
    public enum EcolType { Enumber, Eenum, Etext }
}
