#nullable disable

namespace CalroNix.Forms
{
    partial class FmAutoAnchor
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
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            panelBottom = new System.Windows.Forms.Panel();
            buttonCancel = new System.Windows.Forms.Button();
            buttonOk = new System.Windows.Forms.Button();
            groupBox1 = new System.Windows.Forms.GroupBox();
            rbIndividual = new System.Windows.Forms.RadioButton();
            rbArrange = new System.Windows.Forms.RadioButton();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            panelBottom.SuspendLayout();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // panelBottom
            // 
            panelBottom.BackColor = System.Drawing.SystemColors.ControlLight;
            panelBottom.Controls.Add(buttonCancel);
            panelBottom.Controls.Add(buttonOk);
            panelBottom.Location = new System.Drawing.Point(12, 136);
            panelBottom.Name = "panelBottom";
            panelBottom.Size = new System.Drawing.Size(284, 40);
            panelBottom.TabIndex = 22;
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
            groupBox1.Controls.Add(rbIndividual);
            groupBox1.Controls.Add(rbArrange);
            groupBox1.Location = new System.Drawing.Point(12, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(284, 83);
            groupBox1.TabIndex = 23;
            groupBox1.TabStop = false;
            groupBox1.Text = "岩部用アンカーボルト選定";
            // 
            // rbIndividual
            // 
            rbIndividual.AutoSize = true;
            rbIndividual.Location = new System.Drawing.Point(6, 47);
            rbIndividual.Name = "rbIndividual";
            rbIndividual.Size = new System.Drawing.Size(210, 19);
            rbIndividual.TabIndex = 1;
            rbIndividual.TabStop = true;
            rbIndividual.Text = "吊ロープ用と横ロープ用個別に選定する";
            rbIndividual.UseVisualStyleBackColor = true;
            // 
            // rbArrange
            // 
            rbArrange.AutoSize = true;
            rbArrange.Checked = true;
            rbArrange.Location = new System.Drawing.Point(6, 22);
            rbArrange.Name = "rbArrange";
            rbArrange.Size = new System.Drawing.Size(258, 19);
            rbArrange.TabIndex = 0;
            rbArrange.TabStop = true;
            rbArrange.Text = "吊ロープ用と横ロープ用を同一アンカーボルトにする";
            rbArrange.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.ForeColor = System.Drawing.Color.Brown;
            label1.Location = new System.Drawing.Point(12, 98);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(244, 15);
            label1.TabIndex = 24;
            label1.Text = "本設定は岩盤用アンカーボルトに関する設定です。";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.ForeColor = System.Drawing.Color.Brown;
            label2.Location = new System.Drawing.Point(12, 118);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(286, 15);
            label2.TabIndex = 25;
            label2.Text = "土中用アンカーについては、設定によらず個別に選定します。";
            // 
            // FmAutoAnchor
            // 
            AcceptButton = buttonOk;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(310, 187);
            ControlBox = false;
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(groupBox1);
            Controls.Add(panelBottom);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FmAutoAnchor";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "アンカー自動設定";
            Shown += FmAutoAnchor_Shown;
            Resize += FmAutoAnchor_Resize;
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
        private System.Windows.Forms.RadioButton rbIndividual;
        private System.Windows.Forms.RadioButton rbArrange;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
