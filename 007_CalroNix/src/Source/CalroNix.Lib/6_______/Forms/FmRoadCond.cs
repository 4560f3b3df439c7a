/*
 * Edits four rockfall-energy settings in a four-row, four-column spread: two numeric coefficients
 * and two check flags. The settings are held in public properties that the caller fills before
 * showing the dialog and reads after OK. The constructor builds the grid and its fixed labels,
 * Shown copies the properties into the value column, and OK copies that column back. The last
 * column holds one button per row, which opens an edit dialog for μ or an HTML explanation page
 * for the other rows. Resize keeps the button panel docked at the bottom.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using ElroRex;
using Symerix.App;
using Symerix.Html;

namespace CalroNix.Forms;

/// <summary>落石エネルギー算出条件入力</summary>
[System.Runtime.Versioning.SupportedOSPlatform("windows")]
public partial class FmRoadCond: Form
{
    #region 定数 ==========================================================

    /// <summary>項目</summary>
    const int C項目 = 0;

    /// <summary>記号</summary>
    const int C記号 = C項目 + 1;

    /// <summary>値</summary>
    const int C値 = C記号 + 1;

    /// <summary>操作列</summary>
    const int C操作 = C値 + 1;

    /// <summary>列数</summary>
    const int C列数 = C操作 + 1;

    /// <summary>等価摩擦係数</summary>
    const int R等価摩擦 = 0;

    /// <summary>回転エネルギー係数</summary>
    const int R回転係数 = R等価摩擦 + 1;

    /// <summary>比高差40m制限</summary>
    const int R比高差 = R回転係数 + 1;

    /// <summary>平場衝突によるエネルギー低減</summary>
    const int R平場衝突 = R比高差 + 1;

    /// <summary>行数</summary>
    const int R行数 = R平場衝突 + 1;

    #endregion

    #region プロパティ ========================================================

    /// <summary>Spreadｺﾝﾄﾛｰﾙ</summary>
    FpSpread Spread { get; set; }

    /// <summary>ｼｰﾄ</summary>
    SheetView Sheet { get; set; }

    /// <summary>
    /// 等価摩擦係数
    /// </summary>
    public double Mu { get; set; } = -1.71e+308;

    /// <summary>
    /// 回転エネルギー係数
    /// </summary>
    public double Beta { get; set; } = -1.71e+308;

    /// <summary>
    /// 落石の落下高さは40mとするか
    /// </summary>
    public bool H40mLimit { get; set; } = true;

    /// <summary>
    /// 平場衝突によるエネルギー低減
    /// </summary>
    public bool FlgEnergyResuctionByCollidion { get; set; }

    #endregion

    #region ローカル変数 ======================================================

    // 操作列のボタンセルタイプ
    readonly ButtonCellType[] m_btn;

    /// <summary>
    /// 初期化済みのとき true
    /// </summary>
    bool m_initFlg = false;

    #endregion

    #region GUIイベント処理 ==================================================

    #region ｺﾝｽﾄﾗｸﾀ --------------------------------------------------------

    /// <summary>
    /// Four ButtonCellType instances, one per row of the operation column, are created before
    /// MakeHeader because it assigns them to cells. m_initFlg is raised last, so Resize does no
    /// layout until the spread is built.
    /// </summary>
    public FmRoadCond()
    {
        this.InitializeComponent();

        // スプレッド初期化
        m_btn = new ButtonCellType[4];
        for (int bi = 0; bi < 4; bi++)
        {
            m_btn[bi] = new ButtonCellType();
        }
        this.Spread = fpSpread;
        UiUtil.InitSpread(this.Spread);
        // Sheet is read after InitSpread, so it refers to the sheet that is active once the
        // control has been initialised.
        this.Sheet = this.Spread.ActiveSheet;
        // The grid is 4 columns (item, symbol, value, operation) by 4 rows (μ, β, 40 m limit,
        // flat-ground reduction); MakeHeader and the data methods index cells by these positions.
        this.Sheet.ColumnCount = C列数;
        this.Sheet.RowCount = R行数;
        // Scroll bars are turned off and the size is fixed at 375×106, matching the designer
        // layout, so all four rows must fit without scrolling.
        this.Spread.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
        this.Spread.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
        // スプレッドサイズ
        this.Spread.Width = 375;
        this.Spread.Height = 106;

        // ヘッダー初期化
        this.MakeHeader(Sheet);

        // 初期化処理終了
        m_initFlg = true;
    }

    #endregion

    /// <summary>
    /// 表示直前
    /// </summary>
    private void FmRoadCond_Shown(object sender, EventArgs e)
    {
        // Refreshes the value column from the properties each time the form is shown, so values
        // the caller set after construction appear.
        this.DataToUi();
    }

    /// <summary>
    /// リサイズ時
    /// </summary>
    private void FmRoadCond_Resize(object sender, EventArgs e)
    {
        // Skips layout until the constructor has finished building the spread.
        if (!m_initFlg)
        {
            return;
        }
        // パネルを末尾に揃える
        this.panelBottom.Left = 0;
        // At the designer ClientSize of 400×176 with a panel height of 40, the panel's Top becomes
        // 136 and its width 400.
        this.panelBottom.Top = this.ClientSize.Height - panelBottom.Height;
        this.panelBottom.Width = this.ClientSize.Width;

        // 入力ボタン・キャンセルボタンを揃える
        this.buttonCancel.Left
            = panelBottom.Width - this.buttonCancel.Width - AppConst.UiSpaceInterButton;
        // OK is placed one button width plus the spacing to the left of Cancel; both positions are
        // measured from the panel's right edge.
        this.buttonOk.Left
            = buttonCancel.Left - this.buttonOk.Width - AppConst.UiSpaceInterButton;
    }

    /// <summary>
    /// OKボタン
    /// </summary>
    private void buttonOk_Click(object sender, EventArgs e)
    {
        // UiToData must run before DialogResult is set, because setting it closes the modal dialog
        // and the caller then reads the properties.
        this.UiToData();
        this.DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// キャンセルボタン
    /// </summary>
    private void buttonCancel_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.Cancel;
    }

    #region Spread ----------------------------------------------------

    /// <summary>
    /// フォーカス取得時
    /// </summary>
    private void fpSpread_Enter(object sender, EventArgs e)
    {
        // The simple focus frame is drawn only while the spread has focus and is removed again on
        // Leave.
        Spread.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
    }

    /// <summary>
    /// フォーカス喪失時
    /// </summary>
    private void fpSpread_Leave(object sender, EventArgs e)
    {
        this.Spread.FocusRenderer= new SpreadForcusCustom(EspForcus.None);
    }

    /// <summary>
    /// ボタンクリック時処理
    /// </summary>
    private void fpSpread_ButtonClicked(object sender, EditorNotifyEventArgs e)
    {
        // Only the operation column carries buttons; clicks reported for any other column are
        // ignored.
        if(e.Column != C操作)
        {
            return;
        }
        var rowNo = e.Row;
        switch(rowNo)
        {
            case R等価摩擦:
                // Row 0 edits μ in a separate dialog seeded with the current value. Mu is written
                // straight into the property on OK, so it keeps the new value even if this form is
                // later cancelled.
                using (var fm = new FmMu())
                {
                    fm.Mu = this.Mu;
                    switch (fm.ShowDialog(this))
                    {
                        case DialogResult.OK:
                            this.Mu = fm.Mu;
                            // DataToUi rewrites all four value cells from the properties, so β or
                            // flag edits not yet committed by OK are replaced by the stored
                            // values.
                            this.DataToUi();
                            break;
                        case DialogResult.Cancel:
                            break;
                    }
                };
                break;
            case R回転係数:
                // The remaining rows only show explanations and change no value.
                this.HelpBeta();
                break;
            case R比高差:
                this.Help40m();
                break;
            case R平場衝突:
                this.Helpエネルギー低減();
                break;
        }
    }

    #endregion

    #endregion

    #region 内部処理 ==========================================================

    #region スプレッド ----------------------------------------------------

    /// <summary>
    /// スプレッド出力
    /// </summary>
    private void DataToUi()
    {
        var clmNo = C値;
        // μ and β are converted for display through their PmEnergy parameter objects, the same
        // objects that set the cell ranges in MakeHeader; the two flags go in as bool for the
        // checkbox cells.
        Sheet.Cells[R等価摩擦, clmNo].Value = PmEnergy.Mu.ToSpread(this.Mu);
        Sheet.Cells[R回転係数, clmNo].Value = PmEnergy.Beta.ToSpread(this.Beta);
        Sheet.Cells[R比高差, clmNo].Value = this.H40mLimit;
        Sheet.Cells[R平場衝突, clmNo].Value = this.FlgEnergyResuctionByCollidion;
    }

    /// <summary>
    /// スプレッド入力
    /// </summary>
    private void UiToData()
    {
        var clmNo = C値;
        // FromSpread turns the cell contents back into numbers through the same parameter objects.
        this.Mu = PmEnergy.Mu.FromSpread(Sheet.Cells[R等価摩擦, clmNo].Value);
        this.Beta = PmEnergy.Beta.FromSpread(Sheet.Cells[R回転係数, clmNo].Value);
        // The casts expect a bool in each checkbox cell, which DataToUi placed there on Shown; a
        // null or a value of another type in these cells would throw.
        this.H40mLimit = (bool)Sheet.Cells[R比高差, clmNo].Value;
        this.FlgEnergyResuctionByCollidion = (bool)Sheet.Cells[R平場衝突, clmNo].Value;
    }

    /// <summary>
    /// ヘッダー部作成
    /// </summary>
    private void MakeHeader(SheetView sheet)
    {
        // Columns and rows are addressed here by the literal indices 0–3, which match the C and R
        // constants; reordering either one requires changing both places.
        int clmNo = 0;
        sheet.ColumnHeader.Columns[clmNo].Width = 220;
        sheet.ColumnHeader.Cells[0, clmNo].Value = "項目";
        sheet.Columns[clmNo].CellType = new TextCellType();
        UiUtil.SetCellStat(sheet.Columns[clmNo], EcellStat.LockFocus);
        sheet.Cells[0, clmNo].Value = "等価摩擦係数";
        sheet.Cells[1, clmNo].Value = "回転エネルギー係数";
        sheet.Cells[2, clmNo].Value = "比高差40m制限";
        sheet.Cells[3, clmNo].Value = "平場衝突によるエネルギー低減";
        clmNo = 1;
        sheet.ColumnHeader.Columns[clmNo].Width = 50;
        sheet.ColumnHeader.Cells[0, clmNo].Value = "記号";
        sheet.Columns[clmNo].CellType = new TextCellType();
        sheet.Columns[clmNo].HorizontalAlignment = CellHorizontalAlignment.Center;
        UiUtil.SetCellStat(sheet.Columns[clmNo], EcellStat.LockFocus);
        sheet.Cells[0, clmNo].Value = "μ";
        sheet.Cells[1, clmNo].Value = "β";
        sheet.Cells[2, clmNo].Value = "－";
        sheet.Cells[3, clmNo].Value = "－";
        clmNo = 2;
        sheet.ColumnHeader.Columns[clmNo].Width = 80;
        sheet.ColumnHeader.Cells[0, clmNo].Value = "値";
        UiUtil.SetCellStat(sheet.Columns[clmNo], EcellStat.Input);
        // Input limits for μ and β come from PmEnergy, while rows 2 and 3 of the same column
        // become checkbox cells.
        UiUtil.SetCellRange(sheet.Cells[0, clmNo], PmEnergy.Mu);
        UiUtil.SetCellRange(sheet.Cells[1, clmNo], PmEnergy.Beta);
        sheet.Cells[2, clmNo].CellType = new CheckBoxCellType();
        sheet.Cells[2, clmNo].HorizontalAlignment = CellHorizontalAlignment.Center;
        sheet.Cells[3, clmNo].CellType = new CheckBoxCellType();
        sheet.Cells[3, clmNo].HorizontalAlignment = CellHorizontalAlignment.Center;
        clmNo = 3;
        sheet.ColumnHeader.Columns[clmNo].Width = 23;
        sheet.ColumnHeader.Cells[0, clmNo].Value = "";
        UiUtil.SetCellStat(sheet.Columns[clmNo], EcellStat.Input);
        // Each row gets its own ButtonCellType from m_btn: row 0 shows a list icon for the μ
        // dialog, and the others show a help icon.
        UiUtil.SetCellIcon(sheet.Cells[0, clmNo], m_btn[0], EsupportIcon.List);
        UiUtil.SetCellIcon(sheet.Cells[1, clmNo], m_btn[1], EsupportIcon.Help);
        UiUtil.SetCellIcon(sheet.Cells[2, clmNo], m_btn[2], EsupportIcon.Help);
        UiUtil.SetCellIcon(sheet.Cells[3, clmNo], m_btn[3], EsupportIcon.Help);
    }

    #endregion

    #region ヘルプ ----------------------------------------------------

    /// <summary>
    /// 回転エネルギー係数とは
    /// </summary>
    private void HelpBeta()
    {
        // The explanation is written as an HTML document into a temporary directory. ShowDialog
        // blocks until the viewer closes, so the page is viewed before the directory is disposed.
        using (var tempDir = new TempDir(Symerix.App.EtempLocate.executable))
        {
            // 説明ページ作成
            Document doc = new("work", tempDir.Path);
            // The viewer below loads work/index.html under the same directory, so the document
            // name and page key must stay in step with that path.
            Page page = doc["index"];
            page.AddH(4, "回転エネルギー係数について");
            page.AddH(5, "落石対策便覧(平成29年12月) P21 より");
            page.P = "落石の全運動エネルギー";
            page.AddFormula("Ｅ ＝ (1＋β) @bracket{1－@frac{μ}{tanθ}} ｍ・ｇ・Ｈ");
            page.P = "β：回転エネルギー係数（0.1としてよい）";
            // 保存
            doc.Save();
            // 表示
            using(var fm=new FmWebview())
            {
                // Only this help page sets a viewer size (400×430); the other two open at the
                // viewer's default size.
                fm.Width=400;
                fm.Height=430;
                fm.SetUri(new Uri(System.IO.Path.Combine(tempDir.Path, "work", "index.html")));
                fm.ShowDialog();
            }
        }
    }
    /// <summary>
    /// 比高差40m制限とは
    /// </summary>
    private void Help40m()
    {
        using (var tempDir = new TempDir(Symerix.App.EtempLocate.executable))
        {
            // 説明ページ作成
            Document doc = new ("work", tempDir.Path);
            Page page = doc["index"];
            page.AddH(4, "落石の落下高さについて");
            // Explains H40mLimit: when it is checked, a height difference above 40 m is calculated
            // as 40 m.
            page.P = "チェックした場合、比高差が40mを超える岩塊は比高差を40mとして計算します。";
            page.AddH(5, "落石対策便覧(平成29年12月) P12 より");
            page.P = "斜面が長大となって落下高さが40mを超えると、落石速度は一定値(終端速度)に達する傾向のあることがわかっている。";
            // 保存
            doc.Save();
            // 表示
            using (var fm = new FmWebview())
            {
                // The URI is built the same way as in HelpBeta and must match the document name
                // and page key used above.
                fm.SetUri(new Uri(System.IO.Path.Combine(tempDir.Path, "work", "index.html")));
                fm.ShowDialog();
            }

        }
    }
    /// <summary>
    /// エネルギー低減とは
    /// </summary>
    public void Helpエネルギー低減()
    {
        // This method is public, unlike the other two help methods, but builds and shows its page
        // the same way.
        using (var tempDir = new TempDir(Symerix.App.EtempLocate.executable))
        {
            // 説明ページ作成
            Document doc = new ("work", tempDir.Path);
            Page page = doc["index"];
            page.AddH(4, "速度エネルギー比を考慮した落石エネルギーの算出");
            // Explains FlgEnergyResuctionByCollidion: the page states that checking it multiplies
            // the rockfall energy by 0.45.
            page.P = "チェックした場合、落石エネルギーの値を0.45倍します。";
            page.AddH(5, "落石対策便覧(平成29年12月) P358 より");
            page.P = "落石が平場に衝突してから防護施設に衝突する場合には、落石エネルギーの値を0.45倍する。";
            // 保存
            doc.Save();
            // 表示
            using (var fm = new FmWebview())
            {
                fm.SetUri(new Uri(System.IO.Path.Combine(tempDir.Path, "work", "index.html")));
                fm.ShowDialog();
            }

        }
    }

    #endregion

    #endregion
}
