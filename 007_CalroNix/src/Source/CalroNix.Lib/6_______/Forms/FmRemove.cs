/*
 * Edits two values, a static-fracturing flag and a rock kind, held in public properties that the
 * caller sets before showing the dialog and reads back afterwards. On Shown the properties are
 * copied into the checkbox and radio buttons, and the bottom panel and its buttons are laid out.
 * Each control's change handler copies values between the controls and the properties and then
 * re-renders, with m_flgUpdate blocking the events that DataToUi itself raises. OK copies the
 * controls into the properties. Cancel leaves the properties as the change handlers last set them.
 */
using ElroRex.CtRemoval;

namespace CalroNix.Forms;

/// <summary>除去設定一括入力ダイヤログ</summary>
[System.Runtime.Versioning.SupportedOSPlatform("windows")]
public partial class FmRemove: Form
{
    /// <summary>
    /// True while DataToUi writes to the controls, so the CheckedChanged handlers return early
    /// instead of feeding those programmatic changes back into the properties.
    /// </summary>
    private bool m_flgUpdate;

    public bool Flg静的破砕 { get; set; }

    /// <summary>
    /// Starts as 中硬岩, so that radio button is selected on first show unless the caller sets another
    /// kind.
    /// </summary>
    public ErockKind Enum岩塊種類 { get; set; } = ErockKind.中硬岩;

    /// <summary>ｺﾝｽﾄﾗｸﾀ</summary>
    public FmRemove()
    {
        InitializeComponent();
    }

    /// <summary>ﾘｻｲｽﾞ時</summary>
    private void FmRemove_Resize(object sender, System.EventArgs e)
    {
    }

    /// <summary>表示時</summary>
    private void FmRemove_Shown(object sender, System.EventArgs e)
    {
        // 初期化
        // 内部値をﾌｫｰﾑに展開
        DataToUi();

        // パネルを末尾に揃える
        panelBottom.Left = 0;
        // Docks the panel to the bottom edge at full width; at the designer ClientSize of 230×152
        // with a panel height of 40, Top becomes 112.
        panelBottom.Top = this.ClientSize.Height - panelBottom.Height;
        panelBottom.Width = this.ClientSize.Width;

        // 入力ボタン・キャンセルボタンを揃える
        this.buttonCancel.Left = panelBottom.Width - this.buttonCancel.Width - AppConst.UiSpaceInterButton;
        // Right-aligns the buttons: with spacing s, Cancel sits at 230 − 96 − s, and OK sits a
        // further 96 + s to its left.
        this.buttonOk.Left = buttonCancel.Left - this.buttonOk.Width - AppConst.UiSpaceInterButton;
    }

    /// <summary>ｷｬﾝｾﾙﾎﾞﾀﾝ</summary>
    private void buttonCancel_Click(object sender, System.EventArgs e)
    {
        this.DialogResult = DialogResult.Cancel;
    }

    /// <summary>OKﾎﾞﾀﾝ</summary>
    private void buttonOk_Click(object sender, System.EventArgs e)
    {
        UiToData();
        this.DialogResult = DialogResult.OK;
    }

    /// <summary>静的破砕チェック時</summary>
    private void cbFlg静的破砕_CheckedChanged(object sender, System.EventArgs e)
    {
        if (m_flgUpdate)
        {
            return;
        }
        // Flips the property instead of reading the checkbox; this matches the new check state
        // because DataToUi keeps the two in step, and the DataToUi call below then enables the
        // rock-kind group only while the flag is set.
        Flg静的破砕 = !Flg静的破砕;
        DataToUi();
    }

    /// <summary>軟岩チェック時</summary>
    private void rb軟岩_CheckedChanged(object sender, System.EventArgs e)
    {
        if (m_flgUpdate)
        {
            return;
        }
        // 内部値更新
        // 画面更新
        UiToData();
        // Reads the whole form back, so the rock kind follows whichever radio button is now
        // checked, then re-renders the controls.
        DataToUi();
    }

    /// <summary>中硬岩チェック時</summary>
    private void rb中硬岩_CheckedChanged(object sender, System.EventArgs e)
    {
        if (m_flgUpdate)
        {
            return;
        }
        // 内部値更新
        // 画面更新
        UiToData();
        DataToUi();
    }

    /// <summary>硬岩チェック時</summary>
    private void rb硬岩_CheckedChanged(object sender, System.EventArgs e)
    {
        if (m_flgUpdate)
        {
            return;
        }
        // 内部値更新
        // 画面更新
        UiToData();
        DataToUi();
    }

    /// <summary>
    /// ﾌｫｰﾑにﾃﾞｰﾀを展開
    /// </summary>
    private void DataToUi()
    {
        m_flgUpdate = true;
        cbFlg静的破砕.Checked = Flg静的破砕;
        switch (Enum岩塊種類)
        {
            case ErockKind.軟岩:
                rb軟岩.Checked = true;
                break;
            case ErockKind.中硬岩:
                rb中硬岩.Checked = true;
                break;
            case ErockKind.硬岩:
                rb硬岩.Checked = true;
                break;
        }
        // The rock kind can be chosen only while static fracturing is on; the stored kind is kept
        // while the group is disabled.
        gp岩塊種類.Enabled = Flg静的破砕;
        m_flgUpdate = false;
    }

    /// <summary>
    /// ﾌｫｰﾑのﾃﾞｰﾀを内部値に反映
    /// </summary>
    private void UiToData()
    {
        Flg静的破砕 = cbFlg静的破砕.Checked;
        // If no radio button is checked, the rock kind keeps its previous value.
        if (rb軟岩.Checked)
        {
            Enum岩塊種類 = ErockKind.軟岩;
            return;
        }
        if (rb中硬岩.Checked)
        {
            Enum岩塊種類 = ErockKind.中硬岩;
            return;
        }
        if (rb硬岩.Checked)
        {
            Enum岩塊種類 = ErockKind.硬岩;
            return;
        }

    }

}
