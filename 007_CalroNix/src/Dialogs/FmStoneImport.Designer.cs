namespace CalroNix.Forms
{
    partial class FmStoneImport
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
            this.lblMode = new System.Windows.Forms.Label();
            this.rbクリア読込 = new System.Windows.Forms.RadioButton();
            this.rb上書き = new System.Windows.Forms.RadioButton();
            this.rb追加 = new System.Windows.Forms.RadioButton();
            this.lblFile = new System.Windows.Forms.Label();
            this.tbFile = new System.Windows.Forms.TextBox();
            this.btnFile = new System.Windows.Forms.Button();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMode
            // 
            this.lblMode.AutoSize = true;
            this.lblMode.Location = new System.Drawing.Point(16, 12);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(80, 15);
            this.lblMode.TabIndex = 3;
            this.lblMode.Text = "読込方法";
            // 
            // rbクリア読込
            // 
            this.rbクリア読込.AutoSize = true;
            this.rbクリア読込.Location = new System.Drawing.Point(32, 34);
            this.rbクリア読込.Name = "rbクリア読込";
            this.rbクリア読込.Size = new System.Drawing.Size(120, 19);
            this.rbクリア読込.TabIndex = 4;
            this.rbクリア読込.Text = "クリアして読込";
            // 
            // rb上書き
            // 
            this.rb上書き.AutoSize = true;
            this.rb上書き.Location = new System.Drawing.Point(32, 58);
            this.rb上書き.Name = "rb上書き";
            this.rb上書き.Size = new System.Drawing.Size(120, 19);
            this.rb上書き.TabIndex = 5;
            this.rb上書き.Text = "選択行から上書き";
            // 
            // rb追加
            // 
            this.rb追加.AutoSize = true;
            this.rb追加.Location = new System.Drawing.Point(32, 82);
            this.rb追加.Name = "rb追加";
            this.rb追加.Size = new System.Drawing.Size(120, 19);
            this.rb追加.TabIndex = 6;
            this.rb追加.Text = "末尾に追加";
            // 
            // lblFile
            // 
            this.lblFile.AutoSize = true;
            this.lblFile.Location = new System.Drawing.Point(16, 120);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(60, 15);
            this.lblFile.TabIndex = 7;
            this.lblFile.Text = "ファイル";
            // 
            // tbFile
            // 
            this.tbFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbFile.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbFile.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbFile.Location = new System.Drawing.Point(80, 116);
            this.tbFile.Name = "tbFile";
            this.tbFile.Size = new System.Drawing.Size(290, 23);
            this.tbFile.TabIndex = 8;
            this.tbFile.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbFile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tbFile.TextChanged += new System.EventHandler(this.tbFile_TextChanged);
            // 
            // btnFile
            // 
            this.btnFile.BackColor = System.Drawing.SystemColors.Control;
            this.btnFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFile.UseVisualStyleBackColor = false;
            this.btnFile.Location = new System.Drawing.Point(376, 115);
            this.btnFile.Name = "btnFile";
            this.btnFile.Size = new System.Drawing.Size(70, 25);
            this.btnFile.TabIndex = 9;
            this.btnFile.Text = "参照...";
            this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panelBottom.Controls.Add(this.buttonCancel);
            this.panelBottom.Controls.Add(this.buttonOk);
            this.panelBottom.Location = new System.Drawing.Point(0, 160);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(460, 40);
            this.panelBottom.TabIndex = 2;
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Location = new System.Drawing.Point(348, 8);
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
            this.buttonOk.Location = new System.Drawing.Point(236, 8);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(96, 23);
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // FmStoneImport
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.ClientSize = new System.Drawing.Size(460, 200);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.rbクリア読込);
            this.Controls.Add(this.rb上書き);
            this.Controls.Add(this.rb追加);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.tbFile);
            this.Controls.Add(this.btnFile);
            this.Controls.Add(this.panelBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmStoneImport";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "岩塊  ファイルから読込";
            this.Shown += new System.EventHandler(this.FmStoneImport_Shown);
            this.Resize += new System.EventHandler(this.FmStoneImport_Resize);
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.RadioButton rbクリア読込;
        private System.Windows.Forms.RadioButton rb上書き;
        private System.Windows.Forms.RadioButton rb追加;
        private System.Windows.Forms.Label lblFile;
        private System.Windows.Forms.TextBox tbFile;
        private System.Windows.Forms.Button btnFile;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
    }
}
