/*
 * A modal dialog that edits additional loads on a wall model: a load name, vertical force V,
 * horizontal force H and arms X and Y for each of seven situations, shown in a 7-row by 6-column
 * spread grid. The constructor clones the given wall, decides between the wall layout and the
 * fence layout from the parent's Type, and builds the sheet and its headers. When the form is
 * shown, it lays out the buttons and DataToUi fills the grid from Wall.LoadTableAdd. A paste runs
 * UiToData and then DataToUi, and OK runs UiToData. Callers read the edited Wall property after
 * OK.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using ElroRex;
using ElroRex.Model;
using System;
using System.Runtime.Versioning;
using System.Windows.Forms;

namespace CalroNix.Forms
{
    /// <summary>
    /// 追加対象状況編集フォーム（SpreadP 7行×6列）
    /// </summary>
    [SupportedOSPlatform("windows")]
    public class FmWallPressureAdd : Form
    {
        // 列インデックス
        const int PC項目 = 0;   // 項目（対象状況名称）
        const int PC荷重名称 = 1;   // 荷重名称
        const int PC鉛直力 = 2;   // 鉛直力 V(kN)
        const int PC水平力 = 3;   // 水平力 H(kN)
        const int PCアームX = 4;   // アーム X(m)
        const int PCアームY = 5;   // アーム Y(m)
        const int PC列数 = 6;   // PC項目〜PCアームY の件数

        // 行インデックス（Esituation 順）
        const int PR常時 = 0;
        const int PR地震時 = 1;
        const int PR堆積時 = 2;
        const int PR積雪時 = 3;
        const int PR落石時柵 = 4;
        const int PR堆積と落石時 = 5;
        const int PR堆積と積雪時 = 6;
        const int PR行数 = 7;   // PR常時〜PR堆積と積雪時 の件数
        /// <summary>
        /// Stays false until the constructor ends, so a Resize raised while InitializeComponent
        /// sets ClientSize returns early instead of moving controls that are not yet set up.
        /// </summary>
        private bool m_initFlg;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private FarPoint.Win.Spread.FpSpread fpSpreadPress;
        private FarPoint.Win.Spread.SheetView fpSpreadPress_Sheet1;

        /// <summary>
        /// 編集対象の 防護壁モデル（LoadTableAdd を保持する）
        /// </summary>
        public ModelWall Wall { get; private set; }

        /// <summary>
        /// 追加対象状況を表示・編集する FpSpread
        /// </summary>
        public FpSpread SpreadP { get; set; }

        /// <summary>
        /// SpreadP の有効シート
        /// </summary>
        private FarPoint.Win.Spread.SheetView SheetP { get; set; }

        /// <summary>
        /// 防護壁：true／落石防護柵：false
        /// </summary>
        private bool Flg防護壁 { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="wall">編集対象の防護壁モデル（クローンされる）</param>
        /// <param name="counter">クローン先の親 Counter</param>
        public FmWallPressureAdd(ElroRex.ModelWall wall, ElroRex.Counter counter)
        {
            // デザイナ挙動
            InitializeComponent();

            // All edits go to this returned Wall, not to the wall argument.
            Wall = wall.Clone(counter);
            // For any other parent type, Flg防護壁 keeps its default of false, so the form uses the
            // fence layout with all seven rows editable.
            switch (Wall.Parent.Type)
            {
                case ElroRex.ECounterType.落石防護擁壁: Flg防護壁 = true; break;
                case ElroRex.ECounterType.落石防護柵擁壁: Flg防護壁 = false; break;
                default: break;
            }

            // SpreadP refers to the designer-created control, and the rest of the class works
            // through this property.
            this.SpreadP = fpSpreadPress;

            //スプレッドのデザイン
            UiUtil.InitSpread(SpreadP);
            SheetP = SpreadP.ActiveSheet;
            // These counts match PC列数 and PR行数; MakePressHeader, DataToUi and UiToData index rows
            // 0 to 6 and columns 0 to 5 and depend on this size.
            SheetP.ColumnCount = 6;
            SheetP.RowCount = 7;
            // Two header rows hold the quantity name above its unit; columns with no unit merge
            // both rows with RowSpan.
            SheetP.ColumnHeader.RowCount = 2;
            SpreadP.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            SpreadP.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            SpreadP.Width = 502;    //6列分　都度調整
            SpreadP.Height = 189;   //約10行分
            SpreadP.AutoClipboard = true;
            SheetP.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Range;
            this.MakePressHeader(SheetP);

            m_initFlg = true;
        }

        private void FmWallPressureAdd_Shown(object sender, EventArgs e)
        {
            // Places the buttons against the final ClientSize before the grid is filled, because
            // the Resize guard skipped any resize during construction.
            FmWallPressureAdd_Resize(sender, e);
            this.DataToUi();
        }
        private void FmWallPressureAdd_Resize(object sender, EventArgs e)
        {
            if (m_initFlg == false) { return; }
            //左下寄せに変更
            this.panelBottom.Left = 0;
            // Docks the panel to the bottom edge at full client width.
            this.panelBottom.Top = this.ClientSize.Height - this.panelBottom.Height;
            this.panelBottom.Width = this.ClientSize.Width;
            // Right-aligns Cancel and puts OK to its left, with one AppConst.UiSpaceInterButton
            // gap each. With width 524, 96-wide buttons and gap g, Cancel is at 428-g and OK is at
            // 332-2g.
            this.buttonCancel.Left = this.panelBottom.Width - this.buttonCancel.Width - AppConst.UiSpaceInterButton;
            this.buttonOk.Left = this.buttonCancel.Left - this.buttonOk.Width - AppConst.UiSpaceInterButton;
        }
        /// <summary>
        /// Enter and Leave swap in a new focus renderer each time: a visible selection frame while
        /// the grid has focus, and none after it loses focus.
        /// </summary>
        private void fpSpreadPress_Enter(object sender, EventArgs e)
        {
            //選択図形あり（ペーストが効きやすくする為）
            SpreadP.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
        }

        private void fpSpreadPress_Leave(object sender, EventArgs e)
        {
            //選択図形なし
            SpreadP.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // The grid is committed to Wall before DialogResult is set, which closes the modal
            // dialog.
            this.UiToData();
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Writes nothing, but any paste before this has already replaced Wall.LoadTableAdd
            // through UiToData.
            this.DialogResult = DialogResult.Cancel;
        }

        private void fpSpreadPress_ClipboardPasted(object sender, ClipboardPastedEventArgs e)
        {
            // Writes the pasted cells into Wall, then redraws, so the values pass through
            // FromSpread and ToSpread and the wall layout clears rows 4 to 6 again.
            this.UiToData();
            this.DataToUi();
        }

        /// <summary>
        /// 表示
        /// </summary>
        public void DataToUi()
        {
            FarPoint.Win.Spread.SheetView s = SheetP;
            WallLoadTable tbl = Wall.LoadTableAdd;

            // Covers all seven situations, rows 0 to 6.
            for (int r = 0; r <= 6; r++)
            {
                //防護壁と落石防護柵の場合でスプレッドの構造が変わる
                if ((Flg防護壁 == true) && (r >= 4))
                {
                    s.Cells[r, PC荷重名称].Value = "";
                    s.Cells[r, PC鉛直力].Value = null;
                    s.Cells[r, PC水平力].Value = null;
                    s.Cells[r, PCアームX].Value = null;
                    s.Cells[r, PCアームY].Value = null;
                    UiUtil.SetCellStat(SheetP.Cells[r, PC荷重名称], EcellStat.Disuse);
                    UiUtil.SetCellStat(SheetP.Cells[r, PC鉛直力], EcellStat.Disuse);
                    UiUtil.SetCellStat(SheetP.Cells[r, PC水平力], EcellStat.Disuse);
                    UiUtil.SetCellStat(SheetP.Cells[r, PCアームX], EcellStat.Disuse);
                    UiUtil.SetCellStat(SheetP.Cells[r, PCアームY], EcellStat.Disuse);
                }
                else
                {
                    // Each cell gets the row's situation entry in the table, and the PmWall
                    // parameter's ToSpread converts it for display.
                    s.Cells[r, PC荷重名称].Value = tbl[(ElroRex.Esituation)r].Name;
                    s.Cells[r, PC鉛直力].Value = PmWall.V.ToSpread(tbl[(ElroRex.Esituation)r].V);
                    s.Cells[r, PC水平力].Value = PmWall.H.ToSpread(tbl[(ElroRex.Esituation)r].H);
                    s.Cells[r, PCアームX].Value = PmWall.X.ToSpread(tbl[(ElroRex.Esituation)r].X);
                    s.Cells[r, PCアームY].Value = PmWall.Y.ToSpread(tbl[(ElroRex.Esituation)r].Y);
                    UiUtil.SetCellStat(SheetP.Cells[r, PC鉛直力], EcellStat.Input);
                    UiUtil.SetCellStat(SheetP.Cells[r, PC水平力], EcellStat.Input);
                    UiUtil.SetCellStat(SheetP.Cells[r, PCアームX], EcellStat.Input);
                    UiUtil.SetCellStat(SheetP.Cells[r, PCアームY], EcellStat.Input);
                }
            }
        }

        /// <summary>
        /// 反映
        /// </summary>
        public void UiToData()
        {
            FarPoint.Win.Spread.SheetView s = SheetP;
            // Builds a new table from the grid and does not merge it into the old one, so every
            // row, including blanked ones, takes whatever the cells currently hold.
            WallLoadTable tbl = new WallLoadTable();

            for (int r = 0; r <= 6; r++)
            {
                // A null name cell, such as a blanked row, is stored as an empty string.
                string str = (string)s.Cells[r, PC荷重名称].Value;
                tbl[(ElroRex.Esituation)r].Name = str == null ? "" : str;
                // Each numeric cell goes through the matching PmWall parameter's FromSpread, which
                // is the reverse of the ToSpread used in DataToUi.
                tbl[(ElroRex.Esituation)r].V = PmWall.V.FromSpread(s.Cells[r, PC鉛直力].Value);
                tbl[(ElroRex.Esituation)r].H = PmWall.H.FromSpread(s.Cells[r, PC水平力].Value);
                tbl[(ElroRex.Esituation)r].X = PmWall.X.FromSpread(s.Cells[r, PCアームX].Value);
                tbl[(ElroRex.Esituation)r].Y = PmWall.Y.FromSpread(s.Cells[r, PCアームY].Value);
            }
            // Replaces the whole additional-load table on the cloned wall.
            Wall.LoadTableAdd = tbl;
        }

        /// <summary>
        /// スプレッドのデザイン
        /// </summary>
        /// <param name="sheet"></param>
        private void MakePressHeader(FarPoint.Win.Spread.SheetView sheet)
        {
            //--- ヘッダ -----------------------------------
            int c;
            c = PC項目;
            // Header widths: the item column is 100 and the other five are 80 each.
            sheet.ColumnHeader.Columns[c].Width = 100;
            sheet.ColumnHeader.Cells[0, c].Value = "追加対象状況";
            sheet.ColumnHeader.Cells[0, c].RowSpan = 2;
            sheet.Columns[c].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
            // The item labels are fixed per row through the PR constants, so the 落石時 label goes on
            // row PR落石時柵, which is row 4.
            sheet.Cells[PR常時, PC項目].Value = "常時";
            sheet.Cells[PR落石時柵, PC項目].Value = "落石時";
            sheet.Cells[PR地震時, PC項目].Value = "地震時";
            sheet.Cells[PR堆積時, PC項目].Value = "堆積時";
            sheet.Cells[PR積雪時, PC項目].Value = "積雪時";
            sheet.Cells[PR堆積と落石時, PC項目].Value = "堆積と落石時";
            sheet.Cells[PR堆積と積雪時, PC項目].Value = "堆積と積雪時";

            c = PC荷重名称;
            sheet.ColumnHeader.Columns[c].Width = 80;
            sheet.ColumnHeader.Cells[0, c].Value = "荷重名称";
            sheet.ColumnHeader.Cells[0, c].RowSpan = 2;
            sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Left;

            c = PC鉛直力;
            sheet.ColumnHeader.Columns[c].Width = 80;
            sheet.ColumnHeader.Cells[0, c].Value = "鉛直力";
            sheet.ColumnHeader.Cells[1, c].Value = "V(kN)";
            sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;

            c = PC水平力;
            sheet.ColumnHeader.Columns[c].Width = 80;
            sheet.ColumnHeader.Cells[0, c].Value = "水平力";
            sheet.ColumnHeader.Cells[1, c].Value = "H(kN)";
            sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;

            c = PCアームX;
            sheet.ColumnHeader.Columns[c].Width = 80;
            sheet.ColumnHeader.Cells[0, c].Value = "アームX";
            sheet.ColumnHeader.Cells[1, c].Value = "(m)";
            sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;

            c = PCアームY;
            sheet.ColumnHeader.Columns[c].Width = 80;
            sheet.ColumnHeader.Cells[0, c].Value = "アームY";
            sheet.ColumnHeader.Cells[1, c].Value = "(m)";
            sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;

            //--- セルタイプデザインのみ全行に一度に設定
            for (int r = 0; r <= 6; r++)
            {
                sheet.Cells[r, PC荷重名称].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
                UiUtil.SetCellRange(sheet.Cells[r, PC鉛直力], PmWall.V);
                UiUtil.SetCellRange(sheet.Cells[r, PC水平力], PmWall.H);
                UiUtil.SetCellRange(sheet.Cells[r, PCアームX], PmWall.X);
                UiUtil.SetCellRange(sheet.Cells[r, PCアームY], PmWall.Y);
                UiUtil.SetCellStat(sheet.Cells[r, PC項目], EcellStat.LockHeader);
                UiUtil.SetCellStat(SheetP.Cells[r, PC荷重名称], EcellStat.Input);
                UiUtil.SetCellStat(SheetP.Cells[r, PC鉛直力], EcellStat.Input);
                UiUtil.SetCellStat(SheetP.Cells[r, PC水平力], EcellStat.Input);
                UiUtil.SetCellStat(SheetP.Cells[r, PCアームX], EcellStat.Input);
                UiUtil.SetCellStat(SheetP.Cells[r, PCアームY], EcellStat.Input);
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container; the base class disposes the controls in the
            // form's collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: it builds the grid from an embedded resource, sets a 524×255 client
        /// area, and wires the Shown, Resize, paste, focus and button handlers that drive the flow
        /// above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmWallPressureAdd));
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.fpSpreadPress = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
            this.fpSpreadPress_Sheet1 = this.fpSpreadPress.GetSheet(0);
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadPress)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panelBottom.Controls.Add(this.buttonCancel);
            this.panelBottom.Controls.Add(this.buttonOk);
            this.panelBottom.Location = new System.Drawing.Point(12, 207);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(400, 40);
            this.panelBottom.TabIndex = 18;
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Location = new System.Drawing.Point(291, 8);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(96, 23);
            this.buttonCancel.TabIndex = 1;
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
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // fpSpreadPress
            // 
            this.fpSpreadPress.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
            this.fpSpreadPress.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            this.fpSpreadPress.Location = new System.Drawing.Point(12, 12);
            this.fpSpreadPress.Name = "fpSpreadPress";
            this.fpSpreadPress.Size = new System.Drawing.Size(502, 189);
            this.fpSpreadPress.TabIndex = 19;
            this.fpSpreadPress.ClipboardPasted += new FarPoint.Win.Spread.ClipboardPastedEventHandler(this.fpSpreadPress_ClipboardPasted);
            this.fpSpreadPress.Enter += new System.EventHandler(this.fpSpreadPress_Enter);
            this.fpSpreadPress.Leave += new System.EventHandler(this.fpSpreadPress_Leave);
            // 
            // FmWallPressureAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.ClientSize = new System.Drawing.Size(524, 255);
            this.ControlBox = false;
            this.Controls.Add(this.fpSpreadPress);
            this.Controls.Add(this.panelBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmWallPressureAdd";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "追加荷重編集";
            this.Shown += new System.EventHandler(this.FmWallPressureAdd_Shown);
            this.Resize += new System.EventHandler(this.FmWallPressureAdd_Resize);
            this.panelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadPress)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
