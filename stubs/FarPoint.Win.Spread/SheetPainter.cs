// Stand-in for GrapeCity SPREAD for Windows Forms: how the stand-in grid lays out and paints a sheet
// (column header, row header, data cells, spans). Own code, written for the stand-in.
using FarPoint.Win.Spread.CellType;

namespace FarPoint.Win.Spread
{
    /// <summary>A row or column on screen: its index, where it starts and its size in pixels.</summary>
    internal readonly record struct Slot(int Index, int Pos, int Size);

    /// <summary>Which header rows, header columns, rows and columns are on screen, and where.</summary>
    internal sealed class SheetLayout
    {
        internal readonly List<Slot> HeaderRows = new();
        internal readonly List<Slot> HeaderColumns = new();
        internal readonly List<Slot> Rows = new();
        internal readonly List<Slot> Columns = new();

        /// <summary>Lays slots of an axis out from <paramref name="pos"/> until <paramref name="end"/>.</summary>
        internal static int Fill(List<Slot> slots, Axis axis, IEnumerable<int> indexes, int pos, int end)
        {
            foreach (var i in indexes)
            {
                if (pos >= end) { break; }
                var size = axis.Size(i);
                if (size <= 0) { continue; }
                slots.Add(new Slot(i, pos, size));
                pos += size;
            }
            return pos;
        }

        internal Rectangle Bounds(List<Slot> rows, List<Slot> columns, int r, int c, int rowSpan, int columnSpan)
        {
            int left = int.MaxValue, top = int.MaxValue, right = int.MinValue, bottom = int.MinValue;
            foreach (var s in columns)
            {
                if (s.Index < c || s.Index >= c + columnSpan) { continue; }
                left = Math.Min(left, s.Pos); right = Math.Max(right, s.Pos + s.Size);
            }
            foreach (var s in rows)
            {
                if (s.Index < r || s.Index >= r + rowSpan) { continue; }
                top = Math.Min(top, s.Pos); bottom = Math.Max(bottom, s.Pos + s.Size);
            }
            return left > right || top > bottom ? Rectangle.Empty : Rectangle.FromLTRB(left, top, right, bottom);
        }
    }

    internal static class SheetPainter
    {
        internal static readonly Color GridLine = Color.FromArgb(208, 215, 229);

        /// <summary>Paints the header and data cells of a layout.</summary>
        internal static void Paint(Graphics g, SheetView sheet, Font font, SheetLayout layout, bool showRowHeader,
            ButtonDrawModes buttonDrawMode, (int Row, int Column)? pressed)
        {
            PaintArea(g, sheet, sheet.ColumnHeaderArea, font, layout, layout.HeaderRows, layout.Columns, null, buttonDrawMode);
            if (showRowHeader)
            {
                PaintArea(g, sheet, sheet.RowHeaderArea, font, layout, layout.Rows, layout.HeaderColumns, null, buttonDrawMode);
                if (layout.HeaderRows.Count > 0 && layout.HeaderColumns.Count > 0)
                {
                    var first = layout.HeaderColumns[0];
                    var last = layout.HeaderColumns[layout.HeaderColumns.Count - 1];
                    var corner = Rectangle.FromLTRB(first.Pos, layout.HeaderRows[0].Pos, last.Pos + last.Size,
                        layout.HeaderRows[layout.HeaderRows.Count - 1].Pos + layout.HeaderRows[layout.HeaderRows.Count - 1].Size);
                    g.FillRectangle(SystemBrushes.Control, corner);
                    ControlPaint.DrawBorder3D(g, corner, Border3DStyle.Etched);
                }
            }
            PaintArea(g, sheet, sheet.DataArea, font, layout, layout.Rows, layout.Columns, pressed, buttonDrawMode);
        }

        private static void PaintArea(Graphics g, SheetView sheet, Area area, Font font, SheetLayout layout,
            List<Slot> rows, List<Slot> columns, (int Row, int Column)? pressed, ButtonDrawModes buttonDrawMode)
        {
            if (rows.Count == 0 || columns.Count == 0) { return; }
            var spans = area.Data.Where(kv => kv.Value.RowSpan > 1 || kv.Value.ColumnSpan > 1).ToList();
            var covered = new HashSet<(int, int)>();
            foreach (var kv in spans)
            {
                for (var r = kv.Key.Row; r < kv.Key.Row + kv.Value.RowSpan; r++)
                {
                    for (var c = kv.Key.Column; c < kv.Key.Column + kv.Value.ColumnSpan; c++) { covered.Add((r, c)); }
                }
            }
            foreach (var rs in rows)
            {
                foreach (var cs in columns)
                {
                    if (covered.Contains((rs.Index, cs.Index))) { continue; }
                    PaintCell(g, sheet, area, font, rs.Index, cs.Index, new Rectangle(cs.Pos, rs.Pos, cs.Size, rs.Size), pressed, buttonDrawMode);
                }
            }
            foreach (var kv in spans)
            {
                var bounds = layout.Bounds(rows, columns, kv.Key.Row, kv.Key.Column, kv.Value.RowSpan, kv.Value.ColumnSpan);
                if (bounds.IsEmpty) { continue; }
                PaintCell(g, sheet, area, font, kv.Key.Row, kv.Key.Column, bounds, pressed, buttonDrawMode);
            }
        }

        internal static void PaintCell(Graphics g, SheetView sheet, Area area, Font font, int r, int c, Rectangle rect,
            (int Row, int Column)? pressed, ButtonDrawModes buttonDrawMode)
        {
            var header = area.IsHeader;
            var back = area.Resolve(r, c, s => s.BackColor) is { IsEmpty: false } b ? b : header ? SystemColors.Control : SystemColors.Window;
            var fore = area.Resolve(r, c, s => s.ForeColor) is { IsEmpty: false } f ? f : SystemColors.ControlText;
            var cellFont = area.ResolveRef(r, c, s => s.Font) ?? font;
            var alignment = area.Resolve(r, c, s => s.HorizontalAlignment) ?? CellHorizontalAlignment.General;
            using (var brush = new SolidBrush(back)) { g.FillRectangle(brush, rect); }

            var type = area.CellTypeAt(r, c);
            object? value = header && type is TextCellType or GeneralCellType ? sheet.HeaderText(area, r, c) : area.Find(r, c)?.Value;
            var active = !header && sheet.activeRow == r && sheet.activeColumn == c;
            var info = new CellPaintInfo(cellFont, fore, alignment, header,
                buttonDrawMode == ButtonDrawModes.Always || active, pressed == (r, c) && !header);
            var state = g.Save();
            g.SetClip(rect);
            type.PaintContent(g, rect, value, info);
            g.Restore(state);

            if (header)
            {
                g.DrawLine(SystemPens.ControlDark, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
                g.DrawLine(SystemPens.ControlDark, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
                g.DrawLine(SystemPens.ControlLightLight, rect.Left, rect.Top, rect.Right - 2, rect.Top);
                g.DrawLine(SystemPens.ControlLightLight, rect.Left, rect.Top, rect.Left, rect.Bottom - 2);
            }
            else
            {
                using var pen = new Pen(GridLine);
                g.DrawLine(pen, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
                g.DrawLine(pen, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
            }
        }

        /// <summary>Picture of a block of data cells with the column header over it.</summary>
        internal static Image PaintBlock(SheetView sheet, int row, int column, int rowCount, int columnCount, Font font)
        {
            var layout = new SheetLayout();
            var height = SheetLayout.Fill(layout.HeaderRows, sheet.HeaderRowAxis, Enumerable.Range(0, sheet.HeaderRowAxis.Count), 0, int.MaxValue);
            height = SheetLayout.Fill(layout.Rows, sheet.RowAxis, Enumerable.Range(row, Math.Max(0, Math.Min(rowCount, sheet.RowCount - row))), height, int.MaxValue);
            var width = SheetLayout.Fill(layout.Columns, sheet.ColumnAxis, Enumerable.Range(column, Math.Max(0, Math.Min(columnCount, sheet.ColumnCount - column))), 0, int.MaxValue);
            var bitmap = new Bitmap(Math.Max(1, width), Math.Max(1, height));
            using var g = Graphics.FromImage(bitmap);
            g.Clear(Color.White);
            Paint(g, sheet, font, layout, false, ButtonDrawModes.None, null);
            return bitmap;
        }
    }
}
