namespace CalroNix.Forms
{
    partial class FmWallRockfall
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
            this.lbl落石荷重 = new System.Windows.Forms.Label();
            this.cb落石荷重 = new System.Windows.Forms.ComboBox();
            this.lblP1 = new System.Windows.Forms.Label();
            this.tbP1 = new System.Windows.Forms.TextBox();
            this.lblLb = new System.Windows.Forms.Label();
            this.tbLb = new System.Windows.Forms.TextBox();
            this.lblFy = new System.Windows.Forms.Label();
            this.lblR = new System.Windows.Forms.Label();
            this.lblP = new System.Windows.Forms.Label();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl落石荷重
            // 
            this.lbl落石荷重.AutoSize = true;
            this.lbl落石荷重.Location = new System.Drawing.Point(16, 20);
            this.lbl落石荷重.Name = "lbl落石荷重";
            this.lbl落石荷重.Size = new System.Drawing.Size(100, 15);
            this.lbl落石荷重.TabIndex = 3;
            this.lbl落石荷重.Text = "衝突時落石荷重";
            // 
            // cb落石荷重
            // 
            this.cb落石荷重.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb落石荷重.Location = new System.Drawing.Point(210, 16);
            this.cb落石荷重.Name = "cb落石荷重";
            this.cb落石荷重.Size = new System.Drawing.Size(180, 23);
            this.cb落石荷重.TabIndex = 4;
            this.cb落石荷重.SelectedIndexChanged += new System.EventHandler(this.Input_Changed);
            // 
            // lblP1
            // 
            this.lblP1.AutoSize = true;
            this.lblP1.Location = new System.Drawing.Point(16, 54);
            this.lblP1.Name = "lblP1";
            this.lblP1.Size = new System.Drawing.Size(110, 15);
            this.lblP1.TabIndex = 5;
            this.lblP1.Text = "任意荷重 P1 (kN)";
            // 
            // tbP1
            // 
            this.tbP1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbP1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbP1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbP1.Location = new System.Drawing.Point(210, 50);
            this.tbP1.Name = "tbP1";
            this.tbP1.Size = new System.Drawing.Size(96, 23);
            this.tbP1.TabIndex = 6;
            this.tbP1.Leave += new System.EventHandler(this.Input_Changed);
            // 
            // lblLb
            // 
            this.lblLb.AutoSize = true;
            this.lblLb.Location = new System.Drawing.Point(16, 88);
            this.lblLb.Name = "lblLb";
            this.lblLb.Size = new System.Drawing.Size(180, 15);
            this.lblLb.TabIndex = 7;
            this.lblLb.Text = "転倒ブロックの奥行き Lb (m)";
            // 
            // tbLb
            // 
            this.tbLb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbLb.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbLb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbLb.Location = new System.Drawing.Point(210, 84);
            this.tbLb.Name = "tbLb";
            this.tbLb.Size = new System.Drawing.Size(96, 23);
            this.tbLb.TabIndex = 8;
            this.tbLb.Leave += new System.EventHandler(this.Input_Changed);
            // 
            // lblFy
            // 
            this.lblFy.AutoSize = true;
            this.lblFy.Location = new System.Drawing.Point(16, 120);
            this.lblFy.Name = "lblFy";
            this.lblFy.Size = new System.Drawing.Size(200, 15);
            this.lblFy.TabIndex = 9;
            this.lblFy.Text = "支柱降伏荷重 Fy";
            // 
            // lblR
            // 
            this.lblR.AutoSize = true;
            this.lblR.Location = new System.Drawing.Point(16, 142);
            this.lblR.Name = "lblR";
            this.lblR.Size = new System.Drawing.Size(200, 15);
            this.lblR.TabIndex = 10;
            this.lblR.Text = "落石荷重 R";
            // 
            // lblP
            // 
            this.lblP.AutoSize = true;
            this.lblP.Location = new System.Drawing.Point(16, 164);
            this.lblP.Name = "lblP";
            this.lblP.Size = new System.Drawing.Size(200, 15);
            this.lblP.TabIndex = 11;
            this.lblP.Text = "落石時土圧";
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panelBottom.Controls.Add(this.buttonCancel);
            this.panelBottom.Controls.Add(this.buttonOk);
            this.panelBottom.Location = new System.Drawing.Point(0, 190);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(420, 40);
            this.panelBottom.TabIndex = 2;
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Location = new System.Drawing.Point(308, 8);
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
            this.buttonOk.Location = new System.Drawing.Point(196, 8);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(96, 23);
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // FmWallRockfall
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.ClientSize = new System.Drawing.Size(420, 230);
            this.Controls.Add(this.lbl落石荷重);
            this.Controls.Add(this.cb落石荷重);
            this.Controls.Add(this.lblP1);
            this.Controls.Add(this.tbP1);
            this.Controls.Add(this.lblLb);
            this.Controls.Add(this.tbLb);
            this.Controls.Add(this.lblFy);
            this.Controls.Add(this.lblR);
            this.Controls.Add(this.lblP);
            this.Controls.Add(this.panelBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmWallRockfall";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "落石時条件";
            this.Shown += new System.EventHandler(this.FmWallRockfall_Shown);
            this.Resize += new System.EventHandler(this.FmWallRockfall_Resize);
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl落石荷重;
        private System.Windows.Forms.ComboBox cb落石荷重;
        private System.Windows.Forms.Label lblP1;
        private System.Windows.Forms.TextBox tbP1;
        private System.Windows.Forms.Label lblLb;
        private System.Windows.Forms.TextBox tbLb;
        private System.Windows.Forms.Label lblFy;
        private System.Windows.Forms.Label lblR;
        private System.Windows.Forms.Label lblP;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
    }
}
