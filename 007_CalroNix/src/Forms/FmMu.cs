/*
 * Shows a four-row table of slope classes A to D, each with a design friction coefficient, and
 * returns the one the user picks through Mu. The caller sets Mu before showing the dialog; on
 * Shown the value is mapped to a row, the layout is fitted and the rows are coloured. m_selectRow
 * is the state shared by the handlers: EnterCell moves it, and UpdateForm paints it and enables OK
 * only when it is 0 or more. The OK button, the Enter key and a double-click all go through
 * buttonOk_Click, which writes MU[m_selectRow] into Mu and closes with OK.
 */
using Symerix;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.Windows.Forms;
using ElroRex;

namespace CalroNix.Forms
{
    public partial class FmMu : Form
    {
        /// <summary>
        /// Stays false until the constructor has finished, so FmMu_Resize skips layout until the
        /// controls and sheet are set up.
        /// </summary>
        private bool m_initFlg;
        const int M区分 = 0;
        const int M落石特性 = 1;
        const int M設計μ = 2;
        const int M実験μ = 3;
        const int M列数 = 4;
        /// <summary>
        /// Indexed by the row constants MA to MD, so its order must match the rows and the values
        /// written into the design μ column in MakeHeader.
        /// </summary>
        static double[] MU = [0.05, 0.15, 0.25, 0.35];
        /// <summary>
        /// Holds the caller's starting value on entry and the chosen coefficient after OK;
        /// -1.71e+308 is what it gets when no row is selected.
        /// </summary>
        public double Mu { get; set; } = -1.71e+308;
        /// <summary>
        /// A value of -1 means no row is selected, which disables the OK button.
        /// </summary>
        int m_selectRow = -1;
        const int MA = 0;
        const int MB = 1;
        const int MC = 2;
        const int MD = 3;
        const int M行数 = 4;

        // diaLogに表示するシートビュー
        public FpSpread SpreadM { get; set; }
        FarPoint.Win.Spread.SheetView SheetM { get; set; }

        // コンストラクタ
        public FmMu()
        {
            InitializeComponent();
            this.SpreadM = this.fpSpreadMu;
            UiUtil.InitSpread(this.SpreadM);
            this.SheetM = this.SpreadM.ActiveSheet;
            // The counts come from the constants and must be set before MakeHeader, which writes
            // cells by those row and column indices.
            this.SheetM.ColumnCount = M列数;
            this.SheetM.RowCount = M行数;
            this.SpreadM.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Always;
            this.SpreadM.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Always;

            // ボタンのドロー
            this.SpreadM.ButtonDrawMode = FarPoint.Win.Spread.ButtonDrawModes.Always;

            // ヘッダシートを作成する
            this.MakeHeader(this.SheetM);
            this.m_initFlg = true;
        }

        /// <summary>
        /// Formが表示された時、イベントが発生します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FmMu_Shown(object sender, EventArgs e)
        {
            // 行選択を行う
            this.m_selectRow = this.ValueToRow(this.Mu);
            // レイアウト調整
            this.FmMu_Resize(sender, e);
            // フォーム更新
            this.UpdateForm();
        }
        /// <summary>
        /// Formのリサイズイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FmMu_Resize(object sender, EventArgs e)
        {
            if (this.m_initFlg == false) { return; }

            // ボタンの位置調整
            this.panelBottom.Left = 0;
            // With the designer's client size of 666 by 223 and a 40-pixel panel, the panel is
            // placed at top 183 and stretched to a width of 666.
            this.panelBottom.Top = this.ClientSize.Height - this.panelBottom.Height;
            this.panelBottom.Width = this.ClientSize.Width;
            // Buttons are placed right to left: Cancel first against the panel's right edge, then
            // OK to its left, each separated by the same spacing.
            this.buttonCancel.Left = this.panelBottom.Width - this.buttonCancel.Width - AppConst.UiSpaceInterButton;
            this.buttonOk.Left = this.buttonCancel.Left - this.buttonOk.Width - AppConst.UiSpaceInterButton;

            // シートの大きさ調整
            this.fpSpreadMu.Width = this.ClientSize.Width - this.fpSpreadMu.Left - AppConst.UiSpaceRight;
            // The sheet fills the space between its fixed top-left corner and the bottom panel,
            // leaving right and bottom margins.
            this.fpSpreadMu.Height = this.ClientSize.Height - this.fpSpreadMu.Top - this.panelBottom.Height - AppConst.UiSpaceBottom;
        }

        /// <summary>
        /// OKボタンを押し、キーで行を記憶する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOk_Click(object sender, System.EventArgs e)
        {
            // Called directly by the Enter key and double-click handlers as well, which skip the
            // button's Enabled state, so with no selection Mu gets -1.71e+308 and the dialog still
            // closes with OK.
            this.Mu = this.m_selectRow >= 0 ? this.RowToValue(this.m_selectRow) : -1.71e+308;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 表示セルをクリックしたら選択行を保存行に記憶
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpreadMu_EnterCell(object sender, FarPoint.Win.Spread.EnterCellEventArgs e)
        {
            int r = e.Row;
            // Ignores rows outside 0 to 3, so the stored selection always indexes MU.
            if (e.Row < 0 || e.Row >= M行数) { return; }
            this.m_selectRow = e.Row;
            // フォーム更新
            this.UpdateForm();
        }

        /// <summary>
        /// 表示セルでEnterが押されたらOKボタンをクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpreadMu_KeyDown(object sender, KeyEventArgs e)
        {
            var keyCode = e.KeyCode;
            switch (keyCode)
            {
                case Keys.Return:
                    this.buttonOk_Click(this, e);
                    break;
            }
        }

        /// <summary>
        /// 表示セルをダブルクリックしたら選択行を保存行に記憶
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpreadMu_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            this.buttonOk_Click(this, e);
        }
        
        #region ゼヒこの後に
        public int ValueToRow(double val)
        {
            // If the normalized value counts as null the method returns -1 (no selection);
            // otherwise it looks for an exact match in MU, so 0.25 gives row 2 while 0.2 gives -1.
            var v = PmEnergy.Mu.Normalize(val);
            if (VmD.IsNull(v)) { return -1; }
            for (int i = 0; i < MU.Length; i++)
            {
                if (val == MU[i]) { return i; }
            }
            return -1;
        }

        /// <summary>
        /// Indexes MU directly, so row must be between 0 and 3.
        /// </summary>
        public double RowToValue(int row)
        {
            return MU[row];
        }

        /// <summary>
        /// Label,テキストボックス等を更新する
        /// データ表示は持たない
        /// </summary>
        private void UpdateForm()
        {
            // 行色付け
            for (int r = 0; r < this.SheetM.Rows.Count; r++)
            {
                for (int c = 0; c < this.SheetM.Columns.Count; c++)
                {
                    var cell = SheetM.Cells[r, c];
                    if (c == 0)
                    {
                        // The selected row takes the highlight colour in every column; otherwise
                        // the first column uses the selectable colour and the rest the decision
                        // colour.
                        cell.BackColor = (r == m_selectRow) ? AppConst.ColorCellBackDoubleClick : AppConst.ColorCellBackSelectable;
                    }
                    else
                    {
                        cell.BackColor = (r == m_selectRow) ? AppConst.ColorCellBackDoubleClick : AppConst.ColorCellBackDecision;
                    }
                }
            }
            // OK stays disabled until a row is selected, whether through Mu on Shown or through
            // EnterCell.
            buttonOk.Enabled = m_selectRow >= 0;
        }

        /// <summary>
        /// ヘッダシートを作成する
        /// </summary>
        /// <param name="sheet"></param>
        private void MakeHeader(FarPoint.Win.Spread.SheetView sheet)
        {
            int c = M区分;
            // A
            c = M区分;
            sheet.ColumnHeader.Columns[c].Width = 40;
            sheet.ColumnHeader.Cells[0, c].Value = "区分";
            sheet.Columns[c].CellType = new TextCellType();
            sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
            sheet.Cells[MA, c].Value = "Ａ";
            sheet.Cells[MB, c].Value = "Ｂ";
            sheet.Cells[MC, c].Value = "Ｃ";
            sheet.Cells[MD, c].Value = "Ｄ";

            // B
            c = M落石特性;
            sheet.ColumnHeader.Columns[c].Width = 270;
            sheet.ColumnHeader.Cells[0, c].Value = "落石および斜面の特性";
            sheet.Columns[c].CellType = new TextCellType { WordWrap = true };
            sheet.Cells[MA, c].Value = "硬岩,丸状：凹凸小,立木なし";
            sheet.Cells[MB, c].Value = "軟岩,丸状～角状：凹凸中～大,立木なし";
            sheet.Cells[MC, c].Value = "土砂・崖錐,丸状～角状：凹凸小～中,立木なし";
            // Rows C and D get a height of 40 because their longer text wraps onto two lines in
            // this column.
            sheet.SetRowHeight(MC, 40);
            sheet.Cells[MD, c].Value = "崖錐・巨礫まじり崖錐,角状：凹凸中～大,立木なし～あり";
            sheet.SetRowHeight(MD, 40);

            // C
            c = M設計μ;
            sheet.ColumnHeader.Columns[c].Width = 130;
            sheet.ColumnHeader.Cells[0, c].Value = "設計に用いるμ";
            sheet.Columns[c].CellType = new TextCellType();
            sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
            // These texts must agree with the MU array, since the value returned comes from MU,
            // not from this cell.
            sheet.Cells[MA, c].Value = "0.05";
            sheet.Cells[MB, c].Value = "0.15";
            sheet.Cells[MC, c].Value = "0.25";
            sheet.Cells[MD, c].Value = "0.35";

            // D
            c = M実験μ;
            sheet.ColumnHeader.Columns[c].Width = 200;
            sheet.ColumnHeader.Cells[0, c].Value = "実験から得られるμの範囲";
            sheet.Columns[c].CellType = new TextCellType();
            sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
            sheet.Cells[MA, c].Value = "0～0.1";
            sheet.Cells[MB, c].Value = "0.11～0.2";
            sheet.Cells[MC, c].Value = "0.21～0.3";
            sheet.Cells[MD, c].Value = "0.31～";

            for (int r = 0; r < sheet.Rows.Count; r++)
            {
                // With four rows and four columns, this marks each of the four columns locked.
                sheet.Columns[r].Locked = true;
            }
        }
        #endregion
    }
}
