// Stand-in for DockPanel Suite (WeifenLuo.WinFormsUI.Docking.DockPanel, its theme and style settings):
// written from CalroNix's callers only (FmMain), not from the vendor's library.
// The docking area shows one document at a time (single-document style): the shown content fills the panel
// and the contents shown before it are hidden.
using System.Windows.Forms;
using System.Drawing;

namespace WeifenLuo.WinFormsUI.Docking;

/// <summary>How documents are laid out in the docking area.</summary>
public enum DocumentStyle
{
    /// <summary>One document at a time fills the docking area.</summary>
    DockingSdi,
}

/// <summary>Where a content is docked.</summary>
public enum DockState
{
    /// <summary>In the document area of the panel.</summary>
    Document,
}

/// <summary>The light theme the main window picks for its docking area.</summary>
public class VS2015LightTheme
{
}

/// <summary>The docking area: a panel that hosts <see cref="DockContent"/> pages.</summary>
public class DockPanel : Panel
{
    private readonly List<DockContent> m_contents = new();
    private Color m_dockBackColor = SystemColors.Control;

    public VS2015LightTheme? Theme { get; set; }

    public DocumentStyle DocumentStyle { get; set; } = DocumentStyle.DockingSdi;

    /// <summary>Colour of the docking area where no content covers it.</summary>
    public Color DockBackColor
    {
        get => m_dockBackColor;
        set { m_dockBackColor = value; Invalidate(); }
    }

    protected override void OnPaintBackground(PaintEventArgs e)
    {
        using var brush = new SolidBrush(m_dockBackColor);
        e.Graphics.FillRectangle(brush, ClientRectangle);
    }

    /// <summary>Hosts the content filling the panel, shows it and hides the contents shown before.</summary>
    internal void ShowContent(DockContent content)
    {
        if (!m_contents.Contains(content))
        {
            content.TopLevel = false;
            content.FormBorderStyle = FormBorderStyle.None;
            content.Dock = DockStyle.Fill;
            content.FormClosed += (s, e) => RemoveContent(content);
            content.Disposed += (s, e) => RemoveContent(content);
            m_contents.Add(content);
            Controls.Add(content);
        }

        foreach (var other in m_contents.ToArray())
        {
            if (other != content)
            {
                other.Hide();
            }
        }

        content.Visible = true;
        content.BringToFront();
        content.Focus();
    }

    private void RemoveContent(DockContent content)
    {
        m_contents.Remove(content);
        Controls.Remove(content);
    }
}
