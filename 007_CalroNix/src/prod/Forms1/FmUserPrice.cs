/*
 * Shows a dialog for editing, or picking from, a project's user-registered estimate line items in
 * a FarPoint spreadsheet. The constructor copies the project's list into m_table, sets up the
 * sheet and builds the column headers. Shown sets the title from Mode and draws the rows. Each
 * cell change, paste or accepted delete key runs UiToData and then DataToUi, so m_table and the
 * grid stay in step. In edit mode OK hands a clone of m_table to the project; in select mode OK or
 * a double-click clones the active row into SelectedRow.
 */
using ElroRex.Estimate;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using ElroRex;
using System.Drawing;
using System.Windows.Forms;

namespace CalroNix.Forms {
	/// <summary>
	/// ユーザー登録見積明細フォーム
	/// </summary>
	[System.Runtime.Versioning.SupportedOSPlatform("windows")]
	public class FmUserPrice : Form {
		private System.ComponentModel.IContainer components;    //必要なデザイナ変数。
		private Panel panelBottom;
		private Button buttonCancel;
		private Button buttonOk;
		private FpSpread fpSpreadUser;
		private SheetView fpSpreadUser_Sheet1;
		private Button btnAdd;
		private Button btnDelete;
		/// <summary>
		/// Set this before showing the form. Shown, DataToUi, SetRow and the OK handler all branch
		/// on it, and any value other than 編集 or 選択 gives "????" titles.
		/// </summary>
		public EfmMode Mode { get; set; }                       // 動作モード

		private Project m_project { get; set; }         // 工事情報
		/// <summary>
		/// Working list that all grid edits go into. The project's list is only replaced when OK is
		/// pressed in edit mode.
		/// </summary>
		private UserPriceList m_table { get; set; }     // 明細情報

		public FpSpread SpreadU { get; set; }
		private SheetView SheetU { get; set; }
		public UserRow? SelectedRow { get; private set; }   // 選択明細行（OK時に設定）

		/// <summary>
		/// Column indexes into the sheet. C列数 must equal the number of columns, because it sets
		/// ColumnCount and bounds the header font loop.
		/// </summary>
		private const int C項番 = 0;      // 項番
		private const int C工種名 = 1;      // 工種名
		private const int C種別名 = 2;      // 種別名
		private const int C規格名 = 3;      // 規格名
		private const int C単位 = 4;      // 単位
		private const int C単価 = 5;      // 単価
		private const int C日当り = 6;      // 日当り施工量
		private const int C摘要 = 7;      // 摘要
		private const int C列数 = 8;

		/// <summary>
		/// Stays false until the constructor has assigned SpreadU and built the headers. Until then
		/// the Resize handler returns without laying anything out.
		/// </summary>
		private bool m_initFlg;

		public FmUserPrice(Project prj) {
			InitializeComponent();
			// プロジェクト
			m_project = prj;
			// 作業用データ
			m_table = (UserPriceList)prj.UserPriceList.Clone();
			// 明細
			SpreadU = fpSpreadUser;
			UiUtil.InitSpread(SpreadU);
			SheetU = SpreadU.ActiveSheet;
			// Fixes the sheet to exactly the columns described by the C constants.
			SheetU.ColumnCount = C列数;
			SpreadU.VerticalScrollBarPolicy = ScrollBarPolicy.Always;
			SpreadU.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
			SpreadU.AutoClipboard = true;
			// Range selection together with AutoClipboard allows multi-cell copy and paste. Pasted
			// values reach m_table through the ClipboardPasted handler.
			SheetU.SelectionPolicy = SelectionPolicy.Range;
			// ヘッダ作成
			MakeHeader(SheetU);
			// 初期化完了
			m_initFlg = true;
		}

		/// <summary>
		/// 画面初期化
		/// </summary>
		private void FmUserPrice_Shown(object sender, System.EventArgs e) {
			// ウインドタイトル
			switch(Mode) {
				case EfmMode.編集:
					Text = "ユーザー登録明細編集";
					buttonOk.Text = "OK";
					break;
				case EfmMode.選択:
					Text = "ユーザー登録明細選択";
					buttonOk.Text = "選択";
					break;
				default:
					Text = "????";
					buttonOk.Text = "????";
					break;
			}
			// データをUIへ
			DataToUi();
			// Puts the cursor on the first row's 工種名 column, so it starts past the read-only
			// number column.
			SheetU.SetActiveCell(0, C工種名);
			// Runs the layout once by hand, because m_initFlg is now true and the controls still
			// have their designer sizes.
			FmUserPrice_Resize(sender, e);
		}

		/// <summary>
		/// 画面サイズ・ボタン・明細配置
		/// </summary>
		private void FmUserPrice_Resize(object sender, System.EventArgs e) {
			if (!m_initFlg) {
				return;
			}
			// 下部
			panelBottom.Left = 0;
			// Anchors the button panel to the bottom edge. For example, a client height of 286
			// with a 40-high panel gives Top 246.
			panelBottom.Top = ClientSize.Height - panelBottom.Height;
			panelBottom.Width = ClientSize.Width;
			buttonCancel.Left = panelBottom.Width - buttonCancel.Width - AppConst.UiSpaceInterButton;
			buttonOk.Left = buttonCancel.Left - buttonOk.Width - AppConst.UiSpaceInterButton;
			// 明細
			SpreadU.Width = ClientSize.Width - SpreadU.Left - AppConst.UiSpaceRight;
			// The spreadsheet fills the space between its own top and the panel. With the panel at
			// 246 and the spread at 43, its height is 203 minus the button spacing.
			SpreadU.Height = panelBottom.Top - SpreadU.Top - AppConst.UiSpaceInterButton;
		}

		/// <summary>
		/// [追加]ボタン
		/// <list type="bullet">
		/// <item>明細を一件追加する</item>
		/// </list>
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e) {
			// Appends an empty row at the end. DataToUi then raises RowCount to match.
			m_table.Add(new UserRow());
			DataToUi();
		}

		/// <summary>
		/// [削除]ボタン
		/// <list type="bullet">
		/// <item>明細を一件削除する</item>
		/// </list>
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e) {
			if(MessageBox.Show("選択行を削除してよろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) {
				return;
			}
			// Index can be -1 or past the end of the list, so the range check below stops RemoveAt
			// from throwing.
			var row = SheetU.ActiveRow.Index;
			if(row < 0 || row >= m_table.Count) {
				return;
			}
			m_table.RemoveAt(row);
			DataToUi();
		}

		/// <summary>
		/// [OK||選択]ボタン
		/// </summary>
		private void buttonOk_Click(object sender, System.EventArgs e) {
			SelectedRow = null;
			switch(Mode) {
				case EfmMode.編集: {
					UiToData();
					// The project receives a clone of the working list, not the working list
					// itself.
					m_project.UserPriceList = (UserPriceList)m_table.Clone();
					break;
				}
				case EfmMode.選択: {
					// If there is no valid active row, SelectedRow stays null but DialogResult is
					// still OK, so callers must check for null.
					if(m_table.Count > 0 && SheetU.ActiveRow.Index >= 0 && SheetU.ActiveRow.Index < m_table.Count) {
						SelectedRow = (UserRow)(m_table[SheetU.ActiveRow.Index].Clone());
					}
					break;
				}
			}
			// Setting DialogResult closes the modal dialog.
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// [キャンセル]ボタン
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e) {
			this.DialogResult = DialogResult.Cancel;
		}

		private void fpSpreadUser_Enter(object sender, System.EventArgs e) {
			// Cell focus is drawn only while the spreadsheet has input focus.
			SpreadU.FocusRenderer = new SpreadForcusCustom(EspForcus.Simple);
		}
		private void fpSpreadUser_Leave(object sender, System.EventArgs e) {
			SpreadU.FocusRenderer = new SpreadForcusCustom(EspForcus.None);
		}

		private void fpSpreadUser_Change(object sender, ChangeEventArgs e) {
			UiToData();         // 今編集した内容を取り込む
			DataToUi();         // 取り込んだデータを再配置（入力時に順序が変わった場合を考慮）
		}
		
		/// <summary>
		/// Redraws the rows because SetRow colours the number cell by the active row. This makes
		/// the highlight follow the cursor.
		/// </summary>
		private void fpSpreadUser_EnterCell(object sender, EnterCellEventArgs e) {
			DataToUi();
		}

		private void fpSpreadUser_CellDoubleClick(object sender, CellClickEventArgs e) {
			if(Mode != EfmMode.選択) {
				return;
			}
			// In select mode a double-click works the same as pressing 選択.
			buttonOk_Click(sender, e);
		}

		private void fpSpreadUser_ClipboardPasted(object sender, ClipboardPastedEventArgs e) {
			// 今編集した内容を取り込む
			UiToData();
			// 取り込んだデータを再配置（入力時に順序が変わった場合を考慮）
			DataToUi();
		}

		private void fpSpreadUser_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			// Rows are resynced only when UiUtil.DeleteKeyDown returns true.
			if(!UiUtil.DeleteKeyDown(sender, e)) {
				return;
			}
			UiToData();			// 今編集した内容を取り込む
			DataToUi();			// 取り込んだデータを再配置（入力時に順序が変わった場合を考慮）
		}

		/// <summary>
		/// データをUIに反映する
		/// </summary>
		public void DataToUi() {
			// 工種・種別・規格
			SheetU.RowCount = m_table.Count;
			// Every row is rewritten on each call, so the grid always mirrors m_table in order and
			// count.
			for(var row = 0;row < m_table.Count;row++) {
				SetRow(SheetU, row);
			}
			// ボタン
			btnAdd.Enabled = (Mode == EfmMode.編集);
			// Delete is enabled only in edit mode and only while the sheet has an active row.
			btnDelete.Enabled = (Mode == EfmMode.編集) && (SheetU.ActiveRow != null) && (SheetU.ActiveRow.Index >= 0);

			switch(Mode) {
				case EfmMode.編集:
				break;
				case EfmMode.選択:
					// Select mode disables OK on an empty list. Edit mode leaves OK as it is.
					buttonOk.Enabled = m_table.Count > 0;
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// UIのデータを取り込む
		/// <list type="bullet">
		/// <item>UIデータのみ取り込む（内部データの問合せが必要な場合はDataToUiを使用する）</item>
		/// </list>
		/// </summary>
		public void UiToData() {
			// 明細データ
			for(var row = 0;row < m_table.Count;row++) {
				// Reads back only rows that exist in m_table. After DataToUi, the sheet's RowCount
				// equals m_table.Count.
				GetRow(SheetU, row);
			}
		}

		/// <summary>行の表示</summary>
		private void SetRow(SheetView sheet, int row) {
			var uprice = m_table[row];
			var selectmode = Mode == EfmMode.選択;
			var cell = sheet.Cells[row, C項番]; {
				// The active row's number cell gets ColorCellBackDoubleClick, and every other row
				// gets ColorCellBackSelectable.
				cell.BackColor = row == sheet.ActiveRow.Index ? AppConst.ColorCellBackDoubleClick : (selectmode ? AppConst.ColorCellBackSelectable : AppConst.ColorCellBackSelectable);
				cell.Value = row + 1;
				cell.CanFocus = true;
			}
			cell = sheet.Cells[row, C工種名]; {
				// Select mode locks the data cells so the list can be picked from but not edited.
				cell.Locked = selectmode;
				cell.BackColor = selectmode ? AppConst.ColorCellBackDecision : AppConst.ColorBackNormal;
				cell.Value = uprice.ClassName;
			}
			cell = sheet.Cells[row, C種別名]; {
				cell.Locked = selectmode;
				cell.BackColor = selectmode ? AppConst.ColorCellBackDecision : AppConst.ColorBackNormal;
				cell.Value = uprice.TypeName;
			}
			cell = sheet.Cells[row, C規格名]; {
				cell.Locked = selectmode;
				cell.BackColor = selectmode ? AppConst.ColorCellBackDecision : AppConst.ColorBackNormal;
				cell.Value = uprice.ItemName;
			}
			cell = sheet.Cells[row, C単位]; {
				cell.Locked = selectmode;
				cell.BackColor = selectmode ? AppConst.ColorCellBackDecision : AppConst.ColorBackNormal;
				cell.Value = uprice.Unit;
			}
			cell = sheet.Cells[row, C単価]; {
				cell.Locked = selectmode;
				cell.BackColor = selectmode ? AppConst.ColorCellBackDecision : AppConst.ColorBackNormal;
				// Converted with ToSpread for display. GetRow reverses this with
				// UnitPrice.FromSpread.
				cell.Value = PmEstimate.UnitPrice.ToSpread(uprice.UnitPrice);
			}
			cell = sheet.Cells[row, C日当り]; {
				cell.Locked = selectmode;
				cell.BackColor = selectmode ? AppConst.ColorCellBackDecision : AppConst.ColorBackNormal;
				cell.Value = PmEstimate.Parday.ToSpread(uprice.Parday);
			}
			cell = sheet.Cells[row, C摘要]; {
				cell.Locked = selectmode;
				cell.BackColor = selectmode ? AppConst.ColorCellBackDecision : AppConst.ColorBackNormal;
				cell.Value = uprice.Comment;
			}
		}

		/// <summary>行情報の取り込み</summary>
		private void GetRow(SheetView sheet, int row) {
			var uprice = m_table[row];
			Cell cell;
			cell = sheet.Cells[row, C工種名];
			// Only string values are taken. A cell holding anything else, such as null after being
			// cleared, leaves the field unchanged.
			if(cell.Value is string) {
				uprice.ClassName = (string)cell.Value;
			}
			cell = sheet.Cells[row, C種別名];
			if(cell.Value is string) {
				uprice.TypeName = (string)cell.Value;
			}
			cell = sheet.Cells[row, C規格名];
			if(cell.Value is string) {
				uprice.ItemName = (string)cell.Value;
			}
			cell = sheet.Cells[row, C単位];
			if(cell.Value is string) {
				uprice.Unit = (string)cell.Value;
			}
			cell = sheet.Cells[row, C単価];
			// Numeric columns are taken only when the cell holds a double. Any other value leaves
			// the stored price as it was.
			if(cell.Value is double) {
				uprice.UnitPrice = PmEstimate.UnitPrice.FromSpread(cell.Value);
			}
			cell = sheet.Cells[row, C日当り];
			if(cell.Value is double) {
				uprice.Parday = PmEstimate.Parday.FromSpread(cell.Value);
			}
			cell = sheet.Cells[row, C摘要];
			if(cell.Value is string) {
				uprice.Comment = (string)cell.Value;
			}
		}

		// ヘッダ作成
		private void MakeHeader(SheetView sheet) {
			// フォント
			for(var lp = 0;lp < C列数;lp++) {
				// Applies the small header font to each of the C列数 columns.
				sheet.Columns[lp].Font = AppConst.SpreadHeaderFontSmall;
			}

			// 項番
			const int index = C項番;
			sheet.ColumnHeader.Columns[index].Width = 30;
			sheet.ColumnHeader.Cells[0, index].Value = "No";
			// Row numbers are shown as integers from 1 to 999.
			sheet.Columns[index].CellType = new NumberCellType {
				MinimumValue = 1,
				MaximumValue = 999,     // 999行は実装上限
				DecimalPlaces = 0
			};

			// 工種
			const int index2 = C工種名;
			sheet.ColumnHeader.Columns[index2].Width = 115;
			sheet.ColumnHeader.Cells[0, index2].Value = "工種";
			sheet.Columns[index2].CellType = new TextCellType();

			// 種別
			const int index3 = C種別名;
			sheet.ColumnHeader.Columns[index3].Width = 175;
			sheet.ColumnHeader.Cells[0, index3].Value = "種別";
			sheet.Columns[index3].CellType = new TextCellType();

			// 規格名
			const int index4 = C規格名;
			sheet.ColumnHeader.Columns[index4].Width = 235;
			sheet.ColumnHeader.Cells[0, index4].Value = "規格";
			sheet.Columns[index4].CellType = new TextCellType();

			// 単位
			const int index5 = C単位;
			sheet.ColumnHeader.Columns[index5].Width = 40;
			sheet.ColumnHeader.Cells[0, index5].Value = "単位";
			sheet.Columns[index5].CellType = new TextCellType();
			sheet.Columns[index5].HorizontalAlignment = CellHorizontalAlignment.Center;

			// 単価
			const int index6 = C単価;
			sheet.ColumnHeader.Columns[index6].Width = 70;
			sheet.ColumnHeader.Cells[0, index6].Value = "単価";
			// Unit price accepts 0 to 99,999,999 with no decimals and shows thousands separators.
			sheet.Columns[index6].CellType = new NumberCellType {
				MinimumValue = 0,
				MaximumValue = 9.9999999E+7,
				DecimalPlaces = 0,
				ShowSeparator = true,
			};

			// 施工量/日
			const int index7 = C日当り;
			sheet.ColumnHeader.Columns[index7].Width = 70;
			sheet.ColumnHeader.Cells[0, index7].Value = "施工量/日";
			sheet.ColumnHeader.Cells[0, index7].Font = AppConst.SpreadHeaderFontSmall;
			// Range and decimal places come from PmEstimate.Parday, the same type GetRow uses to
			// convert the cell value.
			sheet.Columns[index7].CellType = new NumberCellType {
				MinimumValue = (double)PmEstimate.Parday.Min,
				MaximumValue = (double)PmEstimate.Parday.Max,
				DecimalPlaces = (int)PmEstimate.Parday.Under,
			};

			// 摘要
			const int index8 = C摘要;
			sheet.ColumnHeader.Columns[index8].Width = 117;
			sheet.ColumnHeader.Cells[0, index8].Value = "備考";
			sheet.Columns[index8].CellType = new TextCellType();
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing) {
			// Only the designer container is disposed here. The base Form disposes its child
			// controls.
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッド
		/// </summary>
		private void InitializeComponent() {
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(FmUserPrice));
			panelBottom = new Panel();
			buttonCancel = new Button();
			buttonOk = new Button();
			fpSpreadUser = new FpSpread(LegacyBehaviors.None, resources.GetObject("resource1"));
			fpSpreadUser_Sheet1 = fpSpreadUser.GetSheet(0);
			btnAdd = new Button();
			btnDelete = new Button();
			panelBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)fpSpreadUser).BeginInit();
			SuspendLayout();
			// panelBottom
			panelBottom.BackColor = SystemColors.ControlLight;
			panelBottom.Controls.Add(buttonCancel);
			panelBottom.Controls.Add(buttonOk);
			panelBottom.Location = new Point(12, 232);
			panelBottom.Name = "panelBottom";
			panelBottom.Size = new Size(400, 40);
			panelBottom.TabIndex = 17;
			// buttonCancel
			buttonCancel.BackColor = SystemColors.Control;
			buttonCancel.FlatStyle = FlatStyle.Flat;
			buttonCancel.Location = new Point(291, 8);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new Size(96, 23);
			buttonCancel.TabIndex = 1;
			buttonCancel.Text = "キャンセル";
			buttonCancel.UseVisualStyleBackColor = false;
			buttonCancel.Click += new System.EventHandler(buttonCancel_Click);
			// buttonOk
			buttonOk.BackColor = SystemColors.Control;
			buttonOk.FlatStyle = FlatStyle.Flat;
			buttonOk.Location = new Point(147, 8);
			buttonOk.Name = "buttonOk";
			buttonOk.Size = new Size(96, 23);
			buttonOk.TabIndex = 2;
			buttonOk.Text = "OK";
			buttonOk.UseVisualStyleBackColor = false;
			buttonOk.Click += new System.EventHandler(buttonOk_Click);
			// fpSpreadUser
			fpSpreadUser.AccessibleDescription = "";
			fpSpreadUser.Font = new Font("ＭＳ Ｐゴシック", 11F);
			fpSpreadUser.Location = new Point(12, 43);
			fpSpreadUser.Name = "fpSpreadUser";
			fpSpreadUser.Size = new Size(200, 100);
			fpSpreadUser.TabIndex = 18;
			fpSpreadUser.ClipboardPasted += new ClipboardPastedEventHandler(fpSpreadUser_ClipboardPasted);
			fpSpreadUser.Change += new ChangeEventHandler(fpSpreadUser_Change);
			fpSpreadUser.EnterCell += new EnterCellEventHandler(fpSpreadUser_EnterCell);
			fpSpreadUser.CellDoubleClick += new CellClickEventHandler(fpSpreadUser_CellDoubleClick);
			fpSpreadUser.Enter += new System.EventHandler(fpSpreadUser_Enter);
			fpSpreadUser.KeyDown += new KeyEventHandler(fpSpreadUser_KeyDown);
			fpSpreadUser.Leave += new System.EventHandler(fpSpreadUser_Leave);
			// btnAdd
			btnAdd.BackColor = SystemColors.ButtonFace;
			btnAdd.FlatStyle = FlatStyle.Flat;
			btnAdd.Image = (Image)resources.GetObject("btnAdd.Image");
			btnAdd.ImageAlign = ContentAlignment.MiddleLeft;
			btnAdd.Location = new Point(12, 12);
			btnAdd.Name = "btnAdd";
			btnAdd.Size = new Size(64, 25);
			btnAdd.TabIndex = 29;
			btnAdd.Text = "追加";
			btnAdd.TextAlign = ContentAlignment.MiddleRight;
			btnAdd.UseVisualStyleBackColor = false;
			btnAdd.Click += new System.EventHandler(btnAdd_Click);
			// btnDelete
			btnDelete.BackColor = SystemColors.ButtonFace;
			btnDelete.FlatStyle = FlatStyle.Flat;
			btnDelete.Image = (Image)resources.GetObject("btnDelete.Image");
			btnDelete.ImageAlign = ContentAlignment.MiddleLeft;
			btnDelete.Location = new Point(82, 12);
			btnDelete.Name = "btnDelete";
			btnDelete.Size = new Size(64, 25);
			btnDelete.TabIndex = 28;
			btnDelete.Text = "削除";
			btnDelete.TextAlign = ContentAlignment.MiddleRight;
			btnDelete.UseVisualStyleBackColor = false;
			btnDelete.Click += new System.EventHandler(btnDelete_Click);
			// FmUserPrice
			AcceptButton = buttonOk;
			AutoScaleDimensions = new SizeF(96F, 96F);
			AutoScaleMode = AutoScaleMode.Dpi;
			BackColor = Color.FromArgb(250, 250, 250);
			CancelButton = buttonCancel;
			ClientSize = new Size(900, 286);
			ControlBox = false;
			Controls.Add(btnAdd);
			Controls.Add(btnDelete);
			Controls.Add(fpSpreadUser);
			Controls.Add(panelBottom);
			MaximizeBox = false;
			MaximumSize = new Size(916, 800);
			MinimizeBox = false;
			MinimumSize = new Size(916, 300);
			Name = "FmUserPrice";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "ユーザー登録見積明細";
			Shown += new System.EventHandler(FmUserPrice_Shown);
			Resize += new System.EventHandler(FmUserPrice_Resize);
			panelBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)fpSpreadUser).EndInit();
			ResumeLayout(false);
		}
	}
}
