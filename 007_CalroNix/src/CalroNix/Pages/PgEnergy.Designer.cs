namespace CalroNix.Pages
{
	partial class PgEnergy
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PgEnergy));
			labelTitle = new System.Windows.Forms.Label();
			labelTableTitle = new System.Windows.Forms.Label();
			labelStonelist = new System.Windows.Forms.Label();
			fpSpreadFacility = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
			fpSpreadFacility_Sheet1 = fpSpreadFacility.GetSheet(0);
			fpSpreadEnergy = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource2"));
			fpSpreadEnergy_Sheet1 = fpSpreadEnergy.GetSheet(0);
			buttonRefBeta = new System.Windows.Forms.Button();
			btnWord = new System.Windows.Forms.Button();
			btn解説比高差 = new System.Windows.Forms.Button();
			btn解説エネルギ低減 = new System.Windows.Forms.Button();
			btnRefElevation = new System.Windows.Forms.Button();
			labelNoStone = new System.Windows.Forms.Label();
			contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(components);
			ソートフィルタ解除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			buttonAllChange = new System.Windows.Forms.Button();
			btnCopy = new System.Windows.Forms.Button();
			contextMenu = new System.Windows.Forms.ContextMenuStrip(components);
			道路面落石エネルギーからコピーするToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			他の工法の設計からコピーするToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolTip = new System.Windows.Forms.ToolTip(components);
			buttonMu = new System.Windows.Forms.Button();
			fpSpreadMu = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource3"));
			fpSpreadMu_Sheet1 = fpSpreadMu.GetSheet(0);
			checkBoxMu = new System.Windows.Forms.CheckBox();
			fpSpreadDelta = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource4"));
			fpSpreadDelta_Sheet1 = fpSpreadDelta.GetSheet(0);
			checkBoxDelta = new System.Windows.Forms.CheckBox();
			chkBoxPocketβ = new System.Windows.Forms.CheckBox();
			pnlFrame1 = new ColoredBorderPanel();
			pnlFrame2 = new ColoredBorderPanel();
			btnHelpSlope = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)fpSpreadFacility).BeginInit();
			((System.ComponentModel.ISupportInitialize)fpSpreadEnergy).BeginInit();
			contextMenuStrip.SuspendLayout();
			contextMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)fpSpreadMu).BeginInit();
			((System.ComponentModel.ISupportInitialize)fpSpreadDelta).BeginInit();
			pnlFrame1.SuspendLayout();
			pnlFrame2.SuspendLayout();
			SuspendLayout();
			// 
			// labelTitle
			// 
			labelTitle.AutoSize = true;
			labelTitle.Font = new System.Drawing.Font("メイリオ", 12.75F);
			labelTitle.ForeColor = System.Drawing.Color.Blue;
			labelTitle.Location = new System.Drawing.Point(0, 3);
			labelTitle.Name = "labelTitle";
			labelTitle.Size = new System.Drawing.Size(131, 25);
			labelTitle.TabIndex = 0;
			labelTitle.Text = "落石エネルギー";
			// 
			// labelTableTitle
			// 
			labelTableTitle.AutoSize = true;
			labelTableTitle.Font = new System.Drawing.Font("メイリオ", 11.25F);
			labelTableTitle.Location = new System.Drawing.Point(6, 32);
			labelTableTitle.Name = "labelTableTitle";
			labelTableTitle.Size = new System.Drawing.Size(117, 23);
			labelTableTitle.TabIndex = 1;
			labelTableTitle.Text = "施設 / 斜面条件";
			// 
			// labelStonelist
			// 
			labelStonelist.AutoSize = true;
			labelStonelist.Font = new System.Drawing.Font("メイリオ", 11.25F);
			labelStonelist.Location = new System.Drawing.Point(6, 128);
			labelStonelist.Name = "labelStonelist";
			labelStonelist.Size = new System.Drawing.Size(145, 23);
			labelStonelist.TabIndex = 2;
			labelStonelist.Text = "落石エネルギー一覧";
			// 
			// fpSpreadFacility
			// 
			fpSpreadFacility.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
			fpSpreadFacility.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
			fpSpreadFacility.Location = new System.Drawing.Point(16, 58);
			fpSpreadFacility.Name = "fpSpreadFacility";
			fpSpreadFacility.Size = new System.Drawing.Size(492, 63);
			fpSpreadFacility.TabIndex = 3;
			fpSpreadFacility.ClipboardPasted += new FarPoint.Win.Spread.ClipboardPastedEventHandler(fpSpreadFacility_ClipboardPasted);
			fpSpreadFacility.Change += new FarPoint.Win.Spread.ChangeEventHandler(fpSpreadFacility_Change);
			fpSpreadFacility.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(fpSpreadFacility_ButtonClicked);
			fpSpreadFacility.Enter += new System.EventHandler(fpSpreadFacility_Enter);
			fpSpreadFacility.KeyDown += new System.Windows.Forms.KeyEventHandler(fpSpreadFacility_KeyDown);
			fpSpreadFacility.Leave += new System.EventHandler(fpSpreadFacility_Leave);
			// 
			// fpSpreadEnergy
			// 
			fpSpreadEnergy.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
			fpSpreadEnergy.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
			fpSpreadEnergy.Location = new System.Drawing.Point(16, 158);
			fpSpreadEnergy.Name = "fpSpreadEnergy";
			fpSpreadEnergy.Size = new System.Drawing.Size(814, 100);
			fpSpreadEnergy.TabIndex = 4;
			fpSpreadEnergy.ClipboardPasted += new FarPoint.Win.Spread.ClipboardPastedEventHandler(fpSpreadEnergy_ClipboardPasted);
			fpSpreadEnergy.Change += new FarPoint.Win.Spread.ChangeEventHandler(fpSpreadEnergy_Change);
			fpSpreadEnergy.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(fpSpreadEnergy_EnterCell);
			fpSpreadEnergy.ComboCloseUp += new FarPoint.Win.Spread.EditorNotifyEventHandler(fpSpreadEnergy_ComboCloseUp);
			fpSpreadEnergy.Enter += new System.EventHandler(fpSpreadEnergy_Enter);
			fpSpreadEnergy.KeyDown += new System.Windows.Forms.KeyEventHandler(fpSpreadEnergy_KeyDown);
			fpSpreadEnergy.Leave += new System.EventHandler(fpSpreadEnergy_Leave);
			// 
			// buttonRefBeta
			// 
			buttonRefBeta.BackColor = System.Drawing.Color.Transparent;
			buttonRefBeta.FlatAppearance.BorderSize = 0;
			buttonRefBeta.Image = (System.Drawing.Image)resources.GetObject("buttonRefBeta.Image");
			buttonRefBeta.Location = new System.Drawing.Point(312, 27);
			buttonRefBeta.Name = "buttonRefBeta";
			buttonRefBeta.Size = new System.Drawing.Size(25, 25);
			buttonRefBeta.TabIndex = 6;
			buttonRefBeta.UseVisualStyleBackColor = false;
			buttonRefBeta.Click += new System.EventHandler(buttonRefBeta_Click);
			// 
			// btnWord
			// 
			btnWord.BackColor = System.Drawing.SystemColors.Control;
			btnWord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnWord.Image = (System.Drawing.Image)resources.GetObject("btnWord.Image");
			btnWord.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnWord.Location = new System.Drawing.Point(690, 129);
			btnWord.Name = "btnWord";
			btnWord.Size = new System.Drawing.Size(140, 25);
			btnWord.TabIndex = 7;
			btnWord.Text = "      計算詳細";
			btnWord.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnWord.UseVisualStyleBackColor = false;
			btnWord.Click += new System.EventHandler(btnWord_Click);
			// 
			// btn解説比高差
			// 
			btn解説比高差.BackColor = System.Drawing.Color.Transparent;
			btn解説比高差.FlatAppearance.BorderSize = 0;
			btn解説比高差.Image = (System.Drawing.Image)resources.GetObject("btn解説比高差.Image");
			btn解説比高差.Location = new System.Drawing.Point(375, 27);
			btn解説比高差.Name = "btn解説比高差";
			btn解説比高差.Size = new System.Drawing.Size(25, 25);
			btn解説比高差.TabIndex = 8;
			btn解説比高差.UseVisualStyleBackColor = false;
			btn解説比高差.Click += new System.EventHandler(btn解説比高差_Click);
			// 
			// btn解説エネルギ低減
			// 
			btn解説エネルギ低減.BackColor = System.Drawing.Color.Transparent;
			btn解説エネルギ低減.FlatAppearance.BorderSize = 0;
			btn解説エネルギ低減.Image = (System.Drawing.Image)resources.GetObject("btn解説エネルギ低減.Image");
			btn解説エネルギ低減.Location = new System.Drawing.Point(449, 27);
			btn解説エネルギ低減.Name = "btn解説エネルギ低減";
			btn解説エネルギ低減.Size = new System.Drawing.Size(25, 25);
			btn解説エネルギ低減.TabIndex = 9;
			btn解説エネルギ低減.UseVisualStyleBackColor = false;
			btn解説エネルギ低減.Click += new System.EventHandler(btn解説エネルギ低減_Click);
			// 
			// btnRefElevation
			// 
			btnRefElevation.BackColor = System.Drawing.Color.Transparent;
			btnRefElevation.FlatAppearance.BorderSize = 0;
			btnRefElevation.Image = (System.Drawing.Image)resources.GetObject("btnRefElevation.Image");
			btnRefElevation.Location = new System.Drawing.Point(240, 27);
			btnRefElevation.Name = "btnRefElevation";
			btnRefElevation.Size = new System.Drawing.Size(25, 25);
			btnRefElevation.TabIndex = 12;
			btnRefElevation.UseVisualStyleBackColor = false;
			btnRefElevation.Click += new System.EventHandler(btnRefElevation_Click);
			// 
			// labelNoStone
			// 
			labelNoStone.AutoSize = true;
			labelNoStone.BackColor = System.Drawing.Color.Red;
			labelNoStone.ForeColor = System.Drawing.Color.White;
			labelNoStone.Location = new System.Drawing.Point(157, 131);
			labelNoStone.Name = "labelNoStone";
			labelNoStone.Size = new System.Drawing.Size(198, 15);
			labelNoStone.TabIndex = 35;
			labelNoStone.Text = "対象岩塊を \"対策案\"で追加してください";
			// 
			// contextMenuStrip
			// 
			contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { ソートフィルタ解除ToolStripMenuItem });
			contextMenuStrip.Name = "contextMenuStrip";
			contextMenuStrip.Size = new System.Drawing.Size(164, 26);
			// 
			// ソートフィルタ解除ToolStripMenuItem
			// 
			ソートフィルタ解除ToolStripMenuItem.Name = "ソートフィルタ解除ToolStripMenuItem";
			ソートフィルタ解除ToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
			ソートフィルタ解除ToolStripMenuItem.Text = "ソート・フィルタ解除";
			// 
			// buttonAllChange
			// 
			buttonAllChange.BackColor = System.Drawing.SystemColors.Control;
			buttonAllChange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			buttonAllChange.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			buttonAllChange.Location = new System.Drawing.Point(600, 129);
			buttonAllChange.Name = "buttonAllChange";
			buttonAllChange.Size = new System.Drawing.Size(84, 25);
			buttonAllChange.TabIndex = 37;
			buttonAllChange.Text = "勾配一括入力";
			buttonAllChange.UseVisualStyleBackColor = false;
			buttonAllChange.Click += new System.EventHandler(buttonAllChange_Click);
			// 
			// btnCopy
			// 
			btnCopy.BackColor = System.Drawing.SystemColors.Control;
			btnCopy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnCopy.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			btnCopy.Location = new System.Drawing.Point(514, 129);
			btnCopy.Name = "btnCopy";
			btnCopy.Size = new System.Drawing.Size(80, 25);
			btnCopy.TabIndex = 38;
			btnCopy.Text = "他から転記";
			btnCopy.UseVisualStyleBackColor = false;
			btnCopy.Click += new System.EventHandler(btnCopy_Click);
			// 
			// contextMenu
			// 
			contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { 道路面落石エネルギーからコピーするToolStripMenuItem, 他の工法の設計からコピーするToolStripMenuItem });
			contextMenu.Name = "contextMenu";
			contextMenu.Size = new System.Drawing.Size(245, 48);
			// 
			// 道路面落石エネルギーからコピーするToolStripMenuItem
			// 
			道路面落石エネルギーからコピーするToolStripMenuItem.Name = "道路面落石エネルギーからコピーするToolStripMenuItem";
			道路面落石エネルギーからコピーするToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
			道路面落石エネルギーからコピーするToolStripMenuItem.Text = "道路面落石エネルギーからコピーする";
			道路面落石エネルギーからコピーするToolStripMenuItem.Click += new System.EventHandler(道路面落石エネルギーからコピーするToolStripMenuItem_Click);
			// 
			// 他の工法の設計からコピーするToolStripMenuItem
			// 
			他の工法の設計からコピーするToolStripMenuItem.Name = "他の工法の設計からコピーするToolStripMenuItem";
			他の工法の設計からコピーするToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
			他の工法の設計からコピーするToolStripMenuItem.Text = "他の工法の設計からコピーする";
			他の工法の設計からコピーするToolStripMenuItem.Click += new System.EventHandler(他の工法の設計からコピーするToolStripMenuItem_Click);
			// 
			// buttonMu
			// 
			buttonMu.BackColor = System.Drawing.SystemColors.Control;
			buttonMu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			buttonMu.Location = new System.Drawing.Point(424, 129);
			buttonMu.Name = "buttonMu";
			buttonMu.Size = new System.Drawing.Size(84, 25);
			buttonMu.TabIndex = 39;
			buttonMu.Text = "μ一括入力";
			buttonMu.UseVisualStyleBackColor = false;
			buttonMu.Click += new System.EventHandler(buttonMu_Click);
			// 
			// fpSpreadMu
			// 
			fpSpreadMu.AccessibleDescription = "";
			fpSpreadMu.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
			fpSpreadMu.Location = new System.Drawing.Point(8, 32);
			fpSpreadMu.Name = "fpSpreadMu";
			fpSpreadMu.Size = new System.Drawing.Size(75, 63);
			fpSpreadMu.TabIndex = 40;
			fpSpreadMu.ClipboardPasted += new FarPoint.Win.Spread.ClipboardPastedEventHandler(fpSpreadMu_ClipboardPasted);
			fpSpreadMu.Change += new FarPoint.Win.Spread.ChangeEventHandler(fpSpreadMu_Change);
			fpSpreadMu.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(fpSpreadMu_ButtonClicked);
			fpSpreadMu.Enter += new System.EventHandler(fpSpreadMu_Enter);
			fpSpreadMu.KeyDown += new System.Windows.Forms.KeyEventHandler(fpSpreadMu_KeyDown);
			fpSpreadMu.Leave += new System.EventHandler(fpSpreadMu_Leave);
			// 
			// checkBoxMu
			// 
			checkBoxMu.AutoSize = true;
			checkBoxMu.Location = new System.Drawing.Point(5, 8);
			checkBoxMu.Name = "checkBoxMu";
			checkBoxMu.Size = new System.Drawing.Size(86, 19);
			checkBoxMu.TabIndex = 41;
			checkBoxMu.Text = "岩塊毎設定";
			checkBoxMu.UseVisualStyleBackColor = true;
			checkBoxMu.CheckedChanged += new System.EventHandler(checkBoxMu_CheckedChanged);
			// 
			// fpSpreadDelta
			// 
			fpSpreadDelta.AccessibleDescription = "";
			fpSpreadDelta.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
			fpSpreadDelta.Location = new System.Drawing.Point(7, 32);
			fpSpreadDelta.Name = "fpSpreadDelta";
			fpSpreadDelta.Size = new System.Drawing.Size(202, 63);
			fpSpreadDelta.TabIndex = 42;
			fpSpreadDelta.ClipboardPasted += new FarPoint.Win.Spread.ClipboardPastedEventHandler(fpSpreadDelta_ClipboardPasted);
			fpSpreadDelta.Change += new FarPoint.Win.Spread.ChangeEventHandler(fpSpreadDelta_Change);
			fpSpreadDelta.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(fpSpreadDelta_ButtonClicked);
			fpSpreadDelta.Enter += new System.EventHandler(fpSpreadDelta_Enter);
			fpSpreadDelta.KeyDown += new System.Windows.Forms.KeyEventHandler(fpSpreadDelta_KeyDown);
			fpSpreadDelta.Leave += new System.EventHandler(fpSpreadDelta_Leave);
			// 
			// checkBoxDelta
			// 
			checkBoxDelta.AutoSize = true;
			checkBoxDelta.Location = new System.Drawing.Point(8, 8);
			checkBoxDelta.Name = "checkBoxDelta";
			checkBoxDelta.Size = new System.Drawing.Size(86, 19);
			checkBoxDelta.TabIndex = 43;
			checkBoxDelta.Text = "岩塊毎設定";
			checkBoxDelta.UseVisualStyleBackColor = true;
			checkBoxDelta.CheckedChanged += new System.EventHandler(checkBoxDelta_CheckedChanged);
			// 
			// chkBoxPocketβ
			// 
			chkBoxPocketβ.AutoSize = true;
			chkBoxPocketβ.Location = new System.Drawing.Point(293, 6);
			chkBoxPocketβ.Name = "chkBoxPocketβ";
			chkBoxPocketβ.Size = new System.Drawing.Size(66, 19);
			chkBoxPocketβ.TabIndex = 44;
			chkBoxPocketβ.Text = "βを指定";
			chkBoxPocketβ.UseVisualStyleBackColor = true;
			chkBoxPocketβ.Visible = false;
			chkBoxPocketβ.CheckedChanged += new System.EventHandler(chkBoxPocketβ_CheckedChanged);
			// 
			// pnlFrame1
			// 
			pnlFrame1.BorderColor = System.Drawing.Color.LightGray;
			pnlFrame1.BorderWidth = 1;
			pnlFrame1.Controls.Add(checkBoxMu);
			pnlFrame1.Controls.Add(fpSpreadMu);
			pnlFrame1.Location = new System.Drawing.Point(514, 25);
			pnlFrame1.Name = "pnlFrame1";
			pnlFrame1.Size = new System.Drawing.Size(94, 100);
			pnlFrame1.TabIndex = 45;
			// 
			// pnlFrame2
			// 
			pnlFrame2.BorderColor = System.Drawing.Color.LightGray;
			pnlFrame2.BorderWidth = 1;
			pnlFrame2.Controls.Add(btnHelpSlope);
			pnlFrame2.Controls.Add(checkBoxDelta);
			pnlFrame2.Controls.Add(fpSpreadDelta);
			pnlFrame2.Location = new System.Drawing.Point(614, 25);
			pnlFrame2.Name = "pnlFrame2";
			pnlFrame2.Size = new System.Drawing.Size(216, 100);
			pnlFrame2.TabIndex = 46;
			// 
			// btnHelpSlope
			// 
			btnHelpSlope.BackColor = System.Drawing.Color.Transparent;
			btnHelpSlope.FlatAppearance.BorderSize = 0;
			btnHelpSlope.Image = (System.Drawing.Image)resources.GetObject("btnHelpSlope.Image");
			btnHelpSlope.Location = new System.Drawing.Point(184, 4);
			btnHelpSlope.Name = "btnHelpSlope";
			btnHelpSlope.Size = new System.Drawing.Size(25, 25);
			btnHelpSlope.TabIndex = 44;
			btnHelpSlope.UseVisualStyleBackColor = false;
			btnHelpSlope.Click += new System.EventHandler(btnHelpSlope_Click);
			// 
			// PgEnergy
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			ClientSize = new System.Drawing.Size(892, 477);
			Controls.Add(pnlFrame2);
			Controls.Add(pnlFrame1);
			Controls.Add(chkBoxPocketβ);
			Controls.Add(buttonMu);
			Controls.Add(btnCopy);
			Controls.Add(buttonAllChange);
			Controls.Add(labelNoStone);
			Controls.Add(btnRefElevation);
			Controls.Add(btn解説エネルギ低減);
			Controls.Add(btn解説比高差);
			Controls.Add(btnWord);
			Controls.Add(buttonRefBeta);
			Controls.Add(fpSpreadEnergy);
			Controls.Add(fpSpreadFacility);
			Controls.Add(labelStonelist);
			Controls.Add(labelTableTitle);
			Controls.Add(labelTitle);
			Name = "PgEnergy";
			Text = "PgEnergy";
			Shown += new System.EventHandler(PgEnergy_Shown);
			Resize += new System.EventHandler(PgEnergy_Resize);
			((System.ComponentModel.ISupportInitialize)fpSpreadFacility).EndInit();
			((System.ComponentModel.ISupportInitialize)fpSpreadEnergy).EndInit();
			contextMenuStrip.ResumeLayout(false);
			contextMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)fpSpreadMu).EndInit();
			((System.ComponentModel.ISupportInitialize)fpSpreadDelta).EndInit();
			pnlFrame1.ResumeLayout(false);
			pnlFrame1.PerformLayout();
			pnlFrame2.ResumeLayout(false);
			pnlFrame2.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Label labelTableTitle;
		private System.Windows.Forms.Label labelStonelist;
		private FarPoint.Win.Spread.FpSpread fpSpreadFacility;
		private FarPoint.Win.Spread.SheetView fpSpreadFacility_Sheet1;
		private FarPoint.Win.Spread.FpSpread fpSpreadEnergy;
		private FarPoint.Win.Spread.SheetView fpSpreadEnergy_Sheet1;
		private System.Windows.Forms.Button buttonRefBeta;
		private System.Windows.Forms.Button btnWord;
		private System.Windows.Forms.Button btn解説比高差;
		private System.Windows.Forms.Button btn解説エネルギ低減;
		private System.Windows.Forms.Button btnRefElevation;
		private System.Windows.Forms.Label labelNoStone;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem ソートフィルタ解除ToolStripMenuItem;
		private System.Windows.Forms.Button buttonAllChange;
		private System.Windows.Forms.Button btnCopy;
		private System.Windows.Forms.ContextMenuStrip contextMenu;
		private System.Windows.Forms.ToolStripMenuItem 道路面落石エネルギーからコピーするToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 他の工法の設計からコピーするToolStripMenuItem;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Button buttonMu;
		private FarPoint.Win.Spread.FpSpread fpSpreadMu;
		private FarPoint.Win.Spread.SheetView fpSpreadMu_Sheet1;
		private System.Windows.Forms.CheckBox checkBoxMu;
		private FarPoint.Win.Spread.FpSpread fpSpreadDelta;
		private FarPoint.Win.Spread.SheetView fpSpreadDelta_Sheet1;
		private System.Windows.Forms.CheckBox checkBoxDelta;
		private System.Windows.Forms.CheckBox chkBoxPocketβ;
		private ColoredBorderPanel pnlFrame1;
		private ColoredBorderPanel pnlFrame2;
		private System.Windows.Forms.Button btnHelpSlope;
	}
}
