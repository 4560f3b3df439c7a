/*
 * Shows a pocket-type counter's energy and wire-rope checks as a docked page: condition controls
 * at the top and a read-only sheet below with one row per stone. Checkbox and radio changes run
 * UiToData and then DataToUi, which copies every control into the shared ModelPocket and then
 * redraws the sheet and controls from it. The four text boxes instead write a parsed value
 * straight into the model on each keystroke and redraw on Leave. m_flgDataToUi is the shared guard
 * that stops the Checked changes made during a redraw from starting another round trip. The book
 * button writes a Word report for the selected stone, and each help button builds a temporary HTML
 * page and shows it in a modal web view.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using ElroRex;
using Symerix.Html;
using ElroRex.CtPocket;
using System.IO;
using System.Runtime.Versioning;
using WeifenLuo.WinFormsUI.Docking;

namespace CalroNix.Pages {
    //summary
    //  落石エネルギ検討ポケット式用
    //<--
    [SupportedOSPlatform("windows")]
    public partial class PgPocketEnrope : DockContent,IPage {
        //<summary>
        //  スプレッド関連
        //</summary>
        private const int S行 = 0;
        /// <summary>
        /// Column 1 holds the stone id that the row stands for; SetStoneRow and fpSpread_EnterCell
        /// address it by the literal 1, and MakeHeader also uses S行 (0) and S岩塊ID (1) as header row
        /// indexes, so renumbering these constants also moves header text between rows.
        /// </summary>
        private const int S岩塊ID=1;
        private const int S岩塊番号 = 2;
        private const int S形態 = 3;
        private const int S安定度 = 4;
        private const int S安定度色 = 5;
        private const int S標高 = 6;
        private const int S落石エネルギ = 7;
        private const int S吸収エネルギ = 8;
        private const int Sエネルギ判定 = 9;
        private const int S横ロプ安全率 = 10;
        private const int S横ロプ許容値 = 11;
        private const int S横ロプ判定 = 12;
        private const int S吊ロプ安全率 = 13;
        private const int S吊ロプ許容値 = 14;
        private const int S吊ロプ判定 = 15;
        /// <summary>
        /// One past the last column index (15); the constructor sets ColumnCount from it before
        /// MakeHeader, which addresses every column up to S吊ロプ判定.
        /// </summary>
        private const int S列数 = 16;
        /// <summary>
        /// Becomes true only at the end of the constructor, so Resize does nothing until SpreadS
        /// has been assigned; if the constructor returns early because the active counter is not a
        /// ModelPocket, it stays false.
        /// </summary>
        private bool m_initFlg=false;
        #region IPage

        /// <summary>
        /// Project and MainForm are the IPage members; Project.ActiveCounter is read again on every
        /// cell entry, not only in the constructor.
        /// </summary>
        public Project Project { get; set;}
        public CalroNix.Forms.FmMain MainForm {get;set;}

        #endregion
        //<summary>
        //  Spread関連
        //</summary>
        private ModelPocket m_pocket { get; set;}
        /// <summary>
        /// Alias of the designer's fpSpread, and SheetS is its active sheet; all row and header
        /// code goes through these two properties.
        /// </summary>
        public FarPoint.Win.Spread.FpSpread SpreadS { get; set; }
        private FarPoint.Win.Spread.SheetView SheetS { get; set; }
        /// <summary>
        /// Guards the CheckedChanged handlers: SetEnergy and SetWirerope set radio and checkbox
        /// state, which raises those events, and without this flag each would call UiToData and
        /// DataToUi again while the redraw is still running.
        /// </summary>
        private bool m_flgDataToUi { get; set; } = false; //UIへのデータ転送中はtrueとする。
        //\summary
        //   コンストラクタ
        public PgPocketEnrope(Project prj, CalroNix.Forms.FmMain frm) {
            // Must come first, because the field and sheet setup below uses controls created here.
            InitializeComponent();
            Project = prj;
            MainForm = frm;
            //-----------------
            if (Project.ActiveCounter != null) {
                var ct = Project.ActiveCounter;
                // When the active counter is some other model type, the constructor stops here:
                // the spread is not set up and m_initFlg stays false.
                if (!(ct is ModelPocket)) return;
                m_pocket = (ModelPocket)ct;
            }
            //------------------
            SpreadS = this.fpSpread;
            UiUtil.InitSpread(SpreadS);
            SheetS = SpreadS.ActiveSheet;
            // The column count must be set before MakeHeader, because MakeHeader indexes columns
            // and header cells up to index 15.
            SheetS.ColumnCount = S列数;
            SpreadS.AutoClipboard = true;
            SheetS.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            MakeHeader(SheetS);
            if (Project.ActiveCounter != null) {
                // One row per stone id; the rows stay empty until SetStoneRow fills column 1 on
                // the first DataToUi.
                SheetS.Rows.Count = Project.ActiveCounter.StoneIds.Length;
                // Starts on row 0, column 1, the stone id column.
                SheetS.SetActiveCell(0, 1);     //行は0:列は1
            }
            //-----------------
            m_initFlg = true;
        }


        private void PgPocketEnrope_Shown(object sender, EventArgs e) {
            // Runs the resize logic once after the page first appears, so the sheet height fits
            // the client area without waiting for a user resize.
            this.PgPocketEnrope_Resize(sender, e);
        }

        // <summary>
        //  PgPocketEnrope Resize
        //
        // </summary>
        private void PgPocketEnrope_Resize(object sender, EventArgs e) {
            if (!m_initFlg) return;
            if (ClientSize.Width <= 0) return;
            // The sheet fills from its top edge down to a fixed bottom margin; for example, with a
            // 450 px client height and a sheet top of 186, the height is 264 minus
            // AppConst.UiSpaceBottom.
            SpreadS.Height = ClientSize.Height - SpreadS.Top - AppConst.UiSpaceBottom;
        }

        //<summary>
        //   可能吸収エネルギー150制限チェック
        //-->
        private void checkBoxEnergy150_CheckedChanged(object sender, EventArgs e) {
            if (m_flgDataToUi) return; //UIへの転送なら無視
            // Copies all controls into the model first, then redraws the sheet, so the OK/OUT
            // columns show results for the changed condition.
            UiToData();
            DataToUi();
        }
        //<summary>
        //   衝突前後のエネルギー差ELの検討
        //-->
        private void radioButtonOn_CheckedChanged(object sender, EventArgs e) {
            // A radio click raises CheckedChanged on both the button being cleared and the one
            // being set, so this round trip runs twice per click; the second pass reads the same
            // control state.
            if (m_flgDataToUi) return; //UIへの転送なら無視
            UiToData();
            DataToUi();
        }
        private void radioButtonOff_CheckedChanged(object sender, EventArgs e) {
            if (m_flgDataToUi) return; //UIへの転送なら無視
            UiToData();
            DataToUi();
        }
        private void radioButtonOnLimit_CheckedChanged(object sender, EventArgs e) {
            if (m_flgDataToUi) return; //UIへの転送なら無視
            UiToData();
            DataToUi();
        }

        //<summary>
        //  安全率
        //-->
        private void textBoxFsh_TextChanged(object sender, EventArgs e) {
            // An empty box is ignored, so clearing the field keeps the model value until new text
            // is typed or focus leaves.
            if (m_pocket == null) return;
            if (textBoxFsh.Text.Length <= 0) return;
            double d;
            // Parsable text goes into the model at once, with no range normalization. Text that
            // will not parse is replaced with the model's current value, which raises TextChanged
            // again and then parses.
            if (double.TryParse(textBoxFsh.Text, out d)) {
                m_pocket.横ロープ安全率_許容値 = d;
            } else {
                textBoxFsh.Text = PmPocket.横ロープ安全率.ToTextSpc(m_pocket.横ロープ安全率_許容値);
            }
        }
        private void textBoxFsV_TextChanged(object sender, EventArgs e) {
            if (m_pocket == null) return;
            if (textBoxFsV.Text.Length <= 0) return;
            double d;
            if (double.TryParse(textBoxFsV.Text, out d)) {
                m_pocket.吊ロープ安全率_許容値 = d;
            } else {
                textBoxFsV.Text = PmPocket.吊ロープ安全率.ToTextSpc(m_pocket.吊ロープ安全率_許容値);
            }
        }

        private void radioButtonCalc_CheckedChanged(object sender, EventArgs e) {
            if (m_flgDataToUi) return; //UIへの転送なら無視
            UiToData();
            DataToUi();
        }
        private void radioButtonInput_CheckedChanged(object sender, EventArgs e) {
            if (m_flgDataToUi) return; //UIへの転送なら無視
            UiToData();
            DataToUi();
        }
        private void radioButtonCompare_CheckedChanged(object sender, EventArgs e) {
            if (m_flgDataToUi) return; //UIへの転送なら無視
            UiToData();
            DataToUi();
        }

        private void textBoxInitTh_TextChanged(object sender, EventArgs e) {
            if (m_pocket == null) return;
            if (textBoxInitTh.Text.Length <= 0) return;
            double d;
            if (double.TryParse(textBoxInitTh.Text, out d)) {
                // T0 and T0d_i, unlike the safety-factor limits, pass through Normalize before
                // they are stored.
                m_pocket.T0 = PmPocket.T0.Normalize(d);
            } else {
                textBoxInitTh.Text = PmPocket.T0.ToTextSpc(m_pocket.T0);
            }
        }


        private void textBoxInitTv_TextChanged(object sender, EventArgs e) {
            if (m_pocket == null) return;
            if (textBoxInitTv.Text.Length <= 0) return;
            double d;
            if (double.TryParse(textBoxInitTv.Text, out d)) {
                m_pocket.T0d_i = PmPocket.T0d.Normalize(d);
            } else {
                textBoxInitTv.Text = PmPocket.T0d.ToTextSpc(m_pocket.T0d_i);
            }
        }


        private void textBoxFsh_Leave(object sender, EventArgs e) {
            // On leaving a box, the whole page is redrawn: the typed text is replaced with the
            // model's formatted value, and the sheet shows results recomputed with the new input.
            DataToUi();
        }
        private void textBoxFsV_Leave(object sender, EventArgs e) {
            DataToUi();
        }

        private void textBoxInitTh_Leave(object sender, EventArgs e) {
            DataToUi();
        }

        private void textBoxInitTv_Leave(object sender, EventArgs e) {
            DataToUi();
        }


        private void button1_Click(object sender, EventArgs e) {
            UiUtil.CopyAll(SpreadS);
        }
        //<summary>
        //  計算詳細
        //-->
        private void btnBook_Click(object sender, EventArgs e) {
            // Does nothing when the project has no stones, when there is no pocket model, or when
            // the selected stone id is not among the model's targets.
            if (Project.Stones.Count <= 0) return;
            if (m_pocket==null) return;
            if (!m_pocket.StoneIds.IsTaget(m_pocket.UiSelectedStoneId)) return;
            // The model is pointed at the selected stone before the report is built, because
            // DataToUi leaves it on whichever stone was in the last row.
            m_pocket.SetTargetStone(m_pocket.UiSelectedStoneId);
            try {
                // Asks the temp directory for a docx path that is not locked, so an earlier report
                // still open in a viewer does not block writing a new one.
                string pathWord= MainForm.TempDir.NotLockedFilePath("可能吸収エネルギー", "docx");
                // The using block closes the document before UiUtil.Show opens the file, so the
                // viewer gets a finished file.
                using (var d = new BraleLio.Docx(pathWord, WordBase.ElroRexSectionProp().Build())) {
                    var wrd = new ElroRex.CtPocket.WordPocket(d,m_pocket);
                    wrd.対象岩塊記載();
                    wrd.〇1可能吸収エネルギ_ET_の算定();
                    // The energy check starts on a new page, with the section number advanced
                    // first.
                    wrd.NewPage();
                    //------------
                    wrd.Number.Next();
                    wrd.〇1エネルギーの検討();
                }
                UiUtil.Show(pathWord);
            } catch (Exception ex) {
                // Any failure while writing or opening the report is only shown as a warning box;
                // nothing in the model is changed.
                MessageBox.Show(ex.Message, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }
            
        #region Spread関係
        private void fpSpread_Enter(object sender, EventArgs e) {
            // A simple focus frame is shown only while the sheet has focus and is removed on
            // Leave.
            SpreadS.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
        }

        private void fpSpread_Leave(object sender, EventArgs e) {
            SpreadS.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
        }
        private void fpSpread_ClipboardPasting(object sender, FarPoint.Win.Spread.ClipboardPastingEventArgs e) {
            // Marking the paste as handled cancels it, so clipboard data never reaches the cells,
            // while AutoClipboard still allows copying.
            e.Handled = true;
        }


        private void fpSpread_EnterCell(object sender, FarPoint.Win.Spread.EnterCellEventArgs e) {
            if (Project == null) return;
            // The stone id comes from hidden column 1 and is unboxed to int, so the cell must
            // already hold an int, which SetStoneRow guarantees for every row it fills.
            int id = (int)(SheetS.Cells[e.Row, 1].Value);
            Counter ct=Project.ActiveCounter;
            if (ct == null) return;
            // The selection is stored on the project's active counter, which is the same object as
            // m_pocket when this page was built for a ModelPocket; ControlEnable reads it back
            // from m_pocket.
            ct.UiSelectedStoneId = id;
            //--------
            for (int rw = 0; rw < SheetS.RowCount; rw++) {
                SheetS.Cells[rw, S行].BackColor = (rw == e.Row) ? AppConst.ColorCellBackSelect : AppConst.ColorCellBackSelectable;
            }
            ControlEnable();
        }
        #endregion Spread関係

        //<summary>
        //  ヘルプ
        //-->
        private void btnHelpEL_Click(object sender, EventArgs e) {
            // The page is saved to work/index.html under a temporary directory; because ShowDialog
            // blocks, the directory is disposed only after the viewer closes.
            using (var td = new Symerix.App.TempDir()) {
                var doc = new Document("work", td.Path);
                var pg = doc["index"];
                pg.AddH(4, "可能吸収エネルギー(EL)について");
                pg.P ="道路土工-切土工・斜面安定工指針(平成21年度版)P.353では、" +
                "「落石防護網の可能吸収エネルギーは、金網、ワイヤロープ、支柱および吊ロープの可能吸収エネルギーを合算して求める」" +
                "と記載されている。";
                pg.P = "(社)日本道路協会へ問い合わせた結果、落石の衝突前後におけるエネルギー差を除いた可能吸収エネルギーで評価することが確認できた。";
                pg.P = "各関係機関と調整の上、適切に検討してください。";
                doc.Save();
                //---------------
                using (var fm = new CalroNix.Forms.FmWebview()) {
                    // Fixed viewer size for this help text; the two safety-factor help buttons
                    // leave the viewer at its default size.
                    fm.Width = 400;
                    fm.Height = 430;
                    fm.SetUri(new Uri(Path.Combine(td.Path,"work","index.html")));
                    fm.ShowDialog();
                }
            }
        }

        private void btnHelp150_Click(object sender, EventArgs e) {
            using (var td = new Symerix.App.TempDir()) {
                var doc = new Document("work", td.Path);
                var pg = doc["index"];
                pg.AddH(4, "落石の衝突前後のエネルギー差ELの算出における防護網の有効範囲");
                pg.AddH(5, "落石対策便覧 (平成29年12月) P161より");
                pg.P = "② 可能吸収エネルギーETは、150kJ以下とする。";
                doc.Save();
                //---------------
                using (var fm = new CalroNix.Forms.FmWebview()) {
                    fm.Width = 400;
                    fm.Height = 430;
                    fm.SetUri(new Uri(Path.Combine(td.Path, "work", "index.html")));
                    fm.ShowDialog();
                }
            }
        }

        private void btnHelp12_Click(object sender, EventArgs e) {
            using (var td = new Symerix.App.TempDir()) {
                var doc = new Document("work", td.Path);
                var pg = doc["index"];
                pg.AddH(4, "落石の衝突前後のエネルギー差ELの算出における防護網の有効範囲");
                pg.AddH(5, "落石対策便覧 (平成29年12月) P162より");
                pg.P = "③ 落石の衝突前後のエネルギー差ELの算出に用いるポケット式落石防護網の重量として有効とする範囲は、幅12m以下×高さ12m以下とする。";
                doc.Save();
                //---------------
                using (var fm = new CalroNix.Forms.FmWebview()) {
                    fm.Width = 400;
                    fm.Height = 430;
                    fm.SetUri(new Uri(Path.Combine(td.Path, "work", "index.html")));
                    fm.ShowDialog();
                }
            }

        }



        /// <summary>
        /// Same temporary-page pattern as the other help buttons, but without setting a viewer
        /// size.
        /// </summary>
        private void btnHelpFsh_Click(object sender, EventArgs e) {
            using (var td = new Symerix.App.TempDir()) {
                var doc = new Document("work", td.Path);
                var pg = doc["index"];
                pg.AddH(4, "横ロープの安全率");
                pg.AddH(5, "落石対策便覧(平成29年12月) P165 より");
                pg.P = "Ｔ：横ロープの張力（ただし、Ｔu / Ｔ ≧ 2)";
                doc.Save();
                //---------------
                using (var fm = new CalroNix.Forms.FmWebview()) {
                    fm.SetUri(new Uri(Path.Combine(td.Path, "work", "index.html")));
                    fm.ShowDialog();
                }
            }
        }

        private void btnHelpFsv_Click(object sender, EventArgs e) {
            using (var td = new Symerix.App.TempDir()) {
                var doc = new Document("work", td.Path);
                var pg = doc["index"];
                pg.AddH(4, "吊ロープの安全率");
                pg.AddH(5, "落石対策便覧(平成29年12月) P166 より");
                pg.P = "ＴHR：吊ロープ張力（安全率 ≧ 3)";
                doc.Save();
                //---------------
                using (var fm = new CalroNix.Forms.FmWebview()) {
                    fm.SetUri(new Uri(Path.Combine(td.Path, "work", "index.html")));
                    fm.ShowDialog();
                }
            }
        }

        //<summary>
        //  IPage Interface 関連
        //-->
        public  void DataToUi() {
            // The flag is raised only for the length of the redraw, so CheckedChanged events
            // raised by it are ignored; if dataToUi throws, the flag stays true.
            m_flgDataToUi = true;
            dataToUi();
            m_flgDataToUi = false;
        }
        private void dataToUi() {
            // The sheet is drawn before the controls. Each row calls SetTargetStone and reads
            // results, while the controls only show condition values.
            SetStoneSheet();
            SetEnergy();
            SetWirerope();
            this.ControlEnable();
        }
        public  void UiToData() {
            // The energy conditions are read before the wire-rope ones; both return without effect
            // when there is no pocket model.
            GetEnergy();
            GetWirerope();
        }
        public void ControlEnable() {
            // Enables the report button only when the selected stone id is among the model's
            // targets, and puts that stone's number in the button text; otherwise the text shows
            // --- and the button is disabled.
            if (m_pocket.StoneIds.IsTaget(m_pocket.UiSelectedStoneId)) {
                btnBook.Enabled = true;
                string sNo = Project.Stones.GetById( m_pocket.UiSelectedStoneId).StoneNo;
                btnBook.Text = "      計算詳細[" + sNo + "]";
            } else {
                btnBook.Enabled = false;
                btnBook.Text = "      計算詳細[---]";
            }
        }

        private void SetWirerope() {
            if (m_pocket == null) return;
            textBoxFsh.Text = PmPocket.横ロープ安全率.ToTextSpc(m_pocket.横ロープ安全率_許容値);
            textBoxFsV.Text = PmPocket.吊ロープ安全率.ToTextSpc(m_pocket.吊ロープ安全率_許容値);
            textBoxInitTh.Text = PmPocket.T0.ToTextSpc(m_pocket.T0);
            // The free-input box for T0' is disabled only when T0' is computed from net and post
            // weight, because both other methods use the typed value.
            switch (m_pocket.Enum_t0d) {
                case Et0dMethod.防護網と支柱重量:
                    radioButtonCalc.Checked = true;
                    textBoxInitTv.Enabled=false;
                    break;
                case Et0dMethod.任意入力:
                    radioButtonInput.Checked = true;
                    textBoxInitTv.Enabled=true;
                    break;
                case Et0dMethod.上記２つの大きい方:
                    radioButtonCompare.Checked = true;
                    textBoxInitTv.Enabled = true;
                    break;
            }
            textBoxInitTv.Text = PmPocket.T0d.ToTextSpc(m_pocket.T0d_i);
            // The computed T0d is read after the input value is shown; when it equals the sentinel
            // -1.71e+308 the label shows 未計算 instead of a formatted number.
            double dmy = m_pocket.T0d;
            labelT0d.Text = (dmy == -1.71e+308)? "未計算":PmPocket.T0d.ToText(dmy);
        }
        private void GetWirerope() {
            if (m_pocket == null) return;
            // Reads the trimmed text through each parameter's FromText, so values typed but not
            // yet committed by Leave are also copied.
            m_pocket.横ロープ安全率_許容値 = PmPocket.横ロープ安全率.FromText(textBoxFsh.Text.Trim());
            m_pocket.吊ロープ安全率_許容値 = PmPocket.吊ロープ安全率.FromText(textBoxFsV.Text.Trim());
            m_pocket.T0= PmPocket.T0.FromText(textBoxInitTh.Text.Trim());
            // Only the first checked radio counts; if none is checked, Enum_t0d keeps its previous
            // value.
            if (radioButtonCalc.Checked) {
                m_pocket.Enum_t0d = Et0dMethod.防護網と支柱重量;
            } else if (radioButtonInput.Checked) {
                m_pocket.Enum_t0d = Et0dMethod.任意入力;
            } else if (radioButtonCompare.Checked) {
                m_pocket.Enum_t0d = Et0dMethod.上記２つの大きい方;
            }
            m_pocket.T0d_i = PmPocket.T0d.FromText(textBoxInitTv.Text.Trim());
        }

        private void SetEnergy() {
            if (m_pocket == null) return;
            // The checkbox and the EL radio group are set from the model. An EnumEL value outside
            // the three cases leaves the radios unchanged.
            checkBoxEnergy150.Checked = m_pocket.FlgEtLimit150;
            switch (m_pocket.EnumEL) {
                case EelMethod.エネルギー差考慮有:
                    radioButtonOn.Checked = true;
                    break;
                case EelMethod.エネルギー差考慮無:
                    radioButtonOff.Checked = true;
                    break;
                case EelMethod.エネルギー差考慮有範囲制限:
                    radioButtonOnLimit.Checked = true;
                    break;
            }
        }
        private  void GetEnergy() {
            if (m_pocket == null) return ;
            m_pocket.FlgEtLimit150 = checkBoxEnergy150.Checked;
            // Same first-checked rule as the T0' group: with no radio checked, EnumEL is not
            // written.
            if (radioButtonOn.Checked) {
                m_pocket.EnumEL = EelMethod.エネルギー差考慮有;
            } else if (radioButtonOff.Checked) {
                m_pocket.EnumEL = EelMethod.エネルギー差考慮無;
            } else if (radioButtonOnLimit.Checked) {
                m_pocket.EnumEL = EelMethod.エネルギー差考慮有範囲制限;
            }
        }

        private void SetStoneSheet() {
            if (m_pocket == null) return ;
            // Every row is redrawn on each DataToUi, so a single change recomputes and refreshes
            // all stones.
            for (int rw = 0; rw < SheetS.Rows.Count; rw++) {
                SetStoneRow(rw);
            }
        }

        private void SetStoneRow(int rowNo) {
            int id;
            FarPoint.Win.Spread.Cell cell;
            cell = SheetS.Cells[rowNo, 1];
            bool flgNewLine = false;
            // An empty id cell means the row is filled for the first time: the id comes from
            // StoneIds at the same index and the cell is locked. After that the id is read back
            // from the cell, so a row keeps its stone after the sheet is sorted.
            if (cell.Value == null) {
                id = m_pocket.StoneIds[rowNo];
                cell.Value = id;
                UiUtil.SetCellStat(cell, EcellStat.Lock);
                flgNewLine = true;
            } else {
                id = (int)cell.Value;
            }
            var s=Project.Stones.GetById(id);
            // Later reads of EW, ET, the safety factors and the three results on m_pocket refer to
            // the stone set here, so this call must stay before them.
            m_pocket.SetTargetStone(id);
            SheetS.Rows[rowNo].CanFocus = true;
            //---------------
            if (flgNewLine) {
                // The row number and its selection color are written only on the first fill, and
                // fpSpread_EnterCell handles the color after that.
                cell = SheetS.Cells[rowNo, S行];
                cell.Value = rowNo + 1;
                cell.BackColor = (id==m_pocket.UiSelectedStoneId)? AppConst.ColorCellBackSelect : AppConst.ColorCellBackSelectable;
                cell.Locked = true;
            }
            //----------------
            cell = SheetS.Cells[rowNo, S岩塊番号];
            cell.BackColor = AppConst.ColorCellBackDecision;
            cell.Value = s.StoneNo;
            cell = SheetS.Cells[rowNo, S形態];
            cell.BackColor = AppConst.ColorCellBackDecision;
            cell.Value = s.PostureStr;
            cell = SheetS.Cells[rowNo, S安定度];
            cell.BackColor = AppConst.ColorCellBackDecision;
            // A stability of 0 is shown as an empty cell, while the color column still indexes
            // ColorCellBackStabilitys with 0.
            cell.Value = (s.Stability == 0) ? null : (object)s.Stability;
            cell = SheetS.Cells[rowNo, S安定度色];
            cell.BackColor = AppConst.ColorCellBackStabilitys[s.Stability];
            //----------
            cell = SheetS.Cells[rowNo, S標高];
            cell.BackColor = AppConst.ColorCellBackDecision;
            cell.Value = PmStone.Elevation.ToSpread(s.Elevation);
            cell = SheetS.Cells[rowNo, S落石エネルギ];
            cell.BackColor = AppConst.ColorCellBackDecision;
            cell.Value = PmPocket.EW.ToSpread(m_pocket.EW);
            cell = SheetS.Cells[rowNo, S吸収エネルギ];
            cell.BackColor = AppConst.ColorCellBackDecision;
            cell.Value = PmPocket.ET.ToSpread(m_pocket.ET);
            cell = SheetS.Cells[rowNo, Sエネルギ判定];
            cell.BackColor = AppConst.ColorCellBackDecision;
            // Result mapping used for all three check columns: Impossible gives 未 and NoGood gives
            // OUT, both in the NG color; Good gives OK and Unnecessary gives －, both in the OK
            // color.
            switch (m_pocket.結果_Energy) {
                case EJudge.Impossible:
                    cell.Value = "未";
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
                    cell.ForeColor = AppConst.ColorOK;
                    break;
            }
            cell = SheetS.Cells[rowNo, S横ロプ安全率];
            cell.BackColor = AppConst.ColorCellBackDecision;
            // The computed horizontal-rope safety factor and its allowed value are both formatted
            // by the same parameter, so they show with matching precision.
            cell.Value = PmPocket.横ロープ安全率.ToSpread(m_pocket.横ロープ安全率);
            cell = SheetS.Cells[rowNo, S横ロプ許容値];
            cell.BackColor = AppConst.ColorCellBackDecision;
            cell.Value =PmPocket.横ロープ安全率.ToSpread(m_pocket.横ロープ安全率_許容値);
            cell = SheetS.Cells[rowNo, S横ロプ判定];
            cell.BackColor = AppConst.ColorCellBackDecision;
            switch (m_pocket.結果_WireropeH) {
                case EJudge.Impossible:
                    cell.Value = "未";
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
                    cell.ForeColor = AppConst.ColorOK;
                    break;
            }
            cell = SheetS.Cells[rowNo, S吊ロプ安全率];
            cell.BackColor = AppConst.ColorCellBackDecision;
            // Same pattern for the suspension rope: the computed factor, then the limit typed in
            // textBoxFsV.
            cell.Value = PmPocket.吊ロープ安全率.ToSpread(m_pocket.吊ロープ安全率);
            cell = SheetS.Cells[rowNo, S吊ロプ許容値];
            cell.BackColor = AppConst.ColorCellBackDecision;
            cell.Value = PmPocket.吊ロープ安全率.ToSpread(m_pocket.吊ロープ安全率_許容値);
            cell = SheetS.Cells[rowNo, S吊ロプ判定];
            cell.BackColor = AppConst.ColorCellBackDecision;
            // Judged from the model's suspension-rope result, with the same mapping as the energy
            // and horizontal-rope columns.
            switch (m_pocket.結果_WireropeD) {
                case EJudge.Impossible:
                    cell.Value = "未";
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
                    cell.ForeColor = AppConst.ColorOK;
                    break;
            }
        }

        private  void MakeHeader(FarPoint.Win.Spread.SheetView sheet) {
            int col;
            // Three header rows: single-level headers span all three rows, and grouped headers use
            // row 0 for the group title and rows 1 and 2 for the column title.
            sheet.ColumnHeader.Rows.Count = 3;
            //----------
            col = S行;
            sheet.ColumnHeader.Columns[col].Width = 35;
            // Here S行 is used as header row 0, not as a column index.
            sheet.ColumnHeader.Cells[S行, col].Value = "行";
            sheet.ColumnHeader.Cells[S行, col].RowSpan = 3;
            sheet.ColumnHeader.Cells[S行, col].Font = AppConst.SpreadHeaderFontSmall;
            sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.NumberCellType { MinimumValue = 1, DecimalPlaces = 0 };
            sheet.Columns[col].AllowAutoSort = true;
            //かくれ列
            col = S岩塊ID;
            sheet.ColumnHeader.Columns[col].Width = 35;
            // The header column is marked visible, but the column itself is shown only when
            // AppConst.FlgDebug is set.
            sheet.ColumnHeader.Columns[col].Visible = true;
            sheet.ColumnHeader.Cells[S行, col].Value = "岩塊ID";
            sheet.ColumnHeader.Cells[S行, col].RowSpan = 3;
            sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.NumberCellType { MinimumValue = 0, DecimalPlaces = 0 };
            sheet.Columns[col].Visible = AppConst.FlgDebug;
            //----------
            col = S岩塊番号;
            sheet.ColumnHeader.Columns[col].Width = 65;
            sheet.ColumnHeader.Cells[S行, col].Value = "岩塊番号";
            sheet.ColumnHeader.Cells[S行, col].Font = AppConst.SpreadHeaderFontSmall;
            sheet.ColumnHeader.Cells[S行, col].RowSpan = 3;
            sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            sheet.Columns[col].AllowAutoSort = true;
            //----------
            col = S形態;
            sheet.ColumnHeader.Columns[col].Width = 45;
            sheet.ColumnHeader.Cells[S行, col].Value = "形態";
            sheet.ColumnHeader.Cells[S行, col].Font = AppConst.SpreadHeaderFontSmall;
            sheet.ColumnHeader.Cells[S行, col].RowSpan = 3;
            sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            sheet.Columns[col].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            sheet.Columns[col].AllowAutoFilter = true;
            //----------
            col = S安定度;
            sheet.ColumnHeader.Columns[col].Width = 40;
            sheet.ColumnHeader.Cells[S行, col].Value = "安定度";
            sheet.ColumnHeader.Cells[S行, col].Font = AppConst.SpreadHeaderFontSmall;
            sheet.ColumnHeader.Cells[S行, col].RowSpan = 3;
            // The stability header spans two columns, so it also covers the narrow, untitled
            // stability color column next to it.
            sheet.ColumnHeader.Cells[S行, col].ColumnSpan = 2;
            sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.NumberCellType() {
                MinimumValue = PmStone.Stability.Min,
                MaximumValue = PmStone.Stability.Max,
                DecimalPlaces = 0
            };
            sheet.Columns[col].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            sheet.Columns[col].AllowAutoFilter = true;
            //----------
            col = S安定度色;
            sheet.ColumnHeader.Columns[col].Width = 15;
            //----------
            col = S標高;
            sheet.ColumnHeader.Columns[col].Width = 60;
            sheet.ColumnHeader.Cells[S行, col].Value = "標高";
            // The elevation title takes header rows 0 and 1, and its unit goes in row 2.
            sheet.ColumnHeader.Cells[S行, col].RowSpan = 2;
            sheet.ColumnHeader.Cells[2, col].Value = "(m)";
            sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.NumberCellType { MinimumValue = PmStone.Elevation.Min, MaximumValue = PmStone.Elevation.Max, DecimalPlaces = PmStone.Elevation.Under };
            sheet.Columns[col].AllowAutoSort = true;
            //---------
            col = S落石エネルギ;
            sheet.ColumnHeader.Columns[col].Width = 80;
            sheet.ColumnHeader.Cells[S行, col].Value = "可能吸収エネルギー(kJ)";
            // The group title in row 0 spans columns 7 to 9; here S岩塊ID is header row 1, where
            // each column's own title starts.
            sheet.ColumnHeader.Cells[S行, col].ColumnSpan = 3;
            sheet.ColumnHeader.Cells[S岩塊ID, col].Value = "落石 エネルギ";
            sheet.ColumnHeader.Cells[S岩塊ID, col].RowSpan = 2;
            sheet.ColumnHeader.Cells[S岩塊ID, col].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            UiUtil.SetColumnRange(sheet.Columns[col], PmPocket.EW);
            ((FarPoint.Win.Spread.CellType.NumberCellType)(sheet.Columns[col].CellType)).NegativeRed = true;
            sheet.Columns[col].AllowAutoSort = true;
            //---------
            col = S吸収エネルギ;
            sheet.ColumnHeader.Columns[col].Width = 75;
            sheet.ColumnHeader.Cells[S岩塊ID, col].Value = "可能吸収 エネルギ";
            sheet.ColumnHeader.Cells[S岩塊ID, col].Font = AppConst.SpreadHeaderFontSmall;
            sheet.ColumnHeader.Cells[S岩塊ID, col].RowSpan = 2;
            sheet.ColumnHeader.Cells[S岩塊ID, col].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            UiUtil.SetColumnRange(sheet.Columns[col], PmPocket.ET);
            sheet.Columns[col].AllowAutoSort = true;
            //---------
            col = Sエネルギ判定;
            sheet.ColumnHeader.Columns[col].Width = 45;
            sheet.ColumnHeader.Cells[S岩塊ID, col].Value = "判定";
            sheet.ColumnHeader.Cells[S岩塊ID, col].Font = AppConst.SpreadHeaderFontSmall;
            sheet.ColumnHeader.Cells[S岩塊ID, col].RowSpan = 2;
            sheet.Columns[col].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            sheet.Columns[col].AllowAutoFilter = true;
            //---------
            col = S横ロプ安全率;
            sheet.ColumnHeader.Columns[col].Width = 60;
            sheet.ColumnHeader.Cells[S行, col].Value = "横ロープ";
            // The horizontal-rope group title covers the factor, limit and result columns, 10 to
            // 12.
            sheet.ColumnHeader.Cells[S行, col].ColumnSpan = 3;
            sheet.ColumnHeader.Cells[S岩塊ID, col].Value = "安全率";
            sheet.ColumnHeader.Cells[S岩塊ID, col].Font = AppConst.SpreadHeaderFontSmall;
            sheet.ColumnHeader.Cells[S岩塊ID, col].RowSpan = 2;
            UiUtil.SetColumnRange(sheet.Columns[col], PmPocket.横ロープ安全率);
            sheet.Columns[col].AllowAutoSort = true;
            //---------
            col =S横ロプ許容値;
            sheet.ColumnHeader.Columns[col].Width = 60;
            sheet.ColumnHeader.Cells[S岩塊ID, col].Value = "安全率 許容値";
            sheet.ColumnHeader.Cells[S岩塊ID, col].RowSpan = 2;
            sheet.ColumnHeader.Cells[S岩塊ID, col].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            UiUtil.SetColumnRange(sheet.Columns[col], PmPocket.横ロープ安全率);
            //---------
            col = S横ロプ判定;
            sheet.ColumnHeader.Columns[col].Width = 45;
            sheet.ColumnHeader.Cells[S岩塊ID, col].Value = "判定";
            sheet.ColumnHeader.Cells[S岩塊ID, col].RowSpan = 2;
            sheet.ColumnHeader.Cells[S岩塊ID, col].Font = AppConst.SpreadHeaderFontSmall;
            sheet.Columns[col].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            sheet.Columns[col].AllowAutoFilter = true;
            //---------
            col = S吊ロプ安全率;
            sheet.ColumnHeader.Columns[col].Width = 60;
            sheet.ColumnHeader.Cells[S行, col].Value = "吊ロープ";
            // The suspension-rope group title covers columns 13 to 15, the last three columns
            // counted by S列数.
            sheet.ColumnHeader.Cells[S行, col].ColumnSpan = 3;
            sheet.ColumnHeader.Cells[S岩塊ID, col].Value = "安全率";
            sheet.ColumnHeader.Cells[S岩塊ID, col].Font = AppConst.SpreadHeaderFontSmall;
            sheet.ColumnHeader.Cells[S岩塊ID, col].RowSpan = 2;
            UiUtil.SetColumnRange(sheet.Columns[col], PmPocket.吊ロープ安全率);
            sheet.Columns[col].AllowAutoSort = true;
            //---------
            col = S吊ロプ許容値;
            sheet.ColumnHeader.Columns[col].Width = 60;
            sheet.ColumnHeader.Cells[S岩塊ID, col].Value = "安全率 許容値";
            sheet.ColumnHeader.Cells[S岩塊ID, col].RowSpan = 2;
            sheet.ColumnHeader.Cells[S岩塊ID, col].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            UiUtil.SetColumnRange(sheet.Columns[col], PmPocket.吊ロープ安全率);
            //---------
            col = S吊ロプ判定;
            sheet.ColumnHeader.Columns[col].Width = 45;
            sheet.ColumnHeader.Cells[S岩塊ID, col].Value = "判定";
            sheet.ColumnHeader.Cells[S岩塊ID, col].RowSpan = 2;
            sheet.ColumnHeader.Cells[S岩塊ID, col].Font = AppConst.SpreadHeaderFontSmall;
            sheet.Columns[col].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            sheet.Columns[col].AllowAutoFilter = true;
        }
    }
}
