namespace CalroNix.Pages {
	partial class PgWallCollision {
		private System.ComponentModel.IContainer? components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PgWallCollision));
			this.labelTitle = new System.Windows.Forms.Label();
			this.fpSpreadPrm = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
			this.fpSpreadPrm_Sheet1 = this.fpSpreadPrm.GetSheet(0);
			this.fpSpreadTotal = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource2"));
			this.fpSpreadTotal_Sheet1 = this.fpSpreadTotal.GetSheet(0);
			this.label2 = new System.Windows.Forms.Label();
			this.fpSpreadList = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource3"));
			this.fpSpreadList_Sheet1 = this.fpSpreadList.GetSheet(0);
			this.buttonWord = new System.Windows.Forms.Button();
			this.buttonWord2 = new System.Windows.Forms.Button();
			this.labelNotN2 = new System.Windows.Forms.Label();
			this.labelNotCheck = new System.Windows.Forms.Label();
			this.labelHelp = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadPrm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadTotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadList)).BeginInit();
			this.SuspendLayout();
			// 
			// labelTitle
			// 
			this.labelTitle.AutoSize = true;
			this.labelTitle.Font = new System.Drawing.Font("メイリオ", 12.75F);
			this.labelTitle.ForeColor = System.Drawing.Color.Blue;
			this.labelTitle.Location = new System.Drawing.Point(0, 3);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(182, 25);
			this.labelTitle.TabIndex = 6;
			this.labelTitle.Text = "擁壁への落石衝突照査";
			// 
			// fpSpreadPrm
			// 
			this.fpSpreadPrm.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
			this.fpSpreadPrm.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
			this.fpSpreadPrm.Location = new System.Drawing.Point(12, 35);
			this.fpSpreadPrm.Name = "fpSpreadPrm";
			this.fpSpreadPrm.Size = new System.Drawing.Size(405, 463);
			this.fpSpreadPrm.TabIndex = 8;
			this.fpSpreadPrm.ClipboardPasting += new FarPoint.Win.Spread.ClipboardPastingEventHandler(this.fpSpreadPrm_ClipboardPasting);
			this.fpSpreadPrm.ClipboardPasted += new FarPoint.Win.Spread.ClipboardPastedEventHandler(this.fpSpreadPrm_ClipboardPasted);
			this.fpSpreadPrm.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpreadPrm_Change);
			this.fpSpreadPrm.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpreadPrm_ButtonClicked);
			this.fpSpreadPrm.Enter += new System.EventHandler(this.fpSpreadPrm_Enter);
			this.fpSpreadPrm.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpSpreadPrm_KeyDown);
			this.fpSpreadPrm.Leave += new System.EventHandler(this.fpSpreadPrm_Leave);
			// 
			// fpSpreadTotal
			// 
			this.fpSpreadTotal.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
			this.fpSpreadTotal.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
			this.fpSpreadTotal.Location = new System.Drawing.Point(423, 35);
			this.fpSpreadTotal.Name = "fpSpreadTotal";
			this.fpSpreadTotal.Size = new System.Drawing.Size(403, 43);
			this.fpSpreadTotal.TabIndex = 26;
			this.fpSpreadTotal.ClipboardPasting += new FarPoint.Win.Spread.ClipboardPastingEventHandler(this.fpSpreadTotal_ClipboardPasting);
			this.fpSpreadTotal.Enter += new System.EventHandler(this.fpSpreadTotal_Enter);
			this.fpSpreadTotal.Leave += new System.EventHandler(this.fpSpreadTotal_Leave);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("メイリオ", 11.25F);
			this.label2.Location = new System.Drawing.Point(423, 85);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(130, 23);
			this.label2.TabIndex = 27;
			this.label2.Text = "岩塊毎の照査結果";
			// 
			// fpSpreadList
			// 
			this.fpSpreadList.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
			this.fpSpreadList.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
			this.fpSpreadList.Location = new System.Drawing.Point(423, 115);
			this.fpSpreadList.Name = "fpSpreadList";
			this.fpSpreadList.Size = new System.Drawing.Size(403, 100);
			this.fpSpreadList.TabIndex = 28;
			this.fpSpreadList.ClipboardPasting += new FarPoint.Win.Spread.ClipboardPastingEventHandler(this.fpSpreadList_ClipboardPasting);
			this.fpSpreadList.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpSpreadList_EnterCell);
			this.fpSpreadList.Enter += new System.EventHandler(this.fpSpreadList_Enter);
			this.fpSpreadList.Leave += new System.EventHandler(this.fpSpreadList_Leave);
			// 
			// buttonWord
			// 
			this.buttonWord.BackColor = System.Drawing.SystemColors.Control;
			this.buttonWord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonWord.Image = ((System.Drawing.Image)(resources.GetObject("buttonWord.Image")));
			this.buttonWord.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonWord.Location = new System.Drawing.Point(686, 83);
			this.buttonWord.Name = "buttonWord";
			this.buttonWord.Size = new System.Drawing.Size(140, 25);
			this.buttonWord.TabIndex = 29;
			this.buttonWord.Text = "      計算詳細";
			this.buttonWord.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonWord.UseVisualStyleBackColor = false;
			this.buttonWord.Click += new System.EventHandler(this.buttonWord_Click);
			// 
			// buttonWord2
			// 
			this.buttonWord2.BackColor = System.Drawing.SystemColors.Control;
			this.buttonWord2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonWord2.Image = ((System.Drawing.Image)(resources.GetObject("buttonWord2.Image")));
			this.buttonWord2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonWord2.Location = new System.Drawing.Point(736, 4);
			this.buttonWord2.Name = "buttonWord2";
			this.buttonWord2.Size = new System.Drawing.Size(90, 25);
			this.buttonWord2.TabIndex = 30;
			this.buttonWord2.Text = "      計算詳細";
			this.buttonWord2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonWord2.UseVisualStyleBackColor = false;
			this.buttonWord2.Click += new System.EventHandler(this.buttonWord2_Click);
			// 
			// labelNotN2
			// 
			this.labelNotN2.AutoSize = true;
			this.labelNotN2.BackColor = System.Drawing.Color.Red;
			this.labelNotN2.ForeColor = System.Drawing.Color.White;
			this.labelNotN2.Location = new System.Drawing.Point(188, 8);
			this.labelNotN2.Name = "labelNotN2";
			this.labelNotN2.Size = new System.Drawing.Size(247, 15);
			this.labelNotN2.TabIndex = 31;
			this.labelNotN2.Text = "背面勾配N2が0以外の場合、本照査は行えません";
			// 
			// labelNotCheck
			// 
			this.labelNotCheck.AutoSize = true;
			this.labelNotCheck.BackColor = System.Drawing.Color.Red;
			this.labelNotCheck.ForeColor = System.Drawing.Color.White;
			this.labelNotCheck.Location = new System.Drawing.Point(188, 8);
			this.labelNotCheck.Name = "labelNotCheck";
			this.labelNotCheck.Size = new System.Drawing.Size(247, 15);
			this.labelNotCheck.TabIndex = 34;
			this.labelNotCheck.Text = "照査を行うには前フローで計算対象に加えてください";
			// 
			// labelHelp
			// 
			this.labelHelp.AutoSize = true;
			this.labelHelp.BackColor = System.Drawing.Color.Maroon;
			this.labelHelp.Font = new System.Drawing.Font("メイリオ", 9F);
			this.labelHelp.ForeColor = System.Drawing.Color.White;
			this.labelHelp.Location = new System.Drawing.Point(188, 7);
			this.labelHelp.Name = "labelHelp";
			this.labelHelp.Size = new System.Drawing.Size(428, 18);
			this.labelHelp.TabIndex = 35;
			this.labelHelp.Text = "擁壁が傾かないか、可能吸収エネルギーと地盤の変形エネルギーを比較します";
			// 
			// PgWallCollision
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.ClientSize = new System.Drawing.Size(852, 552);
			this.ControlBox = false;
			this.Controls.Add(this.labelNotN2);
			this.Controls.Add(this.labelNotCheck);
			this.Controls.Add(this.labelHelp);
			this.Controls.Add(this.buttonWord2);
			this.Controls.Add(this.buttonWord);
			this.Controls.Add(this.fpSpreadList);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.fpSpreadTotal);
			this.Controls.Add(this.fpSpreadPrm);
			this.Controls.Add(this.labelTitle);
			this.Name = "PgWallCollision";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "PgWallCollision";
			this.Shown += new System.EventHandler(this.PgWallCollision_Shown);
			this.Resize += new System.EventHandler(this.PgWallCollision_Resize);
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadPrm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadTotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadList)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label labelTitle;
		private FarPoint.Win.Spread.FpSpread fpSpreadPrm;
		private FarPoint.Win.Spread.SheetView fpSpreadPrm_Sheet1;
		private FarPoint.Win.Spread.FpSpread fpSpreadTotal;
		private FarPoint.Win.Spread.SheetView fpSpreadTotal_Sheet1;
		private System.Windows.Forms.Label label2;
		private FarPoint.Win.Spread.FpSpread fpSpreadList;
		private FarPoint.Win.Spread.SheetView fpSpreadList_Sheet1;
		private System.Windows.Forms.Button buttonWord;
		private System.Windows.Forms.Button buttonWord2;
		private System.Windows.Forms.Label labelNotN2;
		private System.Windows.Forms.Label labelNotCheck;
		private System.Windows.Forms.Label labelHelp;
	}
}
