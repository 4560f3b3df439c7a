/*
 * Docked page that edits and checks anchor pull-out inputs for the project's active counter. It
 * uses three linked grids (pull-out force, bond values, resistance and judgement) and, for some
 * counter types, a stone list. The constructor targets the selected stone through SelectStone,
 * which loads m_anchors, and then builds all four sheets. A user edit runs UiToData, which copies
 * grid and control values into m_anchors, and then DataToUi, which rewrites every cell from the
 * model so derived values refresh. DataToUi raises m_flgDataToUi while it writes, so the Change
 * and CheckedChanged events its own writes raise return early instead of feeding values back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using ElroRex;
using ElroRex.CtCover;
using ElroRex.CtPocket;
using ElroRex.CtWireA;
using ElroRex.Parts;
using CalroNix.Forms;
using Symerix.App;
using Symerix.Html;
using WeifenLuo.WinFormsUI.Docking;

namespace CalroNix.Pages;

/// <summary>
/// Implements IPage as a DockContent. Its layout depends on the counter type, and all editing goes
/// through m_anchors, the anchor set of the currently targeted stone.
/// </summary>
[SupportedOSPlatform("windows")]
public class PgAnchorP : DockContent, IPage
{
    /// <summary>
    /// Column indices for the three anchor grids. Columns 0 and 1 (C部位, C土質) hold the row labels in
    /// the P, B and J sheets, and each grid's 列数 constant is its column count, used to size the
    /// sheet.
    /// </summary>
    private const int C部位 = 0;
    private const int C土質 = 1;
    /// <summary>
    /// Row of each anchor area: the Get/SetTableRow methods map EanchorArea 吊, 横 and 縦 to rows 0, 1
    /// and 2 in this order, and R行数 is the row count of all three grids. The MakeHeader methods
    /// also use R吊岩, R横岩 and R縦岩 as header row indices 0, 1 and 2.
    /// </summary>
    private const int R吊岩 = 0;
    private const int R横岩 = 1;
    private const int R縦岩 = 2;
    private const int R行数 = 3;
    /// <summary>
    /// Columns of the pull-out force sheet. P引抜力_i holds the directly entered value, and P引抜力 holds
    /// the Tv computed by the anchor model.
    /// </summary>
    private const int P作用力 = 2;
    private const int Pθ1 = 3;
    private const int Pθ2 = 4;
    private const int P引抜力_i = 5;
    private const int P引抜力 = 6;
    private const int P列数 = 7;
    /// <summary>
    /// Columns of the bond sheet. The _b columns hold the list buttons that open selection dialogs,
    /// and fpSpreadBond_ButtonClicked recognises them by the literal indices 3 and 8, which must
    /// stay equal to B周面抵抗_b and B注入材_b.
    /// </summary>
    private const int B周面抵抗 = 2;
    private const int B周面抵抗_b = 3;
    private const int B削孔径 = 4;
    private const int B安全率 = 5;
    private const int B吸着力tpa = 6;
    private const int B注入材 = 7;
    private const int B注入材_b = 8;
    private const int B吸着応力 = 9;
    private const int Bアンカ径 = 10;
    private const int B吸着力tca = 11;
    private const int B列数 = 12;
    /// <summary>
    /// Columns of the judgement sheet. Only J有効定着長 is ever set to Input and read back, by
    /// GetTableRowJ.
    /// </summary>
    private const int J吸着力 = 2;
    private const int J根入長 = 3;
    private const int J有効定着長 = 4;
    private const int J引抜力 = 5;
    private const int J引抜抵抗力 = 6;
    private const int J判定 = 7;
    private const int J列数 = 8;
    /// <summary>
    /// Columns of the stone list. MakeHeaderS and fpSpreadStone_EnterCell use the same positions as
    /// literal numbers, so these values and those literals must change together.
    /// </summary>
    private const int S行 = 0;
    private const int S岩塊ID = 1;
    private const int S岩塊番号 = 2;
    private const int S安定度 = 3;
    private const int S安定度色 = 4;
    private const int S判定 = 5;
    private const int S列数 = 6;
    /// <summary>
    /// Set at the very end of the constructor; PgAnchorP_Resize does nothing until then, so resize
    /// events raised while the controls are still being set up are ignored.
    /// </summary>
    private bool m_initFlg;
    private IContainer components;
    private Label label1;
    private Label labelHelp1;
    private CheckBox checkBox引抜検討を行う;
    private Label label3;
    private Label label2;
    private Label label4;
    private FpSpread fpSpreadPull;
    private SheetView fpSpreadPull_Sheet1;
    private FpSpread fpSpreadBond;
    private SheetView fpSpreadBond_Sheet1;
    private FpSpread fpSpreadJudge;
    private SheetView fpSpreadJudge_Sheet1;
    private Label label6;
    private Button btnBook;
    private FpSpread fpSpreadStone;
    private SheetView fpSpreadStone_Sheet1;
    private Label labelStone;
    private GroupBox gpCalcTv;
    private RadioButton rb直接入力;
    private RadioButton rb角度考慮;
    private RadioButton rb作用力;
    private PictureBox pbTv1;
    private PictureBox pbTv2;
    private Button btnHelp;
    private Button btnHelpL;
    private Panel pnlList;
    private Panel pnlSetting;
    private Label labelSetting;
    private Button btnCopy;
    private Button btnBook2;

    public Project Project { get; set; }

    public FmMain MainForm { get; set; }

    /// <summary>
    /// Active counter captured in the constructor. Its stone targeting decides which anchor set is
    /// edited, and its Type decides the layout, the embedment rows and the Word writer.
    /// </summary>
    private Counter? m_counter { get; set; }

    /// <summary>
    /// The same object as m_counter, seen through the anchor interface. It supplies the anchor set
    /// and the 作用力 values that the P and J sheets turn into Tv.
    /// </summary>
    private ElroRex.Model.IanchorBolt? m_prjAnchor { get; set; }

    /// <summary>
    /// Anchor set of the selected stone, loaded by SelectStone. It is null when no valid stone is
    /// targeted, and then dataToUi disables the whole page.
    /// </summary>
    private ModelAnchorSet? m_anchors { get; set; }

    /// <summary>
    /// Public aliases for the designer-created grids, assigned in the constructor; each matching
    /// Sheet property holds that grid's ActiveSheet.
    /// </summary>
    public FpSpread SpreadP { get; set; }

    private SheetView SheetP { get; set; }

    public FpSpread SpreadB { get; set; }

    private SheetView SheetB { get; set; }

    public FpSpread SpreadJ { get; set; }

    private SheetView SheetJ { get; set; }

    public FpSpread SpreadS { get; set; }

    private SheetView SheetS { get; set; }

    /// <summary>
    /// True only while DataToUi writes to controls. Every Change and CheckedChanged handler checks
    /// it, so the control updates DataToUi makes don't run UiToData again.
    /// </summary>
    private bool m_flgDataToUi { get; set; }

    /// <summary>
    /// One button cell type per grid row, indexed by row. They are created in the constructor
    /// before MakeHeaderB places them in the B周面抵抗_b and B注入材_b cells.
    /// </summary>
    private readonly ButtonCellType[] m_btnTpa = new ButtonCellType[3];
    private readonly ButtonCellType[] m_btnCon = new ButtonCellType[3];

    /// <summary>
    /// Order matters here. InitializeComponent must create the controls first. SelectStone must
    /// load m_anchors before MakeHeaderB decides which rows get list buttons. The button cell types
    /// must exist before MakeHeaderB uses them.
    /// </summary>
    public PgAnchorP(Project prj, FmMain frm)
    {
        InitializeComponent();
        Project = prj;
        MainForm = frm;
        m_counter = Project.ActiveCounter;
        // The cast through object throws InvalidCastException if the active counter doesn't
        // implement IanchorBolt.
        m_prjAnchor = (ElroRex.Model.IanchorBolt)(object)Project.ActiveCounter;
        // Refreshes the counter's selected stone id before SelectStone reads it; if that id isn't
        // a target, m_anchors stays null.
        m_counter.UiSelectedStoneIdUpdate();
        SelectStone(m_counter.UiSelectedStoneId);
        for (int i = 0; i < 3; i++)
        {
            m_btnTpa[i] = new ButtonCellType();
            m_btnCon[i] = new ButtonCellType();
        }

        // The three anchor grids are set up alike: three data rows and two, three or two header
        // rows, before each MakeHeader method fills in widths, titles, ranges and cell states.
        SpreadP = fpSpreadPull;
        UiUtil.InitSpread(SpreadP);
        SpreadP.AutoClipboard = true;
        SheetP = SpreadP.ActiveSheet;
        SheetP.ColumnCount = P列数;
        SheetP.RowCount = R行数;
        SheetP.ColumnHeader.RowCount = 2;
        SpreadP.VerticalScrollBarPolicy = ((ScrollBarPolicy)2);
        SpreadP.HorizontalScrollBarPolicy = ((ScrollBarPolicy)2);
        SpreadP.AutoClipboard = true;
        SheetP.SelectionPolicy = ((SelectionPolicy)1);
        MakeHeaderP(SheetP);
        SpreadB = fpSpreadBond;
        UiUtil.InitSpread(SpreadB);
        SpreadB.AutoClipboard = true;
        SheetB = SpreadB.ActiveSheet;
        SheetB.ColumnCount = B列数;
        SheetB.RowCount = R行数;
        SheetB.ColumnHeader.RowCount = 3;
        SpreadB.VerticalScrollBarPolicy = ((ScrollBarPolicy)2);
        SpreadB.HorizontalScrollBarPolicy = ((ScrollBarPolicy)2);
        SpreadB.AutoClipboard = true;
        SheetB.SelectionPolicy = ((SelectionPolicy)1);
        MakeHeaderB(SheetB);
        SpreadJ = fpSpreadJudge;
        UiUtil.InitSpread(SpreadJ);
        SpreadJ.AutoClipboard = true;
        SheetJ = SpreadJ.ActiveSheet;
        SheetJ.ColumnCount = J列数;
        SheetJ.RowCount = R行数;
        SheetJ.ColumnHeader.RowCount = 2;
        SpreadJ.VerticalScrollBarPolicy = ((ScrollBarPolicy)2);
        SpreadJ.HorizontalScrollBarPolicy = ((ScrollBarPolicy)2);
        SpreadJ.AutoClipboard = true;
        SheetJ.SelectionPolicy = ((SelectionPolicy)1);
        MakeHeaderJ(SheetJ);
        SpreadS = fpSpreadStone;
        UiUtil.InitSpread(SpreadS);
        SheetS = SpreadS.ActiveSheet;
        // Six columns match S列数. The row count follows the counter's stone id list, one row per
        // stone, and SetStoneRow later fills each row from that list by index.
        SheetS.ColumnCount = 6;
        if (m_counter != null)
        {
            SheetS.RowCount = m_counter.StoneIds.Length;
        }

        SpreadS.HorizontalScrollBarPolicy = ((ScrollBarPolicy)2);
        SpreadS.AutoClipboard = true;
        SheetS.SelectionPolicy = ((SelectionPolicy)1);
        MakeHeaderS(SheetS);
        // Layout per counter type. For 覆式落石防護網工 only the settings panel shows, with btnBook2 as
        // its Word button. For ポケット式防護網 the stone list sits right of the settings. For 掛工アンカ the
        // list comes first and the settings follow it, with their label, copy button and border.
        // With UiSpaceRight 10 and a list 225 wide, the list starts at 5 and the settings at 235.
        if (m_counter != null)
        {
            switch (m_counter.Type)
            {
                case ECounterType.覆式落石防護網工:
                    ((Control)pnlSetting).Left = 0;
                    ((Control)pnlList).Visible = false;
                    ((Control)labelSetting).Visible = false;
                    ((Control)btnCopy).Visible = false;
                    ((Control)btnBook2).Visible = true;
                    break;
                case ECounterType.ポケット式防護網:
                    ((Control)pnlSetting).Left = 0;
                    ((Control)pnlList).Visible = true;
                    ((Control)pnlList).Left = ((Control)pnlSetting).Right + AppConst.UiSpaceRight;
                    ((Control)labelSetting).Visible = false;
                    ((Control)btnCopy).Visible = false;
                    ((Control)btnBook2).Visible = false;
                    break;
                case ECounterType.掛工アンカ:
                    ((Control)pnlList).Visible = true;
                    ((Control)pnlList).Left = AppConst.UiSpaceRight / 2;
                    ((Control)pnlSetting).Left = ((Control)pnlList).Right + AppConst.UiSpaceRight / 2;
                    ((Control)labelSetting).Visible = true;
                    ((Control)btnCopy).Visible = true;
                    ((Control)btnBook2).Visible = false;
                    break;
            }
        }

        m_initFlg = true;
    }

    /// <summary>
    /// Applies the resize logic once when the page is first shown, so the list panel fits the
    /// initial client height even if no Resize event follows.
    /// </summary>
    private void PgAnchorP_Shown(object? sender, EventArgs e)
    {
        PgAnchorP_Resize(sender, e);
    }

    /// <summary>
    /// Stretches the stone list panel to the bottom of the page, and the stone grid to the panel's
    /// bottom less AppConst.UiSpaceBottom. With the designer sizes, a client height of 548 and
    /// pnlList.Top 31 give a panel of 517, and with SpreadS.Top 34 the grid gets 483 minus
    /// UiSpaceBottom.
    /// </summary>
    private void PgAnchorP_Resize(object? sender, EventArgs e)
    {
        if (!m_initFlg)
        {
            return;
        }

        // A client width of zero, as when the window is minimized, skips the layout so the panel
        // heights keep their last values.
        if (((Control)this).ClientSize.Width <= 0)
        {
            return;
        }

        ((Control)pnlList).Height = ((Control)this).ClientSize.Height - ((Control)pnlList).Top;
        ((Control)SpreadS).Height = ((Control)pnlList).Height - ((Control)SpreadS).Top - AppConst.UiSpaceBottom;
    }

    /// <summary>
    /// Draws a light gray one-pixel border round the settings panel, only for 掛工アンカ, where that
    /// panel sits beside the stone list. Width and height less one keep the right and bottom edges
    /// inside the panel.
    /// </summary>
    private void pnlSetting_Paint(object sender, PaintEventArgs e)
    {
        if (m_counter == null)
        {
            return;
        }

        if (m_counter.Type != ECounterType.掛工アンカ)
        {
            return;
        }

        e.Graphics.DrawRectangle(Pens.LightGray, 0, 0, ((Control)pnlSetting).Width - 1, ((Control)pnlSetting).Height - 1);
    }

    /// <summary>
    /// Each grid shows the simple focus frame only while it has focus. The matching Leave handlers
    /// put back the None renderer, so only the focused grid shows it.
    /// </summary>
    private void fpSpreadPull_Enter(object sender, EventArgs e)
    {
        SpreadP.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
    }

    private void fpSpreadPull_Leave(object sender, EventArgs e)
    {
        SpreadP.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
    }

    private void fpSpreadBond_Enter(object sender, EventArgs e)
    {
        SpreadB.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
    }

    private void fpSpreadBond_Leave(object sender, EventArgs e)
    {
        SpreadB.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
    }

    private void fpSpreadJudge_Enter(object sender, EventArgs e)
    {
        SpreadJ.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
    }

    private void fpSpreadJudge_Leave(object sender, EventArgs e)
    {
        SpreadJ.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
    }

    private void fpSpreadStone_Enter(object sender, EventArgs e)
    {
        SpreadS.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
    }

    private void fpSpreadStone_Leave(object sender, EventArgs e)
    {
        SpreadS.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
    }

    /// <summary>
    /// The pull and stone sheets mark ClipboardPasting as handled; the bond and judgement sheets
    /// register no pasting handler.
    /// </summary>
    private void fpSpreadPull_ClipboardPasting(object sender, ClipboardPastingEventArgs e)
    {
        e.Handled = true;
    }

    private void fpSpreadStone_ClipboardPasting(object sender, ClipboardPastingEventArgs e)
    {
        e.Handled = true;
    }

    /// <summary>
    /// An edit runs a full round trip. UiToData stores all controls into m_anchors, and then
    /// DataToUi rebuilds every cell, so computed columns, enabled states and the Word button follow
    /// the change. The flag check stops the loop that DataToUi's own writes would otherwise start.
    /// </summary>
    private void checkBox引抜検討を行う_CheckedChanged(object? sender, EventArgs e)
    {
        if (m_flgDataToUi)
        {
            return;
        }
        UiToData();
        DataToUi();
    }

    private void fpSpreadPull_Change(object? sender, ChangeEventArgs e)
    {
        if (m_flgDataToUi)
        {
            return;
        }
        UiToData();
        DataToUi();
    }

    /// <summary>
    /// Runs the round trip only when UiUtil.DeleteKeyDown returns true for this key event; unlike
    /// the Change handlers, this path doesn't check m_flgDataToUi.
    /// </summary>
    private void fpSpreadPull_KeyDown(object? sender, KeyEventArgs e)
    {
        if (!UiUtil.DeleteKeyDown(sender, e))
        {
            return;
        }
        UiToData();
        DataToUi();
    }

    /// <summary>
    /// Runs the round trip only when UiUtil.PasteDouble returns true for the paste into this sheet.
    /// </summary>
    private void fpSpreadPull_ClipboardPasted(object? sender, ClipboardPastedEventArgs e)
    {
        if (!UiUtil.PasteDouble(sender))
        {
            return;
        }
        UiToData();
        DataToUi();
    }

    private void fpSpreadBond_Change(object? sender, ChangeEventArgs e)
    {
        if (m_flgDataToUi)
        {
            return;
        }
        UiToData();
        DataToUi();
    }

    private void fpSpreadBond_KeyDown(object? sender, KeyEventArgs e)
    {
        if (!UiUtil.DeleteKeyDown(sender, e))
        {
            return;
        }
        UiToData();
        DataToUi();
    }

    /// <summary>
    /// A paste into the bond sheet always triggers the round trip, with no result to check first.
    /// </summary>
    private void fpSpreadBond_ClipboardPasted(object? sender, ClipboardPastedEventArgs e)
    {
        UiToData();
        DataToUi();
    }

    private void fpSpreadJudge_Change(object? sender, ChangeEventArgs e)
    {
        if (m_flgDataToUi)
        {
            return;
        }
        UiToData();
        DataToUi();
    }

    private void fpSpreadJudge_KeyDown(object? sender, KeyEventArgs e)
    {
        if (!UiUtil.DeleteKeyDown(sender, e))
        {
            return;
        }
        UiToData();
        DataToUi();
    }

    private void fpSpreadJudge_ClipboardPasted(object? sender, ClipboardPastedEventArgs e)
    {
        UiToData();
        DataToUi();
    }

    /// <summary>
    /// Switching the method raises CheckedChanged on both the old and the new radio button. Each
    /// event runs the round trip, and GetTCond stores whichever button is checked at that moment.
    /// </summary>
    private void rb作用力_CheckedChanged(object? sender, EventArgs e)
    {
        if (m_flgDataToUi)

        {
            return;
        }
        UiToData();
        DataToUi();
    }

    private void rb角度考慮_CheckedChanged(object? sender, EventArgs e)
    {
        if (m_flgDataToUi)

        {
            return;
        }
        UiToData();
        DataToUi();
    }

    private void rb直接入力_CheckedChanged(object? sender, EventArgs e)
    {
        if (m_flgDataToUi)

        {
            return;
        }
        UiToData();
        DataToUi();
    }

    /// <summary>
    /// Handles the list buttons of the bond sheet. Column 3 (B周面抵抗_b) opens FmTaupa in selection
    /// mode and stores the chosen τpa on that row's anchor. Column 8 (B注入材_b) opens FmConcrete
    /// preloaded with the row's current design strength and stores the new one. Rows 0, 1 and 2 map
    /// to 吊岩盤, 横岩盤 and 縦岩盤. Each path calls dataToUi directly, not the flagged wrapper, and then
    /// refreshes the grid.
    /// </summary>
    private void fpSpreadBond_ButtonClicked(object sender, EditorNotifyEventArgs e)
    {
        switch (e.Column)
        {
            case 3:
                {
                    using FmTaupa fmTaupa = new FmTaupa();
                    fmTaupa.Project = Project;
                    fmTaupa.Mode = EfmMode.選択;
                    // Cancel leaves the anchor unchanged and skips the refresh.
                    if (fmTaupa.ShowDialog() != DialogResult.OK)
                    {
                        break;
                    }

                    switch (e.Row)
                    {
                        case 0:
                            m_anchors[EanchorAreaDetail.吊岩盤].τpa = fmTaupa.SelectedTaupa;
                            break;
                        case 1:
                            m_anchors[EanchorAreaDetail.横岩盤].τpa = fmTaupa.SelectedTaupa;
                            break;
                        case 2:
                            m_anchors[EanchorAreaDetail.縦岩盤].τpa = fmTaupa.SelectedTaupa;
                            break;
                    }
                    dataToUi();
                    SpreadB.Refresh();
                    break;
                }
            case 8:
                {
                    using FmConcrete fmConcrete = new FmConcrete();
                    fmConcrete.Project = Project;
                    fmConcrete.Mode = EfmMode.選択;
                    // Starts at 吊岩盤, so a row outside 0 to 2 still indexes an existing anchor.
                    EanchorAreaDetail eanchorAreaDetail = EanchorAreaDetail.吊岩盤;
                    switch (e.Row)
                    {
                        case 0:
                            eanchorAreaDetail = EanchorAreaDetail.吊岩盤;
                            break;
                        case 1:
                            eanchorAreaDetail = EanchorAreaDetail.横岩盤;
                            break;
                        case 2:
                            eanchorAreaDetail = EanchorAreaDetail.縦岩盤;
                            break;
                    }

                    fmConcrete.SelectedBasisStrength = m_anchors[eanchorAreaDetail].ConcreteBasisStrength;
                    if (fmConcrete.ShowDialog() == DialogResult.OK)
                    {
                        m_anchors[eanchorAreaDetail].ConcreteBasisStrength = fmConcrete.SelectedBasisStrength;
                        dataToUi();
                        SpreadB.Refresh();
                    }
                    break;
                }
        }
    }

    /// <summary>
    /// Builds the anchor pull-out Word report for the counter and opens it. For counters other than
    /// ModelCover, the project must have stones and the selected stone must be a target; that stone
    /// becomes the target before writing. ModelCover writes without a stone selection.
    /// </summary>
    private void buttonWord_Click(object sender, EventArgs e)
    {
        if (m_counter == null)
        {
            return;
        }

        if (!(m_counter is ModelCover))
        {
            if (Project.Stones.Count <= 0)
            {
                return;
            }

            if (!m_counter.StoneIds.IsTaget(m_counter.UiSelectedStoneId))
            {
                return;
            }

            m_counter.SetTargetStone(m_counter.UiSelectedStoneId);
        }
        try
        {
            // Gets a docx path in the main form's temp folder from TempDir.NotLockedFilePath, with
            // the given base name.
            string text = MainForm.TempDir.NotLockedFilePath("アンカー引抜検討", "docx");
            using (BraleLio.Docx docx = new BraleLio.Docx(text, WordBase.ElroRexSectionProp().Build()))
            {
                // The writer class follows the counter type. ポケット式防護網 also writes the target stone
                // section before the pull-out check.
                if (m_counter.Type == ECounterType.ポケット式防護網)
                {
                    WordPocket wordPocket = new WordPocket(docx, (ModelPocket)m_counter);
                    wordPocket.対象岩塊記載();
                    wordPocket.〇1アンカーの引抜検討();
                }
                else if (m_counter.Type == ECounterType.覆式落石防護網工)
                {
                    WordCover wordCover = new WordCover(docx, (ModelCover)m_counter);
                    wordCover.〇1アンカーの引抜検討();
                }
                else if (m_counter.Type == ECounterType.掛工アンカ)
                {
                    WordWireA wordWireA = new WordWireA(docx, (ModelWireA)m_counter);
                    wordWireA.〇1アンカーの引抜検討();
                }
            }
            // Runs after the using block has disposed the docx, so the document is closed before
            // it is opened for display.
            UiUtil.Show(text);
        }
        catch (Exception ex)
        {
            // Any failure while writing or opening is shown as a warning box instead of
            // propagating out of the click handler.
            MessageBox.Show(ex.Message, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    /// <summary>
    /// The settings-panel Word button, shown only for 覆式落石防護網工, shares the stone-list button's
    /// handler.
    /// </summary>
    private void btnBook2_Click(object sender, EventArgs e)
    {
        buttonWord_Click(sender, e);
    }

    /// <summary>
    /// Same guarded round trip as the other option handlers.
    /// </summary>
    private void radioButtonTyou_CheckedChanged(object? sender, EventArgs e)
    {
        if (m_flgDataToUi)
        {
            return;
        }
        UiToData();
        DataToUi();
    }

    private void radioButtonHadan_CheckedChanged(object? sender, EventArgs e)
    {
        if (m_flgDataToUi)
        {
            return;
        }
        UiToData();
        DataToUi();
    }

    /// <summary>
    /// Selecting a stone row reads the stone id from column 1, which may be hidden. It targets that
    /// stone and loads its anchors, and stores the id as the counter's selected id only if
    /// SelectStone succeeds. If SelectStone fails, m_anchors is null and DataToUi disables the
    /// page. The loop then repaints the row-number column so only the selected stone's row has the
    /// selected color; comparing ids rather than row indices keeps this right after sorting.
    /// </summary>
    private void fpSpreadStone_EnterCell(object? sender, EnterCellEventArgs e)
    {
        if (Project == null)
        {
            return;
        }
        // The cast unboxes the int that SetStoneRow stored in this cell.
        int num = (int)SheetS.Cells[e.Row, 1].Value;
        if (SelectStone(num))
        {
            m_counter.UiSelectedStoneId = num;
        }
        DataToUi();
        for (int i = 0; i < SheetS.Rows.Count; i++)
        {
            int num2 = (int)SheetS.Cells[i, 1].Value;
            SheetS.Cells[i, 0].BackColor = ((num2 != m_counter.UiSelectedStoneId) ? AppConst.ColorCellBackSelectable : AppConst.ColorCellBackSelect);
        }
    }

    /// <summary>
    /// Writes a small HTML help page into a RAM temp folder and shows it in a 400 by 400 webview.
    /// ShowDialog blocks, so the folder, disposed at the end of the method, still exists while the
    /// page is viewed.
    /// </summary>
    private void btnHelp_Click(object sender, EventArgs e)
    {
        using TempDir tempDir = new TempDir(EtempLocate.Ram);
        Document document = new Document("work", tempDir.Path);
        Page page = document["index"];
        page.AddH(4, "アンカーボルト 引抜検討");
        page.AddH(5, "落石対策便覧(平成29年12月) P.168 岩盤用アンカーボルトより");
        page.P = "アンカーは極力せん断力で抵抗するようにするのがよい。";
        page.P = "もし引張力の作用が考えられる場合には、引抜力に対する安全性も照査する。";
        document.Save();
        using FmWebview fmWebview = new FmWebview();
        fmWebview.SetUri(new Uri(System.IO.Path.Combine(tempDir.Path, "work", "index.html")));
        ((Control)fmWebview).Width = 400;
        ((Control)fmWebview).Height = 400;
        fmWebview.ShowDialog();
    }

    /// <summary>
    /// Same pattern as btnHelp_Click, with an SVG from the application resource folder added to the
    /// page and a taller window.
    /// </summary>
    private void btnHelpL_Click(object sender, EventArgs e)
    {
        using TempDir tempDir = new TempDir(EtempLocate.Ram);
        Document document = new Document("work", tempDir.Path);
        Page page = document["index"];
        page.AddH(4, "地山有効定着長");
        page.P = "地山有効定着長はアンカーの根入長を最長とし、施工時の誤差など余裕を考慮して設定してください。";
        string srcFile = System.IO.Path.Combine(AppConst.AppResourceDir, "定着長.svg");
        page.AddImage(srcFile, "");
        document.Save();
        using FmWebview fmWebview = new FmWebview();
        fmWebview.SetUri(new Uri(System.IO.Path.Combine(tempDir.Path, "work", "index.html")));
        ((Control)fmWebview).Width = 400;
        ((Control)fmWebview).Height = 450;
        fmWebview.ShowDialog();
    }

    /// <summary>
    /// Makes stoneId the counter's target, loads its anchor set into m_anchors and returns true.
    /// With no counter or anchor interface, it sets m_anchors to null and returns false. With an id
    /// the counter doesn't list as a target, it also clears the counter's target.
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
        m_counter.SetTargetStone(stoneId);
        m_anchors = m_prjAnchor.GetAnchors();
        return true;
    }

    /// <summary>
    /// Copies the target stone's anchor settings to the other stones after the user confirms. The
    /// button is visible only for 掛工アンカ, and the guard also requires a target stone; the
    /// confirmation text says the effective anchorage length is not copied.
    /// </summary>
    private void btnCopy_Click(object sender, EventArgs e)
    {
        if (m_counter == null || m_counter.Type != ECounterType.掛工アンカ || m_counter.TargetStone == null)
        {
            return;
        }
        var name = m_counter.TargetStone.StoneNo;
        var ret = MessageBox.Show("本岩塊(" + name + ")の設定を他岩塊へ反映します。\n※地山有効定着長を除きます。", "確認", MessageBoxButtons.OKCancel);
        if (ret != DialogResult.OK)
        {
            return;
        }
        (m_counter as ModelWireA).CopyAnchorPullSetting(m_counter.TargetStone.Id);
        DataToUi();
    }

    /// <summary>
    /// Public refresh entry. It raises m_flgDataToUi around dataToUi so the control writes inside
    /// don't trigger UiToData through the change handlers.
    /// </summary>
    public void DataToUi()
    {
        m_flgDataToUi = true;
        dataToUi();
        m_flgDataToUi = false;
    }

    /// <summary>
    /// Rewrites the page from the model in this order: the stone list, the method radio buttons,
    /// the three grids, and then the check box and enabled states. With no anchor set, it disables
    /// the page, hides the guide label and writes nothing else.
    /// </summary>
    private void dataToUi()
    {
        if (m_counter == null)
        {
            return;
        }
        if (m_anchors == null)
        {
            ((Control)this).Enabled = false;
            ((Control)labelHelp1).Visible = false;
            return;
        }
        SetStoneSheet();
        SetTCond();
        SetTableP(SheetP);
        SetTableB(SheetB);
        SetTableJ(SheetJ);
        // When called through DataToUi, setting Checked here raises CheckedChanged, which returns
        // early because the flag is set.
        checkBox引抜検討を行う.Checked = m_anchors.Flg引抜検討行う;
        // With the check off, the grids, the method group, the Word button and the length help are
        // disabled. With it on, ControlBook decides the Word button instead of enabling it
        // outright. In both cases the guide label follows the user setting FlgGuideString.
        if (m_anchors.Flg引抜検討行う)
        {
            ((Control)SpreadP).Enabled = true;
            ((Control)SpreadB).Enabled = true;
            ((Control)SpreadJ).Enabled = true;
            ((Control)gpCalcTv).Enabled = true;
            ((Control)btnHelpL).Enabled = true;
            ControlBook();
        }
        else
        {
            ((Control)SpreadP).Enabled = false;
            ((Control)SpreadB).Enabled = false;
            ((Control)SpreadJ).Enabled = false;
            ((Control)gpCalcTv).Enabled = false;
            ((Control)btnBook).Enabled = false;
            ((Control)btnHelpL).Enabled = false;
        }
        ((Control)labelHelp1).Visible = MainForm.Setting.FlgGuideString;
    }

    /// <summary>
    /// Copies controls into m_anchors: the method radio first, then the three grids, then the check
    /// box. The grid readers read only while the stored Flg引抜検討行う is true, and it is updated last.
    /// So turning the check on doesn't read the disabled grids in that pass, while turning it off
    /// still saves their values.
    /// </summary>
    public void UiToData()
    {
        if (m_anchors != null)
        {
            GetTCond();
            GetTableP(SheetP);
            GetTableB(SheetB);
            GetTableJ(SheetJ);
            m_anchors.Flg引抜検討行う = checkBox引抜検討を行う.Checked;
        }
    }

    /// <summary>
    /// Shows the stored method on the radio buttons and pictures: pbTv1 for 作用力 and 直接入力, pbTv2 for
    /// 角度を考慮. Both pictures share one location, so only one is visible at a time.
    /// </summary>
    private void SetTCond()
    {
        switch (m_anchors.Enum引抜力算出方法)
        {
            case EanchorCalcTv.作用力:
                rb作用力.Checked = true;
                ((Control)pbTv1).Visible = true;
                ((Control)pbTv2).Visible = false;
                break;
            case EanchorCalcTv.角度を考慮:
                rb角度考慮.Checked = true;
                ((Control)pbTv1).Visible = false;
                ((Control)pbTv2).Visible = true;
                break;
            case EanchorCalcTv.直接入力:
                rb直接入力.Checked = true;
                ((Control)pbTv1).Visible = true;
                ((Control)pbTv2).Visible = false;
                break;
        }
    }

    /// <summary>
    /// Stores the first checked method, in the order 作用力, 角度を考慮, 直接入力. If no button is checked, the
    /// stored method is kept.
    /// </summary>
    private void GetTCond()
    {
        if (rb作用力.Checked)
        {
            m_anchors.Enum引抜力算出方法 = EanchorCalcTv.作用力;
        }
        else if (rb角度考慮.Checked)
        {
            m_anchors.Enum引抜力算出方法 = EanchorCalcTv.角度を考慮;
        }
        else if (rb直接入力.Checked)
        {
            m_anchors.Enum引抜力算出方法 = EanchorCalcTv.直接入力;
        }
    }

    /// <summary>
    /// Enables the Word button only when the counter reports that a stone or area calculation book
    /// is possible for the selected stone. It then labels the button with that stone's number if
    /// the id is a target, or with '---' when the button is disabled.
    /// </summary>
    public void ControlBook()
    {
        if (m_counter == null)
        {
            ((Control)btnBook).Enabled = false;
            return;
        }
        ECalcbook eCalcbook = m_counter.IsCalcbookAble(m_counter.UiSelectedStoneId);
        ((Control)btnBook).Enabled = eCalcbook == ECalcbook.可_岩塊の計算書 || eCalcbook == ECalcbook.可_領域の計算書;
        if (((Control)btnBook).Enabled)
        {
            if (m_counter.StoneIds.IsTaget(m_counter.UiSelectedStoneId))
            {
                string stoneNo = Project.Stones.GetById(m_counter.UiSelectedStoneId).StoneNo;
                ((Control)btnBook).Text = "      計算詳細[ " + stoneNo + " ]";
            }
            else
            {
                ((Control)btnBook).Text = "      計算詳細";
            }
        }
        else
        {
            ((Control)btnBook).Text = "      計算詳細[---]";
        }
    }

    /// <summary>
    /// Reads the pull sheet only while the stored check is on, and only rows for areas present in
    /// the set; rows of missing areas are never read.
    /// </summary>
    private void GetTableP(SheetView sheet)
    {
        if (m_anchors.Flg引抜検討行う)
        {
            if (m_anchors.IsExist(EanchorArea.吊))
            {
                GetTableRowP(sheet, EanchorArea.吊);
            }
            if (m_anchors.IsExist(EanchorArea.横))
            {
                GetTableRowP(sheet, EanchorArea.横);
            }
            if (m_anchors.IsExist(EanchorArea.縦))
            {
                GetTableRowP(sheet, EanchorArea.縦);
            }
        }
    }

    /// <summary>
    /// Reads θ1, θ2 and the directly entered Tv for one area, each through its parameter's
    /// FromSpread conversion. The acting force and computed Tv columns are display-only and are not
    /// read back.
    /// </summary>
    private void GetTableRowP(SheetView sheet, EanchorArea area)
    {
        EanchorAreaDetail nAreaDetail = ModelAnchorSet.AnchorAreaToDetail(area);
        ModelAnchor modelAnchor = m_anchors[nAreaDetail];
        int num = -1;
        switch (area)
        {
            case EanchorArea.吊:
                num = 0;
                break;
            case EanchorArea.横:
                num = 1;
                break;
            case EanchorArea.縦:
                num = 2;
                break;
        }
        Cell cell = sheet.Cells[num, Pθ1];
        modelAnchor.Theta1 = PmAnchorBolt.Theta1.FromSpread(cell.Value);
        cell = sheet.Cells[num, Pθ2];
        modelAnchor.Theta2 = PmAnchorBolt.Theta2.FromSpread(cell.Value);
        cell = sheet.Cells[num, P引抜力_i];
        modelAnchor.Tv_i = PmAnchorBolt.Tv.FromSpread(cell.Value);
    }

    private void GetTableB(SheetView sheet)
    {
        if (m_anchors.Flg引抜検討行う)
        {
            if (m_anchors.IsExist(EanchorArea.吊))
            {
                GetTableRowB(sheet, EanchorArea.吊);
            }
            if (m_anchors.IsExist(EanchorArea.横))
            {
                GetTableRowB(sheet, EanchorArea.横);
            }
            if (m_anchors.IsExist(EanchorArea.縦))
            {
                GetTableRowB(sheet, EanchorArea.縦);
            }
        }
    }

    /// <summary>
    /// Reads τpa, drill diameter D and safety factor Fsa for one area. The computed bond columns
    /// are not read back, and neither is the design strength, which changes only through its
    /// dialog.
    /// </summary>
    private void GetTableRowB(SheetView sheet, EanchorArea area)
    {
        ModelAnchor modelAnchor = m_anchors[ModelAnchorSet.AnchorAreaToDetail(area)];
        int num = -1;
        switch (area)
        {
            case EanchorArea.吊:
                num = 0;
                break;
            case EanchorArea.横:
                num = 1;
                break;
            case EanchorArea.縦:
                num = 2;
                break;
        }
        Cell cell = sheet.Cells[num, B周面抵抗];
        modelAnchor.τpa = PmTaupa.Value.FromSpread(cell.Value);
        cell = sheet.Cells[num, B削孔径];
        modelAnchor.D = PmAnchorBolt.D.FromSpread(cell.Value);
        cell = sheet.Cells[num, B安全率];
        modelAnchor.Fsa = PmAnchorBolt.Fsa.FromSpread(cell.Value);
    }

    private void GetTableJ(SheetView sheet)
    {
        if (m_anchors.Flg引抜検討行う)
        {
            if (m_anchors.IsExist(EanchorArea.吊))
            {
                GetTableRowJ(sheet, EanchorArea.吊);
            }
            if (m_anchors.IsExist(EanchorArea.横))
            {
                GetTableRowJ(sheet, EanchorArea.横);
            }
            if (m_anchors.IsExist(EanchorArea.縦))
            {
                GetTableRowJ(sheet, EanchorArea.縦);
            }
        }
    }

    /// <summary>
    /// Only the effective anchorage length L is user input in the judgement sheet.
    /// </summary>
    private void GetTableRowJ(SheetView sheet, EanchorArea area)
    {
        ModelAnchor modelAnchor = m_anchors[ModelAnchorSet.AnchorAreaToDetail(area)];
        int num = -1;
        switch (area)
        {
            case EanchorArea.吊:
                num = 0;
                break;
            case EanchorArea.横:
                num = 1;
                break;
            case EanchorArea.縦:
                num = 2;
                break;
        }
        Cell cell = sheet.Cells[num, J有効定着長];
        modelAnchor.L = PmAnchorBolt.L.FromSpread(cell.Value);
    }

    /// <summary>
    /// Column states follow the method. 作用力 shows the acting force locked and the other inputs
    /// unused. 角度を考慮 also opens θ1 and θ2 for input. 直接入力 opens only the entered Tv. The computed
    /// Tv is LockFocus whenever the check is on, and every column is unused when it is off. Row
    /// values are then written for the areas present, and last the rows absent from the pattern are
    /// marked.
    /// </summary>
    private void SetTableP(SheetView sheet)
    {
        if (m_anchors.Flg引抜検討行う)
        {
            switch (m_anchors.Enum引抜力算出方法)
            {
                case EanchorCalcTv.作用力:
                    UiUtil.SetCellStat(sheet.Columns[P作用力], EcellStat.LockFocus);
                    UiUtil.SetCellStat(sheet.Columns[Pθ1], EcellStat.Disuse);
                    UiUtil.SetCellStat(sheet.Columns[Pθ2], EcellStat.Disuse);
                    UiUtil.SetCellStat(sheet.Columns[P引抜力_i], EcellStat.Disuse);
                    break;
                case EanchorCalcTv.角度を考慮:
                    UiUtil.SetCellStat(sheet.Columns[P作用力], EcellStat.LockFocus);
                    UiUtil.SetCellStat(sheet.Columns[Pθ1], EcellStat.Input);
                    UiUtil.SetCellStat(sheet.Columns[Pθ2], EcellStat.Input);
                    UiUtil.SetCellStat(sheet.Columns[P引抜力_i], EcellStat.Disuse);
                    break;
                case EanchorCalcTv.直接入力:
                    UiUtil.SetCellStat(sheet.Columns[P作用力], EcellStat.Disuse);
                    UiUtil.SetCellStat(sheet.Columns[Pθ1], EcellStat.Disuse);
                    UiUtil.SetCellStat(sheet.Columns[Pθ2], EcellStat.Disuse);
                    UiUtil.SetCellStat(sheet.Columns[P引抜力_i], EcellStat.Input);
                    break;
            }
            UiUtil.SetCellStat(sheet.Columns[P引抜力], EcellStat.LockFocus);
        }
        else
        {
            UiUtil.SetCellStat(sheet.Columns[P作用力], EcellStat.Disuse);
            UiUtil.SetCellStat(sheet.Columns[Pθ1], EcellStat.Disuse);
            UiUtil.SetCellStat(sheet.Columns[Pθ2], EcellStat.Disuse);
            UiUtil.SetCellStat(sheet.Columns[P引抜力_i], EcellStat.Disuse);
            UiUtil.SetCellStat(sheet.Columns[P引抜力], EcellStat.Disuse);
        }
        if (m_anchors.IsExist(EanchorArea.吊))
        {
            SetTableRowP(sheet, EanchorArea.吊);
        }
        if (m_anchors.IsExist(EanchorArea.横))
        {
            SetTableRowP(sheet, EanchorArea.横);
        }
        if (m_anchors.IsExist(EanchorArea.縦))
        {
            SetTableRowP(sheet, EanchorArea.縦);
        }
        // Patterns with missing areas: 吊横 has no 縦 row (2), 縦横 has no 吊 row (0), and 横 keeps only
        // row 1. Other patterns leave all three rows as set above.
        switch (m_anchors.Pattern)
        {
            case EanchorPattern.吊横:
                UiUtil.SetCellStat(sheet.Rows[2], EcellStat.Disuse);
                sheet.Rows[2].BackColor = AppConst.ColorCellBackOutrange;
                break;
            case EanchorPattern.縦横:
                UiUtil.SetCellStat(sheet.Rows[0], EcellStat.Disuse);
                sheet.Rows[0].BackColor = AppConst.ColorCellBackOutrange;
                break;
            case EanchorPattern.横:
                UiUtil.SetCellStat(sheet.Rows[0], EcellStat.Disuse);
                sheet.Rows[0].BackColor = AppConst.ColorCellBackOutrange;
                UiUtil.SetCellStat(sheet.Rows[2], EcellStat.Disuse);
                sheet.Rows[2].BackColor = AppConst.ColorCellBackOutrange;
                break;
        }
    }

    /// <summary>
    /// Fills one row of the pull sheet. The acting force comes from m_prjAnchor for the area, and
    /// the displayed Tv is the anchor's Tv computed from that force, so both change whenever the
    /// model's inputs change.
    /// </summary>
    private void SetTableRowP(SheetView sheet, EanchorArea area)
    {
        if (m_anchors == null)
        {
            return;
        }
        EanchorAreaDetail nAreaDetail = ModelAnchorSet.AnchorAreaToDetail(area);
        ModelAnchor modelAnchor = m_anchors[nAreaDetail];
        int num = -1;
        switch (area)
        {
            case EanchorArea.吊:
                num = 0;
                break;
            case EanchorArea.横:
                num = 1;
                break;
            case EanchorArea.縦:
                num = 2;
                break;
        }
        double num2 = m_prjAnchor.作用力(ModelAnchorSet.AnchorAreaToDetail(area));
        sheet.Cells[num, P作用力].Value = PmAnchorBolt.Tv.ToSpread(num2);
        sheet.Cells[num, Pθ1].Value = PmAnchorBolt.Theta1.ToSpread(modelAnchor.Theta1);
        sheet.Cells[num, Pθ2].Value = PmAnchorBolt.Theta2.ToSpread(modelAnchor.Theta2);
        sheet.Cells[num, P引抜力_i].Value = PmAnchorBolt.Tv.ToSpread(modelAnchor.Tv_i);
        sheet.Cells[num, P引抜力].Value = PmAnchorBolt.アンカ荷重.ToSpread(modelAnchor.Tv(num2));
    }

    /// <summary>
    /// Sets the three input columns to Input before the rows are written, then resets the column
    /// states by the check box. Off marks every column except the design-strength text unused. On
    /// opens τpa and the concrete button for input and locks the computed columns. The pattern rule
    /// of SetTableP then marks absent rows.
    /// </summary>
    private void SetTableB(SheetView sheet)
    {
        UiUtil.SetCellStat(sheet.Columns[B周面抵抗], EcellStat.Input);
        UiUtil.SetCellStat(sheet.Columns[B削孔径], EcellStat.Input);
        UiUtil.SetCellStat(sheet.Columns[B安全率], EcellStat.Input);
        if (m_anchors.IsExist(EanchorArea.吊))
        {
            SetTableRowB(sheet, EanchorArea.吊);
        }
        if (m_anchors.IsExist(EanchorArea.横))
        {
            SetTableRowB(sheet, EanchorArea.横);
        }
        if (m_anchors.IsExist(EanchorArea.縦))
        {
            SetTableRowB(sheet, EanchorArea.縦);
        }
        if (!m_anchors.Flg引抜検討行う)
        {
            UiUtil.SetCellStat(sheet.Columns[B周面抵抗], EcellStat.Disuse);
            UiUtil.SetCellStat(sheet.Columns[B削孔径], EcellStat.Disuse);
            UiUtil.SetCellStat(sheet.Columns[B安全率], EcellStat.Disuse);
            UiUtil.SetCellStat(sheet.Columns[B吸着力tpa], EcellStat.Disuse);
            UiUtil.SetCellStat(sheet.Columns[B注入材_b], EcellStat.Disuse);
            UiUtil.SetCellStat(sheet.Columns[B吸着応力], EcellStat.Disuse);
            UiUtil.SetCellStat(sheet.Columns[Bアンカ径], EcellStat.Disuse);
            UiUtil.SetCellStat(sheet.Columns[B吸着力tca], EcellStat.Disuse);
        }
        else
        {
            UiUtil.SetCellStat(sheet.Columns[B周面抵抗], EcellStat.Input);
            UiUtil.SetCellStat(sheet.Columns[B吸着力tpa], EcellStat.LockFocus);
            UiUtil.SetCellStat(sheet.Columns[B注入材_b], EcellStat.Input);
            UiUtil.SetCellStat(sheet.Columns[B吸着応力], EcellStat.LockFocus);
            UiUtil.SetCellStat(sheet.Columns[Bアンカ径], EcellStat.LockFocus);
            UiUtil.SetCellStat(sheet.Columns[B吸着力tca], EcellStat.LockFocus);
        }
        switch (m_anchors.Pattern)
        {
            case EanchorPattern.吊横:
                UiUtil.SetCellStat(sheet.Rows[2], EcellStat.Disuse);
                sheet.Rows[2].BackColor = AppConst.ColorCellBackOutrange;
                break;
            case EanchorPattern.縦横:
                UiUtil.SetCellStat(sheet.Rows[0], EcellStat.Disuse);
                sheet.Rows[0].BackColor = AppConst.ColorCellBackOutrange;
                break;
            case EanchorPattern.横:
                UiUtil.SetCellStat(sheet.Rows[0], EcellStat.Disuse);
                sheet.Rows[0].BackColor = AppConst.ColorCellBackOutrange;
                UiUtil.SetCellStat(sheet.Rows[2], EcellStat.Disuse);
                sheet.Rows[2].BackColor = AppConst.ColorCellBackOutrange;
                break;
        }
    }

    /// <summary>
    /// Writes one bond row: the inputs, the rock-side allowable bond tpa, the design strength as
    /// text, τca, anchor diameter d, and the grout-side tca. The smaller of tpa and tca is colored
    /// dark green and the other dark gray, matching label6. For example, tpa 12 and tca 15 color
    /// tpa green.
    /// </summary>
    private void SetTableRowB(SheetView sheet, EanchorArea area)
    {
        if (m_anchors == null)
        {
            return;
        }

        EanchorAreaDetail anchorAreaDetail = ModelAnchorSet.AnchorAreaToDetail(area);
        ModelAnchor modelAnchor = m_anchors[anchorAreaDetail];
        int curRow = -1;
        switch (area)
        {
            case EanchorArea.吊:
                curRow = R吊岩;
                break;
            case EanchorArea.横:
                curRow = R横岩;
                break;
            case EanchorArea.縦:
                curRow = R縦岩;
                break;
        }
        sheet.Cells[curRow, B周面抵抗].Value = PmTaupa.Value.ToSpread(modelAnchor.τpa);
        sheet.Cells[curRow, B削孔径].Value = PmAnchorBolt.D.ToSpread(modelAnchor.D);
        sheet.Cells[curRow, B安全率].Value = PmAnchorBolt.Fsa.ToSpread(modelAnchor.Fsa);
        double tpa = modelAnchor.tpa;
        sheet.Cells[curRow, B吸着力tpa].Value = PmAnchorBolt.ta.ToSpread(tpa);
        var concreteBasisStrength = modelAnchor.ConcreteBasisStrength;
        SheetB.Cells[curRow, B注入材].Value = PmConcrete.BasisStrength.ToTextSpc(concreteBasisStrength);
        sheet.Cells[curRow, B吸着応力].Value = PmAnchorBolt.τca.ToSpread(modelAnchor.τca);
        sheet.Cells[curRow, Bアンカ径].Value = PmAnchor.Diameter.ToSpread(modelAnchor.d);
        double tca = modelAnchor.tca;
        sheet.Cells[curRow, B吸着力tca].Value = PmAnchorBolt.ta.ToSpread(modelAnchor.tca);
        // If either value is null, both stay black. Equal values fall to the else branch and color
        // tca green.
        if (Symerix.VmD.IsNull(tpa)||Symerix.VmD.IsNull(tca))
        {
            sheet.Cells[curRow, B吸着力tpa].ForeColor = Color.Black;
            sheet.Cells[curRow, B吸着力tca].ForeColor = Color.Black;
        }
        else if (tpa < tca)
        {
            sheet.Cells[curRow, B吸着力tpa].ForeColor = Color.DarkGreen;
            sheet.Cells[curRow, B吸着力tca].ForeColor = Color.DarkGray;
        }
        else
        {
            sheet.Cells[curRow, B吸着力tpa].ForeColor = Color.DarkGray;
            sheet.Cells[curRow, B吸着力tca].ForeColor = Color.DarkGreen;
        }
    }

    /// <summary>
    /// Same structure as SetTableP: column states by the check box, row values for the areas
    /// present, the embedment lengths from Set根入長, and then absent rows marked by pattern.
    /// </summary>
    private void SetTableJ(SheetView sheet)
    {
        if (m_anchors.Flg引抜検討行う)
        {
            UiUtil.SetCellStat(sheet.Columns[J吸着力], EcellStat.LockFocus);
            UiUtil.SetCellStat(sheet.Columns[J根入長], EcellStat.LockFocus);
            UiUtil.SetCellStat(sheet.Columns[J有効定着長], EcellStat.Input);
            UiUtil.SetCellStat(sheet.Columns[J引抜抵抗力], EcellStat.LockFocus);
            UiUtil.SetCellStat(sheet.Columns[J引抜力], EcellStat.LockFocus);
            UiUtil.SetCellStat(sheet.Columns[J判定], EcellStat.LockFocus);
        }
        else
        {
            UiUtil.SetCellStat(sheet.Columns[J吸着力], EcellStat.Disuse);
            UiUtil.SetCellStat(sheet.Columns[J根入長], EcellStat.Disuse);
            UiUtil.SetCellStat(sheet.Columns[J有効定着長], EcellStat.Disuse);
            UiUtil.SetCellStat(sheet.Columns[J引抜抵抗力], EcellStat.Disuse);
            UiUtil.SetCellStat(sheet.Columns[J引抜力], EcellStat.Disuse);
            UiUtil.SetCellStat(sheet.Columns[J判定], EcellStat.Disuse);
        }
        if (m_anchors.IsExist(EanchorArea.吊))
        {
            SetTableRowJ(sheet, EanchorArea.吊);
        }
        if (m_anchors.IsExist(EanchorArea.横))
        {
            SetTableRowJ(sheet, EanchorArea.横);
        }
        if (m_anchors.IsExist(EanchorArea.縦))
        {
            SetTableRowJ(sheet, EanchorArea.縦);
        }
        Set根入長();
        switch (m_anchors.Pattern)
        {
            case EanchorPattern.吊横:
                UiUtil.SetCellStat(sheet.Rows[2], EcellStat.Disuse);
                sheet.Rows[2].BackColor = AppConst.ColorCellBackOutrange;
                break;
            case EanchorPattern.縦横:
                UiUtil.SetCellStat(sheet.Rows[0], EcellStat.Disuse);
                sheet.Rows[0].BackColor = AppConst.ColorCellBackOutrange;
                break;
            case EanchorPattern.横:
                UiUtil.SetCellStat(sheet.Rows[0], EcellStat.Disuse);
                sheet.Rows[0].BackColor = AppConst.ColorCellBackOutrange;
                UiUtil.SetCellStat(sheet.Rows[2], EcellStat.Disuse);
                sheet.Rows[2].BackColor = AppConst.ColorCellBackOutrange;
                break;
        }
    }

    /// <summary>
    /// Fills one judgement row with ta, L, Tpa and the Tv computed from the area's acting force.
    /// The verdict cell gets the anchor's 結果_引抜検討 for that force when the check is on, and '---'
    /// otherwise.
    /// </summary>
    private void SetTableRowJ(SheetView sheet, EanchorArea area)
    {
        EanchorAreaDetail nAreaDetail = ModelAnchorSet.AnchorAreaToDetail(area);
        ModelAnchor modelAnchor = m_anchors[nAreaDetail];
        int num = -1;
        switch (area)
        {
            case EanchorArea.吊:
                num = 0;
                break;
            case EanchorArea.横:
                num = 1;
                break;
            case EanchorArea.縦:
                num = 2;
                break;
        }
        Cell cell = sheet.Cells[num, J吸着力];
        cell.Value = PmAnchorBolt.ta.ToSpread(modelAnchor.ta);
        cell = sheet.Cells[num, J有効定着長];
        cell.Value = PmAnchorBolt.L.ToSpread(modelAnchor.L);
        cell = sheet.Cells[num, J引抜抵抗力];
        cell.Value = PmAnchorBolt.Tpa.ToSpread(modelAnchor.Tpa);
        cell = sheet.Cells[num, J引抜力];
        double num2 = m_prjAnchor.作用力(ModelAnchorSet.AnchorAreaToDetail(area));
        cell.Value = PmAnchorBolt.アンカ荷重.ToSpread(modelAnchor.Tv(num2));
        cell = sheet.Cells[num, J判定];
        if (m_anchors.Flg引抜検討行う)
        {
            UiUtil.SetCellJudge(cell, modelAnchor.結果_引抜検討(num2));
        }
        else
        {
            cell.Value = "---";
        }
    }

    /// <summary>
    /// Refreshes each stone row. SetStoneRow targets each row's stone in turn, so afterwards the
    /// target is set back to the selected stone when that id isn't null; without this, the last
    /// listed stone would stay targeted.
    /// </summary>
    private void SetStoneSheet()
    {
        if (m_counter == null)
        {
            return;
        }

        for (int i = 0; i < m_counter.StoneIds.Length; i++)
        {
            SetStoneRow(i);
        }

        if (Symerix.VmI.IsNotNull(m_counter.UiSelectedStoneId))
        {
            m_counter.SetTargetStone(m_counter.UiSelectedStoneId);
        }
    }

    /// <summary>
    /// Fills one stone row. On the first call the id cell is empty, so the id comes from StoneIds
    /// by index, is stored and locked, and the row number and selection color are set once. Later
    /// calls read the id back from the cell, so a row keeps its stone after the sheet is sorted.
    /// The stone is targeted before 結果_アンカ引抜 is read, so the judgement cell shows that stone's
    /// result. A stone missing from the project leaves the row colored out of range and
    /// unfocusable.
    /// </summary>
    private void SetStoneRow(int rowNo)
    {
        Cell cell = SheetS.Cells[rowNo, S岩塊ID];
        bool flag = false;
        int num;
        if (cell.Value == null)
        {
            num = m_counter.StoneIds[rowNo];
            cell.Value = num;
            UiUtil.SetCellStat(cell, EcellStat.Lock);
            flag = true;
        }
        else
        {
            num = (int)cell.Value;
        }
        m_counter.SetTargetStone(num);
        var stone = Project.Stones.GetById(num);
        m_counter.StoneEnergys.GetByStoneId(num);
        Row row = SheetS.Rows[rowNo];
        if (stone == null)
        {
            row.BackColor = AppConst.ColorCellBackOutrange;
            row.CanFocus = false;
            return;
        }
        row.CanFocus = true;
        if (flag)
        {
            cell = SheetS.Cells[rowNo, S行];
            cell.BackColor = ((num != m_counter.UiSelectedStoneId) ? AppConst.ColorCellBackSelectable : AppConst.ColorCellBackSelect);
            cell.Value = rowNo + 1;
            cell.Locked = true;
            cell.CanFocus = false;
        }
        cell = SheetS.Cells[rowNo, S岩塊番号];
        cell.BackColor = AppConst.ColorCellBackDecision;
        cell.Value = stone.StoneNo;
        cell = SheetS.Cells[rowNo, S安定度];
        cell.BackColor = AppConst.ColorCellBackDecision;
        // A stability of 0 shows as an empty cell. The color column indexes
        // AppConst.ColorCellBackStabilitys by the same stability value.
        cell.Value = ((stone.Stability == 0) ? null : ((object)stone.Stability));
        cell = SheetS.Cells[rowNo, S安定度色];
        cell.BackColor = AppConst.ColorCellBackStabilitys[stone.Stability];
        cell = SheetS.Cells[rowNo, S判定];
        UiUtil.SetCellJudge(cell, m_prjAnchor.結果_アンカ引抜());
    }

    /// <summary>
    /// Shows the embedment length of the rock anchor whose name the area's anchor holds. The 横 row
    /// always gets one, the 吊 row only for ポケット式防護網, and the 縦 row only for 覆式落石防護網工. A name not
    /// found in Project.AnchorRock leaves the cell empty.
    /// </summary>
    private void Set根入長()
    {
        SheetView sheetView = SheetJ;
        var anchor = Project.AnchorRock.GetAtName(m_anchors[EanchorAreaDetail.横岩盤].AnchorName);
        sheetView.Cells[R横岩, J根入長].Value = ((anchor != null) ? (object)anchor.根入れ長 : null);
        switch (m_counter.Type)
        {
            case ECounterType.ポケット式防護網:
                anchor = Project.AnchorRock.GetAtName(m_anchors[EanchorAreaDetail.吊岩盤].AnchorName);
                sheetView.Cells[R吊岩, J根入長].Value = ((anchor != null) ? (object)anchor.根入れ長 : null);
                break;
            case ECounterType.覆式落石防護網工:
                anchor = Project.AnchorRock.GetAtName(m_anchors[EanchorAreaDetail.縦岩盤].AnchorName);
                sheetView.Cells[R縦岩, J根入長].Value = ((anchor != null) ? (object)anchor.根入れ長 : null);
                break;
        }
    }

    /// <summary>
    /// Shared label columns for the three anchor grids: a narrow area column and a rock-type
    /// column, both LockFocus. Each row is labelled 吊, 横 or 縦, with 岩盤用 beside it.
    /// </summary>
    private void MakeHeaderCommon(SheetView sheet)
    {
        sheet.ColumnHeader.Columns[C部位].Width = 20f;
        sheet.ColumnHeader.Columns[C土質].Width = 50f;
        UiUtil.SetCellStat(sheet.Columns[C部位], EcellStat.LockFocus);
        UiUtil.SetCellStat(sheet.Columns[C土質], EcellStat.LockFocus);
        Cell cell = sheet.Cells[R吊岩, C部位];
        cell.Value = "吊";
        cell.RowSpan = 2;
        sheet.Cells[R吊岩, C土質].Value = "岩盤用";
        Cell cell2 = sheet.Cells[R横岩, C部位];
        cell2.Value = "横";
        cell2.RowSpan = 2;
        sheet.Cells[R横岩, C土質].Value = "岩盤用";
        Cell cell3 = sheet.Cells[R縦岩, C部位];
        cell3.Value = "縦";
        cell3.RowSpan = 2;
        sheet.Cells[R縦岩, C土質].Value = "岩盤用";
    }

    /// <summary>
    /// Two header rows. Header row 0 (R吊岩) carries group titles such as アンカー角度 spanning θ1 and θ2,
    /// and header row 1 (R横岩) carries units and symbols. The corner cell spans both header rows and
    /// both label columns, and SetColumnRange ties each column to its parameter's range.
    /// </summary>
    private void MakeHeaderP(SheetView sheet)
    {
        sheet.ColumnHeader.Cells[0, 0].RowSpan = 2;
        sheet.ColumnHeader.Cells[0, 0].ColumnSpan = 2;
        MakeHeaderCommon(sheet);
        sheet.ColumnHeader.Columns[P作用力].Width = 70f;
        sheet.ColumnHeader.Cells[R吊岩, P作用力].Value = "作用力";
        sheet.ColumnHeader.Cells[R横岩, P作用力].Value = "T(kN)";
        UiUtil.SetCellStat(sheet.Columns[P作用力], EcellStat.LockFocus);
        sheet.Cells[R吊岩, P作用力].RowSpan = 2;
        sheet.Cells[R横岩, P作用力].RowSpan = 2;
        sheet.Cells[R縦岩, P作用力].RowSpan = 2;
        UiUtil.SetColumnRange(sheet.Columns[P作用力], PmAnchorBolt.アンカ荷重);
        sheet.ColumnHeader.Columns[Pθ1].Width = 55f;
        sheet.ColumnHeader.Cells[R吊岩, Pθ1].ColumnSpan = 2;
        sheet.ColumnHeader.Cells[R吊岩, Pθ1].Value = "アンカー角度";
        sheet.ColumnHeader.Cells[R横岩, Pθ1].Value = "θ1(°)";
        UiUtil.SetColumnRange(sheet.Columns[Pθ1], PmAnchorBolt.Theta1);
        sheet.ColumnHeader.Columns[Pθ2].Width = 55f;
        sheet.ColumnHeader.Cells[R横岩, Pθ2].Value = "θ2(°)";
        UiUtil.SetColumnRange(sheet.Columns[Pθ2], PmAnchorBolt.Theta2);
        sheet.ColumnHeader.Columns[P引抜力_i].Width = 70f;
        sheet.ColumnHeader.Cells[R吊岩, P引抜力_i].ColumnSpan = 2;
        sheet.ColumnHeader.Cells[R吊岩, P引抜力_i].Value = "引抜力(kN)";
        sheet.ColumnHeader.Cells[R横岩, P引抜力_i].Value = "入力";
        UiUtil.SetColumnRange(sheet.Columns[P引抜力_i], PmAnchorBolt.Tv);
        UiUtil.SetCellStat(sheet.Columns[P引抜力], EcellStat.LockFocus);
        sheet.ColumnHeader.Columns[P引抜力].Width = 70f;
        sheet.ColumnHeader.Cells[R横岩, P引抜力].Value = "Tv";
        UiUtil.SetColumnRange(sheet.Columns[P引抜力], PmAnchorBolt.Tv);
    }

    /// <summary>
    /// Two header rows as in MakeHeaderP. The 引抜力 column takes the Tpa range, and 有効定着長 is the only
    /// value column left without a state here; SetTableJ sets the final states on each refresh.
    /// </summary>
    private void MakeHeaderJ(SheetView sheet)
    {
        sheet.ColumnHeader.Cells[R吊岩, C部位].RowSpan = 2;
        sheet.ColumnHeader.Cells[R吊岩, C部位].ColumnSpan = 2;
        MakeHeaderCommon(sheet);
        sheet.ColumnHeader.Columns[J吸着力].Width = 80f;
        sheet.ColumnHeader.Cells[R吊岩, J吸着力].Value = "許容付着力";
        sheet.ColumnHeader.Cells[R横岩, J吸着力].Value = "ta(N/mm)";
        UiUtil.SetColumnRange(sheet.Columns[J吸着力], PmAnchorBolt.ta);
        UiUtil.SetCellStat(sheet.Columns[J吸着力], EcellStat.LockFocus);
        sheet.ColumnHeader.Columns[J根入長].Width = 60f;
        sheet.ColumnHeader.Cells[R吊岩, J根入長].Value = "根入長";
        sheet.ColumnHeader.Cells[R横岩, J根入長].Value = "(mm)";
        UiUtil.SetColumnRange(sheet.Columns[J根入長], PmAnchorBolt.L);
        UiUtil.SetCellStat(sheet.Columns[J根入長], EcellStat.LockFocus);
        sheet.ColumnHeader.Columns[J有効定着長].Width = 100f;
        sheet.ColumnHeader.Cells[R吊岩, J有効定着長].Value = "地山有効定着長";
        sheet.ColumnHeader.Cells[R吊岩, J有効定着長].Font = AppConst.SpreadHeaderFontSmall;
        sheet.ColumnHeader.Cells[R横岩, J有効定着長].Value = "L(mm)";
        UiUtil.SetColumnRange(sheet.Columns[J有効定着長], PmAnchorBolt.L);
        sheet.ColumnHeader.Columns[J引抜抵抗力].Width = 70f;
        sheet.ColumnHeader.Cells[R吊岩, J引抜抵抗力].Value = "引抜抵抗力";
        sheet.ColumnHeader.Cells[R吊岩, J引抜抵抗力].Font = AppConst.SpreadHeaderFontSmall;
        sheet.ColumnHeader.Cells[R横岩, J引抜抵抗力].Value = "Tpa(kN)";
        UiUtil.SetColumnRange(sheet.Columns[J引抜抵抗力], PmAnchorBolt.Tpa);
        UiUtil.SetCellStat(sheet.Columns[J引抜抵抗力], EcellStat.LockFocus);
        sheet.ColumnHeader.Columns[J引抜力].Width = 70f;
        sheet.ColumnHeader.Cells[R吊岩, J引抜力].Value = "引抜力";
        sheet.ColumnHeader.Cells[R吊岩, J引抜力].Font = AppConst.SpreadHeaderFontSmall;
        sheet.ColumnHeader.Cells[R横岩, J引抜力].Value = "Tv(kN)";
        UiUtil.SetColumnRange(sheet.Columns[J引抜力], PmAnchorBolt.Tpa);
        sheet.ColumnHeader.Columns[J判定].Width = 40f;
        sheet.ColumnHeader.Cells[R吊岩, J判定].RowSpan = 2;
        sheet.ColumnHeader.Cells[R吊岩, J判定].Value = "判定";
        sheet.Columns[J判定].HorizontalAlignment = CellHorizontalAlignment.Center;
        UiUtil.SetCellStat(sheet.Columns[J判定], EcellStat.LockFocus);
    }

    /// <summary>
    /// Three header rows: group title, name, and symbol with units. List buttons go only into rows
    /// whose area exists in m_anchors at construction, and with m_anchors null no buttons are
    /// placed. The design strength column is Selectonly, so it changes only through the concrete
    /// dialog.
    /// </summary>
    private void MakeHeaderB(SheetView sheet)
    {
        sheet.ColumnHeader.Cells[R吊岩, C部位].RowSpan = 3;
        sheet.ColumnHeader.Cells[R吊岩, C部位].ColumnSpan = 2;
        MakeHeaderCommon(sheet);
        sheet.ColumnHeader.Columns[B周面抵抗].Width = 75f;
        sheet.ColumnHeader.Cells[R吊岩, B周面抵抗].ColumnSpan = 5;
        sheet.ColumnHeader.Cells[R吊岩, B周面抵抗].Value = "地盤と注入材";
        sheet.ColumnHeader.Cells[R横岩, B周面抵抗].ColumnSpan = 2;
        sheet.ColumnHeader.Cells[R横岩, B周面抵抗].Value = "極限周面摩擦抵抗";
        sheet.ColumnHeader.Cells[R横岩, B周面抵抗].Font = AppConst.SpreadHeaderFontVerySmall;
        sheet.ColumnHeader.Cells[R縦岩, B周面抵抗].ColumnSpan = 2;
        sheet.ColumnHeader.Cells[R縦岩, B周面抵抗].Value = "τpa(N/mm2)";
        sheet.ColumnHeader.Cells[R縦岩, B周面抵抗].Font = AppConst.SpreadHeaderFontSmall;
        sheet.ColumnHeader.Columns[B周面抵抗_b].Width = 23f;
        UiUtil.SetColumnRange(sheet.Columns[B周面抵抗], PmTaupa.Value);
        sheet.ColumnHeader.Columns[B削孔径].Width = 45f;
        sheet.ColumnHeader.Cells[R横岩, B削孔径].Value = "削孔径";
        sheet.ColumnHeader.Cells[R横岩, B削孔径].Font = AppConst.SpreadHeaderFontSmall;
        sheet.ColumnHeader.Cells[R縦岩, B削孔径].Value = "D(mm)";
        sheet.ColumnHeader.Cells[R縦岩, B削孔径].Font = AppConst.SpreadHeaderFontSmall;
        UiUtil.SetColumnRange(sheet.Columns[B削孔径], PmAnchorBolt.D);
        sheet.ColumnHeader.Columns[B安全率].Width = 45f;
        sheet.ColumnHeader.Cells[R横岩, B安全率].Value = "安全率";
        sheet.ColumnHeader.Cells[R横岩, B安全率].Font = AppConst.SpreadHeaderFontSmall;
        sheet.ColumnHeader.Cells[R縦岩, B安全率].Value = "Fsa";
        UiUtil.SetColumnRange(sheet.Columns[B安全率], PmAnchorBolt.Fsa);
        sheet.ColumnHeader.Columns[B吸着力tpa].Width = 70f;
        sheet.ColumnHeader.Cells[R横岩, B吸着力tpa].Value = "許容付着力";
        sheet.ColumnHeader.Cells[R横岩, B吸着力tpa].Font = AppConst.SpreadHeaderFontSmall;
        sheet.ColumnHeader.Cells[R縦岩, B吸着力tpa].Value = "tpa(N/mm)";
        sheet.ColumnHeader.Cells[R縦岩, B吸着力tpa].Font = AppConst.SpreadHeaderFontSmall;
        UiUtil.SetColumnRange(sheet.Columns[B吸着力tpa], PmAnchorBolt.ta);
        UiUtil.SetCellStat(sheet.Columns[B吸着力tpa], EcellStat.LockFocus);
        sheet.ColumnHeader.Columns[B注入材].Width = 57f;
        sheet.Columns[B注入材].HorizontalAlignment = CellHorizontalAlignment.Center;
        sheet.ColumnHeader.Cells[R吊岩, B注入材].Value = "注入材とアンカー";
        sheet.ColumnHeader.Cells[R吊岩, B注入材].ColumnSpan = 6;
        sheet.ColumnHeader.Cells[R横岩, B注入材].Value = "設計基準強度";
        sheet.ColumnHeader.Cells[R横岩, B注入材].Font = AppConst.SpreadHeaderFontSmall;
        sheet.ColumnHeader.Cells[R横岩, B注入材].ColumnSpan = 2;
        sheet.ColumnHeader.Cells[R縦岩, B注入材].Value = "(N/mm2)";
        sheet.ColumnHeader.Cells[R縦岩, B注入材].Font = AppConst.SpreadHeaderFontSmall;
        sheet.ColumnHeader.Cells[R縦岩, B注入材].ColumnSpan = 2;
        sheet.ColumnHeader.Columns[B注入材_b].Width = 23f;
        sheet.ColumnHeader.Columns[B吸着応力].Width = 80f;
        sheet.ColumnHeader.Cells[R横岩, B吸着応力].Value = "許容付着応力";
        sheet.ColumnHeader.Cells[R横岩, B吸着応力].Font = AppConst.SpreadHeaderFontSmall;
        sheet.ColumnHeader.Cells[R縦岩, B吸着応力].Value = "τca(N/mm2)";
        sheet.ColumnHeader.Cells[R縦岩, B吸着応力].Font = AppConst.SpreadHeaderFontSmall;
        UiUtil.SetColumnRange(sheet.Columns[B吸着応力], PmAnchorBolt.τca);
        UiUtil.SetCellStat(sheet.Columns[B吸着応力], EcellStat.LockFocus);
        sheet.ColumnHeader.Columns[Bアンカ径].Width = 70f;
        sheet.ColumnHeader.Cells[R横岩, Bアンカ径].Value = "アンカー径";
        sheet.ColumnHeader.Cells[R横岩, Bアンカ径].Font = AppConst.SpreadHeaderFontSmall;
        sheet.ColumnHeader.Cells[R縦岩, Bアンカ径].Value = "d(mm)";
        UiUtil.SetColumnRange(sheet.Columns[Bアンカ径], PmAnchor.Diameter);
        UiUtil.SetCellStat(sheet.Columns[Bアンカ径], EcellStat.LockFocus);
        sheet.ColumnHeader.Columns[B吸着力tca].Width = 70f;
        sheet.ColumnHeader.Cells[R横岩, B吸着力tca].Value = "許容付着力";
        sheet.ColumnHeader.Cells[R横岩, B吸着力tca].Font = AppConst.SpreadHeaderFontSmall;
        sheet.ColumnHeader.Cells[R縦岩, B吸着力tca].Value = "tca(N/mm)";
        sheet.ColumnHeader.Cells[R縦岩, B吸着力tca].Font = AppConst.SpreadHeaderFontSmall;
        UiUtil.SetColumnRange(sheet.Columns[B吸着力tca], PmAnchorBolt.ta);
        UiUtil.SetCellStat(sheet.Columns[B吸着力tca], EcellStat.LockFocus);
        if (m_anchors != null)

        {
            // continue skips the button cells for an absent area; break only leaves the inner
            // switch.
            for (int i = 0; i < 3; i++)
            {
                switch (i)
                {
                    case 0:
                        if (!m_anchors.IsExist(EanchorArea.吊))
                        {
                            continue;
                        }
                        break;
                    case 1:
                        if (!m_anchors.IsExist(EanchorArea.横))
                        {
                            continue;
                        }
                        break;
                    case 2:
                        if (!m_anchors.IsExist(EanchorArea.縦))
                        {
                            continue;
                        }
                        break;
                }
                // Each row gets its own button cell type from the arrays built in the constructor.
                UiUtil.SetCellIcon(sheet.Cells[i, B周面抵抗_b], m_btnTpa[i], EsupportIcon.List);
                UiUtil.SetCellIcon(sheet.Cells[i, B注入材_b], m_btnCon[i], EsupportIcon.List);
            }
        }
        UiUtil.SetCellStat(sheet.Columns[B周面抵抗], EcellStat.Input);
        UiUtil.SetCellStat(sheet.Columns[B周面抵抗_b], EcellStat.Input);
        UiUtil.SetCellStat(sheet.Columns[B注入材_b], EcellStat.Input);
        UiUtil.SetCellStat(sheet.Columns[B注入材], EcellStat.Selectonly);
    }

    /// <summary>
    /// Stone list columns: row number (minimum 1, sortable), stone id, stone number (sortable),
    /// stability limited to PmStone.Stability Min to Max with a header spanning color column 4, and
    /// the locked, filterable judgement.
    /// </summary>
    private void MakeHeaderS(SheetView sheet)
    {
        sheet.ColumnHeader.Rows.Count = 2;
        int num = 0;
        sheet.ColumnHeader.Columns[num].Width = 35f;
        sheet.ColumnHeader.Cells[0, num].Value = "行";
        sheet.ColumnHeader.Cells[0, num].RowSpan = 2;
        sheet.ColumnHeader.Cells[0, num].Font = AppConst.SpreadHeaderFontSmall;
        sheet.Columns[num].CellType = new NumberCellType
        {
            MinimumValue = 1.0,
            DecimalPlaces = 0
        };
        sheet.Columns[num].AllowAutoSort = true;
        num = 1;
        sheet.ColumnHeader.Columns[num].Width = 35f;
        sheet.ColumnHeader.Columns[num].Visible = true;
        sheet.ColumnHeader.Cells[0, num].Value = "岩塊ID";
        sheet.ColumnHeader.Cells[0, num].RowSpan = 2;
        sheet.Columns[num].CellType = new NumberCellType
        {
            MinimumValue = 0.0,
            DecimalPlaces = 0
        };
        // The id column stays in the sheet even when hidden, because EnterCell and SetStoneRow
        // read stone ids from it.
        sheet.Columns[num].Visible = AppConst.FlgDebug;
        num = 2;
        sheet.ColumnHeader.Columns[num].Width = AppConst.StoneNoColumnWidth;
        sheet.ColumnHeader.Cells[0, num].Value = "岩塊番号";
        sheet.ColumnHeader.Cells[0, num].RowSpan = 2;
        sheet.Columns[num].CellType = new TextCellType();
        sheet.Columns[num].AllowAutoSort = true;
        num = 3;
        sheet.ColumnHeader.Columns[num].Width = 40f;
        sheet.ColumnHeader.Cells[0, num].Value = "安定度";
        sheet.ColumnHeader.Cells[0, num].Font = AppConst.SpreadHeaderFontSmall;
        sheet.ColumnHeader.Cells[0, num].RowSpan = 2;
        sheet.ColumnHeader.Cells[0, num].ColumnSpan = 2;
        sheet.Columns[num].CellType = new NumberCellType
        {
            MinimumValue = PmStone.Stability.Min,
            MaximumValue = PmStone.Stability.Max,
            DecimalPlaces = 0
        };
        sheet.Columns[num].HorizontalAlignment = CellHorizontalAlignment.Center;
        sheet.Columns[num].AllowAutoFilter = true;
        num = 4;
        sheet.ColumnHeader.Columns[num].Width = 15f;
        num = 5;
        sheet.ColumnHeader.Columns[num].Width = 42f;
        sheet.ColumnHeader.Cells[0, num].Value = "判定";
        sheet.ColumnHeader.Cells[0, num].RowSpan = 2;
        sheet.Columns[num].CellType = new TextCellType();
        sheet.Columns[num].HorizontalAlignment = CellHorizontalAlignment.Center;
        sheet.Columns[num].AllowAutoFilter = true;
        UiUtil.SetCellStat(sheet.Columns[num], EcellStat.LockFocus);
    }

    /// <summary>
    /// Releases the designer components, then lets the base DockContent dispose.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. The settings panel holds the three grids, the method group, the pictures
    /// and the buttons, and the list panel holds the stone grid and btnBook. Every event handler
    /// above is wired here.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalroNix.Pages.PgAnchorP));
        this.label1 = new System.Windows.Forms.Label();
        this.labelHelp1 = new System.Windows.Forms.Label();
        this.checkBox引抜検討を行う = new System.Windows.Forms.CheckBox();
        this.label3 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.fpSpreadPull = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
        this.fpSpreadPull_Sheet1 = ((FarPoint.Win.Spread.SheetView)(this.fpSpreadPull.GetSheet(0)));
        this.fpSpreadBond = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource2"));
        this.fpSpreadBond_Sheet1 = ((FarPoint.Win.Spread.SheetView)(this.fpSpreadBond.GetSheet(0)));
        this.fpSpreadJudge = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource3"));
        this.fpSpreadJudge_Sheet1 = ((FarPoint.Win.Spread.SheetView)(this.fpSpreadJudge.GetSheet(0)));
        this.label6 = new System.Windows.Forms.Label();
        this.btnBook = new System.Windows.Forms.Button();
        this.fpSpreadStone = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource4"));
        this.fpSpreadStone_Sheet1 = ((FarPoint.Win.Spread.SheetView)(this.fpSpreadStone.GetSheet(0)));
        this.labelStone = new System.Windows.Forms.Label();
        this.gpCalcTv = new System.Windows.Forms.GroupBox();
        this.rb直接入力 = new System.Windows.Forms.RadioButton();
        this.rb角度考慮 = new System.Windows.Forms.RadioButton();
        this.rb作用力 = new System.Windows.Forms.RadioButton();
        this.pbTv1 = new System.Windows.Forms.PictureBox();
        this.pbTv2 = new System.Windows.Forms.PictureBox();
        this.btnHelp = new System.Windows.Forms.Button();
        this.btnHelpL = new System.Windows.Forms.Button();
        this.pnlList = new System.Windows.Forms.Panel();
        this.pnlSetting = new System.Windows.Forms.Panel();
        this.btnBook2 = new System.Windows.Forms.Button();
        this.btnCopy = new System.Windows.Forms.Button();
        this.labelSetting = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.fpSpreadPull)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.fpSpreadBond)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.fpSpreadJudge)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.fpSpreadStone)).BeginInit();
        this.gpCalcTv.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbTv1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbTv2)).BeginInit();
        this.pnlList.SuspendLayout();
        this.pnlSetting.SuspendLayout();
        this.SuspendLayout();
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Font = new System.Drawing.Font("メイリオ", 12.75F);
        this.label1.ForeColor = System.Drawing.Color.Blue;
        this.label1.Location = new System.Drawing.Point(0, 3);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(148, 25);
        this.label1.TabIndex = 3;
        this.label1.Text = "アンカー引抜検討";
        // 
        // labelHelp1
        // 
        this.labelHelp1.AutoSize = true;
        this.labelHelp1.BackColor = System.Drawing.Color.Maroon;
        this.labelHelp1.Font = new System.Drawing.Font("メイリオ", 9F);
        this.labelHelp1.ForeColor = System.Drawing.Color.White;
        this.labelHelp1.Location = new System.Drawing.Point(154, 8);
        this.labelHelp1.Name = "labelHelp1";
        this.labelHelp1.Size = new System.Drawing.Size(390, 18);
        this.labelHelp1.TabIndex = 21;
        this.labelHelp1.Text = "引抜力と引抜抵抗力を比較し、抜けないことを確認します(岩盤部のみ)";
        // 
        // checkBox引抜検討を行う
        // 
        this.checkBox引抜検討を行う.AutoSize = true;
        this.checkBox引抜検討を行う.Location = new System.Drawing.Point(11, 7);
        this.checkBox引抜検討を行う.Name = "checkBox引抜検討を行う";
        this.checkBox引抜検討を行う.Size = new System.Drawing.Size(103, 19);
        this.checkBox引抜検討を行う.TabIndex = 22;
        this.checkBox引抜検討を行う.Text = "引抜検討を行う";
        this.checkBox引抜検討を行う.UseVisualStyleBackColor = true;
        this.checkBox引抜検討を行う.CheckedChanged += new System.EventHandler(this.checkBox引抜検討を行う_CheckedChanged);
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Font = new System.Drawing.Font("メイリオ", 11.25F);
        this.label3.Location = new System.Drawing.Point(3, 33);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(55, 23);
        this.label3.TabIndex = 23;
        this.label3.Text = "引抜力";
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Font = new System.Drawing.Font("メイリオ", 11.25F);
        this.label2.Location = new System.Drawing.Point(3, 183);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(85, 23);
        this.label2.TabIndex = 24;
        this.label2.Text = "許容付着力";
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.Font = new System.Drawing.Font("メイリオ", 11.25F);
        this.label4.Location = new System.Drawing.Point(3, 347);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(130, 23);
        this.label4.TabIndex = 25;
        this.label4.Text = "引抜抵抗力と判定";
        // 
        // fpSpreadPull
        // 
        this.fpSpreadPull.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
        this.fpSpreadPull.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
        this.fpSpreadPull.Location = new System.Drawing.Point(9, 59);
        this.fpSpreadPull.Name = "fpSpreadPull";
        this.fpSpreadPull.Size = new System.Drawing.Size(392, 105);
        this.fpSpreadPull.TabIndex = 26;
        this.fpSpreadPull.ClipboardPasting += new FarPoint.Win.Spread.ClipboardPastingEventHandler(this.fpSpreadPull_ClipboardPasting);
        this.fpSpreadPull.ClipboardPasted += new FarPoint.Win.Spread.ClipboardPastedEventHandler(this.fpSpreadPull_ClipboardPasted);
        this.fpSpreadPull.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpreadPull_Change);
        this.fpSpreadPull.Enter += new System.EventHandler(this.fpSpreadPull_Enter);
        this.fpSpreadPull.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpSpreadPull_KeyDown);
        this.fpSpreadPull.Leave += new System.EventHandler(this.fpSpreadPull_Leave);
        // 
        // fpSpreadBond
        // 
        this.fpSpreadBond.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
        this.fpSpreadBond.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
        this.fpSpreadBond.Location = new System.Drawing.Point(9, 209);
        this.fpSpreadBond.Name = "fpSpreadBond";
        this.fpSpreadBond.Size = new System.Drawing.Size(630, 125);
        this.fpSpreadBond.TabIndex = 27;
        this.fpSpreadBond.ClipboardPasted += new FarPoint.Win.Spread.ClipboardPastedEventHandler(this.fpSpreadBond_ClipboardPasted);
        this.fpSpreadBond.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpreadBond_Change);
        this.fpSpreadBond.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpreadBond_ButtonClicked);
        this.fpSpreadBond.Enter += new System.EventHandler(this.fpSpreadBond_Enter);
        this.fpSpreadBond.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpSpreadBond_KeyDown);
        this.fpSpreadBond.Leave += new System.EventHandler(this.fpSpreadBond_Leave);
        // 
        // fpSpreadJudge
        // 
        this.fpSpreadJudge.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
        this.fpSpreadJudge.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
        this.fpSpreadJudge.Location = new System.Drawing.Point(9, 373);
        this.fpSpreadJudge.Name = "fpSpreadJudge";
        this.fpSpreadJudge.Size = new System.Drawing.Size(492, 105);
        this.fpSpreadJudge.TabIndex = 28;
        this.fpSpreadJudge.ClipboardPasted += new FarPoint.Win.Spread.ClipboardPastedEventHandler(this.fpSpreadJudge_ClipboardPasted);
        this.fpSpreadJudge.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpreadJudge_Change);
        this.fpSpreadJudge.Enter += new System.EventHandler(this.fpSpreadJudge_Enter);
        this.fpSpreadJudge.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpSpreadJudge_KeyDown);
        this.fpSpreadJudge.Leave += new System.EventHandler(this.fpSpreadJudge_Leave);
        // 
        // label6
        // 
        this.label6.AutoSize = true;
        this.label6.ForeColor = System.Drawing.Color.Maroon;
        this.label6.Location = new System.Drawing.Point(94, 187);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(319, 15);
        this.label6.TabIndex = 31;
        this.label6.Text = "※tpa,tcaのうち,より小さい値(緑色表記)を許容吸着力として採用";
        // 
        // btnBook
        // 
        this.btnBook.BackColor = System.Drawing.SystemColors.Control;
        this.btnBook.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnBook.Image = ((System.Drawing.Image)(resources.GetObject("btnBook.Image")));
        this.btnBook.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btnBook.Location = new System.Drawing.Point(79, 3);
        this.btnBook.Name = "btnBook";
        this.btnBook.Size = new System.Drawing.Size(140, 25);
        this.btnBook.TabIndex = 32;
        this.btnBook.Text = "      計算詳細";
        this.btnBook.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btnBook.UseVisualStyleBackColor = false;
        this.btnBook.Click += new System.EventHandler(this.buttonWord_Click);
        // 
        // fpSpreadStone
        // 
        this.fpSpreadStone.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
        this.fpSpreadStone.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
        this.fpSpreadStone.Location = new System.Drawing.Point(3, 34);
        this.fpSpreadStone.Name = "fpSpreadStone";
        this.fpSpreadStone.Size = new System.Drawing.Size(216, 445);
        this.fpSpreadStone.TabIndex = 36;
        this.fpSpreadStone.ClipboardPasting += new FarPoint.Win.Spread.ClipboardPastingEventHandler(this.fpSpreadStone_ClipboardPasting);
        this.fpSpreadStone.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpSpreadStone_EnterCell);
        this.fpSpreadStone.Enter += new System.EventHandler(this.fpSpreadStone_Enter);
        this.fpSpreadStone.Leave += new System.EventHandler(this.fpSpreadStone_Leave);
        // 
        // labelStone
        // 
        this.labelStone.AutoSize = true;
        this.labelStone.Font = new System.Drawing.Font("メイリオ", 11.25F);
        this.labelStone.Location = new System.Drawing.Point(3, 4);
        this.labelStone.Name = "labelStone";
        this.labelStone.Size = new System.Drawing.Size(70, 23);
        this.labelStone.TabIndex = 37;
        this.labelStone.Text = "岩塊一覧";
        // 
        // gpCalcTv
        // 
        this.gpCalcTv.Controls.Add(this.rb直接入力);
        this.gpCalcTv.Controls.Add(this.rb角度考慮);
        this.gpCalcTv.Controls.Add(this.rb作用力);
        this.gpCalcTv.Location = new System.Drawing.Point(407, 66);
        this.gpCalcTv.Name = "gpCalcTv";
        this.gpCalcTv.Size = new System.Drawing.Size(124, 98);
        this.gpCalcTv.TabIndex = 38;
        this.gpCalcTv.TabStop = false;
        this.gpCalcTv.Text = "引抜力算出方法";
        // 
        // rb直接入力
        // 
        this.rb直接入力.AutoSize = true;
        this.rb直接入力.Location = new System.Drawing.Point(11, 72);
        this.rb直接入力.Name = "rb直接入力";
        this.rb直接入力.Size = new System.Drawing.Size(73, 19);
        this.rb直接入力.TabIndex = 2;
        this.rb直接入力.TabStop = true;
        this.rb直接入力.Text = "直接入力";
        this.rb直接入力.UseVisualStyleBackColor = true;
        this.rb直接入力.CheckedChanged += new System.EventHandler(this.rb直接入力_CheckedChanged);
        // 
        // rb角度考慮
        // 
        this.rb角度考慮.AutoSize = true;
        this.rb角度考慮.Location = new System.Drawing.Point(11, 47);
        this.rb角度考慮.Name = "rb角度考慮";
        this.rb角度考慮.Size = new System.Drawing.Size(73, 19);
        this.rb角度考慮.TabIndex = 1;
        this.rb角度考慮.TabStop = true;
        this.rb角度考慮.Text = "角度考慮";
        this.rb角度考慮.UseVisualStyleBackColor = true;
        this.rb角度考慮.CheckedChanged += new System.EventHandler(this.rb角度考慮_CheckedChanged);
        // 
        // rb作用力
        // 
        this.rb作用力.AutoSize = true;
        this.rb作用力.Location = new System.Drawing.Point(11, 22);
        this.rb作用力.Name = "rb作用力";
        this.rb作用力.Size = new System.Drawing.Size(61, 19);
        this.rb作用力.TabIndex = 0;
        this.rb作用力.TabStop = true;
        this.rb作用力.Text = "作用力";
        this.rb作用力.UseVisualStyleBackColor = true;
        this.rb作用力.CheckedChanged += new System.EventHandler(this.rb作用力_CheckedChanged);
        // 
        // pbTv1
        // 
        this.pbTv1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.pbTv1.Image = ((System.Drawing.Image)(resources.GetObject("pbTv1.Image")));
        this.pbTv1.Location = new System.Drawing.Point(537, 30);
        this.pbTv1.Name = "pbTv1";
        this.pbTv1.Size = new System.Drawing.Size(100, 152);
        this.pbTv1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.pbTv1.TabIndex = 39;
        this.pbTv1.TabStop = false;
        // 
        // pbTv2
        // 
        this.pbTv2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.pbTv2.Image = ((System.Drawing.Image)(resources.GetObject("pbTv2.Image")));
        this.pbTv2.Location = new System.Drawing.Point(537, 30);
        this.pbTv2.Name = "pbTv2";
        this.pbTv2.Size = new System.Drawing.Size(100, 152);
        this.pbTv2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.pbTv2.TabIndex = 40;
        this.pbTv2.TabStop = false;
        // 
        // btnHelp
        // 
        this.btnHelp.BackColor = System.Drawing.Color.Transparent;
        this.btnHelp.FlatAppearance.BorderSize = 0;
        this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.Image")));
        this.btnHelp.Location = new System.Drawing.Point(120, 3);
        this.btnHelp.Name = "btnHelp";
        this.btnHelp.Size = new System.Drawing.Size(25, 25);
        this.btnHelp.TabIndex = 41;
        this.btnHelp.UseVisualStyleBackColor = false;
        this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
        // 
        // btnHelpL
        // 
        this.btnHelpL.Image = ((System.Drawing.Image)(resources.GetObject("btnHelpL.Image")));
        this.btnHelpL.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btnHelpL.Location = new System.Drawing.Point(507, 432);
        this.btnHelpL.Name = "btnHelpL";
        this.btnHelpL.Size = new System.Drawing.Size(128, 24);
        this.btnHelpL.TabIndex = 44;
        this.btnHelpL.Text = "　　地山有効定着長";
        this.btnHelpL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btnHelpL.UseVisualStyleBackColor = true;
        this.btnHelpL.Click += new System.EventHandler(this.btnHelpL_Click);
        // 
        // pnlList
        // 
        this.pnlList.Controls.Add(this.labelStone);
        this.pnlList.Controls.Add(this.fpSpreadStone);
        this.pnlList.Controls.Add(this.btnBook);
        this.pnlList.Location = new System.Drawing.Point(654, 31);
        this.pnlList.Name = "pnlList";
        this.pnlList.Size = new System.Drawing.Size(225, 501);
        this.pnlList.TabIndex = 45;
        // 
        // pnlSetting
        // 
        this.pnlSetting.Controls.Add(this.btnBook2);
        this.pnlSetting.Controls.Add(this.btnCopy);
        this.pnlSetting.Controls.Add(this.labelSetting);
        this.pnlSetting.Controls.Add(this.label3);
        this.pnlSetting.Controls.Add(this.btnHelp);
        this.pnlSetting.Controls.Add(this.fpSpreadPull);
        this.pnlSetting.Controls.Add(this.btnHelpL);
        this.pnlSetting.Controls.Add(this.checkBox引抜検討を行う);
        this.pnlSetting.Controls.Add(this.fpSpreadJudge);
        this.pnlSetting.Controls.Add(this.pbTv1);
        this.pnlSetting.Controls.Add(this.label4);
        this.pnlSetting.Controls.Add(this.pbTv2);
        this.pnlSetting.Controls.Add(this.gpCalcTv);
        this.pnlSetting.Controls.Add(this.label6);
        this.pnlSetting.Controls.Add(this.fpSpreadBond);
        this.pnlSetting.Controls.Add(this.label2);
        this.pnlSetting.Location = new System.Drawing.Point(0, 31);
        this.pnlSetting.Name = "pnlSetting";
        this.pnlSetting.Size = new System.Drawing.Size(648, 501);
        this.pnlSetting.TabIndex = 46;
        this.pnlSetting.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlSetting_Paint);
        // 
        // btnBook2
        // 
        this.btnBook2.BackColor = System.Drawing.SystemColors.Control;
        this.btnBook2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnBook2.Image = ((System.Drawing.Image)(resources.GetObject("btnBook2.Image")));
        this.btnBook2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btnBook2.Location = new System.Drawing.Point(151, 3);
        this.btnBook2.Name = "btnBook2";
        this.btnBook2.Size = new System.Drawing.Size(140, 25);
        this.btnBook2.TabIndex = 47;
        this.btnBook2.Text = "      計算詳細";
        this.btnBook2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btnBook2.UseVisualStyleBackColor = false;
        this.btnBook2.Click += new System.EventHandler(this.btnBook2_Click);
        // 
        // btnCopy
        // 
        this.btnCopy.BackColor = System.Drawing.SystemColors.ButtonFace;
        this.btnCopy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnCopy.Location = new System.Drawing.Point(297, 3);
        this.btnCopy.Name = "btnCopy";
        this.btnCopy.Size = new System.Drawing.Size(163, 25);
        this.btnCopy.TabIndex = 46;
        this.btnCopy.Text = "本設定を他の岩塊へも反映";
        this.btnCopy.UseVisualStyleBackColor = false;
        this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
        // 
        // labelSetting
        // 
        this.labelSetting.AutoSize = true;
        this.labelSetting.Font = new System.Drawing.Font("メイリオ", 11.25F);
        this.labelSetting.Location = new System.Drawing.Point(530, 3);
        this.labelSetting.Name = "labelSetting";
        this.labelSetting.Size = new System.Drawing.Size(115, 23);
        this.labelSetting.TabIndex = 45;
        this.labelSetting.Text = "選択岩塊の設定";
        // 
        // PgAnchorP
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
        this.ClientSize = new System.Drawing.Size(893, 548);
        this.Controls.Add(this.pnlSetting);
        this.Controls.Add(this.pnlList);
        this.Controls.Add(this.labelHelp1);
        this.Controls.Add(this.label1);
        this.Name = "PgAnchorP";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.Text = "PgAnchorP";
        this.Shown += new System.EventHandler(this.PgAnchorP_Shown);
        this.Resize += new System.EventHandler(this.PgAnchorP_Resize);
        ((System.ComponentModel.ISupportInitialize)(this.fpSpreadPull)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.fpSpreadBond)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.fpSpreadJudge)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.fpSpreadStone)).EndInit();
        this.gpCalcTv.ResumeLayout(false);
        this.gpCalcTv.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbTv1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbTv2)).EndInit();
        this.pnlList.ResumeLayout(false);
        this.pnlList.PerformLayout();
        this.pnlSetting.ResumeLayout(false);
        this.pnlSetting.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}
