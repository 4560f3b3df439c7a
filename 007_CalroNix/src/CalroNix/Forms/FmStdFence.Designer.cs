namespace CalroNix.Forms
{
    partial class FmStdFence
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmStdFence));
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.fpSpreadM = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, resources.GetObject("resource1"));
            this.fpSpreadM_Sheet1 = this.fpSpreadM.GetSheet(0);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadM)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panelBottom.Controls.Add(this.buttonCancel);
            this.panelBottom.Controls.Add(this.buttonOk);
            this.panelBottom.Location = new System.Drawing.Point(12, 201);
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
            this.buttonOk.Text = "代入";
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // fpSpreadM
            // 
            this.fpSpreadM.AccessibleDescription = "";
            this.fpSpreadM.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            this.fpSpreadM.Location = new System.Drawing.Point(12, 47);
            this.fpSpreadM.Name = "fpSpreadM";
            this.fpSpreadM.Size = new System.Drawing.Size(532, 148);
            this.fpSpreadM.TabIndex = 18;
            this.fpSpreadM.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpSpreadM_EnterCell);
            this.fpSpreadM.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpreadM_CellDoubleClick);
            this.fpSpreadM.Enter += new System.EventHandler(this.fpSpreadM_Enter);
            this.fpSpreadM.Leave += new System.EventHandler(this.fpSpreadM_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(294, 15);
            this.label1.TabIndex = 19;
            this.label1.Text = "柵高・防護柵根入長・支柱を以下の組合せから代入します。";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(333, 15);
            this.label2.TabIndex = 20;
            this.label2.Text = "また代入時、落石荷重の作用位置に柵高の2/3の高さを設定します。";
            // 
            // FmStdFence
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.ClientSize = new System.Drawing.Size(554, 247);
            this.ControlBox = false;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.fpSpreadM);
            this.Controls.Add(this.panelBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmStdFence";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "標準組合せ代入";
            this.Shown += new System.EventHandler(this.FmStdFence_Shown);
            this.Resize += new System.EventHandler(this.FmStdFence_Resize);
            this.panelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadM)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private FarPoint.Win.Spread.FpSpread fpSpreadM;
        private FarPoint.Win.Spread.SheetView fpSpreadM_Sheet1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
