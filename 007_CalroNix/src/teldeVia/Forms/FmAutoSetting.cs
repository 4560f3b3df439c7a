/*
 * Modal dialog that lets the caller choose which rock blocks an automatic setting applies to. The
 * caller passes the message shown above the buttons, may preset Target, and reads Target after an
 * OK result. Shown lays out the bottom panel and checks the radio button that matches Target. OK
 * maps the checked button back to Target before closing, and Cancel leaves Target unchanged.
 */
using System;
using System.Runtime.Versioning;
using System.Windows.Forms;

namespace CalroNix.Forms
{
    /// <summary>
    /// 自動設定　（ロープ画面）
    /// </summary>
    [SupportedOSPlatform("windows")]
    public partial class FmAutoSetting : Form
    {
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="msg"></param>
        public FmAutoSetting(string msg)
        {
            InitializeComponent();
            // Replaces the designer's default hint text with the caller's message.
            lblMsg.Text = msg;
            // Resize events fired during InitializeComponent are ignored until this point; Shown
            // runs the layout once itself.
            m_initFlg = true;
        }
        /// <summary>
        /// 自動設定対象
        /// </summary>
        public ElroRex.EautoTarget Target { get; set; } = ElroRex.EautoTarget.全て;
        /// <summary>
        /// 初期化が済んでいる時ON
        /// </summary>
        private bool m_initFlg;
        /// <summary>
        /// 開いた時
        /// </summary>
        /// <param name="sender">型ObjectのSenderです</param>
        /// <param name="e">型EventArgsのｅです</param>
        private void FmWireAuto_Shown(object sender, EventArgs e)
        {
            FmWireAuto_Resize(sender, e);
            DataToUi();
        }
        /// <summary>
        /// リサイズされた時
        /// </summary>
        /// <param name="sender">型ObjectのSenderです</param>
        /// <param name="e">型EventArgsのｅです</param>
        private void FmWireAuto_Resize(object sender, EventArgs e)
        {
            if (m_initFlg == false)
            {
                return;
            }
            panelBottom.Left = 0;
            panelBottom.Top = ClientSize.Height - panelBottom.Height;
            panelBottom.Width = ClientSize.Width;
            // Cancel is right-aligned in the panel, which has been stretched to the client width,
            // and OK is placed to its left; each gap is UiSpaceInterButton.
            buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
            buttonOk.Left = buttonCancel.Left - buttonOk.Width - AppConst.UiSpaceInterButton;
        }
        /// <summary>
        /// OKボタンがClickされた時の処理
        /// </summary>
        /// <param name="sender">型ObjectのSenderです</param>
        /// <param name="e">型EventArgsのｅです</param>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Target is updated before setting DialogResult closes the dialog.
            UiToData();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// キャンセルボタンがClickされた時の処理
        /// </summary>
        /// <param name="sender">型ObjectのSenderです</param>
        /// <param name="e">型EventArgsのｅです</param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Targetエディットコントロールに値をセットする。
        /// </summary>
        private void DataToUi()
        {
            // A Target outside these three cases checks no radio button, since the designer leaves
            // all three unchecked.
            switch (Target)
            {
                case ElroRex.EautoTarget.判定が未:
                    rb未.Checked = true;
                    break;
                case ElroRex.EautoTarget.判定がOK以外:
                    rbOK以外.Checked = true;
                    break;
                case ElroRex.EautoTarget.全て:
                    rb全て.Checked = true;
                    break;
            }
        }
        /// <summary>
        /// Targetエディットコントロールから値を取得する。
        /// </summary>
        private void UiToData()
        {
            // The three buttons share one group box, so at most one is checked; if none is, Target
            // keeps its earlier value.
            if (rb未.Checked == true)
            {
                Target = ElroRex.EautoTarget.判定が未;
                return;
            }
            if (rbOK以外.Checked == true)
            {
                Target = ElroRex.EautoTarget.判定がOK以外;
                return;
            }
            if (rb全て.Checked == true)
            {
                Target = ElroRex.EautoTarget.全て;
                return;
            }
        }
    }
}
