/*
 * Keeps a list of icon file names and loads each one as an image from IconPath plus the name, so
 * each image's index matches its name's position in the list. LoadAll first disposes any images it
 * loaded before.
 */
using System.Drawing;
using System.Runtime.Versioning;

namespace Symerix.Image;

[SupportedOSPlatform("windows")]
public class IconList : List<string>, IDisposable
{
    public string? IconPath { get; set; }

    List<System.Drawing.Image> m_icons = [];

    public void Dispose()
    {
        foreach (var icon in m_icons)
        {
            icon.Dispose();
        }
        m_icons.Clear();
    }

    public System.Drawing.Image GetIconNormal(int index)
    {
        return m_icons[index];
    }

    public System.Drawing.Image GetIconDisabled(int index)
    {
        // Reads the same loaded list as GetIconNormal, so both getters return the same image
        // object for an index.
        return m_icons[index];
    }

    public void LoadAll()
    {
        Dispose();

        foreach (var s in this)
        {
            // The path is plain string concatenation, so IconPath must end with its own separator.
            var img = System.Drawing.Image.FromFile(IconPath+s);
            m_icons.Add(img);
        }
    }
}
