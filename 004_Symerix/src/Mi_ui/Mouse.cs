using System.Windows.Forms;

namespace Symerix.Ui
{
    public enum EButton { L, M, R, X1, X2, Counter }
}
