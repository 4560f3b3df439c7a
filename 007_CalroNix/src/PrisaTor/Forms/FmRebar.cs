/*
 * A dialog for editing or picking from a project's list of rebar (reinforcing bar) types, shown in
 * a two-row-header spreadsheet grid. On Shown it copies Project.Rebars into m_datas, and every
 * grid edit, paste or Delete key goes through UiToData then DataToUi, so the sheet always shows
 * the stored, normalized values. In edit mode, OK writes a copy of m_datas back to Project.Rebars,
 * so Cancel discards all changes. In selection mode, OK reports the active row through
 * SelectedIndex and SelectedName.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using ElroRex;
using ElroRex.Parts;
using ClosedXML.Excel;

namespace CalroNix.Forms
{
	[System.Runtime.Versioning.SupportedOSPlatform("windows")]
	public partial class FmRebar : System.Windows.Forms.Form
	{
		#region 定数
		private const int C行番号 = 0;
		private const int C名前 = 1;
		private const int C常時 = 2;
		private const int C地震時 = 3;
		private const int C列数 = 4;
		/// <summary>
		/// The first two rows count as standard items; UpdateForm keeps the delete button disabled
		/// while one of them is active.
		/// </summary>
		private const int 標準品数 = 2;
		#endregion

		#region 属性
		public EfmMode Mode { get; set; }
		public int SelectedIndex { get; set; } = -1;
		public string SelectedName { get; set; } = string.Empty;
		public Project Project { get; set; }
		public FpSpread Spread { get; set; }
		private SheetView Sheet { get; set; }
		/// <summary>
		/// Working copy of the project's rebar list that every grid method reads and writes; it is
		/// null until FmRebar_Shown runs.
		/// </summary>
		private RebarAry m_datas { get; set; }
		#endregion

		#region 変数
		/// <summary>
		/// Set only at the end of the constructor, so resize events raised earlier skip the layout
		/// code.
		/// </summary>
		private bool m_initFlg;
		#endregion

		#region 生成、破棄
		public FmRebar()
		{
			InitializeComponent();

			//Spread
			Spread = fpSpread;
			UiUtil.InitSpread(Spread); //一旦初期化しないとおかしくなる
			Sheet = Spread.ActiveSheet;

			//Spread
			UiUtil.InitSpread(Spread);
			Spread.HorizontalScrollBarPolicy = ScrollBarPolicy.Always;
			Sheet.ColumnHeaderRowCount = 2;
			Sheet.ColumnCount = C列数;
			Spread.AutoClipboard = true;
			Sheet.SelectionPolicy = SelectionPolicy.Range;

			MakeHeader(Sheet);

			m_initFlg = true;
		}
		#endregion

		#region イベント
		private void FmRebar_Shown(object sender, EventArgs e)
		{
			// The caller must set Project and Mode before showing the dialog.
			if (Project == null) { throw new Exception("No Project"); }
			// Editing happens on a clone, so Project.Rebars stays untouched until OK in edit mode.
			m_datas = (RebarAry)Project.Rebars.Clone();
			switch (Mode) {
				case EfmMode.編集: {
						this.Text = "鉄筋編集";
						buttonOk.Text = "OK";
						lblNote.Visible = false;
						Spread.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
						break;
					}
				case EfmMode.選択: {
						this.Text = "鉄筋選択";
						buttonOk.Text = "選択";
						lblNote.Visible = true;
						Spread.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
						Sheet.ActiveRowIndex = Project.Rebars.NameToIndex(SelectedName);
						break;
					}
			}
			DataToUi();
			Sheet.SetActiveCell(C行番号, C名前);

			FmRebar_Resize(sender, e);
			UpdateForm();
		}


		private void FmRebar_Resize(object sender, EventArgs e)
		{
			// Resize can fire inside InitializeComponent, before Spread is assigned, which would
			// otherwise cause a null reference.
			if (!m_initFlg) { return; }
			panelBottom.Left = 0;
			panelBottom.Top = ClientSize.Height - panelBottom.Height;
			panelBottom.Width = ClientSize.Width;

			// Cancel sits at the right edge of the bottom panel, and OK sits one button gap to its
			// left.
			buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
			buttonOk.Left = buttonCancel.Left - buttonOk.Width - AppConst.UiSpaceInterButton;

			Spread.Width = ClientSize.Width - Spread.Left - AppConst.UiSpaceRight;
			Spread.Height = ClientSize.Height - Spread.Top - panelBottom.Height - AppConst.UiSpaceBottom;
		}

		private void buttonOk_Click(object sender, EventArgs e)
		{
			switch (Mode) {
				case EfmMode.編集: {
						UiToData();
						// A second clone is stored, so later edits to m_datas cannot reach the
						// project.
						Project.Rebars = (RebarAry)m_datas.Clone();
						break;
					}
				case EfmMode.選択: {
						SelectedIndex = Sheet.ActiveRow.Index;
						// Reads the name from Project.Rebars rather than m_datas; in selection
						// mode no edits are made, so both lists hold the same entries.
						SelectedName = Project.Rebars[SelectedIndex].Name;
						break;
					}
			}
			DialogResult = DialogResult.OK;
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		private void buttonAdd_Click(object sender, EventArgs e)
		{
			m_datas.Add(new Rebar());
			Sheet.RowCount = m_datas.Count;
			Sheet.SetActiveCell(m_datas.Count - 1, C名前);
			DataToUi();
			UpdateForm();
			// Scrolls so the new last row sits at the bottom of the visible area.
			Spread.ShowRow(0, m_datas.Count - 1, VerticalPosition.Bottom);
		}

		private void buttonDelete_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("選択行を削除してよろしいですか？", 
				"確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) {
				return;
			}
			int x = Sheet.ActiveRow.Index;
			// Guards against an active row that does not map to an item, such as one outside the
			// list.
			if (x < 0 || x >= m_datas.Count) { return; }
			m_datas.RemoveAt(x);
			DataToUi();
			UpdateForm();
		}

		private void buttonInit_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(
				"現在の鉄筋を全て削除し、\n"
				+ "新規作成時の初期状態に戻します。\n"
				+ "よろしいですか?", "確認",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
				return;
			}
			// Replaces the whole working list; nothing reaches the project until OK.
			m_datas = new RebarAry();
			m_datas.SetDefault();
			DataToUi();
			UpdateForm();
		}
		#endregion

		#region Spreadイベント
		private void fpSpread_ClipboardPasting(object sender, ClipboardPastingEventArgs e)
		{
		}

		private void fpSpread_ClipboardPasted(object sender, ClipboardPastedEventArgs e)
		{
			UiToData();
			DataToUi();
		}

		private void fpSpread_EnterCell(object sender, EnterCellEventArgs e)
		{
			// Rendering again moves the highlight in the row-number column to the newly entered
			// row, and UpdateForm re-checks whether delete is allowed.
			DataToUi();
			UpdateForm();
		}

		private void fpSpread_Change(object sender, ChangeEventArgs e)
		{
			UiToData();
			DataToUi();
		}

		private void fpSpread_CellDoubleClick(object sender, CellClickEventArgs e)
		{
			// In selection mode a double click acts as OK on the clicked row. A header click has a
			// negative row, so the current active row is kept.
			if (Mode != EfmMode.選択) { return; }
			if (e.Row >= 0) {
				Sheet.SetActiveCell(e.Row, C名前);
			}
			buttonOk_Click(sender, e);
		}

		private void fpSpread_KeyDown(object sender, KeyEventArgs e)
		{
			if (!UiUtil.DeleteKeyDown(sender, e)) { return; }
			UiToData();
			DataToUi();
		}
		#endregion

		#region メソッド
		public void DataToUi()
		{
			// The row count must match the list before SetRow indexes into the cells.
			Sheet.RowCount = m_datas.Count;
			for (int i = 0; i < m_datas.Count; i++) {
				SetRow(Sheet, i);
			}
		}

		public void UiToData()
		{
			// Updates the existing Rebar objects in place, one per list item; extra sheet rows are
			// ignored.
			for (int i = 0; i < m_datas.Count; i++) {
				GetRow(Sheet, i);
			}
		}

		public void UpdateForm()
		{
			buttonAdd.Enabled = Mode == EfmMode.編集;
			buttonInit.Enabled = Mode == EfmMode.編集;
			buttonDelete.Enabled = Mode == EfmMode.編集 && Sheet.ActiveRow.Index >= 標準品数;
		}

		private void SetRow(SheetView sheet, int row)
		{
			Rebar r = m_datas[row];
			bool f = Mode == EfmMode.選択;
			bool is_default = row < 2;
			Cell c;

			c = sheet.Cells[row, C行番号];
			// Only the active row gets the select color, which is why EnterCell re-renders the
			// grid.
			c.BackColor = row == sheet.ActiveRow.Index
				? AppConst.ColorCellBackSelect
				: f ? AppConst.ColorCellBackSelectable : AppConst.ColorCellBackSelectable;
			c.Value = row + 1;
			c.CanFocus = true;

			c = sheet.Cells[row, C名前];
			c.Value = r.Name;
			UiUtil.SetCellStat(c, is_default ? EcellStat.Input : EcellStat.Lock);

			c = sheet.Cells[row, C常時];
			// In selection mode the stress cells are locked and shown in the decision color.
			c.Locked = f;
			c.BackColor = f ? AppConst.ColorCellBackDecision : AppConst.ColorBackNormal;
			c.Value = PmRebar.TensileStressAlway.ToSpread(r.TensileStressAlway);

			c = sheet.Cells[row, C地震時];
			c.Locked = f;
			c.BackColor = f ? AppConst.ColorCellBackDecision : AppConst.ColorBackNormal;
			c.Value = PmRebar.TensileStressSeismic.ToSpread(r.TensileStressSeismic);
		}

		private void GetRow(SheetView sheet, int row)
		{
			Rebar r = m_datas[row];
			Cell c;

			c = sheet.Cells[row, C名前];
			// Values are taken only when the cell holds the expected type. For example, clearing a
			// stress cell leaves null, which is not a double, so the old stress is kept and
			// DataToUi writes it back.
			if (c.Value is string) { r.Name = PmRebar.Name.Normalize(c.Value); }

			c = sheet.Cells[row, C常時];
			if (c.Value is double) {
				r.TensileStressAlway = PmRebar.TensileStressAlway.FromSpread(c.Value);
			}

			c = sheet.Cells[row, C地震時];
			if (c.Value is double) {
				r.TensileStressSeismic = PmRebar.TensileStressSeismic.FromSpread(c.Value);
			}
		}

		private void MakeHeader(SheetView sheet)
		{
			int i;

			i = C行番号;
			sheet.ColumnHeader.Columns[i].Width = 30f;
			sheet.ColumnHeader.Cells[0, i].Value = "行";
			// Row-number and name headers span both header rows. The stress title spans the two
			// stress columns, and the always and seismic labels sit in header row 1.
			sheet.ColumnHeader.Cells[0, i].RowSpan = 2;
			sheet.Columns[i].CanFocus = false;
			// The row-number column cannot take focus and shows whole numbers from 1 up.
			sheet.Columns[i].CellType = new NumberCellType() { MinimumValue = 1, DecimalPlaces = 0 };

			i = C名前;
			sheet.ColumnHeader.Columns[i].Width = 75f;
			sheet.ColumnHeader.Cells[0, i].Value = "鉄筋";
			sheet.ColumnHeader.Cells[0, i].RowSpan = 2;
			sheet.Columns[i].CellType = new TextCellType();

			i = C常時;
			sheet.ColumnHeader.Columns[i].Width = 100f;
			sheet.ColumnHeader.Cells[0, i].Value = "許容引張応力度";
			sheet.ColumnHeader.Cells[0, i].ColumnSpan = 2;
			sheet.ColumnHeader.Cells[1, i].Value = "常時 (N/mm2)";
			sheet.ColumnHeader.Cells[1, i].Font = AppConst.SpreadHeaderFontSmall;
			// Applies the input limits that PmRebar defines for each stress column.
			UiUtil.SetColumnRange(sheet.Columns[i], PmRebar.TensileStressAlway);

			i = C地震時;
			sheet.ColumnHeader.Columns[i].Width = 100f;
			sheet.ColumnHeader.Cells[1, i].Value = "地震時 (N/mm2)";
			sheet.ColumnHeader.Cells[1, i].Font = AppConst.SpreadHeaderFontSmall;
			UiUtil.SetColumnRange(sheet.Columns[i], PmRebar.TensileStressSeismic);
		}
		#endregion
	}
}
