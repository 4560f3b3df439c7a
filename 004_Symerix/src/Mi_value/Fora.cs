using System.Runtime.CompilerServices;
using Symerix.Text;

namespace Symerix
{
    public enum EDir { Origin, Left, Right = 3, Up = 2, Down = 4 }
    public enum EFrac { None, Ceiling, Floor, Round, Iviup }
}
