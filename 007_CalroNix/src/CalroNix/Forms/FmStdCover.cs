/*
 * Offers a fixed choice among three wire-net and wire-rope combinations in a read-only grid and
 * reports the chosen one through SelectNo. The constructor sizes the sheet to three rows by five
 * columns and fills it through MakeHeader. On Shown, the buttons are laid out and UpdateForm
 * paints the initial state. Entering a cell in one of the three combination columns sets SelectNo
 * and repaints the grid. The OK button, the Enter key or a double-click then closes the dialog
 * with DialogResult.OK.
 */
using FarPoint.Win.Spread;
using ElroRex;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace CalroNix.Forms
{
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public partial class FmStdCover : Form
    {
        /// <summary>
        /// Column indices: two label columns, then one column per combination. C列数 must stay one
        /// past the last index because the constructor uses it as the column count.
        /// </summary>
        private const int C部材1 = 0;
        private const int C部材2 = 1;
        private const int C組合1 = 2;
        private const int C組合2 = 3;
        private const int C組合3 = 4;
        private const int C列数 = 5;
        /// <summary>
        /// Row indices for the three parts shown in each combination; R行数 becomes the sheet's row
        /// count.
        /// </summary>
        private const int R金網 = 0;
        private const int Rワイヤ主 = 1;
        private const int Rワイヤ補助 = 2;
        private const int R行数 = 3;

        /// <summary>
        /// Set only at the end of the constructor, so Resize skips layout until setup is complete,
        /// since it can fire while InitializeComponent sets ClientSize.
        /// </summary>
        private bool m_initFlg;

        public FmStdCover()
        {
            InitializeComponent();
            SpreadM = fpSpreadS;
            UiUtil.InitSpread(SpreadM);
            SheetM = SpreadM.ActiveSheet;
            SheetM.ColumnCount = C列数;
            SheetM.RowCount = R行数;
            SpreadM.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            SpreadM.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            SpreadM.ButtonDrawMode = FarPoint.Win.Spread.ButtonDrawModes.None;
            MakeHeader(SheetM);
            m_initFlg = true;
        }

        public FarPoint.Win.Spread.FpSpread SpreadM { get; set; }
        private SheetView SheetM { get; set; }

        /// <summary>
        /// Index of the chosen combination, 0 for column C組合1 up to 2 for C組合3. The setter clamps
        /// any value into 0..3, so once assigned it never returns to the initial -1.
        /// </summary>
        public int SelectNo
        {
            get { return m_SelectNo; }
            set
            {
                m_SelectNo = value;
                if (m_SelectNo < 0) { m_SelectNo = 0; }
                if (m_SelectNo > 3) { m_SelectNo = 3; }
            }
        }
        /// <summary>
        /// Starts at -1 so UpdateForm keeps OK disabled and highlights no column until a
        /// combination cell is entered or the caller assigns SelectNo before showing.
        /// </summary>
        int m_SelectNo = -1;

        /// <summary>
        /// Lays the form out explicitly once it is visible, then paints the highlight for the
        /// current SelectNo.
        /// </summary>
        private void FmStdCover_Shown(object sender, EventArgs e)
        {
            FmStdCover_Resize(sender, e);
            UpdateForm();
        }

        private void FmStdCover_Resize(object sender, EventArgs e)
        {
            if (!m_initFlg) { return; }
            // Docks the button panel across the bottom edge and right-aligns Cancel, with OK to
            // its left, using AppConst.UiSpaceInterButton as the gap. With the 584×168 client area
            // the panel gets Top 128 and Width 584, and Cancel's Left is 584 - 96 - gap.
            panelBottom.Left = 0;
            panelBottom.Top = ClientSize.Height - panelBottom.Height;
            panelBottom.Width = ClientSize.Width;
            //
            buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
            buttonOk.Left = buttonCancel.Left - buttonOk.Width - AppConst.UiSpaceInterButton;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void fpSpreadS_Enter(object sender, EventArgs e)
        {
            SpreadM.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
        }

        private void fpSpreadS_Leave(object sender, EventArgs e)
        {
            SpreadM.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
        }

        /// <summary>
        /// Label columns fall through the switch and leave SelectNo unchanged, but the grid is
        /// still repainted.
        /// </summary>
        private void fpSpreadS_EnterCell(object sender, FarPoint.Win.Spread.EnterCellEventArgs e)
        {
            var activeCell = SheetM.ActiveCell;
            if (activeCell == null) { return; }
            switch (activeCell.Column.Index)
            {
                case C組合1: SelectNo = 0; break;
                case C組合2: SelectNo = 1; break;
                case C組合3: SelectNo = 2; break;
            }
            UpdateForm();
        }

        /// <summary>
        /// Column-header double-clicks are ignored; any other double-click takes the same path as
        /// the OK button.
        /// </summary>
        private void fpSpreadS_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            if (e.ColumnHeader) { return; }
            buttonOk_Click(sender, e);
        }

        private void fpSpreadS_KeyDown(object sender, KeyEventArgs e)
        {
            var keyCode = e.KeyCode;
            switch (keyCode)
            {
                // Enter confirms through the OK handler; all other keys are left to the grid.
                case Keys.Enter: buttonOk_Click(this, e); break;
            }
        }

        private void UpdateForm()
        {
            // Becomes enabled as soon as SelectNo is assigned anything, because the setter never
            // stores a negative.
            buttonOk.Enabled = SelectNo >= 0;
            //
            for (int i = C組合1; i <= C組合3; i++)
            {
                // Converts the sheet column to a combination index. For example, with SelectNo 1
                // only column 3 (C組合2) gets the selection colour, and columns 2 and 4 get the
                // normal colour.
                bool selF = (i - C組合1) == SelectNo;
                SheetM.Cells[0, i].BackColor = selF ? AppConst.ColorCellBackSelect : AppConst.ColorCellBackDecision;
                SheetM.Cells[1, i].BackColor = selF ? AppConst.ColorCellBackSelect : AppConst.ColorCellBackDecision;
                SheetM.Cells[2, i].BackColor = selF ? AppConst.ColorCellBackSelect : AppConst.ColorCellBackDecision;
            }
        }

        /// <summary>
        /// Writes the headers, row labels and fixed text of the three combinations. Nothing is
        /// loaded from data, so adding a combination means changing the constants, this method and
        /// the UpdateForm loop together.
        /// </summary>
        private void MakeHeader(FarPoint.Win.Spread.SheetView sheet)
        {
            //列ヘッダつくり
            int c = 0;
            sheet.ColumnHeader.Columns[c].Width = 105;
            sheet.ColumnHeader.Cells[R金網, c].Value = "部位";
            // The first header cell spans both label columns, so column 1 gets no header text of
            // its own.
            sheet.ColumnHeader.Cells[R金網, c].ColumnSpan = 2;
            sheet.Columns[c].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            sheet.Cells[R金網, c].Value = "金網";
            sheet.Cells[R金網, c + 1].Value = "素線径";
            sheet.Cells[Rワイヤ主, c].Value = "ワイヤロープ";
            // The wire-rope label covers both rope rows, and column 1 names the main rope and the
            // auxiliary rope.
            sheet.Cells[Rワイヤ主, c].RowSpan = 2;
            sheet.Cells[Rワイヤ主, c + 1].Value = "主ロープ";
            sheet.Cells[Rワイヤ補助, c + 1].Value = "補助ロープ";
            //
            c = 1;
            sheet.ColumnHeader.Columns[c].Width = 95;
            sheet.Columns[c].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            //
            c = C組合1;
            sheet.ColumnHeader.Cells[R金網, c].Value = "組合せ1";
            sheet.ColumnHeader.Columns[c].Width = 120;
            sheet.Columns[c].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            sheet.Cells[R金網, c].Value = "線径3.2mm";
            sheet.Cells[Rワイヤ主, c].Value = "3×7 G/O 16φ";
            sheet.Cells[Rワイヤ補助, c].Value = "3×7 G/O 12φ";
            //
            c = C組合2;
            sheet.ColumnHeader.Cells[R金網, c].Value = "組合せ2";
            sheet.ColumnHeader.Columns[c].Width = 120;
            sheet.Columns[c].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            sheet.Cells[R金網, c].Value = "線径4.0mm";
            sheet.Cells[Rワイヤ主, c].Value = "3×7 G/O 16φ";
            sheet.Cells[Rワイヤ補助, c].Value = "3×7 G/O 12φ";
            //
            c = C組合3;
            sheet.ColumnHeader.Cells[R金網, c].Value = "組合せ3";
            sheet.ColumnHeader.Columns[c].Width = 120;
            sheet.Columns[c].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            sheet.Cells[R金網, c].Value = "線径2.6mm";
            sheet.Cells[Rワイヤ主, c].Value = "3×7 G/O 12φ";
            sheet.Cells[Rワイヤ補助, c].Value = "3×7 G/O 12φ";
            //
            for (int r = R金網; r <= Rワイヤ補助; r++)
            {
                UiUtil.SetCellStat(sheet.Cells[r, C部材1], EcellStat.LockFocusHeader);
                UiUtil.SetCellStat(sheet.Cells[r, C部材2], EcellStat.LockFocusHeader);
                sheet.Cells[r, C組合1].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                sheet.Cells[r, C組合2].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                sheet.Cells[r, C組合3].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            }
        }

    }
}
