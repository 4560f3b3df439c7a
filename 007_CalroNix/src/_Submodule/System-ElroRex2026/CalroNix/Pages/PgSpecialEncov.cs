/*
 * Shows two grids for the active counter: a one-row input grid for the handled energy ET and a
 * list of its stones with number, posture, stability, elevation, falling energy and judgment. Any
 * edit to the energy grid, whether typed, deleted or pasted, runs UiToData and then DataToUi, so
 * ET is stored in the counter (cast to ModelSpecial) and the stone list is redrawn from it. The
 * constructor builds both grids and their headers, then sets m_initFlg, which lets Resize size the
 * stone grid. All data reads and writes are skipped while there is no active counter.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using ElroRex;
using ElroRex.CtSpecial;
using CalroNix.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace CalroNix.Pages;

[System.Runtime.Versioning.SupportedOSPlatform("windows")]
public partial class PgSpecialEncov : DockContent, IPage {
	/// <summary>
	/// Column indexes of the energy grid, whose row 0 holds label, symbol, unit and the editable
	/// value; E列数 is its column count.
	/// </summary>
	const int E部位 = 0;
	const int E記号 = 1;
	const int E単位 = 2;
	const int E値 = 3;
	const int E列数 = 4;
	/// <summary>
	/// Column indexes of the stone list; L安定度色 is a narrow colour strip beside stability, and L列数
	/// is the column count.
	/// </summary>
	const int L行 = 0;
	const int L岩塊ID = 1;
	const int L岩塊番号 = 2;
	const int L形態 = 3;
	const int L安定度 = 4;
	const int L安定度色 = 5;
	const int L標高 = 6;
	const int L落石エネルギ = 7;
	const int Lエネルギ判定 = 8;
	const int L列数 = 9;

	/// <summary>
	/// Resize returns early while this is false, because SpreadS is only assigned later in the
	/// constructor.
	/// </summary>
	bool m_initFlg;//コンストラクタ内で最後にtrue

	public Project Project { get; set; }
	public FmMain MainForm { get; set; }
	public Counter m_counter { get; set; }
	public FpSpread SpreadE { get; set; }
	SheetView SheetE { get; set; }
	public FpSpread SpreadS { get; set; }
	SheetView SheetS { get; set; }
	//-------------------------------------------------------------------------
	//-------------------------------------------------------------------------
	public PgSpecialEncov(Project prj, FmMain frm) {
		InitializeComponent();
		Project = prj;
		MainForm = frm;
		// When there is no active counter, m_counter stays null and every Set/Get method below
		// returns at once.
		if (Project.ActiveCounter != null) { m_counter = Project.ActiveCounter; }
		//共通設定
		SpreadE = fpSpreadEnergy;
		UiUtil.InitSpread(SpreadE);
		SheetE = SpreadE.ActiveSheet;//初期作業シートをセットする
		SheetE.ColumnCount = E列数;
		// A single row: SetEnergy and GetEnergy only touch row 0.
		SheetE.RowCount = 1;
		SpreadE.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
		SpreadE.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
		SpreadE.AutoClipboard = true;     // コピー&ペースト有効
		SheetE.SelectionPolicy = SelectionPolicy.Single; // 範囲選択無効
												 //見出し設定
		MakeTotalHeader(SheetE);
		//共通設定
		SpreadS = fpSpreadStone;
		UiUtil.InitSpread(SpreadS);
		SheetS = SpreadS.ActiveSheet;//初期作業シートをセットする
		SheetS.ColumnCount = L列数;
		SpreadS.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
		// Width is fixed here; Resize only adapts the height.
		SpreadS.Width = 413;
		SpreadS.AutoClipboard = true;     // コピー&ペースト有効
		SheetS.SelectionPolicy = SelectionPolicy.Single; // 範囲選択無効
												 //見出し設定
		MakeListHeader(SheetS);
		//最後に
		m_initFlg = true;
	}
	//-------------------------------------------------------------------------
	//シート全体
	//-------------------------------------------------------------------------
	void PgSpecialEncov_Shown(object sender, EventArgs e) {
		// Reuses Resize so the stone grid fits the client area once the page is shown.
		PgSpecialEncov_Resize(sender, e);
	}
	//画面サイズ確定後処理
	private void PgSpecialEncov_Resize(object sender, EventArgs e) {
		if (!m_initFlg) { return; }
		if (ClientSize.Width <= 0) { return; }//最小化の場合はリターン
		// Stretches the stone grid to the bottom, e.g. height 450 and Top 103 give 347 minus
		// UiSpaceBottom.
		SpreadS.Height = ClientSize.Height - SpreadS.Top - AppConst.UiSpaceBottom;
	}
	private void fpSpreadEnergy_Enter(object sender, EventArgs e) {
		SpreadE.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
	}
	private void fpSpreadEnergy_Leave(object sender, EventArgs e) {
		SpreadE.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
	}
	private void fpSpreadEnergy_Change(object sender, ChangeEventArgs e) {
		// Writes the cell into the model first, then reads it back formatted and rebuilds the
		// stone rows so their judgments follow the new ET.
		UiToData();
		DataToUi();
	}
	private void fpSpreadEnergy_KeyDown(object sender, KeyEventArgs e) {
		// Continues only when UiUtil.DeleteKeyDown reports that a delete was handled.
		if (!UiUtil.DeleteKeyDown(sender, e)) { return; }
		UiToData();
		DataToUi();
	}
	private void fpSpreadEnergy_ClipboardPasted(object sender, ClipboardPastedEventArgs e) {
		UiToData();
		DataToUi();
	}
	//-------------------------------------------------------------------------
	private void fpSpreadStone_Enter(object sender, EventArgs e) {
		SpreadS.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
	}
	private void fpSpreadStone_Leave(object sender, EventArgs e) {
		SpreadS.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
	}
	//-------------------------------------------------------------------------
	//-------------------------------------------------------------------------
	//Data->UI
	public void DataToUi() {
		SetEnergy();
		SetStoneSheet();
		// Re-applied on every refresh, so changing the guide setting shows or hides the help text.
		labelHelp.Visible = MainForm.Setting.FlgGuideString;
	}
	//UI->Data
	public void UiToData() {
		GetEnergy();
	}
	//Energyの入力設定
	void SetEnergy() {
		if (m_counter == null) { return; }
		var model = (ModelSpecial)m_counter;
		// ToSpread formats the model value for the cell; GetEnergy uses the matching FromSpread on
		// the way back.
		SheetE.Cells[0, E値].Value = PmSpecial.ET.ToSpread(model.ET);
	}
	void GetEnergy() {
		if (m_counter == null) { return; }
		var model = (ModelSpecial)m_counter;
		var cell = SheetE.Cells[0, E値];
		model.ET = PmSpecial.ET.FromSpread(cell.Value);
	}
	//-------------------------------------------------------------------------
	void SetStoneSheet() {
		if (m_counter == null) { return; }
		// Resizing keeps existing rows and their stored IDs; only added rows arrive with an empty
		// ID cell.
		SheetS.RowCount = m_counter.StoneIds.Length;
		for (int ridx = 0; ridx < SheetS.Rows.Count; ridx++) {
			SetStoneRow(ridx);
		}
	}
	//-------------------------------------------------------------------------
	void SetStoneRow(int rowIdx) {
		// Placeholder only; both branches below replace it before use.
		int stoneID = -2100000000;
		var cell = SheetS.Cells[rowIdx, L岩塊ID];
		bool flgNew = false;
		// An empty ID cell marks an unfilled row: it takes the ID from StoneIds at the same index
		// and locks the cell. A filled row reads back its own ID rather than using StoneIds by
		// index.
		if (cell.Value == null) {
			stoneID = m_counter.StoneIds[rowIdx];
			cell.Value = stoneID;
			UiUtil.SetCellStat(cell, EcellStat.Lock);
			flgNew = true;
		} else {
			stoneID = (int)cell.Value;
		}
		var sRow = SheetS.Rows[rowIdx];
		var stone = Project.Stones.GetById(stoneID);
		// A stone missing from the project leaves the row shaded out of range and unfocusable,
		// with its other cells untouched.
		if (stone == null) {
			sRow.BackColor = AppConst.ColorCellBackOutrange;
			sRow.CanFocus = false;
			return;
		}
		// The falling-energy and judgment cells below are read from m_counter after this call,
		// once per row.
		m_counter.SetTargetStone(stoneID);
		sRow.CanFocus = true;
		if (flgNew) {
			//行番号
			cell = SheetS.Cells[rowIdx, L行];
			cell.Value = rowIdx + 1;
			// Set only when the row is first filled, so later refreshes do not update the
			// selection colour.
			cell.BackColor = (stoneID == m_counter.UiSelectedStoneId) ?
				AppConst.ColorCellBackSelect :
				AppConst.ColorCellBackSelectable;
			cell.Locked = true;
		}
		// 岩塊番号
		cell = SheetS.Cells[rowIdx, L岩塊番号];
		UiUtil.SetCellStat(cell, EcellStat.LockFocus);
		cell.Value = stone.StoneNo;
		// 形態
		cell = SheetS.Cells[rowIdx, L形態];
		UiUtil.SetCellStat(cell, EcellStat.LockFocus);
		cell.Value = stone.Posture;
		// 安定度
		cell = SheetS.Cells[rowIdx, L安定度];
		UiUtil.SetCellStat(cell, EcellStat.LockFocus);
		// A stability of 0 shows an empty cell, yet still indexes ColorCellBackStabilitys for the
		// strip colour.
		cell.Value = (stone.Stability == 0) ? null : stone.Stability;
		cell = SheetS.Cells[rowIdx, L安定度色];
		cell.BackColor = AppConst.ColorCellBackStabilitys[stone.Stability];
		// 標高
		cell = SheetS.Cells[rowIdx, L標高];
		UiUtil.SetCellStat(cell, EcellStat.LockFocus);
		cell.Value = PmStone.Elevation.ToSpread(stone.Elevation);
		// 落石エネルギ
		cell = SheetS.Cells[rowIdx, L落石エネルギ];
		UiUtil.SetCellStat(cell, EcellStat.LockFocus);
		cell.Value = PmEnergy.Energy.ToSpread(m_counter.TargetEnergy.Energy);
		// 判定
		cell = SheetS.Cells[rowIdx, Lエネルギ判定];
		UiUtil.SetCellStat(cell, EcellStat.LockFocus);
		// The judgment comes from the counter's absorbable-energy result, cast to ModelSpecial.
		UiUtil.SetCellJudge(cell, ((ModelSpecial)m_counter).結果_吸収可能エネルギ);
	}
	//-------------------------------------------------------------------------
	//-------------------------------------------------------------------------
	void MakeTotalHeader(SheetView sheet) {
		int c;
		c = E部位;
		sheet.ColumnHeader.Columns[c].Width = 191;
		sheet.ColumnHeader.Cells[0, c].Value = "項目";
		sheet.Columns[c].CellType = new TextCellType();
		sheet.Cells[0, c].Value = "対応エネルギー";
		c = E記号;
		sheet.ColumnHeader.Columns[c].Width = 50;
		sheet.ColumnHeader.Cells[0, c].Value = "記号";
		sheet.Columns[c].CellType = new TextCellType();
		sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
		sheet.Cells[0, c].Value = "ET";
		c = E単位;
		sheet.ColumnHeader.Columns[c].Width = 60;
		sheet.ColumnHeader.Cells[0, c].Value = "単位";
		sheet.Columns[c].CellType = new TextCellType();
		sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
		sheet.Cells[0, c].Value = "kJ";
		c = E値;
		sheet.ColumnHeader.Columns[c].Width = 110;
		sheet.ColumnHeader.Cells[0, c].Value = "値";
		UiUtil.SetCellRange(sheet.Cells[0, c], PmSpecial.ET);
		// Locks columns 0 to 2 (part, symbol, unit); column 3 is E値, the input cell.
		for (c = 0; c < 3; c++) {
			UiUtil.SetCellStat(sheet.Cells[0, c], EcellStat.LockFocus);
		}
		UiUtil.SetCellStat(sheet.Cells[0, 3], EcellStat.Input);
	}
	//-------------------------------------------------------------------------
	void MakeListHeader(SheetView sheet) {
		// Two header rows let elevation show its unit underneath, while the other columns span
		// both rows through RowSpan 2.
		sheet.ColumnHeader.Rows.Count = 2;
		int c;
		c = L行;
		sheet.ColumnHeader.Columns[c].Width = 35;
		sheet.ColumnHeader.Cells[0, c].Value = "行";
		sheet.ColumnHeader.Cells[0, c].RowSpan = 2;
		sheet.ColumnHeader.Cells[0, c].Font = AppConst.SpreadHeaderFontSmall;
		sheet.Columns[c].CellType = new NumberCellType { MinimumValue = 1, DecimalPlaces = 0 };
		sheet.Columns[c].AllowAutoSort = true;//ソート可能
		c = L岩塊ID;
		sheet.ColumnHeader.Columns[c].Width = 35;
		sheet.ColumnHeader.Columns[c].Visible = true;
		sheet.ColumnHeader.Cells[0, c].Value = "岩塊ID";
		sheet.ColumnHeader.Cells[0, c].RowSpan = 2;
		sheet.Columns[c].CellType = new NumberCellType { MinimumValue = 0, DecimalPlaces = 0 };
		// The ID column is shown only when AppConst.FlgDebug is set, but SetStoneRow still relies
		// on its values.
		sheet.Columns[c].Visible = AppConst.FlgDebug;
		c = L岩塊番号;
		sheet.ColumnHeader.Columns[c].Width = 65;
		sheet.ColumnHeader.Cells[0, c].Value = "岩塊番号";
		sheet.ColumnHeader.Cells[0, c].Font = AppConst.SpreadHeaderFontSmall;
		sheet.ColumnHeader.Cells[0, c].RowSpan = 2;
		sheet.Columns[c].CellType = new TextCellType();
		sheet.Columns[c].AllowAutoSort = true;//ソート可能
		c = L形態;
		sheet.ColumnHeader.Columns[c].Width = 40;
		sheet.ColumnHeader.Cells[0, c].Value = "形態";
		sheet.ColumnHeader.Cells[0, c].HorizontalAlignment = CellHorizontalAlignment.General;
		sheet.ColumnHeader.Cells[0, c].RowSpan = 2;
		sheet.Columns[c].CellType = new TextCellType();
		sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
		sheet.Columns[c].AllowAutoFilter = true;//自動フィルタ可能
		c = L安定度;
		sheet.ColumnHeader.Columns[c].Width = 35;
		sheet.ColumnHeader.Cells[0, c].Value = "安定度";
		sheet.ColumnHeader.Cells[0, c].Font = AppConst.SpreadHeaderFontSmall;
		sheet.ColumnHeader.Cells[0, c].HorizontalAlignment = CellHorizontalAlignment.General;
		sheet.ColumnHeader.Cells[0, c].RowSpan = 2;
		// The stability heading also covers the colour-strip column next to it.
		sheet.ColumnHeader.Cells[0, c].ColumnSpan = 2;
		sheet.Columns[c].CellType = new NumberCellType {
			MinimumValue = PmStone.Stability.Min,
			MaximumValue = PmStone.Stability.Max,
			DecimalPlaces = 0
		};
		sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
		sheet.Columns[c].AllowAutoFilter = true;//自動フィルタ可能
		c = L安定度色;
		sheet.ColumnHeader.Columns[c].Width = 15;
		c = L標高;
		sheet.ColumnHeader.Columns[c].Width = 70;
		sheet.ColumnHeader.Cells[0, c].Value = "標高";
		sheet.ColumnHeader.Cells[1, c].Value = "(m)";
		sheet.Columns[c].CellType = new NumberCellType {
			MinimumValue = PmStone.Elevation.Min,
			MaximumValue = PmStone.Elevation.Max,
			DecimalPlaces = PmStone.Elevation.Under
		};
		sheet.Columns[c].AllowAutoSort = true;//ソート可能
		c = L落石エネルギ;
		sheet.ColumnHeader.Columns[c].Width = 90;
		sheet.ColumnHeader.Cells[0, c].Value = "落石エネ ルギー(kJ)";
		sheet.ColumnHeader.Cells[0, c].RowSpan = 2;
		sheet.ColumnHeader.Cells[0, c].HorizontalAlignment = CellHorizontalAlignment.General;
		// The cast below expects SetColumnRange to have given this column a NumberCellType.
		UiUtil.SetColumnRange(sheet.Columns[c], PmFence.Ei);
		((NumberCellType)sheet.Columns[c].CellType).NegativeRed = true;
		sheet.Columns[c].AllowAutoSort = true;//ソート可能
		c = Lエネルギ判定;
		sheet.ColumnHeader.Columns[c].Width = 40;
		sheet.ColumnHeader.Cells[0, c].Value = "判定";
		sheet.ColumnHeader.Cells[0, c].RowSpan = 2;
		sheet.ColumnHeader.Cells[0, c].Font = AppConst.SpreadHeaderFontSmall;
		sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
		sheet.Columns[c].CellType = new TextCellType();
		sheet.Columns[c].AllowAutoFilter = true;//自動フィルタ可能
	}
}
