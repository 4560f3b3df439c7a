/*
 * Works out the single cell type that the active sheet's current selection shares, for designer
 * dialogs that need a starting cell type. Each selected range is read by its kind: whole sheet,
 * whole rows, whole columns or a block of cells. ct is carried from one range to the next. In the
 * row, column and cell cases, a missing or different type found after ct is set ends the search
 * with null. With no selection, the active cell's own type is returned.
 */
using System.ComponentModel;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread.Design
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public sealed class ExternalDialogs
    {
        /// <summary>
        /// Types count as equal only when they are the same instance, because the test is
        /// ReferenceEquals. Two separate objects of the same cell type class therefore still make
        /// the result null.
        /// </summary>
        private static ICellType getDefaultCellType(FpSpread spreadObj)
        {
            ICellType celltype = null;
            CellRange range = null;
            ICellType ct = null;

            int selCount = spreadObj.ActiveSheet.SelectionCount;

            if (selCount > 0)
            {
                // loop to check every type of selection for it's celltype(s)
                for (int i = 0; i <= selCount - 1; i++)
                {
                    range = spreadObj.ActiveSheet.GetSelection(i);
                    // When both Row and Column are -1 the whole sheet is selected, and ct is set
                    // to the sheet default style's type without any comparison. Column -1 alone
                    // means entire rows, and Row -1 alone means entire columns.
                    if (range.Column == -1 && range.Row == -1)
                    {
                        ct = spreadObj.ActiveSheet.DefaultStyle.CellType;
                    }
                    else if (range.Column == -1)
                    {
                        for (int j = 0; j <= range.RowCount - 1; j++)
                        {
                            ICellType check = spreadObj.ActiveSheet.Rows[j + range.Row].CellType;
                            // While ct is still null, each item only seeds it, so leading items
                            // with no type are passed over. Once ct is set, a null or different
                            // type returns null. Example: rows typed A, A, B return null at the
                            // third row.
                            if (ct == null)
                            {
                                ct = check;
                                continue;
                            }
                            if (check == null)
                            {
                                return null;
                            }
                            if (!ReferenceEquals(ct, check))
                            {
                                return null;
                            }
                        }
                    }
                    else if (range.Row == -1)
                    {
                        for (int j = 0; j <= range.ColumnCount - 1; j++)
                        {
                            ICellType check = spreadObj.ActiveSheet.Columns[j + range.Column].CellType;
                            if (ct == null)
                            {
                                ct = check;
                                continue;
                            }
                            if (check == null)
                            {
                                return null;
                            }
                            if (!ReferenceEquals(ct, check))
                            {
                                return null;
                            }
                        }
                    }
                    else
                    {
                        for (int r = 0; r <= range.RowCount - 1; r++)
                        {
                            for (int c = 0; c <= range.ColumnCount - 1; c++)
                            {
                                ICellType check = spreadObj.ActiveSheet.Cells[r + range.Row, c + range.Column].CellType;
                                if (ct == null)
                                {
                                    ct = check;
                                    continue;
                                }
                                if (check == null)
                                {
                                    return null;
                                }
                                if (!ReferenceEquals(ct, check))
                                {
                                    return null;
                                }
                            }
                        }
                    }
                }
            }
            else if (ct == null)
            {
                // This branch runs only when selCount is zero, so ct is still null here and the
                // active cell's own type is used.
                ct = spreadObj.ActiveSheet.Cells[spreadObj.ActiveSheet.ActiveRowIndex, spreadObj.ActiveSheet.ActiveColumnIndex].CellType;
            }
            celltype = ct;
            return celltype;
        }
    }
}
