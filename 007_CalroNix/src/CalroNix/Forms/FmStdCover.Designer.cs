namespace CalroNix.Forms
{
    partial class FmStdCover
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmStdCover));
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.fpSpreadS = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
            this.fpSpreadS_Sheet1 = this.fpSpreadS.GetSheet(0);
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadS)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panelBottom.Controls.Add(this.buttonCancel);
            this.panelBottom.Controls.Add(this.buttonOk);
            this.panelBottom.Location = new System.Drawing.Point(12, 118);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(400, 40);
            this.panelBottom.TabIndex = 17;
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Location = new System.Drawing.Point(291, 8);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(96, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.BackColor = System.Drawing.SystemColors.Control;
            this.buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOk.Location = new System.Drawing.Point(147, 8);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(96, 23);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(377, 15);
            this.label1.TabIndex = 19;
            this.label1.Text = "金網・ワイヤロープの組合せを、市場単価に存在する組み合わせから選択します";
            // 
            // fpSpreadS
            // 
            this.fpSpreadS.AccessibleDescription = "Book1, Sheet1, Row 0, Column 0";
            this.fpSpreadS.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            this.fpSpreadS.Location = new System.Drawing.Point(12, 27);
            this.fpSpreadS.Name = "fpSpreadS";
            this.fpSpreadS.Size = new System.Drawing.Size(562, 85);
            this.fpSpreadS.TabIndex = 20;
            this.fpSpreadS.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpSpreadS_EnterCell);
            this.fpSpreadS.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpreadS_CellDoubleClick);
            this.fpSpreadS.Enter += new System.EventHandler(this.fpSpreadS_Enter);
            this.fpSpreadS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpSpreadS_KeyDown);
            this.fpSpreadS.Leave += new System.EventHandler(this.fpSpreadS_Leave);
            // 
            // FmStdCover
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.ClientSize = new System.Drawing.Size(584, 168);
            this.ControlBox = false;
            this.Controls.Add(this.fpSpreadS);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panelBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
#if NET6_0_OR_GREATER // net48/Mono Form lacks it
            this.MdiChildrenMinimizedAnchorBottom = false;
#endif
            this.MinimizeBox = false;
            this.Name = "FmStdCover";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "標準組合せ選択(覆式落石防護網)";
            this.Shown += new System.EventHandler(this.FmStdCover_Shown);
            this.Resize += new System.EventHandler(this.FmStdCover_Resize);
            this.panelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Label label1;
        private FarPoint.Win.Spread.FpSpread fpSpreadS;
        private FarPoint.Win.Spread.SheetView fpSpreadS_Sheet1;
    }
}
