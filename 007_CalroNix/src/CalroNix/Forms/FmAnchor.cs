/*
 * Lets the user edit, or pick one entry from, the project's list of anchors of one kind (rock or
 * soil), shown as rows in a FarPoint spreadsheet grid. The constructor clones the project's list,
 * so all edits work on a private copy; only OK in edit mode writes a clone of it back to the
 * project. The grid and the list are kept in step by DataToUi (list to rows, also resetting each
 * cell's lock and hide state) and UiToData (rows to list). Most grid events call UiToData and then
 * DataToUi, so values are normalized and cell states follow the new data. The caller must set
 * Mode, and SelectedName in select mode, before showing the form, since Shown reads them; after OK
 * in select mode, SelectedIndex and SelectedName hold the chosen row.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using ElroRex;
using ElroRex.Parts;
using Symerix.App;
using SeltaTro;
using Symerix.Html;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Document = Symerix.Html.Document;

namespace CalroNix.Forms;

[System.Runtime.Versioning.SupportedOSPlatform("windows")]
public partial class FmAnchor : Form
{
    #region ==== フィールド ====

    /// <summary>
    /// Grid column indexes; C列数 is derived from the last one (C備考 + 1 = 9), so a column added after
    /// 備考 must also move C列数.
    /// </summary>
    private const int C行番号 = 0;
    private const int C名称 = 1;
    private const int C直径 = 2;
    private const int C断面積 = 3;
    private const int C許容せん断応力 = 4;
    private const int C根入れ長 = 5;
    private const int C直接指定 = 6;
    private const int C標準耐力 = 7;
    private const int C備考 = 8;
    private const int C列数 = C備考 + 1;
    /// <summary>
    /// Count of leading standard rows for each kind: rows below this index get a locked name and
    /// cannot be deleted. For example, a rock list of 8 rows has rows 0–5 fixed and rows 6–7
    /// editable and deletable.
    /// </summary>
    private const int 標準品数_岩盤部 = 6;
    private const int 標準品数_土中部 = 5;
    /// <summary>
    /// Stays false until the constructor ends, so a Resize raised while the form is still being
    /// built returns before Spread is used.
    /// </summary>
    private bool m_initFlg;
    private EanchorKind m_kind;

    #endregion

    #region ==== プロパティ ====
    // 起動モード
    public EfmMode Mode { get; set; }

    // 親プロジェクト(親から使う用)
    private Project m_prj { get; set; }

    /// <summary>
    /// アンカーデータリスト
    /// </summary>
    private AnchorAry m_datas { get; set; }

    /// <summary>
    /// スプレッド
    /// </summary>
    public FpSpread Spread { get; set; }

    /// <summary>
    /// シート
    /// </summary>
    private SheetView Sheet { get; set; }

    #endregion

    #region ==== 選択アイテム戻り値 選択時使用 ====

    // 選択項目       
    public int SelectedIndex { get; set; } = -1;

    // 選択項目名
    public string SelectedName { get; set; } = string.Empty;

    // 親フォームへのアクセス
    public FmMain? MainForm { get; set; }
    #endregion

    #region ==== メソッド ====

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="prj"></param>
    public FmAnchor(Project prj, EanchorKind kind)
    {
        InitializeComponent();

        // 変数の初期化
        m_prj = prj;
        m_kind = kind;

        // The working list is a clone, so add, delete, reset and cell edits never touch the
        // project's list until OK in edit mode. Only the soil kind shows the help button about
        // standard strength.
        switch (kind)
        {
            case EanchorKind.岩盤用:
                m_datas = (AnchorAry)m_prj.AnchorRock.Clone();
                btnSoil.Visible = false;
                break;
            case EanchorKind.土中用:
                m_datas = (AnchorAry)m_prj.AnchorSand.Clone();
                btnSoil.Visible = true;
                break;
        }

        Spread = fpSpread;
        UiUtil.InitSpread(Spread);
        Sheet = Spread.ActiveSheet;

        // スプレッド操作の禁止
        Spread.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;

        // スプレッド制御
        Sheet.ColumnHeaderRowCount = 2;
        // Two header rows: MakeHeader puts titles in row 0 and units in row 1.
        Sheet.ColumnCount = C列数;
        Spread.AutoClipboard = true;
        Sheet.SelectionPolicy = SelectionPolicy.Range;
        // MakeHeader reads m_kind to hide the rock-only columns, so it must run after m_kind is
        // set.
        MakeHeader(Sheet);


        // サイズを求める

        switch (m_kind)
        {
            // The soil form is narrower because MakeHeader hides the diameter, area, shear stress
            // and embedment columns for that kind.
            case EanchorKind.岩盤用:
                this.MaximumSize = new System.Drawing.Size(878, 600);
                this.MinimumSize = new System.Drawing.Size(878, 300);
                break;
            case EanchorKind.土中用:
                this.MaximumSize = new System.Drawing.Size(603, 600);
                this.MinimumSize = new System.Drawing.Size(603, 300);
                break;
        }

        // From here on FmAnchor_Resize lays out the controls.
        m_initFlg = true;
    }

    /// <summary>
    /// 初期表示
    /// </summary>
    private void FmAnchor_Shown(object sender, EventArgs e)
    {
        // 起動モードに応じて入力可能を制御
        switch (Mode)
        {
            case EfmMode.編集:
                switch (m_kind)
                {
                    case EanchorKind.岩盤用:
                        Text = "岩盤用アンカーボルト編集";
                        break;
                    case EanchorKind.土中用:
                        Text = "土中用アンカー編集";
                        break;
                }

                buttonOk.Text = "OK";
                // Edit mode uses the simple focus frame, while select mode at 392 shows none.
                Spread.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
                btnCaution.Visible = false;
                break;

            case EfmMode.選択:
                switch (m_kind)
                {
                    case EanchorKind.岩盤用:
                        Text = "岩盤用アンカーボルト選択";
                        break;
                    case EanchorKind.土中用:
                        Text = "土中用アンカー選択";
                        break;
                }

                buttonOk.Text = "選択";
                Spread.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
                // Places the active row on the entry whose name the caller passed in SelectedName.
                Sheet.ActiveRowIndex = m_datas.NameToIndex(SelectedName);
                Spread.ShowActiveCell(VerticalPosition.Bottom, HorizontalPosition.Left);
                btnCaution.Visible = false;
                break;

            // Any other Mode leaves placeholder texts but still fills the grid below.
            default:
                Text = "????";
                buttonOk.Text = "????";
                break;
        }

        DataToUi();
        Sheet.SetActiveCell(0, 1);
        // Lays out once for the first client size; m_initFlg is already true here.
        FmAnchor_Resize(sender, e);
        // UpdateForm reads the active row, so it runs after the active cell is set.
        UpdateForm();
        label重複.Visible = false;
    }

    /// <summary>
    /// サイズ変更
    /// </summary>
    private void FmAnchor_Resize(object sender, EventArgs e)
    {
        if (!m_initFlg)
        {
            return;
        }

        // The bottom panel spans the full width at the bottom edge; Cancel is right-aligned with
        // one button gap and OK sits one gap to its left.
        panelBottom.Left = 0;
        panelBottom.Top = this.ClientSize.Height - panelBottom.Height;
        panelBottom.Width = this.ClientSize.Width;
        buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
        buttonOk.Left = buttonCancel.Left - buttonOk.Width - AppConst.UiSpaceInterButton;

        // The grid fills the rest. Example: client height 305, grid top 43 and panel height 40
        // give a grid height of 305 − 43 − 40 − UiSpaceBottom.
        Spread.Width = this.ClientSize.Width - Spread.Left - AppConst.UiSpaceRight;
        Spread.Height = this.ClientSize.Height - Spread.Top - panelBottom.Height - AppConst.UiSpaceBottom;
    }

    /// <summary>
    /// ボタンイベント   :「OK」
    /// </summary>
    private void buttonOk_Click(object sender, EventArgs e)
    {
        switch (Mode)
        {
            // Edit mode reads the grid into the working list, then stores a clone in the project
            // so that later changes to the working list do not reach it.
            case EfmMode.編集:
                UiToData();
                switch (m_kind)
                {
                    case EanchorKind.岩盤用:
                        m_prj.AnchorRock = (AnchorAry)m_datas.Clone();
                        break;
                    case EanchorKind.土中用:
                        m_prj.AnchorSand = (AnchorAry)m_datas.Clone();
                        break;
                }
                break;

            case EfmMode.選択:
                // The active row index is used directly as a list index; this holds because
                // DataToUi sets the row count to the list count.
                SelectedIndex = Sheet.ActiveRow.Index;
                SelectedName = m_datas[SelectedIndex].Name;
                break;
        }

        // Setting DialogResult closes the modal dialog with OK.
        this.DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// ボタンイベント   :「キャンセル」
    /// </summary>
    private void buttonCancel_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// ボタンイベント　　「行の追加」
    /// </summary>
    private void buttonAdd_Click(object sender, EventArgs e)
    {
        Anchor? anchor = null;
        switch (m_kind)
        {
            case EanchorKind.岩盤用:
                anchor = new Anchor(EanchorKind.岩盤用);
                break;
            case EanchorKind.土中用:
                anchor = new Anchor(EanchorKind.土中用);
                break;
        }
        // The new anchor is appended after all existing rows, so it is never a standard row: its
        // name is editable and it can be deleted.
        m_datas.Add(anchor);

        // スプレッド再描画
        Sheet.RowCount = m_datas.Count;
        // The active cell moves to the new row before DataToUi, so SetRow highlights that row and
        // UpdateForm enables Delete for it.
        Sheet.SetActiveCell(m_datas.Count - 1, 1);
        DataToUi();
        UpdateForm();

        // 選択行まで表示範囲を移動
        Spread.ShowRow(0, m_datas.Count - 1, VerticalPosition.Bottom);
    }

    /// <summary>
    /// ボタンイベント　　「行の削除」
    /// </summary>
    private void buttonDelete_Click(object sender, EventArgs e)
    {
        // 確認メッセージ
        DialogResult ret;
        // Anything but OK cancels the delete.
        ret = MessageBox.Show("選択行を削除してよろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        if (ret != DialogResult.OK)
        {
            return;
        }

        // 入力チェックをここでする
        int rowIdx = Sheet.ActiveRow.Index;
        if (rowIdx < 0 && rowIdx >= m_datas.Count)
        {
            return;
        }

        // 行の削除
        m_datas.RemoveAt(rowIdx);

        // スプレッド再描画
        DataToUi();
        UpdateForm();

    }

    /// <summary>
    /// ボタンイベント　　「初期値に戻す」
    /// </summary>
    private void buttonInit_Click(object sender, EventArgs e)
    {

        // 確認メッセージ
        switch (m_kind)
        {
            // Reset replaces the working list with a new default list for the kind; the project
            // keeps its list until OK.
            case EanchorKind.岩盤用:
                if (MessageBox.Show("現在の岩盤用アンカーボルトを全て削除し、\n新規作成時の初期状態に戻します。\nよろしいですか?",
                                    "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                m_datas = new AnchorAry();
                m_datas.SetDefaultRock();
                break;
            case EanchorKind.土中用:
                if (MessageBox.Show("現在の土中用アンカーボルトを全て削除し、\n新規作成時の初期状態に戻します。\nよろしいですか?",
                                    "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                m_datas = new AnchorAry();
                m_datas.SetDefaultSand();
                break;
        }

        DataToUi();
        UpdateForm();
    }

    /// <summary>
    /// スプレッドイベント            : コピー＆ペーストが実行された場合
    /// </summary>
    private void fpSpread_ClipboardPasted(object sender, ClipboardPastedEventArgs e)
    {
        // Pasted cells are read into the list and written back, so the pasted values are
        // normalized and each row's lock states follow its 直接指定 flag.
        UiToData();
        DataToUi();
    }

    /// <summary>
    /// スプレッドイベント            : セルにフォーカス
    /// </summary>
    private void fpSpread_EnterCell(object sender, EnterCellEventArgs e)
    {
        // A full redraw on each cell entry moves the row-number highlight to the new active row
        // and updates the Delete button for it.
        DataToUi();
        UpdateForm();
    }

    /// <summary>
    /// スプレッドイベント            : 内容変更
    /// </summary>
    private void fpSpread_Change(object sender, ChangeEventArgs e)
    {
        // Runs before UiToData so that a name renamed with the "！" prefix is what gets stored in
        // the list.
        DuplicationNameProcess();

        UiToData();
        DataToUi();
    }

    /// <summary>
    /// スプレッドイベント            : ボタンがクリックされたとき
    /// </summary>
    private void fpSpread_ButtonClicked(object sender, EditorNotifyEventArgs e)
    {
        // Only a click on the 直接指定 checkbox column triggers the round trip, which at once swaps
        // which cells are editable (area and stress, or standard strength).
        int rowIdx = e.Row;
        if (rowIdx < 0 || rowIdx >= Sheet.RowCount)
            return;

        // 標準耐力のチェック
        int clmIdx = e.Column;
        if (clmIdx != C直接指定)
            return;

        UiToData();
        DataToUi();
    }

    /// <summary>
    /// スプレッドイベント            : セルダブルクリック
    /// </summary>
    private void fpSpread_CellDoubleClick(object sender, CellClickEventArgs e)
    {
        // In select mode, a double click acts like pressing the 選択 (OK) button.
        if (Mode != EfmMode.選択)
            return;

        // クリックイベントへ
        this.buttonOk_Click(sender, e);
    }

    /// <summary>
    /// スプレッドイベント           : キー押下
    /// </summary>
    private void fpSpread_KeyDown(object sender, KeyEventArgs e)
    {
        //DeleteKeyで記されたセルの削除を行う
        if (!UiUtil.DeleteKeyDown(sender, e))
            return;

        // The grid is read back and redrawn only when UiUtil.DeleteKeyDown returns true.
        UiToData();
        DataToUi();
    }

    #endregion

    #region ==== 関数 ====

    /// <summary>
    /// 名称重複チェックと改名
    /// </summary>
    public void DuplicationNameProcess()
    {
        // Checks the name in the active row, taken as the row that was just changed. A null name
        // is skipped.
        int rowIdx = Sheet.ActiveRowIndex;
        if (rowIdx < 0 || rowIdx >= Sheet.RowCount)
            return;

        // 現在変更があったセルの確認
        Cell cellAnchor = Sheet.Cells[rowIdx, C名称];
        if (cellAnchor.Value == null)
            return;

        // Surrounding spaces are dropped, and the trimmed name is what gets written back at the
        // end.
        string name = ((string)cellAnchor.Value).Trim();

        // 重複なしなら問題なし
        if (!checkDuplicationName(name))
        {
            // With a unique name the warning label is hidden; after a rename it stays visible
            // until a later change gives a unique name.
            label重複.Visible = false;
            return;
        }

        // 重複名称は「！」を名称の頭につける
        label重複.Visible = true;
        // Adds "！" until no other row matches. Example: other rows hold "A" and "！A"; typing "A"
        // becomes "！A", which also clashes, so it ends as "！！A".
        do
        {
            name = "！" + name;
        } while (checkDuplicationName(name));

        // 指摘された行をアクティブにして、名称を張り替える
        cellAnchor.Value = name;

    }

    /// <summary>
    /// 名称重複チェック
    /// </summary>
    /// <param name="name">チェック対象文字列</param>
    /// <returns>true:重複あり / false:重複なし</returns>
    private bool checkDuplicationName(string name)
    {
        // Compares against every row except the active one, using trimmed names and exact,
        // case-sensitive equality. With no valid active row it reports no duplicate.
        int activeRow = Sheet.ActiveRowIndex;
        if (activeRow < 0 || activeRow >= Sheet.RowCount)
            return false;

        for (int rowIdx = 0; rowIdx < Sheet.RowCount; rowIdx++)
        {
            if (rowIdx == activeRow)
                continue;

            // 対象となる行のセルから文字列取得
            Cell cellAnchor = Sheet.Cells[rowIdx, C名称];
            if (cellAnchor.Value == null)
                continue;

            string strChk = ((string)cellAnchor.Value).Trim();

            // 対象名称があるか確認
            if (name == strChk)
                return true;
        }

        return false;
    }

    /// <summary>
    /// データ→ＵＩ変換
    /// </summary>
    public void DataToUi()
    {
        // Sets the row count first, so extra rows are dropped and new rows appear. Then every row
        // is rewritten, including its cell states.
        Sheet.RowCount = m_datas.Count;
        for (int rowIdx = 0; rowIdx < m_datas.Count; rowIdx++)
        {
            this.SetRow(Sheet, rowIdx);
        }
    }

    /// <summary>
    /// ＵＩ→データ変換
    /// </summary>
    public void UiToData()
    {
        // Loops over the list count and writes into the existing Anchor objects in place; a cell
        // whose value has an unexpected type leaves the old value.
        for (int rowIdx = 0; rowIdx < m_datas.Count; rowIdx++)
        {
            this.GetRow(Sheet, rowIdx);
        }
    }

    /// <summary>
    /// フォームの操作可否    : 行選択時に動的変更
    /// </summary>
    public void UpdateForm()
    {
        // Add and reset work only in edit mode. Delete also needs the active row past the standard
        // rows: for soil, row 4 disables it and row 5 enables it.
        buttonAdd.Enabled = (Mode == EfmMode.編集);
        buttonInit.Enabled = (Mode == EfmMode.編集);
        int divLimit = m_kind == EanchorKind.岩盤用 ? 標準品数_岩盤部 : 標準品数_土中部;
        buttonDelete.Enabled = (Mode == EfmMode.編集) && (Sheet.ActiveRow.Index >= divLimit);
    }


    /// <summary>
    /// シートに行を設定
    /// </summary>
    /// <remarks>クラス内のデータをスプレッドに設定します。</remarks>
    ///<param name="row">行番号</param>
    private void SetRow(SheetView sheet, int row)
    {
        Anchor anchor = m_datas[row];
        // eFixed is true in select mode; eCal is the row's 直接指定 flag.
        bool eFixed = (Mode == EfmMode.選択);
        bool eCal = anchor.Flg直接指定;

        Cell cell;

        // 0:行
        cell = sheet.Cells[row, C行番号];
        // The row-number cell of the active row gets the highlight color; the others get the
        // selectable color.
        cell.BackColor = (row == sheet.ActiveRow.Index) ? AppConst.ColorCellBackDoubleClick : (eFixed) ? AppConst.ColorCellBackSelectable : AppConst.ColorCellBackSelectable;
        cell.Value = row + 1;
        cell.CanFocus = true;

        // 1:名称
        cell = sheet.Cells[row, C名称];
        cell.Value = anchor.Name;
        // Standard rows (below divLimit) get a locked name.
        int divLimit = (m_kind == EanchorKind.岩盤用) ? 標準品数_岩盤部 : 標準品数_土中部;
        UiUtil.SetCellStat(cell, (row < divLimit) ? EcellStat.Lock : EcellStat.Input);

        // 2:直径
        cell = sheet.Cells[row, C直径];
        cell.Value = PmAnchor.Diameter.ToSpread(anchor.Diameter);
        // The diameter cell is hidden only for the row whose name equals this exact string.
        if (anchor.Name == "φ38×1200")
        {
            UiUtil.SetCellStat(cell, EcellStat.Hide);
        }
        else
        {
            UiUtil.SetCellStat(cell, EcellStat.Input);
        }

        // 3:断面積
        cell = sheet.Cells[row, C断面積];
        cell.Value = PmAnchor.CrossArea.ToSpread(anchor.CrossArea);
        // With the flag set, area and shear stress are locked and standard strength (792) is
        // editable; without it, the reverse. So one side is always editable.
        UiUtil.SetCellStat(cell, eCal ? EcellStat.Lock : EcellStat.Input);

        // 4:許容せん断応力
        cell = sheet.Cells[row, C許容せん断応力];
        cell.Locked = eFixed;
        cell.Value = PmAnchor.Taua.ToSpread(anchor.Taua);
        UiUtil.SetCellStat(cell, eCal ? EcellStat.Lock : EcellStat.Input);

        // 6:標準耐力 直接指定
        cell = sheet.Cells[row, C直接指定];
        cell.Value = anchor.Flg直接指定;
        // The flag is editable only for rock anchors; soil rows show their stored flag as locked.
        UiUtil.SetCellStat(cell, (m_kind == EanchorKind.岩盤用) ? EcellStat.Input : EcellStat.Lock);

        // 7:標準耐力
        cell = sheet.Cells[row, C標準耐力];
        cell.Value = PmAnchor.標準耐力.ToSpread(anchor.標準耐力);
        UiUtil.SetCellStat(cell, eCal ? EcellStat.Input : EcellStat.Lock);

        // 5:根入れ長
        cell = sheet.Cells[row, C根入れ長];
        cell.Value = PmAnchor.根入れ長.ToSpread(anchor.根入れ長);
        UiUtil.SetCellStat(cell, EcellStat.Input);

        // 8:備考
        cell = sheet.Cells[row, C備考];
        cell.Value = anchor.Remarks;
        UiUtil.SetCellStat(cell, EcellStat.Input);
    }


    /// <summary>
    /// シートから行を取得
    /// </summary>
    /// <remarks>スプレッドのデータをクラス内に取得します。</remarks>
    ///<param name="row">行番号</param> 
    private void GetRow(SheetView sheet, int row)
    {
        // Each value is copied only when the cell holds the expected type, so a cleared (null)
        // cell keeps the previous value. The row-number column is never read.
        Anchor anchor = m_datas[row];
        Cell cell;

        // 1:名称
        cell = sheet.Cells[row, C名称];
        if (cell.Value is string)
        {
            anchor.Name = PmAnchor.Name.Normalize(cell.Value);
        }

        // 2:直径
        cell = sheet.Cells[row, C直径];
        if (cell.Value is double)
        {
            anchor.Diameter = PmAnchor.Diameter.FromSpread(cell.Value);
        }

        // 3:断面積
        cell = sheet.Cells[row, C断面積];
        if (cell.Value is double)     // value:double			
        {
            anchor.CrossArea = PmAnchor.CrossArea.FromSpread(cell.Value);
        }

        // 4:許容せん断応力
        cell = sheet.Cells[row, C許容せん断応力];
        if (cell.Value is double)     // value:double			
        {
            anchor.Taua = PmAnchor.Taua.FromSpread(cell.Value);
        }

        // 6:標準耐力 直接指定
        cell = sheet.Cells[row, C直接指定];
        // Unlike the other columns, a non-bool value resets the flag to false instead of keeping
        // the old value.
        anchor.Flg直接指定 = (cell.Value is bool) ? (bool)cell.Value : false;

        // 7:標準耐力
        cell = sheet.Cells[row, C標準耐力];
        if (cell.Value is double)     // value:double			
        {
            anchor.標準耐力 = PmAnchor.標準耐力.FromSpread(cell.Value);
        }

        // 5:根入れ長
        cell = sheet.Cells[row, C根入れ長];
        if (cell.Value is double)     // value:double			
        {
            anchor.根入れ長 = PmAnchor.根入れ長.FromSpread(cell.Value);
        }

        // 8:備考
        cell = sheet.Cells[row, C備考];
        if (cell.Value is string)
        {
            anchor.Remarks = PmAnchor.Remarks.Normalize(cell.Value);
        }
    }

    /// <summary>
    /// シートの見栄え修正
    /// </summary>
    /// <param name="sheet"></param>
    private void MakeHeader(SheetView sheet)
    {
        // 行
        int clm = C行番号;
        // Columns with a single title span both header rows; the row-number column is numeric,
        // starts at 1 and cannot take focus.
        sheet.ColumnHeader.Columns[clm].Width = 30F;
        sheet.ColumnHeader.Cells[0, clm].Value = "行";
        sheet.ColumnHeader.Cells[0, clm].RowSpan = 2;
        sheet.Columns[clm].CanFocus = false;
        sheet.Columns[clm].CellType = new FarPoint.Win.Spread.CellType.NumberCellType()
        {
            MinimumValue = 1,
            DecimalPlaces = 0
        };

        // 名称
        clm = C名称;
        sheet.ColumnHeader.Columns[clm].Width = 230F;
        sheet.ColumnHeader.Cells[0, clm].Value = "名称";
        sheet.ColumnHeader.Cells[0, clm].RowSpan = 2;
        sheet.Columns[clm].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
        sheet.Columns[clm].Font = AppConst.SpreadHeaderFontSmall;

        // 直径
        clm = C直径;
        sheet.ColumnHeader.Columns[clm].Width = 50F;
        sheet.ColumnHeader.Cells[0, clm].Value = "直径";
        sheet.ColumnHeader.Cells[1, clm].Value = "(mm)";
        UiUtil.SetColumnRange(sheet.Columns[clm], PmAnchor.Diameter);
        // The diameter, area, shear stress and embedment columns are shown only for rock anchors.
        sheet.Columns[clm].Visible = (m_kind == EanchorKind.岩盤用);

        // 断面積
        clm = C断面積;
        sheet.ColumnHeader.Columns[clm].Width = 65F;
        sheet.ColumnHeader.Cells[0, clm].Value = "断面積";
        sheet.ColumnHeader.Cells[1, clm].Value = "(mm2)";
        UiUtil.SetColumnRange(sheet.Columns[clm], PmAnchor.CrossArea);
        sheet.Columns[clm].Visible = (m_kind == EanchorKind.岩盤用);

        // 許容せん断応力
        clm = C許容せん断応力;
        sheet.ColumnHeader.Columns[clm].Width = 100F;
        sheet.ColumnHeader.Cells[0, clm].Value = "許容せん断応力度";
        sheet.ColumnHeader.Cells[0, clm].Font = AppConst.SpreadHeaderFontVerySmall;
        sheet.ColumnHeader.Cells[1, clm].Value = "τa(N/mm2)";
        UiUtil.SetColumnRange(sheet.Columns[clm], PmAnchor.Taua);
        sheet.Columns[clm].Visible = (m_kind == EanchorKind.岩盤用);

        // 標準耐力
        clm = C直接指定;
        // The 標準耐力 title spans both the flag and value columns; row 1 gives 指定 under the flag and
        // the unit under the value.
        sheet.ColumnHeader.Columns[clm].Width = 45F;
        sheet.ColumnHeader.Cells[0, clm].Value = "標準耐力";
        sheet.ColumnHeader.Cells[0, clm].ColumnSpan = 2;
        sheet.ColumnHeader.Cells[1, clm].Value = "指定";
        sheet.Columns[clm].CellType = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
        sheet.Columns[clm].HorizontalAlignment = CellHorizontalAlignment.Center;

        clm = C標準耐力;
        sheet.ColumnHeader.Columns[clm].Width = 50F;
        sheet.ColumnHeader.Cells[1, clm].Value = "(kN)";
        UiUtil.SetColumnRange(sheet.Columns[clm], PmAnchor.標準耐力);

        // 根入れ長
        clm = C根入れ長;
        sheet.ColumnHeader.Columns[clm].Width = 60F;
        sheet.ColumnHeader.Cells[0, clm].Value = "根入長";
        sheet.ColumnHeader.Cells[0, clm].Font = AppConst.SpreadHeaderFontSmall;
        sheet.ColumnHeader.Cells[1, clm].Value = "(mm)";
        UiUtil.SetColumnRange(sheet.Columns[clm], PmAnchor.根入れ長);
        sheet.Columns[clm].Visible = (m_kind == EanchorKind.岩盤用);

        // 備考
        clm = C備考;
        sheet.ColumnHeader.Columns[clm].Width = 185F;
        sheet.ColumnHeader.Cells[0, clm].Value = "備考";
        sheet.ColumnHeader.Cells[0, clm].RowSpan = 2;
        sheet.Columns[clm].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
        sheet.Columns[clm].Font = AppConst.SpreadHeaderFontSmall;
    }
    #endregion

    /// <summary>
    /// Opens the help about adding entries through the main form, and does nothing when the caller
    /// has not set MainForm.
    /// </summary>
    private void btnCaution_Click(object sender, EventArgs e)
    {
        if (MainForm != null)
        {
            MainForm.Help部材追加();
        }
    }
      /// <summary>
      /// Builds a one-page HTML note in a temporary folder and shows it in a web view dialog.
      /// ShowDialog blocks, so the files still exist while the page is shown; the folder is
      /// disposed only after the dialog closes.
      /// </summary>
      private void btnSoil_Click(object sender, EventArgs e)
        {
            // 作業用のフォルダを準備
            using (var tempDir = new TempDir(EtempLocate.System))
            {
                // The URI at 976 assumes Save writes the page "index" of document "work" to
                // work/index.html under the temporary path.
                var doc = new Document("work", tempDir.Path);
                var page = doc["index"];
                page.AddH(4, $"標準耐力について");
                page.P =$"土中用のアンカーについては、標準耐力を許容せん断力として扱います。";
                page.P = $"割増係数[落石対策便覧(平成29年12月)P153参照]を乗じる必要がある場合は、割増係数を乗じた値を標準耐力として登録してください。";
                doc.Save();
                using (var frm = new FmWebview())
                {
                    frm.Width = 500;
                    frm.Height = 300;
                    frm.SetUri(new Uri(Path.Combine(tempDir.Path,"work","index.html")));
                    frm.ShowDialog(); 
                }
             }
        }
}
