/*
 * Shows one grid row per stone in Project.Stones with the road-surface rockfall energy, and keeps
 * the grid and the project in step in both directions. DataToUi rebuilds every row from the
 * project (SetSheet, then SetRow per stone). UiToData reads the editable columns back into the
 * stones (GetSheet, then GetRow per row). Cell changes, pastes, combo close-ups and handled delete
 * keys each call UiToData and then DataToUi, so computed columns such as EC落下高 and EC道路エネ refresh
 * after every edit. The buttons open dialogs that write bulk values or calculation conditions into
 * the project and then call DataToUi.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.CellType;
using Symerix;
using Symerix.App;
using WeifenLuo.WinFormsUI.Docking;
using System;
using System.Runtime.Versioning;
using System.Windows.Forms;
using System.Configuration;
using System.IO;
using System.Text;
using CalroNix.Forms;

namespace CalroNix.Pages
{
    [SupportedOSPlatform("windows")]
    public partial class PgRoadEnergy : DockContent, IPage
    {

		// 列番号
		private const int EC行No     =  0;
		/// <summary>
		/// GetRow finds the stone through this hidden Id column rather than by row position, so the
		/// Id must be written by SetRow before any read-back.
		/// </summary>
		private const int EC岩塊Id    =  1;
		private const int EC岩塊番号   =  2;
		private const int EC形態     =  3;
		private const int EC安定度   =  4;
		/// <summary>
		/// EC安定度色 holds no value, only a background color; the header of EC安定度 spans it with
		/// ColumnSpan 2.
		/// </summary>
		private const int EC安定度色  =  5;
		private const int EC標高     =  6;
		private const int EC重量     =  7;
		private const int EC道路標高  =  8;
		private const int EC落下高   =  9;
		/// <summary>
		/// EC道路入力 is a combo whose value decides which of EC道路水平 and EC道路角度 is editable in that
		/// row.
		/// </summary>
		private const int EC道路入力  = 10;
		private const int EC道路水平  = 11;
		private const int EC道路角度  = 12;
		private const int EC道路エネ  = 13;
		/// <summary>
		/// EC列数 is one past the last index (EC道路エネ = 13) and sets SheetE.ColumnCount, so a new
		/// column needs a new index and a larger count.
		/// </summary>
		private const int EC列数     = 14;

		/// <summary>
		/// Set true only at the end of the constructor; PgRoadEnergy_Resize returns early until
		/// then, because SpreadE is still null before the constructor assigns it.
		/// </summary>
		private bool m_initFlg = false;

		/// <summary>
		/// SpreadE and SheetE are shorter names for the designer grid fpSpreadStone and its active
		/// sheet; every method below uses these.
		/// </summary>
		FarPoint.Win.Spread.FpSpread  SpreadE;
		FarPoint.Win.Spread.SheetView SheetE;

		/// <summary>
		/// 案件
		/// </summary>
		public ElroRex.Project Project { get; set; }

		/// <summary>
		/// メイン画面
		/// </summary>
		public FmMain MainForm { get; set; }

		/// <summary>
		/// SpreadE must be assigned and the header built before m_initFlg is set, so the order of
		/// these steps matters.
		/// </summary>
		public PgRoadEnergy(ElroRex.Project prj, FmMain frm)
		{

			InitializeComponent();

			//
			// Spread初期化
			//
			this.Project = prj;
			this.MainForm = frm;
			SpreadE = fpSpreadStone;
			UiUtil.InitSpread(SpreadE);

			//
			// ヘッダ部構築
			//

			// エネルギー
			SheetE = SpreadE.ActiveSheet;
			// Four header rows: MakeHeaderEnergy puts titles in rows 0 to 2 and units in row 3, so
			// changing this count needs the RowSpan values there changed too.
			SheetE.ColumnHeader.RowCount = 4;   // ヘッダは４段
			SheetE.ColumnCount = EC列数;
            SpreadE.AutoClipboard = true;
            MakeHeaderEnergy( SheetE );
			SheetE.SelectionPolicy = SelectionPolicy.Range;
			// SetRow reads the active cell to decide which row's first cell gets the selected
			// color, so an initial active cell is set here.
			SheetE.SetActiveCell(0, EC岩塊番号);

			m_initFlg = true;

		}

		private void PgRoadEnergy_Shown(object sender, EventArgs e)
		{

			// Runs the resize logic once after the form is first shown, so the grid height fits
			// before any user resize.
			PgRoadEnergy_Resize(sender, e);

		}

		/// <summary>
		/// フォームサイズ変更処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PgRoadEnergy_Resize(object sender, EventArgs e)
		{

			if (!m_initFlg)
            {
				return;
            }

            // A client width of zero or less is skipped, so no height is computed from an empty
            // client area.
            if (ClientSize.Width <= 0)
            {
				return;
            }

            // The grid fills from its Top down to a bottom margin; for example, with
            // ClientSize.Height 450 and Top 61 the height is 389 minus AppConst.UiSpaceBottom.
            SpreadE.Height = (ClientSize.Height -
				SpreadE.Top - AppConst.UiSpaceBottom);

		}

		/// <summary>
		/// フォーカス処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void fpSpreadStone_Enter(object sender, EventArgs e)
		{

			// The focus renderer is replaced on entry and on leave, so the focus frame is drawn
			// only while the grid has focus.
			SpreadE.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);

		}

		/// <summary>
		/// フォーカス喪失処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void fpSpreadStone_Leave(object sender, EventArgs e)
		{

			SpreadE.FocusRenderer = new SpreadForcusCustom(EspForcus.None);

		}

        /// <summary>
        /// セルの値が確定したとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpreadStone_Change(object sender, ChangeEventArgs e)
		{

			// データ更新
			UiToData();

			// 算定画面行
			DataToUi();

		}

		/// <summary>
		/// Calls the Change handler directly with null args; fpSpreadStone_Change never reads e, so
		/// the combo choice is stored and redrawn at once.
		/// </summary>
		private void fpSpreadStone_ComboCloseUp(object sender, EditorNotifyEventArgs e)
		{

			// これで fpSpreadStone_Change が起動するはず

			fpSpreadStone_Change(sender, null);

		}

        /// <summary>
        /// セルがフォーカスしたとき(主に上下移動に反応)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpreadStone_EnterCell(object sender, EnterCellEventArgs e)
		{

			// 行落下エネルギー再計算
			DataToUi();

		}

        /// <summary>
        /// クリップボードを貼り付ける前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpreadStone_ClipboardPasting(object sender, ClipboardPastingEventArgs e)
		{

		}

        /// <summary>
        /// クリップボードを貼り付けた後(直前にデータ再チェック)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpreadStone_ClipboardPasted(object sender, ClipboardPastedEventArgs e)
		{

			// データ更新
			UiToData();

			// 算定画面行
			DataToUi();

		}

        /// <summary>
        /// キーが押されたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpreadStone_KeyDown(object sender, KeyEventArgs e)
		{

			// Only when UiUtil.DeleteKeyDown returns true is the sheet read back and redrawn; any
			// other key leaves the data unchanged.
			if (!UiUtil.DeleteKeyDown(sender, e))
				return;

			// データ更新
			UiToData();

			// 算定画面行
			DataToUi();

		}

		#region ボタンイベント

		/// <summary>
		/// 一括入力
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnAllinput_Click(object sender, EventArgs e)
		{

			// The bulk slope dialog: on OK the input method is written to every stone, while
			// distance and angle are written only when the dialog value is not null, so a blank
			// field keeps each stone's own value.
			using (var dlg = new FmStoneInput())
			{

				if (dlg.ShowDialog() != DialogResult.OK)
					return;

				for (int i=0;i < Project.Stones.Count; i++)
                {
					var v = Project.Stones[i];

					v.RoadInputMethod = dlg.InputMethod;
					if (VmD.IsNotNull(dlg.Hdistance))
                    {
						v.RoadHorizontalDistance = dlg.Hdistance;
					}
					if (VmD.IsNotNull(dlg.Angle))
                    {
						v.RoadTheta_i = dlg.Angle;
					}
				}

				// データをUI上に反映
				DataToUi();

			};

		}

		/// <summary>
		/// 道路標高
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnRoadelv_Click(object sender, EventArgs e)
		{

			// Bulk road elevation: on OK with a non-null elevation every stone gets the same
			// RoadElevation; a null elevation returns without changing anything.
			using (var dlg = new FmRoadInput())
			{

				if (dlg.ShowDialog() != DialogResult.OK)
					return;

				// 一括入力
				if (VmD.IsNull(dlg.Elevation))
                {
					return;
				}

				for (int i=0;i < Project.Stones.Count; i++)
                {
					Project.Stones[i].RoadElevation = dlg.Elevation;
				}

				// データをUI上に反映
				DataToUi();
			};

		}

        /// <summary>
        /// エネルギー算出条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCond_Click(object sender, EventArgs e)
		{

			// The dialog is preloaded with the collection-level conditions, and they are copied
			// back only on OK, so Cancel keeps the old values.
			using (var dlg = new FmRoadCond())
			{

				dlg.Mu = Project.Stones.Mu;
				dlg.Beta = Project.Stones.Beta;
				dlg.H40mLimit = Project.Stones.H40mLimit;
				dlg.FlgEnergyResuctionByCollidion = Project.Stones.FlgEnergyResuctionByCollidion;     // 2025/09/30 仕様変更

				if (dlg.ShowDialog() != DialogResult.OK)
					return;

				Project.Stones.Mu = dlg.Mu;
				Project.Stones.Beta = dlg.Beta;
				Project.Stones.H40mLimit = dlg.H40mLimit;
				Project.Stones.FlgEnergyResuctionByCollidion = dlg.FlgEnergyResuctionByCollidion;

				DataToUi();

			};

		}

        /// <summary>
        /// ヘルプ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHelp_Click(object sender, EventArgs e)
		{

			// The help page is written into a temporary directory; the viewer is shown modally
			// inside this using, so the file still exists while it is displayed.
			using (var tempDir = new Symerix.App.TempDir())
            {

				// HTMLドキュメント
				var doc = new Symerix.Html.Document("work", tempDir.Path);
				var page = doc["index"];

				// タイトル
				page.AddH(4, "道路面落石エネルギーについて");

				// 説明
				page.P = "道路面落石エネルギーは工法を決定するための参考値であり、本フローでの値の決定は必須ではありません。";
				page.Newline();
				page.P = "工法の設計で用いる落石エネルギーは、工法決定後に(必要であれば)工法の設計フロー内でより実際的な値を設定します。";

				// 保存
				doc.Save();

				// 表示
				using (var dlg = new FmWebview())
				{
					dlg.Width=400;
					dlg.Height=430;
					// The path matches the Document name "work" and the page key "index" used
					// above.
					dlg.SetUri( new Uri(Path.Combine(tempDir.Path, "work", "index.html")) );
					dlg.ShowDialog();
				};

			};

		}

        /// <summary>
        /// Writes the road energy table to energy.csv in a chosen folder; the button is created
        /// hidden in the designer.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
			using (var dlg = new FolderBrowserDialog())
			{

				if (dlg.ShowDialog() != DialogResult.OK)
					return;

				// The append flag is false, so an existing energy.csv is overwritten; Shift_JIS is
				// used for the Japanese header text.
				using (var writer = new StreamWriter(Path.Combine(dlg.SelectedPath,"energy.csv"), false, Encoding.GetEncoding("shift_jis")))
				{
					// ヘッダー行
					writer.WriteLine("行,重量,比高差(40m制限後),(1+β)( 1-μ / tanθ),(1+β)( 1-μ / tanθ)≦1.0制限後,E,E(平場衝突による低減フラグ反映後)");
					// デ-タ行
					var csv	= Project.Stones.RoadEnergyCsv();
					// Write, not WriteLine: the rows come ready-made from RoadEnergyCsv after the
					// header line written above.
					writer.Write(csv);
				}

			}
		}

        #endregion

		#region パブリックメソッド

		/// <summary>
		/// 入力データのUI反映
		/// </summary>
		public void DataToUi()
        {

			// Rebuilds every row from the project, then shows or hides the guide label by the main
			// form's setting.
			SetSheet(Project.Stones);
			lblHelp.Visible = MainForm.Setting.FlgGuideString;

		}

		/// <summary>
		/// UI入力のデータ反映
		/// </summary>
		public void UiToData()
        {

			// Reads the grid back into the stones; callers run DataToUi afterwards so derived
			// cells are recalculated.
			GetSheet(Project.Stones);

		}

		#endregion

		/// <summary>
		/// シート設定
		/// </summary>
		/// <param name="stones"></param>
		private void SetSheet(ElroRex.StoneAry stones)
		{

			// 行数設定
			SheetE.RowCount = stones.Count;

			// Each row gets the whole collection as parent, because RoadEnergy(parent) also uses
			// the collection-level values set in btnCond_Click (Mu, Beta, H40mLimit and the
			// collision flag).
			for (int i=0; i<stones.Count; ++i)
				SetRow(i, stones[i], stones);

		}

		/// <summary>
		/// シートから取得
		/// </summary>
		/// <param name="stones"></param>
		private void GetSheet(ElroRex.StoneAry stones)
		{

			// Loops over grid rows, not stones; GetRow maps each row to its stone by Id and skips
			// rows whose Id matches no stone.
			for (int i=0; i<SheetE.Rows.Count; ++i)
				GetRow(i);

		}

		/// <summary>
		/// 行設定
		/// </summary>
		/// <param name="rowNo"></param>
		/// <param name="stone"></param>
		/// <param name="parent"></param>
		private void SetRow(int rowNo, ElroRex.Stone stone, ElroRex.StoneAry parent)
		{

			// アクティブセルの行番号で選択行か否かを判断
			int actNo = -1;
			// The active row is found again for each row; -1 means no active cell, so no row is
			// highlighted.
			var cell = SheetE.ActiveCell;
			if (cell != null)
            {
				actNo = cell.Row.Index;
            }

			// 行設定
			var row = SheetE.Rows[rowNo];
			// CanFocus stays true even though the row is locked; editable cells are opened per
			// cell through UiUtil.SetCellStat below.
			row.CanFocus = true;         // フォーカス制御(入力位置を最下行の右端セルとクリップボードでの先行入力列にする)
			row.Locked = true;          // 行ロック(不要だけど念のため)

			// No : 動く、動かない判断用
			cell = SheetE.Cells[rowNo, 0];
			// The row number cell shows the active row in the selected color and the others in the
			// selectable color.
			cell.BackColor = (rowNo == actNo) ? AppConst.ColorCellBackSelect : AppConst.ColorCellBackSelectable;
			cell.Value = (rowNo + 1);
			// Locked so a clipboard paste cannot overwrite the row number.
			cell.Locked = true;						// クリップボード貼りで書き込まれるのを防止。専用のメソッドを利用する

			// ID 2025/10/03 追加
            cell = SheetE.Cells[rowNo, EC岩塊Id];
            UiUtil.SetCellStat(cell, EcellStat.Lock);
            cell.Value = stone.Id;

            // 岩塊No
            cell = SheetE.Cells[rowNo, EC岩塊番号];
			UiUtil.SetCellStat(cell, EcellStat.LockFocus);
			cell.Value = stone.StoneNo;

			// 形態
			cell = SheetE.Cells[rowNo, EC形態];
			UiUtil.SetCellStat(cell, EcellStat.LockFocus);
			cell.Value = stone.Posture;

			// 安定度
			cell = SheetE.Cells[rowNo, EC安定度];
			UiUtil.SetCellStat(cell, EcellStat.LockFocus);
			// Stability 0 is shown as an empty cell, yet the color lookup below still indexes
			// ColorCellBackStabilitys with 0, so that array covers the unset value too.
			cell.Value = (stone.Stability == 0) ? null : stone.Stability;		// 安定度⇒未設定を表示

			// 安定度 色
			cell = SheetE.Cells[rowNo, EC安定度色];
			cell.BackColor = AppConst.ColorCellBackStabilitys[stone.Stability];
			cell.Locked = true;
			
			// 重量
			cell = SheetE.Cells[rowNo, EC重量];
			cell.Value = ElroRex.PmStone.Weight.ToSpread(stone.Weight);
			UiUtil.SetCellStat(cell, EcellStat.LockFocus);

			// 標高
			cell = SheetE.Cells[rowNo, EC標高];
			UiUtil.SetCellStat(cell, EcellStat.LockFocus);
			cell.Value = ElroRex.PmStone.Elevation.ToSpread(stone.Elevation);

			// 道路標高
			cell = SheetE.Cells[rowNo, EC道路標高];
			// Road elevation, the input method and one of distance or angle are the only Input
			// cells, and they are the values GetRow reads back.
			UiUtil.SetCellStat(cell, EcellStat.Input);
			cell.Value = ElroRex.PmStone.Elevation.ToSpread(stone.RoadElevation);

			// 落下高
			cell = SheetE.Cells[rowNo, EC落下高];
			UiUtil.SetCellStat(cell, EcellStat.LockFocus);
			cell.Value = ElroRex.PmEnergy.H.ToSpread(stone.RoadH);

			/*
			 * 斜面勾配
			 */
			// 入力方式
			cell = SheetE.Cells[rowNo, EC道路入力];
			UiUtil.SetCellStat(cell, EcellStat.Input);
			cell.Value = (int)stone.RoadInputMethod;

			// 水平距離
			cell = SheetE.Cells[rowNo, EC道路水平];
			cell.Value = ElroRex.PmEnergy.HorizontalDistance.ToSpread(stone.RoadHorizontalDistance);
			// For example, with method 水平距離 the distance cell is Input and the angle cell Disuse;
			// both still show their stored values.
			if (stone.RoadInputMethod == ElroRex.EStoneEnergyInputMethod.水平距離)
				UiUtil.SetCellStat(cell, EcellStat.Input);
			else
				UiUtil.SetCellStat(cell, EcellStat.Disuse);

			// 角度
			cell = SheetE.Cells[rowNo, EC道路角度];
			cell.Value = ElroRex.PmEnergy.Theta.ToSpread(stone.RoadTheta_i);
			if (stone.RoadInputMethod == ElroRex.EStoneEnergyInputMethod.角度)
				UiUtil.SetCellStat(cell, EcellStat.Input);
			else
				UiUtil.SetCellStat(cell, EcellStat.Disuse);

			/*
			 * エネルギー
			 */
			cell = SheetE.Cells[rowNo, EC道路エネ];
			UiUtil.SetCellStat(cell, EcellStat.LockFocus);
			// Energy is recalculated from the stone and its parent on each redraw, not stored in
			// the cell.
			cell.Value = ElroRex.PmEnergy.Energy.ToSpread(stone.RoadEnergy(parent));
		}

		/// <summary>
		/// 行取得
		/// </summary>
		/// <param name="rowNo"></param>
		private void GetRow(int rowNo)
		{

			FarPoint.Win.Spread.Cell cell;

			// 取得
			cell = SheetE.Cells[rowNo, EC岩塊Id];
			// The Id cell value is cast straight to int, so SetRow must have written an int Id
			// into every row first.
			var id = (int)cell.Value;
			var stone = Project.Stones.GetById(id);
			if (stone == null)
				return;

			// 道路標高
			stone.RoadElevation = ElroRex.PmStone.Elevation.FromSpread(SheetE.Cells[rowNo, EC道路標高].Value);

			// 斜面勾配

			// 入力方式
			cell = SheetE.Cells[rowNo, EC道路入力];
			// A null, non-int or negative combo value is written back as 未設定, so the cast below
			// always gets an enum value.
			if (cell.Value == null)
            {
				cell.Value = ElroRex.EStoneEnergyInputMethod.未設定;
			}
            else if (cell.Value is int)
            {
				// intへのキャストは避けたいけれど、コントロールの機能によるので仕方がない?
				if ((int)cell.Value < 0)
                {
					cell.Value = ElroRex.EStoneEnergyInputMethod.未設定;
				}
			}
            else
            {
				cell.Value = ElroRex.EStoneEnergyInputMethod.未設定;
			}
			// SetRow writes (int)RoadInputMethod into the combo and the int is cast back here, so
			// combo item index and enum value are treated as the same number.
			stone.RoadInputMethod = (ElroRex.EStoneEnergyInputMethod)cell.Value;

			// 水平距離
			cell = SheetE.Cells[rowNo, EC道路水平];
			// Normalize turns the raw cell value (possibly empty or pasted text) into the stone's
			// stored value.
			stone.RoadHorizontalDistance = ElroRex.PmEnergy.HorizontalDistance.Normalize(cell.Value);

			// 角度
			cell = SheetE.Cells[rowNo, EC道路角度];
			stone.RoadTheta_i = ElroRex.PmEnergy.Theta.Normalize(cell.Value);

			// 入力と出力を同期しておかないと、クリップボード貼り時に最新の入力、出力が判断できない
			stone.Normalize();

		}

		/// <summary>
		/// ヘッダ部を作成(エネルギー)
		/// </summary>
		/// <param name="sheet"></param>
		private void MakeHeaderEnergy(FarPoint.Win.Spread.SheetView sheet)
		{

			// c starts at 0, the EC行No column.
			int c = 0;

			// 行No
			sheet.ColumnHeader.Columns[c].Width = 35;
			sheet.ColumnHeader.Cells[0, c].Value = "行";
			// RowSpan 4 lets the title fill all four header rows, since this column has no unit
			// row.
			sheet.ColumnHeader.Cells[0, c].RowSpan = 4;
			sheet.Columns[c].CellType = new NumberCellType() { MinimumValue = 1, DecimalPlaces = 0 };

			// 岩塊Id
			c = EC岩塊Id;
            sheet.ColumnHeader.Columns[c].Width = 35;
			sheet.ColumnHeader.Columns[c].Visible = true;
            sheet.ColumnHeader.Cells[0, c].Value = "岩塊ID";
			sheet.ColumnHeader.Cells[0, c].RowSpan = 4;
			sheet.Columns[c].CellType = new NumberCellType() { MinimumValue = 0, DecimalPlaces = 0 };
			// The Id column is shown only in debug builds of AppConst, but GetRow still needs its
			// values.
			sheet.Columns[c].Visible = AppConst.FlgDebug;

			// 岩塊番号
			c = EC岩塊番号;
			sheet.ColumnHeader.Columns[c].Width = AppConst.StoneNoColumnWidth;
			sheet.ColumnHeader.Cells[0, c].Value = "岩塊番号";
			sheet.ColumnHeader.Cells[0, c].RowSpan = 4;
			sheet.ColumnHeader.Cells[0, c].Font = AppConst.SpreadHeaderFontSmall;
			sheet.Columns[c].CellType = new TextCellType();

			// 形態
			c = EC形態;
			sheet.ColumnHeader.Columns[c].Width = 40;
			sheet.ColumnHeader.Cells[0, c].Value = "形態";
			sheet.ColumnHeader.Cells[0, c].RowSpan = 4;
			sheet.Columns[c].CellType = new TextCellType();

			// 安定度
			c = EC安定度;
			sheet.ColumnHeader.Columns[c].Width = 25;
			sheet.ColumnHeader.Cells[0, c].Value = "安定度";
			// ColumnSpan 2 lets this title also cover EC安定度色, which has no header text of its own.
			sheet.ColumnHeader.Cells[0, c].ColumnSpan = 2;
			sheet.ColumnHeader.Cells[0, c].RowSpan = 4;
			sheet.Columns[c].CellType = new NumberCellType() { MinimumValue = ElroRex.PmStone.Stability.Min, MaximumValue = ElroRex.PmStone.Stability.Max, DecimalPlaces = 0 };
			sheet.Columns[c].ImeMode = System.Windows.Forms.ImeMode.Disable;

			// 安定度
			c = EC安定度色;
			sheet.ColumnHeader.Columns[c].Width = 15;

			// 標高
			c = EC標高;
			sheet.ColumnHeader.Columns[c].Width = 60;
			sheet.ColumnHeader.Cells[0, c].Value = "標高";
			// RowSpan 3 leaves header row 3 free for the unit text.
			sheet.ColumnHeader.Cells[0, c].RowSpan = 3;
			sheet.ColumnHeader.Cells[3, c].Value = "(m)";
			UiUtil.SetColumnRange(sheet.Columns[c], ElroRex.PmStone.Elevation);
			sheet.Columns[c].ImeMode = System.Windows.Forms.ImeMode.Disable;

			// 重量
			c = EC重量;
			sheet.ColumnHeader.Columns[c].Width = 80;
			sheet.ColumnHeader.Cells[0, c].Value = "重量";
			sheet.ColumnHeader.Cells[0, c].RowSpan = 3;
			sheet.ColumnHeader.Cells[3, c].Value = "(kN)";
			UiUtil.SetColumnRange(sheet.Columns[c], ElroRex.PmStone.Weight);
			sheet.Columns[c].ImeMode = System.Windows.Forms.ImeMode.Disable;

			// 道路標高
			c = EC道路標高;
			sheet.ColumnHeader.Columns[c].Width = 80;
			sheet.ColumnHeader.Cells[0, c].Value = "道路標高";
			sheet.ColumnHeader.Cells[0, c].RowSpan = 3;
			sheet.ColumnHeader.Cells[3, c].Value = "(m)";
			UiUtil.SetColumnRange(sheet.Columns[c], ElroRex.PmStone.Elevation);
			sheet.Columns[c].ImeMode = System.Windows.Forms.ImeMode.Disable;

			// 落下高
			c = EC落下高;
			sheet.ColumnHeader.Columns[c].Width = 55;
			sheet.ColumnHeader.Cells[0, c].Value = "落下高";
			sheet.ColumnHeader.Cells[0, c].RowSpan = 3;
			sheet.ColumnHeader.Cells[3, c].Value = "(m)";
			UiUtil.SetColumnRange(sheet.Columns[c], ElroRex.PmEnergy.H);
			sheet.Columns[c].ImeMode = System.Windows.Forms.ImeMode.Disable;

			// 斜面勾配
			c = EC道路入力;
			sheet.ColumnHeader.Columns[c].Width = 80;
			sheet.ColumnHeader.Cells[0, c].Value = "斜面勾配";
			// This title spans the three slope columns; row 1 holds the sub-titles with RowSpan 2
			// and row 3 the units.
			sheet.ColumnHeader.Cells[0, c].ColumnSpan = 3;
			sheet.ColumnHeader.Cells[1, c].Value = "入力方法";
			sheet.ColumnHeader.Cells[1, c].RowSpan = 2;
			sheet.ColumnHeader.Cells[3, c].Value = "(m)";
			// EditorValue.Index makes the cell value the item index (0 to 2 in this list order),
			// which GetRow casts to the input method enum.
			sheet.Columns[c].CellType = new ComboBoxCellType() { Items =
				new string[] { "水平距離", "角度", "未設定" },
				EditorValue = EditorValue.Index };

			// 斜面勾配-水平距離
			c = EC道路水平;
			sheet.ColumnHeader.Columns[c].Width = 60;
			sheet.ColumnHeader.Cells[1, c].Value = "水平距離";
			sheet.ColumnHeader.Cells[1, c].RowSpan = 2;
			sheet.ColumnHeader.Cells[3, c].Value = "(m)";
			UiUtil.SetColumnRange(sheet.Columns[c], ElroRex.PmEnergy.HorizontalDistance);
			sheet.Columns[c].ImeMode = ImeMode.Disable;

			// 斜面勾配-角度
			c = EC道路角度;
			sheet.ColumnHeader.Columns[c].Width = 60;
			sheet.ColumnHeader.Cells[1, c].Value = "角度";
			sheet.ColumnHeader.Cells[1, c].RowSpan = 2;
			sheet.ColumnHeader.Cells[3, c].Value = "(°)";
			UiUtil.SetColumnRange(sheet.Columns[c], ElroRex.PmEnergy.Theta);
			sheet.Columns[c].ImeMode = ImeMode.Disable;

			// 道路面落石エネルギー
			c = EC道路エネ;
			sheet.ColumnHeader.Columns[c].Width = 80;
			sheet.ColumnHeader.Cells[0, c].Value = "道路面落石   エネルギー";
			sheet.ColumnHeader.Cells[0, c].Font = AppConst.SpreadHeaderFontVerySmall;
			sheet.ColumnHeader.Cells[0, c].RowSpan = 3;
			sheet.ColumnHeader.Cells[3, c].Value = "(kJ)";
			UiUtil.SetColumnRange(sheet.Columns[c], ElroRex.PmEnergy.Energy);
			sheet.Columns[c].ImeMode = ImeMode.Disable;

		}

	} // class

} // namespace
