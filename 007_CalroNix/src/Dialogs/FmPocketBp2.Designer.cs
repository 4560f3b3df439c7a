namespace CalroNix.Forms
{
    partial class FmPocketBp2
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
            this.lblLp = new System.Windows.Forms.Label();
            this.lblLR = new System.Windows.Forms.Label();
            this.lblAngle = new System.Windows.Forms.Label();
            this.rb90 = new System.Windows.Forms.RadioButton();
            this.rb45 = new System.Windows.Forms.RadioButton();
            this.lblTheta = new System.Windows.Forms.Label();
            this.tbTheta = new System.Windows.Forms.TextBox();
            this.lblBetap = new System.Windows.Forms.Label();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLp
            // 
            this.lblLp.AutoSize = true;
            this.lblLp.Location = new System.Drawing.Point(16, 12);
            this.lblLp.Name = "lblLp";
            this.lblLp.Size = new System.Drawing.Size(200, 15);
            this.lblLp.TabIndex = 3;
            this.lblLp.Text = "支柱高 lp";
            // 
            // lblLR
            // 
            this.lblLR.AutoSize = true;
            this.lblLR.Location = new System.Drawing.Point(16, 34);
            this.lblLR.Name = "lblLR";
            this.lblLR.Size = new System.Drawing.Size(200, 15);
            this.lblLR.TabIndex = 4;
            this.lblLR.Text = "吊ロープ長 lR";
            // 
            // lblAngle
            // 
            this.lblAngle.AutoSize = true;
            this.lblAngle.Location = new System.Drawing.Point(16, 62);
            this.lblAngle.Name = "lblAngle";
            this.lblAngle.Size = new System.Drawing.Size(80, 15);
            this.lblAngle.TabIndex = 5;
            this.lblAngle.Text = "支柱建込角";
            // 
            // rb90
            // 
            this.rb90.AutoSize = true;
            this.rb90.Location = new System.Drawing.Point(32, 84);
            this.rb90.Name = "rb90";
            this.rb90.Size = new System.Drawing.Size(130, 19);
            this.rb90.TabIndex = 6;
            this.rb90.Text = "斜面に対して90度";
            this.rb90.CheckedChanged += new System.EventHandler(this.Input_Changed);
            // 
            // rb45
            // 
            this.rb45.AutoSize = true;
            this.rb45.Location = new System.Drawing.Point(200, 84);
            this.rb45.Name = "rb45";
            this.rb45.Size = new System.Drawing.Size(130, 19);
            this.rb45.TabIndex = 7;
            this.rb45.Text = "水平に対して45度";
            this.rb45.CheckedChanged += new System.EventHandler(this.Input_Changed);
            // 
            // lblTheta
            // 
            this.lblTheta.AutoSize = true;
            this.lblTheta.Location = new System.Drawing.Point(16, 118);
            this.lblTheta.Name = "lblTheta";
            this.lblTheta.Size = new System.Drawing.Size(100, 15);
            this.lblTheta.TabIndex = 8;
            this.lblTheta.Text = "斜面勾配 θ (度)";
            // 
            // tbTheta
            // 
            this.tbTheta.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbTheta.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbTheta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbTheta.Location = new System.Drawing.Point(140, 114);
            this.tbTheta.Name = "tbTheta";
            this.tbTheta.Size = new System.Drawing.Size(80, 23);
            this.tbTheta.TabIndex = 9;
            this.tbTheta.TextChanged += new System.EventHandler(this.Input_Changed);
            // 
            // lblBetap
            // 
            this.lblBetap.AutoSize = true;
            this.lblBetap.Location = new System.Drawing.Point(16, 156);
            this.lblBetap.Name = "lblBetap";
            this.lblBetap.Size = new System.Drawing.Size(300, 15);
            this.lblBetap.TabIndex = 10;
            this.lblBetap.Text = "βp";
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panelBottom.Controls.Add(this.buttonCancel);
            this.panelBottom.Controls.Add(this.buttonOk);
            this.panelBottom.Location = new System.Drawing.Point(0, 200);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(400, 40);
            this.panelBottom.TabIndex = 2;
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Location = new System.Drawing.Point(288, 8);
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
            this.buttonOk.Location = new System.Drawing.Point(176, 8);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(96, 23);
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Text = "代入";
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // FmPocketBp2
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.ClientSize = new System.Drawing.Size(400, 240);
            this.Controls.Add(this.lblLp);
            this.Controls.Add(this.lblLR);
            this.Controls.Add(this.lblAngle);
            this.Controls.Add(this.rb90);
            this.Controls.Add(this.rb45);
            this.Controls.Add(this.lblTheta);
            this.Controls.Add(this.tbTheta);
            this.Controls.Add(this.lblBetap);
            this.Controls.Add(this.panelBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmPocketBp2";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "吊ロープと支柱の角度";
            this.Shown += new System.EventHandler(this.FmPocketBp2_Shown);
            this.Resize += new System.EventHandler(this.FmPocketBp2_Resize);
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblLp;
        private System.Windows.Forms.Label lblLR;
        private System.Windows.Forms.Label lblAngle;
        private System.Windows.Forms.RadioButton rb90;
        private System.Windows.Forms.RadioButton rb45;
        private System.Windows.Forms.Label lblTheta;
        private System.Windows.Forms.TextBox tbTheta;
        private System.Windows.Forms.Label lblBetap;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
    }
}
