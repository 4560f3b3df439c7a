/*
 * Shows a fixed three-row reference table of shear resistance angles by backfill type and returns
 * the chosen angle through the public Fai field. The constructor builds the sheet, and after that
 * all display state comes from Fai: EnterCell writes Fai from the entered row, and UpdateForm maps
 * Fai back to a row through GetRow to highlight it and to enable or disable OK. Shown and Resize
 * both lay out the bottom buttons and then call UpdateForm, so the highlight matches any Fai the
 * caller set before showing the form.
 */
using FarPoint.Win.Spread;

namespace CalroNix.Forms
{
    /// <summary>
    /// せん断抵抗角φの参考値(Form)。
    /// 裏込め土・盛土の種類に対して、せん断抵抗角φが示されている。
    /// </summary>
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public partial class FmFaiS : Form
    {
        /// <summary>
        /// Spread IF
        /// </summary>
        public FpSpread SpreadF { get; set; }

        /// <summary>
        /// シート
        /// </summary>
        private SheetView SheetF { get; set; }

        /// <summary>
        /// φ(参考値)
        /// </summary>
        public double Fai = 35;

        /// <summary>
        /// 列
        /// </summary>
        private const int C種類 = 0;
        private const int Cφ = 1;
        private const int CＣ = 2;
        /// <summary>
        /// Evaluates to 0 + 1 + 2 = 3, the column count the sheet is given.
        /// </summary>
        private const int C列数 = C種類 + Cφ + CＣ;

        /// <summary>
        /// 行
        /// </summary>
        private const int R礫質土 = 0;
        private const int R砂質土 = 1;
        private const int R粘性土 = 2;
        /// <summary>
        /// Evaluates to 0 + 1 + 2 = 3, matching the three soil rows.
        /// </summary>
        private const int R行数 = R礫質土 + R砂質土 + R粘性土;

        /// <summary>
        /// 初期化フラグ
        /// </summary>
        private bool m_initFlg = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FmFaiS()
        {
            InitializeComponent();

            // spread
            SpreadF = fpSpread;
            UiUtil.InitSpread(SpreadF);
            SheetF = SpreadF.ActiveSheet;
            SheetF.ColumnCount = C列数;
            SheetF.RowCount = R行数;
            SheetF.ColumnHeader.RowCount = 1;
            SpreadF.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
            SpreadF.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
            SpreadF.Width = 382;
            SpreadF.Height = 85;
            MakeHeader(SheetF);

            // UpdateForm reads SheetF and its rows, which exist only from this point on, so any
            // Resize that fires earlier returns at the guard.
            m_initFlg = true;
        }

        /// <summary>
        /// 起動時
        /// </summary>
        private void FmFaiS_Shown(object sender, EventArgs e)
        {
            // Runs the layout and highlight pass once the form has its final client size.
            FmFaiS_Resize(sender, e);
        }

        /// <summary>
        /// サイズ変更時
        /// </summary>
        private void FmFaiS_Resize(object sender, EventArgs e)
        {
            if (!m_initFlg) return;
            panelBottom.Left = 0;
            // Pins the button strip to the bottom edge at full width. The buttons are then
            // right-aligned inside it: at width 404 with 96-wide buttons, Cancel sits at 404 − 96
            // − gap, and OK sits a further 96 + gap to its left.
            panelBottom.Top = ClientSize.Height - panelBottom.Height;
            panelBottom.Width = ClientSize.Width;
            buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
            buttonOk.Left = buttonCancel.Left - buttonOk.Width - AppConst.UiSpaceInterButton;

            UpdateForm();
        }

        //--------------------------------------------------
        // 各種コントロール
        //--------------------------------------------------

        /// <summary>
        /// Buttonクリック
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Fai is not restored here, so a row entered before cancelling stays in Fai.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Buttonクリック
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;

        }

        /// <summary>
        /// fpSpreadフォーカスあり
        /// </summary>
        private void fpSpread_Enter(object sender, EventArgs e)
        {
            SpreadF.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
        }

        /// <summary>
        /// fpSpreadフォーカスなし
        /// </summary>
        private void fpSpread_Leave(object sender, EventArgs e)
        {
            SpreadF.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
        }

        /// <summary>
        /// fpSpread上でのセルが切り替わったときに発生する。
        /// </summary>
        private void fpSpread_EnterCell(object sender, FarPoint.Win.Spread.EnterCellEventArgs e)
        {
            int r = e.Row;
            int c = e.Column;
            // Any column of a row selects that row, so clicking the name, φ or c cell all give the
            // same value. The bounds checks skip header or out-of-range positions.
            if (r < 0 || r >= R行数) return;
            if (c < 0 || c >= C列数) return;

            double v = 0;

            // These numbers must stay in step with the values GetRow tests and with the degree
            // texts written in MakeHeader, or the highlight and OK state will not follow the
            // selection.
            switch (r)
            {
                case R礫質土:
                    v = 35.0;
                    break;
                case R砂質土:
                    v = 30.0;
                    break;
                case R粘性土:
                    v = 25.0;
                    break;
            }

            Fai = v;

            UpdateForm();
        }

        /// <summary>
        /// fpSpread内のダブルクリック時
        /// </summary>
        private void fpSpread_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // Double-click accepts only when UpdateForm has enabled OK, that is, when Fai matches
            // a table row.
            if (!buttonOk.Enabled) return;
            buttonOk_Click(sender, e);
        }

        //--------------------------------------------------
        // 画面更新
        //--------------------------------------------------

        /// <summary>
        /// Fai -> 行
        /// </summary>
        private int GetRow()
        {
            // The exact double comparisons work because Fai is set from these same literals. Any
            // other value, such as 32 from a caller, gives -1.
            if (Fai == 35) return R礫質土;
            if (Fai == 30) return R砂質土;
            if (Fai == 25) return R粘性土;
            return -1;
        }

        /// <summary>
        /// 画面更新
        /// </summary>
        private void UpdateForm()
        {
            int r = GetRow();
            switch (r)
            {
                case R礫質土:
                    UiUtil.SetCellStat(SheetF.Rows[R礫質土], EcellStat.Selected);
                    UiUtil.SetCellStat(SheetF.Rows[R砂質土], EcellStat.Selectable);
                    UiUtil.SetCellStat(SheetF.Rows[R粘性土], EcellStat.Selectable);
                    buttonOk.Enabled = true;
                    break;
                case R砂質土:
                    UiUtil.SetCellStat(SheetF.Rows[R礫質土], EcellStat.Selectable);
                    UiUtil.SetCellStat(SheetF.Rows[R砂質土], EcellStat.Selected);
                    UiUtil.SetCellStat(SheetF.Rows[R粘性土], EcellStat.Selectable);
                    buttonOk.Enabled = true;
                    break;
                case R粘性土:
                    UiUtil.SetCellStat(SheetF.Rows[R礫質土], EcellStat.Selectable);
                    UiUtil.SetCellStat(SheetF.Rows[R砂質土], EcellStat.Selectable);
                    UiUtil.SetCellStat(SheetF.Rows[R粘性土], EcellStat.Selected);
                    buttonOk.Enabled = true;
                    break;
                // A Fai that matches no row leaves every row selectable and disables OK, so the
                // dialog cannot be accepted with a value outside the table.
                default:
                    UiUtil.SetCellStat(SheetF.Rows[R礫質土], EcellStat.Selectable);
                    UiUtil.SetCellStat(SheetF.Rows[R砂質土], EcellStat.Selectable);
                    UiUtil.SetCellStat(SheetF.Rows[R粘性土], EcellStat.Selectable);
                    buttonOk.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// ヘッダ作成
        /// </summary>
        private void MakeHeader(SheetView sheet)
        {
            int c = C種類;
            sheet.ColumnHeader.Columns[c].Width = 140;
            sheet.ColumnHeader.Cells[0, c].Value = "裏込め土・盛土の種類";
            sheet.ColumnHeader.Cells[0, c].Font = AppConst.SpreadHeaderFontSmall;
            sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Left;
            sheet.Cells[R礫質土, c].Value = "礫質土";
            sheet.Cells[R砂質土, c].Value = "砂質土";
            sheet.Cells[R粘性土, c].Value = "粘性土(WL<50%)";
            c = Cφ;
            sheet.ColumnHeader.Columns[c].Width = 120;
            sheet.ColumnHeader.Cells[0, c].Value = "せん断抵抗角(φ)";
            sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
            // These strings are for display only; the value returned in Fai comes from the switch
            // in fpSpread_EnterCell.
            sheet.Cells[R礫質土, c].Value = "35°";
            sheet.Cells[R砂質土, c].Value = "30°";
            sheet.Cells[R粘性土, c].Value = "25°";
            c = CＣ;
            sheet.ColumnHeader.Columns[c].Width = 120;
            sheet.ColumnHeader.Cells[0, c].Value = "粘着力(c)";
            sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
            sheet.Cells[R礫質土, c].Value = "－";
            sheet.Cells[R砂質土, c].Value = "－";
            sheet.Cells[R粘性土, c].Value = "－";
        }
    }
}
