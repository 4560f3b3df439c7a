/*
 * Docked page that edits the shared design conditions of the wire-rope/rock-bolt model, taken from
 * the project's active counter, as a nine-row spread sheet. makeHeader builds the fixed labels,
 * spans and cell states once; DataToUi writes model values into the value column, and UiToData
 * reads the numeric rows back. Typed edits go through the Change event, which runs UiToData and
 * then DataToUi. Checkbox and list-button cells are handled in ButtonClicked, which changes the
 * model directly and then redisplays. Every data method returns at once when the active counter is
 * not a ModelWireR.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using ElroRex;
using ElroRex.CtWireR;
using ElroRex.Parts;
using CalroNix.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace CalroNix.Pages
{
    /// <summary>
    /// ワイヤロープ掛工(ロックボルト)　設計条件（全岩塊共通）
    /// </summary>
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public class PgWireCond : DockContent, IPage
    {
        /// <summary>
        /// Column indices; C操作 holds the list buttons for rows whose values are chosen in another
        /// dialog.
        /// </summary>
        const int C大項目 = 0;
        const int C小項目 = 1;
        const int C記号 = 2;
        const int C単位 = 3;
        const int C値 = 4;
        const int C操作 = 5;
        const int C列数 = 6;

        /// <summary>
        /// Row indices in display order; R行数 is the row count and must follow the last row.
        /// </summary>
        const int R取付角度 = 0;
        const int Rロープ安全率 = 1;
        const int R材質 = 2;
        const int R計画安全率 = 3;
        const int R張力 = 4;
        const int R設計基準強度 = 5;
        const int R摩擦考慮 = 6;
        const int R摩擦係数 = 7;
        const int R水平震度 = 8;
        const int R行数 = 9;

        public Project Project { get; set; }
        public FmMain MainForm { get; set; }
        /// <summary>
        /// Null when the active counter is some other type, which makes the data methods and the
        /// button handler do nothing.
        /// </summary>
        ModelWireR m_wire { get; set; }
        SheetView SheetC { get; set; }
        readonly ButtonCellType m_btnRebar = new();
        readonly ButtonCellType m_btnConcrete = new();

        private Label label1;
        private FpSpread fpSpreadC;

        public PgWireCond(Project prj, FmMain frm)
        {
            InitializeComponent();
            Project = prj;
            MainForm = frm;
            // Read once here, so the page keeps editing this model even if the project's active
            // counter changes later.
            m_wire = Project.ActiveCounter as ModelWireR;

            UiUtil.InitSpread(fpSpreadC);
            SheetC = fpSpreadC.ActiveSheet;
            SheetC.ColumnCount = C列数;
            SheetC.RowCount = R行数;
            fpSpreadC.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
            fpSpreadC.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
            SheetC.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            makeHeader(SheetC);
        }

        private void fpSpreadC_Change(object sender, ChangeEventArgs e)
        {
            // Reads and then redisplays, so the typed value is shown again in the form the model
            // holds.
            UiToData();
            DataToUi();
        }

        private void fpSpreadC_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            if (m_wire == null) { return; }
            // The two checkbox cells are flipped here in the model rather than read back in
            // UiToData, which reads only the five numeric rows.
            if (e.Row == R張力 && e.Column == C値)
            {
                m_wire.Flg引抜力を張力とする = !m_wire.Flg引抜力を張力とする;
            }
            else if (e.Row == R摩擦考慮 && e.Column == C値)
            {
                m_wire.Flg地山岩塊摩擦考慮 = !m_wire.Flg地山岩塊摩擦考慮;
            }
            else if (e.Row == R材質 && e.Column == C操作)
            {
                using FmRebar frm = new();
                frm.Mode = EfmMode.選択;
                frm.Project = Project;
                frm.SelectedName = m_wire.RebarName;
                // Cancelling the picker returns before DataToUi, leaving the model and the sheet
                // as they were.
                if (frm.ShowDialog() != DialogResult.OK) { return; }
                m_wire.RebarName = frm.SelectedName;
            }
            else if (e.Row == R設計基準強度 && e.Column == C操作)
            {
                using FmConcrete frm = new();
                frm.Mode = EfmMode.選択;
                frm.Project = Project;
                frm.SelectedBasisStrength = m_wire.SigmaCk;
                if (frm.ShowDialog() != DialogResult.OK) { return; }
                m_wire.SigmaCk = frm.SelectedBasisStrength;
            }
            else
            {
                // Clicks on any other cell change nothing and skip the redisplay.
                return;
            }
            DataToUi();
        }

        /// <summary>
        /// データから見た目へ
        /// </summary>
        public void DataToUi()
        {
            if (m_wire == null) { return; }
            SheetView sheet = SheetC;
            sheet.Cells[R取付角度, C値].Value = PmWireR.Thita.ToSpread(m_wire.Thita);
            sheet.Cells[Rロープ安全率, C値].Value = PmWireR.WireropwFs.ToSpread(m_wire.WireropeFs);
            sheet.Cells[R材質, C値].Value = m_wire.RebarName;
            sheet.Cells[R計画安全率, C値].Value = PmWireR.Fsa.ToSpread(m_wire.Fsa);
            sheet.Cells[R張力, C値].Value = m_wire.Flg引抜力を張力とする;
            sheet.Cells[R設計基準強度, C値].Value = PmConcrete.BasisStrength.ToSpread(m_wire.SigmaCk);
            sheet.Cells[R摩擦考慮, C値].Value = m_wire.Flg地山岩塊摩擦考慮;
            sheet.Cells[R摩擦係数, C値].Value = PmWireR.MuWire.ToSpread(m_wire.MuWire);
            // μ is editable only while ground–block friction is considered; otherwise its cell is
            // locked but still shows the stored value.
            UiUtil.SetCellStat(sheet.Cells[R摩擦係数, C値], m_wire.Flg地山岩塊摩擦考慮 ? EcellStat.Input : EcellStat.LockFocus);
            sheet.Cells[R水平震度, C値].Value = PmWireR.kh.ToSpread(m_wire.kh);
        }

        /// <summary>
        /// 見た目からデータへ
        /// </summary>
        public void UiToData()
        {
            if (m_wire == null) { return; }
            SheetView sheet = SheetC;
            m_wire.Thita = PmWireR.Thita.FromSpread(sheet.Cells[R取付角度, C値].Value);
            m_wire.WireropeFs = PmWireR.WireropwFs.FromSpread(sheet.Cells[Rロープ安全率, C値].Value);
            m_wire.Fsa = PmWireR.Fsa.FromSpread(sheet.Cells[R計画安全率, C値].Value);
            m_wire.MuWire = PmWireR.MuWire.FromSpread(sheet.Cells[R摩擦係数, C値].Value);
            m_wire.kh = PmWireR.kh.FromSpread(sheet.Cells[R水平震度, C値].Value);
        }

        private void makeHeader(SheetView sheet)
        {
            string[] heads = ["項目", "", "記号", "単位", "値", ""];
            int[] widths = [100, 260, 50, 60, 100, 23];
            for (int c = 0; c < C列数; c++)
            {
                sheet.ColumnHeader.Columns[c].Width = widths[c];
                sheet.ColumnHeader.Cells[0, c].Value = heads[c];
                sheet.Columns[c].CellType = new TextCellType();
                // Every column starts as locked text; setRow later opens only the value cell of
                // each row, and the checkbox rows swap their cell type afterwards.
                UiUtil.SetCellStat(sheet.Columns[c], EcellStat.LockFocus);
            }
            // The first header cell spans the group and item columns, covering the second header
            // cell.
            sheet.ColumnHeader.Cells[0, C大項目].ColumnSpan = 2;
            sheet.Columns[C記号].HorizontalAlignment = CellHorizontalAlignment.Center;
            sheet.Columns[C単位].HorizontalAlignment = CellHorizontalAlignment.Center;
            UiUtil.SetCellStat(sheet.Columns[C操作], EcellStat.Disuse);

            setRow(sheet, R取付角度, "ワイヤロープ", "取付角度", "θ", "°");
            // The group label spans both wire-rope rows; the rock-bolt group spans rows 2 to 4 and
            // the friction group rows 6 and 7, and those rows pass null as the group so the
            // spanned cells are left empty.
            sheet.Cells[R取付角度, C大項目].RowSpan = 2;
            UiUtil.SetCellRange(sheet.Cells[R取付角度, C値], PmWireR.Thita);
            setRow(sheet, Rロープ安全率, null, "安全率", "Fs", "");
            UiUtil.SetCellRange(sheet.Cells[Rロープ安全率, C値], PmWireR.WireropwFs);

            setRow(sheet, R材質, "ロックボルト", "材質", "", "");
            sheet.Cells[R材質, C大項目].RowSpan = 3;
            // The material and σck cells are select-only: their values change only through the
            // list dialogs opened from the C操作 buttons.
            UiUtil.SetCellStat(sheet.Cells[R材質, C値], EcellStat.Selectonly);
            UiUtil.SetCellIcon(sheet.Cells[R材質, C操作], m_btnRebar, EsupportIcon.List);
            setRow(sheet, R計画安全率, null, "極限周面摩擦抵抗の計画安全率", "Fsa", "");
            UiUtil.SetCellRange(sheet.Cells[R計画安全率, C値], PmWireR.Fsa);
            setRow(sheet, R張力, null, "引張力にワイヤロープの張力を用いる", "", "");
            sheet.Cells[R張力, C値].CellType = new CheckBoxCellType();
            sheet.Cells[R張力, C値].HorizontalAlignment = CellHorizontalAlignment.Center;

            setRow(sheet, R設計基準強度, "注入材", "設計基準強度", "σck", "N/mm2");
            UiUtil.SetCellStat(sheet.Cells[R設計基準強度, C値], EcellStat.Selectonly);
            UiUtil.SetCellIcon(sheet.Cells[R設計基準強度, C操作], m_btnConcrete, EsupportIcon.List);

            setRow(sheet, R摩擦考慮, "摩擦", "地山と岩塊の摩擦係数を考慮", "", "");
            sheet.Cells[R摩擦考慮, C大項目].RowSpan = 2;
            sheet.Cells[R摩擦考慮, C値].CellType = new CheckBoxCellType();
            sheet.Cells[R摩擦考慮, C値].HorizontalAlignment = CellHorizontalAlignment.Center;
            setRow(sheet, R摩擦係数, null, "摩擦係数", "μ", "");
            UiUtil.SetCellRange(sheet.Cells[R摩擦係数, C値], PmWireR.MuWire);

            setRow(sheet, R水平震度, "地震", "設計水平震度", "kh", "");
            UiUtil.SetCellRange(sheet.Cells[R水平震度, C値], PmWireR.kh);
        }

        /// <summary>
        /// Writes the label cells of one row, locked against input, and marks its value cell as
        /// input; a null group leaves the first cell untouched so a row span from above can cover
        /// it.
        /// </summary>
        private static void setRow(SheetView sheet, int row, string? group, string item, string sign, string unit)
        {
            if (group != null) { UiUtil.SetCellStatLockFocus(sheet.Cells[row, C大項目], group); }
            UiUtil.SetCellStatLockFocus(sheet.Cells[row, C小項目], item);
            UiUtil.SetCellStatLockFocus(sheet.Cells[row, C記号], sign);
            UiUtil.SetCellStatLockFocus(sheet.Cells[row, C単位], unit);
            UiUtil.SetCellStat(sheet.Cells[row, C値], EcellStat.Input);
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            fpSpreadC = new FpSpread(LegacyBehaviors.None, null);
            ((System.ComponentModel.ISupportInitialize)fpSpreadC).BeginInit();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Font = new Font("メイリオ", 12.75F);
            label1.ForeColor = Color.Blue;
            label1.Location = new Point(0, 3);
            label1.Text = "設計条件";
            fpSpreadC.Font = new Font("ＭＳ Ｐゴシック", 11F);
            fpSpreadC.Location = new Point(12, 31);
            fpSpreadC.Size = new Size(597, 206);
            fpSpreadC.Change += fpSpreadC_Change;
            fpSpreadC.ButtonClicked += fpSpreadC_ButtonClicked;
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.FromArgb(250, 250, 250);
            ClientSize = new Size(800, 450);
            ControlBox = false;
            Controls.Add(fpSpreadC);
            Controls.Add(label1);
            Name = "PgWireCond";
            Text = "PgWireCond";
            ((System.ComponentModel.ISupportInitialize)fpSpreadC).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
