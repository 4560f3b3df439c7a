/*
 * Dialog for entering post height lp: the caller sets lP before showing it, Shown writes that
 * value into the text box, and OK parses the box and closes only when the value is in range,
 * leaving lP for the caller to read.
 */
using System;
using System.Windows.Forms;
using ElroRex.CtPocket;
using Symerix;

namespace CalroNix.Forms
{
    /// <summary>
    /// ポケット式落石防護網　支柱高 lp の入力
    /// </summary>
    public partial class Fm支柱高 : Form
    {
        private bool m_initFlg;

        /// <summary>支柱高 lp(m)</summary>
        public double lP { get; set; } = VmD.NULL;

        /// <summary>コンストラクタ</summary>
        public Fm支柱高()
        {
            InitializeComponent();
            m_initFlg = true;
        }

        private void Fm支柱高_Shown(object sender, EventArgs e)
        {
            Fm支柱高_Resize(sender, e);
            tbLp.Text = PmPocket.lp.ToTextSpc(lP);
        }

        private void Fm支柱高_Resize(object sender, EventArgs e)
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
            // The range check is made on the value returned with VmD.OVER as the fallback. On
            // rejection the dialog stays open, focus returns to the box, and lP keeps its previous
            // value.
            double v = PmPocket.lp.FromTextBox(tbLp.Text, VmD.OVER);
            if (VmD.IsOver(v))
            {
                MessageBox.Show("支柱高が範囲外です。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbLp.Focus();
                return;
            }
            lP = v;
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
