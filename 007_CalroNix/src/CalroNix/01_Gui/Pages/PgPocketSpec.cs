/*
 * Edits the facility specification of a pocket-type protection net, held as the ModelPocket in the
 * project's active counter. It uses three FarPoint spreads (dimensions, member specifications and
 * a self-weight table), plus check boxes, a WN text box and a picture toggle between section and
 * front views. The constructor binds m_pocket, builds every sheet header and sets m_initFlg last.
 * Edits travel UiToData (sheet cells and controls into m_pocket through the Pm* Normalize/FromText
 * helpers) and then DataToUi (m_pocket back into every sheet, label and picture), so the values
 * m_pocket reports are redrawn after each change. Dialog buttons write their results straight into
 * m_pocket and then call DataToUi, and m_flgUpdate marks the span in which DataToUi itself is
 * changing controls.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using ElroRex.CtPocket;
using ElroRex.Parts;
using CalroNix.Forms;
using Symerix.App;
using Symerix.Html;
using WeifenLuo.WinFormsUI.Docking;

namespace CalroNix.Pages
{
  /// <summary>
  /// 施設諸元　ポケット式
  /// </summary>
  [System.Runtime.Versioning.SupportedOSPlatform("windows")]
  public class PgPocketSpec : DockContent, IPage
  {
    /// <summary>
    /// Column indices of the size sheet; S操作 is the button column and S列数 their count.
    /// </summary>
    const int S部位 = 0;
    const int S記号 = 1;
    const int S単位 = 2;
    const int S値 = 3;

    const int S操作 = 4;

    const int S列数 = 5;

    /// <summary>
    /// Row indices of the size sheet, one per dimension; the same constants select the button row
    /// in fpSpreadSize_ButtonClicked and index m_btnS, so reordering them moves labels, values and
    /// buttons together.
    /// </summary>
    const int S全長 = 0;
    const int S金網幅 = 1;
    const int S張出長 = 2;
    const int S支柱間隔 = 3;
    const int S網法長 = 4;
    const int S横間隔 = 5;
    const int S支柱高 = 6;
    const int S吊ロープ長 = 7;
    const int S吊ロープ角度 = 8;

    const int S行数 = 9;

    /// <summary>
    /// Column indices of the parts sheet; P部材1 and P部材2 together hold a two-level label, merged by
    /// ColumnSpan/RowSpan in MakePartsHeader.
    /// </summary>
    const int P部材1 = 0;
    const int P部材2 = 1;

    const int P規格 = 2;

    const int P操作 = 3;

    const int P列数 = 4;

    /// <summary>
    /// Row indices of the parts sheet, also used as the switch cases in fpSpreadParts_ButtonClicked
    /// and as indices into m_btnP.
    /// </summary>
    const int P金網 = 0;
    const int Pワイヤ横 = 1;
    const int Pワイヤ吊 = 2;
    const int Pワイヤ補助 = 3;
    const int P支柱 = 4;

    const int P行数 = 5;

    /// <summary>
    /// Column indices of the self-weight sheet; W単位 holds fixed unit text written once in
    /// MakeWNHeader and is not cleared by SetWN.
    /// </summary>
    const int W単位重量 = 0;
    const int W数量 = 1;
    const int W単位 = 2;
    const int W重量 = 3;

    const int W列数 = 4;

    /// <summary>
    /// Row indices of the self-weight sheet: the mesh and the three ropes only, so the post (支柱)
    /// chosen in the parts sheet has no weight row.
    /// </summary>
    const int W金網 = 0;
    const int Wワイヤ横 = 1;
    const int Wワイヤ吊 = 2;
    const int Wワイヤ補助 = 3;

    const int W行数 = 4;

    #region プロパティ
    /// <summary>  プロジェクト   </summary>
    public ElroRex.Project Project { get; set; }

    /// <summary>　メインフォーム   </summary>
    public FmMain MainForm { get; set; }

    /// <summary>　ポケット式単体  </summary>
    private ModelPocket? m_pocket { get; set; }

    public FpSpread SpreadS { get; set; }
    private SheetView SheetS { get; set; }
    private FpSpread SpreadP { get; set; }
    private SheetView SheetP { get; set; }
    private FpSpread SpreadW { get; set; }
    private SheetView SheetW { get; set; }
    #endregion

    #region フィールド
    /// <summary>  初期化完了フラグ </summary>
    private bool m_initFlg = false;

    /// <summary>  参考図として正面図を表示中 </summary>
    private bool m_flgFront;

    /// <summary>  UI更新中フラグ </summary>
    private bool m_flgUpdate;

    private IContainer components;

    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public PgPocketSpec(ElroRex.Project prj, FmMain frm)
    {
      // Must run first: every spread, label and picture box used below is created here.
      InitializeComponent();

      Project = prj;
      MainForm = frm;
      m_pocket = null;

      // With no active counter m_pocket stays null and setup continues, so every handler and
      // Set/Get method checks m_pocket before touching it.
      if (Project.ActiveCounter != null) {
        var ct = Project.ActiveCounter;
        if (ct is ModelPocket pocket) {
          m_pocket = pocket;
        } else {
          // Any other counter type leaves the constructor here, before the sheets are configured
          // and with m_initFlg still false.
          return;
        }
      }

      // One ButtonCellType per size row, created before MakeSizeHeader because that method hands
      // m_btnS[row] to UiUtil.SetCellIcon.
      m_btnS = new ButtonCellType[S行数];
      for (int i = 0; i < m_btnS.Length; i++) {
        m_btnS[i] = new ButtonCellType();
      }

      // Sized to the five parts rows (P行数); it must exist before MakePartsHeader uses it.
      m_btnP = new ButtonCellType[5];
      for (int i = 0; i < m_btnP.Length; i++) {
        m_btnP[i] = new ButtonCellType();
      }

      //************************************************************************
      SpreadS = fpSpreadSize;     // スプレッド

      // Shared spread setup comes first, so the settings below override whatever UiUtil.InitSpread
      // applies.
      UiUtil.InitSpread(SpreadS);
      SpreadS.AutoClipboard = true;

      SheetS = SpreadS.ActiveSheet;
      // Five columns (S部位 through S操作) and one row per dimension; both scroll bars are turned off
      // below, so the control size is expected to show every row and column.
      SheetS.ColumnCount = 5;
      SheetS.RowCount = S行数;

      SpreadS.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
      SpreadS.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;

      SpreadS.Width = fpSpreadSize.Width;
      SpreadS.Height = fpSpreadSize.Height;

      SpreadS.AutoClipboard = true;
      SheetS.SelectionPolicy = SelectionPolicy.Single;

      // Headers and cell types are built once here; DataToUi later only fills values and cell
      // states.
      MakeSizeHeader(SheetS);
      // Starts the cursor on the first value cell (row S全長, column S値).
      SheetS.SetActiveCell(0, 3);

      //*****************************************************************************************************
      SpreadP = fpSpreadParts;    // スプレッド
      UiUtil.InitSpread(SpreadP);

      SheetP = SpreadP.ActiveSheet;
      SheetP.ColumnCount = P列数;
      SheetP.RowCount = P行数;

      SpreadP.ButtonDrawMode = ButtonDrawModes.CurrentCell;

      SpreadP.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
      SpreadP.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;

      SpreadP.Width = fpSpreadParts.Width;
      SpreadP.Height = fpSpreadParts.Height;

      SpreadP.AutoClipboard = true;

      SheetP.SelectionPolicy = SelectionPolicy.Single;

      MakePartsHeader(SheetP);
      // Starts the cursor on the first specification cell (row P金網, column P規格).
      SheetP.SetActiveCell(0, 2);

      //*****************************************************************************************************
      SpreadW = fpSpreadWN;    // スプレッド

      UiUtil.InitSpread(SpreadW);

      SheetW = SpreadW.ActiveSheet;
      SheetW.ColumnCount = W列数;
      SheetW.RowCount = W行数;

      SpreadW.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
      SpreadW.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;

      SpreadW.Width = fpSpreadWN.Width;
      SpreadW.Height = fpSpreadWN.Height;

      SpreadW.AutoClipboard = true;

      SheetW.SelectionPolicy = SelectionPolicy.Single;

      // The self-weight sheet only displays values; its cells are locked in MakeWNHeader and it
      // gets no button column.
      MakeWNHeader(SheetW);

      // Places the unit label on the row of the WN check box, 4 px right of the text box, so the
      // layout follows the text box's width.
      labelWNspec.Top = checkBoxWN.Top;
      labelWNspec.Left = textBoxWN.Right + 4;

      // Puts the WN result label under the check box, half of AppConst.UiSpaceBottom lower.
      labelWNunit.Left = checkBoxWN.Left;
      labelWNunit.Top = checkBoxWN.Bottom + AppConst.UiSpaceBottom / 2;

      pictureBoxHelp.Left = SpreadW.Left;
      pictureBoxFront.Left = SpreadW.Left;
      //*****************************************************************************************************

      m_initFlg = true;
    }
    #endregion

    /// <summary>
    /// Button cell types for the size sheet, indexed by S row constants; only S全長, S支柱高 and S吊ロープ角度
    /// are given icons.
    /// </summary>
    private ButtonCellType[] m_btnS;

    /// <summary>
    /// リサイズ
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void PgPocketSpec_Shown(object sender, EventArgs e)
    {
      // Runs the resize logic once when the page first appears, since no Resize event may follow
      // the initial layout.
      PgPocketSpec_Resize(sender, e);
    }

    private void PgPocketSpec_Resize(object sender, EventArgs e)
    {
      // Resize can fire while InitializeComponent is laying out controls, before the constructor
      // has set up the sheets; the flag keeps this out until then.
      if (!m_initFlg) {
        return;
      }
      var x = ClientSize.Width;
    }

    private void fpSpreadSize_Change(object sender, ChangeEventArgs e)
    {
      // Round trip: the edited cell is normalized into m_pocket, and DataToUi redraws all sheets
      // so the values m_pocket reports (total length, weights, WN) follow the edit.
      UiToData();
      DataToUi();
    }

    private void fpSpreadSize_ClipboardPasting(object sender, ClipboardPastingEventArgs e)
    {
    }

    private void fpSpreadSize_ClipboardPasted(object sender, ClipboardPastedEventArgs e)
    {
      //　後処理
      UiToData();
      // A paste may change several cells at once, so the whole sheet is read back and redrawn, as
      // for a single edit.
      DataToUi();
    }

    private void fpSpreadSize_KeyDown(object sender, KeyEventArgs e)
    {
      // The sheet is re-read only when UiUtil.DeleteKeyDown returns true; any other key leaves the
      // model untouched.
      if (!UiUtil.DeleteKeyDown(sender, e)) {
        return;
      }
      UiToData();
      DataToUi();
    }

    private void fpSpreadSize_ButtonClicked(object sender, EditorNotifyEventArgs e)
    {
      if (m_pocket == null) {
        return;
      }

      // Only the icon column reacts; e.Row then picks the action, and rows with no icon fall
      // through the switch.
      if (e.Column != S操作) {
        return;
      }
      switch (e.Row) {
        case S全長: {
            help全長();
            break;
          }

        // The post-height dialog is seeded with the current lp and writes lp back only on OK;
        // DataToUi then shows the new value and the lbStd2 warning state.
        case S支柱高: {
            using (var form = new Fm支柱高() {
              lP = m_pocket.lp
            }) {
              if (form.ShowDialog() == DialogResult.OK) {
                m_pocket.lp = form.lP;
                DataToUi();
                SpreadS.Refresh();
              }
            }
            break;
          }
        case S吊ロープ角度: {
            // lp and lR are passed in only as inputs; on OK the dialog's Betap, PillerAngle and
            // Theta are copied back, so its result replaces the rope angle shown in row S吊ロープ角度.
            using (var form = new FmPocketBp2() {
              lp = m_pocket.lp,
              lR = m_pocket.lR,
              PillerAngle = m_pocket.PillerAngle,
              Theta = m_pocket.PillerTheta
            }) {
              if (form.ShowDialog() == DialogResult.OK) {
                // PillerTheta is stored from form.Theta, the same property that was seeded from it
                // above.
                m_pocket.Betap = form.Betap;
                m_pocket.PillerAngle = form.PillerAngle;
                m_pocket.PillerTheta = form.Theta;
                DataToUi();
                SpreadS.Refresh();
              }
            }
            break;
          }
      }
    }

    /// <summary>
    /// 部材の規格を一覧から選択
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void fpSpreadParts_ButtonClicked(object sender, EditorNotifyEventArgs e)
    {
      if (m_pocket == null) {
        return;
      }

      // Only the icon column opens a picker; the specification cells themselves are Selectonly and
      // cannot be typed into.
      if (e.Column != P操作) {
        return;
      }
      switch (e.Row) {
        case P金網: {
            // When CheckEmptyMeshAndRope returns true, the standard-combination picker opens
            // instead of the single-item list, so all four mesh and rope names are set together.
            if (m_pocket.CheckEmptyMeshAndRope()) {
              btnStd_Click(null, null);
              break;
            }
            // The mesh picker is opened for the pocket counter type with the current name
            // preselected; on OK only WiremeshName changes.
            using (var form = new FmWiremesh(ElroRex.ECounterType.ポケット式防護網) {
              Mode = EfmMode.選択,
              Project = this.Project,
              SelectedName = m_pocket.WiremeshName,
            }) {
              if (form.ShowDialog() == DialogResult.OK) {
                m_pocket.WiremeshName = form.SelectedName;
                DataToUi();
                SpreadP.Refresh();
              }
            }
            break;
          }

        case Pワイヤ横: {
            if (m_pocket.CheckEmptyMeshAndRope()) {
              btnStd_Click(null, null);
              break;
            }
            // The three rope rows share FmWirerope and differ only in which m_pocket name they
            // read and write (WireropeHName, WireropeVName, WireropeSubName).
            using (var form = new FmWirerope() {
              Mode = EfmMode.選択,
              Project = this.Project,
              SelectedName = m_pocket.WireropeHName,
            }) {
              if (form.ShowDialog() == DialogResult.OK) {
                m_pocket.WireropeHName = form.SelectedName;
                DataToUi();
                SpreadP.Refresh();
              }
            }
            break;
          }

        case Pワイヤ吊: {
            if (m_pocket.CheckEmptyMeshAndRope()) {
              btnStd_Click(null, null);
              break;
            }
            using (var form = new FmWirerope() {
              Mode = EfmMode.選択,
              Project = this.Project,
              SelectedName = m_pocket.WireropeVName,
            }) {
              if (form.ShowDialog() == DialogResult.OK) {
                m_pocket.WireropeVName = form.SelectedName;
                DataToUi();
                SpreadP.Refresh();
              }
            }
            break;
          }

        case Pワイヤ補助: {
            if (m_pocket.CheckEmptyMeshAndRope()) {
              btnStd_Click(null, null);
              break;
            }
            using (var form = new FmWirerope() {
              Mode = EfmMode.選択,
              Project = this.Project,
              SelectedName = m_pocket.WireropeSubName,
            }) {
              if (form.ShowDialog() == DialogResult.OK) {
                m_pocket.WireropeSubName = form.SelectedName;
                DataToUi();
                SpreadP.Refresh();
              }
            }
            break;
          }

        case P支柱: {
            // The post row skips the empty mesh/rope check and always opens the H-steel list.
            using (var form = new FmHtypesteel() {
              Mode = EfmMode.選択,
              Project = this.Project,
              SelectedName = m_pocket.HtypesteelName,
            }) {
              if (form.ShowDialog() == DialogResult.OK) {
                m_pocket.HtypesteelName = form.SelectedName;
                DataToUi();
                SpreadP.Refresh();
              }
            }
            break;
          }
      }
    }

    private void checkBoxHrope_CheckedChanged(object sender, EventArgs e)
    {
      if (m_pocket == null) {
        return;
      }
      // Writes straight to the model and redraws, so the WN and weight labels change with the
      // check box.
      m_pocket.Flg横補強ロープを考慮する = checkBoxHrope.Checked;
      DataToUi();
    }

    private void checkBoxWN_CheckedChanged(object sender, EventArgs e)
    {
      if (m_pocket == null) {
        return;
      }
      // Switching direct WN input changes textBoxWN.Enabled and the weight sheet's background in
      // DataToUi.
      m_pocket.FlgWNinput = checkBoxWN.Checked;
      DataToUi();
    }

    private void textBoxWN_TextChanged(object sender, EventArgs e)
    {
      // An empty box is ignored, so clearing the text while typing does not write a value.
      if (m_pocket == null || textBoxWN.Text.Length <= 0) {
        return;
      }

      // Each parseable keystroke updates WN_i at once, e.g. typing "1" then "1.2" stores 1 and
      // then 1.2.
      if (double.TryParse(textBoxWN.Text, out var d)) {
        m_pocket.WN_i = d;
      } else {
        // Unparseable text is replaced with the current WN_i formatted by PmPocket.WN, which
        // raises TextChanged again.
        textBoxWN.Text = PmPocket.WN.ToTextSpc(m_pocket.WN_i);
      }
    }

    /// <summary>
    /// LostFocus
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void textBoxWN_Leave(object sender, EventArgs e)
    {
      // Leaving the box reformats WN_i through SetElse and refreshes the labels.
      DataToUi();
    }

    private void radioCross_CheckedChanged(object sender, EventArgs e)
    {
      //断面
      if (m_flgUpdate) {
        // While DataToUi is setting the radios, m_flgFront is the source of truth, so the handler
        // leaves it alone.
        return;
      }
      // Only one of the two pictures is visible; both occupy the same location on the page.
      m_flgFront = !radioCross.Checked;
      pictureBoxHelp.Visible = !m_flgFront;
      pictureBoxFront.Visible = m_flgFront;
    }

    private void radioFront_CheckedChanged(object sender, EventArgs e)
    {
      //正面
      if (m_flgUpdate) {
        return;
      }
      m_flgFront = radioFront.Checked;
      pictureBoxHelp.Visible = !m_flgFront;
      pictureBoxFront.Visible = m_flgFront;
    }

    /// <summary>
    /// 標準の組合せから選択
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnStd_Click(object? sender, EventArgs? e)
    {
      // Also called from the parts handler with null arguments; it uses neither.
      using (var form = new FmStdPocket()) {
        if (form.ShowDialog() == DialogResult.OK) {
          // Each choice sets the mesh and all three rope names together; a SelectNo outside 0–2
          // leaves them unchanged, and HtypesteelName is never set here.
          switch (form.SelectNo) {
            case 0:
              m_pocket.WiremeshName = "線径3.2mm";
              m_pocket.WireropeHName = "3×7 G/O 14φ";
              m_pocket.WireropeVName = "3×7 G/O 14φ";
              m_pocket.WireropeSubName = "3×7 G/O 12φ";
              break;
            case 1:
              m_pocket.WiremeshName = "線径4.0mm";
              m_pocket.WireropeHName = "3×7 G/O 16φ";
              m_pocket.WireropeVName = "3×7 G/O 16φ";
              m_pocket.WireropeSubName = "3×7 G/O 12φ";
              break;
            case 2:
              m_pocket.WiremeshName = "線径5.0mm";
              m_pocket.WireropeHName = "3×7 G/O 18φ";
              m_pocket.WireropeVName = "3×7 G/O 18φ";
              m_pocket.WireropeSubName = "3×7 G/O 14φ";
              break;
          }
          // Redraw runs on any OK, so the lbStd warning is re-evaluated through CheckMeshAndRope.
          DataToUi();
          SpreadP.Refresh();
        }
      }
    }

    /// <summary>
    /// 一般的な値を代入
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void buttonGeneralValue_Click(object sender, EventArgs e)
    {
      using (var form = new FmPocketGeneral()) {
        if (form.ShowDialog() == DialogResult.OK) {
          // On OK, fixed values are assigned to d, l, h, lp and lR only; Li, L1 and Betap keep
          // their current values.
          m_pocket.d = 5;
          m_pocket.l = 3;
          m_pocket.h = 5;
          m_pocket.lp = 2.5;
          m_pocket.lR = 10;

          DataToUi();
          SpreadS.Refresh();
        }
      }
    }

    private void fpSpreadSize_Enter(object sender, EventArgs e)
    {
      // The custom focus renderer is shown only while this spread has focus and is removed on
      // Leave; the same pattern is used for the other two spreads.
      SpreadS.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
    }

    private void fpSpreadSize_Leave(object sender, EventArgs e)
    {
      SpreadS.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
    }

    private void fpSpreadParts_ClipboardPasting(object sender, ClipboardPastingEventArgs e)
    {
      // Marking the paste handled keeps clipboard data out of the parts sheet, whose names are set
      // only through the pickers.
      e.Handled = true;
    }

    private void fpSpreadParts_Enter(object sender, EventArgs e)
    {
      SpreadP.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
    }

    private void fpSpreadParts_Leave(object sender, EventArgs e)
    {
      SpreadP.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
    }
    private void fpSpreadWN_ClipboardPasting(object sender, ClipboardPastingEventArgs e)
    {
      e.Handled = true;
    }

    private void fpSpreadWN_Enter(object sender, EventArgs e)
    {
      SpreadW.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
    }

    private void fpSpreadWN_Leave(object sender, EventArgs e)
    {
      SpreadW.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
    }

    /// <summary>
    /// Copies the whole model onto the page; it is called after every edit and dialog, so it must
    /// redraw everything and not just the changed cell.
    /// </summary>
    public void DataToUi()
    {
      if (m_pocket == null) {
        return;
      }
      // Set* calls below change control values and raise their Changed events; the radio handlers
      // check this flag and ignore them until it is cleared at the end.
      m_flgUpdate = true;
      SetSize(SheetS);
      SetParts(SheetP);
      SetWN(SheetW);
      SetElse();

      // Warning labels are shown when the model reports a non-standard mesh/rope combination
      // (CheckMeshAndRope) or post height (CheckLp).
      lbStd.Visible = !m_pocket.CheckMeshAndRope();   // 規格が標準ではない
      lbStd2.Visible = !m_pocket.CheckLp();

      // The WN box is editable only in direct-input mode; otherwise WN is only displayed in
      // labelWNunit.
      textBoxWN.Enabled = m_pocket.FlgWNinput;

      // Re-applies the saved view choice, because DataToUi may run after other code has changed
      // the radios or pictures.
      if (m_flgFront) {
        radioFront.Checked = true;
        pictureBoxHelp.Visible = false;
        pictureBoxFront.Visible = true;
      } else {
        radioCross.Checked = true;
        pictureBoxHelp.Visible = true;
        pictureBoxFront.Visible = false;
      }
      m_flgUpdate = false;
    }

    /// <summary>
    /// Reads sizes, part names and the check box/WN inputs into m_pocket; it does not redraw, so
    /// callers follow it with DataToUi.
    /// </summary>
    public void UiToData()
    {
      if (m_pocket == null) {
        return;
      }

      GetSize(SheetS);
      GetParts();
      GetElse();
    }

    private void SetElse()
    {
      if (m_pocket == null) {
        return;
      }
      // Setting Checked raises the check box handlers only when the value actually changes; they
      // copy the same value back and call DataToUi once more.
      checkBoxHrope.Checked = m_pocket.Flg横補強ロープを考慮する;
      checkBoxWN.Checked = m_pocket.FlgWNinput;
      textBoxWN.Text = PmPocket.WN.ToTextSpc(m_pocket.WN_i);
      labelWN.Text = "縦ロープ1スパン当たりの自重 = ";
      // When TotalWeight equals exactly -1.71e+308 the label shows 未計算 instead of a number; WN
      // below is checked against the same value.
      double W = m_pocket.TotalWeight;
      if (W != -1.71e+308) {
        labelWN.Text += PmPocket.TotalWeight.ToText(W);
        labelWN.Text += " (kN)";
      } else {
        labelWN.Text += "未計算";
      }

      labelWNunit.Text = "単位面積当たりの自重  WN = ";
      double wn = m_pocket.WN;
      if (wn != -1.71e+308) {
        labelWNunit.Text += PmPocket.WN.ToText(wn);
        labelWNunit.Text += " (kN)";
      } else {
        labelWNunit.Text += "未計算";
      }
    }

    /// <summary>
    /// Mirror of SetElse: both check boxes and the WN text go back into m_pocket.
    /// </summary>
    private void GetElse()
    {
      if (m_pocket == null) {
        return;
      }
      m_pocket.Flg横補強ロープを考慮する = checkBoxHrope.Checked;
      m_pocket.FlgWNinput = checkBoxWN.Checked;
      GetWN_i();
    }

    private void GetWN_i()
    {
      if (m_pocket == null) {
        return;
      }
      try {
        // Unlike textBoxWN_TextChanged, this parses with PmPocket.WN.FromText and reverts the text
        // if that throws, e.g. for an empty box.
        m_pocket.WN_i = PmPocket.WN.FromText(textBoxWN.Text);
      } catch (Exception) {
        textBoxWN.Text = PmPocket.WN.ToTextSpc(m_pocket.WN_i);
      }
    }

    /// <summary>
    /// 自重計算
    /// </summary>
    /// <param name="sheet"></param>
    private void SetWN(SheetView sheet)
    {
      if (m_pocket == null) {
        return;
      }
      // With direct WN input the computed weight table is drawn in the disuse color, otherwise in
      // the decision color.
      var back = m_pocket.FlgWNinput ? AppConst.ColorCellBackDisuse : AppConst.ColorCellBackDecision;
      // Values are cleared first, so a part whose name no lookup finds leaves its row blank rather
      // than showing stale numbers.
      for (int i = 0; i <= W行数 - 1; i++) {
        sheet.Cells[i, 0].Value = null;
        sheet.Cells[i, 0].BackColor = back;
        sheet.Cells[i, 1].Value = null;
        sheet.Cells[i, 1].BackColor = back;
        // Column 2 keeps its unit text and only gets the background color.
        sheet.Cells[i, 2].BackColor = back;
        sheet.Cells[i, 3].Value = null;
        sheet.Cells[i, 3].BackColor = back;
      }

      // 金網
      int row = W金網;
      // The mesh is looked up in Project.WiremeshPocket and the ropes in Project.Wireropes; a null
      // result skips the row.
      var mesh = Project.WiremeshPocket.GetAtName(m_pocket.WiremeshName);
      if (mesh != null) {
        sheet.Cells[row, 0].Value = PmWiremesh.UnitWeight.Normalize(mesh.UnitWeight);
        sheet.Cells[row, 1].Value = PmPocket.WiremeshNumber.Normalize(m_pocket.WiremeshNumber);
        sheet.Cells[row, 3].Value = PmPocket.Weight.Normalize(m_pocket.WiremeshWeight);
      }

      row = Wワイヤ横;
      // The unit weight comes from the catalog entry, while quantity and weight come from
      // m_pocket's per-rope properties.
      var rope = Project.Wireropes.GetAtName(m_pocket.WireropeHName);
      if (rope != null) {
        sheet.Cells[row, 0].Value = PmWirerope.UnitWeight.Normalize(rope.UnitWeight);
        sheet.Cells[row, 1].Value = PmPocket.WireropeHNumber.Normalize(m_pocket.WireropeHNumber);
        sheet.Cells[row, 3].Value = PmPocket.Weight.Normalize(m_pocket.WireropeHWeight);
      }

      row = Wワイヤ吊;
      var rope2 = Project.Wireropes.GetAtName(m_pocket.WireropeVName);
      if (rope2 != null) {
        sheet.Cells[row, 0].Value = PmWirerope.UnitWeight.Normalize(rope2.UnitWeight);
        sheet.Cells[row, 1].Value = PmPocket.WireropeVNumber.Normalize(m_pocket.WireropeVNumber);
        sheet.Cells[row, 3].Value = PmPocket.Weight.Normalize(m_pocket.WireropeVWeight);
      }

      row = Wワイヤ補助;
      var rope3 = Project.Wireropes.GetAtName(m_pocket.WireropeSubName);
      if (rope3 != null) {
        sheet.Cells[row, 0].Value = PmWirerope.UnitWeight.Normalize(rope3.UnitWeight);
        sheet.Cells[row, 1].Value = PmPocket.WireropeSubNumber.Normalize(m_pocket.WireropeSubNumber);
        sheet.Cells[row, 3].Value = PmPocket.Weight.Normalize(m_pocket.WireropeSubWeight);
      }
    }

    /// <summary>
    /// 部材のUIに値を設定する
    /// </summary>
    /// <param name="sheet"></param>
    private void SetParts(SheetView sheet)
    {
      if (m_pocket == null) {
        return;
      }
      // Writes names exactly as stored, with no formatting; empty names show as empty cells.
      int col = P規格;

      sheet.Cells[P金網, col].Value = m_pocket.WiremeshName;
      sheet.Cells[Pワイヤ横, col].Value = m_pocket.WireropeHName;
      sheet.Cells[Pワイヤ吊, col].Value = m_pocket.WireropeVName;
      sheet.Cells[Pワイヤ補助, col].Value = m_pocket.WireropeSubName;
      sheet.Cells[P支柱, col].Value = m_pocket.HtypesteelName;
    }

    private void GetParts()
    {
      if (m_pocket == null) {
        return;
      }
      int col = P規格;

      // Each name goes through its PmPocket Normalize before it is stored, so whatever the cell
      // holds is converted the same way as on load.
      m_pocket.WiremeshName = PmPocket.WiremeshName.Normalize(SheetP.Cells[P金網, col].Value);
      m_pocket.WireropeHName = PmPocket.WireropeHName.Normalize(SheetP.Cells[Pワイヤ横, col].Value);
      m_pocket.WireropeVName = PmPocket.WireropeVName.Normalize(SheetP.Cells[Pワイヤ吊, col].Value);
      m_pocket.WireropeSubName = PmPocket.WireropeSubName.Normalize(SheetP.Cells[Pワイヤ補助, col].Value);
      m_pocket.HtypesteelName = PmPocket.HtypesteelName.Normalize(SheetP.Cells[P支柱, col].Value);
    }

    /// <summary>
    /// 寸法のUIに値を設定する
    /// </summary>
    /// <param name="sheet"></param>
    private void SetSize(SheetView sheet)
    {
      if (m_pocket == null) {
        return;
      }
      var col = S値;

      // L is only displayed: it is written here and never read back in GetSize.
      sheet.Cells[S全長, col].Value = PmPocket.L.ToSpread(m_pocket.L);
      // Re-applied on every redraw because MakeSizeHeader marks the whole value column as Input;
      // this cell is then switched to LockFocus.
      UiUtil.SetCellStat(sheet.Cells[S全長, col], EcellStat.LockFocus);
      sheet.Cells[S金網幅, col].Value = PmPocket.Li.ToSpread(m_pocket.Li);
      sheet.Cells[S張出長, col].Value = PmPocket.d.ToSpread(m_pocket.d);
      sheet.Cells[S支柱間隔, col].Value = PmPocket.l.ToSpread(m_pocket.l);
      sheet.Cells[S網法長, col].Value = PmPocket.L1.ToSpread(m_pocket.L1);
      sheet.Cells[S横間隔, col].Value = PmPocket.h.ToSpread(m_pocket.h);
      sheet.Cells[S支柱高, col].Value = PmPocket.lp.ToSpread(m_pocket.lp);
      sheet.Cells[S吊ロープ長, col].Value = PmPocket.lR.ToSpread(m_pocket.lR);
      sheet.Cells[S吊ロープ角度, col].Value = PmPocket.Betap.ToSpread(m_pocket.Betap);
    }

    /// <summary>
    /// 寸法のデータをUIから読み込む
    /// </summary>
    /// <param name="sheet"></param>
    private void GetSize(SheetView sheet)
    {
      if (m_pocket == null) {
        return;
      }
      // Rows are read in display order except S全長, whose value comes only from the model.
      int col = S値;

      m_pocket.Li = PmPocket.Li.Normalize(sheet.Cells[S金網幅, col].Value);
      m_pocket.d = PmPocket.d.Normalize(sheet.Cells[S張出長, col].Value);
      m_pocket.l = PmPocket.l.Normalize(sheet.Cells[S支柱間隔, col].Value);
      m_pocket.L1 = PmPocket.L1.Normalize(sheet.Cells[S網法長, col].Value);
      m_pocket.h = PmPocket.h.Normalize(sheet.Cells[S横間隔, col].Value);
      m_pocket.lp = PmPocket.lp.Normalize(sheet.Cells[S支柱高, col].Value);
      m_pocket.lR = PmPocket.lR.Normalize(sheet.Cells[S吊ロープ長, col].Value);
      m_pocket.Betap = PmPocket.Betap.Normalize(sheet.Cells[S吊ロープ角度, col].Value);
    }

#region UIヘッダの作成

    /// <summary>
    /// 寸法画面のヘッダー作成
    /// </summary>
    /// <param name="sheet"></param>
    private void MakeSizeHeader(SheetView sheet)
    {
      int col = S部位;
      // Column widths are fixed pixel values; the spread has no scroll bars, so together they must
      // fit its width.
      sheet.ColumnHeader.Columns[col].Width = 177;
      sheet.ColumnHeader.Cells[0, col].Value = "部位";
      sheet.Columns[col].CellType = new TextCellType();
      // The label and symbol cells take focus but cannot be edited; every row gets text so the
      // sheet reads as a table.
      UiUtil.SetCellStatLockFocus(sheet.Cells[S全長, col], "横ロープ全長");
      UiUtil.SetCellStatLockFocus(sheet.Cells[S金網幅, col], "金網幅");
      UiUtil.SetCellStatLockFocus(sheet.Cells[S張出長, col], "張り出し長");
      UiUtil.SetCellStatLockFocus(sheet.Cells[S支柱間隔, col], "支柱間隔");
      UiUtil.SetCellStatLockFocus(sheet.Cells[S網法長, col], "落石防護網法長");
      UiUtil.SetCellStatLockFocus(sheet.Cells[S横間隔, col], "横ロープ間隔");
      UiUtil.SetCellStatLockFocus(sheet.Cells[S支柱高, col], "支柱高");
      UiUtil.SetCellStatLockFocus(sheet.Cells[S吊ロープ長, col], "吊ロープ長");
      UiUtil.SetCellStatLockFocus(sheet.Cells[S吊ロープ角度, col], "吊ロープと支柱の角度");

      col = S記号;
      sheet.ColumnHeader.Columns[col].Width = 50;
      sheet.ColumnHeader.Cells[0, col].Value = "記号";
      sheet.Columns[col].CellType = new TextCellType();
      sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.Center;
      UiUtil.SetCellStatLockFocus(sheet.Cells[S全長, col], "L");
      UiUtil.SetCellStatLockFocus(sheet.Cells[S金網幅, col], "Li");
      UiUtil.SetCellStatLockFocus(sheet.Cells[S張出長, col], "d");
      UiUtil.SetCellStatLockFocus(sheet.Cells[S支柱間隔, col], "l");
      UiUtil.SetCellStatLockFocus(sheet.Cells[S網法長, col], "L1");
      UiUtil.SetCellStatLockFocus(sheet.Cells[S横間隔, col], "h");
      UiUtil.SetCellStatLockFocus(sheet.Cells[S支柱高, col], "lp");
      UiUtil.SetCellStatLockFocus(sheet.Cells[S吊ロープ長, col], "lR");
      UiUtil.SetCellStatLockFocus(sheet.Cells[S吊ロープ角度, col], "βp");

      col = S単位;
      sheet.ColumnHeader.Columns[col].Width = 50;
      sheet.ColumnHeader.Cells[0, col].Value = "単位";
      sheet.Columns[col].CellType = new TextCellType();
      sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.Center;
      UiUtil.SetCellStatLockFocus(sheet.Cells[S全長, col], "m");
      UiUtil.SetCellStatLockFocus(sheet.Cells[S金網幅, col], "m");
      UiUtil.SetCellStatLockFocus(sheet.Cells[S張出長, col], "m");
      UiUtil.SetCellStatLockFocus(sheet.Cells[S支柱間隔, col], "m");
      UiUtil.SetCellStatLockFocus(sheet.Cells[S網法長, col], "m");
      UiUtil.SetCellStatLockFocus(sheet.Cells[S横間隔, col], "m");
      UiUtil.SetCellStatLockFocus(sheet.Cells[S支柱高, col], "m");
      UiUtil.SetCellStatLockFocus(sheet.Cells[S吊ロープ長, col], "m");
      UiUtil.SetCellStatLockFocus(sheet.Cells[S吊ロープ角度, col], "°");

      col = S値;
      sheet.ColumnHeader.Columns[col].Width = 65;
      sheet.ColumnHeader.Cells[0, col].Value = "値";
      // A numeric cell type for the whole value column, then per-row limits from the matching
      // PmPocket parameter; after the icons below, the whole column is set to Input, and SetSize
      // later locks the S全長 cell.
      sheet.Columns[col].CellType = new NumberCellType();
      // S金網幅 gets no range here, while its value is still written and read through PmPocket.Li.
      UiUtil.SetCellRange(sheet.Cells[S全長, col], PmPocket.L);
      UiUtil.SetCellRange(sheet.Cells[S張出長, col], PmPocket.d);
      UiUtil.SetCellRange(sheet.Cells[S支柱間隔, col], PmPocket.l);
      UiUtil.SetCellRange(sheet.Cells[S網法長, col], PmPocket.L1);
      UiUtil.SetCellRange(sheet.Cells[S横間隔, col], PmPocket.h);
      UiUtil.SetCellRange(sheet.Cells[S支柱高, col], PmPocket.lp);
      UiUtil.SetCellRange(sheet.Cells[S吊ロープ長, col], PmPocket.lR);
      UiUtil.SetCellRange(sheet.Cells[S吊ロープ角度, col], PmPocket.Betap);

      // ボタン
      col = S操作;
      sheet.ColumnHeader.Columns[col].Width = 23;
      sheet.ColumnHeader.Cells[0, col].Value = "";
      // The whole column has button type, but only three cells get an icon and their own
      // ButtonCellType from m_btnS.
      sheet.Columns[col].CellType = new ButtonCellType();
      sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.Center;
      // The icon sets the action: Help opens help全長, List opens the post-height list and Detail
      // opens the rope-angle dialog.
      UiUtil.SetCellIcon(sheet.Cells[S全長, col], m_btnS[S全長], EsupportIcon.Help);
      UiUtil.SetCellIcon(sheet.Cells[S支柱高, col], m_btnS[S支柱高], EsupportIcon.List);
      UiUtil.SetCellIcon(sheet.Cells[S吊ロープ角度, col], m_btnS[S吊ロープ角度], EsupportIcon.Detail);

      //入力
      UiUtil.SetCellStat(sheet.Columns[S値], EcellStat.Input);
    }

    private ButtonCellType[] m_btnP;

    /// <summary>
    /// 部材画面のヘッダの作成
    /// </summary>
    private void MakePartsHeader(SheetView sheet)
    {
      int col = P部材1;
      sheet.ColumnHeader.Columns[col].Width = 95;
      sheet.ColumnHeader.Cells[0, col].Value = "部位";
      // The 部位 header spans both label columns; the wire rope label spans three rows and the post
      // label spans two columns, so only one visible cell holds each group name.
      sheet.ColumnHeader.Cells[0, col].ColumnSpan = 2;
      sheet.Columns[col].CellType = new TextCellType();

      sheet.Cells[P金網, col].Value = "金網";
      sheet.Cells[P金網, col + 1].Value = "素線径";

      sheet.Cells[Pワイヤ横, col].Value = "ワイヤロープ";
      sheet.Cells[Pワイヤ横, col].RowSpan = 3;
      sheet.Cells[Pワイヤ横, col + 1].Value = "横ロープ";
      sheet.Cells[Pワイヤ吊, col + 1].Value = "吊ロープ";
      sheet.Cells[Pワイヤ補助, col + 1].Value = "補助ロープ";

      sheet.Cells[P支柱, col].Value = "支柱";
      sheet.Cells[P支柱, col].ColumnSpan = 2;

      col = P部材2;
      sheet.ColumnHeader.Columns[col].Width = 82;
      sheet.Columns[col].CellType = new TextCellType();

      col = P規格;
      sheet.ColumnHeader.Cells[0, col].Value = "規格";
      sheet.ColumnHeader.Columns[col].Width = 165;
      sheet.Columns[col].CellType = new TextCellType();

      col = P操作;
      sheet.ColumnHeader.Columns[col].Width = 23;
      sheet.ColumnHeader.Cells[0, col].Value = "";
      sheet.Columns[col].CellType = new ButtonCellType();
      // Every part row gets a List icon backed by its own m_btnP entry; clicks go to
      // fpSpreadParts_ButtonClicked.
      UiUtil.SetCellIcon(sheet.Cells[P金網, col], m_btnP[P金網], EsupportIcon.List);
      UiUtil.SetCellIcon(sheet.Cells[Pワイヤ横, col], m_btnP[Pワイヤ横], EsupportIcon.List);
      UiUtil.SetCellIcon(sheet.Cells[Pワイヤ吊, col], m_btnP[Pワイヤ吊], EsupportIcon.List);
      UiUtil.SetCellIcon(sheet.Cells[Pワイヤ補助, col], m_btnP[Pワイヤ補助], EsupportIcon.List);
      UiUtil.SetCellIcon(sheet.Cells[P支柱, col], m_btnP[P支柱], EsupportIcon.List);

      //編集不可はフォーカス推しのみに切り替え
      UiUtil.SetCellStat(sheet.Columns[P部材1], EcellStat.LockFocus);
      // The label columns take focus only, and each specification cell is Selectonly, so values
      // change only through the pickers.
      UiUtil.SetCellStat(sheet.Columns[P部材2], EcellStat.LockFocus);
      UiUtil.SetCellStat(sheet.Cells[P金網, P規格], EcellStat.Selectonly);
      UiUtil.SetCellStat(sheet.Cells[Pワイヤ横, P規格], EcellStat.Selectonly);
      UiUtil.SetCellStat(sheet.Cells[Pワイヤ吊, P規格], EcellStat.Selectonly);
      UiUtil.SetCellStat(sheet.Cells[Pワイヤ補助, P規格], EcellStat.Selectonly);
      UiUtil.SetCellStat(sheet.Cells[P支柱, P規格], EcellStat.Selectonly);
    }

    /// <summary>
    /// 金網及び重量計算 画面のヘッダー作成
    /// </summary>
    /// <param name="sheet"></param>
    private void MakeWNHeader(SheetView sheet)
    {
      int col = W単位重量;
      sheet.ColumnHeader.Columns[col].Width = 70;
      sheet.ColumnHeader.Cells[0, col].Value = "単位重量";
      col = W数量;
      sheet.ColumnHeader.Columns[col].Width = 70;
      sheet.ColumnHeader.Cells[0, col].Value = "数量";
      sheet.ColumnHeader.Cells[0, col].ColumnSpan = 2;
      col = W単位;
      sheet.ColumnHeader.Columns[col].Width = 30;
      sheet.ColumnHeader.Columns[col].CellType = new TextCellType();
      sheet.ColumnHeader.Columns[col].HorizontalAlignment = CellHorizontalAlignment.Center;
      col = W重量;
      sheet.ColumnHeader.Columns[col].Width = 70;
      sheet.ColumnHeader.Cells[0, col].Value = "重量(kN)";

      // The unit, quantity and weight columns are locked on every row, since SetWN fills them only
      // from the model and the catalogs.
      for (int r = 0; r <= W行数 - 1; r++) {
        sheet.Cells[r, W単位重量].Locked = true;
        sheet.Cells[r, W数量].Locked = true;
        sheet.Cells[r, W重量].Locked = true;
      }

      int row = W金網;
      UiUtil.SetCellRange(sheet.Cells[row, W単位重量], PmWiremesh.UnitWeight);
      UiUtil.SetCellRange(sheet.Cells[row, W数量], PmPocket.WiremeshNumber);
      // The mesh quantity is in m2 and the ropes in m; these texts stay for the life of the page.
      sheet.Cells[row, W単位].Value = "m2";
      UiUtil.SetCellRange(sheet.Cells[row, W重量], PmPocket.Weight);

      row = Wワイヤ横;
      UiUtil.SetCellRange(sheet.Cells[row, W単位重量], PmWirerope.UnitWeight);
      UiUtil.SetCellRange(sheet.Cells[row, W数量], PmPocket.WireropeHNumber);
      sheet.Cells[row, W単位].Value = "m";
      UiUtil.SetCellRange(sheet.Cells[row, W重量], PmPocket.Weight);

      row = Wワイヤ吊;
      UiUtil.SetCellRange(sheet.Cells[row, W単位重量], PmWirerope.UnitWeight);
      UiUtil.SetCellRange(sheet.Cells[row, W数量], PmPocket.WireropeVNumber);
      sheet.Cells[row, W単位].Value = "m";
      UiUtil.SetCellRange(sheet.Cells[row, W重量], PmPocket.Weight);

      row = Wワイヤ補助;
      UiUtil.SetCellRange(sheet.Cells[row, W単位重量], PmWirerope.UnitWeight);
      UiUtil.SetCellRange(sheet.Cells[row, W数量], PmPocket.WireropeSubNumber);
      sheet.Cells[row, W単位].Value = "m";
      UiUtil.SetCellRange(sheet.Cells[row, W重量], PmPocket.Weight);
    }
    #endregion

    private void help全長()
    {
      // Builds a one-page help document in a temporary folder under AppData and shows it in a web
      // view; the dialog is modal, so the folder is still in scope while the page is open.
      using (var folder = new TempDir(EtempLocate.AppData)) {
        var doc = new Document(@"work", folder.Path);
        Page page = doc["index"];
        page.AddH(4, "ワイヤロープ全長");
        page.P = "ワイヤロープ全長は左右の張り出し長を含みます。";

        // The page must be saved before the web view loads index.html from the work subfolder.
        doc.Save();
        using (var form = new FmWebview()) {
          form.Width = 400;
          form.Height = 250;
          // Builds a file URI from the temporary path; the folder and file names must match those
          // given to Document above.
          form.SetUri(new Uri(Path.Combine(folder.Path, @"work", @"index.html")));
          form.ShowDialog();
        }
      }
    }

    #region コンポーネントデザイナで生成されたコード

    protected override void Dispose(bool disposing)
    {
      // Standard designer dispose: owned components are released only when disposing is true.
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      var resources = new System.ComponentModel.ComponentResourceManager(typeof(PgPocketSpec));
      fpSpreadSize = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
      fpSpreadSize_Sheet1 = fpSpreadSize.GetSheet(0);
      fpSpreadParts = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource2"));
      fpSpreadParts_Sheet1 = fpSpreadParts.GetSheet(0);
      labelTitle = new System.Windows.Forms.Label();
      labelSize = new System.Windows.Forms.Label();
      labelParts = new System.Windows.Forms.Label();
      labelWN = new System.Windows.Forms.Label();
      fpSpreadWN = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource3"));
      fpSpreadWN_Sheet1 = fpSpreadWN.GetSheet(0);
      checkBoxHrope = new System.Windows.Forms.CheckBox();
      checkBoxWN = new System.Windows.Forms.CheckBox();
      textBoxWN = new System.Windows.Forms.TextBox();
      pictureBoxHelp = new System.Windows.Forms.PictureBox();
      labelWNspec = new System.Windows.Forms.Label();
      labelWNunit = new System.Windows.Forms.Label();
      pictureBoxFront = new System.Windows.Forms.PictureBox();
      groupBox1 = new System.Windows.Forms.GroupBox();
      radioFront = new System.Windows.Forms.RadioButton();
      radioCross = new System.Windows.Forms.RadioButton();
      label1 = new System.Windows.Forms.Label();
      lbStd = new System.Windows.Forms.Label();
      btnStd = new System.Windows.Forms.Button();
      lbStd2 = new System.Windows.Forms.Label();
      buttonGeneralValue = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)fpSpreadSize).BeginInit();
      ((System.ComponentModel.ISupportInitialize)fpSpreadParts).BeginInit();
      ((System.ComponentModel.ISupportInitialize)fpSpreadWN).BeginInit();
      ((System.ComponentModel.ISupportInitialize)pictureBoxHelp).BeginInit();
      ((System.ComponentModel.ISupportInitialize)pictureBoxFront).BeginInit();
      groupBox1.SuspendLayout();
      SuspendLayout();
      // 
      // fpSpreadSize
      // 
      fpSpreadSize.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
      fpSpreadSize.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
      fpSpreadSize.Location = new System.Drawing.Point(16, 58);
      fpSpreadSize.Name = "fpSpreadSize";
      fpSpreadSize.Size = new System.Drawing.Size(367, 211);
      fpSpreadSize.TabIndex = 0;
      fpSpreadSize.ClipboardPasting += fpSpreadSize_ClipboardPasting;
      fpSpreadSize.ClipboardPasted += fpSpreadSize_ClipboardPasted;
      fpSpreadSize.Change += fpSpreadSize_Change;
      fpSpreadSize.ButtonClicked += fpSpreadSize_ButtonClicked;
      fpSpreadSize.Enter += fpSpreadSize_Enter;
      fpSpreadSize.KeyDown += fpSpreadSize_KeyDown;
      fpSpreadSize.Leave += fpSpreadSize_Leave;
      // 
      // fpSpreadParts
      // 
      fpSpreadParts.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
      fpSpreadParts.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
      fpSpreadParts.Location = new System.Drawing.Point(16, 361);
      fpSpreadParts.Name = "fpSpreadParts";
      fpSpreadParts.Size = new System.Drawing.Size(367, 127);
      fpSpreadParts.TabIndex = 1;
      fpSpreadParts.ClipboardPasting += fpSpreadParts_ClipboardPasting;
      fpSpreadParts.ButtonClicked += fpSpreadParts_ButtonClicked;
      fpSpreadParts.Enter += fpSpreadParts_Enter;
      fpSpreadParts.Leave += fpSpreadParts_Leave;
      // 
      // labelTitle
      // 
      labelTitle.AutoSize = true;
      labelTitle.Font = new System.Drawing.Font("メイリオ", 12.75F);
      labelTitle.ForeColor = System.Drawing.Color.Blue;
      labelTitle.Location = new System.Drawing.Point(0, 3);
      labelTitle.Name = "labelTitle";
      labelTitle.Size = new System.Drawing.Size(114, 25);
      labelTitle.TabIndex = 2;
      labelTitle.Text = "施設諸元入力";
      // 
      // labelSize
      // 
      labelSize.AutoSize = true;
      labelSize.Font = new System.Drawing.Font("メイリオ", 11.25F);
      labelSize.Location = new System.Drawing.Point(8, 32);
      labelSize.Name = "labelSize";
      labelSize.Size = new System.Drawing.Size(40, 23);
      labelSize.TabIndex = 5;
      labelSize.Text = "寸法";
      // 
      // labelParts
      // 
      labelParts.AutoSize = true;
      labelParts.Font = new System.Drawing.Font("メイリオ", 11.25F);
      labelParts.Location = new System.Drawing.Point(8, 335);
      labelParts.Name = "labelParts";
      labelParts.Size = new System.Drawing.Size(40, 23);
      labelParts.TabIndex = 6;
      labelParts.Text = "部材";
      // 
      // labelWN
      // 
      labelWN.AutoSize = true;
      labelWN.Font = new System.Drawing.Font("メイリオ", 9.75F);
      labelWN.Location = new System.Drawing.Point(531, 338);
      labelWN.Name = "labelWN";
      labelWN.Size = new System.Drawing.Size(186, 20);
      labelWN.TabIndex = 7;
      labelWN.Text = "縦ロープ1スパン当たりの自重";
      // 
      // fpSpreadWN
      // 
      fpSpreadWN.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
      fpSpreadWN.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
      fpSpreadWN.Location = new System.Drawing.Point(389, 361);
      fpSpreadWN.Name = "fpSpreadWN";
      fpSpreadWN.Size = new System.Drawing.Size(242, 106);
      fpSpreadWN.TabIndex = 8;
      fpSpreadWN.ClipboardPasting += fpSpreadWN_ClipboardPasting;
      fpSpreadWN.Enter += fpSpreadWN_Enter;
      fpSpreadWN.Leave += fpSpreadWN_Leave;
      // 
      // checkBoxHrope
      // 
      checkBoxHrope.AutoSize = true;
      checkBoxHrope.Font = new System.Drawing.Font("メイリオ", 9F);
      checkBoxHrope.Location = new System.Drawing.Point(643, 445);
      checkBoxHrope.Name = "checkBoxHrope";
      checkBoxHrope.Size = new System.Drawing.Size(135, 22);
      checkBoxHrope.TabIndex = 9;
      checkBoxHrope.Text = "横補強ロープを考慮";
      checkBoxHrope.UseVisualStyleBackColor = true;
      checkBoxHrope.CheckedChanged += checkBoxHrope_CheckedChanged;
      // 
      // checkBoxWN
      // 
      checkBoxWN.AutoSize = true;
      checkBoxWN.Font = new System.Drawing.Font("メイリオ", 9F);
      checkBoxWN.Location = new System.Drawing.Point(395, 477);
      checkBoxWN.Name = "checkBoxWN";
      checkBoxWN.Size = new System.Drawing.Size(108, 22);
      checkBoxWN.TabIndex = 10;
      checkBoxWN.Text = "WNを直接指定";
      checkBoxWN.UseVisualStyleBackColor = true;
      checkBoxWN.CheckedChanged += checkBoxWN_CheckedChanged;
      // 
      // textBoxWN
      // 
      textBoxWN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      textBoxWN.ImeMode = System.Windows.Forms.ImeMode.Disable;
      textBoxWN.Location = new System.Drawing.Point(509, 473);
      textBoxWN.Name = "textBoxWN";
      textBoxWN.Size = new System.Drawing.Size(64, 23);
      textBoxWN.TabIndex = 11;
      textBoxWN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      textBoxWN.TextChanged += textBoxWN_TextChanged;
      textBoxWN.Leave += textBoxWN_Leave;
      // 
      // pictureBoxHelp
      // 
      pictureBoxHelp.BackgroundImage = (System.Drawing.Image)resources.GetObject("pictureBoxHelp.BackgroundImage");
      pictureBoxHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      pictureBoxHelp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      pictureBoxHelp.Location = new System.Drawing.Point(389, 12);
      pictureBoxHelp.Name = "pictureBoxHelp";
      pictureBoxHelp.Size = new System.Drawing.Size(320, 320);
      pictureBoxHelp.TabIndex = 13;
      pictureBoxHelp.TabStop = false;
      // 
      // labelWNspec
      // 
      labelWNspec.AutoSize = true;
      labelWNspec.Font = new System.Drawing.Font("メイリオ", 9F);
      labelWNspec.Location = new System.Drawing.Point(579, 478);
      labelWNspec.Name = "labelWNspec";
      labelWNspec.Size = new System.Drawing.Size(58, 18);
      labelWNspec.TabIndex = 14;
      labelWNspec.Text = "(kN/m2)";
      // 
      // labelWNunit
      // 
      labelWNunit.AutoSize = true;
      labelWNunit.Font = new System.Drawing.Font("メイリオ", 11.25F);
      labelWNunit.Location = new System.Drawing.Point(389, 502);
      labelWNunit.Name = "labelWNunit";
      labelWNunit.Size = new System.Drawing.Size(191, 23);
      labelWNunit.TabIndex = 15;
      labelWNunit.Text = "単位面積当たりの自重 WN";
      // 
      // pictureBoxFront
      // 
      pictureBoxFront.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      pictureBoxFront.Image = (System.Drawing.Image)resources.GetObject("pictureBoxFront.Image");
      pictureBoxFront.Location = new System.Drawing.Point(389, 12);
      pictureBoxFront.Name = "pictureBoxFront";
      pictureBoxFront.Size = new System.Drawing.Size(320, 320);
      pictureBoxFront.TabIndex = 16;
      pictureBoxFront.TabStop = false;
      pictureBoxFront.Visible = false;
      // 
      // groupBox1
      // 
      groupBox1.Controls.Add(radioFront);
      groupBox1.Controls.Add(radioCross);
      groupBox1.Location = new System.Drawing.Point(721, 12);
      groupBox1.Name = "groupBox1";
      groupBox1.Size = new System.Drawing.Size(80, 75);
      groupBox1.TabIndex = 17;
      groupBox1.TabStop = false;
      groupBox1.Text = "参考図";
      // 
      // radioFront
      // 
      radioFront.AutoSize = true;
      radioFront.Location = new System.Drawing.Point(6, 47);
      radioFront.Name = "radioFront";
      radioFront.Size = new System.Drawing.Size(61, 19);
      radioFront.TabIndex = 1;
      radioFront.TabStop = true;
      radioFront.Text = "正面図";
      radioFront.UseVisualStyleBackColor = true;
      radioFront.CheckedChanged += radioFront_CheckedChanged;
      // 
      // radioCross
      // 
      radioCross.AutoSize = true;
      radioCross.Location = new System.Drawing.Point(6, 22);
      radioCross.Name = "radioCross";
      radioCross.Size = new System.Drawing.Size(61, 19);
      radioCross.TabIndex = 0;
      radioCross.TabStop = true;
      radioCross.Text = "断面図";
      radioCross.UseVisualStyleBackColor = true;
      radioCross.CheckedChanged += radioCross_CheckedChanged;
      // 
      // label1
      // 
      label1.AutoSize = true;
      label1.Font = new System.Drawing.Font("メイリオ", 11.25F);
      label1.Location = new System.Drawing.Point(389, 335);
      label1.Name = "label1";
      label1.Size = new System.Drawing.Size(130, 23);
      label1.TabIndex = 18;
      label1.Text = "防護網の自重計算";
      // 
      // lbStd
      // 
      lbStd.AutoSize = true;
      lbStd.BackColor = System.Drawing.Color.Red;
      lbStd.ForeColor = System.Drawing.Color.White;
      lbStd.Location = new System.Drawing.Point(218, 308);
      lbStd.Name = "lbStd";
      lbStd.Size = new System.Drawing.Size(153, 15);
      lbStd.TabIndex = 19;
      lbStd.Text = "注意!) 標準以外の組合せです";
      lbStd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // btnStd
      // 
      btnStd.BackColor = System.Drawing.SystemColors.Control;
      btnStd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      btnStd.Image = (System.Drawing.Image)resources.GetObject("btnStd.Image");
      btnStd.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      btnStd.Location = new System.Drawing.Point(223, 331);
      btnStd.Name = "btnStd";
      btnStd.Size = new System.Drawing.Size(160, 24);
      btnStd.TabIndex = 20;
      btnStd.Text = "標準の組合せから選択";
      btnStd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      btnStd.UseVisualStyleBackColor = false;
      btnStd.Click += btnStd_Click;
      // 
      // lbStd2
      // 
      lbStd2.AutoSize = true;
      lbStd2.BackColor = System.Drawing.Color.Red;
      lbStd2.ForeColor = System.Drawing.Color.White;
      lbStd2.Location = new System.Drawing.Point(186, 272);
      lbStd2.Name = "lbStd2";
      lbStd2.Size = new System.Drawing.Size(185, 15);
      lbStd2.TabIndex = 21;
      lbStd2.Text = "注意!) 支柱高が標準以外の高さです";
      lbStd2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // buttonGeneralValue
      // 
      buttonGeneralValue.BackColor = System.Drawing.SystemColors.Control;
      buttonGeneralValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      buttonGeneralValue.Location = new System.Drawing.Point(267, 28);
      buttonGeneralValue.Name = "buttonGeneralValue";
      buttonGeneralValue.Size = new System.Drawing.Size(116, 24);
      buttonGeneralValue.TabIndex = 22;
      buttonGeneralValue.Text = "一般値を代入...";
      buttonGeneralValue.UseVisualStyleBackColor = false;
      buttonGeneralValue.Click += buttonGeneralValue_Click;
      // 
      // PgPocketSpec
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
      ClientSize = new System.Drawing.Size(819, 545);
      Controls.Add(buttonGeneralValue);
      Controls.Add(lbStd2);
      Controls.Add(btnStd);
      Controls.Add(lbStd);
      Controls.Add(label1);
      Controls.Add(groupBox1);
      Controls.Add(pictureBoxFront);
      Controls.Add(labelWNunit);
      Controls.Add(labelWNspec);
      Controls.Add(pictureBoxHelp);
      Controls.Add(textBoxWN);
      Controls.Add(checkBoxWN);
      Controls.Add(checkBoxHrope);
      Controls.Add(fpSpreadWN);
      Controls.Add(labelWN);
      Controls.Add(labelParts);
      Controls.Add(labelSize);
      Controls.Add(labelTitle);
      Controls.Add(fpSpreadParts);
      Controls.Add(fpSpreadSize);
      Name = "PgPocketSpec";
      Text = "ポケット式施設諸元";
      Shown += PgPocketSpec_Shown;
      Resize += PgPocketSpec_Resize;
      ((System.ComponentModel.ISupportInitialize)fpSpreadSize).EndInit();
      ((System.ComponentModel.ISupportInitialize)fpSpreadParts).EndInit();
      ((System.ComponentModel.ISupportInitialize)fpSpreadWN).EndInit();
      ((System.ComponentModel.ISupportInitialize)pictureBoxHelp).EndInit();
      ((System.ComponentModel.ISupportInitialize)pictureBoxFront).EndInit();
      groupBox1.ResumeLayout(false);
      groupBox1.PerformLayout();
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion

    /// <summary>
    /// Designer-created controls; the constructor aliases the three spreads to SpreadS, SpreadP and
    /// SpreadW and reads their ActiveSheet rather than these _Sheet1 fields.
    /// </summary>
    private FpSpread fpSpreadSize;
    private SheetView fpSpreadSize_Sheet1;
    private FpSpread fpSpreadParts;
    private SheetView fpSpreadParts_Sheet1;
    private Label labelTitle;
    private Label labelSize;
    private Label labelParts;
    private Label labelWN;
    private FpSpread fpSpreadWN;
    private SheetView fpSpreadWN_Sheet1;
    private CheckBox checkBoxHrope;
    private CheckBox checkBoxWN;
    private TextBox textBoxWN;
    private PictureBox pictureBoxHelp;
    private Label labelWNspec;
    private Label labelWNunit;
    private PictureBox pictureBoxFront;
    private GroupBox groupBox1;
    private RadioButton radioFront;
    private RadioButton radioCross;
    private Label label1;
    private Label lbStd;
    private Button btnStd;
    private Label lbStd2;
    private Button buttonGeneralValue;
  }
}
