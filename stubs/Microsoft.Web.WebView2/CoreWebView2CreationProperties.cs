// Stand-in for Microsoft.Web.WebView2.Core: the settings type of WebView2.CreationProperties, written from
// CalroNix's designer files only (they set it to null), not from the vendor's library.
namespace Microsoft.Web.WebView2.Core;

/// <summary>Settings for creating the browser of a WebView2 (none are used here).</summary>
public class CoreWebView2CreationProperties
{
}
