/*
 * Shows a fixed table of standard member combinations for a pocket-type rockfall net and lets the
 * user pick one row, which is returned as SelectNo. The constructor fills a FarPoint sheet from
 * STD, using the C constants as column indexes and the STD row order as row numbers. Entering or
 * double-clicking a cell sets SelectNo to that row. UpdateForm then recolors the rows and enables
 * OK only once a row is chosen.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;

namespace CalroNix.Forms
{
    /// <summary>
    /// ポケット式落石防護網　標準の部材組合せから選択
    /// </summary>
    public partial class FmStdPocket : Form
    {
        /// <summary>
        /// These are column indexes into both STD and the sheet, and C列数 must equal STD's second
        /// dimension so that the fill loop covers the array exactly.
        /// </summary>
        private const int C金網 = 0;
        private const int C横ロープ = 1;
        private const int C吊ロープ = 2;
        private const int C横補強ロープ = 3;
        private const int C列数 = 4;

        // 標準の組合せ(No順)
        private static readonly string[,] STD =
        {
            { "線径3.2mm", "3×7 G/O 14φ", "3×7 G/O 14φ", "3×7 G/O 12φ" },
            { "線径4.0mm", "3×7 G/O 16φ", "3×7 G/O 16φ", "3×7 G/O 12φ" },
            { "線径5.0mm", "3×7 G/O 18φ", "3×7 G/O 18φ", "3×7 G/O 14φ" },
        };
        /// <summary>
        /// The row count follows STD, so adding a row to the table adds a sheet row and a
        /// selectable No with no other change.
        /// </summary>
        private static int R行数 => STD.GetLength(0);

        private bool m_initFlg;

        /// <summary>選択した組合せNo(0～)　未選択は-1</summary>
        public int SelectNo { get; private set; } = -1;

        private FpSpread SpreadF { get; set; }
        private SheetView SheetF { get; set; }

        /// <summary>コンストラクタ</summary>
        public FmStdPocket()
        {
            InitializeComponent();
            SpreadF = fpSpread;
            UiUtil.InitSpread(SpreadF);
            SheetF = fpSpread_Sheet1;
            SheetF.ColumnCount = C列数;
            SheetF.RowCount = R行数;
            SheetF.ColumnHeader.Cells[0, C金網].Text = "金網";
            SheetF.ColumnHeader.Cells[0, C横ロープ].Text = "横ロープ";
            SheetF.ColumnHeader.Cells[0, C吊ロープ].Text = "吊ロープ";
            SheetF.ColumnHeader.Cells[0, C横補強ロープ].Text = "横補強ロープ";
            for (int c = 0; c < C列数; c++)
            {
                SheetF.Columns[c].Width = 110;
                for (int r = 0; r < R行数; r++)
                {
                    SheetF.Cells[r, c].Text = STD[r, c];
                }
            }
            // Set last so that Resize events raised while the form is being built skip the layout
            // code.
            m_initFlg = true;
        }

        private void FmStdPocket_Shown(object sender, EventArgs e)
        {
            // Layout runs first, then UpdateForm marks every row selectable and disables OK,
            // because SelectNo is still -1.
            FmStdPocket_Resize(sender, e);
            UpdateForm();
        }

        private void FmStdPocket_Resize(object sender, EventArgs e)
        {
            if (m_initFlg == false) { return; }
            panelBottom.Left = 0;
            // Pins the button panel to the bottom edge; for a client 200 high and a panel 40 high,
            // Top becomes 160, and the buttons are then placed right to left from the panel's
            // right edge.
            panelBottom.Top = this.ClientSize.Height - panelBottom.Height;
            panelBottom.Width = this.ClientSize.Width;
            buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
            buttonOk.Left = buttonCancel.Left - buttonOk.Width - AppConst.UiSpaceInterButton;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // With no row chosen the dialog stays open; otherwise setting DialogResult closes the
            // modal form.
            if (SelectNo < 0) { return; }
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void fpSpread_EnterCell(object sender, EnterCellEventArgs e)
        {
            // Header and out-of-range rows are ignored, so SelectNo only ever holds -1 or a valid
            // STD row index.
            if (e.Row < 0 || e.Row >= R行数) { return; }
            SelectNo = e.Row;
            UpdateForm();
        }

        private void fpSpread_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            if (e.Row < 0 || e.Row >= R行数) { return; }
            SelectNo = e.Row;
            // Reuses the OK path, so a double-click both selects the row and closes the dialog.
            buttonOk_Click(sender, e);
        }

        /// <summary>選択行の色付け</summary>
        private void UpdateForm()
        {
            for (int r = 0; r < R行数; r++)
            {
                // The chosen row is shown as selected and every other row as selectable, so only
                // one row is highlighted at a time.
                UiUtil.SetCellStat(SheetF.Rows[r], r == SelectNo ? EcellStat.Selected : EcellStat.Selectable);
            }
            buttonOk.Enabled = SelectNo >= 0;
        }
    }
}
