// Stand-in for GrapeCity SPREAD for Windows Forms (FarPoint.Win.Spread.FpSpread): the grid control the program's
// forms and pages are built on. Own code, written from the callers in 007_CalroNix (not the vendor's library).
//
// It draws the column header, the row header and the cells of its active sheet (text, number, combo, check box and
// button cells, spans), scrolls, and lets the user click a cell, type a value into an edit box over it, pick from a
// combo cell, tick a check cell, press a button cell, copy and paste. It raises Change after an edit, EnterCell,
// ButtonClicked, CellClick, CellDoubleClick, ClipboardPasting/ClipboardPasted and ComboCloseUp, and the control's
// own KeyDown, Enter and Leave.
//
// Resource form (fixed by the lead; the designer files pass resources.GetObject("resourceN") to the constructor):
//   the resource is a string; sheets are separated by '|'; each sheet is key=value pairs separated by ';' with keys
//     rows           row count (default 0)
//     cols           column count (default 0)
//     colHeaderRows  column header row count (default 1)
//     rowHeaderCols  row header column count (default 1)
//     colHeaders     comma-separated labels of the last column-header row
//     rowHeaders     comma-separated row header labels
//     colWidths      comma-separated column widths in pixels
//   Missing keys take their defaults; a null (or non-string) resource gives one empty sheet (0 rows, 0 columns).
//   Example: rows=3;cols=2;colHeaders=項目,値;colWidths=120,80
using System.ComponentModel;
using System.Globalization;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    /// <summary>Paints the mark around the active cell; the grid calls it with the cell's bounds.</summary>
    public interface IFocusIndicatorRenderer
    {
        void Paint(Graphics g, Rectangle bounds);
    }

    /// <summary>A key with its modifiers.</summary>
    public class Keystroke
    {
        public Keystroke(Keys keyCode, Keys modifiers) { KeyCode = keyCode; Modifiers = modifiers; }

        public Keys KeyCode { get; }
        public Keys Modifiers { get; }

        internal Keys Key => KeyCode | Modifiers;
    }

    /// <summary>What keys do in the grid; a key put here overrides the grid's own handling of it.</summary>
    public class InputMap
    {
        internal readonly Dictionary<Keys, SpreadActions> Map = new();

        public void Put(Keystroke keystroke, SpreadActions action) => Map[keystroke.Key] = action;
    }

    public class FpSpread : Control, ISupportInitialize
    {
        private readonly List<SheetView> sheets = new();
        private readonly Dictionary<InputMapMode, InputMap> inputMaps = new();
        private readonly VScrollBar vScroll = new() { Visible = false };
        private readonly HScrollBar hScroll = new() { Visible = false };
        private int topRow;
        private int leftColumn;
        private TextBox? textEditor;
        private ComboBox? comboEditor;
        private (int Row, int Column) editCell;
        private (int Row, int Column)? pressed;
        private (int Row, int Column)? dragAnchor;
        private int wantedColumn = -1;   // column an up/down move keeps to after passing a span
        private int sortColumn = -1;
        private bool sortAscending;
        private BorderStyle borderStyle = BorderStyle.Fixed3D;
        private IFocusIndicatorRenderer? focusRenderer;
        private ScrollBarPolicy hPolicy;
        private ScrollBarPolicy vPolicy;
        private bool hShown;   // the scroll bars shown (their Visible reads false until the form shows)
        private bool vShown;

        public FpSpread(LegacyBehaviors legacyBehaviors, object? resource)
        {
            LegacyBehaviors = legacyBehaviors;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint |
                     ControlStyles.Selectable | ControlStyles.ResizeRedraw, true);
            TabStop = true;
            BackColor = SystemColors.Window;
            foreach (var text in (resource as string ?? string.Empty).Split('|')) { sheets.Add(ReadSheet(text)); }
            vScroll.Scroll += (_, _) => { topRow = vScroll.Value; EndEdit(true); Invalidate(); };
            hScroll.Scroll += (_, _) => { leftColumn = hScroll.Value; EndEdit(true); Invalidate(); };
            Controls.Add(vScroll);
            Controls.Add(hScroll);
        }

        /// <summary>A sheet from its resource text (see the top of this file).</summary>
        private SheetView ReadSheet(string text)
        {
            var sheet = new SheetView { Owner = this };
            var pairs = text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(p => p.Split(new[] { '=' }, 2))
                .Where(p => p.Length == 2)
                .ToDictionary(p => p[0].Trim(), p => p[1]);
            int Number(string key, int fallback) =>
                pairs.TryGetValue(key, out var v) && int.TryParse(v.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var n) ? n : fallback;
            string[] List(string key) => pairs.TryGetValue(key, out var v) ? v.Split(',') : new string[0];

            sheet.RowAxis.Count = Number("rows", 0);
            sheet.ColumnAxis.Count = Number("cols", 0);
            sheet.HeaderRowAxis.Count = Number("colHeaderRows", 1);
            sheet.HeaderColumnAxis.Count = Number("rowHeaderCols", 1);
            var labels = List("colHeaders");
            for (var i = 0; i < labels.Length; i++) { sheet.ColumnAxis.Labels[i] = labels[i]; }
            labels = List("rowHeaders");
            for (var i = 0; i < labels.Length; i++) { sheet.RowAxis.Labels[i] = labels[i]; }
            var widths = List("colWidths");
            for (var i = 0; i < widths.Length; i++)
            {
                if (int.TryParse(widths[i].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var w)) { sheet.ColumnAxis.Sizes[i] = w; }
            }
            return sheet;
        }

        #region Properties

        public LegacyBehaviors LegacyBehaviors { get; set; }

        /// <summary>
        /// Always returns the first sheet, so a resource with several sheets still shows and edits
        /// only that one. In Spread the active sheet follows ActiveSheetIndex.
        /// </summary>
        public SheetView ActiveSheet => sheets[0];

        public SheetView GetSheet(int index) => sheets[index];

        public BorderStyle BorderStyle
        {
            get => borderStyle;
            set { borderStyle = value; LayoutScrollBars(); Invalidate(); }
        }

        public ScrollBarPolicy HorizontalScrollBarPolicy
        {
            get => hPolicy;
            set { hPolicy = value; LayoutScrollBars(); }
        }

        public ScrollBarPolicy VerticalScrollBarPolicy
        {
            get => vPolicy;
            set { vPolicy = value; LayoutScrollBars(); }
        }

        /// <summary>Ctrl+C and Ctrl+V copy and paste cells.</summary>
        public bool AutoClipboard { get; set; } = true;

        public ClipboardOptions ClipboardOptions { get; set; }

        /// <summary>When true, F2 or a double click selects the cell's text in the edit box (typing replaces it).</summary>
        public bool EditModeReplace { get; set; }

        /// <summary>
        /// This property and the switches below it (zoom, row and column moving, drag and drop,
        /// selection header painting) are only stored in this stub. In Spread they turn on user
        /// zoom, moving rows and columns by dragging, and drag and drop of cells, none of which
        /// this grid does.
        /// </summary>
        public bool AllowUserZoom { get; set; }
        public TabStripPolicy TabStripPolicy { get; set; }
        public ScaleMode SpreadScaleMode { get; set; }
        public bool PaintSelectionHeader { get; set; }
        public bool AllowRowMove { get; set; }
        public bool AllowColumnMove { get; set; }
        public bool AllowRowMoveMultiple { get; set; }
        public bool AllowColumnMoveMultiple { get; set; }
        public bool AllowDragDrop { get; set; }
        public SelectionBlockOptions SelectionBlockOptions { get; set; }

        public ButtonDrawModes ButtonDrawMode { get; set; }

        /// <summary>Paints the active cell's mark; null draws the grid's own.</summary>
        public IFocusIndicatorRenderer? FocusRenderer
        {
            get => focusRenderer;
            set { focusRenderer = value; Invalidate(); }
        }

        public InputMap GetInputMap(InputMapMode mode)
        {
            if (!inputMaps.TryGetValue(mode, out var map)) { inputMaps[mode] = map = new InputMap(); }
            return map;
        }

        #endregion

        #region Events

        public event ChangeEventHandler? Change;
        public event EnterCellEventHandler? EnterCell;
        public event EditorNotifyEventHandler? ButtonClicked;
        public event EditorNotifyEventHandler? ComboCloseUp;
        public event CellClickEventHandler? CellClick;
        public event CellClickEventHandler? CellDoubleClick;
        public event ClipboardPastingEventHandler? ClipboardPasting;
        public event ClipboardPastedEventHandler? ClipboardPasted;

        #endregion

        public void BeginInit() { }

        public void EndInit() => SheetChanged();

        #region Scrolling

        /// <summary>Scrolls so that <paramref name="row"/> shows, at the bottom when <paramref name="position"/> says so.</summary>
        public void ShowRow(int sheetIndex, int row, VerticalPosition position)
        {
            // Only the range check reads the sheet named by sheetIndex. The scrolling and the row
            // sizes in FullyVisibleRows come from the active sheet, which here is always sheet 0,
            // whereas Spread scrolls the sheet it is given.
            var sheet = GetSheet(sheetIndex);
            if (row < 0 || row >= sheet.RowCount) { return; }
            var above = FullyVisibleRows(row, true);   // rows that fit ending at row
            topRow = position switch
            {
                VerticalPosition.Bottom => row - above + 1,
                VerticalPosition.Center => row - above / 2,
                _ => row < topRow ? row : row >= topRow + FullyVisibleRows(topRow, false) ? row - above + 1 : topRow,
            };
            topRow = Math.Max(0, topRow);
            LayoutScrollBars();
            Invalidate();
        }

        /// <summary>
        /// The horizontal argument is ignored. ShowColumn only scrolls as far as needed for the
        /// column to show, so a Left request does not move the column to the left edge as Spread
        /// would.
        /// </summary>
        public void ShowActiveCell(VerticalPosition vertical, HorizontalPosition horizontal)
        {
            var sheet = ActiveSheet;
            ShowRow(0, sheet.ActiveRowIndex, vertical);
            ShowColumn(sheet.ActiveColumnIndex);
        }

        /// <summary>
        /// The viewport index is ignored because this stub has a single viewport; Spread scrolls
        /// the viewport it names. Values past the last row are clamped to it, and an empty sheet
        /// gives row 0.
        /// </summary>
        public void SetViewportTopRow(int viewportIndex, int row)
        {
            topRow = Math.Max(0, Math.Min(row, ActiveSheet.RowCount - 1));
            LayoutScrollBars();
            Invalidate();
        }

        private void ShowColumn(int column)
        {
            var sheet = ActiveSheet;
            if (column < sheet.FrozenColumnCount || column < 0) { return; }
            if (column < leftColumn) { leftColumn = column; }
            else
            {
                var room = DataBounds().Width - FrozenWidth();
                var width = 0;
                for (var c = column; c >= sheet.FrozenColumnCount; c--)
                {
                    width += sheet.ColumnAxis.Size(c);
                    if (width > room) { leftColumn = Math.Max(leftColumn, c + 1); break; }
                }
                leftColumn = Math.Min(leftColumn, column);
            }
            LayoutScrollBars();
            Invalidate();
        }

        /// <summary>How many rows fit in the data area counting from <paramref name="row"/> (downwards or upwards).</summary>
        private int FullyVisibleRows(int row, bool upwards)
        {
            var sheet = ActiveSheet;
            var room = DataBounds().Height;
            var n = 0;
            for (var r = row; r >= 0 && r < sheet.RowCount; r += upwards ? -1 : 1)
            {
                room -= sheet.RowAxis.Size(r);
                if (room < 0) { break; }
                n++;
            }
            return Math.Max(1, n);
        }

        private int FrozenWidth()
        {
            var sheet = ActiveSheet;
            var w = 0;
            for (var c = 0; c < Math.Min(sheet.FrozenColumnCount, sheet.ColumnCount); c++) { w += sheet.ColumnAxis.Size(c); }
            return w;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!vShown) { return; }
            EndEdit(true);
            topRow = Math.Max(0, Math.Min(topRow - Math.Sign(e.Delta) * 3, vScroll.Maximum - vScroll.LargeChange + 1));
            LayoutScrollBars();
            Invalidate();
        }

        #endregion

        #region Layout and painting

        private int BorderWidth => borderStyle == BorderStyle.None ? 0 : borderStyle == BorderStyle.FixedSingle ? 1 : 2;

        private int HeaderHeight() => ActiveSheet.HeaderRowAxis.Count == 0 ? 0 :
            Enumerable.Range(0, ActiveSheet.HeaderRowAxis.Count).Sum(ActiveSheet.HeaderRowAxis.Size);

        private int RowHeaderWidth() => !ActiveSheet.RowHeaderVisible ? 0 :
            Enumerable.Range(0, ActiveSheet.HeaderColumnAxis.Count).Sum(ActiveSheet.HeaderColumnAxis.Size);

        /// <summary>Where the data cells go, inside the headers and the scroll bars shown; without a bar on a side the
        /// cells reach the edge and the border is drawn over their last grid line.</summary>
        private Rectangle DataBounds()
        {
            var b = BorderWidth;
            var right = ClientSize.Width - (vShown ? b + vScroll.Width : 0);
            var bottom = ClientSize.Height - (hShown ? b + hScroll.Height : 0);
            var left = b + RowHeaderWidth();
            var top = b + HeaderHeight();
            return Rectangle.FromLTRB(left, top, Math.Max(left, right), Math.Max(top, bottom));
        }

        private SheetLayout Layout()
        {
            var sheet = ActiveSheet;
            var layout = new SheetLayout();
            var data = DataBounds();
            var b = BorderWidth;
            SheetLayout.Fill(layout.HeaderRows, sheet.HeaderRowAxis, Enumerable.Range(0, sheet.HeaderRowAxis.Count), b, data.Top);
            if (sheet.RowHeaderVisible)
            {
                SheetLayout.Fill(layout.HeaderColumns, sheet.HeaderColumnAxis, Enumerable.Range(0, sheet.HeaderColumnAxis.Count), b, data.Left);
            }
            SheetLayout.Fill(layout.Rows, sheet.RowAxis, Enumerable.Range(topRow, Math.Max(0, sheet.RowCount - topRow)), data.Top, data.Bottom);
            var frozen = Math.Min(sheet.FrozenColumnCount, sheet.ColumnCount);
            var x = SheetLayout.Fill(layout.Columns, sheet.ColumnAxis, Enumerable.Range(0, frozen), data.Left, data.Right);
            var first = Math.Max(frozen, leftColumn);
            SheetLayout.Fill(layout.Columns, sheet.ColumnAxis, Enumerable.Range(first, Math.Max(0, sheet.ColumnCount - first)), x, data.Right);
            return layout;
        }

        /// <summary>Shows or hides the scroll bars and sets their ranges. A bar shows when its policy is not Never and the
        /// cells do not fit: the program sizes its grids with Always to their content (PageFile: "Height = 43; // 1行+ヘッダ"),
        /// so a bar takes no room from cells that fit.</summary>
        private void LayoutScrollBars()
        {
            if (sheets.Count == 0) { return; }
            var sheet = ActiveSheet;
            var b = BorderWidth;
            var totalWidth = Enumerable.Range(0, sheet.ColumnCount).Sum(sheet.ColumnAxis.Size) + RowHeaderWidth();
            var totalHeight = Enumerable.Range(0, sheet.RowCount).Sum(sheet.RowAxis.Size) + HeaderHeight();
            var roomW = ClientSize.Width - b;   // the cells start inside the border and may reach the far edge
            var roomH = ClientSize.Height - b;
            var showV = vPolicy != ScrollBarPolicy.Never && totalHeight > roomH;
            var showH = hPolicy != ScrollBarPolicy.Never && totalWidth > roomW - (showV ? b + vScroll.Width : 0);
            if (!showV && showH && vPolicy != ScrollBarPolicy.Never && totalHeight > roomH - b - hScroll.Height) { showV = true; }
            vScroll.Visible = vShown = showV;
            hScroll.Visible = hShown = showH;
            vScroll.SetBounds(ClientSize.Width - b - vScroll.Width, b, vScroll.Width, Math.Max(0, roomH - b - (showH ? hScroll.Height : 0)));
            hScroll.SetBounds(b, ClientSize.Height - b - hScroll.Height, Math.Max(0, roomW - b - (showV ? vScroll.Width : 0)), hScroll.Height);

            var rows = Math.Max(1, sheet.RowCount);
            var pageRows = Math.Max(1, Math.Min(rows, FullyVisibleRows(Math.Max(0, sheet.RowCount - 1), true)));
            topRow = Math.Max(0, Math.Min(topRow, rows - pageRows));
            vScroll.Minimum = 0;
            vScroll.LargeChange = pageRows;
            vScroll.Maximum = rows - 1;
            vScroll.Value = Math.Min(topRow, Math.Max(0, vScroll.Maximum - vScroll.LargeChange + 1));

            var frozen = Math.Min(sheet.FrozenColumnCount, sheet.ColumnCount);
            var columns = Math.Max(frozen + 1, sheet.ColumnCount);
            leftColumn = Math.Max(frozen, Math.Min(leftColumn, columns - 1));
            hScroll.Minimum = frozen;
            hScroll.LargeChange = 1;
            hScroll.Maximum = columns - 1;
            hScroll.Value = Math.Max(hScroll.Minimum, Math.Min(leftColumn, hScroll.Maximum));
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutScrollBars();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            Invalidate();
        }

        /// <summary>Counts or sizes of the sheet changed.</summary>
        internal void SheetChanged()
        {
            if (textEditor != null || comboEditor != null) { EndEdit(false); }
            LayoutScrollBars();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            var sheet = ActiveSheet;
            using (var gray = new SolidBrush(sheet.GrayAreaBackColor)) { g.FillRectangle(gray, ClientRectangle); }
            var layout = Layout();
            SheetPainter.Paint(g, sheet, Font, layout, sheet.RowHeaderVisible,
                ButtonDrawMode == ButtonDrawModes.Always ? ButtonDrawModes.Always : ButtonDrawModes.CurrentCell, pressed);

            var block = sheet.selection;
            if (!block.IsEmpty)
            {
                using var tint = new SolidBrush(Color.FromArgb(60, SystemColors.Highlight));
                var r = layout.Bounds(layout.Rows, layout.Columns, block.Top, block.Left, block.Height, block.Width);
                if (!r.IsEmpty) { g.FillRectangle(tint, r); }
            }
            if (sheet.RowCount > 0 && sheet.ColumnCount > 0)
            {
                var cell = ActiveBounds(layout);
                if (!cell.IsEmpty)
                {
                    if (focusRenderer != null) { focusRenderer.Paint(g, cell); }
                    else if (Focused)
                    {
                        using var pen = new Pen(Color.Black, 2);
                        g.DrawRectangle(pen, cell.X + 1, cell.Y + 1, cell.Width - 2, cell.Height - 2);
                    }
                }
            }
            if (borderStyle == BorderStyle.FixedSingle) { ControlPaint.DrawBorder(g, ClientRectangle, Color.Gray, ButtonBorderStyle.Solid); }
            else if (borderStyle == BorderStyle.Fixed3D) { ControlPaint.DrawBorder3D(g, ClientRectangle, Border3DStyle.Sunken); }
        }

        /// <summary>Bounds of the active cell (the whole span when it is in one) on screen.</summary>
        private Rectangle ActiveBounds(SheetLayout layout)
        {
            var sheet = ActiveSheet;
            var (r, c) = sheet.DataArea.AnchorOf(sheet.activeRow, sheet.activeColumn);
            var d = sheet.DataArea.Find(r, c);
            return layout.Bounds(layout.Rows, layout.Columns, r, c, d?.RowSpan ?? 1, d?.ColumnSpan ?? 1);
        }

        private Rectangle CellBounds(int row, int column)
        {
            var layout = Layout();
            var d = ActiveSheet.DataArea.Find(row, column);
            return layout.Bounds(layout.Rows, layout.Columns, row, column, d?.RowSpan ?? 1, d?.ColumnSpan ?? 1);
        }

        #endregion

        #region Mouse

        private enum HitArea { None, Data, ColumnHeader, RowHeader }

        /// <summary>The area and cell (span anchor) under a point.</summary>
        private (HitArea Area, int Row, int Column) HitTest(Point p)
        {
            var layout = Layout();
            int Find(List<Slot> slots, int pos) => slots.FirstOrDefault(s => pos >= s.Pos && pos < s.Pos + s.Size) is { Size: > 0 } s ? s.Index : -1;
            var sheet = ActiveSheet;
            var row = Find(layout.Rows, p.Y);
            var column = Find(layout.Columns, p.X);
            var headerRow = Find(layout.HeaderRows, p.Y);
            if (column >= 0 && row >= 0)
            {
                var (ar, ac) = sheet.DataArea.AnchorOf(row, column);
                return (HitArea.Data, ar, ac);
            }
            if (column >= 0 && headerRow >= 0)
            {
                var (ar, ac) = sheet.ColumnHeaderArea.AnchorOf(headerRow, column);
                return (HitArea.ColumnHeader, ar, ac);
            }
            if (row >= 0 && Find(layout.HeaderColumns, p.X) >= 0) { return (HitArea.RowHeader, row, Find(layout.HeaderColumns, p.X)); }
            return (HitArea.None, -1, -1);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            EndEdit(true);
            if (!Focused) { Focus(); }
            var (area, row, column) = HitTest(e.Location);
            var sheet = ActiveSheet;
            wantedColumn = -1;
            if (area == HitArea.ColumnHeader)
            {
                CellClick?.Invoke(this, new CellClickEventArgs(row, column, e.Button, true));
                if (e.Button == MouseButtons.Left && new Column(sheet.DataArea, column).AllowAutoSort) { SortBy(column); }
                return;
            }
            if (area != HitArea.Data) { return; }

            if (sheet.CanFocusAt(row, column))
            {
                var extend = (ModifierKeys & Keys.Shift) != 0 && sheet.SelectionPolicy == SelectionPolicy.Range && e.Button == MouseButtons.Left;
                if (extend) { Select(dragAnchor ?? (sheet.activeRow, sheet.activeColumn), (row, column)); }
                else if (e.Button == MouseButtons.Left || !InSelection(row, column))
                {
                    sheet.ClearSelection();
                    dragAnchor = (row, column);
                }
                MoveActive(row, column, false);
            }
            CellClick?.Invoke(this, new CellClickEventArgs(row, column, e.Button, false));
            if (e.Button != MouseButtons.Left || !sheet.IsEditable(row, column)) { return; }
            switch (sheet.DataArea.CellTypeAt(row, column))
            {
                case CheckBoxCellType:
                    var cell = sheet.Cells[row, column];
                    cell.Value = !CheckBoxCellType.IsChecked(cell.Value);
                    ButtonClicked?.Invoke(this, new EditorNotifyEventArgs(row, column));
                    break;
                case ButtonCellType:
                    pressed = (row, column);
                    Capture = true;
                    Invalidate();
                    break;
                case ComboBoxCellType combo:
                    OpenCombo(row, column, combo);
                    break;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var sheet = ActiveSheet;
            if (e.Button != MouseButtons.Left || dragAnchor == null || pressed != null || sheet.SelectionPolicy != SelectionPolicy.Range) { return; }
            var (area, row, column) = HitTest(e.Location);
            if (area != HitArea.Data || (row, column) == dragAnchor.Value && sheet.selection.IsEmpty) { return; }
            Select(dragAnchor.Value, (row, column));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (pressed is { } p)
            {
                pressed = null;
                Capture = false;
                Invalidate();
                var (area, row, column) = HitTest(e.Location);
                if (area == HitArea.Data && (row, column) == p) { ButtonClicked?.Invoke(this, new EditorNotifyEventArgs(row, column)); }
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            var (area, row, column) = HitTest(e.Location);
            if (area == HitArea.None || area == HitArea.RowHeader) { return; }
            CellDoubleClick?.Invoke(this, new CellClickEventArgs(row, column, e.Button, area == HitArea.ColumnHeader));
            if (area == HitArea.Data && e.Button == MouseButtons.Left && row < ActiveSheet.RowCount &&
                (ActiveSheet.activeRow, ActiveSheet.activeColumn) == (row, column) && textEditor == null)
            {
                BeginEdit(ActiveSheet.Cells[row, column].Text, !EditModeReplace);
            }
        }

        private bool InSelection(int row, int column) => ActiveSheet.selection.Contains(column, row);

        /// <summary>Selects the block between two cells.</summary>
        private void Select((int Row, int Column) a, (int Row, int Column) b)
        {
            var sheet = ActiveSheet;
            sheet.selection = Rectangle.FromLTRB(Math.Min(a.Column, b.Column), Math.Min(a.Row, b.Row),
                Math.Max(a.Column, b.Column) + 1, Math.Max(a.Row, b.Row) + 1);
            Invalidate();
        }

        /// <summary>Sorts the rows by a column; a second click on the same column reverses the order.</summary>
        private void SortBy(int column)
        {
            var sheet = ActiveSheet;
            sortAscending = sortColumn != column || !sortAscending;
            sortColumn = column;
            var order = Enumerable.Range(0, sheet.RowCount).ToList();
            var keys = order.Select(r => sheet.DataArea.Find(r, column)?.Value).ToList();
            int Compare(int a, int b)
            {
                var (x, y) = (keys[a], keys[b]);
                if (x == null || y == null) { return x == null ? (y == null ? a.CompareTo(b) : 1) : -1; }
                int result;
                if (x is IConvertible && y is IConvertible && x is not string && y is not string)
                {
                    result = Convert.ToDouble(x, CultureInfo.InvariantCulture).CompareTo(Convert.ToDouble(y, CultureInfo.InvariantCulture));
                }
                else { result = string.Compare(Convert.ToString(x, CultureInfo.CurrentCulture), Convert.ToString(y, CultureInfo.CurrentCulture), StringComparison.CurrentCulture); }
                result = sortAscending ? result : -result;
                return result != 0 ? result : a.CompareTo(b);
            }
            order.Sort(Compare);
            var newIndex = new int[order.Count];
            for (var i = 0; i < order.Count; i++) { newIndex[order[i]] = i; }
            foreach (var area in new[] { sheet.DataArea, sheet.RowHeaderArea })
            {
                var moved = area.Data.ToList();
                area.Data.Clear();
                foreach (var kv in moved) { area.Data[(kv.Key.Row < newIndex.Length ? newIndex[kv.Key.Row] : kv.Key.Row, kv.Key.Column)] = kv.Value; }
                var styles = area.RowStyles.ToList();
                area.RowStyles.Clear();
                foreach (var kv in styles) { area.RowStyles[kv.Key < newIndex.Length ? newIndex[kv.Key] : kv.Key] = kv.Value; }
            }
            var sizes = sheet.RowAxis.Sizes.ToList();
            sheet.RowAxis.Sizes.Clear();
            foreach (var kv in sizes) { sheet.RowAxis.Sizes[kv.Key < newIndex.Length ? newIndex[kv.Key] : kv.Key] = kv.Value; }
            if (sheet.activeRow < newIndex.Length) { sheet.activeRow = newIndex[sheet.activeRow]; }
            Invalidate();
        }

        #endregion

        #region Keyboard

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right:
                case Keys.Tab: case Keys.Enter: case Keys.Escape: case Keys.Home: case Keys.End:
                case Keys.PageUp: case Keys.PageDown:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        /// <summary>A typed character goes to the active cell, not to the form as a menu access key.</summary>
        protected override bool IsInputChar(char charCode) => !char.IsControl(charCode) || base.IsInputChar(charCode);

        /// <summary>The grid does what the key means first (moves, clears, pastes …), then raises KeyDown.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            DoKey(e);
            base.OnKeyDown(e);
        }

        private void DoKey(KeyEventArgs e)
        {
            var sheet = ActiveSheet;
            if (sheet.RowCount == 0 || sheet.ColumnCount == 0) { return; }
            foreach (var mode in new[] { InputMapMode.WhenFocused, InputMapMode.WhenAncestorOfFocused })
            {
                if (inputMaps.TryGetValue(mode, out var map) && map.Map.TryGetValue(e.KeyData, out var action))
                {
                    if (action == SpreadActions.ClipboardPasteValues) { Paste(); }
                    e.Handled = true;
                    return;
                }
            }
            var (r, c) = (sheet.activeRow, sheet.activeColumn);
            var shift = e.Shift && sheet.SelectionPolicy == SelectionPolicy.Range;
            switch (e.KeyCode)
            {
                case Keys.Up: Move(-1, 0, shift); break;
                case Keys.Down: Move(1, 0, shift); break;
                case Keys.Left: Move(0, -1, shift); break;
                case Keys.Right: Move(0, 1, shift); break;
                case Keys.PageUp: Move(-FullyVisibleRows(r, true), 0, shift); break;
                case Keys.PageDown: Move(FullyVisibleRows(r, false), 0, shift); break;
                case Keys.Home: Move(0, -c, shift); break;
                case Keys.End: Move(0, sheet.ColumnCount - 1 - c, shift); break;
                case Keys.Tab: Move(0, e.Shift ? -1 : 1, false); break;
                case Keys.Enter: Move(e.Shift ? -1 : 1, 0, false); break;
                case Keys.F2:
                    BeginEdit(sheet.Cells[r, c].Text, !EditModeReplace);
                    break;
                case Keys.F4:
                    if (sheet.IsEditable(r, c) && sheet.DataArea.CellTypeAt(r, c) is ComboBoxCellType combo) { OpenCombo(r, c, combo); }
                    break;
                case Keys.Space:
                    if (!sheet.IsEditable(r, c)) { break; }
                    if (sheet.DataArea.CellTypeAt(r, c) is CheckBoxCellType)
                    {
                        sheet.Cells[r, c].Value = !CheckBoxCellType.IsChecked(sheet.Cells[r, c].Value);
                        ButtonClicked?.Invoke(this, new EditorNotifyEventArgs(r, c));
                        e.SuppressKeyPress = true;
                    }
                    else if (sheet.DataArea.CellTypeAt(r, c) is ButtonCellType)
                    {
                        ButtonClicked?.Invoke(this, new EditorNotifyEventArgs(r, c));
                        e.SuppressKeyPress = true;
                    }
                    break;
                case Keys.Delete:
                    ClearBlock();
                    break;
                case Keys.C when e.Control && AutoClipboard:
                    sheet.ClipboardCopy(default);
                    break;
                case Keys.V when e.Control && AutoClipboard:
                    Paste();
                    break;
                default:
                    return;
            }
            e.Handled = true;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar) || textEditor != null) { return; }
            var sheet = ActiveSheet;
            if (sheet.RowCount == 0 || sheet.ColumnCount == 0) { return; }
            BeginEdit(e.KeyChar.ToString(), false);
            e.Handled = true;
        }

        /// <summary>Moves the active cell by rows and columns, to a cell that can take the focus.</summary>
        private void Move(int rows, int columns, bool extend)
        {
            var sheet = ActiveSheet;
            var (r, c) = (sheet.activeRow, sheet.activeColumn);
            var d = sheet.DataArea.Find(r, c);
            if (rows > 0 && d != null) { rows += d.RowSpan - 1; }
            if (columns > 0 && d != null) { columns += d.ColumnSpan - 1; }
            var step = (Math.Sign(rows), Math.Sign(columns));
            var from = columns == 0 && wantedColumn >= 0 ? wantedColumn : c;
            var (nr, nc) = (Clamp(r + rows, sheet.RowCount), Clamp(from + columns, sheet.ColumnCount));
            while ((nr, nc) != (r, c) && (!sheet.CanFocusAt(nr, nc) || !new Column(sheet.DataArea, nc).Visible))
            {
                var (tr, tc) = (nr + step.Item1, nc + step.Item2);
                if (tr < 0 || tc < 0 || tr >= sheet.RowCount || tc >= sheet.ColumnCount) { return; }
                (nr, nc) = (tr, tc);
            }
            (nr, nc) = sheet.DataArea.AnchorOf(nr, nc);
            if (extend) { Select(dragAnchor ?? (r, c), (nr, nc)); }
            else
            {
                sheet.ClearSelection();
                dragAnchor = (nr, nc);
            }
            MoveActive(nr, nc, true);
            wantedColumn = columns == 0 ? from : -1;
        }

        private static int Clamp(int i, int count) => Math.Max(0, Math.Min(i, count - 1));

        /// <summary>Makes a cell the active one, scrolls it into view and raises EnterCell when the user moved.</summary>
        private void MoveActive(int row, int column, bool scroll)
        {
            var sheet = ActiveSheet;
            var moved = (sheet.activeRow, sheet.activeColumn) != (row, column);
            sheet.activeRow = row;
            sheet.activeColumn = column;
            if (scroll)
            {
                ShowRow(0, row, VerticalPosition.Nearest);
                ShowColumn(column);
            }
            Invalidate();
            if (moved) { EnterCell?.Invoke(this, new EnterCellEventArgs(row, column)); }
        }

        /// <summary>The active cell was set from code.</summary>
        internal void ActiveCellMoved()
        {
            wantedColumn = -1;
            EndEdit(true);
            ShowRow(0, ActiveSheet.activeRow, VerticalPosition.Nearest);
            ShowColumn(ActiveSheet.activeColumn);
            Invalidate();
        }

        /// <summary>Empties the editable cells of the selected block (Delete key).</summary>
        private void ClearBlock()
        {
            var sheet = ActiveSheet;
            var block = sheet.SelectedBlock();
            for (var r = block.Top; r < block.Bottom; r++)
            {
                for (var c = block.Left; c < block.Right; c++)
                {
                    if (sheet.IsEditable(r, c) && sheet.DataArea.CellTypeAt(r, c) is not ButtonCellType) { sheet.Cells[r, c].Value = null; }
                }
            }
        }

        /// <summary>Pastes tab-separated clipboard text from the active cell on, into editable cells whose type takes it.</summary>
        private void Paste()
        {
            if (!Clipboard.ContainsText()) { return; }
            var pasting = new ClipboardPastingEventArgs();
            ClipboardPasting?.Invoke(this, pasting);
            if (pasting.Handled) { return; }
            var sheet = ActiveSheet;
            var block = sheet.SelectedBlock();
            var lines = Clipboard.GetText().Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
            for (var i = 0; i < lines.Length && block.Top + i < sheet.RowCount; i++)
            {
                var fields = lines[i].Split('\t');
                for (var j = 0; j < fields.Length && block.Left + j < sheet.ColumnCount; j++)
                {
                    var (r, c) = (block.Top + i, block.Left + j);
                    if (!sheet.IsEditable(r, c)) { continue; }
                    var type = sheet.DataArea.CellTypeAt(r, c);
                    if (type is ButtonCellType) { continue; }
                    if (type.TryParse(fields[j], out var value)) { sheet.Cells[r, c].Value = value; }
                }
            }
            ClipboardPasted?.Invoke(this, new ClipboardPastedEventArgs());
        }

        #endregion

        #region Editing

        /// <summary>Opens an edit box over the active cell holding <paramref name="text"/>.</summary>
        private void BeginEdit(string text, bool caretAtEnd)
        {
            var sheet = ActiveSheet;
            var (r, c) = (sheet.activeRow, sheet.activeColumn);
            if (!sheet.IsEditable(r, c) || !sheet.DataArea.CellTypeAt(r, c).EditsAsText) { return; }
            var bounds = CellBounds(r, c);
            if (bounds.IsEmpty) { return; }
            editCell = (r, c);
            var editor = new TextBox
            {
                BorderStyle = BorderStyle.None,
                Font = sheet.DataArea.ResolveRef(r, c, s => s.Font) ?? Font,
                Text = text,
                ImeMode = sheet.DataArea.Resolve(r, c, s => s.ImeMode) ?? ImeMode.NoControl,
            };
            editor.SetBounds(bounds.X + 2, bounds.Y + Math.Max(1, (bounds.Height - editor.PreferredHeight) / 2), bounds.Width - 4, editor.PreferredHeight);
            editor.PreviewKeyDown += (_, e) =>
            {
                if (e.KeyCode is Keys.Enter or Keys.Tab or Keys.Escape or Keys.Up or Keys.Down) { e.IsInputKey = true; }
            };
            editor.KeyDown += EditorKeyDown;
            editor.LostFocus += (_, _) => { if (textEditor == editor) { EndEdit(true); } };
            textEditor = editor;
            Controls.Add(editor);
            editor.Focus();
            if (caretAtEnd) { editor.Select(text.Length, 0); } else { editor.SelectAll(); }
            if (text.Length == 1 && !caretAtEnd) { editor.Select(1, 0); }
        }

        private void EditorKeyDown(object? sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape: EndEdit(false); break;
                case Keys.Enter: EndEdit(true); Move(e.Shift ? -1 : 1, 0, false); break;
                case Keys.Tab: EndEdit(true); Move(0, e.Shift ? -1 : 1, false); break;
                case Keys.Up: EndEdit(true); Move(-1, 0, false); break;
                case Keys.Down: EndEdit(true); Move(1, 0, false); break;
                default: return;
            }
            e.Handled = true;
            e.SuppressKeyPress = true;
        }

        /// <summary>Closes the edit box or combo; when committing, a value the cell's type accepts is stored and Change raised.</summary>
        private void EndEdit(bool commit)
        {
            if (textEditor is { } editor)
            {
                textEditor = null;
                var hadFocus = editor.Focused;
                Controls.Remove(editor);
                editor.Dispose();
                if (hadFocus) { Focus(); }
                if (commit) { Store(editCell.Row, editCell.Column, editor.Text); }
            }
            if (comboEditor is { } combo)
            {
                comboEditor = null;
                var hadFocus = combo.ContainsFocus;
                Controls.Remove(combo);
                if (IsHandleCreated && !IsDisposed) { BeginInvoke(new Action(combo.Dispose)); } else { combo.Dispose(); }
                if (hadFocus) { Focus(); }
            }
        }

        /// <summary>Stores typed text into a cell when its type accepts it; raises Change when the value changed.</summary>
        private void Store(int row, int column, string text)
        {
            var sheet = ActiveSheet;
            if (row >= sheet.RowCount || column >= sheet.ColumnCount) { return; }
            var cell = sheet.Cells[row, column];
            if (!sheet.DataArea.CellTypeAt(row, column).TryParse(text, out var value)) { return; }
            if (Equals(cell.Value, value)) { return; }
            cell.Value = value;
            Change?.Invoke(this, new ChangeEventArgs(row, column));
        }

        /// <summary>Drops a list of a combo cell's items over it; the pick is stored, then ComboCloseUp and Change are raised.</summary>
        private void OpenCombo(int row, int column, ComboBoxCellType type)
        {
            var bounds = CellBounds(row, column);
            if (bounds.IsEmpty) { return; }
            var sheet = ActiveSheet;
            var combo = new ComboBox
            {
                DropDownStyle = type.Editable ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList,
                Font = sheet.DataArea.ResolveRef(row, column, s => s.Font) ?? Font,
                IntegralHeight = true,
            };
            combo.Items.AddRange(type.Items.Cast<object>().ToArray());
            combo.SetBounds(bounds.X, bounds.Y, bounds.Width, bounds.Height);
            var index = type.IndexOf(sheet.Cells[row, column].Value);
            if (index >= 0) { combo.SelectedIndex = index; } else if (type.Editable) { combo.Text = sheet.Cells[row, column].Text; }
            var done = false;
            void Close(bool commit)
            {
                if (done) { return; }
                done = true;
                if (commit)
                {
                    var value = type.ValueOf(combo.SelectedIndex, combo.Text);
                    var cell = sheet.Cells[row, column];
                    var changed = !Equals(cell.Value, value);
                    cell.Value = value;
                    ComboCloseUp?.Invoke(this, new EditorNotifyEventArgs(row, column));
                    if (changed) { Change?.Invoke(this, new ChangeEventArgs(row, column)); }
                }
                if (comboEditor == combo) { EndEdit(false); }
            }
            combo.DropDownClosed += (_, _) => { if (!type.Editable) { Close(true); } };
            combo.KeyDown += (_, e) =>
            {
                if (e.KeyCode == Keys.Escape) { Close(false); e.Handled = true; }
                else if (e.KeyCode == Keys.Enter) { Close(true); e.Handled = true; }
            };
            combo.LostFocus += (_, _) => Close(type.Editable);
            comboEditor = combo;
            Controls.Add(combo);
            combo.Focus();
            combo.DroppedDown = true;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing) { EndEdit(false); }
            base.Dispose(disposing);
        }
    }
}
