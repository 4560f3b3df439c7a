namespace CalroNix.Forms
{
    partial class FmSlope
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
            this.lblAngle = new System.Windows.Forms.Label();
            this.tbAngle = new System.Windows.Forms.TextBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblN = new System.Windows.Forms.Label();
            this.tbN = new System.Windows.Forms.TextBox();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAngle
            // 
            this.lblAngle.AutoSize = true;
            this.lblAngle.Location = new System.Drawing.Point(16, 24);
            this.lblAngle.Name = "lblAngle";
            this.lblAngle.Size = new System.Drawing.Size(80, 15);
            this.lblAngle.TabIndex = 3;
            this.lblAngle.Text = "斜面勾配 θs";
            // 
            // tbAngle
            // 
            this.tbAngle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbAngle.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbAngle.Location = new System.Drawing.Point(120, 20);
            this.tbAngle.Name = "tbAngle";
            this.tbAngle.Size = new System.Drawing.Size(80, 23);
            this.tbAngle.TabIndex = 4;
            this.tbAngle.Leave += new System.EventHandler(this.tbAngle_Leave);
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(206, 24);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(30, 15);
            this.lblUnit.TabIndex = 5;
            this.lblUnit.Text = "(度)";
            // 
            // lblN
            // 
            this.lblN.AutoSize = true;
            this.lblN.Location = new System.Drawing.Point(16, 58);
            this.lblN.Name = "lblN";
            this.lblN.Size = new System.Drawing.Size(80, 15);
            this.lblN.TabIndex = 6;
            this.lblN.Text = "勾配　1 ：";
            // 
            // tbN
            // 
            this.tbN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbN.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbN.Location = new System.Drawing.Point(120, 54);
            this.tbN.Name = "tbN";
            this.tbN.Size = new System.Drawing.Size(80, 23);
            this.tbN.TabIndex = 7;
            this.tbN.Leave += new System.EventHandler(this.tbN_Leave);
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panelBottom.Controls.Add(this.buttonCancel);
            this.panelBottom.Controls.Add(this.buttonOk);
            this.panelBottom.Location = new System.Drawing.Point(0, 100);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(320, 40);
            this.panelBottom.TabIndex = 2;
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Location = new System.Drawing.Point(208, 8);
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
            this.buttonOk.Location = new System.Drawing.Point(96, 8);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(96, 23);
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // FmSlope
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.ClientSize = new System.Drawing.Size(320, 140);
            this.Controls.Add(this.lblAngle);
            this.Controls.Add(this.tbAngle);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.lblN);
            this.Controls.Add(this.tbN);
            this.Controls.Add(this.panelBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmSlope";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "斜面勾配";
            this.Shown += new System.EventHandler(this.FmSlope_Shown);
            this.Resize += new System.EventHandler(this.FmSlope_Resize);
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblAngle;
        private System.Windows.Forms.TextBox tbAngle;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label lblN;
        private System.Windows.Forms.TextBox tbN;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
    }
}
