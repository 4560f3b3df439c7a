/*
 * Runs the type-selection page for the active rope-laying countermeasure model. The page has three
 * spreads: six net types to pick from, the friction, mesh and rock-bond parameters, and a
 * per-stone table judging every type. Edits flow from UI events through UiToData (GetP) into
 * m_model. DataToUi then rewrites all three sheets through SetS, SetP and SetR. SetR rebuilds the
 * six calculators from the current parameters before SetRRow fills each stone row, so the
 * judgments always reflect the latest input. A 300 ms timer blinks the warning button while the
 * project reports mixed net methods, and SettedStone keeps the calculation-detail button and the
 * row highlight in step with the selected stone.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using ElroRex;
using ElroRex.DalviVex;
using ElroRex.DalviVex.Plus;
using ElroRex.DalviVex.Rnet;
using CalroNix.Forms;
using Symerix.App;
using Symerix.Html;
using BraleLio;
using System;
using System.Runtime.Versioning;
using System.Drawing;
using System.Windows.Forms;
namespace CalroNix.Pages
{
	/// <summary>
	/// 受け止め式および伏式選定フォーム
	/// </summary>
	//伏工の強度計算選択画面
	[SupportedOSPlatform("windows")]
	public partial class PgFusetskSelect : WeifenLuo.WinFormsUI.Docking.DockContent, IPage
	{
		#region 定数宣言
		/// <summary>
		/// Column indexes of the type-selection sheet; SC列数 sets its ColumnCount and the length of
		/// m_btnS.
		/// </summary>
		private const int SC工法 = 0;
		private const int SC型式 = 1;
		private const int SCロープ = 2;
		private const int SC間隔 = 3;
		private const int SC選択 = 4;
		private const int SC操作 = 5;
		private const int SC列数 = 6;

		/// <summary>
		/// Row indexes of the selection sheet. The click handler and SetS compare row numbers
		/// directly with (int)EFusetskType, so the row order written in MakeSpecHeader (RPN-12,
		/// RPN-14, PSA-12, PSA-14, PSB-12, PSB-14) must follow the enum's integer values.
		/// </summary>
		private const int SRロ12 = 0;
		private const int SRロ14 = 1;
		private const int SRプA12 = 2;
		private const int SRプA14 = 3;
		private const int SRプB12 = 4;
		private const int SRプB14 = 5;
		private const int SR行数 = 6;

		/// <summary>
		/// Column indexes of the parameter sheet; PC値 holds the editable values that GetP reads and
		/// SetP writes.
		/// </summary>
		private const int PC項目1 = 0;
		private const int PC項目2 = 1;
		private const int PC記号 = 2;
		private const int PC単位 = 3;
		private const int PC値 = 4;
		private const int PC操作 = 5;
		private const int PC列数 = 6;

		/// <summary>
		/// Row indexes of the parameter sheet; PR行数 sizes both its RowCount and m_btnP.
		/// </summary>
		private const int PR摩擦係数 = 0;
		private const int PR金網使用 = 1;
		private const int PR岩部極限 = 2;
		private const int PR岩部異形 = 3;
		private const int PR行数 = 4;

		/// <summary>
		/// Column indexes of the stone sheet. Columns 9 to 14 are the judgment columns in
		/// TYPE_ORDER order, so column RCプA12 + i shows TYPE_ORDER[i]. RC安定度色 only carries a
		/// background colour.
		/// </summary>
		private const int RC行 = 0;
		private const int RC岩塊ID = 1;
		private const int RC岩塊番号 = 2;
		private const int RC形態 = 3;
		private const int RC安定度 = 4;
		private const int RC安定度色 = 5;
		private const int RC標高 = 6;
		private const int RC重量 = 7;
		private const int RC底面角度 = 8;
		private const int RCプA12 = 9;
		private const int RCロ12 = 10;
		private const int RCプA14 = 11;
		private const int RCロ14 = 12;
		private const int RCプB12 = 13;
		private const int RCプB14 = 14;
		private const int RC列数 = 15;
		#endregion

		#region メンバ変数宣言
		/// <summary>
		/// Becomes true only as the constructor's last step; the Resize handler returns while it is
		/// false, so it never touches SpreadR before that property is assigned.
		/// </summary>
		private bool m_initFlg; //初期化完了フラグ

		/// <summary>
		/// Button cell types for the selection sheet, indexed by row; MakeSpecHeader gives help
		/// icons only to rows 0 and 2.
		/// </summary>
		private ButtonCellType[] m_btnS;
		/// <summary>
		/// Button cell types for the parameter sheet, one per parameter row, given their icons in
		/// MakePramHeader.
		/// </summary>
		private ButtonCellType[] m_btnP;
		/// <summary>
		/// True only while DataToUi is writing to the sheets; fpSpreadParam_Change returns early
		/// while it is set, so a change raised in that window does not start another
		/// UiToData/DataToUi round.
		/// </summary>
		private bool m_flgUpdate; //DataToUi無限ループチェック用

		/// <summary>
		/// One calculator per net type, rebuilt by SetR on every DataToUi from the model's FlgMesh,
		/// μ, τ and τa, then read by SetRRow for each stone row.
		/// </summary>
		CalcRnet m_CalcR12; //計算クラスを備える
		CalcRnet m_CalcR14;
		CalcPlus m_CalcPA12;
		CalcPlus m_CalcPA14;
		CalcPlus m_CalcPB12;
		CalcPlus m_CalcPB14;

		/// <summary>
		/// Refreshed from Project.CheckWarningFusetsk at the start of each DataToUi and read by
		/// timerWarning_Tick to decide whether the warning button blinks.
		/// </summary>
		bool m_flgWarningFusetsk;
		/// <summary>
		/// Tick counter; its value modulo 2 and 4 drives the blink phase.
		/// </summary>
		private int m_timercount;

		//岩塊シートの型式列の並び順
		private static EFusetskType[] TYPE_ORDER = new EFusetskType[]
		{
			EFusetskType.PlusA12,
			EFusetskType.Rnet12,
			EFusetskType.PlusA14,
			EFusetskType.Rnet14,
			EFusetskType.PlusB12,
			EFusetskType.PlusB14
		};
		#endregion

		#region プロパティ宣言
		public Project Project { get; set; }
		public FmMain MainForm { get; set; }
		/// <summary>
		/// Null when the project had no active counter at construction; most data methods return
		/// early in that case.
		/// </summary>
		private ModelFusetsk m_model { get; set; }
		/// <summary>
		/// SpreadS/SpreadP/SpreadR alias the designer controls and SheetS/SheetP/SheetR their
		/// active sheets, all assigned in the constructor.
		/// </summary>
		public FpSpread SpreadS { get; set; }
		private SheetView SheetS { get; set; }
		public FpSpread SpreadP { get; set; }
		private SheetView SheetP { get; set; }
		public FpSpread SpreadR { get; set; }
		private SheetView SheetR { get; set; }

		#endregion

		#region コンストラクタ
		//フォームコンストラクタ（各コントロール初期化）
		public PgFusetskSelect(Project prj, FmMain frm)
		{
			// Must come first, because the designer creates the fpSpread controls that the rest of
			// the constructor aliases and configures.
			this.InitializeComponent();

			//パブリックプロパティのインスタンス化
			this.Project = prj;
			this.MainForm = frm;

			// The model is cast from the active counter only when one exists; otherwise m_model
			// stays null.
			if (this.Project.ActiveCounter != null)
			{
				this.m_model = (ModelFusetsk)this.Project.ActiveCounter; //＞キャスト
			}

			//スプレッドシート作成---------------------------------
			//ブレッドシートを再作成した場合このボタンインスタンスは不要
			this.m_btnS = new ButtonCellType[SC列数];
			// One button cell type per column slot; only some of them get icons in MakeSpecHeader.
			for (int sr = 0; sr < SC列数; sr++)
			{
				this.m_btnS[sr] = new ButtonCellType();
			}
			//スプレッドシートを伏工選択
			//プロパティ紐づけ
			this.SpreadS = this.fpSpreadSelect;
			// Shared spread setup runs before this constructor reads ActiveSheet and sets the
			// counts and sizes below.
			UiUtil.InitSpread(this.SpreadS);
			this.SheetS = this.SpreadS.ActiveSheet;
			//最初に初期状態作成
			this.SheetS.ColumnCount = SC列数;
			this.SheetS.RowCount = SR行数;
			// No scroll bars; the width and height repeat the designer size of 405×148 so all six
			// rows fit.
			this.SpreadS.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
			this.SpreadS.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
			this.SpreadS.Width = 405;
			this.SpreadS.Height = 148;
			this.SpreadS.AutoClipboard = true; //コピペ機能
			this.SheetS.SelectionPolicy = SelectionPolicy.Range;
			//ヘッダ部作成
			this.MakeSpecHeader(this.SheetS);

			//スプレッドシートを設定パラメータ
			//ボタンインスタンス化
			this.m_btnP = new ButtonCellType[PR行数];
			for (int pr = 0; pr < PR行数; pr++)
			{
				this.m_btnP[pr] = new ButtonCellType();
			}
			//スプレッドシート作成
			//プロパティ紐づけ
			this.SpreadP = this.fpSpreadParam;
			UiUtil.InitSpread(this.SpreadP);
			this.SheetP = this.SpreadP.ActiveSheet;
			//最初に初期状態作成
			this.SheetP.ColumnCount = PC列数;
			// Four parameter rows, matching the PR constants that GetP and SetP address.
			this.SheetP.RowCount = PR行数;
			this.SpreadP.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
			this.SpreadP.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
			this.SpreadP.Width = 462;
			this.SpreadP.Height = 106;
			this.SpreadP.AutoClipboard = true; //コピペ機能
			this.SheetP.SelectionPolicy = SelectionPolicy.Range;
			//ヘッダ部作成
			this.MakePramHeader(this.SheetP);

			//スプレッド表示
			this.SpreadR = this.fpSpreadRock;
			UiUtil.InitSpread(this.SpreadR);
			this.SheetR = this.SpreadR.ActiveSheet;
			this.SheetR.ColumnCount = RC列数;
			// The stone sheet starts empty; its row count is set from the stone IDs below, and
			// SetRRow fills the cells on the first DataToUi.
			this.SheetR.RowCount = 0;
			this.SpreadR.VerticalScrollBarPolicy = ScrollBarPolicy.Always;
			this.SpreadR.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
			this.SpreadR.Width = 873;
			this.SpreadR.AutoClipboard = true;
			this.SheetR.SelectionPolicy = SelectionPolicy.Range;
			//ヘッダ部の作成
			this.MakeRockHeader(this.SheetR);

			//落石位置No表示
			if (this.Project.ActiveCounter != null)
			{
				// One row per stone ID of the active counter; the active cell goes to column 1,
				// which is RC岩塊ID.
				this.SheetR.Rows.Count = this.Project.ActiveCounter.StoneIds.Length;
				this.SheetR.SetActiveCell(0, 1); //今回はIDにあたる
			}
			this.m_initFlg = true;
		}//フォームコンストラクタ-----
		#endregion

		#region イベント処理
		//フォーム表示準備完了時に表示処理を行う
		private void PgFusetskSelect_Shown(object sender, EventArgs e)
		{
			// Once the form is visible, refreshes the calculation-detail button and row highlight
			// for the currently selected stone.
			this.SettedStone();
		}

		//フォームのリサイズ
		private void PgFusetskSelect_Resize(object sender, EventArgs e)
		{
			if (!this.m_initFlg)
			{
				return;
			}

			// Stretches the stone sheet down to the bottom margin; with ClientSize.Height 453 and
			// Top 224, the height becomes 229 minus AppConst.UiSpaceBottom.
			this.SpreadR.Height = this.ClientSize.Height - this.SpreadR.Top - AppConst.UiSpaceBottom;
		}

		private void buttonWord_Click(object sender, EventArgs e)
		{
			// Nothing to report when the model has no stones.
			if (this.m_model.StoneIds.Length <= 0)
			{
				return;
			}

			// Bail out when no stone is selected yet, as judged by Symerix.VmI.IsNull.
			if (Symerix.VmI.IsNull(this.m_model.UiSelectedStoneId))
			{
				return;
			}

			int id = this.m_model.UiSelectedStoneId;
			if (Symerix.VmI.IsNull(id))
			{
				return;
			}

			try
			{
				// The target must be set here because SetRRow calls SetTargetStone for every row,
				// leaving the target at the last row's stone.
				this.m_model.SetTargetStone(id); //この時決まるので既存を無視してよい
												 //計算書作成
				string path = this.MainForm.TempDir.NotLockedFilePath("計算詳細", "docx");
				// The using block disposes the document before UiUtil.Show opens the file, so the
				// content is finished when it is shown.
				using (Docx doc = new Docx(path, WordBase.ElroRexSectionProp().Build()))
				{
					WordFusetsk wt = new WordFusetsk(doc, this.m_model);
					wt.計算詳細();
				}
				UiUtil.Show(path);
			}
			catch (Exception ex)
			{
				// Any failure while building or opening the document is shown as a warning dialog
				// instead of propagating.
				MessageBox.Show(ex.Message, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void btnHelpFuse_Click(object sender, EventArgs e)
		{
			this.Helpロープ伏工();
		}

		private void btnPsaSetting_Click(object sender, EventArgs e)
		{
			this.HelpPSA型設定();
		}

		private void btnWarning_Click(object sender, EventArgs e)
		{
			// The button is only enabled by the timer while m_flgWarningFusetsk is set, so this
			// message appears only in the mixed-method state.
			MessageBox.Show("1つの対策案の中で、ロープネットとプラスネットが混在します。\n対策案内ではロープ伏工の工法を統一してください。", "確認");
		}

		private void timerWarning_Tick(object sender, EventArgs e)
		{
			// Acts on even counts only, so every 600 ms at the 300 ms interval. While warned,
			// counts 0, 2, 4, 6 give neutral, pink, neutral, pink, which is a 1.2 s blink. Without
			// a warning the button is reset to neutral and disabled.
			if (this.m_timercount % 2 == 0)
			{
				if (this.m_flgWarningFusetsk)
				{
					if (this.m_timercount % 4 == 0)
					{
						this.btnWarning.BackColor = Color.FromArgb(250, 250, 250);
					}
					else
					{
						this.btnWarning.BackColor = Color.FromArgb(250, 230, 230);
					}
					this.btnWarning.Enabled = true;
				}
				else
				{
					this.btnWarning.BackColor = Color.FromArgb(250, 250, 250);
					this.btnWarning.Enabled = false;
				}
			}
			// Incremented on every tick, so odd ticks only advance the phase.
			this.m_timercount++;
		}

		//以下スプレッドシートのフォーカスをカレントとそれ以外で色を分る
		private void fpSpreadSelect_Enter(object sender, EventArgs e)
		{
			// Each spread shows a Simple focus frame while it has focus and None after leaving, so
			// only the focused sheet is marked.
			this.SpreadS.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
		}

		private void fpSpreadSelect_Leave(object sender, EventArgs e)
		{
			this.SpreadS.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
		}

		private void fpSpreadParam_Enter(object sender, EventArgs e)
		{
			this.SpreadP.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
		}

		private void fpSpreadParam_Leave(object sender, EventArgs e)
		{
			this.SpreadP.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
		}

		private void fpSpreadRock_Enter(object sender, EventArgs e)
		{
			this.SpreadR.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
		}

		private void fpSpreadRock_Leave(object sender, EventArgs e)
		{
			this.SpreadR.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
		}
		//以上スプレッドシートのフォーカス管理

		//以下UI情報にて全ての処理を行う
		//工法選択スプレッドシートのボタン操作
		private void fpSpreadSelect_ButtonClicked(object sender, EditorNotifyEventArgs e)
		{
			// Ignores clicks outside the six type rows.
			if (e.Row < 0 || e.Row >= SR行数)
			{
				return;
			}

			int row = e.Row;

			switch (e.Column)
			{
				//選択列の場合
				case SC選択:
					// The row number picks the net type; after the switch, DataToUi redraws the
					// checkboxes and the stone-sheet highlight.
					switch (row)
					{
						case (int)EFusetskType.Rnet12:
							this.m_model.EnumFuseType = EFusetskType.Rnet12;
							break;

						case (int)EFusetskType.Rnet14:
							this.m_model.EnumFuseType = EFusetskType.Rnet14;
							break;

						case (int)EFusetskType.PlusA12:
							this.m_model.EnumFuseType = EFusetskType.PlusA12;
							break;

						case (int)EFusetskType.PlusA14:
							this.m_model.EnumFuseType = EFusetskType.PlusA14;
							break;

						case (int)EFusetskType.PlusB12:
							this.m_model.EnumFuseType = EFusetskType.PlusB12;
							break;

						case (int)EFusetskType.PlusB14:
							this.m_model.EnumFuseType = EFusetskType.PlusB14;
							break;
					}

					// Refreshes all sheets so that only the newly chosen row stays checked.
					this.DataToUi();
					break;

				case SC操作:
					// The help buttons sit on merged cells. Rows 0–1 belong to rope net and rows
					// 2–5 to plus net, and each group opens its own help page.
					switch (row)
					{
						case (int)EFusetskType.Rnet12:
						case (int)EFusetskType.Rnet14:
							this.Helpロープネット();
							break;

						case (int)EFusetskType.PlusA12:
						case (int)EFusetskType.PlusA14:
						case (int)EFusetskType.PlusB12:
						case (int)EFusetskType.PlusB14:
							this.Helpプラスネット();
							break;
					}
					break;
			}
		}

		//追加のチェックボックスの状態が変わる
		private void fpSpreadParam_ButtonClicked(object sender, EditorNotifyEventArgs e)
		{
			// Only the operation column carries buttons; row 3 has no icon, so it has no case.
			if (e.Column == PC操作)
			{
				int row = e.Row;
				switch (row)
				{
					case PR摩擦係数:
						this.Help岩塊地山摩擦係数();
						break;

					case PR金網使用:
						this.Help金網();
						break;

					case PR岩部極限:
						// Opens the τ picker in selection mode; τ is written and the sheets
						// refreshed only when the dialog returns OK, and the form is disposed
						// either way.
						using (FmTaupa fm = new FmTaupa())
						{
							fm.Project = this.Project;
							fm.Mode = EfmMode.選択;
							if (fm.ShowDialog() == DialogResult.OK)
							{
								this.m_model.τ = fm.SelectedTaupa;
								this.DataToUi();
								this.SpreadP.Refresh();
							}
						}
						break;
				}
			}
			else if (e.Column == PC値 && e.Row == PR金網使用) //ボタンではないが押したとき処理
			{
				// A click on the mesh checkbox is handled here, so the new flag reaches the model
				// and the judgments are recomputed at once.
				this.UiToData();
				this.DataToUi();
			}
		}

		//SpreadPのセル値変更時処理
		private void fpSpreadParam_Change(object sender, ChangeEventArgs e)
		{
			// Skipped while DataToUi is writing, otherwise commits the edit to the model and
			// redraws.
			if (this.m_flgUpdate)
			{
				return;
			}
			// Each edit reads all four parameters back and then recomputes the whole page.
			this.UiToData();
			this.DataToUi();
		}
		//SpresdPのDeleteKeyが押されたら
		private void fpSpreadParam_KeyDown(object sender, KeyEventArgs e)
		{
			//デリート削除の場合だけ処理する
			if (!UiUtil.DeleteKeyDown(sender, e))
			{
				// Other keys are ignored; only when UiUtil.DeleteKeyDown reports true is the
				// cleared value committed and redrawn.
				return;
			}

			this.UiToData();
			this.DataToUi();
		}

		private void fpSpreadRock_CellClick(object sender, CellClickEventArgs e)
		{
			// Only header clicks on the judgment columns in header rows 1 or 2 change the type.
			// Row 0 is the caption that spans all six columns.
			if (this.m_model == null)
				return;

			//ヘッダーのみを対象として処理を行う
			if (e.ColumnHeader == false)
				return;

			//RNET-PSA-PSBの列職別処理
			if (e.Column < RCプA12 || e.Column > RCプB14)
				return;

			//大項目ならスルー
			if (e.Row != 2 && e.Row != 1)
				return;

			//型式順から列番号でEnumを特定
			int ord = e.Column - RCプA12;
			// The column offset indexes TYPE_ORDER; for example, column 12 gives ord 3, which is
			// Rnet14.
			EFusetskType typ = TYPE_ORDER[ord];

			// Clicking the header of the type already chosen does no redraw.
			if (this.m_model.EnumFuseType == typ)
				return;  //変更なしは処理を抜ける

			this.m_model.EnumFuseType = typ;

			//データの再描画
			this.DataToUi();
		}

		private void fpSpreadRock_EnterCell(object sender, EnterCellEventArgs e)
		{
			if (this.Project == null)
			{
				return;
			}

			// Reads the stone ID from the row's ID cell instead of using the row index, then
			// stores it as the active counter's selection.
			int id = (int)this.SheetR.Cells[e.Row, RC岩塊ID].Value;
			Counter model = this.Project.ActiveCounter;
			if (model != null)
			{
				model.UiSelectedStoneId = id;
				// Updates the detail button text and the row-number highlight for the new
				// selection.
				this.SettedStone();
			}
		}
		#endregion	

		#region UI<=>データ
		//データをUIスプレッドに落とし込む---------------
		public void DataToUi()
		{
			// Raised first so that Change events during the writes below are ignored. The warning
			// flag is refreshed before the sheets so the timer blinks on current data.
			this.m_flgUpdate = true;
			// Evaluated at the project level, outside this page's model.
			this.m_flgWarningFusetsk = this.Project.CheckWarningFusetsk(); //ここで一度書くとよい

			//工法ごとの有無
			this.SetS(this.SheetS);

			//パラムを設定
			this.SetP(this.SheetP);

			//落石情報
			this.SetR(this.SheetR);

			//ヘルプめっせーじをヘルプONのとき表示する
			this.labelHelp.Visible = this.MainForm.Setting.FlgGuideString;
			// Both guide labels follow the main form's guide-text setting on every redraw.
			this.labelHelp2.Visible = this.MainForm.Setting.FlgGuideString;

			// Cleared only after all three sheets are written.
			this.m_flgUpdate = false;

		}//データをUIスプレッドに落とし込む
		#endregion

		//スプレッドシートからモデルにデータを(型通り)格納する
		//AppUIとModelの対象スプレッドが異なってもメソッドで対応する
		#region スプレッドユーザークラス=>UI
		//移項
		public void UiToData()
		{
			//スプレッドからデータソースへの格納
			this.GetP(this.SheetP);
		}

		private void GetP(SheetView sheet)
		{
			// With no model there is nothing to store into.
			if (this.m_model == null)
			{
				return;
			}

			Cell cell = sheet.Cells[PR摩擦係数, PC値];
			// The PmFusetsk parameter descriptors convert between spread cell values and model
			// values in both GetP and SetP.
			this.m_model.μ = PmFusetsk.μ.FromSpread(cell.Value);

			cell = sheet.Cells[PR金網使用, PC値];
			// An empty checkbox cell counts as unchecked.
			if (cell.Value == null)
			{
				this.m_model.FlgMesh = false;
			}
			else
			{
				this.m_model.FlgMesh = (bool)cell.Value;
			}

			cell = sheet.Cells[PR岩部極限, PC値];
			// τ and τa read from rows 2 and 3 of the value column, which MakePramHeader set up
			// with PmPlus ranges.
			this.m_model.τ = PmFusetsk.τ.FromSpread(cell.Value);

			cell = sheet.Cells[PR岩部異形, PC値];
			this.m_model.τa = PmFusetsk.τa.FromSpread(cell.Value);
		}
		#endregion
		#region UI => スプレッドユーザークラス

		//データソースをスプレッドに格納する型名会わせ任意のスプレッド
		//追加パラム情報を表に格納する

		private void SetP(SheetView sheet) //移項
		{
			// Writes the model values back into the value column, the reverse of GetP.
			if (this.m_model == null)
				return;

			//ほんとはスプレッド一つひとつに仕様を持たせる
			//まずはセルに紐づけられたプロパティから取得
			sheet.Cells[PR摩擦係数, PC値].Value = PmFusetsk.μ.ToSpread(this.m_model.μ);
			// The bool goes straight into the checkbox cell.
			sheet.Cells[PR金網使用, PC値].Value = this.m_model.FlgMesh;
			sheet.Cells[PR岩部極限, PC値].Value = PmFusetsk.τ.ToSpread(this.m_model.τ);
			sheet.Cells[PR岩部異形, PC値].Value = PmFusetsk.τa.ToSpread(this.m_model.τa);
		}

		private void SetS(SheetView sheet) //移項
		{
			if (this.m_model == null)
				return;

			//伏工種類
			for (int r = 0; r <= SR行数 - 1; r++)
			{
				// Exactly one row is checked: the one whose row number equals the integer value of
				// EnumFuseType, which is the same mapping the click handler uses.
				sheet.Cells[r, SC選択].Value = 
					(int)(this.m_model.EnumFuseType) == r;
			}
		}   
		#endregion

		#region UI <=>スプレッドシートデータ
		//データソースをスプレッドに格納する型名会わせ任意のスプレッド
		//UI内容を表示しモデルをクリア
		

		//rockシートの格納
		private void SetR(SheetView sheet)
		{
			// Without a model the stone sheet keeps whatever it last showed.
			if (this.m_model == null)
				return;

			//共通複数部品準備
			this.m_CalcR12 = new CalcRnet(ERnetType.B12G, this.m_model.FlgMesh, this.m_model.μ, this.m_model.τ, this.m_model.τa);
			this.m_CalcR14 = new CalcRnet(ERnetType.B14G, this.m_model.FlgMesh, this.m_model.μ, this.m_model.τ, this.m_model.τa);
			this.m_CalcPA12 = new CalcPlus(EPlusType.A12G, this.m_model.FlgMesh, this.m_model.μ, this.m_model.τ, this.m_model.τa);
			this.m_CalcPA14 = new CalcPlus(EPlusType.A14G, this.m_model.FlgMesh, this.m_model.μ, this.m_model.τ, this.m_model.τa);
			this.m_CalcPB12 = new CalcPlus(EPlusType.B12G, this.m_model.FlgMesh, this.m_model.μ, this.m_model.τ, this.m_model.τa);
			this.m_CalcPB14 = new CalcPlus(EPlusType.B14G, this.m_model.FlgMesh, this.m_model.μ, this.m_model.τ, this.m_model.τa);

			//ザックリ考えて全信表示する
			for (int r = 0; r < sheet.Rows.Count; r++)
			{
				// Every row is recomputed, because any parameter change can alter every judgment.
				this.SetRRow(sheet, r);
			}

			// Header rows 1 and 2 of the selected type's column get the selection colour and the
			// others the header colour; for example, PlusB12 is TYPE_ORDER[4] and lights column
			// 13.
			for (int i = 0; i < TYPE_ORDER.Length; i++)
			{
				EFusetskType t = TYPE_ORDER[i];
				int col = RCプA12 + i;

				Cell cell = sheet.ColumnHeader.Cells[2, col];
				Color x = this.m_model.EnumFuseType == t
					? AppConst.ColorCellBackSelect
					: AppConst.ColorCellBackHeader;
				cell.BackColor = x;
				sheet.ColumnHeader.Cells[1, col].BackColor = x;
			} 
		}

		private void SetRRow(SheetView sheet, int rowNo)
		{
			//スプレッドに格納された番号を参照する
			Cell cell = sheet.Cells[rowNo, RC岩塊ID]; //IDで。
			int id;
			//行セットアップ
			bool flgSetup = false;
			// An empty ID cell means the row has never been filled. Its ID then comes from
			// StoneIds at the same index and is locked in the cell, and later passes read the ID
			// back from the cell.
			if (cell.Value == null)
			{
				id = this.m_model.StoneIds[rowNo]; //＝＞ModelFuse内で使用しているので.ModelRock=>ModelFuseの段階で落石IDを格納
				cell.Value = id;
				UiUtil.SetCellStat(cell, EcellStat.Lock);
				flgSetup = true;
			}
			else
			{
				id = (int)cell.Value;
			}
			// The stone is looked up by ID in the project's stone list; SetTargetStone below then
			// makes it the model's target for this row.
			Stone stone = this.Project.Stones.GetById(id);

			//特定した落石情報を保存
			this.m_model.SetTargetStone(id);

			//表示行をFocus可能にセットする
			sheet.Rows[rowNo].CanFocus = true;

			//初期のとき限定の項目;
			if (flgSetup)
			{
				//No
				cell = sheet.Cells[rowNo, RC行];
				// The visible row number is 1-based, so row 0 shows 1. It and its highlight are
				// written only on the first fill; SettedStone repaints the highlight later.
				cell.Value = rowNo + 1;
				cell.BackColor = (id == this.m_model.UiSelectedStoneId)
					? AppConst.ColorCellBackSelect
					: AppConst.ColorCellBackSelectable;
				cell.Locked = true;
			}

			//岩塊番号
			cell = sheet.Cells[rowNo, RC岩塊番号];
			cell.BackColor = AppConst.ColorCellBackDecision;
			cell.Value = stone.StoneNo;

			//形態
			cell = sheet.Cells[rowNo, RC形態];
			cell.BackColor = AppConst.ColorCellBackDecision;
			cell.Value = stone.PostureStr;

			//安定度
			cell = sheet.Cells[rowNo, RC安定度];
			cell.BackColor = AppConst.ColorCellBackDecision;
			// A stability of 0 is shown as an empty cell, and the stability value also indexes the
			// colour table for the swatch column.
			cell.Value = (stone.Stability == 0) ? null : (object)stone.Stability;	//0はnullが
			cell = sheet.Cells[rowNo, RC安定度色];
			cell.BackColor = AppConst.ColorCellBackStabilitys[stone.Stability];

			//標高
			cell = sheet.Cells[rowNo, RC標高];
			cell.BackColor = AppConst.ColorCellBackDecision;
			cell.Value = PmStone.Elevation.ToSpread(stone.Elevation);

			//重量
			cell = sheet.Cells[rowNo, RC重量];
			cell.BackColor = AppConst.ColorCellBackDecision;
			cell.Value = PmStone.Weight.ToSpread(stone.Weight);

			//傾斜
			cell = sheet.Cells[rowNo, RC底面角度];
			cell.BackColor = AppConst.ColorCellBackDecision;
			cell.Value = PmStone.BottomSlope.ToSpread(stone.BottomSlope);

			//ロープ⁇
			cell = sheet.Cells[rowNo, RCロ12];
			// In each judgment cell, UiUtil.SetCellJudge writes the result for this stone. The
			// final assignment then decides the background whatever SetCellJudge did: the
			// selection colour on the chosen type's column, the decision colour elsewhere.
			cell.BackColor = AppConst.ColorCellBackDecision;
			UiUtil.SetCellJudge(cell, this.m_CalcR12.Judge(stone));
			cell.BackColor = (this.m_model.EnumFuseType == EFusetskType.Rnet12) //条件
				? AppConst.ColorCellBackSelect //true
				: AppConst.ColorCellBackDecision; //false 
			cell = sheet.Cells[rowNo, RCロ14];
			cell.BackColor = AppConst.ColorCellBackDecision;
			UiUtil.SetCellJudge(cell, this.m_CalcR14.Judge(stone));
			cell.BackColor = (this.m_model.EnumFuseType == EFusetskType.Rnet14)
				? AppConst.ColorCellBackSelect
				: AppConst.ColorCellBackDecision;

			//PLUS
			cell = sheet.Cells[rowNo, RCプA12];
			cell.BackColor = AppConst.ColorCellBackDecision;
			UiUtil.SetCellJudge(cell, this.m_CalcPA12.Judge(stone));
			cell.BackColor = (this.m_model.EnumFuseType == EFusetskType.PlusA12) //条件
				? AppConst.ColorCellBackSelect //true
				: AppConst.ColorCellBackDecision; //false 
			cell = sheet.Cells[rowNo, RCプA14];
			cell.BackColor = AppConst.ColorCellBackDecision;
			UiUtil.SetCellJudge(cell, this.m_CalcPA14.Judge(stone));
			cell.BackColor = (this.m_model.EnumFuseType == EFusetskType.PlusA14) //条件
				? AppConst.ColorCellBackSelect //true
				: AppConst.ColorCellBackDecision; //false 
			cell = sheet.Cells[rowNo, RCプB12];
			cell.BackColor = AppConst.ColorCellBackDecision;
			UiUtil.SetCellJudge(cell, this.m_CalcPB12.Judge(stone));
			cell.BackColor = (this.m_model.EnumFuseType == EFusetskType.PlusB12) //条件
				? AppConst.ColorCellBackSelect //true
				: AppConst.ColorCellBackDecision; //false 
			cell = sheet.Cells[rowNo, RCプB14];
			cell.BackColor = AppConst.ColorCellBackDecision;
			UiUtil.SetCellJudge(cell, this.m_CalcPB14.Judge(stone));
			cell.BackColor = (this.m_model.EnumFuseType == EFusetskType.PlusB14) //条件
				? AppConst.ColorCellBackSelect //true
				: AppConst.ColorCellBackDecision; //false 
		}

		private void SettedStone()
		{
			// Enabled only when a model exists and reports that the selected stone can have its
			// own calculation document.
			this.buttonWord.Enabled = (this.m_model != null
				&& this.m_model.IsCalcbookAble(this.m_model.UiSelectedStoneId) == ECalcbook.可_岩塊の計算書);

			string str = "　　計算詳細[";
			if (this.buttonWord.Enabled)
			{
				// The button label carries the selected stone's number, "???" when the ID finds no
				// stone, and "---" when the button is disabled.
				Stone stone = this.Project.Stones.GetById(this.m_model.UiSelectedStoneId);
				if (stone != null)
				{
					str += stone.StoneNo;
					this.buttonWord.Text = str + "]";

					//数値化が必要
					for (int iRow = 0; iRow < this.SheetR.RowCount; iRow++)
					{
						// Rows whose ID cell is still empty are skipped; the others get the
						// selection colour on their number cell when their ID matches the
						// selection.
						Cell cell = this.SheetR.Cells[iRow, RC岩塊ID];
						if (cell.Value != null)
						{
							int id = (int)cell.Value;
							this.SheetR.Cells[iRow, RC行].BackColor =
								(this.m_model.UiSelectedStoneId == id)
								? AppConst.ColorCellBackSelect
								: AppConst.ColorCellBackSelectable;
						}
					}
				}
				else
				{
					this.buttonWord.Text = str + "???]";
				}
			}
			else
			{
				this.buttonWord.Text = str + "---]";
			}
		}
		#endregion

		#region ヘルプ
		private void Helpロープ伏工()
		{
			// The temporary directory lives only for the using block, so the generated page is
			// written, shown modally and then released together; each help method follows this
			// pattern.
			using (TempDir tmp = new TempDir(EtempLocate.Pid))
			{
				Document doc = new Document("work", tmp.Path);

				doc["index"].AddH(4, "ロープ伏工について");
				doc["index"].P = "斜面上に一定の広がりを持って分布する浮石・転石群を格子状に配置したワイヤロープとロープ交点に打設したアンカーで固定し、斜面全体を安定させる工法。";
				doc["index"].P = "2m×2m=4㎡を基本面積とした荷重モデルにより強度計算を行う。";
				doc["index"].AddH(5, "地山補強土工法設計・施工マニュアル P82 より");
				doc["index"].P = "...過去の施工実態調査を参考に1本/2㎡程度の間隔が適当であるとして、最大打設間隔を1.5mとしている。ただし、十分な周面摩擦抵抗力を期待できる岩盤等へ適用する場合には、剛な表面材を一体化させることを条件として2.0mまで間隔を広げてよいとしている。";
				doc.Save();

				using (FmWebview win = new FmWebview())
				{
					// Document "work" with page "index" is read back as work/index.html under the
					// temp path.
					win.SetUri(new Uri(System.IO.Path.Combine(tmp.Path, "work", "index.html")));
					win.Width = 500;
					win.Height = 440;
					win.ShowDialog();
				}
			}
		}

		//岩塊と地山の摩擦係数
		public void Help岩塊地山摩擦係数()
		{
			// Help page for μ, opened from the parameter sheet's row-0 help button, shown at the
			// viewer's default size.
			using (TempDir tmp = new TempDir(EtempLocate.Pid))
			{
				Document doc = new Document("work", tmp.Path);

				doc["index"].AddH(4, "岩塊と地山の摩擦係数");
				doc["index"].AddH(5, "落石対策便覧(平成29年12月) P136 より");
				doc["index"].P = "μは経験的にμ＝0.5程度を用いることが多い。";
				doc.Save();

				using (FmWebview win = new FmWebview())
				{
					win.SetUri(new Uri(System.IO.Path.Combine(tmp.Path, "work", "index.html")));
					win.ShowDialog();
				}
			}
		}

		//金網について
		private void Help金網()
		{
			// Help page for the mesh option, opened from the parameter sheet's row-1 help button.
			using (TempDir tmp = new TempDir(EtempLocate.Pid))
			{
				Document doc = new Document("work", tmp.Path);

				doc["index"].AddH(4, "金網について");
				doc["index"].P = "ロープのマス目から漏れる浮石がある場合は、金網(50mm目合い)を取り付ける。";
				doc.Save();

				using (FmWebview win = new FmWebview())
				{
					win.SetUri(new Uri(System.IO.Path.Combine(tmp.Path, "work", "index.html")));
					win.Width = 400;
					win.Height = 400;
					win.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Builds the PSA setting help page; within this file it is called only from
		/// btnPsaSetting_Click.
		/// </summary>
		private void HelpPSA型設定()
		{
			using (TempDir tmp = new TempDir(EtempLocate.Pid))
			{
				Document doc = new Document("work", tmp.Path);

				doc["index"].AddH(4, "プラスネット PSA型設定");
				doc["index"].P = "ロープ伏工においては、落石荷重は4㎡(2m×2m)の1ブロックで受け持つことを基本とする。";
				doc["index"].P = "これに対し、プラスネットのPSA型は1ブロックを9㎡(3m×3m)としており、ブロック中心にアンカーを増設することで強度を上げている。";
				doc["index"].P = "本設定はプラスネットのPSA型の強度計算の際、4㎡と9㎡どちらの面積で単位面積当たりの落石荷重を計算するか設定する。";

				doc.Save();

				using (FmWebview win = new FmWebview())
				{
					win.SetUri(new Uri(System.IO.Path.Combine(tmp.Path, "work", "index.html")));
					win.Width = 400;
					win.Height = 400;
					win.ShowDialog();
				}
			}
		}

		//ロープネットについて
		private void Helpロープネット()
		{
			// Opened from the help button that spans selection rows 0–1.
			using (TempDir tmp = new TempDir(EtempLocate.Pid))
			{
				Document doc = new Document("work", tmp.Path);

				doc["index"].AddH(4, "ロープネット");
				doc["index"].P = "斜面に散在する岩塊が滑動や転動しないよう、ワイヤロープをネット状にしたもので岩塊を覆い、ワイヤロープの交点にアンカーを打設し斜面上に固定させる。";
				doc["index"].P = "主ロープ間隔は2mであり、2m間隔でアンカーを打設する。";
				doc["index"].P = "メーカー：東京製綱株式会社";
				doc["index"].AddA(@"https://www.tokyorope.co.jp/product/catalog/pdf/ropenet.pdf", "カタログ");

				doc.Save();

				using (FmWebview win = new FmWebview())
				{
					win.SetUri(new Uri(System.IO.Path.Combine(tmp.Path, "work", "index.html")));
					win.Width = 800;
					win.ShowDialog();
				}
			}
		}

		//プラスネットについて
		private void Helpプラスネット()
		{
			using (TempDir tmp = new TempDir(EtempLocate.Pid))
			{
				Document doc = new Document("work", tmp.Path);

				doc["index"].AddH(4, "プラスネット");
				doc["index"].P = "従来のロープネットの基本構造である主ロープで連結された４本のアンカーの中心に、新たにアンカーを増設することによって各アンカーにかかる負荷を軽減し、従来工法の２倍の強度を実現した工法。";
				doc["index"].P = "<br>";
				// The plus-net diagram is loaded from the application resource directory and
				// scaled to the page width.
				doc["index"].AddImage(System.IO.Path.Combine(AppConst.AppResourceDir, "プラスネット説明.svg"), "width = 100%");
				doc["index"].P = "メーカー：東京製綱株式会社";
				doc["index"].AddA(@"https://www.tokyorope.co.jp/product/catalog/pdf/plusnet.pdf", "カタログ");

				doc.Save();

				using (FmWebview win = new FmWebview())
				{
					win.SetUri(new Uri(System.IO.Path.Combine(tmp.Path, "work", "index.html")));
					win.Width = 800;
					win.Height = 600;
					win.ShowDialog();
				}
			}
		}
		#endregion

		//以下スプレッドシートの作成---------------
		#region スプレッドシートの作成

		//工法スプレッドシートのヘッダを作成する
		private void MakeSpecHeader(SheetView sheet)
		{
			int col;
			//Index:0
			col = SC工法;
			// Builds the fixed content of the selection sheet: method names, type names, rope
			// specs, spacing, the checkbox column and the help buttons.
			sheet.ColumnHeader.Columns[col].Width = 100;
			sheet.ColumnHeader.Cells[ 0, col].Value = "工法";
			sheet.Columns[col].CellType = new TextCellType();
			UiUtil.SetCellStat(sheet.Columns[col], EcellStat.LockFocus);
			TextCellType wrap = new TextCellType();
			wrap.WordWrap = true;
			sheet.Cells[ 0, col].CellType = wrap;
			sheet.Cells[ 0, col].Value = "  ロープネット  (従来型)";
			sheet.Cells[ 0, col].Font = new Font(AppConst.SpreadHeaderFontName, 9.5f, GraphicsUnit.Point);
			sheet.Cells[ 0, col].HorizontalAlignment = CellHorizontalAlignment.Center;
			// Merged cells group the rows by method: rope net spans rows 0–1 and plus net spans
			// rows 2–5.
			sheet.Cells[ 0, col].RowSpan = 2;
			sheet.Cells[2, col].Value = "プラスネット";
			sheet.Cells[2, col].RowSpan = 4;

			//Index:1
			col = SC型式;
			sheet.ColumnHeader.Columns[col].Width = 90;
			sheet.ColumnHeader.Cells[0, col].Value = "型式";
			sheet.Columns[col].CellType = new TextCellType();
			sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.Center;
			UiUtil.SetCellStat(sheet.Columns[col], EcellStat.LockFocus);
			sheet.Cells[0, col].Value = "RPN-12型";
			sheet.Cells[1, col].Value = "RPN-14型";
			sheet.Cells[2, col].Value = "PSA-12型";
			sheet.Cells[3, col].Value = "PSA-14型";
			sheet.Cells[4, col].Value = "PSB-12型";
			sheet.Cells[5, col].Value = "PSB-14型";

			//Index:2
			col = SCロープ;
			sheet.ColumnHeader.Columns[col].Width = 80;
			sheet.ColumnHeader.Cells[0, col].Value = "主ロープ";
			sheet.Columns[col].CellType = new TextCellType();
			sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.Center;
			UiUtil.SetCellStat(sheet.Columns[col], EcellStat.LockFocus);
			sheet.Cells[0, col].Value = "3×7 12φ";
			sheet.Cells[1, col].Value = "3×7 14φ";
			sheet.Cells[2, col].Value = "3×7 12φ";
			sheet.Cells[3, col].Value = "3×7 14φ";
			sheet.Cells[4, col].Value = "3×7 12φ";
			sheet.Cells[5, col].Value = "3×7 14φ";

			//Index:3
			col = SC間隔;
			// Spacing is merged in pairs: 2 m for rows 0–1, 3 m for rows 2–3 and 2 m for rows 4–5.
			sheet.ColumnHeader.Columns[col].Width = 70;
			sheet.ColumnHeader.Cells[0, col].Value = "ロープ間隔";
			sheet.ColumnHeader.Cells[0, col].Font = AppConst.SpreadHeaderFontSmall;
			sheet.Columns[col].CellType = new TextCellType();
			sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.Center;
			UiUtil.SetCellStat(sheet.Columns[col], EcellStat.LockFocus);
			sheet.Cells[0, col].Value = "2m";
			sheet.Cells[0, col].RowSpan = 2;
			sheet.Cells[2, col].Value = "3m";
			sheet.Cells[2, col].RowSpan = 2;
			sheet.Cells[4, col].Value = "2m";
			sheet.Cells[4, col].RowSpan = 2;

			//Index:4
			col = SC選択;
			sheet.ColumnHeader.Columns[col].Width = 40;
			sheet.ColumnHeader.Cells[0, col].Value = "選択";
			// The only input column on this sheet; its checkbox clicks arrive in
			// fpSpreadSelect_ButtonClicked as SC選択.
			sheet.Columns[col].CellType = UiUtil.CreateCustumCheckBoxType();
			sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.Center;
			UiUtil.SetCellStat(sheet.Columns[col], EcellStat.Input);

			//Index:5
			col = SC操作;
			sheet.ColumnHeader.Columns[col].Width = 23;
			sheet.ColumnHeader.Cells[0, col].Value = "";         //後ろで上書き
			sheet.ColumnHeader.Cells[0, col].HorizontalAlignment = CellHorizontalAlignment.Center;
			// A plain button type for the whole column; SetCellIcon then sets rows 0 and 2, which
			// are merged over their method groups.
			sheet.Columns[col].CellType = new ButtonCellType();  //後ろで上書き
			UiUtil.SetCellStat(sheet.Columns[col], EcellStat.Input);
			UiUtil.SetCellIcon(sheet.Cells[0, col], this.m_btnS[0], EsupportIcon.Help);
			sheet.Cells[0, col].RowSpan = 2;
			UiUtil.SetCellIcon(sheet.Cells[2, col], this.m_btnS[2], EsupportIcon.Help);
			sheet.Cells[2, col].RowSpan = 4;
		}

		//追加パラム名のスプレッドシートのヘッダを作成する
		private void MakePramHeader(SheetView sheet)
		{
			//Index:0
			int col;
			col = PC項目1;
			sheet.ColumnHeader.Columns[col].Width = 65;
			//項目名
			sheet.ColumnHeader.Cells[0, col].Value = "項目";
			// The item header spans two columns; rows 0–1 span both columns while "岩部" spans rows
			// 2–3, with its two sub-items in column 1.
			sheet.ColumnHeader.Cells[0, col].ColumnSpan = 2;
			sheet.Columns[col].CellType = new TextCellType();
			UiUtil.SetCellStat(sheet.Columns[col], EcellStat.LockFocus);
			sheet.Cells[0, col].Value = "岩塊と地山の摩擦係数";
			sheet.Cells[0, col].ColumnSpan = 2;
			sheet.Cells[1, col].Value = "金網を使用する";
			sheet.Cells[1, col].ColumnSpan = 2;
			sheet.Cells[2, col].Value = "岩部";
			sheet.Cells[2, col].RowSpan = 2;

			//Index:1
			col = PC項目2;
			sheet.ColumnHeader.Columns[col].Width = 222;    //原文222
			sheet.Columns[col].CellType = new TextCellType();
			UiUtil.SetCellStat(sheet.Columns[col], EcellStat.LockFocus); //表示のみ
			sheet.Cells[2, col].Value = "極限周面摩擦抵抗";
			sheet.Cells[3, col].Value = "異形鉄筋の許容付着応力度";

			//Index:2
			col = PC記号;
			sheet.ColumnHeader.Columns[col].Width = 35;
			sheet.ColumnHeader.Cells[0, col].Value = "記号";
			sheet.ColumnHeader.Cells[0, col].Font = AppConst.SpreadHeaderFontSmall;
			sheet.Columns[col].CellType = new TextCellType();
			sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.Center;
			UiUtil.SetCellStat(sheet.Columns[col], EcellStat.LockFocus);
			sheet.Cells[ 0, col].Value = "μ";
			sheet.Cells[ 1, col].Value = "－";
			sheet.Cells[ 2, col].Value = "τ";
			sheet.Cells[ 3, col].Value = "τa";

			//Index:3
			col = PC単位;
			sheet.ColumnHeader.Columns[col].Width = 55;
			sheet.ColumnHeader.Cells[0, col].Value = "単位";
			sheet.Columns[col].CellType = new TextCellType();
			sheet.Columns[col].Font = AppConst.SpreadHeaderFontSmall;
			sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.Center;
			UiUtil.SetCellStat(sheet.Columns[col], EcellStat.LockFocus);
			sheet.Cells[ 0, col].Value = "－";
			sheet.Cells[ 1, col].Value = "－";
			sheet.Cells[ 2, col].Value = "N/mm2";
			sheet.Cells[ 3, col].Value = "N/mm2";

			//Index:4
			col = PC値;
			sheet.ColumnHeader.Columns[col].Width = 60;
			sheet.ColumnHeader.Cells[0, col].Value = "値";
			// Row 0 is limited by the PmFusetsk.μ range, and row 1 gets a checkbox whose clicks
			// are handled in fpSpreadParam_ButtonClicked.
			UiUtil.SetCellRange(sheet.Cells[0, col], PmFusetsk.μ);
			UiUtil.SetCellStat(sheet.Cells[0, col], EcellStat.Input);
			sheet.Cells[1, col].CellType = new CheckBoxCellType();
			sheet.Cells[1, col].HorizontalAlignment = CellHorizontalAlignment.Center;
			UiUtil.SetCellStat(sheet.Cells[1, col], EcellStat.Input);
			// τ and τa cells take their input range from PmPlus.
			UiUtil.SetCellRange(sheet.Cells[2, col], PmPlus.τ);
			UiUtil.SetCellStat(sheet.Cells[2, col], EcellStat.Input);
			UiUtil.SetCellRange(sheet.Cells[3, col], PmPlus.τa);
			UiUtil.SetCellStat(sheet.Cells[3, col], EcellStat.Input);

			//Index:5
			col = PC操作;
			sheet.ColumnHeader.Columns[col].Width = 23;
			sheet.ColumnHeader.Cells[0, col].Value = string.Empty;
			sheet.Columns[col].CellType = new ButtonCellType();
			UiUtil.SetCellIcon(sheet.Cells[0, col], this.m_btnP[0], EsupportIcon.Help);
			UiUtil.SetCellIcon(sheet.Cells[1, col], this.m_btnP[1], EsupportIcon.Help);
			// The list icon on row 2 is the one that opens the FmTaupa picker; row 3 gets no icon.
			UiUtil.SetCellIcon(sheet.Cells[2, col], this.m_btnP[2], EsupportIcon.List);
			UiUtil.SetCellIcon(sheet.Cells[3, col], this.m_btnP[3], EsupportIcon.None);
		}

		//岩塊スプレッドシートのヘッダを作成する
		private void MakeRockHeader(SheetView sheet)
		{
			// Three header rows: a caption, the product name and the size for the judgment
			// columns, which the header-click handler checks against rows 1 and 2.
			sheet.ColumnHeader.Rows.Count = 3;
			int col;
			//Index:0
			col = RC行;
			sheet.ColumnHeader.Columns[col].Width = 35;
			sheet.ColumnHeader.Cells[0, col].Value = "行";
			sheet.ColumnHeader.Cells[0, col].RowSpan = 3;
			sheet.ColumnHeader.Cells[0, col].Font = AppConst.SpreadHeaderFontSmall;
			sheet.Columns[col].CellType = new NumberCellType() //デフォルトのままっぽい
			{
				MinimumValue = 1,
				DecimalPlaces = 0
			};
			sheet.Columns[col].AllowAutoSort = true;

			//Index:1
			col = RC岩塊ID;
			sheet.ColumnHeader.Columns[col].Width = 35;
			sheet.ColumnHeader.Columns[col].Visible = true;
			sheet.ColumnHeader.Cells[0, col].Value = "岩塊ID";
			sheet.ColumnHeader.Cells[0, col].RowSpan = 3;
			sheet.Columns[col].CellType = new NumberCellType() //デフォルトのままっぽい
			{
				MinimumValue = 0,
				DecimalPlaces = 0
			};
			// The ID column is shown only when AppConst.FlgDebug is set, yet every handler still
			// reads stone IDs from it.
			sheet.Columns[col].Visible = AppConst.FlgDebug;

			//Index:2
			col = RC岩塊番号;
			sheet.ColumnHeader.Columns[col].Width = AppConst.StoneNoColumnWidth;
			sheet.ColumnHeader.Cells[0, col].Value = "岩塊番号";
			sheet.ColumnHeader.Cells[0, col].RowSpan = 3;
			sheet.Columns[col].CellType = new TextCellType();
			sheet.Columns[col].AllowAutoSort = true;

			//Index:3
			col = RC形態;
			sheet.ColumnHeader.Columns[col].Width = 40;
			sheet.ColumnHeader.Cells[0, col].Value = "形態";
			sheet.ColumnHeader.Cells[0, col].RowSpan = 3;
			sheet.Columns[col].CellType = new TextCellType();
			sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.Center;
			sheet.Columns[col].AllowAutoFilter = true;

			//Index:4
			col = RC安定度;
			sheet.ColumnHeader.Columns[col].Width = 30;
			sheet.ColumnHeader.Cells[0, col].Value = "安定度";
			sheet.ColumnHeader.Cells[0, col].Font = AppConst.SpreadHeaderFontVerySmall;
			sheet.ColumnHeader.Cells[0, col].RowSpan = 3;
			// The stability header spans the value column and the colour-swatch column next to it.
			sheet.ColumnHeader.Cells[0, col].ColumnSpan = 2;
			sheet.Columns[col].CellType = new NumberCellType()
			{
				MinimumValue = PmStone.Stability.Min,
				MaximumValue = PmStone.Stability.Max,
				DecimalPlaces = 0,
			};
			sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.Center;
			sheet.Columns[col].AllowAutoFilter = true;
			//Index:5は色
			col = RC安定度色;
			sheet.ColumnHeader.Columns[col].Width = 15;
			//Index:6
			col = RC標高;
			sheet.ColumnHeader.Columns[col].Width = 60;
			sheet.ColumnHeader.Cells[0, col].Value = "標高";
			// Name over two header rows and unit in the third, used by the elevation, weight and
			// angle columns.
			sheet.ColumnHeader.Cells[0, col].RowSpan = 2;
			sheet.ColumnHeader.Cells[2, col].Value = "(m)";
			UiUtil.SetColumnRange(sheet.Columns[col], PmStone.Elevation);
			sheet.Columns[col].AllowAutoSort = true;

			//Index:7
			col = RC重量;
			sheet.ColumnHeader.Columns[col].Width = 70;
			sheet.ColumnHeader.Cells[0, col].Value = "岩塊重量";
			sheet.ColumnHeader.Cells[0, col].RowSpan = 2;
			sheet.ColumnHeader.Cells[0, col].Font = AppConst.SpreadHeaderFontSmall;
			sheet.ColumnHeader.Cells[2, col].Value = "(kN)";
			UiUtil.SetColumnRange(sheet.Columns[col], PmStone.Weight);
			sheet.Columns[col].AllowAutoSort = true;

			//Index:8
			col = RC底面角度;
			sheet.ColumnHeader.Columns[col].Width = 60;
			sheet.ColumnHeader.Cells[0, col].Value = "底面角度";
			sheet.ColumnHeader.Cells[0, col].RowSpan = 2;
			sheet.ColumnHeader.Cells[0, col].Font = AppConst.SpreadHeaderFontSmall;
			sheet.ColumnHeader.Cells[2, col].Value = "(°)";
			UiUtil.SetColumnRange(sheet.Columns[col], PmStone.BottomSlope);

			//Index:9-14
			col = RCプA12;
			sheet.ColumnHeader.Columns[col].Width = 80;
			// Row 0 of column 9 spans all six judgment columns, while rows 1 and 2 name each type
			// in TYPE_ORDER order.
			sheet.ColumnHeader.Cells[0, col].Value = "強度　－－－－－＞　強";    //上位置合わせ用
			sheet.ColumnHeader.Cells[0, col].ColumnSpan = 6;
			sheet.ColumnHeader.Cells[1, col].Value = "PSA";                      //上位置合わせ用
			sheet.ColumnHeader.Cells[2, col].Value = "12型";
			sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.Center;

			// Columns 10 to 13 are given as literals that match RCロ12, RCプA14, RCロ14 and RCプB12.
			col = 10;  //RNet
			sheet.ColumnHeader.Columns[col].Width = 80;
			sheet.ColumnHeader.Cells[1, col].Value = "RPN";
			sheet.ColumnHeader.Cells[2, col].Value = "12型";
			sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.Center;

			col = 11;  //PSA
			sheet.ColumnHeader.Columns[col].Width = 80;
			sheet.ColumnHeader.Cells[1, col].Value = "PSA";
			sheet.ColumnHeader.Cells[2, col].Value = "14型";
			sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.Center;

			col = 12;  //RNet
			sheet.ColumnHeader.Columns[col].Width = 80;
			sheet.ColumnHeader.Cells[1, col].Value = "RPN";
			sheet.ColumnHeader.Cells[2, col].Value = "14型";
			sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.Center;

			col = 13;  //PSB
			sheet.ColumnHeader.Columns[col].Width = 80;
			sheet.ColumnHeader.Cells[1, col].Value = "PSB";
			sheet.ColumnHeader.Cells[2, col].Value = "12型";
			sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.Center;

			col = RCプB14;  //PSB
			sheet.ColumnHeader.Columns[col].Width = 80;
			sheet.ColumnHeader.Cells[1, col].Value = "PSB";
			sheet.ColumnHeader.Cells[2, col].Value = "14型";
			sheet.Columns[col].HorizontalAlignment = CellHorizontalAlignment.Center;
		}

		#endregion
	}

}
