// Stand-in for DockPanel Suite (WeifenLuo.WinFormsUI.Docking.DockContent): written from CalroNix's pages
// and FmMain only, not from the vendor's library. A page is a Form shown inside a DockPanel.
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking;

/// <summary>A page (a Form) that is shown inside a <see cref="DockPanel"/>.</summary>
public class DockContent : Form
{
    /// <summary>Shows this page in the panel's document area, in place of the page shown before.</summary>
    public void Show(DockPanel dockPanel, DockState dockState)
    {
        dockPanel.ShowContent(this);
    }
}
