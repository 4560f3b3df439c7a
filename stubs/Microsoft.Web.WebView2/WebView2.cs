// Stand-in for the Edge WebView2 control (Microsoft.Web.WebView2.WinForms.WebView2): written from CalroNix's
// designer files and pages only, not from the vendor's library. The Edge runtime does not exist on Linux, so this
// plain control keeps the address it was given and shows it; for a local HTML file it also shows the file's text.
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.WinForms;

public class WebView2 : Control, ISupportInitialize
{
    private readonly Label m_address = new() { Dock = DockStyle.Top, AutoEllipsis = true, Height = 20 };
    private readonly TextBox m_text = new()
    {
        Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical,
        BorderStyle = BorderStyle.None, BackColor = Color.White,
    };
    private Uri? m_source;
    private double m_zoomFactor = 1d;
    private bool m_initializing;

    public WebView2()
    {
        Controls.Add(m_text);
        Controls.Add(m_address);
    }

    /// <summary>Whether files may be dropped onto the view.</summary>
    public bool AllowExternalDrop { get; set; }

    /// <summary>Settings for creating the browser; no browser is created here.</summary>
    public CoreWebView2CreationProperties? CreationProperties { get; set; }

    /// <summary>Colour behind the page.</summary>
    public Color DefaultBackgroundColor
    {
        get => m_text.BackColor;
        set => m_text.BackColor = value;
    }

    /// <summary>Scale of the page's text.</summary>
    public double ZoomFactor
    {
        get => m_zoomFactor;
        set
        {
            m_zoomFactor = value;
            m_text.Font = new Font(Font.FontFamily, (float)(Font.Size * value));
        }
    }

    /// <summary>The address shown; setting it shows that page.</summary>
    public Uri? Source
    {
        get => m_source;
        set
        {
            m_source = value;
            if (!m_initializing)
            {
                ShowSource();
            }
        }
    }

    public void BeginInit()
    {
        m_initializing = true;
    }

    public void EndInit()
    {
        m_initializing = false;
        ShowSource();
    }

    /// <summary>Lays the address and the text out again once created: Mono's text box takes back its first
    /// height when its window is made, leaving only the page's first lines to show.</summary>
    protected override void OnCreateControl()
    {
        base.OnCreateControl();
        PerformLayout();
    }

    private void ShowSource()
    {
        m_address.Text = m_source?.ToString() ?? "";
        m_text.Text = m_source != null && m_source.IsFile && File.Exists(m_source.LocalPath)
            ? HtmlToText(File.ReadAllText(m_source.LocalPath))
            : "";
    }

    /// <summary>The readable text of an HTML page: no scripts, styles or tags, one line per block.</summary>
    private static string HtmlToText(string html)
    {
        string text = Regex.Replace(html, @"<(script|style|head)\b.*?</\1\s*>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
        text = Regex.Replace(text, @"\s+", " ");
        text = Regex.Replace(text, @"<(br|/p|/div|/h\d|/li|/tr|/table|/title)\b[^>]*>", "\r\n", RegexOptions.IgnoreCase);
        text = Regex.Replace(text, @"</t[dh]\s*>", "\t", RegexOptions.IgnoreCase);
        text = Regex.Replace(text, "<[^>]*>", "");
        text = WebUtility.HtmlDecode(text);
        return Regex.Replace(text, @"[ \t]*\r\n\s*", "\r\n").Trim();
    }
}
