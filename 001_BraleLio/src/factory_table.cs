/*
 * Builds an in-memory model of a Word table, where each cell carries borders, merges, alignment,
 * font, fill and text, and then emits it as OpenXml elements. FactoryTable holds one
 * FactoryTableRow per row, and its write-only table-wide setters push a value into every row that
 * exists when they run. FactoryTableBorders records the six table edges with their sizes and
 * colors, and its Create emits only the edges that are not Nil. CopyFromMiTable fills the grid
 * from a Symerix table: header rows come first, record rows follow below them, and spans become
 * merges. The grid must be sized by the constructor or Clear before any setter, border, merge or
 * copy call, because those index straight into Rows.
 */
using System;
using System.IO;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

using _Mi = Symerix.Data;

namespace BraleLio
{
    public class FactoryTable
    {
        /// <summary>
        /// Row-major storage of the table; Clear replaces the whole array, so anything set on the
        /// old rows is lost.
        /// </summary>
        public FactoryTableRow[] Rows { get; private set; }
        
        public FactoryTableCell this[int row, int col]
        {
            get{return Rows[row].Cells[col];}
        }
        
        public int RowCount
        {
            get{return Rows.Length;}
        }

        /// <summary>
        /// Reads the width of row 0 only. On a table with zero rows this throws, and so do every
        /// border helper and SetBorderStandard that call it.
        /// </summary>
        public int ColumnCount
        {
            get{return Rows[0].ColumnCount;}
        }
        
        public FactoryTableBorders Borders
        {
            get{return Properties.Borders;}
        }

        /// <summary>
        /// Write-only fan-out to the rows present now. Rows added by a later Clear do not inherit
        /// this value, and the same holds for the setters below.
        /// </summary>
        public UInt32Value RowHeight
        {
            set
            {
                foreach(FactoryTableRow row in Rows) row.Height = value;
            }
        }

        public int ColumnWidth
        {
            set
            {
                foreach(FactoryTableRow row in Rows) row.CellWidth = value;
            }
        }

        public DocumentFormat.OpenXml.Wordprocessing.JustificationValues Justifi
        {
            set
            {
                foreach(FactoryTableRow row in Rows) row.Justifi = value;
            }
        }

        public TableVerticalAlignmentValues VerticalAlignment
        {
            set
            {
                foreach(FactoryTableRow row in Rows) row.VerticalAlignment = value;
            }
        }

        public string FontName
        {
            set
            {
                foreach(FactoryTableRow row in Rows) row.FontName = value;
            }
        }

        public float FontSize
        {
            set
            {
                foreach(FactoryTableRow row in Rows) row.FontSize = value;
            }
        }
        
        public string FontColor
        {
            set
            {
                foreach(FactoryTableRow row in Rows) row.FontColor = value;
            }
        }
        
        public string Fill
        {
            set
            {
                foreach(FactoryTableRow row in Rows) row.Fill = value;
            }
        }

        /// <summary>
        /// Applies a single-line grid with thin inside lines (size 2) and a heavier frame (size 6),
        /// then adds a size-6 bottom border under every cell of row 0 to set off the first row.
        /// OpenXml border sizes are in eighths of a point, so 6 is three quarters of a point.
        /// </summary>
        public void SetBorderStandard()
        {
            Borders.Inside = BorderValues.Single;
            Borders.InsideSize = 2;
            Borders.Outside = BorderValues.Single;
            Borders.OutsideSize = 6;

            for(int i=0;i<ColumnCount;i++)
            {
                FactoryTableCell cell = this[0,i];
                cell.Borders.Bottom = BorderValues.Single;
                cell.Borders.BottomSize = 6;
            }
        }
        /// <summary>
        /// Initialized at declaration so it already exists when the constructor's call to Clear
        /// reaches Properties.Clear().
        /// </summary>
        public FactoryTableProperties Properties { get; private set; } = new FactoryTableProperties();

        public FactoryTable(int row, int col)
        {
            Clear(row,col);
        }
        
        /// <summary>
        /// Rebuilds the grid as row by col fresh rows and resets the table properties. All earlier
        /// cell content, borders and merges are discarded.
        /// </summary>
        public void Clear(int row, int col)
        {
            this.Rows = new FactoryTableRow[row];
            for (int i=0;i<row;i++)
            {
                this.Rows[i] = new FactoryTableRow(col);
            }
            Properties.Clear();
        }
        
        /// <summary>
        /// Emits table properties only when they differ from their cleared state, then appends rows
        /// in index order. Properties are appended first so they come before the rows in the
        /// output.
        /// </summary>
        public DocumentFormat.OpenXml.Wordprocessing.Table Create()
        {
            DocumentFormat.OpenXml.Wordprocessing.Table table = new DocumentFormat.OpenXml.Wordprocessing.Table();

            if (Properties.IsChanged) table.AppendChild(Properties.Create());
            
            for (int i=0;i<RowCount;i++)
            {
                table.AppendChild(Rows[i].Create());
            }
            return table;
        }
        
        /// <summary>
        /// Takes row as a boundary index from 0 to RowCount, meaning the line above Rows[row]. It
        /// sets Bottom on the row above and Top on the row below. For example, row=2 marks
        /// Rows[1].Bottom and Rows[2].Top, and row=RowCount marks only the last row's bottom. The
        /// number of columns is capped by both colcou and the columns left after scol.
        /// </summary>
        public void BorderRow(int row, BorderValues bval, int scol, int colcou)
        {
            FactoryTableRow up  = ((row > 0)         ? Rows[row-1] : null);
            FactoryTableRow down= ((row < Rows.Length) ? Rows[row] : null);

            // Counts from the width of row 0. If scol is past the last column, count is negative
            // and the loop does nothing.
            int count = (Rows[0].Cells.Length-scol);
            for(int i=0;i<count && i<colcou;i++)
            {
                int col = scol + i;
                if (up   != null) up.Cells[col].Borders.Bottom = bval;
                if (down != null) down.Cells[col].Borders.Top  = bval;
            }
        }

        public void BorderRow(int row, BorderValues bval)
        {
            BorderRow(row, bval, 0, ColumnCount);
        }
        
        /// <summary>
        /// The column counterpart of BorderRow. col is a boundary from 0 to ColumnCount, and it
        /// sets Right on the cell to the left and Left on the cell to the right. For example,
        /// col=ColumnCount sets only the right edge of the last column. The number of rows is
        /// capped by rowcou and the rows left after srow.
        /// </summary>
        public void BorderColumn(int col, BorderValues bval, int srow, int rowcou)
        {
            Boolean left  = col > 0;
            Boolean right = col < ColumnCount;
            
            int count = (Rows.Length-srow);
            for(int i=0;i<count && i<rowcou;i++)
            {
                int row = srow + i;
                if (left  == true) Rows[row].Cells[col-1].Borders.Right = bval;
                if (right == true) Rows[row].Cells[col  ].Borders.Left  = bval;
            }

        }

        public void BorderColumn(int col, BorderValues bval)
        {
            BorderColumn(col, bval, 0, RowCount);
        }


        /// <summary>
        /// Marks the start cell Restart and the next cou-1 cells Continue. For example, column=1
        /// and cou=3 gives column 1 Restart and columns 2 and 3 Continue. When cou is 1, only the
        /// Restart is written. There is no bounds check, so a span running past the row end throws.
        /// </summary>
        public void HorizontalMerge(int row, int column, int cou)
        {
            Rows[row].Cells[column].Properties.HorizontalMerge = EcellMerge.Restart;
            for (int i=column+1;i<column+cou;i++) Rows[row].Cells[i].Properties.HorizontalMerge = EcellMerge.Continue;
        }

        /// <summary>
        /// Same pattern down a column: Rows[row] gets Restart, and the following cou-1 rows in that
        /// column get Continue.
        /// </summary>
        public void VerticalMerge(int row, int column, int cou)
        {
            Rows[row].Cells[column].Properties.VerticalMerge = EcellMerge.Restart;
            for(int i=row+1;i<row+cou;i++) Rows[i].Cells[column].Properties.VerticalMerge = EcellMerge.Continue;
        }
        
        /// <summary>
        /// Forces column width 800 and row height 500 on the existing rows before copying. The
        /// table must already have at least Header.CountRow + Record.CountRow rows and as many
        /// columns as the grids.
        /// </summary>
        public void CopyFromMiTable(_Mi.Table table)
        {
            this.ColumnWidth = 800;
            this.RowHeight = 500;

            CopyFromMiGrid(0, table.Header);
            // Record rows are offset by the header height. For example, with 2 header rows, record
            // row 0 lands in table row 2.
            CopyFromMiGrid(table.Header.CountRow,table.Record);
        }

        /// <summary>
        /// Copies every source cell, including cells covered by another cell's span. A span of 2 or
        /// more then writes merge markers starting at that cell.
        /// </summary>
        private void CopyFromMiGrid(int top, _Mi.Grid grid)
        {
            for (int r=0; r<grid.CountRow; r++)
            {
                for (int c=0; c<grid.CountColumn; c++)
                {
                    this.CopyFromMiCell(this[top+r, c], grid[r,c]);

                    if (grid[r,c].ColSpan >= 2) this.HorizontalMerge(top+r, c, grid[r,c].ColSpan);
                    if (grid[r,c].RowSpan >= 2) this.VerticalMerge(top+r, c, grid[r,c].RowSpan);
                }
            }
        }

        /// <summary>
        /// Appends the source text to the cell's lines and maps alignment and colors. An alignment
        /// value outside the three handled cases leaves the cell's current setting untouched.
        /// </summary>
        private void CopyFromMiCell(FactoryTableCell wcell, _Mi.Cell mcell)
        {
            wcell.Lines.AddText(mcell.Text);
            switch (mcell.VerticalAlignment)
            {
                case Symerix.Text.EverticalAlignment.Top: 
                    wcell.VerticalAlignment = TableVerticalAlignmentValues.Top; 
                    break;
                case Symerix.Text.EverticalAlignment.Center:
                    wcell.VerticalAlignment = TableVerticalAlignmentValues.Center; 
                    break;
                case Symerix.Text.EverticalAlignment.Bottom:
                    wcell.VerticalAlignment = TableVerticalAlignmentValues.Bottom; 
                    break;
            }
            
            switch(mcell.HorizontalAlignment)
            {
                case Symerix.Text.EhorizontalAlignment.Left:
                    wcell.Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Left;
                    break;
                case Symerix.Text.EhorizontalAlignment.Center:
                    wcell.Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Center;
                    break;
                case Symerix.Text.EhorizontalAlignment.Right:
                    wcell.Lines.Justifi = DocumentFormat.OpenXml.Wordprocessing.JustificationValues.Right;
                    break;
            }

            // Colors are written as "#" followed by the hex string, and only when the source color
            // has a value. Otherwise the existing fill and font color stay as they are.
            if (mcell.BackColor.HasValue)
            {
                wcell.Fill = "#"+mcell.BackColor.Value.HexString();
            }
            
            if (mcell.FontColor.HasValue)
            {
                wcell.Lines.FontColor = "#"+mcell.FontColor.Value.HexString();
            }
        }
	}

    /// <summary>
    /// Setters are public but getters are private, so the stored values are read only by IsChanged,
    /// Create and the composite setters in this class.
    /// </summary>
    public class FactoryTableBorders
    {
        public BorderValues Top
        {
            set;private get;
        }
        
        public BorderValues Left
        {
            set;private get;
        }
        
        public BorderValues Bottom
        {
            set;private get;
        }

        public BorderValues Right
        {
            set;private get;
        }

        public BorderValues InsideH
        {
            set;private get;
        }

        public BorderValues InsideV
        {
            set;private get;
        }
        
        /// <summary>
        /// Composite setter that writes the same style to all four outer edges. Inside does the
        /// same for both inner directions.
        /// </summary>
        public BorderValues Outside
        {
            set
            {
                this.Top    = value;
                this.Left   = value;
                this.Bottom = value;
                this.Right  = value;
            }
        }
        
        public BorderValues Inside
        {
            set
            {
                this.InsideH = value;
                this.InsideV = value;
            }
        }

        public UInt32Value TopSize
        {
            set;private get;
        }
        
        public UInt32Value LeftSize
        {
            set;private get;
        }

        public UInt32Value BottomSize
        {
            set;private get;
        }
        
        public UInt32Value RightSize
        {
            set;private get;
        }

        public UInt32Value InsideHSize
        {
            set;private get;
        }

        public UInt32Value InsideVSize
        {
            set;private get;
        }

        public UInt32Value OutsideSize
        {
            set
            {
                this.TopSize    = value;
                this.LeftSize   = value;
                this.BottomSize = value;
                this.RightSize  = value;
            }
        }

        public UInt32Value InsideSize
        {
            set
            {
                this.InsideHSize    = value;
                this.InsideVSize    = value;
            }
        }

        public String TopColor
        {
            set;private get;
        }
        
        public String LeftColor
        {
            set;private get;
        }
        
        public String BottomColor
        {
            set;private get;
        }
        
        public String RightColor
        {
            set;private get;
        }
        
        public String InsideHColor
        {
            set;private get;
        }
        
        public String InsideVColor
        {
            set;private get;
        }

        public String OutsideColor
        {
            set
            {
                this.TopColor    = value;
                this.LeftColor   = value;
                this.BottomColor = value;
                this.RightColor  = value;
            }
        }

        public String InsideColor
        {
            set
            {
                this.InsideHColor     = value;
                this.InsideVColor     = value;
            }
        }
        
        /// <summary>
        /// Only the edge styles count here. Changing sizes or colors while every edge is still Nil
        /// leaves this false.
        /// </summary>
        public Boolean IsChanged
        {
            get
            {
                if (Top     != BorderValues.Nil) return true;
                if (Left    != BorderValues.Nil) return true;
                if (Bottom  != BorderValues.Nil) return true;
                if (Right   != BorderValues.Nil) return true;
                if (InsideH != BorderValues.Nil) return true;
                if (InsideV != BorderValues.Nil) return true;
                return false;
            }
        }

        
        public FactoryTableBorders()
        {
            Clear();
        }

        /// <summary>
        /// Resets every edge to Nil, every size to 2 and every color to "auto". With these values
        /// Create emits an empty TableBorders and IsChanged is false.
        /// </summary>
        public void Clear()
        {
            this.Top    = BorderValues.Nil;
            this.Left   = BorderValues.Nil;
            this.Bottom = BorderValues.Nil;
            this.Right  = BorderValues.Nil;

            this.InsideH = BorderValues.Nil;
            this.InsideV = BorderValues.Nil;
            
            this.TopSize    = 2;
            this.LeftSize   = 2;
            this.BottomSize = 2;
            this.RightSize  = 2;

            this.InsideHSize = 2;
            this.InsideVSize = 2;

            this.TopColor    = "auto";
            this.LeftColor   = "auto";
            this.BottomColor = "auto";
            this.RightColor  = "auto";
            this.InsideHColor= "auto";
            this.InsideVColor= "auto";
        }
        
        /// <summary>
        /// Appends one border element for each edge that is not Nil, in the order top, left,
        /// bottom, right, inside horizontal, inside vertical. Each element carries that edge's size
        /// and color.
        /// </summary>
        public TableBorders Create()
        {
            TableBorders tb = new TableBorders();
            if (this.Top != BorderValues.Nil)
            {
                TopBorder tp = new TopBorder()
                                {Val = (EnumValue<BorderValues>)this.Top, Size = this.TopSize, Color =(StringValue)this.TopColor};
                tb.AppendChild(tp);
            }
            
            if (this.Left != BorderValues.Nil)
            {
                LeftBorder lb = new LeftBorder()
                                {Val = Left, Size = LeftSize, Color =(StringValue)LeftColor};
                tb.AppendChild(lb);
            }
            
            if (this.Bottom != BorderValues.Nil)
            {
                BottomBorder bm = new BottomBorder()
                                {Val = Bottom, Size = BottomSize, Color =(StringValue)BottomColor};
                tb.AppendChild(bm);
            }
            
            if (this.Right != BorderValues.Nil)
            {
                RightBorder rt = new RightBorder()
                                {Val = Right, Size = RightSize, Color =(StringValue)RightColor};
                tb.AppendChild(rt);
            }

            if (this.InsideH != BorderValues.Nil)
            {
                InsideHorizontalBorder ih = new InsideHorizontalBorder()
                                {Val = InsideH, Size = InsideHSize, Color =(StringValue)InsideHColor};
                tb.AppendChild(ih);
            }
             
            if (this.InsideV != BorderValues.Nil)
            {
                InsideVerticalBorder iv = new InsideVerticalBorder()
                                {Val = InsideV, Size = InsideVSize, Color =(StringValue)InsideVColor};
                tb.AppendChild(iv);
            }

            return tb;
        }

        /// <summary>
        /// Single lines throughout, with a size-5 outer frame and size-2 inner lines. SetThin
        /// differs only by making the frame size 2 as well.
        /// </summary>
        public void SetDefault()
        {
            this.Outside = BorderValues.Single;
            this.OutsideSize = 5;
            
            this.Inside = BorderValues.Single;
            this.InsideSize = 2;
        }

        public void SetThin()
        {
            this.Outside = BorderValues.Single;
            this.OutsideSize = 2;
            
            this.Inside = BorderValues.Single;
            this.InsideSize = 2;
        }
    }
    
    public class FactoryTableCell 
    {
        public FactoryTableCellLines Lines { get;private set;}
        /// <summary>
        /// Reflects only the text lines. Create decides on properties separately through
        /// Properties.IsChange.
        /// </summary>
        public Boolean IsChange
        {
            get{
                if (Lines.IsChanged) return true;
                return false;
            }
        }
        public FactoryTableCellProperties Properties{ get;private set;}
        
        public int CellWidth
        {
            set{Properties.CellWidth = value;}
        }

        public FactoryShading Shading
        {
            get{return Properties.Shading;}
        }
        
        public FactoryTableCellBorders Borders
        {
            get{return Properties.Borders;}
        }

        public EcellMerge HorizontalMerge
        {
            get{return Properties.HorizontalMerge;}
            set{ Properties.HorizontalMerge = value;}
        }

        public EcellMerge VerticalMerge
        {
            get{return Properties.VerticalMerge;}
            set{Properties.VerticalMerge = value;}
        }
        
        public TableVerticalAlignmentValues VerticalAlignment
        {
            set{ Properties.VerticalAlignment = value;}
        }

        public String Fill
        {
            set{Properties.Shading.Fill = value;}
        }

        public int LeftMargin
        {
            set{Properties.LeftMargin = value;}
        }
        public int RightMargin
        {
            set{Properties.RightMargin = value;}
        }
        public int TopMargin
        {
            set{Properties.TopMargin = value;}
        }
        public int BottomMargin
        {
            set{Properties.BottomMargin = value;}
        }

        /// <summary>
        /// Each assignment appends another text entry instead of replacing the previous one.
        /// </summary>
        public String WD
        {
            set{Lines.AddText(value);}
        }

        public DocumentFormat.OpenXml.Wordprocessing.JustificationValues Justifi
        {
            set {Lines.Justifi = value;}
        }

        public float FontSize
        {
            set{Lines.FontSize = value;}
        }

        public FactoryTableCell()
        {
            Clear();
        }

        /// <summary>
        /// Replaces both Properties and Lines with new objects. Any merge, border, shading, margin
        /// or text set earlier on this cell is dropped.
        /// </summary>
        public void Clear()
        {
            this.Properties = new FactoryTableCellProperties();
            this.Lines = new FactoryTableCellLines();
        }
        
        /// <summary>
        /// Adds the cell properties only when they report a change, then appends each line in
        /// order.
        /// </summary>
        public TableCell Create()
        {
            TableCell cell = new TableCell();
            
            if (Properties.IsChange) cell.AppendChild(Properties.Create());
            
            for(int i=0;i<Lines.Count;i++) cell.AppendChild(Lines[i].Create());

            return cell;
        }
    }
}
