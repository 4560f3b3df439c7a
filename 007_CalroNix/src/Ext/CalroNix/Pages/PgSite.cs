/*
 * Edits a project's site details and its list of cases (対策案) in two spread grids, keeping the
 * Project model as the source of truth. Each edit event (cell change, paste, handled Delete key,
 * leaving the memo box) runs UiToData and then DataToUi. That pushes the grid's editable values
 * into Project and then redraws both grids and the button states from it. Entering a case row sets
 * Project.Cases.ActiveIndex and tells MainForm to switch tabs. The copy, clear, reorder and cost
 * buttons change Project and then redraw. Only the site text column, the case memo column and the
 * memo box are read back into the model.
 */
using ElroRex;
using CalroNix.Forms;
using FarPoint.Win.Spread;
using GrapeCity.Spreadsheet;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Versioning;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace CalroNix.Pages;

[SupportedOSPlatform("windows")]
public partial class PgSite : DockContent, IPage {
    #region Field
    /// <summary>
    /// Column and row indices for the site grid (Sc/Sr) and the case grid (C). The 列数 and 行数 values
    /// size the grids, so adding a row or column means raising them too.
    /// </summary>
    const int Sc項目 = 0 ;
    const int Scテキスト = 1 ;
    const int Sc列数 = 2 ;
    const int Srタイトル1 = 0 ;
    const int Srタイトル2 = 1 ;
    const int Sr会社名 = 2 ;
    const int Sr行数 = 3 ;
    const int Cケース = 0 ;
    const int Cメモ = 1 ;
    const int C検討結果 = 2 ;
    const int C概算金額 = 3 ;
    const int C対策工 = 4 ;
    const int C列数 = 5 ;
    
    /// <summary>
    /// Set as the constructor's last step. Until then PgSite_Resize returns early, because SpreadC
    /// and SheetC are still null before the constructor assigns them.
    /// </summary>
    bool m_initFlg ;
    #endregion

    #region Property
    //PROPERTY//
    public ElroRex.Project Project { get; set; } //プロジェクト

    //ウィンドウ
    public FmMain MainForm { get;  set; }

    //fpSpread
    public FpSpread SpreadS { get; set; }
    /// <summary>
    /// Captured once in the constructor from the grid's ActiveSheet; every site read and write goes
    /// through it.
    /// </summary>
    FarPoint.Win.Spread.SheetView SheetS { get; set; }

    public FpSpread SpreadC { get; set; }
    FarPoint.Win.Spread.SheetView SheetC { get; set; }
    #endregion

    #region Constractor
    /// <summary>
    /// The order matters: InitializeComponent creates the grids, the spread properties are set
    /// next, and m_initFlg is set last so that layout can run.
    /// </summary>
    public PgSite(Project prj, FmMain frm) {
        InitializeComponent();

        Project = prj ;
        MainForm = frm ;
        //---------------------------------------------
        //作成
        //---------------------------------------------
        //現場条件
        SpreadS = fpSpreadSite ;
        UiUtil.InitSpread(SpreadS) ;
        SpreadS.AutoClipboard = true ;
        SheetS = SpreadS.ActiveSheet ;
        // The site grid is fixed at 2 columns by 3 rows, and 400×85 holds it all, so both
        // scrollbars are turned off.
        SheetS.ColumnCount = Sc列数 ;
        SheetS.RowCount = Sr行数 ;
        SheetS.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single ;
        SpreadS.VerticalScrollBarPolicy = ScrollBarPolicy.Never ;
        SpreadS.HorizontalScrollBarPolicy = ScrollBarPolicy.Never ;
        SpreadS.Width = 400 ;
        SpreadS.Height = 85 ;

        MakeHeaderSite(SheetS);

        SpreadC = fpSpreadCase ;
        UiUtil.InitSpread(SpreadC) ;
        SpreadC.AutoClipboard = true ;
        SheetC = SpreadC.ActiveSheet ;
        SheetC.ColumnCount = C列数 ;
        SheetC.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single ;
        // One row per case slot. The height is 23 px per row plus 2, so with 5 slots it is 5*23+2
        // = 117 and no scrollbar is needed.
        SheetC.RowCount = AppConst.MaxCase ;
        SpreadC.VerticalScrollBarPolicy = ScrollBarPolicy.Never ;
        SpreadC.HorizontalScrollBarPolicy = ScrollBarPolicy.Never ;
        SpreadC.Width = 800 ;
        SpreadC.Height = (AppConst.MaxCase * 23) + 2 ;

        MakeHeaderCase(SheetC); ;
        m_initFlg = true ;
    }
    
    private void PgSite_Shown(object sender, EventArgs e) {
        label1.Text = AppConst.CaseString + "一覧";
        // Runs the resize layout once now that m_initFlg is true, then puts the cursor on the
        // title-1 text cell.
        PgSite_Resize(sender, e) ;
        SheetS.SetActiveCell(Srタイトル1, Scテキスト) ;

    }

    private void PgSite_Resize(object sender, EventArgs e) {
        if (!m_initFlg) return ;
        if (ClientSize.Width <= 0) return ;

        // Stretches the memo box and the case grid to the right margin. The 対策工 column takes what
        // is left: 40+215+80+90 = 425 px for the other columns, plus 2.
        textBoxMemo.Width = ClientSize.Width - textBoxMemo.Left - AppConst.UiSpaceRight ;
        SpreadC.Width = ClientSize.Width - SpreadC.Left - AppConst.UiSpaceRight ;
        SheetC.Columns[C対策工].Width = SpreadC.Width - 427 ;

        // The buttons are placed right to left from the grid's right edge, each one UiSpaceRight
        // to the left of the button before it, so they follow the grid as it resizes.
        btnDown.Left = SpreadC.Right - btnDown.Width;
        btnUp.Left = btnDown.Left - btnUp.Width - AppConst.UiSpaceRight ;

        btnCost.Left = btnUp.Left - btnCost.Width - AppConst.UiSpaceRight ;
        btnCaseclear.Left = btnCost.Left - btnCaseclear.Width - AppConst.UiSpaceRight;
        btnCasecopy.Left = btnCaseclear.Left - btnCasecopy.Width - AppConst.UiSpaceRight ;

    }

    private void fpSpreadSite_Change(object sender, ChangeEventArgs e) {
        // Writes the edit into Project, then redraws so derived cells show the stored value.
        UiToData() ;
        DataToUi() ;
    }

    private void fpSpreadSite_Enter(object sender, EventArgs e) {
        // A simple focus outline appears only while the grid has focus; Leave switches it back to
        // none.
        SpreadS.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple) ;
    }
    private void fpSpreadSite_Leave(object sender, EventArgs e) {
        SpreadS.FocusRenderer = new SpreadForcusCustom(EspForcus.None) ;
    }
    private void fpSpreadCase_Change(object sender, ChangeEventArgs e) {
        UiToData();
        DataToUi() ;
    }

    private void fpSpreadCase_EnterCell(object sender, EnterCellEventArgs e) {
        // The grid row number is the case index. After MainForm switches to that case's tab,
        // DataToUi moves the LockFocus highlight to the new row.
        Project.Cases.ActiveIndex = e.Row;
        MainForm.ApiChanteTab(Project.Cases.ActiveIndex) ;

        DataToUi();
    }

    private void fpSpreadCase_Leave(object sender, EventArgs e) {
        SpreadC.FocusRenderer = new SpreadForcusCustom(EspForcus.None) ;
    }
    private void fpSpreadCase_Enter(object sender, EventArgs e) {
        SpreadC.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple) ;
    }
    private void fpSpreadCase_KeyDown(object sender, KeyEventArgs e) {
        // Syncs only when UiUtil reports that it handled a Delete key.
        if (UiUtil.DeleteKeyDown(sender, e)) {
            UiToData();
            DataToUi();
        }
        return;
    }

    private void textBoxMemo_Leave(object sender, EventArgs e) {
        UiToData() ;
        DataToUi() ;
    }

    private void btnCasecopy_Click(object sender, EventArgs e) {
        // Opens the copy dialog with the active case as its source and redraws after it closes,
        // whatever the dialog result.
        using (FmCase dlg = new FmCase(Project, EfmCaseMode.CaseCopy)) {
            dlg.IndexFm = Project.Cases.ActiveIndex;
            dlg.ShowDialog() ;
            DataToUi(); ;
        }
    }

    private void btnCaseclear_Click(object sender, EventArgs e) {
        // アクティブがなければ何もしない
        if (Project.Cases.ActiveIndex < 0) return ;
        // Shows the 1-based number, so ActiveIndex 2 shows 対策案3.
        if (MessageBox.Show("対策案" + (Project.Cases.ActiveIndex + 1).ToString() + " をクリアします。", "確認", MessageBoxButtons.OKCancel) == DialogResult.OK) {
            // After the clear, one 無視 counter is added and the memo is reset to the default name.
            // The main form's flow selection is then cleared.
            Project.ActiveCase.Clear() ;
            Project.ActiveCase.Counters.AddNewCounter(ECounterType.無視) ;
            Project.ActiveCase.Memo = "対策案 " + (Project.Cases.ActiveIndex + 1).ToString() ;   // 名称変更

            DataToUi() ;
            MainForm.FlowClearSelect() ;
        }
    }

    private void btnUp_Click(object sender, EventArgs e) {
        // Row 0 cannot move up. UiToData runs first so that an unsaved memo edit moves with its
        // case.
        if (Project.Cases.ActiveIndex <= 0) return ;

        UiToData();
        Project.Cases.Up();
        DataToUi() ;
    }

    private void btnDown_Click(object sender, EventArgs e) {
        // The last case cannot move down.
        if (Project.Cases.ActiveIndex >= Project.Cases.Count - 1) return;

        UiToData();
        Project.Cases.Down();
        DataToUi() ;
    }

    private void fpSpreadCase_CellDoubleClick(object sender, CellClickEventArgs e) {
        // A double-click on the memo column is left for editing; on any other column it opens the
        // 対策工設計 stage.
        if (e.Column == Cメモ) return ;

        // 対策工ステージ表示
        MainForm?.ApiOpenStage(EStage.対策工設計) ;
    }

    private void fpSpreadCase_ClipboardPasted(object sender, ClipboardPastedEventArgs e) {
        UiToData() ;
        DataToUi() ;
    }

    private void コピーToolStripMenuItem_Click(object sender, EventArgs e) {
        textBoxMemo.Copy() ;
    }
    private void 貼り付けToolStripMenuItem_Click(object sender, EventArgs e) {
        textBoxMemo.Paste() ;
    }
    #endregion

    #region Method
    /// <summary>
    /// Rebuilds every displayed value from Project. The button enable rules match the early-return
    /// checks in the clear, up and down handlers.
    /// </summary>
    public void DataToUi() {
        setSite() ;
        textBoxMemo.Text = Project.Site.Memo.Text;
        setCase() ;

        btnCaseclear.Enabled = (Project.Cases.ActiveIndex >= 0);
        btnUp.Enabled = Project.Cases.ActiveIndex > 0;
        btnDown.Enabled = Project.Cases.ActiveIndex < Project.Cases.Count - 1;
        labelHelp.Visible = MainForm.Setting.FlgGuideString ;
    }

    /// <summary>
    /// Reads back only the user-editable values: site texts, case memos and the memo box.
    /// </summary>
    public void UiToData() {
        getSite() ;
        getCase() ;

        Project.Site.Memo.Text = textBoxMemo.Text;
    }

    void setSite() {
        SheetS.Cells[Srタイトル1, Scテキスト].Value = Project.Site.Title1;
        SheetS.Cells[Srタイトル2, Scテキスト].Value = Project.Site.Title2;
        SheetS.Cells[Sr会社名, Scテキスト].Value = Project.Site.Person;
    }
    void getSite() {
        // A null cell becomes an empty string; a non-null value is cast straight to string.
        object obj = SheetS.Cells[Srタイトル1, Scテキスト].Value ;
        Project.Site.Title1 = obj == null ? string.Empty :(string)obj ;
        obj = SheetS.Cells[Srタイトル2, Scテキスト].Value ;
        Project.Site.Title2 = obj == null ? string.Empty :(string)obj ;
        obj = SheetS.Cells[Sr会社名, Scテキスト].Value ;
        Project.Site.Person = obj == null ? string.Empty :(string)obj ;
    }

    void setCase() {
        // メインスレッド上のみ実行
        for (int row = 0; row < Project.Cases.Count; row++) {
            Case cs = Project.Cases[row];
            FarPoint.Win.Spread.Cell cell;

            // ケース番号
            cell = SheetC.Cells[row, Cケース];
            cell.Value = row + 1 ;
            // A locked cell gets LockFocus on the active row and Lock elsewhere, which highlights
            // the active case across its columns.
            UiUtil.SetCellStat(cell, row == Project.Cases.ActiveIndex ? EcellStat.LockFocus : EcellStat.Lock);

            // 検討結果
            cell = SheetC.Cells[row, C検討結果];
            // An invalid case leaves the result and price cells blank.
            if (cs.IsValid == false) {
                cell.Value = null;
            }

            else {
                // Judges the case against Project.Stones; Unnecessary and Impossible both show
                // "---" in black.
                switch (cs.Judge(Project.Stones)) {
                    case EJudge.Unnecessary:
                        cell.Value = "---";
                        cell.ForeColor = Color.Black;
                        break;

                    case EJudge.NoGood:
                        cell.Value = "未対策有";
                        cell.ForeColor = AppConst.ColorNG;
                        break;

                    case EJudge.Good:
                        cell.Value = "全石OK";
                        cell.ForeColor = AppConst.ColorOK;
                        break;

                    case EJudge.Impossible:
                        cell.Value = "---";
                        cell.ForeColor = Color.Black ;
                        break;
                }
            }
            UiUtil.SetCellStat(cell, row == Project.Cases.ActiveIndex ? EcellStat.LockFocus : EcellStat.Lock);

            // 概算金額
            cell = SheetC.Cells[row, C概算金額];
            if (!cs.IsValid) cell.Value = null ;
            else {
                double wd = cs.Price();
                // A value that VmD.IsNull flags as null is shown as an empty cell instead of a
                // number.
                cell.Value = Symerix.VmD.IsNull(wd) ? null : wd;
            }

            UiUtil.SetCellStat(cell, row == Project.Cases.ActiveIndex ? EcellStat.LockFocus : EcellStat.Lock);

            // 対策工
            cell = SheetC.Cells[row, C対策工];
            cell.Value = cs.CountersText();
            UiUtil.SetCellStat(cell, row == Project.Cases.ActiveIndex ? EcellStat.LockFocus : EcellStat.Lock);

            // メモ
            cell = SheetC.Cells[row, Cメモ];
            cell.Value = cs.Memo;
            // The memo cell is the only input cell in the case grid, matching getCase, which reads
            // back only this column.
            UiUtil.SetCellStat(cell, EcellStat.Input);
        }
    }
    void getCase() {
        for (int row = 0; row < Project.Cases.Count; row++) {
            Case cs = Project.Cases[row];
            // メモ
            FarPoint.Win.Spread.Cell cell = SheetC.Cells[row, Cメモ];
            // An empty memo cell is stored as an empty string, never as null.
            cs.Memo = cell.Value == null ? string.Empty : (string)cell.Value;
        }
    }

    void MakeHeaderSite(FarPoint.Win.Spread.SheetView sheet) {
        int col = Sc項目;
        sheet.ColumnHeader.Columns[col].Width = 100;
        sheet.ColumnHeader.Cells[0, col].Value = "項目";
        sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
        sheet.Cells[Srタイトル1, col].Value = "業務名";
        sheet.Cells[Srタイトル2, col].Value = "場所";
        sheet.Cells[Sr会社名, col].Value = "会社名";

        col = Scテキスト;
        sheet.ColumnHeader.Columns[col].Width = 298;
        sheet.ColumnHeader.Cells[0, col].Value = "内容";
        sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.TextCellType();

        // 入力セル制御
        UiUtil.SetCellStat(sheet.Columns[Sc項目], EcellStat.LockFocus);
        UiUtil.SetCellStat(sheet.Columns[Scテキスト], EcellStat.Input);
    }
    void MakeHeaderCase(FarPoint.Win.Spread.SheetView sheet) {
        int col = Cケース;
        sheet.ColumnHeader.Columns[col].Width = 40;
        sheet.ColumnHeader.Cells[0, col].Value = "案";
        var ct = new FarPoint.Win.Spread.CellType.NumberCellType();
        // The case number column is an integer type limited to 1 through 10.
        ct.MinimumValue = 1;
        ct.MaximumValue = 10;
        ct.DecimalPlaces = 0;
        sheet.Columns[col].CellType = ct;

        col = Cメモ;
        sheet.ColumnHeader.Columns[col].Width = 215;
        sheet.ColumnHeader.Cells[0, col].Value = AppConst.CaseString + "名" ;
        sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.TextCellType();

        col = C検討結果;
        sheet.ColumnHeader.Columns[col].Width = 80;
        sheet.ColumnHeader.Cells[0, col].Value = "検討結果";
        sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
        sheet.Columns[col].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;


        col = C概算金額;
        sheet.ColumnHeader.Columns[col].Width = 90;
        sheet.ColumnHeader.Cells[0, col].Value = "概算金額";
        var ct1 = new FarPoint.Win.Spread.CellType.NumberCellType();
        // The price column's limits and decimal places come from PmEstimate.Price, so display
        // matches the estimate rules.
        ct1.MinimumValue = ElroRex.Estimate.PmEstimate.Price.Min;
        ct1.MaximumValue = ElroRex.Estimate.PmEstimate.Price.Max;
        ct1.DecimalPlaces = ElroRex.Estimate.PmEstimate.Price.Under;
        ct1.ShowSeparator = true;
        sheet.Columns[col].CellType = ct1;

        col = C対策工;
        sheet.ColumnHeader.Columns[col].Width = 500;
        sheet.ColumnHeader.Cells[0, col].Value = "含まれる対策工";
        sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
        sheet.Columns[col].Font = AppConst.SpreadHeaderFontSmall ;

    }
    #endregion

    private void btnCost_Click(object sender, EventArgs e) {
        // On Cancel nothing is recomputed.
        if (MessageBox.Show("全対策案の概算工事費を更新します。\n" +
                            "各対策工の概算工事費は、小計行までの手修正は破棄され、小計行以降の行は変更しません。\n" +
                            "更新を実行しますか?", "確認", MessageBoxButtons.OKCancel) != DialogResult.OK) {
            return ;
        }

        // Recomputes the costs of every case, then redraws so the 概算金額 column shows the new
        // prices.
        Project.CostCreate() ;

        DataToUi() ;
    }

    private void 表をテキストとしてコピーToolStripMenuItem_Click(object sender, EventArgs e) {
        // Copies the whole case table as text through UiUtil.CopyAll.
        UiUtil.CopyAll(SpreadC);
    }

    private void 表を画像としてコピーToolStripMenuItem_Click(object sender, EventArgs e) {
        // Renders every row and column of the case sheet, empty case slots included, into one
        // image on the clipboard.
        Clipboard.SetImage(SheetC.SaveImage(0, 0, SheetC.RowCount, SheetC.ColumnCount,
                                            0, 0, WorksheetSubType.All));
    }
}
