/*
 * Dialog that asks whether rock anchor bolts for two kinds of rope should share one bolt or be
 * chosen separately, and returns the answer in Method. The constructor rewords the two radio
 * buttons to suit the counter type. OK maps the checked button to an EautoAnchor value and closes
 * with DialogResult.OK. Cancel only closes, leaving Method unchanged.
 */
using ElroRex;

#nullable disable
#pragma warning disable CS8618
#pragma warning disable CS8625
#pragma warning disable CS8632

namespace CalroNix.Forms;

[System.Runtime.Versioning.SupportedOSPlatform("windows")]
public partial class FmAutoAnchor : Form
{
    #region プロパティー

    /// <summary>
    /// 同一アンカーボルトか個別選定か
    /// </summary>
    public EautoAnchor Method { get; set; }

    #endregion プロパティー 

    #region メンバー変数

    /// <summary>
    /// 画面初期化のためのフラグ
    /// </summary>
    private bool m_initFlg;

    #endregion メンバー変数

    #region コンストラクタ

    /// <summary>
    /// デフォルトコンストラクタです。
    /// </summary>
    public FmAutoAnchor(ECounterType tp)
    {
        // InitializeComponent must come first, since the radio buttons whose text is replaced are
        // created there.
        InitializeComponent();

        switch (tp)
        {
            case ECounterType.覆式落石防護網工:
                rbArrange.Text = "横ロープ用と縦ロープ用を同一アンカーボルトにする";
                rbIndividual.Text = "横ロープ用と縦ロープ用個別に選定する";
                break;

            case ECounterType.ポケット式防護網:
                rbArrange.Text = "吊ロープ用と横ロープ用を同一アンカーボルトにする";
                rbIndividual.Text = "吊ロープ用と横ロープ用個別に選定する";
                break;

            // Other counter types keep the wording set by the designer.
            default:
                break;
        }

        // これが最後
        m_initFlg = true;
    }

    #endregion  コンストラクタ

    #region イベント

    /// <summary>
    /// このフォームが初期表示された時に発生するイベントを処理するメソッドです。
    /// </summary>
    /// <param name="sender">イベントを発生させたオブジェクト</param>
    /// <param name="e">イベント引数</param>
    private void FmAutoAnchor_Shown(object sender, System.EventArgs e)
    {
        // Lays out the bottom panel once when the dialog first appears.
        FmAutoAnchor_Resize(sender, e);
    }

    /// <summary>
    /// このフォームのサイズが変更するときに発生するイベントを処理するメソッドです。
    /// </summary>
    /// <param name="sender">イベントを発生させたオブジェクト</param>
    /// <param name="e">イベント引数</param>
    private void FmAutoAnchor_Resize(object sender, System.EventArgs e)
    {
        // Resize can be raised during InitializeComponent, before the constructor finishes, so
        // layout is skipped until the flag is set.
        if (!m_initFlg)
        {
            return;
        }
        // 下部
        panelBottom.Left = 0;
        // Docks the button panel to the bottom of the client area; the buttons are then
        // right-aligned with AppConst.UiSpaceInterButton gaps.
        panelBottom.Top = ClientSize.Height - panelBottom.Height;
        panelBottom.Width = ClientSize.Width;
        buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
        buttonOk.Left = buttonCancel.Left - buttonOk.Width - AppConst.UiSpaceInterButton;
    }

    /// <summary>
    /// 選択ボタン
    /// </summary>
    /// <param name="sender">イベントを発生させたオブジェクト</param>
    /// <param name="e">イベント引数</param>
    private void buttonOk_Click(object sender, System.EventArgs e)
    {
        // rbArrange starts checked and both buttons share one group box, so one is normally
        // checked. If neither were, Method would keep its previous value.
        if (rbArrange.Checked)
        {
            Method = EautoAnchor.同一選択;
        }
        else if (rbIndividual.Checked)
        {
            Method = EautoAnchor.個々選択;
        }
        // Closes the modal dialog with OK; because the form's AcceptButton is buttonOk, pressing
        // Enter reaches this path as well.
        DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// キャンセルボタン
    /// </summary>
    /// <param name="sender">イベントを発生させたオブジェクト</param>
    /// <param name="e">イベント引数</param>
    private void buttonCancel_Click(object sender, System.EventArgs e)
    {
        DialogResult = DialogResult.Cancel;
    }

    #endregion イベント
}
