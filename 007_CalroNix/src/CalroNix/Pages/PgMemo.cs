/*
 * Shows a work-memo page for the active case of a project: a free-text memo for the case, a sheet
 * listing the case's counters, and a memo box for the counter selected in that sheet. DataToUi
 * fills all three from the model, and UiToData writes both memo texts back. Entering a different
 * sheet row saves the current texts, moves the selection, redraws and asks the main form to update
 * its flow chart. Counter slot 0 is never shown, so sheet row r holds counter r+1 and
 * SelectedIndex 0 means nothing is selected. Resizing stretches the two memo boxes only after the
 * constructor has finished.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using ElroRex;
using CalroNix.Forms;
using System;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace CalroNix.Pages
{
    /// <summary>
    /// Memoページ
    /// </summary>
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public partial class PgMemo : DockContent, IPage
    {
        #region プロパティ

        /// <summary>
        /// Model whose active case supplies the memos and counters; DataToUi reads the active
        /// case's Memo without a null check, so a case must be active before it runs.
        /// </summary>
        public Project Project { get; set; }

        /// <summary>
        /// Main form, used for the guide-string setting and to refresh the flow chart after the
        /// selection changes.
        /// </summary>
        public FmMain MainForm { get; set; }

        public FpSpread SpreadC { get; set; }

        /// <summary>
        /// Active sheet of SpreadC, captured in the constructor; every row and cell write in this
        /// class goes through it.
        /// </summary>
        private SheetView SheetC { get; set; }

        #endregion

        /// <summary>
        /// 対策工のカラム（番号）
        /// </summary>
        private const int C対策工No = 0;

        /// <summary>
        /// 対策工のカラム（ID）
        /// </summary>
        private const int C対策工Id = 1;

        /// <summary>
        /// 対策工のカラム（工種）
        /// </summary>
        private const int C工種 = 2;

        /// <summary>
        /// 対策工のカラム（コメント）
        /// </summary>
        private const int Cコメント = 3;

        /// <summary>
        /// 対策工のカラム（列数）
        /// </summary>
        private const int C列数 = 4;

        /// <summary>
        /// 初期化完了
        /// </summary>
        private bool m_initFlg;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="prj"></param>
        /// <param name="frm"></param>
        public PgMemo(Project prj, FmMain frm)
        {
            // プロジェクト
            InitializeComponent();
            this.Project = prj;
            this.MainForm = frm;

            // 対策工
            this.SpreadC = this.fpSpreadCounter;
            // The common spread setup runs first, so the settings below are applied after it.
            UiUtil.InitSpread(this.SpreadC);
            this.SheetC = this.SpreadC.ActiveSheet;
            this.SheetC.ColumnCount = C列数;
            // Sixteen rows is only the starting size; SetCounterSheet resets RowCount to the
            // counter count minus one on every DataToUi.
            this.SheetC.RowCount = 16;
            this.SpreadC.VerticalScrollBarPolicy = ScrollBarPolicy.Always;
            this.SpreadC.HorizontalScrollBarPolicy = ScrollBarPolicy.Always;
            this.SpreadC.AutoClipboard = true;
            this.SheetC.SelectionPolicy = SelectionPolicy.Range;
            // Column widths, titles and cell types are set here once; later redraws only change
            // rows and cell values.
            MakeCounterHeader(this.SheetC);

            // 初期化完了
            this.m_initFlg = true;
        }

        private void PgMemo_Shown(object sender, EventArgs e)
        {
            // Runs the layout once the page first appears, since a Resize that fired before
            // m_initFlg was set was ignored.
            PgMemo_Resize(sender, e);
        }
        private void PgMemo_Resize(object sender, EventArgs e)
        {
            // 初期化後
            if (this.m_initFlg == false)
            {
                // Resize can fire while InitializeComponent sets ClientSize, before the memo boxes
                // and flag are ready; layout waits for the constructor to finish.
                return;
            }

            // 作業メモ
            this.textBoxCsMemo.Width = base.ClientSize.Width - this.textBoxCsMemo.Left - AppConst.UiSpaceRight;

            // 対策工メモ
            this.textBoxCtrMemo.Width = base.ClientSize.Width - this.textBoxCtrMemo.Left - AppConst.UiSpaceRight;
            // Only the counter memo grows in height; the case memo keeps its designer height and
            // only widens.
            this.textBoxCtrMemo.Height = base.ClientSize.Height - this.textBoxCtrMemo.Top - AppConst.UiSpaceBottom;
        }

        private void fpSpreadCounter_Enter(object sender, EventArgs e)
        {
            // フォーカスON
            this.SpreadC.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
        }

        private void fpSpreadCounter_Leave(object sender, EventArgs e)
        {
            // フォーカスOFF
            this.SpreadC.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
        }

        private void fpSpreadCounter_EnterCell(object sender, EnterCellEventArgs e)
        {
            // Sheet rows are zero-based and counter indices start at 1, so row 0 maps to
            // SelectedIndex 1. Re-entering the selected row does nothing. Otherwise UiToData must
            // run before SelectedIndex changes, so the memo text goes to the counter that was
            // showing it rather than the new one.
            if (this.Project.Cases.ActiveCase.Counters.SelectedIndex == (e.Row + 1))
            {
                // 既に選択済みなら不要
                return;
            }

            // 現在の内容を反映
            UiToData();

            // 選択対策工を変更
            this.Project.Cases.ActiveCase.Counters.SelectedIndex = e.Row + 1;

            // 再描画
            DataToUi();

            // フローチャートに対策工を表示
            this.MainForm.UpdateFlowConter();
        }

        /// <summary>
        /// データからUIへの展開
        /// </summary>
        public void DataToUi()
        {
            // The help banner is shown only when the guide-string setting is on.
            this.labelHelp.Visible = this.MainForm.Setting.FlgGuideString;
            Case cs = this.Project.Cases.ActiveCase;

            // 対策工シート
            SetCounterSheet(cs.Counters);

            // メモ
            this.labelCsMemo.Text = "対策案メモ：" + cs.Memo;
            this.textBoxCsMemo.Text = cs.WorkNotes;
            // A valid selection lies strictly between 0 and Count; with Count 4 only 1, 2 and 3
            // pick a counter, and 0 means no selection.
            if ((this.Project.Cases.ActiveCase.Counters.SelectedIndex > 0) &&
                (this.Project.Cases.ActiveCase.Counters.SelectedIndex < this.Project.Cases.ActiveCase.Counters.Count))
            {
                // 選択あり
                Counter cou = this.Project.ActiveCase.Counters[this.Project.Cases.ActiveCase.Counters.SelectedIndex];
                this.textBoxCtrMemo.Text = cou.WorkNotes;
                // The counter memo can only be edited while the counter is in use.
                this.textBoxCtrMemo.Enabled = cou.FlgUse;
                this.labelCtrMemo.Text = "対策工メモ：" + cou.GetTypeName();
            }
            else
            {
                // 選択なし
                this.labelCtrMemo.Text = "対策工メモ";
                // With no selection the box is disabled and the label drops the type name.
                this.textBoxCtrMemo.Enabled = false;
            }
        }

        /// <summary>
        /// UIからデータへの展開
        /// </summary>
        /// <remarks>選択対策工の表示用に参照のため、現在の件数より大きい値を代入すると、不正参照を起こすので注意</remarks>
        public void UiToData()
        {
            // UI画面の更新
            Case cs = this.Project.Cases.ActiveCase;
            // Without an active case there is nothing to save into.
            if (cs == null)
            {
                // なし
                return;
            }

            // 更新
            cs.WorkNotes = this.textBoxCsMemo.Text;
            // The same range check as DataToUi keeps the index inside the list; the counter memo
            // is saved only for a valid selection.
            if ((this.Project.Cases.ActiveCase.Counters.SelectedIndex > 0) &&
                (this.Project.Cases.ActiveCase.Counters.SelectedIndex < this.Project.Cases.ActiveCase.Counters.Count))
            {
                // 選択あり
                this.Project.ActiveCase.Counters[this.Project.Cases.ActiveCase.Counters.SelectedIndex].WorkNotes = this.textBoxCtrMemo.Text;
            }
        }

        /// <summary>
        /// 対策工データをシートへ代入
        /// </summary>
        /// <param name="counters"></param>
        private void SetCounterSheet(CounterAry counters)
        {
            // A list of one or fewer entries holds at most the unused slot 0, so the sheet is
            // emptied.
            if ((counters == null) ||
                (counters.Count <= 1))
            {
                this.SheetC.RowCount = 0;
                return;
            }

            // 諸情報のセット
            this.SheetC.RowCount = counters.Count - 1;
            // With Count 4 the sheet has three rows, and counters 1, 2 and 3 go to rows 0, 1 and
            // 2.
            for (int cIdx = 1; cIdx < counters.Count; cIdx++)
            {
                SetCounterRow(cIdx, counters[cIdx]);
            }

            // 選択表示（先頭削除しているため１行ずらす）
            if (counters.SelectedIndex > 0)
            {
                // Selects the single cell in column 0 of the chosen row; SelectedIndex 2 selects
                // row 1.
                this.SheetC.Models.Selection.SetSelection(counters.SelectedIndex - 1, 0, 1, 1);
            }
        }

        /// <summary>
        /// 対策工データをシート行へ代入
        /// </summary>
        /// <param name="counterIdx"></param>
        /// <param name="counter"></param>
        private void SetCounterRow(int counterIdx, Counter counter)
        {
            // シートの行番号（先頭削除しているため１行ずらす）
            int row = counterIdx - 1;

            // 行設定
            Row dr = this.SheetC.Rows[row];

            // 無効色に設定
            if (counter == null)
            {
                // A null entry gets the out-of-range colour and cannot be focused; its cells are
                // not written.
                dr.BackColor = AppConst.ColorCellBackOutrange;
                dr.CanFocus = false;
                return;
            }
            // Focus is set back on explicitly, since the same row may have been disabled for a
            // null entry in an earlier call.
            dr.CanFocus = true;

            // mark highlights the selected counter's row; flg greys out the text of counters not
            // in use.
            bool mark = counterIdx == this.Project.Cases.ActiveCase.Counters.SelectedIndex;
            bool flg = counter.FlgUse;

            //        0    1     2     3
            //        No   Id    工種   Comment

            // No
            Cell cell;
            cell = this.SheetC.Cells[row, C対策工No];
            // The No column shows the counter index, which is one more than the sheet row.
            cell.Value = counterIdx;
            cell.BackColor = mark ? AppConst.ColorCellBackSelect : AppConst.ColorCellBackSelectable;
            cell.Locked = true;

            // Id
            cell = this.SheetC.Cells[row, C対策工Id];
            cell.Value = counter.Id;
            UiUtil.SetCellStat(cell, EcellStat.Lock);

            // 工種
            cell = this.SheetC.Cells[row, C工種];
            cell.Value = counter.GetTypeName();
            UiUtil.SetCellStat(cell, EcellStat.LockFocus);
            if (mark) cell.BackColor = AppConst.ColorCellBackSelect;
            cell.ForeColor = flg ? Color.Black : Color.LightGray;

            // Comment
            cell = this.SheetC.Cells[row, Cコメント];
            cell.Value = counter.Comment;
            UiUtil.SetCellStat(cell, EcellStat.LockFocus);
            if (mark) cell.BackColor = AppConst.ColorCellBackSelect;
            cell.ForeColor = flg ? Color.Black : Color.LightGray;
        }

        /// <summary>
        /// 対策工シート用のヘッダを作成
        /// </summary>
        /// <param name="sheet"></param>
        private void MakeCounterHeader(SheetView sheet)
        {
            int idx = 0;
            sheet.ColumnHeader.Columns[idx].Width = 35;
            sheet.ColumnHeader.Cells[0, idx].Value = "No";
            sheet.ColumnHeader.Cells[0, idx].Font = AppConst.SpreadHeaderFontSmall;
            // A whole-number type with minimum 1 fits the counter indices shown here, which start
            // at 1.
            sheet.Columns[idx].CellType = new FarPoint.Win.Spread.CellType.NumberCellType()
            {
                MinimumValue = 1,
                DecimalPlaces = 0
            };

            idx = 1;
            sheet.ColumnHeader.Columns[idx].Width = 65;
            sheet.ColumnHeader.Cells[0, idx].Value = "対策工ID";
            sheet.Columns[idx].CellType = new FarPoint.Win.Spread.CellType.NumberCellType()
            {
                MinimumValue = 0,
                DecimalPlaces = 0
            };
            // The ID column is shown only when AppConst.FlgDebug is set.
            sheet.Columns[idx].Visible = AppConst.FlgDebug;

            idx = 2;
            sheet.ColumnHeader.Columns[idx].Width = 240;
            sheet.ColumnHeader.Cells[0, idx].Value = "工種";
            sheet.Columns[idx].CellType = new FarPoint.Win.Spread.CellType.TextCellType();

            idx = 3;
            sheet.ColumnHeader.Columns[idx].Width = 100;
            // Column 3 holds each counter's Comment, titled as place or work section.
            sheet.ColumnHeader.Cells[0, idx].Value = "場所・工区など";
            sheet.ColumnHeader.Cells[0, idx].Font = AppConst.SpreadHeaderFontSmall;
            sheet.Columns[idx].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            return;
        }
    }
}
