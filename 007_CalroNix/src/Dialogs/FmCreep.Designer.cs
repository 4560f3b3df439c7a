namespace CalroNix.Forms
{
    partial class FmCreep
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
            this.label1 = new System.Windows.Forms.Label();
            this.fpSpread = new FarPoint.Win.Spread.FpSpread(FarPoint.Win.Spread.LegacyBehaviors.None, null);
            this.fpSpread_Sheet1 = this.fpSpread.GetSheet(0);
            this.lblθs = new System.Windows.Forms.Label();
            this.tbθs = new System.Windows.Forms.TextBox();
            this.lblγs = new System.Windows.Forms.Label();
            this.tbγs = new System.Windows.Forms.TextBox();
            this.lblK = new System.Windows.Forms.Label();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(400, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "K ＝ c × sin2θs　（c：積雪密度による係数　中間値は直線補間）";
            // 
            // fpSpread
            // 
            this.fpSpread.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11F);
            this.fpSpread.Location = new System.Drawing.Point(12, 30);
            this.fpSpread.Name = "fpSpread";
            this.fpSpread.Size = new System.Drawing.Size(416, 150);
            this.fpSpread.TabIndex = 4;
            // 
            // lblθs
            // 
            this.lblθs.AutoSize = true;
            this.lblθs.Location = new System.Drawing.Point(12, 194);
            this.lblθs.Name = "lblθs";
            this.lblθs.Size = new System.Drawing.Size(150, 15);
            this.lblθs.TabIndex = 5;
            this.lblθs.Text = "斜面勾配 θs (度)";
            // 
            // tbθs
            // 
            this.tbθs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbθs.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbθs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbθs.Location = new System.Drawing.Point(180, 190);
            this.tbθs.Name = "tbθs";
            this.tbθs.Size = new System.Drawing.Size(80, 23);
            this.tbθs.TabIndex = 6;
            this.tbθs.Leave += new System.EventHandler(this.Input_Leave);
            // 
            // lblγs
            // 
            this.lblγs.AutoSize = true;
            this.lblγs.Location = new System.Drawing.Point(12, 226);
            this.lblγs.Name = "lblγs";
            this.lblγs.Size = new System.Drawing.Size(160, 15);
            this.lblγs.TabIndex = 7;
            this.lblγs.Text = "雪の単位体積重量 γs (kN/m3)";
            // 
            // tbγs
            // 
            this.tbγs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbγs.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbγs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbγs.Location = new System.Drawing.Point(180, 222);
            this.tbγs.Name = "tbγs";
            this.tbγs.Size = new System.Drawing.Size(80, 23);
            this.tbγs.TabIndex = 8;
            this.tbγs.Leave += new System.EventHandler(this.Input_Leave);
            // 
            // lblK
            // 
            this.lblK.AutoSize = true;
            this.lblK.Location = new System.Drawing.Point(12, 260);
            this.lblK.Name = "lblK";
            this.lblK.Size = new System.Drawing.Size(200, 15);
            this.lblK.TabIndex = 9;
            this.lblK.Text = "クリープ係数 K ＝";
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panelBottom.Controls.Add(this.buttonCancel);
            this.panelBottom.Controls.Add(this.buttonOk);
            this.panelBottom.Location = new System.Drawing.Point(0, 290);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(440, 40);
            this.panelBottom.TabIndex = 2;
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Location = new System.Drawing.Point(328, 8);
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
            this.buttonOk.Location = new System.Drawing.Point(216, 8);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(96, 23);
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Text = "代入";
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // FmCreep
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.ClientSize = new System.Drawing.Size(440, 330);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.fpSpread);
            this.Controls.Add(this.lblθs);
            this.Controls.Add(this.tbθs);
            this.Controls.Add(this.lblγs);
            this.Controls.Add(this.tbγs);
            this.Controls.Add(this.lblK);
            this.Controls.Add(this.panelBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmCreep";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "クリープ係数";
            this.Shown += new System.EventHandler(this.FmCreep_Shown);
            this.Resize += new System.EventHandler(this.FmCreep_Resize);
            this.panelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private FarPoint.Win.Spread.FpSpread fpSpread;
        private FarPoint.Win.Spread.SheetView fpSpread_Sheet1;
        private System.Windows.Forms.Label lblθs;
        private System.Windows.Forms.TextBox tbθs;
        private System.Windows.Forms.Label lblγs;
        private System.Windows.Forms.TextBox tbγs;
        private System.Windows.Forms.Label lblK;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
    }
}
