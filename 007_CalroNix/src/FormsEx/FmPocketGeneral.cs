/*
 * Shows a fixed five-row grid of standard values, each row with a locked label, symbol and unit
 * and a numeric value preset in the constructor, inside a dialog whose buttons only set
 * DialogResult. The constructor builds the grid and then sets m_initFlg, which gates the Resize
 * handler so layout code never touches half-built controls. Shown reuses the Resize handler to
 * place the bottom panel and buttons once the real client size is known. Nothing here reads the
 * values back, so a caller goes through the public SpreadF property to read them after an OK
 * result.
 */
namespace CalroNix.Forms;

// 足場ポケット一般値追加フォーム

using ElroRex;
using ElroRex.CtPocket;
using Symerix;
using System;
using System.Runtime.Versioning;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;


/// <summary>
/// 一般値代入フォーム
/// </summary>
[SupportedOSPlatform("windows")]
public partial class FmPocketGeneral : Form
{
    /// <summary>
    /// Set only as the constructor's last step, so a Resize raised earlier is ignored.
    /// </summary>
    private bool m_initFlg;   // 初期化完了フラグ
    
    /// <summary>
    /// スプレット
    /// </summary>
    public FpSpread SpreadF { get; set; }

    /// <summary>
    /// スプレットのシオート
    /// </summary>
    FarPoint.Win.Spread.SheetView SheetF { get; set; }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public FmPocketGeneral()
    {
        // Must run first, because every later line uses controls created here.
        InitializeComponent();

        // スプレットの窓枠をセットアップ
        SpreadF = fpSpreadF;                // スプレットコントロールをメンバに代入
        UiUtil.InitSpread(SpreadF);
        SheetF = SpreadF.ActiveSheet;       // シートをメンバに代入
        // The count constants are one past the last index, so the sheet is exactly 4 columns by 5
        // rows and a new row or column needs its count constant raised.
        SheetF.ColumnCount = S列数;
        SheetF.RowCount = S行数;
        // Both scroll bars are turned off, so the fixed 5 rows must fit the control height set in
        // the designer.
        SpreadF.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
        SpreadF.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
        SpreadF.AutoClipboard = true;       // コピー・貼り付け
        SheetF.SelectionPolicy = SelectionPolicy.Range;    // 範囲で選択

        MakeHeader(SheetF);                 // スプレットのヘッダー制作

        // 初期化完了
        m_initFlg = true;
    }


    #region イベント関連

    private void FmPocketGeneral_Shown(object sender, EventArgs e)
    {
        // Resize is not guaranteed to fire at first display, so the layout is forced here once.
        FmPocketGeneral_Resize(sender, e);
    }

    private void FmPocketGeneral_Resize(object sender, EventArgs e)
    {
        // コントロールベース機能
        if (!m_initFlg) return;             // 初期化が完了していない

        // 基本位置設定
        panelBottom.Left = 0;
        // Anchors the panel to the bottom edge, so it follows the window when the height changes.
        panelBottom.Top = ClientSize.Height - panelBottom.Height;   // 窓底部にボタンパネル配置
        panelBottom.Width = ClientSize.Width;       // パネルを窓いっぱいに広げる   

        // ボタンの配置;
        buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
        // Buttons are right-aligned from the panel edge, Cancel outermost and OK to its left, each
        // separated by the same gap; with a 367-wide client and a gap of, say, 6, Cancel gets Left
        // 265 and OK gets Left 163.
        buttonOk.Left = buttonCancel.Left - buttonOk.Width - AppConst.UiSpaceInterButton;
    }

    /// <summary>
    /// OKボタン
    /// </summary>
    private void buttonOk_Click(object sender, EventArgs e)
    {
        // Setting DialogResult on a modal form closes it, so no explicit Close is needed.
        DialogResult = DialogResult.OK;                         // OKボタンが押された
    }

    /// <summary>
    /// キャンスルボタン
    /// </summary>
    private void buttonCancel_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.Cancel;                     // キャンセルボタンが押された
    }


#pragma warning disable IDE1006 // 命名スタイル
    private void fpSpreadF_Enter(object sender, EventArgs e)
    {
        // The focus frame is drawn only while the grid has focus and is removed again in the Leave
        // handler.
        SpreadF.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
    }

    private void fpSpreadF_Leave(object sender, EventArgs e)
    {
        SpreadF.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
    }
#pragma warning restore IDE1006 // 命名スタイル

    #endregion

    #region 作図ルーチン

    // 列番号
    const int S部位 = 0;
    const int S記号 = 1;
    const int S単位 = 2;
    const int S値 = 3;
    const int S列数 = 4;

    // 行番号
    const int S張出長 = 0;
    /// <summary>
    /// Each row constant is the sheet row for one quantity, and the same index is used in every
    /// column in MakeHeader.
    /// </summary>
    const int S支柱間隔 = 1;
    const int S横間隔 = 2;
    const int S支柱高 = 3;
    const int S吊ロープ長 = 4;
    const int S行数 = 5;

    /// <summary>
    /// スプレットのヘッダー作成
    /// </summary>
    private void MakeHeader(SheetView sheet)
    {
        int index;

        index = S部位;
        // Each column block sets header width, header text and cell type, then fills the cell in
        // every row.
        sheet.ColumnHeader.Columns[index].Width = 177.0f;     // ヘッダータイトルの長さに合わせる
        sheet.ColumnHeader.Cells[0, index].Value = "部位";
        sheet.Columns[index].CellType = new FarPoint.Win.Spread.CellType.TextCellType(); // 左寄せになるTextCellTypeがセットされる
        UiUtil.SetCellStatLockFocus(sheet.Cells[S張出長, index], "張り出し長");
        UiUtil.SetCellStatLockFocus(sheet.Cells[S支柱間隔, index], "支柱間隔");
        UiUtil.SetCellStatLockFocus(sheet.Cells[S横間隔, index], "横ロープ間隔");
        UiUtil.SetCellStatLockFocus(sheet.Cells[S支柱高, index], "支柱高");
        UiUtil.SetCellStatLockFocus(sheet.Cells[S吊ロープ長, index], "吊ロープ長");

        index = S記号;
        sheet.ColumnHeader.Columns[index].Width = 50.0f;     // ヘッダータイトルの長さに合わせる
        sheet.ColumnHeader.Cells[0, index].Value = "記号";
        sheet.Columns[index].CellType = new FarPoint.Win.Spread.CellType.TextCellType(); // 左寄せになるTextCellTypeがセットされる
        // The symbol and unit columns override the text type's left alignment with centring.
        sheet.Columns[index].HorizontalAlignment = CellHorizontalAlignment.Center;
        UiUtil.SetCellStatLockFocus(sheet.Cells[S張出長, index], "d");
        UiUtil.SetCellStatLockFocus(sheet.Cells[S支柱間隔, index], "l");
        UiUtil.SetCellStatLockFocus(sheet.Cells[S横間隔, index], "h");
        UiUtil.SetCellStatLockFocus(sheet.Cells[S支柱高, index], "lp");
        UiUtil.SetCellStatLockFocus(sheet.Cells[S吊ロープ長, index], "lR");

        index = S単位;
        sheet.ColumnHeader.Columns[index].Width = 50.0f;     // ヘッダータイトルの長さに合わせる
        sheet.ColumnHeader.Cells[0, index].Value = "単位";
        sheet.Columns[index].CellType = new FarPoint.Win.Spread.CellType.TextCellType(); // 左寄せになるTextCellTypeがセットされる
        sheet.Columns[index].HorizontalAlignment = CellHorizontalAlignment.Center;
        UiUtil.SetCellStatLockFocus(sheet.Cells[S張出長, index], "m");
        UiUtil.SetCellStatLockFocus(sheet.Cells[S支柱間隔, index], "m");
        UiUtil.SetCellStatLockFocus(sheet.Cells[S横間隔, index], "m");
        UiUtil.SetCellStatLockFocus(sheet.Cells[S支柱高, index], "m");
        UiUtil.SetCellStatLockFocus(sheet.Cells[S吊ロープ長, index], "m");

        index = S値;
        sheet.ColumnHeader.Columns[index].Width = 65.0f;     // ヘッダータイトルの長さに合わせる
        sheet.ColumnHeader.Cells[0, index].Value = "値";
        sheet.Columns[index].CellType = new FarPoint.Win.Spread.CellType.NumberCellType();
        // Each value cell takes its allowed range from the matching PmPocket parameter, in the
        // same row order as the labels.
        UiUtil.SetCellRange(sheet.Cells[S張出長, index], PmPocket.d);
        UiUtil.SetCellRange(sheet.Cells[S支柱間隔, index], PmPocket.l);
        UiUtil.SetCellRange(sheet.Cells[S横間隔, index], PmPocket.h);
        UiUtil.SetCellRange(sheet.Cells[S支柱高, index], PmPocket.lp);
        UiUtil.SetCellRange(sheet.Cells[S吊ロープ長, index], PmPocket.lR);

        // Defaults are written after the ranges so they are entered into cells that already have
        // their numeric settings.
        sheet.Cells[S張出長, index].Value = 5.0;
        sheet.Cells[S支柱間隔, index].Value = 3.0;
        sheet.Cells[S横間隔, index].Value = 5.0;
        sheet.Cells[S支柱高, index].Value = 2.5;
        sheet.Cells[S吊ロープ長, index].Value = 10.0;

        // Applied to the whole value column last, after the per-cell range setup.
        UiUtil.SetCellStat(sheet.Columns[S値], EcellStat.LockFocus);
    }

    #endregion
}
