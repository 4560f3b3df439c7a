/*
 * A modal dialog that lets the user pick a glide coefficient from a fixed four-row table of north-
 * and south-facing slope values and hands it back through Glide. The caller sets Glide before
 * showing the dialog. On Shown, that value is matched against the table to preselect a cell.
 * EnterCell tracks the selected cell in m_row and m_col, and UpdateForm highlights that cell and
 * enables OK only for a value cell. OK, Enter or a double-click then writes the chosen table value
 * to Glide and closes the dialog with DialogResult.OK.
 */
using System;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Windows.Forms;
using ElroRex;

namespace CalroNix.Forms
{
    public partial class FmGlide : Form
    {
        // SpreadG行列
        private const int G区分 = 0;
        private const int G地表の状況 = 1;
        private const int G北向き斜面 = 2;
        private const int G南向き斜面 = 3;
        private const int G列数 = 4;
        /// <summary>
        /// Row indices of the four categories; the same index selects the value in NORTH and SOUTH.
        /// </summary>
        private const int G1 = 0;
        private const int G2 = 1;
        private const int G3 = 2;
        private const int G4 = 3;
        private const int G行数 = 4;
        public FarPoint.Win.Spread.FpSpread SpreadG { get; set; }
        private FarPoint.Win.Spread.SheetView SheetG { get; set; }

        /// <summary>
        /// Serves as both input and result: read on Shown for preselection, and reset to this same
        /// value whenever OK is pressed without a valid selection.
        /// </summary>
        public double Glide { get; set; } = -1.71e+308;

        /// <summary>
        /// A value of -1 in both fields means no value cell is selected, which keeps OK disabled.
        /// </summary>
        private int m_col = -1;
        private int m_row = -1;
        /// <summary>
        /// Stays false until the constructor finishes, so Resize events raised while
        /// InitializeComponent sizes the form do no layout.
        /// </summary>
        private bool m_initFlg;
        /// <summary>
        /// Values for north-facing slopes by row; SOUTH holds the same for south-facing slopes, and
        /// MakeHeader shows both in the grid.
        /// </summary>
        private static double[] NORTH = new double[] { 1.2, 1.6, 2.0, 2.6 };
        private static double[] SOUTH = new double[] { 1.3, 1.8, 2.4, 3.2 };

        public FmGlide()
        {
            InitializeComponent();
            SpreadG = fpSpreadGlide;
            UiUtil.InitSpread(SpreadG);
            SheetG = SpreadG.ActiveSheet;
            SheetG.ColumnCount = G列数;
            SheetG.RowCount = G行数;
            // Two header rows let the coefficient title span both slope columns above the separate
            // north and south labels.
            SheetG.ColumnHeader.RowCount = 2;
            SpreadG.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            SpreadG.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            SpreadG.ButtonDrawMode = ButtonDrawModes.None;
            MakeHeader(SheetG);

            m_initFlg = true;
        }

        private void FmGlide_Shown(object sender, EventArgs e)
        {
            FmGlide_Resize(sender, e);

            // デフォルト選択
            var v = PmFence.N.Normalize(Glide);
            // North is checked before south in each row, so for Glide 1.8 the loop selects row 1
            // in the south column. If nothing matches, the selection stays at -1 and OK starts
            // disabled.
            for (int i = 0; i < 4; i++)
            {
                if (NORTH[i] == v)
                {
                    m_row = i;
                    m_col = G北向き斜面;
                    break;
                }
                if (SOUTH[i] == v)
                {
                    m_row = i;
                    m_col = G南向き斜面;
                    break;
                }
            }
            // Called even when nothing matched, so every value cell gets its selectable colour on
            // first display.
            UpdateForm();
        }

        private void FmGlide_Resize(object sender, EventArgs e)
        {
            if (!m_initFlg)
            {
                return;
            }

            // Form右下ボタン類
            panelBottom.Left = 0;
            // The layout stacks from the bottom up: the button panel, then the message panel above
            // it, and the grid fills what remains.
            panelBottom.Top = this.ClientSize.Height - panelBottom.Height;
            panelBottom.Width = this.ClientSize.Width;
            buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
            buttonOk.Left = buttonCancel.Left - buttonOk.Width - AppConst.UiSpaceInterButton;

            // Form下部のメッセージ
            panelMessage.Left = fpSpreadGlide.Left;
            panelMessage.Top = this.ClientSize.Height - panelBottom.Height - panelMessage.Height;
            panelMessage.Width = this.ClientSize.Width;

            // Formほぼ一杯のSpread
            fpSpreadGlide.Width = this.ClientSize.Width - fpSpreadGlide.Left - AppConst.UiSpaceRight;
            // With the designer's client height of 302, the spread at top 27, the bottom panel at
            // 40 and the message panel at 97, the grid height is 302-27-40-97-UiSpaceBottom =
            // 138-UiSpaceBottom.
            fpSpreadGlide.Height = this.ClientSize.Height - fpSpreadGlide.Top - panelBottom.Height - panelMessage.Height - AppConst.UiSpaceBottom;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Enter and double-click call this handler directly, bypassing the button's disabled
            // state, so this check stops them when no value cell is selected.
            if (!buttonOk.Enabled)
            {
                return;
            }

            // 入力チェックNG
            Glide = -1.71e+308;
            // Resetting Glide before the check means a caller never sees a stale value after a
            // rejected OK.
            if (!isValidSelect(m_row, m_col))
            {
                return;
            }
            // For example, row 1 and column 3 give SOUTH[1] = 1.8.
            if (m_col == G北向き斜面)
            {
                Glide = NORTH[m_row];
            }
            else if (m_col == G南向き斜面)
            {
                Glide = SOUTH[m_row];
            }

            DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void fpSpreadGlide_EnterCell(object sender, EnterCellEventArgs e)
        {
            var row = e.Row;
            var col = e.Column;

            // Clicking the category or description column clears the selection instead of leaving
            // the previous cell chosen.
            if (isValidSelect(row, col))
            {
                m_row = row;
                m_col = col;
            }
            else
            {
                m_row = -1;
                m_col = -1;
            }
            UpdateForm();
        }

        private void fpSpreadGlide_KeyDown(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;

            if (key == Keys.Enter)
            {
                buttonOk_Click(this, e);
            }
        }

        private void fpSpreadGlide_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            // Only closes the dialog when the double-clicked cell is a value cell, because of the
            // Enabled check in buttonOk_Click.
            buttonOk_Click(this, e);
        }

        private void UpdateForm()
        {
            // 背景色UPDATE
            for (int r = 0; r < 4; r++)
            {
                // Only the two value columns are recoloured; the category and description columns
                // keep the colour set in MakeHeader.
                for (int c = G北向き斜面; c <= G南向き斜面; c++)
                {
                    SheetG.Cells[r, c].BackColor = (r == m_row && c == m_col) ? AppConst.ColorCellBackDoubleClick : AppConst.ColorCellBackSelectable;
                }
            }

            // OKボタン
            buttonOk.Enabled = isValidSelect(m_row, m_col);
        }

        private bool isValidSelect(int row, int col)
        {
            // Valid cells are rows 0 to 3 in columns 2 and 3; for example, (2, 1) is rejected
            // because column 1 holds the description text.
            if (row < 0 || row > 3 || col < G北向き斜面 || col > G南向き斜面)
            {
                return false;
            }
            return true;
        }

        private void MakeHeader(FarPoint.Win.Spread.SheetView sheet)
        {
            int c = 0;
            sheet.ColumnHeader.Columns[c].Width = 40f;
            sheet.ColumnHeader.Cells[0, c].Value = "区分";
            sheet.ColumnHeader.Cells[0, c].RowSpan = 2;
            sheet.Columns[c].CellType = new TextCellType();
            sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
            sheet.Cells[G1, c].Value = "Ⅰ";
            sheet.Cells[G2, c].Value = "Ⅱ";
            sheet.Cells[G3, c].Value = "Ⅲ";
            sheet.Cells[G4, c].Value = "Ⅳ";

            c++;
            sheet.ColumnHeader.Columns[c].Width = 470f;
            sheet.ColumnHeader.Cells[0, c].Value = "地表の状況";
            sheet.ColumnHeader.Cells[0, c].RowSpan = 2;
            sheet.Columns[c].CellType = new TextCellType() { WordWrap = true };
            sheet.Cells[G1, c].Value = "玉石(30cmφ以上)の斜面、大岩の凹凸面";
            sheet.Cells[G2, c].Value = "れき(30cmφ以下)の斜面、丈1m以上のかん木地、50cm以上の凹凸地面";
            sheet.Cells[G3, c].Value = "小さいかん木地、50cm以下の凹凸地面、草地";
            sheet.Cells[G4, c].Value = "平滑岩盤、葉の長い草地、湿地";

            // Setting the column explicitly here makes the header and values line up with the
            // column indices that isValidSelect and buttonOk_Click check.
            c = G北向き斜面;
            sheet.ColumnHeader.Columns[c].Width = 80f;
            sheet.ColumnHeader.Cells[0, c].Value = "グライド係数(N)の値";
            // Because this cell spans into column 3, only the second header row is set for the
            // south column below.
            sheet.ColumnHeader.Cells[0, c].ColumnSpan = 2;
            sheet.ColumnHeader.Cells[1, c].Value = "北向斜面";
            sheet.Columns[c].CellType = new NumberCellType();
            sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
            sheet.Cells[G1, c].Value = NORTH[G1];
            sheet.Cells[G2, c].Value = NORTH[G2];
            sheet.Cells[G3, c].Value = NORTH[G3];
            sheet.Cells[G4, c].Value = NORTH[G4];
            c = G南向き斜面;
            sheet.ColumnHeader.Columns[c].Width = 80f;
            sheet.ColumnHeader.Cells[1, c].Value = "南向斜面";
            sheet.Columns[c].CellType = new NumberCellType();
            sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
            sheet.Cells[G1, c].Value = SOUTH[G1];
            sheet.Cells[G2, c].Value = SOUTH[G2];
            sheet.Cells[G3, c].Value = SOUTH[G3];
            sheet.Cells[G4, c].Value = SOUTH[G4];
            for (int i = 0; i < sheet.Rows.Count; i++)
            {
                sheet.Columns[i].Locked = true;   // 入力不可はこれだけでできる
                sheet.Columns[i].BackColor = AppConst.ColorCellBackDecision;
            }
        }
    }
}
