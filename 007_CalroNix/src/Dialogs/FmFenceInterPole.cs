/*
 * Lets the user edit the single value 支柱間隔, which the caller sets before showing and reads back
 * after DialogResult.OK. On Shown the bottom panel is laid out and the current value is written
 * into tbA through PmFence.a. On OK the text is parsed back, and the value is stored and the
 * dialog closed only when VmD.IsOver does not flag it.
 */
using System;
using System.Windows.Forms;
using ElroRex;
using Symerix;

namespace CalroNix.Forms
{
    /// <summary>
    /// 落石防護柵　支柱間隔 a の入力
    /// </summary>
    public partial class FmFenceInterPole : Form
    {
        /// <summary>
        /// Stays false until the constructor finishes, so the Resize handler returns early if it is
        /// raised before then.
        /// </summary>
        private bool m_initFlg;

        /// <summary>支柱間隔 a(m)</summary>
        public double 支柱間隔 { get; set; } = VmD.NULL;

        /// <summary>コンストラクタ</summary>
        public FmFenceInterPole()
        {
            InitializeComponent();
            m_initFlg = true;
        }

        private void FmFenceInterPole_Shown(object sender, EventArgs e)
        {
            FmFenceInterPole_Resize(sender, e);
            tbA.Text = PmFence.a.ToTextSpc(支柱間隔);
        }

        private void FmFenceInterPole_Resize(object sender, EventArgs e)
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
            // VmD.OVER is passed as the second argument, and a result that IsOver flags keeps the
            // dialog open with the focus back on tbA.
            double v = PmFence.a.FromTextBox(tbA.Text, VmD.OVER);
            if (VmD.IsOver(v))
            {
                MessageBox.Show("支柱間隔が範囲外です。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbA.Focus();
                return;
            }
            支柱間隔 = v;
            // Setting DialogResult closes the modal dialog.
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
