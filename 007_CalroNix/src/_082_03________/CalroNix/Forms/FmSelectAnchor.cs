/*
 * Shows a list of anchor bolts for one anchor kind, either rock or soil, and lets the user pick
 * one by entering, clicking or double-clicking a row; the picked row's name is kept in
 * SelectedName. The constructor takes the project's list for that kind and builds the column
 * headers. Shown then fills the rows and sets the window title, and each click recolours the
 * row-number column. Every row also shows an allowable shear force worked out from the anchor and,
 * for rock, the two factor properties, with a pass or fail mark against 最大荷重. Paste is blocked and
 * most cells are set Locked.
 */
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using ElroRex;
using System.Drawing;
using System.Runtime.Versioning;
using System.Windows.Forms;
using Parts = ElroRex.Parts;

namespace CalroNix.Forms;

[SupportedOSPlatform("windows")]
public partial class FmSelectAnchor : Form
{
	#region プロパティ

	Project m_prj { get; set; } = null!;
	/// <summary>
	/// Filled only for the rock and soil kinds; any other kind leaves it unset, and both Shown and
	/// DataToUi read it.
	/// </summary>
	Parts.AnchorAry m_datas { get; set; } = null!;
	public EanchorAreaDetail AnchorUse { get; set; }
	public string SelectedName { get; set; } = string.Empty;
	/// <summary>
	/// Values the caller sets before showing the form. When VmD.IsNull reports one as null,
	/// UpdateForm prints "---" and τjudge returns Impossible.
	/// </summary>
	public double 許容応力度割増係数 { get; set; } = -1.71e+308;
	public double 低減係数 { get; set; } = -1.71e+308;
	public double 最大荷重 { get; set; } = -1.71e+308;
	public FpSpread Spread { get; set; } = null!;
	SheetView Sheet { get; set; } = null!;

	/// <summary>
	/// Column indexes. MakeHeader sets up the columns with the literal numbers 0 to 7, so these
	/// must stay in step with it. C列数 sets the sheet's column count.
	/// </summary>
	const int C行番号 = 0;
	const int C名称 = 1;
	const int C直径 = 2;
	const int C断面積 = 3;
	const int C許容せん断応力 = 4;
	const int C標準耐力 = 5;
	const int C許容せん断力 = 6;
	const int C破断判定 = 7;
	const int C列数 = 8;

	/// <summary>
	/// Set at the end of the constructor. Until then Resize returns at once, because setting sizes
	/// in InitializeComponent and in the constructor can raise Resize before Spread is assigned.
	/// </summary>
	bool m_initFlg;
	Parts.EanchorKind m_kind;

	#endregion プロパティ

	#region フォーム イベント

	public FmSelectAnchor(Project prj, Parts.EanchorKind kind)
	{
		InitializeComponent();

		m_prj = prj;
		m_kind = kind;

		switch (kind)
		{
		case Parts.EanchorKind.岩盤用: m_datas = (Parts.AnchorAry)m_prj.AnchorRock.Clone(); break;
		case Parts.EanchorKind.土中用: m_datas = (Parts.AnchorAry)m_prj.AnchorSand.Clone(); break;
		}

		Spread = fpSpread;
		UiUtil.InitSpread(Spread);
		Sheet = Spread.ActiveSheet;
		UiUtil.InitSpread(Spread);
		Spread.HorizontalScrollBarPolicy = ScrollBarPolicy.Always;
		Sheet.ColumnHeaderRowCount = 2;
		Sheet.ColumnCount = C列数;
		Spread.AutoClipboard = true;
		Sheet.SelectionPolicy = SelectionPolicy.Range;

		MakeHeader(Sheet);

		// The width is fixed for each kind to fit its visible columns. Rock shows area and shear
		// stress, 30+230+75+100+80+60 = 575. Soil shows standard capacity, 30+230+80+80+60 = 480.
		// The difference of 95 matches 638 minus 543.
		switch (m_kind)
		{
		case Parts.EanchorKind.岩盤用:
			MaximumSize = new Size(638, 800);
			MinimumSize = new Size(638, 400);
			break;
		case Parts.EanchorKind.土中用:
			MaximumSize = new Size(543, 800);
			MinimumSize = new Size(543, 400);
			break;
		}
		m_initFlg = true;
	}

	private void FmSelectAnchor_Shown(object sender, EventArgs e)
	{
		// The labels are refreshed from the property values the caller set after construction.
		UpdateForm();
		this.Text = "アンカーボルト選択";
		buttonOk.Text = "選択";

		Spread.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
		// The active row is set from SelectedName before DataToUi runs, because SetRow colours the
		// row-number cell of whichever row is active at that moment.
		Sheet.ActiveRowIndex = m_datas.NameToIndex(SelectedName);
		Spread.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Nearest);
		DataToUi();
		Sheet.SetActiveCell(0, C名称);
		// Called directly because m_initFlg is now true, so the bottom panel and the spread get
		// their first layout here.
		FmSelectAnchor_Resize(sender, e);

		// The title depends on AnchorUse; any value outside these six shows ？？？.
		switch (AnchorUse)
		{
		case EanchorAreaDetail.吊岩盤: this.Text = "岩盤用アンカーボルト選択 ( 吊ロープ用アンカーボルト )"; break;
		case EanchorAreaDetail.吊土中: this.Text = "土中用アンカー選択 ( 吊ロープ用アンカー )"; break;
		case EanchorAreaDetail.横岩盤: this.Text = "岩盤用アンカーボルト選択 ( 横ロープ用アンカーボルト )"; break;
		case EanchorAreaDetail.横土中: this.Text = "土中用アンカー選択 ( 横ロープ用アンカー )"; break;
		case EanchorAreaDetail.縦岩盤: this.Text = "岩盤用アンカーボルト選択 ( 縦ロープ用アンカーボルト )"; break;
		case EanchorAreaDetail.縦土中: this.Text = "土中用アンカー選択 ( 縦ロープ用アンカー )"; break;
		default: this.Text = "？？？"; break;
		}

		switch (m_kind)
		{
		case Parts.EanchorKind.岩盤用: break;
		// Soil rows compute shear force with both factors fixed at 1, so the labels for those
		// factors are hidden.
		case Parts.EanchorKind.土中用:
			label低減係数.Visible = false;
			label割増係数.Visible = false;
			break;
		}

	}

	private void FmSelectAnchor_Resize(object sender, EventArgs e)
	{
		if (!m_initFlg)
		{
			return;
		}
		// Pins the panel to the bottom edge at full width and right-aligns Cancel, with OK to its
		// left. The spread is then stretched to fill the space above the panel.
		panelBottom.Left = 0;
		panelBottom.Top = ClientSize.Height - panelBottom.Height;
		panelBottom.Width = ClientSize.Width;
		buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
		buttonOk.Left = buttonCancel.Left - buttonOk.Width - AppConst.UiSpaceInterButton;
		Spread.Width = ClientSize.Width - Spread.Left - AppConst.UiSpaceRight;
		Spread.Height = ClientSize.Height - Spread.Top - panelBottom.Height - AppConst.UiSpaceBottom;
	}

	private void buttonOk_Click(object sender, EventArgs e)
	{
		// Setting DialogResult closes a modal form. SelectedName holds the name from the last row
		// entered or clicked.
		DialogResult = DialogResult.OK;
	}

	private void buttonCancel_Click(object sender, EventArgs e)
	{
		DialogResult = DialogResult.Cancel;
	}

	#endregion フォーム イベント

	#region スプレッドシート イベント

	private void fpSpread_Enter(object sender, EventArgs e)
	{
		Spread.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
	}

	private void fpSpread_Leave(object sender, EventArgs e)
	{
		Spread.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
	}

	private void fpSpread_ClipboardPasting(object sender, FarPoint.Win.Spread.ClipboardPastingEventArgs e)
	{
		// Marking the paste as handled drops it, so the listed values can't be changed. Copying
		// stays on through AutoClipboard.
		e.Handled = true;
	}

	// スプレッドで選択された場合
	private void fpSpread_EnterCell(object sender, FarPoint.Win.Spread.EnterCellEventArgs e)
	{
		// Reads the name column of the entered row, then moves the highlight in the row-number
		// column to that row.
		SelectedName = (string)Sheet.Cells[e.Row, C名称].Value;
		UpdateNo();
	}

	private void fpSpread_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
	{
	}

	private void fpSpread_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
	{
		SelectedName = (string)Sheet.Cells[e.Row, C名称].Value;
		UpdateNo();
	}

	private void fpSpread_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
	{
		// A double-click accepts the row that the click before it selected.
		buttonOk_Click(sender, e);

	}

	#endregion スプレッドシート イベント

	#region パブリック

	public void DataToUi()
	{
		// An empty list gives zero rows. Each anchor fills the row at its position in m_datas.
		Sheet.RowCount = m_datas.Count;
		int row = 0;
		foreach (var detl in m_datas)
		{
			SetRow(Sheet, row, detl);
			row++;
		}
	}

	public void UpdateNo()
	{
		// With no active cell there is no row to highlight.
		Cell c = Sheet.ActiveCell;
		if (c == null)
		{
			return;
		}
		int aRow = c.Row.Index;
		// Every row is repainted, so only the active row keeps the double-click colour.
		for (int row = 0; row < Sheet.RowCount; row++)
		{
			c = Sheet.Cells[row, C行番号];
			c.BackColor = row == aRow ? AppConst.ColorCellBackDoubleClick : AppConst.ColorCellBackSelectable;
		}
	}

	public void UiToData()
	{
		;
	}
	#endregion パブリック

	#region プライベート

	// フォーム上の数値を最新の状態で表示する
	public void UpdateForm()
	{
		// The factor labels are always rewritten. The load label is rewritten only when a counter
		// is active; otherwise it keeps its previous text.
		label割増係数.Text = "許容応力度割増係数：" + (Symerix.VmD.IsNull(許容応力度割増係数) ? "---" : PmAnchorBolt.AnchorFactor.ToText(許容応力度割増係数));
		label低減係数.Text = "低減係数：" + (Symerix.VmD.IsNull(低減係数) ? "---" : PmAnchorBolt.岩部低減係数.ToText(低減係数));

		if (m_prj.ActiveCounter == null)
		{
			return;
		}
		// Counter types not listed here also leave the load label unchanged. The two listed groups
		// differ only in the 荷重 or 最大荷重 heading.
		switch (m_prj.ActiveCounter.Type)
		{
		case ECounterType.掛工アンカ:
		case ECounterType.ポケット式防護網:
			label最大荷重.Text = "荷重：" + (Symerix.VmD.IsNull(最大荷重) ? "---" : PmAnchorBolt.アンカ荷重.ToTextSpc(最大荷重)) + " (kN)";
			break;

		case ECounterType.覆式落石防護網工:
			label最大荷重.Text = "最大荷重：" + (Symerix.VmD.IsNull(最大荷重) ? "---" : PmAnchorBolt.アンカ荷重.ToTextSpc(最大荷重)) + " (kN)";
			break;
		}
	}

	EJudge τjudge(double tau)
	{
		// Example: with 最大荷重 at 50.0, a shear force of 60 gives Good and 40 gives NoGood; equal
		// values also pass.
		if (Symerix.VmD.IsNull(tau))
		{
			return EJudge.Impossible;
		}
		if (Symerix.VmD.IsNull(最大荷重))
		{
			return EJudge.Impossible;
		}
		return 最大荷重 <= tau ? EJudge.Good : EJudge.NoGood;
	}

	void SetRow(SheetView sheet, int row, Parts.Anchor anchor)
	{
		Cell c = sheet.Cells[row, C行番号];
		{
			// Only the row that is active when the rows are filled gets the highlight colour.
			// Numbering starts at 1.
			c.BackColor = row == sheet.ActiveRow.Index ? AppConst.ColorCellBackDoubleClick : AppConst.ColorCellBackSelectable;
			c.Value = (row + 1);
		}
		c = sheet.Cells[row, C名称];
		{
			c.Locked = true;
			c.BackColor = AppConst.ColorCellBackDecision;
			c.Value = (anchor.Name);
		}
		c = sheet.Cells[row, C直径];
		{
			c.Locked = true;
			c.BackColor = AppConst.ColorCellBackDecision;
			c.Value = Parts.PmAnchor.Diameter.ToSpread(anchor.Diameter);
		}
		c = sheet.Cells[row, C断面積];
		{
			c.Locked = true;
			c.BackColor = AppConst.ColorCellBackDecision;
			c.Value = Parts.PmAnchor.CrossArea.ToSpread(anchor.CrossArea);
		}

		c = sheet.Cells[row, C許容せん断応力];
		{
			c.Locked = true;
			c.BackColor = AppConst.ColorCellBackDecision;
			c.Value = Parts.PmAnchor.Taua.ToSpread(anchor.Taua);
		}

		c = sheet.Cells[row, C標準耐力];
		{
			c.Locked = true;
			c.BackColor = AppConst.ColorCellBackDecision;
			c.Value = Parts.PmAnchor.標準耐力.ToSpread(anchor.標準耐力);
		}

		c = sheet.Cells[row, C許容せん断力];
		{
			// Rock anchors use both factor properties, while soil anchors pass 1 for each, which
			// matches the labels hidden for soil.
			double 許容せん断力 = anchor.τ(m_kind == Parts.EanchorKind.岩盤用 ? 許容応力度割増係数 : 1, m_kind == Parts.EanchorKind.岩盤用 ? 低減係数 : 1);
			c.Value = PmAnchorBolt.τ.ToSpread(許容せん断力);
			// The judgement is written into the 破断判定 cell of the same row.
			UiUtil.SetCellJudge(sheet.Cells[row, C破断判定], τjudge(許容せん断力));
		}
	}

	void MakeHeader(SheetView sheet)
	{
		int col = 0;
		{
			// Columns with RowSpan 2 use one header cell across both header rows; the others put
			// their unit in the second header row.
			sheet.ColumnHeader.Columns[col].Width = 30;
			sheet.ColumnHeader.Cells[0, col].Value = "行";
			sheet.ColumnHeader.Cells[0, col].RowSpan = 2;
			// The row-number column can't take focus, so the cursor never stops on it.
			sheet.Columns[col].CanFocus = false;
			sheet.Columns[col].CellType = new NumberCellType { MinimumValue = 1, DecimalPlaces = 0 };
		}
		col = 1;
		{
			sheet.ColumnHeader.Columns[col].Width = 230;
			sheet.ColumnHeader.Cells[0, col].Value = "名称";
			sheet.ColumnHeader.Cells[0, col].RowSpan = 2;
			sheet.Columns[col].CellType = new TextCellType();
			sheet.Columns[col].Font = AppConst.SpreadHeaderFontSmall;
		}
		col = 2;
		{
			sheet.ColumnHeader.Columns[col].Width = 60;
			sheet.ColumnHeader.Cells[0, col].Value = "直径";
			sheet.ColumnHeader.Cells[1, col].Value = "(mm)";
			UiUtil.SetColumnRange(sheet.Columns[col], Parts.PmAnchor.Diameter);
			// The diameter is filled in on every row but the column is never shown.
			sheet.Columns[col].Visible = false;
		}
		col = 3;
		{
			sheet.ColumnHeader.Columns[col].Width = 75;
			sheet.ColumnHeader.Cells[0, col].Value = "断面積";
			sheet.ColumnHeader.Cells[1, col].Value = "(mm2)";
			UiUtil.SetColumnRange(sheet.Columns[col], Parts.PmAnchor.CrossArea);
			// Which columns are visible for each kind decides the fixed form widths the
			// constructor sets.
			sheet.Columns[col].Visible = m_kind == Parts.EanchorKind.岩盤用;
		}
		col = 4;
		{
			sheet.ColumnHeader.Columns[col].Width = 100;
			sheet.ColumnHeader.Cells[0, col].Value = "許容せん断応力度";
			sheet.ColumnHeader.Cells[0, col].Font = AppConst.SpreadHeaderFontVerySmall;
			sheet.ColumnHeader.Cells[1, col].Value = "τa(N/mm2)";
			UiUtil.SetColumnRange(sheet.Columns[col], Parts.PmAnchor.Taua);
			sheet.Columns[col].Visible = m_kind == Parts.EanchorKind.岩盤用;
		}
		col = 5;
		{
			sheet.ColumnHeader.Columns[col].Width = 80;
			sheet.ColumnHeader.Cells[0, col].Value = "標準耐力";
			sheet.ColumnHeader.Cells[1, col].Value = "(kN)";
			UiUtil.SetColumnRange(sheet.Columns[col], Parts.PmAnchor.標準耐力);
			sheet.Columns[col].Visible = m_kind == Parts.EanchorKind.土中用;
		}
		col = 6;
		{
			sheet.ColumnHeader.Columns[col].Width = 80;
			sheet.ColumnHeader.Cells[0, col].Value = "許容せん断力";
			sheet.ColumnHeader.Cells[0, col].Font = AppConst.SpreadHeaderFontVerySmall;
			sheet.ColumnHeader.Cells[1, col].Value = "(kN)";
			UiUtil.SetColumnRange(sheet.Columns[col], PmAnchorBolt.アンカ荷重);
			UiUtil.SetCellStat(sheet.Columns[col], EcellStat.LockFocus);      // 値がロックされてもカーソルは移動する。
			// Sorting reorders the sheet rows. EnterCell and CellClick read the name from the
			// sheet cell, so the selection still follows the row as shown.
			sheet.Columns[col].AllowAutoSort = true;
		}
		col = 7;
		{
			sheet.ColumnHeader.Columns[col].Width = 60;
			sheet.ColumnHeader.Cells[0, col].Value = "破断判定";
			sheet.ColumnHeader.Cells[0, col].RowSpan = 2;
			sheet.Columns[col].CellType = new TextCellType();
			sheet.Columns[col].Font = AppConst.SpreadHeaderFontSmall;
			sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.Center;
		}

	}

	#endregion プライベート
}
