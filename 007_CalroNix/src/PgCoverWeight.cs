/*
 * Edits the rock-block weight settings of the active cover model through four spreadsheets: design
 * conditions (SheetD), weight per vertical span (SheetW), span totals computed from included
 * blocks (SheetT) and the list of target blocks (SheetR). The constructor fixes each sheet's size
 * and builds its headers. DataToUi then fills every sheet from m_model and enables controls
 * according to the input mode in Enum落石重量入力, while UiToData reads the sheets and radio buttons
 * back into the model. Most user events call UiToData and then DataToUi, so every value read from
 * the model is redrawn after each edit. The assign button copies the computed span totals into the
 * model's WnnTable.
 */
using FarPoint.Excel;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using ElroRex;
using CalroNix.Forms;
using Symerix;
using System.Runtime.Versioning;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using _Model = ElroRex.CtCover.ModelCover;

namespace CalroNix.Pages {
    [SupportedOSPlatform("windows")]
    public partial class PgCoverWeight : DockContent, IPage {

        //---------------------------------------------------------
        //【属性】
        public Project Project { get; set; }
        /// <summary>
        /// Used in DataToUi to read Setting.FlgGuideString, which decides whether the guide label
        /// is shown.
        /// </summary>
        public FmMain MainForm { get; set; }

        /// <summary>
        /// Cast from Project.ActiveCounter in the constructor and left null when there is no active
        /// counter. SetR and GetR return early on null; the other methods dereference it directly.
        /// </summary>
        private _Model m_model { get; set; }

        //---------------------------------------------------------
        //  Spread
        public FpSpread SpreadD { get; set; }
        /// <summary>
        /// Column indices of the design sheet; DC列数 is the column count rather than a column.
        /// </summary>
        private const int DC項目 = 0;
        private const int DC記号 = 1;
        private const int DC単位 = 2;
        private const int DC値 = 3;
        private const int DC列数 = 4;
        /// <summary>
        /// One row per design item, five rows in all (DR行数).
        /// </summary>
        private const int DR標高 = 0;
        private const int DR法長 = 1;
        private const int DR縦間隔 = 2;
        private const int DR横間隔 = 3;
        private const int DR重量 = 4;
        private const int DR行数 = 5;

        private SheetView SheetD { get; set; }

        public FpSpread SpreadW { get; set; }
        /// <summary>
        /// WR行数 fixes the span sheet at 10 rows and is also the loop bound used for WnnTable, so
        /// spans past the tenth have no row; lblMaxspan warns about that case.
        /// </summary>
        private const int WCスパン = 0;
        private const int WC標高 = 1;
        private const int WC岩塊重量 = 2;
        private const int WC列数 = 3;
        private const int WR行数 = 10;

        private SheetView SheetW { get; set; }

        public FpSpread SpreadR { get; set; }
        /// <summary>
        /// RC岩塊ID holds the stone id that links each row to the model; RC列数 is the column count.
        /// </summary>
        private const int RC行 = 0;
        private const int RC岩塊ID = 1;
        private const int RC岩塊番号 = 2;
        private const int RC形態 = 3;
        private const int RC安定度 = 4;
        private const int RC安定度色 = 5;
        private const int RC標高 = 6;
        private const int RC重量 = 7;
        private const int RCスパン = 8;
        private const int RC算入 = 9;
        private const int RC列数 = 10;

        private SheetView SheetR { get; set; }

        public FpSpread SpreadT { get; set; }
        /// <summary>
        /// Column indices of the span-total sheet, which also has a fixed 10 rows.
        /// </summary>
        private const int TCスパン = 0;
        private const int TC岩塊重量 = 1;
        private const int TC列数 = 3;
        private const int TR行数 = 10;

        private SheetView SheetT { get; set; }

        //---------------------------------------------------------
        //【制御変数】
        private bool m_initFlg = false;
        private bool m_flgDataToUi { get; set; } = false;  //DataToUiを実行中であることを示すフラグ(変更通知で設定されるのを抑制)
        /// <summary>
        /// Per-span totals of the weights of included stones, indexed by the span number from
        /// SpanNoFromElevation. It is rebuilt by CalcTempWnn on every SetT and read by
        /// btnAssign_Click.
        /// </summary>
        private double[] m_TempWnn = new double[10];

        //---------------------------------------------------------
        //
        //<<    初期化     >>
        //
        //---------------------------------------------------------
        //
        // コンストラクタ処理
        //
        public PgCoverWeight(Project prj, FmMain frm) {
            // Must come first, because it creates the fpSpread controls that the lines below pick
            // up.
            InitializeComponent();

            Project = prj;
            MainForm = frm;

            // Without an active counter m_model stays null.
            if(Project.ActiveCounter != null) {
                m_model = (_Model)Project.ActiveCounter;
            }

            //---------------------------------------------------------
            //
            //  設計条件、重量設定のSpread
            //
            SpreadD = this.fpSpreadDesign;

            // Every sheet gets the same setup: fixed row and column counts, range selection and
            // clipboard support.
            UiUtil.InitSpread(SpreadD);
            SheetD = SpreadD.ActiveSheet;
            SheetD.ColumnCount = DC列数;
            SheetD.RowCount = DR行数;
            // The design sheet always has exactly five rows and four columns, so scroll bars are
            // never needed.
            SpreadD.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
            SpreadD.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
            SpreadD.AutoClipboard = true;
            SheetD.SelectionPolicy = SelectionPolicy.Range;

            MakeHeaderD(SheetD);

            //---------------------------------------------------------
            //
            //  スパン毎の重量Spread
            //
            SpreadW = this.fpSpreadWn;

            UiUtil.InitSpread(SpreadW);
            SheetW = SpreadW.ActiveSheet;
            SheetW.ColumnCount = WC列数;
            // The span sheet always shows 10 rows whatever the model's span count; SetW disables
            // the rows past that count.
            SheetW.RowCount = WR行数;
            SpreadW.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
            SpreadW.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
            SpreadW.AutoClipboard = true;
            SheetW.SelectionPolicy = SelectionPolicy.Range;


            MakeHeaderW(SheetW);

            //---------------------------------------------------------
            //
            //  スパン毎の重量Spread-Temp
            //
            SpreadT = this.fpSpreadTemp;

            UiUtil.InitSpread(SpreadT);
            SheetT = SpreadT.ActiveSheet;
            SheetT.ColumnCount = TC列数;
            SheetT.RowCount = TR行数;
            SpreadT.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
            SpreadT.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
            SpreadT.AutoClipboard = true;
            SheetT.SelectionPolicy = SelectionPolicy.Range;

            MakeHeaderT(SheetT);

            //---------------------------------------------------------
            //
            //  岩塊設定 Spread
            //
            SpreadR = this.fpSpreadRock;

            UiUtil.InitSpread(SpreadR);
            SheetR = SpreadR.ActiveSheet;
            SheetR.ColumnCount = RC列数;
            // The rock sheet starts empty; its row count is set below from StoneIds, and its
            // vertical scroll bar stays visible because the list can be long.
            SheetR.RowCount = 0;
            SpreadR.VerticalScrollBarPolicy = ScrollBarPolicy.Always;
            SpreadR.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
            SpreadR.AutoClipboard = true;
            SheetR.SelectionPolicy = SelectionPolicy.Range;

            MakeHeaderR(SheetR);

            if(Project.ActiveCounter != null) {
                // Only the row count is set here. SetRRow fills each row later, taking the stone
                // id from StoneIds the first time it finds the row's id cell empty.
                SheetR.Rows.Count = Project.ActiveCounter.StoneIds.Length;

                SheetR.SetActiveCell(0, RC岩塊ID);
            }

            // Set last so that the Resize handler does nothing until SpreadR has been assigned.
            m_initFlg = true;
        }

        //
        // 描画直後の処理
        //
        private void PgCoverWeight_Shown(object sender, System.EventArgs e) {
            // Reuses the resize logic so the rock sheet is stretched once the form has been shown
            // at its real size.
            PgCoverWeight_Resize(sender, e);
        }

        //
        // サイズ変更時の処理
        //
        private void PgCoverWeight_Resize(object sender, System.EventArgs e) {

            // Before construction finishes SpreadR is still null.
            if(m_initFlg == false) { return; }

            //
            // スプレッドの高さ
            int height = this.ClientSize.Height - SpreadR.Top - AppConst.UiSpaceBottom;

            // Stretches the rock sheet to the bottom edge: with the designer sizes, a client
            // height of 563 and a top of 43 leave 520 pixels, less AppConst.UiSpaceBottom.
            SpreadR.Height = height;
        }

        //
        //<<    初期化     >>
        //


        //---------------------------------------------------------
        //
        //
        //<<    ユーザーイベント（指定方法)    >>
        //
        //
        //
        //---------------------------------------------------------
        //
        // 単位面積重量を一括指定 指定変更時
        //
        private void rbUnit_CheckedChanged(object sender, System.EventArgs e) {

            // DataToUi sets Checked on the radio buttons, which raises this event; the flag stops
            // that programmatic change from starting another UiToData/DataToUi round in the middle
            // of a refresh.
            if(m_flgDataToUi) { return; }

            UiToData();
            DataToUi();
        }
        //
        // ブロックとして指定 指定変更時
        //
        private void rbVspan_CheckedChanged(object sender, System.EventArgs e) {
            // Same guard as rbUnit_CheckedChanged; rbUnitCalc has no CheckedChanged handler of its
            // own in the designer.
            if(m_flgDataToUi) { return; }

            UiToData();
            DataToUi();
        }


        //---------------------------------------------------------
        //
        //
        //<<    ユーザーイベント（ブロックに指定する重量)   >>
        //
        //
        //
        //---------------------------------------------------------
        //
        //  設定ボタン クリック時
        //
        private void btnAssign_Click(object sender, System.EventArgs e) {
            // Stores pending edits and the current mode first, so the loop below overwrites only
            // WnnTable. m_TempWnn is not recomputed here; it holds the totals from the last SetT.
            UiToData();

            // All 10 slots are copied. Slots with no included stone hold 0, because CalcTempWnn
            // zeroes them before summing.
            for(int i = 0; i < WR行数; i++) {
                m_model.WnnTable[i] = m_TempWnn[i];
            }

            // Redraws SheetW, so the assigned totals appear as the per-span weights.
            DataToUi();
        }


        //---------------------------------------------------------
        //
        //
        //<<    ユーザーイベント（設計条件、重量設定)   >>
        //
        //
        //
        //---------------------------------------------------------
        //
        //  設計条件のSpread  フォーカスを受け取った時
        //
        private void fpSpreadDesign_Enter(object sender, System.EventArgs e) {
            // The focus frame is drawn only while the spread has focus; each spread's Enter and
            // Leave pair switches between Simple and None.
            SpreadD.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
        }
        //
        //  設計条件のSpread  フォーカスを外した時
        //
        private void fpSpreadDesign_Leave(object sender, System.EventArgs e) {
            SpreadD.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
        }
        //
        // Spread値更新時
        //
        private void fpSpreadDesign_Change(object sender, ChangeEventArgs e) {
            // Any edit in the design sheet is stored and then everything is redrawn, so values
            // read from the model, such as 縦スパン数 and the span elevations in SheetW, reflect the
            // new figures.
            UiToData();
            DataToUi();

        }
        //---------------------------------------------------------
        //
        //
        //<<    ユーザーイベント（スパン毎の重量)   >>
        //
        //
        //
        //---------------------------------------------------------
        //
        //  スパン毎の重量Spread  フォーカスを受け取った時
        //
        private void fpSpreadWn_Enter(object sender, System.EventArgs e) {
            SpreadW.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
        }
        //
        //  スパン毎の重量Spread  フォーカスを外した時
        //
        private void fpSpreadWn_Leave(object sender, System.EventArgs e) {
            SpreadW.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
        }

        //---------------------------------------------------------
        //
        //
        //<<    ユーザーイベント（スパン毎の重量-Temp)   >>
        //
        //
        //
        //---------------------------------------------------------
        //
        //  スパン毎の重量-Temp Spread  サイズ変更時
        //
        private void fpSpreadTemp_Resize(object sender, System.EventArgs e) {
            // Unlike the other spreads, SpreadT switches to the Simple renderer when it is resized
            // rather than when it gains focus.
            SpreadT.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
        }
        //
        //  スパン毎の重量-Temp Spread  フォーカスを外した時
        //
        private void fpSpreadTemp_Leave(object sender, System.EventArgs e) {
            SpreadT.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
        }

        //---------------------------------------------------------
        //
        //
        //<<    ユーザーイベント（岩塊設定）   >>
        //
        //
        //
        //---------------------------------------------------------
        //
        //  岩塊設定のSpread  フォーカスを受け取った時
        //
        private void fpSpreadRock_Enter(object sender, System.EventArgs e) {
            SpreadR.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
        }
        //
        //  岩塊設定のSpread  フォーカスを外した時
        //
        private void fpSpreadRock_Leave(object sender, System.EventArgs e) {
            SpreadR.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
        }

        //
        // ブロック毎の重量ボタンが押されたとき
        //
        private void fpSpreadRock_ButtonClicked(object sender, EditorNotifyEventArgs e) {
            // The 算入 column is the only one given a CheckBoxCellType in MakeHeaderR. A round trip
            // here rebuilds WeightStoneIds in GetR and recomputes the span totals in SetT.
            UiToData();
            DataToUi();
        }


        //---------------------------------------------------------
        //
        //
        //<<    データ/UIのセット・バインド   >>
        //
        //
        //
        //---------------------------------------------------------
        //
        // データ→UI
        //
        public void DataToUi() {
            // Raised for the whole refresh so the radio-button handlers ignore the Checked changes
            // made below; it is cleared at the end of the method.
            m_flgDataToUi = true;

            // SetT runs CalcTempWnn, so the span totals are rebuilt from WeightStoneIds before
            // SetR redraws the check boxes.
            SetD(SheetD);
            SetW(SheetW);
            SetT(SheetT);
            SetR(SheetR);

            // Direct input disables all three block sheets and the assign button. Calculation
            // enables only the rock list, where blocks are ticked for inclusion. Per-span mode
            // enables all of them.
            switch(m_model.Enum落石重量入力) {
                case ElroRex.CtCover.ECover落石重量入力.単位面積重量入力:
                    this.rbUnit.Checked = true;
                    this.rbUnitCalc.Checked = false;
                    this.rbVspan.Checked = false;
                    SpreadW.Enabled = false;
                    SpreadR.Enabled = false;
                    SpreadT.Enabled = false;
                    btnAssign.Enabled = false;

                    break;
                case ElroRex.CtCover.ECover落石重量入力.単位面積重量計算:
                    this.rbUnit.Checked = false;
                    this.rbUnitCalc.Checked = true;
                    this.rbVspan.Checked = false;
                    SpreadW.Enabled = false;
                    SpreadR.Enabled = true;
                    SpreadT.Enabled = false;
                    btnAssign.Enabled = false;
                    break;
                case ElroRex.CtCover.ECover落石重量入力.スパン毎指定:
                    this.rbUnit.Checked = false;
                    this.rbUnitCalc.Checked = false;
                    this.rbVspan.Checked = true;

                    SpreadW.Enabled = true;
                    SpreadR.Enabled = true;
                    SpreadT.Enabled = true;
                    btnAssign.Enabled = true;
                    break;
            }

            //
            // ガイド文表示
            this.labelHelp1.Visible = MainForm.Setting.FlgGuideString;

            // The warning is shown only in per-span mode and only when the unadjusted span count
            // exceeds the 10 rows of SheetW; for example, 12 spans show it and 10 do not.
            this.lblMaxspan.Visible = m_model.Enum落石重量入力 == ElroRex.CtCover.ECover落石重量入力.スパン毎指定 &&
                                      m_model.縦スパン数無調整 > WR行数;

            m_flgDataToUi = false;
        }

        //
        // UI→データ
        //
        public void UiToData() {
            // The sheets are read before the mode is updated, so GetD's switch uses the mode in
            // effect before a radio change. When switching away from direct input, for example,
            // the Wn cell is still stored into Wn_i.
            GetD(SheetD);
            // Per-span weights are read in every mode, even while SheetW is disabled.
            GetW(SheetW);
            GetR(SheetR);

            // The first checked button sets the mode and the method returns. If none is checked,
            // the mode is left unchanged.
            if(this.rbUnit.Checked) {
                m_model.Enum落石重量入力 = ElroRex.CtCover.ECover落石重量入力.単位面積重量入力;
                return;
            }
            if(this.rbUnitCalc.Checked) {
                m_model.Enum落石重量入力 = ElroRex.CtCover.ECover落石重量入力.単位面積重量計算;
                return;
            }

            if(this.rbVspan.Checked) {
                m_model.Enum落石重量入力 = ElroRex.CtCover.ECover落石重量入力.スパン毎指定;
                return;
            }

        }

        //
        // ブロック毎の重量値 → UI
        //
        private void SetW(SheetView sheet) {
            // Weight cells are editable only in per-span mode; otherwise they are shown as
            // disused.
            var flgSubmit = m_model.Enum落石重量入力 == ElroRex.CtCover.ECover落石重量入力.スパン毎指定;

            var span = m_model.縦スパン数;

            // A null span count shows dashes; otherwise the count is formatted with no decimals,
            // so 7 becomes "スパン数：7".
            lblSpan.Text = VmD.IsNull(span) ? "スパン数：－－－" : string.Format("スパン数：{0:F0}", span);

            for(int i = 0; i < WR行数; i++) {
                // With 7 spans, rows 0 to 6 are live and rows 7 to 9 are disused.
                if(i < span) {
                    UiUtil.SetCellStat(sheet.Cells[i, WCスパン], EcellStat.LockFocus);
                    UiUtil.SetCellStat(sheet.Cells[i, WC標高], EcellStat.LockFocus);
                    UiUtil.SetCellStat(sheet.Cells[i, WC岩塊重量], flgSubmit ? EcellStat.Input : EcellStat.Disuse);

                    sheet.Cells[i, WC岩塊重量].Value = ElroRex.CtCover.PmCover.Wn.ToSpread(m_model.WnnTable[i]);
                } else {
                    UiUtil.SetCellStat(sheet.Cells[i, WCスパン], EcellStat.Disuse);
                    UiUtil.SetCellStat(sheet.Cells[i, WC標高], EcellStat.Disuse);
                    UiUtil.SetCellStat(sheet.Cells[i, WC岩塊重量], EcellStat.Disuse);

                    // Rows past the span count get the same -1.71e+308 value that GetW writes into
                    // WnnTable for them.
                    sheet.Cells[i, WC岩塊重量].Value = -1.71e+308;
                }


                // The elevation text is written for every row, including disused ones, as "～ "
                // followed by SpanElevationU(i) formatted as a stone elevation.
                var d = m_model.SpanElevationU(i);

                string span2 = "～ " + ElroRex.PmStone.Elevation.ToTextSpc(d);

                sheet.Cells[i, WC標高].Value = span2;



            }

            return;
        }

        //
        // ブロック毎の重量値 UI→
        //
        private void GetW(SheetView sheet) {

            var span = m_model.縦スパン数;

            for(int i = 0; i < WR行数; i++) {

                // Only rows below the span count are parsed from the sheet; the rest are written
                // with -1.71e+308. All 10 entries of WnnTable are set on every call.
                m_model.WnnTable[i] = (i < span) ? ElroRex.CtCover.PmCover.W1.FromSpread(sheet.Cells[i, WC岩塊重量].Value) : -1.71e+308;
            }

            return;
        }

        //---------------------------------------------------------
        //
        // ブロック毎の重量値 -Temp → UI
        //
        private void SetT(SheetView sheet) {
            // Recomputed on every refresh, so the totals always match the current WeightStoneIds.
            CalcTempWnn();

            var flgSubmit = m_model.Enum落石重量入力 == ElroRex.CtCover.ECover落石重量入力.スパン毎指定;

            var span = m_model.縦スパン数;

            for(int i = 0; i < TR行数; i++) {
                if(i < span) {
                    UiUtil.SetCellStat(sheet.Cells[i, TCスパン], EcellStat.LockFocus);
                    // Totals are never editable: they are LockFocus in per-span mode and Disuse
                    // otherwise.
                    UiUtil.SetCellStat(sheet.Cells[i, TC岩塊重量], flgSubmit ? EcellStat.LockFocus : EcellStat.Disuse);

                    sheet.Cells[i, TC岩塊重量].Value = ElroRex.CtCover.PmCover.Wn.ToSpread(m_TempWnn[i]);
                } else {
                    UiUtil.SetCellStat(sheet.Cells[i, TCスパン], EcellStat.Disuse);
                    UiUtil.SetCellStat(sheet.Cells[i, TC岩塊重量], EcellStat.Disuse);

                    // Cleared, unlike SheetW, which writes -1.71e+308 into the rows it disables.
                    sheet.Cells[i, TC岩塊重量].Value = null;
                }

            }

            return;
        }

        //---------------------------------------------------------
        //
        // 設計条件、重量設定 → UI
        //
        private void SetD(SheetView sheet) {

            //
            // 背景色
            switch(m_model.Enum落石重量入力) {
                // Elevation is editable only in per-span mode and the weight only in direct-input
                // mode. In calculation mode the weight cell is locked and only shows the model's
                // Wn.
                case ElroRex.CtCover.ECover落石重量入力.単位面積重量入力:
                    UiUtil.SetCellStat(sheet.Cells[DR標高, DC値], EcellStat.Disuse);
                    UiUtil.SetCellStat(sheet.Cells[DR重量, DC値], EcellStat.Input);
                    break;
                case ElroRex.CtCover.ECover落石重量入力.単位面積重量計算:
                    UiUtil.SetCellStat(sheet.Cells[DR標高, DC値], EcellStat.Disuse);
                    UiUtil.SetCellStat(sheet.Cells[DR重量, DC値], EcellStat.LockFocus);
                    break;
                case ElroRex.CtCover.ECover落石重量入力.スパン毎指定:
                    UiUtil.SetCellStat(sheet.Cells[DR標高, DC値], EcellStat.Input);
                    UiUtil.SetCellStat(sheet.Cells[DR重量, DC値], EcellStat.Disuse);
                    break;
            }

            // The value is shown through PmCover.Top, though MakeHeaderD gave this cell the range
            // of PmStone.Elevation.
            sheet.Cells[DR標高, DC値].Value = ElroRex.CtCover.PmCover.Top.ToSpread(m_model.Top);

            sheet.Cells[DR法長, DC値].Value = ElroRex.CtCover.PmCover.Hl.ToSpread(m_model.Hl);
            UiUtil.SetCellStat(sheet.Cells[DR法長, DC値], EcellStat.Input);

            sheet.Cells[DR縦間隔, DC値].Value = ElroRex.CtCover.PmCover.l.ToSpread(m_model.l);
            UiUtil.SetCellStat(sheet.Cells[DR縦間隔, DC値], EcellStat.Input);

            sheet.Cells[DR横間隔, DC値].Value = ElroRex.CtCover.PmCover.h.ToSpread(m_model.h);
            UiUtil.SetCellStat(sheet.Cells[DR横間隔, DC値], EcellStat.Input);

            // Displays m_model.Wn, while GetD stores user input into m_model.Wn_i.
            sheet.Cells[DR重量, DC値].Value = ElroRex.CtCover.PmCover.Wn.ToSpread(m_model.Wn);

            return;

        }

        //
        // 設計条件、重量設定 UI→
        //
        private void GetD(SheetView sheet) {
            // Top, Hl, l and h are read in every mode, including when the elevation cell is
            // disused.
            m_model.Top = ElroRex.CtCover.PmCover.Top.FromSpread(sheet.Cells[DR標高, DC値].Value);

            m_model.Hl = ElroRex.CtCover.PmCover.Hl.FromSpread(sheet.Cells[DR法長, DC値].Value);

            m_model.l = ElroRex.CtCover.PmCover.l.FromSpread(sheet.Cells[DR縦間隔, DC値].Value);

            m_model.h = ElroRex.CtCover.PmCover.h.FromSpread(sheet.Cells[DR横間隔, DC値].Value);

            // Only direct-input mode stores the typed weight.
            switch(m_model.Enum落石重量入力) {
                case ElroRex.CtCover.ECover落石重量入力.単位面積重量入力:
                    m_model.Wn_i = ElroRex.CtCover.PmCover.Wn.FromSpread(sheet.Cells[DR重量, DC値].Value);
                    break;

                case ElroRex.CtCover.ECover落石重量入力.単位面積重量計算:
                    //
                    // 重量は算定値を利用するので、値は反映しない
                    break;

                case ElroRex.CtCover.ECover落石重量入力.スパン毎指定:
                    //
                    // スパン、単位面積重量は算定値を利用するので、値は反映しない
                    break;

            }
            return;
        }

        //
        // 岩塊設定 → UI
        //
        private void SetR(SheetView sheet) {
            // No model means no rows to fill.
            if(m_model == null) {
                return;
            }


            for(int i = 0; i < sheet.Rows.Count; i++) {
                SetRRow(sheet, i);
            }
        }

        //
        // 岩塊設定 → UI
        //
        private void SetRRow(SheetView sheet, int rowNo) {
            // First fill: the id cell is empty, so the id is taken from StoneIds by row index and
            // locked there. Later refreshes read the id back from the cell, so a row keeps its
            // stone even after auto-sort reorders the rows.
            Cell cell = sheet.Cells[rowNo, RC岩塊ID];

            int id;

            bool set = false;
            //
            // 背景色
            if(cell.Value == null) {
                id = m_model.StoneIds[rowNo];  //非表示
                cell.Value = id;
                UiUtil.SetCellStat(cell, EcellStat.Lock);

                set = true;
            } else {
                // The cell holds the int written above.
                id = (int)cell.Value;
            }


            var stone = Project.Stones.GetById(id);

            // Called once for every row on every refresh.
            m_model.SetTargetStone(id);

            sheet.Rows[rowNo].CanFocus = true;

            // The row number is written only on first fill, so it keeps the original order after
            // sorting.
            if(set) {
                cell = sheet.Cells[rowNo, RC行];
                cell.Value = rowNo + 1;
                cell.BackColor = AppConst.ColorCellBackDecision;
                cell.Locked = true;
            }

            cell = sheet.Cells[rowNo, RC岩塊番号];
            cell.BackColor = AppConst.ColorCellBackDecision;
            cell.Value = stone.StoneNo;

            cell = sheet.Cells[rowNo, RC形態];
            cell.BackColor = AppConst.ColorCellBackDecision;
            cell.Value = stone.PostureStr;

            cell = sheet.Cells[rowNo, RC安定度];
            cell.BackColor = AppConst.ColorCellBackDecision;
            // A stability of 0 is shown as a blank cell, yet it still selects entry 0 of the
            // colour table below.
            cell.Value = stone.Stability == 0 ? null : stone.Stability;

            cell = sheet.Cells[rowNo, RC安定度色];
            cell.BackColor = AppConst.ColorCellBackStabilitys[stone.Stability];

            cell = sheet.Cells[rowNo, RC標高];
            cell.BackColor = AppConst.ColorCellBackDecision;
            cell.Value = ElroRex.PmStone.Elevation.ToSpread(stone.Elevation);

            cell = sheet.Cells[rowNo, RC重量];
            cell.BackColor = AppConst.ColorCellBackDecision;
            cell.Value = ElroRex.PmStone.Weight.ToSpread(stone.Weight);

            cell = sheet.Cells[rowNo, RCスパン];

            // The span label follows SheetW's "W" + (row + 11) scheme: span 0 shows "W11" and span
            // 3 shows "W14". A null span number leaves the cell empty.
            int spanNo = m_model.SpanNoFromElevation(stone.Elevation);

            cell.Value = VmI.IsNotNull(spanNo) ? "W" + (spanNo + 11).ToString() : null;


            //算入の書き込み無効
            switch(m_model.Enum落石重量入力) {
                // The inclusion check box is disabled in direct-input mode and editable in the
                // other two modes; the span column is only shown (LockFocus) in per-span mode.
                case ElroRex.CtCover.ECover落石重量入力.単位面積重量入力:
                    UiUtil.SetCellStat(sheet.Cells[rowNo, RCスパン], EcellStat.Disuse);
                    UiUtil.SetCellStat(sheet.Cells[rowNo, RC算入], EcellStat.Disuse);
                    break;
                case ElroRex.CtCover.ECover落石重量入力.単位面積重量計算:
                    UiUtil.SetCellStat(sheet.Cells[rowNo, RCスパン], EcellStat.Disuse);
                    UiUtil.SetCellStat(sheet.Cells[rowNo, RC算入], EcellStat.Input);

                    break;
                case ElroRex.CtCover.ECover落石重量入力.スパン毎指定:
                    UiUtil.SetCellStat(sheet.Cells[rowNo, RCスパン], EcellStat.LockFocus);
                    UiUtil.SetCellStat(sheet.Cells[rowNo, RC算入], EcellStat.Input);

                    break;
            }

            cell = sheet.Cells[rowNo, RC算入];
            // The check box mirrors model membership, so after GetR it shows exactly what the user
            // ticked.
            cell.Value = m_model.IsExistWeightStone(id);
        }

        //
        // 岩塊設定 UI→
        //
        private void GetR(SheetView sheet) {
            if(m_model == null) {
                return;
            }


            // Membership is rebuilt from scratch on every read, so unticking a row removes its
            // stone.
            m_model.WeightStoneIds.Clear();

            for(int i = 0; i < sheet.Rows.Count; i++) {
                GetRRow(sheet, i);
            }
        }

        //
        // 岩塊設定 UI→
        //
        private void GetRRow(SheetView sheet, int rowNo) {
            Cell cell = sheet.Cells[rowNo, RC岩塊ID];

            // A row that SetRRow has not yet filled has no id and contributes nothing.
            if(cell.Value == null) {
                return;
            }

            int id = (int)cell.Value;

            cell = sheet.Cells[rowNo, RC算入];

            if(cell.Value == null) {
                return;
            }

            // Only a ticked box adds the stone; null and false are treated alike.
            if((bool)cell.Value) {
                m_model.WeightStoneIds.Add(id);
            }
        }

        //
        // 設計条件、重量設定ヘッダー作成
        //
        private void MakeHeaderD(SheetView sheet) {
            // The label, symbol and unit columns are locked text, and the value column is the
            // input column with a range per row.
            int num;

            //
            // 項目
            //
            num = DC項目;

            sheet.ColumnHeader.Columns[num].Width = 110;
            sheet.ColumnHeader.Cells[0, num].Value = "項目";
            sheet.Columns[num].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            UiUtil.SetCellStat(sheet.Columns[num], EcellStat.LockFocus);

            //
            // 記号
            //
            num = DC記号;
            sheet.ColumnHeader.Columns[num].Width = 40;
            sheet.ColumnHeader.Cells[0, num].Value = "記号";
            sheet.Columns[num].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            sheet.Columns[num].HorizontalAlignment = CellHorizontalAlignment.Center;
            UiUtil.SetCellStat(sheet.Columns[num], EcellStat.LockFocus);


            //
            // 単位
            //
            num = DC単位;
            sheet.ColumnHeader.Columns[num].Width = 40;
            sheet.ColumnHeader.Cells[0, num].Value = "単位";
            sheet.Columns[num].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            sheet.Columns[num].HorizontalAlignment = CellHorizontalAlignment.Center;
            UiUtil.SetCellStat(sheet.Columns[num], EcellStat.LockFocus);

            //
            // 値
            //
            num = DC値;
            sheet.ColumnHeader.Columns[num].Width = 65;
            sheet.ColumnHeader.Cells[0, num].Value = "値";
            sheet.Columns[num].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            // The whole value column defaults to Input; SetD then overrides the 標高 and 重量 cells
            // per mode.
            UiUtil.SetCellStat(sheet.Columns[num], EcellStat.Input);

            //
            // 項目
            //
            num = DC項目;

            sheet.Cells[DR標高, num].Value = "防護網上辺標高";

            sheet.Cells[DR法長, num].Value = "防護網法長";

            sheet.Cells[DR縦間隔, num].Value = "縦主ロープ間隔";

            sheet.Cells[DR横間隔, num].Value = "横主ロープ間隔";

            sheet.Cells[DR重量, num].Value = "単位面積重量";

            //
            // 記号
            //
            num = DC記号;
            sheet.Cells[DR標高, num].Value = "－";

            sheet.Cells[DR法長, num].Value = "Hl";

            sheet.Cells[DR縦間隔, num].Value = "l";

            sheet.Cells[DR横間隔, num].Value = "h";

            sheet.Cells[DR重量, num].Value = "Wn";

            //
            // 単位
            //
            num = DC単位;
            sheet.Cells[DR標高, num].Value = "m";

            sheet.Cells[DR法長, num].Value = "m";

            sheet.Cells[DR縦間隔, num].Value = "m";

            sheet.Cells[DR横間隔, num].Value = "m";

            sheet.Cells[DR重量, num].Value = "kN/m2";
            sheet.Cells[DR重量, num].Font = AppConst.SpreadHeaderFontVerySmall;

            //
            // 値
            //

            num = DC値;

            // Attaches each parameter's allowed range to its value cell.
            UiUtil.SetCellRange(sheet.Cells[DR標高, num], ElroRex.PmStone.Elevation);
            UiUtil.SetCellRange(sheet.Cells[DR法長, num], ElroRex.CtCover.PmCover.Hl);
            UiUtil.SetCellRange(sheet.Cells[DR縦間隔, num], ElroRex.CtCover.PmCover.l);
            UiUtil.SetCellRange(sheet.Cells[DR横間隔, num], ElroRex.CtCover.PmCover.h);
            UiUtil.SetCellRange(sheet.Cells[DR重量, num], ElroRex.CtCover.PmCover.Wn);
        }

        //
        // スパン毎の重量ヘッダー作成
        //
        private void MakeHeaderW(SheetView sheet) {
            // The span and elevation columns are locked text and the weight column takes input
            // limited to PmCover.W1.
            int num;

            //
            // スパン
            //
            num = WCスパン;

            sheet.ColumnHeader.Columns[num].Width = 60;
            sheet.ColumnHeader.Cells[0, num].Value = "縦スパン";
            sheet.ColumnHeader.Cells[0, num].Font = AppConst.SpreadHeaderFontSmall;

            sheet.Columns[num].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            sheet.Columns[num].HorizontalAlignment = CellHorizontalAlignment.Center;

            UiUtil.SetCellStat(sheet.Columns[num], EcellStat.LockFocus);

            //
            // 標高
            //
            num = WC標高;

            sheet.ColumnHeader.Columns[num].Width = 70;
            sheet.ColumnHeader.Cells[0, num].Value = "標高(m)";
            sheet.Columns[num].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            sheet.Columns[num].HorizontalAlignment = CellHorizontalAlignment.Center;

            UiUtil.SetCellStat(sheet.Columns[num], EcellStat.LockFocus);

            //
            // 重量
            //
            num = WC岩塊重量;

            sheet.ColumnHeader.Columns[num].Width = 85;
            sheet.ColumnHeader.Cells[0, num].Value = "岩塊重量(kN)";
            sheet.ColumnHeader.Cells[0, num].Font = AppConst.SpreadHeaderFontSmall;

            sheet.Columns[num].CellType = new FarPoint.Win.Spread.CellType.TextCellType();

            // Labels are fixed when the sheet is built: row 0 reads "W11" and row 9 reads "W20",
            // matching the labels SetRRow writes for span numbers.
            for(int i = 0; i < sheet.RowCount; i++) {
                sheet.Cells[i, WCスパン].Value = "W" + (i + 11).ToString();

                UiUtil.SetCellRange(sheet.Cells[i, num], ElroRex.CtCover.PmCover.W1);
            }

            return;
        }

        //
        // スパン毎の重量-Tempヘッダー作成
        //
        private void MakeHeaderT(SheetView sheet) {
            int num;

            //
            // スパン
            //
            num = TCスパン;

            sheet.ColumnHeader.Columns[num].Width = 60;
            // The single header text spans both the label column and the weight column.
            sheet.ColumnHeader.Cells[0, num].Value = "岩塊重量集計値(kN)";
            sheet.ColumnHeader.Cells[0, num].ColumnSpan = 2;
            sheet.ColumnHeader.Cells[0, num].Font = AppConst.SpreadHeaderFontSmall;

            sheet.Columns[num].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            sheet.Columns[num].HorizontalAlignment = CellHorizontalAlignment.Center;

            //
            // 重量
            //
            num = TC岩塊重量;

            // The number cell limits totals to PmCover.W1's Min and Max and shows W1.Under decimal
            // places.
            sheet.Columns[num].CellType = new NumberCellType() { MinimumValue = ElroRex.CtCover.PmCover.W1.Min, MaximumValue = ElroRex.CtCover.PmCover.W1.Max, DecimalPlaces = ElroRex.CtCover.PmCover.W1.Under };

            for(int i = 0; i < sheet.RowCount; i++) {
                sheet.Cells[i, TCスパン].Value = "W" + (i + 11).ToString();

                UiUtil.SetCellRange(sheet.Cells[i, num], ElroRex.CtCover.PmCover.W1);
            }

            return;
        }

        //
        // 岩塊設定ヘッダー作成
        //
        private void MakeHeaderR(SheetView sheet) {
            // A second header row carries the unit text under some columns, such as "(m)" and
            // "(kN)".
            sheet.ColumnHeader.Rows.Count = 2;
            int num;

            //
            // 行
            //
            num = RC行;

            sheet.ColumnHeader.Columns[num].Width = 35;
            sheet.ColumnHeader.Cells[0, num].Value = "行";
            sheet.ColumnHeader.Cells[0, num].RowSpan = 2;
            sheet.ColumnHeader.Cells[0, num].Font = AppConst.SpreadHeaderFontSmall;
            sheet.Columns[num].CellType = new NumberCellType { MinimumValue = 1, DecimalPlaces = 0 };
            sheet.Columns[num].AllowAutoSort = true;

            //
            // 岩塊ID
            //
            num = RC岩塊ID;

            sheet.ColumnHeader.Columns[num].Width = 35;
            sheet.ColumnHeader.Columns[num].Visible = true;
            sheet.ColumnHeader.Cells[0, num].Value = "岩塊ID";
            sheet.ColumnHeader.Cells[0, num].RowSpan = 2;

            sheet.Columns[num].CellType = new NumberCellType { MinimumValue = 0, DecimalPlaces = 0 };
            // The id column is shown only when AppConst.FlgDebug is set.
            sheet.Columns[num].Visible = AppConst.FlgDebug;


            //
            // 岩塊番号
            //
            num = RC岩塊番号;

            sheet.ColumnHeader.Columns[num].Width = AppConst.StoneNoColumnWidth;
            sheet.ColumnHeader.Cells[0, num].Value = "岩塊番号";
            sheet.ColumnHeader.Cells[0, num].RowSpan = 2;

            sheet.Columns[num].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            sheet.Columns[num].AllowAutoSort = true;

            //
            // 形態
            //
            num = RC形態;

            sheet.ColumnHeader.Columns[num].Width = 40;
            sheet.ColumnHeader.Cells[0, num].Value = "形態";
            sheet.ColumnHeader.Cells[0, num].RowSpan = 2;

            sheet.Columns[num].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            sheet.Columns[num].HorizontalAlignment = CellHorizontalAlignment.Center;
            sheet.Columns[num].AllowAutoFilter = true;

            //
            // 安定度
            //
            num = RC安定度;

            sheet.ColumnHeader.Columns[num].Width = 30;
            sheet.ColumnHeader.Cells[0, num].Value = "安定度";
            sheet.ColumnHeader.Cells[0, num].Font = AppConst.SpreadHeaderFontVerySmall;

            sheet.ColumnHeader.Cells[0, num].RowSpan = 2;
            // The stability header spans both the numeric column and the colour column next to it.
            sheet.ColumnHeader.Cells[0, num].ColumnSpan = 2;

            sheet.Columns[num].CellType = new NumberCellType() { MinimumValue = ElroRex.PmStone.Stability.Min, MaximumValue = ElroRex.PmStone.Stability.Max, DecimalPlaces = 0 };
            sheet.Columns[num].HorizontalAlignment = CellHorizontalAlignment.Center;
            sheet.Columns[num].AllowAutoFilter = true;
            //
            // 安定度色
            //
            num = RC安定度色;
            // The colour column has only a width; its header is covered by the stability span.
            sheet.ColumnHeader.Columns[num].Width = 15;

            //
            // 標高
            //
            num = RC標高;

            sheet.ColumnHeader.Columns[num].Width = 60;
            sheet.ColumnHeader.Cells[0, num].Value = "標高";
            sheet.ColumnHeader.Cells[1, num].Value = "(m)";

            UiUtil.SetColumnRange(sheet.Columns[num], ElroRex.PmStone.Elevation);
            sheet.Columns[num].AllowAutoSort = true;

            //
            // 重量
            //
            num = RC重量;

            sheet.ColumnHeader.Columns[num].Width = 70;
            sheet.ColumnHeader.Cells[0, num].Value = "岩塊重量";
            sheet.ColumnHeader.Cells[0, num].Font = AppConst.SpreadHeaderFontSmall;
            sheet.ColumnHeader.Cells[1, num].Value = "(kN)";

            UiUtil.SetColumnRange(sheet.Columns[num], ElroRex.PmStone.Weight);
            sheet.Columns[num].AllowAutoSort = true;

            //
            // スパン
            //
            num = RCスパン;

            sheet.ColumnHeader.Columns[num].Width = 75;
            sheet.ColumnHeader.Cells[0, num].Value = "縦スパン";
            sheet.ColumnHeader.Cells[0, num].Font = AppConst.SpreadHeaderFontSmall;
            sheet.ColumnHeader.Cells[0, num].RowSpan = 2;

            sheet.Columns[num].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            sheet.Columns[num].HorizontalAlignment = CellHorizontalAlignment.Center;

            sheet.Columns[num].AllowAutoSort = true;

            //
            // 算入
            //
            num = RC算入;

            sheet.ColumnHeader.Columns[num].Width = 40;
            sheet.ColumnHeader.Cells[0, num].Value = "算入";
            sheet.ColumnHeader.Cells[0, num].RowSpan = 2;

            // The check boxes here feed GetRRow and raise the ButtonClicked round trip.
            sheet.Columns[num].CellType = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            sheet.Columns[num].HorizontalAlignment = CellHorizontalAlignment.Center;

            return;
        }

        /// <summary>
        /// Sums the weights of included stones per vertical span. A stone counts only if
        /// IsExistWeightStone is true, it exists in Project.Stones, and its weight, elevation and
        /// span number are all non-null. For example, two included stones of 3.0 and 1.5 kN in span
        /// 2 give m_TempWnn[2] = 4.5, shown in row "W13".
        /// </summary>
        private void CalcTempWnn() {
            for(int i = 0; i < m_TempWnn.Length; i++) {
                // Slots must be zeroed because the loop below adds to them with +=.
                m_TempWnn[i] = 0;
            }

            for(int i = 0; i < m_model.StoneIds.Length; i++) {
                int id = m_model.StoneIds[i];

                if(m_model.IsExistWeightStone(id)) {
                    var stone = Project.Stones.GetById(id);

                    if(stone != null) {
                        var weight = stone.Weight;

                        if(!VmD.IsNull(weight)) {
                            var elev = stone.Elevation;

                            if(!VmD.IsNull(elev)) {
                                int spanNo = m_model.SpanNoFromElevation(elev);

                                if(!VmI.IsNull(spanNo)) {
                                    // Each stone adds to the slot of its span, so several stones
                                    // in one span accumulate.
                                    m_TempWnn[spanNo] += weight;
                                }
                            }

                        }

                    }

                }
            }

        }
    }
}
