/*
 * Shows a modal dialog for editing or picking from the project's unit-price table, organised as
 * three levels: classes in listWork, types in listPart, and items as sheet rows. Edits go to a
 * cloned working copy, m_table. m_idxWork, m_idxPart and m_idxDetail hold the current position at
 * each level. UpdateForm rebuilds both lists and the sheet from m_table and those indices. Sheet
 * events copy price and per-day values back with getItem and then redraw with setItem. OK either
 * clones the copy back into the project or returns the chosen row in UnitRow.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using static ElroRex.Estimate.PmEstimate;

using BraleLio;


using ElroRex;
using ElroRex.Estimate;


namespace CalroNix.Forms
{
	public partial class FmUnit : Form
	{
		/// <summary>
		/// Sheet column indices; C列数 is the column count and must stay one past the last index.
		/// </summary>
		const int C項番 = 0;
		const int C規格名 = 1;
		const int C単位 = 2;
		const int C条件 = 3;
		const int C単価 = 4;
		const int C日当り = 5;
		const int C列数 = 6;

		/// <summary>
		/// Decides the title, the OK caption, which buttons are enabled and which columns are
		/// locked; set it before the dialog is shown.
		/// </summary>
		public EfmMode Mode { get; set; }
		private Project m_project { get; set; }
		private UnitPriceList m_table { get; set; }
		public FpSpread SpreadU { get; set; }
		private SheetView SheetU { get; set; }
		public PrRow UnitRow { get; set; }

		/// <summary>
		/// Selection indices for class, type and item; -1 means nothing is selected at that level.
		/// </summary>
		int m_idxWork = -1;
		int m_idxPart = -1;
		int m_idxDetail = -1;

		/// <summary>
		/// Stays false until the constructor has set SpreadU, so FmUnit_Resize does no layout
		/// before then.
		/// </summary>
		bool m_initFlg;
		/// <summary>
		/// True while UpdateForm runs, so the SelectedIndexChanged events raised by setting
		/// SelectedIndex in setWorkList and setPartList return at once instead of re-entering
		/// UpdateForm.
		/// </summary>
		bool m_flgUpdateForm;

		public FmUnit(Project prj)
		{
			InitializeComponent();
			


			m_project = prj;
			// Works on a clone, so Cancel or closing the dialog leaves prj.UnitTable unchanged.
			m_table = (UnitPriceList)prj.UnitTable.Clone();

			SpreadU = fpSpreadUnit;
			UiUtil.InitSpread(SpreadU);
			SheetU = SpreadU.ActiveSheet;

			SheetU.ColumnCount = C列数;

			SpreadU.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			SpreadU.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			SpreadU.AutoClipboard = true;
			SheetU.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
			MakeHeader(SheetU);

			m_initFlg = true;
		}

		private void FmUnit_Shown(object sender, EventArgs e)
		{
			switch (Mode)
			{
				case EfmMode.編集:
					Text = "単価編集";
					buttonOk.Text = "OK";
					break;
				case EfmMode.選択:
					Text = "見積明細選択";
					buttonOk.Text = "選択";
					break;
				default:
					Text = "????";
					buttonOk.Text = "????";
					break;
			}
			// Lays out the controls once before the first fill, because Resize may not fire on
			// display.
			FmUnit_Resize(sender, e);
			UpdateForm();

		}

		private void FmUnit_Resize(object sender, EventArgs e)
		{
			if (!m_initFlg) return;

			panelBottom.Left = 0;
			panelBottom.Top = ClientSize.Height - panelBottom.Height;
			panelBottom.Width = ClientSize.Width;

			// Right-aligns Cancel with one button gap, then places OK one gap to its left.
			buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
			buttonOk.Left = buttonCancel.Left - buttonOk.Width - AppConst.UiSpaceInterButton;

			SpreadU.Width = ClientSize.Width - SpreadU.Left - AppConst.UiSpaceRight;
			SpreadU.Height = ClientSize.Height - SpreadU.Top - panelBottom.Height - AppConst.UiSpaceBottom;

			listPart.Height = ClientSize.Height - listPart.Top - panelBottom.Height - AppConst.UiSpaceBottom;

			// Init, Delete and Add line up from the right edge towards the left, each separated by
			// UiSpaceRight.
			buttonInit.Left = ClientSize.Width - buttonInit.Width - AppConst.UiSpaceRight;
			btnDelete.Left = buttonInit.Left - btnDelete.Width - AppConst.UiSpaceRight;
			btnAdd.Left = btnDelete.Left - btnAdd.Width - AppConst.UiSpaceRight;
		}

		private void fpSpreadUnit_ClipboardPasted(object sender, ClipboardPastedEventArgs e)
		{
			// Writes the pasted sheet values into m_table, then redraws so the cells show the
			// stored form.
			getItem();
			setItem();
		}

		private void buttonOk_Click(object sender, EventArgs e)
		{
			switch (Mode)
			{
				case EfmMode.編集:
					getItem();
					// getItem first pulls in any sheet edits not yet captured; the project then
					// gets its own copy, so later edits to m_table do not reach it.
					m_project.UnitTable = (UnitPriceList)m_table.Clone();
					break;
				case EfmMode.選択:
					UnitRow = m_table.GetUnitRow(m_idxWork, m_idxPart, m_idxDetail);
					break;
			}
			// Setting DialogResult closes the modal dialog.
			this.DialogResult = DialogResult.OK;

		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			if (m_idxWork < 0) return;
			if (m_idxPart < 0) return;

			UpClass w = m_table[m_idxWork];
			UpType p = w[m_idxPart];

			// The input form is prefilled from the selected item when there is one, which makes it
			// a starting point for a similar entry.
			using (var f = new FmPriceInput())
			{
				f.工種 = w.ClassName;
				f.種別 = p.TypeName;
				if (m_idxDetail >= 0)
				{
					UpItem item = p[m_idxDetail];
					f.規格 = item.ItemName;
					f.単位 = item.Unit;
					f.条件 = item.Condition;
					f.単価 = item.UnitPrice;
					f.施工量 = item.Parday;
				}
				if (f.ShowDialog() != DialogResult.OK) return;

				// Builds one tab-separated line of seven fields (class, type, spec, unit,
				// condition, price, per-day). The line is parsed into a one-line list and merged
				// into m_table through ImportLine and Integrate.
				string str = string.Empty;
				str += f.工種;
				str += "\t" + f.種別;
				str += "\t" + f.規格;
				str += "\t" + f.単位;
				str += "\t" + f.条件;
				str += "\t" + UnitPrice.ToText(f.単価);
				str += "\t" + Parday.ToText(f.施工量);

				var m = new UnitPriceList();
				m.ImportLine(str);
				m_table.Integrate(m);
				UpdateForm();
			}
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			UpClass w = m_table[m_idxWork];
			UpType p = w[m_idxPart];
			string msg = string.Empty;
			msg += "\"" + w.ClassName;
			msg += " / " + p.TypeName;
			msg += " / " + p[m_idxDetail].ItemName;
			msg += "\" を削除します。";
			msg += "\nよろしいですか？";
			if (MessageBox.Show(msg, "確認", MessageBoxButtons.OKCancel) != DialogResult.OK) return;
			// After removal no row is selected, so Delete is disabled until another row is chosen.
			m_table[m_idxWork][m_idxPart].RemoveAt(m_idxDetail);
			m_idxDetail = -1;

			UpdateForm();
		}

		private void listWork_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_flgUpdateForm) return;
			if (listWork.SelectedIndex < 0)
			{
				m_idxWork = -1;
			}
			else
			{
				m_idxWork = listWork.SelectedIndex;
				// Choosing a new class resets the type, so setPartList falls back to the first
				// type of that class.
				m_idxPart = -1;
			}
			m_idxDetail = -1;
			UpdateForm();
		}

		private void listPart_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_flgUpdateForm) return;
			if (listPart.SelectedIndex < 0)
			{
				m_idxPart--;
			}
			else
			{
				m_idxPart = listPart.SelectedIndex;
			}
			m_idxDetail = -1;
			UpdateForm();
		}

		private void fpSpreadUnit_Enter(object sender, EventArgs e)
		{
			SpreadU.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
		}

		private void fpSpreadUnit_Leave(object sender, EventArgs e)
		{
			SpreadU.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
		}

		private void fpSpreadUnit_Change(object sender, ChangeEventArgs e)
		{
			getItem();
			setItem();
		}

		private void fpSpreadUnit_CellClick(object sender, CellClickEventArgs e)
		{
			m_idxDetail = e.Row;
			setItem();
			UpdateButton();
		}

		private void fpSpreadUnit_EnterCell(object sender, EnterCellEventArgs e)
		{
			SpreadU.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);

			m_idxDetail = e.Row;
			setItem();
			UpdateButton();
		}

		private void fpSpreadUnit_KeyDown(object sender, KeyEventArgs e)
		{
			if (!UiUtil.DeleteKeyDown(sender, e)) return;
			getItem();
			setItem();
		}

		private void fpSpreadUnit_CellDoubleClick(object sender, CellClickEventArgs e)
		{
			// In selection mode a double-click acts like OK, but only when OK is enabled, meaning
			// a row is selected.
			if (Mode != EfmMode.選択) return;
			if (!buttonOk.Enabled) return;
			buttonOk_Click(sender, e);
		}

		private void buttonInit_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("全工種の単価を初期値に戻します。\nよろしいですか?", "確認", MessageBoxButtons.OKCancel) == DialogResult.OK)
			{
				// Resets only the working copy; the project changes only if OK is then pressed in
				// edit mode.
				m_table.SetDefault();
				UpdateForm();
			}
		}

		//********************************************************************************************************************//

		public void UpdateForm()
		{
			// Guard must stay set for the whole rebuild and be cleared last, or list events would
			// call UpdateForm recursively.
			m_flgUpdateForm = true;

			setWorkList();
			setPartList();
			setItem();
            UpdateButton();

            m_flgUpdateForm = false;
		}

		/// <summary>
		/// In any mode other than the two cases, the buttons are left as they were.
		/// </summary>
		public void UpdateButton()
		{
			switch (Mode)
			{
				case EfmMode.編集:
					btnAdd.Enabled = true;
					btnDelete.Enabled = m_idxDetail >= 0;
					break;
				case EfmMode.選択:
					buttonOk.Enabled = m_idxDetail >= 0;
					btnAdd.Enabled = false;
					btnDelete.Enabled = false;
					break;
			}
		}

		private void setWorkList()
		{
			listWork.Items.Clear();
			foreach (UpClass w in m_table)
			{
				listWork.Items.Add(w.ClassName);
			}
			// Clamps the stored index: -1 becomes 0 when the list has entries, and an index past
			// the end becomes -1. For example, with 12 classes an index of 12 becomes -1, so
			// nothing is selected.
			if (m_idxWork < 0)
			{
				if (listWork.Items.Count > 0) { m_idxWork = 0; }
			}
			else if (m_idxWork >= listWork.Items.Count)
			{
				m_idxWork = -1;
			}
			listWork.SelectedIndex = m_idxWork;

		}

		private void setPartList()
		{
			listPart.Items.Clear();
			// Without a class the type list stays empty and m_idxPart is left unchanged.
			if (m_idxWork < 0) return;

			foreach (UpType p in m_table[m_idxWork])
			{
				listPart.Items.Add(p.TypeName);
			}
			if (m_idxPart < 0)
			{
				if (listPart.Items.Count > 0) { m_idxPart = 0; }
			}
			else if (m_idxPart >= listPart.Items.Count)
			{
				m_idxPart = -1;
			}
			listPart.SelectedIndex = m_idxPart;
		}


		/// <summary>
		/// 明細単価設定
		/// </summary>
		private void setItem()
		{
			// The sheet is emptied when the table is empty, when no class or type is selected,
			// when the type index is beyond the class's types, or when the type has no items.
			if (m_table.Count <= 0)
			{
				SheetU.RowCount = 0;
				return;
			}
			if (m_idxWork < 0 || m_idxPart < 0)
			{
				SheetU.RowCount = 0;
				return;
			}

			UpClass w = m_table[m_idxWork];

			int c = m_idxPart;
			if (c >= w.Count)
			{
				SheetU.RowCount = 0;
				return;
			}
			UpType p = w[c];

			if (p.Count <= 0)
			{
				SheetU.RowCount = 0;
				return;
			}

			SheetU.RowCount = p.Count;
			for (int r = 0; r < p.Count; r++)
			{
				setItemRow(r, p[r]);
			}
		}

		private void setItemRow(int row, UpItem dat)
		{
			// The selected row is drawn as Selected in every column. In edit mode the price and
			// per-day columns are always Lock, whatever the selection.
			int select = m_idxDetail;

			//項番
			var cell = SheetU.Cells[row, C項番];
			// The number column shows row + 1, so row 0 displays as 1.
			cell.Value = row + 1;
			UiUtil.SetCellStat(cell, row == select ? EcellStat.Selected : EcellStat.LockHeader);

			//規格名
			cell = SheetU.Cells[row, C規格名];
			cell.Value = dat.ItemName;
			UiUtil.SetCellStat(cell, row == select ? EcellStat.Selected : EcellStat.Input);

			//単位
			cell = SheetU.Cells[row, C単位];
			cell.Value = dat.Unit;
			UiUtil.SetCellStat(cell, row == select ? EcellStat.Selected : EcellStat.Input);

			//条件
			cell = SheetU.Cells[row, C条件];
			cell.Value = dat.Condition;
			UiUtil.SetCellStat(cell, row == select ? EcellStat.Selected : EcellStat.Input);

			//単価
			cell = SheetU.Cells[row, C単価];
			cell.Value = dat.UnitPrice;
			UiUtil.SetCellStat(cell, Mode == EfmMode.編集 ? EcellStat.Lock : (row == select ? EcellStat.Selected : EcellStat.Input));

			//日当たり施工量
			cell = SheetU.Cells[row, C日当り];
			cell.Value = Parday.ToSpread(dat.Parday);
			UiUtil.SetCellStat(cell, Mode == EfmMode.編集 ? EcellStat.Lock : (row == select ? EcellStat.Selected : EcellStat.Input));
		}

		private void getItem()
		{
			if (m_idxWork < 0 || m_idxPart < 0) return;
			UpClass w = m_table[m_idxWork];
			if (m_idxPart >= w.Count) return;
			UpType p = w[m_idxPart];
			if (p.Count <= 0) { return; }

			// Sets the row count to the item count before reading, so every index read below
			// exists.
			SheetU.RowCount = p.Count;
			for (int r = 0; r < p.Count; r++)
			{
				getItemRow(r, p[r]);
			}
		}

		/// <summary>
		/// Reads back only the price and per-day columns; name, unit and condition cell edits are
		/// not copied into dat.
		/// </summary>
		private void getItemRow(int row, UpItem dat)
		{
			Cell cell = SheetU.Cells[row, C単価];
			// A double is truncated by the int cast, so 1234.9 is stored as 1234; an int is taken
			// as is, and any other value, including empty, stores 0.
			if (cell.Value is double)
			{
				double s = (double)cell.Value;
				dat.UnitPrice = (int)s;
			}
			else if (cell.Value is int)
			{
				dat.UnitPrice = (int)cell.Value;
			}
			else
			{
				dat.UnitPrice = 0;
			}

			cell = SheetU.Cells[row, C日当り];
			if (cell.Value == null)
			{
				// An empty per-day cell stores this fixed constant instead of a number.
				dat.Parday = -1.71e+308;
			}
			else
			{
				dat.Parday = (double)cell.Value;
			}

		}

		private void MakeHeader(SheetView sheet)
		{
            int column = C項番;
            sheet.ColumnHeader.Columns[column].Width = 30;
            sheet.ColumnHeader.Cells[0, column].Value = "No";
            // The columns can be set up in any order, since each one is addressed by its constant
            // index.
            sheet.Columns[column].CellType = new NumberCellType() { MinimumValue = 1, MaximumValue = 999, DecimalPlaces = 0 };

            column = C規格名;
            sheet.ColumnHeader.Columns[column].Width = 265;
            sheet.ColumnHeader.Cells[0, column].Value = "規格名";
            sheet.Columns[column].CellType = new TextCellType() { };

            column = C条件;
            sheet.ColumnHeader.Columns[column].Width = 150;
            sheet.ColumnHeader.Cells[0, column].Value = "条件";
            sheet.Columns[column].CellType = new TextCellType() { };

            column = C単位;
            sheet.ColumnHeader.Columns[column].Width = 40;
            sheet.ColumnHeader.Cells[0, column].Value = "単位";
            sheet.Columns[column].CellType = new TextCellType() { };
            sheet.Columns[column].HorizontalAlignment = CellHorizontalAlignment.Center;

            column = C単価;
            sheet.ColumnHeader.Columns[column].Width = 80;
            sheet.ColumnHeader.Cells[0, column].Value = "単価";
            // Price accepts whole numbers from 0 to 99,999,999 and shows thousands separators.
            sheet.Columns[column].CellType = new NumberCellType() { MinimumValue = 0, MaximumValue = 99999999, DecimalPlaces = 0, ShowSeparator = true };

            column = C日当り;
            sheet.ColumnHeader.Columns[column].Width = 80;
            sheet.ColumnHeader.Cells[0, column].Value = "施工量/日";
            sheet.ColumnHeader.Cells[0, column].Font = AppConst.SpreadHeaderFontSmall;
            // The per-day range and decimal places come from the Parday constants.
            sheet.Columns[column].CellType = new NumberCellType() { MinimumValue = Parday.Min, MaximumValue = Parday.Max, DecimalPlaces = Parday.Under };

        }
    }
}
