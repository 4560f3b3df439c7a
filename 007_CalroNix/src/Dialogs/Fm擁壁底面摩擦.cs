/*
 * Dialog that lets the user pick a base friction coefficient μ and adhesion CB from a fixed
 * reference table shown in a spread sheet. The parallel arrays GROUND, STATE, MU and CB hold one
 * table row per index and fill the sheet in the constructor. Shown highlights the row whose μ
 * equals the incoming Mu. Entering a cell moves the selection, double-clicking confirms it, and OK
 * copies that row's μ and CB into Mu and Cb for the caller.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace CalroNix.Forms
{
    /// <summary>
    /// 擁壁底面と支持地盤との間の摩擦係数μ・付着力CBの参考値から選択
    /// </summary>
    public partial class Fm擁壁底面摩擦 : Form
    {
        /// <summary>
        /// Sheet column indices; C列数 is their count and sets the sheet width.
        /// </summary>
        private const int C地盤 = 0;
        private const int C状態 = 1;
        private const int Cμ = 2;
        private const int CCB = 3;
        private const int C列数 = 4;

        // 支持地盤の種類と摩擦係数(付着力は考慮しない)
        private static readonly string[] GROUND = { "岩盤", "岩盤", "礫層", "砂質地盤", "粘性土地盤" };
        private static readonly string[] STATE = { "亀裂が少ない", "亀裂が多い", "密なもの", "密なもの", "非常に堅いもの" };
        private static readonly double[] MU = { 0.7, 0.6, 0.6, 0.6, 0.5 };
        private static readonly double[] CB = { 0, 0, 0, 0, 0 };
        /// <summary>
        /// The row count comes from MU, so the other three arrays must have at least as many
        /// entries.
        /// </summary>
        private static int R行数 => MU.Length;

        private bool m_initFlg;
        /// <summary>
        /// Index of the selected table row, or -1 when no row is selected; while it is negative, OK
        /// is disabled and does nothing.
        /// </summary>
        private int m_row = -1;

        /// <summary>摩擦係数μ</summary>
        public double Mu { get; set; } = -1.71e+308;

        /// <summary>付着力CB(kN/m2)</summary>
        public double Cb { get; set; } = -1.71e+308;

        private FpSpread SpreadF { get; set; }
        private SheetView SheetF { get; set; }

        /// <summary>コンストラクタ</summary>
        public Fm擁壁底面摩擦()
        {
            InitializeComponent();
            SpreadF = fpSpread;
            UiUtil.InitSpread(SpreadF);
            SheetF = fpSpread_Sheet1;
            SheetF.ColumnCount = C列数;
            SheetF.RowCount = R行数;
            MakeHeader(SheetF);
            m_initFlg = true;
        }

        private void Fm擁壁底面摩擦_Shown(object sender, EventArgs e)
        {
            Fm擁壁底面摩擦_Resize(sender, e);
            // This is an exact double match against MU, so a Mu that is not in the table leaves no
            // row selected. MU holds 0.6 three times and IndexOf returns the first, so Mu = 0.6
            // highlights row 2 rather than row 3 or 4.
            m_row = Array.IndexOf(MU, Mu);
            UpdateForm();
        }

        private void Fm擁壁底面摩擦_Resize(object sender, EventArgs e)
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
            Mu = MU[m_row];
            Cb = CB[m_row];
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void fpSpread_EnterCell(object sender, EnterCellEventArgs e)
        {
            // Rows outside the table are ignored so that m_row stays a valid index into the
            // arrays.
            if (e.Row < 0 || e.Row >= R行数) { return; }
            m_row = e.Row;
            UpdateForm();
        }

        private void fpSpread_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            if (e.Row < 0 || e.Row >= R行数) { return; }
            m_row = e.Row;
            // Reuses the OK handler, so a double-click selects and confirms in one step.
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

        private void MakeHeader(SheetView sheet)
        {
            sheet.ColumnHeader.Cells[0, C地盤].Text = "支持地盤の種類";
            sheet.ColumnHeader.Cells[0, C状態].Text = "状態";
            sheet.ColumnHeader.Cells[0, Cμ].Text = "摩擦係数μ";
            sheet.ColumnHeader.Cells[0, CCB].Text = "付着力CB(kN/m2)";
            sheet.Columns[C地盤].Width = 110;
            sheet.Columns[C状態].Width = 120;
            sheet.Columns[Cμ].Width = 90;
            sheet.Columns[CCB].Width = 130;
            for (int r = 0; r < R行数; r++)
            {
                sheet.Cells[r, C地盤].Text = GROUND[r];
                sheet.Cells[r, C状態].Text = STATE[r];
                sheet.Cells[r, Cμ].Text = MU[r].ToString("F1");
                sheet.Cells[r, CCB].Text = CB[r].ToString("F0");
            }
        }
    }
}
