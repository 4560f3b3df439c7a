/*
 * A modal dialog that lists the project's H-type steel entries in a FarPoint spreadsheet, either
 * for editing (EfmMode.編集) or for picking one entry (EfmMode.選択). The caller sets Mode, Project
 * and, for picking, SelectedName before showing it. The Shown handler then clones
 * Project.Htypesteels into m_datas and paints the sheet. Edits flow from the grid into m_datas
 * through UiToData and GetRow, and back through DataToUi and SetRow; most spreadsheet events run
 * that round trip so displayed values come back normalized. OK in 編集 mode assigns a clone of
 * m_datas to the project, while OK in 選択 mode fills SelectedIndex and SelectedName instead.
 */
using System;
using System.Runtime.Versioning;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using ElroRex.Parts;

namespace CalroNix.Forms
{
    [SupportedOSPlatform("windows")]
    public class FmHtypesteel : Form
    {
        #region const
        // 列番号
        const int C行番号 = 0;

        /// <summary>
        /// Spreadsheet column indexes for the four dimensions, the name, the section properties and
        /// the unit weight. MakeHeader, SetRow and GetRow address cells through these, apart from
        /// the row-number column, which they write as a literal 0.
        /// </summary>
        const int CH寸法 = 1;
        const int CB寸法 = 2;
        const int Ct1寸法 = 3;
        const int Ct2寸法 = 4;
        const int C表記 = 5;
        const int C断面二次モーメント = 6;
        const int C断面係数 = 7;
        const int C断面積 = 8;
        const int C単位重量 = 9;
        /// <summary>
        /// One past the highest column index (9). The constructor sets Sheet.ColumnCount from it
        /// before MakeHeader touches columns 0 to 9.
        /// </summary>
        const int C列数 = 10;

        /// <summary>
        /// Rows 0 to 標準品数-1 count as standard entries: their dimension cells get EcellStat.Hide and
        /// UpdateForm disables Delete for them. With 7, row index 6 is standard and row index 7,
        /// the first added row, is not.
        /// </summary>
        const int 標準品数 = 7;

        #endregion
        #region property
        /// <summary>
        /// Set only at the end of the constructor. FmHtypesteel_Resize returns early while it is
        /// false, because a resize raised during InitializeComponent would arrive before Spread is
        /// assigned.
        /// </summary>
        bool m_initFlg;

        public EfmMode Mode { get; set; }
        public ElroRex.Project Project { get; set; }
        /// <summary>
        /// Working copy that the grid edits. It is replaced in the Shown handler and by
        /// buttonInit_Click, and copied back to Project only by buttonOk_Click in 編集 mode.
        /// </summary>
        HtypesteelAry m_datas { get; set; } = null!;

        public FarPoint.Win.Spread.FpSpread Spread { get; set; } = null!;
        FarPoint.Win.Spread.SheetView Sheet { get; set; } = null!;

        /// <summary>
        /// Stays -1 unless OK is pressed in 選択 mode.
        /// </summary>
        public int SelectedIndex { get; set; } = -1;
        /// <summary>
        /// In 選択 mode the caller's value picks the initially active row through NameToIndex; after
        /// OK it holds the chosen entry's Name.
        /// </summary>
        public string SelectedName { get; set; } = string.Empty;
        #endregion
        #region 初期化
        /// <summary>
        /// Sheet.ColumnCount must be set before MakeHeader, which writes header cells and cell
        /// types for every column index up to 9.
        /// </summary>
        public FmHtypesteel()
        {
            InitializeComponent();

            // spread初期化
            this.Spread = this.fpSpread;
            UiUtil.InitSpread(fpSpread);
            this.Sheet = Spread.ActiveSheet;
            UiUtil.InitSpread(this.Spread);
            this.Spread.HorizontalScrollBarPolicy = ScrollBarPolicy.Always;

            Sheet.ColumnHeaderRowCount = 2;
            Sheet.ColumnCount = C列数;
            Spread.AutoClipboard = true;
            Sheet.SelectionPolicy = SelectionPolicy.Single;
            MakeHeader(Sheet);

            // 初期化完了
            m_initFlg = true;
        }
        /// <summary>
        /// Resizes the sheet to m_datas.Count before painting every row, so it also redraws the
        /// grid after rows are added, deleted or reset. The two text boxes are enabled only in 編集
        /// mode.
        /// </summary>
        public void DataToUi()
        {
            Sheet.RowCount = m_datas.Count;
            for (int i = 0; i < m_datas.Count; i++)
            {
                SetRow(Sheet, i);
            }
            this.textBoxSigmay.Text = PmHtypesteel.Sigmay.ToTextSpc(m_datas.Sigmay);
            this.textBoxSigmay.Enabled = (Mode == EfmMode.編集);
            this.textBoxEd.Text = PmHtypesteel.E_d.ToTextSpc(m_datas.E_d);
            this.textBoxEd.Enabled = (Mode == EfmMode.編集);
        }
        /// <summary>
        /// Reads each row back into m_datas, then the two text boxes. It assumes the sheet still
        /// has m_datas.Count rows, which holds because every change to the list is followed by
        /// DataToUi.
        /// </summary>
        public void UiToData()
        {
            for (int i = 0; i < m_datas.Count; i++)
            {
                GetRow(Sheet, i);
            }
            GetSigmay();
            GetEd();
        }
        /// <summary>
        /// Any exception from FromText leaves m_datas.Sigmay unchanged and puts the stored value
        /// back into the box, so a bad entry is discarded without a message.
        /// </summary>
        public void GetSigmay()
        {
            try
            {
                m_datas.Sigmay = PmHtypesteel.Sigmay.FromText(this.textBoxSigmay.Text);
            }
            catch (Exception)
            {
                this.textBoxSigmay.Text = PmHtypesteel.Sigmay.ToTextSpc(m_datas.Sigmay);
            }
        }
        /// <summary>
        /// Same pattern as GetSigmay for E_d: on any exception the stored value is kept and written
        /// back to the text box.
        /// </summary>
        public void GetEd()
        {
            try
            {
                m_datas.E_d = PmHtypesteel.E_d.FromText(this.textBoxEd.Text);
            }
            catch (Exception)
            {
                this.textBoxEd.Text = PmHtypesteel.E_d.ToTextSpc(m_datas.E_d);
            }
        }
        /// <summary>
        /// Add and reset depend on the mode alone. Delete also requires the active row index to be
        /// 標準品数 or more, so the button cannot remove the standard entries.
        /// </summary>
        public void UpdateForm()
        {
            bool edit = (Mode == EfmMode.編集);
            int row = Sheet.ActiveRow.Index;
            bool stand = row < 標準品数;

            this.buttonAdd.Enabled = edit;
            this.buttonInit.Enabled = edit;
            this.buttonDelete.Enabled = (edit) && (!stand);
        }


        /// <summary>
        /// Mode, Project and, in 選択 mode, SelectedName must be set before the form is shown; a
        /// missing Project throws here.
        /// </summary>
        private void FmHtypesteel_Shown(object sender, EventArgs e)
        {
            if (Project == null)
                throw new Exception("No Project");

            m_datas = (HtypesteelAry)Project.Htypesteels.Clone();
            switch (Mode)
            {
                case EfmMode.編集:
                    this.Text = $"H型鋼 編集";
                    this.buttonOk.Text = "OK";
                    this.lblNote.Visible = false;
                    this.Spread.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple) { };

                    break;
                case EfmMode.選択:
                    this.Text = $"H型鋼 選択";
                    this.buttonOk.Text = "選択";
                    this.lblNote.Visible = true;
                    this.Spread.FocusRenderer = new SpreadForcusCustom(EspForcus.None) { };
                    // The active row is set before DataToUi so that SetRow colours the preselected
                    // row header as the active one.
                    this.Sheet.ActiveRowIndex = Project.Htypesteels.NameToIndex(SelectedName);
                    break;
            }
            DataToUi();

            // Called directly so the layout is applied at least once before first display, since
            // resizes before the constructor finished were ignored.
            FmHtypesteel_Resize(sender, e);
            UpdateForm();
        }
        /// <summary>
        /// Lays out from the bottom up: the button panel is pinned to the bottom edge, the σy and
        /// E' row sits 12 pixels above it, and the spreadsheet takes the remaining space. At the
        /// designer sizes (client height 309, panel 40, label 15) the panel top is 269, both labels
        /// go to 242 and the text boxes to 238.
        /// </summary>
        private void FmHtypesteel_Resize(object sender, EventArgs e)
        {
            if (!m_initFlg) return;

            panelBottom.Left = 0;
            panelBottom.Top = ClientSize.Height - panelBottom.Height;
            panelBottom.Width = ClientSize.Width;

            // Cancel is right-aligned inside the panel and OK is placed to its left, each
            // separated by AppConst.UiSpaceInterButton.
            this.buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
            this.buttonOk.Left = this.buttonCancel.Left - buttonOk.Width - AppConst.UiSpaceInterButton;

            labelSigmay.Top = panelBottom.Top - labelSigmay.Height - 12;
            textBoxSigmay.Top = labelSigmay.Top - 4;
            labelEd.Top = labelSigmay.Top;
            textBoxEd.Top = labelEd.Top - 4;

            Spread.Width = ClientSize.Width - Spread.Left - AppConst.UiSpaceRight;
            Spread.Height = ClientSize.Height - Spread.Top - panelBottom.Height - labelSigmay.Height - AppConst.UiSpaceBottom - 12;
        }
        #endregion
        #region イベントハンドル
        private void buttonOk_Click(object sender, EventArgs e)
        {
            switch (Mode)
            {
                case EfmMode.編集:
                    // Grid and text box values are pulled into m_datas first, so the latest edits
                    // are included in the copy stored on the project.
                    UiToData();
                    Project.Htypesteels = (HtypesteelAry)m_datas.Clone();
                    break;
                case EfmMode.選択:
                    SelectedIndex = Sheet.ActiveRow.Index;
                    // The name is taken from Project.Htypesteels at the same index, which relies
                    // on the grid rows being in the project's order; m_datas is not written back
                    // in this mode.
                    SelectedName = Project.Htypesteels[SelectedIndex].Name;
                    break;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Appends a default Htypesteel, makes its H cell active and scrolls it into view. With 7
        /// entries the new one is row index 7, shown as row number 8, and UpdateForm then enables
        /// Delete for it.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            m_datas.Add(new Htypesteel());

            Sheet.RowCount = m_datas.Count;
            this.Sheet.SetActiveCell(m_datas.Count - 1, 1);
            DataToUi();
            UpdateForm();
            this.Spread.ShowRow(0, m_datas.Count - 1, VerticalPosition.Bottom);
        }

        /// <summary>
        /// After confirmation, removes the active row from m_datas; DataToUi then shrinks the sheet
        /// to the new count. UpdateForm enables this button only for non-standard rows in 編集 mode.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            DialogResult ret = MessageBox.Show("選択行を削除してよろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (ret != DialogResult.OK) return;

            int row = Sheet.ActiveRow.Index;
            // 標準品以外削除可
            if (row < 0 && row >= m_datas.Count) return;

            m_datas.RemoveAt(row);

            DataToUi();
            UpdateForm();
        }

        /// <summary>
        /// On Yes, replaces the working list with a new HtypesteelAry filled by SetDefault; Project
        /// is not assigned until OK.
        /// </summary>
        private void buttonInit_Click(object sender, EventArgs e)
        {
            DialogResult ans = MessageBox.Show("現在のH型鋼を全て削除し、\n新規作成時の初期状態に戻します。\nよろしいですか?", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (ans == DialogResult.Yes)
            {
                m_datas = new HtypesteelAry();
                m_datas.SetDefault();
                DataToUi();
                UpdateForm();
            }
        }

        /// <summary>
        /// Any text that double.TryParse rejects, including an empty box, is replaced at once with
        /// the stored σy. Valid text is committed to m_datas only later, by GetSigmay.
        /// </summary>
        private void textBoxSigmay_TextChanged(object sender, EventArgs e)
        {
            if (double.TryParse(this.textBoxSigmay.Text, out double _) == false)
            {
                this.textBoxSigmay.Text = PmHtypesteel.Sigmay.ToTextSpc(m_datas.Sigmay);
            }
        }

        /// <summary>
        /// Same guard as for σy, applied to E'.
        /// </summary>
        private void textBoxEd_TextChanged(object sender, EventArgs e)
        {
            if (double.TryParse(this.textBoxEd.Text, out double _) == false)
            {
                this.textBoxEd.Text = PmHtypesteel.E_d.ToTextSpc(m_datas.E_d);
            }
        }
        private void fpSpread_ClipboardPasting(object sender, ClipboardPastingEventArgs e)
        {
        }
        /// <summary>
        /// Pasted values are read into m_datas and then redisplayed, so they come back in
        /// normalized, formatted form.
        /// </summary>
        private void fpSpread_ClipboardPasted(object sender, ClipboardPastedEventArgs e)
        {
            UiToData();
            DataToUi();
        }
        /// <summary>
        /// When the active cell moves, commits the text boxes and repaints every row, which moves
        /// the highlighted row-header colour. It then refreshes the button states for the new row.
        /// </summary>
        private void fpSpread_EnterCell(object sender, EnterCellEventArgs e)
        {
            GetSigmay();
            GetEd();
            DataToUi();
            UpdateForm();
        }
        /// <summary>
        /// Each cell edit takes the same round trip as a paste.
        /// </summary>
        private void fpSpread_Change(object sender, ChangeEventArgs e)
        {
            UiToData();
            DataToUi();
        }
        private void fpSpread_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            if (Mode == EfmMode.選択)
            {
                // Only a non-negative row index moves the active cell; otherwise OK uses the row
                // that is already active.
                if (e.Row >= 0)
                {

                    // アクティブセルを移動するとフレームが変わらず現在の行情報がdoubleクリックにならないため回避策.
                    Sheet.SetActiveCell(e.Row, CH寸法);
                }
                buttonOk_Click(sender, e);
            }
        }

        private void fpSpread_KeyDown(object sender, KeyEventArgs e)
        {
            // Runs the round trip only when UiUtil.DeleteKeyDown reports that it acted on the key.
            if (UiUtil.DeleteKeyDown(sender, e))
            {
                UiToData();
                DataToUi();
            }
        }
        #endregion
        #region 表示
        /// <summary>
        /// Writes one m_datas entry into its sheet row. Dimension cells are Hide for standard rows
        /// and Input otherwise. The 表記 column is always locked and shows Name, and the four
        /// section-property columns are locked only in 選択 mode.
        /// </summary>
        void SetRow(FarPoint.Win.Spread.SheetView sheet, int row)
        {
            Htypesteel prop = m_datas[row];
            bool select = (Mode == EfmMode.選択);
            bool stand = row < 標準品数;

            {
                // 行見出し
                FarPoint.Win.Spread.Cell cell = sheet.Cells[row, 0];
                // The row header colour marks the active row, with a different colour in 選択 mode.
                cell.BackColor = (row == sheet.ActiveRow.Index) ? (select ? AppConst.ColorCellBackDoubleClick : AppConst.ColorCellBackSelect) : (select ? AppConst.ColorCellBackSelectable : AppConst.ColorCellBackSelectable);

                // Displayed row numbers are 1-based: row 0 shows 1.
                cell.Value = row + 1;
                cell.CanFocus = true;
            }
            {
                FarPoint.Win.Spread.Cell cell = sheet.Cells[row, CH寸法];
                cell.Value = PmHtypesteel.H.ToSpread(prop.H);
                UiUtil.SetCellStat(cell, stand ? EcellStat.Hide : EcellStat.Input);
            }
            {
                FarPoint.Win.Spread.Cell cell = sheet.Cells[row, CB寸法];
                cell.Value = PmHtypesteel.B.ToSpread(prop.B);
                UiUtil.SetCellStat(cell, stand ? EcellStat.Hide : EcellStat.Input);
            }
            {
                FarPoint.Win.Spread.Cell cell = sheet.Cells[row, Ct1寸法];
                cell.Value = PmHtypesteel.t1.ToSpread(prop.t1);
                UiUtil.SetCellStat(cell, stand ? EcellStat.Hide : EcellStat.Input);
            }
            {
                FarPoint.Win.Spread.Cell cell = sheet.Cells[row, Ct2寸法];
                cell.Value = PmHtypesteel.t2.ToSpread(prop.t2);
                UiUtil.SetCellStat(cell, stand ? EcellStat.Hide : EcellStat.Input);
            }
            {
                FarPoint.Win.Spread.Cell cell = sheet.Cells[row, C表記];
                cell.Locked = true;
                cell.BackColor = AppConst.ColorCellBackDecision;
                cell.Value = prop.Name;
            }
            {
                FarPoint.Win.Spread.Cell cell = sheet.Cells[row, C断面二次モーメント];
                cell.Locked = select;
                cell.BackColor = select ? AppConst.ColorCellBackDecision : AppConst.ColorBackNormal;
                cell.Value = PmHtypesteel.MomentOfInertiaOfArea.ToSpread(prop.MomentOfInertiaOfArea);
            }
            {
                FarPoint.Win.Spread.Cell cell = sheet.Cells[row, C断面係数];
                cell.Locked = select;
                cell.BackColor = select ? AppConst.ColorCellBackDecision : AppConst.ColorBackNormal;
                cell.Value = PmHtypesteel.SectionModulus.ToSpread(prop.SectionModulus);
            }
            {
                FarPoint.Win.Spread.Cell cell = sheet.Cells[row, C断面積];
                cell.Locked = select;
                cell.BackColor = select ? AppConst.ColorCellBackDecision : AppConst.ColorBackNormal;
                cell.Value = PmHtypesteel.CrossSectionArea.ToSpread(prop.CrossSectionArea);
            }
            {
                FarPoint.Win.Spread.Cell cell = sheet.Cells[row, C単位重量];
                cell.Locked = select;
                cell.BackColor = select ? AppConst.ColorCellBackDecision : AppConst.ColorBackNormal;
                cell.Value = PmHtypesteel.UnitWeight.ToSpread(prop.UnitWeight);
            }
        }
        /// <summary>
        /// Reads one sheet row back into the existing m_datas entry. A value is taken only when the
        /// cell holds a double, so empty or non-numeric cells keep the previous value, and each
        /// accepted value passes through the matching Normalize. The 表記 column is never read back.
        /// </summary>
        void GetRow(FarPoint.Win.Spread.SheetView sheet, int row)
        {
            Htypesteel prop = m_datas[row];
            {
                FarPoint.Win.Spread.Cell cell = sheet.Cells[row, CH寸法];
                if (cell.Value is double) prop.H = PmHtypesteel.H.Normalize(cell.Value);
            }
            {
                FarPoint.Win.Spread.Cell cell = sheet.Cells[row, CB寸法];
                if (cell.Value is double) prop.B = PmHtypesteel.B.Normalize(cell.Value);
            }
            {
                FarPoint.Win.Spread.Cell cell = sheet.Cells[row, Ct1寸法];
                if (cell.Value is double) prop.t1 = PmHtypesteel.t1.Normalize(cell.Value);
            }
            {
                FarPoint.Win.Spread.Cell cell = sheet.Cells[row, Ct2寸法];
                if (cell.Value is double) prop.t2 = PmHtypesteel.t2.Normalize(cell.Value);
            }
            {
                FarPoint.Win.Spread.Cell cell = sheet.Cells[row, C断面二次モーメント];
                if (cell.Value is double) prop.MomentOfInertiaOfArea = PmHtypesteel.MomentOfInertiaOfArea.Normalize(cell.Value);
            }
            {
                FarPoint.Win.Spread.Cell cell = sheet.Cells[row, C断面係数];
                if (cell.Value is double) prop.SectionModulus = PmHtypesteel.SectionModulus.Normalize(cell.Value);
            }
            {
                FarPoint.Win.Spread.Cell cell = sheet.Cells[row, C断面積];
                if (cell.Value is double) prop.CrossSectionArea = PmHtypesteel.CrossSectionArea.Normalize(cell.Value);
            }
            {
                FarPoint.Win.Spread.Cell cell = sheet.Cells[row, C単位重量];
                if (cell.Value is double) prop.UnitWeight = PmHtypesteel.UnitWeight.Normalize(cell.Value);
            }
        }
        /// <summary>
        /// ヘッダー設定
        /// </summary>
        private void MakeHeader(SheetView sheet)
        {
            // Builds two header rows. 行 and 表記 span both rows, and 標準寸法 spans the four dimension
            // columns in the top row with H, B, t1 and t2 beneath it. Each property column shows
            // its unit in the second row, and SetColumnRange receives that column's PmHtypesteel
            // parameter.
            int col = 0;
            {
                sheet.ColumnHeader.Columns[col].Width = 30;
                sheet.ColumnHeader.Cells[0, col].Value = $"行";
                sheet.ColumnHeader.Cells[0, col].RowSpan = 2;
                sheet.Columns[col].CanFocus = false;
                // The row-number column cannot take focus and shows whole numbers starting at 1.
                sheet.Columns[col].CellType =
                    new NumberCellType { MinimumValue = 1, DecimalPlaces = 0 };
            }
            col = CH寸法;
            {
                sheet.ColumnHeader.Columns[col].Width = 40;
                sheet.ColumnHeader.Cells[0, col].Value = $"標準寸法 (mm)";
                sheet.ColumnHeader.Cells[0, col].ColumnSpan = 4;
                sheet.ColumnHeader.Cells[1, col].Value = $"H";
                UiUtil.SetColumnRange(sheet.Columns[col], PmHtypesteel.H);
            }
            col = CB寸法;
            {
                sheet.ColumnHeader.Columns[col].Width = 40;
                sheet.ColumnHeader.Cells[1, col].Value = $"B";
                UiUtil.SetColumnRange(sheet.Columns[col], PmHtypesteel.B);
            }
            col = Ct1寸法;
            {
                sheet.ColumnHeader.Columns[col].Width = 40;
                sheet.ColumnHeader.Cells[1, col].Value = $"t1";
                UiUtil.SetColumnRange(sheet.Columns[col], PmHtypesteel.t1);
            }
            col = Ct2寸法;
            {
                sheet.ColumnHeader.Columns[col].Width = 40;
                sheet.ColumnHeader.Cells[1, col].Value = $"t2";
                UiUtil.SetColumnRange(sheet.Columns[col], PmHtypesteel.t2);
            }
            col = C表記;
            {
                sheet.ColumnHeader.Columns[col].Width = 160;
                sheet.ColumnHeader.Cells[0, col].Value = $"表記";
                sheet.ColumnHeader.Cells[0, col].RowSpan = 2;
                sheet.Columns[col].CellType = new TextCellType();
            }
            col = C断面二次モーメント;
            {
                sheet.ColumnHeader.Columns[col].Width = 110;
                sheet.ColumnHeader.Cells[0, col].Value = $"断面二次モーメント";
                sheet.ColumnHeader.Cells[0, col].Font = AppConst.SpreadHeaderFontVerySmall;
                sheet.ColumnHeader.Cells[1, col].Value = $"(cm4)";
                sheet.ColumnHeader.Cells[1, col].Font = AppConst.SpreadHeaderFontVerySmall;
                UiUtil.SetColumnRange(sheet.Columns[col], PmHtypesteel.MomentOfInertiaOfArea);
            }
            col = C断面係数;
            {
                sheet.ColumnHeader.Columns[col].Width = 70;
                sheet.ColumnHeader.Cells[0, col].Value = $"断面係数";
                sheet.ColumnHeader.Cells[1, col].Value = $"(cm3)";
                sheet.ColumnHeader.Cells[1, col].Font = AppConst.SpreadHeaderFontVerySmall;
                UiUtil.SetColumnRange(sheet.Columns[col], PmHtypesteel.SectionModulus);
            }
            col = C断面積;
            {
                sheet.ColumnHeader.Columns[col].Width = 70;
                sheet.ColumnHeader.Cells[0, col].Value = $"断面積";
                sheet.ColumnHeader.Cells[1, col].Value = $"(cm2)";
                sheet.ColumnHeader.Cells[1, col].Font = AppConst.SpreadHeaderFontVerySmall;
                UiUtil.SetColumnRange(sheet.Columns[col], PmHtypesteel.CrossSectionArea);
            }
            col = C単位重量;
            {
                sheet.ColumnHeader.Columns[col].Width = 70;
                sheet.ColumnHeader.Cells[0, col].Value = $"単位重量";
                sheet.ColumnHeader.Cells[1, col].Value = $"(kg/m)";
                sheet.ColumnHeader.Cells[1, col].Font = AppConst.SpreadHeaderFontVerySmall;
                UiUtil.SetColumnRange(sheet.Columns[col], PmHtypesteel.UnitWeight);
            }
        }
        #endregion
        #region デザイナー
        private System.ComponentModel.IContainer? components = null;
        private System.Windows.Forms.Button buttonInit = null!;
        private FarPoint.Win.Spread.FpSpread fpSpread = null!;
        private FarPoint.Win.Spread.SheetView fpSpread_Sheet1 = null!;
        private System.Windows.Forms.Button buttonDelete = null!;
        private System.Windows.Forms.Button buttonAdd = null!;
        private System.Windows.Forms.Panel panelBottom = null!;
        private System.Windows.Forms.Button buttonCancel = null!;
        private System.Windows.Forms.Button buttonOk = null!;
        private System.Windows.Forms.Label labelSigmay = null!;
        private System.Windows.Forms.Label labelEd = null!;
        private System.Windows.Forms.TextBox textBoxEd = null!;
        private System.Windows.Forms.TextBox textBoxSigmay = null!;
        private System.Windows.Forms.Label lblNote = null!;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout and event wiring. Setting ClientSize here may raise Resize, which
        /// m_initFlg ignores until the constructor finishes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmHtypesteel));
            this.buttonInit = new System.Windows.Forms.Button();
            this.fpSpread = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
            this.fpSpread_Sheet1 = this.fpSpread.GetSheet(0);
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.labelSigmay = new System.Windows.Forms.Label();
            this.labelEd = new System.Windows.Forms.Label();
            this.textBoxEd = new System.Windows.Forms.TextBox();
            this.textBoxSigmay = new System.Windows.Forms.TextBox();
            this.lblNote = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonInit
            // 
            this.buttonInit.BackColor = System.Drawing.SystemColors.Control;
            this.buttonInit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonInit.Location = new System.Drawing.Point(174, 12);
            this.buttonInit.Name = "buttonInit";
            this.buttonInit.Size = new System.Drawing.Size(96, 25);
            this.buttonInit.TabIndex = 2;
            this.buttonInit.Text = "初期値に戻す";
            this.buttonInit.UseVisualStyleBackColor = false;
            this.buttonInit.Click += new System.EventHandler(this.buttonInit_Click);
            // 
            // fpSpread
            // 
            this.fpSpread.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
            this.fpSpread.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            this.fpSpread.Location = new System.Drawing.Point(12, 43);
            this.fpSpread.Name = "fpSpread";
            this.fpSpread.Size = new System.Drawing.Size(200, 100);
            this.fpSpread.TabIndex = 11;
            this.fpSpread.ClipboardPasting += new FarPoint.Win.Spread.ClipboardPastingEventHandler(this.fpSpread_ClipboardPasting);
            this.fpSpread.ClipboardPasted += new FarPoint.Win.Spread.ClipboardPastedEventHandler(this.fpSpread_ClipboardPasted);
            this.fpSpread.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread_Change);
            this.fpSpread.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpSpread_EnterCell);
            this.fpSpread.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread_CellDoubleClick);
            this.fpSpread.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpSpread_KeyDown);
            // 
            // buttonDelete
            // 
            this.buttonDelete.BackColor = System.Drawing.SystemColors.Control;
            this.buttonDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDelete.Image = (System.Drawing.Image)resources.GetObject("buttonDelete.Image");
            this.buttonDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonDelete.Location = new System.Drawing.Point(93, 12);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(75, 25);
            this.buttonDelete.TabIndex = 1;
            this.buttonDelete.Text = "        削除";
            this.buttonDelete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonDelete.UseVisualStyleBackColor = false;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.BackColor = System.Drawing.SystemColors.Control;
            this.buttonAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAdd.Image = (System.Drawing.Image)resources.GetObject("buttonAdd.Image");
            this.buttonAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonAdd.Location = new System.Drawing.Point(12, 12);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(75, 25);
            this.buttonAdd.TabIndex = 0;
            this.buttonAdd.Text = "        追加";
            this.buttonAdd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonAdd.UseVisualStyleBackColor = false;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panelBottom.Controls.Add(this.buttonCancel);
            this.panelBottom.Controls.Add(this.buttonOk);
            this.panelBottom.Location = new System.Drawing.Point(12, 202);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(400, 40);
            this.panelBottom.TabIndex = 12;
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Location = new System.Drawing.Point(291, 8);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(96, 23);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.BackColor = System.Drawing.SystemColors.Control;
            this.buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOk.Location = new System.Drawing.Point(147, 8);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(96, 23);
            this.buttonOk.TabIndex = 5;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // labelSigmay
            // 
            this.labelSigmay.AutoSize = true;
            this.labelSigmay.Location = new System.Drawing.Point(12, 152);
            this.labelSigmay.Name = "labelSigmay";
            this.labelSigmay.Size = new System.Drawing.Size(223, 15);
            this.labelSigmay.TabIndex = 16;
            this.labelSigmay.Text = "支柱降伏応力度 σy =                   (N/mm2)";
            // 
            // labelEd
            // 
            this.labelEd.AutoSize = true;
            this.labelEd.Location = new System.Drawing.Point(285, 153);
            this.labelEd.Name = "labelEd";
            this.labelEd.Size = new System.Drawing.Size(257, 15);
            this.labelEd.TabIndex = 17;
            this.labelEd.Text = "支柱の弾性係数   E' =                  ×10^5 (N/mm2)";
            // 
            // textBoxEd
            // 
            this.textBoxEd.BackColor = System.Drawing.Color.White;
            this.textBoxEd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxEd.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxEd.Location = new System.Drawing.Point(402, 149);
            this.textBoxEd.Name = "textBoxEd";
            this.textBoxEd.Size = new System.Drawing.Size(48, 23);
            this.textBoxEd.TabIndex = 4;
            this.textBoxEd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxEd.TextChanged += new System.EventHandler(this.textBoxEd_TextChanged);
            // 
            // textBoxSigmay
            // 
            this.textBoxSigmay.BackColor = System.Drawing.Color.White;
            this.textBoxSigmay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxSigmay.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxSigmay.Location = new System.Drawing.Point(129, 149);
            this.textBoxSigmay.Name = "textBoxSigmay";
            this.textBoxSigmay.Size = new System.Drawing.Size(48, 23);
            this.textBoxSigmay.TabIndex = 3;
            this.textBoxSigmay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxSigmay.TextChanged += new System.EventHandler(this.textBoxSigmay_TextChanged);
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.ForeColor = System.Drawing.Color.DarkRed;
            this.lblNote.Location = new System.Drawing.Point(276, 17);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(226, 15);
            this.lblNote.TabIndex = 20;
            this.lblNote.Text = "値の編集は、メニューの \"部材(P)\"から行います";
            // 
            // FmHtypesteel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.ClientSize = new System.Drawing.Size(718, 309);
            this.ControlBox = false;
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.textBoxSigmay);
            this.Controls.Add(this.textBoxEd);
            this.Controls.Add(this.labelEd);
            this.Controls.Add(this.labelSigmay);
            this.Controls.Add(this.buttonInit);
            this.Controls.Add(this.fpSpread);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.panelBottom);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(734, 600);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(734, 300);
            this.Name = "FmHtypesteel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FmHtypesteel";
            this.Shown += new System.EventHandler(this.FmHtypesteel_Shown);
            this.Resize += new System.EventHandler(this.FmHtypesteel_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
