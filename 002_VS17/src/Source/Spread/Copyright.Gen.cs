namespace GrapeCity
{
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    public static class Copyright
    {
        /// <summary>
        /// Company Name
        /// </summary>
        public const string CompanyName = "SOLDENIX";

        /// <summary>
        /// Assembly Company Name
        /// </summary>
        public const string AssemblyCompanyName = "SOLDENIX inc.";

        /// <summary>
        /// ReleaseYear
        /// </summary>
        public const string ReleaseYear = "2026";

        /// <summary>
        /// Major Version
        /// </summary>
        public const string MajorVersion = "19";

        /// <summary>
        /// Minor Version
        /// </summary>
        public const string MinorVersion = "0";

        /// <summary>
        /// Revision
        /// </summary>
        public const string Revision = "2026";

        /// <summary>
        /// Major Version Text
        /// </summary>
        public const string MajorVersionText = "19.0J";

        /// <summary>
        /// Build
        /// </summary>
        public const string Build = "1001";

        /// <summary>
        /// Version
        /// </summary>
        public const string Version = "19.0.1001.2026";

        /// <summary>
        /// File Version
        /// </summary>
        public const string FileVersion = "19.0.1001.2026";

        /// <summary>
        /// Assembly Suffix Copyright
        /// </summary>
        public const string AssemblySuffixCopyright = "-2026 SOLDENIX inc.";

        /// <summary>
        /// Assembly Copyright
        /// </summary>
        public const string AssemblyCopyright = "© SOLDENIX inc. All rights reserved.";

        /// <summary>
        /// Assembly Product Name
        /// </summary>
        public const string AssemblyProductName = "Spread for .NET";
    }
}
