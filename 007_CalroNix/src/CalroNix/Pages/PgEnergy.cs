/*
 * Edits the falling-rock energy inputs of the project's active counter in four FarPoint Spread
 * sheets: a one-row facility sheet (elevation, β, 40 m limit, flat-collision reduction), a one-row
 * μ sheet, a one-row slope sheet, and a grid with one row per stone. Every user edit runs
 * UiToData, which reads the cells back into the Counter and its StoneEnergy entries, and then
 * DataToUi, which repaints all four sheets from the model and switches each cell between input,
 * locked and disused states. m_flgDataToUi is raised during that repaint so that the Change and
 * CheckedChanged events it triggers do not start another read-back. The help buttons build a small
 * HTML page in a temporary folder and show it modally in FmWebview, and btnWord writes a docx
 * report for the selected stone. When the counter is a 落石防護擁壁, m_flgPwall relabels the page and
 * turns off the slope, limit and reduction inputs.
 */
using System;
using System.IO;
using System.Runtime.Versioning;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using ElroRex;
using CalroNix.Forms;
using Symerix;
using Symerix.App;
using Symerix.Html;
using BraleLio;
using WeifenLuo.WinFormsUI.Docking;
using CtPocket = ElroRex.CtPocket;

namespace CalroNix.Pages
{
	/// <summary>
	/// 落石エネルギー
	/// </summary>
	[SupportedOSPlatform("windows")]
	public partial class PgEnergy : DockContent, IPage
	{
		/// <summary>
		/// Source of ActiveCounter, Stones and Cases for every read, write and copy on this page.
		/// </summary>
		public Project Project { get; set; }
		public FmMain MainForm { get; set; }

		/// <summary>施設Sheet</summary>
		public FpSpread SpreadC { get; set; }
		/// <summary>施設Sheet</summary>
		SheetView SheetC { get; set; }
		/// <summary>
		/// Column indexes of the facility sheet; C列数 is the column count, so it must stay one past
		/// the last index.
		/// </summary>
		const int C工種 = 0;
		const int C標高 = 1;
		const int C回転エネルギ = 2;
		const int C比高差制限 = 3;
		const int C平場衝突 = 4;
		const int C列数 = 5;

		/// <summary>μSheet</summary>
		public FpSpread SpreadM { get; set; }
		/// <summary>μSheet</summary>
		SheetView SheetM { get; set; }
		/// <summary>
		/// Column indexes of the μ sheet: the shared μ value and the list button next to it.
		/// </summary>
		const int Mμ = 0;
		const int M操作 = 1;
		const int M列数 = 2;

		/// <summary>θSheet</summary>
		public FpSpread SpreadD { get; set; }
		/// <summary>θSheet</summary>
		SheetView SheetD { get; set; }
		/// <summary>
		/// Column indexes of the slope sheet: input method combo, horizontal distance and angle.
		/// </summary>
		const int D方法 = 0;
		const int D距離 = 1;
		const int D角度 = 2;
		const int D列数 = 3;

		/// <summary>エネルギSheet</summary>
		public FpSpread SpreadE { get; set; }
		/// <summary>エネルギSheet</summary>
		SheetView SheetE { get; set; }
		/// <summary>
		/// Column indexes of the energy grid. E岩塊Id holds the stone id that maps a row back to its
		/// Stone and StoneEnergy, whatever the row's position after sorting. E安定度色 only carries a
		/// background colour.
		/// </summary>
		const int E行 = 0;
		const int E岩塊Id = 1;
		const int E岩塊番号 = 2;
		const int E形態 = 3;
		const int E安定度 = 4;
		const int E安定度色 = 5;
		const int E標高 = 6;
		const int E重量 = 7;
		const int E比高差 = 8;
		const int E等価摩擦 = 9;
		const int E入力方法 = 10;
		const int E水平距離 = 11;
		const int E角度 = 12;
		const int E落石エネルギ = 13;
		const int E列数 = 14;
		/// <summary>
		/// Cached from Project.ActiveCounter in the constructor and used for painting, while
		/// UiToData reads Project.ActiveCounter again on each call.
		/// </summary>
		private Counter m_counter { get; set; }
		/// <summary>
		/// Lets PgEnergy_Resize do nothing until the constructor has set up the sheets and fields
		/// it touches.
		/// </summary>
		private bool m_initFlg = false;
		/// <summary>
		/// True only inside DataToUi; the change handlers return early while it is set, so writing
		/// cells from the model does not write them straight back.
		/// </summary>
		bool m_flgDataToUi { get; set; }
		/// <summary>
		/// Shared button cell type that UiUtil.SetCellIcon gives a list icon in the μ sheet's M操作
		/// cell.
		/// </summary>
		private readonly ButtonCellType m_btn等価選択 = new ButtonCellType();
		/// <summary>
		/// Set when the active counter is a 落石防護擁壁; the page then shows only the facility and stone
		/// list, with the slope, limit, reduction and energy cells disused.
		/// </summary>
		bool m_flgPwall = false;

		/// <summary>
		/// InitializeComponent must run first, because the sheet properties below are read from the
		/// designer-created spreads.
		/// </summary>
		public PgEnergy(Project prj, FmMain frm)
		{
			InitializeComponent();

			MainForm = frm;
			Project = prj;

			m_flgPwall = false;
			// With no active counter, m_counter stays null, the β checkbox stays hidden and
			// m_flgPwall stays false.
			if (Project.ActiveCounter is not null)
			{
				m_counter = Project.ActiveCounter;
				switch (m_counter.Type)
				{
					case ECounterType.ポケット式防護網:
						chkBoxPocketβ.Visible = true;
						break;
					case ECounterType.落石防護擁壁:
						m_flgPwall = true;
						break;
				}
			}

			//施設
			SpreadC = fpSpreadFacility;
			UiUtil.InitSpread(SpreadC);
			SheetC = SpreadC.ActiveSheet;
			// Two header rows let a title sit above its unit, as MakeFacirityHeader fills them.
			SheetC.ColumnHeader.RowCount = 2;
			SheetC.ColumnCount = C列数;
			SheetC.RowCount = 1;
			// The sheet holds a single fixed row, so scrollbars would only take space.
			SpreadC.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
			SpreadC.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
			SpreadC.AutoClipboard = true;
			SheetC.SelectionPolicy = SelectionPolicy.Range;

			MakeFacirityHeader(SheetC);

			//μ
			SpreadM = fpSpreadMu;
			UiUtil.InitSpread(SpreadM);
			SheetM = SpreadM.ActiveSheet;
			SheetM.ColumnHeader.RowCount = 2;
			SheetM.ColumnCount = M列数;
			SheetM.RowCount = 1;
			SpreadM.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
			SpreadM.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
			SpreadM.AutoClipboard = true;
			SheetM.SelectionPolicy = SelectionPolicy.Range;
			MakeMuHeader(SheetM);

			//θ
			SpreadD = fpSpreadDelta;
			UiUtil.InitSpread(SpreadD);
			SheetD = SpreadD.ActiveSheet;
			SheetD.ColumnHeader.RowCount = 2;
			SheetD.ColumnCount = D列数;
			SheetD.RowCount = 1;
			SpreadD.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
			SpreadD.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
			SpreadD.AutoClipboard = true;
			SheetD.SelectionPolicy = SelectionPolicy.Range;
			MakeDeltaHeader(SheetD);

			//エネルギ
			SpreadE = fpSpreadEnergy;
			UiUtil.InitSpread(SpreadE);
			SheetE = SpreadE.ActiveSheet;
			// Three header rows hold title, symbol and unit, as MakeEnergyHeader fills them.
			SheetE.ColumnHeader.RowCount = 3;
			SheetE.ColumnCount = E列数;
			SpreadE.AutoClipboard = true;
			SheetE.SelectionPolicy = SelectionPolicy.Range;
			// No RowCount is set here; SetEnergy sizes the grid to the counter's StoneIds on each
			// repaint.
			MakeEnergyHeader(SheetE);

			m_initFlg = true;
		}

		/// <summary>
		/// Resizing first gives the energy grid its height before the elevation cell is focused and
		/// the selected stone's row is coloured.
		/// </summary>
		private void PgEnergy_Shown(object sender, EventArgs e)
		{
			PgEnergy_Resize(sender, e);
			SheetC.SetActiveCell(0, C標高);
			DispSelectNo();
		}

		private void PgEnergy_Resize(object sender, EventArgs e)
		{
			if (!m_initFlg) { return; }
			// A zero width occurs while the window is minimised; resizing then would give the grid
			// a wrong height.
			if (ClientSize.Width <= 0) { return; }

			labelTitle.Text = m_flgPwall ? "施設・斜面条件" : "落石エネルギー";
			labelTableTitle.Visible = !m_flgPwall;
			labelStonelist.Text = m_flgPwall ? "対策対象岩塊一覧" : "落石エネルギー一覧";
			
			// Stretches the energy grid to the bottom of the page, leaving AppConst.UiSpaceBottom
			// as a margin.
			SpreadE.Height = ClientSize.Height - SpreadE.Top - AppConst.UiSpaceBottom;
		}

		/// <summary>
		/// Shows a short note that the slope used here is the average slope, not the angle under
		/// the stone.
		/// </summary>
		private void btnHelpSlope_Click(object sender, EventArgs e)
		{
			// The dialog is shown inside the using block, so the temporary folder and its HTML
			// exist until the dialog closes.
			using (TempDir dir = new(EtempLocate.TempRoot))
			{
				// Make HTML
				Document doc = new("work", dir.Path);
				Page page = doc["index"];
				page.AddH(4, "斜面勾配");
				page.P = "落石エネルギーを求める際の斜面勾配は平均斜面勾配です。";
				page.P = "岩塊底面の斜面角度との混同に注意してください。";
				doc.Save();

				using FmWebview form = new();
				// The file path matches where Document("work", dir.Path) saved the page named
				// index.
				form.SetUri(new Uri(Path.Combine(dir.Path, "work", "index.html")));
				form.Width = 480;
				form.Height = 240;
				form.ShowDialog();
			}
		}

		/// <summary>
		/// Writes a Word calculation report for the stone selected in the grid; nothing happens
		/// when there are no stones or no selection.
		/// </summary>
		private void btnWord_Click(object sender, EventArgs e)
		{
			if (Project == null) { return; }
			if (Project.Stones.Count == 0) { return; }
			if (m_counter.UiSelectedStoneId.IsNull()) { return; }

			Stone stone = Project.Stones.GetById(m_counter.UiSelectedStoneId);
			if (stone is null) { return; }

			try
			{
				//保存するファイルを求める
				string DocPath = MainForm.TempDir.NotLockedFilePath( "落石エネルギー", "docx");

				// The using block closes the docx before UiUtil.Show opens it, so the file is
				// complete when shown.
				using (Docx docx = new(DocPath, WordBase.ElroRexSectionProp().Build()))
				{
					Counter counter = Project.ActiveCounter;
					// The pocket net gets its own report method; the fence and special types share
					// 岩塊エネルギ計算書.
					switch (counter.Type)
					{
					case ECounterType.ポケット式防護網:
						new WordStone(docx).岩塊エネルギ計算書ポケット(stone, counter);
						break;
					case ECounterType.落石防護柵擁壁:
						new WordStone(docx).岩塊エネルギ計算書(stone, counter);
						break;
					case ECounterType.落石防護柵土中:
						new WordStone(docx).岩塊エネルギ計算書(stone, counter);
						break;
					case ECounterType.特殊工法:
						new WordStone(docx).岩塊エネルギ計算書(stone, counter);
						break;
					}
				}
				UiUtil.Show(DocPath);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Builds elevation help that depends on the counter type, with a diagram for every type
		/// except 特殊工法.
		/// </summary>
		private void btnRefElevation_Click(object sender, EventArgs e)
		{
			using TempDir dir = new(EtempLocate.TempRoot);

			Document doc = new("work", dir.Path);
			Page page = doc["index"];

			switch (Project.ActiveCounter.Type)
			{
			case ECounterType.ポケット式防護網:
				page.AddH(4, "衝突位置標高(ポケット式落石防護網工)");
				page.P = "落石が金網に衝突すると想定される標高を記入します。";
				page.AddImage(Path.Combine(AppConst.AppResourceDir, "Pocket標高.svg"), "");

				break;
			case ECounterType.落石防護柵擁壁:
				page.AddH(4, "施設標高(落石防護柵工 擁壁基礎)");
				page.P = "道路面の標高を記入します。";
				page.AddImage(Path.Combine(AppConst.AppResourceDir, "擁壁標高.svg"), "");
				break;
			case ECounterType.落石防護擁壁:
				page.AddH(4, "施設標高(落石防護擁壁工)");
				page.P = "道路面の標高を記入します。";
				page.AddImage(Path.Combine(AppConst.AppResourceDir, "擁壁標高.svg"), "");
				break;
			case ECounterType.落石防護柵土中:
				page.AddH(4, "施設標高(落石防護柵工 各種基礎)");
				page.P = "道路面の標高を記入します。";
				page.AddImage(Path.Combine(AppConst.AppResourceDir, "土中標高.svg"), "");
				break;
			case ECounterType.特殊工法:
				page.AddH(4, "施設標高(特殊工法)");
				page.P = "落石時、施設への衝突が予想される標高を入力します。";
				break;
			}
			doc.Save();

			using FmWebview form = new();
			form.SetUri(new Uri(Path.Combine(dir.Path, "work", "index.html")));
			form.Width = 400;
			form.Height = 400;
			form.ShowDialog();
		}

		/// <summary>
		/// Shows the energy formula with β and the rule that β is 0 for pocket nets.
		/// </summary>
		private void buttonRefBeta_Click(object sender, EventArgs e)
		{
			using (TempDir dir = new(EtempLocate.TempRoot))
			{
				// Make HTML
				Document doc = new("work", dir.Path);
				Page page = doc["index"];
				page.AddH(4, "回転エネルギー係数について");
				page.AddH(5, "落石対策便覧(平成29年12月) P21 より");
				page.P = "落石の全運動エネルギー";
				page.AddFormula("Ｅ ＝ (1＋β) @bracket{1－@frac{μ}{tanθ}} ｍ・ｇ・Ｈ");
				page.P = "β：回転エネルギー係数（0.1としてよい）";

				page.AddH(5, "ポケット式落石防護網工の場合");
				page.P = "β：回転エネルギー係数は0とします。";
				doc.Save();

				using FmWebview form = new();
				form.Width = 400;
				form.Height = 430;
				form.SetUri(new Uri(Path.Combine(dir.Path, "work", "index.html")));
				form.ShowDialog();

			}

		}

		/// <summary>
		/// Explains the 40 m height limit applied when the C比高差制限 checkbox is on.
		/// </summary>
		private void btn解説比高差_Click(object sender, EventArgs e)
		{
			using (TempDir dir = new(EtempLocate.TempRoot))
			{
				// Make HTML
				Document doc = new("work", dir.Path);
				Page page = doc["index"];
				page.AddH(4, "落石の落下高さについて");
				page.P = "チェックした場合、比高差が40mを超える岩塊は比高差を40mとして計算します。";
				page.AddH(5, "落石対策便覧(平成29年12月) P12 より");
				page.P = "斜面が長大となって落下高さが40mを超えると、落石速度は一定値(終端速度)に達する傾向のあることがわかっている。";
				doc.Save();

				using FmWebview form = new();
				form.SetUri(new Uri(Path.Combine(dir.Path, "work", "index.html")));
				form.ShowDialog();
			}

		}

		/// <summary>
		/// Explains the 0.45 energy factor applied when the C平場衝突 checkbox is on.
		/// </summary>
		private void btn解説エネルギ低減_Click(object sender, EventArgs e)
		{
			using (TempDir dir = new(EtempLocate.TempRoot))
			{
				// Make HTML
				Document doc = new("work", dir.Path);
				Page page = doc["index"];
				page.AddH(4, "平場衝突によるエネルギー低減");
				page.P = "チェックした場合、落石エネルギーの値を0.45倍します。";
				page.P = "直接防護工に衝突しないことが明確になっている場合は、エネルギーを低減でき、より経済的な対策となります。";
				page.AddH(5, "落石対策便覧(平成29年12月) P358 より");
				page.P = "落石が平場に衝突してから防護施設に衝突する場合には、落石エネルギーの値を0.45倍する。";
				doc.Save();

				using FmWebview form = new();
				form.SetUri(new Uri(Path.Combine(dir.Path, "work", "index.html")));
				form.ShowDialog();
			}
		}

		/// <summary>
		/// Applies one μ chosen in FmMu to every stone of the counter and repaints; the button is
		/// enabled only in per-stone μ mode.
		/// </summary>
		private void buttonMu_Click(object sender, EventArgs e)
		{
			using FmMu form = new();
			// double.MinValue is passed as the starting μ before the dialog opens.
			form.Mu = double.MinValue;
			if (form.ShowDialog(this) != DialogResult.OK) { return;}

			for (int index = 0; index < m_counter.StoneIds.Length; index++)
			{
				int id = m_counter.StoneIds[index];
				StoneEnergy energy = m_counter.StoneEnergys.GetByStoneId(id);
				energy.Mu_i = form.Mu;
			}
			DataToUi();
		}

		/// <summary>
		/// Sets the slope input method for every stone at once; distance and angle overwrite a
		/// stone's values only when the dialog returns a value for them.
		/// </summary>
		private void buttonAllChange_Click(object sender, EventArgs e)
		{
			if (m_counter is null) { return; }
			using FmStoneInput form = new();
			if (form.ShowDialog() != DialogResult.OK) { return; }

			for (int index = 0; index < m_counter.StoneIds.Length; index++)
			{
				int id = m_counter.StoneIds[index];
				var energy = m_counter.StoneEnergys.GetByStoneId(id);
				energy.InputMethod_i = form.InputMethod;
				if (form.Hdistance.IsNotNull()) { energy.HorizontalDistance_i = form.Hdistance;}
				if (form.Angle.IsNotNull()) { energy.Theta_i = form.Angle;}
			}
			DataToUi();
		}

		/// <summary>
		/// Copies each stone's road-surface slope from its Stone record into this counter's
		/// StoneEnergy once the user confirms.
		/// </summary>
		private void 道路面落石エネルギーからコピーするToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (m_counter is null) { return; }
			if (MessageBox.Show(
				"道路面落石エネルギーから斜面勾配をコピーします。\n" +
				"コピー元に値が設定されている岩塊のみコピーします。\n" +
				"施設位置により勾配は変わります。ご注意ください。",
				"確認",
				MessageBoxButtons.OKCancel) != DialogResult.OK)
			{
				return;
			}

			for (int index = 0; index < m_counter.StoneIds.Length; index++)
			{
				int id = m_counter.StoneIds[index];
				StoneEnergy energy = m_counter.StoneEnergys.GetByStoneId(id);

				Stone stone = Project.Stones.GetById(id);
				if (stone != null)
				{
					// Both set methods copy method, distance and angle together; 未設定 leaves the
					// stone's slope unchanged.
					switch (stone.RoadInputMethod)
					{
					case EStoneEnergyInputMethod.水平距離:
						energy.InputMethod_i = stone.RoadInputMethod;
						energy.HorizontalDistance_i = stone.RoadHorizontalDistance;
						energy.Theta_i = stone.RoadTheta_i;
						break;
					case EStoneEnergyInputMethod.角度:
						energy.InputMethod_i = stone.RoadInputMethod;
						energy.HorizontalDistance_i = stone.RoadHorizontalDistance;
						energy.Theta_i = stone.RoadTheta_i;
						break;
					case EStoneEnergyInputMethod.未設定:
						break;
					}
					// μ is overwritten with the project-wide Project.Stones.Mu for every stone
					// found, even when its slope was not copied.
					energy.Mu_i = Project.Stones.Mu;
				}
			}
			DataToUi();
		}

		/// <summary>
		/// Copies slope and μ per stone from a counter chosen in FmSelOther, addressed by CaseIndex
		/// and CounterIndex.
		/// </summary>
		private void 他の工法の設計からコピーするToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(Project == null) { return; }
			using var form = new FmSelOther(Project, false);
			form.Text = "コピー元の対策工を選択してください";
			if (form.ShowDialog() != DialogResult.OK) { return; }

			var counter = Project.Cases[form.CaseIndex].Counters[form.CounterIndex];

			for (int index = 0; index < m_counter.StoneIds.Length; index++)
			{
				int id = m_counter.StoneIds[index];
				StoneEnergy my = m_counter.StoneEnergys.GetByStoneId(id);
				StoneEnergy energy = counter.StoneEnergys.GetByStoneId(id);
				// Stones that the source counter does not hold keep their current values.
				if (energy is not null)
				{
					my.HorizontalDistance_i = energy.HorizontalDistance_i;
					my.Theta_i = energy.Theta_i;
					my.InputMethod_i = energy.InputMethod_i;
					my.Mu_i = energy.Mu_i;
				}
			}
			DataToUi();
		}


		/// <summary>
		/// The focus frame is drawn with Simple on enter and None on leave, so only the sheet that
		/// has focus shows it.
		/// </summary>
		private void fpSpreadFacility_Enter(object sender, EventArgs e)
		{
			SpreadC.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
		}

		private void fpSpreadFacility_Leave(object sender, EventArgs e)
		{
			SpreadC.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
		}

		/// <summary>
		/// A paste can fill several cells, so the whole page is read back and repainted.
		/// </summary>
		private void fpSpreadFacility_ClipboardPasted(object sender, ClipboardPastedEventArgs e)
		{
			UiToData();
			DataToUi();
		}

		private void fpSpreadFacility_Change(object sender, ChangeEventArgs e)
		{
			if (m_flgDataToUi) { return; }

			UiToData();
			DataToUi();
		}


		/// <summary>
		/// Clicking a checkbox cell in C比高差制限 or C平場衝突 commits at once through the change handler,
		/// which does not read its event argument.
		/// </summary>
		private void fpSpreadFacility_ButtonClicked(object sender, EditorNotifyEventArgs e)
		{
			switch (e.Column)
			{
				case C工種:
				case C標高:
				case C回転エネルギ:
					break;
				case C比高差制限:
				case C平場衝突:
					fpSpreadFacility_Change(sender, null);
					break;
			}

		}


		/// <summary>
		/// Only a delete that UiUtil.DeleteKeyDown reports as handled is read back; other keys are
		/// left to the sheet.
		/// </summary>
		private void fpSpreadFacility_KeyDown(object sender, KeyEventArgs e)
		{
			if (!UiUtil.DeleteKeyDown(sender, e)) { return; }

			UiToData();
			DataToUi();
		}

		private void fpSpreadMu_Enter(object sender, EventArgs e)
		{
			SpreadM.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
		}

		private void fpSpreadMu_Leave(object sender, EventArgs e)
		{
			SpreadM.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
		}

		private void fpSpreadMu_ClipboardPasted(object sender, ClipboardPastedEventArgs e)
		{
			UiToData();
			DataToUi();
		}

		private void fpSpreadMu_Change(object sender, ChangeEventArgs e)
		{
			if (m_flgDataToUi) { return; }

			UiToData();
			DataToUi();
		}


		/// <summary>
		/// The list button in row 0 sets counter.Mu from FmMu directly in the model, then repaints
		/// the cell from it.
		/// </summary>
		private void fpSpreadMu_ButtonClicked(object sender, EditorNotifyEventArgs e)
		{
			if (e.Column != M操作) { return; }
			if (e.Row == 0)
			{
				using FmMu form = new();
				form.Mu = double.MinValue;
				if (form.ShowDialog(this) != DialogResult.OK) { return; }
				m_counter.Mu = form.Mu;
				DataToUi();
			}
		}


		private void fpSpreadMu_KeyDown(object sender, KeyEventArgs e)
		{
			if (!UiUtil.DeleteKeyDown(sender, e)) { return; }

			UiToData();
			DataToUi();
		}

		/// <summary>
		/// SetMu sets Checked while painting, so the guard keeps that programmatic change from
		/// being read back.
		/// </summary>
		private void checkBoxMu_CheckedChanged(object sender, EventArgs e)
		{
			if (m_flgDataToUi) { return; }

			UiToData();
			DataToUi();
		}

		private void fpSpreadDelta_Enter(object sender, EventArgs e)
		{
			SpreadD.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
		}

		private void fpSpreadDelta_Leave(object sender, EventArgs e)
		{
			SpreadD.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
		}

		private void fpSpreadDelta_ClipboardPasted(object sender, ClipboardPastedEventArgs e)
		{
			UiToData();
			DataToUi();
		}

		private void fpSpreadDelta_Change(object sender, ChangeEventArgs e)
		{
			if (m_flgDataToUi) { return; }

			UiToData();
			DataToUi();
		}


		private void fpSpreadDelta_ButtonClicked(object sender, EditorNotifyEventArgs e)
		{
		}

		private void fpSpreadDelta_KeyDown(object sender, KeyEventArgs e)
		{
			if (!UiUtil.DeleteKeyDown(sender, e)) { return; }

			UiToData();
			DataToUi();
		}


		/// <summary>
		/// Toggles per-stone slope input; the guard covers the Checked value that SetTheta sets.
		/// </summary>
		private void checkBoxDelta_CheckedChanged(object sender, EventArgs e)
		{
			if (m_flgDataToUi) { return; }

			UiToData();
			DataToUi();
		}




		private void fpSpreadEnergy_Enter(object sender, EventArgs e)
		{
			SpreadE.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
		}

		private void fpSpreadEnergy_Leave(object sender, EventArgs e)
		{
			SpreadE.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
		}


		private void fpSpreadEnergy_Change(object sender, ChangeEventArgs e)
		{
			if (m_flgDataToUi) { return; }
			UiToData();
			DataToUi();

		}

		/// <summary>
		/// A combo commits only after its list closes, so closing it is treated as a change to save
		/// the chosen method at once.
		/// </summary>
		private void fpSpreadEnergy_ComboCloseUp(object sender, EditorNotifyEventArgs e)
		{
			fpSpreadEnergy_Change(sender, (ChangeEventArgs)null);
		}

		/// <summary>
		/// Selecting a cell makes that row's stone the counter's selected stone, which colours its
		/// row and sets the report button's label.
		/// </summary>
		private void fpSpreadEnergy_EnterCell(object sender, EnterCellEventArgs e)
		{
			if (Project == null) { return; }
			// The hidden id column is read instead of the row index, since sorting can reorder
			// rows.
			int stoneId = (int)SheetE.Cells[e.Row, E岩塊Id].Value;
			if (Project != null)
			{
				Counter counter = Project.ActiveCounter;
				if (counter != null)
				{
					counter.UiSelectedStoneId = stoneId;
					DispSelectNo();
				}
			}
		}

		private void fpSpreadEnergy_ClipboardPasted(object sender, ClipboardPastedEventArgs e)
		{
			UiToData();
			DataToUi();
		}

		private void fpSpreadEnergy_KeyDown(object sender, KeyEventArgs e)
		{
			if (!UiUtil.DeleteKeyDown(sender, e)) { return; }

			UiToData();
			DataToUi();
		}


		/// <summary>
		/// Opens the menu with both copy sources at the mouse position.
		/// </summary>
		private void btnCopy_Click(object sender, EventArgs e)
		{
			contextMenu.Show(Cursor.Position);
		}

		/// <summary>
		/// Only pocket nets use the β option; checking it first shows why β is normally not used.
		/// </summary>
		private void chkBoxPocketβ_CheckedChanged(object sender, EventArgs e)
		{
			if (m_counter is null) { return; }
			if (m_counter.Type != ECounterType.ポケット式防護網) { return; }
			if (m_flgDataToUi) { return; }


			if (chkBoxPocketβ.Checked)
			{
				using (TempDir dir = new(EtempLocate.TempRoot))
				{
					// Make HTML
					Document doc = new("work", dir.Path);
					Page page = doc["index"];
					page.AddH(4, "ポケット式落石防護網工の設計に用いる落石エネルギー");
					page.P = "ポケット式落石防護網の場合は、通常回転エネルギーは考慮しませんが、\"βを指定\"をチェックした場合は値が設定可能になります。";

					page.AddH(5, "落石対策便覧(平成29年12月) P157 より");
					page.P = "設計に用いる落石エネルギー(Ew)は、想定する落石の大きさ、形状、斜面の特性等を踏まえて適切に設定する。";
					page.P = "...ただし、回転エネルギーは考慮せず、θは落石発生源から衝突位置までの平均斜面勾配、Hは落石発生源から衝突位置までの落差としてよい。";
					doc.Save();

					using FmWebview form = new();
					form.Height = 420;
					form.SetUri(new Uri(Path.Combine(dir.Path, "work", "index.html")));
					form.ShowDialog();
				}
			}
			// GetFacility stores the checkbox in Flgβ, and the repaint then makes the β cell
			// editable or disused.
			UiToData();
			DataToUi();
		}

		/// <summary>
		/// Wraps dataToUi in m_flgDataToUi so the events raised by writing cells are ignored.
		/// </summary>
		public void DataToUi()
		{
			m_flgDataToUi = true;
			dataToUi();
			m_flgDataToUi = false;
		}

		/// <summary>
		/// Paints facility, μ, slope and stone grid in that order, then enables the buttons to
		/// match the counter's modes.
		/// </summary>
		void dataToUi()
		{
			//施設
			SetFacility(m_counter);
			//μ
			SetMu(m_counter);
			//θ
			SetTheta(m_counter);
			//エネルギ
			SetEnergy(m_counter);
			if (m_flgPwall || m_counter == null)
			{
				checkBoxDelta.Enabled = false;
				btnCopy.Enabled = false;
				buttonAllChange.Enabled = false;
				btnWord.Enabled = false;
			}
			else
			{
				checkBoxDelta.Enabled = true;
				// Copying from elsewhere needs per-stone slope or per-stone μ, and the bulk slope
				// input needs per-stone slope.
				btnCopy.Enabled = m_counter.FlgThitaByStone || m_counter.FlgMuByStone;
				buttonAllChange.Enabled = m_counter.FlgThitaByStone;
				btnWord.Enabled = true;
			}
			buttonMu.Enabled = m_counter.FlgMuByStone;
			// The warning label shows only when the counter has no stones in the grid.
			labelNoStone.Visible = (SheetE.Rows.Count <= 0);
		}

		/// <summary>
		/// Reads all four sheets into Project.ActiveCounter; each reader returns early on a null
		/// counter.
		/// </summary>
		public void UiToData()
		{
			Counter counter = Project.ActiveCounter;
			//施設
			GetFacility(counter);
			//μ
			GetMu(counter);
			//θ
			GetTheta(counter);
			//エネルギ
			GetEnergy(counter);
		}

		private void GetFacility(Counter counter)
		{
			if (counter == null) { return; }

			Cell cell = SheetC.Cells[0, C標高];
			// Normalize turns the cell's raw value into the model's elevation value before storing
			// it.
			counter.Elevation = PmStone.Elevation.Normalize(cell.Value);

			cell = SheetC.Cells[0, C回転エネルギ];
			counter.Beta = PmEnergy.Beta.Normalize(cell.Value);

			cell = SheetC.Cells[0, C比高差制限];
			// The bool flags are stored only when the cell really holds a bool, so an empty cell
			// leaves the model unchanged.
			if (UiUtil.CheckCellIsBool(cell))
			{
				counter.H40mLimit = (bool)cell.Value;
			}

			cell = SheetC.Cells[0, C平場衝突];
			if (UiUtil.CheckCellIsBool(cell))
			{
				counter.FlgEnergyReductionByCollidion = (bool)cell.Value;
			}

			// The β option lives on the pocket model, so the counter is cast to
			// CtPocket.ModelPocket to store it.
			if (m_counter.Type == ECounterType.ポケット式防護網)
			{
				CtPocket.ModelPocket model = (CtPocket.ModelPocket)m_counter;
				model.Flgβ = chkBoxPocketβ.Checked;
			}
		}

		/// <summary>
		/// Writes the counter's facility values and sets each cell's state; with no counter the row
		/// is greyed and cannot take focus.
		/// </summary>
		private void SetFacility(Counter counter)
		{
			Row row = SheetC.Rows[0];
			if (counter == null)
			{
				row.BackColor = AppConst.ColorCellBackOutrange;
				row.CanFocus = false;
				return;
			}
			row.CanFocus = true;
			//施設名称
			Cell cell = SheetC.Cells[0, C工種];
			UiUtil.SetCellStat(cell, EcellStat.LockFocus);
			cell.Value = counter.GetTypeName();
			//標高
			cell = SheetC.Cells[0, C標高];
			UiUtil.SetCellStat(cell, EcellStat.Input);
			cell.Value = PmStone.Elevation.ToSpread(counter.Elevation);
			//回転エネルギ
			cell = SheetC.Cells[0, C回転エネルギ];
			// β is editable for pocket nets only when Flgβ is set, never for 落石防護擁壁, and always
			// for the other types; the value is written in every case.
			switch (m_counter.Type)
			{
				case ECounterType.ポケット式防護網:
                    if (((CtPocket.ModelPocket)m_counter).Flgβ)
                        UiUtil.SetCellStat(cell, EcellStat.Input);
                    else
                        UiUtil.SetCellStat(cell, EcellStat.Disuse);

                    break;
                case ECounterType.落石防護擁壁:
					UiUtil.SetCellStat(cell, EcellStat.Disuse);
					break;
				default:
					UiUtil.SetCellStat(cell, EcellStat.Input);
					break;
			}
			cell.Value = PmEnergy.Beta.ToSpread(counter.Beta);
			//比高差制限
			cell = SheetC.Cells[0, C比高差制限];
			UiUtil.SetCellStat(cell, m_flgPwall ? EcellStat.Disuse : EcellStat.Input);
			cell.Value = counter.H40mLimit;
			//平場衝突によるエネルギ低減
			cell = SheetC.Cells[0, C平場衝突];
			UiUtil.SetCellStat(cell, m_flgPwall ? EcellStat.Disuse : EcellStat.Input);
			cell.Value = counter.FlgEnergyReductionByCollidion;

			// Mirrors Flgβ onto the checkbox, whose event the m_flgDataToUi guard then ignores.
			if (m_counter.Type == ECounterType.ポケット式防護網)
			{
                CtPocket.ModelPocket model = (CtPocket.ModelPocket)m_counter; 
                chkBoxPocketβ.Checked = model.Flgβ;

            }
        }

		/// <summary>
		/// Stores the per-stone flag and the shared μ from the sheet.
		/// </summary>
		private void GetMu(Counter counter)
		{
			if (counter == null) { return; }
			counter.FlgMuByStone = checkBoxMu.Checked;
			Cell cell = SheetM.Cells[0, Mμ];
			counter.Mu = PmEnergy.Mu.Normalize(cell.Value);
		}

		/// <summary>
		/// In per-stone mode the shared μ cell is disused and its list button locked, since μ then
		/// comes from each stone's row.
		/// </summary>
		private void SetMu(Counter counter)
		{
			//見出しμ
			checkBoxMu.Checked = counter.FlgMuByStone;
			//値μ
			Cell cell = SheetM.Cells[0, Mμ];
			cell.Value = PmEnergy.Mu.ToSpread(counter.Mu);
			UiUtil.SetCellStat(cell, counter.FlgMuByStone ? EcellStat.Disuse : EcellStat.Input);
			//値μ選択 
			cell = SheetM.Cells[0, M操作];
			UiUtil.SetCellStat(cell, counter.FlgMuByStone ? EcellStat.Lock : EcellStat.Input);
		}

		/// <summary>
		/// The combo holds the item index (EditorValue.Index), compared with each enum member's
		/// hash code, which for an enum is its numeric value; so the item order in MakeDeltaHeader
		/// must match the enum values.
		/// </summary>
		private void GetTheta(Counter counter)
		{
			if (counter == null) { return; }
			counter.FlgThitaByStone = checkBoxDelta.Checked;
			Cell cell = SheetD.Cells[0, D方法];
			if (cell.Value is not null)
			{
				int value = (int)cell.Value;
				if (value == EStoneEnergyInputMethod.水平距離.GetHashCode() ||
					value == EStoneEnergyInputMethod.角度.GetHashCode())
					counter.InputThitaMethod = (EStoneEnergyInputMethod)value;
				else
					counter.InputThitaMethod = PmEnergy.InputMethod.Initial;
			}
			else
            {
				counter.InputThitaMethod = PmEnergy.InputMethod.Initial;
			}

			cell = SheetD.Cells[0, D距離];
			counter.HorizontalDistance_i = PmEnergy.HorizontalDistance.Normalize(cell.Value);
			cell = SheetD.Cells[0, D角度];
			counter.Theta_i = PmEnergy.Theta.Normalize(cell.Value);
		}

		/// <summary>
		/// Writes the shared slope and makes editable only the field the chosen method needs:
		/// distance for 水平距離, angle for 角度; with per-stone slope or a retaining wall all three are
		/// disused.
		/// </summary>
		private void SetTheta(Counter counter)
		{
			checkBoxDelta.Checked = counter.FlgThitaByStone;

			Cell cell = SheetD.Cells[0, D方法];
			// The enum is written as is, while GetTheta reads the value back as an int index.
			cell.Value = counter.InputThitaMethod;
			UiUtil.SetCellStat(cell, !m_flgPwall && !counter.FlgThitaByStone ? EcellStat.Input : EcellStat.Disuse);

			cell = SheetD.Cells[0, D距離];
			cell.Value = PmEnergy.HorizontalDistance.ToSpread(counter.HorizontalDistance_i);
			if (counter.FlgThitaByStone || m_flgPwall)
			{
				UiUtil.SetCellStat(cell, EcellStat.Disuse);
			}
			else
			{
				switch (counter.InputThitaMethod)
				{
				case EStoneEnergyInputMethod.水平距離:
					UiUtil.SetCellStat(cell, EcellStat.Input);
					break;
				case EStoneEnergyInputMethod.角度:
					UiUtil.SetCellStat(cell, EcellStat.Disuse);
					break;
				default:
					UiUtil.SetCellStat(cell, EcellStat.Disuse);

					break;
				}
			}
			cell = SheetD.Cells[0, D角度];
			cell.Value = PmEnergy.Theta.ToSpread(counter.Theta_i);
			if (counter.FlgThitaByStone || m_flgPwall)
			{
				UiUtil.SetCellStat(cell, EcellStat.Disuse);
				return;
			}
			switch (counter.InputThitaMethod)
			{
			case EStoneEnergyInputMethod.水平距離:
				UiUtil.SetCellStat(cell, EcellStat.Disuse);
				break;
			case EStoneEnergyInputMethod.角度:
				UiUtil.SetCellStat(cell, EcellStat.Input);
				break;
			default:
				UiUtil.SetCellStat(cell, EcellStat.Disuse);
				break;
			}
		}

		/// <summary>
		/// Reads every grid row back into its stone's StoneEnergy, whatever the row's position
		/// after sorting.
		/// </summary>
		private void GetEnergy(Counter counter)
		{
			for (int rowIdx = 0; rowIdx < SheetE.Rows.Count; rowIdx++)
			{
				GetEnergyRow(rowIdx, counter);
			}
		}
		private void GetEnergyRow(int rowIdx, Counter counter)
		{
			if (counter == null) { return; }
			Cell cell = SheetE.Cells[rowIdx, E岩塊Id];
			// The row's stone is found by the hidden id cell, not by row index.
			int stoneId = (int)cell.Value;
			Stone stone = Project.Stones.GetById(stoneId);

			StoneEnergy energy = counter.StoneEnergys.GetByStoneId(stoneId);
			var row = SheetE.Rows[rowIdx];


			cell = SheetE.Cells[rowIdx, E等価摩擦];
			energy.Mu_i = PmEnergy.Mu.Normalize(cell.Value);
			cell = SheetE.Cells[rowIdx, E入力方法];
			// The combo cell holds the index SetEnergyRow wrote, which is cast straight to the
			// enum.
			energy.InputMethod_i = (EStoneEnergyInputMethod)cell.Value;
			cell = SheetE.Cells[rowIdx, E水平距離];
			energy.HorizontalDistance_i = PmEnergy.HorizontalDistance.Normalize(cell.Value);
			cell = SheetE.Cells[rowIdx, E角度];
			energy.Theta_i = PmEnergy.Theta.Normalize(cell.Value);
		}

		/// <summary>
		/// Sizes the grid to the counter's StoneIds and repaints every row; rows that already hold
		/// a stone id keep it.
		/// </summary>
		private void SetEnergy(Counter counter)
		{
			if (counter == null) { return; }

			SheetE.RowCount = counter.StoneIds.Length;
			for (int rowIdx = 0; rowIdx < SheetE.Rows.Count; rowIdx++)
			{
				SetEnergyRow(rowIdx, counter);
			}
		}
		/// <summary>
		/// Colours the row-number cell of the selected stone and shows its stone number on the
		/// report button, or [---] when none is selected or the id is not found.
		/// </summary>
		void DispSelectNo()
		{
			if (m_counter == null) { return; }
			for (int i = 0; i < SheetE.Rows.Count; i++)
			{
				int id = (int)SheetE.Cells[i, E岩塊Id].Value;
				SheetE.Cells[i, E行].BackColor = id == m_counter.UiSelectedStoneId ?
					AppConst.ColorCellBackSelect : AppConst.ColorCellBackSelectable;
			}

			if (m_counter.UiSelectedStoneId.IsNotNull())
			{
				Stone stone = Project.Stones.GetById(m_counter.UiSelectedStoneId);
				btnWord.Text = stone == null ? "      計算詳細[---]" : $"      計算詳細[{stone.StoneNo}]";
			}
			else
			{
				btnWord.Text = "      計算詳細[---]";
			}
		}


		/// <summary>
		/// Fills one grid row from its Stone and StoneEnergy and sets each cell's input state.
		/// </summary>
		private void SetEnergyRow(int rowIdx, Counter counter)
		{
			if (counter == null) { return; }
			int stoneId = -2100000000;
			Cell cell = SheetE.Cells[rowIdx, E岩塊Id];
			bool flgInit = false;
			// An empty id cell marks a new row: it takes the id at the same index in StoneIds, and
			// the row number and colour are set only then. Later repaints reuse the stored id, so
			// a sorted grid keeps each row with its stone.
			if (cell.Value == null)
			{
				stoneId = counter.StoneIds[rowIdx];
				cell.Value = stoneId;
				UiUtil.SetCellStat(cell, EcellStat.LockFocus);
				flgInit = true;
			}
			else
			{
				stoneId = (int)cell.Value;
			}

			Stone stone = Project.Stones.GetById(stoneId);
			StoneEnergy energy = counter.StoneEnergys.GetByStoneId(stoneId);
			var row = SheetE.Rows[rowIdx];
			row.CanFocus = true;

			if (flgInit)
			{
				//行
				cell = SheetE.Cells[rowIdx, E行];
				cell.Value = rowIdx + 1;
				cell.BackColor = stoneId == counter.UiSelectedStoneId ?
					AppConst.ColorCellBackSelect : AppConst.ColorCellBackSelectable;
				cell.Locked = true;
			}


			//岩塊番号
			cell = SheetE.Cells[rowIdx, E岩塊番号];
			UiUtil.SetCellStat(cell, EcellStat.LockFocus);
			cell.CanFocus = true;
			cell.Value = stone.StoneNo;
			//形態
			cell = SheetE.Cells[rowIdx, E形態];
			UiUtil.SetCellStat(cell, EcellStat.LockFocus);
			cell.CanFocus = true;
			cell.Value = stone.PostureStr;
			//安定
			cell = SheetE.Cells[rowIdx, E安定度];
			UiUtil.SetCellStat(cell, EcellStat.LockFocus);
			cell.CanFocus = true;
			// A stability of 0 shows as blank, while the colour cell still looks up
			// ColorCellBackStabilitys with that index.
			cell.Value = stone.Stability == 0 ? null : stone.Stability;
			//安定度色
			cell = SheetE.Cells[rowIdx, E安定度色];
			cell.BackColor = AppConst.ColorCellBackStabilitys[stone.Stability];
			cell.CanFocus = true;
			//標高
			cell = SheetE.Cells[rowIdx, E標高];
			UiUtil.SetCellStat(cell, EcellStat.LockFocus);
			cell.CanFocus = true;
			cell.Value = PmStone.Elevation.ToSpread(stone.Elevation);
			//重量
			cell = SheetE.Cells[rowIdx, E重量];
			UiUtil.SetCellStat(cell, EcellStat.LockFocus);
			cell.CanFocus = true;
			cell.Value = PmStone.Weight.ToSpread(stone.Weight);
			//比高差
			cell = SheetE.Cells[rowIdx, E比高差];
			UiUtil.SetCellStat(cell, EcellStat.LockFocus);
			cell.CanFocus = true;
			cell.Value = PmEnergy.H.ToSpread(energy.H);
			//等価摩擦係数
			cell = SheetE.Cells[rowIdx, E等価摩擦];
			cell.Value = PmEnergy.Mu.ToSpread(energy.Mu_i);
			// Per-stone μ is editable only when FlgMuByStone is on, the opposite of the shared μ
			// cell in SetMu.
			UiUtil.SetCellStat(cell, counter.FlgMuByStone ? EcellStat.Input : EcellStat.Disuse);
			cell.CanFocus = true;
			//入力方法
			cell = SheetE.Cells[rowIdx, E入力方法];
			// The enum's hash code, its numeric value, is stored because the combo uses
			// EditorValue.Index.
			cell.Value = energy.InputMethod_i.GetHashCode();
			UiUtil.SetCellStat(cell, !m_flgPwall && counter.FlgThitaByStone ? EcellStat.Input : EcellStat.Disuse);
			cell.CanFocus = true;
			//水平距離
			cell = SheetE.Cells[rowIdx, E水平距離];
			cell.Value = PmEnergy.HorizontalDistance.ToSpread(energy.HorizontalDistance_i);
			// Distance is editable only for a 水平距離 row in per-stone slope mode outside a retaining
			// wall; for example a 角度 row disables it and enables the angle cell below.
			switch (energy.InputMethod_i)
			{
			case EStoneEnergyInputMethod.水平距離:
				UiUtil.SetCellStat(cell, !m_flgPwall && counter.FlgThitaByStone ? EcellStat.Input : EcellStat.Disuse);
				break;
			case EStoneEnergyInputMethod.角度:
				UiUtil.SetCellStat(cell, EcellStat.Disuse);
				break;
			case EStoneEnergyInputMethod.未設定:
				UiUtil.SetCellStat(cell, EcellStat.Disuse);
				break;
			}
			cell.CanFocus = true;
			//角度
			cell = SheetE.Cells[rowIdx, E角度];
			cell.Value = PmEnergy.Theta.ToSpread(energy.Theta_i);
			switch (energy.InputMethod_i)
			{
			case EStoneEnergyInputMethod.水平距離:
				UiUtil.SetCellStat(cell, EcellStat.Disuse);
				break;
			case EStoneEnergyInputMethod.角度:
				UiUtil.SetCellStat(cell, !m_flgPwall && counter.FlgThitaByStone ? EcellStat.Input : EcellStat.Disuse);
				break;
			case EStoneEnergyInputMethod.未設定:
				UiUtil.SetCellStat(cell, EcellStat.Disuse);
				break;
			}

			cell.CanFocus = true;
			//落石エネルギ
			cell = SheetE.Cells[rowIdx, E落石エネルギ];
			cell.Value = PmEnergy.Energy.ToSpread(energy.Energy);
			// The energy is computed, so it is locked in each method and disused for a retaining
			// wall.
			switch (energy.InputMethod_i)
			{
			case EStoneEnergyInputMethod.水平距離:
				UiUtil.SetCellStat(cell, m_flgPwall ? EcellStat.Disuse : EcellStat.Lock);
				break;
			case EStoneEnergyInputMethod.角度:
				UiUtil.SetCellStat(cell, m_flgPwall ? EcellStat.Disuse : EcellStat.Lock);
				break;
			case EStoneEnergyInputMethod.未設定:
				UiUtil.SetCellStat(cell, m_flgPwall ? EcellStat.Disuse : EcellStat.Lock);
				break;
			}

			cell.CanFocus = true;
		}

		/// <summary>
		/// Sets the facility sheet's widths, header text and cell types; the number cells limit
		/// input to the PmStone and PmEnergy ranges and decimals.
		/// </summary>
		private void MakeFacirityHeader(SheetView sheet)
		{
			sheet.Rows[0].ImeMode = ImeMode.Disable;
			int column = C工種;
			sheet.ColumnHeader.Columns[column].Width = 200;
			sheet.ColumnHeader.Cells[0, column].Value = "工種";
			sheet.ColumnHeader.Cells[0, column].RowSpan = 2;
			sheet.Columns[column].CellType = new TextCellType();

			//標高
			column = C標高;
			sheet.ColumnHeader.Columns[column].Width = 70;
			sheet.ColumnHeader.Cells[0, column].Value = "標高";
			sheet.ColumnHeader.Cells[1, column].Value = "(m)";
			sheet.ColumnHeader.Cells[1, column].Font = AppConst.SpreadHeaderFontSmall;
			sheet.Columns[column].CellType = new NumberCellType()
			{
				MinimumValue = PmStone.Elevation.Min,
				MaximumValue = PmStone.Elevation.Max,
				DecimalPlaces = PmStone.Elevation.Under
			};
			//回転エネルギ
			column = C回転エネルギ;
			sheet.ColumnHeader.Columns[column].Width = 70;
			sheet.ColumnHeader.Cells[0, column].Value = "回転エネルギー係数 β";
			sheet.ColumnHeader.Cells[0, column].Font = AppConst.SpreadHeaderFontSmall;
			sheet.ColumnHeader.Cells[0, column].RowSpan = 2;
			// Distributed alignment spreads the long header across the narrow column.
			sheet.ColumnHeader.Cells[0, column].HorizontalAlignment = CellHorizontalAlignment.Distributed;

			sheet.Columns[column].CellType = new NumberCellType()
			{
				MinimumValue = PmEnergy.Beta.Min,
				MaximumValue = PmEnergy.Beta.Max,
				DecimalPlaces = PmEnergy.Beta.Under,
			};

			// 比高差
			column = C比高差制限;
			sheet.ColumnHeader.Columns[column].Width = 60;
			sheet.ColumnHeader.Cells[0, column].Value = "比高差 40m制限";
			sheet.ColumnHeader.Cells[0, column].RowSpan = 2;
			sheet.ColumnHeader.Cells[0, column].HorizontalAlignment = CellHorizontalAlignment.Distributed;
			sheet.Columns[column].CellType = new CheckBoxCellType();
			sheet.Columns[column].HorizontalAlignment = CellHorizontalAlignment.Center;

			//平場衝突によるエネルギ低減
			column = C平場衝突;
			sheet.ColumnHeader.Columns[column].Width = 90;
			sheet.ColumnHeader.Cells[0, column].Value = "平場衝突によるエネルギー低減";
			sheet.ColumnHeader.Cells[0, column].Font = AppConst.SpreadHeaderFontVerySmall;
			sheet.ColumnHeader.Cells[0, column].RowSpan = 2;
			sheet.ColumnHeader.Cells[0, column].HorizontalAlignment = CellHorizontalAlignment.Distributed;
			sheet.Columns[column].CellType = new CheckBoxCellType();
			sheet.Columns[column].HorizontalAlignment = CellHorizontalAlignment.Center;
		}

		/// <summary>
		/// The μ header spans both columns, so the list button sits under the same title.
		/// </summary>
		private void MakeMuHeader(SheetView sheet)
		{
			sheet.Rows[0].ImeMode = ImeMode.Disable;

			int column = Mμ;
			sheet.ColumnHeader.Columns[column].Width = 50;
			sheet.ColumnHeader.Cells[0, column].Value = "等価摩擦係数 μ";
			sheet.ColumnHeader.Cells[0, column].ColumnSpan = 2;
			sheet.ColumnHeader.Cells[0, column].RowSpan = 2;
			// UiUtil.SetColumnRange applies PmEnergy.Mu's limits to the μ column.
			UiUtil.SetColumnRange(sheet.Columns[column], PmEnergy.Mu);

			column = M操作;
			sheet.ColumnHeader.Columns[column].Width = 23;
			sheet.ColumnHeader.Columns[column].HorizontalAlignment = CellHorizontalAlignment.Center;
			sheet.ColumnHeader.Columns[column].CellType = new ButtonCellType(); 
			UiUtil.SetCellIcon(sheet.Cells[0, column], m_btn等価選択, EsupportIcon.List);
		}

		private void MakeDeltaHeader(SheetView sheet)
		{
			int column = D方法;
			sheet.ColumnHeader.Columns[column].Width = 80;
			sheet.ColumnHeader.Cells[0, column].Value = "斜面勾配";
			sheet.ColumnHeader.Cells[1, column].Value = "入力方法";
			// The item order fixes the indexes stored in the cell: 0 for the first item, 1 for the
			// second, which GetTheta maps onto the enum.
			sheet.Columns[column].CellType = new ComboBoxCellType
			{
				Items = new string[] { "水平距離", "角度" },
				EditorValue = EditorValue.Index,
				Editable = false
			};

			column = D距離;
			sheet.ColumnHeader.Columns[column].Width = 60;
			sheet.ColumnHeader.Cells[0, column].Value = "水平距離";
			sheet.ColumnHeader.Cells[0, column].Font = AppConst.SpreadHeaderFontSmall;
			sheet.ColumnHeader.Cells[1, column].Value = "(m)";
			sheet.Columns[column].CellType = new NumberCellType()
			{
				MinimumValue = PmEnergy.HorizontalDistance.Min,
				MaximumValue = PmEnergy.HorizontalDistance.Max,
				DecimalPlaces = PmEnergy.HorizontalDistance.Under
			};

			sheet.Columns[column].ImeMode = ImeMode.Disable;

			column = D角度;
			sheet.ColumnHeader.Columns[column].Width = 60;
			sheet.ColumnHeader.Cells[0, column].Value = "角度 θ";
			sheet.ColumnHeader.Cells[1, column].Value = "(°)";
			sheet.Columns[column].CellType = new NumberCellType()
			{
				MinimumValue = PmEnergy.Theta.Min,
				MaximumValue = PmEnergy.Theta.Max,
				DecimalPlaces = PmEnergy.Theta.Under
			};
			sheet.Columns[column].ImeMode = ImeMode.Disable;
		}

		/// <summary>
		/// Builds the three-row header of the stone grid; row, number and numeric columns allow
		/// sorting, and 形態 and 安定度 allow filtering.
		/// </summary>
		private void MakeEnergyHeader(SheetView sheet)
		{
			int column = E行;
			sheet.ColumnHeader.Columns[column].Width = 35;
			sheet.ColumnHeader.Cells[0, column].Value = "行";
			sheet.ColumnHeader.Cells[0, column].RowSpan = 3;
			sheet.ColumnHeader.Cells[0, column].Font = AppConst.SpreadHeaderFontSmall;
			sheet.Columns[column].CellType = new NumberCellType
			{
				MinimumValue = 1,
				DecimalPlaces = 0
			};
			sheet.Columns[column].AllowAutoSort = true;

			column = E岩塊Id;
			sheet.ColumnHeader.Columns[column].Width = 35;
			sheet.ColumnHeader.Columns[column].Visible = false;
			sheet.ColumnHeader.Cells[0, column].Value = "岩塊ID";
			sheet.ColumnHeader.Cells[0, column].RowSpan = 3;
			sheet.Columns[column].CellType = new NumberCellType
			{
				MinimumValue = 0,
				DecimalPlaces = 0
			};
			// The stone id column is shown only when AppConst.FlgDebug is set.
			sheet.Columns[column].Visible = AppConst.FlgDebug;

			column = E岩塊番号;
			sheet.ColumnHeader.Columns[column].Width = 65;
			sheet.ColumnHeader.Cells[0, column].Value = "岩塊番号";
			sheet.ColumnHeader.Cells[0, column].Font = AppConst.SpreadHeaderFontSmall;
			sheet.ColumnHeader.Cells[0, column].RowSpan = 3;
			//岩塊番号はテキスト型
			sheet.Columns[column].CellType = new TextCellType();
			sheet.Columns[column].AllowAutoSort = true;

			column = E形態;
			sheet.ColumnHeader.Columns[column].Width = 45;
			sheet.ColumnHeader.Cells[0, column].Value = "形態";
			sheet.ColumnHeader.Cells[0, column].Font = AppConst.SpreadHeaderFontSmall;
			sheet.ColumnHeader.Cells[0, column].RowSpan = 3;
			sheet.Columns[column].CellType = new TextCellType();
			sheet.Columns[column].AllowAutoFilter = true;
			sheet.Columns[column].HorizontalAlignment = CellHorizontalAlignment.Center;

			column = E安定度;
			sheet.ColumnHeader.Columns[column].Width = 40;
			sheet.ColumnHeader.Cells[0, column].Value = "安定度";
			sheet.ColumnHeader.Cells[0, column].Font = AppConst.SpreadHeaderFontSmall;
			sheet.ColumnHeader.Cells[0, column].RowSpan = 3;
			// The stability header spans into E安定度色, so the colour swatch sits under the same
			// title.
			sheet.ColumnHeader.Cells[0, column].ColumnSpan = 2;
			sheet.Columns[column].CellType = new NumberCellType
			{
				MinimumValue = PmStone.Stability.Min,
				MaximumValue = PmStone.Stability.Max,
				DecimalPlaces = 0
			};
			sheet.Columns[column].HorizontalAlignment = CellHorizontalAlignment.Center;
			sheet.Columns[column].AllowAutoFilter = true;

			column = E安定度色;
			sheet.ColumnHeader.Columns[column].Width = 15;

			column = E標高;
			sheet.ColumnHeader.Columns[column].Width = 60;
			sheet.ColumnHeader.Cells[0, column].Value = "標高";
			sheet.ColumnHeader.Cells[0, column].RowSpan = 2;
			sheet.ColumnHeader.Cells[2, column].Value = "(m)";
			sheet.Columns[column].CellType = new NumberCellType()
			{
				MinimumValue = PmStone.Elevation.Min,
				MaximumValue = PmStone.Elevation.Max,
				DecimalPlaces = PmStone.Elevation.Under
			};
			sheet.Columns[column].AllowAutoSort = true;

			column = E重量;
			sheet.ColumnHeader.Columns[column].Width = 85;
			sheet.ColumnHeader.Cells[0, column].Value = "重量";
			sheet.ColumnHeader.Cells[1, column].Value = "m・g";
			sheet.ColumnHeader.Cells[2, column].Value = "(kN)";
			sheet.Columns[column].CellType = new NumberCellType()
			{
				MinimumValue = PmStone.Weight.Min,
				MaximumValue = PmStone.Weight.Max,
				DecimalPlaces = PmStone.Weight.Under
			};
			sheet.Columns[column].AllowAutoSort = true;

			column = E比高差;
			sheet.ColumnHeader.Columns[column].Width = 65;
			sheet.ColumnHeader.Cells[0, column].Value = "比高差";
			sheet.ColumnHeader.Cells[1, column].Value = "H";
			sheet.ColumnHeader.Cells[2, column].Value = "(m)";
			sheet.Columns[column].CellType = new NumberCellType
			{
				DecimalPlaces = PmEnergy.H.Under
			};
			((NumberCellType)sheet.Columns[column].CellType).NegativeRed = true;
			sheet.Columns[column].AllowAutoSort = true;

			column = E等価摩擦;
			sheet.ColumnHeader.Columns[column].Width = 80;
			sheet.ColumnHeader.Cells[0, column].Value = "等価摩擦係数";
			sheet.ColumnHeader.Cells[0, column].Font = AppConst.SpreadHeaderFontSmall;
			sheet.ColumnHeader.Cells[1, column].Value = "μ";
			sheet.ColumnHeader.Cells[1, column].RowSpan = 2;
			UiUtil.SetColumnRange(sheet.Columns[E等価摩擦], PmEnergy.Mu);
			sheet.Columns[column].ImeMode = ImeMode.Disable;

			//入力方法
			column = E入力方法;
			sheet.ColumnHeader.Columns[column].Width = 80;
			sheet.ColumnHeader.Cells[0, column].Value = "斜面勾配";
			sheet.ColumnHeader.Cells[0, column].ColumnSpan = 3;
			sheet.ColumnHeader.Cells[1, column].Value = "入力方法";
			sheet.ColumnHeader.Cells[1, column].RowSpan = 2;

			// As in the slope sheet, the item order must match the enum values that GetEnergyRow
			// casts the index to.
			sheet.Columns[column].CellType = new ComboBoxCellType
			{
				Items = new string[] { "水平距離", "角度" },
				EditorValue = EditorValue.Index,
				Editable = false
			};

			column = E水平距離;
			sheet.ColumnHeader.Columns[column].Width = 60;
			sheet.ColumnHeader.Cells[1, column].Value = "水平距離";
			sheet.ColumnHeader.Cells[1, column].Font = AppConst.SpreadHeaderFontSmall;
			sheet.ColumnHeader.Cells[2, column].Value = "(m)";
			sheet.Columns[column].CellType = new NumberCellType()
			{
				MinimumValue = PmEnergy.HorizontalDistance.Min,
				MaximumValue = PmEnergy.HorizontalDistance.Max,
				DecimalPlaces = PmEnergy.HorizontalDistance.Under
			};
			sheet.Columns[column].ImeMode = ImeMode.Disable;

			column = E角度;
			sheet.ColumnHeader.Columns[column].Width = 60;
			sheet.ColumnHeader.Cells[1, column].Value = "角度 θ";
			sheet.ColumnHeader.Cells[2, column].Value = "(°)";
			sheet.Columns[column].CellType = new NumberCellType()
			{
				MinimumValue = PmEnergy.Theta.Min,
				MaximumValue = PmEnergy.Theta.Max,
				DecimalPlaces = PmEnergy.Theta.Under
			};
			sheet.Columns[column].ImeMode = ImeMode.Disable;

			column = E落石エネルギ;
			sheet.ColumnHeader.Columns[column].Width = 100;
			sheet.ColumnHeader.Cells[0, column].Value = "落石エネルギー";
			sheet.ColumnHeader.Cells[0, column].Font = AppConst.SpreadHeaderFontSmall;
			sheet.ColumnHeader.Cells[1, column].Value = "E";
			sheet.ColumnHeader.Cells[2, column].Value = "(kJ)";
			sheet.Columns[column].CellType = new NumberCellType()
			{
				DecimalPlaces = PmEnergy.Energy.Under,
			};
			((NumberCellType)sheet.Columns[column].CellType).NegativeRed = true;
			sheet.Columns[column].AllowAutoSort = true;
		}
	}
}
