namespace CalroNix.Forms
{
    partial class FmDispItem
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
            this.cb形態 = new System.Windows.Forms.CheckBox();
            this.cb安定度 = new System.Windows.Forms.CheckBox();
            this.cb寸法 = new System.Windows.Forms.CheckBox();
            this.cb標高 = new System.Windows.Forms.CheckBox();
            this.cb重量 = new System.Windows.Forms.CheckBox();
            this.cb道路面 = new System.Windows.Forms.CheckBox();
            this.cb落石 = new System.Windows.Forms.CheckBox();
            this.cbEW = new System.Windows.Forms.CheckBox();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // cb形態
            // 
            this.cb形態.AutoSize = true;
            this.cb形態.Location = new System.Drawing.Point(24, 16);
            this.cb形態.Name = "cb形態";
            this.cb形態.Size = new System.Drawing.Size(200, 19);
            this.cb形態.TabIndex = 0;
            this.cb形態.Text = "形態";
            this.cb形態.UseVisualStyleBackColor = true;
            // 
            // cb安定度
            // 
            this.cb安定度.AutoSize = true;
            this.cb安定度.Location = new System.Drawing.Point(24, 42);
            this.cb安定度.Name = "cb安定度";
            this.cb安定度.Size = new System.Drawing.Size(200, 19);
            this.cb安定度.TabIndex = 1;
            this.cb安定度.Text = "安定度";
            this.cb安定度.UseVisualStyleBackColor = true;
            // 
            // cb寸法
            // 
            this.cb寸法.AutoSize = true;
            this.cb寸法.Location = new System.Drawing.Point(24, 68);
            this.cb寸法.Name = "cb寸法";
            this.cb寸法.Size = new System.Drawing.Size(200, 19);
            this.cb寸法.TabIndex = 2;
            this.cb寸法.Text = "寸法(幅・高さ・奥行)";
            this.cb寸法.UseVisualStyleBackColor = true;
            // 
            // cb標高
            // 
            this.cb標高.AutoSize = true;
            this.cb標高.Location = new System.Drawing.Point(24, 94);
            this.cb標高.Name = "cb標高";
            this.cb標高.Size = new System.Drawing.Size(200, 19);
            this.cb標高.TabIndex = 3;
            this.cb標高.Text = "標高";
            this.cb標高.UseVisualStyleBackColor = true;
            // 
            // cb重量
            // 
            this.cb重量.AutoSize = true;
            this.cb重量.Location = new System.Drawing.Point(24, 120);
            this.cb重量.Name = "cb重量";
            this.cb重量.Size = new System.Drawing.Size(200, 19);
            this.cb重量.TabIndex = 4;
            this.cb重量.Text = "岩塊重量";
            this.cb重量.UseVisualStyleBackColor = true;
            // 
            // cb道路面
            // 
            this.cb道路面.AutoSize = true;
            this.cb道路面.Location = new System.Drawing.Point(24, 146);
            this.cb道路面.Name = "cb道路面";
            this.cb道路面.Size = new System.Drawing.Size(200, 19);
            this.cb道路面.TabIndex = 5;
            this.cb道路面.Text = "道路面エネルギー";
            this.cb道路面.UseVisualStyleBackColor = true;
            // 
            // cb落石
            // 
            this.cb落石.AutoSize = true;
            this.cb落石.Location = new System.Drawing.Point(24, 172);
            this.cb落石.Name = "cb落石";
            this.cb落石.Size = new System.Drawing.Size(200, 19);
            this.cb落石.TabIndex = 6;
            this.cb落石.Text = "落石エネルギー";
            this.cb落石.UseVisualStyleBackColor = true;
            // 
            // cbEW
            // 
            this.cbEW.AutoSize = true;
            this.cbEW.Location = new System.Drawing.Point(24, 198);
            this.cbEW.Name = "cbEW";
            this.cbEW.Size = new System.Drawing.Size(200, 19);
            this.cbEW.TabIndex = 7;
            this.cbEW.Text = "EW max";
            this.cbEW.UseVisualStyleBackColor = true;
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panelBottom.Controls.Add(this.buttonCancel);
            this.panelBottom.Controls.Add(this.buttonOk);
            this.panelBottom.Location = new System.Drawing.Point(0, 232);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(284, 40);
            this.panelBottom.TabIndex = 20;
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Location = new System.Drawing.Point(172, 8);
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
            this.buttonOk.Location = new System.Drawing.Point(60, 8);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(96, 23);
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // FmDispItem
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(284, 272);
            this.Controls.Add(this.cb形態);
            this.Controls.Add(this.cb安定度);
            this.Controls.Add(this.cb寸法);
            this.Controls.Add(this.cb標高);
            this.Controls.Add(this.cb重量);
            this.Controls.Add(this.cb道路面);
            this.Controls.Add(this.cb落石);
            this.Controls.Add(this.cbEW);
            this.Controls.Add(this.panelBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmDispItem";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "表示項目の選択";
            this.Shown += new System.EventHandler(this.FmDispItem_Shown);
            this.Resize += new System.EventHandler(this.FmDispItem_Resize);
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox cb形態;
        private System.Windows.Forms.CheckBox cb安定度;
        private System.Windows.Forms.CheckBox cb寸法;
        private System.Windows.Forms.CheckBox cb標高;
        private System.Windows.Forms.CheckBox cb重量;
        private System.Windows.Forms.CheckBox cb道路面;
        private System.Windows.Forms.CheckBox cb落石;
        private System.Windows.Forms.CheckBox cbEW;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
    }
}
