/*
 * Collects the slope-gradient input method (horizontal distance or angle) and one value of each,
 * to apply to all rock blocks. Callers can preset InputMethod, Hdistance and Angle, and Shown
 * copies them into the controls. OK parses both boxes and writes back all three properties only
 * when both values are in range.
 */
using System;
using System.Windows.Forms;
using ElroRex;
using Symerix;

namespace CalroNix.Forms
{
    /// <summary>
    /// 斜面勾配の入力方法(水平距離／角度)と値の一括入力
    /// </summary>
    public partial class FmStoneInput : Form
    {
        private bool m_initFlg;

        /// <summary>入力方法</summary>
        public EStoneEnergyInputMethod InputMethod { get; set; } = EStoneEnergyInputMethod.角度;

        /// <summary>水平距離(m)　未入力はnull</summary>
        public double Hdistance { get; set; } = VmD.NULL;

        /// <summary>斜面勾配の角度(度)　未入力はnull</summary>
        public double Angle { get; set; } = VmD.NULL;

        /// <summary>コンストラクタ</summary>
        public FmStoneInput()
        {
            InitializeComponent();
            m_initFlg = true;
        }

        private void FmStoneInput_Shown(object sender, EventArgs e)
        {
            FmStoneInput_Resize(sender, e);
            // Any method other than 水平距離 selects the angle button.
            rb水平距離.Checked = InputMethod == EStoneEnergyInputMethod.水平距離;
            rb角度.Checked = InputMethod != EStoneEnergyInputMethod.水平距離;
            tbHdistance.Text = PmEnergy.HorizontalDistance.ToTextSpc(Hdistance);
            tbAngle.Text = PmEnergy.Theta.ToTextSpc(Angle);
        }

        private void FmStoneInput_Resize(object sender, EventArgs e)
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
            // VmD.OVER is passed as the fallback, and any result that VmD.IsOver accepts is
            // reported as out of range.
            double h = PmEnergy.HorizontalDistance.FromTextBox(tbHdistance.Text, VmD.OVER);
            if (VmD.IsOver(h))
            {
                MessageBox.Show("水平距離が範囲外です。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Focus moves to the rejected box and nothing is written, so the earlier property
                // values remain.
                tbHdistance.Focus();
                return;
            }
            double a = PmEnergy.Theta.FromTextBox(tbAngle.Text, VmD.OVER);
            if (VmD.IsOver(a))
            {
                MessageBox.Show("角度が範囲外です。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbAngle.Focus();
                return;
            }
            // Properties change only after both values pass, so a rejected entry never leaves a
            // half-updated result.
            InputMethod = rb水平距離.Checked ? EStoneEnergyInputMethod.水平距離 : EStoneEnergyInputMethod.角度;
            Hdistance = h;
            Angle = a;
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
