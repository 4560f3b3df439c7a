/*
 * Dialog that shows the project's rebar diameter list in a spread sheet, either to edit the cross
 * areas or to pick one diameter. When shown, it clones the project's list into m_datas, and every
 * later edit works on that copy, so Cancel leaves the project as it was. Sheet events copy cells
 * into the copy with UiToData and then redraw from it with DataToUi. OK writes the copy back to
 * the project in edit mode, or sets SelectedIndex and SelectedName in select mode.
 */
using System.Runtime.Versioning;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.CellType;

using ElroRex;
using ElroRex.Parts;
using static CalroNix.UiUtil;

namespace CalroNix.Forms;

[SupportedOSPlatform("windows")]
public partial class FmRebarD : Form
{
    /// <summary>
    /// Stays false until the constructor finishes, so FmRebarD_Resize ignores resize events raised
    /// while the designer code is still setting sizes.
    /// </summary>
    private bool m_initFlg = false;

    //行、列番号
    private const int C行番号 = 0;
    private const int C径名 = 1;
    private const int C径 = 2;
    private const int C断面積 = 3;
    private const int C列数 = 4;

    /// <summary>
    /// Read in Shown, OK, SetRow and UpdateForm, so set it before the dialog is shown.
    /// </summary>
    public EfmMode Mode { set; get; }
    /// <summary>
    /// Must be set before showing; FmRebarD_Shown throws if it is null.
    /// </summary>
    public Project? Project { set; get; }

    /// <summary>
    /// Working copy of the diameter list; row i of the sheet always maps to element i.
    /// </summary>
    private RebarDAry m_datas { get; set; } = default!;
    public FpSpread Spread { set; get; }
    private SheetView Sheet { set; get; }
    public int SelectedIndex { set; get; } = -1;
    /// <summary>
    /// In select mode it is read on show to pick the starting row, and on OK it is replaced by the
    /// chosen row's name.
    /// </summary>
    public string SelectedName { set; get; } = string.Empty;

    public FmRebarD()
    {
        InitializeComponent();
        Spread = fpSpread;
        InitSpread(Spread);
        Sheet = Spread.ActiveSheet;
        InitSpread(Spread);
        Spread.HorizontalScrollBarPolicy = ScrollBarPolicy.Always;
        Sheet.ColumnHeaderRowCount = 2;

        //列
        Sheet.ColumnCount = C列数;
        Spread.AutoClipboard = true;
        Sheet.SelectionPolicy = SelectionPolicy.Range;

        //ヘッダー
        MakeHeader(Sheet);

        m_initFlg = true;
    }

    private void FmRebarD_Shown(object sender, EventArgs e)
    {
        //初期化
        if (Project == null) { throw new Exception("No Project"); }
        // Cloning keeps edits, adds and deletes off the project's list until OK in edit mode.
        m_datas = (RebarDAry)Project.RebarDes.Clone();

        switch (Mode)
        {
            case EfmMode.編集:
                Text = "鉄筋径編集";
                buttonOk.Text = "OK";
                Spread.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
                lblNote.Visible = false;
                break;

            case EfmMode.選択:
                Text = "鉄筋径選択";
                buttonOk.Text = "選択";
                lblNote.Visible = true;
                Spread.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
                // NameToIndex maps the caller's current name to its row.
                Sheet.ActiveRowIndex = Project.RebarDes.NameToIndex(SelectedName);
                break;
        }

        DataToUi();
        Sheet.SetActiveCell(C行番号, C径名);

        // Called directly to lay out the controls once the form is sized.
        FmRebarD_Resize(sender, e);
        UpdateForm();
    }

    private void FmRebarD_Resize(object? sender, EventArgs e)
    {
        if (!m_initFlg) { return; }
        panelBottom.Left = 0;
        panelBottom.Top = ClientSize.Height - panelBottom.Height;
        panelBottom.Width = ClientSize.Width;
        // Cancel sits at the right edge and OK to its left, each one button spacing apart.
        buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
        buttonOk.Left = buttonCancel.Left - buttonOk.Width - AppConst.UiSpaceInterButton;

        Spread.Width = ClientSize.Width - Spread.Left - AppConst.UiSpaceRight;
        // The spread fills the space between its top-left corner and the bottom panel.
        Spread.Height = ClientSize.Height - Spread.Top - panelBottom.Height - AppConst.UiSpaceBottom;
    }

    #region "OK,キャンセル"
    private void buttonOk_Click(object sender, EventArgs e)
    {
        //OKボタン
        switch (Mode)
        {
            case EfmMode.編集:
                UiToData();
                // A fresh clone is stored so later edits to m_datas do not reach the project.
                Project!.RebarDes = (RebarDAry)m_datas.Clone();
                break;

            case EfmMode.選択:
                // The active row index is used directly as the index into m_datas.
                SelectedIndex = Sheet.ActiveRow.Index;
                SelectedName = m_datas[SelectedIndex].Name;
                break;
        }
        DialogResult = DialogResult.OK;
    }

    private void buttonCancel_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.Cancel;
    }
    #endregion

    #region "追加、削除、初期化ボタン"
    private void buttonAdd_Click(object sender, EventArgs e)
    {
        m_datas.Add(new RebarD());
        Sheet.RowCount = m_datas.Count;
        // Activates the new last row before the redraw, so SetRow highlights it.
        Sheet.SetActiveCell(m_datas.Count - 1, C径名);
        DataToUi();
        UpdateForm();

        // Scrolls so the added row shows at the bottom of the view.
        Spread.ShowRow(0, m_datas.Count - 1, VerticalPosition.Bottom);
    }

    private void buttonDelete_Click(object sender, EventArgs e)
    {
        //削除ボタン
        var ret = MessageBox.Show("選択行を削除してよろしいですか？"
            , "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        if (ret != DialogResult.OK) { return; }

        int ri = Sheet.ActiveRow.Index;
        // Guards against no active row, or a row past the list, before removing.
        if (ri < 0 || ri >= m_datas.Count) { return; }
        m_datas.RemoveAt(ri);
        DataToUi();
        UpdateForm();
    }

    private void buttonInit_Click(object sender, EventArgs e)
    {
        // 初期化ボタン
        var mes = "現在の鉄筋径を全て削除し、\n新規作成時の初期状態に戻します。\nよろしいですか?";

        var ret = MessageBox.Show(mes, "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        if (ret != DialogResult.Yes) { return; }

        // Replaces the working list with a new one filled with the default diameters. The project
        // changes only if OK is pressed afterwards.
        m_datas = [];
        m_datas.SetDefault();

        DataToUi();
        UpdateForm();
    }
    #endregion
    #region ForSpread
    private void fpSpread_ClipboardPasting(object sender, ClipboardPastingEventArgs e)
    {
    }

    private void fpSpread_ClipboardPasted(object sender, ClipboardPastedEventArgs e)
    {
        //貼付後
        //編集後のデータをデータ配列に適用する
        UiToData();
        // The round trip redraws every row from the data. A pasted value of the wrong type is not
        // stored and is overwritten by the old value.
        DataToUi();
    }

    private void fpSpread_EnterCell(object sender, EnterCellEventArgs e)
    {
        //セル移動
        DataToUi();
        // Redrawing moves the active-row colour in the row-number column to the new cell's row.
        UpdateForm();
    }

    private void fpSpread_Change(object sender, ChangeEventArgs e)
    {
        //セル値の変更
        //編集後のデータをデータ配列に適用する
        UiToData();
        DataToUi();
    }

    private void fpSpread_CellDoubleClick(object sender, CellClickEventArgs e)
    {
        //ダブルクリック
        if (Mode != EfmMode.選択) { return; }
        // Negative row indexes are skipped, and OK then uses the current active row.
        if (e.Row >= 0)
        {
            Sheet.SetActiveCell(e.Row, C径名);
        }
        // A double-click in select mode acts like pressing OK.
        buttonOk_Click(sender, e);
    }
    private void fpSpread_KeyDown(object? sender, KeyEventArgs e)
    {
        #region  "DeleteKey:を複数セルへ対応させる"
        // Data is updated only when DeleteKeyDown returns true.
        if (!DeleteKeyDown(sender, e)) { return; }
        //編集後のデータをデータ配列に適用する
        UiToData();
        DataToUi();
        #endregion
    }

    #endregion
    public void DataToUi()
    {
        // Resizing first keeps the sheet's row count equal to the list after adds, deletes or a
        // reset.
        Sheet.RowCount = m_datas.Count;
        for (int rowi = 0; rowi < m_datas.Count; rowi++)
        {
            SetRow(Sheet, rowi);
        }
    }
    /// <summary>
    /// Only the diameter and cross-area columns are read back; names are never read from the sheet.
    /// </summary>
    public void UiToData()
    {
        //編集後のデータをデータ配列に適用する
        for (int rowi = 0; rowi < m_datas.Count; rowi++)
        {
            GetRow(Sheet, rowi);
        }
    }

    public void UpdateForm()
    {
        //ボタン等のEnable変更
        buttonInit.Enabled = Mode == EfmMode.編集;
    }

    private void SetRow(SheetView sheet, int row)
    {
        var d = m_datas[row];
        var isSelectMode = Mode == EfmMode.選択;

        //行
        var cell = sheet.Cells[row, C行番号];
        // The active row is coloured with the selected-cell colour; every other row gets the
        // selectable colour.
        cell.BackColor = row == sheet.ActiveRow.Index 
            ? AppConst.ColorCellBackSelect
            : isSelectMode ? AppConst.ColorCellBackSelectable 
            : AppConst.ColorCellBackSelectable;
        cell.Value = row + 1; //行の値は１から始める
        cell.CanFocus = true;

        //鉄筋径名
        var cell径名 = sheet.Cells[row, C径名];
        // Name and diameter are read-only in both modes; only the cross area can be edited, and
        // only in edit mode.
        cell径名.Locked = true;
        cell径名.BackColor = AppConst.ColorCellBackDecision;
        cell径名.Value = d.Name;

        //径
        var cell径 = sheet.Cells[row, C径];
        cell径.Locked = true;
        cell径.BackColor = AppConst.ColorCellBackDecision;
        // Converts the stored value through the PmRebarD.D parameter definition, the reverse of
        // FromSpread in GetRow.
        cell径.Value = PmRebarD.D.ToSpread(d.D);

        //断面積
        var cell断面積 = sheet.Cells[row, C断面積];
        cell断面積.Locked = isSelectMode;
        cell断面積.BackColor = isSelectMode ? AppConst.ColorCellBackDecision : AppConst.ColorBackNormal;
        cell断面積.Value = PmRebarD.CrossArea.ToSpread(d.CrossArea);


    }

    private void GetRow(SheetView sheet, int row)
    {
        //data <- Ui
        var data = m_datas[row];

        //径
        var cell2 = sheet.Cells[row, C径];
        // A cell whose value is not an int, for example one that was cleared to null, leaves the
        // stored diameter unchanged.
        if (cell2.Value is int)
        {
            data.D = PmRebarD.D.FromSpread(cell2.Value);
        }

        //断面積
        var cell3 = sheet.Cells[row, C断面積];
        // The cross area is stored only when the cell holds a double; any other value keeps the
        // old area, and the next DataToUi redraws it.
        if (cell3.Value is double)
        {
            data.CrossArea = PmRebarD.CrossArea.FromSpread(cell3.Value);
        }

    }

    private void MakeHeader(SheetView sheet)
    {

        //**Column------------------------
        int col = C行番号;
        //行
        sheet.ColumnHeader.Columns[col].Width = 30.0f;
        // Row and name headers span both header rows; the other columns put their unit in the
        // second header row.
        sheet.ColumnHeader.Cells[0, col].Value = "行";
        sheet.ColumnHeader.Cells[0, col].RowSpan = 2;

        //Col:番号は、変更不可
        sheet.Columns[col].CanFocus = false;

        // Displays whole numbers starting at 1, matching the one-based row numbers written in
        // SetRow.
        sheet.Columns[col].CellType = new NumberCellType() { MinimumValue = 1, DecimalPlaces = 0 };

        //**Column------------------------
        col = C径名;
        //鉄筋径名
        sheet.ColumnHeader.Columns[col].Width = 80.0f;
        sheet.ColumnHeader.Cells[0, col].Value = "鉄筋径名";
        sheet.ColumnHeader.Cells[0, col].RowSpan = 2;

        sheet.Columns[col].CellType = new TextCellType();

        //**Column------------------------
        col = C径;
        //径
        sheet.ColumnHeader.Columns[col].Width = 80.0f;
        sheet.ColumnHeader.Cells[0, col].Value = "径";
        sheet.ColumnHeader.Cells[1, col].Value = "(mm)";
        sheet.ColumnHeader.Cells[1, col].Font = AppConst.SpreadHeaderFontSmall;
        // The column format and range come from the PmRebarD.D definition, the same one SetRow and
        // GetRow use to convert values.
        SetColumnRange(sheet.Columns[col], PmRebarD.D);


        //**Column------------------------
        col = C断面積;
        //断面積
        sheet.ColumnHeader.Columns[col].Width = 80.0f;
        sheet.ColumnHeader.Cells[0, col].Value = "断面積";
        sheet.ColumnHeader.Cells[1, col].Value = "(mm2)";
        sheet.ColumnHeader.Cells[1, col].Font = AppConst.SpreadHeaderFontSmall;
        SetColumnRange(sheet.Columns[col], PmRebarD.CrossArea);
    }






}
