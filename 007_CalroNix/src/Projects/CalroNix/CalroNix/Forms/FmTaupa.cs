/*
 * Shows a project's ultimate skin friction entries in a three-column grid (row number, ground
 * type, value) and either edits them or lets the user pick one, depending on Mode. On Shown,
 * Project.Taupaes is cloned into the working list m_datas. Grid events then round-trip through
 * UiToData (sheet into m_datas) and DataToUi (m_datas onto the sheet), so the working list drives
 * every redraw. In edit mode OK writes a clone of the working list back to the project; in select
 * mode OK reads the active row's entry from Project.Taupaes into SelectedIndex, SelectedName and
 * SelectedTaupa. Project must be set before the dialog is shown, because Shown throws when it is
 * null.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using ElroRex;
using ElroRex.Parts;

namespace CalroNix.Forms;

/// <summary>
/// 極限周面摩擦抵抗 編集／選択ダイアログ
/// モード切替: Mode プロパティ（EfmMode.編集 / EfmMode.選択）
/// </summary>
[System.Runtime.Versioning.SupportedOSPlatform("windows")]
public partial class FmTaupa : Form
{
    /// <summary>
    /// The constructor builds only the columns and header; rows are filled in Shown, once Project
    /// and Mode have been set by the caller.
    /// </summary>
    public FmTaupa()
    {
        InitializeComponent();

        Spread = fpSpread;
        UiUtil.InitSpread(Spread);
        Sheet = Spread.ActiveSheet;

        UiUtil.InitSpread(Spread);
        Spread.HorizontalScrollBarPolicy = ScrollBarPolicy.Always;
        Sheet.ColumnCount = C列数;
        Spread.AutoClipboard = true;
        Sheet.SelectionPolicy = SelectionPolicy.Range;

        this.MakeHeader(Sheet);

        // Set last so that Resize events raised while InitializeComponent sizes the form return
        // early, since the Spread property is still unassigned until after that call.
        m_initFlg = true;
    }

    // 先頭の標準データ行数（この行数までは地盤種類の編集・行削除不可）
    private const int 標準品数 = 14;

    // 列位置を厳密に定義
    private const int C行番号 = 0;
    /// <summary>
    /// Column indices shared by SetRow, GetRow and MakeHeader; C列数 is the column count given to the
    /// sheet.
    /// </summary>
    private const int C地盤種類 = 1;
    private const int C採用値 = 2;
    private const int C列数 = 3;

    // 初回表示完了フラグ
    private bool m_initFlg = false;

    // 公開プロパティ

    /// <summary>編集／選択モード</summary>
    public EfmMode Mode { get; set; }

    /// <summary>編集対象プロジェクト</summary>
    public ElroRex.Project Project { get; set; } = null!;

    /// <summary>編集時ローカル作業データ</summary>
    private TaupaAry m_datas { get; set; } = null!;

    /// <summary>親フォームへ渡すスプレッド参照</summary>
    public FpSpread Spread { get; set; } = null!;

    /// <summary>スプレッドのアクティブシート</summary>
    private SheetView Sheet { get; set; } = null!;

    /// <summary>選択モードで返す極限周面摩擦抵抗（行番号 0 始まり、未選択 -1）</summary>
    public int SelectedIndex { get; set; } = -1;

    /// <summary>選択モードで返す極限周面摩擦抵抗名称</summary>
    public string SelectedName { get; set; } = string.Empty;

    /// <summary>選択モードで返す極限周面摩擦抵抗（kN/m2）</summary>
    public double SelectedTaupa { get; set; } = -1.71e+308;
    //! フォーム表示時に制御
    //! 編集：プロジェクトのデータを複製して作業データとする
    //! 選択：親から名称を設定することで、初期選択行を明確にする
    private void FmTaupa_Shown(object sender, EventArgs e)
    {
        // Projectが未初期化の場合は例外とする
        if (Project is null)
        {
            throw new Exception("No Project");
        }

        // ローカル作業用データ作成
        m_datas = (TaupaAry)Project.Taupaes.Clone();

        // Mode picks the title, the OK caption and the focus rendering; a value matching neither
        // case leaves the designer settings in place.
        switch (this.Mode)
        {
            case EfmMode.編集:
                this.Text = "極限周面摩擦抵抗 編集";
                this.buttonOk.Text = "OK";
                this.lblNote.Visible = false;
                this.Spread.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
                break;
            case EfmMode.選択:
                this.Text = "極限周面摩擦抵抗 選択";
                this.buttonOk.Text = "選択";
                this.lblNote.Visible = true;
                this.Spread.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
                this.Sheet.ActiveRowIndex = this.Project.Taupaes.NameToIndex(SelectedName);
                break;
            default:
                break;
        }

        // データを画面にセット
        this.DataToUi();

        // デフォルトのアクティブセルを 行：0, 列地盤種類：1 にセットする。
        this.Sheet.SetActiveCell(0, C地盤種類);

        // 表示系の初期化
        FmTaupa_Resize(sender, e);

        //! フォーム更新(主にボタンの有効無効チェック)
        UpdateForm();
    }

    //!
    //! 初期化処理２　リサイズ処理
    //! 
    //! * フォーム起動時に一回動作し表示設定を行う
    //! * ユーザ操作によるフォームのリサイズ時にも動作して表示設定を行う
    //! 
    private void FmTaupa_Resize(object sender, EventArgs e)
    {
        // フォーム表示前はif文内を実行させない
        if (!this.m_initFlg)
        {
            return;
        }

        // Panelを画面の左下へ移動

        this.panelBottom.Left = 0;
        // The panel is stretched across the full client width and pinned to the bottom edge, so
        // later positions are measured from its top.
        this.panelBottom.Top = this.ClientSize.Height - this.panelBottom.Height;
        this.panelBottom.Width = this.ClientSize.Width;

        // ボタンを右詰め移動（Cancel → OK の順に左へ積む）
        this.buttonCancel.Left = this.panelBottom.Width - this.buttonCancel.Width - AppConst.UiSpaceInterButton;
        // Buttons are stacked from the right: with a 338-pixel client width, 96-pixel buttons and
        // a spacing s, Cancel lands at 242 - s and OK at 146 - 2s.
        this.buttonOk.Left = this.buttonCancel.Left - this.buttonOk.Width - AppConst.UiSpaceInterButton;

        // ラベルを画面の下付近へ移動

        this.labelNenseido.Top = this.ClientSize.Height - this.panelBottom.Height - this.labelNenseido.Height - 12;
        // The reference label sits above labelNenseido, which in turn sits 12 pixels above the
        // button panel.
        this.labelRef.Top = this.labelNenseido.Top - this.labelRef.Height - 8;

        // labelNenseidoと同じ高さに配置、右端を画面右端付近に固定（中央付近を避ける）
        this.lblRef2.Top = this.labelNenseido.Top - 6;
        // lblRef2 is aligned to the right edge, so its left position moves as the form is resized.
        this.lblRef2.Left = this.ClientSize.Width - this.lblRef2.Width - AppConst.UiSpaceRight;

        // fpSpreadのサイズ設定
        this.Spread.Width = this.ClientSize.Width - this.Spread.Left - AppConst.UiSpaceRight;
        // The grid takes the height left between its top and the labels above the panel; at the
        // initial 476-pixel client height that is 476 - 58 - 40 - UiSpaceBottom - both label
        // heights - 20.
        this.Spread.Height = this.ClientSize.Height - this.Spread.Top - this.panelBottom.Height - AppConst.UiSpaceBottom - this.labelRef.Height - this.labelNenseido.Height - 20;
    }

    private void buttonOk_Click(object sender, EventArgs e)
    {
        switch (this.Mode)
        {
            // UiToData runs first so the last typed values reach m_datas before it is cloned into
            // the project; the clone keeps the project separate from the dialog's working list.
            case EfmMode.編集:

                // 画面からデータを取得する
                this.UiToData();

                // 編集結果をプロジェクトに反映
                this.Project.Taupaes = (TaupaAry)m_datas.Clone();

                break;

            case EfmMode.選択:

                // DataToUi draws entries in list order, so the active row index is used directly
                // as an index into Project.Taupaes.
                this.SelectedIndex = this.Sheet.ActiveRow.Index;
                this.SelectedName = this.Project.Taupaes[this.SelectedIndex].Name;
                this.SelectedTaupa = this.Project.Taupaes[this.SelectedIndex].Value;

                break;

            default:

                break;
        }

        // DialogResult is set in both modes, and also when Mode matched neither case, which closes
        // a modal dialog.
        DialogResult = DialogResult.OK;
    }

    private void buttonCancel_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// RowCount grows before SetActiveCell so the new last index exists; the added row is at index
    /// 14 or later, so its name is editable and it can be deleted.
    /// </summary>
    private void buttonAdd_Click(object sender, EventArgs e)
    {
        // 要素の追加
        m_datas.Add(new Taupa());

        // スプレッドの行数を追加分増やす
        Sheet.RowCount = m_datas.Count;

        // 追加した行に移動する
        Sheet.SetActiveCell(m_datas.Count - 1, C地盤種類);

        // 値を入力
        DataToUi();

        // フォームを更新
        this.UpdateForm();

        // 最終行を見えるようにする。
        Spread.ShowRow(0, m_datas.Count - 1, VerticalPosition.Bottom);
    }

    private void buttonDelete_Click(object sender, EventArgs e)
    {
        // 削除確認
        if (MessageBox.Show("選択行を削除してよろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) return;

        // The delete button is enabled only at index 14 or above, but this handler itself checks
        // only the list bounds.
        int index = Sheet.ActiveRow.Index;

        // 行範囲チェック
        if (index < 0 || index >= m_datas.Count) return;

        // 行削除
        m_datas.RemoveAt(index);

        // 値を画面へ設定
        DataToUi();

        // フォームを更新
        this.UpdateForm();
    }

    private void fpSpread_ClipboardPasting(object sender, ClipboardPastingEventArgs e)
    {
    }

    /// <summary>
    /// Paste, cell change and the Delete key share this round trip: the sheet is read into m_datas,
    /// then redrawn, so normalized names and converted values replace what was entered.
    /// </summary>
    private void fpSpread_ClipboardPasted(object sender, ClipboardPastedEventArgs e)
    {
        UiToData();
        DataToUi();
    }

    private void fpSpread_EnterCell(object sender, EnterCellEventArgs e)
    {
        // Redrawing on every cell entry moves the highlight in column 0, since SetRow colors that
        // cell from the active row, and UpdateForm re-evaluates the delete button for the new row.
        DataToUi();
        UpdateForm();
    }

    private void fpSpread_Change(object sender, ChangeEventArgs e)
    {
        UiToData();
        DataToUi();
    }

    private void fpSpread_CellDoubleClick(object sender, CellClickEventArgs e)
    {
        if (this.Mode != EfmMode.選択)
        {
            return;
        }

        // 行が範囲内の場合のみSetActiveCellを呼ぶ（範囲外だとArgumentOutOfRange例外となるため）
        if (e.Row >= 0)
        {
            this.Sheet.SetActiveCell(e.Row, C地盤種類);
        }
        // A double-click on a negative row does not move the selection, so the selection falls to
        // the row already active.
        buttonOk_Click(sender, e);
    }

    private void fpSpread_KeyDown(object sender, KeyEventArgs e)
    {
        // The sheet is read back only when UiUtil.DeleteKeyDown returns true.
        if (!UiUtil.DeleteKeyDown(sender, e)) return;
        UiToData();
        DataToUi();
    }

    /// <summary>
    /// 各フォームで使われる関数
    /// m_datasのデータをスプレッドへ表示する
    /// m_datas to Spread
    /// </summary>
    public void DataToUi()
    {
        // 全体行数取得
        Sheet.RowCount = m_datas.Count;

        // 行データ取り出し
        for (int i = 0; i < m_datas.Count; i++)
        {
            // RowCount is set before the loop, so removed entries drop off the grid and every
            // remaining row is rewritten on each call.
            SetRow(Sheet, i);
        }
    }

    /// <summary>
    /// 各フォームで使われる関数
    /// ・スプレッドからデータを読み出す
    /// ・m_datasへデータを反映させる
    /// Spread to m_datas
    /// </summary>
    public void UiToData()
    {
        // 行データ取り出し
        for (int i = 0; i < m_datas.Count; i++)
        {
            // Only the first m_datas.Count rows are read; the list length is never changed here.
            GetRow(Sheet, i);
        }
    }

    private void buttonInit_Click(object sender, EventArgs e)
    {
        if (MessageBox.Show("現在の極限周面摩擦抵抗を全て削除し、\n新規作成時の初期状態に戻します。\nよろしいですか?", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
        {
            return;
        }

        // 標準データの再作成
        m_datas = new TaupaAry();
        // Only the working list is reset; the project keeps its entries until OK is pressed in
        // edit mode, and Cancel discards the reset.
        m_datas.SetDefault();   // メンバー変数に初期値として標準の地盤種類データを格納する

        // 値を画面へ設定
        DataToUi();

        // ボタンの表示を変える
        this.UpdateForm();
    }

    public void UpdateForm()
    {
        // 追加と初期化は、編集モードのみ
        this.buttonAdd.Enabled = this.Mode == EfmMode.編集;
        this.buttonInit.Enabled = this.Mode == EfmMode.編集;
        //! 編集モード中のみ行削除を実施
        if (this.Mode == EfmMode.編集)
        {
            // With 標準品数 = 14, rows 0 to 13 cannot be deleted through the button: active row 13
            // disables it, row 14 enables it.
            this.buttonDelete.Enabled = this.Mode == EfmMode.編集 && this.Sheet.ActiveRow.Index >= 標準品数;
        }
        else
        {
            this.buttonDelete.Enabled = false;
        }
    }

    private void SetRow(SheetView sheet, int row)
    {
        var data = m_datas[row];

        var isSelect = Mode == EfmMode.選択;
        // The first 14 rows lock the ground type name; later rows accept input.
        var isStandard = row < 標準品数;

        //! 先頭行必ず編集番号が必ずが更新されるようにするため、CanFocusをここで指定する。
        //! FocusRenderを外部から指定し、ここでTrueにしようとしても、Executeでエラーとなる。
        //! 先頭行でのカレントセル移動ができなくなり警告画面を表示する。
        var cell = sheet.Cells[row, C行番号];
        cell.BackColor = row == sheet.ActiveRow.Index ? AppConst.ColorCellBackSelect : isSelect ? AppConst.ColorCellBackSelectable : AppConst.ColorCellBackSelectable;
        cell.Value = row + 1;
        cell.CanFocus = true;

        cell = sheet.Cells[row, C地盤種類];
        cell.Value = data.Name;
        UiUtil.SetCellStat(cell, isStandard ? EcellStat.Lock : EcellStat.Input);

        cell = sheet.Cells[row, C採用値];
        // In select mode the value column is locked and colored as a decision cell; in edit mode
        // it is an ordinary input cell.
        cell.Locked = isSelect;
        cell.BackColor = isSelect ? AppConst.ColorCellBackDecision : AppConst.ColorBackNormal;
        cell.Value = PmTaupa.Value.ToSpread(data.Value);       // （ｋＮ／ｍ２）を（Ｎ／ｍ２）に変換して表示する
    }

    private void GetRow(SheetView sheet, int row)
    {
        var data = m_datas[row];

        var cell = sheet.Cells[row, C地盤種類];
        // Values are copied only when the cell holds the expected type; a cell cleared to null
        // leaves the stored name or value unchanged, and the following DataToUi writes the old
        // value back.
        if (cell.Value is string)
        {
            data.Name = PmTaupa.Name.Normalize(cell.Value);
        }

        cell = sheet.Cells[row, C採用値];
        if (cell.Value is double)
        {
            data.Value = PmTaupa.Value.FromSpread(cell.Value);       // 画面の値は（Ｎ／ｍ２）なので、解析処理用に変換する
        }
    }

    /// <summary>
    /// 各フォームで使われる関数
    /// メイン画面のスプレッドにあわせてヘッダーを作る
    /// </summary>
    /// <param name="sheet"></param>
    private void MakeHeader(SheetView sheet)
    {
        int col = 0;

        // 行番号
        sheet.ColumnHeader.Columns[col].Width = 30;
        sheet.ColumnHeader.Cells[0, col].Value = "行";
        sheet.Columns[col].CanFocus = false;
        // Column 0 shows whole numbers from 1, matching the row + 1 written by SetRow.
        sheet.Columns[col].CellType = new NumberCellType() { MinimumValue = 1, DecimalPlaces = 0 };

        //! 地盤種類
        col = C地盤種類;
        sheet.ColumnHeader.Columns[col].Width = 100;
        sheet.ColumnHeader.Cells[0, col].Value = "地盤種類";
        sheet.Columns[col].CellType = new TextCellType();

        // 採用値
        col = C採用値;
        sheet.ColumnHeader.Columns[col].Width = 160;
        sheet.ColumnHeader.Cells[0, col].Value = "極限周面摩擦抵抗 (N/m2)";
        sheet.ColumnHeader.Cells[0, col].Font = AppConst.SpreadHeaderFontSmall;

        var collimit = sheet.Columns[col];
        // The value column's limits come from PmTaupa.Value, the same object that converts values
        // in SetRow and GetRow.
        UiUtil.SetColumnRange(collimit, PmTaupa.Value);
    }
}
