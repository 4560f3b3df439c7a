/*
 * Holds two colors and a flag, all set together by the constructor and freely read and written
 * afterwards.
 */
using GrapeCity.Spreadsheet;

internal class ColorPair
{
    private Color _backColor;
    private Color _foreColor;
    private bool bIsForeColorTheme;

    public Color FirstColor
    {
        set => _backColor = value;
        get => _backColor;
    }

    public Color SecondColor
    {
        set => _foreColor = value;
        get => _foreColor;
    }

    public bool IsEnabled
    {
        get => bIsForeColorTheme;
        set => bIsForeColorTheme = value;
    }

    /// <summary>
    /// The optional third argument fills IsEnabled and defaults to false.
    /// </summary>
    public ColorPair(Color backColor, Color foreColor, bool foreColorIsTheme = false)
    {
        this.FirstColor = backColor;
        this.SecondColor = foreColor;
        this.IsEnabled = foreColorIsTheme;
    }
}
