/*
 * Shows the project's wire ropes in a read-only spreadsheet so the user can pick one for a rope
 * model, optionally with the required rope count worked out for it. The constructor sets up the
 * sheet and its two header rows. On Shown, the rope list is read from Project, the row matching
 * SelectedName is made active, and DataToUi fills every row and copies the active row back into
 * SelectedIndex, SelectedName and SelectedNumber. Because each cell entry re-runs DataToUi, those
 * properties always follow the active row. OK, Cancel and double-click only set DialogResult, so
 * the caller reads the properties afterwards, and Project and Model must be set before the dialog
 * is shown.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using ElroRex;
using ElroRex.CtWireA;
using ElroRex.Parts;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalroNix.Forms
{
	[System.Runtime.Versioning.SupportedOSPlatformAttribute("windows")]
	public partial class FmSelectWire : Form
	{
		#region 定数
		/// <summary>
		/// Each column index is one past the previous, so C列数 ends at 6, which the constructor uses
		/// as the sheet's column count.
		/// </summary>
		private const int C行番号 = 0;
		private const int C規格 = C行番号 + 1;
		private const int C断面積 = C規格 + 1;
		private const int C破断荷重 = C断面積 + 1;
		private const int C単位重量 = C破断荷重 + 1;
		private const int C必要本数 = C単位重量 + 1;

		private const int C列数 = C必要本数 + 1;
		#endregion 定数

		#region フィールド（プロパティ）
		public Project? Project { get; set; } = null;
		private WireropeAry m_datas { get; set; } = null!;
		public ModelRope Model { get; set; } = null!;

		public FpSpread Spread { get; set; } = null!;
		private SheetView Sheet { get; set; } = null!;
		
		/// <summary>
		/// 選択された行インデックス
		/// </summary>
		public int SelectedIndex { get; set; } = -1;

		/// <summary>
		/// 選択された名前
		/// </summary>
		public string SelectedName { get; set; } = string.Empty;

		/// <summary>
		/// 必要本数（選択時に代入）
		/// </summary>
		public int SelectedNumber { get; set; } = -1;

		/// <summary>
		/// Set only at the end of the constructor, so FmSelectWire_Resize does no layout until
		/// Spread and the sheet exist.
		/// </summary>
		private bool m_initFlg = false;
		#endregion フィールド（プロパティ）
		#region 基本
		public FmSelectWire()
		{
			InitializeComponent();

			Spread = fpSpread;
			UiUtil.InitSpread(Spread);
			Sheet = Spread.ActiveSheet;
			Spread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Always;
			Sheet.ColumnHeaderRowCount = 2;
			Sheet.ColumnCount = C列数;

			Spread.AutoClipboard = true;

			Sheet.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Range;

			MakeHeader(Sheet);

			m_initFlg = true;
		}

		private void FmSelectWire_Shown(object sender, EventArgs e)
		{
			m_datas = Project!.Wireropes;

			// A name that is not in the list gives a negative index, so the first row is used
			// instead; for example, the default empty SelectedName selects row 0.
			int index = Project.Wireropes.NameToIndex(SelectedName);
			Sheet.ActiveRowIndex = index < 0 ? 0 : index;

			// This must come after the active row is set, because DataToUi reads ActiveRow both to
			// highlight it and to fill SelectedIndex.
			DataToUi();

			FmSelectWire_Resize(sender, e);
			UpdateForm();
		}

		private void FmSelectWire_Resize(object sender, EventArgs e)
		{
			if (!m_initFlg)
			{
				return;
			}

			//下コマンド
			panelBottom.Left = 0;
			// The bottom panel fills the full width along the bottom edge, with Cancel at the
			// right and OK to its left, separated by AppConst.UiSpaceInterButton.
			panelBottom.Top = ClientSize.Height - panelBottom.Height;
			panelBottom.Width = ClientSize.Width;
			buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
			buttonOk.Left = buttonCancel.Left - buttonOk.Width - AppConst.UiSpaceInterButton;

			// The checkbox and its note sit 12 px above the panel, and the spread's height below
			// takes off the panel, the checkbox and that same 12 px gap.
			cbNumber.Top = ClientSize.Height - panelBottom.Height - cbNumber.Height - 12;
			label1.Top = cbNumber.Top;

			//スプレッド
			Spread.Width = ClientSize.Width - Spread.Left - AppConst.UiSpaceRight;
			Spread.Height = ClientSize.Height - Spread.Top - panelBottom.Height - cbNumber.Height - AppConst.UiSpaceBottom - 12;
		}

		private void buttonOk_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}
		#endregion 基本

		#region スプレッド
		/// <summary>
		/// 行選択のフォーカス
		/// </summary>
		private void fpSpread_Enter(object sender, EventArgs e)
		{
			Spread.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
		}
		/// <summary>
		/// 行選択のフォーカス
		/// </summary>
		private void fpSpread_Leave(object sender, EventArgs e)
		{
			Spread.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
		}

		/// <summary>
		/// ペーストを禁止
		/// </summary>
		private void fpSpread_ClipboardPasting(object sender, ClipboardPastingEventArgs e)
		{
			// Marking the paste as handled stops the library from applying it, so the list cannot
			// be changed through AutoClipboard.
			e.Handled = true;                             // ペーストを関知しない
		}

		private void fpSpread_EnterCell(object sender, EnterCellEventArgs e)
		{
			// All rows are rebuilt on every cell move, so the highlight moves to the new active
			// row and the Selected* properties follow it.
			DataToUi();
		}

		/// <summary>
		/// ダブルクリックでも代入できるようにしてみる
		/// </summary>
		private void fpSpread_CellDoubleClick(object sender, CellClickEventArgs e)
		{
			// Reuses the OK handler, so a double-click closes the dialog with the selection that
			// entering the cell has already stored.
			buttonOk_Click(sender, e);
		}
		#endregion スプレッド

		#region 表示
		private void DataToUi()
		{
			lblRockName.Text = "岩塊番号 ： " + Model.Stone.StoneNo;

			Sheet.RowCount = m_datas.Count;
			for (int i = 0; i < m_datas.Count; i++)
			{
				SetRow(Sheet, i);
			}

			SelectedIndex = Sheet.ActiveRow.Index;
			SelectedName = Project!.Wireropes[SelectedIndex].Name;
			// If the computed count is zero or less, the checkbox is disabled while still checked;
			// when it is unchecked, SelectedNumber stays -1 and no count is assigned.
			if (cbNumber.Checked)
			{
				SelectedNumber = Model.CalcRopeNumber(Project.Wireropes[SelectedIndex].Name);
				cbNumber.Enabled = SelectedNumber > 0;
			}
			else
			{
				SelectedNumber = -1;
				cbNumber.Enabled = true;
			}
		}

		/// <summary>
		/// 行の数値をSpreadに転記
		/// </summary>
		private void SetRow(SheetView sheet, int row)
		{
			Wirerope data = m_datas[row];
			// The active row's number cell gets the double-click background, and every other row
			// gets the selectable background.
			bool actived = row == sheet.ActiveRow.Index;

			//行番号
			Cell c0 = sheet.Cells[row, C行番号];
			c0.BackColor = actived ? AppConst.ColorCellBackDoubleClick : AppConst.ColorCellBackSelectable;
			c0.Locked = true;
			c0.Value = row + 1;

			//規格　
			Cell cName = sheet.Cells[row, C規格];
			cName.Value = data.Name;
			UiUtil.SetCellStat(cName, EcellStat.LockFocus);

			//断面積　
			Cell cArea = sheet.Cells[row, C断面積];
			cArea.Value = PmWirerope.CrossArea.ToSpread(data.CrossArea);
			UiUtil.SetCellStat(cArea, EcellStat.LockFocus);

			//破断荷重　
			Cell cBreakLoad = sheet.Cells[row, C破断荷重];
			cBreakLoad.Value = PmWirerope.BreakingLoad.ToSpread(data.BreakingLoad);
			UiUtil.SetCellStat(cBreakLoad, EcellStat.LockFocus);

			//単位重量　
			Cell cWeight = sheet.Cells[row, C単位重量];
			cWeight.Value = PmWirerope.UnitWeight.ToSpread(data.UnitWeight);
			UiUtil.SetCellStat(cWeight, EcellStat.LockFocus);

			//必要本数
			Cell cNumber = sheet.Cells[row, C必要本数];
			int number = Model.CalcRopeNumber(data.Name);
			// A count of zero or less, such as 0 from CalcRopeNumber, is replaced by -2100000000
			// before formatting.
			if (number <= 0)
			{
				number = -2100000000;    //条件を満たさない数値でかくす
			}
			cNumber.Value = PmWireA.WireropeNumber.ToSpread(number);
			UiUtil.SetCellStat(cNumber, EcellStat.LockFocus);
		}

		private void UpdateForm()
		{
		}
		#endregion 表示

		#region Sheet
		/// <summary>
		/// 見出し行以外の列幅で指定
		/// </summary>
		private void MakeHeader(SheetView sheet)
		{
			#region 行
			// Columns without a unit span both header rows, while the others show their unit in
			// the second header row.
			int col = 0;
			sheet.ColumnHeader.Columns[col].Width = 30;
			sheet.ColumnHeader.Cells[0, col].Value = "行";
			sheet.ColumnHeader.Cells[0, col].RowSpan = 2;

			sheet.Columns[col].CanFocus = false;
			// The row-number column cannot take focus, so moving through cells never lands on it.
			sheet.Columns[col].CellType = new NumberCellType { MinimumValue = 1, DecimalPlaces = 0 };
			#endregion

			#region 規格
			col = C規格;
			sheet.ColumnHeader.Columns[col].Width = 120;
			sheet.ColumnHeader.Cells[0, col].Value = "規格";
			sheet.ColumnHeader.Cells[0, col].RowSpan = 2;
			sheet.ColumnHeader.Cells[0, col].Font = AppConst.SpreadHeaderFontSmall;

			sheet.Columns[col].CellType = new TextCellType();
			#endregion

			#region 断面積
			col = C断面積;
			sheet.ColumnHeader.Columns[col].Width = 80;
			sheet.ColumnHeader.Cells[0, col].Value = "断面積";
			sheet.ColumnHeader.Cells[1, col].Value = "(mm2)";
			sheet.ColumnHeader.Cells[1, col].Font = AppConst.SpreadHeaderFontSmall;

			UiUtil.SetColumnRange(sheet.Columns[col], PmWirerope.CrossArea);
			#endregion

			#region 破断荷重
			col = C破断荷重;
			sheet.ColumnHeader.Columns[col].Width = 80;
			sheet.ColumnHeader.Cells[0, col].Value = "破断荷重";
			sheet.ColumnHeader.Cells[1, col].Value = "(kN)";
			sheet.ColumnHeader.Cells[1, col].Font = AppConst.SpreadHeaderFontSmall;

			UiUtil.SetColumnRange(sheet.Columns[col], PmWirerope.BreakingLoad);
			#endregion

			#region 単位重量
			col = C単位重量;
			sheet.ColumnHeader.Columns[col].Width = 80;
			sheet.ColumnHeader.Cells[0, col].Value = "単位重量";
			sheet.ColumnHeader.Cells[1, col].Value = "(kN/m)";
			sheet.ColumnHeader.Cells[1, col].Font = AppConst.SpreadHeaderFontSmall;

			UiUtil.SetColumnRange(sheet.Columns[col], PmWirerope.UnitWeight);
			#endregion

			#region 必要本数
			col = C必要本数;
			sheet.ColumnHeader.Columns[col].Width = 80;
			sheet.ColumnHeader.Cells[0, col].Value = "必要本数";
			sheet.ColumnHeader.Cells[1, col].Value = "(本)";
			sheet.ColumnHeader.Cells[1, col].Font = AppConst.SpreadHeaderFontSmall;

			// Required counts are shown as whole numbers between 0 and 100.
			sheet.Columns[col].CellType = new NumberCellType { MinimumValue = 0, MaximumValue = 100, DecimalPlaces = 0 };
			#endregion
		}
		#endregion Sheet
	}
}
