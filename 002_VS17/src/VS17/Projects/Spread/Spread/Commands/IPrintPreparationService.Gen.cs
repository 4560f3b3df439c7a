namespace FarPoint.Win.Spread.Design
{
    /// <summary>
    /// Specifies the print option.
    /// </summary>
    /// <remarks>
    /// This specifies whether to print to printer or to PDF.
    /// </remarks>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public enum PrintOption
    {
        /// <summary>
        /// Printing to printer.
        /// </summary>
        ToPrinter,

        /// <summary>
        /// Printing to PDF.
        /// </summary>
        ToPDF,
    }
}

internal enum OptionFlag
{
    Disabled,
    Enabled,
}
