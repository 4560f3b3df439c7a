namespace CalroNix.Forms
{
    partial class FmWallPressure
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
            this.lbl土圧式 = new System.Windows.Forms.Label();
            this.cb土圧式 = new System.Windows.Forms.ComboBox();
            this.lblγs1 = new System.Windows.Forms.Label();
            this.tbγs1 = new System.Windows.Forms.TextBox();
            this.lblγs2 = new System.Windows.Forms.Label();
            this.tbγs2 = new System.Windows.Forms.TextBox();
            this.lblφ = new System.Windows.Forms.Label();
            this.tbφ = new System.Windows.Forms.TextBox();
            this.lblc = new System.Windows.Forms.Label();
            this.tbc = new System.Windows.Forms.TextBox();
            this.lblδ_d = new System.Windows.Forms.Label();
            this.cbδ_d = new System.Windows.Forms.ComboBox();
            this.tbδ_d = new System.Windows.Forms.TextBox();
            this.lblδ1 = new System.Windows.Forms.Label();
            this.cbδ1 = new System.Windows.Forms.ComboBox();
            this.tbδ1 = new System.Windows.Forms.TextBox();
            this.cbAnyAngle = new System.Windows.Forms.CheckBox();
            this.lblStart = new System.Windows.Forms.Label();
            this.tbStart = new System.Windows.Forms.TextBox();
            this.lblEnd = new System.Windows.Forms.Label();
            this.tbEnd = new System.Windows.Forms.TextBox();
            this.btnWedge = new System.Windows.Forms.Button();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl土圧式
            // 
            this.lbl土圧式.AutoSize = true;
            this.lbl土圧式.Location = new System.Drawing.Point(16, 18);
            this.lbl土圧式.Name = "lbl土圧式";
            this.lbl土圧式.Size = new System.Drawing.Size(200, 15);
            this.lbl土圧式.TabIndex = 3;
            this.lbl土圧式.Text = "土圧算出式";
            // 
            // cb土圧式
            // 
            this.cb土圧式.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb土圧式.Location = new System.Drawing.Point(230, 14);
            this.cb土圧式.Name = "cb土圧式";
            this.cb土圧式.Size = new System.Drawing.Size(150, 23);
            this.cb土圧式.TabIndex = 4;
            this.cb土圧式.SelectedIndexChanged += new System.EventHandler(this.Input_Changed);
            // 
            // lblγs1
            // 
            this.lblγs1.AutoSize = true;
            this.lblγs1.Location = new System.Drawing.Point(16, 50);
            this.lblγs1.Name = "lblγs1";
            this.lblγs1.Size = new System.Drawing.Size(200, 15);
            this.lblγs1.TabIndex = 5;
            this.lblγs1.Text = "背面土の単位体積重量 γs1 (kN/m3)";
            // 
            // tbγs1
            // 
            this.tbγs1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbγs1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbγs1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbγs1.Location = new System.Drawing.Point(230, 46);
            this.tbγs1.Name = "tbγs1";
            this.tbγs1.Size = new System.Drawing.Size(80, 23);
            this.tbγs1.TabIndex = 6;
            this.tbγs1.Leave += new System.EventHandler(this.Input_Changed);
            // 
            // lblγs2
            // 
            this.lblγs2.AutoSize = true;
            this.lblγs2.Location = new System.Drawing.Point(16, 82);
            this.lblγs2.Name = "lblγs2";
            this.lblγs2.Size = new System.Drawing.Size(200, 15);
            this.lblγs2.TabIndex = 7;
            this.lblγs2.Text = "うら込め土の単位体積重量 γs2 (kN/m3)";
            // 
            // tbγs2
            // 
            this.tbγs2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbγs2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbγs2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbγs2.Location = new System.Drawing.Point(230, 78);
            this.tbγs2.Name = "tbγs2";
            this.tbγs2.Size = new System.Drawing.Size(80, 23);
            this.tbγs2.TabIndex = 8;
            this.tbγs2.Leave += new System.EventHandler(this.Input_Changed);
            // 
            // lblφ
            // 
            this.lblφ.AutoSize = true;
            this.lblφ.Location = new System.Drawing.Point(16, 114);
            this.lblφ.Name = "lblφ";
            this.lblφ.Size = new System.Drawing.Size(200, 15);
            this.lblφ.TabIndex = 9;
            this.lblφ.Text = "背面土の内部摩擦角 φ (度)";
            // 
            // tbφ
            // 
            this.tbφ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbφ.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbφ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbφ.Location = new System.Drawing.Point(230, 110);
            this.tbφ.Name = "tbφ";
            this.tbφ.Size = new System.Drawing.Size(80, 23);
            this.tbφ.TabIndex = 10;
            this.tbφ.Leave += new System.EventHandler(this.Input_Changed);
            // 
            // lblc
            // 
            this.lblc.AutoSize = true;
            this.lblc.Location = new System.Drawing.Point(16, 146);
            this.lblc.Name = "lblc";
            this.lblc.Size = new System.Drawing.Size(200, 15);
            this.lblc.TabIndex = 11;
            this.lblc.Text = "背面土の粘着力 c (kN/m2)";
            // 
            // tbc
            // 
            this.tbc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbc.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbc.Location = new System.Drawing.Point(230, 142);
            this.tbc.Name = "tbc";
            this.tbc.Size = new System.Drawing.Size(80, 23);
            this.tbc.TabIndex = 12;
            this.tbc.Leave += new System.EventHandler(this.Input_Changed);
            // 
            // lblδ_d
            // 
            this.lblδ_d.AutoSize = true;
            this.lblδ_d.Location = new System.Drawing.Point(16, 178);
            this.lblδ_d.Name = "lblδ_d";
            this.lblδ_d.Size = new System.Drawing.Size(200, 15);
            this.lblδ_d.TabIndex = 13;
            this.lblδ_d.Text = "擁壁背面と裏込土の摩擦角 δd";
            // 
            // cbδ_d
            // 
            this.cbδ_d.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbδ_d.Location = new System.Drawing.Point(230, 174);
            this.cbδ_d.Name = "cbδ_d";
            this.cbδ_d.Size = new System.Drawing.Size(150, 23);
            this.cbδ_d.TabIndex = 14;
            this.cbδ_d.SelectedIndexChanged += new System.EventHandler(this.Input_Changed);
            // 
            // tbδ_d
            // 
            this.tbδ_d.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbδ_d.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbδ_d.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbδ_d.Location = new System.Drawing.Point(390, 174);
            this.tbδ_d.Name = "tbδ_d";
            this.tbδ_d.Size = new System.Drawing.Size(60, 23);
            this.tbδ_d.TabIndex = 15;
            this.tbδ_d.Leave += new System.EventHandler(this.Input_Changed);
            // 
            // lblδ1
            // 
            this.lblδ1.AutoSize = true;
            this.lblδ1.Location = new System.Drawing.Point(16, 210);
            this.lblδ1.Name = "lblδ1";
            this.lblδ1.Size = new System.Drawing.Size(200, 15);
            this.lblδ1.TabIndex = 16;
            this.lblδ1.Text = "背面土と裏込め土の摩擦角 δ1";
            // 
            // cbδ1
            // 
            this.cbδ1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbδ1.Location = new System.Drawing.Point(230, 206);
            this.cbδ1.Name = "cbδ1";
            this.cbδ1.Size = new System.Drawing.Size(150, 23);
            this.cbδ1.TabIndex = 17;
            this.cbδ1.SelectedIndexChanged += new System.EventHandler(this.Input_Changed);
            // 
            // tbδ1
            // 
            this.tbδ1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbδ1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbδ1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbδ1.Location = new System.Drawing.Point(390, 206);
            this.tbδ1.Name = "tbδ1";
            this.tbδ1.Size = new System.Drawing.Size(60, 23);
            this.tbδ1.TabIndex = 18;
            this.tbδ1.Leave += new System.EventHandler(this.Input_Changed);
            // 
            // cbAnyAngle
            // 
            this.cbAnyAngle.AutoSize = true;
            this.cbAnyAngle.Location = new System.Drawing.Point(16, 240);
            this.cbAnyAngle.Name = "cbAnyAngle";
            this.cbAnyAngle.Size = new System.Drawing.Size(200, 19);
            this.cbAnyAngle.TabIndex = 19;
            this.cbAnyAngle.Text = "くさび角度の範囲を指定する";
            this.cbAnyAngle.CheckedChanged += new System.EventHandler(this.Input_Changed);
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.Location = new System.Drawing.Point(16, 272);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(200, 15);
            this.lblStart.TabIndex = 20;
            this.lblStart.Text = "くさび角度　上側 (度)";
            // 
            // tbStart
            // 
            this.tbStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbStart.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbStart.Location = new System.Drawing.Point(230, 268);
            this.tbStart.Name = "tbStart";
            this.tbStart.Size = new System.Drawing.Size(80, 23);
            this.tbStart.TabIndex = 21;
            this.tbStart.Leave += new System.EventHandler(this.Input_Changed);
            // 
            // lblEnd
            // 
            this.lblEnd.AutoSize = true;
            this.lblEnd.Location = new System.Drawing.Point(16, 304);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(200, 15);
            this.lblEnd.TabIndex = 22;
            this.lblEnd.Text = "くさび角度　下側 (度)";
            // 
            // tbEnd
            // 
            this.tbEnd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbEnd.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbEnd.Location = new System.Drawing.Point(230, 300);
            this.tbEnd.Name = "tbEnd";
            this.tbEnd.Size = new System.Drawing.Size(80, 23);
            this.tbEnd.TabIndex = 23;
            this.tbEnd.Leave += new System.EventHandler(this.Input_Changed);
            // 
            // btnWedge
            // 
            this.btnWedge.BackColor = System.Drawing.SystemColors.Control;
            this.btnWedge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWedge.UseVisualStyleBackColor = false;
            this.btnWedge.Location = new System.Drawing.Point(16, 336);
            this.btnWedge.Name = "btnWedge";
            this.btnWedge.Size = new System.Drawing.Size(110, 25);
            this.btnWedge.TabIndex = 24;
            this.btnWedge.Text = "くさび確認";
            this.btnWedge.Click += new System.EventHandler(this.btnWedge_Click);
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panelBottom.Controls.Add(this.buttonCancel);
            this.panelBottom.Controls.Add(this.buttonOk);
            this.panelBottom.Location = new System.Drawing.Point(0, 382);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(470, 40);
            this.panelBottom.TabIndex = 2;
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Location = new System.Drawing.Point(358, 8);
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
            this.buttonOk.Location = new System.Drawing.Point(246, 8);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(96, 23);
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = false;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // FmWallPressure
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.ClientSize = new System.Drawing.Size(470, 422);
            this.Controls.Add(this.lbl土圧式);
            this.Controls.Add(this.cb土圧式);
            this.Controls.Add(this.lblγs1);
            this.Controls.Add(this.tbγs1);
            this.Controls.Add(this.lblγs2);
            this.Controls.Add(this.tbγs2);
            this.Controls.Add(this.lblφ);
            this.Controls.Add(this.tbφ);
            this.Controls.Add(this.lblc);
            this.Controls.Add(this.tbc);
            this.Controls.Add(this.lblδ_d);
            this.Controls.Add(this.cbδ_d);
            this.Controls.Add(this.tbδ_d);
            this.Controls.Add(this.lblδ1);
            this.Controls.Add(this.cbδ1);
            this.Controls.Add(this.tbδ1);
            this.Controls.Add(this.cbAnyAngle);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.tbStart);
            this.Controls.Add(this.lblEnd);
            this.Controls.Add(this.tbEnd);
            this.Controls.Add(this.btnWedge);
            this.Controls.Add(this.panelBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmWallPressure";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "土圧条件";
            this.Shown += new System.EventHandler(this.FmWallPressure_Shown);
            this.Resize += new System.EventHandler(this.FmWallPressure_Resize);
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl土圧式;
        private System.Windows.Forms.ComboBox cb土圧式;
        private System.Windows.Forms.Label lblγs1;
        private System.Windows.Forms.TextBox tbγs1;
        private System.Windows.Forms.Label lblγs2;
        private System.Windows.Forms.TextBox tbγs2;
        private System.Windows.Forms.Label lblφ;
        private System.Windows.Forms.TextBox tbφ;
        private System.Windows.Forms.Label lblc;
        private System.Windows.Forms.TextBox tbc;
        private System.Windows.Forms.Label lblδ_d;
        private System.Windows.Forms.ComboBox cbδ_d;
        private System.Windows.Forms.TextBox tbδ_d;
        private System.Windows.Forms.Label lblδ1;
        private System.Windows.Forms.ComboBox cbδ1;
        private System.Windows.Forms.TextBox tbδ1;
        private System.Windows.Forms.CheckBox cbAnyAngle;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.TextBox tbStart;
        private System.Windows.Forms.Label lblEnd;
        private System.Windows.Forms.TextBox tbEnd;
        private System.Windows.Forms.Button btnWedge;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
    }
}
