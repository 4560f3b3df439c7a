/*
 * Shows a project's concrete table in a spreadsheet grid, either for editing or for picking one
 * entry, depending on Mode. When the form is shown it clones Project.Concretes into m_datas, and
 * every grid edit, added row, deleted row and reset works only on that copy; only OK in edit mode
 * writes a clone back to the project, so Cancel leaves the project untouched. DataToUi and
 * UiToData move values between m_datas and the sheet row by row, together with the γc text box.
 * Most grid events run UiToData and then DataToUi, so edited cells are written back in normalized
 * form. Callers must set Project and Mode before showing the form.
 */
using System.Runtime.Versioning;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using ElroRex.Parts;
using ElroRex;

namespace CalroNix.Forms;

[SupportedOSPlatform("windows")]
public partial class FmConcrete : Form
{
    /// <summary>行No</summary> 
	const int C行番号 = 0;
    /// <summary>設計基準強度</summary> 
	const int C設計基準強度 = C行番号 + 1;
    /// <summary>許容圧縮応力度</summary> 
	const int C許容圧縮応力度 = C設計基準強度 + 1;
    /// <summary>許容せん断応力度</summary> 
	const int C許容せん断応力度 = C許容圧縮応力度 + 1;
    /// <summary>許容付着応力度</summary> 
	const int C許容付着応力度 = C許容せん断応力度 + 1;
    /// <summary>列数</summary> 
	const int C列数 = C許容付着応力度 + 1;
    /// <summary>基準強度標準品数</summary> 
	const int 標準品数 = 5;

    /// <summary>初期化完了フラグ</summary>
    bool m_initFlg;

    /// <summary>動作モード</summary>  
    public EfmMode Mode { get; set; }

    /// <summary>Spread選択時リターン行番号</summary>
    public int SelectedIndex { get; set; } = -1;

    /// <summary>Spread選択時リターン設計基準強度</summary>
    public double SelectedBasisStrength { get; set; } = -1.71e+308;

    /// <summary>プロジェクトデータ</summary>  
    public Project Project { get; set; } = default!;

    /// <summary>
    /// フォーム上のスプレッド項目(プロジェクトデータは別に保持)
    /// </summary>
    ConcreteAry m_datas { get; set; } = default!;

    /// <summary>シート</summary>  
    public FpSpread Spread { get; set; } = default!;

    /// <summary>シート</summary>  
    SheetView Sheet { get; set; } = default!;

    //---------------------------------------------------------
    // フォームイベント
    //---------------------------------------------------------
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public FmConcrete()
    {
        // InitializeComponent creates fpSpread and the other controls, so it must run before any
        // of the grid setup below.
        InitializeComponent();

        // シートビューの最初の一つを取得
        Spread = this.fpSpread;
        UiUtil.InitSpread(Spread);
        // Every later row and column operation goes through this active sheet.
        Sheet = Spread.ActiveSheet;   // 使用するシート

        UiUtil.InitSpread(Spread);
        Spread.HorizontalScrollBarPolicy = ScrollBarPolicy.Always;

        // ヘッダ数の設定
        Sheet.ColumnHeaderRowCount = 2;
        // The constants give five columns, indexes 0 to 4: row number, design basis strength, and
        // the three allowable stresses.
        Sheet.ColumnCount = C列数;

        // クリップボードに対しての動作有効
        Spread.AutoClipboard = true;
        // Range selection together with AutoClipboard allows block copy and paste, and
        // fpSpread_ClipboardPasted pulls pasted values into m_datas.
        Sheet.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Range;
        // Only headers and column types are set here; the row count is set later from the data in
        // DataToUi.
        MakeHeader(Sheet);

        // Resize events raised before this point return without laying out, because
        // FmConcrete_Resize checks this flag.
        m_initFlg = true; // OnResize許可
    }

    /// <summary>
    /// 表示された時
    /// </summary> 
    void FmConcrete_Shown(object sender, EventArgs e)
    {
        // The caller must assign Project before showing the form, because the clone and the
        // selection lookup both read it.
        if (this.Project == null)
        {
            throw new Exception("No Project");
        }

        // コピーを作成
        this.m_datas = (ConcreteAry)Project.Concretes.Clone();

        // モード表示
        switch (Mode)
        {
            // Edit mode hides the note label and uses the simple focus rendering.
            case EfmMode.編集:
                this.Text = "コンクリート 編集";
                this.buttonOk.Text = "OK";
                this.Spread.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
                this.lblNote.Visible = false;
                break;
            // The starting active row comes from looking up SelectedBasisStrength in the project's
            // list, so the caller's current value is highlighted.
            case EfmMode.選択:
                this.Text = "コンクリート 選択";
                this.buttonOk.Text = "選択";
                this.lblNote.Visible = true;
                this.Spread.FocusRenderer = new SpreadForcusCustom(EspForcus.None);

                // 初期選択を合せる
                Sheet.ActiveRowIndex = Project.Concretes.BasisStrengthToIndex(SelectedBasisStrength);
                break;
        }

        // データの初期化
        DataToUi();

        // 強度変更列の設定
        Sheet.SetActiveCell(Sheet.ActiveRowIndex, C設計基準強度);

        // レイアウトの初期化
        this.FmConcrete_Resize(sender, e);
        // ボタン状態変更
        UpdateForm();
    }

    /// <summary>
    /// リサイズされた時
    /// </summary> 
    void FmConcrete_Resize(object? sender, EventArgs e)
    {
        if (m_initFlg == false)
        {
            return;
        }

        // 下
        this.panelBottom.Left = 0;
        // Pins the bottom panel to the bottom edge at full width; with a 518x284 client area and a
        // 40-pixel panel, Top becomes 244 and Width 518.
        this.panelBottom.Top = this.ClientSize.Height - this.panelBottom.Height;
        this.panelBottom.Width = this.ClientSize.Width;

        // Cancel is placed against the right edge of the panel, and OK sits to its left, each
        // separated by AppConst.UiSpaceInterButton.
        this.buttonCancel.Left = this.panelBottom.Width - this.buttonCancel.Width - AppConst.UiSpaceInterButton;
        this.buttonOk.Left = this.buttonCancel.Left - this.buttonOk.Width - AppConst.UiSpaceInterButton;

        // γc
        this.labelGammaC.Top = this.ClientSize.Height - this.panelBottom.Height - this.labelGammaC.Height - 12;
        // The γc label and text box sit just above the panel, with the label raised 12 pixels and
        // the box 8.
        this.textBoxGammaC.Top = this.ClientSize.Height - this.panelBottom.Height - this.textBoxGammaC.Height - 8;

		// 中央
		this.Spread.Width = this.ClientSize.Width - this.Spread.Left - AppConst.UiSpaceRight;
		// The grid takes the height that remains between its top and the γc row, so it grows and
		// shrinks with the form.
		this.Spread.Height = this.ClientSize.Height - this.Spread.Top - this.panelBottom.Height - this.labelGammaC.Height - AppConst.UiSpaceBottom - 12;
	}

	/// <summary>
	/// [OK] ボタンクリック イベント
	/// </summary>
	void buttonOk_Click(object sender, EventArgs e)
    {
        switch (Mode)
        {
            // UiToData first captures any grid and γc values not yet stored, then a clone replaces
            // the project's list so that later changes in the form do not reach the project.
            case EfmMode.編集:
                UiToData();
                Project.Concretes = (ConcreteAry)m_datas.Clone();
                break;
            // The chosen strength is read from Project.Concretes at the active row index, not from
            // the form's copy.
            case EfmMode.選択:
                SelectedIndex = Sheet.ActiveRow.Index;
                SelectedBasisStrength = Project.Concretes[SelectedIndex].BasisStrength;
                break;
        }

        // Setting DialogResult closes a modal dialog with this result.
        DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// [キャンセル] ボタンクリック イベント
    /// </summary>
    void buttonCancel_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// 項目追加ボタンイベント
    /// </summary>
    void buttonAdd_Click(object sender, EventArgs e)
    {
        // 行を追加
        this.m_datas.Add(new Concrete());
        // Dataを更新
        Sheet.RowCount = m_datas.Count;
        // 追加行にカーソル移動かつ、強度変更可能列に
        Sheet.SetActiveCell(m_datas.Count - 1, C設計基準強度);
        // SetActiveCell runs before DataToUi because SetRow colours the row-number cell from the
        // active row.
        DataToUi();
        // The new row's index is at least 5 once the standard rows are present, so UpdateForm
        // enables Delete for it.
        UpdateForm();

        // 追加行を表示
        Spread.ShowRow(0, m_datas.Count - 1, VerticalPosition.Bottom);
    }

    /// <summary>
    /// 項目削除ボタンクリック
    /// </summary> 
    void buttonDelete_Click(object sender, EventArgs e)
    {
        // 確認
        if (MessageBox.Show(
            "選択行を削除してよろしいですか？",
            "確認",
            MessageBoxButtons.OKCancel,
            MessageBoxIcon.Question
            ) != DialogResult.OK)
        {
            return;
        }

        // 選択行の取得 (スプレッドの行No)
        int selectedRow = Sheet.ActiveRow.Index;

        // 範囲外
        if (selectedRow < 0 || selectedRow >= m_datas.Count)
        {
            // An active row outside the list is ignored, so RemoveAt never gets a bad index.
            return;
        }

        // 選択行をリストから削除
        m_datas.RemoveAt(selectedRow);

        DataToUi();
        UpdateForm();
    }

    /// <summary>
    /// 初期値に戻すボタンクリック
    /// </summary> 
    void buttonInit_Click(object sender, EventArgs e)
    {
        // 確認
        if (MessageBox.Show(
            "現在のコンクリートを全て削除し、\n新規作成時の初期状態に戻します。\nよろしいですか?",
            "確認",
            MessageBoxButtons.YesNo,
            MessageBoxIcon.Question
            ) != DialogResult.Yes)
        {
            return;
        }

        // リストをリセット
        this.m_datas = new ConcreteAry();
        // The new list is filled by SetDefault, and γc shows whatever value that list then holds.
        m_datas.SetDefault();

        DataToUi();
        UpdateForm();
    }

    /// <summary>
    /// クリップボードへのペーストを事前処理するイベント
    /// </summary>
    void fpSpread_ClipboardPasting(object sender, ClipboardPastingEventArgs e)
    {
    }

    /// <summary>
    /// クリップボードペースト後
    /// </summary>
    void fpSpread_ClipboardPasted(object sender, ClipboardPastedEventArgs e)
    {
        // Pasted cells are read into m_datas and then written back, so they show in normalized
        // form.
        UiToData();
        DataToUi();
    }

    /// <summary>
    /// セルにフォーカスした時
    /// </summary>
    void fpSpread_EnterCell(object sender, EnterCellEventArgs e)
    {
        // フォーカスがγcから移動する時に、γcを更新しておく
        GetGammaC();
        // 表示の更新
        DataToUi();
        // Changing the active row changes whether Delete is allowed, and DataToUi repaints the
        // row-number colours for the new row.
        UpdateForm();
    }

    /// <summary>
    /// セルの値が変更完了した時
    /// </summary>
    void fpSpread_Change(object sender, ChangeEventArgs e)
    {
        // Reads the whole grid rather than only the changed cell, then redraws every row.
        UiToData();
        DataToUi();
    }

    /// <summary>
    /// γc変更
    /// </summary> 
    void textBoxGammaC_TextChanged(object? sender, EventArgs e)
    {
        // 入力された値が有効な数値ではない場合
        if (double.TryParse(textBoxGammaC.Text, out double res) == false)
        {
            // 元の値に戻す
            textBoxGammaC.Text = PmConcrete.GammaC.ToTextSpc(m_datas.GammaC);
        }
    }

    /// <summary>
    /// セルのダブルクリック
    /// </summary> 
    void fpSpread_CellDoubleClick(object sender, CellClickEventArgs e)
    {
        // 選択モード以外は何もしない
        if (Mode != EfmMode.選択)
        {
            return;
        }

        // 行範囲外ではない場合は、カレント行の移動
        if (e.Row >= 0)
        {
            // A double-click on a header row leaves the active row where it was, so OK picks that
            // row.
            Sheet.SetActiveCell(e.Row, C設計基準強度);
        }

        // OK動作
        buttonOk_Click(sender, e);
    }

    /// <summary>
    /// スプレッドのDeleteキー押下時
    /// </summary>
    void fpSpread_KeyDown(object sender, KeyEventArgs e)
    {
        // Only when UiUtil.DeleteKeyDown returns true are the cleared cells read back and redrawn.
        if (UiUtil.DeleteKeyDown(sender, e) == false)
        {
            return;
        }

        UiToData();
        DataToUi();
    }

    //---------------------------------------------------------
    // 入出力処理
    //---------------------------------------------------------
    /// <summary>
    /// データのスプレッド表示
    /// </summary> 
    public void DataToUi()
    {
        // RowCount follows the list length, so rows appear or disappear after an add, delete or
        // reset.
        Sheet.RowCount = m_datas.Count;

        for (int i = 0; i < m_datas.Count; i++)
        {
            // スプレッドの値を変更
            SetRow(Sheet, i);
        }

        // γc
        this.textBoxGammaC.Text = PmConcrete.GammaC.ToTextSpc(m_datas.GammaC);
    }

    /// <summary>
    /// スプレッド値をデータに反映
    /// </summary>
    public void UiToData()
    {
        // Loops over the list's rows, not the sheet's, so each row read has a matching Concrete
        // entry.
        for (int i = 0; i < m_datas.Count; i++)
        {
            GetRow(Sheet, i);
        }

        GetGammaC();
    }

	/// <summary>
	/// γcを取得し、データに反映する
	/// </summary>
	public void GetGammaC()
	{
		try
		{
			// If FromText throws, the catch puts the last stored value back into the box, and
			// m_datas.GammaC stays unchanged.
			m_datas.GammaC = PmConcrete.GammaC.FromText(textBoxGammaC.Text);
		}
		catch (Exception)
		{
			textBoxGammaC.Text = PmConcrete.GammaC.ToTextSpc(m_datas.GammaC);
		}
	}

	/// <summary>
	/// フォーム状態を更新
	/// </summary>
	public void UpdateForm()
	{
		this.textBoxGammaC.Enabled = (Mode == EfmMode.編集);
		this.buttonAdd.Enabled = (Mode == EfmMode.編集);
		this.buttonInit.Enabled = (Mode == EfmMode.編集);
		// The first 5 rows are standard grades and cannot be deleted: active index 4 (row No 5)
		// disables Delete, and index 5 enables it.
		this.buttonDelete.Enabled = (Mode == EfmMode.編集) && (Sheet.ActiveRow.Index >= 標準品数);
	}

	/// <summary>
	/// 行をセットする
	/// </summary>
	void SetRow(SheetView sheet, int row)
	{
		Concrete data = this.m_datas[row];
		bool is選択 = (Mode == EfmMode.選択);
		// Standard rows have their design strength cell locked below, while added rows take input.
		bool is標準品 = (row < 標準品数);

		Cell cell;

		// 行No
		cell = sheet.Cells[row, C行番号];
		// The row-number cell marks the active row, and its colour depends on whether the form is
		// selecting or editing.
		cell.BackColor = (row == sheet.ActiveRow.Index) ? (is選択 ? AppConst.ColorCellBackDoubleClick : AppConst.ColorCellBackSelect) : (is選択 ? AppConst.ColorCellBackSelectable : AppConst.ColorCellBackSelectable);
		// Row numbers shown to the user start at 1, while the index starts at 0.
		cell.Value = row + 1;
		cell.CanFocus = true;

		// 設計基準強度
		cell = sheet.Cells[row, C設計基準強度];
		cell.Value = PmConcrete.BasisStrength.ToSpread(data.BasisStrength);
		UiUtil.SetCellStat(cell, is標準品 ? EcellStat.Lock : EcellStat.Input);

		// 許容圧縮応力度
		cell = sheet.Cells[row, C許容圧縮応力度];
		// In selection mode the stress cells are locked and coloured as fixed values.
		cell.Locked = is選択;
		cell.BackColor = is選択 ? AppConst.ColorCellBackDecision : AppConst.ColorBackNormal;
		cell.Value = PmConcrete.CompressiveStress.ToSpread(data.CompressiveStress);

		// 許容せん断応力度
		cell = sheet.Cells[row, C許容せん断応力度];
		cell.Locked = is選択;
		cell.BackColor = is選択 ? AppConst.ColorCellBackDecision : AppConst.ColorBackNormal;
		cell.Value = PmConcrete.ShearStress.ToSpread(data.ShearStress);

		// 許容付着応力度
		cell = sheet.Cells[row, C許容付着応力度];
		cell.Locked = is選択;
		cell.BackColor = is選択 ? AppConst.ColorCellBackDecision : AppConst.ColorBackNormal;
		cell.Value = PmConcrete.AdhesionStress.ToSpread(data.AdhesionStress);
	}

	/// <summary>
	/// スプレッドの行からデータに反映
	/// </summary>
	void GetRow(SheetView sheet, int row)
	{
		Concrete data = this.m_datas[row];
		Cell cell;

		// 設計基準強度
		cell = sheet.Cells[row, C設計基準強度];
		// Only a double is copied back, so an empty cell or a non-numeric value leaves the stored
		// value as it was; Normalize is applied before storing.
		if (cell.Value is double)
		{
			data.BasisStrength = PmConcrete.BasisStrength.Normalize(cell.Value);
		}

		// 許容圧縮応力度
		cell = sheet.Cells[row, C許容圧縮応力度];
		if (cell.Value is double)
		{
			data.CompressiveStress = PmConcrete.CompressiveStress.Normalize(cell.Value);
		}

		// 許容せん断応力度
		cell = sheet.Cells[row, C許容せん断応力度];
		if (cell.Value is double)
		{
			data.ShearStress = PmConcrete.ShearStress.Normalize(cell.Value);
		}

		// 許容付着応力度
		cell = sheet.Cells[row, C許容付着応力度];
		if (cell.Value is double)
		{
			data.AdhesionStress = PmConcrete.AdhesionStress.Normalize(cell.Value);
		}
	}

	/// <summary>
	/// スプレッドのヘッダをセットする
	/// </summary>
	void MakeHeader(SheetView sheet)
    {
        int col;

        // 項目番号
        col = C行番号;
        // The row-number column is narrow, its header spans both header rows, and its cells cannot
        // take focus; its number type shows whole numbers from 1.
        sheet.ColumnHeader.Columns[col].Width = 30;
        sheet.ColumnHeader.Cells[0, col].Value = "行";
        sheet.ColumnHeader.Cells[0, col].RowSpan = 2;
        sheet.Columns[col].CanFocus = false;
        sheet.Columns[col].CellType = new NumberCellType { MinimumValue = 1, DecimalPlaces = 0 };

        // 設計基準強度
        col = C設計基準強度;
        sheet.ColumnHeader.Columns[col].Width = 110;
        sheet.ColumnHeader.Cells[0, col].Value = "設計基準強度";
        sheet.ColumnHeader.Cells[1, col].Value = "(N/mm2)";
        sheet.ColumnHeader.Cells[1, col].Font = AppConst.SpreadHeaderFontSmall;
        // UiUtil.SetColumnRange applies the input limits that PmConcrete.BasisStrength defines to
        // this column; each stress column below does the same with its own parameter.
        UiUtil.SetColumnRange(sheet.Columns[col], PmConcrete.BasisStrength);

        // 許容圧縮応力度
        col = C許容圧縮応力度;
        sheet.ColumnHeader.Columns[col].Width = 110;
        sheet.ColumnHeader.Cells[0, col].Value = "許容圧縮応力度";
        sheet.ColumnHeader.Cells[1, col].Value = "(N/mm2)";
        sheet.ColumnHeader.Cells[1, col].Font = AppConst.SpreadHeaderFontSmall;
        UiUtil.SetColumnRange(sheet.Columns[col], PmConcrete.CompressiveStress);

        // 許容せん断応力度
        col = C許容せん断応力度;
        sheet.ColumnHeader.Columns[col].Width = 110;
        sheet.ColumnHeader.Cells[0, col].Value = "許容せん断応力度";
        sheet.ColumnHeader.Cells[0, col].Font = AppConst.SpreadHeaderFontSmall;
        sheet.ColumnHeader.Cells[1, col].Value = "(N/mm2)";
        sheet.ColumnHeader.Cells[1, col].Font = AppConst.SpreadHeaderFontSmall;
        UiUtil.SetColumnRange(sheet.Columns[col], PmConcrete.ShearStress);

        // 許容付着応力度
        col = C許容付着応力度;
        sheet.ColumnHeader.Columns[col].Width = 110;
        sheet.ColumnHeader.Cells[0, col].Value = "許容付着応力度";
        sheet.ColumnHeader.Cells[1, col].Value = "(N/mm2)";
        sheet.ColumnHeader.Cells[1, col].Font = AppConst.SpreadHeaderFontSmall;
        UiUtil.SetColumnRange(sheet.Columns[col], PmConcrete.AdhesionStress);
    }
}
