internal static class ProductInfo
{
    public const string ProductName = "Spread";
    public const string PlatformName = "for Windows Forms";
    public const string VersionNumber = "19.0";
    public const string MajorVersion = "19";
    public const string HelpRegistryPath = "Software\\Microsoft\\Windows\\HTML Help";
    /// <summary>
    /// This is the same path as HelpRegistryPath under Wow6432Node, the registry view that holds
    /// 32-bit data on 64-bit Windows.
    /// </summary>
    public const string HelpRegistryPathWow64 = "Software\\Wow6432Node\\Microsoft\\Windows\\HTML Help";
    public const string HelpDocsFolder = "Docs\\Windows Forms\\";
    /// <summary>
    /// These folder fragments carry their own leading or trailing backslashes and are meant to be
    /// joined by plain concatenation.
    /// </summary>
    public const string HelpFolderName = "\\SpreadWin19\\Help\\";
    public const string ProductFullName = "Spread for Windows Forms";
    /// <summary>
    /// This carries the same full version string as InstallDirRegistryPath, so a version change
    /// touches both.
    /// </summary>
    public const string BinFolderPath = "\\SpreadWin19\\Bin\\v19.0.1001.2026";
    public const string ProductNameWithVersion = "Spread for Windows Forms 19";
    public const string SpreadYear = "2004";
    public const string HelpFileName = "SpreadWin19.chm";
    /// <summary>
    /// All sixteen notices hold identical text.
    /// </summary>
    public const string CopyrightNotice1 = "© SOLDENIX inc. All rights reserved.";
    public const string CopyrightNotice2 = "© SOLDENIX inc. All rights reserved.";
    public const string CopyrightNotice3 = "© SOLDENIX inc. All rights reserved.";
    public const string CopyrightNotice4 = "© SOLDENIX inc. All rights reserved.";
    public const string CopyrightNotice5 = "© SOLDENIX inc. All rights reserved.";
    public const string CopyrightNotice6 = "© SOLDENIX inc. All rights reserved.";
    public const string CopyrightNotice7 = "© SOLDENIX inc. All rights reserved.";
    public const string CopyrightNotice8 = "© SOLDENIX inc. All rights reserved.";
    public const string CopyrightNotice9 = "© SOLDENIX inc. All rights reserved.";
    public const string CopyrightNotice10 = "© SOLDENIX inc. All rights reserved.";
    public const string CopyrightNotice11 = "© SOLDENIX inc. All rights reserved.";
    public const string CopyrightNotice12 = "© SOLDENIX inc. All rights reserved.";
    public const string CopyrightNotice13 = "© SOLDENIX inc. All rights reserved.";
    public const string CopyrightNotice14 = "© SOLDENIX inc. All rights reserved.";
    public const string CopyrightNotice15 = "© SOLDENIX inc. All rights reserved.";
    public const string CopyrightNotice16 = "© SOLDENIX inc. All rights reserved.";
    public const string InstallDirRegistryPath = "FarPoint.Win.Spread\\v19.0.1001.2026\\InstallDir";
    private const string FrameworkVersion = "4.5";
    public const string DesignerTitle = "Spread Designer for Windows Forms";
}

/// <summary>
/// Members are ordered with default underlying values Low = 0, Medium = 1 and High = 2, so they can
/// be compared numerically.
/// </summary>
internal enum OptionLevel
{
    Low,

    Medium,

    High
}
