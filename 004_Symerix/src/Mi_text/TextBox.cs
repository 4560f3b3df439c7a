using Symerix.Drawing;

namespace Symerix.Text
{
    public enum EhorizontalAlignment { None, Left, Center, Right };
    public enum EverticalAlignment { None, Top, Center, Bottom };
}
