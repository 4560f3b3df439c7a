/*
 * Declares horizontal and vertical alignment, each with None at zero.
 */
using Symerix.Draw;

namespace Symerix.Text
{
    public enum EhorizontalAlignment { None, Left, Center, Right };
    public enum EverticalAlignment { None, Top, Center, Bottom };
}
