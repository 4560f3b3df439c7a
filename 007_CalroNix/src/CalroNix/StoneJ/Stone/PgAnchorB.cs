/*
 * Builds and runs the anchor check page for the project's active counter, which it holds twice: as
 * m_counter and, cast to ElroRex.Model.IanchorBolt, as m_prjAnchor. Three FarPoint Spread grids
 * share the work. SheetA lists the six anchor rows (rock and soil for each of the 吊, 横 and 縦
 * ropes) with load, allowable value and judgement. SheetS lists the counter's stones with
 * per-stone loads, and SheetL holds the load-type check boxes. The display methods read the
 * counter's target stone and m_anchors, the set fetched by GetAnchors after SetTargetStone. User
 * actions write into m_anchors or m_prjAnchor and then call DataToUi, whose flag makes the events
 * it raises be ignored; layout and enabled inputs switch on ECounterType.
 */
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using ElroRex;
using ElroRex.CtCover;
using ElroRex.CtPocket;
using ElroRex.CtWireA;
using CalroNix.Forms;
using Symerix.App;
using SeltaTro;
using Symerix.Html;
using static Symerix.VmD;
using static Symerix.VmI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.Versioning;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Document = Symerix.Html.Document;
using Symerix;

namespace CalroNix.Pages
{
    /// <summary> アンカー画面</summary>
    [SupportedOSPlatform("windows")]
    public class PgAnchorB : DockContent, IPage
    {
        #region 定数(SpreadAnchor列定義)
        /// <summary>
        /// 定数 列定義
        /// </summary>
        private const int Aロープ = 0;
        /// <summary>
        /// SheetA column indexes, Aロープ through A判定 in screen order. A列数 is the column count the
        /// constructor assigns, so inserting a column means shifting every later value and raising
        /// the count.
        /// </summary>
        private const int A土質 = 1;
        private const int Aアンカ = 2;
        private const int A操作 = 3;
        private const int A荷重 = 4;
        private const int A許容荷重 = 5;
        private const int A判定 = 6;
        private const int A列数 = 7;
        #endregion

        #region メンバー変数(SpreadAnchor行定義)
        /// <summary>
        /// 定数 行定義
        /// </summary>
        private const int AR吊岩 = 0;
        /// <summary>
        /// SheetA row indexes. fpSpreadAnchor_ButtonClicked casts the clicked row straight to
        /// EanchorAreaDetail and SetStoneRow loops 0 to 5 the same way, so this order has to match
        /// that enum's numbering; SetAnchor and SetLoad map each row through an explicit switch
        /// instead.
        /// </summary>
        private const int AR吊土 = 1;
        private const int AR横岩 = 2;
        private const int AR横土 = 3;
        private const int AR縦岩 = 4;
        private const int AR縦土 = 5;
        private const int AR行数 = 6;
        #endregion

        #region 定数(SheetS列定義)
        /// <summary>
        /// 定数 列定義
        /// </summary>
        private const int S行 = 0;
        /// <summary>
        /// SheetS column indexes. S行 holds the 1-based row number, S岩塊ID the hidden stone id that
        /// fpSpreadS_EnterCell and DispSelectNo read back, and S安定度色 is the narrow color cell
        /// beside the stability value.
        /// </summary>
        private const int S岩塊ID = 1;
        private const int S岩塊番号 = 2;
        private const int S形態 = 3;
        private const int S安定度 = 4;
        private const int S安定度色 = 5;
        private const int S標高 = 6;
        private const int S吊荷重岩 = 7;
        private const int S吊荷重土 = 8;
        private const int S横荷重岩 = 9;
        private const int S横荷重土 = 10;
        private const int S縦荷重岩 = 11;
        private const int S縦荷重土 = 12;
        private const int S判定 = 13;
        private const int S列数 = 14;
        #endregion

        #region 定数(SpreadLoad列定義)
        /// <summary>
        /// 定数 列定義
        /// </summary>
        private const int LC荷重 = 0;
        /// <summary>
        /// SheetL column indexes. Column 0 carries the row labels and columns 1 to 6 line up with
        /// SheetA rows 0 to 5, which is why SetLoad writes column i + 1 and
        /// fpSpreadLoad_ButtonClicked subtracts 1.
        /// </summary>
        private const int LC吊岩 = 1;
        private const int LC吊土 = 2;
        private const int LC横岩 = 3;
        private const int LC横土 = 4;
        private const int LC縦岩 = 5;
        private const int LC縦土 = 6;
        private const int LC列数 = 7;
        #endregion

        #region 定数(SpreadLoad行定義)
        /// <summary>
        /// 定数 行定義
        /// </summary>
        private const int LR許容荷重 = 0;
        /// <summary>
        /// SheetL row indexes. fpSpreadLoad_ButtonClicked casts the row index to EloadType, while
        /// SetLoad checks Breaking for the LR許容荷重 row and Tension for the LR張力 row.
        /// </summary>
        private const int LR張力 = 1;
        private const int LR行数 = 2;
        #endregion

        #region プロパティ
        /// <summary>
        /// Set by the constructor. Project.ActiveCounter at construction time decides which counter
        /// this page edits, and MainForm supplies TempDir and Setting.
        /// </summary>
        public Project Project { get; set; }
        public FmMain MainForm { get; set; }
        /// <summary>
        /// The active counter. Many methods below set or clear its target stone, so the order of
        /// SetTargetStone calls across methods decides which stone later queries refer to.
        /// </summary>
        private Counter m_counter { get; set; }
        /// <summary>
        /// Same object as m_counter, seen through the anchor interface for loads, load types, break
        /// results and GetAnchors. The constructor's cast requires the active counter to implement
        /// it.
        /// </summary>
        private ElroRex.Model.IanchorBolt m_prjAnchor { get; set; }
        /// <summary>
        /// Anchor set of the current target stone. It is null when no stone is selected or the id
        /// is not a target of the counter; dataToUi then disables the page and most event handlers
        /// return early.
        /// </summary>
        private ElroRex.ModelAnchorSet m_anchors { get; set; }
        //
        public FpSpread SpreadA { get; set; }
        private SheetView SheetA { get; set; }
        public FpSpread SpreadS { get; set; }
        private SheetView SheetS { get; set; }
        public FpSpread SpreadL { get; set; }
        private SheetView SheetL { get; set; }
        #endregion

        #region メンバー変数
        /// <summary>
        /// Set as the last step of the constructor. Until then PgAnchorB_Resize returns at once,
        /// because Resize can be raised by the designer code before m_counter and the grids exist.
        /// </summary>
        private bool m_initFlg;
        //
        private bool m_flgDataToUi { get; set; }
        //
        private ButtonCellType[] m_btnA;
        #endregion

        #region コントロール
        /// <summary>
        /// Designer container that Dispose releases together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnBook;
        private System.Windows.Forms.Label labelHelp1;
        private System.Windows.Forms.Label labelLoad;
        private FarPoint.Win.Spread.FpSpread fpSpreadAnchor;
        private FarPoint.Win.Spread.SheetView fpSpreadAnchor_Sheet1;
        private System.Windows.Forms.Label label2;
        private FarPoint.Win.Spread.FpSpread fpSpreadS;
        private FarPoint.Win.Spread.SheetView fpSpreadS_Sheet1;
        private System.Windows.Forms.TextBox textBoxAnchorFactor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblMaxload;
        private System.Windows.Forms.Panel pnlSetting;
        private System.Windows.Forms.Panel pnlStoneList;
        private System.Windows.Forms.Panel pnlSub;
        private System.Windows.Forms.Button btnAuto;
        private System.Windows.Forms.Button btnAuto2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbReduction;
        private System.Windows.Forms.Button btnHelp2;
        private System.Windows.Forms.Button btnHelp3;
        private System.Windows.Forms.Button btnBook2;
        private FarPoint.Win.Spread.FpSpread fpSpreadLoad;
        private FarPoint.Win.Spread.SheetView fpSpreadLoad_Sheet1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel許容;
        private System.Windows.Forms.Button btnHelpLoad;
        private System.Windows.Forms.Button btnWarning;
        #endregion

        #region Windowイベント
        /// <summary>
        /// Order matters here. The counter and anchor set are fetched and the selected stone
        /// resolved before the grids are built, because MakeHeaderA, MakeHeaderS and MakeHeaderL
        /// mark columns as Disuse from m_anchors. Only labels and layout are written here; loads,
        /// names and judgements are written by DataToUi.
        /// </summary>
        public PgAnchorB(Project prj, FmMain frm)
        {
            InitializeComponent();

            this.Project = prj;
            this.MainForm = frm;
            //
            m_counter = Project.ActiveCounter;
            // Second view of the same counter; the cast needs the active counter to implement
            // IanchorBolt.
            m_prjAnchor = (ElroRex.Model.IanchorBolt)Project.ActiveCounter;
            //
            m_counter.UiSelectedStoneIdUpdate();
            // UiSelectedStoneIdUpdate refreshes the selected id first. SelectStone then sets the
            // target and loads m_anchors, or leaves m_anchors null when the id is not a target of
            // this counter.
            SelectStone(m_counter.UiSelectedStoneId);
            //
            m_btnA = new ButtonCellType[6];
            // Six button cell types, one per anchor row index; MakeHeaderA hands them to
            // UiUtil.SetCellIcon for the A操作 cells.
            for (int i = 0; i < m_btnA.Length; i++) m_btnA[i] = new ButtonCellType();
            //
            //
            this.SpreadA = this.fpSpreadAnchor;
            // Shared grid setup comes first; the sheet-specific size, scroll, clipboard and
            // selection settings below then override it for SheetA.
            UiUtil.InitSpread(SpreadA);
            this.SheetA = SpreadA.ActiveSheet;
            //
            // initialize FpSpreadAnchor
            SheetA.ColumnCount = A列数;
            // Fixed grid of 7 columns and 6 rows, one row per anchor detail. Scroll bars are off,
            // so the fpSpreadAnchor control has to be tall enough to show every row.
            SheetA.RowCount = AR行数;
            //
            // アンカー全景
            SpreadA.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
            SpreadA.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
            // Clipboard keys stay on for copying; pasting is cancelled separately in
            // fpSpreadAnchor_ClipboardPasting.
            SpreadA.AutoClipboard = true;
            //
            SheetA.SelectionPolicy = SelectionPolicy.Single;
            //
            MakeHeaderA(SheetA);
            //
            //
            // 岩塊リスト
            //
            //
            this.SpreadS = this.fpSpreadS;
            // Unlike SheetA, the stone list keeps a vertical scroll bar because its row count
            // follows the number of stones.
            UiUtil.InitSpread(SpreadS);
            this.SheetS = SpreadS.ActiveSheet;
            //
            // initialize FpSpreadS
            SheetS.ColumnCount = S列数;
            //
            SpreadS.VerticalScrollBarPolicy = ScrollBarPolicy.Always;
            SpreadS.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
            SpreadS.AutoClipboard = true;
            //
            SheetS.SelectionPolicy = SelectionPolicy.Single;
            //
            MakeHeaderS(SheetS);
            //
            if (Project.ActiveCounter != null)
            {
                // One row per id in the counter's StoneIds. The id cells stay empty until
                // SetStoneRow fills them on the first redraw. With no active counter the sheet
                // keeps its default row count.
                SheetS.Rows.Count = Project.ActiveCounter.StoneIds.Length;
                // Starts the cursor on the hidden id column of the first row.
                SheetS.SetActiveCell(0, S岩塊ID);
            }
            //
            //
            // アンカー荷重設定
            //
            //
            this.SpreadL = this.fpSpreadLoad;
            // Load-type grid: no scrolling, single selection, and the check boxes that MakeHeaderL
            // puts in columns 1 to 6.
            UiUtil.InitSpread(SpreadL);
            this.SheetL = SpreadL.ActiveSheet;
            //
            // initialize FpSpreadLoad
            SheetL.ColumnCount = LC列数;
            // Two rows for the two load types; seven columns for the label column plus the six
            // anchor rows of SheetA.
            SheetL.RowCount = LR行数;
            //
            SpreadL.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
            SpreadL.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
            SpreadL.AutoClipboard = true;
            //
            SheetL.SelectionPolicy = SelectionPolicy.Single;
            //
            MakeHeaderL(SheetL);
            //
            m_initFlg = true;
        }

        /// <summary>
        /// Reuses the resize layout once the page first appears, so the panels are placed even if
        /// no Resize arrives afterwards.
        /// </summary>
        private void PgAnchorB_Shown(object sender, EventArgs e)
        {
            PgAnchorB_Resize(sender, e);
        }

        /// <summary>
        /// Stacks the three panels according to counter type: pnlSetting holds SheetA, pnlSub holds
        /// SheetL and the coefficients, and pnlStoneList holds SheetS. For a type outside the two
        /// branches the panels keep their designer positions and only the stone grid height is
        /// recalculated.
        /// </summary>
        private void PgAnchorB_Resize(object sender, EventArgs e)
        {
            // Skips layout before the constructor has finished, and while the client area has no
            // width.
            if (!m_initFlg) return;
            if (base.ClientSize.Width <= 0) return;
            // Cover and pocket counters: settings at the top, the load panel below it, and the
            // stone list taking whatever height is left.
            if (m_counter.Type == ECounterType.覆式落石防護網工 ||
                m_counter.Type == ECounterType.ポケット式防護網)
            {
                pnlSetting.Top = 31;
                //
                pnlSub.Top = 237;
                //
                pnlStoneList.Top = pnlSub.Bottom;
                // Example with the designer client height of 518: pnlSub.Top is 237 and its height
                // 84, so the list starts at 321 and gets 518 - 321 = 197 pixels.
                pnlStoneList.Height = this.ClientSize.Height - pnlStoneList.Top;
                //
                labelLoad.Text = "岩塊毎照査結果";
                label10.Text = "アンカー設定";
            }
            else if (m_counter.Type == ECounterType.掛工アンカ)
            {
                // 掛工アンカ: the stone list comes first. Its height leaves room for the load panel,
                // the settings panel and two bottom gaps, and each following panel is placed from
                // the Bottom of the one above.
                pnlStoneList.Top = 31;
                // Example with client height 518, pnlSetting 200 and pnlSub 84: the list gets 518
                // - 31 - 200 - 84 - 2 × UiSpaceBottom pixels.
                pnlStoneList.Height = this.ClientSize.Height - pnlStoneList.Top - pnlSetting.Height - pnlSub.Height - AppConst.UiSpaceBottom * 2;
                pnlSub.Top = pnlStoneList.Bottom;
                pnlSetting.Top = pnlSub.Bottom + AppConst.UiSpaceBottom;
                labelLoad.Text = "岩塊選択";
                label10.Text = "選択岩塊の設定";
            }
            // Runs for every type: the stone grid fills its panel below its own Top, leaving one
            // UiSpaceBottom margin at the bottom.
            SpreadS.Height = pnlStoneList.Height - SpreadS.Top - AppConst.UiSpaceBottom;
        }
        #endregion

        #region テキストボックスイベント
        /// <summary>
        /// Redraws on exit, so an emptied or normalized entry is replaced by the value stored in
        /// m_anchors, formatted by SetElse.
        /// </summary>
        private void textBoxAnchorFactor_Leave(object sender, EventArgs e)
        {
            DataToUi();
        }

        /// <summary>
        /// Stores the allowable stress factor in m_anchors on each keystroke.
        /// </summary>
        private void textBoxAnchorFactor_TextChanged(object sender, EventArgs e)
        {
            // SetElse sets this text inside DataToUi, which also raises TextChanged; the flag
            // keeps that text from being parsed back into the model.
            if (this.m_flgDataToUi) return;
            if (m_anchors == null) return;
            // An empty box is left alone so the user can clear it and type a new value. The model
            // keeps its old value, which reappears when Leave redraws.
            if (textBoxAnchorFactor.Text.Length <= 0) return;
            //
            if (double.TryParse(textBoxAnchorFactor.Text, out double dbl))
            {
                // A parsed value goes through AnchorFactor.Normalize before it is stored, so the
                // stored value, and the text Leave later shows, is the normalized one.
                m_anchors.許容応力割増係数 = ElroRex.PmAnchorBolt.AnchorFactor.Normalize(dbl);
            }
            else
            {
                // Unparsable text is replaced at once by the current model value, formatted by
                // ToTextSpc.
                textBoxAnchorFactor.Text = ElroRex.PmAnchorBolt.AnchorFactor.ToTextSpc(m_anchors.許容応力割増係数);
            }
        }

        /// <summary>
        /// Same pattern as the factor box: Leave redraws from the model.
        /// </summary>
        private void tbReduction_Leave(object sender, EventArgs e)
        {
            DataToUi();
        }

        /// <summary>
        /// Mirrors textBoxAnchorFactor_TextChanged for 岩部低減係数: the same flag, null and empty
        /// checks, normalize on success and restore on failure.
        /// </summary>
        private void tbReduction_TextChanged(object sender, EventArgs e)
        {
            if (m_flgDataToUi) return;
            if (m_anchors == null) return;
            if (tbReduction.Text.Length <= 0) return;
            //
            if (double.TryParse(tbReduction.Text, out double dbl))
            {
                // Normalized through the 岩部低減係数 parameter definition before storing.
                m_anchors.岩部低減係数 = ElroRex.PmAnchorBolt.岩部低減係数.Normalize(dbl);
            }
            else
            {
                tbReduction.Text = ElroRex.PmAnchorBolt.岩部低減係数.ToTextSpc(m_anchors.岩部低減係数);
            }
        }
        #endregion

        #region 計算書出力
        /// <summary>
        /// 計算書出力
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントデータ</param>
        private void btnBook_Click(object sender, EventArgs e)
        {
            //
            if (m_counter == null) return;
            // Cover counters go straight to the report without a stone check. Every other type
            // needs a project with stones and a selected id that is a target of this counter.
            if (m_counter is not ElroRex.CtCover.ModelCover)
            {
                if (Project.Stones.Count <= 0) return;
                // Both checks return silently, with no message to the user.
                if (!m_counter.StoneIds.IsTaget(m_counter.UiSelectedStoneId)) return;
                // The target is set to the selected stone before the writers below are created
                // from the counter.
                this.m_counter.SetTargetStone(m_counter.UiSelectedStoneId);
            }
            //
            try
            {
                //一時ファイル作成
                string docpath = MainForm.TempDir.NotLockedFilePath("アンカー破断検討", "docx");
                //
                var prop = ElroRex.WordBase.ElroRexSectionProp().Build();
                // The Docx is disposed at the end of this block, before UiUtil.Show opens the file
                // at docpath.
                using (var doc = new BraleLio.Docx(docpath, prop))
                {
                    // The writer is chosen by counter type. The pocket writer adds the
                    // target-stone section before the anchor section, and the other two write only
                    // the anchor section. Any other type gets no writer call.
                    if (m_counter.Type == ECounterType.ポケット式防護網)
                    {
                        var word = new WordPocket(doc, ((ModelPocket)m_counter));
                        word.対象岩塊記載();
                        word.〇1アンカーの破断検討();
                    }
                    else if (m_counter.Type == ECounterType.覆式落石防護網工)
                    {
                        var word = new WordCover(doc, ((ModelCover)m_counter));
                        word.〇1アンカーの破断検討();
                    }
                    else if (m_counter.Type == ECounterType.掛工アンカ)
                    {
                        var word = new WordWireA(doc, ((ModelWireA)m_counter));
                        word.〇1アンカーの破断検討();
                    }

                }
                UiUtil.Show(docpath);
            }
            catch (Exception ex)
            {
                // Any exception while writing or opening the document ends in a warning box with
                // its message, and no file is opened.
                MessageBox.Show(ex.Message, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Second report button in the stone list panel. ControlEnable shows it in place of btnBook
        /// for 掛工アンカ.
        /// </summary>
        private void btnBook2_Click(object sender, EventArgs e)
        {
            btnBook_Click(sender, e);
        }
        #endregion

        #region 補正係数ヘルプ
        /// <summary>
        /// 補正係数(引込力)ヘルプ
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントデータ</param>
        private void btnHelp2_Click(object sender, EventArgs e)
        {
            // Builds a one-page HTML help text in a temporary folder and shows it in a modal web
            // view. The using block keeps the folder until the dialog has closed.
            using (var temp = new TempDir(EtempLocate.App))
            {
                // The Document name "work" under temp.Path and the page key "index" have to agree
                // with the path built below.
                Document html = new Document("work", temp.Path);
                Page page = html["index"];
                page.AddH(4, "岩盤用アンカーボルト低減係数");
                page.AddH(5, "落石対策便覧(平成29年12月) P168 より");
                page.P = "せん断力で抵抗させる場合のアンカーボルトの許容せん断応力度については、施工の不確実性や衝撃的な荷重"
                    + "作用などを踏まえ、構造用鋼材および鋳鍛造品の許容応力度(短期)の7割程度とする。";
                //
                //出力
                html.Save();
                //
                //
                using (var fm = new FmWebview())
                {
                    // Resolves to temp.Path/work/index.html, matching the Document name and page
                    // key above.
                    string path = Path.Combine(temp.Path, "work", "index.html");
                    fm.SetUri(new Uri(path));
                    fm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 割増係数ヘルプ
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントデータ</param>
        private void btnHelp3_Click(object sender, EventArgs e)
        {
            // Same pattern as btnHelp2_Click, with the text for the allowable stress increase
            // factor.
            using (var temp = new TempDir(EtempLocate.App))
            {
                Document html = new Document("work", temp.Path);
                Page page = html["index"];
                page.AddH(4, "許容応力度割増係数");
                page.AddH(5, "落石対策便覧(平成29年12月) P153 より");
                page.P = "落石防護施設の設計において落石荷重・地震の影響・なだれ荷重・衝突荷重を考慮する場合の許容応力度は、"
                    + "上記(2)の許容応力度に割増係数1.5を乗じた値としてよい。";
                //
                //出力
                html.Save();
                //
                //
                using (var fm = new FmWebview())
                {
                    string path = Path.Combine(temp.Path, "work", "index.html");
                    fm.SetUri(new Uri(path));
                    fm.ShowDialog();
                }
            }
        }
        #endregion

        #region 自動設定
        /// <summary>
        /// 自動設定
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントデータ</param>
        private void btnAuto_Click(object sender, EventArgs e)
        {
            //
            switch (m_counter.Type)
            {
                // Each branch shows its own dialog first. A result other than OK returns before
                // DataToUi, leaving model and grids untouched; break leaves the switch after the
                // dialog is disposed.
                case ECounterType.掛工アンカ:
                    {
                        // The Target chosen in FmAutoSetting is passed to AutoAnchorSetting of the
                        // 掛工アンカ model.
                        using (var fm = new FmAutoSetting("設定済みのワイヤロープから、適したアンカーボルトを設定します"))
                        {
                            if (fm.ShowDialog() != DialogResult.OK) return;
                            ((ModelWireA)m_counter).AutoAnchorSetting(fm.Target);
                            break;
                        }
                    }
                case ECounterType.ポケット式防護網:
                    {
                        // Pocket and cover share FmAutoAnchor, created with the counter type; its
                        // Method choice goes to that model's AutoAnchor.
                        using (var fm = new FmAutoAnchor(ECounterType.ポケット式防護網))
                        {
                            if (fm.ShowDialog() != DialogResult.OK) return;
                            ((ModelPocket)m_counter).AutoAnchor(fm.Method);
                            break;
                        }
                    }
                case ECounterType.覆式落石防護網工:
                    {
                        using (var fm = new FmAutoAnchor(ECounterType.覆式落石防護網工))
                        {
                            if (fm.ShowDialog() != DialogResult.OK) return;
                            ((ModelCover)m_counter).AutoAnchor(fm.Method);
                            break;
                        }
                    }
            }
            //
            DataToUi();
        }

        /// <summary>
        /// Second auto button in the stone list panel, visible for 掛工アンカ; it runs the same handler.
        /// </summary>
        private void btnAuto2_Click(object sender, EventArgs e)
        {
            btnAuto_Click(sender, e);
        }
        #endregion

        #region 荷重設定ヘルプ
        /// <summary>
        /// 荷重設定について ヘルプ
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントデータ</param>
        private void btnHelpLoad_Click(object sender, EventArgs e)
        {
            //
            using (var temp = new TempDir(EtempLocate.App))
            {
                // Help on load settings, built and shown the same way as the coefficient help.
                Document html = new Document("work", temp.Path);
                Page page = html["index"];
                page.AddH(4, "荷重設定");
                page.P = "荷重の設定については、地域ごとに異なる可能性があるためメーカーへご相談ください。";
                //
                //出力
                html.Save();
                //
                using (var fm = new FmWebview())
                {
                    string path = Path.Combine(temp.Path, "work", "index.html");
                    fm.SetUri(new Uri(path));
                    fm.ShowDialog();
                }
                // Runs after the web view has closed and while the temp folder still exists, with
                // the string お問い合わせ先.
                Global.ShowDravofen("お問い合わせ先");
            }
        }

        /// <summary>
        /// 荷重について ヘルプ
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントデータ</param>
        private void btnWarning_Click(object sender, EventArgs e)
        {
            //
            using (var temp = new TempDir(EtempLocate.App))
            {
                // btnWarning leads here. SetLoad enables it only when one of the rock rows (吊岩盤,
                // 横岩盤 or 縦岩盤) is set to Tension.
                Document html = new Document("work", temp.Path);
                Page page = html["index"];
                page.AddH(4, "荷重設定");
                page.P = "岩部用アンカーの荷重は一般的には許容荷重を用います。";
                page.P = "張力を用いる場合は、メーカーへお問い合わせ下さい。";
                //
                //出力
                html.Save();
                //
                using (var fm = new FmWebview())
                {
                    string path = Path.Combine(temp.Path, "work", "index.html");
                    fm.SetUri(new Uri(path));
                    fm.ShowDialog();
                }
                Global.ShowDravofen("お問い合わせ先");
            }
        }
        #endregion

        #region SpreadAnchor
        /// <summary>
        /// The Simple focus renderer is shown only while the grid has focus; Leave switches back to
        /// None. SheetS and SheetL use the same pair of handlers.
        /// </summary>
        private void fpSpreadAnchor_Enter(object sender, EventArgs e)
        {
            SpreadA.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
        }

        private void fpSpreadAnchor_Leave(object sender, EventArgs e)
        {
            SpreadA.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
        }

        /// <summary>
        /// Marking the paste as handled stops clipboard pasting into SheetA, so anchor names change
        /// only through the selection dialog.
        /// </summary>
        private void fpSpreadAnchor_ClipboardPasting(object sender, ClipboardPastingEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Runs after a cell edit in SheetA.
        /// </summary>
        private void fpSpreadAnchor_Change(object sender, ChangeEventArgs e)
        {
            // Cell writes made by DataToUi raise Change too; the flag drops them.
            if (this.m_flgDataToUi) return;
            //
            UiToData();
            // UiToData copies the two coefficient boxes into m_anchors; the edited cell itself is
            // not read here. DataToUi then redraws every grid.
            DataToUi();
        }

        /// <summary>
        /// Opens the anchor selection dialog for the clicked row and stores the chosen anchor name
        /// in m_anchors.
        /// </summary>
        private void fpSpreadAnchor_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            if (this.m_flgDataToUi) return;
            if (m_anchors == null) return;
            // Only the six anchor rows (0 to 5) and the A操作 button column react.
            if (e.Row < 0 || e.Row > 5) return;
            if (e.Column != A操作) return;
            //
            switch ((ElroRex.EanchorAreaDetail)e.Row)
            {
                // Each case fills the dialog with the anchor kind for rock (岩盤用) or soil (土中用),
                // the row's detail, a load, both coefficients from m_anchors, and the current name
                // as preselection.
                case ElroRex.EanchorAreaDetail.吊岩盤:
                    {
                        using (var fm = new FmSelectAnchor(Project, ElroRex.Parts.EanchorKind.岩盤用))
                        {
                            fm.AnchorUse = ElroRex.EanchorAreaDetail.吊岩盤;
                            // Both 吊 rows pass the value from アンカ荷重_最大, whatever the counter type.
                            fm.最大荷重 = m_prjAnchor.アンカ荷重_最大(ElroRex.EanchorAreaDetail.吊岩盤);
                            fm.許容応力度割増係数 = m_anchors.許容応力割増係数;
                            fm.低減係数 = m_anchors.岩部低減係数;
                            fm.SelectedName = m_anchors[ElroRex.EanchorAreaDetail.吊岩盤].AnchorName;

                            // Only OK writes the name back. DataToUi then redraws the row from
                            // m_anchors, and Refresh repaints the grid at once.
                            if (fm.ShowDialog() == DialogResult.OK)
                            {
                                m_anchors[ElroRex.EanchorAreaDetail.吊岩盤].AnchorName = fm.SelectedName;
                                DataToUi();
                                SpreadA.Refresh();
                            }
                        }
                        break;
                    }
                // Soil rows use the 土中用 anchor kind but pass the same two coefficients from
                // m_anchors as the rock rows.
                case ElroRex.EanchorAreaDetail.吊土中:
                    {
                        using (var fm = new FmSelectAnchor(Project, ElroRex.Parts.EanchorKind.土中用))
                        {
                            fm.AnchorUse = ElroRex.EanchorAreaDetail.吊土中;
                            fm.最大荷重 = m_prjAnchor.アンカ荷重_最大(ElroRex.EanchorAreaDetail.吊土中);
                            fm.許容応力度割増係数 = m_anchors.許容応力割増係数;
                            fm.低減係数 = m_anchors.岩部低減係数;
                            fm.SelectedName = m_anchors[ElroRex.EanchorAreaDetail.吊土中].AnchorName;

                            if (fm.ShowDialog() == DialogResult.OK)
                            {
                                m_anchors[ElroRex.EanchorAreaDetail.吊土中].AnchorName = fm.SelectedName;
                                DataToUi();
                                SpreadA.Refresh();
                            }
                        }
                        break;
                    }
                // 横 rock row: the load handed to the dialog depends on the counter type, as below.
                case ElroRex.EanchorAreaDetail.横岩盤:
                    {
                        using (var fm = new FmSelectAnchor(Project, ElroRex.Parts.EanchorKind.岩盤用))
                        {
                            fm.AnchorUse = ElroRex.EanchorAreaDetail.横岩盤;
                            // A counter type not listed here leaves fm.最大荷重 at the dialog's own
                            // initial value.
                            switch (m_counter.Type)
                            {
                                // For 掛工アンカ the target is first reset to the selected stone, then
                                // that stone's アンカ荷重 is passed.
                                case ECounterType.掛工アンカ:
                                    {
                                        m_counter.SetTargetStone(m_counter.UiSelectedStoneId);
                                        fm.最大荷重 = m_prjAnchor.アンカ荷重(ElroRex.EanchorAreaDetail.横岩盤);
                                        break;
                                    }
                                // Cover passes アンカ荷重 without resetting the target.
                                case ECounterType.覆式落石防護網工:
                                    {
                                        fm.最大荷重 = m_prjAnchor.アンカ荷重(ElroRex.EanchorAreaDetail.横岩盤);
                                        break;
                                    }
                                // Pocket passes アンカ荷重_最大, the same call the 吊 rows use.
                                case ECounterType.ポケット式防護網:
                                    {
                                        fm.最大荷重 = m_prjAnchor.アンカ荷重_最大(ElroRex.EanchorAreaDetail.横岩盤);
                                        break;
                                    }
                            }
                            fm.許容応力度割増係数 = m_anchors.許容応力割増係数;
                            fm.低減係数 = m_anchors.岩部低減係数;
                            fm.SelectedName = m_anchors[ElroRex.EanchorAreaDetail.横岩盤].AnchorName;

                            if (fm.ShowDialog() == DialogResult.OK)
                            {
                                m_anchors[ElroRex.EanchorAreaDetail.横岩盤].AnchorName = fm.SelectedName;
                                DataToUi();
                                SpreadA.Refresh();
                            }
                        }
                        break;
                    }
                // Same type-dependent load choice as 横岩盤, with the soil anchor kind.
                case ElroRex.EanchorAreaDetail.横土中:
                    {
                        using (var fm = new FmSelectAnchor(Project, ElroRex.Parts.EanchorKind.土中用))
                        {
                            fm.AnchorUse = ElroRex.EanchorAreaDetail.横土中;
                            switch (m_counter.Type)
                            {
                                case ECounterType.掛工アンカ:
                                    {
                                        m_counter.SetTargetStone(m_counter.UiSelectedStoneId);
                                        fm.最大荷重 = m_prjAnchor.アンカ荷重(ElroRex.EanchorAreaDetail.横土中);
                                        break;
                                    }
                                case ECounterType.覆式落石防護網工:
                                    {
                                        fm.最大荷重 = m_prjAnchor.アンカ荷重(ElroRex.EanchorAreaDetail.横土中);
                                        break;
                                    }
                                case ECounterType.ポケット式防護網:
                                    {
                                        fm.最大荷重 = m_prjAnchor.アンカ荷重_最大(ElroRex.EanchorAreaDetail.横土中);
                                        break;
                                    }
                            }
                            fm.許容応力度割増係数 = m_anchors.許容応力割増係数;
                            fm.低減係数 = m_anchors.岩部低減係数;
                            fm.SelectedName = m_anchors[ElroRex.EanchorAreaDetail.横土中].AnchorName;

                            if (fm.ShowDialog() == DialogResult.OK)
                            {
                                m_anchors[ElroRex.EanchorAreaDetail.横土中].AnchorName = fm.SelectedName;
                                DataToUi();
                                SpreadA.Refresh();
                            }
                        }
                        break;
                    }
                // 縦 rows, like the 吊 rows, use one load call for all counter types.
                case ElroRex.EanchorAreaDetail.縦岩盤:
                    {
                        using (var fm = new FmSelectAnchor(Project, ElroRex.Parts.EanchorKind.岩盤用))
                        {
                            fm.AnchorUse = ElroRex.EanchorAreaDetail.縦岩盤;
                            // アンカ荷重 is read for the current target without resetting it first.
                            fm.最大荷重 = m_prjAnchor.アンカ荷重(ElroRex.EanchorAreaDetail.縦岩盤);
                            fm.許容応力度割増係数 = m_anchors.許容応力割増係数;
                            fm.低減係数 = m_anchors.岩部低減係数;
                            fm.SelectedName = m_anchors[ElroRex.EanchorAreaDetail.縦岩盤].AnchorName;

                            if (fm.ShowDialog() == DialogResult.OK)
                            {
                                m_anchors[ElroRex.EanchorAreaDetail.縦岩盤].AnchorName = fm.SelectedName;
                                DataToUi();
                                SpreadA.Refresh();
                            }
                        }
                        break;
                    }
                case ElroRex.EanchorAreaDetail.縦土中:
                    {
                        using (var fm = new FmSelectAnchor(Project, ElroRex.Parts.EanchorKind.土中用))
                        {
                            fm.AnchorUse = ElroRex.EanchorAreaDetail.縦土中;
                            fm.最大荷重 = m_prjAnchor.アンカ荷重(ElroRex.EanchorAreaDetail.縦土中);
                            fm.許容応力度割増係数 = m_anchors.許容応力割増係数;
                            fm.低減係数 = m_anchors.岩部低減係数;
                            fm.SelectedName = m_anchors[ElroRex.EanchorAreaDetail.縦土中].AnchorName;

                            if (fm.ShowDialog() == DialogResult.OK)
                            {
                                m_anchors[ElroRex.EanchorAreaDetail.縦土中].AnchorName = fm.SelectedName;
                                DataToUi();
                                SpreadA.Refresh();
                            }
                        }
                        break;
                    }
            }
        }
        #endregion

        #region SpreadStone
        private void fpSpreadS_Enter(object sender, EventArgs e)
        {
            SpreadS.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
        }

        private void fpSpreadS_Leave(object sender, EventArgs e)
        {
            SpreadS.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
        }

        /// <summary>
        /// Pasting into the stone list is cancelled the same way as in SheetA.
        /// </summary>
        private void fpSpreadS_ClipboardPasting(object sender, ClipboardPastingEventArgs e)
        {
            e.Handled = true;
        }
        #endregion

        #region SpreadLoad
        /// <summary>
        /// Switches the load type of one anchor row from a check box click in SheetL.
        /// </summary>
        private void fpSpreadLoad_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            if (this.m_flgDataToUi) return;
            if (m_anchors == null) return;
            // Columns 1 to 6 are the anchor rows; column 0 holds only labels.
            if (e.Column < 1 || e.Column > 6) return;
            if (e.Row < 0 || e.Row > 1) return;
            // Column minus 1 is cast to EanchorAreaDetail and the row to EloadType: a click in
            // column 3, row 1 sets detail value 2 to load type value 1. DataToUi then rebuilds the
            // check boxes from GetLoadType.
            m_prjAnchor.SetLoadType((ElroRex.EanchorAreaDetail)(e.Column - 1), (ElroRex.EloadType)(e.Row));
            //
            DataToUi();
            SpreadA.Refresh();
        }

        /// <summary>
        /// Moving the cursor in SheetS selects the stone of the entered row.
        /// </summary>
        private void fpSpreadS_EnterCell(object sender, EnterCellEventArgs e)
        {
            if (Project == null) return;
            // The id comes from the hidden S岩塊ID cell of the row being entered, which SetStoneRow
            // filled.
            int id = (int)(SheetS.Cells[e.Row, S岩塊ID].Value);
            // The selection is written on the project's current active counter, through a pattern
            // match rather than m_counter.
            if (Project.ActiveCounter is not Counter cnt) return;
            cnt.UiSelectedStoneId = id;
            //
            DispSelectNo();
            // DispSelectNo retargets the counter and reloads m_anchors, so it has to run before
            // DataToUi draws from them.
            DataToUi();
            fpSpreadAnchor.Invalidate();
        }

        /// <summary>
        /// Makes stoneId the counter's target and loads its anchor set. It returns false and leaves
        /// m_anchors null when either counter view is missing or the id is not among the counter's
        /// targets, and in that last case the target is cleared too.
        /// </summary>
        private bool SelectStone(int stoneId)
        {
            if (m_counter == null || m_prjAnchor == null)
            {
                m_anchors = null;
                return false;
            }
            if (!m_counter.StoneIds.IsTaget(stoneId))
            {
                m_counter.ClearTarget();
                m_anchors = null;
                return false;
            }
            // GetAnchors runs after SetTargetStone on the same object, so m_anchors is fetched
            // with this stone as the target.
            m_counter.SetTargetStone(stoneId);
            m_anchors = m_prjAnchor.GetAnchors();
            return true;
        }

        private void fpSpreadLoad_Enter(object sender, EventArgs e)
        {
            SpreadL.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
        }

        private void fpSpreadLoad_Leave(object sender, EventArgs e)
        {
            SpreadL.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
        }
        #endregion

        #region 表示制御メソッド

        /// <summary>
        /// データ→ユーザーインターフェース
        /// </summary>
        public void DataToUi()
        {
            // Public entry for redrawing. While m_flgDataToUi is true, the TextChanged, Change and
            // ButtonClicked handlers return at once, so writing text boxes and cells in dataToUi
            // doesn't feed back into the model.
            this.m_flgDataToUi = true;
            dataToUi();
            this.m_flgDataToUi = false;
        }

        /// <summary>
        /// Redraws grids, labels and control states from m_counter and m_anchors.
        /// </summary>
        void dataToUi()
        {
            // Without a counter nothing is drawn and the page keeps its current state.
            if (m_counter == null) return;
            // Without an anchor set the whole page is disabled and the guide label hidden; nothing
            // else is drawn.
            if (m_anchors == null)
            {
                this.Enabled = false;
                labelHelp1.Visible = false; return;
            }
            // SetStoneSheet moves the counter's target through every listed stone and then back to
            // the selection. SetAnchor and SetLoad each set the target to the selection before
            // reading, so their values belong to the selected stone.
            SetAnchor();
            SetStoneSheet();
            SetLoad();
            SetElse();
            //
            ControlEnable();
            // The guide label follows the main form's FlgGuideString setting.
            labelHelp1.Visible = MainForm.Setting.FlgGuideString;
        }

        /// <summary>
        /// ユーザーインターフェース→データ
        /// </summary>
        public void UiToData()
        {
            //
            if (m_anchors == null) return;
            // Reads the two coefficient boxes into m_anchors; it does nothing while no anchor set
            // is loaded.
            GetTCond();
        }

        /// <summary>
        /// コントロール アクティブ制御
        /// </summary>
        private void ControlEnable()
        {
            // Shows, hides and enables controls per counter type and sets the report button
            // caption. Without a counter the page is disabled.
            if (m_counter == null) { this.Enabled = false; return; }
            switch (m_counter.Type)
            {
                // 掛工アンカ: both coefficient boxes and their help buttons are off, and the auto and
                // report buttons in the stone list panel replace those in pnlSetting.
                case ECounterType.掛工アンカ:
                    tbReduction.Enabled = false;
                    textBoxAnchorFactor.Enabled = false;
                    btnHelp2.Enabled = false;
                    btnHelp3.Enabled = false;
                    //
                    pnlStoneList.Visible = true;
                    btnAuto2.Visible = true;
                    btnAuto.Visible = false;
                    btnBook.Visible = false;
                    btnBook2.Visible = true;
                    break;
                // Pocket: coefficients are editable, the stone list is shown, and the buttons in
                // pnlSetting are used.
                case ECounterType.ポケット式防護網:
                    tbReduction.Enabled = true;
                    textBoxAnchorFactor.Enabled = true;
                    btnHelp2.Enabled = true;
                    btnHelp3.Enabled = true;
                    //
                    pnlStoneList.Visible = true;
                    btnAuto2.Visible = false;
                    btnAuto.Visible = true;
                    btnBook.Visible = true;
                    btnBook2.Visible = false;
                    break;
                // Cover: same as pocket, but the stone list panel is hidden.
                case ECounterType.覆式落石防護網工:
                    tbReduction.Enabled = true;
                    textBoxAnchorFactor.Enabled = true;
                    btnHelp2.Enabled = true;
                    btnHelp3.Enabled = true;
                    //
                    pnlStoneList.Visible = false;
                    btnAuto2.Visible = false;
                    btnAuto.Visible = true;
                    btnBook.Visible = true;
                    btnBook2.Visible = false;
                    break;
            }
            //
            ElroRex.ECalcbook able = m_counter.IsCalcbookAble(m_counter.UiSelectedStoneId);
            // The report button is enabled only when IsCalcbookAble for the selected id returns
            // one of the two 可_ values.
            btnBook.Enabled = (able == ElroRex.ECalcbook.可_岩塊の計算書 || able == ElroRex.ECalcbook.可_領域の計算書);
            if (btnBook.Enabled)
            {
                // Cover captions carry no stone number. Other types add the number of the selected
                // stone when that stone is a target.
                if (m_counter.Type != ECounterType.覆式落石防護網工)
                {
                    if (m_counter.StoneIds.IsTaget(m_counter.UiSelectedStoneId))
                    {
                        // 対象岩塊があれば
                        string stNo = Project.Stones.GetById(m_counter.UiSelectedStoneId).StoneNo;
                        // With stone number 12 the caption reads "      計算詳細[ 12 ]"; the leading
                        // spaces keep the text clear of the left-aligned button image.
                        btnBook.Text = "      計算詳細[ " + stNo + " ]";
                    }
                    else
                    {
                        // 対象岩塊がなければ
                        btnBook.Text = "      計算詳細";
                    }
                }
                else
                {
                    btnBook.Text = "      計算詳細";
                }
            }
            else
                btnBook.Text = "      計算詳細[---]";
            // Keeps the stone list panel's button caption in step with btnBook.
            btnBook2.Text = btnBook.Text;
        }

        /// <summary>
        /// 係数の取得
        /// </summary>
        private void GetTCond()
        {
            // Both coefficients are parsed with FromText of their parameter definitions and stored
            // in m_anchors.
            m_anchors.許容応力割増係数 = ElroRex.PmAnchorBolt.許容応力割増係数.FromText(textBoxAnchorFactor.Text);
            m_anchors.岩部低減係数 = ElroRex.PmAnchorBolt.岩部低減係数.FromText(tbReduction.Text);
        }

        /// <summary>
        /// 対象部のアンカー表示
        /// </summary>
        private void SetAnchor()
        {
            // Fills SheetA with the selected stone's loads and the anchors in m_anchors.
            if (m_counter.UiSelectedStoneId.IsNotNull())
                m_counter.SetTargetStone(m_counter.UiSelectedStoneId);
            //
            for (int i = 0; i < AR行数; i++)
            {
                // Maps the row index to its EanchorAreaDetail; the switch overwrites this default
                // for each of the rows 0 to 5.
                ElroRex.EanchorAreaDetail iDetail = ElroRex.EanchorAreaDetail.吊岩盤;
                switch (i)
                {
                    case AR吊岩: iDetail = ElroRex.EanchorAreaDetail.吊岩盤; break;
                    case AR吊土: iDetail = ElroRex.EanchorAreaDetail.吊土中; break;
                    case AR横岩: iDetail = ElroRex.EanchorAreaDetail.横岩盤; break;
                    case AR横土: iDetail = ElroRex.EanchorAreaDetail.横土中; break;
                    case AR縦岩: iDetail = ElroRex.EanchorAreaDetail.縦岩盤; break;
                    case AR縦土: iDetail = ElroRex.EanchorAreaDetail.縦土中; break;
                }
                // The rock and soil rows of one rope share an EanchorArea, so the pair is filled
                // or marked Disuse together.
                ElroRex.EanchorArea i2Area = ElroRex.ModelAnchorSet.AnchorDetailToArea(iDetail);
                if (m_anchors.IsExist(i2Area))
                {
                    // アンカーの名前
                    SheetA.Cells[i, Aアンカ].Value = m_anchors[iDetail].AnchorName;
                    // 最大荷重
                    Cell cell = SheetA.Cells[i, A荷重];
                    // Load from the counter for the current target. double.MinValue and IsNull
                    // both mean no load, which is shown as an empty cell.
                    double dbl = m_prjAnchor.アンカ荷重(iDetail);
                    if (dbl == double.MinValue || dbl.IsNull())
                    {
                        cell.Value = null;
                    }
                    else cell.Value = ElroRex.PmAnchorBolt.アンカ荷重.ToSpread(dbl);
                    // 許容荷重
                    cell = SheetA.Cells[i, A許容荷重];
                    // Allowable value of the chosen anchor, read from its τ.
                    double val = m_anchors[iDetail].τ;
                    cell.Value = ElroRex.PmAnchorBolt.τ.ToSpread(val);
                    // 判定
                    ElroRex.EJudge judge = ElroRex.EJudge.Impossible;
                    // With no load the judgement stays Impossible.
                    if (dbl != double.MinValue && dbl.IsNotNull())
                    {
                        // A load at or below the allowable value is Good: 40 against 55 gives
                        // Good, 55 against 55 is also Good, and 60 against 55 gives NoGood.
                        judge = (dbl <= val)
                            ? ElroRex.EJudge.Good
                            : ElroRex.EJudge.NoGood;
                    }
                    //
                    UiUtil.SetCellJudge(SheetA.Cells[i, A判定], judge);
                }
                else
                {
                    // Areas missing from m_anchors: the whole row is marked Disuse and given the
                    // out-of-range color.
                    UiUtil.SetCellStat(SheetA.Rows[i], EcellStat.Disuse);
                    SheetA.Rows[i].BackColor = AppConst.ColorCellBackOutrange;
                }
            }
        }

        /// <summary>
        /// 荷重タイプ選択
        /// </summary>
        private void SetLoad()
        {
            // Sets the two check boxes of each SheetL column from that row's load type, and
            // enables btnWarning when any rock row uses Tension.
            SheetView sheet = SheetL;
            // Only the three 岩盤 cases set this flag.
            bool load = false;
            if (m_counter.UiSelectedStoneId.IsNotNull())
                m_counter.SetTargetStone(m_counter.UiSelectedStoneId);
            for (int i = 0; i < AR行数; i++)
            {

                ElroRex.EanchorAreaDetail iAreaDetail = ElroRex.EanchorAreaDetail.吊岩盤;
                switch (i)
                {
                    case AR吊岩: iAreaDetail = ElroRex.EanchorAreaDetail.吊岩盤; break;
                    case AR吊土: iAreaDetail = ElroRex.EanchorAreaDetail.吊土中; break;
                    case AR横岩: iAreaDetail = ElroRex.EanchorAreaDetail.横岩盤; break;
                    case AR横土: iAreaDetail = ElroRex.EanchorAreaDetail.横土中; break;
                    case AR縦岩: iAreaDetail = ElroRex.EanchorAreaDetail.縦岩盤; break;
                    case AR縦土: iAreaDetail = ElroRex.EanchorAreaDetail.縦土中; break;
                }
                // Columns of areas missing from m_anchors are marked Disuse instead of Input.
                ElroRex.EanchorArea iArea = ElroRex.ModelAnchorSet.AnchorDetailToArea(iAreaDetail);
                if (m_anchors.IsExist(iArea))
                {
                    // Load type per detail comes from m_prjAnchor, which
                    // fpSpreadLoad_ButtonClicked changes through SetLoadType.
                    var t = m_prjAnchor.GetLoadType(iAreaDetail);
                    switch (iAreaDetail)
                    {
                        // Each column shows the load type as two boxes: Tension checks LR張力,
                        // Breaking checks LR許容荷重, and any other value leaves both unchecked.
                        case ElroRex.EanchorAreaDetail.吊岩盤:
                            sheet.Cells[LR張力, i + 1].Value = (t == ElroRex.EloadType.Tension);
                            sheet.Cells[LR許容荷重, i + 1].Value = (t == ElroRex.EloadType.Breaking);
                            if (t == ElroRex.EloadType.Tension) load = true;
                            break;
                        case ElroRex.EanchorAreaDetail.吊土中:
                            sheet.Cells[LR張力, i + 1].Value = (t == ElroRex.EloadType.Tension);
                            sheet.Cells[LR許容荷重, i + 1].Value = (t == ElroRex.EloadType.Breaking);
                            break;
                        case ElroRex.EanchorAreaDetail.横岩盤:
                            sheet.Cells[LR張力, i + 1].Value = (t == ElroRex.EloadType.Tension);
                            sheet.Cells[LR許容荷重, i + 1].Value = (t == ElroRex.EloadType.Breaking);
                            if (t == ElroRex.EloadType.Tension) load = true;
                            break;
                        case ElroRex.EanchorAreaDetail.横土中:
                            sheet.Cells[LR張力, i + 1].Value = (t == ElroRex.EloadType.Tension);
                            sheet.Cells[LR許容荷重, i + 1].Value = (t == ElroRex.EloadType.Breaking);
                            break;
                        case ElroRex.EanchorAreaDetail.縦岩盤:
                            sheet.Cells[LR張力, i + 1].Value = (t == ElroRex.EloadType.Tension);
                            sheet.Cells[LR許容荷重, i + 1].Value = (t == ElroRex.EloadType.Breaking);
                            if (t == ElroRex.EloadType.Tension) load = true;
                            break;
                        case ElroRex.EanchorAreaDetail.縦土中:
                            sheet.Cells[LR張力, i + 1].Value = (t == ElroRex.EloadType.Tension);
                            sheet.Cells[LR許容荷重, i + 1].Value = (t == ElroRex.EloadType.Breaking);
                            break;
                    }
                    UiUtil.SetCellStat(SheetL.Columns[i + 1], EcellStat.Input);
                }
                else
                {
                    UiUtil.SetCellStat(SheetL.Columns[i + 1], EcellStat.Disuse);
                }
            }
            btnWarning.Enabled = load;
        }

        /// <summary>
        /// ラベル等
        /// </summary>
        private void SetElse()
        {
            // Writes both coefficient boxes. This runs inside DataToUi, so their TextChanged
            // handlers ignore it.
            this.textBoxAnchorFactor.Text = ElroRex.PmAnchorBolt.許容応力割増係数.ToTextSpc(m_anchors.許容応力割増係数);
            this.tbReduction.Text = ElroRex.PmAnchorBolt.岩部低減係数.ToTextSpc(m_anchors.岩部低減係数);
            string temp = string.Empty;
            // Only pocket counters get a summary of the four 吊 and 横 maximum loads, each passed to
            // ToText with "---" as second argument. For other types the label is set to an empty
            // string.
            if (m_counter.Type == ECounterType.ポケット式防護網)
            {
                temp = "最大荷重(kN) = [ ";
                temp += $"吊岩盤：{ElroRex.PmAnchorBolt.アンカ荷重.ToText(m_prjAnchor.アンカ荷重_最大(ElroRex.EanchorAreaDetail.吊岩盤), "---")} , ";
                temp += $"吊土中：{ElroRex.PmAnchorBolt.アンカ荷重.ToText(m_prjAnchor.アンカ荷重_最大(ElroRex.EanchorAreaDetail.吊土中), "---")} , ";
                temp += $"横岩盤：{ElroRex.PmAnchorBolt.アンカ荷重.ToText(m_prjAnchor.アンカ荷重_最大(ElroRex.EanchorAreaDetail.横岩盤), "---")} , ";
                temp += $"横土中：{ElroRex.PmAnchorBolt.アンカ荷重.ToText(m_prjAnchor.アンカ荷重_最大(ElroRex.EanchorAreaDetail.横土中), "---")}";
                temp += " ]";
            }
            lblMaxload.Text = temp;
        }

        /// <summary>
        /// 岩塊一覧
        /// </summary>
        private void SetStoneSheet()
        {
            // Fills one SheetS row per id in the counter's StoneIds; the constructor gave the
            // sheet the same row count.
            if (m_counter == null) return;
            for (int i = 0; i < m_counter.StoneIds.Length; i++)
            {
                SetStoneRow(i);
            }
            // SetStoneRow leaves the target on the last row's stone, so it is set back to the
            // selection here.
            if (m_counter.UiSelectedStoneId.IsNotNull())
                m_counter.SetTargetStone(m_counter.UiSelectedStoneId);
        }

        /// <summary>
        /// 選択岩塊の表示更新
        /// </summary>
        private void DispSelectNo()
        {
            // Re-resolves the selection after the cursor moves. Target and m_anchors follow the
            // new id, the row-number cells are recolored, and the report button caption is
            // updated.
            if (m_counter == null) return;
            //
            if (Project.Stones.IsExistId(m_counter.UiSelectedStoneId))
            {
                m_counter.SetTargetStone(m_counter.UiSelectedStoneId);
                // Existence is checked against the project's stones here, not against the
                // counter's targets as in SelectStone.
                m_anchors = m_prjAnchor.GetAnchors();
            }
            else
            {
                // An unknown id clears the target and m_anchors, so the following DataToUi
                // disables the page.
                m_counter.ClearTarget();
                m_anchors = null;
            }
            //
            for (int i = 0; i < SheetS.Rows.Count; i++)
            {
                //
                // 背景色
                int stoneId = (int)(SheetS.Cells[i, S岩塊ID].Value);
                // Only the S行 cell of the selected stone's row gets the select color; the other
                // rows get the selectable color.
                SheetS.Cells[i, S行].BackColor = (stoneId == m_counter.UiSelectedStoneId)
                    ? AppConst.ColorCellBackSelect
                    : AppConst.ColorCellBackSelectable;
            }
            // Caption and enabled state here depend only on the stone existing. When an anchor set
            // is loaded, the following DataToUi sets them again through ControlEnable.
            Stone stone = Project.Stones.GetById(m_counter.UiSelectedStoneId);
            if (stone != null)
            {
                btnBook.Text = "　　計算詳細[" + stone.StoneNo + "]";
                btnBook.Enabled = true;
            }
            else
            {
                btnBook.Text = "　　計算詳細[---]";
                btnBook.Enabled = false;
            }
        }
        #endregion

        #region 表示制御(データ表示)
        /// <summary>
        /// 岩塊リストの表示設定
        /// </summary>
        /// <param name="rowNo">設定対象の行番号。</param>
        private void SetStoneRow(int rowNo)
        {
            // Fills one SheetS row from the stone and from the counter's loads and results for it.
            int id;
            SheetView sheet = SheetS;
            //
            //
            // 行
            Cell cell = sheet.Cells[rowNo, S岩塊ID];
            bool flgCreate = false;
            // On first fill the id comes from StoneIds at the same index and the cell is locked.
            // Later calls read the id back from the cell, so a row stays bound to the id it was
            // first given.
            if (cell.Value == null)
            {
                id = m_counter.StoneIds[rowNo];
                cell.Value = id;
                UiUtil.SetCellStat(cell, EcellStat.Lock);
                flgCreate = true;
            }
            else
            {
                id = (int)(cell.Value);
            }
            // The counter's target is set to this row's stone before the load and result queries
            // below.
            m_counter.SetTargetStone(id);
            ElroRex.Stone stone = Project.Stones.GetById(id);
            m_counter.StoneEnergys.GetByStoneId(id);
            Row row = sheet.Rows[rowNo];
            // A stone id with no matching stone in the project: the row gets the out-of-range
            // color and can't take focus, and its other cells are left as they are.
            if (stone == null)
            {
                row.BackColor = AppConst.ColorCellBackOutrange;
                row.CanFocus = false;
            }
            else
            {
                row.CanFocus = true;
                // Row number and its color are written only on first fill; afterwards DispSelectNo
                // keeps the color current. Row index 0 shows 1.
                if (flgCreate)
                {
                    cell = sheet.Cells[rowNo, S行];
                    cell.BackColor = (id == m_counter.UiSelectedStoneId)
                        ? AppConst.ColorCellBackSelect
                        : AppConst.ColorCellBackSelectable;
                    cell.Value = rowNo + 1;
                    cell.Locked = true;
                    cell.CanFocus = false;
                }
                //
                cell = sheet.Cells[rowNo, S岩塊番号];
                cell.BackColor = AppConst.ColorCellBackDecision;
                cell.Value = stone.StoneNo;
                cell = sheet.Cells[rowNo, S形態];
                cell.BackColor = AppConst.ColorCellBackDecision;
                cell.Value = stone.PostureStr;
                cell = sheet.Cells[rowNo, S安定度];
                cell.BackColor = AppConst.ColorCellBackDecision;
                // Stability 0 is shown as an empty cell.
                cell.Value = (stone.Stability == 0 ? null : (object)(stone.Stability));
                cell = sheet.Cells[rowNo, S安定度色];
                // Stability indexes the color table directly, so its value has to stay within that
                // array's bounds.
                cell.BackColor = AppConst.ColorCellBackStabilitys[stone.Stability];
                cell = sheet.Cells[rowNo, S標高];
                cell.BackColor = AppConst.ColorCellBackDecision;
                cell.Value = ElroRex.PmStone.Elevation.ToSpread(stone.Elevation);
                //
                //
                ElroRex.EJudge judge;
                // m_anchors, the selected stone's set, decides which rope columns get values, for
                // every row in the list.
                if (m_anchors != null && m_anchors.IsExist(ElroRex.EanchorArea.吊))
                {
                    cell = sheet.Cells[rowNo, S吊荷重岩];
                    double dbl = m_prjAnchor.アンカ荷重(ElroRex.EanchorAreaDetail.吊岩盤);
                    // A load that fails IsNotNull is shown as an empty cell.
                    cell.Value = dbl.IsNotNull()
                       ? ElroRex.PmAnchorBolt.アンカ荷重.ToSpread(dbl)
                       : null;

                    cell = sheet.Cells[rowNo, S吊荷重土];
                    dbl = m_prjAnchor.アンカ荷重(ElroRex.EanchorAreaDetail.吊土中);
                    cell.Value = dbl.IsNotNull()
                       ? ElroRex.PmAnchorBolt.アンカ荷重.ToSpread(dbl)
                       : null;
                }
                //
                if (m_anchors != null && m_anchors.IsExist(ElroRex.EanchorArea.横))
                {
                    cell = sheet.Cells[rowNo, S横荷重岩];
                    double dbl = m_prjAnchor.アンカ荷重(ElroRex.EanchorAreaDetail.横岩盤);
                    cell.Value = dbl.IsNotNull()
                       ? ElroRex.PmAnchorBolt.アンカ荷重.ToSpread(dbl)
                       : null;
                    cell = sheet.Cells[rowNo, S横荷重土];
                    dbl = m_prjAnchor.アンカ荷重(ElroRex.EanchorAreaDetail.横土中);
                    cell.Value = dbl.IsNotNull()
                       ? ElroRex.PmAnchorBolt.アンカ荷重.ToSpread(dbl)
                       : null;
                }
                //
                if (m_anchors != null && m_anchors.IsExist(ElroRex.EanchorArea.縦))
                {
                    cell = sheet.Cells[rowNo, S縦荷重岩];
                    double dbl = m_prjAnchor.アンカ荷重(ElroRex.EanchorAreaDetail.縦岩盤);
                    cell.Value = dbl.IsNotNull()
                       ? ElroRex.PmAnchorBolt.アンカ荷重.ToSpread(dbl)
                       : null;
                    cell = sheet.Cells[rowNo, S縦荷重土];
                    dbl = m_prjAnchor.アンカ荷重(ElroRex.EanchorAreaDetail.縦土中);
                    cell.Value = dbl.IsNotNull()
                       ? ElroRex.PmAnchorBolt.アンカ荷重.ToSpread(dbl)
                       : null;
                }
                //
                cell = sheet.Cells[rowNo, S判定];
                // Starts at Unnecessary and folds in the anchor break result of each area that
                // exists in m_anchors. With no existing area the cell stays Unnecessary.
                judge = ElroRex.EJudge.Unnecessary;
                for (int i = 0; i < 6; i++)
                {
                    // The loop index 0 to 5 is cast straight to EanchorAreaDetail, relying on the
                    // same order as the AR row constants.
                    ElroRex.EanchorArea iArea = ElroRex.ModelAnchorSet.AnchorDetailToArea((ElroRex.EanchorAreaDetail)i);
                    if (m_anchors != null && m_anchors.IsExist(iArea))
                    {
                        // Judge.Counter combines the running judgement with the result for one
                        // detail.
                        judge = ElroRex.Judge.Counter(judge, m_prjAnchor.結果_アンカ破断((ElroRex.EanchorAreaDetail)i));
                    }
                }
                //
                UiUtil.SetCellJudge(cell, judge);
            }
        }
        #endregion

        #region SpreadA ヘッダー作成
        /// <summary>
        /// Builds SheetA's two-row column header and the fixed rope and soil labels. It also sets
        /// the state of the anchor and button cells from m_anchors as it stands when the
        /// constructor calls this.
        /// </summary>
        private void MakeHeaderA(SheetView sheet)
        {
            sheet.ColumnHeader.Rows.Count = 2;
            int c = 0;
            // 0
            c = 0;
            sheet.ColumnHeader.Columns[c].Width = 90;
            sheet.ColumnHeader.Cells[0, c].Value = "部位";
            sheet.ColumnHeader.Cells[0, c].RowSpan = 2;
            // 部位 spans both header rows and both label columns.
            sheet.ColumnHeader.Cells[0, c].ColumnSpan = 2;
            // 1
            c = 1;
            sheet.ColumnHeader.Columns[c].Width = 60;
            // 2
            c = 2;
            // The wide anchor column shares its header with the narrow button column 3 through
            // ColumnSpan 2.
            sheet.ColumnHeader.Columns[c].Width = 341;
            sheet.ColumnHeader.Cells[0, c].Value = "アンカー";
            sheet.ColumnHeader.Cells[0, c].RowSpan = 2;
            sheet.ColumnHeader.Cells[0, c].ColumnSpan = 2;
            sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Left;
            sheet.Columns[c].CellType = new TextCellType();
            // 3
            c = 3;
            sheet.ColumnHeader.Columns[c].Width = 23;
            sheet.ColumnHeader.Cells[1, c].Value = "";
            // 4
            c = 4;
            sheet.ColumnHeader.Columns[c].Width = 60;
            sheet.ColumnHeader.Cells[0, c].Value = "荷重";
            sheet.ColumnHeader.Cells[0, c].Font = AppConst.SpreadHeaderFontSmall;
            sheet.ColumnHeader.Cells[1, c].Value = "(kN)";
            // 5
            c = 5;
            sheet.ColumnHeader.Columns[c].Width = 80;
            sheet.ColumnHeader.Cells[0, c].Value = "許容せん断力";
            sheet.ColumnHeader.Cells[0, c].Font = AppConst.SpreadHeaderFontSmall;
            sheet.ColumnHeader.Cells[1, c].Value = "(kN)";
            // 6
            c = 6;
            sheet.ColumnHeader.Columns[c].Width = 50;
            sheet.ColumnHeader.Cells[0, c].Value = "判定";
            sheet.ColumnHeader.Cells[0, c].RowSpan = 2;
            sheet.Columns[A判定].HorizontalAlignment = CellHorizontalAlignment.Center;
            //
            //
            Cell cell;
            // 吊岩
            cell = sheet.Cells[AR吊岩, Aロープ];
            // Each rope label spans its rock and soil rows.
            cell.Value = "吊ロープ用";
            cell.RowSpan = 2;
            sheet.Cells[AR吊岩, A土質].Value = "岩盤用";
            // When the 吊 area exists, both anchor cells become Selectonly and get list buttons
            // from m_btnA[0] and m_btnA[1]. Otherwise the anchor and button cells are marked
            // Disuse; the 横 and 縦 pairs follow the same pattern.
            if (m_anchors != null && m_anchors.IsExist(ElroRex.EanchorArea.吊))
            {
                UiUtil.SetCellStat(sheet.Cells[AR吊岩, Aアンカ], EcellStat.Selectonly);
                UiUtil.SetCellStat(sheet.Cells[AR吊土, Aアンカ], EcellStat.Selectonly);
                UiUtil.SetCellIcon(sheet.Cells[AR吊岩, A操作], m_btnA[0], EsupportIcon.List);
                UiUtil.SetCellIcon(sheet.Cells[AR吊土, A操作], m_btnA[1], EsupportIcon.List);
            }
            else
            {

                UiUtil.SetCellStat(sheet.Cells[AR吊岩, Aアンカ], EcellStat.Disuse);
                UiUtil.SetCellStat(sheet.Cells[AR吊土, Aアンカ], EcellStat.Disuse);
                UiUtil.SetCellStat(sheet.Cells[AR吊岩, A操作], EcellStat.Disuse);
                UiUtil.SetCellStat(sheet.Cells[AR吊土, A操作], EcellStat.Disuse);
            }
            sheet.Cells[AR吊土, A土質].Value = "土中用";
            // 横岩
            cell = sheet.Cells[AR横岩, Aロープ];
            cell.Value = "横ロープ用";
            cell.RowSpan = 2;
            sheet.Cells[AR横岩, A土質].Value = "岩盤用";
            if (m_anchors != null && m_anchors.IsExist(ElroRex.EanchorArea.横))
            {
                UiUtil.SetCellStat(sheet.Cells[AR横岩, Aアンカ], EcellStat.Selectonly);
                UiUtil.SetCellStat(sheet.Cells[AR横土, Aアンカ], EcellStat.Selectonly);
                UiUtil.SetCellIcon(sheet.Cells[AR横岩, A操作], m_btnA[2], EsupportIcon.List);
                UiUtil.SetCellIcon(sheet.Cells[AR横土, A操作], m_btnA[3], EsupportIcon.List);
            }
            else
            {

                UiUtil.SetCellStat(sheet.Cells[AR横岩, Aアンカ], EcellStat.Disuse);
                UiUtil.SetCellStat(sheet.Cells[AR横土, Aアンカ], EcellStat.Disuse);
                UiUtil.SetCellStat(sheet.Cells[AR横岩, A操作], EcellStat.Disuse);
                UiUtil.SetCellStat(sheet.Cells[AR横土, A操作], EcellStat.Disuse);
            }
            sheet.Cells[AR横土, A土質].Value = "土中用";
            // 縦岩
            cell = sheet.Cells[AR縦岩, Aロープ];
            cell.Value = "縦ロープ用";
            cell.RowSpan = 2;
            sheet.Cells[AR縦岩, A土質].Value = "岩盤用";
            if (m_anchors != null && m_anchors.IsExist(ElroRex.EanchorArea.縦))
            {
                UiUtil.SetCellStat(sheet.Cells[AR縦岩, Aアンカ], EcellStat.Selectonly);
                UiUtil.SetCellStat(sheet.Cells[AR縦土, Aアンカ], EcellStat.Selectonly);
                UiUtil.SetCellIcon(sheet.Cells[AR縦岩, A操作], m_btnA[2], EsupportIcon.List);
                UiUtil.SetCellIcon(sheet.Cells[AR縦土, A操作], m_btnA[3], EsupportIcon.List);
            }
            else
            {

                UiUtil.SetCellStat(sheet.Cells[AR縦岩, Aアンカ], EcellStat.Disuse);
                UiUtil.SetCellStat(sheet.Cells[AR縦土, Aアンカ], EcellStat.Disuse);
                UiUtil.SetCellStat(sheet.Cells[AR縦岩, A操作], EcellStat.Disuse);
                UiUtil.SetCellStat(sheet.Cells[AR縦土, A操作], EcellStat.Disuse);
            }
            sheet.Cells[AR縦土, A土質].Value = "土中用";
            //
            UiUtil.SetColumnRange(sheet.Columns[A荷重], ElroRex.PmAnchorBolt.アンカ荷重);
            //
            UiUtil.SetCellStat(sheet.Columns[Aロープ], EcellStat.LockFocus);
            // Every SheetA column except Aアンカ and A操作 gets the LockFocus state.
            UiUtil.SetCellStat(sheet.Columns[A土質], EcellStat.LockFocus);
            UiUtil.SetCellStat(sheet.Columns[A荷重], EcellStat.LockFocus);
            UiUtil.SetCellStat(sheet.Columns[A許容荷重], EcellStat.LockFocus);
            UiUtil.SetCellStat(sheet.Columns[A判定], EcellStat.LockFocus);
        }
        #endregion

        #region SpreadS ヘッダー作成
        /// <summary>
        /// Builds SheetS's header and cell types, sets sorting and filtering per column, and marks
        /// the rope columns of absent areas as Disuse.
        /// </summary>
        private void MakeHeaderS(SheetView sheet)
        {
            sheet.ColumnHeader.Rows.Count = 2;
            int c = 0;
            // 0
            c = S行;
            sheet.ColumnHeader.Columns[c].Width = 35;
            sheet.ColumnHeader.Cells[0, c].Value = "行";
            sheet.ColumnHeader.Cells[0, c].RowSpan = 2;
            sheet.ColumnHeader.Cells[0, c].Font = AppConst.SpreadHeaderFontSmall;
            // Row numbers are whole numbers from 1.
            sheet.Columns[c].CellType = new NumberCellType()
            {
                MinimumValue = 1,
                DecimalPlaces = 0
            };
            sheet.Columns[c].AllowAutoSort = true;
            // 1
            c = S岩塊ID;
            sheet.ColumnHeader.Columns[c].Width = 35;
            sheet.ColumnHeader.Columns[c].Visible = false;
            sheet.ColumnHeader.Cells[0, c].Value = "岩塊ID";
            sheet.ColumnHeader.Cells[0, c].RowSpan = 2;
            sheet.Columns[c].CellType = new NumberCellType()
            {
                MinimumValue = 0,
                DecimalPlaces = 0
            };
            // The id column exists for lookups but is visible only when AppConst.FlgDebug is true.
            sheet.Columns[c].Visible = AppConst.FlgDebug;
            // 2
            c = S岩塊番号;
            sheet.ColumnHeader.Columns[c].Width = 65;
            sheet.ColumnHeader.Cells[0, c].Value = "岩塊番号";
            sheet.ColumnHeader.Cells[0, c].Font = AppConst.SpreadHeaderFontSmall;
            sheet.ColumnHeader.Cells[0, c].RowSpan = 2;
            sheet.Columns[c].CellType = new TextCellType();
            sheet.Columns[c].AllowAutoSort = true;
            // 3
            c = S形態;
            sheet.ColumnHeader.Columns[c].Width = 45;
            sheet.ColumnHeader.Cells[0, c].Value = "形態";
            sheet.ColumnHeader.Cells[0, c].Font = AppConst.SpreadHeaderFontSmall;
            sheet.ColumnHeader.Cells[0, c].RowSpan = 2;
            sheet.Columns[c].CellType = new TextCellType();
            sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
            sheet.Columns[c].AllowAutoFilter = true;
            // 4
            c = S安定度;
            sheet.ColumnHeader.Columns[c].Width = 40;
            sheet.ColumnHeader.Cells[0, c].Value = "安定度";
            sheet.ColumnHeader.Cells[0, c].Font = AppConst.SpreadHeaderFontSmall;
            sheet.ColumnHeader.Cells[0, c].RowSpan = 2;
            // The 安定度 header also covers the color column S安定度色.
            sheet.ColumnHeader.Cells[0, c].ColumnSpan = 2;
            sheet.Columns[c].CellType = new NumberCellType()
            {
                MinimumValue = ElroRex.PmStone.Stability.Min,
                MaximumValue = ElroRex.PmStone.Stability.Max,
                DecimalPlaces = 0
            };
            sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
            sheet.Columns[c].AllowAutoFilter = true;
            // 5
            c = S安定度色;
            sheet.ColumnHeader.Columns[c].Width = 15;
            // 6
            c = S標高;
            sheet.ColumnHeader.Columns[c].Width = 70;
            sheet.ColumnHeader.Cells[0, c].Value = "標高";
            sheet.ColumnHeader.Cells[1, c].Value = "(m)";
            sheet.Columns[c].CellType = new NumberCellType()
            {
                MinimumValue = ElroRex.PmStone.Elevation.Min,
                MaximumValue = ElroRex.PmStone.Elevation.Max,
                DecimalPlaces = ElroRex.PmStone.Elevation.Under
            };
            sheet.Columns[c].AllowAutoSort = true;
            // 7
            c = S吊荷重岩;
            sheet.ColumnHeader.Columns[c].Width = 60;
            sheet.ColumnHeader.Cells[0, c].Value = "吊ロープ荷重(kN)";
            sheet.ColumnHeader.Cells[0, c].Font = AppConst.SpreadHeaderFontSmall;
            // Each rope header spans its rock and soil columns; the second header row names the
            // soil type.
            sheet.ColumnHeader.Cells[0, c].ColumnSpan = 2;
            sheet.ColumnHeader.Cells[1, c].Value = "岩盤用";
            sheet.ColumnHeader.Cells[1, c].Font = AppConst.SpreadHeaderFontSmall;
            UiUtil.SetColumnRange(sheet.Columns[c], ElroRex.PmAnchorBolt.アンカ荷重);
            UiUtil.SetCellStat(sheet.Columns[c], EcellStat.LockFocus);
            //
            sheet.Columns[c].AllowAutoSort = true;
            // 8
            c = S吊荷重土;
            sheet.ColumnHeader.Columns[c].Width = 60;
            sheet.ColumnHeader.Cells[1, c].Value = "土中用";
            sheet.ColumnHeader.Cells[1, c].Font = AppConst.SpreadHeaderFontSmall;
            UiUtil.SetColumnRange(sheet.Columns[c], ElroRex.PmAnchorBolt.アンカ荷重);
            UiUtil.SetCellStat(sheet.Columns[c], EcellStat.LockFocus);
            //
            sheet.Columns[c].AllowAutoSort = true;
            // 9
            c = S横荷重岩;
            sheet.ColumnHeader.Columns[c].Width = 60;
            sheet.ColumnHeader.Cells[0, c].Value = "横ロープ荷重(kN)";
            sheet.ColumnHeader.Cells[0, c].Font = AppConst.SpreadHeaderFontSmall;
            sheet.ColumnHeader.Cells[0, c].ColumnSpan = 2;
            sheet.ColumnHeader.Cells[1, c].Value = "岩盤用";
            sheet.ColumnHeader.Cells[1, c].Font = AppConst.SpreadHeaderFontSmall;
            UiUtil.SetColumnRange(sheet.Columns[c], ElroRex.PmAnchorBolt.アンカ荷重);
            UiUtil.SetCellStat(sheet.Columns[c], EcellStat.LockFocus);
            //
            sheet.Columns[c].AllowAutoSort = true;
            // 10
            c = S横荷重土;
            sheet.ColumnHeader.Columns[c].Width = 60;
            sheet.ColumnHeader.Cells[1, c].Value = "土中用";
            sheet.ColumnHeader.Cells[1, c].Font = AppConst.SpreadHeaderFontSmall;
            UiUtil.SetColumnRange(sheet.Columns[c], ElroRex.PmAnchorBolt.アンカ荷重);
            UiUtil.SetCellStat(sheet.Columns[c], EcellStat.LockFocus);
            //
            sheet.Columns[c].AllowAutoSort = true;
            // 11
            c = S縦荷重岩;
            sheet.ColumnHeader.Columns[c].Width = 60;
            sheet.ColumnHeader.Cells[0, c].Value = "縦ロープ荷重(kN)";
            sheet.ColumnHeader.Cells[0, c].Font = AppConst.SpreadHeaderFontSmall;
            sheet.ColumnHeader.Cells[0, c].ColumnSpan = 2;
            sheet.ColumnHeader.Cells[1, c].Value = "岩盤用";
            sheet.ColumnHeader.Cells[1, c].Font = AppConst.SpreadHeaderFontSmall;
            UiUtil.SetColumnRange(sheet.Columns[c], ElroRex.PmAnchorBolt.アンカ荷重);
            UiUtil.SetCellStat(sheet.Columns[c], EcellStat.LockFocus);
            //
            sheet.Columns[c].AllowAutoSort = true;
            // 12
            c = S縦荷重土;
            sheet.ColumnHeader.Columns[c].Width = 60;
            sheet.ColumnHeader.Cells[1, c].Value = "土中用";
            sheet.ColumnHeader.Cells[1, c].Font = AppConst.SpreadHeaderFontSmall;
            UiUtil.SetColumnRange(sheet.Columns[c], ElroRex.PmAnchorBolt.アンカ荷重);
            UiUtil.SetCellStat(sheet.Columns[c], EcellStat.LockFocus);
            //
            sheet.Columns[c].AllowAutoSort = true;
            // 13
            c = S判定;
            sheet.ColumnHeader.Columns[c].Width = 52;
            sheet.ColumnHeader.Cells[0, c].Value = "判定";
            sheet.ColumnHeader.Cells[0, c].RowSpan = 2;
            sheet.Columns[c].CellType = new TextCellType();
            sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
            UiUtil.SetCellStat(sheet.Columns[c], EcellStat.LockFocus);
            sheet.Columns[c].AllowAutoFilter = true;
            //
            if (m_anchors != null)
            {
                // Rope columns of areas absent from m_anchors at construction time are marked
                // Disuse.
                if (!m_anchors.IsExist(ElroRex.EanchorArea.吊))
                {
                    UiUtil.SetCellStat(sheet.Columns[S吊荷重岩], EcellStat.Disuse);
                    UiUtil.SetCellStat(sheet.Columns[S吊荷重土], EcellStat.Disuse);
                }
                if (!m_anchors.IsExist(ElroRex.EanchorArea.横))
                {
                    UiUtil.SetCellStat(sheet.Columns[S横荷重岩], EcellStat.Disuse);
                    UiUtil.SetCellStat(sheet.Columns[S横荷重土], EcellStat.Disuse);
                }
                if (!m_anchors.IsExist(ElroRex.EanchorArea.縦))
                {
                    UiUtil.SetCellStat(sheet.Columns[S縦荷重岩], EcellStat.Disuse);
                    UiUtil.SetCellStat(sheet.Columns[S縦荷重土], EcellStat.Disuse);
                }
            }
        }
        #endregion

        #region SpreadL ヘッダー作成
        /// <summary>
        /// Builds SheetL. Column 0 holds the labels and columns 1 to 6 hold custom check boxes,
        /// under the same two-level rope and soil header as SheetS.
        /// </summary>
        private void MakeHeaderL(SheetView sheet)
        {
            sheet.ColumnHeader.Rows.Count = 2;
            int c = 0;
            // 0
            c = 0;
            sheet.ColumnHeader.Columns[c].Width = 60;
            sheet.ColumnHeader.Cells[0, c].Value = "荷重";
            sheet.ColumnHeader.Cells[0, c].RowSpan = 2;
            // The two row labels sit in data cells of column 0, which gets the LockFocus state
            // further down.
            sheet.Cells[0, c].Value = "許容荷重";
            sheet.Cells[1, c].Value = "張力";
            // 1
            c = 1;
            sheet.ColumnHeader.Columns[c].Width = 50;
            sheet.ColumnHeader.Cells[0, c].Value = "吊ロープ";
            sheet.ColumnHeader.Cells[0, c].ColumnSpan = 2;
            sheet.ColumnHeader.Cells[1, c].Value = "岩盤用";
            sheet.ColumnHeader.Cells[1, c].Font = AppConst.SpreadHeaderFontSmall;
            sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
            // Clicks in these check box cells are handled by fpSpreadLoad_ButtonClicked.
            sheet.Columns[c].CellType = UiUtil.CreateCustumCheckBoxType();
            // 2
            c = 2;
            sheet.ColumnHeader.Columns[c].Width = 50;
            sheet.ColumnHeader.Cells[1, c].Value = "土中用";
            sheet.ColumnHeader.Cells[1, c].Font = AppConst.SpreadHeaderFontSmall;
            sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
            sheet.Columns[c].CellType = UiUtil.CreateCustumCheckBoxType();
            // 3
            c = 3;
            sheet.ColumnHeader.Columns[c].Width = 50;
            sheet.ColumnHeader.Cells[0, c].Value = "横ロープ";
            sheet.ColumnHeader.Cells[0, c].ColumnSpan = 2;
            sheet.ColumnHeader.Cells[1, c].Value = "岩盤用";
            sheet.ColumnHeader.Cells[1, c].Font = AppConst.SpreadHeaderFontSmall;
            sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
            sheet.Columns[c].CellType = UiUtil.CreateCustumCheckBoxType();
            // 4
            c = 4;
            sheet.ColumnHeader.Columns[c].Width = 50;
            sheet.ColumnHeader.Cells[1, c].Value = "土中用";
            sheet.ColumnHeader.Cells[1, c].Font = AppConst.SpreadHeaderFontSmall;
            sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
            sheet.Columns[c].CellType = UiUtil.CreateCustumCheckBoxType();
            // 5
            c = 5;
            sheet.ColumnHeader.Columns[c].Width = 50;
            sheet.ColumnHeader.Cells[0, c].Value = "縦ロープ";
            sheet.ColumnHeader.Cells[0, c].ColumnSpan = 2;
            sheet.ColumnHeader.Cells[1, c].Value = "岩盤用";
            sheet.ColumnHeader.Cells[1, c].Font = AppConst.SpreadHeaderFontSmall;
            sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
            sheet.Columns[c].CellType = UiUtil.CreateCustumCheckBoxType();
            // 6
            c = 6;
            sheet.ColumnHeader.Columns[c].Width = 50;
            sheet.ColumnHeader.Cells[1, c].Value = "土中用";
            sheet.ColumnHeader.Cells[1, c].Font = AppConst.SpreadHeaderFontSmall;
            sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
            sheet.Columns[c].CellType = UiUtil.CreateCustumCheckBoxType();
            //
            UiUtil.SetCellStat(sheet.Columns[LC荷重], EcellStat.LockFocus);
            //
            if (m_anchors != null)
            {
                if (!m_anchors.IsExist(ElroRex.EanchorArea.吊))
                {
                    UiUtil.SetCellStat(sheet.Columns[LC吊岩], EcellStat.Disuse);
                    UiUtil.SetCellStat(sheet.Columns[LC吊土], EcellStat.Disuse);
                }
                if (!m_anchors.IsExist(ElroRex.EanchorArea.横))
                {
                    UiUtil.SetCellStat(sheet.Columns[LC横岩], EcellStat.Disuse);
                    UiUtil.SetCellStat(sheet.Columns[LC横土], EcellStat.Disuse);
                }
                if (!m_anchors.IsExist(ElroRex.EanchorArea.縦))
                {
                    UiUtil.SetCellStat(sheet.Columns[LC縦岩], EcellStat.Disuse);
                    UiUtil.SetCellStat(sheet.Columns[LC縦土], EcellStat.Disuse);
                }
            }
        }
        #endregion

        #region デザイナー
        /// <summary>
        /// Releases the designer components before the base DockContent disposal.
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
        /// Creates the controls, their starting positions and the event wiring. PgAnchorB_Resize
        /// later moves the three panels, so the Top values set here are only starting positions.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PgAnchorB));
            this.btnBook = new System.Windows.Forms.Button();
            this.labelHelp1 = new System.Windows.Forms.Label();
            this.labelLoad = new System.Windows.Forms.Label();
            this.fpSpreadAnchor = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
            this.fpSpreadAnchor_Sheet1 = this.fpSpreadAnchor.GetSheet(0);
            this.label2 = new System.Windows.Forms.Label();
            this.fpSpreadS = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource2"));
            this.fpSpreadS_Sheet1 = this.fpSpreadS.GetSheet(0);
            this.textBoxAnchorFactor = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblMaxload = new System.Windows.Forms.Label();
            this.pnlSetting = new System.Windows.Forms.Panel();
            this.btnAuto = new System.Windows.Forms.Button();
            this.pnlStoneList = new System.Windows.Forms.Panel();
            this.btnBook2 = new System.Windows.Forms.Button();
            this.btnAuto2 = new System.Windows.Forms.Button();
            this.pnlSub = new System.Windows.Forms.Panel();
            this.btnWarning = new System.Windows.Forms.Button();
            this.btnHelpLoad = new System.Windows.Forms.Button();
            this.panel許容 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnHelp2 = new System.Windows.Forms.Button();
            this.tbReduction = new System.Windows.Forms.TextBox();
            this.btnHelp3 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.fpSpreadLoad = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("pnlSub.Controls"));
            this.fpSpreadLoad_Sheet1 = this.fpSpreadLoad.GetSheet(0);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadAnchor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadS)).BeginInit();
            this.pnlSetting.SuspendLayout();
            this.pnlStoneList.SuspendLayout();
            this.pnlSub.SuspendLayout();
            this.panel許容.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadLoad)).BeginInit();
            this.SuspendLayout();
            // 
            // btnBook
            // 
            this.btnBook.BackColor = System.Drawing.SystemColors.Control;
            this.btnBook.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBook.Image = ((System.Drawing.Image)(resources.GetObject("btnBook.Image")));
            this.btnBook.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBook.Location = new System.Drawing.Point(578, 0);
            this.btnBook.Name = "btnBook";
            this.btnBook.Size = new System.Drawing.Size(140, 25);
            this.btnBook.TabIndex = 35;
            this.btnBook.Text = "      計算詳細";
            this.btnBook.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBook.UseVisualStyleBackColor = false;
            this.btnBook.Click += new System.EventHandler(this.btnBook_Click);
            // 
            // labelHelp1
            // 
            this.labelHelp1.AutoSize = true;
            this.labelHelp1.BackColor = System.Drawing.Color.Maroon;
            this.labelHelp1.Font = new System.Drawing.Font("メイリオ", 9F);
            this.labelHelp1.ForeColor = System.Drawing.Color.White;
            this.labelHelp1.Location = new System.Drawing.Point(120, 8);
            this.labelHelp1.Name = "labelHelp1";
            this.labelHelp1.Size = new System.Drawing.Size(188, 18);
            this.labelHelp1.TabIndex = 34;
            this.labelHelp1.Text = "荷重と許容せん断力を比較します";
            // 
            // labelLoad
            // 
            this.labelLoad.AutoSize = true;
            this.labelLoad.Font = new System.Drawing.Font("メイリオ", 11.25F);
            this.labelLoad.Location = new System.Drawing.Point(3, 7);
            this.labelLoad.Name = "labelLoad";
            this.labelLoad.Size = new System.Drawing.Size(115, 23);
            this.labelLoad.TabIndex = 32;
            this.labelLoad.Text = "岩塊毎照査結果";
            // 
            // fpSpreadAnchor
            // 
            this.fpSpreadAnchor.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
            this.fpSpreadAnchor.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            this.fpSpreadAnchor.Location = new System.Drawing.Point(12, 31);
            this.fpSpreadAnchor.Name = "fpSpreadAnchor";
            this.fpSpreadAnchor.Size = new System.Drawing.Size(706, 168);
            this.fpSpreadAnchor.TabIndex = 1;
            this.fpSpreadAnchor.ClipboardPasting += new FarPoint.Win.Spread.ClipboardPastingEventHandler(this.fpSpreadAnchor_ClipboardPasting);
            this.fpSpreadAnchor.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpreadAnchor_Change);
            this.fpSpreadAnchor.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpreadAnchor_ButtonClicked);
            this.fpSpreadAnchor.Enter += new System.EventHandler(this.fpSpreadAnchor_Enter);
            this.fpSpreadAnchor.Leave += new System.EventHandler(this.fpSpreadAnchor_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("メイリオ", 9F);
            this.label2.Location = new System.Drawing.Point(25, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(116, 18);
            this.label2.TabIndex = 27;
            this.label2.Text = "許容応力度割増係数";
            // 
            // fpSpreadS
            // 
            this.fpSpreadS.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
            this.fpSpreadS.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            this.fpSpreadS.Location = new System.Drawing.Point(12, 33);
            this.fpSpreadS.Name = "fpSpreadS";
            this.fpSpreadS.Size = new System.Drawing.Size(706, 100);
            this.fpSpreadS.TabIndex = 23;
            this.fpSpreadS.ClipboardPasting += new FarPoint.Win.Spread.ClipboardPastingEventHandler(this.fpSpreadS_ClipboardPasting);
            this.fpSpreadS.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpSpreadS_EnterCell);
            this.fpSpreadS.Enter += new System.EventHandler(this.fpSpreadS_Enter);
            this.fpSpreadS.Leave += new System.EventHandler(this.fpSpreadS_Leave);
            // 
            // textBoxAnchorFactor
            // 
            this.textBoxAnchorFactor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxAnchorFactor.Font = new System.Drawing.Font("メイリオ", 9F);
            this.textBoxAnchorFactor.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxAnchorFactor.Location = new System.Drawing.Point(147, 24);
            this.textBoxAnchorFactor.Name = "textBoxAnchorFactor";
            this.textBoxAnchorFactor.Size = new System.Drawing.Size(32, 25);
            this.textBoxAnchorFactor.TabIndex = 25;
            this.textBoxAnchorFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxAnchorFactor.TextChanged += new System.EventHandler(this.textBoxAnchorFactor_TextChanged);
            this.textBoxAnchorFactor.Leave += new System.EventHandler(this.textBoxAnchorFactor_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("メイリオ", 12.75F);
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(0, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 25);
            this.label1.TabIndex = 22;
            this.label1.Text = "アンカー検討";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("メイリオ", 11.25F);
            this.label10.Location = new System.Drawing.Point(3, 6);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 23);
            this.label10.TabIndex = 36;
            this.label10.Text = "アンカー設定";
            // 
            // lblMaxload
            // 
            this.lblMaxload.AutoSize = true;
            this.lblMaxload.Location = new System.Drawing.Point(157, 11);
            this.lblMaxload.Name = "lblMaxload";
            this.lblMaxload.Size = new System.Drawing.Size(93, 15);
            this.lblMaxload.TabIndex = 37;
            this.lblMaxload.Text = "吊最大荷重(kN):";
            // 
            // pnlSetting
            // 
            this.pnlSetting.Controls.Add(this.btnAuto);
            this.pnlSetting.Controls.Add(this.fpSpreadAnchor);
            this.pnlSetting.Controls.Add(this.label10);
            this.pnlSetting.Controls.Add(this.btnBook);
            this.pnlSetting.Location = new System.Drawing.Point(0, 298);
            this.pnlSetting.Name = "pnlSetting";
            this.pnlSetting.Size = new System.Drawing.Size(718, 200);
            this.pnlSetting.TabIndex = 39;
            // 
            // btnAuto
            // 
            this.btnAuto.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAuto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAuto.Image = ((System.Drawing.Image)(resources.GetObject("btnAuto.Image")));
            this.btnAuto.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAuto.Location = new System.Drawing.Point(476, 0);
            this.btnAuto.Name = "btnAuto";
            this.btnAuto.Size = new System.Drawing.Size(96, 25);
            this.btnAuto.TabIndex = 37;
            this.btnAuto.Text = "自動設定...";
            this.btnAuto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAuto.UseVisualStyleBackColor = false;
            this.btnAuto.Click += new System.EventHandler(this.btnAuto_Click);
            // 
            // pnlStoneList
            // 
            this.pnlStoneList.Controls.Add(this.btnBook2);
            this.pnlStoneList.Controls.Add(this.btnAuto2);
            this.pnlStoneList.Controls.Add(this.labelLoad);
            this.pnlStoneList.Controls.Add(this.fpSpreadS);
            this.pnlStoneList.Controls.Add(this.lblMaxload);
            this.pnlStoneList.Location = new System.Drawing.Point(0, 31);
            this.pnlStoneList.Name = "pnlStoneList";
            this.pnlStoneList.Size = new System.Drawing.Size(718, 134);
            this.pnlStoneList.TabIndex = 40;
            // 
            // btnBook2
            // 
            this.btnBook2.BackColor = System.Drawing.SystemColors.Control;
            this.btnBook2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBook2.Image = ((System.Drawing.Image)(resources.GetObject("btnBook2.Image")));
            this.btnBook2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBook2.Location = new System.Drawing.Point(578, 0);
            this.btnBook2.Name = "btnBook2";
            this.btnBook2.Size = new System.Drawing.Size(140, 25);
            this.btnBook2.TabIndex = 40;
            this.btnBook2.Text = "      計算詳細";
            this.btnBook2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBook2.UseVisualStyleBackColor = false;
            this.btnBook2.Click += new System.EventHandler(this.btnBook2_Click);
            // 
            // btnAuto2
            // 
            this.btnAuto2.BackColor = System.Drawing.SystemColors.Control;
            this.btnAuto2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAuto2.Image = ((System.Drawing.Image)(resources.GetObject("btnAuto2.Image")));
            this.btnAuto2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAuto2.Location = new System.Drawing.Point(476, 0);
            this.btnAuto2.Name = "btnAuto2";
            this.btnAuto2.Size = new System.Drawing.Size(96, 25);
            this.btnAuto2.TabIndex = 39;
            this.btnAuto2.Text = "自動設定...";
            this.btnAuto2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAuto2.UseVisualStyleBackColor = false;
            this.btnAuto2.Click += new System.EventHandler(this.btnAuto2_Click);
            // 
            // pnlSub
            // 
            this.pnlSub.Controls.Add(this.btnWarning);
            this.pnlSub.Controls.Add(this.btnHelpLoad);
            this.pnlSub.Controls.Add(this.panel許容);
            this.pnlSub.Controls.Add(this.label5);
            this.pnlSub.Controls.Add(this.fpSpreadLoad);
            this.pnlSub.Location = new System.Drawing.Point(0, 202);
            this.pnlSub.Name = "pnlSub";
            this.pnlSub.Size = new System.Drawing.Size(718, 84);
            this.pnlSub.TabIndex = 41;
            // 
            // btnWarning
            // 
            this.btnWarning.Image = ((System.Drawing.Image)(resources.GetObject("btnWarning.Image")));
            this.btnWarning.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnWarning.Location = new System.Drawing.Point(442, 61);
            this.btnWarning.Name = "btnWarning";
            this.btnWarning.Size = new System.Drawing.Size(75, 23);
            this.btnWarning.TabIndex = 48;
            this.btnWarning.Text = "　確認";
            this.btnWarning.UseVisualStyleBackColor = true;
            this.btnWarning.Click += new System.EventHandler(this.btnWarning_Click);
            // 
            // btnHelpLoad
            // 
            this.btnHelpLoad.Image = ((System.Drawing.Image)(resources.GetObject("btnHelpLoad.Image")));
            this.btnHelpLoad.Location = new System.Drawing.Point(29, 28);
            this.btnHelpLoad.Name = "btnHelpLoad";
            this.btnHelpLoad.Size = new System.Drawing.Size(26, 26);
            this.btnHelpLoad.TabIndex = 36;
            this.btnHelpLoad.UseVisualStyleBackColor = true;
            this.btnHelpLoad.Click += new System.EventHandler(this.btnHelpLoad_Click);
            // 
            // panel許容
            // 
            this.panel許容.Controls.Add(this.label4);
            this.panel許容.Controls.Add(this.label2);
            this.panel許容.Controls.Add(this.label3);
            this.panel許容.Controls.Add(this.btnHelp2);
            this.panel許容.Controls.Add(this.textBoxAnchorFactor);
            this.panel許容.Controls.Add(this.tbReduction);
            this.panel許容.Controls.Add(this.btnHelp3);
            this.panel許容.Location = new System.Drawing.Point(503, 0);
            this.panel許容.Name = "panel許容";
            this.panel許容.Size = new System.Drawing.Size(215, 84);
            this.panel許容.TabIndex = 35;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Yu Gothic UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(154, 17);
            this.label4.TabIndex = 33;
            this.label4.Text = "許容せん断力設定(岩盤用)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("メイリオ", 9F);
            this.label3.Location = new System.Drawing.Point(85, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 18);
            this.label3.TabIndex = 29;
            this.label3.Text = "低減係数";
            // 
            // btnHelp2
            // 
            this.btnHelp2.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp2.Image")));
            this.btnHelp2.Location = new System.Drawing.Point(186, 55);
            this.btnHelp2.Name = "btnHelp2";
            this.btnHelp2.Size = new System.Drawing.Size(26, 26);
            this.btnHelp2.TabIndex = 30;
            this.btnHelp2.UseVisualStyleBackColor = true;
            this.btnHelp2.Click += new System.EventHandler(this.btnHelp2_Click);
            // 
            // tbReduction
            // 
            this.tbReduction.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbReduction.Font = new System.Drawing.Font("メイリオ", 9F);
            this.tbReduction.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbReduction.Location = new System.Drawing.Point(147, 55);
            this.tbReduction.Name = "tbReduction";
            this.tbReduction.Size = new System.Drawing.Size(32, 25);
            this.tbReduction.TabIndex = 28;
            this.tbReduction.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbReduction.TextChanged += new System.EventHandler(this.tbReduction_TextChanged);
            this.tbReduction.Leave += new System.EventHandler(this.tbReduction_Leave);
            // 
            // btnHelp3
            // 
            this.btnHelp3.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp3.Image")));
            this.btnHelp3.Location = new System.Drawing.Point(186, 23);
            this.btnHelp3.Name = "btnHelp3";
            this.btnHelp3.Size = new System.Drawing.Size(26, 26);
            this.btnHelp3.TabIndex = 31;
            this.btnHelp3.UseVisualStyleBackColor = true;
            this.btnHelp3.Click += new System.EventHandler(this.btnHelp3_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Yu Gothic UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(12, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 17);
            this.label5.TabIndex = 34;
            this.label5.Text = "荷重設定";
            // 
            // fpSpreadLoad
            // 
            this.fpSpreadLoad.AccessibleDescription = "";
            this.fpSpreadLoad.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            this.fpSpreadLoad.Location = new System.Drawing.Point(74, 0);
            this.fpSpreadLoad.Name = "fpSpreadLoad";
            this.fpSpreadLoad.Size = new System.Drawing.Size(362, 84);
            this.fpSpreadLoad.TabIndex = 32;
            this.fpSpreadLoad.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpreadLoad_ButtonClicked);
            this.fpSpreadLoad.Enter += new System.EventHandler(this.fpSpreadLoad_Enter);
            this.fpSpreadLoad.Leave += new System.EventHandler(this.fpSpreadLoad_Leave);
            // 
            // PgAnchorB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.ClientSize = new System.Drawing.Size(763, 518);
            this.ControlBox = false;
            this.Controls.Add(this.pnlSub);
            this.Controls.Add(this.pnlStoneList);
            this.Controls.Add(this.pnlSetting);
            this.Controls.Add(this.labelHelp1);
            this.Controls.Add(this.label1);
            this.Name = "PgAnchorB";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "PgAnchorB";
            this.Shown += new System.EventHandler(this.PgAnchorB_Shown);
            this.Resize += new System.EventHandler(this.PgAnchorB_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadAnchor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadS)).EndInit();
            this.pnlSetting.ResumeLayout(false);
            this.pnlSetting.PerformLayout();
            this.pnlStoneList.ResumeLayout(false);
            this.pnlStoneList.PerformLayout();
            this.pnlSub.ResumeLayout(false);
            this.pnlSub.PerformLayout();
            this.panel許容.ResumeLayout(false);
            this.panel許容.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadLoad)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
