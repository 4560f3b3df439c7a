namespace CalroNix.Forms {
	partial class FmCase {
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmCase));
			this.panelBottom = new System.Windows.Forms.Panel();
			this.buttonClose = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.fpSpreadFrom = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
			this.fpSpreadFrom_Sheet1 = this.fpSpreadFrom.GetSheet(0);
			this.fpSpreadTo = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource2"));
			this.fpSpreadTo_Sheet1 = this.fpSpreadTo.GetSheet(0);
			this.btnCopy = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.fpSpreadFmCtr = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource3"));
			this.fpSpreadFmCtr_Sheet1 = this.fpSpreadFmCtr.GetSheet(0);
			this.fpSpreadToCtr = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource4"));
			this.fpSpreadToCtr_Sheet1 = this.fpSpreadToCtr.GetSheet(0);
			this.btnCopyCtr = new System.Windows.Forms.Button();
			this.panelBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadFrom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadTo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadFmCtr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadToCtr)).BeginInit();
			this.SuspendLayout();
			// 
			// panelBottom
			// 
			this.panelBottom.BackColor = System.Drawing.SystemColors.ControlLight;
			this.panelBottom.Controls.Add(this.buttonClose);
			this.panelBottom.Location = new System.Drawing.Point(12, 509);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(875, 40);
			this.panelBottom.TabIndex = 1;
			// 
			// buttonClose
			// 
			this.buttonClose.BackColor = System.Drawing.SystemColors.Control;
			this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonClose.Location = new System.Drawing.Point(288, 8);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(96, 23);
			this.buttonClose.TabIndex = 0;
			this.buttonClose.Text = "閉じる";
			this.buttonClose.UseVisualStyleBackColor = false;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("メイリオ", 9F);
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(176, 18);
			this.label1.TabIndex = 2;
			this.label1.Text = "コピー元を選択してください。";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("メイリオ", 9F);
			this.label2.Location = new System.Drawing.Point(480, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(236, 18);
			this.label2.TabIndex = 3;
			this.label2.Text = "コピー先の対策案を選択してください。。";
			// 
			// fpSpreadFrom
			// 
			this.fpSpreadFrom.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
			this.fpSpreadFrom.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
			this.fpSpreadFrom.Location = new System.Drawing.Point(12, 30);
			this.fpSpreadFrom.Name = "fpSpreadFrom";
			this.fpSpreadFrom.Size = new System.Drawing.Size(407, 232);
			this.fpSpreadFrom.TabIndex = 4;
			this.fpSpreadFrom.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpSpreadFrom_EnterCell);
			this.fpSpreadFrom.Enter += new System.EventHandler(this.fpSpreadFrom_Enter);
			this.fpSpreadFrom.Leave += new System.EventHandler(this.fpSpreadFrom_Leave);
			// 
			// fpSpreadTo
			// 
			this.fpSpreadTo.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
			this.fpSpreadTo.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
			this.fpSpreadTo.Location = new System.Drawing.Point(480, 30);
			this.fpSpreadTo.Name = "fpSpreadTo";
			this.fpSpreadTo.Size = new System.Drawing.Size(407, 232);
			this.fpSpreadTo.TabIndex = 5;
			this.fpSpreadTo.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpSpreadTo_EnterCell);
			this.fpSpreadTo.Enter += new System.EventHandler(this.fpSpreadTo_Enter);
			this.fpSpreadTo.Leave += new System.EventHandler(this.fpSpreadTo_Leave);
			// 
			// btnCopy
			// 
			this.btnCopy.BackColor = System.Drawing.Color.Transparent;
			this.btnCopy.FlatAppearance.BorderSize = 0;
			this.btnCopy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
			this.btnCopy.Location = new System.Drawing.Point(425, 132);
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Size = new System.Drawing.Size(49, 49);
			this.btnCopy.TabIndex = 6;
			this.btnCopy.UseVisualStyleBackColor = false;
			this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.ForeColor = System.Drawing.Color.DarkRed;
			this.label3.Location = new System.Drawing.Point(698, 10);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(186, 15);
			this.label3.TabIndex = 7;
			this.label3.Text = "概算金額の反映には更新が必要です";
			// 
			// fpSpreadFmCtr
			// 
			this.fpSpreadFmCtr.AccessibleDescription = "";
			this.fpSpreadFmCtr.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
			this.fpSpreadFmCtr.Location = new System.Drawing.Point(12, 268);
			this.fpSpreadFmCtr.Name = "fpSpreadFmCtr";
			this.fpSpreadFmCtr.Size = new System.Drawing.Size(407, 232);
			this.fpSpreadFmCtr.TabIndex = 8;
			this.fpSpreadFmCtr.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpSpreadFmCtr_EnterCell);
			this.fpSpreadFmCtr.Enter += new System.EventHandler(this.fpSpreadFmCtr_Enter);
			this.fpSpreadFmCtr.Leave += new System.EventHandler(this.fpSpreadFmCtr_Leave);
			// 
			// fpSpreadToCtr
			// 
			this.fpSpreadToCtr.AccessibleDescription = "";
			this.fpSpreadToCtr.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
			this.fpSpreadToCtr.Location = new System.Drawing.Point(480, 268);
			this.fpSpreadToCtr.Name = "fpSpreadToCtr";
			this.fpSpreadToCtr.Size = new System.Drawing.Size(407, 232);
			this.fpSpreadToCtr.TabIndex = 9;
			this.fpSpreadToCtr.Enter += new System.EventHandler(this.fpSpreadToCtr_Enter);
			this.fpSpreadToCtr.Leave += new System.EventHandler(this.fpSpreadToCtr_Leave);
			// 
			// btnCopyCtr
			// 
			this.btnCopyCtr.BackColor = System.Drawing.Color.Transparent;
			this.btnCopyCtr.Enabled = false;
			this.btnCopyCtr.FlatAppearance.BorderSize = 0;
			this.btnCopyCtr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCopyCtr.Image = ((System.Drawing.Image)(resources.GetObject("btnCopyCtr.Image")));
			this.btnCopyCtr.Location = new System.Drawing.Point(425, 370);
			this.btnCopyCtr.Name = "btnCopyCtr";
			this.btnCopyCtr.Size = new System.Drawing.Size(49, 49);
			this.btnCopyCtr.TabIndex = 11;
			this.btnCopyCtr.UseVisualStyleBackColor = false;
			this.btnCopyCtr.Click += new System.EventHandler(this.btnCopyCtr_Click);
			// 
			// FmCase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.ClientSize = new System.Drawing.Size(898, 561);
			this.ControlBox = false;
			this.Controls.Add(this.btnCopyCtr);
			this.Controls.Add(this.fpSpreadToCtr);
			this.Controls.Add(this.fpSpreadFmCtr);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.btnCopy);
			this.Controls.Add(this.fpSpreadTo);
			this.Controls.Add(this.fpSpreadFrom);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.panelBottom);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(914, 600);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(914, 600);
			this.Name = "FmCase";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "対策案コピー";
			this.Shown += new System.EventHandler(this.FmCase_Shown);
			this.Resize += new System.EventHandler(this.FmCase_Resize);
			this.panelBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadFrom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadTo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadFmCtr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadToCtr)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Panel panelBottom;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private FarPoint.Win.Spread.FpSpread fpSpreadFrom;
		private FarPoint.Win.Spread.SheetView fpSpreadFrom_Sheet1;
		private FarPoint.Win.Spread.FpSpread fpSpreadTo;
		private FarPoint.Win.Spread.SheetView fpSpreadTo_Sheet1;
		private System.Windows.Forms.Button btnCopy;
		private System.Windows.Forms.Label label3;
		private FarPoint.Win.Spread.FpSpread fpSpreadFmCtr;
		private FarPoint.Win.Spread.SheetView fpSpreadFmCtr_Sheet1;
		private FarPoint.Win.Spread.FpSpread fpSpreadToCtr;
		private FarPoint.Win.Spread.SheetView fpSpreadToCtr_Sheet1;
		private System.Windows.Forms.Button btnCopyCtr;
	}
}
