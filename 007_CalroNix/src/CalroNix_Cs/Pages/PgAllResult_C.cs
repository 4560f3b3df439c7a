/*
 * Shows the results of every case (countermeasure plan) in a docked page built from two grids. The
 * upper case grid has one row per case, with an export checkbox, a judgement, an estimated price
 * and the countermeasure text. The lower stone grid shows, for the active case only, each stone's
 * data, its overall judgement, and one column per in-use counter. The constructor builds both
 * headers and then sets m_initFlg, which lets Resize lay the grids out. DataToUi fills both grids
 * from Project, and UiToData stores the checkboxes back into bit 0 of each case's FlgSelect. The
 * Excel button writes one sheet per case that is both ticked and has more than one valid counter.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using ElroRex;
using CalroNix;
using CalroNix.Forms;
using Symerix.Number;
using WeifenLuo.WinFormsUI.Docking;

namespace CalroNix.Pages {
    /// <summary>
    /// 岩塊及び対策工のコントロールを作成するコンポーネントクラス
    /// </summary>
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public partial class PgAllResult : DockContent, IPage {

        #region 定数

        // ケースSpread列
        const int Cケース = 0;
        /// <summary>
        /// These are column indexes of the case grid. The C出力 column holds the checkbox that maps
        /// to bit 0 of Case.FlgSelect.
        /// </summary>
        const int C出力 = 1;
        const int Cメモ = 2;
        const int C検討結果 = 3;
        const int C概算金額 = 4;
        const int C対策工 = 5;

        // 列数
        const int C列数 = 6;

        // 岩塊Spread列
        const int S岩塊行 = 0;
        /// <summary>
        /// These are column indexes of the stone grid. S安定度色 carries only a background colour and
        /// no value; the 安定度 header spans it together with S安定度.
        /// </summary>
        const int S岩塊ID = 1;
        const int S岩塊番号 = 2;
        const int S形態 = 3;
        const int S安定度 = 4;
        const int S安定度色 = 5;
        const int S標高 = 6;

        /// <summary>
        /// This column shows the stone's overall result across all counters of the active case;
        /// per-counter results start at S対策工開始列.
        /// </summary>
        const int S対策 = 7;

        /// <summary>
        /// 対策工の開始列インデックス
        /// </summary>
        const int S対策工開始列 = 8;

        #endregion C_定数

        #region 変数
        /// <summary>
        /// This stays false until the end of the constructor. Resize is wired inside
        /// InitializeComponent, before SpreadC and SpreadS are assigned, so the handler must not
        /// touch them until the flag is set.
        /// </summary>
        private bool m_initFlg;
        #endregion 変数

        #region デザイナー変数
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// fpSpreadCase and fpSpreadResult are the same objects that the SpreadC and SpreadS
        /// properties point to after construction.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpreadCase;
        private FarPoint.Win.Spread.SheetView fpSpreadCase_Sheet1;
        private Label labelTitle;
        private Label label1;
        private Label label2;
        private FarPoint.Win.Spread.FpSpread fpSpreadResult;
        private FarPoint.Win.Spread.SheetView fpSpreadResult_Sheet1;
        private Button btnExcel;
        private Button btnSelectAll;
        private Button btnUnSelectAll;
        private SaveFileDialog saveFileDialog;
        #endregion デザイナー変数

        #region プロパティ
        /// <summary>
        /// Project is the data source for both grids and the export. MainForm is told whenever the
        /// active case changes.
        /// </summary>
        public ElroRex.Project Project { get; set; }
        public FmMain MainForm { get; set; }

        /// <summary>
        /// 表示対策工一覧スプレッド
        /// </summary>
        public FarPoint.Win.Spread.FpSpread SpreadC { get; set; }

        /// <summary>
        /// 表示対策工一覧シート
        /// </summary>
        private FarPoint.Win.Spread.SheetView SheetC { get; set; }

        /// <summary>
        /// 表示岩塊スプレッド
        /// </summary>
        public FarPoint.Win.Spread.FpSpread SpreadS { get; set; }

        /// <summary>
        /// 表示岩塊スプレッド
        /// </summary>
        private FarPoint.Win.Spread.SheetView SheetS { get; set; }

        #endregion プロパティ

        #region 生成・破棄


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="prj"></param>
        /// <param name="frm"></param>
        public PgAllResult(Project prj, FmMain frm) {
            // This must run first, because it creates fpSpreadCase and fpSpreadResult, which the
            // lines below alias and configure.
            InitializeComponent();

            Project = prj;
            MainForm = frm;

            /////////////////////
            // 対策工一覧
            this.SpreadC = fpSpreadCase;
            UiUtil.InitSpread(this.SpreadC);
            this.SpreadC.AutoClipboard = true;
            this.SheetC = this.SpreadC.ActiveSheet;
            SheetC.ColumnCount = C列数;
            SheetC.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Range;
            // The grid has a fixed 10 rows, which matches the 1–10 range that MakeHeaderCase gives
            // the 案 column. SetCase writes case iCa into row iCa.
            SheetC.RowCount = 10;
            SpreadC.HorizontalScrollBarPolicy = ScrollBarPolicy.Always;
            // This is only a starting width; Resize recomputes it from the client area.
            SpreadC.Width = 800;

            // ヘッダー
            MakeHeaderCase(this.SheetC);


            //////////////////////
            // 岩塊一覧

            this.SpreadS = fpSpreadResult;
            UiUtil.InitSpread(this.SpreadS);
            this.SpreadS.AutoClipboard = true;
            SpreadS.AllowUserZoom = true;

            this.SheetS = this.SpreadS.ActiveSheet;
            SheetS.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Range;

            // 一覧作成
            SheetS.ColumnHeader.RowCount = 3;

            // The 23 columns are 8 fixed stone columns (0–7) plus 15 countermeasure columns
            // (8–22). SetStoneSheet and SetStoneRow use the same bound 23 when they fill the
            // unused columns.
            this.SheetS.ColumnCount = 23;
            // Freezing columns 0–7 keeps the stone identity and overall result visible while the
            // countermeasure columns scroll.
            this.SheetS.FrozenColumnCount = 8;
            MakeStoneHeader(this.SheetS);

            // This is set last, so Resize only lays out grids that are fully configured.
            m_initFlg = true;
        }

        private void PgAllResult_Shown(object sender, EventArgs e) {
            // The first show runs the same layout as a resize, so the grids fit the actual client
            // size right away.
            PgAllResult_Resize(sender, e);


        }

        private void PgAllResult_Resize(object sender, EventArgs e) {
            if (!m_initFlg) { return; }     // 初期化前
            // Layout is skipped when there is no client area, which keeps the widths computed
            // below from going to zero or negative.
            if (ClientSize.Width <= 0) { return; }

            //////////////////////
            // 対策工Spread更新
            SpreadC.Width = ClientSize.Width - SpreadC.Left - AppConst.UiSpaceRight;
            // Column 5 (C対策工) takes whatever width is left after a fixed 448 + 40 pixels. For
            // example, a SpreadC width of 1000 gives this column 512.
            this.SheetC.Columns[5].Width = (float)(SpreadC.Width - 448 - 40);

            //////////////////////
            // 岩塊Spread
            SpreadS.Width = ClientSize.Width - SpreadS.Left - AppConst.UiSpaceRight;
            // The stone grid stretches down to the bottom margin, so it takes all the remaining
            // height below the case grid.
            SpreadS.Height = ClientSize.Height - SpreadS.Top - AppConst.UiSpaceBottom;

            // Excel出力ボタンの位置を一覧の右端に合わせて調整
            btnExcel.Left = SpreadC.Right - btnExcel.Width;
            // The export button is right-aligned with the case grid and placed 5 pixels above it.
            btnExcel.Top = SpreadC.Top - btnExcel.Height - 5;

        }

        #endregion 生成・破棄

        /// <summary>
        /// ケース一覧行変更時イベント
        /// </summary>
        private void fpSpreadCase_EnterCell(object sender, EnterCellEventArgs e) {
            // The row index is used directly as the case index, which relies on SetCase writing
            // case iCa into row iCa. The main form switches tab before DataToUi redraws the grids
            // for the newly active case.
            this.Project.Cases.ActiveIndex = e.Row;
            this.MainForm.ApiChanteTab(this.Project.Cases.ActiveIndex);
            this.DataToUi();            // 表示対策工を設定
        }

        private void fpSpreadCase_ButtonClicked(object sender, EditorNotifyEventArgs e) {
            // In this grid the only clickable editor is the 出力 checkbox. Its state is stored into
            // FlgSelect first, and then DataToUi runs so that the Excel button's enabled state
            // reflects the new selection.
            UiToData();
            DataToUi();

        }

        private void fpSpreadCase_Enter(object sender, EventArgs e) {
            // The focused grid gets a Simple focus frame and the Leave handlers set it back to
            // None, so only the grid that has focus shows the frame.
            SpreadC.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
        }



        /// <summary>
        /// 対策案一覧選択解除時
        /// </summary>
        private void fpSpreadCase_Leave(object sender, EventArgs e) {
            SpreadC.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
        }

        /// <summary>
        /// 岩塊一覧選択フォーカス時
        /// </summary>
        private void fpSpreadResult_Enter(object sender, EventArgs e) {
            SpreadS.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
        }



        /// <summary>
        /// 岩塊一覧選択解除時
        /// </summary>
        private void fpSpreadResult_Leave(object sender, EventArgs e) {
            SpreadS.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
        }

        private void btnExcel_Click(object sender, EventArgs e) {

            // excelファイル保存ダイアログを表示する
            if (saveFileDialog.ShowDialog() != DialogResult.OK) {
                // If the dialog is cancelled, nothing is written.
                return;
            }

            // Any exception from building, saving or opening the workbook is shown as a message
            // box instead of propagating.
            try {
                string filePath = saveFileDialog.FileName;

                // The document is disposed by the using block after Save.
                using (SeltaTro.Document doc = new SeltaTro.Document(filePath, true)) {
                    bool flg = false;
                    for (int iC = 0; iC < Project.Cases.Count; iC++) {

                        Case cas = Project.Cases[iC];
                        // This is the same export rule that DataToUi uses to enable the button:
                        // more than one valid counter and bit 0 of FlgSelect set. Sheet names use
                        // the 1-based case index, so if case 1 is skipped, cases 0 and 2 become
                        // 対策案1 and 対策案3.
                        if (cas.Counters.CountValidCounter > 1 && Symerix.Number.Binary.BitTest(0, cas.FlgSelect)) {

                            // シート作成
                            doc.AddSheet($"対策案{iC + 1}");

                            //シートの使用あり
                            flg = true;

                            // A new writer is created for each case and writes into doc.Sheet, the
                            // sheet that was just added.
                            XlsWriter writer = new XlsWriter(doc);
                            writer.ResultTable(doc.Sheet, cas, iC);

                        }
                    }

                    // Sheet1 is removed only when at least one case sheet was added. When nothing
                    // qualified, Sheet1 stays and is saved.
                    if (flg) {
                        // Sheet1シートの削除
                        doc.DeleteSheet("Sheet1");
                    }

                    // Save runs inside the using block, before the document is disposed.
                    doc.Save();
                }


                //「はい」が押されたときの処理
                if (MessageBox.Show("検討結果一覧を出力しました。\n\n" +
                                    "開きますか？", "確認",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {

                    /////////////////////////////////
                    // Excel表示
                    UiUtil.Show(filePath);
                }


            } catch (Exception ex) {
                // Only the exception message is shown; the file may or may not exist at this
                // point.
                MessageBox.Show(ex.Message, "エラー");
            }
        }

        private void btnSelectAll_Click(object sender, EventArgs e) {
            for (int iC = 0; iC < Project.Cases.Count; iC++) {

                Case cas = Project.Cases[iC];
                // Bit 0 is set on every case, including cases with one or fewer valid counters.
                // Those cases are still left out of the export and of bOk by the CountValidCounter
                // check.
                cas.FlgSelect = Symerix.Number.Binary.BitSet(0, cas.FlgSelect, true);
            }
            // This redraws the checkboxes from the updated FlgSelect values.
            DataToUi();
        }

        private void btnUnSelectAll_Click(object sender, EventArgs e) {
            for (int iC = 0; iC < Project.Cases.Count; iC++) {

                Case cas = Project.Cases[iC];
                // Bit 0 is cleared on every case. After the refresh, bOk is false, so the Excel
                // button is disabled.
                cas.FlgSelect = Symerix.Number.Binary.BitSet(0, cas.FlgSelect, false);
            }
            DataToUi();
        }

        #region メソッド

        /// <summary>
        /// データ⇒UI
        /// </summary>
        public void DataToUi() {

            ////////////////////
            //対策案
            SetCase();

            ////////////////////
            //岩塊
            Case cre = Project.Cases.ActiveCase;
            // With no active case, null is passed, and SetStoneSheet then empties the stone grid.
            SetStoneSheet(cre?.Counters);       // 岩塊ヘッダー


            // bOk becomes true if at least one case meets the export rule used in btnExcel_Click.
            bool bOk = false;
            for (int iC = 0; iC < Project.Cases.Count; iC++) {

                Case cas = Project.Cases[iC];
                if (cas.Counters.CountValidCounter > 1 && Symerix.Number.Binary.BitTest(0, cas.FlgSelect)) {
                    bOk = true;;
                }
            }
            // Export also needs valid counters at project level and at least one stone. Otherwise
            // the workbook would have nothing to show.
            btnExcel.Enabled = Project.Cases.CountValidCounter > 0 && Project.Stones.Count > 0 && bOk;

        }

        /// <summary>
        /// UI⇒データ
        /// </summary>
        public void UiToData() {

            // Only the checkbox column is read back; every other column of the case grid is
            // display-only.
            GetCase();
        }


        /// <summary>
        /// UI⇒対策案データ
        /// </summary>
        private void GetCase() {

            // Rows map to cases by index, the same mapping SetCase uses when writing.
            for (int iCa = 0; iCa < Project.Cases.Count; iCa++) {

                Case case1 = Project.Cases[iCa];
                Cell cell = SheetC.Cells[iCa, C出力];
                bool val = false;
                // An empty cell counts as unchecked; otherwise the cell value is cast to bool,
                // which is what the CheckBoxCellType column holds.
                if (cell.Value != null) {
                    val = (bool)cell.Value;
                }
                // The checkbox is stored in bit 0 of FlgSelect, the same bit that BitTest(0, …)
                // reads in SetCase, DataToUi and the export.
                case1.FlgSelect = Symerix.Number.Binary.BitSet(0, case1.FlgSelect, val);
            }
        }


        /// <summary>
        /// 対策案スプレッド
        /// </summary>
        private void SetCase() {
            // Row iCa shows case iCa. The active case's row gets the LockFocus state, and its
            // checkbox cell gets the highlight background.
            for (int iCa = 0; iCa < Project.Cases.Count; iCa++) {

                var case1 = Project.Cases[iCa];

                Cell cell = SheetC.Cells[iCa, Cケース];
                // The case number is shown 1-based, so case 0 appears as 1.
                cell.Value = iCa + 1;
                UiUtil.SetCellStat(cell, iCa == Project.Cases.ActiveIndex ? EcellStat.LockFocus : EcellStat.Lock);

                cell = SheetC.Cells[iCa, C出力];
                cell.Value = Symerix.Number.Binary.BitTest(0, case1.FlgSelect);
                // A case with one or fewer valid counters cannot be ticked by the user, which
                // matches the rule the export applies.
                cell.Locked = case1.Counters.CountValidCounter <= 1;
                cell.BackColor = iCa == Project.Cases.ActiveIndex ? AppConst.ColorCellBackDoubleClick : AppConst.ColorBackNormal;

                cell = SheetC.Cells[iCa, Cメモ];
                cell.Value = case1.Memo;
                // The memo of an invalid case is still shown, but greyed out.
                cell.ForeColor = case1.IsValid ? System.Drawing.Color.Black : System.Drawing.Color.LightGray;
                UiUtil.SetCellStat(cell, iCa == Project.Cases.ActiveIndex ? EcellStat.LockFocus : EcellStat.Lock);

                cell = SheetC.Cells[iCa, C検討結果];
                // Only valid cases are judged against the stones. Impossible and Unnecessary both
                // show "---", and an invalid case leaves the cell empty.
                if (case1.IsValid) {
                    switch (case1.Judge(Project.Stones)) {
                    case EJudge.Impossible:
                        cell.Value = "---";
                        cell.ForeColor = System.Drawing.Color.Black;
                        break;

                    case EJudge.NoGood:
                        cell.Value = "未対策有";
                        cell.ForeColor = AppConst.ColorNG;
                        break;

                    case EJudge.Good:
                        cell.Value = "全石OK";
                        cell.ForeColor = AppConst.ColorOK;
                        break;

                    case EJudge.Unnecessary:
                        cell.Value = "---";
                        cell.ForeColor = System.Drawing.Color.Black;
                        break;
                    }
                } else {
                    cell.Value = null;
                }
                UiUtil.SetCellStat(cell, iCa == Project.Cases.ActiveIndex ? EcellStat.LockFocus : EcellStat.Lock);

                cell = SheetC.Cells[iCa, C概算金額];
                if (case1.IsValid) {
                    double price = case1.Price();

                    // A price that VmD.IsNull reports as null becomes an empty cell instead of a
                    // number.
                    cell.Value = Symerix.VmD.IsNull(price) ? null : price;
                } else {
                    cell.Value = null;
                }
                UiUtil.SetCellStat(cell, iCa == Project.Cases.ActiveIndex ? EcellStat.LockFocus : EcellStat.Lock);

                cell = SheetC.Cells[iCa, C対策工];
                cell.Value = case1.CountersText();
                UiUtil.SetCellStat(cell, iCa == Project.Cases.ActiveIndex ? EcellStat.LockFocus : EcellStat.Lock);
            }
        }


        /// <summary>
        /// 岩塊スプレッド
        /// </summary>
        private void SetStoneSheet(CounterAry? counters) {

            // The stone grid is emptied when there is no project, no counter array for the active
            // case, or no stones.
            if (Project == null || counters == null || Project.Stones.Count <= 0) {
                SheetS.RowCount = 0;
                return;

            } else {
                if (counters.Count == 0) {
                    SheetS.RowCount = 0;
                    return;
                }
            }

            // ケースの岩塊一覧スプレッド
            SheetS.RowCount = Project.Stones.Count;

            for (int iS = 0; iS < Project.Stones.Count; iS++) {
                SetStoneRow(iS, counters);
            }

            // 対策工一覧
            int index = S対策工開始列;
            // Index 0 is skipped, and only counters with FlgUse get a column. These columns are
            // packed left from column 8. For example, with counters 1 and 3 in use, column 8 is
            // headed "1.<short name>" and column 9 "3.<short name>". SetStoneRow packs in the same
            // way, so each judgement lines up under its header.
            for (int iC = 1; iC < counters.Count; iC++) {
                if (iC < counters.Count) {
                    Counter cou = counters[iC];
                    if (cou.FlgUse) {
                        SheetS.ColumnHeader.Cells[1, index].Value = iC + "." + cou.TypeNameShort;
                        SheetS.ColumnHeader.Cells[2, index].Value = cou.Comment;
                        SheetS.Columns[index].AllowAutoFilter = true;       // 列オートフィルター
                        UiUtil.SetCellStat(SheetS.Columns[index], EcellStat.LockFocus);
                        ++index;
                    }
                }
            }

            // The remaining columns up to 22 get a "－" header, lose their filter and are marked
            // Disuse.
            for (; index < 23; index++) {
                SheetS.ColumnHeader.Cells[1, index].Value = "－";
                SheetS.Columns[index].AllowAutoFilter = false;
                UiUtil.SetCellStat(SheetS.Columns[index], EcellStat.Disuse);

            }
        }

        /// <summary>
        /// 岩塊スプレッド行作成
        /// </summary>
        private void SetStoneRow(int rowNo, CounterAry counters) {

            // This starting value is always replaced, in both branches below.
            int id = -2100000000;
            bool bNew = false;

            // On the first fill, the stone's Id is written into the ID column and bNew is set. On
            // later refreshes the Id is read back from that cell, so the row keeps showing the
            // same stone rather than whatever stone is now at that list position.
            Cell cell = SheetS.Cells[rowNo, S岩塊ID];
            if (cell.Value == null) {
                id = Project.Stones[rowNo].Id;
                cell.Value = id;
                UiUtil.SetCellStat(cell, EcellStat.Lock);
                bNew = true;

            } else {
                id = (int)cell.Value;
            }

            // 岩塊データ取得
            Stone stt = Project.Stones.GetById(id);

            // 行オブジェクト
            Row row = SheetS.Rows[rowNo];

            // When no stone has the stored Id, the row is shaded and made unfocusable, and its
            // other cells are left as they were.
            if (stt == null) {
                row.BackColor = AppConst.ColorCellBackOutrange;
                row.CanFocus = false;
                return;
            }

            if (bNew) {
                // 新規行の連番
                cell = SheetS.Cells[rowNo, S岩塊行];
                // The 1-based row number is written only on the first fill.
                cell.Value = rowNo + 1;
                UiUtil.SetCellStat(cell, EcellStat.LockFocus);
            }

            cell = SheetS.Cells[rowNo, S岩塊番号];
            cell.Value = stt.StoneNo;
            UiUtil.SetCellStat(cell, EcellStat.LockFocus);

            // 形態	
            cell = SheetS.Cells[rowNo, S形態];
            cell.Value = stt.PostureStr;
            UiUtil.SetCellStat(cell, EcellStat.LockFocus);


            // 安定度すうじ
            cell = SheetS.Cells[rowNo, S安定度];
            // A stability of 0 is shown as an empty cell.
            cell.Value = stt.Stability == 0 ? null : stt.Stability;
            UiUtil.SetCellStat(cell, EcellStat.LockFocus);

            // 安定度色
            cell = SheetS.Cells[rowNo, S安定度色];
            // The stability value indexes the colour table, so every possible Stability value, 0
            // included, must be a valid index into ColorCellBackStabilitys.
            cell.BackColor = AppConst.ColorCellBackStabilitys[stt.Stability];
            cell.Locked = true;
            cell.CanFocus = true;

            // 標高
            cell = SheetS.Cells[rowNo, S標高];
            cell.Value = ElroRex.PmStone.Elevation.ToSpread(stt.Elevation);
            UiUtil.SetCellStat(cell, EcellStat.LockFocus);

            // 評価結果
            cell = SheetS.Cells[rowNo, S対策];

            // Impossible and NoGood both show "未" in the NG colour. Every other result is shown in
            // the OK colour.
            switch (counters.JudgeByStoneIdForView(stt.Id)) {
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
            UiUtil.SetCellStat(cell, EcellStat.LockFocus);

            // 対策工結果
            int index = S対策工開始列;
            // This must step through the counters exactly as the header loop in SetStoneSheet does
            // (from index 1, FlgUse only), or the results will sit under the wrong headers.
            for (int iC = 1; iC < counters.Count; iC++) {
                if (iC < counters.Count) {
                    Counter cou = counters[iC];
                    if (cou.FlgUse) {
                        cell = SheetS.Cells[rowNo, index];
                        EJudge jdg = cou.JudgeStone(stt.Id);
                        switch (jdg) {
                        case EJudge.Impossible:
                            cell.Value = "未計算";
                            cell.ForeColor = AppConst.ColorNG;
                            break;

                        case EJudge.NoGood:
                            cell.Value = "OUT";
                            cell.ForeColor = AppConst.ColorNG;
                            break;

                        case EJudge.Good:
                            cell.Value = "OK";
                            cell.ForeColor = AppConst.ColorOK;
                            break;

                        case EJudge.Unnecessary:
                            cell.Value = "－";
                            cell.ForeColor = System.Drawing.Color.Black;
                            break;
                        }
                        ++index;
                    }
                }
            }

            // The unused countermeasure columns in this row are blanked with "－".
            for (; index < 23; index++) {
                cell = SheetS.Cells[rowNo, index];
                cell.Value = "－";
                cell.ForeColor = System.Drawing.Color.Black;
            }
        }


        /// <summary>
        /// 対策案一覧のヘッダー作成
        /// </summary>
        private void MakeHeaderCase(SheetView sheet) {
            int iCol = 0;

            //////////////////////
            // ケース
            {
                iCol = Cケース;
                sheet.ColumnHeader.Columns[iCol].Width = 40;
                sheet.ColumnHeader.Cells[0, iCol].Value = "案";
                // The 案 column holds integers from 1 to 10, the same as the fixed RowCount of 10.
                sheet.Columns[iCol].CellType = new NumberCellType() {
                    // ナンバー
                    MinimumValue = 1,
                    MaximumValue = 10,
                    DecimalPlaces = 0,
                };

                ///////////////////
                // 出力
                iCol = C出力;
                sheet.ColumnHeader.Columns[iCol].Width = 40;
                sheet.ColumnHeader.Cells[0, iCol].Value = "出力";
                // GetCase reads this checkbox column back into FlgSelect.
                sheet.Columns[iCol].CellType = new CheckBoxCellType();
                sheet.Columns[iCol].HorizontalAlignment = CellHorizontalAlignment.Center;


                ///////////////////
                // メモ
                iCol = Cメモ;
                sheet.ColumnHeader.Columns[iCol].Width = 215;
                sheet.ColumnHeader.Cells[0, iCol].Value = AppConst.CaseString + "名";
                sheet.Columns[iCol].CellType = new TextCellType();



                ///////////////////
                // 検討結果
                iCol = C検討結果;
                sheet.ColumnHeader.Columns[iCol].Width = 80;
                sheet.ColumnHeader.Cells[0, iCol].Value = "検討結果";
                sheet.Columns[iCol].CellType = new TextCellType();
                sheet.Columns[iCol].HorizontalAlignment = CellHorizontalAlignment.Center;

                ///////////////////
                // 概算金額
                iCol = C概算金額;
                sheet.ColumnHeader.Columns[iCol].Width = 90;
                sheet.ColumnHeader.Cells[0, iCol].Value = "概算金額";
                // The range and decimal places come from the project's price parameters, and a
                // thousands separator is shown.
                sheet.Columns[iCol].CellType = new NumberCellType() {
                    MinimumValue = ElroRex.Estimate.PmEstimate.Price.Min,
                    MaximumValue = ElroRex.Estimate.PmEstimate.Price.Max,
                    DecimalPlaces = ElroRex.Estimate.PmEstimate.Price.Under, // 小数点以下桁
                    ShowSeparator = true,       // 3ケタ区切り
                };




                ///////////////////
                // 対策工一覧
                iCol = C対策工;
                // No width is set here, because Resize gives this column the remaining width.
                sheet.ColumnHeader.Cells[0, iCol].Value = "含まれる対策工";
                sheet.Columns[iCol].CellType = new TextCellType();
                sheet.Columns[iCol].Font = AppConst.SpreadHeaderFontSmall;
            }

        }




        /// <summary>
        /// 岩塊一覧のヘッダー作成
        /// </summary>
        private void MakeStoneHeader(SheetView sheet) {

            int iCol = S岩塊行;
            // 連番
            sheet.ColumnHeader.Columns[iCol].Width = 35;
            sheet.ColumnHeader.Cells[0, iCol].Value = "行";
            // The column header has 3 rows, and RowSpan 3 makes this label fill all of them.
            sheet.ColumnHeader.Cells[0, iCol].RowSpan = 3;
            sheet.ColumnHeader.Cells[0, iCol].Font = AppConst.SpreadHeaderFontSmall;
            sheet.Columns[iCol].CellType = new NumberCellType() {
                // ナンバー
                MinimumValue = 1,
                DecimalPlaces = 0
            };
            sheet.Columns[iCol].AllowAutoSort = true;


            // ID
            iCol = S岩塊ID;
            sheet.ColumnHeader.Columns[iCol].Width = 35;
            sheet.ColumnHeader.Columns[iCol].Visible = true;
            sheet.ColumnHeader.Cells[0, iCol].Value = "岩塊ID";
            sheet.ColumnHeader.Cells[0, iCol].RowSpan = 2;
            sheet.Columns[iCol].CellType = new NumberCellType() {
                // ナンバー
                MinimumValue = 0,
                DecimalPlaces = 0
            };
            // This column is visible only when FlgDebug is set, but SetStoneRow always uses it to
            // store each row's stone Id.
            sheet.Columns[iCol].Visible = AppConst.FlgDebug;

            // 岩塊番号
            iCol = S岩塊番号;
            sheet.ColumnHeader.Columns[iCol].Width = AppConst.StoneNoColumnWidth;
            sheet.ColumnHeader.Cells[0, iCol].Value = "岩塊番号";
            sheet.ColumnHeader.Cells[0, iCol].HorizontalAlignment = CellHorizontalAlignment.Center;
            sheet.ColumnHeader.Cells[0, iCol].RowSpan = 3;
            sheet.Columns[iCol].CellType = new TextCellType {
            };
            sheet.Columns[iCol].AllowAutoSort = true;

            // 形態
            iCol = S形態;
            sheet.ColumnHeader.Columns[iCol].Width = 40;
            sheet.ColumnHeader.Cells[0, iCol].Value = "形態";
            sheet.ColumnHeader.Cells[0, iCol].RowSpan = 3;

            sheet.ColumnHeader.Cells[0, iCol].HorizontalAlignment = CellHorizontalAlignment.Default;
            sheet.Columns[iCol].CellType = new TextCellType {
            };
            sheet.Columns[iCol].HorizontalAlignment = CellHorizontalAlignment.Center;
            sheet.Columns[iCol].AllowAutoFilter = true;

            // 安定度すうち
            iCol = S安定度;
            sheet.ColumnHeader.Columns[iCol].Width = 35;
            sheet.ColumnHeader.Cells[0, iCol].Value = "安定度";
            sheet.ColumnHeader.Cells[0, iCol].Font = AppConst.SpreadHeaderFontSmall;
            sheet.ColumnHeader.Cells[0, iCol].HorizontalAlignment = CellHorizontalAlignment.Default;
            sheet.ColumnHeader.Cells[0, iCol].RowSpan = 3;
            // ColumnSpan 2 stretches this header over the colour column next to it, which has no
            // label of its own.
            sheet.ColumnHeader.Cells[0, iCol].ColumnSpan = 2;

            sheet.Columns[iCol].CellType = new NumberCellType {
                MinimumValue = ElroRex.PmStone.Stability.Min,
                MaximumValue = ElroRex.PmStone.Stability.Max,
                DecimalPlaces = 0
            };
            sheet.Columns[iCol].HorizontalAlignment = CellHorizontalAlignment.Center;
            sheet.Columns[iCol].AllowAutoFilter = true;


            // データなし
            iCol = S安定度色;
            sheet.ColumnHeader.Columns[iCol].Width = 15;

            // 標高
            iCol = S標高;
            sheet.ColumnHeader.Columns[iCol].Width = 65;
            sheet.ColumnHeader.Cells[0, iCol].Value = "標高";
            sheet.ColumnHeader.Cells[0, iCol].RowSpan = 2;
            // The label spans header rows 0–1, and the unit goes in row 2.
            sheet.ColumnHeader.Cells[2, iCol].Value = "(m)";

            sheet.Columns[iCol].CellType = new NumberCellType() {
                MinimumValue = ElroRex.PmStone.Elevation.Min,
                MaximumValue = ElroRex.PmStone.Elevation.Max,
                DecimalPlaces = ElroRex.PmStone.Elevation.Under
            };
            sheet.Columns[iCol].AllowAutoSort = true;

            // 対策済み
            iCol = S対策;
            sheet.ColumnHeader.Columns[iCol].Width = 42;
            sheet.ColumnHeader.Cells[0, iCol].Value = "対策";
            sheet.ColumnHeader.Cells[0, iCol].RowSpan = 3;
            sheet.Columns[iCol].CellType = new TextCellType();
            sheet.Columns[iCol].HorizontalAlignment = CellHorizontalAlignment.Center;
            sheet.Columns[iCol].AllowAutoFilter = true;

            // 以下は対策工一覧
            iCol = S対策工開始列;
            sheet.ColumnHeader.Cells[0, iCol].Value = "対策工";
            sheet.ColumnHeader.Cells[0, iCol].ColumnSpan = 16;

            // This fills columns 8–22 with default labels 1–15 in header row 1 and an empty row 2.
            // SetStoneSheet later overwrites these labels with the in-use counters.
            for (int i = 1; i < 16; i++) {
                int col = S対策工開始列 + i - 1;

                sheet.ColumnHeader.Columns[col].Width = 100;
                sheet.ColumnHeader.Cells[1, col].Value = i.ToString();
                sheet.ColumnHeader.Cells[1, col].Font = AppConst.SpreadHeaderFontVerySmall;
                sheet.ColumnHeader.Cells[2, col].Font = AppConst.SpreadHeaderFontVerySmall;
                sheet.ColumnHeader.Cells[2, col].Value = string.Empty;
                sheet.Columns[col].CellType = new TextCellType();
                sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.Center;
            }

        }



        #endregion メソッド
    }
}
