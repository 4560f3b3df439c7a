/*
 * Provides the docking page where, for each rock block in a wire-rope model, the user edits wire
 * rope design conditions and assigns ropes. The page uses two spreads. SheetC has four fixed rows:
 * attachment angle, horizontal seismic coefficient, a friction on/off flag and the friction
 * coefficient. SheetW has one row per ID in the model's StoneIds list. Cell edits, pastes, picker
 * dialogs and the Delete key each end in UiToData, which reads both sheets into the model, or in
 * DataToUi, which writes the model back. Entering a row marks that stone as selected, and the
 * report button writes a Word calculation sheet for the active row's stone.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using ElroRex;
using ElroRex.CtWireA;
using ElroRex.Parts;
using CalroNix.Forms;
using Symerix;
using Symerix.App;
using Symerix.Html;
using BraleLio;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using static ElroRex.CtWireA.PmWireA;
using static ElroRex.PmStone;

namespace CalroNix.Pages {

    /// <summary>
    /// ワイヤロープ掛工　ワイヤロープ検討タブ
    /// </summary>
	[System.Runtime.Versioning.SupportedOSPlatform("windows")]
	public class PgWireARope : DockContent, IPage {

        /// <summary>
        /// Column indices of the condition sheet, SheetC. C列数 is the total number of columns that
        /// the constructor gives the sheet.
        /// </summary>
        private const int C大項目 = 0;
        private const int C小項目 = 1;
        private const int C記号 = 2;
        private const int C単位 = 3;
        private const int C値 = 4;
        private const int C操作 = 5;
        private const int C列数 = 6;

        /// <summary>
        /// Row indices of the condition sheet. CR行数 is the fixed row count, so the four conditions
        /// always sit at rows 0 to 3.
        /// </summary>
        private const int CRワイヤ取付角度 = 0;
        private const int CRワイヤ水平震度 = 1;
        private const int CRFlg摩擦 = 2;
        private const int CR摩擦係数 = 3;
        private const int CR行数 = 4;

        /// <summary>
        /// Column indices of the stone sheet, SheetW. setWireRow, DispSelectNo and the event
        /// handlers also address columns 0 to 9 by literal number, so these values must stay in
        /// step with those literals.
        /// </summary>
        private const int W行 = 0;
        private const int W岩塊ID = 1;
        private const int W岩塊番号 = 2;
        private const int W形態 = 3;
        private const int W安定度 = 4;
        private const int W安定度色 = 5;
        private const int W幅 = 6;
        private const int W高 = 7;
        private const int W奥 = 8;
        private const int W重量 = 9;
        private const int W標高 = 10;
        private const int W底面角度 = 11;

        /// <summary>
        /// Rope name column and the picker button column beside it. The header of the name column
        /// spans both.
        /// </summary>
        private const int Wワイヤ = 12;
        private const int Wワイヤ選択 = 13;

        /// <summary>
        /// Per-rope result columns. Only the rope count (本数) is editable; breaking load, design
        /// tension, allowable tension and the judgement are shown locked.
        /// </summary>
        private const int W破断荷重 = 14;
        private const int W本数 = 15;
        private const int W設計張力 = 16;
        private const int W許容張力 = 17;
        private const int W判定 = 18;

        /// <summary>
        /// Quantity-estimate inputs. These are stored on the rock record, not on the rope record.
        /// </summary>
        private const int W横ロープ長 = 19;
        private const int W縦ロープ長 = 20;
        private const int W縦ロープ数 = 21;

        /// <summary>
        /// Total column count of SheetW. It is one past the last index, W縦ロープ数 = 21.
        /// </summary>
        private const int W列数 = 22;

        private IContainer components;
        private FpSpread fpSpreadC;
        private SheetView fpSpreadC_Sheet1;
        private Label label1;
        private PictureBox pictureBox1;
        private Label label2;
        private FpSpread fpSpreadW;
        private SheetView fpSpreadW_Sheet1;
        private Button btnWord;
        private Button btnAuto;
        private Label labelHelp;
        private Button btnWireA;

        /// <summary>
        /// プロジェクト
        /// </summary>
        public Project Project { get; set; }

        /// <summary>
        /// メイン画面
        /// </summary>
        public FmMain MainForm { get; set; }

        /// <summary>
        /// The wire-rope model this page edits. It stays null when the project has no active
        /// counter, so every handler and transfer method returns early on null.
        /// </summary>
        private ModelWireA m_wire { get; set; }

        /// <summary>
        /// 画面表示スプレッド
        /// </summary>
        public FpSpread SpreadC { get; set; }

        private SheetView SheetC { get; set; }

        /// <summary>
        /// 画面表示スプレッド
        /// </summary>
        public FpSpread SpreadW { get; set; }

        private SheetView SheetW { get; set; }

        private readonly ButtonCellType m_btn安全率 = new();
        /// <summary>
        /// One button cell type per stone, indexed by the stone's position in m_wire.StoneIds
        /// rather than by sheet row. The constructor replaces this empty array.
        /// </summary>
        private readonly ButtonCellType[] m_btnRope = [];

        /// <summary>
        /// Set only as the constructor's last step. The Resize handler does nothing until then, so
        /// layout code never touches SpreadW before it is assigned. The flag stays false if the
        /// constructor leaves early for a non-wire model.
        /// </summary>
        private bool m_initFlg;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="prj"></param>
        /// <param name="frm"></param>
        public PgWireARope(Project prj, FmMain frm) {
            // Creates the controls and hooks their events before the spreads are configured below.
            InitializeComponent();
            Project = prj;
            MainForm = frm;
            // Only a ModelWireA is accepted. For any other counter type the constructor returns
            // here, leaving both spreads unconfigured and m_initFlg false.
            if (Project.ActiveCounter != null) {
                var pm = Project.ActiveCounter;
                if (pm is not ModelWireA) {
                    return;
                }
                m_wire = (ModelWireA)pm;
            }

            //サポート定数入力下
            SpreadC = fpSpreadC;
            // The condition sheet has a fixed size with no scroll bars, because its four rows fit.
            // This size replaces the designer's 127-pixel height.
            UiUtil.InitSpread(SpreadC);
            SheetC = SpreadC.ActiveSheet;
            SheetC.ColumnCount = C列数;
            SheetC.RowCount = CR行数;
            SpreadC.Width = 485;
            SpreadC.Height = 105;
            SpreadC.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
            SpreadC.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
            SpreadC.AutoClipboard = true;
            SheetC.SelectionPolicy = SelectionPolicy.Single;
            makeConditionHeader(SheetC);

            //巨石ワイヤスプレッド
            SpreadW = fpSpreadW;
            // The stone sheet always shows a horizontal scroll bar, because 22 columns are wider
            // than the page. Its height and width are recalculated on every resize.
            UiUtil.InitSpread(SpreadW);
            SheetW = SpreadW.ActiveSheet;
            SheetW.ColumnCount = W列数;
            SpreadW.HorizontalScrollBarPolicy = ScrollBarPolicy.Always;
            SpreadW.Width = 823;
            SpreadW.AutoClipboard = true;
            SheetW.SelectionPolicy = SelectionPolicy.Single;
            makeStonesHeader(SheetW);

            // One button instance per stone ID, so each row's picker icon gets its own cell type
            // object.
            m_btnRope = new ButtonCellType[m_wire.StoneIds.Length];
            for (int rowNo = 0; rowNo < m_wire.StoneIds.Length; rowNo++) {
                m_btnRope[rowNo] = new ButtonCellType();
            }

            m_initFlg = true;
        }

        /// <summary>
        /// 画面設定時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PgWireARope_Shown(object sender, EventArgs e) {
            // Lays out the controls once the page is visible, then colours the selected row and
            // sets the report button's label.
            PgWireARope_Resize(sender, e);
            DispSelectNo();
        }

        /// <summary>
        /// 画面サイズ変更時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PgWireARope_Resize(object sender, EventArgs e) {
            // Skips resize events that arrive before construction has finished or while the page
            // is minimised to zero width.
            if (!m_initFlg) {
                return;
            }
            if (ClientSize.Width <= 0) {
                return;
            }
            // Stretches the stone sheet to fill the client area, minus margins. For example, an
            // 800×450 client with the sheet at Top 164 gives a height of 450 − 164 −
            // UiSpaceBottom. The report button is then right-aligned to the sheet's right edge,
            // and the auto button sits one margin to its left.
            SpreadW.Height = ClientSize.Height - SpreadW.Top - AppConst.UiSpaceBottom;
            SpreadW.Width = ClientSize.Width - SpreadW.Left - AppConst.UiSpaceRight;
            btnWord.Left = SpreadW.Right - btnWord.Width;
            btnAuto.Left = btnWord.Left - btnAuto.Width - AppConst.UiSpaceRight;
        }

        #region 支保工入力
        /// <summary>
        /// スプレッドフォーカス時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpreadC_Enter(object sender, System.EventArgs e) {
            // Shows the simple focus frame only while this spread has focus. The Leave handler
            // removes it again.
            SpreadC.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
        }

        /// <summary>
        /// スプレッドフォーカス終了時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpreadC_Leave(object sender, System.EventArgs e) {
            SpreadC.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
        }

        /// <summary>
        /// Handles clicks on the friction checkbox. The model flag is flipped directly rather than
        /// read from the cell. DataToUi then redraws the checkbox and locks or unlocks the μ cell
        /// to match.
        /// </summary>
        private void fpSpreadC_ButtonClicked(object sender, EditorNotifyEventArgs e) {
            if (m_wire == null) {
                return;
            }
            if ((e.Row == CRFlg摩擦) && (e.Column == C値)) {
                m_wire.Flg地山岩塊摩擦考慮 = !m_wire.Flg地山岩塊摩擦考慮;
                DataToUi();
                SpreadC.Invalidate();
            }
        }

        /// <summary>
        /// クリップボードペースト前処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpreadC_ClipboardPasting(object sender, ClipboardPastingEventArgs e) {
        }

        /// <summary>
        /// クリップボードペースト後処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpreadC_ClipboardPasted(object sender, ClipboardPastedEventArgs e) {
            // Pasted values go through the full round trip. They are read into the model through
            // the FromSpread converters and then redisplayed in the model's format.
            UiToData();
            DataToUi();
        }

        /// <summary>
        /// スプレッド変更後処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpreadC_Change(object sender, ChangeEventArgs e) {
            // Every committed edit does the same round trip, so dependent cells such as the μ lock
            // state refresh at once.
            UiToData();
            DataToUi();
        }

        #endregion

        #region 岩塊ワイヤ入力
        /// <summary>
        /// スプレッドフォーカス時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpreadW_Enter(object sender, System.EventArgs e) {
            SpreadW.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
        }

        /// <summary>
        /// スプレッドフォーカス終了時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpreadW_Leave(object sender, System.EventArgs e) {
            SpreadW.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
        }

        /// <summary>
        /// Only the picker column reacts. The row's stone ID is read from the hidden ID column, and
        /// that rope record is edited in the selection dialog.
        /// </summary>
        private void fpSpreadW_ButtonClicked(object sender, EditorNotifyEventArgs e) {
            if (m_wire == null) {
                return;
            }
            if (e.Column == Wワイヤ選択) {
                var stoneId = (int)SheetW.Cells[e.Row, 1].Value;
                var md = m_wire.GetRopeByStoneId(stoneId);
                using (FmSelectWire frm = new FmSelectWire()) {
                    frm.Project = Project;
                    frm.SelectedName = md.WireropeName;
                    frm.Model = md;
                    if (frm.ShowDialog() == DialogResult.OK) {
                        md.WireropeName = frm.SelectedName;
                        // The rope count is replaced only when the dialog returns a positive
                        // count. A count of zero or less keeps the previous value while still
                        // changing the rope name.
                        if (frm.SelectedNumber > 0) {
                            md.WireropeNumber = frm.SelectedNumber;
                        }
                        // The model already holds the dialog's choice, so only DataToUi is needed
                        // to show the new name and its recalculated results.
                        DataToUi();
                    }
                }
            }
        }

        /// <summary>
        /// クリップボードペースト前処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpreadW_ClipboardPasting(object sender, ClipboardPastingEventArgs e) {
        }

        /// <summary>
        /// クリップボードペースト後処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpreadW_ClipboardPasted(object sender, ClipboardPastedEventArgs e) {
            UiToData();
            DataToUi();
        }

        /// <summary>
        /// スプレッド変更後処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpreadW_Change(object sender, ChangeEventArgs e) {
            UiToData();
            DataToUi();
        }

        #endregion

        #region 右下のcDoc2000　word出力ボタン

        /// <summary>
        /// Entering any cell marks its row's stone as the selected one. Row-number colours and the
        /// report button label then follow it through DispSelectNo.
        /// </summary>
        private void fpSpreadW_EnterCell(object sender, EnterCellEventArgs e) {
            if (m_wire == null) {
                return;
            }
            var stone記号 = (int)SheetW.Cells[e.Row, 1].Value;
            m_wire.UiSelectedStoneId = stone記号;
            DispSelectNo();
        }

        /// <summary>
        /// 巨石ワイヤ計算書を出力
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWord_Click(object sender, System.EventArgs e) {
            if (m_wire == null) {
                return;
            }
            // A report needs a model, at least one row and a stone ID in the active row. An empty
            // ID cell ends the handler silently.
            if (SheetW.RowCount <= 0) {
                return;
            }
            // Takes the stone ID from the active row, which EnterCell has also made the selected
            // stone.
            var id = PmStone.Id.FromSpread(SheetW.Cells[SheetW.ActiveRow.Index, 1].Value);
            if (VmI.IsNull(id)) {
                return;
            }

            try {
                // Asks the main form's temp directory for a .docx path with the base name 設計条件
                // that is not locked.
                var wordPath = MainForm.TempDir.NotLockedFilePath("設計条件", "docx");
                var sectionProp = WordBase.ElroRexSectionProp().Build();
                // The document is disposed at the end of this block, and the file is opened with
                // UiUtil.Show only after that.
                using (var doc = new Docx(wordPath, sectionProp)) {
                    var word = new WordWireA(doc, m_wire);
                    // The target stone is set before any section is written, so both sections
                    // describe this stone. The order is design conditions, then the next heading
                    // number, one blank line, then the support wire rope design.
                    m_wire.SetTargetStone(id);
                    word.〇1設計条件();
                    word.Number.Next();
                    word.NewLine(1);
                    word.〇1支保ワイヤロープの設計();
                }
                UiUtil.Show(wordPath);

            }
            catch (Exception x) {
                // Any failure while building or opening the report is shown as a warning box
                // rather than thrown.
                MessageBox.Show(x.Message, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        private void fpSpreadC_KeyDown(object sender, KeyEventArgs e) {
            // Continues only when UiUtil.DeleteKeyDown reports that the key was handled as a
            // delete. The cleared cells are then pushed into the model and redisplayed.
            if (!UiUtil.DeleteKeyDown(sender, e)) {
                return;
            }
            UiToData();
            DataToUi();
        }

        private void btnAuto_Click(object sender, EventArgs e) {
            // The dialog's message says the model chooses ropes so that the rope count is as small
            // as possible. On OK, AutoWireSetting runs for frm.Target and the sheets are
            // refreshed; Cancel leaves everything unchanged.
            using (FmAutoSetting frm = new FmAutoSetting("ロープ本数が最少となるように、ロープを選択し本数を設定します")) {
                if (frm.ShowDialog() == DialogResult.OK) {
                    m_wire.AutoWireSetting(frm.Target);
                    DataToUi();
                }
            }
        }

        private void btnWireA_Click(object sender, EventArgs e) {
            // Builds a one-page HTML explanation in a temporary directory. It holds a heading, two
            // paragraphs and the method's SVG diagram. The page is shown in a modal 500×600 web
            // view, and the directory is disposed after the dialog closes.
            using (var d = new Symerix.App.TempDir(EtempLocate.TempData)) {
                var doc = new Document("work", d.Path);
                // The page named index is saved as work/index.html under the temp path, which is
                // the URI the web view opens below.
                Page index = doc["index"];
                index.AddH(4, "ワイヤロープ掛工");
                index.P = "対象とする岩塊が滑動や転動しないよう、ワイヤロープを用いて斜面上に固定させる工法です。";
                index.P = "岩塊は横ロープで斜面に保持します。縦ロープは横ロープを固定するため用います。";
                var f = System.IO.Path.Combine(AppConst.AppResourceDir, "ワイヤロープ掛工.svg");
                index.AddImage(f, "width=100%");
                doc.Save();

                using (var frm = new FmWebview()) {
                    frm.SetUri(new Uri(System.IO.Path.Combine(d.Path, "work", "index.html")));
                    frm.Width = 500;
                    frm.Height = 600;
                    frm.ShowDialog();
                }
            }
        }


        /// <summary>
        /// Modelデータを画面に表示
        /// </summary>
        public void DataToUi() {
            // Writes the conditions first, then resizes and fills every stone row. Finally the
            // guide label's visibility follows the user's guide-text setting.
            setCondition(SheetC);
            setWire();
            labelHelp.Visible = MainForm.Setting.FlgGuideString;
        }

        /// <summary>
        /// 画面をModelデータに反映
        /// </summary>
        public void UiToData() {
            // Reads the condition sheet, then every stone row. This is the inverse of DataToUi,
            // and the handlers always call it before DataToUi.
            getCondition(SheetC);
            getWire();
        }

        /// <summary>
        /// ワイヤをデータに反映
        /// </summary>
        private void getWire() {
            if (m_wire == null) {
                return;
            }
            // Walks every sheet row, so each rope and rock record shown is overwritten from its
            // cells, not only the edited one.
            for (int rowNo = 0; rowNo < SheetW.Rows.Count; rowNo++) {
                getWireRow(rowNo);
            }
        }

        /// <summary>
        /// ワイヤをデータに反映
        /// </summary>
        /// <param name="rowNo"></param>
        private void getWireRow(int rowNo) {
            // Column 1 holds the stone ID that setWireRow wrote on the first fill. It links the
            // row to its rope and rock records whatever the current sort order.
            var id = (int)SheetW.Cells[rowNo, 1].Value;
            Project.Stones.GetById(id);
            var rope = m_wire.GetRopeByStoneId(id);

            var r = SheetW.Cells[rowNo, Wワイヤ].Value;
            // An empty rope cell becomes an empty name rather than null.
            rope.WireropeName = r == null ? string.Empty : (string)r;
            rope.WireropeNumber = WireropeNumber.FromSpread(SheetW.Cells[rowNo, W本数].Value);

            // Rope lengths and the vertical rope count are stored on the rock record, not on the
            // rope record.
            var rock = m_wire.Rocks.GetRockByStoneId(id);
            rock.RopeLengthH = RopeLength.FromSpread(SheetW.Cells[rowNo, W横ロープ長].Value);
            rock.RopeLengthV = RopeLength.FromSpread(SheetW.Cells[rowNo, W縦ロープ長].Value);
            rock.RopeNumberV = WireropeNumber.FromSpread(SheetW.Cells[rowNo, W縦ロープ数].Value);
        }

        /// <summary>
        /// ワイヤを画面に表示
        /// </summary>
        private void setWire() {
            if (m_wire == null) {
                return;
            }

            // The row count follows the model's stone list. Existing rows keep their ID cells, and
            // added rows start with an empty ID that setWireRow fills.
            SheetW.RowCount = m_wire.StoneIds.Length;

            for (int rowNo = 0; rowNo < SheetW.Rows.Count; rowNo++) {
                setWireRow(rowNo);
            }
        }

        /// <summary>
        /// 対象ワイヤを画面に表示
        /// </summary>
        /// <param name="rowNo"></param>
        private void setWireRow(int rowNo) {
            Cell c;
            int id;
            var cell記号 = SheetW.Cells[rowNo, 1];
            //#15805
            var fltTarget = false;
            if (cell記号.Value == null) {
                // On the first fill the ID comes from StoneIds by row position. For example,
                // StoneIds [7, 3] puts 7 in row 0 and 3 in row 1, numbered 1 and 2 in the 行
                // column.
                id = m_wire.StoneIds[rowNo];
                cell記号.Value = id;
                UiUtil.SetCellStat(cell記号, EcellStat.Lock);
                fltTarget = true;
            }
            else {
                id = (int)cell記号.Value;
            }

            var row1 = SheetW.Rows[rowNo];
            var st = Project.Stones.GetById(id);
            // An ID with no matching stone in the project shades the row as out of range and makes
            // it unfocusable. The rest of that row is left untouched.
            if (st == null) {
                row1.BackColor = AppConst.ColorCellBackOutrange;
                row1.CanFocus = false;
                return;
            }

            var rope = m_wire.GetRopeByStoneId(id);
            // The button is picked by the ID's position in StoneIds, not by row number, so rows
            // sorted on the 行 or stone-number columns keep their own button.
            var idx = m_wire.StoneIds.IdToIndex(id);
            var btn = m_btnRope[idx];
            row1.CanFocus = true;

            if (fltTarget) {
                c = SheetW.Cells[rowNo, 0];
                c.BackColor = id == m_wire.UiSelectedStoneId ? AppConst.ColorCellBackSelect : AppConst.ColorCellBackSelectable;
                c.Value = rowNo + 1;
                c.Locked = true;

                UiUtil.SetCellStatLockFocus(SheetW.Cells[rowNo, 1], st.Id);
                UiUtil.SetCellStatLockFocus(SheetW.Cells[rowNo, 2], st.StoneNo);
            }
            // Columns 3 to 9 are addressed by literal index, matching W形態 through W重量. Columns 3,
            // 4 and 5 are hidden in makeStonesHeader but are still filled.
            SheetW.Cells[rowNo, 3].Value = st.PostureStr;
            // A stability of 0 is shown as a blank cell.
            SheetW.Cells[rowNo, 4].Value = st.Stability == 0 ? null : PmStone.Stability.ToSpread(st.Stability);
            c = SheetW.Cells[rowNo, 5];
            // The swatch colour is looked up by stability value, so the value must be a valid
            // index into ColorCellBackStabilitys. This includes 0, which has a blank number.
            c.BackColor = AppConst.ColorCellBackStabilitys[st.Stability];
            SheetW.Cells[rowNo, 6].Value = PmStone.SizeW.ToSpread(st.SizeW);
            SheetW.Cells[rowNo, 7].Value = PmStone.SizeW.ToSpread(st.SizeH);
            SheetW.Cells[rowNo, 8].Value = PmStone.SizeW.ToSpread(st.SizeD);
            SheetW.Cells[rowNo, 9].Value = PmStone.Weight.ToSpread(st.Weight);
            SheetW.Cells[rowNo, W標高].Value = PmStone.Elevation.ToSpread(st.Elevation);
            SheetW.Cells[rowNo, W底面角度].Value = PmStone.BottomSlope.ToSpread(st.BottomSlope);

            // The rope name can be focused and selected but not typed into. It changes only
            // through the picker button in the next column.
            c = SheetW.Cells[rowNo, Wワイヤ];
            c.Value = rope.WireropeName;
            c.CanFocus = true;
            UiUtil.SetCellStat(c, EcellStat.Selectonly);

            c = SheetW.Cells[rowNo, Wワイヤ選択];
            UiUtil.SetCellIcon(c, btn, EsupportIcon.List);

            // Breaking load, design tension and allowable tension are model results. They are
            // shown locked but focusable, so they can be copied.
            c = SheetW.Cells[rowNo, W破断荷重];
            c.Value = PmWireA.Tb.ToSpread(rope.Tb);
            UiUtil.SetCellStat(c, EcellStat.LockFocus);

            c = SheetW.Cells[rowNo, W本数];
            // The rope count is the row's one editable rope value, read back in getWireRow.
            c.Value = WireropeNumber.ToSpread(rope.WireropeNumber);
            UiUtil.SetCellStat(c, EcellStat.Input);

            c = SheetW.Cells[rowNo, W設計張力];
            c.Value = T.ToSpread(rope.T);
            UiUtil.SetCellStat(c, EcellStat.LockFocus);

            c = SheetW.Cells[rowNo, W許容張力];
            c.Value = T.ToSpread(rope.Tlimit);
            UiUtil.SetCellStat(c, EcellStat.LockFocus);

            // Writes the rope check result into the judgement cell through UiUtil.SetCellJudge.
            UiUtil.SetCellJudge(SheetW.Cells[rowNo, W判定], rope.結果_ワイヤロープ照査);

            // The three estimate columns show the rock record's rope lengths and vertical rope
            // count, all editable.
            var rock = m_wire.Rocks.GetRockByStoneId(id);

            c = SheetW.Cells[rowNo, W横ロープ長];
            c.Value = RopeLength.ToSpread(rock.RopeLengthH);

            c = SheetW.Cells[rowNo, W縦ロープ長];
            c.Value = RopeLength.ToSpread(rock.RopeLengthV);

            c = SheetW.Cells[rowNo, W縦ロープ数];
            c.Value = WireropeNumber.ToSpread(rock.RopeNumberV);
        }

        /// <summary>
        /// 岩石ヘッダを定義
        /// </summary>
        /// <param name="sheet"></param>
        private void makeStonesHeader(SheetView sheet) {
            // Two header rows. Single titles span both rows, while measured columns put the unit
            // in the second row.
            sheet.ColumnHeader.Rows.Count = 2;

            int columnNo = 0;
            sheet.ColumnHeader.Columns[columnNo].Width = 35;
            sheet.ColumnHeader.Cells[0, columnNo].Value = "行";
            sheet.ColumnHeader.Cells[0, columnNo].RowSpan = 2;
            sheet.ColumnHeader.Cells[0, columnNo].Font = AppConst.SpreadHeaderFontSmall;

            // The row-number and stone-number columns allow auto-sort. That is why setWireRow and
            // getWireRow locate records through the ID in column 1, not by row position.
            sheet.Columns[columnNo].CellType = new NumberCellType() { MinimumValue = 1, DecimalPlaces = 0 };
            sheet.Columns[columnNo].AllowAutoSort = true;

            //------------------------------------------------------------------
            columnNo = 1;
            sheet.ColumnHeader.Columns[columnNo].Width = 35;
            sheet.ColumnHeader.Cells[0, columnNo].Value = "岩塊ID";
            sheet.ColumnHeader.Cells[0, columnNo].RowSpan = 2;

            sheet.Columns[columnNo].CellType = new NumberCellType() { MinimumValue = 0, DecimalPlaces = 0 };
            // The ID column is shown only when AppConst.FlgDebug is set. Otherwise it is a hidden
            // key column.
            sheet.Columns[columnNo].Visible = AppConst.FlgDebug;
            UiUtil.SetCellStat(sheet.Columns[columnNo], EcellStat.Lock);

            //------------------------------------------------------------------
            columnNo = 2;
            sheet.ColumnHeader.Columns[columnNo].Width = AppConst.StoneNoColumnWidth;
            sheet.ColumnHeader.Cells[0, columnNo].Value = "岩塊番号";
            sheet.ColumnHeader.Cells[0, columnNo].RowSpan = 2;

            sheet.Columns[columnNo].CellType = new TextCellType();
            sheet.Columns[columnNo].AllowAutoSort = true;
            UiUtil.SetCellStat(sheet.Columns[columnNo], EcellStat.LockFocus);

            //------------------------------------------------------------------
            columnNo = 3;
            sheet.ColumnHeader.Columns[columnNo].Width = 40;
            sheet.ColumnHeader.Cells[0, columnNo].Value = "形態";
            sheet.ColumnHeader.Cells[0, columnNo].HorizontalAlignment = CellHorizontalAlignment.General;
            sheet.ColumnHeader.Cells[0, columnNo].RowSpan = 2;

            sheet.Columns[columnNo].CellType = new TextCellType();
            sheet.Columns[columnNo].HorizontalAlignment = CellHorizontalAlignment.Center;
            sheet.Columns[columnNo].AllowAutoFilter = true;
            UiUtil.SetCellStat(sheet.Columns[columnNo], EcellStat.LockFocus);

            //------------------------------------------------------------------
            columnNo = 4;
            sheet.ColumnHeader.Columns[columnNo].Width = 35;
            sheet.ColumnHeader.Cells[0, columnNo].Value = "安定度";
            sheet.ColumnHeader.Cells[0, columnNo].RowSpan = 2;
            // The stability title spans column 4 and the narrow colour swatch column 5.
            sheet.ColumnHeader.Cells[0, columnNo].ColumnSpan = 2;
            sheet.ColumnHeader.Cells[0, columnNo].Font = AppConst.SpreadHeaderFontSmall;

            sheet.Columns[columnNo].CellType = new NumberCellType() {
                MinimumValue = PmStone.Stability.Min,
                MaximumValue = PmStone.Stability.Max,
                DecimalPlaces = 0
            };
            sheet.Columns[columnNo].HorizontalAlignment = CellHorizontalAlignment.Center;
            sheet.Columns[columnNo].AllowAutoFilter = true;
            UiUtil.SetCellStat(sheet.Columns[columnNo], EcellStat.LockFocus);

            //------------------------------------------------------------------
            columnNo = 5;
            sheet.ColumnHeader.Columns[columnNo].Width = 15;
            sheet.ColumnHeader.Columns[columnNo].Locked = true;

            //------------------------------------------------------------------
            columnNo = 6;
            sheet.ColumnHeader.Columns[columnNo].Width = 40;
            sheet.ColumnHeader.Cells[0, columnNo].Value = "幅";
            sheet.ColumnHeader.Cells[1, columnNo].Value = "(m)";

            UiUtil.SetColumnRange(sheet.Columns[columnNo], PmStone.SizeW);
            UiUtil.SetCellStat(sheet.Columns[columnNo], EcellStat.LockFocus);

            //------------------------------------------------------------------
            columnNo = 7;
            sheet.ColumnHeader.Columns[columnNo].Width = 40;
            sheet.ColumnHeader.Cells[0, columnNo].Value = "高さ";
            sheet.ColumnHeader.Cells[1, columnNo].Value = "(m)";

            UiUtil.SetColumnRange(sheet.Columns[columnNo], PmStone.SizeH);
            UiUtil.SetCellStat(sheet.Columns[columnNo], EcellStat.LockFocus);

            //------------------------------------------------------------------
            columnNo = 8;
            sheet.ColumnHeader.Columns[columnNo].Width = 40;
            sheet.ColumnHeader.Cells[0, columnNo].Value = "奥行";
            sheet.ColumnHeader.Cells[1, columnNo].Value = "(m)";

            UiUtil.SetColumnRange(sheet.Columns[columnNo], PmStone.SizeD);
            UiUtil.SetCellStat(sheet.Columns[columnNo], EcellStat.LockFocus);
            //------------------------------------------------------------------
            columnNo = 9;
            sheet.ColumnHeader.Columns[columnNo].Width = 70;
            sheet.ColumnHeader.Cells[0, columnNo].Value = "重量";
            sheet.ColumnHeader.Cells[1, columnNo].Value = "(kN)";

            sheet.Columns[columnNo].CellType = new NumberCellType() {
                MinimumValue = PmStone.Weight.Min,
                MaximumValue = PmStone.Weight.Max,
                DecimalPlaces = PmStone.Weight.Under
            };
            sheet.Columns[columnNo].AllowAutoSort = true;
            UiUtil.SetCellStat(sheet.Columns[columnNo], EcellStat.LockFocus);

            //------------------------------------------------------------------
            columnNo = W標高;
            sheet.ColumnHeader.Columns[columnNo].Width = 75;
            sheet.ColumnHeader.Cells[0, columnNo].Value = "標高";
            sheet.ColumnHeader.Cells[1, columnNo].Value = "(m)";

            sheet.Columns[columnNo].CellType = new NumberCellType() {
                MinimumValue = PmStone.Elevation.Min,
                MaximumValue = PmStone.Elevation.Max,
                DecimalPlaces = PmStone.Elevation.Under
            };
            sheet.Columns[columnNo].AllowAutoSort = true;
            UiUtil.SetCellStat(sheet.Columns[columnNo], EcellStat.LockFocus);

            //------------------------------------------------------------------
            columnNo = W底面角度;
            sheet.ColumnHeader.Columns[columnNo].Width = 53;
            sheet.ColumnHeader.Cells[0, columnNo].Value = "底面角度";
            sheet.ColumnHeader.Cells[0, columnNo].Font = AppConst.SpreadHeaderFontVerySmall;
            sheet.ColumnHeader.Cells[1, columnNo].Value = "(°)";

            sheet.Columns[columnNo].CellType = new NumberCellType() {
                MinimumValue = PmStone.BottomSlope.Min,
                MaximumValue = PmStone.BottomSlope.Max,
                DecimalPlaces = PmStone.BottomSlope.Under
            };
            UiUtil.SetCellStat(sheet.Columns[columnNo], EcellStat.LockFocus);


            //------------------------------------------------------------------
            columnNo = Wワイヤ;
            sheet.ColumnHeader.Columns[columnNo].Width = 129;
            sheet.ColumnHeader.Cells[0, columnNo].Value = "ワイヤロープ";
            sheet.ColumnHeader.Cells[0, columnNo].RowSpan = 2;
            // The rope title spans the name column and the 23-pixel picker button column.
            sheet.ColumnHeader.Cells[0, columnNo].ColumnSpan = 2;

            sheet.Columns[columnNo].CellType = new TextCellType();

            //------------------------------------------------------------------
            columnNo = Wワイヤ選択;
            sheet.ColumnHeader.Columns[columnNo].Width = 23;

            //------------------------------------------------------------------
            columnNo = W破断荷重;
            sheet.ColumnHeader.Columns[columnNo].Width = 60;
            sheet.ColumnHeader.Cells[0, columnNo].Font = AppConst.SpreadHeaderFontSmall;
            sheet.ColumnHeader.Cells[0, columnNo].Value = "破断荷重";
            sheet.ColumnHeader.Cells[1, columnNo].Value = "(kN)";

            sheet.Columns[columnNo].CellType = new NumberCellType() {
                MinimumValue = PmWirerope.BreakingLoad.Min,
                MaximumValue = PmWirerope.BreakingLoad.Max,
                DecimalPlaces = PmWirerope.BreakingLoad.Under
            };

            //------------------------------------------------------------------
            columnNo = W本数;
            sheet.ColumnHeader.Columns[columnNo].Width = 45;
            sheet.ColumnHeader.Cells[0, columnNo].Value = "本数";
            sheet.ColumnHeader.Cells[1, columnNo].Value = "(本)";

            // The rope count is a whole number kept within WireropeNumber.Min and Max, with spin
            // buttons.
            sheet.Columns[columnNo].CellType = new NumberCellType() {
                MinimumValue = (double)WireropeNumber.Min,
                MaximumValue = (double)WireropeNumber.Max,
                DecimalPlaces = 0,
                SpinButton = true
            };

            //------------------------------------------------------------------
            columnNo = W設計張力;
            sheet.ColumnHeader.Columns[columnNo].Width = 60;
            sheet.ColumnHeader.Cells[0, columnNo].Font = AppConst.SpreadHeaderFontSmall;
            sheet.ColumnHeader.Cells[0, columnNo].Value = "設計張力";
            sheet.ColumnHeader.Cells[1, columnNo].Value = "(kN)";
            UiUtil.SetColumnRange(sheet.Columns[columnNo], T);

            //------------------------------------------------------------------
            columnNo = W許容張力;
            sheet.ColumnHeader.Columns[columnNo].Width = 60;
            sheet.ColumnHeader.Cells[0, columnNo].Font = AppConst.SpreadHeaderFontSmall;
            sheet.ColumnHeader.Cells[0, columnNo].Value = "許容張力";
            sheet.ColumnHeader.Cells[1, columnNo].Value = "(kN)";
            UiUtil.SetColumnRange(sheet.Columns[columnNo], T);

            //------------------------------------------------------------------
            columnNo = W判定;
            sheet.ColumnHeader.Columns[columnNo].Width = 40;
            sheet.ColumnHeader.Cells[0, columnNo].Value = "判定";
            sheet.ColumnHeader.Cells[0, columnNo].RowSpan = 2;

            sheet.Columns[columnNo].CellType = new TextCellType();
            sheet.Columns[columnNo].HorizontalAlignment = CellHorizontalAlignment.Center;
            sheet.Columns[columnNo].AllowAutoFilter = true;
            UiUtil.SetCellStat(sheet.Columns[columnNo], EcellStat.LockFocus);

            //------------------------------------------------------------------
            columnNo = W横ロープ長;
            sheet.ColumnHeader.Columns[columnNo].Width = 80;
            sheet.ColumnHeader.Cells[0, columnNo].Value = "積算用設定";
            // The estimate title spans the three columns from horizontal rope length to vertical
            // rope count. The second header row names each of them.
            sheet.ColumnHeader.Cells[0, columnNo].ColumnSpan = 3;
            sheet.ColumnHeader.Cells[1, columnNo].Value = "横ロープ長(m)";
            sheet.ColumnHeader.Cells[1, columnNo].Font = AppConst.SpreadHeaderFontVerySmall;

            UiUtil.SetColumnRange(sheet.Columns[columnNo], PmWireA.RopeLength);
            UiUtil.SetCellStat(sheet.Columns[columnNo], EcellStat.Input);

            //------------------------------------------------------------------
            columnNo = W縦ロープ長;
            sheet.ColumnHeader.Columns[columnNo].Width = 80;
            sheet.ColumnHeader.Cells[1, columnNo].Value = "縦ロープ長(m)";
            sheet.ColumnHeader.Cells[1, columnNo].Font = AppConst.SpreadHeaderFontVerySmall;

            UiUtil.SetColumnRange(sheet.Columns[columnNo], PmWireA.RopeLength);
            UiUtil.SetCellStat(sheet.Columns[columnNo], EcellStat.Input);

            //------------------------------------------------------------------
            columnNo = W縦ロープ数;
            sheet.ColumnHeader.Columns[columnNo].Width = 90;
            sheet.ColumnHeader.Cells[1, columnNo].Value = "縦ロープ本数(本)";
            sheet.ColumnHeader.Cells[1, columnNo].Font = AppConst.SpreadHeaderFontVerySmall;

            sheet.Columns[columnNo].CellType = new NumberCellType() {
                MinimumValue = (double)WireropeNumber.Min,
                MaximumValue = (double)WireropeNumber.Max,
                DecimalPlaces = 0,
                SpinButton = true
            };
            UiUtil.SetCellStat(sheet.Columns[columnNo], EcellStat.Input);

            // Posture, stability and its swatch, and elevation are hidden. setWireRow still writes
            // them.
            sheet.Columns[3].Visible = false;
            sheet.Columns[4].Visible = false;
            sheet.Columns[5].Visible = false;
            sheet.Columns[W標高].Visible = false;
        }

        /// <summary>
        /// 検討条件を画面に表示
        /// </summary>
        /// <param name="sheet"></param>
        private void setCondition(SheetView sheet) {
            if (m_wire == null) {
                return;
            }
            // Each value goes through its parameter's ToSpread conversion before display.
            sheet.Cells[CRワイヤ取付角度, C値].Value = Thita.ToSpread(m_wire.Thita);
            sheet.Cells[CRワイヤ水平震度, C値].Value = PmWireA.kh.ToSpread(m_wire.kh);

            sheet.Cells[CRFlg摩擦, C値].Value = m_wire.Flg地山岩塊摩擦考慮;
            sheet.Cells[CR摩擦係数, C値].Value = m_wire.MuWire;
            // μ can be edited only while friction is considered. Otherwise it stays visible but
            // locked.
            UiUtil.SetCellStat(sheet.Cells[CR摩擦係数, C値], m_wire.Flg地山岩塊摩擦考慮 ? EcellStat.Input : EcellStat.LockFocus);
        }

        /// <summary>
        /// 検討条件をデータに反映
        /// </summary>
        /// <param name="sheet"></param>
        private void getCondition(SheetView sheet) {
            if (m_wire == null) {
                return;
            }
            m_wire.Thita = Thita.FromSpread(sheet.Cells[CRワイヤ取付角度, C値].Value);
            m_wire.kh = PmWireA.kh.FromSpread(sheet.Cells[CRワイヤ水平震度, C値].Value);

            // The flag is read only when the cell really holds a bool. An empty cell, for example
            // after Delete, leaves the model flag unchanged.
            if (UiUtil.CheckCellIsBool(sheet.Cells[CRFlg摩擦, C値])) {
                m_wire.Flg地山岩塊摩擦考慮 = (bool)sheet.Cells[CRFlg摩擦, C値].Value;
            }
            // μ is read back whether or not friction is considered.
            m_wire.MuWire = MuWire.FromSpread(sheet.Cells[CR摩擦係数, C値].Value);
        }

        /// <summary>
        /// 検討条件ヘッダを定義
        /// </summary>
        /// <param name="sheet"></param>
        private void makeConditionHeader(SheetView sheet) {
            // 項目 spans both the main-item and sub-item columns of the header.
            int columnNo = C大項目;
            sheet.ColumnHeader.Columns[columnNo].Width = 100;
            sheet.ColumnHeader.Cells[0, columnNo].Value = "項目";
            sheet.ColumnHeader.Cells[0, columnNo].ColumnSpan = 2;
            sheet.Columns[columnNo].CellType = new TextCellType();

            columnNo = C小項目;
            sheet.ColumnHeader.Columns[columnNo].Width = 170;
            sheet.Columns[columnNo].CellType = new TextCellType();

            columnNo = C記号;
            sheet.ColumnHeader.Columns[columnNo].Width = 60;
            sheet.ColumnHeader.Cells[0, columnNo].Value = "記号";
            sheet.Columns[columnNo].CellType = new TextCellType();
            sheet.Columns[columnNo].HorizontalAlignment = CellHorizontalAlignment.Center;

            columnNo = C単位;
            sheet.ColumnHeader.Columns[columnNo].Width = 70;
            sheet.ColumnHeader.Cells[0, columnNo].Value = "単位";
            sheet.Columns[columnNo].CellType = new TextCellType();
            sheet.Columns[columnNo].HorizontalAlignment = CellHorizontalAlignment.Center;

            columnNo = C値;
            sheet.ColumnHeader.Columns[columnNo].Width = 60;
            sheet.ColumnHeader.Cells[0, columnNo].Value = "値";

            columnNo = C操作;
            sheet.ColumnHeader.Columns[columnNo].Width = 23;
            sheet.ColumnHeader.Cells[0, columnNo].Value = "";
            sheet.ColumnHeader.Cells[0, columnNo].HorizontalAlignment = CellHorizontalAlignment.Center;
            sheet.Columns[columnNo].CellType = new TextCellType();
            // The operation column carries no control on this sheet and is marked as unused.
            UiUtil.SetCellStat(sheet.Columns[columnNo], EcellStat.Disuse);

            //--------------------------------------------------------
            var row0 = CRワイヤ取付角度;
            // The ワイヤロープ label spans rows 0 and 1 (angle and seismic coefficient). Label cells are
            // locked but focusable.
            UiUtil.SetCellStatLockFocus(sheet.Cells[row0, C大項目], "ワイヤロープ");
            sheet.Cells[row0, C大項目].RowSpan = 2;
            UiUtil.SetCellStatLockFocus(sheet.Cells[row0, C小項目], "取付角度");
            UiUtil.SetCellStatLockFocus(sheet.Cells[row0, C記号], "θ");
            UiUtil.SetCellStatLockFocus(sheet.Cells[row0, C単位], "°");
            var cp0 = sheet.Cells[row0, C値];
            UiUtil.SetCellStat(cp0, EcellStat.Input);
            UiUtil.SetCellRange(cp0, PmWireA.Thita);

            row0 = CRワイヤ水平震度;
            UiUtil.SetCellStatLockFocus(sheet.Cells[row0, C小項目], "設計水平震度");
            UiUtil.SetCellStatLockFocus(sheet.Cells[row0, C記号], "kh");
            UiUtil.SetCellStatLockFocus(sheet.Cells[row0, C単位], null);
            var cp1 = sheet.Cells[row0, C値];
            UiUtil.SetCellStat(cp1, EcellStat.Input);
            UiUtil.SetCellRange(cp1, PmWireA.kh);

            // The 摩擦 label spans rows 2 and 3. The flag's description spans three columns,
            // sub-item through unit, because the flag has no symbol or unit.
            row0 = CRFlg摩擦;
            UiUtil.SetCellStatLockFocus(sheet.Cells[row0, C大項目], "摩擦");
            sheet.Cells[row0, C大項目].RowSpan = 2;
            UiUtil.SetCellStatLockFocus(sheet.Cells[row0, C小項目], "地山と岩塊の摩擦係数を考慮");
            sheet.Cells[row0, C小項目].ColumnSpan = 3;
            var cp2 = sheet.Cells[row0, C値];
            UiUtil.SetCellStat(cp2, EcellStat.Input);
            // A checkbox cell. Clicks reach fpSpreadC_ButtonClicked, which flips the model flag.
            cp2.CellType = new CheckBoxCellType();
            cp2.HorizontalAlignment = CellHorizontalAlignment.Center;

            row0 = CR摩擦係数;
            UiUtil.SetCellStatLockFocus(sheet.Cells[row0, C小項目], "摩擦係数");
            UiUtil.SetCellStatLockFocus(sheet.Cells[row0, C記号], "μ");
            UiUtil.SetCellStatLockFocus(sheet.Cells[row0, C単位], "");
            var cp3 = sheet.Cells[row0, C値];
            UiUtil.SetCellStat(cp3, EcellStat.Input);
            UiUtil.SetCellRange(cp3, PmWireA.MuWire);
        }

        /// <summary>
        /// 対象巨石選択時処理
        /// </summary>
        private void DispSelectNo() {
            if (m_wire == null) {
                return;
            }
            // Highlights the row-number cell of the selected stone and resets all other rows to
            // the selectable colour.
            for (int rowNo = 0; rowNo < SheetW.Rows.Count; rowNo++) {
                var stoneId = (int)SheetW.Cells[rowNo, 1].Value;
                SheetW.Cells[rowNo, 0].BackColor = stoneId == m_wire.UiSelectedStoneId ? AppConst.ColorCellBackSelect : AppConst.ColorCellBackSelectable;
            }
            // The report button shows the selected stone's number and is disabled when no project
            // stone matches the selected ID.
            var st = Project.Stones.GetById(m_wire.UiSelectedStoneId);
            if (st != null) {
                btnWord.Text = "　　計算詳細[" + st.StoneNo + "]";
                btnWord.Enabled = true;
            }
            else {
                btnWord.Text = "　　計算詳細[---]";
                btnWord.Enabled = false;
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing) {
            // Disposes the designer's component container, then the base form.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: creates both spreads from resources, positions controls on an 800×450
        /// client and hooks every handler above. The constructor afterwards resizes fpSpreadC and
        /// fpSpreadW.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PgWireARope));
            fpSpreadC = new FpSpread(LegacyBehaviors.None, resources.GetObject("resource1"));
            fpSpreadC_Sheet1 = fpSpreadC.GetSheet(0);
            label1 = new Label();
            pictureBox1 = new PictureBox();
            label2 = new Label();
            fpSpreadW = new FpSpread(LegacyBehaviors.None, resources.GetObject("resource2"));
            fpSpreadW_Sheet1 = fpSpreadW.GetSheet(0);
            btnWord = new Button();
            btnAuto = new Button();
            labelHelp = new Label();
            btnWireA = new Button();
            ((ISupportInitialize)fpSpreadC).BeginInit();
            ((ISupportInitialize)pictureBox1).BeginInit();
            ((ISupportInitialize)fpSpreadW).BeginInit();
            SuspendLayout();
            //
            // fpSpreadC
            //
            fpSpreadC.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
            fpSpreadC.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            fpSpreadC.Location = new System.Drawing.Point(12, 31);
            fpSpreadC.Name = "fpSpreadC";
            fpSpreadC.Size = new System.Drawing.Size(485, 127);
            fpSpreadC.TabIndex = 0;
            fpSpreadC.ClipboardPasting += fpSpreadC_ClipboardPasting;
            fpSpreadC.ClipboardPasted += fpSpreadC_ClipboardPasted;
            fpSpreadC.Change += fpSpreadC_Change;
            fpSpreadC.ButtonClicked += fpSpreadC_ButtonClicked;
            fpSpreadC.Enter += fpSpreadC_Enter;
            fpSpreadC.KeyDown += fpSpreadC_KeyDown;
            fpSpreadC.Leave += fpSpreadC_Leave;
            //
            // label1
            //
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("メイリオ", 12.75F);
            label1.ForeColor = System.Drawing.Color.Blue;
            label1.Location = new System.Drawing.Point(0, 3);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(148, 25);
            label1.TabIndex = 4;
            label1.Text = "ワイヤロープ検討";
            //
            // pictureBox1
            //
            pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            pictureBox1.Image = (System.Drawing.Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new System.Drawing.Point(523, 31);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(214, 100);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 5;
            pictureBox1.TabStop = false;
            //
            // label2
            //
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(523, 13);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(109, 15);
            label2.TabIndex = 6;
            label2.Text = "ワイヤロープ取付角度";
            //
            // fpSpreadW
            //
            fpSpreadW.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
            fpSpreadW.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            fpSpreadW.Location = new System.Drawing.Point(12, 164);
            fpSpreadW.Name = "fpSpreadW";
            fpSpreadW.Size = new System.Drawing.Size(776, 100);
            fpSpreadW.TabIndex = 7;
            fpSpreadW.ClipboardPasting += fpSpreadW_ClipboardPasting;
            fpSpreadW.ClipboardPasted += fpSpreadW_ClipboardPasted;
            fpSpreadW.Change += fpSpreadW_Change;
            fpSpreadW.EnterCell += fpSpreadW_EnterCell;
            fpSpreadW.ButtonClicked += fpSpreadW_ButtonClicked;
            fpSpreadW.Enter += fpSpreadW_Enter;
            fpSpreadW.Leave += fpSpreadW_Leave;
            //
            // btnWord
            //
            btnWord.BackColor = System.Drawing.SystemColors.Control;
            btnWord.FlatStyle = FlatStyle.Flat;
            btnWord.Image = (System.Drawing.Image)resources.GetObject("btnWord.Image");
            btnWord.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnWord.Location = new System.Drawing.Point(648, 137);
            btnWord.Name = "btnWord";
            btnWord.Size = new System.Drawing.Size(140, 25);
            btnWord.TabIndex = 8;
            btnWord.Text = "　　計算詳細";
            btnWord.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnWord.UseVisualStyleBackColor = false;
            btnWord.Click += btnWord_Click;
            //
            // btnAuto
            //
            btnAuto.BackColor = System.Drawing.SystemColors.Control;
            btnAuto.FlatStyle = FlatStyle.Flat;
            btnAuto.Image = (System.Drawing.Image)resources.GetObject("btnAuto.Image");
            btnAuto.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnAuto.Location = new System.Drawing.Point(546, 137);
            btnAuto.Name = "btnAuto";
            btnAuto.Size = new System.Drawing.Size(96, 25);
            btnAuto.TabIndex = 22;
            btnAuto.Text = "自動設定...";
            btnAuto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnAuto.UseVisualStyleBackColor = false;
            btnAuto.Click += btnAuto_Click;
            //
            // labelHelp
            //
            labelHelp.AutoSize = true;
            labelHelp.BackColor = System.Drawing.Color.Maroon;
            labelHelp.Font = new System.Drawing.Font("メイリオ", 9F);
            labelHelp.ForeColor = System.Drawing.Color.White;
            labelHelp.Location = new System.Drawing.Point(185, 7);
            labelHelp.Name = "labelHelp";
            labelHelp.Size = new System.Drawing.Size(332, 18);
            labelHelp.TabIndex = 23;
            labelHelp.Text = "岩塊毎にワイヤロープの種類と横ロープの本数を指定します";
            //
            // btnWireA
            //
            btnWireA.BackColor = System.Drawing.Color.Transparent;
            btnWireA.FlatAppearance.BorderSize = 0;
            btnWireA.Image = (System.Drawing.Image)resources.GetObject("btnWireA.Image");
            btnWireA.Location = new System.Drawing.Point(154, 3);
            btnWireA.Name = "btnWireA";
            btnWireA.Size = new System.Drawing.Size(25, 25);
            btnWireA.TabIndex = 24;
            btnWireA.UseVisualStyleBackColor = false;
            btnWireA.Click += btnWireA_Click;
            //
            // PgWireARope
            //
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            ClientSize = new System.Drawing.Size(800, 450);
            ControlBox = false;
            Controls.Add(btnWireA);
            Controls.Add(labelHelp);
            Controls.Add(btnAuto);
            Controls.Add(btnWord);
            Controls.Add(fpSpreadW);
            Controls.Add(label2);
            Controls.Add(pictureBox1);
            Controls.Add(label1);
            Controls.Add(fpSpreadC);
            Name = "PgWireARope";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "PgWireARope";
            Shown += PgWireARope_Shown;
            Resize += PgWireARope_Resize;
            ((ISupportInitialize)fpSpreadC).EndInit();
            ((ISupportInitialize)pictureBox1).EndInit();
            ((ISupportInitialize)fpSpreadW).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
