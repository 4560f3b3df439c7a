/*
 * A docked page that shows and edits the approximate cost table of the project's active
 * countermeasure, or, in rock mode, of the rock picked in the combo box. Edit events follow one
 * cycle. UiToData writes editable cells and the length into the cost and recalculates through
 * CostUpdate, then DataToUi rebuilds every control from the cost. m_flgDataToUi mutes change
 * events raised while controls are being filled. In rock mode, CostUpdate also copies the rock's
 * total into the counter's matching automatic rows so the counter total follows.
 */
namespace CalroNix.Pages
{
  /// <summary>対策工別（岩塊別）概算工事費</summary>
  [System.Runtime.Versioning.SupportedOSPlatform("windows")]
  public class PgEstimate : WeifenLuo.WinFormsUI.Docking.DockContent, CalroNix.IPage
  {/*+=====================================================================================================================+*/
    #region フィールド
    /// <summary>
    /// Grid column indexes. MakeHeader's names and widths arrays follow this order, and C列数 (11) is
    /// their length.
    /// </summary>
    const int C工種 = 0;
    const int C種別 = 1;
    const int C規格 = 2;
    const int C単位 = 3;
    const int C数量 = 4;
    const int C単価 = 5;
    const int C金額 = 6;
    const int C施工量 = 7;
    const int C施日 = 8;
    const int C施日2 = 9;
    const int C備考 = 10;
    const int C列数 = 11;

    bool m_initFlg = false;
    /// <summary>
    /// True while DataToUi fills the controls. The Change, Validated and SelectedIndexChanged
    /// handlers return early on it, so refilling the UI does not write back into the data halfway
    /// through.
    /// </summary>
    bool m_flgDataToUi = false;
    /// <summary>岩塊別の概算（除去工・ワイヤアンカの岩塊毎）</summary>
    readonly bool m_flgRock;
    #endregion
    #region プロパティ
    /// <summary>プロジェクト</summary>
    public ElroRex.Project Project { get; set; }
    /// <summary>ホーム</summary>
    public CalroNix.Forms.FmMain MainForm { get; set; }
    /// <summary>概算のスプレッド</summary>
    public FarPoint.Win.Spread.FpSpread SpreadE { get; set; }
    FarPoint.Win.Spread.SheetView SheetE { get; set; }
    /// <summary>選択中の対策工（無い時はnull）</summary>
    ElroRex.Counter? Counter
    {
      get
      {
        ElroRex.Counter c = Project.ActiveCounter;
        // An active counter whose type is 無視 is treated as no counter, which leaves the page empty
        // with its buttons disabled.
        if (c == null || c.Type == ElroRex.ECounterType.無視) { return null; }
        return c;
      }
    }
    /// <summary>表示する概算の持ち主（対策工、または選択岩塊）</summary>
    ElroRex.Icost? Target
    {
      get
      {
        ElroRex.Counter? c = Counter;
        // Outside rock mode, the counter itself is the target. In rock mode, the target is the
        // rock whose stone id matches the counter's selected stone id.
        if (c == null || !m_flgRock) { return c; }
        c.UiSelectedStoneIdUpdate();
        switch (c)
        {
          case ElroRex.CtRemoval.ModelRemoval rm: return rm.Rocks.GetRockByStoneId(c.UiSelectedStoneId);
          case ElroRex.CtWireA.ModelWireA wa: return wa.Rocks.GetRockByStoneId(c.UiSelectedStoneId);
        }
        // Counter types other than removal and wire anchor have no target in rock mode, so
        // DataToUi disables every button for them.
        return null;
      }
    }
    #endregion
    #region コンストラクタ
    /// <summary>コンストラクタ</summary>
    public PgEstimate(ElroRex.Project prj, CalroNix.Forms.FmMain frm, bool flgRock = false)
    {
      // Must run first, because it creates fpSpreadEstimate and the other controls used below.
      InitializeComponent();
      Project = prj;
      MainForm = frm;
      m_flgRock = flgRock;
      SpreadE = fpSpreadEstimate;
      UiUtil.InitSpread(SpreadE);
      SpreadE.AutoClipboard = true;
      SheetE = SpreadE.ActiveSheet;
      // The column count is set before MakeHeader, which indexes columns 0 to C列数-1.
      SheetE.ColumnCount = C列数;
      SheetE.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
      SpreadE.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Always;
      SpreadE.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Always;
      MakeHeader(SheetE);
      // The stone selector and the length box sit at the same position, so each mode shows exactly
      // one of them.
      labelStone.Visible = comboBoxStone.Visible = m_flgRock;
      labelLength.Visible = textBoxLength.Visible = labelM.Visible = !m_flgRock;
      m_initFlg = true;
    }
    #endregion
    #region イベント処理
    /// <summary>画面を開いたとき</summary>
    private void PgEstimate_Shown(object sender, System.EventArgs e)
    {
      // Reuses the resize logic to fit the grid once the page is shown at its real size.
      PgEstimate_Resize(sender, e);
    }
    /// <summary>リサイズ</summary>
    private void PgEstimate_Resize(object sender, System.EventArgs e)
    {
      // InitializeComponent sets ClientSize, which raises Resize before SpreadE is assigned; this
      // flag makes those early calls return.
      if (!m_initFlg) { return; }
      // A zero-width client area, such as a minimized window, is skipped so the grid is not given
      // negative sizes.
      if (ClientSize.Width <= 0) { return; }
      SpreadE.Width = ClientSize.Width - SpreadE.Left - AppConst.UiSpaceRight;
      SpreadE.Height = ClientSize.Height - SpreadE.Top - AppConst.UiSpaceBottom;
    }
    /// <summary>Enter/Leave</summary>
    private void fpSpreadEstimate_Enter(object sender, System.EventArgs e)
    {
      // The grid shows a simple focus outline while it has focus, and none after Leave.
      SpreadE.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
    }
    /// <summary>Enter/Leave</summary>
    private void fpSpreadEstimate_Leave(object sender, System.EventArgs e)
    {
      SpreadE.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
    }
    /// <summary>セルの編集・貼付け・削除</summary>
    private void fpSpreadEstimate_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
    {
      // Ignored while DataToUi fills cells; otherwise every filled cell would trigger a write-back
      // and a rebuild.
      if (m_flgDataToUi) { return; }
      // The edit is written to the cost and recalculated, then the whole grid is redrawn, so
      // computed columns such as price and days update.
      UiToData();
      DataToUi();
    }
    private void fpSpreadEstimate_ClipboardPasted(object sender, FarPoint.Win.Spread.ClipboardPastedEventArgs e)
    {
      UiToData();
      DataToUi();
    }
    private void fpSpreadEstimate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      // The sheet is written back only when DeleteKeyDown returns true.
      if (!UiUtil.DeleteKeyDown(sender, e)) { return; }
      UiToData();
      DataToUi();
    }
    /// <summary>施工延長の確定</summary>
    private void textBoxLength_Validated(object sender, System.EventArgs e)
    {
      if (m_flgDataToUi) { return; }
      UiToData();
      DataToUi();
    }
    private void textBoxLength_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      // Enter commits the length at once, without waiting for focus to leave the box.
      if (e.KeyCode != System.Windows.Forms.Keys.Enter) { return; }
      textBoxLength_Validated(sender, e);
    }
    /// <summary>岩塊の選択</summary>
    private void comboBoxStone_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      ElroRex.Counter? c = Counter;
      // Returns for the SelectedIndexChanged that DataToUi raises when it sets SelectedIndex, and
      // for the -1 index left after Items.Clear.
      if (m_flgDataToUi || c == null || comboBoxStone.SelectedIndex < 0) { return; }
      // UiToData writes to whatever Target resolves to now, so the edits of the rock shown so far
      // are saved before the selection moves.
      UiToData();
      // The combo items are built in StoneIds order, so the selected index maps directly to a
      // stone id.
      c.UiSelectedStoneId = c.StoneIds[comboBoxStone.SelectedIndex];
      DataToUi();
    }
    /// <summary>積算条件（概算の再作成）</summary>
    private void btnCond_Click(object sender, System.EventArgs e)
    {
      ElroRex.Icost? t = Target;
      if (t == null) { return; }
      UiToData();
      // The dialog starts from the current condition. On cancel the cost is untouched, although
      // the UiToData above has already saved the grid edits.
      using var frm = new CalroNix.Forms.FmEstimateCond(t.GetCost().Condition, t.GetCounterType());
      if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK) { return; }
      t.GetCost().Condition = frm.Conditon;
      // CostCreate regenerates the table from the new condition. CostUpdate then recalculates it
      // and, in rock mode, passes the total up to the counter.
      t.CostCreate();
      CostUpdate();
      DataToUi();
    }
    /// <summary>再計算</summary>
    private void btnUpdate_Click(object sender, System.EventArgs e)
    {
      UiToData();
      DataToUi();
    }
    /// <summary>行挿入</summary>
    private void btnInsert_Click(object sender, System.EventArgs e)
    {
      ElroRex.Icost? t = Target;
      // The row comes from the active cell; IsInsertAbleRow or IsDeleteAbleRow on the cost decides
      // whether the action is allowed there.
      int row = SheetE.ActiveRowIndex;
      if (t == null || !t.GetCost().IsInsertAbleRow(row)) { return; }
      UiToData();
      t.GetCost().InsertRow(row);
      CostUpdate();
      DataToUi();
    }
    /// <summary>行削除</summary>
    private void btnDelete_Click(object sender, System.EventArgs e)
    {
      ElroRex.Icost? t = Target;
      int row = SheetE.ActiveRowIndex;
      if (t == null || !t.GetCost().IsDeleteAbleRow(row)) { return; }
      UiToData();
      t.GetCost().DeleteRow(row);
      CostUpdate();
      DataToUi();
    }
    /// <summary>ユーザー登録明細から行挿入</summary>
    private void btnUserRow_Click(object sender, System.EventArgs e)
    {
      ElroRex.Icost? t = Target;
      int row = SheetE.ActiveRowIndex;
      if (t == null || !t.GetCost().IsInsertAbleRow(row)) { return; }
      UiToData();
      using var frm = new CalroNix.Forms.FmUserPrice(Project);
      frm.Mode = EfmMode.選択;
      // Nothing is inserted when the dialog is cancelled or no row was picked.
      if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK || frm.SelectedRow == null) { return; }
      t.GetCost().InsertUserRow(row, frm.SelectedRow);
      CostUpdate();
      DataToUi();
    }
    /// <summary>ユーザー登録明細へ登録</summary>
    private void btnRegist_Click(object sender, System.EventArgs e)
    {
      ElroRex.Icost? t = Target;
      if (t == null) { return; }
      UiToData();
      // A null result means the active row cannot be registered; then nothing is added and no
      // message appears.
      ElroRex.Estimate.UserRow r = t.GetCost().GetRowForUserList(SheetE.ActiveRowIndex);
      if (r == null) { return; }
      Project.UserPriceList.Add(r);
      System.Windows.Forms.MessageBox.Show("ユーザー登録明細に登録しました。", "確認");
    }
    /// <summary>クリップボードへコピー</summary>
    private void btnCopy_Click(object sender, System.EventArgs e)
    {
      ElroRex.Icost? t = Target;
      if (t == null) { return; }
      // The text comes from the cost object, not from the grid cells.
      System.Windows.Forms.Clipboard.SetText(t.GetCost().CopyToText());
    }
    #endregion
    #region データ⇔UI
    /// <summary>データ→UI</summary>
    public void DataToUi()
    {
      // Set first and cleared last, so every control change made in between is ignored by the
      // handlers.
      m_flgDataToUi = true;
      ElroRex.Counter? c = Counter;
      if (c != null && !c.GetCost().IsValid()) { c.FirstCostCreate(); }  //未作成の概算は作成する（岩塊別の概算も作られる）
      ElroRex.Icost? t = Target;
      if (t != null && !t.GetCost().IsValid()) { t.FirstCostCreate(); }
      labelCounter.Text = c == null ? "対策工が選択されていません" : c.GetTypeName();
      //岩塊
      comboBoxStone.Items.Clear();
      if (m_flgRock && c != null)
      {
        for (int i = 0; i < c.StoneIds.Length; i++)
        {
          // Items follow StoneIds order. A stone id not found in the project gets an empty entry,
          // so combo indexes stay aligned with StoneIds.
          ElroRex.Stone? s = Project.Stones.GetById(c.StoneIds[i]);
          comboBoxStone.Items.Add(s == null ? "" : s.StoneNo);
          // Setting SelectedIndex raises SelectedIndexChanged, which returns early because
          // m_flgDataToUi is set.
          if (c.StoneIds[i] == c.UiSelectedStoneId) { comboBoxStone.SelectedIndex = i; }
        }
      }
      //施工延長
      textBoxLength.Text = t == null ? "" : ElroRex.Estimate.PmEstimate.Length.ToTextSpc(t.GetCost().Length);
      // Every action button is enabled only when there is a target to act on.
      btnCond.Enabled = btnUpdate.Enabled = btnInsert.Enabled = btnDelete.Enabled = btnUserRow.Enabled = btnRegist.Enabled = btnCopy.Enabled = t != null;
      //明細
      ElroRex.Estimate.CostEstimate? cost = t?.GetCost();
      // The grid gets one row per cost row; with no target it is emptied to zero rows.
      SheetE.RowCount = cost == null ? 0 : cost.Count;
      for (int r = 0; cost != null && r < cost.Count; r++)
      {
        // Only Item rows are editable; rows of any other kind are shown locked.
        bool item = cost.Kind(r) == ElroRex.Estimate.EprRowKind.Item;
        SetCell(r, C工種, cost.ClassName(r), item, cost.CheckClassName(r));
        SetCell(r, C種別, cost.TypeName(r), item, cost.CheckTypeName(r));
        SetCell(r, C規格, cost.ItemName(r), item, cost.CheckItemName(r));
        SetCell(r, C単位, cost.Unit(r), item, cost.CheckUnit(r));
        SetCell(r, C数量, ElroRex.Estimate.PmEstimate.Number.ToSpread(cost.Number(r)), item, cost.CheckNumber(r));
        SetCell(r, C単価, ElroRex.Estimate.PmEstimate.UnitPrice.ToSpread(cost.UnitPrice(r)), item, cost.CheckUnitPrice(r));
        // Price and both day columns are computed, so they are always locked and never marked as
        // edited.
        SetCell(r, C金額, ElroRex.Estimate.PmEstimate.Price.ToSpread(cost.Price(r)), false, false);
        SetCell(r, C施工量, ElroRex.Estimate.PmEstimate.Parday.ToSpread(cost.Parday(r)), item, cost.CheckPayday(r));
        SetCell(r, C施日, ElroRex.Estimate.PmEstimate.Days.ToSpread(cost.Days(r)), false, false);
        SetCell(r, C施日2, ElroRex.Estimate.PmEstimate.Days2.ToSpread(cost.Days2(r)), false, false);
        SetCell(r, C備考, cost.Comment(r), item, cost.CheckComment(r));
      }
      // Replaces the fixed 1.8 header from MakeHeader with the project's calendar-day rate at one
      // decimal place, e.g. a rate of 1.5 shows 施工日数×1.5.
      SheetE.ColumnHeader.Cells[0, C施日2].Value = string.Format("施工日数×{0:0.0}", Project.Setting.暦日換算率);
      m_flgDataToUi = false;
    }
    /// <summary>UI→データ（書き込んだ後、概算を再計算する）</summary>
    public void UiToData()
    {
      ElroRex.Icost? t = Target;
      if (t == null) { return; }
      ElroRex.Estimate.CostEstimate cost = t.GetCost();
      if (!m_flgRock)
      {
        // The length is read only outside rock mode, where the length box is the visible control.
        cost.Length = ElroRex.Estimate.PmEstimate.Length.FromTextBox(textBoxLength.Text, cost.Length);
      }
      // Bounded by both counts, so a grid and a cost with different row counts never index past
      // either one.
      for (int r = 0; r < cost.Count && r < SheetE.RowCount; r++)
      {
        // Non-item rows are display-only and are skipped, matching the locked cells set in
        // DataToUi.
        if (cost.Kind(r) != ElroRex.Estimate.EprRowKind.Item) { continue; }
        cost.WriteClassName(r, UiUtil.GetString(SheetE.Cells[r, C工種]));
        cost.WriteTypeName(r, UiUtil.GetString(SheetE.Cells[r, C種別]));
        cost.WriteItemName(r, UiUtil.GetString(SheetE.Cells[r, C規格]));
        cost.WriteUnit(r, UiUtil.GetString(SheetE.Cells[r, C単位]));
        cost.WriteNumber(r, UiUtil.GetDouble(SheetE.Cells[r, C数量]));
        cost.WriteUnitPrice(r, UiUtil.GetDouble(SheetE.Cells[r, C単価]));
        cost.WriteParday(r, UiUtil.GetDouble(SheetE.Cells[r, C施工量]));
        cost.WriteComment(r, UiUtil.GetString(SheetE.Cells[r, C備考]));
      }
      // UiToData always ends with a recalculation, so a DataToUi that follows shows fresh totals.
      CostUpdate();
    }
    /// <summary>概算の再計算（岩塊別の時は岩塊の金額を対策工の行へ渡して対策工も再計算）</summary>
    private void CostUpdate()
    {
      ElroRex.Icost? t = Target;
      if (t == null) { return; }
      t.CostUpdate();
      // In counter mode the target is the counter itself, so there is nothing to pass up.
      if (!m_flgRock) { return; }
      // Not null here: in rock mode Target returns non-null only when Counter is non-null.
      ElroRex.Counter c = Counter!;
      foreach (ElroRex.Estimate.PrRow pr in c.GetCost().AutoList)
      {
        // Each automatic counter row tied to the selected stone takes the rock's total as its unit
        // price, e.g. a rock total of 120000 sets UnitPrice to 120000 on that row.
        if (pr.StoneId == c.UiSelectedStoneId) { pr.UnitPrice = t.GetCost().Total; }
      }
      // Runs after the rows are updated, so the counter's total includes the new rock amount.
      c.CostUpdate();
    }
    /// <summary>セルの値と状態（入力可否、編集済みは青字）</summary>
    private void SetCell(int row, int col, object? val, bool input, bool edited)
    {
      FarPoint.Win.Spread.Cell cell = SheetE.Cells[row, col];
      cell.Value = val;
      UiUtil.SetCellStat(cell, input ? EcellStat.Input : EcellStat.LockFocus);
      if (input && edited) { cell.ForeColor = System.Drawing.Color.Blue; }
    }
    #endregion
    #region Spread初期化処理
    /// <summary>ヘッダー部表示</summary>
    private void MakeHeader(FarPoint.Win.Spread.SheetView sheet)
    {
      // The tenth header is only an initial text; DataToUi overwrites it with the project's rate.
      string[] names = { "工種", "種別", "規格", "単位", "数量", "単価", "金額", "施工量/日", "施工日数", "施工日数×1.8", "備考" };
      int[] widths = { 130, 130, 150, 40, 70, 90, 100, 75, 70, 90, 150 };
      // Formats for the numeric columns C数量 to C施日2, in column order. The index col - C数量 picks
      // the entry, e.g. C金額 (6) uses prms[2], Price.
      Symerix.VmD[] prms = { ElroRex.Estimate.PmEstimate.Number, ElroRex.Estimate.PmEstimate.UnitPrice, ElroRex.Estimate.PmEstimate.Price,
        ElroRex.Estimate.PmEstimate.Parday, ElroRex.Estimate.PmEstimate.Days, ElroRex.Estimate.PmEstimate.Days2 };
      for (int col = 0; col < C列数; col++)
      {
        sheet.ColumnHeader.Columns[col].Width = widths[col];
        sheet.ColumnHeader.Cells[0, col].Value = names[col];
        sheet.ColumnHeader.Cells[0, col].Font = AppConst.SpreadHeaderFontSmall;
        if (col >= C数量 && col <= C施日2)
        {
          Symerix.VmD prm = prms[col - C数量];
          // Numeric cells take their minimum, maximum and decimal places from the matching
          // parameter and show thousands separators.
          sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.NumberCellType
          {
            MinimumValue = prm.Min,
            MaximumValue = prm.Max,
            DecimalPlaces = prm.Under,
            ShowSeparator = true
          };
        }
        else
        {
          sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
        }
      }
      sheet.Columns[C単位].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
    }
    #endregion
    #region デザイナ
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Label labelTitle;
    private System.Windows.Forms.Label labelCounter;
    private System.Windows.Forms.Label labelLength;
    private System.Windows.Forms.TextBox textBoxLength;
    private System.Windows.Forms.Label labelM;
    private System.Windows.Forms.Label labelStone;
    private System.Windows.Forms.ComboBox comboBoxStone;
    private System.Windows.Forms.Button btnCond;
    private System.Windows.Forms.Button btnUpdate;
    private System.Windows.Forms.Button btnInsert;
    private System.Windows.Forms.Button btnDelete;
    private System.Windows.Forms.Button btnUserRow;
    private System.Windows.Forms.Button btnRegist;
    private System.Windows.Forms.Button btnCopy;
    private FarPoint.Win.Spread.FpSpread fpSpreadEstimate;
    private FarPoint.Win.Spread.SheetView fpSpreadEstimate_Sheet1;

    /// <summary>破棄</summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    /// <summary>ボタン（デザイナ共通）</summary>
    private static System.Windows.Forms.Button NewButton(string name, string text, int x, int width, System.EventHandler click)
    {
      // All buttons share the row at y=62 and a height of 25; only position, width, text and
      // handler differ.
      var btn = new System.Windows.Forms.Button
      {
        BackColor = System.Drawing.SystemColors.ButtonFace,
        FlatStyle = System.Windows.Forms.FlatStyle.Flat,
        Location = new System.Drawing.Point(x, 62),
        Name = name,
        Size = new System.Drawing.Size(width, 25),
        Text = text,
        UseVisualStyleBackColor = false
      };
      btn.Click += click;
      return btn;
    }
    /// <summary>コントロール初期化</summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PgEstimate));
      labelTitle = new System.Windows.Forms.Label();
      labelCounter = new System.Windows.Forms.Label();
      labelLength = new System.Windows.Forms.Label();
      textBoxLength = new System.Windows.Forms.TextBox();
      labelM = new System.Windows.Forms.Label();
      labelStone = new System.Windows.Forms.Label();
      comboBoxStone = new System.Windows.Forms.ComboBox();
      btnCond = NewButton("btnCond", "積算条件", 12, 90, btnCond_Click);
      btnUpdate = NewButton("btnUpdate", "再計算", 108, 70, btnUpdate_Click);
      btnInsert = NewButton("btnInsert", "行挿入", 184, 70, btnInsert_Click);
      btnDelete = NewButton("btnDelete", "行削除", 260, 70, btnDelete_Click);
      btnUserRow = NewButton("btnUserRow", "ユーザー明細挿入", 336, 130, btnUserRow_Click);
      btnRegist = NewButton("btnRegist", "ユーザー明細登録", 472, 130, btnRegist_Click);
      btnCopy = NewButton("btnCopy", "コピー", 608, 70, btnCopy_Click);
      fpSpreadEstimate = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
      fpSpreadEstimate_Sheet1 = fpSpreadEstimate.GetSheet(0);
      ((System.ComponentModel.ISupportInitialize)fpSpreadEstimate).BeginInit();
      SuspendLayout();
      //
      // labelTitle
      //
      labelTitle.AutoSize = true;
      labelTitle.Font = new System.Drawing.Font("メイリオ", 12.75F);
      labelTitle.ForeColor = System.Drawing.Color.Blue;
      labelTitle.Location = new System.Drawing.Point(0, 3);
      labelTitle.Name = "labelTitle";
      labelTitle.TabIndex = 0;
      labelTitle.Text = "概算工事費";
      //
      // labelCounter
      //
      labelCounter.AutoSize = true;
      labelCounter.Font = new System.Drawing.Font("メイリオ", 11.25F);
      labelCounter.Location = new System.Drawing.Point(12, 32);
      labelCounter.Name = "labelCounter";
      labelCounter.TabIndex = 1;
      //
      // labelLength
      //
      labelLength.AutoSize = true;
      labelLength.Location = new System.Drawing.Point(300, 36);
      labelLength.Name = "labelLength";
      labelLength.TabIndex = 2;
      labelLength.Text = "施工延長";
      //
      // textBoxLength
      //
      textBoxLength.Location = new System.Drawing.Point(370, 32);
      textBoxLength.Name = "textBoxLength";
      textBoxLength.Size = new System.Drawing.Size(70, 23);
      textBoxLength.TabIndex = 3;
      textBoxLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      textBoxLength.Validated += new System.EventHandler(textBoxLength_Validated);
      textBoxLength.KeyDown += new System.Windows.Forms.KeyEventHandler(textBoxLength_KeyDown);
      //
      // labelM
      //
      labelM.AutoSize = true;
      labelM.Location = new System.Drawing.Point(444, 36);
      labelM.Name = "labelM";
      labelM.TabIndex = 4;
      labelM.Text = "m";
      //
      // labelStone
      //
      labelStone.AutoSize = true;
      labelStone.Location = new System.Drawing.Point(300, 36);
      labelStone.Name = "labelStone";
      labelStone.TabIndex = 5;
      labelStone.Text = "岩塊番号";
      //
      // comboBoxStone
      //
      comboBoxStone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      comboBoxStone.Location = new System.Drawing.Point(370, 32);
      comboBoxStone.Name = "comboBoxStone";
      comboBoxStone.Size = new System.Drawing.Size(120, 23);
      comboBoxStone.TabIndex = 6;
      comboBoxStone.SelectedIndexChanged += new System.EventHandler(comboBoxStone_SelectedIndexChanged);
      //
      // fpSpreadEstimate
      //
      fpSpreadEstimate.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
      fpSpreadEstimate.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
      fpSpreadEstimate.Location = new System.Drawing.Point(12, 95);
      fpSpreadEstimate.Name = "fpSpreadEstimate";
      fpSpreadEstimate.Size = new System.Drawing.Size(800, 380);
      fpSpreadEstimate.TabIndex = 7;
      fpSpreadEstimate.Change += new FarPoint.Win.Spread.ChangeEventHandler(fpSpreadEstimate_Change);
      fpSpreadEstimate.ClipboardPasted += new FarPoint.Win.Spread.ClipboardPastedEventHandler(fpSpreadEstimate_ClipboardPasted);
      fpSpreadEstimate.KeyDown += new System.Windows.Forms.KeyEventHandler(fpSpreadEstimate_KeyDown);
      fpSpreadEstimate.Enter += new System.EventHandler(fpSpreadEstimate_Enter);
      fpSpreadEstimate.Leave += new System.EventHandler(fpSpreadEstimate_Leave);
      //
      // PgEstimate
      //
      AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
      ClientSize = new System.Drawing.Size(1100, 497);
      ControlBox = false;
      Controls.Add(fpSpreadEstimate);
      Controls.Add(btnCopy);
      Controls.Add(btnRegist);
      Controls.Add(btnUserRow);
      Controls.Add(btnDelete);
      Controls.Add(btnInsert);
      Controls.Add(btnUpdate);
      Controls.Add(btnCond);
      Controls.Add(comboBoxStone);
      Controls.Add(labelStone);
      Controls.Add(labelM);
      Controls.Add(textBoxLength);
      Controls.Add(labelLength);
      Controls.Add(labelCounter);
      Controls.Add(labelTitle);
      Name = "PgEstimate";
      ShowIcon = false;
      ShowInTaskbar = false;
      Text = "PgEstimate";
      Shown += new System.EventHandler(PgEstimate_Shown);
      Resize += new System.EventHandler(PgEstimate_Resize);
      ((System.ComponentModel.ISupportInitialize)fpSpreadEstimate).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
    #endregion
  }
}
