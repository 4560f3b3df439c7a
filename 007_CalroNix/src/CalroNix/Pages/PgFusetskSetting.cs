/*
 * Edits one fence-net model taken from the project's active counter and shows its derived
 * quantities and a drawing of its layout. The upper sheet holds the settings, of which only
 * surface treatment and the two block counts accept input. The lower sheet lists computed
 * quantities, and the picture box draws the layout with pan and zoom. Each edit runs UiToData,
 * which writes changed values into the model and rebuilds the area and drawer; DataToUi then
 * refills both sheets, and Invalidate repaints. The model's Kind picks either the Rnet objects or
 * the Plus objects, and Paint relies on Resize having first created the canvas and view.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using ElroRex;
using ElroRex.DalviVex;
using ElroRex.DalviVex.Rnet;
using ElroRex.DalviVex.Plus;
using CalroNix.Forms;
using SeltaTro;
using BraleLio;
using System.IO;


namespace CalroNix.Pages
{
	[System.Runtime.Versioning.SupportedOSPlatform("windows")]
	public partial class PgFusetskSetting : WeifenLuo.WinFormsUI.Docking.DockContent, IPage
	{
		#region 列番号・行番号
		/// <summary>
		/// Column indices of the area sheet. AC列数 (4) becomes its ColumnCount, so a new column must
		/// be added before it and the count raised.
		/// </summary>
		const  int AC項目 = 0;
		const  int AC項目2 = 1;
		const  int AC単位 = 2;
		const  int AC値 = 3;
		const  int AC列数 = 4;

		/// <summary>
		/// Row indices of the area sheet. MakeHeaderArea labels these rows and setArea_rnet,
		/// setArea_plus and getArea read and write them, so all four depend on the same numbering;
		/// AR行数 (11) is the RowCount.
		/// </summary>
		const int AR間隔 = 0;
		const int AR太さ = 1;
		const int AR表面 = 2;
		const int ARブ横 = 3;
		const int ARブ縦 = 4;
		const int ARサ横 = 5;
		const int ARサ縦 = 6;
		const int AR張左 = 7;
		const int AR張右 = 8;
		const int AR張上 = 9;
		const int AR張下 = 10;
		const int AR行数 = 11;


		/// <summary>
		/// Column indices of the quantity sheet, shared by both net kinds.
		/// </summary>
		const int NC項目 = 0;
		const int NC単位 = 1;
		const int NC値 = 2;
		const int NC列数 = 3;

		/// <summary>
		/// Quantity rows for the Rnet kind (14 rows). MakeHeaderNumber_rnet and setNumber_rnet must
		/// agree on this numbering.
		/// </summary>
		const int NR仮設面積R = 0;
		const int NR縦ロープR = 1;
		const int NR縦補強R = 2;
		const int NR横ロープR = 3;
		const int NR横補強R = 4;
		const int NR巻付グR = 5;
		const int NRアンカAR = 6;
		const int NRアンカBR = 7;
		const int NR十字グリップR = 8;
		const int NR十字アンカR = 9;
		const int NRVClipLR = 10;
		const int NRVClipSR = 11;
		const int NR金網R = 12;
		const int NR結合R = 13;
		const int NR行数R = 14;

		/// <summary>
		/// Quantity rows for the Plus kind (12 rows). There is one anchor row and one grip row
		/// here, instead of the Rnet kind's separate A/B anchor rows and two grip rows.
		/// </summary>
		const int NR仮設面積P = 0;
		const int NR縦ロープP = 1;
		const int NR縦補強P = 2;
		const int NR横ロープP = 3;
		const int NR横補強P = 4;
		const int NR巻付グP = 5;
		const int NRアンカP = 6;
		const int NR十字P = 7;
		const int NRVClipLP = 8;
		const int NRVClipSP = 9;
		const int NR金網P = 10;
		const int NR結合P = 11;
		const int NR行数P = 12;
        #endregion


        #region プロパティ	



        public Project Project { get; set; }
		public FmMain MainForm { get; set; }

		/// <summary>
		/// Cast from Project.ActiveCounter in the constructor. It stays null when there is no
		/// active counter, and the explicit cast throws if the counter is some other type.
		/// </summary>
		private ModelFusetsk m_model { get; set; }

		public  FpSpread SpreadA { get; set; }
		SheetView SheetA { get; set; }
		public FpSpread SpreadN { get; set; }
		SheetView SheetN { get; set; }

		/// <summary>
		/// Set to true only while DataToUi is refilling the sheets.
		/// </summary>
		bool m_flgDataToUi { get; set; }

		/// <summary>
		/// Help button placed in the unit cell of the AR表面 row. Clicking it reaches
		/// fpSpreadArea_ButtonClicked.
		/// </summary>
		FarPoint.Win.Spread.CellType.ButtonCellType m_btn表面 = new ButtonCellType();

		#endregion


		#region メンバ変数

		/// <summary>
		/// Set as the last step of the constructor. Until then PgFusetskSetting_Resize does
		/// nothing, because Resize can fire while InitializeComponent sets ClientSize, before
		/// SpreadN has been assigned.
		/// </summary>
		bool m_initFlg;

		/// <summary>
		/// Exactly one area/drawer pair is non-null at a time, chosen by m_model.Kind in
		/// updateDrawer. Paint and resetView dereference the pair that matches Kind.
		/// </summary>
		AreaRnet m_arearnet;
		AreaPlus m_areaplus;
		DrawRnet m_drawrnet;
		DrawPlus m_drawplus;

		/// <summary>
		/// Rebuilt at the picture box's current size on every resize. It stays null until the first
		/// resize that runs after construction.
		/// </summary>
		Symerix.Draw.CanvasWfm m_cvs;
		Symerix.Draw.View m_view;

		/// <summary>
		/// Holds the drag state per mouse button between MouseDown, MouseMove and MouseUp.
		/// </summary>
		Symerix.Ui.Mouse m_mouse = new Symerix.Ui.Mouse();

		#endregion


		#region コンストラクタ
		public PgFusetskSetting(Project prj,FmMain frm)
		{
			InitializeComponent();

			this.Project = prj;
			this.MainForm = frm;

			// With no active counter, the model and drawers stay null. Paint returns early in that
			// case, but most other handlers assume a model.
			if(Project.ActiveCounter != null)
			{
				m_model = (ModelFusetsk)Project.ActiveCounter;

				this.updateDrawer();
			}

			this.SpreadA = this.fpSpreadArea;
			UiUtil.InitSpread(this.SpreadA);
			this.SheetA = this.SpreadA.ActiveSheet;
			// Fixes the area sheet at 4 columns by 11 rows. The quantity sheet gets only its
			// column count here; its row count is set later by MakeHeaderNumber_rnet or
			// MakeHeaderNumber_plus, depending on Kind.
			this.SheetA.ColumnCount = AC列数;
			this.SheetA.RowCount = AR行数;

            //スクロールバーの表示はしない
            this.SpreadA.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.SpreadA.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;

			// Matches the designer width, so the four columns fill the control without a
			// horizontal bar.
			this.SpreadA.Width = 232;

            this.SpreadA.AutoClipboard = true;
			this.SheetA.SelectionPolicy = SelectionPolicy.Range;

			// Cell types and the lock states of the overhang rows are set once here, using Kind as
			// it stands at construction.
			this.MakeHeaderArea(this.SheetA);
			UiUtil.SpreadDisableDeleteKey(this.SpreadA);



			this.SpreadN = this.fpSpreadNumber;
			UiUtil.InitSpread(this.SpreadN);
			this.SheetN = this.SpreadN.ActiveSheet;
			this.SheetN.ColumnCount = NC列数;

			//横スクロールバーの表示はしない
			this.SpreadN.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Always;
			this.SpreadN.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;

			this.SpreadN.Width = 232;

			this.SpreadN.AutoClipboard = true;
			this.SheetN.SelectionPolicy = SelectionPolicy.Range;

			m_initFlg = true;
		}
		#endregion





		#region イベントハンドラ





		private void PgFusetskSetting_Shown(object sender, EventArgs e)
		{
			// Applies the resize layout once the form is shown and its final client size is known.
			PgFusetskSetting_Resize(sender, e);
		}
		private void PgFusetskSetting_Resize(object sender, EventArgs e)
		{
			//画面に表示される前は、位置とサイズが決定していないので、位置とサイズを考慮した処理を行わない
			if (!m_initFlg) { return; }

			//リサイズ
			this.pbTenkai.Width = this.ClientSize.Width - this.pbTenkai.Left - AppConst.UiSpaceRight;
			this.pbTenkai.Height = this.ClientSize.Height - this.pbTenkai.Top - AppConst.UiSpaceBottom;
			this.SpreadN.Height = this.ClientSize.Height - this.SpreadN.Top - AppConst.UiSpaceBottom;

			// A new canvas and view replace the old ones on each resize. resetView then refits the
			// drawing, so any pan or zoom the user applied is lost.
			m_cvs = new Symerix.Draw.CanvasWfm(this.pbTenkai.Width, this.pbTenkai.Height);
			m_view = new Symerix.Draw.View(m_cvs);

			resetView();


			this.pbTenkai.Invalidate();
		}

		private void fpSpreadArea_Enter(object sender, EventArgs e)
		{
			// Shows a simple focus frame only while this sheet has focus; Leave switches it back
			// to none.
			SpreadA.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
		}
		private void fpSpreadArea_Leave(object sender, EventArgs e)
		{
            SpreadA.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
        }

		private void fpSpreadNumber_Enter(object sender, EventArgs e)
		{
			SpreadN.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
		}
		private void fpSpreadNumber_Leave(object sender, EventArgs e)
		{
            SpreadN.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
        }

		private void fpSpreadArea_ButtonClicked(object sender, EditorNotifyEventArgs e)
		{
			// Only the help button in the unit column reacts, and only on the surface treatment
			// row.
			if (e.Column != AC単位) { return; }

			if(e.Row == AR表面)
			{
				help表面();
			}
		}
		private void fpSpreadArea_Change(object sender, ChangeEventArgs e)
		{
			// Reads the edited settings into the model first, then refills both sheets, so that
			// quantities that depend on the new settings are recomputed before the repaint.
			this.UiToData();
			this.DataToUi();
			this.pbTenkai.Invalidate();

		}


		private void fpSpreadArea_KeyDown(object sender, KeyEventArgs e)
		{
			// Delete is swallowed so that it cannot clear cells. Every other key on this sheet
			// triggers a full UI-to-data and data-to-UI round trip.
			if (e.KeyValue == ( int)(Keys.Delete))
			{
				//DELキーの動作を止める
				e.Handled = true;
				return;
			}

			this.UiToData();
			this.DataToUi();
		}
		private void fpSpreadArea_ClipboardPasting(object sender, ClipboardPastingEventArgs e)
		{
			// Setting Handled cancels the paste, so pasted text never reaches the cells and
			// triggers no Change event.
			e.Handled = true;//ペーストの前に行われる
			MessageBox.Show("本表ではペーストは行えません", "確認");
		}







		private void btnZu_Click(object sender, EventArgs e)
		{
			// Exports the layout as an 800 by 800 SVG. The button is hidden in the designer, and
			// the export always builds an Rnet area from the model, whatever its Kind.
			string FILE = Symerix.Dir.Document("test_mi", "rnet.svg");

			var cvs = new Symerix.Draw.CanvasSvg(800, 800);
			var view = new Symerix.Draw.View(cvs);

			var dr = new DrawRnet(m_model.CreateAreaRnet());
			// FlgForWord is set before ResetView, so the view is fitted with that flag in effect.
			dr.FlgForWord = true;
			dr.ResetView(view);

			cvs.BeginDraw();
			dr.DrawModel(view);
			cvs.EndDraw();

			cvs.Save(FILE);

		}


		#endregion








		#region pbTenkai イベントハンドラ

		private void pbTenkai_Paint(object sender, PaintEventArgs e)
		{
			// Nothing is drawn until a model exists; a Kind other than Rnet or Plus also draws
			// nothing.
			if (m_model == null) { return; }

			m_cvs.BeginDraw(e.Graphics);

			switch (m_model.Kind)
			{
				case EFusetskKind.Rnet:
					m_drawrnet.DrawModel(m_view);
					break;
				case EFusetskKind.Plus:
					m_drawplus.DrawModel(m_view);
					break;
			}



			m_cvs.EndDraw();
		}
		private void pbTenkai_MouseEnter(object sender, EventArgs e)
		{
			this.lblPos.Visible = true;
		}
		private void pbTenkai_MouseDown(object sender, MouseEventArgs e)
		{
			// Maps each WinForms button onto the matching drawing-library button and records the
			// press position in pixels.
			switch (e.Button)
			{
				case MouseButtons.Left:
					m_mouse.StartDrag(Symerix.Ui.EButton.Left, e.X, e.Y);
					break;
				case MouseButtons.Right:
					m_mouse.StartDrag(Symerix.Ui.EButton.Right, e.X, e.Y);
					break;
				case MouseButtons.Middle:
					m_mouse.StartDrag(Symerix.Ui.EButton.Middle, e.X, e.Y);
					break;
				case MouseButtons.XButton1:
					m_mouse.StartDrag(Symerix.Ui.EButton.XButton1, e.X, e.Y);
					break;
				case MouseButtons.XButton2:
					m_mouse.StartDrag(Symerix.Ui.EButton.XButton2, e.X, e.Y);
					break;
			}
		}
		private void pbTenkai_MouseMove(object sender, MouseEventArgs e)
		{
			// The position is updated before the deltas are read, so DeltaToPre returns the
			// movement since the previous move event.
			m_mouse.Drag(e.X, e.Y);

			// A left or middle drag pans the view by the pixel delta; a right drag does nothing
			// here.
			if (m_mouse.IsDrag(Symerix.Ui.EButton.Left))
			{
				var delta = m_mouse.DeltaToPre(Symerix.Ui.EButton.Left);
				m_view.Fnc.MoveOrigin(delta.X, delta.Y);
				this.pbTenkai.Invalidate();
			}
			else if (m_mouse.IsDrag(Symerix.Ui.EButton.Middle))
			{
				var delta = m_mouse.DeltaToPre(Symerix.Ui.EButton.Middle);
				m_view.Fnc.MoveOrigin(delta.X, delta.Y);
				this.pbTenkai.Invalidate();
			}

			// Rmap turns the pixel position into model coordinates, which are shown with one
			// decimal place.
			var p = m_view.Fnc.Rmap(e.X, e.Y);
			this.lblPos.Text = string.Format("カーソル位置( {0:F1} , {1:F1} )", p.X, p.Y);
		}
		private void pbTenkai_MouseUp(object sender, MouseEventArgs e)
		{
			switch (e.Button)
			{
				// Releasing the left button also refills both sheets before repainting; releasing
				// right, X1 or X2 only ends the drag.
				case MouseButtons.Left:
					m_mouse.EndDrag(Symerix.Ui.EButton.Left);
					this.DataToUi();
					this.pbTenkai.Invalidate();
					break;
				case MouseButtons.Right:
					m_mouse.EndDrag(Symerix.Ui.EButton.Right);
					break;
				case MouseButtons.Middle:
					m_mouse.EndDrag(Symerix.Ui.EButton.Middle);
					this.pbTenkai.Invalidate();
					break;
				case MouseButtons.XButton1:
					m_mouse.EndDrag(Symerix.Ui.EButton.XButton1);
					break;
				case MouseButtons.XButton2:
					m_mouse.EndDrag(Symerix.Ui.EButton.XButton2);
					break;
			}
		}
		private void pbTenkai_MouseLeave(object sender, EventArgs e)
		{
			// Cancels any drag, so a button released outside the picture box does not leave a drag
			// stuck on.
			m_mouse.Cancel();
			this.lblPos.Visible = false;
		}
		private void pbTenkai_MouseWheel(object sender, MouseEventArgs e)
		{
			// Each wheel event applies a single step, whatever the size of Delta, so a delta of
			// 240 still zooms by 1.1 only once.
			if (e.Delta == 0) { return; }//deltaはマウスホイールの変化量で120の倍数になってます

			if (e.Delta > 0)
			{
				// Zoom-in stops once the scale ratio reaches 1000. Zooming out by 0.909 nearly
				// undoes a 1.1 step (1.1 × 0.909 = 0.9999) and stops at a ratio of 1.0.
				if (m_view.Fnc.X.mRatio < 1000)
				{
					m_view.Fnc.Zoom(new Symerix.Pos2D(e.X, e.Y), 1.1);
				}
			}
			else
			{
				if (m_view.Fnc.X.mRatio > 1.0)
				{
					m_view.Fnc.Zoom(new Symerix.Pos2D(e.X, e.Y), 0.909);
				}

			}
			this.pbTenkai.Invalidate();
		}
		#endregion







		#region DataToUi

		public void DataToUi()
        {
            // The flag stays true for the whole refill, including the nested dataToUi call.
            m_flgDataToUi = true;

            if (m_model != null)
            {
                switch (m_model.Kind)
                {
                    case EFusetskKind.Rnet:
                        this.labelTitle.Text = "積算用設定(ロープネット)";
                        break;
                    case EFusetskKind.Plus:
                        this.labelTitle.Text = "積算用設定(プラスネット)";
                        break;
                }
            }

            // The model null check above covers only the title. dataToUi reads m_model.Kind
            // directly.
            dataToUi();

			this.m_flgDataToUi = false;
		}

		public void dataToUi()
		{
			// Area values first, then quantities, so the quantity sheet reflects the same model
			// state.
			this.setArea(this.SheetA);

			//上の表と連動してる場合がある
            switch (m_model.Kind)
            {
                case EFusetskKind.Rnet:
					// Rebuilds the quantity headers on every refill, because the row count differs
					// by Kind (14 for Rnet, 12 for Plus).
					MakeHeaderNumber_rnet(this.SheetN);
                    this.setNumber_rnet(this.SheetN);

					break;

                case EFusetskKind.Plus:
					MakeHeaderNumber_plus(this.SheetN);
                    this.setNumber_plus(this.SheetN);

                    break;
            }

        }

        public void UiToData()
		{
			// Only the area sheet is read back; the quantity sheet is output only.
			this.getArea(this.SheetA);
		}

		#endregion


		#region DataToUi・UiToData・MakeHeader共通

		private void updateDrawer() 
        {
            // Creates the area for the current Kind and a drawer over it, nulls the other pair,
            // and fits the view to the new drawing.
            switch (m_model.Kind)
            {
                case EFusetskKind.Rnet:
                    m_arearnet = m_model.CreateAreaRnet();
                    m_areaplus = null;
                    m_drawrnet = new DrawRnet(m_arearnet);
                    m_drawplus = null;
					m_drawrnet.ResetView(m_view);
                    break;

                case EFusetskKind.Plus:
                    m_arearnet = null;
                    m_areaplus = m_model.CreateAreaPlus();
                    m_drawrnet = null;
                    m_drawplus = new DrawPlus(m_areaplus);
                    m_drawplus.ResetView(m_view);
                    break;


            }
        }



        private void resetView()
        {

            // Refits the view to whichever drawer matches Kind; that drawer must already exist.
            switch (m_model.Kind)
            {
                case EFusetskKind.Rnet:
                    m_drawrnet.ResetView(m_view);
                    break;

                case EFusetskKind.Plus:
                    m_drawplus.ResetView(m_view);
                    break;

            }
        }


        private void setArea(SheetView sheet)
		{
			// With no model, the area sheet keeps whatever values it last held.
			if (m_model == null) { return; }

            switch (m_model.Kind)
            {
                case EFusetskKind.Rnet:
                    setArea_rnet(sheet);
                    break;

                case EFusetskKind.Plus:
                    setArea_plus(sheet);
                    break;

            }

		}


        private void setArea_rnet(SheetView sheet)
        {
            // This local shadows the class constant of the same name. Both come to 3 (AC項目 0 plus
            // 3), the value column.
            int AC値 = AC項目 + 3;

			//ロープ間隔
			sheet.Cells[AR間隔, AC値].Value = 2;

			//ロープ径
			switch (m_arearnet.Enumロープ種類)
            {
                case EFusetskRope.φ12:
                    sheet.Cells[AR太さ, AC値].Value = "12φ";
                    break;

                case EFusetskRope.φ14:
                    sheet.Cells[AR太さ, AC値].Value = "14φ";
                    break;
            }

			//表面処理
			switch (m_arearnet.Enum表面処理)
			{
				case EFusetskSurface.G:
					sheet.Cells[AR表面, AC値].Value = 0;
					break;
				case EFusetskSurface.ZA:
					sheet.Cells[AR表面, AC値].Value = 1;
					break;
				case EFusetskSurface.TF:
					sheet.Cells[AR表面, AC値].Value = 2;
					break;
			}

			//ブロック数
			sheet.Cells[ARブ横, AC値].Value = (double)m_arearnet.BlockNumberW;
			sheet.Cells[ARブ縦, AC値].Value = (double)m_arearnet.BlockNumberH;

			//領域の大きさ
			sheet.Cells[ARサ横, AC値].Value = m_arearnet.Width;
			sheet.Cells[ARサ縦, AC値].Value = m_arearnet.Height;

			//張り出しロープの長さ
			sheet.Cells[AR張左, AC値].Value = PmFusetsk.ExRopeX.ToSpread(m_arearnet.Xl);
			sheet.Cells[AR張右, AC値].Value = PmFusetsk.ExRopeX.ToSpread(m_arearnet.Xr);
			sheet.Cells[AR張上, AC値].Value = PmFusetsk.ExRopeTop.ToSpread(m_arearnet.Yt);
			sheet.Cells[AR張下, AC値].Value = PmFusetsk.ExRopeBottom.ToSpread(m_arearnet.Yb);

		}

		/// <summary>
		/// Same layout as setArea_rnet, but the rope interval comes from the Plus area, truncated
		/// to int.
		/// </summary>
		private void setArea_plus(SheetView sheet)
		{
			int AC値 = AC項目 + 3;

			//ロープ間隔
			sheet.Cells[AR間隔, AC値].Value = (int)m_areaplus.InterRope;

			//ロープ径
			switch (m_areaplus.Enumロープ種類)
			{
				case EFusetskRope.φ12:
					sheet.Cells[AR太さ, AC値].Value = "12φ";
					break;

				case EFusetskRope.φ14:
					sheet.Cells[AR太さ, AC値].Value = "14φ";
					break;
			}

			//表面処理
			switch (m_areaplus.Enum表面処理)
			{
				case EFusetskSurface.G:
					sheet.Cells[AR表面, AC値].Value = 0;
					break;
				case EFusetskSurface.ZA:
					sheet.Cells[AR表面, AC値].Value = 1;
					break;
				case EFusetskSurface.TF:
					sheet.Cells[AR表面, AC値].Value = 2;
					break;
			}

			//ブロック数
			sheet.Cells[ARブ横, AC値].Value = (double)m_areaplus.BlockNumberW;
			sheet.Cells[ARブ縦, AC値].Value = (double)m_areaplus.BlockNumberH;

			//領域の大きさ
			sheet.Cells[ARサ横, AC値].Value = m_areaplus.Width;
			sheet.Cells[ARサ縦, AC値].Value = m_areaplus.Height;

			//張り出しロープの長さ
			sheet.Cells[AR張左, AC値].Value = PmFusetsk.ExRopeX.ToSpread(0);
			sheet.Cells[AR張右, AC値].Value = PmFusetsk.ExRopeX.ToSpread(0);
			sheet.Cells[AR張上, AC値].Value = PmFusetsk.ExRopeTop.ToSpread(0);
			sheet.Cells[AR張下, AC値].Value = PmFusetsk.ExRopeBottom.ToSpread(0);
		}

		private void getArea(SheetView sheet)
		{
			int ac値 = AC項目 + 3;

			// An empty surface cell is first seeded from the model's current surface, so an empty
			// cell does not register as a change.
			if (sheet.Cells[AR表面, ac値].Value == null)
			{
				sheet.Cells[AR表面, ac値].Value = (int)m_model.EnumSurface;
			}

			EFusetskSurface surface = EFusetskSurface.G;

			// The combo stores its selection as an int index. Any other value type, or an index
			// outside 0 to 2, leaves the surface at G.
			if (sheet.Cells[AR表面, ac値].Value is int)
			{
				switch((int)sheet.Cells[AR表面, ac値].Value)
				{
					case 0:
						surface = EFusetskSurface.G;
						break;
					case 1:
						surface = EFusetskSurface.ZA;
						break;
					case 2:
						surface= EFusetskSurface.TF;
						break;
				}

			}

			// An empty block cell falls back to the parameter's Initial value.
			int blockW = PmFusetsk.ブロック数.Initial;
			if (sheet.Cells[ARブ横, ac値].Value != null) { blockW = ( int)(double)sheet.Cells[ARブ横, ac値].Value; }

			int blockH = PmFusetsk.ブロック数.Initial;
			if (sheet.Cells[ARブ縦, ac値].Value != null) { blockH = ( int)(double)sheet.Cells[ARブ縦, ac値].Value; }

			// The model is written only when the surface or a block count has changed. Sizes and
			// overhang lengths are locked cells and are never read back. For example, if the
			// horizontal block cell holds 3.0 and BlockNumberW is 2, the model takes 3, the drawer
			// is rebuilt and the view is refitted.
			if (surface != m_model.EnumSurface ||
				blockH != m_model.BlockNumberH ||
				blockW != m_model.BlockNumberW)
			{
				m_model.EnumSurface = surface;
				m_model.BlockNumberH = blockH;
				m_model.BlockNumberW = blockW;
				m_arearnet = m_model.CreateAreaRnet();
				m_areaplus = m_model.CreateAreaPlus();

                // updateDrawer creates the area again for the current Kind and fits the view;
                // resetView then fits it a second time.
                this.updateDrawer();
                this.resetView();
				this.pbTenkai.Invalidate();
			}

		}
		#endregion




		#region 数量の出力

		public void setNumber_rnet(SheetView sheet)
		{
			// Builds a fresh area from the model on each call, so the quantities always follow the
			// latest settings.
			var area = m_model.CreateAreaRnet();

			sheet.Cells[NR仮設面積R, NC値].Value = area.BlockArea;
			sheet.Cells[NR縦ロープR, NC値].Value = area.CountRopeV;
			sheet.Cells[NR縦補強R, NC値].Value = area.CountSubRopeV;
			sheet.Cells[NR横ロープR, NC値].Value = area.CountRopeH;
			sheet.Cells[NR横補強R, NC値].Value = area.CountSubRopeH;
			// The row for wrapped grips shows the sum of the M and S grip counts.
			sheet.Cells[NR巻付グR, NC値].Value = area.CountTgripM + area.CountTgripS;
			sheet.Cells[NRアンカAR, NC値].Value = area.CountAnchorA;
			sheet.Cells[NRアンカBR, NC値].Value = area.CountAnchorB;
			sheet.Cells[NR十字グリップR, NC値].Value = area.CountCrossGrip;
			sheet.Cells[NR十字アンカR, NC値].Value = area.CountCrossAnchorGrip;
			sheet.Cells[NRVClipLR, NC値].Value = area.CountClipL;
			sheet.Cells[NRVClipSR, NC値].Value = area.CountClipS;
			sheet.Cells[NR金網R, NC値].Value = area.CountMesh;
			sheet.Cells[NR結合R, NC値].Value = area.CountCoil;
		}


		public void setNumber_plus(SheetView sheet)
		{
			var area = m_model.CreateAreaPlus();

			sheet.Cells[NR仮設面積P, NC値].Value = area.BlockArea;
			sheet.Cells[NR縦ロープP, NC値].Value = area.CountRopeV;
			sheet.Cells[NR縦補強P, NC値].Value = area.CountSubRopeV;
			sheet.Cells[NR横ロープP, NC値].Value = area.CountRopeH;
			sheet.Cells[NR横補強P, NC値].Value = area.CountSubRopeH;
			sheet.Cells[NR巻付グP, NC値].Value = area.CountTgripM + area.CountTgripS;
			sheet.Cells[NRアンカP, NC値].Value = area.CountAnchor;
			sheet.Cells[NR十字P, NC値].Value = area.CountGrip;
			sheet.Cells[NRVClipLP, NC値].Value = area.CountClipL;
			sheet.Cells[NRVClipSP, NC値].Value = area.CountClipS;
			sheet.Cells[NR金網P, NC値].Value = area.CountMesh;
			sheet.Cells[NR結合P, NC値].Value = area.CountCoil;
		}



		#endregion




		#region ヘルプ表示・Windowと連携

		private void help表面()
		{
			// The help page is written as HTML into a temporary folder on the desktop and opened
			// in a modal web view.
			using (Symerix.App.TempDir tdir = new Symerix.App.TempDir(Symerix.App.EtempLocate.TypeDesktop))
			{
				var doc = new Symerix.Html.Document("work", tdir.Path);
				var page = doc["index"];

				page.AddH(4, "表面処理について");

				// 4 rows by 3 columns: a header row followed by one row per surface treatment, in
				// the same order as the combo items.
				Symerix.Data.Table table = new Symerix.Data.Table(4, 3);
				table.DefColumns[0].Width = 60;
				table.DefColumns[1].Width = 150;
				table.DefColumns[2].Width = 300;
				table.DefColumns[0].HorizontalAlignment = Symerix.Text.EhorizontalAlignment.Center;
				table[0, 0].Text = "記号";
				table[0, 1].Text = "表面処理";
				table[0, 1].HorizontalAlignment = Symerix.Text.EhorizontalAlignment.Center;
				table[0, 2].Text = "特徴";
				table[0, 2].HorizontalAlignment = Symerix.Text.EhorizontalAlignment.Center;

				table[1, 0].Text = "G/O";
				table[1, 1].Text = "溶融亜鉛めっき";
				table[1, 2].Text = "高耐久仕様であり山岳地域での耐用年数が50年以上期待できます。<br>地域により標準の処理を選択してください。";
				// The description cell spans two rows, so ZA/O shares the G/O description and has
				// no text of its own in column 2.
				table[1, 2].RowSpan = 2;


				table[2, 0].Text = "ZA/O";
				table[2, 1].Text = "亜鉛・アルミめっき";

				table[3, 0].Text = "TF";
				table[3, 1].Text = "タフコーティッド";
				table[3, 2].Text = "海岸部など塩害地で耐食性が必要な場所で用います。";

				for (int c = 0; c < table.CountColumn; c++)
				{
					table[0, c].BackColor = new Symerix.Draw.Color(220, 255, 220);
				}

				page.AddTable(table);

				doc.Save();



				// The dialog is shown inside the TempDir using block, so the saved page is read
				// while tdir is still in scope.
				using (FmWebview form = new FmWebview())
				{
					form.Width = 570;
					form.Height =360;
					form.SetUri(new Uri(Path.Combine(tdir.Path, "work", "index.html")));

					form.ShowDialog();
				}
			}
		}

		#endregion


		#region Makeヘッダー

		const int MAC項目 = 0;

		private void MakeHeaderArea(SheetView sheet)
		{
			int c;

			c = MAC項目;
			sheet.ColumnHeader.Columns[c].Width = 110;
			sheet.ColumnHeader.Cells[0, c].Value = "項目";
			// The header spans the first three columns, covering the sub-label and unit columns.
			sheet.ColumnHeader.Cells[0, c].ColumnSpan = 3;
			sheet.Columns[c].CellType = new TextCellType();

			sheet.Cells[AR間隔, c].Value = "ロープ間隔";
			// Row labels span columns to fill the unused sub-label and unit cells. The
			// rope-diameter label spans all three, which covers that row's unit cell; the surface
			// label spans two, which leaves the unit cell free for the help button.
			sheet.Cells[AR間隔, c].ColumnSpan = 2;
			sheet.Cells[AR太さ, c].Value = "ロープ径";
			sheet.Cells[AR太さ, c].ColumnSpan = 3;
			sheet.Cells[AR表面, c].Value = "表面処理";
			sheet.Cells[AR表面, c].ColumnSpan = 2;
			sheet.Cells[ARブ横, c].Value = "ブロック数";
			// Row spans group the paired rows: 2 for block count and size, and 4 for the overhang
			// rope rows left, right, top and bottom.
			sheet.Cells[ARブ横, c].RowSpan = 2;
			sheet.Cells[ARサ横, c].Value = "領域サイズ";
			sheet.Cells[ARサ横, c].RowSpan = 2;
			sheet.Cells[AR張左, c].Value = "張り出しロープ";
			sheet.Cells[AR張左, c].RowSpan = 4;

			UiUtil.SetCellStat(sheet.Columns[c], EcellStat.LockFocus);

			const int MAC項目2 = 1;

			c = MAC項目2;
			sheet.ColumnHeader.Columns[c].Width = 30;
			sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
			sheet.Columns[c].CellType = new TextCellType();

			sheet.Cells[ARブ横, c].Value = "横";
			sheet.Cells[ARブ縦, c].Value = "縦";
			sheet.Cells[ARサ横, c].Value = "横";
			sheet.Cells[ARサ縦, c].Value = "縦";
			sheet.Cells[AR張左, c].Value = "左";
			sheet.Cells[AR張右, c].Value = "右";
			sheet.Cells[AR張上, c].Value = "上";
			sheet.Cells[AR張下, c].Value = "下";

			UiUtil.SetCellStat(sheet.Columns[c], EcellStat.LockFocus);

			const int MAC単位 = 2;

			c = MAC単位;

			sheet.ColumnHeader.Columns[c].Width = 30;
			sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
			sheet.Columns[c].CellType = new TextCellType();

			sheet.Cells[AR間隔, c].Value = "m";
			sheet.Cells[ARブ横, c].Value = "－";
			sheet.Cells[ARブ縦, c].Value = "－";
			sheet.Cells[ARサ横, c].Value = "m";
			sheet.Cells[ARサ縦, c].Value = "m";
			sheet.Cells[AR張左, c].Value = "m";
			sheet.Cells[AR張右, c].Value = "m";
			sheet.Cells[AR張上, c].Value = "m";
			sheet.Cells[AR張下, c].Value = "m";

			UiUtil.SetCellStat(sheet.Columns[c], EcellStat.LockFocus);

			UiUtil.SetCellIcon(sheet.Cells[AR表面, c], m_btn表面, EsupportIcon.Help);


			const int MAC値 = 3;

			c = MAC値;
			sheet.ColumnHeader.Columns[c].Width = 60;
			sheet.ColumnHeader.Cells[0, c].Value = "値";
			// The rope-interval cell accepts only whole numbers from 2 to 3, but it is LockFocus
			// below, so it does not accept input.
			sheet.Cells[AR間隔, c].CellType = new NumberCellType() { MinimumValue = 2.0, MaximumValue = 3.0, DecimalPlaces = 0 };
			sheet.Cells[AR太さ, c].CellType = new TextCellType();
			sheet.Cells[AR太さ, c].HorizontalAlignment = CellHorizontalAlignment.Center;

			// With EditorValue.Index, the cell's Value is the selected index (0 to 2) rather than
			// the text, which is what getArea expects.
			sheet.Cells[AR表面, c].CellType = new  ComboBoxCellType()
			{
				Items = new string[] { "G/O", "ZA/O", "TF" },
				EditorValue = EditorValue.Index,
				Editable = false
			};
			sheet.Cells[ARブ横, c].CellType = new NumberCellType() { MinimumValue = PmFusetsk.ブロック数.Min, MaximumValue = PmFusetsk.ブロック数.Max, DecimalPlaces = 0 };
			sheet.Cells[ARブ縦, c].CellType = new NumberCellType() { MinimumValue = PmFusetsk.ブロック数.Min, MaximumValue = PmFusetsk.ブロック数.Max, DecimalPlaces = 0 };
			UiUtil.SetCellRange(sheet.Cells[ARサ横, c], PmFusetsk.領域サイズ);
			UiUtil.SetCellRange(sheet.Cells[ARサ縦, c], PmFusetsk.領域サイズ);

			UiUtil.SetCellRange(sheet.Cells[AR張左, c], PmFusetsk.ExRopeX);
			UiUtil.SetCellRange(sheet.Cells[AR張右, c], PmFusetsk.ExRopeX);
			UiUtil.SetCellRange(sheet.Cells[AR張上, c], PmFusetsk.ExRopeTop);
			UiUtil.SetCellRange(sheet.Cells[AR張下, c], PmFusetsk.ExRopeBottom);

			// Of the value cells, only surface treatment and the two block counts are marked
			// Input; all the others are LockFocus.
			UiUtil.SetCellStat(sheet.Cells[AR間隔, c], EcellStat.LockFocus);
			UiUtil.SetCellStat(sheet.Cells[AR太さ, c], EcellStat.LockFocus);
			
			UiUtil.SetCellStat(sheet.Cells[AR表面, c], EcellStat.Input);
			UiUtil.SetCellStat(sheet.Cells[ARブ横, c], EcellStat.Input);
			UiUtil.SetCellStat(sheet.Cells[ARブ縦, c], EcellStat.Input);

			UiUtil.SetCellStat(sheet.Cells[ARサ横, c], EcellStat.LockFocus);
			UiUtil.SetCellStat(sheet.Cells[ARサ縦, c], EcellStat.LockFocus);


			// The overhang rows are locked for Rnet and marked Disuse for Plus. With no model at
			// construction, their state is not set here.
			if (m_model != null)
			{
				switch (m_model.Kind)
				{
					case EFusetskKind.Rnet:
						UiUtil.SetCellStat(sheet.Cells[AR張左, c], EcellStat.LockFocus);
						UiUtil.SetCellStat(sheet.Cells[AR張右, c], EcellStat.LockFocus);
						UiUtil.SetCellStat(sheet.Cells[AR張上, c], EcellStat.LockFocus);
						UiUtil.SetCellStat(sheet.Cells[AR張下, c], EcellStat.LockFocus);
						break;

					case EFusetskKind.Plus:
						UiUtil.SetCellStat(sheet.Cells[AR張左, c], EcellStat.Disuse);
						UiUtil.SetCellStat(sheet.Cells[AR張右, c], EcellStat.Disuse);
						UiUtil.SetCellStat(sheet.Cells[AR張上, c], EcellStat.Disuse);
						UiUtil.SetCellStat(sheet.Cells[AR張下, c], EcellStat.Disuse);
						break;

				}
			}
		}



		private void MakeHeaderNumber_rnet(SheetView sheet)
		{
			// Setting RowCount first gives the sheet exactly the Rnet rows, and drops any extra
			// rows left from a Plus layout.
			sheet.RowCount = NR行数R;

			int c;

            #region 列０
            c = NC項目;

			sheet.ColumnHeader.Columns[c].Width = 119;
			sheet.ColumnHeader.Cells[0, c].Value = "項目";
			// The header spans the item and unit columns.
			sheet.ColumnHeader.Cells[0, c].ColumnSpan = 2;
			sheet.Columns[c].CellType = new TextCellType();

			sheet.Cells[NR仮設面積R, c].Value = "架設面積";
			sheet.Cells[NR縦ロープR, c].Value = "縦ロープ";
			sheet.Cells[NR縦補強R, c].Value = "縦補強ロープ";
			sheet.Cells[NR横ロープR, c].Value = "横ロープ";
			sheet.Cells[NR横補強R, c].Value = "横補強ロープ";
			sheet.Cells[NR巻付グR, c].Value = "巻付グリップ";
			sheet.Cells[NRアンカAR, c].Value = "アンカーA";
			sheet.Cells[NRアンカBR, c].Value = "アンカーB";
			sheet.Cells[NR十字グリップR, c].Value = "十字グリップ";
			sheet.Cells[NR十字アンカR, c].Value = "十字アンカーグリップ";
			// The longest row label uses the smaller header font.
			sheet.Cells[NR十字アンカR, c].Font = AppConst.SpreadHeaderFontVerySmall;
			sheet.Cells[NRVClipLR, c].Value = "Vクリップ(大)";
			sheet.Cells[NRVClipSR, c].Value = "Vクリップ(小)";
			sheet.Cells[NR金網R, c].Value = "金網";
			sheet.Cells[NR結合R, c].Value = "結合コイル";

			UiUtil.SetCellStat(sheet.Columns[c], EcellStat.LockFocus);

			#endregion

			#region 列１

			c = NC単位;

			sheet.ColumnHeader.Columns[c].Width = 30;
			sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
			sheet.Columns[c].CellType = new TextCellType();

			sheet.Cells[NR仮設面積R, c].Value = "m2";
			sheet.Cells[NR縦ロープR, c].Value = "m";
			sheet.Cells[NR縦補強R, c].Value = "m";
			sheet.Cells[NR横ロープR, c].Value = "m";
			sheet.Cells[NR横補強R, c].Value = "m";
			sheet.Cells[NR巻付グR, c].Value = "本";
			sheet.Cells[NRアンカAR, c].Value = "本";
			sheet.Cells[NRアンカBR, c].Value = "本";
			sheet.Cells[NR十字グリップR, c].Value = "個";
			sheet.Cells[NR十字アンカR, c].Value = "個";
			sheet.Cells[NRVClipLR, c].Value = "個";
			sheet.Cells[NRVClipSR, c].Value = "個";
			sheet.Cells[NR金網R, c].Value = "m2";
			sheet.Cells[NR結合R, c].Value = "個";

			UiUtil.SetCellStat(sheet.Columns[c], EcellStat.LockFocus);
			#endregion

			#region 列２

			c = NC値;
			sheet.ColumnHeader.Columns[c].Width = 60;
			sheet.ColumnHeader.Cells[0, c].Value = "値";
			// Area accepts whole numbers from 0 to 9999999 and the count rows from 0 to 999999;
			// rope lengths take their range from PmFusetsk.RopeLength.
			sheet.Cells[NR仮設面積R, c].CellType = new NumberCellType() { MinimumValue = 0, MaximumValue = 9999999, DecimalPlaces = 0 };
			UiUtil.SetCellRange(sheet.Cells[NR縦ロープR, c], PmFusetsk.RopeLength);
			UiUtil.SetCellRange(sheet.Cells[NR縦補強R, c], PmFusetsk.RopeLength);
			UiUtil.SetCellRange(sheet.Cells[NR横ロープR, c], PmFusetsk.RopeLength);
			UiUtil.SetCellRange(sheet.Cells[NR横補強R, c], PmFusetsk.RopeLength);
			sheet.Cells[NR巻付グR, c].CellType = new NumberCellType() { MinimumValue = 0, MaximumValue = 999999, DecimalPlaces = 0 };
			sheet.Cells[NRアンカAR, c].CellType = new NumberCellType() { MinimumValue = 0, MaximumValue = 999999, DecimalPlaces = 0 };
			sheet.Cells[NRアンカBR, c].CellType = new NumberCellType() { MinimumValue = 0, MaximumValue = 999999, DecimalPlaces = 0 };
			sheet.Cells[NR十字グリップR, c].CellType = new NumberCellType() { MinimumValue = 0, MaximumValue = 999999, DecimalPlaces = 0 };
			sheet.Cells[NR十字アンカR, c].CellType = new NumberCellType() { MinimumValue = 0, MaximumValue = 999999, DecimalPlaces = 0 };
			sheet.Cells[NRVClipLR, c].CellType = new NumberCellType() { MinimumValue = 0, MaximumValue = 999999, DecimalPlaces = 0 };
			sheet.Cells[NRVClipSR, c].CellType = new NumberCellType() { MinimumValue = 0, MaximumValue = 999999, DecimalPlaces = 0 };
			sheet.Cells[NR金網R, c].CellType = new NumberCellType() { MinimumValue = 0, MaximumValue = 999999, DecimalPlaces = 0 };
			sheet.Cells[NR結合R, c].CellType = new NumberCellType() { MinimumValue = 0, MaximumValue = 999999, DecimalPlaces = 0 }; ;

			// The whole value column is locked, so every quantity on this sheet is read-only
			// output.
			UiUtil.SetCellStat(sheet.Columns[c], EcellStat.LockFocus);
			#endregion

		}

		private void MakeHeaderNumber_plus(SheetView sheet)
		{
			// 12 rows, which also trims any rows left from an Rnet layout.
			sheet.RowCount = NR行数P;

			int c;

            #region 列０
            c = NC項目;

			sheet.ColumnHeader.Columns[c].Width = 119;
			sheet.ColumnHeader.Cells[0, c].Value = "項目";
			sheet.ColumnHeader.Cells[0, c].ColumnSpan = 2;
			sheet.Columns[c].CellType = new TextCellType();

			sheet.Cells[NR仮設面積P, c].Value = "架設面積";
			sheet.Cells[NR縦ロープP, c].Value = "縦ロープ";
			sheet.Cells[NR縦補強P, c].Value = "縦補強ロープ";
			sheet.Cells[NR横ロープP, c].Value = "横ロープ";
			sheet.Cells[NR横補強P, c].Value = "横補強ロープ";
			sheet.Cells[NR巻付グP, c].Value = "巻付グリップ";
			sheet.Cells[NRアンカP, c].Value = "アンカー";
			// The single grip row here uses the cross-anchor-grip label and the smaller font.
			sheet.Cells[NR十字P, c].Value = "十字アンカーグリップ";
			sheet.Cells[NR十字P, c].Font = AppConst.SpreadHeaderFontVerySmall;
			sheet.Cells[NRVClipLP, c].Value = "Vクリップ(大)";
			sheet.Cells[NRVClipSP, c].Value = "Vクリップ(小)";
			sheet.Cells[NR金網P, c].Value = "金網";
			sheet.Cells[NR結合P, c].Value = "結合コイル";


			UiUtil.SetCellStat(sheet.Columns[c], EcellStat.LockFocus);

			#endregion

			#region 列１

			c = NC単位;

			sheet.ColumnHeader.Columns[c].Width = 30;
			sheet.Columns[c].HorizontalAlignment = CellHorizontalAlignment.Center;
			sheet.Columns[c].CellType = new TextCellType();

			sheet.Cells[NR仮設面積P, c].Value = "m2";
			sheet.Cells[NR縦ロープP, c].Value = "m";
			sheet.Cells[NR縦補強P, c].Value = "m";
			sheet.Cells[NR横ロープP, c].Value = "m";
			sheet.Cells[NR横補強P, c].Value = "m";
			sheet.Cells[NR巻付グP, c].Value = "本";
			sheet.Cells[NRアンカP, c].Value = "本";
			sheet.Cells[NR十字P, c].Value = "個";
			sheet.Cells[NRVClipLP, c].Value = "個";
			sheet.Cells[NRVClipSP, c].Value = "個";
			sheet.Cells[NR金網P, c].Value = "m2";
			sheet.Cells[NR結合P, c].Value = "個";

			UiUtil.SetCellStat(sheet.Columns[c], EcellStat.LockFocus);
			#endregion

			#region 列２

			c = NC値;
			sheet.ColumnHeader.Columns[c].Width = 60;
			sheet.ColumnHeader.Cells[0, c].Value = "値";
			// Same ranges as the Rnet sheet, applied to the Plus row indices.
			sheet.Cells[NR仮設面積P, c].CellType = new NumberCellType() { MinimumValue = 0, MaximumValue = 9999999, DecimalPlaces = 0 };
			UiUtil.SetCellRange(sheet.Cells[NR縦ロープP, c], PmFusetsk.RopeLength);
			UiUtil.SetCellRange(sheet.Cells[NR縦補強P, c], PmFusetsk.RopeLength);
			UiUtil.SetCellRange(sheet.Cells[NR横ロープP, c], PmFusetsk.RopeLength);
			UiUtil.SetCellRange(sheet.Cells[NR横補強P, c], PmFusetsk.RopeLength);
			sheet.Cells[NR巻付グP, c].CellType = new NumberCellType() { MinimumValue = 0, MaximumValue = 999999, DecimalPlaces = 0 };
			sheet.Cells[NRアンカP, c].CellType = new NumberCellType() { MinimumValue = 0, MaximumValue = 999999, DecimalPlaces = 0 };
			sheet.Cells[NR十字P, c].CellType = new NumberCellType() { MinimumValue = 0, MaximumValue = 999999, DecimalPlaces = 0 };
			sheet.Cells[NRVClipLP, c].CellType = new NumberCellType() { MinimumValue = 0, MaximumValue = 999999, DecimalPlaces = 0 };
			sheet.Cells[NRVClipSP, c].CellType = new NumberCellType() { MinimumValue = 0, MaximumValue = 999999, DecimalPlaces = 0 };
			sheet.Cells[NR金網P, c].CellType = new NumberCellType() { MinimumValue = 0, MaximumValue = 999999, DecimalPlaces = 0 };
			sheet.Cells[NR結合P, c].CellType = new NumberCellType() { MinimumValue = 0, MaximumValue = 999999, DecimalPlaces = 0 }; ;

			// As for Rnet, all quantity cells are locked output.
			UiUtil.SetCellStat(sheet.Columns[c], EcellStat.LockFocus);
			#endregion

		}

		#endregion
	}
}
