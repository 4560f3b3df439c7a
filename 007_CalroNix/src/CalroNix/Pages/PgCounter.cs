/*
 * Runs one docked page where the user puts together a countermeasure plan for the active case. The
 * upper grid lists the case's works, and the lower grid lists the blocks with one checkbox column
 * per work. DataToUi fills both grids from Project. UiToData, GetCounterSheet and GetStoneSheet
 * read edits back, and most handlers read first, change the model, then redraw. Counter index 0
 * owns the 対策不要 checkbox column, has no row in the upper grid, and cannot be selected from the
 * headers, deleted or moved. The page also opens calculation books, and two timers drive a warning
 * blink and a one-shot refresh form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using ElroRex;
using ElroRex.Estimate;
using CalroNix.Forms;
using Symerix.App;
using Symerix.Html;
using WeifenLuo.WinFormsUI.Docking;
using FarPoint.Win;


namespace CalroNix.Pages
{
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public partial class PgCounter : DockContent, IPage
    {
        #region 定数
        /// <summary>
        /// Column indexes of the upper grid. The work at index i in Counters sits in row i - 1,
        /// because index 0 is not shown. C列数 is the column count the constructor gives the sheet.
        /// </summary>
        private const int C対策工No = 0;
        private const int C対策工Id = 1;
        private const int C分類 = 2;
        private const int C工種 = 3;
        private const int C計算結果 = 4;
        private const int C金額 = 5;
        private const int C日数 = 6;
        private const int C岩数 = 7;
        private const int C採用 = 8;
        private const int Cコメント = 9;
        private const int C列数 = 10;

        /// <summary>
        /// Column indexes of the lower grid. Columns 0 to 14 describe the block, S対策不要 (15) holds
        /// counter 0's checkbox, and counter j's checkbox is column 15 + j. S対策開始 (16) is also the
        /// frozen column count and the cap on entries in Counters, which matches the 16 checkbox
        /// columns 15 to 30.
        /// </summary>
        private const int S岩塊行 = 0;
        private const int S岩塊ID = 1;
        private const int S岩塊番号 = 2;
        private const int S形態 = 3;
        private const int S安定度 = 4;
        private const int S安定度色 = 5;
        private const int S幅 = 6;
        private const int S高 = 7;
        private const int S奥 = 8;
        private const int S標高 = 9;
        private const int S重量 = 10;
        private const int S道路面 = 11;
        private const int S落石 = 12;
        private const int Sエ重印 = 13;
        private const int S対策 = 14;
        private const int S対策不要 = 15;
        private const int S対策開始 = 16;
        #endregion

        /// <summary>
        /// Set at the end of the constructor. Until then PgCounter_Resize returns early, since
        /// Resize can fire while SpreadC and SpreadS are still unassigned.
        /// </summary>
        private bool m_initFlg;
        /// <summary>
        /// Number of block rows in the lower grid. In the shown code it is assigned only in the
        /// constructor, from Project.Stones.Count. GetStoneSheet and SetStoneSheet both do nothing
        /// when it is zero or less.
        /// </summary>
        private int m_stoneNumber = -1;
        /// <summary>
        /// Block classification of the active work. SetStoneSheet caches it before its row loop,
        /// and SetStoneRow reads it for the EW max column. It is null when no work is active.
        /// </summary>
        private StoneClass m_stoneClass;
        /// <summary>
        /// Result of Project.CheckWarning at the last DataToUi. While it is true, timerWarning_Tick
        /// blinks and enables btnWarning.
        /// </summary>
        private bool m_flgWarning;
        /// <summary>
        /// Result of Project.CheckWarningFusetsk at the last DataToUi. While it is true,
        /// SetCounterRow paints the type text of ロープ伏工 rows red.
        /// </summary>
        private bool m_flgWarningFusetsk;
        /// <summary>
        /// Tick count for timerWarning_Tick. Only its parity and its value modulo 4 matter.
        /// </summary>
        private int m_timercount;

        public Project Project { get; set; }
        public FmMain MainForm { get; set; }
        /// <summary>
        /// SpreadC and SheetC are the upper grid of works, and SpreadS and SheetS the lower grid of
        /// blocks. The constructor binds them to the designer controls and their active sheets.
        /// </summary>
        public FpSpread SpreadC { get; set; }
        private SheetView SheetC { get; set; }
        public FpSpread SpreadS { get; set; }
        private SheetView SheetS { get; set; }

        /// <summary>
        /// Binds the grid properties to the designer's controls, sets up size, scrolling and
        /// headers for both grids, and records the block count that every later row loop uses.
        /// </summary>
        public PgCounter(Project prj, FmMain frm)
        {
            // This must run first, because it creates fpSpreadCounter and fpSpreadStone, which the
            // properties below alias.
            InitializeComponent();

            Project = prj;
            MainForm = frm;
            m_stoneNumber = Project.Stones.Count;

            // 対策工表示スプレッド初期化
            SpreadC = fpSpreadCounter;
            UiUtil.InitSpread(SpreadC);
            SheetC = SpreadC.ActiveSheet;
            SheetC.ColumnCount = C列数;
            // Temporary row count. SetCounterSheet later resizes it to Counters.Count - 1.
            SheetC.RowCount = S対策開始;
            SpreadC.VerticalScrollBarPolicy = ScrollBarPolicy.Always;
            SpreadC.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            SpreadC.AutoClipboard = true;
            SheetC.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Range;
            // Header text, widths and cell types are set once here. Only the second header row of
            // the lower grid changes later, in SetStoneSheet.
            MakeCounterHeader(SheetC);

            //対象岩塊表示スプレッド初期化
            SpreadS = fpSpreadStone;
            UiUtil.InitSpread(SpreadS);
            SheetS = SpreadS.ActiveSheet;
            SheetS.ColumnHeader.RowCount = 2;
            // 15 + 16 = 31 columns: 15 block columns, the 対策不要 column for counter 0, and 15
            // columns for counters 1 to 15.
            SheetS.ColumnCount = S対策不要 + S対策開始;
            // Freezes columns 0 to 15, up to and including 対策不要, so block data stays in view while
            // the work columns scroll sideways.
            SheetS.FrozenColumnCount = S対策開始;
            MakeStoneHeader(SheetS);

            // Focus drawing starts off. The Enter and Leave handlers switch it between Simple and
            // None.
            SpreadS.FocusRenderer = new SpreadForcusCustom(EspForcus.None);

            m_initFlg = true;
        }

        /// <summary>
        /// Lays the page out, selects work 1 when a real work exists and nothing is selected, and
        /// gives the selected work a current block if it has none. Only then does it do the first
        /// full redraw.
        /// </summary>
        private void PgCounter_Shown(object sender, EventArgs e)
        {
            PgCounter_Resize(sender, e);
            SelectInit();

            ElroRex.Counter counter = getSelectedCounter();
            if (counter != null && counter.StoneIds.Length > 0)
            {
                // Defaults the current block to the work's first target, so the book button and
                // row highlight in SetedStone have a block to show.
                if (Symerix.VmI.IsNull(counter.UiSelectedStoneId))
                {
                    counter.UiSelectedStoneId = counter.StoneIds[0];
                }
            }

            MainForm.UpdateFlowConter();
            DataToUi();
        }

        /// <summary>
        /// Keeps the upper grid at a fixed width, stretches the lower grid to the client area less
        /// the right and bottom margins, then lines three buttons up against the lower grid's right
        /// edge.
        /// </summary>
        private void PgCounter_Resize(object sender, EventArgs e)
        {
            if (!m_initFlg)
            {
                return;
            }

            SpreadC.Width = 872;
            // Width and height are taken from the grid's own Left and Top, so moving the grid in
            // the designer keeps the margins.
            SpreadS.Width = ClientSize.Width - SpreadS.Left - AppConst.UiSpaceRight;
            SpreadS.Height = ClientSize.Height - SpreadS.Top - AppConst.UiSpaceBottom;

            // Chained from right to left: btnWordSetting ends at SpreadS.Right, and buttonBook and
            // then btnCheck sit to its left with half a margin between each. If UiSpaceRight were
            // 10 and SpreadS.Right 1000, btnWordSetting (width 31) would start at 969 and
            // buttonBook (width 158) at 969 - 158 - 5 = 806.
            btnWordSetting.Left = SpreadS.Right - btnWordSetting.Width;
            buttonBook.Left = btnWordSetting.Left - buttonBook.Width - AppConst.UiSpaceRight / 2;
            btnCheck.Left = buttonBook.Left - btnCheck.Width - AppConst.UiSpaceRight / 2;
        }

        /// <summary>
        /// One-shot handler. It stops its own timer first, so each start from
        /// fpSpreadStone_ButtonClicked runs it once. It then shows an FmRefrese form and closes it
        /// after a one-millisecond sleep.
        /// </summary>
        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            timerRefresh.Stop();
            timerRefresh.Enabled = false;
            using (FmRefrese frm = new FmRefrese())
            {
                frm.Show();
                System.Threading.Thread.Sleep(1);
                frm.Close();
            }
        }

        //警告表示
        private void timerWarning_Tick(object sender, EventArgs e)
        {
            // The body acts only on even ticks. While a warning is pending, ticks that are
            // multiples of 4 set one colour and the other even ticks a second one. With the
            // designer's 300 ms interval, each colour therefore lasts 600 ms.
            if ((m_timercount % 2) == 0)
            {
                if (m_flgWarning)
                {
                    if ((m_timercount % 4) == 0)
                    {
                        btnWarning.BackColor = Color.FromArgb(250, 250, 250);
                    }
                    else
                    {
                        btnWarning.BackColor = Color.FromArgb(250, 220, 220);
                    }
                    btnWarning.Enabled = true;
                }
                else
                {
                    // With no warning the button returns to the page background colour and is
                    // disabled, so btnWarning_Click can run only while a warning is pending.
                    btnWarning.BackColor = Color.FromArgb(250, 250, 250);
                    btnWarning.Enabled = false;
                }
            }
            m_timercount++;
        }
        #region[対策工枠]

        /// <summary>
        /// Writes the plan name into the active case on every keystroke. A missing case or a
        /// negative ActiveIndex leaves the data unchanged. SetAnnSheet assigns textBoxName.Text,
        /// which also raises this handler and writes the same Memo back.
        /// </summary>
        private void textBoxName_TextChanged(object sender, EventArgs e)
        {
            if (Project.ActiveCase == null)
            {
                return;
            }

            int cidx = Project.Cases.ActiveIndex;
            if (cidx < 0)
            {
                return;
            }

            string name = textBoxName.Text;
            Project.Cases[cidx].Memo = name ?? string.Empty;
        }

        /// <summary>
        /// Repeats the write on leaving the box, then has the main form rebuild its tabs, which the
        /// per-keystroke handler does not do.
        /// </summary>
        private void textBoxName_Leave(object sender, EventArgs e)
        {
            textBoxName_TextChanged(sender, e);
            MainForm.UpdateTabs();
        }

        /// <summary>
        /// Opens the copy dialog with the active case as both source and target, then redraws
        /// whatever the dialog returned.
        /// </summary>
        private void btnCounterCopy_Click(object sender, EventArgs e)
        {
            using (FmCase frm = new FmCase(Project, EfmCaseMode.CounterCopy))
            {
                frm.IndexFm = Project.Cases.ActiveIndex;
                frm.IndexTo = Project.Cases.ActiveIndex;
                frm.ShowDialog();
                DataToUi();
            }
        }

        /// <summary>
        /// After confirmation, CostCreate rebuilds the active case's cost estimates. The redraw
        /// then refreshes the price column and labelPrice.
        /// </summary>
        private void btnCost_Click(object sender, EventArgs e)
        {
            ElroRex.Case c = Project.ActiveCase;
            if (c == null) { return; }

            var ret = MessageBox.Show(
                "本対策案に含まれる対策工の概算工事費を更新します。\n小計行までの手修正は破棄され、小計行以降の行は変更しません。\n更新を実行しますか?",
                "確認", MessageBoxButtons.OKCancel);
            if (ret != DialogResult.OK) { return; }

            c.CostCreate();
            DataToUi();
        }

        //データ・追加ボタンクリック
        private void buttonAddCounter_Click(object sender, EventArgs e)
        {
            // Allows at most 16 entries in Counters, counter 0 included, because the lower grid
            // has exactly 16 checkbox columns (15 to 30). DataToUi disables the button at the same
            // limit.
            if (Project.Cases.ActiveCase.Counters.Count >= 16)
            {
                return;
            }

            using (FmSelectCounter frm = new FmSelectCounter())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    if (frm.CounterType == ECounterType.掛工ボルト)
                    {
                        MessageBox.Show("ワイヤロープ掛工(ロックボルト)を選択しました。\n実際の施工では落石用アンカーを用いる事がほとんどです。\n工法選択画面の工法説明をご参照ください。", "情報", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }
                    // Pending grid values are stored in the model first, so they are not lost when
                    // the grids are next filled from the model.
                    UiToData();
                    Project.Cases.ActiveCase.Counters.AddNewCounter(frm.CounterType);
                    // The new work is appended, so selecting Count - 1 selects it.
                    Project.ActiveCase.Counters.SelectedIndex = Project.ActiveCase.Counters.Count - 1;
                    MainForm?.UpdateForm(false);
                }
            }
        }

        //データ・削除ボタンクリック
        private void buttonDeleteCounter_Click(object sender, EventArgs e)
        {
            if (Project.Cases.ActiveCase.Counters.Count <= 0)
            {
                return;
            }

            int sel = Project.Cases.ActiveCase.Counters.SelectedIndex;
            // A selection of 0 or below returns, so counter 0 can never be deleted, and neither
            // can anything when nothing is selected (-1). The number in the prompt equals the No
            // column, which shows the index itself.
            if (sel <= 0)
            {
                return;
            }
            Counter counter = Project.Cases.ActiveCase.Counters[sel];
            DialogResult ret = MessageBox.Show("No." + sel.ToString() + " " + counter.GetTypeName() + " を削除します。\nよろしいですか?", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (ret != DialogResult.Yes)
            {
                return;
            }

            UiToData();
            Project.Cases.ActiveCase.Counters.RemoveAt(sel);
            // The selection is cleared rather than moved to a neighbour. DataToUi then disables
            // Up, because that needs a selection above 1.
            Project.Cases.ActiveCase.Counters.SelectedIndex = -1;
            MainForm.UpdateForm(false);
        }

        //データ・上へボタンクリック
        private void buttonUp_Click(object sender, EventArgs e)
        {
            // Index 1 is the top work shown, so Up is refused at 1 or below. That keeps counter 0
            // in place and also covers no selection.
            if (Project.Cases.ActiveCase.Counters.SelectedIndex <= 1)
            {
                return;
            }
            UiToData();
            Project.Cases.ActiveCase.Counters.Up();
            DataToUi();
            MainForm.UpdateForm(false);
        }

        //データ・下へボタンクリック
        private void buttonDown_Click(object sender, EventArgs e)
        {
            // Refused when the selected work is already the last entry (Count - 1).
            if (Project.Cases.ActiveCase.Counters.SelectedIndex >= Project.Cases.ActiveCase.Counters.Count - 1)
            {
                return;
            }
            UiToData();
            Project.Cases.ActiveCase.Counters.Down();
            DataToUi();
            MainForm.UpdateForm(false);
        }

        //ワード出力ボタンクリック
        private void buttonBook_Click(object sender, EventArgs e)
        {
            dispCalcbook();
        }

        //ワード出力設定ボタンクリック
        private void btnWordSetting_Click(object sender, EventArgs e)
        {
            // Edits the project's book output options. The result is stored only when the dialog
            // returns OK.
            using (FmCalcbook frmBook = new FmCalcbook(Project.Setting.BookOption))
            {
                if (frmBook.ShowDialog() == DialogResult.OK)
                {
                    Project.Setting.BookOption = frmBook.BookOption;
                }
            }
        }

        //岩塊一括操作ボタンクリック
        private void btnCheck_Click(object sender, EventArgs e)
        {
            // Shows the bulk block-selection menu at the mouse position. Every item acts on
            // Project.ActiveCounter.
            contextMenu.Show(Cursor.Position);
        }

        //警告ボタンクリック
        private void btnWarning_Click(object sender, EventArgs e)
        {
            MessageBox.Show("ロープ伏工の工法が混在しています。\n同一現場内では統一するようにしてください。", "確認");
        }

        private void btnHelpAdd_Click(object sender, EventArgs e)
        {
            Help対策工追加();
        }
        #endregion
        #region[対策工スプレッド]

        /// <summary>
        /// Focus is drawn only while this grid has focus, and turned off when it leaves.
        /// </summary>
        private void fpSpreadCounter_Enter(object sender, EventArgs e)
        {
            SpreadC.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
        }
        private void fpSpreadCounter_Leave(object sender, EventArgs e)
        {
            SpreadC.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
        }

        //貼付イベント(貼付禁止)
        private void fpSpreadCounter_ClipboardPasting(object sender, ClipboardPastingEventArgs e)
        {
            // Setting Handled stops the grid pasting, and the message tells the user the table
            // takes no paste.
            e.Handled = true;
            MessageBox.Show("本表ではペーストは行えません", "確認");
        }
        private void fpSpreadCounter_ClipboardPasted(object sender, FarPoint.Win.Spread.ClipboardPastedEventArgs e)
        {
            // If a paste does complete, both grids are read back and redrawn so the model and the
            // display agree.
            UiToData();
            DataToUi();
        }

        //変更イベント
        private void fpSpreadCounter_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            // A typed change in the upper grid is read back for every work row (採用 and comment),
            // then the main form refreshes.
            GetCounterSheet(Project.Cases.ActiveCase.Counters);
            MainForm.UpdateForm(false);
        }
        //セル入力確定イベント
        private void fpSpreadCounter_EnterCell(object sender, FarPoint.Win.Spread.EnterCellEventArgs e)
        {
            // Row r of the upper grid is counter r + 1. A move within the selected work's row does
            // nothing.
            if (Project.Cases.ActiveCase.Counters.SelectedIndex == e.Row + 1)
            {
                return;
            }
            // Before the selection changes, the lower grid's checks are stored into every work.
            // The redraw then colours the lower grid for the new work.
            GetStoneSheet(Project.Cases.ActiveCase.Counters);
            Project.Cases.ActiveCase.Counters.SelectedIndex = e.Row + 1;
            DataToUi();
            MainForm.UpdateFlowConter();
        }

        private void fpSpreadCounter_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            // Runs for the 採用 checkbox. FlgUse is read back and everything is redrawn at once,
            // because it changes how SetStoneRow and SetedStone colour that work's column.
            Case c = Project.Cases.ActiveCase;
            if (c == null) { return; }

            GetCounterSheet(c.Counters);
            DataToUi();
        }

        //キー
        private void fpSpreadCounter_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Delete is swallowed, so cells cannot be cleared with that key.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        #endregion
        #region[岩塊テーブル]

        private void fpSpreadStone_Enter(object sender, EventArgs e)
        {
            SpreadS.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
        }
        private void fpSpreadStone_Leave(object sender, EventArgs e)
        {
            SpreadS.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
        }

        //貼付イベント(貼付禁止)
        private void fpSpreadStone_ClipboardPasting(object sender, ClipboardPastingEventArgs e)
        {
            e.Handled = true;
            MessageBox.Show("本表ではペーストは行えません", "確認");
        }
        private void fpSpreadStone_ClipboardPasted(object sender, FarPoint.Win.Spread.ClipboardPastedEventArgs e)
        {
            UiToData();
            DataToUi();
        }

        private void fpSpreadStone_EnterCell(object sender, FarPoint.Win.Spread.EnterCellEventArgs e)
        {
            // Moving the cursor in the lower grid makes that row's block the active work's current
            // block. Only colours and the book button are refreshed.
            selectStoneRow(e.Row);
        }

        //対策工列ヘッダクリック
        private void fpSpreadStone_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // Handles clicks on header cells only. Cells, the block columns and the 対策不要 column
            // (15) are all ignored.
            if (e.ColumnHeader == false)
            {
                return;
            }

            if (e.Column < S対策開始)
            {
                return;
            }

            // Only the second header row reacts, which carries the work number and name.
            if (e.Row == 1)
            {
                // Column 16 maps to counter 1, column 17 to counter 2, and so on: 17 - 16 + 1 = 2.
                int counterIdx = e.Column - S対策開始 + 1;

                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    //表示する対策工変更
                    UiToData();
                    // A left click stores both grids, then selects the clicked work.
                    Project.Cases.ActiveCase.Counters.SelectedIndex = counterIdx;
                    DataToUi();
                    MainForm.UpdateForm(false);
                }
                else if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    // Column 15 + SelectedIndex is the selected work's own column. A right click
                    // on another work's column selects that work, like a left click. A right click
                    // on the already selected work's column opens the bulk block-selection menu
                    // instead.
                    if (e.Column != S対策不要 + Project.ActiveCase.Counters.SelectedIndex)
                    {
                        UiToData();
                        Project.Cases.ActiveCase.Counters.SelectedIndex = counterIdx;
                        DataToUi();
                        MainForm.UpdateForm(false);
                    }
                    else
                    {
                        if (e.Column == S対策不要 + Project.ActiveCase.Counters.SelectedIndex)
                        {
                            contextMenu.Show(Cursor.Position);
                        }
                    }
                }
            }
        }

        //岩塊表きりかえイベント
        private void fpSpreadStone_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            // A checkbox in the lower grid was toggled. All checks are read back into every work,
            // the case runs StoneUpdate, and both grids are redrawn. The refresh timer then fires
            // once.
            GetStoneSheet(Project.Cases.ActiveCase.Counters);
            Project.ActiveCase.StoneUpdate(false);
            DataToUi();
            timerRefresh.Enabled = true;
            timerRefresh.Start();
        }
        //キー
        private void fpSpreadStone_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key press in the lower grid is marked handled, so checks change only by mouse.
            e.Handled = true;
        }


        #endregion
        #region[岩塊テーブルコンテキスト]

        private void menuAllOn_Click(object sender, EventArgs e)
        {
            Counter counter = Project.ActiveCounter;
            if (counter == null)
            {
                return;
            }
            // Targets are replaced by every block in Project.Stones. ClearTarget follows the list
            // change here, as in the other menu handlers.
            counter.StoneIds.Clear();
            counter.ClearTarget();
            foreach (Stone stone in Project.Stones)
            {
                counter.StoneIds.AddId(stone.Id);
            }
            // After changing targets, each menu handler calls StoneUpdate on the case and then
            // redraws, the same order as the checkbox handler.
            Project.ActiveCase.StoneUpdate(false);
            DataToUi();
        }

        private void menuAllOff_Click(object sender, EventArgs e)
        {
            Counter counter = Project.ActiveCounter;
            if (counter == null)
            {
                return;
            }
            counter.StoneIds.Clear();
            counter.ClearTarget();
            Project.ActiveCase.StoneUpdate(false);
            DataToUi();
        }

        //OK以外の選択解除
        private void OK以外の岩塊選択をはずすToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Counter counter = Project.ActiveCounter;
            if (counter == null)
            {
                return;
            }

            // Keeps only the ids this work judges Good, in their existing order. Impossible,
            // NoGood, Unnecessary and any other value are dropped. Example: targets 3, 5 and 8
            // where only 5 is Good leave just 5.
            List<int> ids = new List<int>();
            for (int i = 0; i < counter.StoneIds.Length; i++)
            {
                int id = counter.StoneIds[i];
                switch (counter.JudgeStone(id))
                {
                    case EJudge.Impossible:
                    case EJudge.NoGood:
                    case EJudge.Unnecessary:
                    default:
                        continue;
                    case EJudge.Good:
                        break;
                }
                ids.Add(id);
            }

            counter.StoneIds.ReplaceId(ids);
            counter.ClearTarget();
            Project.ActiveCase.StoneUpdate(false);
            DataToUi();
        }

        //未対策の選択
        private void 未対策の岩塊を選択ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //選択中の対策工を取得
            Counter counter = Project.ActiveCounter;
            if (counter == null)
            {
                return;
            }

            // Uses the case-wide judgement of all works together, not the active work's own. Each
            // block judged Impossible or NoGood is added to the active work, and existing targets
            // are kept. Only the first m_stoneNumber blocks are checked.
            CounterAry counters = Project.Cases.ActiveCase.Counters;
            for (int i = 0; i < m_stoneNumber; i++)
            {
                Stone stone = Project.Stones[i];
                switch (counters.JudgeByStoneId(stone.Id))
                {
                    case EJudge.Unnecessary:
                    case EJudge.Good:
                        continue;

                    case EJudge.Impossible:
                    case EJudge.NoGood:
                        {
                            counter.StoneIds.AddId(stone.Id);
                        }
                        break;
                }
            }
            counter.ClearTarget();
            Project.ActiveCase.StoneUpdate(false);
            DataToUi();
        }



        private void 対策不要の岩塊を解除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Case c = Project.ActiveCase;
            if (c == null) { return; }

            // Counter 0 holds the 対策不要 marks, since it owns that checkbox column. CCans are the
            // case's 除去工 works.
            Counter CAll = c.Counters[0];
            List<Counter> CCans = c.GetCounters(ECounterType.除去工);
            Counter CActive = Project.ActiveCounter;
            if (CActive == null)
            {
                return;
            }

            // A target stays only if counter 0 does not mark it and, when the active work is not
            // itself a 除去工, no adopted 除去工 targets it. Example: targets 2, 4 and 7, with 4 marked
            // in counter 0 and 7 targeted by an adopted 除去工, leave only 2. If the active work were
            // a 除去工, 7 would stay.
            List<int> ids = new List<int>();
            for (int i = 0; i < CActive.StoneIds.Length; i++)
            {
                int id = CActive.StoneIds[i];
                bool flgClear = true;
                if (CAll.StoneIds.IsTaget(id))
                {
                    flgClear = false;
                }
                if (CActive.Type != ECounterType.除去工)
                {
                    if (flgClear)
                    {
                        foreach (Counter count in CCans)
                        {
                            if (count.FlgUse && count.StoneIds.IsTaget(id))
                            {
                                flgClear = false;
                                break;
                            }
                        }
                    }
                }
                if (flgClear)
                {
                    ids.Add(id);
                }
            }
            CActive.StoneIds.ReplaceId(ids);
            CActive.ClearTarget();
            Project.ActiveCase.StoneUpdate(false);
            DataToUi();
        }
        #endregion
        #region[計算書コンテキスト]

        private void ToolMenu選択岩塊_Click(object sender, EventArgs e)
        {
            // Both book menu items and the book button share dispCalcbook. Which book comes out
            // depends on IsCalcbookAble for the current block.
            dispCalcbook();
        }

        private void 計算書ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dispCalcbook();
        }

        private void ToolMenuI最大落石エネルギ_Click(object sender, EventArgs e)
        {
            //選択中の対策工を取得
            Counter counter = Project.ActiveCase.Counters.ActiveCounter;
            if (counter == null)
            {
                return;
            }

            // The active work's block with the largest falling energy. A negative id means none
            // could be found.
            int stoneid = counter.StoneIdMaxEnergy;
            if (stoneid < 0)
            {
                MessageBox.Show("落石エネルギーが求まりません", "確認");
                return;
            }

            // That block's row becomes current first, so dispCalcbook uses it as the work's
            // current block.
            int row = rowFromStoneId(stoneid);
            selectStoneRow(row);
            dispCalcbook();
        }

        private void 出力設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same options dialog as btnWordSetting_Click, opened from the book menu.
            using (FmCalcbook frmBook = new FmCalcbook(Project.Setting.BookOption))
            {
                if (frmBook.ShowDialog() == DialogResult.OK)
                {
                    Project.Setting.BookOption = frmBook.BookOption;
                }
            }
        }
        #endregion

        #region[イベント以外]

        //--------------------------------------
        //データ→画面
        //---------------------------------------
        public void DataToUi()
        {
            // Full redraw from the model. Warnings are checked first, because SetCounterRow reads
            // m_flgWarningFusetsk.
            if (Project == null)
            {
                return;
            }

            m_flgWarning = Project.CheckWarning();
            m_flgWarningFusetsk = Project.CheckWarningFusetsk();

            label注意.Visible = false;
            // A Count of 1 means only counter 0 exists, so the user is prompted to add a work.
            if (Project.Cases.ActiveCase.Counters.Count <= 1)
            {
                label注意.Visible = true;
            }
            labelHelp2.Visible = MainForm.Setting.FlgGuideString;
            // The block-check hint needs blocks to exist. labelNoStone instead needs none, plus
            // checkDispMessage.
            labelHelp3.Visible = MainForm.Setting.FlgGuideString && Project.Stones.Count > 0;
            labelNoStone.Visible = checkDispMessage() && (!(Project.Stones.Count > 0));

            Case c = Project.Cases.ActiveCase;
            SetAnnSheet();
            SetCounterSheet(c.Counters);
            // SetStoneSheet must run before SetedStone, which repaints the colours it set and adds
            // the current-block highlight.
            SetStoneSheet(c.Counters);

            btnCounterCopy.Enabled = (c.Counters.Count > 1);
            // Add is enabled below 16 entries, matching the guard in buttonAddCounter_Click.
            buttonAddCounter.Enabled = (c.Counters.Count < S対策開始);
            buttonDeleteCounter.Enabled = (c.Counters.Count > 1);
            // Up needs a selection of 2 or more, and Down a selection before the last entry,
            // matching the guards in their handlers.
            buttonUp.Enabled = (c.Counters.SelectedIndex > 1);
            buttonDown.Enabled = (c.Counters.SelectedIndex < Project.Cases.ActiveCase.Counters.Count - 1);

            // Cost update and book settings need at least one real work beyond counter 0.
            btnCost.Enabled = c.Counters.Count > 1;
            btnWordSetting.Enabled = c.Counters.Count > 1;

            SetedStone(c.Counters);

            Counter counter = Project.ActiveCounter;
            if ((counter != null) && (counter.Type != ECounterType.無視))
            {
                // Example: selected work 3 gives "3." followed by TypeNameShortWithComment(8) of
                // that work.
                string addstr = Project.ActiveCase.Counters.SelectedIndex.ToString() + "." + counter.TypeNameShortWithComment(8);
                btnCheck.Text = "　  岩塊選択操作 → " + addstr;
                btnCheck.Enabled = (Project.Stones.Count > 0);
            }
            else
            {
                btnCheck.Text = "　  岩塊選択操作";
                btnCheck.Enabled = false;
            }

            //表示非表示
            SheetS.Columns[S形態].Visible = MainForm.FlgItem[0];
            SheetS.Columns[S安定度].Visible = MainForm.FlgItem[1];
            SheetS.Columns[S安定度色].Visible = MainForm.FlgItem[1];
            SheetS.Columns[S幅].Visible = MainForm.FlgItem[2];
            SheetS.Columns[S高].Visible = MainForm.FlgItem[2];
            SheetS.Columns[S奥].Visible = MainForm.FlgItem[2];
            SheetS.Columns[S標高].Visible = MainForm.FlgItem[3];
            SheetS.Columns[S重量].Visible = MainForm.FlgItem[4];
            SheetS.Columns[S道路面].Visible = MainForm.FlgItem[5];
            SheetS.Columns[S落石].Visible = MainForm.FlgItem[6];
            SheetS.Columns[Sエ重印].Visible = MainForm.FlgItem[7];
        }

        //--------------------------------------
        //画面→データ
        //---------------------------------------
        public void UiToData()
        {
            // Stores every edit into the active case: plan name, work flags and comments, then
            // every block check. GetStoneSheet clears and rebuilds each work's targets, so
            // StoneUpdate runs after it.
            Case c = Project.Cases.ActiveCase;
            if (c == null) { return; }

            // Moves focus to a button, off both grids, before their cells are read.
            buttonAddCounter.Focus();

            GetAnn();

            GetCounterSheet(c.Counters);
            GetStoneSheet(c.Counters);
            c.StoneUpdate(false);
        }
        
        /// <summary>
        /// IsCalcbookAble decides the outcome. Not set returns silently, and a method without a
        /// book or an unchecked current block shows a message. Both possible cases write a .docx
        /// into the main form's temp folder and open it. Any exception is shown as a warning
        /// instead of propagating.
        /// </summary>
        private void dispCalcbook()
        {
            try
            {
                Counter counter = Project.ActiveCase.Counters.ActiveCounter;
                if (counter == null)
                {
                    MessageBox.Show("出力対象対策工が選択されていません。", "確認");
                    return;
                }

                int stoneId = counter.UiSelectedStoneId;

                switch (counter.IsCalcbookAble(stoneId))
                {
                    case ECalcbook.不_未設定:
                        {
                            return;
                        }
                    case ECalcbook.不_計算書がない工法:
                        {
                            MessageBox.Show("計算書がない工法です。", "確認");
                            return;
                        }
                    case ECalcbook.不_岩塊未選択:
                        {
                            MessageBox.Show("計算書出力対象となる岩塊を選択してください。\n選択対策工の選択岩塊にチェックが必要です。", "確認");
                            return;
                        }
                    case ECalcbook.可_岩塊の計算書:
                    case ECalcbook.可_領域の計算書:
                        {
                            // For either possible case, a current block id is made the work's
                            // target block first. With no block id, the book is produced without
                            // one.
                            if (Symerix.VmI.IsNotNull(stoneId))
                            {
                                counter.SetTargetStone(stoneId);
                            }

                            //一時ファイルに出力して表示
                            string fullId = MainForm.TempDir.NotLockedFilePath("計算書", "docx");
                            StoneClass stoneClass = counter.GetStoneClass();
                            counter.CreateCalcbook(fullId, Project.Setting.BookOption, stoneClass);
                            UiUtil.Show(fullId);
                        }
                        return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        /// <summary>
        /// 岩塊行をアクティブに
        /// </summary>
        /// <param name="row"></param>
        private void selectStoneRow(int row)
        {
            if (Project == null)
            {
                return;
            }

            // The block is taken from the id stored in the row's S岩塊ID cell, not from the row
            // index.
            int stoneId = (int)SheetS.Cells[row, S岩塊ID].Value;

            if (Project != null)
            {
                Counter counter = Project.ActiveCounter;
                if (counter != null)
                {
                    counter.UiSelectedStoneId = stoneId;
                    Case c = Project.Cases.ActiveCase;
                    // Only SetedStone runs, not a full DataToUi, so moving the cursor recolours
                    // rows without reading or rewriting data.
                    SetedStone(c.Counters);
                }
            }
        }

        /// <summary>
        /// 岩塊行を検索
        /// </summary>
        /// <returns></returns>
        private int rowFromStoneId(int stoneId)
        {
            // Linear search over the id column. Returns -1 when no row holds the id.
            for (int i = 0; i < SheetS.Rows.Count; i++)
            {
                if ((int)SheetS.Cells[i, S岩塊ID].Value == stoneId)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Repaints only what depends on the current block: the book button's text and state, then
        /// every row's background with the current row marked. DataToUi calls it, and so does every
        /// cell move in the lower grid.
        /// </summary>
        private void SetedStone(CounterAry counters)
        {
            Counter counter = Project.ActiveCounter;

            // The button starts disabled with black text. Only the three outcomes below enable it.
            string btnBookStr = "　　計算書";
            buttonBook.Enabled = false;
            buttonBook.ForeColor = System.Drawing.Color.Black;

            if (counter != null)
            {
                Stone stone = Project.Stones.GetById(counter.UiSelectedStoneId);

                if (stone != null)
                {
                    // Example: block number 12 with a block book possible gives the text plus
                    // "[12]". An area book adds nothing. An unchecked current block adds "[ 岩塊未選択
                    // ]" in dark red but still enables the button, so the click can explain why.
                    switch (counter.IsCalcbookAble(counter.UiSelectedStoneId))
                    {

                        case ECalcbook.不_岩塊未選択:
                            {
                                btnBookStr += "[ 岩塊未選択 ]";
                                buttonBook.ForeColor = System.Drawing.Color.DarkRed;
                                buttonBook.Enabled = true;
                            }
                            break;
                        case ECalcbook.可_岩塊の計算書:
                            {
                                btnBookStr += "[" + stone.StoneNo + "]";
                                buttonBook.Enabled = true;
                            }
                            break;
                        case ECalcbook.可_領域の計算書:
                            {
                                buttonBook.Enabled = true;
                            }
                            break;
                        case ECalcbook.不_未設定:
                        case ECalcbook.不_計算書がない工法:
                            break;

                    }

                    buttonBook.Text = btnBookStr;
                }
                else
                {
                    // The current block id matches no block, so the text says so and the button
                    // stays disabled.
                    buttonBook.Text = btnBookStr + "[ 岩塊なし ]";
                }


                //選択されている岩塊のカラム着色
                for (int i = 0; i < SheetS.RowCount; i++)
                {
                    //岩塊ID
                    int stoneId = -2100000000;
                    Cell cell = SheetS.Cells[i, S岩塊ID];
                    stoneId = (int)cell.Value;

                    bool flgSelected = false;
                    flgSelected = (stoneId == counter.UiSelectedStoneId);

                    //着色
                    System.Drawing.Color colorMch = flgSelected ? AppConst.ColorCellBackSelect : AppConst.ColorCellBackDecision;
                    cell = SheetS.Cells[i, S岩塊行];
                    cell.BackColor = flgSelected ? AppConst.ColorCellBackSelect : AppConst.ColorCellBackSelectable;
                    cell = SheetS.Cells[i, S岩塊番号];
                    cell.BackColor = colorMch;
                    cell = SheetS.Cells[i, S形態];
                    cell.BackColor = colorMch;
                    cell = SheetS.Cells[i, S安定度];
                    cell.BackColor = colorMch;
                    cell = SheetS.Cells[i, S幅];
                    cell.BackColor = colorMch;
                    cell = SheetS.Cells[i, S高];
                    cell.BackColor = colorMch;
                    cell = SheetS.Cells[i, S奥];
                    cell.BackColor = colorMch;
                    cell = SheetS.Cells[i, S標高];
                    cell.BackColor = colorMch;
                    cell = SheetS.Cells[i, S重量];
                    cell.BackColor = colorMch;
                    cell = SheetS.Cells[i, S道路面];
                    cell.BackColor = colorMch;
                    cell = SheetS.Cells[i, S落石];
                    // Falling energy counts as in use only for the three net and covering types,
                    // and only for blocks they target. Elsewhere it gets the disuse colour, or a
                    // fixed highlight on the current row.
                    if (counter.Type == ECounterType.覆式落石防護網工 || counter.Type == ECounterType.ロープ伏工 || counter.Type == ECounterType.ポケット式防護網)
                    {
                        if (counter.StoneIds.IsTaget(stoneId))
                        {
                            cell.BackColor = colorMch;
                        }
                        else
                        {
                            cell.BackColor = flgSelected ? System.Drawing.Color.FromArgb(0xff, 0xe6, 0xe6, 0x82) : AppConst.ColorCellBackDisuse;
                        }
                    }
                    else
                    {
                        cell.BackColor = flgSelected ? System.Drawing.Color.FromArgb(0xff, 0xe6, 0xe6, 0x82) : AppConst.ColorCellBackDisuse;
                    }
                    cell = SheetS.Cells[i, Sエ重印];
                    // EW max counts as in use only for blocks the active work targets.
                    if (counter.StoneIds.IsTaget(stoneId))
                    {
                        cell.BackColor = colorMch;
                    }
                    else
                    {
                        cell.BackColor = flgSelected ? System.Drawing.Color.FromArgb(0xff, 0xe6, 0xe6, 0x82) : AppConst.ColorCellBackDisuse;
                    }
                    cell = SheetS.Cells[i, S対策];
                    cell.BackColor = colorMch;
                    //対策列
                    int max = SheetS.ColumnCount - S対策不要;
                    for (int j = 0; j < max; j++)
                    {
                        cell = SheetS.Cells[i, S対策不要 + j];
                        if (j < counters.Count)
                        {
                            if (counters[j].FlgUse)
                            {
                                switch (counters[j].JudgeStone(stoneId))
                                {
                                    case EJudge.Impossible:
                                        cell.BackColor = AppConst.ColorCellBackNone;
                                        break;
                                    case EJudge.NoGood:
                                        cell.BackColor = AppConst.ColorCellBackNG;
                                        break;
                                    case EJudge.Good:
                                        cell.BackColor = AppConst.ColorCellBackOK;
                                        break;
                                    case EJudge.Unnecessary:
                                        cell.BackColor = flgSelected ? System.Drawing.Color.FromArgb(0xff, 0xe6, 0xe6, 0x82) : AppConst.ColorCellBackDisuse;
                                        break;
                                }
                            }
                            else
                            {
                                cell.BackColor = AppConst.ColorCellBackOutrange;
                            }
                        }
                        else
                        {
                            cell.BackColor = flgSelected ? System.Drawing.Color.FromArgb(0xff, 0xe6, 0xe6, 0x82) : AppConst.ColorCellBackDisuse;
                        }
                    }
                }
            }

            else
            {
                buttonBook.Text = (btnBookStr + "[対策工未選]");
            }


        }


        // アクティブな対策工を返す。無ければ null
        private Counter getSelectedCounter()
        {
            // Returns the selected entry or null. Unlike the upper grid's row mapping, index 0 can
            // come back here.
            if (Project == null)
            {
                return null;
            }
            Case cActive = Project.ActiveCase;
            if (cActive == null)
            {
                return null;
            }
            if (Project.Cases.ActiveIndex < 0)
            {
                return null;
            }
            if (cActive.Counters.Count <= 0)
            {
                return null;
            }

            // Only a negative index is rejected. An index at or beyond Count is not checked here.
            int selected = Project.Cases.ActiveCase.Counters.SelectedIndex;

            if (selected < 0)
            {
                return null;
            }

            return Project.Cases.ActiveCase.Counters[selected];

        }

        //初期選択
        private void SelectInit()
        {
            // Selects work 1 when the case has at least one real work and the selection is 0 or
            // below. An existing selection of 1 or more is kept.
            if (Project == null)
            {
                return;
            }
            Case cActive = Project.ActiveCase;
            if (cActive == null)
            {
                return;
            }
            if (Project.Cases.ActiveIndex < 0)
            {
                return;
            }
            if (cActive.Counters.Count <= 1)
            {
                return;
            }
            if (Project.Cases.ActiveCase.Counters.SelectedIndex <= 0)
            {
                Project.Cases.ActiveCase.Counters.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Decides whether labelNoStone may show: true with no selection, false for the 未設定 and 無視
        /// types. DataToUi also requires that no blocks exist.
        /// </summary>
        private bool checkDispMessage()
        {
            Counter counter = getSelectedCounter();
            if (counter == null)
            {
                return true;
            }

            //ガイドストリングを表示しない工種
            switch (counter.Type)
            {
                case ECounterType.未設定:
                case ECounterType.無視:
                    return false;
            }
            return true;
        }

        #endregion
        #region[枠はSheetステートへ(データ)]

        private void GetAnn()
        {
            Case c =Project.ActiveCase;
            if (c == null) { return; }

            // Copies the plan name box into the active case's Memo, the same write
            // textBoxName_TextChanged makes.
            c.Memo = textBoxName.Text;
        }
        #endregion
        #region[Set＋Sheetへ]

        private void SetAnnSheet()
        {
            Case c = Project.ActiveCase;
            if (c == null) { return; }

            if (Project.Cases.ActiveIndex < 0) { return; }

            // Case judgement over all blocks. NoGood and Good get their own wording and colour,
            // while Impossible and Unnecessary both show "---" in black.
            switch (c.Judge(Project.Stones))
            {
                case EJudge.Impossible:
                    labelResult.Text = "---";
                    labelResult.ForeColor = Color.Black;
                    break;
                case EJudge.NoGood:
                    labelResult.Text = "未対策有";
                    labelResult.ForeColor = AppConst.ColorNG;
                    break;
                case EJudge.Good:
                    labelResult.Text = "全岩塊対策済";
                    labelResult.ForeColor = AppConst.ColorOK;
                    break;
                case EJudge.Unnecessary:
                    labelResult.Text = "---";
                    labelResult.ForeColor = Color.Black;
                    break;
            }

            double price = c.Price();

            // Thousands separators, no decimals: 1234567 shows as "1,234,567円". A null price shows
            // "---".
            labelPrice.Text = Symerix.VmD.IsNotNull(price) ? string.Format("{0:#,0}円", price) : "---";

            // Assigning the box raises textBoxName_TextChanged, which writes the same text back to
            // the case.
            textBoxName.Text = c.Memo;
        }

        //画面→データ、対策工行
        private void GetCounterSheet(CounterAry counters)
        {
            // Starts at 1 because counter 0 has no row. Row i - 1 is read into counter i.
            for (int i = 1; i < counters.Count; i++)
            {
                GetCounterRow(i, counters[i]);
            }
        }

        //画面→データ、対策工行(個別)
        private void GetCounterRow(int counterIdx, Counter counter)
        {
            // Same mapping as SetCounterRow: counter 1 is row 0.
            int row = counterIdx - 1;

            //採用
            Cell cell = SheetC.Cells[row, C採用];
            // The cast is guarded, so a 採用 cell that does not hold a bool leaves FlgUse unchanged.
            if (UiUtil.CheckCellIsBool(cell))
            {
                counter.FlgUse = (bool)cell.Value;
            }

            //コメント
            cell = SheetC.Cells[row, Cコメント];
            // An empty comment cell becomes an empty string, never null.
            counter.Comment = (cell.Value != null) ? (string)cell.Value : "";
        }

        //対策工行
        private void SetCounterSheet(CounterAry counters)
        {
            // With only counter 0, or no list, the upper grid has no rows.
            if (counters == null || counters.Count <= 1)
            {
                SheetC.RowCount = 0;
                return;
            }
            SheetC.RowCount = counters.Count - 1;

            for (int i = 1; i < counters.Count; i++)
            {
                SetCounterRow(i, counters[i]);
            }
            if (counters.SelectedIndex > 0)
            {
                // Selects the first cell of the selected work's row. A selection of 0 or -1
                // selects nothing.
                SheetC.Models.Selection.SetSelection(counters.SelectedIndex - 1, 0, 1, 1);
            }
        }

        //対策工行(個別)
        private void SetCounterRow(int counterIdx, Counter counter)
        {
            int row = counterIdx - 1;
            Row r = SheetC.Rows[row];

            //空
            if (counter == null)
            {
                // A null entry gets a greyed, unfocusable row with no values written.
                r.BackColor = AppConst.ColorCellBackOutrange;
                r.CanFocus = false;
                return;
            }
            r.CanFocus = true;

            //選択
            bool flgSelected = (counterIdx == Project.Cases.ActiveCase.Counters.SelectedIndex);

            //No
            Cell cell = SheetC.Cells[row, C対策工No];
            cell.Value = counterIdx;
            // The No cell is marked with the selection colour on the selected work's row. Later
            // columns apply it after SetCellStat, which runs first.
            cell.BackColor = flgSelected ? AppConst.ColorCellBackSelect : AppConst.ColorCellBackSelectable;
            cell.Locked = true;

            //対策工ID
            cell = SheetC.Cells[row, C対策工Id];
            cell.Value = counter.Id;
            UiUtil.SetCellStat(cell, EcellStat.Lock);

            //分類
            cell = SheetC.Cells[row, C分類];
            switch (counter.Class)
            {
                case ECounterClass.その他:
                    cell.Value = "その他";
                    break;
                case ECounterClass.予防工:
                    cell.Value = "予防工";
                    break;
                case ECounterClass.防護工:
                    cell.Value = "防護工";
                    break;
                default:
                    cell.Value = "不明";
                    break;
            }
            UiUtil.SetCellStat(cell, EcellStat.LockFocus);
            if (flgSelected)
            {
                cell.BackColor = AppConst.ColorCellBackSelect;
            }

            //工種
            cell = SheetC.Cells[row, C工種];
            cell.Value = counter.GetTypeName();
            UiUtil.SetCellStat(cell, EcellStat.LockFocus);
            if (flgSelected)
            {
                cell.BackColor = AppConst.ColorCellBackSelect;
            }
            // Type text of a ロープ伏工 row turns red while the mixed-method warning holds, and back to
            // black otherwise.
            if (counter.Type == ECounterType.ロープ伏工)
            {
                if (m_flgWarningFusetsk)
                {
                    cell.ForeColor = Color.Red;
                }
                else
                {
                    cell.ForeColor = Color.Black;
                }
            }

            //対策工見積金額
            cell = SheetC.Cells[row, C金額];
            // The price is the total of the work's cost estimate.
            double price = counter.GetCost().Total;

            cell.Value = price;
            UiUtil.SetCellStat(cell, EcellStat.LockFocus);
            if (flgSelected)
            {
                cell.BackColor = AppConst.ColorCellBackSelect;
            }

            //対策工見積日数
            cell = SheetC.Cells[row, C日数];

            // Days come from the last cost row: with 3 rows, Days(2). No rows, or a null result,
            // leaves the cell empty.
            if (counter.GetCost().Count <= 0)
            {
                cell.Value = null;
            }
            else
            {
                double days = counter.GetCost().Days(counter.GetCost().Count - 1);

                cell.Value = Symerix.VmD.IsNotNull(days) ? days : (double?)null;
            }
            UiUtil.SetCellStat(cell, EcellStat.LockFocus);
            if (flgSelected)
            {
                cell.BackColor = AppConst.ColorCellBackSelect;
            }

            //岩塊個数
            cell = SheetC.Cells[row, C岩数];
            cell.Value = counter.StoneIds.Length;
            UiUtil.SetCellStat(cell, EcellStat.LockFocus);
            if (flgSelected)
            {
                cell.BackColor = AppConst.ColorCellBackSelect;
            }

            //採用
            cell = SheetC.Cells[row, C採用];
            // Only 採用 and コメント take input. Every other column is locked.
            cell.Value = counter.FlgUse;
            UiUtil.SetCellStat(cell, EcellStat.Input);

            //コメント
            cell = SheetC.Cells[row, Cコメント];
            cell.Value = counter.Comment;
            UiUtil.SetCellStat(cell, EcellStat.Input);
        }


        /// <summary>
        /// 画面＞データ、対策工岩塊IDを更新
        /// </summary>
        /// <param name="counters"></param>
        private void GetStoneSheet(CounterAry counters)
        {
            // Rebuilds every work's target list, counter 0 included, from the checkboxes. All
            // lists are cleared, then each of the first m_stoneNumber rows adds its id to counter
            // j when column 15 + j is checked. Example: a row with id 42 checked in columns 15 and
            // 17 adds 42 to counters 0 and 2. With no rows it returns before clearing, so targets
            // survive.
            if (counters == null)
            {
                return;
            }
            if (m_stoneNumber <= 0)
            {
                return;
            }
            for (int i = 0; counters.Count > i; i++)
            {
                counters[i].StoneIds.Clear();
                counters[i].ClearTarget();
            }

            for (int i = 0; i < m_stoneNumber; i++)
            {
                int id = (int)SheetS.Cells[i, S岩塊ID].Value;
                for (int j = 0; counters.Count > j; j++)
                {
                    // The unboxing cast relies on SetStoneRow having put a bool into each checkbox
                    // cell it fills.
                    if ((bool)SheetS.Cells[i, S対策不要 + j].Value)
                    {
                        counters[j].StoneIds.AddId(id);
                    }
                }
            }
        }

        //岩塊行
        private void SetStoneSheet(CounterAry counters)
        {
            if (Project == null)
            {
                SheetS.RowCount = 0;
                return;
            }

            if (counters == null)
            {
                SheetS.RowCount = 0;
                return;
            }
            if (m_stoneNumber <= 0)
            {
                SheetS.RowCount = 0;
                return;
            }

            // Cached before the row loop, so SetStoneRow reads one classification instead of
            // asking the work for every row.
            Counter countera = Project.ActiveCounter;
            m_stoneClass = (countera != null) ? countera.GetStoneClass() : null;

            // Row count is the constructor's block count, not the current Project.Stones.Count.
            SheetS.RowCount = m_stoneNumber;

            for (int i = 0; i < m_stoneNumber; i++)
            {
                SetStoneRow(i,counters);
            }

            // Header labels for works 1 to Count - 1 read like "2." plus a short type name. The
            // selected work's header then gets the selection colour.
            for (int i = 1; i < Project.Cases.ActiveCase.Counters.Count; i++)
            {
                SheetS.ColumnHeader.Cells[1, S対策不要 + i].Value = i.ToString() + "." + Project.Cases.ActiveCase.Counters[i].TypeNameShortWithComment(6);
                SheetS.ColumnHeader.Cells[1, S対策不要 + i].BackColor = AppConst.ColorCellBackSelectable;
                SheetS.Columns[S対策不要 + i].AllowAutoFilter = true;
            }
            SheetS.ColumnHeader.Cells[1, S対策不要 + Project.ActiveCase.Counters.SelectedIndex].BackColor = AppConst.ColorCellBackSelect;

        }

        //岩塊行(個別)
        private void SetStoneRow(int rowNo, CounterAry counters)
        {
            //岩塊ID
            int stoneId = -2100000000;
            // The id cell is filled from Project.Stones by row index only while it is empty. After
            // that, the id already in the row decides which block the row shows. newmch marks that
            // first fill, which is the only time the row-number cell is written.
            bool newmch = false;
            Cell cell = SheetS.Cells[rowNo, S岩塊ID];
            if (cell.Value == null)
            {
                stoneId = Project.Stones[rowNo].Id;
                cell.Value = stoneId;
                UiUtil.SetCellStat(cell, EcellStat.Lock);
                newmch = true;
            }
            else
            {
                stoneId = (int)cell.Value;
            }

            //岩塊
            Stone stone = Project.Stones.GetById(stoneId);
            bool flgSelected = false;

            Counter counter = Project.ActiveCounter;
            if (counter != null)
            {
                flgSelected = (stoneId == counter.UiSelectedStoneId);
            }


            Row row = SheetS.Rows[rowNo];
            // A block id no longer found in Project.Stones leaves the row greyed and unfocusable,
            // with its old values.
            if (stone == null)
            {
                row.BackColor = AppConst.ColorCellBackOutrange;
                row.CanFocus = false;
                return;
            }
            row.CanFocus = true;

            if (newmch)
            {
                //行ヘッダ
                cell = SheetS.Cells[rowNo, S岩塊行];
                cell.Value = (rowNo + 1);
                UiUtil.SetCellStat(cell, EcellStat.Lock);
                cell.BackColor = flgSelected ? AppConst.ColorCellBackSelect : AppConst.ColorCellBackSelectable;
                cell.CanFocus = true;
            }
            cell = SheetS.Cells[rowNo, S岩塊番号];
            cell.Value = stone.StoneNo;
            UiUtil.SetCellStat(cell, EcellStat.LockFocus);
            cell = SheetS.Cells[rowNo, S形態];
            cell.Value = stone.PostureStr;
            UiUtil.SetCellStat(cell, EcellStat.LockFocus);
            cell = SheetS.Cells[rowNo, S安定度];
            // A stability of 0 is shown blank. The same value indexes the stability colour table
            // for the next column.
            cell.Value = (stone.Stability == 0) ? null : (object)stone.Stability;
            UiUtil.SetCellStat(cell, EcellStat.LockFocus);
            cell = SheetS.Cells[rowNo, S安定度色];
            cell.BackColor = AppConst.ColorCellBackStabilitys[stone.Stability];
            cell.CanFocus = true;
            cell = SheetS.Cells[rowNo, S幅];
            cell.Value = PmStone.SizeW.ToSpread(stone.SizeW);
            UiUtil.SetCellStat(cell, EcellStat.LockFocus);
            cell = SheetS.Cells[rowNo, S高];
            cell.Value = PmStone.SizeW.ToSpread(stone.SizeH);
            UiUtil.SetCellStat(cell, EcellStat.LockFocus);
            cell = SheetS.Cells[rowNo, S奥];
            cell.Value = PmStone.SizeW.ToSpread(stone.SizeD);
            UiUtil.SetCellStat(cell, EcellStat.LockFocus);
            cell = SheetS.Cells[rowNo, S標高];
            cell.Value = PmStone.Elevation.ToSpread(stone.Elevation);
            UiUtil.SetCellStat(cell, EcellStat.LockFocus);
            cell = SheetS.Cells[rowNo, S重量];
            cell.Value = PmStone.Weight.ToSpread(stone.Weight);
            UiUtil.SetCellStat(cell, EcellStat.LockFocus);
            cell = SheetS.Cells[rowNo, S道路面];
            cell.Value = PmEnergy.Energy.ToSpread(stone.RoadEnergy(Project.Stones));
            UiUtil.SetCellStat(cell, EcellStat.LockFocus);
            // Falling energy is blanked, then filled only for blocks targeted by an active work of
            // the three net and covering types that holds an energy record for them.
            cell = SheetS.Cells[rowNo, S落石];
            cell.Value = null;
            UiUtil.SetCellStat(cell, EcellStat.LockFocus);

            if (counter != null)
            {
                if ((counter.Type == ECounterType.覆式落石防護網工 || counter.Type == ECounterType.ロープ伏工 || counter.Type == ECounterType.ポケット式防護網)
                    && counter.StoneIds.IsTaget(stoneId))
                {
                    StoneEnergy se = counter.StoneEnergys.GetByStoneId(stoneId);
                    if (se != null)
                    {
                        cell.Value = PmEnergy.Energy.ToSpread(se.Energy);
                    }
                }
            }

            cell = SheetS.Cells[rowNo, Sエ重印];
            cell.Value = null;
            UiUtil.SetCellStat(cell, EcellStat.LockFocus);
            if (counter != null)
            {
                // EW max is filled from the cached classification only when a work is active and a
                // classification exists.
                if (m_stoneClass != null)
                {
                    cell.Value = m_stoneClass.GetClassString(stoneId);
                }
            }

            cell = SheetS.Cells[rowNo, S対策];

            // Case-wide verdict for the block: 未 for Impossible and NoGood in the NG colour, 済 for
            // Good, and "-", 除去 and 不要 for the other three, all in the OK colour.
            EJudgeForView judge = counters.JudgeByStoneIdForView(stone.Id);
            switch (judge)
            {
                case EJudgeForView.Impossible:
                    cell.Value = "未";
                    cell.ForeColor = AppConst.ColorNG;
                    break;

                case EJudgeForView.NoGood:
                    cell.Value = "未";
                    cell.ForeColor = AppConst.ColorNG;
                    break;
                case EJudgeForView.Good:
                    cell.Value = "済";
                    cell.ForeColor = AppConst.ColorOK;
                    break;
                case EJudgeForView.Unnecessary:
                    cell.Value = "-";
                    cell.ForeColor = AppConst.ColorOK;
                    break;

                case EJudgeForView.Remove:
                    cell.Value = "除去";
                    cell.ForeColor = AppConst.ColorOK;
                    break;

                case EJudgeForView.Ignore:
                    cell.Value = "不要";
                    cell.ForeColor = AppConst.ColorOK;
                    break;
            }

            {
                // Columns for works the case does not have are locked, unfocusable and set to
                // false, which keeps GetStoneSheet's bool cast valid. Columns of existing works
                // get an editable checkbox showing whether the work targets the block, coloured by
                // that work's judgement when it is adopted.
                int max = SheetS.ColumnCount - S対策不要;
                for (int j = 0; j < max; j++)
                {
                    cell = SheetS.Cells[rowNo, S対策不要 + j];
                    if (j >= counters.Count)
                    {
                        cell.CanFocus = false;
                        cell.BackColor = AppConst.ColorCellBackDisable;
                        cell.Value = false;
                        cell.Locked = true;
                    }
                    else
                    {
                        cell.CanFocus = true;
                        cell.Locked = false;
                        cell.Value = counters[j].StoneIds.IsTaget(stone.Id);
                        if (counters[j].FlgUse)
                        {
                            switch (counters[j].JudgeStone(stone.Id))
                            {
                                case EJudge.Impossible:
                                    cell.BackColor = AppConst.ColorCellBackNone;
                                    break;
                                case EJudge.NoGood:
                                    cell.BackColor = AppConst.ColorCellBackNG;
                                    break;
                                case EJudge.Good:
                                    cell.BackColor = AppConst.ColorCellBackOK;
                                    break;
                                case EJudge.Unnecessary:
                                    cell.BackColor = AppConst.ColorCellBackDisuse;
                                    break;
                            }
                        }
                        else
                        {
                            cell.BackColor = AppConst.ColorCellBackOutrange;
                        }
                    }
                }
            }

        }

        #endregion
        #region[ヘッダー]

        //対策工ヘッダ
        private void MakeCounterHeader(SheetView sheet)
        {
            // Sets header text, width and cell type for the ten upper-grid columns. Ranges for
            // price, days and count come from PmEstimate.
            int iCol = 0;
            {
                sheet.ColumnHeader.Columns[iCol].Width = 35;
                sheet.ColumnHeader.Cells[0, iCol].Value = "No";
                sheet.ColumnHeader.Cells[0, iCol].Font = AppConst.SpreadHeaderFontSmall;
                sheet.Columns[iCol].CellType = new NumberCellType
                {
                    MinimumValue = 1,
                    DecimalPlaces = 0
                };
            }

            iCol = C対策工Id;
            {
                sheet.ColumnHeader.Columns[iCol].Width = 65;
                sheet.ColumnHeader.Cells[0, iCol].Value = "対策工ID";
                sheet.Columns[iCol].CellType = new NumberCellType()
                {
                    MinimumValue = 0,
                    DecimalPlaces = 0
                };
                // The ID column is visible only with AppConst.FlgDebug. The calculation-result
                // column below is always hidden.
                sheet.Columns[iCol].Visible = AppConst.FlgDebug;
            }

            iCol = C分類;
            {
                sheet.ColumnHeader.Columns[iCol].Width = 60;
                sheet.ColumnHeader.Cells[0, iCol].Value = "分類";
                sheet.Columns[iCol].CellType = new TextCellType();
                sheet.Columns[iCol].HorizontalAlignment = CellHorizontalAlignment.Center;
            }

            iCol = C工種;
            {
                sheet.ColumnHeader.Columns[iCol].Width = 240;
                sheet.ColumnHeader.Cells[0, iCol].Value = "工種";
                sheet.Columns[iCol].CellType = new TextCellType();
            }

            iCol = C計算結果;
            {
                sheet.ColumnHeader.Columns[iCol].Width = 70;
                sheet.ColumnHeader.Cells[0, iCol].Value = "計算結果";
                sheet.Columns[iCol].CellType = new TextCellType();
                sheet.Columns[iCol].HorizontalAlignment = CellHorizontalAlignment.Center;
                sheet.Columns[iCol].Visible = false;
            }

            iCol = C金額;
            {
                sheet.ColumnHeader.Columns[iCol].Width = 90;
                sheet.ColumnHeader.Cells[0, iCol].Value = "概算金額";
                sheet.Columns[iCol].CellType = new NumberCellType()
                {
                    MinimumValue = PmEstimate.Price.Min,
                    MaximumValue = PmEstimate.Price.Max,
                    DecimalPlaces = PmEstimate.Price.Under,
                    ShowSeparator = true
                };
            }

            iCol = C日数;
            {
                sheet.ColumnHeader.Columns[iCol].Width = 70;
                sheet.ColumnHeader.Cells[0, iCol].Value = "施工日数";
                sheet.Columns[iCol].CellType = new NumberCellType()
                {
                    MinimumValue = PmEstimate.Days.Min,
                    MaximumValue = PmEstimate.Days.Max,
                    DecimalPlaces = PmEstimate.Days.Under,
                    ShowSeparator = true
                };
            }

            iCol = C岩数;
            {
                sheet.ColumnHeader.Columns[iCol].Width = 60;
                sheet.ColumnHeader.Cells[0, iCol].Value = "岩塊数";
                sheet.ColumnHeader.Cells[0, iCol].RowSpan = 2;
                sheet.Columns[iCol].CellType = new NumberCellType()
                {
                    MinimumValue = PmEstimate.Count.Min,
                    MaximumValue = PmEstimate.Count.Max,
                    DecimalPlaces = 0
                };
            }

            iCol = C採用;
            {
                sheet.ColumnHeader.Columns[iCol].Width = 40;
                sheet.ColumnHeader.Cells[0, iCol].Value = "採用";
                sheet.Columns[iCol].CellType = new CheckBoxCellType();
                sheet.Columns[iCol].HorizontalAlignment = CellHorizontalAlignment.Center;
            }
            iCol = Cコメント;
            {
                sheet.ColumnHeader.Columns[iCol].Width = 253;
                sheet.ColumnHeader.Cells[0, iCol].Value = "場所・工区など";
                sheet.Columns[iCol].CellType = new TextCellType();
            }
        }

        //岩ヘッダ
        private void MakeStoneHeader(SheetView sheet)
        {

            // Builds the two-row header. Most block columns span both rows, size and energy
            // columns put their unit in row 1, and stability also spans its colour column.
            int iCol = S岩塊行;
            {
                //行選択
                sheet.ColumnHeader.Columns[iCol].Width = 35;
                sheet.ColumnHeader.Cells[0, iCol].Value = "行";
                sheet.ColumnHeader.Cells[0, iCol].RowSpan = 2;
                sheet.ColumnHeader.Cells[0, iCol].Font = AppConst.SpreadHeaderFontSmall;

                sheet.Columns[iCol].CellType = new NumberCellType()
                {
                    MinimumValue = 1,
                    DecimalPlaces = 0
                };
                sheet.Columns[iCol].AllowAutoSort = true;
            }

            iCol = S岩塊ID;
            {
                //岩塊ID
                sheet.ColumnHeader.Columns[iCol].Width = 35;
                sheet.ColumnHeader.Columns[iCol].Visible = true;
                sheet.ColumnHeader.Cells[0, iCol].Value = "岩塊ID";
                sheet.ColumnHeader.Cells[0, iCol].RowSpan = 2;

                sheet.Columns[iCol].CellType = new NumberCellType()
                {
                    MinimumValue = 0,
                    DecimalPlaces = 0
                };
                sheet.Columns[iCol].Visible = AppConst.FlgDebug;
            }


            iCol = S岩塊番号;
            {
                //岩塊番号
                sheet.ColumnHeader.Columns[iCol].Width = AppConst.StoneNoColumnWidth;
                sheet.ColumnHeader.Cells[0, iCol].Value = "岩塊番号";
                sheet.ColumnHeader.Cells[0, iCol].Font = AppConst.SpreadHeaderFontVerySmall;
                sheet.ColumnHeader.Cells[0, iCol].HorizontalAlignment = CellHorizontalAlignment.Center;
                sheet.ColumnHeader.Cells[0, iCol].RowSpan = 2;
                sheet.Columns[iCol].CellType = new TextCellType();
                sheet.Columns[iCol].AllowAutoSort = true;

            }

            iCol = S形態;
            {
                //形態
                sheet.ColumnHeader.Columns[iCol].Width = 40;
                sheet.ColumnHeader.Cells[0, iCol].Value = "形態";
                sheet.ColumnHeader.Cells[0, iCol].RowSpan = 2;
                sheet.ColumnHeader.Cells[0, iCol].HorizontalAlignment = CellHorizontalAlignment.Distributed;

                sheet.Columns[iCol].CellType = new TextCellType();
                sheet.Columns[iCol].HorizontalAlignment = CellHorizontalAlignment.Center;
                sheet.Columns[iCol].AllowAutoFilter = true;
            }

            iCol = S安定度;
            {
                //安定度
                sheet.ColumnHeader.Columns[iCol].Width = 35;
                sheet.ColumnHeader.Cells[0, iCol].Value = "安定度";
                sheet.ColumnHeader.Cells[0, iCol].Font = AppConst.SpreadHeaderFontSmall;
                sheet.ColumnHeader.Cells[0, iCol].HorizontalAlignment = CellHorizontalAlignment.Distributed;
                sheet.ColumnHeader.Cells[0, iCol].RowSpan = 2;
                sheet.ColumnHeader.Cells[0, iCol].ColumnSpan = 2;

                sheet.Columns[iCol].CellType = new NumberCellType()
                {
                    MinimumValue = PmStone.Stability.Min,
                    MaximumValue = PmStone.Stability.Max,
                    DecimalPlaces = 0
                };
                sheet.Columns[iCol].HorizontalAlignment = CellHorizontalAlignment.Center;
                sheet.Columns[iCol].AllowAutoFilter = true;
            }

            iCol = S安定度色;
            // The stability colour column has no caption of its own; the stability header spans
            // it.
            sheet.ColumnHeader.Columns[iCol].Width = 15;

            iCol = S幅;
            {
                //幅
                sheet.ColumnHeader.Columns[iCol].Width = 40;
                sheet.ColumnHeader.Cells[0, iCol].Value = "幅";
                sheet.ColumnHeader.Cells[1, iCol].Value = "(m)";
                // SetColumnRange applies the numeric limits of the given parameter to the whole
                // column.
                UiUtil.SetColumnRange(sheet.Columns[iCol], PmStone.SizeW);
            }

            iCol = S高;
            {
                //高さ
                sheet.ColumnHeader.Columns[iCol].Width = 40;
                sheet.ColumnHeader.Cells[0, iCol].Value = "高さ";
                sheet.ColumnHeader.Cells[1, iCol].Value = "(m)";
                UiUtil.SetColumnRange(sheet.Columns[iCol], PmStone.SizeH);
            }

            iCol = S奥;
            {
                //奥行き
                sheet.ColumnHeader.Columns[iCol].Width = 40;
                sheet.ColumnHeader.Cells[0, iCol].Value = "奥行";
                sheet.ColumnHeader.Cells[1, iCol].Value = "(m)";
                UiUtil.SetColumnRange(sheet.Columns[iCol], PmStone.SizeD);
            }

            iCol = S標高;
            {
                //標高
                sheet.ColumnHeader.Columns[iCol].Width = 65;
                sheet.ColumnHeader.Cells[0, iCol].Value = "標高";
                sheet.ColumnHeader.Cells[1, iCol].Value = "(m)";
                UiUtil.SetColumnRange(sheet.Columns[iCol], PmStone.Elevation);
                sheet.Columns[iCol].AllowAutoSort = true;
                sheet.Columns[iCol].AllowAutoFilter = true;
            }

            iCol = S重量;
            {
                //重量
                sheet.ColumnHeader.Columns[iCol].Width = 65;
                sheet.ColumnHeader.Cells[0, iCol].Value = "岩塊重量";
                sheet.ColumnHeader.Cells[0, iCol].Font = AppConst.SpreadHeaderFontSmall;
                sheet.ColumnHeader.Cells[1, iCol].Value = "(kN)";
                UiUtil.SetColumnRange(sheet.Columns[iCol], PmStone.Weight);

                sheet.Columns[iCol].Font = AppConst.SpreadHeaderFontSmall;
                sheet.Columns[iCol].AllowAutoSort = true;
                sheet.Columns[iCol].AllowAutoFilter = true;
            }

            iCol = S道路面;
            {
                //道路面エネルギ
                sheet.ColumnHeader.Columns[iCol].Width = 90;
                sheet.ColumnHeader.Cells[0, iCol].Value = "道路面エネルギー";
                sheet.ColumnHeader.Cells[0, iCol].Font = AppConst.SpreadHeaderFontVerySmall;
                sheet.ColumnHeader.Cells[1, iCol].Value = "(kJ)";
                UiUtil.SetColumnRange(sheet.Columns[iCol], PmEnergy.Energy);

                sheet.Columns[iCol].Font = AppConst.SpreadHeaderFontSmall;
                sheet.Columns[iCol].AllowAutoSort = true;
                sheet.Columns[iCol].AllowAutoFilter = true;
            }

            iCol = S落石;
            {
                //落石エネルギ
                sheet.ColumnHeader.Columns[iCol].Width = 80;
                sheet.ColumnHeader.Cells[0, iCol].Value = "落石エネルギー";
                sheet.ColumnHeader.Cells[0, iCol].Font = AppConst.SpreadHeaderFontVerySmall;
                sheet.ColumnHeader.Cells[1, iCol].Value = "(kJ)";
                UiUtil.SetColumnRange(sheet.Columns[iCol], PmEnergy.Energy);

                sheet.Columns[iCol].Font = AppConst.SpreadHeaderFontSmall;
                sheet.Columns[iCol].AllowAutoSort = true;
                sheet.Columns[iCol].AllowAutoFilter = true;
            }

            iCol = Sエ重印;
            {
                //エ重印
                sheet.ColumnHeader.Columns[iCol].Width = 35;
                sheet.ColumnHeader.Cells[0, iCol].Value = "EW max";
                sheet.ColumnHeader.Cells[0, iCol].Font = AppConst.SpreadHeaderFontSmall;
                sheet.ColumnHeader.Cells[0, iCol].HorizontalAlignment = CellHorizontalAlignment.Distributed;
                sheet.ColumnHeader.Cells[0, iCol].RowSpan = 2;

                sheet.Columns[iCol].Font = AppConst.SpreadHeaderFontSmall;
                sheet.Columns[iCol].HorizontalAlignment = CellHorizontalAlignment.Center;
            }

            iCol = S対策;
            {
                //対策
                sheet.ColumnHeader.Columns[iCol].Width = 50;
                sheet.ColumnHeader.Cells[0, iCol].Value = "対策";
                sheet.ColumnHeader.Cells[0, iCol].Font = AppConst.SpreadHeaderFontSmall;
                sheet.ColumnHeader.Cells[0, iCol].RowSpan = 2;

                sheet.Columns[iCol].CellType = new TextCellType();
                sheet.Columns[iCol].HorizontalAlignment = CellHorizontalAlignment.Center;
                sheet.Columns[iCol].AllowAutoFilter = true;
            }

            iCol = S対策不要;
            {
                //対策不要列
                sheet.ColumnHeader.Columns[iCol].Width = 50;
                sheet.Columns[iCol].CellType = new CheckBoxCellType();
                sheet.Columns[iCol].HorizontalAlignment = CellHorizontalAlignment.Center;
                sheet.ColumnHeader.Cells[0, iCol].Value = "対策不要";
                sheet.ColumnHeader.Cells[0, iCol].Font = AppConst.SpreadHeaderFontVerySmall;
                sheet.ColumnHeader.Cells[0, iCol].RowSpan = 2;

                // The 対策工 caption starts at column 16 and spans 15 columns, so it covers columns
                // 16 to 30.
                sheet.ColumnHeader.Cells[0, iCol + 1].Value = "対策工";
                sheet.ColumnHeader.Cells[0, iCol + 1].ColumnSpan = S対策不要;

                //対策工
                for (int i = 1; i < S対策開始; i++)
                {
                    sheet.ColumnHeader.Columns[S対策不要 + i].Width = 90;
                    sheet.ColumnHeader.Cells[1, S対策不要 + i].Value = i.ToString();
                    sheet.ColumnHeader.Cells[1, S対策不要 + i].Font = AppConst.SpreadHeaderFontVerySmall;
                    sheet.Columns[S対策不要 + i].CellType = new CheckBoxCellType();
                    sheet.Columns[S対策不要 + i].HorizontalAlignment = CellHorizontalAlignment.Center;
                }
            }
        }

        private void btnTime_Click(object sender, EventArgs e)
        {
            // Times one full DataToUi and reports milliseconds. The designer hides this button.
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            sw.Start();

            DataToUi();
            sw.Stop();

            MessageBox.Show(sw.ElapsedMilliseconds.ToString() + "ms");

        }

        private void btnHelpMatrix_Click(object sender, EventArgs e)
        {
            // The help page path is built relative to the executable's folder.
            string path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "Resource", "start", "対象岩塊表.html");
            using (FmWebview frm = new FmWebview())
            {
                frm.SetUri(new System.Uri(path));
                frm.Width = 800;
                frm.Height = 600;
                frm.ShowDialog();
            }
        }

        private void btnDispItem_Click(object sender, EventArgs e)
        {
            using (var frm = new FmDispItem())
            {
                // Copies the eight display flags into the dialog. They are copied back only on OK,
                // and then DataToUi applies them to column visibility.
                for (int i = 0; i < 8; i++)
                {
                    frm.FlgItem[i] = MainForm.FlgItem[i];
                }

                frm.ShowDialog();

                if (frm.DialogResult == DialogResult.OK)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        MainForm.FlgItem[i] = frm.FlgItem[i];
                    }
                    DataToUi();
                }
            }
        }
        #endregion

        private void Help対策工追加()
        {
            // Builds a one-page HTML help document in a temporary folder, saves it, and shows
            // work/index.html in a modal web view. The temporary folder object is disposed only
            // after the dialog closes.
            using (Symerix.App.TempDir tempDir = new Symerix.App.TempDir(Symerix.App.EtempLocate.doc))
            {
                Document dom = new Document("work", tempDir.Path);
                Page page1 = dom["index"];

                page1.AddH(4, "対策工の追加について");
                page1.P = "例えばポケット式で網高が変わるなど、条件が変化する場合は、同じ工種であっても対策工を分けて追加してください。";
                page1.P = "条件にあわせた計算や積算が行えます。";

                string imagePath = System.IO.Path.Combine(AppConst.AppResourceDir, "対策工追加.png");
                page1.AddImage(imagePath, "width = 90%");

                dom.Save();

                using (FmWebview frm = new FmWebview())
                {
                    // The viewer reads the saved page from the "work" folder that Document wrote
                    // inside the temp path.
                    Uri indexUri = new Uri (System.IO.Path.Combine(tempDir.Path, "work" , "index.html"));
                    frm.SetUri(indexUri);
                    frm.Width = 600;
                    frm.Height = 680;
                    frm.ShowDialog();
                }
            }
        }
    }
}
