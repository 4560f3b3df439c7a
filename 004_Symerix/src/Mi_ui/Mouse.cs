/*
 * Declares mouse buttons with long-name aliases, and Counter, equal to 5, follows the five
 * buttons.
 */
using System.Windows.Forms;

namespace Symerix.Ui
{
    public enum EButton { L, M, R, X1, X2, Counter, Left = L, Middle = M, Right = R, XButton1 = X1, XButton2 = X2 }
}
