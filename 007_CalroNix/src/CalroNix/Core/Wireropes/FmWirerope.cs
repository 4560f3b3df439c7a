/*
 * Shows the project's wire rope list in a spreadsheet so the user can edit it or pick one entry,
 * depending on Mode. When the form is shown, it clones Project.Wireropes into m_datas, sets up the
 * mode, and fills the sheet. Sheet edits, pastes and the delete key all go through UiToData then
 * DataToUi, so m_datas is updated and the sheet is redrawn with normalized values. OK in edit mode
 * copies a clone of m_datas back to the project. OK in select mode records SelectedIndex and
 * SelectedName. Project and Mode must be set before the form is shown.
 */
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using ElroRex;
using ElroRex.Parts;

namespace CalroNix.Forms;

/// <summary>
/// ワイヤーロープ選択フォーム
/// </summary>
[System.Runtime.Versioning.SupportedOSPlatform("windows")]
public partial class FmWirerope : Form {
    // 列数定数
    private const int C列数 = 6;

    /// <summary>
    /// Count of leading rows treated as standard items. SetRow puts these rows' name cells in the
    /// LockFocus state, and UpdateForm disables Delete while the active row index is below this
    /// count.
    /// </summary>
    private const int 標準品数 = 4;

    /// <summary>
    /// Set only at the end of the constructor. The Resize handler does nothing until then, because
    /// resizing during InitializeComponent would run before Spread and Sheet are assigned.
    /// </summary>
    private bool m_initFlg;

    // ダイアログの種類

    // 部材入力設定
    public EfmMode Mode { get; set; }

    /// <summary>
    /// Read in Shown, which throws if it is null. Every later method that dereferences it assumes
    /// Shown has run.
    /// </summary>
    public Project Project { get; set; }

    // 元になるデータ
#pragma warning disable IDE1006 // 命名スタイル
    private WireropeAry m_datas { get; set; }
#pragma warning restore IDE1006 // 命名スタイル

    // スプレッドシート
    public FpSpread Spread { get; set; }

    /// <summary>
    /// The active sheet captured in the constructor. SetRow, GetRow and UpdateForm all read and
    /// write rows through it.
    /// </summary>
    private SheetView Sheet { get; set; }

    // ワイヤーロープ名称（選択ダイアログ用）
    public int SelectedIndex { get; set; } = -1;

    /// <summary>
    /// In select mode this is an input, used in Shown to choose the starting active row through
    /// NameToIndex. It is overwritten by OK when the selection is confirmed.
    /// </summary>
    public string SelectedName { get; set; } = string.Empty;

    // フォーム
    public FmMain? MainForm { get; set; }

    /// <summary>
    /// The header row count and column count must be set before MakeHeader, which addresses columns
    /// 0 to 5 and header rows 0 and 1.
    /// </summary>
    public FmWirerope() {
        InitializeComponent();
        this.Spread = this.fpSpread;
        UiUtil.InitSpread(this.Spread);
        this.Sheet = this.Spread.ActiveSheet;
        UiUtil.InitSpread(this.Spread);
        Spread.HorizontalScrollBarPolicy = ScrollBarPolicy.Always;
        // Header row 0 holds the caption and row 1 holds the unit. Columns without a unit span
        // both rows.
        Sheet.ColumnHeaderRowCount = 2;
        Sheet.ColumnCount = C列数;
        Spread.AutoClipboard = true;
        Sheet.SelectionPolicy = SelectionPolicy.Range;
        MakeHeader(Sheet);
        // Set last so that layout in FmWirerope_Resize only runs once every control reference it
        // touches exists.
        this.m_initFlg = true;
    }

    /// <summary>
    /// Builds the working copy and configures the dialog before filling the sheet. The project's
    /// own list is left untouched until OK is pressed in edit mode.
    /// </summary>
    private void FmWirerope_Shown(object sender, EventArgs e) {
        // ワイヤロープデータのセット
        if (this.Project == null) {
            throw new Exception("No Project");
        }

        // 元になるデータ
        this.m_datas = (WireropeAry)this.Project.Wireropes.Clone();
        // スプレッドの設定
        switch (this.Mode) {
        case EfmMode.編集:
            this.Text = "ワイヤロープ編集";
            this.buttonOk.Text = "OK";
            this.lblNote.Visible = false;
            // カレント行の色を外す
            Spread.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
            // Starts on column 1, because MakeHeader makes column 0 (the row number) unfocusable.
            Sheet.SetActiveCell(0, 1);
            // 注意書き
            this.btnCaution.Visible = false;
            break;

        case EfmMode.選択:
            this.Text = "ワイヤロープ選択";
            this.buttonOk.Text = "選択";
            this.lblNote.Visible = true;
            // カレント行の色を外す
            Spread.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
            // Set before DataToUi, because SetRow reads ActiveRow to decide which row-number cell
            // gets the highlight color.
            Sheet.ActiveRowIndex = this.Project.Wireropes.NameToIndex(this.SelectedName);
            // 注意書き
            this.btnCaution.Visible = false;
            break;
        }

        // ワイヤロープデータをフォームにセットする
        DataToUi();
        // フォームサイズ調整
        FmWirerope_Resize(sender, e);
        // Runs after DataToUi so the delete-button rule sees the final active row.
        UpdateForm();
    }

    /// <summary>
    /// フォームのリサイズ
    /// </summary> 
    private void FmWirerope_Resize(object sender, EventArgs e) {
        if (!this.m_initFlg) {
            return;
        }
        // 下部パネル
        this.panelBottom.Left = 0;
        // The bottom panel is pinned to the client area's bottom edge by hand. The buttons, the
        // modulus label and box, and the spreadsheet height are then placed relative to it.
        this.panelBottom.Top = base.ClientSize.Height - this.panelBottom.Height;
        this.panelBottom.Width = base.ClientSize.Width;
        // Ok ボタンの移動
        this.buttonCancel.Left = this.panelBottom.Width - this.buttonCancel.Width - AppConst.UiSpaceInterButton;
        this.buttonOk.Left = this.buttonCancel.Left - this.buttonOk.Width - AppConst.UiSpaceInterButton;
        // 弾性係数
        this.labelE.Top = base.ClientSize.Height - this.panelBottom.Height - this.labelE.Height - 12;
        this.textBoxE.Top = base.ClientSize.Height - this.panelBottom.Height - this.textBoxE.Height - 8;
        // スプレッド
        this.Spread.Width = base.ClientSize.Width - this.Spread.Left - AppConst.UiSpaceRight;
        // The sheet fills what remains between its top and the modulus label above the panel,
        // minus the bottom margin and a 12-pixel gap.
        this.Spread.Height = base.ClientSize.Height - this.Spread.Top - this.panelBottom.Height - this.labelE.Height - AppConst.UiSpaceBottom - 12;
    }

    private void buttonOk_Click(object sender, EventArgs e) {
        switch (this.Mode) {
        case EfmMode.編集:
            // Pulls any values still in the sheet and text box into m_datas before the copy. The
            // project gets a clone, so m_datas and Project.Wireropes do not share one instance.
            UiToData();
            this.Project.Wireropes = (WireropeAry)this.m_datas.Clone();
            break;
        case EfmMode.選択:
            // 選択されたワイヤロープの名前 
            this.SelectedIndex = this.Sheet.ActiveRow.Index;
            this.SelectedName = this.Project.Wireropes[this.SelectedIndex].Name;
            break;
        }
        // Setting DialogResult closes the modal dialog. The caller reads the result and the
        // Selected properties.
        this.DialogResult = DialogResult.OK;
    }

    private void buttonCancel_Click(object sender, EventArgs e) {
        this.DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// 追加ボタン
    /// </summary> 
    private void buttonAdd_Click(object sender, EventArgs e) {
        // Appends a default entry to the working copy only. The project does not see it until OK.
        this.m_datas.Add(new Wirerope());                       // データの追加
        // The row count is grown first so that the active cell can be set on the new last row.
        this.Sheet.RowCount = this.m_datas.Count;
        this.Sheet.SetActiveCell(this.m_datas.Count - 1, 1);
        DataToUi();                                             // データの反映
        UpdateForm();
        // 表示を最終行にもっていく
        Spread.ShowRow(0, m_datas.Count - 1, VerticalPosition.Bottom);
    }

    /// <summary>
    /// 削除ボタン
    /// </summary> 
    private void buttonDelete_Click(object sender, EventArgs e) {
        // 確認
        if (MessageBox.Show("選択行を削除してよろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) {
            return;
        }
        // データの削除
        int row = this.Sheet.ActiveRow.Index;
        // Guards against an active row that has no matching data entry, such as when the sheet is
        // empty.
        if (row < 0 || row >= this.m_datas.Count) {
            return;
        }

        // After removal, DataToUi shrinks the sheet's row count to the new data count and rewrites
        // every remaining row.
        this.m_datas.RemoveAt(row);
        DataToUi();
        UpdateForm();
    }

    private void buttonInit_Click(object sender, EventArgs e) {
        // 確認
        if (MessageBox.Show("現在のワイヤーロープを全て削除し、\n新規作成時の初期状態に戻します。\nよろしいですか?", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
            return;
        }
        // Replaces the working list with a fresh empty one and fills it with defaults. The
        // project's list is unchanged until OK.
        this.m_datas = [];
        this.m_datas.SetDefault();
        DataToUi();
        UpdateForm();
    }

    private void fpSpread_ClipboardPasting(object sender, ClipboardPastingEventArgs e) {
    }

    /// <summary>
    /// Pasted cells are read into m_datas, then the sheet is rewritten from the normalized data.
    /// </summary>
    private void fpSpread_ClipboardPasted(object sender, ClipboardPastedEventArgs e) {
        UiToData();
        DataToUi();
    }

    /// <summary>
    /// Commits the modulus text, then repaints all rows so the row-number highlight follows the new
    /// active row. It also rechecks whether Delete may be enabled.
    /// </summary>
    private void fpSpread_EnterCell(object sender, EnterCellEventArgs e) {
        GetEp10_5();
        DataToUi();
        UpdateForm();
    }

    /// <summary>
    /// スプレッドの値が変更された場合
    /// </summary> 
    private void fpSpread_Change(object sender, ChangeEventArgs e) {
        UiToData();
        DataToUi();
    }

    /// <summary>
    /// Only checks that the text parses as a number. Text such as "2.a" is replaced with the
    /// current stored value. The value itself is stored later, by GetEp10_5.
    /// </summary>
    private void textBoxE_TextChanged(object sender, EventArgs e) {
        if (double.TryParse(this.textBoxE.Text, out double tension)==false) {
            // 数字でなかったら元に戻す
            this.textBoxE.Text = PmWirerope.Ep10_5.ToTextSpc(this.m_datas.Ep10_5);
            return;
        }
    }

    /// <summary>
    /// In select mode, a double-click confirms the clicked row as if OK were pressed. A header
    /// click (negative row) keeps the current active row.
    /// </summary>
    private void fpSpread_CellDoubleClick(object sender, CellClickEventArgs e) {
        if (this.Mode != EfmMode.選択) {
            return;
        }
        if (e.Row >= 0) {
            this.Sheet.SetActiveCell(e.Row, 1);
        }
        buttonOk_Click(sender, e);
    }

    private void fpSpread_KeyDown(object sender, KeyEventArgs e) {
        // Reloads only when UiUtil.DeleteKeyDown reports that it handled the key.
        if(UiUtil.DeleteKeyDown(sender, e) == false) {
            return;
        }
        UiToData();
        DataToUi();
    }

    #region コントロールのデータ更新
    /// <summary>
    /// データ→コントロールに反映
    /// </summary>
    public void DataToUi() {
        // The sheet's row count is made to match the data before each row is written, so deleted
        // entries leave no stale rows.
        this.Sheet.RowCount = this.m_datas.Count;
        for (int i = 0; i < this.m_datas.Count; i++) {
            SetRow(this.Sheet, i);
        }
        this.textBoxE.Text = PmWirerope.Ep10_5.ToTextSpc(this.m_datas.Ep10_5);
        // The modulus can only be typed in edit mode.
        this.textBoxE.Enabled = this.Mode == EfmMode.編集;
    }

    /// <summary>
    /// コントロールの値をデータに保存
    /// </summary>
    public void UiToData() {
        // Iterates over the data count, so sheet rows beyond m_datas are never read.
        for (int i = 0; i < this.m_datas.Count; i++) {
            GetRow(this.Sheet, i);
        }
        GetEp10_5();   // 弾性係数
    }

    public void GetEp10_5() {
        try {
            // If FromText throws, the stored modulus stays as it was and the box shows it again.
            this.m_datas.Ep10_5 = PmWirerope.Ep10_5.FromText(this.textBoxE.Text);
        } catch (Exception) {
            // 変換できなかったら元に戻す
            this.textBoxE.Text = PmWirerope.Ep10_5.ToTextSpc(this.m_datas.Ep10_5);
        }
        return;
    }

    /// <summary>
    /// ボタンの活性・非活性の制御
    /// </summary>
    public void UpdateForm() {
        // 追加削除ボタンは編集モード時のみ使用可能
        this.buttonAdd.Enabled = this.Mode == EfmMode.編集;
        // 「最初の４個」は削除が出来ない
        this.buttonDelete.Enabled = this.Mode == EfmMode.編集 && this.Sheet.ActiveRow.Index >= 標準品数;
        // 初期化は編集モード時のみ使用可能
        this.buttonInit.Enabled = this.Mode == EfmMode.編集;
    }

    /// <summary>
    /// Writes one data entry into its sheet row. Cell colors and locks are chosen by mode, and for
    /// the row-number cell also by whether this row is active. The column indices must match those
    /// in GetRow and MakeHeader.
    /// </summary>
    private void SetRow(SheetView sheet, int row) {
        var  data = this.m_datas[row];
        var isSelect = this.Mode == EfmMode.選択;
        var isActive = row == sheet.ActiveRow.Index;        

        const int C行番号 = 0;
        const int C規格 = 1;
        const int C断面積 = 2;
        const int C降伏張力 = 3;
        const int C破断荷重 = 4;
        const int C単位重量 = 5;

        Cell cell;
        // 行数
        cell = sheet.Cells[row, C行番号];
        // For the active row, the number cell uses the double-click color in select mode and the
        // select color in edit mode. Every other row uses the selectable color.
        cell.BackColor = (isActive) ? (isSelect ? AppConst.ColorCellBackDoubleClick : AppConst.ColorCellBackSelect) :
                                        (isSelect ? AppConst.ColorCellBackSelectable : AppConst.ColorCellBackSelectable);
        cell.Value = row + 1;
        cell.CanFocus = true;

        // 規格
        cell = sheet.Cells[row, C規格];
        // In select mode every value cell is locked, so the sheet is read-only and only rows can
        // be picked.
        cell.Locked = isSelect;
        cell.BackColor = isSelect ? AppConst.ColorCellBackDecision : AppConst.ColorBackNormal;
        cell.Value = data.Name;
        // 最初の4個は編集不可
        if (row < 標準品数) {
            // The standard rows also get the LockFocus state on their name, even in edit mode.
            UiUtil.SetCellStat(cell, EcellStat.LockFocus);
        }

        // 断面積
        cell = sheet.Cells[row, C断面積];
        cell.Locked = isSelect;
        cell.BackColor = isSelect ? AppConst.ColorCellBackDecision : AppConst.ColorBackNormal;
        // Each value goes through its parameter's ToSpread conversion. GetRow reverses this with
        // Normalize.
        cell.Value = PmWirerope.CrossArea.ToSpread(data.CrossArea);

        // 降伏張力
        cell = sheet.Cells[row, C降伏張力];
        cell.Locked = isSelect;
        cell.BackColor = isSelect ? AppConst.ColorCellBackDecision : AppConst.ColorBackNormal;
        cell.Value = PmWirerope.YieldTension.ToSpread(data.YieldTension);

        // 破断荷重
        cell = sheet.Cells[row, C破断荷重];
        cell.Locked = isSelect;
        cell.BackColor = isSelect ? AppConst.ColorCellBackDecision : AppConst.ColorBackNormal;
        cell.Value = PmWirerope.BreakingLoad.ToSpread(data.BreakingLoad);

        // 単位重量
        cell = sheet.Cells[row, C単位重量];
        cell.Locked = isSelect;
        cell.BackColor = isSelect ? AppConst.ColorCellBackDecision : AppConst.ColorBackNormal;
        cell.Value = PmWirerope.UnitWeight.ToSpread(data.UnitWeight);
    }

    /// <summary>
    /// Copies one sheet row back into its data entry. A field changes only when its cell holds the
    /// expected type: string for the name, double for the numbers. An empty (null) cell or any
    /// other type leaves the previous value.
    /// </summary>
    private void GetRow(SheetView sheet, int row) {
        var data = this.m_datas[row];

        const int C規格 = 1;
        const int C断面積 = 2;
        const int C降伏張力 = 3;
        const int C破断荷重 = 4;
        const int C単位重量 = 5;

        Cell cell;
        // 規格
        cell = sheet.Cells[row, C規格];
        if (cell.Value is string) {
            data.Name = PmWirerope.Name.Normalize(cell.Value);
        }
        // 断面積
        cell = sheet.Cells[row, C断面積];
        if (cell.Value is double) {
            data.CrossArea = PmWirerope.CrossArea.Normalize(cell.Value);
        }
        // 降伏張力
        cell = sheet.Cells[row, C降伏張力];
        if (cell.Value is double) {
            data.YieldTension = PmWirerope.YieldTension.Normalize(cell.Value);
        }
        // 破断荷重
        cell = sheet.Cells[row, C破断荷重];
        if (cell.Value is double) {
            data.BreakingLoad = PmWirerope.BreakingLoad.Normalize(cell.Value);
        }
        // 単位重量
        cell = sheet.Cells[row, C単位重量];
        if (cell.Value is double) {
            data.UnitWeight = PmWirerope.UnitWeight.Normalize(cell.Value);
        }
        return;
    }
    #endregion

    // 列ヘッダー作成
    private void MakeHeader(SheetView sheet) {
        // These indices must match those in SetRow and GetRow. The constructor sets the column
        // count to 6 to cover them.
        const int C行番号 = 0;
        const int C規格 = 1;
        const int C断面積 = 2;
        const int C降伏張力 = 3;
        const int C破断荷重 = 4;
        const int C単位重量 = 5;

        int i = C行番号;
        sheet.ColumnHeader.Columns[i].Width = 30;
        sheet.ColumnHeader.Cells[0, i].Value = "行";
        sheet.ColumnHeader.Cells[0, i].RowSpan = 2;
        // Because the number column cannot take focus, the code always places the active cell in
        // column 1.
        sheet.Columns[i].CanFocus = false;
        sheet.Columns[i].CellType = new NumberCellType() { MinimumValue = 1, DecimalPlaces = 0 };

        i = C規格;
        sheet.ColumnHeader.Columns[i].Width = 120;
        sheet.ColumnHeader.Cells[0, i].Value = "規格";
        sheet.ColumnHeader.Cells[0, i].RowSpan = 2;
        sheet.ColumnHeader.Cells[0, i].Font = AppConst.SpreadHeaderFontSmall;
        sheet.Columns[i].CellType = new TextCellType();

        i = C断面積;
        sheet.ColumnHeader.Columns[i].Width = 80;
        sheet.ColumnHeader.Cells[0, i].Value = "断面積";
        sheet.ColumnHeader.Cells[1, i].Value = "(mm2)";
        sheet.ColumnHeader.Cells[1, i].Font = AppConst.SpreadHeaderFontSmall;
        // Each numeric column takes its range and format from the matching parameter definition.
        UiUtil.SetColumnRange(sheet.Columns[i], PmWirerope.CrossArea);

        i = C降伏張力;
        sheet.ColumnHeader.Columns[i].Width = 80;
        sheet.ColumnHeader.Cells[0, i].Value = "降伏張力";
        sheet.ColumnHeader.Cells[1, i].Value = "(kN)";
        sheet.ColumnHeader.Cells[1, i].Font = AppConst.SpreadHeaderFontSmall;
        UiUtil.SetColumnRange(sheet.Columns[i], PmWirerope.YieldTension);

        i = C破断荷重;
        sheet.ColumnHeader.Columns[i].Width = 80;
        sheet.ColumnHeader.Cells[0, i].Value = "破断荷重";
        sheet.ColumnHeader.Cells[1, i].Value = "(kN)";
        sheet.ColumnHeader.Cells[1, i].Font = AppConst.SpreadHeaderFontSmall;
        UiUtil.SetColumnRange(sheet.Columns[i], PmWirerope.BreakingLoad);

        i = C単位重量;
        sheet.ColumnHeader.Columns[i].Width = 80;
        sheet.ColumnHeader.Cells[0, i].Value = "単位重量";
        sheet.ColumnHeader.Cells[1, i].Value = "(kN/m)";
        sheet.ColumnHeader.Cells[1, i].Font = AppConst.SpreadHeaderFontSmall;
        UiUtil.SetColumnRange(sheet.Columns[i], PmWirerope.UnitWeight);
    }

    private void btnCaution_Click(object sender, EventArgs e) {
        // Does nothing when no main form was assigned.
        MainForm?.Help部材追加();
    }
}
