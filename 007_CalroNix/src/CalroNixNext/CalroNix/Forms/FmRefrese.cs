/*
 * Borderless, iconless form that only runs its designer setup.
 */
namespace CalroNix.Forms;
public partial class FmRefrese : Form
{
    public FmRefrese()
    {
        InitializeComponent();
    }
}
