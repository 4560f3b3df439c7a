/*
 * Dialog that lets the user pick one of two foundation-base shapes from a small spreadsheet and
 * hands back the pair of shape factors αu and βu to the caller. The constructor sizes the sheet
 * and fills its fixed headers and values. Entering a cell records the chosen column in m_col, and
 * UpdateForm highlights that column and enables OK. OK, Enter or a double-click then turns m_col
 * into numeric factors and closes with DialogResult.OK. The caller reads αu and βu afterwards;
 * they keep -1.71E+308 when no shape column was chosen.
 */
using FarPoint.Win.Spread;
using ElroRex;

#nullable disable
#pragma warning disable CS8618
#pragma warning disable CS8625
#pragma warning disable CS8632

namespace CalroNix.Forms;

[System.Runtime.Versioning.SupportedOSPlatform("windows")]
public partial class FmAuBu : Form
{
    #region プロパティー

    /// <summary>
    /// 対する全体のスプレッドを指定します。
    /// </summary>
    public FpSpread SpreadF { get; set; }

    /// <summary>
    /// スプレッドに張り付いているシート（ワーク）を指定します。
    /// </summary>
    private SheetView SheetF { get; set; }

    /// <summary>
    /// 形状係数
    /// </summary>
    public double αu = -1.71E+308;

    /// <summary>
    /// 形状係数
    /// </summary>
    public double βu = -1.71E+308;

    #endregion プロパティー 

    #region 列番

    /// <summary>
    /// 列番
    /// </summary>
    private const int C項目 = 0;

    /// <summary>
    /// 列番
    /// </summary>
    private const int C帯状 = 1;

    /// <summary>
    /// 列番
    /// </summary>
    private const int C正方形 = 2;

    /// <summary>
    /// 列数
    /// </summary>
    private const int C列数 = 3;

    #endregion 列番

    #region メンバー変数

    /// <summary>
    /// 画面初期化のためのフラグ
    /// </summary>
    private bool m_initFlg;

    /// <summary>
    /// colの有効範囲
    /// </summary>
    private int m_col = -1;

    #endregion メンバー変数

    #region コンストラクタ

    /// <summary>
    /// デフォルトコンストラクタです。
    /// </summary>
    public FmAuBu()
    {
        // InitializeComponent must run first because it creates fpSpreadForm, which every later
        // step here uses.
        InitializeComponent();

        // プロパティを作る
        SpreadF = fpSpreadForm;
        // The column, row and scroll settings below come after the shared spread initialisation.
        UiUtil.InitSpread(SpreadF);
        SheetF = SpreadF.ActiveSheet;

        // 共通情報を設定
        SheetF.ColumnCount = C列数;
        // Two body rows: row 0 holds the α values and row 1 the β values, matching the rows
        // UpdateForm and buttonOk_Click work with.
        SheetF.RowCount = 2;
        // Two header rows are needed for the row and column spans MakeHeader sets.
        SheetF.ColumnHeader.RowCount = 2;
        SpreadF.VerticalScrollBarPolicy = ScrollBarPolicy.Always;
        SpreadF.HorizontalScrollBarPolicy = ScrollBarPolicy.Always;
        SpreadF.Width = 362;
        SpreadF.Height = 84;
        MakeHeader(SheetF);

        // これが最後
        m_initFlg = true;
    }

    #endregion  コンストラクタ

    #region イベント

    /// <summary>
    /// このフォームが初期表示されるときに発生するイベントを処理するメソッドです。
    /// </summary>
    /// <param name="sender">イベントを発生させたオブジェクト</param>
    /// <param name="e">イベント引数</param>
    private void FmAnBn_Shown(object sender, System.EventArgs e)
    {
        // Runs the layout once on first display, because Resize may not have been raised since the
        // flag was set.
        FmAnBn_Resize(sender, e);

        // At this point m_col is still -1, so both shape columns show as selectable and OK starts
        // disabled.
        UpdateForm();
    }

    /// <summary>
    /// このフォームのサイズが変更するときに発生するイベントを処理するメソッドです。
    /// </summary>
    /// <param name="sender">イベントを発生させたオブジェクト</param>
    /// <param name="e">イベント引数</param>
    private void FmAnBn_Resize(object sender, System.EventArgs e)
    {
        // Resize can be raised while InitializeComponent sets ClientSize, before panelBottom
        // placement is meaningful, so layout waits until the constructor finishes.
        if (!m_initFlg)
        {
            return;
        }

        // 下部
        panelBottom.Left = 0;
        // Pins the button panel to the bottom edge; with the 386x171 client area and a 40-high
        // panel, Top becomes 131 and Width 386.
        panelBottom.Top = ClientSize.Height - panelBottom.Height;
        panelBottom.Width = ClientSize.Width;
        // Cancel is right-aligned with a gap of AppConst.UiSpaceInterButton, and OK sits one
        // button width plus another gap to its left.
        buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
        buttonOk.Left = buttonCancel.Left - buttonOk.Width - AppConst.UiSpaceInterButton;
    }

    /// <summary>
    /// OKボタンです
    /// </summary>
    /// <param name="sender">イベントを発生させたオブジェクト</param>
    /// <param name="e">イベント引数</param>
    private void buttonOk_Click(object sender, System.EventArgs e)
    {
        // The factors here are typed in separately from the cell text MakeHeader shows, so
        // changing a value means editing both places.
        switch (m_col)
        {
            case C帯状:
                αu = 1.0;
                βu = 1.0;
                break;

            // Column 2 gives αu = 1.3 and βu = 0.6, the same pair shown in that column's two
            // cells.
            case C正方形:
                αu = 1.3;
                βu = 0.6;
                break;

            // Column 0 or no entered cell resets both factors to the initial -1.71E+308, even
            // after an earlier choice.
            default:
                αu = -1.71E+308;
                βu = -1.71E+308;
                break;
        }

        // Setting DialogResult closes a modal dialog and returns OK to the caller.
        DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// キャンセルボタンです
    /// </summary>
    /// <param name="sender">イベントを発生させたオブジェクト</param>
    /// <param name="e">イベント引数</param>
    private void buttonCancel_Click(object sender, System.EventArgs e)
    {
        DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// スプレッドの状態を表示する
    /// </summary>
    /// <param name="sender">イベントを発生させたオブジェクト</param>
    /// <param name="e">イベント引数</param>
    private void fpSpreadForm_Enter(object sender, System.EventArgs e)
    {
        // A new focus renderer is made on each focus change; Leave swaps it for one that shows no
        // focus.
        SpreadF.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
    }

    /// <summary>
    /// スプレッドFOCUSが外れる時に呼ばれる
    /// </summary>
    /// <param name="sender">イベントを発生させたオブジェクト</param>
    /// <param name="e">イベント引数</param>
    private void fpSpreadForm_Leave(object sender, System.EventArgs e)
    {
        // FOCUS非表示
        SpreadF.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
    }

    /// <summary>
    /// チェックの反映
    /// </summary>
    /// <param name="sender">イベントを発生させたオブジェクト</param>
    /// <param name="e">イベント引数</param>
    private void fpSpreadForm_EnterCell(object sender, EnterCellEventArgs e)
    {
        // Only the two shape columns count as a choice; entering the label column clears the
        // choice to -1.
        switch (e.Column)
        {
            case C帯状:
                m_col = C帯状;
                break;

            case C正方形:
                m_col = C正方形;
                break;

            default:
                m_col = -1;
                break;
        }

        // Refreshes highlighting and the OK button right away, so the spread always reflects
        // m_col.
        UpdateForm();
    }

    /// <summary>
    /// キー操作の処理です
    /// </summary>
    /// <param name="sender">イベントを発生させたオブジェクト</param>
    /// <param name="e">イベント引数</param>
    private void fpSpreadForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        switch (e.KeyCode)
        {
            // ===========================
            // エンター
            // ===========================
            case System.Windows.Forms.Keys.Enter:
                {
                    // Enter inside the spread goes through the same handler as the OK button, so
                    // the factors come from whichever column was last entered.
                    buttonOk_Click(this, e);
                }
                break;
        }
    }

    /// <summary>
    /// セルのダブルクリックで代入します
    /// </summary>
    /// <param name="sender">イベントを発生させたオブジェクト</param>
    /// <param name="e">イベント引数</param>
    private void fpSpreadForm_CellDoubleClick(object sender, CellClickEventArgs e)
    {
        // A double-click raises EnterCell first in normal use, so m_col already names the clicked
        // column here.
        buttonOk_Click(this, e);
    }

    #endregion イベント

    #region メソッド

    /// <summary>
    /// フォームを更新する
    /// </summary>
    private void UpdateForm()
    {
        // Example: m_col = 2 marks both column-2 cells Selected and both column-1 cells
        // Selectable. OK is enabled only when m_col > 0, so column 0 and -1 both leave it
        // disabled.
        switch (m_col)
        {
            case C帯状:
                UiUtil.SetCellStat(SheetF.Cells[0, C帯状], EcellStat.Selected);
                UiUtil.SetCellStat(SheetF.Cells[1, C帯状], EcellStat.Selected);
                UiUtil.SetCellStat(SheetF.Cells[0, C正方形], EcellStat.Selectable);
                UiUtil.SetCellStat(SheetF.Cells[1, C正方形], EcellStat.Selectable);
                break;

            case C正方形:
                UiUtil.SetCellStat(SheetF.Cells[0, C帯状], EcellStat.Selectable);
                UiUtil.SetCellStat(SheetF.Cells[1, C帯状], EcellStat.Selectable);
                UiUtil.SetCellStat(SheetF.Cells[0, C正方形], EcellStat.Selected);
                UiUtil.SetCellStat(SheetF.Cells[1, C正方形], EcellStat.Selected);
                break;

            default:
                UiUtil.SetCellStat(SheetF.Cells[0, C帯状], EcellStat.Selectable);
                UiUtil.SetCellStat(SheetF.Cells[1, C帯状], EcellStat.Selectable);
                UiUtil.SetCellStat(SheetF.Cells[0, C正方形], EcellStat.Selectable);
                UiUtil.SetCellStat(SheetF.Cells[1, C正方形], EcellStat.Selectable);
                break;
        }

        // Buttonの有効性
        buttonOk.Enabled = m_col > 0;
    }

    /// <summary>
    /// スプレッドのヘッダー部を作る
    /// </summary>
    /// <param name="sheet">シート</param>
    private void MakeHeader(SheetView sheet)
    {
        // Column 0 holds the row labels and is locked, so it can't be chosen or edited.
        int c = C項目;
        // 1.項目
        sheet.ColumnHeader.Columns[c].Width = 120f;
        sheet.ColumnHeader.Cells[0, c].Value = "形状係数";
        // Spans both header rows, because this column has no second-level heading.
        sheet.ColumnHeader.Cells[0, c].RowSpan = 2;
        sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
        sheet.Cells[0, c].Value = "αn";
        sheet.Cells[1, c].Value = "βn";
        UiUtil.SetCellStat(sheet.Cells[0, c], EcellStat.Lock);
        UiUtil.SetCellStat(sheet.Cells[1, c], EcellStat.Lock);

        // Column 1's top header spans two columns, so one heading sits over both shape columns.
        c = C帯状;
        // 2.項目
        sheet.ColumnHeader.Columns[c].Width = 120f;
        sheet.ColumnHeader.Cells[0, c].Value = "基礎底面の形状";
        sheet.ColumnHeader.Cells[0, c].ColumnSpan = 2;
        sheet.ColumnHeader.Cells[1, c].Value = "帯状";
        sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
        // Values are stored as display strings and are never parsed back; buttonOk_Click supplies
        // the numbers.
        sheet.Cells[0, c].Value = "1.0";
        sheet.Cells[1, c].Value = "1.0";

        // Column 2 gets no row-0 header text because column 1's span covers that cell.
        c = C正方形;
        sheet.ColumnHeader.Columns[c].Width = 120f;
        sheet.ColumnHeader.Cells[1, c].Value = "正方形・円形";
        sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
        sheet.Cells[0, c].Value = "1.3";
        sheet.Cells[1, c].Value = "0.6";
    }

    #endregion メソッド
}
