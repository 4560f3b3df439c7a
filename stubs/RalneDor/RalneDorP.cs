// Stand-in for the USB key client RalneDorP (talks to the protect key): written from FmMain's calls only.
// No key device exists here, so it ALWAYS refuses: no key is found and no key serial is given.
// FmMain names it without a namespace, so it stands in the global namespace.
using System.Text;

/// <summary>USB protect key: always refuses.</summary>
public class RalneDorP
{
    /// <summary>Logs out of the key: no key is logged in, so nothing is released.</summary>
    public bool ProtectLogout() => false;

    /// <summary>The key's serial code: empty, as no key is found.</summary>
    public StringBuilder GetKeySerialCode() => new();
}
