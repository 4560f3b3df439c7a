/*
 * Sets up FarPoint Spread grids and styles their sheets, cells, rows and columns for the app's
 * forms, and reads, clears, pastes and deletes cell values. InitSpread configures a spread and
 * protects its active sheet once. After that, the SetCellStat overloads, SetCellJudge and the
 * range helpers decide for each cell, row or column whether it is locked and focusable, and color
 * it from AppConst values. The PasteDouble and DeleteKeyDown overloads that take an object accept
 * an event sender, check that it is an FpSpread with an active sheet, and pass that sheet to their
 * SheetView overloads. The icon and check-box helpers load images from an icons folder under the
 * startup path.
 */
using System.Drawing;
using System.IO;
using System.Runtime.Versioning;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using ElroRex;
using Symerix;


namespace CalroNix
{
    /// <summary>
    /// The class holds static helpers and no fields, so each method acts only on the objects passed
    /// to it.
    /// </summary>
    [SupportedOSPlatform("windows")]
    public static class UiUtil
    {
        /// <summary>
        /// Only the sheet that is active at the time of the call is set up. Fonts go only to the
        /// columns that exist then, so columns added later keep the default font.
        /// </summary>
        public static void InitSpread(FpSpread spread)
        {
            spread.LegacyBehaviors = (LegacyBehaviors)16;
            spread.BorderStyle = BorderStyle.FixedSingle;
            // The clipboard options start at 0 here. CopyAll later raises them to 3 and does not
            // set them back.
            spread.ClipboardOptions = (ClipboardOptions)0;
            spread.AutoClipboard = false;
            spread.AllowUserZoom = false;
            spread.EditModeReplace = true;
            spread.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
            spread.TabStripPolicy = TabStripPolicy.Never;
            // No vertical scroll bar is ever shown, while a horizontal one appears only when the
            // columns overflow the control.
            spread.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
            spread.SpreadScaleMode = ScaleMode.Nothing;
            spread.PaintSelectionHeader = false;
            spread.FocusRenderer = new SpreadForcusCustom(EspForcus.None);  // フォーカス時の表示
            spread.AllowRowMove = false;
            spread.AllowColumnMove = false;
            spread.AllowRowMoveMultiple = false;
            spread.AllowColumnMoveMultiple = false;
            spread.AllowDragDrop = false;
            SheetView _sheet = spread.ActiveSheet;
            _sheet.Columns.Default.Resizable = false;
            _sheet.Rows.Default.Resizable = false;
            _sheet.GrayAreaBackColor = AppConst.ColorSpreadBackSpace;  // 背景色はロック状態時の背景色 
            _sheet.RowHeaderVisible = false;
            _sheet.OperationMode = OperationMode.Normal;
            spread.SelectionBlockOptions = SelectionBlockOptions.Cells;
            _sheet.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            _sheet.SelectionStyle = SelectionStyles.SelectionColors;
            // With the sheet protected, every Locked cell is read-only. A cell becomes editable
            // only where a later call, such as SetCellStat with Input, sets Locked to false.
            _sheet.Protect = true;  // その後セルロックで全ロック解除

            // Each header row is unlocked so the protection does not apply to it, and it gets the
            // header back color and font.
            for (int i = 0; i < _sheet.ColumnHeader.Rows.Count; i++)
            {
                _sheet.ColumnHeader.Rows[i].Locked = false;
                _sheet.ColumnHeader.Rows[i].BackColor = AppConst.ColorCellBackHeader;  // 背景色はヘッダー時の背景色
                _sheet.ColumnHeader.Rows[i].Font = AppConst.SpreadHeaderFont;
            }

            for (int i = 0; i < _sheet.ColumnCount; i++)
            {
                _sheet.Columns[i].Font = AppConst.SpreadFont;
            }

            // While the spread has focus, Ctrl+V runs the paste-values action instead of whatever
            // the map held before.
            spread.GetInputMap(InputMapMode.WhenFocused).Put(new Keystroke(Keys.V, Keys.Control), SpreadActions.ClipboardPasteValues);
        }

        /// <summary>
        /// シート上の各セルにNULLを設定してクリア
        /// </summary>
        /// <param name="sheet"></param>
        public static void ClearSheet(SheetView sheet)
        {
            // This walks row by row through ClearRow, so a sheet with 3 rows and 4 columns has 12
            // values set to null. Cell types, colors and locks stay as they are.
            for (int i = 0; i < sheet.Rows.Count; i++)
            {
                ClearRow(sheet, i);
            }
        }

        public static void ClearRow(SheetView sheet, int row)
        {
            // No Locked check is made here, unlike in DeleteKeyDown, so locked judge cells are
            // emptied as well.
            for (int i = 0; i < sheet.Columns.Count; i++)
            {
                sheet.Cells[row, i].Value = null;
            }
        }

        public static string GetString(Cell cell)
        {
            // A null value gives an empty string. A non-string value, such as a double from a
            // number cell, makes the cast throw InvalidCastException.
            if (cell.Value == null) { return string.Empty; }
            return (string)cell.Value;
        }

        public static double GetDouble(Cell cell)
        {
            // A null value gives the fixed constant -1.71e+308 instead of an exception. A boxed
            // value of another type, for example an int, makes the unboxing cast throw
            // InvalidCastException.
            if (cell.Value == null) { return -1.71e+308; }
            return (double)cell.Value;
        }

        public static bool PasteDouble(object obj)
        {
            // A sender that is not an FpSpread, or a spread with no active sheet, returns false
            // without reading the clipboard.
            if (!(obj is FpSpread)) { return false; }
            FpSpread _spread = (FpSpread)obj;
            SheetView _sheet = _spread.ActiveSheet;
            if(_sheet == null) { return false; }
            return PasteDouble(_sheet);
        }

        public static bool PasteDouble(SheetView sheet)
        {
            // The method returns false and leaves the cell unchanged when the clipboard holds no
            // text, there is no active cell, or double.TryParse rejects the text under the current
            // culture. With a period as the decimal separator, "12.5" stores 12.5, while "1\t2"
            // copied from two cells fails and writes nothing.
            if (!Clipboard.ContainsText()) { return false; }

            Cell _cell = sheet.ActiveCell;
            if (_cell == null) { return false; }

            double _tmp;
            if (!double.TryParse(Clipboard.GetText(), out _tmp)) { return false; }

            // The Locked flag is not checked, so the parsed number is written even into a locked
            // cell.
            _cell.Value = _tmp;
            return true;
        }

        public static bool DeleteKeyDown(object obj, KeyEventArgs e)
        {
            // This uses the same sender check as PasteDouble: a non-spread sender, or a spread
            // without an active sheet, returns false.
            if (!(obj is FpSpread)) { return false; }
            FpSpread _spread = (FpSpread)obj;
            SheetView _sheet = _spread.ActiveSheet;
            if (_sheet == null) { return false; }
            return DeleteKeyDown(_sheet, e);
        }

        public static bool DeleteKeyDown(SheetView sheet, KeyEventArgs e)
        {
            // Only the Delete key is handled. Any other key returns false at once.
            if (e.KeyValue != (int)Keys.Delete) { return false; }

            Cell _cell = sheet.ActiveCell;
            if (_cell == null) { return false; }
            // A locked cell is left as it is and false is returned. True means an unlocked active
            // cell was emptied.
            if (_cell.Locked) { return false; }
            _cell.Value = null;
            return true;
        }

        /// <summary>
        /// セル設定判定で未、OUT、OK、－に関して設定する
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="judge"></param>
        public static void SetCellJudge(Cell cell, EJudge judge)
        {
            // The decision back color is set before the switch. A judge value outside the four
            // cases therefore still recolors the cell but leaves its value, fore color and lock
            // unchanged. Each listed case writes fixed text and locks the cell: Impossible and
            // NoGood use the NG color, and Good and Unnecessary use the OK color.
            cell.BackColor = AppConst.ColorCellBackDecision;            
            switch (judge)
            {
                case EJudge.Impossible:
                    cell.Value = "未";
                    cell.ForeColor = AppConst.ColorNG;
                    cell.Locked = true;
                    break;
                case EJudge.NoGood:
                    cell.Value = "OUT";
                    cell.ForeColor = AppConst.ColorNG;
                    cell.Locked = true;
                    break;
                case EJudge.Good:
                    cell.Value = "OK";
                    cell.ForeColor = AppConst.ColorOK;
                    cell.Locked = true;
                    break;
                case EJudge.Unnecessary:
                    cell.Value = "－";
                    cell.ForeColor = AppConst.ColorOK;
                    cell.Locked = true;
                    break;
            }
        }

        /// <summary>
        /// セル状態をセットする
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="stat"></param>
        public static void SetCellStat(Cell cell, EcellStat stat)
        {
            // Each listed state sets focus, lock and both colors, and a state that is not listed
            // leaves the cell untouched. Input is the only state that unlocks the cell, and it
            // also sets the IME off.
            switch (stat)
            {
                case EcellStat.Input:
                    cell.CanFocus = true;
                    cell.Locked = false;
                    cell.BackColor = AppConst.ColorBackNormal;
                    cell.ForeColor = Color.Black;
                    cell.ImeMode = System.Windows.Forms.ImeMode.Off;
                    break;
                // Disuse keeps the cell focusable here, whereas the Column and Row overloads make
                // Disuse non-focusable.
                case EcellStat.Disuse:
                    cell.CanFocus = true;
                    cell.Locked = true;
                    cell.BackColor = AppConst.ColorCellBackDisable;
                    cell.ForeColor = Color.Black;
                    break;
                // Lock is the only state that makes a single cell non-focusable. LockHeader on a
                // cell stays focusable, unlike LockHeader on columns and rows.
                case EcellStat.Lock:
                    cell.CanFocus = false;
                    cell.Locked = true;
                    cell.BackColor = AppConst.ColorCellBackDecision;
                    cell.ForeColor = Color.Black;
                    break;
                case EcellStat.LockHeader:
                    cell.CanFocus = true;
                    cell.Locked = true;
                    cell.BackColor = AppConst.ColorCellBackHeader;
                    cell.ForeColor = Color.Black;
                    break;
                case EcellStat.LockFocus:
                    cell.CanFocus = true;
                    cell.Locked = true;
                    cell.BackColor = AppConst.ColorCellBackDecision;
                    cell.ForeColor = Color.Black;
                    break;
                case EcellStat.LockFocusHeader:
                    cell.CanFocus = true;
                    cell.Locked = true;
                    cell.BackColor = AppConst.ColorCellBackHeader;
                    cell.ForeColor = Color.Black;
                    break;
                case EcellStat.Selected:
                    cell.CanFocus = true;
                    cell.Locked = true;
                    cell.BackColor = AppConst.ColorCellBackSelect;
                    cell.ForeColor = Color.Black;
                    break;
                case EcellStat.Selectable:
                    cell.CanFocus = true;
                    cell.Locked = true;
                    cell.BackColor = AppConst.ColorCellBackSelectable;
                    cell.ForeColor = Color.Black;
                    break;
                case EcellStat.DoubleClick:
                    cell.CanFocus = true;
                    cell.Locked = true;
                    cell.BackColor = AppConst.ColorCellBackDoubleClick;
                    cell.ForeColor = Color.Black;
                    break;
                case EcellStat.Selectonly:
                    cell.CanFocus = true;
                    cell.Locked = true;
                    cell.BackColor = AppConst.ColorCellBackSelectOnly;
                    cell.ForeColor = Color.Black;
                    break;
                // Hide paints the text in the same color as the background, so the value stays in
                // the cell but blends into it. Only this Cell overload handles Hide.
                case EcellStat.Hide:
                    cell.CanFocus = true;
                    cell.Locked = true;
                    cell.BackColor = AppConst.ColorCellBackDisuse;
                    cell.ForeColor = AppConst.ColorCellBackDisuse;
                    break;
            }
        }

        /// <summary>
        /// This matches SetCellStat with LockFocus, except that it leaves the fore color alone and
        /// also writes the value. Without a second argument the value becomes null, which empties
        /// the cell.
        /// </summary>
        public static void SetCellStatLockFocus(Cell cell,object val = null)
        {
            cell.CanFocus = true;
            cell.Locked = true;
            cell.BackColor = AppConst.ColorCellBackDecision;
            cell.Value = val; 
        }


        /// <summary>
        /// カラム状態を設定する
        /// </summary>
        /// <param name="column"></param>
        /// <param name="stat"></param>
        public static void SetCellStat(this Column column, EcellStat stat)
        {
            // This overload is an extension method, so it can also be called as
            // column.SetCellStat(stat). It sets no fore color and does not handle Hide, so any
            // unlisted state leaves the column unchanged.
            switch (stat)
            {
                case EcellStat.Input:
                    column.CanFocus = true;
                    column.Locked = false;
                    column.BackColor = AppConst.ColorBackNormal;
                    break;
                case EcellStat.Disuse:
                    column.CanFocus = false;
                    column.Locked = true;
                    column.BackColor = AppConst.ColorCellBackDisable;
                    break;
                case EcellStat.Lock:
                    column.CanFocus = false;
                    column.Locked = true;
                    column.BackColor = AppConst.ColorCellBackDecision;
                    break;
                case EcellStat.LockFocus:
                    column.CanFocus = true;
                    column.Locked = true;
                    column.BackColor = AppConst.ColorCellBackDecision;
                    break;
                case EcellStat.LockHeader:
                    column.CanFocus = false;
                    column.Locked = true;
                    column.BackColor = AppConst.ColorCellBackHeader;
                    break;
                case EcellStat.LockFocusHeader:
                    column.CanFocus = true;
                    column.Locked = true;
                    column.BackColor = AppConst.ColorCellBackHeader;
                    break;
                case EcellStat.Selected:
                    column.CanFocus = true;
                    column.Locked = true;
                    column.BackColor = AppConst.ColorCellBackSelect;
                    break;
                case EcellStat.Selectable:
                    column.CanFocus = true;
                    column.Locked = true;
                    column.BackColor = AppConst.ColorCellBackSelectable;
                    break;
                case EcellStat.DoubleClick:
                    column.CanFocus = true;
                    column.Locked = true;
                    column.BackColor = AppConst.ColorCellBackDoubleClick;
                    break;
                case EcellStat.Selectonly:
                    column.CanFocus = true;
                    column.Locked = true;
                    column.BackColor = AppConst.ColorCellBackSelectOnly;
                    break;
            }
        }

        /// <summary>
        /// ロー状態を設定する
        /// </summary>
        /// <param name="row"></param>
        /// <param name="stat"></param>
        public static void SetCellStat(Row row, EcellStat stat)
        {
            // Unlike the Cell and Column overloads, rows handle neither Selectonly nor Hide, so
            // those states leave the row as it was. No fore color is set.
            switch (stat)
            {
                case EcellStat.Input:
                    row.CanFocus = true;
                    row.Locked = false;
                    row.BackColor = AppConst.ColorBackNormal;
                    break;
                case EcellStat.Disuse:
                    row.CanFocus = false;
                    row.Locked = true;
                    row.BackColor = AppConst.ColorCellBackDisable;
                    break;
                case EcellStat.Lock:
                    row.CanFocus = false;
                    row.Locked = true;
                    row.BackColor = AppConst.ColorCellBackDecision;
                    break;
                case EcellStat.LockFocus:
                    row.CanFocus = true;
                    row.Locked = true;
                    row.BackColor = AppConst.ColorCellBackDecision;
                    break;
                case EcellStat.LockFocusHeader:
                    row.CanFocus = true;
                    row.Locked = true;
                    row.BackColor = AppConst.ColorCellBackHeader;
                    break;
                case EcellStat.Selected:
                    row.CanFocus = true;
                    row.Locked = true;
                    row.BackColor = AppConst.ColorCellBackSelect;
                    break;
                case EcellStat.Selectable:
                    row.CanFocus = true;
                    row.Locked = true;
                    row.BackColor = AppConst.ColorCellBackSelectable;
                    break;
                case EcellStat.DoubleClick:
                    row.CanFocus = true;
                    row.Locked = true;
                    row.BackColor = AppConst.ColorCellBackDoubleClick;
                    break;
                case EcellStat.LockHeader:
                    row.CanFocus = false;
                    row.Locked = true;
                    row.BackColor = AppConst.ColorCellBackHeader;
                    break;
            }
        }

        public static void SetCellRange(Cell cell,VmD prm)
        {
            // Any earlier cell type is replaced by a new NumberCellType bounded by prm.Min and
            // prm.Max, with prm.Under decimal places. For example, Min 0, Max 100 and Under 2 give
            // a cell for values from 0 to 100 shown with two decimals.
            cell.CellType = new NumberCellType()
            {
                MinimumValue = prm.Min,
                MaximumValue = prm.Max,
                DecimalPlaces = prm.Under
            };
            // ImeMode.Disable keeps the user from turning the IME on while editing this numeric
            // cell.
            cell.ImeMode = System.Windows.Forms.ImeMode.Disable;
        }

        public static void SetColumnRange(Column column, VmD prm)
        {
            column.CellType = new NumberCellType()
            {
                MinimumValue = prm.Min,
                MaximumValue = prm.Max,
                DecimalPlaces = prm.Under
            };
            column.ImeMode = System.Windows.Forms.ImeMode.Disable;
        }

        public static void SetColumnRange(Column column, VmI prm)
        {
            // Limits from VmI always get zero decimal places, while the VmD overloads take the
            // digit count from prm.Under.
            column.CellType = new NumberCellType()
            {
                MinimumValue = prm.Min,
                MaximumValue = prm.Max,
                DecimalPlaces = 0

            };
            column.ImeMode = System.Windows.Forms.ImeMode.Disable;
        }

        public static void SetCellRange(Cell cell,VmI prm)
        {
            cell.CellType = new NumberCellType()
            {
                MinimumValue = prm.Min,
                MaximumValue = prm.Max,
                DecimalPlaces = 0
            };
            cell.ImeMode = System.Windows.Forms.ImeMode.Disable;
        }

        public static void SetCellImageButton(Cell cell, ButtonCellType btn, string path)
        {
            // An empty path locks the cell and sets the button type with no picture. A null path
            // throws NullReferenceException at the Length check.
            if (path.Length == 0)
            {
                cell.Locked = true;
                cell.CellType = btn;
                btn.Picture = null;
                return;
            }

            // Image.FromFile throws when the file is missing or is not an image. In that case the
            // cell keeps its earlier type and lock state.
            var image = Image.FromFile(path);
            btn.Picture = image;
            cell.CellType = btn;
            cell.Locked = false;
        }

        public static void SetCellIcon(Cell cell, ButtonCellType btn, EsupportIcon icon)
        {
            // Each icon maps to a file in the icons folder under the startup path. None removes
            // the picture and locks the cell, and any value outside these five cases changes
            // nothing.
            switch (icon)
            {
                case EsupportIcon.None:
                    SetCellImageButton(cell, btn, string.Empty);
                    break;
                case EsupportIcon.Help:
                    SetCellImageButton(cell, btn, Path.Combine(Application.StartupPath, "icons", "help.png"));
                    break;
                case EsupportIcon.List:
                    SetCellImageButton(cell, btn, Path.Combine(Application.StartupPath, "icons", "select.png"));
                    break;
                case EsupportIcon.Detail:
                    SetCellImageButton(cell, btn, Path.Combine(Application.StartupPath, "icons", "detail.png"));
                    break;
                case EsupportIcon.Auto:
                    SetCellImageButton(cell, btn, Path.Combine(Application.StartupPath, "icons", "auto.png"));
                    break;
            }
        }

        public static bool CheckCellIsBool(Cell cell)
        {
            if (cell.Value == null) { return false; }
            // Only an exact bool counts. Null, or any other type such as the string "True",
            // returns false.
            return cell.Value.GetType() == typeof(bool);
        }

        public static CheckBoxCellType CreateCustumCheckBoxType()
        {
            // The result is a two-state check box with no caption, drawn with the images loaded
            // below.
            var cbt = new CheckBoxCellType
            {
                ThreeState = false,
                Caption = string.Empty,
            };

            // Both images are read from disk on every call, so each returned cell type holds its
            // own image objects. A missing file throws here.
            var on = Image.FromFile(Path.Combine(Application.StartupPath, "icons", "RadioON.png"));
            var off = Image.FromFile(Path.Combine(Application.StartupPath, "icons", "RadioOFF.png"));

            cbt.Picture[FarPoint.Win.CheckBoxPictureIndex.True] = on;
            cbt.Picture[FarPoint.Win.CheckBoxPictureIndex.False] = off;
            // The off image is also assigned to picture index 6, so that state is drawn the same
            // as False.
            cbt.Picture[(FarPoint.Win.CheckBoxPictureIndex)6] = off;
            return cbt;
        }

        public static void Show(string path)
        {
            // When AppConst.FlgWordWait is set, Shell.ExecuteWait is called with the path and
            // true. Otherwise Shell.Execute is called with the path alone.
            if (AppConst.FlgWordWait)
            {
                Shell.ExecuteWait(path, true);
                return;
            }
            Shell.Execute(path);
            return;
        }

        public static void SpreadDisableDeleteKey(FpSpread spread)
        {
            var map=new InputMap();
            // Delete is mapped to no action both when the spread has focus and when focus is
            // inside it, so the spread's own Delete handling does not run.
            spread.GetInputMap(InputMapMode.WhenFocused).Put(new Keystroke(Keys.Delete, Keys.None), SpreadActions.None);
            spread.GetInputMap(InputMapMode.WhenAncestorOfFocused).Put(new Keystroke(Keys.Delete, Keys.None), SpreadActions.None);
        }

        public static void CopyAll(FpSpread spread)
        {
            // These clipboard options are not reset afterwards, so the spread keeps the value 3
            // after the copy.
            spread.ClipboardOptions = (ClipboardOptions)3;
            var sheet = spread.ActiveSheet;
            // A selection with all four arguments set to -1 is added and copied. ClearSelection
            // then removes every selection, including any the user had made before the call.
            sheet.AddSelection(-1, -1, -1, -1);
            sheet.ClipboardCopy((ClipboardCopyOptions)6);
            sheet.ClearSelection();
        }
    }
}
