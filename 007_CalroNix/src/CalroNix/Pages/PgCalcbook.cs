/*
 * Shows every case of the project in the upper spread and the counters of the active case in the
 * lower summary spread. DataToUi writes Project into both sheets through SetCase and SetSub. When
 * an output checkbox is clicked, GetCase copies each checkbox back into bit B出力 of that case's
 * FlgSelect, and the page is then redrawn. Entering a case cell makes that row the active case and
 * tells the main form. The output button writes the books into a chosen folder through
 * FmPrintBooks, using Project.Setting.BookOption2, which btnFormat edits. Layout in
 * PgCalcbook_Resize stays off until the constructor sets m_initFlg.
 */
using System;
using System.Windows.Forms;
using ElroRex;
using Symerix.Number;
using ElroRex.Estimate;
using WeifenLuo.WinFormsUI.Docking;
using CalroNix.Forms;

namespace CalroNix.Pages;

/// <summary>
/// 出力タブ
/// </summary>
[System.Runtime.Versioning.SupportedOSPlatform("windows")]
public partial class PgCalcbook : DockContent, IPage
{
    #region メンバー変数、プロパティ
    //案の列エリア
    const int Cケース = 0, C出力 = 1, Cメモ = 2, C検討結果 = 3, C概算金額 = 4, C対策工 = 5;
    /// <summary>
    /// Must equal the number of case column constants above, because the constructor sizes the
    /// sheet from it and MakeHeaderCase addresses columns 0 to 5.
    /// </summary>
    const int C列数 = 6;

    //出力対象フラグのビット
    const int B出力 = 3;

    /// 案の情報
    public Project Project { get; set; } = default!;

    /// メインフォーム
    public FmMain MainForm { get; set; } = default!;

    /// 検討案内容のスプレッド
    public FarPoint.Win.Spread.FpSpread SpreadC { get; set; } = default!;

    /// 検討案内容
    private FarPoint.Win.Spread.SheetView SheetC { get; set; } = default!;

    /// 案に含まれる対策工のスプレッド
    public FarPoint.Win.Spread.FpSpread SpreadS { get; set; } = default!;

    /// 案に含まれる対策工
    private FarPoint.Win.Spread.SheetView SheetS { get; set; } = default!;


    //対策工サマリーの列エリア
    const int SNo = 0, S対策工 = 1, SOK数 = 2, SOK以外数 = 3, S金額 = 4, Sメモ = 5;
    /// <summary>
    /// Column count for the summary sheet, covering indexes SNo to Sメモ (0 to 5).
    /// </summary>
    const int S列数 = 6;
    #endregion

    #region イベント
    /// <summary>
    /// フォームイベント
    /// </summary>
    public PgCalcbook(Project prj, FmMain frm)
    {
        // Must run first, because it creates fpSpreadCase and fpSpreadSub, which the next lines
        // take as SpreadC and SpreadS.
        InitializeComponent();   //自動作成関数        

        // Every event handler reads Project and MainForm, so both are set before the page can
        // raise any event.
        Project = prj;
        MainForm = frm;

        //一覧
        SpreadC = fpSpreadCase;
        UiUtil.InitSpread(SpreadC);
        SpreadC.AutoClipboard = true;        

        SheetC = SpreadC.ActiveSheet;
        // The column count is set again after the shared spread setup, so the sheet has exactly
        // the six case columns.
        SheetC.ColumnCount = C列数;         //列数を再度初期化
        SheetC.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single; //選択タイプ（単一セル）
        // Ten fixed rows, matching the 1 to 10 range of the case number column. SetCase and
        // GetCase use row r for Project.Cases[r], and rows past Cases.Count stay empty.
        SheetC.RowCount = 10;

        SpreadC.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;  //縦スクロールバー非表示
        SpreadC.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;

        // This is only a starting width; PgCalcbook_Resize recomputes it once m_initFlg is true.
        SpreadC.Width = 800;        //初期サイズ

        MakeHeaderCase(SheetC);     //列ヘッダ作成

        //下側
        SpreadS = fpSpreadSub;
        UiUtil.InitSpread(SpreadS);
        SpreadS.AutoClipboard = true;

        SheetS = SpreadS.ActiveSheet;
        // The header needs two rows so that "岩塊数" can span the OK and OUT columns while the other
        // headers span both rows.
        SheetS.ColumnHeader.RowCount = 2;
        SheetS.ColumnCount = S列数;         //列数を再度初期化 2行ヘッダのとき、1行減る
        SpreadS.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;

        // The number of summary rows follows the active case's counters, so the vertical bar is
        // always shown here, unlike the fixed-height case spread.
        SpreadS.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Always;    //縦スクロールバー

        MakeHeaderSummary(SheetS);   //2行ヘッダ作成

        //初期化完了
        m_initFlg = true;
    }
    /// <summary>
    /// Stays false until the constructor has assigned SpreadC, SheetC, SpreadS and SheetS.
    /// PgCalcbook_Resize dereferences all four, so it returns early while this flag is false.
    /// </summary>
    private bool m_initFlg = false;

    /// <summary>
    /// 表示時にサイズ変更
    /// </summary>
    private void PgCalcbook_Shown(object sender, EventArgs e)
    {
        // The first display runs the resize layout, so the spreads and buttons fit the real client
        // size and not the designer size.
        PgCalcbook_Resize(sender, e);
    }

    /// <summary>
    /// サイズ変更
    /// </summary>
    private void PgCalcbook_Resize(object sender, EventArgs e)
    {
        if (m_initFlg == false) return;
        // A zero client width would give the spreads negative widths, so layout is skipped in that
        // case.
        if (ClientSize.Width <= 0) return;

        //左上
        SpreadC.Width = ClientSize.Width - SpreadC.Left - AppConst.UiSpaceRight;
        // The memo-like "含まれる対策工" column takes whatever width is left. For example, a spread 700
        // wide gives 700 - 428 - 40 = 232.
        SheetC.Columns[C対策工].Width = SpreadC.Width - 428 - 40;

        //下側
        SpreadS.Width = ClientSize.Width - SpreadS.Left - AppConst.UiSpaceRight;
        SpreadS.Height = ClientSize.Height - SpreadS.Top - AppConst.UiSpaceBottom;
        // The summary memo column fills the remaining width; a spread 700 wide leaves 700 - 468 =
        // 232 for it.
        SheetS.ColumnHeader.Columns[Sメモ].Width = SpreadS.Width - 468;

        //計算書出力の位置
        btnWord.Left = ClientSize.Width - btnWord.Width - AppConst.UiSpaceRight;
        // The format button sits to the left of the output button, with the same right margin
        // between them.
        btnFormat.Left = btnWord.Left - btnFormat.Width - AppConst.UiSpaceRight;
    }

    /// <summary>
    /// 全選択
    /// </summary>
    private void btnSelectAll_Click(object sender, EventArgs e)
    {
        for (int i = 0; i < Project.Cases.Count; i++)
        {
            Case kase = Project.Cases[i];
            // The output bit is set on every case, including cases whose checkbox SetCase locks
            // because they have at most one valid counter.
            kase.FlgSelect = Binary.BitSet(B出力, kase.FlgSelect, true);
        }

        // The redraw updates the checkboxes and also recounts the flags that decide whether
        // btnWord is enabled.
        DataToUi();
    }

    /// <summary>
    /// 全解除
    /// </summary>
    private void btnUnSelectAll_Click(object sender, EventArgs e)
    {
        for (int i = 0; i < Project.Cases.Count; i++)
        {
            Case kase = Project.Cases[i];
            // Clears the same output bit index that btnSelectAll_Click sets.
            kase.FlgSelect = Binary.BitSet(B出力, kase.FlgSelect, false);
        }

        DataToUi();
    }

    /// <summary>
    /// 出力方法
    /// </summary>
    private void btnFormat_Click(object sender, EventArgs e)
    {
        // The dialog starts from the current BookOption2. Only on OK is the edited option stored,
        // so Cancel leaves the settings unchanged.
        using (FmCalcbook frm = new FmCalcbook(Project.Setting.BookOption2))
        {
            if (frm.ShowDialog() == DialogResult.OK)
            {
                Project.Setting.BookOption2 = frm.BookOption;
            }
        }
    }

    /// <summary>
    /// 計算書出力
    /// </summary>
    private void btnWord_Click(object sender, EventArgs e)
    {
        // The overwrite warning only offers OK. Output can still be cancelled at the folder dialog
        // that follows.
        MessageBox.Show("同一フォルダに同名の計算書があれば上書き保存します。\n上書き保存したくない場合は、出力フォルダを変更して出力してください。", "確認");

        // 出力フォルダの選択
        string folder = string.Empty;

        using (FolderBrowserDialog dlg = new FolderBrowserDialog())
        {
            // Cancelling the folder choice ends the output before any book is written.
            if (dlg.ShowDialog() != DialogResult.OK) return;
            folder = dlg.SelectedPath; 
        }

        // ダイアログをで出力処理開始
        using (FmPrintBooks frm = new FmPrintBooks(Project, folder, Project.Setting.BookOption2))
        {
            // The books are written by the modal FmPrintBooks dialog, using the chosen folder and
            // the current BookOption2.
            frm.ShowDialog();            
        }
    }

    /// <summary>
    /// スプレッドフォーカスイベント
    /// </summary>
    private void fpSpreadCase_Enter(object sender, EventArgs e)
    {
        // The case spread shows the simple focus frame only while it has focus; fpSpreadCase_Leave
        // switches it back to none.
        SpreadC.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
    }

    /// <summary>
    ///スプレッドフォーカスイベント
    /// </summary>
    private void fpSpreadCase_Leave(object sender, EventArgs e)
    {
        SpreadC.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
    }

    /// <summary>
    /// セル移動
    /// </summary>
    private void fpSpreadCase_EnterCell(object sender, FarPoint.Win.Spread.EnterCellEventArgs e)
    {
        //現在選択中のインデックスを入れておく
        Project.Cases.ActiveIndex = e.Row;

        // The main form gets the new active index. The redraw then moves the highlighted row and
        // rebuilds the summary for that case.
        MainForm.ApiChanteTab(Project.Cases.ActiveIndex);
        DataToUi();
    }

    /// <summary>
    /// スプレッドボタンクリック
    /// </summary>
    private void fpSpreadCase_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
    {
        // Checkbox clicks arrive here. The sheet is read into the flags before the redraw;
        // redrawing first would overwrite the click with the old flag values.
        UiToData();
        DataToUi();
    }
    #endregion

    #region 対策工サマリーエリア
    #region LEAVE ENTER
    /// <summary>
    /// スプレッドフォーカスイベント
    /// </summary>
    private void fpSpreadSub_Leave(object sender, EventArgs e)
    {
        SpreadS.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
    }

    /// <summary>
    /// スプレッドフォーカスイベント
    /// </summary>
    private void fpSpreadSub_Enter(object sender, EventArgs e)
    {
        SpreadS.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
    }
    #endregion
    #endregion



    #region IPage インターフェイス
    /// <summary>
    /// --> 画面セット
    /// </summary>
    public void DataToUi()
    {
        //案内容
        SetCase();

        //対策工
        SetSub();

        //ガイド文字列の表示
        labelHelp.Visible = MainForm.Setting.FlgGuideString;

        //出力対象がなければ計算書は出さない
        btnWord.Enabled = Project.Cases.CountFlg(B出力) > 0;
    }

    /// <summary>
    /// 画面 --> 対象
    /// </summary>
    public void UiToData()
    {
        // Only the output checkboxes are read back. SetCase locks the other case columns, so they
        // serve for display.
        GetCase();        
    }
    #endregion

    /// <summary>
    /// 選択した対策工を返す
    /// </summary>
    public Counter? SelectedCounter()
    {
        // Summary rows skip unused counters, so the row index is not the counter index. The
        // counter index stored in column SNo is used instead and is range-checked against
        // kase.Counters.
        Case? kase = Project.ActiveCase;
        if (kase == null) return null;

        int row = SheetS.ActiveRowIndex;
        if (row < 0 || row >= SheetS.RowCount) return null;

        int id = (int)SheetS.Cells[row, SNo].Value;
        if (id < 0 || id >= kase.Counters.Count) return null;

        return kase.Counters[id];
    }

    #region スプレッド内容作成
    /// <summary>
    /// 変更後のデータ
    /// </summary>
    private void GetCase()
    {
        // Row r of the sheet is Project.Cases[r], just as SetCase writes it.
        for (int r = 0; r < Project.Cases.Count; r++)
        {
            Case kase = Project.Cases[r];
            var cell = SheetC.Cells[r, C出力];

            bool value = false;
            // An empty checkbox cell (null) counts as unchecked.
            if (cell.Value != null)
            {
                value = (bool)cell.Value;
            }

            kase.FlgSelect = Binary.BitSet(B出力, kase.FlgSelect, value);
        }
    }

    /// <summary>
    /// データをスプレッド用に変更
    /// </summary>
    private void SetCase()
    {
        for (int r = 0; r < Project.Cases.Count; r++)
        {
            Case kase = Project.Cases[r];
            var cell = SheetC.Cells[r, Cケース];
            // The case number is shown from 1, while the sheet row stays the 0-based index into
            // Cases.
            cell.Value = r + 1;
            UiUtil.SetCellStat(cell, r == Project.Cases.ActiveIndex ? EcellStat.LockFocus : EcellStat.Input);

            cell = SheetC.Cells[r, C出力];
            cell.Value = Binary.BitTest(B出力, kase.FlgSelect);
            // CountValidCounter - 1 is also the summary row count in SetSub. A value of 1 or less
            // therefore means no counter would be listed, and the output box is locked.
            cell.Locked = kase.Counters.CountValidCounter <= 1;      //出力できるタイプがない場合は出力指定しない
            cell.BackColor = r == Project.Cases.ActiveIndex ? AppConst.ColorCellBackDoubleClick : AppConst.ColorBackNormal;                   //アクティブセルのみ色を変え

            cell = SheetC.Cells[r, Cメモ];
            cell.Value = kase.Memo;
            // The memo of an invalid case is greyed out. The result and price cells of an invalid
            // case are cleared below.
            cell.ForeColor = kase.IsValid ? System.Drawing.Color.Black : System.Drawing.Color.LightGray;           //有効性に応じて文字色変え
            UiUtil.SetCellStat(cell, r == Project.Cases.ActiveIndex ? EcellStat.LockFocus : EcellStat.Lock);

            cell = SheetC.Cells[r, C検討結果];
            if (kase.IsValid)
            {
                // The judgement is made against Project.Stones. Both Impossible and Unnecessary
                // show "---" in black; only NoGood and Good get colours.
                switch (kase.Judge(Project.Stones))
                {
                    case EJudge.Impossible:
                        cell.Value = "---"; cell.ForeColor = System.Drawing.Color.Black;
                        break;
                    case EJudge.NoGood:
                        cell.Value = "未対策有"; cell.ForeColor = AppConst.ColorNG;
                        break;
                    case EJudge.Good:
                        cell.Value = "全石OK"; cell.ForeColor = AppConst.ColorOK;
                        break;
                    case EJudge.Unnecessary:
                        cell.Value = "---"; cell.ForeColor = System.Drawing.Color.Black;
                        break;
                }
            }
            else
            {
                cell.Value = null;
            }
            UiUtil.SetCellStat(cell, r == Project.Cases.ActiveIndex ? EcellStat.LockFocus : EcellStat.Lock);

            cell = SheetC.Cells[r, C概算金額];
            if (kase.IsValid)
            {
                double price = kase.Price();
                // A price that VmD reports as null shows as an empty cell and not as a number.
                cell.Value = Symerix.VmD.IsNull(price) ? null : price;
            }
            else
            {
                cell.Value = null;
            }
            UiUtil.SetCellStat(cell, r == Project.Cases.ActiveIndex ? EcellStat.LockFocus : EcellStat.Lock);

            cell = SheetC.Cells[r, C対策工];
            cell.Value = kase.CountersText();
            UiUtil.SetCellStat(cell, r == Project.Cases.ActiveIndex ? EcellStat.LockFocus : EcellStat.Lock);
        }
    }

    /// <summary>
    /// 対策工サマリーエリアをセット
    /// </summary>
    private void SetSub()
    {
        FarPoint.Win.Spread.SheetView sheet = SheetS;
        // With no project or no active case, the summary is emptied and not left showing the
        // previous case.
        if (Project == null || Project.Cases.ActiveCase == null)
        {
            sheet.RowCount = 0; return;
        }

        Case kase = Project.ActiveCase!;
        // A case with no counters also empties the summary, before RowCount is computed from
        // CountValidCounter.
        if (kase.Counters.Count <= 0)
        {
            sheet.RowCount = 0; return;
        }

        int count = 0;
        // Rows are sized as CountValidCounter minus one, and the loop starts at index 1 and skips
        // counters with FlgUse false. count moves only on written rows, so the rows are packed.
        // For example, four counters with index 2 unused give two rows holding No 1 and 3.
        sheet.RowCount = kase.Counters.CountValidCounter - 1;
        for (int i = 1; i < kase.Counters.Count; i++)
        {
            Counter counter = kase.Counters[i];
            if (counter.FlgUse == false) continue;

            // Stores the counter's own index, not a row number, so SelectedCounter can map a row
            // back to kase.Counters.
            sheet.Cells[count, SNo].Value = i;
            sheet.Cells[count, S対策工].Value = counter.GetTypeName();

            //概算金額
            if (Symerix.VmD.IsNotNull(counter.GetCost().Total))
            {
                // The cell gets the total only when VmD reports it as not null; otherwise the cell
                // is cleared.
                sheet.Cells[count, S金額].Value = counter.GetCost().Total;
            }
            else
            {
                sheet.Cells[count, S金額].Value = null;
            }

            //判定数
            (int OK, int OK以外) = counter.CountJudge();
            // Counts pass through PmEstimate.Count.ToSpread. Positive counts get the OK or NG
            // colour, and zero counts are greyed.
            sheet.Cells[count, SOK数].Value = PmEstimate.Count.ToSpread(OK);
            if (OK > 0)
            {
                sheet.Cells[count, SOK数].ForeColor = AppConst.ColorOK;
            }
            else
            {
                sheet.Cells[count, SOK数].ForeColor = System.Drawing.Color.LightGray;
            }

            sheet.Cells[count, SOK以外数].Value = PmEstimate.Count.ToSpread(OK以外);
            if (OK以外 > 0)
            {
                sheet.Cells[count, SOK以外数].ForeColor = AppConst.ColorNG;
            }
            else
            {
                sheet.Cells[count, SOK以外数].ForeColor = System.Drawing.Color.LightGray;
            }

            sheet.Cells[count, Sメモ].Value = counter.Comment;
            count++;
        }
    }
    #endregion

    #region スプレッド作成
    /// <summary>
    /// スプレッドの初期化
    /// </summary>
    private void MakeHeaderCase(FarPoint.Win.Spread.SheetView sheet)
    {
        int col = Cケース;
        // Whole numbers from 1 to 10, matching the ten fixed rows and the 1-based numbers that
        // SetCase writes.
        sheet.ColumnHeader.Columns[col].Width = 40;
        sheet.ColumnHeader.Cells[0, col].Value = "案";
        sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.NumberCellType { MinimumValue = 1, MaximumValue = 10, DecimalPlaces = 0 };

        //出力チェック
        col = C出力;
        sheet.ColumnHeader.Columns[col].Width = 40;
        sheet.ColumnHeader.Cells[0, col].Value = "出力";
        // Clicks on these checkbox cells raise ButtonClicked, which drives UiToData and then
        // DataToUi.
        sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
        sheet.Columns[col].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;

        //ケース名
        col = Cメモ;
        sheet.ColumnHeader.Columns[col].Width = 215;
        sheet.ColumnHeader.Cells[0, col].Value = AppConst.CaseString + "名";
        sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.TextCellType();

        //検討結果
        col = C検討結果;
        sheet.ColumnHeader.Columns[col].Width = 80;
        sheet.ColumnHeader.Cells[0, col].Value = "検討結果";
        sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
        sheet.Columns[col].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;

        //概算金額
        col = C概算金額;
        sheet.ColumnHeader.Columns[col].Width = 90;
        sheet.ColumnHeader.Cells[0, col].Value = "概算金額";
        sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.NumberCellType
        {
            MinimumValue = PmEstimate.Price.Min, MaximumValue = PmEstimate.Price.Max,    
            DecimalPlaces = PmEstimate.Price.Under,
             ShowSeparator = true,
        };

        //含まれる対策工
        col = C対策工;
        // No width is set here; PgCalcbook_Resize gives this column the remaining spread width.
        sheet.ColumnHeader.Cells[0, col].Value = "含まれる対策工";
        sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
        sheet.Columns[col].Font = AppConst.SpreadHeaderFontSmall;
    }

    /// <summary>
    /// サマリーの初期化
    /// </summary>
    private void MakeHeaderSummary(FarPoint.Win.Spread.SheetView sheet)
    {
        //No
        int col = SNo;
        sheet.ColumnHeader.Columns[col].Width = 40;
        sheet.ColumnHeader.Cells[0, col].Value = "No";
        sheet.ColumnHeader.Cells[0, col].Font = AppConst.SpreadHeaderFontSmall;
        // Single-level headers span both header rows; only the count columns use the second row.
        sheet.ColumnHeader.Cells[0, col].RowSpan = 2;
        sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.NumberCellType { MinimumValue = 1, DecimalPlaces = 0 };

        //対策工
        col = S対策工;
        sheet.ColumnHeader.Columns[col].Width = 235;
        sheet.ColumnHeader.Cells[0, col].Value = "対策工";
        sheet.ColumnHeader.Cells[0, col].RowSpan = 2;
        sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.TextCellType();

        //概算金額
        col = S金額;
        sheet.ColumnHeader.Columns[col].Width = 90;
        sheet.ColumnHeader.Cells[0, col].Value = "概算金額";
        sheet.ColumnHeader.Cells[0, col].RowSpan = 2;
       sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.NumberCellType
        {
            MinimumValue = PmEstimate.Price.Min, MaximumValue = PmEstimate.Price.Max,            
            DecimalPlaces = PmEstimate.Price.Under,
            ShowSeparator = true,
        };

        //OKの数
        col = SOK数;
        sheet.ColumnHeader.Columns[col].Width = 50;
        sheet.ColumnHeader.Cells[0, col].Value = "岩塊数";
        // The "岩塊数" header in row 0 spans the OK and OUT columns, whose own labels go in row 1.
        sheet.ColumnHeader.Cells[0, col].ColumnSpan = 2;
        sheet.ColumnHeader.Cells[1, col].Value = "OK";
        sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.NumberCellType
        {
            MinimumValue = PmEstimate.Count.Min,
            MaximumValue = PmEstimate.Count.Max,
            DecimalPlaces = 0,
        };

        //OK以外の数
        col = SOK以外数;
        sheet.ColumnHeader.Columns[col].Width = 50;
        // There is no row-0 text here, because the span set on SOK数 already covers this column.
        sheet.ColumnHeader.Cells[1, col].Value = "OUT";
        sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.NumberCellType
        {
            MinimumValue = PmEstimate.Count.Min,
            MaximumValue = PmEstimate.Count.Max,
            DecimalPlaces = 0,
        };

        //メモ
        col = Sメモ;
        // This is a starting width; PgCalcbook_Resize sets it to the spread width minus 468.
        sheet.ColumnHeader.Columns[col].Width = 307;
        sheet.ColumnHeader.Cells[0, col].Value = "場所・工区など";
        sheet.ColumnHeader.Cells[0, col].RowSpan = 2;
        sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.TextCellType();

        //列エフェクトの設定
        UiUtil.SetCellStat(sheet.Columns[SNo], EcellStat.LockFocus);
        // Every summary column gets the LockFocus state, which SetCase gives only to the active
        // case row.
        UiUtil.SetCellStat(sheet.Columns[S対策工], EcellStat.LockFocus);
        UiUtil.SetCellStat(sheet.Columns[S金額], EcellStat.LockFocus);
        UiUtil.SetCellStat(sheet.Columns[SOK数], EcellStat.LockFocus);
        UiUtil.SetCellStat(sheet.Columns[SOK以外数], EcellStat.LockFocus);
        UiUtil.SetCellStat(sheet.Columns[Sメモ], EcellStat.LockFocus);
    }
    #endregion
}
