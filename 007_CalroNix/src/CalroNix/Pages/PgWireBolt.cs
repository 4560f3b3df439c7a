/*
 * Shows one grid row per stone id of the active ModelWireR counter and lets the user edit bolt
 * inputs (the 直径 name, 削孔径 and 極限周面抵抗), which are stored on the OneWire found by that row's stone
 * id. The constructor builds the two-row header and one pair of button cell types per stone index.
 * Rows are filled by setBolt/setBoltRow, which write the stone id into the B岩塊ID column the first
 * time a row is seen; later passes read the id back from that cell. Cell edits, pastes, the delete
 * key and the picker dialogs all lead to a redraw through DataToUi; edits, pastes and deletes
 * first run UiToData to copy cells into the OneWire objects, while the pickers write straight to
 * the OneWire. Entering a cell stores that row's stone as UiSelectedStoneId, which drives the row
 * highlight and the label of the report button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using ElroRex;
using ElroRex.CtWireR;
using ElroRex.Parts;
using CalroNix.Forms;
using BraleLio;

namespace CalroNix.Pages
{
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public class PgWireBolt : WeifenLuo.WinFormsUI.Docking.DockContent, IPage
    {
        #region 列番号定義

        /// <summary>
        /// Column indexes of the sheet. Header cells use ColumnSpan across neighbours (B安定度 with
        /// B安定度色, B直径 with B直径選択, B極限周面抵抗 with B極限周面地盤), so each pair must stay adjacent and in
        /// this order.
        /// </summary>
        const int B行 = 0;
        const int B岩塊ID = 1;
        const int B岩塊番号 = 2;
        const int B形態 = 3;
        const int B安定度 = 4;
        const int B安定度色 = 5;
        const int B重量 = 6;
        const int B標高 = 7;
        const int B底面角度 = 8;
        const int B直径 = 9;
        const int B直径選択 = 10;
        const int B削孔径 = 11;
        const int B極限周面抵抗 = 12;
        const int B極限周面地盤 = 13;
        const int B引張力 = 14;
        const int B許容引張力 = 15;
        const int B判定 = 16;
        /// <summary>
        /// Column count, set as SheetB.ColumnCount in the constructor; it must stay one more than
        /// the highest index above, or the last column is not created.
        /// </summary>
        const int B列数 = 17;

        #endregion

        #region プロパティ

        public Project Project { get; set; } = null!;
        public FmMain MainForm { get; set; } = null!;
        /// <summary>
        /// Set only when Project.ActiveCounter is a ModelWireR; the event handlers and fill methods
        /// return early while it is null.
        /// </summary>
        private ModelWireR? m_wire { get; set; }

        /// <summary>
        /// Becomes true only at the end of the constructor; until then PgWireBolt_Resize returns
        /// without touching SpreadB or btnWord.
        /// </summary>
        private bool m_initFlg = false;
        /// <summary>
        /// One button cell type per stone, indexed by StoneIds.IdToIndex(id) rather than by row
        /// number, so a stone keeps its own buttons after the rows are sorted. Both arrays are
        /// sized to StoneIds.Length in the constructor.
        /// </summary>
        private FarPoint.Win.Spread.CellType.ButtonCellType[] m_btnDia = Array.Empty<FarPoint.Win.Spread.CellType.ButtonCellType>();
        private FarPoint.Win.Spread.CellType.ButtonCellType[] m_btnSelSoil = Array.Empty<FarPoint.Win.Spread.CellType.ButtonCellType>();

        /// <summary>
        /// Alias of the designer grid fpSpreadBolt; SheetB is its active sheet, captured after
        /// UiUtil.InitSpread runs.
        /// </summary>
        public FarPoint.Win.Spread.FpSpread SpreadB { get; set; }
        private FarPoint.Win.Spread.SheetView SheetB { get; set; }

        #endregion

        #region コントロール

        private System.ComponentModel.IContainer? components = null;
        private System.Windows.Forms.Label label1 = null!;
        private FarPoint.Win.Spread.FpSpread fpSpreadBolt = null!;
        private FarPoint.Win.Spread.SheetView fpSpreadBolt_Sheet1 = null!;
        private System.Windows.Forms.Button btnWord = null!;
        private System.Windows.Forms.Label labelHelp = null!;

        #endregion

        #region 初期化

        /// <summary>
        /// InitializeComponent must run first because it creates fpSpreadBolt, which SpreadB then
        /// points to. When the active counter is some other type, the constructor returns before
        /// the sheet is set up, leaving m_initFlg false so later resizes do nothing.
        /// </summary>
        public PgWireBolt(Project prj, FmMain frm)
        {
            InitializeComponent();
            this.Project = prj;
            this.MainForm = frm;

            // Wire法
            if (Project.ActiveCounter is not null)
            {
                var ct = Project.ActiveCounter;
                if (ct is not ModelWireR)
                    return;

                m_wire = (ModelWireR)ct;
            }

            // ボルト
            SpreadB = this.fpSpreadBolt;
            UiUtil.InitSpread(SpreadB);
            SheetB = SpreadB.ActiveSheet;
            SheetB.ColumnCount = B列数;

            // Spread設定
            SpreadB.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;    // 水平スクロールを変数
            // Fixed grid width; in PgWireBolt_Resize only the height follows the window, and the
            // report button is aligned to this right edge.
            SpreadB.Width = 833;                    // Spread幅を変更
            // Lets the user paste cell ranges; fpSpreadBolt_ClipboardPasted then copies the pasted
            // values into the model.
            SpreadB.AutoClipboard = true;           // ペースト可能にする

            // Sheetの設定
            SheetB.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Range;   // 線形選択に変更

            // シートの作成
            makeHeader(SheetB);

            // ボタン
            m_btnDia = new ButtonCellType[m_wire.StoneIds.Length];
            m_btnSelSoil = new ButtonCellType[m_wire.StoneIds.Length];
            for (int i = 0; i < m_wire.StoneIds.Length; i++)
            {
                m_btnDia[i] = new ButtonCellType();
                m_btnSelSoil[i] = new ButtonCellType();
            }

            // Set last, after the buttons exist, so Resize only runs on a fully built page.
            m_initFlg = true;
        }

        /// <summary>
        /// Sizes the grid to the window before painting the selection highlight and the report
        /// button label for UiSelectedStoneId.
        /// </summary>
        private void PgWireBolt_Shown(object sender, EventArgs e)
        {
            PgWireBolt_Resize(sender, e);
            DispSelectNo();
        }

        private void PgWireBolt_Resize(object? sender, EventArgs e)
        {
            if (!m_initFlg) return;
            if (this.ClientSize.Width <= 0) return;

            // The grid fills the height below its top edge, minus the bottom margin. With the
            // designer values (client height 450, grid top 43) the height is 407 minus
            // AppConst.UiSpaceBottom.
            SpreadB.Height = this.ClientSize.Height - SpreadB.Top - AppConst.UiSpaceBottom;
            btnWord.Left = SpreadB.Right - btnWord.Width;
        }

        #endregion

        //--------------------------------------------------------

        private void fpSpreadBolt_Enter(object sender, EventArgs e)
        {
            // Focus renderer is Simple while the grid has focus and None after it loses focus, so
            // the focus frame is drawn only on the active grid.
            SpreadB.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
        }

        private void fpSpreadBolt_Leave(object sender, EventArgs e)
        {
            SpreadB.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
        }

        private void fpSpreadBolt_ClipboardPasting(object sender, FarPoint.Win.Spread.ClipboardPastingEventArgs e)
        {
        }

        /// <summary>
        /// UiToData runs before DataToUi so the pasted values reach the OneWire objects before the
        /// redraw rewrites every cell from the model.
        /// </summary>
        private void fpSpreadBolt_ClipboardPasted(object sender, FarPoint.Win.Spread.ClipboardPastedEventArgs e)
        {
            UiToData();
            DataToUi();
        }

        private void fpSpreadBolt_EnterCell(object sender, FarPoint.Win.Spread.EnterCellEventArgs e)
        {
            if (m_wire == null) return;
            // The B岩塊ID cell holds the int written by setBoltRow, so the cast yields the stone id
            // of the entered row whatever its current sort position.
            int id = (int)SheetB.Cells[e.Row, B岩塊ID].Value;
            m_wire.UiSelectedStoneId = id;
            DispSelectNo();
        }

        private void fpSpreadBolt_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            // Same read-then-redraw order as after a paste; the redraw refreshes 引張力, 許容引張力 and 判定
            // from the OneWire after the input is stored.
            UiToData();
            DataToUi();
        }

        // 選択セルのボタンが押されたとき、直径または極限周面摩擦抵抗を設定する
        private void fpSpreadBolt_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            if (m_wire == null) return;

            int id = (int)SheetB.Cells[e.Row, B岩塊ID].Value;
            OneWire bolt = m_wire.OneWires.GetByStoneId(id);

            switch (e.Column)
            {
                // Opens FmRebarD in selection mode with the row's current 直径 name preselected
                // (empty when the cell is null); on OK the chosen name goes straight into
                // bolt.dName and the sheet is redrawn.
                case B直径選択:
                    using (var frm = new FmRebarD())
                    {
                        frm.Mode = EfmMode.選択;
                        frm.Project = Project;
                        object? val = SheetB.Cells[e.Row, B直径].Value;
                        frm.SelectedName = val == null ? string.Empty : (string)val;
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            bolt.dName = frm.SelectedName;
                            DataToUi();
                        }
                    }
                    break;

                // Opens FmTaupa in selection mode with no preselection; on OK the chosen name is
                // looked up in Project.Taupaes, and only when a match is found is its Value copied
                // into bolt.Taupa and the sheet redrawn. Cancelling or an unknown name leaves the
                // bolt unchanged.
                case B極限周面地盤:
                    int index = m_wire.StoneIds.IdToIndex(id);
                    using (var frm = new FmTaupa())
                    {
                        frm.Mode = EfmMode.選択;
                        frm.Project = Project;
                        frm.SelectedName = "";
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            Taupa? tp = Project.Taupaes.GetAtName(frm.SelectedName);
                            if (tp != null)
                            {
                                bolt.Taupa = tp.Value;
                                DataToUi();
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Builds the report for the stone in the active row, not necessarily UiSelectedStoneId. It
        /// returns quietly when the sheet is empty or the id cell converts to a null id.
        /// </summary>
        private void btnWord_Click(object sender, EventArgs e)
        {
            if (m_wire == null) return;
            if (SheetB.RowCount <= 0) return;
            int id = PmStone.Id.FromSpread(SheetB.Cells[SheetB.ActiveRow.Index, B岩塊ID].Value);
            if (Symerix.VmI.IsNull(id)) return;

            try
            {
                // The target stone is set on the model before WordWireR writes the document, so
                // the report describes this row's stone.
                m_wire.SetTargetStone(id);
                string path = MainForm.TempDir.NotLockedFilePath("ロックボルトの設計", "docx");
                // UiUtil.Show(path) is called only after this using block has disposed the Docx.
                using (var wd = new Docx(path, WordBase.ElroRexSectionProp().Build()))
                {
                    new WordWireR(wd, m_wire).〇1ロックボルトの設計();
                }
                UiUtil.Show(path);
            }
            catch (Exception ex)
            {
                // Any failure while building or opening the report is shown as a warning with the
                // exception message; nothing else is rolled back.
                MessageBox.Show(ex.Message, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        private void fpSpreadBolt_KeyDown(object sender, KeyEventArgs e)
        {
            // Only when UiUtil.DeleteKeyDown reports that it handled the key are the cleared cells
            // copied into the model and the sheet redrawn.
            if (!UiUtil.DeleteKeyDown(sender, e)) return;
            UiToData();
            DataToUi();
        }

        /// <summary>
        /// Public model-to-sheet entry point; its partner UiToData goes the other way, and each
        /// event handler calls them as a pair in the order read, then write.
        /// </summary>
        public void DataToUi()
        {
            setBolt();
        }

        public void UiToData()
        {
            getBolt();
        }

        #region 値取得処理

        /// <summary>
        /// Sets the row count to the number of stone ids before reading, so the loop visits exactly
        /// one row per stone id.
        /// </summary>
        private void getBolt()
        {
            if (m_wire == null) return;
            SheetB.RowCount = m_wire.StoneIds.Length;

            for (int i = 0; i < SheetB.Rows.Count; i++)
            {
                getBoltRow(i);
            }
        }

        /// <summary>
        /// Reads the stone id from the row's B岩塊ID cell. When that stone is no longer in
        /// Project.Stones, the row is greyed with the out-of-range colour, made unfocusable and
        /// skipped.
        /// </summary>
        private void getBoltRow(int rowNo)
        {
            int id = -2100000000;
            id = (int)SheetB.Cells[rowNo, B岩塊ID].Value;
            var row = SheetB.Rows[rowNo];
            if (Project.Stones.GetById(id) == null)
            {
                row.BackColor = AppConst.ColorCellBackOutrange;
                row.CanFocus = false;
                return;
            }

            OneWire bolt = m_wire!.OneWires.GetByStoneId(id);

            // Only the three input columns are read back; a null 直径 cell becomes an empty name,
            // and 削孔径 and 極限周面抵抗 go through their FromSpread converters. Displayed results such as
            // 引張力 are never copied into the model.
            object? val = SheetB.Cells[rowNo, B直径].Value;
            bolt.dName = (val == null) ? string.Empty : (string)val;
            bolt.D = PmWireR.D.FromSpread(SheetB.Cells[rowNo, B削孔径].Value);
            bolt.Taupa = PmTaupa.Value.FromSpread(SheetB.Cells[rowNo, B極限周面抵抗].Value);
        }

        #endregion

        #region 値設定処理

        /// <summary>データをUIに表示する</summary>

        private void setBolt()
        {
            // Same row count rule as getBolt, then each row is refreshed from its stone and
            // OneWire. The guide label follows MainForm.Setting.FlgGuideString on every redraw.
            if (m_wire == null) return;
            SheetB.RowCount = m_wire.StoneIds.Length;

            for (int i = 0; i < SheetB.Rows.Count; i++)
            {
                setBoltRow(i);
            }
            labelHelp.Visible = MainForm.Setting.FlgGuideString;
        }

        /// <summary>
        /// Highlights the B行 cell of the row whose id equals UiSelectedStoneId and gives every
        /// other row the selectable colour. The report button shows the selected stone's StoneNo
        /// and is disabled with "---" when no stone matches.
        /// </summary>
        private void DispSelectNo()
        {
            if (m_wire == null) return;
            for (int i = 0; i < SheetB.Rows.Count; i++)
            {
                int id = (int)SheetB.Cells[i, B岩塊ID].Value;
                SheetB.Cells[i, B行].BackColor = (id == m_wire.UiSelectedStoneId) ?
                    AppConst.ColorCellBackSelect : AppConst.ColorCellBackSelectable;
            }
            Stone? stone = Project.Stones.GetById(m_wire.UiSelectedStoneId);
            if (stone != null)
            {
                btnWord.Text = "　　計算詳細[" + stone.StoneNo + "]";
                btnWord.Enabled = true;
            }
            else
            {
                btnWord.Text = "　　計算詳細[---]";
                btnWord.Enabled = false;
            }
        }

        /// <summary>
        /// A null B岩塊ID cell marks a row that has never been filled. Its id is then taken from
        /// StoneIds at the same position, and bl triggers the one-time setup of the row number, id
        /// and StoneNo cells. For example, with three stones the first pass fills rows 0 to 2 with
        /// StoneIds[0] to StoneIds[2] and row numbers 1 to 3. Later passes read the id stored in
        /// the cell, so rows stay bound to their stones after sorting.
        /// </summary>
        private void setBoltRow(int rowNo)
        {
            int id = -2100000000;
            var cell = SheetB.Cells[rowNo, B岩塊ID];
            bool bl = false;
            if (cell.Value == null)
            {
                // 非表示行でも必ず計算した結果を設置するので、全行をチェックする
                id = m_wire!.StoneIds[rowNo];
                cell.Value = id;
                UiUtil.SetCellStat(cell, EcellStat.Lock);
                bl = true;
            }
            else
            {
                id = (int)cell.Value;
            }
            // A row whose stone has disappeared keeps its old values and is only greyed and made
            // unfocusable.
            var row = SheetB.Rows[rowNo];
            Stone? st = Project.Stones.GetById(id);
            if (st == null)
            {
                row.BackColor = AppConst.ColorCellBackOutrange;
                row.CanFocus = false;
                return;
            }

            OneWire bolt = m_wire!.OneWires.GetByStoneId(id);
            // The stone's index, not rowNo, selects its button cell types from m_btnDia and
            // m_btnSelSoil.
            int ist = m_wire.StoneIds.IdToIndex(id);
            var btn = m_btnDia[ist];
            var btnSel = m_btnSelSoil[ist];

            // Restores focus for rows that an earlier pass marked as out of range.
            row.CanFocus = true;

            if (bl)
            {
                cell = SheetB.Cells[rowNo, B行];
                cell.BackColor = (id == m_wire.UiSelectedStoneId) ?
                    AppConst.ColorCellBackSelect : AppConst.ColorCellBackSelectable;
                cell.Value = rowNo + 1;
                cell.Locked = true;
                UiUtil.SetCellStatLockFocus(SheetB.Cells[rowNo, B岩塊ID], st.Id);
                UiUtil.SetCellStatLockFocus(SheetB.Cells[rowNo, B岩塊番号], st.StoneNo);
            }
            SheetB.Cells[rowNo, B形態].Value = st.PostureStr;

            // A stability of 0 shows as an empty cell. The colour cell indexes
            // ColorCellBackStabilitys by Stability, so every stability value must be a valid index
            // into that array.
            SheetB.Cells[rowNo, B安定度].Value = (st.Stability == 0) ? null :
                PmStone.Stability.ToSpread(st.Stability);
            cell = SheetB.Cells[rowNo, B安定度色];
            cell.BackColor = AppConst.ColorCellBackStabilitys[st.Stability];
            SheetB.Cells[rowNo, B重量].Value = PmStone.Weight.ToSpread(st.Weight);
            SheetB.Cells[rowNo, B標高].Value = PmStone.Elevation.ToSpread(st.Elevation);
            SheetB.Cells[rowNo, B底面角度].Value = PmStone.BottomSlope.ToSpread(st.BottomSlope);

            // The 直径 cell is Selectonly, so its name is normally changed through the B直径選択 button
            // handled in fpSpreadBolt_ButtonClicked.
            cell = SheetB.Cells[rowNo, B直径];
            cell.Value = bolt.dName;
            UiUtil.SetCellStat(cell, EcellStat.Selectonly);
            cell = SheetB.Cells[rowNo, B直径選択];
            UiUtil.SetCellIcon(cell, btn, EsupportIcon.List);
            SheetB.Cells[rowNo, B削孔径].Value = PmWireR.D.ToSpread(bolt.D);
            // The B極限周面地盤 button opens the FmTaupa picker; the 極限周面抵抗 value next to it is shown
            // through PmWireR.Tb.ToSpread, even though getBoltRow reads it back with
            // PmTaupa.Value.FromSpread.
            cell = SheetB.Cells[rowNo, B極限周面地盤];
            cell.CellType = btnSel;
            UiUtil.SetCellIcon(cell, btnSel, EsupportIcon.List);
            SheetB.Cells[rowNo, B極限周面抵抗].Value = PmWireR.Tb.ToSpread(bolt.Taupa);

            // 引張力, 許容引張力 and the 判定 cell are filled from the OneWire's TR, Tpa and 結果_ロックボルト照査 on
            // each redraw; their columns are LockFocus in makeHeader.
            SheetB.Cells[rowNo, B引張力].Value = PmWireR.TR.ToSpread(bolt.TR);
            SheetB.Cells[rowNo, B許容引張力].Value = PmWireR.Tpa.ToSpread(bolt.Tpa);

            cell = SheetB.Cells[rowNo, B判定];
            UiUtil.SetCellJudge(cell, bolt.結果_ロックボルト照査);
        }

        #endregion

        #region Spread作成

        /// <summary>
        /// Builds a two-row column header. Single-label columns use RowSpan 2; unit captions such
        /// as "(kN)" sit in header row 1. Number columns take their limits and decimal places from
        /// the Pm* Min, Max and Under values, so typed values outside those ranges are refused by
        /// the cell type. Only B直径, B削孔径, B極限周面抵抗 and B極限周面地盤 are set to Input; the others are Lock
        /// or LockFocus.
        /// </summary>
        private void makeHeader(FarPoint.Win.Spread.SheetView sheet)
        {
            {
                sheet.ColumnHeader.Rows.Count = 2;

                // １行目
                int colno = B行;
                sheet.ColumnHeader.Columns[colno].Width = 35F;
                sheet.ColumnHeader.Cells[0, colno].Value = "行";
                sheet.ColumnHeader.Cells[0, colno].RowSpan = 2;
                sheet.ColumnHeader.Cells[0, colno].Font = AppConst.SpreadHeaderFontSmall;
                sheet.Columns[colno].CellType = new FarPoint.Win.Spread.CellType.NumberCellType()
                {
                    MinimumValue = 1,
                    DecimalPlaces = 0
                };
                sheet.Columns[colno].AllowAutoSort = true;

                colno = B岩塊ID;
                sheet.ColumnHeader.Columns[colno].Width = 35F;
                sheet.ColumnHeader.Cells[0, colno].Value = "岩塊ID";
                sheet.ColumnHeader.Cells[0, colno].RowSpan = 2;
                sheet.Columns[colno].CellType = new FarPoint.Win.Spread.CellType.NumberCellType()
                {
                    MinimumValue = 0,
                    DecimalPlaces = 0
                };
                // The id column is visible only when AppConst.FlgDebug is set; it still holds the
                // id that binds each row to its stone.
                sheet.Columns[colno].Visible = AppConst.FlgDebug;
                UiUtil.SetCellStat(sheet.Columns[colno], EcellStat.Lock);

                colno = B岩塊番号;
                sheet.ColumnHeader.Columns[colno].Width = 65F;
                sheet.ColumnHeader.Cells[0, colno].Value = "岩塊番号";
                sheet.ColumnHeader.Cells[0, colno].Font = AppConst.SpreadHeaderFontSmall;
                sheet.ColumnHeader.Cells[0, colno].RowSpan = 2;
                sheet.Columns[colno].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
                sheet.Columns[colno].AllowAutoSort = true;
                UiUtil.SetCellStat(sheet.Columns[colno], EcellStat.LockFocus);

                colno = B形態;
                sheet.ColumnHeader.Columns[colno].Width = 40F;
                sheet.ColumnHeader.Cells[0, colno].Value = "形態";
                sheet.ColumnHeader.Cells[0, colno].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                sheet.ColumnHeader.Cells[0, colno].RowSpan = 2;
                sheet.Columns[colno].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
                sheet.Columns[colno].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
                sheet.Columns[colno].AllowAutoFilter = true;
                UiUtil.SetCellStat(sheet.Columns[colno], EcellStat.LockFocus);

                colno = B安定度;
                sheet.ColumnHeader.Columns[colno].Width = 40F;
                sheet.ColumnHeader.Cells[0, colno].Value = "安定度";
                sheet.ColumnHeader.Cells[0, colno].RowSpan = 2;
                // Spans into B安定度色, which has no header text of its own and only shows the colour
                // set in setBoltRow.
                sheet.ColumnHeader.Cells[0, colno].ColumnSpan = 2;
                sheet.ColumnHeader.Cells[0, colno].Font = AppConst.SpreadHeaderFontSmall;
                sheet.Columns[colno].CellType = new FarPoint.Win.Spread.CellType.NumberCellType()
                {
                    MinimumValue = PmStone.Stability.Min,
                    MaximumValue = PmStone.Stability.Max,
                    DecimalPlaces = 0
                };
                sheet.Columns[colno].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
                sheet.Columns[colno].AllowAutoFilter = true;
                UiUtil.SetCellStat(sheet.Columns[colno], EcellStat.LockFocus);

                colno = B安定度色;
                sheet.ColumnHeader.Columns[colno].Width = 15F;
                sheet.ColumnHeader.Columns[colno].Locked = true;

                colno = B重量;
                sheet.ColumnHeader.Columns[colno].Width = 70F;
                sheet.ColumnHeader.Cells[0, colno].Value = "重量";
                sheet.ColumnHeader.Cells[1, colno].Value = "(kN)";
                sheet.Columns[colno].CellType = new FarPoint.Win.Spread.CellType.NumberCellType()
                {
                    MinimumValue = PmStone.Weight.Min,
                    MaximumValue = PmStone.Weight.Max,
                    DecimalPlaces = PmStone.Weight.Under
                };
                sheet.Columns[colno].AllowAutoSort = true;
                UiUtil.SetCellStat(sheet.Columns[colno], EcellStat.LockFocus);

                colno = B標高;
                sheet.ColumnHeader.Columns[colno].Width = 75F;
                sheet.ColumnHeader.Cells[0, colno].Value = "標高";
                sheet.ColumnHeader.Cells[1, colno].Value = "(m)";
                sheet.Columns[colno].CellType = new FarPoint.Win.Spread.CellType.NumberCellType()
                {
                    MinimumValue = PmStone.Elevation.Min,
                    MaximumValue = PmStone.Elevation.Max,
                    DecimalPlaces = PmStone.Elevation.Under
                };
                sheet.Columns[colno].AllowAutoSort = true;
                UiUtil.SetCellStat(sheet.Columns[colno], EcellStat.LockFocus);

                colno = B底面角度;
                sheet.ColumnHeader.Columns[colno].Width = 53F;
                sheet.ColumnHeader.Cells[0, colno].Value = "底面角度";
                sheet.ColumnHeader.Cells[0, colno].Font = AppConst.SpreadHeaderFontVerySmall;
                sheet.ColumnHeader.Cells[1, colno].Value = "(°)";
                sheet.Columns[colno].CellType = new FarPoint.Win.Spread.CellType.NumberCellType()
                {
                    MinimumValue = PmStone.BottomSlope.Min,
                    MaximumValue = PmStone.BottomSlope.Max,
                    DecimalPlaces = PmStone.BottomSlope.Under
                };
                UiUtil.SetCellStat(sheet.Columns[colno], EcellStat.LockFocus);

                colno = B直径;
                sheet.ColumnHeader.Columns[colno].Width = 60F;
                sheet.ColumnHeader.Cells[0, colno].Value = "直径";
                // Spans the 直径 caption over the narrow B直径選択 button column.
                sheet.ColumnHeader.Cells[0, colno].ColumnSpan = 2;
                sheet.ColumnHeader.Cells[1, colno].Value = "(mm)";
                sheet.Columns[colno].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
                UiUtil.SetCellStat(sheet.Columns[colno], EcellStat.Input);

                colno = B直径選択;
                sheet.ColumnHeader.Columns[colno].Width = 23F;
                sheet.ColumnHeader.Cells[1, colno].Value = "－";

                colno = B削孔径;
                sheet.ColumnHeader.Columns[colno].Width = 50F;
                sheet.ColumnHeader.Cells[0, colno].Font = AppConst.SpreadHeaderFontVerySmall;
                sheet.ColumnHeader.Cells[0, colno].Value = "削孔径";
                sheet.ColumnHeader.Cells[1, colno].Value = "(mm)";
                sheet.Columns[colno].CellType = new FarPoint.Win.Spread.CellType.NumberCellType()
                {
                    MinimumValue = PmWireR.D.Min,
                    MaximumValue = PmWireR.D.Max,
                    DecimalPlaces = PmWireR.D.Under
                };
                UiUtil.SetCellStat(sheet.Columns[colno], EcellStat.Input);

                colno = B極限周面抵抗;
                sheet.ColumnHeader.Columns[colno].Width = 81F;
                sheet.ColumnHeader.Cells[0, colno].Font = AppConst.SpreadHeaderFontVerySmall;
                sheet.ColumnHeader.Cells[0, colno].Value = "極限周面摩擦抵抗";
                // The caption and its unit both span two columns, covering the B極限周面地盤 button
                // column as well.
                sheet.ColumnHeader.Cells[0, colno].ColumnSpan = 2;
                sheet.ColumnHeader.Cells[1, colno].Value = "(MN/m2)";
                sheet.ColumnHeader.Cells[1, colno].ColumnSpan = 2;
                // Cell type and range for this column come from UiUtil.SetColumnRange with
                // PmTaupa.Value rather than from an inline NumberCellType.
                UiUtil.SetColumnRange(sheet.Columns[colno], PmTaupa.Value);
                UiUtil.SetCellStat(sheet.Columns[colno], EcellStat.Input);

                colno = B極限周面地盤;
                sheet.ColumnHeader.Columns[colno].Width = 23F;
                UiUtil.SetCellStat(sheet.Columns[colno], EcellStat.Input);

                colno = B引張力;
                sheet.ColumnHeader.Columns[colno].Width = 70F;
                sheet.ColumnHeader.Cells[0, colno].Font = AppConst.SpreadHeaderFontSmall;
                sheet.ColumnHeader.Cells[0, colno].Value = "引張力";
                sheet.ColumnHeader.Cells[1, colno].Value = "(kN)";
                UiUtil.SetColumnRange(sheet.Columns[colno], PmWireR.TR);
                UiUtil.SetCellStat(sheet.Columns[colno], EcellStat.LockFocus);

                colno = B許容引張力;
                sheet.ColumnHeader.Columns[colno].Width = 70F;
                sheet.ColumnHeader.Cells[0, colno].Font = AppConst.SpreadHeaderFontSmall;
                sheet.ColumnHeader.Cells[0, colno].Value = "許容引張力";
                sheet.ColumnHeader.Cells[1, colno].Value = "(kN)";
                UiUtil.SetColumnRange(sheet.Columns[colno], PmWireR.Tpa);
                UiUtil.SetCellStat(sheet.Columns[colno], EcellStat.LockFocus);

                colno = B判定;
                sheet.ColumnHeader.Columns[colno].Width = 40F;
                sheet.ColumnHeader.Cells[0, colno].Value = "判定";
                sheet.ColumnHeader.Cells[0, colno].Font = AppConst.SpreadHeaderFontSmall;
                sheet.ColumnHeader.Cells[0, colno].RowSpan = 2;
                sheet.Columns[colno].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
                sheet.Columns[colno].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
                sheet.Columns[colno].AllowAutoFilter = true;
                UiUtil.SetCellStat(sheet.Columns[colno], EcellStat.LockFocus);
            }
        }

        #endregion

        #region デザイナ

        /// <summary>
        /// Disposes the designer container, when one exists, before the base DockContent cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and subscribes every grid and form event handler used above. The
        /// grid is created from the stored "resource1" object, and its designer size is later
        /// overridden by the constructor width and by PgWireBolt_Resize.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PgWireBolt));
            this.label1 = new System.Windows.Forms.Label();
            this.fpSpreadBolt = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
            this.fpSpreadBolt_Sheet1 = this.fpSpreadBolt.GetSheet(0);
            this.btnWord = new System.Windows.Forms.Button();
            this.labelHelp = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadBolt)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("メイリオ", 12.75F);
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(0, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(148, 25);
            this.label1.TabIndex = 4;
            this.label1.Text = "ロックボルト検討";
            // 
            // fpSpreadBolt
            // 
            this.fpSpreadBolt.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
            this.fpSpreadBolt.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            this.fpSpreadBolt.Location = new System.Drawing.Point(12, 43);
            this.fpSpreadBolt.Name = "fpSpreadBolt";
            this.fpSpreadBolt.Size = new System.Drawing.Size(833, 100);
            this.fpSpreadBolt.TabIndex = 5;
            this.fpSpreadBolt.ClipboardPasting += new FarPoint.Win.Spread.ClipboardPastingEventHandler(this.fpSpreadBolt_ClipboardPasting);
            this.fpSpreadBolt.ClipboardPasted += new FarPoint.Win.Spread.ClipboardPastedEventHandler(this.fpSpreadBolt_ClipboardPasted);
            this.fpSpreadBolt.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpreadBolt_Change);
            this.fpSpreadBolt.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpSpreadBolt_EnterCell);
            this.fpSpreadBolt.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpreadBolt_ButtonClicked);
            this.fpSpreadBolt.Enter += new System.EventHandler(this.fpSpreadBolt_Enter);
            this.fpSpreadBolt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpSpreadBolt_KeyDown);
            this.fpSpreadBolt.Leave += new System.EventHandler(this.fpSpreadBolt_Leave);
            // 
            // btnWord
            // 
            this.btnWord.BackColor = System.Drawing.SystemColors.Control;
            this.btnWord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWord.Image = (System.Drawing.Image)resources.GetObject("btnWord.Image");
            this.btnWord.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnWord.Location = new System.Drawing.Point(674, 12);
            this.btnWord.Name = "btnWord";
            this.btnWord.Size = new System.Drawing.Size(140, 25);
            this.btnWord.TabIndex = 6;
            this.btnWord.Text = "　　計算詳細";
            this.btnWord.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnWord.UseVisualStyleBackColor = false;
            this.btnWord.Click += new System.EventHandler(this.btnWord_Click);
            // 
            // labelHelp
            // 
            this.labelHelp.AutoSize = true;
            this.labelHelp.BackColor = System.Drawing.Color.Maroon;
            this.labelHelp.Font = new System.Drawing.Font("メイリオ", 9F);
            this.labelHelp.ForeColor = System.Drawing.Color.White;
            this.labelHelp.Location = new System.Drawing.Point(154, 8);
            this.labelHelp.Name = "labelHelp";
            this.labelHelp.Size = new System.Drawing.Size(440, 18);
            this.labelHelp.TabIndex = 28;
            this.labelHelp.Text = "引張力と許容引張力を比較し、ロックボルトが引き抜けないことを確認します。";
            // 
            // PgWireBolt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.ClientSize = new System.Drawing.Size(857, 450);
            this.Controls.Add(this.labelHelp);
            this.Controls.Add(this.btnWord);
            this.Controls.Add(this.fpSpreadBolt);
            this.Controls.Add(this.label1);
            this.Name = "PgWireBolt";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "PgWireBolt";
            this.Shown += new System.EventHandler(this.PgWireBolt_Shown);
            this.Resize += new System.EventHandler(this.PgWireBolt_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadBolt)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
