/*
 * Shows the stones of the project's active removal model in a spreadsheet and lets the user mark
 * each one for static fracturing and choose its rock kind. The constructor takes the active
 * counter, sizes the sheet to its stone ids and builds the headers. DataToUi writes model values
 * into the cells, and UiToData reads the check box and combo cells back into each rock. Sheet
 * edits, the per-row button and the bulk-input dialog change the rocks and then call DataToUi, so
 * cells, lock states and highlights follow the model. The selected stone id lives on the counter
 * and drives the row highlight.
 */
using Microsoft.Web.WebView2.Core;
using Symerix;
using WeifenLuo.WinFormsUI.Docking;
using ElroRex;
using ElroRex.CtRemoval;
using CalroNix.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalroNix.Pages
{
	[System.Runtime.Versioning.SupportedOSPlatform("windows")]
	public class PgRemove : DockContent, IPage
	{
		/// <summary>
		/// Column indices of the stone sheet; S列数 is the total count given to ColumnCount, and
		/// S安定度色 has no header text of its own because the S安定度 header spans it.
		/// </summary>
		private const int S行 = 0;
		private const int S岩塊ID = 1;
		private const int S岩塊番号 = 2;
		private const int S安定度 = 3;
		private const int S安定度色 = 4;
		private const int S体積 = 5;
		private const int S破砕 = 6;
		private const int S岩塊種類 = 7;
		private const int S列数 = 8;

		/// <summary>
		/// Stays false until the constructor has assigned SpreadS, so PgRemove_Resize does nothing
		/// while SpreadS is still null.
		/// </summary>
		private bool m_initFlg = false;

		private System.ComponentModel.IContainer components = null;
		private Label label1;
		private Label label5;
		private FpSpread fpSpreadStone;
		private SheetView fpSpreadStone_Sheet1;
		private Button btnAll;
		private Label labelHelp;
		private GroupBox groupBox1;
		private Label label4;
		private Label label3;
		private Label label2;
		private LinkLabel linkLabel1;
		private Label label7;
		private GroupBox groupBox2;
		private Label label8;
		private Label label6;

		public Project Project { get; set; } = null;
		public FmMain MainForm { get; set; } = null;
		/// <summary>
		/// Cast directly from Project.ActiveCounter, so a counter of another type throws
		/// InvalidCastException in the constructor.
		/// </summary>
		private ModelRemoval m_counter { get; set; }
		public FpSpread SpreadS { get; set; } = null;
		private SheetView SheetS { get; set; } = null;


		public PgRemove(Project prj, FmMain frm)
		{
			InitializeComponent();

			Project = prj;
			MainForm = frm;

			m_counter = (ModelRemoval)Project.ActiveCounter;
			// SelectStone only works on the counter, so the selection can be restored before the
			// sheet exists.
			m_counter.UiSelectedStoneIdUpdate();
			SelectStone(m_counter.UiSelectedStoneId);

			// 岩塊設定セル
			SpreadS = fpSpreadStone;
			UiUtil.InitSpread(SpreadS);
			SheetS = SpreadS.ActiveSheet;
			SheetS.ColumnCount = S列数;
			if(m_counter != null)
			{
				// One row per stone id, in StoneIds order; SetStoneRow relies on this index match
				// the first time it fills a row.
				SheetS.RowCount = m_counter.StoneIds.Length;
			}

			SpreadS.HorizontalScrollBarPolicy = ScrollBarPolicy.Always;
			SpreadS.AutoClipboard = true;
			SheetS.SelectionPolicy = SelectionPolicy.Range;

			MakeHeaderS(SheetS);

			m_initFlg = true;
		}


		/// <summary>
		/// シート表示時に呼ばれる
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PgRemove_Shown(object sender, EventArgs e)
		{
			PgRemove_Resize(sender, e);
		}

		/// <summary>
		/// サイズ更新時に呼ばれる
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PgRemove_Resize(object sender, EventArgs e)
		{
			if (!m_initFlg)
			{
				return;
			}
			// A zero-width client area, such as a collapsed pane, is skipped; otherwise the list
			// takes the remaining height, e.g. client height 450 with the list at Top 60 gives 390
			// minus AppConst.UiSpaceBottom.
			if (ClientSize.Width <= 0)
			{
				return;
			}

			// 岩塊リストは残余高さを使う
			SpreadS.Height = ClientSize.Height - SpreadS.Top - AppConst.UiSpaceBottom;
		}

		/// <summary>
		/// フォーカスが入った時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void fpSpreadStone_Enter(object sender, EventArgs e)
		{
			// セル枠線を表示
			SpreadS.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
		}

		/// <summary>
		/// フォーカスが抜けた時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void fpSpreadStone_Leave(object sender, EventArgs e)
		{
			// セル枠線を消す
			SpreadS.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
		}

		/// <summary>
		/// セルをアクティブにした時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void fpSpreadStone_EnterCell(object sender, EnterCellEventArgs e)
		{
			if(Project == null)
			{
				return;
			}

			// The stone id comes from the hidden ID cell rather than the row index, so the mapping
			// still holds after the user sorts the sheet.
			int stoneId = (int)SheetS.Cells[e.Row, S岩塊ID].Value;
			// UiSelectedStoneId changes only when the id is accepted; otherwise SelectStone has
			// cleared the counter's target and the previous selection id is kept.
			if(SelectStone(stoneId))
			{
				m_counter.UiSelectedStoneId = stoneId;
			}

			DataToUi();

			// シート行背景を切り替える
			for (int r = 0; r < SheetS.Rows.Count; r++)
			{
				// Repaints only the row-number column, marking the one row whose stone matches the
				// selected id.
				int stoneIdCell = (int)SheetS.Cells[r, S岩塊ID].Value;
				SheetS.Cells[r, S行].BackColor = (stoneIdCell == m_counter.UiSelectedStoneId) ? AppConst.ColorCellBackSelect : AppConst.ColorCellBackSelectable;
			}
		}

		/// <summary>
		/// 貼り付け前に確認をして中止できる
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void fpSpreadStone_ClipboardPasting(object sender, ClipboardPastingEventArgs e)
		{
		}

		/// <summary>
		/// 静的破砕ボタンをクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void fpSpreadStone_ButtonClicked(object sender, EditorNotifyEventArgs e)
		{
			// Only the check box in the static-fracturing column is handled; button clicks in
			// other columns are ignored.
			if(e.Column != S破砕)
			{
				return;
			}

			int row = e.Row;
			int stoneId = (int)SheetS.Cells[row, S岩塊ID].Value;
			m_counter.SetTargetStone(stoneId);
			Stone stone = Project.Stones.GetById(stoneId);
			Row rowS = SheetS.Rows[row];
			if(stone == null)
			{
				return;
			}
			ModelRock rock = m_counter.Rocks.GetRockByStoneId(stoneId);
			if(rock == null)
			{
				return;
			}

			// Toggles the model flag directly; the following DataToUi writes it back to the check
			// box and locks or unlocks the rock-kind cell to match.
			rock.Flg静的破砕 = !rock.Flg静的破砕;

			DataToUi();
		}

		/// <summary>
		/// データに変更が入った
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void fpSpreadStone_Change(object sender, ChangeEventArgs e)
		{
			// Reads every row back into the rocks before redrawing, so an edit to one cell also
			// updates the dependent lock state of the kind cell.
			UiToData();
			DataToUi();
		}






		// ==============================================================
		// 岩塊設定
		// ==============================================================
		/// <summary>
		/// 同時読み込み防止用
		/// </summary>
		private bool m_flgDataToUi { get; set; } = false;

		/// <summary>
		/// These handlers return while DataToUi is writing cells, so values set by code are not
		/// read straight back into the model.
		/// </summary>
		private void cb静的破砕_CheckedChanged(object sender, EventArgs e)
		{
			if (m_flgDataToUi) return;
			UiToData();
			DataToUi();
		}

		private void rb軟岩_CheckedChanged(object sender, EventArgs e)
		{
			if (m_flgDataToUi) return;
			UiToData();
			DataToUi();
		}

		private void rb中硬岩_CheckedChanged(object sender, EventArgs e)
		{
			if (m_flgDataToUi) return;
			UiToData();
			DataToUi();
		}

		private void rb硬岩_CheckedChanged(object sender, EventArgs e)
		{
			if (m_flgDataToUi) return;
			UiToData();
			DataToUi();
		}

		/// <summary>
		/// 岩塊一括入力
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnAll_Click(object sender, EventArgs e)
		{
			// The dialog's choices overwrite every rock listed in StoneIds, but only when it
			// closes with OK; stone ids without a rock are skipped.
			using (FmRemove frm = new FmRemove())
			{
				frm.ShowDialog(this);
				if (frm.DialogResult != DialogResult.OK)
				{
					return;
				}
				bool val = frm.Flg静的破砕;
				ErockKind val1 = frm.Enum岩塊種類;
				// 岩塊情報の更新を行う
				for (int i = 0; i < m_counter.StoneIds.Length; i++)
				{
					int stoneId = m_counter.StoneIds[i];
					ModelRock rock = m_counter.Rocks.GetRockByStoneId(stoneId);
					if (rock == null)
					{
						continue;
					}
					rock.Flg静的破砕 = val;
					rock.Enum岩塊種類 = val1;
				}

				DataToUi();
			}
		}

		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			linkLabel1.LinkVisited = true;
			string url = "https://www.materials.example/";
			try
			{
				// UseShellExecute lets the shell open the address with the default handler; any
				// failure is reported in a message box instead of propagating.
				Process.Start(new ProcessStartInfo
				{
					FileName = url,
					UseShellExecute = true
				});
			}
			catch (Exception ex)
			{
				MessageBox.Show("リンクを開けませんでした: " + ex.Message);
			}
		}

		/// <summary>
		/// データから見た目へ
		/// </summary>
		public void DataToUi()
		{
			// The flag brackets the refresh so the CheckedChanged handlers can tell code-driven
			// changes from user input.
			m_flgDataToUi = true;
			dataToUi();
			m_flgDataToUi = false;
		}
		/// <summary>
		/// データから見た目へ
		/// </summary>
		private void dataToUi()
		{
			// Help-label visibility is set before the null check, so it follows the setting even
			// when there is no counter.
			this.labelHelp.Visible = MainForm.Setting.FlgGuideString;

			if (m_counter == null)
			{
				return;
			}

			// 岩塊リストの更新
			SetStoneSheet();
		}

		/// <summary>
		/// シートからデータへ
		/// </summary>
		public void UiToData()
		{
			if (m_counter == null)
			{
				return;
			}

			// 岩塊リストの更新
			GetStoneSheet();
		}

		/// <summary>
		/// 選択更新
		/// </summary>
		/// <param name="stoneId"></param>
		/// <returns></returns>
		private bool SelectStone(int stoneId)
		{
			if (m_counter == null)
			{
				return false;
			}
			// Any id that StoneIds.IsTaget rejects clears the counter's target and reports
			// failure, so callers keep their old selection.
			if (!m_counter.StoneIds.IsTaget(stoneId))
			{
				m_counter.ClearTarget();
				return false;
			}
			// 岩塊にセットする
			m_counter.SetTargetStone(stoneId);
			return true;
		}

		/// <summary>
		/// 岩塊情報からシートの更新
		/// </summary>
		private void SetStoneSheet()
		{
			if (m_counter == null)
			{
				return;
			}

			// 岩塊情報の更新を行う
			for (int rowNo = 0; rowNo < m_counter.StoneIds.Length; rowNo++)
			{
				SetStoneRow(rowNo);
			}

			// SetStoneRow moves the counter's target to each row's stone in turn, leaving it on
			// the last row; this puts it back on the selected stone.
			if(m_counter.UiSelectedStoneId.IsNotNull())
			{
				m_counter.SetTargetStone(m_counter.UiSelectedStoneId);
			}
		}
		/// <summary>
		/// 岩塊情報からシートの更新
		/// </summary>
		/// <param name="rowNo"></param>
		private void SetStoneRow(int rowNo)
		{
			Cell cell = SheetS.Cells[rowNo, S岩塊ID];
			// 行の値がなければ更新する
			bool isDataUpdate = false;
			int stoneId;
			// An empty ID cell marks the first fill of this row: the id is taken from StoneIds by
			// row index, locked, and the row-number cell is filled once below.
			if(cell.Value == null)
			{
				stoneId = m_counter.StoneIds[rowNo];
				cell.Value = stoneId;
				UiUtil.SetCellStat(cell, EcellStat.Lock);
				isDataUpdate = true;
			}
			else
			{
				stoneId = (int)cell.Value;
			}
			// 岩塊にセットする
			m_counter.SetTargetStone(stoneId);
			Stone stone = Project.Stones.GetById(stoneId);
			Row rowS = SheetS.Rows[rowNo];
			// A stone missing from the project greys the row out and makes it unfocusable; its
			// other cells are left unchanged.
			if (stone == null)
			{
				rowS.BackColor = AppConst.ColorCellBackOutrange;
				rowS.CanFocus = false;
				return;
			}
			ModelRock rock = m_counter.Rocks.GetRockByStoneId(stoneId);
			if (rock == null)
			{
				rowS.BackColor = AppConst.ColorCellBackOutrange;
				rowS.CanFocus = false;
				return;
			}
			rowS.CanFocus = true;
			// 行の値がない場合はここで設定する
			if (isDataUpdate)
			{
				cell = SheetS.Cells[rowNo, S行];
				cell.BackColor = (stoneId == m_counter.UiSelectedStoneId) ? AppConst.ColorCellBackSelect : AppConst.ColorCellBackSelectable;
				// Row numbers are 1-based, so row 0 shows 1.
				cell.Value = rowNo + 1;
				cell.Locked = true;
				cell.CanFocus = false;
			}

			cell = SheetS.Cells[rowNo, S岩塊番号];
			cell.BackColor = AppConst.ColorCellBackDecision;
			cell.Value = stone.StoneNo;

			cell = SheetS.Cells[rowNo, S安定度];
			cell.BackColor = AppConst.ColorCellBackDecision;
			// A stability of 0 is shown as a blank cell, while the colour column still indexes the
			// palette with 0.
			cell.Value = (stone.Stability == 0) ? null : stone.Stability;

			cell = SheetS.Cells[rowNo, S安定度色];
			// The stability value indexes AppConst.ColorCellBackStabilitys directly, so it must
			// lie within that array.
			cell.BackColor = AppConst.ColorCellBackStabilitys[stone.Stability];

			cell = SheetS.Cells[rowNo, S体積];
			cell.BackColor = AppConst.ColorCellBackDecision;
			cell.Value = stone.Volume.IsNull() ? null : stone.Volume;

			cell = SheetS.Cells[rowNo, S破砕];
			cell.Value = rock.Flg静的破砕;
			UiUtil.SetCellStat(cell, EcellStat.Input);

			cell = SheetS.Cells[rowNo, S岩塊種類];
			cell.Value = (int)rock.Enum岩塊種類;
			// The rock kind can be edited only while static fracturing is on; otherwise the cell
			// is locked.
			UiUtil.SetCellStat(cell, (rock.Flg静的破砕 == true) ? EcellStat.Input : EcellStat.Lock);
		}
		/// <summary>
		/// シートから岩塊情報の更新
		/// </summary>
		private void GetStoneSheet()
		{
			if (m_counter == null)
			{
				return;
			}

			// 岩塊情報の更新を行う
			for (int rowNo = 0; rowNo < m_counter.StoneIds.Length; rowNo++)
			{
				GetStoneRow(rowNo);
			}
		}
		/// <summary>
		/// シートから岩塊情報の更新
		/// </summary>
		/// <param name="rowNo"></param>
		private void GetStoneRow(int rowNo)
		{
			Cell cell = SheetS.Cells[rowNo, S岩塊ID];

			// Requires SetStoneRow to have filled this ID cell first; an empty cell would fail the
			// int cast.
			int stoneId = (int)cell.Value;
			Stone stone = Project.Stones.GetById(stoneId);

			if (stone == null)
			{
				return;
			}
			ModelRock rock = m_counter.Rocks.GetRockByStoneId(stoneId);
			if (rock == null)
			{
				return;
			}

			cell = SheetS.Cells[rowNo, S破砕];
			rock.Flg静的破砕 = (bool)cell.Value;
			cell = SheetS.Cells[rowNo, S岩塊種類];
			// The combo stores the item index (0 軟岩, 1 中硬岩, 2 硬岩), which is cast to ErockKind, so
			// the enum values must follow this list order.
			rock.Enum岩塊種類 = (ErockKind)cell.Value;
		}

		/// <summary>
		/// シートのヘッダーを作成
		/// </summary>
		/// <param name="sheet"></param>
		private void MakeHeaderS(SheetView sheet)
		{
			// Two header rows: most headers span both, and the volume column uses the second row
			// for its unit.
			sheet.ColumnHeader.Rows.Count = 2;
			// 行
			int c = S行;
			sheet.ColumnHeader.Columns[c].Width = 35;
			sheet.ColumnHeader.Cells[0, c].Value = "行";
			sheet.ColumnHeader.Cells[0, c].RowSpan = 2;
			sheet.ColumnHeader.Cells[0, c].Font = AppConst.SpreadHeaderFontSmall;

			sheet.Columns[c].CellType = new NumberCellType { MinimumValue = 1, DecimalPlaces = 0 };
			sheet.Columns[c].AllowAutoSort = true;

			// 岩塊id
			c = S岩塊ID;
			sheet.ColumnHeader.Columns[c].Width = 35;
			sheet.ColumnHeader.Columns[c].Visible = true;
			sheet.ColumnHeader.Cells[0, c].Value = "岩塊ID";
			sheet.ColumnHeader.Cells[0, c].RowSpan = 2;

			sheet.Columns[c].CellType = new NumberCellType { MinimumValue = 0, DecimalPlaces = 0 };
			// The ID column holds the row-to-stone link but is shown only when AppConst.FlgDebug
			// is set.
			sheet.Columns[c].Visible = AppConst.FlgDebug;

			// 岩塊番号
			c = S岩塊番号;
			sheet.ColumnHeader.Columns[c].Width = AppConst.StoneNoColumnWidth;
			sheet.ColumnHeader.Cells[0, c].Value = "岩塊番号";
			sheet.ColumnHeader.Cells[0, c].RowSpan = 2;

			sheet.Columns[c].CellType = new TextCellType();
			sheet.Columns[c].AllowAutoSort = true;

			// 安定度
			c = S安定度;
			sheet.ColumnHeader.Columns[c].Width = 40;
			sheet.ColumnHeader.Cells[0, c].Value = "安定度";
			sheet.ColumnHeader.Cells[0, c].Font = AppConst.SpreadHeaderFontSmall;
			sheet.ColumnHeader.Cells[0, c].RowSpan = 2;
			// Spans the stability value and the colour column that follows it.
			sheet.ColumnHeader.Cells[0, c].ColumnSpan = 2;

			sheet.Columns[c].CellType = new NumberCellType { MinimumValue = PmStone.Stability.Min, MaximumValue = PmStone.Stability.Max, DecimalPlaces = 0 };
			sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
			sheet.Columns[c].AllowAutoFilter = true;

			// 安定度色
			c = S安定度色;
			sheet.ColumnHeader.Columns[c].Width = 15;

			// 体積
			c = S体積;
			sheet.ColumnHeader.Columns[c].Width = 90;
			sheet.ColumnHeader.Cells[0, c].Value = "体積";
			sheet.ColumnHeader.Cells[1, c].Value = "(m3)";

			// Range and decimal places of the volume column come from PmStone.Volume.
			sheet.Columns[c].CellType = new NumberCellType { MinimumValue = PmStone.Volume.Min, MaximumValue = PmStone.Volume.Max, DecimalPlaces = PmStone.Volume.Under };
			sheet.Columns[c].ImeMode = ImeMode.Disable;
			sheet.Columns[c].AllowAutoSort = true;

			// 破砕
			c = S破砕;
			sheet.ColumnHeader.Columns[c].Width = 90;
			sheet.Columns[c].CellType = new CheckBoxCellType();
			sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
			sheet.ColumnHeader.Cells[0, c].Value = "静的破砕を行う";
			sheet.ColumnHeader.Cells[0, c].RowSpan = 2;

			// 岩塊種類
			c = S岩塊種類;
			sheet.ColumnHeader.Columns[c].Width = 70;
			// EditorValue.Index makes the cell value the item's position instead of its text,
			// which SetStoneRow and GetStoneRow both expect.
			sheet.Columns[c].CellType = new ComboBoxCellType()
			{
				Items = ["軟岩", "中硬岩", "硬岩"],
				EditorValue = EditorValue.Index
			};

			sheet.ColumnHeader.Cells[0, c].Value = "岩塊種類";
			sheet.ColumnHeader.Cells[0, c].RowSpan = 2;
		}

		/// <summary>
		/// Disposes the designer component container, if any, before the base DockContent cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and wires the sheet, button, link, Shown and Resize events that the
		/// handlers above depend on.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PgRemove));
			this.label1 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.fpSpreadStone = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
			this.fpSpreadStone_Sheet1 = this.fpSpreadStone.GetSheet(0);
			this.btnAll = new System.Windows.Forms.Button();
			this.labelHelp = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.label6 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadStone)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("メイリオ", 12.75F);
			this.label1.ForeColor = System.Drawing.Color.Blue;
			this.label1.Location = new System.Drawing.Point(0, 3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 25);
			this.label1.TabIndex = 4;
			this.label1.Text = "除去設定";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("メイリオ", 11.25F);
			this.label5.Location = new System.Drawing.Point(12, 34);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(85, 23);
			this.label5.TabIndex = 38;
			this.label5.Text = "岩塊リスト";
			// 
			// fpSpreadStone
			// 
			this.fpSpreadStone.AccessibleDescription = "";
			this.fpSpreadStone.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
			this.fpSpreadStone.Location = new System.Drawing.Point(12, 60);
			this.fpSpreadStone.Name = "fpSpreadStone";
			this.fpSpreadStone.Size = new System.Drawing.Size(424, 100);
			this.fpSpreadStone.TabIndex = 39;
			this.fpSpreadStone.ClipboardPasting += new FarPoint.Win.Spread.ClipboardPastingEventHandler(this.fpSpreadStone_ClipboardPasting);
			this.fpSpreadStone.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpreadStone_Change);
			this.fpSpreadStone.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpSpreadStone_EnterCell);
			this.fpSpreadStone.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpreadStone_ButtonClicked);
			this.fpSpreadStone.Enter += new System.EventHandler(this.fpSpreadStone_Enter);
			this.fpSpreadStone.Leave += new System.EventHandler(this.fpSpreadStone_Leave);
			// 
			// btnAll
			// 
			this.btnAll.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAll.Location = new System.Drawing.Point(348, 29);
			this.btnAll.Name = "btnAll";
			this.btnAll.Size = new System.Drawing.Size(88, 25);
			this.btnAll.TabIndex = 40;
			this.btnAll.Text = "一括入力";
			this.btnAll.UseVisualStyleBackColor = false;
			this.btnAll.Click += new System.EventHandler(this.btnAll_Click);
			// 
			// labelHelp
			// 
			this.labelHelp.AutoSize = true;
			this.labelHelp.BackColor = System.Drawing.Color.Maroon;
			this.labelHelp.Font = new System.Drawing.Font("メイリオ", 9F);
			this.labelHelp.ForeColor = System.Drawing.Color.White;
			this.labelHelp.Location = new System.Drawing.Point(86, 8);
			this.labelHelp.Name = "labelHelp";
			this.labelHelp.Size = new System.Drawing.Size(416, 18);
			this.labelHelp.TabIndex = 41;
			this.labelHelp.Text = "除去する場合は、各岩塊が安全に運搬可能か現場の状況を確認してください";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.ForeColor = System.Drawing.Color.DarkBlue;
			this.groupBox1.Location = new System.Drawing.Point(450, 52);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(370, 240);
			this.groupBox1.TabIndex = 42;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "静的破砕";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.linkLabel1);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Location = new System.Drawing.Point(10, 110);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(352, 120);
			this.groupBox2.TabIndex = 7;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "メーカー";
			// 
			// linkLabel1
			// 
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Location = new System.Drawing.Point(19, 94);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(167, 15);
			this.linkLabel1.TabIndex = 3;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "https://www.materials.example/";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.ForeColor = System.Drawing.Color.Black;
			this.label6.Location = new System.Drawing.Point(19, 73);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(107, 15);
			this.label6.TabIndex = 4;
			this.label6.Text = "TEL：03-0000-0000";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Yu Gothic UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label4.ForeColor = System.Drawing.Color.Black;
			this.label4.Location = new System.Drawing.Point(15, 21);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(171, 20);
			this.label4.TabIndex = 2;
			this.label4.Text = "サンプル資材株式会社";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.ForeColor = System.Drawing.Color.Black;
			this.label7.Location = new System.Drawing.Point(19, 49);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(142, 15);
			this.label7.TabIndex = 5;
			this.label7.Text = "営業本部 土木資材営業部";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Yu Gothic UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label8.Location = new System.Drawing.Point(6, 77);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(197, 20);
			this.label8.TabIndex = 6;
			this.label8.Text = "静的破砕剤 サンプル破砕剤";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 46);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(300, 15);
			this.label3.TabIndex = 1;
			this.label3.Text = "以下の製品を前提に概算工事費へ材料費を反映しています。";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 31);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(116, 15);
			this.label2.TabIndex = 0;
			this.label2.Text = "静的破砕を行う場合、";
			// 
			// PgRemove
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.ClientSize = new System.Drawing.Size(838, 450);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.labelHelp);
			this.Controls.Add(this.btnAll);
			this.Controls.Add(this.fpSpreadStone);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label1);
			this.Name = "PgRemove";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "PgRemove";
			this.Shown += new System.EventHandler(this.PgRemove_Shown);
			this.Resize += new System.EventHandler(this.PgRemove_Resize);
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadStone)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
