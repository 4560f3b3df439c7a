/*
 * Shows a docked estimate page with two spreadsheets. The upper grid lists the project's cases,
 * one per row, with a check box that marks a case for output. The lower grid breaks the active
 * case down by countermeasure. DataToUi fills both grids and sets whether the Excel button is
 * enabled. UiToData reads only the check boxes back into bit 2 of each case's FlgSelect, the same
 * bit that the select-all and clear-all buttons write. Entering a cell in the case grid makes that
 * row's case active, tells the main form, and redraws.
 */
namespace CalroNix.Pages
{
  [System.Runtime.Versioning.SupportedOSPlatform("windows")]
  public class PgEstySummary : WeifenLuo.WinFormsUI.Docking.DockContent, CalroNix.IPage
  {/*+=====================================================================================================================+*/
    #region フィールド
    /// <summary>
    /// Column indexes of the case grid. C列数 is the total column count given to SheetC.
    /// </summary>
    const int Cケース = 0;
    const int C出力 = 1;
    const int Cメモ = 2;
    const int C検討結果 = 3;
    const int C概算金額 = 4;
    const int C施日 = 5;
    const int C施日2 = 6;
    const int C対策工 = 7;
    const int C列数 = 8;
    /// <summary>
    /// Column indexes of the summary grid. S列数 is its column count.
    /// </summary>
    const int SNo = 0;
    const int S対策工 = 1;
    const int S施工延長 = 2;
    const int S個所数 = 3;
    const int S金額 = 4;
    const int S施日 = 5;
    const int S施日2 = 6;
    const int Sメモ = 7;
    const int S列数 = 8;

    /// <summary>
    /// Becomes true only at the end of the constructor. Resize returns until then, so it never
    /// touches SpreadC or SheetC before they are assigned.
    /// </summary>
    bool m_initFlg = false;
    #endregion
    #region プロパティ
    /// <summary>プロジェクト</summary>
    public ElroRex.Project Project { get; set; }
    /// <summary>ホーム</summary>
    public CalroNix.Forms.FmMain MainForm { get; set; }
    /// <summary>Caseのスプレッド</summary>
    public FarPoint.Win.Spread.FpSpread SpreadC { get; set; }
    /// <summary>
    /// Caches SpreadC.ActiveSheet. SetCase and GetCase address cells through it as [case index,
    /// column].
    /// </summary>
    FarPoint.Win.Spread.SheetView SheetC { get; set; }
    /// <summary>Summaryのスプレッド</summary>
    public FarPoint.Win.Spread.FpSpread SpreadS { get; set; }
    /// <summary>
    /// Caches SpreadS.ActiveSheet. SetSummary rebuilds its rows on every DataToUi.
    /// </summary>
    FarPoint.Win.Spread.SheetView SheetS { get; set; }
    #endregion
    #region コンストラクタ
    /// <summary>コンストラクタ</summary>
    public PgEstySummary(ElroRex.Project prj, CalroNix.Forms.FmMain frm)
    {
      // Must run first, because fpSpreadCase and fpSpreadSummary are created inside it and are
      // read just below.
      InitializeComponent();
      //-------------------------------
      // Setting
      //-------------------------------
      Project = prj;
      // Kept so that a row change in the case grid can tell the main form which case index became
      // active.
      MainForm = frm;
      //-------------------------------
      // Caseスプレッド処理
      //-------------------------------
      SpreadC = fpSpreadCase;
      // The column count must be set before MakeHeaderCase, which indexes columns 0 to 7 by the C
      // constants.
      UiUtil.InitSpread(SpreadC);
      SpreadC.AutoClipboard = true;
      SheetC = SpreadC.ActiveSheet;
      //スプレットのコントロールを設定
      SheetC.ColumnCount = C列数;
      SheetC.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Range;
      // The row count is fixed at 10, matching the 1 to 10 range that MakeHeaderCase gives the
      // case-number column. SetCase fills one row per case, starting at row 0.
      SheetC.RowCount = 10;
      SpreadC.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Always;
      SpreadC.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Always;
      // A starting width only. PgEstySummary_Resize recomputes it from the client width once
      // layout runs.
      SpreadC.Width = 800;
      MakeHeaderCase(SheetC);
      //-------------------------------
      // Summaryスプレッド処理
      //-------------------------------
      SpreadS = fpSpreadSummary;
      UiUtil.InitSpread(SpreadS);
      SpreadS.AutoClipboard = true;
      SheetS = SpreadS.ActiveSheet;
      // Two header rows let MakeHeaderSummary span most captions over both rows. The length and
      // second-days columns keep their second row for a unit or multiplier.
      SheetS.ColumnHeader.RowCount = 2;
      SheetS.ColumnCount = S列数;
      SpreadS.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Always;
      SpreadS.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
      MakeHeaderSummary(SheetS);
      //
      m_initFlg = true;
    }
    #endregion
    #region イベント処理
    /// <summary>画面を開いたとき</summary>
    private void PgEstySummary_Shown(object sender, System.EventArgs e)
    {
      // Runs the resize layout once the page is shown and has its real client size.
      PgEstySummary_Resize(sender, e);
    }
    /// <summary>リサイズ</summary>
    private void PgEstySummary_Resize(object sender, System.EventArgs e)
    {
      if (!m_initFlg) { return; }
      // A minimized window reports zero client width. Laying out then would give negative widths.
      if (ClientSize.Width <= 0) { return; }
      SpreadC.Width = ClientSize.Width - SpreadC.Left - AppConst.UiSpaceRight;
      // The other case columns set in MakeHeaderCase add to 625 (40+40+215+80+90+70+90), which is
      // 585 + 40. Column 7 takes what is left, so a 900-wide grid gives it 900 − 627 = 273.
      SheetC.Columns[7].Width = SpreadC.Width - 585 - 2 - 40;
      //
      SpreadS.Width = ClientSize.Width - SpreadS.Left - AppConst.UiSpaceRight;
      // Only the summary grid stretches vertically. Its vertical scroll bar is off, so its height
      // decides how many rows are visible.
      SpreadS.Height = ClientSize.Height - SpreadS.Top - AppConst.UiSpaceBottom;
      // The summary's fixed columns sum to 585 (40+170+65+60+90+70+90). An 800-wide grid gives the
      // remarks column 213, which replaces the 307 set in MakeHeaderSummary.
      SheetS.ColumnHeader.Columns[7].Width = SpreadS.Width - 585 - 2;
      //
      btnExcel.Left = SpreadC.Right - btnExcel.Width;
      btnExcel.Top = SpreadC.Top - btnExcel.Height - 5;
    }
    /// <summary>Enter/Leave</summary>
    private void fpSpreadCase_Enter(object sender, System.EventArgs e)
    {
      // The focus frame is drawn only while the grid has keyboard focus. Leave switches it back to
      // none.
      SpreadC.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
    }
    /// <summary>Enter/Leave</summary>
    private void fpSpreadCase_Leave(object sender, System.EventArgs e)
    {
      SpreadC.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
    }
    /// <summary>セル移動</summary>
    private void fpSpreadCase_EnterCell(object sender, FarPoint.Win.Spread.EnterCellEventArgs e)
    {
      // Row r holds case r, because SetCase writes Cases[r] into row r. The row index can
      // therefore be stored directly as the active case index.
      Project.Cases.ActiveIndex = e.Row;
      MainForm.ApiChanteTab(Project.Cases.ActiveIndex);
      // Redraws both grids so the highlighted row moves and the summary shows the newly active
      // case.
      DataToUi();
    }
    /// <summary>ボタンクリック</summary>
    private void fpSpreadCase_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
    {
      // A check-box click first stores every row's check state into the cases. The redraw then
      // re-evaluates whether the Excel button is enabled.
      UiToData();
      DataToUi();
    }
    /// <summary>Enter/Leave</summary>
    private void fpSpreadSummary_Enter(object sender, System.EventArgs e)
    {
      SpreadS.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
    }
    /// <summary>Enter/Leave</summary>
    private void fpSpreadSummary_Leave(object sender, System.EventArgs e)
    {
      SpreadS.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
    }
    /// <summary>Excel出力</summary>
    private void btnExcel_Click(object sender, System.EventArgs e)
    {
      // Cancelling the dialog writes nothing.
      if (saveFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK) { return; }
      try
      {
        string fileName = saveFileDialog.FileName;
        // Any exception from writing the workbook or opening it is caught below and shown as a
        // message box. Nothing is rethrown.
        Project.CreateEstimateBook(fileName);
        if (System.Windows.Forms.MessageBox.Show("概算工事費を出力しました。\n\n開きますか？", "確認",
          System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
        { return; }
        // The saved file is opened only if the user answers Yes.
        UiUtil.Show(fileName);
      }
      catch (System.Exception ex)
      {
        System.Windows.Forms.MessageBox.Show(ex.Message, "エラー");
      }
    }
    /// <summary>全選択</summary>
    private void btnSelectAll_Click(object sender, System.EventArgs e)
    {
      for(int i = 0; i < Project.Cases.Count; i++)
      {
        ElroRex.Case cs = Project.Cases[i];
        // Sets bit 2 on every case, including cases whose check box SetCase locks. DataToUi still
        // counts such a case for the Excel button only if it has more than one valid counter.
        cs.FlgSelect = Symerix.Number.Binary.BitSet(2, cs.FlgSelect, true);   //検討結果出力扱い
      }
      DataToUi();
    }
    /// <summary>全解除</summary>
    private void btnUnSelectAll_Click(object sender, System.EventArgs e)
    {
      for (int i = 0; i < Project.Cases.Count; i++)
      {
        ElroRex.Case cs = Project.Cases[i];
        // Clears bit 2 on every case. Afterwards no case passes the test in DataToUi, so the Excel
        // button becomes disabled.
        cs.FlgSelect = Symerix.Number.Binary.BitSet(2, cs.FlgSelect, false);   //検討結果出力扱い
      }
      DataToUi();
    }
    #endregion
    #region データ⇔UI
    /// <summary>データ→UI</summary>
    public void DataToUi()
    {
      SetCase();
      SetSummary();
      //--------------
      //ボタン状態
      //--------------
      bool flg = false;
      for (int i = 0; i < Project.Cases.Count; i++)
      {
        ElroRex.Case cs = Project.Cases[i];
        if (cs.Counters.CountValidCounter > 1)
        {
          if (Symerix.Number.Binary.BitTest(2, cs.FlgSelect))
          {
            flg = true;
          }
        }
      }
      // For example, with one marked case that has valid counters, but Project.Stones.Count == 0,
      // the button stays disabled.
      btnExcel.Enabled = (Project.Cases.CountValidCounter > 0) && (Project.Stones.Count > 0) && flg;
    }
    /// <summary>UI→データ</summary>
    public void UiToData()
    {
      GetCase();
    }
    /// <summary>UI→Case</summary>
    private void GetCase()
    {
      // Reads rows 0 to Cases.Count − 1, so the row order must match the case order used by
      // SetCase.
      for (int i = 0; i < Project.Cases.Count; i++)
      {
        ElroRex.Case cs = Project.Cases[i];
        FarPoint.Win.Spread.Cell cell = SheetC.Cells[i, C出力];
        bool flg = false;
        // An empty check-box cell counts as unchecked. The cast below relies on the check-box cell
        // type storing a bool.
        if (cell.Value != null)
        {
          flg = (bool)cell.Value;
        }
        cs.FlgSelect = Symerix.Number.Binary.BitSet(2, cs.FlgSelect, flg);
      }
    }
    /// <summary>Case→UI</summary>
    private void SetCase()
    {
      // After the rows are filled, the caption of header column 6 is rewritten with the project's
      // 暦日換算率 to one decimal place. This replaces the fixed text set in MakeHeaderCase.
      FarPoint.Win.Spread.SheetView sheet = SheetC;
      //-------------------
      // 表示
      //-------------------
      for (int r = 0; r < Project.Cases.Count; r++)
      {
        ElroRex.Case cs = Project.Cases[r];
        //ケース番号
        FarPoint.Win.Spread.Cell cell = sheet.Cells[r, Cケース];
        cell.Value = r + 1;
        // The active case's row uses LockFocus and every other row uses Lock. This marks the
        // active case in each read-only column.
        UiUtil.SetCellStat(cell, r == Project.Cases.ActiveIndex ? EcellStat.LockFocus : EcellStat.Lock);
        //出力チェック
        cell = SheetC.Cells[r, C出力];
        cell.Value = Symerix.Number.Binary.BitTest(2, cs.FlgSelect);
        // A case with at most one valid counter cannot be ticked. DataToUi would ignore it for
        // output anyway.
        cell.Locked = cs.Counters.CountValidCounter <= 1;
        cell.BackColor = r == Project.Cases.ActiveIndex ? AppConst.ColorCellBackDoubleClick : AppConst.ColorBackNormal;
        //メモ
        cell = sheet.Cells[r, Cメモ];
        cell.Value = cs.Memo;
        // Invalid cases keep their name but show it in light gray. Their result and price cells
        // are cleared below.
        cell.ForeColor = cs.IsValid ? System.Drawing.Color.Black : System.Drawing.Color.LightGray;
        UiUtil.SetCellStat(cell, r == Project.Cases.ActiveIndex ? EcellStat.LockFocus : EcellStat.Lock);
        //検討結果
        cell = sheet.Cells[r, C検討結果];
        if (cs.IsValid)
        {
          // The judgment is made against the project's stones. Impossible and Unnecessary both
          // display "---" in black.
          switch (cs.Judge(Project.Stones))
          {
            case ElroRex.EJudge.Impossible: cell.Value = "---"; cell.ForeColor = System.Drawing.Color.Black; break;
            case ElroRex.EJudge.NoGood: cell.Value = "未対策有"; cell.ForeColor = AppConst.ColorNG; break;
            case ElroRex.EJudge.Good: cell.Value = "全石OK"; cell.ForeColor = AppConst.ColorOK; break;
            case ElroRex.EJudge.Unnecessary: cell.Value = "---"; cell.ForeColor = System.Drawing.Color.Black; break;
          }
        }
        else
        {
          // Clearing the value matters because rows are reused on every redraw. Otherwise an old
          // result would remain after a case became invalid.
          cell.Value = null;
        }
        UiUtil.SetCellStat(cell, r == Project.Cases.ActiveIndex ? EcellStat.LockFocus : EcellStat.Lock);
        cell = sheet.Cells[r, C概算金額];
        if (cs.IsValid)
        {
          // The price is formatted by PmEstimate.Price, whose Min, Max and decimal places also
          // configure this column's cell type.
          cell.Value = ElroRex.Estimate.PmEstimate.Price.ToSpread(cs.Price());
        }
        else
        {
          cell.Value = null;
        }
        UiUtil.SetCellStat(cell, r == Project.Cases.ActiveIndex ? EcellStat.LockFocus : EcellStat.Lock);

        cell = sheet.Cells[r, C施日];
        // Both day columns are filled whether or not the case is valid, unlike the result and
        // price columns.
        cell.Value = ElroRex.Estimate.PmEstimate.Days.ToSpread(cs.Days());
        UiUtil.SetCellStat(cell, r == Project.Cases.ActiveIndex ? EcellStat.LockFocus : EcellStat.Lock);
        cell = sheet.Cells[r, C施日2];
        cell.Value = ElroRex.Estimate.PmEstimate.Days2.ToSpread(cs.Days2());
        UiUtil.SetCellStat(cell, r == Project.Cases.ActiveIndex ? EcellStat.LockFocus : EcellStat.Lock);

        cell = sheet.Cells[r, C対策工];
        cell.Value = cs.CountersText();
        UiUtil.SetCellStat(cell, r == Project.Cases.ActiveIndex ? EcellStat.LockFocus : EcellStat.Lock);
      }
      //ヘッダー1行目逓倍
      sheet.ColumnHeader.Cells[0, 6].Value = string.Format("施工日数×{0:0.0}", Project.Setting.暦日換算率);
    }
    /// <summary>Summary→UI</summary>
    private void SetSummary()
    {
      // With no project or no active case, the summary is emptied rather than left showing an
      // earlier case.
      if (Project == null || Project.Cases.ActiveCase == null)
      {
        SheetS.RowCount = 0;
        return;
      }
      ElroRex.Case ca = Project.ActiveCase;
      // A case with no counters at all also yields an empty summary.
      if (ca.Counters.Count <= 0)
      {
        SheetS.RowCount = 0;
        return;
      }
      int selectRow = 0;
      // Counter 0 is never listed: the loop starts at 1 and the row count is CountValidCounter −
      // 1. For example, with CountValidCounter 3 and counters 1 and 3 in use, rows 0 and 1 are
      // filled, and the No column shows 1 and 3.
      SheetS.RowCount = ca.Counters.CountValidCounter - 1;
      for (int i = 1; i < ca.Counters.Count; i++)
      {
        ElroRex.Counter c = ca.Counters[i];
        if (c.FlgUse == false) { continue; }
        //No.
        SheetS.Cells[selectRow, SNo].Value = i;
        SheetS.Cells[selectRow, S対策工].Value = c.GetTypeName();
        //数量
        if (Symerix.VmD.IsNotNull(c.GetCost().Length))
        {
          SheetS.Cells[selectRow, S施工延長].Value = c.GetCost().Length;//長さ
        }
        // The rock count is the number of stone ids assigned to this counter.
        SheetS.Cells[selectRow, S個所数].Value = c.StoneIds.Length; //岩塊数
        if (Symerix.VmD.IsNotNull(c.GetCost().Total))
        {
          SheetS.Cells[selectRow, S金額].Value = c.GetCost().Total; //見積
        }
        // Both day figures come from the last cost entry (index Count − 1). They are written only
        // when the cost has at least one entry, and only when the value is not null.
        if (c.GetCost().Count > 0)
        {
          double tsk = c.GetCost().Days(c.GetCost().Count - 1);  //日数
          if (Symerix.VmD.IsNotNull(tsk))
          {
            SheetS.Cells[selectRow, S施日].Value = tsk;
          }
          double tsk2 = c.GetCost().Days2(c.GetCost().Count - 1);  //日数
          if (Symerix.VmD.IsNotNull(tsk2))
          {
            SheetS.Cells[selectRow, S施日2].Value = tsk2;
          }
        }
        // selectRow advances only for counters in use, so skipped counters leave no empty rows.
        SheetS.Cells[selectRow, Sメモ].Value = c.Comment; //摘要
        selectRow++;
      }
      //ヘッダー2行目逓倍
      SheetS.ColumnHeader.Cells[1, 6].Value = string.Format("×{0:0.0}", Project.Setting.暦日換算率);
    }
    #endregion
    #region Spread初期化処理 Case
    /// <summary>スプレッド親１行目のヘッダー部表示</summary>
    private void MakeHeaderCase(FarPoint.Win.Spread.SheetView sheet)
    {
      int col;
      //No.
      col = Cケース;
      sheet.ColumnHeader.Columns[col].Width = 40;
      sheet.ColumnHeader.Cells[0, col].Value = "案";
      // The case number is an integer from 1 to 10, matching the fixed row count.
      sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.NumberCellType { MinimumValue = 1, MaximumValue = 10, DecimalPlaces = 0 };
      //出力Check
      col = C出力;
      sheet.ColumnHeader.Columns[col].Width = 40;
      sheet.ColumnHeader.Cells[0, col].Value = "出力";
      // The only editable column. Its value is the bool that GetCase reads.
      sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
      sheet.Columns[col].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      //メモ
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
      //費用
      col = C概算金額;
      sheet.ColumnHeader.Columns[col].Width = 90;
      sheet.ColumnHeader.Cells[0, col].Value = "概算金額";
      sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.NumberCellType
      {
        MinimumValue = ElroRex.Estimate.PmEstimate.Price.Min,
        MaximumValue = ElroRex.Estimate.PmEstimate.Price.Max,
        DecimalPlaces = ElroRex.Estimate.PmEstimate.Price.Under,
        ShowSeparator = true
      };
      //日数 Type1
      col = C施日;
      sheet.ColumnHeader.Columns[col].Width = 70;
      sheet.ColumnHeader.Cells[0, col].Value = "施工日数";
      sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.NumberCellType
      {
        MinimumValue = ElroRex.Estimate.PmEstimate.Days.Min,
        MaximumValue = ElroRex.Estimate.PmEstimate.Days.Max,
        DecimalPlaces = ElroRex.Estimate.PmEstimate.Days.Under,
        ShowSeparator = true
      };
      //日数
      col = C施日2;
      sheet.ColumnHeader.Columns[col].Width = 90;
      // The fixed ×1.8 caption is a starting value. SetCase overwrites it with the project's
      // 暦日換算率.
      sheet.ColumnHeader.Cells[0, col].Value = "施工日数×1.8";
      sheet.ColumnHeader.Cells[0, col].Font = AppConst.SpreadHeaderFontSmall;
      sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.NumberCellType
      {
        MinimumValue = ElroRex.Estimate.PmEstimate.Days2.Min,
        MaximumValue = ElroRex.Estimate.PmEstimate.Days2.Max,
        DecimalPlaces = ElroRex.Estimate.PmEstimate.Days2.Under,
        ShowSeparator = true
      };
      //工種
      col = C対策工;
      // No width is set here. PgEstySummary_Resize gives this column the remaining width.
      sheet.ColumnHeader.Cells[0, col].Value = "含まれる対策工";
      sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
      sheet.Columns[col].Font = AppConst.SpreadHeaderFontSmall;
    }
    #endregion
    #region Spread初期化処理 Summary
    /// <summary>スプレッド親１行目のヘッダー部表示</summary>
    private void MakeHeaderSummary(FarPoint.Win.Spread.SheetView sheet)
    {
      int col;
      //No.
      col = SNo;
      sheet.ColumnHeader.Columns[col].Width = 40;
      sheet.ColumnHeader.Cells[0, col].Value = "No";
      // A RowSpan of 2 merges both header rows. Columns without it use row 1 for the unit or
      // multiplier text.
      sheet.ColumnHeader.Cells[0, col].RowSpan = 2;
      sheet.ColumnHeader.Cells[0, col].Font = AppConst.SpreadHeaderFontSmall;
      // No maximum is given because the values are counter indexes, not row counts.
      sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.NumberCellType { MinimumValue = 1, DecimalPlaces = 0 };
      //工種
      col = S対策工;
      sheet.ColumnHeader.Columns[col].Width = 170;
      sheet.ColumnHeader.Cells[0, col].Value = "対策工";
      sheet.ColumnHeader.Cells[0, col].RowSpan = 2;
      sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
      //施工延長
      col = S施工延長;
      sheet.ColumnHeader.Columns[col].Width = 65;
      sheet.ColumnHeader.Cells[0, col].Value = "施工延長";
      sheet.ColumnHeader.Cells[1, col].Value = "(m)";
      sheet.ColumnHeader.Cells[0, col].Font = AppConst.SpreadHeaderFontSmall;
      sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.NumberCellType
      {
        MinimumValue = ElroRex.Estimate.PmEstimate.Length.Min,
        MaximumValue = ElroRex.Estimate.PmEstimate.Length.Max,
        DecimalPlaces = 0
      };
      //岩塊数
      col = S個所数;
      sheet.ColumnHeader.Columns[col].Width = 60;
      sheet.ColumnHeader.Cells[0, col].Value = "岩塊数";
      sheet.ColumnHeader.Cells[0, col].RowSpan = 2;
      sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.NumberCellType
      {
        MinimumValue = ElroRex.Estimate.PmEstimate.Count.Min,
        MaximumValue = ElroRex.Estimate.PmEstimate.Count.Max,
        DecimalPlaces = 0
      };
      //概算金額
      col = S金額;
      sheet.ColumnHeader.Columns[col].Width = 90;
      sheet.ColumnHeader.Cells[0, col].Value = "概算金額";
      sheet.ColumnHeader.Cells[0, col].RowSpan = 2;
      sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.NumberCellType
      {
        MinimumValue = ElroRex.Estimate.PmEstimate.Price.Min,
        MaximumValue = ElroRex.Estimate.PmEstimate.Price.Max,
        DecimalPlaces = ElroRex.Estimate.PmEstimate.Price.Under,
        ShowSeparator = true
      };
      //日数
      col = S施日;
      sheet.ColumnHeader.Columns[col].Width = 70;
      sheet.ColumnHeader.Cells[0, col].Value = "施工日数";
      sheet.ColumnHeader.Cells[0, col].RowSpan = 2;
      sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.NumberCellType
      {
        MinimumValue = ElroRex.Estimate.PmEstimate.Days.Min,
        MaximumValue = ElroRex.Estimate.PmEstimate.Days.Max,
        DecimalPlaces = ElroRex.Estimate.PmEstimate.Days.Under,
        ShowSeparator = true
      };
      //日数
      col = S施日2;
      sheet.ColumnHeader.Columns[col].Width = 90;
      sheet.ColumnHeader.Cells[0, col].Value = "施工日数";
      // Starting multiplier text only. SetSummary rewrites row 1 of this column from the project
      // setting.
      sheet.ColumnHeader.Cells[1, col].Value = "×1.8";
      sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.NumberCellType
      {
        MinimumValue = ElroRex.Estimate.PmEstimate.Days2.Min,
        MaximumValue = ElroRex.Estimate.PmEstimate.Days2.Max,
        DecimalPlaces = ElroRex.Estimate.PmEstimate.Days2.Under,
        ShowSeparator = true
      };
      //摘要
      col = Sメモ;
      // Overwritten by PgEstySummary_Resize, which gives this column the width left over.
      sheet.ColumnHeader.Columns[col].Width = 307;
      sheet.ColumnHeader.Cells[0, col].Value = "場所・工区など";
      sheet.ColumnHeader.Cells[0, col].RowSpan = 2;
      sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
      //ロック
      UiUtil.SetCellStat(sheet.Columns[SNo], EcellStat.LockFocus);
      UiUtil.SetCellStat(sheet.Columns[S対策工], EcellStat.LockFocus);
      UiUtil.SetCellStat(sheet.Columns[S施工延長], EcellStat.LockFocus);
      UiUtil.SetCellStat(sheet.Columns[S個所数], EcellStat.LockFocus);
      UiUtil.SetCellStat(sheet.Columns[S金額], EcellStat.LockFocus);
      UiUtil.SetCellStat(sheet.Columns[S施日], EcellStat.LockFocus);
      UiUtil.SetCellStat(sheet.Columns[S施日2], EcellStat.LockFocus);
      UiUtil.SetCellStat(sheet.Columns[Sメモ], EcellStat.LockFocus);
    }
    #endregion
    #region デザイナ
    /// <summary>
    /// Holds designer components for disposal. Dispose releases it only when disposing is true.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Label labelTitle;
    private System.Windows.Forms.Label label1;
    /// <summary>
    /// Created in InitializeComponent and exposed through SpreadC after the constructor runs. Its
    /// events drive the active case and the output flags.
    /// </summary>
    private FarPoint.Win.Spread.FpSpread fpSpreadCase;
    private FarPoint.Win.Spread.SheetView fpSpreadCase_Sheet1;
    private System.Windows.Forms.Label label2;
    /// <summary>
    /// Exposed through SpreadS. Only the Enter and Leave events are wired, for the focus frame.
    /// </summary>
    private FarPoint.Win.Spread.FpSpread fpSpreadSummary;
    private FarPoint.Win.Spread.SheetView fpSpreadSummary_Sheet1;
    /// <summary>
    /// Repositioned on every resize, and enabled or disabled by DataToUi.
    /// </summary>
    private System.Windows.Forms.Button btnExcel;
    private System.Windows.Forms.Button btnUnSelectAll;
    private System.Windows.Forms.Button btnSelectAll;
    /// <summary>
    /// Defaults to an .xlsx file name and filter. btnExcel_Click passes the chosen path to
    /// Project.CreateEstimateBook.
    /// </summary>
    private System.Windows.Forms.SaveFileDialog saveFileDialog;

    /// <summary>破棄</summary>
    protected override void Dispose(bool disposing)
    {
      // Standard dispose pattern. Managed components are released only on explicit disposal, and
      // the base class always runs.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    /// <summary>コントロール初期化</summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PgEstySummary));
      labelTitle = new System.Windows.Forms.Label();
      label1 = new System.Windows.Forms.Label();
      fpSpreadCase = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
      fpSpreadCase_Sheet1 = fpSpreadCase.GetSheet(0);
      label2 = new System.Windows.Forms.Label();
      fpSpreadSummary = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource2"));
      fpSpreadSummary_Sheet1 = fpSpreadSummary.GetSheet(0);
      btnExcel = new System.Windows.Forms.Button();
      btnUnSelectAll = new System.Windows.Forms.Button();
      btnSelectAll = new System.Windows.Forms.Button();
      saveFileDialog = new System.Windows.Forms.SaveFileDialog();
      ((System.ComponentModel.ISupportInitialize)fpSpreadCase).BeginInit();
      ((System.ComponentModel.ISupportInitialize)fpSpreadSummary).BeginInit();
      SuspendLayout();
      //
      // labelTitle
      //
      labelTitle.AutoSize = true;
      labelTitle.Font = new System.Drawing.Font("メイリオ", 12.75F);
      labelTitle.ForeColor = System.Drawing.Color.Blue;
      labelTitle.Location = new System.Drawing.Point(0, 3);
      labelTitle.Name = "labelTitle";
      labelTitle.Size = new System.Drawing.Size(97, 25);
      labelTitle.TabIndex = 2;
      labelTitle.Text = "概算工事費";
      //
      // label1
      //
      label1.AutoSize = true;
      label1.Font = new System.Drawing.Font("メイリオ", 11.25F);
      label1.Location = new System.Drawing.Point(12, 28);
      label1.Name = "label1";
      label1.Size = new System.Drawing.Size(115, 23);
      label1.TabIndex = 5;
      label1.Text = "出力対策案選択";
      //
      // fpSpreadCase
      //
      fpSpreadCase.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
      fpSpreadCase.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
      fpSpreadCase.Location = new System.Drawing.Point(12, 58);
      fpSpreadCase.Name = "fpSpreadCase";
      fpSpreadCase.Size = new System.Drawing.Size(200, 232);
      fpSpreadCase.TabIndex = 6;
      fpSpreadCase.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(fpSpreadCase_EnterCell);
      fpSpreadCase.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(fpSpreadCase_ButtonClicked);
      fpSpreadCase.Enter += new System.EventHandler(fpSpreadCase_Enter);
      fpSpreadCase.Leave += new System.EventHandler(fpSpreadCase_Leave);
      //
      // label2
      //
      label2.AutoSize = true;
      label2.Font = new System.Drawing.Font("メイリオ", 11.25F);
      label2.Location = new System.Drawing.Point(12, 297);
      label2.Name = "label2";
      label2.Size = new System.Drawing.Size(145, 23);
      label2.TabIndex = 7;
      label2.Text = "対策工別概算工事費";
      //
      // fpSpreadSummary
      //
      fpSpreadSummary.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
      fpSpreadSummary.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
      fpSpreadSummary.Location = new System.Drawing.Point(12, 327);
      fpSpreadSummary.Name = "fpSpreadSummary";
      fpSpreadSummary.Size = new System.Drawing.Size(800, 100);
      fpSpreadSummary.TabIndex = 9;
      fpSpreadSummary.Enter += new System.EventHandler(fpSpreadSummary_Enter);
      fpSpreadSummary.Leave += new System.EventHandler(fpSpreadSummary_Leave);
      //
      // btnExcel
      //
      btnExcel.BackColor = System.Drawing.SystemColors.ButtonFace;
      btnExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      btnExcel.Image = (System.Drawing.Image)resources.GetObject("btnExcel.Image");
      btnExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      btnExcel.Location = new System.Drawing.Point(318, 27);
      btnExcel.Name = "btnExcel";
      btnExcel.Size = new System.Drawing.Size(128, 25);
      btnExcel.TabIndex = 10;
      btnExcel.Text = "\u3000\u3000出力";
      btnExcel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      btnExcel.UseVisualStyleBackColor = false;
      btnExcel.Click += new System.EventHandler(btnExcel_Click);
      //
      // btnUnSelectAll
      //
      btnUnSelectAll.BackColor = System.Drawing.SystemColors.ButtonFace;
      btnUnSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      btnUnSelectAll.Location = new System.Drawing.Point(203, 27);
      btnUnSelectAll.Name = "btnUnSelectAll";
      btnUnSelectAll.Size = new System.Drawing.Size(64, 25);
      btnUnSelectAll.TabIndex = 12;
      btnUnSelectAll.Text = "全解除";
      btnUnSelectAll.UseVisualStyleBackColor = false;
      btnUnSelectAll.Click += new System.EventHandler(btnUnSelectAll_Click);
      //
      // btnSelectAll
      //
      btnSelectAll.BackColor = System.Drawing.SystemColors.ButtonFace;
      btnSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      btnSelectAll.Location = new System.Drawing.Point(133, 27);
      btnSelectAll.Name = "btnSelectAll";
      btnSelectAll.Size = new System.Drawing.Size(64, 25);
      btnSelectAll.TabIndex = 11;
      btnSelectAll.Text = "全選択";
      btnSelectAll.UseVisualStyleBackColor = false;
      btnSelectAll.Click += new System.EventHandler(btnSelectAll_Click);
      //
      // saveFileDialog
      //
      saveFileDialog.FileName = "概算工事費.xlsx";
      saveFileDialog.Filter = "Excelファイル(*.xlsx)|*.xlsx";
      saveFileDialog.Title = "概算工事費出力";
      //
      // PgEstySummary
      //
      AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
      ClientSize = new System.Drawing.Size(819, 497);
      ControlBox = false;
      Controls.Add(btnUnSelectAll);
      Controls.Add(btnSelectAll);
      Controls.Add(btnExcel);
      Controls.Add(fpSpreadSummary);
      Controls.Add(label2);
      Controls.Add(fpSpreadCase);
      Controls.Add(label1);
      Controls.Add(labelTitle);
      Name = "PgEstySummary";
      ShowIcon = false;
      ShowInTaskbar = false;
      Text = "PgEstySummary";
      Shown += new System.EventHandler(PgEstySummary_Shown);
      Resize += new System.EventHandler(PgEstySummary_Resize);
      ((System.ComponentModel.ISupportInitialize)fpSpreadCase).EndInit();
      ((System.ComponentModel.ISupportInitialize)fpSpreadSummary).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
    #endregion
  }
}
