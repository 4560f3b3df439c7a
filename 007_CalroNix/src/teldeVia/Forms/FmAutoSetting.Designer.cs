namespace CalroNix.Forms
{
    partial class FmAutoSetting
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            panelBottom = new System.Windows.Forms.Panel();
            buttonCancel = new System.Windows.Forms.Button();
            buttonOk = new System.Windows.Forms.Button();
            groupBox1 = new System.Windows.Forms.GroupBox();
            rb全て = new System.Windows.Forms.RadioButton();
            rbOK以外 = new System.Windows.Forms.RadioButton();
            rb未 = new System.Windows.Forms.RadioButton();
            lblMsg = new System.Windows.Forms.Label();
            panelBottom.SuspendLayout();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // panelBottom
            // 
            panelBottom.BackColor = System.Drawing.SystemColors.ControlLight;
            panelBottom.Controls.Add(buttonCancel);
            panelBottom.Controls.Add(buttonOk);
            panelBottom.Location = new System.Drawing.Point(12, 141);
            panelBottom.Name = "panelBottom";
            panelBottom.Size = new System.Drawing.Size(310, 40);
            panelBottom.TabIndex = 21;
            // 
            // buttonCancel
            // 
            buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonCancel.Location = new System.Drawing.Point(143, 8);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(96, 23);
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "キャンセル";
            buttonCancel.UseVisualStyleBackColor = false;
            buttonCancel.Click += buttonCancel_Click;
            // 
            // buttonOk
            // 
            buttonOk.BackColor = System.Drawing.SystemColors.Control;
            buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonOk.Location = new System.Drawing.Point(41, 8);
            buttonOk.Name = "buttonOk";
            buttonOk.Size = new System.Drawing.Size(96, 23);
            buttonOk.TabIndex = 2;
            buttonOk.Text = "自動設定";
            buttonOk.UseVisualStyleBackColor = false;
            buttonOk.Click += buttonOk_Click;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(rb全て);
            groupBox1.Controls.Add(rbOK以外);
            groupBox1.Controls.Add(rb未);
            groupBox1.Location = new System.Drawing.Point(12, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(310, 108);
            groupBox1.TabIndex = 22;
            groupBox1.TabStop = false;
            groupBox1.Text = "自動設定対象";
            // 
            // rb全て
            // 
            rb全て.AutoSize = true;
            rb全て.Location = new System.Drawing.Point(6, 22);
            rb全て.Name = "rb全て";
            rb全て.Size = new System.Drawing.Size(46, 19);
            rb全て.TabIndex = 2;
            rb全て.TabStop = true;
            rb全て.Text = "全て";
            rb全て.UseVisualStyleBackColor = true;
            // 
            // rbOK以外
            // 
            rbOK以外.AutoSize = true;
            rbOK以外.Location = new System.Drawing.Point(6, 47);
            rbOK以外.Name = "rbOK以外";
            rbOK以外.Size = new System.Drawing.Size(143, 19);
            rbOK以外.TabIndex = 1;
            rbOK以外.TabStop = true;
            rbOK以外.Text = "判定が\"OK\"以外の岩塊";
            rbOK以外.UseVisualStyleBackColor = true;
            // 
            // rb未
            // 
            rb未.AutoSize = true;
            rb未.Location = new System.Drawing.Point(6, 72);
            rb未.Name = "rb未";
            rb未.Size = new System.Drawing.Size(115, 19);
            rb未.TabIndex = 0;
            rb未.TabStop = true;
            rb未.Text = "判定が\"未\"の岩塊";
            rb未.UseVisualStyleBackColor = true;
            // 
            // lblMsg
            // 
            lblMsg.AutoSize = true;
            lblMsg.ForeColor = System.Drawing.Color.DarkRed;
            lblMsg.Location = new System.Drawing.Point(12, 123);
            lblMsg.Name = "lblMsg";
            lblMsg.Size = new System.Drawing.Size(310, 15);
            lblMsg.TabIndex = 23;
            lblMsg.Text = "OKとなるロープの本数が最少の、ワイヤロープと本数を設定します";
            // 
            // FmAutoSetting
            // 
            AcceptButton = buttonOk;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(329, 189);
            ControlBox = false;
            Controls.Add(lblMsg);
            Controls.Add(groupBox1);
            Controls.Add(panelBottom);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FmAutoSetting";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "自動設定";
            Shown += FmWireAuto_Shown;
            Resize += FmWireAuto_Resize;
            panelBottom.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rb未;
        private System.Windows.Forms.RadioButton rb全て;
        private System.Windows.Forms.RadioButton rbOK以外;
        private System.Windows.Forms.Label lblMsg;
    }
}
