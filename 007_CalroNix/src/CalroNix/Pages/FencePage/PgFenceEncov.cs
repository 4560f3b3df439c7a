/*
 * Shows and edits the absorbed-energy check of a rockfall fence for the project's active counter,
 * for both the retaining-wall type and the in-soil type. The constructor takes the fence model
 * from the active counter and lays out five sheets: wire rope and post properties, total absorbed
 * energy, side-wall concrete values, a per-stone result list, and the fence-cover bending and
 * punching-shear check. Edits, pastes and Delete keys in the editable sheets run UiToData, which
 * copies input cells into the model, and then DataToUi, which redraws every sheet from the model.
 * Selecting a list row stores that stone id on the counter, and the two buttons write Word reports
 * and open them.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using ElroRex.CtFunder;
using ElroRex.CtFwall;
using ElroRex.Model;
using CalroNix.Forms;
using ElroRex;
using Symerix.App;
using System;
using System.Windows.Forms;
using Symerix.Html;
using BraleLio;
namespace CalroNix.Pages
{
    /// <summary>
    /// Docked page. Most methods return early when m_fence is null, which leaves the sheets showing
    /// only their fixed headings.
    /// </summary>
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public class PgFenceEncov : WeifenLuo.WinFormsUI.Docking.DockContent, IPage
    {
        //ワイヤロープ
        const int E部位 = 0;
        /// <summary>
        /// Columns 1 to 3 of the energy sheet follow E部位 at 0. E列数 gives the sheet its four
        /// columns.
        /// </summary>
        const int E記号 = 1;
        const int E単位 = 2;
        const int E値 = 3;
        const int E列数 = 4;
        //ワイヤロープ
        const int Eワイヤ規格 = 0;
        /// <summary>
        /// Row indices of the energy sheet: wire rope rows 0 to 3 and post rows 4 to 7, with E行数
        /// giving 8 rows. Row and column constants share values, so E値 and E初期張力 are both 3 but
        /// index different axes.
        /// </summary>
        const int E断面積 = 1;
        const int Eワイヤ降伏 = 2;
        const int E初期張力 = 3;
        //支柱
        const int E支柱規格 = 4;
        const int E断面二次 = 5;
        const int E断面係数 = 6;
        const int E支柱降伏 = 7;
        const int E行数 = 8;
        //一覧表
        const int S部位 = 0;
        /// <summary>
        /// Column indices of the side-wall concrete sheet. S列数 is its column count.
        /// </summary>
        const int S記号 = 1;
        const int S単位 = 2;
        const int S値 = 3;
        const int S列数 = 4;
        //側壁
        const int Sコンクリσck = 0;
        /// <summary>
        /// Row indices of the concrete sheet. SetSaku and MakeSakuHeader address the same rows with
        /// the literals 0 to 3.
        /// </summary>
        const int S単位体積重量 = 1;
        const int S許容圧縮 = 2;
        const int S許容せん断 = 3;
        const int S行数 = 4;
        //計算一覧表
        const int L行 = 0;
        /// <summary>
        /// Columns of the per-stone list. L岩塊ID holds the stone id that EnterCell and
        /// buttonWord_Click read back. L安定度色 is a narrow colour-only column.
        /// </summary>
        const int L岩塊ID = 1;
        const int L岩塊番号 = 2;
        const int L形態 = 3;
        const int L安定度 = 4;
        const int L安定度色 = 5;
        const int L標高 = 6;
        const int L落石エネルギ = 7;
        const int Lエネルギ判定 = 8;
        const int L列数 = 9;
        //計算表
        const int J項目 = 0;
        /// <summary>
        /// Columns of the fence-cover check sheet. J押抜ヘルプ is the help-button column to the right of
        /// punching shear; in the other rows the punching-shear cells span over it.
        /// </summary>
        const int J単位 = 1;
        const int J曲げモーメント = 2;
        const int J押抜せん断 = 3;
        const int J押抜ヘルプ = 4;
        const int J列数 = 5;
        //計算表
        const int J計算値 = 0;
        /// <summary>
        /// Rows of the fence-cover check sheet. Only J割増係数, the increase-factor row, is editable.
        /// </summary>
        const int J許容値 = 1;
        const int J割増係数 = 2;
        const int J判定 = 3;
        const int J行数 = 4;
        /// <summary>
        /// Set true only at the end of the constructor. Resize can fire from InitializeComponent
        /// before SpreadL is assigned, and this flag makes the handler skip those early calls.
        /// </summary>
        bool m_initFlg = false;

        private System.ComponentModel.IContainer components;
        private FarPoint.Win.Spread.FpSpread fpSpreadTotal;
        private FarPoint.Win.Spread.SheetView fpSpreadTotal_Sheet1;
        private System.Windows.Forms.Button btnWord柵かぶり;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private FarPoint.Win.Spread.FpSpread fpSpreadSakuJ;
        private FarPoint.Win.Spread.SheetView fpSpreadSakuJ_Sheet1;
        private System.Windows.Forms.Button buttonWord;
        private FarPoint.Win.Spread.FpSpread fpSpreadList;
        private FarPoint.Win.Spread.SheetView fpSpreadList_Sheet1;
        private System.Windows.Forms.Label label1;
        private FarPoint.Win.Spread.FpSpread fpSpreadSaku;
        private FarPoint.Win.Spread.SheetView fpSpreadSaku_Sheet1;
        private FarPoint.Win.Spread.FpSpread fpSpreadEnergy;
        private FarPoint.Win.Spread.SheetView fpSpreadEnergy_Sheet1;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelHelp2;

        /// <summary>
        /// The project whose active counter and stone, concrete and temp-dir data the page uses.
        /// </summary>
        public ElroRex.Project Project { get; set; }
        public FmMain MainForm { get; set; }
        public ElroRex.Counter m_counter { get; set; }
        /// <summary>
        /// Set in the constructor only when the active counter is one of the two fence types;
        /// otherwise it stays null.
        /// </summary>
        public ModelFence? m_fence { get; set; }
        /// <summary>
        /// Each Spread property aliases a designer control, and each Sheet property holds that
        /// control's active sheet, so handlers can address cells without going through the control.
        /// </summary>
        public FarPoint.Win.Spread.FpSpread SpreadE { get; set; }
        SheetView SheetE { get; set; }
        public FarPoint.Win.Spread.FpSpread SpreadT { get; set; }
        SheetView SheetT { get; set; }
        public FarPoint.Win.Spread.FpSpread SpreadS { get; set; }
        SheetView SheetS { get; set; }
        public FarPoint.Win.Spread.FpSpread SpreadL { get; set; }
        SheetView SheetL { get; set; }
        public FarPoint.Win.Spread.FpSpread SpreadJ { get; set; }
        SheetView SheetJ { get; set; }
        /// <summary>
        /// Shared button cell type that MakeSakuJHeader uses to place the help icon.
        /// </summary>
        ButtonCellType m_btnS = new ButtonCellType();

        /// <summary>
        /// Builds the designer controls first, then resolves the fence model, then configures each
        /// sheet's size, scroll bars and header. DataToUi is not called here, so the values appear
        /// only when the page's owner or an event calls it.
        /// </summary>
        public PgFenceEncov(ElroRex.Project prj, FmMain frm)
        {
	        InitializeComponent();
            Project = prj;
            MainForm = frm;
            if (Project.ActiveCounter != null)
            {
                m_counter = Project.ActiveCounter;
                // Both counter types expose a Fence member. The cast matches the enum value, and
                // any other type leaves m_fence null.
                switch (m_counter.Type)
                {
                    case ECounterType.落石防護柵擁壁: m_fence = ((ModelFwall)m_counter).Fence; break;
                    case ECounterType.落石防護柵土中: m_fence = ((ModelFunder)m_counter).Fence; break;
                }
            }

            //エネルギー
            SpreadE = fpSpreadEnergy;
            // Each sheet gets the same shared setup through InitSpread, then a fixed size and no
            // scroll bars, so its rows must fit the heights set here. For example, 8 rows fit in
            // the 190-pixel energy sheet.
            UiUtil.InitSpread(SpreadE);
	        SheetE = SpreadE.ActiveSheet;
	        SheetE.ColumnCount = E列数;
	        SheetE.RowCount = E行数;
	        SpreadE.ButtonDrawMode = FarPoint.Win.Spread.ButtonDrawModes.Always;
	        SpreadE.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
	        SpreadE.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            SpreadE.Width = 380;
            SpreadE.Height = 190;
	        SpreadE.AutoClipboard = true;
	        SheetE.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
	        MakeEnergyHeader(SheetE);
            //合計値
            SpreadT = fpSpreadTotal;
            UiUtil.InitSpread(SpreadT);
            SheetT = SpreadT.ActiveSheet;
	        // The total sheet is one row by four columns: label, symbol, unit and value.
	        // MakeTotalHeader fills exactly columns 0 to 3.
	        SheetT.ColumnCount = 4;
	        SheetT.RowCount = 1;
            SpreadT.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            SpreadT.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            SpreadT.AutoClipboard = true;
            SheetT.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            MakeTotalHeader(SheetT);
            //寸法
            SpreadS = fpSpreadSaku;
            UiUtil.InitSpread(SpreadS);
            SheetS = SpreadS.ActiveSheet;
	        SheetS.ColumnCount = S列数;
	        SheetS.RowCount = S行数;
	        SpreadS.ButtonDrawMode = FarPoint.Win.Spread.ButtonDrawModes.Always;
	        SpreadS.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
	        SpreadS.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
	        SpreadS.Width = 380;
	        SpreadS.Height = 106;
	        SpreadS.AutoClipboard = true;
	        SheetS.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
	        MakeSakuHeader(SheetS);
	        //一覧
	        SpreadL = fpSpreadList;
            UiUtil.InitSpread(SpreadL);
            SheetL = SpreadL.ActiveSheet;
	        // No RowCount is set for the list. SetStoneSheet sizes it from the counter's stone ids
	        // on every redraw, and the vertical scroll bar stays available because Resize sets the
	        // list's height.
	        SheetL.ColumnCount = L列数;
	        SpreadL.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
	        SpreadL.Width = 413;
	        SpreadL.AutoClipboard = true;
        	SheetL.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
	        MakeListHeader(SheetL);
            //基礎
            SpreadJ = fpSpreadSakuJ;
            UiUtil.InitSpread(SpreadJ);
            SheetJ = SpreadJ.ActiveSheet;
	        SheetJ.ColumnCount = J列数;
	        SheetJ.RowCount = J行数;
	        SpreadJ.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
	        SpreadJ.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            SpreadJ.Width = 380;
            SpreadJ.Height = 106;
	        SpreadJ.AutoClipboard = true;
            SheetJ.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
	        MakeSakuJHeader(SheetJ);
	        
	        // From here on Resize may touch SpreadL.
	        m_initFlg = true;
        }

        //***	
        private void PgFenceEncov_Shown(object sender, EventArgs e)
        {
	        // Runs the resize logic once the page is first shown, so the list fills the page
	        // height before any user resize.
	        PgFenceEncov_Resize(sender, e);
        }

        private void PgFenceEncov_Resize(object sender, EventArgs e)
        {
	        // Skips calls made before the constructor finishes and calls made while the page has
	        // no width, such as when minimised.
	        if(m_initFlg == false) return;
            if (this.ClientSize.Width <= 0) return;
            // Stretches the list down to the bottom margin. For example, a client height of 512
            // with the list top at 111 gives a height of 401 minus AppConst.UiSpaceBottom.
            SpreadL.Height = this.ClientSize.Height - SpreadL.Top - AppConst.UiSpaceBottom;
        }

        //エネルギー吸収量---------------------
        private void fpSpreadEnergy_ClipboardPasting(object sender, ClipboardPastingEventArgs e)
        {
        }

	/// <summary>
	/// After a paste into the energy sheet, UiToData reads the pasted input back into the model and
	/// DataToUi rewrites the sheet with the normalised value.
	/// </summary>
	private void fpSpreadEnergy_ClipboardPasted(object sender, ClipboardPastedEventArgs e)
	{
		UiToData();
            DataToUi();
        }

	private void fpSpreadSaku_ClipboardPasting(object sender, ClipboardPastingEventArgs e)
	{
		// Marking the paste as handled stops it, so the concrete sheet takes no pasted values.
		e.Handled = true;
        }

	/// <summary>
	/// Empty handler, so pastes go ahead here; fpSpreadSakuJ_ClipboardPasted then syncs the model.
	/// </summary>
	private void fpSpreadSakuJ_ClipboardPasting(object sender, ClipboardPastingEventArgs e)
	{
        }

	private void fpSpreadTotal_ClipboardPasting(object sender, ClipboardPastingEventArgs e)
	{
		// Pastes into the read-only total sheet are cancelled.
		e.Handled = true;
        }

	private void fpSpreadList_ClipboardPasting(object sender, ClipboardPastingEventArgs e)
	{
		// Pastes into the stone list are cancelled, which keeps the hidden id column intact.
		e.Handled = true;
        }

        //***
        private void fpSpreadEnergy_KeyDown(object sender, KeyEventArgs e)
        {
	        // UiUtil.DeleteKeyDown decides whether the key was a handled delete. Only then is the
	        // cleared cell synced to the model and redrawn.
	        if(UiUtil.DeleteKeyDown(sender, e) == false) return;
	        UiToData();
            DataToUi();
        }

	private void fpSpreadEnergy_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
	{
		// Dispatches on the clicked row. The post-spec row opens the H-section steel dialog and
		// the wire-spec row opens the wire rope dialog, both in selection mode. On OK, the chosen
		// name is stored on the fence and every sheet is redrawn. Other rows do nothing.
		if (m_fence == null) return;
		switch(e.Row)
		{
			case E支柱規格:
				using (FmHtypesteel fm = new FmHtypesteel())
				{
					fm.Mode = EfmMode.選択;
					fm.Project = Project;
					if (fm.ShowDialog() == DialogResult.OK)
					{
						m_fence.支柱部材 = fm.SelectedName;
						DataToUi();
						SpreadE.Refresh();
					}
				}
				break;
			case Eワイヤ規格:
				using (FmWirerope fm = new FmWirerope())
				{
					fm.Mode = EfmMode.選択;
					fm.Project = Project;
					if (fm.ShowDialog() == DialogResult.OK)
					{
						m_fence.ワイヤロープ部材 = fm.SelectedName;
						DataToUi();
						SpreadE.Refresh();
					}
				}
				break;
			default: break;
		}
        }

	private void fpSpreadSaku_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
	{
		if (m_fence == null) return;

		switch(e.Row)
		{
			// Row 0 is the σck row. The concrete dialog returns an index into Project.Concretes,
			// and that entry's BasisStrength becomes the fence's σck.
			case 0: //σck
				using (FmConcrete fm = new FmConcrete())
				{
					fm.Mode = EfmMode.選択;
					fm.Project = Project;
					if (fm.ShowDialog() == DialogResult.OK)
					{
						m_fence.σck = Project.Concretes[fm.SelectedIndex].BasisStrength;
						DataToUi();
						SpreadS.Refresh();
					}
				}
				break;
			default: break;
		}
        }

	/// <summary>
	/// Any cell change in the energy sheet is read back and redrawn at once, so dependent values
	/// and judgments follow the input.
	/// </summary>
	private void fpSpreadEnergy_Change(object sender, ChangeEventArgs e)
	{
		UiToData();
            DataToUi();
        }

        /// <summary>
        /// The concrete sheet has no input cells, so this sync mostly redraws after other changes.
        /// </summary>
        private void fpSpreadSaku_Change(object sender, ChangeEventArgs e)
        {
            UiToData();
            DataToUi();
        }

        /// <summary>
        /// A change to either increase factor is stored and the bending and punching-shear results
        /// are redrawn.
        /// </summary>
        private void fpSpreadSakuJ_Change(object sender, ChangeEventArgs e)
        {
            UiToData();
            DataToUi();
        }

        /// <summary>
        /// Same delete handling as the energy sheet, applied to the increase-factor cells.
        /// </summary>
        private void fpSpreadSakuJ_KeyDown(object sender, KeyEventArgs e)
        {
            if (UiUtil.DeleteKeyDown(sender, e) == false) return;
            UiToData();
            DataToUi();
        }

        /// <summary>
        /// Syncs pasted increase factors, since this sheet's pasting handler lets pastes through.
        /// </summary>
        private void fpSpreadSakuJ_ClipboardPasted(object sender, ClipboardPastedEventArgs e)
        {
            UiToData();
            DataToUi();
        }

        //***
        private void fpSpreadList_EnterCell(object sender, EnterCellEventArgs e)
	{
		if (Project == null) return;
		// The id cell is filled by SetStoneRow, so every listed row holds an int here. The id is
		// stored on the active counter, and SetedStone recolours the rows and updates the detail
		// button.
		int selId = (int)SheetL.Cells[e.Row, L岩塊ID].Value;
		ElroRex.Counter? counter = Project.ActiveCounter;
		if (counter != null)
		{
			counter.UiSelectedStoneId = selId;
			SetedStone();
		}
	}

	//印刷詳細
	private void buttonWord_Click(object sender, EventArgs e)
	{
	        // Needs a fence and at least one stone. The active row must also fall inside the
	        // counter's stone energy list before its id is read.
	        if (m_fence == null || m_counter.StoneIds.Length <= 0) return;
		int ti = this.SheetL.ActiveRow.Index;
		if(ti < 0 || ti >= (int)Project.ActiveCounter.StoneEnergys.Count) return;
		// The id is converted from the cell value with the stone id parameter's FromSpread, and a
		// null result stops the report.
		int sid = ElroRex.PmStone.Id.FromSpread(SheetL.Cells[SheetL.ActiveRow.Index, L岩塊ID].Value);
		if (Symerix.VmI.IsNull(sid)) return;
		try
		{
			// Targets the counter at this stone before the report is written, so the report is
			// built for the selected row's stone.
			m_counter.SetTargetStone(sid);
			// Asks the main form's temp directory for a .docx path that is not locked, so a copy
			// still open from an earlier report does not block a new one.
			string path = MainForm.TempDir.NotLockedFilePath("防護柵吸収エネルギー", "docx");
			using (var docx = new Docx(path, WordBase.ElroRexSectionProp().Build()))
			{
				switch (m_counter.Type)
				{
					case ECounterType.落石防護柵擁壁:
						// Only the two fence counter types write content. UiUtil.Show runs after
						// the using block has disposed the Docx.
						new WordFwall(docx, (ModelFwall)m_counter).吸収エネルギー();
						break;
					case ECounterType.落石防護柵土中:
						new WordFunder(docx, (ModelFunder)m_counter).吸収エネルギー();
						break;
				}
			}

			UiUtil.Show(path);
		}
		catch (Exception ex)
		{
			// Any exception from building or opening the report is shown as a warning with its
			// message instead of leaving the page.
			MessageBox.Show(ex.Message, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
	}
	//印刷①
	private void btnWord柵かぶり_Click(object sender, EventArgs e)
	{
		// Writes the fence-cover report for the whole fence, with no stone selection. The path,
		// disposal order and error handling are the same as for the detail report.
		if(m_fence == null) return;
		try
		{
			string path = MainForm.TempDir.NotLockedFilePath("柵かぶり", "docx");
			using (var docx = new Docx(path, WordBase.ElroRexSectionProp().Build()))
			{
				switch (m_counter.Type)
				{
					case ECounterType.落石防護柵擁壁:
						new WordFwall(docx, (ModelFwall)m_counter).柵かぶり();
						break;
					case ECounterType.落石防護柵土中:
						new WordFunder(docx, (ModelFunder)m_counter).柵かぶり();
						break;
				}
			}

			UiUtil.Show(path);
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
    }

    //***
    private void fpSpreadEnergy_Enter(object sender, EventArgs e)
	{
        // Each sheet switches to a simple focus frame when it gains focus and to none when it
        // loses focus, so only the focused sheet shows a frame.
        SpreadE.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
    }

    private void fpSpreadEnergy_Leave(object sender, EventArgs e)
    {
        SpreadE.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
    }

    private void fpSpreadTotal_Enter(object sender, EventArgs e)
	{
        SpreadT.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
    }

    private void fpSpreadTotal_Leave(object sender, EventArgs e)
    {
        SpreadT.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
    }

    private void fpSpreadSaku_Enter(object sender, EventArgs e)
    {
        SpreadS.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
    }

    private void fpSpreadSaku_Leave(object sender, EventArgs e)
    {
        SpreadS.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
    }

    private void fpSpreadSakuJ_Enter(object sender, EventArgs e)
    {
        SpreadJ.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
    }

    private void fpSpreadSakuJ_Leave(object sender, EventArgs e)
    {
        SpreadJ.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
    }

    private void fpSpreadList_Enter(object sender, EventArgs e)
    {
        SpreadL.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
    }

    private void fpSpreadList_Leave(object sender, EventArgs e)
    {
        SpreadL.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
    }

    private void fpSpreadSakuJ_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
    {
        // Only the help column reacts. Within it only the increase-factor row, where
        // MakeSakuJHeader placed the icon, opens help.
        if (e.Column != J押抜ヘルプ) return;

        switch (e.Row)
        {
            case J割増係数: help押抜割増(); break;
            default: break;
        }
    }

    //***
    public void DataToUi()
    {
	        // Redraws every sheet from the model. SetedStone runs before SetStoneSheet, so on the
	        // first call its row-colour loop finds empty id cells and skips them, and SetStoneRow
	        // colours new rows itself.
	        SetEnergy(SheetE);
            SetTotalEnergy(SheetT);
            SetSaku(SheetS);
            SetedStone();
            SetStoneSheet();
            SetSakuJ(SheetJ);
            //基礎に無し
            btnWord柵かぶり.Enabled = m_fence != null;
            //ガイド表示
            labelHelp2.Visible = MainForm.Setting.FlgGuideString;
        }

        public void UiToData()
        {
	        // Reads back only the editable cells: initial tension T0 and the two increase factors.
	        GetEnergy(SheetE);
	        GetSaku(SheetS);
            GetSakuJ(SheetJ);
        }

        /// <summary>
        /// Enables the detail button only when there is a fence and the counter reports a stone
        /// calculation book for the selected stone.
        /// </summary>
        private void SetedStone()
	{
		//詳細印刷可否
        buttonWord.Enabled = m_fence != null &&
            m_counter.IsCalcbookAble(m_counter.UiSelectedStoneId) == ECalcbook.可_岩塊の計算書;
        //印刷ボタンテキスト
        string s = "　　計算詳細[";
        // The button text shows the selected stone's number, "???" when no stone has that id, or
        // "---" when the report is unavailable. Row colours are refreshed only when the stone is
        // found.
        if (buttonWord.Enabled)
        {
			Stone? stone = Project.Stones.GetById(m_counter.UiSelectedStoneId);
			if (stone != null)
			{
				s += stone.StoneNo;
				buttonWord.Text = s + "]";
				//選択行背景
				for(int r = 0; r < SheetL.RowCount; r++)
				{
					Cell c = SheetL.Cells[r, L岩塊ID];
					if(c.Value == null) continue;
					// Marks the selected stone's row-number cell with the selection colour and
					// every other row with the selectable colour.
					int id = (int)c.Value;
					SheetL.Cells[r, L行].BackColor = 
						m_counter.UiSelectedStoneId == id ? AppConst.ColorCellBackSelect : AppConst.ColorCellBackSelectable;
				}
				return;
			}
			buttonWord.Text = s + "???]";
		}
		else
		{
			buttonWord.Text = s + "---]";
		}
	}

	//一覧
	private void SetStoneSheet()
	{
		// Sizes the list to the counter's stone id count and rebuilds every row.
		if (m_fence == null) return;
        SheetL.RowCount = m_counter.StoneIds.Length;
		for (int r = 0; r < SheetL.Rows.Count; r++)
		{
			SetStoneRow(r);
		}
    }

	private void SetStoneRow(int rowIdx)
	{
        int id = -2100000000;
        // Rows whose id cell already holds a value keep that id. Only empty id cells take the id
        // at the same index in StoneIds, and those cells are then locked.
        Cell c = SheetL.Cells[rowIdx, L岩塊ID];
        bool canSet = false;
        if(c.Value == null)
        {
            id = m_counter.StoneIds[rowIdx];
            c.Value = id;
            UiUtil.SetCellStat(c, EcellStat.Lock);
            canSet = true;
        }
        else
        {
			id = (int)c.Value;
        }
        Row r = SheetL.Rows[rowIdx];
		Stone? stone = Project.Stones.GetById(id);
		// A row whose id has no matching stone is painted out-of-range and made unfocusable. Its
		// other cells are left as they were.
		if (stone == null)
        {
            r.BackColor = AppConst.ColorCellBackOutrange;
            r.CanFocus = false;
            return;
        }
        // The counter is re-targeted at each row's stone before the row is filled, and the energy
        // and judgment below are read from m_fence right after. After the loop the counter is
        // targeted at the last row with a stone.
        m_counter.SetTargetStone(id);
        r.CanFocus = true;
		//#見出し
        if (canSet)
        {
            c = SheetL.Cells[rowIdx, L行];
            c.Value = rowIdx + 1;
            c.BackColor = id == m_counter.UiSelectedStoneId ?
				AppConst.ColorCellBackSelect : AppConst.ColorCellBackSelectable;
            c.Locked = true;
        }
        //Stone-no
        c = SheetL.Cells[rowIdx, L岩塊番号];
        UiUtil.SetCellStat(c, EcellStat.LockFocus);
        c.Value = stone.StoneNo;
        c = SheetL.Cells[rowIdx, L形態];
        UiUtil.SetCellStat(c, EcellStat.LockFocus);
        c.Value = stone.Posture;
        c = SheetL.Cells[rowIdx, L安定度];
        UiUtil.SetCellStat(c, EcellStat.LockFocus);
        // A stability of 0 shows as an empty cell. The colour cell indexes ColorCellBackStabilitys
        // by stability, so the value must be a valid index into that array.
        c.Value = stone.Stability == 0 ? null : stone.Stability;
        //stability 
        c = SheetL.Cells[rowIdx, L安定度色];
        c.BackColor = AppConst.ColorCellBackStabilitys[stone.Stability];
        //elevation
        c = SheetL.Cells[rowIdx, L標高];
        UiUtil.SetCellStat(c, EcellStat.LockFocus);
        c.Value = ElroRex.PmStone.Elevation.ToSpread(stone.Elevation);
        //エネルギー
        c = SheetL.Cells[rowIdx, L落石エネルギ];
        UiUtil.SetCellStat(c, EcellStat.LockFocus);
        // Fall energy and its judgment come from the fence model for the stone just targeted.
        c.Value = ElroRex.PmFence.Ei.ToSpread(m_fence.Ei);
        c = SheetL.Cells[rowIdx, Lエネルギ判定];
        UiUtil.SetCellStat(c, EcellStat.LockFocus);
        UiUtil.SetCellJudge(c, m_fence.結果_吸収可能エネルギ);
    }

	//値
	//#見出し（ワイヤ）
	private void GetEnergy(FarPoint.Win.Spread.SheetView sheet)
	{
		if(m_fence == null) return;
		int col = E値;
		// Only initial tension is input. Normalize turns the raw cell value into a model value
		// before it is stored.
		m_fence.T0 = PmFence.T0.Normalize(sheet.Cells[E初期張力, col].Value);
	}

	//#見出し（ワイヤ）
	private void SetEnergy(FarPoint.Win.Spread.SheetView sheet)
	{
		if(m_fence == null) return;
		int col = E値;
		// The wire and post spec names go into column 2, which MakeEnergyHeader spans over the
		// value column in these rows.
		sheet.Cells[Eワイヤ規格, 2].Value = m_fence.ワイヤロープ部材;
		sheet.Cells[E断面積, col].Value = ElroRex.PmFence.A.ToSpread(m_fence.A);
		sheet.Cells[Eワイヤ降伏, col].Value = ElroRex.PmFence.Ty.ToSpread(m_fence.Ty);
		sheet.Cells[E初期張力, col].Value = PmFence.T0.ToSpread(m_fence.T0);
		sheet.Cells[E支柱規格, 2].Value = m_fence.支柱部材;
		sheet.Cells[E断面二次, col].Value = ElroRex.PmFence.I.ToSpread(m_fence.I);
		sheet.Cells[E断面係数, col].Value = ElroRex.PmFence.Z.ToSpread(m_fence.Z);
		sheet.Cells[E支柱降伏, col].Value = ElroRex.PmFence.σy.ToSpread(m_fence.σy);
	}

	//値
	private void SetTotalEnergy(FarPoint.Win.Spread.SheetView sheet)
	{
		if(m_fence == null) return;
		// Writes the fence's total absorbed energy ET into the value column of the only row.
		sheet.Cells[0, 3].Value = ElroRex.PmFence.ET.ToSpread(m_fence.ET);
	}
	//値
	//#見出し（側壁）
	private void GetSaku(FarPoint.Win.Spread.SheetView sheet)
	{
		if(m_fence == null) return;
	}

	//#見出し（側壁）
	private void SetSaku(FarPoint.Win.Spread.SheetView sheet)
	{
		if(m_fence == null) return;
		int col = 3;
		// σck is shown as text with its unit appended in column 2, which spans into the value
		// column. γc comes from the project's concrete set, not from the fence.
		sheet.Cells[0, 2].Value = ElroRex.PmFence.σck.ToTextSpc(m_fence.σck) + "(N/mm2)";
		sheet.Cells[1, col].Value = ElroRex.Parts.PmConcrete.GammaC.ToSpread(Project.Concretes.GammaC);
		sheet.Cells[2, col].Value = ElroRex.PmFence.σca.ToSpread(m_fence.σca);
		sheet.Cells[3, col].Value = ElroRex.PmFence.τa.ToSpread(m_fence.τa);
	}

	//値
	private void GetSakuJ(FarPoint.Win.Spread.SheetView sheet)
	{
		if(m_fence == null) return;
		//曲モ
		int col = J曲げモーメント;
		// Both increase factors are normalised from their cells, using the bending parameter for
		// one and the fence-cover punching-shear parameter for the other.
		m_fence.柵かぶり.割増係数_曲モ = ElroRex.PmFence.割増係数_曲モ.Normalize(sheet.Cells[J割増係数, col].Value);
		col = J押抜せん断;
		m_fence.柵かぶり.割増係数_押せ = ElroRex.Model.Pm柵かぶり.割増係数_押せ.Normalize(sheet.Cells[J割増係数, col].Value);
	}
	//値
	//# 基礎
	private void SetSakuJ(FarPoint.Win.Spread.SheetView sheet)
	{
		if(m_fence == null) return;
		int col = J曲げモーメント;
		// Writes the calculated and allowed values, the factor, and a judgment for bending, then
		// the same for punching shear.
		sheet.Cells[J計算値, col].Value = ElroRex.PmFence.σ.ToSpread(m_fence.柵かぶり.σ);
		sheet.Cells[J許容値, col].Value = ElroRex.PmFence.σlimit.ToSpread(m_fence.柵かぶり.σlimit);
		sheet.Cells[J割増係数, col].Value = ElroRex.PmFence.割増係数_曲モ.ToSpread(m_fence.柵かぶり.割増係数_曲モ);
		UiUtil.SetCellJudge(sheet.Cells[J判定, col], m_fence.柵かぶり.結果_曲げモーメント);
		col = J押抜せん断;
		sheet.Cells[J計算値, col].Value = ElroRex.Model.Pm柵かぶり.τ.ToSpread(m_fence.柵かぶり.τ);
		// The allowed punching-shear value is formatted with the τ parameter, the same one used
		// for the calculated value.
		sheet.Cells[J許容値, col].Value = ElroRex.Model.Pm柵かぶり.τ.ToSpread(m_fence.柵かぶり.τlimit);
		sheet.Cells[J割増係数, col].Value = ElroRex.Model.Pm柵かぶり.割増係数_押せ.ToSpread(m_fence.柵かぶり.割増係数_押せ);
		UiUtil.SetCellJudge(sheet.Cells[J判定, col], m_fence.柵かぶり.結果_押抜せん断);
    }

    //エネルギー-----------
    //#見出し
    private void MakeEnergyHeader(FarPoint.Win.Spread.SheetView sheet)
	{
		// Builds the fixed layout of the energy sheet: labels, symbols, units, value ranges and
		// the lock state of every cell.
		int col = E部位;
        sheet.ColumnHeader.Columns[col].Width = 163;
        sheet.ColumnHeader.Cells[0, col].Value = "項目";
		sheet.Columns[col].CellType = new TextCellType();
        sheet.Cells[Eワイヤ規格, col].Value = "ワイヤロープ規格";
        // The two spec rows span columns 0 to 1 for the label and 2 to 3 for the spec name, so
        // these rows show two cells each.
        sheet.Cells[Eワイヤ規格, col].ColumnSpan = 2;
        sheet.Cells[E断面積, col].Value = "　断面積";
        sheet.Cells[Eワイヤ降伏, col].Value = "　降伏応力度";
        sheet.Cells[E初期張力, col].Value = "　初期張力";
        sheet.Cells[E支柱規格, col].Value = "支柱規格";
        sheet.Cells[E支柱規格, col].ColumnSpan = 2;
        sheet.Cells[E断面二次, col].Value = "　断面二次モーメント";
        sheet.Cells[E断面係数, col].Value = "　断面係数";
        sheet.Cells[E支柱降伏, col].Value = "　降伏応力度";
        col = E記号;
		sheet.ColumnHeader.Columns[col].Width = 50;
		sheet.ColumnHeader.Cells[0, col].Value = "記号";
		sheet.Columns[col].CellType = new TextCellType();
        sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.Center;
        sheet.Cells[E断面積, col].Value = "A";
        sheet.Cells[Eワイヤ降伏, col].Value = "Ty";
        sheet.Cells[E初期張力, col].Value = "T0";
        sheet.Cells[E断面二次, col].Value = "I";
        sheet.Cells[E断面係数, col].Value = "Z";
        sheet.Cells[E支柱降伏, col].Value = "σy";
        col = E単位;
		sheet.ColumnHeader.Columns[col].Width = 60;
		sheet.ColumnHeader.Cells[0, col].Value = "単位";
		sheet.Columns[col].CellType = new TextCellType();
        sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.Center;
        sheet.Cells[Eワイヤ規格, col].ColumnSpan = 2;
        sheet.Cells[E断面積, col].Value = "mm2";
        sheet.Cells[Eワイヤ降伏, col].Value = "kN";
		sheet.Cells[E初期張力, col].Value = "kN";
        sheet.Cells[E支柱規格, col].ColumnSpan = 2;
        sheet.Cells[E断面二次, col].Value = "cm4";
        sheet.Cells[E断面係数, col].Value = "cm3";
        sheet.Cells[E支柱降伏, col].Value = "N/mm2";
        col = E値;
		sheet.ColumnHeader.Columns[col].Width = 105;
		sheet.ColumnHeader.Cells[0, col].Value = "値";
		// SetCellRange applies each model parameter's range and format to its value cell.
		UiUtil.SetCellRange(sheet.Cells[E断面積, col],ElroRex.PmFence.A);
		UiUtil.SetCellRange(sheet.Cells[Eワイヤ降伏, col], ElroRex.PmFence.Ty);
		UiUtil.SetCellRange(sheet.Cells[E初期張力, col], ElroRex.PmFence.T0);
        sheet.Cells[E初期張力, col].ImeMode = ImeMode.Disable;
        UiUtil.SetCellRange(sheet.Cells[E断面二次, col], ElroRex.PmFence.I);
		UiUtil.SetCellRange(sheet.Cells[E断面係数, col],ElroRex.PmFence.Z);
		UiUtil.SetCellRange(sheet.Cells[E支柱降伏, col], ElroRex.PmFence.σy);
        //ロック・初期張力のみ入力
        for (int r = 0; r < E行数; r++)
        {
	        if(r == Eワイヤ規格 || r == E支柱規格) continue;
			UiUtil.SetCellStat(sheet.Cells[r, E部位], EcellStat.LockFocus);
			UiUtil.SetCellStat(sheet.Cells[r, E記号], EcellStat.LockFocus);
			UiUtil.SetCellStat(sheet.Cells[r, E単位], EcellStat.LockFocus);
			UiUtil.SetCellStat(sheet.Cells[r, E値], EcellStat.Input);
        }
		// The spec rows have no value of their own, so their two visible cells are locked.
		UiUtil.SetCellStat(sheet.Cells[Eワイヤ規格, 2], EcellStat.LockFocus);
		UiUtil.SetCellStat(sheet.Cells[Eワイヤ規格, 0], EcellStat.LockFocus);
		UiUtil.SetCellStat(sheet.Cells[E支柱規格, 0], EcellStat.LockFocus);
		UiUtil.SetCellStat(sheet.Cells[E支柱規格, 2], EcellStat.LockFocus);
		UiUtil.SetCellStat(sheet.Cells[Eワイヤ降伏, col], EcellStat.LockFocus);
		UiUtil.SetCellStat(sheet.Cells[E断面積, col], EcellStat.LockFocus);
		UiUtil.SetCellStat(sheet.Cells[E断面二次, col], EcellStat.LockFocus);
		UiUtil.SetCellStat(sheet.Cells[E断面係数, col], EcellStat.LockFocus);
		UiUtil.SetCellStat(sheet.Cells[E支柱降伏, col], EcellStat.LockFocus);
	}

	//合計
	private void MakeTotalHeader(FarPoint.Win.Spread.SheetView sheet)
	{
        // Single-row layout of the total sheet. All four cells are locked, so ET is display-only.
        int col = 0;
        sheet.ColumnHeader.Columns[col].Width = 191;
        sheet.ColumnHeader.Cells[0, col].Value = "項目";
        sheet.Columns[col].CellType = new TextCellType();
        sheet.Cells[0, col].Value = "柵の吸収エネルギー";
        col = 1;
        sheet.ColumnHeader.Columns[col].Width = 50;
        sheet.ColumnHeader.Cells[0, col].Value = "記号";
        sheet.Columns[col].CellType = new TextCellType();
        sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.Center;
        sheet.Cells[0, col].Value = "ET";
        col = 2;
        sheet.ColumnHeader.Columns[col].Width = 60;
        sheet.ColumnHeader.Cells[0, col].Value = "単位";
        sheet.Columns[col].CellType = new TextCellType();
        sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.Center;
        sheet.Cells[0, col].Value = "kJ";
        col = 3;
        sheet.ColumnHeader.Columns[col].Width = 110;
        sheet.ColumnHeader.Cells[0, col].Value = "値";
        UiUtil.SetCellRange(sheet.Cells[0, col], ElroRex.PmFence.ET);
        for (col = 0; col <= 3; col++)
        {
            UiUtil.SetCellStat(sheet.Cells[0, col], EcellStat.LockFocus);
        }
	}

    //寸法
    private void MakeSakuHeader(FarPoint.Win.Spread.SheetView sheet)
	{
        // Builds the concrete sheet's layout. Row 0 spans its unit column over the value column to
        // hold the σck text.
        int col = S部位;
        sheet.ColumnHeader.Columns[col].Width = 203;
        sheet.ColumnHeader.Cells[0, col].Value = "項目";
        sheet.Columns[col].CellType = new TextCellType();
        sheet.Cells[0, col].Value = "コンクリート設計基準強度";
        sheet.Cells[1, col].Value = "　単位体積重量";
        sheet.Cells[2, col].Value = "　許容圧縮応力度";
        sheet.Cells[3, col].Value = "　許容せん断応力度";
        col = S記号;
        sheet.ColumnHeader.Columns[col].Width = 50;
        sheet.ColumnHeader.Cells[0, col].Value = "記号";
        sheet.Columns[col].CellType = new TextCellType();
        sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.Center;
        sheet.Cells[0, col].Value = "σck";
        sheet.Cells[1, col].Value = "γc";
        sheet.Cells[2, col].Value = "σca";
        sheet.Cells[3, col].Value = "τa";
        col = S単位;
        sheet.ColumnHeader.Columns[col].Width = 60;
        sheet.ColumnHeader.Cells[0, col].Value = "単位";
        sheet.Columns[col].CellType = new TextCellType();
        sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.Center;
        sheet.Cells[0, col].ColumnSpan = 2;
        sheet.Cells[1, col].Value = "kN/m3";
        sheet.Cells[2, col].Value = "N/mm2";
        sheet.Cells[3, col].Value = "N/mm2";
        col = S値;
        sheet.ColumnHeader.Columns[col].Width = 65;
        sheet.ColumnHeader.Cells[0, col].Value = "値";
        UiUtil.SetCellRange(sheet.Cells[1, col], ElroRex.Parts.PmConcrete.GammaC);
        UiUtil.SetCellRange(sheet.Cells[2, col], ElroRex.PmFence.σca);
        UiUtil.SetCellRange(sheet.Cells[3, col], ElroRex.PmFence.τa);
        // Rows 1 to 3 are fully locked. Row 0 is skipped and its three visible cells are locked
        // after the loop, because its value column is covered by the span.
        for (int r = 0; r < S行数; r++)
        {
	        if(r == 0) continue;
	        UiUtil.SetCellStat(sheet.Cells[r, S部位], EcellStat.LockFocus);
	        UiUtil.SetCellStat(sheet.Cells[r, S記号], EcellStat.LockFocus);
	        UiUtil.SetCellStat(sheet.Cells[r, S値], EcellStat.LockFocus);
	        UiUtil.SetCellStat(sheet.Cells[r, S単位], EcellStat.LockFocus);
		}
		UiUtil.SetCellStat(sheet.Cells[0, 2], EcellStat.LockFocus);
		UiUtil.SetCellStat(sheet.Cells[0, 0], EcellStat.LockFocus);
		UiUtil.SetCellStat(sheet.Cells[0, 1], EcellStat.LockFocus);
	}
	//一覧
	private void MakeListHeader(FarPoint.Win.Spread.SheetView sheet)
	{
        //２重ヘッダ
        sheet.ColumnHeader.Rows.Count = 2;
        int col = L行;
        sheet.ColumnHeader.Columns[col].Width = 35;
        sheet.ColumnHeader.Cells[0, col].Value = "行";
        sheet.ColumnHeader.Cells[0, col].RowSpan = 2;
        sheet.ColumnHeader.Cells[0, col].Font = AppConst.SpreadHeaderFontSmall;
        // Row numbers start at 1 and can be sorted, which reorders rows together with their stored
        // ids.
        sheet.Columns[col].CellType = new NumberCellType() { MinimumValue = 1, DecimalPlaces = 0 };
        sheet.Columns[col].AllowAutoSort = true;
        col = L岩塊ID;
        sheet.ColumnHeader.Columns[col].Width = 35;
        sheet.ColumnHeader.Columns[col].Visible = true;
        sheet.ColumnHeader.Cells[0, col].Value = "岩塊ID";
        sheet.ColumnHeader.Cells[0, col].RowSpan = 2;
        sheet.Columns[col].CellType = new NumberCellType() { MinimumValue = 0, DecimalPlaces = 0 };
        // The id column stays in the sheet for lookups but is shown only when the debug flag is
        // set.
        sheet.Columns[col].Visible = AppConst.FlgDebug;
        col = L岩塊番号;
        sheet.ColumnHeader.Columns[col].Width = 65;
        sheet.ColumnHeader.Cells[0, col].Value = "岩塊番号";
        sheet.ColumnHeader.Cells[0, col].Font = AppConst.SpreadHeaderFontSmall;
        sheet.ColumnHeader.Cells[0, col].RowSpan = 2;
        sheet.Columns[col].CellType = new TextCellType();
		sheet.Columns[col].AllowAutoSort = true;
        col = L形態;
        sheet.ColumnHeader.Columns[col].Width = 40;
        sheet.ColumnHeader.Cells[0, col].Value = "形態";
        sheet.ColumnHeader.Cells[0, col].HorizontalAlignment = CellHorizontalAlignment.General;
        sheet.ColumnHeader.Cells[0, col].RowSpan = 2;
        sheet.Columns[col].CellType = new TextCellType();
        sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.Center;
		sheet.Columns[col].AllowAutoFilter = true;
        col = L安定度;
        sheet.ColumnHeader.Columns[col].Width = 35;
        sheet.ColumnHeader.Cells[0, col].Value = "安定度";
        sheet.ColumnHeader.Cells[0, col].Font = AppConst.SpreadHeaderFontSmall;
        sheet.ColumnHeader.Cells[0, col].HorizontalAlignment = CellHorizontalAlignment.General;
        sheet.ColumnHeader.Cells[0, col].RowSpan = 2;
        // The stability header spans both the number column and the narrow colour column.
        sheet.ColumnHeader.Cells[0, col].ColumnSpan = 2;
        col = L安定度;
        sheet.Columns[col].CellType = new NumberCellType() { 
            MinimumValue = (double)ElroRex.PmStone.Stability.Min,
            MaximumValue = (double)ElroRex.PmStone.Stability.Max, 
            DecimalPlaces = 0
        };
        sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.Center;
        sheet.Columns[col].AllowAutoFilter = true;
        col = L安定度色;
        sheet.ColumnHeader.Columns[col].Width = 15;
        col = L標高;
        sheet.ColumnHeader.Columns[col].Width = 70;
        sheet.ColumnHeader.Cells[0, col].Value = "標高";
        sheet.ColumnHeader.Cells[1, col].Value = "(m)";
        // The elevation column's limits and decimal places come from the stone elevation
        // parameter.
        sheet.Columns[col].CellType = new NumberCellType() { MinimumValue = ElroRex.PmStone.Elevation.Min, MaximumValue = ElroRex.PmStone.Elevation.Max, DecimalPlaces = ElroRex.PmStone.Elevation.Under };
        sheet.Columns[col].AllowAutoSort = true;
        col = L落石エネルギ;
        sheet.ColumnHeader.Columns[col].Width = 90;
		sheet.ColumnHeader.Cells[0, col].Value = "落石エネ ルギー(kJ)";
        sheet.ColumnHeader.Cells[0, col].RowSpan = 2;
        sheet.ColumnHeader.Cells[0, col].HorizontalAlignment = CellHorizontalAlignment.General;
		// The cast expects SetColumnRange to leave a NumberCellType on the column. Negative fall
		// energies are drawn in red.
		UiUtil.SetColumnRange(sheet.Columns[col], ElroRex.PmFence.Ei);
        ((NumberCellType)sheet.Columns[col].CellType).NegativeRed = true;
        sheet.Columns[col].AllowAutoSort = true;
        col = Lエネルギ判定;
        sheet.ColumnHeader.Columns[col].Width = 40;
        sheet.ColumnHeader.Cells[0, col].Value = "判定";
        sheet.ColumnHeader.Cells[0, col].RowSpan = 2;
        sheet.ColumnHeader.Cells[0, col].Font = AppConst.SpreadHeaderFontSmall;
        sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.Center;
        sheet.Columns[col].CellType = new TextCellType();
        sheet.Columns[col].AllowAutoFilter = true;
    }
    //柵かぶり照査
    private void MakeSakuJHeader(FarPoint.Win.Spread.SheetView sheet)
    {
        // Builds the fence-cover check sheet with a column for bending and a column for punching
        // shear, and fixed unit and label columns.
        int col = J項目;
        sheet.ColumnHeader.Columns[col].Width = 103;
        sheet.ColumnHeader.Cells[0, col].Value = "項目";
        sheet.Columns[col].CellType = new TextCellType();
        sheet.Cells[J計算値, col].Value = "計算値";
        sheet.Cells[J許容値, col].Value = "許容値";
        sheet.Cells[J割増係数, col].Value = "割増係数";
        sheet.Cells[J割増係数, col].ColumnSpan = 2;
        sheet.Cells[J判定, col].Value = "判定";
        sheet.Cells[J判定, col].ColumnSpan = 2;
        col = J単位;
        sheet.ColumnHeader.Columns[col].Width = 55;
        sheet.ColumnHeader.Cells[0, col].Value = "単位";
        sheet.Cells[J計算値, col].Value = "N/mm2";
        sheet.Cells[J許容値, col].Value = "N/mm2";
        col = J曲げモーメント;
        sheet.ColumnHeader.Columns[col].Width = 110;
        sheet.ColumnHeader.Cells[0, col].Value = "曲げモーメント";
        // Literal rows 0 to 2 are J計算値, J許容値 and J割増係数.
        UiUtil.SetCellRange(sheet.Cells[0, col], ElroRex.PmFence.σ);
        UiUtil.SetCellRange(sheet.Cells[1, col], ElroRex.PmFence.σlimit);
        UiUtil.SetCellRange(sheet.Cells[2, col], ElroRex.PmFence.割増係数_曲モ);
        sheet.Cells[J割増係数, col].ImeMode = ImeMode.Disable;
        sheet.Cells[J判定, col].CellType = new TextCellType();
        sheet.Cells[J判定, col].HorizontalAlignment = CellHorizontalAlignment.Center;
        col = J押抜せん断;
        sheet.ColumnHeader.Columns[col].Width = 87;
        sheet.ColumnHeader.Cells[0, col].Value = "押し抜きせん断";
        sheet.ColumnHeader.Cells[0, col].ColumnSpan = 2;
        // Punching-shear cells span into the help column except in the increase-factor row, where
        // the help icon takes that column.
        sheet.Cells[J計算値,col].ColumnSpan = 2;
        UiUtil.SetCellRange(sheet.Cells[J計算値, col], ElroRex.Model.Pm柵かぶり.τ);
        sheet.Cells[J許容値, col].ColumnSpan = 2;
        UiUtil.SetCellRange(sheet.Cells[J許容値, col], ElroRex.Model.Pm柵かぶり.τ);
        UiUtil.SetCellRange(sheet.Cells[J割増係数, col], ElroRex.Model.Pm柵かぶり.割増係数_押せ);
        sheet.Cells[J割増係数, col].ImeMode = ImeMode.Disable;
        sheet.Cells[J判定, col].ColumnSpan = 2;
        sheet.Cells[J判定, col].CellType = new TextCellType();
        sheet.Cells[J判定, col].HorizontalAlignment = CellHorizontalAlignment.Center;
        col = J押抜ヘルプ;
        sheet.ColumnHeader.Columns[col].Width = 23;
        // The help icon uses the shared m_btnS button type. Its click reaches
        // fpSpreadSakuJ_ButtonClicked.
        UiUtil.SetCellIcon(sheet.Cells[J割増係数, col], m_btnS, EsupportIcon.Help);
        // Locks every cell except the two increase-factor values in row J割増係数.
        for (int r = 0; r < J行数; r++)
        {
            UiUtil.SetCellStat(sheet.Cells[r, J項目], EcellStat.LockFocus);
            UiUtil.SetCellStat(sheet.Cells[r, J単位], EcellStat.LockFocus);
            if (r == J割増係数)
            {
                UiUtil.SetCellStat(sheet.Cells[r, J曲げモーメント], EcellStat.Input);
                UiUtil.SetCellStat(sheet.Cells[r, J押抜せん断], EcellStat.Input);
            }
            else
            {
                UiUtil.SetCellStat(sheet.Cells[r, J曲げモーメント], EcellStat.LockFocus);
                UiUtil.SetCellStat(sheet.Cells[r, J押抜せん断], EcellStat.LockFocus);
            }
        }
    }


    /// <summary>
    /// Builds a small HTML help page in a temp folder and shows it in a modal 400 by 300 web view.
    /// The folder is disposed only after the dialog closes, so the page stays readable while it is
    /// shown.
    /// </summary>
    private void help押抜割増()
    {
        using(var tempDir = new TempDir(EtempLocate.ThisTime))
        {
            //help
            Document page = new Document("work", tempDir.Path);
            // The page is saved as index.html under the "work" folder, which is the path the web
            // view loads.
            Page pagei = page["index"];
            pagei.AddH(4, "押し抜きせん断の割増係数");
            pagei.P = "本項目のデフォルト値は1.0としています。";
            pagei.AddH(5, "擁壁工指針(平成24年度) P.83より");
            pagei.P = "この値には荷重の組み合わせによる割増を行わないものとする。";
            page.Save();
            using (FmWebview fm = new FmWebview())
            {
                fm.SetUri(new Uri(System.IO.Path.Combine(tempDir.Path, "work", "index.html")));
                fm.Width = 400;
                fm.Height = 300;
                fm.ShowDialog();
            }
        }
    }

    /// <summary>
    /// Disposes designer components, then lets the base dock content dispose the rest.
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
    /// Designer layout: creates the five spreadsheets, buttons and labels, sets their positions and
    /// fonts, and hooks every event handler above. The total and list sheets get only paste, enter
    /// and leave handlers, and the list also gets EnterCell.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PgFenceEncov));
        this.fpSpreadTotal = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
        this.fpSpreadTotal_Sheet1 = this.fpSpreadTotal.GetSheet(0);
        this.btnWord柵かぶり = new System.Windows.Forms.Button();
        this.label3 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.fpSpreadSakuJ = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource2"));
        this.fpSpreadSakuJ_Sheet1 = this.fpSpreadSakuJ.GetSheet(0);
        this.buttonWord = new System.Windows.Forms.Button();
        this.fpSpreadList = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource3"));
        this.fpSpreadList_Sheet1 = this.fpSpreadList.GetSheet(0);
        this.label1 = new System.Windows.Forms.Label();
        this.fpSpreadSaku = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource4"));
        this.fpSpreadSaku_Sheet1 = this.fpSpreadSaku.GetSheet(0);
        this.fpSpreadEnergy = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource5"));
        this.fpSpreadEnergy_Sheet1 = this.fpSpreadEnergy.GetSheet(0);
        this.labelTitle = new System.Windows.Forms.Label();
        this.labelHelp2 = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.fpSpreadTotal)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.fpSpreadSakuJ)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.fpSpreadList)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.fpSpreadSaku)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.fpSpreadEnergy)).BeginInit();
        this.SuspendLayout();
        // fpSpreadTotal
        this.fpSpreadTotal.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
        this.fpSpreadTotal.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
        this.fpSpreadTotal.Location = new System.Drawing.Point(398, 31);
        this.fpSpreadTotal.Name = "fpSpreadTotal";
        this.fpSpreadTotal.Size = new System.Drawing.Size(413, 43);
        this.fpSpreadTotal.TabIndex = 25;
        this.fpSpreadTotal.ClipboardPasting += new FarPoint.Win.Spread.ClipboardPastingEventHandler(this.fpSpreadTotal_ClipboardPasting);
        this.fpSpreadTotal.Enter += new System.EventHandler(this.fpSpreadTotal_Enter);
        this.fpSpreadTotal.Leave += new System.EventHandler(this.fpSpreadTotal_Leave);
        // btnWord柵かぶり
        this.btnWord柵かぶり.BackColor = System.Drawing.SystemColors.Control;
        this.btnWord柵かぶり.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnWord柵かぶり.Image = ((System.Drawing.Image)(resources.GetObject("btnWord柵かぶり.Image")));
        this.btnWord柵かぶり.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btnWord柵かぶり.Location = new System.Drawing.Point(302, 364);
        this.btnWord柵かぶり.Name = "btnWord柵かぶり";
        this.btnWord柵かぶり.Size = new System.Drawing.Size(90, 25);
        this.btnWord柵かぶり.TabIndex = 24;
        this.btnWord柵かぶり.Text = "      計算詳細";
        this.btnWord柵かぶり.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btnWord柵かぶり.UseVisualStyleBackColor = false;
        this.btnWord柵かぶり.Click += new System.EventHandler(this.btnWord柵かぶり_Click);
        // label3
        this.label3.AutoSize = true;
        this.label3.Font = new System.Drawing.Font("メイリオ", 11.25F);
        this.label3.Location = new System.Drawing.Point(12, 365);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(130, 23);
        this.label3.TabIndex = 23;
        this.label3.Text = "柵かぶり照査結果";
        // label2
        this.label2.AutoSize = true;
        this.label2.Font = new System.Drawing.Font("メイリオ", 11.25F);
        this.label2.Location = new System.Drawing.Point(398, 81);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(130, 23);
        this.label2.TabIndex = 22;
        this.label2.Text = "岩塊毎の照査結果";
        // fpSpreadSakuJ
        this.fpSpreadSakuJ.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
        this.fpSpreadSakuJ.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
        this.fpSpreadSakuJ.Location = new System.Drawing.Point(12, 395);
        this.fpSpreadSakuJ.Name = "fpSpreadSakuJ";
        this.fpSpreadSakuJ.Size = new System.Drawing.Size(380, 106);
        this.fpSpreadSakuJ.TabIndex = 21;
        this.fpSpreadSakuJ.ClipboardPasting += new FarPoint.Win.Spread.ClipboardPastingEventHandler(this.fpSpreadSakuJ_ClipboardPasting);
        this.fpSpreadSakuJ.ClipboardPasted += new FarPoint.Win.Spread.ClipboardPastedEventHandler(this.fpSpreadSakuJ_ClipboardPasted);
        this.fpSpreadSakuJ.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpreadSakuJ_Change);
        this.fpSpreadSakuJ.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpreadSakuJ_ButtonClicked);
        this.fpSpreadSakuJ.Enter += new System.EventHandler(this.fpSpreadSakuJ_Enter);
        this.fpSpreadSakuJ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpSpreadSakuJ_KeyDown);
        this.fpSpreadSakuJ.Leave += new System.EventHandler(this.fpSpreadSakuJ_Leave);
        // buttonWord
        this.buttonWord.BackColor = System.Drawing.SystemColors.Control;
        this.buttonWord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.buttonWord.Image = ((System.Drawing.Image)(resources.GetObject("buttonWord.Image")));
        this.buttonWord.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.buttonWord.Location = new System.Drawing.Point(671, 79);
        this.buttonWord.Name = "buttonWord";
        this.buttonWord.Size = new System.Drawing.Size(140, 25);
        this.buttonWord.TabIndex = 20;
        this.buttonWord.Text = "      計算詳細";
        this.buttonWord.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.buttonWord.UseVisualStyleBackColor = false;
        this.buttonWord.Click += new System.EventHandler(this.buttonWord_Click);
        // fpSpreadList
        this.fpSpreadList.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
        this.fpSpreadList.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
        this.fpSpreadList.Location = new System.Drawing.Point(398, 111);
        this.fpSpreadList.Name = "fpSpreadList";
        this.fpSpreadList.Size = new System.Drawing.Size(413, 100);
        this.fpSpreadList.TabIndex = 19;
        this.fpSpreadList.ClipboardPasting += new FarPoint.Win.Spread.ClipboardPastingEventHandler(this.fpSpreadList_ClipboardPasting);
        this.fpSpreadList.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpSpreadList_EnterCell);
        this.fpSpreadList.Enter += new System.EventHandler(this.fpSpreadList_Enter);
        this.fpSpreadList.Leave += new System.EventHandler(this.fpSpreadList_Leave);
        // label1
        this.label1.AutoSize = true;
        this.label1.Font = new System.Drawing.Font("メイリオ", 12.75F);
        this.label1.ForeColor = System.Drawing.Color.Blue;
        this.label1.Location = new System.Drawing.Point(0, 224);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(131, 25);
        this.label1.TabIndex = 18;
        this.label1.Text = "柵かぶりの照査";
        // fpSpreadSaku
        this.fpSpreadSaku.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
        this.fpSpreadSaku.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
        this.fpSpreadSaku.Location = new System.Drawing.Point(12, 252);
        this.fpSpreadSaku.Name = "fpSpreadSaku";
        this.fpSpreadSaku.Size = new System.Drawing.Size(380, 106);
        this.fpSpreadSaku.TabIndex = 17;
        this.fpSpreadSaku.ClipboardPasting += new FarPoint.Win.Spread.ClipboardPastingEventHandler(this.fpSpreadSaku_ClipboardPasting);
        this.fpSpreadSaku.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpreadSaku_Change);
        this.fpSpreadSaku.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpreadSaku_ButtonClicked);
        this.fpSpreadSaku.Enter += new System.EventHandler(this.fpSpreadSaku_Enter);
        this.fpSpreadSaku.Leave += new System.EventHandler(this.fpSpreadSaku_Leave);
        // fpSpreadEnergy
        this.fpSpreadEnergy.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
        this.fpSpreadEnergy.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
        this.fpSpreadEnergy.Location = new System.Drawing.Point(12, 31);
        this.fpSpreadEnergy.Name = "fpSpreadEnergy";
        this.fpSpreadEnergy.Size = new System.Drawing.Size(380, 190);
        this.fpSpreadEnergy.TabIndex = 16;
        this.fpSpreadEnergy.ClipboardPasting += new FarPoint.Win.Spread.ClipboardPastingEventHandler(this.fpSpreadEnergy_ClipboardPasting);
        this.fpSpreadEnergy.ClipboardPasted += new FarPoint.Win.Spread.ClipboardPastedEventHandler(this.fpSpreadEnergy_ClipboardPasted);
        this.fpSpreadEnergy.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpreadEnergy_Change);
        this.fpSpreadEnergy.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpreadEnergy_ButtonClicked);
        this.fpSpreadEnergy.Enter += new System.EventHandler(this.fpSpreadEnergy_Enter);
        this.fpSpreadEnergy.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpSpreadEnergy_KeyDown);
        this.fpSpreadEnergy.Leave += new System.EventHandler(this.fpSpreadEnergy_Leave);
        // labelTitle
        this.labelTitle.AutoSize = true;
        this.labelTitle.Font = new System.Drawing.Font("メイリオ", 12.75F);
        this.labelTitle.ForeColor = System.Drawing.Color.Blue;
        this.labelTitle.Location = new System.Drawing.Point(0, 3);
        this.labelTitle.Name = "labelTitle";
        this.labelTitle.Size = new System.Drawing.Size(182, 25);
        this.labelTitle.TabIndex = 15;
        this.labelTitle.Text = "吸収エネルギーの照査";
        // labelHelp2
        this.labelHelp2.AutoSize = true;
        this.labelHelp2.BackColor = System.Drawing.Color.Maroon;
        this.labelHelp2.Font = new System.Drawing.Font("メイリオ", 9F);
        this.labelHelp2.ForeColor = System.Drawing.Color.White;
        this.labelHelp2.Location = new System.Drawing.Point(398, 8);
        this.labelHelp2.Name = "labelHelp2";
        this.labelHelp2.Size = new System.Drawing.Size(332, 18);
        this.labelHelp2.TabIndex = 26;
        this.labelHelp2.Text = "落石エネルギーが柵の吸収エネルギーを超えないことを確認";
        // PgFenceEncov
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
        this.ClientSize = new System.Drawing.Size(920, 512);
        this.ControlBox = false;
        this.Controls.Add(this.labelHelp2);
        this.Controls.Add(this.fpSpreadTotal);
        this.Controls.Add(this.btnWord柵かぶり);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.fpSpreadSakuJ);
        this.Controls.Add(this.buttonWord);
        this.Controls.Add(this.fpSpreadList);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.fpSpreadSaku);
        this.Controls.Add(this.fpSpreadEnergy);
        this.Controls.Add(this.labelTitle);
        this.Name = "PgFenceEncov";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.Text = "PgFenceEncov";
        this.Shown += new System.EventHandler(this.PgFenceEncov_Shown);
        this.Resize += new System.EventHandler(this.PgFenceEncov_Resize);
        ((System.ComponentModel.ISupportInitialize)(this.fpSpreadTotal)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.fpSpreadSakuJ)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.fpSpreadList)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.fpSpreadSaku)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.fpSpreadEnergy)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }


}  //***

}
