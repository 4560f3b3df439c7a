/*
 * Computes the snow creep coefficient K = c × sin 2θs from a slope angle and a snow unit weight.
 * The coefficient c is interpolated linearly from a fixed density table, which the spread also
 * shows read-only. Shown copies the caller's θs and γss into the text boxes. Each Leave recomputes
 * K for the label and the OK button's enabled state. OK recomputes K, stores it and closes.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using ElroRex;
using Symerix;

namespace CalroNix.Forms
{
    /// <summary>
    /// クリープ係数 K の算定
    /// K ＝ c × sin2θs　(c：積雪密度による係数、θs：斜面勾配)
    /// </summary>
    public partial class FmCreep : Form
    {
        private const int C密度 = 0;
        private const int C単位重量 = 1;
        private const int C係数 = 2;
        private const int C列数 = 3;

        // 積雪密度(t/m3)と係数c　中間値は直線補間
        private static readonly double[] RHO = { 0.20, 0.30, 0.40, 0.50, 0.55, 0.60 };
        /// <summary>
        /// RHO and COEF are paired by index, so both need the same length, and RHO must ascend for
        /// Coef's search.
        /// </summary>
        private static readonly double[] COEF = { 0.70, 0.76, 0.83, 0.92, 0.97, 1.05 };
        private const double G = 9.8;

        /// <summary>
        /// Set last in the constructor so FmCreep_Resize does no layout before the controls and
        /// table exist.
        /// </summary>
        private bool m_initFlg;

        /// <summary>斜面勾配θs(度)</summary>
        public double θs { get; set; } = -1.71e+308;

        /// <summary>雪の単位体積重量γs(kN/m3)</summary>
        public double γss { get; set; } = -1.71e+308;

        /// <summary>クリープ係数K</summary>
        public double K { get; private set; } = -1.71e+308;

        private FpSpread SpreadF { get; set; }
        private SheetView SheetF { get; set; }

        /// <summary>コンストラクタ</summary>
        public FmCreep()
        {
            InitializeComponent();
            SpreadF = fpSpread;
            UiUtil.InitSpread(SpreadF);
            SheetF = fpSpread_Sheet1;
            SheetF.ColumnCount = C列数;
            SheetF.RowCount = RHO.Length;
            SheetF.ColumnHeader.Cells[0, C密度].Text = "積雪密度(t/m3)";
            SheetF.ColumnHeader.Cells[0, C単位重量].Text = "単位体積重量(kN/m3)";
            SheetF.ColumnHeader.Cells[0, C係数].Text = "係数 c";
            SheetF.Columns[C密度].Width = 130;
            SheetF.Columns[C単位重量].Width = 170;
            SheetF.Columns[C係数].Width = 80;
            for (int r = 0; r < RHO.Length; r++)
            {
                SheetF.Cells[r, C密度].Text = RHO[r].ToString("F2");
                SheetF.Cells[r, C単位重量].Text = (RHO[r] * G).ToString("F2");
                SheetF.Cells[r, C係数].Text = COEF[r].ToString("F2");
                UiUtil.SetCellStat(SheetF.Rows[r], EcellStat.Lock);
            }
            m_initFlg = true;
        }

        private void FmCreep_Shown(object sender, EventArgs e)
        {
            FmCreep_Resize(sender, e);
            // The caller must set θs and γss before showing the form; they are only read here.
            tbθs.Text = PmWall.θs.ToTextSpc(θs);
            tbγs.Text = PmWall.γs.ToTextSpc(γss);
            UpdateForm();
        }

        private void FmCreep_Resize(object sender, EventArgs e)
        {
            if (m_initFlg == false) { return; }
            panelBottom.Left = 0;
            panelBottom.Top = this.ClientSize.Height - panelBottom.Height;
            panelBottom.Width = this.ClientSize.Width;
            buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
            buttonOk.Left = buttonCancel.Left - buttonOk.Width - AppConst.UiSpaceInterButton;
        }

        /// <summary>積雪密度ρ(t/m3)に対する係数c</summary>
        private static double Coef(double rho)
        {
            // Densities at or below the first entry give 0.70 and those beyond the last give 1.05,
            // so c never leaves the table's range.
            if (rho <= RHO[0]) { return COEF[0]; }
            for (int i = 1; i < RHO.Length; i++)
            {
                if (rho <= RHO[i])
                {
                    // For ρ = 0.45 the loop stops at i = 3 and gives 0.83 + 0.09 × 0.05 / 0.10 =
                    // 0.875.
                    return COEF[i - 1] + (COEF[i] - COEF[i - 1]) * (rho - RHO[i - 1]) / (RHO[i] - RHO[i - 1]);
                }
            }
            return COEF[COEF.Length - 1];
        }

        /// <summary>入力からKを求める　不可ならnull</summary>
        private double CalcK()
        {
            double θ = PmWall.θs.FromTextBox(tbθs.Text, VmD.OVER);
            double γ = PmWall.γs.FromTextBox(tbγs.Text, VmD.OVER);
            if (VmD.IsNull(θ) || VmD.IsNull(γ)) { return -1.71e+308; }
            // γs divided by G gives density: γs = 4.9 gives ρ = 0.5 and c = 0.92; with θs = 30°
            // the product is 0.92 × sin 60° ≈ 0.797 before Normalize.
            double c = Coef(γ / G);
            return PmWall.K.Normalize(c * Math.Sin(2.0 * θ * Math.PI / 180.0));
        }

        private void UpdateForm()
        {
            double k = CalcK();
            lblK.Text = "クリープ係数 K ＝ " + PmWall.K.ToText(k, "---");
            buttonOk.Enabled = VmD.IsNotNull(k);
        }

        private void Input_Leave(object sender, EventArgs e)
        {
            UpdateForm();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // The text boxes are re-read here because pressing Enter triggers this AcceptButton
            // without a Leave, so the last UpdateForm may be stale.
            double k = CalcK();
            if (VmD.IsNull(k)) { return; }
            // K changes only here, so after Cancel the caller still sees its initial value.
            K = k;
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
