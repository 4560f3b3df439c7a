/*
 * Shows one grid row per stone ID of the active wire-rope model and keeps those rows in step with
 * the model's per-stone wire data. Row identity comes from the stone ID stored in the hidden ID
 * column, not from row position, so handlers stay correct after the user sorts the sheet. Edits
 * and pastes run UiToData to copy rope name and rope count into the model, then DataToUi to redraw
 * every row from the model. The model's UiSelectedStoneId is shared state: entering a cell sets
 * it, and DispSelectNo uses it to highlight the row-number cells and to enable the report button.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using ElroRex;
using ElroRex.CtWireR;
using ElroRex.Parts;
using CalroNix.Forms;
using Symerix;
using BraleLio;
using WeifenLuo.WinFormsUI.Docking;

namespace CalroNix.Pages
{
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public partial class PgWireRope : DockContent, IPage
    {
        #region 定数
        /// <summary>
        /// Column indices of the sheet. They must match the column order that makeHeader builds.
        /// </summary>
        const int W行 = 0;
        const int W岩塊ID = 1;
        const int W岩塊番号 = 2;
        const int W形態 = 3;
        const int W安定度 = 4;
        const int W安定度色 = 5;
        const int W重量 = 6;
        const int W標高 = 7;
        const int W底面角度 = 8;
        const int Wワイヤ = 9;
        const int Wワイヤ選択 = 10;
        const int W破断荷重 = 11;
        const int W本数 = 12;
        const int W設計張力 = 13;
        const int W許容張力 = 14;
        const int W判定 = 15;
        /// <summary>
        /// Column count used to size the sheet. It is one past the last index, 判定 = 15.
        /// </summary>
        const int W列数 = 16;
        #endregion

        /// <summary>
        /// Set only at the end of a full constructor run. Resize ignores events that fire earlier,
        /// and it also ignores events when the constructor returned early because the counter is
        /// not a wire model.
        /// </summary>
        bool m_initFlg;

        #region プロパティ
        public Project Project { get; set; }
        public FmMain MainForm { get; set; }
        /// <summary>
        /// Stays null when the project has no wire-rope counter. Every handler that touches the
        /// model checks for null first.
        /// </summary>
        ModelWireR m_wire { get; set; }
        public FpSpread SpreadW { get; set; }
        SheetView SheetW { get; set; }
        /// <summary>
        /// One button cell type per stone. Each is found through StoneIds.IdToIndex of the row's
        /// stone ID, so a button stays tied to its stone when rows are reordered.
        /// </summary>
        readonly ButtonCellType[] m_btnRope = [];
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Keeps the project and main form, finds the wire model, builds the header and button cell
        /// types, and only then marks the page initialised.
        /// </summary>
        public PgWireRope(Project prj, FmMain frm)
        {
            InitializeComponent();
            Project = prj;
            MainForm = frm;

            if (Project.ActiveCounter != null)
            {
                var ccc = Project.ActiveCounter;
                // When the active counter is another kind of model, the constructor returns before
                // any grid setup. The sheet then keeps its designer state and m_initFlg stays
                // false.
                if (ccc is not ModelWireR modelWire)
                {
                    return;
                }
                m_wire = modelWire;
            }

            //------------------------------
            // UI
            //------------------------------
            SpreadW = fpSpreadWire;
            UiUtil.InitSpread(SpreadW);
            SheetW = SpreadW.ActiveSheet;
            SheetW.ColumnCount = W列数;
            SpreadW.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
            // The horizontal scroll bar is disabled, so the width is fixed here. Resize changes
            // only the height.
            SpreadW.Width = 833;  // 最終的なサイズに固定
            SpreadW.AutoClipboard = true;

            // 選択システムを一行に変更
            SheetW.SelectionPolicy = SelectionPolicy.Single;

            makeHeader(SheetW);
            // The array is sized to the model's stone count, which is the same count setWire later
            // gives the sheet as its row count.
            m_btnRope = new ButtonCellType[m_wire.StoneIds.Length];
            for (int i = 0; i < m_wire.StoneIds.Length; i++)
            {
                m_btnRope[i] = new ButtonCellType();
            }

            m_initFlg = true;
        }
        #endregion

        /// <summary>
        /// Lays out the grid once before the first paint of the selection highlight and the button
        /// caption.
        /// </summary>
        private void PgWoreRope_Shown(object sender, EventArgs e)
        {
            PgWoreRope_Resize(sender, e);
            DispSelectNo();
        }

        private void PgWoreRope_Resize(object sender, EventArgs e)
        {
            if (!m_initFlg) { return; }
            if (ClientSize.Width <= 0) { return; }
            // Fills the form below the grid top. For example, with a client height of 450, a top
            // of 43 and a bottom space of S, the height becomes 407 − S.
            SpreadW.Height = ClientSize.Height - SpreadW.Top - AppConst.UiSpaceBottom;
            // Right-aligns the report button with the grid. With the designer values the grid's
            // right edge is 12 + 833 = 845, so Left = 845 − 140 = 705.
            btnWord.Left = SpreadW.Right - btnWord.Width;
        }

        private void fpSpreadWire_Enter(object sender, EventArgs e)
        {
            SpreadW.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
        }
        private void fpSpreadWire_Leave(object sender, EventArgs e)
        {
            SpreadW.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
        }
        private void fpSpreadWire_ClipboardPasting(object sender, ClipboardPastingEventArgs e) { }
        private void fpSpreadWire_ClipboardPasted(object sender, ClipboardPastedEventArgs e)
        {
            // A paste can change many rows at once, so every row is read back and the sheet is
            // then fully redrawn.
            UiToData();
            DataToUi();
        }
        private void fpSpreadWire_EnterCell(object sender, EnterCellEventArgs e)
        {
            if (m_wire == null) { return; }
            // Rows can be auto-sorted, for example by row number, stone number, weight or
            // elevation. The row index therefore does not match the position in StoneIds, and the
            // ID is read from the cell instead.
            int stoneId = (int)SheetW.Cells[e.Row, W岩塊ID].Value;    // ID の列が変更されている可能性があるので値で取得
            m_wire.UiSelectedStoneId = stoneId;
            // Repaints the highlight and the button caption for the newly entered stone.
            DispSelectNo();
        }
        private void fpSpreadWire_Change(object sender, ChangeEventArgs e)
        {
            // Same round trip as after a paste: model first, then redraw.
            UiToData();
            DataToUi();
        }
        private void fpSpreadWire_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            if (m_wire == null) { return; }
            // Only the list-button column opens the selection dialog, and clicks on any other
            // button cell are ignored.
            if (e.Column == Wワイヤ選択)
            {
                int stoneId = (int)SheetW.Cells[e.Row, W岩塊ID].Value;    // ID の列が変更されている可能性があるので値で取得
                OneWire wire = m_wire.OneWires.GetByStoneId(stoneId);  // データへのアクセス手段修正
                using (FmWirerope frm = new())
                {
                    frm.Mode = EfmMode.選択;
                    frm.Project = Project;
                    // Preselects the current rope name in the dialog. On Cancel the model is left
                    // unchanged.
                    frm.SelectedName = wire.WireropeName;
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        wire.WireropeName = frm.SelectedName;
                        // Redraws so that values tied to the new rope appear together with the new
                        // name.
                        DataToUi();
                    }
                }
            }
        }

        /// <summary>
        /// Builds a Word report for the stone in the active row and opens it.
        /// </summary>
        private void btnWord_Click(object sender, EventArgs e)
        {
            if (m_wire == null) { return; }
            if (SheetW.RowCount <= 0) { return; }
            // The ID is converted through FromSpread, and a null result stops the report before
            // any file is created.
            int stoneId = PmStone.Id.FromSpread(SheetW.Cells[SheetW.ActiveRow.Index, W岩塊ID].Value);
            if (stoneId.IsNull()) { return; }

            try
            {
                // Asks the main form's temp directory for a path with base name 設計条件 and extension
                // docx.
                string fileNameTemp = MainForm.TempDir.NotLockedFilePath("設計条件", "docx");
                using (Docx docx = new(fileNameTemp, WordBase.ElroRexSectionProp().Build()))
                {
                    WordWireR word = new(docx, m_wire);
                    // The model's target stone is set before the section writers run, so both
                    // sections describe the stone from the active row.
                    m_wire.SetTargetStone(stoneId);
                    word.〇1設計条件();
                    word.NewPage();
                    word.〇1支保ワイヤロープの設計();
                }

                // The file is opened only after the using block has disposed the document.
                UiUtil.Show(fileNameTemp);
            }
            catch (Exception ex)
            {
                // Any failure while writing or opening the report is shown as a warning and is not
                // rethrown.
                MessageBox.Show(ex.Message, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #region UI -> データ
        public void DataToUi()
        {
            setWire();
        }
        public void UiToData()
        {
            getWire();
        }
        /// <summary>
        /// Reads every row back into the model. It does nothing without a wire model.
        /// </summary>
        void getWire()
        {
            if (m_wire == null) { return; }
            for (int r = 0; r < SheetW.Rows.Count; r++)
            {
                getWireRow(r);
            }
        }
        /// <summary>
        /// Only the rope name and rope count are read back. Every other column is display-only and
        /// is rebuilt from the model by setWireRow.
        /// </summary>
        void getWireRow(int rowNo)
        {
            int stoneId = (int)SheetW.Cells[rowNo, W岩塊ID].Value;
            Stone? stone = Project.Stones.GetById(stoneId);
            OneWire wire = m_wire.OneWires.GetByStoneId(stoneId);
            int index = m_wire.StoneIds.IdToIndex(stoneId);
            var cbtn = m_btnRope[index];
            //-----------
            object o = SheetW.Cells[rowNo, Wワイヤ].Value;          wire.WireropeName = (o == null) ? string.Empty : (string)o;
            wire.WireropeNumber = PmWireR.WireropeNumber.FromSpread(SheetW.Cells[rowNo, W本数].Value);
        }
        #endregion

        #region データ -> UI
        /// <summary>
        /// Sets the row count to the number of stones and then fills each row. Rows that already
        /// exist keep their stored ID, and rows added by the new count start with an empty ID cell.
        /// </summary>
        void setWire()
        {
            if (m_wire == null) { return; }
            SheetW.RowCount = m_wire.StoneIds.Length;
            for (int r = 0; r < SheetW.Rows.Count; r++)
            {
                setWireRow(r);
            }
            // The help banner follows the guide-text setting each time the grid is redrawn.
            labelHelp.Visible = MainForm.Setting.FlgGuideString;
        }

        /// <summary>
        /// Colours the row-number cell of each row and updates the report button for the selected
        /// stone.
        /// </summary>
        void DispSelectNo()
        {
            if (m_wire == null) { return; }
            for (int r = 0; r < SheetW.Rows.Count; r++)    // 選択されている行を塗りつぶすため、全行をチェックする
            {
                int selectedId = (int)SheetW.Cells[r, W岩塊ID].Value;
                // Every row is written so that the previously selected row loses its highlight as
                // well.
                SheetW.Cells[r, W行].BackColor = selectedId == m_wire.UiSelectedStoneId ? AppConst.ColorCellBackSelect : AppConst.ColorCellBackSelectable;
            }
            Stone? stone = Project.Stones.GetById(m_wire.UiSelectedStoneId);
            if (stone != null)
            {
                btnWord.Text = $"　　計算詳細[{stone.StoneNo}]";
                btnWord.Enabled = true;
            }
            else
            {
                // When the selected ID matches no stone, the button shows --- and is disabled, so
                // btnWord_Click is not reached for it.
                btnWord.Text = $"　　計算詳細[---]";
                btnWord.Enabled = false;
            }
        }
        /// <summary>
        /// Fills one row from the stone and its wire data. The row's stone ID is taken from the ID
        /// cell when present, and from the model's position otherwise.
        /// </summary>
        void setWireRow(int rowNo)
        {
            int stoneId; // 共通
            Cell c = SheetW.Cells[rowNo, W岩塊ID];
            bool isNew = false;
            // An empty ID cell marks a row that has not yet been filled. It takes the ID at the
            // same position in StoneIds, for example row 0 takes StoneIds[0]. A filled row keeps
            // its stored ID, because after sorting row 0 may hold StoneIds[2].
            if (c.Value == null)
            {
                stoneId = m_wire.StoneIds[rowNo];
                c.Value = stoneId;
                UiUtil.SetCellStat(c, EcellStat.Lock);
                isNew = true;
            }
            else
            {
                stoneId = (int)c.Value;
            }
            //---------------------
            Row row = SheetW.Rows[rowNo];
            Stone? stone = Project.Stones.GetById(stoneId);
            // An ID with no stone in the project gets the out-of-range colour, becomes
            // unfocusable, and keeps its other cells unchanged.
            if (stone == null)
            {
                row.BackColor = AppConst.ColorCellBackOutrange;
                row.CanFocus = false;
                return;
            }
            OneWire wire = m_wire.OneWires.GetByStoneId(stoneId);     // OneWireの取得方法を修正するためここも修正
            int staIndex = m_wire.StoneIds.IdToIndex(stoneId);
            var cbtn = m_btnRope[staIndex];

            row.CanFocus = true;
            // The row number, ID and stone number are written only for new rows. After a sort, the
            // 行 column therefore keeps each row's original number.
            if (isNew)
            {
                //----------
                c = SheetW.Cells[rowNo, W行];
                c.BackColor = (stoneId == m_wire.UiSelectedStoneId) ? AppConst.ColorCellBackSelect : AppConst.ColorCellBackSelectable;
                c.Value = rowNo + 1;
                c.Locked = true;
                //---------
                UiUtil.SetCellStatLockFocus(SheetW.Cells[rowNo, W岩塊ID], stone.Id);
                UiUtil.SetCellStatLockFocus(SheetW.Cells[rowNo, 2], stone.StoneNo);
            }
            SheetW.Cells[rowNo, W形態].Value = stone.PostureStr;
            // A stability of 0 leaves the cell blank. The next column only shows the stability as
            // a colour, looked up by the same stability value.
            SheetW.Cells[rowNo, W安定度].Value = (stone.Stability == 0) ? null : (object)PmStone.Stability.ToSpread(stone.Stability);
            c = SheetW.Cells[rowNo, W安定度色];
            c.BackColor = AppConst.ColorCellBackStabilitys[stone.Stability];
            SheetW.Cells[rowNo, W重量].Value = PmStone.Weight.ToSpread(stone.Weight);
            SheetW.Cells[rowNo, W標高].Value = PmStone.Elevation.ToSpread(stone.Elevation);
            SheetW.Cells[rowNo, W底面角度].Value = PmStone.BottomSlope.ToSpread(stone.BottomSlope);
            c = SheetW.Cells[rowNo, Wワイヤ];                              //　ワイヤロープ名
            c.Value = wire.WireropeName;  // ロープ名
            // The rope name can only be chosen, not typed. It changes through the list button
            // beside it.
            UiUtil.SetCellStat(c, EcellStat.Selectonly);
            //-------------
            c = SheetW.Cells[rowNo, Wワイヤ選択];
            // Attaches this stone's own button cell type with a list icon.
            UiUtil.SetCellIcon(c, cbtn, EsupportIcon.List);
            //-----
            SheetW.Cells[rowNo, W破断荷重].Value = PmWireR.Tb.ToSpread(wire.Tb);    // 単位作用荷重
            c = SheetW.Cells[rowNo, W本数];
            c.Value = PmWireR.WireropeNumber.ToSpread(wire.WireropeNumber);
            // The rope count is the one typed input on the row, and getWireRow reads it back.
            UiUtil.SetCellStat(c, EcellStat.Input);                               // インプットセルにする
            SheetW.Cells[rowNo, W設計張力].Value = PmWireR.T.ToSpread(wire.T);
            SheetW.Cells[rowNo, W許容張力].Value = PmWireR.T.ToSpread(wire.Tlimit);
            // Shows the result of the wire-rope check for this stone.
            UiUtil.SetCellJudge(SheetW.Cells[rowNo, W判定], wire.結果_ワイヤロープ照査);   // 判定
        }
        /// <summary>
        /// Builds a two-row column header and sets each column's width, cell type, range and lock
        /// state. Single-row titles span both header rows, and units go in the second row.
        /// </summary>
        void makeHeader(SheetView sheet)
        {
            sheet.ColumnHeader.Rows.Count = 2;
            int col = 0;
            sheet.ColumnHeader.Columns[col].Width = 35;
            sheet.ColumnHeader.Cells[0, col].Value = "行";
            sheet.ColumnHeader.Cells[0, col].RowSpan = 2;   // 上下２つの領域
            sheet.ColumnHeader.Cells[0, col].Font = AppConst.SpreadHeaderFontSmall;
            // Row numbers start at 1 and have no decimals.
            sheet.Columns[col].CellType = new NumberCellType() { MinimumValue = 1, DecimalPlaces = 0 };
            sheet.Columns[col].AllowAutoSort = true;

            col = 1;
            sheet.ColumnHeader.Columns[col].Width = 35;
            sheet.ColumnHeader.Cells[0, col].Value = "岩塊ID";
            sheet.ColumnHeader.Cells[0, col].RowSpan = 2;   // 上下２つの領域
            sheet.Columns[col].CellType = new NumberCellType() { MinimumValue = 0, DecimalPlaces = 0 };
            // The ID column is shown only in debug builds, but it stays the key that every handler
            // reads.
            sheet.Columns[col].Visible = AppConst.FlgDebug; // ID列を非表示にする
            UiUtil.SetCellStat(sheet.Columns[col], EcellStat.Lock);    // ロック

            col = 2;
            sheet.ColumnHeader.Columns[col].Width = 65;
            sheet.ColumnHeader.Cells[0, col].Value = "岩塊番号";
            sheet.ColumnHeader.Cells[0, col].Font = AppConst.SpreadHeaderFontSmall;
            sheet.ColumnHeader.Cells[0, col].RowSpan = 2;   // 上下２つの領域
            sheet.Columns[col].CellType = new TextCellType();
            sheet.Columns[col].AllowAutoSort = true;
            UiUtil.SetCellStat(sheet.Columns[col], EcellStat.LockFocus);    // ロック

            col = 3;
            sheet.ColumnHeader.Columns[col].Width = 40;
            sheet.ColumnHeader.Cells[0, col].Value = "形態";
            sheet.ColumnHeader.Cells[0, col].HorizontalAlignment = CellHorizontalAlignment.Center;
            sheet.ColumnHeader.Cells[0, col].RowSpan = 2;   // 上下２つの領域
            sheet.Columns[col].CellType = new TextCellType();
            sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.General;
            sheet.Columns[col].AllowAutoFilter = true;
            UiUtil.SetCellStat(sheet.Columns[col], EcellStat.LockFocus);    // ロック

            col = 4;
            sheet.ColumnHeader.Columns[col].Width = 40;
            sheet.ColumnHeader.Cells[0, col].Value = "安定度";
            sheet.ColumnHeader.Cells[0, col].RowSpan = 2;   // 上下２つの領域
            // The stability title also covers the colour column 5, which has no title of its own.
            sheet.ColumnHeader.Cells[0, col].ColumnSpan = 2;// 左右２つの領域
            sheet.ColumnHeader.Cells[0, col].Font = AppConst.SpreadHeaderFontSmall;
            sheet.Columns[col].CellType = new NumberCellType() { MinimumValue = PmStone.Stability.Min, MaximumValue = PmStone.Stability.Max, DecimalPlaces = 0 };
            sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.General;
            sheet.Columns[col].AllowAutoFilter = true;
            UiUtil.SetCellStat(sheet.Columns[col], EcellStat.LockFocus);    // ロック

            col = 5;      // 安定度
            sheet.ColumnHeader.Columns[col].Width = 015;
            sheet.ColumnHeader.Columns[col].Locked = true;

            col = 6;
            sheet.ColumnHeader.Columns[col].Width = 70;
            sheet.ColumnHeader.Cells[0, col].Value = "重量";
            sheet.ColumnHeader.Cells[1, col].Value = "(kN)";
            sheet.Columns[col].CellType = new NumberCellType() { MinimumValue = PmStone.Weight.Min, MaximumValue = PmStone.Weight.Max, DecimalPlaces = PmStone.Weight.Under };
            sheet.Columns[col].AllowAutoSort = true;
            UiUtil.SetCellStat(sheet.Columns[col], EcellStat.LockFocus);    // ロック

            col = 7;
            sheet.ColumnHeader.Columns[col].Width = 75;
            sheet.ColumnHeader.Cells[0, col].Value = "標高";
            sheet.ColumnHeader.Cells[1, col].Value = "(m)";
            sheet.Columns[col].CellType = new NumberCellType() { MinimumValue = PmStone.Elevation.Min, MaximumValue = PmStone.Elevation.Max, DecimalPlaces = PmStone.Elevation.Under };
            sheet.Columns[col].AllowAutoSort = true;
            UiUtil.SetCellStat(sheet.Columns[col], EcellStat.LockFocus);    // ロック

            col = 8;
            sheet.ColumnHeader.Columns[col].Width = 53;
            sheet.ColumnHeader.Cells[0, col].Value = "底面角度";
            sheet.ColumnHeader.Cells[0, col].Font = AppConst.SpreadHeaderFontVerySmall;
            sheet.ColumnHeader.Cells[1, col].Value = "(°)";
            sheet.Columns[col].CellType = new NumberCellType() { MinimumValue = PmStone.BottomSlope.Min, MaximumValue = PmStone.BottomSlope.Max, DecimalPlaces = PmStone.BottomSlope.Under };
            UiUtil.SetCellStat(sheet.Columns[col], EcellStat.LockFocus);    // ロック

            col = 9;
            sheet.ColumnHeader.Columns[col].Width = 129;
            sheet.ColumnHeader.Cells[0, col].Value = "ワイヤロープ";
            sheet.ColumnHeader.Cells[0, col].RowSpan = 2;
            // The rope title also covers the list-button column 10, which has only a width.
            sheet.ColumnHeader.Cells[0, col].ColumnSpan = 2;
            sheet.Columns[col].CellType = new TextCellType();

            col = Wワイヤ選択;
            sheet.ColumnHeader.Columns[col].Width = 23;

            col = W破断荷重;
            sheet.ColumnHeader.Columns[col].Width = 60;
            sheet.ColumnHeader.Cells[0, col].Font = AppConst.SpreadHeaderFontSmall;
            sheet.ColumnHeader.Cells[0, col].Value = "破断荷重";
            sheet.ColumnHeader.Cells[1, col].Value = "(kN)";
            sheet.Columns[col].CellType = new NumberCellType() { MinimumValue = PmWirerope.BreakingLoad.Min, MaximumValue = PmWirerope.BreakingLoad.Max, DecimalPlaces = PmWirerope.BreakingLoad.Under };
            UiUtil.SetCellStat(sheet.Columns[col], EcellStat.LockFocus);    // ロック

            col = W本数;
            sheet.ColumnHeader.Columns[col].Width = 45;
            sheet.ColumnHeader.Cells[0, col].Value = "本数";
            sheet.ColumnHeader.Cells[1, col].Value = "(本)";
            // The rope count uses a spin button within the model's count range, and unlike its
            // neighbours it is not locked.
            sheet.Columns[col].CellType = new NumberCellType() { MinimumValue = PmWireR.WireropeNumber.Min, MaximumValue = PmWireR.WireropeNumber.Max, DecimalPlaces = 0, SpinButton = true };

            col = W設計張力;
            sheet.ColumnHeader.Columns[col].Width = 60;
            sheet.ColumnHeader.Cells[0, col].Font = AppConst.SpreadHeaderFontSmall;
            sheet.ColumnHeader.Cells[0, col].Value = "設計張力";
            sheet.ColumnHeader.Cells[1, col].Value = "(kN)";
            // The design tension and allowed tension share the range settings of the tension
            // parameter.
            UiUtil.SetColumnRange(sheet.Columns[col], PmWireR.T);
            UiUtil.SetCellStat(sheet.Columns[col], EcellStat.LockFocus);    // ロック

            col = W許容張力;
            sheet.ColumnHeader.Columns[col].Width = 60;
            sheet.ColumnHeader.Cells[0, col].Font = AppConst.SpreadHeaderFontSmall;
            sheet.ColumnHeader.Cells[0, col].Value = "許容張力";
            sheet.ColumnHeader.Cells[1, col].Value = "(kN)";
            UiUtil.SetColumnRange(sheet.Columns[col], PmWireR.T);
            UiUtil.SetCellStat(sheet.Columns[col], EcellStat.LockFocus);    // ロック

            col = W判定;
            sheet.ColumnHeader.Columns[col].Width = 40;
            sheet.ColumnHeader.Cells[0, col].Value = "判定";
            sheet.ColumnHeader.Cells[0, col].Font = AppConst.SpreadHeaderFontSmall;
            sheet.ColumnHeader.Cells[0, col].RowSpan = 2;
            sheet.Columns[col].CellType = new TextCellType();
            sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.General;
            sheet.Columns[col].AllowAutoFilter = true;
            UiUtil.SetCellStat(sheet.Columns[col], EcellStat.LockFocus);    // ロック

        }
        #endregion
    }
}
