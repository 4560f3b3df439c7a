namespace CalroNix.Pages
{
	partial class PgFusetskSetting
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

		#region Windows フォーム デザイナーで生成されたコード

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PgFusetskSetting));
			this.labelTitle = new System.Windows.Forms.Label();
			this.labelCounterTitle = new System.Windows.Forms.Label();
			this.fpSpreadArea = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
			this.fpSpreadArea_Sheet1 = this.fpSpreadArea.GetSheet(0);
			this.label1 = new System.Windows.Forms.Label();
			this.fpSpreadNumber = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource2"));
			this.fpSpreadNumber_Sheet1 = this.fpSpreadNumber.GetSheet(0);
			this.lblPos = new System.Windows.Forms.Label();
			this.pbTenkai = new System.Windows.Forms.PictureBox();
			this.btnZu = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadArea)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadNumber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbTenkai)).BeginInit();
			this.SuspendLayout();
			// 
			// labelTitle
			// 
			this.labelTitle.AutoSize = true;
			this.labelTitle.Font = new System.Drawing.Font("メイリオ", 12.75F);
			this.labelTitle.ForeColor = System.Drawing.Color.Blue;
			this.labelTitle.Location = new System.Drawing.Point(0, 3);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(97, 25);
			this.labelTitle.TabIndex = 6;
			this.labelTitle.Text = "積算用設定";
			// 
			// labelCounterTitle
			// 
			this.labelCounterTitle.AutoSize = true;
			this.labelCounterTitle.Font = new System.Drawing.Font("メイリオ", 11.25F);
			this.labelCounterTitle.Location = new System.Drawing.Point(12, 28);
			this.labelCounterTitle.Name = "labelCounterTitle";
			this.labelCounterTitle.Size = new System.Drawing.Size(70, 23);
			this.labelCounterTitle.TabIndex = 8;
			this.labelCounterTitle.Text = "設計領域";
			// 
			// fpSpreadArea
			// 
			this.fpSpreadArea.AccessibleDescription = "";
			this.fpSpreadArea.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
			this.fpSpreadArea.Location = new System.Drawing.Point(12, 54);
			this.fpSpreadArea.Name = "fpSpreadArea";
			this.fpSpreadArea.Size = new System.Drawing.Size(232, 253);
			this.fpSpreadArea.TabIndex = 9;
			this.fpSpreadArea.ClipboardPasting += new FarPoint.Win.Spread.ClipboardPastingEventHandler(this.fpSpreadArea_ClipboardPasting);
			this.fpSpreadArea.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpreadArea_Change);
			this.fpSpreadArea.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpreadArea_ButtonClicked);
			this.fpSpreadArea.Enter += new System.EventHandler(this.fpSpreadArea_Enter);
			this.fpSpreadArea.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpSpreadArea_KeyDown);
			this.fpSpreadArea.Leave += new System.EventHandler(this.fpSpreadArea_Leave);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("メイリオ", 11.25F);
			this.label1.Location = new System.Drawing.Point(12, 310);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 23);
			this.label1.TabIndex = 11;
			this.label1.Text = "数量";
			// 
			// fpSpreadNumber
			// 
			this.fpSpreadNumber.AccessibleDescription = "";
			this.fpSpreadNumber.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
			this.fpSpreadNumber.Location = new System.Drawing.Point(12, 336);
			this.fpSpreadNumber.Name = "fpSpreadNumber";
			this.fpSpreadNumber.Size = new System.Drawing.Size(232, 169);
			this.fpSpreadNumber.TabIndex = 12;
			this.fpSpreadNumber.Enter += new System.EventHandler(this.fpSpreadNumber_Enter);
			this.fpSpreadNumber.Leave += new System.EventHandler(this.fpSpreadNumber_Leave);
			// 
			// lblPos
			// 
			this.lblPos.Location = new System.Drawing.Point(250, 9);
			this.lblPos.Name = "lblPos";
			this.lblPos.Size = new System.Drawing.Size(200, 15);
			this.lblPos.TabIndex = 15;
			this.lblPos.Text = "(  0.0,  0.0 ) ";
			this.lblPos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblPos.Visible = false;
			// 
			// pbTenkai
			// 
			this.pbTenkai.BackColor = System.Drawing.Color.White;
			this.pbTenkai.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbTenkai.Location = new System.Drawing.Point(250, 28);
			this.pbTenkai.Name = "pbTenkai";
			this.pbTenkai.Size = new System.Drawing.Size(586, 479);
			this.pbTenkai.TabIndex = 16;
			this.pbTenkai.TabStop = false;
			this.pbTenkai.Paint += new System.Windows.Forms.PaintEventHandler(this.pbTenkai_Paint);
			this.pbTenkai.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbTenkai_MouseDown);
			this.pbTenkai.MouseEnter += new System.EventHandler(this.pbTenkai_MouseEnter);
			this.pbTenkai.MouseLeave += new System.EventHandler(this.pbTenkai_MouseLeave);
			this.pbTenkai.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbTenkai_MouseMove);
			this.pbTenkai.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbTenkai_MouseUp);
			this.pbTenkai.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.pbTenkai_MouseWheel);
			// 
			// btnZu
			// 
			this.btnZu.Location = new System.Drawing.Point(169, 5);
			this.btnZu.Name = "btnZu";
			this.btnZu.Size = new System.Drawing.Size(75, 23);
			this.btnZu.TabIndex = 17;
			this.btnZu.Text = "図の出力";
			this.btnZu.UseVisualStyleBackColor = true;
			this.btnZu.Visible = false;
			this.btnZu.Click += new System.EventHandler(this.btnZu_Click);
			// 
			// PgFusetskSetting
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.ClientSize = new System.Drawing.Size(848, 519);
			this.ControlBox = false;
			this.Controls.Add(this.btnZu);
			this.Controls.Add(this.pbTenkai);
			this.Controls.Add(this.lblPos);
			this.Controls.Add(this.fpSpreadNumber);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.fpSpreadArea);
			this.Controls.Add(this.labelCounterTitle);
			this.Controls.Add(this.labelTitle);
			this.Name = "PgFusetskSetting";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Shown += new System.EventHandler(this.PgFusetskSetting_Shown);
			this.Resize += new System.EventHandler(this.PgFusetskSetting_Resize);
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadArea)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadNumber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbTenkai)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Label labelCounterTitle;
		private FarPoint.Win.Spread.FpSpread fpSpreadArea;
		private FarPoint.Win.Spread.SheetView fpSpreadArea_Sheet1;
		private System.Windows.Forms.Label label1;
		private FarPoint.Win.Spread.FpSpread fpSpreadNumber;
		private FarPoint.Win.Spread.SheetView fpSpreadNumber_Sheet1;
		private System.Windows.Forms.Label lblPos;
		private System.Windows.Forms.PictureBox pbTenkai;
		private System.Windows.Forms.Button btnZu;
	}
}
