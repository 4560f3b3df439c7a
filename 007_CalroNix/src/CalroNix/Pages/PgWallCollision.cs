/*
 * Shows and edits the inputs for checking a rockfall impact against a retaining wall, on a docked
 * page with three grids: a parameter grid (SheetP), a one-row total grid for EM (SheetT) and a
 * per-stone result list (SheetL). The wall model comes from the project's active counter, cast to
 * ModelPwall or ModelFwall by counter type. DataToUi pushes the model into all three grids and
 * sets the warning labels and enabled states. UiToData reads only the parameter grid back into the
 * model. Every edit, paste, Delete key or dialog result ends with DataToUi so that locks and
 * derived values are rebuilt from the model. The two buttons write a Word calculation report for
 * one stone.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Versioning;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using ElroRex.CtFwall;
using ElroRex.CtPwall;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.CellType;
using Symerix;
using Symerix.App;
using Symerix.Html;
using BraleLio;
using WeifenLuo.WinFormsUI.Docking;
using ElroRex;
using ElroRex.CtPwall;
using CalroNix.Forms;

namespace CalroNix.Pages {
	[SupportedOSPlatform("windows")]
    public partial class PgWallCollision : DockContent, IPage {
		/// <summary>
		/// Column indexes of the parameter grid; PC列数 is the column count given to SheetP in the
		/// constructor.
		/// </summary>
		const int PC分類 = 0;
		const int PC項目 = 1;
		const int PC記号 = 2;
		const int PC単位 = 3;
		const int PC値 = 4;
		const int PC操作 = 5;
		const int PC列数 = 6;
		/// <summary>
		/// Row indexes of the parameter grid, in display order; PR行数 is the row count. The same
		/// constants select cells in SetPrm, GetPrm, the KeyDown filter and the ButtonClicked
		/// dispatch, so reordering rows means changing only these values.
		/// </summary>
		private const int PRφu = 0;
		private const int PRcu = 1;
		private const int PRγu1 = 2;
		private const int PRγu2 = 3;
		private const int PRL1 = 4;
		private const int PRh_d = 5;
		private const int PRFlg割増 = 6;
		private const int PRDf = 7;
		private const int PRDf_d = 8;
		private const int PRαu = 9;
		private const int PRβu = 10;
		private const int PRFlg自動 = 11;
		private const int PRSc = 12;
		private const int PRSq = 13;
		private const int PRSr = 14;
		private const int PRHr = 15;
		private const int PRFlg任意 = 16;
		private const int PRθa = 17;
		private const int PRμu = 18;
		private const int PRθamax = 19;
		private const int PREo = 20;
		private const int PR行数 = 21;
		/// <summary>
		/// Column indexes of the per-stone list; L列数 is its column count.
		/// </summary>
		const int L行 = 0;
		const int L岩塊ID = 1;
		const int L岩塊番号 = 2;
		const int L形態 = 3;
		const int L安定度 = 4;
		const int L安定度色 = 5;
		const int L標高 = 6;
		const int L地盤変形エネルギー = 7;
		const int Lエネルギ判定 = 8;
		const int L列数 = 9;
		/// <summary>
		/// Set last in the constructor so that Resize events raised before the grids exist are
		/// ignored.
		/// </summary>
		bool m_initFlg;
        public Project Project { get; set; }    	// リンク
        public FmMain MainForm { get; set; }			// リンク
		/// <summary>
		/// Taken from Project.ActiveCounter once, at construction; Ckind and Wall both read it.
		/// </summary>
		Counter? m_counter { get; set; }        // リンク

		public FpSpread SpreadP { get; set; }       // リンク
		SheetView SheetP { get; set; }
		public FpSpread SpreadT { get; set; }       // リンク
		SheetView SheetT { get; set; }
		public FpSpread SpreadL { get; set; }       // リンク
        SheetView SheetL { get; set; }

        /// <summary>
        /// One button cell type per operation column button, assigned to cells by MakePrmHeader.
        /// </summary>
        readonly ButtonCellType m_btnφu = new ButtonCellType();
		readonly ButtonCellType m_btnαβ = new ButtonCellType();
		readonly ButtonCellType m_btnh_d = new ButtonCellType();
		readonly ButtonCellType m_btnScsqsr = new ButtonCellType();
		readonly ButtonCellType m_btnHr = new ButtonCellType();
		readonly ButtonCellType m_btnθa = new ButtonCellType();
		readonly ButtonCellType m_btnEo = new ButtonCellType();
		/// <summary>
		/// True only while dataToUi runs, marking a model-to-grid refresh.
		/// </summary>
		bool m_flgDataToUi { get; set; }
		enum EpwCounter { None, F, P };

		/// <summary>
		/// Counter type used to pick the model class; throws when no counter was active at
		/// construction.
		/// </summary>
		ECounterType Ckind {
			get {
				if (m_counter == null) {
					throw new Exception("PgWallCollision.Ckind");
				}
				return m_counter.Type;
			}
		}
		/// <summary>
		/// Wall model of the current counter; ModelPwall and ModelFwall each hold one. Any other
		/// counter type gives null.
		/// </summary>
		ModelWall? Wall {
			get {
				switch (Ckind) {
					case ECounterType.落石防護擁壁:
						var wp = (ModelPwall)m_counter!;
						return wp.Wall;
					case ECounterType.落石防護柵擁壁:
						var wf = (ModelFwall)m_counter!;
						return wf.Wall;

				}
				return null;
			}
		}
		
		/// <summary>
		/// InitializeComponent must run first because it creates the FpSpread controls that the
		/// three setups below take over. Each setup sizes its sheet and then builds fixed headers
		/// and cell types; data is filled later by DataToUi.
		/// </summary>
		public PgWallCollision(Project prj, FmMain frm) {
			InitializeComponent();
			Project = prj;
            MainForm = frm;
            m_counter = Project.ActiveCounter;
            //
            UiUtil.InitSpread(SpreadP = fpSpreadPrm);
			SheetP = SpreadP.ActiveSheet;
            SheetP.ColumnCount = PC列数;
            SheetP.RowCount = PR行数;
            SpreadP.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            SpreadP.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            // サイズは、スクロールバーが表示されない最小サイズ + 15
            SpreadP.Width = 405;
			SpreadP.Height = 463;
			//
			SpreadP.AutoClipboard = true;
            SheetP.SelectionPolicy = SelectionPolicy.Range;
            MakePrmHeader(SheetP);
			//
			UiUtil.InitSpread(SpreadT=fpSpreadTotal);
			SheetT = SpreadT.ActiveSheet;
			SheetT.ColumnCount = 4;
            SheetT.RowCount = 1;
            SpreadT.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            SpreadT.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            SpreadT.AutoClipboard = true;
			SheetT.SelectionPolicy = SelectionPolicy.Range;
            MakeTotalHeader(SheetT);
			//
			UiUtil.InitSpread(SpreadL = fpSpreadList);
            SheetL = SpreadL.ActiveSheet;
            SheetL.ColumnCount = L列数;
			// The list keeps its vertical scroll bar because its row count follows the number of
			// stones; its height is set in Resize.
			SpreadL.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            SpreadL.Width=403;
            SpreadL.AutoClipboard = true;
			SheetL.SelectionPolicy= SelectionPolicy.Range;
			MakeListHeader(SheetL);

			// From here on Resize may touch the grids.
			m_initFlg = true;
		}
        /// <summary>
        /// Applies the initial layout and puts the cursor on the φu value cell (row 0, PC値).
        /// </summary>
        private void PgWallCollision_Shown(object sender, EventArgs e) {
			PgWallCollision_Resize(sender, e);
			SheetP.SetActiveCell(0, 4);
		}
		/// <summary>
		/// Stretches the list grid down to the bottom margin. With the designer's client height of
		/// 552 and list top of 115, the height becomes 437 minus AppConst.UiSpaceBottom. A zero
		/// width, as seen while minimized, skips the update.
		/// </summary>
		private void PgWallCollision_Resize(object? sender, EventArgs e) {
			if (!m_initFlg)
				return;

			if (ClientSize.Width <= 0)
				return;

			// グリッドの大きさ変更
			// 数式はスクロールバーが横表示にならない範囲でのグリッドサイズを見出した
			SpreadL.Height = ClientSize.Height - SpreadL.Top - AppConst.UiSpaceBottom;
		}

		/// <summary>
		/// Public entry for refreshing the page from the model; the flag brackets the refresh.
		/// </summary>
		public void DataToUi() {
            m_flgDataToUi = true;

			dataToUi();


			m_flgDataToUi = false;
		}
		/// <summary>
		/// The order matters: parameters and energy first, then the list (which calls
		/// SetTargetStone per row), then SettedStone, which reads the selected stone to set the
		/// button text and highlight.
		/// </summary>
		void dataToUi() {
			var wall = Wall;
			//
			SetPrm(SheetP);
			SetEnergy(SheetT);
			SetStoneSheet();
			SettedStone();
			// The three labels share one spot in the title bar and their conditions exclude each
			// other, so at most one shows: check off gives labelNotCheck, check on with flgn2
			// false gives labelNotN2, check on with flgn2 true and the guide setting on gives
			// labelHelp.
			bool flgn2 = wall.Flg落石衝突検討行うか;
			labelNotCheck.Visible = !wall.Flg落石衝突検討;
			labelNotN2.Visible = !flgn2 && wall.Flg落石衝突検討;
			labelHelp.Visible = MainForm.Setting.FlgGuideString && wall.Flg落石衝突検討
				&& (flgn2 || !wall.Flg落石衝突検討);
            // These run after SettedStone, so flgn2 alone decides the final Enabled state of both
            // buttons and grids.
            buttonWord.Enabled = flgn2;
			buttonWord2.Enabled = flgn2;
			SpreadP.Enabled=flgn2;
            SpreadT.Enabled = flgn2;
            SpreadL.Enabled = flgn2;
        }
        /// <summary>
        /// Updates the report button for the selected stone. If the counter says a per-stone calc
        /// book is possible, the text becomes "計算詳細[" plus the stone number, or "???" when the id
        /// is not found in Project.Stones. Otherwise it shows "---". It also recolors the
        /// row-number column so only the selected stone's row gets the select color.
        /// </summary>
        void SettedStone() {
			buttonWord.Enabled = m_counter != null && m_counter.IsCalcbookAble(m_counter.UiSelectedStoneId) == ECalcbook.可_岩塊の計算書;
			string s = "　　計算詳細[";
			if (buttonWord.Enabled) {
                var st = Project.Stones.GetById(m_counter!.UiSelectedStoneId);
                if (st != null) {
					s+=st.StoneNo;
					buttonWord.Text = s+"]";
					// Rows whose hidden id cell is still empty are skipped.
					for (int i = 0; i < SheetL.RowCount; i++) {
						Cell c = SheetL.Cells[i, L岩塊ID];
						if (c.Value != null) {
							int id = (int)c.Value;
							SheetL.Cells[i, L行].BackColor	= m_counter.UiSelectedStoneId == id ? 
							AppConst.ColorCellBackSelect : AppConst.ColorCellBackSelectable;
						}
					}
				} else {
					buttonWord.Text = s+"???]";
				}
			}else {
				buttonWord.Text = s + "---]";
			}
        }

        /// <summary>
        /// Copies the parameter grid into the wall model; the total and list grids are display
        /// only.
        /// </summary>
        public void UiToData() {
			var wall = Wall;
			//
			GetPrm(SheetP);
			//
		}

		/// <summary>
		/// Writes every parameter into the value column and sets each cell's state. With flgn2
		/// false every input is locked. Dependent rows follow their checkbox: Df' is editable only
		/// when the embedment bonus is on, Sc/Sq/Sr only when automatic calculation is off, θa only
		/// when free input is on, and μu/θamax only when it is off. Hr and Eo are always
		/// select-only and are changed through their dialogs.
		/// </summary>
		void SetPrm(SheetView sheet) {
			if (Wall == null) {
				return;
			}
			var wall = Wall;
			bool flgn2 = wall!.Flg落石衝突検討行うか;
			//
			int col = 4;
			Cell c;
			c = sheet.Cells[PRφu, col];
			// φu is written as-is or as null when VmI reports it unset, instead of going through a
			// PmWall converter like the other rows.
			c.Value = Symerix.VmI.IsNotNull(wall.φu) ? wall.φu : null;
            UiUtil.SetCellStat(c,flgn2?EcellStat.Input:EcellStat.LockFocus);
			//
			c = sheet.Cells[PRcu, col];
			c.Value = PmWall.cu.ToSpread(wall.cu);
			UiUtil.SetCellStat(c, flgn2 ? EcellStat.Input:EcellStat.LockFocus);
			//
			c = sheet.Cells[PRγu1, col];
			c.Value = PmWall.γu1.ToSpread(wall.γu1);
			UiUtil.SetCellStat(c, flgn2 ? EcellStat.Input : EcellStat.LockFocus);
			//
			c = sheet.Cells[PRγu2, col];
			c.Value = PmWall.γu2.ToSpread(wall.γu2);
			UiUtil.SetCellStat(c, flgn2 ? EcellStat.Input : EcellStat.LockFocus);
			//
			c = sheet.Cells[PRL1, col];
			c.Value = PmWall.L1.ToSpread(wall.L1);
			UiUtil.SetCellStat(c, flgn2 ? EcellStat.Input : EcellStat.LockFocus);
			//
			c = sheet.Cells[PRαu, col];
			c.Value = PmWall.αu.ToSpread(wall.αu);
			UiUtil.SetCellStat(c, flgn2 ? EcellStat.Input : EcellStat.LockFocus);
			c = sheet.Cells[PRβu, col];
			c.Value = PmWall.βu.ToSpread(wall.βu);
			UiUtil.SetCellStat(c, flgn2 ? EcellStat.Input : EcellStat.LockFocus);
			//
			c = sheet.Cells[PRh_d, col];
			c.Value = PmWall.h_d.ToSpread(wall.h_d);
			UiUtil.SetCellStat(c, flgn2 ? EcellStat.Input : EcellStat.LockFocus);
			//
			c = sheet.Cells[PRFlg割増, col];
			c.Value = Wall.Flg根入効果割増す;
			UiUtil.SetCellStat(c, flgn2 ? EcellStat.Input : EcellStat.LockFocus);
			c = sheet.Cells[PRDf, col];
			c.Value = PmWall.Df.ToSpread(wall.Df);
			UiUtil.SetCellStat(c, flgn2 ? EcellStat.Input : EcellStat.LockFocus);
			c = sheet.Cells[PRDf_d, col];
			c.Value = PmWall.Df_d.ToSpread(wall.Df_d);
			UiUtil.SetCellStat(c, flgn2&&wall.Flg根入効果割増す ? EcellStat.Input : EcellStat.LockFocus);
			//
			c = sheet.Cells[PRFlg自動, col];
			c.Value = Wall.Flg寸法効果補正係数自動計算;
			UiUtil.SetCellStat(c, flgn2 ? EcellStat.Input : EcellStat.LockFocus);
			c = sheet.Cells[PRSc, col];
			c.Value= PmWall.Sc.ToSpread(wall.Sc);
			UiUtil.SetCellStat(c, flgn2 && !wall.Flg寸法効果補正係数自動計算 ? EcellStat.Input : EcellStat.Selectonly);
			c = sheet.Cells[PRSq, col];
			c.Value = PmWall.Sq.ToSpread(wall.Sq);
			UiUtil.SetCellStat(c, flgn2 && !wall.Flg寸法効果補正係数自動計算 ? EcellStat.Input : EcellStat.Selectonly);
			c = sheet.Cells[PRSr, col];
			c.Value = PmWall.Sr.ToSpread(wall.Sr);
			UiUtil.SetCellStat(c, flgn2 && !wall.Flg寸法効果補正係数自動計算 ? EcellStat.Input : EcellStat.Selectonly);
			c = sheet.Cells[PRHr, col];
			c.Value = PmWall.Hr.ToSpread(wall.Hr);
			UiUtil.SetCellStat(c, EcellStat.Selectonly);
			//
			c = sheet.Cells[PRFlg任意, col];
			c.Value = Wall.Flg許容回転角任意入力;
			UiUtil.SetCellStat(c, flgn2 ? EcellStat.Input : EcellStat.LockFocus);
			c = sheet.Cells[PRθa, col];
			c.Value = PmWall.θa.ToSpread(wall.θa);
			UiUtil.SetCellStat(c, flgn2&&wall.Flg許容回転角任意入力 ? EcellStat.Input : EcellStat.LockFocus);
			c = sheet.Cells[PRμu, col];
			c.Value = PmWall.μu.ToSpread(wall.μu);
			UiUtil.SetCellStat(c, flgn2 && !wall.Flg許容回転角任意入力 ? EcellStat.Input : EcellStat.LockFocus);
			c = sheet.Cells[PRθamax, col];
			c.Value = PmWall.θamax.ToSpread(wall.θamax);
			UiUtil.SetCellStat(c, flgn2 && !wall.Flg許容回転角任意入力 ? EcellStat.Input : EcellStat.LockFocus);
			c = sheet.Cells[PREo, col];
			c.Value = PmWall.Eo.ToSpread(wall.Eo);
			UiUtil.SetCellStat(c, EcellStat.Selectonly);
			//
			col = PC操作;
			UiUtil.SetCellStat(sheet.Cells[PRFlg任意, col], EcellStat.Input);
		}
		/// <summary>
		/// Reads the value column back into the model without checking flgn2 or locks, so locked
		/// cells are also written back with whatever they show. Hr and Eo are not read here.
		/// </summary>
		void GetPrm(SheetView sheet) {
			var wall = Wall;
			bool flgn2 = wall!.Flg落石衝突検討行うか;
			int col = 4;
			Cell c;
			c = sheet.Cells[PRφu, col];
			// An empty φu cell is stored as -2100000000; any other value is cast straight to int.
			wall.φu = c.Value == null ? -2100000000 : (int)c.Value;
			c = sheet.Cells[PRcu, col];
			wall.cu = PmWall.cu.FromSpread(c.Value);
			c = sheet.Cells[PRγu1, col];
			wall.γu1 = PmWall.γu1.FromSpread(c.Value);
			c = sheet.Cells[PRγu2, col];
			wall.γu2 = PmWall.γu2.FromSpread(c.Value);
			c = sheet.Cells[PRL1, col];
			wall.L1 = PmWall.L1.FromSpread(c.Value);
			c = sheet.Cells[PRαu, col];
			wall.αu = PmWall.αu.FromSpread(c.Value);
			c = sheet.Cells[PRβu, col];
			wall.βu = PmWall.βu.FromSpread(c.Value);
			c = sheet.Cells[PRh_d, col];
			wall.h_d = PmWall.h_d.FromSpread(c.Value);
			c = sheet.Cells[PRDf, col];
			wall.Df = PmWall.Df.FromSpread(c.Value);
			c = sheet.Cells[PRDf_d, col];
			wall.Df_d = PmWall.Df_d.FromSpread(c.Value);
			c = sheet.Cells[PRSc, col];
			// Manual coefficients go into the _i fields, while SetPrm shows wall.Sc, wall.Sq,
			// wall.Sr and wall.θa.
			wall.Sc_i = PmWall.Sc.FromSpread(c.Value);
			c = sheet.Cells[PRSq, col];
			wall.Sq_i = PmWall.Sq.FromSpread(c.Value);
			c = sheet.Cells[PRSr, col];
			wall.Sr_i = PmWall.Sr.FromSpread(c.Value);
			c = sheet.Cells[PRθa, col];
			wall.θa_i = PmWall.θa.FromSpread(c.Value);
			c = sheet.Cells[PRμu, col];
			wall.μu = PmWall.μu.FromSpread(c.Value);
			c = sheet.Cells[PRθamax, col];
			wall.θamax = PmWall.θamax.FromSpread(c.Value);
			//
			c = sheet.Cells[PRFlg割増, col];
			// Flags change only when the cell really holds a bool, so an empty or odd cell leaves
			// the model's flag as it was.
			if (UiUtil.CheckCellIsBool(c)) {
				wall.Flg根入効果割増す = (bool)c.Value;
			}
			c = sheet.Cells[PRFlg自動, col];
			if (UiUtil.CheckCellIsBool(c)) {
				wall.Flg寸法効果補正係数自動計算 = (bool)c.Value;
			}
			c = sheet.Cells[PRFlg任意, col];
			if (UiUtil.CheckCellIsBool(c)) {
				wall.Flg許容回転角任意入力 = (bool)c.Value;
			}
		}
		/// <summary>
		/// Puts EM into the value column (3) of the single total row.
		/// </summary>
		void SetEnergy(SheetView sheet) {
			int col = 3;
			sheet.Cells[0, col].Value = PmWall.EM.ToSpread(Wall!.EM);
		}
		//
		private void SetStoneSheet() {
            SheetL.RowCount = m_counter!.StoneIds.Length;
            for (int i = 0; i < SheetL.Rows.Count; i++) {
                SetStoneRow(i);
            }
        }
		/// <summary>
		/// Fills one list row. On first fill the id comes from StoneIds by position and is written
		/// to the hidden id cell together with the row number and its highlight; later refreshes
		/// read the id back from that cell. SetTargetStone runs before EML and the stability result
		/// are read from Wall, so those values belong to this row's stone. After the last row the
		/// counter stays targeted on that row's stone.
		/// </summary>
		private void SetStoneRow(int rowNo) {
            int id = -2100000000;
            var c = SheetL.Cells[rowNo, L岩塊ID];
            bool flgSet = false;
            if (c.Value == null) {
                id = m_counter!.StoneIds[rowNo];
                c.Value = id;
				UiUtil.SetCellStat(c, EcellStat.LockFocus);
				flgSet = true;
            } else {
                id = (int)c.Value;
            }
			var row = SheetL.Rows[rowNo];
			m_counter!.SetTargetStone(id);
			var stone = Project.Stones.GetById(id)!;
			var para = m_counter.StoneEnergys.GetByStoneId(id);
			//
			row.CanFocus = true;
			if (flgSet) {
                c = SheetL.Cells[rowNo, L行];
                c.BackColor = id == m_counter.UiSelectedStoneId ? AppConst.ColorCellBackSelect : AppConst.ColorCellBackSelectable;
                c.Value = rowNo + 1;
                c.Locked = true;
                c.CanFocus = true;
            }

            c = SheetL.Cells[rowNo, L岩塊番号];
			UiUtil.SetCellStat( c, EcellStat.LockFocus);
			c.Value = stone.StoneNo;

            c = SheetL.Cells[rowNo, L形態];
            UiUtil.SetCellStat(c, EcellStat.LockFocus);
            c.Value = stone.PostureStr;

            c = SheetL.Cells[rowNo, L安定度];
			UiUtil.SetCellStat(c, EcellStat.LockFocus);
			// Stability 0 shows an empty cell, but the color column still uses index 0 of the
			// stability color table.
			c.Value = (stone.Stability == 0) ? null : stone.Stability;

			c = SheetL.Cells[rowNo, L安定度色];
			c.BackColor = AppConst.ColorCellBackStabilitys[stone.Stability];

            c = SheetL.Cells[rowNo, L標高];
			UiUtil.SetCellStat(c, EcellStat.LockFocus);
			c.Value = PmStone.Elevation.ToSpread(stone.Elevation);

            c = SheetL.Cells[rowNo, L地盤変形エネルギー];
            UiUtil.SetCellStat(c, EcellStat.LockFocus);
			c.Value = PmWall.EML.ToSpread(Wall!.EML);

			c = SheetL.Cells[rowNo, Lエネルギ判定];
			UiUtil.SetCellStat(c, EcellStat.LockFocus);
            UiUtil.SetCellJudge(c, Wall!.結果_落石衝突時の安定性());
        }
        /// <summary>
        /// Any edit goes model-ward and back, so locks and derived values update at once.
        /// </summary>
        private void fpSpreadPrm_Change(object sender, ChangeEventArgs e) {
			UiToData();
			DataToUi();
		}

		private void fpSpreadPrm_Enter(object sender, EventArgs e) {
			SpreadP.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
		}
		private void fpSpreadPrm_Leave(object sender, EventArgs e) {
			SpreadP.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
		}

		/// <summary>
		/// Left empty so the paste goes ahead; ClipboardPasted then syncs the model.
		/// </summary>
		private void fpSpreadPrm_ClipboardPasting(object sender, ClipboardPastingEventArgs e) {
		}

		private void fpSpreadPrm_ClipboardPasted(object sender, ClipboardPastedEventArgs e) {
			UiToData();
			DataToUi();
		}

		/// <summary>
		/// The Delete key clears input rows; the list excludes φu, Hr and Eo. UiUtil.DeleteKeyDown
		/// returns false when it did nothing, and the sync is skipped then.
		/// </summary>
		private void fpSpreadPrm_KeyDown(object? sender, KeyEventArgs e) {
			switch (SheetP.ActiveRow.Index) {
				case PRcu:
				case PRγu1:
				case PRγu2:
				case PRL1:
				case PRh_d:
				case PRFlg割増:
				case PRDf:
				case PRDf_d:
				case PRαu:
				case PRβu:
				case PRFlg自動:
                case PRSc:
				case PRSq:
				case PRSr:
				case PRFlg任意:
				case PRθa:
				case PRμu:
				case PRθamax:
					//
					if (!UiUtil.DeleteKeyDown(sender, e)) {
						return;
					}
					UiToData();
					DataToUi();
					break;
				default:
					break;
			};
		}

        private void fpSpreadTotal_Enter(object sender, EventArgs e) {
            SpreadT.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
        }

        private void fpSpreadTotal_Leave(object sender, EventArgs e) {
            SpreadT.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
        }
		/// <summary>
		/// Marks the paste as handled so the read-only total grid is not changed.
		/// </summary>
		private void fpSpreadTotal_ClipboardPasting(object sender, FarPoint.Win.Spread.ClipboardPastingEventArgs e) {
            e.Handled = true;
        }
        private void fpSpreadList_Enter(object sender, EventArgs e) {
			SpreadL.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
		}
		private void fpSpreadList_Leave(object sender, EventArgs e) {
			SpreadL.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
		}

        /// <summary>
        /// Same as the total grid: pasting into the result list is suppressed.
        /// </summary>
        private void fpSpreadList_ClipboardPasting(object sender, ClipboardPastingEventArgs e) {
			e.Handled = true;
		}
        //
        private void fpSpreadList_EnterCell(object sender, EnterCellEventArgs e) {
            if (Project == null) return;
            int id = (int)SheetL.Cells[e.Row, L岩塊ID].Value;
            if (Project != null) {
                var c = Project.ActiveCounter;
                if (c != null) {
                    c.UiSelectedStoneId = id;
					SettedStone();
                }
            }
        }

        /// <summary>
        /// Handles clicks on the button and checkbox cells of the parameter grid. Each row accepts
        /// only its own column: the operation column (PC操作) for dialogs and help, and the value
        /// column (PC値) for checkboxes. Because operation buttons span several rows, the click
        /// reports the first row of the span, e.g. the αu button also covers βu.
        /// </summary>
        private void fpSpreadPrm_ButtonClicked(object sender, EditorNotifyEventArgs e) {
			int row = e.Row;
			if (row == PRφu) {
				if (e.Column != PC操作) {
					return;
				}
				// On OK the dialog's angle replaces φu and the page refreshes; Cancel leaves the
				// model alone.
				using (var f = new FmFaiu()) {
					f.Fai = Wall!.φu;
					switch (f.ShowDialog()) {
						case DialogResult.OK:
							Wall!.φu = f.Fai;
							DataToUi();
							break;
						case DialogResult.Cancel:
							break;
					}
				}
			} else if (row== PRαu) {
				if (e.Column != PC操作) {
                    return;
                }
                using (var f = new FmAuBu()) {
                    switch (f.ShowDialog()) {
                        case DialogResult.OK:
                            // Each value is applied only when the dialog set it; both pass through
                            // PmWall.αu.Normalize before storing.
                            if (VmD.IsNotNull(f.αu)) {
                                Wall!.αu = PmWall.αu.Normalize((double)f.αu);
                            }
                            if (VmD.IsNotNull(f.βu)) {
                                Wall!.βu = PmWall.αu.Normalize((double)f.βu);
                            }
                            DataToUi();
                            break;
                        case DialogResult.Cancel:
                            break;
                    }
                }                
			} else if (row == PRh_d) { // 根入れ
				if (e.Column != PC操作) {
					return;
				}
                using (var f = new FmPicture("根入れおよび落石衝突位置", "擁壁基礎Df.png", 240, 240)) {
                    f.ShowDialog();
                }
			} else if (row == PRFlg割増) { // 根入れ効果係数
				if (e.Column != PC値) {
					return;
				}
				// Checkbox clicks toggle the model flag directly, and DataToUi redraws the
				// checkbox and the dependent lock from it.
				Wall!.Flg根入効果割増す = !Wall.Flg根入効果割増す;
				DataToUi();
			} else if (row==PRFlg自動) {
				if (e.Column == PC値) {
					Wall!.Flg寸法効果補正係数自動計算 = !Wall.Flg寸法効果補正係数自動計算;
					DataToUi();
				
				}else if (e.Column==PC操作) {
					using (var f = new FmScSqSr()) {
						f.ShowDialog();
					}	
				}
			} else if (row == PRHr) { // 【荷重】水平力
				if (e.Column != PC操作) {
					return;
				}
				// Refreshes after the dialog closes whatever its result, since the dialog receives
				// the wall itself.
				using (var f = new FmNcNqNr(Wall!)) {
					f.ShowDialog(this);
					DataToUi();
				}
			} else if (row == PRFlg任意) { // 変形
				if (e.Column == PC値) {
					Wall!.Flg許容回転角任意入力 = !Wall.Flg許容回転角任意入力;
					DataToUi();
				}else if (e.Column == PC操作) {
					QaHelp();
				}
			} else if (row == PREo) {// 変形係数
				if (e.Column != PC操作) {
					return;
				}
				// On OK only the estimation method, Nu and Eo_i are copied back from the dialog's
				// wall.
				using (var f = new FmEo(Wall!,m_counter!)) {
					switch (f.ShowDialog()) {
						case DialogResult.OK:
							Wall!.Enum変形係数推定方法 = f.Wall!.Enum変形係数推定方法;
							Wall!.Nu = f.Wall.Nu;
							Wall!.Eo_i = f.Wall.Eo_i;
							DataToUi();
							break;
						case DialogResult.Cancel:
							break;
					}
				}
			}
		}
		/// <summary>
		/// Writes the ground deformation energy report for the stone selected on the counter. It
		/// stops when there is no wall, no stone, or no selected id. The stone is targeted before
		/// the report is built, the docx goes to a temp path that is not locked, the writer is
		/// chosen by counter type, and the file is opened after the Docx is disposed. Any exception
		/// is shown as a warning instead of escaping.
		/// </summary>
		private void buttonWord_Click(object sender, EventArgs e) {
			if (Wall == null) {
				return;
			}
			if (m_counter!.StoneIds.Length <= 0) return;
			if (VmI.IsNull(m_counter.UiSelectedStoneId)) return;
			int id = m_counter.UiSelectedStoneId;
			if (VmI.IsNull(id)) return;
			//
			try {
				m_counter.SetTargetStone(id);
				string fn = MainForm.TempDir.NotLockedFilePath("地盤の変形エネルギー", "docx");
				using (var ss = new Docx(fn, WordBase.ElroRexSectionProp().Build())) {
					switch (Ckind) {
						case ECounterType.落石防護擁壁:
							var cp = (ModelPwall)m_counter;
							new WordPwall(ss, cp).Wall地盤の変形エネルギー();
							break;
						case ECounterType.落石防護柵擁壁:
							var cf = (ModelFwall)m_counter;
							new WordFwall(ss, cf).Wall地盤の変形エネルギー();
							break;
					}
				}
				UiUtil.Show(fn);
			} catch (Exception ec) {
				MessageBox.Show(ec.Message, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
        /// <summary>
        /// Writes the absorbable energy report for the stone in the list's active row. The row is
        /// checked against the active counter's StoneEnergys count before the hidden id cell is
        /// read.
        /// </summary>
        private void buttonWord2_Click(object sender, EventArgs e) {
			if (Wall == null) {
				return;
			}
			if (m_counter!.StoneIds.Length <= 0) return;
			int row = SheetL.ActiveRow.Index;
            if (row < 0 || row >= Project.ActiveCounter.StoneEnergys.Count) {
				return;
			}
			int id  = PmStone.Id.FromSpread((SheetL!.Cells[SheetL.ActiveRow.Index, L岩塊ID].Value));
            if (VmI.IsNull(id)) return;
			//
			try {
				m_counter.SetTargetStone(id);
				string fn = MainForm.TempDir.NotLockedFilePath("可能吸収エネルギー", "docx");
				using (var ss = new Docx(fn,WordBase.ElroRexSectionProp().Build())) {
					switch (Ckind) {
						case ECounterType.落石防護擁壁:
							var cp = (ModelPwall)m_counter;
							new WordPwall(ss, cp).Wall可能吸収エネルギー();
							break;
						case ECounterType.落石防護柵擁壁:
							var cf = (ModelFwall)m_counter;
							new WordFwall(ss, cf).Wall可能吸収エネルギー();
							break;
					}
				}
				UiUtil.Show(fn);
			} catch (Exception ec) {
				MessageBox.Show(ec.Message, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		/// <summary>
		/// Builds a small help page about how θa is found (θa = μ × θy when not entered directly),
		/// saves it under a temp folder and shows it in a web view. The dialog is shown inside the
		/// using block, so the page is viewed while td is still in use.
		/// </summary>
		void QaHelp() {
			using (var td = new TempDir(EtempLocate.Debug)) {
				var doc = new Document("work", td.Path);
				var p = doc["index"];
				p.AddH(4, "許容回転角 θaについて");
				p.P = "θaを直接入力するには \"許容回転角任意入力\" をチェックしてください。";
				p.P = "計算で求める場合は以下のように求めています。";
				p.P = "※画面ではμをμuに置き換えています。";
				p.AddH(5, "落石対策便覧(平成12年6月) P171");
				p.AddFormula("θ_a ＝ μ × θ_y");
				p.P = "ここに、θa：許容回転角";
				p.P = "　　　　θy：降伏回転角";
				p.P = "　　　　μ ：許容塑性率";
				//
				doc.Save();
				//
				using (var f = new FmWebview()) {
					f.SetUri(new Uri(Path.Combine(td.Path, "work", "index.html")));
					f.Width = 500;
					f.Height = 450;
					f.ShowDialog();
				}
			}
		}
        /// <summary>
        /// Builds the fixed layout of the parameter grid: category, item, symbol and unit text,
        /// value cell types with ranges, and operation buttons. Cell merges group rows: the
        /// category column merges ground (rows 0–3), shape (from L1), horizontal force (from the
        /// auto checkbox) and deformation (from the free-input checkbox).
        /// </summary>
        void MakePrmHeader(SheetView sheet) {
			int col = 0;
			sheet.ColumnHeader.Columns[col].Width = 40f;
			sheet.ColumnHeader.Cells[0, col].Value = "分類";
			sheet.Columns[col].CellType = new TextCellType();
			sheet.Cells[0, col].Value = "地盤";
			sheet.Cells[0, col].RowSpan = 4;
			sheet.Cells[PRL1, col].Value = "形状";
			sheet.Cells[PRL1, col].RowSpan = 7;
			sheet.Cells[PRFlg自動, col].Value = "水平力";
			sheet.Cells[PRFlg自動, col].Font = new Font(AppConst.SpreadHeaderFontName, 8, GraphicsUnit.Point);
			sheet.Cells[PRFlg自動, col].RowSpan = 5;
			sheet.Cells[PRFlg任意, col].Value = "変形";
			sheet.Cells[PRFlg任意, col].RowSpan = 6;
            //
            col = 1;
			sheet.ColumnHeader.Columns[col].Width = 175f;
			sheet.ColumnHeader.Cells[0, col].Value = "項目";
			sheet.Columns[col].CellType = new TextCellType();
			sheet.Cells[0, col].Value = "支持地盤のせん断角";
			sheet.Cells[PRcu, col].Value = "支持地盤の粘着力";
			sheet.Cells[PRγu1, col].Value = "支持地盤の単位体積重量";
			sheet.Cells[PRγu2, col].Value = "根入地盤の単位体積重量";
			sheet.Cells[PRL1, col].Value = "基礎有効長";
            //
            sheet.Cells[PRh_d, col].Value = "落石衝突位置";            
			
            sheet.Cells[PRαu, col].Value = "基礎底面の形状係数";
			// The αu label merges over βu, matching the single αu/βu dialog button.
			sheet.Cells[PRαu, col].RowSpan = 2;
			sheet.Cells[PRFlg割増, col].Value = "根入れ効果を割増す";
			// The checkbox label spans item, symbol and unit columns and is right-aligned toward
			// its checkbox in the value column.
			sheet.Cells[PRFlg割増, col].ColumnSpan = 3;
			sheet.Cells[PRFlg割増, col].HorizontalAlignment = CellHorizontalAlignment.Right;
            sheet.Cells[PRDf, col].Value = "基礎の有効根入れ深さ";

            sheet.Cells[PRDf_d, col].Value = "良質な地盤の根入れ深さ";
            sheet.Cells[PRFlg自動, col].Value = "寸法効果に関する補正係数";
			sheet.Cells[PRFlg自動, col].RowSpan = 4;
			sheet.Cells[PRFlg自動, 2].Value = "係数自動計算";
			sheet.Cells[PRFlg自動, 2].ColumnSpan = 2;
			sheet.Cells[PRHr, col].Value = "擁壁重量≒支持力時の水平力";
			sheet.Cells[PRHr, col].Font = new Font(AppConst.SpreadHeaderFontName, 9, GraphicsUnit.Point);
            sheet.Cells[PRFlg任意, col].Value = "許容回転角任意入力";
			sheet.Cells[PRFlg任意, col].ColumnSpan = 3;
			sheet.Cells[PRFlg任意, col].HorizontalAlignment = CellHorizontalAlignment.Right;
            sheet.Cells[PRθa, col].Value = "許容回転角(2～3°)";
            sheet.Cells[PRμu, col].Value = "許容塑性率(4～6程度)";
            sheet.Cells[PRθamax, col].Value = "許容回転角の上限(2～3°)";
            sheet.Cells[PREo, col].Value = "変形係数";            
			//
			col = 2;
			sheet.ColumnHeader.Columns[col].Width = 50f ;
			sheet.ColumnHeader.Cells[0, col].Value = "記号";
			sheet.Columns[col].Font=new Font(AppConst.SpreadHeaderFontName, 9, GraphicsUnit.Point);
			sheet.Columns[col].CellType = new TextCellType();
			sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.Center;
            // This cell keeps right alignment against the column's centering so "係数自動計算" sits next
            // to the checkbox.
            sheet.Cells[PRFlg自動, 2].HorizontalAlignment = CellHorizontalAlignment.Right;
            sheet.Cells[PRφu, col].Value = "φu";
			sheet.Cells[PRcu, col].Value = "cu";
			sheet.Cells[PRγu1, col].Value = "γu1";
			sheet.Cells[PRγu2, col].Value = "γu2";
			sheet.Cells[PRL1, col].Value = "L1";
            sheet.Cells[PRh_d, col].Value = "h'";

            sheet.Cells[PRαu, col].Value = "αu";
			sheet.Cells[PRβu, col].Value = "βu";
			sheet.Cells[PRDf, col].Value = "Df";
            sheet.Cells[PRDf_d, col].Value = "Df'";
            sheet.Cells[PRSc, col].Value = "Sc";
            sheet.Cells[PRSq, col].Value = "Sq";
            sheet.Cells[PRSr, col].Value = "Sr";
            //
            sheet.Cells[PRHr, col].Value = "Hr";
            sheet.Cells[PRθa, col].Value = "θa";
			sheet.Cells[PRμu, col].Value = "μu";
			sheet.Cells[PRθamax, col].Value = "θamax";
			sheet.Cells[PREo, col].Value = "Eo";
            //
            col = 3;
			sheet.ColumnHeader.Columns[col].Width = 50f;
			sheet.ColumnHeader.Cells[0, col].Value = "単位";
			sheet.Columns[col].Font = new Font(AppConst.SpreadHeaderFontName, 8, GraphicsUnit.Point);
			sheet.Columns[col].CellType = new TextCellType();
			sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.Center;
			sheet.Cells[PRφu, col].Value = "°";
			sheet.Cells[PRcu, col].Value = "kN/m2";
			sheet.Cells[PRγu1, col].Value = "kN/m3";
			sheet.Cells[PRγu2, col].Value = "kN/m3";
			sheet.Cells[PRL1, col].Value = "m";
			sheet.Cells[PRh_d, col].Value = "m";
			sheet.Cells[PRαu, col].Value = "－";
			sheet.Cells[PRβu, col].Value = "－";
			sheet.Cells[PRDf, col].Value = "m";
            sheet.Cells[PRDf_d, col].Value = "m";
            sheet.Cells[PRSc, col].Value = "－";
            sheet.Cells[PRSq, col].Value = "－";
            sheet.Cells[PRSr, col].Value = "－";
            sheet.Cells[PRHr, col].Value = "kN";
            sheet.Cells[PRθa, col].Value = "°";
            sheet.Cells[PRμu, col].Value = "－";
            sheet.Cells[PRθamax, col].Value = "°";
            sheet.Cells[PREo, col].Value = "kN/m2";
            //
            col = 4;
            sheet.Columns[col].ImeMode = ImeMode.Disable;
            sheet.ColumnHeader.Columns[col].Width = 65f;
			sheet.ColumnHeader.Cells[0, col].Value = "値";
			// Numeric by default; the three flag rows are switched to checkboxes below, and
			// SetCellRange applies each parameter's limits.
			sheet.Columns[col].CellType = new NumberCellType();
			UiUtil.SetCellRange(sheet.Cells[PRφu, col], PmWall.φu);
			sheet.Cells[PRφu, col].HorizontalAlignment = CellHorizontalAlignment.Right;    
			//
			UiUtil.SetCellRange(sheet.Cells[PRcu, col], PmWall.cu);
			UiUtil.SetCellRange(sheet.Cells[PRγu1, col], PmWall.γu1);
			UiUtil.SetCellRange(sheet.Cells[PRγu2, col], PmWall.γu2);
			UiUtil.SetCellRange(sheet.Cells[PRL1, col], PmWall.L1);
			UiUtil.SetCellRange(sheet.Cells[PRh_d, col], PmWall.h_d);
			UiUtil.SetCellRange(sheet.Cells[PRαu, col], PmWall.αu);
			UiUtil.SetCellRange(sheet.Cells[PRβu, col], PmWall.βu);
			sheet.Cells[PRFlg割増, col].CellType = new CheckBoxCellType();
            sheet.Cells[PRFlg割増, col].HorizontalAlignment= CellHorizontalAlignment.Center;
            UiUtil.SetCellRange(sheet.Cells[PRDf, col], PmWall.Df);
            UiUtil.SetCellRange(sheet.Cells[PRDf_d, col], PmWall.Df_d);
            sheet.Cells[PRFlg自動, col].CellType = new CheckBoxCellType();
			sheet.Cells[PRFlg自動, col].HorizontalAlignment = CellHorizontalAlignment.Center;
			UiUtil.SetCellRange(sheet.Cells[PRSc, col], PmWall.Sc);
            UiUtil.SetCellRange(sheet.Cells[PRSq, col], PmWall.Sq);
			UiUtil.SetCellRange(sheet.Cells[PRSr, col], PmWall.Sr);
			UiUtil.SetCellRange(sheet.Cells[PRHr, col], PmWall.Hr);
			sheet.Cells[PRFlg任意, col].CellType = new CheckBoxCellType();
			sheet.Cells[PRFlg任意, col].HorizontalAlignment = CellHorizontalAlignment.Center;
            UiUtil.SetCellRange(sheet.Cells[PRθa, col], PmWall.θa);
			UiUtil.SetCellRange(sheet.Cells[PRμu, col], PmWall.μu);
			UiUtil.SetCellRange(sheet.Cells[PRθamax, col], PmWall.θamax);
            UiUtil.SetCellRange(sheet.Cells[PREo, col], PmWall.Eo);
            sheet.Cells[PREo, col].Font=new Font(AppConst.SpreadHeaderFontName, 9, GraphicsUnit.Point);
            //
            col = 5;
			sheet.ColumnHeader.Columns[col].Width = 23f; // 正方形
			sheet.ColumnHeader.Cells[0, col].Value = "";
			sheet.Columns[col].HorizontalAlignment= CellHorizontalAlignment.Center;
			// Operation column: list buttons open pickers, help buttons open pictures or help,
			// Disuse marks rows without an action. Buttons with RowSpan cover the rows after them,
			// so clicks there come back as the first row.
			UiUtil.SetCellIcon(sheet.Cells[PRφu, col], m_btnφu, EsupportIcon.List);
			UiUtil.SetCellStat(sheet.Cells[PRcu, col], EcellStat.Disuse);
			UiUtil.SetCellStat(sheet.Cells[PRγu1, col], EcellStat.Disuse);
			UiUtil.SetCellStat(sheet.Cells[PRγu2, col], EcellStat.Disuse);
			UiUtil.SetCellStat(sheet.Cells[PRL1, col], EcellStat.Disuse);
			UiUtil.SetCellIcon(sheet.Cells[PRαu, col], m_btnαβ, EsupportIcon.List);
			sheet.Cells[PRαu, col].RowSpan = 2;
			UiUtil.SetCellIcon(sheet.Cells[PRh_d, col], m_btnh_d, EsupportIcon.Help);
			sheet.Cells[PRh_d, col].RowSpan = 4;
			UiUtil.SetCellStat(sheet.Cells[PRDf, col], EcellStat.Disuse);
			UiUtil.SetCellStat(sheet.Cells[PRDf_d, col], EcellStat.Disuse);
			UiUtil.SetCellIcon(sheet.Cells[PRFlg自動, col], m_btnScsqsr, EsupportIcon.Help);
			sheet.Cells[PRFlg自動, col].RowSpan = 4;
			UiUtil.SetCellIcon(sheet.Cells[PRHr, col], m_btnHr, EsupportIcon.Detail);
			UiUtil.SetCellIcon(sheet.Cells[PRFlg任意, col], m_btnθa, EsupportIcon.Help);
			sheet.Cells[PRFlg任意, col].RowSpan = 4;
			UiUtil.SetCellStat(sheet.Cells[PRμu, col], EcellStat.Disuse);
			UiUtil.SetCellStat(sheet.Cells[PRθamax, col], EcellStat.Disuse);
			UiUtil.SetCellIcon(sheet.Cells[PREo, col], m_btnEo, EsupportIcon.List);

			//
			for (int row = 0; row < PR行数; row++) {
				UiUtil.SetCellStat( sheet.Cells[row, PC分類],EcellStat.LockFocus);
				UiUtil.SetCellStat(sheet.Cells[row, PC項目],EcellStat.LockFocus);
				UiUtil.SetCellStat(sheet.Cells[row, PC記号],EcellStat.LockFocus);
				UiUtil.SetCellStat(sheet.Cells[row, PC単位],EcellStat.LockFocus);
				UiUtil.SetCellStat(sheet.Cells[row, PC値],EcellStat.Input);
            }
        }

		/// <summary>
		/// Builds the single EM row: item, symbol, unit in kJ, and a value cell limited by
		/// PmWall.EM.
		/// </summary>
		void MakeTotalHeader(SheetView sheet) {
			int col = 0;
			sheet.ColumnHeader.Columns[col].Width = 171f;
			sheet.ColumnHeader.Cells[0, col].Value = "項目";
			sheet.Columns[col].CellType = new TextCellType();
			sheet.Cells[0, col].Value = "可能吸収エネルギー";
			col = 1;
			sheet.ColumnHeader.Columns[col].Width = 50f;
			sheet.ColumnHeader.Cells[0, col].Value = "記号";
			sheet.Columns[col].CellType = new TextCellType();
			sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.Center;
			sheet.Cells[0, col].Value = "EM";
			col = 2;
			sheet.ColumnHeader.Columns[col].Width = 60f;
			sheet.ColumnHeader.Cells[0, col].Value = "単位";
			sheet.Columns[col].CellType = new TextCellType();
			sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.Center;
			sheet.Cells[0, col].Value = "kJ";
			col = 3;
			sheet.ColumnHeader.Columns[col].Width = 120f;
			sheet.ColumnHeader.Cells[0, col].Value = "値";
			UiUtil.SetCellRange(sheet.Cells[0, col], PmWall.EM);
			//
			for (col=0;col<4;col++) {
				// PC分類 is 0, so this locks all four cells of the only row.
				UiUtil.SetCellStat(sheet.Cells[PC分類, col], EcellStat.LockFocus);
			}
		}
		/// <summary>
		/// 岩塊毎の照査結果の一覧表ヘッダ
		/// </summary>
		/// <param name="sheet"></param>
		void MakeListHeader(SheetView sheet) {
            // Two header rows; PRφu + 2 equals 2, so most headers merge both rows, while the
            // elevation column uses the second row for its unit.
            sheet.ColumnHeader.Rows.Count = 2;
            int col = L行;
            sheet.ColumnHeader.Columns[col].Width = 35;
            sheet.ColumnHeader.Cells[0, col].Value = "行";
            sheet.ColumnHeader.Cells[0, col].RowSpan = PRφu + 2;
            sheet.ColumnHeader.Cells[0, col].Font = AppConst.SpreadHeaderFontSmall;
            sheet.Columns[col].CellType = new NumberCellType() { MinimumValue = 1, DecimalPlaces = 0 };
            sheet.Columns[col].AllowAutoSort = true;
            //
            col = L岩塊ID;
            sheet.ColumnHeader.Columns[col].Width = 35;
            sheet.ColumnHeader.Columns[col].Visible = true;
            sheet.ColumnHeader.Cells[0, col].Value = "岩塊ID";
            sheet.ColumnHeader.Cells[0, col].RowSpan = PRφu + 2;
            sheet.Columns[col].CellType = new NumberCellType() { MinimumValue = 0, DecimalPlaces = 0 };
            // The stone id column is needed for lookups but shown only in debug builds.
            sheet.Columns[col].Visible = AppConst.FlgDebug;
            //
            col = L岩塊番号;
            sheet.ColumnHeader.Columns[col].Width = 65;
            sheet.ColumnHeader.Cells[0, col].Value = "岩塊番号";
            sheet.ColumnHeader.Cells[0, col].Font = AppConst.SpreadHeaderFontSmall;
            sheet.ColumnHeader.Cells[0, col].RowSpan = PRφu + 2;
            sheet.Columns[col].CellType = new TextCellType();
            sheet.Columns[col].AllowAutoSort = true;
            //
            col = L形態;
            sheet.ColumnHeader.Columns[col].Width = 45;
            sheet.ColumnHeader.Cells[0, col].Value = "形態";
            sheet.ColumnHeader.Cells[0, col].Font = AppConst.SpreadHeaderFontSmall;
            sheet.ColumnHeader.Cells[0, col].RowSpan = PRφu + 2;
            sheet.Columns[col].CellType = new TextCellType();
            sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.Center;
            sheet.Columns[col].AllowAutoFilter = true;
            //
            col = L安定度;
            sheet.ColumnHeader.Columns[col].Width = 40;
            sheet.ColumnHeader.Cells[0, col].Value = "安定度";
            sheet.ColumnHeader.Cells[0, col].Font = AppConst.SpreadHeaderFontSmall;
            sheet.ColumnHeader.Cells[0, col].RowSpan = PRφu + 2;
            // The stability header also covers the narrow color column after it.
            sheet.ColumnHeader.Cells[0, col].ColumnSpan = 2;
            sheet.Columns[col].CellType = new NumberCellType() { MinimumValue = PmStone.Stability.Min, MaximumValue = PmStone.Stability.Max, DecimalPlaces = 0 };
            sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.Center;
            sheet.Columns[col].AllowAutoFilter = true;
            //
            col = L安定度色;
            sheet.ColumnHeader.Columns[col].Width = 15;

            //
            col = L標高;
            sheet.ColumnHeader.Columns[col].Width = 60;
            sheet.ColumnHeader.Cells[0, col].Value = "標高";
            sheet.ColumnHeader.Cells[1, col].Value = "(m)";
            sheet.Columns[col].CellType = new NumberCellType() { MinimumValue = PmStone.Elevation.Min, MaximumValue = PmStone.Elevation.Max, DecimalPlaces = PmStone.Elevation.Under };
            sheet.Columns[col].AllowAutoSort = true;
			//
			col = L地盤変形エネルギー;
			sheet.ColumnHeader.Columns[col].Width = 80;
			sheet.ColumnHeader.Cells[0, col].Value = "地盤の変形 エネルギー (kJ)";
			sheet.ColumnHeader.Cells[0, col].HorizontalAlignment = CellHorizontalAlignment.Distributed;
			sheet.ColumnHeader.Cells[0, col].Font = new Font(AppConst.SpreadHeaderFontName, 8, GraphicsUnit.Point);
			sheet.ColumnHeader.Cells[0, col].RowSpan = PRφu + 2;
			// The energy column takes its number format and range from PmWall.EHL, and negative
			// values show in red.
			UiUtil.SetColumnRange(sheet.Columns[col], PmWall.EHL);
			((NumberCellType)sheet.Columns[col].CellType).NegativeRed = true;
			sheet.Columns[col].AllowAutoSort = true;
			//
			col = Lエネルギ判定;
            sheet.ColumnHeader.Columns[col].Width = 40;
            sheet.ColumnHeader.Cells[0, col].Value = "判定";
            sheet.ColumnHeader.Cells[0, col].Font = AppConst.SpreadHeaderFontSmall;
            sheet.ColumnHeader.Cells[0, col].RowSpan = PRφu + 2;
            sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.Center;
            sheet.Columns[col].CellType = new TextCellType();
            sheet.Columns[col].AllowAutoFilter = true;
		}
	}
}
