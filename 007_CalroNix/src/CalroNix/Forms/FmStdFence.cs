/*
 * Lets the user pick one of six standard fence patterns from ModelFence's arrays and exposes the
 * chosen height, embedment length and post as public fields. Selecting a row sets SelectNo, whose
 * setter copies those three values out of the arrays. UpdateForm then maps the fields back to a
 * pattern through ModelFence.CnvFencePatternWithoutH2 and highlights the matching row. Because
 * UpdateForm starts from the fields, a caller that assigns 柵高, 根入長 and 支柱 before showing the
 * dialog gets the matching row preselected.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using ElroRex;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalroNix.Forms
{
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public partial class FmStdFence : Form
    {
        /// <summary>
        /// C列数 serves as both the column count and the exclusive bound of the highlight loop in
        /// UpdateForm.
        /// </summary>
        private const int C柵高 = 0;
        private const int C作用 = 1;
        private const int C根入長 = 2;
        private const int C支柱 = 3;
        private const int C列数 = 4;

        /// <summary>
        /// Set last in the constructor, so Resize does no layout while InitializeComponent is still
        /// running.
        /// </summary>
        private bool m_initFlg;

        public FmStdFence()
        {
            InitializeComponent();
            //
            SpreadM = fpSpreadM;
            UiUtil.InitSpread(SpreadM);
            SheetM = SpreadM.ActiveSheet;
            SheetM.ColumnCount = C列数;
            // One row per pattern. The same literal 6 bounds SelectNo, EnterCell, UpdateForm and
            // MakeHeader, so each ModelFence array must hold at least six entries.
            SheetM.RowCount = 6;
            SpreadM.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            SpreadM.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            SpreadM.ButtonDrawMode = FarPoint.Win.Spread.ButtonDrawModes.None;
            //
            MakeHeader(SheetM);
            //
            m_initFlg = true;
        }

        public FarPoint.Win.Spread.FpSpread SpreadM { get; set; }
        private SheetView SheetM { get; set; }

        /// <summary>
        /// Row index of the chosen pattern, clamped into 0..5. For example, assigning 9 stores 5
        /// and copies entry 5 of each array into the public fields; the load position is not
        /// copied.
        /// </summary>
        public int SelectNo
        {
            get { return m_SelectNo; }
            set
            {
                m_SelectNo = value;
                if (m_SelectNo < 0) { m_SelectNo = 0; }
                if (m_SelectNo >= 6) { m_SelectNo = 5; }
                //
                柵高 = ModelFence.柵高群[m_SelectNo];
                根入長 = ModelFence.根入長群[m_SelectNo];
                支柱 = ModelFence.支柱群[m_SelectNo];
            }
        }
        /// <summary>
        /// Stays -1, which keeps OK disabled, until a row is entered or UpdateForm recognises the
        /// fields as a pattern.
        /// </summary>
        int m_SelectNo = -1;

        /// <summary>
        /// The caller reads these after OK. They start at a large negative number and an empty post
        /// until SelectNo assigns them.
        /// </summary>
        public double 柵高 = -1.71e+308;
        public double 根入長 = -1.71e+308;
        public string 支柱 = string.Empty;

        private void FmStdFence_Shown(object sender, EventArgs e)
        {
            FmStdFence_Resize(sender, e);
            UpdateForm();
        }

        private void FmStdFence_Resize(object sender, EventArgs e)
        {

            if (!m_initFlg) { return; }
            // Docks the panel across the bottom edge and right-aligns Cancel, with OK to its left,
            // using AppConst.UiSpaceInterButton as the gap.
            panelBottom.Left = 0;
            panelBottom.Top = ClientSize.Height - panelBottom.Height;
            panelBottom.Width = ClientSize.Width;
            //
            buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
            buttonOk.Left = buttonCancel.Left - buttonOk.Width - AppConst.UiSpaceInterButton;
        }


        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void fpSpreadM_Enter(object sender, EventArgs e)
        {
            SpreadM.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
        }

        private void fpSpreadM_Leave(object sender, EventArgs e)
        {
            SpreadM.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
        }

        private void fpSpreadM_EnterCell(object sender, FarPoint.Win.Spread.EnterCellEventArgs e)
        {
            var activeCell = SheetM.ActiveCell;
            if (activeCell == null) { return; }
            int r = activeCell.Row.Index;
            // Only rows 0 to 5 change the selection; entering any other cell does nothing.
            if(0 <= r && r < 6)
            {
                SelectNo = r;
                UpdateForm();
            }
        }


        /// <summary>
        /// Header double-clicks are ignored; any other double-click confirms like the OK button.
        /// </summary>
        private void fpSpreadM_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            if (e.ColumnHeader) { return; }
            buttonOk_Click(sender, e);
        }

        private void UpdateForm()
        {
            // Derives the pattern from the current field values without the load position, so the
            // highlight follows the fields rather than the last row clicked.
            EfencePattern pattern = ModelFence.CnvFencePatternWithoutH2(
                柵高, 根入長, 支柱);

            // Only results below 6 are used as a row index. Assigning SelectNo here reloads the
            // three fields from that row.
            if ((int)pattern < 6)
            {
                SelectNo = (int)pattern;
            }

            // Stays disabled while SelectNo is still -1, meaning no row has been entered and no
            // pattern was recognised.
            buttonOk.Enabled = SelectNo >= 0;
            for (int i = 0; i < 6; i++)
            {
                // Colours every column of the selected row with the selection colour and the other
                // five rows with the normal colour.
                bool selF = i == SelectNo;
                for (int j = C柵高; j < C列数; j++)
                {
                    SheetM.Cells[i, j].BackColor = selF ? AppConst.ColorCellBackSelect : AppConst.ColorCellBackDecision;
                }
            }
        }

        private void MakeHeader(FarPoint.Win.Spread.SheetView sheet)
        {
            //列ヘッダつくり
            int c = C柵高;

            sheet.ColumnHeader.Columns[c].Width = 80;
            sheet.ColumnHeader.Cells[0, c].Value = "柵高(m)";
            sheet.Columns[c].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            sheet.Columns[c].CellType = new FarPoint.Win.Spread.CellType.NumberCellType();
            UiUtil.SetColumnRange(sheet.Columns[c], PmFence.h);
            //
            c = C作用;
            sheet.ColumnHeader.Columns[c].Width = 130;
            sheet.ColumnHeader.Cells[0, c].Value = "落石荷重の作用位置(m)";
            sheet.ColumnHeader.Cells[0, c].Font = AppConst.SpreadHeaderFontVerySmall;
            sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
            sheet.Columns[c].CellType = new NumberCellType();
            UiUtil.SetColumnRange(sheet.Columns[c], PmFence.h2);
            //
            c = C根入長;
            sheet.ColumnHeader.Columns[c].Width = 140;
            sheet.ColumnHeader.Cells[0, c].Value = "防護柵根入長(m)";
            sheet.Columns[c].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            sheet.Columns[c].CellType = new FarPoint.Win.Spread.CellType.NumberCellType();
            UiUtil.SetColumnRange(sheet.Columns[c], PmFence.d);
            //
            c = C支柱;
            sheet.ColumnHeader.Columns[c].Width = 180;
            sheet.ColumnHeader.Cells[0, c].Value = "支柱";
            sheet.Columns[c].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            sheet.Columns[c].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            //
            // パターン別
            for (int r = 0; r < 6; r++)
            {
                // Row r shows entry r of each ModelFence array, the same index SelectNo reads
                // back, so the arrays and the row order must stay aligned.
                sheet.Cells[r, C柵高].Value = ModelFence.柵高群[r];
                sheet.Cells[r, C作用].Value = ModelFence.作用位置群[r];
                sheet.Cells[r, C根入長].Value = ModelFence.根入長群[r];
                sheet.Cells[r, C支柱].Value = ModelFence.支柱群[r];
            }
        }

    }
}
