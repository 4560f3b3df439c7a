/*
 * Asks for one road elevation in metres and returns it in Elevation. Shown fills the box from
 * Elevation. OK parses it through PmStone.Elevation and, when VmD.IsOver flags the text, warns and
 * keeps the dialog open. Otherwise it stores the value and closes with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using ElroRex;
using Symerix;

namespace CalroNix.Forms
{
    /// <summary>
    /// 道路標高の一括入力
    /// </summary>
    public partial class FmRoadInput : Form
    {
        private bool m_initFlg;

        /// <summary>道路標高(m)</summary>
        public double Elevation { get; set; } = VmD.NULL;

        /// <summary>コンストラクタ</summary>
        public FmRoadInput()
        {
            InitializeComponent();
            m_initFlg = true;
        }

        private void FmRoadInput_Shown(object sender, EventArgs e)
        {
            FmRoadInput_Resize(sender, e);
            // Fills the box after the layout pass, so a caller-set Elevation appears as the
            // starting text.
            tbElevation.Text = PmStone.Elevation.ToTextSpc(Elevation);
        }

        private void FmRoadInput_Resize(object sender, EventArgs e)
        {
            // Example: with the 300×110 client area and the 40-high panel, the panel's Top becomes
            // 70 and Cancel sits one AppConst.UiSpaceInterButton gap from the right edge.
            if (m_initFlg == false) { return; }
            panelBottom.Left = 0;
            panelBottom.Top = this.ClientSize.Height - panelBottom.Height;
            panelBottom.Width = this.ClientSize.Width;
            buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
            buttonOk.Left = buttonCancel.Left - buttonOk.Width - AppConst.UiSpaceInterButton;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            double v = PmStone.Elevation.FromTextBox(tbElevation.Text, VmD.OVER);
            // The focus goes back to the box, so the user can correct the entry without closing
            // the dialog.
            if (VmD.IsOver(v))
            {
                MessageBox.Show("道路標高が範囲外です。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbElevation.Focus();
                return;
            }
            Elevation = v;
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
