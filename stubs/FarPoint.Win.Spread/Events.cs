// Stand-in for GrapeCity SPREAD for Windows Forms (FarPoint.Win.Spread): the events of the grid and what their
// handlers read. Own code, written from the callers in 007_CalroNix.
namespace FarPoint.Win.Spread
{
    /// <summary>A cell the user changed (raised after an edit is committed).</summary>
    public class ChangeEventArgs : EventArgs
    {
        public ChangeEventArgs(int row, int column) { Row = row; Column = column; }

        public int Row { get; }
        public int Column { get; }
    }

    public delegate void ChangeEventHandler(object sender, ChangeEventArgs e);

    /// <summary>The cell the user moved into.</summary>
    public class EnterCellEventArgs : EventArgs
    {
        public EnterCellEventArgs(int row, int column) { Row = row; Column = column; }

        public int Row { get; }
        public int Column { get; }
    }

    public delegate void EnterCellEventHandler(object sender, EnterCellEventArgs e);

    /// <summary>A button, check box or combo cell the user worked.</summary>
    public class EditorNotifyEventArgs : EventArgs
    {
        public EditorNotifyEventArgs(int row, int column) { Row = row; Column = column; }

        public int Row { get; }
        public int Column { get; }
    }

    public delegate void EditorNotifyEventHandler(object sender, EditorNotifyEventArgs e);

    /// <summary>A click on a cell; Row is a header row when ColumnHeader is true.</summary>
    public class CellClickEventArgs : EventArgs
    {
        public CellClickEventArgs(int row, int column, MouseButtons button, bool columnHeader)
        {
            Row = row; Column = column; Button = button; ColumnHeader = columnHeader;
        }

        public int Row { get; }
        public int Column { get; }
        public MouseButtons Button { get; }
        public bool ColumnHeader { get; }
    }

    public delegate void CellClickEventHandler(object sender, CellClickEventArgs e);

    /// <summary>Raised before a paste; a handler that sets Handled keeps the grid from pasting.</summary>
    public class ClipboardPastingEventArgs : EventArgs
    {
        public bool Handled { get; set; }
    }

    public delegate void ClipboardPastingEventHandler(object sender, ClipboardPastingEventArgs e);

    /// <summary>Raised after a paste.</summary>
    public class ClipboardPastedEventArgs : EventArgs
    {
    }

    public delegate void ClipboardPastedEventHandler(object sender, ClipboardPastedEventArgs e);
}
