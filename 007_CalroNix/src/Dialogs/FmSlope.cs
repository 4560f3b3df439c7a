/*
 * Edits a slope θs in degrees either directly or as a 1:n gradient, keeping both boxes in step
 * through SetAngle. Leaving the angle box reformats it and recomputes n. Leaving the n box
 * converts n back to an angle and rewrites both boxes. Only OK validates the angle text and
 * returns it in Slope with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using ElroRex;
using Symerix;

namespace CalroNix.Forms
{
    /// <summary>
    /// 斜面勾配 θs の入力(角度 または 1:n の勾配から)
    /// </summary>
    public partial class FmSlope : Form
    {
        private bool m_initFlg;

        /// <summary>斜面勾配 θs(度)</summary>
        public double Slope { get; set; }

        /// <summary>コンストラクタ</summary>
        /// <param name="slope">現在の斜面勾配(度)</param>
        public FmSlope(double slope)
        {
            InitializeComponent();
            Slope = slope;
            m_initFlg = true;
        }

        private void FmSlope_Shown(object sender, EventArgs e)
        {
            FmSlope_Resize(sender, e);
            SetAngle(Slope);
        }

        private void FmSlope_Resize(object sender, EventArgs e)
        {
            if (m_initFlg == false) { return; }
            panelBottom.Left = 0;
            panelBottom.Top = this.ClientSize.Height - panelBottom.Height;
            panelBottom.Width = this.ClientSize.Width;
            buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
            buttonOk.Left = buttonCancel.Left - buttonOk.Width - AppConst.UiSpaceInterButton;
        }

        /// <summary>角度を表示し、1:n を求めて表示</summary>
        private void SetAngle(double deg)
        {
            tbAngle.Text = PmWall.θs.ToTextSpc(deg);
            // A null angle is treated like zero. n is shown only when tan is positive, so 0°, a
            // null value or negative angles leave the n box blank.
            double t = VmD.IsNull(deg) ? 0 : Math.Tan(deg * Math.PI / 180.0);
            // Example: 30° gives tan ≈ 0.5774, so n is shown as 1.732, and 45° gives 1.000.
            tbN.Text = t > 0 ? (1.0 / t).ToString("F3") : string.Empty;
        }

        private void tbAngle_Leave(object sender, EventArgs e)
        {
            double v = PmWall.θs.FromTextBox(tbAngle.Text, VmD.OVER);
            // An out-of-range angle is left as typed with no message; the OK button reports it.
            if (VmD.IsOver(v)) { return; }
            SetAngle(v);
        }

        private void tbN_Leave(object sender, EventArgs e)
        {
            // Text that is not a number, or a negative n, is ignored and the box is left as typed.
            if (double.TryParse(tbN.Text, out double n) == false || n < 0) { return; }
            // Atan2(1, n) is the angle whose tangent is 1/n. n = 0 gives 90°, and n = 1.732 gives
            // about 30°, after which SetAngle rewrites n in three-decimal form.
            SetAngle(PmWall.θs.Normalize(Math.Atan2(1.0, n) * 180.0 / Math.PI));
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // The angle box alone is authoritative, so an n typed but not yet left has no effect
            // on the result.
            double v = PmWall.θs.FromTextBox(tbAngle.Text, VmD.OVER);
            if (VmD.IsOver(v))
            {
                MessageBox.Show("斜面勾配が範囲外です。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbAngle.Focus();
                return;
            }
            Slope = v;
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
