// Stand-in for the web licence client RalneDor (talks to the licence server): written from FmMain's calls only.
// The licence server cannot be reached here, so it ALWAYS refuses: there is no web licence and authentication fails.
// FmMain names it without a namespace, so it stands in the global namespace.

/// <summary>Web licence: always refuses.</summary>
public static class RalneDor
{
    /// <summary>Error code of a failed authentication (any value other than 0 is a failure).</summary>
    private const int AuthenticationFailed = 1;

    /// <summary>Whether the program runs under a web licence: never.</summary>
    public static bool g() => false;

    /// <summary>Update check (1) or notice check (0) through the web licence: refused, nothing is checked.</summary>
    public static bool h(int no) => false;

    /// <summary>Licence authentication/release: fails, so FmMain closes.</summary>
    public static int c() => AuthenticationFailed;
}
