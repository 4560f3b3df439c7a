/*
 * Shows, for the active counter's wall, the earth-pressure wedge results of one load situation: a
 * list of situations, a table of trial wedges, a two-row W1/W2 summary and a pannable, zoomable
 * drawing. Picking a situation selects its maximum-pressure wedge, and entering a wedge row makes
 * that row's slide angle current. The angle is kept in m_omega, which the drawing, the summary
 * table, the Word report and the DXF export all read. DataToUi recalculates the situation's
 * context and refills both tables, so it runs after m_omega or the list selection changes.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Symerix;
using Symerix.App;
using Symerix.Cad;
using Symerix.Draw;
using Symerix.Html;
using Symerix.Ui;
using BraleLio;
using ElroRex;
using ElroRex.CtFwall;
using ElroRex.CtPwall;
using ElroRex.Model;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using static ElroRex.Model.PmWedgePressure;
using static ElroRex.PmWall;
using View = Symerix.Draw.View;
namespace CalroNix.Forms;

/// <summary>くさび確認</summary>
[System.Runtime.Versioning.SupportedOSPlatform("windows")]
public partial class FmCheckWedge : Form
{
   /// <summary>
   /// Column indexes of the W1/W2 summary table; TC列数 is its column count.
   /// </summary>
   private const int TC項 = 0;
   private const int TC土重量 = 1;
   private const int TC土塊面積 = 2;
   private const int TC土塊重量 = 3;
   private const int TC上載荷重 = 4;
   private const int TC戴荷幅 = 5;
   private const int TC列数 = 6;
   /// <summary>
   /// Row indexes of the summary table; TR行数 is its row count.
   /// </summary>
   private const int TRW1 = 0;
   private const int TRW2 = 1;
   private const int TR行数 = 2;
   /// <summary>
   /// Column indexes of the wedge table. WR行数 only sizes the table at start; DataToUi resets the
   /// row count to the length of the computed pressure table.
   /// </summary>
   private const int WC角度 = 0;
   private const int WC土圧 = 1;
   private const int WC水平 = 2;
   private const int WC鉛直 = 3;
   private const int WC列数 = 4;
   private const int WR行数 = 100;

   public Project Project { get; set; }
   public FmMain MainForm { get; set; }
   /// <summary>
   /// Slide angle of the wedge now shown; set from the entered wedge row or from the situation's
   /// maximum wedge, and gated by IsNotNull before any use.
   /// </summary>
   double m_omega = -1.71e+308;
   private bool m_flgWedge = true;
   /// <summary>
   /// One drawer object serves both the on-screen paint and the DXF export, so both set
   /// SituationForDraw before drawing.
   /// </summary>
   private DrawWall m_drawWall = new(null);
   private Counter m_counter { get; set; }
   public ModelWall Wall { get; private set; }
   private Mouse m_mouse = new Mouse();

   public FmCheckWedge(Project prj, FmMain frm)
   {
      InitializeComponent();
      Project = prj;
      MainForm = frm;
      // Only the two counter types in the switch assign Wall and Flg防護壁.
      m_counter = Project.ActiveCounter;
      switch (m_counter.Type)
      {
         case ECounterType.落石防護擁壁: Flg防護壁 = true; Wall = (m_counter as ModelPwall).Wall; break;
         case ECounterType.落石防護柵擁壁: Flg防護壁 = false; Wall = (m_counter as ModelFwall).Wall; break;
      }
      SpreadT = fpSpreadTotal;
      UiUtil.InitSpread(SpreadT);
      SheetT = SpreadT.ActiveSheet;
      SheetT.ColumnCount = TC列数;
      SheetT.RowCount = TR行数;
      SpreadT.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
      SpreadT.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
      SpreadT.Width = 543;
      SpreadT.Height = 64;
      SpreadT.AutoClipboard = true;
      SheetT.SelectionPolicy = SelectionPolicy.Range;
      MakeTotalHeader(SheetT);
      SpreadW = fpSpreadWedge;
      UiUtil.InitSpread(SpreadW);
      SheetW = SpreadW.ActiveSheet;
      SheetW.ColumnCount = WC列数;
      SheetW.RowCount = WR行数;
      SpreadW.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
      SpreadW.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
      SpreadW.Width = 402;
      SpreadW.Height = 265;
      SpreadW.AutoClipboard = true;
      SheetW.SelectionPolicy = SelectionPolicy.Range;
      MakeWedgeHeader(SheetW);
      lbContext.Items.Clear();
      // The list position is later cast straight to Esituation, so every situation gets an entry,
      // shown as --- when it is off, to keep positions in step with the enum.
      lbContext.Items.Add(Wall.SituationIsOn(Esituation.常時) ? "常時" : "---");
      lbContext.Items.Add(Wall.SituationIsOn(Esituation.地震時) ? "地震時" : "---");
      lbContext.Items.Add(Wall.SituationIsOn(Esituation.堆積時) ? "堆積時" : "---");
      lbContext.Items.Add(Wall.SituationIsOn(Esituation.積雪時) ? "積雪時" : "---");
      // The last three situations are listed only when Flg防護壁 is false.
      if (Flg防護壁 == false)
      {
         lbContext.Items.Add(Wall.SituationIsOn(Esituation.落石時) ? "落石時" : "---");
         lbContext.Items.Add(Wall.SituationIsOn(Esituation.堆積と落石時) ? "堆積＋落石時" : "---");
         lbContext.Items.Add(Wall.SituationIsOn(Esituation.堆積と積雪時) ? "堆積＋積雪時" : "---");
      }
      // The canvas is sized once from the picture box.
      m_cvs = new CanvasWfm(pbImage.Width, pbImage.Height);
      m_view = new View(m_cvs);
      for (int i = 0; i < 7; i++)
      {
         // Each slot starts at a large negative value and keeps it when the situation is off or
         // has no context.
         m_maxidx[i] = -2100000000;
         if (Wall.SituationIsOff((Esituation)i)) continue;
         WallContext CX = Wall.Context((Esituation)i);
         if (CX == null) continue;
         m_maxidx[i] = CX.MaxWedgeIndex();
      }
      // Set last so that Resize events raised while the form is still being built are ignored.
      m_initFlg = true;
   }

   private void FmCheckWedge_Shown(object sender, EventArgs e)
   {
      // Selecting index 0 fires lbContext_SelectedIndexChanged, which loads the first situation.
      FmCheckWedge_Resize(sender, e);
      lbContext.SelectedIndex = 0;
   }

   private void FmCheckWedge_Resize(object sender, EventArgs e)
   {
      // Keeps the bottom panel across the full width at the bottom edge, with the close button
      // kept a button gap from its right end.
      if (m_initFlg == false) return;
      panelBottom.Left = 0;
      panelBottom.Top = ClientSize.Height - panelBottom.Height;
      panelBottom.Width = ClientSize.Width;
      buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
   }

   private void pbImage_Paint(object sender, PaintEventArgs e)
   {
      // No selection means nothing to draw, not even the wall.
      int ctx = lbContext.SelectedIndex;
      if (ctx < 0) return;
      m_drawWall.SituationForDraw = (Esituation)ctx;
      m_drawWall.Flg寸法 = false;
      m_cvs.BeginDraw(e.Graphics);
      m_drawWall.DrawModel(m_view);
      // The wedge area is recomputed for the current angle before the chock, wedge line and
      // seismic resistance line are drawn. The resistance line is drawn only for list index 1, the
      // seismic situation. btnCad_Click repeats the same sequence.
      if (m_flgWedge && m_omega.IsNotNull())
      {
         Wall.くさび面積(m_omega);
         if (cb土塊.Checked) m_drawWall.DrawChock(m_view);
         if (cbくさび.Checked) m_drawWall.DrawChoke(m_view, m_omega);
         if (cb地震時l.Checked && ctx == 1) m_drawWall.DrawCl(m_view, m_omega);
      }
      m_cvs.EndDraw();
   }

   /// <summary>
   /// Each overlay checkbox only forces a repaint; pbImage_Paint reads the checked states.
   /// </summary>
   private void cb土塊_CheckedChanged(object sender, EventArgs e)
   {
      pbImage.Invalidate();
   }
   private void cbくさび_CheckedChanged(object sender, EventArgs e)
   {
      pbImage.Invalidate();
   }
   private void cb地震時l_CheckedChanged(object sender, EventArgs e)
   {
      pbImage.Invalidate();
   }

   private void fpSpreadWedge_EnterCell(object sender, EnterCellEventArgs e)
   {
      // Column 0 of the entered row holds the slide angle. Converting it with θe.FromSpread makes
      // that wedge current, and DataToUi then refills the W1/W2 table for it.
      Cell cell = SheetW.Cells[e.Row, 0];
      m_omega = θe.FromSpread(cell.Value);
      pbImage.Invalidate();
      DataToUi();
   }

   private void buttonCancel_Click(object sender, EventArgs e)
   {
      DialogResult = DialogResult.Cancel;
   }
   private void lbContext_SelectedIndexChanged(object sender, EventArgs e)
   {
      // setMaxindexToSheet runs before DataToUi, so the active cell it sets becomes pre_row there
      // and that row is marked Selected. The scroll step then centres that row.
      pbImage.Invalidate();
      setMaxindexToSheet();
      setActiveRowToCenter(SpreadW);
      DataToUi();
   }

   private void fpSpreadTotal_Enter(object sender, EventArgs e)
   {
      // The focus frame is drawn only while the table has focus and is removed on Leave.
      SpreadT.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
   }
   private void fpSpreadTotal_Leave(object sender, EventArgs e)
   {
      SpreadT.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
   }
   private void fpSpreadWedge_Enter(object sender, EventArgs e)
   {
      SpreadW.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
   }
   private void fpSpreadWedge_Leave(object sender, EventArgs e)
   {
      SpreadW.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
   }
   private void fpSpreadTotal_ClipboardPasting(object sender,ClipboardPastingEventArgs e)
   {
      // With AutoClipboard on, marking the paste handled is what keeps pasted data out of these
      // result tables.
      e.Handled = true;
   }
   private void fpSpreadWedge_ClipboardPasting(object sender, ClipboardPastingEventArgs e)
   {
      e.Handled = true;
   }
   private void btnDoatuHelp_Click(object sender, EventArgs e)
   {
      // The help page is built as HTML in a temporary folder and shown in a modal web view. The
      // dialog returns before the using block ends, so the folder is still there while the page is
      // displayed.
      using (TempDir temp = new(EtempLocate.MyDoc))
      {
         Symerix.Html.Document doc = new("work", temp.Path);
         Page page = doc["index"];
         page.AddH(4, "土塊面積");
         page.P = "切土部土圧時、赤枠内をW1,緑枠内をW2として計算しています。";
         page.AddImage(Path.Combine(AppConst.AppResourceDir, "土圧説明.svg"), "width = 80%");
         doc.Save();
         using (var dlg = new FmWebview())
         {
            dlg.ClientSize = new Size(510, 510);
            dlg.SetUri(new Uri(Path.Combine(temp.Path, "work", "index.html")));
            dlg.ShowDialog();
         }
      }
   }

   /// <summary>データ→表示</summary>
   public void DataToUi()
   {
      // The seismic checkbox stays disabled on every early return and is re-enabled only at the
      // end, for the seismic situation when it is on.
      cb地震時l.Enabled = false;
      int ctx = lbContext.SelectedIndex;
      if (ctx < 0)
      {
         UiUtil.ClearSheet(SheetW);
         UiUtil.ClearSheet(SheetT);
         lbくさび角度.Text = "最大土圧くさび ＝ --.-°";
         return;
      }
      WallContext CX = Wall.Context((Esituation)ctx);
      if (Wall.SituationIsOff((Esituation)ctx) || CX == null)
      {
         UiUtil.ClearSheet(SheetW);
         UiUtil.ClearSheet(SheetT);
         lbくさび角度.Text = "最大土圧くさび ＝ --.-°";
         return;
      }
      // The label shows the maximum wedge angle, or the placeholder when the context has no
      // maximum index.
      if (CX.MaxWedgeIndex().IsNull())
         lbくさび角度.Text = "最大土圧くさび ＝ --.-°";
      else
         lbくさび角度.Text = string.Format("最大土圧くさび ＝ {0}°", θe.ToTextSpc(CX.MaxWedgeAngle()));

      // SpreadW
      int pre_row = -1;
      // The active row is remembered before the table is refilled so the same row can keep its
      // Selected state.
      Cell cl = SheetW.ActiveCell;
      if (cl != null) pre_row = cl.Row.Index;
      SheetView sheet = SheetW;
      // Calc rebuilds the pressure table, and the sheet is resized to match. Each row shows angle,
      // pressure, horizontal and vertical force.
      CX.Calc();
      sheet.RowCount = CX.土圧表.Count;
      for (int i = 0; i < CX.土圧表.Count; i++)
      {
         WedgePressure wp = CX.土圧表[i];
         sheet.Cells[i, 0].Value = ω.ToSpread(wp.ω);
         sheet.Cells[i, 1].Value = P.ToSpread(wp.P);
         sheet.Cells[i, 2].Value = PH.ToSpread(wp.PH);
         sheet.Cells[i, 3].Value = PV.ToSpread(wp.PV);
         UiUtil.SetCellStat(sheet.Rows[i], i == pre_row ? EcellStat.Selected : EcellStat.Selectable);
      }
      // SpreadT
      sheet = SheetT;
      // The summary rows are rewritten only while an angle is set; otherwise they keep their
      // previous contents. When no wedge matches the angle, both rows are cleared.
      if (m_omega.IsNotNull())
      {
         WedgePressure wp = CX.WedgeByAngle(m_omega);
         if (wp != null)
         {
            sheet.Cells[0, TC土重量].Value = W.ToSpread(wp.W1);
            sheet.Cells[0, TC土塊面積].Value = PmWedgePressure.A.ToSpread(wp.A1);
            sheet.Cells[0, TC土塊重量].Value = PmWedgePressure.V.ToSpread(wp.V1);
            sheet.Cells[0, TC上載荷重].Value = PmWall.q.ToSpread(wp.q);
            sheet.Cells[0, TC戴荷幅].Value = b.ToSpread(wp.b1);
            sheet.Cells[1, TC土重量].Value = W.ToSpread(wp.W2);
            sheet.Cells[1, TC土塊面積].Value = PmWedgePressure.A.ToSpread(wp.A2);
            sheet.Cells[1, TC土塊重量].Value = PmWedgePressure.V.ToSpread(wp.V2);
            // Surcharge in the W2 row is shown only when that row has a W2 weight.
            sheet.Cells[1, TC上載荷重].Value = wp.W2.IsNotNull() ? PmWall.q.ToSpread(wp.q) : null;
            sheet.Cells[1, TC戴荷幅].Value = b.ToSpread(wp.b2);

         }
         else
         {
            sheet.Cells[0, TC土重量].Value = null;
            sheet.Cells[0, TC土塊面積].Value = null;
            sheet.Cells[0, TC土塊重量].Value = null;
            sheet.Cells[0, TC上載荷重].Value = null;
            sheet.Cells[0, TC戴荷幅].Value = null;
            sheet.Cells[1, TC土重量].Value = null;
            sheet.Cells[1, TC土塊面積].Value = null;
            sheet.Cells[1, TC土塊重量].Value = null;
            sheet.Cells[1, TC上載荷重].Value = null;
            sheet.Cells[1, TC戴荷幅].Value = null;
         }
      }
      // Row labels are written on every call, including after the cells are cleared.
      sheet.Cells[0, 0].Value = "W1";
      sheet.Cells[1, 0].Value = "W2";
      cb地震時l.Enabled = (Wall.SituationIsOn(Esituation.地震時) && ctx == 1);
      // The adhesion height is shown with its unit, or as --- when the wall gives no value.
      double Z = Wall.Z;
      lblZ.Text = Z.IsNotNull() ? "粘着高：" + PmWall.Z.ToTextSpc(Z) + "(m)" : "粘着高：---(m)";
      // The drawer gets the wall and the view is reset after the tables are filled.
      m_drawWall.SetWall(Wall);
      m_drawWall.ResetView(m_view);
   }

   /// <summary>表示データ取得（表示→データ）</summary>
   public void UiToData()
   {
   }

   /// <summary>
   /// Column 0 holds the W1/W2 row labels and is locked as a header. The value columns get ranges
   /// from their parameters and are locked against focus.
   /// </summary>
   private void MakeTotalHeader(SheetView sheet)
   {
      int colPos = 0;
      sheet.ColumnHeader.Columns[colPos].Width = 40;
      sheet.ColumnHeader.Cells[0, colPos].Value = "No";
      sheet.Columns[colPos].CellType = new TextCellType();
      sheet.Columns[colPos].HorizontalAlignment = CellHorizontalAlignment.Center;
      colPos = TC土重量;
      sheet.ColumnHeader.Columns[colPos].Width = 100;
      sheet.ColumnHeader.Cells[0, colPos].Value = "土くさび重量(kN)";
      sheet.ColumnHeader.Cells[0, colPos].Font = AppConst.SpreadHeaderFontSmall;
      sheet.Columns[colPos].HorizontalAlignment = CellHorizontalAlignment.Center;
      colPos = TC土塊面積;
      sheet.ColumnHeader.Columns[colPos].Width = 100;
      sheet.ColumnHeader.Cells[0, colPos].Value = "土塊面積(m2)";
      sheet.Columns[colPos].HorizontalAlignment = CellHorizontalAlignment.Center;
      colPos = TC土塊重量;
      sheet.ColumnHeader.Columns[colPos].Width = 100;
      sheet.ColumnHeader.Cells[0, colPos].Value = "土塊重量(kN)";
      sheet.Columns[colPos].HorizontalAlignment = CellHorizontalAlignment.Center;
      colPos = TC上載荷重;
      sheet.ColumnHeader.Columns[colPos].Width = 100;
      sheet.ColumnHeader.Cells[0, colPos].Value = "上載荷重(kN)";
      sheet.Columns[colPos].HorizontalAlignment = CellHorizontalAlignment.Center;
      colPos = TC戴荷幅;
      sheet.ColumnHeader.Columns[colPos].Width = 100;
      sheet.ColumnHeader.Cells[0, colPos].Value = "戴荷幅(m)";
      sheet.Columns[colPos].HorizontalAlignment = CellHorizontalAlignment.Center;
      UiUtil.SetCellStat(sheet.Columns[0], EcellStat.LockHeader);
      UiUtil.SetColumnRange(sheet.Columns[TC土重量], W);
      UiUtil.SetCellStat(sheet.Columns[TC土重量], EcellStat.LockFocus);
      UiUtil.SetColumnRange(sheet.Columns[TC土塊面積], PmWedgePressure.A);
      UiUtil.SetCellStat(sheet.Columns[TC土塊面積], EcellStat.LockFocus);
      UiUtil.SetColumnRange(sheet.Columns[TC土塊重量], PmWedgePressure.V);
      UiUtil.SetCellStat(sheet.Columns[TC土塊重量], EcellStat.LockFocus);
      UiUtil.SetColumnRange(sheet.Columns[TC上載荷重], P);
      UiUtil.SetCellStat(sheet.Columns[TC上載荷重], EcellStat.LockFocus);
      UiUtil.SetColumnRange(sheet.Columns[TC戴荷幅], b);
      UiUtil.SetCellStat(sheet.Columns[TC戴荷幅], EcellStat.LockFocus);
   }
   /// <summary>
   /// Sets widths, captions and ranges for the angle, pressure, horizontal and vertical columns.
   /// The angle column is a text cell.
   /// </summary>
   private void MakeWedgeHeader(SheetView sheet)
   {
      int colPos = WC角度;
      sheet.ColumnHeader.Columns[colPos].Width = 100;
      sheet.ColumnHeader.Cells[0, colPos].Value = "すべり角(°)";
      sheet.Columns[colPos].CellType = new TextCellType();
      sheet.Columns[colPos].HorizontalAlignment = CellHorizontalAlignment.Center;
      colPos = WC土圧;
      sheet.ColumnHeader.Columns[colPos].Width = 100;
      sheet.ColumnHeader.Cells[0, colPos].Value = "土圧力(kN)";
      sheet.Columns[colPos].HorizontalAlignment = CellHorizontalAlignment.Center;
      colPos = WC水平;
      sheet.ColumnHeader.Columns[colPos].Width = 100;
      sheet.ColumnHeader.Cells[0, colPos].Value = "水平力(kN)";
      sheet.Columns[colPos].HorizontalAlignment = CellHorizontalAlignment.Center;
      colPos = WC鉛直;
      sheet.ColumnHeader.Columns[colPos].Width = 100;
      sheet.ColumnHeader.Cells[0, colPos].Value = "鉛直力(kN)";
      sheet.Columns[colPos].HorizontalAlignment = CellHorizontalAlignment.Center;
      UiUtil.SetColumnRange(sheet.Columns[WC角度], θe);
      UiUtil.SetColumnRange(sheet.Columns[WC土圧], P);
      UiUtil.SetColumnRange(sheet.Columns[WC水平], P);
      UiUtil.SetColumnRange(sheet.Columns[WC鉛直], P);
   }
   /// <summary>
   /// Uses the same guards as DataToUi. It selects the maximum-pressure row and makes its angle
   /// current.
   /// </summary>
   private void setMaxindexToSheet()
   {
      int ctx = lbContext.SelectedIndex;
      if (ctx < 0) return;
      if (Wall.SituationIsOff((Esituation)ctx)) return;
      WallContext CX = Wall.Context((Esituation)ctx);
      if (CX == null) return;
      int index = CX.MaxWedgeIndex();
      SheetW.SetActiveCell(index, 0);
      m_omega = CX.MaxWedgeAngle();
   }
   /// <summary>
   /// Scrolls the first viewport so the active row sits six rows below the top, clamped at zero.
   /// For example, row 20 puts row 14 on top, and row 3 puts row 0 on top.
   /// </summary>
   private void setActiveRowToCenter(FpSpread spread)
   {
      SheetView sheet = spread.ActiveSheet;
      if (sheet == null) return;
      int actrow = sheet.ActiveRowIndex;
      if (actrow < 0) return;
      int baserow = actrow - 6;
      if (baserow < 0) baserow = 0;
      spread.SetViewportTopRow(0, baserow);
   }

   private void btnWord_Click(object sender, EventArgs e)
   {
      // A report needs both a current angle and a selected situation.
      if (m_omega.IsNull()) return;
      if (lbContext.SelectedIndex < 0) return;
      Esituation ctxs = (Esituation)lbContext.SelectedIndex;
      try
      {
         // The report is written to a file path in the main form's temp folder chosen by
         // NotLockedFilePath. The Docx is disposed when its using block ends, before UiUtil.Show
         // opens the file.
         string file_path = MainForm.TempDir.NotLockedFilePath("土圧計算", "docx");
         using (Docx docx = new Docx(file_path, WordBase.ElroRexSectionProp().Build()))
         {
            // The writer class follows the counter type; other types leave the document empty.
            switch (m_counter.Type)
            {
               case ECounterType.落石防護擁壁:
                  WordPwall pwall = new WordPwall(docx, m_counter as ModelPwall);
                  pwall.土圧計算出力(ctxs, m_omega);
                  break;
               case ECounterType.落石防護柵擁壁:
                  WordFwall fwall = new WordFwall(docx, m_counter as ModelFwall);
                  fwall.土圧計算出力(ctxs, m_omega);
                  break;
            }
         }
         UiUtil.Show(file_path);
      }
      catch (Exception ex)
      {
         // Any failure in writing or opening the report is shown as a warning instead of ending
         // the form.
         MessageBox.Show(ex.Message,"確認",MessageBoxButtons.OK,MessageBoxIcon.Warning);
      }

   }

   /// <summary>
   /// A drag is started for whichever button was pressed, from the press point.
   /// </summary>
   private void pbImage_MouseDown(object sender, MouseEventArgs e)
   {
      switch (e.Button)
      {
         case MouseButtons.Left: m_mouse.StartDrag(EButton.Left, e.X, e.Y); break;
         case MouseButtons.Middle: m_mouse.StartDrag(EButton.Middle, e.X, e.Y); break;
         case MouseButtons.Right: m_mouse.StartDrag(EButton.Right, e.X, e.Y); break;
         case MouseButtons.XButton1: m_mouse.StartDrag(EButton.X1, e.X, e.Y); break;
         case MouseButtons.XButton2: m_mouse.StartDrag(EButton.X2, e.X, e.Y); break;
      }
   }

   private void pbImage_MouseMove(object sender, MouseEventArgs e)
   {
      // Left or middle drag pans the view by the movement since the last mouse position, so the
      // image follows the cursor.
      m_mouse.Drag(e.X, e.Y);
      if (m_mouse.IsDrag(EButton.Left))
      {
         var delta = m_mouse.DeltaToPre(EButton.Left);
         m_view.Fnc.MoveOrigin(delta.X, delta.Y);
         pbImage.Invalidate();
      }
      else if (m_mouse.IsDrag(EButton.Middle))
      {
         var delta = m_mouse.DeltaToPre(EButton.Middle);
         m_view.Fnc.MoveOrigin(delta.X, delta.Y);
         pbImage.Invalidate();
      }
   }

   private void pbImage_MouseUp(object sender, MouseEventArgs e)
   {
      switch (e.Button)
      {
         // Only the panning buttons repaint on release.
         case MouseButtons.Left: m_mouse.EndDrag(EButton.Left); pbImage.Invalidate(); break;
         case MouseButtons.Middle: m_mouse.EndDrag(EButton.Middle); pbImage.Invalidate(); break;
         case MouseButtons.Right: m_mouse.EndDrag(EButton.Right); break;
         case MouseButtons.XButton1: m_mouse.EndDrag(EButton.X1); break;
         case MouseButtons.XButton2: m_mouse.EndDrag(EButton.X2); break;
      }
   }

   private void pbImage_MouseLeave(object sender, EventArgs e)
   {
      // Leaving the picture cancels any drag, so a release made outside the control does not leave
      // a drag running.
      m_mouse.Cancel();
   }

   private void pbImage_MouseWheel(object sender, MouseEventArgs e)
   {
      // Wheel steps zoom about the cursor by 1.1 in and 0.909 out, roughly its inverse. The ratio
      // is checked before each step, so zooming stops near 1000 and 1. For example, a ratio of 950
      // may still step once to about 1045.
      if (e.Delta == 0) return;
      if (e.Delta > 0)
      {
         if (m_view.Fnc.X.mRatio < 1000) m_view.Fnc.Zoom(new Pos2D(e.X, e.Y), 1.1);
      }
      else if (m_view.Fnc.X.mRatio > 1)
      {
         m_view.Fnc.Zoom(new Pos2D(e.X, e.Y), 0.909);
      }
      pbImage.Invalidate();
   }
   private void btnCad_Click(object sender, EventArgs e)
   {
      int ctx = lbContext.SelectedIndex;
      if (ctx < 0) return;
      // The DXF filter is listed first, and FilterIndex 1 selects it.
      string extFilter = "DXFファイル(*.dxf) | *.dxf";
      extFilter += "|全てのファイル(*.*)|*.*";
      saveFileDialog.Filter = extFilter;
      saveFileDialog.FilterIndex = 1;
      saveFileDialog.RestoreDirectory = true;
      saveFileDialog.FileName = "面積確認.dxf";
      saveFileDialog.DefaultExt = "dxf";
      saveFileDialog.Title = "DXFファイルへ保存";
      if (saveFileDialog.ShowDialog() != DialogResult.OK) return;

      // Draws the same content as pbImage_Paint onto a DXF canvas with its own view, so the
      // current pan and zoom of the screen are not used. The result is saved to the chosen file.
      m_drawWall.SituationForDraw = (Esituation)ctx;
      m_drawWall.Flg寸法 = false; 
      var doc = new Symerix.Cad.Document();
      var cvs = new CanvasDxf(10,10);
      cvs.BeginDraw(doc, "擁壁");
      View view = new View(cvs);
      m_drawWall.DrawModel(view);
      if (m_flgWedge && m_omega.IsNotNull())
      {
         Wall.くさび面積(m_omega);
         if (cb土塊.Checked) m_drawWall.DrawChock(view);
         if (cbくさび.Checked) m_drawWall.DrawChoke(view, m_omega);
         if (cb地震時l.Checked && ctx == 1) m_drawWall.DrawCl(view, m_omega);
      }
      cvs.EndDraw();
      doc.Save(saveFileDialog.FileName);
   }
}
