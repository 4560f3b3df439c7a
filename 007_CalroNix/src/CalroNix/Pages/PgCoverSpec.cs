/*
 * Shows and edits the rope and wire-mesh check of a ModelCover, which is taken from the project's
 * active counter. It uses two FarPoint sheets: a 17-row by 6-column input sheet (SpreadS) and a
 * 3-row by 4-column result sheet (SpreadR). Cell edits, pastes and some Delete-key presses run
 * UiToData, which reads the cells into m_cover, and then DataToUi, which rewrites every value and
 * lock state from m_cover. The model therefore decides what the sheets show after each round.
 * Button cells flip model flags, open pickers for the mesh and rope names, or show help pages.
 * btnStd writes one of three preset name sets, and btnWord writes a .docx report. The constructor
 * builds both sheet layouts once, after the designer controls exist.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using ElroRex;
using ElroRex.CtCover;
using CalroNix.Forms;
using Symerix.Html;
using BraleLio;
using WeifenLuo.WinFormsUI.Docking;
using FarPoint.Win.Spread.Model;

namespace CalroNix.Pages {
    /// <summary>
    /// The platform attribute marks the whole page as Windows-only for the platform analyzer. The
    /// class is a WeifenLuo DockContent, so it docks inside the main window.
    /// </summary>
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public class PgCoverSpec : DockContent, IPage {
        //ロープ・金網検討 初期化 =========================================================================================
        public PgCoverSpec(Project prj, FmMain frm) {
            // This call must run first, because it creates fpSpreadSpec and fpSpreadR, which
            // SpreadS and SpreadR alias below.
            InitializeComponent();
            this.Project = prj;
            this.MainForm = frm;
            //先にProjectを代入してから怪訝処理が必要
            if (Project.ActiveCounter != null) {
                // If ActiveCounter is some other model type, this direct cast throws
                // InvalidCastException. If ActiveCounter is null, m_cover keeps its default of
                // null.
                this.m_cover = (ModelCover)Project.ActiveCounter;
            }
            //Spread
            SpreadS = fpSpreadSpec;
            UiUtil.InitSpread(SpreadS);
            SheetS = SpreadS.ActiveSheet;
            // The sheet is sized from the constants: SC列数 gives 6 columns (0–5) and SR行数 gives 17
            // rows (SR斜面勾配 = 0 through SR主破断荷重 = 16).
            SheetS.ColumnCount = SC列数;
            SheetS.RowCount = SR行数;
            // With both scroll bars off, only what fits in the fixed 385×379 control can be seen.
            // This size replaces the height set by InitializeComponent.
            SpreadS.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
            SpreadS.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
            SpreadS.Width = 385;
            SpreadS.Height = 379;
            // AutoClipboard lets copy and paste go through the control, and a paste raises
            // ClipboardPasted, which fpSpreadSpec_ClipboardPasted handles.
            SpreadS.AutoClipboard = true;
            // With single selection, one active cell stands for the user's position, and
            // fpSpreadSpec_KeyDown relies on ActiveRow.
            SheetS.SelectionPolicy = SelectionPolicy.Single;
            // Labels, cell types, spans and fixed lock states are set only here. DataToUi later
            // changes only the values and the states of the value cells.
            MakeSpecHeader(SheetS);

            SpreadR = fpSpreadR;
            UiUtil.InitSpread(SpreadR);
            SpreadR.AutoClipboard = true;
            SheetR = SpreadR.ActiveSheet;
            SheetR.ColumnCount = RC列数;
            // The literal 3 equals RR行数: one row each for computed values, allowable values and
            // the judgement.
            SheetR.RowCount = 3;
            SpreadR.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
            SpreadR.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
            SpreadR.Width = 385;
            SpreadR.Height = 85;
            SpreadR.AutoClipboard = true;
            SheetR.SelectionPolicy = SelectionPolicy.Single;
            // MakeRHeader assumes the row count set just above, because it writes rows 0–2 by
            // literal index.
            MakeRHeader(SheetR);
        }

        //==============================================================================================================
        public Project Project { get; set; }
        /// <summary>
        /// MainForm supplies the TempDir that btnWord_Click writes its report into.
        /// </summary>
        public FmMain MainForm { get; set; }

        //データ項目 ===================================================================================================
        //  θs        ,
        //  Hl        ,
        //  ｌ        ,
        //  ｈ        ,
        //  Ｙ        ,
        //  WN        ,
        //  Wn        ,
        //  ロープ係数 行 unit
        //  金網       行 unit
        //  ロープ     行 unit
        ModelCover? m_cover { get; set; }

        // シート
        public FpSpread SpreadS { get; set; }
        /// <summary>
        /// SheetS is the active sheet of SpreadS. SetSize writes it and GetSize reads it.
        /// </summary>
        SheetView SheetS { get; set; }
        public FpSpread SpreadR { get; set; }
        /// <summary>
        /// SheetR is the result sheet. SetResult writes all three rows, and GetResult reads back
        /// only the allowable row.
        /// </summary>
        SheetView SheetR { get; set; }

        // [Spread] ---------------------------------
        bool m_flgDataToUi { get; set; }
        /// <summary>
        /// Each button cell type goes to UiUtil.SetCellIcon for exactly one row in column SC操作, so
        /// each row keeps its own instance.
        /// </summary>
        readonly ButtonCellType m_btn素線径 = new ButtonCellType();
        readonly ButtonCellType m_btn主ロープ = new ButtonCellType();
        readonly ButtonCellType m_btn補助ロープ = new ButtonCellType();
        readonly ButtonCellType m_btn3スパン = new ButtonCellType();
        readonly ButtonCellType m_btn雪荷重 = new ButtonCellType();
        // ------------------------------------------
        //        
        // 行、列定数
        const int SC部位 = 0;
        /// <summary>
        /// Column indices of the input sheet. Names and rope sizes are written to column SC単位, not
        /// SC値, because those rows merge columns 3 and 4 into one text cell.
        /// </summary>
        const int SC項目 = 1;
        const int SC記号 = 2;
        const int SC単位 = 3;
        const int SC値 = 4;
        const int SC操作 = 5;
        const int SC列数 = 6;
        /// <summary>
        /// Row indices of the input sheet. MakeSpecHeader also uses the literal rows 0, 1, 5 and 8
        /// for its group labels, so those literals must move together with these constants.
        /// </summary>
        const int SR斜面勾配 = 0;
        const int SR落石防護網法長 = 1;
        const int SR縦主ロープ間隔 = 2;
        const int SR横主ロープ間隔 = 3;
        const int SRアンカー距離 = 4;
        const int SR網単位面積重量 = 5;
        const int SRFlg網自重自動 = 6;
        const int SRFlg横補強考慮 = 7;
        const int SR石単位面積重量 = 8;
        const int SRFlg3スパン実際 = 9;
        const int SRFlg雪荷重考慮 = 10;
        const int SR雪荷重 = 11;
        const int SR素線径 = 12;
        const int SR金網張力 = 13;
        const int SR主ロープ径 = 14;
        const int SR補助ロープ径 = 15;
        const int SR主破断荷重 = 16;
        const int SR行数 = 17;

        /// <summary>
        /// Column and row indices of the result sheet. Column RC左ヘッダ holds only the row captions,
        /// and the three data columns each hold one safety factor.
        /// </summary>
        const int RC左ヘッダ = 0;
        const int RC横ロープ = 1;
        const int RC縦ロープ = 2;
        const int RC金網 = 3;
        const int RC列数 = 4;
        const int RR計算値 = 0;
        const int RR許容値 = 1;
        const int RR判定 = 2;
        const int RR行数 = 3;

        // イベント  ---------------------------------
        //入力項目
        private void fpSpreadSpec_Enter(object sender, EventArgs e) { SpreadS.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple); }
        /// <summary>
        /// The focus border is drawn only while the sheet has focus, and it is removed again on
        /// leave.
        /// </summary>
        private void fpSpreadSpec_Leave(object sender, EventArgs e) { SpreadS.FocusRenderer = new SpreadForcusCustom(EspForcus.None); }

        // [Spread] Paste
        private void fpSpreadSpec_ClipboardPasted(object sender, ClipboardPastedEventArgs e) {
            // The order matters. Reading the pasted cells into the model comes first, and
            // rewriting the sheet comes second. In the reverse order, the old model values would
            // overwrite the paste.
            UiToData();
            DataToUi();
        }
        // [Spread] KeyDown
        private void fpSpreadSpec_KeyDown(object sender, KeyEventArgs e) {
            // Nothing happens unless UiUtil.DeleteKeyDown returns true. After that, only the seven
            // numeric input rows trigger a refresh; the flag rows and name rows ignore the key.
            if (!UiUtil.DeleteKeyDown(sender, e)) return;
            switch (SheetS.ActiveRow.Index) {
                case SR斜面勾配:
                case SR落石防護網法長:
                case SR縦主ロープ間隔:
                case SR横主ロープ間隔:
                case SRアンカー距離:
                case SR網単位面積重量:
                case SR石単位面積重量:
                    UiToData();
                    DataToUi();
                    break;
            }
        }
        // [Spread] Button
        private void fpSpreadSpec_ButtonClicked(object sender, EditorNotifyEventArgs e) {
            // e.Row is the row that raised the event. Column SC操作 holds the button, and column SC値
            // holds the check boxes that also reach this handler.
            var row = e.Row;
            switch (row) {
                //断面性能算出表示の選択
                case SRFlg網自重自動:
                    // This toggles between the two known modes; any other value is left unchanged.
                    // DataToUi then swaps the lock states, so 自動 locks WN and enables the 横補強
                    // check box, and the other mode does the reverse.
                    switch (this.m_cover.Enum自重計算) {
                        case ECover自重計算.自動:
                            this.m_cover.Enum自重計算 = ECover自重計算.単位面積当り入力;
                            break;
                        case ECover自重計算.単位面積当り入力:
                            this.m_cover.Enum自重計算 = ECover自重計算.自動;
                            break;
                    }
                    DataToUi();
                    break;
                //横ロープ補強考慮
                case SRFlg横補強考慮:
                    // The model flag is flipped directly instead of the cell value being read, and
                    // DataToUi then redraws the check box from the model.
                    m_cover.Flg横補強ロープ = !m_cover.Flg横補強ロープ;
                    DataToUi();
                    break;
                //Flg網全長3スパン未満時実際長
                case SRFlg3スパン実際:
                    // The help button in column SC操作 opens an HTML note. A click anywhere else on
                    // this row comes from the check box and flips the flag.
                    if (e.Column == SC操作) {
                        // Both using declarations sit inside the if block, so the dialog and then
                        // the temporary directory are disposed only after ShowDialog returns,
                        // while the page is still in use.
                        using var spdir = new Symerix.App.TempDir(Symerix.App.EtempLocate.ElroRex)!;
                        // The folder name "work" and the page key "index" must match the path
                        // built for the URI below; otherwise the webview points at a file that was
                        // not saved.
                        var doc = new Document("work", spdir.Path);
                        var pg = doc["index"];
                        pg.AddH(4, "３スパン未満の時、実際の長さで計算");
                        pg.P = "チェックがない場合、防護網全長が３スパン未満であっても落石対策便覧P133に記述があるように3スパン分の長さで落石防護網の自重を計算します。";
                        doc.Save();
                        using var dlg = new FmWebview();
                        dlg.SetUri(new Uri(Path.Combine(spdir.Path, "work", "index.html")));
                        dlg.ShowDialog();
                    } else {
                        m_cover.Flg網全長3スパン未満時実際長 = !m_cover.Flg網全長3スパン未満時実際長;
                        DataToUi();
                    }
                    break;

                //雪荷重考慮
                case SRFlg雪荷重考慮:
                    m_cover.Flg雪荷重考慮 = !m_cover.Flg雪荷重考慮;
                    DataToUi();
                    break;

                //素線径
                case SR素線径:
                    // When CheckEmptyMeshAndRope is true, the return skips the trailing DataToUi,
                    // so the sheet refreshes only if the preset dialog in btnStd_Click returns OK.
                    if (m_cover.CheckEmptyMeshAndRope()) {
                        //テーブルが整備されていないとき、自由選択では意味がないのでテーブル設定として扱う
                        btnStd_Click(null, null);
                        return;
                    }
                    // The picker opens in selection mode with the current mesh name preselected.
                    // Only OK stores the chosen name; a cancel leaves WiremeshName as it was.
                    using (var dlg = new FmWiremesh(ECounterType.覆式落石防護網工)) {
                        dlg.Mode = EfmMode.選択;
                        dlg.Project = Project;
                        dlg.SelectedName = m_cover.WiremeshName!;
                        if (dlg.ShowDialog() == DialogResult.OK) {
                            m_cover.WiremeshName = dlg.SelectedName!;
                            DataToUi();
                            SpreadS.Refresh();
                        }
                    }
                    // This refresh runs whether the dialog returned OK or not.
                    DataToUi();
                    break;
                //ロープ径
                case SR主ロープ径:
                    if (m_cover.CheckEmptyMeshAndRope()) {
                        //テーブルが整備されていないとき、自由選択では意味がないのでテーブル設定として扱う
                        btnStd_Click(null, null);
                        return;
                    }
                    // This is the same flow as the mesh picker, but FmWirerope edits WireropeName
                    // for the main rope.
                    using (var dlg = new FmWirerope()) {
                        dlg.Mode = EfmMode.選択;
                        dlg.Project = Project;
                        dlg.SelectedName = m_cover.WireropeName!;
                        if (dlg.ShowDialog() == DialogResult.OK) {
                            m_cover.WireropeName = dlg.SelectedName!;
                            DataToUi();
                            SpreadS.Refresh();
                        }
                    }
                    DataToUi();
                    break;

                //補助ロープ径
                case SR補助ロープ径:
                    if (m_cover.CheckEmptyMeshAndRope()) {
                        //テーブルが整備されていないとき、自由選択では意味がないのでテーブル設定として扱う
                        btnStd_Click(null, null);
                        return;
                    }
                    // The same FmWirerope picker is reused for the auxiliary rope, so only
                    // WireropeSubName changes here.
                    using (var dlg = new FmWirerope()) {
                        dlg.Mode = EfmMode.選択;
                        dlg.Project = Project;
                        dlg.SelectedName = m_cover.WireropeSubName!;
                        if (dlg.ShowDialog() == DialogResult.OK) {
                            m_cover.WireropeSubName = dlg.SelectedName!;
                            DataToUi();
                            SpreadS.Refresh();
                        }
                    }
                    DataToUi();
                    break;

                //Ws
                case SR雪荷重:
                    // Only the help button opens the reference picture (631×476 px). A click in
                    // any other column of this row does nothing, and the model is not refreshed.
                    if (e.Column == SC操作) {
                        using (var dlg = new FmPicture("雪荷重参考資料", "雪荷重.png", 631, 476)) {
                            dlg.ShowDialog();
                        }
                    }
                    break;
            }
        }

        // [Spread] Span
        private void fpSpreadW_ClipboardPasted(object sender, ClipboardPastedEventArgs e) {
            // This is the same read-then-write cycle as the input sheet, except that the Delete
            // key refreshes here for every row, not just the numeric ones.
            UiToData();
            DataToUi();
        }
        // [Spread] KeyDown
        private void fpSpreadW_KeyDown(object sender, KeyEventArgs e) {
            if (!UiUtil.DeleteKeyDown(sender, e)) return;
            UiToData();
            DataToUi();
        }

        // [Spread] 結果
        private void fpSpreadR_Enter(object sender, EventArgs e) { SpreadR.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple); }
        private void fpSpreadR_Leave(object sender, EventArgs e) { SpreadR.FocusRenderer = new SpreadForcusCustom(EspForcus.None); }
        /// <summary>
        /// Only the allowable row is read back by GetResult. The computed and judgement rows are
        /// always rewritten from the model.
        /// </summary>
        private void fpSpreadR_ClipboardPasted(object sender, ClipboardPastedEventArgs e) {
            UiToData();
            DataToUi();
        }
        // [Spread] KeyDown
        private void fpSpreadR_KeyDown(object sender, KeyEventArgs e) {
            // Unlike fpSpreadSpec_KeyDown, this refreshes for any row once DeleteKeyDown returns
            // true.
            if (!UiUtil.DeleteKeyDown(sender, e)) return;
            UiToData();
            DataToUi();
        }

        //共通 ---------------------
        private void fpSpreadSpec_Change(object sender, ChangeEventArgs e) {
            // UiToData reads both sheets, so an edit on either one also stores the other sheet's
            // current cell contents.
            UiToData();
            DataToUi();
        }

        private void fpSpreadW_Change(object sender, ChangeEventArgs e) {
            UiToData();
            DataToUi();
        }

        private void fpSpreadR_Change(object sender, ChangeEventArgs e) {
            UiToData();
            DataToUi();
        }

        /// <summary>
        /// This returns at once when no ModelCover was loaded. Any exception while building the
        /// report is shown as a warning message instead of propagating.
        /// </summary>
        private void btnWord_Click(object? sender, EventArgs e) {
            if (this.m_cover == null) return;
            try {
                // TempDir.NotLockedFilePath is given a base name and the "docx" extension and
                // returns the output path.
                string path = MainForm.TempDir.NotLockedFilePath("ロープと金網検討", "docx");
                var prop = ElroRex.WordBase.ElroRexSectionProp().Build();
                // The using block ends before UiUtil.Show(path), so the Docx object is disposed
                // before the file is handed on.
                using (var docx = new Docx(path, prop)) {
                    var r = new WordCover(docx, m_cover);
                    r.ロープと金網検討();
                }
                UiUtil.Show(path);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Cancelling changes nothing. On OK, SelectNo picks one of three presets of mesh, main
        /// rope and auxiliary rope names. For example, choice 2 sets 線径2.6mm and 12φ for both
        /// ropes. Any other SelectNo leaves the names as they are, but DataToUi still runs.
        /// </summary>
        private void btnStd_Click(object? sender, EventArgs e) {
            using var dlg = new FmStdCover();
            if (dlg.ShowDialog() == DialogResult.OK) {
                switch (dlg.SelectNo) {
                    case 0:
                        m_cover.WiremeshName = "線径3.2mm";
                        m_cover.WireropeName = "3×7 G/O 16φ";
                        m_cover.WireropeSubName = "3×7 G/O 12φ";
                        break;
                    case 1:
                        m_cover.WiremeshName = "線径4.0mm";
                        m_cover.WireropeName = "3×7 G/O 16φ";
                        m_cover.WireropeSubName = "3×7 G/O 12φ";
                        break;
                    case 2:
                        m_cover.WiremeshName = "線径2.6mm";
                        m_cover.WireropeName = "3×7 G/O 12φ";
                        m_cover.WireropeSubName = "3×7 G/O 12φ";
                        break;
                }
                DataToUi();
            }
        }


        //==============================================================================================================
        //「→」スパン
        public void DataToUi() {
            // The flag is true only while the values are being written into both sheets, and it is
            // reset afterwards.
            m_flgDataToUi = true;
            SetSize(SheetS);
            SetResult(SheetR);
            // The red lbStd warning shows whenever CheckMeshAndRope returns false for the current
            // names.
            lbStd.Visible = !m_cover.CheckMeshAndRope();
            m_flgDataToUi = false;
        }

        //==============================================================================================================
        //「←」スパン
        public void UiToData() {
            // The input sheet is read before the allowable factors. Neither method recalculates
            // anything itself; the results appear through the DataToUi that follows.
            GetSize(SheetS);
            GetResult(SheetR);
        }

        /// <summary>
        /// Each numeric value passes through its PmCover parameter's ToSpread into column SC値,
        /// while names go into column SC単位. The cell lock states are then set from the current
        /// modes and flags, so calling this again after any change keeps values and editability in
        /// step.
        /// </summary>
        private void SetSize(SheetView sheet) {
            int c = SC値;
            sheet.Cells[SR斜面勾配, c].Value = PmCover.θs.ToSpread(m_cover.θs);
            sheet.Cells[SR落石防護網法長, c].Value = PmCover.Hl.ToSpread(m_cover.Hl);
            sheet.Cells[SR縦主ロープ間隔, c].Value = PmCover.l.ToSpread(m_cover.l);
            sheet.Cells[SR横主ロープ間隔, c].Value = PmCover.h.ToSpread(m_cover.h);
            sheet.Cells[SRアンカー距離, c].Value = PmCover.Y.ToSpread(m_cover.Y);
            sheet.Cells[SR網単位面積重量, c].Value = PmCover.WN.ToSpread(m_cover.WN);
            // The check box shows true only for mode 自動. Unit-area input mode shows it unchecked.
            sheet.Cells[SRFlg網自重自動, c].Value = m_cover.Enum自重計算 == ECover自重計算.自動;
            sheet.Cells[SRFlg横補強考慮, c].Value = m_cover.Flg横補強ロープ;
            sheet.Cells[SR石単位面積重量, c].Value = PmCover.Wn.ToSpread(m_cover.Wn);
            sheet.Cells[SRFlg3スパン実際, c].Value = m_cover.Flg網全長3スパン未満時実際長;
            sheet.Cells[SRFlg雪荷重考慮, c].Value = m_cover.Flg雪荷重考慮;
            sheet.Cells[SR雪荷重, c].Value = PmCover.Ws_d.ToSpread(m_cover.Ws_d);
            // The name goes into the merged text cell that starts at column SC単位, which
            // MakeSpecHeader created for this row.
            sheet.Cells[SR素線径, SC単位].Value = m_cover.WiremeshName;
            sheet.Cells[SR金網張力, c].Value = PmCover.Wa.ToSpread(m_cover.Wa);
            // 金網張力 (Wa) and 主ロープ破断荷重 (Tb) are display-only here. They are locked, and GetSize
            // never reads them back.
            UiUtil.SetCellStat(sheet.Cells[SR金網張力, c], EcellStat.LockFocus);
            sheet.Cells[SR主ロープ径, SC単位].Value = m_cover.WireropeName;
            sheet.Cells[SR補助ロープ径, SC単位].Value = m_cover.WireropeSubName;
            sheet.Cells[SR主破断荷重, c].Value = PmCover.Tb.ToSpread(m_cover.Tb);
            UiUtil.SetCellStat(sheet.Cells[SR主破断荷重, c], EcellStat.LockFocus);
            //自重
            UiUtil.SetCellStat(sheet.Cells[SR落石防護網法長, c], EcellStat.LockFocus);
            UiUtil.SetCellStat(sheet.Cells[SR縦主ロープ間隔, c], EcellStat.LockFocus);
            UiUtil.SetCellStat(sheet.Cells[SR横主ロープ間隔, c], EcellStat.LockFocus);
            // The two modes swap editability. In 自動, WN is locked and 横補強 is an input. In
            // 単位面積当り入力, WN is an input and 横補強 is marked Disuse.
            switch (this.m_cover.Enum自重計算) {
                case ECover自重計算.自動:
                    UiUtil.SetCellStat(sheet.Cells[SR網単位面積重量, c], EcellStat.LockFocus);
                    UiUtil.SetCellStat(sheet.Cells[SRFlg横補強考慮, c], EcellStat.Input);
                    break;
                case ECover自重計算.単位面積当り入力:
                    UiUtil.SetCellStat(sheet.Cells[SR網単位面積重量, c], EcellStat.Input);
                    UiUtil.SetCellStat(sheet.Cells[SRFlg横補強考慮, c], EcellStat.Disuse);
                    break;
            }
            //落石重量 ロープ検討では使用しないデータのためロックする
            switch (m_cover.Enum落石重量入力) {
                case ECover落石重量入力.単位面積重量計算:
                case ECover落石重量入力.単位面積重量入力:
                    UiUtil.SetCellStat(sheet.Cells[SR石単位面積重量, c], EcellStat.LockFocus);
                    break;
                case ECover落石重量入力.スパン毎指定:
                    // With per-span rockfall input, the unit-area rockfall weight cell is greyed
                    // out as Disuse rather than merely locked.
                    UiUtil.SetCellStat(sheet.Cells[SR石単位面積重量, c], EcellStat.Disuse);
                    break;
            }
            //縦方向のスパンが少ない時のみ有効
            bool flg = false;
            if (Symerix.VmD.IsNotNull(m_cover.縦スパン数))
                flg = m_cover.縦スパン数 <= 3;
            UiUtil.SetCellStat(sheet.Cells[SRFlg3スパン実際, c], flg ? EcellStat.Input : EcellStat.Disuse);
            // The Ws' value cell can be edited only while the snow-load flag is on.
            UiUtil.SetCellStat(sheet.Cells[SR雪荷重, c], m_cover.Flg雪荷重考慮 ? EcellStat.Input : EcellStat.Disuse);
        }

        /// <summary>
        /// This reads column SC値 back through each parameter's FromSpread. Each flag is stored only
        /// if UiUtil.CheckCellIsBool accepts its cell, so a cell it rejects leaves the model flag
        /// unchanged.
        /// </summary>
        private void GetSize(SheetView sheet) {
            int c = SC値;
            m_cover.θs = PmCover.θs.FromSpread(sheet.Cells[SR斜面勾配, c].Value);
            m_cover.Hl = PmCover.Hl.FromSpread(sheet.Cells[SR落石防護網法長, c].Value);
            m_cover.l = PmCover.l.FromSpread(sheet.Cells[SR縦主ロープ間隔, c].Value);
            m_cover.h = PmCover.h.FromSpread(sheet.Cells[SR横主ロープ間隔, c].Value);
            m_cover.Y = PmCover.Y.FromSpread(sheet.Cells[SRアンカー距離, c].Value);
            // The mode is set before the switch below, so a check box change and the WN value are
            // handled in the same pass.
            if (UiUtil.CheckCellIsBool(sheet.Cells[SRFlg網自重自動, c])) {
                m_cover.Enum自重計算 = (bool)sheet.Cells[SRFlg網自重自動, c].Value ? ECover自重計算.自動 : ECover自重計算.単位面積当り入力;
            }
            switch (m_cover.Enum自重計算) {
                case ECover自重計算.単位面積当り入力:
                    // Only unit-area input mode stores the typed value, and it goes to WN_i. In 自動
                    // mode the WN cell, which SetSize fills from m_cover.WN, is not read back.
                    m_cover.WN_i = PmCover.WN.FromSpread(sheet.Cells[SR網単位面積重量, c].Value);
                    break;
                case ECover自重計算.自動:
                    break;
            }
            if (UiUtil.CheckCellIsBool(sheet.Cells[SRFlg横補強考慮, c])) {
                m_cover.Flg横補強ロープ = (bool)sheet.Cells[SRFlg横補強考慮, c].Value;
            }
            if (UiUtil.CheckCellIsBool(sheet.Cells[SRFlg3スパン実際, c])) {
                m_cover.Flg網全長3スパン未満時実際長 = (bool)sheet.Cells[SRFlg3スパン実際, c].Value;
            }
            if (UiUtil.CheckCellIsBool(sheet.Cells[SRFlg雪荷重考慮, c])) {
                m_cover.Flg雪荷重考慮 = (bool)sheet.Cells[SRFlg雪荷重考慮, c].Value;
            }
            // Ws_d is read back even while its cell is marked Disuse, so the value stays in the
            // model across flag toggles.
            m_cover.Ws_d = PmCover.Ws_d.FromSpread(sheet.Cells[SR雪荷重, c].Value);
            // The (string?) cast throws InvalidCastException if a cell in the name column ever
            // holds a non-string value. A null value passes through to FromText.
            m_cover.WiremeshName = PmCover.WiremeshName.FromText((string?)sheet.Cells[SR素線径, SC単位].Value);
            m_cover.WireropeName = PmCover.WireropeName.FromText((string?)sheet.Cells[SR主ロープ径, SC単位].Value);
            m_cover.WireropeSubName = PmCover.WireropeSubName.FromText((string?)sheet.Cells[SR補助ロープ径, SC単位].Value);
        }

        /// <summary>
        /// The computed row puts F2 under 横ロープ, F1 under 縦ロープ and F3 under 金網. The allowable row is
        /// made editable on each refresh. The judgement row is drawn by UiUtil.SetCellJudge from
        /// the model's three result values.
        /// </summary>
        private void SetResult(SheetView sheet) {
            int r = RR計算値;
            sheet.Cells[r, RC横ロープ].Value = PmCover.F2.ToSpread(m_cover.F2);
            sheet.Cells[r, RC縦ロープ].Value = PmCover.F1.ToSpread(m_cover.F1);
            sheet.Cells[r, RC金網].Value = PmCover.F3.ToSpread(m_cover.F3);
            r = RR許容値;
            sheet.Cells[r, RC横ロープ].Value = PmCover.横ロープ許容安全率.ToSpread(m_cover.横ロープ許容安全率);
            sheet.Cells[r, RC縦ロープ].Value = PmCover.縦ロープ許容安全率.ToSpread(m_cover.縦ロープ許容安全率);
            sheet.Cells[r, RC金網].Value = PmCover.金網許容安全率.ToSpread(m_cover.金網許容安全率);
            UiUtil.SetCellStat(sheet.Cells[r, RC横ロープ], EcellStat.Input);
            UiUtil.SetCellStat(sheet.Cells[r, RC縦ロープ], EcellStat.Input);
            UiUtil.SetCellStat(sheet.Cells[r, RC金網], EcellStat.Input);
            r = RR判定;
            UiUtil.SetCellJudge(sheet.Cells[r, RC横ロープ], m_cover.結果_横ロープ安全率);
            UiUtil.SetCellJudge(sheet.Cells[r, RC縦ロープ], m_cover.結果_縦ロープ安全率);
            UiUtil.SetCellJudge(sheet.Cells[r, RC金網], m_cover.結果_金網安全率);
        }

        /// <summary>
        /// Only the allowable factors are user input on this sheet, so they are the only values
        /// taken back from it.
        /// </summary>
        private void GetResult(SheetView sheet) {
            int r = RR許容値;
            m_cover.横ロープ許容安全率 = PmCover.横ロープ許容安全率.FromSpread(sheet.Cells[r, RC横ロープ].Value);
            m_cover.縦ロープ許容安全率 = PmCover.縦ロープ許容安全率.FromSpread(sheet.Cells[r, RC縦ロープ].Value);
            m_cover.金網許容安全率 = PmCover.金網許容安全率.FromSpread(sheet.Cells[r, RC金網].Value);
        }

        //Specヘッダー作成
        private void MakeSpecHeader(SheetView sheet) {
            /* めやす
             シート id       部位       項目        記号      単位    値           操作
             列         [0]        [1]        [2]      [3]    [4]         [5]    
            ------------- ---------- ---------- -------- ------ ----------- -----
              [0] 斜面     形状        斜面勾配               °     1.5         
              [1] 環境     形状        落石防護網法長       ｍ     11          
              [2] 構造     形状        縦主ロープ間隔     ｍ     3           
              [3] 構造     形状        横主ロープ間隔     ｍ     3           
              [4] 構造     形状        アンカーまでの距離   ｍ     11          
              [5] 構造     自重        単位面積重量         kN/m2 0.03        自重算出
              [6] 構造     自重        自動計算                           チェック(ON/OFF)
              [7] 構造     自重        横補強ロープ考慮                   
              [8] 構造     落石重量    単位面積重量         kN/m2 10          
              [9] 構造     落石重量    3スパン未満の時...                 チェック(ON/OFF)
             [10] 構造     雪荷重      雪荷重考慮                         チェック 
             [11] 構造     雪荷重      雪荷重による分布...  kN/m      2        算出 
             [12] 設計荷重 金網        素線形                                。
             [13] 設計荷重 金網        金網張力             kN/m  15          
             [14] 設計荷重 ロープ      主ロープ径                       。
             [15] 設計荷重 ロープ      補助ロープ径                       。 
             [16] 設計荷重 ロープ      主ロープ破断荷重     kN            
             */
            int o = 0;
            // Every column gets a fixed width, a text cell type and a lock state. Only the value
            // column (4) and the button column (5) start as Input, and column 5 is narrowed again
            // near the end.
            sheet.ColumnHeader.Columns[o].Width = 55;
            sheet.ColumnHeader.Cells[0, o].Value = "部位";
            sheet.Columns[o].CellType = new TextCellType();
            sheet.Columns[o].HorizontalAlignment = CellHorizontalAlignment.Center;
            UiUtil.SetCellStat(sheet.Columns[o], EcellStat.LockFocus);

            o = 1;
            sheet.ColumnHeader.Columns[o].Width = 140;
            sheet.ColumnHeader.Cells[0, o].Value = "項目";
            sheet.Columns[o].CellType = new TextCellType();
            UiUtil.SetCellStat(sheet.Columns[o], EcellStat.LockFocus);

            o = 2;
            sheet.ColumnHeader.Columns[o].Width = 50;
            sheet.ColumnHeader.Cells[0, o].Value = "記号";
            sheet.Columns[o].CellType = new TextCellType();
            sheet.Columns[o].HorizontalAlignment = CellHorizontalAlignment.Center;
            UiUtil.SetCellStat(sheet.Columns[o], EcellStat.LockFocus);

            o = 3;
            sheet.ColumnHeader.Columns[o].Width = 50;
            sheet.ColumnHeader.Cells[0, o].Value = "単位";
            sheet.Columns[o].CellType = new TextCellType();
            sheet.Columns[o].HorizontalAlignment = CellHorizontalAlignment.Center;
            UiUtil.SetCellStat(sheet.Columns[o], EcellStat.LockFocus);

            o = 4;
            sheet.ColumnHeader.Columns[o].Width = 65;
            sheet.ColumnHeader.Cells[0, o].Value = "値";
            sheet.Columns[o].CellType = new TextCellType();
            UiUtil.SetCellStat(sheet.Columns[o], EcellStat.Input);

            o = 5;
            sheet.ColumnHeader.Columns[o].Width = 23;
            sheet.ColumnHeader.Cells[0, o].Value = "";
            sheet.ColumnHeader.Cells[0, o].HorizontalAlignment = CellHorizontalAlignment.Center;
            sheet.Columns[o].CellType = new TextCellType();
            UiUtil.SetCellStat(sheet.Columns[o], EcellStat.Input);

            //データ
            //rowspancolumnspan  シート *.Cells [ int row, int column ]
            //値はしないと反映しない
            o = 0;
            // The group labels use literal row numbers with RowSpan to merge cells downward. For
            // example, 自重 at row 5 with a span of 3 covers rows 5–7: 単位面積重量, 自動計算 and 横補強ロープ考慮.
            sheet.Cells[0, o].Value = "斜面";
            sheet.Cells[0, o].RowSpan = 2;
            sheet.Cells[1, o].Value = "形状";
            sheet.Cells[1, o].RowSpan = 4;
            sheet.Cells[5, o].Value = "自重";
            sheet.Cells[5, o].RowSpan = 3;
            sheet.Cells[8, o].Value = "落石重量";
            sheet.Cells[8, o].Font = new Font(AppConst.SpreadHeaderFontName, 9.0f, GraphicsUnit.Point);
            sheet.Cells[8, o].RowSpan = 4;
            // These groups are positioned from constants. 金網 spans 2 rows (12–13, mesh wire and
            // mesh tension), and ロープ spans 3 rows (14–16, both rope sizes and the breaking load).
            sheet.Cells[SR素線径, o].Value = "金網";
            sheet.Cells[SR素線径, o].RowSpan = 2;
            sheet.Cells[SR主ロープ径, o].Value = "ロープ";
            sheet.Cells[SR主ロープ径, o].RowSpan = 3;

            o = 1;
            sheet.Cells[SR斜面勾配, o].Value = "斜面勾配";
            sheet.Cells[SR落石防護網法長, o].Value = "落石防護網法長";
            sheet.Cells[SR縦主ロープ間隔, o].Value = "縦主ロープ間隔";
            sheet.Cells[SR横主ロープ間隔, o].Value = "横主ロープ間隔";
            sheet.Cells[SRアンカー距離, o].Value = "アンカーまでの距離";
            sheet.Cells[SRアンカー距離, o].Font = new Font(AppConst.SpreadHeaderFontName, 9.0f, GraphicsUnit.Point);
            sheet.Cells[SR網単位面積重量, o].Value = "単位面積重量";
            // The check box rows merge columns 1–3 into one right-aligned caption, so the caption
            // sits next to the check box in column 4.
            sheet.Cells[SRFlg網自重自動, o].Value = "自動計算";
            sheet.Cells[SRFlg網自重自動, o].ColumnSpan = 3;
            sheet.Cells[SRFlg網自重自動, o].HorizontalAlignment = CellHorizontalAlignment.Right;
            sheet.Cells[SRFlg横補強考慮, o].Value = "横補強ロープ考慮";
            sheet.Cells[SRFlg横補強考慮, o].ColumnSpan = 3;
            sheet.Cells[SRFlg横補強考慮, o].HorizontalAlignment = CellHorizontalAlignment.Right;
            sheet.Cells[SR石単位面積重量, o].Value = "単位面積重量";
            sheet.Cells[SRFlg3スパン実際, o].Value = "3スパン未満の時,実際の長さで計算";
            sheet.Cells[SRFlg3スパン実際, o].Font = new Font(AppConst.SpreadHeaderFontName, 9.0f, GraphicsUnit.Point);
            sheet.Cells[SRFlg3スパン実際, o].ColumnSpan = 3;
            sheet.Cells[SRFlg3スパン実際, o].HorizontalAlignment = CellHorizontalAlignment.Right;
            sheet.Cells[SRFlg雪荷重考慮, o].Value = "雪荷重考慮";
            sheet.Cells[SRFlg雪荷重考慮, o].ColumnSpan = 3;
            sheet.Cells[SRFlg雪荷重考慮, o].HorizontalAlignment = CellHorizontalAlignment.Right;
            sheet.Cells[SR雪荷重, o].Value = "雪荷重による分布荷重強度";
            sheet.Cells[SR雪荷重, o].Font = new Font(AppConst.SpreadHeaderFontName, 8.0f, GraphicsUnit.Point);
            // This caption spans only columns 1–2, which leaves column 3 free for the merged name
            // cell that SetSize fills.
            sheet.Cells[SR素線径, o].Value = "素線形";
            sheet.Cells[SR素線径, o].ColumnSpan = 2;
            sheet.Cells[SR金網張力, o].Value = "金網張力";
            sheet.Cells[SR主ロープ径, o].Value = "主ロープ径";
            sheet.Cells[SR主ロープ径, o].ColumnSpan = 2;
            sheet.Cells[SR補助ロープ径, o].Value = "補助ロープ径";
            sheet.Cells[SR補助ロープ径, o].ColumnSpan = 2;
            sheet.Cells[SR主破断荷重, o].Value = "主ロープ破断荷重";

            o = 2;
            sheet.Cells[SR斜面勾配, o].Value = "θs";
            sheet.Cells[SR落石防護網法長, o].Value = "Hl";
            sheet.Cells[SR縦主ロープ間隔, o].Value = "ｌ";
            sheet.Cells[SR横主ロープ間隔, o].Value = "ｈ";
            sheet.Cells[SRアンカー距離, o].Value = "Ｙ";
            sheet.Cells[SR網単位面積重量, o].Value = "WN";
            sheet.Cells[SR石単位面積重量, o].Value = "Wn";
            sheet.Cells[SR雪荷重, o].Value = "Ws'";
            sheet.Cells[SR金網張力, o].Value = "Ws";
            sheet.Cells[SR主破断荷重, o].Value = "Tb";

            o = 3;
            sheet.Cells[SR斜面勾配, o].Value = "°";
            sheet.Cells[SR落石防護網法長, o].Value = "ｍ";
            sheet.Cells[SR縦主ロープ間隔, o].Value = "ｍ";
            sheet.Cells[SR横主ロープ間隔, o].Value = "ｍ";
            sheet.Cells[SRアンカー距離, o].Value = "ｍ";
            sheet.Cells[SR網単位面積重量, o].Value = "kN/m2";
            sheet.Cells[SR網単位面積重量, o].Font = new Font(AppConst.SpreadHeaderFontName, 9.0f, GraphicsUnit.Point);
            sheet.Cells[SR石単位面積重量, o].Value = "kN/m2";
            sheet.Cells[SR石単位面積重量, o].Font = new Font(AppConst.SpreadHeaderFontName, 9.0f, GraphicsUnit.Point);
            sheet.Cells[SR雪荷重, o].Value = "kN/m";
            // The name cells in column 3 span columns 3–4. The Selectonly call at the end of this
            // method replaces the Input state given here.
            sheet.Cells[SR素線径, o].CellType = new TextCellType();
            sheet.Cells[SR素線径, o].ColumnSpan = 2;
            UiUtil.SetCellStat(sheet.Cells[SR素線径, o], EcellStat.Input);
            sheet.Cells[SR金網張力, o].Value = "kN/m";
            sheet.Cells[SR主ロープ径, o].CellType = new TextCellType();
            sheet.Cells[SR主ロープ径, o].ColumnSpan = 2;
            UiUtil.SetCellStat(sheet.Cells[SR主ロープ径, o], EcellStat.Input);
            sheet.Cells[SR補助ロープ径, o].CellType = new TextCellType();
            sheet.Cells[SR補助ロープ径, o].ColumnSpan = 2;
            UiUtil.SetCellStat(sheet.Cells[SR補助ロープ径, o], EcellStat.Input);
            sheet.Cells[SR主破断荷重, o].Value = "kN";

            o = 4;
            // Each numeric input cell gets its range from the same PmCover parameter that SetSize
            // and GetSize use for that row.
            UiUtil.SetCellRange(sheet.Cells[SR斜面勾配, o], PmCover.θs);
            UiUtil.SetCellRange(sheet.Cells[SR落石防護網法長, o], PmCover.Hl);
            UiUtil.SetCellRange(sheet.Cells[SR縦主ロープ間隔, o], PmCover.l);
            UiUtil.SetCellRange(sheet.Cells[SR横主ロープ間隔, o], PmCover.h);
            UiUtil.SetCellRange(sheet.Cells[SRアンカー距離, o], PmCover.Y);
            // These four flag rows hold check box cells. GetSize relies on them to hold bool
            // values, and ButtonClicked uses them to reach the flag cases.
            sheet.Cells[SRFlg網自重自動, o].CellType = new CheckBoxCellType();
            sheet.Cells[SRFlg網自重自動, o].HorizontalAlignment = CellHorizontalAlignment.Center;
            UiUtil.SetCellRange(sheet.Cells[SR網単位面積重量, o], PmCover.WN);
            sheet.Cells[SRFlg横補強考慮, o].CellType = new CheckBoxCellType();
            sheet.Cells[SRFlg横補強考慮, o].HorizontalAlignment = CellHorizontalAlignment.Center;
            UiUtil.SetCellRange(sheet.Cells[SR石単位面積重量, o], PmCover.Wn);
            sheet.Cells[SRFlg3スパン実際, o].CellType = new CheckBoxCellType();
            sheet.Cells[SRFlg3スパン実際, o].HorizontalAlignment = CellHorizontalAlignment.Center;
            sheet.Cells[SRFlg雪荷重考慮, o].CellType = new CheckBoxCellType();
            sheet.Cells[SRFlg雪荷重考慮, o].HorizontalAlignment = CellHorizontalAlignment.Center;
            UiUtil.SetCellRange(sheet.Cells[SR雪荷重, o], PmCover.Ws_d);
            sheet.Cells[SR金網張力, o].HorizontalAlignment = CellHorizontalAlignment.Right;
            sheet.Cells[SR主破断荷重, o].HorizontalAlignment = CellHorizontalAlignment.Right;

            //ボタン - ヘルプ
            UiUtil.SetCellStat(sheet.Columns[5], EcellStat.Disuse);
            UiUtil.SetCellIcon(sheet.Cells[SRFlg3スパン実際, 5], m_btn3スパン, EsupportIcon.Help);
            UiUtil.SetCellStat(sheet.Cells[SRFlg3スパン実際, 5], EcellStat.Input);
            UiUtil.SetCellIcon(sheet.Cells[SR雪荷重, 5], m_btn雪荷重, EsupportIcon.Help);
            UiUtil.SetCellStat(sheet.Cells[SR雪荷重, 5], EcellStat.Input);
            UiUtil.SetCellIcon(sheet.Cells[SR素線径, 5], m_btn素線径, EsupportIcon.List);
            UiUtil.SetCellStat(sheet.Cells[SR素線径, 5], EcellStat.Input);
            UiUtil.SetCellIcon(sheet.Cells[SR主ロープ径, 5], m_btn主ロープ, EsupportIcon.List);
            UiUtil.SetCellStat(sheet.Cells[SR主ロープ径, 5], EcellStat.Input);
            UiUtil.SetCellIcon(sheet.Cells[SR補助ロープ径, 5], m_btn補助ロープ, EsupportIcon.List);
            UiUtil.SetCellStat(sheet.Cells[SR補助ロープ径, 5], EcellStat.Input);

            // These three cells end up Selectonly, so the names are chosen through the list
            // buttons or the presets rather than typed.
            UiUtil.SetCellStat(sheet.Cells[SR素線径, 3], EcellStat.Selectonly);
            UiUtil.SetCellStat(sheet.Cells[SR主ロープ径, 3], EcellStat.Selectonly);
            UiUtil.SetCellStat(sheet.Cells[SR補助ロープ径, 3], EcellStat.Selectonly);
        }

        //Resultヘッダー作成
        private void MakeRHeader(SheetView sheet) {
            /*
            | 						        |	横ロープ安全率	| 縦ロープ安全率	| 金網安全率	| 判定	    |
            |計算値	許容値					    |			     |				|				|				|
            */

            int c = 0;
            // The blank top-left header cell spans two header rows above the row captions.
            sheet.ColumnHeader.Columns[c].Width = 56;
            sheet.ColumnHeader.Cells[0, c].Value = "";
            sheet.ColumnHeader.Cells[0, c].RowSpan = 2;
            sheet.Columns[c].CellType = new TextCellType();
            sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;

            c = RC横ロープ;
            sheet.ColumnHeader.Columns[c].Width = 109;
            sheet.ColumnHeader.Cells[0, c].Value = "横ロープ安全率";
            sheet.Columns[c].CellType = new TextCellType();

            c = RC縦ロープ;
            sheet.ColumnHeader.Columns[c].Width = 109;
            sheet.ColumnHeader.Cells[0, c].Value = "縦ロープ安全率";
            sheet.Columns[c].CellType = new TextCellType();

            c = RC金網;
            sheet.ColumnHeader.Columns[c].Width = 109;
            sheet.ColumnHeader.Cells[0, c].Value = "金網安全率";
            sheet.Columns[c].CellType = new TextCellType();

            //値作り
            sheet.Cells[0, 0].Value = "計算値";
            // These row captions follow the order of RR計算値, RR許容値 and RR判定.
            sheet.Cells[1, 0].Value = "許容値";
            sheet.Cells[2, 0].Value = "判定";

            // The allowable row uses the same range parameters as the computed row in each column:
            // F2, F1 and F3.
            UiUtil.SetCellRange(sheet.Cells[0, 1], PmCover.F2);
            UiUtil.SetCellRange(sheet.Cells[0, 2], PmCover.F1);
            UiUtil.SetCellRange(sheet.Cells[0, 3], PmCover.F3);
            UiUtil.SetCellRange(sheet.Cells[1, 1], PmCover.F2);
            UiUtil.SetCellRange(sheet.Cells[1, 2], PmCover.F1);
            UiUtil.SetCellRange(sheet.Cells[1, 3], PmCover.F3);

            // The judgement row is centred text, because SetResult writes a judgement into each of
            // its cells rather than a number.
            sheet.Rows[2].CellType = new TextCellType();
            sheet.Rows[2].HorizontalAlignment = CellHorizontalAlignment.Center;

            // Rows 0 and 2 and the caption column are locked. Row 1 is left open, and SetResult
            // sets it to Input again on every refresh.
            UiUtil.SetCellStat(sheet.Rows[0], EcellStat.LockFocus);
            UiUtil.SetCellStat(sheet.Rows[2], EcellStat.LockFocus);
            UiUtil.SetCellStat(sheet.Columns[0], EcellStat.LockFocus);
        }

        //==============================================================================================================
        private System.ComponentModel.IContainer? components = null;
        /// <summary>
        /// These fields are created and laid out by InitializeComponent. The constructor then takes
        /// fpSpreadSpec and fpSpreadR as SpreadS and SpreadR.
        /// </summary>
        private System.Windows.Forms.Label labelTitle;
        private FarPoint.Win.Spread.FpSpread fpSpreadSpec;
        private FarPoint.Win.Spread.SheetView fpSpreadSpec_Sheet1;
        private FarPoint.Win.Spread.FpSpread fpSpreadR;
        private FarPoint.Win.Spread.SheetView fpSpreadR_Sheet1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnWord;
        private System.Windows.Forms.Button btnStd;
        private System.Windows.Forms.Label lbStd;

        /// <summary>
        /// The designer container is disposed only on an explicit dispose, before the base
        /// DockContent releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This creates the controls and wires the events. The input spread gets paste, change,
        /// button, enter, key and leave handlers. The result spread gets the same set except the
        /// button handler. btnWord and btnStd get click handlers. The constructor then changes the
        /// spread sizes set here.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PgCoverSpec));
            this.labelTitle = new System.Windows.Forms.Label();
            this.fpSpreadSpec = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
            this.fpSpreadSpec_Sheet1 = this.fpSpreadSpec.GetSheet(0);
            this.fpSpreadR = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource2"));
            this.fpSpreadR_Sheet1 = this.fpSpreadR.GetSheet(0);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnWord = new System.Windows.Forms.Button();
            this.btnStd = new System.Windows.Forms.Button();
            this.lbStd = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadSpec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("メイリオ", 12.75F);
            this.labelTitle.ForeColor = System.Drawing.Color.Blue;
            this.labelTitle.Location = new System.Drawing.Point(0, 3);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(148, 25);
            this.labelTitle.TabIndex = 4;
            this.labelTitle.Text = "ロープ・金網検討";
            // 
            // fpSpreadSpec
            // 
            this.fpSpreadSpec.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
            this.fpSpreadSpec.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            this.fpSpreadSpec.Location = new System.Drawing.Point(12, 31);
            this.fpSpreadSpec.Name = "fpSpreadSpec";
            this.fpSpreadSpec.Size = new System.Drawing.Size(385, 400);
            this.fpSpreadSpec.TabIndex = 5;
            this.fpSpreadSpec.ClipboardPasted += new FarPoint.Win.Spread.ClipboardPastedEventHandler(this.fpSpreadSpec_ClipboardPasted);
            this.fpSpreadSpec.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpreadSpec_Change);
            this.fpSpreadSpec.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpreadSpec_ButtonClicked);
            this.fpSpreadSpec.Enter += new System.EventHandler(this.fpSpreadSpec_Enter);
            this.fpSpreadSpec.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpSpreadSpec_KeyDown);
            this.fpSpreadSpec.Leave += new System.EventHandler(this.fpSpreadSpec_Leave);
            // 
            // fpSpreadR
            // 
            this.fpSpreadR.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
            this.fpSpreadR.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            this.fpSpreadR.Location = new System.Drawing.Point(12, 437);
            this.fpSpreadR.Name = "fpSpreadR";
            this.fpSpreadR.Size = new System.Drawing.Size(385, 85);
            this.fpSpreadR.TabIndex = 7;
            this.fpSpreadR.ClipboardPasted += new FarPoint.Win.Spread.ClipboardPastedEventHandler(this.fpSpreadR_ClipboardPasted);
            this.fpSpreadR.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpreadR_Change);
            this.fpSpreadR.Enter += new System.EventHandler(this.fpSpreadR_Enter);
            this.fpSpreadR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpSpreadR_KeyDown);
            this.fpSpreadR.Leave += new System.EventHandler(this.fpSpreadR_Leave);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Image = (System.Drawing.Image)resources.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new System.Drawing.Point(403, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(307, 294);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 17;
            this.pictureBox1.TabStop = false;
            // 
            // btnWord
            // 
            this.btnWord.BackColor = System.Drawing.SystemColors.Control;
            this.btnWord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWord.Image = (System.Drawing.Image)resources.GetObject("btnWord.Image");
            this.btnWord.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnWord.Location = new System.Drawing.Point(307, 3);
            this.btnWord.Name = "btnWord";
            this.btnWord.Size = new System.Drawing.Size(90, 25);
            this.btnWord.TabIndex = 26;
            this.btnWord.Text = "      計算詳細";
            this.btnWord.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnWord.UseVisualStyleBackColor = false;
            this.btnWord.Click += new System.EventHandler(this.btnWord_Click);
            // 
            // btnStd
            // 
            this.btnStd.BackColor = System.Drawing.SystemColors.Control;
            this.btnStd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStd.Image = (System.Drawing.Image)resources.GetObject("btnStd.Image");
            this.btnStd.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnStd.Location = new System.Drawing.Point(403, 303);
            this.btnStd.Name = "btnStd";
            this.btnStd.Size = new System.Drawing.Size(160, 24);
            this.btnStd.TabIndex = 29;
            this.btnStd.Text = "標準の組合せから選択";
            this.btnStd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnStd.UseVisualStyleBackColor = false;
            this.btnStd.Click += new System.EventHandler(this.btnStd_Click);
            // 
            // lbStd
            // 
            this.lbStd.AutoSize = true;
            this.lbStd.BackColor = System.Drawing.Color.Red;
            this.lbStd.ForeColor = System.Drawing.Color.White;
            this.lbStd.Location = new System.Drawing.Point(403, 330);
            this.lbStd.Name = "lbStd";
            this.lbStd.Size = new System.Drawing.Size(153, 15);
            this.lbStd.TabIndex = 30;
            this.lbStd.Text = "注意!) 標準以外の組合せです";
            // 
            // PgCoverSpec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.ClientSize = new System.Drawing.Size(800, 558);
            this.ControlBox = false;
            this.Controls.Add(this.lbStd);
            this.Controls.Add(this.btnStd);
            this.Controls.Add(this.btnWord);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.fpSpreadR);
            this.Controls.Add(this.fpSpreadSpec);
            this.Controls.Add(this.labelTitle);
            this.Name = "PgCoverSpec";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "PgCoverSpec";
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadSpec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
