namespace CalroNix.Forms
{
    partial class FmStoneInput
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
            this.lblMethod = new System.Windows.Forms.Label();
            this.rb水平距離 = new System.Windows.Forms.RadioButton();
            this.rb角度 = new System.Windows.Forms.RadioButton();
            this.lblHdistance = new System.Windows.Forms.Label();
            this.tbHdistance = new System.Windows.Forms.TextBox();
            this.lblUnitH = new System.Windows.Forms.Label();
            this.lblAngle = new System.Windows.Forms.Label();
            this.tbAngle = new System.Windows.Forms.TextBox();
            this.lblUnitA = new System.Windows.Forms.Label();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMethod
            // 
            this.lblMethod.AutoSize = true;
            this.lblMethod.Location = new System.Drawing.Point(16, 12);
            this.lblMethod.Name = "lblMethod";
            this.lblMethod.Size = new System.Drawing.Size(120, 15);
            this.lblMethod.TabIndex = 3;
            this.lblMethod.Text = "斜面勾配の入力方法";
            // 
            // rb水平距離
            // 
            this.rb水平距離.AutoSize = true;
            this.rb水平距離.Location = new System.Drawing.Point(32, 36);
            this.rb水平距離.Name = "rb水平距離";
            this.rb水平距離.Size = new System.Drawing.Size(80, 19);
            this.rb水平距離.TabIndex = 4;
            this.rb水平距離.Text = "水平距離";
            // 
            // rb角度
            // 
            this.rb角度.AutoSize = true;
            this.rb角度.Location = new System.Drawing.Point(160, 36);
            this.rb角度.Name = "rb角度";
            this.rb角度.Size = new System.Drawing.Size(60, 19);
            this.rb角度.TabIndex = 5;
            this.rb角度.Text = "角度";
            // 
            // lblHdistance
            // 
            this.lblHdistance.AutoSize = true;
            this.lblHdistance.Location = new System.Drawing.Point(16, 74);
            this.lblHdistance.Name = "lblHdistance";
            this.lblHdistance.Size = new System.Drawing.Size(60, 15);
            this.lblHdistance.TabIndex = 6;
            this.lblHdistance.Text = "水平距離";
            // 
            // tbHdistance
            // 
            this.tbHdistance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbHdistance.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbHdistance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbHdistance.Location = new System.Drawing.Point(120, 70);
            this.tbHdistance.Name = "tbHdistance";
            this.tbHdistance.Size = new System.Drawing.Size(96, 23);
            this.tbHdistance.TabIndex = 7;
            // 
            // lblUnitH
            // 
            this.lblUnitH.AutoSize = true;
            this.lblUnitH.Location = new System.Drawing.Point(222, 74);
            this.lblUnitH.Name = "lblUnitH";
            this.lblUnitH.Size = new System.Drawing.Size(120, 15);
            this.lblUnitH.TabIndex = 8;
            this.lblUnitH.Text = "(m)　空欄は変更なし";
            // 
            // lblAngle
            // 
            this.lblAngle.AutoSize = true;
            this.lblAngle.Location = new System.Drawing.Point(16, 108);
            this.lblAngle.Name = "lblAngle";
            this.lblAngle.Size = new System.Drawing.Size(60, 15);
            this.lblAngle.TabIndex = 9;
            this.lblAngle.Text = "角度";
            // 
            // tbAngle
            // 
            this.tbAngle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbAngle.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbAngle.Location = new System.Drawing.Point(120, 104);
            this.tbAngle.Name = "tbAngle";
            this.tbAngle.Size = new System.Drawing.Size(96, 23);
            this.tbAngle.TabIndex = 10;
            // 
            // lblUnitA
            // 
            this.lblUnitA.AutoSize = true;
            this.lblUnitA.Location = new System.Drawing.Point(222, 108);
            this.lblUnitA.Name = "lblUnitA";
            this.lblUnitA.Size = new System.Drawing.Size(120, 15);
            this.lblUnitA.TabIndex = 11;
            this.lblUnitA.Text = "(度)　空欄は変更なし";
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panelBottom.Controls.Add(this.buttonCancel);
            this.panelBottom.Controls.Add(this.buttonOk);
            this.panelBottom.Location = new System.Drawing.Point(0, 150);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(360, 40);
            this.panelBottom.TabIndex = 2;
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Location = new System.Drawing.Point(248, 8);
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
            this.buttonOk.Location = new System.Drawing.Point(136, 8);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(96, 23);
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // FmStoneInput
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.ClientSize = new System.Drawing.Size(360, 190);
            this.Controls.Add(this.lblMethod);
            this.Controls.Add(this.rb水平距離);
            this.Controls.Add(this.rb角度);
            this.Controls.Add(this.lblHdistance);
            this.Controls.Add(this.tbHdistance);
            this.Controls.Add(this.lblUnitH);
            this.Controls.Add(this.lblAngle);
            this.Controls.Add(this.tbAngle);
            this.Controls.Add(this.lblUnitA);
            this.Controls.Add(this.panelBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmStoneInput";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "全岩塊に一括入力";
            this.Shown += new System.EventHandler(this.FmStoneInput_Shown);
            this.Resize += new System.EventHandler(this.FmStoneInput_Resize);
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblMethod;
        private System.Windows.Forms.RadioButton rb水平距離;
        private System.Windows.Forms.RadioButton rb角度;
        private System.Windows.Forms.Label lblHdistance;
        private System.Windows.Forms.TextBox tbHdistance;
        private System.Windows.Forms.Label lblUnitH;
        private System.Windows.Forms.Label lblAngle;
        private System.Windows.Forms.TextBox tbAngle;
        private System.Windows.Forms.Label lblUnitA;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
    }
}
