namespace CalroNix.Pages;

partial class PgSpecialEncov {
	private System.ComponentModel.IContainer components = null;

	protected override void Dispose(bool disposing) {
		if (disposing && (components != null)) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent() {
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PgSpecialEncov));
		labelTitle = new System.Windows.Forms.Label();
		fpSpreadEnergy = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
		fpSpreadEnergy_Sheet1 = fpSpreadEnergy.GetSheet(0);
		label2 = new System.Windows.Forms.Label();
		fpSpreadStone = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource2"));
		fpSpreadStone_Sheet1 = fpSpreadStone.GetSheet(0);
		labelHelp = new System.Windows.Forms.Label();
		((System.ComponentModel.ISupportInitialize)fpSpreadEnergy).BeginInit();
		((System.ComponentModel.ISupportInitialize)fpSpreadStone).BeginInit();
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
		labelTitle.TabIndex = 16;
		labelTitle.Text = "エネルギー検討";
		// 
		// fpSpreadEnergy
		// 
		fpSpreadEnergy.AccessibleDescription = "";
		fpSpreadEnergy.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
		fpSpreadEnergy.Location = new System.Drawing.Point(12, 31);
		fpSpreadEnergy.Name = "fpSpreadEnergy";
		fpSpreadEnergy.Size = new System.Drawing.Size(413, 43);
		fpSpreadEnergy.TabIndex = 17;
		fpSpreadEnergy.ClipboardPasted += new FarPoint.Win.Spread.ClipboardPastedEventHandler(fpSpreadEnergy_ClipboardPasted);
		fpSpreadEnergy.Change += new FarPoint.Win.Spread.ChangeEventHandler(fpSpreadEnergy_Change);
		fpSpreadEnergy.Enter += new System.EventHandler(fpSpreadEnergy_Enter);
		fpSpreadEnergy.KeyDown += new System.Windows.Forms.KeyEventHandler(fpSpreadEnergy_KeyDown);
		fpSpreadEnergy.Leave += new System.EventHandler(fpSpreadEnergy_Leave);
		// 
		// label2
		// 
		label2.AutoSize = true;
		label2.Font = new System.Drawing.Font("メイリオ", 11.25F);
		label2.Location = new System.Drawing.Point(12, 77);
		label2.Name = "label2";
		label2.Size = new System.Drawing.Size(130, 23);
		label2.TabIndex = 23;
		label2.Text = "岩塊毎の検討結果";
		// 
		// fpSpreadStone
		// 
		fpSpreadStone.AccessibleDescription = "";
		fpSpreadStone.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
		fpSpreadStone.Location = new System.Drawing.Point(12, 103);
		fpSpreadStone.Name = "fpSpreadStone";
		fpSpreadStone.Size = new System.Drawing.Size(413, 100);
		fpSpreadStone.TabIndex = 24;
		fpSpreadStone.Enter += new System.EventHandler(fpSpreadStone_Enter);
		fpSpreadStone.Leave += new System.EventHandler(fpSpreadStone_Leave);
		// 
		// labelHelp
		// 
		labelHelp.AutoSize = true;
		labelHelp.BackColor = System.Drawing.Color.Maroon;
		labelHelp.Font = new System.Drawing.Font("メイリオ", 9F);
		labelHelp.ForeColor = System.Drawing.Color.White;
		labelHelp.Location = new System.Drawing.Point(157, 8);
		labelHelp.Name = "labelHelp";
		labelHelp.Size = new System.Drawing.Size(500, 18);
		labelHelp.TabIndex = 42;
		labelHelp.Text = "特殊工法の対応エネルギーを入力し、落石エネルギーと比較して簡易的な判定を行います。";
		// 
		// PgSpecialEncov
		// 
		AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
		ClientSize = new System.Drawing.Size(800, 450);
		ControlBox = false;
		Controls.Add(labelHelp);
		Controls.Add(fpSpreadStone);
		Controls.Add(label2);
		Controls.Add(fpSpreadEnergy);
		Controls.Add(labelTitle);
		Name = "PgSpecialEncov";
		ShowIcon = false;
		ShowInTaskbar = false;
		Text = "PgSpecialEncov";
		Shown += new System.EventHandler(PgSpecialEncov_Shown);
		Resize += new System.EventHandler(PgSpecialEncov_Resize);
		((System.ComponentModel.ISupportInitialize)fpSpreadEnergy).EndInit();
		((System.ComponentModel.ISupportInitialize)fpSpreadStone).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}

	private System.Windows.Forms.Label labelTitle;
	private FarPoint.Win.Spread.FpSpread fpSpreadEnergy;
	private FarPoint.Win.Spread.SheetView fpSpreadEnergy_Sheet1;
	private System.Windows.Forms.Label label2;
	private FarPoint.Win.Spread.FpSpread fpSpreadStone;
	private FarPoint.Win.Spread.SheetView fpSpreadStone_Sheet1;
	private System.Windows.Forms.Label labelHelp;
}
