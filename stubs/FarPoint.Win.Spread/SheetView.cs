// Stand-in for GrapeCity SPREAD for Windows Forms (FarPoint.Win.Spread): the sheet a grid shows, its cells, rows,
// columns and column header. Own code, written from the callers in 007_CalroNix.
// A sheet has three areas: the data cells, the column header (rows of header cells over the same columns) and the
// row header (columns of header cells beside the same rows). A cell's look is its own setting, else its row's,
// else its column's, else the area's default.
using System.Globalization;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    /// <summary>Look and behaviour settings of a cell, row, column or area; null means "not set here".</summary>
    internal class Style
    {
        internal BaseCellType? CellType;
        internal Color? BackColor;
        internal Color? ForeColor;
        internal Font? Font;
        internal CellHorizontalAlignment? HorizontalAlignment;
        internal bool? Locked;
        internal bool? CanFocus;
        internal ImeMode? ImeMode;
        internal bool? Resizable;
        internal bool? AllowAutoSort;
        internal bool? AllowAutoFilter;
    }

    internal sealed class CellData : Style
    {
        internal object? Value;
        internal int RowSpan = 1;
        internal int ColumnSpan = 1;
    }

    /// <summary>One direction of a sheet (rows or columns): how many, their sizes, which are hidden, their labels.</summary>
    internal sealed class Axis
    {
        internal int Count;
        internal int DefaultSize;
        internal readonly Dictionary<int, int> Sizes = new();
        internal readonly HashSet<int> Hidden = new();
        internal readonly Dictionary<int, string> Labels = new();

        internal Axis(int count, int defaultSize) { Count = count; DefaultSize = defaultSize; }

        internal int Size(int i) => Hidden.Contains(i) ? 0 : Sizes.TryGetValue(i, out var s) ? s : DefaultSize;

        internal void Trim(int count)
        {
            foreach (var k in Sizes.Keys.Where(k => k >= count).ToList()) { Sizes.Remove(k); }
            Hidden.RemoveWhere(k => k >= count);
        }
    }

    /// <summary>The cells of one area of a sheet over a row axis and a column axis.</summary>
    internal sealed class Area
    {
        internal readonly SheetView Sheet;
        internal readonly Axis RowAxis;
        internal readonly Axis ColumnAxis;
        internal readonly bool IsHeader;
        internal readonly Dictionary<(int Row, int Column), CellData> Data = new();
        internal readonly Dictionary<int, Style> RowStyles = new();
        internal readonly Dictionary<int, Style> ColumnStyles = new();
        internal readonly Style Default = new();

        internal Area(SheetView sheet, Axis rows, Axis columns, bool isHeader)
        {
            Sheet = sheet; RowAxis = rows; ColumnAxis = columns; IsHeader = isHeader;
        }

        internal int RowCount => RowAxis.Count;
        internal int ColumnCount => ColumnAxis.Count;

        internal CellData? Find(int r, int c) => Data.TryGetValue((r, c), out var d) ? d : null;

        internal CellData Get(int r, int c)
        {
            if (!Data.TryGetValue((r, c), out var d)) { Data[(r, c)] = d = new CellData(); }
            return d;
        }

        internal Style StyleOf(Dictionary<int, Style> styles, int i)
        {
            if (i < 0) { return Default; }
            if (!styles.TryGetValue(i, out var s)) { styles[i] = s = new Style(); }
            return s;
        }

        /// <summary>A setting of cell (r, c): the cell's own, else its row's, else its column's, else the area's.</summary>
        internal T? Resolve<T>(int r, int c, Func<Style, T?> get) where T : struct
        {
            if (Data.TryGetValue((r, c), out var d) && get(d) is T v1) { return v1; }
            if (RowStyles.TryGetValue(r, out var rs) && get(rs) is T v2) { return v2; }
            if (ColumnStyles.TryGetValue(c, out var cs) && get(cs) is T v3) { return v3; }
            return get(Default);
        }

        internal T? ResolveRef<T>(int r, int c, Func<Style, T?> get) where T : class
        {
            if (Data.TryGetValue((r, c), out var d) && get(d) is T v1) { return v1; }
            if (RowStyles.TryGetValue(r, out var rs) && get(rs) is T v2) { return v2; }
            if (ColumnStyles.TryGetValue(c, out var cs) && get(cs) is T v3) { return v3; }
            return get(Default);
        }

        internal BaseCellType CellTypeAt(int r, int c) => ResolveRef(r, c, s => s.CellType) ?? BaseCellType.General;

        /// <summary>The span cell that covers (r, c), or (r, c) itself.</summary>
        internal (int Row, int Column) AnchorOf(int r, int c)
        {
            foreach (var kv in Data)
            {
                var d = kv.Value;
                if (d.RowSpan <= 1 && d.ColumnSpan <= 1) { continue; }
                var (ar, ac) = kv.Key;
                if (r >= ar && r < ar + d.RowSpan && c >= ac && c < ac + d.ColumnSpan) { return (ar, ac); }
            }
            return (r, c);
        }

        /// <summary>Drops what lies beyond the area's rows and columns (after a count was lowered).</summary>
        internal void Trim()
        {
            foreach (var k in Data.Keys.Where(k => k.Row >= RowCount || k.Column >= ColumnCount).ToList()) { Data.Remove(k); }
            foreach (var k in RowStyles.Keys.Where(k => k >= RowCount).ToList()) { RowStyles.Remove(k); }
            foreach (var k in ColumnStyles.Keys.Where(k => k >= ColumnCount).ToList()) { ColumnStyles.Remove(k); }
        }

        internal void Changed() => Sheet.Owner?.Invalidate();
    }

    /// <summary>One sheet of a grid: data cells with a column header and a row header.</summary>
    public class SheetView
    {
        internal FpSpread? Owner;
        internal readonly Axis RowAxis = new(0, 20);
        internal readonly Axis ColumnAxis = new(0, 60);
        internal readonly Axis HeaderRowAxis = new(1, 20);
        internal readonly Axis HeaderColumnAxis = new(1, 36);
        internal readonly Area DataArea;
        internal readonly Area ColumnHeaderArea;
        internal readonly Area RowHeaderArea;
        internal int activeRow;
        internal int activeColumn;
        internal Rectangle selection = Rectangle.Empty;   // X = column, Y = row; empty when nothing is selected
        private SelectionPolicy selectionPolicy = SelectionPolicy.Range;

        public SheetView()
        {
            DataArea = new Area(this, RowAxis, ColumnAxis, false);
            ColumnHeaderArea = new Area(this, HeaderRowAxis, ColumnAxis, true);
            RowHeaderArea = new Area(this, RowAxis, HeaderColumnAxis, true);
            Cells = new Cells(DataArea);
            Rows = new Rows(DataArea);
            Columns = new Columns(DataArea);
            ColumnHeader = new ColumnHeader(ColumnHeaderArea);
            Models = new SheetModels(this);
        }

        public Cells Cells { get; }
        public Rows Rows { get; }
        public Columns Columns { get; }
        public ColumnHeader ColumnHeader { get; }
        public SheetModels Models { get; }

        public int RowCount
        {
            get => RowAxis.Count;
            set
            {
                RowAxis.Count = Math.Max(0, value);
                RowAxis.Trim(RowAxis.Count);
                DataArea.Trim();
                RowHeaderArea.Trim();
                KeepActiveInside();
                Owner?.SheetChanged();
            }
        }

        public int ColumnCount
        {
            get => ColumnAxis.Count;
            set
            {
                ColumnAxis.Count = Math.Max(0, value);
                ColumnAxis.Trim(ColumnAxis.Count);
                DataArea.Trim();
                ColumnHeaderArea.Trim();
                KeepActiveInside();
                Owner?.SheetChanged();
            }
        }

        public int ColumnHeaderRowCount
        {
            get => ColumnHeader.RowCount;
            set => ColumnHeader.RowCount = value;
        }

        /// <summary>Number of left columns that stay in place when the grid scrolls sideways.</summary>
        public int FrozenColumnCount { get; set; }

        public SelectionPolicy SelectionPolicy
        {
            get => selectionPolicy;
            set { selectionPolicy = value; if (value == SelectionPolicy.Single) { ClearSelection(); } }
        }

        public OperationMode OperationMode { get; set; }
        public SelectionStyles SelectionStyle { get; set; }

        /// <summary>When true, Locked cells cannot be edited.</summary>
        public bool Protect { get; set; } = true;

        public Color GrayAreaBackColor { get; set; } = SystemColors.ControlDark;

        public bool RowHeaderVisible { get; set; } = true;

        public int ActiveRowIndex
        {
            get => activeRow;
            set => SetActiveCell(value, activeColumn);
        }
        public int ActiveColumnIndex => activeColumn;

        public Row ActiveRow => new(DataArea, activeRow);

        /// <summary>The cell that has the focus, or null on an empty sheet.</summary>
        public Cell? ActiveCell => RowCount > 0 && ColumnCount > 0 ? new Cell(DataArea, activeRow, activeColumn) : null;

        public void SetActiveCell(int row, int column)
        {
            activeRow = Math.Max(0, Math.Min(row, RowCount - 1));
            activeColumn = Math.Max(0, Math.Min(column, ColumnCount - 1));
            Owner?.ActiveCellMoved();
        }

        public void SetRowHeight(int row, int height)
        {
            RowAxis.Sizes[row] = height;
            Owner?.SheetChanged();
        }

        /// <summary>Adds a block to the selection; -1 for a row or column means all of them.</summary>
        public void AddSelection(int row, int column, int rowCount, int columnCount)
        {
            if (row < 0) { row = 0; rowCount = RowCount; }
            if (column < 0) { column = 0; columnCount = ColumnCount; }
            selection = selection.IsEmpty
                ? new Rectangle(column, row, columnCount, rowCount)
                : Rectangle.Union(selection, new Rectangle(column, row, columnCount, rowCount));
            Owner?.Invalidate();
        }

        /// <summary>Number of selected blocks (the stand-in keeps at most one).</summary>
        public int SelectionCount => selection.IsEmpty ? 0 : 1;

        public CellRange GetSelection(int index) =>
            new(selection.Top, selection.Left, selection.Height, selection.Width);

        /// <summary>Settings of every cell of the sheet that its row, column or itself does not override.</summary>
        public SheetStyle DefaultStyle => new(DataArea);

        public void ClearSelection()
        {
            selection = Rectangle.Empty;
            Owner?.Invalidate();
        }

        /// <summary>Puts the selected cells (else the active cell) on the clipboard as tab-separated text.</summary>
        public void ClipboardCopy(ClipboardCopyOptions options)
        {
            var block = SelectedBlock();
            if (block.IsEmpty) { return; }
            var sb = new System.Text.StringBuilder();
            for (var r = block.Top; r < block.Bottom; r++)
            {
                for (var c = block.Left; c < block.Right; c++)
                {
                    if (c > block.Left) { sb.Append('\t'); }
                    sb.Append(new Cell(DataArea, r, c).Text);
                }
                sb.Append("\r\n");
            }
            Clipboard.SetText(sb.ToString());
        }

        /// <summary>Picture of a block of cells as the grid draws them, with the column header over it.</summary>
        public Image SaveImage(int row, int column, int rowCount, int columnCount) =>
            SheetPainter.PaintBlock(this, row, column, rowCount, columnCount, Owner?.Font ?? Control.DefaultFont);

        public Image SaveImage(int row, int column, int rowCount, int columnCount, int x, int y,
            GrapeCity.Spreadsheet.WorksheetSubType subType) => SaveImage(row, column, rowCount, columnCount);

        /// <summary>The selected block, or the active cell when nothing is selected.</summary>
        internal Rectangle SelectedBlock()
        {
            if (RowCount == 0 || ColumnCount == 0) { return Rectangle.Empty; }
            var all = new Rectangle(0, 0, ColumnCount, RowCount);
            var block = selection.IsEmpty ? new Rectangle(activeColumn, activeRow, 1, 1) : selection;
            return Rectangle.Intersect(block, all);
        }

        internal bool IsEditable(int r, int c) => !(Protect && (DataArea.Resolve(r, c, s => s.Locked) ?? false));

        internal bool CanFocusAt(int r, int c) => DataArea.Resolve(r, c, s => s.CanFocus) ?? true;

        private void KeepActiveInside()
        {
            activeRow = Math.Max(0, Math.Min(activeRow, RowCount - 1));
            activeColumn = Math.Max(0, Math.Min(activeColumn, ColumnCount - 1));
            if (!selection.IsEmpty)
            {
                selection = Rectangle.Intersect(selection, new Rectangle(0, 0, ColumnCount, RowCount));
            }
        }

        /// <summary>Letters A, B, … Z, AA, … as the default column header label.</summary>
        internal static string ColumnLetters(int c)
        {
            var s = string.Empty;
            for (c++; c > 0; c = (c - 1) / 26) { s = (char)('A' + (c - 1) % 26) + s; }
            return s;
        }

        /// <summary>Text a header cell shows: its value, else the column's (or row's) label in the last header row (column).</summary>
        internal string HeaderText(Area area, int r, int c)
        {
            var d = area.Find(r, c);
            var type = area.CellTypeAt(r, c);
            if (d?.Value != null) { return type.Format(d.Value); }
            if (area == ColumnHeaderArea && r == area.RowCount - 1)
            {
                return ColumnAxis.Labels.TryGetValue(c, out var l) ? l : ColumnLetters(c);
            }
            if (area == RowHeaderArea && c == area.ColumnCount - 1)
            {
                return RowAxis.Labels.TryGetValue(r, out var l) ? l : (r + 1).ToString(CultureInfo.InvariantCulture);
            }
            return string.Empty;
        }
    }

    /// <summary>A sheet-wide setting that rows, columns and cells fall back to.</summary>
    public sealed class SheetStyle
    {
        private readonly Area area;

        internal SheetStyle(Area area) { this.area = area; }

        public BaseCellType? CellType
        {
            get => area.Default.CellType;
            set { area.Default.CellType = value; area.Changed(); }
        }
    }

    /// <summary>The column header of a sheet: header rows over the sheet's columns.</summary>
    public class ColumnHeader
    {
        private readonly Area area;

        internal ColumnHeader(Area area)
        {
            this.area = area;
            Cells = new Cells(area);
            Rows = new Rows(area);
            Columns = new Columns(area);
        }

        public Cells Cells { get; }
        public Rows Rows { get; }
        public Columns Columns { get; }

        public int RowCount
        {
            get => area.RowAxis.Count;
            set
            {
                area.RowAxis.Count = Math.Max(0, value);
                area.RowAxis.Trim(area.RowAxis.Count);
                area.Trim();
                area.Sheet.Owner?.SheetChanged();
            }
        }
    }

    /// <summary>The selection of a sheet.</summary>
    public class SheetModels
    {
        internal SheetModels(SheetView sheet) { Selection = new SelectionModel(sheet); }

        public SelectionModel Selection { get; }
    }

    public class SelectionModel
    {
        private readonly SheetView sheet;

        internal SelectionModel(SheetView sheet) { this.sheet = sheet; }

        /// <summary>Selects exactly one block of cells.</summary>
        public void SetSelection(int row, int column, int rowCount, int columnCount)
        {
            sheet.selection = Rectangle.Empty;
            sheet.AddSelection(row, column, rowCount, columnCount);
        }
    }

    /// <summary>The cells of an area, by row and column.</summary>
    public class Cells
    {
        private readonly Area area;

        internal Cells(Area area) { this.area = area; }

        public Cell this[int row, int column] => new(area, row, column);
    }

    /// <summary>One cell; its settings fall back to its row, column and area when not set on it.</summary>
    public class Cell
    {
        private readonly Area area;
        private readonly int row;
        private readonly int column;

        internal Cell(Area area, int row, int column)
        {
            this.area = area; this.row = row; this.column = column;
        }

        private CellData Data => area.Get(row, column);

        public Row Row => new(area, row);
        public Column Column => new(area, column);

        public object? Value
        {
            get => area.Find(row, column)?.Value;
            set { Data.Value = value; area.Changed(); }
        }

        /// <summary>The value as the cell shows it; setting it parses the text with the cell's type.</summary>
        public string Text
        {
            get => area.CellTypeAt(row, column).Format(Value);
            set
            {
                if (area.CellTypeAt(row, column).TryParse(value ?? string.Empty, out var v)) { Value = v; }
            }
        }

        public BaseCellType? CellType
        {
            get => area.ResolveRef(row, column, s => s.CellType);
            set { Data.CellType = value; area.Changed(); }
        }

        public bool Locked
        {
            get => area.Resolve(row, column, s => s.Locked) ?? false;
            set { Data.Locked = value; area.Changed(); }
        }

        public bool CanFocus
        {
            get => area.Resolve(row, column, s => s.CanFocus) ?? true;
            set => Data.CanFocus = value;
        }

        public Color BackColor
        {
            get => area.Resolve(row, column, s => s.BackColor) ?? Color.Empty;
            set { Data.BackColor = value; area.Changed(); }
        }

        public Color ForeColor
        {
            get => area.Resolve(row, column, s => s.ForeColor) ?? Color.Empty;
            set { Data.ForeColor = value; area.Changed(); }
        }

        public Font? Font
        {
            get => area.ResolveRef(row, column, s => s.Font);
            set { Data.Font = value; area.Changed(); }
        }

        public CellHorizontalAlignment HorizontalAlignment
        {
            get => area.Resolve(row, column, s => s.HorizontalAlignment) ?? CellHorizontalAlignment.General;
            set { Data.HorizontalAlignment = value; area.Changed(); }
        }

        public ImeMode ImeMode
        {
            get => area.Resolve(row, column, s => s.ImeMode) ?? ImeMode.NoControl;
            set => Data.ImeMode = value;
        }

        /// <summary>Number of rows this cell covers (it is drawn over them as one cell).</summary>
        public int RowSpan
        {
            get => area.Find(row, column)?.RowSpan ?? 1;
            set { Data.RowSpan = Math.Max(1, value); area.Changed(); }
        }

        public int ColumnSpan
        {
            get => area.Find(row, column)?.ColumnSpan ?? 1;
            set { Data.ColumnSpan = Math.Max(1, value); area.Changed(); }
        }
    }

    /// <summary>Settings shared by a row and a column.</summary>
    public abstract class Band
    {
        private protected readonly Area area;
        private protected readonly int index;

        private protected Band(Area area, int index) { this.area = area; this.index = index; }

        private protected abstract Style Style { get; }

        /// <summary>Index of the row or column; -1 for the default of its area.</summary>
        public int Index => index;

        public BaseCellType? CellType
        {
            get => Style.CellType;
            set { Style.CellType = value; area.Changed(); }
        }

        public bool Locked
        {
            get => Style.Locked ?? area.Default.Locked ?? false;
            set { Style.Locked = value; area.Changed(); }
        }

        public bool CanFocus
        {
            get => Style.CanFocus ?? area.Default.CanFocus ?? true;
            set => Style.CanFocus = value;
        }

        public Color BackColor
        {
            get => Style.BackColor ?? Color.Empty;
            set { Style.BackColor = value; area.Changed(); }
        }

        public Color ForeColor
        {
            get => Style.ForeColor ?? Color.Empty;
            set { Style.ForeColor = value; area.Changed(); }
        }

        public Font? Font
        {
            get => Style.Font;
            set { Style.Font = value; area.Changed(); }
        }

        public CellHorizontalAlignment HorizontalAlignment
        {
            get => Style.HorizontalAlignment ?? CellHorizontalAlignment.General;
            set { Style.HorizontalAlignment = value; area.Changed(); }
        }

        public ImeMode ImeMode
        {
            get => Style.ImeMode ?? ImeMode.NoControl;
            set => Style.ImeMode = value;
        }

        /// <summary>Whether the user may drag the row's or column's edge (the stand-in has no such drag).</summary>
        public bool Resizable
        {
            get => Style.Resizable ?? true;
            set => Style.Resizable = value;
        }
    }

    public class Row : Band
    {
        internal Row(Area area, int index) : base(area, index) { }

        private protected override Style Style => area.StyleOf(area.RowStyles, index);

        public float Height
        {
            get => area.RowAxis.Size(index);
            set { area.RowAxis.Sizes[index] = (int)Math.Round(value); area.Sheet.Owner?.SheetChanged(); }
        }
    }

    public class Column : Band
    {
        internal Column(Area area, int index) : base(area, index) { }

        private protected override Style Style => area.StyleOf(area.ColumnStyles, index);

        public float Width
        {
            get => area.ColumnAxis.Sizes.TryGetValue(index, out var w) ? w : area.ColumnAxis.DefaultSize;
            set { area.ColumnAxis.Sizes[index] = (int)Math.Round(value); area.Sheet.Owner?.SheetChanged(); }
        }

        public bool Visible
        {
            get => !area.ColumnAxis.Hidden.Contains(index);
            set
            {
                if (value) { area.ColumnAxis.Hidden.Remove(index); } else { area.ColumnAxis.Hidden.Add(index); }
                area.Sheet.Owner?.SheetChanged();
            }
        }

        /// <summary>Clicking the column's header sorts the rows by it.</summary>
        public bool AllowAutoSort
        {
            get => Style.AllowAutoSort ?? false;
            set => Style.AllowAutoSort = value;
        }

        /// <summary>Kept for the callers; the stand-in offers no filter drop-down.</summary>
        public bool AllowAutoFilter
        {
            get => Style.AllowAutoFilter ?? false;
            set => Style.AllowAutoFilter = value;
        }
    }

    public class Rows
    {
        private readonly Area area;

        internal Rows(Area area) { this.area = area; }

        public Row this[int index] => new(area, index);

        public int Count
        {
            get => area.RowCount;
            set
            {
                if (area == area.Sheet.ColumnHeaderArea) { area.Sheet.ColumnHeader.RowCount = value; }
                else { area.Sheet.RowCount = value; }
            }
        }
        public Row Default => new(area, -1);
    }

    public class Columns
    {
        private readonly Area area;

        internal Columns(Area area) { this.area = area; }

        public Column this[int index] => new(area, index);
        public int Count => area.ColumnCount;
        public Column Default => new(area, -1);
    }
}
