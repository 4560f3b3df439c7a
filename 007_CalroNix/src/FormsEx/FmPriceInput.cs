/*
 * Dialog for entering one estimate unit-price line, with public fields that serve as both input
 * and output. The caller fills the fields, and on Shown the form lays itself out and then
 * UpdateForm copies the fields into a two-column grid. Every edit, whether through the spread's
 * Change event or a Delete-key edit that UiUtil.DeleteKeyDown reports, runs GetSheet to read the
 * grid into the fields and then SetSheet to write them back, so each cell is shown in the field's
 * normalised form. OK reads the grid once more before closing, leaving the caller to read the
 * results from the fields.
 */
namespace CalroNix.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using ElroRex;
using Symerix;
using System;
using System.Linq;
using System.Runtime.Versioning;
using System.Windows.Forms;
using VD = Symerix.VmD;
using VS = Symerix.VmS;
using VEST = ElroRex.Estimate.PmEstimate;

// 見積価格入力フォーム

/// <summary>
/// 見積単価追加
/// </summary>
[SupportedOSPlatform("windows")]
public partial class FmPriceInput : Form
{
    // 列番号
    private const int C項目 = 0;
    /// <summary>
    /// Column 1 holds the values; column 0 holds the locked row labels.
    /// </summary>
    private const int C値 = 1;
    private const int C列数 = 2;

    // 行番号
    private const int R工種 = 0;
    /// <summary>
    /// Row order here must match the hard-coded row numbers used at the end of MakeHeader.
    /// </summary>
    private const int R種別 = 1;
    private const int R規格 = 2;
    private const int R単位 = 3;
    private const int R条件 = 4;
    private const int R単価 = 5;
    private const int R施工量 = 6;
    private const int R行数 = 7;

    /// <summary>
    /// Set only when the constructor finishes, so Resize calls raised during designer setup return
    /// early.
    /// </summary>
    private bool m_initFlg;   // 初期化完了フラグ

    /// <summary>
    /// スプレット
    /// </summary>
    public FpSpread SpreadP { get; set; }

    /// <summary>
    /// スプレットのシオート
    /// </summary>
    private FarPoint.Win.Spread.SheetView SheetP { get; set; }

    /// <summary>
    /// The first two fields are only ever written to the grid, never read back, so whatever the
    /// caller sets for them is kept unchanged.
    /// </summary>
    public string 工種 = string.Empty;
    public string 種別 = string.Empty;
    public string 規格 = string.Empty;
    public string 単位 = string.Empty;
    public string 条件 = string.Empty;
    /// <summary>
    /// Holds the same value that GetSheet stores for an empty price cell, and SetSheet writes an
    /// empty cell for any value VD.IsNull accepts.
    /// </summary>
    public double 単価 = -1.71e+308;
    public double 施工量 = -1.71e+308;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public FmPriceInput()
    {
        InitializeComponent();

        // スプレットの窓枠をセットアップ
        SpreadP = fpSpreadPrice;            // スプレットコントロールをメンバに代入
        UiUtil.InitSpread(SpreadP);
        SheetP = SpreadP.ActiveSheet;       // シートをメンバに代入
        SheetP.ColumnCount = C列数;
        SheetP.RowCount = R行数;
        // A single header row is needed because MakeHeader writes header titles into header row 0.
        SheetP.ColumnHeader.RowCount = 1;
        SpreadP.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
        SpreadP.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;

        MakeHeader(SheetP);                 // スプレットのヘッダー制作

        // 初期化完了
        m_initFlg = true;
    }


    #region イベント関連

    private void FmPriceInput_Shown(object sender, EventArgs e)
    {
        FmPriceInput_Resize(sender, e);
        // Fills the grid from the caller's fields and sets the OK button's state before the user
        // can edit.
        UpdateForm();
    }

    private void FmPriceInput_Resize(object sender, EventArgs e)
    {
        // コントロールベース機能
        if (!m_initFlg) return;             // 初期化が完了していない

        // 基本位置設定
        panelBottom.Left = 0;
        panelBottom.Top = ClientSize.Height - panelBottom.Height;   // 窓底部にボタンパネル配置
        panelBottom.Width = ClientSize.Width;       // パネルを窓いっぱいに広げる   

        // ボタンの配置;
        buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
        // Cancel sits at the right edge and OK to its left, each inset by the same gap.
        buttonOk.Left = buttonCancel.Left - buttonOk.Width - AppConst.UiSpaceInterButton;
    }

    /// <summary>
    /// OKボタン
    /// </summary>
    private void buttonOk_Click(object sender, EventArgs e)
    {
        // Reads the grid once more so the fields hold the latest entries even if no change event
        // has fired since the last edit.
        GetSheet(SheetP);
        DialogResult = DialogResult.OK;                         // OKボタンが押された
    }

#pragma warning disable IDE1006 // 命名スタイル
    private void fpSpreadPrice_Enter(object sender, EventArgs e)
    {
        SpreadP.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
    }

    private void fpSpreadPrice_Leave(object sender, EventArgs e)
    {
        SpreadP.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
    }

    /// <summary>
    /// スプレットの値が変更された。
    /// </summary>
    private void fpSpreadPrice_Change(object sender, ChangeEventArgs e)
    {
        // Reading and then rewriting the grid brings every value cell back in line with the fields
        // after each edit.
        GetSheet(SheetP);
        UpdateForm();
    }

    /// <summary>
    /// キー入力がされた。
    /// </summary>
    private void fpSpreadPrice_KeyDown(object sender, KeyEventArgs e)
    {
        // シートがキーイベントでデータ変更された場合は再計算する。
        if (UiUtil.DeleteKeyDown(SheetP, e))
        {
            GetSheet(SheetP);
            UpdateForm();
        }
    }
#pragma warning restore IDE1006 // 命名スタイル

    #endregion

    #region 作図ルーチン

    /// <summary>
    /// 窓を最新状態に更新
    /// </summary>
    private void UpdateForm()
    {
        SetSheet(SheetP);
        // Runs after every edit, so the OK button stays disabled for as long as the 規格 cell is
        // empty.
        buttonOk.Enabled = (規格.Length > 0);            // 規格の入力がある
    }

        
    /// <summary>
    /// 窓からデータ取り出し
    /// </summary>
    private void GetSheet(SheetView sheet)
    {
        // Reads only rows 規格 through 施工量; 工種 and 種別 are locked cells that are only displayed.
        int index = C値;
        規格 = VS.FromObject(sheet.Cells[R規格, index].Value);
        単位 = VS.FromObject(sheet.Cells[R単位, index].Value);
        条件 = VS.FromObject(sheet.Cells[R条件, index].Value);
        // An empty price cell is stored as the same value the field starts with, which SetSheet
        // turns back into an empty cell.
        単価 = sheet.Cells[R単価, index].Value == null ? -1.71e+308 : (double)sheet.Cells[R単価, index].Value;
        // The per-day amount goes through the same Parday parameter that sets its cell range in
        // MakeHeader, and ToSpread converts it back in SetSheet.
        施工量 = VEST.Parday.FromSpread(sheet.Cells[R施工量, index].Value);
    }

    /// <summary>
    /// 窓にデータを入力
    /// </summary>
    private void SetSheet(SheetView sheet)
    {
        int index = C値;
        
        // Writes all seven rows, including the two display-only ones, so the grid always reflects
        // the fields.
        sheet.Cells[R工種, index].Value = 工種;
        sheet.Cells[R種別, index].Value = 種別;
        sheet.Cells[R規格, index].Value = 規格;
        sheet.Cells[R単位, index].Value = 単位;
        sheet.Cells[R条件, index].Value = 条件;
        sheet.Cells[R単価, index].Value = VD.IsNull(単価) ? null : 単価;
        sheet.Cells[R施工量, index].Value = VEST.Parday.ToSpread(施工量);
    }

    /// <summary>
    /// スプレットのヘッダー作成
    /// </summary>
    private void MakeHeader(SheetView sheet)
    {
        int index;

        index = C項目;
        sheet.ColumnHeader.Columns[index].Width = 80.0f;     // ヘッダータイトルの長さに合わせる
        sheet.ColumnHeader.Cells[0, index].Value = "項目";

        index = C値;
        // Widths 80 plus 265 are sized to fit the 348-wide spread without a horizontal scroll bar,
        // which is turned off.
        sheet.ColumnHeader.Columns[index].Width = 265.0f;     // ヘッダータイトルの長さに合わせる
        sheet.ColumnHeader.Cells[0, index].Value = "値";

        index = C項目;
        sheet.Cells[R工種, index].Value = "工種";
        sheet.Cells[R種別, index].Value = "種別";
        sheet.Cells[R規格, index].Value = "規格";
        sheet.Cells[R単位, index].Value = "単位";
        sheet.Cells[R条件, index].Value = "条件";
        sheet.Cells[R単価, index].Value = "単価";
        sheet.Cells[R施工量, index].Value = "施工量/日";

        index = C値;
        sheet.Cells[R工種, index].CellType = new TextCellType();
        sheet.Cells[R種別, index].CellType = new TextCellType();
        sheet.Cells[R規格, index].CellType = new TextCellType();
        sheet.Cells[R単位, index].CellType = new TextCellType();
        sheet.Cells[R条件, index].CellType = new TextCellType();
        // The price range and decimal places come from VEST.Price, so entries outside those limits
        // are held to that range by the cell type.
        sheet.Cells[R単価, index].CellType = new NumberCellType
                { MinimumValue = VEST.Price.Min, MaximumValue = VEST.Price.Max, DecimalPlaces = VEST.Price.Under, ShowSeparator = true };
        UiUtil.SetCellRange(sheet.Cells[R施工量, index], VEST.Parday);
        
        // These row numbers are R工種 through R施工量 in column C値: rows 0 and 1 are locked and rows 2
        // to 6 are editable, so changing the row constants means updating these indices too.
        UiUtil.SetCellStat(sheet.Columns[0], EcellStat.LockFocus);
        UiUtil.SetCellStat(sheet.Cells[0, 1], EcellStat.LockFocus);
        UiUtil.SetCellStat(sheet.Cells[1, 1], EcellStat.LockFocus);
        UiUtil.SetCellStat(sheet.Cells[2, 1], EcellStat.Input);
        UiUtil.SetCellStat(sheet.Cells[3, 1], EcellStat.Input);
        UiUtil.SetCellStat(sheet.Cells[4, 1], EcellStat.Input);
        UiUtil.SetCellStat(sheet.Cells[5, 1], EcellStat.Input);
        UiUtil.SetCellStat(sheet.Cells[6, 1], EcellStat.Input);
    }

    #endregion
}
