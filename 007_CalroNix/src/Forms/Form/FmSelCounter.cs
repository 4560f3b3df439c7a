/*
 * A modal dialog for choosing one of a Project's ten cases and, unless ModeSelectCase is true, one
 * counter inside that case. The constructor builds two spreads: a 10-row case list on the left and
 * a 15-row counter list on the right. When the form is shown, and after every cell move in either
 * spread, the handler updates CaseIndex or CounterIndex and calls DataToUi. DataToUi repaints both
 * sheets and recomputes whether OK is enabled. SetTaisaku resets and sets the shared Selected
 * flag, which DataToUi reads right after it, so this order must hold. The caller reads CaseIndex
 * and CounterIndex once DialogResult is OK.
 */
using FarPoint.Win.Spread;
using ElroRex;

namespace CalroNix.Forms;


/// <summary>
/// フォーム：他の対策(Others)の案と対策を選択する
/// </summary>
[System.Runtime.Versioning.SupportedOSPlatform("windows")]
public partial class FmSelOther : Form
{
    // メンバ変数
    private bool m_initFlg;


    //-- スプレッド：対策工案 --

    // 列番号
    #region Index Constants
    const int CC案NO = 0;
    const int CC案名 = 1;
    /// <summary>
    /// Matches the two columns the constructor gives SheetC: number and memo.
    /// </summary>
    const int CC列数 = 2;
    #endregion

    //-- スプレッド：対策工 --

    // 列番号
    #region Index Constants
    const int TC対策工No = 0;
    const int TC分類 = 1;
    const int TC工種 = 2;
    const int TCコメント = 3;
    /// <summary>
    /// Matches the four columns the constructor gives SheetT.
    /// </summary>
    const int TC列数 = 4;
    #endregion
    //== プロパティ ==

    /// <summary> 起動時に与えられた対策案の案リスト
    /// </summary>
    public Project? Project { get; set; }

    /// <summary>
    /// 案リストのスプレッド[案リスト]
    /// </summary>
    public FpSpread SpreadC { get; set; }

    /// <summary>
    /// 案リストのスプレッドシート(SpreadA_Sheet1)
    /// </summary>
    private SheetView SheetC { get; set; }

    /// <summary>
    /// 対策リストのスプレッド
    /// </summary>
    public FpSpread SpreadT { get; set; }

    /// <summary>
    /// 対策リストのスプレッドシート(SpreadA_Sheet1)
    /// </summary>
    private SheetView SheetT { get; set; }

    /// <summary> 選択された案のindex
    /// </summary>
    public int CaseIndex { get; set; }

    /// <summary> 選択された対策工番号 (1から始まる)
    /// </summary>
    public int CounterIndex { get; set; } = 1;

    /// <summary> マウス選択を許容している
    /// </summary>
    public bool Selected { get; set; }

    /// <summary> 案選択モード
    ///  true: 案を選択する
    ///  false: 案を選択し、その中の対策工どれかを選択する
    /// </summary>
    public bool ModeSelectCase { get; set; }

    //== コンストラクタ ==
    /// <summary> Othersで取れる計上範囲条件一覧を表示するフォーム
    /// </summary>
    public FmSelOther(Project prj, bool modeselcase)
    {
        // Must run first, because it creates fpSpreadCase, fpSpreadTaisaku and the buttons used
        // below.
        InitializeComponent();

        this.ModeSelectCase = modeselcase;

        this.Project = prj;

        // スプレッド初期化
        this.SpreadC = this.fpSpreadCase;
        UiUtil.InitSpread(this.SpreadC);
        this.SheetC = this.SpreadC.ActiveSheet;
        this.SheetC.ColumnCount = 2;
        // Ten rows, one per case; SetCase fills rows 0 to 9 from Project.Cases[0..9].
        this.SheetC.RowCount = 10;
        this.SheetC.ColumnHeader.RowCount = 1;
        this.SpreadC.VerticalScrollBarPolicy =	// スクロールバー非表示
        FarPoint.Win.Spread.ScrollBarPolicy.Never;
        this.SpreadC.HorizontalScrollBarPolicy =	// スクロールバー非表示
        FarPoint.Win.Spread.ScrollBarPolicy.Never;
        // The spread is sized to the designer size; with both scrollbars hidden, all ten rows must
        // fit in this area.
        this.SpreadC.Width = 247;
        this.SpreadC.Height = 232;
        this.MakeHeaderCase(this.SheetC);


        // スプレッド初期化
        this.SpreadT = this.fpSpreadTaisaku;
        UiUtil.InitSpread(this.SpreadT);
        this.SheetT = this.SpreadT.ActiveSheet;
        this.SheetT.ColumnCount = 4;
        // Fifteen rows, one per counter number 1 to 15 written by SetTaisaku.
        this.SheetT.RowCount = 15;
        this.SheetT.ColumnHeader.RowCount = 1;
        this.SpreadT.VerticalScrollBarPolicy =	// スクロールバー非表示
        FarPoint.Win.Spread.ScrollBarPolicy.Never;
        this.SpreadT.HorizontalScrollBarPolicy =	// スクロールバー非表示
        FarPoint.Win.Spread.ScrollBarPolicy.Never;
        this.SpreadT.Width = 574;
        this.SpreadT.Height = 232;
        this.MakeHeaderTaisaku(this.SheetT);

        // Set last so that FmSelOther_Resize does nothing until the constructor has finished its
        // setup.
        m_initFlg = true;
    }
    //=== イベントの処理 ===
    private void FmSelOther_Shown(object sender, EventArgs e)
    {
        // The first paint happens here rather than in the constructor, so CaseIndex (default 0)
        // and CounterIndex (default 1) can still be set by the caller before the dialog is shown.
        this.DataToUi();
    }

    private void FmSelOther_Resize(object sender, EventArgs e)
    {
        if (!m_initFlg) return;
        // 底部パネル
        this.panelBottom.Left = 0;
        // Pins the panel to the bottom edge; with the designer ClientSize of 849x299 and a panel
        // 40 high, Top becomes 259 and Width 849.
        this.panelBottom.Top = this.ClientSize.Height - this.panelBottom.Height;
        this.panelBottom.Width = this.ClientSize.Width;

        // キャンセルボタン
        this.buttonCancel.Left = this.panelBottom.Width - this.buttonCancel.Width - AppConst.UiSpaceInterButton;

        // ＯＫボタン
        this.buttonOk.Left = this.buttonCancel.Left - this.buttonOk.Width - AppConst.UiSpaceInterButton;
    }
    #region ボタンクリック
    /// <summary>
    /// OKボタンを押したら、変数外部変数を使って、戻り値表現を(OK)とする
    /// </summary>
    private void buttonOk_Click(object sender, EventArgs e)
    {
        // On a modal form, setting DialogResult closes it; the caller then reads CaseIndex and
        // CounterIndex.
        this.DialogResult = DialogResult.OK;
    }
    /// <summary>
    /// キャンセルボタンなら、戻り値表現は(キャンセル)とする
    /// </summary>
    private void buttonCancel_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.Cancel;
    }
    #endregion
    #region 案リストスプレッド
    /// <summary> 案リスト／取得したときの処理
    /// </summary>
    private void fpSpreadCase_Enter(object sender, EventArgs e)
    {
        // Shows the simple focus frame only while this spread has focus; Leave switches it back to
        // none.
        this.SpreadC.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
    }

    /// <summary> 案リスト／失ったときの処理
    /// </summary>
    private void fpSpreadCase_Leave(object sender, EventArgs e)
    {
        this.SpreadC.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
    }

    /// <summary> 案リスト／セル移動時の処理
    /// </summary>
    private void fpSpreadCase_EnterCell(object sender, EnterCellEventArgs e)
    {
        // Rows outside 0 to 9 are ignored, so CaseIndex always refers to one of the ten cases
        // SetCase displays.
        if (e.Row < 0 || e.Row >= 10) return;
        this.CaseIndex = e.Row;
        // Repaints both sheets, so the counter list follows the newly chosen case.
        this.DataToUi();
    }
    #endregion
    #region 対策リストスプレッド
    /// <summary> 対策リスト／取得したときの処理
    /// </summary>
    private void fpSpreadTaisaku_Enter(object sender, EventArgs e)
    {
        this.SpreadT.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
    }

    /// <summary> 対策リスト／失ったときの処理
    /// </summary>
    private void fpSpreadTaisaku_Leave(object sender, EventArgs e)
    {
        this.SpreadT.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
    }

    /// <summary> 対策リスト／セル移動時の処理
    /// </summary>
    private void fpSpreadTaisaku_EnterCell(object sender, EnterCellEventArgs e)
    {
        // Rows outside the 15 displayed rows are ignored.
        if (e.Row < 0 || e.Row >= 15) return;
        // Sheet rows are zero-based and CounterIndex is one-based. Row 2 gives CounterIndex 3,
        // which SetTaisaku compares with its loop value i.
        this.CounterIndex = e.Row + 1;
        this.DataToUi();
    }
    private void fpSpreadTaisaku_CellDoubleClick(object sender, CellClickEventArgs e)
    {
        // A double-click acts as OK only when DataToUi has enabled the button, so it cannot close
        // the dialog without a valid choice.
        if(!this.buttonOk.Enabled) return;
        this.buttonOk_Click( sender, e );
    }
    #endregion


    //=== その外 ===

    /// <summary>
    /// データをUIに表示する
    /// </summary>
    public void DataToUi()
    {
        // 案リストの表示を行う
        this.SetCase(this.SheetC);

        // 対策リストの表示を行う
        var cc = this.Project.Cases[this.CaseIndex];
        // CounterIndex is kept when the case changes. If it is at or beyond the new case's
        // Counters.Count, SetTaisaku leaves Selected false and OK stays disabled in counter mode.
        this.SetTaisaku(this.SheetT, cc);

        // OKボタンを有効にする
        this.buttonOk.Enabled = ((!this.ModeSelectCase) && this.Selected)  // 対策工を選択モードで、対策工を選択中の時
                            || (this.ModeSelectCase); // 案だけを選択する場合
    }

    #region UIにテキストを設定するだけの関数
    // 案リストスプレッドへのデータ設定
    void SetCase(SheetView sheet)
    {
        // Always reads Cases[0] to Cases[9], so the project is expected to hold at least ten
        // cases.
        for (int i = 0; i < 10; i++)
        {
            var cs = this.Project.Cases[i];
            sheet.Cells[i, CC案NO].Value = (i + 1).ToString();
            // The chosen row is highlighted in both columns. Other rows use the selectable color
            // for the number and the decision color for the memo.
            sheet.Cells[i, CC案NO].BackColor = (this.CaseIndex == i) ? AppConst.ColorCellBackSelect : AppConst.ColorCellBackSelectable;
            sheet.Cells[i, CC案名].Value = cs.Memo;
            sheet.Cells[i, CC案名].BackColor = (this.CaseIndex == i) ? AppConst.ColorCellBackSelect : AppConst.ColorCellBackDecision;
        }
    }

    // 対策リストスプレッドへのデータ設定
    void SetTaisaku(SheetView sheet, Case cs)
    {
        // 対策工数以下の処理
        this.Selected = false;
        // i is the displayed counter number from 1 to 15; its sheet row is i - 1.
        for(int i = 1; i < 16; i++)
        {
            int sheetindex = i - 1;
            sheet.Cells[sheetindex, TC対策工No].Value = i;
            // Only numbers below Counters.Count are filled, and each row i shows Counters[i], so
            // Counters[0] is never listed. With Count 4, rows 1 to 3 show Counters[1..3] and rows
            // 4 to 15 get placeholders.
            if(i < cs.Counters.Count)
            {
                Color color = AppConst.ColorCellBackDecision;
                // In case-only mode, counter numbers are painted as not usable because only the
                // case is being chosen.
                sheet.Cells[sheetindex, TC対策工No].BackColor = 
                (this.ModeSelectCase)?AppConst.ColorCellBackDisuse:AppConst.ColorCellBackSelectable;

                // This is the only place Selected becomes true: in counter mode, when the row
                // number equals CounterIndex.
                if(!this.ModeSelectCase && i == this.CounterIndex)
                {
                    this.Selected = true;
                    color = AppConst.ColorCellBackSelect;
                    sheet.Cells[sheetindex, TC対策工No].BackColor = AppConst.ColorCellBackSelect;
                }
                else
                {
                    color = (this.ModeSelectCase)?AppConst.ColorCellBackDisuse:AppConst.ColorCellBackDecision;
                }
                // 対策工数以下の処理    
                var counter = cs.Counters[i];
                var cell = sheet.Cells[sheetindex, TC分類];
                cell.BackColor = color;
                // Maps the counter class to its label; any other value is shown as 不明.
                switch (counter.Class)
                {
                    case ECounterClass.その他:
                        cell.Value = "その他";
                        break;
                    case ECounterClass.予防工:
                        cell.Value = "予防工";
                        break;
                    case ECounterClass.防護工:
                        cell.Value = "防護工";
                        break;
                    default:
                        cell.Value = "不明";
                        break;
                }
                cell = sheet.Cells[sheetindex, TC工種];
                cell.BackColor = color;
                cell.Value = counter.GetTypeName();
                cell = sheet.Cells[sheetindex, TCコメント];
                cell.BackColor = color;
                cell.Value = counter.Comment;
            }
            else
            {
                // Rows beyond the counter list are painted as not selectable in both modes and
                // filled with dashes.
                var dcolor = (this.ModeSelectCase)?AppConst.ColorCellBackDisuse:AppConst.ColorCellBackDisuse; // 背景色(常に選択不可)

                sheet.Cells[sheetindex, TC対策工No].BackColor = dcolor;
                var cell = sheet.Cells[sheetindex, TC分類];
                cell.BackColor = dcolor;
                cell.Value = "－－－";
                cell = sheet.Cells[sheetindex, TC工種];
                cell.BackColor = dcolor;
                cell.Value = "－－－";
                cell = sheet.Cells[sheetindex, TCコメント];
                cell.BackColor = dcolor;
                cell.Value = string.Empty;
            }
        }
    }
    private void MakeHeaderCase(SheetView sheet)
    {
        // The column widths 30 and 215 add up to 245, which fits the 247-wide spread.
        int ptr = CC案NO;
        sheet.ColumnHeader.Columns[ptr].Width = 30; // ダミー
        sheet.ColumnHeader.Cells[0, ptr].Value = "案";
        // The case number is limited to whole numbers from 1 to 10, matching the ten rows.
        sheet.Columns[ptr].CellType = new FarPoint.Win.Spread.CellType.NumberCellType() { MinimumValue = 1, MaximumValue = 10, DecimalPlaces = 0 };
        // Only the number column is marked selectable; the memo column gets LockFocus.
        UiUtil.SetCellStat(sheet.Columns[ptr], EcellStat.Selectable);

        ptr = CC案名;
        sheet.ColumnHeader.Columns[ptr].Width = 215; // ダミー
        sheet.ColumnHeader.Cells[0, ptr].Value = "対策案名";
        sheet.Columns[ptr].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
        UiUtil.SetCellStat(sheet.Columns[ptr], EcellStat.LockFocus);
    }

    private void MakeHeaderTaisaku(SheetView sheet)
    {
        // The column widths 35, 60, 170 and 307 add up to 572, which fits the 574-wide spread.
        int ptr = TC対策工No;
        sheet.ColumnHeader.Columns[ptr].Width = 35; // ダミー
        sheet.ColumnHeader.Cells[0, ptr].Value = "No";
        sheet.ColumnHeader.Cells[0, ptr].Font = AppConst.SpreadHeaderFontSmall;
        // Whole numbers of at least 1 with no upper limit; the rows themselves hold only 1 to 15.
        sheet.Columns[ptr].CellType = new FarPoint.Win.Spread.CellType.NumberCellType() { MinimumValue = 1, DecimalPlaces = 0 };
        UiUtil.SetCellStat(sheet.Columns[ptr], EcellStat.Selectable);

        ptr = TC分類;
        sheet.ColumnHeader.Columns[ptr].Width = 60; // ダミー
        sheet.ColumnHeader.Cells[0, ptr].Value = "分類";
        sheet.Columns[ptr].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
        // The class and type columns are centered; the memo column keeps the default alignment.
        sheet.Columns[ptr].HorizontalAlignment = CellHorizontalAlignment.Center;
        UiUtil.SetCellStat(sheet.Columns[ptr], EcellStat.LockFocus);

        ptr = TC工種;
        sheet.ColumnHeader.Columns[ptr].Width = 170; // ダミー
        sheet.ColumnHeader.Cells[0, ptr].Value = "工種";
        sheet.Columns[ptr].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
        sheet.Columns[ptr].HorizontalAlignment = CellHorizontalAlignment.Center;
        UiUtil.SetCellStat(sheet.Columns[ptr], EcellStat.LockFocus);

        ptr = TCコメント;
        sheet.ColumnHeader.Columns[ptr].Width = 307; // ダミー
        sheet.ColumnHeader.Cells[0, ptr].Value = "メモ";
        sheet.Columns[ptr].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
        UiUtil.SetCellStat(sheet.Columns[ptr], EcellStat.LockFocus);
    }


    #endregion
}
