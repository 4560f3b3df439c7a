/*
 * Represents one table row as a fixed array of cell builders plus row properties, and builds a
 * TableRow from them. The column count is fixed by the constructor or by Clear, which replaces
 * every cell and the properties. The formatting setters fan one value out to every cell, either to
 * its paragraph lines or to its cell properties, so they act as row-wide settings that later
 * per-cell assignments overwrite. Create writes the row properties only when set, then each cell
 * in array order.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace BraleLio
{
    /// <summary>
    /// 表の行一覧
    /// </summary>
    public class FactoryTableRow
    {
        /// <summary>列</summary>
        public FactoryTableCell[] Cells { get; private set; }
        /// <summary>プロパティ</summary>
        public FactoryTableRowProperties Properties { get; private set; }
        /// <summary>列数</summary>
        public int ColumnCount { get { return Cells.Length; } }
        /// <summary>行の高さ</summary>
        public UInt32Value Height { set { Properties.RowHeight = value; } }
        /// <summary>列の横幅</summary>
        public int[] ColumnWidthes
        {
            set
            {
                // Widths are paired with cells by index, stopping at the shorter of the two: three
                // widths on a four-cell row leave the fourth cell unchanged, and widths beyond the
                // last cell are ignored.
                for (int i = 0; i < ColumnCount && i < value.Length; i++) 
                {
                    Cells[i].CellWidth = value[i];
                }
            }
        }
        /// <summary>太字</summary>
        public bool Bold { set { foreach (FactoryTableCell cell in Cells) {cell.Lines.Bold =value; } } }
        /// <summary>斜体</summary>
        public bool Italic { set { foreach (FactoryTableCell cell in Cells) { cell.Lines.Italic = value; } } }
        /// <summary>セルの横幅</summary>
        public int CellWidth { set { foreach (FactoryTableCell cell in Cells) { cell.Properties.CellWidth = value; } } }
        /// <summary>文揃え</summary>
        public JustificationValues Justifi { set { foreach (FactoryTableCell cell in Cells) { cell.Lines.Justifi = value; } } }
        /// <summary>セルの縦方向の文揃え</summary>
        public TableVerticalAlignmentValues VerticalAlignment { set { foreach (FactoryTableCell cell in Cells) { cell.Properties.VerticalAlignment = value; } } }
        /// <summary>フォント名</summary> 
        public string FontName { set { foreach (FactoryTableCell cell in Cells) { cell.Lines.FontName = value; } } }
        /// <summary>フォントサイズpt</summary>
        public float FontSize { set { foreach (FactoryTableCell cell in Cells) { cell.Lines.FontSize = value; } } }
        /// <summary>フォント色</summary>
        public string FontColor { set { foreach (FactoryTableCell cell in Cells) { cell.Lines.FontColor = value; } } }
        /// <summary>塗りつぶし</summary>
        public string Fill { set { foreach (FactoryTableCell cell in Cells) { cell.Properties.Shading.Fill = value; } } }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="countCol">列</param>
        public FactoryTableRow(int countCol)
        {
            Clear(countCol);
        }
        /// <summary>
        /// 内容を初期化
        /// </summary>
        /// <param name="countCol">列</param>
        public void Clear(int countCol)
        {
            // Replaces the whole array, so cell builders taken from Cells before this call are no
            // longer part of the row.
            Cells = new FactoryTableCell[countCol];
            for (int i = 0; i < Cells.Length; i++)
            {
                Cells[i] = new FactoryTableCell();
            }
            Properties = new FactoryTableRowProperties();
        }
        /// <summary>
        /// 設定された値から作成します
        /// </summary>
        /// <returns>作成データ</returns>
        public TableRow Create()
        {
            TableRow tableRow = new TableRow();
            // Row properties go first because in WordprocessingML the row properties element comes
            // before the row's cells.
            if (Properties.IsChange)
            { tableRow.AppendChild(Properties.Create()); }
            foreach (FactoryTableCell cells in Cells)
            { tableRow.AppendChild(cells.Create()); }
            return tableRow;
        }
    }
}
