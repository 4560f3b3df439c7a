// Stand-in for GrapeCity SPREAD for Windows Forms (FarPoint.Win.Spread): the enums and small option types
// the program's grids set. Own code, written from the callers in 007_CalroNix.
namespace FarPoint.Win.Spread
{
    /// <summary>Compatibility switches passed by the designer files; the stand-in keeps the value only.</summary>
    public enum LegacyBehaviors { None = 0 }

    public enum ScrollBarPolicy { AsNeeded, Never, Always }

    public enum TabStripPolicy { AsNeeded, Always, Never }

    public enum ScaleMode { Nothing }

    public enum ClipboardOptions { }

    public enum ClipboardCopyOptions { }

    public enum SelectionBlockOptions { Cells }

    /// <summary>Normal lets the user edit; ReadOnly lets the user move only.</summary>
    public enum OperationMode { Normal, ReadOnly }

    public enum SelectionStyles { SelectionColors }

    /// <summary>When button and combo arrows are drawn.</summary>
    public enum ButtonDrawModes { None = 0, Always = 1, CurrentCell = 2 }

    public enum CellHorizontalAlignment { General, Left, Center, Right, Distributed, Default }

    public enum VerticalPosition { Nearest, Top, Center, Bottom }

    public enum HorizontalPosition { Nearest, Left, Center, Right }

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
