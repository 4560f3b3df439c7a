/*
 * Dialog that edits a bit-packed calculation-book output option. The constructor stores the
 * caller's value in BookOption. Shown lays out the bottom button panel, copies five bit positions
 * into the checkboxes and sets which controls are enabled. Later checkbox changes keep the
 * sub-options and the OK button in step with the selection. OK writes the checkboxes back into
 * BookOption before closing, so the caller should read it only after an OK result; Cancel leaves
 * it as passed in.
 */
using System;
using System.Runtime.Versioning;
using System.Windows.Forms;

namespace CalroNix.Forms
{
    /// <summary>
    /// 計算書出力設定
    /// </summary>
    [SupportedOSPlatform("windows")]
    public partial class FmCalcbook : Form
    {
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="bookOption"></param>
        public FmCalcbook(uint bookOption)
        {
            InitializeComponent();
            BookOption = bookOption;
            // Until this is set, Resize events raised while InitializeComponent sizes the form are
            // ignored; Shown then runs the layout itself.
            m_initFlg = true;
        }
        /// <summary>
        /// 計算書出力オプション
        /// </summary>
        public uint BookOption { get; private set; } = 1;
        /// <summary>
        /// 初期化が済んでいる時ON
        /// </summary>
        private bool m_initFlg;
        /// <summary>
        /// 開いた時
        /// </summary>
        /// <param name="sender">型ObjectのSenderです</param>
        /// <param name="e">型EventArgsのｅです</param>
        private void FmCalcbook_Shown(object sender, EventArgs e)
        {
            FmCalcbook_Resize(sender, e);
            DataToUi();
            // Needed even after DataToUi, because CheckedChanged fires only for boxes whose state
            // changes; if every box keeps its designer state, the enabled states would never be
            // set.
            UpdateForm();
        }
        /// <summary>
        /// リサイズされた時
        /// </summary>
        /// <param name="sender">型ObjectのSenderです</param>
        /// <param name="e">型EventArgsのｅです</param>
        private void FmCalcbook_Resize(object sender, EventArgs e)
        {
            if (m_initFlg == false)
            {
                return;
            }
            panelBottom.Left = 0;
            panelBottom.Top = ClientSize.Height - panelBottom.Height;
            panelBottom.Width = ClientSize.Width;
            // For a 245-wide client area and 96-wide buttons, Cancel sits at 149 minus the
            // spacing, and OK sits a further 96 plus the spacing to the left.
            buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
            buttonOk.Left = buttonCancel.Left - buttonOk.Width - AppConst.UiSpaceInterButton;
        }
        /// <summary>
        /// 表紙・目次ページ　選択変更
        /// </summary>
        /// <param name="sender">型ObjectのSenderです</param>
        /// <param name="e">型EventArgsのｅです</param>
        private void cbCover_CheckedChanged(object sender, EventArgs e)
        {
            UpdateForm();
        }
        /// <summary>
        /// 計算一覧　選択変更
        /// </summary>
        /// <param name="sender">型ObjectのSenderです</param>
        /// <param name="e">型EventArgsのｅです</param>
        private void cbSurvey_CheckedChanged(object sender, EventArgs e)
        {
            UpdateForm();
        }
        /// <summary>
        /// 計算書本文　選択変更
        /// </summary>
        /// <param name="sender">型ObjectのSenderです</param>
        /// <param name="e">型EventArgsのｅです</param>
        private void cbBook_CheckedChanged(object sender, EventArgs e)
        {
            UpdateForm();
        }
        /// <summary>
        /// OKボタンがClickされた時の処理
        /// </summary>
        /// <param name="sender">型ObjectのSenderです</param>
        /// <param name="e">型EventArgsのｅです</param>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Copied before DialogResult is set, since setting it closes the modal dialog.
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
        /// フォームを更新する。
        /// </summary>
        private void UpdateForm()
        {
            // The case-name and place sub-options can be edited only while the cover page is
            // selected; disabling them does not clear their checked state.
            if(cbCover.Checked == true)
            {
                cbCasename.Enabled = true;
                cbPlace.Enabled = true;
            }
            else
            {
                cbCasename.Enabled = false;
                cbPlace.Enabled = false;
            }
            // OK needs at least one of cover, list or body. The two sub-options alone do not
            // count, so with only the case-name box checked, OK stays disabled.
            buttonOk.Enabled = cbCover.Checked || cbSurvey.Checked || cbBook.Checked;
        }
        /// <summary>
        /// チェックボックスに値をセットする。
        /// </summary>
        private void DataToUi()
        {
            // Positions 4 down to 0 map, in order, to cover, case name, place, list and body.
            cbCover.Checked = Symerix.Number.Binary.BitTest(4, BookOption);
            cbCasename.Checked = Symerix.Number.Binary.BitTest(3, BookOption);
            cbPlace.Checked = Symerix.Number.Binary.BitTest(2, BookOption);
            cbSurvey.Checked = Symerix.Number.Binary.BitTest(1, BookOption);
            cbBook.Checked = Symerix.Number.Binary.BitTest(0, BookOption);
        }
        /// <summary>
        /// チェックボックスから値を取得する。
        /// </summary>
        private void UiToData()
        {
            // Each BitSet result feeds the next call, so all five positions build on the value
            // passed in; disabled sub-options are still written from their checked state.
            BookOption = Symerix.Number.Binary.BitSet(4, BookOption, cbCover.Checked);
            BookOption = Symerix.Number.Binary.BitSet(3, BookOption, cbCasename.Checked);
            BookOption = Symerix.Number.Binary.BitSet(2, BookOption, cbPlace.Checked);
            BookOption = Symerix.Number.Binary.BitSet(1, BookOption, cbSurvey.Checked);
            BookOption = Symerix.Number.Binary.BitSet(0, BookOption, cbBook.Checked);
        }
    }
}
