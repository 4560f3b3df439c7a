/*
 * Shows a project's wire mesh list for one construction method, cover type or pocket type, in a
 * spreadsheet grid, either for editing or for picking one entry. When the form is shown it clones
 * the project's list into m_datas, so every edit stays local until OK. DataToUi writes m_datas
 * into the grid rows and UiToData reads cell values back, and the grid's change, paste and key
 * events run both in turn to keep grid and data in step. OK in edit mode stores a fresh clone back
 * into Project; in select mode it records SelectedIndex and SelectedName from the active row.
 * Project, Mode and SelectedName must be set before the form is shown.
 */
using System.Runtime.Versioning;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using ElroRex;
using ElroRex.Parts;

namespace CalroNix.Forms
{
    [SupportedOSPlatform("windows")]
    public partial class FmWiremesh : Form
    {
        /// <summary>
        /// 金網編集形態
        /// </summary>
        public EfmMode Mode { get; set; }

        /// <summary>
        /// 工法
        /// </summary>
        private ECounterType CounterType { get; set; }

        // 列情報
        private const int C行番号 = 0;

        /// <summary>
        /// Sheet column indexes: column 0 shows the row number, and C列数 is the total column count
        /// the constructor gives the sheet.
        /// </summary>
        private const int C素線径 = 1;
        private const int C線交差点数 = 2;
        private const int C金網張力 = 3;
        private const int C単位重量 = 4;
        private const int C列数 = 5;

        /// <summary>
        /// Number of leading rows treated as standard entries: SetRow locks their name cell and
        /// UpdateForm keeps delete disabled while the active row index is below this count.
        /// </summary>
        private const int 標準品数_覆式 = 4; // 編集不可、削除できない
        private const int 標準品数_ポケット = 3;// 編集不可、削除できない

        /// <summary>
        /// プロジェクト
        /// </summary>
        public Project? Project { get; set; }

        /// <summary>
        /// 金網配列
        /// </summary>
        private WiremeshAry m_datas { get; set; }

        /// <summary>
        /// Spread
        /// </summary>
        public FpSpread Spread { get; set; }

        /// <summary>
        /// Active sheet of Spread, captured once in the constructor and used by every read and
        /// write in this class.
        /// </summary>
        private SheetView Sheet { get; set; }

        // 処理     
        /// <summary>
        /// 選択index
        /// </summary>
        public int SelectedIndex { get; set; } = -1;

        /// <summary>
        /// 選択名
        /// </summary>
        public string SelectedName { get; set; } = string.Empty;

        /// <summary>
        /// Set only at the end of the constructor, so FmWiremesh_Resize does nothing until Spread
        /// and Sheet have been assigned.
        /// </summary>
        bool m_initFlg = false;

        /// <summary>
        /// Used only by btnCaution_Click through a null-conditional call, so leaving it unset makes
        /// that button do nothing.
        /// </summary>
        public FmMain MainForm { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FmWiremesh(ECounterType counterType)
        {
            InitializeComponent();

            CounterType = counterType;

            Spread = fpSpread;
            UiUtil.InitSpread(Spread);
            Sheet = Spread.ActiveSheet;

            UiUtil.InitSpread(Spread);
            Spread.HorizontalScrollBarPolicy = ScrollBarPolicy.Always;

            Sheet.ColumnHeaderRowCount = 2;//ヘッダのタイトルと単位の２行を指定
            Sheet.ColumnCount = C列数;//列数を指定します
            Spread.AutoClipboard = true;//コピー・ペースト機能の有効化
            Sheet.SelectionPolicy = SelectionPolicy.Range;
            // MakeHeader addresses columns 0 to 4 by index, so ColumnCount must already be C列数
            // here.
            MakeHeader(Sheet);
            m_initFlg = true;
        }

        /// <summary>
        /// Form::Shown
        /// </summary>
        private void FmWiremesh_Shown(object sender, EventArgs e)
        {
            // プロジェクトが未指定ならエラー
            if (Project == null)
            {
                // Every later step reads lists from Project, so Shown stops at once without one.
                throw new Exception("No Project");
            }

            switch (CounterType)
            {
                case ECounterType.覆式落石防護網工:
                    // Cloning keeps add, delete and edits on a private copy; Cancel discards them
                    // simply because nothing is written back to Project.
                    m_datas = (WiremeshAry)Project.WiremeshCover.Clone();
                    // Any Mode other than 編集 gets the selection title.
                    Text = Mode != EfmMode.編集 ? "金網選択(覆式用)" : "金網編集(覆式用)";
                    break;

                case ECounterType.ポケット式防護網:
                    m_datas = (WiremeshAry)Project.WiremeshPocket.Clone();
                    Text = Mode != EfmMode.編集 ? "金網選択(ポケット用)" : "金網編集(ポケット用)";
                    break;
            }

            switch (Mode)
            {
                case EfmMode.編集:
                    buttonOk.Text = "OK";
                    lblNote.Visible = false;
                    Spread.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
                    btnCaution.Visible = false;
                    break;

                case EfmMode.選択:
                    buttonOk.Text = "選択";
                    lblNote.Visible = true;
                    Spread.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
                    switch (CounterType)
                    {
                        case ECounterType.覆式落石防護網工:
                            // The row whose name matches SelectedName becomes active so the dialog
                            // opens on the current choice; this is set before DataToUi, which
                            // colors the active row's number cell.
                            Sheet.ActiveRowIndex = Project.WiremeshCover.NameToIndex(SelectedName);
                            break;
                        case ECounterType.ポケット式防護網:
                            Sheet.ActiveRowIndex = Project.WiremeshPocket.NameToIndex(SelectedName);
                            break;
                    }
                    btnCaution.Visible = false;
                    break;
            }

            // 画面初期化
            DataToUi();

            // フォームのUiリサイズ
            FmWiremesh_Resize(sender, e);

            // フォームのUi更新
            UpdateForm();
        }

        /// <summary>
        /// Form::Resize
        /// </summary>
        private void FmWiremesh_Resize(object? sender, EventArgs e)
        {
            // 初期化未完了時はリサイズしない
            if (m_initFlg == false) return;

            // The bottom panel spans the full client width, and the buttons are right-aligned:
            // Cancel sits UiSpaceInterButton from the right edge and OK the same gap to its left.
            panelBottom.Left = 0;
            panelBottom.Top = ClientSize.Height - panelBottom.Height;
            panelBottom.Width = ClientSize.Width;

            buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
            buttonOk.Left = buttonCancel.Left - buttonOk.Width - AppConst.UiSpaceInterButton;

            // Spread fills the rest of the client area; with ClientSize 392x284, Spread at (12,
            // 43) and a 40-high panel, Width is 392 - 12 - UiSpaceRight and Height is 284 - 43 -
            // 40 - UiSpaceBottom.
            Spread.Width = ClientSize.Width - Spread.Left - AppConst.UiSpaceRight;
            Spread.Height = ClientSize.Height - Spread.Top - panelBottom.Height - AppConst.UiSpaceBottom;
        }

        /// <summary>
        /// button::Ok
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            switch (Mode)
            {
                case EfmMode.編集:
                    // Reads the grid into m_datas first so current cell values are stored, then
                    // hands Project its own clone so the project and the dialog's working list
                    // stay separate.
                    UiToData();
                    switch (CounterType)
                    {
                        case ECounterType.覆式落石防護網工:
                            Project.WiremeshCover = (WiremeshAry)m_datas.Clone();
                            break;
                        case ECounterType.ポケット式防護網:
                            Project.WiremeshPocket = (WiremeshAry)m_datas.Clone();
                            break;
                    }
                    break;

                case EfmMode.選択:
                    // The name comes from Project's list by the grid index; in select mode the
                    // rows are in Project's order because m_datas was cloned from it and add and
                    // delete are disabled.
                    SelectedIndex = Sheet.ActiveRow.Index;
                    switch (CounterType)
                    {
                        case ECounterType.覆式落石防護網工:
                            SelectedName = Project.WiremeshCover[SelectedIndex].Name;
                            break;
                        case ECounterType.ポケット式防護網:
                            SelectedName = Project.WiremeshPocket[SelectedIndex].Name;
                            break;
                    }
                    break;
            }
            // Setting DialogResult closes the modal dialog; the caller then reads Project or
            // SelectedIndex and SelectedName.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// button::Cancel
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// button::追加
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // A default Wiremesh is appended and RowCount grows before SetActiveCell, so the new
            // last row exists when it is made active.
            m_datas.Add(new Wiremesh());
            Sheet.RowCount = m_datas.Count;
            Sheet.SetActiveCell(m_datas.Count - 1, C素線径);
            DataToUi();
            UpdateForm();

            // Scrolls so the new row is visible at the bottom of the view.
            Spread.ShowRow(C行番号, m_datas.Count - 1, VerticalPosition.Bottom);
        }

        /// <summary>
        /// button::削除
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // Anything other than OK in the confirmation aborts the delete.
            if (MessageBox.Show("選択行を削除してよろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }

            var index = Sheet.ActiveRow.Index;

            // Stops when there is no usable active row, such as on an empty sheet.
            if (index < 0 || index >= m_datas.Count)
            {
                return;
            }

            // データを削除して、表示しなおす
            m_datas.RemoveAt(index);
            // DataToUi shrinks RowCount to the new count, and UpdateForm checks delete again
            // against whichever row is now active.
            DataToUi();
            UpdateForm();
        }

        /// <summary>
        /// button::初期値に戻す
        /// </summary>
        private void buttonInit_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("現在の金網を全て削除し、\n新規作成時の初期状態に戻します。\nよろしいですか?", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            // Replaces the working list with the method's defaults only after a Yes answer;
            // Project itself is untouched until OK.
            m_datas = new WiremeshAry();
            switch (CounterType)
            {
                case ECounterType.覆式落石防護網工:
                    m_datas.SetDefaultCover();
                    break;
                case ECounterType.ポケット式防護網:
                    m_datas.SetDefaultPocket();
                    break;
            }
            DataToUi();
            UpdateForm();
        }

        /// <summary>
        /// fpSpread::ClipboardPasting
        /// </summary>
        private void fpSpread_ClipboardPasting(object sender, ClipboardPastingEventArgs e)
        {
        }

        /// <summary>
        /// fpSpread::ClipboardPasted
        /// </summary>
        private void fpSpread_ClipboardPasted(object sender, ClipboardPastedEventArgs e)
        {
            // UI->Data
            UiToData();
            // UiToData normalizes the pasted values into m_datas, and DataToUi writes them back so
            // the grid shows exactly what is stored.
            DataToUi();
        }

        /// <summary>
        /// fpSpread::EnterCell
        /// </summary>
        private void fpSpread_EnterCell(object sender, EnterCellEventArgs e)
        {
            //Indicatorを表示したいので、InvalidateできるEnterCellイベント
            DataToUi();
            // Refreshes the button states for the entered row: in cover mode (standard count 4),
            // entering row index 3 keeps delete disabled and row index 4 enables it.
            UpdateForm();
        }

        /// <summary>
        /// fpSpread::Change情報が変更
        /// </summary>
        private void fpSpread_Change(object sender, ChangeEventArgs e)
        {
            // UI->Data
            UiToData();
            // The same round trip as after a paste: the edited cell is normalized into m_datas and
            // shown again in normalized form.
            DataToUi();
        }

        /// <summary>
        /// fpSpread::CellClick
        /// </summary>
        private void fpSpread_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            // A double-click confirms only in select mode; a negative e.Row keeps the current
            // active row before OK runs.
            if (Mode != EfmMode.選択) return;
            if (e.Row >= 0)
            {
                Sheet.SetActiveCell(e.Row, C素線径);
            }
            buttonOk_Click(sender, e);
        }

        /// <summary>
        /// fpSpread::KeyDown
        /// </summary>
        private void fpSpread_KeyDown(object sender, KeyEventArgs e)
        {
            // Grid values are read back only when UiUtil.DeleteKeyDown reports that it handled a
            // delete key.
            if (!UiUtil.DeleteKeyDown(sender, e))
            {
                return;
            }
            // UI->Data
            UiToData();
            DataToUi();
        }

        /// <summary>
        /// 標準品数
        /// </summary>
        private int 標準品数
        {
            // Any CounterType other than cover or pocket throws here, so SetRow and UpdateForm
            // work only for those two methods.
            get
            {
                switch (CounterType)
                {
                    case ECounterType.覆式落石防護網工:
                        return 標準品数_覆式;

                    case ECounterType.ポケット式防護網:
                        return 標準品数_ポケット;

                    default:
                        throw new Exception("工法が覆い式かポケットの必要がある");
                }
            }
        }
        /// <summary>
        /// データを画面UIへ出力する
        /// </summary>
        public void DataToUi()
        {
            // RowCount is matched to the list first so additions and deletions resize the grid,
            // then every row is rewritten.
            Sheet.RowCount = m_datas.Count;
            for (var row = 0; row < m_datas.Count; row++)
            {
                SetRow(Sheet, row);
            }
        }

        /// <summary>
        /// UI情報をデータへ格納する
        /// </summary>
        public void UiToData()
        {
            // Only rows up to m_datas.Count are read; any other grid rows are ignored.
            for (var row = 0; row < m_datas.Count; row++)
            {
                GetRow(Sheet, row);
            }
        }

        /// <summary>
        /// フォームのUi更新
        /// </summary>
        public void UpdateForm()
        {
            // Add and reset work only in edit mode; delete also needs the active row past the
            // standard entries, e.g. in pocket mode (3) row index 2 stays disabled and index 3 is
            // enabled.
            buttonAdd.Enabled = Mode == EfmMode.編集;
            buttonDelete.Enabled = Mode == EfmMode.編集 && Sheet.ActiveRow.Index >= 標準品数;
            buttonInit.Enabled = Mode == EfmMode.編集;
        }
        /// <summary>
        /// 行の書込
        /// </summary>
        /// <param name="sheet">対象シート</param>
        /// <param name="row">行位置</param>
        private void SetRow(SheetView sheet, int row)
        {
            var d = m_datas[row];
            // In select mode r is true, which locks every value cell and gives it the decision
            // background.
            var r = Mode == EfmMode.選択;

            Cell cellStat;

            cellStat = sheet.Cells[row, C行番号];
            cellStat.BackColor = row == sheet.ActiveRow.Index ? AppConst.ColorCellBackDoubleClick : r ? AppConst.ColorCellBackSelectable : AppConst.ColorCellBackSelectable;
            // Shows a 1-based number, so list index 0 appears as 1.
            cellStat.Value = row + 1;
            cellStat.CanFocus = true;

            cellStat = sheet.Cells[row, C素線径];
            cellStat.Locked = r;
            cellStat.BackColor = r ? AppConst.ColorCellBackDecision : AppConst.ColorBackNormal;
            cellStat.Value = d.Name;
            // Standard rows get LockFocus on their name cell in either mode, so their names can't
            // be edited.
            if (row < 標準品数)
            {
                UiUtil.SetCellStat(cellStat, EcellStat.LockFocus);
            }

            cellStat = sheet.Cells[row, C線交差点数];
            cellStat.Locked = r;
            cellStat.BackColor = r ? AppConst.ColorCellBackDecision : AppConst.ColorBackNormal;
            // Numeric fields are shown through each PmWiremesh parameter's ToSpread conversion.
            cellStat.Value = PmWiremesh.CrossNumber.ToSpread(d.CrossNumber);

            cellStat = sheet.Cells[row, C金網張力];
            cellStat.Locked = r;
            cellStat.BackColor = r ? AppConst.ColorCellBackDecision : AppConst.ColorBackNormal;
            cellStat.Value = PmWiremesh.Tension.ToSpread(d.Tension);

            cellStat = sheet.Cells[row, C単位重量];
            cellStat.Locked = r;
            cellStat.BackColor = r ? AppConst.ColorCellBackDecision : AppConst.ColorBackNormal;
            cellStat.Value = PmWiremesh.UnitWeight.ToSpread(d.UnitWeight);
        }

        /// <summary>
        /// 行の読込
        /// </summary>
        /// <param name="sheet">対象シート</param>
        /// <param name="row">行位置</param>
        private void GetRow(SheetView sheet, int row)
        {
            // Writes straight into the list element; each field changes only when its cell holds
            // the expected type (string for the name, double for the numbers), so empty or
            // other-typed cells leave the old value.
            var d = m_datas[row];
            Cell cellStat;

            cellStat = sheet.Cells[row, C素線径];
            if (cellStat.Value is string)
            {
                d.Name = PmWiremesh.Name.Normalize(cellStat.Value);
            }

            cellStat = sheet.Cells[row, C線交差点数];
            if (cellStat.Value is double)
            {
                d.CrossNumber = PmWiremesh.CrossNumber.Normalize(cellStat.Value);
            }

            cellStat = sheet.Cells[row, C金網張力];
            if (cellStat.Value is double)
            {
                d.Tension = PmWiremesh.Tension.Normalize(cellStat.Value);
            }

            cellStat = sheet.Cells[row, C単位重量];
            if (cellStat.Value is double)
            {
                d.UnitWeight = PmWiremesh.UnitWeight.Normalize(cellStat.Value);
            }
        }

        /// <summary>
        /// 画面初期化
        /// </summary>
        private void MakeHeader(SheetView sheet)
        {
            // The row-number column spans both header rows, takes no focus and shows whole numbers
            // from 1.
            var column = C行番号;
            sheet.ColumnHeader.Columns[column].Width = 30;
            sheet.ColumnHeader.Cells[0, column].Value = "行";
            sheet.ColumnHeader.Cells[0, column].RowSpan = 2;
            sheet.Columns[column].CanFocus = false;
            sheet.Columns[column].CellType = new NumberCellType { MinimumValue = 1, DecimalPlaces = 0 };

            column = C素線径;
            sheet.ColumnHeader.Columns[column].Width = 90;
            sheet.ColumnHeader.Cells[0, column].Value = "素線径";
            sheet.ColumnHeader.Cells[1, column].Value = "(mm)";
            sheet.ColumnHeader.Cells[1, column].Font = AppConst.SpreadHeaderFontSmall;
            sheet.Columns[column].CellType = new TextCellType();

            column = C線交差点数;
            sheet.ColumnHeader.Columns[column].Width = 75;
            sheet.ColumnHeader.Cells[0, column].Value = "1m当たりの線交差点数";
            sheet.ColumnHeader.Cells[0, column].HorizontalAlignment = CellHorizontalAlignment.Distributed;
            sheet.ColumnHeader.Cells[0, column].Font = AppConst.SpreadHeaderFontSmall;
            sheet.ColumnHeader.Cells[0, column].RowSpan = 2;
            // Numeric columns get their input range from the matching PmWiremesh parameter through
            // UiUtil.SetColumnRange.
            UiUtil.SetColumnRange(sheet.Columns[column], PmWiremesh.CrossNumber);

            column = C金網張力;
            sheet.ColumnHeader.Columns[column].Width = 75;
            sheet.ColumnHeader.Cells[0, column].Value = "金網張力";
            sheet.ColumnHeader.Cells[1, column].Value = "(kN/m)";
            sheet.ColumnHeader.Cells[1, column].Font = AppConst.SpreadHeaderFontSmall;
            UiUtil.SetColumnRange(sheet.Columns[column], PmWiremesh.Tension);

            column = C単位重量;
            sheet.ColumnHeader.Columns[column].Width = 75;
            sheet.ColumnHeader.Cells[0, column].Value = "単位重量";
            sheet.ColumnHeader.Cells[1, column].Value = "(kN/m2)";
            sheet.ColumnHeader.Cells[1, column].Font = AppConst.SpreadHeaderFontSmall;
            UiUtil.SetColumnRange(sheet.Columns[column], PmWiremesh.UnitWeight);
        }
        private void btnCaution_Click(object sender, EventArgs e)
        {
            // Does nothing when MainForm has not been set.
            MainForm?.Help部材追加();
        }
    }
}
