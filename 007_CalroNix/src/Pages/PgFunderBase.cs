/*
 * Shows and edits the foundation check for the active ModelFunder. It has an eight-row size sheet
 * of foundation and ground parameters, a read-only list of per-stone overturning and
 * horizontal-force results, and a button that writes a Word calculation sheet for the selected
 * stone. Edits, shape changes and dialog results pass through UiToData, which pulls the size sheet
 * into the model, then DataToUi, which rebuilds both sheets from the model under the m_flgUpdate
 * guard. The list is filled by calling SetTargetStone for each stone in turn and reading the
 * model's results. Selecting a list row stores the stone ID on the counter and refreshes the
 * button and row highlights.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using ElroRex;
using ElroRex.CtFunder;
using ElroRex.Model;
using static ElroRex.WordBase;
using CalroNix.Forms;
using Symerix.App;
using Symerix.Html;
using BraleLio;
using System;
using System.Drawing;
using System.Runtime.Versioning;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Symerix;

namespace CalroNix.Pages {

    [SupportedOSPlatform("windows")]
    public partial class PgFunderBase:DockContent, IPage {

        #region 宣言

        //*** サイズのスプレッド定義 **********************************
        const int SC部位   = 0;
        /// <summary>
        /// Column indices of the size sheet. Every cell access and the button handler's column test
        /// use these, so the sheet layout and MakeSizeHeader must stay in this order.
        /// </summary>
        const int SC項目   = 1;
        const int SC記号   = 2;
        const int SC単位   = 3;
        const int SC値     = 4;
        const int SC操作   = 5;
        /// <summary>
        /// SC列数 is one past the last index (SC操作 = 5), so the sheet gets six columns.
        /// </summary>
        const int SC列数   = 6;

        /// <summary>
        /// Row indices of the size sheet. fpSpreadSize_ButtonClicked matches rows by literal
        /// numbers 1 and 3 to 7, which equal SR基礎幅 and SR有効長係数 through SR地盤のC. Reordering these
        /// rows means updating those cases as well.
        /// </summary>
        const int SR基礎高     = 0;
        const int SR基礎幅     = 1;
        const int SR基礎奥行   = 2;
        const int SR有効長係数 = 3;
        const int SR基礎のγ    = 4;
        const int SR地盤のγ    = 5;
        const int SR地盤のφ    = 6;
        const int SR地盤のC    = 7;
        /// <summary>
        /// SR行数 is the row count (eight rows, 0 to 7), and it also sizes m_btnS.
        /// </summary>
        const int SR行数       = 8;

        //*** リストのスプレッド定義 **********************************
        const int L行       =  0;
        /// <summary>
        /// Column indices of the stone list. L岩塊ID holds the stone ID that row selection and
        /// highlighting read back, and L安定度色 is a narrow colour swatch beside the stability value.
        /// </summary>
        const int L岩塊ID   =  1;
        const int L岩塊番号 =  2;
        const int L形態     =  3;
        const int L安定度   =  4;
        const int L安定度色 =  5;
        const int L標高     =  6;
        const int L転倒     =  7;
        const int L転倒判定 =  8;
        const int L水平     =  9;
        const int L水平判定 = 10;
        /// <summary>
        /// L列数 is one past L水平判定, giving eleven list columns.
        /// </summary>
        const int L列数     = 11;

        #endregion

        #region メンバー変数

        /// <summary>
        /// Set only as the last step of a constructor that got through setup. If the active counter
        /// is not a ModelFunder, the constructor returns early, this stays false, and the resize
        /// handler does nothing.
        /// </summary>
        private bool m_initFlg; // ロード時にTrue
        /// <summary>
        /// One ButtonCellType per size row, so each operation cell can carry its own icon through
        /// UiUtil.SetCellIcon instead of sharing the column's cell type.
        /// </summary>
        private ButtonCellType[] m_btnS; // サイズボタンセル
        /// <summary>
        /// While true, the radio-button handlers return at once. Setting Checked in dataToUi raises
        /// CheckedChanged, and without this guard the handlers would run UiToData and DataToUi
        /// again in the middle of a refresh.
        /// </summary>
        private bool m_flgUpdate; // ＵＩ更新中にTrue

        #endregion

        #region プロパティ

        /// <summary>
        /// Supplied by the constructor. Project gives the active counter and the stone collection,
        /// and MainForm gives the temp directory and settings.
        /// </summary>
        public Project  Project    { get; set; }
        public FmMain   MainForm   { get; set; }

        /// <summary>
        /// Stays null when the project's active counter is null or is not a ModelFunder, which is
        /// why most handlers and DataToUi/UiToData check it first.
        /// </summary>
        private ModelFunder m_model { get;set; }

        public FarPoint.Win.Spread.FpSpread SpreadS { get; set; } // サイズのスプレッド
        private FarPoint.Win.Spread.SheetView SheetS { get; set; } // サイズのシート
        public FarPoint.Win.Spread.FpSpread SpreadL { get; set; } // リストのスプレッド
        private FarPoint.Win.Spread.SheetView SheetL { get; set; } // リストのシート

        #endregion

        #region コンストラクタ

        public PgFunderBase(Project prj,FmMain frm) {
            // The designer controls must exist before the spreads below are wrapped and
            // configured.
            InitializeComponent();

            Project    = prj;
            MainForm   = frm;

            // Only a ModelFunder is taken as the model. Any other counter type ends the
            // constructor here, before the button cells and spreads are set up and before
            // m_initFlg is set.
            if ( Project.ActiveCounter != null ) {
                Counter b = Project.ActiveCounter;
                if ( ! ( b is ModelFunder ) ) { return ; }
                m_model = (ModelFunder)b;
            }
            // Button cell types are created before MakeSizeHeader, which hands them to
            // SetCellIcon.
            m_btnS = new ButtonCellType[SR行数];
            for ( int i = 0 ; i < SR行数 ; i++ ) { m_btnS[i] = new ButtonCellType(); }

            // サイズのスプレッド
            SpreadS = fpSpreadSize;
            // The spread's general setup comes from UiUtil.InitSpread. The lines below then fix
            // the size sheet at exactly eight rows and six columns, with no scroll bars, in a 330
            // by 190 box.
            UiUtil.InitSpread(SpreadS);
            SheetS = SpreadS.ActiveSheet;
            SheetS.ColumnCount = SC列数;
            SheetS.RowCount = SR行数;
            SpreadS.VerticalScrollBarPolicy    = ScrollBarPolicy.Never;
            SpreadS.HorizontalScrollBarPolicy  = ScrollBarPolicy.Never;
            SpreadS.Width = 330;
            SpreadS.Height = 190;
            SpreadS.AutoClipboard = true; // クリップボードを使用
            SheetS.SelectionPolicy = SelectionPolicy.Range;  // セル選択範囲
            // The header and fixed labels are built once here. Later refreshes only rewrite the
            // value column, the shape-dependent labels and the cell states.
            MakeSizeHeader(SheetS);

            // リストのスプレッド
            SpreadL = fpSpreadList;
            // Unlike the size sheet, the list keeps its vertical scroll bar and gets no fixed row
            // count or height. SetStoneList sets the rows and the resize handler sets the height.
            UiUtil.InitSpread(SpreadL);
            SheetL = SpreadL.ActiveSheet;
            SheetL.ColumnCount = L列数;
            SpreadL.HorizontalScrollBarPolicy  = ScrollBarPolicy.Never;
            SpreadL.Width = 468;
            SpreadL.AutoClipboard = true; // クリップボードを使用
            SheetL.SelectionPolicy = SelectionPolicy.Range;  // セル選択範囲
            MakeListHeader(SheetL);

            // 基礎の三断面図の位置
            int y = SpreadS.Top + SpreadS.Height + AppConst.UiSpaceBottom;
            pictureBox円柱.Location = new System.Drawing.Point(12,y);
            pictureBox連続.Location = new System.Drawing.Point(12,y);
            pictureBox直接.Location = new System.Drawing.Point(12,y);

            m_initFlg = true;
        }

        #endregion

        #region イベント関係

        /// <summary>Page表示</summary>
        private void PgFunderBase_Shown(object sender, EventArgs e) {
            // Resize events raised while the form is built come before m_initFlg is set and are
            // skipped, so the list height is fitted once more when the page first appears.
            PgFunderBase_Resize(sender, e);
        }

        /// <summary>Page変更</summary>
        private void PgFunderBase_Resize(object sender, EventArgs e) {
            if ( ! m_initFlg ) return;
            if ( this.ClientSize.Width <= 0 ) return;
            // Stretches the list down to the bottom of the page, minus the standard gap. For
            // example, a client height of 592 and a list top of 58 give 534 minus
            // AppConst.UiSpaceBottom.
            SpreadL.Height = this.ClientSize.Height - SpreadL.Top - AppConst.UiSpaceBottom;
        }

        /// <summary>サイズのスプレッド得フォーカス</summary>
        private void fpSpreadSize_Enter(object sender, EventArgs e) {
            // Shows a simple focus frame only while this spread has the keyboard focus. Leave
            // switches it off again.
            SpreadS.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
        }

        /// <summary>サイズ失得フォーカス</summary>
        private void fpSpreadSize_Leave(object sender, EventArgs e) {
            SpreadS.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
        }

        /// <summary>サイズのスプレッド貼り付け前</summary>
        private void fpSpreadSize_ClipboardPasting(object sender,FarPoint.Win.Spread.ClipboardPastingEventArgs e) {
        }

        /// <summary>サイズのスプレッド貼り付け後</summary>
        private void fpSpreadSize_ClipboardPasted(object sender,FarPoint.Win.Spread.ClipboardPastedEventArgs e) {
            // A paste can change several value cells at once. Reading the whole sheet back and
            // then redrawing it keeps the model and the display in step.
            UiToData();
            DataToUi();
        }

        /// <summary>サイズのスプレッド値修正時</summary>
        private void fpSpreadSize_Change(object sender,ChangeEventArgs e) {
            // Every edited value goes into the model through GetSize and is then shown again from
            // the model. The cell ends up showing the model's value as converted back by ToSpread,
            // and the stone list is recalculated from the new sizes.
            UiToData();
            DataToUi();
        }

        /// <summary>サイズのスプレッドボタンクリック</summary>
        private void fpSpreadSize_ButtonClicked(object sender,EditorNotifyEventArgs e) {
            // Only clicks in the operation column act. Rows 0 and 2 have disused buttons and no
            // case here, so clicks on them do nothing.
            if ( Project == null ) return;
            if ( m_model == null ) return;
            if ( e.Column != SC操作 ) return ; 
            switch ( e.Row ) {
                // Rows 1 and 3 show generated HTML help. Rows 4 to 6 open picker dialogs, and on
                // OK they write the chosen value into the model and refresh. Cancel leaves the
                // model as it was. Row 7 only shows an explanatory picture.
                case 1 : helpBaseWidth();  break;
                case 3 : helpCoefLe(); break;
                case 4 : {
                    using ( FmGammaC f = new FmGammaC() ) {
                        f.Gamma = m_model.γc;
                        if ( f.ShowDialog() == DialogResult.OK ) {
                            m_model.γc = f.Gamma;
                            DataToUi();
                        }
                    }
                }
                    break;
                case 5 : {
                    using ( FmGammaS f = new FmGammaS() ) {
                        if ( f.ShowDialog() == DialogResult.OK ) {
                            m_model.γs = f.Gamma;
                            DataToUi();
                        }
                    }
                }
                    break;
                case 6 : {
                    using ( FmFaiS f = new FmFaiS() ) {
                        f.Fai = m_model.φs;
                        if ( f.ShowDialog() == DialogResult.OK ) {
                            m_model.φs = f.Fai;
                            DataToUi();
                        }
                    }
                }
                    break;
                case 7 : {
                    using ( FmPicture f = new FmPicture("C,φ解説", "土の強度定数.png", 547, 550) ) {
                        f.ShowDialog();
                    }
                }
                    break;
            }
        }

        /// <summary>リストのスプレッド得フォーカス</summary>
        private void fpSpreadList_Enter(object sender, EventArgs e) {
            SpreadL.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
        }

        /// <summary>リスト失得フォーカス</summary>
        private void fpSpreadList_Leave(object sender, EventArgs e) {
            SpreadL.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
        }

        /// <summary>リストのスプレッド貼り付け拒否</summary>
        private void fpSpreadList_ClipboardPasting(object sender,FarPoint.Win.Spread.ClipboardPastingEventArgs e) {
            // The list shows calculated results only, so any paste into it is cancelled.
            e.Handled = true;
        }

        /// <summary>リストのスプレッドセルを選択</summary>
        private void fpSpreadList_EnterCell(object sender,FarPoint.Win.Spread.EnterCellEventArgs e) {
            if ( Project == null ) return;
            // The hidden ID column, not the row number, identifies the stone, so a selection still
            // finds the right stone after the list is sorted. The cast assumes SetStoneRow has
            // filled the cell.
            int id = (int)SheetL.Cells[e.Row,L岩塊ID].Value;
            Counter tg = Project.ActiveCounter;
            if ( tg != null ) {
                // The selection is kept on the project's active counter, which the constructor
                // took as m_model. SettedStone then reads it back from the model.
                tg.UiSelectedStoneId = id;
                SettedStone();
            }
        }

        /// <summary>ラジオボタン円柱状</summary>
        private void radioButton円柱_CheckedChanged(object sender, EventArgs e) {
            if ( m_flgUpdate ) return;
            if ( m_model == null ) return;
            // Pending sheet values are saved before the shape changes, because the DataToUi that
            // follows rewrites every value cell from the model.
            UiToData();
            m_model.基礎形状 = EbaseForm.円柱;
            DataToUi();
        }

        /// <summary>ラジオボタン連続基礎</summary>
        private void radioButton連続_CheckedChanged(object sender, EventArgs e) {
            if ( m_flgUpdate ) return;
            if ( m_model == null ) return;
            UiToData();
            m_model.基礎形状 = EbaseForm.連続基礎;
            DataToUi();
        }

        /// <summary>ラジオボタン直接基礎</summary>
        private void radioButton直接_CheckedChanged(object sender, EventArgs e) {
            if ( m_flgUpdate ) return;
            if ( m_model == null ) return;
            UiToData();
            m_model.基礎形状 = EbaseForm.直接基礎;
            DataToUi();
        }
        
        /// <summary>ワードボタンをクリック</summary>
        private void buttonWord_Click(object sender, EventArgs e) {
            // Nothing is written when the model has no stones or no selected stone.
            if ( m_model.StoneIds.Length <= 0 ) return;
            if ( m_model.UiSelectedStoneId.IsNull() ) return;
            int sid = m_model.UiSelectedStoneId;
            if ( sid.IsNull() ) return;

            try {
                // Listing the stones leaves the model targeted at whichever stone was rendered
                // last, so the selected stone must be set again before the report is built.
                m_model.SetTargetStone(sid);
                string file = MainForm.TempDir.NotLockedFilePath("基礎工の計算","docx");
                // The document is disposed before UiUtil.Show opens the file, so the Word file is
                // complete when it is shown. NotLockedFilePath picks a file path in the main
                // form's temp directory.
                using ( Docx doc = new Docx(file, ElroRexSectionProp().Build() )) {
                    new WordFunder(doc, m_model).〇1基礎工の計算();
                }
                UiUtil.Show(file);
            } catch ( Exception ex ) {
                MessageBox.Show(ex.Message, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>基礎解説ボタンをクリック</summary>
        private void btn解説基礎_Click(object sender, EventArgs e) {
            // The extra 20 in each dimension is added to the picture's own size to give the dialog
            // some room around it.
            using ( FmPicture f = new FmPicture("基礎形状解説", "土中基礎解説.png", 676+20, 550+20)) {
                f.ShowDialog();
            }
        }

        #endregion

        #region メソッド

        /// <summary>データをＵＩに設定</summary>
        public void DataToUi() {
            // Without a model there is nothing to show, and the page keeps the state the
            // constructor left.
            if ( m_model == null ) { return ;}

            m_flgUpdate = true;
            // The flag is set before and cleared after the inner refresh, so radio events raised
            // during it are ignored.
            dataToUi();
            m_flgUpdate = false;
        }

        /// <summary>データをＵＩに設定</summary>
        private void dataToUi() {
            // The shape picks the checked radio button and the single visible section picture. It
            // also relabels the width row: a cylinder uses diameter D, and the other two shapes
            // use width B.
            switch ( m_model.基礎形状 ) {
                case EbaseForm.円柱:
                    radioButton円柱.Checked = true;
                    pictureBox円柱.Visible = true;
                    pictureBox連続.Visible = false;
                    pictureBox直接.Visible = false;
                    SheetS.Cells[SR基礎幅,SC項目].Value = "基礎直径";
                    SheetS.Cells[SR基礎幅,SC記号].Value = "D";
                    break;
                case EbaseForm.連続基礎:
                    radioButton連続.Checked = true;
                    pictureBox円柱.Visible = false;
                    pictureBox連続.Visible = true;
                    pictureBox直接.Visible = false;
                    SheetS.Cells[SR基礎幅,SC項目].Value = "基礎幅";
                    SheetS.Cells[SR基礎幅,SC記号].Value = "B";
                    break;
                case EbaseForm.直接基礎:
                    radioButton直接.Checked = true;
                    pictureBox円柱.Visible = false;
                    pictureBox連続.Visible = false;
                    pictureBox直接.Visible = true;
                    SheetS.Cells[SR基礎幅,SC項目].Value = "基礎幅";
                    SheetS.Cells[SR基礎幅,SC記号].Value = "B";
                    break;
            }
            // Values and cell states are written after the label changes, and the list is rebuilt
            // from the updated model last.
            SetSize(SheetS);
            SetStoneList();
            // The guide label follows the application setting on every refresh, so a change to the
            // setting shows up on the next edit.
            labelHelp.Visible = MainForm.Setting.FlgGuideString;
        }

        /// <summary>ＵＩから値を取得</summary>
        public void UiToData() {
            if ( m_model == null ) return ;
            // Only the size sheet feeds the model. The list is output only, and shape changes are
            // written straight to the model by the radio handlers.
            GetSize(SheetS);
        }

        /// <summary>選択地山をセット</summary>
        private void SettedStone() {
            // The report button is enabled only when the model reports that a stone report can be
            // made for the current selection. A null model also disables it.
            buttonWord.Enabled = m_model != null && m_model.IsCalcbookAble(m_model.UiSelectedStoneId) == ECalcbook.可_岩塊の計算書;
            string wd = "　　計算詳細[";
            if ( buttonWord.Enabled ) {
                // When the selected stone is found, the button caption shows its stone number and
                // each list row is shaded as selected or selectable by comparing its ID cell. Rows
                // without an ID are left alone. If the stone is not found the caption shows ???,
                // and if the button is disabled it shows ---.
                Stone tg = Project.Stones.GetById(m_model.UiSelectedStoneId);
                if ( tg != null ) {
                    wd += tg.StoneNo ;
                    buttonWord.Text = wd + "]";
                    for ( int r = 0 ; r < SheetL.RowCount ; r++ ) {
                        Cell cell =SheetL.Cells[r,L岩塊ID];
                        if ( cell.Value != null ) {
                            int id = (int)cell.Value;
                            SheetL.Cells[r,L行].BackColor = (m_model.UiSelectedStoneId == id ) ? AppConst.ColorCellBackSelect : AppConst.ColorCellBackSelectable;
                        }
                    }
                    return ;
                } else {
                    buttonWord.Text = wd + "???]";
                }
            } else {
                buttonWord.Text = wd + "---]";
            }
        }

        /// <summary>サイズのＵＩを設定</summary>
        private void SetSize(SheetView sheet) {
            double dp = m_model.Fence.d;

            int c = SC値;
            // Every value cell is filled through its PmFunder parameter's ToSpread, which pairs
            // with the FromSpread calls in GetSize.
            sheet.Cells[SR基礎高     ,c].Value = PmFunder.Df.ToSpread(m_model.Df);
            sheet.Cells[SR基礎幅     ,c].Value = PmFunder.BaseWidth.ToSpread(m_model.BaseWidth);
            // The width cell is locked against editing, and its help button is the only action on
            // that row.
            UiUtil.SetCellStat(sheet.Cells[SR基礎幅,c], EcellStat.LockFocus);
            sheet.Cells[SR基礎奥行   ,c].Value = PmFunder.D1.ToSpread(m_model.D1);
            sheet.Cells[SR有効長係数 ,c].Value = PmFunder.CoefL.ToSpread(m_model.CoefL);
            sheet.Cells[SR基礎のγ    ,c].Value = PmFunder.γc.ToSpread(m_model.γc);
            sheet.Cells[SR地盤のγ    ,c].Value = PmFunder.γs.ToSpread(m_model.γs);
            sheet.Cells[SR地盤のφ    ,c].Value = PmFunder.φs.ToSpread(m_model.φs);
            sheet.Cells[SR地盤のC    ,c].Value = PmFunder.Cs.ToSpread(m_model.Cs);
            // The depth and effective-length-coefficient cells are enabled only for the shape that
            // uses them. A cylinder uses neither, a continuous foundation uses the coefficient,
            // and a direct foundation uses the depth.
            switch ( m_model.基礎形状 ) { 
                case EbaseForm.円柱:
                    UiUtil.SetCellStat(sheet.Cells[SR基礎奥行,c], EcellStat.Disuse);
                    UiUtil.SetCellStat(sheet.Cells[SR有効長係数,c], EcellStat.Disuse);
                    break;
                case EbaseForm.連続基礎:
                    UiUtil.SetCellStat(sheet.Cells[SR基礎奥行,c], EcellStat.Disuse);
                    UiUtil.SetCellStat(sheet.Cells[SR有効長係数,c], EcellStat.Input);
                    break;
                case EbaseForm.直接基礎:
                    UiUtil.SetCellStat(sheet.Cells[SR基礎奥行,c], EcellStat.Input);
                    UiUtil.SetCellStat(sheet.Cells[SR有効長係数,c], EcellStat.Disuse);
                    break;
            }
        }

        /// <summary>サイズの値を取得</summary>
        private void GetSize(SheetView sheet) {
            double dp = m_model.Fence.d;

            int c = SC値;
            // All eight value cells are read back into the model, including any cells disused for
            // the current shape.
            m_model.Df        = PmFunder.Df.FromSpread(sheet.Cells[SR基礎高,c].Value);
            m_model.BaseWidth = PmFunder.BaseWidth.FromSpread(sheet.Cells[SR基礎幅,c].Value);
            m_model.D1        = PmFunder.D1.FromSpread(sheet.Cells[SR基礎奥行,c].Value);
            m_model.CoefL     = PmFunder.CoefL.FromSpread(sheet.Cells[SR有効長係数,c].Value);
            m_model.γc        = PmFunder.γc.FromSpread(sheet.Cells[SR基礎のγ,c].Value);
            m_model.γs        = PmFunder.γs.FromSpread(sheet.Cells[SR地盤のγ,c].Value);
            m_model.φs        = PmFunder.φs.FromSpread(sheet.Cells[SR地盤のφ,c].Value);
            m_model.Cs        = PmFunder.Cs.FromSpread(sheet.Cells[SR地盤のC,c].Value);
        }

        /// <summary>リストのＵＩを設定</summary>
        private void SetStoneList() {
            // Setting the row count to the number of stones keeps the existing rows and their ID
            // cells, adds empty rows if the list grows, and drops rows if it shrinks. Every row is
            // then redrawn.
            SheetL.RowCount = m_model.StoneIds.Length;
            for ( int r = 0 ; r < SheetL.Rows.Count; r++ ) {
                SetStoneRow(r);
            }
        }

        /// <summary>岩塊の表示</summary>
        private void SetStoneRow(int rowNo) {
            int sid = -2100000000;
            Cell cell = SheetL.Cells[rowNo,L岩塊ID];
            bool firstFlag = false;
            // A row with no ID yet takes the stone at the same index of StoneIds and locks the ID
            // cell. Later refreshes read the ID from the cell, so a row stays tied to its stone
            // even if the sortable columns have reordered the rows.
            if ( cell.Value == null ) {
                sid = m_model.StoneIds[rowNo];
                cell.Value = sid;
                UiUtil.SetCellStat(cell, EcellStat.Lock);
                firstFlag = true;
            } else {
                sid = (int)cell.Value;
            }

            // 代入用
            FarPoint.Win.Spread.Row row = SheetL.Rows[rowNo];
            // The model is targeted at this row's stone, so the result values read further down,
            // such as Fs, Fsh and the judgments, belong to this stone.
            m_model.SetTargetStone(sid);
            Stone      stone = Project.Stones.GetById(sid);
            m_model.StoneEnergys.GetByStoneId(sid);
            row.CanFocus = true;

            // 初回から変更しないようにする
            if ( firstFlag ) {
                cell = SheetL.Cells[rowNo,L行];
                cell.BackColor = (sid == m_model.UiSelectedStoneId ) ? AppConst.ColorCellBackSelect : AppConst.ColorCellBackSelectable;
                cell.Value = rowNo + 1;
                cell.Locked = true;
                cell.CanFocus = true;
            }

            cell = SheetL.Cells[rowNo,L岩塊番号];
            UiUtil.SetCellStat(cell,EcellStat.LockFocus);
            cell.Value = stone.StoneNo;
                        
            cell = SheetL.Cells[rowNo,L形態];
            UiUtil.SetCellStat(cell, EcellStat.LockFocus);
            cell.Value = stone.PostureStr;

            cell = SheetL.Cells[rowNo,L安定度];
            UiUtil.SetCellStat(cell, EcellStat.LockFocus);
            // A stability of 0 is shown as a blank cell, but it still picks the swatch colour at
            // index 0 of the stability colour table.
            cell.Value = stone.Stability == 0 ? null : stone.Stability;
                    
            cell = SheetL.Cells[rowNo,L安定度色];
            cell.BackColor = AppConst.ColorCellBackStabilitys[stone.Stability];

            cell = SheetL.Cells[rowNo,L標高];
            UiUtil.SetCellStat(cell,EcellStat.LockFocus);
            cell.Value = PmStone.Elevation.ToSpread(stone.Elevation);

            cell = SheetL.Cells[rowNo,L転倒];
            cell.Value = PmFunder.Fs.ToSpread(m_model.Fs);
            UiUtil.SetCellStat(cell, EcellStat.LockFocus);

            cell = SheetL.Cells[rowNo,L転倒判定];
            UiUtil.SetCellStat(cell,EcellStat.LockFocus);
            UiUtil.SetCellJudge(cell,m_model.結果_基礎工の計算);

            cell = SheetL.Cells[rowNo,L水平];
            // The horizontal-force check appears only for a direct foundation, and only when its
            // judgment is not Unnecessary. In every other case both the safety-factor and judgment
            // cells are cleared and disused.
            if ( m_model.基礎形状 == EbaseForm.直接基礎 ) {
                EJudge js = m_model.結果_基礎工の計算_水平力;
                if ( js == EJudge.Unnecessary ) {
                    cell.Value = null;
                    UiUtil.SetCellStat(cell, EcellStat.Disuse);
                    cell = SheetL.Cells[rowNo,L水平判定];
                    cell.Value = null;
                    UiUtil.SetCellStat(cell, EcellStat.Disuse);
                } else {
                    cell.Value = PmFunder.Fsh.ToSpread(m_model.Fsh);
                    UiUtil.SetCellStat(cell, EcellStat.LockFocus);
                    cell = SheetL.Cells[rowNo,L水平判定]; // 水平力
                    UiUtil.SetCellStat(cell, EcellStat.LockFocus);
                    UiUtil.SetCellJudge(cell,js);
                }
            } else {
                cell.Value = null;
                UiUtil.SetCellStat(cell, EcellStat.Disuse);
                cell = SheetL.Cells[rowNo,L水平判定];
                cell.Value = null;
                UiUtil.SetCellStat(cell, EcellStat.Disuse);
            }
        }

        /// <summary>サイズのヘッダの作成</summary>
        private void MakeSizeHeader(SheetView sheet) {
            // Local names for the first five columns. They equal SC部位 to SC値, so the loop below
            // can lock the four label columns and open the value column for every row.
            const int bunpu = 0; const int koumoku = 1; const int kigou = 2;const int ktani = 3; const int kvalue=4;
            const int WHeader = 60;
            const int WUnit = 50;
            const int WValue = 55;
            const int WBtn = 23;

            // 部分
            int c = bunpu;
            // The six column widths, 60+95+45+50+55+23, add up to 328 px, inside the 330 px
            // spread.
            sheet.ColumnHeader.Columns[c].Width = WHeader;
            sheet.ColumnHeader.Cells[0,c].Value = "部位";
            sheet.Columns[c].CellType  = new TextCellType();
            sheet.Cells[SR基礎高,c].Value = "基礎";
            // The part label spans rows 0 to 4, the foundation rows. The ground label below spans
            // rows 5 to 7.
            sheet.Cells[SR基礎高,c].RowSpan = 5;
            sheet.Cells[SR地盤のγ,c].Value = "支持地盤";
            sheet.Cells[SR地盤のγ,c].Font = AppConst.SpreadHeaderFontSmall;
            sheet.Cells[SR地盤のγ,c].RowSpan = 3;

            // 項目
            c = koumoku;
            sheet.ColumnHeader.Columns[c].Width = 95;
            sheet.ColumnHeader.Cells[0,c].Value = "項目";
            sheet.Columns[c].CellType = new TextCellType();
            sheet.Cells[SR基礎高,    c].Value = "根入れ長";
            sheet.Cells[SR基礎幅,    c].Value = "幅";
            sheet.Cells[SR基礎奥行,  c].Value = "奥行";
            sheet.Cells[SR有効長係数,c].Value = "有効長係数";
            sheet.Cells[SR基礎のγ,  c].Value = "単位体積重量";
            sheet.Cells[SR地盤のγ,  c].Value = "単位体積重量";
            sheet.Cells[SR地盤のφ,  c].Value = "せん断抵抗角"; 
            sheet.Cells[SR地盤のC,  c].Value = "粘着力";

            // 記号
            c = kigou;
            sheet.ColumnHeader.Columns[c].Width = 45;
            sheet.ColumnHeader.Cells[0,c].Value = "記号";
            sheet.Columns[c].CellType = new TextCellType();
            sheet.Columns[c].HorizontalAlignment  = CellHorizontalAlignment.Center; // 記号、値、ボタンセルだけ
            sheet.Cells[SR基礎高,    c].Value = "Df";
            sheet.Cells[SR基礎幅,    c].Value = "B";
            sheet.Cells[SR基礎奥行,  c].Value = "D1";
            sheet.Cells[SR有効長係数,c].Value = "－";
            sheet.Cells[SR基礎のγ,  c].Value = "γc";
            sheet.Cells[SR地盤のγ,  c].Value = "γs";
            sheet.Cells[SR地盤のφ,  c].Value = "φs";
            sheet.Cells[SR地盤のC,  c].Value = "Ｃs";

            // 単位
            c = ktani;
            sheet.ColumnHeader.Columns[c].Width = WUnit;
            sheet.ColumnHeader.Cells[0,c].Value = "単位";
            sheet.Columns[c].CellType  = new TextCellType();
            sheet.Columns[c].HorizontalAlignment  = CellHorizontalAlignment.Center; // 記号、値、ボタンセルだけ
            sheet.Cells[SR基礎高,    c].Value = "m";
            sheet.Cells[SR基礎幅,    c].Value = "m";
            sheet.Cells[SR基礎奥行,  c].Value = "m";
            sheet.Cells[SR有効長係数,c].Value = "";
            sheet.Cells[SR基礎のγ,  c].Value = "kN/m3";
            sheet.Cells[SR基礎のγ,  c].Font  = AppConst.SpreadHeaderFontSmall;
            sheet.Cells[SR地盤のγ,  c].Value = "kN/m3";
            sheet.Cells[SR地盤のγ,  c].Font  = AppConst.SpreadHeaderFontSmall;
            sheet.Cells[SR地盤のφ,  c].Value = "°"; 
            sheet.Cells[SR地盤のC,  c].Value = "kN/m2";
            sheet.Cells[SR地盤のC,  c].Font  = AppConst.SpreadHeaderFontSmall;

            // 値
            c = kvalue;
            sheet.ColumnHeader.Columns[c].Width = WValue;
            sheet.ColumnHeader.Cells[0,c].Value = "値";
            // Each value cell gets its input limits from its PmFunder parameter through
            // SetCellRange.
            sheet.Columns[c].CellType  = new NumberCellType();
            UiUtil.SetCellRange(sheet.Cells[SR基礎高,c]    , PmFunder.Df);
            UiUtil.SetCellRange(sheet.Cells[SR基礎幅,c]    , PmFunder.BaseWidth);
            UiUtil.SetCellRange(sheet.Cells[SR基礎奥行,c]  , PmFunder.D1);
            UiUtil.SetCellRange(sheet.Cells[SR有効長係数,c], PmFunder.CoefL);
            UiUtil.SetCellRange(sheet.Cells[SR基礎のγ,c]  , PmFunder.γc);
            UiUtil.SetCellRange(sheet.Cells[SR地盤のγ,c]  , PmFunder.γs);
            UiUtil.SetCellRange(sheet.Cells[SR地盤のφ,c]  , PmFunder.φs);
            UiUtil.SetCellRange(sheet.Cells[SR地盤のC,c]  , PmFunder.Cs);
            for ( int r = 0 ; r < SR行数 ; r++ ) {
                UiUtil.SetCellStat(sheet.Cells[r,bunpu],  EcellStat.LockFocus);
                UiUtil.SetCellStat(sheet.Cells[r,koumoku],EcellStat.LockFocus);
                UiUtil.SetCellStat(sheet.Cells[r,kigou],  EcellStat.LockFocus);
                UiUtil.SetCellStat(sheet.Cells[r,ktani],  EcellStat.LockFocus);
                UiUtil.SetCellStat(sheet.Cells[r,kvalue], EcellStat.Input);
            }

            // 操作
            c = SC操作;
            sheet.ColumnHeader.Columns[c].Width = WBtn;
            sheet.ColumnHeader.Cells[0,c].Value = "";
            sheet.ColumnHeader.Cells[0,c].HorizontalAlignment  = CellHorizontalAlignment.Center;
            sheet.Columns[c].CellType = new ButtonCellType();
            // The whole operation column starts as input buttons. Rows 0 and 2 are then disused,
            // and the other rows get help or list icons that match the handler cases.
            UiUtil.SetCellStat(sheet.Columns[c], EcellStat.Input);
            UiUtil.SetCellStat(sheet.Cells[SR基礎高,c],EcellStat.Disuse);
            UiUtil.SetCellIcon(sheet.Cells[SR基礎幅,c],m_btnS[SR基礎幅] ,EsupportIcon.Help);
            UiUtil.SetCellStat(sheet.Cells[SR基礎奥行,c],EcellStat.Disuse);
            UiUtil.SetCellIcon(sheet.Cells[SR有効長係数,c],m_btnS[SR有効長係数] ,EsupportIcon.Help);
            UiUtil.SetCellIcon(sheet.Cells[SR基礎のγ,c],m_btnS[SR基礎のγ],EsupportIcon.List);
            UiUtil.SetCellIcon(sheet.Cells[SR地盤のγ,c],m_btnS[SR地盤のγ],EsupportIcon.List);
            UiUtil.SetCellIcon(sheet.Cells[SR地盤のφ,c],m_btnS[SR地盤のφ],EsupportIcon.List);
            UiUtil.SetCellIcon(sheet.Cells[SR地盤のC,c],m_btnS[SR地盤のC],EsupportIcon.Help);
        }

        /// <summary>リストのヘッダの作成</summary>
        private void MakeListHeader(SheetView sheet) {
            const int LR行         = L行;
            const int LR岩塊ID     = L岩塊ID;
            int W岩塊番号          = AppConst.StoneNoColumnWidth;
            const int LR岩塊番号   = L岩塊番号;
            const int LR形態       = L形態;
            const int W安定度      = 35;
            const int LR安定度     = L安定度;
            const int LR安定度色   = L安定度色;
            const int W標高        = 60;
            const int LR標高       = L標高;
            const int W転倒        = 60;
            const int LR転倒       = L転倒;
            const int LR転倒判定   = L転倒判定;
            const int W水平        = 60;
            const int LR水平       = L水平;
            const int LR水平判定   = L水平判定;
            const int W判定        = 40;
            int c = 0;
            
            // 数字
            sheet.ColumnHeader.Rows.Count=2;
            c = LR行;
            sheet.ColumnHeader.Columns[c].Width = 35;
            sheet.ColumnHeader.Cells[0,c].Value = "行";
            sheet.ColumnHeader.Cells[0,c].RowSpan = 2;
            sheet.ColumnHeader.Cells[0,c].Font = AppConst.SpreadHeaderFontSmall;
            sheet.Columns[c].CellType = new NumberCellType() {
                MinimumValue = 1,
                DecimalPlaces = 0
            };
            sheet.Columns[c].AllowAutoSort = true;

            // 岩塊ＩＤ
            c = LR岩塊ID;
            sheet.ColumnHeader.Columns[c].Width = 35;
            sheet.ColumnHeader.Columns[c].Visible = true;
            sheet.ColumnHeader.Cells[0,c].Value = "岩塊ID";
            sheet.ColumnHeader.Cells[0,c].RowSpan = 2;
            sheet.Columns[c].CellType = new NumberCellType() { MinimumValue = 0, DecimalPlaces = 0 };
            // The stone ID column stays in the sheet because selection and highlighting read it,
            // but it is visible only when AppConst.FlgDebug is set.
            sheet.Columns[c].Visible = AppConst.FlgDebug;

            // 岩塊番号
            c = LR岩塊番号;
            sheet.ColumnHeader.Columns[c].Width = W岩塊番号;
            sheet.ColumnHeader.Cells[0,c].Value = "岩塊番号";
            sheet.ColumnHeader.Cells[0,c].RowSpan = 2;
            sheet.Columns[c].CellType = new TextCellType();
            sheet.Columns[c].AllowAutoSort = true;

            // 形態
            c = LR形態;
            sheet.ColumnHeader.Columns[c].Width = 40;
            sheet.ColumnHeader.Cells[0,c].Value = "形態";
            sheet.ColumnHeader.Cells[0,c].RowSpan = 2;
            sheet.Columns[c].CellType  = new TextCellType();
            sheet.Columns[c].HorizontalAlignment  = CellHorizontalAlignment.Center;
            sheet.Columns[c].AllowAutoFilter = true;

            // 安定度
            c = LR安定度;
            sheet.ColumnHeader.Columns[c].Width = W安定度;
            sheet.ColumnHeader.Cells[0,c].Value = "安定度";
            sheet.ColumnHeader.Cells[0,c].Font = AppConst.SpreadHeaderFontSmall;
            sheet.ColumnHeader.Cells[0,c].RowSpan = 2;
            // The stability header also spans the narrow colour column to its right, which has no
            // header text of its own.
            sheet.ColumnHeader.Cells[0,c].ColumnSpan = 2;
            sheet.Columns[c].CellType = new NumberCellType() {
                MinimumValue = (double)PmStone.Stability.Min,
                MaximumValue = (double)PmStone.Stability.Max,
                DecimalPlaces = 0
            };
            sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
            sheet.Columns[c].AllowAutoFilter = true;

            // 安定度色
            c = LR安定度色;
            sheet.ColumnHeader.Columns[c].Width = 15;

            // 標高
            c = LR標高;
            sheet.ColumnHeader.Columns[c].Width = W標高;
            sheet.ColumnHeader.Cells[0,c].Value = "標高";
            sheet.ColumnHeader.Cells[1,c].Value = "(m)";
            sheet.Columns[c].CellType = new NumberCellType() {
                MinimumValue = PmStone.Elevation.Min,
                MaximumValue = PmStone.Elevation.Max,
                DecimalPlaces = PmStone.Elevation.Under
            };
            sheet.Columns[c].AllowAutoSort = true;

            // 転倒の検討
            c = LR転倒;
            sheet.ColumnHeader.Columns[c].Width  = W転倒;
            sheet.ColumnHeader.Cells[0,c].Value = "転倒の検討";
            sheet.ColumnHeader.Cells[0,c].ColumnSpan = 2;
            sheet.ColumnHeader.Cells[1,c].Value = "安全率";
            sheet.ColumnHeader.Cells[1,c].Font = AppConst.SpreadHeaderFontSmall;
            sheet.Columns[c].CellType = new NumberCellType() {
                DecimalPlaces = PmFunder.Fs.Under
            };
            sheet.Columns[c].AllowAutoSort = true;

            // 転倒の検討、判定
            c = LR転倒判定;
            sheet.ColumnHeader.Columns[c].Width = W判定;
            sheet.ColumnHeader.Cells[1,LR転倒判定].Value = "判定";
            sheet.ColumnHeader.Cells[1,LR転倒判定].Font = AppConst.SpreadHeaderFontSmall;
            sheet.Columns[c].HorizontalAlignment  = CellHorizontalAlignment.Center;
            sheet.Columns[c].CellType = new TextCellType();
            sheet.Columns[c].AllowAutoFilter = true;

            // 水平力の検討
            c = LR水平;
            sheet.ColumnHeader.Columns[c].Width = W水平;
            sheet.ColumnHeader.Cells[0,c].Value = "水平力の検討";
            sheet.ColumnHeader.Cells[0,c].ColumnSpan = 2;
            sheet.ColumnHeader.Cells[1,c].Value = "安全率";
            sheet.ColumnHeader.Cells[1,c].Font = AppConst.SpreadHeaderFontSmall;
            // The horizontal-force safety factor is shown with the overturning factor's decimal
            // places (PmFunder.Fs.Under), although its values come from Fsh.
            sheet.Columns[c].CellType = new NumberCellType() {
                DecimalPlaces = PmFunder.Fs.Under
            };
            sheet.Columns[c].AllowAutoSort = true;

            c = LR水平判定;
            sheet.ColumnHeader.Columns[c].Width = W判定;
            sheet.ColumnHeader.Cells[1,c].Value = "判定";
            sheet.ColumnHeader.Cells[1,c].Font = AppConst.SpreadHeaderFontSmall;
            sheet.Columns[c].HorizontalAlignment  = CellHorizontalAlignment.Center;
            sheet.Columns[c].CellType = new TextCellType();
            sheet.Columns[c].AllowAutoFilter = true;
        }

        /// <summary>基礎幅のヘルプを作成して表示</summary>
        private void helpBaseWidth() {
            // The help page is written as HTML into a temporary folder. The dialog is shown inside
            // the using block, so the files still exist while the web view displays them and are
            // only released after it closes.
            using ( TempDir tempDir = new TempDir(EtempLocate.AppBase) ) {
                Symerix.Html.Document doc = new Document("work",tempDir.Path);   
                Page page = doc["index"];
                page.AddH(4,"基礎幅");
                page.P = "本項目は防護柵の基礎工天端幅:B1と値を共有しています。";
                page.P = "修正時は防護柵諸元のフローで修正してください。";
                doc.Save();
                using ( FmWebview f = new FmWebview() ) {
                    // The path joins the temp folder with the document name work and the page key
                    // index used above.
                    f.SetUri(new Uri(System.IO.Path.Combine(tempDir.Path,"work","index.html")));
                    f.Width = 400;
                    f.Height = 300;
                    f.ShowDialog();
                }
            }
        }

        /// <summary>有効長係数のヘルプを作成して表示</summary>
        private void helpCoefLe() {
            // This has the same structure as helpBaseWidth, with different text, showing how the
            // coefficient turns the post spacing a into the effective length Le.
            using ( TempDir tempDir = new TempDir(EtempLocate.AppBase) ) {
                Symerix.Html.Document doc = new Document("work",tempDir.Path);   
                Page page = doc["index"];
                page.AddH(4,"基礎の有効長係数");
                page.P = "本項目は支柱間隔：a から基礎の有効長：Leを算出するための係数です。";
                page.P = "Le ＝ a × 有効長係数";
                page.P = "通常は1.0を指定します。";
                doc.Save();
                using ( FmWebview f = new FmWebview() ) {
                    f.SetUri(new Uri(System.IO.Path.Combine(tempDir.Path,"work","index.html")));
                    f.Width = 400;
                    f.Height = 300;
                    f.ShowDialog();
                }
            }
        }

        #endregion
    }
}
