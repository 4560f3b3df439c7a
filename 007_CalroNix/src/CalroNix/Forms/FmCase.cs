/*
 * A dialog for copying between two rows of Project.Cases, either a whole case or a single counter
 * item. The user picks the source in the left grids and the destination in the right grids.
 * Choosing a row in a case grid stores its row number in IndexFm or IndexTo. Every selection or
 * copy then calls updateForm, which refills all four grids from the project and recomputes which
 * copy buttons are enabled. Counter lists are treated as 1-based: element 0 of Counters is never
 * listed, grid row r shows counter r+1, and a SelectedIndex of 0 means no counter is chosen. The
 * copies themselves go through Project.Cases.CopyCase and CopyCounter.
 */
using FarPoint.Win.Spread;
using ElroRex;
using System;
using System.Windows.Forms;

namespace CalroNix.Forms {
	[System.Runtime.Versioning.SupportedOSPlatform("windows")]
	public partial class FmCase : Form {
		#region 宣言

		/// <summary>
		/// Set true only as the constructor's last step, so FmCase_Resize ignores resize events
		/// raised while InitializeComponent and the mode switch are still setting the form size.
		/// </summary>
		private bool m_initFlg; // 初期化フラグ

		/// <summary>
		/// カラム位置
		/// </summary>
		private const int Cケース = 0;
		private const int Cメモ = 1;
		private const int C検討結果 = 2;
		private const int C概算金額 = 3;
		/// <summary>
		/// C列数 is the number of case-grid columns, not a column index; it is used as ColumnCount.
		/// </summary>
		private const int C列数 = 4;

		/// <summary>
		/// Column indices of the counter grids; T列数 is their column count.
		/// </summary>
		private const int TNo = 0;
		private const int T工種 = 1;
		private const int T場所 = 2;
		private const int T列数 = 3;

		#endregion 宣言

		/// <summary>
		/// プロジェクト
		/// </summary>
		public Project Project { get; set; }

		/// <summary>
		/// モード
		/// </summary>
		private EfmCaseMode m_Mode { get; set; }

		#region スプレッド・シート用

		/// <summary>
		/// Each Spread/Sheet pair aliases one designer grid and its active sheet, assigned once in
		/// the constructor: F is the source case grid, T the destination case grid, FC the source
		/// counter grid and TC the destination counter grid.
		/// </summary>
		public FpSpread SpreadF { get; set; }
		private FarPoint.Win.Spread.SheetView SheetF { get; set; }

		public FpSpread SpreadT { get; set; }
		private FarPoint.Win.Spread.SheetView SheetT { get; set; }

		public FpSpread SpreadFC { get; set; }
		private FarPoint.Win.Spread.SheetView SheetFC { get; set; }

		public FpSpread SpreadTC { get; set; }
		private FarPoint.Win.Spread.SheetView SheetTC { get; set; }

		/// <summary>
		/// Row selected in the source and destination case grids, and also the index into
		/// Project.Cases; -1 means nothing is selected yet. Only the EnterCell handlers change
		/// them.
		/// </summary>
		public int IndexFm { get; set; } = -1;
		public int IndexTo = -1;

		#endregion 

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="prj"></param>
		/// <param name="mode"></param>
		public FmCase(Project prj, EfmCaseMode mode) {
			InitializeComponent();

			// モード別処理
			m_Mode = mode;
			// CaseCopy hides the counter grids and their button and cuts the height to 355, so
			// only the upper case grids show. CounterCopy keeps the designer's 914x600 size and
			// all four grids.
			switch(m_Mode) {
				case EfmCaseMode.CaseCopy:
					this.Text = "対策案コピー";
					btnCopy.Visible = true;
					btnCopyCtr.Visible = false;
					fpSpreadFmCtr.Visible = false;
					fpSpreadToCtr.Visible = false;
					label1.Text = "コピー元の対策案を選択してください。";
					this.MaximumSize = new System.Drawing.Size(914, 355);
					this.MinimumSize = new System.Drawing.Size(914, 355);
					break;
				case EfmCaseMode.CounterCopy:
					this.Text = "対策工コピー";
					btnCopy.Visible = false;
					btnCopyCtr.Visible = true;
					label1.Text = "コピー元を選択してください。";
					break;
			}

			// プロジェクト初期化
			Project = prj;

			// スプレッド初期化
			#region 案

			SpreadF = this.fpSpreadFrom;
			UiUtil.InitSpread(SpreadF);
			SheetF = SpreadF.ActiveSheet;
			SheetF.ColumnCount = C列数;
			// The case grids have a fixed 10 rows with no scroll bars; setCaseTable writes case i
			// into row i.
			SheetF.RowCount = 10;
			SpreadF.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
			SpreadF.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
			this.MakeHeaderCase(SheetF);

			SpreadT = this.fpSpreadTo;
			UiUtil.InitSpread(SpreadT);
			SheetT = SpreadT.ActiveSheet;
			SheetT.ColumnCount = C列数;
			SheetT.RowCount = 10;
			SpreadT.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
			SpreadT.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
			// The destination grid is sized to match the source grid.
			SpreadT.Width = SpreadF.Width;
			SpreadT.Height = SpreadF.Height;
			this.MakeHeaderCase(SheetT);

			#endregion
			#region 対策工

			SpreadFC = this.fpSpreadFmCtr;
			UiUtil.InitSpread(SpreadFC);
			SheetFC = SpreadFC.ActiveSheet;
			// No RowCount is set here, because setCounterTable sets it on every update from the
			// case that is selected at the time.
			SheetFC.ColumnCount = T列数;
			SpreadFC.VerticalScrollBarPolicy = ScrollBarPolicy.Always;
			SpreadFC.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
			this.MakeHeaderCounter(SheetFC);

			SpreadTC = this.fpSpreadToCtr;
			UiUtil.InitSpread(SpreadTC);
			SheetTC = SpreadTC.ActiveSheet;
			SheetTC.ColumnCount = T列数;
			SpreadTC.VerticalScrollBarPolicy = ScrollBarPolicy.Always;
			SpreadTC.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
			this.MakeHeaderCounter(SheetTC);

			#endregion

			// 初期化フラグON
			m_initFlg = true;
		}

		/// <summary>
		/// フォーム表示後の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FmCase_Shown(object sender, EventArgs e) {
			// Repositions the bottom panel for the final client size, then fills the grids for the
			// first time; m_initFlg is already true by now, so Resize does not return early.
			this.FmCase_Resize(sender, e);
			this.updateForm();
		}

		/// <summary>
		/// フォームリサイズ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FmCase_Resize(object sender, EventArgs e) {
			if(!m_initFlg){ return; }

			// 下段：閉じるボタンの位置
			this.panelBottom.Left = 0;
			// Pins the panel to the bottom edge at full width and right-aligns the close button
			// with a UiSpaceInterButton gap. For example, a client width of 898 and a button width
			// of 96 give Left = 802 minus that gap.
			this.panelBottom.Top = this.ClientSize.Height - this.panelBottom.Height;
			this.panelBottom.Width = this.ClientSize.Width;
			this.buttonClose.Left = this.panelBottom.Width - this.buttonClose.Width - AppConst.UiSpaceInterButton;
		}

		/// <summary>
		/// 閉じるボタンクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonClose_Click(object sender, EventArgs e) {
			this.Close();
		}

		/// <summary>
		/// コピーボタン（全体）クリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCopy_Click(object sender, EventArgs e) {
			// A whole-case copy needs both rows chosen and different. CopyCase takes the
			// destination index first and then the source.
			if(IndexFm < 0 || IndexTo < 0 || IndexFm == IndexTo) {
				return;
			}
			// コピー
			Project.Cases.CopyCase(IndexTo, IndexFm);
			this.updateForm();
		}

		/// <summary>
		/// コピーボタン（工のみ）クリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCopyCtr_Click(object sender, EventArgs e) {
			if(IndexFm < 0 || IndexTo < 0) {
				return;
			}
			// SelectedIndex is the 1-based counter chosen in the source grid; 0 means nothing is
			// chosen, because element 0 is never listed.
			int ctrIdx = Project.Cases[IndexFm].Counters.SelectedIndex; // 対策工のインデックス
			if(ctrIdx <= 0) {
				return;
			}
			// コピー先の対策工数が16以上の場合はコピー不可
			if(Project.Cases[IndexTo].Counters.Count >= 16) {
				return;
			}
			// コピー
			Project.Cases.CopyCounter(IndexTo, IndexFm, ctrIdx);
			this.updateForm();
		}

		/// <summary>
		/// スプレッド（から）フォーカス
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void fpSpreadFrom_Enter(object sender, EventArgs e) {
			// Entering or leaving the source case grid swaps its focus renderer and also refreshes
			// the whole display.
			SpreadF.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);

			this.updateForm();
		}

		/// <summary>
		/// スプレッド（から）フォーカス解除
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void fpSpreadFrom_Leave(object sender, EventArgs e) {
			SpreadF.FocusRenderer = new SpreadForcusCustom(EspForcus.None);

			this.updateForm();
		}

		/// <summary>
		/// スプレッド（へ）フォーカス
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void fpSpreadTo_Enter(object sender, EventArgs e) {
			SpreadT.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
		}

		/// <summary>
		/// スプレッド（へ）フォーカス解除
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void fpSpreadTo_Leave(object sender, EventArgs e) {
			SpreadT.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
		}

		/// <summary>
		/// スプレッド（から）EnterCell
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void fpSpreadFrom_EnterCell(object sender, EnterCellEventArgs e) {
			// e.Row equals the case index, because setCaseTable writes case i into row i.
			IndexFm = e.Row;
			this.updateForm();
		}

		/// <summary>
		/// スプレッド（へ）EnterCell
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void fpSpreadTo_EnterCell(object sender, EnterCellEventArgs e) {
			IndexTo = e.Row;
			this.updateForm();
		}

		/// <summary>
		/// スプレッド（から）フォーカス
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void fpSpreadFmCtr_Enter(object sender, EventArgs e) {
			SpreadFC.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
		}

		/// <summary>
		/// スプレッド（から）フォーカス解除
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void fpSpreadFmCtr_Leave(object sender, EventArgs e) {
			SpreadFC.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
		}

		/// <summary>
		/// スプレッド（へ）フォーカス
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void fpSpreadToCtr_Enter(object sender, EventArgs e) {
			SpreadTC.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
		}

		/// <summary>
		/// スプレッド（へ）フォーカス解除
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void fpSpreadToCtr_Leave(object sender, EventArgs e) {
			SpreadTC.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
		}

		/// <summary>
		/// スプレッド（から）EnterCell
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void fpSpreadFmCtr_EnterCell(object sender, EnterCellEventArgs e) {
			// The choice is saved on the source Case itself as row+1, so it is kept when the user
			// switches source rows and back. This grid only has rows while IndexFm is set, because
			// setCounterTable clears it otherwise.
			if(e.Row < 0) {
				return;
			}
			Project.Cases[IndexFm].Counters.SelectedIndex = e.Row + 1; // ユーザー表示は＋１から
			this.updateForm();
		}

		/// <summary>
		/// 表示を更新する
		/// </summary>
		private void updateForm() {
			// 案系
			this.setCaseTable(true); // コピー元
			this.setCaseTable(false); // コピー先

			// 対策工系
			this.setCounterTable(SheetFC, IndexFm >= 0? Project.Cases[IndexFm] : null, true); // コピー元
			this.setCounterTable(SheetTC, IndexTo >= 0? Project.Cases[IndexTo] : null, false); // コピー先

			// ボタンENABLE
			bool copyCaseble = IndexFm >= 0 && Project.Cases[IndexFm].IsValid;
			btnCopy.Enabled = IndexFm >= 0 && IndexTo >= 0 && IndexFm != IndexTo && copyCaseble;
			if(IndexFm >= 0 && IndexTo >= 0) {
				int ctrIdx = Project.Cases[IndexFm].Counters.SelectedIndex; // 対策工のインデックス
				Case csTo = Project.Cases[IndexTo];
				btnCopyCtr.Enabled = ctrIdx > 0 && csTo.Counters.Count < 16;
			}else {
				btnCopyCtr.Enabled = false;
			}
		}

		/// <summary>
		/// 案一覧の表示を更新
		/// </summary>
		private void setCaseTable(bool ft) {
			// ft true selects the source grid and IndexFm; false selects the destination grid and
			// IndexTo.
			CaseAry casesAry = Project.Cases;
			SheetView sheet = ft? SheetF : SheetT;
			int idx = ft? IndexFm : IndexTo;

			// 案毎にループ
			for(int i = 0; i < casesAry.Count; ++i) {
				// The selected row gets the selection colour; the No. cell below uses the
				// selectable colour when not selected, and the other cells use the decision
				// colour.
				sheet.Rows[i].BackColor = idx == i? AppConst.ColorCellBackSelect : AppConst.ColorCellBackDecision;

				// No.
				sheet.Cells[i, Cケース].Value = i + 1;
				sheet.Cells[i, Cケース].BackColor = idx == i? AppConst.ColorCellBackSelect : AppConst.ColorCellBackSelectable;

				// 案
				Case cs = casesAry[i];
				Cell c;
				if(cs.IsValid) {
					// The result text comes from Judge against Project.Stones. Impossible and
					// Unnecessary both show "---", and any other value leaves the cell as it was.
					switch(cs.Judge(Project.Stones)) {
						case EJudge.Impossible:
							c = sheet.Cells[i, C検討結果];
							c.Value = "---";
							c.ForeColor = System.Drawing.Color.Black;
							break;
						case EJudge.NoGood:
							c = sheet.Cells[i, C検討結果];
							c.Value = "未対策有";
							c.ForeColor = AppConst.ColorNG;
							break;
						case EJudge.Good:
							c = sheet.Cells[i, C検討結果];
							c.Value = "全石OK";
							c.ForeColor = AppConst.ColorOK;
							break;
						case EJudge.Unnecessary:
							c = sheet.Cells[i, C検討結果];
							c.Value = "---";
							c.ForeColor = System.Drawing.Color.Black;
							break;
						default:
							break;
					}
				} else {
					// For a case that is not valid, the result and price are cleared and the memo
					// is shown in gray.
					c = sheet.Cells[i, C検討結果];
					c.Value = null;
				}

				//金額
				c = sheet.Cells[i, C概算金額];
				c.Value = cs.IsValid? cs.Price() : null;

				// メモ
				c = sheet.Cells[i, Cメモ];
				c.Value = cs.Memo;
				c.ForeColor = cs.IsValid? System.Drawing.Color.Black : System.Drawing.Color.Gray;
			}
		}

		/// <summary>
		/// 対策工一覧の表示を更新
		/// </summary>
		private void setCounterTable(SheetView sheet, Case cs, bool flgFm) {
			// 案が無い場合はクリア
			if(cs == null) {
				// With no case chosen, the grid is emptied rather than showing stale rows.
				sheet.RowCount = 0;
				return;
			}

			// 対策工数 - 先頭要素（工種なし）
			sheet.RowCount = cs.Counters.Count - 1;

			// 対策工毎にループ
			for(int i = 0; i < sheet.Rows.Count; ++i) {
				this.setCounterRow(sheet, cs, i + 1, flgFm);
			}
		}

		/// <summary>
		/// 対策工一覧：行要素の表示を更新
		/// </summary>
		/// <param name="sheet"></param>
		/// <param name="cs"></param>
		/// <param name="ctrIdx"></param>
		/// <param name="flgFm"></param>
		private void setCounterRow(SheetView sheet, Case cs, int ctrIdx, bool flgFm) {
			// ctrIdx is the 1-based counter index and row is its 0-based grid row. If
			// SelectedIndex is 2 in the source grid, row 1 is highlighted.
			int row = ctrIdx - 1;
			int slctIdx = cs.Counters.SelectedIndex;
			bool isSlct = flgFm && slctIdx >= 1 && ctrIdx == slctIdx;
			Cell c;

			// No.
			c = sheet.Cells[row, TNo];
			c.Value = ctrIdx;
			c.BackColor = isSlct? AppConst.ColorCellBackSelect : AppConst.ColorCellBackSelectable;

			// 工種
			Counter ctr = cs.Counters[ctrIdx];
			c = sheet.Cells[row, T工種];
			c.Value = ctr.GetTypeName();
			c.BackColor = isSlct? AppConst.ColorCellBackSelect : AppConst.ColorCellBackDecision;

			// コメント
			c = sheet.Cells[row, T場所];
			c.Value = ctr.Comment;
			c.BackColor = isSlct? AppConst.ColorCellBackSelect : AppConst.ColorCellBackDecision;
		}

		/// <summary>
		/// スプレッド初期化：案ヘッダー作成
		/// </summary>
		/// <param name="sheet"></param>
		private void MakeHeaderCase(SheetView sheet) {
			// The four column widths (35, 200, 80 and 90) add up to 405 inside the 407-wide grid.
			// The No. column accepts 0 to 999 and the price column accepts 0 to 99999999 with
			// separators.
			int row = 0; // fpSpread 固有：行数は０起算
			int col = 0;

			// 案
			col = Cケース;
			sheet.ColumnHeader.Columns[col].Width = 35;
			sheet.ColumnHeader.Cells[row, col].Value = "案";
			sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.NumberCellType() { MinimumValue = 0, MaximumValue = 999, DecimalPlaces = 0, };
			sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.Center;

			// 案名
			col = Cメモ;
			sheet.ColumnHeader.Columns[col].Width = 200;
			sheet.ColumnHeader.Cells[row, col].Value = AppConst.CaseString + "名";
			sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.TextCellType();

			// 検討結果
			col = C検討結果;
			sheet.ColumnHeader.Columns[col].Width = 80;
			sheet.ColumnHeader.Cells[row, col].Value = "検討結果";
			sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
			sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.Center;

			// 概算金額
			col = C概算金額;
			sheet.ColumnHeader.Columns[col].Width = 90;
			sheet.ColumnHeader.Cells[row, col].Value = "概算金額";
			sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.NumberCellType() { MinimumValue = 0, MaximumValue = 99999999, DecimalPlaces = 0, ShowSeparator = true };

			// 列制御
			UiUtil.SetCellStat(sheet.Columns[Cケース], EcellStat.LockFocus);
			UiUtil.SetCellStat(sheet.Columns[Cメモ], EcellStat.LockFocus);
			UiUtil.SetCellStat(sheet.Columns[C検討結果], EcellStat.LockFocus);
			UiUtil.SetCellStat(sheet.Columns[C概算金額], EcellStat.LockFocus);
		}

		/// <summary>
		/// スプレッド初期化：対策工ヘッダー作成
		/// </summary>
		/// <param name="sheet"></param>
		private void MakeHeaderCounter(SheetView sheet) {
			// The counter columns (35, 200 and 148 wide) add up to 383, which is narrower than the
			// case grids, which have no scroll bars, while the counter grids always show a
			// vertical scroll bar.
			int row = 0; // fpSpread 固有：行数は０起算
			int col = 0;

			// 連番
			col = TNo;
			sheet.ColumnHeader.Columns[col].Width = 35;
			sheet.ColumnHeader.Cells[row, col].Value = "No.";
			sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.NumberCellType() { MinimumValue = 0, MaximumValue = 999, DecimalPlaces = 0, };
			sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.Center;

			// 工種
			col = T工種;
			sheet.ColumnHeader.Columns[col].Width = 200;
			sheet.ColumnHeader.Cells[row, col].Value = AppConst.CaseString + "工種";
			sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.TextCellType();

			// 場所・工区など
			col = T場所;
			sheet.ColumnHeader.Columns[col].Width = 148;
			sheet.ColumnHeader.Cells[row, col].Value = "場所・工区など";
			sheet.Columns[col].CellType = new FarPoint.Win.Spread.CellType.TextCellType();

			// 列制御
			UiUtil.SetCellStat(sheet.Columns[TNo], EcellStat.LockFocus);
			UiUtil.SetCellStat(sheet.Columns[T工種], EcellStat.LockFocus);
			UiUtil.SetCellStat(sheet.Columns[T場所], EcellStat.LockFocus);
		}

	}
}
