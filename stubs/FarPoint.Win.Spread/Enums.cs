// Stand-in for GrapeCity SPREAD for Windows Forms (FarPoint.Win.Spread): the enums and small value types
// the program's grids set. Own code, written from the callers in 007_CalroNix.
namespace FarPoint.Win.Spread
{
    /// <summary>Compatibility switches passed by the designer files; the stand-in keeps the value only.</summary>
    public enum LegacyBehaviors { None = 0 }

    public enum ScrollBarPolicy { AsNeeded, Never, Always }

    public enum TabStripPolicy { Never }

    public enum ScaleMode { Nothing }

    public enum ClipboardOptions { }

    public enum ClipboardCopyOptions { }

    public enum SelectionBlockOptions { Cells }

    /// <summary>Normal: the user moves and edits cells.</summary>
    public enum OperationMode { Normal }

    public enum SelectionStyles { SelectionColors }

    /// <summary>When button and combo arrows are drawn.</summary>
    public enum ButtonDrawModes { None = 0, Always = 1, CurrentCell = 2 }

    public enum CellHorizontalAlignment { General, Left, Center, Right, Distributed, Default }

    public enum VerticalPosition { Nearest, Center, Bottom }

    public enum HorizontalPosition { Nearest, Left }

    public enum InputMapMode { WhenFocused, WhenAncestorOfFocused }

    /// <summary>What a key does in the grid (see <see cref="InputMap"/>).</summary>
    public enum SpreadActions { None, ClipboardPasteValues }
}

namespace FarPoint.Win.Spread.Model
{
    /// <summary>Single: one cell at a time; Range: one block of cells.</summary>
    public enum SelectionPolicy { Single, Range }
}

namespace FarPoint.Win
{
    public enum TextOrientation { TextHorizontal, TextTopDown }

    /// <summary>Index into <see cref="FarPoint.Win.Spread.CellType.CheckBoxCellType.Picture"/>.</summary>
    public enum CheckBoxPictureIndex { False = 0, True = 1 }
}

namespace FarPoint.Win.Spread.Model
{
    /// <summary>A block of cells: its first row and column and how many of each.</summary>
    public sealed class CellRange
    {
        public CellRange(int row, int column, int rowCount, int columnCount)
        {
            Row = row; Column = column; RowCount = rowCount; ColumnCount = columnCount;
        }

        public int Row { get; }
        public int Column { get; }
        public int RowCount { get; }
        public int ColumnCount { get; }
    }
}
