/*
 * Shows a two-row table of reference unit weights and lets the user pick one. The constructor
 * fills the sheet from the parallel arrays MATERIAL and GAMMA. On Shown, the row whose GAMMA
 * exactly equals the incoming Gamma is preselected, or no row if none matches. Entering a cell or
 * double-clicking a row moves m_row, UpdateForm recolours the rows and enables OK only while a row
 * is selected, and OK copies GAMMA[m_row] into Gamma.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;

namespace CalroNix.Forms
{
    /// <summary>
    /// コンクリートの単位体積重量γcの参考値から選択
    /// </summary>
    public partial class FmGammaC : Form
    {
        private const int C材料 = 0;
        private const int Cγ = 1;
        private const int C列数 = 2;

        /// <summary>
        /// MATERIAL and GAMMA are matched by index, and R行数 takes the row count from GAMMA, so both
        /// arrays must keep the same length.
        /// </summary>
        private static readonly string[] MATERIAL = { "鉄筋コンクリート", "無筋コンクリート" };
        private static readonly double[] GAMMA = { 24.5, 23.0 };
        private static int R行数 => GAMMA.Length;

        private bool m_initFlg;
        /// <summary>
        /// -1 means no row is selected; it disables OK and makes buttonOk_Click return without
        /// setting Gamma.
        /// </summary>
        private int m_row = -1;

        /// <summary>単位体積重量γc(kN/m3)</summary>
        public double Gamma { get; set; } = -1.71e+308;

        private FpSpread SpreadF { get; set; }
        private SheetView SheetF { get; set; }

        /// <summary>コンストラクタ</summary>
        public FmGammaC()
        {
            InitializeComponent();
            SpreadF = fpSpread;
            UiUtil.InitSpread(SpreadF);
            SheetF = fpSpread_Sheet1;
            SheetF.ColumnCount = C列数;
            SheetF.RowCount = R行数;
            SheetF.ColumnHeader.Cells[0, C材料].Text = "材料";
            SheetF.ColumnHeader.Cells[0, Cγ].Text = "単位体積重量(kN/m3)";
            SheetF.Columns[C材料].Width = 150;
            SheetF.Columns[Cγ].Width = 150;
            for (int r = 0; r < R行数; r++)
            {
                SheetF.Cells[r, C材料].Text = MATERIAL[r];
                SheetF.Cells[r, Cγ].Text = GAMMA[r].ToString("F1");
            }
            m_initFlg = true;
        }

        private void FmGammaC_Shown(object sender, EventArgs e)
        {
            FmGammaC_Resize(sender, e);
            // Array.IndexOf compares doubles exactly, so 24.5 selects row 0 while 24.4 or the
            // initial default gives -1 and no selection.
            m_row = Array.IndexOf(GAMMA, Gamma);
            UpdateForm();
        }

        private void FmGammaC_Resize(object sender, EventArgs e)
        {
            if (m_initFlg == false) { return; }
            panelBottom.Left = 0;
            panelBottom.Top = this.ClientSize.Height - panelBottom.Height;
            panelBottom.Width = this.ClientSize.Width;
            buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
            buttonOk.Left = buttonCancel.Left - buttonOk.Width - AppConst.UiSpaceInterButton;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (m_row < 0) { return; }
            Gamma = GAMMA[m_row];
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void fpSpread_EnterCell(object sender, EnterCellEventArgs e)
        {
            // Rows outside 0 to R行数-1 are ignored, so m_row always indexes GAMMA or stays as it
            // was.
            if (e.Row < 0 || e.Row >= R行数) { return; }
            m_row = e.Row;
            UpdateForm();
        }

        private void fpSpread_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            if (e.Row < 0 || e.Row >= R行数) { return; }
            m_row = e.Row;
            // A double-click commits at once by reusing the OK handler, and because m_row is
            // already set its guard passes.
            buttonOk_Click(sender, e);
        }

        /// <summary>選択行の色付け</summary>
        private void UpdateForm()
        {
            for (int r = 0; r < R行数; r++)
            {
                UiUtil.SetCellStat(SheetF.Rows[r], r == m_row ? EcellStat.Selected : EcellStat.Selectable);
            }
            buttonOk.Enabled = m_row >= 0;
        }
    }
}
