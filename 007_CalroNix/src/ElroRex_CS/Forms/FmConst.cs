/*
 * Shows two constants, gravitational acceleration g and the calendar-day conversion rate, in a
 * 2-row, 5-column spreadsheet dialog and writes edited values back into the Setting passed to the
 * constructor. The constructor sizes the sheet and fills the fixed labels through MakeHeader. The
 * Shown event lays out the bottom panel and loads the current values through UpdateForm. Only the
 * OK path calls GetData, so Cancel leaves Const as it was. Values pass to and from the cells
 * through each PmConst entry's ToSpread and FromSpread.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using ElroRex;
using System.Runtime.Versioning;
using System.Windows.Forms;

namespace CalroNix.Forms;

/// <summary>
/// ひとつひとつの定数
/// </summary>
[SupportedOSPlatform("windows")]
public partial class FmConst : Form {
  //シートの列行
  const int C項目 = 0;
  const int C記号 = 1;
  const int C単位 = 2;
  const int C値 = 3;
  const int C備考 = 4;
  /// <summary>
  /// C列数 and R行数 are counts, not indices; the constructor sizes the sheet from them, so a new
  /// column or row needs these counts raised too.
  /// </summary>
  const int C列数 = 5;
  const int R重力 = 0;
  const int R暦換 = 1;
  const int R行数 = 2;

  /// <summary>
  /// This stays false until the constructor has built the sheet, and FmConst_Resize does nothing
  /// while it is false.
  /// </summary>
  bool m_initFlg;
  /// <summary>
  /// 定数クラス
  /// </summary>
  public Setting Const { get; private set; }
  /// <summary>
  /// この定数セットを表示と入力に使用するスプレッド
  /// </summary>
  public FpSpread SpreadC { get; set; }

  /// <summary>
  /// This is the spread's active sheet, taken once in the constructor and used by every later
  /// method.
  /// </summary>
  SheetView SheetC { get; set; }

  /// <summary>
  /// コンストラクタ
  /// </summary>
  /// <param name="ct">定数</param>
  public FmConst(Setting ct) {
    //設計項目の定数設定
    Const = ct;

    // This must run before SpreadC is assigned, because fpSpreadConst is created here.
    InitializeComponent();

    //スプレッドの初期化
    SpreadC = fpSpreadConst;
    UiUtil.InitSpread(SpreadC);
    SheetC = SpreadC.ActiveSheet;
    SheetC.ColumnCount = C列数;
    SheetC.RowCount = R行数;
    SheetC.ColumnHeader.RowCount = 1;
    SpreadC.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
    SpreadC.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;

    // This writes the labels and input ranges only; the value cells stay empty until UpdateForm
    // runs on Shown.
    MakeHeader(SheetC);

    //初期化完了
    m_initFlg = true;
  }

  /// <summary>
  /// 初回だけリサイズさせる
  /// </summary>
  /// <param name="sender">sender</param>
  /// <param name="e">基底イベント</param>
  void FmConst_Shown(object sender, System.EventArgs e) {
    // The handler is called directly so the layout is applied once on show, since the equal
    // minimum and maximum sizes keep the user from resizing.
    FmConst_Resize(sender, e);

    //フォームの初期化
    UpdateForm();
  }

  void FmConst_Resize(object sender, System.EventArgs e) {
    if(m_initFlg == false) {
      return;
    }

    //ボトムパネル
    panelBottom.Left = 0;
    // With the designer's client height of 161 and a panel height of 40, the panel top becomes
    // 121.
    panelBottom.Top = ClientSize.Height - panelBottom.Height;
    panelBottom.Width = ClientSize.Width;

    //ボタン
    buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
    buttonOk.Left = buttonCancel.Left - buttonOk.Width - AppConst.UiSpaceInterButton;
  }

  /// <summary>
  /// 設定内容を更新して閉じる
  /// </summary>
  /// <param name="sender">sender</param>
  /// <param name="e">基底イベント</param>
  void buttonOk_Click(object sender, System.EventArgs e) {
    //データを取得して
    GetData();

    //そのままの大きさで閉じる
    DialogResult = DialogResult.OK;
  }

  /// <summary>
  /// 設定内容を更新せずに閉じる
  /// </summary>
  /// <param name="sender">sender</param>
  /// <param name="e">基底イベント</param>
  void buttonCancel_Click(object sender, System.EventArgs e) {
    //そのままの大きさで閉じる
    DialogResult = DialogResult.Cancel;
  }

  /// <summary>
  /// フォーカスレンダラ
  /// </summary>
  /// <param name="sender">sender</param>
  /// <param name="e">基底イベント</param>
  void fpSpreadConst_Enter(object sender, System.EventArgs e) {
    // A simple focus frame is drawn only while the spread has focus; Leave removes it again.
    SpreadC.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
  }

  /// <summary>
  /// フォーカスレンダラ
  /// </summary>
  /// <param name="sender">sender</param>
  /// <param name="e">基底イベント</param>
  void fpSpreadConst_Leave(object sender, System.EventArgs e) {
    SpreadC.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
  }

  void UpdateForm() {
    var sc = SheetC;

    // Each value is converted by its own PmConst entry before it goes into the value column.
    sc.Cells[R重力, C値].Value = PmConst.g.ToSpread(Const.g);
    sc.Cells[R暦換, C値].Value = PmConst.暦日換算率.ToSpread(Const.暦日換算率);
  }

  void GetData() {
    var sc = SheetC;

    // The Setting given to the constructor is changed in place, so the caller sees the new values
    // through its own reference.
    Const.g = PmConst.g.FromSpread(sc.Cells[R重力, C値].Value);
    Const.暦日換算率 = PmConst.暦日換算率.FromSpread(sc.Cells[R暦換, C値].Value);
  }


  /// <summary>
  /// ひとつひとつの定数のスプレッドのヘッダ
  /// </summary>
  /// <param name="sheet">MakeHeaderシート</param>
  void MakeHeader(SheetView sheet) {
    int i;

    /////////////////////////////項目
    i = C項目;
    //ヘッダ
    sheet.ColumnHeader.Columns[i].Width = 120f;
    sheet.ColumnHeader.Cells[0, i].Value = "項目";

    //定数
    sheet.Cells[R重力, i].Value = "重力加速度";
    sheet.Cells[R暦換, i].Value = "暦日換算率";

    //セルの形式・属性
    sheet.Columns[i].CellType = new TextCellType();
    UiUtil.SetCellStat(sheet.Columns[i], EcellStat.LockFocus);

    /////////////////////////////記号
    i = C記号;
    //ヘッダ
    sheet.ColumnHeader.Columns[i].Width = 50f;
    sheet.ColumnHeader.Cells[0, i].Value = "記号";

    //定数
    sheet.Cells[R重力, i].Value = "g";
    sheet.Cells[R暦換, i].Value = "－";

    //セルの形式・属性
    sheet.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Center;
    sheet.Columns[i].CellType = new TextCellType();
    UiUtil.SetCellStat(sheet.Columns[i], EcellStat.LockFocus);

    /////////////////////////////単位
    i = C単位;
    //ヘッダ
    sheet.ColumnHeader.Columns[i].Width = 70f;
    sheet.ColumnHeader.Cells[0, i].Value = "単位";

    //定数
    sheet.Cells[R重力, i].Value = "m/s2";
    sheet.Cells[R暦換, i].Value = "暦日/稼働日";
    // Only this unit label uses the smaller font.
    sheet.Cells[R暦換, i].Font = AppConst.SpreadHeaderFontVerySmall; //この説明だけ小さい

    //セルの形式・属性
    sheet.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Center;
    sheet.Columns[i].CellType = new TextCellType();
    UiUtil.SetCellStat(sheet.Columns[i], EcellStat.LockFocus);

    /////////////////////////////値
    i = C値;
    //ヘッダ
    sheet.ColumnHeader.Columns[i].Width = 80f;
    sheet.ColumnHeader.Cells[0, i].Value = "値";

    //セルの形式・属性
    UiUtil.SetCellStat(sheet.Columns[i], EcellStat.Input);

    // Each row's value cell takes its range from the matching PmConst entry, the same entry
    // UpdateForm and GetData use.
    UiUtil.SetCellRange(sheet.Cells[R重力, i], PmConst.g);
    UiUtil.SetCellRange(sheet.Cells[R暦換, i], PmConst.暦日換算率);

    /////////////////////////////備考
    i = C備考;
    //ヘッダ
    sheet.ColumnHeader.Columns[i].Width = 268f;
    sheet.ColumnHeader.Cells[0, i].Value = "備考";

    //定数
    sheet.Cells[R重力, i].Value = "擁壁への落石衝突の照査で使用";
    sheet.Cells[R暦換, i].Value = "概算工事費の更新ボタンで反映します";

    //セルの形式・属性
    sheet.Columns[i].CellType = new TextCellType();
    UiUtil.SetCellStat(sheet.Columns[i], EcellStat.LockFocus);
  } //MakeHeader
} //FmConst
