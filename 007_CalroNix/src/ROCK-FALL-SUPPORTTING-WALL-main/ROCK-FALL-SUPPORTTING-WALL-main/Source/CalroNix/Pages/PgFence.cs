/*
 * Shows and edits the dimensions and parts of a rock-fall protection fence for the project's
 * active counter, using two grids: a size grid and a parts grid. The constructor picks the fence
 * model from the counter, creates the per-row button cells, and lays out both grids. The value
 * cells stay empty until DataToUi runs. Edits in the size grid run UiToData and then DataToUi, so
 * each value is normalized into the model and written back. Parts and some dimensions change only
 * through modal dialogs, and each dialog refreshes the page when it closes with OK.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.ComponentModel;
using System.Runtime.Versioning;
using System.Windows.Forms;
using ElroRex;
using CalroNix.Forms;
using Symerix;
using Symerix.App;
using Symerix.Html;
using WeifenLuo.WinFormsUI.Docking;
using CtFwall = ElroRex.CtFwall;
using CtFunder = ElroRex.CtFunder;
using Model = ElroRex.Model;

namespace CalroNix.Pages
{
	/// <summary>
	/// Works on the ModelFence taken from the active counter. Row and column positions in both
	/// grids come from the constants below.
	/// </summary>
	[SupportedOSPlatform("windows")]
	public class PgFence : DockContent, IPage
	{
		//ページ管理
		public Project Project { get; set; }
		public FmMain MainForm { get; set; }


		//ページ固有
		private const int S部位 = 0;
		private const int S記号 = 1;
		private const int S単位 = 2;
		private const int S値 = 3;
		private const int S操作 = 4;
		private const int S列数 = 5;

		/// <summary>
		/// Row indexes of the size grid, one per fence dimension. S行数 is the row count and also the
		/// length of m_btnS.
		/// </summary>
		private const int S落石防護柵高 = 0;
		private const int S支柱間隔 = 1;
		private const int S柵全長 = 2;
		private const int S落石荷重の作用位置 = 3;
		private const int S防護柵根入長 = 4;
		private const int S偏心量 = 5;
		private const int S基礎工天端幅 = 6;

		private const int S行数 = 7;

		/// <summary>
		/// Column indexes of the parts grid; P列数 is its column count.
		/// </summary>
		private const int P部位 = 0;
		private const int P規格 = 1;
		private const int P操作 = 2;
		private const int P列数 = 3;


		/// <summary>
		/// Row indexes of the parts grid; P行数 is the row count and also the length of m_btnP.
		/// </summary>
		private const int Pワイヤロープ = 0;
		private const int P支柱 = 1;
		private const int Pコンクリート = 2;

		private const int P行数 = 3;


		private Counter m_counter { get; set; }
		private ModelFence m_fence { get; set; }

		/// <summary>
		/// True only while DataToUi is writing to the controls, so cb柵のみ_CheckedChanged can ignore
		/// changes it did not cause.
		/// </summary>
		private bool m_flgDataToUi
		{
			get;
			set;
		}

		/// <summary>
		/// Set at the end of the constructor, so PgFence_Resize does nothing while the form is
		/// still being built.
		/// </summary>
		private bool m_initFlg;


		public PgFence(Project prj, FmMain frm)
		{
			InitializeComponent();

			Project = prj;
			MainForm = frm;

			// With no active counter, or a counter of any other type, m_fence is left unset.
			if (Project.ActiveCounter != null)
			{
				m_counter = Project.ActiveCounter;

				switch (m_counter.Type)
				{
					case ECounterType.落石防護柵擁壁:
						// The wall type shows pictureBoxWall and the in-ground type shows
						// pictureBoxGround; both are hidden by default in the designer.
						m_fence =((CtFwall.ModelFwall)m_counter).Fence;
						pictureBoxWall.Visible = true;
						pictureBoxGround.Visible = false;
						break;
					case ECounterType.落石防護柵土中:
						m_fence = ((CtFunder.ModelFunder)m_counter).Fence;
						pictureBoxWall.Visible = false;
						pictureBoxGround.Visible = true;
						break;
				}
			}

			// The button arrays must exist before MakeSizeHeader and MakePartsHeader, which index
			// them by row constant.
			m_btnS = new ButtonCellType[S行数];
			for (int r = 0; r < S行数; r++)
			{
				m_btnS[r] = new ButtonCellType();
			}

			m_btnP = new ButtonCellType[P行数];
			for (int r = 0; r < P行数; r++)
			{
				m_btnP[r] = new ButtonCellType();
			}

			SpreadS = fpSpreadSize;
			// Layout and selection settings are applied here, after InitializeComponent, so they
			// override the designer values.
			UiUtil.InitSpread(SpreadS);
			SheetS = SpreadS.ActiveSheet;
			SheetS.ColumnCount = S列数;
			SheetS.RowCount = S行数;
			SpreadS.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
			SpreadS.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
			SpreadS.Width = 401;
			SpreadS.Height = 169;
			SpreadS.AutoClipboard = true;
			SheetS.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;

			MakeSizeHeader(SheetS);

			SpreadP = fpSpreadParts;
			UiUtil.InitSpread(SpreadP);
			SheetP = SpreadP.ActiveSheet;
			SheetP.ColumnCount = P列数;
			SheetP.RowCount = P行数;
			SpreadP.ButtonDrawMode = FarPoint.Win.Spread.ButtonDrawModes.Always;
			SpreadP.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
			SpreadP.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
			SpreadP.Width = 401;
			SpreadP.Height = 85;
			SpreadP.AutoClipboard = true;
			SheetP.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;

			MakePartsHeader(SheetP);

			m_initFlg = true;
		}
		public FpSpread SpreadS { get; set; }
		private FarPoint.Win.Spread.SheetView SheetS { get; set; }
		private FpSpread SpreadP { get; set; }
		private FarPoint.Win.Spread.SheetView SheetP { get; set; }

		private void PgFence_Shown(object sender, EventArgs e)
		{
			PgFence_Resize(sender, e);
		}
		/// <summary>
		/// Returns early until construction has finished and has no further body; PgFence_Shown
		/// calls it once when the page first appears.
		/// </summary>
		private void PgFence_Resize(object sender, EventArgs e)
		{
			if (!m_initFlg) return;
		}
		/// <summary>
		/// Reads all seven value cells into the model, then rewrites them with normalized values
		/// and refreshes cell states and the warning label.
		/// </summary>
		private void fpSpreadSize_Change(object sender, ChangeEventArgs e)
		{
			UiToData();
			DataToUi();
		}
		private void fpSpreadSize_Enter(object sender, EventArgs e)
		{
			SpreadS.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
		}
		private void fpSpreadSize_Leave(object sender, EventArgs e)
		{
			SpreadS.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
		}
		private void fpSpreadSize_ClipboardPasting(object sender, ClipboardPastingEventArgs e)
		{

		}
		private void fpSpreadSize_ClipboardPasted(object sender, ClipboardPastedEventArgs e)
		{
			UiToData();
			DataToUi();
		}
		/// <summary>
		/// Reads and redraws only when UiUtil.DeleteKeyDown returns true for this key.
		/// </summary>
		private void fpSpreadSize_KeyDown(object sender, KeyEventArgs e)
		{
			if (!UiUtil.DeleteKeyDown(sender, e)) return;

			UiToData();
			DataToUi();
		}

		private void fpSpreadSize_ButtonClicked(object sender, EditorNotifyEventArgs e)
		{
			// Only the buttons in the operation column do anything; clicks on rows without a case
			// are ignored.
			if (e.Column != S操作) return;

			switch (e.Row)
			{
				case S支柱間隔:
					using (var frm = new FmFenceInterPole())
					{
						frm.支柱間隔 = m_fence.a;
						// A cancelled dialog or a null spacing leaves m_fence.a unchanged; an
						// accepted value is normalized through PmFence.a first.
						if (frm.ShowDialog() == DialogResult.OK && VmD.IsNotNull(frm.支柱間隔))
						{
							m_fence.a = PmFence.a.Normalize(frm.支柱間隔);
							DataToUi();
						}
					}
					break;
				case S偏心量:

					help偏心量();
					break;
				case S基礎工天端幅:
					helpB1();
					break;
			}
		}

		private void fpSpreadParts_ButtonClicked(object sender, EditorNotifyEventArgs e)
		{
			// Returns without a fence model, so the dialogs never read or write a null model.
			if (m_fence == null) return;
			if (e.Column != (int)P操作) return;

			switch (e.Row)
			{
				case (int)Pワイヤロープ:
					helpWirerope();
					break;
				case (int)P支柱:
					using (var frm = new FmHtypesteel())
					{
						// Opens the section dialog in selection mode, preselected with the current
						// post name; only on OK is the chosen name stored.
						frm.Mode = EfmMode.選択;
						frm.Project = Project;

						frm.SelectedName = m_fence.支柱部材;
						if (frm.ShowDialog() == DialogResult.OK)
						{
							m_fence.支柱部材 = frm.SelectedName;
							DataToUi();
						}
					}
					break;
				case (int)Pコンクリート:
					using (var frm = new FmConcrete())
					{
						frm.Mode = EfmMode.選択;
						frm.Project = Project;

						// Passes the current σck in and stores the selected strength only on OK;
						// SetParts then shows it with the "(N/mm2)" suffix.
						frm.SelectedBasisStrength = m_fence.σck;
						if (frm.ShowDialog() == DialogResult.OK)
						{
							m_fence.σck = frm.SelectedBasisStrength;
							DataToUi();
						}
					}
					break;
			}
		}
		private void fpSpreadParts_Enter(object sender, EventArgs e)
		{
			SpreadP.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
		}
		private void fpSpreadParts_Leave(object sender, EventArgs e)
		{
			SpreadP.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
		}
		private void fpSpreadParts_ClipboardPasting(object sender, ClipboardPastingEventArgs e)
		{
			// Marks every paste as handled, so parts specs change only through the dialogs and not
			// from the clipboard.
			e.Handled =true;
		}



		private void cb柵のみ_CheckedChanged(object sender, EventArgs e)
		{
			// Changes raised while DataToUi is writing are skipped, so the refresh does not feed
			// itself.
			if (m_flgDataToUi) return;
			UiToData();
			DataToUi();
		}

		/// <summary>
		/// Fills fence height, embedment depth and post in one step from a standard combination;
		/// these are the locked h and d cells and the post spec.
		/// </summary>
		private void btnStd_Click(object sender, EventArgs e)
		{
			using (var frm = new FmStdFence())
			{
				frm.柵高 = m_fence.h;
				frm.根入長 = m_fence.d;

				frm.支柱 = m_fence.支柱部材;

				if (frm.ShowDialog() == DialogResult.OK)
				{
					var val1 = PmFence.h.Normalize(frm.柵高);
					m_fence.h = val1;
					m_fence.d = PmFence.d.Normalize(frm.根入長);
					m_fence.支柱部材 = frm.支柱;

					// Derives h2 only when h is not null, as two thirds of h before normalization:
					// h = 3.0 gives h2 = 2.0. With a null h, the old h2 is kept.
					if (VmD.IsNotNull(val1))
					{
						m_fence.h2 = PmFence.h2.Normalize(val1 * 2.0 / 3.0);
					}

					DataToUi();
				}
			}
		}

		#region Dataグリッド設定

		/// <summary>
		/// Sets the flag around the refresh so handlers that watch the controls can tell
		/// page-driven changes from user edits.
		/// </summary>
		public void DataToUi()
		{
			m_flgDataToUi = true;
			dataToUi();
			m_flgDataToUi = false;
		}
		private void dataToUi()
		{
			SetSize(SheetS);
			SetParts();

			// Shows the red warning label when the counter's CheckEstimateWarning is true; this
			// reads m_counter without a null check.
			lblStd.Visible =m_counter.CheckEstimateWarning;

		}
		/// <summary>
		/// Only the size grid is read back; parts are written to the model directly by their
		/// dialogs.
		/// </summary>
		public void UiToData()
		{
			GetSize(SheetS);
		}

		/// <summary>
		/// Reads the value column row by row and passes each cell through its parameter's
		/// Normalize, so out-of-range or blank input is turned into the stored form before the
		/// model keeps it.
		/// </summary>
		private void GetSize(SheetView sheet)
		{
			if (m_fence == null) return;
			int c = S値;

			m_fence.h = PmFence.h.Normalize(sheet.Cells[S落石防護柵高, c].Value);
			m_fence.a = PmFence.a.Normalize(sheet.Cells[S支柱間隔, c].Value);
			m_fence.L = PmFence.L.Normalize(sheet.Cells[S柵全長, c].Value);
			m_fence.h2 = PmFence.h2.Normalize(sheet.Cells[S落石荷重の作用位置, c].Value);
			m_fence.d = PmFence.d.Normalize(sheet.Cells[S防護柵根入長, c].Value);
			m_fence.e = PmFence.e.Normalize(sheet.Cells[S偏心量, c].Value);
			// B1 uses the wall parameter PmWall.B1 rather than a fence one; helpB1 tells the user
			// this value is shared with the foundation top width.
			m_fence.B1 = PmWall.B1.Normalize(sheet.Cells[S基礎工天端幅, c].Value);
		}

		/// <summary>
		/// Writes each model value through ToSpread into the value column, then sets whether the
		/// eccentricity cell can be edited.
		/// </summary>
		private void SetSize(SheetView sheet)
		{
			if (m_fence == null) return;
			int c = S値;

			sheet.Cells[S落石防護柵高, c].Value = PmFence.h.ToSpread(m_fence.h);
			sheet.Cells[S支柱間隔, c].Value = PmFence.a.ToSpread(m_fence.a);
			sheet.Cells[S柵全長, c].Value = PmFence.L.ToSpread(m_fence.L);
			sheet.Cells[S落石荷重の作用位置, c].Value = PmFence.h2.ToSpread(m_fence.h2);
			sheet.Cells[S防護柵根入長, c].Value = PmFence.d.ToSpread(m_fence.d);
			sheet.Cells[S偏心量, c].Value = PmFence.e.ToSpread(m_fence.e);
			sheet.Cells[S基礎工天端幅, c].Value = PmWall.B1.ToSpread(m_fence.B1);


			//セル状態設定
			switch (m_fence.Get基礎形状())
			{
				// A continuous foundation disables the eccentricity cell, while 円柱 and 直接基礎 make
				// it editable. Any other shape leaves the cell's state unchanged.
				case Model.EbaseForm.円柱:
					UiUtil.SetCellStat(sheet.Cells[S偏心量, c], EcellStat.Input);
					break;
				case Model.EbaseForm.連続基礎:
					UiUtil.SetCellStat(sheet.Cells[S偏心量, c], EcellStat.Disuse);
					break;
				case Model.EbaseForm.直接基礎:
					UiUtil.SetCellStat(sheet.Cells[S偏心量, c], EcellStat.Input);
					break;
			}
		}

		/// <summary>
		/// Writes the wire-rope name, the post name and the concrete strength text into the spec
		/// column, then repaints the grid.
		/// </summary>
		private void SetParts()
		{
			if (m_fence == null) return;
			SheetP.Cells[Pワイヤロープ, P規格].Value = m_fence.ワイヤロープ部材;
			SheetP.Cells[P支柱, P規格].Value = m_fence.支柱部材;
			SheetP.Cells[Pコンクリート, P規格].Value = PmFence.σck.ToTextSpc(m_fence.σck) + "(N/mm2)";
			SpreadP.Refresh();
		}

		/// <summary>
		/// Sets the header, cell type and fixed text of each column. Positions come from the S
		/// constants, so the order of the blocks below does not decide column order.
		/// </summary>
		private void MakeSizeHeader(SheetView sheet)
		{
			int c = 0;

			//部位
			c = S部位;
			sheet.ColumnHeader.Columns[c].Width = 211;
			sheet.ColumnHeader.Cells[0, c].Value = "部位";
			sheet.Columns[c].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
			sheet.Cells[S落石防護柵高, c].Value = "落石防護柵高";
			sheet.Cells[S支柱間隔, c].Value = "支柱間隔";
			sheet.Cells[S柵全長, c].Value = "柵全長";
			sheet.Cells[S落石荷重の作用位置, c].Value = "落石荷重の作用位置";
			sheet.Cells[S防護柵根入長, c].Value = "防護柵根入長";
			sheet.Cells[S偏心量, c].Value = "支柱の天端中心からの偏心量";
			sheet.Cells[S基礎工天端幅, c].Value = "基礎工天端幅";

			//記号
			c = S記号;
			sheet.ColumnHeader.Columns[c].Width = 50;
			sheet.ColumnHeader.Cells[0, c].Value = "記号";
			sheet.Columns[c].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
			sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;


			sheet.Cells[S落石防護柵高, c].Value = "h";
			sheet.Cells[S支柱間隔, c].Value = "a";
			sheet.Cells[S柵全長, c].Value = "L";
			sheet.Cells[S落石荷重の作用位置, c].Value = "h2";
			sheet.Cells[S防護柵根入長, c].Value = "d";
			sheet.Cells[S偏心量, c].Value = "e";
			sheet.Cells[S基礎工天端幅, c].Value = "B1";

			//値
			c = S値;
			sheet.ColumnHeader.Columns[c].Width = 65;
			sheet.ColumnHeader.Cells[0, c].Value = "値";
			sheet.Columns[c].CellType = new FarPoint.Win.Spread.CellType.NumberCellType();

			UiUtil.SetCellRange(sheet.Cells[S落石防護柵高, c], PmFence.h);
			UiUtil.SetCellRange(sheet.Cells[S支柱間隔, c], PmFence.a);
			UiUtil.SetCellRange(sheet.Cells[S柵全長, c], PmFence.L);
			UiUtil.SetCellRange(sheet.Cells[S落石荷重の作用位置, c], PmFence.h2);
			UiUtil.SetCellRange(sheet.Cells[S防護柵根入長, c], PmFence.d);
			UiUtil.SetCellRange(sheet.Cells[S偏心量, c], PmFence.e);
			UiUtil.SetCellRange(sheet.Cells[S基礎工天端幅, c], PmWall.B1);

			//単位
			c = S単位;
			sheet.ColumnHeader.Columns[c].Width = 50;
			sheet.ColumnHeader.Cells[0, c].Value = "単位";
			sheet.Columns[c].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
			sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;


			sheet.Cells[S落石防護柵高, c].Value = "m";
			sheet.Cells[S支柱間隔, c].Value = "m";
			sheet.Cells[S柵全長, c].Value = "m";
			sheet.Cells[S落石荷重の作用位置, c].Value = "m";
			sheet.Cells[S防護柵根入長, c].Value = "m";
			sheet.Cells[S偏心量, c].Value = "m";
			sheet.Cells[S基礎工天端幅, c].Value = "m";

			c = S値;
			// Turns off the IME in the value column, so numbers can be typed without conversion.
			sheet.Columns[c].ImeMode = ImeMode.Disable;

			c = S操作;
			sheet.ColumnHeader.Columns[c].Width = 23;
			sheet.ColumnHeader.Cells[0, c].Value = "";
			sheet.ColumnHeader.Cells[0, c].HorizontalAlignment = CellHorizontalAlignment.Center;
			sheet.Columns[c].CellType = new ButtonCellType();

			// The eccentricity help button is added only when the fence belongs to an in-ground
			// counter.
			if(m_fence.ParentCounter is CtFunder.ModelFunder)
			{
				UiUtil.SetCellIcon(sheet.Cells[S偏心量, c], m_btnS[S偏心量], EsupportIcon.Help);
			}
			UiUtil.SetCellIcon(sheet.Cells[S支柱間隔, c], m_btnS[S支柱間隔], EsupportIcon.List);
			UiUtil.SetCellIcon(sheet.Cells[S基礎工天端幅, c], m_btnS[S基礎工天端幅], EsupportIcon.Help);


			// Default states: the three text columns are locked and the value column takes input.
			// The lines after the loop override this for single cells.
			for (int r = 0; r < S行数; r++)
			{
				UiUtil.SetCellStat(sheet.Cells[r, 0], EcellStat.LockFocus);
				UiUtil.SetCellStat(sheet.Cells[r, 1], EcellStat.LockFocus);
				UiUtil.SetCellStat(sheet.Cells[r, 2], EcellStat.LockFocus);
				UiUtil.SetCellStat(sheet.Cells[r, 3], EcellStat.Input);
			}

			//選択のみ入力不可
			UiUtil.SetCellStat(sheet.Cells[S支柱間隔, 3], EcellStat.Selectonly);

			//常にロック
			UiUtil.SetCellStat(sheet.Cells[0, 3], EcellStat.LockFocus);
			// Hard-coded indexes: rows 0, 3 and 4 of column 3 are h, h2 and d in S値. They are
			// locked because btnStd_Click sets them. Moving any S row or column constant means
			// changing these literals as well.
			UiUtil.SetCellStat(sheet.Cells[3, 3], EcellStat.LockFocus);
			UiUtil.SetCellStat(sheet.Cells[4, 3], EcellStat.LockFocus);
		}

		/// <summary>
		/// Builds the three-row parts grid. The name column is locked, and in the spec column wire
		/// rope and post are locked while concrete is select-only. Each row gets a button in the
		/// operation column, and only concrete shows the list icon.
		/// </summary>
		private void MakePartsHeader(SheetView sheet)
		{
			int c = 0;

			//部位
			c = P部位;
			sheet.ColumnHeader.Columns[c].Width = 211;
			sheet.ColumnHeader.Cells[0, c].Value = "部位";
			sheet.Columns[c].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
			sheet.Cells[Pワイヤロープ, c].Value = "ワイヤロープ";
			sheet.Cells[P支柱, c].Value = "支柱";
			sheet.Cells[Pコンクリート, c].Value = "コンクリート設計基準強度";

			//規格
			c = P規格;
			sheet.ColumnHeader.Cells[0, c].Value = "規格";
			sheet.ColumnHeader.Columns[c].Width = 165;
			sheet.Columns[c].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
			sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
			UiUtil.SetCellStat(sheet.Cells[Pワイヤロープ, c], EcellStat.LockFocus);
			UiUtil.SetCellStat(sheet.Cells[P支柱, c], EcellStat.LockFocus);
			UiUtil.SetCellStat(sheet.Cells[Pコンクリート, c], EcellStat.Selectonly);
			for (int r = 0; r < P行数; r++)
			{
				UiUtil.SetCellStat(sheet.Cells[r, P部位], EcellStat.LockFocus);
			}

			//操作
			c = P操作;
			sheet.ColumnHeader.Columns[c].Width = 23;
			sheet.ColumnHeader.Cells[0, c].Value = "";
			sheet.ColumnHeader.Cells[0, c].HorizontalAlignment = CellHorizontalAlignment.Center;
			sheet.Columns[c].CellType = new ButtonCellType();

			UiUtil.SetCellIcon(sheet.Cells[Pワイヤロープ, c], m_btnP[Pワイヤロープ], EsupportIcon.None);
			UiUtil.SetCellIcon(sheet.Cells[P支柱, c], m_btnP[P支柱], EsupportIcon.None);
			UiUtil.SetCellIcon(sheet.Cells[Pコンクリート, c], m_btnP[Pコンクリート], EsupportIcon.List);
		}



		#endregion

		#region ヘルプ
		/// <summary>
		/// Each help method writes a one-page HTML document with a heading and a paragraph into a
		/// temporary folder and shows it in a 400 by 300 web view. The dialog is modal, so the
		/// files still exist while it is open; the folder is disposed only after it closes.
		/// </summary>
		private void help偏心量()
		{
			using (var temp = new TempDir(EtempLocate.WorkEe))
			{
				var doc = new Document("work", temp.Path);

				var pg = doc["index"];
				pg.AddH(4, "支柱の天端幅からの偏心量");

				pg.P = "本項目は、基礎形状が円柱の場合は無視されます。";


				doc.Save();

				using (var frm = new FmWebview())
				{
					// The path temp/work/index.html matches the "work" document name and the
					// "index" page used above.
					frm.SetUri(new Uri(System.IO.Path.Combine(temp.Path, "work", "index.html")));
					frm.Width = 400;
					frm.Height = 300;
					frm.ShowDialog();
				}

			}
		}
		private void helpB1()
		{
			using (var temp = new TempDir(EtempLocate.WorkEe))
			{
				var doc = new Document("work", temp.Path);

				var pg = doc["index"];
				pg.AddH(4, "基礎工天端幅");

				pg.P = "本項目は基礎工の天端幅と値を共有しています。";


				doc.Save();

				using (var frm = new FmWebview())
				{
					frm.SetUri(new Uri(System.IO.Path.Combine(temp.Path, "work", "index.html")));
					frm.Width = 400;
					frm.Height = 300;
					frm.ShowDialog();
				}

			}
		}


		private void helpWirerope()
		{
			using (var temp = new TempDir(EtempLocate.WorkEe))
			{
				var doc = new Document("work", temp.Path);

				var pg = doc["index"];
				pg.AddH(4, "ワイヤロープ");

				// The text states a fixed wire-rope spec; nothing in this page writes ワイヤロープ部材,
				// SetParts only displays it.
				pg.P = "ワイヤロープの規格は\"3×7 G/O 18φ\"に固定しています。";


				doc.Save();

				using (var frm = new FmWebview())
				{
					frm.SetUri(new Uri(System.IO.Path.Combine(temp.Path, "work", "index.html")));
					frm.Width = 400;
					frm.Height = 300;
					frm.ShowDialog();
				}

			}
		}

		#endregion

		#region Windows フォーム デザイナーで生成されたコード
		/// <summary> 
		/// 必要なデザイナー変数です。
		/// </summary>
		private IContainer components = default;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer's components container only when called from Dispose, and not
			// from a finalizer, then lets the base form release its own resources.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナーで生成されたコード

		/// <summary> 
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PgFence));
			labelTitle = new Label();
			fpSpreadParts = new FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
			fpSpreadParts_Sheet1 = fpSpreadParts.GetSheet(0);
			label2 = new Label();
			fpSpreadSize = new FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource2"));
			fpSpreadSize_Sheet1 = fpSpreadSize.GetSheet(0);
			label1 = new Label();
			pictureBoxWall = new PictureBox();
			pictureBoxGround = new PictureBox();
			btnStd = new Button();
			lblStd = new Label();
			((System.ComponentModel.ISupportInitialize)fpSpreadParts).BeginInit();
			((System.ComponentModel.ISupportInitialize)fpSpreadSize).BeginInit();
			((System.ComponentModel.ISupportInitialize)pictureBoxWall).BeginInit();
			((System.ComponentModel.ISupportInitialize)pictureBoxGround).BeginInit();
			SuspendLayout();
			// 
			// labelTitle
			// 
			labelTitle.AutoSize = true;
			labelTitle.Font = new System.Drawing.Font("メイリオ", 12.75F);
			labelTitle.ForeColor = System.Drawing.Color.Blue;
			labelTitle.Location = new System.Drawing.Point(0, 3);
			labelTitle.Name = "labelTitle";
			labelTitle.Size = new System.Drawing.Size(97, 25);
			labelTitle.TabIndex = 4;
			labelTitle.Text = "防護柵諸元";

			// 
			// fpSpreadParts
			// 
			fpSpreadParts.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
			fpSpreadParts.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
			fpSpreadParts.Location = new System.Drawing.Point(20, 260);
			fpSpreadParts.Name = "fpSpreadParts";
			fpSpreadParts.Size = new System.Drawing.Size(401, 85);
			fpSpreadParts.TabIndex = 17;
			fpSpreadParts.ClipboardPasting += new FarPoint.Win.Spread.ClipboardPastingEventHandler(fpSpreadParts_ClipboardPasting);
			fpSpreadParts.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(fpSpreadParts_ButtonClicked);
			fpSpreadParts.Enter += new System.EventHandler(fpSpreadParts_Enter);
			fpSpreadParts.Leave += new System.EventHandler(fpSpreadParts_Leave);
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Font = new System.Drawing.Font("メイリオ", 11.25F);
			label2.Location = new System.Drawing.Point(12, 234);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(40, 23);
			label2.TabIndex = 16;
			label2.Text = "部材";
			// 
			// fpSpreadSize
			// 
			fpSpreadSize.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
			fpSpreadSize.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
			fpSpreadSize.Location = new System.Drawing.Point(20, 52);
			fpSpreadSize.Name = "fpSpreadSize";
			fpSpreadSize.Size = new System.Drawing.Size(401, 169);
			fpSpreadSize.TabIndex = 15;
			fpSpreadSize.ClipboardPasting += new FarPoint.Win.Spread.ClipboardPastingEventHandler(fpSpreadSize_ClipboardPasting);
			fpSpreadSize.ClipboardPasted += new FarPoint.Win.Spread.ClipboardPastedEventHandler(fpSpreadSize_ClipboardPasted);
			fpSpreadSize.Change += new FarPoint.Win.Spread.ChangeEventHandler(fpSpreadSize_Change);
			fpSpreadSize.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(fpSpreadSize_ButtonClicked);
			fpSpreadSize.Enter += new System.EventHandler(fpSpreadSize_Enter);
			fpSpreadSize.KeyDown += new System.Windows.Forms.KeyEventHandler(fpSpreadSize_KeyDown);
			fpSpreadSize.Leave += new System.EventHandler(fpSpreadSize_Leave);
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Font = new System.Drawing.Font("メイリオ", 11.25F);
			label1.Location = new System.Drawing.Point(12, 28);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(40, 23);
			label1.TabIndex = 14;
			label1.Text = "寸法";
			// 
			// pictureBoxWall
			// 
			pictureBoxWall.BorderStyle = BorderStyle.FixedSingle;
			pictureBoxWall.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxWall.Image")));
			pictureBoxWall.Location = new System.Drawing.Point(427, 52);
			pictureBoxWall.Name = "pictureBoxWall";
			pictureBoxWall.Size = new System.Drawing.Size(302, 302);
			pictureBoxWall.SizeMode = PictureBoxSizeMode.StretchImage;
			pictureBoxWall.TabIndex = 18;
			pictureBoxWall.TabStop = false;
			pictureBoxWall.Visible = false;
			// 
			// pictureBoxGround
			// 
			pictureBoxGround.BorderStyle = BorderStyle.FixedSingle;
			pictureBoxGround.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxGround.Image")));
			pictureBoxGround.Location = new System.Drawing.Point(427, 52);
			pictureBoxGround.Name = "pictureBoxGround";
			pictureBoxGround.Size = new System.Drawing.Size(302, 302);
			pictureBoxGround.SizeMode = PictureBoxSizeMode.StretchImage;
			pictureBoxGround.TabIndex = 22;
			pictureBoxGround.TabStop = false;
			pictureBoxGround.Visible = false;
			// 
			// btnStd
			// 
			btnStd.BackColor = System.Drawing.SystemColors.Control;
			btnStd.FlatStyle = FlatStyle.Flat;
			btnStd.Image = ((System.Drawing.Image)(resources.GetObject("btnStd.Image")));
			btnStd.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			btnStd.Location = new System.Drawing.Point(261, 22);
			btnStd.Name = "btnStd";
			btnStd.Size = new System.Drawing.Size(160, 24);
			btnStd.TabIndex = 23;
			btnStd.Text = "標準の組合せから入力";
			btnStd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnStd.UseVisualStyleBackColor = false;
			btnStd.Click += new System.EventHandler(btnStd_Click);
			// 
			// lblStd
			// 
			lblStd.AutoSize = true;
			lblStd.BackColor = System.Drawing.Color.Red;
			lblStd.ForeColor = System.Drawing.Color.White;
			lblStd.Location = new System.Drawing.Point(427, 31);
			lblStd.Name = "lblStd";
			lblStd.Size = new System.Drawing.Size(381, 15);
			lblStd.TabIndex = 24;
			lblStd.Text = "注意!)標準以外の組合せか、落石荷重の作用位置が柵高の2/3ではありません";
			// 
			// PgFence
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			AutoScaleMode = AutoScaleMode.Dpi;
			BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			ControlBox = false;
			ClientSize = new System.Drawing.Size(800, 450);
			Controls.Add(lblStd);
			Controls.Add(btnStd);
			Controls.Add(pictureBoxGround);
			Controls.Add(pictureBoxWall);
			Controls.Add(fpSpreadParts);
			Controls.Add(label2);
			Controls.Add(fpSpreadSize);
			Controls.Add(label1);
			Controls.Add(labelTitle);
			Name = "PgFence";
			ShowIcon = false;
			ShowInTaskbar = false;
			Text = "PgFence";
			Shown += new System.EventHandler(PgFence_Shown);
			Resize += new System.EventHandler(PgFence_Resize);
			((System.ComponentModel.ISupportInitialize)fpSpreadParts).EndInit();
			((System.ComponentModel.ISupportInitialize)fpSpreadSize).EndInit();
			((System.ComponentModel.ISupportInitialize)pictureBoxWall).EndInit();
			((System.ComponentModel.ISupportInitialize)pictureBoxGround).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private Label labelTitle;
		private FpSpread fpSpreadParts;
		private FarPoint.Win.Spread.SheetView fpSpreadParts_Sheet1;
		private Label label2;
		private FpSpread fpSpreadSize;
		private FarPoint.Win.Spread.SheetView fpSpreadSize_Sheet1;
		private Label label1;
		/// <summary>
		/// One button cell per grid row, indexed by the S and P row constants. SetCellIcon attaches
		/// them to the operation column.
		/// </summary>
		private ButtonCellType[] m_btnS;
		private ButtonCellType[] m_btnP;
		private PictureBox pictureBoxWall;
		private PictureBox pictureBoxGround;
		private Button btnStd;
		private Label lblStd;
		#endregion
	}
}
