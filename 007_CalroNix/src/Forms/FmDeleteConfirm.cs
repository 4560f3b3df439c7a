/*
 * Delete confirmation dialog for stones. OK copies the "don't ask again" checkbox into FlgChecked
 * before closing with DialogResult.OK. Cancel closes without touching FlgChecked. Resize pins the
 * button panel to the bottom at full width and right-aligns both buttons.
 */
namespace CalroNix.Forms;

// 岩塊削除用
public partial class FmDeleteConfirm : Form
{
    private bool m_initFlg;

    /// <summary>
    /// フラグが入りました
    /// </summary> 
    public bool FlgChecked {get; set;} = false;


    /// <summary>
    /// コンストラクタ
    /// </summary>
    public FmDeleteConfirm()
    {
        InitializeComponent();
        m_initFlg = true;
    }

    private void FmDeleteConfirm_Shown(object sender, EventArgs e)
    {
        FmDeleteConfirm_Resize(sender, e);
    }

    private void FmDeleteConfirm_Resize(object sender, EventArgs e)
    {
        if (!m_initFlg)
        {
            return;
        }
        // 
        // panelBottom
        // 
        panelBottom.Left = 0;
        // The panel is pinned to the bottom edge at full client width on each resize.
        panelBottom.Top = ClientSize.Height - panelBottom.Height;
        panelBottom.Width = ClientSize.Width;
        // 
        // buttonCancel
        // 
        buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
        // 
        // buttonOk
        // 
        buttonOk.Left = buttonCancel.Left - buttonOk.Width - AppConst.UiSpaceInterButton;
    }

    /// <summary>
    /// 編集 @ 画面, 画面 → データ
    /// </summary>
    private void UiToData()
    {
        // Only OK calls this, so a cancelled dialog leaves FlgChecked at its earlier value.
        FlgChecked = cbCheck.Checked;

    }

    #region メッセージ処理


    private void buttonOk_Click(object sender, EventArgs e)
    {
        UiToData();
        DialogResult = DialogResult.OK;
    }

    private void buttonCancel_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.Cancel;
    }
    #endregion

}
