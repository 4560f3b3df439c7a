/*
 * Shows a read-only, four-column table of the formulas for the size-effect factors Sc, Sq and Sr,
 * and offers only a close button. The constructor fills the spread sheet from the TABLE array, one
 * row per factor, and locks every row through UiUtil.SetCellStat. After that the handlers only
 * keep the bottom panel and button in place. The form returns nothing but DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;

namespace CalroNix.Forms
{
    /// <summary>
    /// 寸法効果に関する補正係数 Sc,Sq,Sr の算定式の説明
    /// </summary>
    public partial class FmScSqSr : Form
    {
        /// <summary>
        /// Column indexes into both the sheet and each TABLE row, so C列数 must equal TABLE's second
        /// dimension, which is 4.
        /// </summary>
        private const int C係数 = 0;
        private const int C算定式 = 1;
        private const int C基準化 = 2;
        private const int C範囲 = 3;
        private const int C列数 = 4;

        /// <summary>
        /// The row count of the sheet comes from this array's first dimension, so adding a row here
        /// adds a sheet row with no other change.
        /// </summary>
        private static readonly string[,] TABLE =
        {
            { "Sc", "(c*)^(-1/3)", "c* ＝ c / c0　(c0 ＝ 10 kN/m2)", "1 ≦ c* ≦ 10" },
            { "Sq", "(q*)^(-1/3)", "q* ＝ q / q0　(q0 ＝ 10 kN/m2)", "1 ≦ q* ≦ 10" },
            { "Sr", "(B*)^(-1/3)", "B* ＝ B' / B0　(B0 ＝ 1.0 m)", "1 ≦ B*" },
        };

        private bool m_initFlg;

        private FpSpread SpreadF { get; set; }
        private SheetView SheetF { get; set; }

        /// <summary>コンストラクタ</summary>
        public FmScSqSr()
        {
            InitializeComponent();
            SpreadF = fpSpread;
            // Runs UiUtil.InitSpread on the spread before the column count, headers and widths are
            // set here.
            UiUtil.InitSpread(SpreadF);
            SheetF = fpSpread_Sheet1;
            SheetF.ColumnCount = C列数;
            SheetF.RowCount = TABLE.GetLength(0);
            SheetF.ColumnHeader.Cells[0, C係数].Text = "係数";
            SheetF.ColumnHeader.Cells[0, C算定式].Text = "算定式";
            SheetF.ColumnHeader.Cells[0, C基準化].Text = "基準化した値";
            SheetF.ColumnHeader.Cells[0, C範囲].Text = "適用範囲";
            SheetF.Columns[C係数].Width = 50;
            SheetF.Columns[C算定式].Width = 100;
            SheetF.Columns[C基準化].Width = 220;
            SheetF.Columns[C範囲].Width = 110;
            for (int r = 0; r < TABLE.GetLength(0); r++)
            {
                for (int c = 0; c < C列数; c++)
                {
                    SheetF.Cells[r, c].Text = TABLE[r, c];
                }
                // Locks the whole row after its text is written, so the table cannot be edited.
                UiUtil.SetCellStat(SheetF.Rows[r], EcellStat.Lock);
            }
            // Set last, so the Resize handler does nothing until the sheet is fully built.
            m_initFlg = true;
        }

        private void FmScSqSr_Shown(object sender, EventArgs e)
        {
            FmScSqSr_Resize(sender, e);
        }

        private void FmScSqSr_Resize(object sender, EventArgs e)
        {
            if (m_initFlg == false) { return; }
            panelBottom.Left = 0;
            panelBottom.Top = this.ClientSize.Height - panelBottom.Height;
            panelBottom.Width = this.ClientSize.Width;
            // Only Cancel is positioned, because this form has no OK button.
            buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
