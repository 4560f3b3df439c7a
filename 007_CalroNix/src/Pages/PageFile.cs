/*
 * A docked page for opening files: one grid shows the currently open project file and another
 * lists recently used files, while buttons hand every open, new and clear action to the main
 * form's Api methods. The constructor builds the controls, keeps the main form, its recently used
 * list and the project's path, and sets up both grids. DataToUi redraws both grids from that state
 * and enables the list buttons. Resize stretches the grids to the page width and right-aligns the
 * list buttons. The grid row order must match the recently used list order, because opening from
 * the list reads the list at the active row's index.
 */
using System.Runtime.Versioning;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using ElroRex;
using CalroNix.Forms;
using Symerix.App;
using WeifenLuo.WinFormsUI.Docking;
using static FarPoint.Win.Spread.CellType.TextCellType;

namespace CalroNix.Pages;

/// <summary>
/// ファイル画面
/// </summary>
[SupportedOSPlatform("windows")]
public class PgFile : DockContent, IPage
{
    //-------------------------------------------------------------------------------
    // 定数

    /// <summary>列数。</summary>
    const int N列数 = 2;

    /// <summary>カラム定義。</summary>
    const int Fファイル名 = 0;
    const int Fファイルパス = 1;
    const int F列数 = 2;

    #region フィールド --------------------------------------

    /// <summary>
    /// Set only at the end of the constructor, so Resize does nothing until SpreadN, SpreadF and
    /// their sheets have been assigned.
    /// </summary>
    private bool m_initFlg;

    /// <summary>
    /// Container of designer components; Dispose releases it.
    /// </summary>
    private System.ComponentModel.IContainer? components = null;
    private FarPoint.Win.Spread.FpSpread fpSpreadFile = null!;
    private FarPoint.Win.Spread.SheetView fpSpreadFile_Sheet1 = null!;
    private Label labelTitle = null!;
    private Button btnNew = null!;
    private Button btnOpen = null!;
    private Label label1 = null!;
    private Button btnListClear = null!;
    private Label label2 = null!;
    private FarPoint.Win.Spread.FpSpread fpSpreadNow = null!;
    private FarPoint.Win.Spread.SheetView fpSpreadNow_Sheet1 = null!;
    private Label label3 = null!;
    private Label label4 = null!;
    private Button btnSample1 = null!;
    private Button btnListOpen = null!;
    private Button btnSample2 = null!;
    private Button button1 = null!;
    private Label labelHelp3 = null!;
    private Label labelHelp2 = null!;

    #endregion --------------------------------------

    #region プロパティ

    /// <summary>
    /// 親画面。
    /// </summary>
    public FmMain MainForm { get; set; } = null!;

    /// <summary>
    /// 作業中情報への参照。
    /// </summary>
    UsedFiles m_usedFiles { get; set; } = null!;

    #endregion

    #region Getter/Setter

    /// <summary>
    /// 現在のファイル指定用Spread。
    /// </summary>
    public FpSpread? SpreadN { get; set; }

    /// <summary>
    /// 現在ファイル指定用Sheet。
    /// </summary>
    SheetView? SheetN { get; set; }

    /// <summary>
    /// 最近使ったファイル画面のSpread。
    /// </summary>
    public FpSpread? SpreadF { get; set; }

    /// <summary>
    /// 最近使ったファイル画面のSheet。
    /// </summary>
    SheetView? SheetF { get; set; }

    /// <summary>
    /// 現在開いているファイルのパス。
    /// </summary>
    string m_nowPath { get; set; } = string.Empty;

    #endregion

    #region コンストラクタ

    /// <summary>
    /// コンストラクタ。
    /// </summary>
    /// <param name="frm"></param>
    public PgFile(FmMain frm)
    {
        // Must run first, because it creates fpSpreadNow and fpSpreadFile, which the steps below
        // use.
        InitializeComponent();

        MainForm = frm;
        // The page keeps this list object rather than a copy. DataToUi, the button enabling and
        // btnListOpen_Click all read it, so whatever the main form changes in it shows up on the
        // next redraw.
        m_usedFiles = frm.Setting.UsedFiles;

        // ---------------------------------

        m_nowPath = frm.Project.FilePath;

        // スプレッド設定

        // 現在のファイル指定用
        SpreadN = fpSpreadNow;
        UiUtil.InitSpread(SpreadN);
        // Both grids use the sheet that InitSpread leaves active, with two columns laid out by
        // makeHeader.
        SheetN = SpreadN.ActiveSheet;
        SheetN.ColumnCount = N列数;
        SheetN.RowCount = 1;
        SpreadN.VerticalScrollBarPolicy = ScrollBarPolicy.Always;
        SpreadN.HorizontalScrollBarPolicy = ScrollBarPolicy.Always;
        SpreadN.Height = 43;        // 1行+ヘッダ
        makeHeader(SheetN);

        // 最近使ったファイル用
        SpreadF = fpSpreadFile;
        UiUtil.InitSpread(SpreadF);
        SheetF = SpreadF.ActiveSheet;
        SheetF.ColumnCount = 2;
        // The row count set here is only a starting value, because setFilelist resets it to the
        // list's length each time DataToUi runs.
        SheetF.RowCount = 10;
        SpreadF.VerticalScrollBarPolicy = ScrollBarPolicy.Always;
        SpreadF.HorizontalScrollBarPolicy = ScrollBarPolicy.Always;
        SpreadF.Height = 232;
        makeHeader(SheetF);

        // From this point on, Resize is allowed to touch the grids.
        m_initFlg = true;
    }

    /// <summary>
    /// Runs one Resize when the page is first shown, so the grids fit even if no Resize event came
    /// after construction.
    /// </summary>
    private void PgFile_Shown(object? sender, EventArgs e)
    {
        PgFile_Resize(sender, e);
    }

    #endregion

    #region private Event

    private void PgFile_Resize(object? sender, EventArgs e)
    {
        // During InitializeComponent, setting ClientSize can raise Resize before the grids are
        // stored, so this check keeps the code below from reaching null.
        if (m_initFlg == false) return;
        if (ClientSize.Width <= 0) return;

        // 現在指定用Spreadの幅を画面にピッタリにする
        SpreadN!.Width = ClientSize.Width - SpreadN.Left - AppConst.UiSpaceRight;
        // Column 0 stays at the 250 set by makeHeader. For example, a 700 wide grid gives column 1
        // a width of 700 - 252 = 448. For grids 250 or narrower, column 1 keeps its width.
        if (SpreadN.Width > 250)
            SheetN!.ColumnHeader.Columns[1].Width = SpreadN.Width - 252;        // 隙間の分を引く

        // 最近使ったファイルの幅を画面にピッタリにする
        SpreadF!.Width = ClientSize.Width - SpreadF.Left - AppConst.UiSpaceRight;
        if (SpreadF.Width > 250)
            SheetF!.ColumnHeader.Columns[1].Width = SpreadF.Width - 252;        // 隙間の分を引く

        // 最近使ったファイル全部クリアを右寄せに
        btnListClear.Left = fpSpreadFile.Right - btnListClear.Width;

        // 最近使ったファイルから開くを右寄せに
        btnListOpen.Left = btnListClear.Left - btnListOpen.Width - AppConst.UiSpaceRight;
    }

    private void btnNew_Click(object? sender, EventArgs e)
    {
        MainForm.ApiNewProject();
    }

    private void btnOpen_Click(object? sender, EventArgs e)
    {
        MainForm.ApiOpen();
    }

    private void btnListOpen_Click(object? sender, EventArgs e)
    {
        // With an empty list there is no valid row to read, so nothing opens.
        if (m_usedFiles.Files.Count <= 0) return;

        // The active row index is used directly as the list index. This works because setFilelist
        // writes Files[i] to row i.
        int idxRow = SheetF!.ActiveCell.Row.Index;

        string path = m_usedFiles.Files[idxRow];

        MainForm.ApiOpenAndNext(path);
    }

    private void btnListClear_Click(object? sender, EventArgs e)
    {
        MainForm.ApiClearUsedFile();
    }

    private void btnSample1_Click(object? sender, EventArgs e)
    {
        // Each sample button passes its own index to Global.PathSampleFile: 0 here, 1 for
        // btnSample2 and 2 for button1.
        string path = Global.PathSampleFile(0);

        MainForm.ApiOpenAndNext(path);
    }

    private void btnSample2_Click(object? sender, EventArgs e)
    {
        string path = Global.PathSampleFile(1);
        MainForm.ApiOpenAndNext(path);
    }

    private void button1_Click(object? sender, EventArgs e)
    {
        string path = Global.PathSampleFile(2);
        MainForm.ApiOpenAndNext(path);
    }

    /// <summary>
    /// A double-click goes through the same path as the open button, which uses the active cell's
    /// row.
    /// </summary>
    private void fpSpreadFile_CellDoubleClick(object sender, CellClickEventArgs e)
    {
        btnListOpen_Click(sender, e);
    }

    private void fpSpreadFile_EnterCell(object sender, EnterCellEventArgs e)
    {
        // Redraws both grids so that the highlight colour moves to the row just entered.
        DataToUi();
    }

    private void fpSpreadNow_Enter(object sender, EventArgs e)
    {
        // The simple focus renderer is used only while this grid has focus, and Leave switches it
        // back to EspForcus.None. fpSpreadFile does the same.
        SpreadN!.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
    }

    private void fpSpreadNow_Leave(object sender, EventArgs e)
    {
        SpreadN!.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
    }
    
    private void fpSpreadFile_Enter(object sender, EventArgs e)
    {
        SpreadF!.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
    }

    private void fpSpreadFile_Leave(object sender, EventArgs e)
    {
        SpreadF!.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
    }

    #endregion

    #region 公開メソッド

    /// <summary>
    /// データをUIに表示。
    /// </summary>
    public void DataToUi()
    {
        // 現在のファイル
        setNowfile(SheetN!);

        // 最近使ったファイル
        setFilelist(SheetF!);

        // 最近使ったファイルから開くボタン
        btnListOpen.Enabled = m_usedFiles.Files.Count > 0;
        // リストをクリアボタン
        btnListClear.Enabled = m_usedFiles.Files.Count > 0;

        // labelHelp3 is hidden on every redraw, whatever this setting is.
        labelHelp2.Visible = MainForm.Setting.FlgGuideString;  // ガイド用の文字表示のON/OFF
        labelHelp3.Visible = false;
    }

    /// <summary>
    /// UIの表示をデータに反映。
    /// </summary>
    public void UiToData()
    {
    }

    /// <summary>
    /// 現在のファイルをセット。
    /// </summary>
    /// <param name="sheet"></param>
    private void setNowfile(SheetView sheet)
    {
        // Row 0 of the current-file grid. Passing true keeps it from getting the highlight colour.
        setFilelistRow(sheet, 0, m_nowPath, true);
    }

    /// <summary>
    /// 最近使ったファイル一覧をセット。
    /// </summary>
    /// <param name="sheet"></param>
    private void setFilelist(SheetView sheet)
    {
        // 行の設定
        sheet.RowCount = m_usedFiles.Files.Count;

        // ファイルパスをセット
        for (int i = 0; i < sheet.RowCount; i++)
        {
            setFilelistRow(sheet, i, m_usedFiles.Files[i], false);
        }
    }

    /// <summary>
    /// パスを設定。
    /// </summary>
    /// <param name="sheet"></param>
    /// <param name="idxRow"></param>
    /// <param name="path"></param>
    private void setFilelistRow(SheetView sheet, int idxRow, string path, bool flgNow)
    {
        // フォーカスがある行（ダブルクリックしたセル）だけ表示色が異なる
        int idxFocusRow = sheet.ActiveRow.Index;
        // Only list rows can be highlighted, and only the row matching the sheet's active row gets
        // ColorCellBackDoubleClick. All other rows get ColorCellBackDecision.
        bool flgDoubleClick = (flgNow == false && idxFocusRow == idxRow);

        // データをシートにセット
        string fName = Path.GetFileNameWithoutExtension(path);
        // The grid splits the path: column 0 shows the file name without extension and column 1
        // shows its folder.
        string fPath = Path.GetDirectoryName(path)!;

        // データ
        sheet.Cells[idxRow, Fファイル名].Value = fName;
        sheet.Cells[idxRow, Fファイルパス].Value = fPath;

        // 行設定
        var row = sheet.Rows[idxRow];
        row.CanFocus = true;
        // Rows can take focus so they can be selected, but locking stops the cells from being
        // edited.
        row.Locked = true;
        row.BackColor = flgDoubleClick ? AppConst.ColorCellBackDoubleClick : AppConst.ColorCellBackDecision;
    }

    /// <summary>
    /// ヘッダを作る。
    /// </summary>
    /// <param name="sheet"></param>
    public void makeHeader(SheetView sheet)
    {
        // ファイル名
        int Colum = Fファイル名;
        // This 250 is the width Resize leaves for column 0 and subtracts (plus a 2 pixel gap) when
        // it sizes column 1.
        sheet.ColumnHeader.Columns[Colum].Width = 250;
        sheet.ColumnHeader.Cells[0, Colum].Value = "ファイル名";

        sheet.Columns[Colum].CellType = new TextCellType();

        // ファイルのパス
        Colum = Fファイルパス;
        // The starting width for the path column, which Resize replaces once the grid is wider
        // than 250.
        sheet.ColumnHeader.Columns[Colum].Width = 548;
        sheet.ColumnHeader.Cells[0, Colum].Value = "ファイルの場所";

        sheet.Columns[Colum].CellType = new TextCellType();
    }

    #endregion

    /// <summary>
    /// ビルトイン。
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
        // Only on disposing calls are the designer components released. The base class then
        // releases the control itself.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region コンポーネント デザイナーで生成されたコード

    /// <summary>
    /// Designer layout: it creates every control, sets its position and text, and connects the
    /// click, cell, focus, Shown and Resize handlers used above.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PgFile));
        fpSpreadFile = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
        fpSpreadFile_Sheet1 = fpSpreadFile.GetSheet(0);
        labelTitle = new Label();
        btnNew = new Button();
        btnOpen = new Button();
        label1 = new Label();
        btnListClear = new Button();
        label2 = new Label();
        fpSpreadNow = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource2"));
        fpSpreadNow_Sheet1 = fpSpreadNow.GetSheet(0);
        label3 = new Label();
        label4 = new Label();
        btnSample1 = new Button();
        btnListOpen = new Button();
        btnSample2 = new Button();
        button1 = new Button();
        labelHelp3 = new Label();
        labelHelp2 = new Label();
        ((System.ComponentModel.ISupportInitialize)fpSpreadFile).BeginInit();
        ((System.ComponentModel.ISupportInitialize)fpSpreadNow).BeginInit();
        SuspendLayout();
        // 
        // fpSpreadFile
        // 
        fpSpreadFile.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
        fpSpreadFile.Font = new Font("ＭＳ Ｐゴシック", 11F);
        fpSpreadFile.Location = new Point(12, 219);
        fpSpreadFile.Name = "fpSpreadFile";
        fpSpreadFile.Size = new Size(678, 232);
        fpSpreadFile.TabIndex = 5;
        fpSpreadFile.EnterCell += fpSpreadFile_EnterCell;
        fpSpreadFile.CellDoubleClick += fpSpreadFile_CellDoubleClick;
        fpSpreadFile.Enter += fpSpreadFile_Enter;
        fpSpreadFile.Leave += fpSpreadFile_Leave;
        // 
        // labelTitle
        // 
        labelTitle.AutoSize = true;
        labelTitle.Font = new Font("メイリオ", 12.75F);
        labelTitle.ForeColor = Color.Blue;
        labelTitle.Location = new Point(0, 3);
        labelTitle.Name = "labelTitle";
        labelTitle.Size = new Size(131, 25);
        labelTitle.TabIndex = 1;
        labelTitle.Text = "ファイルを開く";
        // 
        // btnNew
        // 
        btnNew.BackColor = SystemColors.Control;
        btnNew.FlatStyle = FlatStyle.Flat;
        btnNew.Image = (Image)resources.GetObject("btnNew.Image");
        btnNew.ImageAlign = ContentAlignment.MiddleLeft;
        btnNew.Location = new Point(198, 148);
        btnNew.Name = "btnNew";
        btnNew.Size = new Size(128, 25);
        btnNew.TabIndex = 2;
        btnNew.Text = "　　新規作成";
        btnNew.TextAlign = ContentAlignment.MiddleLeft;
        btnNew.UseVisualStyleBackColor = false;
        btnNew.Click += btnNew_Click;
        // 
        // btnOpen
        // 
        btnOpen.BackColor = SystemColors.Control;
        btnOpen.FlatStyle = FlatStyle.Flat;
        btnOpen.Image = (Image)resources.GetObject("btnOpen.Image");
        btnOpen.ImageAlign = ContentAlignment.MiddleLeft;
        btnOpen.Location = new Point(12, 148);
        btnOpen.Name = "btnOpen";
        btnOpen.Size = new Size(180, 25);
        btnOpen.TabIndex = 1;
        btnOpen.Text = "　　ファイルを指定して開く";
        btnOpen.TextAlign = ContentAlignment.MiddleLeft;
        btnOpen.UseVisualStyleBackColor = false;
        btnOpen.Click += btnOpen_Click;
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Font = new Font("メイリオ", 11.25F);
        label1.Location = new Point(5, 189);
        label1.Name = "label1";
        label1.Size = new Size(205, 23);
        label1.TabIndex = 4;
        label1.Text = "最近開いたファイルから開く";
        // 
        // btnListClear
        // 
        btnListClear.BackColor = SystemColors.Control;
        btnListClear.FlatStyle = FlatStyle.Flat;
        btnListClear.Image = (Image)resources.GetObject("btnListClear.Image");
        btnListClear.ImageAlign = ContentAlignment.MiddleLeft;
        btnListClear.Location = new Point(510, 188);
        btnListClear.Name = "btnListClear";
        btnListClear.Size = new Size(200, 25);
        btnListClear.TabIndex = 4;
        btnListClear.Text = "      最近使ったファイルをクリア";
        btnListClear.TextAlign = ContentAlignment.MiddleLeft;
        btnListClear.UseVisualStyleBackColor = false;
        btnListClear.Click += btnListClear_Click;
        // 
        // label2
        // 
        label2.AutoSize = true;
        label2.Font = new Font("メイリオ", 11.25F);
        label2.Location = new Point(5, 36);
        label2.Name = "label2";
        label2.Size = new Size(175, 23);
        label2.TabIndex = 6;
        label2.Text = "現在開いているファイル";
        // 
        // fpSpreadNow
        // 
        fpSpreadNow.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
        fpSpreadNow.Font = new Font("ＭＳ Ｐゴシック", 11F);
        fpSpreadNow.Location = new Point(12, 62);
        fpSpreadNow.Name = "fpSpreadNow";
        fpSpreadNow.Size = new Size(400, 43);
        fpSpreadNow.TabIndex = 0;
        fpSpreadNow.Enter += fpSpreadNow_Enter;
        fpSpreadNow.Leave += fpSpreadNow_Leave;
        // 
        // label3
        // 
        label3.AutoSize = true;
        label3.Font = new Font("メイリオ", 11.25F);
        label3.Location = new Point(5, 466);
        label3.Name = "label3";
        label3.Size = new Size(175, 23);
        label3.TabIndex = 8;
        label3.Text = "サンプルファイルを開く";
        // 
        // label4
        // 
        label4.AutoSize = true;
        label4.Font = new Font("メイリオ", 11.25F);
        label4.Location = new Point(5, 122);
        label4.Name = "label4";
        label4.Size = new Size(40, 23);
        label4.TabIndex = 9;
        label4.Text = "開く";
        // 
        // btnSample1
        // 
        btnSample1.BackColor = SystemColors.Control;
        btnSample1.FlatStyle = FlatStyle.Flat;
        btnSample1.Image = (Image)resources.GetObject("btnSample1.Image");
        btnSample1.ImageAlign = ContentAlignment.MiddleLeft;
        btnSample1.Location = new Point(12, 492);
        btnSample1.Name = "btnSample1";
        btnSample1.Size = new Size(200, 25);
        btnSample1.TabIndex = 6;
        btnSample1.Text = "　　サンプル1を開く";
        btnSample1.TextAlign = ContentAlignment.MiddleLeft;
        btnSample1.UseVisualStyleBackColor = false;
        btnSample1.Click += btnSample1_Click;
        // 
        // btnListOpen
        // 
        btnListOpen.BackColor = SystemColors.Control;
        btnListOpen.FlatStyle = FlatStyle.Flat;
        btnListOpen.Image = (Image)resources.GetObject("btnListOpen.Image");
        btnListOpen.ImageAlign = ContentAlignment.MiddleLeft;
        btnListOpen.Location = new Point(424, 188);
        btnListOpen.Name = "btnListOpen";
        btnListOpen.Size = new Size(80, 25);
        btnListOpen.TabIndex = 3;
        btnListOpen.Text = "       開く";
        btnListOpen.TextAlign = ContentAlignment.MiddleLeft;
        btnListOpen.UseVisualStyleBackColor = false;
        btnListOpen.Click += btnListOpen_Click;
        // 
        // btnSample2
        // 
        btnSample2.BackColor = SystemColors.Control;
        btnSample2.FlatStyle = FlatStyle.Flat;
        btnSample2.Image = (Image)resources.GetObject("btnSample2.Image");
        btnSample2.ImageAlign = ContentAlignment.MiddleLeft;
        btnSample2.Location = new Point(218, 492);
        btnSample2.Name = "btnSample2";
        btnSample2.Size = new Size(200, 25);
        btnSample2.TabIndex = 7;
        btnSample2.Text = "　　サンプル2を開く";
        btnSample2.TextAlign = ContentAlignment.MiddleLeft;
        btnSample2.UseVisualStyleBackColor = false;
        btnSample2.Click += btnSample2_Click;
        // 
        // button1
        // 
        button1.BackColor = SystemColors.Control;
        button1.FlatStyle = FlatStyle.Flat;
        button1.Image = (Image)resources.GetObject("button1.Image");
        button1.ImageAlign = ContentAlignment.MiddleLeft;
        button1.Location = new Point(424, 492);
        button1.Name = "button1";
        button1.Size = new Size(200, 25);
        button1.TabIndex = 8;
        button1.Text = "　　サンプル3を開く";
        button1.TextAlign = ContentAlignment.MiddleLeft;
        button1.UseVisualStyleBackColor = false;
        button1.Click += button1_Click;
        // 
        // labelHelp3
        // 
        labelHelp3.AutoSize = true;
        labelHelp3.BackColor = Color.Maroon;
        labelHelp3.Font = new Font("メイリオ", 9F);
        labelHelp3.ForeColor = Color.White;
        labelHelp3.Location = new Point(218, 469);
        labelHelp3.Name = "labelHelp3";
        labelHelp3.Size = new Size(380, 18);
        labelHelp3.TabIndex = 16;
        labelHelp3.Text = "初めての方はサンプルファイルの参照から始めることをお勧めします";
        // 
        // labelHelp2
        // 
        labelHelp2.AutoSize = true;
        labelHelp2.BackColor = Color.Maroon;
        labelHelp2.Font = new Font("メイリオ", 9F);
        labelHelp2.ForeColor = Color.White;
        labelHelp2.Location = new Point(218, 8);
        labelHelp2.Name = "labelHelp2";
        labelHelp2.Size = new Size(350, 18);
        labelHelp2.TabIndex = 17;
        labelHelp2.Text = "この赤色の説明文はツールバーの ？ マークでON/OFFできます";
        // 
        // PgFile
        // 
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        BackColor = Color.FromArgb(250, 250, 250);
        ClientSize = new Size(800, 583);
        Controls.Add(labelHelp2);
        Controls.Add(labelHelp3);
        Controls.Add(button1);
        Controls.Add(btnSample2);
        Controls.Add(btnListOpen);
        Controls.Add(btnSample1);
        Controls.Add(label4);
        Controls.Add(label3);
        Controls.Add(fpSpreadNow);
        Controls.Add(label2);
        Controls.Add(btnListClear);
        Controls.Add(label1);
        Controls.Add(btnOpen);
        Controls.Add(btnNew);
        Controls.Add(labelTitle);
        Controls.Add(fpSpreadFile);
        Name = "PgFile";
        Text = "PgFile";
        Shown += PgFile_Shown;
        Resize += PgFile_Resize;
        ((System.ComponentModel.ISupportInitialize)fpSpreadFile).EndInit();
        ((System.ComponentModel.ISupportInitialize)fpSpreadNow).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
    #endregion
}
