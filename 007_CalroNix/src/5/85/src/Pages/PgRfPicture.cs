/*
 * Shows one chart from the project's chart list in a picture box and lets the user pick, add,
 * delete, reorder, rename, preset, pan, zoom and export charts. The constructor builds the
 * two-column list sheet; Shown selects chart 0 and calls DataToUi, which rewrites the list rows
 * and button states and repaints. m_selIndex and m_chart together name the current chart, and
 * every list or button action updates both before calling DataToUi. Painting maps chart
 * coordinates to pixels through m_map, which mouse drags and the wheel change. Copy, SVG and Word
 * exports draw the chart again on their own devices, so m_device and the on-screen view are left
 * as they are.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using CalroNix.Forms;
using Symerix;
using Symerix.Ui;
using BraleLio;
using Miterio;
using Miterio.Chart;
using Miterio.Draw;
using WeifenLuo.WinFormsUI.Docking;
using Range2D = Symerix.Range2D;
using Pos2I = Symerix.Pos2I;
using Size2F = Symerix.Size2F;

namespace CalroNix.Pages;

/// <summary>
/// 落石対策工選定図
/// </summary>
[System.Runtime.Versioning.SupportedOSPlatform("windows")]
public partial class PgRfPicture : DockContent, IPage
{
    public ElroRex.Project Project { get; set; }
    public FmMain MainForm { get; set; }

    public FpSpread? SpreadL { get; set; }
    private SheetView SheetL { get; set; }
    Document m_chart { get; set; }

    /// <summary>
    /// Set only at the end of the constructor; Resize returns early until then, so layout code does
    /// not touch the picture box or list while the page is still being built.
    /// </summary>
    private bool m_initFlg;
    private bool m_flgDataToUi { get; set; }

    /// <summary>
    /// Keeps drag state per mouse button; panning reads the movement since the previous mouse
    /// position from it.
    /// </summary>
    private Mouse m_mouse = new Mouse();
    /// <summary>
    /// Maps chart coordinates to picture-box pixels with an origin and a ratio per axis; Paint
    /// builds its Graphics transform from these, and Rmap goes the other way for hit tests.
    /// </summary>
    Symerix.Draw.MapFunc2 m_map { get; set; } = new Symerix.Draw.MapFunc2();
    DeviceGDIP m_device = new DeviceGDIP();

    /// <summary>
    /// Index of the flow hit by the last left press, or -1; a click toggles the flow only if the
    /// release lands on this same flow.
    /// </summary>
    private int m_touchFlowIndex = -1;

    const int S番号 = 0;
    const int S名前 = 1;
    const int S列数 = 2;

    /// <summary>
    /// Index into Project.Charts of the chart on screen; it stays -1 until Shown selects chart 0.
    /// </summary>
    int m_selIndex = -1;

    public PgRfPicture(ElroRex.Project prj, FmMain frm)
    {
        InitializeComponent();

        this.Project = prj;
        this.MainForm = frm;

        SpreadL = fpSpreadList;
        UiUtil.InitSpread(SpreadL);
        SheetL = SpreadL.ActiveSheet!;
        SheetL.ColumnCount = 2;

        SpreadL.VerticalScrollBarPolicy = ScrollBarPolicy.Always;
        SpreadL.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
        // Needs fpSpreadList already sized by InitializeComponent, because the memo column width
        // is computed from the list width.
        MakeListHeader(SheetL);

        m_initFlg = true;
    }

    private void PgRfPicture_FormClosed(object sender, FormClosedEventArgs e)
    {
        // The page owns m_device and disposes it when closed; the export methods create and
        // dispose their own devices.
        m_device.Dispose();
    }

    private void PgRfPicture_Shown(object sender, EventArgs e)
    {
        // Resizes first so pbZu has its final size before changeChart fits chart 0 into it.
        PgRfPicture_Resize(sender, e);

        m_selIndex = 0;
        // Project.Charts[0] must exist here; dataToUi disables delete while only one chart
        // remains.
        changeChart(Project.Charts[0]);

        DataToUi();
    }

    private void PgRfPicture_Resize(object sender, EventArgs e)
    {
        if (!m_initFlg)
            return;

        //画面移動補正
        Pos2I? z = null;
        // The old centre of pbZu is recorded so the chart can stay centred. Example: width 600
        // grows to 800, the centre x moves from 300 to 400, and the origin shifts 100 px right.
        if (m_chart is not null)
        {
            z = new(pbZu.Width / 2, pbZu.Height / 2);
        }

        pbZu.Width = this.ClientSize.Width - pbZu.Left;
        pbZu.Height = this.ClientSize.Height - pbZu.Top;

        // 画面移動補正
        if (z is not null)
        {
            var vv = new Pos2I(pbZu.Width / 2, pbZu.Height / 2) - z;
            m_map.MoveOrigin(vv.X, vv.Y);

            pbZu.Invalidate();
        }

        // The list stretches down to the client bottom, leaving AppConst.UiSpaceBottom free.
        fpSpreadList.Height = this.ClientSize.Height - fpSpreadList.Top - AppConst.UiSpaceBottom;
    }

    private void pbZu_Paint(object sender, PaintEventArgs e)
    {
        if(!m_device.BeginDraw(Project.Charts.Resource, e.Graphics))
            return;

        e.Graphics.ResetTransform();
        // With translate first and scale second, a chart point p is drawn at origin + ratio·p.
        // Example: origin 10 and ratio 2 put p = 5 at pixel 20.
        e.Graphics.TranslateTransform((float)m_map.X.mOrigin, (float)m_map.Y.mOrigin);
        e.Graphics.ScaleTransform((float)m_map.X.mRatio, (float)m_map.Y.mRatio);

        m_device.SetSmoothingMode(EsmoothingMode.Hight);
        m_device.SetTextRenderingMode(EtextRenderingMode.Metafile);
        m_chart.Draw(m_device, null);

        m_device.EndDraw();
    }

    /// <summary>
    /// Each preset button applies one PresetPattern to the current chart through
    /// Project.Charts.Preset and then repaints.
    /// </summary>
    private void btnCover_Click(object sender, EventArgs e)
    {
        Project.Charts.Preset(m_chart, PresetPattern.覆式);
        pbZu.Invalidate();
    }

    private void btnFuse_Click(object sender, EventArgs e)
    {
        Project.Charts.Preset(m_chart, PresetPattern.伏工);
        pbZu.Invalidate();
    }

    private void btnKake_Click(object sender, EventArgs e)
    {
        Project.Charts.Preset(m_chart, PresetPattern.掛工);
        pbZu.Invalidate();
    }

    private void btnRemove_Click(object sender, EventArgs e)
    {
        Project.Charts.Preset(m_chart, PresetPattern.除去工);
        pbZu.Invalidate();
    }

    private void btnPocket_Click(object sender, EventArgs e)
    {
        Project.Charts.Preset(m_chart, PresetPattern.ポケット);
        pbZu.Invalidate();
    }

    private void btnWall_Click(object sender, EventArgs e)
    {
        Project.Charts.Preset(m_chart, PresetPattern.防護擁壁);
        pbZu.Invalidate();
    }

    private void btnFenceS_Click(object sender, EventArgs e)
    {
        Project.Charts.Preset(m_chart, PresetPattern.防護柵);
        pbZu.Invalidate();
    }

    private void fpSpreadList_Enter(object sender, EventArgs e)
    {
        // The simple focus frame is drawn only while the list has focus; Leave switches it back to
        // none.
        SpreadL.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
    }

    private void fpSpreadList_Leave(object sender, EventArgs e)
    {
        SpreadL.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
    }

    private void fpSpreadList_EnterCell(object sender, EnterCellEventArgs e)
    {
        // Rows outside the chart list are ignored, so m_selIndex always stays a valid chart index.
        if (e.Row < 0 || e.Row >= Project.Charts.Count)
            return;

        m_selIndex = e.Row;
        changeChart(Project.Charts[m_selIndex]);

        DataToUi();
    }

    private void fpSpreadList_Change(object sender, ChangeEventArgs e)
    {
        // An edited name is first copied from the sheet into the charts, then the whole list is
        // rewritten from the charts.
        UiToData();
        DataToUi();
    }

    private void btnClear_Click(object sender, EventArgs e)
    {
        Project.Charts.InitChart(m_chart);
        pbZu.Invalidate();
    }

    private void btnFit_Click(object sender, EventArgs e)
    {
        // Maps the chart's full rectangle onto the picture box's rectangle, which resets both pan
        // and zoom.
        m_map.SetMapAspect1(
            new Range2D(0, 0, m_chart.Size.Width, m_chart.Size.Height),
            new Range2D(0, 0, pbZu.Width, pbZu.Height));
        pbZu.Invalidate();
    }

    private void btnAdd_Click(object sender, EventArgs e)
    {
        // The new chart is appended at the end and becomes the selection.
        Project.Charts.AddNew();
        var index = Project.Charts.Count - 1;
        var chart = Project.Charts[index];
        m_selIndex = index;
        changeChart(chart);

        DataToUi();
    }

    private void btnDelete_Click(object sender, EventArgs e)
    {
        if (m_selIndex < 0 || m_selIndex >= Project.Charts.Count)
            return;

        if (MessageBox.Show("選択図を削除します。", "確認", MessageBoxButtons.YesNo) !=
            DialogResult.Yes)
            return;

        // After removal the selection moves up one row, or stays at 0 when the first chart was
        // removed. Example: with three charts, deleting index 2 selects 1, and deleting index 0
        // selects the chart that was at 1.
        Project.Charts.RemoveAt(m_selIndex);
        if (m_selIndex > 0)
            m_selIndex--;

        SheetL.SetActiveCell(m_selIndex, 0);
        changeChart(Project.Charts[m_selIndex]);
        DataToUi();
    }

    private void btnUp_Click(object sender, EventArgs e)
    {
        // Up needs a chart above the selection; the selection moves with the chart, and the sheet
        // is rewritten before its active cell is moved.
        if (m_selIndex <= 0 || m_selIndex >= Project.Charts.Count)
            return;

        Project.Charts.Up(m_selIndex);
        m_selIndex--;

        DataToUi();
        SheetL.SetActiveCell(m_selIndex, 0);
    }

    private void btnDown_Click(object sender, EventArgs e)
    {
        // Down needs a chart below the selection, so the last index is refused.
        if (m_selIndex < 0 || m_selIndex >= Project.Charts.Count-1)
            return;

        Project.Charts.Down(m_selIndex);
        m_selIndex++;

        DataToUi();
        SheetL.SetActiveCell(m_selIndex, 0);
    }

    private void btnCopy_Click(object sender, EventArgs e)
    {
        // The bitmap is drawn at twice the chart size, whatever the screen zoom. Example: a
        // 400×300 chart gives an 800×600 image, and ScaleTransform(2, 2) fills it.
        var sc = 2.0f;
        using var bmp = new Bitmap((int)(m_chart.Size.Width * sc),
            (int)(m_chart.Size.Height * sc));
        using var grp = Graphics.FromImage(bmp);
        using var device = new DeviceGDIP();
        if (!device.BeginDraw(Project.Charts.Resource, grp))
            return;

        grp.ResetTransform();
        grp.ScaleTransform(sc, sc);
        device.SetSmoothingMode(EsmoothingMode.Hight);
        device.SetTextRenderingMode(EtextRenderingMode.Metafile);
        m_chart.Draw(device, null);

        device.EndDraw();
        Clipboard.SetImage(bmp);
    }

    private void btnSvg_Click(object sender, EventArgs e)
    {
        saveFileDialog.Title = "SVG画像保存";
        var fs = "SVGファイル(*.svg) | *.svg|全てのファイル(*.*)|*.*";
        saveFileDialog.Filter = fs;
        saveFileDialog.FilterIndex = 1;
        saveFileDialog.RestoreDirectory = true;
        saveFileDialog.FileName = "落石対策工選定図";
        saveFileDialog.DefaultExt = AppConst.Ext;
        if (saveFileDialog.ShowDialog() != DialogResult.OK)
            return;

        saveSvg(saveFileDialog.FileName);
    }

    private void btnWord_Click(object sender, EventArgs e)
    {
        try
        {
            // The SVG is written to a temp path belonging to the docx and placed at 0 inch with a
            // width of 7 inches and a height of size.PropHeight(7).
            var pathW = MainForm.TempDir.NotLockedFilePath("落石対策工選定図", "docx");

            using (var docw = new Docx(pathW, ElroRex.WordBase.ElroRexSectionProp().Build()))
            {
                var pathF = docw.PathTmp("落石対策工選定図.svg");
                saveSvg(pathF);

                var size = new Size2F((float)m_chart.Size.Width, (float)m_chart.Size.Height);
                docw.ImageLn(pathF, Emu.inch(0), Emu.inch(7), Emu.inch(size.PropHeight(7)));
            }
            // This runs after the using block, so the Docx has been disposed before the file is
            // opened.
            UiUtil.Show(pathW);
        }
        catch (Exception ee)
        {
            MessageBox.Show(ee.Message, "確認", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }

    private void saveSvg(string fname)
    {
        // Draws a figure made by CreateFigure, not m_chart itself; the figure's item at index 5 is
        // hidden before drawing, and the figure is disposed at the end.
        var resInf = 落石対策工選定図.CreateResourceInfoForSVG();
        using var chart = m_chart.CreateFigure();
        using var device = new DeviceSVG();
        // If the SVG device cannot start, nothing is drawn and the method returns without notice.
        if (!device.BeginDraw(resInf, fname, (float)chart.Size.Width, (float)chart.Size.Height))
            return;

        chart[5].Visible=false;
        chart.Draw(device, null);

        device.EndDraw();
    }

    private void pbZu_MouseDown(object sender, MouseEventArgs e)
    {
        switch (e.Button)
        {
            case MouseButtons.Left:
                {
                    //当り判定
                    var p = m_map.Rmap(new Symerix.Pos2D(e.X, e.Y));

                    // The pixel position is converted to chart coordinates before the hit test. If
                    // a flow is hit, no drag starts, so pressing on a flow never pans.
                    m_touchFlowIndex = m_chart.FlowIsTouch(new(p.X, p.Y));
                    if (m_touchFlowIndex >= 0)
                        break;

                    m_mouse.StartDrag(EButton.Left, e.X, e.Y);
                }
                break;

            case MouseButtons.Middle:
                m_mouse.StartDrag(EButton.Middle, e.X, e.Y);
                break;

            case MouseButtons.Right:
                m_mouse.StartDrag(EButton.Right, e.X, e.Y);
                break;

            case MouseButtons.XButton1:
                m_mouse.StartDrag(EButton.X1, e.X, e.Y);
                break;

            case MouseButtons.XButton2:
                m_mouse.StartDrag(EButton.X2, e.X, e.Y);
                break;
        }
    }

    private void pbZu_MouseMove(object sender, MouseEventArgs e)
    {
        m_mouse.Drag(e.X, e.Y);

        // Middle drag is checked before left drag; both pan by the movement since the previous
        // mouse position.
        if (m_mouse.IsDrag(EButton.Middle))
        {
            var v = m_mouse.DeltaToPre(EButton.Middle);
            m_map.MoveOrigin(v.X, v.Y);
            pbZu.Invalidate();
            return;
        }

        if (m_mouse.IsDrag(EButton.Left))
        {
            var v = m_mouse.DeltaToPre(EButton.Left);
            m_map.MoveOrigin(v.X, v.Y);
            pbZu.Invalidate();
            return;
        }
    }

    private void pbZu_MouseUp(object sender, MouseEventArgs e)
    {
        switch (e.Button)
        {
            case MouseButtons.Left:
                // The flow is toggled only if the release hits the same flow as the press; sliding
                // onto another flow or empty space cancels the click.
                if (m_touchFlowIndex >= 0)
                {
                    var p = m_map.Rmap(new Symerix.Pos2D(e.X, e.Y));
                    int i = m_chart.FlowIsTouch(new(p.X, p.Y));
                    if(i == m_touchFlowIndex)
                    {
                        m_chart.FlowToggleSelect(i);
                    }
                }

                m_touchFlowIndex = -1;
                m_mouse.EndDrag(EButton.Left);
                pbZu.Invalidate();
                break;

            case MouseButtons.Middle:
                m_mouse.EndDrag(EButton.Middle);
                pbZu.Invalidate();
                break;

            case MouseButtons.Right:
                {
                    m_mouse.EndDrag(EButton.Right);
                }
                break;

            case MouseButtons.XButton1:
                m_mouse.EndDrag(EButton.X1);
                break;

            case MouseButtons.XButton2:
                m_mouse.EndDrag(EButton.X2);
                break;
        }
    }

    private void pbZu_MouseLeave(object sender, EventArgs e)
    {
        // Leaving the picture box drops every drag and any pending flow click, so a later release
        // outside neither pans nor toggles.
        m_mouse.Cancel();
        m_touchFlowIndex = -1;
    }

    private void pbZu_MouseWheel(object sender, MouseEventArgs e)
    {
        if (e.Delta == 0)
            return;

        // Only the X ratio is checked. Zoom in (×1.15) runs while the ratio is under 5, and zoom
        // out (×0.87) while it is over 0.5, both about the cursor. Example: 4.9 × 1.15 gives
        // 5.635, after which zoom in stops.
        if (e.Delta > 0)
        {
            //拡大
            if (m_map.X.mRatio < 5)
                m_map.Zoom(new Symerix.Pos2D(e.X, e.Y), 1.15);
        }
        else
        {
            //縮小
            if (m_map.X.mRatio > 0.5)
                m_map.Zoom(new Symerix.Pos2D(e.X, e.Y), 0.87);
        }

        pbZu.Invalidate();
    }

    public void DataToUi()
    {
        //画面に表示する時はtrue
        m_flgDataToUi = true;

        dataToUi();

        pbZu.Invalidate();

        //元に戻す
        m_flgDataToUi = false;
    }

    private void dataToUi()
    {
        setList(this.SheetL);

        // Delete needs at least two charts, Up needs a chart above the selection, and Down needs
        // one below it.
        btnDelete.Enabled = Project.Charts.Count > 1;
        btnUp.Enabled = m_selIndex > 0;
        btnDown.Enabled = m_selIndex < Project.Charts.Count - 1;
    }

    public void UiToData()
    {
        // Only the names in the memo column are read back; the No column is never read.
        getList(this.SheetL);
    }

    private void changeChart(Document chart)
    {
        // The map is fitted only on the first call, and to chart 0's size rather than the
        // argument's; later chart switches keep the current pan and zoom.
        if (m_chart is null)
        {
            m_map.SetMapAspect1(
                new Range2D(0, 0, Project.Charts[0].Size.Width, Project.Charts[0].Size.Height),
                new Range2D(0, 0, pbZu.Width, pbZu.Height));
        }
        m_chart = chart;
    }

    private void setList(SheetView sheet)
    {
        var n = Project.Charts.Count;

        // RowCount is reset to the chart count on each call so rows follow additions and removals;
        // only the selected row's number cell gets the selection colour.
        sheet.RowCount = n;
        for (int to = 0; to < n; to++)
        {
            bool f = to == m_selIndex;
            sheet.Cells[to, S番号].Value = to + 1;
            sheet.Cells[to, S番号].BackColor = f ? AppConst.ColorCellBackSelect : AppConst.ColorCellBackSelectable;
            sheet.Cells[to, S名前].Value = Project.Charts[to].Name;
        }
    }

    private void getList(SheetView sheet)
    {
        var n = Project.Charts.Count;

        for (int to = 0; to < n; to++)
        {
            // An empty memo cell is stored as an empty name.
            Project.Charts[to].Name = VmS.ReplaceNull(sheet.Cells[to, S名前].Value, "");
        }
    }

    private void MakeListHeader(SheetView sheet)
    {
        var cNo = sheet.ColumnHeader.Columns;
        var cH = sheet.ColumnHeader.Cells;
        int nc, nr = 0;

        nc = S番号;
        cNo[nc].Width = 25;
        cH[nr, nc].Value = "No";
        cH[nr, nc].Font = AppConst.SpreadHeaderFontSmall;
        // The No column shows whole numbers and is marked Selectable, while the memo column below
        // is marked Input.
        sheet.Columns[nc].CellType = new NumberCellType() { DecimalPlaces = 0 };
        UiUtil.SetCellStat(sheet.Columns[nc], EcellStat.Selectable);
        
        nc = S名前;
        // The memo column takes the list width left after 25 px for the No column and 24 px more.
        cNo[nc].Width = fpSpreadList.Width - 25 - 24;
        cH[nr, nc].Value = "メモ";
        sheet.Columns[nc].CellType = new TextCellType();
        UiUtil.SetCellStat(sheet.Columns[nc], EcellStat.Input);
    }

    private void PgRfPicture_Load(object sender, EventArgs e)
    {

    }
}
