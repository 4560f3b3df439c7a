/*
 * Lets the user toggle eight display flags. Shown copies FlgItem into the check boxes, and OK
 * copies them back into the same array and closes. Cancel closes and leaves FlgItem untouched.
 */
using System;
using System.Windows.Forms;

namespace CalroNix.Forms
{
    /// <summary>
    /// 対策工一覧の岩塊表に表示する項目の選択
    /// </summary>
    public partial class FmDispItem : Form
    {
        private bool m_initFlg;
        private readonly CheckBox[] m_checks;

        /// <summary>
        /// 表示項目フラグ(形態,安定度,寸法,標高,岩塊重量,道路面エネルギー,落石エネルギー,EW max)
        /// </summary>
        public bool[] FlgItem { get; set; } = new bool[8];

        /// <summary>コンストラクタ</summary>
        public FmDispItem()
        {
            InitializeComponent();
            // The order must match FlgItem's indices, because the flags are read and written by
            // position.
            m_checks = new[] { cb形態, cb安定度, cb寸法, cb標高, cb重量, cb道路面, cb落石, cbEW };
            m_initFlg = true;
        }

        private void FmDispItem_Shown(object sender, EventArgs e)
        {
            FmDispItem_Resize(sender, e);
            for (int i = 0; i < m_checks.Length; i++)
            {
                // A FlgItem array assigned by the caller needs at least eight entries, or this
                // indexing throws.
                m_checks[i].Checked = FlgItem[i];
            }
        }

        private void FmDispItem_Resize(object sender, EventArgs e)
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
            for (int i = 0; i < m_checks.Length; i++)
            {
                // This writes into the existing array, so a caller holding that array sees the
                // change without reading FlgItem again.
                FlgItem[i] = m_checks[i].Checked;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
