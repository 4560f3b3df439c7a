/*
 * Shows and edits one retaining wall's dimensions and stability checks for the active counter,
 * which is either a 落石防護擁壁 or a 落石防護柵擁壁 model. Two spread sheets, a group of situation checkboxes
 * and a drawing box all read and write the same wall. The Wall property fetches that wall from
 * m_counter on every access, because the condition dialogs put a new clone in its place. Each user
 * edit runs UiToData to copy the sheets and checkboxes into the model, then DataToUi to rebuild
 * values, computed results, judgments and cell states from it. m_flgDataToUi stops the checkbox
 * handlers from starting that cycle again while DataToUi is setting them, and the constructor,
 * which needs an active counter, builds the headers and cell types once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using ElroRex;
using Symerix;
using Symerix.Ui;
using Symerix.App;
using Symerix.Html;
using Symerix.Data;
using Symerix.Text;
using BraleLio;
using Symerix.Draw;
using CalroNix.Forms;
using System.Runtime.Versioning;
using CtPwall = ElroRex.CtPwall;
using CtFwall = ElroRex.CtFwall;

namespace CalroNix.Pages
{
	[SupportedOSPlatform("windows")]
	public partial class PgWall : DockContent, IPage
	{
		/// <summary>
		/// Set only at the end of the constructor, so PgWall_Resize ignores resize events raised
		/// while InitializeComponent is still building the form.
		/// </summary>
		private bool m_initFlg;
		/// <summary>
		/// One button cell type per size row, 13 entries indexed by the SR constants, so each row's
		/// operation cell can carry its own icon instead of sharing one instance.
		/// </summary>
		private ButtonCellType[] m_btnS;
		/// <summary>
		/// Canvas sized to pbImage at construction. m_view draws through it and holds the pan and
		/// zoom state that the mouse handlers change.
		/// </summary>
		private CanvasWfm m_cvs;
		private Symerix.Draw.View m_view;

		// サイズ
		private const int SC分類 = 0;
		private const int SC項目 = 1;
		private const int SC記号 = 2;
		private const int SC単位 = 3;
		private const int SC値 = 4;
		private const int SC操作 = 5;
		/// <summary>
		/// SC列数 becomes SheetS.ColumnCount, so a new column also needs this count raised. Only SC値
		/// holds model data, and only SC操作 clicks are handled.
		/// </summary>
		private const int SC列数 = 6;

		/// <summary>
		/// Rows of the size sheet in display order. The values also index m_btnS and select the
		/// cases in fpSpreadSize_ButtonClicked, some of which use the bare numbers 2, 8 and 10,
		/// which equal SR天端幅, SR法尻距離 and SR摩擦係数.
		/// </summary>
		private const int SRコンクリート = 0;
		private const int SR擁壁高 = 1;
		private const int SR天端幅 = 2;
		private const int SR前面勾配 = 3;
		private const int SR背面勾配 = 4;
		private const int SR根入長 = 5;
		private const int SR掘削余裕幅 = 6;
		private const int SR掘削勾配 = 7;
		private const int SR法尻距離 = 8;
		private const int SR堆積勾配 = 9;
		private const int SR摩擦係数 = 10;
		private const int SR付着力 = 11;
		private const int SR斜面勾配 = 12;
		/// <summary>
		/// SR行数 sets both SheetS.RowCount and the length of m_btnS.
		/// </summary>
		private const int SR行数 = 13;

		// 安定
		private const int ACタグ = 0;
		private const int AC項目 = 1;
		private const int AC副項目 = 2;
		/// <summary>
		/// From AC常時 on, each of the seven situations takes two adjacent columns: a value column at
		/// 3 + 2 × index and its judgment column right after it. SetAntei and GetAntei compute
		/// those columns from the loop index, so the pairs must stay together and in this order.
		/// </summary>
		private const int AC常時 = 3;
		private const int AC常時OK = 4;
		private const int AC地震時 = 5;
		private const int AC地震OK = 6;
		private const int AC堆積時 = 7;
		private const int AC堆積OK = 8;
		private const int AC積雪時 = 9;
		private const int AC積雪OK = 10;
		private const int AC落石時 = 11;
		private const int AC落石OK = 12;
		private const int AC堆積落石時 = 13;
		private const int AC堆積落石OK = 14;
		private const int AC堆積積雪時 = 15;
		private const int AC堆積積雪OK = 16;
		/// <summary>
		/// 17 columns: three label columns plus seven value and judgment pairs.
		/// </summary>
		private const int AC列数 = 17;

		/// <summary>
		/// Rows 0 to 3 hold allowable limits the user types per situation. Rows 4 to 7 hold
		/// computed results, each with a judgment in the column beside it.
		/// </summary>
		private const int AR偏心位置 = 0;
		private const int AR偏心距離 = 1;
		private const int AR滑動安全率 = 2;
		private const int AR支持力 = 3;
		private const int AR転倒 = 4;
		private const int AR滑動 = 5;
		private const int AR支持q1 = 6;
		private const int AR支持q2 = 7;
		/// <summary>
		/// AR行数 sets SheetA.RowCount.
		/// </summary>
		private const int AR行数 = 8;
		
		/// <summary>
		/// Set from the constructor arguments. MainForm supplies TempDir for the report and is
		/// handed to some of the condition dialogs.
		/// </summary>
		public Project Project { get; set; }
		public FmMain MainForm { get; set; }
		/// <summary>
		/// Taken from Project.ActiveCounter in the constructor. It holds the wall and the fence,
		/// and it is passed to every Clone call on this page.
		/// </summary>
		private Counter m_counter { get; set; }
		/// <summary>
		/// Public aliases for the two designer spreads. Their active sheets are kept in SheetS and
		/// SheetA.
		/// </summary>
		public FpSpread SpreadS { get; set; }
		private SheetView SheetS { get; set; }
		public FpSpread SpreadA { get; set; }
		private SheetView SheetA { get; set; }
		/// <summary>
		/// True only while DataToUi runs. The checkbox and radio handlers test it, so setting
		/// Checked from the model does not start another UiToData pass.
		/// </summary>
		private bool m_flgDataToUi { get; set; }

		//---------------------------------------------------------
		//	計算書種別
		//---------------------------------------------------------
		private ECounterType Ckind
		{
			get {
				// Every model access goes through here. A page built without an active counter
				// therefore throws as soon as the constructor reaches MakeAnteiHeader, which reads
				// Ckind.
				if ( m_counter == null ) {
					throw new Exception( "PgWall.Ckind" );
				}
				return m_counter.Type;
			}
		}

		//---------------------------------------------------------
		//	擁壁
		//---------------------------------------------------------
		private ModelWall Wall
		{
			get {
				// Read from the counter on each access rather than cached, because the condition
				// dialogs assign a new cloned wall to the counter. Any other counter type yields
				// null.
				switch ( Ckind ) {
				case ECounterType.落石防護擁壁: return ((CtPwall.ModelPwall)m_counter).Wall;
				case ECounterType.落石防護柵擁壁: return ((CtFwall.ModelFwall)m_counter).Wall;
				}
				return null;
			}
		}

		//---------------------------------------------------------
		//	防護柵
		//---------------------------------------------------------
		private ModelFence Fence
		{
			get {
				// Only the fence-wall model has a fence. The plain wall type returns null, and
				// btn落石条件_Click passes that null to the rockfall dialog unchanged.
				if ( Ckind == ECounterType.落石防護柵擁壁 ) {
					return ((CtFwall.ModelFwall)m_counter).Fence;
				}
				return null;
			}
		}

		/// <summary>
		/// Button types for the help icons in the stability sheet's sub-item column, on the
		/// eccentricity, sliding-factor and bearing rows.
		/// </summary>
		private ButtonCellType m_btn転倒 = new ButtonCellType();
		private ButtonCellType m_btn滑動 = new ButtonCellType();
		private ButtonCellType m_btn支持力 = new ButtonCellType();

		//---------------------------------------------------------
		//	コンストラクタ
		//---------------------------------------------------------
		public PgWall( Project prj, FmMain frm )
		{
			// The designer controls must exist before the spreads and the picture box are
			// configured below.
			InitializeComponent();

			Project = prj; // プロジェクト参照
			MainForm = frm;
			// When no counter is active, m_counter stays null and Ckind throws on first use.
			if ( Project.ActiveCounter != null ) {
				m_counter = Project.ActiveCounter;
			}

			//--------------------------------
			// サイズテープル初期化
			//--------------------------------
			m_btnS = new ButtonCellType[ SR行数 ];
			for ( int ii = 0; ii < SR行数; ii++ ) {
				m_btnS[ ii ] = new ButtonCellType();
			}

			SpreadS = fpSpreadSize;
			// Shared spread setup is applied first. The sheet size, scroll bars and selection
			// policy are set after it, so these page-specific values are the last ones applied.
			UiUtil.InitSpread( SpreadS );

			// シートのサイズ設定
			SheetS = SpreadS.ActiveSheet;
			// With both scroll bars off, all 6 × 13 cells have to fit inside the fixed 355 × 295
			// control size.
			SheetS.ColumnCount = SC列数;
			SheetS.RowCount = SR行数;
			SpreadS.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
			SpreadS.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
			SpreadS.Width = 355;
			SpreadS.Height = 295;
			SpreadS.AutoClipboard = true;
			SheetS.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Range;

			// ヘッダー設定
			MakeSizeHeader( SheetS );

			//--------------------------------
			// 安定計算テーブル初期化
			//--------------------------------
			SpreadA = fpSpreadAntei;
			// The stability sheet gets the same setup with 17 columns and 8 rows in a fixed 821 ×
			// 190 area.
			UiUtil.InitSpread( SpreadA );

			// シートのサイズ設定
			SheetA = SpreadA.ActiveSheet;
			SheetA.ColumnCount = AC列数;
			SheetA.RowCount = AR行数;
			SpreadA.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
			SpreadA.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
			SpreadA.Width = 821;
			SpreadA.Height = 190;
			SpreadA.AutoClipboard = true;
			SheetA.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Range;

			// ヘッダー設定
			MakeAnteiHeader( SheetA );

			// 画像
			m_cvs = new CanvasWfm( pbImage.Width, pbImage.Height );
			// The view wraps the canvas. pbImage_Paint draws the wall through it, and the mouse
			// handlers pan and zoom it.
			m_view = new Symerix.Draw.View( m_cvs );

			m_initFlg = true;
		}

		//---------------------------------------------------------------------------------
		//	表示
		//---------------------------------------------------------------------------------
		private void PgWall_Shown( object sender, EventArgs e )
		{
			// The resize handler is called once the form is shown. The concrete value cell then
			// gets focus, so typing starts in the first size row.
			PgWall_Resize( sender, e );
			SheetS.SetActiveCell( SRコンクリート, SC値 );
			SpreadS.Focus();
		}

		//---------------------------------------------------------------------------------
		//	サイズ変更
		//---------------------------------------------------------------------------------
		private void PgWall_Resize( object sender, EventArgs e )
		{
			if ( m_initFlg == false ) {
				return;
			}
		}

		//---------------------------------------------------------------------------------
		//	寸法線描画
		//---------------------------------------------------------------------------------
		private void pbImage_Paint( object sender, PaintEventArgs e )
		{
			// The drawing flags follow the radio buttons on each paint. 形状 turns dimensions and
			// numbers on; 形状(のみ) turns dimensions off and leaves the number flag as it was. For
			// 模式図, dataToUi hides pbImage.
			if ( rb寸法.Checked ) {
				m_drawWall.Flg寸法 = true;
				m_drawWall.Flg数値 = true;
			} else if ( rb形のみ.Checked ) {
				m_drawWall.Flg寸法 = false;
			}

			// Drawing is bracketed by BeginDraw and EndDraw on the Graphics of the paint event.
			m_cvs.BeginDraw( e.Graphics );
			m_drawWall.DrawModel( m_view );
			m_cvs.EndDraw();
		}

		//---------------------------------------------------------------------------------
		//	サイズ値変更
		//---------------------------------------------------------------------------------
		private void fpSpreadSize_Change( object sender, ChangeEventArgs e )
		{
			// Every edit path copies the whole UI into the model before rebuilding the UI from it,
			// so computed results, judgments and enabled states reflect the new value at once.
			UiToData();
			DataToUi();
		}

		//---------------------------------------------------------------------------------
		//	枠表示
		//---------------------------------------------------------------------------------
		private void fpSpreadSize_Enter( object sender, EventArgs e )
		{
			// A new focus renderer is installed each time: a simple frame while the sheet has
			// focus, and none once focus leaves.
			SpreadS.FocusRenderer = new SpreadForcusCustom( EspForcus.Simple );
		}

		//---------------------------------------------------------------------------------
		//	枠非表示
		//---------------------------------------------------------------------------------
		private void fpSpreadSize_Leave( object sender, EventArgs e )
		{
			SpreadS.FocusRenderer = new SpreadForcusCustom( EspForcus.None );
		}

		//---------------------------------------------------------------------------------
		//	貼付完了
		//---------------------------------------------------------------------------------
		private void fpSpreadSize_ClipboardPasted( object sender, ClipboardPastedEventArgs e )
		{
			// A pasted range can cover several rows, so the whole sheet is read back rather than
			// only the target cell.
			UiToData();
			DataToUi();
		}

		//---------------------------------------------------------------------------------
		//	Delキー処理
		//---------------------------------------------------------------------------------
		private void fpSpreadSize_KeyDown( object sender, KeyEventArgs e )
		{
			// DeleteKeyDown reports whether it handled the key. For any other key the handler
			// returns here without syncing.
			if ( UiUtil.DeleteKeyDown( sender, e ) == false ) {
				return;
			}
			UiToData();
			DataToUi();
		}

		//---------------------------------------------------------------------------------
		//	安定値変更
		//---------------------------------------------------------------------------------
		private void fpSpreadAntei_Change( object sender, ChangeEventArgs e )
		{
			// Allowable values typed into rows 0, 2 or 3 are read back by GetAntei, then the
			// computed rows are refreshed for every situation.
			UiToData();
			DataToUi();
		}

		//---------------------------------------------------------------------------------
		//	枠表示
		//---------------------------------------------------------------------------------
		private void fpSpreadAntei_Enter( object sender, EventArgs e )
		{
			SpreadA.FocusRenderer = new SpreadForcusCustom( EspForcus.Simple );
		}

		//---------------------------------------------------------------------------------
		//	枠非表示
		//---------------------------------------------------------------------------------
		private void fpSpreadAntei_Leave( object sender, EventArgs e )
		{
			SpreadA.FocusRenderer = new SpreadForcusCustom( EspForcus.None );
		}

		//---------------------------------------------------------------------------------
		//	貼付完了
		//---------------------------------------------------------------------------------
		private void fpSpreadAntei_ClipboardPasted( object sender, ClipboardPastedEventArgs e )
		{
			UiToData();
			DataToUi();
		}

		//---------------------------------------------------------------------------------
		//	Delキー処理
		//---------------------------------------------------------------------------------
		private void fpSpreadAntei_KeyDown( object sender, KeyEventArgs e )
		{
			// As on the size sheet, only a handled Delete clears cells and triggers the sync.
			if ( UiUtil.DeleteKeyDown( sender, e ) == false ) {
				return;
			}
			UiToData();
			DataToUi();
		}

		//---------------------------------------------------------------------------------
		//	常時
		//---------------------------------------------------------------------------------
		private void cb常時_CheckedChanged( object sender, EventArgs e )
		{
			if ( m_flgDataToUi ) { // 表示するためにチェック変更しているから戻る
				return;
			}
			// A click changes one situation flag in the model, but the full sync also recomputes
			// which size rows, stability cells and buttons are enabled.
			UiToData();
			DataToUi();
		}

		//---------------------------------------------------------------------------------
		//	落石柵
		//---------------------------------------------------------------------------------
		private void cb落石柵_CheckedChanged( object sender, EventArgs e )
		{
			if ( m_flgDataToUi ) { // 表示するためにチェック変更しているから戻る
				return;
			}
			UiToData();
			DataToUi();
		}

		//---------------------------------------------------------------------------------
		//	地震
		//---------------------------------------------------------------------------------
		private void cb地震_CheckedChanged( object sender, EventArgs e )
		{
			if ( m_flgDataToUi ) { // 表示するためにチェック変更しているから戻る
				return;
			}
			UiToData();
			DataToUi();
		}

		//---------------------------------------------------------------------------------
		//	堆積
		//---------------------------------------------------------------------------------
		private void cb堆積_CheckedChanged( object sender, EventArgs e )
		{
			// Turning 堆積時 on or off changes, through SetSize, whether the 法尻距離 and 堆積勾配 cells
			// accept input.
			if ( m_flgDataToUi ) { // 表示するためにチェック変更しているから戻る
				return;
			}
			UiToData();
			DataToUi();
		}

		//---------------------------------------------------------------------------------
		//	積雪
		//---------------------------------------------------------------------------------
		private void cb積雪_CheckedChanged( object sender, EventArgs e )
		{
			if ( m_flgDataToUi ) { // 表示するためにチェック変更しているから戻る
				return;
			}
			UiToData();
			DataToUi();
		}

		//---------------------------------------------------------------------------------
		//	堆積+落石
		//---------------------------------------------------------------------------------
		private void cb堆積落石_CheckedChanged( object sender, EventArgs e )
		{
			if ( m_flgDataToUi ) { // 表示するためにチェック変更しているから戻る
				return;
			}
			UiToData();
			DataToUi();
		}

		//---------------------------------------------------------------------------------
		//	堆積+積雪
		//---------------------------------------------------------------------------------
		private void cb堆積積雪_CheckedChanged( object sender, EventArgs e )
		{
			if ( m_flgDataToUi ) { // 表示するためにチェック変更しているから戻る
				return;
			}
			UiToData();
			DataToUi();
		}

		//---------------------------------------------------------------------------------
		//	土圧考慮
		//---------------------------------------------------------------------------------
		private void cb土圧考慮_CheckedChanged( object sender, EventArgs e )
		{
			// This flag decides in SetSize whether 根入長 and the excavation rows are editable, and
			// in dataToUi whether the earth-pressure button is enabled.
			if ( m_flgDataToUi ) { // 表示するためにチェック変更しているから戻る
				return;
			}
			UiToData();
			DataToUi();
		}

		//---------------------------------------------------------------------------------
		//	任意荷重考慮
		//---------------------------------------------------------------------------------
		private void cb任意荷重_CheckedChanged( object sender, EventArgs e )
		{
			if ( m_flgDataToUi ) { // 表示するためにチェック変更しているから戻る
				return;
			}
			UiToData();
			DataToUi();
		}

		//---------------------------------------------------------------------------------
		//	形状寸法 ラジオボタン
		//---------------------------------------------------------------------------------
		private void rb模式図_CheckedChanged( object sender, EventArgs e )
		{
			// A radio switch also runs the sync, so that dataToUi swaps the visible picture box.
			// Unchecking one radio and checking another raises two events, so the sync runs once
			// for each radio.
			if ( m_flgDataToUi ) { // 表示するためにチェック変更しているから戻る
				return;
			}
			UiToData();
			DataToUi();
		}

		//---------------------------------------------------------------------------------
		//	形状寸法 ラジオボタン
		//---------------------------------------------------------------------------------
		private void rb寸法_CheckedChanged( object sender, EventArgs e )
		{
			if ( m_flgDataToUi ) { // 表示するためにチェック変更しているから戻る
				return;
			}
			UiToData();
			DataToUi();
		}

		//---------------------------------------------------------------------------------
		//	形状寸法 ラジオボタン
		//---------------------------------------------------------------------------------
		private void rb形のみ_CheckedChanged( object sender, EventArgs e )
		{
			if ( m_flgDataToUi ) { // 表示するためにチェック変更しているから戻る
				return;
			}
			UiToData();
			DataToUi();
		}

		//---------------------------------------------------------------------------------
		//	落石時(擁壁に衝突)
		//---------------------------------------------------------------------------------
		private void cb落石時擁壁_CheckedChanged( object sender, EventArgs e )
		{
			// This flag keeps the wall-shape rows editable in SetSize even when no situation is
			// ticked.
			if ( m_flgDataToUi ) { // 表示するためにチェック変更しているから戻る
				return;
			}
			UiToData();
			DataToUi();
		}

		//---------------------------------------------------------------------------------
		//	土圧条件
		//---------------------------------------------------------------------------------
		private void btn土圧条件_Click( object sender, EventArgs e )
		{
			// This dialog is given the project and main form rather than a wall, and its result is
			// never read back. The live wall is therefore cloned first, and the clone is put back
			// when the dialog closes with anything other than OK.
			using ( FmWallPressure frm = new FmWallPressure( Project, MainForm ) ) {
				ModelWall backupWall = null;	// 退避
				switch ( Ckind ) {
				case ECounterType.落石防護擁壁: backupWall = ((CtPwall.ModelPwall)m_counter).Wall.Clone( m_counter ); break;
				case ECounterType.落石防護柵擁壁: backupWall = ((CtFwall.ModelFwall)m_counter).Wall.Clone( m_counter ); break;
				}
				if ( frm.ShowDialog() != DialogResult.OK ) {
					switch ( Ckind ) {
					// The backup is cloned again when it is restored, so the counter never holds
					// the backupWall instance itself.
					case ECounterType.落石防護擁壁: ((CtPwall.ModelPwall)m_counter).Wall = backupWall.Clone( m_counter ); break;
					case ECounterType.落石防護柵擁壁: ((CtFwall.ModelFwall)m_counter).Wall = backupWall.Clone( m_counter ); break;
					}
				}
				// ClearTmp runs whatever the dialog result. Only then is the UI rebuilt from the
				// wall, which may have been replaced.
				Wall.ClearTmp();
				DataToUi();
			}
		}

		//---------------------------------------------------------------------------------
		//	落石時条件
		//---------------------------------------------------------------------------------
		private void btn落石条件_Click( object sender, EventArgs e )
		{
			// On OK the dialog's wall is cloned into the counter, replacing the previous instance.
			// On any other result the counter's wall reference is left as it was.
			using ( FmWallRockfall frm = new FmWallRockfall( Wall, Fence, m_counter ) ) {
				if ( frm.ShowDialog() == DialogResult.OK ) {
					switch ( Ckind ) {
					case ECounterType.落石防護擁壁: ((CtPwall.ModelPwall)m_counter).Wall = frm.Wall.Clone( m_counter ); break;
					case ECounterType.落石防護柵擁壁: ((CtFwall.ModelFwall)m_counter).Wall = frm.Wall.Clone( m_counter ); break;
					}
				}
				Wall.ClearTmp();
				DataToUi();
			}
		}

		//---------------------------------------------------------------------------------
		//	地震時条件
		//---------------------------------------------------------------------------------
		private void btn地震条件_Click( object sender, EventArgs e )
		{
			// Earthquake conditions follow the same pattern: only an OK result copies frm.Wall
			// into the counter.
			using ( FmWallEarthquake frm = new FmWallEarthquake( Wall, m_counter ) ) {
				if ( frm.ShowDialog() == DialogResult.OK ) {
					switch ( Ckind ) {
					case ECounterType.落石防護擁壁: ((CtPwall.ModelPwall)m_counter).Wall = frm.Wall.Clone( m_counter ); break;
					case ECounterType.落石防護柵擁壁: ((CtFwall.ModelFwall)m_counter).Wall = frm.Wall.Clone( m_counter ); break;
					}
				}
				Wall.ClearTmp();
				DataToUi();
			}
		}

		//---------------------------------------------------------------------------------
		//	積雪時条件
		//---------------------------------------------------------------------------------
		private void btn積雪条件_Click( object sender, EventArgs e )
		{
			// For the fence-wall type, the snow dialog's fence is cloned back as well as its wall.
			// The plain wall type takes only the wall.
			using ( FmWallSnow frm = new FmWallSnow( m_counter, MainForm ) ) {
				if ( frm.ShowDialog() == DialogResult.OK ) {
					switch ( Ckind ) {
					case ECounterType.落石防護擁壁: ((CtPwall.ModelPwall)m_counter).Wall = frm.Wall.Clone( m_counter ); break;
					case ECounterType.落石防護柵擁壁:
						((CtFwall.ModelFwall)m_counter).Wall = frm.Wall.Clone( m_counter );
						((CtFwall.ModelFwall)m_counter).Fence = frm.Fence.Clone( m_counter );
						break;
					}
				}
				Wall.ClearTmp();
				DataToUi();
			}
		}

		//---------------------------------------------------------------------------------
		//	追加荷重条件
		//---------------------------------------------------------------------------------
		private void btn追加荷重_Click( object sender, EventArgs e )
		{
			// Additional loads follow the same pattern. dataToUi hands the new wall instance to
			// the drawing through SetWall.
			using ( FmWallPressureAdd frm = new FmWallPressureAdd( Wall, m_counter ) ) {
				if ( frm.ShowDialog() == DialogResult.OK ) {
					switch ( Ckind ) {
					case ECounterType.落石防護擁壁: ((CtPwall.ModelPwall)m_counter).Wall = frm.Wall.Clone( m_counter ); break;
					case ECounterType.落石防護柵擁壁: ((CtFwall.ModelFwall)m_counter).Wall = frm.Wall.Clone( m_counter ); break;
					}
				}
				Wall.ClearTmp();
				DataToUi();
			}
		}

		//---------------------------------------------------------------------------------
		//	ワード
		//---------------------------------------------------------------------------------
		private void btnWord_Click( object sender, EventArgs e )
		{
			try {
				// The report path comes from MainForm.TempDir, with the base name 基礎検討 and the
				// extension docx.
				string path = MainForm.TempDir.NotLockedFilePath( "基礎検討", "docx" );
				using ( Docx word = new Docx( path, WordBase.ElroRexSectionProp().Build() ) ) {
					// The Docx is disposed when the using block ends, before UiUtil.Show receives
					// the path. A counter type not listed writes no content, but the file is still
					// shown.
					switch ( m_counter.Type ) {
					case ECounterType.落石防護擁壁: new CtPwall.WordPwall( word, (CtPwall.ModelPwall)m_counter ).基礎検討(); break;
					case ECounterType.落石防護柵擁壁: new CtFwall.WordFwall( word, (CtFwall.ModelFwall)m_counter ).基礎検討(); break;
					default: break;
					}
				}
				UiUtil.Show( path );

			} catch ( Exception ex ) {
				// Any failure while building or opening the report is shown to the user in a
				// warning box instead of leaving the click handler as an exception.
				MessageBox.Show( ex.Message, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning );
			}
		}

		//---------------------------------------------------------------------------------
		//	サイズ表 値クリック
		//---------------------------------------------------------------------------------
		private void fpSpreadSize_ButtonClicked( object sender, EditorNotifyEventArgs e )
		{
			// Only the operation column has buttons, so clicks reported for any other column are
			// ignored.
			if ( e.Column != SC操作 ) {
				return;
			}
			switch ( e.Row ) {
			case SRコンクリート: {
				// For the plain wall, σck is picked from a list that starts at the current value
				// and is written back only on OK. For the fence-wall type the value is shared with
				// the fence, so a help page is shown instead of an editor.
				switch ( m_counter.Type ) {
				case ECounterType.落石防護擁壁:
				using ( FmConcrete frm = new FmConcrete() ) {
					frm.Mode = EfmMode.選択;
					frm.Project = Project;
					frm.SelectedBasisStrength = Wall.σck;
					if ( frm.ShowDialog() == DialogResult.OK ) {
						Wall.σck = frm.SelectedBasisStrength;
						DataToUi();
					}
				}
				break;
				case ECounterType.落石防護柵擁壁:			// 連杭
					helpコンクリート();
					break;
				}
				return;
			}
			// Case 2 is SR天端幅. Its help page is shown for both wall types.
			case 2:
				helpBaseWidth();
				return;
			// The back-slope help applies only to the fence-wall type; for the plain wall this
			// case does nothing.
			case SR背面勾配:
				if ( m_counter.Type == ECounterType.落石防護柵擁壁 ) {
					help背面勾配();
				}
				break;
			// Case 8 is SR法尻距離.
			case 8:
				help法尻からの距離();
				break;
			// Case 10 is SR摩擦係数. MakeSizeHeader merges this operation cell over the 付着力 row, so
			// one dialog sets both μw and CB.
			case 10:
				using ( Fm擁壁底面摩擦 frm = new Fm擁壁底面摩擦() ) {
					frm.Mu = Wall.μw;
					if ( frm.ShowDialog( this ) == DialogResult.OK ) {
						Wall.μw = frm.Mu;
						Wall.CB = frm.Cb;
						DataToUi();
					}
				}
				break;
			case SR斜面勾配:
				// The slope dialog starts from θs. An OK result with a null slope leaves θs
				// unchanged and skips the refresh; the break leaves the switch through the using
				// block, so the form is still disposed.
				using ( FmSlope frm = new FmSlope( Wall.θs ) ) {
					if ( frm.ShowDialog( this ) == DialogResult.OK ) {
						if ( ValueD.IsNull( frm.Slope ) ) {
							break;
						}
						Wall.θs = frm.Slope;
						DataToUi();
					}
				}
				break;
			}
		}

		//---------------------------------------------------------------------------------
		//	安定表　値クリック
		//---------------------------------------------------------------------------------
		private void fpSpreadAntei_ButtonClicked( object sender, EditorNotifyEventArgs e )
		{
			// The help icons sit in the sub-item column. Rows 0, 2 and 3 are AR偏心位置, AR滑動安全率 and
			// AR支持力, the same rows that MakeAnteiHeader gives icons.
			if ( e.Column != AC副項目 ) {
				return;
			}

			switch ( e.Row ) {
			case 0:	help転倒();	break;
			case 2: help滑動();	break;
			case 3: help支持力();	break;
			}
		}

		//---------------------------------------------------------------------------------
		//	データ Ui
		//---------------------------------------------------------------------------------
		public void DataToUi()
		{
			// The flag is raised before any checkbox is touched and lowered only after the label
			// is set, so every CheckedChanged handler returns early during the rebuild.
			m_flgDataToUi = true;
			dataToUi();
			// Z is formatted through its parameter descriptor. labelZ starts hidden in the
			// designer.
			var text = PmWall.Z.ToText( Wall.Z );
			labelZ.Text = "粘着高=" + text + "(m)";
			m_flgDataToUi = false;
		}

		//---------------------------------------------------------------------------------
		//	データ Ui
		//---------------------------------------------------------------------------------
		private void dataToUi()
		{
			// Checkboxes first, then the size sheet, then the stability sheet. Each of the three
			// reads the wall again and returns without changes when there is none.
			SetSituation();
			SetSize( SheetS );
			SetAntei( SheetA );

			#region モデル図
			// 土圧考慮、追加荷重
			var wall = Wall;
			if ( wall != null ) {
				cb土圧考慮.Checked = wall.Flg土圧を考慮する;
				cb追加荷重.Checked = wall.Flg追加荷重;
			}

			// モデル図
			if ( rb模式図.Checked ) {
				// The schematic depends on the counter type: pbPicture for the plain wall and
				// pbPicture2 for the fence wall, with the drawn view hidden.
				pbImage.Visible = false;
				switch ( m_counter.Type ) {
				case ECounterType.落石防護擁壁:
					pbPicture.Visible = true;
					pbPicture2.Visible = false;
					break;
				case ECounterType.落石防護柵擁壁:
					pbPicture.Visible = false;
					pbPicture2.Visible = true;
					break;
				}
			} else if ( rb寸法.Checked ) {
				// Both shape modes show the drawn view and invalidate it, so pbImage_Paint redraws
				// with that mode's flags.
				pbPicture.Visible = false;
				pbPicture2.Visible = false;
				pbImage.Visible = true;
				pbImage.Invalidate();

			} else if ( rb形のみ.Checked ) {
				pbPicture.Visible = false;
				pbPicture2.Visible = false;
				pbImage.Visible = true;
				pbImage.Invalidate();
			}

			// コントロール状態
			var flg = !wall.SituationIsAllOff;
			btn土圧条件.Enabled = wall.Flg土圧を考慮する & flg;
			btn追加荷重.Enabled = wall.Flg追加荷重 & flg;
			// Each condition button follows the situations that use it: rockfall for 落石時 or
			// 堆積と落石時, earthquake for 地震時, and snow for 積雪時 or 堆積と積雪時.
			btn落石条件.Enabled = wall.SituationIsOn( Esituation.落石時 ) || wall.SituationIsOn( Esituation.堆積と落石時 );
			btn地震条件.Enabled = wall.SituationIsOn( Esituation.地震時 );
			btn積雪条件.Enabled = wall.SituationIsOn( Esituation.積雪時 ) || wall.SituationIsOn( Esituation.堆積と積雪時 );

			cb土圧考慮.Enabled = wall.SituationIsOffTidy( Esituation.堆積時 ) & flg;
			cb追加荷重.Enabled = flg;

			btnWord.Enabled = flg;

			#endregion

			// UI状態
			m_drawWall.SetWall( Wall );
			// The drawing is pointed at Wall again on every rebuild, because a dialog may have put
			// a clone in the counter. Its view is then reset against m_view.
			m_drawWall.ResetView( m_view );
		}

		//---------------------------------------------------------------------------------
		//	Ui データ
		//---------------------------------------------------------------------------------
		public void UiToData()
		{
			// Mirror of dataToUi: situations, sizes and allowables, then the two checkbox flags,
			// all written into the same wall.
			GetSituation();
			GetSize( SheetS );
			GetAntei( SheetA );

			// 土圧考慮、追加荷重
			var wall = Wall;
			if ( wall != null ) {
				wall.Flg土圧を考慮する = cb土圧考慮.Checked;
				wall.Flg追加荷重 = cb追加荷重.Checked;
			}
		}

		//---------------------------------------------------------------------------------
		//	異常状態設定
		//---------------------------------------------------------------------------------
		private void SetSituation()
		{
			var wall = Wall;
			if ( wall == null ) {
				return;
			}
			// Each checkbox mirrors one Esituation flag; cb落石柵 maps to 落石時.
			cb常時.Checked = wall.SituationIsOn( Esituation.常時 );
			cb地震.Checked = wall.SituationIsOn( Esituation.地震時 );
			cb堆積.Checked = wall.SituationIsOn( Esituation.堆積時 );
			cb積雪.Checked = wall.SituationIsOn( Esituation.積雪時 );
			cb落石柵.Checked = wall.SituationIsOn( Esituation.落石時 );
			cb堆積落石.Checked = wall.SituationIsOn( Esituation.堆積と落石時 );
			cb堆積積雪.Checked = wall.SituationIsOn( Esituation.堆積と積雪時 );
			// The plain wall type shows the three fence-related situations but disables them, so
			// they cannot be changed. The fence wall enables all seven.
			switch ( Ckind ) {
			case ECounterType.落石防護擁壁:
				cb落石柵.Enabled = false;
				cb堆積落石.Enabled = false;
				cb堆積積雪.Enabled = false;
				break;
			case ECounterType.落石防護柵擁壁:
				cb落石柵.Enabled = true;
				cb堆積落石.Enabled = true;
				cb堆積積雪.Enabled = true;
				break;
			}
			cb落石時擁壁.Checked = wall.Flg落石衝突検討;
		}

		//---------------------------------------------------------------------------------
		//	異常状態設定
		//---------------------------------------------------------------------------------
		private void GetSituation()
		{
			var wall = Wall;
			if ( wall == null ) {
				return;
			}
			// All seven situations and the wall-collision flag are written on every call. That
			// includes disabled checkboxes, which write back the value SetSituation put there.
			wall.SetSituation( Esituation.常時, cb常時.Checked );
			wall.SetSituation( Esituation.落石時, cb落石柵.Checked );
			wall.SetSituation( Esituation.地震時, cb地震.Checked );
			wall.SetSituation( Esituation.堆積時, cb堆積.Checked );
			wall.SetSituation( Esituation.積雪時, cb積雪.Checked );
			wall.SetSituation( Esituation.堆積と落石時, cb堆積落石.Checked );
			wall.SetSituation( Esituation.堆積と積雪時, cb堆積積雪.Checked );
			wall.Flg落石衝突検討 = cb落石時擁壁.Checked;
		}

		//---------------------------------------------------------------------------------
		//	サイズ設定
		//---------------------------------------------------------------------------------
		private void SetSize( SheetView sheet )
		{
			var wall = Wall;
			if ( wall == null ) {
				return;
			}

			// 値
			sheet.Cells[ SRコンクリート, SC値 ].Value = PmWall.σck.ToSpread( wall.σck );
			// Values are converted through the matching PmWall descriptor. σck is displayed here,
			// but GetSize never reads it back.
			sheet.Cells[ SR擁壁高, SC値 ].Value = PmWall.H1.ToSpread( wall.H1 );
			sheet.Cells[ SR天端幅, SC値 ].Value = PmWall.B1.ToSpread( wall.B1 );
			sheet.Cells[ SR前面勾配, SC値 ].Value = PmWall.N1.ToSpread( wall.N1 );
			sheet.Cells[ SR背面勾配, SC値 ].Value = PmWall.N2.ToSpread( wall.N2 );
			sheet.Cells[ SR根入長, SC値 ].Value = PmWall.H2.ToSpread( wall.H2 );
			sheet.Cells[ SR掘削余裕幅, SC値 ].Value = PmWall.B3.ToSpread( wall.B3 );
			sheet.Cells[ SR掘削勾配, SC値 ].Value = PmWall.N.ToSpread( wall.N );
			sheet.Cells[ SR法尻距離, SC値 ].Value = PmWall.B.ToSpread( wall.B );
			sheet.Cells[ SR堆積勾配, SC値 ].Value = PmWall.β.ToSpread( wall.β );
			sheet.Cells[ SR斜面勾配, SC値 ].Value = PmWall.θs.ToSpread( wall.θs );
			sheet.Cells[ SR摩擦係数, SC値 ].Value = PmWall.μw.ToSpread( wall.μw );
			sheet.Cells[ SR付着力, SC値 ].Value = PmWall.CB.ToSpread( wall.CB );

			// 計算対象が無い場合はセル無効
			var flg = Wall.SituationIsAllOff;
			// flg here means that no situation is on. The wall-collision check keeps the concrete,
			// height, top-width, front-slope and hillside-slope rows usable even then; otherwise
			// those rows become Disuse.
			if ( flg == false || wall.Flg落石衝突検討 ) {
				switch ( m_counter.Type ) {
				case ECounterType.落石防護擁壁:
					// Plain wall: the strength is select-only and is changed through the list
					// button. Fence wall: the value cell is locked and the button shows help,
					// because the value is shared.
					UiUtil.SetCellStat( sheet.Cells[ SRコンクリート, SC値 ], EcellStat.Selectonly );
					UiUtil.SetCellStat( sheet.Cells[ SRコンクリート, SC操作 ], EcellStat.Input );
					UiUtil.SetCellIcon( sheet.Cells[ SRコンクリート, SC操作 ], m_btnS[ SRコンクリート ], EsupportIcon.List );
					break;
				case ECounterType.落石防護柵擁壁:			// 連杭
					UiUtil.SetCellStat( sheet.Cells[ SRコンクリート, SC値 ], EcellStat.LockFocus );
					UiUtil.SetCellStat( sheet.Cells[ SRコンクリート, SC操作 ], EcellStat.Input );
					UiUtil.SetCellIcon( sheet.Cells[ SRコンクリート, SC操作 ], m_btnS[ SRコンクリート ], EsupportIcon.Help );
					break;
				}
			} else {
				UiUtil.SetCellStat( sheet.Cells[ SRコンクリート, SC値 ], EcellStat.Disuse );
				UiUtil.SetCellStat( sheet.Cells[ SRコンクリート, SC操作 ], EcellStat.Disuse );
			}

			// Example: with all situations off and 落石時擁壁 on, 擁壁高 is Input, while 根入長 stays Disuse
			// because that row also needs a situation on and 土圧考慮.
			UiUtil.SetCellStat( sheet.Cells[ SR擁壁高, SC値 ], (flg == false || wall.Flg落石衝突検討) ? EcellStat.Input : EcellStat.Disuse );
			UiUtil.SetCellStat( sheet.Cells[ SR擁壁高, SC操作 ], EcellStat.Disuse );
			if ( flg == false || wall.Flg落石衝突検討 ) {
				switch ( m_counter.Type ) {
				case ECounterType.落石防護擁壁:
					UiUtil.SetCellStat( sheet.Cells[ SR天端幅, SC値 ], EcellStat.Input );
					UiUtil.SetCellStat( sheet.Cells[ SR天端幅, SC操作 ], EcellStat.Disuse );
					UiUtil.SetCellIcon( sheet.Cells[ SR天端幅, SC操作 ], m_btnS[ SR天端幅 ], EsupportIcon.None );
					break;
				case ECounterType.落石防護柵擁壁:			// 連杭
					UiUtil.SetCellStat( sheet.Cells[ SR天端幅, SC値 ], EcellStat.LockFocus );
					UiUtil.SetCellStat( sheet.Cells[ SR天端幅, SC操作 ], EcellStat.Input );
					break;
				}
			} else {
				UiUtil.SetCellStat( sheet.Cells[ SR天端幅, SC値 ], EcellStat.Disuse );
				UiUtil.SetCellStat( sheet.Cells[ SR天端幅, SC操作 ], EcellStat.Disuse );
			}
			UiUtil.SetCellStat( sheet.Cells[ SR前面勾配, SC値 ], (flg == false || wall.Flg落石衝突検討) ? EcellStat.Input : EcellStat.Disuse );
			UiUtil.SetCellStat( sheet.Cells[ SR前面勾配, SC操作 ], EcellStat.Disuse );
			// The back slope is editable only for the fence-wall type with at least one situation
			// on.
			UiUtil.SetCellStat( sheet.Cells[ SR背面勾配, SC値 ], (flg == false && m_counter.Type == ECounterType.落石防護柵擁壁) ? EcellStat.Input : EcellStat.Disuse );
			UiUtil.SetCellStat( sheet.Cells[ SR背面勾配, SC操作 ], EcellStat.Disuse );
			// The excavation rows need both a ticked situation and 土圧考慮.
			UiUtil.SetCellStat( sheet.Cells[ SR根入長, SC値 ], (flg == false && wall.Flg土圧を考慮する) ? EcellStat.Input : EcellStat.Disuse );
			UiUtil.SetCellStat( sheet.Cells[ SR根入長, SC操作 ], EcellStat.Disuse );
			// With the 盛土部圧 formula, the excavation margin width is never editable.
			if ( wall.Enum土圧式 == E土圧算出式.盛土部圧 ) {
				UiUtil.SetCellStat( sheet.Cells[ SR掘削余裕幅, SC値 ], EcellStat.Disuse );
			} else {
				UiUtil.SetCellStat( sheet.Cells[ SR掘削余裕幅, SC値 ], (flg == false && wall.Flg土圧を考慮する) ? EcellStat.Input : EcellStat.Disuse );
			}
			UiUtil.SetCellStat( sheet.Cells[ SR掘削余裕幅, SC操作 ], EcellStat.Disuse );

			UiUtil.SetCellStat( sheet.Cells[ SR掘削勾配, SC値 ], (flg == false && wall.Flg土圧を考慮する) ? EcellStat.Input : EcellStat.Disuse );
			UiUtil.SetCellStat( sheet.Cells[ SR掘削勾配, SC操作 ], EcellStat.Disuse );
			// flgB is true when any of the three deposit situations is on.
			var flgB = Wall.SituationIsOn( Esituation.堆積時 ) || Wall.SituationIsOn( Esituation.堆積と積雪時 ) || Wall.SituationIsOn( Esituation.堆積と落石時 );
			// With either of the two cut formulas, the toe distance is editable whenever any
			// situation is on. With other formulas it is editable only when a deposit situation is
			// on.
			if ( wall.Enum土圧式 == E土圧算出式.切土部土圧1 || wall.Enum土圧式 == E土圧算出式.切土部土圧2 ) {
				UiUtil.SetCellStat( sheet.Cells[ SR法尻距離, SC値 ], flg ? EcellStat.Disuse : EcellStat.Input );
			} else {
				UiUtil.SetCellStat( sheet.Cells[ SR法尻距離, SC値 ], flgB ? EcellStat.Input : EcellStat.Disuse );
			}
			UiUtil.SetCellStat( sheet.Cells[ SR法尻距離, SC操作 ], EcellStat.Disuse );

			UiUtil.SetCellStat( sheet.Cells[ SR堆積勾配, SC値 ], flgB ? EcellStat.Input : EcellStat.Disuse );
			UiUtil.SetCellStat( sheet.Cells[ SR堆積勾配, SC操作 ], EcellStat.Disuse );

			UiUtil.SetCellStat( sheet.Cells[ SR斜面勾配, SC値 ], (flg == false || wall.Flg落石衝突検討) ? EcellStat.Input : EcellStat.Disuse );
			UiUtil.SetCellStat( sheet.Cells[ SR斜面勾配, SC操作 ], EcellStat.Disuse );
			// Friction and its list button follow only the any-situation rule. 付着力 shares that
			// merged button, so its own operation cell stays Disuse.
			UiUtil.SetCellStat( sheet.Cells[ SR摩擦係数, SC値 ], (flg == false) ? EcellStat.Input : EcellStat.Disuse );
			UiUtil.SetCellStat( sheet.Cells[ SR摩擦係数, SC操作 ], (flg == false) ? EcellStat.Input : EcellStat.Disuse );
			UiUtil.SetCellStat( sheet.Cells[ SR付着力, SC値 ], (flg == false) ? EcellStat.Input : EcellStat.Disuse );
			UiUtil.SetCellStat( sheet.Cells[ SR付着力, SC操作 ], EcellStat.Disuse );

			// For the fence wall, these states and help icons are applied after the general rules
			// above, so they override the Disuse set earlier on the top-width and back-slope
			// buttons.
			if ( m_counter.Type == ECounterType.落石防護柵擁壁 ) {
				UiUtil.SetCellStat( sheet.Cells[ SR天端幅, SC操作 ], EcellStat.Input );
				UiUtil.SetCellIcon( sheet.Cells[ SR天端幅, SC操作 ], m_btnS[ SR天端幅 ], EsupportIcon.Help );
				UiUtil.SetCellStat( sheet.Cells[ SR背面勾配, SC操作 ], EcellStat.Input );
				UiUtil.SetCellIcon( sheet.Cells[ SR背面勾配, SC操作 ], m_btnS[ SR背面勾配 ], EsupportIcon.Help );
				UiUtil.SetCellIcon( sheet.Cells[ SR法尻距離, SC操作 ], m_btnS[ SR法尻距離 ], EsupportIcon.Help );
			}
		
			// 斜面勾配
			UiUtil.SetCellIcon( sheet.Cells[ SR斜面勾配, SC操作 ], m_btnS[ SR斜面勾配 ], EsupportIcon.Detail );
		}

		//---------------------------------------------------------------------------------
		//	サイズ
		//---------------------------------------------------------------------------------
		private void GetSize( SheetView sheet )
		{
			var wall = Wall;
			if ( wall == null ) {
				return;
			}
			// Each value cell is converted back through its PmWall descriptor. The concrete row is
			// skipped, because on this page σck is set only by the selection dialog.
			wall.H1 = PmWall.H1.FromSpread( sheet.Cells[ SR擁壁高, SC値 ].Value );
			wall.B1 = PmWall.B1.FromSpread( sheet.Cells[ SR天端幅, SC値 ].Value );
			wall.N1 = PmWall.N1.FromSpread( sheet.Cells[ SR前面勾配, SC値 ].Value );
			wall.N2 = PmWall.N2.FromSpread( sheet.Cells[ SR背面勾配, SC値 ].Value );
			wall.H2 = PmWall.H2.FromSpread( sheet.Cells[ SR根入長, SC値 ].Value );
			wall.B3 = PmWall.B3.FromSpread( sheet.Cells[ SR掘削余裕幅, SC値 ].Value );
			wall.N = PmWall.N.FromSpread( sheet.Cells[ SR掘削勾配, SC値 ].Value );
			wall.B = PmWall.B.FromSpread( sheet.Cells[ SR法尻距離, SC値 ].Value );
			wall.β = PmWall.β.FromSpread( sheet.Cells[ SR堆積勾配, SC値 ].Value );
			wall.θs = PmWall.θs.FromSpread( sheet.Cells[ SR斜面勾配, SC値 ].Value );
			wall.μw = PmWall.μw.FromSpread( sheet.Cells[ SR摩擦係数, SC値 ].Value );
			wall.CB = PmWall.CB.FromSpread( sheet.Cells[ SR付着力, SC値 ].Value );
		}

		//---------------------------------------------------------------------------------
		//	安定計算結果設定
		//---------------------------------------------------------------------------------
		private void SetAntei( SheetView sheet )
		{
			var wall = Wall;
			if ( wall == null ) {
				return;
			}

			// 値
			for ( int ii = 0; ii < 7; ii++ ) {
				// ii runs over the seven situations and is cast straight to Esituation, and cc = 3
				// + 2 × ii picks its value column. For example, ii = 0 gives column 3 (常時), ii = 4
				// gives column 11 (落石時) and ii = 6 gives column 15 (堆積＋積雪時).
				Esituation sit = (Esituation)ii;
				var flg = Wall.SituationIsOn( sit );
				int cc = AC常時 + ii * 2;
				// Allowable limits are written for every situation, including those that are off.
				// The state lines at the end of the loop only disable them.
				sheet.Cells[ AR偏心位置, cc ].Value = PmWall.許容偏心距離分母.ToSpread( wall.許容偏心距離分母( sit ) );
				sheet.Cells[ AR偏心距離, cc ].Value = PmWall.許容偏心距離.ToSpread( wall.許容偏心距離( sit ) );
				sheet.Cells[ AR滑動安全率, cc ].Value = PmWall.滑動安全率.ToSpread( wall.滑動安全率( sit ) );
				sheet.Cells[ AR支持力, cc ].Value = PmWall.許容支持力度.ToSpread( wall.許容支持力度( sit ) );
				// Context(sit) is called before the computed eccentricity, sliding and bearing
				// values of the same situation are read.
				wall.Context( sit );
				sheet.Cells[ AR転倒, cc ].Value = PmWall.e.ToSpread( wall.Abs_e( sit ) );
				UiUtil.SetCellJudge( sheet.Cells[ AR転倒, cc + 1 ], wall.結果_転倒( sit ) );

				// When no horizontal force acts in this situation, the sliding cell is blanked and
				// disabled and judged unnecessary instead of showing a factor.
				if ( wall.水平力が発生するか( sit ) ) {
					sheet.Cells[ AR滑動, cc ].Value = PmWall.Fss.ToSpread( wall.Fss( sit ) );
					UiUtil.SetCellStat( sheet.Cells[ AR滑動, cc ], EcellStat.LockFocus );
					UiUtil.SetCellJudge( sheet.Cells[ AR滑動, cc + 1 ], wall.結果_滑動( sit ) );
				} else {
					sheet.Cells[ AR滑動, cc ].Value = null;
					UiUtil.SetCellStat( sheet.Cells[ AR滑動, cc ], EcellStat.Disuse );
					UiUtil.SetCellJudge( sheet.Cells[ AR滑動, cc + 1 ], EJudge.Unnecessary );
				}

				sheet.Cells[ AR支持q1, cc ].Value = PmWall.q1.ToSpread( wall.q1( sit ) );
				UiUtil.SetCellJudge( sheet.Cells[ AR支持q1, cc + 1 ], wall.結果_支持q1( sit ) );

				sheet.Cells[ AR支持q2, cc ].Value = PmWall.q2.ToSpread( wall.q2( sit ) );
				UiUtil.SetCellJudge( sheet.Cells[ AR支持q2, cc + 1 ], wall.結果_支持q2( sit ) );

				// 無効
				UiUtil.SetCellStat( sheet.Cells[ AR偏心位置, cc ], (flg) ? EcellStat.Input : EcellStat.Disuse );
				UiUtil.SetCellStat( sheet.Cells[ AR滑動安全率, cc ], (flg) ? EcellStat.Input : EcellStat.Disuse );
				UiUtil.SetCellStat( sheet.Cells[ AR支持力, cc ], (flg) ? EcellStat.Input : EcellStat.Disuse );

			}

			// Second pass: for the plain wall type, the computed cells and judgments of columns
			// 11, 13 and 15 (ii = 4 to 6) are disabled. Columns below AC落石時 are skipped.
			for ( int ii = 0; ii < 7; ii++ ) {
				int cc = AC常時 + ii * 2;
				if ( cc < AC落石時 ) {
					continue;
				}
				switch ( Ckind ) {
				case ECounterType.落石防護擁壁:
					UiUtil.SetCellStat( sheet.Cells[ AR偏心距離, cc ], EcellStat.Disuse );
					UiUtil.SetCellStat( sheet.Cells[ AR転倒, cc ], EcellStat.Disuse );
					UiUtil.SetCellStat( sheet.Cells[ AR転倒, cc + 1 ], EcellStat.Disuse );
					UiUtil.SetCellStat( sheet.Cells[ AR滑動, cc ], EcellStat.Disuse );
					UiUtil.SetCellStat( sheet.Cells[ AR滑動, cc + 1 ], EcellStat.Disuse );
					UiUtil.SetCellStat( sheet.Cells[ AR支持q1, cc ], EcellStat.Disuse );
					UiUtil.SetCellStat( sheet.Cells[ AR支持q1, cc + 1 ], EcellStat.Disuse );
					UiUtil.SetCellStat( sheet.Cells[ AR支持q2, cc ], EcellStat.Disuse );
					UiUtil.SetCellStat( sheet.Cells[ AR支持q2, cc + 1 ], EcellStat.Disuse );
					break;
				}
			}
		}

		//---------------------------------------------------------------------------------
		//	安定計算結果取得
		//---------------------------------------------------------------------------------
		private void GetAntei( SheetView sheet )
		{
			var wall = Wall;
			if ( wall == null ) {
				return;
			}
			// Only the three user-entered allowable rows are read back. The eccentricity-distance
			// row and all computed rows are output only.
			for ( int ii = 0; ii < 7; ii++ ) {
				Esituation sit = (Esituation)ii;
				int cc = AC常時 + ii * 2;
				wall.Set許容偏心距離分母( sit, PmWall.許容偏心距離分母.FromSpread( sheet.Cells[ AR偏心位置, cc ].Value ) );
				wall.Set滑動安全率( sit, PmWall.滑動安全率.FromSpread( sheet.Cells[ AR滑動安全率, cc ].Value ) );
				wall.Set許容支持力度( sit, PmWall.許容支持力度.FromSpread( sheet.Cells[ AR支持力, cc ].Value ) );
			}
		}

		//---------------------------------------------------------------------------------
		//	サイズヘッダー設定
		//---------------------------------------------------------------------------------
		private void MakeSizeHeader( SheetView sheet )
		{
			// 分類
			int cc = SC分類;
			sheet.ColumnHeader.Columns[ cc ].Width = 47;
			sheet.ColumnHeader.Cells[ 0, cc ].Value = string.Empty;
			sheet.Columns[ cc ].CellType = new TextCellType();
			// Category labels are merged vertically: 擁壁形状 covers rows 1 to 4, 掘削 rows 5 to 7, 堆積
			// rows 8 and 9, and 擁壁底面 rows 10 and 11. 斜面勾配 spans the category and item columns of
			// row 12.
			sheet.Cells[ SR擁壁高, cc ].CellType = new TextCellType() { WordWrap = true };
			sheet.Cells[ SR擁壁高, cc ].Value = "擁壁形状";
			sheet.Cells[ SR擁壁高, cc ].RowSpan = 4;

			sheet.Cells[ SR根入長, cc ].Value = "掘削";
			sheet.Cells[ SR根入長, cc ].RowSpan = 3;

			sheet.Cells[ SR法尻距離, cc ].Value = "堆積";
			sheet.Cells[ SR法尻距離, cc ].RowSpan = 2;

			sheet.Cells[ SR斜面勾配, cc ].Value = "斜面勾配";
			sheet.Cells[ SR斜面勾配, cc ].ColumnSpan = 2;

			sheet.Cells[ SRコンクリート, cc ].Value = "部材";
			sheet.Cells[ SR摩擦係数, cc ].CellType = new TextCellType() { WordWrap = true };
			sheet.Cells[ SR摩擦係数, cc ].Value = "擁壁底面";
			sheet.Cells[ SR摩擦係数, cc ].RowSpan = 2;

			// 項目
			cc = SC項目;
			sheet.ColumnHeader.Columns[ cc ].Width = 118;
			sheet.ColumnHeader.Cells[ 0, cc ].Value = "項目";
			sheet.Columns[ cc ].CellType = new TextCellType();
			sheet.Cells[ SRコンクリート, SC項目 ].Value = "コンクリート設計基準強度";
			sheet.Cells[ SRコンクリート, SC項目 ].Font = new System.Drawing.Font( AppConst.SpreadHeaderFontName, 9.0f, GraphicsUnit.Point );
			// The concrete item text spans the item and symbol columns, so that row shows no
			// symbol.
			sheet.Cells[ SRコンクリート, SC項目 ].ColumnSpan = 2;
			sheet.Cells[ SR擁壁高, SC項目 ].Value = "擁壁高";
			sheet.Cells[ SR天端幅, SC項目 ].Value = "天端幅";
			sheet.Cells[ SR前面勾配, SC項目 ].Value = "前面勾配";
			sheet.Cells[ SR背面勾配, SC項目 ].Value = "背面勾配";
			sheet.Cells[ SR根入長, SC項目 ].Value = "根入長";
			sheet.Cells[ SR掘削余裕幅, SC項目 ].Value = "掘削余裕幅";
			sheet.Cells[ SR掘削勾配, SC項目 ].Value = "掘削勾配";
			sheet.Cells[ SR法尻距離, SC項目 ].Value = "法尻からの距離";
			sheet.Cells[ SR堆積勾配, SC項目 ].Value = "堆積勾配";
			sheet.Cells[ SR斜面勾配, SC項目 ].Value = "斜面勾配";
			sheet.Cells[ SR摩擦係数, SC項目 ].Value = "摩擦係数";
			sheet.Cells[ SR付着力, SC項目 ].Value = "付着力";

			// 記号
			cc = SC記号;
			sheet.ColumnHeader.Columns[ cc ].Width = 50;
			sheet.ColumnHeader.Cells[ 0, cc ].Value = "記号";
			sheet.Columns[ cc ].CellType = new TextCellType();
			sheet.Columns[ SC記号 ].HorizontalAlignment = CellHorizontalAlignment.Center;
			sheet.Cells[ SR擁壁高, cc ].Value = "H1";
			sheet.Cells[ SR天端幅, cc ].Value = "B1";
			sheet.Cells[ SR前面勾配, cc ].Value = "N1";
			sheet.Cells[ SR背面勾配, cc ].Value = "N2";
			sheet.Cells[ SR根入長, cc ].Value = "H2";
			sheet.Cells[ SR掘削余裕幅, cc ].Value = "B3";
			sheet.Cells[ SR掘削勾配, cc ].Value = "N";
			sheet.Cells[ SR法尻距離, cc ].Value = "B";
			sheet.Cells[ SR堆積勾配, cc ].Value = "β";
			sheet.Cells[ SR斜面勾配, cc ].Value = "θs";
			sheet.Cells[ SR摩擦係数, cc ].Value = "μw";
			sheet.Cells[ SR付着力, cc ].Value = "CB";

			// 単位
			cc = SC単位;
			sheet.ColumnHeader.Columns[ cc ].Width = 50;
			sheet.ColumnHeader.Cells[ 0, cc ].Value = "単位";
			sheet.Columns[ cc ].CellType = new TextCellType();
			sheet.Columns[ SC単位 ].HorizontalAlignment = CellHorizontalAlignment.Center;
			sheet.Cells[ SRコンクリート, cc ].Value = "N/mm2";
			sheet.Cells[ SRコンクリート, cc ].Font = new System.Drawing.Font( AppConst.SpreadHeaderFontName, 8, GraphicsUnit.Point );
			sheet.Cells[ SR擁壁高, cc ].Value = "m";
			sheet.Cells[ SR天端幅, cc ].Value = "m";
			sheet.Cells[ SR前面勾配, cc ].Value = "(1:n)";
			sheet.Cells[ SR背面勾配, cc ].Value = "(1:n)";
			sheet.Cells[ SR根入長, cc ].Value = "m";
			sheet.Cells[ SR掘削余裕幅, cc ].Value = "m";
			sheet.Cells[ SR掘削勾配, cc ].Value = "(1:n)";
			sheet.Cells[ SR法尻距離, cc ].Value = "m";
			sheet.Cells[ SR堆積勾配, cc ].Value = "°";
			sheet.Cells[ SR斜面勾配, cc ].Value = "°";
			sheet.Cells[ SR摩擦係数, cc ].Value = "";
			sheet.Cells[ SR付着力, cc ].Value = "";

			// 値
			cc = SC値;
			// The value column is numeric with IME disabled. SetCellRange gives each listed row
			// the limits of its PmWall descriptor.
			sheet.Columns[ cc ].ImeMode = System.Windows.Forms.ImeMode.Disable;
			sheet.ColumnHeader.Columns[ cc ].Width = 65;
			sheet.ColumnHeader.Cells[ 0, cc ].Value = "値";
			sheet.Columns[ cc ].CellType = new NumberCellType();

			UiUtil.SetCellRange( sheet.Cells[ SR擁壁高, cc ], PmWall.H1 );
			UiUtil.SetCellRange( sheet.Cells[ SR天端幅, cc ], PmWall.B1 );
			UiUtil.SetCellRange( sheet.Cells[ SR前面勾配, cc ], PmWall.N1 );
			UiUtil.SetCellRange( sheet.Cells[ SR背面勾配, cc ], PmWall.N2 );
			UiUtil.SetCellRange( sheet.Cells[ SR根入長, cc ], PmWall.H2 );
			UiUtil.SetCellRange( sheet.Cells[ SR掘削余裕幅, cc ], PmWall.B3 );
			UiUtil.SetCellRange( sheet.Cells[ SR掘削勾配, cc ], PmWall.N );
			UiUtil.SetCellRange( sheet.Cells[ SR法尻距離, cc ], PmWall.B );
			UiUtil.SetCellRange( sheet.Cells[ SR堆積勾配, cc ], PmWall.β );
			UiUtil.SetCellRange( sheet.Cells[ SR斜面勾配, cc ], PmWall.θs );
			UiUtil.SetCellRange( sheet.Cells[ SR摩擦係数, cc ], PmWall.μw );
			UiUtil.SetCellRange( sheet.Cells[ SRコンクリート, cc ], PmWall.σck );
			sheet.Cells[ SRコンクリート, cc ].HorizontalAlignment = CellHorizontalAlignment.Center;

			// 計算ボタン
			cc = SC操作;
			sheet.ColumnHeader.Columns[ cc ].Width = 23;
			sheet.ColumnHeader.Cells[ 0, cc ].Value = "";
			sheet.Columns[ cc ].HorizontalAlignment = CellHorizontalAlignment.Center;
			// The whole operation column is button-typed, but only the friction cell gets an icon
			// here, merged over two rows. SetSize assigns the other icons and states on every
			// refresh.
			sheet.Columns[ SC操作 ].CellType = new ButtonCellType();
			sheet.Cells[ SR摩擦係数, cc ].RowSpan = 2;
			UiUtil.SetCellIcon( sheet.Cells[ SR摩擦係数, cc ], m_btnS[ SR摩擦係数 ], EsupportIcon.List );

			// 共通
			for ( int rr = 0; rr < SR行数; rr++ ) {
				// Initial states: the label columns are locked and every value cell is open for
				// input. SetSize narrows the value states later.
				UiUtil.SetCellStat( sheet.Cells[ rr, SC分類 ], EcellStat.LockFocus );
				UiUtil.SetCellStat( sheet.Cells[ rr, SC項目 ], EcellStat.LockFocus );
				UiUtil.SetCellStat( sheet.Cells[ rr, SC記号 ], EcellStat.LockFocus );
				UiUtil.SetCellStat( sheet.Cells[ rr, SC単位 ], EcellStat.LockFocus );
				UiUtil.SetCellStat( sheet.Cells[ rr, SC値 ], EcellStat.Input );
			}
		}

		//---------------------------------------------------------------------------------
		//	安定ヘッダー作成
		//---------------------------------------------------------------------------------
		private void MakeAnteiHeader( SheetView sheet )
		{
			int cc = 0;
			// Column 0 holds two top-down labels, one over the four allowable rows and one over
			// the four computed rows.
			sheet.ColumnHeader.Columns[ cc ].Width = 20;
			sheet.ColumnHeader.Cells[ 0, cc ].Value = "";
			sheet.Columns[ cc ].CellType = new TextCellType();
			sheet.Columns[ cc ].HorizontalAlignment = CellHorizontalAlignment.Center;

			sheet.Cells[ AR偏心位置, cc ].Value = "許容値";
			sheet.Cells[ AR偏心位置, cc ].CellType = new TextCellType() { TextOrientation = FarPoint.Win.TextOrientation.TextTopDown };
			sheet.Cells[ AR偏心位置, cc ].RowSpan = 4;
			sheet.Cells[ AR転倒, cc ].Value = "計算値";
			sheet.Cells[ AR転倒, cc ].CellType = new TextCellType() { TextOrientation = FarPoint.Win.TextOrientation.TextTopDown };
			sheet.Cells[ AR転倒, cc ].RowSpan = 4;

			cc = 1;
			sheet.ColumnHeader.Columns[ cc ].Width = 97;
			sheet.ColumnHeader.Cells[ 0, cc ].Value = "項目";
			// The item header spans the item and sub-item columns.
			sheet.ColumnHeader.Cells[ 0, cc ].ColumnSpan = 2;
			sheet.Columns[ cc ].CellType = new TextCellType();
			sheet.Columns[ cc ].Font = new System.Drawing.Font( AppConst.SpreadHeaderFontName, 8.0f, GraphicsUnit.Point );

			sheet.Cells[ AR偏心位置, cc ].Value = "偏心距離分母 X";
			sheet.Cells[ AR偏心距離, cc ].Value = "偏心距離(m)   B2÷X";
			// The eccentricity-distance label spans into the sub-item column, because that row has
			// no help button.
			sheet.Cells[ AR偏心距離, cc ].ColumnSpan = 2;
			sheet.Cells[ AR滑動安全率, cc ].Value = "滑動安全率";
			sheet.Cells[ AR支持力, cc ].Value = "支持力(kN/m2)";
			sheet.Cells[ AR転倒, cc ].Value = "転倒";
			sheet.Cells[ AR転倒, cc ].ColumnSpan = 2;
			sheet.Cells[ AR滑動, cc ].Value = "滑動";
			sheet.Cells[ AR滑動, cc ].ColumnSpan = 2;
			sheet.Cells[ AR支持q1, cc ].Value = "支持";
			sheet.Cells[ AR支持q1, cc ].RowSpan = 2;

			cc = 2;
			sheet.ColumnHeader.Columns[ cc ].Width = 37;
			sheet.Columns[ cc ].HorizontalAlignment = CellHorizontalAlignment.Center;
			// Help buttons for rows 0, 2 and 3. fpSpreadAntei_ButtonClicked dispatches on those
			// row numbers.
			UiUtil.SetCellIcon( sheet.Cells[ AR偏心位置, cc ], m_btn転倒, EsupportIcon.Help );
			UiUtil.SetCellIcon( sheet.Cells[ AR滑動安全率, cc ], m_btn滑動, EsupportIcon.Help );
			UiUtil.SetCellIcon( sheet.Cells[ AR支持力, cc ], m_btn支持力, EsupportIcon.Help );
			sheet.Cells[ AR支持q1, cc ].Value = "q1";
			sheet.Cells[ AR支持q2, cc ].Value = "q2";

			// Each value column is 65 wide and is named in a header that also spans its 30-wide
			// judgment column. The blocks can come in any order, because each one addresses its
			// own column directly.
			cc = 3;
			sheet.ColumnHeader.Columns[ cc ].Width = 65;
			sheet.ColumnHeader.Cells[ 0, cc ].ColumnSpan = 2;
			sheet.ColumnHeader.Cells[ 0, cc ].Value = "常時";
			sheet.Columns[ cc ].HorizontalAlignment = CellHorizontalAlignment.Center;
			sheet.Columns[ cc ].Font = new System.Drawing.Font( AppConst.SpreadHeaderFontName, 8.0f, GraphicsUnit.Point );

			cc = 4;
			// Judgment columns are plain text cells.
			sheet.ColumnHeader.Columns[ cc ].Width = 30;
			sheet.Columns[ cc ].CellType = new TextCellType();
			sheet.Columns[ cc ].HorizontalAlignment = CellHorizontalAlignment.Center;
			sheet.Columns[ cc ].Font = new System.Drawing.Font( AppConst.SpreadHeaderFontName, 8.0f, GraphicsUnit.Point );

			cc = 11;
			sheet.ColumnHeader.Columns[ cc ].Width = 65;
			sheet.ColumnHeader.Cells[ 0, cc ].ColumnSpan = 2;
			sheet.ColumnHeader.Cells[ 0, cc ].Value = "落石時";
			sheet.Columns[ cc ].HorizontalAlignment = CellHorizontalAlignment.Center;
			sheet.Columns[ cc ].Font = new System.Drawing.Font( AppConst.SpreadHeaderFontName, 8.0f, GraphicsUnit.Point );

			cc = 12;
			sheet.ColumnHeader.Columns[ cc ].Width = 30;
			sheet.Columns[ cc ].CellType = new TextCellType();
			sheet.Columns[ cc ].HorizontalAlignment = CellHorizontalAlignment.Center;
			sheet.Columns[ cc ].Font = new System.Drawing.Font( AppConst.SpreadHeaderFontName, 8.0f, GraphicsUnit.Point );

			cc = 5;
			sheet.ColumnHeader.Columns[ cc ].Width = 65;
			sheet.ColumnHeader.Cells[ 0, cc ].ColumnSpan = 2;
			sheet.ColumnHeader.Cells[ 0, cc ].Value = "地震時";
			sheet.Columns[ cc ].HorizontalAlignment = CellHorizontalAlignment.Center;
			sheet.Columns[ cc ].Font = new System.Drawing.Font( AppConst.SpreadHeaderFontName, 8.0f, GraphicsUnit.Point );

			cc = 6;
			sheet.ColumnHeader.Columns[ cc ].Width = 30;
			sheet.Columns[ cc ].CellType = new TextCellType();
			sheet.Columns[ cc ].HorizontalAlignment = CellHorizontalAlignment.Center;
			sheet.Columns[ cc ].Font = new System.Drawing.Font( AppConst.SpreadHeaderFontName, 8.0f, GraphicsUnit.Point );

			cc = 7;
			sheet.ColumnHeader.Columns[ cc ].Width = 65;
			sheet.ColumnHeader.Cells[ 0, cc ].ColumnSpan = 2;
			sheet.ColumnHeader.Cells[ 0, cc ].Value = "堆積時";
			sheet.Columns[ cc ].HorizontalAlignment = CellHorizontalAlignment.Center;
			sheet.Columns[ cc ].Font = new System.Drawing.Font( AppConst.SpreadHeaderFontName, 8.0f, GraphicsUnit.Point );

			cc = 8;
			sheet.ColumnHeader.Columns[ cc ].Width = 30;
			sheet.Columns[ cc ].CellType = new TextCellType();
			sheet.Columns[ cc ].HorizontalAlignment = CellHorizontalAlignment.Center;
			sheet.Columns[ cc ].Font = new System.Drawing.Font( AppConst.SpreadHeaderFontName, 8.0f, GraphicsUnit.Point );

			cc = 9;
			sheet.ColumnHeader.Columns[ cc ].Width = 65;
			sheet.ColumnHeader.Cells[ 0, cc ].ColumnSpan = 2;
			sheet.ColumnHeader.Cells[ 0, cc ].Value = "積雪時";
			sheet.Columns[ cc ].HorizontalAlignment = CellHorizontalAlignment.Center;
			sheet.Columns[ cc ].Font = new System.Drawing.Font( AppConst.SpreadHeaderFontName, 8.0f, GraphicsUnit.Point );

			cc = 10;
			sheet.ColumnHeader.Columns[ cc ].Width = 30;
			sheet.Columns[ cc ].CellType = new TextCellType();
			sheet.Columns[ cc ].HorizontalAlignment = CellHorizontalAlignment.Center;
			sheet.Columns[ cc ].Font = new System.Drawing.Font( AppConst.SpreadHeaderFontName, 8.0f, GraphicsUnit.Point );

			cc = 13;
			sheet.ColumnHeader.Columns[ cc ].Width = 65;
			sheet.ColumnHeader.Cells[ 0, cc ].ColumnSpan = 2;
			sheet.ColumnHeader.Cells[ 0, cc ].Value = "堆積＋落石時";
			sheet.Columns[ cc ].HorizontalAlignment = CellHorizontalAlignment.Center;
			sheet.Columns[ cc ].Font = new System.Drawing.Font( AppConst.SpreadHeaderFontName, 8.0f, GraphicsUnit.Point );

			cc = AC堆積落石OK;
			sheet.ColumnHeader.Columns[ cc ].Width = 30;
			sheet.Columns[ cc ].CellType = new TextCellType();
			sheet.Columns[ cc ].HorizontalAlignment = CellHorizontalAlignment.Center;
			sheet.Columns[ cc ].Font = new System.Drawing.Font( AppConst.SpreadHeaderFontName, 8.0f, GraphicsUnit.Point );

			cc = AC堆積積雪時;
			sheet.ColumnHeader.Columns[ cc ].Width = 65;
			sheet.ColumnHeader.Cells[ 0, cc ].ColumnSpan = 2;
			sheet.ColumnHeader.Cells[ 0, cc ].Value = "堆積＋積雪時";
			sheet.Columns[ cc ].HorizontalAlignment = CellHorizontalAlignment.Center;
			sheet.Columns[ cc ].Font = new System.Drawing.Font( AppConst.SpreadHeaderFontName, 8.0f, GraphicsUnit.Point );

			cc = AC堆積積雪OK;
			sheet.ColumnHeader.Columns[ cc ].Width = 30;
			sheet.Columns[ cc ].CellType = new TextCellType();
			sheet.Columns[ cc ].HorizontalAlignment = CellHorizontalAlignment.Center;
			sheet.Columns[ cc ].Font = new System.Drawing.Font( AppConst.SpreadHeaderFontName, 8.0f, GraphicsUnit.Point );

			// cc = 3, 5, … 15 visits each situation's value column. The allowable rows merge the
			// value and judgment columns into one input; the computed rows keep them apart and
			// right-align the value.
			for ( cc = 3; cc <= AC堆積積雪時; cc += 2 ) {
				sheet.Cells[ AR偏心位置, cc ].ColumnSpan = 2;	UiUtil.SetCellRange( sheet.Cells[ AR偏心位置, cc ], PmWall.許容偏心距離分母 );
				sheet.Cells[ AR偏心距離, cc ].ColumnSpan = 2;	UiUtil.SetCellRange( sheet.Cells[ AR偏心距離, cc ], PmWall.許容偏心距離 );
				sheet.Cells[ AR滑動安全率, cc ].ColumnSpan = 2; UiUtil.SetCellRange( sheet.Cells[ AR滑動安全率, cc ], PmWall.滑動安全率 );
				sheet.Cells[ AR支持力, cc ].ColumnSpan = 2;		UiUtil.SetCellRange( sheet.Cells[ AR支持力, cc ], PmWall.許容支持力度 );
				UiUtil.SetCellRange( sheet.Cells[ AR転倒, cc ], PmWall.Mo );
				sheet.Cells[ AR転倒, cc ].HorizontalAlignment = CellHorizontalAlignment.Right;
				UiUtil.SetCellRange( sheet.Cells[ AR滑動, cc ], PmWall.Mr );
				sheet.Cells[ AR滑動, cc ].HorizontalAlignment = CellHorizontalAlignment.Right;
				UiUtil.SetCellRange( sheet.Cells[ AR支持q1, cc ], PmWall.q1 );
				sheet.Cells[ AR支持q1, cc ].HorizontalAlignment = CellHorizontalAlignment.Right;
				UiUtil.SetCellRange( sheet.Cells[ AR支持q2, cc ], PmWall.q2 );
				sheet.Cells[ AR支持q2, cc ].HorizontalAlignment = CellHorizontalAlignment.Right;
			}

			// 共通
			for ( int rr = 0; rr < AR行数; rr++ ) {
				// The three label columns are locked as header cells on every row.
				UiUtil.SetCellStat( sheet.Cells[ rr, ACタグ ], EcellStat.LockHeader );
				UiUtil.SetCellStat( sheet.Cells[ rr, AC項目 ], EcellStat.LockHeader );
				UiUtil.SetCellStat( sheet.Cells[ rr, AC副項目 ], EcellStat.LockHeader );
			}
			// The allowable rows other than the eccentricity distance take input with IME off.
			// That distance and all computed rows are locked, and SetAntei later disables the
			// input rows per situation.
			for ( cc = AC常時; cc < AC列数; cc++ ) {
				UiUtil.SetCellStat( sheet.Cells[ AR偏心位置, cc ], EcellStat.Input );
				sheet.Cells[ AR偏心位置, cc ].ImeMode = System.Windows.Forms.ImeMode.Off;
				UiUtil.SetCellStat( sheet.Cells[ AR偏心距離, cc ], EcellStat.LockFocus );
				UiUtil.SetCellStat( sheet.Cells[ AR滑動安全率, cc ], EcellStat.Input );
				sheet.Cells[ AR滑動安全率, cc ].ImeMode = System.Windows.Forms.ImeMode.Off;
				UiUtil.SetCellStat( sheet.Cells[ AR支持力, cc ], EcellStat.Input );
				sheet.Cells[ AR支持力, cc ].ImeMode = System.Windows.Forms.ImeMode.Off;
				UiUtil.SetCellStat( sheet.Cells[ AR転倒, cc ], EcellStat.LockFocus );
				UiUtil.SetCellStat( sheet.Cells[ AR滑動, cc ], EcellStat.LockFocus );
				UiUtil.SetCellStat( sheet.Cells[ AR支持q1, cc ], EcellStat.LockFocus );
				UiUtil.SetCellStat( sheet.Cells[ AR支持q2, cc ], EcellStat.LockFocus );
			}

			// 無効項目
			switch ( Ckind ) {
			case ECounterType.落石防護擁壁:
				// For the plain wall type, the three fence-related situation headers get the
				// disused background, matching the cells that SetAntei disables.
				sheet.ColumnHeader.Cells[ 0, AC落石時 ].BackColor = AppConst.ColorCellBackDisuse;
				sheet.ColumnHeader.Cells[ 0, AC堆積落石時 ].BackColor = AppConst.ColorCellBackDisuse;
				sheet.ColumnHeader.Cells[ 0, AC堆積積雪時 ].BackColor = AppConst.ColorCellBackDisuse;
				break;
			case ECounterType.落石防護柵擁壁:
				sheet.ColumnHeader.Cells[ 0, AC落石時 ].BackColor = AppConst.ColorCellBackHeader;
				sheet.ColumnHeader.Cells[ 0, AC堆積落石時 ].BackColor = AppConst.ColorCellBackHeader;
				sheet.ColumnHeader.Cells[ 0, AC堆積積雪時 ].BackColor = AppConst.ColorCellBackHeader;
				break;
			}

			// These three sub-item cells, the ones with help icons, are switched to the input
			// state; the rest of that column stays a locked header.
			UiUtil.SetCellStat( sheet.Cells[ AR偏心位置, AC副項目 ], EcellStat.Input );
			UiUtil.SetCellStat( sheet.Cells[ AR滑動安全率, AC副項目 ], EcellStat.Input );
			UiUtil.SetCellStat( sheet.Cells[ AR支持力, AC副項目 ], EcellStat.Input );
		}

		//---------------------------------------------------------------------------------
		//	コンクリート設計基準強度
		//---------------------------------------------------------------------------------
		private void helpコンクリート()
		{
			// Each help page is built as a one-page document named index in a work folder under a
			// temporary directory, then shown modally. The directory is disposed only after the
			// dialog returns.
			using ( TempDir td = new TempDir() ) {

				Document doc = new Document( "work", td.Path );
				var page = doc[ "index" ];
				page.AddH( 4, "コンクリート設計基準強度" );
				page.P = "本項目は防護柵のコンクリート設計基準強度と値を共有しています。";
				page.P = "修正時は防護柵諸元のフローで修正してください。";
				doc.Save();

				// WEBViewFormで表示
				using ( FmWebview web = new FmWebview() ) {
					// The URI must match the document's folder name and page key above, so work
					// and index become work/index.html.
					web.SetUri( new Uri( System.IO.Path.Combine( td.Path, "work", "index.html" ) ) );
					web.Width = 400;
					web.Height = 300;
					web.ShowDialog();
				}
			}
		}

		//---------------------------------------------------------------------------------
		//	背面勾配
		//---------------------------------------------------------------------------------
		private void help背面勾配()
		{
			// Explains why a non-zero back slope blocks the next flow's wall-collision check. It
			// is reached only for the fence-wall type.
			using ( TempDir td = new TempDir() ) {

				Document doc = new Document( "work", td.Path );
				var page = doc[ "index" ];
				page.AddH( 4, "背面勾配制限" );
				page.P = "背面勾配に0以外を設定した場合、次のフロー「擁壁への落石衝突」の照査は行えません。";
				page.P = "基礎に落石が直接衝突する場合、防護擁壁工としての検討を行います。";
				page.P = "検討方法については、「落石対策便覧(H29)」に準じた検討方法を実施しますが、落石防護擁壁の計算手法は実験データから得られたものです。";
				page.P = "そのため、背面に勾配を設けた基礎形状に沿わない手法になる可能性があることから、意図的に計算できないようにしています。";

				doc.Save();

				// WEBViewFormで表示
				using ( FmWebview web = new FmWebview() ) {
					web.SetUri( new Uri( System.IO.Path.Combine( td.Path, "work", "index.html" ) ) );
					web.Width = 400;
					web.Height = 400;
					web.ShowDialog();
				}
			}
		}

		//---------------------------------------------------------------------------------
		//	法尻距離
		//---------------------------------------------------------------------------------
		private void help法尻からの距離()
		{
			// Help for the toe distance, with a figure. It is reached from row 8 of the size
			// sheet.
			using ( TempDir td = new TempDir() ) {

				Document doc = new Document( "work", td.Path );
				var page = doc[ "index" ];
				page.AddH( 4, "法尻からの距離" );
				page.P = "法尻からの距離 Bについて、落石PROと以前のソフト(落石 Ver.4以前)との違いの説明です。";
				page.P = "<br>";

				// The figure is loaded by file name from the application resource folder.
				var svg = System.IO.Path.Combine( AppConst.AppResourceDir, "法尻からの距離.svg" );
				page.AddImage( svg, "" );
				page.P = "<br>";
				page.P = "落石Ver.4以前のソフトを利用されていた方はご注意ください。";
				page.P = "※擁壁の背面勾配が0(垂直)の場合、差はありません。";

				doc.Save();
				// WEBViewFormで表示
				using ( FmWebview web = new FmWebview() ) {
					web.SetUri( new Uri( System.IO.Path.Combine( td.Path, "work", "index.html" ) ) );
					web.Width = 490;
					web.Height = 510;
					web.ShowDialog();
				}

			}
		}

		//---------------------------------------------------------------------------------
		//	基礎幅
		//---------------------------------------------------------------------------------
		private void helpBaseWidth()
		{
			// Help reached from row 2 of the size sheet.
			using ( TempDir td = new TempDir() ) {

				Document doc = new Document( "work", td.Path );
				var page = doc[ "index" ];
				page.AddH( 4, "基礎幅" );
				page.P = "本項目は防護柵の基礎工天端幅:B1と値を共有しています。";
				page.P = "修正時は防護柵諸元のフローで修正してください。";
				doc.Save();

				// WEBViewFormで表示
				using ( FmWebview web = new FmWebview() ) {
					web.SetUri( new Uri( System.IO.Path.Combine( td.Path, "work", "index.html" ) ) );
					web.Width = 400;
					web.Height = 300;
					web.ShowDialog();
				}
			}
		}

		//---------------------------------------------------------------------------------
		//	滑動安全率
		//---------------------------------------------------------------------------------
		private void help滑動()
		{
			// Fixed guidance on sliding safety factors in a 450 × 400 window; nothing is read from
			// the wall.
			using ( TempDir td = new TempDir() ) {

				Document doc = new Document( "work", td.Path );
				var page = doc[ "index" ];
				page.AddH( 4, "滑動安全率" );
				page.AddH( 5, "道路土工 擁壁工指針(平成24年度版) P113より" );
				page.P = "滑動に対する安定の照査では、式(解5-10)により求まる安全率が常時では1.5,地震時では1.2を下回ってはならない。";
				page.AddH( 5, "落石対策便覧(平成29年12月) P192より" );
				page.P = "落石時の安全率は、地盤支持に対して1.5,滑動対して1.5,転倒に対して剛力作用位置の偏心量がB/3以下としてよい。";
				doc.Save();

				// WEBViewFormで表示
				using ( FmWebview web = new FmWebview() ) {
					web.SetUri( new Uri( System.IO.Path.Combine( td.Path, "work", "index.html" ) ) );
					web.Width = 450;
					web.Height = 400;
					web.ShowDialog();
				}
			}
		}

		//---------------------------------------------------------------------------------
		//	転倒
		//---------------------------------------------------------------------------------
		private void help転倒()
		{
			// Help on the eccentricity denominator X for the first allowable row. Its text uses X
			// = 6 for the ordinary case as its example.
			using ( TempDir td = new TempDir() ) {

				Document doc = new Document( "work", td.Path );
				var page = doc[ "index" ];
				page.AddH( 4, "偏心距離分母X" );
				page.P = "転倒に対する安定は、擁壁底面に作用する荷重の合力の作用位置が、擁壁底面の中心より擁壁底面幅の1/X以内であることを照査します。";
				page.P = "例) 常時の場合、X=6であり合力の作用位置が擁壁底面の中心より擁壁底面の1/6幅以内である必要があります。";
				page.P = "<br>";
				page.P = "参考) 道路土工 擁壁工指針(平成24年度版) P111, P118";
				page.P = "参考) 落石対策便覧(平成29年12月) P192";
				doc.Save();

				// WEBViewFormで表示
				using ( FmWebview web = new FmWebview() ) {
					web.SetUri( new Uri( System.IO.Path.Combine( td.Path, "work", "index.html" ) ) );
					web.Width = 450;
					web.Height = 400;
					web.ShowDialog();
				}
			}
		}

		//---------------------------------------------------------------------------------
		//	支持力
		//---------------------------------------------------------------------------------
		private void help支持力()
		{
			// Help on bearing capacity, with a table of allowable vertical bearing values by
			// ground type.
			using ( TempDir td = new TempDir() ) {

				Document doc = new Document( "work", td.Path );
				var page = doc[ "index" ];
				page.AddH( 4, "基礎地盤の種類と許容鉛直支持力度" );
				page.P = "支持に対する安定は、擁壁底面における鉛直地盤反力度が、基礎地盤の許容鉛直支持力を超えないことを照査します。";
				page.AddH( 5, "道路土工 擁壁工指針（平成24年度版）P119より" );
				page.P = "許容鉛直支持力度qa0に解表4-8の値等を用いる場合は,式(解5-17)～式(解5-19)で求まる擁壁底面端部おける鉛直地盤反力度q1,q2が式(解5-15)を満足しなければならない。";
				page.AddH( 5, "擁壁工指針(平成24年度) P.69より 解表4-8の一部" );

				// 11 rows by 3 columns: two header rows and nine ground types.
				var table = new Table( 11, 3 );

				table[ 0, 0 ].Text = "基礎地盤の種類";
				table[ 0, 0 ].ColSpan = 2;
				table[ 0, 0 ].RowSpan = 2;
				table[ 0, 2 ].Text = "許容鉛直支持力度";
				table[ 1, 2 ].Text = "(kN/m2)";
				// Once the first two rows become the header, body rows are addressed from index 0
				// again, which is why ii restarts at 0 for the first ground type.
				table.RowToHeader( 2 );

				int ii = 0;
				// RowSpan groups the subtypes: rock has 3 rows and gravel, sand and clay have 2
				// each, 9 in all.
				table[ ii, 0 ].Text = "岩盤";
				table[ ii, 0 ].RowSpan = 3;
				table[ ii, 1 ].Text = "亀裂の少ない均一な硬岩";
				table[ ii, 2 ].Real = 1000;
				ii++;

				table[ ii, 1 ].Text = "亀裂の多い硬岩";
				table[ ii, 2 ].Real = 600;
				ii++;
				table[ ii, 1 ].Text = "軟岩・土丹";
				table[ ii, 2 ].Real = 300;
				ii++;
				table[ ii, 0 ].Text = "礫層";
				table[ ii, 0 ].RowSpan = 2;
				table[ ii, 1 ].Text = "密なもの";
				table[ ii, 2 ].Real = 600;
				ii++;
				table[ ii, 1 ].Text = "密でないもの";
				table[ ii, 2 ].Real = 300;
				ii++;
				table[ ii, 0 ].Text = "砂質地盤";
				table[ ii, 0 ].RowSpan = 2;
				table[ ii, 1 ].Text = "密なもの";
				table[ ii, 2 ].Real = 300;
				ii++;
				table[ ii, 1 ].Text = "中位なもの";
				table[ ii, 2 ].Real = 200;
				ii++;
				table[ ii, 0 ].Text = "粘性土地盤";
				table[ ii, 0 ].RowSpan = 2;
				table[ ii, 1 ].Text = "非常に硬いもの";
				table[ ii, 2 ].Real = 200;
				ii++;
				table[ ii, 1 ].Text = "硬いもの";
				table[ ii, 2 ].Real = 100;

				// The first two columns and the value header cells share a light green background.
				var green = new Symerix.Draw.Color( 220, 255, 220 );
				table.DefColumns[ 0 ].BackColor = green;
				table.DefColumns[ 1 ].BackColor= green;
				table.Header[ 0 ][ 2 ].BackColor = green;
				table.Header[ 1 ][ 2 ].BackColor = green;
				// Values are printed without decimals and centred.
				for ( int rr = 0; rr < table.CountRow; rr++ ) {
					table[ rr, 2 ].Format = "{0:F0}";
					table[ rr, 2 ].HorizontalAlignment = EhorizontalAlignment.Center;
				}
				page.AddTable( table );

				doc.Save();
				// WEBViewFormで表示
				using ( FmWebview web = new FmWebview() ) {
					web.SetUri( new Uri( System.IO.Path.Combine( td.Path, "work", "index.html" ) ) );
					web.Width = 450;
					web.Height = 550;
					web.ShowDialog();
				}
			}
		}

		//---------------------------------------------------------------------------------
		//	マウス　形状
		//---------------------------------------------------------------------------------
		private Mouse m_mouse = new Mouse();
		/// <summary>
		/// Created with no wall. dataToUi supplies the current wall through SetWall on every
		/// rebuild.
		/// </summary>
		private DrawWall m_drawWall = new DrawWall( null );
		private void pbImage_MouseDown( object sender, MouseEventArgs e )
		{
			switch ( e.Button ) {
			case MouseButtons.Left:
				// Every button starts a drag in m_mouse, but only left and middle drags move the
				// view.
				m_mouse.StartDrag( EButton.Left, e.X, e.Y );
				break;
			case MouseButtons.Right:
				m_mouse.StartDrag( EButton.Right, e.X, e.Y );
				break;
			case MouseButtons.Middle:
				m_mouse.StartDrag( EButton.Middle, e.X, e.Y );
				break;
			case MouseButtons.XButton1:
				m_mouse.StartDrag( EButton.XButton1, e.X, e.Y );
				break;
			case MouseButtons.XButton2:
				m_mouse.StartDrag( EButton.XButton2, e.X, e.Y );
				break;
			}
		}
		private void pbImage_MouseMove( object sender, MouseEventArgs e )
		{
			// Drag records the new position first, so DeltaToPre gives the movement since the
			// previous move event. The origin is shifted by that amount, then the box repaints.
			m_mouse.Drag( e.X, e.Y );
			if ( m_mouse.IsDrag( EButton.Left ) ) {
				// 移動
				Pos2I delta = m_mouse.DeltaToPre( EButton.Left );
				m_view.Fnc.MoveOrigin( delta.X, delta.Y );
				pbImage.Invalidate();
			} else if ( m_mouse.IsDrag( EButton.Middle ) ) {
				// 移動
				Pos2I delta = m_mouse.DeltaToPre( EButton.Middle );
				m_view.Fnc.MoveOrigin( delta.X, delta.Y );
				pbImage.Invalidate();
			}

		}
		private void pbImage_MouseUp( object sender, MouseEventArgs e )
		{
			switch ( e.Button ) {
			case MouseButtons.Left:
				m_mouse.EndDrag( EButton.Left );
				// Releasing a panning button repaints. Right and X buttons only end their
				// tracking.
				pbImage.Invalidate();
				break;
			case MouseButtons.Right:
				m_mouse.EndDrag( EButton.Right );
				break;
			case MouseButtons.Middle:
				m_mouse.EndDrag( EButton.Middle );
				pbImage.Invalidate();
				break;
			case MouseButtons.XButton1:
				m_mouse.EndDrag( EButton.XButton1 );
				break;
			case MouseButtons.XButton2:
				m_mouse.EndDrag( EButton.XButton2 );
				break;
			default:
				break;
			}
		}

		private void pbImage_MouseLeave( object sender, EventArgs e )
		{
			// Leaving the picture box cancels any drag in progress.
			m_mouse.Cancel();
		}

		private void pbImage_MouseWheel( object sender, MouseEventArgs e )
		{
			// Each wheel step zooms about the cursor, by 1.1 in or 0.909 out. These are near
			// inverses: one step in and one out give 1.1 × 0.909 ≈ 0.9999 of the start. Zooming in
			// stops once mRatio reaches 1000, and zooming out stops once it is 1 or less.
			if ( e.Delta == 0 ) {
				return;
			}
			if ( e.Delta > 0 ) {
				if ( m_view.Fnc.X.mRatio < 1000 ) {
					m_view.Fnc.Zoom( new Pos2D( e.X, e.Y ), 1.1 );
				}
			} else {
				if ( m_view.Fnc.X.mRatio > 1 ) {
					m_view.Fnc.Zoom( new Pos2D( e.X, e.Y ), 0.909 );
				}
			}
			pbImage.Invalidate();
		}
	}
}
