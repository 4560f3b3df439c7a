/*
 * A modal dialog that shows a one-row grid with two value cells and hands the chosen constant back
 * through AllowableStress. Entering a cell records its column in m_col and repaints the highlight.
 * OK, or a double-click, copies VAL1 or VAL2 into AllowableStress and closes with DialogResult.OK.
 * A caller may preset AllowableStress so that, on Shown, the matching cell starts selected.
 * m_initFlg is set only after the table is built, so any Resize raised during construction is
 * ignored.
 */
using FarPoint.Win.Spread;

namespace CalroNix.Forms;

public partial class Fm鋼材許容応力度 : Form
{
    private bool m_initFlg;

    private const int C項目 = 0;
    private const int C鋼種1 = 1;
    private const int C鋼種2 = 2;
    private const int C列数 = 3;

    private const double VAL1 = 140;
    private const double VAL2 = 185;

    /// <summary>
    /// This default equals neither VAL1 nor VAL2, so when no value is preset nothing is preselected
    /// and OK stays disabled.
    /// </summary>
    public double AllowableStress { get; set; } = -1.71e+308;
  
    public Fm鋼材許容応力度()
    {
        InitializeComponent();

        SpreadT = this.fpSpreadT;
        UiUtil.InitSpread(SpreadT);
        SheetT = SpreadT.ActiveSheet;
        SheetT.ColumnCount = C列数;
        SheetT.RowCount    = 1;
        SheetT.ColumnHeader.RowCount = 4;

        SpreadT.VerticalScrollBarPolicy   = ScrollBarPolicy.Always;
        SpreadT.HorizontalScrollBarPolicy = ScrollBarPolicy.Always;

        MakeTable(SheetT);

        m_initFlg = true;
    }

    public FpSpread SpreadT { get; set; }
  
    private SheetView SheetT { get; set; }

    private void Fm鋼材許容応力度_Shown(object sender, EventArgs e)
    {
        // The resize step lays out the bottom panel before the first paint, because Resize events
        // raised during construction were skipped.
        Fm鋼材許容応力度_Resize(sender, e);
        UpdateForm();
    }

    private void Fm鋼材許容応力度_Resize(object sender, EventArgs e)
    {
        if (m_initFlg == false) return;

        panelBottom.Left = 0;
        panelBottom.Top = this.ClientSize.Height - panelBottom.Height;
        panelBottom.Width = this.ClientSize.Width;

        // Cancel sits at the right edge and OK to its left, each separated by the same gap; e.g.
        // with a width of 444, Cancel's left is 444 - 96 - gap.
        buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
        buttonOk.Left = buttonCancel.Left - buttonOk.Width - AppConst.UiSpaceInterButton;
    }

    private void buttonOk_Click(object? sender, EventArgs e)
    {
        // The double-click handler calls this method directly, bypassing the button, so this guard
        // blocks closing when nothing has been selected.
        if (buttonOk.Enabled == false) return;

        switch (m_col)
        {
            case 1: AllowableStress = VAL1; break;
            case 2: AllowableStress = VAL2; break;
            default: break;
        }

        DialogResult = DialogResult.OK;
    }

    private void buttonCancel_Click(object? sender, EventArgs e)
    {
        DialogResult = DialogResult.Cancel;
    }

    private void fpSpreadT_Enter(object sender, EventArgs e)
    {
        SpreadT.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
    }

    private void fpSpreadT_Leave(object sender, EventArgs e)
    {
        SpreadT.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
    }

    private int m_col = -1;
    private void fpSpreadT_EnterCell(object sender, EnterCellEventArgs e)
    {
        // Only row 0 holds values; column 0 is the label column and cannot be chosen.
        if (e.Row != 0) return;

        int tmpCol;
        tmpCol = e.Column;
        if (tmpCol <= 0) return;    // 項目
        if (tmpCol > C列数) return;
        m_col = tmpCol;
        UpdateForm();
    }

    private void fpSpreadT_CellDoubleClick(object sender, CellClickEventArgs e)
    {
        // Acts as a shortcut for OK; EnterCell has normally already set m_col before the
        // double-click arrives.
        buttonOk_Click(this, e);
    }

    private void UpdateForm()
    {
        // A preset is mapped only while nothing has been chosen, so it never overrides the user's
        // pick. Exact equality holds because presets that match come from these same constants.
        if (m_col <= 0)
        {
            if (AllowableStress == VAL1)
            {
                m_col = C鋼種1;
            }
            if (AllowableStress == VAL2)
            {
                m_col = C鋼種2;
            }
        }

        // Only columns 1 and 2 are repainted; the label column keeps its header color.
        for (int tmpJ = C鋼種1; tmpJ < C列数; tmpJ++)
        {
            if (tmpJ == m_col)
            {
                SheetT.Cells[0, tmpJ].BackColor = AppConst.ColorCellBackSelect;
            }
            else
            {
                SheetT.Cells[0, tmpJ].BackColor = AppConst.ColorCellBackSelectable;
            }
        }

        // m_col stays -1 until a value cell is chosen, which keeps OK disabled.
        buttonOk.Enabled = m_col > 0;
    }

    private void MakeTable(SheetView sheet)
    {
        int curCol;

        curCol = C項目;
        sheet.ColumnHeader.Columns[curCol].Width = 180;
        sheet.ColumnHeader.Cells[0, curCol].Value = "項目";
        sheet.ColumnHeader.Cells[0, curCol].RowSpan = 4;

        curCol = C鋼種1;
        sheet.ColumnHeader.Columns[curCol].Width    = 120;
        sheet.ColumnHeader.Cells[0, curCol].Value = "鋼種";
        // The header row spans both value columns, and column 2's lower header spans the remaining
        // three rows.
        sheet.ColumnHeader.Cells[0, curCol].ColumnSpan = 2;
        sheet.ColumnHeader.Cells[1, curCol].Value = "SS400";
        sheet.ColumnHeader.Cells[2, curCol].Value = "SM400";
        sheet.ColumnHeader.Cells[3, curCol].Value = "SMA400W";

        curCol = C鋼種2;
        sheet.ColumnHeader.Columns[curCol].Width    = 120;
        sheet.ColumnHeader.Cells[1, curCol].Value = "SM490";
        sheet.ColumnHeader.Cells[1, curCol].RowSpan = 3;


        sheet.Cells[0, C項目].Value = "鋼材の板厚40mm以下";
        sheet.Cells[0, C項目].BackColor = AppConst.ColorCellBackHeader;
        sheet.Cells[0, C鋼種1].Value = VAL1;
        sheet.Cells[0, C鋼種1].BackColor = AppConst.ColorCellBackSelectable;
        sheet.Cells[0, C鋼種2].Value = VAL2;
        sheet.Cells[0, C鋼種2].BackColor = AppConst.ColorCellBackSelectable;



        // Locking every cell lets entering a cell select it without starting an edit.
        for (int tmpJ = 0; tmpJ < sheet.Columns.Count; tmpJ++)
        {
            sheet.Cells[0, tmpJ].Locked = true;
        }
    }
}
